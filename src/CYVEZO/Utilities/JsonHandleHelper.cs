using System.Data;
using Newtonsoft.Json;

namespace CYVEZO.Utilities
{
    public static class JsonHandleHelper
    {
        /// <summary>
        /// Json.NET writes a DataTable as an array with one object per row, keyed by column name.
        /// </summary>
        public static string DataTableToJSON(DataTable dt) => JsonConvert.SerializeObject(dt);
    }
}

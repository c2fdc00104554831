using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Entitys
{
    /// <summary>
    /// One deviceInfo record of the registry's download reply, with its package, storage and
    /// clinical rows as the reply gives them; stored as udi_download_di.
    /// </summary>
    public class downloadClass : udi_download_di
    {
        public List<JObject> devicePackage { get; set; }
        public List<JObject> deviceStorage { get; set; }
        public List<JObject> deviceClinical { get; set; }
    }
}

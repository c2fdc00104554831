// Stand-in for HZH_Controls (not served by any registry): the Ext helpers and the alias targets the code names.
using System;

namespace HZH_Controls
{
    public static class Ext
    {
        public static bool IsEmpty(this object value)
        {
            return value == null || value is DBNull || string.IsNullOrWhiteSpace(value.ToString());
        }

        public static int ToInt(this object value)
        {
            string s = value == null || value is DBNull ? "" : value.ToString().Trim();
            if (int.TryParse(s, out int i)) return i;
            return decimal.TryParse(s, out decimal d) ? (int)d : 0;
        }
    }

    // Named only as a using-alias target (DI_SingleCreateOrigin.ProductLayout.cs).
    public enum MessageBoxIcon { }
}

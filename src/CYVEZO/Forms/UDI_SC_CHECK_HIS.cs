using System;
using SqlSugar;

namespace CYVEZO.Forms.CHECK_HIS
{
    /// <summary>
    /// One check of a UDI code (首检/抽检/质检/全检); seq counts the checks of that code from 1.
    /// </summary>
    public class UDI_SC_CHECK_HIS
    {
        [SugarColumn(IsPrimaryKey = true)]
        public string udi { get; set; }
        [SugarColumn(IsPrimaryKey = true)]
        public int seq { get; set; }
        public string sc_code { get; set; }
        public string check_type { get; set; }
        public string result { get; set; }
        public string create_user_id { get; set; }
        public DateTime create_time { get; set; }
    }
}

/*
 * Holds one downloaded DI record as a flat SqlSugar entity, mapped to a table named after the
 * class because no SugarTable attribute is given. Most columns are strings or non-nullable ints.
 * Only two ints and the date column can hold null.
 */
using System;
using SqlSugar;

namespace Entitys
{
    /// <summary>
    /// A DI record downloaded from the registry (UDIUpload.UDIGet) or imported from its sheet
    /// (UDI_TBXZ); columns, types and keys as udi_di.
    /// </summary>
    public class udi_download_di
    {
        /// <summary>
        /// Both id and ZXXSDYCPBS are marked IsPrimaryKey, so SqlSugar treats the pair as a
        /// composite key. Because id is also an identity, the database fills it on insert, and a
        /// new object carries 0 until then.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int id { get; set; }
        public string deviceRecordKey { get; set; }
        [SugarColumn(IsPrimaryKey = true)]
        public string ZXXSDYCPBS { get; set; }
        public int ZXXSDYZSYDYDSL { get; set; }
        public string SYDYCPBS { get; set; }
        public string CPBSBMTXMC { get; set; }
        public int SFYBTZJBS { get; set; }
        /// <summary>
        /// This column and ZDCFSYCS are the only nullable ints. For the other int columns, a value
        /// that is never set stays 0, so there a missing value and a real 0 look the same.
        /// </summary>
        public int? BTCPBSYZXXSDYCPBSSFYZ { get; set; }
        public string BTCPBS { get; set; }
        public string BSZT { get; set; }
        public int SFYZCBAYZ { get; set; }
        public string ZCBACPBS { get; set; }
        /// <summary>
        /// Being DateTime?, a missing date stays null rather than turning into DateTime.MinValue.
        /// </summary>
        public DateTime? CPBSFBRQ { get; set; }
        public string CPMCTYMC { get; set; }
        public string SPMC { get; set; }
        public string GGXH { get; set; }
        public int SFWBLZTLCP { get; set; }
        public string CPMS { get; set; }
        public string CPHHHBH { get; set; }
        public int CPLX { get; set; }
        public string FLBM { get; set; }
        public string YFLBM { get; set; }
        public string YLQXZCRBARMC { get; set; }
        public string YLQXZCRBARYWMC { get; set; }
        public string TYSHXYDM { get; set; }
        public string ZCZBHHZBAPZBH { get; set; }
        public int HCHZSB { get; set; }
        public int SFBJWYCXSY { get; set; }
        public int? ZDCFSYCS { get; set; }
        public int SFWWJBZ { get; set; }
        public int SYQSFXYJXMJ { get; set; }
        public string MJFS { get; set; }
        public string YBBM { get; set; }
        public int CGZMRAQXGXX { get; set; }
        public string TSCCHCZTJ { get; set; }
        public string TSCCSM { get; set; }
        public int SCBSSFBHPH { get; set; }
        public int SCBSSFBHXLH { get; set; }
        public int SCBSSFBHSCRQ { get; set; }
        public int SCBSSFBHSXRQ { get; set; }
        public string QTXXDWZLJ { get; set; }
        public string TSRQ { get; set; }
        public string BGSM { get; set; }
        public string BSSJZT { get; set; }
        public string unit { get; set; }
    }
}

/*
 * Holds only a nested row type that pairs a companyCode with one ZCZBHHZBAPZBH value.
 */
namespace CYVEZO.Forms
{
    /// <summary>
    /// 厂商代码维护：厂商代码下的注册/备案证号
    /// </summary>
    public class UDI_CSDMWH
    {
        public class udi_di_companycode_detail
        {
            public string companyCode { get; set; }
            public string ZCZBHHZBAPZBH { get; set; }
        }
    }
}

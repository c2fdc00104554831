using Entitys;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 存储或操作信息 of one DI (udi_di_devicestorage rows keyed by di), opened from the DI生成 grid's context menu.
    /// </summary>
    public class DI_DeviceStorage : DI_DeviceRows<udi_di_devicestorage>
    {
        public DI_DeviceStorage(string di) : base(di, "存储或操作信息",
            ("CCHCZTJ", "储存或操作条件", false), ("ZDZ", "最低值", true), ("ZGZ", "最高值", true), ("JLDW", "计量单位", false))
        {
        }
    }
}

using Entitys;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 临床尺寸信息 of one DI (udi_di_deviceclinical rows keyed by di), opened from the DI生成 grid's context menu.
    /// </summary>
    public class DI_DeviceClinical : DI_DeviceRows<udi_di_deviceclinical>
    {
        public DI_DeviceClinical(string di) : base(di, "临床尺寸信息",
            ("LCSYCCLX", "尺寸类型", false), ("CCZ", "尺寸值", true), ("CCDW", "尺寸单位", false))
        {
        }
    }
}

using System.Collections.Generic;

namespace CYVEZO.Utilities
{
    /// <summary>
    /// UDI数据处理接口 - 用于规范不同业务处理的UDI数据处理方式
    /// </summary>
    public interface IUDIDataProcessor
    {
        /// <summary>
        /// 处理单个UDI数据
        /// </summary>
        /// <param name="udiCode">UDI码</param>
        /// <returns>处理结果</returns>
        bool ProcessUDI(string udiCode);

        /// <summary>
        /// 批量处理UDI数据
        /// </summary>
        /// <param name="udiList">UDI码列表</param>
        void ProcessUDIBatch(List<string> udiList);

        /// <summary>
        /// 处理原始数据（如带有多个UDI的文本）
        /// </summary>
        /// <param name="rawData">原始数据</param>
        void ProcessRawData(string rawData);

        /// <summary>
        ///  处理器名称
        /// </summary>
        string ProcessorName { get; }
    }
}

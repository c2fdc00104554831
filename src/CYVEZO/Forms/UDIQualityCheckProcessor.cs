/*
 * Routes scanned UDI codes from a scanner or camera into a quality-check form, screening every
 * input for NG (failure) signals first. ProcessUDI, ProcessUDIBatch and ProcessRawData all run the
 * same NG check, and a match goes to the form's camera NG handler instead of normal processing.
 * Every call into the form is marshalled onto its UI thread with Invoke when made from another
 * thread. The form reference is the only shared state and is never null after construction.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// UDI质检处理器，实现IUDIDataProcessor接口
    /// </summary>
    public class UDIQualityCheckProcessor : IUDIDataProcessor
    {
        private readonly UDI_CHECK_spr _parentForm;
        /// <summary>
        /// Values of 1 or below turn the batch count check off; only a value above 1 must equal the
        /// batch size exactly.
        /// </summary>
        private readonly int _expectedScanCount;
        
        public string ProcessorName => "UDI质检处理器";
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentForm">父窗体引用</param>
        /// <param name="expectedScanCount">期望扫描数量（用于批量验证）</param>
        public UDIQualityCheckProcessor(UDI_CHECK_spr parentForm, int expectedScanCount = 1)
        {
            _parentForm = parentForm ?? throw new ArgumentNullException(nameof(parentForm));
            _expectedScanCount = expectedScanCount;
        }
        
        /// <summary>
        /// 处理单个UDI码
        /// </summary>
        public bool ProcessUDI(string udiCode)
        {
            try
            {
                // The NG check comes first so a failure signal never reaches ProcessSingleUDI; it
                // returns false just as a caught exception does, so callers cannot tell the two
                // apart.
                if (IsNGSignal(udiCode))
                {
                    HandleNGSignal(udiCode);
                    return false;
                }
                
                // Invoke blocks until the form has run ProcessSingleUDI on its UI thread and
                // rethrows its exceptions here, so the catch below still handles them.
                if (_parentForm.InvokeRequired)
                {
                    _parentForm.Invoke(new MethodInvoker(() =>
                    {
                        _parentForm.ProcessSingleUDI(udiCode);
                    }));
                }
                else
                {
                    _parentForm.ProcessSingleUDI(udiCode);
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"处理UDI失败: {ex.Message}");
                return false;
            }
        }
        
        /// <summary>
        /// 批量处理多个UDI码
        /// </summary>
        public void ProcessUDIBatch(System.Collections.Generic.List<string> udiList)
        {
            if (udiList == null || udiList.Count == 0)
                return;
            
            // 检查是否包含NG信号
            foreach (var udi in udiList)
            {
                if (IsNGSignal(udi))
                {
                    HandleNGSignal(udi);
                    return;
                }
            }
            
            // 如果指定了期望扫描数量，验证数量是否匹配
            if (_expectedScanCount > 1 && udiList.Count != _expectedScanCount)
            {
                if (_parentForm.InvokeRequired)
                {
                    _parentForm.Invoke(new MethodInvoker(() =>
                    {
                        _parentForm.ShowErrorDialog($"扫码数量与预设值不一致！期望：{_expectedScanCount}，实际：{udiList.Count}", false);
                    }));
                }
                else
                {
                    _parentForm.ShowErrorDialog($"扫码数量与预设值不一致！期望：{_expectedScanCount}，实际：{udiList.Count}", false);
                }
                return;
            }
            
            // 逐个处理UDI码
            foreach (var udi in udiList)
            {
                // Each code is checked for NG again inside ProcessUDI; return values are ignored,
                // so one failing code does not stop the rest.
                ProcessUDI(udi);
            }
        }
        
        /// <summary>
        /// 处理原始数据流
        /// </summary>
        public void ProcessRawData(string rawData)
        {
            // 调试输出
            Debug.WriteLine($"收到原始数据: {rawData}");
            
            // 检查NG信号
            if (IsNGSignal(rawData))
            {
                // Raw data is only screened for NG; anything else is logged and dropped.
                HandleNGSignal(rawData);
            }
        }
        
        /// <summary>
        /// 检查是否为NG信号
        /// </summary>
        private bool IsNGSignal(string data)
        {
            if (string.IsNullOrEmpty(data))
                return false;
            
            // 支持多种NG信号格式
            string upperData = data.ToUpper();
            // The English words count as NG, in any letter case, only as whole tokens not joined
            // to other letters or digits, so letters inside a longer code field do not count.
            return Regex.IsMatch(upperData, @"(?<![A-Z0-9])(NG|FAIL|ERROR|FAILED|INVALID|REJECT|BAD|NOK)(?![A-Z0-9])") ||
                   upperData.Contains("不合格") ||  // 中文支持
                   upperData.Contains("失败") ||    // 中文支持
                   upperData.Contains("错误");      // 中文支持
        }
        
        /// <summary>
        /// 处理NG信号
        /// </summary>
        private void HandleNGSignal(string ngData)
        {
            // Batch and raw-data calls reach here outside any try block, so an exception from the
            // NG handler propagates to their caller.
            if (_parentForm.InvokeRequired)
            {
                _parentForm.Invoke(new MethodInvoker(() =>
                {
                    _parentForm.HandleCameraNGSignal(ngData);
                }));
            }
            else
            {
                _parentForm.HandleCameraNGSignal(ngData);
            }
        }
    }
}

/*
 * Runs a sampling-inspection page that takes UDI codes from a networked camera, parses each one
 * into the row table dt_sheet, and exports a report from the rows collected. Two TCP channels
 * exist: _tcpClient delivers delimited code text to an IUDIDataProcessor, and _imageClient
 * delivers packets whose image, JSON and text parts are split up here. JSON and text codes pass
 * through ProcessSingleUDI into ResultAll, which on the UI thread fills the C controls via
 * ProcessReceivedData and copies them into one new row. Both clients are built in Load from the
 * app settings, connected together by btnOpenNetPort_Click, and torn down in OnFormClosing.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Speech.Synthesis;
using System.Windows.Forms;
using CYVEZO;
using Entitys;
using CYVEZO.Utilities;
using ObjectsComparer;
using System.Linq;
using CYVEZO.Forms;
using SqlSugar;
using DevExpress.XtraReports.UI;
using Microsoft.Web.WebView2.Core;
using System.Text;
using System.Net.Sockets;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : UIPage
    {
        // 图片预览相关字段
        private CameraImageViewer _cameraImageViewer;
        /// <summary>
        /// Gates only the image part of incoming packets; the JSON and text parts are processed
        /// whatever its value.
        /// </summary>
        private bool _showImagePreview = true; // 添加图片预览开关
        
        // TCP客户端相关字段
        private CYVEZO.Utilities.TcpImageClient _imageClient;  // 图片通信客户端
        /// <summary>
        /// Stays null when camera_ip or camera_port is missing or the port does not parse, which
        /// makes btnOpenNetPort_Click refuse to connect.
        /// </summary>
        private CYVEZO.Utilities.UDITcpClient _tcpClient;      // UDI通信客户端
        /// <summary>
        /// Created together with _tcpClient, so it is null exactly when the TCP client failed to
        /// initialise; the callbacks use ?. for that case.
        /// </summary>
        private IUDIDataProcessor _dataProcessor;                // 数据处理器
        public UDI_CHECK_spr()
        {
            InitializeComponent();
            Load += UDI_CHECK_spr_Load;
        }

        //UDI
        DataTable dt_sheet = new DataTable();
        string mainDI = "";
        string mainDate1 = "";
        string mainDate2 = "";
        string mainBatch = "";
        int validFlag = 0;
        int packFlag = 0;
        udi_di di = null;
        private string codeType = "";
        private string tempCode = "";
        private string errorCode = "";
        private string diCode = "";
        private string diCode0 = "";
        private string piCode = "";
        private string piCode1 = "";
        private string piCode2 = "";
        private string piCode3 = "";
        private string piCode4 = "";
        private string up_di = "";
        private string down_di = "";
        private string di_type = "";

        private string spCode = "";
        /// <summary>
        /// Created with the page and disposed in OnFormClosing, so it cannot be used after the page
        /// closes.
        /// </summary>
        SpeechSynthesizer synth = new SpeechSynthesizer();
        private int sucrow = 0;
        private List<bool> sucrowList = new List<bool>();
        private List<string> imagePathList = new List<string>();
        private DateTime setImageTime = default(DateTime);

        private void UDI_CHECK_spr_Load(object sender, EventArgs e)
        {
            // 设置C17为顶部对齐
            C17.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            // Clears state before the columns are added, so it runs while dt_sheet and originalTb
            // still have no columns.
            ClearData();

            // Column order matters: ResultAll adds rows by position, so these 24 columns must stay
            // in the same order as the 24 values it passes.
            dt_sheet.Columns.Add("UDI码");
            dt_sheet.Columns.Add("码制");
            dt_sheet.Columns.Add("编码体系");
            dt_sheet.Columns.Add("产品标识（01）");
            dt_sheet.Columns.Add("生产日期（11）");
            dt_sheet.Columns.Add("失效日期（17）");
            dt_sheet.Columns.Add("生产批号（10）");
            dt_sheet.Columns.Add("序列号（21）");
            dt_sheet.Columns.Add("产品名称");
            dt_sheet.Columns.Add("规格型号");
            dt_sheet.Columns.Add("生产批号");
            dt_sheet.Columns.Add("生产日期");
            dt_sheet.Columns.Add("失效日期");
            dt_sheet.Columns.Add("产品类别");
            dt_sheet.Columns.Add("器械类别");
            dt_sheet.Columns.Add("分类编码");
            dt_sheet.Columns.Add("产品描述");
            dt_sheet.Columns.Add("注册 / 备案证号");
            dt_sheet.Columns.Add("注册人 / 备案人");
            dt_sheet.Columns.Add("统一社会信用代码");
            dt_sheet.Columns.Add("解析结果");
            dt_sheet.Columns.Add("召回状态");
            dt_sheet.Columns.Add("等级");
            dt_sheet.Columns.Add("尺寸");
            //增加图片列
            AddTable();
            //创建档案表
            originalTb.Columns.Add("id", typeof(int));
            originalTb.Columns.Add("analysis", typeof(string));
            originalTb.Columns.Add("level", typeof(int));
            originalTb.Columns.Add("secondLevel", typeof(int));
            originalTb.Columns.Add("sequence", typeof(int));

            // Rate runs from -10 to 10 with 0 as the default, so -2 makes speech a little slower
            // than normal.
            synth.Rate = -2;
            string S = synth.Voice.Name;
            ChangeVoice("Microsoft Huihui Desktop");
            if ((System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString() != "tester01"))
            {
                txtTest.Visible = false;
            }
            // Only the exact value "Y" turns on uc_net_mode; any other value, or none, leaves it
            // false.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "多功能相机") == "Y")
            {
                uc_net_mode = true;
            }
            // 初始化TCP客户端（使用配置文件）
            InitializeTcpClient(false);
            
            // 初始化图片预览窗口
            _cameraImageViewer = new CameraImageViewer();
            // 设置图片预览窗口自动关闭功能
            _cameraImageViewer.SetAutoClose(false, 3);
            
            // 初始化图像客户端
            InitializeImageClient();
        }

        /// <summary>
        /// 初始化图像客户端
        /// </summary>
        private void InitializeImageClient()
        {
            try
            {
                // Uses the same camera_ip key as InitializeTcpClient; when it is empty the method
                // returns and _imageClient stays null.
                var cameraIp = System.Configuration.ConfigurationManager.AppSettings["camera_ip"];
                if (string.IsNullOrEmpty(cameraIp))
                {   
                    return;
                }

                // 初始化图片客户端（实例已声明为类字段）
                _imageClient = new CYVEZO.Utilities.TcpImageClient();
                // The client is only created and subscribed here; the actual connection is opened
                // later in btnOpenNetPort_Click.
                _imageClient.Connected += OnImageClientConnected;
                _imageClient.Disconnected += OnImageClientDisconnected;
                _imageClient.PacketReceived += OnImagePacketReceived;
                
                AppendLog("图像客户端已初始化，等待连接");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"图像客户端初始化失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 图片客户端连接成功
        /// </summary>
        private void OnImageClientConnected(object sender, EventArgs e)
        {
            // Invoke blocks the client's event thread until the log line has been written on the
            // UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                AppendLog("图像通道已连接");
            }));
        }

        /// <summary>
        /// 图片客户端断开连接
        /// </summary>
        private void OnImageClientDisconnected(object sender, DisconnectEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                AppendLog($"图像通道断开: {e.Reason}");
            }));
        }

        /// <summary>
        /// 接收到图片数据包
        /// </summary>
        private void OnImagePacketReceived(object sender, PayloadEventArgs e)
        {
            // 解析数据包
            SVParsedPayload payload = e.Payload;
            
            // 1. 处理图片数据（二进制）
            if (payload.ImageData != null && payload.ImageData.Length > 0 && _showImagePreview)
            {
                // The byte array is captured in a local before BeginInvoke, so the queued call
                // works on this packet's image.
                byte[] rawImage = payload.ImageData;
                // BeginInvoke queues the work on the UI thread and returns at once, so receiving
                // is not held up by drawing or by parsing.
                BeginInvoke(new Action(() => ShowImageInPreview(rawImage)));
            }
            
            // 2. 处理JSON数据（UTF8）
            if (payload.JsonData != null && payload.JsonData.Length > 0)
            {
                // One packet may carry image, JSON and text parts together; each non-empty part is
                // decoded and queued on its own.
                string json = Encoding.UTF8.GetString(payload.JsonData);
                
                BeginInvoke(new Action(() => 
                {
                    ProcessUdiFromJson(json);
                }));
            }
            
            // 3. 处理纯文本数据
            if (payload.BinaryData != null && payload.BinaryData.Length > 0)
            {
                string textData = Encoding.UTF8.GetString(payload.BinaryData);
                
                BeginInvoke(new Action(() => 
                {
                    ProcessUdiFromText(textData);
                }));
            }
        }

        /// <summary>
        /// 从JSON数据中解析并处理UDI码
        /// </summary>
        private void ProcessUdiFromJson(string json)
        {
            // Any parse or processing exception is caught and logged, so one bad packet cannot
            // stop later packets.
            try
            {
                // 解析JSON
                Newtonsoft.Json.Linq.JObject jsonObj = Newtonsoft.Json.Linq.JObject.Parse(json);
                
                // 从JSON中提取UDI码 - 优先尝试OutputData字段
                string[] possibleUdiFields = new[] { "OutputData" };
                
                // Only OutputData is tried; the first non-blank value is processed and the method
                // returns, so only one code per JSON packet is taken.
                foreach (string field in possibleUdiFields)
                {
                    var token = jsonObj[field];
                    if (token != null)
                    {
                        string udiCode = token.ToString();
                        // IsNullOrWhiteSpace also covers the empty case, so a field holding only
                        // spaces falls through to the not-found log.
                        if (!string.IsNullOrEmpty(udiCode) && !string.IsNullOrWhiteSpace(udiCode))
                        {
                            // 处理UDI码
                            ProcessSingleUDI(udiCode);
                            AppendLog($"从JSON解析UDI: {udiCode}");
                            return;
                        }
                    }
                }
                
                // 未找到UDI字段
                AppendLog($"未从JSON中找到UDI码: {json}");
            }
            catch (Exception ex)
            {
                AppendLog($"解析JSON失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 从文本数据中解析并处理UDI码
        /// </summary>
        private void ProcessUdiFromText(string textData)
        {
            try
            {
                // 判断并处理相机NG信号
                // The words count only as whole tokens, so letters inside a code field do not.
                if (System.Text.RegularExpressions.Regex.IsMatch(textData.ToUpper(), @"(?<![A-Z0-9])(NG|FAIL|ERROR)(?![A-Z0-9])"))
                {
                    HandleCameraNGSignal(textData);
                    return;
                }

                // 尝试作为纯文本处理
                string udiCode = textData.Trim().Replace("\r", "").Replace("\n", "");
                
                // 只处理看起来像UDI的文本
                if (!string.IsNullOrEmpty(udiCode) && udiCode.Length > 5)
                {
                    ProcessSingleUDI(udiCode);
                    AppendLog($"从文本解析UDI: {udiCode}");
                }
            }
            catch (Exception ex)
            {
                AppendLog($"处理文本数据失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 初始化TCP客户端（从配置文件读取配置）
        /// </summary>
        /// <param name="showTip">是否显示成功提示</param>
        private void InitializeTcpClient(bool showTip = false)
        {
            try
            {
                // 从配置文件读取相机IP
                string cameraIp = System.Configuration.ConfigurationManager.AppSettings["camera_ip"];
                // Both keys must be set; int.Parse throws on a port that is not a number, and the
                // catch below reports that failure.
                string cameraPort = System.Configuration.ConfigurationManager.AppSettings["camera_port"];
                
                // 验证配置
                if (string.IsNullOrEmpty(cameraIp) || string.IsNullOrEmpty(cameraPort))
                {
                    if (showTip)
                    {
                        this.ShowInfoTip("未配置相机IP和端口，请先配置", 3000,true);
                    }
                    return;
                }
                
                // 转换端口
                int port = int.Parse(cameraPort);
                // numScan is read only once here, so later changes to it do not reach the
                // processor unless this method runs again.
                int qcMaxTlc = numScan.Value;
                
                // 使用类字段初始化
                _tcpClient = new CYVEZO.Utilities.UDITcpClient(cameraIp, port, ';');
                
                // 使用质检处理器
                _dataProcessor = new UDIQualityCheckProcessor(this, qcMaxTlc);
                
                // 订阅事件
                _tcpClient.OnParsedDataReceived += OnParsedDataReceived;
                _tcpClient.OnRawDataReceived += OnRawDataReceived;
                _tcpClient.OnConnectionStatusChanged += OnConnectionStatusChanged;
                _tcpClient.OnError += OnError;
                
                if (showTip)
                {
                    this.ShowSuccessTip($"TCP客户端初始化成功，目标：{cameraIp}:{port}", 1000, true);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"TCP客户端初始化失败: {ex.Message}");
                if (showTip)
                {
                    this.ShowErrorDialog($"TCP客户端初始化失败: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// 解析后的数据接收回调
        /// </summary>
        private void OnParsedDataReceived(List<string> dataList)
        {
            // The ?. makes the call do nothing when the processor was never created.
            _dataProcessor?.ProcessUDIBatch(dataList);
        }

        /// <summary>
        /// 原始数据接收回调
        /// </summary>
        private void OnRawDataReceived(string rawData)
        {
            _dataProcessor?.ProcessRawData(rawData);
        }

        /// <summary>
        /// 连接状态变化回调
        /// </summary>
        private void OnConnectionStatusChanged(string status)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                // Any status text containing "已连接" counts as connected; every other status resets
                // the button caption.
                if (status.Contains("已连接"))
                {
                    btnOpenNetPort.Text = "断开连接";
                }
                else
                {
                    btnOpenNetPort.Text = "打开网口";
                }
            }));
        }

        /// <summary>
        /// 错误回调
        /// </summary>
        private void OnError(string error)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                this.ShowErrorDialog(error);
            }));
        }

        /// <summary>
        /// 打开与断开网口（使用配置文件中的IP）
        /// </summary>
        private void btnOpenNetPort_Click(object sender, EventArgs e)
        {
            // Both clients must exist, so a missing camera_ip, camera_port or bad port disables
            // the whole connect toggle.
            if (_tcpClient == null || _imageClient == null)
            {
                this.ShowErrorDialog("客户端未初始化，请检查配置！");
                return;
            }

            // 检查尺寸配置
            string a = System.Configuration.ConfigurationManager.AppSettings["lengthMAX"];
            string b = System.Configuration.ConfigurationManager.AppSettings["lengthMIN"];
            string c = System.Configuration.ConfigurationManager.AppSettings["widthMAX"];
            string d = System.Configuration.ConfigurationManager.AppSettings["widthMIN"];
            // All four label-size limits must be present, but only presence is checked here, not
            // their values.
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b) ||
                string.IsNullOrEmpty(c) || string.IsNullOrEmpty(d)
                )
            {
                this.ShowErrorDialog("标签规定尺寸未配置！");
                return;
            }

            // 检查相机返回格式配置
            string R = System.Configuration.ConfigurationManager.AppSettings["camerareturn"];
            if (string.IsNullOrEmpty(R))
            {
                this.ShowErrorTip("未配置配置相机返回格式，请先点击【相机返回格式配置】进行配置！", 3000, true);
                AppendLog("未配置相机返回格式");
                return;
            }
            try
            {
                // Any exception from parsing the return-format setting is shown to the user and
                // stops the connection attempt.
                解析相机返回格式设置();
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog(ex.Message);
                return;
            }
            
            // 检查生产单信息
            if (SS3.Text == "" || SS4.Text == "")
            {
                this.ShowErrorTip("必须选择生产单信息！", 3000, true);
                return;
            }

            // 如果已连接，则断开
            if (_tcpClient.IsConnected)
            {
                _tcpClient.Disconnect();
                _imageClient.Disconnect();
                this.ShowSuccessTip("相机连接已断开", 1000, true);
                btnOpenNetPort.Text = "打开网口";
                return;
            }

            // 检查相机IP配置
            string cameraIp = System.Configuration.ConfigurationManager.AppSettings["camera_ip"];
            if (string.IsNullOrEmpty(cameraIp))
            {
                this.ShowErrorDialog("未配置相机IP地址！");
                return;
            }
            bool Success = false;
            bool connected = false;

            try
            {
                // 使用配置的IP连接UDI数据端口
                Success = _tcpClient.Connect();
                if (!Success)
                {
                    this.ShowErrorDialog("连接UDI数据端口失败！");
                    return;
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog($"连接UDI数据端口异常: {ex.Message}");
                return;
            }
            
            // 连接图片端口
            try
            {
                // If the image port fails, the UDI port is disconnected again, so both channels
                // end up either open together or closed together.
                _imageClient.Connect(cameraIp, SVConst.CommandPort, SVConst.ImagePort);
                connected = true;
                this.ShowSuccessTip($"相机连接成功！(UDI端口: {_tcpClient.serverPort}, 图片端口: 15355)", 1000, true);
                btnOpenNetPort.Text = "断开连接";
            }
            catch (Exception ex)
            {
                this.ShowErrorTip($"图片端口连接失败: {ex.Message}", 3000, true);
                // 如果图片端口连接失败，断开UDI连接
                _tcpClient.Disconnect();
            }
            
        }

        /// <summary>
        /// 处理单个UDI码（使用新的数据处理逻辑）
        /// </summary>
        public void ProcessSingleUDI(string udiCode)
        {
            if (string.IsNullOrEmpty(udiCode))
            {
                return;
            }

            // 处理可能多条码的情况
            if (udiCode.Contains(";"))
            {
                // Example: "X,;Y,;" splits into "X,", "Y," and "". Every segment except the last
                // loses one trailing comma, and blank segments are skipped, so ResultAll receives
                // "X" and then "Y".
                string[] ary= udiCode.Split(';');
                int i = 0;
                foreach (string str in ary)
                {
                    string str1 = "";
                    i++;
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        if (i != ary.Length && str.EndsWith(","))
                        {
                            str1 = str.Substring(0, str.Length - 1);
                        }
                        else
                        {
                            str1 = str;
                        }
                        // CR and LF are removed after trimming, and each piece that is still
                        // non-empty goes to ResultAll separately, giving one table row per code.
                        string udiCode1 = str1.Trim().Replace("\r", "").Replace("\n", "");
                        if (!string.IsNullOrEmpty(udiCode1))
                        {
                            ResultAll(udiCode1);
                        }
                    }

                }
            }
            else
            {
                // With no ';' only one trailing comma is stripped, so "ABC,," becomes "ABC,".
                if (udiCode.EndsWith(","))
                {
                    udiCode = udiCode.Substring(0, udiCode.Length - 1);
                }
                this.ResultAll(udiCode);
            }

        }

        /// <summary>
        /// 处理单个UDI并更新UI
        /// </summary>
        /// <param name="strIncoming1"></param>
        public void ResultAll(string strIncoming1)
        {
            // Invoke runs synchronously, so tempSuccess is set by the delegate before the method
            // returns, and rows are added one at a time on the UI thread.
            bool tempSuccess = false;
            // 在UI线程中处理数据
            this.Invoke(new MethodInvoker(delegate ()
            {
                // 添加到表格
                tempSuccess = ProcessReceivedData(strIncoming1, null);
                // 更新界面显示 - 使用C开头的控件（根据Designer文件）
                dt_sheet.Rows.Add(C1.Text, C2.Text, C3.Text, C4.Text,
                           C5.Text, C6.Text, C7.Text, C8.Text,
                           C9.Text, C10.Text, C11.Text, C12.Text,
                           C13.Text, C14.Text, C15.Text, C16.Text, C17.Text, C18.Text,
                           C20.Text, C21.Text, errorCode, callback_flag,
                           photo_level, photo_width_height);

                // The result column is written again after GetResult, so the row shows errorCode
                // as it is after GetResult, not its value when the row was added.
                GetResult(tempSuccess);

                dt_sheet.Rows[dt_sheet.Rows.Count - 1]["解析结果"] = errorCode;

                // RecordResult runs only after the row holds its final parse result, and it is told
                // whether the lookup found the DI.
                RecordResult(tempSuccess);
            }
            ));

        }
        /// <summary>
        /// 添加图片预览控制按钮
        /// </summary>
        private void AddImagePreviewControl()
        {
            // The button gets a fixed position on uiPanel1 and toggles the preview through
            // btnToggleImagePreview_Click; it exists only once this method has run.
            UISymbolButton btnImagePreview = new UISymbolButton()
            {
                Cursor = System.Windows.Forms.Cursors.Hand,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                Location = new System.Drawing.Point(170, 291),
                MinimumSize = new System.Drawing.Size(1, 1),
                Name = "btnTogglePreview",
                Size = new System.Drawing.Size(100, 30),
                Style = Sunny.UI.UIStyle.Custom,
                Symbol = 61575,
                Text = "图片预览",
                TipsFont = new System.Drawing.Font("微软雅黑", 9F)
            };
            btnImagePreview.Click += btnToggleImagePreview_Click;
            
            // 将按钮添加到面板上
            this.uiPanel1.Controls.Add(btnImagePreview);
        }
        
        /// <summary>
        /// 窗体关闭时释放资源
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Handlers are removed before Disconnect, so events raised during or after teardown do
            // not reach handlers that Invoke onto this closing page.
            if (_imageClient != null)
            {
                _imageClient.Disconnected -= OnImageClientDisconnected;
                _imageClient.PacketReceived -= OnImagePacketReceived;
                _imageClient.Disconnect();
                _imageClient = null;
            }

            if (_tcpClient != null)
            {
                _tcpClient.OnParsedDataReceived -= OnParsedDataReceived;
                _tcpClient.OnRawDataReceived -= OnRawDataReceived;
                _tcpClient.OnConnectionStatusChanged -= OnConnectionStatusChanged;
                _tcpClient.OnError -= OnError;
                _tcpClient.Disconnect();
                // The TCP client is both disconnected and disposed, while the image client is only
                // disconnected; both fields are then set to null.
                _tcpClient.Dispose();
                _tcpClient = null;
            }
            
            // 隐藏图片预览窗口
            if (_cameraImageViewer != null && !_cameraImageViewer.IsDisposed)
            {
                // The preview window is only hidden here, not disposed.
                _cameraImageViewer.Hide();
            }
            
            // 释放语音合成器
            synth.Dispose();
            
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 导出抽检报告
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty table returns without a message; every other early exit shows a tip and
            // turns uiPanel1 back on.
            if (dt_sheet.Rows.Count == 0)
            {
                return;
            }
            // Only row counts up to 1000 are allowed, so 1001 scanned rows block the export.
            if (dt_sheet.Rows.Count > 1000)
            {
                this.ShowErrorTip("扫码数据超过生成限制(1000)！", 3000, true);
                uiPanel1.Enabled = true;
                return;
            }
            if (numTotal.Value == 0 || numPercent.Value == 0)
            {
                this.ShowErrorTip("总产量和计划抽检比例不能为空！", 3000, true);
                uiPanel1.Enabled = true;
                return;
            }
            if (SS4.Text == "")
            {
                this.ShowErrorTip("必须输入生产单DI信息！", 3000, true);
                uiPanel1.Enabled = true;
                return;
            }

            // Image paths are gathered for the rows before the report version is chosen and the
            // export runs.
            GetNewRowImagePath();

            // 读取报告版本配置，不存在时写入默认值
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["uc_report_version"] == null)
            {
                config.AppSettings.Settings.Add("uc_report_version", "1.0.0");
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
            string currentVersion = System.Configuration.ConfigurationManager.AppSettings["uc_report_version"].ToString();

            string[] versions = new string[] { "1.0.0", "1.0.1" };
            int selectedIndex = 0;
            // Finds the saved version's position for the default selection; for example "1.0.1"
            // gives selectedIndex 1.
            foreach (string version in versions)
            {
                if (version == currentVersion)
                {
                    break;
                }
                selectedIndex++;
            }

            // 选择报告版本
            UIEditOption option = new UIEditOption();
            option.Text = "请选择导出报告格式版本号";
            option.AddCombobox("report_version", "报告版本号", versions, selectedIndex, true, false);
            option.LabelWidth = 300;
            option.ValueWidth = 400;
            UIEditForm editForm = new UIEditForm(option);
            editForm.Render();
            editForm.ShowDialog();
            if (!editForm.IsOK)
            {
                return;
            }

            // The combobox value is used as an index into versions, with 0 as the fallback when it
            // does not parse, so it always maps to one of the two version strings.
            string selectedVersion = versions[Sunny.UI.StringEx.ToInt(option.Dictionary["report_version"].Value.ToString(), 0)];
            // The choice is saved only when it differs, so the next export opens with the last
            // version used.
            if (currentVersion != selectedVersion)
            {
                config.AppSettings.Settings["uc_report_version"].Value = selectedVersion;
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }

            // Each version string maps to its own export method, and the chosen version is passed
            // along to it.
            if (selectedVersion == "1.0.0")
            {
                ExportReport100(selectedVersion);
            }
            else if (selectedVersion == "1.0.1")
            {
                ExportReport101(selectedVersion);
            }
            else
            {
                this.ShowErrorTip("暂不支持的版本！", 1000, true);
                uiPanel1.Enabled = true;
            }
        }

        /// <summary>
        /// 其他相机返回数据解析
        /// </summary>
        private string R38_text = "";
        private string R39_text = "";
        private string R40_text = "";
        private string R41_text = "";
        /// <summary>
        /// 联网模式下未提交TCS的sc明细扫码记录
        /// </summary>
        List<udi_udi_sc_detail> scdList = new List<udi_udi_sc_detail>();

        /// <summary>
        /// 用于保存原始数据的DataTable，不受时间筛选影响
        /// </summary>
        private DataTable originalTb = new DataTable();
        
        /// <summary>
        /// Copied into the 召回状态 column of every row ResultAll adds.
        /// </summary>
        private bool callback_flag = false;
        /// <summary>
        /// Set to true in Load only when the company attribute for the multi-function camera is
        /// "Y".
        /// </summary>
        private bool uc_net_mode = false;
        private string check_user = "";
        //photo_level
        private string photo_level = "";
        private string photo_width_height = "";

    }
}

/*
 * Checks a production batch of UDI records against results pushed over TCP by a camera, shows each
 * record next to its scan, and saves the batch once enough scans arrive. On Load the form opens a
 * socket from app settings, and a background loop reads ASCII text, splits it into CRLF lines and
 * hands each line to the UI thread. Each line parsed as RESULT:UDI updates the totals, moves the
 * left panel to the next record by position, and fills the right panel with the matching record.
 * When the processed count reaches the list size, the list and a log row are written through
 * SqlSugar.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;
using CYVEZO.Utilities;
using System.Configuration;
using Entitys;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Linq;
using log4net;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_4_OPR : UIForm
    {

        //打印机操作
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pPrintDefaults);
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);
        /// <summary>
        /// StartDocPrinter takes the DOCINFOA struct declared at the end of this class by
        /// reference.
        /// </summary>
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] ref DOCINFOA di);
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);


        /// <summary>
        /// Shared by the UI thread, which creates and closes them, and the background receive loop,
        /// which reads from the stream.
        /// </summary>
        private TcpClient client1;
        private NetworkStream stream1;

        /// <summary>
        /// IsAutoCloseConnection makes SqlSugar open and close the MySQL connection around each
        /// command, so the client can live as long as the form.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });

        public string product_name { get; set; } = "";
        public string model { get; set; } = "";
        public string code { get; set; } = "";
        /// <summary>
        /// Set by the caller before the form loads; Load points udi_list at this same list object,
        /// so updates to its entries show in the counts and in the left panel.
        /// </summary>
        public List<udi_udi_sc_detail> udi_udi_sc_detailList = new List<udi_udi_sc_detail>();
        private List<udi_udi_sc_detail> udi_list = new List<udi_udi_sc_detail>();
        private List<udi_udi_sc_detail> udi_fail_list = new List<udi_udi_sc_detail>();//不合格产品清单

        /// <summary>
        /// Counts every line that gets past parsing, matched or not; completion fires only when it
        /// equals the list size, so extra lines never trigger a second save.
        /// </summary>
        private int run_count = 0;//运行数量
        private int fail_count = 0;//失败数量
        /// <summary>
        /// Holds any partial line left between socket reads; only the receive loop touches it.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();
        /// <summary>
        /// seq1 is the 1-based position shown in the left panel and advances on every processed
        /// line; seq2 numbers matched scans in the right panel.
        /// </summary>
        private int seq2 = 1;
        private int seq1 = 1;

        public UDI_CHECK_4_OPR()
        {
            InitializeComponent();
            this.Load += UDI_CHECK_4_OPR_Load;
        }

        private void UDI_CHECK_4_OPR_Load(object sender, EventArgs e)
        {
            // Aliases rather than copies the caller's list.
            udi_list = udi_udi_sc_detailList;
            // 建立网络连接
            if (client1 == null || !client1.Connected)
            {
                StartConnect();
            }

            // Failures and the processed count start from zero each time the form loads.
            udi_fail_list = new List<udi_udi_sc_detail>();
            run_count = 0;
        }

        #region 网口连接
        /// <summary>
        /// 网口1打开
        /// </summary>
        private void StartConnect()
        {
            // A missing key becomes an empty string, which stops here with an error dialog and
            // leaves the form open with no connection.
            string ip = (ConfigurationManager.AppSettings["YuYue_Print_IP1"] ?? "").ToString();
            string port = (ConfigurationManager.AppSettings["YuYue_Print_Port1"] ?? "").ToString();
            if (ip.IsNullOrEmpty() || port.IsNullOrEmpty())
            {
                ShowErrorDialog("请配置网口通信IP和端口！");
                return;
            }

            // 连接服务器
            StartToServer(ip, port);
        }
        /// <summary>
        /// 网口1打开
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        private async void StartToServer(string ip, string port)
        {
            try
            {
                // 异步连接
                if (client1 == null || !client1.Connected)
                {
                    client1 = new TcpClient();

                    // A malformed IP makes IPAddress.Parse throw, and it lands in the same catch
                    // as a failed connect.
                    await client1.ConnectAsync(IPAddress.Parse(ip), port.ToInt());
                    this.stream1 = client1.GetStream();
                    LogMessage("建立网络连接: " + ip);

                    // 启动后台接收任务
                    await Task.Run(() => Sp_ReceivingAsync());
                }
            }
            catch
            {
                ShowErrorDialog("网口1配置错误，请检查！");
            }
        }
        /// <summary>
        /// 网络1数据接收
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                byte[] dataBuffer = new byte[4096];

                // The loop ends when the peer closes (Read returns 0), when the client drops, or
                // when FormClosing closes the stream and the blocked Read throws into the catch
                // below.
                while (client1?.Connected == true)
                {
                    int bytesRead = stream1.Read(dataBuffer, 0, dataBuffer.Length);
                    if (bytesRead == 0) break; // 连接关闭

                    // ASCII decoding turns any byte above 127 into '?'.
                    string data = Encoding.ASCII.GetString(dataBuffer, 0, bytesRead);
                    stringBuilder.Append(data);

                    // Only complete lines are handed on; an unfinished tail stays in the buffer
                    // until the rest of the line arrives.
                    string buffered = stringBuilder.ToString();
                    // Example: buffer "OK:A\r\nNG:B\r\nOK:C" gives message "OK:A\r\nNG:B\r\n" and
                    // keeps "OK:C" for the next read.
                    int lastBreak = buffered.LastIndexOf("\r\n");
                    if (lastBreak < 0) continue;
                    string message = buffered.Substring(0, lastBreak + 2);
                    stringBuilder.Clear();
                    stringBuilder.Append(buffered.Substring(lastBreak + 2));


                    // 在UI线程处理数据
                    Invoke(new Action(() =>
                    {
                        var lines = message.Split(new[] { "\r\n" }, StringSplitOptions.None);
                        foreach (string line in lines)
                        {
                            // Splitting a message that ends in CRLF always leaves a trailing empty
                            // string, skipped here along with blank lines.
                            if (line.Length > 0) ProcessReceivedData(line);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose text contains this phrase end the loop without a log entry; all
                // others are logged in red.
                if (!ex.ToString().Contains("调用中断"))
                {
                    LogMessage("接收错误: " + ex.Message, 1);
                }
            }
        }

        // 安全数据处理方法（网口1）
        private void ProcessReceivedData(string strIncoming)
        {
            try
            {
                // The expected format is "RESULT:UDI". Any result other than exactly "OK" counts
                // as failure, and a line with no colon throws at index 1 and is only logged. The
                // UDI is all after the first colon, so the link in AI 91 keeps its "://".
                string result = strIncoming.Split(':')[0];
                string result_S = (result == "OK" ? "成功" : "失败");
                string udi = strIncoming.Split(new[] { ':' }, 2)[1];
                int logMode = result == "OK" ? 0 : 1;

                LogMessage($"相机识别{result_S},序号{run_count + 1} : {udi}", logMode);
                
                // Incremented before the lookup, so an unmatched UDI still counts toward
                // completion.
                run_count++;

                // STEP 1 刷新数据
                LoadData();
                // STEP 2 刷新界面显示
                RefreshForm();
                
                T4.Text = udi;

                // Brackets are dropped, so "(01)123(10)A" is looked up as "01123" + "10A" joined,
                // matching only stored values written without brackets.
                udi = udi.Replace("(","").Replace(")", "");

                // Find returns the first match only, so a duplicate UDI in the list updates just
                // its first entry.
                udi_udi_sc_detail udi_Detail = udi_list.Find(it => it.udi_udi_sc_detail_udi == udi);
                if (udi_Detail != null) 
                {
                    udi_Detail.camera_flag = result;
                    udi_Detail.camera_user = ConfigurationManager.AppSettings["UserName"].ToString();
                    udi_Detail.camera_time = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    udi_Detail.exdata_1 = result == "OK" ? "已质检" : "不合格";
                    // A UDI that fails twice is added twice, so the failure count counts scans
                    // rather than distinct records.
                    if (result != "OK") udi_fail_list.Add(udi_Detail);
                    
                    F1.Text = (seq2++).ToString();
                    F2.Text = product_name;
                    F3.Text = model;
                    F4.Text = udi_Detail.udi_udi_sc_detail_01;
                    // An unparsable date throws into the catch below after the camera fields are
                    // already set, so the record still counts and is saved.
                    F5.Text = Convert.ToDateTime(udi_Detail.udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    F6.Text = Convert.ToDateTime(udi_Detail.udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    F7.Text = udi_Detail.udi_udi_sc_detail_10;
                    F8.Text = udi_Detail.camera_flag;
                    F9.Text = udi_Detail.camera_flag;
                    F10.Text = udi_Detail.camera_user;
                    F11.Text = udi_Detail.camera_time;
                }

                // Example: with 5 records, the fifth processed line triggers the save even if some
                // of the five lines matched nothing.
                if (run_count == udi_list.Count)
                {
                    LogMessage($"全部识别完成", 0);
                    // Storageable writes the whole list, inserting or updating each row.
                    db.Storageable<udi_udi_sc_detail>(udi_list).ExecuteCommand();

                    //写入日志
                    var disk_data = "生产单号" + code;
                    var disk_id = AttributeModule.getDiskId();
                    var log = db.Insertable(new udi_log() { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = this.Text, disk_id = disk_id, detail = disk_data }).ExecuteCommand();

                    if (udi_fail_list.Count > 0)
                    {
                        ShowErrorDialog("识别失败", $"共{udi_fail_list.Count}个识别失败", UIStyle.Red);
                    }
                    // Runs on the UI thread inside Invoke, so both the form and the receive loop
                    // pause for two seconds.
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                LogMessage($"处理接收数据错误: " + ex.Message, 1);
            }
        }

        //加在已经检验的数量
        private void LoadData()
        {
            T1.Text = udi_udi_sc_detailList.Count.ToString();
            T3.Text = udi_udi_sc_detailList.Where(x => x.camera_flag == "OK").Count().ToString();
            T2.Text = (T1.Text.ToInt() - T3.Text.ToInt()).ToString();
        }
        //显示界面刷新
        private void RefreshForm()
        {
            // Past the end of the list the left panel keeps its last record, but seq1 still
            // advances.
            if (seq1 <= udi_udi_sc_detailList.Count)
            {
                udi_udi_sc_detail udi = udi_udi_sc_detailList[seq1 - 1];

                D1.Text = seq1.ToString();
                D2.Text = product_name;
                D3.Text = model;
                D4.Text = udi.udi_udi_sc_detail_01;
                D5.Text = Convert.ToDateTime(udi.udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                D6.Text = Convert.ToDateTime(udi.udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                D7.Text = udi.udi_udi_sc_detail_10;
                D8.Text = udi.camera_flag;
                D9.Text = udi.camera_flag;
                D10.Text = udi.camera_user;
                D11.Text = udi.camera_time;

                F1.Text = "";
                F2.Text = "";
                F3.Text = "";
                F4.Text = "";
                F5.Text = "";
                F6.Text = "";
                F7.Text = "";
                F8.Text = "";
                F9.Text = "";
                F10.Text = "";
                F11.Text = "";
            }
            seq1++;
        }
        private void UDI_CHECK_4_OPR_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing the stream ends the receive loop's blocked Read.
            stream1?.Close();
            client1?.Close();
        }

        #region 日志输出公共方法
        /// <summary>
        /// Runs the write through Task.Run and then Invoke, so it can be called from the UI thread
        /// or the receive thread; mode 0 prints green, any other value pale red.
        /// </summary>
        private void LogMessage(string message, int mode = 0)
        {
            Task.Run(() => {
                Invoke(new MethodInvoker(() =>
                {
                    if (mode == 0)
                    {
                        this.RT1.SelectionColor = Color.Green;
                    }
                    else
                    {
                        this.RT1.SelectionColor = Color.PaleVioletRed;
                    }

                    this.RT1.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} ：{message}\n");
                    this.RT1.ScrollToCaret();
                }));
            });
        }
        #endregion
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]

        public struct DOCINFOA

        {

            /// <summary>
            /// LPStr marshals each string as ANSI whatever the struct's CharSet.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]

            public string pDocName;

            [MarshalAs(UnmanagedType.LPStr)]

            public string pOutputFile;

            [MarshalAs(UnmanagedType.LPStr)]

            public string pDatatype;

        }

        #endregion
    }

}

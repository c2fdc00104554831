/*
 * Runs an operator form that links a PLC (over the HslCommunication Siemens S7 client) and a laser
 * marker (over raw TCP), then feeds the laser the strings in strIncomingAll2, one entry per round.
 * A round starts either from the request button or from a rising edge on PLC bit V100.3 seen by
 * the polling thread. Each round advances udv_step, sets uiLight3 and, from round 3 on, sends the
 * entry at currentIndex3. Any laser reply counts as an acknowledgement: HandleLaserReply moves
 * currentIndex3 on and lights uiLight3, and the 100 ms timer turns that into a shown and spoken
 * notice. Receive loops and the PLC poll run off the UI thread and hand UI work back through
 * Invoke or BeginInvoke, while LogMessage records each event in a text box, the round's grid row
 * and a text file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HslCommunication;
using HslCommunication.Core.Pipe;
using HslCommunication.Profinet.Siemens;
using SqlSugar;
using Sunny.UI;
namespace CYVEZO.Forms
{
    public partial class UDI_RES_CONN1_2 : UIForm
    {
        //数据库声明
        SqlSugarClient db = new SqlSugarClient(
            new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
        /// <summary>
        /// Writable copy of the exe's config file. Values changed here reach
        /// ConfigurationManager.AppSettings only after Save followed by RefreshSection.
        /// </summary>
        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// Read by the accept thread on every loop pass. Cleared by StopLaserServer and set by
        /// StartLaserServer only after the listener has started.
        /// </summary>
        private bool isRunning3;
        private TcpListener listener3;
        /// <summary>
        /// Shared by the UI thread and the receive threads. In server mode it is replaced each time
        /// a laser dials in; in client mode ConnectLaser replaces it.
        /// </summary>
        private TcpClient client3;
        private NetworkStream stream3;
        /// <summary>
        /// Entries sent to the laser in order, indexed by currentIndex3. Its count at load time
        /// also sets the number of grid rows.
        /// </summary>
        public List<string> strIncomingAll2 = new List<string>();//接收所有格式化数据
        /// <summary>
        /// Entries the laser has answered, appended by HandleLaserReply in the same order as
        /// strIncomingAll2.
        /// </summary>
        public List<string> strIncomingAllS = new List<string>();//保存当前数据
        /// <summary>
        /// Emptied right after every read, so it never carries bytes from one read into the next.
        /// </summary>
        private StringBuilder stringBuilder3 = new StringBuilder();//激光机字符串拼接缓冲
        /// <summary>
        /// Index of the next entry to send. Only a laser reply advances it, never a send.
        /// </summary>
        private int currentIndex3 = 0;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Current round. Used as the grid row that LogMessage writes into and as the round number
        /// in the log file.
        /// </summary>
        private int udv_step = 0;
        /// <summary>
        /// When not empty, ConnectLaser sends a SwitchDoc message carrying this value right after
        /// it connects.
        /// </summary>
        public string module = "";
        /// <summary>
        /// Last round number written to the log file. Together with first_udv_step it controls the
        /// header lines in LogMessage.
        /// </summary>
        private int last_udv_step = 0;
        private int first_udv_step = 0;

        /// <summary>
        /// Current PLC client. Replacing it or setting it to null ends the polling loop started for
        /// the previous instance.
        /// </summary>
        private SiemensS7Net plc;
        private SpeechSynthesizer synth = new SpeechSynthesizer();

        public UDI_RES_CONN1_2()
        {
            InitializeComponent();
            // The grid columns, pickers and timer are built in the Load handler, after
            // InitializeComponent has created the controls.
            this.Load += UDI_RES_CONN1_2_Load;
        }

        private void UDI_RES_CONN1_2_Load(object sender, EventArgs e)
        {
            // Fills both NIC pickers before the saved MAC texts are written into them below.
            GetIP();
            //设备保存的信息
            if (config.AppSettings.Settings["Res_IP0"] == null)
                config.AppSettings.Settings.Add("RES_IP0", "");
            else
                txtIP0.Text = ConfigurationManager.AppSettings["Res_IP0"].ToString();
            // Every setting follows the same pattern. A missing key is added to the writable
            // config with a default and the field stays blank; an existing key is read back
            // through the static AppSettings view.
            if (config.AppSettings.Settings["Res_Port0"] == null)
                config.AppSettings.Settings.Add("Res_Port0", "");
            else
                txtPort0.Text = ConfigurationManager.AppSettings["Res_Port0"].ToString();
            if (config.AppSettings.Settings["Res_IP01"] == null)
                config.AppSettings.Settings.Add("RES_IP01", "");
            else
                cdgvIP01.Text = ConfigurationManager.AppSettings["Res_IP01"].ToString();
            if (config.AppSettings.Settings["Res_IP3"] == null)
                config.AppSettings.Settings.Add("Res_IP3", "");
            else
                txtIP3.Text = ConfigurationManager.AppSettings["Res_IP3"].ToString();
            if (config.AppSettings.Settings["Res_Port3"] == null)
                config.AppSettings.Settings.Add("Res_Port3", "");
            else
                txtPort3.Text = ConfigurationManager.AppSettings["Res_Port3"].ToString();
            if (config.AppSettings.Settings["Res_IP31"] == null)
                config.AppSettings.Settings.Add("RES_IP31", "");
            else
                cdgvIP31.Text = ConfigurationManager.AppSettings["Res_IP31"].ToString();
            // The designer hides btnMode3, so this saved text normally decides the laser mode.
            if (config.AppSettings.Settings["Res_Mode3"] == null)
                config.AppSettings.Settings.Add("Res_Mode3", "服务端");
            else
                btnMode3.Text = ConfigurationManager.AppSettings["Res_Mode3"].ToString();
            // Save writes any keys just added, so later Value assignments find them.
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            // Without the refresh, ConfigurationManager.AppSettings keeps serving the values
            // cached before the save.
            ConfigurationManager.RefreshSection("appSettings");

            // Column order fixes the cell indexes LogMessage uses: 0 id, 1 plc, 2 rfid1, 3 rfid2,
            // 4 laser, 5 camera. res_id 0 therefore writes to column 1 and res_id 3 to column 4,
            // and reordering the columns would move log text into the wrong column.
            udv.AddColumn("序号", "id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["序号"].Width = 20;
            udv.AddColumn("PLC状态", "plc", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["PLC状态"].Width = 330;
            udv.Columns["PLC状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.AddColumn("RFID1状态", "rfid1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["RFID1状态"].Width = 350;
            udv.Columns["RFID1状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The RFID and camera columns exist only to keep the indexes above; they stay hidden.
            udv.Columns["RFID1状态"].Visible = false;
            udv.AddColumn("RFID2状态", "rfid2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["RFID2状态"].Width = 350;
            udv.Columns["RFID2状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.Columns["RFID2状态"].Visible = false;
            udv.AddColumn("激光机状态", "laser", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["激光机状态"].Width = 350;
            udv.Columns["激光机状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.AddColumn("相机状态", "camera", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["相机状态"].Width = 350;
            udv.Columns["相机状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.Columns["相机状态"].Visible = false;
            udv.Init();
            int rCount = strIncomingAll2.Count;
            // Adds rCount + 4 rows numbered from 0. With 5 entries that is rows 0 to 8; with an
            // empty list it is rows 0 to 3.
            for (int i = 0; i <= rCount + 3; i++)
            {
                udv.AddRow(new object[] {i,"", "", "", "", ""});
            }

            // Rows grow to fit the multi-line cell text that LogMessage builds up for each round.
            udv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            udv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Polls uiLight3 every 100 ms. btnRequest_Click and OnM20RisingEdge restart it each
            // round, and it stops itself after one notice.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;     // 设置定时器的刷新时间为100毫秒
            timer.Tick += (s, ev) => {
                // The light turns on when the laser replies (HandleLaserReply), or right away for
                // rounds that send nothing, so the notice follows either event.
                if (uiLight3.State==UILightState.On)
                {
                    this.ShowWarningTip("设备操作完成",3000,true);
                    synth.SpeakAsync("设备操作完成");
                    // Stopping here keeps the tip and the speech to one per round.
                    timer.Stop();
                }
            };
            timer.Start();
            //设置语速
            synth.Rate = -2;

            // The MAC-to-IP map is built only once here, so network cards that change after load
            // are not seen by GetIp.
            CreateIpMacDictionary();
        }

        /// <summary>
        /// Builds one table of local IPv4 addresses and binds both pickers to it. Selecting a row
        /// then stores its MAC in the picker text (see the ValueChanged handlers).
        /// </summary>
        private void GetIP()
        {
            try
            {
                // A single table instance becomes the DataSource of both pickers.
                DataTable dt = new DataTable();

                dt.Columns.Add("网卡名称");
                dt.Columns.Add("MAC地址");
                dt.Columns.Add("IP地址");
                //创建网络信息对象
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                // Only interfaces that are up and of Ethernet type are kept, so for example
                // wireless adapters, whose type is Wireless80211, never appear.
                foreach (NetworkInterface netInterface in interfaces)
                {
                    //过滤无效的网卡
                    if (netInterface.OperationalStatus == OperationalStatus.Up &&
                        netInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        netInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        IPInterfaceProperties ipProperties = netInterface.GetIPProperties();
                        foreach (UnicastIPAddressInformation ip in ipProperties.UnicastAddresses)
                        {
                            // One row is added per IPv4 address, so a card with two IPv4 addresses
                            // shows up as two rows with the same MAC.
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork) // IPv4
                            {
                                // 添加数据到DataTable
                                DataRow row = dt.NewRow();
                                row["网卡名称"] = netInterface.Name;
                                // The bytes are joined by BitConverter with dashes and then
                                // switched to colons, for example 00-1A-2B-3C-4D-5E becomes
                                // 00:1A:2B:3C:4D:5E. This matches the keys in ipMacMapping.
                                row["MAC地址"] = BitConverter.ToString(netInterface.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
                                row["IP地址"] = ip.Address.ToString();
                                dt.Rows.Add(row);
                            }
                        }
                    }
                }

                //绑定下拉列表框
                cdgvIP01.DataGridView.Init();
                cdgvIP01.DropDownWidth = 1080;
                cdgvIP01.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP01.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP01.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP01.DataGridView.DataSource = dt;

                cdgvIP31.DataGridView.Init();
                cdgvIP31.DropDownWidth = 1080;
                cdgvIP31.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP31.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP31.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP31.DataGridView.DataSource = dt;
            }
            catch (Exception)
            {
                // If enumeration fails, the dialog is shown and whichever picker has not been
                // bound yet stays empty.
                this.ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Maps a colon-separated MAC to one local IPv4 address. It is filled once by
        /// CreateIpMacDictionary and read by GetIp.
        /// </summary>
        private Dictionary<string, string> ipMacMapping = new Dictionary<string, string>();

        /// <summary>
        /// Walks the same interfaces, with the same filter, as GetIP, so every MAC a user can pick
        /// from the lists has an entry here.
        /// </summary>
        public void CreateIpMacDictionary()
        {
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface netInterface in interfaces)
            {
                if (netInterface.OperationalStatus == OperationalStatus.Up &&
                    netInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    netInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    IPInterfaceProperties ipProperties = netInterface.GetIPProperties();

                    foreach (UnicastIPAddressInformation ip in ipProperties.UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork) // IPv4
                        {
                            // 添加MAC地址到IP映射
                            string macAddress = BitConverter.ToString(netInterface.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
                            string ipAddress = ip.Address.ToString();

                            // 如果IP-MAC映射已存在，则跳过
                            if (!ipMacMapping.ContainsKey(macAddress))
                            {
                                ipMacMapping.Add(macAddress, ipAddress);
                            }
                        }
                    }
                }
            }
        }

        // 根据MAC地址获取IP地址
        private string GetIp(string mac)
        {
            // Returns an empty string for a MAC that is not in the map, including an empty picker
            // text. The callers then pass that string to IPAddress.Parse.
            return ipMacMapping.ContainsKey(mac) ? ipMacMapping[mac] : "";
        }

        private void UDI_RES_CONN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sockets and the PLC are closed before the synthesizer is disposed. Timer ticks and
            // async speech stop first. In server mode the listener and its thread are stopped too.
            stream3?.Close();
            client3?.Close();
            StopLaserServer();
            plc?.ConnectClose();
            plc = null; // ends the PLC polling loop
            timer?.Stop();
            synth.Dispose();
        }

        //记录日志
        private void LogMessage(string message, int res_id, int mode = 0)
        {
            // Can be called from any thread, and the caller never waits. Each call is a separate
            // task, so two quick calls are not guaranteed to show in call order. udv_step is also
            // read when the work runs, not when LogMessage is called.
            Task.Run(() =>
            {
                // 使用主线程调度器确保线程安全
                this.Invoke(new MethodInvoker(() =>
                {
                    // The control name is built from res_id: 0 gives RT0 and 3 gives RT3. If no
                    // box has that name, the method returns before the grid and the file are
                    // touched.
                    var rt = this.Controls.Find("RT" + res_id, true).FirstOrDefault() as UIRichTextBox;
                    if (rt == null) return;

                    // 线程安全操作开始
                    if (mode == 0)
                    {
                        // Mode 0 prints in green; any other mode prints in PaleVioletRed and is
                        // used for errors and warnings.
                        rt.SelectionColor = Color.Green;
                    }
                    else
                    {
                        rt.SelectionColor = Color.PaleVioletRed;
                    }

                    // 添加时间戳和消息
                    rt.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} ： {message}\n");
                    // Keeps the newest line in view as text piles up.
                    rt.ScrollToCaret(); // 自动滚动到底部


                    // 更新DataGridView
                    string notch = udv.Rows[udv_step].Cells[res_id + 1].Value.ToString();
                    string notchStr = message;
                    // A round's cell collects every message for that device on its own line. For
                    // example, a cell holding PLC连接成功 becomes PLC连接成功, a line break, then the new
                    // message.
                    if (notch != "")
                        notchStr = notch + "\n" + message;
                    udv.Rows[udv_step].Cells[res_id + 1].Value = notchStr;
                    // Moves the grid selection to the current round's row.
                    udv.SelectedIndex = udv_step;

                    // One file in the application folder is shared by both devices, and each line
                    // is tagged with the device number.
                    string path = Path.Combine(Application.StartupPath, "设备控制3.txt");
                    //判断文件是否存在，不存在则创建
                    if (!File.Exists(path))
                    {
                        FileStream file = File.Create(path);
                        file.Dispose();
                    }
                    // first_udv_step is never reset, so the dated separator is written once per
                    // form instance.
                    if (first_udv_step == 0)
                    {
                        using (StreamWriter writer = new StreamWriter(path, true))
                        {
                            writer.WriteLine($"\r\n\r\n----------------{DateTime.Now:yyyy-MM-dd HH:mm:ss}----------------");
                        }
                        first_udv_step = 1;
                    }
                    // A round marker is written only when the round changes. Because last_udv_step
                    // starts at 0, messages from before the first round have no marker.
                    if (last_udv_step != udv_step)
                    {
                        using (StreamWriter writer = new StreamWriter(path, true))
                        {
                            writer.WriteLine($"第{udv_step}轮");
                        }
                        last_udv_step = udv_step;
                    }
                    // The file is opened and closed again for every message, in append mode.
                    string fileStr = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} 设备{res_id} ： {message}";
                    using (StreamWriter writer = new StreamWriter(path, true))
                    {
                        writer.WriteLine(fileStr);
                    }
                }));
            });
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Connects the laser, then the PLC, then writes M20.0 low through btnCircle2_Click.
            // Each Sleep blocks the UI thread for a second, so ConnectLaser's steps that resume on
            // the UI thread after ConnectAsync run only after this handler returns.
            btnConnect3_Click(null, null);
            Thread.Sleep(1000);
            btnConnect0_Click(null, null);
            Thread.Sleep(1000);
            btnCircle2_Click(null, null);
            // The green fill acts as the connected flag that btnRequest_Click checks. It is set
            // whether or not the connections succeeded.
            btnConnect.FillColor = Color.FromArgb(110, 190, 40);
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            // The colour comparison is the only guard, so the fill value must match the one set in
            // btnConnect_Click exactly.
            if (btnConnect.FillColor!=Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备");
            }
            else
            {
                udv_step++;
                // With 5 entries, rounds 1 and 2 turn the light on and send nothing, rounds 3 to 5
                // turn it off and send, and round 6 and later turn it on again. Sending then stops
                // once currentIndex3 reaches the count.
                if (udv_step> 2 && udv_step <= strIncomingAll2.Count)
                    uiLight3.State = UILightState.Off;
                else
                    uiLight3.State = UILightState.On;
                timer.Start();
                // The entry sent is the one at currentIndex3, not at udv_step. Round 3 sends entry
                // 0 if no reply has come in yet.
                if (udv_step > 2)
                    btnSend_Click(null, null);
            }
        }

        //连接设备
        private void btnConnect3_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here. A malformed IP or port fails later in
            // IPAddress.Parse or int.Parse.
            if (txtIP3.Text == "" || txtPort3.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空");
                return;
            }
            // These keys must already exist in the writable config, because the Load handler adds
            // the missing ones.
            config.AppSettings.Settings["Res_IP3"].Value = txtIP3.Text;
            config.AppSettings.Settings["Res_Port3"].Value = txtPort3.Text;
            config.AppSettings.Settings["Res_IP31"].Value = cdgvIP31.Text;
            config.AppSettings.Settings["Res_Mode3"].Value = btnMode3.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // When the mode button reads 客户端, this side listens for the laser. Any other text
            // makes it connect out to the laser. The saved default is 服务端, so by default it dials
            // out. The button turns green once listening, or (ConnectLaser) once connected.
            if (btnMode3.Text == "客户端")
            {
                StartLaserServer();
                btnConnect3.FillColor = Color.FromArgb(110, 190, 40);
            }
            else
                ConnectLaser();
        }

        //开始服务（服务端）
        private void StartLaserServer()
        {
            // The parsing happens before any try, so bad input throws straight out to the click
            // handler.
            IPAddress ip = IPAddress.Parse(txtIP3.Text);
            int port = int.Parse(txtPort3.Text);

            // Stopping first clears isRunning3 and closes the old socket and listener, so the old
            // accept thread leaves its loop.
            StopLaserServer(); // 确保启动前状态干净

            listener3 = new TcpListener(ip, port);
            // ReuseAddress lets a restart bind the same port even while an earlier connection on
            // it is still closing.
            listener3.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener3.Start();
        
            LogMessage("服务已启动，等待连接...", 3);
            // This is set only after Start succeeds. StopLaserServer above cleared it.
            isRunning3 = true;

            // 启动接受客户端线程
            var listener = listener3;
            // The thread keeps its own copy of the listener. Once StartLaserServer runs again and
            // listener3 points elsewhere, both loop conditions fail and the old thread ends
            // without touching the new server.
            new Thread(() =>
            {
                try
                {
                    while (isRunning3 && listener == listener3)
                    {
                        // Checking Pending instead of blocking in AcceptTcpClient lets the loop
                        // see isRunning3 change every 100 ms.
                        if (listener.Pending())
                        {
                            // Only one laser is served at a time. When it disconnects, the inner
                            // loop ends and the outer loop goes back to waiting for a new
                            // connection.
                            client3 = listener.AcceptTcpClient();
                            stream3 = client3.GetStream();
                            var clientIp = ((IPEndPoint)client3.Client.RemoteEndPoint).Address;
                            LogMessage($"建立网络连接: {clientIp}", 3);
                            // 接收数据循环
                            byte[] buffer = new byte[1024];
                            while (client3.Connected && isRunning3 && listener == listener3)
                            {
                                // Poll is also true once the laser has closed; Read then returns 0.
                                if (client3.Client.Poll(0, SelectMode.SelectRead))
                                {
                                    int bytesRead = stream3.Read(buffer, 0, buffer.Length);
                                    if (bytesRead == 0)
                                    {
                                        break; // 连接中断
                                    }
                                    // The check fires only after at least one entry has been used.
                                    // Returning ends the thread, and the finally block then stops
                                    // the server.
                                    if (currentIndex3 >= strIncomingAll2.Count && currentIndex3 != 0)
                                    {
                                        LogMessage("内容已全部发送完毕", 3, 1);
                                        return;
                                    }
                                    //处理ASCII编码数据
                                    string receivedData = System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                    // Each read's bytes are treated as one whole reply, and
                                    // nothing is kept for the next read.
                                    stringBuilder3.Append(receivedData);
                                    string strIncoming = stringBuilder3.ToString();
                                    stringBuilder3.Clear();  // 清空StringBuilder
                                    // HandleLaserReply changes the index and a light, so it is
                                    // queued to the UI thread; the receive thread does not wait.
                                    this.BeginInvoke((Action)(() =>
                                    {
                                        HandleLaserReply(strIncoming);
                                    }));                                }
                                // Sets the polling rate for incoming data at 100 ms per check.
                                Thread.Sleep(100);
                            }
                        }
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex) {
                    // Exceptions, including the ones caused by StopLaserServer closing the socket
                    // under a read, end up here and are logged in red.
                    LogMessage("服务错误: " + ex.Message, 3, 1);
                }
                finally
                {
                    // Any exit closes client and listener and clears isRunning3, unless restarted.
                    if (listener == listener3)
                        StopLaserServer(); // 非正常退出时清理
                }
            }).Start();
        }

        //关闭服务
        private void StopLaserServer()
        {
            // The flag is cleared before the sockets are closed, so loops that wake up on the
            // closed socket also see the stop.
            isRunning3 = false;
            stream3?.Close();
            client3?.Close();
            // Also called on form close in client mode, where listener3 is null and only the
            // client and stream are closed.
            listener3?.Stop();
        }

        //开始服务（客户端）
        private async void ConnectLaser()
        {
            // The parsing is outside the try, so a malformed IP or port is not caught by this
            // method's handler.
            IPAddress ip = IPAddress.Parse(txtIP3.Text);
            int port = int.Parse(txtPort3.Text);
            try
            {
                // When a connection is already up, the method does nothing, so a repeat click does
                // not start a second receive loop.
                if (client3 == null || !client3.Connected)
                {
                    // A picked MAC binds the socket to that card's IPv4 address, and port 0 lets
                    // the OS choose the local port.
                    if (cdgvIP31.Text == "")
                        client3 = new TcpClient();
                    else
                        client3 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP31.Text)), 0));
                    // Awaiting frees the UI thread. The steps below resume on it once the
                    // connection is up.
                    await client3.ConnectAsync(ip, port);
                    LogMessage("建立网络连接: " + txtIP3.Text, 3);
                    stream3 = client3.GetStream();
                    // The button turns green only after a successful connect, so btnSend_Click
                    // stays blocked until then.
                    btnConnect3.FillColor = Color.FromArgb(110, 190, 40);
                    if (module != "")
                    {
                        await Task.Run(async () =>
                        {
                            // With module set to A1, the message sent would be SwitchDoc,A1;;
                            // which uses the same ;; terminator as BuildResponsePacket.
                            string content = "SwitchDoc," + module+";;";
                            this.Invoke((Action)(() => { LogMessage(">>发送数据: " + content, 3); }));
                            byte[] sendData = Encoding.UTF8.GetBytes(content);
                            await stream3.WriteAsync(sendData, 0, sendData.Length);
                            try
                            {
                                byte[] buffer = new byte[4096];  // 创建字节数组缓冲区
                                // Polls every 100 ms until the first reply or a disconnect. The
                                // reply is logged but does not advance currentIndex3.
                                while (client3?.Connected == true)
                                {
                                    try
                                    {
                                        if (stream3.DataAvailable)
                                        {
                                            int bytesRead = await stream3.ReadAsync(buffer, 0, buffer.Length);
                                            if (bytesRead == 0) // 连接中断
                                            {
                                                break;
                                            }
                                            //处理ASCII编码数据
                                            string receivedData = System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                            stringBuilder3.Append(receivedData);
                                            string data = stringBuilder3.ToString();
                                            stringBuilder3.Clear();  // 清空StringBuilder
                                            this.Invoke((Action)(() =>{LogMessage(">>接收数据: " + data, 3);}));
                                            // Only the first reply to SwitchDoc is read here.
                                            // Anything after it is left for ReceiveLaserAsync.
                                            break;
                                        }
                                        Thread.Sleep(100);
                                    }
                                    catch
                                    {
                                        LogMessage("网络连接断开", 3, 1);
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogMessage("服务错误: " + ex.Message, 3, 1);
                            }
                        });
                    }
                    // The receive loop then runs on a pool thread. ConnectLaser itself finishes
                    // only when that loop ends.
                    await Task.Run(() => ReceiveLaserAsync());
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 3, 1);
            }
        }

        //接收数据（客户端）
        private void ReceiveLaserAsync()
        {
            // Runs synchronously on a pool thread until the connection drops, the data runs out or
            // a read fails.
            try
            {
                byte[] buffer = new byte[4096];        // 创建字节数组缓冲区
                while (client3?.Connected == true)
                {
                    try
                    {
                        if (stream3.DataAvailable)
                        {
                            // DataAvailable was true, so this Read returns without blocking.
                            int bytesRead = stream3.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0) // 连接中断
                            {
                                break;
                            }
                            // Same end-of-list rule as the server loop. Here returning leaves
                            // client3 connected but no longer read.
                            if (currentIndex3 >= strIncomingAll2.Count && currentIndex3 != 0)
                            {
                                LogMessage("内容已全部发送完毕", 3, 1);
                                return;
                            }
                            //处理ASCII编码数据
                            string receivedData = System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);
                            stringBuilder3.Append(receivedData);
                            // Invoke blocks this loop until HandleLaserReply has run on the UI
                            // thread, unlike the server loop, which queues the call with
                            // BeginInvoke.
                            string strIncoming = stringBuilder3.ToString();
                            stringBuilder3.Clear();  // 清空StringBuilder
                                                     //Invoke方法，保证在UI线程上执行更新UI的操作
                            this.Invoke((Action)(() =>
                            {
                                //处理接收的数据
                                HandleLaserReply(strIncoming);
                            }));
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        // Any exception inside the loop is treated as a lost connection and ends
                        // the loop.
                        LogMessage("网络连接断开", 3, 1);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 3, 1);
            }
        }

        //功能处理
        private void HandleLaserReply(string strIncoming)
        {
            // This is already running on the UI thread, so the Invoke runs its delegate right
            // away.
            this.Invoke((Action)(() =>
            {
                LogMessage(">>接收数据: " + strIncoming, 3);
            }));
            // The reply text is not checked, so any data counts as an acknowledgement of the entry
            // last sent. For example, with currentIndex3 at 2, entry 2 is added to strIncomingAllS
            // and the next send uses entry 3.
            strIncomingAllS.Add(strIncomingAll2[currentIndex3]);
            currentIndex3++;
            // Turning the light on lets the timer announce that the round is finished.
            uiLight3.State = UILightState.On;
        }

        //手动发送数据
        private void btnSend_Click(object sender, EventArgs e)
        {
            // The button is green once listening (server mode) or connected; stream3 stays null
            // until the laser has dialled in.
            if (btnConnect3.FillColor!=Color.FromArgb(110, 190, 40) || stream3 == null)
            {
                // Also shown in server mode when the listener is green but no laser has connected
                // yet.
                this.ShowErrorDialog("请先连接设备3");
            }
            else
            {
                // With 4 entries and currentIndex3 at 4, this logs and sends nothing. With an
                // empty list the index stays 0 and the check lets the send go ahead.
                if (currentIndex3 >= strIncomingAll2.Count && currentIndex3 != 0)
                {
                    LogMessage("内容已全部发送完毕", 3, 1);
                    return;
                }
                // The write is synchronous on the UI thread. currentIndex3 is not changed, so
                // sending again before a reply repeats the same entry.
                byte[] sendData = BuildResponsePacket();
                stream3.Write(sendData, 0, sendData.Length);
            }
        }

        //选择发送数据
        private byte[] BuildResponsePacket()
        {
            // Each entry is terminated with ;; and encoded as UTF-8, while replies are decoded as
            // ASCII.
            var content = strIncomingAll2[currentIndex3] + ";;";
            this.Invoke((Action)(() => LogMessage(">>发送数据: " + content, 3)));
            byte[] encodedContent = Encoding.UTF8.GetBytes(content);
            return encodedContent;
        }

        //切换模式
        private void btnMode3_Click(object sender, EventArgs e)
        {
            // Only the button text changes here. The mode takes effect on the next connect, and it
            // is saved then.
            if (btnMode3.Text == "客户端")
                btnMode3.Text = "服务端";
            else
                btnMode3.Text = "客户端";
        }

        //连接PLC
        private void btnConnect0_Click(object sender, EventArgs e)
        {
            if (txtIP0.Text == "" || txtPort0.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空");
                return;
            }
            // The MAC in cdgvIP01 is saved under Res_IP01 and looked up again through GetIp when
            // connecting.
            config.AppSettings.Settings["Res_IP0"].Value = txtIP0.Text;
            config.AppSettings.Settings["Res_Port0"].Value = txtPort0.Text;
            config.AppSettings.Settings["Res_IP01"].Value = cdgvIP01.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            ConnectPlc();
            // ConnectPlc runs synchronously up to its first await, so plc is already set here. The
            // button turns green even if the connect failed.
            btnConnect0.FillColor = Color.FromArgb(110, 190, 40);
        }

        //开始服务
        private async void ConnectPlc()
        {
            //指定类型和IP地址
            try
            {
                // Replacing plc makes the poll loop of the previous instance see a different plc
                // and stop.
                plc?.ConnectClose();
                plc = new SiemensS7Net(SiemensPLCS.S200Smart);
                // With no MAC picked, the OS chooses the local interface; otherwise the socket
                // binds to that card's IPv4 address on any port.
                if (cdgvIP01.Text== "")
                    plc.CommunicationPipe = new PipeTcpNet(txtIP0.Text, Sunny.UI.StringEx.ToInt(txtPort0.Text)) { ConnectTimeOut = 5000, ReceiveTimeOut = 10000, SleepTime = 0, SocketKeepAliveTime = -1, IsPersistentConnection = true, };
                else
                    plc.CommunicationPipe = new PipeTcpNet(txtIP0.Text, Sunny.UI.StringEx.ToInt(txtPort0.Text)) { ConnectTimeOut = 5000, ReceiveTimeOut = 10000, SleepTime = 0, SocketKeepAliveTime = -1, IsPersistentConnection = true, LocalBinding = new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP01.Text)), 0) };

                // Runs on the UI thread and can hold it for up to the 5000 ms connect timeout.
                OperateResult connectResult = plc.ConnectServer();

                if (connectResult.IsSuccess)
                {

                    LogMessage("PLC连接成功", 0);
                }
                else
                {
                    LogMessage("PLC连接失败: " + connectResult.Message, 0, 1);
                }
                // Polling starts even after a failed connect. Reads then keep failing quietly
                // until the PLC becomes reachable.
                await Task.Run(() => ReceivePlcAsync());
            }
            catch (Exception)
            {

                this.ShowErrorDialog("网口配置错误，请检查！");
            }
        }

        //PLC监控
        private void ReceivePlcAsync()
        {
            try
            {
                // The loop ends when plc is null or replaced. A failed read changes nothing, while
                // an exception shows the stop warning.
                var pollPlc = plc;
                // pollPlc fixes the instance this loop reads from. ConnectPlc replacing plc, or
                // form close setting it to null, ends the loop.
                while (plc != null && plc == pollPlc)
                {
                    try
                    {
                        // The rising edge is taken from V100.3. lastM20Value keeps this bit's
                        // previous reading.
                        var read = pollPlc.ReadBool("V100.3");
                        if (read.IsSuccess)
                        {
                            // A successful read hides the disconnect warning that the catch below
                            // shows.
                            this.Invoke((Action)(() =>
                            {
                                if (lblWarn.Visible)
                                    lblWarn.Hide();
                            }));
                            // Only a change from false to true counts. For readings false, false,
                            // true, true, the edge is the third reading.
                            if (!lastM20Value && read.Content)
                            {
                                // firstflag is never reset, so only the first edge after the form
                                // opens is skipped, even across reconnects. A bit that is already
                                // true at the first read counts as that edge.
                                if (firstflag)
                                    firstflag = false;
                                else
                                    OnM20RisingEdge(read.Content);
                            }

                            // 立即更新状态
                            lastM20Value = read.Content;
                        }

                        Thread.Sleep(100);
                    }
                    catch (Exception ex)
                    {
                        // This path has no Sleep, so a read that keeps throwing is retried at once
                        // and logs on every pass.
                        LogMessage("网络连接断开: " + ex.Message, 0, 1);
                        this.Invoke((Action)(() =>
                        {
                            lblWarn.Show();
                        }));
                    }

                }
            }

            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 0, 1);
            }
        }

        private bool lastM20Value = false;
        private bool firstflag = true;

        // 信号上升沿处理
        private void OnM20RisingEdge(bool value)
        {
            // The whole round runs on the UI thread, so udv_step and currentIndex3 are changed
            // only there.
            this.Invoke((Action)(() =>
            {
                udv_step++;
                // Reaching the last round shows a 30 s warning, speaks it aloud and writes M20.0
                // high through btnCircle_Click. With 5 entries this happens on the fifth counted
                // edge.
                if (udv_step == strIncomingAll2.Count)
                {
                    this.ShowWarningTip("请勿继续投料", 30000, true);
                    synth.SpeakAsync("请勿继续投料");
                    btnCircle_Click(null, null);
                }
                // Same light and send rules as btnRequest_Click. See the example there.
                if (udv_step > 2 && udv_step <= strIncomingAll2.Count)
                    uiLight3.State = UILightState.Off;
                else
                    uiLight3.State = UILightState.On;
                timer.Start();
                if (udv_step > 2)
                    btnSend_Click(null, null);
            }));
        }

        //发送数据
        private void SendHighSignal(string address)
        {
            // With no PLC created, plc is null. The resulting exception is caught below and logged
            // in red.
            try
            {
                // 直接将布尔值写入到PLC的指定地址
                OperateResult write = plc.Write(address, true);

                if (write.IsSuccess)
                {
                    LogMessage($"{address}高电平信号发送成功", 0);
                }
                else
                {
                    LogMessage($"{address}高电平信号发送失败", 0, 1);
                }
            }
            catch (Exception ex)
            {
                LogMessage($"发送{address}信号失败: " + ex.Message, 0, 1);
            }
        }

        /// <summary>
        /// Works like SendHighSignal but writes false. btnCircle2_Click calls it for M20.0, and
        /// btnConnect_Click reaches it through that handler.
        /// </summary>
        private void SendLowSignal(string address)
        {
            try
            {
                // 直接将布尔值写入到PLC的指定地址
                OperateResult write = plc.Write(address, false);

                if (write.IsSuccess)
                {
                    LogMessage($"{address}低电平信号发送成功", 0);
                }
                else
                {
                    LogMessage($"{address}低电平信号发送失败", 0, 1);
                }
            }
            catch (Exception ex)
            {
                LogMessage($"{address}低电平信号发送失败: " + ex.Message, 0, 1);
            }
        }

        //手动屏蔽光电
        private void btnCircle_Click(object sender, EventArgs e)
        {
            // The Invoke runs immediately, because click handlers and OnM20RisingEdge already run
            // on the UI thread.
            Invoke((Action)(() =>
            {
                SendHighSignal("M20.0");
            }));
            // ReadOnly is lifted only for the assignment and then restored, so the switch stays
            // display-only for the user. It shows the new state even if the write failed.
            swCircle.ReadOnly = false;
            swCircle.Active = false;
            swCircle.ReadOnly = true;
        }
        //手动启用光电
        private void btnCircle2_Click(object sender, EventArgs e)
        {
            // Writes M20.0 low, the opposite of btnCircle_Click, and marks the switch active.
            Invoke((Action)(() =>
            {
                SendLowSignal("M20.0");
            }));
            swCircle.ReadOnly = false;
            swCircle.Active = true;
            swCircle.ReadOnly = true;
        }

        //显示隐藏列表
        private void btnList_Click(object sender, EventArgs e)
        {
            // The grid sits over the lower part of the log panels, so hiding it shows the text
            // boxes underneath.
            if (btnList.Text == "显示列表")
            {
                udv.Show();
                btnList.Text = "隐藏列表";
            }
            else
            {
                udv.Hide();
                btnList.Text = "显示列表";
            }
        }

        //选择网卡MAC地址
        private void cdgvIP01_ValueChanged(object sender, object value)
        {
            // The picker text becomes the row's MAC, not its IP. This text is what gets saved and
            // later mapped back through GetIp.
            if (value != null && value is DataGridViewRow row)
            {
                cdgvIP01.Text = row.Cells["MAC地址"].Value.ToString();
            }
        }

        /// <summary>
        /// Same as cdgvIP01_ValueChanged, for the laser's local binding, saved under Res_IP31.
        /// </summary>
        private void cdgvIP31_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow row)
            {
                cdgvIP31.Text = row.Cells["MAC地址"].Value.ToString();
            }
        }
    }
}

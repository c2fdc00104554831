/*
 * Runs one production line from a single form by coordinating three TCP peers: a Siemens PLC
 * polled through HslCommunication, a laser marker, and a camera. The laser link can be a listener
 * or an outgoing client. Each rising edge of the polled PLC bit, or a manual trigger, advances
 * udv_step. From the third step the next code in strIncomingAll2 goes to the laser, and from the
 * fourth the camera is sent "start". Laser replies advance currentIndex3, and camera replies are
 * checked against the expected code; a mismatch pulses M20.3 and is recorded. Two lights and a
 * timer report when both devices have answered, and LogMessage writes every event to a device text
 * box, a grid row per step and a text file.
 */
using DevExpress.Utils;
using HslCommunication.Profinet.Siemens;
using Newtonsoft.Json;
using Renci.SshNet;
using Sunny.UI;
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
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class UDI_RES_CONN2_2 : UIForm
    {
        /// <summary>
        /// Database client built from the appSettings connection string, set up for MySQL with
        /// connections closed after each operation.
        /// </summary>
        SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

        /// <summary>
        /// Writable copy of the exe configuration. Load and the connect handlers change values on
        /// this object, save it, then refresh the appSettings section so ConfigurationManager reads
        /// return the new values.
        /// </summary>
        System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// Ordered list of codes. currentIndex3 picks the next code to send to the laser,
        /// currentIndex4 the code the camera should read, and its Count bounds the steps that
        /// expect replies and sizes the grid.
        /// </summary>
        public List<string> strIncomingAll2 = new List<string>();
        /// <summary>
        /// Codes whose item was rejected, either by a camera mismatch or by the manual reject
        /// button.
        /// </summary>
        public List<string> strIncomingAllE = new List<string>();
        /// <summary>
        /// Codes whose camera reply matched the expected code.
        /// </summary>
        public List<string> strIncomingAllS = new List<string>();
        /// <summary>
        /// Cleared by StopLaserServer; the listener thread checks it on every pass of both its
        /// loops.
        /// </summary>
        private bool isRunning3;  // 控制线程循环
        /// <summary>
        /// The listener thread keeps its own reference and quits once this field points to a newer
        /// listener, so restarting leaves a single accepting loop.
        /// </summary>
        private TcpListener listener3;  // TCP监听器
        /// <summary>
        /// Shared by server and client mode. In server mode each accepted connection replaces it,
        /// and in client mode ConnectLaser creates it.
        /// </summary>
        private TcpClient client3;    // 当前客户端
        private NetworkStream stream3;  // 数据流

        private bool isRunning4;  // 控制线程循环
        private TcpListener listener4;  // TCP监听器
        /// <summary>
        /// Camera connection made by ConnectCamera; stream4 stays null until it connects, which
        /// btnRcv_Click checks.
        /// </summary>
        private TcpClient client4;    // 当前客户端
        private NetworkStream stream4;  // 数据流

        /// <summary>
        /// Each read is appended and the builder cleared straight after, so the text handed on is
        /// exactly what that single read returned.
        /// </summary>
        StringBuilder stringBuilder3 = new StringBuilder();
        StringBuilder stringBuilder4 = new StringBuilder();
        /// <summary>
        /// Index of the next code to send to the laser; only HandleLaserReply advances it.
        /// </summary>
        int currentIndex3 = 0;
        /// <summary>
        /// Index of the next expected camera code; only HandleCameraReply advances it.
        /// </summary>
        int currentIndex4 = 0;

        /// <summary>
        /// Trigger count, raised by OnM20RisingEdge or btnRequest_Click. It is also the grid row
        /// that LogMessage writes into.
        /// </summary>
        int udv_step = 0;
        /// <summary>
        /// When not empty, ConnectLaser sends "SwitchDoc," + module + ";;" right after connecting,
        /// e.g. module "A" gives "SwitchDoc,A;;".
        /// </summary>
        public string module = "";

        /// <summary>
        /// Watches both lights. It is started at load and again after each trigger, and it stops
        /// itself after announcing completion.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Replaced on every PLC connect and set to null on closing. ReceivePlcAsync polls only
        /// while this field still holds the instance it captured.
        /// </summary>
        private HslCommunication.Profinet.Siemens.SiemensS7Net plc;

        System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer();  //创建语音对象
        /// <summary>
        /// Maps each local Ethernet adapter's colon-separated MAC to one of its IPv4 addresses. The
        /// combos store the MAC text and GetIp turns it back into a local address to bind to.
        /// </summary>
        private Dictionary<string, string> ipMacMapping = new Dictionary<string, string>();

        /// <summary>
        /// Bookkeeping for the log file headers. first_udv_step stays 0 until the first banner is
        /// written, and last_udv_step is the step whose "第N轮" heading was written last.
        /// </summary>
        int last_udv_step = 0;
        int first_udv_step = 0;

        public UDI_RES_CONN2_2()
        {
            InitializeComponent();
            // Adapter lists, settings, grid and timer are set up on Load, after the designer
            // controls exist.
            Load += UDI_RES_CONN2_2_Load;
        }

        /// <summary>
        /// Order matters: GetIP fills the combo tables before saved MAC text is put into them.
        /// Settings are then loaded and saved before the grid, timer and MAC dictionary are built.
        /// </summary>
        private void UDI_RES_CONN2_2_Load(object sender, System.EventArgs e)
        {
            GetIP();
            // Each device key follows the same pattern. A missing key is added with an empty value
            // and the box keeps its designer text; a present key fills the box from
            // ConfigurationManager.
            if (config.AppSettings.Settings["Res_IP0"] == null)
                config.AppSettings.Settings.Add("RES_IP0", "");
            else txtIP0.Text = ConfigurationManager.AppSettings["Res_IP0"].ToString();

            if (config.AppSettings.Settings["Res_Port0"] == null)
                config.AppSettings.Settings.Add("Res_Port0", "");
            else txtPort0.Text = ConfigurationManager.AppSettings["Res_Port0"].ToString();

            if (config.AppSettings.Settings["Res_IP01"] == null)
                config.AppSettings.Settings.Add("RES_IP01", "");
            else cdgvIP01.Text = ConfigurationManager.AppSettings["Res_IP01"].ToString();


            if (config.AppSettings.Settings["Res_IP3"] == null)
                config.AppSettings.Settings.Add("Res_IP3", "");
            else txtIP3.Text = ConfigurationManager.AppSettings["Res_IP3"].ToString();

            if (config.AppSettings.Settings["Res_Port3"] == null)
                config.AppSettings.Settings.Add("Res_Port3", "");
            else txtPort3.Text = ConfigurationManager.AppSettings["Res_Port3"].ToString();

            if (config.AppSettings.Settings["Res_IP31"] == null)
                config.AppSettings.Settings.Add("RES_IP31", "");
            else cdgvIP31.Text = ConfigurationManager.AppSettings["Res_IP31"].ToString();

            // The mode defaults to "服务端". btnMode3 is laid out hidden, so the mode normally comes
            // from this setting, and btnConnect3_Click branches on its text.
            if (config.AppSettings.Settings["Res_Mode3"] == null)
                config.AppSettings.Settings.Add("Res_Mode3", "服务端");
            else btnMode3.Text = ConfigurationManager.AppSettings["Res_Mode3"].ToString();

            if (config.AppSettings.Settings["Res_IP4"] == null)
                config.AppSettings.Settings.Add("Res_IP4", "");
            else txtIP4.Text = ConfigurationManager.AppSettings["Res_IP4"].ToString();

            if (config.AppSettings.Settings["Res_Port4"] == null)
                config.AppSettings.Settings.Add("Res_Port4", "");
            else txtPort4.Text = ConfigurationManager.AppSettings["Res_Port4"].ToString();

            if (config.AppSettings.Settings["Res_IP41"] == null)
                config.AppSettings.Settings.Add("RES_IP41", "");
            else cdgvIP41.Text = ConfigurationManager.AppSettings["Res_IP41"].ToString();
            // Saving and refreshing lets ConfigurationManager.AppSettings see keys that were just
            // added.
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");

            // Column order is 序号, PLC, RFID1, RFID2, laser, camera (indices 0 to 5). LogMessage
            // writes column res_id + 1, so device 0 lands in PLC, 3 in laser and 4 in camera, and
            // the two RFID columns are hidden.
            udv.AddColumn("序号", "id");//增加列的时候允许单元格不赋值
            udv.Columns["序号"].Width = 20;

            udv.AddColumn("PLC状态", "plc");//增加列的时候允许单元格不赋值
            udv.Columns["PLC状态"].Width = 330;
            udv.Columns["PLC状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            udv.AddColumn("RFID1状态", "rfid1");//增加列的时候允许单元格不赋值
            udv.Columns["RFID1状态"].Width = 350;
            udv.Columns["RFID1状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.Columns["RFID1状态"].Visible = false;

            udv.AddColumn("RFID2状态", "rfid2");//增加列的时候允许单元格不赋值
            udv.Columns["RFID2状态"].Width = 350;
            udv.Columns["RFID2状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.Columns["RFID2状态"].Visible = false;

            udv.AddColumn("激光机状态", "laser");
            udv.Columns["激光机状态"].Width = 350;
            udv.Columns["激光机状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            udv.AddColumn("相机状态", "camera");
            udv.Columns["相机状态"].Width = 350;
            udv.Columns["相机状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            udv.Init();

            // Creates Count + 4 rows, numbered 0 to Count + 3. With 10 codes that is 14 rows.
            // Every cell starts as "" so LogMessage can call ToString on it and append.
            int n = strIncomingAll2.Count;
            for (int i = 0; i <= n + 3; i++)
            {
                udv.AddRow(new object[] { i, "", "", "", "", ""});
            }
            // Rows grow to fit the multi-line text LogMessage builds up in a cell.
            udv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            udv.DefaultCellStyle.WrapMode = DataGridViewTriState.True; //设置行的高度为自动调整


            // 创建并配置定时器
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100; // 设置定时器间隔为 100 毫秒
            // Both lights start Off in the designer. Each trigger sets them, and once both are On
            // together the tip and speech run once and the timer stops until the next trigger
            // restarts it.
            timer.Tick += (s, ev) =>
            {
                if (uiLight3.State == UILightState.On && uiLight4.State == UILightState.On)
                {
                    ShowWarningTip("设备操作完成", 3000, true);
                    synth.SpeakAsync("设备操作完成");
                    timer.Stop();
                }
            };  // 每个时间间隔执行一次的逻辑代码
            timer.Start(); // 启动定时器

            synth.Rate = -2;   //语速，范围从-10到10，默认为0
            // Built after GetIP from the same adapter filter, so every MAC the combos can show has
            // an entry.
            CreateIpMacDictionary();
        }

        /// <summary>
        /// Lists every IPv4 address of each running Ethernet adapter in a table and binds the same
        /// table to all three MAC combos. An adapter with two IPv4 addresses gives two rows with
        /// the same MAC. Any exception shows an error dialog, and the combos that were not yet set
        /// up stay empty.
        /// </summary>
        private void GetIP()
        {
            try
            {
                DataTable table = new DataTable();
                table.Columns.Add("网卡名称");
                table.Columns.Add("MAC地址");
                table.Columns.Add("IP地址");
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface ni in interfaces)
                {
                    // Only adapters that are up and of Ethernet type pass, so wireless and
                    // loopback adapters are not listed.
                    if (ni.OperationalStatus == OperationalStatus.Up &&
                (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet))
                    {
                        IPInterfaceProperties ipProps = ni.GetIPProperties();
                        foreach (UnicastIPAddressInformation ip in ipProps.UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                DataRow dr = table.NewRow();
                                dr["网卡名称"] = ni.Name;
                                // The adapter's bytes become hex pairs joined by colons, the same
                                // form used as keys in ipMacMapping.
                                dr["MAC地址"] = BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
                                dr["IP地址"] = ip.Address.ToString();
                                table.Rows.Add(dr);
                            }
                        }
                    }
                }
                cdgvIP01.DataGridView.Init();
                cdgvIP01.DropDownWidth = 1080;
                cdgvIP01.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP01.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP01.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter);
                // Choosing a row raises that combo's ValueChanged handler, which puts the row's
                // MAC into the combo text.
                cdgvIP01.DataGridView.DataSource = table;

                cdgvIP31.DataGridView.Init();
                cdgvIP31.DropDownWidth = 1080;
                cdgvIP31.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP31.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP31.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP31.DataGridView.DataSource = table;

                cdgvIP41.DataGridView.Init();
                cdgvIP41.DropDownWidth = 1080;
                cdgvIP41.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP41.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP41.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter);
                cdgvIP41.DataGridView.DataSource = table;

            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }

        }

        /// <summary>
        /// Uses the same adapter filter as GetIP. The first IPv4 address seen for a MAC is kept and
        /// later ones are skipped, and existing entries are never replaced, so calling it again
        /// only adds new MACs.
        /// </summary>
        public void CreateIpMacDictionary()
        {
            // 获取所有网络接口
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in interfaces)
            {
                // 过滤条件：运行中的接口，非回环接口，并且是以太网卡
                if (ni.OperationalStatus == OperationalStatus.Up &&
                    ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet))
                {
                    IPInterfaceProperties ipProps = ni.GetIPProperties();
                    foreach (UnicastIPAddressInformation ip in ipProps.UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            string mac = BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
                            string ipAddress = ip.Address.ToString();
                            if (!ipMacMapping.ContainsKey(mac))
                            {
                                ipMacMapping.Add(mac, ipAddress);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An unknown MAC, such as one saved in settings for an adapter that is now down, yields
        /// "". IPAddress.Parse then throws, so ConnectLaser logs an error and ConnectCamera and
        /// ConnectPlc show their dialog.
        /// </summary>
        private string GetIp(string mac)
        {
            if (ipMacMapping.ContainsKey(mac))
            {
                return ipMacMapping[mac];
            }
            return "";
        }

        /// <summary>
        /// Sockets and the PLC connection are closed on exit, and in server mode the laser listener
        /// is stopped. Background loops end when their next read fails or their condition turns
        /// false.
        /// </summary>
        private void UDI_RES_CONN_FormClosing(object sender, FormClosingEventArgs e)
        {
            stream3?.Close();
            client3?.Close();
            StopLaserServer();
            stream4?.Close();
            client4?.Close();
            plc?.ConnectClose();
            plc = null; // ends the PLC polling loop
            // The timer is stopped before the synthesizer is disposed, and ticks run on the UI
            // thread, so no later tick can speak through it.
            timer?.Stop();
            synth.Dispose();
        }

        /// <summary>
        /// Queues its work on a pool task that Invokes onto the UI thread, so callers on any thread
        /// return at once and messages appear in queue order. The box is looked up by name "RT" +
        /// res_id. If none is found (any id other than 0, 3 or 4), nothing is written to the grid
        /// or the file either. Mode 0 prints green; any other mode prints pale violet red.
        /// </summary>
        private void LogMessage(string message, int res_id, int mode = 0)
        {
            _ = Task.Run(() =>
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    UIRichTextBox textBox = this.Controls.Find("RT" + res_id.ToString(), true).FirstOrDefault() as UIRichTextBox;
                    if (textBox == null)
                        return;
                    if (mode == 0) textBox.SelectionColor = System.Drawing.Color.Green;
                    else textBox.SelectionColor = System.Drawing.Color.PaleVioletRed;
                    textBox.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} ： {message}\n");
                    textBox.ScrollToCaret();
                    // A cell collects every message for one device in one step, joined by
                    // newlines. For example, a second laser message at step 3 is appended under
                    // the first one in row 3, column 4.
                    var tmp = udv.Rows[udv_step].Cells[res_id + 1].Value.ToString();
                    string tmp2 = message;
                    if (tmp != "")
                        tmp2 = tmp + "\n" + message;
                    udv.Rows[udv_step].Cells[res_id + 1].Value = tmp2;
                    udv.SelectedIndex = udv_step;

                    // The file sits in the startup folder and is created if missing. Each write
                    // below opens it in append mode and closes it again.
                    string _savePath = Path.Combine(Application.StartupPath, "设备控制2.txt");
                    if (!File.Exists(_savePath))
                    {
                        File.Create(_savePath).Dispose();
                    }

                    // The first message of this form instance writes a timestamped separator.
                    // After that, whenever udv_step differs from the last step logged, a "第N轮"
                    // heading is written first. Messages at step 0 get no heading, because
                    // last_udv_step starts at 0.
                    if (first_udv_step == 0)
                    {
                        using (StreamWriter writer = new StreamWriter(_savePath, true))
                        {
                            writer.WriteLine($"\r\n\r\n----------------{DateTime.Now:yyyy-MM-dd HH:mm:ss}----------------");
                        }
                        first_udv_step = 1;
                    }
                    if (last_udv_step != udv_step)
                    {
                        using (StreamWriter writer = new StreamWriter(_savePath, true))
                        {
                            writer.WriteLine($"第{udv_step}轮");
                        }
                        last_udv_step = udv_step;
                    }

                    // File lines carry the device id, e.g. "… 设备4 ： >>接收数据: …" for a camera reply.
                    var tmp3 = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} 设备{res_id} ： {message}";
                    using (StreamWriter writer = new StreamWriter(_savePath, true))
                    {
                        writer.WriteLine(tmp3);
                    }
                }));
            });
        }

        /// <summary>
        /// Connects laser, camera and PLC in that order, with a one-second Thread.Sleep between
        /// them on the UI thread, then enables the photoelectric sensor by writing M20.0 low
        /// through btnCircle2_Click. The connects are async, so they may still be running when the
        /// next one starts.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            btnConnect3_Click(null, null);
            Thread.Sleep(1000);
            btnConnect4_Click(null, null);
            Thread.Sleep(1000);
            btnConnect0_Click(null, null);
            Thread.Sleep(1000);
            btnCircle2_Click(null, null);
            // This fill is set unconditionally and is the flag btnRequest_Click tests before
            // allowing a manual trigger.
            btnConnect.FillColor = Color.FromArgb(110, 190, 40);
        }

        /// <summary>
        /// Manual trigger that repeats OnM20RisingEdge's light, timer and send steps. It does not
        /// issue the "stop feeding" warning when the last code is reached.
        /// </summary>
        private void btnRequest_Click(object sender, EventArgs e)
        {
            if (btnConnect.FillColor != Color.FromArgb(110, 190, 40))
                ShowErrorDialog("请先连接设备");
            else
            {
                udv_step++;
                if (udv_step > 2 && udv_step <= strIncomingAll2.Count)
                    uiLight3.State = UILightState.Off;
                else
                    uiLight3.State = UILightState.On;
                if (udv_step > 3 && udv_step <= strIncomingAll2.Count)
                    uiLight4.State = UILightState.Off;
                else
                    uiLight4.State = UILightState.On;

                timer.Start();

                if (udv_step > 2)
                    btnSend_Click(null, null);
                if (udv_step > 3)
                    btnRcv_Click(null, null);
            }
        }

        /// <summary>
        /// Saves the current IP, port, MAC and mode before connecting, so the next Load restores
        /// them.
        /// </summary>
        private void btnConnect3_Click(object sender, EventArgs e)
        {
            if (txtIP3.Text == "" || txtPort3.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
            }
            else
            {
                //AppSetting改变IP和Port
                config.AppSettings.Settings["Res_IP3"].Value = txtIP3.Text;
                config.AppSettings.Settings["Res_Port3"].Value = txtPort3.Text;
                config.AppSettings.Settings["Res_IP31"].Value = cdgvIP31.Text;
                config.AppSettings.Settings["Res_Mode3"].Value = btnMode3.Text;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                // The button turns green once listening, or (ConnectLaser) once connected.
                if (btnMode3.Text == "客户端")
                {
                    StartLaserServer();
                    btnConnect3.FillColor = Color.FromArgb(110, 190, 40);
                }
                else
                    ConnectLaser();
            }
        }

        /// <summary>
        /// Only one laser connection is served at a time: a pending connection is accepted only
        /// after the previous client's inner loop ends. The thread captures its listener so that an
        /// older thread exits once listener3 is replaced.
        /// </summary>
        private void StartLaserServer()
        {
            IPAddress ip = IPAddress.Parse(txtIP3.Text);
            int port = int.Parse(txtPort3.Text);

            // Closes any earlier listener and client first, so the port is free before the new
            // listener binds.
            StopLaserServer();

            listener3 = new TcpListener(ip, port);
            // ReuseAddress lets the port be bound again soon after a previous listener on it was
            // stopped.
            listener3.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener3.Start();
            LogMessage("服务已启动，等待连接...", 3);

            isRunning3 = true;
            var listener = listener3;
            new Thread(() =>
            {
                try
                {
                    while (isRunning3 && listener == listener3)
                    {
                        if (listener.Pending())
                        {
                            // 接受新客户端连接
                            client3 = listener.AcceptTcpClient();
                            stream3 = client3.GetStream();
                            IPAddress clientIp = ((IPEndPoint)client3.Client.RemoteEndPoint).Address;
                            LogMessage($"建立网络连接: {clientIp}", 3);

                            byte[] buffer = new byte[1024];
                            while (client3.Connected && isRunning3 && listener == listener3)
                            {
                                // Poll is also true once the laser has closed; Read then returns 0.
                                if (client3.Client.Poll(0, SelectMode.SelectRead))
                                {
                                    int bytesRead = stream3.Read(buffer, 0, buffer.Length);
                                    if (bytesRead == 0) break;
                                    // Once every code has been acknowledged, the next incoming
                                    // data logs completion and returns from the thread, and the
                                    // finally block then stops the server. With 10 codes this
                                    // happens on the first data after the tenth reply.
                                    if (currentIndex3 >= strIncomingAll2.Count && currentIndex3 != 0)
                                    {
                                        LogMessage($"内容已全部发送完毕", 3, 1);
                                        return;
                                    }
                                    string strIncoming = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                    stringBuilder3.Append(strIncoming);
                                    var received = stringBuilder3.ToString();
                                    stringBuilder3.Clear();
                                    // HandleLaserReply changes a control, so it is queued to the UI
                                    // thread; the receive thread does not wait for it.
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        HandleLaserReply(received);
                                    }));
                                }
                                Thread.Sleep(100);
                            }
                        }
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("服务错误: " + ex.Message, 3, 1);
                }
                finally
                {
                    // Only the thread whose listener is still current stops the server, so a
                    // thread left from an earlier start cannot close a newer one.
                    if (listener == listener3)
                        StopLaserServer();
                }
            }).Start();
        }

        /// <summary>
        /// Every step is null-conditional, so it can run before any server has started, as
        /// StartLaserServer and the closing handler do. The fields keep their closed objects
        /// afterwards.
        /// </summary>
        private void StopLaserServer()
        {
            isRunning3 = false;
            stream3?.Close();
            client3?.Close();
            listener3?.Stop();
        }


        /// <summary>
        /// Connects only when there is no connected client3. A chosen MAC binds the local end to
        /// that adapter's IP with port 0, letting the system pick the port. The method is async
        /// void, so failures are caught here and written to the laser log instead of reaching the
        /// caller.
        /// </summary>
        private async void ConnectLaser()
        {
            IPAddress ip3 = IPAddress.Parse(txtIP3.Text);
            int port3 = int.Parse(txtPort3.Text);
            try
            {
                if (client3 == null || client3.Connected == false)
                {
                    if (cdgvIP31.Text == "")
                        client3 = new TcpClient();
                    else client3 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP31.Text)), 0));
                    await client3.ConnectAsync(ip3, port3);
                    LogMessage($"建立网络连接: {txtIP3.Text}", 3);

                    stream3 = client3.GetStream();
                    btnConnect3.FillColor = Color.FromArgb(110, 190, 40);

                    // With a module set, the switch command is sent and the first reply consumed
                    // before the normal receive loop starts.
                    if (module != "")
                    {

                        await Task.Run(async () =>
                        {
                            string content = "SwitchDoc," + module + ";;";
                            _ = this.Invoke(new Action(() =>
                            {
                                LogMessage($">>发送数据: {content}", 3);
                            }));

                            byte[] sendData = Encoding.UTF8.GetBytes(content);
                            await stream3.WriteAsync(sendData, 0, sendData.Length);

                            try
                            {
                                byte[] buffer = new byte[4096];
                                while (client3?.Connected == true)
                                {
                                    try
                                    {
                                        // The stream is checked with DataAvailable and a 100 ms
                                        // sleep, so the loop keeps checking Connected between
                                        // reads.
                                        if (stream3.DataAvailable)
                                        {
                                            int bytesRead = await stream3.ReadAsync(buffer, 0, buffer.Length);
                                            if (bytesRead == 0) break;

                                            var receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                            stringBuilder3.Append(receivedData);
                                            var data = stringBuilder3.ToString();
                                            stringBuilder3.Clear();
                                            this.Invoke(new Action(() =>
                                            {
                                                LogMessage($">>接收数据: {data}", 3);
                                            }));
                                            // Only the first reply to the switch command is
                                            // consumed here. Later data is left for
                                            // ReceiveLaserAsync.
                                            break;
                                        }
                                        Thread.Sleep(100);
                                    }
                                    catch
                                    {
                                        LogMessage($"网络连接断开", 3, 1);
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogMessage($"服务错误: {ex.Message}", 3, 1);
                            }
                        });
                    }

                    // The receive loop runs on a pool thread, and this await completes only when
                    // that loop ends.
                    await Task.Run(() => ReceiveLaserAsync());
                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}", 3, 1);
            }
        }

        /// <summary>
        /// Runs synchronously on the pool thread ConnectLaser gives it. It ends when the connection
        /// drops, a read fails or returns 0 bytes, or every code has been acknowledged.
        /// </summary>
        private void ReceiveLaserAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (client3?.Connected == true)
                {
                    try
                    {
                        if (stream3.DataAvailable)
                        {
                            int bytesRead = stream3.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0) break;
                            // Same end condition as the server loop: after the last code's reply,
                            // the next data logs completion and the loop ends.
                            if (currentIndex3 >= strIncomingAll2.Count && currentIndex3 != 0)
                            {
                                LogMessage($"内容已全部发送完毕", 3, 1);
                                return;
                            }
                            var data = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                            stringBuilder3.Append(data);
                            var strIncoming = stringBuilder3.ToString();
                            stringBuilder3.Clear();
                            // HandleLaserReply changes a control, so it is marshalled to the UI thread.
                            this.Invoke(new Action(() =>
                            {
                                HandleLaserReply(strIncoming);
                            }));
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage($"网络连接断开", 3, 1);

                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}", 3, 1);
            }
        }

        /// <summary>
        /// Any reply counts as the marker's acknowledgment; its content is only logged. The index
        /// moves on to the next code and the laser light goes On for the timer.
        /// </summary>
        private void HandleLaserReply(string strIncoming)
        {
            this.Invoke(new Action(() =>
            {
                LogMessage($">>接收数据: {strIncoming}", 3);
            }));
            currentIndex3++;
            uiLight3.State = UILightState.On;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Sending requires btnConnect3 to carry the green fill set once listening (server
            // mode) or connected, and a laser connection: stream3 stays null until the laser has
            // dialled in, though the button is green.
            if (btnConnect3.FillColor != Color.FromArgb(110, 190, 40) || stream3 == null)
                ShowErrorDialog("请先连接设备3");
            else
            {
                // With 10 codes, currentIndex3 reaches 10 after the tenth reply, and further
                // triggers only log completion.
                if (currentIndex3 >= strIncomingAll2.Count && currentIndex3 != 0)
                {
                    LogMessage($"内容已全部发送完毕", 3, 1);
                    return;
                }

                byte[] sendData = BuildResponsePacket();
                // The write is synchronous on the caller's thread, which for triggers is the UI
                // thread.
                stream3.Write(sendData, 0, sendData.Length);
            }
        }

        private byte[] BuildResponsePacket()
        {
            // Codes go out with a ";;" terminator and are encoded as UTF-8. currentIndex3 is
            // advanced only by HandleLaserReply when the marker replies, so without a reply the same
            // code is sent again on the next trigger.
            var content = strIncomingAll2[currentIndex3] + ";;";
            this.Invoke(new Action(() =>
            {
                LogMessage($">>发送数据: {content}", 3);
            }));
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            return bytes;
        }

        /// <summary>
        /// Only changes the text. It takes effect on the next btnConnect3_Click, which saves it and
        /// branches on it.
        /// </summary>
        private void btnMode3_Click(object sender, EventArgs e)
        {
            if (btnMode3.Text == "客户端")
                btnMode3.Text = "服务端";
            else 
                btnMode3.Text = "客户端";
        }
        private void btnConnect4_Click(object sender, EventArgs e)
        {
            if (txtIP4.Text == "" || txtPort4.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
            }
            else
            {
                //AppSetting改变IP和Port
                config.AppSettings.Settings["Res_IP4"].Value = txtIP4.Text;
                config.AppSettings.Settings["Res_Port4"].Value = txtPort4.Text;
                config.AppSettings.Settings["Res_IP41"].Value = cdgvIP41.Text;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");

                // The camera has no mode choice; it is always an outgoing client.
                ConnectCamera();
            }
        }

        /// <summary>
        /// Same pattern as ConnectLaser. Any failure here, including bad IP or port text or an
        /// unknown MAC, shows one configuration error dialog.
        /// </summary>
        private async void ConnectCamera()
        {
            try
            {
                IPAddress ip4 = IPAddress.Parse(txtIP4.Text);
                int port4 = int.Parse(txtPort4.Text);
                if (client4 == null || client4.Connected == false)
                {
                    if (cdgvIP41.Text == "")
                        client4 = new TcpClient();
                    else client4 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP41.Text)), 0));
                    await client4.ConnectAsync(ip4, port4);
                    LogMessage($"建立网络连接: {txtIP4.Text}", 4);

                    stream4 = client4.GetStream();
                    btnConnect4.FillColor = Color.FromArgb(110, 190, 40);
                    await Task.Run(() => ReceiveCameraAsync());
                }
            }
            catch
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }

        }

        /// <summary>
        /// Runs synchronously on the pool thread ConnectCamera gives it. It ends when the
        /// connection drops, a read fails or returns 0 bytes.
        /// </summary>
        private void ReceiveCameraAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (client4?.Connected == true)
                {
                    try
                    {
                        if(stream4.DataAvailable)
                        {
                            int bytesRead = stream4.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0) break;
                            // Unlike the laser loop, this one keeps running after the last code.
                            // Each further camera message counts as an extra item and is rejected
                            // with an M20.3 pulse; with 10 codes that means the 11th reply and
                            // later ones.
                            if (currentIndex4 >= strIncomingAll2.Count && currentIndex4 != 0)
                            {
                                LogMessage($"内容已全部发送完毕", 4, 1);
                                this.Invoke(new Action(() => LogMessage($">>尾品剔除", 4, 1)));
                                // Writing low, high, low leaves M20.3 false after one rising edge,
                                // even if the bit was already true before.
                                this.Invoke(new Action(() => {
                                    SendLowSignal("M20.3");
                                    SendHighSignal("M20.3");
                                    SendLowSignal("M20.3");
                                }));
                                continue;
                            }
                            var data = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                            stringBuilder4.Append(data);
                            var strIncoming = stringBuilder4.ToString();
                            stringBuilder4.Clear();
                            this.Invoke(new Action(() =>
                            {
                                HandleCameraReply(strIncoming);
                            }));
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage($"网络连接断开", 4, 1);

                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}", 4, 1);
            }
        }

        /// <summary>
        /// Every "NG" is removed from the reply before comparing. For example, expected "ABC"
        /// matches both "ABC" and "ABCNG", while "ABD" does not. On a mismatch the item is rejected
        /// through M20.3 and recorded in strIncomingAllE, and on a match it is recorded in
        /// strIncomingAllS. In both cases the index advances and the camera light goes On.
        /// </summary>
        private void HandleCameraReply(string strIncoming)
        {

            if (strIncomingAll2[currentIndex4] != strIncoming.Replace("NG",""))
            {
                this.Invoke(new Action(() => LogMessage($">>与RFID读取内容不一致:原内容 {strIncomingAll2[currentIndex4]} : 读取内容 {strIncoming}", 4, 1)));
                // 发送信号
                this.Invoke(new Action(() => {
                    SendLowSignal("M20.3");
                    SendHighSignal("M20.3");
                    SendLowSignal("M20.3");
                }));
                strIncomingAllE.Add(strIncomingAll2[currentIndex4]);
            }
            else
            {
                this.Invoke(new Action(() => LogMessage($">>接收数据: {strIncoming}", 4)));
                strIncomingAllS.Add(strIncomingAll2[currentIndex4]);
            }
            currentIndex4++;
            uiLight4.State = UILightState.On;
        }

        private void btnRcv_Click(object sender, EventArgs e)
        {
            // stream4 stays null until the camera has connected.
            if (stream4 == null)
            {
                ShowErrorDialog("请先连接设备4");
                return;
            }
            string content = "start";
            byte[] sendData = Encoding.UTF8.GetBytes(content);
            // The camera is started with the plain ASCII text "start". Its reply arrives in
            // ReceiveCameraAsync.
            stream4.Write(sendData, 0, sendData.Length);
            this.Invoke(new Action(() =>
            {
                LogMessage($">>发送数据: {content}", 4);
            }));
        }

        /// <summary>
        /// Saves the PLC settings, then connects.
        /// </summary>
        private void btnConnect0_Click(object sender, EventArgs e)
        {
            if (txtIP0.Text == "" || txtPort0.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
            }
            else
            {
                //AppSetting改变IP和Port
                config.AppSettings.Settings["Res_IP0"].Value = txtIP0.Text;
                config.AppSettings.Settings["Res_Port0"].Value = txtPort0.Text;
                config.AppSettings.Settings["Res_IP01"].Value = cdgvIP01.Text;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");

                ConnectPlc();

                // ConnectServer runs synchronously before ConnectPlc's first await, so the attempt
                // has already finished when this fill turns green. It turns green whether or not
                // the attempt succeeded; the outcome appears only in the PLC log or dialog.
                btnConnect0.FillColor = Color.FromArgb(110, 190, 40);
            }
        }

        private async void ConnectPlc()
        {
            try
            {
                // Every connect closes the old PLC object and makes a new one; the old one's
                // polling ends.
                plc?.ConnectClose();
                // The model passed is the S7-200 Smart family. The pipe uses a 5 s connect
                // timeout, a 10 s receive timeout and a persistent connection, and binds locally
                // to the chosen adapter when a MAC is given.
                plc = new SiemensS7Net(SiemensPLCS.S200Smart);
                if (cdgvIP01.Text == "")
                    plc.CommunicationPipe = new HslCommunication.Core.Pipe.PipeTcpNet(txtIP0.Text, ((string)txtPort0.Text).ToInt(0))
                    {
                        ConnectTimeOut = 5000,
                        ReceiveTimeOut = 10000,
                        SleepTime = 0,
                        SocketKeepAliveTime = -1, // socket 长连接
                        IsPersistentConnection = true, // 设置为长连接
                    };
                else
                    plc.CommunicationPipe = new HslCommunication.Core.Pipe.PipeTcpNet(txtIP0.Text, ((string)txtPort0.Text).ToInt(0))
                    {
                        ConnectTimeOut = 5000,
                        ReceiveTimeOut = 10000,
                        SleepTime = 0,
                        SocketKeepAliveTime = -1, // socket 长连接
                        IsPersistentConnection = true, // 设置为长连接
                        LocalBinding = new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP01.Text)), 0)
                    };

                // 连接PLC
                var connectResult = plc.ConnectServer();

                if (connectResult.IsSuccess)
                {
                    LogMessage($"PLC连接成功", 0);
                }
                else
                {
                    LogMessage($"PLC连接失败: {connectResult.Message}", 0, 1);
                }
                // Polling starts even when the connect failed, and this await completes when
                // polling ends.
                await Task.Run(() => ReceivePlcAsync());
            }

            catch(Exception)
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }

        }

        private void ReceivePlcAsync()
        {
            try
            {
                // Polling ends once plc is null or replaced. A read exception shows the stop
                // warning; the loop retries.
                var pollPlc = plc;
                while (plc != null && plc == pollPlc)
                {
                    try
                    {
                        // V100.3 is read every 100 ms, and its previous value is kept in
                        // lastM20Value for edge detection.
                        var readResult = pollPlc.ReadBool("V100.3");
                        // A read that fails without an exception is skipped silently; only
                        // exceptions show the stop warning.
                        if (readResult.IsSuccess)
                        {
                            this.Invoke(new Action(() => {
                                if (lblWarn.Visible)
                                    lblWarn.Hide();
                            }));
                            // Only a false-to-true change counts, and the first such change this
                            // form sees is skipped. For reads false, true, true, false, true, the
                            // first rise is ignored and the second one advances the step. Because
                            // lastM20Value starts false, a bit that is already true on the first
                            // read counts as that skipped rise.
                            if (!lastM20Value && readResult.Content)
                            {
                                if (firstflag)
                                    firstflag = false;
                                else
                                    OnM20RisingEdge(readResult.Content);
                            }
                            lastM20Value = readResult.Content;
                        }
                        Thread.Sleep(100);  // 100ms读取一次
                    }
                    catch (Exception ex)
                    {
                        LogMessage($"网络连接断开: {ex.Message}", 0, 1);

                        this.Invoke(new Action(() => {
                            lblWarn.Show();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}", 0, 1);
            }
        }

        /// <summary>
        /// Previous V100.3 value, kept across reconnects.
        /// </summary>
        bool lastM20Value = false;
        /// <summary>
        /// Set to false at the first rising edge and not reset by the code here.
        /// </summary>
        private bool firstflag = true;

        private void OnM20RisingEdge(bool value)
        {
            this.Invoke(new Action(() => {
                udv_step++;
                // When the step equals the code count, e.g. step 10 of 10, the operator is told to
                // stop feeding and the photoelectric sensor is masked by writing M20.0 high.
                if (udv_step == strIncomingAll2.Count)
                {
                    ShowWarningTip("请勿继续投料", 30000, true);
                    synth.SpeakAsync("请勿继续投料");
                    btnCircle_Click(null, null);
                }
                // The marker is sent a code from the third trigger on, and the camera is started
                // from the fourth. Each light goes Off while its reply is awaited and is set On
                // again by HandleLaserReply or HandleCameraReply. Past the code count a light stays
                // On, so the timer can still finish. Example with 10 codes: step 3 turns the laser
                // light Off and step 4 turns the camera light Off. Steps 11 and up leave both
                // lights On.
                if (udv_step > 2 && udv_step <= strIncomingAll2.Count)
                    uiLight3.State = UILightState.Off;
                else
                    uiLight3.State = UILightState.On;
                if (udv_step > 3 && udv_step <= strIncomingAll2.Count)
                    uiLight4.State = UILightState.Off;
                else
                    uiLight4.State = UILightState.On;

                // Restarted so the completion check runs again for this step.
                timer.Start();

                if (udv_step > 2)
                    btnSend_Click(null, null);
                if (udv_step > 3)
                    btnRcv_Click(null, null);
            }));

        }

        /// <summary>
        /// Any exception, including a null plc before any connect, is caught and logged to the PLC
        /// box, so callers never see a failure.
        /// </summary>
        private void SendHighSignal(string address)
        {
            try
            {
                // 发送高电平信号
                var writeResult = plc.Write(address, true);
                if (writeResult.IsSuccess)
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
                LogMessage($"发送{address}信号失败: {ex.Message}", 0, 1);
            }
        }

        /// <summary>
        /// Same as SendHighSignal but writes false. Both report success or failure only through
        /// LogMessage.
        /// </summary>
        private void SendLowSignal(string address)
        {
            try
            {
                var writeResult = plc.Write(address, false);
                if (writeResult.IsSuccess)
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
                LogMessage($"{address}低电平信号发送失败: {ex.Message}", 0, 1);
            }
        }

        /// <summary>
        /// Writes M20.0 high and shows the switch inactive (光电已关闭). ReadOnly is lifted just for the
        /// assignment, so the code sets the switch while the user still cannot toggle it.
        /// </summary>
        private void btnCircle_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => {
                SendHighSignal("M20.0");
            }));
            swCircle.ReadOnly = false;
            swCircle.Active = false;  // 设置开关状态
            swCircle.ReadOnly = true;  // 设置开关状态
        }

        /// <summary>
        /// Mirror of btnCircle_Click: M20.0 is written low and the switch is shown active (光电已开启).
        /// </summary>
        private void btnCircle2_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => {
                SendLowSignal("M20.0");
            }));
            swCircle.ReadOnly = false;
            swCircle.Active = true;  // 设置开关状态
            swCircle.ReadOnly = true;  // 设置开关状态
        }

        /// <summary>
        /// Branches on the button text, which starts as "隐藏列表" in the designer, so the first click
        /// hides the grid.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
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
        private void btnRequest4_Click(object sender, EventArgs e)
        {
            // Uses the same low, high, low pulse on M20.3 as the automatic rejects.
            this.Invoke(new Action(() => {
                SendLowSignal("M20.3");
                SendHighSignal("M20.3");
                SendLowSignal("M20.3");
            }));
            // A manual reject records the expected code, if any, yet leaves currentIndex4. The
            // camera reply for that item is still compared afterwards.
            if (currentIndex4 < strIncomingAll2.Count)
                strIncomingAllE.Add(strIncomingAll2[currentIndex4]);
        }

        /// <summary>
        /// Puts the chosen row's MAC into the combo text. btnConnect0_Click saves that text as
        /// Res_IP01, and ConnectPlc maps it back to a local IP through GetIp.
        /// </summary>
        private void cdgvIP01_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                cdgvIP01.Text = row.Cells["MAC地址"].Value.ToString();
            }
        }

        /// <summary>
        /// Same as the PLC combo, for the laser's local adapter, saved as Res_IP31.
        /// </summary>
        private void cdgvIP31_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                cdgvIP31.Text = row.Cells["MAC地址"].Value.ToString();
            }
        }

        /// <summary>
        /// Same as the PLC combo, for the camera's local adapter, saved as Res_IP41.
        /// </summary>
        private void cdgvIP41_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                cdgvIP41.Text = row.Cells["MAC地址"].Value.ToString();
            }
        }

    }
}

/*
 * Drives a line of five networked devices from one form: the PLC (device 0), RFID writer 1, RFID
 * reader 2, laser 3 and camera 4. For each device, its Connect handler saves the IP, port and
 * optional local MAC to the app config, opens a connection and starts a background polling loop,
 * which hands replies to the UI thread. A rising edge on PLC bit V100.3, or the manual trigger,
 * starts a round. In a round the writer encodes the next SN from strIncomingAll1, the reader
 * checks the previous one, the laser gets the read-back slot from strIncomingAll2, and the camera
 * is told to start. The indices currentIndex1..4 each advance when their device answers, so every
 * stage works one item behind the stage before it. Rejects pulse M20.2 or M20.3 and are listed in
 * strIncomingAllE, and the four lights plus a timer report when every awaited device has answered.
 */
using HslCommunication.Core.Pipe;
using HslCommunication.Profinet.Siemens;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class UDI_RES_CONN4_2 : UIForm
    {
        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

        /// <summary>
        /// Opened once for the life of the form. Load adds any missing keys to it, and each Connect
        /// handler writes its values into it and saves it.
        /// </summary>
        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// SNs to write, in order. Load sizes the grid from its Count, so it must be filled before
        /// the form loads. Every index check compares against this Count.
        /// </summary>
        public List<string> strIncomingAll1 = new List<string>();
        /// <summary>
        /// Per-item content indexed by currentIndex2, currentIndex3 and currentIndex4, so it needs
        /// a slot for every SN. A rejected item's slot is set to "", and btnSend_Click then skips
        /// that item on the laser.
        /// </summary>
        public List<string> strIncomingAll2 = new List<string>();
        /// <summary>
        /// Items rejected by the reader, the camera or the manual reject buttons are appended here.
        /// The same item can be added twice, for example by a manual reject and then by an
        /// automatic one.
        /// </summary>
        public List<string> strIncomingAllE = new List<string>();
        /// <summary>
        /// Items whose camera reply matched their strIncomingAll2 slot.
        /// </summary>
        public List<string> strIncomingAllS = new List<string>();

        private bool isRunning1;
        private TcpListener listener1;
        /// <summary>
        /// Set by ConnectRfidWriter. The receive loop reads from stream1, and btnWrite_Click writes
        /// to it.
        /// </summary>
        private TcpClient client1;
        private NetworkStream stream1;

        private bool isRunning2;
        private TcpListener listener2;
        /// <summary>
        /// Set by ConnectRfidReader. ReceiveRfidReaderAsync reads from stream2, and btnRead_Click
        /// writes to it.
        /// </summary>
        private TcpClient client2;
        private NetworkStream stream2;

        /// <summary>
        /// isRunning3 and listener3 are used only in server mode (StartLaserServer). client3 and
        /// stream3 are shared by both laser modes, so whichever connected last is the one
        /// btnSend_Click writes to.
        /// </summary>
        private bool isRunning3;
        private TcpListener listener3;
        private TcpClient client3;
        private NetworkStream stream3;

        private bool isRunning4;
        private TcpListener listener4;
        private TcpClient client4;
        private NetworkStream stream4;

        /// <summary>
        /// Each read is appended here and the builder is cleared straight away, so no text carries
        /// over between reads. Every read is handled as one complete message, and the server and
        /// client laser loops share this builder.
        /// </summary>
        private System.Text.StringBuilder stringBuilder3 = new System.Text.StringBuilder();
        private System.Text.StringBuilder stringBuilder4 = new System.Text.StringBuilder();
        /// <summary>
        /// Each index is the position of its device in the lists and grows by one per reply or
        /// skip. Example with three SNs: round 1 writes SN 0 (currentIndex1 becomes 1). Round 2
        /// writes SN 1 and reads back SN 0 (currentIndex2 becomes 1). Round 3 also sends slot 0 to
        /// the laser.
        /// </summary>
        private int currentIndex1 = 0;
        private int currentIndex2 = 0;
        private int currentIndex3 = 0;
        private int currentIndex4 = 0;

        /// <summary>
        /// Created in Load with a 100 ms tick. It stops itself after announcing completion, and
        /// every round restarts it.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Round number, and also the grid row that LogMessage writes into. It starts at 0, so
        /// connection messages logged before the first round land in row 0.
        /// </summary>
        private int udv_step = 0;
        /// <summary>
        /// When non-empty, ConnectLaser sends "SwitchDoc,&lt;module&gt;;;" to the laser before its
        /// normal receive loop starts.
        /// </summary>
        public string module = "";
        
        /// <summary>
        /// Null until ConnectPlc runs. FormClosing sets it back to null, and ConnectPlc replaces
        /// it; either change ends the polling loop that was bound to the old instance.
        /// </summary>
        private HslCommunication.Profinet.Siemens.SiemensS7Net plc = null;
        SpeechSynthesizer synth = new SpeechSynthesizer(); // 新建语音对象

        /// <summary>
        /// Load is hooked here because its work needs the controls that InitializeComponent
        /// creates.
        /// </summary>
        public UDI_RES_CONN4_2()
        {
            InitializeComponent();
            Load += UDI_RES_CONN4_2_Load;
        }

        /// <summary>
        /// Order matters in Load. Adapters are listed, saved settings are restored into the
        /// controls, missing keys are saved, the grid is built, the completion timer starts, and
        /// the MAC-to-IP map is filled for later binding.
        /// </summary>
        private void UDI_RES_CONN4_2_Load(object sender, EventArgs e)
        {
            // Binds the adapter table to the five MAC drop-downs before their saved MAC text is
            // restored below.
            GetIP();

            // 创建配置文件
            if (config.AppSettings.Settings["Res_IP0"] == null)
                config.AppSettings.Settings.Add("RES_IP0", "");
            else
                txtIP0.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP0"].ToString();
            // Every setting follows the same pattern. An existing key fills its control from the
            // ConfigurationManager.AppSettings cache, and a missing key is added to config with an
            // empty value.
            if (config.AppSettings.Settings["Res_Port0"] == null)
                config.AppSettings.Settings.Add("Res_Port0", "");
            else
                txtPort0.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port0"].ToString();
            // The Res_IP01-style keys store the MAC text chosen in a drop-down. GetIp turns that
            // text into a local IPv4 address when a connection is bound.
            if (config.AppSettings.Settings["Res_IP01"] == null)
                config.AppSettings.Settings.Add("RES_IP01", "");
            else
                cdgvIP01.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP01"].ToString();

            if (config.AppSettings.Settings["Res_IP1"] == null)
                config.AppSettings.Settings.Add("RES_IP1", "");
            else
                txtIP1.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP1"].ToString();
            if (config.AppSettings.Settings["Res_Port1"] == null)
                config.AppSettings.Settings.Add("Res_Port1", "");
            else
                txtPort1.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port1"].ToString();
            if (config.AppSettings.Settings["Res_IP11"] == null)
                config.AppSettings.Settings.Add("RES_IP11", "");
            else
                cdgvIP11.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP11"].ToString();
            if (config.AppSettings.Settings["Res_IP2"] == null)
                config.AppSettings.Settings.Add("Res_IP2", "");
            else
                txtIP2.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP2"].ToString();
            if (config.AppSettings.Settings["Res_Port2"] == null)
                config.AppSettings.Settings.Add("Res_Port2", "");
            else
                txtPort2.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port2"].ToString();
            if (config.AppSettings.Settings["Res_IP21"] == null)
                config.AppSettings.Settings.Add("Res_IP21", "");
            else
                cdgvIP21.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP21"].ToString();

            if (config.AppSettings.Settings["Res_IP3"] == null)
                config.AppSettings.Settings.Add("Res_IP3", "");
            else
                txtIP3.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP3"].ToString();
            if (config.AppSettings.Settings["Res_Port3"] == null)
                config.AppSettings.Settings.Add("Res_Port3", "");
            else
                txtPort3.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port3"].ToString();
            if (config.AppSettings.Settings["Res_IP31"] == null)
                config.AppSettings.Settings.Add("RES_IP31", "");
            else
                cdgvIP31.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP31"].ToString();
            // The default text 服务端 makes btnConnect3_Click dial out through ConnectLaser. btnMode3
            // is hidden in the designer, so only a saved value or code can change the mode.
            if (config.AppSettings.Settings["Res_Mode3"] == null)
                config.AppSettings.Settings.Add("Res_Mode3", "服务端");
            else
                btnMode3.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Mode3"].ToString();

            if (config.AppSettings.Settings["Res_IP4"] == null)
                config.AppSettings.Settings.Add("Res_IP4", "");
            else
                txtIP4.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP4"].ToString();
            if (config.AppSettings.Settings["Res_Port4"] == null)
                config.AppSettings.Settings.Add("Res_Port4", "");
            else
                txtPort4.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port4"].ToString();
            if (config.AppSettings.Settings["Res_IP41"] == null)
                config.AppSettings.Settings.Add("RES_IP41", "");
            else
                cdgvIP41.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP41"].ToString();

            // Missing keys are added empty and saved first, so the Connect handlers can assign
            // Settings[...].Value without creating entries.
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            // Makes ConfigurationManager.AppSettings re-read the file just written, so later reads
            // see the added keys.
            ConfigurationManager.RefreshSection("appSettings");


            // Columns must stay in this order: LogMessage writes device res_id into cell res_id +
            // 1. For example, laser res_id 3 goes to Cells[4], the 激光机状态 column.
            udv.AddColumn("序号", "id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Overrides the width of 100 passed to AddColumn.
            udv.Columns["序号"].Width = 20;

            udv.AddColumn("PLC状态", "plc", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["PLC状态"].Width = 330;
            udv.Columns["PLC状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            udv.AddColumn("RFID1状态", "rfid1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["RFID1状态"].Width = 350;
            udv.Columns["RFID1状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            udv.AddColumn("RFID2状态", "rfid2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["RFID2状态"].Width = 350;
            udv.Columns["RFID2状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            udv.AddColumn("激光机状态", "laser", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["激光机状态"].Width = 350;
            udv.Columns["激光机状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            udv.AddColumn("相机状态", "camera", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.Columns["相机状态"].Width = 350;
            udv.Columns["相机状态"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;


            udv.Init();

            // Adds Count + 4 rows numbered 0 to Count + 3, so ten SNs give rows 0 to 13. Row 0
            // collects the messages logged before the first round.
            int count = strIncomingAll1.Count;
            for (int i = 0; i <= count  + 3; i++)
            {
                udv.AddRow(new object[] { i, "", "", "", "", "" });
            }

            // Rows grow to fit the multi-line text that LogMessage builds up in each cell.
            udv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            udv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;


            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // Fires only once all four lights are On in the same tick. It then shows the tip for
            // 10 s, speaks, and stops the timer until the next round restarts it.
            timer.Tick += (s, ev) =>
            {
                if (uiLight1.State == UILightState.On &&
                    uiLight2.State == UILightState.On &&
                    uiLight3.State == UILightState.On &&
                    uiLight4.State == UILightState.On)
                {
                    ShowWarningTip("设备操作完成", 10000, true);
                    synth.SpeakAsync("设备操作完成");
                    timer.Stop();
                }
            };
            timer.Start();

            // SpeechSynthesizer.Rate ranges from -10 to 10, and a negative value speaks slower
            // than the default of 0.
            synth.Rate = -2; // 语速    

            // Fills ipMacMapping, which the Connect methods use through GetIp to bind to the
            // chosen adapter.
            CreateIpMacDictionary();
        }

        /// <summary>
        /// Builds one row per IPv4 address on each active Ethernet adapter, so an adapter with two
        /// addresses appears twice. The same DataTable then becomes the drop-down list of all five
        /// MAC selectors.
        /// </summary>
        private void GetIP()
        {
            try
            {
                DataTable table = new DataTable();
                table.Columns.Add("网卡名称");
                table.Columns.Add("MAC地址");
                table.Columns.Add("IP地址");

                var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in networkInterfaces)
                {
                    // Only adapters that are Up and of type Ethernet pass this test, so Wi-Fi
                    // (Wireless80211) adapters are not listed.
                    if (adapter.OperationalStatus == OperationalStatus.Up &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        foreach (UnicastIPAddressInformation ip in properties.UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                DataRow dr = table.NewRow();
                                dr["网卡名称"] = adapter.Name;
                                // BitConverter gives uppercase hex pairs joined by "-". Replacing
                                // them turns, for example, "00-1A-2B-3C-4D-5E" into
                                // "00:1A:2B:3C:4D:5E", the form that ipMacMapping is keyed by.
                                dr["MAC地址"] = BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
                                dr["IP地址"] = ip.Address.ToString();
                                table.Rows.Add(dr);
                            }
                        }
                    }
                }


                // Each selector's grid is reset and given the same three columns, which are named
                // after the DataTable columns.
                cdgvIP01.DataGridView.Init();
                cdgvIP01.DropDownWidth = 1080;
                cdgvIP01.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP01.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP01.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP01.DataGridView.DataSource = table;

                cdgvIP11.DataGridView.Init();
                cdgvIP11.DropDownWidth = 1080;
                cdgvIP11.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP11.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP11.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP11.DataGridView.DataSource = table;

                cdgvIP21.DataGridView.Init();
                cdgvIP21.DropDownWidth = 1080;
                cdgvIP21.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP21.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP21.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP21.DataGridView.DataSource = table;

                cdgvIP31.DataGridView.Init();
                cdgvIP31.DropDownWidth = 1080;
                cdgvIP31.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP31.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP31.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP31.DataGridView.DataSource = table;

                cdgvIP41.DataGridView.Init();
                cdgvIP41.DropDownWidth = 1080;
                cdgvIP41.DataGridView.AddColumn("网卡名称", "网卡名称", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP41.DataGridView.AddColumn("MAC地址", "MAC地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP41.DataGridView.AddColumn("IP地址", "IP地址", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvIP41.DataGridView.DataSource = table;
            }
            catch (Exception)
            {
                // The dialog shows only if listing or binding throws. Selectors bound before the
                // failure keep their data.
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Maps a MAC in colon form to an IPv4 address. If an adapter has several addresses, only
        /// the first one found is kept because of the ContainsKey check.
        /// </summary>
        private Dictionary<string, string> ipMacMapping = new Dictionary<string, string>();
        /// <summary>
        /// Uses the same adapter filter and MAC format as GetIP. It runs once in Load, so an
        /// adapter that comes up later is not in the map.
        /// </summary>
        public void CreateIpMacDictionary()
        {
            var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in networkInterfaces)
            {
                if (adapter.OperationalStatus == OperationalStatus.Up &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    foreach (UnicastIPAddressInformation ip in properties.UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            string mac = BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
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
        /// An unknown or empty MAC yields "". The callers pass the result to IPAddress.Parse, which
        /// throws FormatException on "", so each Connect method falls into its catch and reports a
        /// configuration error.
        /// </summary>
        private string GetIp(string mac)
        {
            return ipMacMapping.ContainsKey(mac) ? ipMacMapping[mac] : "";
        }
         
        /// <summary>
        /// Streams are closed before their clients, and the PLC connection last; in server mode the
        /// laser listener is stopped. The timer is stopped before the synthesizer is disposed.
        /// </summary>
        private void UDI_RES_CONN_FormClosing(object sender, FormClosingEventArgs e)
        {
            stream1?.Close();
            client1?.Close();
            stream2?.Close();
            client2?.Close();
            stream3?.Close();
            client3?.Close();
            StopLaserServer();
            stream4?.Close();
            client4?.Close();
            plc?.ConnectClose();
            plc = null; // ends the PLC polling loop

            // 停止定时器
            timer?.Stop();
            synth.Dispose();
        }
        /// <summary>
        /// Queues the work on a pool task, which then Invokes onto the UI thread, so the caller
        /// does not wait for the text box, grid or file work. mode 0 logs in green and any other
        /// mode in pale red.
        /// </summary>
        private void LogMessage(string message, int res_id, int mode = 0)
        {
            // 使用Task.Run异步执行日志记录
            Task.Run(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The search is recursive because the RT boxes sit inside nested panels. An
                    // unknown res_id returns here, and the message is written nowhere.
                    var RT = this.Controls.Find("RT" + res_id.ToString(), true).FirstOrDefault() as UIRichTextBox;
                    if (RT == null)
                        return;
                    if (mode == 0) //正常
                        RT.SelectionColor = Color.Green;
                    else
                        RT.SelectionColor = Color.PaleVioletRed; //异常

                    RT.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} ： {message}\n");
                    RT.ScrollToCaret();

                    // Keeps the cell's earlier text and adds the new message on its own line, so a
                    // round's row gathers every message from that device. Rows added in Load start
                    // as "", so ToString has a value to work on.
                    string str_old = udv.Rows[udv_step].Cells[res_id + 1].Value.ToString();
                    string str = message;
                    if (str_old != "")
                        str = str_old + "\n" + message;
                    udv.Rows[udv_step].Cells[res_id + 1].Value = str;
                    udv.SelectedIndex = udv_step;

                    // The log file lives next to the executable. Create returns an open
                    // FileStream, which is disposed at once so the StreamWriter can open the file
                    // below.
                    string path = System.IO.Path.Combine(Application.StartupPath, "设备控制.txt");
                    if (!System.IO.File.Exists(path))
                    {
                        System.IO.File.Create(path).Dispose();
                    }

                    // The dated header is written once per form instance, before the first
                    // message.
                    if (first_udv_step == 0)
                    {
                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(path, true))
                        {
                            file.WriteLine($"\r\n\r\n----------------{DateTime.Now:yyyy-MM-dd HH:mm:ss}----------------");
                        }
                        first_udv_step = 1;
                    }
                    // last_udv_step starts at 0, so round 0 gets no header. For example, the first
                    // message after udv_step becomes 1 writes "第1轮" and then the message line.
                    if (last_udv_step != udv_step)
                    {
                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(path, true))
                        {
                            file.WriteLine($"第{udv_step}轮");
                        }
                        last_udv_step = udv_step;
                    }

                    // The file line carries the device number: 0 is the PLC, up to 4 for the
                    // camera.
                    string formattedMessage = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} 设备{res_id} ： {message}";
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(path, true))
                    {
                        file.WriteLine(formattedMessage);
                    }
                }));
            });
        }
        




        //1+2 服务端模式
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The handlers are called in order: writer, reader, laser, camera, PLC, then the
            // photoelectric enable. Each Connect method returns at its first await, and the
            // continuations run on the UI thread, so they resume only after this handler returns.
            btnConnect1_Click(null, null);
            // Each Sleep blocks the UI thread for 1 s, so the form freezes for about 5 s in total.
            Thread.Sleep(1000);
            btnConnect2_Click(null, null);
            Thread.Sleep(1000);
            btnConnect3_Click(null, null);
            Thread.Sleep(1000);
            btnConnect4_Click(null, null);
            Thread.Sleep(1000);
            // ConnectServer runs synchronously inside ConnectPlc before that method's first await,
            // so this call can block for up to the 5 s connect timeout.
            btnConnect0_Click(null, null);
            Thread.Sleep(1000);
            // ConnectPlc has already created plc by this point, so the M20.0 write has an instance
            // to use.
            btnCircle2_Click(null, null);

            // This green colour is the flag that btnRequest_Click checks. It is set whether or not
            // the individual connections succeeded.
            btnConnect.FillColor = Color.FromArgb(110, 190, 40);
        }

        /// <summary>
        /// Runs one round by hand. It is the same as OnM20RisingEdge except that it checks
        /// btnConnect and does not give the end-of-list warning.
        /// </summary>
        private void btnRequest_Click(object sender, EventArgs e)
        {
            if (btnConnect.FillColor != Color.FromArgb(110, 190, 40))
            {
                ShowErrorDialog("请先连接设备");
                return;
            }
            // Moves logging to the next grid row for this round.
            udv_step++;
            // A light set Off here marks a device that has work this round. Example with Count 3,
            // currentIndex1 = 1 and the other indices 0: lights 1 and 2 go Off and lights 3 and 4
            // stay On, so only the writer and reader are awaited.
            if (currentIndex1 < strIncomingAll1.Count)
                uiLight1.State = UILightState.Off;
            else
                uiLight1.State = UILightState.On;
            // Each later stage is gated on the index of the stage before it: light 2 on
            // currentIndex1, light 3 on currentIndex2, light 4 on currentIndex3.
            if (currentIndex1 > 0 && currentIndex1 <= strIncomingAll1.Count)
                uiLight2.State = UILightState.Off;
            else
                uiLight2.State = UILightState.On;
            if (currentIndex2 > 0 && currentIndex2 <= strIncomingAll1.Count)
                uiLight3.State = UILightState.Off;
            else
                uiLight3.State = UILightState.On;
            if (currentIndex3 > 0 && currentIndex3 <= strIncomingAll1.Count)
                uiLight4.State = UILightState.Off;
            else
                uiLight4.State = UILightState.On;
            // Restarts the completion check, since the tick stopped the timer at the end of the
            // last round.
            timer.Start();

            // The write is always attempted. btnWrite_Click itself logs when the list is
            // exhausted.
            btnWrite_Click(null, null);

            // The reader, laser and camera act only once the stage before them has handled at
            // least one item.
            if (currentIndex1 > 0)
                btnRead_Click(null, null);
            if (currentIndex2 > 0)
                btnSend_Click(null, null);
            if (currentIndex3 > 0)
                btnRcv_Click(null, null);
        }


        #region 1 服务端模式 - 客户端模式
        private void btnConnect1_Click(object sender, EventArgs e)
        {
            if (txtIP1.Text == "" || txtPort1.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
                return;
            }

            // The Settings indexers assume Load has already added these keys. cdgvIP11.Text holds
            // the chosen MAC, not an IP.
            config.AppSettings.Settings["Res_IP1"].Value = txtIP1.Text;
            config.AppSettings.Settings["Res_Port1"].Value = txtPort1.Text;
            config.AppSettings.Settings["Res_IP11"].Value = cdgvIP11.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectRfidWriter();
        }
        /// <summary>
        /// Does nothing if client1 is already connected. Otherwise it connects and then waits on
        /// the receive loop, which runs on the thread pool until the connection drops. Any failure,
        /// including parse errors, ends in the dialog.
        /// </summary>
        private async void ConnectRfidWriter()
        {
            try
            {
                // 创建TcpClient实例
                if (client1 == null || !client1.Connected)
                {
                    // With no MAC chosen, the OS picks the local interface. Otherwise the client
                    // binds to that adapter's IPv4 address with port 0, so any free local port is
                    // used.
                    if (cdgvIP11.Text == "")
                        client1 = new TcpClient();
                    else
                        client1 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP11.Text)), 0));

                    await client1.ConnectAsync(IPAddress.Parse(txtIP1.Text), StringEx.ToInt(txtPort1.Text, 0));
                    // btnWrite_Click checks the button colour rather than stream1, which is why
                    // the colour is set only after the stream exists.
                    stream1 = client1.GetStream();
                    btnConnect1.FillColor = Color.FromArgb(110, 190, 40);

                    LogMessage($"建立网络连接: {txtIP1.Text}", 1);
                    await Task.Run(() => ReceiveRfidWriterAsync());
                }
            }
            catch
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }
        }
        /// <summary>
        /// Polls every 100 ms. Each read of up to 1024 bytes is treated as exactly one reply, since
        /// nothing here joins or splits frames.
        /// </summary>
        private void ReceiveRfidWriterAsync()
        {
            try
            {
                while (client1?.Connected ?? false)
                {
                    try
                    {
                        if (stream1.DataAvailable)
                        {
                            byte[] data = new byte[1024];
                            int bytesRead = stream1.Read(data, 0, data.Length);
                            if (bytesRead > 0)
                            {
                                byte[] receivedData = new byte[bytesRead];
                                Array.Copy(data, receivedData, bytesRead);
                                // The reply changes currentIndex1 and a light, so it is handled
                                // on the UI thread.
                                this.Invoke(new Action(() => HandleRfidWriterReply(receivedData)));
                            }
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        // Any exception, including an Invoke failure after the form has closed,
                        // ends the loop. This logs the disconnect as an error.
                        LogMessage("网络连接断开", 1, 1);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 1, 1);
            }

        }
        /// <summary>
        /// The reply type is taken from byte 3. Frames shorter than 4 bytes count as 0 and fall to
        /// the default branch.
        /// </summary>
        private void HandleRfidWriterReply(byte[] data) /// RFID1
        {
            switch (data.Length > 3 ? data[3] : (byte)0)
            {
                case 0x21: // 写入成功
                    LogMessage($"写入成功", 1);
                    break;
                case 0x01: // 异常
                    // For type 0x01, byte 4 gives the cause. An 0x01 reply with another byte 4, or
                    // with none, logs nothing but still advances.
                    if (data.Length > 4 && data[4] == 0x83)
                        LogMessage($"未识别卡片", 1, 1);
                    if (data.Length > 4 && data[4] == 0x8C)
                        LogMessage($"密钥认证失败", 1, 1);
                    break;
                default: // 其它类型
                    LogMessage($"未接收到信息", 1, 1);
                    break;
            }

            ///=====================关键 内容读取/改写
            currentIndex1++;
            // Every reply, failed or not, moves the writer to the next SN. A failed write is
            // caught only if the reader's comparison later fails.
            uiLight1.State = UILightState.On;
        }

        /// <summary>
        /// Sends strIncomingAll1[currentIndex1] to the writer. The index does not change here: it
        /// advances only when HandleRfidWriterReply sees the reply, so with no reply the same SN is
        /// sent again next round.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (btnConnect1.FillColor != Color.FromArgb(110, 190, 40))
            {
                ShowErrorDialog("请先连接设备1");
                return;
            }
            if (currentIndex1 >= strIncomingAll1.Count && currentIndex1 != 0)
            {
                LogMessage("内容已全部发送完毕", 1, 1);
                return;
            }

            // The SN must fit the 16-byte block: one length byte plus at most 15 ASCII bytes.
            string sn = strIncomingAll1[currentIndex1];
            int n = sn.Length;
            if (n > 15)
            {
                ShowErrorDialog("SN号长度不能超过15位");
                return;
            }

            // A 31-byte template. Indexes 13 to 28 are overwritten by the data block, index 29
            // gets the checksum, and the other bytes are sent as listed.
            byte[] buffer = new byte[]
            {
                0x02, 0x00, 0x1A, 0x21, 0x00, 0x01, 0x05, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F,
                0x10, 0x2F, 0x03
            };

            byte[] data = new byte[16];
            // For example, "AB123" gives the block [5, 'A', 'B', '1', '2', '3', 0, ...], with
            // zeros after the SN. Encoding.ASCII writes "?" for any non-ASCII character.
            data[0] = (byte)n;
            Encoding.ASCII.GetBytes(sn).CopyTo(data, 1);

            // 将data数组的内容复制到buffer中
            Array.Copy(data, 0, buffer, 13, data.Length);

            // XOR over indexes 1 through 28 (i < 31 − 2). It skips the first byte, the checksum
            // slot at 29 and the last byte.
            byte checksum = 0;
            for (int i = 1; i < buffer.Length - 2; i++)
            {
                checksum ^= buffer[i];
            }
            buffer[buffer.Length - 2] = checksum;

            // 在发送缓冲区前先把 SN 号显示出来 , 避免任意一条线程方法异常没有显示
            this.Invoke(new Action(() => LogMessage(">>发送数据: " + sn, 1)));

            // A synchronous write on the calling thread. An exception here goes back to the
            // caller.
            stream1.Write(buffer, 0, buffer.Length);
        }




        #endregion

        #region 2 服务端模式 - 客户端模式
        private void btnConnect2_Click(object sender, EventArgs e)
        {
            if (txtIP2.Text == "" || txtPort2.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
                return;
            }

            // Same as btnConnect1_Click, for the reader.
            config.AppSettings.Settings["Res_IP2"].Value = txtIP2.Text;
            config.AppSettings.Settings["Res_Port2"].Value = txtPort2.Text;
            config.AppSettings.Settings["Res_IP21"].Value = cdgvIP21.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectRfidReader();
        }
        /// <summary>
        /// Same flow as ConnectRfidWriter, with the reader's fields, selector and receive loop.
        /// </summary>
        private async void ConnectRfidReader()
        {
            try
            {
                if (client2 == null || !client2.Connected)
                {
                    if (cdgvIP21.Text == "")
                        client2 = new TcpClient();
                    else
                        client2 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP21.Text)), 0));

                    await client2.ConnectAsync(IPAddress.Parse(txtIP2.Text), StringEx.ToInt(txtPort2.Text, 0));
                    stream2 = client2.GetStream();
                    btnConnect2.FillColor = Color.FromArgb(110, 190, 40);

                    LogMessage($"建立网络连接: {txtIP2.Text}", 2);

                    await Task.Run(() => ReceiveRfidReaderAsync());
                }
            }
            catch
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }
        }
        /// <summary>
        /// Same 100 ms polling and one-read-one-reply rule as the writer loop.
        /// </summary>
        private void ReceiveRfidReaderAsync()
        {
            try
            {
                while (client2?.Connected ?? false)
                {
                    try
                    {
                        if (stream2.DataAvailable)
                        {
                            byte[] data = new byte[1024];
                            int bytesRead = stream2.Read(data, 0, 1024);
                            if (bytesRead > 0)
                            {
                                byte[] receivedData = new byte[bytesRead];
                                Array.Copy(data, receivedData, bytesRead);
                                this.Invoke(new Action(() => HandleRfidReaderReply(receivedData)));
                            }
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage("网络连接断开", 2, 1);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 2, 1);
            }
        }
        private void HandleRfidReaderReply(byte[] data) /// RFID2
        {
            // Same frame layout as writer 1, but 0x20 marks a successful read. Every non-success
            // path below rejects the current item the same way ReadRfidReaderData does on a mismatch: M20.2
            // pulse, blank slot, SN added to strIncomingAllE, index advanced.
            switch (data.Length > 3 ? data[3] : (byte)0)
            {
                case 0x20: // 读取成功
                    ReadRfidReaderData(data);
                    break;
                case 0x01: // 异常
                    if (data.Length > 4 && data[4] == 0x83)
                    {
                        LogMessage($"未识别卡片", 2, 1);
                        this.Invoke(new Action(() => LogMessage($">>序列号({currentIndex2 + 1})异常，需要剔除: 无数据", 2, 1)));
                        this.Invoke(new Action(() =>
                        {
                            // This method already runs on the UI thread, so this Invoke runs
                            // inline. The three writes leave M20.2 low after a single high pulse.
                            SendLowSignal("M20.2");
                            SendHighSignal("M20.2");
                            SendLowSignal("M20.2");
                        }));
                        // Blanking the slot makes btnSend_Click skip this item when the laser
                        // reaches it.
                        strIncomingAll2[currentIndex2] = "";
                        // The SN that was meant to be written is recorded, not anything read back.
                        strIncomingAllE.Add(strIncomingAll1[currentIndex2]);
                        currentIndex2++;
                    }
                    else if (data.Length > 4 && data[4] == 0x8C)
                    {
                        LogMessage($"密钥认证失败", 2, 1);
                        this.Invoke(new Action(() => LogMessage($">>序列号({currentIndex2 + 1})异常，需要剔除: 无数据", 2, 1)));
                        this.Invoke(new Action(() =>
                        {
                            SendLowSignal("M20.2");
                            SendHighSignal("M20.2");
                            SendLowSignal("M20.2");
                        }));
                        strIncomingAll2[currentIndex2] = "";
                        strIncomingAllE.Add(strIncomingAll1[currentIndex2]);
                        currentIndex2++;
                    }
                    else goto default;
                    break;
                default: // 其它类型
                    LogMessage($"未接收到信息", 2, 1);
                    this.Invoke(new Action(() => LogMessage($">>序列号({currentIndex2 + 1})异常，需要剔除: 无数据", 2, 1)));
                    this.Invoke(new Action(() =>
                    {
                        SendLowSignal("M20.2");
                        SendHighSignal("M20.2");
                        SendLowSignal("M20.2");
                    }));
                    strIncomingAll2[currentIndex2] = "";
                    strIncomingAllE.Add(strIncomingAll1[currentIndex2]);
                    currentIndex2++;
                    break;
            }

            ///后解绑 =>关键 内容读取/改写
            uiLight2.State = UILightState.On;
        }
        /// <summary>
        /// The content length is byte 8 and the content starts at byte 9, clamped to what was
        /// received. Example: a 20-byte reply with byte 8 = 5 gives min(5, 11) = 5 bytes taken from
        /// index 9. A reply of 9 bytes or fewer gives "", which rejects any non-empty SN.
        /// </summary>
        private void ReadRfidReaderData(byte[] data)
        {
            int len = data.Length > 9 ? Math.Min((int)data[8], data.Length - 9) : 0;
            byte[] ContentData = new byte[len];
            if (len > 0)
                Array.Copy(data, 9, ContentData, 0, len);
            string content = System.Text.Encoding.ASCII.GetString(ContentData);

            // 在发送缓冲区前先把 SN 号显示出来 , 避免任意一条线程方法异常没有显示
            this.Invoke(new Action(() => LogMessage($">>接收数据: " + content, 2)));

            // An exact, case-sensitive comparison with the SN written for this position. The index
            // advances whether or not the item matched.
            if (strIncomingAll1[currentIndex2] != content)
            {
                this.Invoke(new Action(() => LogMessage($">>序列号({currentIndex2 + 1})异常，需要剔除: {content}", 2, 1)));
                this.Invoke(new Action(() =>
                {
                    SendLowSignal("M20.2");
                    SendHighSignal("M20.2");
                    SendLowSignal("M20.2");
                }));
                strIncomingAll2[currentIndex2] = "";
                strIncomingAllE.Add(strIncomingAll1[currentIndex2]);
            }
            currentIndex2++;
        }
        /// <summary>
        /// Sends a fixed read request. HandleRfidReaderReply handles the answer and advances
        /// currentIndex2.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (btnConnect2.FillColor != Color.FromArgb(110, 190, 40))
            {
                ShowErrorDialog("请先连接设备2");
                return;
            }
            if (currentIndex2 >= strIncomingAll1.Count && currentIndex2 != 0)
            {
                LogMessage("内容已全部接收完毕", 2, 1);
                return;
            }
            byte[] buffer = new byte[]
            {
                0x02, 0x00, 0x0A, 0x20, 0x00, 0x01, 0x05, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x2E, 0x03
            };

            this.Invoke(new Action(() => LogMessage(">>请求数据: ", 2)));

            stream2.Write(buffer, 0, buffer.Length);

        }
        #endregion

        #region 3 服务端模式 - 客户端模式
        private void btnConnect3_Click(object sender, EventArgs e)
        {
            if (txtIP3.Text == "" || txtPort3.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
                return;
            }

            config.AppSettings.Settings["Res_IP3"].Value = txtIP3.Text;
            config.AppSettings.Settings["Res_Port3"].Value = txtPort3.Text;
            config.AppSettings.Settings["Res_IP31"].Value = cdgvIP31.Text;
            // The mode text is saved as well, so it is restored on the next Load.
            config.AppSettings.Settings["Res_Mode3"].Value = btnMode3.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            // The button text chooses the role. "客户端" opens a local listener and accepts one
            // connection at a time, while any other text connects out to the device. The button
            // turns green once listening, or (ConnectLaser) once connected.
            if (btnMode3.Text == "客户端")
            {
                StartLaserServer();
                btnConnect3.FillColor = Color.FromArgb(110, 190, 40);
            }
            else
                ConnectLaser();
        }
        #region StartLaserServer - listener3
        /// <summary>
        /// Listens on txtIP3 and txtPort3, which must be a local address, after stopping any
        /// earlier listener. A new thread accepts one client at a time, reads it with Poll, and
        /// hands each read to HandleLaserReply through BeginInvoke.
        /// </summary>
        private void StartLaserServer()
        {
            IPAddress ip3 = IPAddress.Parse(txtIP3.Text);
            int port3 = int.Parse(txtPort3.Text);

            // 停止服务
            StopLaserServer();

            listener3 = new TcpListener(ip3, port3);
            // ReuseAddress lets the listener rebind right after StopLaserServer closed the previous
            // one on the same port.
            listener3.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener3.Start();
            LogMessage("服务已启动，等待连接...", 3);

            // Set only after Start succeeds. StopLaserServer clears it to end both loops.
            isRunning3 = true;
            // The thread keeps its own listener reference. Once a later call replaces listener3,
            // this thread's loops end.
            var listener = listener3;
            new Thread(() =>
            {
                try
                {
                    while (isRunning3 && listener == listener3)
                    {
                        if (listener.Pending())
                        {
                            // The accepted connection replaces client3 and stream3, which
                            // btnSend_Click writes to.
                            client3 = listener.AcceptTcpClient();
                            stream3 = client3.GetStream();
                            IPEndPoint clientEp = (IPEndPoint)client3.Client.RemoteEndPoint;
                            IPAddress IP3 = clientEp.Address;
                            LogMessage($"建立网络连接: {IP3}", 3);

                            byte[] receiveBuffer = new byte[1024];
                            while (client3.Connected && isRunning3 && listener == listener3)
                            {
                                // Poll is also true once the laser has closed; Read then returns 0.
                                if (client3.Client.Poll(0, SelectMode.SelectRead))
                                {
                                    int received = stream3.Read(receiveBuffer, 0, receiveBuffer.Length);
                                    if (received == 0)
                                    {
                                        break;
                                    }

                                    // Once every item is done, the thread returns. The finally
                                    // then stops the server, so the laser has to be connected
                                    // again through btnConnect3.
                                    if (currentIndex3 >= strIncomingAll1.Count && currentIndex3 != 0)
                                    {
                                        LogMessage("内容已全部发送完毕", 3, 1);
                                        return;
                                    }

                                    // The text is only logged by HandleLaserReply, so any reply
                                    // counts as one item finished.
                                    string receivedData = System.Text.Encoding.ASCII.GetString(receiveBuffer, 0, received);
                                    stringBuilder3.Append(receivedData);
                                    string strIncoming = stringBuilder3.ToString();
                                    stringBuilder3.Clear();

                                    // 在UI线程处理接收到的数据（不等待）
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        HandleLaserReply(strIncoming);
                                    }));
                                }
                                // Waits 100 ms between polls of the connected client.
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
                    // Only the thread of the current listener stops the server. This keeps an
                    // older thread from stopping a newer one.
                    if (listener == listener3)
                        StopLaserServer();
                }
            }).Start();
        }
        /// <summary>
        /// The flag is cleared first so both loops exit, then the stream, the client and the
        /// listener are closed. FormClosing calls this in both modes.
        /// </summary>
        private void StopLaserServer()
        {
            isRunning3 = false;
            stream3?.Close();
            client3?.Close();
            listener3?.Stop();
        }
        #endregion
        #region ConnectLaser - client3
        /// <summary>
        /// Client mode: dials the laser from the chosen adapter. When module is set, it does a
        /// one-time exchange first, then runs ReceiveLaserAsync until the connection drops.
        /// </summary>
        private async void ConnectLaser()
        {
            IPAddress ip3 = IPAddress.Parse(txtIP3.Text);
            int port3 = int.Parse(txtPort3.Text);

            try
            {
                // 创建TcpClient实例
                if (client3 == null || !client3.Connected)
                {
                    if (cdgvIP31.Text == "")
                        client3 = new TcpClient();
                    else
                        client3 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP31.Text)), 0));

                    await client3.ConnectAsync(ip3, port3);

                    LogMessage($"建立网络连接: {txtIP3.Text}", 3);
                    stream3 = client3.GetStream();
                    btnConnect3.FillColor = Color.FromArgb(110, 190, 40);


                    if (module != "")
                    {
                        await Task.Run(async () =>
                        {
                            // For example, module "A1" sends "SwitchDoc,A1;;" encoded as UTF-8.
                            string content = "SwitchDoc," + module + ";;";

                            this.Invoke(new Action(() =>
                            {
                                LogMessage($">>发送数据: " + content, 3);
                            }));

                            byte[] sendData = Encoding.UTF8.GetBytes(content);

                            await stream3.WriteAsync(sendData, 0, sendData.Length);


                            try
                            {
                                // 读取响应数据
                                byte[] buffer = new byte[4096];
                                while (client3?.Connected ?? false)
                                {
                                    try
                                    {
                                        if (stream3.DataAvailable)
                                        {
                                            int bytesRead = await stream3.ReadAsync(buffer, 0, buffer.Length);
                                            if (bytesRead == 0)
                                            {
                                                // The connection has been closed by the server
                                                break;
                                            }

                                            string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                            stringBuilder3.Append(receivedData);
                                            string data = stringBuilder3.ToString();
                                            stringBuilder3.Clear();

                                            this.Invoke(new Action(() =>
                                            {
                                                LogMessage($">>接收数据: " + data, 3);
                                            }));

                                            // Only the first reply is taken. It is logged but not
                                            // counted as an item, so currentIndex3 does not move.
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

                    await Task.Run(() => ReceiveLaserAsync());
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 3, 1);
            }
        }
        /// <summary>
        /// Same as the server read loop, but on the outgoing connection. Returning once all items
        /// are done ends the loop and leaves the connection open.
        /// </summary>
        private void ReceiveLaserAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (client3?.Connected ?? false)
                {
                    try
                    {
                        if (stream3.DataAvailable)
                        {
                            int bytesRead = stream3.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0)
                            {
                                // The connection has been closed by the server
                                break;
                            }

                            if (currentIndex3 >= strIncomingAll1.Count && currentIndex3 != 0)
                            {
                                LogMessage("内容已全部发送完毕", 3, 1);
                                return;
                            }

                            string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                            stringBuilder3.Append(receivedData);
                            string data = stringBuilder3.ToString();
                            stringBuilder3.Clear();
                            this.Invoke(new Action(() =>
                            {
                                HandleLaserReply(data);
                            }));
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
        }
        #endregion
        /// <summary>
        /// Any text counts as the laser finishing its current item. It is logged, the index
        /// advances and light 3 turns On. The Invoke runs inline because callers are already on the
        /// UI thread.
        /// </summary>
        private void HandleLaserReply(string strIncoming)
        {
            this.Invoke(new Action(() =>
            {
                LogMessage($">>接收数据: " + strIncoming, 3);
            }));

            currentIndex3++;
            uiLight3.State = UILightState.On;
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            // stream3 stays null until the laser has dialled in (server mode), though the button
            // is green once listening.
            if (btnConnect3.FillColor != Color.FromArgb(110, 190, 40) || stream3 == null)
            {
                ShowErrorDialog("请先连接设备3");
                return;
            }
            if (currentIndex3 >= strIncomingAll1.Count && currentIndex3 != 0)
            {
                LogMessage("内容已全部发送完毕", 3, 1);
                return;
            }
            // A blank slot means the item was rejected. It is skipped without sending, so light 3
            // is On at once. For example, if slot 1 was blanked, currentIndex3 goes from 1 to 2
            // here.
            if (strIncomingAll2[currentIndex3] == "")
            {
                LogMessage("已剔除的内容", 3);
                currentIndex3++;
                uiLight3.State = UILightState.On;
                return;
            }

            // No index change here. The laser's reply advances currentIndex3.
            byte[] responsePacket = BuildResponsePacket();

            stream3.Write(responsePacket, 0, responsePacket.Length);
        }
        /// <summary>
        /// Sends the item's slot text followed by ";;". For example, "AB123" becomes the 7-byte
        /// UTF-8 "AB123;;".
        /// </summary>
        private byte[] BuildResponsePacket()
        {
            string content = strIncomingAll2[currentIndex3] + ";;";
            this.Invoke(new Action(() =>
            {
                LogMessage($">>发送数据: " + content, 3);
            }));
            byte[] sendData = Encoding.UTF8.GetBytes(content);


            return sendData;
        }
        /// <summary>
        /// Only swaps the text. The mode takes effect and is saved on the next btnConnect3 click.
        /// </summary>
        private void btnMode3_Click(object sender, EventArgs e)
        {
            if (btnMode3.Text == "客户端")
                btnMode3.Text = "服务端";
            else
                btnMode3.Text = "客户端";
        }
        #endregion

        #region 4 服务端模式 - 客户端模式
        private void btnConnect4_Click(object sender, EventArgs e)
        {
            if (txtIP4.Text == "" || txtPort4.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
                return;
            }

            // Same settings pattern as the other devices, for the camera.
            config.AppSettings.Settings["Res_IP4"].Value = txtIP4.Text;
            config.AppSettings.Settings["Res_Port4"].Value = txtPort4.Text;
            config.AppSettings.Settings["Res_IP41"].Value = cdgvIP41.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");


            ConnectCamera();
        }
        /// <summary>
        /// Same connect flow as the RFID devices, for the camera. Parse errors on the IP or port
        /// land in the same dialog because they are inside the try.
        /// </summary>
        private async void ConnectCamera()
        {
            try
            {
                IPAddress ip4 = IPAddress.Parse(txtIP4.Text);
                int port4 = int.Parse(txtPort4.Text);

                if (client4 == null || !client4.Connected)
                {
                    if (cdgvIP41.Text == "")
                        client4 = new TcpClient();
                    else
                        client4 = new TcpClient(new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP41.Text)), 0));

                    await client4.ConnectAsync(ip4, port4);
                    LogMessage("建立网络连接: " + txtIP4.Text, 4);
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
        /// Polls every 100 ms and handles each read as one camera result.
        /// </summary>
        private void ReceiveCameraAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (client4?.Connected ?? false)
                {
                    try
                    {
                        if (stream4.DataAvailable)
                        {
                            int bytesRead = stream4.Read(buffer, 0, buffer.Length);
                            if (bytesRead == 0)
                            {
                                // The connection has been closed by the server
                                break;
                            }

                            // Once every item is done, each further camera reply pulses M20.3 and
                            // the loop goes on. Extra items reaching the camera are rejected
                            // without moving currentIndex4.
                            if (currentIndex4 >= strIncomingAll1.Count && currentIndex4 != 0)
                            {
                                LogMessage("内容已全部发送完毕", 4, 1);

                                this.Invoke(new Action(() => LogMessage($">>尾品剔除", 4, 1)));

                                this.Invoke(new Action(() =>
                                {
                                    SendLowSignal("M20.3");
                                    SendHighSignal("M20.3");
                                    SendLowSignal("M20.3");
                                }));

                                continue;
                            }

                            string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                            stringBuilder4.Append(receivedData);
                            string data = stringBuilder4.ToString();
                            stringBuilder4.Clear();
                            this.Invoke(new Action(() =>
                            {
                                HandleCameraReply(data);
                            }));
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage("网络连接断开", 4, 1);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: " + ex.Message, 4, 1);
            }
        }
        /// <summary>
        /// Runs on the UI thread. Every "NG" in the reply is removed before comparing with the
        /// item's slot, so "AB123NG" compares as "AB123".
        /// </summary>
        private void HandleCameraReply(string strIncoming)
        {
            if (strIncomingAll2[currentIndex4] != strIncoming.Replace("NG", ""))
            {
                this.Invoke(new Action(() => LogMessage($">>与RFID读取内容不一致:原内容 " + strIncomingAll2[currentIndex4] + " : 读取内容 " + strIncoming, 4, 1)));
                this.Invoke(new Action(() =>
                {
                    SendLowSignal("M20.3");
                    SendHighSignal("M20.3");
                    SendLowSignal("M20.3");
                }));
                // A mismatch records the expected slot value, and a match records it in
                // strIncomingAllS.
                strIncomingAllE.Add(strIncomingAll2[currentIndex4]);
            }
            else
            {
                this.Invoke(new Action(() => LogMessage(">>接收数据: " + strIncoming, 4)));
                strIncomingAllS.Add(strIncomingAll2[currentIndex4]);
            }

            ///=====================关键 内容读取/改写
            currentIndex4++;
            // The index advances after either outcome.
            uiLight4.State = UILightState.On;
        }

        /// <summary>
        /// Sends "start" to the camera. Its only connection check is stream4, which stays null
        /// until the camera has connected.
        /// </summary>
        private void btnRcv_Click(object sender, EventArgs e)
        {
            if (stream4 == null)
            {
                ShowErrorDialog("请先连接设备4");
                return;
            }
            string content = "start";
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(content);
            // A synchronous write on the calling thread. The camera's answer arrives later in
            // ReceiveCameraAsync.
            stream4.Write(buffer, 0, buffer.Length);

            this.Invoke(new Action(() =>
            {
                LogMessage($">>发送数据: " + content, 4);
            }));
        }
        #endregion

        #region 0 PLC通信
        private void btnConnect0_Click(object sender, EventArgs e)
        {
            if (txtIP0.Text == "" || txtPort0.Text == "")
            {
                ShowErrorDialog("IP和端口不能为空");
                return;
            }

            // Same settings pattern as the other devices, for the PLC.
            config.AppSettings.Settings["Res_IP0"].Value = txtIP0.Text;
            config.AppSettings.Settings["Res_Port0"].Value = txtPort0.Text;
            config.AppSettings.Settings["Res_IP01"].Value = cdgvIP01.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectPlc();
            // ConnectPlc returns at its first await, after ConnectServer has already run. The
            // button turns green whether or not the PLC connected.
            btnConnect0.FillColor = Color.FromArgb(110, 190, 40);
        }
        /// <summary>
        /// Closes any previous PLC and creates an S7-200 Smart client. Its pipe has a 5 s connect
        /// timeout, a 10 s receive timeout and a persistent connection, and is bound to the chosen
        /// adapter when a MAC is set. The polling loop starts even if the connect failed.
        /// </summary>
        private async void ConnectPlc()
        {
            try
            {
                plc?.ConnectClose();
                plc = new SiemensS7Net(HslCommunication.Profinet.Siemens.SiemensPLCS.S200Smart);
                if (cdgvIP01.Text == "")
                    plc.CommunicationPipe = new PipeTcpNet(txtIP0.Text/*PLC的IP地址*/, StringEx.ToInt(txtPort0.Text, 0))
                    {
                        ConnectTimeOut = 5000,
                        ReceiveTimeOut = 10000,
                        SleepTime = 0,
                        SocketKeepAliveTime = -1,
                        IsPersistentConnection = true,
                    };
                else
                    plc.CommunicationPipe = new PipeTcpNet(txtIP0.Text/*PLC的IP地址*/, StringEx.ToInt(txtPort0.Text, 0))
                    {
                        ConnectTimeOut = 5000,
                        ReceiveTimeOut = 10000,
                        SleepTime = 0,
                        SocketKeepAliveTime = -1,
                        IsPersistentConnection = true,
                        LocalBinding = new IPEndPoint(IPAddress.Parse(GetIp(cdgvIP01.Text)), 0)
                    };
                // The result is only logged. Later reads through the persistent pipe keep using
                // the same instance.
                var connectResult = plc.ConnectServer();//连接
                if (connectResult.IsSuccess)
                {
                    LogMessage($"PLC连接成功", 0);
                }
                else
                {
                    LogMessage($"PLC连接失败: " + connectResult.Message, 0, 1);
                }
                await Task.Run(() => ReceivePlcAsync());
            }
            catch (Exception)
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }
        }
        private void ReceivePlcAsync()
        {
            try
            {
                // The loop ends once plc is null or replaced. Read exceptions are logged and polling
                // goes on, so a lost link is retried every pass.
                var pollPlc = plc;
                while (plc != null && plc == pollPlc)
                {
                    try
                    {
                        // V100.3 is read every 100 ms. A failed result (IsSuccess false) neither
                        // hides nor shows the warning, and leaves lastM20Value unchanged.
                        var m20Result = pollPlc.ReadBool("V100.3");
                        if (m20Result.IsSuccess)
                        {
                            this.Invoke(new Action(() =>
                            {
                                if (lblWarn.Visible) lblWarn.Hide();

                            }));
                            // A false-to-true change is a rising edge. The first edge seen by this
                            // form instance is used up by firstflag. For example, if V100.3 is
                            // already true at the first read, that counts as the edge.
                            if (lastM20Value == false && m20Result.Content == true)
                            {
                                if (firstflag)
                                    firstflag = false;
                                else
                                    OnM20RisingEdge(m20Result.Content);
                            }
                            lastM20Value = m20Result.Content;
                        }
                        Thread.Sleep(100);
                    }
                    catch (Exception ex)
                    {
                        // No Sleep runs on this path, so the next read is tried at once.
                        LogMessage($"网络连接断开: " + ex.Message, 0, 1);
                        this.Invoke(new Action(() =>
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
        /// <summary>
        /// The last round number written to the log file.
        /// </summary>
        private int last_udv_step = 0;
        /// <summary>
        /// 0 until LogMessage has written the dated header.
        /// </summary>
        private int first_udv_step = 0;
        /// <summary>
        /// The previous V100.3 value. It starts false, so a bit that is already high looks like an
        /// edge on the first read.
        /// </summary>
        private bool lastM20Value = false;
        /// <summary>
        /// Never set back to true, so reconnecting the PLC does not skip another edge.
        /// </summary>
        private bool firstflag = true;
        /// <summary>
        /// The poll thread waits on Invoke while the round runs on the UI thread. The round is the
        /// same as btnRequest_Click, but reaching the list's Count gives a warning and disables the
        /// photoelectric.
        /// </summary>
        private void OnM20RisingEdge(bool value)
        {
            this.Invoke(new Action(() =>
            {
                udv_step++;
                // Runs once, when udv_step reaches Count. For example, with ten SNs it runs on the
                // tenth edge, and btnCircle_Click then sets M20.0 high.
                if(udv_step == strIncomingAll1.Count)
                {
                    ShowWarningTip("请勿继续投料", 30000, true);
                    synth.SpeakAsync("请勿继续投料");
                    btnCircle_Click(null,null);
                }


                if (currentIndex1 < strIncomingAll1.Count)
                    uiLight1.State = UILightState.Off;
                else
                    uiLight1.State = UILightState.On;
                if (currentIndex1 > 0 && currentIndex1 <= strIncomingAll1.Count)
                    uiLight2.State = UILightState.Off;
                else
                    uiLight2.State = UILightState.On;
                if (currentIndex2 > 0 && currentIndex2 <= strIncomingAll1.Count)
                    uiLight3.State = UILightState.Off;
                else
                    uiLight3.State = UILightState.On;
                if (currentIndex3 > 0 && currentIndex3 <= strIncomingAll1.Count)
                    uiLight4.State = UILightState.Off;
                else
                    uiLight4.State = UILightState.On;
                timer.Start();

                btnWrite_Click(null, null);

                if (currentIndex1 > 0)
                    btnRead_Click(null, null);
                if (currentIndex2 > 0)
                    btnSend_Click(null, null);
                if (currentIndex3 > 0)
                    btnRcv_Click(null, null);
            }));
        }
        /// <summary>
        /// Writes true to the address and logs the outcome under device 0. With plc null, the call
        /// throws NullReferenceException, which the catch turns into a log line.
        /// </summary>
        private void SendHighSignal(string address)
        {
            try
            {
                var result = plc.Write(address, true);
                if (result.IsSuccess)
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
                LogMessage("发送" + address + "信号失败: " + ex.Message, 0, 1);
            }
        }
        /// <summary>
        /// Same as SendHighSignal but writes false.
        /// </summary>
        private void SendLowSignal(string address)
        {
            try
            {
                var result = plc.Write(address, false);
                if (result.IsSuccess)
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

        #endregion
        #region 光电
        /// <summary>
        /// Sets M20.0 high and shows the switch as inactive (光电已关闭). ReadOnly is lifted only around
        /// the assignment, so the user still cannot toggle the switch.
        /// </summary>
        private void btnCircle_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                SendHighSignal("M20.0");
            }));
            swCircle.ReadOnly = false;
            swCircle.Active = false;
            swCircle.ReadOnly = true;
        }
        /// <summary>
        /// Sets M20.0 low and shows the switch as active (光电已开启).
        /// </summary>
        private void btnCircle2_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                SendLowSignal("M20.0");
            }));
            swCircle.ReadOnly = false;
            swCircle.Active = true;
            swCircle.ReadOnly = true;
        }
        #endregion

        /// <summary>
        /// The designer starts the text as 隐藏列表, so the first click hides the grid.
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

        private void btnRequest2_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                SendLowSignal("M20.2");
                SendHighSignal("M20.2");
                SendLowSignal("M20.2");
            }));
            // A manual reject blanks the current read-back slot, if any, so the laser skips it, but
            // it does not advance currentIndex2.
            if (currentIndex2 < strIncomingAll2.Count)
            {
                strIncomingAll2[currentIndex2] = "";
                strIncomingAllE.Add(strIncomingAll1[currentIndex2]);
            }
        }

        private void btnRequest4_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                SendLowSignal("M20.3");
                SendHighSignal("M20.3");
                SendLowSignal("M20.3");
            }));
            // A manual camera reject pulses M20.3 and records the item, if any. The camera index
            // is unchanged.
            if (currentIndex4 < strIncomingAll2.Count)
                strIncomingAllE.Add(strIncomingAll2[currentIndex4]);
        }

        /// <summary>
        /// Selecting a row puts its MAC in the box. That MAC text is what the Connect handler saves
        /// and passes to GetIp.
        /// </summary>
        private void cdgvIP01_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                // 处理选择的DataRow
                cdgvIP01.Text = dataGridViewRow.Cells["MAC地址"].Value.ToString();
            }
        }
        /// <summary>
        /// Same as cdgvIP01_ValueChanged, for the writer's selector.
        /// </summary>
        private void cdgvIP11_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                // 处理选择的DataRow
                cdgvIP11.Text = dataGridViewRow.Cells["MAC地址"].Value.ToString();
            }
        }
        /// <summary>
        /// Same as cdgvIP01_ValueChanged, for the reader's selector.
        /// </summary>
        private void cdgvIP21_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                // 处理选择的DataRow
                cdgvIP21.Text = dataGridViewRow.Cells["MAC地址"].Value.ToString();
            }
        }
        /// <summary>
        /// Same as cdgvIP01_ValueChanged, for the laser's selector.
        /// </summary>
        private void cdgvIP31_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                // 处理选择的DataRow
                cdgvIP31.Text = dataGridViewRow.Cells["MAC地址"].Value.ToString();
            }
        }
        /// <summary>
        /// Same as cdgvIP01_ValueChanged, for the camera's selector.
        /// </summary>
        private void cdgvIP41_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                // 处理选择的DataRow
                cdgvIP41.Text = dataGridViewRow.Cells["MAC地址"].Value.ToString();
            }
        }
    }
}

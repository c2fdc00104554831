/*
 * Runs a form that moves each serial number in strIncomingAll1 through four TCP devices and a
 * Siemens S7 PLC, one stage per PLC trigger. ConnectPlc starts a loop that polls M20.1, and on
 * each rising edge OnM20RisingEdge runs the stage handlers on the UI thread. btnWrite_Click sends
 * the next SN to device 1, btnRead_Click asks device 2 to read a tag back, btnSend_Click sends a
 * strIncomingAll2 entry to device 3 (which dials in to a listener), and btnRcv_Click sends "start"
 * to device 4. Each device has its own index, currentIndex1 to currentIndex4, which only that
 * device's replies advance, and triggered stages are gated by how many writes device 1 has
 * confirmed. A mismatch found by device 2 or device 4 sets M20.2 or M20.3, and IPs and ports are
 * kept in the exe's appSettings.
 */
using Modbus.Device;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class UDI_RES_CONN4 : UIForm
    {
        private bool isRunning1 = false;
        private TcpListener listener1;
        private TcpClient client1;
        private NetworkStream stream1;

        private bool isRunning2 = false;
        private TcpListener listener2;
        private TcpClient client2;
        private NetworkStream stream2;

        /// <summary>
        /// Keeps the StartLaserServer thread looping; StopLaserServer clears it, and both the
        /// accept-polling loop and the read loop test it.
        /// </summary>
        private bool isRunning3 = false;
        /// <summary>
        /// Device 3 connects in to this listener. client3 and stream3 are replaced on each accepted
        /// connection, and btnSend_Click writes to stream3.
        /// </summary>
        private TcpListener listener3;
        private TcpClient client3;
        private NetworkStream stream3;

        private bool isRunning4 = false;
        private TcpListener listener4;
        private TcpClient client4;
        private NetworkStream stream4;

        private CancellationTokenSource cts; // 监控线程取消令牌

        // 2. 常量定义
        const ushort M20_COIL_ADDRESS = 161;
        const ushort M21_COIL_ADDRESS = 162;
        const ushort M22_COIL_ADDRESS = 163;
        const ushort M23_COIL_ADDRESS = 164;
        const int POLLING_INTERVAL =200;
        const int RECONNECT_INTERVAL = 3000;

        /// <summary>
        /// Created by ConnectPlc and shared by the polling loop and the Send*Signal methods;
        /// FormClosing sets it to null.
        /// </summary>
        HslCommunication.Profinet.Siemens.SiemensS7Net plc;//西门子S7协议


        // 3. 事件计数器
        public int M20EventCount { get; private set; } = 0;
        public int M21EventCount { get; private set; } = 0;

        SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
        {
            ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
    

        /// <summary>
        /// Writable copy of the exe configuration. The connect handlers store IP and port here and
        /// save it, then refresh the section so ConfigurationManager.AppSettings returns the new
        /// values.
        /// </summary>
        System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
   
        /// <summary>
        /// Serial numbers in pipeline order. This class reads entries by index and never adds any;
        /// btnWrite_Click, btnRead_Click and both receive threads use its Count to detect the end
        /// of a run.
        /// </summary>
        public List<string> strIncomingAll1 = new List<string>();
        /// <summary>
        /// Same positions as strIncomingAll1. ReadRfidReaderData blanks an entry when device 2
        /// reads back a different SN, and btnSend_Click and HandleCameraReply send or compare the
        /// entry as it stands.
        /// </summary>
        public List<string> strIncomingAll2 = new List<string>();
        
        //字符缓冲
        private StringBuilder stringBuilder = new System.Text.StringBuilder();

        /// <summary>
        /// currentIndex1 counts writes confirmed by device 1, currentIndex2 tags read back by
        /// device 2, currentIndex3 packets acknowledged by device 3 with "receive;;", and
        /// currentIndex4 device 4 replies that matched; none is reset in this class.
        /// </summary>
        private int currentIndex1 = 0;
        private int currentIndex2 = 0;
        private int currentIndex3 = 0;
        private int currentIndex4 = 0;

        TcpClient client0 = new TcpClient();
        private IModbusMaster master = null;

        private bool isMonitoring = false;
        private bool _keepAlive = true;
        /// <summary>
        /// Last M20.1 value seen by ReceivePlcAsync, used to detect a change from false to true; it
        /// starts false, so an M20.1 already true at the first successful poll counts as a rising
        /// edge.
        /// </summary>
        private bool lastM20Value = false;


        /// <summary>
        /// Settings are read in the Load handler, after InitializeComponent has created the text
        /// boxes they fill.
        /// </summary>
        public UDI_RES_CONN4()
        {
            InitializeComponent();
            this.Load += UDI_RES_CONN4_Load;
        }


        private void UDI_RES_CONN4_Load(object sender, EventArgs e)
        {
            // A missing key is added with an empty value so the connect handlers can later assign
            // its Value; an existing key fills the text box from ConfigurationManager instead.
            if (config.AppSettings.Settings["Res_IP0"] == null)
                config.AppSettings.Settings.Add("RES_IP0", "");
            else
                txtIP0.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP0"].ToString();

            if (config.AppSettings.Settings["Res_Port0"] == null)
                config.AppSettings.Settings.Add("Res_Port0", "");
            else
                txtPort0.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port0"].ToString();

            if (config.AppSettings.Settings["Res_IP1"] == null)
                config.AppSettings.Settings.Add("RES_IP1", "");
            else
                txtIP1.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP1"].ToString();

            if (config.AppSettings.Settings["Res_Port1"] == null)
                config.AppSettings.Settings.Add("Res_Port1", "");
            else
                txtPort1.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port1"].ToString();

            if (config.AppSettings.Settings["Res_IP2"] == null)
                config.AppSettings.Settings.Add("Res_IP2", "");
            else
                txtIP2.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP2"].ToString();

            if (config.AppSettings.Settings["Res_Port2"] == null)
                config.AppSettings.Settings.Add("Res_Port2", "");
            else
                txtPort2.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port2"].ToString();

            if (config.AppSettings.Settings["Res_IP3"] == null)
                config.AppSettings.Settings.Add("Res_IP3", "");
            else
                txtIP3.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP3"].ToString();

            if (config.AppSettings.Settings["Res_Port3"] == null)
                config.AppSettings.Settings.Add("Res_Port3", "");
            else
                txtPort3.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port3"].ToString();

            if (config.AppSettings.Settings["Res_IP4"] == null)
                config.AppSettings.Settings.Add("Res_IP4", "");
            else
                txtIP4.Text = System.Configuration.ConfigurationManager.AppSettings["Res_IP4"].ToString();

            if (config.AppSettings.Settings["Res_Port4"] == null)
                config.AppSettings.Settings.Add("Res_Port4", "");
            else
                txtPort4.Text = System.Configuration.ConfigurationManager.AppSettings["Res_Port4"].ToString();

            // RefreshSection makes ConfigurationManager.AppSettings reread the saved file instead
            // of serving cached values.
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");

            RT1.ForeColor = Color.PaleVioletRed;         
        }

        private void UDI_RES_CONN_FormClosing(object sender, FormClosingEventArgs e)
        {
            stream1?.Close();
            client1?.Close();
            stream2?.Close();
            client2?.Close();
            stream3?.Close();
            client3?.Close();
            // StopLaserServer clears isRunning3 and closes stream3, so a Read blocked on the
            // listener thread fails and that thread leaves through its finally block.
            StopLaserServer();
            stream4?.Close();
            client4?.Close();

            plc?.ConnectClose();//关闭PLC连接
            plc = null; // ends the PLC polling loop
        }


        /// <summary>
        /// Callable from the UI thread or a background thread: the RT1 update is sent to the UI
        /// thread by Invoke inside a pool task, so the caller returns at once. Each call is its own
        /// task, so two messages logged close together may appear in either order.
        /// </summary>
        private void LogMessage(string message, int res_id,int mode = 0)
        {
            // 使用任务异步处理日志记录
            Task.Run(() =>
            {
              
                this.Invoke((MethodInvoker)delegate
                {
                    RT1.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} 设备{res_id} ： {message}\n");
                    RT1.ScrollToCaret();
                });

            });
        }

        // 4. 状态变化处理（核心逻辑）
        private void OnM20RisingEdge(bool value)
        {   
            // Called on the PLC polling thread; Invoke blocks that thread until the stage handlers
            // finish on the UI thread, so a dialog shown by any handler pauses polling until it is
            // closed.
            this.Invoke(new Action(() =>
            {
                btnWrite_Click(null, null);

                // Example with all indices at 0: trigger 1 only writes SN 0; after device 1
                // answers 0x21 currentIndex1 is 1, so trigger 2 writes SN 1 and also reads; after
                // two confirmations trigger 3 adds btnSend_Click, and from trigger 4 all four
                // stages run. currentIndex1 is read right after the write is sent, before its
                // reply arrives.
                if (currentIndex1 > 0)
                    btnRead_Click(null, null);

                if (currentIndex1 > 1)
                    btnSend_Click(null, null);

                if (currentIndex1 > 2)
                    btnRcv_Click(null, null);
            }));
        }

        private void OnM21RisingEdge(bool value)
        {
        }

        // 统一发送高电平
        private async Task<bool> SendHighSignal(ushort address)
        {
            if (master == null || !client0.Connected)
            {
                LogMessage("PLC未连接", 0);
            }

            try
            {
                await Task.Run(() =>
                {
                    master.WriteSingleCoil(1, address, true); // 从站1写高电平
                });
                LogMessage($"{address}高电平信号发送成功", 0);
                return true;
            }
            catch (Exception ex)
            {
                LogMessage($"发送{address}信号失败: {ex.Message}", 0);
                return false;
            }
        }

        /// <summary>
        /// Writes true to an S7 bit through plc, such as "M20.2" on a device 2 mismatch or "M20.3"
        /// on a device 4 mismatch. A failed result or any exception, including one thrown because
        /// plc is null, is only logged, and nothing is returned to the caller.
        /// </summary>
        private void SendHighSignal(string address)
        {
            try
            {
                var result = plc.Write(address, true); // 写高电平
                if (result.IsSuccess)
                {
                    LogMessage(address +"高电平信号发送成功", 0);

                }
                else
                {
                    LogMessage(address + "高电平信号发送失败", 0);
                }
            }
            catch (Exception ex)
            {
                LogMessage($"发送{address}信号失败: {ex.Message}", 0);
            }
        }

        /// <summary>
        /// Writes false in the same way as SendHighSignal(string); btnCircle2_Click uses it to
        /// clear M20.0.
        /// </summary>
        private void SendLowSignal(string address)
        {
            try
            {
                var result = plc.Write(address, false); // 写低电平
                if (result.IsSuccess)
                {
                    LogMessage(address + "低电平信号发送成功", 0);
                }
                else
                {
                    LogMessage(address + "低电平信号发送失败", 0);
                }
            }
            catch (Exception ex)
            {
                LogMessage(address + "低电平信号发送失败: " + ex.Message, 0);
            }

        }



        #region 主从站设置
        //主站
        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.btnConnect0_Click(null, null);
            this.btnConnect1_Click(null, null);
            this.btnConnect2_Click(null, null);
            this.btnConnect3_Click(null, null);
            this.btnConnect4_Click(null, null);
            // The TCP connect methods behind these handlers are async void and return at their
            // first await, so this colour is set before the connections to devices 1, 2 and 4
            // finish, and also when a handler stopped at its empty-field check.
            this.btnConnect.FillColor = Color.FromArgb(110, 190, 40);
        }

        //执行
        private void btnRequest_Click(object sender, EventArgs e)
        {
            // Runs the same staged sequence as OnM20RisingEdge once, by hand, on the UI thread.
            // Only the "connect all" colour is checked here; each stage handler then checks its
            // own device.
            if (this.btnConnect.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备", false);
                return;
            }

            //写入
            btnWrite_Click(null, null);

            //读取
            if (currentIndex1 > 0)
                btnRead_Click(null, null);

            //发送
            if (currentIndex1 > 1)
                btnSend_Click(null, null);

            //RCV
            if (currentIndex1 > 2)
                btnRcv_Click(null, null);
        }


        #endregion

        #region 设备1
        //网口连接
        private void btnConnect1_Click(object sender, EventArgs e)
        {
            if (txtIP1.Text == "" || txtPort1.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空", false);
                return;
            }
            // These indexers need the keys that Load adds. The values are saved before the connect
            // attempt, so they are kept even when the connect fails.
            config.AppSettings.Settings["Res_IP1"].Value = txtIP1.Text;
            config.AppSettings.Settings["Res_Port1"].Value = txtPort1.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectRfidWriter();
        }

        //连接服务器
        private async void ConnectRfidWriter()
        {
            // Nothing happens while client1 still reports connected, so a second click does not
            // open a second socket.
            try
            {
                // 正确异步连接模式
                if (client1 == null || !client1.Connected)
                {
                    client1 = new TcpClient();

                    // A malformed IP throws from IPAddress.Parse and a refused connection throws
                    // here; both end in the catch dialog, and the fill colour is not changed.
                    await client1.ConnectAsync(
                         IPAddress.Parse(txtIP1.Text),
                         txtPort1.Text.ToInt(0));           
                    stream1 = client1.GetStream();
                    // The button turns green only once the connect has finished. The other
                    // handlers test this fill colour as their "connected" flag.
                    this.btnConnect1.FillColor = Color.FromArgb(110, 190, 40);

                    LogMessage("建立网络连接: " + txtIP1.Text,1);

                    // 启动异步数据接收
                    await Task.Run(() => ReceiveRfidWriterAsync());
                }
            }
            catch
            {
                this.ShowErrorDialog("网口配置错误，请检查！", false);
            }
        }

        //异步数据接收方法
        private void ReceiveRfidWriterAsync()
        {
            // Polls DataAvailable every 100 ms. Each Read result (at most 1024 bytes) is passed on
            // as one whole reply, and any exception in an iteration is logged as a lost connection
            // and ends the loop.
            try
            {
                while (client1?.Connected == true)
                {
                    try
                    {
                        if (stream1.DataAvailable)
                        {
                            byte[] buffer = new byte[1024];
                            int bytesRead = stream1.Read(buffer, 0, buffer.Length);

                            if (bytesRead > 0)
                            {
                                byte[] receivedData = new byte[bytesRead];
                                Array.Copy(buffer, receivedData, bytesRead);
                                // The reply changes currentIndex1, which the UI handlers read, so
                                // it is handled on the UI thread.
                                this.Invoke(new Action(() => HandleRfidWriterReply(receivedData)));
                            }
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage("网络连接断开",1);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}",1);
            }
        }

        //接收核心逻辑处理
        private void HandleRfidWriterReply(byte[] data)
        {
            // Byte 3 of a reply echoes the command code: 0x21 confirms a write, and 0x01 carries a
            // status in byte 4. Anything shorter than 4 bytes is logged as nothing received.
            if (data == null || data.Length < 4)
            {
                LogMessage("未接收到信息", 1);
                return;
            }
            switch (data[3])
            {
                case 0x21:
                    LogMessage("写入成功",1);
                    // A reply other than 0x21 leaves currentIndex1 unchanged, so the next trigger
                    // writes the same SN again.
                    currentIndex1++; 
                    break;
                // Only statuses 0x83 and 0x8c are logged; other statuses and 4-byte 0x01 replies
                // are dropped without a message.
                case 0x01:
                    if (data.Length < 5)
                        break;
                    if(data[4] == 0x83)
                        LogMessage("未识别卡片", 1);
                    if (data[4] == 0x8c)
                        LogMessage("密钥认证失败", 1);
                    break;
                default:
                    LogMessage("未接收到信息", 1);
                    break;
            }
        }

        //连续写入
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if(this.btnConnect1.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备1", false);
                return;
            }
            // Writing stops once every queued SN has been sent, or when nothing is queued.
            if (currentIndex1 >= strIncomingAll1.Count)
            {
                this.ShowInfoDialog("内容已全部发送完毕",false);
                return;
            }

            // Sending does not advance currentIndex1; only the 0x21 reply does, so two triggers
            // before a reply send the same SN twice.
            string sn = strIncomingAll1[currentIndex1];
            int snlen = sn.Length;
            // snBytes holds one length byte plus the SN in 16 bytes, which leaves room for 15
            // characters.
            if (snlen > 15)
            {
                this.ShowErrorDialog("SN号长度不能超过15位", false);
                return;
            }
            // The frame is 31 bytes. Bytes 13 to 28 are placeholders that the SN block below
            // overwrites. The second-to-last byte is replaced by the checksum, and the final 0x03
            // stays as the end byte. Byte 3 (0x21) is the command code, and HandleRfidWriterReply
            // expects the reply to echo it.
            byte[] commandBytes = new byte[]
            {
                            0x02,0x00, 0x1A, 0x21,   0x00, 0x01,  0x05, 0xFF,0xFF,0xFF, 0xFF,
                            0xFF,0xFF, 0x01,   0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09,0x0A,
                            0x0B,0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x2F, 0x03
            };

            // Example: SN "A123" gives snBytes = 4, then the four ASCII codes, then 11 zero bytes;
            // those 16 bytes replace frame bytes 13 to 28.
            byte[] snBytes = new byte[16]; // 扇区0数据长度 + SN字节数组
            snBytes[0] = (byte)snlen;
            Encoding.ASCII.GetBytes(sn).CopyTo(snBytes, 1);

            // 填充命令帧
            Array.Copy(snBytes, 0, commandBytes, 13, snBytes.Length);
            // 计算校验和
            byte checksum = 0;
            // XOR of bytes 1 to 28, which skips the 0x02 start byte and the last two bytes; the
            // result goes to index 29, just before the 0x03 end byte.
            for (int i = 1; i < commandBytes.Length - 2; i++)
            {
                checksum ^= commandBytes[i];
            }
            commandBytes[commandBytes.Length - 2] = checksum;

            this.Invoke(new Action(() => LogMessage(">>发送数据: " + sn,1)));
            // Synchronous write on the UI thread. stream1 is assigned in ConnectRfidWriter just
            // before the fill colour checked above turns green.
            stream1.Write(commandBytes, 0, commandBytes.Length);
        }
        #endregion

        #region 设备2
        //网口连接
        private void btnConnect2_Click(object sender, EventArgs e)
        {
            // Same save-then-connect steps as btnConnect1_Click, for device 2.
            if (txtIP2.Text == "" || txtPort2.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空", false);
                return;
            }
            config.AppSettings.Settings["Res_IP2"].Value = txtIP2.Text;
            config.AppSettings.Settings["Res_Port2"].Value = txtPort2.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectRfidReader();
        }

        //连接服务器
        private async void ConnectRfidReader()
        {
            // Same pattern as ConnectRfidWriter: skipped while client2 is connected, and the fill
            // turns green only after the connect completes.
            try
            {
                // 正确异步连接模式
                if (client2 == null || !client2.Connected)
                {
                    client2 = new TcpClient();

                    await client2.ConnectAsync(
                         IPAddress.Parse(txtIP2.Text),
                         txtPort2.Text.ToInt(0));
                    stream2 = client2.GetStream();
                    this.btnConnect2.FillColor = Color.FromArgb(110, 190, 40);

                    LogMessage("建立网络连接: " + txtIP2.Text,2);

                    // 启动异步数据接收
                    await Task.Run(() => ReceiveRfidReaderAsync());
                }
            }
            catch
            {
                this.ShowErrorDialog("网口配置错误，请检查！", false);
            }
        }

        //异步数据接收方法
        private void ReceiveRfidReaderAsync()
        {
            try
            {
                while (client2?.Connected == true)
                {
                    try
                    {
                        if (stream2.DataAvailable)
                        {
                            byte[] buffer = new byte[1024];
                            int bytesRead = stream2.Read(buffer, 0, buffer.Length);

                            if (bytesRead > 0)
                            {
                                byte[] receivedData = new byte[bytesRead];
                                Array.Copy(buffer, receivedData, bytesRead);
                                // Unlike device 1, replies are handled here on the pool thread and
                                // not through Invoke, so currentIndex2 and strIncomingAll2 change
                                // on this thread.
                                HandleRfidReaderReply(receivedData);
                            }
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage("网络连接断开",2);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}",2);
            }
        }

        //接收核心逻辑处理
        private void HandleRfidReaderReply(byte[] data)
        {
            if (data == null || data.Length < 4)
            {
                LogMessage("未接收到信息", 2);
                return;
            }
            switch (data[3])
            {
                case 0x20:
                    ReadRfidReaderData(data);
                    break;
                case 0x01:
                    if (data.Length < 5)
                        break;
                    if (data[4] == 0x83)
                        LogMessage("未识别卡片", 2);
                    if (data[4] == 0x8c)
                        LogMessage("密钥认证失败", 2);
                    break;
                default:
                    LogMessage("未接收到信息", 2);
                    break;
            }
        }

        //读取数据
        private async void ReadRfidReaderData(byte[] data)
        {
            // Byte 8 is the content length and the content starts at byte 9. Example: a 14-byte
            // reply with byte 8 = 5 yields bytes 9 to 13, while byte 8 = 6 would need 15 bytes and
            // is rejected.
            if (data.Length < 9)
            {
                LogMessage("未接收到信息", 2);
                return;
            }
            uint len = data[8];
            if (len > (uint)(data.Length - 9))
            {
                LogMessage("未接收到信息", 2);
                return;
            }
            byte[] contentBytes = new byte[len];
            Array.Copy(data, 9, contentBytes, 0, len);
            string content = Encoding.ASCII.GetString(contentBytes);

            this.Invoke(new Action(() => LogMessage(">>接收数据: " + content,2)));

            // Compared with the SN written at the same position. On a mismatch M20.2 is set and
            // the strIncomingAll2 entry is blanked, so device 3 later receives an empty field for
            // it. currentIndex2 advances either way, so one bad tag does not shift later
            // comparisons.
            if (this.strIncomingAll1[currentIndex2] != content)
            {
                this.Invoke(new Action(() => LogMessage($">>序列号({currentIndex2 + 1})异常，需要剔除: " + content ,2)));
                SendHighSignal("M20.2");
                strIncomingAll2[currentIndex2] = "";

            }
                currentIndex2++;
        }

        //手动读取
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (this.btnConnect2.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备2", false);
                return;
            }
            // With currentIndex2 at 0 the request is sent even when strIncomingAll1 is empty.
            if (currentIndex2 >= strIncomingAll1.Count && currentIndex2 != 0)
            {
                LogMessage("内容已全部接收完毕",2);
                return;
            }

            //读取命令
            byte[] commandBytes = new byte[]
            {
                            0x02,0x00, 0x0A, 0x20,   0x00, 0x01,  0x05, 0xFF,0xFF,0xFF, 0xFF,
                            0xFF,0xFF, 0x2E, 0x03
            };

            this.Invoke(new Action(() => LogMessage(">>请求数据: ",2)));
            stream2.Write(commandBytes, 0, commandBytes.Length);
        }



        #endregion

        #region 相机
        /// <summary>
        /// Only toggles the button caption between the two modes; the button is hidden by the
        /// designer settings.
        /// </summary>
        private void btnLasarMode_Click(object sender, EventArgs e)
        {
            if (btnLasarMode.Text == "客户端")
            {
                btnLasarMode.Text = "服务端";
            }
            else
            {
                btnLasarMode.Text = "客户端";
            }
        }

        /// <summary>
        /// Device 3 connects in: this opens a listener on the given local IP and port rather than
        /// dialling out.
        /// </summary>
        private void btnConnect3_Click(object sender, EventArgs e)
        {
            if (txtIP3.Text == "" || txtPort3.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空", false);
                return;
            }
            config.AppSettings.Settings["Res_IP3"].Value = txtIP3.Text;
            config.AppSettings.Settings["Res_Port3"].Value = txtPort3.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            StartLaserServer();

            // Set after StartLaserServer returns, even when it showed the configuration error.
            // btnSend_Click therefore also requires stream3, which exists only after a device has
            // connected.
            this.btnConnect3.FillColor = Color.FromArgb(110, 190, 40);
        }

        //启动 TCP 服务器
        private void StartLaserServer()
        {
            try
            {
                // The IP must be a local address to bind to. Parse errors and a bind failure in
                // Start all end in the dialog before isRunning3 is set, so no thread is started.
                IPAddress ip = IPAddress.Parse(txtIP3.Text);
                int port = int.Parse(txtPort3.Text);
                // Stopping first closes any earlier listener and client and clears isRunning3,
                // which makes an earlier listener thread leave its loops.
                StopLaserServer(); // 确保之前的服务已停止
                listener3 = new TcpListener(ip, port);
                // ReuseAddress lets the port be bound again right after a restart.
                listener3.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener3.Start();
            }
            catch
            {
                this.ShowErrorDialog("网口配置错误，请检查！", false);
                return;
            }
            LogMessage("服务已启动，等待连接...", 3);
            isRunning3 = true;

            // 启动监听线程
            new Thread(() =>
            {
                try
                {
                    // Pending is polled every 100 ms so the thread notices isRunning3 turning
                    // false instead of blocking in AcceptTcpClient. One client is served at a
                    // time, and after it disconnects the thread goes back to polling.
                    while (isRunning3) // 可选保活模式
                    {
                        if (listener3.Pending())
                        {
                            client3 = listener3.AcceptTcpClient();
                            stream3 = client3.GetStream();

                            // 获取远程客户端的 IP 地址
                            IPAddress clientIP = ((IPEndPoint)client3.Client.RemoteEndPoint).Address;
                            LogMessage($"建立网络连接: {clientIP}", 3);

                            // Once every SN has been sent, the next accepted connection ends the
                            // thread, and the finally block then stops the listener.
                            if (currentIndex3 >= strIncomingAll1.Count && currentIndex3 != 0)
                            {
                                LogMessage("内容已全部发送完毕", 3);
                                return;
                            }

                            // 接收并处理响应
                            byte[] byte_Res = new byte[1024];
                            while (client3.Connected && isRunning3)
                            {
                                // Read blocks until data arrives, and 0 means the peer closed.
                                // Closing stream3 in StopLaserServer makes it throw, which is how
                                // the thread exits on shutdown.
                                int bytesRead = stream3.Read(byte_Res, 0, byte_Res.Length);
                                
                                if (bytesRead == 0) break;

                                 string strIncoming = System.Text.Encoding.ASCII.GetString(byte_Res, 0, bytesRead);
                                // The builder is appended to and cleared at once, so each value is
                                // just the text of this one Read, and HandleLaserReply judges it
                                // as a complete message.
                                stringBuilder.Append(strIncoming);
                                string strIncomingAll = stringBuilder.ToString();
                                stringBuilder.Clear();//清理
                                // Each received chunk is queued to the UI thread (it changes
                                // currentIndex3, which the UI handlers read), so the next Read
                                // is not held up by UI logging.
                                this.BeginInvoke(new Action(() =>
                                {
                                    HandleLaserReply(strIncomingAll);
                                }));
                            }
                        }
                        Thread.Sleep(100);
                    }

                }
                catch (Exception ex)
                {
                    LogMessage($"服务错误: {ex.Message}",3);
                }
                finally
                {
                    StopLaserServer();
                }
            }).Start();
        }

        /// <summary>
        /// Runs from FormClosing, before each restart in StartLaserServer and from the listener
        /// thread's finally block, so it can run more than once for the same objects; ?. skips any
        /// that were never created.
        /// </summary>
        private void StopLaserServer()
        {
            isRunning3 = false;
            stream3?.Close();
            client3?.Close();
            listener3?.Stop();
        }

 

        /// <summary>
        /// Only the exact text "receive;;" advances currentIndex3. A chunk that holds it together
        /// with other text, or a reply split across two reads, is only logged.
        /// </summary>
        private void HandleLaserReply(string strIncoming)
        {
            this.Invoke(new Action(() =>
            {
                LogMessage(">>接收数据: " + strIncoming,3);
            }));

            if (strIncoming == "receive;;")
                currentIndex3++;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            //发送最近的一个序列号
            // stream3 stays null until the device has dialled in to the listener.
            if (this.btnConnect3.FillColor != Color.FromArgb(110, 190, 40) || stream3 == null)
            {
                this.ShowErrorDialog("请先连接设备3", false);
                return;
            }
            // Indexes strIncomingAll2, so sending stops at that list's Count and not at
            // strIncomingAll1's.
            if (currentIndex3 >= strIncomingAll2.Count)
            {
                LogMessage("内容已全部发送完毕", 3);
                return;
            }
            byte[] responsPacket = BuildResponsePacket();
            stream3.Write(responsPacket, 0, responsPacket.Length);

        }

        private byte[] BuildResponsePacket()
        {
            // strIncomingAll2 is the list that ReadRfidReaderData blanks on a mismatch, so a rejected
            // product is sent as an empty field. The trailing ";;" terminates the message. The
            // index does not advance here; it advances only when the camera answers "receive;;".
            string content = strIncomingAll2[currentIndex3] +";;";
            this.Invoke(new Action(() =>
            {
                LogMessage(">>发送数据: " + content,3);
            }));

            // Sent as UTF-8, while replies from this device are decoded as ASCII.
            byte[] packet = System.Text.Encoding.UTF8.GetBytes(content);
            return packet;
        }




        #endregion

        #region 激光机
        //网口连接
        private void btnConnect4_Click(object sender, EventArgs e)
        {
            // Same save-then-connect steps as btnConnect1_Click, for device 4.
            if (txtIP4.Text == "" || txtPort4.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空", false);
                return;
            }
            config.AppSettings.Settings["Res_IP4"].Value = txtIP4.Text;
            config.AppSettings.Settings["Res_Port4"].Value = txtPort4.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectCamera();
        }


        /// <summary>
        /// The IP and port are parsed before the connected check, so bad input shows the error
        /// dialog even while client4 is still connected.
        /// </summary>
        private async void ConnectCamera()
        {
            try
            {
                IPAddress ip4 = IPAddress.Parse(txtIP4.Text);
                int port4 = int.Parse(txtPort4.Text);

                // 正确异步连接模式
                if (client4 == null || !client4.Connected)
                {
                    client4 = new TcpClient();
                    
                    await client4.ConnectAsync(
                         ip4,
                         port4);
                    LogMessage("建立网络连接: " + txtIP4.Text,4);
                    // 获取网络流数据
                    stream4 = client4.GetStream();
                    // Turns green only after ConnectAsync completes; btnRcv_Click tests stream4
                    // rather than this colour.
                    this.btnConnect4.FillColor = Color.FromArgb(110, 190, 40);
                    // 启动异步数据接收
                    await Task.Run(() => ReceiveCameraAsync());
                }
            }
            catch
            {
                this.ShowErrorDialog("网口配置错误，请检查！", false);
            }
        }


        /// <summary>
        /// Polls every 100 ms and passes the text of each Read to HandleCameraReply on the UI
        /// thread; any exception in an iteration ends the loop as a lost connection.
        /// </summary>
        private void ReceiveCameraAsync()
        {
            try
            {
                byte[] res = new byte[4096];

                while (client4?.Connected == true)
                {
                    try
                    {
                        if (stream4.DataAvailable)
                        {                       
                            int bytesRead = stream4.Read(res, 0, res.Length);
                            if (bytesRead == 0)
                                break;
                           
                            // If every SN is done when data arrives, the method returns and device
                            // 4's socket is no longer read, although it stays open.
                            if (currentIndex4 >= strIncomingAll1.Count && currentIndex4 != 0)
                            {
                                LogMessage("内容已全部发送完毕",4);
                                return;
                            }
                            string strIncoming = System.Text.Encoding.ASCII.GetString(res, 0, bytesRead);
                            stringBuilder.Append(strIncoming);
                            string strIncomingAll = stringBuilder.ToString();
                            stringBuilder.Clear();//清理
                            this.Invoke(new Action(() =>
                            {
                               HandleCameraReply(strIncomingAll);
                            }));
                        }
                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage("网络连接断开",4);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}",4);
            }
        }

        /// <summary>
        /// The whole reply text must equal the strIncomingAll2 entry, which is blank for a tag that
        /// device 2 rejected. A mismatch sets M20.3 and leaves currentIndex4 unchanged, so the next
        /// reply is compared with the same entry.
        /// </summary>
        private async void HandleCameraReply(string strIncoming)
        {
            if (strIncomingAll2[currentIndex4] != strIncoming)
            {
                this.Invoke(new Action(() =>
                {
                    LogMessage(">>与RFID读取内容不一致:原内容 " + strIncomingAll2[currentIndex4] + " : 读取内容 " + strIncoming,4);
                }));

                SendHighSignal("M20.3");
                return;
            }
            currentIndex4++;
        }

        private void btnRcv_Click(object sender, EventArgs e)
        {
            // stream4 stays null until the camera has connected.
            if (stream4 == null)
            {
                this.ShowErrorDialog("请先连接设备4", false);
                return;
            }
            // "start" is the trigger text sent to the laser device. Its reply is then checked in
            // HandleCameraReply.
            string content = "start";
            // 将信息编码为 UTF-8 格式的字符数组
            byte[] buffer = Encoding.UTF8.GetBytes(content);
            // 发送数据
            stream4.Write(buffer, 0, buffer.Length);
            this.Invoke(new Action(() =>
            {
                LogMessage(">>发送数据: " + content,4);
            }));
        }
        #endregion

        #region PLC
        //网口连接
        private void btnConnect0_Click(object sender, EventArgs e)
        {
            if (txtIP0.Text == "" || txtPort0.Text == "")
            {
                this.ShowErrorDialog("IP和端口不能为空", false);
                return;
            }
            config.AppSettings.Settings["Res_IP0"].Value = txtIP0.Text;
            config.AppSettings.Settings["Res_Port0"].Value = txtPort0.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            ConnectPlc();
            // Set whether or not ConnectServer succeeded; the outcome only goes to the log.
            // ConnectServer runs synchronously inside ConnectPlc, so the UI waits for the connect
            // attempt before this line.
            this.btnConnect0.FillColor = Color.FromArgb(110, 190, 40);
        }

        //连接服务器
        private async void ConnectPlc()
        {
            // Closing and replacing plc first ends the previous polling loop, because that loop
            // exits once plc no longer equals its snapshot.
            try
            {
                // 创建 S7 连接
                plc?.ConnectClose();
                plc = new HslCommunication.Profinet.Siemens.SiemensS7Net(HslCommunication.Profinet.Siemens.SiemensPLCS.S200Smart);
                plc.CommunicationPipe = new HslCommunication.Core.Pipe.PipeTcpNet(txtIP0.Text, txtPort0.Text.ToInt(0))
                {
                    ConnectTimeOut = 5000, // 连接超时
                    ReceiveTimeOut = 10000, // 接收超时
                    SleepTime = 0,         // 接收间隔
                    SocketKeepAliveTime = -1, // TCP 心跳时间, -1 表示不修改
                    IsPersistentConnection = true, // 长连接
                };
                HslCommunication.OperateResult connectResult = plc.ConnectServer();
                // Polling starts whether or not the connect succeeded; failed reads are simply
                // skipped by the loop.
                if (connectResult.IsSuccess)
                    LogMessage("PLC连接成功", 0);
                else
                    LogMessage("PLC连接失败: " + connectResult.Message, 0);

                // 启动异步数据接收
                await Task.Run(() => ReceivePlcAsync());
            }
            catch (Exception)
            {
                this.ShowErrorDialog("网口配置错误，请检查！", false);
            }
        }

        //异步数据接收方法
        private void ReceivePlcAsync()
        {
            try
            {
                // The loop ends only on an exception or when plc is set to null or replaced.
                var pollPlc = plc;
                while (plc!=null && plc == pollPlc)
                {
                    try
                    {
                        // A failed read leaves lastM20Value as it was, so an error between a false
                        // reading and a true reading does not hide the edge.
                        var m20Data = pollPlc.ReadBool("M20.1"); // M20.1 值
                        if (m20Data.IsSuccess)
                        {
                            // 检查 M20.1 的上升沿
                            if (!lastM20Value && m20Data.Content)
                            {
                                OnM20RisingEdge(m20Data.Content);
                            }

                            // Example: false then true fires OnM20RisingEdge once, true then true
                            // does not, and true then false makes the next true fire again.
                            lastM20Value = m20Data.Content;
                        }

                        Thread.Sleep(100);
                    }
                    catch
                    {
                        LogMessage("网络连接断开", 0);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"服务错误: {ex.Message}",0);
            }
        }

        //扫描EMW状态
        private async Task MonitoringLoop(byte slaveId)
        {
            while (isMonitoring && !cts.Token.IsCancellationRequested)
            {
                try
                {
                    await CheckSignalChanges(slaveId);
                    await Task.Delay(POLLING_INTERVAL, cts.Token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"监控异常: {ex.Message}");
                    await Task.Delay(1000, cts.Token);
                }
            }
        }
        private bool _lastM20Value = false;
        private bool _lastM21Value = false;

        private Task CheckSignalChanges(byte slaveId)
        {
            var m20Coil = master.ReadCoils(slaveId, M20_COIL_ADDRESS, 1);
            bool m20Value = m20Coil[0];
            LogMessage($"M20.0当前状态: {m20Value}", 0);

            // 检查 M20.0 的上升沿
            if (!_lastM20Value && m20Value)
            {
                OnM20RisingEdge(m20Value);
            }

            _lastM20Value = m20Value;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Sets M20.0 high and btnCircle2_Click clears it; the Sleep holds the UI thread for 100 ms
        /// after the write.
        /// </summary>
        private void btnCircle_Click(object sender, EventArgs e)
        {
            SendHighSignal("M20.0"); 
            Thread.Sleep(100);
        }

        private void btnCircle2_Click(object sender, EventArgs e)
        {
            SendLowSignal("M20.0");
        }

        #endregion
    }
}

/*
 * Connects over TCP to a device at a stored IP and port and trades fixed binary frames with it to
 * request, read and write tag data, logging the traffic into the RT1 text box. Load and the
 * connect button keep the address in the executable's appSettings. After a connect,
 * Sp_ReceivingAsync polls the stream on a pool thread and hands each chunk to ProcessReceivedData,
 * which dispatches on byte 3. btnWrite_Click packs the serial number at currentIndex in
 * strIncomingAll into a checksummed frame, and a read reply moves currentIndex on, so the queue,
 * the index and the stream are shared by the UI handlers and the receive loop. A second family of
 * frames, with a type byte, a big-endian sequence, a length and big-endian UTF-16 text, is built
 * by the BuildResponsePacket overloads that take a type and used by HandlePrintResponse.
 */
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Holds at most one live TcpClient and its NetworkStream at a time. Click handlers write to
    /// the stream on the UI thread while the receive loop reads it on a pool thread, and both sides
    /// read or change currentIndex.
    /// </summary>
    public class UDI_RES_CONN : UIForm
    {
        /// <summary>
        /// Null until the first connect. StartToServer replaces it only when it is null or no
        /// longer connected.
        /// </summary>
        private TcpClient client;
        /// <summary>
        /// Set from client after ConnectAsync and null before the first connection, so Request,
        /// Read and Write depend on the fill-colour check to avoid touching it too early.
        /// </summary>
        private NetworkStream stream;
        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UIPanel pnBottom;
        private Sunny.UI.UILight uiLight1;
        private Sunny.UI.UILedBulb uiLedBulb1;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UISymbolButton btnWrite;
        private Sunny.UI.UISymbolButton btnRead;
        private Sunny.UI.UISymbolButton btnRequest;
        private Sunny.UI.UILabel L1;
        private Sunny.UI.UIRichTextBox RT1;
        private Sunny.UI.UITextBox txtPort1;
        private Sunny.UI.UISymbolButton btnConnect;
        private Sunny.UI.UILabel L11;
        private Sunny.UI.UITextBox txtIP1;
        private Sunny.UI.UILabel L12;
        private Sunny.UI.UIPanel pnlMiddle;
        /// <summary>
        /// Built when the form is constructed. If the udi_cer_company_sqlconnection setting is
        /// missing, the indexer returns null and ToString throws, so construction fails.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// Opened for writing. Reads go through ConfigurationManager.AppSettings, which is cached,
        /// so each Save here is followed by RefreshSection.
        /// </summary>
        System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        /// <summary>
        /// Goes into bytes 1-4, big-endian, of the frames that take a type byte. Starts at 1 and
        /// rises once for each 0x80 or 0x81 frame sent.
        /// </summary>
        private uint currentSeq = 1;
        /// <summary>
        /// Index of the next serial number in strIncomingAll. Only btnWrite_Click and
        /// HandlePrintResponse(byte[]) compare it with Count before indexing.
        /// </summary>
        private int currentIndex = 0;
        private List<string> strIncomingAll = new List<string>();
        /// <summary>
        /// Text buffer for Sp_ReceivingAsync1, which appends each chunk and then clears it in the
        /// same pass.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Load is hooked here, so the settings and the queue are filled when the form is first
        /// shown rather than when it is constructed.
        /// </summary>
        public UDI_RES_CONN()
        {
            InitializeComponent();
            this.Load += UDI_RES_CONN_Load;
        }

        private void UDI_RES_CONN_Load(object sender, EventArgs e)
        {
            #region RES COM传统串口
            // Missing settings are added with empty values before saving, so the keys exist in the
            // configuration file afterwards.
            if (config.AppSettings.Settings["Res_IP1"] == null)
                config.AppSettings.Settings.Add("RES_IP1", "");
            else
                txtIP1.Text = ConfigurationManager.AppSettings["Res_IP1"].ToString();
            // Same pattern as the IP: add an empty key when missing, otherwise show the stored
            // value.
            if (config.AppSettings.Settings["Res_Port1"] == null)
                config.AppSettings.Settings.Add("Res_Port1", "");
            else
                txtPort1.Text = ConfigurationManager.AppSettings["Res_Port1"].ToString();
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            // Drops the cached section so later AppSettings reads see what was just saved.
            ConfigurationManager.RefreshSection("appSettings");
            #endregion
            // The queue of serial numbers that are written to tags and sent to the printing
            // device, in order, selected by currentIndex.
            strIncomingAll.Add("TEST001");
            // The entries grow to 7, 9, 12 and 16 characters. The 16-character one is over
            // btnWrite's 15-character limit, so writing it ends in the error dialog.
            strIncomingAll.Add("TEST00145");
            strIncomingAll.Add("TEST00145790");
            strIncomingAll.Add("TEST001457906764");
        }
        /// <summary>
        /// Returns the first IPv4 address of this host and throws if it has none.
        /// </summary>
        private System.Net.IPAddress GetNetworkInterfaceIP()
        {
            // Resolves the local host name and scans its addresses in the order DNS returns them,
            // skipping IPv6.
            var host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return ip;
            }
            // Reached only when none of the host's addresses is IPv4.
            throw new Exception("未找到有效IP地址");
        }

        /// <summary>
        /// Checks both boxes, saves them to the configuration, then starts the connection.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Only empty text is rejected. A malformed IP passes on to StartToServer, whose catch
            // shows the error box.
            if (txtIP1.Text == "" || txtPort1.Text == "")
            {

                this.ShowErrorDialog("IP和端口不能为空", false);
                return;
            }
            else
            {
                // The configuration file is saved and the section refreshed so the address is
                // still there on the next start.
                config.AppSettings.Settings["Res_IP1"].Value = txtIP1.Text;
                config.AppSettings.Settings["Res_Port1"].Value = txtPort1.Text;
                // Modified writes only the changed keys, which Load has already made sure exist.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            // Runs after the save, so a failed connect still leaves the new address stored.
            StartToServer();
        }

        /// <summary>
        /// async void, so callers cannot await it or see its errors; all failures, including an
        /// unparsable IP, end in the message box. An existing connected client is reused, and a new
        /// client and receive loop start only when there is none.
        /// </summary>
        private async void StartToServer()
        {
            try
            {
                // While a connection is up, further clicks do nothing and any new address in the
                // boxes is ignored until the old client drops.
                if (client == null || !client.Connected)
                {
                    // A new client is made each time the old one is missing or no longer
                    // connected.
                    client = new TcpClient();
                    await client.ConnectAsync(
                        System.Net.IPAddress.Parse(txtIP1.Text),
                        txtPort1.Text.ToInt(0));
                    stream = client.GetStream();
                    // Mode 0 is the default, so this line is shown in red.
                    LogMessage($"建立网络连接: {txtIP1.Text}");
                    // The button's fill colour serves as the "connected" flag that the Request, Read and
                    // Write buttons compare against, so this exact colour must stay in sync with those
                    // checks.
                    this.btnConnect.FillColor = Color.FromArgb(110, 190, 40);
                    // The receive loop runs on the thread pool so that it does not block the UI
                    // thread.
                    await Task.Run(() => Sp_ReceivingAsync());
                }
            }
            catch
            {
                // Catches a bad IP text, a failed or refused connect, or a GetStream failure. The
                // receive loop catches its own errors, so its ending never lands here.
                MessageBox.Show("网口配置错误，请检查！");
            }
        }

        /// <summary>
        /// Safe to call from any thread: the append is marshalled to the UI thread through Invoke
        /// from a pool task. Because each call is queued separately, the order of lines is not
        /// guaranteed. Mode 0 is shown in red and every other value in green.
        /// </summary>
        private void LogMessage(string message, int mode = 0)
        {
            // Task.Run lets a caller on the UI thread return at once. Invoke then holds the pool
            // task until the UI thread has appended the line.
            Task.Run(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (mode == 0)
                        this.RT1.SelectionColor = Color.PaleVioletRed;
                    else
                        this.RT1.SelectionColor = Color.Green;
                    // Each line starts with the local time to the second and ends with a newline.
                    RT1.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}\n");
                    // Keeps the newest line in view.
                    RT1.ScrollToCaret();
                }));
            });
        }

        /// <summary>
        /// Fixed 15-byte request frame that starts with 0x02 and ends with 0x03. Byte 3 is the type
        /// (0x20) that ProcessReceivedData later routes to ReadData.
        /// </summary>
        private byte[] BuildResponsePacket()
        {
            byte[] response = new byte[]
            {
                0x02, // 固定头
                0x00,
                0x0A,
                0x20, // 读卡器请求内容(0x20)
                0x00,
                0x01,
                0x03,
                0xFF,
                0xFF,
                0xFF,
                0xFF,
                0xFF,
                0xFF,
                0x28,
                0x03
            };
            // Logging happens here, so every caller that builds this frame also logs it.
            LogMessage("请求数据");
            return response; // 直接返回完整包
        }

        /// <summary>
        /// Polls the stream every 100 ms instead of blocking on Read. Each chunk read is passed on
        /// as if it were one complete frame. A parse error is logged and the loop goes on; any
        /// other exception inside the loop logs a disconnect and ends the loop, so receiving stops
        /// until a new connection is made.
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                // Connected reflects the last socket operation, so the loop can keep polling after
                // the peer has gone until a read throws. It also ends once client is null or
                // closed.
                while (client?.Connected == true)
                {
                    try
                    {
                        // DataAvailable checks only bytes already buffered, so the Read below
                        // returns without waiting.
                        if (stream.DataAvailable)
                        {
                            // At most 1024 bytes per read. A longer message arrives as several
                            // chunks, and each chunk is handled on its own.
                            byte[] buffer = new byte[1024];
                            int bytesRead = stream.Read(buffer, 0, buffer.Length);

                            if (bytesRead > 0)
                            {
                                // The trimmed copy gives ProcessReceivedData the exact length that
                                // was received.
                                byte[] receivedData = new byte[bytesRead];
                                Array.Copy(buffer, receivedData, bytesRead);
                                try
                                {
                                    // Runs on this pool thread. Any UI work inside goes through
                                    // Invoke or LogMessage.
                                    ProcessReceivedData(receivedData);
                                }
                                catch (Exception ex)
                                {
                                    LogMessage("数据解析错误: " + ex.Message);
                                }
                            }
                        }
                        // With the 100 ms pause the stream is checked at most about ten times a
                        // second.
                        Thread.Sleep(100); // 防止CPU过载
                    }
                    catch 
                    {
                        // Also reached when FormClosing closes the stream, because touching a
                        // disposed stream throws ObjectDisposedException.
                        LogMessage("网络连接断开");
                        
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("服务错误: "+ ex.Message);
            }
        }
        /// <summary>
        /// Blocking variant. Read waits for data instead of polling, and a read of 0 bytes, meaning
        /// the peer has closed, ends the loop.
        /// </summary>
        private void Sp_ReceivingAsync1()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (client?.Connected == true)
                {
                    int bytesRead = stream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        // 连接已关闭
                        break;
                    }

                    // 将接收到的数据添加到StringBuilder中
                    string newData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(newData);

                    // 处理字符串中的完整数据包
                    string data = stringBuilder.ToString();

                    // 清空StringBuilder，准备接收下一批数据
                    stringBuilder.Clear();
                    // Invoke holds this reading thread until ProcessReceivedData has finished on
                    // the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        // 处理数据包
                        ProcessReceivedData(buffer);
                    }));

                }
            }
            catch (Exception ex)
            {
                // Errors whose text contains this phrase are not shown. Every other error appears
                // as a tip.
                if (!ex.ToString().Contains("调用中断"))
                {
                    UIMessageTip.ShowError("接收错误: " + ex.Message);
                }
            }
        }


        /// <summary>
        /// Needs at least 4 bytes, or 5 for type 0x01. A shorter chunk throws
        /// IndexOutOfRangeException, which Sp_ReceivingAsync logs as a parse error.
        /// </summary>
        private void ProcessReceivedData(byte[] data)
        {
            // Replies are told apart by the type at byte 3. For type 0x01, byte 4 carries a status
            // code. Any other type is silently ignored.
            switch (data[3])
            {
                // 0x20 is the same type byte as in the request frames, so the reply to Request or
                // Read goes to ReadData.
                case (byte)0x20:
                    ReadData(data); // 不包含校验
                    break;
                case 0x01:
                    // The two status codes are checked separately. Any other status for type 0x01
                    // logs nothing.
                    if (data[4] == (byte)0x83)
                        LogMessage("未识别卡片",1);
                    if (data[4] == (byte)0x8C)
                        LogMessage("密钥认证失败", 1);
                    break;
                case (byte)0x21:
                    // 0x21 matches btnWrite's type byte. Success is logged without looking at the
                    // rest of the reply.
                    LogMessage("写入成功",1);
                    break;
            }
        }
        /// <summary>
        /// Tag reply layout as read here: byte 8 holds the string length, and the ASCII text starts
        /// at byte 9. A length byte larger than the bytes received makes Array.Copy throw, and the
        /// receive loop logs that as a parse error.
        /// </summary>
        private void ReadData(byte[] data)
        {
            // A single byte, so the length is 0-255. For example, 07 at byte 8 followed by the
            // bytes of "TEST001" decodes as TEST001.
            uint id=data[8];
            // 提取字符串内容
            byte[] strBytes = new byte[id];
            Array.Copy(data, 9, strBytes, 0, id);
            string decodedString = Encoding.ASCII.GetString(strBytes);
            // Called on the receive thread. Invoke moves the call to the UI thread, and LogMessage
            // then queues its own pool task.
            this.Invoke(new Action(() => LogMessage(">>接收数据: " + decodedString,1)));
            // Advancing here moves btnWrite on to the next serial number once the tag has been
            // read back.
            currentIndex++;
        }
        /// <summary>
        /// Sends the current queue entry as a 0x80 packet, shows it, and then advances both the
        /// index and the sequence number. It needs currentIndex to be below strIncomingAll.Count.
        /// </summary>
        private void HandlePrintResponse()
        {
            this.Invoke(new Action(() => LogMessage(">>接收数据(0x70): 请求喷码内容", 0)));

            // The frame is built from strIncomingAll[currentIndex] and currentSeq before either
            // changes, so the log line and the text box show the entry that was sent.
            byte[] response = BuildResponsePacket(0x80);
            stream.Write(response, 0, response.Length);
            this.Invoke(new Action(() => LogMessage(
                     $"<<发送数据(0x80): ({currentSeq}) {strIncomingAll[currentIndex]}", 0)));
            this.Invoke(new Action(() =>
            {
                // Setting Text replaces the whole log in RT1 with this one entry.
                RT1.Text = strIncomingAll[currentIndex];
            }));
            currentIndex++;
            currentSeq++;
        }

        // 请求内容返回

        private void HandlePrintResponse(byte[] data)
        {
            int a = 0;
            
            // Shows progress, for example 2/4 after two entries have gone out.
            this.Invoke(new Action(() => LogMessage($"当前进度/总数: {currentIndex}/{strIncomingAll.Count}", 1)));
            if (currentIndex >= strIncomingAll.Count)
            {
                this.Invoke(new Action(() => LogMessage("内容已全部发送完毕",2)));
                int b = 255555555;
                b = b / a; // 这会直接触发DivideByZeroException
                
            }
            // 1. 基础校验：数据长度足够
            else if (data.Length < 9) // 类型(1) + 序列号(4) + 长度(4) = 9字节
            {
                // The error reply carries the message as its content and reuses the current
                // sequence number.
                byte[] response = BuildResponsePacket(0x82, "无效数据长度"); // 错误响应（发送空内容）
                stream.Write(response, 0, response.Length);
                this.Invoke(new Action(() => LogMessage(
                         $"<<发送数据(0x82): ({currentSeq}) 无效数据长度", 0)));
            }
            else
            {
                // 2. 解析类型
                byte cmd = data[0];

                // 3. 解析序列号（4字节，大端字节序）
                uint id = BitConverter.ToUInt32(data, 1);

                // 4. 解析有效内容长度（4字节，大端字节序）
                int payloadLength = BitConverter.ToInt32(data, 5);
                // The 4-byte sequence and length fields arrive big-endian. They are reversed in a
                // copy so that data itself stays intact for the content decode below.
                if (BitConverter.IsLittleEndian)
                {
                    byte[] arr = new byte[data.Length];
                    Array.Copy(data, arr, data.Length);
                    // Turns, for example, 00 00 00 05 at bytes 1-4 into 05 00 00 00, which a
                    // little-endian ToUInt32 reads as 5.
                    Array.Reverse(arr, 1, 4);
                    Array.Reverse(arr, 5, 4);
                    id = BitConverter.ToUInt32(arr, 1);
                    // payloadLength counts UTF-16 bytes, so 7 characters give 14 and a complete
                    // frame of 23 bytes.
                    payloadLength = BitConverter.ToInt32(arr, 5);
                }
                // 5. 验证内容长度是否与数据包实际长度匹配
                if (data.Length != 9 + payloadLength)
                {   //根据协议规则
                    //当接收到的内容与喷码内容一致的时候，喷码设备回应0x80的内容，端发送喷码内容给设备；
                    //当接收的内容和喷码内容不一致的时候，喷码设备回应0x82的内容（数据）或者0x83的内容（图片）；
                    //0x82的内容为0x00，0x83内容为图片的GUID。
                    byte[] response = BuildResponsePacket(0x82, "内容长度不一致"); 
                    stream.Write(response, 0, response.Length);
                    this.Invoke(new Action(() => LogMessage(
                             $"<<发送数据(0x82): ({currentSeq}) 内容长度不一致，预期:{9 + payloadLength} 实际:{data.Length}", 0)));
                }
                else
                {
                    // 6. 解析内容（Unicode编码）
                    string content;
                    if (BitConverter.IsLittleEndian)
                    {
                        byte[] arr = new byte[data.Length];
                        Array.Copy(data, arr, data.Length);
                        // The payload starts at odd offset 9, so each odd index pairs with the
                        // even index after it. (9,10), (11,12) and so on are swapped to turn the
                        // big-endian UTF-16 into the little-endian order that Encoding.Unicode
                        // reads.
                        for (int i = 9; i < data.Length; i++)
                        {
                            if (i % 2 == 1)
                            {
                                arr[i] = data[i + 1];
                            }
                            else
                            {
                                arr[i] = data[i - 1];
                            }
                        }
                        // Decodes exactly payloadLength bytes from offset 9 of the swapped copy.
                        content = Encoding.Unicode.GetString(arr, 9, payloadLength);
                    }
                    else
                    {
                        content = Encoding.Unicode.GetString(data, 9, payloadLength);
                    }

                    this.Invoke(new Action(() =>
                    {
                        // id is the sequence number the peer reported and content is the text it
                        // sent back.
                        LogMessage($">>接收数据(0x71): 回复已喷内容({id}): {content}, 请求喷码内容", 0);

                    }));
                    // 10. 构建正确响应包（包含实际内容）
                    try
                    {
                        // The 0x81 reply carries the queue entry at the current index.
                        byte[] response = BuildResponsePacket(0x81);
                        stream.Write(response, 0, response.Length);
                        this.Invoke(new Action(() => LogMessage(
                                 $"<<发送数据(0x81): ({currentSeq}) {strIncomingAll[currentIndex]}", 0)));
                        this.Invoke(new Action(() =>
                        {
                            // Only the text before the first comma is shown. "TEST001" has no
                            // comma, so it is shown whole.
                            RT1.Text = strIncomingAll[currentIndex].Split(',')[0];
                        }));
                        // The index and sequence only advance after the 0x81 reply is written. If
                        // the write throws, the same entry is offered again next time.
                        currentIndex++;
                        currentSeq++;
                        
                    }
                    catch (Exception)
                    {
                        // Sends an 0x82 reply on the same stream. If this write throws too, the
                        // exception leaves HandlePrintResponse.
                        byte[] response = BuildResponsePacket(0x82, "发送失败");
                        stream.Write(response, 0, response.Length);
                        this.Invoke(new Action(() => LogMessage(
                                 $"<<发送数据(0x82): ({currentSeq}) 发送失败", 0)));
                    }
                }
            }
           

        }

        // 构建符合协议的响应包
        byte[] BuildResponsePacket(byte cmd)
        {
            // Indexes the queue directly, so the caller must keep currentIndex below Count.
            string str = strIncomingAll[currentIndex];
            uint id = currentSeq;
            // Encoding.Unicode gives 2 bytes per character, so "TEST001" becomes 14 bytes and a
            // 23-byte frame.
            byte[] strBytes = Encoding.Unicode.GetBytes(str);
            // 4. 构建包体
            byte[] dataPacket = new byte[9 + strBytes.Length];
            // Byte 0 is the type, bytes 1-4 the sequence, bytes 5-8 the length, and the text
            // starts at byte 9.
            dataPacket[0] = cmd; // 类型
            // 序列号（小端转大端）
            byte[] indexIdBytes = BitConverter.GetBytes(id);
            // With currentSeq 1, GetBytes gives 01 00 00 00, and the reverse stores 00 00 00 01.
            if (BitConverter.IsLittleEndian) Array.Reverse(indexIdBytes);
            Buffer.BlockCopy(indexIdBytes, 0, dataPacket, 1, 4);

            // 内容长度（小端转大端）
            byte[] lengthBytes = BitConverter.GetBytes(strBytes.Length);
            // A length of 14 is stored as 00 00 00 0E.
            if (BitConverter.IsLittleEndian) Array.Reverse(lengthBytes);
            Buffer.BlockCopy(lengthBytes, 0, dataPacket, 5, 4);
            // Encoding.Unicode writes UTF-16 low byte first. Swapping each pair gives big-endian
            // order, so 'T' 54 00 becomes 00 54. UTF-16 output always has an even length, so j + 1
            // never runs past the end.
            if (BitConverter.IsLittleEndian)
            {
                byte[] arr = new byte[strBytes.Length];
                Array.Copy(strBytes, arr, arr.Length);
                for (int j = 0; j < arr.Length; j++)
                {
                    if (j % 2 == 0)
                    {
                        arr[j] = strBytes[j + 1];
                    }
                    else
                    {
                        arr[j] = strBytes[j - 1];
                    }
                }
                // The swapped bytes replace strBytes, so the copy below writes them in big-endian
                // order.
                strBytes = new byte[arr.Length];
                Array.Copy(arr, strBytes, arr.Length);
            }
            // 字符串内容
            Buffer.BlockCopy(strBytes, 0, dataPacket, 9, strBytes.Length);

            return dataPacket;
        }

        //错误
        byte[] BuildResponsePacket(byte cmd,string error_msg)
        {
            // Same layout as the other overload, but the text comes from the caller, so
            // currentIndex is never read and this works after the queue is used up.
            string str = error_msg;
            uint id = currentSeq;
            // For example, the six-character message "无效数据长度" gives 12 bytes and a 21-byte frame.
            byte[] strBytes = Encoding.Unicode.GetBytes(str);
            // 4. 构建包体
            byte[] dataPacket = new byte[9 + strBytes.Length];
            dataPacket[0] = cmd; // 类型
            // 序列号（小端转大端）
            byte[] indexIdBytes = BitConverter.GetBytes(id);
            if (BitConverter.IsLittleEndian) Array.Reverse(indexIdBytes);
            Buffer.BlockCopy(indexIdBytes, 0, dataPacket, 1, 4);

            // 内容长度（小端转大端）
            byte[] lengthBytes = BitConverter.GetBytes(strBytes.Length);
            if (BitConverter.IsLittleEndian) Array.Reverse(lengthBytes);
            Buffer.BlockCopy(lengthBytes, 0, dataPacket, 5, 4);
            // Same pair swap as in the other overload, turning the text into big-endian UTF-16.
            if (BitConverter.IsLittleEndian)
            {
                byte[] arr = new byte[strBytes.Length];
                Array.Copy(strBytes, arr, arr.Length);
                for (int j = 0; j < arr.Length; j++)
                {
                    if (j % 2 == 0)
                    {
                        arr[j] = strBytes[j + 1];
                    }
                    else
                    {
                        arr[j] = strBytes[j - 1];
                    }
                }
                strBytes = new byte[arr.Length];
                Array.Copy(arr, strBytes, arr.Length);
            }
            // 字符串内容
            Buffer.BlockCopy(strBytes, 0, dataPacket, 9, strBytes.Length);

            return dataPacket;
        }
        private void btnRequest_Click(object sender, EventArgs e)
        {
            // Compares the full ARGB value that StartToServer sets after a connect.
            if (btnConnect.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备", false);
                return;
            }
            // Sends the fixed request frame.
            byte[] response = BuildResponsePacket();
            // Written on the UI thread. The reply comes back through the receive loop as type 0x20
            // and goes to ReadData.
            stream.Write(response, 0, response.Length);
        }

        //读取数据
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (btnConnect.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备", false);
                return;
            }
            // Same layout as the frame from BuildResponsePacket() except bytes 6 and 13.
            byte[] response = new byte[15] {
                0x02,
                0x00,
                0x0a,
                0x20,
                0x00,
                0x01,
                0x05,
                0xFF,
                0xFF,
                0xFF,
                0xFF,
                0xFF,
                0xFF,
                0x2E,
                0x03 };
            // On the UI thread, Invoke runs the call inline, and LogMessage still queues its own
            // task.
            this.Invoke(new Action(() => LogMessage(">>请求数据: ", 0)));
            stream.Write(response, 0, response.Length);
        }

        //写入数据
         
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Same connection guard as Request and Read.
            if (btnConnect.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接设备", false);
                return;
            }
            // Only blocks when the queue has been fully consumed. Writing does not advance
            // currentIndex; only a successful read (ReadData) or a print response does.
            if (currentIndex >= strIncomingAll.Count && currentIndex != 0)
            {
                this.ShowInfoDialog("内容已全部发送完毕", false);
                return;
            }
            string snString = strIncomingAll[currentIndex]; 
            // Counts characters. Encoding.ASCII writes one byte per character and turns any
            // non-ASCII character into '?'.
            int validDataLength = snString.Length;
            if (validDataLength > 15)
            {
                this.ShowErrorDialog("SN号长度不能超过15位", false);
                return;
            }
            // 写数据包（按文档格式）
            byte[] writePacket = new byte[] {
                0x02,                           // STX（固定值）
                0x00,                           // 设备类型（但末端设备通常为0x0000，无需检测设备类型）
                0x1A,                           // 去除起始1字节和结束2字节后的数据长度（26字节）
                0x21,                           // 类型（写数据，固定为0x21）
                0x00,                           // 序列号<31:24>（根据实际情况修改）
                0x01,                           // 序列号<23:16>（根据实际情况修改）
                0x05,                           // 序列号<15:08>（读请求流水，文档中固定值）
                0xFF,                           // 序列号<07:00>（终端负责生成，此处使用FF固定值）
                0xFF,                           // 结束位<8>（文档中固定值）
                0xFF,                           // 结束位<7>（文档中固定值）
                0xFF,                           // 结束位<6>（文档中固定值）
                0xFF,                           // 结束位<5>（文档中固定值）
                0xFF,                           // 结束位<4>（文档中固定值）
                0x01,                           // 数据起始（根据实际需求修改）
                0x02,                           // 数据填充
                0x03,                           // 数据填充
                0x04,                           // 数据填充
                0x05,                           // 数据填充
                0x06,                           // 数据填充
                0x07,                           // 数据填充
                0x08,                           // 数据填充
                0x09,                           // 数据填充
                0x0A,                           // 数据填充
                0x0B,                           // 数据填充
                0x0C,                           // 数据填充
                0x0D,                           // 数据填充
                0x0E,                           // 数据填充
                0x0F,                           // 数据填充
                0x10,                           // 数据填充
                0x2F,                          // 校验
                0x03                           // ETX（固定值）
            };
            // The block is a length byte followed by up to 15 ASCII bytes, with the rest left as
            // zero. That is why the SN length is capped at 15. For example, "TEST001" gives 07 54
            // 45 53 54 30 30 31 followed by 8 zero bytes.
            byte[] writeData = new byte[16]; //SN质量核查时要求 16字节长度
            // Fits in a byte because the length was capped at 15.
            writeData[0] = (byte)validDataLength;
            Encoding.ASCII.GetBytes(snString).CopyTo(writeData, 1);
            // Overwrites indexes 13-28, so none of the 0x01-0x10 filler in the template is sent.
            Array.Copy(writeData, 0, writePacket, 13, writeData.Length);
            // The checksum is the XOR of every byte from index 1 up to just before the checksum
            // slot (indexes 1-28). STX and ETX are left out, so the hard-coded 0x2F is always
            // overwritten.
            byte lrc = 0;
            for (int i = 1; i < writePacket.Length - 2; i++)
            {
                lrc ^= writePacket[i];
            }
            // Index 29, the slot just before ETX.
            writePacket[writePacket.Length - 2] = lrc;
            this.Invoke(new Action(() => LogMessage(">>发送数据: " + snString, 0)));
            // The device's 0x21 reply is logged as a success by ProcessReceivedData.
            stream.Write(writePacket, 0, writePacket.Length);

        }

        /// <summary>
        /// The stream is closed before the client that owns it.
        /// </summary>
        private void UDI_RES_CONN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 客户端主动发起关闭请求
            stream?.Close();
            // After this, the receive loop's next stream access throws and the loop ends with a
            // disconnect message.
            client?.Close();
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pnlTop and pnBottom are docked, pnlMiddle holds uiPanel1 with the
        /// address boxes, buttons and log, and FormClosing is wired here, while Load is wired in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Sunny.UI.UIPanel();
            this.pnBottom = new Sunny.UI.UIPanel();
            this.uiLight1 = new Sunny.UI.UILight();
            this.uiLedBulb1 = new Sunny.UI.UILedBulb();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.L12 = new Sunny.UI.UILabel();
            this.L11 = new Sunny.UI.UILabel();
            this.btnConnect = new Sunny.UI.UISymbolButton();
            this.L1 = new Sunny.UI.UILabel();
            this.btnRequest = new Sunny.UI.UISymbolButton();
            this.btnRead = new Sunny.UI.UISymbolButton();
            this.btnWrite = new Sunny.UI.UISymbolButton();
            this.pnlMiddle = new Sunny.UI.UIPanel();
            this.txtIP1 = new Sunny.UI.UITextBox();
            this.txtPort1 = new Sunny.UI.UITextBox();
            this.RT1 = new Sunny.UI.UIRichTextBox();
            this.uiPanel1.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 99);
            this.pnlTop.TabIndex = 118;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnBottom
            // 
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.pnBottom.Location = new System.Drawing.Point(0, 583);
            this.pnBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnBottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(1000, 117);
            this.pnBottom.TabIndex = 120;
            this.pnBottom.Text = null;
            this.pnBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLight1
            // 
            this.uiLight1.CenterColor = System.Drawing.Color.Cyan;
            this.uiLight1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiLight1.Location = new System.Drawing.Point(650, 294);
            this.uiLight1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLight1.Name = "uiLight1";
            this.uiLight1.OffCenterColor = System.Drawing.Color.Red;
            this.uiLight1.OnCenterColor = System.Drawing.Color.Cyan;
            this.uiLight1.OnColor = System.Drawing.Color.Red;
            this.uiLight1.Radius = 94;
            this.uiLight1.Size = new System.Drawing.Size(146, 94);
            this.uiLight1.TabIndex = 122;
            this.uiLight1.Text = "uiLight1";
            // 
            // uiLedBulb1
            // 
            this.uiLedBulb1.Color = System.Drawing.Color.PaleGreen;
            this.uiLedBulb1.Location = new System.Drawing.Point(707, 202);
            this.uiLedBulb1.Name = "uiLedBulb1";
            this.uiLedBulb1.Size = new System.Drawing.Size(132, 86);
            this.uiLedBulb1.TabIndex = 123;
            this.uiLedBulb1.Text = "uiLedBulb1";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.btnWrite);
            this.uiPanel1.Controls.Add(this.btnRead);
            this.uiPanel1.Controls.Add(this.btnRequest);
            this.uiPanel1.Controls.Add(this.L1);
            this.uiPanel1.Controls.Add(this.RT1);
            this.uiPanel1.Controls.Add(this.txtPort1);
            this.uiPanel1.Controls.Add(this.btnConnect);
            this.uiPanel1.Controls.Add(this.L11);
            this.uiPanel1.Controls.Add(this.txtIP1);
            this.uiPanel1.Controls.Add(this.L12);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.uiPanel1.Location = new System.Drawing.Point(20, 20);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(530, 250);
            this.uiPanel1.TabIndex = 246;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L12
            // 
            this.L12.AutoSize = true;
            this.L12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.L12.Location = new System.Drawing.Point(20, 100);
            this.L12.Name = "L12";
            this.L12.Size = new System.Drawing.Size(74, 21);
            this.L12.TabIndex = 244;
            this.L12.Text = "设备端口";
            this.L12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L11
            // 
            this.L11.AutoSize = true;
            this.L11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.L11.Location = new System.Drawing.Point(20, 60);
            this.L11.Name = "L11";
            this.L11.Size = new System.Drawing.Size(57, 21);
            this.L11.TabIndex = 242;
            this.L11.Text = "设备IP";
            this.L11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConnect
            // 
            this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnConnect.Location = new System.Drawing.Point(20, 140);
            this.btnConnect.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(70, 30);
            this.btnConnect.Symbol = 61633;
            this.btnConnect.TabIndex = 240;
            this.btnConnect.Text = "连接";
            this.btnConnect.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // L1
            // 
            this.L1.AutoSize = true;
            this.L1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.L1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.L1.Location = new System.Drawing.Point(20, 20);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(80, 22);
            this.L1.Style = Sunny.UI.UIStyle.Custom;
            this.L1.StyleCustomMode = true;
            this.L1.TabIndex = 13;
            this.L1.Text = "RFID通信";
            this.L1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRequest
            // 
            this.btnRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRequest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnRequest.Location = new System.Drawing.Point(120, 140);
            this.btnRequest.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(90, 30);
            this.btnRequest.Symbol = 62059;
            this.btnRequest.TabIndex = 423;
            this.btnRequest.Text = "请求数据";
            this.btnRequest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // btnRead
            // 
            this.btnRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRead.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnRead.Location = new System.Drawing.Point(120, 185);
            this.btnRead.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(70, 30);
            this.btnRead.Symbol = 61514;
            this.btnRead.TabIndex = 424;
            this.btnRead.Text = "读取";
            this.btnRead.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWrite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnWrite.Location = new System.Drawing.Point(200, 185);
            this.btnWrite.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(70, 30);
            this.btnWrite.Symbol = 61518;
            this.btnWrite.TabIndex = 425;
            this.btnWrite.Text = "写入";
            this.btnWrite.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.uiPanel1);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMiddle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.pnlMiddle.Location = new System.Drawing.Point(0, 134);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMiddle.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(565, 449);
            this.pnlMiddle.TabIndex = 121;
            this.pnlMiddle.Text = null;
            this.pnlMiddle.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIP1
            // 
            this.txtIP1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtIP1.Location = new System.Drawing.Point(120, 60);
            this.txtIP1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.ShowText = false;
            this.txtIP1.Size = new System.Drawing.Size(150, 30);
            this.txtIP1.TabIndex = 241;
            this.txtIP1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP1.Watermark = "";
            // 
            // txtPort1
            // 
            this.txtPort1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtPort1.Location = new System.Drawing.Point(120, 100);
            this.txtPort1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort1.Name = "txtPort1";
            this.txtPort1.ShowText = false;
            this.txtPort1.Size = new System.Drawing.Size(150, 30);
            this.txtPort1.TabIndex = 243;
            this.txtPort1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort1.Watermark = "";
            // 
            // RT1
            // 
            this.RT1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RT1.FillColor = System.Drawing.Color.White;
            this.RT1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.RT1.Location = new System.Drawing.Point(292, 0);
            this.RT1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RT1.MinimumSize = new System.Drawing.Size(1, 1);
            this.RT1.Name = "RT1";
            this.RT1.Padding = new System.Windows.Forms.Padding(2);
            this.RT1.ShowText = false;
            this.RT1.Size = new System.Drawing.Size(238, 250);
            this.RT1.TabIndex = 245;
            this.RT1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UDI_RES_CONN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.uiLedBulb1);
            this.Controls.Add(this.uiLight1);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "UDI_RES_CONN";
            this.Text = "质检履历";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_RES_CONN_FormClosing);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.pnlMiddle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

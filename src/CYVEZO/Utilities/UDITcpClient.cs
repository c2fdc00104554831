/*
 * Maintains one TCP connection to a server given by IP address and port, and turns the bytes it
 * receives into events. Connect or ConnectAsync closes any live connection, opens a new socket and
 * starts a background thread. That thread feeds the bytes it reads into an SVPacketParser and
 * raises image, raw-text and split-text events for each packet the parser completes. Disconnect
 * clears both state flags and closes the stream and the client. The receive loop calls it when the
 * peer closes or a read fails, and Dispose calls it too. Data events are raised on the receive
 * thread, not the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace CYVEZO.Utilities
{
    public class UDITcpClient : IDisposable
    {
        private TcpClient tcpClient;
        private NetworkStream networkStream;
        private bool isConnected = false;
        /// <summary>
        /// Disconnect clears both flags, and the receive loop checks both on every pass.
        /// </summary>
        private bool isReceiving = false;
        private StringBuilder stringBuilder = new StringBuilder();
        private char dataSeparator = ';'; // 默认分隔符为分号

        // 添加公开的IP和端口属性
        public string serverIp;
        /// <summary>
        /// Connect and ConnectAsync read these on each call, so a change applies to the next
        /// connect. The IP must be a literal address because IPAddress.Parse is used.
        /// </summary>
        public int serverPort;

        // 事件定义
        public event Action<byte[]> OnImageDataReceived;
        /// <summary>
        /// Raised for both JSON packets (decoded as UTF-8) and binary packets (decoded as ASCII),
        /// so one packet gives at most one raw-text event.
        /// </summary>
        public event Action<string> OnRawDataReceived;
        public event Action<List<string>> OnParsedDataReceived;
        public event Action<string> OnConnectionStatusChanged;
        public event Action<string> OnError;

        /// <summary>
        /// Only stores the settings. No socket is opened until Connect or ConnectAsync is called.
        /// </summary>
        public UDITcpClient(string ip, int port, char separator = ';')
        {
            this.serverIp = ip;
            this.serverPort = port;
            this.dataSeparator = separator;
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public bool Connect()
        {
            try
            {
                // A client that is still connected is closed through Disconnect first, which also
                // raises the "已断开连接" status before the new connection is made.
                if (tcpClient != null && tcpClient.Connected)
                {
                    Disconnect();
                }

                tcpClient = new TcpClient();
                // A host name or malformed address makes Parse throw. The catch below reports it
                // through OnError and returns false.
                tcpClient.Connect(IPAddress.Parse(serverIp), serverPort);
                networkStream = tcpClient.GetStream();
                isConnected = true;

                // Raised before StartReceiving, so handlers run before any data event can fire.
                OnConnectionStatusChanged?.Invoke($"已连接到服务器 {tcpClient.Client.RemoteEndPoint}");

                // 开始接收数据循环
                StartReceiving();
                return true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke($"连接失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 异步连接服务器
        /// </summary>
        public async Task<bool> ConnectAsync()
        {
            try
            {
                if (tcpClient != null && tcpClient.Connected)
                {
                    Disconnect();
                }

                tcpClient = new TcpClient();
                // Same steps as Connect, except that only the socket connect is awaited.
                await tcpClient.ConnectAsync(IPAddress.Parse(serverIp), serverPort);
                networkStream = tcpClient.GetStream();
                isConnected = true;

                OnConnectionStatusChanged?.Invoke($"已连接到服务器 {tcpClient.Client.RemoteEndPoint}");

                // 开始接收数据循环
                StartReceiving();
                return true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke($"连接失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 开始接收数据线程
        /// </summary>
        private void StartReceiving()
        {
            isReceiving = true;
            // Each connect starts a new thread. A thread left from an earlier connection leaves
            // its loop once tcpClient no longer equals the client it captured.
            System.Threading.Thread receiveThread = new System.Threading.Thread(ReceiveDataLoop);
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        /// <summary>
        /// 接收数据循环（SV 分帧：SO JSON / ER 文本）
        /// </summary>
        private void ReceiveDataLoop()
        {
            // The parser belongs to this thread, so partial frame bytes from an earlier connection
            // are never mixed into this one.
            SVPacketParser parser = new SVPacketParser();
            byte[] buffer = new byte[4096];
            // Captured so the loop can tell when Disconnect or a reconnect has replaced tcpClient.
            TcpClient ownClient = tcpClient;

            while (isReceiving && isConnected && tcpClient != null && tcpClient == ownClient && tcpClient.Connected)
                    {
                        try
                        {
                            // The loop polls DataAvailable instead of blocking in Read, which lets
                            // it notice the cleared flags within about 50 ms.
                            if (networkStream.DataAvailable)
                            {
                    int bytesRead = networkStream.Read(buffer, 0, buffer.Length);
                                if (bytesRead > 0)
                                {
                        parser.Append(buffer, 0, bytesRead);
                        // One read may complete zero, one or several packets. DrainPackets yields
                        // the packets that are complete so far.
                        foreach (SVParsedPayload packet in parser.DrainPackets())
                        {
                            if (packet.ImageData != null && packet.ImageData.Length > 0)
                            {
                                OnImageDataReceived?.Invoke(packet.ImageData);
                            }
                            // When a packet has JSON bytes, its binary bytes are ignored. Only
                            // binary text goes on to ParseAndNotify. The image check above runs
                            // separately for each packet.
                            if (packet.JsonData != null && packet.JsonData.Length > 0)
                            {
                                string jsonData = System.Text.Encoding.UTF8.GetString(packet.JsonData);
                                OnRawDataReceived?.Invoke(jsonData);
                            }
                            else if (packet.BinaryData != null && packet.BinaryData.Length > 0)
                            {
                                string textData = System.Text.Encoding.ASCII.GetString(packet.BinaryData);
                                OnRawDataReceived?.Invoke(textData);
                                ParseAndNotify(textData);
                            }
                        }
                    }
                }
                else if (ownClient.Client.Poll(0, SelectMode.SelectRead) && ownClient.Client.Available == 0)
                {
                    // A socket that polls as readable with no bytes available means the peer
                    // closed the connection.
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
                        catch (Exception ex)
                        {
                // Any read error ends the loop, and control falls through to the disconnect check
                // below.
                OnError?.Invoke($"接收数据异常: {ex.Message}");
                break;
            }
        }

            // Disconnects only when this thread's client is still current and Disconnect was not
            // already called. This avoids closing a newer connection or reporting the same
            // disconnect twice.
            if (isReceiving && tcpClient == ownClient)
            {
                OnConnectionStatusChanged?.Invoke("连接已断开");
                Disconnect();
            }
        }

        /// <summary>
        /// 解析并发送分组数据
        /// </summary>
        private void ParseAndNotify(string data)
        {
            try
            {
                // 按分隔符分割数据
                string[] segments = data.Split(dataSeparator);
                List<string> parsedData = new List<string>();

                // With ';' as the separator, "AB;?;C; D;\r\nXY\r\n;" splits into "AB", "?", "C", "
                // D", "\r\nXY\r\n" and "". The result is ["AB","D","XY"]. The single-character
                // test runs before trimming, so " D" (length 2) is kept as "D".
                foreach (string segment in segments)
                {
                    // 跳过空数据
                    if (string.IsNullOrWhiteSpace(segment))
                        continue;

                    // 如果是空字符或单个字符（可能是轮询信号），跳过
                    if (segment == "\0" || segment == "?")
                        continue;

                    // This test also covers "\0" and "?", since both are one character long.
                    if (segment.Length == 1)
                        continue; // 跳过单个字符（可能是轮询信号）

                    // Trim removes outer whitespace. The replacements also remove CR and LF inside
                    // a segment, so "A\r\nB" becomes "AB".
                    string cleanedData = segment.Trim()
                        .Replace("\r", "")
                        .Replace("\n", "");

                    if (!string.IsNullOrEmpty(cleanedData))
                    {
                        parsedData.Add(cleanedData);
                    }
                }

                // 有数据时发送当前数据段
                if (parsedData.Count > 0)
                {
                    // A new list is built on each call. The event is raised only when at least one
                    // segment survives.
                    OnParsedDataReceived?.Invoke(parsedData);
                }
            }
            catch (Exception ex)
            {
                OnError?.Invoke($"解析数据异常: {ex.Message}");
            }
        }

        /// <summary>
        /// 发送数据到服务器
        /// </summary>
        public bool SendData(string data)
        {
            // Only the isConnected flag and the stream are checked, not the socket's live state. A
            // dropped peer therefore shows up as a write exception.
            if (!isConnected || networkStream == null)
            {
                OnError?.Invoke("未连接到服务器");
                return false;
            }

            try
            {
                // Encoding.ASCII replaces non-ASCII characters with '?'.
                byte[] sendData = Encoding.ASCII.GetBytes(data);
                networkStream.Write(sendData, 0, sendData.Length);
                return true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke($"发送数据失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 异步发送数据到服务器
        /// </summary>
        public async Task<bool> SendDataAsync(string data)
        {
            if (!isConnected || networkStream == null)
            {
                OnError?.Invoke("未连接到服务器");
                return false;
            }

            try
            {
                byte[] sendData = Encoding.ASCII.GetBytes(data);
                // The same checks and encoding as SendData, with the write awaited.
                await networkStream.WriteAsync(sendData, 0, sendData.Length);
                return true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke($"发送数据失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            // The flags are cleared before closing, so the receive loop's condition fails and it
            // does not disconnect a second time.
            isReceiving = false;
            isConnected = false;

            try
            {
                // Errors while closing are swallowed, and both references are cleared either way.
                networkStream?.Close();
                tcpClient?.Close();
            }
            catch { }

            networkStream = null;
            tcpClient = null;

            // Raised on every call, even when no connection was open, including calls from Dispose
            // and from the receive thread.
            OnConnectionStatusChanged?.Invoke("已断开连接");
        }

        /// <summary>
        /// 获取连接状态
        /// </summary>
        public bool IsConnected => isConnected && tcpClient != null && tcpClient.Connected;

        /// <summary>
        /// 设置数据分隔符
        /// </summary>
        public void SetDataSeparator(char separator)
        {
            // Used from the next ParseAndNotify call onward, including for data on the current
            // connection.
            this.dataSeparator = separator;
        }

        public void Dispose()
        {
            // Only disconnects, so calling it more than once just repeats the status event.
            Disconnect();
        }
    }
}

// Stand-in for HslCommunication (Siemens S7 PLC client): the members the code uses. The client connects by TCP to the
// address given and talks a line protocol of its own with a PLC stand-in: "R <address>" -> "1" or "0", "W <address> 1|0" -> "OK".
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HslCommunication.Core.Pipe;

namespace HslCommunication
{
    public class OperateResult
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; } = "";
    }

    public class OperateResult<T> : OperateResult
    {
        public T Content { get; set; }
    }
}

namespace HslCommunication.Core.Pipe
{
    public class PipeTcpNet
    {
        readonly string host;
        readonly int port;
        TcpClient tcp;
        StreamReader reader;
        public PipeTcpNet(string ipAddress, int port) { host = ipAddress; this.port = port; }
        public int ConnectTimeOut { get; set; } = 10000;
        public int ReceiveTimeOut { get; set; } = 5000;
        public int SleepTime { get; set; }
        public int SocketKeepAliveTime { get; set; } = -1;
        public bool IsPersistentConnection { get; set; } = true;
        public IPEndPoint LocalBinding { get; set; }

        internal OperateResult Open()
        {
            Close();
            var t = LocalBinding == null ? new TcpClient() : new TcpClient(LocalBinding);
            try
            {
                if (!t.ConnectAsync(host, port).Wait(ConnectTimeOut)) throw new IOException($"Connect {host}:{port} timed out");
                t.ReceiveTimeout = ReceiveTimeOut;
                if (SocketKeepAliveTime > 0) t.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                tcp = t;
                reader = new StreamReader(t.GetStream());
                return new OperateResult { IsSuccess = true, Message = "Success" };
            }
            catch (System.Exception ex)
            {
                t.Close();
                return new OperateResult { Message = (ex.InnerException ?? ex).Message };
            }
        }

        internal OperateResult<string> Ask(string line)
        {
            lock (this)
            {
                var open = tcp == null ? Open() : new OperateResult { IsSuccess = true };
                if (!open.IsSuccess) return new OperateResult<string> { Message = open.Message };
                try
                {
                    var b = System.Text.Encoding.ASCII.GetBytes(line + "\n");
                    tcp.GetStream().Write(b, 0, b.Length);
                    if (SleepTime > 0) Thread.Sleep(SleepTime);
                    string reply = reader.ReadLine() ?? throw new IOException("Connection closed");
                    if (!IsPersistentConnection) Close();
                    return new OperateResult<string> { IsSuccess = true, Content = reply.Trim() };
                }
                catch (System.Exception ex)
                {
                    Close();
                    return new OperateResult<string> { Message = ex.Message };
                }
            }
        }

        internal void Close()
        {
            tcp?.Close();
            tcp = null;
        }
    }
}

namespace HslCommunication.Profinet.Siemens
{
    public enum SiemensPLCS { S200Smart = 5 }

    public class SiemensS7Net
    {
        /// <summary>
        /// The PLC model is ignored. In HslCommunication it selects the S7 connection settings for
        /// that model, while this client sends the same text lines for every model.
        /// </summary>
        public SiemensS7Net(SiemensPLCS siemens) { }
        public PipeTcpNet CommunicationPipe { get; set; }
        public OperateResult ConnectServer() => CommunicationPipe.Open();
        public OperateResult ConnectClose()
        {
            CommunicationPipe?.Close();
            return new OperateResult { IsSuccess = true };
        }
        public OperateResult<bool> ReadBool(string address)
        {
            var r = CommunicationPipe.Ask("R " + address);
            bool ok = r.IsSuccess && (r.Content == "1" || r.Content == "0");
            return new OperateResult<bool> { IsSuccess = ok, Content = r.Content == "1", Message = ok ? "Success" : r.Message + r.Content };
        }
        public OperateResult Write(string address, bool value)
        {
            var r = CommunicationPipe.Ask("W " + address + (value ? " 1" : " 0"));
            bool ok = r.IsSuccess && r.Content == "OK";
            return new OperateResult { IsSuccess = ok, Message = ok ? "Success" : r.Message + r.Content };
        }
    }
}

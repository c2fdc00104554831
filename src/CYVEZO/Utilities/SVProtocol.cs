/*
 * Implements a binary request/response protocol over two TCP connections, one for commands and one
 * for images. SVCommandBuilder turns a command type, data type, operator and parameters into a
 * framed packet, which TcpImageClient.SendCommand writes on the command channel once Connect has
 * finished. TcpImageClient opens both channels on a background thread, then runs one reader thread
 * per channel. Each reader feeds bytes into its own SVPacketParser, which cuts complete frames out
 * of the stream and raises them as SVParsedPayload objects through PacketReceived. Shared session
 * flags make Disconnected fire at most once per session and keep stale connect attempts and
 * readers silent.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CYVEZO.Utilities
{
    #region 数据结构

    /// <summary>
    /// Result of one frame: Ack names the frame kind ("ok", "nak", "cancel", "ack_data", "syc" or
    /// "err"), and at most the data slots that match the frame's data type are filled, the rest
    /// stay null.
    /// </summary>
    internal sealed class SVParsedPayload
    {
        public string Ack { get; set; } = "";
        public byte[] ImageData { get; set; }
        public byte[] JsonData { get; set; }
        public byte[] BinaryData { get; set; }
    }

    internal sealed class SVPacketParser
    {
        /// <summary>
        /// Holds bytes received but not yet consumed; a frame split across several reads waits here
        /// until it is complete.
        /// </summary>
        private readonly List<byte> _buf = new List<byte>(8192);

        public void Append(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++) _buf.Add(data[i]);
        }

        /// <summary>
        /// Removes every complete frame from the front of the buffer and parses it, stopping at the
        /// first incomplete one so its bytes stay for the next Append. An unknown leading byte
        /// makes the rest of the buffer unusable, so it is dropped entirely and resynchronisation
        /// only happens at a later read boundary.
        /// </summary>
        public List<SVParsedPayload> DrainPackets()
        {
            var packets = new List<SVParsedPayload>();
            while (_buf.Count > 0)
            {
                byte typeByte = _buf[0];
                int len = TryGetPacketLength(typeByte);
                if (len < 0)
                {
                    _buf.Clear();
                    break;
                }
                // Zero means the header itself is still incomplete, so the frame length cannot be
                // read yet.
                if (len == 0) break;
                if (_buf.Count < len) break;

                // Copy out before removing, because RemoveRange shifts the remaining bytes to
                // index 0 for the next loop pass.
                byte[] pkt = _buf.GetRange(0, len).ToArray();
                _buf.RemoveRange(0, len);
                var p = ParsePacket(pkt);
                packets.Add(p);
            }
            return packets;
        }

        /// <summary>
        /// Returns the full frame length for the leading type byte, 0 when more bytes are needed to
        /// know it, or -1 when the stream cannot be parsed. Data frames have a 6-byte header with a
        /// little-endian length at bytes 2–5: bytes 2–5 of 10 00 00 00 give 16, so the frame is 22
        /// bytes.
        /// </summary>
        private int TryGetPacketLength(byte type)
        {
            switch ((SVRes)type)
            {
                case SVRes.ACK:
                case SVRes.NAK:
                case SVRes.CAN:
                    return 1;
                case SVRes.ACKData:
                case SVRes.NAKData:
                    if (_buf.Count < 6) return 0;
                    uint postLen = ReadLE32(_buf, 2);
                    // Lengths above 32 MiB (33554432 bytes) are rejected and the buffer discarded
                    // instead of waiting for that many bytes.
                    if (postLen > 33554432) { _buf.Clear(); return -1; }
                    return 6 + (int)postLen;
                // SYC frames use an 8-byte header with the length at bytes 4–7, so a length of 16
                // gives 24 bytes in total.
                case SVRes.SYC:
                    if (_buf.Count < 8) return 0;
                    uint psLen = ReadLE32(_buf, 4);
                    if (psLen > 33554432) { _buf.Clear(); return -1; }
                    return 8 + (int)psLen;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Decodes one frame that DrainPackets has already sized, so the header fields are known to
        /// be present; any exception still only marks the result "err" instead of stopping the
        /// reader.
        /// </summary>
        private static SVParsedPayload ParsePacket(byte[] data)
        {
            var p = new SVParsedPayload();
            try
            {
                var resType = (SVRes)data[0];
                switch (resType)
                {
                    case SVRes.ACK: p.Ack = "ok"; break;
                    case SVRes.NAK: p.Ack = "nak"; break;
                    case SVRes.CAN: p.Ack = "cancel"; break;
                    case SVRes.ACKData:
                    case SVRes.NAKData:
                        // A NAKData frame reports "nak" just like a bare NAK, but keeps its
                        // attached data.
                        p.Ack = resType == SVRes.ACKData ? "ack_data" : "nak";
                        var dt = (SVDataType)data[1];
                        uint postLen = ReadLE32(data, 2);
                        var postData = Slice(data, 6, (int)postLen);
                        FillPayload(p, dt, postData);
                        break;
                    case SVRes.SYC:
                        p.Ack = "syc";
                        // In SYC frames the data type sits at byte 3 rather than byte 1 as in
                        // ACKData/NAKData.
                        var psDt = (SVDataType)data[3];
                        uint psLen = ReadLE32(data, 4);
                        var psData = Slice(data, 8, (int)psLen);
                        FillPayload(p, psDt, psData);
                        break;
                    default:
                        p.Ack = "err";
                        break;
                }
            }
            catch { p.Ack = "err"; }
            return p;
        }

        /// <summary>
        /// Routes a frame body into the payload slots by data type; combined types split the body
        /// at the first SVConst.GS byte, and a data type not listed leaves every slot null.
        /// </summary>
        private static void FillPayload(SVParsedPayload p, SVDataType dt, byte[] bytes)
        {
            switch (dt)
            {
                case SVDataType.Image: p.ImageData = bytes; break;
                case SVDataType.JSON: p.JsonData = bytes; break;
                case SVDataType.Binary:
                case SVDataType.Text: p.BinaryData = bytes; break;
                case SVDataType.File:
                    int fi = IndexOf(bytes, SVConst.GS);
                    // Keeps only what follows the first separator; with no separator, or a
                    // separator as the very last byte, the whole body is kept.
                    p.BinaryData = (fi >= 0 && fi + 1 < bytes.Length) ? Slice(bytes, fi + 1, bytes.Length - fi - 1) : bytes;
                    break;
                // JSON comes before the first separator and image bytes after it; without a
                // separator the whole body is treated as image.
                case SVDataType.JSONImage:
                    int ji = IndexOf(bytes, SVConst.GS);
                    if (ji >= 0)
                    {
                        p.JsonData = Slice(bytes, 0, ji);
                        p.ImageData = Slice(bytes, ji + 1, bytes.Length - ji - 1);
                    }
                    else p.ImageData = bytes;
                    break;
                case SVDataType.JSONBin:
                    int jbi = IndexOf(bytes, SVConst.GS);
                    if (jbi >= 0)
                    {
                        p.JsonData = Slice(bytes, 0, jbi);
                        p.BinaryData = Slice(bytes, jbi + 1, bytes.Length - jbi - 1);
                    }
                    else p.BinaryData = bytes;
                    break;
            }
        }

        /// <summary>
        /// Little-endian: bytes 01 02 00 00 give 0x0201 = 513.
        /// </summary>
        private static uint ReadLE32(List<byte> buf, int offset) =>
            (uint)(buf[offset] | (buf[offset + 1] << 8) | (buf[offset + 2] << 16) | (buf[offset + 3] << 24));

        private static uint ReadLE32(byte[] buf, int offset) =>
            (uint)(buf[offset] | (buf[offset + 1] << 8) | (buf[offset + 2] << 16) | (buf[offset + 3] << 24));

        /// <summary>
        /// Returns a new array; Buffer.BlockCopy throws if the range runs past the source, which
        /// ParsePacket turns into "err".
        /// </summary>
        private static byte[] Slice(byte[] src, int offset, int length)
        {
            var dst = new byte[length];
            Buffer.BlockCopy(src, offset, dst, 0, length);
            return dst;
        }

        /// <summary>
        /// Linear search for the first occurrence only, so later separator bytes stay inside the
        /// second part.
        /// </summary>
        private static int IndexOf(byte[] bytes, byte value)
        {
            for (int i = 0; i < bytes.Length; i++)
                if (bytes[i] == value) return i;
            return -1;
        }
    }

    #endregion

    // ==================== 链式命令构建器 ====================
    internal sealed class SVCommandBuilder
    {
        /// <summary>
        /// Fluent builder for one command packet; each With call overwrites one field and returns
        /// the same builder, and fields never set keep the defaults below.
        /// </summary>
        private SVCommandType _cmdType = SVCommandType.S;
        private SVDataType _dataType = SVDataType.JSON;
        private SVOperator _op = SVOperator.Write;
        private string _affect = "A";
        private object _params;

        public SVCommandBuilder WithCommandType(SVCommandType t) { _cmdType = t; return this; }
        public SVCommandBuilder WithDataType(SVDataType t) { _dataType = t; return this; }
        public SVCommandBuilder WithOperator(SVOperator op) { _op = op; return this; }
        public SVCommandBuilder WithAffectType(string a) { _affect = a; return this; }
        public SVCommandBuilder WithParams(object parameters) { _params = parameters; return this; }

        /// <summary>
        /// Frame layout: 0x16, command type, data type, operator, payload length as 4 little-endian
        /// bytes, then the UTF-8 JSON payload. A 30-byte payload gives bytes 4–7 of 1E 00 00 00 and
        /// a 38-byte packet.
        /// </summary>
        public byte[] Build()
        {
            var jsonBytes = BuildPayload();
            var buf = new byte[8 + jsonBytes.Length];
            buf[0] = 0x16;
            buf[1] = (byte)_cmdType;
            buf[2] = (byte)_dataType;
            buf[3] = (byte)_op;
            uint len = (uint)jsonBytes.Length;
            buf[4] = (byte)(len & 0xFF);
            buf[5] = (byte)((len >> 8) & 0xFF);
            buf[6] = (byte)((len >> 16) & 0xFF);
            buf[7] = (byte)((len >> 24) & 0xFF);
            Buffer.BlockCopy(jsonBytes, 0, buf, 8, jsonBytes.Length);
            return buf;
        }

        /// <summary>
        /// Wraps the serialised parameters and the affect string in a JSON object with the keys
        /// Parameters and AffectType.
        /// </summary>
        private byte[] BuildPayload()
        {
            string paramJson = SerialiseSimple(_params);
            string payload = "{\"Parameters\":" + paramJson + ",\"AffectType\":\"" + _affect + "\"}";
            return Encoding.UTF8.GetBytes(payload);
        }

        /// <summary>
        /// Small recursive JSON writer: null, booleans, strings (backslash and quote escaped),
        /// numbers and dictionaries are handled. A dictionary holding exp = 100 and on = true
        /// becomes {"exp":100,"on":true}.
        /// </summary>
        private static string SerialiseSimple(object obj)
        {
            if (obj == null) return "null";
            if (obj is bool b) return b ? "true" : "false";
            if (obj is string s) return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            // Numbers use the default ToString, so other numeric types such as short or decimal
            // fall through to the quoted-string branch below.
            if (obj is int || obj is long || obj is double || obj is float) return obj.ToString();
            if (obj is System.Collections.IDictionary dict)
            {
                var sb = new StringBuilder("{");
                bool first = true;
                foreach (System.Collections.DictionaryEntry kv in dict)
                {
                    if (!first) sb.Append(',');
                    sb.Append('"').Append(kv.Key.ToString()).Append("\":");
                    sb.Append(SerialiseSimple(kv.Value));
                    first = false;
                }
                sb.Append('}');
                return sb.ToString();
            }
            // Any other type, including lists and arbitrary objects, is written as its ToString
            // text in quotes.
            return "\"" + obj.ToString() + "\"";
        }
    }

    #region 事件参数

    /// <summary>
    /// Carries one parsed frame to PacketReceived handlers; frames from both channels arrive
    /// through the same event.
    /// </summary>
    internal sealed class PayloadEventArgs : EventArgs
    {
        public SVParsedPayload Payload { get; }
        public PayloadEventArgs(SVParsedPayload p) { Payload = p; }
    }

    /// <summary>
    /// Carries a human-readable reason built from the failing channel name or a connect exception
    /// message.
    /// </summary>
    internal sealed class DisconnectEventArgs : EventArgs
    {
        public string Reason { get; }
        public DisconnectEventArgs(string reason) { Reason = reason; }
    }

    #endregion
    // ==================== TCP 客户端 ====================
    internal sealed class TcpImageClient : IDisposable
    {
        /// <summary>
        /// Each channel connect waits up to 5 seconds, so opening both can take up to about 10
        /// seconds.
        /// </summary>
        private const int ConnectTimeoutMs = 5000;
        private const int ReadBufferSize = 65536;

        private TcpClient _cmdClient;
        private TcpClient _imgClient;
        private Thread _cmdThread;
        private Thread _imgThread;
        /// <summary>
        /// Set before sockets are closed on purpose, so reader threads that fail afterwards exit
        /// quietly.
        /// </summary>
        private volatile bool _shouldStop;
        /// <summary>
        /// 0 or 1, switched with Interlocked so Disconnected fires at most once per session;
        /// Connect resets it.
        /// </summary>
        private int _disconnectFired;
        /// <summary>
        /// Identifies the newest connect attempt; an older attempt that finishes later sees it is
        /// no longer current and throws its sockets away.
        /// </summary>
        private volatile Thread _connectThread;
        private readonly object _sessionLock = new object();

        public event EventHandler Connected;
        public event EventHandler<DisconnectEventArgs> Disconnected;
        public event EventHandler<PayloadEventArgs> PacketReceived;

        /// <summary>
        /// Returns immediately; the outcome is reported later through Connected or Disconnected on
        /// another thread. The lock makes concurrent Connect calls take turns tearing down and
        /// starting sessions.
        /// </summary>
        public void Connect(string ip, ushort commandPort = SVConst.CommandPort, ushort imagePort = SVConst.ImagePort)
        {
            lock (_sessionLock)
            {
                // Any previous session is closed first, and without raising Disconnected, because
                // _shouldStop is set before its sockets close.
                Disconnect();
                _shouldStop = false;
                _disconnectFired = 0;

                var connectThread = new Thread(() => OpenBothChannels(ip, commandPort, imagePort))
                {
                    IsBackground = true,
                    Name = "SV-connect"
                };
                _connectThread = connectThread;
                connectThread.Start();
            }
        }

        /// <summary>
        /// Closes both channels without raising Disconnected; the reader threads see the closed
        /// sockets and exit.
        /// </summary>
        public void Disconnect()
        {
            _shouldStop = true;
            CloseClient(ref _cmdClient);
            CloseClient(ref _imgClient);
        }

        public void Dispose() => Disconnect();

        /// <summary>
        /// Returns false when not connected or when the write throws; nothing is queued or retried.
        /// </summary>
        public bool SendCommand(byte[] packet)
        {
            // Local copy so a concurrent CloseClient setting the field to null cannot cause a null
            // reference between the check and the write.
            var client = _cmdClient;
            if (client == null || !client.Connected) return false;
            try
            {
                var ns = client.GetStream();
                ns.Write(packet, 0, packet.Length);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs on the connect thread: opens command then image channel, publishes both clients
        /// under the lock, raises Connected, then starts one reader thread per channel.
        /// </summary>
        private void OpenBothChannels(string ip, ushort cmdPort, ushort imgPort)
        {
            TcpClient cmd = null, img = null;
            try
            {
                cmd = ConnectWithTimeout(ip, cmdPort);
                if (_shouldStop) { CloseClient(ref cmd); return; }

                img = ConnectWithTimeout(ip, imgPort);
                if (_shouldStop) { CloseClient(ref cmd); CloseClient(ref img); return; }
            }
            catch (Exception ex)
            {
                CloseClient(ref cmd);
                CloseClient(ref img);
                // Only the newest attempt reports failure; a superseded attempt fails silently.
                if (Thread.CurrentThread == _connectThread)
                    RaiseDisconnected("连接失败: " + ex.Message);
                return;
            }

            lock (_sessionLock)
            {
                // A Disconnect or newer Connect may have happened while connecting; then these
                // sockets are closed instead of replacing the current ones.
                if (_shouldStop || Thread.CurrentThread != _connectThread) { CloseClient(ref cmd); CloseClient(ref img); return; }
                _cmdClient = cmd;
                _imgClient = img;
            }

            // Raised before the reader threads start, on the connect thread.
            Connected?.Invoke(this, EventArgs.Empty);

            _cmdThread = new Thread(() => ReadLoop(cmd, "cmd"))
            { IsBackground = true, Name = "SV-cmd-rx" };
            _imgThread = new Thread(() => ReadLoop(img, "img"))
            { IsBackground = true, Name = "SV-img-rx" };
            _cmdThread.Start();
            _imgThread.Start();
        }

        /// <summary>
        /// BeginConnect plus a bounded wait gives a timeout; on timeout the client is closed and a
        /// TimeoutException carries ip and port.
        /// </summary>
        private static TcpClient ConnectWithTimeout(string ip, ushort port)
        {
            var client = new TcpClient();
            var ar = client.BeginConnect(ip, port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeoutMs) || !client.Connected)
            {
                client.Close();
                throw new TimeoutException($"连接 {ip}:{port} 超时");
            }
            client.EndConnect(ar);
            // Disables Nagle so short command packets go out without delay; the receive buffer
            // matches the read buffer size.
            client.NoDelay = true;
            client.ReceiveBufferSize = ReadBufferSize;
            return client;
        }

        /// <summary>
        /// Blocks on Read until data, end of stream, an exception or a stop request; each channel
        /// has its own parser, so frames from the two streams never mix.
        /// </summary>
        private void ReadLoop(TcpClient client, string channelName)
        {
            var parser = new SVPacketParser();
            byte[] buffer = new byte[ReadBufferSize];

            try
            {
                var ns = client.GetStream();
                while (!_shouldStop)
                {
                    int n = ns.Read(buffer, 0, buffer.Length);
                    if (n <= 0) break;

                    parser.Append(buffer, 0, n);
                    // Handlers run on this reader thread, and a slow handler delays reading of
                    // this channel.
                    foreach (var pkt in parser.DrainPackets())
                        PacketReceived?.Invoke(this, new PayloadEventArgs(pkt));
                }
            }
            catch (Exception) { }

            // Reports loss only when the session is still wanted and this socket still belongs to
            // it; readers of a replaced session end silently.
            if (!_shouldStop && (client == _cmdClient || client == _imgClient))
                RaiseDisconnected($"{channelName} 通道断开");
        }

        /// <summary>
        /// Tears down both channels for whichever reader loses first; closing both makes the other
        /// reader fail, and since _shouldStop is now true it does not report again.
        /// </summary>
        private void RaiseDisconnected(string reason)
        {
            if (Interlocked.CompareExchange(ref _disconnectFired, 1, 0) == 0)
            {
                _shouldStop = true;
                CloseClient(ref _cmdClient);
                CloseClient(ref _imgClient);
                Disconnected?.Invoke(this, new DisconnectEventArgs(reason));
            }
        }

        private static void CloseClient(ref TcpClient client)
        {
            // Exchange takes the reference and nulls the field in one step, so concurrent callers
            // close a given client only once.
            var c = Interlocked.Exchange(ref client, null);
            if (c != null)
            {
                try { c.Close(); } catch { }
            }
        }
    }
}

// Stand-in for the ModuleTech RFID reader SDK: the members Forms/RFID_SCAN.cs uses. Reader.Create connects by TCP to
// "host[:port]" (port 8086 when none is given) and fails when nothing listens; it talks a line protocol of its own with a
// reader stand-in: "GET <param>" -> value; "START" -> one EPC hex per line until "STOP" -> "STOPPED".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ModuleTech
{
    /// <summary>
    /// Reader keeps one TCP connection for both GET requests and the background thread that
    /// StartReading starts. That thread raises TagsRead once for each nonblank line, each time with
    /// a single tag, until STOPPED arrives. It sends failures to ReadException unless StopReading
    /// or Disconnect has set the stopping flag first. ParamSet values stay local and answer later
    /// ParamGet calls without a GET. ReaderExceptionChecker counts AddErr calls that fall inside
    /// the last given seconds.
    /// </summary>
    public enum Region { UNSPEC }
    public enum TagProtocol { GEN2 }

    public struct AntPower
    {
        public byte AntId;
        public ushort ReadPower;
        public ushort WritePower;
    }

    public class SimpleReadPlan
    {
        public SimpleReadPlan(TagProtocol protocol, int[] ants) { }
    }

    public class BackReadOption
    {
        public class FastReadTagMetaData { }
        public bool IsFastRead { get; set; }
        public int ReadDuration { get; set; }
        public int ReadInterval { get; set; }
        public FastReadTagMetaData FRTMetadata { get; set; }
    }

    public class TagReadData
    {
        internal TagReadData(string epc) { EPCString = epc; }
        public string EPCString { get; }
    }

    public class Reader
    {
        readonly TcpClient tcp;
        readonly StreamReader reader;
        readonly StreamWriter writer;
        readonly Dictionary<string, object> set = new Dictionary<string, object>();
        Thread reading;
        volatile bool stopping;

        Reader(string address)
        {
            Address = address;
            var hp = address.Split(':');
            tcp = new TcpClient();
            if (!tcp.ConnectAsync(hp[0], hp.Length > 1 ? int.Parse(hp[1]) : 8086).Wait(3000))
            {
                tcp.Close();
                throw new IOException("Connect to reader " + address + " timed out");
            }
            reader = new StreamReader(tcp.GetStream());
            writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\n" };
        }

        public static Reader Create(string address, Region region, byte antCount)
        {
            try { return new Reader(address); }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        public string Address { get; }
        public event EventHandler<TagsReadEventArgs> TagsRead;
        public event EventHandler<ReadExceptionEventArgs> ReadException;

        public void ParamSet(string paramName, object val) => set[paramName] = val;
        public object ParamGet(string paramName)
        {
            if (set.TryGetValue(paramName, out var v)) return v;
            writer.WriteLine("GET " + paramName);
            string s = reader.ReadLine() ?? throw new IOException("Reader closed the connection");
            return int.TryParse(s, out int n) ? n : (object)s;
        }

        public void StartReading()
        {
            stopping = false;
            writer.WriteLine("START");
            reading = new Thread(() =>
            {
                try
                {
                    for (string s; (s = reader.ReadLine()) != "STOPPED";)
                        if (s == null) throw new IOException("Reader closed the connection");
                        else if (s.Trim() != "") TagsRead?.Invoke(this, new TagsReadEventArgs(new[] { new TagReadData(s.Trim()) }));
                }
                catch (Exception ex)
                {
                    if (!stopping) ReadException?.Invoke(this, new ReadExceptionEventArgs(ex));
                }
            }) { IsBackground = true };
            reading.Start();
        }

        public void StopReading()
        {
            stopping = true;
            writer.WriteLine("STOP");
            reading?.Join(3000);
        }

        public void Disconnect()
        {
            stopping = true;
            tcp.Close();
        }

        public class TagsReadEventArgs : EventArgs
        {
            internal TagsReadEventArgs(TagReadData[] tags) { Tags = tags; }
            public TagReadData[] Tags { get; }
        }

        public class ReadExceptionEventArgs : EventArgs
        {
            internal ReadExceptionEventArgs(Exception ex) { ReaderException = ex; }
            public Exception ReaderException { get; }
        }
    }

    // the SDK's helper: trips once maxErrs errors fell within the last seconds
    public class ReaderExceptionChecker
    {
        readonly int maxErrs, seconds;
        readonly Queue<DateTime> errs = new Queue<DateTime>();
        public ReaderExceptionChecker(int maxErrs, int seconds) { this.maxErrs = maxErrs; this.seconds = seconds; }
        public void AddErr() => errs.Enqueue(DateTime.Now);
        public bool IsTrigger()
        {
            while (errs.Count > 0 && errs.Peek() < DateTime.Now.AddSeconds(-seconds)) errs.Dequeue();
            return errs.Count >= maxErrs;
        }
    }
}

/*
 * Checks the contents of an outer carton against records in a MySQL table, one scanned code at a
 * time. Codes come from a serial scanner or from a TCP client that sends text with an "epc" value.
 * Both paths drop noise and hand the text to ProcessReceivedData on the UI thread, which
 * normalises it with HandleUDI and looks it up by UDI1 or UDI2. The first accepted scan must be a
 * carton: its children fill up to ten rows marked missing, and later scans of those children turn
 * their rows green. The labels themselves hold this state, so ClearData is the reset between
 * cartons, while separate buttons add records and store or start the TCP endpoint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using thinger.DataConvertLib;
using System.Timers;
using System.Windows.Forms;
using CYVEZO.Utilities;
using System.Configuration;
using NPOI.SS.Formula.Functions;
using System.Data;
using Entitys;
using CYVEZO.Forms;
using System.Reflection;
using Sunny.UI;
using System.Speech.Synthesis;
using ICSharpCode.SharpZipLib.Core;
using static CYVEZO.Forms.UDI_CHECK_4;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Net;

namespace CYVEZO.Forms
{
    public class UDI_CHECK_3 : UIForm
    {
        /// <summary>
        /// Rate and voice are set on load, the voice button pauses and resumes it, and FormClosing
        /// disposes it.
        /// </summary>
        SpeechSynthesizer synth = new SpeechSynthesizer();
        /// <summary>
        /// Created in the Load handler, so FormClosing relies on Load having run. SplitUDI also
        /// edits its Code text when a lot ends in a literal "&lt;GS&gt;".
        /// </summary>
        ScannerUtility scannerUtility;
        /// <summary>
        /// Shared by the UI thread and the server thread. StartServer sets it, StopServer clears
        /// it, and both server loops check it on every pass.
        /// </summary>
        bool isRunning;
        /// <summary>
        /// The current listener. The server thread compares it with the listener it captured, so a
        /// thread left over from an earlier StartServer neither reports errors nor calls
        /// StopServer.
        /// </summary>
        private TcpListener listener;
        /// <summary>
        /// The most recently accepted client and its stream. Each accept overwrites both, and
        /// StopServer closes them to unblock a pending Read.
        /// </summary>
        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// Touched only by the server thread.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();
        /// <summary>
        /// One row of the table that AddTable creates. UDI1 is the key and UDI2 is an alternate
        /// code for the same record. TOP_UDI holds the UDI1 of the carton an item belongs to, and
        /// an empty TOP_UDI marks the record itself as a carton.
        /// </summary>
        public class UDI_IKUN
        {
            /// <summary>
            /// 必填
            /// 英文名称、必填、主键、数据库字段
            /// </summary>
            [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string UDI1 { get; set; }

            /// <summary>
            /// 可为空
            /// 英文名称、可为空、数据库字段
            /// </summary>
            public string UDI2 { get; set; }

            /// <summary>
            /// 必填
            /// 英文名称、必填、数据库字段
            /// </summary>
            public string PROC_NAME { get; set; }

            /// <summary>
            /// 可为空
            /// 英文名称、可为空、数据库字段
            /// </summary>
            public string MODEL { get; set; }

            /// <summary>
            /// 可为空
            /// 英文名称、可为空、数据库字段
            /// </summary>
            public string TOP_UDI { get; set; }
        }

        /// <summary>
        /// Shared client for table creation and record inserts. IsAutoCloseConnection opens and
        /// closes a connection around each command, so no connection is held between calls. The
        /// connection string is read while the form is constructed, so a missing key throws on
        /// ToString at that point.
        /// </summary>
        SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        /// <summary>
        /// Load is wired here. The designer code below wires only FormClosing and the button
        /// clicks.
        /// </summary>
        public UDI_CHECK_3()
        {
            InitializeComponent();
            this.Load += UDI_CHECK_3_Load;
        }

        /// <summary>
        /// Runs once when the form first loads. It ensures the table, blanks the labels, opens the
        /// scanner port and sets up speech, in that order, so the table exists before any lookup
        /// can run.
        /// </summary>
        private void UDI_CHECK_3_Load(object sender, EventArgs e)
        {
            AddTable();
            // C1 starts with designer text. If it were left as is, the first scan would be taken
            // as an item of a carton named by that text, and it would be ignored.
            ClearData();
            scannerUtility = new ScannerUtility();
            string serialPortName = ConfigurationManager.AppSettings["udi_report_port"].ToString();
            // An empty report port falls back to the general scanner port setting.
            if (serialPortName == "") serialPortName = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            // Throws when ScannerBaudRate is missing or not a number, which stops the rest of
            // Load.
            scannerUtility.SerialPortValue(serialPortName, Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (scannerUtility.Open())
            {
                // The handler is attached only if the port opened. Without a scanner, only the
                // network reader feeds scans.
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived;
            }
            //配置语速（-10 至 10）  
            synth.Rate = -2;
            string v = synth.Voice.Name;
            // Reports through a message box when the voice is not installed, and then keeps the
            // default voice.
            ChangeVoice("Microsoft Huihui Desktop");
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, where the labels must not be
        /// touched. BeginInvoke queues Sp_Receiving on the UI thread and returns at once, so a scan
        /// that raises several events queues one call per event.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // 将处理方法异步传递到UI线程执行（异步：因为ReceiveData方法里有写操作，不要影响主UI线程运行）
            this.BeginInvoke(new EventHandler(Sp_Receiving));
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke, so the sleep below blocks the form for 200
        /// ms.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                // Calls queued by the extra events of one scan find the buffer already read and
                // discarded, so only the first of them does any work.
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    String strIncoming = "";
                    // Waits so the rest of a scan reaches the buffer before ReadExisting. Anything
                    // still arriving later is lost by DiscardInBuffer.
                    System.Threading.Thread.Sleep(200);
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                    scannerUtility.serialPort.DiscardInBuffer();
                    // Single characters, NULs, "?" and whitespace-only reads are scanner noise and
                    // are dropped without any sound.
                    if (strIncoming == "\0" || strIncoming == "?")
                        return;
                    if (strIncoming.Length == 1)
                        return;
                    if (strIncoming.Trim().Replace("\r", "").Replace("\n", "") == "")
                        return;
                    // 使用异步操作来处理数据，避免阻塞主UI线程
                    Task.Run(() =>
                    {
                        // Invoke runs on a pool thread and waits there for the UI thread, so
                        // ProcessReceivedData starts only after this handler returns. Its result
                        // is ignored.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            ProcessReceivedData(strIncoming);
                        }));
                    });
                }
            }
            catch (Exception ex)
            {
                // Console output is visible only when a console is attached.
                Console.WriteLine("接收数据时出错: " + ex.Message);
                // The error sound plays on its own background thread so the caller does not wait
                // on file loading.
                Thread thread = new Thread(new ThreadStart(PlayErrorSound));
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// IF NOT EXISTS makes this safe to run on every load. The TOP_UDI index serves the child
        /// lookup by carton.
        /// </summary>
        private void AddTable()
        {
            // Each code column holds up to 50 characters, and only UDI1 and PROC_NAME are
            // required.
            string sql = @"CREATE TABLE IF NOT EXISTS UDI_IKUN (UDI1 VARCHAR(50) NOT NULL, UDI2 VARCHAR(50) NULL, PROC_NAME VARCHAR(50) NOT NULL, MODEL VARCHAR(50) NULL, TOP_UDI VARCHAR(50) NULL, PRIMARY KEY (UDI1), INDEX idx_top_udi (TOP_UDI))";
            db.Ado.ExecuteCommand(sql);
        }
        /// <summary>
        /// Compares against the exact names of the installed voices, so any difference in spelling
        /// counts as not installed.
        /// </summary>
        private void ChangeVoice(string voiceName)
        {
            if (synth.GetInstalledVoices().Any(v => v.VoiceInfo.Name == voiceName))
            {
                synth.SelectVoice(voiceName);
            }
            else { 
                MessageBox.Show("该语音不可用");
            }
        }
        /// <summary>
        /// Must run on the UI thread because it reads and writes labels, and both callers marshal
        /// to it. Returns false when the code is not found, belongs to another carton, is an item
        /// scanned before any carton, or throws. Returns true otherwise.
        /// </summary>
        bool ProcessReceivedData(string strIncoming)
        {
            strIncoming = HandleUDI(strIncoming);
            // A fresh client per scan. Calls may come from both the serial and the network paths.
            SqlSugar.SqlSugarClient db_ = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                // Look up the scan by primary code first, then by its alias in UDI2, so either
                // printed form of an item resolves to the same record.
                UDI_IKUN udi = db_.Queryable<UDI_IKUN>().Where(x => x.UDI1 == strIncoming).First();
                // SqlSugar's First yields null when no row matches. The alias lookup runs only
                // then, and a code found in neither column ends here with false.
                if (udi == null) udi = db_.Queryable<UDI_IKUN>().Where(x => x.UDI2 == strIncoming).First();
                if (udi == null) return false;
                // C1 holds the loaded carton code. While it is empty, the next scan must be an
                // outer carton. Once it is set, every scan is treated as an item of that carton.
                if (C1.Text != "")
                { 
                    // An item whose TOP_UDI differs from the loaded carton is ignored, so nothing
                    // gets marked.
                    if(C1.Text != udi.TOP_UDI) return false;
                    // Items are matched to rows by product name, and the first E row starting with
                    // PROC_NAME that is still missing wins. An item already shown in a W row is
                    // not marked again.
                    if (Enumerable.Range(1, 10).Any(n => (pnlUDIInfo2.Controls.Find("W" + n, true).FirstOrDefault() as UILabel)?.Text == udi.UDI1)) return true;
                    // Walks rows 1 to 10 in order, so when two missing rows share a product name,
                    // the lower-numbered one is marked first.
                    for (int i = 1; i <= 10; i++)
                    {
                        string ctr11 = "E" + i;
                        UILabel ctrl3 = pnlUDIInfo2.Controls.Find(ctr11, true).FirstOrDefault() as UILabel ?? null;
                        // A row left empty by ClearData has no missing suffix, so it is never
                        // marked.
                        if (ctrl3.Text.StartsWith(udi.PROC_NAME) && ctrl3.Text.Contains("缺失"))
                        {
                            // For example, "PartA缺失，SN为123" becomes "PartA，SN为123". The row then
                            // no longer holds the missing marker, and later scans skip it.
                            ctrl3.Text = ctrl3.Text.Replace("缺失", "");
                            ctrl3.BackColor = Color.Green;
                            string ctr = "W" + i;
                            UILabel ctrl2 = pnlUDIInfo2.Controls.Find(ctr, true).FirstOrDefault() as UILabel ?? null;
                            // The W label keeps the item's UDI1 even when the item was scanned by
                            // its alias. The duplicate check above compares against that value.
                            ctrl2.Text = udi.UDI1;
                            ctrl2.BackColor = Color.Green;
                            return true;
                        }
                    }
                    // Returns true even when no row matched. The return value only reports that a
                    // record was found.
                    return true;
                }
                else
                {
                    // A record with a parent is an item, not a carton. Scanning it first is
                    // refused until a carton is loaded. An empty TOP_UDI counts as a carton. A
                    // null TOP_UDI does not.
                    if (udi.TOP_UDI != "")
                    {
                        // No label changes here, so C1 stays empty and the next scan is again
                        // taken as a carton.
                        ShowErrorDialog("请先扫描外箱码！");
                        return false;
                    }
                    // C1 keeps udi.UDI1, whichever code was scanned. Later items are compared
                    // against it, so a carton scanned by its alias accepts the same items.
                    C1.Text = udi.UDI1;
                    // C4 repeats the carton's UDI1 and C5 shows its alias.
                    C2.Text = udi.PROC_NAME;
                    C3.Text = udi.MODEL;
                    C4.Text = udi.UDI1;
                    C5.Text = udi.UDI2;
                    // Children are looked up by the carton's UDI1, whichever code was scanned.
                    List<UDI_IKUN> list = db_.Queryable<UDI_IKUN>().Where(x => x.TOP_UDI == udi.UDI1).ToList();
                    // k numbers the rows from 1. Only L1–L10, W1–W10 and E1–E10 exist, so an
                    // eleventh child finds no label. Its null reference is swallowed by the empty
                    // catch, and that child is not shown.
                    int k = 1;
                    // Rows from an earlier carton are not cleared here. This branch runs only
                    // while C1 is empty, and in this form only ClearData empties C1, blanking
                    // every row at the same time. No order is applied to the query, so rows follow
                    // the order the database returns. A carton without children leaves every row
                    // blank, so no later scan can mark anything.
                    foreach (UDI_IKUN u in list)
                    {
                        try
                        {
                            string ctr1 = "L" + k;
                            UILabel ctrl1 = pnlUDIInfo2.Controls.Find(ctr1, true).FirstOrDefault() as UILabel ?? null;
                            // The L label shows the row number, starting at 1.
                            ctrl1.Text = k.ToString();
                            string ctr = "W" + k;
                            UILabel ctrl2 = pnlUDIInfo2.Controls.Find(ctr, true).FirstOrDefault() as UILabel ?? null;
                            // Red rows that read missing are the children not yet scanned. The
                            // match loop above turns them green.
                            ctrl2.Text = "缺失";
                            ctrl2.BackColor = Color.PaleVioletRed;
                            string ctr11 = "E" + k;
                            UILabel ctrl3 = pnlUDIInfo2.Controls.Find(ctr11, true).FirstOrDefault() as UILabel ?? null;
                            // SplitUDI returns null on a parse error. Such a child is still listed,
                            // with an empty SN, and k is advanced.
                            UDI_CHECK_1.UDIModelExt model = SplitUDI(u.UDI1);
                            // The match loop reads this text, so it must start with PROC_NAME and
                            // contain the missing marker. For example, PROC_NAME "PartA" with
                            // serial "0001" gives "PartA缺失，SN为0001".
                            ctrl3.Text = u.PROC_NAME + "缺失，SN为" + model?.UID_21;
                            ctrl3.BackColor = Color.PaleVioletRed;
                            k++;
                        }
                        catch
                        { 
                        
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any database or parse exception is reported as a code from another company, not
                // as a connection error.
                ShowErrorTip("非本公司UDI，请注意！", 3000);
                return false;
            }
            // Reached after a carton loads. The item branch returns earlier.
            return true;
        }

        /// <summary>
        /// Labels whose names start with T or R are titles and captions and keep their text. All
        /// other labels are blanked and reset to the panel colour.
        /// </summary>
        private void ClearData()
        {
            // pnlUDIInfo1 holds the C and R labels. Its buttons are skipped because they are not
            // labels.
            foreach (Control ctrl in pnlUDIInfo1.Controls)
            {
                if (ctrl is UILabel && !ctrl.Name.StartsWith("T") && !ctrl.Name.StartsWith("R"))
                {
                    ctrl.Text = "";
                    // 243, 249, 255 is the background the designer gives every label, so resetting
                    // to it removes the red and green row marks.
                    ctrl.BackColor = Color.FromArgb(243, 249, 255);
                }
            }
            // pnlUDIInfo2 holds the L, W and E rows plus T2 and T21. The T prefix keeps those two.
            foreach (Control ctrl in pnlUDIInfo2.Controls)
            {
                if (ctrl is UILabel && !ctrl.Name.StartsWith("T") && !ctrl.Name.StartsWith("R"))
                {
                    ctrl.Text = "";
                    ctrl.BackColor = Color.FromArgb(243, 249, 255);
                }
            }
        }
        /// <summary>
        /// Normalises a scan before lookup. A group separator in front of AI 01, 11, 17 or 10 is
        /// dropped, as are spaces, brackets and line ends. For example,
        /// "(01)06971234560018(11)250923" becomes "010697123456001811250923". A group separator
        /// before 21 is kept, and SplitUDI relies on it.
        /// </summary>
        string HandleUDI(string code)
        {
            string old = code;
            code = code.Replace("\x001D01", "01");
            code = code.Replace("\x001D11", "11");
            code = code.Replace("\x001D17", "17");
            code = code.Replace("\x001D10", "10");
            // Spaces are removed anywhere in the code, including inside a lot or a serial.
            code = code.Replace(" ", "");
            code = code.Replace("(", "");
            code = code.Replace(")", "");
            code = code.Replace("\n", "");
            code = code.Replace("\r", "");
            // Text with a colon keeps only what follows the first colon. For example,
            // "UDI:0106..." becomes "0106...". A colon that opens "://" (the link in AI 91) is
            // part of the code.
            if (AnalysisUDI.HasScanPrefix(code))
            {
                // Splitting into at most two parts keeps any later colons inside the code.
                code = code.Split(new[] { ':' }, 2)[1];
            }
            return code;
        }
        /// <summary>
        /// Parses a GS1-style string into UDI_CHECK_1.UDIModelExt fields. AI 01 is 14 characters,
        /// and AI 11 and 17 are 6 characters each. AI 10 runs to a separator. Returns null if
        /// anything throws, including a string that is too short for a fixed-length field.
        /// </summary>
        private UDI_CHECK_1.UDIModelExt SplitUDI(string udi)
        {

            // Stays null when the input is null, and the catch then returns null.
            UDI_CHECK_1.UDIModelExt model = null;

            try
            {
                if (udi == null) throw new Exception();
                // HandleUDI already strips carriage returns, but SplitUDI is also called with
                // stored UDI1 values.
                if (udi.EndsWith("\r")) udi = udi.Remove(udi.Length - 1, 1);
                model = new UDI_CHECK_1.UDIModelExt();
                // Example: for "010697123456001811250923210001", AI 01 takes "06971234560018" and
                // AI 11 takes "250923". The remainder "210001" stops the loop. With no group
                // separator before it, none of the checks after the loop match, so UID_21 stays
                // unset.
                while (true)
                {
                    // A leading "10" or "21" enters this branch but matches no case. The check
                    // after the switch then ends the loop, so the loop only advances on 01, 11 and
                    // 17.
                    if (udi.StartsWith("01") || udi.StartsWith("11") || udi.StartsWith("17") || udi.StartsWith("10") || udi.StartsWith("21"))
                    {
                        string val = udi.Substring(0, 2);
                        switch (val)
                        {
                            case "01":
                                model.UID_01 = udi.Substring(2, 14);
                                udi = udi.Remove(0, 16);
                                break;
                            case "11":
                                // AI 11 and AI 17 are stored as the six raw characters, without
                                // date parsing.
                                model.UID_11 = udi.Substring(2, 6);
                                udi = udi.Remove(0, 8);
                                break;
                            case "17":
                                model.UID_17 = udi.Substring(2, 6);
                                udi = udi.Remove(0, 8);
                                break;
                        }
                    }
                    else
                    {
                        break;
                    }
                    // Stop before the variable-length fields, which are handled after the loop.
                    if (udi.StartsWith("10") || udi.StartsWith("21") || udi.StartsWith("\x001D")) break;
                }
                // Example: "10ABC\x001D21XYZ" gives UID_10 "ABC". The remainder "\x001D21XYZ" then
                // sets UID_21 to "21XYZ". Removing one character leaves the 21 prefix in place.
                if (udi.StartsWith("10"))
                {
                    // Without a group separator, the lot ends at "#".
                    if (udi.IndexOf("\x001D") >= 0 || udi.IndexOf("#") >= 0)
                    {
                        // A group separator wins over "#" when both are present. Example:
                        // "10AB#21X" gives UID_10 "AB" and leaves "#21X", which matches neither
                        // check below, so no serial is set.
                        model.UID_10 = udi.Substring(2, (udi.IndexOf("\x001D") >= 0 ? udi.IndexOf("\x001D") : udi.IndexOf("#")) - 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                    }
                    else if (udi.IndexOf("<GS>") >= 0)
                    {
                        // Example: "10AB<GS>21X" gives UID_10 "AB". The two removals leave "21X",
                        // which matches neither check below, so no serial is set.
                        model.UID_10 = udi.Substring(2, udi.IndexOf("<GS>") - 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                        udi = udi.Remove(0, 4);
                        // This also edits scannerUtility.Code, shared state outside the parsed
                        // string.
                        scannerUtility.Code = scannerUtility.Code.Replace("<GS>", "");
                    }
                    else if (udi.IndexOf("021") >= 0)
                    {
                        // Example: "10AB021X" gives UID_10 "AB" and leaves "021X", from which the
                        // check below takes the serial "X". The search covers the whole string, so
                        // a lot that contains "021" is cut at its first occurrence.
                        model.UID_10 = udi.Substring(2, udi.IndexOf("021") - 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                    }
                    else
                    {
                        // With no terminator, everything after "10" is the batch, and udi becomes
                        // empty.
                        model.UID_10 = udi.Remove(0, 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                    }
                }
                // "021" here is a trailing separator digit followed by AI 21. Three characters are
                // dropped, so only the serial remains.
                if (udi.StartsWith("021"))
                {
                    model.UID_21 = udi.Remove(0, 3);
                }
                if (udi.StartsWith("\x001D"))
                {
                    model.UID_21 = udi.Remove(0, 1);
                }
                return model;
            }
            catch (Exception ex)
            {
                // Callers treat null as no parse, and ProcessReceivedData then shows an empty SN.
                return null;
            }
        }

        /// <summary>
        /// Load reads the file synchronously, then Play plays it without waiting. A missing file
        /// makes Load throw.
        /// </summary>
        private void PlayOkSound()
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
            player.SoundLocation = System.Windows.Forms.Application.StartupPath + @"\Prompt speech\正常.wav";
            player.Load();
            player.Play();
        }

        /// <summary>
        /// Works like PlayOkSound but with the error file. Sp_Receiving's catch starts it on its
        /// own thread.
        /// </summary>
        private void PlayErrorSound()
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
            player.SoundLocation = System.Windows.Forms.Application.StartupPath + @"\Prompt speech\异常.wav";
            player.Load();
            player.Play();
        }

        /// <summary>
        /// Accepts one TCP client at a time from the reader. A new client is only taken after the
        /// current one disconnects.
        /// </summary>
        private void StartServer(string ip, string port)
        {
            // 解析 IP 地址和端口号
            IPAddress ipAddress = IPAddress.Parse(ip);
            // IPAddress.Parse and int.Parse throw on bad text before StopServer runs, so any
            // running server is left as it was.
            int portNumber = int.Parse(port);
            // 停止服务器（如果已经在运行）
            StopServer();
            // 创建并启动新的 TCP 服务器
            listener = new TcpListener(ipAddress, portNumber);
            // ReuseAddress lets the same endpoint be bound again right after StopServer.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // Start throws a SocketException when the address is not local or the port cannot be
            // bound. By then StopServer has already ended the old server.
            listener.Start();
            ShowSuccessTip("服务已启动，等待连接...");
            // Set only after Start succeeds.
            isRunning = true;
            // The thread works on this local copy, because a later StartServer may replace the
            // listener field.
            TcpListener server = listener;
            // 在后台线程处理客户端连接
            new Thread(() =>
            {
                try
                {
                    // Pending polls without blocking, so clearing isRunning ends this loop within
                    // one sleep while no client is connected.
                    while (isRunning)
                    {
                        // 非阻塞轮询检查是否有客户端连接
                        if (server.Pending())
                        {
                            // Pending was true, so AcceptTcpClient returns without waiting. Each
                            // new client overwrites both fields.
                            client = server.AcceptTcpClient();
                            stream = client.GetStream();

                            IPAddress clientIP = ((IPEndPoint)client.Client.RemoteEndPoint).Address;

                            // 读取客户端数据
                            byte[] buffer = new byte[1024];
                            // client.Connected reflects the last socket operation, so a peer that
                            // closes is mostly seen through Read returning 0.
                            while (client.Connected && isRunning)
                            {
                                // Read blocks. StopServer unblocks it by closing the stream, which
                                // throws into the catch below.
                                int bytesRead = stream.Read(buffer, 0, buffer.Length);
                                // A return of 0 means the peer closed its side. The outer loop
                                // then polls for the next client.
                                if (bytesRead == 0)
                                {
                                    // 客户端可能已关闭连接
                                    break;
                                }
                                // ASCII decoding turns each byte above 127 into "?".
                                string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                // The builder is cleared on every read, so each read is parsed on
                                // its own. A message split across two reads is not joined.
                                stringBuilder.Append(receivedData);
                                string strIncoming = stringBuilder.ToString();
                                stringBuilder.Clear();
                                // These skip only this message, and the server keeps reading.
                                if (strIncoming == "\0" || strIncoming == "?")
                                    continue;
                                if (strIncoming.Length == 1)
                                    continue;
                                if (strIncoming.Trim().Replace("\r", "").Replace("\n", "") == "")
                                    continue;
                                // Only text that carries an "epc" string value goes on. Other
                                // messages are dropped without a sound.
                                if (!strIncoming.Contains("epc\":\""))
                                    continue;
                                // Takes the value of the first "epc" key. For example,
                                // {"epc":"E200AB"} yields "E200AB".
                                strIncoming = strIncoming.Split("epc\":\"", false)[1].Split("\"", false)[0];
                                // strIncoming is declared inside the loop, so each queued call
                                // sees its own value.
                                Task.Run(() =>
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        ProcessReceivedData(strIncoming);
                                    }));
                                });
                            }
                        }
                        // Also runs after a client leaves, before the next Pending check.
                        Thread.Sleep(100); // 避免占用过多 CPU
                    }
                }
                catch (Exception ex)
                {
                    // Errors are shown only for the current server while it is still running.
                    // Closing the listener or stream on stop or restart also throws here, and that
                    // error stays silent. BeginInvoke is needed because this code runs on the
                    // server thread.
                    if (isRunning && listener == server) this.BeginInvoke(new MethodInvoker(() => ShowErrorDialog("服务错误: " + ex.Message)));
                }
                finally
                {
                    // 关闭服务器
                    if (listener == server) StopServer();
                }
            }).Start();
        }

        /// <summary>
        /// isRunning is cleared first so both loops exit instead of accepting again. Each step is
        /// null-safe, so this can be called before any start.
        /// </summary>
        private void StopServer()
        {
            isRunning = false;
            // 关闭任何正在进行的流和客户端连接
            stream?.Close();
            client?.Close();
            // 停止监听器
            listener?.Stop();
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent. It also runs for btnClose, because Close
        /// raises FormClosing.
        /// </summary>
        private void UDI_CHECK_2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is closed and disposed only if it is open. The synthesizer and the server
            // are released in every case.
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            synth.Dispose();
            StopServer();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Blanking C1 lets the next scan load a new carton.
            ClearData();
        }

        private void btnStopVoice_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the pause state.
            if (btnStopVoice.Text == "停止播放")
            {
                btnStopVoice.Text = "继续播放";
                // Pause holds the synthesizer's speech output until Resume.
                synth.Pause();
            }
            else
            {
                btnStopVoice.Text = "停止播放";
                synth.Resume();
            }
        }

        private void btnSetNetPort_Click(object sender, EventArgs e)
        {
            // ip and port hold the stored values, and ip_ and port_ hold what the dialog returns.
            string ip = "";
            string port = "";
            string ip_ = "";
            string port_ = "";
            // Adds the keys when they are missing, so the indexer below never returns null.
            // RefreshSection makes ConfigurationManager see the saved file.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["uc_net_ip"] == null)
            {
                config.AppSettings.Settings.Add("uc_net_ip", "");
                config.AppSettings.Settings.Add("uc_net_port", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            // StringEx.IsNullOrEmpty keeps ip and port as "" when a key is absent or blank. The
            // check after the dialog relies on "".
            if (StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_ip"]) == false) ip = ConfigurationManager.AppSettings["uc_net_ip"];
            if (StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_port"]) == false) port = ConfigurationManager.AppSettings["uc_net_port"];

            UIEditOption op = new UIEditOption();
            op.AutoLabelWidth = true;
            op.Text = "配置网口通信";
            op.AddText("IP", "IP", ip, true, true);
            op.AddText("PORT", "端口", port, true, true);
            UIEditForm form = new UIEditForm(op);
            form.Render();
            form.ShowDialog();
            // When the dialog is cancelled, ip and port keep the stored values and nothing is
            // written.
            if (form.IsOK)
            {
                ip_ = op.Dictionary["IP"].Value.ToString();
                port_ = op.Dictionary["PORT"].Value.ToString();
                // The file is rewritten only when a value changed.
                if (ip_ != ip || port_ != port)
                {
                    config.AppSettings.Settings["uc_net_ip"].Value = ip_;
                    config.AppSettings.Settings["uc_net_port"].Value = port_;
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
                // From here on, ip and port hold the dialog's values, so the check below judges
                // what was just entered.
                ip = ip_;
                port = port_;
            }
            // Also shown after a cancel when nothing was stored.
            if (ip == "" || port == "")
            {
                ShowErrorDialog("未配置网口通信IP和端口！");
            }
        }

        /// <summary>
        /// Reads the endpoint that btnSetNetPort saved and starts listening. Clicking again
        /// restarts the server through StopServer.
        /// </summary>
        private void btnOpenNetPort_Click(object sender, EventArgs e)
        {
            string ip = "";
            string port = "";
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["uc_net_ip"] == null)
            {
                config.AppSettings.Settings.Add("uc_net_ip", "");
                config.AppSettings.Settings.Add("uc_net_port", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            if (StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_ip"]) == false) ip = ConfigurationManager.AppSettings["uc_net_ip"];
            if (StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_port"]) == false) port = ConfigurationManager.AppSettings["uc_net_port"];
            // A port that is not a number makes int.Parse in StartServer throw on the UI thread.
            if (ip == "" || port == "")
            {
                ShowErrorDialog("请配置网口通信IP和端口！");
            }
            else { 
                StartServer(ip, port);
            }
        }
        /// <summary>
        /// Adds one record through a dialog. A blank upper UDI creates a carton, and the UDI1 of a
        /// carton there makes the record an item of that carton.
        /// </summary>
        private void btnSetData_Click(object sender, EventArgs e)
        {
            UIEditOption op = new UIEditOption();
            op.AutoLabelWidth = true;
            op.Text = "新增物料";
            op.AddText("UDI1", "UDI", "", true, true);
            op.AddText("UDI2", "UDI别名", "", false, true);
            op.AddText("PROC_NAME", "产品名称", "", true, true);
            op.AddText("MODEL", "规格型号", "", false, true);
            op.AddText("TOP_UDI", "上级UDI", "", false, true);
            UIEditForm form = new UIEditForm(op);
            form.Render();
            form.ShowDialog();
            if (form.IsOK)
            {
                UDI_IKUN udi = new UDI_IKUN();
                udi.UDI1 = op.Dictionary["UDI1"].Value.ToString();
                udi.UDI2 = op.Dictionary["UDI2"].Value.ToString();
                udi.PROC_NAME = op.Dictionary["PROC_NAME"].Value.ToString();
                udi.MODEL = op.Dictionary["MODEL"].Value.ToString();
                udi.TOP_UDI = op.Dictionary["TOP_UDI"].Value.ToString();
                // UDI1 is the primary key, so a duplicate makes the insert throw. The success tip
                // and the log entry only follow a successful insert.
                try
                {
                    // Uses the shared db client on the UI thread.
                    db.Insertable(udi).ExecuteCommand();
                }
                catch (Exception ex)
                {
                    ShowErrorTip(ex.Message, 3000);
                    return;
                }
                ShowSuccessTip("新增成功");
                // The log detail names only the UDI1 of the new record.
                string detail = "新增物料，UDI" + udi.UDI1;
                string disk_id = AttributeModule.getDiskId();
                // A separate client writes the log row to the same database.
                SqlSugar.SqlSugarClient logDb = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // Each addition is logged with the configured user, the page title and the disk
                // id.
                logDb.Insertable(new udi_log
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = disk_id,
                    detail = detail
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null, and Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components, then the base form.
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
        /// Builds both panels. pnlUDIInfo1 carries the C and R labels and the buttons, and
        /// pnlUDIInfo2 carries the L, W and E rows. ProcessReceivedData finds the row labels by
        /// these names, so renaming them breaks the row lookups. The texts set here are
        /// placeholders that ClearData blanks on load, except on labels whose names start with T or
        /// R.
        /// </summary>
        private void InitializeComponent()
        {
            this.C2 = new Sunny.UI.UILabel();
            this.C1 = new Sunny.UI.UILabel();
            this.L5 = new Sunny.UI.UILabel();
            this.L4 = new Sunny.UI.UILabel();
            this.L3 = new Sunny.UI.UILabel();
            this.L2 = new Sunny.UI.UILabel();
            this.L1 = new Sunny.UI.UILabel();
            this.T2 = new Sunny.UI.UILabel();
            this.R2 = new Sunny.UI.UILabel();
            this.R1 = new Sunny.UI.UILabel();
            this.pnlUDIInfo1 = new Sunny.UI.UIPanel();
            this.C5 = new Sunny.UI.UILabel();
            this.C4 = new Sunny.UI.UILabel();
            this.R5 = new Sunny.UI.UILabel();
            this.R4 = new Sunny.UI.UILabel();
            this.C3 = new Sunny.UI.UILabel();
            this.R3 = new Sunny.UI.UILabel();
            this.btnOpenNetPort = new Sunny.UI.UISymbolButton();
            this.btnSetNetPort = new Sunny.UI.UISymbolButton();
            this.btnStopVoice = new Sunny.UI.UISymbolButton();
            this.btnClear = new Sunny.UI.UISymbolButton();
            this.T1 = new Sunny.UI.UILabel();
            this.pnlUDIInfo2 = new Sunny.UI.UIPanel();
            this.E2 = new Sunny.UI.UILabel();
            this.E3 = new Sunny.UI.UILabel();
            this.E4 = new Sunny.UI.UILabel();
            this.E5 = new Sunny.UI.UILabel();
            this.E6 = new Sunny.UI.UILabel();
            this.E7 = new Sunny.UI.UILabel();
            this.E8 = new Sunny.UI.UILabel();
            this.E9 = new Sunny.UI.UILabel();
            this.E10 = new Sunny.UI.UILabel();
            this.E1 = new Sunny.UI.UILabel();
            this.W10 = new Sunny.UI.UILabel();
            this.W9 = new Sunny.UI.UILabel();
            this.W8 = new Sunny.UI.UILabel();
            this.W7 = new Sunny.UI.UILabel();
            this.W6 = new Sunny.UI.UILabel();
            this.W5 = new Sunny.UI.UILabel();
            this.W4 = new Sunny.UI.UILabel();
            this.W3 = new Sunny.UI.UILabel();
            this.W2 = new Sunny.UI.UILabel();
            this.W1 = new Sunny.UI.UILabel();
            this.T21 = new Sunny.UI.UILabel();
            this.L10 = new Sunny.UI.UILabel();
            this.L9 = new Sunny.UI.UILabel();
            this.L8 = new Sunny.UI.UILabel();
            this.L7 = new Sunny.UI.UILabel();
            this.L6 = new Sunny.UI.UILabel();
            this.btnClose = new Sunny.UI.UISymbolButton();
            this.T0 = new Sunny.UI.UILabel();
            this.SS3 = new Sunny.UI.UITextBox();
            this.SS4 = new Sunny.UI.UITextBox();
            this.SS5 = new Sunny.UI.UITextBox();
            this.btnSetData = new Sunny.UI.UISymbolButton();
            this.pnlUDIInfo1.SuspendLayout();
            this.pnlUDIInfo2.SuspendLayout();
            this.SuspendLayout();
            // 
            // C2
            // 
            this.C2.AutoSize = true;
            this.C2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.C2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C2.Location = new System.Drawing.Point(250, 80);
            this.C2.Name = "C2";
            this.C2.Size = new System.Drawing.Size(92, 27);
            this.C2.Style = Sunny.UI.UIStyle.Custom;
            this.C2.TabIndex = 32;
            this.C2.Text = "产品名称";
            this.C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C1
            // 
            this.C1.AutoSize = true;
            this.C1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.C1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C1.Location = new System.Drawing.Point(250, 50);
            this.C1.Name = "C1";
            this.C1.Size = new System.Drawing.Size(92, 27);
            this.C1.Style = Sunny.UI.UIStyle.Custom;
            this.C1.TabIndex = 31;
            this.C1.Text = "条码信息";
            this.C1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L5
            // 
            this.L5.AutoSize = true;
            this.L5.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L5.Location = new System.Drawing.Point(20, 200);
            this.L5.Name = "L5";
            this.L5.Size = new System.Drawing.Size(104, 27);
            this.L5.Style = Sunny.UI.UIStyle.Custom;
            this.L5.TabIndex = 16;
            this.L5.Text = "产品信息5";
            this.L5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L4
            // 
            this.L4.AutoSize = true;
            this.L4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L4.Location = new System.Drawing.Point(20, 170);
            this.L4.Name = "L4";
            this.L4.Size = new System.Drawing.Size(104, 27);
            this.L4.Style = Sunny.UI.UIStyle.Custom;
            this.L4.TabIndex = 15;
            this.L4.Text = "产品信息4";
            this.L4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L3
            // 
            this.L3.AutoSize = true;
            this.L3.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L3.Location = new System.Drawing.Point(20, 140);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(104, 27);
            this.L3.Style = Sunny.UI.UIStyle.Custom;
            this.L3.TabIndex = 14;
            this.L3.Text = "产品信息3";
            this.L3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L2
            // 
            this.L2.AutoSize = true;
            this.L2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L2.Location = new System.Drawing.Point(20, 110);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(104, 27);
            this.L2.Style = Sunny.UI.UIStyle.Custom;
            this.L2.TabIndex = 13;
            this.L2.Text = "产品信息2";
            this.L2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L1
            // 
            this.L1.AutoSize = true;
            this.L1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L1.Location = new System.Drawing.Point(20, 80);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(104, 27);
            this.L1.Style = Sunny.UI.UIStyle.Custom;
            this.L1.TabIndex = 12;
            this.L1.Text = "产品信息1";
            this.L1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T2
            // 
            this.T2.AutoSize = true;
            this.T2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.T2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.T2.Location = new System.Drawing.Point(20, 20);
            this.T2.Name = "T2";
            this.T2.Size = new System.Drawing.Size(92, 27);
            this.T2.Style = Sunny.UI.UIStyle.Custom;
            this.T2.StyleCustomMode = true;
            this.T2.TabIndex = 11;
            this.T2.Text = "生产追溯";
            this.T2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.R2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R2.Location = new System.Drawing.Point(20, 80);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(92, 27);
            this.R2.Style = Sunny.UI.UIStyle.Custom;
            this.R2.TabIndex = 9;
            this.R2.Text = "产品名称";
            this.R2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.R1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R1.Location = new System.Drawing.Point(20, 50);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(92, 27);
            this.R1.Style = Sunny.UI.UIStyle.Custom;
            this.R1.TabIndex = 8;
            this.R1.Text = "条码信息";
            this.R1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo1
            // 
            this.pnlUDIInfo1.Controls.Add(this.btnSetData);
            this.pnlUDIInfo1.Controls.Add(this.C5);
            this.pnlUDIInfo1.Controls.Add(this.C4);
            this.pnlUDIInfo1.Controls.Add(this.R5);
            this.pnlUDIInfo1.Controls.Add(this.R4);
            this.pnlUDIInfo1.Controls.Add(this.C3);
            this.pnlUDIInfo1.Controls.Add(this.R3);
            this.pnlUDIInfo1.Controls.Add(this.btnOpenNetPort);
            this.pnlUDIInfo1.Controls.Add(this.btnSetNetPort);
            this.pnlUDIInfo1.Controls.Add(this.btnStopVoice);
            this.pnlUDIInfo1.Controls.Add(this.btnClear);
            this.pnlUDIInfo1.Controls.Add(this.T1);
            this.pnlUDIInfo1.Controls.Add(this.C2);
            this.pnlUDIInfo1.Controls.Add(this.R1);
            this.pnlUDIInfo1.Controls.Add(this.R2);
            this.pnlUDIInfo1.Controls.Add(this.C1);
            this.pnlUDIInfo1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo1.Location = new System.Drawing.Point(30, 60);
            this.pnlUDIInfo1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo1.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo1.Name = "pnlUDIInfo1";
            this.pnlUDIInfo1.Radius = 30;
            this.pnlUDIInfo1.Size = new System.Drawing.Size(1200, 250);
            this.pnlUDIInfo1.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo1.TabIndex = 372;
            this.pnlUDIInfo1.Text = null;
            this.pnlUDIInfo1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C5
            // 
            this.C5.AutoSize = true;
            this.C5.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.C5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C5.Location = new System.Drawing.Point(250, 170);
            this.C5.Name = "C5";
            this.C5.Size = new System.Drawing.Size(88, 27);
            this.C5.Style = Sunny.UI.UIStyle.Custom;
            this.C5.TabIndex = 428;
            this.C5.Text = "UDI箱码";
            this.C5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C4
            // 
            this.C4.AutoSize = true;
            this.C4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.C4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C4.Location = new System.Drawing.Point(250, 140);
            this.C4.Name = "C4";
            this.C4.Size = new System.Drawing.Size(128, 27);
            this.C4.Style = Sunny.UI.UIStyle.Custom;
            this.C4.TabIndex = 427;
            this.C4.Text = "UDI本体标识";
            this.C4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.R5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R5.Location = new System.Drawing.Point(20, 170);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(88, 27);
            this.R5.Style = Sunny.UI.UIStyle.Custom;
            this.R5.TabIndex = 426;
            this.R5.Text = "UDI箱码";
            this.R5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.R4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R4.Location = new System.Drawing.Point(20, 140);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(128, 27);
            this.R4.Style = Sunny.UI.UIStyle.Custom;
            this.R4.TabIndex = 425;
            this.R4.Text = "UDI本体标识";
            this.R4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C3
            // 
            this.C3.AutoSize = true;
            this.C3.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.C3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C3.Location = new System.Drawing.Point(250, 110);
            this.C3.Name = "C3";
            this.C3.Size = new System.Drawing.Size(92, 27);
            this.C3.Style = Sunny.UI.UIStyle.Custom;
            this.C3.TabIndex = 424;
            this.C3.Text = "规格型号";
            this.C3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.R3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R3.Location = new System.Drawing.Point(20, 110);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(92, 27);
            this.R3.Style = Sunny.UI.UIStyle.Custom;
            this.R3.TabIndex = 423;
            this.R3.Text = "规格型号";
            this.R3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenNetPort
            // 
            this.btnOpenNetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenNetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenNetPort.Location = new System.Drawing.Point(1120, 20);
            this.btnOpenNetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOpenNetPort.Name = "btnOpenNetPort";
            this.btnOpenNetPort.Size = new System.Drawing.Size(60, 30);
            this.btnOpenNetPort.Style = Sunny.UI.UIStyle.Custom;
            this.btnOpenNetPort.Symbol = 62059;
            this.btnOpenNetPort.TabIndex = 422;
            this.btnOpenNetPort.Text = "启用";
            this.btnOpenNetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenNetPort.Click += new System.EventHandler(this.btnOpenNetPort_Click);
            // 
            // btnSetNetPort
            // 
            this.btnSetNetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetNetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetNetPort.Location = new System.Drawing.Point(970, 20);
            this.btnSetNetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetNetPort.Name = "btnSetNetPort";
            this.btnSetNetPort.Size = new System.Drawing.Size(100, 30);
            this.btnSetNetPort.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetNetPort.Symbol = 61459;
            this.btnSetNetPort.TabIndex = 420;
            this.btnSetNetPort.Text = "配置网口";
            this.btnSetNetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetNetPort.Click += new System.EventHandler(this.btnSetNetPort_Click);
            // 
            // btnStopVoice
            // 
            this.btnStopVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopVoice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopVoice.Location = new System.Drawing.Point(970, 60);
            this.btnStopVoice.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStopVoice.Name = "btnStopVoice";
            this.btnStopVoice.Size = new System.Drawing.Size(100, 30);
            this.btnStopVoice.Style = Sunny.UI.UIStyle.Custom;
            this.btnStopVoice.Symbol = 61891;
            this.btnStopVoice.TabIndex = 414;
            this.btnStopVoice.Text = "停止播放";
            this.btnStopVoice.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopVoice.Click += new System.EventHandler(this.btnStopVoice_Click);
            // 
            // btnClear
            // 
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(1120, 60);
            this.btnClear.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 30);
            this.btnClear.Style = Sunny.UI.UIStyle.Custom;
            this.btnClear.Symbol = 61473;
            this.btnClear.TabIndex = 413;
            this.btnClear.Text = "清空";
            this.btnClear.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // T1
            // 
            this.T1.AutoSize = true;
            this.T1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.T1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.T1.Location = new System.Drawing.Point(20, 20);
            this.T1.Name = "T1";
            this.T1.Size = new System.Drawing.Size(91, 27);
            this.T1.Style = Sunny.UI.UIStyle.Custom;
            this.T1.StyleCustomMode = true;
            this.T1.TabIndex = 12;
            this.T1.Text = "UDI追溯";
            this.T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo2
            // 
            this.pnlUDIInfo2.Controls.Add(this.E2);
            this.pnlUDIInfo2.Controls.Add(this.E3);
            this.pnlUDIInfo2.Controls.Add(this.E4);
            this.pnlUDIInfo2.Controls.Add(this.E5);
            this.pnlUDIInfo2.Controls.Add(this.E6);
            this.pnlUDIInfo2.Controls.Add(this.E7);
            this.pnlUDIInfo2.Controls.Add(this.E8);
            this.pnlUDIInfo2.Controls.Add(this.E9);
            this.pnlUDIInfo2.Controls.Add(this.E10);
            this.pnlUDIInfo2.Controls.Add(this.E1);
            this.pnlUDIInfo2.Controls.Add(this.W10);
            this.pnlUDIInfo2.Controls.Add(this.W9);
            this.pnlUDIInfo2.Controls.Add(this.W8);
            this.pnlUDIInfo2.Controls.Add(this.W7);
            this.pnlUDIInfo2.Controls.Add(this.W6);
            this.pnlUDIInfo2.Controls.Add(this.W5);
            this.pnlUDIInfo2.Controls.Add(this.W4);
            this.pnlUDIInfo2.Controls.Add(this.W3);
            this.pnlUDIInfo2.Controls.Add(this.W2);
            this.pnlUDIInfo2.Controls.Add(this.W1);
            this.pnlUDIInfo2.Controls.Add(this.T21);
            this.pnlUDIInfo2.Controls.Add(this.L10);
            this.pnlUDIInfo2.Controls.Add(this.L9);
            this.pnlUDIInfo2.Controls.Add(this.L8);
            this.pnlUDIInfo2.Controls.Add(this.L7);
            this.pnlUDIInfo2.Controls.Add(this.L6);
            this.pnlUDIInfo2.Controls.Add(this.T2);
            this.pnlUDIInfo2.Controls.Add(this.L1);
            this.pnlUDIInfo2.Controls.Add(this.L2);
            this.pnlUDIInfo2.Controls.Add(this.L3);
            this.pnlUDIInfo2.Controls.Add(this.L4);
            this.pnlUDIInfo2.Controls.Add(this.L5);
            this.pnlUDIInfo2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo2.Location = new System.Drawing.Point(30, 340);
            this.pnlUDIInfo2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo2.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo2.Name = "pnlUDIInfo2";
            this.pnlUDIInfo2.Radius = 30;
            this.pnlUDIInfo2.Size = new System.Drawing.Size(1200, 450);
            this.pnlUDIInfo2.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo2.TabIndex = 373;
            this.pnlUDIInfo2.Text = null;
            this.pnlUDIInfo2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // E2
            // 
            this.E2.AutoSize = true;
            this.E2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E2.Location = new System.Drawing.Point(740, 110);
            this.E2.Name = "E2";
            this.E2.Size = new System.Drawing.Size(372, 27);
            this.E2.Style = Sunny.UI.UIStyle.Custom;
            this.E2.TabIndex = 67;
            this.E2.Text = "010697123456001811250923210001";
            this.E2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E3
            // 
            this.E3.AutoSize = true;
            this.E3.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E3.Location = new System.Drawing.Point(740, 140);
            this.E3.Name = "E3";
            this.E3.Size = new System.Drawing.Size(372, 27);
            this.E3.Style = Sunny.UI.UIStyle.Custom;
            this.E3.TabIndex = 66;
            this.E3.Text = "010697123456001811250923210001";
            this.E3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E4
            // 
            this.E4.AutoSize = true;
            this.E4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E4.Location = new System.Drawing.Point(740, 170);
            this.E4.Name = "E4";
            this.E4.Size = new System.Drawing.Size(372, 27);
            this.E4.Style = Sunny.UI.UIStyle.Custom;
            this.E4.TabIndex = 65;
            this.E4.Text = "010697123456001811250923210001";
            this.E4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E5
            // 
            this.E5.AutoSize = true;
            this.E5.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E5.Location = new System.Drawing.Point(740, 200);
            this.E5.Name = "E5";
            this.E5.Size = new System.Drawing.Size(372, 27);
            this.E5.Style = Sunny.UI.UIStyle.Custom;
            this.E5.TabIndex = 64;
            this.E5.Text = "010697123456001811250923210001";
            this.E5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E6
            // 
            this.E6.AutoSize = true;
            this.E6.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E6.Location = new System.Drawing.Point(740, 230);
            this.E6.Name = "E6";
            this.E6.Size = new System.Drawing.Size(372, 27);
            this.E6.Style = Sunny.UI.UIStyle.Custom;
            this.E6.TabIndex = 63;
            this.E6.Text = "010697123456001811250923210001";
            this.E6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E7
            // 
            this.E7.AutoSize = true;
            this.E7.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E7.Location = new System.Drawing.Point(740, 260);
            this.E7.Name = "E7";
            this.E7.Size = new System.Drawing.Size(372, 27);
            this.E7.Style = Sunny.UI.UIStyle.Custom;
            this.E7.TabIndex = 62;
            this.E7.Text = "010697123456001811250923210001";
            this.E7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E8
            // 
            this.E8.AutoSize = true;
            this.E8.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E8.Location = new System.Drawing.Point(740, 290);
            this.E8.Name = "E8";
            this.E8.Size = new System.Drawing.Size(372, 27);
            this.E8.Style = Sunny.UI.UIStyle.Custom;
            this.E8.TabIndex = 61;
            this.E8.Text = "010697123456001811250923210001";
            this.E8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E9
            // 
            this.E9.AutoSize = true;
            this.E9.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E9.Location = new System.Drawing.Point(740, 320);
            this.E9.Name = "E9";
            this.E9.Size = new System.Drawing.Size(372, 27);
            this.E9.Style = Sunny.UI.UIStyle.Custom;
            this.E9.TabIndex = 60;
            this.E9.Text = "010697123456001811250923210001";
            this.E9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E10
            // 
            this.E10.AutoSize = true;
            this.E10.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E10.Location = new System.Drawing.Point(740, 350);
            this.E10.Name = "E10";
            this.E10.Size = new System.Drawing.Size(372, 27);
            this.E10.Style = Sunny.UI.UIStyle.Custom;
            this.E10.TabIndex = 59;
            this.E10.Text = "010697123456001811250923210001";
            this.E10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // E1
            // 
            this.E1.AutoSize = true;
            this.E1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.E1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.E1.Location = new System.Drawing.Point(740, 80);
            this.E1.Name = "E1";
            this.E1.Size = new System.Drawing.Size(372, 27);
            this.E1.Style = Sunny.UI.UIStyle.Custom;
            this.E1.TabIndex = 57;
            this.E1.Text = "010697123456001811250923210001";
            this.E1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W10
            // 
            this.W10.AutoSize = true;
            this.W10.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W10.Location = new System.Drawing.Point(150, 350);
            this.W10.Name = "W10";
            this.W10.Size = new System.Drawing.Size(116, 27);
            this.W10.Style = Sunny.UI.UIStyle.Custom;
            this.W10.TabIndex = 56;
            this.W10.Text = "产品信息10";
            this.W10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W9
            // 
            this.W9.AutoSize = true;
            this.W9.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W9.Location = new System.Drawing.Point(150, 320);
            this.W9.Name = "W9";
            this.W9.Size = new System.Drawing.Size(104, 27);
            this.W9.Style = Sunny.UI.UIStyle.Custom;
            this.W9.TabIndex = 55;
            this.W9.Text = "产品信息9";
            this.W9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W8
            // 
            this.W8.AutoSize = true;
            this.W8.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W8.Location = new System.Drawing.Point(150, 290);
            this.W8.Name = "W8";
            this.W8.Size = new System.Drawing.Size(104, 27);
            this.W8.Style = Sunny.UI.UIStyle.Custom;
            this.W8.TabIndex = 54;
            this.W8.Text = "产品信息8";
            this.W8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W7
            // 
            this.W7.AutoSize = true;
            this.W7.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W7.Location = new System.Drawing.Point(150, 260);
            this.W7.Name = "W7";
            this.W7.Size = new System.Drawing.Size(104, 27);
            this.W7.Style = Sunny.UI.UIStyle.Custom;
            this.W7.TabIndex = 53;
            this.W7.Text = "产品信息7";
            this.W7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W6
            // 
            this.W6.AutoSize = true;
            this.W6.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W6.Location = new System.Drawing.Point(150, 230);
            this.W6.Name = "W6";
            this.W6.Size = new System.Drawing.Size(104, 27);
            this.W6.Style = Sunny.UI.UIStyle.Custom;
            this.W6.TabIndex = 52;
            this.W6.Text = "产品信息6";
            this.W6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W5
            // 
            this.W5.AutoSize = true;
            this.W5.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W5.Location = new System.Drawing.Point(150, 200);
            this.W5.Name = "W5";
            this.W5.Size = new System.Drawing.Size(104, 27);
            this.W5.Style = Sunny.UI.UIStyle.Custom;
            this.W5.TabIndex = 51;
            this.W5.Text = "产品信息5";
            this.W5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W4
            // 
            this.W4.AutoSize = true;
            this.W4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W4.Location = new System.Drawing.Point(150, 170);
            this.W4.Name = "W4";
            this.W4.Size = new System.Drawing.Size(104, 27);
            this.W4.Style = Sunny.UI.UIStyle.Custom;
            this.W4.TabIndex = 50;
            this.W4.Text = "产品信息4";
            this.W4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W3
            // 
            this.W3.AutoSize = true;
            this.W3.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W3.Location = new System.Drawing.Point(150, 140);
            this.W3.Name = "W3";
            this.W3.Size = new System.Drawing.Size(104, 27);
            this.W3.Style = Sunny.UI.UIStyle.Custom;
            this.W3.TabIndex = 49;
            this.W3.Text = "产品信息3";
            this.W3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W2
            // 
            this.W2.AutoSize = true;
            this.W2.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W2.Location = new System.Drawing.Point(150, 110);
            this.W2.Name = "W2";
            this.W2.Size = new System.Drawing.Size(104, 27);
            this.W2.Style = Sunny.UI.UIStyle.Custom;
            this.W2.TabIndex = 48;
            this.W2.Text = "产品信息2";
            this.W2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // W1
            // 
            this.W1.AutoSize = true;
            this.W1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.W1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.W1.Location = new System.Drawing.Point(150, 80);
            this.W1.Name = "W1";
            this.W1.Size = new System.Drawing.Size(104, 27);
            this.W1.Style = Sunny.UI.UIStyle.Custom;
            this.W1.TabIndex = 47;
            this.W1.Text = "产品信息1";
            this.W1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T21
            // 
            this.T21.AutoSize = true;
            this.T21.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.T21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T21.Location = new System.Drawing.Point(250, 50);
            this.T21.Name = "T21";
            this.T21.Size = new System.Drawing.Size(100, 27);
            this.T21.Style = Sunny.UI.UIStyle.Custom;
            this.T21.TabIndex = 46;
            this.T21.Text = "RFID数据";
            this.T21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L10
            // 
            this.L10.AutoSize = true;
            this.L10.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L10.Location = new System.Drawing.Point(20, 350);
            this.L10.Name = "L10";
            this.L10.Size = new System.Drawing.Size(116, 27);
            this.L10.Style = Sunny.UI.UIStyle.Custom;
            this.L10.TabIndex = 44;
            this.L10.Text = "产品信息10";
            this.L10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L9
            // 
            this.L9.AutoSize = true;
            this.L9.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L9.Location = new System.Drawing.Point(20, 320);
            this.L9.Name = "L9";
            this.L9.Size = new System.Drawing.Size(104, 27);
            this.L9.Style = Sunny.UI.UIStyle.Custom;
            this.L9.TabIndex = 43;
            this.L9.Text = "产品信息9";
            this.L9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L8
            // 
            this.L8.AutoSize = true;
            this.L8.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L8.Location = new System.Drawing.Point(20, 290);
            this.L8.Name = "L8";
            this.L8.Size = new System.Drawing.Size(104, 27);
            this.L8.Style = Sunny.UI.UIStyle.Custom;
            this.L8.TabIndex = 42;
            this.L8.Text = "产品信息8";
            this.L8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L7
            // 
            this.L7.AutoSize = true;
            this.L7.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L7.Location = new System.Drawing.Point(20, 260);
            this.L7.Name = "L7";
            this.L7.Size = new System.Drawing.Size(104, 27);
            this.L7.Style = Sunny.UI.UIStyle.Custom;
            this.L7.TabIndex = 41;
            this.L7.Text = "产品信息7";
            this.L7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L6
            // 
            this.L6.AutoSize = true;
            this.L6.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.L6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L6.Location = new System.Drawing.Point(20, 230);
            this.L6.Name = "L6";
            this.L6.Size = new System.Drawing.Size(104, 27);
            this.L6.Style = Sunny.UI.UIStyle.Custom;
            this.L6.TabIndex = 40;
            this.L6.Text = "产品信息6";
            this.L6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(1200, 20);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.Style = Sunny.UI.UIStyle.Custom;
            this.btnClose.Symbol = 61453;
            this.btnClose.TabIndex = 374;
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // T0
            // 
            this.T0.AutoSize = true;
            this.T0.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.T0.ForeColor = System.Drawing.Color.White;
            this.T0.Location = new System.Drawing.Point(583, 20);
            this.T0.Name = "T0";
            this.T0.Size = new System.Drawing.Size(109, 32);
            this.T0.Style = Sunny.UI.UIStyle.Custom;
            this.T0.TabIndex = 375;
            this.T0.Text = "UDI追溯";
            this.T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SS3
            // 
            this.SS3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SS3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SS3.Location = new System.Drawing.Point(170, 130);
            this.SS3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SS3.MinimumSize = new System.Drawing.Size(1, 16);
            this.SS3.Name = "SS3";
            this.SS3.ShowText = false;
            this.SS3.Size = new System.Drawing.Size(180, 30);
            this.SS3.Style = Sunny.UI.UIStyle.Custom;
            this.SS3.TabIndex = 371;
            this.SS3.TabStop = false;
            this.SS3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.SS3.Watermark = "";
            // 
            // SS4
            // 
            this.SS4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SS4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SS4.Location = new System.Drawing.Point(170, 170);
            this.SS4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SS4.MinimumSize = new System.Drawing.Size(1, 16);
            this.SS4.Name = "SS4";
            this.SS4.ShowText = false;
            this.SS4.Size = new System.Drawing.Size(180, 30);
            this.SS4.Style = Sunny.UI.UIStyle.Custom;
            this.SS4.TabIndex = 372;
            this.SS4.TabStop = false;
            this.SS4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.SS4.Watermark = "";
            // 
            // SS5
            // 
            this.SS5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SS5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SS5.Location = new System.Drawing.Point(170, 210);
            this.SS5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SS5.MinimumSize = new System.Drawing.Size(1, 16);
            this.SS5.Name = "SS5";
            this.SS5.ReadOnly = true;
            this.SS5.ShowText = false;
            this.SS5.Size = new System.Drawing.Size(180, 30);
            this.SS5.Style = Sunny.UI.UIStyle.Custom;
            this.SS5.TabIndex = 415;
            this.SS5.TabStop = false;
            this.SS5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.SS5.Watermark = "";
            // 
            // btnSetData
            // 
            this.btnSetData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetData.Location = new System.Drawing.Point(970, 100);
            this.btnSetData.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetData.Name = "btnSetData";
            this.btnSetData.Size = new System.Drawing.Size(100, 30);
            this.btnSetData.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetData.Symbol = 61459;
            this.btnSetData.TabIndex = 429;
            this.btnSetData.Text = "配置信息";
            this.btnSetData.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetData.Click += new System.EventHandler(this.btnSetData_Click);
            // 
            // UDI_CHECK_3
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(1260, 800);
            this.Controls.Add(this.T0);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlUDIInfo2);
            this.Controls.Add(this.pnlUDIInfo1);
            this.Name = "UDI_CHECK_3";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "质检报告";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_CHECK_2_FormClosing);
            this.pnlUDIInfo1.ResumeLayout(false);
            this.pnlUDIInfo1.PerformLayout();
            this.pnlUDIInfo2.ResumeLayout(false);
            this.pnlUDIInfo2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// L1 to L10 show each row's number.
        /// </summary>
        private Sunny.UI.UILabel L5;
        private Sunny.UI.UILabel L4;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UILabel L2;
        private Sunny.UI.UILabel L1;
        private Sunny.UI.UILabel T2;
        private Sunny.UI.UILabel R2;
        private Sunny.UI.UILabel R1;
        private Sunny.UI.UILabel C2;
        /// <summary>
        /// C1's text is the loaded carton's UDI1, and an empty text means no carton is loaded.
        /// </summary>
        private Sunny.UI.UILabel C1;
        private Sunny.UI.UIPanel pnlUDIInfo1;
        private Sunny.UI.UILabel T1;
        /// <summary>
        /// Searched by name for the L, W and E rows, so those labels must stay inside it.
        /// </summary>
        private Sunny.UI.UIPanel pnlUDIInfo2;
        private Sunny.UI.UISymbolButton btnClose;
        private Sunny.UI.UILabel T0;
        private Sunny.UI.UISymbolButton btnClear;
        private Sunny.UI.UITextBox SS3;
        private Sunny.UI.UITextBox SS4;
        private Sunny.UI.UITextBox SS5;
        private Sunny.UI.UILabel L10;
        private Sunny.UI.UILabel L9;
        private Sunny.UI.UILabel L8;
        private Sunny.UI.UILabel L7;
        private Sunny.UI.UILabel L6;
        private Sunny.UI.UILabel T21;
        private Sunny.UI.UILabel W10;
        private Sunny.UI.UILabel W9;
        private Sunny.UI.UILabel W8;
        private Sunny.UI.UILabel W7;
        private Sunny.UI.UILabel W6;
        private Sunny.UI.UILabel W5;
        private Sunny.UI.UILabel W4;
        private Sunny.UI.UILabel W3;
        private Sunny.UI.UILabel W2;
        /// <summary>
        /// W1 to W10 hold the scanned item code, or the missing marker while an item is unscanned.
        /// </summary>
        private Sunny.UI.UILabel W1;
        /// <summary>
        /// E1 to E10 hold the product name, the missing marker and the serial of each child row.
        /// </summary>
        private Sunny.UI.UILabel E1;
        private Sunny.UI.UILabel E2;
        private Sunny.UI.UILabel E3;
        private Sunny.UI.UILabel E4;
        private Sunny.UI.UILabel E5;
        private Sunny.UI.UILabel E6;
        private Sunny.UI.UILabel E7;
        private Sunny.UI.UILabel E8;
        private Sunny.UI.UILabel E9;
        private Sunny.UI.UILabel E10;
        private Sunny.UI.UISymbolButton btnStopVoice;
        private Sunny.UI.UISymbolButton btnOpenNetPort;
        private Sunny.UI.UISymbolButton btnSetNetPort;
        private Sunny.UI.UILabel C3;
        private Sunny.UI.UILabel R3;
        private Sunny.UI.UILabel C5;
        private Sunny.UI.UILabel C4;
        private Sunny.UI.UILabel R5;
        private Sunny.UI.UILabel R4;
        private Sunny.UI.UISymbolButton btnSetData;
    }

}

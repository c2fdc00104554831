/*
 * Runs a sampling-inspection scan page. The operator first picks a print task, whose fields fill
 * the read-only task panel, and then scans UDI codes; these arrive either from the shared serial
 * scanner in Main.scannerUtilityStatic or from a TCP socket opened with btnPort. Every scan goes
 * through CJSM_DetailDataGrid on the UI thread, which parses the code, checks it against the task
 * panel and looks up the printed record and the product name and model; it then upserts a
 * udi_udi_cjsm_detail row with its count raised by one and appends a check history row. The
 * current sample record lives in udi_Udi_Cjsm_Detail: the verdict switch edits it, and the finish
 * button saves a failed verdict with its comment. When the company attribute turns on the RFID
 * feature, a scan is first mapped from a serial number to a full UDI, and a tag read over a second
 * socket is compared with the displayed serial to decide the pass sound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYVEZO.Utilities;
using Microsoft.Office.Interop.Excel;
using Sunny.UI;
using SqlSugar;
using Entitys;
using CYVEZO.Forms;
using CYVEZO.Forms.CHECK_HIS;
using Action = System.Action;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using DataTable = System.Data.DataTable;
using DbType = SqlSugar.DbType;
using Point = System.Drawing.Point;

namespace CYVEZO
{
    /// <summary>
    /// Code扫描
    /// </summary>
    [ToolboxItem(false)]
    public partial class UDI_CJSM : UIPage
    {
        private ScannerUtility scannerUtility;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// Turned on in Load when the company attribute torranex is exactly "Y". While it is set,
        /// the RFID panel is visible and a scan is first treated as a serial number to look up. The
        /// scan handlers also skip the pass sound so that ReadData can give it after the tag check,
        /// and FormClosing also closes the RFID socket.
        /// </summary>
        private bool talbero_flag = false;
        /// <summary>
        /// Builds the designer controls, then creates an empty sample record so the verdict switch
        /// and the buttons have an object to work on before the first scan, and wires Load,
        /// FormClosing and Paint.
        /// </summary>
        public UDI_CJSM()
        {
            InitializeComponent();
            this.scannerUtility = new ScannerUtility();
            this.udi_Udi_Cjsm_Detail = new udi_udi_cjsm_detail();
            this.Load += UDI_CJSM_Load;
            this.FormClosing += UDI_CJSM_FormClosing;
            this.Paint += UDI_CJSM_Paint;
        }
        private udi_udi_sc_detail udi_Udi_Sc_Detail { get; set; }
        /// <summary>
        /// Sample record of the most recent parsed scan. CJSM_DetailDataGrid replaces it on each
        /// scan, uiSwitch1_ValueChanged writes its verdict and comment, uiSymbolButton2_Click saves
        /// it again and uiSymbolButton3_Click reads its DI.
        /// </summary>
        private udi_udi_cjsm_detail udi_Udi_Cjsm_Detail { get; set; }
        /// <summary>
        /// Releases each connection this page may hold: the shared serial scanner, the network
        /// scanner socket if one was created, and the RFID socket only when the RFID feature is on.
        /// </summary>
        private void UDI_CJSM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The scanner object is static on Main, so closing and disposing its port here also
            // ends scanning for any other code that uses the same instance until it is reopened.
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
            }
            // networkStream can still be null here when ConnectAsync threw before GetStream ran,
            // hence the null-conditional close.
            if (tcpClient != null)
            {
                tcpClient?.Close();
                networkStream?.Close();
            }
            if (talbero_flag)
            {
                stream?.Close();
                client?.Close();
            }
        }
        /// <summary>
        /// Prepares the page in a fixed order. It first makes sure the database has the columns
        /// that the saves need, then lists the serial ports and opens the scanner, then loads the
        /// saved network address, and finally reads the RFID feature flag.
        /// </summary>
        private void UDI_CJSM_Load(object sender, EventArgs e)
        {
            addTableColumn();
            // Offers each serial port name the system reports; the chosen one is saved by
            // btnSetPort_Click.
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                cbPort.Items.Add(port);
            }
            cbPort.Text = System.Configuration.ConfigurationManager.AppSettings["udi_cjsm_port"].ToString();
            string PortName = cbPort.Text;
            // The page-specific port from udi_cjsm_port wins; the general ScannerPortName setting
            // applies only when it is empty.
            if (PortName == "") PortName = System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            // If the shared scanner is already open, it is closed, disposed and replaced by a new
            // instance, because a disposed port cannot be opened again.
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
            // Convert.ToInt32 throws if ScannerBaudRate is not a whole number, which stops Load at
            // this point.
            Main.scannerUtilityStatic.SerialPortValue(PortName, Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            bool isOpen = Main.scannerUtilityStatic.Open();
            if (isOpen)
            {
                // The handler is attached only when the port opened. SerialPort raises
                // DataReceived on a worker thread, which is why the handler sends UI work through
                // Invoke.
                Main.scannerUtilityStatic.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            }
            // Creates the cjsm_net_ip and cjsm_net_port keys with empty values the first time,
            // because btnPort_Click assigns to these entries and needs them to exist. Only the IP
            // key is tested, since both are always added together here.
            System.Configuration.Configuration cfa = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (cfa.AppSettings.Settings["cjsm_net_ip"] == null)
            {
                cfa.AppSettings.Settings.Add("cjsm_net_ip", "");
                cfa.AppSettings.Settings.Add("cjsm_net_port", "");
                cfa.Save(System.Configuration.ConfigurationSaveMode.Modified);
                // RefreshSection makes the next ConfigurationManager.AppSettings read see the keys
                // just written to disk rather than the cached section.
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
            // Empty saved values leave the address boxes blank for the operator to fill.
            if (!System.Configuration.ConfigurationManager.AppSettings["cjsm_net_ip"].IsNullOrEmpty())
            {
                txtIP.Text = System.Configuration.ConfigurationManager.AppSettings["cjsm_net_ip"].ToString();
            }
            if (!System.Configuration.ConfigurationManager.AppSettings["cjsm_net_port"].IsNullOrEmpty())
            {
                txtPort.Text = System.Configuration.ConfigurationManager.AppSettings["cjsm_net_port"].ToString();
            }
            // Any value other than exactly "Y" leaves the RFID feature off and its panel hidden.
            talbero_flag = AttributeModule.GetCompanyAttrValue("功能权限", "torranex") == "Y";
            if (talbero_flag)
            {
                pnlRFID.Visible = true;
            }
        }
        /// <summary>
        /// Adds missing columns to two tables on each page load. It reads the current schema's
        /// column names from information_schema and issues ALTER TABLE only for names it does not
        /// find, so running it on an up-to-date database changes nothing.
        /// </summary>
        private void addTableColumn()
        {
            // Uses a plain MySQL connection because it runs raw DDL. The same connection and
            // command serve both tables.
            MySql.Data.MySqlClient.MySqlConnection conn01 = new MySql.Data.MySqlClient.MySqlConnection(System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            MySql.Data.MySqlClient.MySqlCommand command01 = new MySql.Data.MySqlClient.MySqlCommand();
            // 定义查询表结构的SQL语句
            command01.CommandText = $@"SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_cjsm_detail'";
            command01.Connection = conn01;
            conn01.Open();
            List<string> columns = new List<string>();
            {
                // 获取查询结果
                MySql.Data.MySqlClient.MySqlDataReader reader01 = command01.ExecuteReader();
                while (reader01.Read())
                {
                    columns.Add(reader01.GetString(0));
                }
                reader01.Close();
            }
            // create_user and create_time are filled by CJSM_DetailDataGrid and listed by the
            // Excel export, so they must exist before any sample is saved.
            if (!columns.Contains("create_user"))
            {
                command01.CommandText = "ALTER TABLE udi_udi_cjsm_detail ADD create_user VARCHAR(20) NOT NULL";
                command01.ExecuteNonQuery();
            }
            if (!columns.Contains("create_time"))
            {
                // create_time defaults to the current timestamp, so rows inserted without it still
                // get a time.
                command01.CommandText = "ALTER TABLE udi_udi_cjsm_detail ADD create_time TIMESTAMP(0) NOT NULL DEFAULT CURRENT_TIMESTAMP(0)";
                command01.ExecuteNonQuery();
            }
            // The connection is closed and opened again before the second schema query; the
            // command keeps its connection and only gets new text.
            conn01.Close();
            command01.CommandText = $@"SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            command01.Connection = conn01;
            conn01.Open();
            columns = new List<string>();
            {
                // 获取查询结果
                MySql.Data.MySqlClient.MySqlDataReader reader01 = command01.ExecuteReader();
                while (reader01.Read())
                {
                    columns.Add(reader01.GetString(0));
                }
                reader01.Close();
            }
            // The three udi_udi_sc_detail columns are nullable with a NULL default, so existing
            // rows need no value when a column is added.
            if (!columns.Contains("udi_udi_sc_detail_glrq"))
            {
                command01.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glrq datetime NULL DEFAULT NULL";
                command01.ExecuteNonQuery();
            }
            if (!columns.Contains("udi_udi_sc_detail_glr"))
            {
                command01.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glr varchar(10) NULL DEFAULT NULL";
                command01.ExecuteNonQuery();
            }
            if (!columns.Contains("udi_udi_sc_detail_udi_parent"))
            {
                command01.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_udi_parent varchar(100) NULL DEFAULT NULL";
                command01.ExecuteNonQuery();
            }
            conn01.Close();
        }
        /// <summary>
        /// Runs on every repaint. When the shared scanner reports isCheckedOpen as false, this
        /// handler reopens the port from the general ScannerPortName setting, not from
        /// udi_cjsm_port. If that open succeeds, it attaches this page's handler again.
        /// </summary>
        private void UDI_CJSM_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (!Main.scannerUtilityStatic.isCheckedOpen)
            {
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
                Main.scannerUtilityStatic.SerialPortValue(System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                bool isOpen = Main.scannerUtilityStatic.Open();
                if (isOpen)
                {
                    Main.scannerUtilityStatic.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
                }
            }
        }
        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);
        /// <summary>
        /// 扫码时额外接收的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // The task warning only shows a dialog and does not stop processing.
            // CJSM_DetailDataGrid repeats the same check and rejects the scan.
            this.Invoke(new Action(() =>
            {
                if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
                {
                    this.ShowErrorDialog("请先选择打印任务单。");
                }
            }));
            // Waiting 100 ms before reading lets the rest of a code that arrives in several chunks
            // reach the buffer, so the BytesToRead snapshot is more likely to hold the whole code.
            System.Threading.Thread.Sleep(100);
            // The buffer is sized to the bytes pending at this moment; bytes that arrive later
            // stay in the port until DiscardInBuffer below.
            byte[] inputBuffer = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];
            //获取数据长度
            int bytes = Main.scannerUtilityStatic.serialPort.Read(inputBuffer, 0, inputBuffer.Length);
            // An event with nothing to read returns at once, with no sound and no buffer discard.
            if (bytes <= 0)
            {
                return;
            }
            // ASCII decoding turns any byte above 127 into '?'. Any line ending is kept here and
            // trimmed later by CJSM_DetailDataGrid.
            Main.scannerUtilityStatic.Code = Encoding.ASCII.GetString(inputBuffer, 0, inputBuffer.Length);
            var tempSuccess = false;
            // CJSM_DetailDataGrid touches controls, so it runs on the UI thread. Invoke waits for
            // it, and the captured tempSuccess is read only after it returns.
            this.Invoke((MethodInvoker)delegate { tempSuccess = CJSM_DetailDataGrid(Main.scannerUtilityStatic); });
            // The sound plays on a background thread so that loading the wave file does not hold
            // up this handler. In split-scan mode the first half also returns false, so it is
            // followed by the error sound.
            if (tempSuccess)
            {
                // With the RFID feature on, an accepted scan gets no pass sound here; ReadData
                // plays it once the tag's serial matches.
                if (talbero_flag) return;
                System.Threading.Thread t = new System.Threading.Thread(PlayOkSound);
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                System.Threading.Thread t = new System.Threading.Thread(PlayErrorSound);
                t.IsBackground = true;
                t.Start();
            }
            // Drops bytes that arrived while the scan was being processed, so they do not start
            // the next code.
            Main.scannerUtilityStatic.serialPort.DiscardInBuffer();//清空SerialPort控件的Buffer
        }
        /// <summary>
        /// Checks one scanned code against the chosen task and records it as a sample. It returns
        /// true only after the sample row and a history row are written; each rejection returns
        /// false, most of them after a tip or dialog. It must run on the UI thread because it reads
        /// and writes the form's controls.
        /// </summary>
        private bool CJSM_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // Split-scan mode joins two scans into one code. The first scan, with carriage returns
            // removed, waits in txtUDIP1 and the method returns false. The second goes to txtUDIP2
            // and, unless it equals the first, the code becomes the two joined; for example "AAA"
            // then "BBB" gives "AAABBB". Both boxes are then cleared.
            if (cbPart.Checked)
            {
                if (txtUDIP1.Text == "")
                {
                    txtUDIP1.Text = scannerUtility.Code.Replace("\r", "");
                    return false;
                }
                else
                {
                    if (txtUDIP2.Text == "")
                    {
                        txtUDIP2.Text = scannerUtility.Code.Replace("\r", "");
                        // Scanning the same half twice is rejected, and both halves must be
                        // scanned again.
                        if (txtUDIP2.Text == txtUDIP1.Text)
                        {
                            this.ShowErrorTip("两次扫描结果相同，请重新扫描。", 1000);
                            txtUDIP1.Text = "";
                            txtUDIP2.Text = "";
                            return false;
                        }
                        scannerUtility.Code = txtUDIP1.Text + txtUDIP2.Text;
                        txtUDIP1.Text = "";
                        txtUDIP2.Text = "";
                    }
                }
            }
            // A new client is made per call; IsAutoCloseConnection opens and closes the connection
            // around each query below.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            // In RFID mode the scan is taken as a serial number: line breaks are stripped and the
            // first printed record with that serial supplies the full UDI. If no record matches,
            // the raw text is parsed as it is.
            if (talbero_flag)
            {
                string sn = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
                var UDI = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21 == sn).Select(it => it.udi_udi_sc_detail_udi).First();
                if (UDI != null)
                {
                    scannerUtility.Code = UDI;
                }
            }
            // Logs the code, after any joining or serial lookup, at the end of the scan panel and
            // scrolls to it. Refresh repaints at once, since the receiving thread is waiting on
            // this call.
            this.uiRichTextBox1.Text += "\n" + scannerUtility.Code;
            uiRichTextBox1.SelectionStart = uiRichTextBox1.Text.Length;
            uiRichTextBox1.ScrollToCaret();
            this.uiRichTextBox1.Refresh();
            // The sample panel is emptied before any check, so a rejected scan never leaves the
            // previous sample's data on screen.
            this.uiTextBox_udi_udi_sc_code.Text = string.Empty;
            this.uiTextBox_udi_udi_sc_01.Text = string.Empty;
            this.uiTextBox_udi_udi_sc_11.Text = string.Empty;
            this.uiTextBox_udi_udi_sc_17.Text = string.Empty;
            this.uiTextBox_udi_udi_sc_10.Text = string.Empty;
            this.uiTextBox_udi_udi_sc_21.Text = string.Empty;
            this.uiTextBox_cjcount.Text = string.Empty;
            this.uiTextBox_comment.Text = string.Empty;
            // The code is parsed before the prefix handling below, so AnalysisUDIString gets the
            // full text. The stored code then keeps only the second piece of a split on colons and
            // loses one leading space; for example "UDI: 0123" becomes "0123".
            var UDIModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (scannerUtility.Code.Contains(":")) scannerUtility.Code = scannerUtility.Code.Split(":", false)[1];
            if (scannerUtility.Code.StartsWith(" ")) scannerUtility.Code = scannerUtility.Code.Substring(1);
            // A fresh record is made before any rejection. A scan rejected before the database
            // lookups therefore leaves an empty record, and the finish and compare buttons then
            // ask for a new scan.
            this.udi_Udi_Cjsm_Detail = new udi_udi_cjsm_detail();
            // AnalysisUDIString returns null for a code it cannot parse, and that code is reported
            // with its text.
            if (UDIModel == null)
            {
                this.ShowErrorDialog($"扫描失败\n{scannerUtility.Code}");
                return false;
            }
            else
            {
                // A task must be chosen; the receive handlers only warn about a missing task, and
                // this check is where the scan is refused.
                if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
                {
                    this.ShowErrorDialog("请先选择打印任务单。");
                    return false;
                }
                // The DI must equal the task's DI exactly, and the batch must equal the task's
                // batch, with a missing batch compared as "". A code without a batch therefore
                // passes only when the task's batch box is empty.
                if (!uiTextBox_pre_udi_udi_sc_01.Text.Equals(UDIModel.UID_01) ||
                   !uiTextBox_pre_udi_udi_sc_10.Text.Equals(UDIModel.UID_10 == null ? "" : UDIModel.UID_10))
                {
                    this.ShowErrorTip("扫描结果与当前任务单不匹配，请检查。", 1000);
                    return false;
                }
                // The dates in the code are yyMMdd, and the task box holds yyyy-MM-dd. For
                // example, "250131" becomes "2025-01-31" before the comparison. A date that is not
                // in this format fails the check.
                if (UDIModel.UID_11 != null && (!DateTime.TryParseExact(UDIModel.UID_11, "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d11) || !uiTextBox_pre_udi_udi_sc_11.Text.Equals(d11.Date.ToString("yyyy-MM-dd"))))
                {
                    this.ShowErrorTip("扫描结果与当前任务单不匹配，请检查。", 1000);
                    return false;
                }
                // For both dates, a date absent from the code skips its check whatever the task
                // box holds; only a date present in the code must match. This check covers the
                // expiry date.
                if (UDIModel.UID_17 != null && (!DateTime.TryParseExact(UDIModel.UID_17, "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d17) || !uiTextBox_pre_udi_udi_sc_17.Text.Equals(d17.Date.ToString("yyyy-MM-dd"))))
                {
                    this.ShowErrorTip("扫描结果与当前任务单不匹配，请检查。", 1000);
                    return false;
                }
                // Only a single final \r is removed: "X\r" becomes "X", while "X\r\n" stays as it
                // is. codeTmp is the key for every lookup and write below.
                string codeTmp = scannerUtility.Code;
                if (codeTmp.EndsWith("\r"))
                {
                    codeTmp = codeTmp.Remove(codeTmp.Length - 1, 1);
                }
                // Looks up the printed record by the full UDI. When one is found, the sample takes
                // its task code and fields, starts with a pass verdict and is stamped with the
                // UserName setting and the current time. When none is found these fields stay
                // empty, and unless an earlier sample of the same UDI exists, the task code check
                // below rejects the scan.
                var time = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == codeTmp).First();
                if (time != null)
                {
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code = time.udi_udi_sc_detail_code;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01 = time.udi_udi_sc_detail_01;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11 = time.udi_udi_sc_detail_11;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17 = time.udi_udi_sc_detail_17;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_10 = time.udi_udi_sc_detail_10;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_21 = time.udi_udi_sc_detail_21;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_udi = time.udi_udi_sc_detail_udi;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer = true;
                    udi_Udi_Cjsm_Detail.create_user = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
                    udi_Udi_Cjsm_Detail.create_time = DateTime.Now;

                    //查询
                    var xDi = UDIModel.UID_01;
                    // Product name and model come from a chain of lookups: first the DI itself,
                    // then the innermost identifier reached through the package table, then that
                    // result followed through the downloaded package table. If all of them fail,
                    // ";" gives an empty name and model.
                    var GGXH = selectDi(xDi);
                    if (GGXH == null)
                    {
                        var PackageDiUDI = selectDiPackage(xDi);
                        GGXH = selectDi(PackageDiUDI);
                        if (GGXH == null)
                        {
                            var DownloadPackageDiUDI = selectDownloadDiPackage(PackageDiUDI);
                            GGXH = selectDi(DownloadPackageDiUDI);
                            if (GGXH == null)
                            {
                                GGXH = ";";
                            }
                        }
                    }
                    // selectDi returns "name;model", so piece 0 is the name and piece 1 the model.
                    uiTextBox_name.Text = GGXH.Split(';')[0];
                    uiTextBox_ggxh.Text = GGXH.Split(';')[1];
                }
                // An earlier sample of this UDI overrides the printed values and carries over its
                // id, count, verdict and comment, and the switch shows the saved verdict. A first
                // sample gets id 0, count 0, an empty comment and the pass verdict.
                var udi = db.Queryable<udi_udi_cjsm_detail>().Where(it => it.udi_udi_cjsm_detail_udi == codeTmp).First();//当前页
                if (udi != null)
                {
                    uiTextBox_cjcount.Text = udi.udi_udi_cjsm_detail_count.ToString();
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_id = udi.udi_udi_cjsm_detail_id;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code = udi.udi_udi_cjsm_detail_code;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01 = udi.udi_udi_cjsm_detail_01;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11 = udi.udi_udi_cjsm_detail_11;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17 = udi.udi_udi_cjsm_detail_17;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_10 = udi.udi_udi_cjsm_detail_10;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_21 = udi.udi_udi_cjsm_detail_21;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_udi = udi.udi_udi_cjsm_detail_udi;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count = udi.udi_udi_cjsm_detail_count;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer = udi.udi_udi_cjsm_detail_iscer;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = udi.udi_udi_cjsm_detail_comment;
                    // Called directly with a null sender to bring the switch, the comment box and
                    // the record's verdict into line; a saved pass verdict also clears the
                    // carried-over comment.
                    this.uiSwitch1_ValueChanged(null, udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer.GetValueOrDefault());
                }
                else
                {
                    uiTextBox_cjcount.Text = "0";
                    // Id 0 marks a new row for Storageable below.
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_id = 0;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count = 0;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = string.Empty;
                    udi_Udi_Cjsm_Detail.create_user = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
                    udi_Udi_Cjsm_Detail.create_time = DateTime.Now;
                    this.uiSwitch1_ValueChanged(null, true);
                }
                // The sample's task code, whether it came from the printed record or from an
                // earlier sample, must equal the chosen task's code. Nothing is saved when it
                // differs.
                if (udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code != uiTextBox_pre_udi_udi_sc_code.Text)
                {
                    this.ShowErrorTip("扫描结果与当前任务单不匹配，请检查。", 1000);
                    return false;
                }
                // Each accepted scan raises the count by one: a UDI sampled twice before is stored
                // and shown with count 3.
                udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count + 1;
                this.uiTextBox_udi_udi_sc_code.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code;
                this.uiTextBox_udi_udi_sc_01.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01;
                this.uiTextBox_udi_udi_sc_11.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11 == null ? string.Empty : Convert.ToDateTime(udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11).ToString("yyyy-MM-dd");
                this.uiTextBox_udi_udi_sc_17.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17 == null ? string.Empty : Convert.ToDateTime(udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17).ToString("yyyy-MM-dd");
                this.uiTextBox_udi_udi_sc_10.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_10;
                this.uiTextBox_udi_udi_sc_21.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_21;
                this.uiTextBox_cjcount.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count.ToString();
                this.uiTextBox_comment.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment;
                // Storageable inserts or updates by primary key, so id 0 inserts a new row. The id
                // is then read back by UDI, so a later save from uiSymbolButton2_Click updates
                // this row instead of adding another.
                db.Storageable(udi_Udi_Cjsm_Detail).ExecuteCommand();
                udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_id = db.Queryable<udi_udi_cjsm_detail>().Where(it => it.udi_udi_cjsm_detail_udi == codeTmp).First().udi_udi_cjsm_detail_id;
                // History sequence numbers run per UDI: with stored seq values 1 and 2, the new
                // row gets 3.
                var max = db.Queryable<CYVEZO.Forms.CHECK_HIS.UDI_SC_CHECK_HIS>().Where(it => it.udi == codeTmp).Max(it => it.seq);
                // The history row records the sample as a sampling check, with the switch's Text
                // as the result and the UserName setting as the user.
                db.Insertable(new CYVEZO.Forms.CHECK_HIS.UDI_SC_CHECK_HIS
                { udi = codeTmp, seq = max + 1, sc_code = this.uiTextBox_udi_udi_sc_code.Text, check_type = "抽检", result = this.uiSwitch1.Text, create_user_id = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString(), create_time = DateTime.Now }).ExecuteCommand();
            }
            return true;
        }



        /// <summary>
        /// 根据UDI获取UDI库中信息
        /// </summary>
        /// <param name="x">DI</param>
        /// <returns>产品名称;规格型号</returns>
        private string selectDi(string x)
        {
            // Searches the company DI table first and the downloaded DI table second, matching x
            // against any of the three identifier columns. The first row found gives the result;
            // null means neither table has x.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            var CPMCTYMC = "";
            var GGXH = "";
            // ToList loads every matching row before FirstOrDefault picks the first, so x may
            // match several rows or columns.
            var ul = db.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == x || it.SYDYCPBS == x || it.BTCPBS == x).Select(it => new { it.CPMCTYMC, it.GGXH }).ToList().FirstOrDefault();
            if (ul == null)
            {
                //在上传表里查找
                ul = db.Queryable<Entitys.udi_download_di>().Where(it => it.ZXXSDYCPBS == x || it.SYDYCPBS == x || it.BTCPBS == x).Select(it => new { it.CPMCTYMC, it.GGXH }).ToList().FirstOrDefault();
                if (ul == null)
                {
                    return null;
                }
                CPMCTYMC = ul.CPMCTYMC;
                GGXH = ul.GGXH;
            }
            else
            {
                CPMCTYMC = ul.CPMCTYMC;
                GGXH = ul.GGXH;
            }
            return CPMCTYMC + ";" + GGXH;
        }

        /// <summary>
        /// Follows the package table upward: while x appears as BZCPBS, it moves to that row's
        /// BZNHXYJBZCPBS and repeats, returning the first identifier with no row. For rows A→B and
        /// B→C it returns C, and for an x with no row it returns x. Each step recurses, so the rows
        /// must form a chain that ends.
        /// </summary>
        private string selectDiPackage(string x)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            var ul = db.Queryable<Entitys.udi_di_devicepackage>().Where(it => it.BZCPBS == x).First();
            if (ul != null)
            {
                return selectDiPackage(ul.BZNHXYJBZCPBS);
            }
            else
            { return x; }
        }

        /// <summary>
        /// Same walk as selectDiPackage, over the downloaded package table. Callers start it from
        /// what selectDiPackage returned.
        /// </summary>
        private string selectDownloadDiPackage(string x)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            //在上传表里查找
            var ul = db.Queryable<Entitys.udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).First();
            if (ul != null)
            {
                return selectDownloadDiPackage(ul.BZNHXYJBZCPBS);
            }
            else
            { return x; }
        }



        /// <summary>
        /// Opens the task chooser. The handler, subscribed before ShowDialog, receives the chosen
        /// task code, loads the matching udi_udi_sc row and fills the task panel that later scans
        /// are checked against. If no row matches, the panel keeps its previous task.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            var from = new UDI_ChoosePrintTaskForm();
            from.TranslateValueEvent += (string text) =>
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
                {
                    ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true,
                });
                var udiDetail = db.Queryable<Entitys.udi_udi_sc>().Where(it => it.udi_udi_sc_code == text).First();
                if (udiDetail != null)
                {
                    this.uiTextBox_pre_udi_udi_sc_code.Text = udiDetail.udi_udi_sc_code;
                    this.uiTextBox_pre_udi_udi_sc_01.Text = udiDetail.udi_udi_sc_01;
                    // Dates are shown as yyyy-MM-dd, the same form CJSM_DetailDataGrid builds from
                    // the code's yyMMdd dates for comparison.
                    this.uiTextBox_pre_udi_udi_sc_11.Text = udiDetail.udi_udi_sc_11 == null ? string.Empty : Convert.ToDateTime(udiDetail.udi_udi_sc_11).ToString("yyyy-MM-dd");
                    this.uiTextBox_pre_udi_udi_sc_17.Text = udiDetail.udi_udi_sc_17 == null ? string.Empty : Convert.ToDateTime(udiDetail.udi_udi_sc_17).ToString("yyyy-MM-dd");
                    this.uiTextBox_pre_udi_udi_sc_10.Text = udiDetail.udi_udi_sc_10;
                    // udi_udi_sc_21 is nullable; null shows as an empty box.
                    this.uiTextBox_pre_udi_udi_sc_21.Text = udiDetail.udi_udi_sc_21 == null ? string.Empty : udiDetail.udi_udi_sc_21.Value.ToString();
                    // Name and model use the same three-step lookup chain as a scan.
                    var xx = uiTextBox_pre_udi_udi_sc_01.Text;
                    var nnn = selectDi(xx);
                    if (nnn == null)
                    {
                        var y = selectDiPackage(xx);
                        nnn = selectDi(y);
                        if (nnn == null)
                        {
                            var yy = selectDownloadDiPackage(y);
                            nnn = selectDi(yy);
                            if (nnn == null)
                            {
                                nnn = ";";
                            }
                        }
                    }
                    uiTextBox_pre_name.Text = nnn.Split(';')[0];
                    uiTextBox_pre_ggxh.Text = nnn.Split(';')[1];
                }
            };
            from.ShowDialog();
        }

        /// <summary>
        /// Shared by the user's toggle and by CJSM_DetailDataGrid. A pass verdict clears the
        /// record's comment and locks the comment box; a fail verdict unlocks it, and this is the
        /// only place the designer-disabled box is enabled.
        /// </summary>
        private void uiSwitch1_ValueChanged(object sender, bool value)
        {
            udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer = value;
            if (value)
            {
                udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = string.Empty;
            }
            uiTextBox_comment.Enabled = !value;
            this.uiSwitch1.Active = value;
        }

        /// <summary>
        /// Saves a failed sample with its comment. A pass verdict was already written during the
        /// scan, so it is refused here; a fail needs a non-blank comment and a scanned sample with
        /// a task code.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            if (this.uiSwitch1.Active)
            {
                this.ShowErrorDialog("扫码合格时，已自动保存数据，无需重复操作。");
                return;
            }
            if ((!this.uiSwitch1.Active) && this.uiTextBox_comment.Text.ToString().Trim().IsNullOrEmpty())
            {
                this.ShowErrorDialog("不合格时，请输入备注信息。");
                return;
            }
            if (udi_Udi_Cjsm_Detail == null || udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code.IsNullOrEmpty())
            {
                this.ShowErrorDialog("请先进行扫码");
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            // The id read back after the scan makes this an update of that row, and the count is
            // not raised again.
            udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = this.uiTextBox_comment.Text;
            // Success means Storageable reported at least one affected row.
            if (db.Storageable(udi_Udi_Cjsm_Detail).ExecuteCommand() > 0)
            {
                this.ShowSuccessDialog("检验成功");
            }
            else
            {
                this.ShowErrorDialog("检验失败");
            }
        }

        /// <summary>
        /// Needs a chosen task and a scanned sample with a DI. It opens DI_SMYZFrom for the
        /// downloaded DI record whose ZXXSDYCPBS equals the sample's DI; when no such record
        /// exists, nothing happens and no message is shown.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
            {
                this.ShowErrorDialog("请先选择打印任务单。");
                return;
            }
            if (udi_Udi_Cjsm_Detail == null || udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01.IsNullOrEmpty())
            {
                this.ShowErrorDialog("请先进行扫码");
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = false,
            });
            var udiDetail = db.Queryable<Entitys.udi_download_di>().Where(a => a.ZXXSDYCPBS == udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01).First();
            if (udiDetail != null)
            {
                var from = new DI_SMYZFrom(udiDetail.ZXXSDYCPBS, false);
                from.ShowDialog();
            }
        }

        /// <summary>
        /// Exports sample rows to an Excel workbook. With no task chosen, and after the operator
        /// agrees, it exports every row that has a task code; otherwise it exports only the chosen
        /// task's rows. Rows are ordered by task code and then by UDI.
        /// </summary>
        private void btnExportPartCheckHis_Click(object sender, EventArgs e)
        {
            var udi_sc_code = uiTextBox_pre_udi_udi_sc_code.Text;
            if (udi_sc_code == "")
            {
                if (!this.ShowAskDialog("未选择打印单号，是否导出全部记录？")) return;
            }
            DataTable tbInOut = new DataTable();
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel.Workbook book = null;
            Microsoft.Office.Interop.Excel.Worksheet sheet = null;
            // quit records that Excel has already been closed on the success path, so the catch
            // block does not close it a second time.
            bool quit = false;
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                List<OrderByModel> orderByModelList = new List<OrderByModel>()
                {
                    new OrderByModel()
                    {
                        FieldName = "udi_udi_cjsm_detail_code",
                        OrderByType= OrderByType.Asc
                    },
                    new OrderByModel()
                    {
                        FieldName = "udi_udi_cjsm_detail_udi",
                        OrderByType= OrderByType.Asc
                    }
                };
                if (uiTextBox_pre_udi_udi_sc_code.Text == "")
                    tbInOut = db.Queryable<udi_udi_cjsm_detail>().Where(it => it.udi_udi_cjsm_detail_code != null).OrderBy(orderByModelList).ToDataTable();
                else
                    tbInOut = db.Queryable<udi_udi_cjsm_detail>().Where(it => it.udi_udi_cjsm_detail_code == uiTextBox_pre_udi_udi_sc_code.Text).OrderBy(orderByModelList).ToDataTable();
                //创建Excel对象
                app = new Microsoft.Office.Interop.Excel.Application();
                // With alerts off, SaveAs overwrites an existing file of the same name without
                // asking.
                app.DisplayAlerts = false;
                //创建Excel工作簿
                book = app.Workbooks.Add(true);
                //创建Excel工作表（一般是第一个sheet）,不添加的话看不到数据内容
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)book.Worksheets.Add();
                // With an empty task code, the sheet and the file are named by the bare suffix
                // alone.
                sheet.Name = udi_sc_code + "抽检记录";
                Microsoft.Office.Interop.Excel.Range myRange = sheet.Cells;
                // Rows 1 to count+1 and columns 1 to 10 are set to text format, covering the
                // header row and the ten exported columns, so values such as long identifiers are
                // not turned into numbers.
                for (int i = 1; i <= tbInOut.Rows.Count + 1; i++)
                {
                    for (int n = 1; n <= 10; n++)
                    {
                        myRange.Range[myRange.Cells[i, n], myRange.Cells[i, n]].NumberFormat = "@";
                    }
                }
                // dt holds the export in the sheet's column order under Chinese headers, apart
                // from the database column names in tbInOut.
                DataTable dt = new DataTable();
                dt.Clear();
                dt.Columns.Clear();
                dt.Columns.Add("任务编号");
                dt.Columns.Add("UDI码");
                dt.Columns.Add("DI");
                dt.Columns.Add("生产日期");
                dt.Columns.Add("失效日期");
                dt.Columns.Add("批号");
                dt.Columns.Add("序列号");
                dt.Columns.Add("抽检次数");
                dt.Columns.Add("抽检人");
                dt.Columns.Add("抽检时间");
                // 创建文件夹
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                string folderName = Path.Combine(baseDirectory, "抽检记录");
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(folderName);
                for (int i = 0; i < tbInOut.Rows.Count; i++)
                {
                    DataRow row = tbInOut.Rows[i];
                    // The date columns keep only the text before the first space, which drops the
                    // time part. The count is parsed as an int and written back as text.
                    dt.Rows.Add(
                        row["udi_udi_cjsm_detail_code"],
                        row["udi_udi_cjsm_detail_udi"],
                        row["udi_udi_cjsm_detail_01"].ToString(),
                        row["udi_udi_cjsm_detail_11"].ToString().Split(' ')[0],
                        row["udi_udi_cjsm_detail_17"].ToString().Split(' ')[0],
                        row["udi_udi_cjsm_detail_10"].ToString(),
                        row["udi_udi_cjsm_detail_21"].ToString(),
                        int.Parse(row["udi_udi_cjsm_detail_count"].ToString()).ToString(),
                        row["create_user"],
                        row["create_time"].ToString());
                }
                // Cells are written one at a time, with the header in row 1 and the data from row
                // 2. With no rows the sheet stays empty, but the file is still saved and opened.
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        sheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            sheet.Cells[j + 2, i + 1] = dt.Rows[j][i].ToString();
                        }
                    }
                    // Every used cell gets all four borders, and every used column gets a width of
                    // 20.
                    Range allRange = sheet.UsedRange;
                    foreach (Range row in allRange.Rows)
                    {
                        foreach (Range cell in row.Cells)
                        {
                            cell.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
                            cell.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
                            cell.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
                            cell.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
                        }
                    }
                    //设置单元格列宽
                    foreach (Range col in allRange.Columns)
                    {
                        col.ColumnWidth = 20;
                    }
                }
                // The file is named after the task code and saved as xlsx in that folder.
                string filePath = Path.Combine(folderName, udi_sc_code + "抽检记录.xlsx");
                book.SaveAs(filePath,
                           XlFileFormat.xlOpenXMLWorkbook,
                           System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                           XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                //关闭工作簿
                book.Close(false, System.Type.Missing, System.Type.Missing);
                //关闭Excel对象
                app.Quit();
                quit = true;
                // Excel has quit before the saved file is opened with the shell's default program;
                // the COM wrappers are released afterwards.
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
                ReleaseObject(sheet);
                ReleaseObject(book);
                ReleaseObject(app);
            }
            catch (System.Exception ex)
            {
                // On failure, Excel is closed only if it was started and has not quit yet. Errors
                // while closing are ignored, so the wrappers are still released and the error is
                // still shown.
                if (app != null && !quit)
                {
                    try
                    {
                        if (book != null)
                            book.Close(false, System.Type.Missing, System.Type.Missing);
                        app.Quit();
                    }
                    catch (System.Exception)
                    {
                    }
                    if (sheet != null)
                        ReleaseObject(sheet);
                    if (book != null)
                        ReleaseObject(book);
                    ReleaseObject(app);
                }
                this.ShowErrorDialog("生成Excel文件时出错：" + ex.Message);
            }

        }
        /// <summary>
        /// Releases one COM wrapper and forces a garbage collection so that Excel's objects can be
        /// freed. A release error is shown rather than thrown.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (System.Exception ex)
            {
                obj = null;
                this.ShowErrorDialog("释放COM对象时出错：" + ex.Message);
            }
            finally
            {
                System.GC.Collect();
            }
        }

        /// <summary>
        /// 播放语音
        /// </summary>
        private void PlayOkSound()
        {
            // Loads the pass wave file from the Prompt speech folder under the startup path. Load
            // reads it synchronously on the calling background thread, and Play starts playback
            // without waiting for it to end.
            SoundPlayer sp = new SoundPlayer();
            sp.SoundLocation = Application.StartupPath + "\\Prompt speech\\检验合格.wav";
            sp.Load();//异步 下面加代码：PlaySync();同步
            sp.Play();//异步播放 PlaySync();同步播放
        }
        /// <summary>
        /// 播放语音
        /// </summary>
        private void PlayErrorSound()
        {
            // Same steps as PlayOkSound, with the fail wave file.
            SoundPlayer sp2 = new SoundPlayer();
            sp2.SoundLocation = Application.StartupPath + "\\Prompt speech\\检验不合格.wav";
            sp2.Load();//异步 下面加代码：PlaySync();同步
            sp2.Play();//异步播放 PlaySync();同步播放
        }

        /// <summary>
        /// 配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            // Saves the chosen serial port as udi_cjsm_port. Load reads that setting only when the
            // page opens, hence the tip that it applies next time.
            System.Configuration.Configuration cfa = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            cfa.AppSettings.Settings["udi_cjsm_port"].Value = cbPort.Text;
            cfa.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            this.ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }
        /// <summary>
        /// 打开网口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnPort_Click(object sender, EventArgs e)
        {
            // 读取现有配置
            System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // 修改appSettings中的值
            configuration.AppSettings.Settings["cjsm_net_ip"].Value = txtIP.Text;
            configuration.AppSettings.Settings["cjsm_net_port"].Value = txtPort.Text;
            // 保存修改
            configuration.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            // The address is saved before connecting, so it is kept even when the connection
            // fails. The shared serial scanner is then closed so that scans arrive only over the
            // socket.
            try
            {
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                }
                // A new connection is made only when there is no connected client, so a second
                // click while connected does nothing. IPAddress.Parse throws on malformed text,
                // which lands in the catch along with other connection errors.
                if (tcpClient == null || !tcpClient.Connected)
                {
                    tcpClient = new TcpClient();
                    await tcpClient.ConnectAsync(IPAddress.Parse(txtIP.Text), txtPort.Text.ToInt());
                    networkStream = tcpClient.GetStream();
                    // The blocking receive loop runs on a pool thread so that its reads do not
                    // freeze the UI.
                    await Task.Run(() => Sp_ReceivingAsync());
                    UIMessageTip.ShowOk($"网口已打开，开始扫码");
                }
            }
            catch
            {
                ShowErrorDialog("网口配置错误，请检查！", false);
            }
        }
        /// <summary>
        /// Reads the scanner socket until it closes. Each Read is handled as one whole code: its
        /// ASCII text goes to the shared scanner and through CJSM_DetailDataGrid on the UI thread,
        /// followed by the pass or fail sound.
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
                    {
                        this.ShowErrorDialog("请先选择打印任务单。");
                    }
                }));
                byte[] buffer = new byte[4096];
                // The loop ends when the client is closed or dropped, or when Read returns 0
                // because the remote side closed.
                while (tcpClient?.Connected == true)
                {
                    int bytesRead = networkStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0) break; // 连接已关闭

                    string message = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    // stringBuilder is cleared right after use, so response is exactly the text of
                    // this read; a code split across two reads is handled as two codes.
                    stringBuilder.Append(message);
                    string response = stringBuilder.ToString();
                    stringBuilder.Clear();
                    Main.scannerUtilityStatic.Code = response;
                    var tempSuccess = false;
                    this.Invoke((MethodInvoker)delegate { tempSuccess = CJSM_DetailDataGrid(Main.scannerUtilityStatic); });
                    if (tempSuccess)
                    {
                        // When the RFID feature is on, no pass sound plays for an accepted scan,
                        // and the loop goes on reading the next one.
                        if (talbero_flag) continue;
                        System.Threading.Thread t = new System.Threading.Thread(PlayOkSound);
                        t.IsBackground = true;
                        t.Start();
                    }
                    else
                    {
                        System.Threading.Thread t = new System.Threading.Thread(PlayErrorSound);
                        t.IsBackground = true;
                        t.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors whose text contains that phrase are passed over silently; all others show
                // a one-second tip.
                if (!ex.ToString().Contains("调用中断"))
                {
                    this.ShowErrorTip($"接收错误: {ex.Message}", 1000);
                }
            }
        }
        /// <summary>
        /// Scratch buffer used only inside the loop of Sp_ReceivingAsync.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();
        /// <summary>
        /// Edits the RFID socket address stored as talbero_rfid_ip and talbero_rfid_port. Missing
        /// keys are created empty first, the dialog is prefilled with the current values, and the
        /// settings are written only when the confirmed values differ.
        /// </summary>
        private void btnSetRFID_Click(object sender, EventArgs e)
        {
            string IP = "";
            string PORT = "";
            string ip = "";
            string port = "";
            System.Configuration.Configuration cfa = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (cfa.AppSettings.Settings["talbero_rfid_ip"] == null)
            {
                cfa.AppSettings.Settings.Add("talbero_rfid_ip", "");
                cfa.AppSettings.Settings.Add("talbero_rfid_port", "");
                cfa.Save(System.Configuration.ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
            if (!System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_ip"].IsNullOrEmpty())
            {
                IP = System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_ip"];
            }
            if (!System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_port"].IsNullOrEmpty())
            {
                PORT = System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_port"];
            }
            var dialog = new UIEditOption
            {
                AutoLabelWidth = true,
                Text = "配置RFID网口通信",
            };
            dialog.AddText("IP", "IP", IP, true);
            dialog.AddText("PORT", "端口", PORT, true);
            var form = new UIEditForm(dialog);
            form.Render();
            form.ShowDialog();
            if (form.IsOK)
            {
                ip = dialog.Dictionary["IP"].Value.ToString();
                port = dialog.Dictionary["PORT"].Value.ToString();
                if (ip != IP || port != PORT)
                {
                    cfa.AppSettings.Settings["talbero_rfid_ip"].Value = ip;
                    cfa.AppSettings.Settings["talbero_rfid_port"].Value = port;
                    cfa.Save(System.Configuration.ConfigurationSaveMode.Modified);
                    System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                }
                IP = ip;
                PORT = port;
            }
            // Runs whether or not the dialog was confirmed, so a cancelled dialog with no saved
            // address still reports it missing.
            if (IP == "" || PORT == "")
            {
                this.ShowErrorDialog("未配置网口通信IP和端口！", false);
            }
        }

        /// <summary>
        /// Connects only when both RFID settings are non-empty; the address text itself is checked
        /// when StartToServer parses it.
        /// </summary>
        private void btnConnectRFID_Click(object sender, EventArgs e)
        {
            if (System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_ip"].IsNullOrEmpty() || System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_port"].IsNullOrEmpty())
            {
                this.ShowErrorDialog("未配置网口通信IP和端口！", false);
                return;
            }
            string ip = System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_ip"];
            string port = System.Configuration.ConfigurationManager.AppSettings["talbero_rfid_port"];
            // StartToServer turns the button green once connected; the read button checks for it.
            StartToServer(ip, port);
        }

        /// <summary>
        /// Async void, so the click returns at once. A connection is made only when there is no
        /// connected client. On success, the button's fill colour becomes the marker
        /// btnReadRFID_Click checks, and the RFID receive loop runs on a pool thread. Parse and
        /// connection errors show a message box.
        /// </summary>
        private async void StartToServer(string ip, string port)
        {
            try
            {
                if (client == null || !client.Connected)
                {
                    client = new TcpClient();
                    await client.ConnectAsync(IPAddress.Parse(ip), port.ToInt());
                    stream = client.GetStream();
                    btnConnectRFID.FillColor = Color.FromArgb(110, 190, 40);
                    this.ShowSuccessTip($"RFID网口{ip}已打开，开始扫码", 1000);
                    await Task.Run(() => Sp_ReceivingAsyncRFID());
                }
            }
            catch
            {
                MessageBox.Show("网口配置错误，请检查！");
            }
        }
        private void btnReadRFID_Click(object sender, EventArgs e)
        {
            // A read is sent only once connected, because the stream is created by that connect.
            if (btnConnectRFID.FillColor != Color.FromArgb(110, 190, 40))
            {
                this.ShowErrorDialog("请先连接RFID设备", false);
                return;
            }
            // The same fixed command frame is sent on every click. The reply arrives through
            // Sp_ReceivingAsyncRFID, not as a return value here.
            byte[] writeCommand = new byte[]
            { 0x02, 0x00, 0x0A, 0x20, 0x00, 0x01, 0x05, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x2E, 0x03 }; //读指令
            stream.Write(writeCommand, 0, writeCommand.Length);
        }
        /// <summary>
        /// 网口RFID
        /// </summary>
        private void Sp_ReceivingAsyncRFID()
        {
            // Polls the RFID socket every 100 ms while the client is connected. Each read is
            // copied into an array of exactly the received length and handed to
            // ProcessReceivedDataRFID on the UI thread. Any error inside the loop is logged as a
            // lost connection and ends the loop.
            try
            {
                while (client?.Connected == true)
                {
                    try
                    {
                        if (stream.DataAvailable)
                        {
                            byte[] data = new byte[1024];
                            int bytesRead = stream.Read(data, 0, data.Length);
                            if (bytesRead > 0)
                            {
                                byte[] receivedData = new byte[bytesRead];
                                Array.Copy(data, receivedData, bytesRead);
                                this.Invoke(new Action(() => ProcessReceivedDataRFID(receivedData)));
                            }
                        }
                        Thread.Sleep(100); // 避免忙循环，降低CPU占用
                    }
                    catch
                    {
                        LogMessage("RFID网络连接断开");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("RFID服务错误: " + ex.Message);
            }
        }
        /// <summary>
        /// Appends a timestamped line to the scan panel. Task.Run plus Invoke lets any thread call
        /// it without waiting for the UI thread.
        /// </summary>
        private void LogMessage(string message)
        {
            Task.Run(() =>
            {
                this.Invoke((MethodInvoker)delegate
                {
                    uiRichTextBox1.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}\n");
                    uiRichTextBox1.ScrollToCaret(); // 自动滚动到底部
                });
            });
        }
        /// <summary>
        /// The byte at index 3 picks the handling. One value sends the frame to ReadData; another
        /// has the byte at index 4 checked against two values that each log their message. Frames
        /// with any other value at index 3 are ignored.
        /// </summary>
        private void ProcessReceivedDataRFID(byte[] data)
        {
            if (data[3] == 0x20)
            {
                ReadData(data);
            }
            else if (data[3] == 0x01)
            {
                if (data[4] == 0x83) LogMessage("未识别卡片");
                if (data[4] == 0x8C) LogMessage("密钥认证失败");
            }
        }
        /// <summary>
        /// The byte at index 8 is the content length, and the content starts at index 9: with 6 at
        /// index 8, bytes 9 to 14 are decoded as ASCII. The text must match the serial in the
        /// sample panel exactly. A match plays the pass sound that the scan handlers skipped; a
        /// mismatch plays the fail sound and shows a dialog.
        /// </summary>
        private void ReadData(byte[] data)
        {
            uint dataLength = data[8];
            byte[] dataContent = new byte[dataLength];
            Array.Copy(data, 9, dataContent, 0, dataLength);
            string message = Encoding.ASCII.GetString(dataContent);
            this.Invoke(new Action(() => LogMessage(">>接收数据: " + message)));
            if (message != uiTextBox_udi_udi_sc_21.Text)
            {
                Thread t = new Thread(PlayErrorSound);
                t.IsBackground = true;
                t.Start();
                this.ShowErrorDialog("RFID序列号内容与UDI对应序列号内容不一致。校验失败，请检查！", false);
            }
            else
            {
                Thread t = new Thread(PlayOkSound);
                t.IsBackground = true;
                t.Start();
            }
        }


        #region 通信接口
        /// <summary>
        /// Socket and stream of the network scanner, set by btnPort_Click and read by
        /// Sp_ReceivingAsync.
        /// </summary>
        private TcpClient tcpClient;
        private NetworkStream networkStream;
        /// <summary>
        /// Socket and stream of the RFID reader, set by StartToServer. btnReadRFID_Click writes
        /// commands to stream, and Sp_ReceivingAsyncRFID reads the replies.
        /// </summary>
        private TcpClient client;
        private NetworkStream stream;

        #endregion
    }
}

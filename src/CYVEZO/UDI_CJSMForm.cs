/*
 * Runs a spot-check screen. A print task row is shown in the left panel, each code read from a
 * serial scanner is checked against that task, and the result is written to udi_udi_cjsm_detail
 * plus a UDI_SC_CHECK_HIS history row. Load fills the task panel, makes sure two audit columns
 * exist, and opens the shared Main.scannerUtilityStatic port with serialPort_DataReceived
 * attached; Paint reopens that port and FormClosing closes it. Each read is passed to
 * CJSM_DetailDataGrid on the UI thread, which rebuilds the udi_Udi_Cjsm_Detail field and saves it.
 * The switch handler and the finish button then work on that same field. Product name and spec
 * come from selectDi, with fallbacks through the package chains.
 */
using Entitys;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Forms.CHECK_HIS;
using CYVEZO.Utilities;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms.VisualStyles;
using HZH_Controls.Controls;

namespace CYVEZO
{
    [ToolboxItem(false)]
    public partial class UDI_CJSMForm : UIForm
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Program));

        ScannerUtility scannerUtility;
        udi_udi_sc_detail udi_Udi_Sc_Detail { get; set; }
        /// <summary>
        /// Record for the most recent scan. CJSM_DetailDataGrid replaces it on every read, the
        /// switch handler writes its result and comment, and uiSymbolButton2_Click saves it again;
        /// all three depend on it holding the last scan.
        /// </summary>
        udi_udi_cjsm_detail udi_Udi_Cjsm_Detail { get; set; }

        /// <summary>
        /// Task code passed to the constructor. UDI_CJSM_Load uses it once to fill the left panel
        /// before the user picks any other task.
        /// </summary>
        string code { get; set; }

        // 添加全局变量标志
        private bool wld_flag = false;
        /// <summary>
        /// The designer already wires the empty UDI_CJSMForm_Load, so the working load logic is
        /// attached here as a second Load handler, together with the closing and paint handlers.
        /// </summary>
        public UDI_CJSMForm(string Code)
        {
            InitializeComponent();
            scannerUtility = new ScannerUtility();
            udi_Udi_Cjsm_Detail = new udi_udi_cjsm_detail();
            code = Code;
            this.Load += UDI_CJSM_Load;
            this.FormClosing += UDI_CJSM_FormClosing;
            this.Paint += UDI_CJSM_Paint;
        }

        /// <summary>
        /// Releases the shared scanner port when the form closes, so whichever screen opens the
        /// port next finds it closed.
        /// </summary>
        private void UDI_CJSM_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen == true)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
            }
        }

        /// <summary>
        /// Fills the left panel from the constructor's task code, then prepares the database table
        /// and the scanner. The port chosen is the saved udi_cjsm_port setting; when that setting
        /// is empty, the general ScannerPortName setting is used instead.
        /// </summary>
        private void UDI_CJSM_Load(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // If no task row matches the code, the left panel stays empty, and every scan is later
            // rejected by the empty-DI check.
            udi_udi_sc udi_Udi_Sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code.Equals(code)).First();
            if (udi_Udi_Sc != null)
            {
                uiTextBox_pre_udi_udi_sc_code.Text = udi_Udi_Sc.udi_udi_sc_code;
                uiTextBox_pre_udi_udi_sc_01.Text = udi_Udi_Sc.udi_udi_sc_01;
                // Both dates are shown as yyyy-MM-dd. CJSM_DetailDataGrid compares scanned dates
                // against exactly this text, so the two formats have to stay in step.
                uiTextBox_pre_udi_udi_sc_11.Text = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_11).ToString("yyyy-MM-dd");
                uiTextBox_pre_udi_udi_sc_17.Text = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_17).ToString("yyyy-MM-dd");
                uiTextBox_pre_udi_udi_sc_10.Text = udi_Udi_Sc.udi_udi_sc_10;
                uiTextBox_pre_udi_udi_sc_21.Text = udi_Udi_Sc.udi_udi_sc_21 == null ? string.Empty : udi_Udi_Sc.udi_udi_sc_21.ToString();
                string cpbsValue = uiTextBox_pre_udi_udi_sc_01.Text;
                // Lookup order: the DI itself, then the code at the end of the local package
                // chain, then the code at the end of the downloaded package chain. If all three
                // miss, v becomes ";" so that both split parts below exist and are empty.
                string v = selectDi(cpbsValue);
                if (v == null)
                {
                    string cpbsPackageValue = selectDiPackage(cpbsValue);
                    v = selectDi(cpbsPackageValue); //产品标识_生产环节
                    if (v == null)
                    {
                        string downCpbsPackageValue = selectDownloadDiPackage(cpbsPackageValue);
                        v = selectDi(downCpbsPackageValue);
                        if (v == null)
                        {
                            v = ";";
                        }
                    }
                }
                // v has the form "name;spec". For example, "Syringe;5ml" gives "Syringe" and
                // "5ml", and ";" gives two empty strings.
                uiTextBox_pre_name.Text = v.Split(';')[0];
                uiTextBox_pre_ggxh.Text = v.Split(';')[1];
            }
            // The scan path sets create_user and create_time on the record it saves, so these
            // columns are ensured before any scan can be written.
            addTableColumn();
            //配置串口列表
            string[] portNames = SerialPort.GetPortNames();
            foreach (string portName in portNames)
            {
                cbPort.Items.Add(portName);
            }
            // The combo box is a drop-down list filled with the ports present right now. A saved
            // port name that is not in the list may not show as selected, but PortName below still
            // takes whatever text results.
            cbPort.Text = ConfigurationManager.AppSettings["udi_cjsm_port"].ToString();

            //打开扫描器
            string PortName = cbPort.Text;
            if (PortName == "")
                PortName = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            // An already open shared scanner is closed, disposed and replaced with a new instance,
            // so the DataReceived handler is attached to a fresh port.
            if (Main.scannerUtilityStatic.IsOpen == true)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
            Main.scannerUtilityStatic.SerialPortValue(PortName, Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (Main.scannerUtilityStatic.Open() == true)
            {
                Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
            }
            wld_flag = AttributeModule.GetCompanyAttrValue("功能权限", "伟勒德") == "Y" ? true : false;

        }

        /// <summary>
        /// Reads the column names of udi_udi_cjsm_detail in the connection's current database and
        /// adds create_user or create_time only when missing. This makes repeated loads harmless.
        /// </summary>
        private void addTableColumn()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            var cmd = new MySqlCommand();
            cmd.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_cjsm_detail'";
            cmd.Connection = conn;
            conn.Open();

            List<string> columnNames = new List<string>();
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                columnNames.Add(reader.GetString(0));
            }
            // The reader must be closed before the same command and connection run the ALTER
            // statements.
            reader.Close();
            if (!columnNames.Contains("create_user"))
            {
                cmd.CommandText = "ALTER TABLE udi_udi_cjsm_detail ADD create_user VARCHAR(20) NOT NULL";
                cmd.ExecuteNonQuery();
            }
            if (!columnNames.Contains("create_time"))
            {
                // The default fills create_time for rows that already exist when the column is
                // added, which lets the NOT NULL constraint hold.
                cmd.CommandText = "ALTER TABLE udi_udi_cjsm_detail ADD create_time TIMESTAMP(0) NOT NULL DEFAULT CURRENT_TIMESTAMP(0)";
                cmd.ExecuteNonQuery();
            }
            conn.Close();
        }

        /// <summary>
        /// 查找DI
        /// </summary>
        private string selectDi(string x)
        {
            SqlSugarClient dbBJ = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            var queryable = dbBJ.Queryable<udi_di>()
             .Where((it) => it.ZXXSDYCPBS == x || it.SYDYCPBS == x || it.BTCPBS == x);
            var data = queryable.Select(it => new { it.CPMCTYMC, it.GGXH }).FirstOrDefault();
            if (data == null)
            {
                var queryable2 = dbBJ.Queryable<udi_download_di>()
                   .Where((it) => it.ZXXSDYCPBS == x || it.SYDYCPBS == x || it.BTCPBS == x);
                data = queryable2.Select(it => new { it.CPMCTYMC, it.GGXH }).FirstOrDefault();
                if (data == null)
                {
                    return null;
                }
            }
            var list = new List<string>();
            if (data != null)
            {
                list.Add(data.CPMCTYMC);
                list.Add(data.GGXH);
            }
            else
            {
                list.Add(null);
                list.Add(null);
            }
            // string.Join writes a null element as empty. A match with no spec therefore gives
            // "name;", and the split in callers still yields two parts.
            return string.Join(";", list);
        }
        /// <summary>
        /// 查找DI最小大包装
        /// </summary>
        private string selectDiPackage(string x)
        {
            SqlSugarClient dbBJ = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            var dataPackage = dbBJ.Queryable<udi_di_devicepackage>()
               .Where((it) => it.BZCPBS == x).First();
            if (dataPackage != null)
            {
                return selectDiPackage(dataPackage.BZNHXYJBZCPBS);
            }
            else
            {
                return x;
            }
        }

        /// <summary>
        /// 查找DI最小大包装
        /// </summary>
        private string selectDownloadDiPackage(string x)
        {
            SqlSugarClient dbBJ = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            var dataPackage = dbBJ.Queryable<udi_download_di_devicepackage>()
               .Where((it) => it.BZCPBS == x).First();
            if (dataPackage != null)
            {
                return selectDownloadDiPackage(dataPackage.BZNHXYJBZCPBS);
            }
            else
            {
                return x;
            }
        }

        /// <summary>
        /// Runs on every repaint. Unless isCheckedOpen is set, it replaces the shared scanner with
        /// a new one on the ScannerPortName setting rather than the udi_cjsm_port choice, and
        /// attaches the scan handler again.
        /// </summary>
        private void UDI_CJSM_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.isCheckedOpen == true)
            {
                return;
            }
            else
            {
                //打开扫描器
                if (Main.scannerUtilityStatic.IsOpen == true)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
                Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                if (Main.scannerUtilityStatic.Open() == true)
                {
                    Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
                }
            }
        }

        /// <summary>
        /// Runs on the serial port's own thread. UI work therefore goes through Invoke, while the
        /// port reads and the sound threads stay off the UI thread.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only warns when no task is loaded. The read still continues, and CJSM_DetailDataGrid
            // repeats this check and rejects the scan.
            Invoke(new Action(() =>
            {
                if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
                {
                    ShowErrorDialog("请先选择打印任务单。");
                }
            }));
            // Waits 100 ms so bytes that arrive shortly after the event are included in
            // BytesToRead, and one scan is read as a single string.
            Thread.Sleep(100);
            System.Byte[] receivedData = new Byte[Main.scannerUtilityStatic.serialPort.BytesToRead];
            int bytes = Main.scannerUtilityStatic.serialPort.Read(receivedData, 0, receivedData.Length);
            if (bytes > 0)
            {
                // The whole buffer is decoded as ASCII, including any trailing line endings. Those
                // are removed later in CJSM_DetailDataGrid.
                Main.scannerUtilityStatic.Code = Encoding.ASCII.GetString(receivedData, 0, receivedData.Length);
                bool tempSuccess = false;
                // 在主线程中执行界面更新
                this.Invoke((MethodInvoker)(() =>
                {
                    // Invoke blocks until the UI thread has run the delegate, so tempSuccess
                    // already holds the grid result when it is tested below.
                    tempSuccess = CJSM_DetailDataGrid(Main.scannerUtilityStatic);
                }));
                if (tempSuccess)
                {
                    // The sound plays on a background thread, so it neither holds up the port
                    // thread nor keeps the process alive.
                    Thread t1 = new Thread(PlayOkSound); // 创建线程用于播报
                    t1.IsBackground = true;
                    t1.Start();
                }
                else
                {
                    Thread t1 = new Thread(PlayErrorSound); // 创建线程用于播报
                    t1.IsBackground = true;
                    t1.Start();
                }
                // Drops whatever arrived during processing, so that leftover bytes are not read as
                // the next scan.
                Main.scannerUtilityStatic.serialPort.DiscardInBuffer();
            }
        }

        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);
        /// <summary>
        /// Checks one scanned code against the loaded task and, on a match, saves the sample record
        /// and a history row. It returns true only on that full path. Every rejection shows a
        /// message and returns false before anything is written. The order matters: the right panel
        /// is cleared and udi_Udi_Cjsm_Detail is replaced before validation, so a rejected scan
        /// leaves nothing from the previous code for the finish button to save.
        /// </summary>
        private bool CJSM_DetailDataGrid(ScannerUtility scannerUtility)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            
            // 按序列号换取完整UDI码
            if (wld_flag)
            {
                // Line endings are removed only for this lookup. When a production detail row has
                // this value as its serial, the full stored code replaces the scanned text. This
                // local shadows the form's code property inside the branch.
                var Code = scannerUtility.Code.Replace("\r","").Replace("\n","");
                var code = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21 == Code).Select(it => it.udi_udi_sc_detail_udi).First();
                if (code != null)
                {
                    scannerUtility.Code = code;
                }
            }
            // Every read, accepted or not, is added to the log box, and the box scrolls to its
            // end.
            uiRichTextBox1.Text = uiRichTextBox1.Text + "\n" + scannerUtility.Code;
            uiRichTextBox1.SelectionStart = uiRichTextBox1.Text.Length;
            uiRichTextBox1.ScrollToCaret();
            uiRichTextBox1.Refresh();
            //清空数据
            uiTextBox_udi_udi_sc_code.Text = string.Empty;
            uiTextBox_udi_udi_sc_01.Text = string.Empty;
            uiTextBox_udi_udi_sc_11.Text = string.Empty;
            uiTextBox_udi_udi_sc_17.Text = string.Empty;
            uiTextBox_udi_udi_sc_10.Text = string.Empty;
            uiTextBox_udi_udi_sc_21.Text = string.Empty;
            uiTextBox_cjcount.Text = string.Empty;
            uiTextBox_comment.Text = string.Empty;
            //解析UDI
            UDIModel udiModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            // Parsing has already used the full text. Only the part between the first and second
            // colon is kept for the database lookups; for example, "X:ABC" becomes "ABC". One
            // leading space is then removed.
            if (scannerUtility.Code.Contains(":"))
                scannerUtility.Code = scannerUtility.Code.Split(":")[1];
            if (scannerUtility.Code.StartsWith(" "))
                scannerUtility.Code = scannerUtility.Code.Substring(1);

            // A fresh record with an empty code. After a rejected scan, uiSymbolButton2_Click sees
            // the empty code and asks for a scan.
            udi_Udi_Cjsm_Detail = new udi_udi_cjsm_detail();
            if (udiModel == null)
            {
                ShowErrorDialog($"扫描失败\n{scannerUtility.Code}");
                return false;
            }
            else
            {
                if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
                {
                    ShowErrorDialog("请先选择打印任务单。");
                    return false;
                }

                // The DI must equal the task's DI, and the batch must equal the task's batch. A
                // code without a batch counts as "", so it matches only a task whose batch box is
                // empty.
                if (!uiTextBox_pre_udi_udi_sc_01.Text.Equals(udiModel.UID_01) ||
                    !uiTextBox_pre_udi_udi_sc_10.Text.Equals(udiModel.UID_10 == null ? "" : udiModel.UID_10))
                {
                    ShowErrorTip("扫描结果与当前任务单不匹配，请检查。");
                    return false;
                }

                // The date check runs only when the code carries that date. It must parse as
                // yyMMdd and equal the task's text; for example, "240315" becomes "2024-03-15". A
                // present but unparsable value is rejected.
                if (udiModel.UID_11 != null && 
                    (!DateTime.TryParseExact(udiModel.UID_11, "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d11) ||
                     !uiTextBox_pre_udi_udi_sc_11.Text.Equals(d11.Date.ToString("yyyy-MM-dd"))))
                {
                    ShowErrorTip("扫描结果与当前任务单不匹配，请检查。");
                    return false;
                }

                if (udiModel.UID_17 != null && 
                    (!DateTime.TryParseExact(udiModel.UID_17, "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d17) ||
                     !uiTextBox_pre_udi_udi_sc_17.Text.Equals(d17.Date.ToString("yyyy-MM-dd"))))
                {
                    ShowErrorTip("扫描结果与当前任务单不匹配，请检查。");
                    return false;
                }

                //去除扫描器读取的最后一个数据
                var codeTmp = scannerUtility.Code;
                if (codeTmp.EndsWith("\r"))
                {
                    codeTmp = codeTmp.Remove(codeTmp.Length - 1, 1);
                }

                // The code must exist as a produced item. Matching DI, batch and dates is not
                // enough on its own.
                var udi_udi_sc_detail = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi.Equals(codeTmp)).First();

                if (udi_udi_sc_detail == null)
                {
                    ShowErrorTip("扫描结果与当前任务单不匹配，请检查。");
                    return false;
                }
                if (udi_udi_sc_detail != null)
                {
                    // The new record starts as a pass, copying the produced item's fields and
                    // stamping the current user and time.
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code = udi_udi_sc_detail.udi_udi_sc_detail_code;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01 = udi_udi_sc_detail.udi_udi_sc_detail_01;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11 = udi_udi_sc_detail.udi_udi_sc_detail_11;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17 = udi_udi_sc_detail.udi_udi_sc_detail_17;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_10 = udi_udi_sc_detail.udi_udi_sc_detail_10;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_21 = udi_udi_sc_detail.udi_udi_sc_detail_21;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_udi = udi_udi_sc_detail.udi_udi_sc_detail_udi;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer = true;
                    udi_Udi_Cjsm_Detail.create_user = ConfigurationManager.AppSettings["UserName"].ToString();
                    udi_Udi_Cjsm_Detail.create_time = DateTime.Now;

                    //根据DI查找数据
                    var cpbsValue = udiModel.UID_01;
                    // Same three-step name and spec fallback as in Load, here keyed on the scanned
                    // DI and filling the right panel.
                    var v = selectDi(cpbsValue);
                    if (v == null)
                    {
                        var cpbsPackageValue = selectDiPackage(cpbsValue);
                        v = selectDi(cpbsPackageValue); //产品标识_生产环节
                        if (v == null)
                        {
                            var downCpbsPackageValue = selectDownloadDiPackage(cpbsPackageValue);
                            v = selectDi(downCpbsPackageValue);
                            if (v == null)
                            {
                                v = ";";
                            }
                        }
                    }
                    uiTextBox_name.Text = v.Split(';')[0];
                    uiTextBox_ggxh.Text = v.Split(';')[1];
                }
                
                //根据codeTmp查找抽检记录
                var udi_udi_cjsm_detail = db.Queryable<udi_udi_cjsm_detail>().Where(it => it.udi_udi_cjsm_detail_udi.Equals(codeTmp)).First();
                if (udi_udi_cjsm_detail != null)
                {
                    uiTextBox_cjcount.Text = udi_udi_cjsm_detail.udi_udi_cjsm_detail_count.ToString();
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_id = udi_udi_cjsm_detail.udi_udi_cjsm_detail_id;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code = udi_udi_cjsm_detail.udi_udi_cjsm_detail_code;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01 = udi_udi_cjsm_detail.udi_udi_cjsm_detail_01;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11 = udi_udi_cjsm_detail.udi_udi_cjsm_detail_11;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17 = udi_udi_cjsm_detail.udi_udi_cjsm_detail_17;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_10 = udi_udi_cjsm_detail.udi_udi_cjsm_detail_10;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_21 = udi_udi_cjsm_detail.udi_udi_cjsm_detail_21;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_udi = udi_udi_cjsm_detail.udi_udi_cjsm_detail_udi;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count = udi_udi_cjsm_detail.udi_udi_cjsm_detail_count;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer = udi_udi_cjsm_detail.udi_udi_cjsm_detail_iscer;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = udi_udi_cjsm_detail.udi_udi_cjsm_detail_comment;
                    uiSwitch1_ValueChanged(null, udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer.GetValueOrDefault());
                }
                else
                {
                    // A first sample of this code starts with id 0, count 0, no comment and a
                    // pass.
                    uiTextBox_cjcount.Text = "0";
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_id = 0;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count = 0;
                    udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = string.Empty;
                    uiSwitch1_ValueChanged(null, true);
                }
                // Each accepted scan adds one to the count: a first scan saves 1, and a code
                // stored with 2 saves 3.
                udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count + 1;

                uiTextBox_udi_udi_sc_code.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code;
                uiTextBox_udi_udi_sc_01.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01;
                uiTextBox_udi_udi_sc_11.Text = Convert.ToDateTime(udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_11).ToString("yyyy-MM-dd");
                uiTextBox_udi_udi_sc_17.Text = Convert.ToDateTime(udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_17).ToString("yyyy-MM-dd");
                uiTextBox_udi_udi_sc_10.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_10;
                uiTextBox_udi_udi_sc_21.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_21;
                uiTextBox_cjcount.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_count.ToString();
                uiTextBox_comment.Text = udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment;

                // Storageable inserts or updates depending on whether the record's key matches a
                // stored row. The id is then read back by code, so that the finish button later
                // writes to the same row.
                db.Storageable(udi_Udi_Cjsm_Detail).ExecuteCommand();
                udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_id = db.Queryable<udi_udi_cjsm_detail>().Where(it => it.udi_udi_cjsm_detail_udi == codeTmp).First()?.udi_udi_cjsm_detail_id ?? 0;

                // History rows for one code are numbered in order. If the highest seq is 4, the
                // new row gets 5.
                int max = db.Queryable<UDI_SC_CHECK_HIS>()
                    .Where(it => it.udi==codeTmp)
                    .Max(it => it.seq);
                db.Insertable(new UDI_SC_CHECK_HIS()
                {
                    udi = codeTmp,
                    seq = max + 1,
                    sc_code = uiTextBox_udi_udi_sc_code.Text,
                    check_type = "抽检",
                    result = uiSwitch1.Text,
                    create_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    create_time = DateTime.Now,
                }).ExecuteCommand();
                // This row and the sample record are both written before true is returned and the
                // pass sound plays.
                return true;
            }
        }

        /// <summary>
        /// Opens the task chooser. Its callback receives the chosen task code and refills the left
        /// panel exactly as Load does. The handler is attached before the modal ShowDialog, so it
        /// is in place while the user picks.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            UDI_ChoosePrintTaskForm udi_ChoosePrintTaskForm = new UDI_ChoosePrintTaskForm();
            udi_ChoosePrintTaskForm.TranslateValueEvent += (string text) =>
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                udi_udi_sc udi_Udi_Sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code.Equals(text)).First();
                if (udi_Udi_Sc != null)
                {
                    uiTextBox_pre_udi_udi_sc_code.Text = udi_Udi_Sc.udi_udi_sc_code;
                    uiTextBox_pre_udi_udi_sc_01.Text = udi_Udi_Sc.udi_udi_sc_01;
                    uiTextBox_pre_udi_udi_sc_11.Text = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_11).ToString("yyyy-MM-dd");
                    uiTextBox_pre_udi_udi_sc_17.Text = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_17).ToString("yyyy-MM-dd");
                    uiTextBox_pre_udi_udi_sc_10.Text = udi_Udi_Sc.udi_udi_sc_10;
                    uiTextBox_pre_udi_udi_sc_21.Text = udi_Udi_Sc.udi_udi_sc_21 == null ? string.Empty : udi_Udi_Sc.udi_udi_sc_21.ToString() ;
                    string cpbsValue = uiTextBox_pre_udi_udi_sc_01.Text;
                    var v = selectDi(cpbsValue);
                    if (v == null)
                    {
                        string cpbsPackageValue = selectDiPackage(cpbsValue);
                        v = selectDi(cpbsPackageValue); //产品标识_生产环节
                        if (v == null)
                        {
                            var downCpbsPackageValue = selectDownloadDiPackage(cpbsPackageValue);
                            v = selectDi(downCpbsPackageValue);
                            if (v == null)
                            {
                                v = ";";
                            }
                        }
                    }
                    uiTextBox_pre_name.Text = v.Split(';')[0];
                    uiTextBox_pre_ggxh.Text = v.Split(';')[1];
                }
            };
            udi_ChoosePrintTaskForm.ShowDialog();
        }

        /// <summary>
        /// Keeps the record, the switch and the comment box in step. A pass clears the stored
        /// comment and disables the box; a fail enables the box for typing. CJSM_DetailDataGrid
        /// calls this directly with a null sender to apply a result.
        /// </summary>
        private void uiSwitch1_ValueChanged(object sender, bool value)
        {
            udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_iscer = value;
            if (value)
            {
                udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = string.Empty;
            }
            uiTextBox_comment.Enabled = !value;
            uiSwitch1.Active = value;
        }

        /// <summary>
        /// Saves only a failed sample. A pass was already written during the scan, a fail needs a
        /// non-blank comment, and a record must have come from an accepted scan. The count is not
        /// raised again here.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            if(uiSwitch1.Active)
            {

                ShowErrorDialog("扫码合格时，已自动保存数据，无需重复操作。");
                return;
            }
            if (!uiSwitch1.Active && uiTextBox_comment.Text.ToString().Trim().IsNullOrEmpty())
            {
                ShowErrorDialog("不合格时，请输入备注信息。");
                return;
            }
            if (udi_Udi_Cjsm_Detail == null || udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_code.IsNullOrEmpty())
            {
                ShowErrorDialog("请先进行扫码");
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_comment = uiTextBox_comment.Text;
            // The id read back after the scan's save steers this write to the same row. A positive
            // affected-row count is reported as success.
            if (db.Storageable(udi_Udi_Cjsm_Detail).ExecuteCommand() > 0)
            {
                ShowSuccessDialog("检验成功");
            }
            else
            {
                ShowErrorDialog("检验失败");
            }
        }

        /// <summary>
        /// Shown only if made visible, because the designer hides this button. It finds the
        /// downloaded DI row for the scanned DI and opens DI_SMYZFrom on it. Nothing happens when
        /// there is no such row.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            if (uiTextBox_pre_udi_udi_sc_01.Text.IsNullOrEmpty())
            {
                ShowErrorDialog("请先选择打印任务单。");
                return;
            }
            if (udi_Udi_Cjsm_Detail == null || udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01.IsNullOrEmpty())
            {
                ShowErrorDialog("请先进行扫码");
                return;
            }
            SqlSugarClient dbBJ = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            var data = dbBJ.Queryable<udi_download_di>().Where(a => a.ZXXSDYCPBS == udi_Udi_Cjsm_Detail.udi_udi_cjsm_detail_01).First();
            if (data != null)
            {
                DI_SMYZFrom di_SMYZFrom = new DI_SMYZFrom(data.ZXXSDYCPBS, false);
                di_SMYZFrom.ShowDialog();
            }
        }

        private void UDI_CJSMForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 检验合格语音播报
        /// </summary>
        private void PlayOkSound()
        {
            System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
            sp.SoundLocation = System.Windows.Forms.Application.StartupPath + "\\Prompt speech\\检验合格.wav";//加载音频文件（wav格式）
            sp.Load();
            sp.Play();
        }
        /// <summary>
        /// 检验不合格语音播报
        /// </summary>
        private void PlayErrorSound()
        {
            System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
            sp.SoundLocation = System.Windows.Forms.Application.StartupPath + "\\Prompt speech\\检验不合格.wav";//加载音频文件（wav格式）
            sp.Load();
            sp.Play();
        }

        private void uiComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the chosen port into the program's config file and refreshes appSettings.
        /// UDI_CJSM_Load reads udi_cjsm_port only when the form opens, so the running scanner keeps
        /// its current port.
        /// </summary>
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["udi_cjsm_port"].Value = cbPort.Text; 
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }
    }
}

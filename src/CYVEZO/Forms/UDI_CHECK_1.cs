/*
 * Reads UDI barcodes from a serial scanner, parses their GS1 fields, looks the DI up in MySQL
 * product tables and fills the labels laid out in the designer part of this form. The DataReceived
 * handler hands each scan to Sp_Receiving on the UI thread. Sp_Receiving runs ProcessReceivedData,
 * which chains HandleUDI (normalise), SplitUDI (split into AIs) and the database lookup, then
 * calls RecordResult, which logs the outcome to two history tables. The per-scan state (di,
 * validFlag, packFlag, codeType, tempCode) is shared by these steps and reset at the start of each
 * scan, except codeType. AddTable must run before any scan so that the log table exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using CYVEZO.Utilities;
using System.Speech.Synthesis;
using System.Media;
using MySql.Data.MySqlClient;
using Entitys;
using Sunny.UI;
using SqlSugar;

namespace CYVEZO.Forms
{
    /// <summary>
    /// UDI检测
    /// </summary>
    public partial class UDI_CHECK_1 : UIForm
    {
        #region 变量
        /// <summary>
        /// Wraps the serial port. Its Code property also serves as scratch space for the scan text
        /// while it is being normalised.
        /// </summary>
        ScannerUtility scannerUtility;
        /// <summary>
        /// packFlag is 1 when the scanned DI matched a package identifier (BZCPBS) rather than a
        /// unit DI. validFlag is 1 when the match came from the udi_download_* tables, and it later
        /// chooses which package table to read.
        /// </summary>
        private int validFlag = 0, packFlag = 0;
        /// <summary>
        /// Product record found for the current scan, projected into udi_di whichever table it came
        /// from; null means no match yet.
        /// </summary>
        udi_di di = null;
        /// <summary>
        /// Set only by HandleUDI from a "type:" prefix, and never cleared between scans.
        /// RecordResult treats only DM-GS1 and GS1-128 as valid.
        /// </summary>
        string codeType = "";
        /// <summary>
        /// Scan text with CR/LF removed but otherwise untouched. RecordResult logs it as udi0 and
        /// compares it with C1.
        /// </summary>
        string tempCode = "";
        #endregion

        #region 窗体
        /// <summary>
        /// UDI检测
        /// </summary>
        public UDI_CHECK_1()
        {
            InitializeComponent();
            // Subscribed in the constructor so that the Load work below runs once the designer
            // controls exist.
            this.Load += UDI_CHECK_1_Load;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void UDI_CHECK_1_Load(object sender, EventArgs e)
        {
            // C17 is the fixed 450x110 product-description label, so top-left alignment makes long
            // text start at its first line.
            C17.TextAlign = ContentAlignment.TopLeft;
            ClearData();
            scannerUtility = new ScannerUtility();
            // udi_report_port takes precedence. An empty value falls back to the general
            // ScannerPortName, and both keys share ScannerBaudRate.
            string port = System.Configuration.ConfigurationManager.AppSettings["udi_report_port"].ToString();
            if (port == "") port = System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            scannerUtility.SerialPortValue(port, Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (scannerUtility.Open())
            {

                // The handler is attached only when the port opened. Otherwise the form still
                // shows, but no scan is ever processed.
                scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                
            }
            // Runs on every load. CREATE TABLE IF NOT EXISTS makes repeated calls harmless.
            AddTable();
        }
        /// <summary>
        /// 增加UDI检测的表
        /// </summary>
        private void AddTable()
        {
            using (var connection = new MySqlConnection(System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connection.Open();
                // The columns match the properties of UDI_CHECK_HIS, which RecordResult inserts.
                // id is AUTO_INCREMENT, so inserts leave it to the database.
                string sqlString = "CREATE TABLE IF NOT EXISTS udi_check_his (id INT NOT NULL AUTO_INCREMENT, mode INT NOT NULL, sheet VARCHAR(100) NOT NULL, udi0 VARCHAR(100) NOT NULL,udi VARCHAR(100) NULL, udi_rule VARCHAR(20) NULL, udi_result VARCHAR(10) NOT NULL, check_user VARCHAR(20) NOT NULL, check_time DATETIME NOT NULL, PRIMARY KEY (id))";
                using (var cmd = new MySqlCommand(sqlString, connection))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// 处理串口数据
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                // 如果串口中还有数据，读取它直到为空
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";

                    // Waits so the rest of a scan that arrives in several chunks is buffered
                    // before ReadExisting takes it all at once.
                    Thread.Sleep(100);
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();


                    // Drops anything that arrived after ReadExisting, so a tail of the same scan
                    // cannot fire a second, partial processing.
                    scannerUtility.serialPort.DiscardInBuffer();
                    // 在UI线程更新UI
                    bool tempSuccess = false;
                    // Sp_Receiving already runs on the UI thread through BeginInvoke, so Invoke
                    // executes the delegate synchronously and tempSuccess is set before the next
                    // line reads it.
                    Invoke((MethodInvoker)(() => { tempSuccess = ProcessReceivedData(strIncoming); }));
                    
                    // RecordResult runs whether or not parsing and lookup succeeded. It reads C1
                    // and C2, so it has to come after ProcessReceivedData has filled or reset
                    // them, and it is told whether the lookup found the DI.
                    RecordResult(tempSuccess);
                }
            }
            catch (Exception ex)
            {
                // This catch also covers exceptions from RecordResult's database writes. The scan
                // is then shown but may not be logged.
                Console.WriteLine("接收数据时出错: " + ex.Message);
                ShowErrorDialog("接收数据时出错！" + ex.Message);
            }
        }

        /// <summary>
        /// 处理扫码结果
        /// </summary>
        /// <param name="strIncoming">接收到的字符串</param>
        private bool ProcessReceivedData(string strIncoming, byte[] m_recvBytes = null)
        {
            // Terminators are stripped before tempCode is taken, so udi0 in the log has no
            // trailing CR/LF.
            scannerUtility.Code = strIncoming;
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
            tempCode = scannerUtility.Code;
            // Each scan starts from blank labels and no match. Without resetting the flags, a
            // package result from the previous scan would carry over.
            ClearData();
            di = null;
            validFlag = 0;
            packFlag = 0;
            // HandleUDI must run first: SplitUDI expects AIs without brackets or spaces and
            // without a "type:" prefix.
            scannerUtility.Code = HandleUDI(scannerUtility.Code);
            UDIModelExt UDIModel = SplitUDI(scannerUtility.Code);
            // A missing 01 field means the string did not start with a recognised fixed-length AI.
            // C1 gets the raw text so RecordResult can classify this as 解析错误.
            if (UDIModel == null || UDIModel.UID_01 == null)
            {
                C1.Text = tempCode;
                C2.Text = codeType;
                ShowErrorTip("非GS1标准码制，无法解析！");
                return false;
            }
            // UID_01 always has 14 characters from SplitUDI. The first 13 feed GenDIJYW and the
            // result is compared with the 14th; a mismatch only warns and processing continues.
            if (UDIModel.UID_01.Substring(13, 1) != GenDIUtility.GenDIJYW(UDIModel.UID_01.Substring(0, 13)).ToString())
                ShowErrorTip("DI校验位不符合规则！");

            ///显示解析结果
            C1.Text = "(01)" + UDIModel.UID_01 + "(11)" + UDIModel.UID_11 + "(17)" + UDIModel.UID_17 + "(10)" + UDIModel.UID_10 + (UDIModel.UID_21.IsNullOrEmpty() ? "" : "(21)" + UDIModel.UID_21) +
                AnalysisUDI.GetUDIExtString(scannerUtility.Code, "");

            // Parsed values are shown before the database is touched, so C1 already holds the
            // "(01)…" form if the lookup throws and the catch returns false.
            C2.Text = codeType;
            C4.Text = UDIModel.UID_01;
            C5.Text = UDIModel.UID_11;
            C6.Text = UDIModel.UID_17;
            C7.Text = UDIModel.UID_10;
            C8.Text = UDIModel.UID_21;
            C11.Text = UDIModel.UID_10;
            // UID_11 is yyMMdd, e.g. "251231" is shown as 2025年12月31日. C13 uses
            // AnalysisUDI.ParseUdiDate for the expiry date instead.
            if (C5.Text != "")
                C12.Text = StringEx.ToDateTime(UDIModel.UID_11, "yyMMdd").ToString("yyyy年MM月dd日");
            if (C6.Text != "")
                C13.Text = AnalysisUDI.ParseUdiDate(UDIModel.UID_17).ToString("yyyy年MM月dd日");
            // AIs 30, 8012, 91 and 92 are optional. Each label pair is shown only when SplitUDI
            // found that AI, and hidden again otherwise.
            if (UDIModel.UID_30 != null)
            {
                R25.Visible = true;
                C25.Visible = true;
                C25.Text = UDIModel.UID_30;
            }
            else
            {
                R25.Visible = false;
                C25.Visible = false;
            }
            if (UDIModel.UID_8012 != null)
            {
                R26.Visible = true;
                C26.Visible = true;
                C26.Text = UDIModel.UID_8012;
            }
            else
            {
                R26.Visible = false;
                C26.Visible = false;
            }
            if (UDIModel.UID_91 != null)
            {
                R27.Visible = true;
                C27.Visible = true;
                C27.Text = UDIModel.UID_91;
            }
            else
            {
                R27.Visible = false;
                C27.Visible = false;
            }
            if (UDIModel.UID_92 != null)
            {
                R28.Visible = true;
                C28.Visible = true;
                C28.Text = UDIModel.UID_92;
            }
            else
            {
                R28.Visible = false;
                C28.Visible = false;
            }
            // IsAutoCloseConnection lets each query open and close its own connection, so nothing
            // here disposes the client.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            try
            {
                // Lookup order for the udi_download_di table: ZXXSDYCPBS, then SYDYCPBS, then
                // BTCPBS, then a package join. The first hit wins.
                if (this.di == null)
                {
                    // di2 only confirms that a row exists. The projection below copies di2's
                    // captured values, and the outer query merely has to return a row.
                    udi_download_di di2 = db.Queryable<Entitys.udi_download_di>().First(it => it.ZXXSDYCPBS == UDIModel.UID_01);
                    if (di2 != null)
                    {
                        this.di = db.Queryable<Entitys.udi_download_di>().Select<Entitys.udi_di>(it => new Entitys.udi_di()
                        {
                            ZXXSDYCPBS = di2.ZXXSDYCPBS,
                            CPBSBMTXMC = di2.CPBSBMTXMC,
                            CPMCTYMC = di2.CPMCTYMC,
                            GGXH = di2.GGXH,
                            HCHZSB = di2.HCHZSB,
                            CPLX = di2.CPLX,
                            FLBM = di2.FLBM,
                            CPMS = di2.CPMS,
                            ZCZBHHZBAPZBH = di2.ZCZBHHZBAPZBH,
                            YLQXZCRBARMC = di2.YLQXZCRBARMC,
                            TYSHXYDM = di2.TYSHXYDM,
                            SCBSSFBHPH = di2.SCBSSFBHPH,
                            SCBSSFBHXLH = di2.SCBSSFBHXLH,
                            SCBSSFBHSCRQ = di2.SCBSSFBHSCRQ,
                            SCBSSFBHSXRQ = di2.SCBSSFBHSXRQ
                        }).First(it => it.ZXXSDYCPBS == UDIModel.UID_01);

                    }
                    // A match on SYDYCPBS or BTCPBS is re-fetched by the row's own ZXXSDYCPBS, so
                    // di.ZXXSDYCPBS always holds the unit DI, not the scanned one.
                    if (this.di == null)
                    {
                        di2 = db.Queryable<Entitys.udi_download_di>().First(it => it.SYDYCPBS == UDIModel.UID_01);
                        if (di2 != null)
                        {
                            this.di = db.Queryable<Entitys.udi_download_di>().Select<Entitys.udi_di>(it => new Entitys.udi_di()
                            {
                                ZXXSDYCPBS = di2.ZXXSDYCPBS,
                                CPBSBMTXMC = di2.CPBSBMTXMC,
                                CPMCTYMC = di2.CPMCTYMC,
                                GGXH = di2.GGXH,
                                HCHZSB = di2.HCHZSB,
                                CPLX = di2.CPLX,
                                FLBM = di2.FLBM,
                                CPMS = di2.CPMS,
                                ZCZBHHZBAPZBH = di2.ZCZBHHZBAPZBH,
                                YLQXZCRBARMC = di2.YLQXZCRBARMC,
                                TYSHXYDM = di2.TYSHXYDM,
                                SCBSSFBHPH = di2.SCBSSFBHPH,
                                SCBSSFBHXLH = di2.SCBSSFBHXLH,
                                SCBSSFBHSCRQ = di2.SCBSSFBHSCRQ,
                                SCBSSFBHSXRQ = di2.SCBSSFBHSXRQ
                            }).First(it => it.ZXXSDYCPBS == di2.ZXXSDYCPBS);
                        }
                    }
                    if (this.di == null)
                    {
                        di2 = db.Queryable<Entitys.udi_download_di>().First(it => it.BTCPBS == UDIModel.UID_01);
                        if (di2 != null)
                        {
                            this.di = db.Queryable<Entitys.udi_download_di>().Select<Entitys.udi_di>(it => new Entitys.udi_di()
                            {
                                ZXXSDYCPBS = di2.ZXXSDYCPBS,
                                CPBSBMTXMC = di2.CPBSBMTXMC,
                                CPMCTYMC = di2.CPMCTYMC,
                                GGXH = di2.GGXH,
                                HCHZSB = di2.HCHZSB,
                                CPLX = di2.CPLX,
                                FLBM = di2.FLBM,
                                CPMS = di2.CPMS,
                                ZCZBHHZBAPZBH = di2.ZCZBHHZBAPZBH,
                                YLQXZCRBARMC = di2.YLQXZCRBARMC,
                                TYSHXYDM = di2.TYSHXYDM,
                                SCBSSFBHPH = di2.SCBSSFBHPH,
                                SCBSSFBHXLH = di2.SCBSSFBHXLH,
                                SCBSSFBHSCRQ = di2.SCBSSFBHSCRQ,
                                SCBSSFBHSXRQ = di2.SCBSSFBHSXRQ
                            }).First(it => it.ZXXSDYCPBS == di2.ZXXSDYCPBS);
                        }
                    }
                    if (this.di == null)
                    {
                        // Matches when the scan is a package identifier (BZCPBS) whose di column
                        // points at a product's ZXXSDYCPBS.
                        this.di = db.Queryable<Entitys.udi_download_di, Entitys.udi_download_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == UDIModel.UID_01).Select<udi_di>((a, b) => new Entitys.udi_di()
                        {
                            ZXXSDYCPBS = a.ZXXSDYCPBS,
                            CPBSBMTXMC = a.CPBSBMTXMC,
                            CPMCTYMC = a.CPMCTYMC,
                            GGXH = a.GGXH,
                            HCHZSB = a.HCHZSB,
                            CPLX = a.CPLX,
                            FLBM = a.FLBM,
                            CPMS = a.CPMS,
                            ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
                            YLQXZCRBARMC = a.YLQXZCRBARMC,
                            TYSHXYDM = a.TYSHXYDM,
                            SCBSSFBHPH = a.SCBSSFBHPH,
                            SCBSSFBHXLH = a.SCBSSFBHXLH,
                            SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
                            SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
                        }).ToList().FirstOrDefault();
                        // Only this join branch marks the scan as a package, which later shows
                        // pnlOutbox.
                        if (this.di != null && packFlag == 0) packFlag = 1;
                    }
                    // Records that the match came from the download tables, so the package details
                    // are read from udi_download_di_devicepackage.
                    if (this.di != null && validFlag == 0) validFlag = 1;
                }
                // Fallback to the udi_di tables in the same order. A match here leaves validFlag
                // at 0.
                if (this.di == null)
                {
                    this.di = db.Queryable<Entitys.udi_di>().First(it => it.ZXXSDYCPBS == UDIModel.UID_01);
                }
                if (this.di == null)
                {
                    this.di = db.Queryable<Entitys.udi_di>().First(it => it.SYDYCPBS == UDIModel.UID_01);
                }
                if (this.di == null)
                {
                    this.di = db.Queryable<Entitys.udi_di>().First(it => it.BTCPBS == UDIModel.UID_01);
                }
                if (this.di == null)
                {
                    this.di = db.Queryable<Entitys.udi_di, Entitys.udi_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == UDIModel.UID_01).Select((a, b) => new Entitys.udi_di()
                    {
                        ZXXSDYCPBS = a.ZXXSDYCPBS,
                        CPBSBMTXMC = a.CPBSBMTXMC,
                        CPMCTYMC = a.CPMCTYMC,
                        GGXH = a.GGXH,
                        HCHZSB = a.HCHZSB,
                        CPLX = a.CPLX,
                        FLBM = a.FLBM,
                        CPMS = a.CPMS,
                        ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
                        YLQXZCRBARMC = a.YLQXZCRBARMC,
                        TYSHXYDM = a.TYSHXYDM,
                        SCBSSFBHPH = a.SCBSSFBHPH,
                        SCBSSFBHXLH = a.SCBSSFBHXLH,
                        SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
                        SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
                    }).First();
                    // Package match from the udi_di tables; package details are then read from
                    // udi_di_devicepackage.
                    if (this.di != null) packFlag = 1;
                }
                // No table matched. C1 already holds the parsed form, so RecordResult logs 检验失败
                // rather than 解析错误.
                if (this.di == null)
                {
                    ShowErrorTip("UDI码无数据库记录！");
                    return false;
                }
                // && binds tighter than ||: the tip shows when the record requires AI 11 (flag 1)
                // and the scan lacks it, or forbids it (flag 0) and the scan has it. Other flag
                // values never warn.
                if (this.di.SCBSSFBHSCRQ == 1 && UDIModel.UID_11 == null || this.di.SCBSSFBHSCRQ == 0 && UDIModel.UID_11 != null)
                    ShowErrorTip("生产日期规则和药监局备案不一致！");
                if (this.di.SCBSSFBHSXRQ == 1 && UDIModel.UID_17 == null || this.di.SCBSSFBHSXRQ == 0 && UDIModel.UID_17 != null)
                    ShowErrorTip("失效日期规则和药监局备案不一致！");
                if (this.di.SCBSSFBHPH == 1 && UDIModel.UID_10 == null || this.di.SCBSSFBHPH == 0 && UDIModel.UID_10 != null)
                    ShowErrorTip("生产批号规则和药监局备案不一致！");
                if (this.di.SCBSSFBHXLH == 1 && UDIModel.UID_21 == null || this.di.SCBSSFBHXLH == 0 && UDIModel.UID_21 != null)
                    ShowErrorTip("序列号规则和药监局备案不一致！");
                // Repeats the earlier fill and adds the fields taken from the database record.
                C1.Text = "(01)" + UDIModel.UID_01 + "(11)" + UDIModel.UID_11 + "(17)" + UDIModel.UID_17 + "(10)" + UDIModel.UID_10 + (UDIModel.UID_21.IsNullOrEmpty() ? "" : "(21)" + UDIModel.UID_21) + AnalysisUDI.GetUDIExtString(scannerUtility.Code, "");
                C2.Text = codeType;
                C3.Text = this.di.CPBSBMTXMC;
                C4.Text = UDIModel.UID_01;
                C5.Text = UDIModel.UID_11;
                C6.Text = UDIModel.UID_17;
                C7.Text = UDIModel.UID_10;
                C8.Text = UDIModel.UID_21;
                C9.Text = this.di.CPMCTYMC;
                C10.Text = this.di.GGXH;
                C11.Text = UDIModel.UID_10;
                if (C5.Text != "")
                    C12.Text = StringEx.ToDateTime(UDIModel.UID_11, "yyMMdd").ToString("yyyy年MM月dd日");
                if (C6.Text != "")
                    C13.Text = AnalysisUDI.ParseUdiDate(UDIModel.UID_17).ToString("yyyy年MM月dd日");
                // HCHZSB 0 shows 耗材 and any other value 设备. CPLX 1 shows 器械 and any other value
                // 体外诊断试剂.
                C14.Text = this.di.HCHZSB == 0 ? "耗材" : "设备";
                C15.Text = this.di.CPLX == 1 ? "器械" : "体外诊断试剂";
                C16.Text = this.di.FLBM;
                C17.Text = this.di.CPMS;
                C18.Text = this.di.ZCZBHHZBAPZBH;
                C20.Text = this.di.YLQXZCRBARMC;
                C21.Text = this.di.TYSHXYDM;
                // Package details appear only when the scan matched a package identifier.
                if (packFlag == 1)
                {
                    pnlOutbox.Visible = true;
                    if (validFlag == 1)
                    {
                        // First returns the first package row with this BZCPBS. If none exists,
                        // reading its fields throws and the catch below handles it.
                        Entitys.udi_download_di_devicepackage package = db.Queryable<Entitys.udi_download_di_devicepackage>().First(it => it.BZCPBS == UDIModel.UID_01);
                        C22.Text = package.CPBZJB;
                        C23.Text = "DI：" + package.BZNHXYJBZCPBS;
                        C24.Text = "数量：" + package.BZNHXYJCPBSSL;
                    }
                    else
                    {
                        Entitys.udi_di_devicepackage package = db.Queryable<Entitys.udi_di_devicepackage>().First(it => it.BZCPBS == UDIModel.UID_01);
                        C22.Text = package.CPBZJB;
                        C23.Text = "DI：" + package.BZNHXYJBZCPBS;
                        C24.Text = "数量：" + package.BZNHXYJCPBSSL;
                    }
                }
                else
                {
                    pnlOutbox.Visible = false;
                }
            }
            catch
            {
                // Any exception from the queries or from filling the labels ends here. The labels
                // filled so far stay on screen and false is returned.
                ShowErrorTip("非本公司DI，请注意！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清除显示
        /// </summary>
        private void ClearData()
        {
            // Only texts are reset. The visibility of pnlOutbox and R25–R28 is set by
            // ProcessReceivedData after a successful parse.
            C1.Text = "";
            C2.Text = "";
            C3.Text = "";
            C4.Text = "";
            C5.Text = "";
            C6.Text = "";
            C7.Text = "";
            C8.Text = "";
            C9.Text = "";
            C10.Text = "";
            C11.Text = "";
            C12.Text = "";
            C13.Text = "";
            C14.Text = "";
            C15.Text = "";
            C16.Text = "";
            C17.Text = "";
            C18.Text = "";
            C19.Text = "";
            C20.Text = "";
            C21.Text = "";
            C22.Text = "";
            C23.Text = "";
            C24.Text = "";
            C25.Text = "";
            C26.Text = "";
            C27.Text = "";
            C28.Text = "";
        }

        #endregion

        #region 串口
        /// <summary>
        /// 收到串口数据触发事件
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a thread other than the UI thread. BeginInvoke queues
            // Sp_Receiving on the UI thread and returns at once.
            BeginInvoke(new EventHandler(Sp_Receiving));
        }

        #endregion



        private string HandleUDI(string code)
        {
            // Drops the GS separator before these AIs, so SplitUDI's first loop sees them as
            // contiguous fixed-length fields.
            code = code.Replace("\x1D" + "01", "01");
            code = code.Replace("\x1D" + "11", "11");
            code = code.Replace("\x1D" + "17", "17");
            code = code.Replace("\x1D" + "10", "10");
            // Removes spaces and brackets, so a human-readable "(01)…(17)…" scan becomes the
            // compact "01…17…" form.
            code = code.Replace(" ", "");
            code = code.Replace("(", "");
            code = code.Replace(")", "");
            // A "type:code" input is split at its first colon into the code type and the code.
            // codeType is only assigned here, so without a colon it keeps whatever value it
            // already had. A colon that opens "://" (the link in AI 91) is part of the code.
            if (AnalysisUDI.HasScanPrefix(code))
            {
                // The prefix before the first colon becomes codeType. Split with count 2 keeps any
                // later colons inside the code.
                this.codeType = code.Split(':')[0];
                code = code.Split(new[] { ':' }, 2)[1];
            }
            return code;
        }
        private UDIModelExt SplitUDI(string udi)
        {
            // Stays null if an exception occurs before creation. Any exception makes the method
            // return null, which ProcessReceivedData treats as unparseable.
            UDIModelExt UDIModel = null;//声明UDI对象

            try
            {
                // Thrown only to reach the catch, so a null input yields null.
                if (udi == null)
                {
                    throw new Exception();
                }
                if (udi.EndsWith("\r"))
                {
                    udi = udi.Remove(udi.Length - 1, 1);
                }
                UDIModel = new UDIModelExt();//转换成功后创建对象，以便下面使用。
                // Consumes fixed-length AIs from the front. Example: "01" + 14 digits + "17251231"
                // + "10ABC" sets UID_01, then UID_17 = "251231", and stops before "10".
                while (udi.StartsWith("01") || udi.StartsWith("11") || udi.StartsWith("17") || udi.StartsWith("10") || udi.StartsWith("21"))
                {
                    switch (udi.Substring(0, 2))
                    {
                        case "01":
                            // 01 carries 14 characters and 11/17 carry 6 each. A shorter string
                            // makes Substring throw, so the whole parse returns null.
                            UDIModel.UID_01 = udi.Substring(2, 14);
                            udi = udi.Remove(0, 16);
                            break;
                        case "11":
                            UDIModel.UID_11 = udi.Substring(2, 6);
                            udi = udi.Remove(0, 8);
                            break;
                        case "17":
                            UDIModel.UID_17 = udi.Substring(2, 6);
                            udi = udi.Remove(0, 8);
                            break;
                    }
                    // 10, 21 and GS start variable-length fields, handled after the loop. 21 has
                    // no case in the switch, so this break is what ends the loop for it.
                    if (udi.StartsWith("10") || udi.StartsWith("21") || udi.StartsWith("\x001D"))
                        break;
                }


                // The lot (AI 10) is variable length and ends at GS or "#", at a literal "<GS>"
                // text, or at the end of the string.
                if (udi.StartsWith("10"))
                {
                    if (udi.IndexOf("\x001D") >= 0 || udi.IndexOf("#") >= 0)
                    {
                        // A GS takes precedence over "#" when both are present. Example:
                        // "10ABC\x1D21XYZ" gives UID_10 = "ABC" and leaves "\x1D21XYZ".
                        UDIModel.UID_10 = udi.Substring(2, (udi.IndexOf("\x001D") >= 0 ? udi.IndexOf("\x001D") : udi.IndexOf("#")) - 2);
                        udi = udi.Remove(0, UDIModel.UID_10.Length + 2);
                    }
                    else if (udi.IndexOf("<GS>") >= 0)
                    {
                        // A literal "<GS>" text separator is four characters long. It is replaced
                        // with "$" here, so any fields after it are read by the loop below.
                        UDIModel.UID_10 = udi.Substring(2, udi.IndexOf("<GS>") - 2);
                        udi = udi.Remove(0, UDIModel.UID_10.Length + 2);
                        udi = udi.Replace("<GS>", "$");
                    }
                    else
                    {
                        // Lot runs to the end, so udi becomes empty and no further fields are
                        // read.
                        UDIModel.UID_10 = udi.Remove(0, 2);
                        udi = udi.Remove(0, UDIModel.UID_10.Length + 2);
                    }

                }
                // Real GS characters become "$", so the loop below can split on a single printable
                // separator.
                if (udi.Contains("\x001D"))
                {
                    udi = udi.Replace("\x001D", "$");
                }
                // Each pass removes one "$" and reads the AI after it. An unrecognised AI leaves
                // the string without a leading "$", which ends the loop and drops the rest.
                while (udi.StartsWith("$"))
                {
                    udi = udi.Remove(0, 1);
                    if (udi.StartsWith("21"))
                    {
                        // The value runs to the next "$". Example: "21XYZ$30" gives UID_21 =
                        // "XYZ", and removing 2 + 3 characters leaves "$30" for the next pass.
                        UDIModel.UID_21 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, UDIModel.UID_21.Length + 2);
                    }
                    else if (udi.StartsWith("30"))
                    {
                        UDIModel.UID_30 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, UDIModel.UID_30.Length + 2);
                    }
                    else if (udi.StartsWith("8012"))
                    {
                        UDIModel.UID_8012 = udi.Split('$')[0].Remove(0, 4);
                        udi = udi.Remove(0, UDIModel.UID_8012.Length + 4);
                    }
                    else if (udi.StartsWith("91"))
                    {
                        UDIModel.UID_91 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, UDIModel.UID_91.Length + 2);
                    }
                    else if (udi.StartsWith("92"))
                    {
                        UDIModel.UID_92 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, UDIModel.UID_92.Length + 2);
                    }
                    else if (udi.StartsWith("240"))
                    {
                        UDIModel.UID_240 = udi.Split('$')[0].Remove(0, 3);
                        udi = udi.Remove(0, UDIModel.UID_240.Length + 3);
                    }
                    else
                    {
                    }
                }
                // Fields that were not present stay null. ProcessReceivedData relies on null, not
                // empty, to hide the optional labels and to check the registration rules.
                return UDIModel;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        #region UDI转换对象


        /// <summary>
        /// Holds the scanned value for each AI named by the property suffix, matching the "(01)",
        /// "(11)"… captions on the R labels. Null means the AI was absent.
        /// </summary>
        public class UDIModelExt //解析对象定义
        {
            public string UID_01 { get; set; }
            public string UID_11 { get; set; }
            public string UID_17 { get; set; }
            public string UID_10 { get; set; }
            public string UID_21 { get; set; }
            public string UID_30 { get; set; }
            public string UID_8012 { get; set; }
            public string UID_91 { get; set; }
            public string UID_92 { get; set; }
            public string UID_240 { get; set; }


        }
        #endregion


        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void UDI_CHECK_1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checked because the port may never have opened in Load. Closing here stops further
            // DataReceived events after the form is gone.
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void PlayOkSound()
        {
            // Load reads the wav synchronously and throws if the file under "Prompt speech" is
            // missing. Play then returns while the sound plays.
            SoundPlayer sp1 = new SoundPlayer();
            sp1.SoundLocation = Application.StartupPath + @"\Prompt speech\检验合格.wav";
            sp1.Load();
            sp1.Play();
        }
        private void PlayErrorSound()
        {
            SoundPlayer sp1 = new SoundPlayer();
            sp1.SoundLocation = Application.StartupPath + @"\Prompt speech\检验不合格.wav";
            sp1.Load();
            sp1.Play();
        }
        /// <summary>
        /// Row shape for the udi_check_his table created in AddTable. id is marked identity so the
        /// insert leaves it to AUTO_INCREMENT.
        /// </summary>
        public class UDI_CHECK_HIS
        {
            [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
            public int id { get; set; }

            public int mode { get; set; }
            public string sheet { get; set; }

            public string udi0 { get; set; }
            public string udi { get; set; }
            public string udi_rule { get; set; }
            public string udi_result { get; set; }

            public string check_user { get; set; }
            public DateTime check_time { get; set; }
        }
        public void RecordResult(bool success)
        {
            // Fixed values for this form: mode 1, with an empty sheet in the insert below.
            int mode = 1;
            string udi0 = tempCode;
            string udi = C1.Text;
            string udi_rule = C2.Text;

            string udi_result = "";
            // udi_rule is the code type from the scan prefix. Anything other than DM-GS1 or
            // GS1-128 is logged as 码制错误, before parse or lookup results are considered.
            if (udi_result == "") udi_result = (udi_rule == "DM-GS1" || udi_rule == "GS1-128") ? "" : "码制错误";
            // When parsing fails, C1 is set to the raw code, so C1 equal to udi0 means 解析错误. A
            // successful parse rewrites C1 as "(01)…(11)…", which never equals the raw text, even
            // when the DI then has no record or its lookup fails: that check is 检验失败.
            if (udi_result == "") udi_result = udi0 == udi ? "解析错误" : success ? "检验成功" : "检验失败";

            // The checking user comes from configuration, not from a login on this form.
            string check_user = ConfigurationManager.AppSettings["UserName"].ToString();
            DateTime check_time = DateTime.Now;

            //写入日志
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            UDI_CHECK_HIS history = new UDI_CHECK_HIS()
            {
                mode = mode,
                sheet = "",
                udi0 = udi0,
                udi = udi,
                udi_rule = udi_rule,
                udi_result = udi_result,
                check_user = check_user,
                check_time = check_time
            };
            // The raw scan, the displayed "(01)…" string and the verdict go into udi_check_his
            // first.
            db.Insertable(history).ExecuteCommand();

            //写入序列
            int seq = db.Queryable<CHECK_HIS.UDI_SC_CHECK_HIS>().Where(it => it.udi == udi0).Max(it => it.seq);
            string sc_code = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi0).Select(it => it.udi_udi_sc_detail_code).First();
            // The sequence row is numbered one above the highest seq already logged for this raw
            // code. sc_code is taken from the first udi_udi_sc_detail row with the same udi.
            CHECK_HIS.UDI_SC_CHECK_HIS sc_history = new CHECK_HIS.UDI_SC_CHECK_HIS()
            {
                udi = udi0,
                seq = seq + 1,
                sc_code = sc_code,
                check_type = "质检",
                result = udi_result,
                create_user_id = check_user,
                create_time = check_time
            };
            // Also tags the entry as a 质检 check with the same verdict and timestamp as the first
            // log row.
            db.Insertable(sc_history).ExecuteCommand();
        }

    }
}

/*
 * Reprints UDI labels: a scanned or typed UDI code is looked up in the MySQL table of produced UDI
 * records, turned into a DataTable of label fields, and shown in an embedded preview or printed
 * through a DevExpress report template picked from a grid combo box. Scans arrive on the serial
 * scanner shared through Main; its DataReceived handler hands the code to the UI thread,
 * optionally maps a bare serial number to its stored UDI, validates it, then previews and, with
 * the batch switch on, prints. Load fills the template list and caches the permission flags that
 * decide which product fields get filled. Preview and print both need a template name in the
 * combo's Text, and each print adds the copy count to the record's reprint counter and writes a
 * log row.
 */
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Entitys;
using System.Linq;
using CYVEZO.Forms;
using CYVEZO.Utilities;
using System.Configuration;
using HZH_Controls;
using System.Linq.Expressions;
using SqlSugar;
using System.Drawing.Printing;
using MySqlX.XDevAPI.Common;
using Renci.SshNet.Messages;
using static Sunny.UI.UIPanel;

namespace CYVEZO
{
    /// <summary>
    /// UIPage hidden from the designer toolbox; the page holds its own state: the embedded preview,
    /// the cached permission flags, and the combo Text that acts as the selected template name.
    /// </summary>
    [ToolboxItem(false)]
    public class UDI_UDICDY : UIPage
    {
        #region 全局变量
        /// <summary>
        /// Logger obtained under the Program type rather than this page.
        /// </summary>
        readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Program));
        private Sunny.UI.UITextBox uiTextBox_udi;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIComboDataGridView uiComboDataGridView2;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UISwitch uiSwitch1;
        private Sunny.UI.UILabel lblPrintCount;
        private Sunny.UI.UITextBox txtPrintCount;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The preview form currently embedded in uiPanel3; kept so refreshPreview can dispose it
        /// before building a replacement.
        /// </summary>
        private bar_preview print_Preview = null;
        /// <summary>
        /// Permission flags read once in Load; each one decides whether refreshPreview and
        /// refreshPrint query the matching product attribute or leave that label column empty. A
        /// change in permissions takes effect only after the page reloads.
        /// </summary>
        private bool b_CPMCTYMC = false;
        private bool b_GGXH = false;
        private bool b_ZCZBHHZBAPZBH = false;
        private bool b_BZNHXYJCPBSSL = false;
        /// <summary>
        /// Company-level switch read in Load; when true, a scan is first treated as a serial number
        /// (AI 21) and replaced by the full UDI stored for it.
        /// </summary>
        private bool wld_flag=false; 
        #endregion

        /// <summary>
        /// Wires the Load, Paint and FormClosing handlers after the designer controls exist, so
        /// each handler can rely on the controls being created.
        /// </summary>
        public UDI_UDICDY()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(this.UDI_UDICDY_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UDI_UDICDY_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_UDICDY_FormClosing);

        }
        /// <summary>
        /// On closing, releases the serial port of the shared scanner if it is open, so another
        /// page or a later visit can open the same port again.
        /// </summary>
        private void UDI_UDICDY_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
            }
        }
        /// <summary>
        /// Runs on every repaint. Unless the shared scanner reports isCheckedOpen, an open port is
        /// closed and disposed and a fresh ScannerUtility replaces it, then the port is reopened
        /// from the ScannerPortName and ScannerBaudRate settings. The DataReceived handler is
        /// attached only when Open succeeds; a baud rate setting that is not an integer makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private void UDI_UDICDY_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.isCheckedOpen) { return; }
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                // A new ScannerUtility is created because the old one's serialPort has just been
                // disposed and cannot be reopened.
                Main.scannerUtilityStatic = new ScannerUtility();
            }
            Main.scannerUtilityStatic.SerialPortValue(System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString(),
             Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (Main.scannerUtilityStatic.Open())
            {
                Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            }
        }

        #region 窗体页面载入

        /// <summary>
        /// Builds the template picker, asks the user to confirm the configured printer, opens the
        /// scanner on confirmation, and caches the permission flags used later when label rows are
        /// built.
        /// </summary>
        private void UDI_UDICDY_Load(object sender, System.EventArgs e)
        {
            //配置数据库
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            // This three-column table is replaced by the query result below, which projects the
            // same three fields of dtemplate.
            DataTable table = new DataTable();
            table.Columns.Add("DName", typeof(string));
            table.Columns.Add("createTime", typeof(string));
            table.Columns.Add("updateTime", typeof(string));

            // When the company attribute for template review is "Y", only templates whose shstus
            // is "已审核" are listed; otherwise every template is offered.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y")
            {
                table = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
            }
            else
            {
                table = db.Queryable<dtemplate>().Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
            }

            // The grid columns are bound by field name, so DName, createTime and updateTime must
            // match the property names projected in the query above.
            uiComboDataGridView2.DataGridView.Init();
            //设置显示的尺寸
            uiComboDataGridView2.ItemSize = new Size(600, 240);

            //添加列，AddColumn的参数为 列标题， 列字段名， 列宽度，对齐方式，是否是绑定数据
            uiComboDataGridView2.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Column widths here are fixed at 100 each inside a 600 by 240 dropdown.
            uiComboDataGridView2.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView2.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);


            // Read-only grid with the filter box searching DName, so the user picks a template by
            // typing part of its name.
            uiComboDataGridView2.DataGridView.ReadOnly = true;
            uiComboDataGridView2.ShowFilter = true;
            uiComboDataGridView2.DataGridView.DataSource = table;
            // FilterColumnName chooses the field the combo filters and shows; the selected name
            // itself is copied into Text by uiComboDataGridView2_ValueChanged.
            uiComboDataGridView2.FilterColumnName = "DName";//设置默认显示名称的列的字段名

            //提示是否需要打印到配置的打印机
            if (ShowAskDialog("请确认您需要打印到" + ConfigurationManager.AppSettings["PrintPortName"].ToString() + "\n否则请关闭页面。配置打印机后再打开本页面。", true))
            {
                // Same close, recreate and reopen sequence as the Paint handler. Declining the
                // dialog skips it here, though the next repaint still tries to open the port
                // unless isCheckedOpen is set.
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
                Main.scannerUtilityStatic.SerialPortValue(System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString(),
                    Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                if (Main.scannerUtilityStatic.Open())
                {
                    Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                }
            }
            // Each flag is true only when the attribute value is exactly "Y". Specification and
            // model (b_GGXH) is also enabled by the company-level feature attribute, while the
            // other three depend only on the user's print permissions.
            b_CPMCTYMC = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            b_GGXH = (CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y");
            b_ZCZBHHZBAPZBH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
            // The "torranex" company feature switches scans into serial-number lookup mode; see
            // CJSM_DetailDataGrid.
            wld_flag = CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "torranex") == "Y";
        }
        #endregion

        #region 串口扫描触发事件
        /// <summary>
        /// Delegate used with Control.Invoke so the scanned code is handled on the UI thread, which
        /// owns the controls the handler updates.
        /// </summary>
        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. The handler waits 100 ms so the rest
        /// of a scan can arrive, reads whatever bytes are buffered, decodes them as ASCII into the
        /// shared scanner's Code, then runs CJSM_DetailDataGrid synchronously on the UI thread.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            Thread.Sleep(100);
            // The buffer is sized to BytesToRead at this moment; bytes that arrive after this
            // point are not part of this scan.
            byte[] ReDatas = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead]; //可以存储小于BytesToRead的任意值
            int dataReadCount = Main.scannerUtilityStatic.serialPort.Read(ReDatas, 0, ReDatas.Length);

            if (dataReadCount > 0)
            {
                // The whole buffer is decoded, so any trailing carriage return sent by the scanner
                // stays in Code and is trimmed later in CJSM_DetailDataGrid.
                Main.scannerUtilityStatic.Code = System.Text.Encoding.ASCII.GetString(ReDatas, 0, ReDatas.Length);
                // Invoke blocks until the UI work, including any preview and print, has finished;
                // only then is the input buffer discarded.
                this.Invoke(new SMYZ_DetailDataGridDelegate(this.CJSM_DetailDataGrid), new object[] { Main.scannerUtilityStatic });
                // Drops whatever arrived during processing, so a double read or a scan made while
                // a label was printing is not handled as a new code.
                Main.scannerUtilityStatic.serialPort.DiscardInBuffer();
            }
        }
        /// <summary>
        /// Runs on the UI thread for each scan. It needs a selected template, strips a scan prefix,
        /// optionally maps a serial number to its UDI, checks the code parses as a UDI, then fills
        /// the text box, refreshes the preview and, with the batch switch on, prints straight away.
        /// </summary>
        private void CJSM_DetailDataGrid(ScannerUtility scannerUtility)
        {
            if (uiComboDataGridView2.Text.ToString().IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！", 1000);
            }
            else
            {
                // AnalysisUDI.HasScanPrefix decides whether a prefix ahead of the first colon is
                // cut off before any lookup.
                if (AnalysisUDI.HasScanPrefix(scannerUtility.Code))
                {
                    // Keeps all after the first colon. For "X:abc:def" the code becomes "abc:def".
                    // A code with no colon, or whose first colon opens "://" (the link in AI 91), is
                    // left unchanged.
                    scannerUtility.Code = scannerUtility.Code.Split(new[] { ':' }, 2)[1];
                }
                // Stays null unless AnalysisUDIString below parses the final code.
                Entitys.UDIModel udiInfo = null;
                if (wld_flag) {
                    // CR and LF are removed only from the copy used for the lookup; Code itself
                    // keeps them unless the lookup replaces it.
                    var sn = scannerUtility.Code.Replace("\r", "").Replace("\n", "");

                    SqlSugarClient db1 = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//必填, 数据库连接字符串
                        DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                        IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                    });

                    // First match on the serial column udi_udi_sc_detail_21. With no match, Code
                    // is left as scanned and the UDI parse below decides whether the scan is
                    // accepted.
                    udi_udi_sc_detail cpsnObj = db1.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21.Equals(sn)).First();

                    // A hit replaces the serial with the full stored UDI, group separators
                    // included, so the exact-match query in refreshPreview finds the record.
                    if (cpsnObj != null) scannerUtility.Code = cpsnObj.udi_udi_sc_detail_udi; 
                }

                // Null from the parser means the text is not a UDI it recognises; the dialog shows
                // the raw code and nothing is previewed or printed.
                udiInfo = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
                if (udiInfo == null)
                {
                    ShowErrorDialog("扫描失败\n" + scannerUtility.Code);
                    return;
                }


                // Only one trailing carriage return is removed. For "0106912345678905\r" the text
                // box, the preview and the print get "0106912345678905"; a trailing "\r\n" keeps
                // its "\r" because the code ends with "\n".
                uiTextBox_udi.Text = scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code;
                // isScan true means the stored UDI must equal this string exactly, ASCII group
                // separators included, which is how scanners deliver GS1 codes.
                refreshPreview(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);
                // Batch mode: each successful scan is printed with the current copy count, with no
                // button press.
                if (uiSwitch1.Active)
                {
                    refreshPrint(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);
                };
            }
        }
        #endregion
        #region 预览

        /// <summary>
        /// Keeps the combo's Text equal to the chosen template name. Text is cleared first, so any
        /// value that is not a grid row leaves no template selected and both preview and print then
        /// show the "请选择打印模板" tip.
        /// </summary>
        private void uiComboDataGridView2_ValueChanged(object sender, object value)
        {
            uiComboDataGridView2.Text = "";
            if (value != null)
            {
                if (value is DataGridViewRow)
                {
                    DataGridViewRow rows = (DataGridViewRow)value;
                    // The name is read from the cell of the column named "名称"; refreshPreview and
                    // refreshPrint look the template up by matching this text against
                    // dtemplate.DName.
                    uiComboDataGridView2.Text = rows.Cells["名称"].Value.ToString();
                }
            }
        }
        /// <summary>
        /// Enter previews a hand-typed code. Typed text cannot hold group separators, so isScan
        /// false makes the query compare against stored UDIs with the separators removed.
        /// </summary>
        private void uiTextBox_udi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                refreshPreview(uiTextBox_udi.Text.Trim(), false);
            }
        }
        #region UDI预览
        /// <summary>
        /// Finds the records for a UDI, builds the label DataTable, and shows it through the
        /// selected template in an embedded read-only preview. Nothing happens when no template is
        /// selected or no record matches.
        /// </summary>
        private void refreshPreview(string udi, bool isScan)
        {
            //配置数据库相关设置
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });

            if (uiComboDataGridView2.Text.ToString().IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！", 1000);
            }
            else
            {
                List<udi_udi_sc_detail> udi_Udi_Sc_DetailList;
                if (isScan)
                {
                    // Scan path: exact comparison with the stored UDI. Ordering by the UDI only
                    // matters when several records share it; each one becomes a label row.
                    udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi.Equals(udi)).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
                }
                else
                {
                    udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi.Replace("\u001D", "").Equals(udi)).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();

                }
                if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
                {
                    //获取模板
                    dtemplate dataTemplate = db.Queryable<dtemplate>().Where(it => it.DName == this.uiComboDataGridView2.Text.ToString()).First();
                    // The template's data column holds the serialized report layout; bar_preview
                    // receives it as a stream together with the table.
                    MemoryStream ms = new MemoryStream(dataTemplate.data);

                    // Column names are the field names a template binds to, so renaming one
                    // empties that field on every template using it; the column list here must
                    // stay in step with the one in refreshPrint.
                    DataTable table = new DataTable();


                    table.Columns.Add(new System.Data.DataColumn("DI", typeof(string)));//DI码
                    table.Columns.Add(new System.Data.DataColumn("UDI码", typeof(string)));//UDI码
                    table.Columns.Add(new System.Data.DataColumn("生产批次", typeof(string)));//生产批次
                    table.Columns.Add(new System.Data.DataColumn("生产批次(无标识符)", typeof(string)));//生产批次(无标识符)
                    table.Columns.Add(new System.Data.DataColumn("生产日期", typeof(string)));//生产日期
                    table.Columns.Add(new System.Data.DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));//生产日期带点，如：2022.09.08
                    table.Columns.Add(new System.Data.DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));//生产日期带横线，如：2022-09-08
                    table.Columns.Add(new System.Data.DataColumn("生产日期(年月日)", typeof(string)));//生产日期带中文，如：2022年09月08日

                    table.Columns.Add(new System.Data.DataColumn("失效日期", typeof(string)));//失效日期
                    table.Columns.Add(new System.Data.DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));//失效日期带点，如：2022.09.08
                    table.Columns.Add(new System.Data.DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));//失效日期带横线，如：2022-09-08
                    table.Columns.Add(new System.Data.DataColumn("失效日期(年月日)", typeof(string)));//失效日期带中文，如：2022年09月08日

                    table.Columns.Add(new System.Data.DataColumn("序列号", typeof(string)));//序列号
                    table.Columns.Add(new System.Data.DataColumn("序列号(无标识符)", typeof(string)));//序列号(无标识符)

                    table.Columns.Add(new System.Data.DataColumn("生产日期(yyyyMMdd)", typeof(string)));//生产日期<yyyyMdd>
                    table.Columns.Add(new System.Data.DataColumn("失效日期(yyyyMMdd)", typeof(string)));//失效日期<yyyyMdd>

                    table.Columns.Add(new System.Data.DataColumn("项目数量(30)", typeof(string)));//项目数量
                    table.Columns.Add(new System.Data.DataColumn("软件版本号(8012)", typeof(string)));//软件版本号(8012)
                    table.Columns.Add(new System.Data.DataColumn("公司内部信息(91)", typeof(string)));//公司内部信息(91)
                    table.Columns.Add(new System.Data.DataColumn("公司内部信息(92)", typeof(string)));//公司内部信息(92)
                    table.Columns.Add(new System.Data.DataColumn("UDI信息(240)", typeof(string)));//UDI信息(240)
                    table.Columns.Add(new System.Data.DataColumn("产品名称", typeof(string)));//产品名称
                    table.Columns.Add(new System.Data.DataColumn("规格型号", typeof(string)));//规格型号
                    table.Columns.Add(new System.Data.DataColumn("注册证编号", typeof(string)));//注册证编号
                    table.Columns.Add(new System.Data.DataColumn("包装数量", typeof(string)));//包装数量
                    table.Columns.Add(new System.Data.DataColumn("拓展信息1", typeof(string)));//拓展信息1
                    table.Columns.Add(new System.Data.DataColumn("商品条码", typeof(string)));//商品条码

                    table.Columns.Add(new System.Data.DataColumn("生产日期(特殊)", typeof(string)));//生产日期(特殊)<yyyyMM>
                    table.Columns.Add(new System.Data.DataColumn("内盒序列号", typeof(string)));//内盒序列号
                    table.Columns.Add(new System.Data.DataColumn("DI自定义1", typeof(string)));//DI自定义1
                    table.Columns.Add(new System.Data.DataColumn("DI自定义2", typeof(string)));//DI自定义2
                    table.Columns.Add(new System.Data.DataColumn("DI自定义3", typeof(string)));//DI自定义3
                    table.Columns.Add(new System.Data.DataColumn("DI自定义4", typeof(string)));//DI自定义4
                    table.Columns.Add(new System.Data.DataColumn("DI自定义5", typeof(string)));//DI自定义5
                    table.Columns.Add(new System.Data.DataColumn("DI自定义6", typeof(string)));//DI自定义6
                    table.Columns.Add(new System.Data.DataColumn("DI自定义7", typeof(string)));//DI自定义7
                    table.Columns.Add(new System.Data.DataColumn("DI自定义8", typeof(string)));//DI自定义8
                    table.Columns.Add(new System.Data.DataColumn("DI自定义9", typeof(string)));//DI自定义9
                    table.Columns.Add(new System.Data.DataColumn("DI自定义10", typeof(string)));//DI自定义10

                    table.Columns.Add(new System.Data.DataColumn("PI", typeof(string)));//PI
                    table.Columns.Add(new System.Data.DataColumn("UDI码(无序列号)", typeof(string)));//UDI码(无序列号)

                    // Product attributes are looked up once, from the first record's DI, and
                    // copied to every row. A disabled permission leaves the column as an empty
                    // string rather than null.
                    var cpmctymc = b_CPMCTYMC? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC"):"" ;
                    var ggxh = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                    var ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                    var bznhxypcpbssl = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";

                    // Built once from all matched records; GetInboxSn then picks each row's
                    // inner-box serial from it by the row's UDI.
                    List<AnalysisUDI.view_udi_udi_sc_detail2> inboxSnList = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);

                    //获取DI信息
                    var diModel = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                    // With no di_ex row for the first DI, all ten custom DI columns are empty
                    // strings; a null field inside an existing row also becomes empty.
                    var diex1 = diModel != null ? diModel.diex1 ?? "" : "";
                    var diex2 = diModel != null ? diModel.diex2 ?? "" : "";
                    var diex3 = diModel != null ? diModel.diex3 ?? "" : "";
                    var diex4 = diModel != null ? diModel.diex4 ?? "" : "";
                    var diex5 = diModel != null ? diModel.diex5 ?? "" : "";
                    var diex6 = diModel != null ? diModel.diex6 ?? "" : "";
                    var diex7 = diModel != null ? diModel.diex7 ?? "" : "";
                    var diex8 = diModel != null ? diModel.diex8 ?? "" : "";
                    var diex9 = diModel != null ? diModel.diex9 ?? "" : "";
                    var diex10 = diModel != null ? diModel.diex10 ?? "" : "";
                    // One table row per matched record, so a template that repeats per data row
                    // prints one label each.
                    for (int dtRowIndex = 0; dtRowIndex < udi_Udi_Sc_DetailList.Count; dtRowIndex++)
                    {
                        DataRow drow = table.NewRow();
                        // Adds the GS1 style prefix: DI "06912345678905" becomes
                        // "(01)06912345678905". An empty DI gives an empty cell.
                        drow["DI"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() == true ? "" : "(01)" + udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_01;//DI码
                        // Group separators are shown as '#' so the human-readable UDI carries no
                        // control characters.
                        drow["UDI码"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi.Replace("\u001D", "#");//UDI码
                        // Batch with its "(10)" prefix; the column without the identifier below
                        // copies the raw value, which may be null.
                        drow["生产批次"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_10;//生产批次
                        drow["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_10;//生产批次(无标识符)
                        // Production date as "(11)" plus yyMMdd: 8 September 2022 gives
                        // "(11)220908". The value's string form must be parseable by
                        // Convert.ToDateTime.
                        drow["生产日期"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyMMdd");//生产日期
                        // Like the prefixed column above, these formatted variants stay empty when
                        // the date is missing.
                        drow["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");//生产日期带点，如：2022.09.08
                        drow["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");//生产日期带横线，如：2022-09-08
                        drow["生产日期(年月日)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");//生产日期带中文，如：2022年09月08日

                        // Expiry date with the "(17)" prefix in the same yyMMdd form, followed by
                        // the same dotted, dashed and Chinese variants as the production date.
                        drow["失效日期"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyMMdd");//失效日期
                        drow["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");//失效日期带点，如：2022.09.08
                        drow["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");//失效日期带横线，如：2022-09-08
                        drow["失效日期(年月日)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");//失效日期带中文，如：2022年09月08日

                        // Serial with the "(21)" prefix when present; the raw serial follows in
                        // the next column.
                        drow["序列号"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_21;//序列号
                        drow["序列号(无标识符)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_21;//序列号(无标识符)

                        // Compact eight-digit dates: 8 September 2022 gives "20220908".
                        drow["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyyMMdd");//生产日期<yyyyMdd>
                        drow["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyyMMdd");//失效日期<yyyyMdd>

                        // Each of these columns holds the data of one extra application identifier
                        // (30, 8012, 91, 92, 240), taken out of the stored UDI by
                        // AnalysisUDI.GetUDIExtStringPart.
                        drow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "30");//项目数量
                        drow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "8012");//软件版本号(8012)
                        drow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "91");//公司内部信息(91)
                        drow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "92");//公司内部信息(92)
                        drow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "240");//UDI信息(240)
                        drow["产品名称"] = cpmctymc;//产品名称
                        drow["规格型号"] = ggxh;//规格型号
                        drow["注册证编号"] = ZCZBHHZBAPZBH;//注册证编号
                        drow["包装数量"] = bznhxypcpbssl;//包装数量
                        // Both the extension column and the commodity barcode column come from
                        // exdata_1; exdata_2 fills the special production date column.
                        drow["拓展信息1"] = udi_Udi_Sc_DetailList[dtRowIndex].exdata_1 ?? "";
                        drow["商品条码"] = udi_Udi_Sc_DetailList[dtRowIndex].exdata_1 ?? "";
                        drow["生产日期(特殊)"] = udi_Udi_Sc_DetailList[dtRowIndex].exdata_2 ?? "";
                        drow["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSnList, udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi);//内盒序列号
                        drow["DI自定义1"] = diex1;//DI自定义1
                        drow["DI自定义2"] = diex2;//DI自定义2
                        drow["DI自定义3"] = diex3;//DI自定义3
                        drow["DI自定义4"] = diex4;//DI自定义4
                        drow["DI自定义5"] = diex5;//DI自定义5
                        drow["DI自定义6"] = diex6;//DI自定义6
                        drow["DI自定义7"] = diex7;//DI自定义7
                        drow["DI自定义8"] = diex8;//DI自定义8
                        drow["DI自定义9"] = diex9;//DI自定义9
                        drow["DI自定义10"] = diex10;//DI自定义10
                        // PI joins the already prefixed parts in this order: production date,
                        // expiry date, batch, serial. For instance "(11)220908" + "(17)250907" +
                        // "(10)ABC" + "(21)S1" gives "(11)220908(17)250907(10)ABC(21)S1"; missing
                        // parts add nothing.
                        drow["PI"] = drow["生产日期"].ToString() + drow["失效日期"].ToString() + drow["生产批次"].ToString() + drow["序列号"].ToString();//PI
                        drow["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi.Split('\u001d')[0];//UDI码(无序列号)
                        table.Rows.Add(drow);
                    }
                    // The previous preview is removed from the panel and disposed before a new one
                    // is built, so repeated scans do not pile up forms.
                    uiPanel3.Controls.Clear();
                    if (print_Preview != null) print_Preview.Dispose();
                    print_Preview = new bar_preview(ms, table);
                    // A non-top-level form can be parented into uiPanel3 and docked to fill it.
                    print_Preview.TopLevel = false; //将子窗体设置为控件(内嵌) 
                    print_Preview.Dock = DockStyle.Fill;
                    print_Preview.Parent = uiPanel3;
                    // Disabled so the embedded preview only displays the label and takes no input.
                    print_Preview.Enabled = false;
                    print_Preview.Show();
                }
            }
        }
        #endregion
        #endregion
        #region 打印按钮

        /// <summary>
        /// Prints whatever is in the UDI box. A group separator in the text means it came from a
        /// scan and is matched exactly; otherwise it is matched as typed text with separators
        /// ignored. An empty box does nothing.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(uiTextBox_udi.Text.Trim()))
            {
                if (uiTextBox_udi.Text.Trim().Contains("\u001D"))
                {
                    refreshPrint(uiTextBox_udi.Text.Trim(), true);
                }
                else
                {
                    refreshPrint(uiTextBox_udi.Text.Trim(), false);
                }
            };
        }
        /// <summary>
        /// Builds the same table as refreshPreview and prints it through the selected template on
        /// the configured printer, then adds the copy count to the reprint counter and writes a log
        /// entry. Nothing is printed or counted when no template is selected or no record matches.
        /// </summary>
        private void refreshPrint(string udi, bool isScan)
        {
            //配置数据库相关设置
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });

            if (uiComboDataGridView2.Text.ToString().IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！", 1000);
            }
            else
            {
                List<udi_udi_sc_detail> udi_Udi_Sc_DetailList;
                if (isScan)
                {
                    // Same two matching modes as in refreshPreview: exact on the scan path,
                    // separators stripped on the typed path.
                    udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi.Equals(udi)).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
                }
                else
                {
                    udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi.Replace("\u001D", "").Equals(udi)).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
                }
                if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
                {

                    //获取模板
                    dtemplate dataTemplate = db.Queryable<dtemplate>().Where(it => it.DName == this.uiComboDataGridView2.Text.ToString()).First();
                    // Stream over the stored layout bytes, read by LoadLayout just below.
                    MemoryStream ms = new MemoryStream(dataTemplate.data);

                    //设置数据源
                    DevExpress.XtraReports.UI.XtraReport _Report = new DevExpress.XtraReports.UI.XtraReport();
                    // The report is rebuilt from the stored layout on each print, so edits to a
                    // template apply at the next print.
                    _Report.LoadLayout(ms);

                    // Must keep the same column names and order as the table in refreshPreview, or
                    // a template shows different data in preview and print.
                    System.Data.DataTable table = new System.Data.DataTable();
                    table.Columns.Add(new System.Data.DataColumn("DI", typeof(string)));//DI码
                    table.Columns.Add(new System.Data.DataColumn("UDI码", typeof(string)));//UDI码
                    table.Columns.Add(new System.Data.DataColumn("生产批次", typeof(string)));//生产批次
                    table.Columns.Add(new System.Data.DataColumn("生产批次(无标识符)", typeof(string)));//生产批次(无标识符)
                    table.Columns.Add(new System.Data.DataColumn("生产日期", typeof(string)));//生产日期
                    table.Columns.Add(new System.Data.DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));//生产日期带点，如：2022.09.08
                    table.Columns.Add(new System.Data.DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));//生产日期带横线，如：2022-09-08
                    table.Columns.Add(new System.Data.DataColumn("生产日期(年月日)", typeof(string)));//生产日期带中文，如：2022年09月08日

                    table.Columns.Add(new System.Data.DataColumn("失效日期", typeof(string)));//失效日期
                    table.Columns.Add(new System.Data.DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));//失效日期带点，如：2022.09.08
                    table.Columns.Add(new System.Data.DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));//失效日期带横线，如：2022-09-08
                    table.Columns.Add(new System.Data.DataColumn("失效日期(年月日)", typeof(string)));//失效日期带中文，如：2022年09月08日

                    table.Columns.Add(new System.Data.DataColumn("序列号", typeof(string)));//序列号
                    table.Columns.Add(new System.Data.DataColumn("序列号(无标识符)", typeof(string)));//序列号(无标识符)

                    table.Columns.Add(new System.Data.DataColumn("生产日期(yyyyMMdd)", typeof(string)));//生产日期<yyyyMdd>
                    table.Columns.Add(new System.Data.DataColumn("失效日期(yyyyMMdd)", typeof(string)));//失效日期<yyyyMdd>

                    table.Columns.Add(new System.Data.DataColumn("项目数量(30)", typeof(string)));//项目数量
                    table.Columns.Add(new System.Data.DataColumn("软件版本号(8012)", typeof(string)));//软件版本号(8012)
                    table.Columns.Add(new System.Data.DataColumn("公司内部信息(91)", typeof(string)));//公司内部信息(91)
                    table.Columns.Add(new System.Data.DataColumn("公司内部信息(92)", typeof(string)));//公司内部信息(92)
                    table.Columns.Add(new System.Data.DataColumn("UDI信息(240)", typeof(string)));//UDI信息(240)
                    table.Columns.Add(new System.Data.DataColumn("产品名称", typeof(string)));//产品名称
                    table.Columns.Add(new System.Data.DataColumn("规格型号", typeof(string)));//规格型号
                    table.Columns.Add(new System.Data.DataColumn("注册证编号", typeof(string)));//注册证编号
                    table.Columns.Add(new System.Data.DataColumn("包装数量", typeof(string)));//包装数量
                    table.Columns.Add(new System.Data.DataColumn("拓展信息1", typeof(string)));//拓展信息1
                    table.Columns.Add(new System.Data.DataColumn("商品条码", typeof(string)));//商品条码

                    table.Columns.Add(new System.Data.DataColumn("生产日期(特殊)", typeof(string)));//生产日期(特殊)<yyyyMM>
                    table.Columns.Add(new System.Data.DataColumn("内盒序列号", typeof(string)));//内盒序列号
                    table.Columns.Add(new System.Data.DataColumn("DI自定义1", typeof(string)));//DI自定义1
                    table.Columns.Add(new System.Data.DataColumn("DI自定义2", typeof(string)));//DI自定义2
                    table.Columns.Add(new System.Data.DataColumn("DI自定义3", typeof(string)));//DI自定义3
                    table.Columns.Add(new System.Data.DataColumn("DI自定义4", typeof(string)));//DI自定义4
                    table.Columns.Add(new System.Data.DataColumn("DI自定义5", typeof(string)));//DI自定义5
                    table.Columns.Add(new System.Data.DataColumn("DI自定义6", typeof(string)));//DI自定义6
                    table.Columns.Add(new System.Data.DataColumn("DI自定义7", typeof(string)));//DI自定义7
                    table.Columns.Add(new System.Data.DataColumn("DI自定义8", typeof(string)));//DI自定义8
                    table.Columns.Add(new System.Data.DataColumn("DI自定义9", typeof(string)));//DI自定义9
                    table.Columns.Add(new System.Data.DataColumn("DI自定义10", typeof(string)));//DI自定义10

                    table.Columns.Add(new System.Data.DataColumn("PI", typeof(string)));//PI
                    table.Columns.Add(new System.Data.DataColumn("UDI码(无序列号)", typeof(string)));//UDI码(无序列号)




                    // Attributes come from the first record's DI and are shared by every row, as
                    // in the preview.
                    var cpmctymc = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                    var ggxh = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                    var ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                    var bznhxypcpbssl = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                    List<AnalysisUDI.view_udi_udi_sc_detail2> inboxSnList = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);
                    //获取DI信息
                    var diModel = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                    var diex1 = diModel != null ? diModel.diex1 ?? "" : "";
                    var diex2 = diModel != null ? diModel.diex2 ?? "" : "";
                    var diex3 = diModel != null ? diModel.diex3 ?? "" : "";
                    var diex4 = diModel != null ? diModel.diex4 ?? "" : "";
                    var diex5 = diModel != null ? diModel.diex5 ?? "" : "";
                    var diex6 = diModel != null ? diModel.diex6 ?? "" : "";
                    var diex7 = diModel != null ? diModel.diex7 ?? "" : "";
                    var diex8 = diModel != null ? diModel.diex8 ?? "" : "";
                    var diex9 = diModel != null ? diModel.diex9 ?? "" : "";
                    var diex10 = diModel != null ? diModel.diex10 ?? "" : "";
                    // Row building matches refreshPreview field for field; see the worked examples
                    // there.
                    for (int dtRowIndex = 0; dtRowIndex < udi_Udi_Sc_DetailList.Count; dtRowIndex++)
                    {
                        DataRow drow = table.NewRow();
                        drow["DI"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() == true ? "" : "(01)" + udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_01;//DI码
                        drow["UDI码"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi.Replace("\u001D", "#");//UDI码
                        drow["生产批次"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_10;//生产批次
                        drow["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_10;//生产批次(无标识符)
                        drow["生产日期"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyMMdd");//生产日期
                        drow["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");//生产日期带点，如：2022.09.08
                        drow["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");//生产日期带横线，如：2022-09-08
                        drow["生产日期(年月日)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");//生产日期带中文，如：2022年09月08日

                        drow["失效日期"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyMMdd");//失效日期
                        drow["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");//失效日期带点，如：2022.09.08
                        drow["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");//失效日期带横线，如：2022-09-08
                        drow["失效日期(年月日)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");//失效日期带中文，如：2022年09月08日

                        drow["序列号"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_21;//序列号
                        drow["序列号(无标识符)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_21;//序列号(无标识符)

                        drow["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_11).ToString("yyyyMMdd");//生产日期<yyyyMdd>
                        drow["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() == true ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_17).ToString("yyyyMMdd");//失效日期<yyyyMdd>

                        drow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "30");//项目数量
                        drow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "8012");//软件版本号(8012)
                        drow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "91");//公司内部信息(91)
                        drow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "92");//公司内部信息(92)
                        drow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi, "240");//UDI信息(240)
                        drow["产品名称"] = cpmctymc;//产品名称
                        drow["规格型号"] = ggxh;//规格型号
                        drow["注册证编号"] = ZCZBHHZBAPZBH;//注册证编号
                        drow["包装数量"] = bznhxypcpbssl;//包装数量
                        drow["拓展信息1"] = udi_Udi_Sc_DetailList[dtRowIndex].exdata_1 ?? "";
                        drow["商品条码"] = udi_Udi_Sc_DetailList[dtRowIndex].exdata_1 ?? "";
                        drow["生产日期(特殊)"] = udi_Udi_Sc_DetailList[dtRowIndex].exdata_2 ?? "";
                        drow["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSnList, udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi);//内盒序列号
                        drow["DI自定义1"] = diex1;//DI自定义1
                        drow["DI自定义2"] = diex2;//DI自定义2
                        drow["DI自定义3"] = diex3;//DI自定义3
                        drow["DI自定义4"] = diex4;//DI自定义4
                        drow["DI自定义5"] = diex5;//DI自定义5
                        drow["DI自定义6"] = diex6;//DI自定义6
                        drow["DI自定义7"] = diex7;//DI自定义7
                        drow["DI自定义8"] = diex8;//DI自定义8
                        drow["DI自定义9"] = diex9;//DI自定义9
                        drow["DI自定义10"] = diex10;//DI自定义10
                        drow["PI"] = drow["生产日期"].ToString() + drow["失效日期"].ToString() + drow["生产批次"].ToString() + drow["序列号"].ToString();//PI
                        drow["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[dtRowIndex].udi_udi_sc_detail_udi.Split('\u001d')[0];//UDI码(无序列号)
                        table.Rows.Add(drow);
                    }
                    // The table is bound before CreateDocument so the generated pages hold the
                    // data rows.
                    _Report.DataSource = table;
                    _Report.CreateDocument();
                    // Turns off the margins warning so a small label layout prints without a
                    // prompt.
                    _Report.PrintingSystem.ShowMarginsWarning = false;
                    DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(_Report);
                    // The printer is the one named in the PrintPortName setting, the same one the
                    // user confirmed on load.
                    printTool.PrinterSettings.PrinterName = System.Configuration.ConfigurationManager.AppSettings["PrintPortName"].ToString();
                    // Copies comes from the integer-only print-count box, which starts at 1; the
                    // same number is added to the reprint counter below.
                    printTool.PrinterSettings.Copies = txtPrintCount.Text.ToShort();//打印份数
                    printTool.Print();

                    //记录重打印次数
                    DataTable udiFirstModel = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi).ToDataTable();
                    if (udiFirstModel != null)
                    {
                        // A missing counter value is set to 0 so the addition below starts from
                        // zero.
                        if (udiFirstModel.Rows[0]["udi_udi_sc_detail_reprint_count"].IsEmpty() || udiFirstModel.Rows[0]["udi_udi_sc_detail_reprint_count"] == null)
                        {
                            udiFirstModel.Rows[0]["udi_udi_sc_detail_reprint_count"] = 0;
                        }

                        // With a stored count of 2 and 3 copies, the counter is written back as 5.
                        int outlabel_print_count = txtPrintCount.Text.ToInt();
                        db.Updateable<udi_udi_sc_detail>().SetColumns(it => new udi_udi_sc_detail()
                        {
                            udi_udi_sc_detail_reprint_count = (Convert.ToInt32(udiFirstModel.Rows[0]["udi_udi_sc_detail_reprint_count"]) + outlabel_print_count)
                        }).Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi).ExecuteCommand();

                        // The log entry holds "UDI" followed by the code as passed in, with the
                        // user name from settings, the current time, the page title and the disk
                        // id from AttributeModule.getDiskId.
                        var content = "UDI" + udi;
                        var disk_id = AttributeModule.getDiskId();
                        db.Insertable<udi_log>(new udi_log()
                        {
                            op_user_id = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = disk_id,
                            detail = content
                        }).ExecuteCommand();
                    }
                }
            }
        }


        #endregion

        /// <summary>
        /// Disposes the designer components container, then lets the base page dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer layout: template picker and UDI box in the upper panel, the preview panel below
        /// them, and the print-count box, print button and batch switch along the bottom. The
        /// print-count box accepts integers only and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiTextBox_udi = new Sunny.UI.UITextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiComboDataGridView2 = new Sunny.UI.UIComboDataGridView();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSwitch1 = new Sunny.UI.UISwitch();
            this.lblPrintCount = new Sunny.UI.UILabel();
            this.txtPrintCount = new Sunny.UI.UITextBox();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTextBox_udi
            // 
            this.uiTextBox_udi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiTextBox_udi.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi.Location = new System.Drawing.Point(135, 75);
            this.uiTextBox_udi.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi.Name = "uiTextBox_udi";
            this.uiTextBox_udi.ShowText = false;
            this.uiTextBox_udi.Size = new System.Drawing.Size(834, 29);
            this.uiTextBox_udi.TabIndex = 64;
            this.uiTextBox_udi.TagString = "";
            this.uiTextBox_udi.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi.Watermark = "扫描或者手动输入,手动输入点击回车预览（手输不含特殊字符）";
            this.uiTextBox_udi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_udi_KeyDown);
            // 
            // uiLabel17
            // 
            this.uiLabel17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.Location = new System.Drawing.Point(7, 75);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(121, 29);
            this.uiLabel17.TabIndex = 65;
            this.uiLabel17.Text = "扫描UDI码";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiPanel1.Controls.Add(this.uiTextBox_udi);
            this.uiPanel1.Controls.Add(this.uiLabel17);
            this.uiPanel1.Controls.Add(this.uiComboDataGridView2);
            this.uiPanel1.Controls.Add(this.uiLabel7);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(12, 14);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(973, 130);
            this.uiPanel1.TabIndex = 78;
            this.uiPanel1.Text = "UDI原始数据";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiComboDataGridView2
            // 
            this.uiComboDataGridView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiComboDataGridView2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView2.FillColor = System.Drawing.Color.White;
            this.uiComboDataGridView2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboDataGridView2.Location = new System.Drawing.Point(135, 36);
            this.uiComboDataGridView2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboDataGridView2.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboDataGridView2.Name = "uiComboDataGridView2";
            this.uiComboDataGridView2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboDataGridView2.Size = new System.Drawing.Size(834, 29);
            this.uiComboDataGridView2.TabIndex = 101;
            this.uiComboDataGridView2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboDataGridView2.Watermark = "";
            this.uiComboDataGridView2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.uiComboDataGridView2_ValueChanged);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(7, 36);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(121, 29);
            this.uiLabel7.TabIndex = 100;
            this.uiLabel7.Text = "打印模板选择";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(12, 154);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(973, 388);
            this.uiPanel3.TabIndex = 79;
            this.uiPanel3.Text = "标签预览";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(420, 550);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(100, 29);
            this.uiSymbolButton3.Symbol = 361487;
            this.uiSymbolButton3.TabIndex = 98;
            this.uiSymbolButton3.Text = "打印";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiSwitch1
            // 
            this.uiSwitch1.ActiveText = "批量打印-开";
            this.uiSwitch1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.uiSwitch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSwitch1.InActiveText = "批量打印-关";
            this.uiSwitch1.Location = new System.Drawing.Point(526, 550);
            this.uiSwitch1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSwitch1.Name = "uiSwitch1";
            this.uiSwitch1.Size = new System.Drawing.Size(143, 29);
            this.uiSwitch1.TabIndex = 102;
            // 
            // lblPrintCount
            // 
            this.lblPrintCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblPrintCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintCount.Location = new System.Drawing.Point(163, 550);
            this.lblPrintCount.Name = "lblPrintCount";
            this.lblPrintCount.Size = new System.Drawing.Size(80, 30);
            this.lblPrintCount.TabIndex = 483;
            this.lblPrintCount.Text = "打印次数";
            this.lblPrintCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrintCount
            // 
            this.txtPrintCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtPrintCount.BackColor = System.Drawing.Color.White;
            this.txtPrintCount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPrintCount.DoubleValue = 1D;
            this.txtPrintCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrintCount.IntValue = 1;
            this.txtPrintCount.Location = new System.Drawing.Point(263, 550);
            this.txtPrintCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrintCount.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPrintCount.Name = "txtPrintCount";
            this.txtPrintCount.ShowText = false;
            this.txtPrintCount.Size = new System.Drawing.Size(140, 30);
            this.txtPrintCount.TabIndex = 482;
            this.txtPrintCount.TagString = "";
            this.txtPrintCount.Text = "1";
            this.txtPrintCount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrintCount.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.txtPrintCount.Watermark = "新的权限值";
            // 
            // UDI_UDICDY
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(998, 590);
            this.Controls.Add(this.lblPrintCount);
            this.Controls.Add(this.txtPrintCount);
            this.Controls.Add(this.uiSwitch1);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.uiPanel1);
            this.Name = "UDI_UDICDY";
            this.Text = "UDI码重打印";
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

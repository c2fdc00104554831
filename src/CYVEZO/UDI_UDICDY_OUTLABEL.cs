/*
 * Scans or types a UDI, previews a box label for it and prints it to a fixed printer. On load the
 * page lists the print templates in a grid-backed combo, asks the user to confirm the printer and
 * opens the shared scanner serial port from Main.scannerUtilityStatic. Scanner data arrives on the
 * serial thread and is passed by Invoke to CJSM_DetailDataGrid on the UI thread. Scans, the Enter
 * key and the print button all go through refreshPreview or refreshPrint. Both look up matching
 * udi_udi_sc_detail rows and build the same label DataTable, using permission flags set once in
 * Load. A template must be chosen before either one does anything; printing also adds to a stored
 * print counter and writes a log row.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using SqlSugar;
using Sunny.UI;
using System;
using Entitys;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Utilities;
using HZH_Controls;

namespace CYVEZO
{
    public class UDI_UDICDY_OUTLABEL : UIPage
    {
        private UITextBox txtUDI;
        private UILabel lblUDI;
        private UIPanel uiPanel1;
        private UIPanel uiPanel3;
        private UIComboDataGridView cbModule;
        private UILabel lblModule;
        private UISymbolButton uiSymbolButton3;
        private UISwitch uiSwitch1;
        private UITextBox txtPrintCount;
        private UILabel lblPrintCount;
        /// <summary>
        /// The preview form currently embedded in uiPanel3. Each preview that finds matching rows
        /// disposes it and replaces it, so the panel holds at most one.
        /// </summary>
        Forms.bar_preview print_Preview = null;
        /// <summary>
        /// These four flags are set once at the end of Load from user or company attributes and are
        /// read by both table builders. When a flag is false, the matching label column is filled
        /// with "" and no lookup is made.
        /// </summary>
        private bool b_CPMCTYMC = false;
        private bool b_GGXH = false;
        private bool b_ZCZBHHZBAPZBH = false;
        private bool b_BZNHXYJCPBSSL = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Handlers are attached after InitializeComponent, so the controls exist by the time Load
        /// runs.
        /// </summary>
        public UDI_UDICDY_OUTLABEL()
        {
            InitializeComponent();
            Load += UDI_UDICDY_OUTLABEL_Load;
            FormClosing += UDI_UDICDY_OUTLABEL_FormClosing;
        }

        /// <summary>
        /// Closes the shared scanner port only if it is open. The ScannerUtility object itself
        /// stays in Main.scannerUtilityStatic; Load replaces it only when it finds the port still
        /// open.
        /// </summary>
        private void UDI_UDICDY_OUTLABEL_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
            }
        }

        /// <summary>
        /// Order matters here: the template list is filled first, then the scanner is set up only
        /// if the user confirms the printer. The permission flags are loaded last, whichever answer
        /// is given. The returned table's columns DName, createTime and updateTime are the field
        /// names that the grid columns below bind to.
        /// </summary>
        private void UDI_UDICDY_OUTLABEL_Load(object sender, EventArgs e)
        {
            // With IsAutoCloseConnection set, SqlSugar opens and closes the connection around each
            // query, so the client needs no explicit close.
            SqlSugarClient db = new SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            DataTable dt = new DataTable();
            dt.Columns.Add("DName", typeof(string));
            dt.Columns.Add("createTime", typeof(string));
            dt.Columns.Add("updateTime", typeof(string));
            // Review filtering applies only when the company attribute is exactly "Y". Then only
            // templates whose shstus is "已审核" are listed; any other value lists every template.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y")
            {
                dt = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new
                {
                    it.DName,
                    it.createTime,
                    it.updateTime
                }).ToDataTable();
            }
            else
            {
                dt = db.Queryable<dtemplate>().Select(it => new
                {
                    it.DName,
                    it.createTime,
                    it.updateTime
                }).ToDataTable();
            }
            cbModule.DataGridView.Init();
            // The drop-down grid is 600 by 240. Its three columns bind to the projected field
            // names, and its filter box matches against DName.
            cbModule.ItemSize = new System.Drawing.Size(600, 240);
            cbModule.DataGridView.AddColumn("名称", "DName", 100);
            cbModule.DataGridView.AddColumn("创建时间", "createTime", 100);
            cbModule.DataGridView.AddColumn("更新时间", "updateTime", 100);
            cbModule.DataGridView.ReadOnly = true;
            cbModule.ShowFilter = true; //开启筛选
            cbModule.DataGridView.DataSource = dt; //设置数据源
            cbModule.FilterColumnName = "DName"; //筛选的列名

            // If the user declines, no port is opened and no DataReceived handler is registered,
            // so labels can be previewed and printed only from typed input.
            if (ShowAskDialog("请确认您需要打印到" + ConfigurationManager.AppSettings["PrintPortName"].ToString() + "\n否则请关闭页面。配置打印机后再打开本页面。", true))
            {
                // A port left open is closed and a new ScannerUtility is created, so the handler
                // below is attached to a fresh port object instead of being added again to the old
                // one.
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }

                // The port name and baud rate come from appSettings; a non-numeric ScannerBaudRate
                // makes Convert.ToInt32 throw here, during Load.
                Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                // The handler is registered only when Open succeeds; otherwise scans never reach
                // this page and no message is shown.
                if (Main.scannerUtilityStatic.Open())
                {
                    //端口打开成功，注册事件
                    Main.scannerUtilityStatic.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
                }
            }

            // Because the flags are read only here, a permission change takes effect the next time
            // the page is loaded. The spec flag b_GGXH is also turned on by a company-level
            // setting, not just by the user setting.
            b_CPMCTYMC = AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            b_GGXH = AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
        }

        /// <summary>
        /// Runs on the serial port's thread, not the UI thread. After the pause it reads every byte
        /// buffered at that moment as one scan. Invoke blocks until the UI handler returns, so
        /// DiscardInBuffer then drops any bytes that arrived during handling.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            System.Threading.Thread.Sleep(100);//延时100ms，要不然数据会出错
            byte[] byteRead = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];    //BytesToRead:serialPort1中的字符数
            int n = Main.scannerUtilityStatic.serialPort.Read(byteRead, 0, byteRead.Length);
            if (n > 0) //因为要访问ui资源，所以需要使用invoke方式同步ui。
            {
                // ASCII decoding keeps the group separator 0x1D and any trailing '\r' in Code. The
                // separator matters for exact database matching, and the '\r' is trimmed later.
                Main.scannerUtilityStatic.Code = Encoding.ASCII.GetString(byteRead, 0, byteRead.Length);
                Invoke(new SMYZ_DetailDataGridDelegate(this.CJSM_DetailDataGrid), new object[] { Main.scannerUtilityStatic });
                Main.scannerUtilityStatic.serialPort.DiscardInBuffer();//丢弃来自串口的数据。
            }
        }

        /// <summary>
        /// Delegate type needed to pass CJSM_DetailDataGrid to Control.Invoke with the
        /// ScannerUtility as its single argument.
        /// </summary>
        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);
        /// <summary>
        /// Handles one scan on the UI thread. It checks the template, strips a scan prefix and
        /// parses the code; a null parse shows the raw code in an error dialog and stops. Otherwise
        /// it shows, previews and optionally prints the code using exact matching (isScan true), so
        /// separators in the scan must equal those stored.
        /// </summary>
        private void CJSM_DetailDataGrid(ScannerUtility scannerUtility)
        {
            if (cbModule.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }

            // All after the first colon is kept. For "X:ABC:Y" the code becomes "ABC:Y". A colon
            // that opens "://" (the link in AI 91) is part of the code.
            if (AnalysisUDI.HasScanPrefix(scannerUtility.Code))
            {
                scannerUtility.Code = scannerUtility.Code.Split(new[] { ':' }, 2)[1];
            }
            // AnalysisUDIString is used here only as a validity check; the parsed model itself is
            // not used further in this method.
            Entitys.UDIModel analysisUDI = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (analysisUDI == null)
            {
                ShowErrorDialog("扫描失败\n" + scannerUtility.Code, true);
            }
            else
            {
                // Only one trailing '\r' is removed, e.g. "ABC\r" becomes "ABC". A code ending
                // "\r\n" ends with '\n', so it is passed on unchanged.
                txtUDI.Text = scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code;
                refreshPreview(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);
                // With the batch switch on, each valid scan is printed immediately after its
                // preview, using the copy count currently in txtPrintCount.
                if (uiSwitch1.Active)
                {
                    refreshPrint(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);
                }
            }
        }

        /// <summary>
        /// Text is cleared first, so any value that is not a grid row leaves no template chosen.
        /// The selected row's cell is looked up by the column name "名称" given in AddColumn. The
        /// resulting Text is then the DName key used by refreshPreview and refreshPrint.
        /// </summary>
        private void uiComboDataGridView2_ValueChanged(object sender, object value)
        {
            cbModule.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow drv = (DataGridViewRow)value;
                cbModule.Text = drv.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Typed input is previewed with isScan false, because a keyboard entry cannot contain the
        /// 0x1D separator that stored codes may hold.
        /// </summary>
        private void uiTextBox_udi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                refreshPreview(txtUDI.Text.Trim(), false);
            }
        }

        /// <summary>
        /// Builds the label table for every record matching udi and shows it in uiPanel3. If
        /// nothing matches, the method ends silently and the previous preview stays on screen.
        /// </summary>
        private void refreshPreview(string udi, bool isScan)
        {
            if (cbModule.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });

            List<udi_udi_sc_detail> udi_Udi_Sc_DetailList;
            // In exact mode the stored UDI must equal udi character for character. Otherwise the
            // SQL REPLACE removes 0x1D from the stored value before comparing, so a stored
            // "A<GS>B" matches a typed "AB".
            if (isScan)
            {
                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
            }
            else
            {
                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => SqlFunc.Replace(it.udi_udi_sc_detail_udi, "\x1d", "") == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
            }
            if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
            {
                // The template is found by the name shown in the combo. Its data column holds the
                // layout bytes that are handed to the preview form as a stream.
                var template = db.Queryable<dtemplate>().Where(it => it.DName == cbModule.Text.ToString()).First();
                MemoryStream stream = new MemoryStream(template.data);
                // Template fields bind to these column names. refreshPrint defines the identical
                // list, so any column added or renamed must be changed in both builders for
                // preview and print to agree.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("DI", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI码", typeof(string)));
                dt.Columns.Add(new DataColumn("生产批次", typeof(string)));
                dt.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
                dt.Columns.Add(new DataColumn("序列号", typeof(string)));
                dt.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
                dt.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
                dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
                dt.Columns.Add(new DataColumn("产品名称", typeof(string)));
                dt.Columns.Add(new DataColumn("规格型号", typeof(string)));
                dt.Columns.Add(new DataColumn("注册证编号", typeof(string)));
                dt.Columns.Add(new DataColumn("包装数量", typeof(string)));
                dt.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
                dt.Columns.Add(new DataColumn("商品条码", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));
                dt.Columns.Add(new DataColumn("内盒序列号", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
                dt.Columns.Add(new DataColumn("PI", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));
                // Inner-box serials are computed once from the whole matched list, then looked up
                // per record by its UDI when each row is filled.
                List<AnalysisUDI.view_udi_udi_sc_detail2> inboxSn = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);
                // Product-level values come from the first record's DI (_01) only and are copied
                // into every row, so all matched records are assumed to share that DI.
                string cpmctymc = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                string ggxh = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string zczbhhzbapzbh = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string bznhxyjcpbssl = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                // Extra DI fields come from the di_ex row with the same DI. A missing row or a
                // null field gives "", so the template never receives null for these ten columns.
                var di_Ex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                string di_ex_1 = di_Ex != null ? di_Ex.diex1 ?? "" : "";
                string di_ex_2 = di_Ex != null ? di_Ex.diex2 ?? "" : "";
                string di_ex_3 = di_Ex != null ? di_Ex.diex3 ?? "" : "";
                string di_ex_4 = di_Ex != null ? di_Ex.diex4 ?? "" : "";
                string di_ex_5 = di_Ex != null ? di_Ex.diex5 ?? "" : "";
                string di_ex_6 = di_Ex != null ? di_Ex.diex6 ?? "" : "";
                string di_ex_7 = di_Ex != null ? di_Ex.diex7 ?? "" : "";
                string di_ex_8 = di_Ex != null ? di_Ex.diex8 ?? "" : "";
                string di_ex_9 = di_Ex != null ? di_Ex.diex9 ?? "" : "";
                string di_ex_10 = di_Ex != null ? di_Ex.diex10 ?? "" : "";
                for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    // The "(01)" prefix is added only when the DI text is non-empty.
                    dr["DI"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                    // The display form replaces each 0x1D with '#', e.g. "A<GS>B" becomes "A#B".
                    dr["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace('\x1D', '#');
                    // The prefix is tested only against null, so a stored empty lot yields "(10)"
                    // alone. The column without an identifier gets the raw value.
                    dr["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    dr["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    // The prefixed form uses yyMMdd and is empty when no date is stored, and so
                    // are the formatted variants below.
                    dr["生产日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    dr["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    dr["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    dr["生产日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    // Expiry follows the same pattern as the production date, with the "(17)"
                    // prefix on the yyMMdd form and unprefixed four-digit-year variants.
                    dr["失效日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    dr["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    dr["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    dr["失效日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    // Serial follows the lot rule: "(21)" plus the value, "(21)" alone for an
                    // empty string, and "" only for null.
                    dr["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    dr["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    // These columns are extracted per record from the full stored UDI string by
                    // AnalysisUDI, keyed by the identifier in each column name.
                    dr["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                    dr["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                    dr["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                    dr["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                    dr["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                    dr["产品名称"] = cpmctymc;
                    dr["规格型号"] = ggxh;
                    dr["注册证编号"] = zczbhhzbapzbh;
                    dr["包装数量"] = bznhxyjcpbssl;
                    // exdata_1 feeds both of these columns, so they always carry the same text.
                    dr["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                    dr["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                    dr["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 ?? "";
                    dr["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSn, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);
                    dr["DI自定义1"] = di_ex_1;
                    dr["DI自定义2"] = di_ex_2;
                    dr["DI自定义3"] = di_ex_3;
                    dr["DI自定义4"] = di_ex_4;
                    dr["DI自定义5"] = di_ex_5;
                    dr["DI自定义6"] = di_ex_6;
                    dr["DI自定义7"] = di_ex_7;
                    dr["DI自定义8"] = di_ex_8;
                    dr["DI自定义9"] = di_ex_9;
                    dr["DI自定义10"] = di_ex_10;
                    // PI joins the prefixed production date, expiry, lot and serial in that order,
                    // and empty parts drop out. For example, lot "L1" and serial "S1" with no
                    // dates give "(10)L1(21)S1".
                    dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                    // Keeps the text before the first 0x1D; a code with no separator is kept
                    // whole.
                    dr["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split('\x1D')[0];
                    dt.Rows.Add(dr);
                }
                // Clearing the panel and disposing the old form come before creating the new one,
                // so only the latest table is shown.
                uiPanel3.Controls.Clear();
                if (print_Preview != null) print_Preview.Dispose();
                print_Preview = new Forms.bar_preview(stream, dt);
                // A Form must be made non-top-level before it can be parented inside a control.
                // Disabling it makes the embedded preview view-only.
                print_Preview.TopLevel = false;
                print_Preview.Dock = DockStyle.Fill;
                print_Preview.Parent = uiPanel3;
                print_Preview.Enabled = false;
                print_Preview.Show();
            }
        }

        /// <summary>
        /// Blank or whitespace-only input does nothing. A code containing 0x1D was pasted or
        /// scanned with separators, so it is matched exactly; otherwise it is matched with
        /// separators stripped, as on Enter.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            if (!txtUDI.Text.Trim().IsNullOrEmpty())
            {
                if (txtUDI.Text.Trim().Contains("\u001D"))
                {
                    refreshPrint(txtUDI.Text.Trim(), true);
                }
                else
                {
                    refreshPrint(txtUDI.Text.Trim(), false);
                }
            }
        }

        /// <summary>
        /// Uses the same lookup and the same row rules as refreshPreview, then sends the table
        /// through the template to the configured printer. It does not touch the preview. After
        /// printing it adds the copy count to the stored counter and writes a log entry; no match
        /// means nothing is printed or recorded.
        /// </summary>
        private void refreshPrint(string udi, bool isScan)
        {
            if (cbModule.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            List<udi_udi_sc_detail> udi_Udi_Sc_DetailList;
            if (isScan)
            {
                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
            }
            else
            {
                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => SqlFunc.Replace(it.udi_udi_sc_detail_udi, "\x1d", "") == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
            }
            if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
            {
                var template = db.Queryable<dtemplate>().Where(it => it.DName == cbModule.Text.ToString()).First();
                MemoryStream stream = new MemoryStream(template.data);
                // LoadLayout rebuilds the report definition from the template bytes; the data
                // source is attached only after the table is filled.
                XtraReport xr = new XtraReport();
                xr.LoadLayout(stream);
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("DI", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI码", typeof(string)));
                dt.Columns.Add(new DataColumn("生产批次", typeof(string)));
                dt.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
                dt.Columns.Add(new DataColumn("序列号", typeof(string)));
                dt.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
                dt.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
                dt.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
                dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
                dt.Columns.Add(new DataColumn("产品名称", typeof(string)));
                dt.Columns.Add(new DataColumn("规格型号", typeof(string)));
                dt.Columns.Add(new DataColumn("注册证编号", typeof(string)));
                dt.Columns.Add(new DataColumn("包装数量", typeof(string)));
                dt.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
                dt.Columns.Add(new DataColumn("商品条码", typeof(string)));
                dt.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));
                dt.Columns.Add(new DataColumn("内盒序列号", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
                dt.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
                dt.Columns.Add(new DataColumn("PI", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));
                // The product-level lookups are again taken from the first record's DI and gated
                // by the same flags read in Load.
                string cpmctymc = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                string ggxh = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string zczbhhzbapzbh = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string bznhxyjcpbssl = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";

                List<AnalysisUDI.view_udi_udi_sc_detail2> inboxSn = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);
                var di_Ex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                string di_ex_1 = di_Ex != null ? di_Ex.diex1??"" : "";
                string di_ex_2 = di_Ex != null ? di_Ex.diex2 ?? "" : "";
                string di_ex_3 = di_Ex != null ? di_Ex.diex3 ?? "" : "";
                string di_ex_4 = di_Ex != null ? di_Ex.diex4 ?? "" : "";
                string di_ex_5 = di_Ex != null ? di_Ex.diex5 ?? "" : "";
                string di_ex_6 = di_Ex != null ? di_Ex.diex6 ?? "" : "";
                string di_ex_7 = di_Ex != null ? di_Ex.diex7 ?? "" : "";
                string di_ex_8 = di_Ex != null ? di_Ex.diex8 ?? "" : "";
                string di_ex_9 = di_Ex != null ? di_Ex.diex9 ?? "" : "";
                string di_ex_10 = di_Ex != null ? di_Ex.diex10 ?? "" : "";
                for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["DI"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                    dr["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace('\x1D', '#');
                    dr["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    dr["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    dr["生产日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    dr["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    dr["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    dr["生产日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    dr["失效日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    dr["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    dr["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    dr["失效日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    dr["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    dr["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    dr["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                    dr["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                    dr["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                    dr["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                    dr["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                    dr["产品名称"] = cpmctymc;
                    dr["规格型号"] = ggxh;
                    dr["注册证编号"] = zczbhhzbapzbh;
                    dr["包装数量"] = bznhxyjcpbssl;
                    dr["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                    dr["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                    dr["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 ?? "";
                    dr["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSn, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);
                    dr["DI自定义1"] = di_ex_1;
                    dr["DI自定义2"] = di_ex_2;
                    dr["DI自定义3"] = di_ex_3;
                    dr["DI自定义4"] = di_ex_4;
                    dr["DI自定义5"] = di_ex_5;
                    dr["DI自定义6"] = di_ex_6;
                    dr["DI自定义7"] = di_ex_7;
                    dr["DI自定义8"] = di_ex_8;
                    dr["DI自定义9"] = di_ex_9;
                    dr["DI自定义10"] = di_ex_10;
                    dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                    dr["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split('\x1D')[0];
                    dt.Rows.Add(dr);
                }
                // CreateDocument renders the pages from the table before printing. Turning off the
                // margins warning keeps printing from stopping on a prompt when the template's
                // margins exceed the printable area.
                xr.DataSource = dt;
                xr.CreateDocument();
                xr.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool rp = new ReportPrintTool(xr);
                // This is the same PrintPortName shown in Load's confirmation dialog. Copies comes
                // from txtPrintCount, an integer box that starts at 1.
                rp.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString();
                rp.PrinterSettings.Copies = txtPrintCount.Text.ToShort();
                rp.Print();

                // Re-reads the records with the first match's stored UDI to get their current
                // counter; only row 0's value is used.
                DataTable dt2 = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi).ToDataTable();
                if (dt2 != null)
                {
                    // An empty stored counter is treated as 0, so the first print sets the counter
                    // to the copy count.
                    if (dt2.Rows[0]["outlabel_print_count"].IsEmpty() || dt2.Rows[0]["outlabel_print_count"] == null)
                    {
                        dt2.Rows[0]["outlabel_print_count"] = 0;
                    }
                    // The counter grows by the copies requested, not by one per print; e.g. a
                    // stored 2 plus 3 copies gives 5.
                    int outlabel_print_count = txtPrintCount.Text.ToInt();
                    // The new value is computed from the count read just before. The update
                    // targets the stored UDI of the first matched record.
                    db.Updateable<udi_udi_sc_detail>().SetColumns(it => new udi_udi_sc_detail()
                    {
                        outlabel_print_count = Convert.ToInt32(dt2.Rows[0]["outlabel_print_count"]) + outlabel_print_count,
                    }).Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi).ExecuteCommand();
                    DataTable dt3 = db.Queryable<udi_udi_sc_detail>().ToDataTable();
                    //保存日志
                    string sCaption = "UDI" + udi;
                    string disk_id = AttributeModule.getDiskId();
                    db.Insertable(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = Text,
                        disk_id = disk_id,
                        detail = sCaption
                    }).ExecuteCommand();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets UIPage release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the template combo and UDI box in the top panel and the preview area in
        /// uiPanel3, with the copy count, print button and batch switch along the bottom. Only the
        /// text box, combo and button get handlers here; the switch is read directly when a scan
        /// arrives.
        /// </summary>
        private void InitializeComponent()
        {
            txtUDI = new UITextBox();
            lblUDI = new UILabel();
            uiPanel1 = new UIPanel();
            cbModule = new UIComboDataGridView();
            lblModule = new UILabel();
            uiPanel3 = new UIPanel();
            uiSymbolButton3 = new UISymbolButton();
            uiSwitch1 = new UISwitch();
            txtPrintCount = new UITextBox();
            lblPrintCount = new UILabel();
            uiPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // txtUDI
            // 
            txtUDI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUDI.Cursor = Cursors.IBeam;
            txtUDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtUDI.Location = new System.Drawing.Point(130, 70);
            txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            txtUDI.Name = "txtUDI";
            txtUDI.ShowText = false;
            txtUDI.Size = new System.Drawing.Size(820, 30);
            txtUDI.TabIndex = 64;
            txtUDI.TagString = "";
            txtUDI.TextAlignment = ContentAlignment.MiddleLeft;
            txtUDI.Watermark = "扫描或者手动输入,手动输入点击回车预览（手输不含特殊字符）";
            txtUDI.KeyDown += new KeyEventHandler(uiTextBox_udi_KeyDown);
            // 
            // lblUDI
            // 
            lblUDI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblUDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblUDI.Location = new System.Drawing.Point(10, 70);
            lblUDI.Name = "lblUDI";
            lblUDI.Size = new System.Drawing.Size(120, 30);
            lblUDI.TabIndex = 65;
            lblUDI.Text = "扫描UDI码";
            lblUDI.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            uiPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiPanel1.Controls.Add(txtUDI);
            uiPanel1.Controls.Add(lblUDI);
            uiPanel1.Controls.Add(cbModule);
            uiPanel1.Controls.Add(lblModule);
            uiPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel1.Location = new System.Drawing.Point(20, 20);
            uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.Size = new System.Drawing.Size(960, 120);
            uiPanel1.TabIndex = 78;
            uiPanel1.Text = "UDI原始数据";
            uiPanel1.TextAlignment = ContentAlignment.TopCenter;
            // 
            // cbModule
            // 
            cbModule.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbModule.DropDownStyle = UIDropDownStyle.DropDownList;
            cbModule.FillColor = Color.White;
            cbModule.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cbModule.Location = new System.Drawing.Point(130, 30);
            cbModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cbModule.MinimumSize = new System.Drawing.Size(63, 0);
            cbModule.Name = "cbModule";
            cbModule.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            cbModule.Size = new System.Drawing.Size(820, 30);
            cbModule.TabIndex = 101;
            cbModule.TextAlignment = ContentAlignment.MiddleLeft;
            cbModule.Watermark = "";
            cbModule.ValueChanged += new UIComboDataGridView.OnValueChanged(uiComboDataGridView2_ValueChanged);
            // 
            // lblModule
            // 
            lblModule.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblModule.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblModule.Location = new System.Drawing.Point(10, 30);
            lblModule.Name = "lblModule";
            lblModule.Size = new System.Drawing.Size(120, 30);
            lblModule.TabIndex = 100;
            lblModule.Text = "打印模板选择";
            lblModule.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiPanel3
            // 
            uiPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiPanel3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel3.Location = new System.Drawing.Point(20, 150);
            uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel3.Name = "uiPanel3";
            uiPanel3.Size = new System.Drawing.Size(960, 500);
            uiPanel3.TabIndex = 79;
            uiPanel3.Text = "标签预览";
            uiPanel3.TextAlignment = ContentAlignment.TopCenter;
            // 
            // uiSymbolButton3
            // 
            uiSymbolButton3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiSymbolButton3.Cursor = Cursors.Hand;
            uiSymbolButton3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton3.Location = new System.Drawing.Point(410, 660);
            uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            uiSymbolButton3.Name = "uiSymbolButton3";
            uiSymbolButton3.Size = new System.Drawing.Size(100, 30);
            uiSymbolButton3.Symbol = 361487;
            uiSymbolButton3.TabIndex = 98;
            uiSymbolButton3.Text = "打印";
            uiSymbolButton3.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton3.Click += new EventHandler(uiSymbolButton3_Click);
            // 
            // uiSwitch1
            // 
            uiSwitch1.ActiveText = "批量打印-开";
            uiSwitch1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiSwitch1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSwitch1.InActiveText = "批量打印-关";
            uiSwitch1.Location = new System.Drawing.Point(526, 660);
            uiSwitch1.MinimumSize = new System.Drawing.Size(1, 1);
            uiSwitch1.Name = "uiSwitch1";
            uiSwitch1.Size = new System.Drawing.Size(140, 30);
            uiSwitch1.TabIndex = 102;
            // 
            // txtPrintCount
            // 
            txtPrintCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtPrintCount.BackColor = Color.White;
            txtPrintCount.Cursor = Cursors.IBeam;
            txtPrintCount.DoubleValue = 1D;
            txtPrintCount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtPrintCount.IntValue = 1;
            txtPrintCount.Location = new System.Drawing.Point(240, 660);
            txtPrintCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtPrintCount.MinimumSize = new System.Drawing.Size(1, 16);
            txtPrintCount.Name = "txtPrintCount";
            txtPrintCount.ShowText = false;
            txtPrintCount.Size = new System.Drawing.Size(140, 30);
            txtPrintCount.TabIndex = 433;
            txtPrintCount.TagString = "";
            txtPrintCount.Text = "1";
            txtPrintCount.TextAlignment = ContentAlignment.MiddleLeft;
            txtPrintCount.Type = UITextBox.UIEditType.Integer;
            txtPrintCount.Watermark = "新的权限值";
            // 
            // lblPrintCount
            // 
            lblPrintCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblPrintCount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblPrintCount.Location = new System.Drawing.Point(140, 660);
            lblPrintCount.Name = "lblPrintCount";
            lblPrintCount.Size = new System.Drawing.Size(80, 30);
            lblPrintCount.TabIndex = 481;
            lblPrintCount.Text = "打印次数";
            lblPrintCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UDI_UDICDY_OUTLABEL
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1000, 700);
            Controls.Add(lblPrintCount);
            Controls.Add(txtPrintCount);
            Controls.Add(uiSwitch1);
            Controls.Add(uiSymbolButton3);
            Controls.Add(uiPanel3);
            Controls.Add(uiPanel1);
            Name = "UDI_UDICDY_OUTLABEL";
            Text = "箱标打印";
            uiPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}

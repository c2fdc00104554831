/*
 * Shows one reprint request for review. It loads every production record of a single UDI, turns
 * each record into a row of label fields, renders a label preview from a stored template, can
 * print those rows, and records an approve or reject decision. Load reads four print permissions
 * into flags and then calls refreshPreview, which reads those flags when it fills the product
 * columns. refreshPreview also leaves its table on the shared report object, and btnPrint_Click
 * prints from that object after loading the template layout, so printing relies on an earlier
 * refresh having found records. The decision handlers write status, comment, reviewer and time to
 * the request's rows, then set isSet and close.
 */
using DevExpress.XtraReports.UI;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using static CYVEZO.UDI_UDICDY_APPLY;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Review window for one reprint request. The caller sets apply_id, udi and module before
    /// showing it, then reads isSet after it closes.
    /// </summary>
    public class UDI_UDICDY_REVIEW1 : UIForm
    {
        private UIPanel pnlMid;
        private UIPanel uiPanel1;
        private UITextBox txtUDI;
        private UILabel lblUDI;
        /// <summary>
        /// The designer disables this combo, so its text comes only from module in Load.
        /// refreshPreview reads the template name from here.
        /// </summary>
        private UIComboDataGridView cbModule;
        private UILabel lblModule;
        private UIPanel uiPanel3;
        private UISymbolButton btnDecline;
        private UISymbolButton btnPass;
        /// <summary>
        /// Whatever is typed here is stored as last_comment by both decision handlers. Only
        /// rejection requires it to be non-empty.
        /// </summary>
        private UITextBox txtReview;
        private UISymbolButton btnPrint;

        /// <summary>
        /// Set to true only after Pass or Reject has written a decision. It stays false if the
        /// window is closed any other way.
        /// </summary>
        public bool isSet { get; set; } = false;
        /// <summary>
        /// Used only as the filter in the two decision updates. Every row with this value receives
        /// the same decision.
        /// </summary>
        public String apply_id = "";
        /// <summary>
        /// Compared for exact equality with the stored full UDI. Any separator characters in the
        /// stored value must also be present here for a record to match.
        /// </summary>
        public String udi = "";
        /// <summary>
        /// btnPrint_Click looks up the template by this name. Load copies it into the combo that
        /// the preview lookup reads.
        /// </summary>
        public String module = "";


        /// <summary>
        /// Replaced by a new embedded preview form on each refresh that finds records.
        /// </summary>
        bar_preview print_Preview = null;

        /// <summary>
        /// All four flags start false and are set only in Load. A refreshPreview call made before
        /// Load leaves the product name, model, registration and quantity columns empty.
        /// </summary>
        private bool b_CPMCTYMC = false;
        private bool b_GGXH = false;
        private bool b_ZCZBHHZBAPZBH = false;
        private bool b_BZNHXYJCPBSSL = false;

        //报表
        XtraReport xtra = new XtraReport();
        //数据库操作类
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only disposes it if
        /// something else sets it.
        /// </summary>
        private IContainer components = null;

        public UDI_UDICDY_REVIEW1()
        {
            // Builds and wires the controls. This has to happen before the Load handler writes to
            // cbModule and txtUDI.
            InitializeComponent();
            // Load is wired here rather than in the designer code. Load is where udi and module
            // are copied into the controls, so the caller must assign them before the form is
            // shown.
            this.Load += new EventHandler(this.UDI_UDICDY_REVIEW1_Load);
        }

        /// <summary>
        /// The permission flags are read before refreshPreview runs because refreshPreview decides
        /// from them whether to look up the product fields.
        /// </summary>
        private void UDI_UDICDY_REVIEW1_Load(object sender, EventArgs e)
        {
            cbModule.Text = module;
            txtUDI.Text = udi;


            // A field appears on the label only when its attribute value is exactly "Y". Any other
            // value, or none, leaves that column empty for every row.
            b_CPMCTYMC = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            // The model column has two routes: the user's print permission or the company's
            // feature permission.
            b_GGXH = (CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y"
                 || CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y"
                );
            // The registration number and package quantity flags each depend only on the user's
            // print permission, with no company-level route.
            b_ZCZBHHZBAPZBH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
            // Runs after all four flags are set, so the first preview already reflects the user's
            // permissions.
            refreshPreview();
        }


        /// <summary>
        /// Rebuilds the preview from every production record whose full UDI equals udi. It also
        /// sets the same table as the report's data source, so Print sends these rows.
        /// </summary>
        public void refreshPreview()
        {
            //查询
            var retList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).OrderBy(it => it.udi_udi_sc_detail_udi, OrderByType.Asc).ToList();

            // With no matching records, the old preview and the report's old data source stay
            // unchanged.
            if (retList != null && retList.Count > 0)
            {
                //获取模板信息 
                var template = db.Queryable<dtemplate>().Where(it => it.DName == cbModule.Text).First();
                // The template is looked up by the combo text here, but by module in
                // btnPrint_Click. The two only agree while the combo text equals module, as set in
                // Load.
                MemoryStream ms = new MemoryStream(template.data);
                //预览数据
                DataTable dt = new DataTable();
                // These column names are the field names the stored templates bind to. Renaming
                // one blanks that field on every template that uses it.
                dt.Columns.Add(new DataColumn("DI", typeof(System.String)));
                // Shows the stored UDI with each GS separator replaced by "#". The raw form
                // without serial is in the last column.
                dt.Columns.Add(new DataColumn("UDI码", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产批次", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产日期", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产日期(年月日)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("失效日期", typeof(System.String)));
                dt.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("失效日期(年月日)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("序列号", typeof(System.String)));
                dt.Columns.Add(new DataColumn("序列号(无标识符)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(System.String)));
                // The number in brackets in these five names is the application identifier that
                // GetUDIExtStringPart extracts from the row's full UDI string.
                dt.Columns.Add(new DataColumn("项目数量(30)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(System.String)));
                // These four columns are filled only when the matching permission flag is true.
                // Otherwise they hold an empty string.
                dt.Columns.Add(new DataColumn("产品名称", typeof(System.String)));
                dt.Columns.Add(new DataColumn("规格型号", typeof(System.String)));
                dt.Columns.Add(new DataColumn("注册证编号", typeof(System.String)));
                dt.Columns.Add(new DataColumn("包装数量", typeof(System.String)));
                dt.Columns.Add(new DataColumn("拓展信息1", typeof(System.String)));
                dt.Columns.Add(new DataColumn("商品条码", typeof(System.String)));
                // Copied from exdata_2 as stored, with no date formatting applied.
                dt.Columns.Add(new DataColumn("生产日期(特殊)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("内盒序列号", typeof(System.String)));
                // The ten custom DI columns hold the same value on every row of one refresh.
                dt.Columns.Add(new DataColumn("DI自定义1", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义2", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义3", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义4", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义5", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义6", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义7", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义8", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义9", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DI自定义10", typeof(System.String)));
                // Computed from the row's own bracketed columns, so those columns must be assigned
                // before this one.
                dt.Columns.Add(new DataColumn("PI", typeof(System.String)));
                dt.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(System.String)));

                //加载最新的内装箱序列号情况
                List<CYVEZO.Utilities.AnalysisUDI.view_udi_udi_sc_detail2> inboxSnList = CYVEZO.Utilities.AnalysisUDI.GetInboxSnList(retList);

                //加载产品名称，规格型号，注册证编号，包装数量
                string cpmc = (b_CPMCTYMC ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(retList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "");
                // All four lookups use only the first record's DI (retList[0]). Every row then
                // shows these values, even a row whose own DI differs.
                string ggxh = (b_GGXH ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(retList[0].udi_udi_sc_detail_01, "GGXH") : "");
                string zczbhhzbapzbh = (b_ZCZBHHZBAPZBH ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(retList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "");
                string bznhxyjcpbssl = (b_BZNHXYJCPBSSL ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(retList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "");
                //加载di自定义1到10 
                di_ex dm = db.Queryable<di_ex>().Where(it => it.di == retList[0].udi_udi_sc_detail_01).First();

                // With no di_ex row, or a null field, the custom DI column is an empty string,
                // never null.
                string diex1 = dm == null ? "" : (dm.diex1 ?? "");
                // dm is also looked up by the first record's DI, so all ten custom values are
                // fixed for the whole table.
                string diex2 = dm == null ? "" : (dm.diex2 ?? "");
                string diex3 = dm == null ? "" : (dm.diex3 ?? "");
                string diex4 = dm == null ? "" : (dm.diex4 ?? "");
                string diex5 = dm == null ? "" : (dm.diex5 ?? "");
                string diex6 = dm == null ? "" : (dm.diex6 ?? "");
                string diex7 = dm == null ? "" : (dm.diex7 ?? "");
                string diex8 = dm == null ? "" : (dm.diex8 ?? "");
                string diex9 = dm == null ? "" : (dm.diex9 ?? "");
                string diex10 = dm == null ? "" : (dm.diex10 ?? "");

                // One DataRow per matching record, so a UDI with three records yields three rows
                // and three labels.
                for (int i = 0; i < retList.Count; i++)
                {
                    DataRow row = dt.NewRow();

                    // The DI is prefixed with its identifier, e.g. 06901234567892 becomes
                    // "(01)06901234567892". An empty DI gives "".
                    row["DI"] = retList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + retList[i].udi_udi_sc_detail_01;
                    // 0x1D is the GS separator inside the stored UDI. It is shown as "#" so the
                    // separator is visible in the text field.
                    row["UDI码"] = retList[i].udi_udi_sc_detail_udi.Replace((String)((char)0x1D + ""), "#");
                    // Only a null lot gives "". An empty-string lot still gives the bare prefix
                    // "(10)".
                    row["生产批次"] = retList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + retList[i].udi_udi_sc_detail_10;
                    row["生产批次(无标识符)"] = retList[i].udi_udi_sc_detail_10;
                    // The bracketed forms carry the application identifier plus a six-digit date.
                    // A production date of 2024-03-05 becomes "(11)240305".
                    row["生产日期"] = retList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(retList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    // With the same date of 2024-03-05 this column gives "2024.03.05". The next
                    // two columns give "2024-03-05" and "2024年03月05日".
                    row["生产日期(yyyy.MM.dd)"] = retList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    row["生产日期(yyyy-MM-dd)"] = retList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    row["生产日期(年月日)"] = retList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    // The expiry columns follow the production-date pattern with identifier (17),
                    // e.g. 2026-03-04 becomes "(17)260304".
                    row["失效日期"] = retList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(retList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    row["失效日期(yyyy.MM.dd)"] = retList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    row["失效日期(yyyy-MM-dd)"] = retList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    row["失效日期(年月日)"] = retList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    // Like the lot column, only null is treated as absent. An empty serial gives
                    // "(21)".
                    row["序列号"] = retList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + retList[i].udi_udi_sc_detail_21;
                    row["序列号(无标识符)"] = retList[i].udi_udi_sc_detail_21;
                    // Compact eight-digit form, e.g. 2024-03-05 becomes "20240305".
                    row["生产日期(yyyyMMdd)"] = retList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    row["失效日期(yyyyMMdd)"] = retList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(retList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    // Each of these five calls reads the full stored UDI of this row for the given
                    // identifier, so values can differ from row to row.
                    row["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(retList[i].udi_udi_sc_detail_udi, "30");
                    row["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(retList[i].udi_udi_sc_detail_udi, "8012");
                    row["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(retList[i].udi_udi_sc_detail_udi, "91");
                    row["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(retList[i].udi_udi_sc_detail_udi, "92");
                    row["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(retList[i].udi_udi_sc_detail_udi, "240");
                    // Per-table values computed before the loop, so every row repeats them.
                    row["产品名称"] = cpmc;
                    row["规格型号"] = ggxh;
                    row["注册证编号"] = zczbhhzbapzbh;
                    row["包装数量"] = bznhxyjcpbssl;
                    row["拓展信息1"] = (String)(retList[i].exdata_1 ?? "");
                    // The barcode column and extension column 1 both come from exdata_1.
                    row["商品条码"] = (String)(retList[i].exdata_1 ?? "");
                    // A null exdata_2 becomes "" rather than a missing value.
                    row["生产日期(特殊)"] = (String)(retList[i].exdata_2 ?? "");
                    // The inner-box serial is matched by full UDI against the list loaded once
                    // before the loop.
                    row["内盒序列号"] = CYVEZO.Utilities.AnalysisUDI.GetInboxSn(inboxSnList, retList[i].udi_udi_sc_detail_udi);
                    row["DI自定义1"] = diex1;
                    row["DI自定义2"] = diex2;
                    row["DI自定义3"] = diex3;
                    row["DI自定义4"] = diex4;
                    row["DI自定义5"] = diex5;
                    row["DI自定义6"] = diex6;
                    row["DI自定义7"] = diex7;
                    row["DI自定义8"] = diex8;
                    row["DI自定义9"] = diex9;
                    row["DI自定义10"] = diex10;
                    // PI concatenates the bracketed date, expiry, lot and serial in that order. An
                    // empty part adds nothing, e.g. "(11)240305" + "(17)260304" + "(10)A1" gives
                    // "(11)240305(17)260304(10)A1".
                    row["PI"] = (String)(row["生产日期"].ToString() + row["失效日期"].ToString() + row["生产批次"].ToString() + row["序列号"].ToString());
                    // Keeps only the text before the first GS separator. A UDI with no separator
                    // is returned whole.
                    row["UDI码(无序列号)"] = retList[i].udi_udi_sc_detail_udi.Split((char)0x1D)[0];
                    // The PI and no-serial columns above are filled before the row is added, so
                    // the added row is complete.
                    dt.Rows.Add(row);
                }

                // Clearing first stops repeated refreshes from stacking preview forms in the
                // panel.
                uiPanel3.Controls.Clear();
                // The template bytes and the finished table go to the preview form, which renders
                // the label inside this window.
                print_Preview = new bar_preview(ms, dt);
                // A Form must have TopLevel false before it can be parented inside a panel.
                print_Preview.TopLevel = false;
                // Fills the panel that the designer placed between the header and the review box.
                print_Preview.Dock = DockStyle.Fill;
                print_Preview.Parent = uiPanel3;
                // Show is needed because a non-top-level form stays hidden until shown.
                print_Preview.Show();


                //报表处理
                xtra.DataSource = dt; 
                 
            }
        }


        /// <summary>
        /// Prints from whatever data source xtra already holds. Before any refresh that found
        /// records, it has none from this form.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            var template = db.Queryable<dtemplate>().Where(it => it.DName == module).First();
            MemoryStream ms = new MemoryStream();
            ms = new MemoryStream(template.data.ToArray());
            // The layout must be loaded before CreateDocument. Loading it after generation would
            // leave the printed pages built from the old layout.
            object dataSource = xtra.DataSource;
            // The data source is saved before and reassigned after LoadLayout. This prints the
            // rows from refreshPreview rather than whatever source the layout brings.
            xtra.LoadLayout(ms);
            xtra.DataSource = dataSource;
            // Builds the pages from the just-loaded layout and the restored rows.
            xtra.CreateDocument();
            // Suppresses the margin prompt so printing goes straight to the printer without a
            // dialog.
            xtra.PrintingSystem.ShowMarginsWarning = false;
            // Clears the watermark text, so no watermark text from the template is printed.
            xtra.Watermark.Text = "";
            ReportPrintTool printTool = new ReportPrintTool((DevExpress.XtraReports.UI.XtraReport)xtra);
            // The printer name comes from the PrintPortName app setting. Printing goes to it
            // directly, with no print dialog.
            printTool.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString();
            // One copy of the document. The label count still equals the number of table rows.
            printTool.PrinterSettings.Copies = 1;
            printTool.Print();
        }

        /// <summary>
        /// Approval accepts an empty comment. Only rejection enforces one.
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            // Updates every row with this apply_id. The reviewer id comes from the UserName app
            // setting, and the time is the local clock.
            db.Updateable<UDI_REPRINT_MANAGE>()
                .SetColumns(it => new UDI_REPRINT_MANAGE()
                {
                    last_comment = this.txtReview.Text,
                    last_review_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    last_review_time = System.DateTime.Now,
                    status = "已通过"
                })
                .Where(it => it.apply_id == apply_id).ExecuteCommand();
            // If ExecuteCommand throws, these lines are skipped, so isSet stays false and the
            // window stays open.
            isSet = true;
            this.Close();
        }

        /// <summary>
        /// Writes the same four columns as btnPass_Click, differing only in the status value and
        /// the comment check.
        /// </summary>
        private void btnDecline_Click(object sender, EventArgs e)
        {
            // Only an exactly empty comment is refused. A comment made of spaces passes.
            if (this.txtReview.Text == "")
            {
                // The warning returns without writing anything and keeps the window open for
                // another attempt.
                this.ShowWarningDialog("必须填写审核结论", false);
                return;
            }
            db.Updateable<UDI_REPRINT_MANAGE>()
                .SetColumns(it => new UDI_REPRINT_MANAGE()
                {
                    last_comment = this.txtReview.Text,
                    last_review_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    last_review_time = System.DateTime.Now,
                    status = "未通过"
                })
                .Where(it => it.apply_id == apply_id).ExecuteCommand();
            // Set only after the update succeeded, matching the approval path.
            isSet = true;
            this.Close();
        }

        /// <summary>
        /// The standard designer dispose pattern: only a disposing call releases components, then
        /// the base form disposes its controls.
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
        /// Designer layout. The UDI box is read-only and the template combo disabled, so this
        /// window cannot change what it reviews. Only the three buttons get Click handlers here,
        /// and uiPanel3 is the empty host for the preview form.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMid = new Sunny.UI.UIPanel();
            this.txtReview = new Sunny.UI.UITextBox();
            this.btnPass = new Sunny.UI.UISymbolButton();
            this.btnDecline = new Sunny.UI.UISymbolButton();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.txtUDI = new Sunny.UI.UITextBox();
            this.lblUDI = new Sunny.UI.UILabel();
            this.cbModule = new Sunny.UI.UIComboDataGridView();
            this.lblModule = new Sunny.UI.UILabel();
            this.btnPrint = new Sunny.UI.UISymbolButton();
            this.pnlMid.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMid
            // 
            this.pnlMid.Controls.Add(this.btnPrint);
            this.pnlMid.Controls.Add(this.txtReview);
            this.pnlMid.Controls.Add(this.btnPass);
            this.pnlMid.Controls.Add(this.btnDecline);
            this.pnlMid.Controls.Add(this.uiPanel3);
            this.pnlMid.Controls.Add(this.uiPanel1);
            this.pnlMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMid.Location = new System.Drawing.Point(0, 35);
            this.pnlMid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMid.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(1000, 800);
            this.pnlMid.TabIndex = 447;
            this.pnlMid.Text = null;
            this.pnlMid.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReview
            // 
            this.txtReview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReview.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtReview.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReview.Location = new System.Drawing.Point(20, 670);
            this.txtReview.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReview.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtReview.Multiline = true;
            this.txtReview.Name = "txtReview";
            this.txtReview.ShowText = false;
            this.txtReview.Size = new System.Drawing.Size(740, 120);
            this.txtReview.TabIndex = 483;
            this.txtReview.TagString = "";
            this.txtReview.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtReview.Watermark = "拒绝审核必须填写审核结论";
            // 
            // btnPass
            // 
            this.btnPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPass.FillColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnPass.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPass.Location = new System.Drawing.Point(880, 670);
            this.btnPass.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(100, 50);
            this.btnPass.Style = Sunny.UI.UIStyle.Custom;
            this.btnPass.StyleCustomMode = true;
            this.btnPass.TabIndex = 482;
            this.btnPass.Text = "通过审核";
            this.btnPass.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnDecline
            // 
            this.btnDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecline.FillColor = System.Drawing.Color.Red;
            this.btnDecline.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDecline.Location = new System.Drawing.Point(880, 740);
            this.btnDecline.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new System.Drawing.Size(100, 50);
            this.btnDecline.Style = Sunny.UI.UIStyle.Custom;
            this.btnDecline.StyleCustomMode = true;
            this.btnDecline.Symbol = 61453;
            this.btnDecline.TabIndex = 480;
            this.btnDecline.Text = "拒绝审核";
            this.btnDecline.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDecline.Click += new System.EventHandler(this.btnDecline_Click);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(20, 150);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(960, 500);
            this.uiPanel3.TabIndex = 80;
            this.uiPanel3.Text = "标签预览";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.Controls.Add(this.txtUDI);
            this.uiPanel1.Controls.Add(this.lblUDI);
            this.uiPanel1.Controls.Add(this.cbModule);
            this.uiPanel1.Controls.Add(this.lblModule);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(20, 20);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(960, 120);
            this.uiPanel1.TabIndex = 79;
            this.uiPanel1.Text = "UDI原始数据";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtUDI
            // 
            this.txtUDI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUDI.Location = new System.Drawing.Point(130, 70);
            this.txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtUDI.Name = "txtUDI";
            this.txtUDI.ReadOnly = true;
            this.txtUDI.ShowText = false;
            this.txtUDI.Size = new System.Drawing.Size(820, 30);
            this.txtUDI.TabIndex = 64;
            this.txtUDI.TagString = "";
            this.txtUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUDI.Watermark = "扫描或者手动输入,手动输入点击回车预览（手输不含特殊字符）";
            // 
            // lblUDI
            // 
            this.lblUDI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUDI.Location = new System.Drawing.Point(10, 70);
            this.lblUDI.Name = "lblUDI";
            this.lblUDI.Size = new System.Drawing.Size(120, 30);
            this.lblUDI.TabIndex = 65;
            this.lblUDI.Text = "UDI码";
            this.lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbModule
            // 
            this.cbModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbModule.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbModule.Enabled = false;
            this.cbModule.FillColor = System.Drawing.Color.White;
            this.cbModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbModule.Location = new System.Drawing.Point(130, 30);
            this.cbModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbModule.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbModule.Name = "cbModule";
            this.cbModule.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbModule.Size = new System.Drawing.Size(820, 30);
            this.cbModule.TabIndex = 101;
            this.cbModule.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbModule.Watermark = "";
            // 
            // lblModule
            // 
            this.lblModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule.Location = new System.Drawing.Point(10, 30);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(120, 30);
            this.lblModule.TabIndex = 100;
            this.lblModule.Text = "打印模板";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(770, 670);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 50);
            this.btnPrint.Style = Sunny.UI.UIStyle.Custom;
            this.btnPrint.StyleCustomMode = true;
            this.btnPrint.Symbol = 61487;
            this.btnPrint.TabIndex = 484;
            this.btnPrint.Text = "打印";
            this.btnPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // UDI_UDICDY_REVIEW1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1000, 835);
            this.Controls.Add(this.pnlMid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDI_UDICDY_REVIEW1";
            this.Text = "UDI码重打印审核";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.pnlMid.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lets a user pick a stored label template, a production order and one of its DIs, fill a one-row
 * table from the first label record of that order and DI, then preview it, print it, or mark the
 * template as reviewed after a password check. Selecting a template in D1 loads its layout into
 * the shared report and keeps the layout bytes in a stream. Selecting an order in D2 fills D3 and
 * at once selects its first DI. That DI selection builds the data table, binds it to the shared
 * report and puts the raw UDI into T1. The preview, print and approve buttons each return early
 * unless the selection texts they check (and T1) are non-empty, so the three selections must come
 * before them.
 */
using DevExpress.XtraReports.UI;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Pages
{
    public partial class UDI_PRINT_REVIEW : UIPage
    {
        /// <summary>
        /// MySQL client built from the connection string in app settings; with
        /// IsAutoCloseConnection every query in this page opens and closes its own connection.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Order header and label detail from the most recent DI selection; both are replaced on
        /// each call to D3_ValueChanged.
        /// </summary>
        udi_udi_sc udi_Udi_Sc = new udi_udi_sc();
        udi_udi_sc_detail detail = new udi_udi_sc_detail();
        /// <summary>
        /// Report shared across handlers: D1_ValueChanged loads its layout, D3_ValueChanged sets
        /// its data source, and btnPrint_Click prints it.
        /// </summary>
        XtraReport xtra = new XtraReport();
        /// <summary>
        /// dtDYMB feeds the template grid, dtHege the order grid, dtDy the DI grid of the current
        /// order, and dt holds the single row of label data.
        /// </summary>
        DataTable dtDYMB = new DataTable();
        DataTable dtHege = new DataTable();
        DataTable dtDy = new DataTable();
        DataTable dt = new DataTable();
        /// <summary>
        /// Id of the template selected in D1; B2_Click updates the template with this id.
        /// </summary>
        string id = "";
        /// <summary>
        /// Permission flags read once in the load handler; each decides whether a product-info
        /// column is filled in D3_ValueChanged.
        /// </summary>
        bool b_CPMCTYMC = false;
        bool b_GGXH = false;
        bool b_ZCZBHHZBAPZBH = false;
        bool b_BZNHXYJCPBSSL = false;
        /// <summary>
        /// Bytes of the selected template's layout, kept so the preview can load a second, separate
        /// report from them.
        /// </summary>
        MemoryStream ms = new MemoryStream();
        public UDI_PRINT_REVIEW()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the three drop-down grids and reads the permission flags; the template and order
        /// lists are queried once here, so records added later only show after the page is loaded
        /// again.
        /// </summary>
        private void UDI_PRINT_REVIEW_Load(object sender, EventArgs e)
        {
            dtDYMB.Columns.Add("id", typeof(string));
            dtDYMB.Columns.Add("DName", typeof(string));
            dtDYMB.Columns.Add("createTime", typeof(string));
            dtDYMB.Columns.Add("updateTime", typeof(string));
            dtDYMB.Columns.Add("shstus", typeof(string));
            // Column names of the resulting table come from the projected property names, which
            // are what the grid columns below bind to.
            dtDYMB = db.Queryable<dtemplate>().Select(it => new
            {
                it.id,
                it.DName,
                it.createTime,
                it.updateTime,
                it.shstus
            }).ToDataTable();
            // The cell lookups in D1_ValueChanged and B2_Click use these header texts ("ID", "名称",
            // "审核状态") as column names, so renaming a header here breaks those lookups.
            D1.DataGridView.Init();
            D1.DataGridView.AddColumn("ID", "id", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            // The id column stays in the grid, only hidden, because the selection handler and the
            // approve handler both read it.
            D1.DataGridView.Columns["ID"].Visible = false;
            D1.DataGridView.AddColumn("名称", "DName", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D1.DataGridView.AddColumn("创建时间", "createTime", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D1.DataGridView.AddColumn("更新时间", "updateTime", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D1.DataGridView.AddColumn("审核状态", "shstus", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D1.ShowFilter = true;
            D1.DataGridView.DataSource = dtDYMB;
            D1.FilterColumnName = "DName";

            dtHege.Columns.Add("udi_udi_sc_code", typeof(string));
            dtHege.Columns.Add("udi_udi_sc_01", typeof(string));
            dtHege.Columns.Add("udi_udi_sc_11", typeof(string));
            dtHege.Columns.Add("udi_udi_sc_17", typeof(string));
            dtHege.Columns.Add("udi_udi_sc_10", typeof(string));
            dtHege.Columns.Add("udi_udi_sc_count", typeof(string));
            dtHege.Columns.Add("udi_udi_sc_sh_stus", typeof(string));
            // The count is converted to a string in SQL so it shows in the string-typed grid like
            // the other columns.
            dtHege = db.Queryable<udi_udi_sc>()
                .Select(it => new
                {
                    it.udi_udi_sc_code,
                    it.udi_udi_sc_01,
                    it.udi_udi_sc_11,
                    it.udi_udi_sc_17,
                    it.udi_udi_sc_10,
                    udi_udi_sc_count = SqlFunc.ToString(it.udi_udi_sc_count),
                    it.udi_udi_sc_sh_stus
                }).ToDataTable();
            // Only column definitions are set here; the order grid's data source is assigned just
            // below, while the DI grid gets its data in D2_ValueChanged.
            D2.DataGridView.Init();
            D2.DropDownWidth = 850;
            D2.DataGridView.AddColumn("生成单号", "udi_udi_sc_code", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.DataGridView.AddColumn("DI", "udi_udi_sc_01", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.DataGridView.AddColumn("生产日期", "udi_udi_sc_11", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.DataGridView.AddColumn("失效日期", "udi_udi_sc_17", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.DataGridView.AddColumn("批号", "udi_udi_sc_10", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.DataGridView.AddColumn("标签数量", "udi_udi_sc_count", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.DataGridView.AddColumn("审核状态", "udi_udi_sc_sh_stus", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D2.ShowFilter = true;
            D2.DataGridView.DataSource = dtHege;

            D3.DataGridView.Init();
            D3.DropDownWidth = 800;
            // These property names match the projection in D2_ValueChanged, which supplies this
            // grid's data.
            D3.DataGridView.AddColumn("DI", "udi_udi_sc_01", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D3.DataGridView.AddColumn("产品名称", "udi_udi_sc_CPMCTYMC", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D3.DataGridView.AddColumn("规格型号", "udi_udi_sc_GGXH", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D3.DataGridView.AddColumn("批号", "udi_udi_sc_10", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D3.DataGridView.AddColumn("数量", "udi_udi_sc_count", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            D3.ShowFilter = true;
            D3.FilterColumnName = "udi_udi_sc_01";
            // A flag is true only when the attribute value is exactly "Y"; the spec flag is also
            // enabled by a company-level attribute.
            b_CPMCTYMC = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            b_GGXH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
        }

        /// <summary>
        /// Runs when a template row is picked; any other value type is ignored.
        /// </summary>
        private void D1_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                D1.Text = row.Cells["名称"].Value.ToString();
                id = row.Cells["ID"].Value.ToString();//模板ID
                // A missing status counts as not reviewed, so the approve button is enabled for
                // it.
                if ((row.Cells["审核状态"].Value ?? "").ToString() != "已审核")
                    B2.Enabled = true;
                else
                    B2.Enabled = false;
                dtemplate dtemplate = db.Queryable<dtemplate>().Where(it => it.id == id).First();
                // The template's stored byte data becomes the stream; the field keeps it so
                // B1_Click can rewind and read it again.
                ms = new MemoryStream(dtemplate.data);//读到内存流

                // Loads the layout into the shared report; a DI chosen earlier does not rebind its
                // data here, only a new DI selection sets the data source again.
                xtra.LoadLayout(ms);
            }
        }

        /// <summary>
        /// Ignores the passed value and reads the grid's current row, then reloads the DI list for
        /// that order code.
        /// </summary>
        private void D2_ValueChanged(object sender, object value)
        {
            // Clears the DI text first so an old DI is not paired with the new order.
            D3.Text = string.Empty;
            DataGridViewRow row = D2.DataGridView.CurrentRow;
            D2.Text = row.Cells["生成单号"].Value.ToString();
            dtDy = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == D2.Text).Select(it => new
            {
                it.udi_udi_sc_01,
                it.udi_udi_sc_11,
                it.udi_udi_sc_17,
                it.udi_udi_sc_10,
                it.udi_udi_sc_count,
                it.udi_udi_sc_CPMCTYMC,
                it.udi_udi_sc_GGXH
            }).ToDataTable();
            D3.DataGridView.DataSource = dtDy;
            // Assumes the order has at least one DI row; with none, indexing row 0 throws.
            D3.Text = dtDy.Rows[0]["udi_udi_sc_01"].ToString();
            // Auto-selects the first DI by calling the DI handler directly, which builds the label
            // data for it.
            D3_ValueChanged(sender, D3.DataGridView.Rows[0]);
        }
        /// <summary>
        /// Builds the label data for the chosen order code and DI and binds it to the shared
        /// report.
        /// </summary>
        private void D3_ValueChanged(object sender, object value)
        {
            try
            {
                DataGridViewRow drv = value as DataGridViewRow;
                D3.Text = drv.Cells["DI"].Value.ToString();
                // Order code and DI are read from the two combo texts, which the two lines above
                // and D2_ValueChanged have just set.
                udi_Udi_Sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == D2.Text && it.udi_udi_sc_01 == D3.Text).First();
                // Takes the label record with the smallest serial value for this order and DI, so
                // the sample always uses the first label in serial order.
                detail = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == D2.Text && it.udi_udi_sc_detail_01 == D3.Text).OrderBy(it => it.udi_udi_sc_detail_21).First();
                // A fresh table each time, with a fixed set of string columns; a report bound to
                // it finds its fields by these column names.
                dt = new DataTable();
                dt.Columns.Add(new DataColumn("DI", typeof(System.String)));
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
                dt.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("灭菌批号", typeof(System.String)));
                dt.Columns.Add(new DataColumn("规格型号", typeof(System.String)));
                dt.Columns.Add(new DataColumn("项目数量(30)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("产品名称", typeof(System.String)));
                dt.Columns.Add(new DataColumn("规格型号EX", typeof(System.String)));
                dt.Columns.Add(new DataColumn("注册证编号", typeof(System.String)));
                dt.Columns.Add(new DataColumn("包装数量", typeof(System.String)));
                dt.Columns.Add(new DataColumn("拓展信息1", typeof(System.String)));
                dt.Columns.Add(new DataColumn("商品条码", typeof(System.String)));
                dt.Columns.Add(new DataColumn("生产日期(特殊)", typeof(System.String)));
                dt.Columns.Add(new DataColumn("内盒序列号", typeof(System.String)));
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
                dt.Columns.Add(new DataColumn("PI", typeof(System.String)));
                dt.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(System.String)));
                // Inner-box serial list derived from the chosen label record, used below to look
                // up this label's inner-box serial.
                List<CYVEZO.Utilities.AnalysisUDI.view_udi_udi_sc_detail2> list = CYVEZO.Utilities.AnalysisUDI.GetInboxSnList(detail);
                // Custom DI fields are optional: a missing record or a null field becomes an empty
                // string.
                di_ex di_ex = db.Queryable<di_ex>().Where(it => it.di == D3.Text).First();
                string diex1 = di_ex != null ? di_ex.diex1 ?? "" : "";
                string diex2 = di_ex != null ? di_ex.diex2 ?? "" : "";
                string diex3 = di_ex != null ? di_ex.diex3 ?? "" : "";
                string diex4 = di_ex != null ? di_ex.diex4 ?? "" : "";
                string diex5 = di_ex != null ? di_ex.diex5 ?? "" : "";
                string diex6 = di_ex != null ? di_ex.diex6 ?? "" : "";
                string diex7 = di_ex != null ? di_ex.diex7 ?? "" : "";
                string diex8 = di_ex != null ? di_ex.diex8 ?? "" : "";
                string diex9 = di_ex != null ? di_ex.diex9 ?? "" : "";
                string diex10 = di_ex != null ? di_ex.diex10 ?? "" : "";
                DataRow dr = dt.NewRow();
                // Adds the "(01)" identifier in front of the DI, so a DI of 12345 becomes
                // "(01)12345".
                dr["DI"] = detail.udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + detail.udi_udi_sc_detail_01;
                // 0x1D is the ASCII group separator between UDI elements; it is shown as "#" so
                // the separator is visible in the text.
                dr["UDI码"] = detail.udi_udi_sc_detail_udi.Replace("\x001D", "#");
                // Only null gives an empty value; any other batch text, even an empty one, gets
                // the "(10)" prefix.
                dr["生产批次"] = detail.udi_udi_sc_detail_10 == null ? "" : "(10)" + detail.udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = detail.udi_udi_sc_detail_10;
                // The short form keeps the two-digit year, so 2024-03-05 becomes "(11)240305". The
                // three formatted variants that follow are left empty when the date is empty.
                dr["生产日期"] = (detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : ("(11)" + Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyMMdd")));
                dr["生产日期(yyyy.MM.dd)"] = detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dr["生产日期(yyyy-MM-dd)"] = detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dr["生产日期(年月日)"] = detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                // Same handling as the production date, with the "(17)" identifier.
                dr["失效日期"] = (detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : ("(17)" + Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyMMdd")));
                dr["失效日期(yyyy.MM.dd)"] = detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dr["失效日期(yyyy-MM-dd)"] = detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dr["失效日期(年月日)"] = detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                // Serial with the "(21)" identifier; the bare value goes in the next column.
                dr["序列号"] = detail.udi_udi_sc_detail_21 == null ? "" : "(21)" + detail.udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = detail.udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = (detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyyMMdd"));
                dr["失效日期(yyyyMMdd)"] = (detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyyMMdd"));
                // Sterilisation date and batch come from the order header, not from the label
                // record.
                dr["灭菌日期(yyyyMMdd)"] = (udi_Udi_Sc.udi_udi_sc_mjrq.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd"));
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                // Spec is taken from the order joined to this exact UDI; when the spec permission
                // is on, the GGXH lookup below overwrites it.
                dr["规格型号"] = db.Queryable<udi_udi_sc_detail>().LeftJoin<udi_udi_sc>((a, b) => a.udi_udi_sc_detail_code == b.udi_udi_sc_code && a.udi_udi_sc_detail_01 == b.udi_udi_sc_01).Where((a, b) => a.udi_udi_sc_detail_udi == detail.udi_udi_sc_detail_udi).Select((a, b) => b.udi_udi_sc_GGXH).First();
                // Extracts the element that follows the given application identifier from the full
                // UDI string.
                dr["项目数量(30)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "240");
                // Each permission-gated column is set only when its flag is true; otherwise the
                // new row leaves it DBNull.
                if (b_CPMCTYMC)
                    dr["产品名称"] = CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(detail.udi_udi_sc_detail_01, "CPMCTYMC");
                if (b_GGXH)
                    dr["规格型号"] = CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(detail.udi_udi_sc_detail_01, "GGXH");
                if (b_ZCZBHHZBAPZBH)
                    dr["注册证编号"] = CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(detail.udi_udi_sc_detail_01, "ZCZBHHZBAPZBH");
                if (b_BZNHXYJCPBSSL)
                    dr["包装数量"] = CYVEZO.Utilities.AnalysisUDI.GetUDIPackInfo(detail.udi_udi_sc_detail_01, "BZNHXYJCPBSSL");

                // Both columns carry the same first extension field.
                dr["拓展信息1"] = detail.exdata_1 ?? "";
                dr["商品条码"] = detail.exdata_1 ?? "";
                dr["生产日期(特殊)"] = detail.exdata_2 ?? "";
                dr["内盒序列号"] = CYVEZO.Utilities.AnalysisUDI.GetInboxSn(list, detail.udi_udi_sc_detail_udi);
                dr["DI自定义1"] = diex1;
                dr["DI自定义2"] = diex2;
                dr["DI自定义3"] = diex3;
                dr["DI自定义4"] = diex4;
                dr["DI自定义5"] = diex5;
                dr["DI自定义6"] = diex6;
                dr["DI自定义7"] = diex7;
                dr["DI自定义8"] = diex8;
                dr["DI自定义9"] = diex9;
                dr["DI自定义10"] = diex10;
                // Joins the four prefixed parts in this order, e.g. "(11)240305" + "(17)260304" +
                // "(10)A1" + "(21)001" gives "(11)240305(17)260304(10)A1(21)001"; empty parts drop
                // out.
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                // Keeps the first segment of the UDI split on the group separator.
                dr["UDI码(无序列号)"] = detail.udi_udi_sc_detail_udi.Split("\x001D", false)[0];
                dt.Rows.Add(dr);
                // From here the shared report prints this row; T1 shows the raw UDI and is what
                // the buttons test for a loaded label.
                xtra.DataSource = dt;
                T1.Text = detail.udi_udi_sc_detail_udi;
            }
            catch (Exception ex)
            {
                // Any exception while building the row ends up here with one fixed message, and
                // the steps after the failing line are skipped.
                ShowErrorDialog("请先关联模板！");
            }
        }

        /// <summary>
        /// Preview: rebuilds a separate report from the saved layout bytes so the shared report
        /// used for printing is left untouched.
        /// </summary>
        private void B1_Click(object sender, EventArgs e)
        {
            // The four checks run in this order, and only the first failing one is reported.
            if (D1.Text == "")
            {
                ShowErrorDialog("请先选择打印模板！");
                return;
            }
            if (D2.Text == "")
            {
                ShowErrorDialog("请先选择生产单号！");
                return;
            }
            if (D3.Text == "")
            {
                ShowErrorDialog("请先选择DI！");
                return;
            }
            if (T1.Text == "")
            {
                ShowErrorDialog("没有UDI！");
                return;
            }
            XtraReport xtra = new XtraReport();
            // Loading the layout in D1_ValueChanged moved the stream past its end; rewinding lets
            // the same bytes be read again.
            ms.Position = 0;
            xtra.LoadLayout(ms);
            xtra.DataSource = dt;

            // Makes every control visible in the preview copy only, including those the template
            // hides.
            foreach (DevExpress.XtraReports.UI.XRControl item in xtra.AllControls<XRControl>())
            {
                item.Visible = true;
            }
            xtra.CreateDocument();
            xtra.PrintingSystem.ShowMarginsWarning = false;
            xtra.Watermark.Text = "";
            // A new printing system each time means pages from an earlier preview do not pile up
            // in the viewer.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            printBarManager1.PrintControl = PT1;
            printBarManager1.PrintControl.PrintingSystem = ps;
            // Copies the rendered pages of the preview report into the viewer's printing system.
            printBarManager1.PrintControl.PrintingSystem.Pages.AddRange(xtra.Pages);
            PT1.Zoom = 2F;
        }

        /// <summary>
        /// Marks the selected template as reviewed after checking a password entered in a modal
        /// form.
        /// </summary>
        private void B2_Click(object sender, EventArgs e)
        {
            // There is no template check here; the update uses the id from the last template
            // selection.
            if (D2.Text == "")
            {
                ShowErrorDialog("请先选择生产单号！");
                return;
            }
            if (D3.Text == "")
            {
                ShowErrorDialog("请先选择DI！");
                return;
            }
            if (T1.Text == "")
            {
                ShowErrorDialog("没有UDI！");
                return;
            }
            // User name from app settings, stored as the reviewer and as the log user.
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();

            UIEditOption options = new UIEditOption();
            options.AutoLabelWidth = true;
            options.Text = "输入审核密码";
            // A single password field, whose value is read below through its key.
            options.AddPassword("udi_cer_company_pwd_sp", "标签审核密码", null, true);
            var editForm = new UIEditForm(options);
            editForm.Render();
            editForm.ShowDialog();
            if (editForm.IsOK)
            {
                // Accepted when the entry matches either the configured password or the one looked
                // up from the approval password table.
                if (ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(options.Dictionary["udi_cer_company_pwd_sp"].Value.ToString()) || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "打印模板审核界面", "data_1").Equals(options.Dictionary["udi_cer_company_pwd_sp"].Value.ToString()))
                {
                    // Returns the number of updated rows; 0 means no template row matched the id.
                    int ii = db.Updateable<dtemplate>().SetColumns(it => new dtemplate() { shstus = "已审核", shtime = System.DateTime.Now, shuser = currentUserName }).Where(it => it.id == id).ExecuteCommand();
                    if (ii > 0)
                    {
                        // Updates the grid cell locally so picking the same template again keeps
                        // the approve button disabled without a reload.
                        foreach (DataGridViewRow row in D1.DataGridView.Rows)
                        {
                            if (row.Cells["ID"].Value.ToString() == id)
                            {
                                row.Cells["审核状态"].Value = "已审核";
                                break;
                            }
                        }
                        B2.Enabled = false;
                        ShowSuccessDialog("审核成功", true);
                        string s_op_detail = "打印模板" + D1.Text;
                        string s_disk_id = CYVEZO.Utilities.AttributeModule.getDiskId();
                        // Writes an operation log entry with this page's title and the machine's
                        // disk id, only after a successful update.
                        db.Insertable<udi_log>(new udi_log() { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = System.DateTime.Now, page_name = this.Text, disk_id = s_disk_id, detail = s_op_detail }).ExecuteCommand();
                    }
                    else
                        ShowErrorDialog("审核失败！", true);
                }
            }
        }

        /// <summary>
        /// Prints the shared report, with the layout from D1 and the data from D3, so controls the
        /// template hides stay hidden, unlike in the preview.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (D1.Text == "")
            {
                ShowErrorDialog("请先选择打印模板！");
                return;
            }
            if (D2.Text == "")
            {
                ShowErrorDialog("请先选择生产单号！");
                return;
            }
            if (D3.Text == "")
            {
                ShowErrorDialog("请先选择DI！");
                return;
            }
            if (T1.Text == "")
            {
                ShowErrorDialog("没有UDI！");
                return;
            }
            // Renders the document again so the data currently bound to it is used.
            xtra.CreateDocument();
            xtra.PrintingSystem.ShowMarginsWarning = false;
            xtra.Watermark.Text = "";
            ReportPrintTool tool = new ReportPrintTool(xtra);
            // The printer is the one named in app settings, and exactly one copy is sent.
            tool.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString();
            tool.PrinterSettings.Copies = 1;
            tool.Print();
        }
    }
}

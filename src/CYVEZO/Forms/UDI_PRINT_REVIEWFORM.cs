/*
 * Previews a UDI label: the user picks a stored report layout (D1), a production order (D2) and
 * one DI within it (D3), and B1 renders the layout filled with that DI's label data into the print
 * control. D1 reads the layout bytes into ms and loads them into xtra. D2 fills D3 with the
 * order's DI rows and selects the first one. D3 builds the one-row table dt from the detail record
 * with the lowest serial. B1 needs all three choices plus a UDI in T1, rewinds ms to load a fresh
 * report, and shows its pages.
 */
using MySql.Data.MySqlClient;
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

namespace CYVEZO.Forms
{
    public partial class UDI_PRINT_REVIEWFORM : UIForm
    {
        /// <summary>
        /// One client serves every query on this form; its connection string is read from the app
        /// setting when the form is constructed, and IsAutoCloseConnection makes SqlSugar close the
        /// connection after each command.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字串
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true//开启自动释放模式和EF原理一样我就不多解释了
        });

        /// <summary>
        /// 要选择的模板名称
        /// </summary>
        public string SelectedTemplateName { get; set; }

        /// <summary>
        /// Order header for the chosen order code and DI, set in D3_ValueChanged; its two fields
        /// feed the 灭菌 columns.
        /// </summary>
        udi_udi_sc udi_Udi_Sc = new udi_udi_sc();
        /// <summary>
        /// Detail record with the lowest serial for the chosen order and DI; the label row is built
        /// from it.
        /// </summary>
        udi_udi_sc_detail detail = new udi_udi_sc_detail();
        /// <summary>
        /// Report that D1_ValueChanged loads the layout into and D3_ValueChanged binds dt to;
        /// B1_Click renders a separate copy instead.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport xtra = new DevExpress.XtraReports.UI.XtraReport();
        /// <summary>
        /// Template list shown in D1, also searched by name when SelectedTemplateName is set.
        /// </summary>
        DataTable dtDYMB = new DataTable();
        DataTable dtHege = new DataTable();
        /// <summary>
        /// DI rows of the chosen order, bound to D3's grid.
        /// </summary>
        DataTable dtDy = new DataTable();
        /// <summary>
        /// Single-row label table that B1_Click binds to the report it renders.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// ID of the selected template, taken from D1's hidden ID column.
        /// </summary>
        String id = "";

        /// <summary>
        /// Field flags set in Load; when one is false, D3_ValueChanged leaves the matching column
        /// empty (DBNull).
        /// </summary>
        bool b_CPMCTYMC = false;
        bool b_GGXH = false;
        bool b_ZCZBHHZBAPZBH = false;
        bool b_BZNHXYJCPBSSL = false;

        /// <summary>
        /// Holds the selected template's layout bytes. B1_Click rewinds it to load a fresh report
        /// on each preview.
        /// </summary>
        System.IO.MemoryStream ms = new System.IO.MemoryStream();

        public UDI_PRINT_REVIEWFORM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds D1 and D2 to their query results and defines D3's columns; D3 gets its data only
        /// when an order is chosen in D2.
        /// </summary>
        private void UDI_PRINT_REVIEW_Load(object sender, EventArgs e)
        {
            dtDYMB.Columns.Add("id"); dtDYMB.Columns.Add("DName"); dtDYMB.Columns.Add("createTime"); dtDYMB.Columns.Add("updateTime"); dtDYMB.Columns.Add("shstus");

            // The query result replaces the table built on the previous line, so the grid columns
            // come from the anonymous projection.
            dtDYMB = db.Queryable<dtemplate>().Select(it => new { id = it.id, DName = it.DName, createTime = it.createTime, updateTime = it.updateTime, shstus = it.shstus }).ToDataTable();
            D1.DataGridView.Init();
            // The first argument of AddColumn is also the column's name: other methods read cells
            // through "ID" and "名称".
            D1.DataGridView.AddColumn("ID", "id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D1.DataGridView.Columns["ID"].Visible = false;
            D1.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D1.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D1.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D1.DataGridView.AddColumn("审核状态", "shstus", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // With ShowFilter on, typing in D1 filters the grid by the DName column named below.
            D1.ShowFilter = true;
            D1.DataGridView.DataSource = dtDYMB;
            D1.FilterColumnName = "DName";

            dtHege.Columns.Add("udi_udi_sc_code"); dtHege.Columns.Add("udi_udi_sc_01"); dtHege.Columns.Add("udi_udi_sc_11"); dtHege.Columns.Add("udi_udi_sc_17"); dtHege.Columns.Add("udi_udi_sc_10"); dtHege.Columns.Add("udi_udi_sc_count"); dtHege.Columns.Add("udi_udi_sc_sh_stus");
            // Label count is converted to a string in SQL, so every column in this table is text.
            dtHege = db.Queryable<udi_udi_sc>().Select(it => new { udi_udi_sc_code = it.udi_udi_sc_code, udi_udi_sc_01 = it.udi_udi_sc_01, udi_udi_sc_11 = it.udi_udi_sc_11, udi_udi_sc_17 = it.udi_udi_sc_17, udi_udi_sc_10 = it.udi_udi_sc_10, udi_udi_sc_count = SqlSugar.SqlFunc.ToString(it.udi_udi_sc_count), udi_udi_sc_sh_stus = it.udi_udi_sc_sh_stus }).ToDataTable();
            D2.DataGridView.Init();
            D2.DropDownWidth = 850;
            D2.DataGridView.AddColumn("生成单号", "udi_udi_sc_code", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.DataGridView.AddColumn("DI", "udi_udi_sc_01", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.DataGridView.AddColumn("生产日期", "udi_udi_sc_11", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.DataGridView.AddColumn("失效日期", "udi_udi_sc_17", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.DataGridView.AddColumn("批号", "udi_udi_sc_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.DataGridView.AddColumn("标签数量", "udi_udi_sc_count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.DataGridView.AddColumn("审核状态", "udi_udi_sc_sh_stus", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D2.ShowFilter = true;
            D2.DataGridView.DataSource = dtHege;

            // Only columns are defined here; D2_ValueChanged sets D3's DataSource after an order
            // is picked.
            D3.DataGridView.Init();
            D3.DropDownWidth = 800;
            D3.DataGridView.AddColumn("DI", "udi_udi_sc_01", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D3.DataGridView.AddColumn("产品名称", "udi_udi_sc_CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D3.DataGridView.AddColumn("规格型号", "udi_udi_sc_GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D3.DataGridView.AddColumn("批号", "udi_udi_sc_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D3.DataGridView.AddColumn("数量", "udi_udi_sc_count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            D3.ShowFilter = true;
            D3.FilterColumnName = "udi_udi_sc_01";

            // Each flag is true only when the attribute value is exactly "Y".
            b_CPMCTYMC = AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            // Unlike the other three flags, 规格型号 is also enabled by a company-level function
            // attribute.
            b_GGXH = AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";

            // 如果指定了要选择的模板名称，则自动选中
            if (!string.IsNullOrEmpty(this.SelectedTemplateName))
            {
                // 在DataTable中查找匹配的模板
                DataRow[] foundRows = dtDYMB.Select($"DName = '{this.SelectedTemplateName.Replace("'", "''")}'");
                // The row itself is unused; the match is only a check before the grid is scanned
                // by the displayed name. If no template has the name, nothing is selected.
                if (foundRows.Length > 0)
                {
                    DataRow templateRow = foundRows[0];
                    
                    // 在DataGridView中查找对应的行，但不选中DataGridView
                    foreach (DataGridViewRow row in D1.DataGridView.Rows)
                    {
                        // Among duplicate names, the first grid row with that name is taken.
                        if (row.Cells["名称"].Value.ToString() == this.SelectedTemplateName)
                        {
                            // 找到模板行，直接调用D1_ValueChanged处理选择逻辑
                            this.D1_ValueChanged(D1, row);
                            break;
                        }
                    }
                }
            }

            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        /// <summary>
        /// Only a DataGridViewRow value is handled; anything else, including null, leaves the
        /// previous template in place.
        /// </summary>
        private void D1_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                this.D1.Text = dataGridViewRow.Cells["名称"].Value.ToString();
                this.id = dataGridViewRow.Cells["ID"].Value.ToString();
                // Reloads the full template record by ID to get its stored layout bytes (data).
                dtemplate dtemplate = this.db.Queryable<dtemplate>().Where(it => it.id == this.id).First();
                // A new stream replaces the old one, and B1_Click reads from it later, so choosing
                // a template must come before previewing.
                this.ms = new System.IO.MemoryStream(dtemplate.data);
                this.xtra.LoadLayout(this.ms);
            }
        }




        /// <summary>
        /// Reads the order code from the grid's CurrentRow rather than from the value argument.
        /// </summary>
        private void D2_ValueChanged(object sender, object value)
        {
            // Clears the DI text and drops the previous label table before the new order's rows
            // are loaded.
            D3.Text = string.Empty;//清空DI选择框
            dt = new DataTable();
            DataGridViewRow dataGridViewRow = D2.DataGridView.CurrentRow;
            D2.Text = dataGridViewRow.Cells["生成单号"].Value.ToString();
            // Fetches every header row with this order code, one per DI, for D3's drop-down.
            this.dtDy = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == this.D2.Text).Select(it => new { udi_udi_sc_01 = it.udi_udi_sc_01, udi_udi_sc_11 = it.udi_udi_sc_11, udi_udi_sc_17 = it.udi_udi_sc_17, udi_udi_sc_10 = it.udi_udi_sc_10, udi_udi_sc_count = it.udi_udi_sc_count, udi_udi_sc_CPMCTYMC = it.udi_udi_sc_CPMCTYMC, udi_udi_sc_GGXH = it.udi_udi_sc_GGXH }).ToDataTable();
            D3.DataGridView.DataSource = dtDy;
            // Expects at least one row for the order: the first DI is selected automatically.
            D3.Text = dtDy.Rows[0]["udi_udi_sc_01"].ToString();
            // Passes the first grid row through the same handler a manual DI choice would use, so
            // dt and T1 are rebuilt at once.
            this.D3_ValueChanged(sender, this.D3.DataGridView.Rows[0]);
        }

        /// <summary>
        /// Builds dt from the chosen order and DI. Any exception shows the single template prompt,
        /// and dt may be left with no row.
        /// </summary>
        private void D3_ValueChanged(object sender, object value)
        {
            try
            {
                DataGridViewRow dataGridViewRow = value as DataGridViewRow;
                D3.Text = dataGridViewRow.Cells["DI"].Value.ToString();

                udi_Udi_Sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == this.D2.Text && it.udi_udi_sc_01 == this.D3.Text).First();
                // Ordering by serial (detail field 21) and taking First picks the detail with the
                // lowest serial as the sample label.
                detail = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == this.D2.Text && it.udi_udi_sc_detail_01 == this.D3.Text).OrderBy(it => it.udi_udi_sc_detail_21).First();
                // Every column is a string; the column names are the field names the report can
                // bind to.
                dt = new DataTable();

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
                dt.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
                dt.Columns.Add(new DataColumn("灭菌批号", typeof(string)));

                dt.Columns.Add(new DataColumn("规格型号", typeof(string)));

                dt.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));

                dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
                dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));

                dt.Columns.Add(new DataColumn("产品名称", typeof(string)));
                dt.Columns.Add(new DataColumn("规格型号EX", typeof(string)));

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
                // Inbox serial list for this detail, used below to look up 内盒序列号 for its UDI.
                var ucode_list = AnalysisUDI.GetInboxSnList(detail);

                // Extra fields stored for this DI; when there is no record, the null-conditional
                // with ?? turns each of the ten into an empty string.
                var di_ex = db.Queryable<di_ex>().Where(it => it.di == D3.Text).First();

                var diex1 = di_ex?.diex1 ?? "";
                var diex2 = di_ex?.diex2 ?? "";
                var diex3 = di_ex?.diex3 ?? "";
                var diex4 = di_ex?.diex4 ?? "";
                var diex5 = di_ex?.diex5 ?? "";
                var diex6 = di_ex?.diex6 ?? "";
                var diex7 = di_ex?.diex7 ?? "";
                var diex8 = di_ex?.diex8 ?? "";
                var diex9 = di_ex?.diex9 ?? "";
                var diex10 = di_ex?.diex10 ?? "";
                DataRow dataRow = dt.NewRow();
                // 确保 DI 字段正确添加 (01) 标识符
                dataRow["DI"] = (detail.udi_udi_sc_detail_01.ToString()).IsNullOrEmpty() ? "" : "(01)" + detail.udi_udi_sc_detail_01;
                // ASCII 29 (GS), the GS1 group separator, is shown as "#" so the code is readable
                // as text.
                dataRow["UDI码"] = detail.udi_udi_sc_detail_udi.Replace("\u001d", "#");

                // Batch gets the (10) prefix; a null batch gives an empty string, while the
                // unprefixed column below keeps the raw value.
                dataRow["生产批次"] = detail.udi_udi_sc_detail_10 == null ? "" : "(10)" + detail.udi_udi_sc_detail_10;
                dataRow["生产批次(无标识符)"] = detail.udi_udi_sc_detail_10;
                // Dates are written as yyMMdd after the (11) prefix, the form used inside GS1
                // element strings.
                dataRow["生产日期"] = (detail.udi_udi_sc_detail_11.ToString()).IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyMMdd");
                // Like the prefixed column, these formatted columns stay empty when the date is
                // missing.
                dataRow["生产日期(yyyy.MM.dd)"] = detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dataRow["生产日期(yyyy-MM-dd)"] = detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dataRow["生产日期(年月日)"] = detail.udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");

                // Expiry follows the same rule with the (17) prefix.
                dataRow["失效日期"] = (detail.udi_udi_sc_detail_17.ToString()).IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyMMdd");
                dataRow["失效日期(yyyy.MM.dd)"] = detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dataRow["失效日期(yyyy-MM-dd)"] = detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dataRow["失效日期(年月日)"] = detail.udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                // Serial gets the (21) prefix; null gives an empty string.
                dataRow["序列号"] = detail.udi_udi_sc_detail_21 == null ? "" : "(21)" + detail.udi_udi_sc_detail_21;
                dataRow["序列号(无标识符)"] = detail.udi_udi_sc_detail_21;

                dataRow["生产日期(yyyyMMdd)"] = (detail.udi_udi_sc_detail_11.ToString()).IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dataRow["失效日期(yyyyMMdd)"] = (detail.udi_udi_sc_detail_17.ToString()).IsNullOrEmpty() ? "" : Convert.ToDateTime(detail.udi_udi_sc_detail_17).ToString("yyyyMMdd");
                // Sterilization values come from the order header record, not from the detail.
                dataRow["灭菌日期(yyyyMMdd)"] = (udi_Udi_Sc.udi_udi_sc_mjrq.ToString()).IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;

                dataRow["规格型号"] = db.Queryable<udi_udi_sc_detail>()
                   .LeftJoin<udi_udi_sc>((a, b) => a.udi_udi_sc_detail_code == b.udi_udi_sc_code && a.udi_udi_sc_detail_01 == b.udi_udi_sc_01)
                   .Where((a, b) => a.udi_udi_sc_detail_udi == this.detail.udi_udi_sc_detail_udi)
                   .Select<String>((a, b) => b.udi_udi_sc_GGXH).First();
                // Each call passes the application identifier shown in the column name to
                // AnalysisUDI to pull that part from the raw UDI string.
                dataRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "30");
                dataRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "8012");
                dataRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "91");
                dataRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "92");
                dataRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(detail.udi_udi_sc_detail_udi, "240");

                // The next four columns are filled from AnalysisUDI lookups on the DI, each only
                // when its flag from Load is set.
                if (b_CPMCTYMC) dataRow["产品名称"] = AnalysisUDI.GetUDIInfo(detail.udi_udi_sc_detail_01, "CPMCTYMC");

                if (b_GGXH) dataRow["规格型号"] = AnalysisUDI.GetUDIInfo(detail.udi_udi_sc_detail_01, "GGXH");

                if (b_ZCZBHHZBAPZBH) dataRow["注册证编号"] = AnalysisUDI.GetUDIInfo(detail.udi_udi_sc_detail_01, "ZCZBHHZBAPZBH");



                if (b_BZNHXYJCPBSSL) dataRow["包装数量"] = AnalysisUDI.GetUDIPackInfo(detail.udi_udi_sc_detail_01, "BZNHXYJCPBSSL");

                // 拓展信息1 and 商品条码 both receive exdata_1.
                dataRow["拓展信息1"] = detail.exdata_1 ?? "";
                dataRow["商品条码"] = detail.exdata_1 ?? "";
                dataRow["生产日期(特殊)"] = detail.exdata_2 ?? "";

                dataRow["内盒序列号"] = AnalysisUDI.GetInboxSn(ucode_list, detail.udi_udi_sc_detail_udi);

                dataRow["DI自定义1"] = diex1;
                dataRow["DI自定义2"] = diex2;
                dataRow["DI自定义3"] = diex3;
                dataRow["DI自定义4"] = diex4;
                dataRow["DI自定义5"] = diex5;
                dataRow["DI自定义6"] = diex6;
                dataRow["DI自定义7"] = diex7;
                dataRow["DI自定义8"] = diex8;
                dataRow["DI自定义9"] = diex9;
                dataRow["DI自定义10"] = diex10;



                // Joins the already prefixed strings in the order (11), (17), (10), (21); a
                // missing part adds nothing, so with no expiry the result is (11)…(10)…(21)….
                dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                // Keeps the text before the first GS separator; if there is no separator, the
                // whole UDI is kept.
                dataRow["UDI码(无序列号)"] = detail.udi_udi_sc_detail_udi.Split('\u001d')[0];
                dt.Rows.Add(dataRow);
                this.xtra.DataSource = dt;
                // T1 shows the raw UDI; B1_Click will not preview while it is empty.
                this.T1.Text = detail.udi_udi_sc_detail_udi;
            }
            catch (Exception)
            {
                // Every failure above ends up at this one message, whatever its cause.
                ShowErrorDialog("请先关联模板！");
            }

        }








        /// <summary>
        /// Checks run in order (template, order, DI, UDI), and the first empty one stops with its
        /// own message.
        /// </summary>
        private void B1_Click(object sender, EventArgs e)
        {
            if (this.D1.Text == "")
            {
                ShowErrorDialog("请先选择打印模板！");
                return;
            }

            if (this.D2.Text == "")
            {
                ShowErrorDialog("请先选择生产单号！");
                return;
            }
            if (this.D3.Text == "")
            {
                ShowErrorDialog("请先选择DI！");
                return;
            }
            if (this.T1.Text == "")
            {
                ShowErrorDialog("没有UDI！");
                return;
            }
            // A new report per click, so the rendered pages always come from the saved layout and
            // the current dt.
            DevExpress.XtraReports.UI.XtraReport xtraReport = new DevExpress.XtraReports.UI.XtraReport();
            // The earlier LoadLayout left the stream at its end; without rewinding, this load
            // would find no data.
            this.ms.Position = 0;
            xtraReport.LoadLayout(this.ms);
            xtraReport.DataSource = this.dt;
            // Controls hidden in the saved layout are shown too, so the preview displays every
            // element.
            foreach (DevExpress.XtraReports.UI.XRControl control in xtraReport.AllControls<DevExpress.XtraReports.UI.XRControl>())
            {
                control.Visible = true;
            }
            // Pages must exist before they can be copied into the preview's printing system below.
            xtraReport.CreateDocument();
            xtraReport.PrintingSystem.ShowMarginsWarning = false;
            xtraReport.Watermark.Text = "";
            // A fresh printing system on each click replaces the previous preview, so PT1 shows
            // only these pages.
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            this.printBarManager1.PrintControl = this.PT1;
            this.printBarManager1.PrintControl.PrintingSystem = printingSystem;
            this.printBarManager1.PrintControl.PrintingSystem.Pages.AddRange(xtraReport.Pages);
            // Opens the preview at 200%.
            this.PT1.Zoom = 2.0F;
        }
    }
}

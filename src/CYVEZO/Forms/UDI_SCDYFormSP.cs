/*
 * Shows one UDI generation order and its detail rows, then turns chosen rows into label data for
 * printing, previewing, inkjet preview and file export. The Load handler binds the header record
 * to display fields, fills the product and print-template drop-downs from MySQL, and reloads the
 * header and its detail list, which the later handlers read. Each print or preview path collects
 * checked or all grid rows, sorts them by serial text and builds a DataTable whose column names a
 * stored report layout binds to. The result goes to a DevExpress report or a preview form. The Qoc
 * app setting, written by the two radio buttons, decides whether printing goes straight out or
 * through the quanjian dialog, whose PrintRequested event calls back into quanjian_PrintRequested.
 */
using System;
using System.Data;
using SqlSugar;
using Sunny.UI;
using SqlSugar.Extensions;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Configuration;
using System.Windows.Forms;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;
using Entitys;


namespace CYVEZO.Forms
{
    public partial class UDI_SCDYFormSP : UIForm
    {


        /// <summary>
        /// Mirrors the 打印旋转 check box through uiCheckBox1_CheckedChanged. When true, the three
        /// direct print paths open the DevExpress page setup dialog before printing, and both
        /// bar_preview calls receive it as their first argument.
        /// </summary>
        public bool ischeck = false;
        /// <summary>
        /// Permission flags set once in the Load handler. Each decides whether the matching
        /// registration field (product name, spec/model, registration number, package quantity) is
        /// looked up for every label row or left as an empty string.
        /// </summary>
        private bool b_CPMCTYMC = false;
        private bool b_GGXH = false;
        private bool b_ZCZBHHZBAPZBH = false;
        private bool b_BZNHXYJCPBSSL = false;
        /// <summary>
        /// Opened once when the form is constructed. The Qoc radio handlers write through this
        /// object, then refresh the appSettings section so that
        /// ConfigurationManager.AppSettings["Qoc"], which the print handlers read, returns the new
        /// value without a restart.
        /// </summary>
        private Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// Takes the header record whose udi_udi_sc_code identifies the order. The rest of the
        /// record is replaced by a fresh database read in the Load handler.
        /// </summary>
        public UDI_SCDYFormSP(udi_udi_sc_sp model)
        {


            // Must run before anything touches the controls, because it creates every control and
            // wires their event handlers.
            InitializeComponent();
            // Stored before Load is subscribed. UDI_SCDYFormSP_Load dereferences udi_Udi_Sc right
            // away, so the model passed in must not be null.
            udi_Udi_Sc = model;

            Load += UDI_SCDYFormSP_Load;
        }

        /// <summary>
        /// The order of steps matters: bindings need the passed-in model, the grid columns must
        /// exist before a DataSource is attached, and the Qoc radio button is set only after the
        /// detail list is loaded.
        /// </summary>
        private void UDI_SCDYFormSP_Load(object sender, EventArgs e)
        {
            // formattingEnabled is true and updates flow back on every property change. The
            // designer disables these controls, so in practice they only display the order's code,
            // DI, dates, batch, serial length and count.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_code", true,
                DataSourceUpdateMode.OnPropertyChanged);

            uiComboDataGridView1.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_01", true,
                DataSourceUpdateMode.OnPropertyChanged);
            // The trailing "yyyy-MM-dd" is the format string the binding applies when the bound
            // value is a date, matching the fixed-length text the date pickers were given in the
            // designer.
            uiDatePicker1.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_11", true,
                DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd"); ;
            uiDatePicker2.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_17", true,
                DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd"); ;
            uiTextBox1.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_10", true,
                DataSourceUpdateMode.OnPropertyChanged);
            // The up-downs bind their Value rather than Text, so the bound properties must convert
            // to an integer. uiIntegerUpDown2 shows the serial-number digit count and
            // uiIntegerUpDown3 shows the number of codes.
            uiIntegerUpDown2.DataBindings.Add("Value", udi_Udi_Sc, "udi_udi_sc_21", true,
                DataSourceUpdateMode.OnPropertyChanged);
            uiIntegerUpDown3.DataBindings.Add("Value", udi_Udi_Sc, "udi_udi_sc_count", true,
                DataSourceUpdateMode.OnPropertyChanged);

            // Checkbox column bound to the detail's isChoosed property. Every selection-based
            // handler and the 选取/取消 button reads or writes it through the key 选择.
            uiDataGridView1.AddCheckBoxColumn("选择", "isChoosed", 100);
            // The grid is otherwise display-only, so this column is switched to editable to let
            // the user tick rows.
            uiDataGridView1.Columns[0].ReadOnly = false;

            // Data property names are detail entity fields. The TXT export reads cells back
            // through these same header texts (生产日期, 失效日期, 批号, 序列号, UDI), so renaming a header
            // also changes what that export finds.
            uiDataGridView1.AddColumn("DI", "udi_udi_sc_detail_01", 100);
            uiDataGridView1.AddColumn("生产日期", "udi_udi_sc_detail_11", 100);
            uiDataGridView1.AddColumn("失效日期", "udi_udi_sc_detail_17", 100);
            uiDataGridView1.AddColumn("批号", "udi_udi_sc_detail_10", 100);
            uiDataGridView1.AddColumn("序列号", "udi_udi_sc_detail_21", 100);
            uiDataGridView1.AddColumn("UDI", "udi_udi_sc_detail_udi", 100);
            uiDataGridView1.AddColumn("打印次数", "udi_udi_sc_detail_print_count", 100);
            uiDataGridView1.AddColumn("重打印次数", "udi_udi_sc_detail_reprint_count", 100);


            uiDataGridView1.Init();

            /***********下拉列表**********/
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });
            DataTable tb1 = new DataTable();
            tb1.Columns.Add("ZXXSDYCPBS", typeof(string));
            tb1.Columns.Add("CPMCTYMC", typeof(string));
            tb1.Columns.Add("GGXH", typeof(string));
            tb1.Columns.Add("FLBM", typeof(string));
            // The anonymous projection gives the returned table exactly the four column names that
            // the AddColumn calls below use as data property names. Otherwise the drop-down
            // columns would stay empty.
            tb1 = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.CPMCTYMC, it.GGXH, it.FLBM }).ToDataTable();

            uiComboDataGridView1.DataGridView.Init();
            // Enlarges the drop-down panel to 600 by 240 so the four product columns fit side by
            // side.
            uiComboDataGridView1.ItemSize = new System.Drawing.Size(600, 240);
            uiComboDataGridView1.DataGridView.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100);
            uiComboDataGridView1.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100);
            uiComboDataGridView1.DataGridView.AddColumn("规格型号", "GGXH", 100);
            uiComboDataGridView1.DataGridView.AddColumn("医疗器械分类编码", "FLBM", 100);
            uiComboDataGridView1.DataGridView.ReadOnly = true;
            // Shows a filter box above the drop-down grid, letting the user search the product
            // list.
            uiComboDataGridView1.ShowFilter = true;
            uiComboDataGridView1.DataGridView.DataSource = tb1;



            DataTable tb2 = new DataTable();
            tb2.Columns.Add("DName", typeof(string));
            tb2.Columns.Add("createTime", typeof(string));
            tb2.Columns.Add("updateTime", typeof(string));
            // When the company has the 打印模版审核 feature switched on, only templates with status 已审核
            // are offered. Otherwise every stored template is listed.
            if (Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y")
            {
                tb2 = db.Queryable<dtemplate>().Where(it=>it.shstus== "已审核").Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
            }
            else
            {
                tb2 = db.Queryable<dtemplate>().Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
            }


            uiComboDataGridView2.DataGridView.Init();
            uiComboDataGridView2.ItemSize = new System.Drawing.Size(600, 240);
            uiComboDataGridView2.DataGridView.AddColumn("名称", "DName", 100);
            uiComboDataGridView2.DataGridView.AddColumn("创建时间", "createTime", 100);
            uiComboDataGridView2.DataGridView.AddColumn("更新时间", "updateTime", 100);
            uiComboDataGridView2.DataGridView.ReadOnly = true;
            uiComboDataGridView2.ShowFilter = true;
            // The template list has no column the handlers use besides DName. The selected name
            // becomes uiComboDataGridView2.Text in uiComboDataGridView2_ValueChanged and is later
            // matched against dtemplate.DName.
            uiComboDataGridView2.DataGridView.DataSource = tb2;

            // Makes the drop-down's filter box search on the template name column.
            uiComboDataGridView2.FilterColumnName = "DName";
            /***********下拉列表**********/

            udi_Udi_Sc = db.Queryable<udi_udi_sc_sp>().Where(it => it.udi_udi_sc_code == udi_Udi_Sc.udi_udi_sc_code).First();
            // Details are matched to the header by code, so every detail whose
            // udi_udi_sc_detail_code equals the header code is shown. The bindings set up above
            // stay attached to the instance passed into the constructor; the reload only replaces
            // the property value read by the print and export handlers.
            udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_sp_detail>().Where(it => it.udi_udi_sc_detail_code == udi_Udi_Sc.udi_udi_sc_code).ToList();
            // Clearing the source first makes the grid drop its previous binding before the
            // freshly loaded list is attached.
            uiDataGridView1.DataSource = null;
            // The grid binds the list's own objects, so each row's DataBoundItem is the same
            // instance held in udi_Udi_Sc_DetailList. Print-count changes made through selected
            // rows therefore also appear in that list.
            uiDataGridView1.DataSource = udi_Udi_Sc_DetailList;

            // Qoc "0" selects the 抽检 radio button and any other value selects 全检. Setting Checked
            // raises CheckedChanged, so the matching handler writes Qoc back to the config file
            // during load.
            if (ConfigurationManager.AppSettings["Qoc"] == "0")
            {
                uiCheckBox2.Checked = true;
            }
            else
            {
                uiCheckBox3.Checked = true;
            }
            b_CPMCTYMC = Utilities.AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            // Spec/model differs from the other three: either the user's print permission or the
            // company-wide 规格型号 feature enables it.
            b_GGXH = Utilities.AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = Utilities.AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = Utilities.AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";


        }

        /// <summary>
        /// Header record for the order. It holds the sterilization date and batch (udi_udi_sc_mjrq,
        /// udi_udi_sc_mjph) that every label row copies.
        /// </summary>
        private udi_udi_sc_sp udi_Udi_Sc { get; set; }
        /// <summary>
        /// Detail rows shown in the grid. The label builders also take their registration lookups
        /// from element 0 of this list.
        /// </summary>
        private List<udi_udi_sc_sp_detail> udi_Udi_Sc_DetailList;
        public delegate void RefreshDelegate();
        public event RefreshDelegate Refresh;
        public event Action<string> TranslateValueEvent;

        /// <summary>
        /// Holds the most recent print tool. Each print path creates a new one from a freshly built
        /// report.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportPrintTool pt;
        /// <summary>
        /// Runs when the quanjian dialog raises PrintRequested. It repeats the direct print path:
        /// it checks the template, gathers rows, bumps print counts, builds label data and prints.
        /// It does not open UDI_CJSMForm afterwards.
        /// </summary>
        private void quanjian_PrintRequested(object sender, EventArgs e)
        {
            // An empty template text means nothing was picked in uiComboDataGridView2, because its
            // ValueChanged handler blanks the text unless a grid row was chosen.
            if (((string)uiComboDataGridView2.Text.ToString()).IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            // An empty grid ends the handler with no message, unlike the missing-selection case
            // below.
            if (uiDataGridView1.Rows.Count <= 0) return;
            List<udi_udi_sc_sp_detail> selectedData = new List<udi_udi_sc_sp_detail>();
            // Qoc is read again at event time. With "0" only ticked rows print; with any other
            // value every grid row prints, whatever the check boxes show.
            if (ConfigurationManager.AppSettings["Qoc"] == "0")
            {
                foreach (DataGridViewRow row in uiDataGridView1.Rows)
                {
                    udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;
                    // A checkbox cell that was never touched holds null, so the null test comes
                    // first. ObjToBool then turns the stored value into a boolean.
                    if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ObjToBool() == true)
                    {
                        selectedData.Add(item);
                    }
                }
                if (selectedData.Count() <= 0)
                {
                    ShowErrorTip("请选择需要打印的数据！");
                    return;
                }
            }
            else
            {
                foreach (DataGridViewRow row in uiDataGridView1.Rows)
                {
                    udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;

                    selectedData.Add(item);

                }

            }
            // Serials compare as text, so order is numeric only when they share one length. For
            // example "0009" sorts before "0010", but "9" sorts after "10". Labels come out in
            // this order.
            selectedData.Sort((x, y) => (x.udi_udi_sc_detail_21).CompareTo(y.udi_udi_sc_detail_21));

            //更新条码打印次数
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });
            foreach (udi_udi_sc_sp_detail item in selectedData)
            {
                // Adds the copy count to each row's print count by widening to long? and narrowing
                // back to uint?. For example, 2 printed plus 3 copies gives 5. A null count stays
                // null, because null plus a number is null for nullable types.
                item.udi_udi_sc_detail_print_count = (uint?)((long?)item.udi_udi_sc_detail_print_count + uiIntegerUpDown1.Value);
            }
            // Writes the updated rows back through SqlSugar's Storageable before the template is
            // even loaded, so counts are saved even if a later step throws.
            db.Storageable(selectedData).ExecuteCommand();

            //获取模板信息
            var model = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
            // The template row's data bytes hold a serialized report layout; LoadLayout below
            // reads it from this stream.
            MemoryStream ms = new MemoryStream(model.data);
            DevExpress.XtraReports.UI.XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
            // Gives the report the layout's bands and bindings. The fields it binds to are the
            // column names of the table built next, so renaming a column breaks existing
            // templates.
            report.LoadLayout(ms);

            //创建数据源
            DataTable tb = new DataTable();
            // Every column is a string. Names with a bracketed code carry an application
            // identifier; 无标识符 variants hold the bare value. Some date columns carry a format in
            // parentheses, for example yyyy.MM.dd.
            tb.Columns.Add(new DataColumn("DI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            tb.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            tb.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            tb.Columns.Add(new DataColumn("产品名称", typeof(string)));
            tb.Columns.Add(new DataColumn("规格型号", typeof(string)));
            tb.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            tb.Columns.Add(new DataColumn("包装数量", typeof(string)));
            tb.Columns.Add(new DataColumn("PI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            //获取注册证信息信息
            string CPMCTYMC = b_CPMCTYMC ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            // All four lookups use the DI of the first loaded detail row, not of each selected
            // row, so every label in one run carries the same registration text. A disabled
            // permission yields "".
            string GGXH = b_GGXH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            // One label row is built for each collected detail row, in the sorted order.
            for (int i = 0; i < selectedData.Count; i++)
            {
                DataRow dr = tb.NewRow();
                // A DI is prefixed with (01) when non-empty, so "06912345678901" becomes
                // "(01)06912345678901"; an empty DI leaves the cell "".
                dr["DI"] = selectedData[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + selectedData[i].udi_udi_sc_detail_01;
                // The stored UDI separates fields with the ASCII group separator character 0x1D.
                // It is shown as "#" so the text form stays printable.
                dr["UDI码"] = selectedData[i].udi_udi_sc_detail_udi.Replace(((Char)0x1d).ToString(), "#");
                // Only null is tested here. An empty batch therefore gives "(10)" alone, while the
                // unprefixed column below keeps the raw value.
                dr["生产批次"] = selectedData[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + selectedData[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = selectedData[i].udi_udi_sc_detail_10;
                // Drops the century and the dashes. For example "2023-09-04" becomes "23-09-04",
                // then "230904", and finally "(11)230904". Like the other date conversions, it
                // assumes the yyyy-MM-dd layout.
                dr["生产日期"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : "(11)" + selectedData[i].udi_udi_sc_detail_11.Substring(2).Replace("-", "");
                // "2023-09-04" becomes "2023.09.04".
                dr["生产日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", ".");
                dr["生产日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11;
                // Cuts fixed positions: (0,4)="2023", (5,2)="09", (8,2)="04" give "2023年09月04日". A
                // non-empty value shorter than ten characters makes Substring throw
                // ArgumentOutOfRangeException.
                dr["生产日期(年月日)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_11.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_11.Substring(8, 2) + "日";
                // Expiry uses the same conversion as the production date with prefix (17), so
                // "2025-09-03" becomes "(17)250903".
                dr["失效日期"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : "(17)" + selectedData[i].udi_udi_sc_detail_17.Substring(2).Replace("-", "");
                dr["失效日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", ".");
                dr["失效日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17;
                dr["失效日期(年月日)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_17.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_17.Substring(8, 2) + "日";
                // Like the batch, only null is tested, so an empty serial yields "(21)".
                dr["序列号"] = selectedData[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + selectedData[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = selectedData[i].udi_udi_sc_detail_21;
                // "2023-09-04" becomes "20230904".
                dr["生产日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", "");
                dr["失效日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", "");
                // An empty text form leaves the cell blank. Otherwise the value is converted to a
                // date and written as yyyyMMdd, for example 20230901.
                dr["灭菌日期(yyyyMMdd)"] = udi_Udi_Sc.udi_udi_sc_mjrq.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                // Sterilization batch comes from the header, so it is identical for every row of
                // the order.
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                // Each extension column asks AnalysisUDI for the part of this row's stored UDI
                // under the given code (30, 8012, 91, 92, 240).
                dr["项目数量(30)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "240");
                // The same precomputed registration values go into every row.
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBHHZBAPZBH;
                dr["包装数量"] = BZNHXYJCPBSSL;
                // Concatenates the already prefixed cells in the order production date, expiry,
                // batch, serial. For example "(11)230904"+"(17)250903"+"(10)B01"+"(21)0001" gives
                // "(11)230904(17)250903(10)B01(21)0001". Empty parts add nothing.
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                // Keeps the text before the first group separator. A UDI with no separator is
                // returned whole.
                dr["UDI码(无序列号)"] = selectedData[i].udi_udi_sc_detail_udi.Split(((Char)0x1d))[0];
                tb.Rows.Add(dr);
            }
            report.DataSource = tb;
            // Builds the document pages from the bound table; the print tool below prints these
            // pages.
            report.CreateDocument();
            // Suppresses DevExpress's prompt about content outside the printable margins, so
            // printing is not interrupted by it.
            report.PrintingSystem.ShowMarginsWarning = false;


            pt = new DevExpress.XtraReports.UI.ReportPrintTool(report);

            // The printer is taken from the PrintPortName app setting, not chosen in a dialog. A
            // missing key makes ToString throw a NullReferenceException.
            pt.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString(); ;
            // Copies is a short. The designer limits the up-down to 1 through 32767, which equals
            // short.MaxValue, so the parse always fits.
            pt.PrinterSettings.Copies = short.Parse(uiIntegerUpDown1.Value.ToString());
            // In this handler the page setup dialog opens after the printer name and copy count
            // are set. The two button handlers set them after the dialog.
            if (ischeck)
            {
                pt.ShowPageSetup();
            }
            // Print sends the document straight to the configured printer without a print dialog.
            pt.Print();
        }

        /// <summary>
        /// Prints only the ticked rows. When Qoc is "1" it only opens the quanjian dialog and lets
        /// quanjian_PrintRequested do the printing.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            //打印方法调用
            //检查打印详细记录
            if (((string)uiComboDataGridView2.Text.ToString()).IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            // As in quanjian_PrintRequested, an empty grid ends the handler silently.
            if (uiDataGridView1.Rows.Count <= 0) return;
            List<udi_udi_sc_sp_detail> selectedData = new List<udi_udi_sc_sp_detail>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;
                if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ObjToBool() == true)
                {
                    selectedData.Add(item);
                }
            }
            // The selection is checked before the Qoc branch, so even the quanjian path needs at
            // least one ticked row to open.
            if (selectedData.Count() <= 0)
            {
                ShowErrorTip("请选择需要打印的数据！");
                return;
            }
            //是否全检
            if (System.Configuration.ConfigurationManager.AppSettings["Qoc"].ToString() == "1")
            {
                // The dialog gets the order code, and its PrintRequested event is routed to
                // quanjian_PrintRequested. Because Qoc is "1" here, that handler later prints
                // every grid row, unless the setting changes while the dialog is open.
                quanjian cjdlhefr = new quanjian(udi_Udi_Sc.udi_udi_sc_code);
                cjdlhefr.PrintRequested += quanjian_PrintRequested;
                cjdlhefr.ShowDialog();
                // Returning stops the direct print path; the post-print UDI_CJSMForm is not shown
                // on this route.
                return;
            }
            // Same serial-text ordering as in quanjian_PrintRequested.
            selectedData.Sort((x, y) => (x.udi_udi_sc_detail_21).CompareTo(y.udi_udi_sc_detail_21));

            //更新条码打印次数
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });
            foreach (udi_udi_sc_sp_detail item in selectedData)
            {
                // Same count arithmetic as before: an existing count of 4 with 2 copies becomes 6,
                // and null stays null.
                item.udi_udi_sc_detail_print_count = (uint?)((long?)item.udi_udi_sc_detail_print_count + uiIntegerUpDown1.Value);
            }
            // Counts are persisted before the template is fetched, as in quanjian_PrintRequested.
            db.Storageable(selectedData).ExecuteCommand();

            //获取模板信息
            var model = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
            MemoryStream ms = new MemoryStream(model.data);
            DevExpress.XtraReports.UI.XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
            // Same layout loading as in quanjian_PrintRequested; the column names below must match
            // the template's field bindings.
            report.LoadLayout(ms);

            //创建数据源
            DataTable tb = new DataTable();
            tb.Columns.Add(new DataColumn("DI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            tb.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            tb.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            tb.Columns.Add(new DataColumn("产品名称", typeof(string)));
            tb.Columns.Add(new DataColumn("规格型号", typeof(string)));
            tb.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            tb.Columns.Add(new DataColumn("包装数量", typeof(string)));
            tb.Columns.Add(new DataColumn("PI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // Registration values again come from the first loaded detail row and are shared by
            // every label.
            string CPMCTYMC = b_CPMCTYMC ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            string GGXH = b_GGXH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            for (int i = 0; i < selectedData.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["DI"] = selectedData[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + selectedData[i].udi_udi_sc_detail_01;
                dr["UDI码"] = selectedData[i].udi_udi_sc_detail_udi.Replace(((Char)0x1d).ToString(), "#");
                dr["生产批次"] = selectedData[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + selectedData[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = selectedData[i].udi_udi_sc_detail_10;
                dr["生产日期"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : "(11)" + selectedData[i].udi_udi_sc_detail_11.Substring(2).Replace("-", "");
                dr["生产日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", ".");
                dr["生产日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11;
                dr["生产日期(年月日)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_11.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_11.Substring(8, 2) + "日";
                dr["失效日期"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : "(17)" + selectedData[i].udi_udi_sc_detail_17.Substring(2).Replace("-", "");
                dr["失效日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", ".");
                dr["失效日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17;
                dr["失效日期(年月日)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_17.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_17.Substring(8, 2) + "日";
                dr["序列号"] = selectedData[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + selectedData[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = selectedData[i].udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", "");
                dr["失效日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", "");
                // No emptiness test wraps this conversion. Convert.ToDateTime returns
                // DateTime.MinValue for a null input, which would print as 00010101.
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                dr["项目数量(30)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBHHZBAPZBH;
                dr["包装数量"] = BZNHXYJCPBSSL;
                // PI is assembled exactly as in quanjian_PrintRequested from the prefixed date,
                // batch and serial cells.
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                dr["UDI码(无序列号)"] = selectedData[i].udi_udi_sc_detail_udi.Split(((Char)0x1d))[0];
                tb.Rows.Add(dr);
            }
            report.DataSource = tb;
            report.CreateDocument();
            report.PrintingSystem.ShowMarginsWarning = false;

            pt = new DevExpress.XtraReports.UI.ReportPrintTool(report);

            // Here the page setup dialog opens before Copies and PrinterName are assigned.
            if (ischeck)
            {
                pt.ShowPageSetup();
            }
            pt.PrinterSettings.Copies = short.Parse(uiIntegerUpDown1.Value.ToString());
            // Printer name comes from the PrintPortName app setting, as in the other print paths.
            pt.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString();

            pt.Print();


            // After printing, UDI_CJSMForm opens modally for the same order code. Printing has
            // already been sent at this point, so closing that form does not undo it.
            UDI_CJSMForm cJSMForm = new UDI_CJSMForm(udi_Udi_Sc.udi_udi_sc_code);
            cJSMForm.ShowDialog();
        }

        /// <summary>
        /// Prints every grid row regardless of the ticks. Counts for all rows are bumped by the
        /// copy number before printing.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {

            if (((string)uiComboDataGridView2.Text.ToString()).IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }

            //是否全检
            if (System.Configuration.ConfigurationManager.AppSettings["Qoc"].ToString() == "1")
            {
                // Unlike uiSymbolButton3_Click, the Qoc check comes before any row check here, so
                // the quanjian dialog opens even for an empty grid.
                quanjian cjdlhefr = new quanjian(udi_Udi_Sc.udi_udi_sc_code);
                cjdlhefr.PrintRequested += quanjian_PrintRequested;
                cjdlhefr.ShowDialog();
                return;
            }
            //打印方法调用
            //检查打印详细记录
            if (uiDataGridView1.Rows.Count <= 0) return;
            // Every grid row is collected; the 选择 column is ignored.
            List<udi_udi_sc_sp_detail> selectedData = new List<udi_udi_sc_sp_detail>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;
                selectedData.Add(item);
            }
            // All rows are printed in serial-text order, which can differ from the grid's display
            // order.
            selectedData.Sort((x, y) => (x.udi_udi_sc_detail_21).CompareTo(y.udi_udi_sc_detail_21));

            //更新条码打印次数
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });
            foreach (udi_udi_sc_sp_detail item in selectedData)
            {
                // Each row gains the copy count. For example, 0 plus 1 copy gives 1.
                item.udi_udi_sc_detail_print_count = (uint?)((long?)item.udi_udi_sc_detail_print_count + uiIntegerUpDown1.Value);
            }
            // Saves the counts for every row in the order before the template is loaded.
            db.Storageable(selectedData).ExecuteCommand();

            //获取模板信息
            var model = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
            MemoryStream ms = new MemoryStream(model.data);
            DevExpress.XtraReports.UI.XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
            report.LoadLayout(ms);

            //创建数据源
            DataTable tb = new DataTable();
            tb.Columns.Add(new DataColumn("DI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            tb.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            tb.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            tb.Columns.Add(new DataColumn("产品名称", typeof(string)));
            tb.Columns.Add(new DataColumn("规格型号", typeof(string)));
            tb.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            tb.Columns.Add(new DataColumn("包装数量", typeof(string)));
            tb.Columns.Add(new DataColumn("PI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // Registration lookups use the first loaded detail row, as in the other builders.
            string CPMCTYMC = b_CPMCTYMC ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            string GGXH = b_GGXH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            for (int i = 0; i < selectedData.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["DI"] = selectedData[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + selectedData[i].udi_udi_sc_detail_01;
                dr["UDI码"] = selectedData[i].udi_udi_sc_detail_udi.Replace(((Char)0x1d).ToString(), "#");
                dr["生产批次"] = selectedData[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + selectedData[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = selectedData[i].udi_udi_sc_detail_10;
                dr["生产日期"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : "(11)" + selectedData[i].udi_udi_sc_detail_11.Substring(2).Replace("-", "");
                dr["生产日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", ".");
                dr["生产日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11;
                dr["生产日期(年月日)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_11.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_11.Substring(8, 2) + "日";
                dr["失效日期"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : "(17)" + selectedData[i].udi_udi_sc_detail_17.Substring(2).Replace("-", "");
                dr["失效日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", ".");
                dr["失效日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17;
                dr["失效日期(年月日)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_17.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_17.Substring(8, 2) + "日";
                dr["序列号"] = selectedData[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + selectedData[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = selectedData[i].udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", "");
                dr["失效日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", "");
                // Same unguarded sterilization-date conversion as in uiSymbolButton3_Click.
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                dr["项目数量(30)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBHHZBAPZBH;
                dr["包装数量"] = BZNHXYJCPBSSL;
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                dr["UDI码(无序列号)"] = selectedData[i].udi_udi_sc_detail_udi.Split(((Char)0x1d))[0];
                tb.Rows.Add(dr);
            }
            report.DataSource = tb;
            report.CreateDocument();
            report.PrintingSystem.ShowMarginsWarning = false;

            pt = new DevExpress.XtraReports.UI.ReportPrintTool(report);

            if (ischeck)
            {
                pt.ShowPageSetup();
            }
            // The printer name and copy count are set after the optional page setup dialog, then
            // the document is printed directly.
            pt.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString(); ;
            pt.PrinterSettings.Copies = short.Parse(uiIntegerUpDown1.Value.ToString());
            pt.Print();

            // As after printing the ticked rows, the order opens in UDI_CJSMForm once the job has
            // been sent.
            UDI_CJSMForm cJSMForm = new UDI_CJSMForm(udi_Udi_Sc.udi_udi_sc_code);
            cJSMForm.ShowDialog();
        }

        /// <summary>
        /// Copies the chosen template's name into the combo text, which the print and preview
        /// handlers use to look up the template.
        /// </summary>
        private void uiComboDataGridView2_ValueChanged(object sender, object value)
        {
            // The text is blanked first, so any value that is not a grid row leaves no template
            // selected and triggers the 请选择打印模板 tip later.
            uiComboDataGridView2.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridviewRow = (DataGridViewRow)value;
                // Reads the name cell through the key 名称, the header given to the DName column in
                // the Load handler.
                uiComboDataGridView2.Text = dataGridviewRow.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Previews the ticked rows through bar_preview. It builds the same label table as printing
        /// but leaves print counts unchanged.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            if (((string)uiComboDataGridView2.Text.ToString()).IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            //检查打印详细记录
            if (uiDataGridView1.Rows.Count <= 0) return;
            List<udi_udi_sc_sp_detail> selectedData = new List<udi_udi_sc_sp_detail>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;
                if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ObjToBool() == true)
                {
                    selectedData.Add(item);
                }
            }
            if (selectedData.Count() <= 0)
            {
                ShowErrorTip("请选择需要打印的数据！");
                return;
            }
            // Preview rows follow the same serial-text order as printed rows.
            selectedData.Sort((x, y) => (x.udi_udi_sc_detail_21).CompareTo(y.udi_udi_sc_detail_21));

            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });
            // The rows are saved as they are; no print count was changed in this handler.
            db.Storageable(selectedData).ExecuteCommand();

            //获取模板信息
            var model = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
            // The preview gets the raw layout stream rather than a loaded report; bar_preview
            // combines it with the table.
            MemoryStream ms = new MemoryStream(model.data);

            //创建数据源
            DataTable tb = new DataTable();
            tb.Columns.Add(new DataColumn("DI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            tb.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            tb.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            tb.Columns.Add(new DataColumn("产品名称", typeof(string)));
            tb.Columns.Add(new DataColumn("规格型号", typeof(string)));
            tb.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            tb.Columns.Add(new DataColumn("包装数量", typeof(string)));
            tb.Columns.Add(new DataColumn("PI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // Registration values come from the first loaded detail row, as elsewhere.
            string CPMCTYMC = b_CPMCTYMC ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            string GGXH = b_GGXH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            for (int i = 0; i < selectedData.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["DI"] = selectedData[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + selectedData[i].udi_udi_sc_detail_01;
                dr["UDI码"] = selectedData[i].udi_udi_sc_detail_udi.Replace(((Char)0x1d).ToString(), "#");
                dr["生产批次"] = selectedData[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + selectedData[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = selectedData[i].udi_udi_sc_detail_10;
                dr["生产日期"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : "(11)" + selectedData[i].udi_udi_sc_detail_11.Substring(2).Replace("-", "");
                dr["生产日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", ".");
                dr["生产日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11;
                dr["生产日期(年月日)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_11.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_11.Substring(8, 2) + "日";
                dr["失效日期"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : "(17)" + selectedData[i].udi_udi_sc_detail_17.Substring(2).Replace("-", "");
                dr["失效日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", ".");
                dr["失效日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17;
                dr["失效日期(年月日)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_17.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_17.Substring(8, 2) + "日";
                dr["序列号"] = selectedData[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + selectedData[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = selectedData[i].udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", "");
                dr["失效日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", "");
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                dr["项目数量(30)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBHHZBAPZBH;
                dr["包装数量"] = BZNHXYJCPBSSL;
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                dr["UDI码(无序列号)"] = selectedData[i].udi_udi_sc_detail_udi.Split(((Char)0x1d))[0];
                tb.Rows.Add(dr);
            }

            //打开预览窗口
            bar_preview preview = new bar_preview(ischeck,ms, tb);
            // The preview is modal, so this handler returns only after it closes. ischeck is
            // passed along with the stream and table.
            preview.ShowDialog();

        }

        /// <summary>
        /// Previews every grid row with the same label table, without touching the database beyond
        /// reading the template.
        /// </summary>
        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            if (((string)uiComboDataGridView2.Text.ToString()).IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            //检查打印详细记录
            if (uiDataGridView1.Rows.Count <= 0) return;
            List<udi_udi_sc_sp_detail> selectedData = new List<udi_udi_sc_sp_detail>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;
                selectedData.Add(item);
            }
            // All rows are ordered by serial text before the preview is built.
            selectedData.Sort((x, y) => (x.udi_udi_sc_detail_21).CompareTo(y.udi_udi_sc_detail_21));

            // This connection is used only to read the template; no detail rows are written in
            // this handler.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });

            //获取模板信息
            var model = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
            // The raw layout bytes go to bar_preview together with the table.
            MemoryStream ms = new MemoryStream(model.data);
           

            //创建数据源
            DataTable tb = new DataTable();
            tb.Columns.Add(new DataColumn("DI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            tb.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            tb.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            tb.Columns.Add(new DataColumn("产品名称", typeof(string)));
            tb.Columns.Add(new DataColumn("规格型号", typeof(string)));
            tb.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            tb.Columns.Add(new DataColumn("包装数量", typeof(string)));
            tb.Columns.Add(new DataColumn("PI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // Registration lookups again use the first loaded detail row.
            string CPMCTYMC = b_CPMCTYMC ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            string GGXH = b_GGXH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            for (int i = 0; i < selectedData.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["DI"] = selectedData[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + selectedData[i].udi_udi_sc_detail_01;
                dr["UDI码"] = selectedData[i].udi_udi_sc_detail_udi.Replace(((Char)0x1d).ToString(), "#");
                dr["生产批次"] = selectedData[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + selectedData[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = selectedData[i].udi_udi_sc_detail_10;
                dr["生产日期"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : "(11)" + selectedData[i].udi_udi_sc_detail_11.Substring(2).Replace("-", "");
                dr["生产日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", ".");
                dr["生产日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11;
                dr["生产日期(年月日)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_11.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_11.Substring(8, 2) + "日";
                dr["失效日期"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : "(17)" + selectedData[i].udi_udi_sc_detail_17.Substring(2).Replace("-", "");
                dr["失效日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", ".");
                dr["失效日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17;
                dr["失效日期(年月日)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_17.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_17.Substring(8, 2) + "日";
                dr["序列号"] = selectedData[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + selectedData[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = selectedData[i].udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", "");
                dr["失效日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", "");
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                dr["项目数量(30)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBHHZBAPZBH;
                dr["包装数量"] = BZNHXYJCPBSSL;
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                dr["UDI码(无序列号)"] = selectedData[i].udi_udi_sc_detail_udi.Split(((Char)0x1d))[0];
                tb.Rows.Add(dr);
            }


            //打开预览窗口
            bar_preview preview = new bar_preview(ischeck, ms, tb);
            // Modal preview of all rows, with ischeck passed through as in uiSymbolButton1_Click.
            preview.ShowDialog();

        }

        private void uiSymbolButton5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the label table for the ticked rows and opens it in bar_preview_uv. Print counts
        /// are not changed.
        /// </summary>
        private void uiSymbolButton6_Click(object sender, EventArgs e)
        {
            if (((string)uiComboDataGridView2.Text.ToString()).IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            //检查打印详细记录
            if (uiDataGridView1.Rows.Count <= 0) return;
            List<udi_udi_sc_sp_detail> selectedData = new List<udi_udi_sc_sp_detail>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                udi_udi_sc_sp_detail item = row.DataBoundItem as udi_udi_sc_sp_detail;
                if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ObjToBool() == true)
                {
                    selectedData.Add(item);
                }
            }
            if (selectedData.Count() <= 0)
            {
                ShowErrorTip("请选择需要打印的数据！");
                return;
            }

            // Inkjet preview rows are ordered by serial text like printed labels.
            selectedData.Sort((x, y) => (x.udi_udi_sc_detail_21).CompareTo(y.udi_udi_sc_detail_21));

            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,//设置数据库类型
                IsAutoCloseConnection = true,//自动释放数据库，如果存在事务，在事务结束后释放
            });
            // Saves the selected rows unchanged, as the other preview of ticked rows does.
            db.Storageable(selectedData).ExecuteCommand();

            //获取模板信息
            var model = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
            // bar_preview_uv takes the raw layout stream and the table, without the ischeck flag.
            MemoryStream ms = new MemoryStream(model.data);


            //创建数据源
            DataTable tb = new DataTable();
            tb.Columns.Add(new DataColumn("DI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次", typeof(string)));
            tb.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号", typeof(string)));
            tb.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            tb.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            tb.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            tb.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            tb.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            tb.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            tb.Columns.Add(new DataColumn("产品名称", typeof(string)));
            tb.Columns.Add(new DataColumn("规格型号", typeof(string)));
            tb.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            tb.Columns.Add(new DataColumn("包装数量", typeof(string)));
            tb.Columns.Add(new DataColumn("PI", typeof(string)));
            tb.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // The shared registration values come from the first loaded detail row.
            string CPMCTYMC = b_CPMCTYMC ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            string GGXH = b_GGXH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            for (int i = 0; i < selectedData.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["DI"] = selectedData[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + selectedData[i].udi_udi_sc_detail_01;
                dr["UDI码"] = selectedData[i].udi_udi_sc_detail_udi.Replace(((Char)0x1d).ToString(), "#");
                dr["生产批次"] = selectedData[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + selectedData[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = selectedData[i].udi_udi_sc_detail_10;
                dr["生产日期"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : "(11)" + selectedData[i].udi_udi_sc_detail_11.Substring(2).Replace("-", "");
                dr["生产日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", ".");
                dr["生产日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11;
                dr["生产日期(年月日)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_11.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_11.Substring(8, 2) + "日";
                dr["失效日期"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : "(17)" + selectedData[i].udi_udi_sc_detail_17.Substring(2).Replace("-", "");
                dr["失效日期(yyyy.MM.dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", ".");
                dr["失效日期(yyyy-MM-dd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17;
                dr["失效日期(年月日)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Substring(0, 4) + "年" + selectedData[i].udi_udi_sc_detail_17.Substring(5, 2) + "月" + selectedData[i].udi_udi_sc_detail_17.Substring(8, 2) + "日";
                dr["序列号"] = selectedData[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + selectedData[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = selectedData[i].udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_11.Replace("-", "");
                dr["失效日期(yyyyMMdd)"] = selectedData[i].udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : selectedData[i].udi_udi_sc_detail_17.Replace("-", "");
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                dr["项目数量(30)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = Utilities.AnalysisUDI.GetUDIExtStringPart(selectedData[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBHHZBAPZBH;
                dr["包装数量"] = BZNHXYJCPBSSL;
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                dr["UDI码(无序列号)"] = selectedData[i].udi_udi_sc_detail_udi.Split(((Char)0x1d))[0];
                tb.Rows.Add(dr);
            }


            //打开喷码预览窗口
            bar_preview_uv preview = new bar_preview_uv(ms, tb);
            // The inkjet preview opens modally; nothing is printed or counted here.
            preview.ShowDialog();
        }

        /// <summary>
        /// Exports every detail of the order into a new, unsaved Excel workbook that is left open
        /// for the user. It reads udi_Udi_Sc_DetailList directly, so the rows follow load order and
        /// ignore the ticks.
        /// </summary>
        private void uiSymbolButton7_Click(object sender, EventArgs e)
        {
            DataTable tb = new DataTable();
            tb.Columns.Add("DI", typeof(string));
            tb.Columns.Add("生产日期", typeof(string));
            tb.Columns.Add("失效日期", typeof(string));
            tb.Columns.Add("批号", typeof(string));
            tb.Columns.Add("序列号", typeof(string));
            tb.Columns.Add("UDI", typeof(string));
            tb.Columns.Add("打印次数", typeof(string));
            tb.Columns.Add("重打印次数", typeof(string));

            foreach (var item in udi_Udi_Sc_DetailList)
            {
                string sczrq = item.udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : item.udi_udi_sc_detail_11.ToString();
                // Keeps the year, month and day digits: "2023-09-04" gives "2023"+"09"+"04" =
                // "20230904". An empty date stays "".
                string sczr = sczrq.IsNullOrEmpty() ? "" : sczrq.Substring(0, 4) + sczrq.Substring(5, 2) + sczrq.Substring(8, 2);


                string shixiaorq = item.udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : item.udi_udi_sc_detail_17.ToString();
                // Expiry uses the same fixed-position conversion, so "2025-09-03" becomes
                // "20250903".
                string shixiaori = shixiaorq.IsNullOrEmpty() ? "" : shixiaorq.Substring(0, 4) + shixiaorq.Substring(5, 2) + shixiaorq.Substring(8, 2);
                // Values are added in the same order as the eight columns above; print counts are
                // written as they are stored.
                tb.Rows.Add(item.udi_udi_sc_detail_01, sczr, shixiaori, item.udi_udi_sc_detail_10, item.udi_udi_sc_detail_21, item.udi_udi_sc_detail_udi, item.udi_udi_sc_detail_print_count, item.udi_udi_sc_detail_reprint_count);
            }
            // Starts a separate Excel instance through COM interop, so Excel must be installed on
            // the machine.
            Excel.Application xlApp = new Excel.Application();

            // Wookbook
            xlApp.SheetsInNewWorkbook = 1;
            // SheetsInNewWorkbook is set to 1 just before this call, so the new workbook has
            // exactly one sheet, which index 1 then picks.
            xlApp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel.Worksheet xlWs = xlApp.ActiveWorkbook.Worksheets[1];
            xlWs.Name = "信息表";



            // Writes the column names into Excel row 1; Excel cells are 1-based, hence j + 1.
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                for (int j = 0; j < tb.Columns.Count; j++)
                {
                    xlWs.Cells[1, j + 1] = tb.Columns[j].ColumnName;
                }
            }


            // 写入数据  
            for (int r = 0; r < tb.Rows.Count; r++)
            {
                for (int i = 0; i < tb.Columns.Count; i++)
                {
                    // Data starts at Excel row 2. The leading apostrophe makes Excel store each
                    // value as text, so codes and dates such as "00123" or "20230904" keep their
                    // leading zeros and are not turned into numbers.
                    xlWs.Cells[r + 2, i + 1] = "'" + tb.Rows[r][i].ToString();
                }
            }

            // The workbook is only shown, not saved; saving is left to the user in Excel.
            xlApp.Visible = true;



        }

        /// <summary>
        /// Keeps ischeck in step with the 打印旋转 box.
        /// </summary>
        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox1.Checked)
            {
                ischeck = true;
            }
            else
            {
                ischeck = false;
            }
        }

        /// <summary>
        /// Writes one line per grid row to a user-chosen text file, in the grid's display order.
        /// Each line is the human-readable UDI with bracketed prefixes followed by its extension
        /// parts.
        /// </summary>
        private void uiSymbolButton8_Click(object sender, EventArgs e)
        {
            
            
            //saveFileDialog
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Only .txt is offered as the save type.
            saveFileDialog1.Filter = "文本文件(.txt)|*.txt";
            saveFileDialog1.FilterIndex = 1;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                    if (saveFileDialog1.FileName.Length > 0)
                {
                    // append is false, so an existing file is overwritten.
                    StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false);
                    try
                    {
                       


                        for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                        {
                            // A null DI, date or batch cell makes ToString throw. The catch below
                            // shows the message, and lines already written stay in the file.
                            string di = uiDataGridView1.Rows[i].Cells["di"].Value.ToString();
                            string sc = uiDataGridView1.Rows[i].Cells["生产日期"].Value.ToString();
                            // Keeps two-digit year, month and day: "2023-09-04" gives
                            // "23"+"09"+"04" = "230904".
                            string sxsczr = sc.IsNullOrEmpty() ? "" : sc.Substring(2, 2) + sc.Substring(5, 2) + sc.Substring(8, 2);
                            string sx = uiDataGridView1.Rows[i].Cells["失效日期"].Value.ToString();
                            string sxshixiaori = sx.IsNullOrEmpty() ? "" : sx.Substring(2, 2) + sx.Substring(5, 2) + sx.Substring(8, 2);
                            string pi = uiDataGridView1.Rows[i].Cells["批号"].Value.ToString();
                            // The serial is the only value checked for null before ToString, so an
                            // empty serial cell leaves xlh null and adds nothing to the line.
                            string xlh = null; 
                            if (uiDataGridView1.Rows[i].Cells["序列号"].Value != null)
                            { 
                                 xlh = uiDataGridView1.Rows[i].Cells["序列号"].Value.ToString();
                            }

                            // Each prefix is added only when the value is non-empty, so missing
                            // fields leave no bare "(10)" or "(21)".
                            if(di != string.Empty)
                            {
                                di =  "(01)" +di;
                            }
                            if (sxsczr != string.Empty)
                            {
                                sxsczr = "(11)" + sxsczr;
                            }
                            if (sxshixiaori != string.Empty)
                            {
                                sxshixiaori = "(17)" + sxshixiaori;
                            }
                            if (pi != string.Empty)
                            {
                                pi = "(10)" + pi;
                            }
                            if (xlh != null && xlh != string.Empty)
                            {
                                xlh = "(21)" + xlh;
                            }
                            // Joins the parts in the order (01), (11), (17), (10), (21), then
                            // appends what AnalysisUDI extracts from the row's stored UDI with an
                            // empty prefix argument. For example
                            // "(01)06912345678901(11)230904(17)250903(10)B01(21)0001".
                            string sx1 = di+ sxsczr+ sxshixiaori + pi + xlh + Utilities.AnalysisUDI.GetUDIExtString(uiDataGridView1.Rows[i].Cells["UDI"].Value.ToString(),"");
                            sw.WriteLine(sx1);
                        }
                    }
                    catch (Exception exp)
                    {
                        // The error is reported as a tip instead of being rethrown, so the dialog
                        // flow ends normally.
                        ShowErrorTip(exp.Message);
                    }
                    finally
                    {
                        // Closing in finally flushes and releases the file even when a row fails.
                        sw.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Writes Qoc "0" on any checked-state change of this radio button, whether it became
        /// checked or unchecked.
        /// </summary>
        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            config.AppSettings.Settings["Qoc"].Value = "0";
            // Saves only modified settings to the executable's config file.
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings would keep returning the
            // cached old Qoc value to the print handlers.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Writes Qoc "1" on any checked-state change of this radio button, then saves and
        /// refreshes in the same way.
        /// </summary>
        private void uiCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            config.AppSettings.Settings["Qoc"].Value = "1";
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Builds an Excel sheet for inkjet use from all details in load order. The first five
        /// columns hold prefixed fields; the last holds the full code with square-bracket prefixes.
        /// </summary>
        private void uiSymbolButton9_Click(object sender, EventArgs e)
        {
            DataTable tb = new DataTable();
            tb.Columns.Add("DI", typeof(string));
            tb.Columns.Add("生产日期", typeof(string));
            tb.Columns.Add("失效日期", typeof(string));
            tb.Columns.Add("批号", typeof(string));
            tb.Columns.Add("序列号", typeof(string));
            tb.Columns.Add("UDI", typeof(string));
            string nm = "";
            foreach (var item in udi_Udi_Sc_DetailList)
            {
                string sczrq = item.udi_udi_sc_detail_11.IsNullOrEmpty() ? "" : item.udi_udi_sc_detail_11.Replace("-","/");
                // Replacing "-" with "/" keeps the character positions, so "2023-09-04" becomes
                // "2023/09/04" and then "23"+"09"+"04" = "230904".
                string sczr = sczrq.IsNullOrEmpty() ? "" : sczrq.Substring(2, 2) + sczrq.Substring(5, 2) + sczrq.Substring(8, 2);
                string shixiaorq = item.udi_udi_sc_detail_17.IsNullOrEmpty() ? "" : item.udi_udi_sc_detail_17.Replace("-", "/");
                string shixiaori = shixiaorq.IsNullOrEmpty() ? "" : shixiaorq.Substring(2, 2) + shixiaorq.Substring(5, 2) + shixiaorq.Substring(8, 2);
                // Bracket prefixes are added unconditionally, so empty fields still leave "[10]"
                // or "[21]" markers. The extension parts come from AnalysisUDI with "[" as the
                // prefix argument.
                nm = "[01]" + item.udi_udi_sc_detail_01 + "[11]" + sczr + "[17]" + shixiaori + "[10]" + item.udi_udi_sc_detail_10+ "[21]"+ item.udi_udi_sc_detail_21+ Utilities.AnalysisUDI.GetUDIExtString(item.udi_udi_sc_detail_udi,"[");
                // Unlike the TXT export, every parenthesized prefix is written even for empty
                // values, so an empty batch cell reads "(10)".
                tb.Rows.Add("(01)" + item.udi_udi_sc_detail_01, "(11)" + sczr, "(17)" + shixiaori, "(10)" + item.udi_udi_sc_detail_10, "(21)" + item.udi_udi_sc_detail_21, nm);
            }

            // Opens a new Excel instance through COM interop, as in uiSymbolButton7_Click.
            Excel.Application xlApp = new Excel.Application();

            // Wookbook
            xlApp.SheetsInNewWorkbook = 1;
            xlApp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel.Worksheet xlWs = xlApp.ActiveWorkbook.Worksheets[1];
            xlWs.Name = "信息表";



            for (int i = 0; i < tb.Columns.Count; i++)
            {
                for (int j = 0; j < tb.Columns.Count; j++)
                {
                    // Headers go into row 1 in the table's column order.
                    xlWs.Cells[1, j + 1] = tb.Columns[j].ColumnName;
                }
            }


            // 写入数据  
            for (int r = 0; r < tb.Rows.Count; r++)
            {
                for (int i = 0; i < tb.Columns.Count; i++)
                {
                    // Data starts on row 2, and each value is written as text through the leading
                    // apostrophe.
                    xlWs.Cells[r + 2, i + 1] = "'" + tb.Rows[r][i].ToString();
                }
            }

            // The sheet is left open and unsaved in Excel.
            xlApp.Visible = true;
        }

        /// <summary>
        /// Toggles row ticks. The button's own text is the state: 选取 ticks a range or every row and
        /// switches to 取消, and 取消 unticks every row and switches back.
        /// </summary>
        private void uiSymbolButton10_Click(object sender, EventArgs e)
        {
            // Exactly one filled box is rejected; both empty means tick all, and both filled means
            // tick a range.
            if (txtStartPos.Text == "" && txtEndPos.Text != "" || txtStartPos.Text != "" && txtEndPos.Text == "")
            {
                ShowErrorTip("请输入打印起始行和结束行！");
                return;
            }

            if (uiSymbolButton10.Text == "选取")
            {

                if (txtStartPos.Text != "")
                {
                    // The KeyPress handlers admit only digits, so these parses succeed on typed
                    // input up to six digits.
                    int startPos = int.Parse(txtStartPos.Text);
                    int endPos = int.Parse(txtEndPos.Text);
                    // Positions are 1-based and inclusive: the start must be at least 1 and the
                    // end at most the row count.
                    if (startPos < 1 || endPos > uiDataGridView1.Rows.Count)
                    {
                        ShowErrorTip("请输入正确的打印起始行和结束行！");
                        return;
                    }
                    if (startPos > endPos)
                    {
                        ShowErrorTip("起始行大于结束行！");
                        return;
                    }
                    // Converts to 0-based indexes. For example, start 3 and end 5 ticks rows 2, 3
                    // and 4.
                    for (int i = startPos - 1; i < endPos; i++)
                    {
                        uiDataGridView1.Rows[i].Cells["选择"].Value = true;
                    }
                    // Both boxes are cleared after a range is ticked, so the next 取消 press unticks
                    // everything, not just the range.
                    txtStartPos.Text = "";
                    txtEndPos.Text = "";
                    uiSymbolButton10.Text = "取消";
                }
                else
                {
                    // With no range given, every row is ticked.
                    foreach (DataGridViewRow row in uiDataGridView1.Rows)
                    {
                        row.Cells["选择"].Value = true;
                    }
                    uiSymbolButton10.Text = "取消";
                }
            }
            else
            {
                // Cancel ignores any range and unticks every row.
                foreach (DataGridViewRow row in uiDataGridView1.Rows)
                {
                    row.Cells["选择"].Value = false;
                }
                uiSymbolButton10.Text = "选取";
            }
        }

        /// <summary>
        /// Allows only digits and backspace (character 8) in the start box. The length test runs
        /// before the key is added, so at most six digits fit, and 999999 still parses as an int.
        /// </summary>
        private void txtStartPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == (char)8) && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                e.Handled = true; //回传 ture时 代表该事件会终止，不会传到TextBox内。
                                  //如果按键不是删减按键（退格键Back）而且字符数大于5的话，按键操作将被终止
            if (e.KeyChar != (char)8 && this.txtStartPos.Text.Length > 5)
                e.Handled = true;
        }

        /// <summary>
        /// Applies the same digit-only, six-character rule to the end box as txtStartPos_KeyPress
        /// applies to the start box.
        /// </summary>
        private void txtEndPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == (char)8) && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                e.Handled = true; //回传 ture时 代表该事件会终止，不会传到TextBox内。
                                  //如果按键不是删减按键（退格键Back）而且字符数大于5的话，按键操作将被终止
            if (e.KeyChar != (char)8 && this.txtEndPos.Text.Length > 5)
                e.Handled = true;
        }
    }
}

/*
 * Lists UDI label re-print requests in a grid and prints the selected approved request through a
 * report template stored in the database. On Load the page fills the grid from an inner join of
 * requests, production details and production headers, fills the printer box with the installed
 * printers and reads four print permissions into flags. A Print click looks up the selected
 * request in the same list the grid is bound to, so list order and grid row order must stay the
 * same. It loads every production detail row with that UDI and the template named by the request's
 * module. It turns each detail row into one row of a DataTable whose column names the template
 * binds to, then prints the report once to the chosen printer.
 */
using System;
using System.Windows.Forms;
using SqlSugar;
using System.Collections.Generic;
using Entitys;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Configuration;
using System.Drawing.Printing;
using Sunny.UI;
using CYVEZO.Utilities;
using static CYVEZO.UDI_UDICDY_APPLY;

namespace CYVEZO
{
	/// <summary>
	/// The page keeps one database client, the request list, one reusable report object and four
	/// permission flags for its lifetime. The Load handler must run before a print, because the
	/// flags stay false until then and those columns would print empty.
	/// </summary>
	public class UDI_UDICDY_PRINT : Sunny.UI.UIPage
	{
		private Sunny.UI.UIPanel pnlTop;
		private Sunny.UI.UIDataGridView udv1;
		private Sunny.UI.UISymbolButton btnPrint;
		/// <summary>
		/// The connection string comes from the udi_cer_company_sqlconnection app setting, and a
		/// missing key throws while the page is being constructed. IsAutoCloseConnection makes each
		/// query open and close its own connection, so the client holds no open connection between
		/// queries.
		/// </summary>
		SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true }); 
		/// <summary>
		/// The grid's data source; btnPrint_Click indexes it with the grid's SelectedIndex, which
		/// matches only while the grid shows this list unsorted and unfiltered.
		/// </summary>
		List<UDI_UDICDY_REVIEW.重打印申请> list = new List<UDI_UDICDY_REVIEW.重打印申请>();
		/// <summary>
		/// One report instance serves every print; each click loads the layout again and replaces
		/// its data source.
		/// </summary>
		XtraReport xtra = new XtraReport();
		/// <summary>
		/// Replaced on every print with a stream over the template bytes of the selected request's
		/// module.
		/// </summary>
		MemoryStream ms = new MemoryStream();
		/// <summary>
		/// The four flags are set in Load from the permission attributes; while a flag is false the
		/// matching print column is filled with an empty string.
		/// </summary>
		bool b_CPMCTYMC = false;
		bool b_GGXH = false;
		bool b_ZCZBHHZBAPZBH = false;
		bool b_BZNHXYJCPBSSL = false;
		/// <summary>
		/// The grid columns are filled from the request properties named by their DataPropertyName,
		/// since RefreshData turns automatic columns off.
		/// </summary>
		private DataGridViewTextBoxColumn 申请单号;
		private DataGridViewTextBoxColumn 申请人;
		private DataGridViewTextBoxColumn 申请时间;
		private DataGridViewTextBoxColumn DI;
		private DataGridViewTextBoxColumn 产品名称;
		private DataGridViewTextBoxColumn 规格型号;
		private DataGridViewTextBoxColumn UDI;
		private DataGridViewTextBoxColumn 重打印理由;
		private DataGridViewTextBoxColumn 审核人;
		private DataGridViewTextBoxColumn 审核时间;
		private DataGridViewTextBoxColumn 状态;
		/// <summary>
		/// The printer box holds an empty entry plus every installed printer name, and its text is
		/// passed to the print tool as the printer name.
		/// </summary>
		private Sunny.UI.UILabel lblPrinter;
		private Sunny.UI.UIComboBox cbPrinter;

		/// <summary>
		/// Load is hooked up after InitializeComponent, so the database query and the printer list
		/// run when the page is first shown and not when it is created.
		/// </summary>
		public UDI_UDICDY_PRINT()
		{
			this.InitializeComponent();
			this.Load += UDI_UDICDY_PRINT_Load;
		}

		/// <summary>
		/// Fills the grid before the printer box, so a failed query stops Load before the printer
		/// list and the permission flags are set.
		/// </summary>
		private void UDI_UDICDY_PRINT_Load(object sender, EventArgs e)
		{
			RefreshData();
			// The leading empty item lets the box show no printer when the configured name is not
			// installed.
			cbPrinter.Items.Add("");
			// InstalledPrinters yields the printer names as strings, in the order the system
			// reports them.
			foreach (string strPrinterName in PrinterSettings.InstalledPrinters)
			{
				cbPrinter.Items.Add(strPrinterName);
			}
			// The default printer comes from the PrintPortName setting; a missing key throws here
			// during Load.
			cbPrinter.Text = ConfigurationManager.AppSettings["PrintPortName"].ToString();

            // Only the exact value "Y" grants a permission; any other returned value leaves the
            // flag false.
            b_CPMCTYMC = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "产品名称" ) == "Y";
            // The model number also prints when the company-level function permission allows it,
            // even if the user lacks the print permission.
            b_GGXH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y"  || CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
        }

		/// <summary>
		/// Reloads every joined request with no status filter, so pending and rejected requests are
		/// listed too, and the print handler checks the status. SqlSugar maps the selected columns
		/// onto the request type by property name.
		/// </summary>
		private void RefreshData()
		{
            // Only requests whose UDI matches a production detail row, and whose detail matches a
            // production header, are listed; a request without both does not appear.
            list = db.Queryable<UDI_REPRINT_MANAGE, udi_udi_sc_detail, udi_udi_sc>((a, b, c) => new object[] { JoinType.Inner, a.udi == b.udi_udi_sc_detail_udi, JoinType.Inner, b.udi_udi_sc_detail_code == c.udi_udi_sc_code}).Select<UDI_UDICDY_REVIEW.重打印申请>().ToList();
            // With automatic columns off, only the designer columns appear, each filled through
            // its DataPropertyName.
            udv1.AutoGenerateColumns = false;
			udv1.Init();
			udv1.DataSource = list;
		}

		/// <summary>
		/// Prints labels for the selected request. The flow is: check the selection and status,
		/// load the detail rows and the template, build the table, then print. Nothing is printed
		/// when the status check fails or when no detail row has the UDI.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			// With nothing selected SelectedIndex is negative, and indexing list would throw.
			if (udv1.SelectedIndex < 0) return;
			// Only requests with status "已通过" may be printed; any other status just shows a tip.
			if (list[udv1.SelectedIndex].status != "已通过")
			{
				// The tip is the only result for a request that is not approved; no query runs.
				ShowInfoTip("没有审核通过");
			}
			else
			{
				// The UDI selects the detail rows to print and the module selects the template by
				// name; both come from the same selected request.
				string udi = list[udv1.SelectedIndex].udi;
				string module = list[udv1.SelectedIndex].module;

				// Every detail row carrying this UDI is printed, one table row each; zero rows
				// skips the data fill.
				List<udi_udi_sc_detail> udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
				// The data fill, template load and print all sit inside this check, so a UDI with
				// no detail rows ends the click with no message.
				if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
				{
					// With several templates sharing one DName, First takes whichever row the
					// query returns first.
					Entitys.dtemplate dt = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == module).First();
					// The template bytes come from the dtemplate row whose DName equals the
					// request's module; First() returns null when none matches, and then dt.data
					// throws.
					ms = new MemoryStream(dt.data);
					// Every column is a string, so the formatted text reaches the template
					// unchanged. The template binds fields by these exact names, so renaming a
					// column empties that field in any layout that uses it.
					DataTable p_table = new DataTable();
					p_table.Columns.Add(new DataColumn("DI", typeof(System.String)));
					p_table.Columns.Add(new DataColumn("UDI码", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("生产批次", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("生产日期", typeof(System.String)));
					p_table.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(System.String)));
					p_table.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("生产日期(年月日)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("失效日期", typeof(System.String)));
					p_table.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(System.String)));
					p_table.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("失效日期(年月日)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("序列号", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("序列号(无标识符)", typeof(System.String)));
                    
                    // The compact date formats use the same null checks as the earlier date
                    // columns. For example, 15 January 2024 gives "20240115".
                    p_table.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(System.String)));
                    // Columns named with a number in brackets hold the value of that identifier
                    // read from the raw UDI string in the loop below.
                    p_table.Columns.Add(new DataColumn("项目数量(30)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("软件版本号(8012)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("公司内部信息(91)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("公司内部信息(92)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("UDI信息(240)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("产品名称", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("规格型号", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("注册证编号", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("包装数量", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("拓展信息1", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("商品条码", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("生产日期(特殊)", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("内盒序列号", typeof(System.String)));

                    // The ten custom columns take the di_ex values read once before the loop.
                    p_table.Columns.Add(new DataColumn("DI自定义1", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义2", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义3", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义4", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义5", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义6", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义7", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义8", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义9", typeof(System.String)));
                    p_table.Columns.Add(new DataColumn("DI自定义10", typeof(System.String)));

                    p_table.Columns.Add(new DataColumn("PI", typeof(System.String)));//生产日期+失效日期+生产批次号+序列号
                    // Holds the UDI up to its first GS separator, which is filled at the end of
                    // each row.
                    p_table.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(System.String)));

                    // Built once before the loop because GetInboxSn searches the whole list for
                    // each row.
                    List<AnalysisUDI.view_udi_udi_sc_detail2> udi_Udi_Sc_Details = CYVEZO.Utilities.AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);

                    // Product name, model, registration number and package quantity print only
                    // when the user holds the matching print permission; otherwise the column
                    // stays empty. All four are looked up from the DI of the first detail row and
                    // shared by every row.
                    string CPMCTYMC = b_CPMCTYMC == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                    // GGXH is the only one of the four values that a company permission can turn
                    // on without the user permission.
                    string GGXH = b_GGXH == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                    string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                    string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                    // The ten custom DI fields come from one di_ex row keyed by the first row's
                    // DI; a missing row or null field becomes an empty string.
                    di_ex diex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                    // For example, a di_ex row whose diex1 is null gives "", and no di_ex row at
                    // all also gives "" for all ten values.
                    string DIEX1 = diex != null ? diex.diex1 ?? "" : "";
                    string DIEX2 = diex != null ? diex.diex2 ?? "" : "";
                    string DIEX3 = diex != null ? diex.diex3 ?? "" : "";
                    string DIEX4 = diex != null ? diex.diex4 ?? "" : "";
                    string DIEX5 = diex != null ? diex.diex5 ?? "" : "";
                    string DIEX6 = diex != null ? diex.diex6 ?? "" : "";
                    string DIEX7 = diex != null ? diex.diex7 ?? "" : "";
                    string DIEX8 = diex != null ? diex.diex8 ?? "" : "";
                    string DIEX9 = diex != null ? diex.diex9 ?? "" : "";
                    string DIEX10 = diex != null ? diex.diex10 ?? "" : "";

                    // Builds one table row per detail row, in the order the query returned them;
                    // the report prints the rows in that order.
                    for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                    {
                        DataRow p_dr = p_table.NewRow();

                        // A non-empty DI gets the "(01)" prefix, so "06912345678901" becomes
                        // "(01)06912345678901".
                        p_dr["DI"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                        // GS separators (0x1D) are swapped for "#" so the control character never
                        // reaches the label text; the other UDI columns still parse the raw
                        // string.
                        p_dr["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace("\x1d", "#");
                        // A null batch gives an empty cell, but an empty string still gets the
                        // "(10)" prefix, so the check is on null only.
                        p_dr["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                        p_dr["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;

                        // The "(11)" cell uses a two-digit year, so a production date of 15
                        // January 2024 gives "(11)240115".
                        p_dr["生产日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                        // Like the "(11)" column, these formats leave the cell empty when the
                        // production date is missing.
                        p_dr["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                        p_dr["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                        // The same date gives "2024年01月15日" in this format.
                        p_dr["生产日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");

                        // The expiry date follows the same pattern with the "(17)" prefix, so 15
                        // January 2026 gives "(17)260115".
                        p_dr["失效日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                        // Same as the production date: a null expiry date gives an empty cell.
                        p_dr["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                        p_dr["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                        p_dr["失效日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");

                        // As with the batch, only null suppresses the "(21)" prefix.
                        p_dr["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                        // The bare serial is copied as stored, with no prefix and no null check.
                        p_dr["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;

                        // These two cells come after the serial columns but read the same dates as
                        // the earlier date columns.
                        p_dr["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                        p_dr["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                        // Each of these five cells asks GetUDIExtStringPart for one identifier's
                        // part of the raw UDI, which still contains its GS separators.
                        p_dr["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                        p_dr["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                        p_dr["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                        p_dr["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                        p_dr["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                        // The four permission-gated values are the same in every row, because they
                        // were looked up from the first row's DI.
                        p_dr["产品名称"] = CPMCTYMC;
                        p_dr["规格型号"] = GGXH;
                        p_dr["注册证编号"] = ZCZBHHZBAPZBH;
                        p_dr["包装数量"] = BZNHXYJCPBSSL;
                        p_dr["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                        // The trade barcode and extended info 1 both read exdata_1, so a template
                        // may use either column name.
                        p_dr["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                        // The special production date is copied as stored text, with no date
                        // parsing or formatting.
                        p_dr["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 ?? "";
                        // The inner box serial is found by matching this row's UDI against the
                        // list built once from all rows.
                        p_dr["内盒序列号"] = AnalysisUDI.GetInboxSn(udi_Udi_Sc_Details, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);

                        // The custom DI values are identical for every row, because di_ex was read
                        // once with the first row's DI.
                        p_dr["DI自定义1"] = DIEX1;
                        p_dr["DI自定义2"] = DIEX2;
                        p_dr["DI自定义3"] = DIEX3;
                        p_dr["DI自定义4"] = DIEX4;
                        p_dr["DI自定义5"] = DIEX5;
                        p_dr["DI自定义6"] = DIEX6;
                        p_dr["DI自定义7"] = DIEX7;
                        p_dr["DI自定义8"] = DIEX8;
                        p_dr["DI自定义9"] = DIEX9;
                        p_dr["DI自定义10"] = DIEX10;

                        // PI is built from the already formatted cells, so each part keeps its
                        // "(11)", "(17)", "(10)" or "(21)" prefix and an empty part adds nothing,
                        // e.g. "(11)240115" + "" + "(10)L01" + "" gives "(11)240115(10)L01". The
                        // date and batch columns must be filled before this line.
                        p_dr["PI"] = p_dr["生产日期"].ToString() + p_dr["失效日期"].ToString() + p_dr["生产批次"].ToString() + p_dr["序列号"].ToString();
                        // Only the text before the first GS separator (0x1D) is kept; a UDI with
                        // no separator is returned whole.
                        p_dr["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split('\x1d')[0];


                        // The row joins the table only after all its cells are set, including PI,
                        // which depends on earlier cells in the same row.
                        p_table.Rows.Add(p_dr);
					}
				// The layout is loaded only when detail rows were found, and DataSource is set
				// after it, because loading a layout resets the data source.
				xtra.LoadLayout(ms);
				// The report's fields bind to the table's column names, so the layout's field
				// names and the table's column names must match.
				xtra.DataSource = p_table;
				// CreateDocument builds the pages from the table before the print tool takes the
				// report.
				xtra.CreateDocument();
				// The margin warning is turned off so printing runs without a prompt; the
				// watermark is cleared so no text is printed over the label.
				xtra.PrintingSystem.ShowMarginsWarning = false;
				xtra.Watermark.Text = "";

				// The print tool wraps the same report instance that was just filled, so its
				// printer settings apply to this document.
				ReportPrintTool p_PrintTool = new ReportPrintTool(xtra);
				// An empty printer name leaves the choice to the print tool, which usually means
				// the system default printer.
				p_PrintTool.PrinterSettings.PrinterName = cbPrinter.Text;
				// One copy per click; every detail row with this UDI is a row of the same print
				// job.
				p_PrintTool.PrinterSettings.Copies = 1;
				// Print sends the job straight to the printer without a dialog; any printing error
				// surfaces from this call inside the click handler.
				p_PrintTool.Print();
				}
			}
		}

        /// <summary>
        /// The designer code adds no component to this container, so it stays null unless something
        /// else sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base page disposes its own controls, including the grid and the panel, after the
            // container.
            base.Dispose(disposing);
        }

        #region 代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTop = new Sunny.UI.UIPanel();
            this.btnPrint = new Sunny.UI.UISymbolButton();
            this.udv1 = new Sunny.UI.UIDataGridView();
            this.申请单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.申请人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.申请时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.产品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格型号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.重打印理由 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPrinter = new Sunny.UI.UILabel();
            this.cbPrinter = new Sunny.UI.UIComboBox();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.lblPrinter);
            this.pnlTop.Controls.Add(this.cbPrinter);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.FillColor = System.Drawing.Color.White;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 100);
            this.pnlTop.Style = Sunny.UI.UIStyle.Custom;
            this.pnlTop.StyleCustomMode = true;
            this.pnlTop.TabIndex = 439;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(800, 20);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(150, 70);
            this.btnPrint.Style = Sunny.UI.UIStyle.Custom;
            this.btnPrint.Symbol = 61487;
            this.btnPrint.TabIndex = 479;
            this.btnPrint.Text = "打印";
            this.btnPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // udv1
            // 
            this.udv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.udv1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.udv1.ColumnHeadersHeight = 32;
            this.udv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.udv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.申请单号,
            this.申请人,
            this.申请时间,
            this.DI,
            this.产品名称,
            this.规格型号,
            this.UDI,
            this.重打印理由,
            this.审核人,
            this.审核时间,
            this.状态});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.udv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udv1.EnableHeadersVisualStyles = false;
            this.udv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.udv1.Location = new System.Drawing.Point(0, 100);
            this.udv1.Name = "udv1";
            this.udv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.udv1.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.udv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.udv1.SelectedIndex = -1;
            this.udv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.udv1.Size = new System.Drawing.Size(1000, 600);
            this.udv1.TabIndex = 442;
            // 
            // 申请单号
            // 
            this.申请单号.DataPropertyName = "apply_id";
            this.申请单号.HeaderText = "申请单号";
            this.申请单号.Name = "申请单号";
            this.申请单号.ReadOnly = true;
            this.申请单号.Width = 150;
            // 
            // 申请人
            // 
            this.申请人.DataPropertyName = "apply_user_id";
            this.申请人.HeaderText = "申请人";
            this.申请人.Name = "申请人";
            this.申请人.ReadOnly = true;
            this.申请人.Width = 80;
            // 
            // 申请时间
            // 
            this.申请时间.DataPropertyName = "apply_time";
            this.申请时间.HeaderText = "申请时间";
            this.申请时间.Name = "申请时间";
            this.申请时间.ReadOnly = true;
            // 
            // DI
            // 
            this.DI.DataPropertyName = "udi_udi_sc_01";
            this.DI.HeaderText = "DI";
            this.DI.Name = "DI";
            this.DI.ReadOnly = true;
            this.DI.Width = 150;
            // 
            // 产品名称
            // 
            this.产品名称.DataPropertyName = "udi_udi_sc_CPMCTYMC";
            this.产品名称.HeaderText = "产品名称";
            this.产品名称.Name = "产品名称";
            this.产品名称.ReadOnly = true;
            this.产品名称.Width = 200;
            // 
            // 规格型号
            // 
            this.规格型号.DataPropertyName = "udi_udi_sc_GGXH";
            this.规格型号.HeaderText = "规格型号";
            this.规格型号.Name = "规格型号";
            this.规格型号.ReadOnly = true;
            this.规格型号.Width = 150;
            // 
            // UDI
            // 
            this.UDI.DataPropertyName = "udi";
            this.UDI.HeaderText = "UDI";
            this.UDI.Name = "UDI";
            this.UDI.ReadOnly = true;
            this.UDI.Width = 300;
            // 
            // 重打印理由
            // 
            this.重打印理由.DataPropertyName = "remark";
            this.重打印理由.HeaderText = "重打印理由";
            this.重打印理由.Name = "重打印理由";
            this.重打印理由.ReadOnly = true;
            this.重打印理由.Width = 150;
            // 
            // 审核人
            // 
            this.审核人.DataPropertyName = "last_review_user_id";
            this.审核人.HeaderText = "审核人";
            this.审核人.Name = "审核人";
            this.审核人.ReadOnly = true;
            this.审核人.Width = 80;
            // 
            // 审核时间
            // 
            this.审核时间.DataPropertyName = "last_review_time";
            this.审核时间.HeaderText = "审核时间";
            this.审核时间.Name = "审核时间";
            this.审核时间.ReadOnly = true;
            // 
            // 状态
            // 
            this.状态.DataPropertyName = "status";
            this.状态.HeaderText = "状态";
            this.状态.Name = "状态";
            this.状态.ReadOnly = true;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrinter.Location = new System.Drawing.Point(98, 39);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(58, 21);
            this.lblPrinter.Style = Sunny.UI.UIStyle.Custom;
            this.lblPrinter.TabIndex = 480;
            this.lblPrinter.Text = "打印机";
            this.lblPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DataSource = null;
            this.cbPrinter.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPrinter.FillColor = System.Drawing.Color.White;
            this.cbPrinter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPrinter.Location = new System.Drawing.Point(248, 39);
            this.cbPrinter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPrinter.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPrinter.Size = new System.Drawing.Size(200, 30);
            this.cbPrinter.Style = Sunny.UI.UIStyle.Custom;
            this.cbPrinter.TabIndex = 481;
            this.cbPrinter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPrinter.Watermark = "";
            // 
            // UDI_UDICDY_PRINT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.udv1);
            this.Controls.Add(this.pnlTop);
            this.Name = "UDI_UDICDY_PRINT";
            this.Text = "UDI码重打印审核";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



    }
}

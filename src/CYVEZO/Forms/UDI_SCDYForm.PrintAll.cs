/*
 * Prints every row of the production-detail grid as labels through a stored report template, and
 * fills the template picker's text from the chosen grid row. The print handler either passes the
 * job to a separate dialog or runs the whole job itself. In the second case it raises each row's
 * print count and saves it before printing. It then builds one data row per detail, prints those
 * rows in batches, and writes one log record per detail. The print handler reads the template name
 * from the picker's text, which the value-changed handler sets.
 */
using DevExpress.XtraReports.UI;
using Entitys;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
	public partial class UDI_SCDYForm : UIForm
	{
		private void uiSymbolButton2_Click(object sender, EventArgs e)
		{
			// For any configured user other than devuser, both print buttons are disabled here;
			// within this handler they are turned back on only when no template has been chosen.
			if (ConfigurationManager.AppSettings["UserName"].ToString() != "devuser")
			{
				this.uiSymbolButton2.Enabled = false;
				this.uiSymbolButton3.Enabled = false;
			}
			// An empty picker text means no template is selected, because the value-changed
			// handler below clears the text whenever the selection is not a grid row.
			if (this.uiComboDataGridView2.Text.ToString().IsNullOrEmpty())
			{
				this.uiSymbolButton2.Enabled = true;
				this.uiSymbolButton3.Enabled = true;
				this.ShowErrorTip("请选择打印模板！");
				return;
			}
			// When the Qoc setting is "1", the job goes to the quanjian dialog instead. b_qjdyall
			// is true only while that modal dialog is open, so anything that reads it during the
			// dialog, including the subscribed PrintRequested handler, sees it set.
			if (ConfigurationManager.AppSettings["Qoc"].ToString() == "1")
			{
				this.b_qjdyall = true;
				quanjian quanjian = new quanjian(this.udi_Udi_Sc.udi_udi_sc_code);
				quanjian.PrintRequested += new quanjian.PrintEventHandler(this.quanjian_PrintRequested);
				quanjian.ShowDialog();
				this.b_qjdyall = false;
				return;
			}
			// If the grid is empty, nothing happens and no message is shown.
			if (this.uiDataGridView1.Rows.Count > 0)
			{
				List<udi_udi_sc_detail> listArray = new List<udi_udi_sc_detail>();
				foreach (object obj in ((IEnumerable)this.uiDataGridView1.Rows))
				{
					udi_udi_sc_detail item = ((DataGridViewRow)obj).DataBoundItem as udi_udi_sc_detail;
					listArray.Add(item);
				}
				// This one client, which closes its connection after each command, serves every
				// database step below: the count update, the di_ex lookup, the template fetch, the
				// reload and the log insert.
				SqlSugarClient client = new SqlSugarClient(new ConnectionConfig
				{
					ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
					DbType = SqlSugar.DbType.MySql,
					IsAutoCloseConnection = true
				});
				// The count increases by the number of copies about to be printed, so a stored 5
				// with the up-down at 2 becomes 7. A null count stays null rather than starting
				// from zero.
				foreach (udi_udi_sc_detail scDetail in listArray)
				{
					uint? printCount = scDetail.udi_udi_sc_detail_print_count;
					long? oldCount;
					if (printCount == null)
					{
						oldCount = null;
					}
					else
					{
						oldCount = new long?((long)printCount.GetValueOrDefault());
					}
					long value = this.uiIntegerUpDown1.Value;
					uint? newCount;
					if (oldCount == null)
					{
						newCount = null;
					}
					else
					{
						newCount = new uint?((uint)(oldCount.GetValueOrDefault() + value));
					}
					scDetail.udi_udi_sc_detail_print_count = newCount;
				}
				// The updated counts are written back before any label is printed, so they are
				// already stored if printing later fails.
				client.Storageable<udi_udi_sc_detail>(listArray).ExecuteCommand();
				// The loaded layout binds to these column names, so renaming or removing a column
				// leaves any template field that refers to it without data.
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(new DataColumn("DI", typeof(string)));
				dataTable.Columns.Add(new DataColumn("UDI码", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产批次", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产日期", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("失效日期", typeof(string)));
				dataTable.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("序列号", typeof(string)));
				dataTable.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
				dataTable.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("产品名称", typeof(string)));
				dataTable.Columns.Add(new DataColumn("规格型号", typeof(string)));
				dataTable.Columns.Add(new DataColumn("注册证编号", typeof(string)));
				dataTable.Columns.Add(new DataColumn("包装数量", typeof(string)));
				dataTable.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
				dataTable.Columns.Add(new DataColumn("商品条码", typeof(string)));
				dataTable.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));
				dataTable.Columns.Add(new DataColumn("内盒序列号", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
				dataTable.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
				dataTable.Columns.Add(new DataColumn("PI", typeof(string)));
				dataTable.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));
				// These four header values, and the di_ex lookup below, come from the first entry
				// of udi_Udi_Sc_DetailList rather than from each printed row. Every row therefore
				// gets the same product name, model, registration number and package quantity, and
				// each of these is "" when its flag is off.
				string cpmctymc = this.b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
				string ggxh = this.b_GGXH ? AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
				string zczbhhzbapzbh = this.b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
				string bzqhsflbysl = this.b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
				// The inbox serial list is built once from all selected details and then searched
				// per row by full UDI string.
				List<AnalysisUDI.view_udi_udi_sc_detail2> inboxSnList = AnalysisUDI.GetInboxSnList(listArray);
				di_ex di_ex = client.Queryable<di_ex>().Where((di_ex it) => it.di == this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
				// A missing di_ex record, or a null field within it, gives "" for that custom
				// column on every row.
				string diex1 = (di_ex != null) ? (di_ex.diex1 ?? "") : "";
				string diex2 = (di_ex != null) ? (di_ex.diex2 ?? "") : "";
				string diex3 = (di_ex != null) ? (di_ex.diex3 ?? "") : "";
				string diex4 = (di_ex != null) ? (di_ex.diex4 ?? "") : "";
				string diex5 = (di_ex != null) ? (di_ex.diex5 ?? "") : "";
				string diex6 = (di_ex != null) ? (di_ex.diex6 ?? "") : "";
				string diex7 = (di_ex != null) ? (di_ex.diex7 ?? "") : "";
				string diex8 = (di_ex != null) ? (di_ex.diex8 ?? "") : "";
				string diex9 = (di_ex != null) ? (di_ex.diex9 ?? "") : "";
				string diex10 = (di_ex != null) ? (di_ex.diex10 ?? "") : "";
				for (int i = 0; i < listArray.Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["DI"] = (listArray[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : ("(01)" + listArray[i].udi_udi_sc_detail_01));
					// The ASCII group separator (char 29) between UDI elements is shown as '#' so
					// the printed text stays readable.
					dataRow["UDI码"] = listArray[i].udi_udi_sc_detail_udi.Replace(Convert.ToChar(29).ToString(), "#");
					dataRow["生产批次"] = ((listArray[i].udi_udi_sc_detail_10 == null) ? "" : ("(10)" + listArray[i].udi_udi_sc_detail_10));
					dataRow["生产批次(无标识符)"] = listArray[i].udi_udi_sc_detail_10;
					// The bracketed fields carry their GS1 application identifier, with a
					// two-digit-year date. Like them, the formatted variants
					// below are empty when the date is missing.
					dataRow["生产日期"] = (listArray[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : ("(11)" + Convert.ToDateTime(listArray[i].udi_udi_sc_detail_11).ToString("yyMMdd")));
					dataRow["生产日期(yyyy.MM.dd)"] = listArray[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
					dataRow["生产日期(yyyy-MM-dd)"] = listArray[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
					dataRow["生产日期(年月日)"] = listArray[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
					dataRow["失效日期"] = (listArray[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : ("(17)" + Convert.ToDateTime(listArray[i].udi_udi_sc_detail_17).ToString("yyMMdd")));
					dataRow["失效日期(yyyy.MM.dd)"] = listArray[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
					dataRow["失效日期(yyyy-MM-dd)"] = listArray[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
					dataRow["失效日期(年月日)"] = listArray[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
					// Serial and lot get their (21)/(10) prefix only when not null. The unprefixed
					// columns carry the raw value, including null.
					dataRow["序列号"] = ((listArray[i].udi_udi_sc_detail_21 == null) ? "" : ("(21)" + listArray[i].udi_udi_sc_detail_21));
					dataRow["序列号(无标识符)"] = listArray[i].udi_udi_sc_detail_21;
					dataRow["生产日期(yyyyMMdd)"] = listArray[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
					dataRow["失效日期(yyyyMMdd)"] = listArray[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
					// Sterilization date and lot come from the header record, so every row of the
					// job carries the same values.
					dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(this.udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
					dataRow["灭菌批号"] = this.udi_Udi_Sc.udi_udi_sc_mjph;
					// Each of these columns holds the element that GetUDIExtStringPart extracts
					// from the full UDI for that application identifier.
					dataRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(listArray[i].udi_udi_sc_detail_udi, "30");
					dataRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(listArray[i].udi_udi_sc_detail_udi, "8012");
					dataRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(listArray[i].udi_udi_sc_detail_udi, "91");
					dataRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(listArray[i].udi_udi_sc_detail_udi, "92");
					dataRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(listArray[i].udi_udi_sc_detail_udi, "240");
					dataRow["产品名称"] = cpmctymc;
					dataRow["规格型号"] = ggxh;
					dataRow["注册证编号"] = zczbhhzbapzbh;
					dataRow["包装数量"] = bzqhsflbysl;
					dataRow["拓展信息1"] = (listArray[i].exdata_1 ?? "");
					// Both the extension-info column and the barcode column are filled from
					// exdata_1.
					dataRow["商品条码"] = (listArray[i].exdata_1 ?? "");
					dataRow["生产日期(特殊)"] = (listArray[i].exdata_2 ?? "");
					dataRow["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSnList, listArray[i].udi_udi_sc_detail_udi);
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
					// PI joins the prefixed fields in the order production date, expiry, lot,
					// serial, and empty pieces drop out. For example, with no expiry date, lot A1
					// and serial 7, the result is "(11)" plus the yyMMdd date, then "(10)A1(21)7".
					dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
					// Only the text before the first group separator is kept, and a UDI with no
					// separator is kept whole.
					dataRow["UDI码(无序列号)"] = listArray[i].udi_udi_sc_detail_udi.Split(new string[]
					{
						Convert.ToChar(29).ToString()
					}, StringSplitOptions.None)[0];
					dataTable.Rows.Add(dataRow);
				}
				// With yuyue_flag set, the rows built above are discarded and rebuilt from the
				// last detail to the first, so three details print as 3, 2, 1. This loop copies
				// the one above field for field, so a change to either must be made in both.
				if (this.yuyue_flag)
				{
					dataTable.Rows.Clear();
					for (int j = listArray.Count - 1; j >= 0; j--)
					{
						DataRow dataRow2 = dataTable.NewRow();
						dataRow2["DI"] = (listArray[j].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : ("(01)" + listArray[j].udi_udi_sc_detail_01));
						dataRow2["UDI码"] = listArray[j].udi_udi_sc_detail_udi.Replace(Convert.ToChar(29).ToString(), "#");
						dataRow2["生产批次"] = ((listArray[j].udi_udi_sc_detail_10 == null) ? "" : ("(10)" + listArray[j].udi_udi_sc_detail_10));
						dataRow2["生产批次(无标识符)"] = listArray[j].udi_udi_sc_detail_10;
						dataRow2["生产日期"] = (listArray[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : ("(11)" + Convert.ToDateTime(listArray[j].udi_udi_sc_detail_11).ToString("yyMMdd")));
						dataRow2["生产日期(yyyy.MM.dd)"] = listArray[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
						dataRow2["生产日期(yyyy-MM-dd)"] = listArray[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
						dataRow2["生产日期(年月日)"] = listArray[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
						dataRow2["失效日期"] = (listArray[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : ("(17)" + Convert.ToDateTime(listArray[j].udi_udi_sc_detail_17).ToString("yyMMdd")));
						dataRow2["失效日期(yyyy.MM.dd)"] = listArray[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
						dataRow2["失效日期(yyyy-MM-dd)"] = listArray[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
						dataRow2["失效日期(年月日)"] = listArray[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
						dataRow2["序列号"] = ((listArray[j].udi_udi_sc_detail_21 == null) ? "" : ("(21)" + listArray[j].udi_udi_sc_detail_21));
						dataRow2["序列号(无标识符)"] = listArray[j].udi_udi_sc_detail_21;
						dataRow2["生产日期(yyyyMMdd)"] = listArray[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_11).ToString("yyyyMMdd");
						dataRow2["失效日期(yyyyMMdd)"] = listArray[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(listArray[j].udi_udi_sc_detail_17).ToString("yyyyMMdd");
						dataRow2["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(this.udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
						dataRow2["灭菌批号"] = this.udi_Udi_Sc.udi_udi_sc_mjph;
						dataRow2["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(listArray[j].udi_udi_sc_detail_udi, "30");
						dataRow2["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(listArray[j].udi_udi_sc_detail_udi, "8012");
						dataRow2["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(listArray[j].udi_udi_sc_detail_udi, "91");
						dataRow2["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(listArray[j].udi_udi_sc_detail_udi, "92");
						dataRow2["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(listArray[j].udi_udi_sc_detail_udi, "240");
						dataRow2["产品名称"] = cpmctymc;
						dataRow2["规格型号"] = ggxh;
						dataRow2["注册证编号"] = zczbhhzbapzbh;
						dataRow2["包装数量"] = bzqhsflbysl;
						dataRow2["拓展信息1"] = (listArray[j].exdata_1 ?? "");
						dataRow2["商品条码"] = (listArray[j].exdata_1 ?? "");
						dataRow2["生产日期(特殊)"] = (listArray[j].exdata_2 ?? "");
						dataRow2["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSnList, listArray[j].udi_udi_sc_detail_udi);
						dataRow2["DI自定义1"] = diex1;
						dataRow2["DI自定义2"] = diex2;
						dataRow2["DI自定义3"] = diex3;
						dataRow2["DI自定义4"] = diex4;
						dataRow2["DI自定义5"] = diex5;
						dataRow2["DI自定义6"] = diex6;
						dataRow2["DI自定义7"] = diex7;
						dataRow2["DI自定义8"] = diex8;
						dataRow2["DI自定义9"] = diex9;
						dataRow2["DI自定义10"] = diex10;
						dataRow2["PI"] = dataRow2["生产日期"].ToString() + dataRow2["失效日期"].ToString() + dataRow2["生产批次"].ToString() + dataRow2["序列号"].ToString();
						dataRow2["UDI码(无序列号)"] = listArray[j].udi_udi_sc_detail_udi.Split(new string[]
						{
							Convert.ToChar(29).ToString()
						}, StringSplitOptions.None)[0];
						dataTable.Rows.Add(dataRow2);
					}
				}
				int rows_count = dataTable.Rows.Count;
				int batchSize = this.发送数量.Value;
				// Rows go to the printer in chunks of the 发送数量 value: 25 rows with a chunk size of
				// 10 give ceil(2.5) = 3 batches.
				int batchCount = (int)Math.Ceiling((double)rows_count / (double)batchSize);
				// The template is found by the name shown in the picker, and its stored layout
				// bytes are reused for every batch.
				dtemplate dtemplate = client.Queryable<dtemplate>().Where((dtemplate it) => it.DName == this.uiComboDataGridView2.Text.ToString()).First();
				byte[] data = dtemplate.data;
				string printer = this.cbPrinter.Text;
				// The copy count is the same up-down value that was added to the print counts,
				// parsed as a short for the printer settings.
				short ncopies = short.Parse(this.uiIntegerUpDown1.Value.ToString());
				for (int k = 0; k < batchCount; k++)
				{
					int skip = k * batchSize;
					// Full batches take batchSize rows and the last takes what remains. In the
					// 25-row example the batches are skip 0 take 10, skip 10 take 10, and skip 20
					// take 5.
					int take = (k == batchCount - 1) ? (rows_count - skip) : batchSize;
					DataTable dtSource = dataTable.AsEnumerable().Skip(skip).Take(take).CopyToDataTable<DataRow>();
					// A fresh stream over the same bytes is opened for each batch because loading
					// a layout reads the stream forward, so a reused stream would start at its
					// end.
					using (MemoryStream stream = new MemoryStream(data))
					{
						XtraReport report = new XtraReport();
						report.LoadLayout(stream);
						report.DataSource = dtSource;
						report.CreateDocument();
						report.PrintingSystem.ShowMarginsWarning = false;
						ReportPrintTool reportPrintTool = new ReportPrintTool(report);
						// The page setup dialog, when enabled, appears only before the first
						// batch. Later batches use their own print tool with only the printer name
						// and copies set.
						if (this.ischeck && k == 0)
						{
							reportPrintTool.ShowPageSetup();
						}
						reportPrintTool.PrinterSettings.PrinterName = printer;
						reportPrintTool.PrinterSettings.Copies = ncopies;
						reportPrintTool.Print();
					}
					// The half-second pause follows each batch from the second one on, so there is
					// none between the first and second batches.
					if (k > 0)
					{
						Thread.Sleep(500);
					}
				}
				// In the yuyue flow a modal check dialog receives the printed details. The grid is
				// then reloaded from the database, so it shows the saved counts and any changes
				// made during the dialog.
				if (this.yuyue_flag)
				{
					UDI_CHECK_4_OPR udi_CHECK_4_OPR = new UDI_CHECK_4_OPR();
					udi_CHECK_4_OPR.udi_udi_sc_detailList = listArray;
					udi_CHECK_4_OPR.product_name = cpmctymc;
					udi_CHECK_4_OPR.model = ggxh;
					udi_CHECK_4_OPR.code = this.udi_Udi_Sc.udi_udi_sc_code;
					udi_CHECK_4_OPR.ShowDialog();
					this.udi_Udi_Sc_DetailList = client.Queryable<udi_udi_sc_detail>().Where((udi_udi_sc_detail it) => it.udi_udi_sc_detail_code == this.udi_Udi_Sc.udi_udi_sc_code).ToList();
					// Clearing the data source before assigning the new list forces the grid to
					// rebind. The 序号 cells are then renumbered from the row index, starting at 1.
					this.uiDataGridView1.DataSource = null;
					this.uiDataGridView1.DataSource = this.udi_Udi_Sc_DetailList;
					foreach (object obj2 in ((IEnumerable)this.uiDataGridView1.Rows))
					{
						DataGridViewRow dataGridViewRow = (DataGridViewRow)obj2;
						dataGridViewRow.Cells["序号"].Value = dataGridViewRow.Index + 1;
					}
					string diskId = AttributeModule.getDiskId();
					List<udi_log> list = new List<udi_log>();
					// One log record is written per printed detail. It holds the configured user,
					// the current time, the form caption, the disk id and a text naming the UDI
					// and the template.
					foreach (udi_udi_sc_detail udi_udi_sc_detail2 in listArray)
					{
						string detail = string.Concat(new string[]
						{
							"打印UDI",
							udi_udi_sc_detail2.udi_udi_sc_detail_udi,
							"，标签模版",
							this.uiComboDataGridView2.Text
						});
						udi_log item = new udi_log
						{
							op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
							op_time = DateTime.Now,
							page_name = base.Text,
							disk_id = diskId,
							detail = detail
						};
						list.Add(item);
					}
					// The logs are inserted in a single batch, and the method returns before
					// reaching the other branch's follow-up form.
					client.Insertable<udi_log>(list).ExecuteCommand();
					return;
				}
				else
				{
					// Unless the company feature attribute is "Y", a follow-up form for this
					// production code opens non-modally and is kept on top. The logs below are
					// then written as in the yuyue branch.
					if (AttributeModule.GetCompanyAttrValue("功能权限", "UDI系统苏州会员版") != "Y")
					{
						UDI_CJSMForm udi_CJSMForm = new UDI_CJSMForm(this.udi_Udi_Sc.udi_udi_sc_code);
						udi_CJSMForm.Show();
						udi_CJSMForm.TopMost = true;
					}
					string diskId2 = AttributeModule.getDiskId();
					List<udi_log> list2 = new List<udi_log>();
					using (List<udi_udi_sc_detail>.Enumerator enumerator = listArray.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							udi_udi_sc_detail udi_udi_sc_detail3 = enumerator.Current;
							string detail2 = string.Concat(new string[]
							{
								"打印UDI",
								udi_udi_sc_detail3.udi_udi_sc_detail_udi,
								"，标签模版",
								this.uiComboDataGridView2.Text
							});
							udi_log item2 = new udi_log
							{
								op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
								op_time = DateTime.Now,
								page_name = base.Text,
								disk_id = diskId2,
								detail = detail2
							};
							list2.Add(item2);
						}
					}
					client.Insertable<udi_log>(list2).ExecuteCommand();
				}
			}
		}

		/// <summary>
		/// The text is cleared first, so any value that is not a grid row leaves the picker empty,
		/// and the print handler then refuses to print. A selected row sets the text to its 名称
		/// cell, which is the name used for the template lookup.
		/// </summary>
		private void uiComboDataGridView2_ValueChanged(object sender, object value)
		{
			this.uiComboDataGridView2.Text = "";
			if (value != null && value is DataGridViewRow)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
				this.uiComboDataGridView2.Text = dataGridViewRow.Cells["名称"].Value.ToString();
			}
		}
	}
}

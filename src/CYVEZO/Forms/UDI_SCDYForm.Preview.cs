/*
 * Builds a print table from the UDI detail rows shown in uiDataGridView1 and opens it in a
 * bar_preview dialog, together with the template picked in uiComboDataGridView2. The two button
 * handlers run the same pipeline. Each checks that a template name is set, gathers detail rows,
 * loads the template bytes from MySQL by name, adds a fixed set of string columns, fills one
 * DataRow per detail and shows the preview modally. uiSymbolButton1_Click uses only ticked rows
 * and first writes them back with Storageable; uiSymbolButton4_Click uses every grid row and
 * writes nothing. Both read the form state udi_Udi_Sc_DetailList, udi_Udi_Sc, the b_ flags and
 * ischeck, so these must be set before either button is used.
 */
using Entitys;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_SCDYForm : UIForm
    {
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // The combo's text is later used as the DName in the template query, so an empty text
            // is rejected before any database work starts.
            if (((UIComboDataGridView)uiComboDataGridView2).Text.ToString().IsNullOrEmpty())
            {
                // The error tip is shown and the handler returns at once, so nothing is saved or
                // previewed.
                ShowErrorTip("请选择打印模板！");
                return;
            }

            // An empty grid falls through with no message at all; only a grid that has rows but
            // none ticked reaches the error tip further down.
            if (uiDataGridView1.Rows.Count > 0)
            {
                // Collects the detail objects bound to ticked rows, in grid order, which is also
                // the order of the rows in the print table.
                List<udi_udi_sc_detail> s_list = new List<udi_udi_sc_detail>();
                foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                {
                    // The DataBoundItem is read for every row, but it is only kept when the row's
                    // selection cell is ticked.
                    udi_udi_sc_detail item = dr.DataBoundItem as udi_udi_sc_detail;
                    var data = dr;
                    // The null test runs first, so a row whose 选择 cell was never set counts as
                    // unticked. Otherwise ObjToBool turns the cell value into true or false.
                    if (data.Cells["选择"].Value != null && data.Cells["选择"].Value.ObjToBool())
                    {
                        s_list.Add(item);
                    }
                }

                // Only this handler has an explicit empty-selection branch; the print-all handler
                // has no counterpart.
                if (s_list.Count() > 0)
                {
                    // A new client is built on each click from the udi_cer_company_sqlconnection
                    // app setting. With IsAutoCloseConnection set, SqlSugar opens and closes the
                    // connection around each command, so nothing has to be disposed here.
                    SqlSugarClient DB = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // Storageable inserts or updates the ticked rows by primary key before
                    // printing, so the database holds what was previewed. The print-all handler
                    // skips this step.
                    DB.Storageable(s_list).ExecuteCommand();

                    //选中的模板
                    var dtemplate = DB.Queryable<dtemplate>().Where(it => it.DName == ((UIComboDataGridView)uiComboDataGridView2).Text.ToString()).First();

                    // The template's stored bytes are wrapped in a stream that goes, unread, to
                    // the preview dialog together with the table.
                    MemoryStream memoryStream = new MemoryStream(dtemplate.data);

                    //生成打印数据，table
                    DataTable dataTable = new DataTable();

                    // The loop below fills every column by exactly these names, so a renamed or
                    // removed column must be changed in both places. Every column is typed as
                    // string, so dates and numbers arrive already formatted.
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

                    // The four product fields are looked up once, only when their b_ flag is set,
                    // and stay empty otherwise. They are keyed by the DI of the first entry of
                    // udi_Udi_Sc_DetailList, not by the selected rows. Every printed row therefore
                    // gets the same values, and that list must have at least one entry.
                    string CPMCTYMC = "";
                    if (b_CPMCTYMC)
                    {
                        CPMCTYMC = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC");
                    }
                    string GGXH = "";
                    if (b_GGXH)
                    {
                        GGXH = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH");
                    }
                    string ZCZBHHZBAPZBH = "";
                    if (b_ZCZBHHZBAPZBH)
                    {
                        ZCZBHHZBAPZBH = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH");
                    }
                    string BZNHXYJCPBSSL = "";
                    if (b_BZNHXYJCPBSSL)
                    {
                        BZNHXYJCPBSSL = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL");
                    }

                    // The inbox serial lookup list is built once from the whole selection before
                    // the loop. GetInboxSn then resolves each row against it by its full UDI
                    // string.
                    var viewlist = AnalysisUDI.GetInboxSnList(s_list);

                    // Extra DI data is fetched for the same first-list DI. When no row matches,
                    // di_ex is null and all ten custom values fall back to empty strings.
                    var di_ex = DB.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                    // Each custom value uses two fallbacks: empty when the record is missing, and
                    // empty when that single field is null.
                    var di_ex_1 = di_ex != null ? di_ex.diex1 ?? "" : "";
                    var di_ex_2 = di_ex != null ? di_ex.diex2 ?? "" : "";
                    var di_ex_3 = di_ex != null ? di_ex.diex3 ?? "" : "";
                    var di_ex_4 = di_ex != null ? di_ex.diex4 ?? "" : "";
                    var di_ex_5 = di_ex != null ? di_ex.diex5 ?? "" : "";
                    var di_ex_6 = di_ex != null ? di_ex.diex6 ?? "" : "";
                    var di_ex_7 = di_ex != null ? di_ex.diex7 ?? "" : "";
                    var di_ex_8 = di_ex != null ? di_ex.diex8 ?? "" : "";
                    var di_ex_9 = di_ex != null ? di_ex.diex9 ?? "" : "";
                    var di_ex_10 = di_ex != null ? di_ex.diex10 ?? "" : "";

                    // Builds one table row per selected detail, in selection order.
                    for (int i = 0; i < s_list.Count; i++)
                    {                        
                        DataRow dataRow = dataTable.NewRow();
                        // The DI is written with an (01) prefix. An empty DI leaves the cell empty
                        // instead of writing the bare prefix.
                        dataRow["DI"] = s_list[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + s_list[i].udi_udi_sc_detail_01;
                        // Only the separator character 0x1D is swapped; the rest of the UDI string
                        // is copied unchanged.
                        dataRow["UDI码"] = s_list[i].udi_udi_sc_detail_udi.Replace("\x001d", "#");//UDI标准的分隔符 条码不好识别 所以替换成#号
                        // Only null is tested here, so an empty batch string still yields the bare
                        // text (10). The DI and date cells use IsNullOrEmpty instead.
                        dataRow["生产批次"] = s_list[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + s_list[i].udi_udi_sc_detail_10;
                        // The unprefixed copy receives the raw value, with no empty-string
                        // fallback.
                        dataRow["生产批次(无标识符)"] = s_list[i].udi_udi_sc_detail_10;
                        // The prefixed date uses yyMMdd, a two-digit year followed by month and
                        // day, six digits after (11). The three following cells format the same
                        // date as yyyy.MM.dd, yyyy-MM-dd and the 年月日 form, and each is empty when
                        // the date text is empty.
                        dataRow["生产日期"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                        dataRow["生产日期(yyyy.MM.dd)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                        dataRow["生产日期(yyyy-MM-dd)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                        dataRow["生产日期(年月日)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                        // The expiry date follows the same pattern as the production date, with a
                        // (17) prefix and yyMMdd, and the same empty rule.
                        dataRow["失效日期"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                        dataRow["失效日期(yyyy.MM.dd)"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");                        
                        dataRow["失效日期(yyyy-MM-dd)"]=s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                        dataRow["失效日期(年月日)"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                        // The serial number, like the batch, is tested only for null, so an empty
                        // string yields the bare text (21).
                        dataRow["序列号"] = s_list[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + s_list[i].udi_udi_sc_detail_21;
                        dataRow["序列号(无标识符)"] = s_list[i].udi_udi_sc_detail_21;
                        dataRow["生产日期(yyyyMMdd)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                        dataRow["失效日期(yyyyMMdd)"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                        // The sterilisation date and batch come from the header object udi_Udi_Sc,
                        // so they are the same on every row. Unlike the detail dates, this value
                        // has no empty check before Convert.ToDateTime.
                        dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                        dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                        // These five cells are each pulled out of the full UDI string by
                        // GetUDIExtStringPart, using the key given as its second argument. The
                        // column names repeat those keys.
                        dataRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "30");
                        dataRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "8012");
                        dataRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "91");
                        dataRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "92");
                        dataRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "240");
                        //厂商信息                        
                        dataRow["产品名称"] = CPMCTYMC;
                        // The product fields repeat the values looked up once before the loop.
                        dataRow["规格型号"] = GGXH;
                        dataRow["注册证编号"] = ZCZBHHZBAPZBH;
                        dataRow["包装数量"] = BZNHXYJCPBSSL;
                        // Two columns are filled from the same exdata_1 field, so a template can
                        // bind either name; exdata_2 feeds the special date column.
                        dataRow["拓展信息1"] = s_list[i].exdata_1 ?? "";
                        dataRow["商品条码"] = s_list[i].exdata_1 ?? "";
                        dataRow["生产日期(特殊)"] = s_list[i].exdata_2 ?? "";
                        // Looks up this row's UDI in the list built before the loop.
                        dataRow["内盒序列号"] = AnalysisUDI.GetInboxSn(viewlist, s_list[i].udi_udi_sc_detail_udi);
                        // The ten custom columns repeat the per-DI values read once before the
                        // loop.
                        dataRow["DI自定义1"] = di_ex_1;
                        dataRow["DI自定义2"] = di_ex_2;
                        dataRow["DI自定义3"] = di_ex_3;
                        dataRow["DI自定义4"] = di_ex_4;
                        dataRow["DI自定义5"] = di_ex_5;
                        dataRow["DI自定义6"] = di_ex_6;
                        dataRow["DI自定义7"] = di_ex_7;
                        dataRow["DI自定义8"] = di_ex_8;
                        dataRow["DI自定义9"] = di_ex_9;
                        dataRow["DI自定义10"] = di_ex_10;
                        // PI joins the cells already written above, in this order: production
                        // date, expiry date, batch, serial. It has to come after them. For
                        // example, with both dates empty, batch A1 and serial 7, PI is
                        // (10)A1(21)7.
                        dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                        // Keeps the part of the UDI before the first 0x1D separator. A UDI with no
                        // separator is copied whole.
                        dataRow["UDI码(无序列号)"] = s_list[i].udi_udi_sc_detail_udi.Split('\x001d')[0];
                        dataTable.Rows.Add(dataRow);
                    }
                    // The preview is modal, so this handler does not return until the dialog is
                    // closed.
                    bar_preview bar_Preview = new bar_preview(ischeck, memoryStream, dataTable);
                    bar_Preview.ShowDialog();
                }
                else
                {
                    // Reached when the grid has rows but none is ticked.
                    ShowErrorTip("请选择需要打印的数据！");
                }
            }

        }

        //打印全部
        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            // The print-all path applies the same template check as the selected-rows handler
            // before touching the database.
            if (((UIComboDataGridView)uiComboDataGridView2).Text.ToString().IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            // As in the other handler, an empty grid ends the click with no message.
            if (uiDataGridView1.Rows.Count > 0)
            {
                // Every grid row is taken, whatever its selection cell says, and nothing is
                // written back to the database first.
                List<udi_udi_sc_detail> s_list = new List<udi_udi_sc_detail>();
                foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                {
                    udi_udi_sc_detail item = dr.DataBoundItem as udi_udi_sc_detail;
                    // The bound item is added as it is, with no filter, so the table gets one row
                    // per grid row.
                    s_list.Add(item);
                }

                // The client is configured the same way as in the selected-rows handler; here it
                // is only used for reads.
                SqlSugarClient DB = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });


                //选中的模板
                var dtemplate = DB.Queryable<dtemplate>().Where(it => it.DName == ((UIComboDataGridView)uiComboDataGridView2).Text.ToString()).First();
                // Template bytes are wrapped for the preview dialog exactly as in the
                // selected-rows handler.
                MemoryStream memoryStream = new MemoryStream(dtemplate.data);

                //生成打印数据，table
                DataTable dataTable = new DataTable();

                // The column set and order match the selected-rows handler, so templates bind the
                // same names from either button.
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

                // The product fields are again keyed by the first entry of udi_Udi_Sc_DetailList
                // and gated by the b_ flags.
                string CPMCTYMC = "";
                if (b_CPMCTYMC)
                {
                    CPMCTYMC = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC");
                }
                string GGXH = "";
                if (b_GGXH)
                {
                    GGXH = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH");
                }
                string ZCZBHHZBAPZBH = "";
                if (b_ZCZBHHZBAPZBH)
                {
                    ZCZBHHZBAPZBH = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH");
                }
                string BZNHXYJCPBSSL = "";
                if (b_BZNHXYJCPBSSL)
                {
                    BZNHXYJCPBSSL = AnalysisUDI.GetUDIInfo(this.udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL");
                }


                // Built from all grid rows here, so inbox serials are resolved across the whole
                // list instead of a subset.
                var viewlist = AnalysisUDI.GetInboxSnList(s_list);


                // Custom DI values follow the same lookup and the same empty fallbacks as in the
                // selected-rows handler.
                var di_ex = DB.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                var di_ex_1 = di_ex != null ? di_ex.diex1 ?? "" : "";
                var di_ex_2 = di_ex != null ? di_ex.diex2 ?? "" : "";
                var di_ex_3 = di_ex != null ? di_ex.diex3 ?? "" : "";
                var di_ex_4 = di_ex != null ? di_ex.diex4 ?? "" : "";
                var di_ex_5 = di_ex != null ? di_ex.diex5 ?? "" : "";
                var di_ex_6 = di_ex != null ? di_ex.diex6 ?? "" : "";
                var di_ex_7 = di_ex != null ? di_ex.diex7 ?? "" : "";
                var di_ex_8 = di_ex != null ? di_ex.diex8 ?? "" : "";
                var di_ex_9 = di_ex != null ? di_ex.diex9 ?? "" : "";
                var di_ex_10 = di_ex != null ? di_ex.diex10 ?? "" : "";
                // The row filling below matches the selected-rows loop cell for cell, so a change
                // to one loop must be made in the other as well.
                for (int i = 0; i < s_list.Count; i++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    // An empty DI again yields an empty cell rather than a bare (01).
                    dataRow["DI"] = s_list[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + s_list[i].udi_udi_sc_detail_01;
                    dataRow["UDI码"] = s_list[i].udi_udi_sc_detail_udi.Replace("\x001d", "#");//UDI标准的分隔符 条码不好识别 所以替换成#号
                    // An empty batch string, being non-null, still produces the bare (10) prefix.
                    dataRow["生产批次"] = s_list[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + s_list[i].udi_udi_sc_detail_10;
                    dataRow["生产批次(无标识符)"] = s_list[i].udi_udi_sc_detail_10;
                    // The prefixed date uses a two-digit year (yyMMdd); the longer forms follow
                    // with the same empty check.
                    dataRow["生产日期"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    dataRow["生产日期(yyyy.MM.dd)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    dataRow["生产日期(yyyy-MM-dd)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    dataRow["生产日期(年月日)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    dataRow["失效日期"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    dataRow["失效日期(yyyy.MM.dd)"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd"); 
                    dataRow["失效日期(yyyy-MM-dd)"]=s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    dataRow["失效日期(年月日)"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    dataRow["序列号"] = s_list[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + s_list[i].udi_udi_sc_detail_21;
                    dataRow["序列号(无标识符)"] = s_list[i].udi_udi_sc_detail_21;
                    dataRow["生产日期(yyyyMMdd)"] = s_list[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    dataRow["失效日期(yyyyMMdd)"] = s_list[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(s_list[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    // The header-level sterilisation fields are repeated on every row, with no
                    // empty check on the date.
                    dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                    dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                    dataRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "30");
                    dataRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "8012");
                    dataRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "91");
                    dataRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "92");
                    dataRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(s_list[i].udi_udi_sc_detail_udi, "240");
                    dataRow["产品名称"] = CPMCTYMC;
                    dataRow["规格型号"] = GGXH;
                    dataRow["注册证编号"] = ZCZBHHZBAPZBH;
                    dataRow["包装数量"] = BZNHXYJCPBSSL;
                    dataRow["拓展信息1"] = s_list[i].exdata_1 ?? "";
                    // Both columns read exdata_1, as in the selected-rows handler.
                    dataRow["商品条码"] = s_list[i].exdata_1 ?? "";
                    dataRow["生产日期(特殊)"] = s_list[i].exdata_2 ?? "";
                    dataRow["内盒序列号"] = AnalysisUDI.GetInboxSn(viewlist, s_list[i].udi_udi_sc_detail_udi);
                    dataRow["DI自定义1"] = di_ex_1;
                    dataRow["DI自定义2"] = di_ex_2;
                    dataRow["DI自定义3"] = di_ex_3;
                    dataRow["DI自定义4"] = di_ex_4;
                    dataRow["DI自定义5"] = di_ex_5;
                    dataRow["DI自定义6"] = di_ex_6;
                    dataRow["DI自定义7"] = di_ex_7;
                    dataRow["DI自定义8"] = di_ex_8;
                    dataRow["DI自定义9"] = di_ex_9;
                    dataRow["DI自定义10"] = di_ex_10;
                    // Must stay after the date, batch and serial cells, because it reads their
                    // formatted text from this same row.
                    dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                    // Splits on the 0x1D separator and keeps the first segment.
                    dataRow["UDI码(无序列号)"] = s_list[i].udi_udi_sc_detail_udi.Split('\x001d')[0];
                    dataTable.Rows.Add(dataRow);
                }
                // Opens the same modal preview with the full-list table.
                bar_preview bar_Preview = new bar_preview(ischeck, memoryStream, dataTable);
                bar_Preview.ShowDialog();
            }
        }



    }
}

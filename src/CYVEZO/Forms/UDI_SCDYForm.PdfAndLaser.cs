/*
 * Turns the production UDI detail rows checked in the grid into either a PDF label export or a
 * laser-marking run. The print handler collects the checked rows and loads a report layout, chosen
 * by template name, from MySQL. It fills a DataTable with one row per detail and exports the
 * rendered report to a timestamped PDF. The marking handler hands the checked rows' serial numbers
 * to a UDI_RES_CONN2 dialog, flags the reported successes as "已喷码", saves them and rebinds the
 * grid, and can re-check the unfinished rows for a second pass. Both handlers select rows through
 * the "选择" column and read the form's udi_Udi_Sc_DetailList and udi_Udi_Sc fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.Drawing;
using SqlSugar;
using SqlSugar.Extensions;
using Entitys;
using DevExpress.XtraReports;
using CYVEZO.Utilities;
using DevExpress.XtraReports.UI;
using System.Diagnostics;
using Sunny.UI;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 程序功能：生产UDI打印喷印窗体
    /// </summary>
    public partial class UDI_SCDYForm : UIForm
    {
        /// <summary>
        /// Print-to-PDF handler: it needs a template name in the combo and at least one checked row
        /// before it touches the database.
        /// </summary>
        private void uiSymbolButton13_Click(object sender, EventArgs e)
        {
            if (uiComboDataGridView2.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }
            // An empty grid returns silently, with no tip, unlike the no-selection case below.
            if (uiDataGridView1.Rows.Count < 1) return;
            List<udi_udi_sc_detail> udi_Udi_Sc_DetailListTemp = new List<udi_udi_sc_detail>();
            foreach (DataGridViewRow dataGridViewRow in uiDataGridView1.Rows)
            {
                udi_udi_sc_detail udi_Udi_Sc_Detail = dataGridViewRow.DataBoundItem as udi_udi_sc_detail;
                DataGridViewRow dgr = dataGridViewRow as DataGridViewRow;
                // A row counts as chosen only when its check cell holds a value that ObjToBool
                // turns into true; null cells are skipped before conversion.
                if (dgr.Cells["选择"].Value != null && dgr.Cells["选择"].Value.ObjToBool())
                {
                    udi_Udi_Sc_DetailListTemp.Add(udi_Udi_Sc_Detail);
                }
            }
            if (udi_Udi_Sc_DetailListTemp.Count() < 1)
            {
                ShowErrorTip("请选择需要打印的数据！");
                return;
            }

            // A fresh client is built on every click from the udi_cer_company_sqlconnection app
            // setting; IsAutoCloseConnection makes SqlSugar close the connection after each query.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            // The template is matched by its DName against the combo's text, and First takes the
            // first match if several templates share that name.
            dtemplate dtemplate = db.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text).First();

            // The template's data bytes hold the serialized report layout that LoadLayout reads
            // further down.
            MemoryStream ms = new MemoryStream(dtemplate.data);
            // The report binds its fields to these column names, so renaming or removing a column
            // leaves any template that uses it with an empty field.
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
            dataTable.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));//本系统该列为拓展信息2
            dataTable.Columns.Add(new DataColumn("内盒序列号", typeof(string)));

            // The ten DI custom columns are filled from one di_ex record, looked up once before
            // the row loop.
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

            // Product name, model, registration number and package quantity come from the first
            // entry of udi_Udi_Sc_DetailList, not from the checked rows, and each is looked up
            // only when its b_ flag is set, else it stays empty; the values repeat on every row.
            string CPMCTYMC = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
            string GGXH = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
            string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            // The inbox serial data is built once from the checked rows and then searched per row
            // by full UDI string when 内盒序列号 is filled.
            var view_Udi_Udi_Sc_Detail2List = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailListTemp);

            // The di_ex record is keyed by the first detail's DI; a missing record or a null field
            // both give an empty string, so the DI custom columns never receive null.
            di_ex di_ex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
            var DIZDY1 = di_ex == null ? "" : (di_ex.diex1 == null ? "" : di_ex.diex1);
            var DIZDY2 = di_ex == null ? "" : (di_ex.diex2 == null ? "" : di_ex.diex2);
            var DIZDY3 = di_ex == null ? "" : (di_ex.diex3 == null ? "" : di_ex.diex3);
            var DIZDY4 = di_ex == null ? "" : (di_ex.diex4 == null ? "" : di_ex.diex4);
            var DIZDY5 = di_ex == null ? "" : (di_ex.diex5 == null ? "" : di_ex.diex5);
            var DIZDY6 = di_ex == null ? "" : (di_ex.diex6 == null ? "" : di_ex.diex6);
            var DIZDY7 = di_ex == null ? "" : (di_ex.diex7 == null ? "" : di_ex.diex7);
            var DIZDY8 = di_ex == null ? "" : (di_ex.diex8 == null ? "" : di_ex.diex8);
            var DIZDY9 = di_ex == null ? "" : (di_ex.diex9 == null ? "" : di_ex.diex9);
            var DIZDY10 = di_ex == null ? "" : (di_ex.diex10 == null ? "" : di_ex.diex10);

            // One table row per checked detail, in grid order, so the report prints labels in that
            // order.
            for (int i = 0; i < udi_Udi_Sc_DetailListTemp.Count; i++)
            {
                DataRow dataRow = dataTable.NewRow();
                // The DI is written in human-readable form with its "(01)" application identifier
                // in front, and it stays blank when the DI's string form is empty.
                dataRow["DI"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_01;
                // Character 29 is the ASCII group separator between variable-length UDI fields; it
                // is replaced with '#' so the separator shows up in printed text.
                dataRow["UDI码"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi.Replace((char)(29),'#');
                // Only a null lot gives an empty cell; an empty lot still yields the bare "(10)"
                // prefix. The next column carries the raw lot without the prefix.
                dataRow["生产批次"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_10;
                dataRow["生产批次(无标识符)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_10;
                // The date's string form is tested first, so a missing production date gives an
                // empty cell instead of a conversion. Otherwise the same date is written in
                // several layouts: six-digit yyMMdd after "(11)", dotted, dashed, Chinese and
                // eight-digit.
                dataRow["生产日期"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                dataRow["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dataRow["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dataRow["生产日期(年月日)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");


                // Expiry dates follow the same pattern as the production dates, with the "(17)"
                // identifier.
                dataRow["失效日期"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                dataRow["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dataRow["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dataRow["失效日期(年月日)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");

                // The serial gets the "(21)" identifier only when it is non-null, mirroring the
                // lot handling.
                dataRow["序列号"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_21;
                dataRow["序列号(无标识符)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_21;
                dataRow["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dataRow["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                // The sterilization date and lot come from the batch-level udi_Udi_Sc, so every
                // row in one export carries the same values.
                dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                // These columns pull the value of the named application identifier out of the full
                // UDI string, one call per identifier.
                dataRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi, "30");
                dataRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi, "8012");
                dataRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi, "91");
                dataRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi, "92");
                dataRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi, "240");


                dataRow["产品名称"] = CPMCTYMC;
                dataRow["规格型号"] = GGXH;
                dataRow["注册证编号"] = ZCZBHHZBAPZBH;
                dataRow["包装数量"] = BZNHXYJCPBSSL;
                // 拓展信息1 and 商品条码 both read exdata_1, so either column name in a template prints
                // the same text.
                dataRow["拓展信息1"] = udi_Udi_Sc_DetailListTemp[i].exdata_1 == null ? "" : udi_Udi_Sc_DetailListTemp[i].exdata_1;
                dataRow["商品条码"] = udi_Udi_Sc_DetailListTemp[i].exdata_1 == null ? "" : udi_Udi_Sc_DetailListTemp[i].exdata_1;
                dataRow["生产日期(特殊)"] = udi_Udi_Sc_DetailListTemp[i].exdata_2 == null ? "" : udi_Udi_Sc_DetailListTemp[i].exdata_2;
                dataRow["内盒序列号"] = AnalysisUDI.GetInboxSn(view_Udi_Udi_Sc_Detail2List,udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi);

                dataRow["DI自定义1"] = DIZDY1;
                dataRow["DI自定义2"] = DIZDY2;
                dataRow["DI自定义3"] = DIZDY3;
                dataRow["DI自定义4"] = DIZDY4;
                dataRow["DI自定义5"] = DIZDY5;
                dataRow["DI自定义6"] = DIZDY6;
                dataRow["DI自定义7"] = DIZDY7;
                dataRow["DI自定义8"] = DIZDY8;
                dataRow["DI自定义9"] = DIZDY9;
                dataRow["DI自定义10"] = DIZDY10;

                // PI joins the already prefixed production date, expiry, lot and serial in that
                // order, and blank parts drop out; for example, lot A1 and serial 0001 with no
                // dates give "(10)A1(21)0001".
                dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                // Split keeps the text before the first group separator; a UDI without a separator
                // comes back whole.
                dataRow["UDI码(无序列号)"] = udi_Udi_Sc_DetailListTemp[i].udi_udi_sc_detail_udi.Split((char)(29))[0];
                dataTable.Rows.Add(dataRow);
            }
            // This tip appears before the report is built, each time the export runs.
            ShowInfoTip("该功能不支持宋体和部分自定义字体");
            // The order matters here: load the layout, set the DataSource, then call
            // CreateDocument so the pages are generated from the filled table before export.
            XtraReport xtraReport = new XtraReport();
            xtraReport.LoadLayout(ms);
            xtraReport.DataSource = dataTable;
            xtraReport.CreateDocument();
            // Turning off the margins warning keeps the export from stopping on a layout whose
            // margins exceed the printable area.
            xtraReport.PrintingSystem.ShowMarginsWarning = false;
            // 获取应用程序所在的目录
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            // 定义要创建的文件夹路径
            string folderPath = Path.Combine(appPath, "标签导出");
            // 创建文件夹
            Directory.CreateDirectory(folderPath);
            // The file name has one-second resolution under the 标签导出 folder next to the
            // executable; CreateDirectory does nothing if the folder already exists.
            string filePath = Path.Combine(folderPath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf");
            xtraReport.ExportToPdf(filePath);
            // Opens the exported PDF with the viewer that the system associates with the file
            // type.
            Process.Start(filePath);
        }


        // 递归函数用于设置所有控件的字体
        private void SetFontRecursive(XRControl c, Font font)
        {
            // Sets the font on this control, then walks its Controls depth-first, so every nested
            // band, panel or cell under the starting control ends up with the same font.
            c.Font = font;
            // 对于容器类控件，递归设置其子控件的字体
            foreach (XRControl control in c.Controls)
            {
                SetFontRecursive(control, font);
            }
        }

        /// <summary>
        /// Laser-marking handler; like printing, it returns silently on an empty grid and shows a
        /// tip when nothing is checked.
        /// </summary>
        private void btnConnectRes_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.Rows.Count < 1) return;
            List<udi_udi_sc_detail> udi_Udi_Sc_DetailListTemp = new List<udi_udi_sc_detail>();
            foreach (DataGridViewRow dataGridViewRow in uiDataGridView1.Rows)
            {
                udi_udi_sc_detail udi_Udi_Sc_Detail = dataGridViewRow.DataBoundItem as udi_udi_sc_detail;
                DataGridViewRow dgr = dataGridViewRow as DataGridViewRow;
                if (dgr.Cells["选择"].Value != null && dgr.Cells["选择"].Value.ObjToBool())
                {
                    udi_Udi_Sc_DetailListTemp.Add(udi_Udi_Sc_Detail);
                }
            }
            if (udi_Udi_Sc_DetailListTemp.Count() < 1)
            {
                ShowErrorTip("请选择需要喷印的数据！");
                return;
            }
            // Both incoming lists get the same serial numbers in the same order, taken from the
            // checked rows.
            UDI_RES_CONN2 uDI_RES_CONN2 = new UDI_RES_CONN2();
            foreach (udi_udi_sc_detail udi_Udi_Sc_Detail in udi_Udi_Sc_DetailListTemp)
            {
                uDI_RES_CONN2.strIncomingAll1.Add(udi_Udi_Sc_Detail.udi_udi_sc_detail_21);
            }
            foreach (udi_udi_sc_detail udi_Udi_Sc_Detail in udi_Udi_Sc_DetailListTemp)
            {
                uDI_RES_CONN2.strIncomingAll2.Add(udi_Udi_Sc_Detail.udi_udi_sc_detail_21);
            }

            // The batch passed to the dialog is the first checked row's lot, even if the checked
            // rows span several lots.
            uDI_RES_CONN2.batch = udi_Udi_Sc_DetailListTemp[0].udi_udi_sc_detail_10;

            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            // Here di_ex is looked up by the DI shown in uiComboDataGridView1, not by the detail
            // list's first DI as in the print path. mode and module are copied only when diex3 is
            // non-null, so diex4 alone has no effect.
            di_ex di_ex = db.Queryable<di_ex>().Where(it => it.di == uiComboDataGridView1.Text).First();
            if (di_ex != null && di_ex.diex3 != null)
            {
                uDI_RES_CONN2.mode = di_ex.diex3;
                uDI_RES_CONN2.module = di_ex.diex4;
            }
            // ShowDialog blocks until the marking dialog closes; afterwards strIncomingAllS holds
            // the serials reported as done and strIncomingAllE those left unfinished.
            uDI_RES_CONN2.ShowDialog();
            uiSymbolButton10.Text = "选取";
            List<udi_udi_sc_detail> udi_Udi_Sc_DetailListTempTemp = new List<udi_udi_sc_detail>();
            if (uDI_RES_CONN2.strIncomingAllS.Count > 0)
            {
                foreach (DataGridViewRow dgr in uiDataGridView1.Rows)
                {
                    // A row is flagged only when it is checked, has no extension info yet and its
                    // serial is in the success list, so rows that were already marked are not
                    // written again.
                    if (dgr.Cells["选择"].Value.ObjToBool() && (dgr.Cells["拓展信息1"].Value ?? "").ToString() == "" && uDI_RES_CONN2.strIncomingAllS.Contains((dgr.Cells["序列号"].Value ?? "").ToString()))
                    {
                        udi_udi_sc_detail udi_Udi_Sc_Detail = dgr.DataBoundItem as udi_udi_sc_detail;
                        // The bound object is changed directly, so the rebinding below shows "已喷码"
                        // without reloading from the database.
                        udi_Udi_Sc_Detail.exdata_1 = "已喷码";
                        udi_Udi_Sc_DetailListTempTemp.Add(udi_Udi_Sc_Detail);
                    }
                }
            }

            // Only the newly flagged details go into this update.
            db.Updateable(udi_Udi_Sc_DetailListTempTemp).ExecuteCommand();
            // Clearing DataSource before setting it again forces the grid to rebuild its rows from
            // the list. The 序号 cells are then renumbered from 1 because they are not part of the
            // bound data.
            uiDataGridView1.DataSource = null;
            uiDataGridView1.DataSource = udi_Udi_Sc_DetailList;
            foreach (DataGridViewRow dgr in uiDataGridView1.Rows)
            {
                dgr.Cells["序号"].Value = dgr.Index + 1;
            }
            // When some serials are unfinished and the user agrees, every check is cleared and
            // only the rows with those serials are re-checked, so pressing the button again
            // retries just them.
            if (uDI_RES_CONN2.strIncomingAllE.Count > 0)
            {
                if (ShowAskDialog("存在未完成项，是否补打？"))
                {
                    foreach (DataGridViewRow dgr in uiDataGridView1.Rows)
                    {
                        dgr.Cells["选择"].Value = false;
                    }
                    for (int i = 0; i < uDI_RES_CONN2.strIncomingAllE.Count; i++)
                    {
                        string str = uDI_RES_CONN2.strIncomingAllE[i];
                        // The inner loop stops at the first row whose serial matches, so a
                        // duplicated serial re-checks only its first occurrence.
                        for (int j = 0; j < uiDataGridView1.Rows.Count; j++)
                        {
                            if (uiDataGridView1.Rows[j].Cells["序列号"].Value.ToString() == str)
                            {
                                uiDataGridView1.Rows[j].Cells["选择"].Value = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// Stores the chosen printer under sc_print_printer, saves only modified settings, and
        /// refreshes appSettings so later ConfigurationManager.AppSettings reads return the new
        /// value.
        /// </summary>
        private void cbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbPrinter.Text = cbPrinter.SelectedItem.ToString();
            config.AppSettings.Settings["sc_print_printer"].Value = cbPrinter.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit Dispose, then lets the base
            // form free its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

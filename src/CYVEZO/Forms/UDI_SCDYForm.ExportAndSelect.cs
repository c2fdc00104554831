/*
 * Handles the batch detail grid on this form: it prints checked rows through a stored label
 * template, exports detail lists to Excel or a text file, and bulk-selects rows by range. It also
 * writes a config flag, restarts an external display program and hands the checked rows back
 * before closing. The print handler uses state set elsewhere on the form: udi_Udi_Sc_DetailList,
 * whose first element supplies the DI for the product lookups; the header record udi_Udi_Sc; and
 * the b_ flags that switch those lookups on. Both Excel exports read every element of
 * udi_Udi_Sc_DetailList, not only the checked grid rows. The text export and the selection
 * handlers work directly on the grid cells.
 */
using Aspose.Cells;
using Entitys;
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using CYVEZO;
using CYVEZO.Forms;
using CYVEZO.Utilities;
using Excel = Microsoft.Office.Interop.Excel;

namespace CYVEZO.Forms
{
    public partial class UDI_SCDYForm : UIForm
    {
        /// <summary>
        /// Checks that a template is chosen and collects the checked rows. It saves those rows to
        /// MySQL, loads the template by name and builds a string-only DataTable whose column names
        /// are the fields the template binds to. The table and the template bytes then go to a
        /// modal preview.
        /// </summary>
        private void uiSymbolButton6_Click(object sender, EventArgs e)
        {
            // The combo text is the template name matched against DName below.
            if (uiComboDataGridView2.Text.ToString().IsNullOrEmpty())
            {
                this.ShowErrorTip("请选择打印模板！");
                return;
            }
            // With an empty grid the handler does nothing and shows no message.
            if (uiDataGridView1.Rows.Count > 0)
            {
                List<udi_udi_sc_detail> UdiScDetailList = new List<udi_udi_sc_detail>();
                foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                {
                    // A row whose bound item is not a udi_udi_sc_detail gives null here.
                    udi_udi_sc_detail ItemDetail = dr.DataBoundItem as udi_udi_sc_detail;
                    DataGridViewRow row = dr;
                    // A row counts as selected only when its 选择 cell is non-null and converts to
                    // true through ObjToBool.
                    if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ObjToBool())
                    {
                        UdiScDetailList.Add(ItemDetail);
                    }
                }
                if (UdiScDetailList.Count() == 0)
                {
                    this.ShowErrorTip("请选择需要打印的数据！");
                    return;
                }
                else
                {
                    // A new client is built on each click from the udi_cer_company_sqlconnection
                    // app setting. IsAutoCloseConnection closes the connection after each command,
                    // so nothing has to be disposed here.
                    var db1 = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,//数据库类型
                        IsAutoCloseConnection = true,//不设置为true要手动释放,默认false
                    });
                    // SqlSugar Storageable decides per entity whether to insert or update by
                    // primary key. The checked rows are written before printing, so their current
                    // values are stored even if the preview is cancelled.
                    db1.Storageable<udi_udi_sc_detail>(UdiScDetailList).ExecuteCommand();
                    //获取打印模板
                    dtemplate template = db1.Queryable<dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
                    // The template's stored bytes are wrapped in a stream that the preview dialog
                    // reads as the label layout.
                    MemoryStream dt = new MemoryStream(template.data);



                    // Each column is typed as string, so every date and code below is
                    // pre-formatted text. Renaming a column breaks any template field bound to the
                    // old name.
                    DataTable dTable = new DataTable();
                    dTable.Columns.Add(new DataColumn("DI", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("UDI码", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产批次", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产批次(无标识符)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产日期", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产日期(年月日)", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("失效日期", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("失效日期(年月日)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("序列号", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("序列号(无标识符)", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("灭菌批号", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("项目数量(30)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("软件版本号(8012)", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("公司内部信息(91)", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("公司内部信息(92)", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("UDI信息(240)", System.Type.GetType("System.String")));


                    dTable.Columns.Add(new DataColumn("产品名称", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("规格型号", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("注册证编号", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("包装数量", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("拓展信息1", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("商品条码", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("生产日期(特殊)", System.Type.GetType("System.String")));

                    dTable.Columns.Add(new DataColumn("内盒序列号", System.Type.GetType("System.String")));


                    dTable.Columns.Add(new DataColumn("DI自定义1", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义2", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义3", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义4", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义5", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义6", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义7", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义8", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义9", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("DI自定义10", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("PI", System.Type.GetType("System.String")));
                    dTable.Columns.Add(new DataColumn("UDI码(无序列号)", System.Type.GetType("System.String")));

                    // Product name, model, registration number and package quantity are looked up
                    // once, from the DI of the first element of udi_Udi_Sc_DetailList. Each lookup
                    // runs only when its b_ flag is set; otherwise the value is an empty string.
                    // The same four values are copied into every row.
                    string CpmctymcString = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                    string GgxhString = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                    string ZczbhZbapzbhString = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                    string BznhxyjcpbsslString = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                    // Inner-box serial data is built from the checked rows only. Each row then
                    // looks up its own value at the 内盒序列号 column.
                    List<AnalysisUDI.view_udi_udi_sc_detail2> InboxSnList = AnalysisUDI.GetInboxSnList(UdiScDetailList);

                    // Loads the extension record for that same first DI. When no record exists,
                    // the null-conditional chain below turns all ten custom fields into empty
                    // strings.
                    di_ex di = db1.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                    string diex1 = di?.diex1 ?? "";
                    string diex2 = di?.diex2 ?? "";
                    string diex3 = di?.diex3 ?? "";
                    string diex4 = di?.diex4 ?? "";
                    string diex5 = di?.diex5 ?? "";
                    string diex6 = di?.diex6 ?? "";
                    string diex7 = di?.diex7 ?? "";
                    string diex8 = di?.diex8 ?? "";
                    string diex9 = di?.diex9 ?? "";
                    string diex10 = di?.diex10 ?? "";
                    for (int i = 0; i < UdiScDetailList.Count; i++)
                    {
                        DataRow m_dNewRow = dTable.NewRow();
                        // An empty DI stays empty; otherwise the human-readable application
                        // identifier (01) is prefixed, as in the GS1 bracket notation.
                        m_dNewRow["DI"] = UdiScDetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : ("(01)" + UdiScDetailList[i].udi_udi_sc_detail_01);
                        // Character 29 is the ASCII group separator between variable-length
                        // fields. It is not printable, so it is shown as '#' on the label.
                        m_dNewRow["UDI码"] = UdiScDetailList[i].udi_udi_sc_detail_udi.Replace(((char)29).ToString(), "#");


                        // The (10) prefix is added only when the batch is not null, so an
                        // empty-string batch yields "(10)" alone. The no-identifier column below
                        // takes the raw value.
                        m_dNewRow["生产批次"] = UdiScDetailList[i].udi_udi_sc_detail_10 == null ? "" : ("(10)" + UdiScDetailList[i].udi_udi_sc_detail_10);
                        m_dNewRow["生产批次(无标识符)"] = UdiScDetailList[i].udi_udi_sc_detail_10;
                        // A null nullable date gives "" from ToString and so an empty cell.
                        // Otherwise yyMMdd gives six digits (two-digit year, month, day) after
                        // "(11)". The three columns below format the same date as dotted, dashed
                        // and 年月日 text.
                        m_dNewRow["生产日期"] = UdiScDetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : ("(11)" + Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd"));
                        m_dNewRow["生产日期(yyyy.MM.dd)"] = UdiScDetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                        m_dNewRow["生产日期(yyyy-MM-dd)"] = UdiScDetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                        m_dNewRow["生产日期(年月日)"] = UdiScDetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                        // Expiry date gets the same treatment, with the (17) identifier on the
                        // six-digit form.
                        m_dNewRow["失效日期"] = UdiScDetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : ("(17)" + Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd"));
                        m_dNewRow["失效日期(yyyy.MM.dd)"] = UdiScDetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                        m_dNewRow["失效日期(yyyy-MM-dd)"] = UdiScDetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                        m_dNewRow["失效日期(年月日)"] = UdiScDetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                        // Serial follows the batch rule: prefixed with (21) only when not null.
                        m_dNewRow["序列号"] = UdiScDetailList[i].udi_udi_sc_detail_21 == null ? "" : ("(21)" + UdiScDetailList[i].udi_udi_sc_detail_21);
                        m_dNewRow["序列号(无标识符)"] = UdiScDetailList[i].udi_udi_sc_detail_21;
                        m_dNewRow["生产日期(yyyyMMdd)"] = UdiScDetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                        m_dNewRow["失效日期(yyyyMMdd)"] = UdiScDetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(UdiScDetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                        // Sterilisation date and batch come from the header record, so they are
                        // identical on every row. This conversion runs even for a null date rather
                        // than leaving the cell empty.
                        m_dNewRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                        m_dNewRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;

                        // The (30), (8012), (91), (92) and (240) parts are read out of the full
                        // stored UDI string by AnalysisUDI, one identifier at a time.
                        m_dNewRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(UdiScDetailList[i].udi_udi_sc_detail_udi, "30");
                        m_dNewRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(UdiScDetailList[i].udi_udi_sc_detail_udi, "8012");

                        m_dNewRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(UdiScDetailList[i].udi_udi_sc_detail_udi, "91");
                        m_dNewRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(UdiScDetailList[i].udi_udi_sc_detail_udi, "92");

                        m_dNewRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(UdiScDetailList[i].udi_udi_sc_detail_udi, "240");

                        m_dNewRow["产品名称"] = CpmctymcString;
                        m_dNewRow["规格型号"] = GgxhString;
                        m_dNewRow["注册证编号"] = ZczbhZbapzbhString;
                        m_dNewRow["包装数量"] = BznhxyjcpbsslString;
                        m_dNewRow["拓展信息1"] = UdiScDetailList[i].exdata_1 ?? "";
                        // 商品条码 and 拓展信息1 are both filled from exdata_1.
                        m_dNewRow["商品条码"] = UdiScDetailList[i].exdata_1 ?? "";
                        m_dNewRow["生产日期(特殊)"] = UdiScDetailList[i].exdata_2 ?? "";

                        m_dNewRow["内盒序列号"] = AnalysisUDI.GetInboxSn(InboxSnList, UdiScDetailList[i].udi_udi_sc_detail_udi);

                        m_dNewRow["DI自定义1"] = diex1;
                        m_dNewRow["DI自定义2"] = diex2;
                        m_dNewRow["DI自定义3"] = diex3;
                        m_dNewRow["DI自定义4"] = diex4;
                        m_dNewRow["DI自定义5"] = diex5;
                        m_dNewRow["DI自定义6"] = diex6;
                        m_dNewRow["DI自定义7"] = diex7;
                        m_dNewRow["DI自定义8"] = diex8;
                        m_dNewRow["DI自定义9"] = diex9;
                        m_dNewRow["DI自定义10"] = diex10;
                        // Joins the already-prefixed production date, expiry date, batch and
                        // serial in that order; empty parts contribute nothing. For example, a row
                        // with batch A12, serial 0001 and no dates gives "(10)A12(21)0001".
                        m_dNewRow["PI"] = m_dNewRow["生产日期"].ToString() + m_dNewRow["失效日期"].ToString() + m_dNewRow["生产批次"].ToString() + m_dNewRow["序列号"].ToString();
                        // Keeps the UDI text up to the first group separator (0x1D); a UDI with no
                        // separator is kept whole.
                        m_dNewRow["UDI码(无序列号)"] = UdiScDetailList[i].udi_udi_sc_detail_udi.Split('\x001D')[0];


                        dTable.Rows.Add(m_dNewRow);
                    }
                    // The dialog receives the template stream and the filled table; ShowDialog
                    // blocks until it closes.
                    bar_preview_uv preview = new bar_preview_uv(dt, dTable);
                    preview.ShowDialog();
                }
            }


        }

        /// <summary>
        /// Exports every element of udi_Udi_Sc_DetailList with eight-digit dates and print and
        /// reprint counts. The result goes into a new single-sheet Excel workbook opened through
        /// COM interop and left visible for the user.
        /// </summary>
        private void uiSymbolButton7_Click(object sender, EventArgs e)
        {
            DataTable dtTable = new DataTable();

            dtTable.Columns.Add("DI", typeof(string));
            dtTable.Columns.Add("生产日期", typeof(string));
            dtTable.Columns.Add("失效日期", typeof(string));
            dtTable.Columns.Add("批号", typeof(string));
            dtTable.Columns.Add("序列号", typeof(string));
            dtTable.Columns.Add("UDI", typeof(string));
            dtTable.Columns.Add("打印次数", typeof(string));
            dtTable.Columns.Add("重打印次数", typeof(string));


            foreach (var item in udi_Udi_Sc_DetailList)
            {
                string udi_udi_sc_detail_11_str = "";
                string udi_udi_sc_detail_17_str = "";
                if (item.udi_udi_sc_detail_11 != null)
                {
                    // The yyyy/MM/dd text is cut at positions 0–4, 5–2 and 8–2 to get yyyyMMdd.
                    // These offsets assume a one-character date separator.
                    string udi_udi_sc_detail_11_str1 = ((DateTime)item.udi_udi_sc_detail_11).ToString("yyyy/MM/dd");
                    udi_udi_sc_detail_11_str = udi_udi_sc_detail_11_str1.Substring(0, 4) + udi_udi_sc_detail_11_str1.Substring(5, 2) + udi_udi_sc_detail_11_str1.Substring(8, 2);
                }
                if (item.udi_udi_sc_detail_17 != null)
                {
                    string udi_udi_sc_detail_17_str1 = ((DateTime)item.udi_udi_sc_detail_17).ToString("yyyy/MM/dd");
                    udi_udi_sc_detail_17_str = udi_udi_sc_detail_17_str1.Substring(0, 4) + udi_udi_sc_detail_17_str1.Substring(5, 2) + udi_udi_sc_detail_17_str1.Substring(8, 2);
                }
                // The array order must match the column order added above, because Rows.Add maps
                // values by position.
                dtTable.Rows.Add(
    new object[]{
                         item.udi_udi_sc_detail_01,
                        udi_udi_sc_detail_11_str,
                        udi_udi_sc_detail_17_str,
                        item.udi_udi_sc_detail_10,
                        item.udi_udi_sc_detail_21,
                        item.udi_udi_sc_detail_udi,
                        item.udi_udi_sc_detail_print_count,
                        item.udi_udi_sc_detail_reprint_count}
                    );

            }



            // Starts a new Excel process, which needs Excel installed. The handler never quits it;
            // the user is left with the open workbook.
            Excel.Application excelApp = new Excel.Application();
            excelApp.SheetsInNewWorkbook = 1;
            excelApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet sheetOne = (Excel.Worksheet)excelApp.ActiveWorkbook.Worksheets[1];
            sheetOne.Name = "信息表";
            // Row 1 of the sheet holds the column names; Excel cell indices are 1-based.
            for (int j = 0; j < dtTable.Columns.Count; j++)
            {
                for (int j2 = 0; j2 < dtTable.Columns.Count; j2++)
                {
                    sheetOne.Cells[1, j2 + 1] = dtTable.Columns[j2].ColumnName;
                }
            }
            for (int m = 0; m < dtTable.Rows.Count; m++)
            {
                for (int m2 = 0; m2 < dtTable.Columns.Count; m2++)
                {
                    // Data starts at sheet row 2. The leading apostrophe makes Excel store each
                    // value as text, which keeps leading zeros in DIs and digit-only dates.
                    sheetOne.Cells[m + 2, m2 + 1] = "'" + dtTable.Rows[m][m2].ToString();
                }
            }
            excelApp.Visible = true;
        }

        /// <summary>
        /// Mirrors the checkbox state into ischeck for use elsewhere on the form.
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
        /// Writes one human-readable UDI line per grid row (all rows, not only checked ones) to a
        /// chosen .txt file. Each line joins the bracketed DI, dates, batch and serial, then
        /// appends the extension part taken from the row's UDI cell.
        /// </summary>
        private void uiSymbolButton8_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            //设置文件类型 
            saveFileDialog1.Filter = @"文本文件(.txt)|*.txt";
            //设置默认文件类型显示顺序 
            saveFileDialog1.FilterIndex = 1;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName.Length > 0)
                {
                    // The false argument overwrites an existing file rather than appending.
                    StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false);
                    try
                    {
                        for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                        {
                            string udi_di = uiDataGridView1.Rows[i].Cells["di"].Value.ToString();
                            // The date cells are cast directly to DateTime, so an empty date cell
                            // throws. The catch block then shows the message, and lines already
                            // written stay in the file.
                            DateTime dateProd = (DateTime)uiDataGridView1.Rows[i].Cells["生产日期"].Value;
                            string udi_prod = dateProd.ToString("yyMMdd");
                            DateTime dateExpire = (DateTime)uiDataGridView1.Rows[i].Cells["失效日期"].Value;
                            string udi_expire = dateExpire.ToString("yyMMdd");
                            string udi_batchcode = (uiDataGridView1.Rows[i].Cells["批号"].Value.ToString());
                            string udi_sn = null;
                            if (uiDataGridView1.Rows[i].Cells["序列号"].Value != null)
                            {
                                udi_sn = (uiDataGridView1.Rows[i].Cells["序列号"].Value.ToString());
                            }
                            if (udi_di != string.Empty)
                            {
                                udi_di = "(01)" + udi_di;
                            }
                            // A formatted yyMMdd date is always six characters, so the (11) and
                            // (17) prefixes are always added here.
                            if (udi_prod != string.Empty)
                            {
                                udi_prod = "(11)" + udi_prod;
                            }
                            if (udi_expire != string.Empty)
                            {
                                udi_expire = "(17)" + udi_expire;
                            }
                            if (udi_batchcode != string.Empty)
                            {
                                udi_batchcode = "(10)" + udi_batchcode;
                            }
                            // Serial is the only optional part. When it is null it stays null, and
                            // string concatenation then treats it as empty.
                            if (udi_sn != null && udi_sn != string.Empty)
                            {
                                udi_sn = "(21)" + udi_sn;
                            }
                            // The extension part comes from the row's UDI cell; the same helper is
                            // called with "[" in the bracket export below.
                            string udi_str = udi_di+
                                                  udi_prod+ udi_expire+ udi_batchcode+ udi_sn +
                                                  AnalysisUDI.GetUDIExtString(uiDataGridView1.Rows[i].Cells["UDI"].Value.ToString(),"");
                            

                            sw.WriteLine(udi_str);

                        }
                    }
                    catch (Exception exp)
                    {
                        // An exception is reported to the user rather than rethrown, so the
                        // remaining rows are skipped.
                        ShowErrorTip(exp.Message);
                    }
                    finally
                    {
                        // Closing in finally releases the file even when a row fails.
                        sw.Close(); //是流的关闭
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every checked change, including unchecking, and always stores Qoc as "0". Save
        /// writes the modified app.config.
        /// </summary>
        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Writing the value assumes a Qoc key already exists in appSettings, since the indexer
            // is dereferenced directly.
            config.AppSettings.Settings["Qoc"].Value = "0";
            config.Save(ConfigurationSaveMode.Modified);
            //刷新，否则程序读取的还是之前的值（可能已装入内存）
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Counterpart of the handler above: it stores "1" on every checked change of this box.
        /// </summary>
        private void uiCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            config.AppSettings.Settings["Qoc"].Value = "1";
            config.Save(ConfigurationSaveMode.Modified);
            //刷新，否则程序读取的还是之前的值（可能已装入内存）
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Exports every element of udi_Udi_Sc_DetailList to a visible Excel sheet. Each field gets
        /// its own (xx)-prefixed column, and the UDI column holds a square-bracket form assembled
        /// from the parts.
        /// </summary>
        private void uiSymbolButton9_Click(object sender, EventArgs e)
        {
            DataTable dtTable = new DataTable();

            dtTable.Columns.Add("DI", typeof(string));
            dtTable.Columns.Add("生产日期", typeof(string));
            dtTable.Columns.Add("失效日期", typeof(string));
            dtTable.Columns.Add("批号", typeof(string));
            dtTable.Columns.Add("序列号", typeof(string));
            dtTable.Columns.Add("UDI", typeof(string));
            string targetstr = "";
            foreach (var item in udi_Udi_Sc_DetailList)
            {
                string udi_udi_sc_detail_11_str = "";
                string udi_udi_sc_detail_17_str = "";
                if (item.udi_udi_sc_detail_11 != null)
                {
                    string udi_udi_sc_detail_11_str1 = ((DateTime)item.udi_udi_sc_detail_11).ToString("yyyy/MM/dd");
                    // Substring(2, 2) keeps only the last two year digits, so the result is yyMMdd
                    // rather than the eight-digit form used in the earlier export.
                    udi_udi_sc_detail_11_str = udi_udi_sc_detail_11_str1.Substring(2, 2) + udi_udi_sc_detail_11_str1.Substring(5, 2) + udi_udi_sc_detail_11_str1.Substring(8, 2);
                }
                if (item.udi_udi_sc_detail_17 != null)
                {
                    string udi_udi_sc_detail_17_str1 = ((DateTime)item.udi_udi_sc_detail_17).ToString("yyyy/MM/dd");
                    udi_udi_sc_detail_17_str = udi_udi_sc_detail_17_str1.Substring(2, 2) + udi_udi_sc_detail_17_str1.Substring(5, 2) + udi_udi_sc_detail_17_str1.Substring(8, 2);
                }

                // [01] is always present. [11] and [17] are added only when the date is non-null;
                // [10] and [21] only when the value is neither null nor empty. For example, a DI
                // with batch A12 and no dates or serial gives "[01]" + DI + "[10]A12" plus any
                // extension part.
                targetstr = "[01]" + item.udi_udi_sc_detail_01 + (item.udi_udi_sc_detail_11 == null ? "" : "[11]") + udi_udi_sc_detail_11_str + (item.udi_udi_sc_detail_17 == null ? "" : "[17]") + udi_udi_sc_detail_17_str + (!StringEx.IsNullOrEmpty(item.udi_udi_sc_detail_10) ? "[10]" : "") + item.udi_udi_sc_detail_10 + (!StringEx.IsNullOrEmpty(item.udi_udi_sc_detail_21) ? "[21]" : "") + item.udi_udi_sc_detail_21 + AnalysisUDI.GetUDIExtString(item.udi_udi_sc_detail_udi, "[");
                // Unlike the bracket string, these columns always carry their prefix. A missing
                // date or serial therefore shows as "(11)", "(17)" or "(21)" alone.
                dtTable.Rows.Add(
    "(01)" + item.udi_udi_sc_detail_01,
                        "(11)" + udi_udi_sc_detail_11_str,
                        "(17)" + udi_udi_sc_detail_17_str,
                        "(10)" + item.udi_udi_sc_detail_10,
                        "(21)" + item.udi_udi_sc_detail_21,
                        targetstr);

            }



            Excel.Application excelApp = new Excel.Application();
            excelApp.SheetsInNewWorkbook = 1;
            excelApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet sheetOne = (Excel.Worksheet)excelApp.ActiveWorkbook.Worksheets[1];
            sheetOne.Name = "信息表";
            for (int j = 0; j < dtTable.Columns.Count; j++)
            {
                for (int j2 = 0; j2 < dtTable.Columns.Count; j2++)
                {
                    sheetOne.Cells[1, j2 + 1] = dtTable.Columns[j2].ColumnName;
                }
            }
            for (int m = 0; m < dtTable.Rows.Count; m++)
            {
                for (int m2 = 0; m2 < dtTable.Columns.Count; m2++)
                {
                    sheetOne.Cells[m + 2, m2 + 1] = "'" + dtTable.Rows[m][m2].ToString();
                }
            }
            excelApp.Visible = true;
        }
        
         /// <summary>
         /// The button caption stores the mode: "选取" checks rows, "取消" unchecks all. After a
         /// successful selection the caption switches to the other mode.
         /// </summary>
         private void uiSymbolButton10_Click(object sender, EventArgs e)
        {
            // Both range boxes must be filled, or both empty; exactly one filled is rejected
            // before any mode is checked.
            if ((txtStartPos.Text == "" && txtEndPos.Text != "") || (txtStartPos.Text != "" && txtEndPos.Text == ""))
            {
                this.ShowErrorTip("请输入打印起始行和结束行！");
                return;
            }
            if (uiSymbolButton10.Text == "选取")
            {
                if (txtStartPos.Text != "")
                {
                    // The key filters below keep these boxes to at most six digits, so typed input
                    // always parses and fits in an int.
                    int pos1 = int.Parse(txtStartPos.Text);
                    int pos2 = int.Parse(txtEndPos.Text);
                    // Positions are 1-based and inclusive. For example, start 3 and end 5 checks
                    // grid indices 2, 3 and 4; start 0 or an end past the last row is rejected.
                    if (pos1 < 1 || pos2 > uiDataGridView1.Rows.Count)
                    {
                        this.ShowErrorTip("请输入正确的打印起始行和结束行！");
                        return;
                    }
                    else if (pos1 > pos2)
                    {
                        this.ShowErrorTip("起始行大于结束行！");
                        return;
                    }
                    else
                    {
                        for (int i = pos1 - 1; i < pos2; i++)
                        {
                            uiDataGridView1.Rows[i].Cells["选择"].Value = true;
                        }
                        
                        // The boxes are cleared after a successful range selection, so the next
                        // click in 取消 mode unchecks everything.
                        txtStartPos.Text = "";
                        txtEndPos.Text = "";
                        uiSymbolButton10.Text="取消";
                    }
                }
                else
                {
                    // With both boxes empty, every row is checked.
                    foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                    {
                        dr.Cells["选择"].Value = true;
                    }
                    uiSymbolButton10.Text="取消";
                }           
            }
            else
            {
                // Cancel mode unchecks every row, not just a previously chosen range.
                foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                {
                    dr.Cells["选择"].Value = false;
                }
                uiSymbolButton10.Text="选取";
            }
        }

        private void txtStartPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace; it and the digits 0–9 are the only keys let through.
            if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9'))) e.Handled = true;
            // Once six characters are present, further digits are blocked, including when they
            // would replace selected text. Backspace always works.
            if (e.KeyChar != 8 && txtStartPos.Text.Length > 5) e.Handled = true;
        }

         private void txtEndPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9'))) e.Handled = true;
            // Same limits as the start box: digits and backspace only, six characters at most.
            if (e.KeyChar != 8 && txtEndPos.Text.Length > 5) e.Handled = true;
        }

       /// <summary>
       /// Restarts the external display program: any running process with that name is killed and
       /// awaited before a fresh copy starts.
       /// </summary>
       private void uiSymbolButton11_Click(object sender, EventArgs e)
        {
            string module1name = "展会看板";
            // The executable is expected in the 打印看板 folder under the application's startup
            // directory.
            string md1 = Path.Combine(Application.StartupPath, "打印看板", "展会看板.exe");

                Process[] pro2 = Process.GetProcessesByName(module1name);
                if (pro2.Length != 0)
                {
                    foreach (Process p in pro2)
                    {
                        p.Kill();
                        // Waiting for exit keeps the old instance from overlapping the new one
                        // started below.
                        p.WaitForExit();
                    }
                }
                // Process.Start throws if the executable is not found; nothing here catches it.
                Process.Start(md1);

        }

        /// <summary>
        /// Replaces udi_detail_list with the currently checked rows and then closes the form. Any
        /// earlier selection is discarded each time.
        /// </summary>
        private void uiSymbolButton12_Click(object sender, EventArgs e)
        {
            udi_detail_list = new List<udi_udi_sc_detail>();
            foreach (DataGridViewRow dr in uiDataGridView1.Rows)
            {
                udi_udi_sc_detail uploaditem = dr.DataBoundItem as udi_udi_sc_detail;
                DataGridViewRow row = dr;
                // The checked test is the same one the print handler uses, so both act on the same
                // rows.
                if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ObjToBool())
                {
                    udi_detail_list.Add(uploaditem);
                }
            }
            this.Close();
        }
    }
}

/*
 * Prints the checked UDI label rows of the production grid, and also offers select-all and a
 * dialog for the network printer IP and port. The print handler collects the checked rows, then
 * takes one of two routes. When the Qoc setting is "1" it opens a dialog and does nothing else.
 * Otherwise it adds the copy count to each row's print count in MySQL, flattens the rows into a
 * DataTable of label fields and prints them in batches through a stored DevExpress report layout.
 * It depends on form state set elsewhere: udi_Udi_Sc, udi_Udi_Sc_DetailList, yuyue_flag, ischeck,
 * the b_ lookup flags and config. After printing it writes one udi_log row per label, and on the
 * yuyue_flag route it also opens a check dialog and reloads the grid.
 */
using DevExpress.XtraReports.UI;
using log4net;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_SCDYForm : UIForm
    {
        /// <summary>
        /// 设置打印按钮规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            // Any user other than demo_user has both print buttons disabled here, and this handler
            // turns them back on only in its two validation-error branches.
            if ((ConfigurationManager.AppSettings["UserName"].ToString()) != "demo_user")
            {
                uiSymbolButton2.Enabled = false;
                uiSymbolButton3.Enabled = false;
            }

            // A template must be picked first, because its name is later used to find the stored
            // report layout by DName.
            if (!this.uiComboDataGridView2.Text.ToString().IsNullOrEmpty())
            {
                //需要打印的数据
                if (uiDataGridView1.Rows.Count > 0)
                {
                    // Holds the bound entity of every checked row. These are the same objects the
                    // grid shows, so changes made to them below also reach the grid's data.
                    List<Entitys.udi_udi_sc_detail> ls = new List<Entitys.udi_udi_sc_detail>();

                    foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                    {
                        Entitys.udi_udi_sc_detail detail = dr.DataBoundItem as Entitys.udi_udi_sc_detail;
                        DataGridViewRow row = dr;
                        // A null 选择 cell is skipped before ObjToBool runs, so only cells that
                        // convert to true select a row.
                        if (row.Cells["选择"].Value != null && SqlSugar.Extensions.UtilExtensions.ObjToBool(row.Cells["选择"].Value))
                        {
                            ls.Add(detail);
                        }
                    }

                    if (ls.Count() > 0)
                    {
                        // When Qoc is "1" this handler itself prints, counts and logs nothing. It
                        // only opens quanjian for the production code and wires
                        // quanjian_PrintRequested to that dialog's event.
                        if (ConfigurationManager.AppSettings["Qoc"].ToString() == "1")
                        {
                            quanjian quanjian = new quanjian(udi_Udi_Sc.udi_udi_sc_code);
                            quanjian.PrintRequested += quanjian_PrintRequested;
                            quanjian.ShowDialog();
                        }
                        else
                        {
                            // Each click builds its own client. IsAutoCloseConnection makes
                            // SqlSugar close the connection after every command, so nothing is
                            // disposed explicitly.
                            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                            {
                                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                                DbType = SqlSugar.DbType.MySql,
                                IsAutoCloseConnection = true,
                            });

                            foreach (Entitys.udi_udi_sc_detail item in ls)
                            {
                                //修改打印次数
                                item.udi_udi_sc_detail_print_count = (uint?)(item.udi_udi_sc_detail_print_count + uiIntegerUpDown1.Value);
                            }
                            // Storageable sorts the rows into inserts or updates by key and runs
                            // them. The new counts are therefore stored before any label is
                            // printed.
                            db.Storageable<Entitys.udi_udi_sc_detail>(ls).ExecuteCommand();

                            //创建“表”
                            System.Data.DataTable dt = new System.Data.DataTable();
                            // Templates bind to these column names through the DataSource set
                            // below. A renamed column stops feeding any template field that uses
                            // the old name.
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
                            dt.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                            dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
                            dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                            dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
                            dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
                            dt.Columns.Add(new DataColumn("产品名称", typeof(string)));
                            dt.Columns.Add(new DataColumn("规格型号", typeof(string)));
                            dt.Columns.Add(new DataColumn("注册证编号", typeof(string)));
                            dt.Columns.Add(new DataColumn("包装数量", typeof(string)));

                            // 拓展信息1 and 商品条码 are both filled from exdata_1 in the row loops.
                            dt.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
                            dt.Columns.Add(new DataColumn("商品条码", typeof(string)));

                            // 生产日期(特殊) takes exdata_2. 内盒序列号 is looked up per row in the inbox
                            // serial list built below.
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

                            // PI and UDI码(无序列号) are derived from other values at the end of each
                            // row's mapping.
                            dt.Columns.Add(new DataColumn("PI", typeof(string)));
                            dt.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

                            // These four product fields are looked up once from the DI of the
                            // first item in udi_Udi_Sc_DetailList, not from the checked rows, and
                            // every printed row reuses them. When a b_ flag is false, its field is
                            // left empty.
                            string productName = b_CPMCTYMC == true ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";

                            string modle = b_GGXH == true ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";

                            string reginstrationNumber = b_ZCZBHHZBAPZBH == true ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";

                            string packageNumber = b_BZNHXYJCPBSSL == true ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";

                            // Inbox serials are computed over the checked rows only. GetInboxSn
                            // then matches each row by its full UDI string.
                            List<AnalysisUDI.view_udi_udi_sc_detail2> snList = CYVEZO.Utilities.AnalysisUDI.GetInboxSnList(ls);

                            // First returns the di_ex row for that same first DI. If there is no
                            // match, di_ex is null and all ten custom fields become empty strings;
                            // a null field in a found row also becomes empty.
                            var di_ex = db.Queryable<Entitys.di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                            string di_diex1 = di_ex?.diex1 ?? "";
                            string di_diex2 = di_ex?.diex2 ?? "";
                            string di_diex3 = di_ex?.diex3 ?? "";
                            string di_diex4 = di_ex?.diex4 ?? "";
                            string di_diex5 = di_ex?.diex5 ?? "";
                            string di_diex6 = di_ex?.diex6 ?? "";
                            string di_diex7 = di_ex?.diex7 ?? "";
                            string di_diex8 = di_ex?.diex8 ?? "";
                            string di_diex9 = di_ex?.diex9 ?? "";
                            string di_diex10 = di_ex?.diex10 ?? "";

                            // Builds one DataRow per checked item, in the grid's row order.
                            int i = 0;
                            for (; i < ls.Count; i++)
                            {
                                DataRow dataRow = dt.NewRow();
                                // Prefixed columns put the GS1 application identifier in
                                // parentheses in front of the value, so a batch A1 becomes (10)A1.
                                // The unprefixed twin columns carry the raw value.
                                dataRow["DI"] = ls[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + ls[i].udi_udi_sc_detail_01;
                                // Character 29 is the ASCII group separator inside the stored UDI.
                                // It is shown as # in this text column.
                                dataRow["UDI码"] = ls[i].udi_udi_sc_detail_udi.Replace((char)29, '#');
                                // Batch and serial are tested for null, not for empty text. An
                                // empty batch therefore still yields a bare (10).
                                dataRow["生产批次"] = ls[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + ls[i].udi_udi_sc_detail_10;
                                dataRow["生产批次(无标识符)"] = ls[i].udi_udi_sc_detail_10;
                                // Dates use yyMMdd after (11) and (17). The column stays blank
                                // when the date's string form is empty, which is what a null
                                // nullable date gives.
                                dataRow["生产日期"] = ls[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(ls[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                                // Like the prefixed column, the plain date formats are empty
                                // when the date is missing.
                                dataRow["生产日期(yyyy.MM.dd)"] = ls[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                                dataRow["生产日期(yyyy-MM-dd)"] = ls[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                                dataRow["生产日期(年月日)"] = ls[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                                dataRow["失效日期"] = ls[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(ls[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                                dataRow["失效日期(yyyy.MM.dd)"] = ls[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                                dataRow["失效日期(yyyy-MM-dd)"] = ls[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                                dataRow["失效日期(年月日)"] = ls[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                                // Same null-only test as the batch: an empty serial gives a bare
                                // (21), and the unprefixed column copies the raw value as it is,
                                // null included.
                                dataRow["序列号"] = ls[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + ls[i].udi_udi_sc_detail_21;
                                dataRow["序列号(无标识符)"] = ls[i].udi_udi_sc_detail_21;
                                dataRow["生产日期(yyyyMMdd)"] = ls[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                                dataRow["失效日期(yyyyMMdd)"] = ls[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                                // Sterilisation date and batch come from the header udi_Udi_Sc and
                                // are identical on every row. Convert.ToDateTime turns a null
                                // object into DateTime.MinValue, so a missing date prints as
                                // 00010101.
                                dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                                dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                                // Each call asks GetUDIExtStringPart for the part of the full UDI
                                // tagged with the given identifier: 30, 8012, 91, 92 or 240.
                                dataRow["项目数量(30)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[i].udi_udi_sc_detail_udi, "30");
                                dataRow["软件版本号(8012)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[i].udi_udi_sc_detail_udi, "8012");
                                dataRow["公司内部信息(91)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[i].udi_udi_sc_detail_udi, "91");
                                dataRow["公司内部信息(92)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[i].udi_udi_sc_detail_udi, "92");
                                dataRow["UDI信息(240)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[i].udi_udi_sc_detail_udi, "240");
                                dataRow["产品名称"] = productName;
                                dataRow["规格型号"] = modle;
                                dataRow["注册证编号"] = reginstrationNumber;
                                dataRow["包装数量"] = packageNumber;

                                dataRow["拓展信息1"] = ls[i].exdata_1 ?? "";
                                dataRow["商品条码"] = ls[i].exdata_1 ?? "";
                                dataRow["生产日期(特殊)"] = ls[i].exdata_2 ?? "";
                                // The full UDI string is the key that ties a row to its entry in
                                // snList.
                                dataRow["内盒序列号"] = CYVEZO.Utilities.AnalysisUDI.GetInboxSn(snList, ls[i].udi_udi_sc_detail_udi);

                                dataRow["DI自定义1"] = di_diex1;
                                dataRow["DI自定义2"] = di_diex2;
                                dataRow["DI自定义3"] = di_diex3;
                                dataRow["DI自定义4"] = di_diex4;
                                dataRow["DI自定义5"] = di_diex5;
                                dataRow["DI自定义6"] = di_diex6;
                                dataRow["DI自定义7"] = di_diex7;
                                dataRow["DI自定义8"] = di_diex8;
                                dataRow["DI自定义9"] = di_diex9;
                                dataRow["DI自定义10"] = di_diex10;

                                // Joins the already-prefixed production date, expiry, batch and
                                // serial in that order; empty columns add nothing. With only batch
                                // A1 and serial 7 set, the result is (10)A1(21)7.
                                dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                                // Keeps only the text before the first group separator, or the
                                // whole UDI if it has none.
                                dataRow["UDI码(无序列号)"] = ls[i].udi_udi_sc_detail_udi.Split((char)29)[0];
                                dt.Rows.Add(dataRow);
                            }

                            // With yuyue_flag set, the table is rebuilt from the last checked item
                            // to the first, so batches and jobs go out in reverse order. The field
                            // mapping is a copy of the loop above, so any change to it must be
                            // made in both loops.
                            if (yuyue_flag)
                            {
                                dt.Rows.Clear();
                                for (int j = ls.Count - 1; j >= 0; j--)
                                {
                                    DataRow dataRow = dt.NewRow();
                                    dataRow["DI"] = ls[j].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + ls[j].udi_udi_sc_detail_01;
                                    dataRow["UDI码"] = ls[j].udi_udi_sc_detail_udi.Replace((char)29, '#');
                                    dataRow["生产批次"] = ls[j].udi_udi_sc_detail_10 == null ? "" : "(10)" + ls[j].udi_udi_sc_detail_10;
                                    dataRow["生产批次(无标识符)"] = ls[j].udi_udi_sc_detail_10;
                                    dataRow["生产日期"] = ls[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(ls[j].udi_udi_sc_detail_11).ToString("yyMMdd");
                                    dataRow["生产日期(yyyy.MM.dd)"] = ls[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                                    dataRow["生产日期(yyyy-MM-dd)"] = ls[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                                    dataRow["生产日期(年月日)"] = ls[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                                    dataRow["失效日期"] = ls[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(ls[j].udi_udi_sc_detail_17).ToString("yyMMdd");
                                    dataRow["失效日期(yyyy.MM.dd)"] = ls[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                                    dataRow["失效日期(yyyy-MM-dd)"] = ls[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                                    dataRow["失效日期(年月日)"] = ls[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                                    dataRow["序列号"] = ls[j].udi_udi_sc_detail_21 == null ? "" : "(21)" + ls[j].udi_udi_sc_detail_21;
                                    dataRow["序列号(无标识符)"] = ls[j].udi_udi_sc_detail_21;
                                    dataRow["生产日期(yyyyMMdd)"] = ls[j].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                                    dataRow["失效日期(yyyyMMdd)"] = ls[j].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(ls[j].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                                    // The header-wide sterilisation values and the
                                    // null-to-MinValue behaviour apply here just as in the forward
                                    // loop.
                                    dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                                    dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                                    dataRow["项目数量(30)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[j].udi_udi_sc_detail_udi, "30");
                                    dataRow["软件版本号(8012)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[j].udi_udi_sc_detail_udi, "8012");
                                    dataRow["公司内部信息(91)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[j].udi_udi_sc_detail_udi, "91");
                                    dataRow["公司内部信息(92)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[j].udi_udi_sc_detail_udi, "92");
                                    dataRow["UDI信息(240)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(ls[j].udi_udi_sc_detail_udi, "240");
                                    dataRow["产品名称"] = productName;
                                    dataRow["规格型号"] = modle;
                                    dataRow["注册证编号"] = reginstrationNumber;
                                    dataRow["包装数量"] = packageNumber;
                                    dataRow["拓展信息1"] = ls[j].exdata_1 ?? "";
                                    dataRow["商品条码"] = ls[j].exdata_1 ?? "";
                                    dataRow["生产日期(特殊)"] = ls[j].exdata_2 ?? "";
                                    dataRow["内盒序列号"] = CYVEZO.Utilities.AnalysisUDI.GetInboxSn(snList, ls[j].udi_udi_sc_detail_udi);

                                    dataRow["DI自定义1"] = di_diex1;
                                    dataRow["DI自定义2"] = di_diex2;
                                    dataRow["DI自定义3"] = di_diex3;
                                    dataRow["DI自定义4"] = di_diex4;
                                    dataRow["DI自定义5"] = di_diex5;
                                    dataRow["DI自定义6"] = di_diex6;
                                    dataRow["DI自定义7"] = di_diex7;
                                    dataRow["DI自定义8"] = di_diex8;
                                    dataRow["DI自定义9"] = di_diex9;
                                    dataRow["DI自定义10"] = di_diex10;

                                    // Reverse rows build PI and the serial-free UDI the same way
                                    // the forward rows do.
                                    dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                                    dataRow["UDI码(无序列号)"] = ls[j].udi_udi_sc_detail_udi.Split((char)29)[0];
                                    dt.Rows.Add(dataRow);
                                }
                            }

                            int SheetCount = dt.Rows.Count;   //总记录数  
                            int pageSize = 发送数量.Value;   //每批记录数 
                            int Spage = (int)Math.Ceiling((double)SheetCount / (double)pageSize);  //取得批次数量 

                            //获取打印模板数据
                            Entitys.dtemplate template = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
                            // First returns the template whose DName matches the chosen name. Its
                            // data bytes hold the saved layout, which is reloaded for every batch.
                            byte[] data = template.data;

                            //获取打印机名字
                            string DYJ = cbPrinter.Text;
                            // Copies is a short, so the copy count is parsed into one. A value
                            // outside the short range makes short.Parse throw before anything
                            // prints.
                            short dyfs = short.Parse(uiIntegerUpDown1.Value.ToString());
                            for (int il = 0; il < Spage; il++)
                            {
                                // startRow is the first row index of batch il, counted from zero.
                                int startRow = il * pageSize;
                                // The second value is a row count, not an end index. On the last
                                // batch it is the remainder: 25 rows with a batch size of 10 give
                                // 3 batches taking 10, 10 and 5 rows.
                                int endRow = il == Spage - 1 ? SheetCount - startRow : pageSize;

                                // Copies the slice into its own table so the report binds only
                                // that batch's rows.
                                DataTable fpdt = dt.AsEnumerable().Skip(startRow).Take(endRow).CopyToDataTable();

                                // A new MemoryStream over the same bytes gives each batch a stream
                                // read from the start and a fresh report instance.
                                using (MemoryStream memoryStream = new MemoryStream(data))
                                {
                                    XtraReport report = new XtraReport();
                                    report.LoadLayout(memoryStream);
                                    //修改数据绑定
                                    report.DataSource = fpdt;
                                    // CreateDocument builds the pages from fpdt before the print
                                    // tool gets the report. Turning off ShowMarginsWarning stops
                                    // DevExpress from prompting when content lies outside the
                                    // printable margins.
                                    report.CreateDocument();
                                    report.PrintingSystem.ShowMarginsWarning = false;

                                    ReportPrintTool impl = new ReportPrintTool(report);
                                    // Page setup is offered only before the first batch, and only
                                    // when ischeck is set. Later batches load a fresh report from
                                    // the same bytes.
                                    if (ischeck && il == 0)
                                    {
                                        impl.ShowPageSetup();
                                    }
                                    // The printer is the one named in cbPrinter. Copies applies to
                                    // each batch's job, so every label prints dyfs times.
                                    impl.PrinterSettings.PrinterName = DYJ;
                                    impl.PrinterSettings.Copies = dyfs;
                                    impl.Print();
                                }

                                // The 500 ms pause comes after every batch except the first,
                                // spacing out consecutive jobs.
                                if (il > 0) Thread.Sleep(500);
                            }

                            if (yuyue_flag)
                            {
                                // The check dialog is modal, so the grid reload below waits until
                                // it closes. It receives the checked rows, the product name, the
                                // model and the production code.
                                UDI_CHECK_4_OPR uDI_CHECK_4_OPR = new UDI_CHECK_4_OPR();
                                uDI_CHECK_4_OPR.udi_udi_sc_detailList = ls;
                                uDI_CHECK_4_OPR.product_name = productName;
                                uDI_CHECK_4_OPR.model = modle;
                                uDI_CHECK_4_OPR.code = udi_Udi_Sc.udi_udi_sc_code;
                                uDI_CHECK_4_OPR.ShowDialog();

                                // Reloads every detail of this production code so the grid shows
                                // the counts saved above. Setting DataSource to null first drops
                                // the old binding.
                                udi_Udi_Sc_DetailList = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == udi_Udi_Sc.udi_udi_sc_code).ToList();

                                uiDataGridView1.DataSource = null;
                                uiDataGridView1.DataSource = udi_Udi_Sc_DetailList;

                                // 序号 is not part of the data, so it is refilled from 1 after every
                                // rebind.
                                foreach (DataGridViewRow row in uiDataGridView1.Rows)
                                {
                                    row.Cells["序号"].Value = row.Index + 1;
                                }

                                // The disk id is read once and stamped on every log row.
                                string linuxDiskId = AttributeModule.getDiskId();
                                List<Entitys.udi_log> udi_Logs = new List<Entitys.udi_log>();
                                foreach (var item in ls)
                                {
                                    // One log entry per printed UDI records the UDI and the
                                    // template name; the window's Text goes into page_name.
                                    string detail = "打印UDI" + item.udi_udi_sc_detail_udi + "，标签模版" + uiComboDataGridView2.Text.ToString();
                                    Entitys.udi_log udi_Log = new Entitys.udi_log()
                                    {
                                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                                        op_time = DateTime.Now,
                                        page_name = Text,
                                        disk_id = linuxDiskId,
                                        detail = detail
                                    };
                                    udi_Logs.Add(udi_Log);
                                }
                                // All log rows are inserted in one batch after printing. If
                                // printing threw earlier, the counts are already saved but no log
                                // rows are written.
                                db.Insertable<Entitys.udi_log>(udi_Logs).ExecuteCommand();
                            }
                            else
                            {
                                // Unless that company attribute is Y, UDI_CJSMForm opens for the
                                // production code without a modal wait and is set TopMost after
                                // Show. The handler goes on to logging while that form stays open.
                                if (AttributeModule.GetCompanyAttrValue("功能权限", "UDI系统苏州会员版") != "Y")
                                {
                                    UDI_CJSMForm unit = new UDI_CJSMForm(udi_Udi_Sc.udi_udi_sc_code);
                                    unit.Show();
                                    unit.TopMost = true;
                                }

                                // Logs the same way as the yuyue_flag branch. This branch does not
                                // reload the grid, which keeps its bound entities with the counts
                                // raised in memory above.
                                string linuxDiskId = AttributeModule.getDiskId();
                                List<Entitys.udi_log> udi_Logs = new List<Entitys.udi_log>();
                                foreach (var item in ls)
                                {
                                    string detail = "打印UDI" + item.udi_udi_sc_detail_udi + "，标签模版" + uiComboDataGridView2.Text.ToString();
                                    Entitys.udi_log udi_Log = new Entitys.udi_log()
                                    {
                                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                                        op_time = DateTime.Now,
                                        page_name = Text,
                                        disk_id = linuxDiskId,
                                        detail = detail
                                    };
                                    udi_Logs.Add(udi_Log);
                                }
                                db.Insertable<Entitys.udi_log>(udi_Logs).ExecuteCommand();
                            }
                        }
                    }
                    else
                    {
                        // No row was checked, so the buttons are re-enabled and a tip shows for
                        // 1000 ms.
                        uiSymbolButton2.Enabled = true;
                        uiSymbolButton3.Enabled = true;
                        ShowErrorTip("请选择需要打印的数据！", 1000);
                    }
                }
            }
            else
            {
                // No template was chosen, so the buttons are re-enabled and the user is told to
                // pick one.
                uiSymbolButton2.Enabled = true;
                uiSymbolButton3.Enabled = true;
                ShowErrorTip("请选择打印模板！", 1000);
            }
        }

        /// <summary>
        /// Sends one page with nothing drawn to printerName. The paper is a custom PaperSize made
        /// from the report's Width and Height, which PaperSize reads as hundredths of an inch.
        /// Orientation and margins come from the report's PrintingSystem page settings. Any
        /// exception is caught and only written to debug output, so the caller gets no sign of
        /// failure.
        /// </summary>
        private void PrintBlankPage(XtraReport report, string printerName)
        {
            try
            {
                using (PrintDocument printDoc = new PrintDocument())
                {
                    printDoc.PrinterSettings.PrinterName = printerName;
                    // 设置页面参数
                    var pageSettings = report.PrintingSystem.PageSettings;
                    int widthMm = report.Width;
                    int heightMm = report.Height;

                    // 关键步骤：创建自定义纸张
                    PaperSize customPaper = new PaperSize("Custom", widthMm, heightMm);
                    printDoc.DefaultPageSettings.PaperSize = customPaper;
                    // Orientation and margins are copied field by field from the report's page
                    // settings onto the document's defaults.
                    printDoc.DefaultPageSettings.Landscape = pageSettings.Landscape;

                    // 设置边距
                    printDoc.DefaultPageSettings.Margins = new Margins(
                        pageSettings.Margins.Left,
                        pageSettings.Margins.Right,
                        pageSettings.Margins.Top,
                        pageSettings.Margins.Bottom);
                    // 绑定打印事件
                    printDoc.PrintPage += (sender, e) => e.HasMorePages = false;
                    // The PrintPage handler draws nothing and sets HasMorePages to false, so
                    // exactly one page is sent.
                    printDoc.Print();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"打印空白页失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiSymbolButton5_Click(object sender, EventArgs e)
        {
            // Walks every grid row, visible or not, by index.
            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                // Ticks only rows whose 拓展信息1 cell is null or empty. Rows with that cell filled
                // keep their current state, so this never clears a tick.
                if ((((object)uiDataGridView1.Rows[i].Cells["拓展信息1"].Value) ?? ((object)"")).ToString() == "")
                {
                    uiDataGridView1.Rows[i].Cells["选择"].Value = true;
                }
            }
        }

        #region APISendData
        /// <summary>
        /// Edits the network printer IP and port kept in appSettings as YuYue_Print_IP1 and
        /// YuYue_Print_Port1. It writes through the form's config object and refreshes
        /// ConfigurationManager after each save, then warns if either value ends up empty.
        /// </summary>
        private void btnYuYueConnect_Click(object sender, EventArgs e)
        {
            #region TCP方式2.0
            string ip = "";
            string hswPort = "";


            // A missing key is created empty so the indexer writes below always find it. An
            // existing key is read through ConfigurationManager rather than config.
            if (config.AppSettings.Settings["YuYue_Print_IP1"] == null)
                config.AppSettings.Settings.Add("YuYue_Print_IP1", "");
            else
                ip = ConfigurationManager.AppSettings["YuYue_Print_IP1"].ToString();

            if (config.AppSettings.Settings["YuYue_Print_Port1"] == null)
                config.AppSettings.Settings.Add("YuYue_Print_Port1", "");
            else
                hswPort = ConfigurationManager.AppSettings["YuYue_Print_Port1"].ToString();

            // The save and refresh are needed so ConfigurationManager sees keys that were just
            // added to the file.
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");

            UIEditOption option = new UIEditOption();
            option.AutoLabelWidth = true;
            option.Text = "配置网口通信";
            // The current values prefill both fields, so pressing OK without edits changes nothing
            // in the file.
            option.AddText("IP1", "打印机IP", ip, true, true);
            option.AddText("PORT1", "打印机端口", hswPort, true, true);

            UIEditForm form = new UIEditForm(option);
            form.Render();
            form.ShowDialog();

            if (form.IsOK)
            {
                string v1 = option.Dictionary["IP1"].Value.ToString();
                string v2 = option.Dictionary["PORT1"].Value.ToString();

                // Saves with Modified and refreshes only when the IP or port differs from the
                // loaded value.
                if (v1 != ip || v2 != hswPort)
                {
                    config.AppSettings.Settings["YuYue_Print_IP1"].Value = v1;
                    config.AppSettings.Settings["YuYue_Print_Port1"].Value = v2;
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
                // After OK the locals take the confirmed values, so the check below tests what was
                // just entered. On cancel they keep the loaded values.
                ip = v1;
                hswPort = v2;
            }

            // This check runs whether or not the dialog was confirmed, so cancelling with blanks
            // still shows the error.
            if (ip == "" || hswPort == "")
            {
                ShowErrorDialog("未配置网口通信IP和端口！");
            }

            #endregion
        }
        #endregion
    }
}

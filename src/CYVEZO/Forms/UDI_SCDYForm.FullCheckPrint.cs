/*
 * Adds three columns to the udi_udi_sc_detail table when they are missing, and prints UDI labels
 * for grid rows through a stored report layout. addTableColumn reads the table's column list from
 * information_schema and adds only the columns it lacks. quanjian_PrintRequested takes the ticked
 * rows, or every row when b_qjdyall is true. It raises their stored print counts by the copy count
 * and saves them, then loads the template chosen in uiComboDataGridView2 and fills a string-only
 * DataTable whose column names the layout binds to. Shared values come from form state
 * (udi_Udi_Sc, udi_Udi_Sc_DetailList, the b_ flags, cbPrinter, ischeck), and after printing one
 * udi_log row is written per label.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Entitys;
using MySql.Data.MySqlClient;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_SCDYForm : UIForm
    {
        /// <summary>
        /// Makes sure udi_udi_sc_detail has the glrq datetime column and the glr and udi_parent
        /// varchar columns. Each column is added only when absent, so calling this again on a table
        /// that already has them issues no ALTER at all.
        /// </summary>
        private void addTableColumn()
        {
            string sqlconnection = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString();
            MySqlConnection mySqlConnection1 = new MySqlConnection(sqlconnection);
            MySqlCommand mySqlCommand = new MySqlCommand();
            // DATABASE() limits the lookup to the schema named in the connection string, so a
            // table with the same name in another schema on the server is not counted.
            mySqlCommand.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            mySqlCommand.Connection = mySqlConnection1;
            mySqlConnection1.Open();
            List<string> columnNames = new List<string>();
            MySqlDataReader reader = mySqlCommand.ExecuteReader();
            while (reader.Read()) { columnNames.Add(reader.GetString(0)); }
            // The reader must be closed before ExecuteNonQuery reuses the same command and
            // connection, because MySql.Data allows only one open reader per connection.
            reader.Close();
            if (!columnNames.Contains("udi_udi_sc_detail_glrq"))
            {
                mySqlCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glrq datetime NULL DEFAULT NULL";
                mySqlCommand.ExecuteNonQuery();
            }
            if (!columnNames.Contains("udi_udi_sc_detail_glr"))
            {
                mySqlCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glr varchar(10) NULL DEFAULT NULL";
                mySqlCommand.ExecuteNonQuery();
            }
            if (!columnNames.Contains("udi_udi_sc_detail_udi_parent"))
            {
                mySqlCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_udi_parent varchar(100) NULL DEFAULT NULL";
                mySqlCommand.ExecuteNonQuery();
            }
            mySqlConnection1.Close();
        }

        /// <summary>
        /// Print handler for the labels. A template must be selected first. With an empty grid the
        /// method does nothing and shows no message.
        /// </summary>
        private void quanjian_PrintRequested(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uiComboDataGridView2.Text.ToString()))
            { base.ShowErrorTip("请选择打印模板！", 1000, true); return; }

            if (uiDataGridView1.Rows.Count > 0)
            {
                List<udi_udi_sc_detail> printlist = new List<udi_udi_sc_detail>();

                // With b_qjdyall false, only rows whose "选择" checkbox cell is true are printed,
                // and an empty selection stops with a tip. Otherwise every grid row is taken.
                if(b_qjdyall == false)
                {
                    foreach (DataGridViewRow row in uiDataGridView1.Rows)
                    {
                        udi_udi_sc_detail tm = row.DataBoundItem as udi_udi_sc_detail;
                        // A null cell counts as unticked, and ObjToBool turns the cell object into
                        // a bool.
                        if (row.Cells["选择"].Value != null && (row.Cells["选择"].Value).ObjToBool())
                        {
                            printlist.Add(tm);
                        }
                    }
                    if (!(printlist.Count() > 0))
                    { base.ShowErrorTip("请选择需要打印的数据！", 1000, true); return; }
                }
                else
                {
                    foreach (DataGridViewRow row in uiDataGridView1.Rows)
                    {
                        udi_udi_sc_detail tm = row.DataBoundItem as udi_udi_sc_detail;
                        printlist.Add(tm);
                    }
                }

                // The client opens and closes the connection per command because
                // IsAutoCloseConnection is true, so the later save, queries and log insert each
                // use their own round trip.
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true,
                });

                // The count grows by the same value that is later used as the number of copies.
                // For example, a stored count of 2 with 3 copies becomes 5. A null stored count
                // stays null, because lifted arithmetic on a null operand gives null.
                foreach (var buf in printlist)
                {
                    buf.udi_udi_sc_detail_print_count = (uint?)(buf.udi_udi_sc_detail_print_count + uiIntegerUpDown1.Value);
                }
                // Storageable decides per entity whether to insert or update by its key, and
                // ExecuteCommand runs both sets. This write happens before the template is loaded
                // or anything is sent to the printer.
                db.Storageable<udi_udi_sc_detail>(printlist).ExecuteCommand();
                
                // The template is matched by its display name in the combo box. Its data column
                // holds the saved report layout bytes.
                Entitys.dtemplate dt = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == uiComboDataGridView2.Text.ToString()).First();
                byte[] buffer = dt.data;
                MemoryStream ms = new MemoryStream(buffer);
                DevExpress.XtraReports.UI.XtraReport xtra = new DevExpress.XtraReports.UI.XtraReport();
                xtra.LoadLayout(ms);

                // Every column is a string, and the names are what the loaded layout binds its
                // fields to. Renaming or removing one leaves matching template fields empty or
                // unbound.
                DataTable dttable = new DataTable();
                DataColumn dc1 = new DataColumn("DI", Type.GetType("System.String"));
                dttable.Columns.Add(dc1);
                DataColumn dc2 = new DataColumn("UDI码", Type.GetType("System.String"));
                dttable.Columns.Add(dc2);
                DataColumn dc3 = new DataColumn("生产批次", Type.GetType("System.String"));
                dttable.Columns.Add(dc3);
                DataColumn dc4 = new DataColumn("生产批次(无标识符)", Type.GetType("System.String"));
                dttable.Columns.Add(dc4);
                DataColumn dc5 = new DataColumn("生产日期", Type.GetType("System.String"));
                dttable.Columns.Add(dc5);
                DataColumn dc6 = new DataColumn("生产日期(yyyy.MM.dd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc6);
                DataColumn dc7 = new DataColumn("生产日期(yyyy-MM-dd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc7);
                DataColumn dc8 = new DataColumn("生产日期(年月日)", Type.GetType("System.String"));
                dttable.Columns.Add(dc8);
                DataColumn dc9 = new DataColumn("失效日期", Type.GetType("System.String"));
                dttable.Columns.Add(dc9);
                DataColumn dc10 = new DataColumn("失效日期(yyyy.MM.dd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc10);
                DataColumn dc11 = new DataColumn("失效日期(yyyy-MM-dd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc11);
                DataColumn dc12 = new DataColumn("失效日期(年月日)", Type.GetType("System.String"));
                dttable.Columns.Add(dc12);
                DataColumn dc13 = new DataColumn("序列号", Type.GetType("System.String"));
                dttable.Columns.Add(dc13);
                DataColumn dc14 = new DataColumn("序列号(无标识符)", Type.GetType("System.String"));
                dttable.Columns.Add(dc14);
                DataColumn dc15 = new DataColumn("生产日期(yyyyMMdd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc15);
                DataColumn dc16 = new DataColumn("失效日期(yyyyMMdd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc16);
                DataColumn dc17 = new DataColumn("灭菌日期(yyyyMMdd)", Type.GetType("System.String"));
                dttable.Columns.Add(dc17);
                DataColumn dc18 = new DataColumn("灭菌批号", Type.GetType("System.String"));
                dttable.Columns.Add(dc18);
                DataColumn dc19 = new DataColumn("项目数量(30)", Type.GetType("System.String"));
                dttable.Columns.Add(dc19);
                DataColumn dc20 = new DataColumn("软件版本号(8012)", Type.GetType("System.String"));
                dttable.Columns.Add(dc20);
                DataColumn dc21 = new DataColumn("公司内部信息(91)", Type.GetType("System.String"));
                dttable.Columns.Add(dc21);
                DataColumn dc22 = new DataColumn("公司内部信息(92)", Type.GetType("System.String"));
                dttable.Columns.Add(dc22);
                DataColumn dc23 = new DataColumn("UDI信息(240)", Type.GetType("System.String"));
                dttable.Columns.Add(dc23);
                DataColumn dc24 = new DataColumn("产品名称", Type.GetType("System.String"));
                dttable.Columns.Add(dc24);
                DataColumn dc25 = new DataColumn("规格型号", Type.GetType("System.String"));
                dttable.Columns.Add(dc25);
                DataColumn dc26 = new DataColumn("注册证编号", Type.GetType("System.String"));
                dttable.Columns.Add(dc26);
                DataColumn dc27 = new DataColumn("包装数量", Type.GetType("System.String"));
                dttable.Columns.Add(dc27);
                DataColumn dc28 = new DataColumn("拓展信息1", Type.GetType("System.String"));
                dttable.Columns.Add(dc28);
                DataColumn dc29 = new DataColumn("商品条码", Type.GetType("System.String"));
                dttable.Columns.Add(dc29);
                DataColumn dc30 = new DataColumn("生产日期(特殊)", Type.GetType("System.String"));
                dttable.Columns.Add(dc30);
                DataColumn dc31 = new DataColumn("内盒序列号", Type.GetType("System.String"));
                dttable.Columns.Add(dc31);
                DataColumn dc32 = new DataColumn("DI自定义1", Type.GetType("System.String"));
                dttable.Columns.Add(dc32);
                DataColumn dc33 = new DataColumn("DI自定义2", Type.GetType("System.String"));
                dttable.Columns.Add(dc33);
                DataColumn dc34 = new DataColumn("DI自定义3", Type.GetType("System.String"));
                dttable.Columns.Add(dc34);
                DataColumn dc35 = new DataColumn("DI自定义4", Type.GetType("System.String"));
                dttable.Columns.Add(dc35);
                DataColumn dc36 = new DataColumn("DI自定义5", Type.GetType("System.String"));
                dttable.Columns.Add(dc36);
                DataColumn dc37 = new DataColumn("DI自定义6", Type.GetType("System.String"));
                dttable.Columns.Add(dc37);
                DataColumn dc38 = new DataColumn("DI自定义7", Type.GetType("System.String"));
                dttable.Columns.Add(dc38);
                DataColumn dc39 = new DataColumn("DI自定义8", Type.GetType("System.String"));
                dttable.Columns.Add(dc39);
                DataColumn dc40 = new DataColumn("DI自定义9", Type.GetType("System.String"));
                dttable.Columns.Add(dc40);
                DataColumn dc41 = new DataColumn("DI自定义10", Type.GetType("System.String"));
                dttable.Columns.Add(dc41);

                DataColumn dc42 = new DataColumn("PI", Type.GetType("System.String"));
                dttable.Columns.Add(dc42);

                DataColumn dc43 = new DataColumn("UDI码(无序列号)", Type.GetType("System.String"));
                dttable.Columns.Add(dc43);

                // Product name, model, registration number and package quantity are looked up once
                // from the DI of the first entry in udi_Udi_Sc_DetailList and repeated on every
                // row. Each b_ flag that is false leaves its value as an empty string.
                string cpmctymc = b_CPMCTYMC == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                string ggxh = b_GGXH == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string zczbh = b_ZCZBHHZBAPZBH == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string bznhxycpbssl = b_BZNHXYJCPBSSL == true ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                // The inbox serial list is built once for the whole print list and then searched
                // per row by UDI in the loop below.
                List<AnalysisUDI.view_udi_udi_sc_detail2> list = AnalysisUDI.GetInboxSnList(printlist);

                // Custom DI fields come from a single di_ex row for the same first DI. When no row
                // exists, or a field is null, the value becomes an empty string.
                var di_ex = db.Queryable<Entitys.di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                string diex1 = di_ex != null ? (di_ex.diex1 ?? "") : "";
                string diex2 = di_ex != null ? (di_ex.diex2 ?? "") : "";
                string diex3 = di_ex != null ? (di_ex.diex3 ?? "") : "";
                string diex4 = di_ex != null ? (di_ex.diex4 ?? "") : "";
                string diex5 = di_ex != null ? (di_ex.diex5 ?? "") : "";
                string diex6 = di_ex != null ? (di_ex.diex6 ?? "") : "";
                string diex7 = di_ex != null ? (di_ex.diex7 ?? "") : "";
                string diex8 = di_ex != null ? (di_ex.diex8 ?? "") : "";
                string diex9 = di_ex != null ? (di_ex.diex9 ?? "") : "";
                string diex10 = di_ex != null ? (di_ex.diex10 ?? "") : "";
                for (int i = 0; i < printlist.Count; i++)
                {
                    DataRow dr = dttable.NewRow();
                    // Fields marked with a GS1 application identifier in brackets are printed with
                    // that prefix, such as (01) for the DI. The "无标识符" variants hold the bare
                    // value.
                    dr["DI"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_01.ToString()) ? "" : "(01)" + printlist[i].udi_udi_sc_detail_01;
                    // GS1 separators (ASCII 29) are not printable, so they are shown as '#'. For
                    // example, A<GS>B<GS>C is shown as A#B#C.
                    dr["UDI码"] = printlist[i].udi_udi_sc_detail_udi.Replace("\x1D", "#");
                    // Only a null batch gives an empty string. An empty batch string still gets
                    // the "(10)" prefix.
                    dr["生产批次"] = (printlist[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + printlist[i].udi_udi_sc_detail_10);
                    dr["生产批次(无标识符)"] = printlist[i].udi_udi_sc_detail_10;
                    // For a null nullable date, ToString() returns an empty string, which is how
                    // the null check works. yyMMdd gives six digits, two each for year, month and
                    // day.
                    dr["生产日期"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_11.ToString()) ? "" : "(11)" + Convert.ToDateTime(printlist[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    dr["生产日期(yyyy.MM.dd)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    dr["生产日期(yyyy-MM-dd)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    dr["生产日期(年月日)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    dr["失效日期"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_17.ToString()) ? "" : "(17)" + Convert.ToDateTime(printlist[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    dr["失效日期(yyyy.MM.dd)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    dr["失效日期(yyyy-MM-dd)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    dr["失效日期(年月日)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    dr["序列号"] = (printlist[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + printlist[i].udi_udi_sc_detail_21);
                    dr["序列号(无标识符)"] = printlist[i].udi_udi_sc_detail_21;
                    dr["生产日期(yyyyMMdd)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    dr["失效日期(yyyyMMdd)"] = string.IsNullOrEmpty(printlist[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(printlist[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    // Sterilisation date and batch come from the header record udi_Udi_Sc, so
                    // every printed row carries the same values.
                    dr["灭菌日期(yyyyMMdd)"] = string.IsNullOrEmpty(udi_Udi_Sc.udi_udi_sc_mjrq.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                    dr["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                    // Each call passes the raw UDI string and the identifier named in the column
                    // header, and the result is placed in that column.
                    dr["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(printlist[i].udi_udi_sc_detail_udi, "30");
                    dr["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(printlist[i].udi_udi_sc_detail_udi, "8012");
                    dr["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(printlist[i].udi_udi_sc_detail_udi, "91");
                    dr["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(printlist[i].udi_udi_sc_detail_udi, "92");
                    dr["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(printlist[i].udi_udi_sc_detail_udi, "240");
                    dr["产品名称"] = cpmctymc;
                    dr["规格型号"] = ggxh;
                    dr["注册证编号"] = zczbh;
                    dr["包装数量"] = bznhxycpbssl;
                    // Both "拓展信息1" and "商品条码" are filled from exdata_1. exdata_2 feeds the special
                    // production-date column.
                    dr["拓展信息1"] = printlist[i].exdata_1 == null ? "" : printlist[i].exdata_1;
                    dr["商品条码"] = printlist[i].exdata_1 == null ? "" : printlist[i].exdata_1;
                    dr["生产日期(特殊)"] = printlist[i].exdata_2 == null ? "" : printlist[i].exdata_2;

                    dr["内盒序列号"] = AnalysisUDI.GetInboxSn(list, printlist[i].udi_udi_sc_detail_udi);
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
                    // PI joins the already formatted prefixed parts in the order production date,
                    // expiry, batch, serial, so empty parts simply drop out. For example, batch
                    // "(10)L1" and serial "(21)S1" with no dates give "(10)L1(21)S1".
                    dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();

                    // Keeps only the text before the first GS separator. For example, A<GS>B<GS>C
                    // gives A, and a UDI without a separator is returned whole.
                    dr["UDI码(无序列号)"] = printlist[i].udi_udi_sc_detail_udi.Split('\x1D')[0];

                    dttable.Rows.Add(dr);
                }

                xtra.DataSource = dttable;
                // The document is built here so that the print tool below prints the already bound
                // data. Margin warnings are then turned off so no margin dialog interrupts
                // printing.
                xtra.CreateDocument();
                xtra.PrintingSystem.ShowMarginsWarning = false;
                // The tool is kept in the form field pt, and the printer is chosen by the name
                // shown in cbPrinter.
                pt = new ReportPrintTool(xtra);
                pt.PrinterSettings.PrinterName = cbPrinter.Text;
                // short.Parse needs the value's text to fit a short, so copy counts above 32767
                // throw here.
                pt.PrinterSettings.Copies = short.Parse(uiIntegerUpDown1.Value.ToString());
                // When ischeck is true, the page setup dialog opens before printing so the user
                // can change the printer settings.
                if (ischeck) { pt.ShowPageSetup(); } //弹出打印机参数
                pt.Print();

                //添加操作日志
                string userName1 = ConfigurationManager.AppSettings["UserName"].ToString();
                // Each log row records the configured user name, this machine's disk id, the form
                // caption as page name and the template used. One row is written for every printed
                // UDI.
                string sn = AttributeModule.getDiskId();
                List<udi_log> lg = new List<udi_log>();
                foreach (var item in printlist)
                {
                    string detail = "打印UDI"+item.udi_udi_sc_detail_udi+ "，标签模版"+ uiComboDataGridView2.Text;
                    udi_log log = new udi_log() { op_user_id = userName1, op_time = DateTime.Now, page_name = Text, disk_id = sn, detail = detail };
                    lg.Add(log);
                }
                // All log rows go in one insert call after printing has been started.
                db.Insertable<udi_log>(lg).ExecuteCommand();
                 
            }
        }
    }
}

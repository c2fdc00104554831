/*
 * Builds a statistics page for device identifiers (DIs). On load it queries the local and the
 * downloaded UDI tables through SqlSugar and counts the distinct identifiers in four categories.
 * It then builds one grid row per minimum sales unit, adding the package chain, the creator and
 * reviewer taken from the operation log, and the extra fields from the DI拓展信息表 store. The counts
 * feed the tiles and the pie chart. The bound list, `list`, is the shared state that the modify,
 * search and view buttons read afterwards. Modify writes each edit both to the row object and to
 * the extension store.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Utilities;
using Entitys;
using LiveCharts;
using LiveCharts.Wpf;
using static CYVEZO.Utilities.GcmtbldatModule;
namespace CYVEZO
{
    public partial class DI_STATISTICS : Sunny.UI.UIPage
    {
        /// <summary>
        /// Both clients read their connection strings from appSettings and close the connection
        /// after each call. A missing key throws during construction of the page, before the
        /// constructor body runs.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// Holds the merged rows bound to udv1. It is filled once in Load, so the buttons depend on
        /// Load having run.
        /// </summary>
        List<DI一览表> list = new List<DI一览表>();
        /// <summary>
        /// list1 holds rows built from udi_di. list2 holds rows built from udi_download_di, limited
        /// to DIs that udi_di lacks, so a DI never appears twice.
        /// </summary>
        List<DI一览表> list1 = new List<DI一览表>();
        List<DI一览表> list2 = new List<DI一览表>();
        public DI_STATISTICS()
        {
            InitializeComponent();
            this.Load += DI_STATISTICS_Load;
        }
        private void DI_STATISTICS_Load(object sender, EventArgs e)
        {
            List<string> a = new List<string>();
            List<string> b = new List<string>();
            List<string> c = new List<string>();
            List<string> d = new List<string>();
            // Collects non-empty minimum sales unit codes from both tables. The merged list `a` is
            // de-duplicated, while t1 and t2 stay raw, because t1 and t21 later drive which rows
            // are built.
            List<string> t1 = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS != null && it.ZXXSDYCPBS != "").Select(it => it.ZXXSDYCPBS).ToList();
            a.AddRange(t1);
            List<string> t2 = db.Queryable<udi_download_di>().Where(it => it.ZXXSDYCPBS != null && it.ZXXSDYCPBS != "").Select(it => it.ZXXSDYCPBS).ToList();
            a.AddRange(t2);
            a = a.Distinct().ToList();
            // Holds the downloaded DIs that are absent locally. For example, t1={A,B} and t2={B,C}
            // give t21={C}, so the local row wins for B.
            List<string> t21 = t2.Except(t1).ToList();
            List<string> t3 = db.Queryable<udi_di>().Where(it => it.SYDYCPBS != null && it.SYDYCPBS != "").Select(it => it.SYDYCPBS).ToList();
            b.AddRange(t3);
            List<string> t4 = db.Queryable<udi_download_di>().Where(it => it.SYDYCPBS != null && it.SYDYCPBS != "").Select(it => it.SYDYCPBS).ToList();
            b.AddRange(t4);
            b = b.Distinct().ToList();
            List<string> t5 = db.Queryable<udi_di>().Where(it => it.BTCPBS != null && it.BTCPBS != "").Select(it => it.BTCPBS).ToList();
            c.AddRange(t5);
            // A product whose body identifier equals its minimum sales unit (both flags 1) counts
            // its ZXXSDYCPBS as a body unit. The row projection below applies the same rule to
            // fill 本体单元.
            List<string> t6 = db.Queryable<udi_di>().Where(it => it.SFYBTZJBS == 1 && it.BTCPBSYZXXSDYCPBSSFYZ != null && it.BTCPBSYZXXSDYCPBSSFYZ == 1).Select(it => it.ZXXSDYCPBS).ToList();
            c.AddRange(t6);
            List<string> t7 = db.Queryable<udi_download_di>().Where(it => it.BTCPBS != null && it.BTCPBS != "").Select(it => it.BTCPBS).ToList();
            c.AddRange(t7);
            List<string> t8 = db.Queryable<udi_download_di>().Where(it => it.SFYBTZJBS == 1 && it.BTCPBSYZXXSDYCPBSSFYZ != null && it.BTCPBSYZXXSDYCPBSSFYZ == 1).Select(it => it.ZXXSDYCPBS).ToList();
            c.AddRange(t8);
            c = c.Distinct().ToList();
            List<string> t9 = db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS != null && it.BZCPBS != "").Select(it => it.BZCPBS).ToList();
            d.AddRange(t9);
            List<string> t10 = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS != null && it.BZCPBS != "").Select(it => it.BZCPBS).ToList();
            d.AddRange(t10);
            d = d.Distinct().ToList();
            // The total sums the four distinct counts, so a code that falls in two categories
            // counts twice. For example, a={A,B} and b={A} give 3.
            txt1.Text = (a.Count + b.Count + c.Count + d.Count).ToString();
            txt2.Text = a.Count.ToString();
            txt3.Text = b.Count.ToString();
            txt4.Text = c.Count.ToString();
            txt5.Text = d.Count.ToString();
            txt7.Text = "0";
            // 最小销售单元
            list1 = db.Queryable<udi_di>().Where(x => t1.Contains(x.ZXXSDYCPBS)).Select(x => new DI一览表
            {
                最小销售单元 = x.ZXXSDYCPBS,
                使用单元 = x.SYDYCPBS,
                本体单元 = ((x.SFYBTZJBS == 1)&&(x.BTCPBSYZXXSDYCPBSSFYZ!= null) && ( x.BTCPBSYZXXSDYCPBSSFYZ == 1)) ? x.ZXXSDYCPBS: x.BTCPBS ,
                包装单元 = "",
                产品名称 = x.CPMCTYMC,
                规格型号 = x.GGXH,
                创建人 = "",
                创建时间 = "",
                审核人 = "",
                审核时间 = "",
                法规依据 = "",
                包装等级规则 = "",
                数据库仓位 = ""
            }).ToList();
            // Loads the whole package table once, so the per-row lookups below filter in memory
            // instead of querying once per row.
            List<udi_di_devicepackage> list_udi_di_devicepackage = db.Queryable<udi_di_devicepackage>().ToList();
            foreach (var item in list1)
            {
                string BZCPBS_List = "";
                // Takes two package levels: the packages whose inner item is this DI, then the
                // packages wrapping those. For example, DI X inside P1 and P1 inside P2 give
                // "P1.P2". A third level, P3 wrapping P2, would not be listed.
                List<string> pkg_list11 = list_udi_di_devicepackage.Where(it => it.BZNHXYJBZCPBS == item.最小销售单元).Select(it => it.BZCPBS).ToList();
                List<string> dy = list_udi_di_devicepackage.Where(it => pkg_list11.Contains(it.BZNHXYJBZCPBS)).Select(it => it.BZCPBS).ToList();
                List<string> pkg_list111 = new List<string>();
                pkg_list111.AddRange(pkg_list11);
                pkg_list111.AddRange(dy);
                foreach (var bzcpbs in pkg_list111)
                {
                    BZCPBS_List += bzcpbs + ".";
                }
                // Strips the trailing separator. A DI with no packages leaves an empty string.
                BZCPBS_List = BZCPBS_List.TrimEnd('.');
                item.包装单元 = BZCPBS_List;
            }

            list2 = db.Queryable<udi_download_di>().Where(x => t21.Contains(x.ZXXSDYCPBS)).Select(x => new DI一览表
            {
                最小销售单元 = x.ZXXSDYCPBS,
                使用单元 = x.SYDYCPBS,
                本体单元 = ((x.SFYBTZJBS == 1) && (x.BTCPBSYZXXSDYCPBSSFYZ != null) && (x.BTCPBSYZXXSDYCPBSSFYZ == 1)) ? x.ZXXSDYCPBS : x.BTCPBS,
                包装单元 = "",
                产品名称 = x.CPMCTYMC,
                规格型号 = x.GGXH,
                创建人 = "",
                创建时间 = "",
                审核人 = "",
                审核时间 = "",
                法规依据 = "",
                包装等级规则 = "",
                数据库仓位 = ""
            }).ToList();
            List<udi_download_di_devicepackage> list_udi_download_di_devicepackage = db.Queryable<udi_download_di_devicepackage>().ToList();
            foreach (var item in list2)
            {
                string BZCPBS_List = "";
                // Same two-level package walk as for list1, but against the downloaded package
                // table, so downloaded DIs resolve only to downloaded packages.
                List<string> pkg_list11 = list_udi_download_di_devicepackage.Where(it => it.BZNHXYJBZCPBS == item.最小销售单元).Select(it => it.BZCPBS).ToList();
                List<string> pkg_list12 = list_udi_download_di_devicepackage.Where(it => pkg_list11.Contains(it.BZNHXYJBZCPBS)).Select(it => it.BZCPBS).ToList();
                List<string> pkg_list22 = new List<string>();
                pkg_list22.AddRange(pkg_list11);
                pkg_list22.AddRange(pkg_list12);               
                foreach (var bzcpbs in pkg_list22)
                {
                    BZCPBS_List += bzcpbs + ".";
                }
                BZCPBS_List = BZCPBS_List.TrimEnd('.');
                item.包装单元 = BZCPBS_List;
            }
            list.AddRange(list1);
            list.AddRange(list2);
            // Reads the full log and the extension store once. Each row then takes the first log
            // entry whose page name matches and whose detail text contains the DI.
            var log = db.Queryable<udi_log>().ToList();
            var gcm_list = GCM_InquiryList("DI拓展信息表");
            foreach (var item in list)
            {
                var pp = log.Where(it => it.page_name == "DI生成填报" && it.detail.Contains(item.最小销售单元)).FirstOrDefault();
                if (pp != null)
                {
                    item.创建人 = pp.op_user_id;
                    // The date is stored as text in this year-month-day format, and the
                    // current-year count below parses it back.
                    item.创建时间 = pp.op_time.ToString("yyyy年MM月dd日") ;
                }
                var pp1 = log.Where(it => it.page_name == "DI生成填报(审核)" && it.detail.Contains(item.最小销售单元)).FirstOrDefault();
                if (pp1 != null)
                {
                    item.审核人 = pp1.op_user_id;
                    item.审核时间 = pp1.op_time.ToString("yyyy年MM月dd日");
                }
                // The extension store is keyed by DI in key_1. data_2 to data_4 map to legal
                // basis, packaging rule and database location, the same order that btnModify
                // writes back.
                var pp2 = gcm_list.Where(it => it.key_1 == item.最小销售单元).FirstOrDefault();
                if (pp2 != null)
                {
                    item.法规依据 = pp2.data_2;
                    item.包装等级规则 = pp2.data_3;
                    item.数据库仓位 = pp2.data_4;
                }
            }
            // Sorts by minimum sales unit with the default string comparison, so the search
            // buttons walk rows in this order.
            list.Sort((x, y) => x.最小销售单元.CompareTo(y.最小销售单元));
            // The grid columns bind by DataPropertyName to the DI一览表 property names. Renaming a
            // property empties its column.
            udv1.DataSource = list;
            udv1.Init();

            // Counts the rows whose parsed creation date falls in the current calendar year. That
            // count becomes the "new this year" figure.
            var newList = list.Where(x => Sunny.UI.StringEx.ToDateTime(x.创建时间).Year == DateTime.Now.Year).ToList();
              txt6.Text = newList.Count. ToString();
               
             
                // Copies the hidden text box values onto the visible tiles. The tiles show the
                // number as panel text.
                pn1.Text = txt1.Text;
                pn2.Text = txt2.Text;
                pn3.Text = txt3.Text;
                pn4.Text = txt4.Text;
                pn5.Text = txt5.Text;
                pn6.Text = txt6.Text;
                pn7.Text = txt7.Text;

                // Appends each count to the tile's caption label. Because the code uses +=,
                // running Load again would append a second number.
                lbl11.Text += pn1.Text ;
                lbl21.Text += pn2.Text;
                lbl31.Text += pn3.Text;
                lbl41.Text += pn4.Text;
                lbl51.Text += pn5.Text;
                lbl61.Text += pn6.Text;
                lbl71.Text += pn7.Text;

            //饼图
            SeriesCollection seriescollection = new SeriesCollection();
            // Adds one slice per category, sized by the distinct counts, with black labels drawn
            // on the slices.
            seriescollection.Add(new PieSeries { Title = "最小销售单元", Values = new ChartValues<double> { a.Count }, DataLabels = true ,Foreground=System.Windows.Media.Brushes.Black});
            seriescollection.Add(new PieSeries { Title = "使用单元", Values = new ChartValues<double> { b.Count }, DataLabels = true, Foreground = System.Windows.Media.Brushes.Black });
            seriescollection.Add(new PieSeries { Title = "本体单元", Values = new ChartValues<double> { c.Count }, DataLabels = true, Foreground = System.Windows.Media.Brushes.Black });
            seriescollection.Add(new PieSeries { Title = "包装单元", Values = new ChartValues<double> { d.Count }, DataLabels = true, Foreground = System.Windows.Media.Brushes.Black });
            pieChart1.Series = seriescollection;
            pieChart1.LegendLocation = LegendLocation.Left;
            // Limits the tooltip to the hovered slice. The check skips this when the chart uses a
            // different tooltip type.
            if (pieChart1.DataTooltip is LiveCharts.Wpf.DefaultTooltip tooltip)
            {
                tooltip.SelectionMode = LiveCharts.TooltipSelectionMode.OnlySender;
            }
            // Hovered slices slide outward by this offset.
            pieChart1.HoverPushOut = 10;
        }
        /// <summary>
        /// Row model for the grid. Its property names must match the column DataPropertyName
        /// values. Every field is a string, dates included.
        /// </summary>
        public class DI一览表
        {
            public string 最小销售单元 { get; set; }
            public string 使用单元 { get; set; }
            public string 本体单元 { get; set; }
            public string 包装单元 { get; set; }
            public string 产品名称 { get; set; }

            public string 规格型号 { get; set; }

            public string 创建人 { get; set; }
            public string 创建时间 { get; set; }
            public string 审核人 { get; set; }
            public string 审核时间 { get; set; }
            public string 法规依据 { get; set; }
            public string 包装等级规则 { get; set; }
            public string 数据库仓位 { get; set; }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (udv1.SelectedIndex < 0)
                return;
            // Edits the bound object directly, so the grid and `list` show the change without a
            // reload.
            var ss = udv1.SelectedRows[0].DataBoundItem as DI一览表;
            var di = ss.最小销售单元;
            var remark = ss.法规依据;
            var rule = ss.包装等级规则;

            var editOption = new Sunny.UI.UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "请输入规则信息";
            // The DI field is shown read-only for context. The other two fields are editable and
            // required.
            editOption.AddText("di", "DI", di, false, false);
            editOption.AddText("remark", "法规依据", remark, true, true);
            editOption.AddText("rule", "包装等级规则", rule, true,true);
            var editForm = new Sunny.UI.UIEditForm(editOption);
            editForm.Render();
            editForm.ShowDialog();
            if (editForm.IsOK)
            {

                var remark1 = editOption.Dictionary["remark"].Value.ToString();
                var rule1 = editOption.Dictionary["rule"].Value.ToString();
                // An unchanged dialog only shows a tip and writes nothing.
                if (remark1== remark && rule1 == rule)
                {
                    base.ShowInfoTip("信息未变更");
                    return;
                }
                else
                {
                    ss.法规依据 = remark1 ;
                    ss.包装等级规则 = rule1;
                    udv1.Refresh();
                    // Reads the current database location before deleting, so the reinsert keeps
                    // data_4. The delete-then-insert order matters: inserting first would leave
                    // the old record to be removed.
                    var pos = GCM_Inquiry_1In1out("DI拓展信息表", "key_1", di, "data_4");
                    // 先删除再插入
                    GCM_Delete("DI拓展信息表", di, "法规依据", "包装等级规则", "数据库仓位", "", "", "", "", "", "");
                    GCM_Insert2("DI拓展信息表", di, "DI", "法规依据", remark1, "包装等级规则", rule1,"数据库仓位", pos, "", "", "","" ,"","","","","","","","");
                }
                base.ShowInfoTip("更新成功");
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Search wraps around: it scans from the row after the selection to the end, then from
            // the top up to the selection. For example, with 10 rows and row 7 selected it checks
            // 8 and 9, then 0 to 6. With nothing selected (-1) the first loop starts at row 0.
            int row = udv1.SelectedIndex;
            for (int i = row + 1; i < udv1.Rows.Count; i++)
            {

                // A row matches on a substring in any of the four code columns, with null cells
                // treated as empty. An empty search box matches every row, so each click moves one
                // row forward.
                if (((udv1.Rows[i].Cells["最小销售单元"].Value ?? "").ToString().Contains(txt0.Text))
                    || ((udv1.Rows[i].Cells["使用单元"].Value ?? "").ToString().Contains(txt0.Text))
                    || ((udv1.Rows[i].Cells["本体单元"].Value ?? "").ToString().Contains(txt0.Text))
                    || ((udv1.Rows[i].Cells["包装单元"].Value ?? "").ToString().Contains(txt0.Text))
                    )
                {

                    // Setting CurrentCell selects and scrolls to the match. Because the grid uses
                    // full-row selection, SelectedIndex then points at it for the next search.
                    udv1.CurrentCell = (udv1.Rows[i].Cells[0]);
                    return;
                }
            }
            // The currently selected row itself is never re-tested. If it is the only match, the
            // click leaves the selection unchanged.
            for (int i = 0; i < row; i++)
            {

                if (((udv1.Rows[i].Cells["最小销售单元"].Value ?? "").ToString().Contains(txt0.Text))
                    || ((udv1.Rows[i].Cells["使用单元"].Value ?? "").ToString().Contains(txt0.Text))
                    || ((udv1.Rows[i].Cells["本体单元"].Value ?? "").ToString().Contains(txt0.Text))
                    || ((udv1.Rows[i].Cells["包装单元"].Value ?? "").ToString().Contains(txt0.Text))
                    )
                {
                    udv1.CurrentCell = (udv1.Rows[i].Cells[0]);
                    return;
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // Needs a selected row. It opens a modal detail view for that row's minimum sales
            // unit.
            if (udv1.SelectedIndex < 0)
                return;
            CYVEZO.Forms.DI_Origin_View fms = new CYVEZO.Forms.DI_Origin_View();
            fms.di = udv1.SelectedRows[0].Cells["最小销售单元"].Value.ToString();
            fms.ShowDialog();
        }
    }
}

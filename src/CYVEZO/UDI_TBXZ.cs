/*
 * Shows the rows of the udi_download_di table ten per page as a tree grid. Each row's children are
 * its package levels, built by walking the package table recursively. One button passes the chosen
 * status and date range to UDIUpload.UDIGet and then refreshes the page. Another button imports an
 * Excel workbook's product, package, storage and clinical size sheets into the download tables
 * inside one MySQL transaction. RefreshForm sets the grid columns and page, while
 * UiPagination1_PageChanged fills the rows. Each painting of the page also closes and replaces the
 * shared scanner if it is open.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entitys;
using MySql.Data.MySqlClient;
using SqlSugar;
using CYVEZO.Forms;
using CYVEZO.Utilities;
namespace CYVEZO
{
    [ToolboxItem(false)]
    public partial class UDI_TBXZ : UIPage
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// Tree rows bound to the grid for the current page, rebuilt on each page change.
        /// </summary>
        List<View_udi_download_di> view_Udi_Download_Di_List { get; set; }
        /// <summary>
        /// Plain table rows for the current page, copied property by property into
        /// view_Udi_Download_Di_List.
        /// </summary>
        List<udi_download_di> udi_Download_DiList { get; set; }

        /// <summary>
        /// The constructor creates both lists empty, so they are never null before the first page
        /// change.
        /// </summary>
        public UDI_TBXZ()
        {
            InitializeComponent();
            udi_Download_DiList = new List<udi_download_di>();
            view_Udi_Download_Di_List = new List<View_udi_download_di>();
            this.Load += UDI_TBXZ_Load;
            this.Paint += UDI_TBXZ_Paint;
        }

        /// <summary>
        /// This runs on every paint, not once. Each time it finds the shared scanner open, it
        /// closes it, disposes its serial port and swaps in a fresh ScannerUtility. While this page
        /// is shown, the port is freed for other use.
        /// </summary>
        private void UDI_TBXZ_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen == true)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        private void UDI_TBXZ_Load(object sender, EventArgs e)
        {
            // Defaults the query range to a fixed start date through today, with the end time cut
            // to midnight by Date.
            uiDatePicker1.Value = DateTime.Parse("2019-01-01");
            uiDatePicker2.Value = DateTime.Now.Date;
            RefreshForm();
            // Selects 草稿 so the status box is never empty when the download button is first
            // pressed.
            uiComboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the download on the UI thread with a wait form shown. Both the success path and the
        /// exception path hide the wait form. Only a true result refreshes the grid.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime start = this.uiDatePicker1.Value;
                DateTime end = this.uiDatePicker2.Value;
                this.ShowWaitForm("由于药监局限制下载速度，下载速度放缓，正在进行中...");
                int zt;
                // Maps the status text to a code: 草稿 0, 未发布 1, 已发布 2. Any other text, including
                // 发布待纠错 or an empty box, falls through to 4, so code 3 is never sent.
                if (this.uiComboBox1.Text == "草稿")
                {
                    zt = 0;
                }
                else if (this.uiComboBox1.Text == "未发布")
                {
                    zt = 1;
                }
                else if (this.uiComboBox1.Text == "已发布")
                {
                    zt = 2;
                }
                else
                {
                    zt = 4;
                }
                // UDIUpload.UDIGet takes the status code and both picker values as they are,
                // including the end date's time of day.
                bool flag = UDIUpload.UDIGet(zt, start, end);
                if (flag)
                {
                    this.ShowSuccessDialog("下载成功", true);
                    this.RefreshForm();
                }
                else
                {
                    this.ShowErrorDialog("下载失败", true);
                }
                this.HideWaitForm();
            }
            catch (Exception ex)
            {

                this.ShowErrorDialog(ex.Message, true);
                this.HideWaitForm();

            }
        }

        /// <summary>
        /// Only defines the grid columns and moves to page 1. The rows themselves are loaded in
        /// UiPagination1_PageChanged.
        /// </summary>
        void RefreshForm()
        {
            // Tree rows match the Childrens lists that UiPagination1_PageChanged and queryBZUnder
            // attach to each view object.
            ucDataGridView1.RowType = typeof(HZH_Controls.Controls.UCDataGridViewTreeRow);
            List<HZH_Controls.Controls.DataGridViewColumnEntity> list = new List<HZH_Controls.Controls.DataGridViewColumnEntity>();
            // Each DataField must match a property name on View_udi_download_di. Child nodes from
            // queryBZUnder only set ZXXSDYCPBS and ZXXSDYZSYDYDSL, so their other columns show
            // empty.
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "ZXXSDYCPBS", HeadText = "最小销售单元产品标识", Width = 200, WidthType = System.Windows.Forms.SizeType.Absolute });
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "ZXXSDYZSYDYDSL", HeadText = "数量", Width = 50, WidthType = System.Windows.Forms.SizeType.Absolute });
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "CPMCTYMC", HeadText = "产品名称", Width = 300, WidthType = System.Windows.Forms.SizeType.Absolute });
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "GGXH", HeadText = "规格型号", Width = 400, WidthType = System.Windows.Forms.SizeType.Absolute });
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "SPMC", HeadText = "商品名称", Width = 300, WidthType = System.Windows.Forms.SizeType.Absolute });
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "FLBM", HeadText = "器械目录分类代码", Width = 200, WidthType = System.Windows.Forms.SizeType.Absolute });
            list.Add(new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "BSSJZT", HeadText = "状态", Width = 200, WidthType = System.Windows.Forms.SizeType.Absolute });
            ucDataGridView1.Columns = list;
            ucDataGridView1.IsShowCheckBox = false;
            uiPagination1.ActivePage = 1;

        }
        /// <summary>
        /// Builds the package levels above an identifier. It finds every package row whose inner
        /// package identifier BZNHXYJBZCPBS equals di, makes a node from that row's own identifier
        /// BZCPBS, and recurses on it. For example, unit A packed in box B, packed in case C, gives
        /// A → B → C. Recursion stops when no row names the identifier as its inner package.
        /// </summary>
        List<View_udi_download_di> queryBZUnder(string di)
        {
            // Stays null when nothing matches, so a leaf's Childrens is null rather than an empty
            // list.
            List<View_udi_download_di> list = null;
            // Auto close is off, so the connection is opened by hand and freed by Dispose at the
            // end. Each recursion level holds its own open connection until its children return.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });//默认不关闭
            db.Open();
            List<udi_download_di_devicepackage> aa = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == di).ToList();
            if (aa != null && aa.Count > 0)
            {
                list = new List<View_udi_download_di>();
                foreach (var item in aa)
                {
                    // A package row with a null quantity BZNHXYJCPBSSL is shown with quantity 0.
                    View_udi_download_di zt = new View_udi_download_di()
                    {
                        ZXXSDYCPBS = item.BZCPBS,
                        ZXXSDYZSYDYDSL = item.BZNHXYJCPBSSL.GetValueOrDefault()
                    };
                    zt.Childrens = queryBZUnder(zt.ZXXSDYCPBS);
                    list.Add(zt);
                }
            }
            //关闭连接
            db.Dispose();
            return list;
        }
        /// <summary>
        /// Handles the grid's context menu. It needs a selected row and acts only on the 查看 item.
        /// </summary>
        private void uiContextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var selectRow = this.ucDataGridView1.SelectRow;
            var selectRows = this.ucDataGridView1.SelectRows;
            if (selectRow == null)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            if (e.ClickedItem.Text.ToString().Equals("查看"))
            {
                // The row's DataSource is a View_udi_download_di. The cast to udi_download_di
                // holds because the property copy in UiPagination1_PageChanged already requires
                // the view type to be a udi_download_di. Its DI opens DI_DownloadForm modally.
                udi_download_di m = (udi_download_di)this.ucDataGridView1.SelectRow.DataSource;
                DI_DownloadForm deviceDialog = new DI_DownloadForm(m.ZXXSDYCPBS);
                deviceDialog.ShowDialog();
            }


        }
        /// <summary>
        /// Loads one page of udi_download_di rows. The offset comes from the control's ActivePage,
        /// not from the pageIndex argument.
        /// </summary>
        private void UiPagination1_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });//自动关闭
            // Forces ten rows per page on every page change, whatever size was set before.
            uiPagination1.PageSize = 10;
            int pageSize = uiPagination1.PageSize;
            int current = uiPagination1.ActivePage;
            // For example, with ActivePage 3 and size 10 the offset is (3 − 1) × 10 = 20, so rows
            // 21 to 30 are taken. The product is computed as int before it widens to long.
            long index = (current - 1) * pageSize;
            // This queryable is unexecuted, so it serves both the page fetch below and the
            // separate full count further down.
            var aa = db.Queryable<udi_download_di>();
            udi_Download_DiList = aa.Skip((int)index).Take(pageSize).ToList();
            view_Udi_Download_Di_List = new List<View_udi_download_di>();
            for (int i = 0; i < udi_Download_DiList.Count; i++)
            {
                View_udi_download_di model1 = new View_udi_download_di();
                // Properties are read from udi_download_di and set on model1. Reflection accepts
                // this only because the target is a udi_download_di.
                foreach (PropertyInfo p in typeof(udi_download_di).GetProperties())
                {
                    p.SetValue(model1, p.GetValue(udi_Download_DiList[i]));
                }
                // Attaches the package tree for this DI. This is one recursive query chain per row
                // on the page.
                model1.Childrens = queryBZUnder(model1.ZXXSDYCPBS);
                view_Udi_Download_Di_List.Add(model1);
            }
            // A separate count over the whole table sets the pager's total. It is not limited by
            // the date or status controls.
            uiPagination1.TotalCount = aa.Count();
            ucDataGridView1.DataSource = view_Udi_Download_Di_List;

        }

        /// <summary>
        /// Imports a workbook whose four sheets are read by the Read*Sheet methods. Every delete
        /// and insert below runs on one connection, command and transaction, so either all sheets
        /// land or none do. The log rows are the one exception.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            string fileName = "";
            OpenFileDialog file = new OpenFileDialog();
            file.Title = "打开EXCEl或WPS电子表格文件";
            file.Filter = "EXCEl或WPS电子表格文件(*.xls,*.xlsx)|*.xls;*.xlsx";
            file.InitialDirectory = @"D:\\";
            file.RestoreDirectory = true;
            if (file.ShowDialog() == DialogResult.OK)
            {
                fileName = file.FileName;
                // The transaction is opened before the try block. Only failures after this point
                // reach the rollback in the catch.
                var connection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                connection.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = connection;
                MySqlTransaction tran = connection.BeginTransaction();
                cmd.Transaction = tran;
                try
                {
                    DataTable dataTable = new DataTable();
                    // The table key must equal the name ReadProductSheet passed to Fill, brackets
                    // and dollar sign included.
                    dataTable = ReadProductSheet(fileName).Tables["[产品标识信息$]"];

                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // Finds the first row sharing this row's 主键编号 and takes its DI. Every row
                        // is keyed by that first DI for the delete below.
                        DataRow[] DR2 = dataTable.Select("主键编号='" + dr["主键编号"].ToString() + "'");
                        string a = "";
                        if (DR2.Length > 0)
                        {
                            a = DR2[0]["最小销售单元产品标识"].ToString();
                        }
                        // Yes/no text becomes 1 for 是 and 0 for anything else, blanks included.
                        // The same rule holds for the other 是 columns.
                        dr["是否有本体标识"] = (dr["是否有本体标识"].ToString() == "是" ? 1 : 0);
                        dr["本体产品标识与最小销售单元产品标识一致"] = (dr["本体产品标识与最小销售单元产品标识一致"].ToString() == "是" ? 1 : 0);
                        dr["是否与注册/备案产品标识一致"] = (dr["是否与注册/备案产品标识一致"].ToString() == "是" ? 1 : 0);
                        dr["是否为包类/组套类产品"] = (dr["是否为包类/组套类产品"].ToString() == "是" ? 1 : 0);
                        // These two columns are also reduced to 1 or 0: 器械 and 设备 give 1, and any
                        // other text gives 0.
                        dr["器械类别"] = (dr["器械类别"].ToString() == "器械" ? 1 : 0);
                        dr["产品类别"] = (dr["产品类别"].ToString() == "设备" ? 1 : 0);
                        dr["是否标记为一次性使用"] = (dr["是否标记为一次性使用"].ToString() == "是" ? 1 : 0);
                        dr["是否为无菌包装"] = (dr["是否为无菌包装"].ToString() == "是" ? 1 : 0);
                        dr["使用前是否需要进行灭菌"] = (dr["使用前是否需要进行灭菌"].ToString() == "是" ? 1 : 0);
                        // Maps MR safety text: 安全 0, 条件安全 1, 不安全 2, and any other or blank text 3.
                        dr["磁共振（MR）安全相关信息"] = dr["磁共振（MR）安全相关信息"].ToString() == "安全" ? 0 :
                                                           dr["磁共振（MR）安全相关信息"].ToString() == "条件安全" ? 1 :
                                                           dr["磁共振（MR）安全相关信息"].ToString() == "不安全" ? 2 : 3;
                        dr["生产标识是否包含批号"] = (dr["生产标识是否包含批号"].ToString() == "是" ? 1 : 0);
                        dr["生产标识是否包含序列号"] = (dr["生产标识是否包含序列号"].ToString() == "是" ? 1 : 0);
                        dr["生产标识是否包含生产日期"] = (dr["生产标识是否包含生产日期"].ToString() == "是" ? 1 : 0);
                        dr["生产标识是否包含失效日期"] = (dr["生产标识是否包含失效日期"].ToString() == "是" ? 1 : 0);
                        // Converts each comma-separated carrier to a code. For example, "一维码,RFID"
                        // becomes "1,3". Entries are not trimmed, so "一维码, RFID" gives "1,4"
                        // because " RFID" matches nothing.
                        string[] strs = dr["标识载体"].ToString().Split(',');
                        for (int i = 0; i < strs.Length; i++)
                        {
                            if (strs[i] == "一维码")
                            {
                                strs[i] = "1";
                            }
                            else if (strs[i] == "二维码")
                            {
                                strs[i] = "2";
                            }
                            else if (strs[i] == "RFID")
                            {
                                strs[i] = "3";
                            }
                            else
                            {
                                strs[i] = "4";
                            }
                        }
                        dr["标识载体"] = string.Join(",", strs);
                        // Removes any existing row for this DI before the insert, so importing the
                        // same product again replaces it rather than adding a copy.
                        string deleteSqlqx = "delete from udi_download_di where ZXXSDYCPBS=@ZXXSDYCPBS";
                        cmd.CommandText = deleteSqlqx;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@ZXXSDYCPBS", a);
                        cmd.ExecuteNonQuery();
                        string insertSql = "insert into udi_download_di(deviceRecordKey,ZXXSDYCPBS,ZXXSDYZSYDYDSL,SYDYCPBS,CPBSBMTXMC,SFYBTZJBS,BTCPBSYZXXSDYCPBSSFYZ,BTCPBS,BSZT,SFYZCBAYZ,ZCBACPBS,CPBSFBRQ,CPMCTYMC,SPMC,GGXH,SFWBLZTLCP,CPMS,CPHHHBH,CPLX,FLBM,YFLBM,YLQXZCRBARMC,YLQXZCRBARYWMC,TYSHXYDM,ZCZBHHZBAPZBH,HCHZSB,SFBJWYCXSY,ZDCFSYCS,SFWWJBZ,SYQSFXYJXMJ,MJFS,YBBM,CGZMRAQXGXX,TSCCHCZTJ,TSCCSM,SCBSSFBHPH,SCBSSFBHXLH,SCBSSFBHSCRQ,SCBSSFBHSXRQ,QTXXDWZLJ,TSRQ,BGSM,BSSJZT, unit) values(@主键编号,@最小销售单元产品标识,@最小销售单元中使用单元的数量,@使用单元产品标识,@产品标识编码体系名称,@是否有本体标识,@本体产品标识与最小销售单元产品标识一致,@本体产品标识,@标识载体,@是否与注册备案产品标识一致,@注册备案产品标识,@产品标识发布日期,@产品名称通用名称,@商品名称,@规格型号,@是否为包类组套类产品,@产品描述,@产品货号或编号,@器械类别,@分类编码,@原分类编码,@医疗器械注册人备案人名称,@医疗器械注册人备案人英文名称,@统一社会信用代码,@注册证编号备案凭证编号,@产品类别,@是否标记为一次性使用,@最大重复使用次数,@是否为无菌包装,@使用前是否需要进行灭菌,@灭菌方式,@医保耗材分类编码,@磁共振MR安全相关信息,@特殊储存或操作条件,@特殊尺寸说明,@生产标识是否包含批号,@生产标识是否包含序列号,@生产标识是否包含生产日期,@生产标识是否包含失效日期,@其他信息的网址链接,@退市日期,@纠错说明,@产品标识状态, @单位)";
                        cmd.CommandText = insertSql;
                        cmd.Parameters.Clear();
                        // Parameters follow the insert's column order. Their names drop the
                        // slashes and brackets of the sheet headers, so the lookups below use the
                        // original header text.
                        cmd.Parameters.AddWithValue("@主键编号", dr["主键编号"]);
                        cmd.Parameters.AddWithValue("@最小销售单元产品标识", dr["最小销售单元产品标识"]);
                        cmd.Parameters.AddWithValue("@最小销售单元中使用单元的数量", dr["最小销售单元中使用单元的数量"]);
                        cmd.Parameters.AddWithValue("@使用单元产品标识", dr["使用单元产品标识"]);
                        cmd.Parameters.AddWithValue("@产品标识编码体系名称", dr["产品标识编码体系名称"]);
                        cmd.Parameters.AddWithValue("@是否有本体标识", dr["是否有本体标识"]);
                        cmd.Parameters.AddWithValue("@本体产品标识与最小销售单元产品标识一致", dr["本体产品标识与最小销售单元产品标识一致"]);
                        cmd.Parameters.AddWithValue("@本体产品标识", dr["本体产品标识"]);
                        cmd.Parameters.AddWithValue("@标识载体", dr["标识载体"]);
                        cmd.Parameters.AddWithValue("@是否与注册备案产品标识一致", dr["是否与注册/备案产品标识一致"]);
                        cmd.Parameters.AddWithValue("@注册备案产品标识", dr["注册/备案产品标识"]);
                        cmd.Parameters.AddWithValue("@产品标识发布日期", dr["产品标识发布日期"]);
                        cmd.Parameters.AddWithValue("@产品名称通用名称", dr["产品名称/通用名称"]);
                        cmd.Parameters.AddWithValue("@商品名称", dr["商品名称"]);
                        cmd.Parameters.AddWithValue("@规格型号", dr["规格型号"]);
                        cmd.Parameters.AddWithValue("@是否为包类组套类产品", dr["是否为包类/组套类产品"]);
                        cmd.Parameters.AddWithValue("@产品描述", dr["产品描述"]);
                        cmd.Parameters.AddWithValue("@产品货号或编号", dr["产品货号或编号"]);
                        cmd.Parameters.AddWithValue("@器械类别", dr["器械类别"]);
                        cmd.Parameters.AddWithValue("@分类编码", dr["分类编码"]);
                        cmd.Parameters.AddWithValue("@原分类编码", dr["原分类编码"]);
                        cmd.Parameters.AddWithValue("@医疗器械注册人备案人名称", dr["医疗器械注册人/备案人名称"]);
                        cmd.Parameters.AddWithValue("@医疗器械注册人备案人英文名称", dr["医疗器械注册人/备案人英文名称"]);
                        cmd.Parameters.AddWithValue("@统一社会信用代码", dr["统一社会信用代码"]);
                        cmd.Parameters.AddWithValue("@注册证编号备案凭证编号", dr["注册证编号/备案凭证编号"]);
                        cmd.Parameters.AddWithValue("@产品类别", dr["产品类别"]);
                        cmd.Parameters.AddWithValue("@是否标记为一次性使用", dr["是否标记为一次性使用"]);
                        cmd.Parameters.AddWithValue("@最大重复使用次数", dr["最大重复使用次数"]);
                        cmd.Parameters.AddWithValue("@是否为无菌包装", dr["是否为无菌包装"]);
                        cmd.Parameters.AddWithValue("@使用前是否需要进行灭菌", dr["使用前是否需要进行灭菌"]);
                        cmd.Parameters.AddWithValue("@灭菌方式", dr["灭菌方式"]);
                        cmd.Parameters.AddWithValue("@医保耗材分类编码", dr["医保耗材分类编码"]);
                        cmd.Parameters.AddWithValue("@磁共振MR安全相关信息", dr["磁共振（MR）安全相关信息"]);
                        cmd.Parameters.AddWithValue("@特殊储存或操作条件", dr["特殊储存或操作条件"]);
                        cmd.Parameters.AddWithValue("@特殊尺寸说明", dr["特殊尺寸说明"]);
                        cmd.Parameters.AddWithValue("@生产标识是否包含批号", dr["生产标识是否包含批号"]);
                        cmd.Parameters.AddWithValue("@生产标识是否包含序列号", dr["生产标识是否包含序列号"]);
                        cmd.Parameters.AddWithValue("@生产标识是否包含生产日期", dr["生产标识是否包含生产日期"]);
                        cmd.Parameters.AddWithValue("@生产标识是否包含失效日期", dr["生产标识是否包含失效日期"]);
                        cmd.Parameters.AddWithValue("@其他信息的网址链接", dr["其他信息的网址链接"]);
                        cmd.Parameters.AddWithValue("@退市日期", dr["退市日期"]);
                        cmd.Parameters.AddWithValue("@纠错说明", dr["纠错说明"]);
                        cmd.Parameters.AddWithValue("@产品标识状态", dr["产品标识状态"]);
                        // The 单位 column is optional in the sheet. When it is absent, an empty
                        // string is stored.
                        cmd.Parameters.AddWithValue("@单位", dr.Table.Columns.Contains("单位") ? dr["单位"] : "");
                        cmd.ExecuteNonQuery();
                    }

                    #region 插入日志
                    // The log goes through its own SqlSugar connection, outside the MySQL
                    // transaction. These rows stay even if a later sheet fails and the import
                    // rolls back.
                    var db1 = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });
                    List<udi_log> di_LogList = new List<udi_log>();
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // One log row per product row, each recording the imported DI with the
                        // configured user name and the disk id.
                        string detail = "导入DI" + dr["最小销售单元产品标识"];
                        string disk_id = AttributeModule.getDiskId();
                        udi_log di_Log = new udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = "DI下载",
                            disk_id = disk_id,
                            detail = detail
                        };
                        di_LogList.Add(di_Log);
                    }
                    db1.Insertable(di_LogList).ExecuteCommand();
                    #endregion

                    DataTable dataTable1 = new DataTable();
                    dataTable1 = ReadPackageSheet(fileName).Tables["[包装标识信息$]"];
                    dataTable1.Columns.Add("di", typeof(string));

                    // All deletes for the package DIs run before any insert. If they were mixed
                    // into one loop, a second package row for the same DI would delete the first
                    // row just inserted.
                    foreach (DataRow dr in dataTable1.Rows)
                    {
                        // Package rows reach their DI through 主键编号 in the product sheet. A key
                        // with no product row gives an empty DI.
                        DataRow[] DR2 = dataTable.Select("主键编号='" + dr["主键编号"].ToString() + "'");
                        string a = "";
                        if (DR2.Length > 0)
                        {
                            a = DR2[0]["最小销售单元产品标识"].ToString();
                        }
                        string deleteSqlqx = "delete from udi_download_di_devicepackage where di=@di";
                        cmd.CommandText = deleteSqlqx;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", a);
                        cmd.ExecuteNonQuery();
                    }

                    foreach (DataRow dr in dataTable1.Rows)
                    {
                        DataRow[] DR2 = dataTable.Select("主键编号='" + dr["主键编号"].ToString() + "'");
                        string a = "";
                        if (DR2.Length > 0)
                        {
                            a = DR2[0]["最小销售单元产品标识"].ToString();
                        }

                        // Stores the package identifier, its inner package identifier and count,
                        // and the package level. queryBZUnder later links these rows through
                        // BZNHXYJBZCPBS.
                        string insertSql = "insert into udi_download_di_devicepackage(di,BZCPBS,BZNHXYJBZCPBS,BZNHXYJCPBSSL,CPBZJB) values(@di,@包装产品标识,@包装内含小一级包装产品标识,@本级包装内包含小一级相同产品标识的包装数量,@产品包装级别)";
                        cmd.CommandText = insertSql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", a);
                        cmd.Parameters.AddWithValue("@包装产品标识", dr["包装产品标识"]);
                        cmd.Parameters.AddWithValue("@包装内含小一级包装产品标识", dr["包装内含小一级包装产品标识"]);
                        cmd.Parameters.AddWithValue("@本级包装内包含小一级相同产品标识的包装数量", dr["本级包装内包含小一级相同产品标识的包装数量"]);
                        cmd.Parameters.AddWithValue("@产品包装级别", dr["产品包装级别"]);

                        cmd.ExecuteNonQuery();
                    }

                    DataTable dataTable2 = new DataTable();
                    dataTable2 = ReadStorageSheet(fileName).Tables["[存储或操作信息$]"];

                    foreach (DataRow dr in dataTable2.Rows)
                    {
                        // Storage rows take their DI through 主键编号 like the package rows. They are
                        // never deleted first, so importing the same sheet again adds the rows again.
                        DataRow[] DR2 = dataTable.Select("主键编号='" + dr["主键编号"].ToString() + "'");
                        string a = "";
                        if (DR2.Length > 0)
                        {
                            a = DR2[0]["最小销售单元产品标识"].ToString();
                        }
                        string insertSql = "insert into udi_download_di_devicestorage(di,CCHCZTJ,ZDZ,ZGZ,JLDW) values(@di,@存储或操作条件,@最小值,@最大值,@存储或操作单位)";
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = insertSql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", a);
                        cmd.Parameters.AddWithValue("@存储或操作条件", dr["存储或操作条件"]);
                        cmd.Parameters.AddWithValue("@最小值", dr["最小值"]);
                        cmd.Parameters.AddWithValue("@最大值", dr["最大值"]);
                        cmd.Parameters.AddWithValue("@存储或操作单位", dr["存储或操作单位"]);

                        cmd.ExecuteNonQuery();
                    }


                    DataTable dataTable3 = new DataTable();
                    dataTable3 = ReadClinicalSheet(fileName).Tables["[临床尺寸信息$]"];

                    foreach (DataRow dr in dataTable3.Rows)
                    {
                        // Clinical size rows follow the same rule as storage: DI through 主键编号,
                        // append only.
                        DataRow[] DR2 = dataTable.Select("主键编号='" + dr["主键编号"].ToString() + "'");
                        string a = "";
                        if (DR2.Length > 0)
                        {
                            a = DR2[0]["最小销售单元产品标识"].ToString();
                        }
                        string insertSql = "insert into udi_download_di_deviceclinical(di,LCSYCCLX,CCZ,CCDW) values(@di,@临床使用尺寸类型,@尺寸值,@尺寸单位)";
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = insertSql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", a);
                        cmd.Parameters.AddWithValue("@临床使用尺寸类型", dr["临床使用尺寸类型"]);
                        cmd.Parameters.AddWithValue("@尺寸值", dr["尺寸值"]);
                        cmd.Parameters.AddWithValue("@尺寸单位", dr["尺寸单位"]);

                        cmd.ExecuteNonQuery();
                    }
                    // The commit happens only after all four sheets are written. A failure in any
                    // sheet undoes the product and package changes too.
                    tran.Commit();

                }
                catch (Exception ee)
                {
                    // Shows the full exception text, stack included, before rolling back.
                    MessageBox.Show(ee.ToString());
                    tran.Rollback();
                }
                finally
                {
                    // Runs whether the import succeeded or not: it resets the grid columns and the
                    // page, then closes the import connection.
                    RefreshForm();
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Opens the workbook through the ACE OLEDB 12.0 provider. HDR=YES takes the first row as
        /// column names, and IMEX=1 reads mixed-type columns as text. It returns a DataSet holding
        /// one table named "[产品标识信息$]", and the caller must look the table up by that exact name. A
        /// missing sheet or provider makes Open or Fill throw.
        /// </summary>
        public static DataSet ReadProductSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";
            OleDbConnection conn = new OleDbConnection(strConn);
            String sql = "SELECT * FROM [产品标识信息$]";
            conn.Open();
            OleDbDataAdapter ada = new OleDbDataAdapter(sql, conn);
            DataSet set = new DataSet();
            ada.Fill(set, "[产品标识信息$]");
            conn.Close();
            return set;
        }
        /// <summary>
        /// Same as ReadProductSheet for the 包装标识信息 sheet. The file is opened again for each sheet.
        /// </summary>
        public static DataSet ReadPackageSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";
            OleDbConnection conn = new OleDbConnection(strConn);
            String sql = "SELECT * FROM [包装标识信息$]";
            conn.Open();
            OleDbDataAdapter ada = new OleDbDataAdapter(sql, conn);
            DataSet set = new DataSet();
            // The table name here is the key uiButton1_Click uses to fetch the package rows.
            ada.Fill(set, "[包装标识信息$]");
            conn.Close();
            return set;
        }
        /// <summary>
        /// Same as ReadProductSheet for the 存储或操作信息 sheet.
        /// </summary>
        public static DataSet ReadStorageSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";
            OleDbConnection conn = new OleDbConnection(strConn);
            String sql = "SELECT * FROM [存储或操作信息$]";
            conn.Open();
            OleDbDataAdapter ada = new OleDbDataAdapter(sql, conn);
            DataSet set = new DataSet();
            // The table name here is the key uiButton1_Click uses to fetch the storage rows.
            ada.Fill(set, "[存储或操作信息$]");
            conn.Close();
            return set;
        }
        /// <summary>
        /// Same as ReadProductSheet for the 临床尺寸信息 sheet.
        /// </summary>
        public static DataSet ReadClinicalSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";
            OleDbConnection conn = new OleDbConnection(strConn);
            String sql = "SELECT * FROM [临床尺寸信息$]";
            conn.Open();
            OleDbDataAdapter ada = new OleDbDataAdapter(sql, conn);
            DataSet set = new DataSet();
            // The table name here is the key uiButton1_Click uses to fetch the clinical size rows.
            ada.Fill(set, "[临床尺寸信息$]");
            conn.Close();
            return set;
        }

    }
}

/*
 * Loads every udi_di row from a MySQL database when the page loads, copies each into a
 * View_udi_di, adds its review status and a recursively built tree of contained packages, and
 * splits the rows into five lists shown in five tree grids with row counts. Each tab's export
 * button turns that tab's grid columns and bound rows into a DataTable and writes it to the file
 * picked in a save dialog. The two list properties hold the last loaded data and are replaced on
 * each refresh. Separately, repainting closes the scanner shared through Main if it is open.
 */
using Entitys;
using CYVEZO.Forms;
using log4net;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CYVEZO
{
    [ToolboxItem(false)]
    public partial class UDI_CX : Sunny.UI.UIPage
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        private Sunny.UI.UITabControlMenu uiTabControlMenu1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private HZH_Controls.Controls.UCDataGridView ucDataGridView1;
        private HZH_Controls.Controls.UCDataGridView ucDataGridView2;
        private HZH_Controls.Controls.UCDataGridView ucDataGridView3;
        private HZH_Controls.Controls.UCDataGridView ucDataGridView4;
        private TabPage tabPage5;
        private HZH_Controls.Controls.UCDataGridView ucDataGridView5;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UISymbolButton uiSymbolButton4;
        private Sunny.UI.UISymbolButton uiSymbolButton5;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel uiLabel5;

        private IContainer components = null;

        #region 属性

        /// <summary>
        /// Holds every loaded row with its status text and package children; the five tab lists are
        /// filtered from it, and RefreshForm replaces it with a new list each time.
        /// </summary>
        private List<View_udi_di> view_Udi_Di_List
        {
            get;
            set;
        }

        /// <summary>
        /// Raw rows of the udi_di table from the latest refresh; each one is copied into an entry
        /// of view_Udi_Di_List.
        /// </summary>
        private List<udi_di> udi_DiList
        {
            get;
            set;
        }

        #endregion

        #region 构造

        /// <summary>
        /// 构造方法
        /// </summary>
        public UDI_CX()
        {
            InitializeComponent();
            udi_DiList = new List<udi_di>();
            view_Udi_Di_List = new List<View_udi_di>();
            // Data is read from the database when the page loads, not in the constructor, so the
            // grids are empty until Load fires.
            Load += UDI_DIQuery_Load;
            Paint += UDI_CX_Paint;
        }

        #endregion

        #region Load 窗口加载时

        /// <summary>
        /// Runs on every repaint, not once. Whenever this page draws while the shared scanner is
        /// open, it releases the barcode scanner's serial port.
        /// </summary>
        private void UDI_CX_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                // A new, unopened ScannerUtility replaces the disposed one, so later reads of
                // Main.scannerUtilityStatic do not get a disposed port.
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        private void UDI_DIQuery_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// 查询是否有下层中包含的器械
        /// </summary>
        /// <param name="di">包装产品标识</param>
        /// <returns>器械</returns>
        private List<View_udi_di> queryBZUnder(string di)
        {
            // Returns null rather than an empty list when the package contains no lower level, so
            // callers and Childrens must allow null.
            List<View_udi_di> list = null;
            
            // IsAutoCloseConnection is false, so the connection opened below stays open until
            // Dispose. Each recursion level holds its own connection while its children are
            // queried.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = false });
            db.Open();
            // These rows are the packages contained directly in the package with identifier di.
            List<udi_di_devicepackage> underList = db.Queryable<udi_di_devicepackage>().Where(it => it.di == di).ToList();
            if(underList != null && underList.Count > 0)
            {
                list = new List<View_udi_di>();
                foreach(udi_di_devicepackage t in underList)
                {
                    // A row whose BZNHXYJCPBSSL is null makes .Value throw
                    // InvalidOperationException.
                    View_udi_di vd = new View_udi_di()
                    {
                        ZXXSDYCPBS = t.BZCPBS,
                        ZXXSDYZSYDYDSL = t.BZNHXYJCPBSSL.Value,
                    };
                    // Recursion ends only at an identifier with no rows in udi_di_devicepackage,
                    // so the depth equals the number of nesting levels.
                    vd.Childrens = queryBZUnder(vd.ZXXSDYCPBS);
                    list.Add(vd);
                }
            }
            db.Dispose();
            return list;
        }

        #endregion

        /// <summary>
        /// 按状态分页签显示DI
        /// </summary>
        private void RefreshForm()
        {
            // With IsAutoCloseConnection true the client opens and closes a connection around each
            // query, so no explicit Open or Dispose is needed here.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
            udi_DiList = db.Queryable<udi_di>().ToList();
            List<udi_di_status> statusList = db.Queryable<udi_di_status>().ToList();
            // Saved and submitted rows contribute only their identifier strings, which are matched
            // against ZXXSDYCPBS with Contains further down.
            List<string> savedList = db.Queryable<udi_di_saved>().Select(it => it.ZXXSDYCPBS).ToList();
            List<string> submittedList = db.Queryable<udi_di_submitted>().Select(it => it.ZXXSDYCPBS).ToList();
            view_Udi_Di_List = new List<View_udi_di>();
            foreach (udi_di item in udi_DiList)
            {
                View_udi_di vd = new View_udi_di();
                // A PropertyInfo taken from udi_di can only set values on an instance of udi_di or
                // a type derived from it, so this copy relies on View_udi_di being such a type;
                // otherwise SetValue throws.
                foreach (PropertyInfo p in typeof(udi_di).GetProperties())
                {
                    p.SetValue(vd, p.GetValue(item));
                }
                // Takes the first status row whose code equals the identifier; with no matching
                // row, FirstOrDefault gives the default value, which then appears as 未审核.
                vd.status = statusList.Where(it => it.code == vd.ZXXSDYCPBS).Select(it => it.status).FirstOrDefault();
                // Status 2 gives 审核完成, 1 gives 审核中, and any other value, including a missing
                // status, gives 未审核.
                vd.statustext = vd.status == 2 ? "审核完成" : vd.status == 1 ? "审核中" : "未审核";
                // Each top-level row starts its own recursive lookup, opening one connection per
                // package level, so load time grows with both row count and nesting depth.
                vd.Childrens = queryBZUnder(vd.ZXXSDYCPBS);
                view_Udi_Di_List.Add(vd);
            }
            // Index i of this array feeds grids[i] and labels[i]. Lists 0 and 1 split all rows by
            // status 2, so together they hold every row exactly once, while a row can also appear
            // in lists 2, 3 and 4.
            List<View_udi_di>[] lists =
            {
                view_Udi_Di_List.Where(it => it.status != 2).ToList(),
                view_Udi_Di_List.Where(it => it.status == 2).ToList(),
                view_Udi_Di_List.Where(it => savedList.Contains(it.ZXXSDYCPBS)).ToList(),
                view_Udi_Di_List.Where(it => submittedList.Contains(it.ZXXSDYCPBS)).ToList(),
                view_Udi_Di_List.Where(it => !string.IsNullOrEmpty(it.TSRQ)).ToList()
            };
            // These two arrays must keep the same length and order as lists, because the loop
            // indexes all three with i.
            HZH_Controls.Controls.UCDataGridView[] grids = { ucDataGridView1, ucDataGridView2, ucDataGridView3, ucDataGridView4, ucDataGridView5 };
            Sunny.UI.UILabel[] labels = { uiLabel1, uiLabel2, uiLabel3, uiLabel4, uiLabel5 };
            for (int i = 0; i < grids.Length; i++)
            {
                // Replaces the plain row type assigned in InitializeComponent with the tree row
                // type.
                grids[i].RowType = typeof(HZH_Controls.Controls.UCDataGridViewTreeRow);
                // Each DataField must name a View_udi_di property, because ExportGrid reads cell
                // values with GetProperty(c.DataField).
                grids[i].Columns = new List<HZH_Controls.Controls.DataGridViewColumnEntity>
                {
                    new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "ZXXSDYCPBS", HeadText = "最小销售单元产品标识", Width = 200, WidthType = SizeType.Absolute },
                    new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "ZXXSDYZSYDYDSL", HeadText = "数量", Width = 50, WidthType = SizeType.Absolute },
                    new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "CPMCTYMC", HeadText = "产品名称", Width = 200, WidthType = SizeType.Absolute },
                    new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "GGXH", HeadText = "规格型号", Width = 150, WidthType = SizeType.Absolute },
                    new HZH_Controls.Controls.DataGridViewColumnEntity() { DataField = "statustext", HeadText = "审批状态", Width = 100, WidthType = SizeType.Absolute }
                };
                grids[i].DataSource = lists[i];
                // Counts top-level rows only, not nested packages; for example, 12 rows give
                // "共12条".
                labels[i].Text = "共" + lists[i].Count + "条";
            }
        }

        /// <summary>
        /// 将页签的列表导出到Excel
        /// </summary>
        private void ExportGrid(HZH_Controls.Controls.UCDataGridView grid)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Title = "导出Excel文件";
            fileDialog.Filter = "Excel 文件(*.xls)|*.xls|Excel 文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
            fileDialog.FilterIndex = 1;
            fileDialog.AddExtension = true;
            fileDialog.RestoreDirectory = true;
            // The format yyyyMMddHHmmss gives a 14-digit name down to the second; FilterIndex 1
            // preselects .xls, and AddExtension appends the chosen extension when the user types
            // none.
            fileDialog.FileName = DateTime.Now.ToString("yyyyMMddHHmmss");
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                System.Data.DataTable data = new System.Data.DataTable();
                // DataTable columns take the header texts in grid order, and each row below reads
                // values in that same order so cells line up.
                grid.Columns.ForEach(c => data.Columns.Add(c.HeadText));
                // The cast expects the List<View_udi_di> assigned in RefreshForm; only top-level
                // rows are exported, not their Childrens.
                foreach (View_udi_di vd in (List<View_udi_di>)grid.DataSource)
                {
                    // A DataField with no matching property makes GetProperty return null, and the
                    // GetValue call then throws.
                    data.Rows.Add(grid.Columns.Select(c => typeof(View_udi_di).GetProperty(c.DataField).GetValue(vd)).ToArray());
                }
                // The helper's boolean result alone decides which tip the user sees.
                if (Utilities.CommonUtility.ExportExcelWithAspose(data, fileDialog.FileName))
                {
                    ShowSuccessTip("导出成功");
                }
                else
                {
                    ShowErrorTip("导出失败");
                }
            }
        }

        #region Event 事件

        /// <summary>
        /// Each of the five button handlers exports only the grid on its own tab.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            ExportGrid(ucDataGridView1);
        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            ExportGrid(ucDataGridView2);
        }

        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            ExportGrid(ucDataGridView3);
        }

        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            ExportGrid(ucDataGridView4);
        }

        private void uiSymbolButton5_Click(object sender, EventArgs e)
        {
            ExportGrid(ucDataGridView5);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five tabs with the same layout: a label for the count, an export button and a
        /// grid; the label texts and row types set here are replaced when RefreshForm runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiTabControlMenu1 = new Sunny.UI.UITabControlMenu();
            this.tabPage1 = new TabPage();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.ucDataGridView1 = new HZH_Controls.Controls.UCDataGridView();
            this.tabPage2 = new TabPage();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.ucDataGridView2 = new HZH_Controls.Controls.UCDataGridView();
            this.tabPage3 = new TabPage();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.ucDataGridView3 = new HZH_Controls.Controls.UCDataGridView();
            this.tabPage4 = new TabPage();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            this.ucDataGridView4 = new HZH_Controls.Controls.UCDataGridView();
            this.tabPage5 = new TabPage();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiSymbolButton5 = new Sunny.UI.UISymbolButton();
            this.ucDataGridView5 = new HZH_Controls.Controls.UCDataGridView();
            this.uiTabControlMenu1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTabControlMenu1
            // 
            this.uiTabControlMenu1.Alignment = TabAlignment.Left;
            this.uiTabControlMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiTabControlMenu1.Controls.Add(this.tabPage1);
            this.uiTabControlMenu1.Controls.Add(this.tabPage2);
            this.uiTabControlMenu1.Controls.Add(this.tabPage3);
            this.uiTabControlMenu1.Controls.Add(this.tabPage4);
            this.uiTabControlMenu1.Controls.Add(this.tabPage5);
            this.uiTabControlMenu1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.uiTabControlMenu1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControlMenu1.Location = new Point(2, 3);
            this.uiTabControlMenu1.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.uiTabControlMenu1.Multiline = true;
            this.uiTabControlMenu1.Name = "uiTabControlMenu1";
            this.uiTabControlMenu1.SelectedIndex = 0;
            this.uiTabControlMenu1.Size = new Size(795, 444);
            this.uiTabControlMenu1.SizeMode = TabSizeMode.Fixed;
            this.uiTabControlMenu1.TabIndex = 1;
            this.uiTabControlMenu1.TabUnSelectedForeColor = Color.FromArgb(240, 240, 240);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiLabel1);
            this.tabPage1.Controls.Add(this.uiSymbolButton1);
            this.tabPage1.Controls.Add(this.ucDataGridView1);
            this.tabPage1.Location = new Point(201, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(594, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "生成未审核";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new Point(85, 15);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(191, 23);
            this.uiLabel1.TabIndex = 24;
            this.uiLabel1.Text = "uiLabel1";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = Cursors.Hand;
            this.uiSymbolButton1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new Point(3, 9);
            this.uiSymbolButton1.MinimumSize = new Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new Size(76, 29);
            this.uiSymbolButton1.Symbol = 261773;
            this.uiSymbolButton1.TabIndex = 23;
            this.uiSymbolButton1.Text = "导出";
            this.uiSymbolButton1.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new EventHandler(this.uiSymbolButton1_Click);
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDataGridView1.AutoScroll = true;
            this.ucDataGridView1.BackColor = Color.White;
            this.ucDataGridView1.Columns = null;
            this.ucDataGridView1.DataSource = null;
            this.ucDataGridView1.HeadFont = new Font("Microsoft YaHei", 12F);
            this.ucDataGridView1.HeadHeight = 40;
            this.ucDataGridView1.HeadPadingLeft = 0;
            this.ucDataGridView1.HeadTextColor = Color.Black;
            this.ucDataGridView1.IsShowCheckBox = false;
            this.ucDataGridView1.IsShowHead = true;
            this.ucDataGridView1.Location = new Point(3, 44);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.RowHeight = 40;
            this.ucDataGridView1.RowType = typeof(HZH_Controls.Controls.UCDataGridViewRow);
            this.ucDataGridView1.Size = new Size(582, 391);
            this.ucDataGridView1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiLabel2);
            this.tabPage2.Controls.Add(this.uiSymbolButton2);
            this.tabPage2.Controls.Add(this.ucDataGridView2);
            this.tabPage2.Location = new Point(201, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(594, 444);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "生成已审核";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new Point(85, 15);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(191, 23);
            this.uiLabel2.TabIndex = 25;
            this.uiLabel2.Text = "uiLabel2";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = Cursors.Hand;
            this.uiSymbolButton2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new Point(3, 9);
            this.uiSymbolButton2.MinimumSize = new Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new Size(76, 29);
            this.uiSymbolButton2.Symbol = 261773;
            this.uiSymbolButton2.TabIndex = 24;
            this.uiSymbolButton2.Text = "导出";
            this.uiSymbolButton2.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new EventHandler(this.uiSymbolButton2_Click);
            // 
            // ucDataGridView2
            // 
            this.ucDataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDataGridView2.AutoScroll = true;
            this.ucDataGridView2.BackColor = Color.White;
            this.ucDataGridView2.Columns = null;
            this.ucDataGridView2.DataSource = null;
            this.ucDataGridView2.HeadFont = new Font("Microsoft YaHei", 12F);
            this.ucDataGridView2.HeadHeight = 40;
            this.ucDataGridView2.HeadPadingLeft = 0;
            this.ucDataGridView2.HeadTextColor = Color.Black;
            this.ucDataGridView2.IsShowCheckBox = false;
            this.ucDataGridView2.IsShowHead = true;
            this.ucDataGridView2.Location = new Point(3, 44);
            this.ucDataGridView2.Name = "ucDataGridView2";
            this.ucDataGridView2.RowHeight = 40;
            this.ucDataGridView2.RowType = typeof(HZH_Controls.Controls.UCDataGridViewRow);
            this.ucDataGridView2.Size = new Size(580, 391);
            this.ucDataGridView2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.uiLabel3);
            this.tabPage3.Controls.Add(this.uiSymbolButton3);
            this.tabPage3.Controls.Add(this.ucDataGridView3);
            this.tabPage3.Location = new Point(201, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(594, 444);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "已填报";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new Point(85, 15);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(191, 23);
            this.uiLabel3.TabIndex = 26;
            this.uiLabel3.Text = "uiLabel3";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Cursor = Cursors.Hand;
            this.uiSymbolButton3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new Point(3, 9);
            this.uiSymbolButton3.MinimumSize = new Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new Size(76, 29);
            this.uiSymbolButton3.Symbol = 261773;
            this.uiSymbolButton3.TabIndex = 25;
            this.uiSymbolButton3.Text = "导出";
            this.uiSymbolButton3.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new EventHandler(this.uiSymbolButton3_Click);
            // 
            // ucDataGridView3
            // 
            this.ucDataGridView3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDataGridView3.AutoScroll = true;
            this.ucDataGridView3.BackColor = Color.White;
            this.ucDataGridView3.Columns = null;
            this.ucDataGridView3.DataSource = null;
            this.ucDataGridView3.HeadFont = new Font("Microsoft YaHei", 12F);
            this.ucDataGridView3.HeadHeight = 40;
            this.ucDataGridView3.HeadPadingLeft = 0;
            this.ucDataGridView3.HeadTextColor = Color.Black;
            this.ucDataGridView3.IsShowCheckBox = false;
            this.ucDataGridView3.IsShowHead = true;
            this.ucDataGridView3.Location = new Point(3, 44);
            this.ucDataGridView3.Name = "ucDataGridView3";
            this.ucDataGridView3.RowHeight = 40;
            this.ucDataGridView3.RowType = typeof(HZH_Controls.Controls.UCDataGridViewRow);
            this.ucDataGridView3.Size = new Size(580, 391);
            this.ucDataGridView3.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.uiLabel4);
            this.tabPage4.Controls.Add(this.uiSymbolButton4);
            this.tabPage4.Controls.Add(this.ucDataGridView4);
            this.tabPage4.Location = new Point(201, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(594, 444);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "已提交";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new Point(85, 15);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(191, 23);
            this.uiLabel4.TabIndex = 27;
            this.uiLabel4.Text = "uiLabel4";
            this.uiLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton4
            // 
            this.uiSymbolButton4.Cursor = Cursors.Hand;
            this.uiSymbolButton4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Location = new Point(3, 9);
            this.uiSymbolButton4.MinimumSize = new Size(1, 1);
            this.uiSymbolButton4.Name = "uiSymbolButton4";
            this.uiSymbolButton4.Size = new Size(76, 29);
            this.uiSymbolButton4.Symbol = 261773;
            this.uiSymbolButton4.TabIndex = 26;
            this.uiSymbolButton4.Text = "导出";
            this.uiSymbolButton4.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Click += new EventHandler(this.uiSymbolButton4_Click);
            // 
            // ucDataGridView4
            // 
            this.ucDataGridView4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDataGridView4.AutoScroll = true;
            this.ucDataGridView4.BackColor = Color.White;
            this.ucDataGridView4.Columns = null;
            this.ucDataGridView4.DataSource = null;
            this.ucDataGridView4.HeadFont = new Font("Microsoft YaHei", 12F);
            this.ucDataGridView4.HeadHeight = 40;
            this.ucDataGridView4.HeadPadingLeft = 0;
            this.ucDataGridView4.HeadTextColor = Color.Black;
            this.ucDataGridView4.IsShowCheckBox = false;
            this.ucDataGridView4.IsShowHead = true;
            this.ucDataGridView4.Location = new Point(3, 44);
            this.ucDataGridView4.Name = "ucDataGridView4";
            this.ucDataGridView4.RowHeight = 40;
            this.ucDataGridView4.RowType = typeof(HZH_Controls.Controls.UCDataGridViewRow);
            this.ucDataGridView4.Size = new Size(580, 391);
            this.ucDataGridView4.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.uiLabel5);
            this.tabPage5.Controls.Add(this.uiSymbolButton5);
            this.tabPage5.Controls.Add(this.ucDataGridView5);
            this.tabPage5.Location = new Point(201, 0);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(594, 444);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "已下架";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new Point(85, 15);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new Size(191, 23);
            this.uiLabel5.TabIndex = 28;
            this.uiLabel5.Text = "uiLabel5";
            this.uiLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton5
            // 
            this.uiSymbolButton5.Cursor = Cursors.Hand;
            this.uiSymbolButton5.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Location = new Point(3, 9);
            this.uiSymbolButton5.MinimumSize = new Size(1, 1);
            this.uiSymbolButton5.Name = "uiSymbolButton5";
            this.uiSymbolButton5.Size = new Size(76, 29);
            this.uiSymbolButton5.Symbol = 261773;
            this.uiSymbolButton5.TabIndex = 27;
            this.uiSymbolButton5.Text = "导出";
            this.uiSymbolButton5.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Click += new EventHandler(this.uiSymbolButton5_Click);
            // 
            // ucDataGridView5
            // 
            this.ucDataGridView5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDataGridView5.AutoScroll = true;
            this.ucDataGridView5.BackColor = Color.White;
            this.ucDataGridView5.Columns = null;
            this.ucDataGridView5.DataSource = null;
            this.ucDataGridView5.HeadFont = new Font("Microsoft YaHei", 12F);
            this.ucDataGridView5.HeadHeight = 40;
            this.ucDataGridView5.HeadPadingLeft = 0;
            this.ucDataGridView5.HeadTextColor = Color.Black;
            this.ucDataGridView5.IsShowCheckBox = false;
            this.ucDataGridView5.IsShowHead = true;
            this.ucDataGridView5.Location = new Point(3, 44);
            this.ucDataGridView5.Name = "ucDataGridView5";
            this.ucDataGridView5.RowHeight = 40;
            this.ucDataGridView5.RowType = typeof(HZH_Controls.Controls.UCDataGridViewRow);
            this.ucDataGridView5.Size = new Size(580, 391);
            this.ucDataGridView5.TabIndex = 1;
            // 
            // UDI_CX
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.uiTabControlMenu1);
            this.Name = "UDI_CX";
            this.Text = "DI查询";
            this.uiTabControlMenu1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

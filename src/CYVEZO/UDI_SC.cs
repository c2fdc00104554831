/*
 * Manages the device identifier (DI) list page. It reads DIs from a MySQL database through
 * SqlSugar, shows them a page at a time in a tree grid with their packaging rows as children, and
 * opens dialog pages to create, copy, edit, view and approve them. The grid is filled only by
 * uiPagination1_PageChanged, which RefreshForm triggers by setting the pager's active page.
 * Dialogs opened here get RefreshForm attached to their Refresh event. Deletion follows packaging
 * rows recursively through queryBZMiddle, which uses the package field as its shared accumulator.
 * Import checks every Excel row before writing any of them, and the two export buttons fill the
 * shared tables dt1 to dt4 and copy them into a visible Excel workbook.
 */
using HZH_Controls.Controls;
using log4net;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using SqlSugar;
using Newtonsoft.Json.Linq;
using System.Linq;
using Entitys;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HZH_Controls;
using CYVEZO.Forms;
using CYVEZO.Utilities;

namespace CYVEZO
{
    [ToolboxItem(false)]
    public partial class UDI_SC : Sunny.UI.UIPage
    {
        /// <summary>
        /// The logger is keyed to the Program type, not to this page, so its entries come out under
        /// that logger's name and settings.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// Holds the rows of the page currently shown. uiPagination1_PageChanged rebuilds it, and
        /// the search button shows it again when the search box is empty.
        /// </summary>
        List<View_udi_di> view_Udi_Di_List { get; set; }
        List<Entitys.udi_di> udi_DiList { get; set; }
        /// <summary>
        /// dt1 to dt4 are shared by both export buttons and by the QueryAllPackages,
        /// QueryDeviceStorage and QueryDeviceClinical helpers. Those helpers only append rows, so
        /// each export clears the rows and the columns before refilling them.
        /// </summary>
        DataTable dt1 = new DataTable();
        DataTable dt2 = new DataTable();
        DataTable dt3 = new DataTable();
        DataTable dt4 = new DataTable();
        /// <summary>
        /// The value 1 makes RefreshForm jump back to page 1. The approval button sets it to 0
        /// while its dialog is open, so a refresh raised from that dialog keeps the current page.
        /// </summary>
        int focusMode = 1;

        /// <summary>
        /// When true, buttons 13 and 14 ask for a password for their own screen, read from the
        /// settings table, before they open their dialog.
        /// </summary>
        bool wld_flag = false;
        /// <summary>
        /// Holds every DI that passes the domestic/international checkbox filter, rebuilt on each
        /// page change. The search filters this list in memory instead of querying again, so search
        /// covers all pages.
        /// </summary>
        List<Entitys.udi_di> list1 = new List<Entitys.udi_di>();
        /// <summary>
        /// This client is shared by the paging, search, packaging and per-DI export helpers.
        /// IsAutoCloseConnection lets each query open and close its own connection. Several
        /// handlers below build their own clients instead.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Designer controls are created first. Load and Paint are wired here in code, while every
        /// other handler is wired in the designer.
        /// </summary>
        public UDI_SC()
        {
            InitializeComponent();
            udi_DiList = new List<udi_di>();
            view_Udi_Di_List = new List<View_udi_di>();
            // Load calls RefreshForm, which is what first fills the grid.
            Load += UDI_Save_Load;
            Paint += UDI_SC_Paint;
        }

        /// <summary>
        /// On each repaint, if the shared scanner is open, it is closed, its serial port is
        /// disposed, and Main.scannerUtilityStatic is replaced by a new, unopened ScannerUtility. A
        /// scanner opened elsewhere is therefore released whenever this page is drawn, and
        /// disposing before replacing frees the port for the next instance.
        /// </summary>
        private void UDI_SC_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        private void UDI_Save_Load(object sender, EventArgs e)
        {

            RefreshForm();
            // Feature switches come from company attributes. "Y" for DI绑定模版 shows the
            // template-binding button. Any custom-field count other than empty or "0" shows the
            // custom-info button. Any value but "Y" for 生产任务 hides the 金蝶 button. RefreshForm runs
            // before these checks, so the grid loads whatever they return.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "DI绑定模版") == "Y") uiSymbolButton13.Visible = true;

            if (AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段数") != "" && AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段数") != "0") uiSymbolButton14.Visible = true;

            if (AttributeModule.GetCompanyAttrValue("功能权限", "生产任务") != "Y") uiSymbolButton_jindie.Hide();
        }

        /// <summary>
        /// Builds the tree children for one grid row. Each packaging row whose contained-package
        /// field (BZNHXYJBZCPBS) equals di becomes a View_udi_di that carries the package code and
        /// the count. Only this one level is read, not deeper levels.
        /// </summary>
        private List<View_udi_di> queryBZUnder(string di)
        {
            View_udi_di view_Udi_Di = null;
            List<View_udi_di> view_Udi_Dis = null;
            List<Entitys.udi_di_devicepackage> devicepackages =
                    db.Queryable<Entitys.udi_di_devicepackage>()
                    .Where(it => it.BZNHXYJBZCPBS == di)
                    .ToList();

            // When no row matches, the method returns null rather than an empty list, so DIs
            // without packaging get null Childrens.
            if (devicepackages != null && devicepackages.Count > 0)
            {
                view_Udi_Dis = new List<View_udi_di>();
                foreach (udi_di_devicepackage dp in devicepackages)
                {
                    view_Udi_Di = new View_udi_di();
                    view_Udi_Di.ZXXSDYCPBS = dp.BZCPBS;
                    // BZNHXYJBZCPBSSL is read with .Value, so every matching packaging row must
                    // have a count; a null count throws InvalidOperationException.
                    view_Udi_Di.ZXXSDYZSYDYDSL = dp.BZNHXYJCPBSSL.Value;

                    view_Udi_Dis.Add(view_Udi_Di);

                }
            }

            return view_Udi_Dis;

        }
        /// <summary>
        /// Accumulator shared by queryBZMiddle's recursion; must be null before each top-level
        /// call.
        /// </summary>
        List<udi_di_devicepackage> package = null;
        /// <summary>
        /// First call only (package is null): seeds the list with x's own packaging rows, matched
        /// by BZCPBS. Every call then appends, depth first, each row whose contained-package field
        /// points at x, and recurses on that row's code. Example: if A contains x, B contains A and
        /// C contains x, the result is [x's rows, A, B, C]. All recursive calls add to the same
        /// list and return that same reference.
        /// </summary>
        private List<Entitys.udi_di_devicepackage> queryBZMiddle(string x)
        {

            if (package == null)
            {
                package = db.Queryable<Entitys.udi_di_devicepackage>()
                     .Where(it => it.BZCPBS == x)
                     .ToList();
            }

            List<Entitys.udi_di_devicepackage> devicepackages =
                db.Queryable<Entitys.udi_di_devicepackage>()
                    .Where(it => it.BZNHXYJBZCPBS == x)
                    .ToList();
            if (devicepackages != null && devicepackages.Count > 0)
            {
                foreach (udi_di_devicepackage dp in devicepackages)
                {
                    package.Add(dp);

                    // The recursion runs before the next sibling is handled, so each row's
                    // containers come right after it in the list.
                    queryBZMiddle(dp.BZCPBS);

                }



            }

            // The caller receives the shared field itself. A later call that does not first reset
            // package to null keeps appending to this list.
            return package;
        }

        private void uiSymbolButton1_Click_1(object sender, EventArgs e)
        {

            // A null code opens the creation dialog for a new DI. ShowDialog blocks until it
            // closes, and RefreshForm runs whenever the dialog raises Refresh.
            var tPage = new DI_SingleCreate(null);
            tPage.Refresh += RefreshForm;
            tPage.ShowDialog();

        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            //修改
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }

            View_udi_di di = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
            // Only status 0 (未审核) may be edited. Rows in approval (1) or approved (2) get an error
            // tip instead.
            if (di.status == 0)
            {
                DI_SingleCreate tPage = new DI_SingleCreate(di.ZXXSDYCPBS);
                tPage.Refresh += RefreshForm;
                tPage.ShowDialog();
            }
            else
            {
                ShowErrorTip("只允许修改未审核的数据.");
            }

        }

        private void uiContextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            HZH_Controls.Controls.IDataGridViewRow SelectRow;
            SelectRow = ucDataGridView1.SelectRow;


            var SelectRows = ucDataGridView1.SelectRows;

            // A row must be selected before any menu action. After that, the clicked item is
            // matched by its Text, so changing a caption in the designer stops its branch from
            // running.
            if (this.ucDataGridView1.SelectRow == null)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            else
            {
                //判断选择的是那个菜单项  
                if (e.ClickedItem.Text.ToString().Equals("增加下级包装"))
                {
                    // Grid rows are View_udi_di objects. The cast to udi_di works because
                    // View_udi_di is a udi_di, which the reflection copy in
                    // uiPagination1_PageChanged also requires. Only this branch attaches
                    // RefreshForm; the storage and clinical dialogs below do not reload the grid
                    // when they close.
                    Entitys.udi_di di = (Entitys.udi_di)ucDataGridView1.SelectRow.DataSource;
                    DI_DevicePackage tPage = new DI_DevicePackage(di.ZXXSDYCPBS);
                    tPage.Refresh += RefreshForm;
                    tPage.ShowDialog();
                }
                if (e.ClickedItem.Text.ToString().Equals("存储或操作信息数据"))
                {
                    Entitys.udi_di di = (Entitys.udi_di)ucDataGridView1.SelectRow.DataSource;
                    DI_DeviceStorage tPage = new DI_DeviceStorage(di.ZXXSDYCPBS);
                    tPage.ShowDialog();
                }
                if (e.ClickedItem.Text.ToString().Equals("临床尺寸信息数据"))
                {
                    Entitys.udi_di di = (Entitys.udi_di)ucDataGridView1.SelectRow.DataSource;
                    DI_DeviceClinical tPage = new DI_DeviceClinical(di.ZXXSDYCPBS);
                    tPage.ShowDialog();
                }
                if (e.ClickedItem.Text.ToString().Equals("删除下级包装"))
                {

                    // The choices are every packaging level reachable from the selected DI, built
                    // by queryBZUnderView_udi_di. The chosen code goes to deleteBZMiddle, which
                    // removes that level and each row built on it.
                    List<View_udi_di> View_Udi_Dis = queryBZUnderView_udi_di(((Entitys.udi_di)ucDataGridView1.SelectRow.DataSource).ZXXSDYCPBS);
                    //表单验证
                    UIEditOption options = new UIEditOption();
                    options.AutoLabelWidth = true;

                    options.Text = "选择需要删除的下级包装";
                    // The combobox shows and returns ZXXSDYCPBS, which queryBZUnderView_udi_di
                    // fills with each packaging row's BZCPBS code.
                    options.AddCombobox("ZXXSDYCPBS", "下级包装", View_Udi_Dis, "ZXXSDYCPBS", "ZXXSDYCPBS", "-1", true);

                    UIEditForm frm = new UIEditForm(options);
                    frm.Render();
                    frm.ShowDialog();
                    if (frm.IsOK)
                    {
                        // An empty choice ends the handler without deleting anything and without
                        // refreshing the grid.
                        if (options.Dictionary["ZXXSDYCPBS"].Value.ToString().Equals(string.Empty))
                        {
                            return;
                        }
                        // The grid reloads after both success and failure. Failure here means
                        // deleteBZMiddle found no packaging row for the chosen code.
                        if (deleteBZMiddle(options.Dictionary["ZXXSDYCPBS"].Value.ToString()))
                        {
                            ShowSuccessDialog("删除成功", true);
                            RefreshForm();
                        }
                        else
                        {
                            ShowErrorDialog("删除失败", true);
                            RefreshForm();
                        }


                    }




                }
            }


        }

        /// <summary>
        /// Removes a packaging level and every level nested under it, together with their generated
        /// barcode rows. The package cache is reset first because queryBZMiddle appends to it and
        /// only seeds it while it is null; without the reset, rows from an earlier call would be
        /// deleted again. Returns false when nothing matched, which the menu shows as a failed
        /// delete.
        /// </summary>
        private bool deleteBZMiddle(string x)
        {
            package = null;
            List<udi_di_devicepackage> tmp = queryBZMiddle(x);
            if (tmp != null && tmp.Count > 0)
            {

                // For each collected row, the packaging row is deleted by its own code. Then the
                // generated-code rows for that same code are removed under both ways of splitting
                // it.
                foreach (udi_di_devicepackage item in tmp)
                {
                    db.Deleteable<Entitys.udi_di_devicepackage>().Where(it => it.BZCPBS == item.BZCPBS).ExecuteCommand();
                    //非最小销售包装要删除包装产品标识和使用单元产品标识的UDI条码
                    db.Deleteable<Entitys.udi_di_gen>()
                  .Where(it => it.BZZSF == Int32.Parse(item.BZCPBS.Substring(0, 1)) && it.CSDM == item.BZCPBS.Substring(1, 9) && it.XMDM == item.BZCPBS.Substring(10, 3))
                  .ExecuteCommand();
                    // The first character is parsed as the packaging indicator. The next twelve
                    // characters are tried as a 9+3 split and as an 8+4 split of CSDM and XMDM, so
                    // a row stored with either split is removed. For "12345678901234" the two
                    // matches are 1/"234567890"/"123" and 1/"23456789"/"0123". A code shorter than
                    // 13 characters makes Substring throw, and a non-digit first character makes
                    // Int32.Parse throw.
                    db.Deleteable<Entitys.udi_di_gen>()
                   .Where(it => it.BZZSF == Int32.Parse(item.BZCPBS.Substring(0, 1)) && it.CSDM == item.BZCPBS.Substring(1, 8) && it.XMDM == item.BZCPBS.Substring(9, 4))
                   .ExecuteCommand();



                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects packaging rows whose di field equals the given code. For each one, it then
        /// collects the rows whose di field equals that row's BZCPBS, recursively. The method uses
        /// its own client with auto-close turned off, opens it explicitly and disposes it before
        /// returning; each recursive call does the same. It returns null when nothing matches.
        /// </summary>
        private List<View_udi_di> queryBZUnderView_udi_di(string di)
        {
            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            db.Open();
            View_udi_di view_Udi_Di = null;
            List<View_udi_di> view_Udi_Dis = null;
            List<Entitys.udi_di_devicepackage> devicepackages =
                db.Queryable<Entitys.udi_di_devicepackage>()
                    .Where(it => it.di == di)
                    .ToList();

            if (devicepackages != null && devicepackages.Count > 0)
            {
                view_Udi_Dis = new List<View_udi_di>();
                foreach (udi_di_devicepackage dp in devicepackages)
                {
                    view_Udi_Di = new View_udi_di();
                    view_Udi_Di.ZXXSDYCPBS = dp.BZCPBS;
                    view_Udi_Di.ZXXSDYZSYDYDSL = dp.BZNHXYJCPBSSL.Value;

                    view_Udi_Dis.Add(view_Udi_Di);
                    // Nested levels are inserted straight after their parent row, so the delete
                    // combobox lists them depth first.
                    List<View_udi_di> View_Udi_Dis = queryBZUnderView_udi_di(view_Udi_Di.ZXXSDYCPBS);
                    if (View_Udi_Dis != null && View_Udi_Dis.Count > 0)
                    {
                        view_Udi_Dis.AddRange(queryBZUnderView_udi_di(view_Udi_Di.ZXXSDYCPBS));
                    }

                }

            }

            db.Dispose();
            return view_Udi_Dis;
        }

        /// <summary>
        /// 重绘方法
        /// </summary>
        private void RefreshForm()
        {
            // Tree rows let each View_udi_di show its Childrens list (set by queryBZUnder) as
            // expandable children beneath it.
            ucDataGridView1.RowType = typeof(UCDataGridViewTreeRow);
            List<HZH_Controls.Controls.DataGridViewColumnEntity> Columns = new List<DataGridViewColumnEntity>
            {
                new HZH_Controls.Controls.DataGridViewColumnEntity(){
                    // Each DataField must match a View_udi_di property name, because the grid
                    // reads cell values by these names. Order matters too:
                    // ucDataGridView1_ItemClick treats cell index 2 as this list's third column,
                    // 产品名称.
                    DataField="ZXXSDYCPBS",
                    HeadText="最小销售单元产品标识",
                    Width=200,
                    WidthType=System.Windows.Forms.SizeType.Absolute
                },
                new HZH_Controls.Controls.DataGridViewColumnEntity(){
                    DataField="ZXXSDYZSYDYDSL",
                    HeadText="数量",
                    Width=50,
                    WidthType=System.Windows.Forms.SizeType.Absolute
                },
                new HZH_Controls.Controls.DataGridViewColumnEntity(){
                        DataField="CPMCTYMC",
                    HeadText="产品名称",
                    Width=400,
                    WidthType=System.Windows.Forms.SizeType.Absolute
                },
                new HZH_Controls.Controls.DataGridViewColumnEntity(){
                    DataField="GGXH",
                    HeadText="规格型号",
                    Width=400,
                    WidthType=System.Windows.Forms.SizeType.Absolute
                },
                new HZH_Controls.Controls.DataGridViewColumnEntity(){
                    DataField="FLBM",
                    HeadText="器械目录分类代码",
                    Width=150,

                    WidthType=System.Windows.Forms.SizeType.Absolute
                },
                new HZH_Controls.Controls.DataGridViewColumnEntity(){
                    DataField="statustext",
                    HeadText="审批状态",
                    Width=100,

                    WidthType=System.Windows.Forms.SizeType.Absolute
}
            };

            // Replacing Columns rebuilds the header. The rows themselves arrive later, from
            // uiPagination1_PageChanged.
            ucDataGridView1.Columns = Columns;
            ucDataGridView1.AutoSize = true;
            ucDataGridView1.IsShowCheckBox = false;

            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false,
            });


            // RefreshForm loads no data itself; assigning ActivePage is what leads to
            // uiPagination1_PageChanged. With focusMode 0 the current page is assigned again
            // instead of page 1, so a refresh from the approval dialog stays on the page the user
            // was viewing.
            if (focusMode == 1) this.uiPagination1.ActivePage = 1;
            else this.uiPagination1.ActivePage = uiPagination1.ActivePage;

        }

        /// <summary>
        /// Loads one page of DIs with their status and packaging. list1 keeps every DI of the chosen
        /// kind for the search: only 国内UDI or only 国际UDI ticked filters by the "国际版" mark that
        /// DI_SingleCreateGlobal writes into BGSM; none or both ticked shows all.
        /// </summary>
        private void uiPagination1_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // Every udi_di row is loaded and then filtered in memory. With only 国内UDI ticked, the
            // left test is false, so a row stays only when its 国际版 test equals false, which keeps
            // DIs without that mark.
            list1 = db.Queryable<udi_di>().ToList().Where(it => uiCheckBox1.Checked == uiCheckBox2.Checked || (it.BGSM == "国际版") == uiCheckBox2.Checked).ToList();
            // All status rows are fetched once per page change and matched to DIs in memory,
            // rather than with one query per row.
            List<udi_di_status> statuses = db.Queryable<udi_di_status>().ToList();
            view_Udi_Di_List = new List<View_udi_di>();
            // The page slice skips the earlier pages. For example, with PageSize 20 and pageIndex
            // 3 it skips 40 rows and takes rows 41 to 60 of the filtered list.
            foreach (udi_di item in list1.Skip((pageIndex - 1) * uiPagination1.PageSize).Take(uiPagination1.PageSize))
            {
                View_udi_di view_Udi_Di = new View_udi_di();
                // Copies every udi_di property onto the view object by reflection. Calling
                // SetValue with udi_di's PropertyInfo only works because View_udi_di is a udi_di.
                // Reference-type values are shared with the source row, not cloned.
                foreach (PropertyInfo p in typeof(udi_di).GetProperties()) p.SetValue(view_Udi_Di, p.GetValue(item));
                // Takes the first status row whose code matches the DI. A DI with no status row
                // gets the default value of the status type.
                view_Udi_Di.status = statuses.Where(it => it.code == item.ZXXSDYCPBS).Select(it => it.status).FirstOrDefault();
                // Status codes map as 0 to 未审核, 1 to 审核中 and 2 to 审核完成. Any other value leaves
                // statustext null, which shows as a blank cell.
                view_Udi_Di.statustext = view_Udi_Di.status == 0 ? "未审核" : view_Udi_Di.status == 1 ? "审核中" : view_Udi_Di.status == 2 ? "审核完成" : null;
                // Each row on the page runs its own packaging query, so a page of 20 rows adds 20
                // queries.
                view_Udi_Di.Childrens = queryBZUnder(item.ZXXSDYCPBS);
                view_Udi_Di_List.Add(view_Udi_Di);
            }
            // TotalCount counts the whole filtered list, not just this page. For example, 45
            // matching DIs with a page size of 20 make 3 pages.
            uiPagination1.TotalCount = list1.Count;
            ucDataGridView1.DataSource = view_Udi_Di_List;
        }

        private void UpdateData()
        {
            // Going back to page 1 reruns uiPagination1_PageChanged, so checkbox changes filter
            // the list straight away.
            uiPagination1.ActivePage = 1;
        }

        private void uiSymbolButton6_Click(object sender, EventArgs e)
        {
            if (ucDataGridView1.SelectRows.Count <= 0)
            {
                this.ShowErrorTip("请选择需要上传的最小销售单元");
                return;
            }
            //判断选中项是否存在未审批的数据
            List<HZH_Controls.Controls.IDataGridViewRow> SelectRows = ucDataGridView1.SelectRows.ToList();
            List<string> temp_dis = new List<string>();
            bool ok = true;
            foreach (HZH_Controls.Controls.IDataGridViewRow row in SelectRows)
            {
                View_udi_di di_tmp = (View_udi_di)row.DataSource;
                if (di_tmp.status != 2)
                {
                    ok = false;
                }
            }

            if (!ok)
            {
                ShowErrorDialog("请选择已经审核完成的数据！", true);
            }
            else
            {
                ShowWaitForm("进行中...");
                System.Threading.Thread.Sleep(1000);
                SetWaitFormDescription(Sunny.UI.UILocalize.SystemProcessing + "20%");
                System.Threading.Thread.Sleep(1000);
                SetWaitFormDescription(Sunny.UI.UILocalize.SystemProcessing + "40%");
                System.Threading.Thread.Sleep(1000);
                SetWaitFormDescription(Sunny.UI.UILocalize.SystemProcessing + "60%");
                System.Threading.Thread.Sleep(1000);
                SetWaitFormDescription(Sunny.UI.UILocalize.SystemProcessing + "80%");
                System.Threading.Thread.Sleep(1000);
                SetWaitFormDescription(Sunny.UI.UILocalize.SystemProcessing + "100%");
                HideWaitForm();

                ShowErrorDialog("授权失败，请准备材料并在药监局官网进行授权！", true);
            }
        }

        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            //审批
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            View_udi_di di_tmp = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
            // Rows already in approval (1) or approved (2) are refused, so only status 0 can start
            // the approval dialog.
            if (di_tmp.status == 1 || di_tmp.status == 2)
            {
                ShowWarningTip("已在审批流程中或已审批完成");
                return;

            }
            UIEditOption options2 = new UIEditOption();
            options2.AutoLabelWidth = true;

            options2.Text = "审批密码";
            options2.AddPassword("PWD", "请输入审批密码", null, true, true);

            UIEditForm frm2 = new UIEditForm(options2);
            frm2.Render();
            frm2.ShowDialog();
            if (frm2.IsOK)
            {




                // The password is accepted if it equals the udi_cer_company_pwd_sp app setting or
                // the DI创建界面 entry in the 审批密码设定表 table. Either one opens the approval page.
                if (ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(options2.Dictionary["PWD"].Value.ToString()) || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI创建界面", "data_1").Equals(options2.Dictionary["PWD"].Value.ToString()))
                {
                    View_udi_di di_tmp2 = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
                    DI_SingleCreateSP tPage = new DI_SingleCreateSP(di_tmp2.ZXXSDYCPBS);
                    tPage.Refresh += RefreshForm;
                    // focusMode stays 0 only while the modal dialog is open, so Refresh events
                    // raised during approval keep the current page. Afterwards it goes back to 1
                    // for every other caller.
                    focusMode = 0;
                    tPage.ShowDialog();
                    focusMode = 1;
                }
                else
                {
                    ShowErrorDialog("授权密码错误！", true);
                }
            }


        }

        private void ucDataGridView1_ItemClick(object sender, HZH_Controls.Controls.DataGridViewEventArgs e)
        {
            if (ucDataGridView1.SelectRow == null)
            {

                return;
            }
            // Cell index 2 is the 产品名称 column in RefreshForm's list. Clicking it shows the full
            // product name as a tip for 3000 ms; clicks on other cells do nothing.
            if (e.CellIndex == 2)
            {
                ShowInfoTip(((View_udi_di)ucDataGridView1.SelectRow.DataSource).CPMCTYMC, 3000);
            }
        }

        private void uiSymbolButton5_Click(object sender, EventArgs e)
        {
            //退回修改
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }

            // Unlike approval, withdrawal checks no status first. After the same two-way password
            // check, any selected DI, including an approved one, is set back to status 0.
            UIEditOption options2 = new UIEditOption();
            options2.AutoLabelWidth = true;

            options2.Text = "审批密码";
            options2.AddPassword("PWD", "请输入审批密码", null, true, true);

            UIEditForm frm2 = new UIEditForm(options2);
            frm2.Render();
            frm2.ShowDialog();
            if (frm2.IsOK)
            {
                if (ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(options2.Dictionary["PWD"].Value.ToString()) || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI创建界面", "data_1").Equals(options2.Dictionary["PWD"].Value.ToString()))
                {

                    View_udi_di di_tmp = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
                    var db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    // The update matches the status row by the DI code. If no status row exists,
                    // nothing changes, but the grid still refreshes.
                    db.Updateable<udi_di_status>()
                           .SetColumns(it => new udi_di_status()
                           {
                               status = 0
                           }).Where(it => it.code == di_tmp.ZXXSDYCPBS)
                           .ExecuteCommand();
                    RefreshForm();
                }
                else
                {
                    this.ShowErrorDialog("授权密码错误！", true);
                }


            }

        }

        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            //删除
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            View_udi_di di_tmp = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
            // Only approved rows (status 2) are blocked. Rows with status 0 or 1 can be deleted.
            if (di_tmp.status == 2)
            {
                ShowErrorTip("已审批数据不可删除.");
                return;

            }
            if (ShowAskDialog(string.Format("是否确认删除：{0}", di_tmp.ZXXSDYCPBS)))
            {
                var db2 = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                // If the DI row is already gone, only 删除失败 is shown. The grid is still refreshed
                // afterwards.
                if (db2.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == di_tmp.ZXXSDYCPBS).Count() > 0)
                {
                    // Generated-code rows for the DI code itself are removed under both the 9+3
                    // and the 8+4 split, as in deleteBZMiddle.
                    db2.Deleteable<Entitys.udi_di_gen>()
                   .Where(it => it.BZZSF == Int32.Parse(di_tmp.ZXXSDYCPBS.Substring(0, 1)) && it.CSDM == di_tmp.ZXXSDYCPBS.Substring(1, 9) && it.XMDM == di_tmp.ZXXSDYCPBS.Substring(10, 3))
                   .ExecuteCommand();
                    db2.Deleteable<Entitys.udi_di_gen>()
                   .Where(it => it.BZZSF == Int32.Parse(di_tmp.ZXXSDYCPBS.Substring(0, 1)) && it.CSDM == di_tmp.ZXXSDYCPBS.Substring(1, 8) && it.XMDM == di_tmp.ZXXSDYCPBS.Substring(9, 4))
                   .ExecuteCommand();

                    // The use-unit and body codes are read from the DI row before that row is
                    // deleted below; deleting the row first would leave these lookups with nothing
                    // to read. Each of these codes gets the same two-split cleanup only when it is
                    // not empty.
                    if (!db2.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == di_tmp.ZXXSDYCPBS).Select(it => it.SYDYCPBS).First().IsNullOrEmpty())
                    {
                        string SYDYCPBS = db2.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == di_tmp.ZXXSDYCPBS).Select(it => it.SYDYCPBS).First();
                        db2.Deleteable<Entitys.udi_di_gen>()
                       .Where(it => it.BZZSF == Int32.Parse(SYDYCPBS.Substring(0, 1)) && it.CSDM == SYDYCPBS.Substring(1, 9) && it.XMDM == SYDYCPBS.Substring(10, 3))
                       .ExecuteCommand();
                        db2.Deleteable<Entitys.udi_di_gen>()
                       .Where(it => it.BZZSF == Int32.Parse(SYDYCPBS.Substring(0, 1)) && it.CSDM == SYDYCPBS.Substring(1, 8) && it.XMDM == SYDYCPBS.Substring(9, 4))
                       .ExecuteCommand();
                    }
                    if (!db2.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == di_tmp.ZXXSDYCPBS).Select(it => it.BTCPBS).First().IsNullOrEmpty())
                    {
                        string BTCPBS = db2.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == di_tmp.ZXXSDYCPBS).Select(it => it.BTCPBS).First();
                        db2.Deleteable<Entitys.udi_di_gen>()
                       .Where(it => it.BZZSF == Int32.Parse(BTCPBS.Substring(0, 1)) && it.CSDM == BTCPBS.Substring(1, 9) && it.XMDM == BTCPBS.Substring(10, 3))
                       .ExecuteCommand();
                        db2.Deleteable<Entitys.udi_di_gen>()
                       .Where(it => it.BZZSF == Int32.Parse(BTCPBS.Substring(0, 1)) && it.CSDM == BTCPBS.Substring(1, 8) && it.XMDM == BTCPBS.Substring(9, 4))
                       .ExecuteCommand();
                    }

                    // The base DI row is deleted after every code that depends on it has been read
                    // and cleaned up.
                    db2.Deleteable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == di_tmp.ZXXSDYCPBS)
                        .ExecuteCommand();

                    package = null;
                    // Removes the packaging chain that starts at this code, along with its
                    // generated-code rows. The result is ignored, so a DI without packaging still
                    // reports 删除成功.
                    this.deleteBZMiddle(di_tmp.ZXXSDYCPBS);
                    // Storage and clinical rows are keyed by the di field. Deleting zero rows is
                    // not treated as an error.
                    db2.Deleteable<Entitys.udi_di_devicestorage>().Where(it => it.di == di_tmp.ZXXSDYCPBS).ExecuteCommand();
                    db2.Deleteable<Entitys.udi_di_deviceclinical>().Where(it => it.di == di_tmp.ZXXSDYCPBS).ExecuteCommand();
                    var detail2 = "删除DI" + di_tmp.ZXXSDYCPBS;
                    string diskId = AttributeModule.getDiskId();
                    // The audit row records the user from the UserName app setting, this page's
                    // Text as the page name, the machine's disk id, and the deleted code.
                    db2.Insertable<udi_log>(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = diskId,
                        detail = detail2

                    }).ExecuteCommand();
                    ShowSuccessTip("删除成功");

                }
                else
                {
                    ShowErrorTip("删除失败");

                }
                // Runs after both success and failure, and goes back to page 1 because focusMode
                // is 1 here.
                RefreshForm();


            }


        }

        private void uiSymbolButton6_Click_1(object sender, EventArgs e)
        {
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            else
            {
                View_udi_di di_tmp = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
                // Opens the creation dialog with the selected code and a second argument of true,
                // behind the 复制 button. The selection is not checked for status before this.
                DI_SingleCreate tPage = new DI_SingleCreate(di_tmp.ZXXSDYCPBS, true);
                tPage.Refresh += RefreshForm;
                tPage.ShowDialog();
            }
        }

        private void uiLinkLabel1_Click(object sender, EventArgs e)
        {
            // The template is an embedded resource. Its bytes are written unchanged to the chosen
            // path, and FileMode.Create overwrites any existing file there.
            byte[] templateFile = Properties.Resources.DIGenTemp;

            //保存文件
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Title = "导出Excel文件";
            sfd.Filter = "Excel 文件(*.xls)|*.xls|Excel 文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.AddExtension = true;
            sfd.RestoreDirectory = true;
            sfd.FileName = "DI批量生成导入模板";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //生成本地文件
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(templateFile, 0, templateFile.Length);
                fs.Close();
                fs.Dispose();
                ShowSuccessTip("下载成功");
            }
        }

        private void uiSymbolButton7_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Title = "导入Excel文件";
                ofd.Filter = "Excel 文件(*.xls)|*.xls|Excel 文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
                ofd.FilterIndex = 1;
                ofd.AddExtension = true;
                ofd.RestoreDirectory = true;

                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //导入路径
                    string filePath = ofd.FileName.ToString();
                    // Sheet columns are read by position: 0 is the packaging indicator, 1 is the
                    // company code and 2 is the product name. Any other columns in the sheet are
                    // ignored.
                    System.Data.DataTable dtTemp = CommonUtility.ImportExcel(filePath);
                    var db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // Known company codes are loaded once, so each row is checked against this
                    // list instead of querying per row.
                    List<string> listComp = db.Queryable<Entitys.udi_di_companycode>().Select(it => it.companycode).ToList();

                    // This first pass checks every row before anything is written. An indicator
                    // outside 0 to 8, or an unknown company code, throws here, and the catch shows
                    // the message with the database untouched.
                    foreach (DataRow rowTemp in dtTemp.Rows)
                    {
                        int bzzsf = rowTemp[0].ToString().Trim().ToInt();
                        string csdm = rowTemp[1].ToString().Trim();
                        string cpmctymc = rowTemp[2].ToString().Trim();
                        if (bzzsf < 0 || bzzsf > 8)
                        {
                            throw new Exception("请检查包装标识符，需要在0-8之间。");
                        }
                        if (!listComp.Contains(csdm))
                        {
                            throw new Exception("请检查厂商代码，系统内不包含该厂商代码，请先进行维护。");
                        }
                    }

                    // The second pass writes inside one transaction on this client, so base and
                    // status rows from this file are committed together or rolled back together.
                    db.BeginTran();
                    foreach (DataRow rowTemp in dtTemp.Rows)
                    {
                        int bzzsf = rowTemp[0].ToString().Trim().ToInt();
                        string csdm = rowTemp[1].ToString().Trim();
                        string cpmctymc = rowTemp[2].ToString().Trim();
                        // The item code comes from GenDIUtility for this indicator and company.
                        // GenDI then produces the di value that ends the code, and InsertGenDI
                        // records the generated combination.
                        string xmdm = Utilities.GenDIUtility.GetDIXMDM(bzzsf, csdm);
                        int di;
                        Utilities.GenDIUtility.GenDI(bzzsf, csdm, xmdm, out di);
                        Utilities.GenDIUtility.InsertGenDI(bzzsf, csdm, xmdm);
                        // The code is the plain concatenation of indicator, company code, item
                        // code and di. For example, 1, "234567890", "123" and 4 make
                        // "12345678901234". Fields not in the sheet get fixed values: a count of
                        // 1, BSZT "1,2,3,4" (which the exports map to all four carriers), FLBM
                        // "01-00-00", and the label text of each field, such as "规格型号".
                        udi_di udi_Ditmp = new udi_di()
                        {
                            ZXXSDYCPBS = bzzsf.ToString() + csdm + xmdm + di.ToString(),
                            CPMCTYMC = cpmctymc.ToString(),
                            ZXXSDYZSYDYDSL = 1,
                            BSZT = "1,2,3,4",
                            GGXH = "规格型号",
                            CPMS = "产品描述",
                            FLBM = "01-00-00",
                            YLQXZCRBARMC = "注册/备案人名称",
                            TYSHXYDM = "统一社会信用代码",
                            ZCZBHHZBAPZBH = "注册/备案证号",

                        };
                        //保存基础信息
                        if (db.Storageable<udi_di>(udi_Ditmp).ExecuteCommand() > 0)
                        {
                            // Storageable inserts or updates by key, so importing an existing code
                            // overwrites its base fields. Either way its status row is then set,
                            // or created, with status 0.
                            udi_di_status udi_Di_Status = db.Queryable<udi_di_status>().Where(it => it.code == udi_Ditmp.ZXXSDYCPBS).First();
                            if (udi_Di_Status != null)
                            {
                                udi_Di_Status.status = 0;
                                db.Storageable<udi_di_status>(udi_Di_Status).ExecuteCommand();

                            }
                            else
                            {
                                db.Storageable<udi_di_status>(new udi_di_status()
                                {
                                    code = udi_Ditmp.ZXXSDYCPBS,
                                    status = 0
                                }).ExecuteCommand();
                            }
                            var detail = "导入DI" + udi_Ditmp.ZXXSDYCPBS;
                            string diskId = AttributeModule.getDiskId();
                            db.Insertable<udi_log>(new udi_log()
                            {
                                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                                op_time = DateTime.Now,
                                page_name = "DI生成填报",
                                disk_id = diskId,
                                detail = detail

                            }).ExecuteCommand();

                        }
                        else
                        {
                            // A zero result rolls back every row written so far in this file and
                            // throws. The catch shows the resulting message.
                            db.RollbackTran();
                            throw new Exception("新增失败，请检查文件");

                        }

                    }
                    // The commit is reached only after every row succeeded, and the success dialog
                    // asks the user to update the new records.
                    db.CommitTran();
                    ShowSuccessDialog("导入成功，请及时更新！", true);

                }

            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message, true);
            }
        }
        private void UDI_SC_Initialize(object sender, EventArgs e)
        {

        }

        private void QueryAllPackages(string di)
        {

            // Appends to dt2, depth first, each packaging row whose contained-package field equals
            // di, followed straight away by the rows that contain it. For example, if A contains
            // di and B contains A, the order is A, B. The 主键编号 column is left empty.
            List<Entitys.udi_di_devicepackage> packages =
                     db.Queryable<Entitys.udi_di_devicepackage>()
                     .Where(it => it.BZNHXYJBZCPBS == di)
                     .ToList();


            if (packages != null)
            {
                foreach (udi_di_devicepackage p in packages)
                {
                    dt2.Rows.Add("", p.BZCPBS, p.CPBZJB, p.BZNHXYJCPBSSL, p.BZNHXYJBZCPBS);
                    QueryAllPackages(p.BZCPBS);
                }

            }
            else
            {

            }


        }
        private void QueryDeviceStorage(string di)
        {
            // Only the first storage row for the DI goes into dt3, with an empty 主键编号. Nothing is
            // added when no row exists.
            Entitys.udi_di_devicestorage s =
                   db.Queryable<Entitys.udi_di_devicestorage>()
                            .Where(it => it.di == di)
                            .First();
            if (s != null)
            {
                dt3.Rows.Add("", s.CCHCZTJ, s.ZDZ, s.ZGZ, s.JLDW);

            }
        }

        private void QueryDeviceClinical(string di)
        {
            // Same as the storage case: the first clinical row only goes into dt4, and nothing is
            // added when the DI has none.
            Entitys.udi_di_deviceclinical s =
                db.Queryable<Entitys.udi_di_deviceclinical>()
                         .Where(it => it.di == di)
                         .First();
            if (s != null)
            {
                dt4.Rows.Add("", s.LCSYCCLX, s.CCZ, s.CCDW);

            }
        }
        private void uiSymbolButton8_Click(object sender, EventArgs e)
        {

            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            string di;
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            else
            {
                di = ((View_udi_di)ucDataGridView1.SelectRow.DataSource).ZXXSDYCPBS;
                try
                {
                    // If the code is no longer in the table, First returns null and the later
                    // model.BSZT access throws. The catch then shows that message.
                    Entitys.udi_di model =
                       db.Queryable<Entitys.udi_di>()
                                .Where(it => it.ZXXSDYCPBS == di)
                                .First();

                    // Starts Excel through COM interop, so Excel must be installed. The workbook
                    // is only shown to the user at the end, never saved by this code.
                    Microsoft.Office.Interop.Excel.Application eapp = new Microsoft.Office.Interop.Excel.Application();
                    //创建Excel工作簿
                    Microsoft.Office.Interop.Excel.Workbook workbook = eapp.Workbooks.Add(true);
                    //创建Excel工作表
                    Microsoft.Office.Interop.Excel.Worksheet sheet4 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    // Worksheets.Add with no Before or After inserts before the active sheet and
                    // activates the new one. Adding the sheets in the order 4, 3, 2, 1 therefore
                    // leaves sheet1 first, with the workbook's default sheet after sheet4.
                    Microsoft.Office.Interop.Excel.Worksheet sheet3 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    Microsoft.Office.Interop.Excel.Worksheet sheet2 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    Microsoft.Office.Interop.Excel.Worksheet sheet1 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                    sheet1.Name = "产品标识信息";
                    sheet2.Name = "包装标识信息";
                    sheet3.Name = "存储或操作信息";
                    sheet4.Name = "临床尺寸信息";

                    // The text format "@" makes Excel keep long numeric codes as entered instead
                    // of converting them to numbers.
                    sheet1.Cells.NumberFormatLocal = "@";
                    sheet3.Cells.NumberFormatLocal = "@";
                    sheet2.Cells.NumberFormatLocal = "@";
                    sheet4.Cells.NumberFormatLocal = "@";
                    // Both rows and columns are cleared, so a second export does not add duplicate
                    // columns or carry over rows from an earlier run.
                    dt1.Clear(); dt1.Columns.Clear();
                    dt1.Columns.Add("主键编号");
                    dt1.Columns.Add("公开的版本号");
                    dt1.Columns.Add("版本的发布时间");
                    dt1.Columns.Add("版本的状态");
                    dt1.Columns.Add("最小销售单元产品标识");
                    dt1.Columns.Add("产品标识编码体系名称");
                    dt1.Columns.Add("产品标识发布日期");
                    dt1.Columns.Add("最小销售单元中使用单元的数量");
                    dt1.Columns.Add("使用单元产品标识");
                    dt1.Columns.Add("标识载体");
                    dt1.Columns.Add("是否与注册/备案产品标识一致");
                    dt1.Columns.Add("注册/备案产品标识");
                    dt1.Columns.Add("是否有本体标识");
                    dt1.Columns.Add("本体产品标识与最小销售单元产品标识一致");
                    dt1.Columns.Add("本体产品标识");
                    dt1.Columns.Add("产品名称/通用名称");
                    dt1.Columns.Add("商品名称");
                    dt1.Columns.Add("规格型号");
                    dt1.Columns.Add("是否为包类/组套类产品");
                    dt1.Columns.Add("产品描述");
                    dt1.Columns.Add("产品货号或编号");
                    dt1.Columns.Add("原分类编码");
                    dt1.Columns.Add("器械类别");
                    dt1.Columns.Add("分类编码");
                    dt1.Columns.Add("医疗器械注册人/备案人名称");
                    dt1.Columns.Add("医疗器械注册人/备案人英文名称");
                    dt1.Columns.Add("统一社会信用代码");
                    dt1.Columns.Add("注册证编号/备案凭证编号");
                    dt1.Columns.Add("产品类别");
                    dt1.Columns.Add("磁共振（MR）安全相关信息");
                    dt1.Columns.Add("是否标记为一次性使用");
                    dt1.Columns.Add("最大重复使用次数");
                    dt1.Columns.Add("是否为无菌包装");
                    dt1.Columns.Add("使用前是否需要进行灭菌");
                    dt1.Columns.Add("灭菌方式");
                    dt1.Columns.Add("其他信息的网址链接");
                    dt1.Columns.Add("医保耗材分类编码");
                    dt1.Columns.Add("生产标识是否包含批号");
                    dt1.Columns.Add("生产标识是否包含序列号");
                    dt1.Columns.Add("生产标识是否包含生产日期");
                    dt1.Columns.Add("生产标识是否包含失效日期");
                    dt1.Columns.Add("特殊储存或操作条件");
                    dt1.Columns.Add("特殊尺寸说明");
                    dt1.Columns.Add("退市日期");
                    dt1.Columns.Add("纠错次数");
                    dt1.Columns.Add("纠错说明");
                    dt1.Columns.Add("纠错日期");
                    dt1.Columns.Add("产品标识状态");
                    dt2.Clear(); dt2.Columns.Clear();
                    dt2.Columns.Add("主键编号");
                    dt2.Columns.Add("包装产品标识");
                    dt2.Columns.Add("产品包装级别");
                    dt2.Columns.Add("本级包装内包含小一级相同产品标识的包装数量");
                    dt2.Columns.Add("包装内含小一级包装产品标识");
                    dt3.Clear(); dt3.Columns.Clear();
                    dt3.Columns.Add("主键编号");
                    dt3.Columns.Add("存储或操作条件");
                    dt3.Columns.Add("最小值");
                    dt3.Columns.Add("最大值");
                    dt3.Columns.Add("存储或操作单位");
                    dt4.Clear(); dt4.Columns.Clear();
                    dt4.Columns.Add("主键编号");
                    dt4.Columns.Add("临床使用尺寸类型");
                    dt4.Columns.Add("尺寸值");
                    dt4.Columns.Add("尺寸单位");


                    // Each digit is replaced by its carrier name, and none of the names contain
                    // digits, so later replacements cannot change earlier ones. For example,
                    // "1,2,3,4" becomes "一维码,二维码,RFID,其他" and "2" becomes "二维码".
                    if (model.BSZT.Contains("1"))
                    {
                        model.BSZT = model.BSZT.Replace("1", "一维码");
                    }
                    if (model.BSZT.Contains("2"))
                    {
                        model.BSZT = model.BSZT.Replace("2", "二维码");
                    }
                    if (model.BSZT.Contains("3"))
                    {
                        model.BSZT = model.BSZT.Replace("3", "RFID");
                    }
                    if (model.BSZT.Contains("4"))
                    {
                        model.BSZT = model.BSZT.Replace("4", "其他");
                    }


                    string isSameAsRegistered, hasBodyMark, isBodySameAsMin, isKit, deviceType, deviceCategory, mrSafety, isSingleUse, isSterilePack, needsSterilization, hasBatchNo, hasSerialNo, hasProductionDate, hasExpiryDate;
                    // Each yes/no flag reads 是 only for the value 1; any other value reads 否.
                    if (model.SFYZCBAYZ == 1)
                    {
                        isSameAsRegistered = "是";
                    }
                    else
                    {
                        isSameAsRegistered = "否";
                    }

                    if (model.SFYBTZJBS == 1)
                    {
                        hasBodyMark = "是";
                    }
                    else
                    {
                        hasBodyMark = "否";
                    }
                    if (model.BTCPBSYZXXSDYCPBSSFYZ == 1)
                    {
                        isBodySameAsMin = "是";
                    }
                    else
                    {
                        isBodySameAsMin = "否";
                    }
                    if (model.SFWBLZTLCP == 1)
                    {
                        isKit = "是";
                    }
                    else
                    {
                        isKit = "否";
                    }
                    // CPLX and HCHZSB are two-way as well: 1 gives the first label and any other
                    // value gives the second.
                    if (model.CPLX == 1)
                    {
                        deviceType = "器械";
                    }
                    else
                    {
                        deviceType = "体外诊断试剂";
                    }

                    if (model.HCHZSB == 1)
                    {
                        deviceCategory = "设备";
                    }
                    else
                    {
                        deviceCategory = "耗材";
                    }

                    // The MR code maps 0, 1 and 2 to 安全, 条件安全 and 不安全. Any other value gives the
                    // "no MR information" text.
                    if (model.CGZMRAQXGXX == 0)
                    {
                        mrSafety = "安全";
                    }
                    else if (model.CGZMRAQXGXX == 1)
                    {
                        mrSafety = "条件安全";

                    }
                    else if (model.CGZMRAQXGXX == 2)
                    {
                        mrSafety = "不安全";

                    }
                    else
                    {
                        mrSafety = "说明书或标签上面不包括 MR 安全信息";

                    }

                    if (model.SFBJWYCXSY == 1)
                    {
                        isSingleUse = "是";
                    }
                    else
                    {
                        isSingleUse = "否";
                    }

                    if (model.SFWWJBZ == 1)
                    {
                        isSterilePack = "是";
                    }
                    else
                    {
                        isSterilePack = "否";
                    }

                    if (model.SYQSFXYJXMJ == 1)
                    {
                        needsSterilization = "是";
                    }
                    else
                    {
                        needsSterilization = "否";
                    }
                    if (model.SCBSSFBHPH == 1)
                    {
                        hasBatchNo = "是";
                    }
                    else
                    {
                        hasBatchNo = "否";
                    }

                    if (model.SCBSSFBHXLH == 1)
                    {
                        hasSerialNo = "是";
                    }
                    else
                    {
                        hasSerialNo = "否";
                    }

                    if (model.SCBSSFBHSCRQ == 1)
                    {
                        hasProductionDate = "是";
                    }
                    else
                    {
                        hasProductionDate = "否";
                    }

                    if (model.SCBSSFBHSXRQ == 1)
                    {
                        hasExpiryDate = "是";
                    }
                    else
                    {
                        hasExpiryDate = "否";
                    }
                    // Values are positional and must follow the 48 columns above. The publish date
                    // CPBSFBRQ fills both the third and the seventh column, the version column
                    // gets 1, and the last four columns are empty strings.
                    dt1.Rows.Add(model.deviceRecordKey, 1, model.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), model.uploadType, model.ZXXSDYCPBS,
                        model.CPBSBMTXMC, model.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), model.ZXXSDYZSYDYDSL, model.SYDYCPBS, model.BSZT, isSameAsRegistered, model.ZCBACPBS,
                         hasBodyMark, isBodySameAsMin, model.BTCPBS, model.CPMCTYMC, model.SPMC, model.GGXH, isKit, model.CPMS, model.CPHHHBH, model.YFLBM,
                         deviceType, model.FLBM, model.YLQXZCRBARMC, model.YLQXZCRBARYWMC, model.TYSHXYDM, model.ZCZBHHZBAPZBH, deviceCategory, mrSafety, isSingleUse, model.ZDCFSYCS, isSterilePack
                         , needsSterilization, model.MJFS, model.QTXXDWZLJ, model.YBBM, hasBatchNo, hasSerialNo, hasProductionDate, hasExpiryDate, model.TSCCHCZTJ, model.TSCCSM, model.TSRQ, "", "", "", "");

                    // Only this DI's packaging, storage and clinical rows are gathered, through
                    // the shared db client and the three helpers above.
                    QueryAllPackages(model.ZXXSDYCPBS);
                    QueryDeviceStorage(model.ZXXSDYCPBS);
                    QueryDeviceClinical(model.ZXXSDYCPBS);

                    // 写入列名到第一行row（i代表循环的次数，如果有10列，那么这个循环就会执行10次，也就是有10列要写入）  
                    for (int i = 0; i < dt1.Columns.Count; i++)
                    {
                        // Excel cells are 1-based. Header i goes to Cells[1, i+1], and data row
                        // p_i goes to row p_i+2, so the first data row sits directly under the
                        // header.
                        sheet1.Cells[1, i + 1] = dt1.Columns[i].ColumnName;
                    }
                    //输出Excel表格数据 
                    if (dt1.Rows.Count > 0)
                    {
                        for (int p_i = 0; p_i < dt1.Rows.Count; p_i++)
                        {
                            for (int p_j = 0; p_j < dt1.Columns.Count; p_j++)
                            {
                                // Every value is written as its ToString text, so DBNull becomes
                                // an empty string and numbers are stored as text in the
                                // text-formatted sheet.
                                sheet1.Cells[p_i + 2, p_j + 1] = dt1.Rows[p_i][p_j].ToString();
                            }
                        }
                    }
                    // 写入列名到第一行row（i代表循环的次数，如果有10列，那么这个循环就会执行10次，也就是有10列要写入）  
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        sheet2.Cells[1, i + 1] = dt2.Columns[i].ColumnName;
                    }
                    //输出Excel表格数据 
                    if (dt2.Rows.Count > 0)
                    {
                        for (int p_i = 0; p_i < dt2.Rows.Count; p_i++)
                        {
                            for (int p_j = 0; p_j < dt2.Columns.Count; p_j++)
                            {
                                sheet2.Cells[p_i + 2, p_j + 1] = dt2.Rows[p_i][p_j].ToString();
                            }
                        }
                    }
                    // 写入列名到第一行row（i代表循环的次数，如果有10列，那么这个循环就会执行10次，也就是有10列要写入）  
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        sheet3.Cells[1, i + 1] = dt3.Columns[i].ColumnName;
                    }
                    //输出Excel表格数据 
                    if (dt3.Rows.Count > 0)
                    {
                        for (int p_i = 0; p_i < dt3.Rows.Count; p_i++)
                        {
                            for (int p_j = 0; p_j < dt3.Columns.Count; p_j++)
                            {
                                sheet3.Cells[p_i + 2, p_j + 1] = dt3.Rows[p_i][p_j].ToString();
                            }
                        }
                    }
                    // 写入列名到第一行row（i代表循环的次数，如果有10列，那么这个循环就会执行10次，也就是有10列要写入）  
                    for (int i = 0; i < dt4.Columns.Count; i++)
                    {
                        sheet4.Cells[1, i + 1] = dt4.Columns[i].ColumnName;
                    }
                    //输出Excel表格数据 
                    if (dt4.Rows.Count > 0)
                    {
                        for (int p_i = 0; p_i < dt4.Rows.Count; p_i++)
                        {
                            for (int p_j = 0; p_j < dt4.Columns.Count; p_j++)
                            {
                                sheet4.Cells[p_i + 2, p_j + 1] = dt4.Rows[p_i][p_j].ToString();
                            }
                        }
                    }
                    //显示Excel
                    eapp.Visible = true;
                }
                catch (Exception ex)
                {
                    // Any exception from the lookup or from the Excel COM calls is shown in an
                    // error dialog instead of closing the page.
                    ShowErrorDialog(ex.Message, true);
                }

            }
        }



        private void uiSymbolButton9_Click(object sender, EventArgs e)
        {

            // This export ignores the selection, the checkboxes and the current page. It reads all
            // four tables whole, through its own auto-closing client.
            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            try
            {
                Microsoft.Office.Interop.Excel.Application eapp = new Microsoft.Office.Interop.Excel.Application();
                //创建Excel工作簿
                Microsoft.Office.Interop.Excel.Workbook workbook = eapp.Workbooks.Add(true);
                //创建Excel工作表
                Microsoft.Office.Interop.Excel.Worksheet sheet4 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                Microsoft.Office.Interop.Excel.Worksheet sheet3 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                Microsoft.Office.Interop.Excel.Worksheet sheet2 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                Microsoft.Office.Interop.Excel.Worksheet sheet1 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);


                sheet1.Name = "产品标识信息";
                sheet2.Name = "包装标识信息";
                sheet3.Name = "存储或操作信息";
                sheet4.Name = "临床尺寸信息";

                sheet1.Cells.NumberFormatLocal = "@";
                sheet3.Cells.NumberFormatLocal = "@";
                sheet2.Cells.NumberFormatLocal = "@";
                sheet4.Cells.NumberFormatLocal = "@";
                dt1.Clear(); dt1.Columns.Clear();
                dt1.Columns.Add("主键编号");
                dt1.Columns.Add("公开的版本号");
                dt1.Columns.Add("版本的发布时间");
                dt1.Columns.Add("版本的状态");
                dt1.Columns.Add("最小销售单元产品标识");
                dt1.Columns.Add("产品标识编码体系名称");
                dt1.Columns.Add("产品标识发布日期");
                dt1.Columns.Add("最小销售单元中使用单元的数量");
                dt1.Columns.Add("使用单元产品标识");
                dt1.Columns.Add("标识载体");
                dt1.Columns.Add("是否与注册/备案产品标识一致");
                dt1.Columns.Add("注册/备案产品标识");
                dt1.Columns.Add("是否有本体标识");
                dt1.Columns.Add("本体产品标识与最小销售单元产品标识一致");
                dt1.Columns.Add("本体产品标识");
                dt1.Columns.Add("产品名称/通用名称");
                dt1.Columns.Add("商品名称");
                dt1.Columns.Add("规格型号");
                dt1.Columns.Add("是否为包类/组套类产品");
                dt1.Columns.Add("产品描述");
                dt1.Columns.Add("产品货号或编号");
                dt1.Columns.Add("原分类编码");
                dt1.Columns.Add("器械类别");
                dt1.Columns.Add("分类编码");
                dt1.Columns.Add("医疗器械注册人/备案人名称");
                dt1.Columns.Add("医疗器械注册人/备案人英文名称");
                dt1.Columns.Add("统一社会信用代码");
                dt1.Columns.Add("注册证编号/备案凭证编号");
                dt1.Columns.Add("产品类别");
                dt1.Columns.Add("磁共振（MR）安全相关信息");
                dt1.Columns.Add("是否标记为一次性使用");
                dt1.Columns.Add("最大重复使用次数");
                dt1.Columns.Add("是否为无菌包装");
                dt1.Columns.Add("使用前是否需要进行灭菌");
                dt1.Columns.Add("灭菌方式");
                dt1.Columns.Add("其他信息的网址链接");
                dt1.Columns.Add("医保耗材分类编码");
                dt1.Columns.Add("生产标识是否包含批号");
                dt1.Columns.Add("生产标识是否包含序列号");
                dt1.Columns.Add("生产标识是否包含生产日期");
                dt1.Columns.Add("生产标识是否包含失效日期");
                dt1.Columns.Add("特殊储存或操作条件");
                dt1.Columns.Add("特殊尺寸说明");
                dt1.Columns.Add("退市日期");
                dt1.Columns.Add("纠错次数");
                dt1.Columns.Add("纠错说明");
                dt1.Columns.Add("纠错日期");
                dt1.Columns.Add("产品标识状态");
                dt2.Clear(); dt2.Columns.Clear();
                dt2.Columns.Add("主键编号");
                dt2.Columns.Add("包装产品标识");
                dt2.Columns.Add("产品包装级别");
                dt2.Columns.Add("本级包装内包含小一级相同产品标识的包装数量");
                dt2.Columns.Add("包装内含小一级包装产品标识");
                dt3.Clear(); dt3.Columns.Clear();
                dt3.Columns.Add("主键编号");
                dt3.Columns.Add("存储或操作条件");
                dt3.Columns.Add("最小值");
                dt3.Columns.Add("最大值");
                dt3.Columns.Add("存储或操作单位");
                dt4.Clear(); dt4.Columns.Clear();
                dt4.Columns.Add("主键编号");
                dt4.Columns.Add("临床使用尺寸类型");
                dt4.Columns.Add("尺寸值");
                dt4.Columns.Add("尺寸单位");


                // 写入列名到第一行row（i代表循环的次数，如果有10列，那么这个循环就会执行10次，也就是有10列要写入）  
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    // All four header rows are written before any data, so a sheet with no data
                    // rows still has its header.
                    sheet1.Cells[1, i + 1] = dt1.Columns[i].ColumnName;
                }
                for (int i = 0; i < dt2.Columns.Count; i++)
                {
                    sheet2.Cells[1, i + 1] = dt2.Columns[i].ColumnName;
                }
                for (int i = 0; i < dt3.Columns.Count; i++)
                {
                    sheet3.Cells[1, i + 1] = dt3.Columns[i].ColumnName;
                }
                for (int i = 0; i < dt4.Columns.Count; i++)
                {
                    sheet4.Cells[1, i + 1] = dt4.Columns[i].ColumnName;
                }

                List<Entitys.udi_di> modelList =
                        db.Queryable<Entitys.udi_di>()
                                 .ToList();
                // Packaging, storage and clinical rows for all DIs are listed in table order, not
                // grouped under their DI.
                List<Entitys.udi_di_devicepackage> model1List =
                         db.Queryable<Entitys.udi_di_devicepackage>()
                                  .ToList();

                List<Entitys.udi_di_devicestorage> model2List =
                        db.Queryable<Entitys.udi_di_devicestorage>()
                                 .ToList();

                List<Entitys.udi_di_deviceclinical> model3List =
                    db.Queryable<Entitys.udi_di_deviceclinical>()
                            .ToList();
                foreach (Entitys.udi_di model in modelList)
                {

                    // The carrier, flag and MR mappings repeat the single export exactly. Both
                    // copies must change together, or the two exports will disagree.
                    if (model.BSZT.Contains("1"))
                    {
                        model.BSZT = model.BSZT.Replace("1", "一维码");
                    }
                    if (model.BSZT.Contains("2"))
                    {
                        model.BSZT = model.BSZT.Replace("2", "二维码");
                    }
                    if (model.BSZT.Contains("3"))
                    {
                        model.BSZT = model.BSZT.Replace("3", "RFID");
                    }
                    if (model.BSZT.Contains("4"))
                    {
                        model.BSZT = model.BSZT.Replace("4", "其他");
                    }


                    string isSameAsRegistered, hasBodyMark, isBodySameAsMin, isKit, deviceType, deviceCategory, mrSafety, isSingleUse, isSterilePack, needsSterilization, hasBatchNo, hasSerialNo, hasProductionDate, hasExpiryDate;
                    if (model.SFYZCBAYZ == 1)
                    {
                        isSameAsRegistered = "是";
                    }
                    else
                    {
                        isSameAsRegistered = "否";
                    }

                    if (model.SFYBTZJBS == 1)
                    {
                        hasBodyMark = "是";
                    }
                    else
                    {
                        hasBodyMark = "否";
                    }
                    if (model.BTCPBSYZXXSDYCPBSSFYZ == 1)
                    {
                        isBodySameAsMin = "是";
                    }
                    else
                    {
                        isBodySameAsMin = "否";
                    }
                    if (model.SFWBLZTLCP == 1)
                    {
                        isKit = "是";
                    }
                    else
                    {
                        isKit = "否";
                    }
                    if (model.CPLX == 1)
                    {
                        deviceType = "器械";
                    }
                    else
                    {
                        deviceType = "体外诊断试剂";
                    }

                    if (model.HCHZSB == 1)
                    {
                        deviceCategory = "设备";
                    }
                    else
                    {
                        deviceCategory = "耗材";
                    }

                    if (model.CGZMRAQXGXX == 0)
                    {
                        mrSafety = "安全";
                    }
                    else if (model.CGZMRAQXGXX == 1)
                    {
                        mrSafety = "条件安全";

                    }
                    else if (model.CGZMRAQXGXX == 2)
                    {
                        mrSafety = "不安全";

                    }
                    else
                    {
                        mrSafety = "说明书或标签上面不包括 MR 安全信息";

                    }

                    if (model.SFBJWYCXSY == 1)
                    {
                        isSingleUse = "是";
                    }
                    else
                    {
                        isSingleUse = "否";
                    }

                    if (model.SFWWJBZ == 1)
                    {
                        isSterilePack = "是";
                    }
                    else
                    {
                        isSterilePack = "否";
                    }

                    if (model.SYQSFXYJXMJ == 1)
                    {
                        needsSterilization = "是";
                    }
                    else
                    {
                        needsSterilization = "否";
                    }
                    if (model.SCBSSFBHPH == 1)
                    {
                        hasBatchNo = "是";
                    }
                    else
                    {
                        hasBatchNo = "否";
                    }

                    if (model.SCBSSFBHXLH == 1)
                    {
                        hasSerialNo = "是";
                    }
                    else
                    {
                        hasSerialNo = "否";
                    }

                    if (model.SCBSSFBHSCRQ == 1)
                    {
                        hasProductionDate = "是";
                    }
                    else
                    {
                        hasProductionDate = "否";
                    }

                    if (model.SCBSSFBHSXRQ == 1)
                    {
                        hasExpiryDate = "是";
                    }
                    else
                    {
                        hasExpiryDate = "否";
                    }
                    // The same positional 48-value layout as the single export, written once for
                    // each DI.
                    dt1.Rows.Add(model.deviceRecordKey, 1, model.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), model.uploadType, model.ZXXSDYCPBS,
                        model.CPBSBMTXMC, model.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), model.ZXXSDYZSYDYDSL, model.SYDYCPBS, model.BSZT, isSameAsRegistered, model.ZCBACPBS,
                         hasBodyMark, isBodySameAsMin, model.BTCPBS, model.CPMCTYMC, model.SPMC, model.GGXH, isKit, model.CPMS, model.CPHHHBH, model.YFLBM,
                         deviceType, model.FLBM, model.YLQXZCRBARMC, model.YLQXZCRBARYWMC, model.TYSHXYDM, model.ZCZBHHZBAPZBH, deviceCategory, mrSafety, isSingleUse, model.ZDCFSYCS, isSterilePack
                         , needsSterilization, model.MJFS, model.QTXXDWZLJ, model.YBBM, hasBatchNo, hasSerialNo, hasProductionDate, hasExpiryDate, model.TSCCHCZTJ, model.TSCCSM, model.TSRQ, "", "", "", "");


                }
                foreach (Entitys.udi_di_devicepackage model in model1List)
                {
                    // Each packaging row gets an empty 主键编号, like the rows from QueryAllPackages.
                    dt2.Rows.Add("", model.BZCPBS, model.CPBZJB, model.BZNHXYJCPBSSL, model.BZNHXYJBZCPBS);


                }
                foreach (Entitys.udi_di_devicestorage model in model2List)
                {
                    dt3.Rows.Add("", model.CCHCZTJ, model.ZDZ, model.ZGZ, model.JLDW);


                }
                foreach (Entitys.udi_di_deviceclinical model in model3List)
                {
                    dt4.Rows.Add("", model.LCSYCCLX, model.CCZ, model.CCDW);


                }
                //输出Excel表格数据 
                if (dt1.Rows.Count > 0)
                {
                    for (int p_i = 0; p_i < dt1.Rows.Count; p_i++)
                    {
                        for (int p_j = 0; p_j < dt1.Columns.Count; p_j++)
                        {
                            sheet1.Cells[p_i + 2, p_j + 1] = dt1.Rows[p_i][p_j].ToString();
                        }
                    }
                }
                //输出Excel表格数据 
                if (dt2.Rows.Count > 0)
                {
                    for (int p_i = 0; p_i < dt2.Rows.Count; p_i++)
                    {
                        for (int p_j = 0; p_j < dt2.Columns.Count; p_j++)
                        {
                            sheet2.Cells[p_i + 2, p_j + 1] = dt2.Rows[p_i][p_j].ToString();
                        }
                    }
                }
                //输出Excel表格数据 
                if (dt3.Rows.Count > 0)
                {
                    for (int p_i = 0; p_i < dt3.Rows.Count; p_i++)
                    {
                        for (int p_j = 0; p_j < dt3.Columns.Count; p_j++)
                        {
                            sheet3.Cells[p_i + 2, p_j + 1] = dt3.Rows[p_i][p_j].ToString();
                        }
                    }
                }
                //输出Excel表格数据 
                if (dt4.Rows.Count > 0)
                {
                    for (int p_i = 0; p_i < dt4.Rows.Count; p_i++)
                    {
                        for (int p_j = 0; p_j < dt4.Columns.Count; p_j++)
                        {
                            sheet4.Cells[p_i + 2, p_j + 1] = dt4.Rows[p_i][p_j].ToString();
                        }
                    }
                }
                //显示Excel
                eapp.Visible = true;
            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message, true);
            }



        }

        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void uiSymbolButton10_Click(object sender, EventArgs e)
        {
            // An empty search box shows the current page's rows again, without querying.
            if (this.uiTextBox1.Text == "")
            {
                ucDataGridView1.DataSource = view_Udi_Di_List;
                return;
            }

            // Contains is an ordinal, case-sensitive match on the code, the product name or the
            // model. It searches list1, so the checkbox filter still applies and every page is
            // covered.
            var udi_DiLists = this.list1
                   .Where(d => d.ZXXSDYCPBS.Contains(uiTextBox1.Text) || d.CPMCTYMC.Contains(uiTextBox1.Text) || d.GGXH.Contains(uiTextBox1.Text))
                   .ToList();
            List<View_udi_di> listTmp = new List<View_udi_di>();

            foreach (var item in udi_DiLists)
            {
                View_udi_di view_Udi_Di = new View_udi_di();
                foreach (System.Reflection.PropertyInfo p in typeof(udi_di).GetProperties())
                {
                    var value = p.GetValue(item);
                    p.SetValue(view_Udi_Di, value);
                }

                // One status query runs per match. Search results get no Childrens, so they show
                // without packaging children.
                view_Udi_Di.status = db.Queryable<Entitys.udi_di_status>().Where(it => it.code == view_Udi_Di.ZXXSDYCPBS).Select(it => it.status).First();


                // Codes other than 0, 1 and 2 leave statustext null.
                switch (view_Udi_Di.status)
                {
                    case 0:
                        view_Udi_Di.statustext = "未审核";
                        break;
                    case 1:
                        view_Udi_Di.statustext = "审核中";
                        break;
                    case 2:
                        view_Udi_Di.statustext = "审核完成";
                        break;
                }

                listTmp.Add(view_Udi_Di);



            }
            // PagerCount 1 puts all matches into the grid at once, with TotalCount set to their
            // number.
            uiPagination1.TotalCount = listTmp.Count();
            uiPagination1.PagerCount = 1;
            ucDataGridView1.DataSource = listTmp;
        }

        private void uiSymbolButton11_Click(object sender, EventArgs e)
        {
            // Opens the creation dialog for a 国际版 DI. When only 国际UDI is ticked,
            // uiPagination1_PageChanged shows just the DIs whose BGSM holds that mark.
            DI_SingleCreateGlobal tPage = new DI_SingleCreateGlobal(null);
            tPage.Refresh += RefreshForm;
            tPage.ShowDialog();
        }

        private void uiSymbolButton12_Click(object sender, EventArgs e)
        {
            // Opens the creation dialog for an 官网版 DI, and refreshes the grid through RefreshForm
            // when the dialog raises Refresh.
            DI_SingleCreateOrigin tPage = new DI_SingleCreateOrigin(null);
            tPage.Refresh += RefreshForm;
            tPage.ShowDialog();
        }

        private void uiSymbolButton13_Click(object sender, EventArgs e)
        {
            if (wld_flag)
            {
                UIEditOption options2 = new UIEditOption();
                options2.AutoLabelWidth = true;
                options2.Text = "输入审核密码";
                options2.AddPassword("password", "审核密码", null, true, true);
                UIEditForm frm2 = new UIEditForm(options2);
                frm2.Render();
                frm2.ShowDialog();
                // Cancelling the password form and entering a password that does not match both
                // show 密码错误 and stop. The password is read from the entry for the DI绑定标签模版界面
                // screen.
                if (!frm2.IsOK || !GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI绑定标签模版界面", "data_1").Equals(options2.Dictionary["password"].Value.ToString()))
                {
                    ShowErrorTip("密码错误！");
                    return;
                }
            }

            DI_BIND_MODULE tPage = new DI_BIND_MODULE();
            tPage.ShowDialog();
        }

        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes go through UpdateData. Ticking or clearing either one reloads page 1
            // with the new filter.
            UpdateData();
        }

        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        private void uiSymbolButton14_Click(object sender, EventArgs e)
        {
            if (wld_flag)
            {
                UIEditOption options2 = new UIEditOption();
                options2.AutoLabelWidth = true;
                options2.Text = "输入审核密码";
                options2.AddPassword("password", "审核密码", null, true, true);
                UIEditForm frm2 = new UIEditForm(options2);
                frm2.Render();
                frm2.ShowDialog();
                // Same check as the template button, but against the DI自定义信息维护界面 entry in the
                // password table.
                if (!frm2.IsOK || !GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI自定义信息维护界面", "data_1").Equals(options2.Dictionary["password"].Value.ToString()))
                {
                    ShowErrorTip("密码错误！");
                    return;
                }
            }

            DI_EX_INFO2 tPage = new DI_EX_INFO2();
            tPage.ShowDialog();
        }

        private void uiSymbolButton_jindie_Click(object sender, EventArgs e)
        {
            // The 金蝶 dialog has no Refresh handler attached, so the grid is not reloaded when it
            // closes.
            DI_Number tPage = new DI_Number();
            tPage.ShowDialog();
        }

        private void uiSymbolButton15_Click(object sender, EventArgs e)
        {

        }

        private void but_查看_Click(object sender, EventArgs e)
        {
            if (ucDataGridView1.SelectRow == null)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            else
            {
                // Opens the same page the 审批 button uses, but with no password and no status
                // check. view_mode is set before ShowDialog, so the page already has it when it is
                // shown.
                View_udi_di di_tmp = (View_udi_di)ucDataGridView1.SelectRow.DataSource;
                DI_SingleCreateSP tPage = new DI_SingleCreateSP(di_tmp.ZXXSDYCPBS);
                tPage.view_mode = true;
                tPage.Refresh += RefreshForm;
                tPage.ShowDialog();
            }
        }
    }
}

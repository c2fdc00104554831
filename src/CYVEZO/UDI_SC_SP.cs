/*
 * Backs a paged DI list page. The grid's rows come from the udi_di table, matched in memory with
 * udi_di_status, filtered by the two checkboxes and sliced by uiPagination1. Buttons and the
 * grid's context menu open create, edit, approve and package dialogs, which call RefreshForm back
 * through their Refresh events. Deleting a DI walks its udi_di_devicepackage links and clears the
 * matching udi_di_gen rows, keyed by splitting a DI string into its first digit and a code part of
 * one of two lengths. Excel import generates new DIs in one transaction, and both export buttons
 * fill the shared tables dt1 to dt4 before copying them cell by cell into a visible Excel
 * workbook.
 */
using HZH_Controls;
using HZH_Controls.Controls;
using LiveCharts.Wpf;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Forms;
using CYVEZO.Utilities;
using SqlSugar;

namespace CYVEZO
{
    [ToolboxItem(false)]
    public partial class UDI_SC_SP : UIPage
    {
        /// <summary>
        /// Rows of the page currently shown. uiPagination1_PageChanged rebuilds this list on every
        /// page change, and the search button rebinds it when the search box is empty.
        /// </summary>
        private List<View_udi_di> view_Udi_Di_List { get; set; }

        private List<udi_di> udi_DiList { get; set; }

        /// <summary>
        /// Holds every udi_di row that passed the checkbox filter at the last page load, not only
        /// the current page. The search button filters this list, so a search only sees rows that
        /// the last PageChanged loaded.
        /// </summary>
        private List<udi_di> list1 = new List<udi_di>();

        /// <summary>
        /// Shared client for most queries on this page. IsAutoCloseConnection lets SqlSugar open
        /// and close the connection around each command, so this client needs no explicit Open or
        /// Dispose. Several handlers build their own client from the same
        /// udi_cer_company_sqlconnection setting instead.
        /// </summary>
        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        public UDI_SC_SP()
        {
            InitializeComponent();
            this.udi_DiList = new List<udi_di>();
            this.view_Udi_Di_List = new List<View_udi_di>();
            // The first RefreshForm runs on Load rather than in the constructor. Paint is hooked
            // so that the scanner check below runs on every repaint of the page.
            this.Load += UDI_SC_SP_Load;
                this.Paint += new PaintEventHandler(this.UDI_SC_SP_Paint);
        }

        /// <summary>
        /// Runs on every repaint. If Main's shared scanner has its port open, the port is closed,
        /// its serial port is disposed and the static field is replaced with a fresh
        /// ScannerUtility, so the scanner is released whenever this page is drawn.
        /// </summary>
        private void UDI_SC_SP_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        private void UDI_SC_SP_Load(object sender, EventArgs e)
        {
            // Builds the grid columns and selects page 1, which loads the first page of rows.
            RefreshForm();
            // Feature switches come from company attributes. 绑定标签模版 is shown only when the DI绑定模版
            // value is exactly "Y"; any other value, such as "y", keeps it hidden.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "DI绑定模版") == "Y")
            {
                this.uiSymbolButton13.Visible = true;
            }

            // 自定义信息维护 is shown for any value other than empty or "0". For example, "3" shows the
            // button, while "" or "0" keep it hidden.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段数") != "" && AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段数") != "0")
            {
                this.uiSymbolButton14.Visible = true;
            }
        }

        /// <summary>
        /// Builds a tree of the packages whose BZNHXYJBZCPBS equals di. Each such row becomes a
        /// View_udi_di whose ZXXSDYCPBS is the row's BZCPBS and whose count is BZNHXYJCPBSSL. Its
        /// Childrens come from recursing on that BZCPBS. The method returns null rather than an
        /// empty list when nothing matches, so a leaf's Childrens is null.
        /// </summary>
        private List<View_udi_di> queryBZUnder(string di)
        {
            List<View_udi_di> list = null;
            List<udi_di_devicepackage> list2 = this.db.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == di).ToList();
            if (list2 != null && list2.Count > 0)
            {
                list = new List<View_udi_di>();
                using (List<udi_di_devicepackage>.Enumerator enumerator = list2.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        udi_di_devicepackage zx_bz = enumerator.Current;
                        // BZNHXYJCPBSSL is nullable and is read with .Value, so a package row with
                        // no count raises InvalidOperationException here.
                        View_udi_di ret1 = new View_udi_di()
                        {
                            ZXXSDYCPBS = zx_bz.BZCPBS,
                            ZXXSDYZSYDYDSL = zx_bz.BZNHXYJCPBSSL.Value
                        };
                        ret1.Childrens = this.queryBZUnder(ret1.ZXXSDYCPBS);
                        list.Add(ret1);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Scratch tables shared by both export buttons: dt1 holds DI rows, dt2 package rows, dt3
        /// storage rows and dt4 clinical rows. Each export clears both the rows and the columns and
        /// then rebuilds the headers before filling them.
        /// </summary>
        private DataTable dt1 = new DataTable();
        private DataTable dt2 = new DataTable();
        private DataTable dt3 = new DataTable();
        private DataTable dt4 = new DataTable();

        /// <summary>
        /// Accumulator for queryBZMiddle. It keeps its contents between calls, so every top-level
        /// caller sets it to null first; otherwise rows gathered for an earlier DI would stay in
        /// the result.
        /// </summary>
        private List<udi_di_devicepackage> package = null;

        /// <summary>
        /// Collects x's own package rows plus, recursively, every package that lists x as its
        /// contained package, then every package containing those. On the first call of a run the
        /// field is null, so it is seeded with the rows whose BZCPBS equals x; nested calls find it
        /// set and only append to it. Example: if box B holds A and case C holds B, a call with A
        /// yields A's own rows, then B, then C.
        /// </summary>
        private List<udi_di_devicepackage> queryBZMiddle(string x)
        {
            if (package == null)
            {
                package = db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).ToList();
            }
            // This query looks one level outward: it finds the rows whose contained-package code
            // is x.
            List<udi_di_devicepackage> list2 = this.db.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == x).ToList();
            if (list2 != null && list2.Count > 0)
            {
                using (List<udi_di_devicepackage>.Enumerator enumerator = list2.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        udi_di_devicepackage zx_bz = enumerator.Current;
                        package.Add(zx_bz);
                        // The recursive result is ignored because the recursion appends straight
                        // into the shared package field.
                        this.queryBZMiddle(zx_bz.BZCPBS);
                    }
                }
            }
            return package;
        }

        /// <summary>
        /// 新增 opens DI_SingleCreate with no DI and the copy flag false. Its Refresh callback
        /// reloads the grid at page 1, because focusMode is 1 outside approval.
        /// </summary>
        private void uiSymbolButton1_Click_1(object sender, EventArgs e)
        {
            DI_SingleCreate dI_SingleCreate = new DI_SingleCreate(null, false);
            dI_SingleCreate.Refresh += RefreshForm;
            dI_SingleCreate.ShowDialog();
        }

        /// <summary>
        /// Dispatches the context-menu items by their Text. If a menu item is renamed without
        /// changing the matching string here, clicking it does nothing.
        /// </summary>
        private void uiContextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            // The grid is bound to View_udi_di rows. This cast to udi_di works because PageChanged
            // fills those rows by setting udi_di properties on them, which requires a View_udi_di
            // to be a udi_di.
            udi_di view_Udi_Di = (udi_di)udv1.SelectedRows[0].DataBoundItem;
            if (e.ClickedItem.Text.ToString().Equals("增加下级包装"))
            {
                // All three detail dialogs receive the selected row's ZXXSDYCPBS. Only the package
                // dialog has its Refresh callback wired to reload the grid.
                DI_DevicePackage dI_DevicePackage = new DI_DevicePackage(view_Udi_Di.ZXXSDYCPBS);
                dI_DevicePackage.Refresh += RefreshForm;
                dI_DevicePackage.ShowDialog();
                return;
            }
            if (e.ClickedItem.Text.ToString().Equals("存储或操作信息数据"))
            {
                DI_DeviceStorage dI_DeviceStorage = new DI_DeviceStorage(view_Udi_Di.ZXXSDYCPBS);
                dI_DeviceStorage.ShowDialog();
                return;
            }
            if (e.ClickedItem.Text.ToString().Equals("临床尺寸信息数据"))
            {
                DI_DeviceClinical dI_DeviceClinical = new DI_DeviceClinical(view_Udi_Di.ZXXSDYCPBS);
                dI_DeviceClinical.ShowDialog();
                return;
            }
            if (e.ClickedItem.Text.ToString().Equals("删除下级包装"))
            {
                // Flattened list of every package below the selected DI. A null result and an
                // empty result both mean there is nothing to delete.
                List<View_udi_di> list = queryBZUnderView_udi_di(view_Udi_Di.ZXXSDYCPBS);
                if (list==null||list.Count == 0)
                {
                    this.ShowErrorTip("该DI没有下级包装！");
                    return;
                }
                var uIEditOption = new UIEditOption();
                uIEditOption.AutoLabelWidth = true;
                uIEditOption.Text = "选择需要删除的下级包装";
                // Combobox over the flattened list, using ZXXSDYCPBS (the package's BZCPBS) as
                // both the stored value and the displayed text.
                uIEditOption.AddCombobox("ZXXSDYCPBS", "下级包装", list, "ZXXSDYCPBS", "ZXXSDYCPBS", "-1", true, false);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    // An empty selection returns without touching the database or refreshing the
                    // grid.
                    if (uIEditOption.Dictionary["ZXXSDYCPBS"].Value.ToString().Equals(string.Empty))
                    {
                        return;
                    }
                    // deleteBZMiddle removes the chosen package, every package containing it, and
                    // their udi_di_gen rows. The grid is refreshed whether it reports success or
                    // failure.
                    if (deleteBZMiddle(uIEditOption.Dictionary["ZXXSDYCPBS"].Value.ToString()))
                    {
                        this.ShowSuccessDialog("删除成功", true);
                        RefreshForm();
                    }
                    else
                    {
                        this.ShowErrorDialog("删除失败", true);
                        RefreshForm();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the package accumulator, gathers x's rows and every enclosing package through
        /// queryBZMiddle, then deletes each one by BZCPBS together with its udi_di_gen rows. It
        /// returns false only when that walk found no row at all, so false means nothing was linked
        /// to x.
        /// </summary>
        private bool deleteBZMiddle(string x)
        {
            package = null;
            List<udi_di_devicepackage> list = queryBZMiddle(x);
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    db.Deleteable<udi_di_devicepackage>().Where(it => it.BZCPBS == item.BZCPBS).ExecuteCommand();

                    // udi_di_gen rows are matched under two layouts of the same code: a 9+3 split
                    // and an 8+4 split after the first digit. Example: for 06901234567892, the
                    // first delete matches BZZSF 0, CSDM 690123456 and XMDM 789; the second
                    // matches CSDM 69012345 and XMDM 6789.
                    db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(item.BZCPBS.Substring(0, 1))
                        && it.CSDM == item.BZCPBS.Substring(1, 9) && it.XMDM == item.BZCPBS.Substring(10, 3)).ExecuteCommand();

                    db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(item.BZCPBS.Substring(0, 1))
                        && it.CSDM == item.BZCPBS.Substring(1, 8) && it.XMDM == item.BZCPBS.Substring(9, 4)).ExecuteCommand();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Flattens every package under di into one list. Rows whose di column equals di become
        /// entries, and each entry's own subtree, found by recursing on its BZCPBS, is appended
        /// right after it, so a parent always comes before its descendants. Each call opens its own
        /// connection and disposes it before returning. The method returns null when nothing
        /// matches.
        /// </summary>
        private List<View_udi_di> queryBZUnderView_udi_di(string di)
        {
            List<View_udi_di> list = null;
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // IsAutoCloseConnection is false for this client, so the connection is opened here and
            // released by the Dispose call at the end of the method.
            db.Open();
            List<udi_di_devicepackage> list2 = db.Queryable<udi_di_devicepackage>().Where(it => it.di == di).ToList();
            if (list2 != null && list2.Count > 0)
            {
                list = new List<View_udi_di>();
                foreach (udi_di_devicepackage zx_bz in list2)
                {
                    View_udi_di ret1 = new View_udi_di()
                    {
                        ZXXSDYCPBS = zx_bz.BZCPBS,
                        ZXXSDYZSYDYDSL = zx_bz.BZNHXYJCPBSSL.Value
                    };
                    list.Add(ret1);
                    // The subtree is queried once to test whether it is empty and a second time to
                    // append it. A non-leaf entry therefore costs two recursive walks.
                    List<View_udi_di> sonTmp = queryBZUnderView_udi_di(ret1.ZXXSDYCPBS);
                    if (sonTmp != null && sonTmp.Count > 0)
                    {
                        list.AddRange(queryBZUnderView_udi_di(ret1.ZXXSDYCPBS));
                    }
                }
            }
            db.Dispose();
            return list;
        }

        /// <summary>
        /// Builds the grid columns on the first call only, when Columns.Count is 0, and then
        /// selects a page. The rows themselves are loaded by uiPagination1_PageChanged, which this
        /// ActivePage assignment is relied on to trigger.
        /// </summary>
        private void RefreshForm()
        {
            if (udv1.Columns.Count == 0)
            {
                // Each AddColumn binds a header to a View_udi_di property name. The Width set
                // right after each call overrides the 100 passed in, so the six widths are 200,
                // 50, 400, 400, 150 and 100.
                udv1.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Columns["最小销售单元产品标识"].Width = 200;
                udv1.AddColumn("数量", "ZXXSDYZSYDYDSL", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Columns["数量"].Width = 50;
                udv1.AddColumn("产品名称", "CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Columns["产品名称"].Width = 400;
                udv1.AddColumn("规格型号", "GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Columns["规格型号"].Width = 400;
                udv1.AddColumn("器械目录分类代码", "FLBM", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Columns["器械目录分类代码"].Width = 150;
                udv1.AddColumn("审批状态", "statustext", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Columns["审批状态"].Width = 100;
                udv1.Init();
            }

            this.udv1.AutoSize = true;

            // focusMode 1, the default, sends the grid back to page 1. focusMode 0 is set only
            // while the approval dialog is open; it reassigns the current page, so a refresh
            // raised during approval keeps the user on the same page.
            if (focusMode == 1)
                uiPagination1.ActivePage = 1;
            else
                uiPagination1.ActivePage = uiPagination1.ActivePage;
        }
        /// <summary>
        /// Loads one page of DIs with their status; list1 keeps every DI of the chosen kind for the
        /// search (国内UDI/国际UDI as in UDI_SC: the "国际版" mark in BGSM).
        /// </summary>
        private void uiPagination1_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // Loads the whole udi_di table and filters it in memory. When the two checkboxes agree
            // (both ticked or both clear) every row passes. With only 国际UDI ticked, only rows
            // whose BGSM is 国际版 pass; with only 国内UDI ticked, only the other rows pass.
            list1 = db.Queryable<udi_di>().ToList().Where(it => uiCheckBox1.Checked == uiCheckBox2.Checked || (it.BGSM == "国际版") == uiCheckBox2.Checked).ToList();
            // All status rows are fetched once per page change and matched in memory, rather than
            // queried once per row.
            List<udi_di_status> statuses = db.Queryable<udi_di_status>().ToList();
            view_Udi_Di_List = new List<View_udi_di>();
            // pageIndex is 1-based. For example, with PageSize 20, page 3 skips 40 rows and shows
            // rows 41 to 60 of list1.
            foreach (udi_di item in list1.Skip((pageIndex - 1) * uiPagination1.PageSize).Take(uiPagination1.PageSize))
            {
                View_udi_di view_Udi_Di = new View_udi_di();
                // Copies every udi_di property onto the view row by reflection. Members that only
                // View_udi_di has, such as status and statustext, are set by the lines below.
                foreach (PropertyInfo p in typeof(udi_di).GetProperties()) p.SetValue(view_Udi_Di, p.GetValue(item));
                // A DI with no status row gets the default value of status. Any value other than
                // 0, 1 or 2 leaves statustext null, which shows an empty 审批状态 cell.
                view_Udi_Di.status = statuses.Where(it => it.code == item.ZXXSDYCPBS).Select(it => it.status).FirstOrDefault();
                view_Udi_Di.statustext = view_Udi_Di.status == 0 ? "未审核" : view_Udi_Di.status == 1 ? "审核中" : view_Udi_Di.status == 2 ? "审核完成" : null;
                view_Udi_Di_List.Add(view_Udi_Di);
            }
            // TotalCount is the size of the whole filtered list, not of this page, so the pager
            // shows as many pages as list1 needs.
            uiPagination1.TotalCount = list1.Count;
            udv1.DataSource = view_Udi_Di_List;
        }

        /// <summary>
        /// Jumping to page 1 reloads the grid under the current checkbox filter. Both checkbox
        /// handlers call this method.
        /// </summary>
        private void UpdateData()
        {
            uiPagination1.ActivePage = 1;
        }

        /// <summary>
        /// 1 makes RefreshForm reset to page 1. uiSymbolButton4_Click sets 0 only for the duration
        /// of the modal approval dialog and restores 1 when the dialog closes.
        /// </summary>
        private int focusMode = 1;

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            View_udi_di view_Udi_Di = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
            // Rows with status 0 open the editable DI_SingleCreate. Any other status, including
            // reviewed rows, opens DI_SingleCreateSP instead; both reload the grid through
            // Refresh.
            if (view_Udi_Di.status == 0)
            {
                DI_SingleCreate dI_SingleCreate = new DI_SingleCreate(view_Udi_Di.ZXXSDYCPBS, false);
                dI_SingleCreate.Refresh += new DI_SingleCreate.RefreshDelegate(RefreshForm);
                dI_SingleCreate.ShowDialog();
            }
            else
            {
                DI_SingleCreateSP dI_SingleCreateSP = new DI_SingleCreateSP(view_Udi_Di.ZXXSDYCPBS);
                dI_SingleCreateSP.Refresh += new DI_SingleCreateSP.RefreshDelegate(RefreshForm);
                dI_SingleCreateSP.ShowDialog();
            }
        }

        /// <summary>
        /// Requires a row with status 2. It then steps a wait form from 20% to 100% with one-second
        /// Thread.Sleep pauses on the UI thread, about five seconds in all, and always ends with
        /// the same authorization-failure dialog.
        /// </summary>
        private void uiSymbolButton6_Click(object sender, EventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请选择需要上传的最小销售单元");
                return;
            }
            View_udi_di view_Udi_Di = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
            bool flag = true;
            if (view_Udi_Di.status != 2)
            {
                flag = false;
            }
            if (!flag)
            {
                this.ShowErrorDialog("请选择已经审核完成的数据！", true);
                return;
            }

            this.ShowWaitForm("进行中...");
            Thread.Sleep(1000);
            SetWaitFormDescription(UILocalize.SystemProcessing+ "20%");
            Thread.Sleep(1000);
            SetWaitFormDescription(UILocalize.SystemProcessing + "40%");
            Thread.Sleep(1000);
            SetWaitFormDescription(UILocalize.SystemProcessing + "60%");
            Thread.Sleep(1000);
            SetWaitFormDescription(UILocalize.SystemProcessing + "80%");
            Thread.Sleep(1000);
            SetWaitFormDescription(UILocalize.SystemProcessing + "100%");
            HideWaitForm();
            this.ShowErrorDialog("授权失败，请准备材料并在药监局官网进行授权！", true);
        }

        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }

            View_udi_di view_Udi_Di = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
            // Rows already in review (1) or reviewed (2) cannot start approval again. Status 0, or
            // any other value, goes on to the password prompt.
            if (view_Udi_Di.status == 1 || view_Udi_Di.status == 2)
            {
                this.ShowWarningTip("已在审批流程中或已审批完成");
            }
            else
            {
                var uIEditOption = new UIEditOption();
                uIEditOption.AutoLabelWidth = true;
                uIEditOption.Text = "审批密码";
                uIEditOption.AddPassword("PWD", "请输入审批密码", null, true, true);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    // The password passes if it equals either the udi_cer_company_pwd_sp app
                    // setting or the data_1 value that GcmtbldatModule returns for key DI创建界面 in
                    // 审批密码设定表. Either source alone is enough.
                    if (ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(uIEditOption.Dictionary["PWD"].Value.ToString()) || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI创建界面", "data_1").Equals(uIEditOption.Dictionary["PWD"].Value.ToString()))
                    {
                        View_udi_di sp_Udi_Di = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
                        DI_SingleCreateSP dI_SingleCreateSP = new DI_SingleCreateSP(sp_Udi_Di.ZXXSDYCPBS);
                        dI_SingleCreateSP.Refresh += new DI_SingleCreateSP.RefreshDelegate(RefreshForm);
                        // Because ShowDialog is modal, focusMode stays 0 exactly while the dialog
                        // is open. A Refresh raised from inside the dialog therefore keeps the
                        // current page, and afterwards refreshes reset to page 1 again.
                        focusMode = 0;
                        dI_SingleCreateSP.ShowDialog();
                        focusMode = 1;
                    }
                    else
                    {
                        this.ShowErrorDialog("授权密码错误！", true);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Changes the 修改 button's label to 查看 for reviewed rows (status 2) and back to 修改 for any
        /// other status. A click on cell index 2 also shows the product name CPMCTYMC as a tip for
        /// 3000 ms.
        /// </summary>
        private void ucDataGridView1_ItemClick(object sender, HZH_Controls.Controls.DataGridViewEventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            View_udi_di view_Udi_Di = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
            if (view_Udi_Di.status == 2)
            {
                this.uiSymbolButton2.Text = "查看";
            }
            else
            {
                this.uiSymbolButton2.Text = "修改";
            }

            if (e.CellIndex == 2) this.ShowInfoTip(view_Udi_Di.CPMCTYMC, 3000);
        }

        private void uiSymbolButton5_Click(object sender, EventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            // 撤回 uses the same two-source password check as approval. It does not check the
            // current status, so it can move a row back from any state.
            var uIEditOption = new UIEditOption();
            uIEditOption.AutoLabelWidth = true;
            uIEditOption.Text = "审批密码";
            uIEditOption.AddPassword("PWD", "请输入审批密码", null, true, true);
            UIEditForm uIEditForm = new UIEditForm(uIEditOption);
            uIEditForm.Render();
            uIEditForm.ShowDialog();
            if (uIEditForm.IsOK)
            {
                if (ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(uIEditOption.Dictionary["PWD"].Value.ToString()) || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI创建界面", "data_1").Equals(uIEditOption.Dictionary["PWD"].Value.ToString()))
                {
                    View_udi_di di_tmp = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    // Sets the status back to 0 for rows whose code equals the selected DI. A DI
                    // that has no status row is left unchanged, because the update only touches
                    // existing codes.
                    int n = db.Updateable<udi_di_status>()
                            .SetColumns(it => new udi_di_status()
                            {
                                status = 0
                            })
                            .Where(it => it.code == di_tmp.ZXXSDYCPBS)
                            .ExecuteCommand();
                    // The refresh returns to page 1 because focusMode is 1 here.
                    RefreshForm();
                }
                else
                {
                    this.ShowErrorDialog("授权密码错误！", true);
                    return;
                }
            }
        }

        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            View_udi_di view_Udi_Di = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
            // Reviewed rows (status 2) are refused before the confirmation dialog is shown.
            if (view_Udi_Di.status == 2)
            {
                this.ShowErrorTip("已审批数据不可删除.");
                return;
            }
            if (this.ShowAskDialog(string.Format("是否确认删除：{0}", view_Udi_Di.ZXXSDYCPBS), false))
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // If no udi_di row has this ZXXSDYCPBS, nothing is deleted and only 删除失败 is shown
                // before the refresh.
                var count = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == view_Udi_Di.ZXXSDYCPBS).Count();
                if (count > 0)
                {
                    // Clears the udi_di_gen entries for the DI itself under both code layouts, 9+3
                    // and 8+4, as deleteBZMiddle does for packages.
                    db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(view_Udi_Di.ZXXSDYCPBS.Substring(0, 1))
                        && it.CSDM == view_Udi_Di.ZXXSDYCPBS.Substring(1, 9) && it.XMDM == view_Udi_Di.ZXXSDYCPBS.Substring(10, 3)).ExecuteCommand();

                    db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(view_Udi_Di.ZXXSDYCPBS.Substring(0, 1))
                        && it.CSDM == view_Udi_Di.ZXXSDYCPBS.Substring(1, 8) && it.XMDM == view_Udi_Di.ZXXSDYCPBS.Substring(9, 4)).ExecuteCommand();
                    // SYDYCPBS and BTCPBS are read from the udi_di row before that row is deleted
                    // further down. If the udi_di delete ran earlier, these lookups would find
                    // nothing and the linked udi_di_gen rows would remain.
                    if (db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == view_Udi_Di.ZXXSDYCPBS).Select(it => it.SYDYCPBS).First().IsNullOrEmpty() == false)
                    {
                        string sydycpbs = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == view_Udi_Di.ZXXSDYCPBS).Select(it => it.SYDYCPBS).First();
                        db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(sydycpbs.Substring(0, 1))
                        && it.CSDM == sydycpbs.Substring(1, 9) && it.XMDM == sydycpbs.Substring(10, 3)).ExecuteCommand();

                        db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(sydycpbs.Substring(0, 1))
                        && it.CSDM == sydycpbs.Substring(1, 8) && it.XMDM == sydycpbs.Substring(9, 4)).ExecuteCommand();
                    }

                    if (db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == view_Udi_Di.ZXXSDYCPBS).Select(it => it.BTCPBS).First().IsNullOrEmpty() == false)
                    {
                        string btcpbs = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == view_Udi_Di.ZXXSDYCPBS).Select(it => it.BTCPBS).First();
                        db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(btcpbs.Substring(0, 1))
                        && it.CSDM == btcpbs.Substring(1, 9) && it.XMDM == btcpbs.Substring(10, 3)).ExecuteCommand();

                        db.Deleteable<udi_di_gen>().Where(it => it.BZZSF == int.Parse(btcpbs.Substring(0, 1))
                        && it.CSDM == btcpbs.Substring(1, 8) && it.XMDM == btcpbs.Substring(9, 4)).ExecuteCommand();
                    }
                    // The udi_di row is removed only after both linked codes have been read and
                    // cleared.
                    db.Deleteable<udi_di>().Where(it => it.ZXXSDYCPBS == view_Udi_Di.ZXXSDYCPBS).ExecuteCommand();

                    package = null;
                    // deleteBZMiddle runs on the shared db field, not on this local client. Its
                    // result is ignored, so a DI with no packages still reports 删除成功.
                    deleteBZMiddle(view_Udi_Di.ZXXSDYCPBS);
                    //删除包装 存储 临床尺寸
                    db.Deleteable<udi_di_devicestorage>().Where(it => it.di == view_Udi_Di.ZXXSDYCPBS).ExecuteCommand();
                    db.Deleteable<udi_di_deviceclinical>().Where(it => it.di == view_Udi_Di.ZXXSDYCPBS).ExecuteCommand();
                    string logdetail1 = "删除DI" + view_Udi_Di.ZXXSDYCPBS;
                    string logno = AttributeModule.getDiskId();

                    // Each successful delete writes one udi_log row recording the UserName app
                    // setting, this page's Text, the disk id from AttributeModule and a 删除DI
                    // detail naming the DI.
                    db.Insertable(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = logno,
                        detail = logdetail1,
                    }).ExecuteCommand();

                    this.ShowSuccessTip("删除成功");
                }
                else
                {
                    this.ShowErrorTip("删除失败");
                }
                // The grid is refreshed for both outcomes and returns to page 1.
                RefreshForm();
            }
        }

        private void uiSymbolButton6_Click_1(object sender, EventArgs e)
        {
            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            View_udi_di copy_udi_Ditmp = (View_udi_di)udv1.SelectedRows[0].DataBoundItem;
            // 复制 opens DI_SingleCreate on the selected DI with the copy flag true; its Refresh
            // callback reloads the grid at page 1.
            DI_SingleCreate dI_SingleCreate = new DI_SingleCreate(copy_udi_Ditmp.ZXXSDYCPBS, true);
            dI_SingleCreate.Refresh += new DI_SingleCreate.RefreshDelegate(RefreshForm);
            dI_SingleCreate.ShowDialog();
        }

        private void uiLinkLabel1_Click(object sender, EventArgs e)
        {
            // The embedded DIGenTemp bytes are written unchanged to the chosen file.
            // FileMode.Create overwrites a file that already exists at that path.
            byte[] dataCommon = Properties.Resources.DIGenTemp;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "导出Excel文件";
            // 设置文件类型
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls|Excel 文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
            // 设置默认文件类型显示顺序  
            saveFileDialog.FilterIndex = 1;
            // 保存对话框是否记忆上次打开的目录
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.FileName = "DI批量生成导入模板";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                fs.Write(dataCommon, 0, dataCommon.Length);
                fs.Close();
                fs.Dispose();
                this.ShowSuccessTip("下载成功", 1000);
            }
        }

        private void uiSymbolButton7_Click(object sender, EventArgs e)
        {
            // Imports DIs in two passes. The first pass validates every row and throws before any
            // write; the second generates and stores each DI inside one transaction. Any
            // exception, from validation or from storing, reaches the catch below and is shown as
            // a dialog.
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = "导入Excel文件";
                // 设置文件类型
                fileDialog.Filter = "Excel 文件(*.xls)|*.xls|Excel 文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
                // 设置默认文件类型显示顺序  
                fileDialog.FilterIndex = 1;
                // 对话框是否记忆上次打开的目录
                fileDialog.RestoreDirectory = true;
                fileDialog.AddExtension = true;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string dir = fileDialog.FileName.ToString();
                    DataTable dt = CommonUtility.ImportExcel(dir);
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // The list of known manufacturer codes is loaded once and used by the
                    // validation pass.
                    List<string> companyCodeList = db.Queryable<udi_di_companycode>().Select(it => it.companycode).ToList();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Column 0 is the packaging indicator, column 1 the manufacturer code and
                        // column 2 the product name. All three are read as trimmed strings.
                        int bzbsf = (dr[0].ToString().Trim()).ToInt(0);
                        string cs = dr[1].ToString().Trim();
                        string scmc = dr[2].ToString().Trim();
                        // 0 to 8 inclusive pass this check. A row with 9 or -1 stops the whole
                        // import before anything is written.
                        if (bzbsf < 0 || bzbsf > 8)
                        {
                            throw new Exception("请检查包装标识符，需要在0-8之间。");
                        }
                        if (companyCodeList.Contains(cs) == false)
                        {
                            throw new Exception("请检查厂商代码，系统内不包含该厂商代码，请先进行维护。");
                        }
                    }
                    // Writes start only after every row has validated, so a bad row anywhere in
                    // the file leaves the database untouched.
                    db.BeginTran();
                    foreach (DataRow dr in dt.Rows)
                    {
                        int bzbsf = (dr[0].ToString().Trim()).ToInt(0);
                        string cs = dr[1].ToString().Trim();
                        string scmc = dr[2].ToString().Trim();
                        // The new DI is indicator + manufacturer code + item code + serial number,
                        // joined as strings. Example: indicator 0, code 690123, item code 4567 and
                        // serial 8 give 069012345678.
                        string xmdm = GenDIUtility.GetDIXMDM(bzbsf, cs);
                        int serialNumber = 0;
                        GenDIUtility.GenDI(bzbsf, cs, xmdm, out serialNumber);
                        GenDIUtility.InsertGenDI(bzbsf, cs, xmdm);
                        // Placeholder texts fill the descriptive fields, and BSZT 1,2,3,4 selects
                        // all four carriers. The success dialog then tells the user to update
                        // these rows.
                        udi_di udi_Ditmp = new udi_di()
                        {
                            ZXXSDYCPBS = bzbsf.ToString() + cs + xmdm + serialNumber.ToString(),
                            CPMCTYMC = scmc.ToString(),
                            ZXXSDYZSYDYDSL = 1,
                            BSZT = "1,2,3,4",
                            GGXH = "规格型号",
                            CPMS = "产品描述",
                            FLBM = "01-00-00",
                            YLQXZCRBARMC = "注册/备案人名称",
                            TYSHXYDM = "统一社会信用代码",
                            ZCZBHHZBAPZBH = "注册/备案证号"
                        };
                        // SqlSugar's Storageable inserts or updates the row. A zero affected count
                        // rolls back the transaction and aborts the import with an error.
                        if (db.Storageable(udi_Ditmp).ExecuteCommand() > 0)
                        {
                            //添加DI状态审核记录表
                            udi_di_status dr1 = db.Queryable<udi_di_status>().Where(it => it.code == udi_Ditmp.ZXXSDYCPBS).First();
                            if (dr1 != null)
                            {
                                dr1.status = 0;
                                db.Storageable(dr1).ExecuteCommand();
                            }
                            else
                            {
                                db.Storageable(new udi_di_status()
                                {
                                    code = udi_Ditmp.ZXXSDYCPBS,
                                    status = 0
                                }).ExecuteCommand();
                            }
                        }
                        else
                        {
                            db.RollbackTran();
                            throw new Exception("新增失败，请检查文件");
                        }
                    }
                    // Commits only after every row has been stored and given its status row.
                    db.CommitTran();
                    this.ShowSuccessDialog("导入成功，请及时更新！", true);
                }

            }
            catch (Exception ex)
            {
                this.ShowErrorDialog(ex.Message, true);
            }
        }

        /// <summary>
        /// Walks outward from di depth first. Each package whose BZNHXYJBZCPBS is di is appended to
        /// dt2, followed by the packages that contain it. dt2 must already be cleared and hold its
        /// five columns. Example: A in B, B in C gives rows B then C.
        /// </summary>
        private void QueryAllPackages(string di)
        {
            List<udi_di_devicepackage> list2 = this.db.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == di).ToList();
            if (list2 != null)
            {
                foreach (var item in list2)
                {
                    dt2.Rows.Add("", item.BZCPBS, item.CPBZJB, item.BZNHXYJCPBSSL, item.BZNHXYJBZCPBS);
                    QueryAllPackages(item.BZCPBS);
                }
            }
        }
        /// <summary>
        /// Adds only the first storage row found for di to dt3, so a DI with several storage rows
        /// exports one of them.
        /// </summary>
        private void QueryDeviceStorage(string di)
        {
            udi_di_devicestorage zx_Bz = this.db.Queryable<udi_di_devicestorage>().Where(it => it.di == di).First();
            if (zx_Bz != null)
            {
                dt3.Rows.Add("", zx_Bz.CCHCZTJ, zx_Bz.ZDZ, zx_Bz.ZGZ, zx_Bz.JLDW);
            }
        }
        /// <summary>
        /// Adds only the first clinical row found for di to dt4, in the same way as the storage
        /// export.
        /// </summary>
        private void QueryDeviceClinical(string di)
        {
            udi_di_deviceclinical zx_Bz = this.db.Queryable<udi_di_deviceclinical>().Where(it => it.di == di).First();
            if (zx_Bz != null)
            {
                dt4.Rows.Add("", zx_Bz.LCSYCCLX, zx_Bz.CCZ, zx_Bz.CCDW);
            }
        }

        /// <summary>
        /// Exports the selected DI into a new four-sheet Excel workbook that is left open and
        /// unsaved. Any exception, from the query or from Excel interop, is shown as an error
        /// dialog.
        /// </summary>
        private void uiSymbolButton8_Click(object sender, EventArgs e)
        {
            string di;
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });

            if (udv1.SelectedIndex < 0)
            {
                this.ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            else
            {
                di = (udv1.SelectedRows[0].DataBoundItem as View_udi_di).ZXXSDYCPBS;
            }
            try
            {
                // First() returns null when the row no longer exists. The later BSZT access then
                // throws, and the catch shows the error.
                udi_di device = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == di).First();
                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook wBook = app.Workbooks.Add(true);
                // Worksheets.Add inserts each new sheet before the active one and makes it active.
                // Adding Clinical, Storage, Package and then DI therefore leaves the tabs in the
                // order DI, Package, Storage, Clinical.
                Microsoft.Office.Interop.Excel.Worksheet wSheetClinical = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet wSheetStorage = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet wSheetPackage = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet wSheetDI = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                wSheetDI.Name = "产品标识信息";
                wSheetPackage.Name = "包装标识信息";
                wSheetStorage.Name = "存储或操作信息";
                wSheetClinical.Name = "临床尺寸信息";
                // Text format ("@") on every cell keeps long numeric DIs and codes as typed,
                // instead of numbers that Excel would round or show in scientific notation.
                wSheetDI.Cells.NumberFormatLocal = "@";
                wSheetStorage.Cells.NumberFormatLocal = "@";
                wSheetPackage.Cells.NumberFormatLocal = "@";
                wSheetClinical.Cells.NumberFormatLocal = "@";
                // dt1 to dt4 are fields shared with the export-all button, so both their rows and
                // their columns are cleared and rebuilt before each use.
                dt1.Clear();
                dt1.Columns.Clear();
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
                ////////版本3.2+3
                dt1.Columns.Add("特殊储存或操作条件");
                dt1.Columns.Add("特殊尺寸说明");
                dt1.Columns.Add("退市日期");
                //*****************补充****************
                dt1.Columns.Add("纠错次数");
                dt1.Columns.Add("纠错说明");
                dt1.Columns.Add("纠错日期");
                dt1.Columns.Add("产品标识状态");

                //******************包装表头**********************
                dt2.Clear(); dt2.Columns.Clear();
                dt2.Columns.Add("主键编号");
                dt2.Columns.Add("包装产品标识");
                dt2.Columns.Add("产品包装级别");
                dt2.Columns.Add("本级包装内包含小一级相同产品标识的包装数量");
                dt2.Columns.Add("包装内含小一级包装产品标识");

                //****************存储操作信息表头************************
                dt3.Clear(); dt3.Columns.Clear();
                dt3.Columns.Add("主键编号");
                dt3.Columns.Add("存储或操作条件");
                dt3.Columns.Add("最小值");
                dt3.Columns.Add("最大值");
                dt3.Columns.Add("存储或操作单位");
                //****************临床使用尺寸信息表头************************
                dt4.Clear(); dt4.Columns.Clear();
                dt4.Columns.Add("主键编号");
                dt4.Columns.Add("临床使用尺寸类型");
                dt4.Columns.Add("尺寸值");
                dt4.Columns.Add("尺寸单位");

                // BSZT holds carrier codes such as 1,2,3,4. Each digit is replaced with its label,
                // giving 一维码,二维码,RFID,其他. The labels contain no digits, so a later replacement
                // cannot change an earlier one. Only the in-memory object is changed.
                if (device.BSZT.Contains("1")) { device.BSZT = device.BSZT.Replace("1", "一维码"); }
                if (device.BSZT.Contains("2")) { device.BSZT = device.BSZT.Replace("2", "二维码"); }
                if (device.BSZT.Contains("3")) { device.BSZT = device.BSZT.Replace("3", "RFID"); }
                if (device.BSZT.Contains("4")) { device.BSZT = device.BSZT.Replace("4", "其他"); }
                // Yes/no fields export 是 only for exactly 1. Any other value becomes 否.
                string SFYZCBAYZ; if (device.SFYZCBAYZ == 1) { SFYZCBAYZ = "是"; } else { SFYZCBAYZ = "否"; }
                string SFYBTZJBS; if (device.SFYBTZJBS == 1) { SFYBTZJBS = "是"; } else { SFYBTZJBS = "否"; }
                string BTCPBSYZXXSDYCPBSSFYZ = ""; if (device.BTCPBSYZXXSDYCPBSSFYZ == 1) { BTCPBSYZXXSDYCPBSSFYZ = "是"; } else { BTCPBSYZXXSDYCPBSSFYZ = "否"; }
                string SFWBLZTLCP; if (device.SFWBLZTLCP == 1) { SFWBLZTLCP = "是"; } else { SFWBLZTLCP = "否"; }
                // CPLX 1 exports as 器械 and any other value as 体外诊断试剂. HCHZSB 1 exports as 设备 and
                // any other value as 耗材.
                string CPLX; if (device.CPLX == 1) { CPLX = "器械"; } else { CPLX = "体外诊断试剂"; }
                string HCHZSB; if (device.HCHZSB == 1) { HCHZSB = "设备"; } else { HCHZSB = "耗材"; }
                string MR = "";
                // CGZMRAQXGXX maps 0, 1 and 2 to 安全, 条件安全 and 不安全. Any other value falls through
                // to the text for 'no MR information'.
                if (device.CGZMRAQXGXX == 0) MR = "安全";
                else if (device.CGZMRAQXGXX == 1) MR = "条件安全";
                else if (device.CGZMRAQXGXX == 2) MR = "不安全";
                else MR = "说明书或标签上面不包括 MR 安全信息";
                string SFBJWYCXSY; if (device.SFBJWYCXSY == 1) { SFBJWYCXSY = "是"; } else { SFBJWYCXSY = "否"; }
                string SFWWJBZ; if (device.SFWWJBZ == 1) { SFWWJBZ = "是"; } else { SFWWJBZ = "否"; }
                string SYQSFXYJXMJ; if (device.SYQSFXYJXMJ == 1) { SYQSFXYJXMJ = "是"; } else { SYQSFXYJXMJ = "否"; }
                string SCBSSFBHPH; if (device.SCBSSFBHPH == 1) { SCBSSFBHPH = "是"; } else { SCBSSFBHPH = "否"; }
                string SCBSSFBHXLH; if (device.SCBSSFBHXLH == 1) { SCBSSFBHXLH = "是"; } else { SCBSSFBHXLH = "否"; }
                string SCBSSFBHSCRQ; if (device.SCBSSFBHSCRQ == 1) { SCBSSFBHSCRQ = "是"; } else { SCBSSFBHSCRQ = "否"; }
                string SCBSSFBHSXRQ; if (device.SCBSSFBHSXRQ == 1) { SCBSSFBHSXRQ = "是"; } else { SCBSSFBHSXRQ = "否"; }

                // The values follow the 48 dt1 columns in order. deviceRecordKey goes to 主键编号, the
                // constant 1 to 公开的版本号 and uploadType to 版本的状态. CPBSFBRQ fills both date columns
                // as yyyy-MM-dd, and the last four columns stay empty.
                dt1.Rows.Add(device.deviceRecordKey, 1, device.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), device.uploadType, device.ZXXSDYCPBS, device.CPBSBMTXMC,
                    device.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), device.ZXXSDYZSYDYDSL, device.SYDYCPBS, device.BSZT, SFYZCBAYZ, device.ZCBACPBS, SFYBTZJBS,
                    BTCPBSYZXXSDYCPBSSFYZ, device.BTCPBS, device.CPMCTYMC, device.SPMC, device.GGXH, SFWBLZTLCP,
                    device.CPMS, device.CPHHHBH, device.YFLBM, CPLX, device.FLBM, device.YLQXZCRBARMC, device.YLQXZCRBARYWMC, device.TYSHXYDM,
                    device.ZCZBHHZBAPZBH, HCHZSB, MR, SFBJWYCXSY, device.ZDCFSYCS, SFWWJBZ, SYQSFXYJXMJ, device.MJFS, device.QTXXDWZLJ, device.YBBM, SCBSSFBHPH, SCBSSFBHXLH, SCBSSFBHSCRQ, SCBSSFBHSXRQ, device.TSCCHCZTJ, device.TSCCSM, device.TSRQ, "", "", "", "");
                // These three calls append to dt2, dt3 and dt4, so they must run after those
                // tables are cleared above.
                QueryAllPackages(device.ZXXSDYCPBS);
                QueryDeviceStorage(device.ZXXSDYCPBS);
                QueryDeviceClinical(device.ZXXSDYCPBS);
                //将数据填充到excel的每一行每一列
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    // Row 1 holds the headers. Excel cells are 1-based, so DataTable row i is
                    // written to sheet row i + 2 and column j to sheet column j + 1.
                    wSheetDI.Cells[1, i + 1] = dt1.Columns[i].ColumnName;
                }
                if (dt1.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt1.Columns.Count; j++)
                        {
                            wSheetDI.Cells[i + 2, j + 1] = dt1.Rows[i][j].ToString();
                        }
                    }
                }
                for (int i = 0; i < dt2.Columns.Count; i++)
                {
                    wSheetPackage.Cells[1, i + 1] = dt2.Columns[i].ColumnName;
                }
                if (dt2.Rows.Count > 0)
                {
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt2.Columns.Count; j++)
                        {
                            wSheetPackage.Cells[i + 2, j + 1] = dt2.Rows[i][j].ToString();
                        }
                    }
                }
                for (int i = 0; i < dt3.Columns.Count; i++)
                {
                    wSheetStorage.Cells[1, i + 1] = dt3.Columns[i].ColumnName;
                }
                if (dt3.Rows.Count > 0)
                {
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt3.Columns.Count; j++)
                        {
                            wSheetStorage.Cells[i + 2, j + 1] = dt3.Rows[i][j].ToString();
                        }
                    }
                }
                for (int i = 0; i < dt4.Columns.Count; i++)
                {
                    wSheetClinical.Cells[1, i + 1] = dt4.Columns[i].ColumnName;
                }
                if (dt4.Rows.Count > 0)
                {
                    for (int i = 0; i < dt4.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt4.Columns.Count; j++)
                        {
                            wSheetClinical.Cells[i + 2, j + 1] = dt4.Rows[i][j].ToString();
                        }
                    }
                }

                // The workbook is only shown, not saved. The user reviews it and saves it from
                // Excel; nothing is written to disk here.
                app.Visible = true;

            }
            catch (Exception ex)
            {
                this.ShowErrorDialog(ex.Message, true);
            }
        }

        /// <summary>
        /// Exports every DI, package, storage and clinical row in the same four-sheet layout. It
        /// copies whole tables, so package rows are not limited to one DI, and the storage and
        /// clinical rows carry no DI column.
        /// </summary>
        private void uiSymbolButton9_Click(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            try
            {
                // Four full-table loads, one per sheet. The rows are later written one cell at a
                // time over interop, so export time grows with rows times columns.
                List<udi_di> device = db.Queryable<udi_di>().ToList();
                List<udi_di_devicepackage> deviceList = db.Queryable<udi_di_devicepackage>().ToList();
                List<udi_di_devicestorage> storageList = db.Queryable<udi_di_devicestorage>().ToList();
                List<udi_di_deviceclinical> clinicalList = db.Queryable<udi_di_deviceclinical>().ToList();
                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook wBook = app.Workbooks.Add(true);
                Microsoft.Office.Interop.Excel.Worksheet wSheetClinical = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet wSheetStorage = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet wSheetPackage = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet wSheetDI = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Worksheets.Add();
                wSheetDI.Name = "产品标识信息";
                wSheetPackage.Name = "包装标识信息";
                wSheetStorage.Name = "存储或操作信息";
                wSheetClinical.Name = "临床尺寸信息";
                wSheetDI.Cells.NumberFormatLocal = "@";
                wSheetStorage.Cells.NumberFormatLocal = "@";
                wSheetPackage.Cells.NumberFormatLocal = "@";
                wSheetClinical.Cells.NumberFormatLocal = "@";
                dt1.Clear();
                dt1.Columns.Clear();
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
                ////////版本3.2+3
                dt1.Columns.Add("特殊储存或操作条件");
                dt1.Columns.Add("特殊尺寸说明");
                dt1.Columns.Add("退市日期");
                //*****************补充****************
                dt1.Columns.Add("纠错次数");
                dt1.Columns.Add("纠错说明");
                dt1.Columns.Add("纠错日期");
                dt1.Columns.Add("产品标识状态");

                //******************包装表头**********************
                dt2.Clear(); dt2.Columns.Clear();
                dt2.Columns.Add("主键编号");
                dt2.Columns.Add("包装产品标识");
                dt2.Columns.Add("产品包装级别");
                dt2.Columns.Add("本级包装内包含小一级相同产品标识的包装数量");
                dt2.Columns.Add("包装内含小一级包装产品标识");

                //****************存储操作信息表头************************
                dt3.Clear(); dt3.Columns.Clear();
                dt3.Columns.Add("主键编号");
                dt3.Columns.Add("存储或操作条件");
                dt3.Columns.Add("最小值");
                dt3.Columns.Add("最大值");
                dt3.Columns.Add("存储或操作单位");
                //****************临床使用尺寸信息表头************************
                dt4.Clear(); dt4.Columns.Clear();
                dt4.Columns.Add("主键编号");
                dt4.Columns.Add("临床使用尺寸类型");
                dt4.Columns.Add("尺寸值");
                dt4.Columns.Add("尺寸单位");
                // Headers go to row 1 of each sheet before any data rows are written.
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    wSheetDI.Cells[1, i + 1] = dt1.Columns[i].ColumnName;
                }
                for (int i = 0; i < dt2.Columns.Count; i++)
                {
                    wSheetPackage.Cells[1, i + 1] = dt2.Columns[i].ColumnName;
                }
                for (int i = 0; i < dt3.Columns.Count; i++)
                {
                    wSheetStorage.Cells[1, i + 1] = dt3.Columns[i].ColumnName;
                }
                for (int i = 0; i < dt4.Columns.Count; i++)
                {
                    wSheetClinical.Cells[1, i + 1] = dt4.Columns[i].ColumnName;
                }
                foreach (var item in device)
                {
                    // Same carrier-code replacement as the single export, applied to each loaded
                    // object in memory only.
                    if (item.BSZT.Contains("1")) { item.BSZT = item.BSZT.Replace("1", "一维码"); }
                    if (item.BSZT.Contains("2")) { item.BSZT = item.BSZT.Replace("2", "二维码"); }
                    if (item.BSZT.Contains("3")) { item.BSZT = item.BSZT.Replace("3", "RFID"); }
                    if (item.BSZT.Contains("4")) { item.BSZT = item.BSZT.Replace("4", "其他"); }
                    string SFYZCBAYZ; if (item.SFYZCBAYZ == 1) { SFYZCBAYZ = "是"; } else { SFYZCBAYZ = "否"; }
                    string SFYBTZJBS; if (item.SFYBTZJBS == 1) { SFYBTZJBS = "是"; } else { SFYBTZJBS = "否"; }
                    string BTCPBSYZXXSDYCPBSSFYZ = ""; if (item.BTCPBSYZXXSDYCPBSSFYZ == 1) { BTCPBSYZXXSDYCPBSSFYZ = "是"; } else { BTCPBSYZXXSDYCPBSSFYZ = "否"; }
                    string SFWBLZTLCP; if (item.SFWBLZTLCP == 1) { SFWBLZTLCP = "是"; } else { SFWBLZTLCP = "否"; }
                    string CPLX; if (item.CPLX == 1) { CPLX = "器械"; } else { CPLX = "体外诊断试剂"; }
                    string HCHZSB; if (item.HCHZSB == 1) { HCHZSB = "设备"; } else { HCHZSB = "耗材"; }
                    string MR = "";
                    if (item.CGZMRAQXGXX == 0) MR = "安全";
                    else if (item.CGZMRAQXGXX == 1) MR = "条件安全";
                    else if (item.CGZMRAQXGXX == 2) MR = "不安全";
                    else MR = "说明书或标签上面不包括 MR 安全信息";
                    string SFBJWYCXSY; if (item.SFBJWYCXSY == 1) { SFBJWYCXSY = "是"; } else { SFBJWYCXSY = "否"; }
                    string SFWWJBZ; if (item.SFWWJBZ == 1) { SFWWJBZ = "是"; } else { SFWWJBZ = "否"; }
                    string SYQSFXYJXMJ; if (item.SYQSFXYJXMJ == 1) { SYQSFXYJXMJ = "是"; } else { SYQSFXYJXMJ = "否"; }
                    string SCBSSFBHPH; if (item.SCBSSFBHPH == 1) { SCBSSFBHPH = "是"; } else { SCBSSFBHPH = "否"; }
                    string SCBSSFBHXLH; if (item.SCBSSFBHXLH == 1) { SCBSSFBHXLH = "是"; } else { SCBSSFBHXLH = "否"; }
                    string SCBSSFBHSCRQ; if (item.SCBSSFBHSCRQ == 1) { SCBSSFBHSCRQ = "是"; } else { SCBSSFBHSCRQ = "否"; }
                    string SCBSSFBHSXRQ; if (item.SCBSSFBHSXRQ == 1) { SCBSSFBHSXRQ = "是"; } else { SCBSSFBHSXRQ = "否"; }
                    // Same 48-column order and value mapping as the single export.
                    dt1.Rows.Add(item.deviceRecordKey, 1, item.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), item.uploadType, item.ZXXSDYCPBS, item.CPBSBMTXMC,
                        item.CPBSFBRQ.ToDate().ToString("yyyy-MM-dd"), item.ZXXSDYZSYDYDSL, item.SYDYCPBS, item.BSZT, SFYZCBAYZ, item.ZCBACPBS, SFYBTZJBS,
                        BTCPBSYZXXSDYCPBSSFYZ, item.BTCPBS, item.CPMCTYMC, item.SPMC, item.GGXH, SFWBLZTLCP,
                        item.CPMS, item.CPHHHBH, item.YFLBM, CPLX, item.FLBM, item.YLQXZCRBARMC, item.YLQXZCRBARYWMC, item.TYSHXYDM,
                        item.ZCZBHHZBAPZBH, HCHZSB, MR, SFBJWYCXSY, item.ZDCFSYCS, SFWWJBZ, SYQSFXYJXMJ, item.MJFS, item.QTXXDWZLJ, item.YBBM, SCBSSFBHPH, SCBSSFBHXLH, SCBSSFBHSCRQ, SCBSSFBHSXRQ, item.TSCCHCZTJ, item.TSCCSM, item.TSRQ, "", "", "", "");

                }
                foreach (var item in deviceList)
                {
                    // Package rows keep their table order. 主键编号 is left empty on all three detail
                    // sheets.
                    dt2.Rows.Add("", item.BZCPBS, item.CPBZJB, item.BZNHXYJCPBSSL, item.BZNHXYJBZCPBS);
                }
                foreach (var col in storageList)
                {
                    dt3.Rows.Add("", col.CCHCZTJ, col.ZDZ, col.ZGZ, col.JLDW);
                }
                foreach (var item in clinicalList)
                {
                    dt4.Rows.Add("", item.LCSYCCLX, item.CCZ, item.CCDW);
                }
                //将数据填充到excel的每一行每一列
                if (dt1.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt1.Columns.Count; j++)
                        {
                            wSheetDI.Cells[i + 2, j + 1] = dt1.Rows[i][j].ToString();
                        }
                    }
                }
                if (dt2.Rows.Count > 0)
                {
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt2.Columns.Count; j++)
                        {
                            wSheetPackage.Cells[i + 2, j + 1] = dt2.Rows[i][j].ToString();
                        }
                    }
                }
                if (dt3.Rows.Count > 0)
                {
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt3.Columns.Count; j++)
                        {
                            wSheetStorage.Cells[i + 2, j + 1] = dt3.Rows[i][j].ToString();
                        }
                    }
                }
                if (dt4.Rows.Count > 0)
                {
                    for (int i = 0; i < dt4.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt4.Columns.Count; j++)
                        {
                            wSheetClinical.Cells[i + 2, j + 1] = dt4.Rows[i][j].ToString();
                        }
                    }
                }
                app.Visible = true;

            }
            catch (Exception ex)
            {
                this.ShowErrorDialog(ex.Message, true);
            }
        }

        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void uiSymbolButton10_Click(object sender, EventArgs e)
        {
            //按照DI搜索
            if (uiTextBox1.Text == "")
            {
                // An empty box rebinds the rows of the last loaded page without querying again.
                udv1.DataSource = view_Udi_Di_List;
            }
            else
            {
                List<View_udi_di> list = new List<View_udi_di>();
                // Searches list1, the full filtered set from the last page load, rather than the
                // database, so rows hidden by the checkboxes are never found.
                foreach (var udi in list1)
                {
                    // Case-sensitive substring match on ZXXSDYCPBS, CPMCTYMC or GGXH. For example,
                    // typing 6901 matches every DI whose code contains those digits.
                    if (udi.ZXXSDYCPBS.Contains(uiTextBox1.Text)
                        || udi.CPMCTYMC.Contains(uiTextBox1.Text)
                        || udi.GGXH.Contains(uiTextBox1.Text))
                    {
                        View_udi_di view_Udi_Di = new View_udi_di();
                        foreach (var property in typeof(udi_di).GetProperties())
                        {
                            var value = property.GetValue(udi);
                            property.SetValue(view_Udi_Di, value);
                        }
                        // Only search results get Childrens, the outward package tree from
                        // queryBZUnder; PageChanged does not fill it.
                        view_Udi_Di.Childrens = this.queryBZUnder(view_Udi_Di.ZXXSDYCPBS);
                        // Status is queried once per match here, one round trip per result,
                        // whereas PageChanged loads all status rows at once.
                        view_Udi_Di.status = db.Queryable<udi_di_status>().Where(it => it.code == view_Udi_Di.ZXXSDYCPBS).Select(it => it.status).First();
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
                            // A status outside 0 to 2 leaves statustext unset, so the 审批状态 cell
                            // stays blank.
                            default:
                                break;
                        }
                        list.Add(view_Udi_Di);
                    }
                    else { continue; }
                }
                // All matches are bound at once. TotalCount and PagerCount change only what the
                // pager displays; the grid is not sliced by page here.
                uiPagination1.TotalCount = list.Count();
                uiPagination1.PagerCount = 1;
                udv1.DataSource = list;
            }
        }

        private void uiSymbolButton11_Click(object sender, EventArgs e)
        {
            // 新增国际版 opens DI_SingleCreateGlobal with no DI; its Refresh callback reloads the grid
            // at page 1.
            DI_SingleCreateGlobal dI_SingleCreate = new DI_SingleCreateGlobal(null, false);
            dI_SingleCreate.Refresh += new DI_SingleCreateGlobal.RefreshDelegate(RefreshForm);
            dI_SingleCreate.ShowDialog();
        }

        private void uiSymbolButton12_Click(object sender, EventArgs e)
        {
            // 新增官网版 opens DI_SingleCreateOrigin in the same way, with the same refresh wiring.
            DI_SingleCreateOrigin dI_SingleCreate = new DI_SingleCreateOrigin(null, false);
            dI_SingleCreate.Refresh += new DI_SingleCreateOrigin.RefreshDelegate(RefreshForm);
            dI_SingleCreate.ShowDialog();
        }

        private void uiSymbolButton13_Click(object sender, EventArgs e)
        {
            DI_BIND_MODULE di_Bind_Module = new DI_BIND_MODULE();
            di_Bind_Module.ShowDialog();
        }

        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or clearing either box reloads page 1 under the filter rule in
            // uiPagination1_PageChanged.
            UpdateData();
        }

        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        private void uiSymbolButton14_Click(object sender, EventArgs e)
        {
            DI_EX_INFO di_Bind_Module = new DI_EX_INFO();
            di_Bind_Module.ShowDialog();
        }

        private void uiSymbolButton_jindie_Click(object sender, EventArgs e)
        {
            DI_Number di_Bind_Module = new DI_Number();
            di_Bind_Module.ShowDialog();
        }
    }
}

/*
 * Main window with two parts: a left navigation menu built from the current user's permitted menu
 * codes, and a tab area holding the pages opened from it. Each menu item carries its menu code,
 * which CreatePage maps to a form. A UIPage result is embedded as a tab tagged with that code, so
 * clicking the item again re-selects the tab. Any other form opens as a modal dialog. The home
 * page sits in the first tab, tagged 0, and the tab context menu does not open for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVEZO.iPad;
using CYVEZO.Pages;
using CYVEZO.Utilities;
using Entitys;
using SqlSugar;
using Sunny.UI;

namespace CYVEZO.Forms
{
    public class Main : UIForm
    {
        public static ScannerUtility scannerUtilityStatic = new ScannerUtility();
        /// <summary>
        /// The user whose menu permissions Main_Load reads. It must be set before this form loads.
        /// </summary>
        public static int HY_User_Id;
        public static udi_cer_userinfo udi_user;

        private UINavMenu uiNavMenu1;
        private TabControl tabControl1;

        public Main()
        {
            this.uiNavMenu1 = new UINavMenu();
            this.tabControl1 = new TabControl();
            this.uiNavMenu1.Dock = DockStyle.Left;
            this.uiNavMenu1.Width = 220;
            this.uiNavMenu1.MenuItemClick += this.uiNavMenu1_MenuItemClick;
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ContextMenuStrip = new ContextMenuStrip();
            // Closes the selected tab. A right-click has already moved the selection to the tab
            // under the mouse.
            this.tabControl1.ContextMenuStrip.Items.Add("关闭", null, (s, e) => ClosePage(tabControl1.SelectedTab));
            // Cancelling the opening keeps 关闭 off the home tab, whose Tag is 0. Other tabs carry
            // their menu code.
            this.tabControl1.ContextMenuStrip.Opening += (s, e) => e.Cancel = tabControl1.SelectedTab?.Tag as int? == 0;
            this.tabControl1.MouseDown += TabControl1_MouseDown;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.uiNavMenu1);
            this.Text = "示例-UDI应用系统软件";
            this.WindowState = FormWindowState.Maximized;
            this.Load += Main_Load;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            // The user's permitted menu codes. Menus outside this list get no node.
            List<int> menu_list = db.Queryable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == HY_User_Id).Select(it => it.udi_cer_userinfo_permission_menucode).ToList();
            List<udi_cer_menu> menus = db.Queryable<udi_cer_menu>().Where(it => menu_list.Contains(it.udi_cer_menu_Code)).OrderBy(it => it.udi_cer_menu_Code).ToList();
            // Builds two levels. Menus without a parent code become top nodes, and permitted menus
            // naming one of them as parent become its children. The menu code is passed on as the
            // node's page index.
            foreach (var item in menus.FindAll(it => !it.udi_cer_menu_Par_Code.HasValue))
            {
                TreeNode node = uiNavMenu1.CreateNode(item.udi_cer_menu_Name, item.udi_cer_menu_Code);
                foreach (var itemSub in menus.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code))
                {
                    uiNavMenu1.CreateChildNode(node, itemSub.udi_cer_menu_Name, itemSub.udi_cer_menu_Code);
                }
            }

            // Tag 0 marks the home tab, which the context menu refuses to close.
            AddPage(new MainPage2(), 0);
        }

        //菜单代码对应的页面（udi_cer_menu_Code）
        private Form CreatePage(int pageIndex)
        {
            // Codes not listed return null, which the click handler ignores.
            switch (pageIndex)
            {
                case 101: return new UDI_SC();
                case 102: return new UDI_SC_SP();
                case 103: return new UDI_CX();
                case 105: return new UDI_TBXZ();
                case 106: return new UDI_SMYZ();
                case 108: return new DI_STATISTICS();
                case 109: return new UDI_ZS();
                case 201: return new UDI_BIND();
                case 202: return new UDI_SMGL();
                case 203: return new UDI_BIND_HIS();
                case 207: return new AUTO_BIND_PRINT_M();
                case 301: return new UDI_LXKF();
                case 302: return new UDI_NOTICE();
                case 401: return new UDI_UDISC();
                case 402: return new bar_template();
                case 403: return new UDI_PRINT_REVIEW();
                case 404: return new UDI_UDICDY();
                case 405: return new UDI_UDICDY2();
                case 407: return new UDI_UDICDY_APPLY();
                case 408: return new UDI_UDICDY_PRINT();
                case 409: return new firstcheckform();
                case 410: return new UDI_UDICDY_OUTLABEL();
                case 411: return new UDI_SN_PRINT();
                case 412: return new UDI_UDIPrint();
                case 413: return new RFID_SCAN();
                case 414: return new UDI_UDICDY_REVIEW();
                case 501: return new UDI_CJSM();
                case 503: return new UDI_REPORT();
                case 504: return new UDI_CHECK_4();
                case 505: return new UDI_CHECK_spr();
                case 601: return new ScannerSetting();
                case 1411: return new CK_SCK_CRKFormEx(1);
                case 1412: return new CK_SCK_CRKFormEx(-1);
                case 1414: return new OFFSHELF_HIS();
                case 1415: return new UDI_iPad_CKGL();
                // Asks for a DI first. If nothing was chosen, null is returned and nothing opens.
                case 1416: { var chooser = new DI_CHOOSE(); chooser.ShowDialog(); return chooser.isSet ? new CK_iPad_Store_SCK_DetailForm(chooser.DI) : null; }
                case 1417: return new _UDI_HIS_NEW();
                case 1419: return new _UDI_STORE(1);
                case 1420: return new CK_iPad_SCK_CRKForm(1);
                case 1501: return new JINDIE_INFO_HIS();
                case 1502: return new JINDIE_UDI_STORE(1);
                default: return null;
            }
        }

        public void uiNavMenu1_MenuItemClick(TreeNode node, NavMenuItem item, int pageIndex)
        {
            // An already open page is brought forward instead of being created a second time.
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.Tag is int code && code == pageIndex)
                {
                    tabControl1.SelectedTab = tabPage;
                    return;
                }
            }

            Form form = CreatePage(pageIndex);
            // Only UIPage forms become tabs. Any other non-null form is shown modally and is not
            // kept.
            if (form is UIPage)
            {
                AddPage(form, pageIndex);
            }
            else
            {
                form?.ShowDialog();
            }
        }

        private void AddPage(Form page, int pageIndex)
        {
            // A form must stop being top-level before it can be added to another control's
            // Controls.
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            TabPage tabPage = new TabPage(page.Text) { Tag = pageIndex };
            tabPage.Controls.Add(page);
            tabControl1.TabPages.Add(tabPage);
            tabControl1.SelectedTab = tabPage;
            page.Show();
        }

        //右键选中鼠标下的页签，菜单"关闭"关掉它（首页除外）
        private void TabControl1_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                // Only right-clicks change the selection; left-clicks are left to the TabControl
                // itself.
                if (e.Button == MouseButtons.Right && tabControl1.GetTabRect(i).Contains(e.Location)) tabControl1.SelectedIndex = i;
            }
        }

        //关闭页面：先走页面自己的FormClosing/FormClosed，再移除页签，菜单再点时重新打开
        private void ClosePage(TabPage tabPage)
        {
            ((Form)tabPage.Controls[0]).Close();
            // The tab to the left is selected first. The home tab at index 0 is never closed this
            // way, so a closable tab's index minus one is at least 0.
            tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tabPage) - 1;
            tabControl1.TabPages.Remove(tabPage);
            tabPage.Dispose();
        }
    }
}

/*
 * Drives the main window and the login window through their real controls against the test
 * databases that DbFixture provides, with each test run through Ui.Run. MainTests logs in, shows
 * Main and checks three things: home tiles and menu items open a page as one tab, closing a tab
 * from its context menu closes the page form, and a user's permission rows limit both the menu and
 * the tiles. SystemConfigTests answers the dialogs behind the login window's 系统配置 button. It
 * registers Dialogs.When handlers before the click that opens those dialogs.
 */
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Pages;
using CYVEZO.Utilities;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    public class MainTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public MainTests(DbFixture db) { this.db = db; }

        /// <summary>
        /// The login has to succeed before Main is built, because the menu Main shows depends on
        /// who is logged in. DoEvents lets the shown window finish loading before the test searches
        /// its controls.
        /// </summary>
        static Main OpenMain(string user)
        {
            Assert.True(Dialogs.LogIn(user, "123456").IsLogin);
            var main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void HomeTileOpensItsPageOnceInATab() => Ui.Run(() =>
        {
            var main = OpenMain("admin");
            var tabs = main.Controls.OfType<TabControl>().Single();
            var tile = (UIButton)main.Controls.Find("首检记录", true).Single();
            tile.PerformClick();
            // There are two tabs here: the home tab and the new page.
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.IsType<firstcheckform>(tabs.SelectedTab.Controls[0]);
            // After switching back to tab 0, a second click must reselect the existing page's tab
            // rather than add a third.
            tabs.SelectedIndex = 0;
            tile.PerformClick();
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.IsType<firstcheckform>(tabs.SelectedTab.Controls[0]);
            main.Close();
        });

        [Fact]
        public void ClosingAPageTabRunsItsHandlersAndTheMenuOpensItAnew() => Ui.Run(() =>
        {
            var main = OpenMain("admin");
            var tabs = main.Controls.OfType<TabControl>().Single();
            // Calls the menu handler directly with code 408, which opens UDI_UDICDY_PRINT, as the
            // cast below expects.
            main.uiNavMenu1_MenuItemClick(null, null, 408);
            var page = (UDI_UDICDY_PRINT)tabs.SelectedTab.Controls[0];
            bool closed = false;
            page.FormClosed += (s, e) => closed = true;
            // The FormClosed handler shows that the 关闭 item closes the page form itself, not only
            // its tab.
            tabs.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "关闭").PerformClick();
            Assert.True(closed);
            Assert.Single(tabs.TabPages);
            main.uiNavMenu1_MenuItemClick(null, null, 408);
            // Reopening after a close must build a new page instance.
            Assert.NotSame(page, tabs.SelectedTab.Controls[0]);
            Assert.IsType<UDI_UDICDY_PRINT>(tabs.SelectedTab.Controls[0]);
            main.Close();
        });

        [Fact]
        public void UserSeesOnlyHisMenuAndIsRefusedOtherTiles() => Ui.Run(() =>
        {
            // Seeds user 3, clerk, of company 1, with rights to menu codes 4 and 409 only.
            db.Scalar(db.Auth, "INSERT INTO udi_cer_userinfo (udi_cer_userinfo_id, udi_cer_userinfo_companyid, udi_cer_userinfo_username, udi_cer_userinfo_pwd, udi_cer_userinfo_duedate) VALUES (3, 1, 'clerk', '123456', '2099-12-31');"
                + "INSERT INTO udi_cer_userinfo_permission (udi_cer_userinfo_permission_userid, udi_cer_userinfo_permission_menucode) VALUES (3, 4), (3, 409)");
            var main = OpenMain("clerk");
            var tabs = main.Controls.OfType<TabControl>().Single();
            var menu = main.Controls.OfType<UINavMenu>().Single();
            // Only permitted nodes appear, so the menu has a single top node with a single child.
            Assert.Equal("UDI管理", menu.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("首检记录", menu.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);

            ((UIButton)main.Controls.Find("DI下载", true).Single()).PerformClick();
            // The DI下载 tile is still on the form, but clicking it only shows the refusal tip and
            // opens no tab.
            Assert.Equal("您没有权限访问此功能！", UIMessageTip.LastText);
            Assert.Single(tabs.TabPages);

            menu.SelectedNode = menu.Nodes[0].Nodes[0];
            Assert.IsType<firstcheckform>(tabs.SelectedTab.Controls[0]);
            main.Close();
        });
    }

    public class SystemConfigTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public SystemConfigTests(DbFixture db) { this.db = db; }

        static void Press(Form form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();

        /// <summary>
        /// Matches the message box by type name rather than by type.
        /// </summary>
        static bool IsAsk(Form f) => f.GetType().Name == "UIMessageForm";

        [Fact]
        public void SystemConfigSetsTheAuthDbAddress() => Ui.Run(() =>
        {
            var login = new Login();
            login.Show();
            // Answering OK to the question box leads to the edit form with CerSqlConnectionString.
            // In the next test, Cancel leads to the password form instead.
            Dialogs.When<Form>(f => Press(f, "btnOK"), IsAsk);
            Dialogs.When<UIEditForm>(f => { f.Controls.Find("CerSqlConnectionString", true).Single().Text = db.Auth + ";Pooling=false"; Press(f, "btnOK"); });
            Dialogs.Button(login, "系统配置").PerformClick();
            // Pooling=false makes the saved value differ from db.Auth, which proves the new
            // address was stored. UpdateAddress then puts back the plain address for later tests.
            Assert.Equal(db.Auth + ";Pooling=false", ServerInfo.GetAddress());
            ServerInfo.UpdateAddress(db.Auth);
            login.Close();
        });

        [Fact]
        public void AuthManagementRefusesAKeyThatDoesNotExist() => Ui.Run(() =>
        {
            var login = new Login();
            login.Show();
            Dialogs.When<Form>(f => Press(f, "btnCancel"), IsAsk);
            Dialogs.When<UIEditForm>(f => { f.Controls.Find("PWD", true).Single().Text = "any-key"; Press(f, "btnOK"); });
            Dialogs.Button(login, "系统配置").PerformClick();
            Assert.Equal("授权密码错误！", UIMessageTip.LastText);
            login.Close();
        });
    }
}

/*
 * Tests logging in and changing a password through the real Login form, and holds Dialogs, the
 * helpers the UI tests share. LogIn fills and submits the login form. When and Said answer modal
 * dialogs by polling Application.OpenForms from a timer, and ChooseFile answers a file dialog.
 * Timers stay in Pending until they fire or Ui.Run disposes them at the end of the test, so a
 * handler does not outlive its test.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    public class LoginTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public LoginTests(DbFixture db) { this.db = db; }

        [Fact]
        public void SampleUserLogsInAndMainShowsHisMenu() => Ui.Run(() =>
        {
            var login = Dialogs.LogIn("admin", "123456");
            Assert.True(login.IsLogin);
            // A successful login writes the user, the company's connection and its code into the
            // application's config file, read back here from disk.
            var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            Assert.Equal("admin", settings["UserName"].Value);
            Assert.Equal(db.Company, settings["udi_cer_company_sqlconnection"].Value);
            Assert.Equal("91000000000000000X", settings["udi_cer_company_TYSHXYDM"].Value);
            Assert.Equal(1, Main.HY_User_Id);
            Assert.Equal("admin", Main.udi_user.udi_cer_userinfo_username);
            // Exactly one log row is expected, so this counts on no earlier successful admin login
            // against this fixture's database.
            Assert.Equal(1L, Convert.ToInt64(db.Scalar(db.Auth, "SELECT COUNT(*) FROM LOG_HIS WHERE user_name = 'admin'")));

            var main = new Main();
            main.Show();
            Application.DoEvents();
            var menu = main.Controls.OfType<UINavMenu>().Single();
            // Admin sees every menu in two levels: top-level nodes match menus without a parent,
            // and all nodes together match every menu row.
            Assert.Equal(Convert.ToInt32(db.Scalar(db.Auth, "SELECT COUNT(*) FROM udi_cer_menu WHERE udi_cer_menu_Par_Code IS NULL")), menu.Nodes.Count);
            Assert.Equal(Convert.ToInt32(db.Scalar(db.Auth, "SELECT COUNT(*) FROM udi_cer_menu")), menu.Nodes.Count + menu.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));
            Assert.IsType<MainPage2>(main.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0]);
            main.Close();
        });

        [Fact]
        public void WrongPasswordIsRefused() => Ui.Run(() =>
        {
            var login = Dialogs.LogIn("admin", "wrong");
            Assert.False(login.IsLogin);
            // The refusal is shown as a tip and read through UIMessageTip.LastText.
            Assert.Equal("用户名或密码错误！", UIMessageTip.LastText);
            login.Close();
        });

        [Fact]
        public void PastDueDateIsRefused() => Ui.Run(() =>
        {
            var login = Dialogs.LogIn("expired", "123456");
            Assert.False(login.IsLogin);
            Assert.Equal("账号已过期！", UIMessageTip.LastText);
            login.Close();
        });
    }

    public class ChangePasswordTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// The fixture is taken only so its databases and ServerInfo are set up before the test.
        /// </summary>
        public ChangePasswordTests(DbFixture db) { }

        [Fact]
        public void ChangePasswordThenLogInWithTheNewOne() => Ui.Run(() =>
        {
            var login = new Login();
            login.Show();
            string refused = null;
            // Registered before the click because the change-password dialog is modal; the act
            // first tries a wrong old password and keeps the refusal, then retries with the right
            // one.
            Dialogs.When<USER_ChangePWD>(f =>
            {
                var boxes = f.Controls.OfType<UITextBox>().ToArray();
                boxes[0].Text = "admin";
                boxes[1].Text = "bad";
                boxes[2].Text = "654321";
                f.Controls.OfType<UISymbolButton>().Single().PerformClick();
                refused = UIMessageTip.LastText;
                boxes[1].Text = "123456";
                f.Controls.OfType<UISymbolButton>().Single().PerformClick();
            });
            Dialogs.Button(login, "修改密码").PerformClick();
            Assert.Equal("用户名或原密码错误！", refused);
            Assert.Equal("修改成功", UIMessageTip.LastText);
            login.Close();

            // The change is stored: the old password now fails and the new one works.
            Assert.False(Dialogs.LogIn("admin", "123456").IsLogin);
            Assert.True(Dialogs.LogIn("admin", "654321").IsLogin);
        });
    }

    /// <summary>Drives the login window and answers dialogs that open modally, as a user would.</summary>
    static class Dialogs
    {
        /// <summary>
        /// Returns the login form still open; callers read IsLogin and close it where needed.
        /// </summary>
        public static Login LogIn(string user, string password)
        {
            var login = new Login { UserName = user, Password = password };
            login.Show();
            ((UIButton)login.Controls.Find("btnLogin", true).Single()).PerformClick();
            return login;
        }

        /// <summary>
        /// Only direct children are searched, and exactly one UIButton must carry the text.
        /// </summary>
        public static UIButton Button(Control parent, string text) =>
            parent.Controls.OfType<UIButton>().Single(b => b.Text == text);

        /// <summary>Runs act on the first visible form of type T once it is open (polled on the UI thread).</summary>
        public static void When<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            // Kept in Pending so Ui.Run disposes it if the form never shows.
            var timer = new Timer { Interval = 100 };
            Pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null) return;
                // Disposed before act runs, because act may open another modal loop in which this
                // timer would otherwise fire again and run act twice.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next open or save file dialog with path.</summary>
        public static void ChooseFile(string path) => When<Form>(f =>
        {
            // The dialog form's private owner field holds the FileDialog; its private file-name
            // box and open/save button are then set and clicked through reflection.
            var dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        }, f => f.GetType().Name == "DialogForm");

        /// <summary>Answers every message box with OK until the test ends, keeping what they said.</summary>
        public static List<string> Said()
        {
            // The list is returned at once and keeps filling as message boxes appear, until Ui.Run
            // disposes the timer at the end of the test.
            var said = new List<string>();
            var timer = new Timer { Interval = 100 };
            Pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                // Each box's text is kept before OK closes it; ToList copies the open forms
                // because clicking changes the collection.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "UIMessageForm").ToList())
                { said.Add(f.Controls.Find("lblMessage", true).Single().Text); ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick(); }
            };
            timer.Start();
            return said;
        }

        /// <summary>Timers of a test that never met their form; Ui.Run stops them when the test ends.</summary>
        public static readonly List<Timer> Pending = new List<Timer>();
    }
}

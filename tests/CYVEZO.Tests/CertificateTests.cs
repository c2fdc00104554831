/*
 * Exercises the 授权管理 form end to end against the test databases. Each test logs in as admin and
 * opens the form with a polling timer that answers message boxes and named dialogs. It then clicks
 * the form's buttons and checks the rows written, the messages shown and, for rights, the menu a
 * user sees after logging in. Answer registers what to do with the next dialog of a given title.
 * Fill, Tick and Select are the acts those answers perform, and said collects every message in
 * order for the final assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 授权管理 opens behind the key check in Login; these tests construct it directly.
    public class CertificateTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        /// <summary>
        /// Texts of the message boxes answered by Open's timer, in the order shown; a confirmation
        /// box adds "ask" and an act that throws adds its exception message.
        /// </summary>
        readonly List<string> said = new List<string>();
        /// <summary>
        /// Dialog title to the act that answers it; an entry is used once, so two dialogs with one
        /// title need two Answer calls, each made before the click that opens its dialog.
        /// </summary>
        readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();

        public CertificateTests(DbFixture db)
        {
            this.db = db;
            // INSERT IGNORE lets every test's constructor run this again without failing on rows
            // already there; the rows grant admin the three attr_key entries under 授权管理.
            db.Scalar(db.Auth, "INSERT IGNORE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) VALUES "
                + "('用户权限', '授权管理', 'admin', '公司授权', 'Y'), ('用户权限', '授权管理', 'admin', '人员授权', 'Y'), ('用户权限', '授权管理', 'admin', '首页维护', 'Y')");
        }

        /// <summary>
        /// Searches nested controls by name and throws unless exactly one matches.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        void Answer(string title, Action<Form> act) => answers[title] = act;

        // Logs in as admin and opens 授权管理; answers every message box with OK (noting its text) and each named dialog once.
        CertificateForm Open()
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>()); // forms left open by other tests are not this test's
            // Polls every 100 ms on the UI thread, so it also fires while a button click is
            // waiting inside a modal dialog's loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // handled.Add returns false for a form seen before, so each form is dealt with
                // once; a form with no handler is taken out again so later ticks look at it once
                // an Answer for it exists. ToList copies the list because answering closes forms.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && handled.Add(f)).ToList())
                {
                    // A message box is answered with OK after its text is kept; a confirmation box
                    // is accepted by setting DialogResult, which closes it, and is counted as
                    // "ask".
                    if (f.GetType().Name == "UIMessageForm") { said.Add(Find<Label>(f, "lblMessage").Text); Find<Button>(f, "btnOK").PerformClick(); }
                    else if (f.GetType().Name == "MessageBoxForm") { said.Add("ask"); f.DialogResult = DialogResult.OK; }
                    else if (answers.TryGetValue(f.Text, out var act))
                    {
                        // Removed before the act runs, so a later dialog with the same title waits
                        // for the next Answer.
                        answers.Remove(f.Text);
                        // run outside this tick, so that the timer answers the dialogs the act opens
                        f.BeginInvoke(new Action(() =>
                        {
                            // A failing act is recorded in said rather than thrown, so the test
                            // fails on its said assertion instead of inside the message loop;
                            // closing the form afterwards ends the modal loop of the click that
                            // opened it.
                            try { act(f); } catch (Exception x) { said.Add(x.Message); }
                            if (f.Visible) f.Close();
                        }));
                    }
                    else handled.Remove(f);
                }
            };
            timer.Start();
            var form = new CertificateForm();
            // The timer lives only as long as this form.
            form.FormClosed += (s, e) => timer.Dispose();
            form.Show();
            // Processes the messages queued by Show before the test clicks anything.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Builds an act that sets each named control according to its type and then clicks btnOK.
        /// Each value must suit the cast of its case, e.g. a DateTime for a DateTimePicker, or the
        /// cast throws and Open records the exception message.
        /// </summary>
        static Action<Form> Fill(params (string key, object value)[] values) => f =>
        {
            foreach (var (key, value) in values)
                switch (Find<Control>(f, key))
                {
                    case DateTimePicker d: d.Value = (DateTime)value; break;
                    case CheckBox c: c.Checked = (bool)value; break;
                    // Case order matters: a ComboBox is set through SelectedItem before the
                    // catch-all Control case could set only its Text.
                    case ComboBox c: c.SelectedItem = value; break;
                    case Control c: c.Text = (string)value; break;
                }
            Find<Button>(f, "btnOK").PerformClick();
        };

        /// <summary>
        /// Selects the one row whose column text equals value; Single throws if none or several
        /// match.
        /// </summary>
        static void Select(UIDataGridView grid, string column, string value) =>
            grid.SelectedIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == value).Index;

        static void Tick(Form f, params int[] codes)
        {
            // Every second-level node is set, so codes not listed are unticked; top-level nodes
            // are left alone, and each Tag must be an int code.
            foreach (TreeNode n in Find<UITreeView>(f, "uiTreeView1").Nodes)
                foreach (TreeNode sub in n.Nodes) sub.Checked = codes.Contains((int)sub.Tag);
            Find<UISymbolButton>(f, "uiSymbolButton1").PerformClick();
        }

        /// <summary>
        /// Comma-joined, sorted menu codes granted to one user id, read straight from the rights
        /// table; a user with none gives an empty string.
        /// </summary>
        string Codes(int user) => Convert.ToString(db.Scalar(db.Auth,
            $"SELECT GROUP_CONCAT(udi_cer_userinfo_permission_menucode ORDER BY udi_cer_userinfo_permission_menucode) FROM udi_cer_userinfo_permission WHERE udi_cer_userinfo_permission_userid = {user}"));

        /// <summary>
        /// Logs in as the given user, shows Main and returns the PageIndex of every top-level and
        /// second-level menu node, sorted and comma-joined, so a grant can be checked as the menu
        /// it produces.
        /// </summary>
        string MenuAfterLogin(string user, string password)
        {
            Assert.True(Dialogs.LogIn(user, password).IsLogin);
            var main = new Main();
            main.Show();
            Application.DoEvents();
            var menu = main.Controls.OfType<UINavMenu>().Single();
            var codes = menu.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => ((NavMenuItem)n.Tag).PageIndex).OrderBy(c => c);
            main.Close();
            return string.Join(",", codes);
        }

        [Fact]
        public void CompanyIsAddedEditedAndDeleted() => Ui.Run(() =>
        {
            var form = Open();
            var grid = Find<UIDataGridView>(form, "uiDataGridView_gs");
            Find<UISymbolButton>(form, "btn1Top").PerformClick();
            // The connection string must reach a real database:
            // CompanyWhoseDatabaseCannotBeReachedIsRefused shows that a company whose database
            // cannot be opened is refused.
            Answer("新增公司", Fill(("udi_cer_company_name", "新华医疗"), ("udi_cer_company_pwd_sp", "1"), ("udi_cer_company_pwd_smpz", "2"), ("udi_cer_company_pwd_dypz", "3"), ("udi_cer_company_sqlconnection", db.Company),
                ("udi_cer_company_appId", "app"), ("udi_cer_company_appSecret", "secret"), ("udi_cer_company_TYSHXYDM", "91000000000000001X"), ("udi_cer_company_updatepath", "-"), ("expire_date", new DateTime(2030, 6, 30))));
            Find<UISymbolButton>(form, "uiSymbolButton4").PerformClick();
            Assert.Equal(db.Company, db.Scalar(db.Auth, "SELECT udi_cer_company_sqlconnection FROM udi_cer_company WHERE udi_cer_company_name = '新华医疗'"));
            Assert.Equal(new DateTime(2030, 6, 30), db.Scalar(db.Auth, "SELECT expire_date FROM udi_cer_company WHERE udi_cer_company_name = '新华医疗'"));

            // Rows are found by the name column, not by position, so the sample company's row does
            // not get in the way.
            Select(grid, "公司名称", "新华医疗");
            Answer("修改公司", Fill(("expire_date", new DateTime(2031, 1, 31)), ("udi_cer_company_sercmy", "法规服务部")));
            Find<UISymbolButton>(form, "uiSymbolButton6").PerformClick();
            Assert.Equal(new DateTime(2031, 1, 31), db.Scalar(db.Auth, "SELECT expire_date FROM udi_cer_company WHERE udi_cer_company_name = '新华医疗'"));

            Select(grid, "公司名称", "新华医疗");
            Find<UISymbolButton>(form, "uiSymbolButton10").PerformClick();
            Assert.Equal(0L, Convert.ToInt64(db.Scalar(db.Auth, "SELECT COUNT(*) FROM udi_cer_company WHERE udi_cer_company_name = '新华医疗'")));
            // Delete asks first: the timer accepts the confirmation, recorded as "ask", before the
            // success message.
            Assert.Equal(new[] { "添加成功！", "修改成功！", "ask", "删除成功" }, said);
            form.Close();
        });

        [Fact]
        public void CompanyWhoseDatabaseCannotBeReachedIsRefused() => Ui.Run(() =>
        {
            var form = Open();
            // Port 1 on the local host gives a connection that fails, which the refusal depends
            // on.
            Answer("新增公司", Fill(("udi_cer_company_name", "无库公司"), ("udi_cer_company_sqlconnection", "server=127.0.0.1;port=1;uid=root;pwd=;SslMode=none")));
            Find<UISymbolButton>(form, "uiSymbolButton4").PerformClick();
            Assert.Equal("配置失败数据库连接失败，请检查。", said.Single());
            Assert.Equal(0L, Convert.ToInt64(db.Scalar(db.Auth, "SELECT COUNT(*) FROM udi_cer_company WHERE udi_cer_company_name = '无库公司'")));
            form.Close();
        });

        [Fact]
        public void UserIsAddedLogsInAndIsRemoved() => Ui.Run(() =>
        {
            var form = Open();
            var grid = Find<UIDataGridView>(form, "uiDataGridView_ry");
            // Two users with due dates on either side of today: one 30 days ahead that may log in,
            // one a day past that must be refused as expired.
            Answer("权限", Fill(("udi_cer_userinfo_companyid", "示例医疗器械有限公司"), ("udi_cer_userinfo_username", "zhang"), ("udi_cer_userinfo_pwd", "abc123"), ("udi_cer_userinfo_duedate", DateTime.Today.AddDays(30))));
            Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            // The first Answer was removed when used, so the second add needs its own.
            Answer("权限", Fill(("udi_cer_userinfo_companyid", "示例医疗器械有限公司"), ("udi_cer_userinfo_username", "li"), ("udi_cer_userinfo_pwd", "abc123"), ("udi_cer_userinfo_duedate", DateTime.Today.AddDays(-1))));
            Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            Assert.True(Dialogs.LogIn("zhang", "abc123").IsLogin);
            Assert.Equal("示例医疗器械有限公司", Main.udi_user.udi_cer_userinfo_companyname);
            Assert.False(Dialogs.LogIn("li", "abc123").IsLogin);
            Assert.Equal("账号已过期！", UIMessageTip.LastText);

            Select(grid, "用户名", "zhang");
            Answer("修改人员", Fill(("udi_cer_userinfo_pwd", "xyz789"), ("udi_cer_userinfo_phone", "13800000000")));
            Find<UISymbolButton>(form, "uiSymbolButton17").PerformClick();
            Assert.False(Dialogs.LogIn("zhang", "abc123").IsLogin);
            Assert.True(Dialogs.LogIn("zhang", "xyz789").IsLogin);

            Select(grid, "用户名", "zhang");
            Find<UISymbolButton>(form, "uiSymbolButton11").PerformClick();
            Assert.False(Dialogs.LogIn("zhang", "xyz789").IsLogin);
            // Both adds, the edit, then the delete's confirmation and its result, in that order.
            Assert.Equal(new[] { "添加成功！", "添加成功！", "修改成功！", "ask", "删除成功" }, said);
            form.Close();
        });

        [Fact]
        public void UsersMenuShowsExactlyTheGrantedCodes() => Ui.Run(() =>
        {
            // The user is inserted directly with a far due date so it can log in; only its rights
            // are set through the form.
            db.Scalar(db.Auth, "INSERT INTO udi_cer_userinfo (udi_cer_userinfo_id, udi_cer_userinfo_companyid, udi_cer_userinfo_username, udi_cer_userinfo_pwd, udi_cer_userinfo_companyname, udi_cer_userinfo_duedate) VALUES (30, 1, 'wang', '123456', '示例医疗器械有限公司', '2099-12-31')");
            var form = Open();
            Select(Find<UIDataGridView>(form, "uiDataGridView_ry"), "用户名", "wang");
            // Ticks three second-level codes and unticks all others.
            Answer("用户功能授权", f => Tick(f, 101, 103, 1501));
            Find<UISymbolButton>(form, "uiSymbolButton2").PerformClick();
            // Closing disposes Open's timer before the menu check logs in and shows Main.
            form.Close();
            Assert.Equal("配置成功", said.Single());
            // Codes of both menu levels are collected, so besides the three ticked ones the
            // expected list holds 1 and 15, which were never ticked.
            Assert.Equal("1,15,101,103,1501", MenuAfterLogin("wang", "123456"));
        });

        [Fact]
        public void RolesRightsReachTheUserItIsAppliedTo() => Ui.Run(() =>
        {
            db.Scalar(db.Auth, "INSERT INTO udi_cer_userinfo (udi_cer_userinfo_id, udi_cer_userinfo_companyid, udi_cer_userinfo_username, udi_cer_userinfo_pwd, udi_cer_userinfo_companyname, udi_cer_userinfo_duedate) VALUES (31, 1, 'zhao', '123456', '示例医疗器械有限公司', '2099-12-31')");
            // Admin's grants are captured first to show that applying a role to another user
            // leaves them unchanged.
            string admin = Codes(1);
            var form = Open();
            Select(Find<UIDataGridView>(form, "uiDataGridView_gs"), "公司名称", "示例医疗器械有限公司");
            // The role is created for the selected company: the selection dialog gets an empty
            // character_name and the new name in character_name2, then the role's own rights
            // dialog ticks 104.
            Answer("角色选择", Fill(("character_name", ""), ("character_name2", "质检员")));
            Answer("角色功能授权", f => Tick(f, 104));
            Find<UISymbolButton>(form, "btnAddCharacter").PerformClick();

            Select(Find<UIDataGridView>(form, "uiDataGridView_ry"), "用户名", "zhao");
            Answer("用户功能授权", f =>
            {
                var box = Find<UIComboDataGridView>(f, "cbEmpName");
                // A role is chosen as a user would: the combo's button opens its grid, and the
                // protected OnCellDoubleClick is called through reflection because a double click
                // cannot be raised directly.
                box.Controls.OfType<Button>().Single().PerformClick();
                Select(box.DataGridView, "员工名", "质检员");
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box.DataGridView, new object[] { new DataGridViewCellEventArgs(0, box.DataGridView.SelectedIndex) });
                Find<UISymbolButton>(f, "B1").PerformClick();
            });
            Find<UISymbolButton>(form, "uiSymbolButton2").PerformClick();
            form.Close();
            Assert.Equal(new[] { "配置成功", "配置成功" }, said);
            Assert.Equal(admin, Codes(1));
            // Only the top-level 1 and the role's 104 appear, so the user got the role's rights
            // and nothing else.
            Assert.Equal("1,104", MenuAfterLogin("zhao", "123456"));
        });

        [Fact]
        public void HomeTileKeepsItsMenuCodeWhenEdited() => Ui.Run(() =>
        {
            // Reads the stored function value of the tile with that text; the text is placed
            // straight into the SQL, so it must not contain quotes.
            string Function(string text) => Convert.ToString(db.Scalar(db.Auth, $"SELECT udi_mainpage_function FROM udi_mainpage WHERE udi_mainpage_text = '{text}'"));
            var form = Open();
            var grid = Find<UIDataGridView>(form, "uiDataGridView_mainpage");
            // The tile's function is picked by its name in the combo but stored as the code 101,
            // as the next assertion checks.
            Answer("主页维护", Fill(("udi_mainpage_line", "1"), ("udi_mainpage_text", "生成"), ("udi_mainpage_picture_url", "p.png"), ("udi_mainpage_function", "DI生成")));
            Find<UISymbolButton>(form, "uiSymbolButton9").PerformClick();
            Assert.Equal("101", Function("生成"));

            string shown = null;
            // The edit act first records what the function combo shows, then changes only the text
            // and confirms.
            Answer("主页维护", f => { shown = Find<ComboBox>(f, "udi_mainpage_function").Text; Fill(("udi_mainpage_text", "生成DI"))(f); });
            Select(grid, "描述信息", "生成");
            // Double-clicking a row opens the edit dialog; the protected handler is invoked
            // through reflection with a left double click on the selected row.
            typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                new object[] { new DataGridViewCellMouseEventArgs(0, grid.SelectedIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
            Assert.Equal("DI生成", shown);
            // Editing the text must keep the stored code rather than overwrite it with the combo's
            // name.
            Assert.Equal("101", Function("生成DI"));
            form.Close();
        });
    }
}

/*
 * Checks the rights dialogs reached from the licence form. Each test seeds companies, users and
 * attribute rows in the auth database with SQL, logs in as admin and opens CertificateForm. Each
 * dialog it opens is answered by a handler registered before the click; the test then reads the
 * stored menu codes or the shown grid. Find, Click and Pick locate controls by name and throw
 * unless exactly one matches.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    public class PermissionTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public PermissionTests(DbFixture db) { this.db = db; }

        /// <summary>
        /// Searches all descendants; Single throws if the name is missing or used twice.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Any control implementing IButtonControl can be clicked this way.
        /// </summary>
        static void Click(Control parent, string name) => ((IButtonControl)parent.Controls.Find(name, true).Single()).PerformClick();

        // Drops the list down, selects the row whose column holds value and double-clicks it.
        static void Pick(UIComboDataGridView box, string column, string value)
        {
            // The box's only Button child drops the list down; the double-click goes through
            // reflection because OnCellDoubleClick is protected on DataGridView.
            box.Controls.OfType<Button>().Single().PerformClick();
            var grid = box.DataGridView;
            int i = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == value).Index;
            grid.SelectedIndex = i;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, i) });
        }

        /// <summary>
        /// Sorted comma-separated menu codes of one user; with no rows GROUP_CONCAT gives NULL,
        /// which Convert.ToString turns into "".
        /// </summary>
        string Codes(int user) => Convert.ToString(db.Scalar(db.Auth,
            $"SELECT GROUP_CONCAT(udi_cer_userinfo_permission_menucode ORDER BY udi_cer_userinfo_permission_menucode) FROM udi_cer_userinfo_permission WHERE udi_cer_userinfo_permission_userid = {user}"));

        // 授权管理 is constructed directly: its licence-key check in Login stays in force.
        CertificateForm OpenCertificateForm()
        {
            // INSERT IGNORE turns errors such as a duplicate key into warnings, so calling this in
            // every test does not fail.
            db.Scalar(db.Auth, "INSERT IGNORE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) VALUES ('用户权限', '授权管理', 'admin', '公司授权', 'Y')");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var cert = new CertificateForm();
            cert.Show();
            // DoEvents lets the form finish loading before its controls are used.
            Application.DoEvents();
            return cert;
        }

        [Fact]
        public void MemberTierCopiesTheTemplateUsersRightsToTheCompanysAccounts() => Ui.Run(() =>
        {
            // User 20 starts with code 15 and the template user 10059 with 1, 101 and 102; company
            // 2 is the one being granted the tier.
            db.Scalar(db.Auth, "INSERT INTO udi_cer_company (udi_cer_company_id, udi_cer_company_name) VALUES (2, '苏州会员公司');"
                + "INSERT INTO udi_cer_userinfo (udi_cer_userinfo_id, udi_cer_userinfo_companyid, udi_cer_userinfo_username, udi_cer_userinfo_companyname) VALUES (20, 2, 'sz', '苏州会员公司'), (10059, 1, 'template', '示例医疗器械有限公司');"
                + "INSERT INTO udi_cer_userinfo_permission (udi_cer_userinfo_permission_userid, udi_cer_userinfo_permission_menucode) VALUES (20, 15), (10059, 1), (10059, 101), (10059, 102)");
            // admin's codes are taken first to prove the grant leaves the logged-in account
            // unchanged.
            string admin = Codes(1), asked = null;
            var cert = OpenCertificateForm();
            void Grant()
            {
                // Picks the tier and the target company in C32, then another company in C52,
                // answers the confirmation and saves with B3.
                Dialogs.When<PERMISSION_SETTING>(form =>
                {
                    Find<UIComboBox>(form, "C31").SelectedItem = "UDI系统苏州会员版";
                    Pick(Find<UIComboDataGridView>(form, "C32"), "公司名称", "苏州会员公司");
                    // a company picked in the value section below must not retarget this section's grant
                    Pick(Find<UIComboDataGridView>(form, "C52"), "公司名称", "示例医疗器械有限公司");
                    Dialogs.When<Form>(f => { asked = f.Controls.Find("lblMessage", true).Single().Text; Click(f, "btnOK"); }, f => f.GetType().Name == "UIMessageForm");
                    Click(form, "B3");
                    form.Close();
                });
                Click(cert, "B1");
            }
            Grant();

            Assert.Equal("所选公司已存在账号,继续将会重置公司名下全部账号的权限,是否继续？", asked);
            // User 20's old code 15 is replaced by the template's set, not merged with it.
            Assert.Equal("1,101,102", Codes(20));
            Assert.Equal(admin, Codes(1));
            Assert.Equal("Y", db.Scalar(db.Auth, "SELECT attr_value FROM mbasatrsts WHERE attr_type = '客户权限' AND attr_name = '2' AND attr_key = 'UDI系统苏州会员版'"));
            // Exactly one attribute row exists for the tier after the grant.
            Assert.Equal(1L, Convert.ToInt64(db.Scalar(db.Auth, "SELECT COUNT(*) FROM mbasatrsts WHERE attr_key = 'UDI系统苏州会员版'")));

            // the company that owns the template account: the template keeps its rights for the accounts after it
            db.Scalar(db.Auth, "UPDATE udi_cer_userinfo SET udi_cer_userinfo_companyid = 2 WHERE udi_cer_userinfo_id = 10059;"
                + "INSERT INTO udi_cer_userinfo (udi_cer_userinfo_id, udi_cer_userinfo_companyid, udi_cer_userinfo_username, udi_cer_userinfo_companyname) VALUES (10060, 2, 'sz2', '苏州会员公司')");
            Grant();
            cert.Close();
            Assert.Equal("1,101,102", Codes(10059));
            Assert.Equal("1,101,102", Codes(10060));
            // saving the template account's own rights in a member-tier company keeps them as well
            Dialogs.When<CertificateUserPermission>(f => { Dialogs.When<Form>(d => Click(d, "btnOK"), d => d.GetType().Name == "UIMessageForm"); Click(f, "uiSymbolButton1"); });
            // Opened modally; the handler registered above saves and answers the resulting
            // message.
            new CertificateUserPermission(new Entitys.udi_cer_userinfo { udi_cer_userinfo_id = 10059, udi_cer_userinfo_companyid = 2 }).ShowDialog();
            Assert.Equal("1,101,102", Codes(10059));
        });

        [Fact]
        public void ViewListsTheCompanysFunctionRights() => Ui.Run(() =>
        {
            // Only company 3's 功能权限 rows whose delete_flag is not 'Y' should show. NULL and a
            // blank flag count as live; the 'Y' row, company 4's row and the 用户权限 row must not
            // show.
            db.Scalar(db.Auth, "INSERT INTO udi_cer_company (udi_cer_company_id, udi_cer_company_name) VALUES (3, '看权限公司');"
                + "INSERT INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value, delete_flag) VALUES "
                + "('客户权限', '功能权限', '3', '多功能相机', 'Y', NULL), ('客户权限', '功能权限', '3', 'DI自定义字段数', '4', ' '), ('客户权限', '功能权限', '3', '操作日志', 'Y', 'Y'),"
                + "('客户权限', '功能权限', '4', 'melvitor', 'Y', NULL), ('用户权限', '打印权限', '3', '产品名称', 'Y', NULL)");
            var cert = OpenCertificateForm();
            var companies = Find<UIDataGridView>(cert, "uiDataGridView_gs");
            companies.SelectedIndex = companies.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["公司名称"].Value) == "看权限公司").Index;
            string[] rights = null;
            Dialogs.When<PERMISSION_SETTING_VIEW>(view =>
            {
                rights = view.Controls.OfType<UIDataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["功能"].Value + "=" + r.Cells["值"].Value).OrderBy(s => s, StringComparer.Ordinal).ToArray();
                view.Close();
            });
            // uiSymbolButton18 opens the view for the company selected above.
            Click(cert, "uiSymbolButton18");
            cert.Close();
            Assert.Equal(new[] { "DI自定义字段数=4", "多功能相机=Y" }, rights);
        });
    }
}

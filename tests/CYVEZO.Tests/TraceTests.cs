/*
 * Tests the outbound query, stock query and UDI trace screens, each opened from Main's navigation
 * menu by its item number after an admin login. Every test follows the same order: insert rows
 * into the company database, register Dialogs.When handlers for the forms the menu item will open,
 * click the item, then close Main. The handlers operate the form and copy what they read into
 * locals, and the asserts run on those locals afterwards. The constructor points both company
 * connection settings at the fixture's database, so every screen reads the rows inserted here.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.iPad;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 出库查询 (UDI_iPad_CKGL, 1415) with its order detail, 库存查询 (CK_iPad_Store_SCK_DetailForm, 1416),
    // and UDI追溯 (_UDI_HIS_NEW, 1417, HTML by _UDI_HIS_NEW1).
    public class TraceTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// Carries the same characters as the detail UDI built with CHAR(29) in the trace test, so
        /// the search finds that row.
        /// </summary>
        const string Udi = "0106970000000079112402011727013110T7\u001d210007";
        readonly DbFixture db;

        public TraceTests(DbFixture db)
        {
            this.db = db;
            foreach (var key in new[] { "udi_cer_company_sqlconnection", "udi_cer_company_sqlconnection_erp" }) Labels.SetSetting(key, db.Company);
            Labels.SetSetting("UserName", "admin");
        }

        /// <summary>
        /// Written by the handler registered in AnswerDialog; reset to null each time, so an
        /// unanswered dialog leaves null rather than an earlier test's message.
        /// </summary>
        static string dialog;
        static void AnswerDialog()
        {
            dialog = null;
            // The handler matches any form that has a btnOK button, copies its lblMessage text and
            // presses OK to dismiss it.
            Dialogs.When<Form>(f => { dialog = f.Controls.Find("lblMessage", true)[0].Text; ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick(); },
                f => f.Controls.Find("btnOK", true).Any());
        }

        static Main OpenMain()
        {
            // Main is only opened after a successful login; DoEvents then lets it finish loading
            // before a menu item is clicked.
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Returns the cell values in row order, so the asserts also check the grid's ordering.
        /// </summary>
        static object[] Column(DataGridView grid, string name) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value).ToArray();

        [Fact]
        public void OutboundQueryListsOrdersAndShowsTheirDetail() => Ui.Run(() =>
        {
            // Four rows: U1 and U2 go out under CK-Q1, U3 comes in under RK-Q1, and U4 went out 30
            // days ago under CK-Q0. Filtering on Q should list only CK-Q1: RK-Q1 is inbound and
            // CK-Q0 lies outside the default date range.
            db.Scalar(db.Company, "INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_DI, HY_CK_STORE_SCK_DETAIL_UDI, HY_CK_STORE_SCK_DETAIL_10, HY_CK_STORE_SCK_DETAIL_21, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count, HY_CK_STORE_SCK_DETAIL_Time, HY_CK_STORE_SCK_DETAIL_RWD, HY_CK_STORE_SCK_DETAIL_Name, HY_CK_STORE_SCK_DETAIL_GGXH) VALUES "
                + "('06970000000062', 'U1', 'Q1', 'A1', -1, 1, NOW(), 'CK-Q1', '导管', 'C3'), ('06970000000062', 'U2', 'Q1', 'A2', -1, 1, NOW(), 'CK-Q1', '导管', 'C3'),"
                + "('06970000000062', 'U3', 'Q1', 'A3', 1, 1, NOW(), 'RK-Q1', '导管', 'C3'), ('06970000000062', 'U4', 'Q0', 'A4', -1, 1, NOW() - INTERVAL 30 DAY, 'CK-Q0', '导管', 'C3')");
            // Filled inside the handlers and asserted only after Main closes.
            object[] udis = null, listed = null, row = null, none = null, older = null;
            var main = OpenMain();
            Dialogs.When<UDI_iPad_CKGL>(form =>
            {
                var grid = Labels.Find<UIDataGridView>(form, "uiDataGridView1");
                var text = Labels.Find<UITextBox>(form, "uiTextBox1");
                // Changing the text alone refreshes the grid, as the read right after shows.
                text.Text = "Q";
                listed = Column(grid, "出库单号");
                // Init's columns fill the grid by their weights (100 px each left the 24pt text cut).
                Assert.InRange(grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width), grid.ClientSize.Width - 30, grid.ClientSize.Width + 10);
                // The designer's 24pt cells are drawn (Mono draws no text taller than its row): the first cell holds dark text.
                using (var shot = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(shot, new Rectangle(Point.Empty, grid.Size));
                    var cell = grid.GetCellDisplayRectangle(0, 0, false);
                    // Passes if any pixel in the first cell has a red channel below 100.
                    Assert.Contains(Enumerable.Range(cell.Left, cell.Width).SelectMany(x => Enumerable.Range(cell.Top, cell.Height).Select(y => shot.GetPixel(x, y))), c => c.R < 100);
                }
                // Expected to give lot Q1 and quantity 2, the two outbound rows of CK-Q1 counted
                // together.
                row = new[] { "批号", "出库数量" }.Select(c => grid.Rows[0].Cells[c].Value).ToArray();
                text.Text = "CK-Q0";
                none = Column(grid, "出库单号");
                // With the start date moved 60 days back and the search button pressed, the
                // 30-day-old CK-Q0 order is expected to appear.
                Labels.Find<UIDatePicker>(form, "uiDatePicker1").Value = DateTime.Today.AddDays(-60);
                Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                older = Column(grid, "出库单号");
                text.Text = "CK-Q1";
                grid.SelectedIndex = 0;
                // Registered before the double-click raised next, which opens the order's detail
                // form listing its UDIs.
                Dialogs.When<UDI_iPad_CKGL_DetailMainForm>(f => { udis = Column(Labels.Find<UIDataGridView>(f, "uiDataGridView1"), "UDI"); f.Close(); });
                Labels.Raise(grid, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                form.Close();
            });
            main.uiNavMenu1_MenuItemClick(null, null, 1415);
            main.Close();
            Assert.Equal(new object[] { "CK-Q1" }, listed);
            Assert.Equal(new object[] { "Q1", 2 }, row);
            Assert.Empty(none);
            Assert.Equal(new object[] { "CK-Q0" }, older);
            // Sorted first, so the detail grid's row order does not matter.
            Assert.Equal(new object[] { "U1", "U2" }, udis.OrderBy(u => u));
        });

        [Fact]
        public void StockQueryListsEachRecordOnceWhateverTheUsers() => Ui.Run(() =>
        {
            // INSERT IGNORE leaves an existing user 2 in place instead of failing on a repeat run.
            // Two records for K1 are then made by different users on consecutive days.
            db.Scalar(db.Company, "INSERT IGNORE INTO hy_user VALUES (2, 'op2');"
                + "INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_DI, HY_CK_STORE_SCK_DETAIL_21, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count, HY_CK_STORE_SCK_DETAIL_Time, HY_CK_STORE_SCK_DETAIL_User_Id, UserNameCRK) VALUES "
                + "('06970000000086', 'K1', 1, 1, '2025-02-01 08:00:00', 1, 'admin'), ('06970000000086', 'K1', -1, 1, '2025-02-02 08:00:00', 2, 'op2')");
            var main = OpenMain();
            object[] users = null;
            // The DI chooser is answered first, because it opens before the detail form.
            Dialogs.When<DI_CHOOSE>(c => { Labels.Find<UIComboDataGridView>(c, "cdgvDI").Text = "06970000000086"; Labels.Find<UISymbolButton>(c, "btnOk").PerformClick(); });
            Dialogs.When<CK_iPad_Store_SCK_DetailForm>(f => { users = Column(Labels.Find<UIDataGridView>(f, "uiDataGridView1"), "操作人"); f.Close(); });
            main.uiNavMenu1_MenuItemClick(null, null, 1416);
            main.Close();
            // Each record appears once, with the later record (op2's, on 2 February) listed first.
            Assert.Equal(new object[] { "op2", "admin" }, users);
        });

        [Fact]
        public void TraceBuildsTheLifecyclePageOfAUdi() => Ui.Run(() =>
        {
            // Builds one UDI's life: its production order and detail line, its DI, a generation
            // log entry, then an inbound and an outbound record.
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_CPMCTYMC, udi_udi_sc_GGXH, udi_udi_sc_count) VALUES ('SC-T', '06970000000079', '导管', 'C3', 1);"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_reprint_count) VALUES "
                + "('SC-T', '06970000000079', '2024-02-01', '2027-01-31', 'T7', '0007', CONCAT('0106970000000079112402011727013110T7', CHAR(29), '210007'), 1);"
                + "INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('06970000000079', '导管', 'C3');"
                + "INSERT INTO udi_log (op_user_id, op_time, page_name, detail) VALUES ('admin', '2024-02-01 09:00:00', 'UDI码生成', '单号SC-T');"
                + "INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_UDI, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count, HY_CK_STORE_SCK_DETAIL_Time, HY_CK_STORE_SCK_DETAIL_RWD, HY_CK_STORE_SCK_DETAIL_KHMC, UserNameCRK) VALUES "
                + "(CONCAT('0106970000000079112402011727013110T7', CHAR(29), '210007'), 1, 1, '2024-02-02 08:00:00', 'RK-7', '', 'admin'),"
                + "(CONCAT('0106970000000079112402011727013110T7', CHAR(29), '210007'), -1, 1, '2024-02-03 08:00:00', 'CK-7', '', 'admin')");
            var main = OpenMain();
            string web = Path.Combine(Application.StartupPath, "web");
            // Existing trace pages are listed first, so the page written by this search is the
            // only new name in the set difference; Single fails if none or several appear.
            var before = Directory.GetFiles(web, "000udi_trace *.html");
            string page = null;
            Dialogs.When<_UDI_HIS_NEW>(f =>
            {
                // the window is drawn (DoEvents) and closed by its title bar's close box, as a user does
                Dialogs.When<_UDI_HIS_NEW1>(g => { Application.DoEvents(); page = System.Net.WebUtility.HtmlDecode(File.ReadAllText(Directory.GetFiles(web, "000udi_trace *.html").Except(before).Single())); Labels.Raise(g, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, g.Width - 10, 10, 0)); });
                Labels.Find<UITextBox>(f, "txtUDI").Text = Udi;
                Labels.Find<UIButton>(f, "btnSearch").PerformClick();
                f.Close();
            });
            main.uiNavMenu1_MenuItemClick(null, null, 1417);
            main.Close();
            Assert.Contains("<td>导管</td>", page);
            Assert.Contains("<td>20240201</td>", page);
            Assert.Contains("生成人员：admin，生成时间：2024-02-01 09:00:00", page);
            Assert.Contains("重打印次数：1", page);
            Assert.Contains("入库单号：RK-7，入库人员：admin", page);
            Assert.Contains("出库单号：CK-7，出库人员：admin", page);
            // Only the body is checked, so a brace in the head does not count.
            Assert.DoesNotContain("{", page.Substring(page.IndexOf("<body>")));
        });

        [Fact]
        public void TraceOfAnUnknownUdiIsRefused() => Ui.Run(() =>
        {
            var form = new _UDI_HIS_NEW();
            form.Show();
            AnswerDialog();
            // A UDI with no matching row is expected to be refused with a message box, which
            // AnswerDialog reads and dismisses.
            Labels.Find<UITextBox>(form, "txtUDI").Text = "0106970000000093112401011729123110X\u001d2199";
            Labels.Find<UIButton>(form, "btnSearch").PerformClick();
            form.Close();
            Assert.Equal("UDI查询失败！系统不存在该UDI！", dialog);
        });
    }
}

/*
 * Drives the label reprint form from end to end. Each test seeds a production order holding an
 * inner and an outer package code, and starts the scanner script. It then opens the main window
 * and reaches the form through menu item 411. A handler registered earlier with Dialogs.When
 * scans, reads and clicks on the form. Afterwards the test checks the captured print jobs, the
 * per-code reprint counters, the operation log and the saved settings. xUnit builds a new instance
 * for each test, so the constructor re-seeds the same rows before every test.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>标签重打 (UDI_SN_PRINT, 411), opened from Main's menu.</summary>
    public class LabelReprintTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// Each stored UDI is one of these strings, then CHAR(29) (the ASCII group separator), then
        /// 21 and the serial.
        /// </summary>
        const string Inner = "0106970000000048112401051726010410N01", Outer = "0116970000000045112401051726010410N01";
        readonly DbFixture db;

        public LabelReprintTests(DbFixture db)
        {
            this.db = db;
            // Deleting order SC-N first makes the seed repeatable. The inner row N0001 names the
            // outer code as its parent and starts at reprint count 1. The outer row NX01 has no
            // parent and starts at 0. INSERT IGNORE keeps the template-binding and layout rows
            // from failing when they already exist from an earlier test or run.
            db.Scalar(db.Company, "DELETE FROM udi_udi_sc WHERE udi_udi_sc_code = 'SC-N'; DELETE FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-N';"
                + "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_mjrq, udi_udi_sc_mjph) VALUES ('SC-N', '06970000000048', '2024-01-06', 'MJ7');"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent, udi_udi_sc_detail_reprint_count) VALUES "
                + "('SC-N', '06970000000048', '2024-01-05', '2026-01-04', 'N01', 'N0001', CONCAT('" + Inner + "', CHAR(29), '21N0001'), CONCAT('" + Outer + "', CHAR(29), '21NX01'), 1),"
                + "('SC-N', '16970000000045', '2024-01-05', '2026-01-04', 'N01', 'NX01', CONCAT('" + Outer + "', CHAR(29), '21NX01'), NULL, 0);"
                + "INSERT IGNORE INTO mgcmtbldat (table_name, key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_10) VALUES "
                + "('DI绑定标签模版信息表', '06970000000048', '内标签N', '', '', '', '', '', '', '', ''), ('DI绑定标签模版信息表', '16970000000045', '外标签N', '', '', '', '', '', '', '', '');"
                + "INSERT IGNORE INTO dtemplate (id, data, DName, createTime, updateTime) VALUES ('n-1', '<XtraReportsLayoutSerializer DisplayName=\"内标签N\" />', '内标签N', NOW(), NOW()), ('n-2', '<XtraReportsLayoutSerializer DisplayName=\"外标签N\" />', '外标签N', NOW(), NOW())");
            // The form takes its printer and scanner port from these settings. The port value is
            // the path the scanner script is given and creates.
            Labels.SetSetting("sn_print_printer", "LabelPrinter");
            Labels.SetSetting("ScannerPortName", "/tmp/cyvezo-scanner-sn");
        }

        /// <summary>
        /// Login must succeed before Main is built, and the log rows checked later carry admin as
        /// the user id. DoEvents lets the window finish showing before the menu is used.
        /// </summary>
        static Main OpenMain()
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Polls while pumping the message loop, because the form and the test share the UI thread.
        /// It gives up silently after 100 tries of 50 ms (about 5 s). A condition that never holds
        /// therefore fails at a later assertion instead of hanging.
        /// </summary>
        static void Until(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); } }

        /// <summary>Starts the serial scanner stand-in (stubs/devices/scanner.sh) at the scanner port.</summary>
        static Process Scanner([CallerFilePath] string here = "")
        {
            // Read back through ConfigurationManager, so the script opens the same path that the
            // constructor saved for the form.
            string port = ConfigurationManager.AppSettings["ScannerPortName"];
            // The script path is resolved from this source file's directory through
            // CallerFilePath, so it does not depend on the working directory. Standard input is
            // redirected so Scan can feed it codes.
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/scanner.sh")}\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            // Waits up to 50 × 100 ms for the port path to appear, and returns even if it never
            // does.
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        /// <summary>
        /// One line per scanned code. Flush pushes it to the script at once instead of leaving it
        /// in the writer's buffer.
        /// </summary>
        static void Scan(Process scanner, string code) { scanner.StandardInput.WriteLine(code); scanner.StandardInput.Flush(); }

        /// <summary>
        /// Reprint counts joined in serial order. The seed gives "1,0" for N0001 then NX01. With
        /// N0002 added, the order is N0001, N0002, NX01, because '0' sorts before 'X'.
        /// </summary>
        string Counts() => Convert.ToString(db.Scalar(db.Company, "SELECT GROUP_CONCAT(udi_udi_sc_detail_reprint_count ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-N'"));

        [Fact]
        public void ReprintPrintsTheInnerAndOuterLabelsOfAScannedSerial() => Ui.Run(() =>
        {
            // Package quantities per code: the inner code gets 5 and the outer code gets 2. These
            // are the 包装数量 values the two jobs below must carry.
            db.Scalar(db.Company, "INSERT INTO udi_di_devicepackage (BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('06970000000048', '06970000000031', 5), ('16970000000045', '06970000000048', 2)");
            // Grants admin the 包装数量 print right that the assertions on both jobs depend on.
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) VALUES ('用户权限', '打印权限', 'admin', '包装数量', 'Y')");
            using (var scanner = Scanner())
            {
                var main = OpenMain();
                var before = Labels.Printed();
                string shown = null;
                Dialogs.When<UDI_SN_PRINT>(f =>
                {
                    // Only the serial is scanned. The form fills in both codes from it, and the
                    // outer code in txt3 is the last field the wait depends on.
                    Scan(scanner, "N0001");
                    Until(() => Labels.Find<UITextBox>(f, "txt3").Text != "");
                    shown = string.Join("|", new[] { "txt1", "txt2", "txt3", "cdgvModule1", "cdgvModule2", "cbPrinter" }.Select(n => f.Controls.Find(n, true).Single().Text));
                    Labels.Find<UISymbolButton>(f, "btnPrint").PerformClick();
                    // btnPrint prints the inner and the outer label, so the wait is for exactly
                    // two new jobs.
                    Until(() => Labels.Printed().Except(before).Count() == 2);
                    f.Close();
                });
                main.uiNavMenu1_MenuItemClick(null, null, 411);
                main.Close();
                // Closing standard input lets the script end. WaitForExit is bounded so a stuck
                // script cannot hang the test.
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
                Assert.Equal("N0001|" + Inner + "\u001d21N0001|" + Outer + "\u001d21NX01|内标签N|外标签N|LabelPrinter", shown);
                var jobs = Labels.PrintedSince(before);
                // Jobs start with a fixed header of report name, printer, copies and page. Single
                // fails if the inner template was printed zero times or more than once.
                var inner = jobs.Single(j => j.StartsWith("report=内标签N\r\nprinter=LabelPrinter\r\ncopies=1\r\npage=1\r\n"));
                // In the printed field the group separator appears as '#', unlike the text box.
                Assert.Contains("UDI码=" + Inner + "#21N0001\r\n", inner);
                Assert.Contains("灭菌批号=MJ7\r\n", inner);
                Assert.Contains("包装数量=5\r\n", inner);
                var outer = jobs.Single(j => j.StartsWith("report=外标签N\r\nprinter=LabelPrinter\r\n"));
                Assert.Contains("序列号=(21)NX01\r\n", outer);
                Assert.Contains("包装数量=2\r\n", outer);
                // Both counters went up by one: N0001 from 1 to 2 and NX01 from 0 to 1, giving
                // "2,1".
                Assert.Equal("2,1", Counts());
                // One log row per printed code, whose detail is "UDI" followed by the stored code.
                Assert.Equal(2, Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_log WHERE page_name = '标签重打' AND op_user_id = 'admin' AND detail IN (CONCAT('UDI" + Inner + "', CHAR(29), '21N0001'), CONCAT('UDI" + Outer + "', CHAR(29), '21NX01'))")));
                // The chosen printer is saved, and the connection-string setting is still present
                // afterwards.
                Assert.Equal("LabelPrinter", ConfigurationManager.AppSettings["sn_print_printer"]);
                Assert.NotNull(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]);
            }
        });

        [Fact]
        public void InnerPrintOfACodeWithNoOuterPackagePrintsTheInnerLabel() => Ui.Run(() =>
        {
            // A third row N0002 with no parent, so it has no outer package.
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_reprint_count) "
                + "VALUES ('SC-N', '06970000000048', '2024-01-05', '2026-01-04', 'N01', 'N0002', CONCAT('" + Inner + "', CHAR(29), '21N0002'), 0)");
            using (var scanner = Scanner())
            {
                var main = OpenMain();
                var before = Labels.Printed();
                var said = Dialogs.Said();
                Dialogs.When<UDI_SN_PRINT>(f =>
                {
                    Scan(scanner, "N0002");
                    Until(() => Labels.Find<UITextBox>(f, "txt2").Text != "");
                    // btnPrint1 prints only the inner label, so one job is expected and no message
                    // box may appear.
                    Labels.Find<UISymbolButton>(f, "btnPrint1").PerformClick();
                    Until(() => Labels.Printed().Except(before).Any());
                    f.Close();
                });
                main.uiNavMenu1_MenuItemClick(null, null, 411);
                main.Close();
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
                Assert.Empty(said);
                var job = Labels.PrintedSince(before).Single();
                Assert.StartsWith("report=内标签N\r\nprinter=LabelPrinter\r\ncopies=1\r\npage=1\r\n", job);
                Assert.Contains("UDI码=" + Inner + "#21N0002\r\n", job);
                // Only N0002 moved, from 0 to 1; in serial order this gives "1,1,0".
                Assert.Equal("1,1,0", Counts());
            }
        });

        [Fact]
        public void ACodeOfAProductWithNoBoundTemplateDropsThePreviousScansTemplate() => Ui.Run(() =>
        {
            // Product 06970000000055 has no row in the template-binding table.
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_reprint_count) "
                + "VALUES ('SC-N', '06970000000055', '2024-01-05', '2026-01-04', 'N01', 'N0003', CONCAT('0106970000000055112401051726010410N01', CHAR(29), '21N0003'), 0)");
            using (var scanner = Scanner())
            {
                var main = OpenMain();
                var before = Labels.Printed();
                var said = Dialogs.Said();
                string shown = null;
                Dialogs.When<UDI_SN_PRINT>(f =>
                {
                    // Scanning N0001 first fills both template boxes, so the second scan must
                    // clear them rather than start from empty boxes.
                    Scan(scanner, "N0001");
                    Until(() => Labels.Find<UITextBox>(f, "txt3").Text != "");
                    Scan(scanner, "N0003");
                    // Waiting on txt1 confirms the second scan was taken before the template boxes
                    // are read.
                    Until(() => Labels.Find<UITextBox>(f, "txt1").Text == "N0003");
                    shown = Labels.Find<UIComboDataGridView>(f, "cdgvModule1").Text + "|" + Labels.Find<UIComboDataGridView>(f, "cdgvModule2").Text;
                    Labels.Find<UISymbolButton>(f, "btnPrint1").PerformClick();
                    f.Close();
                });
                main.uiNavMenu1_MenuItemClick(null, null, 411);
                main.Close();
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
                // Both template boxes are empty after scanning a product with no bound template.
                Assert.Equal("|", shown);
                // With no template chosen, btnPrint1 shows exactly this message and prints
                // nothing.
                Assert.Equal(new[] { "请选择打印模版！" }, said);
                Assert.Empty(Labels.Printed().Except(before));
            }
        });

        [Fact]
        public void ReprintRefusesAnUnknownSerialAndPrintsNothing() => Ui.Run(() =>
        {
            using (var scanner = Scanner())
            {
                var main = OpenMain();
                var before = Labels.Printed();
                var said = new System.Collections.Generic.List<string>();
                Dialogs.When<UDI_SN_PRINT>(f =>
                {
                    // Handles the next UIMessageForm, matched by type name: it records the message
                    // text and clicks OK.
                    Dialogs.When<Form>(m => { said.Add(Labels.Find<Label>(m, "lblMessage").Text); Labels.Find<Button>(m, "btnOK").PerformClick(); }, m => m.GetType().Name == "UIMessageForm");
                    // N9999 matches no detail row.
                    Scan(scanner, "N9999");
                    Until(() => said.Count == 1);
                    // Registered again for the second message box, which the print click raises.
                    Dialogs.When<Form>(m => { said.Add(Labels.Find<Label>(m, "lblMessage").Text); Labels.Find<Button>(m, "btnOK").PerformClick(); }, m => m.GetType().Name == "UIMessageForm");
                    Labels.Find<UISymbolButton>(f, "btnPrint").PerformClick();
                    f.Close();
                });
                main.uiNavMenu1_MenuItemClick(null, null, 411);
                main.Close();
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
                // The lookup message carries the scanned serial after a newline. Printing without
                // a valid scan asks for a scan first.
                Assert.Equal(new[] { "未找到对应的UDI码！\nN9999", "请先扫码！" }, said);
                Assert.Empty(Labels.Printed().Except(before));
                // Neither counter changed from its seeded value.
                Assert.Equal("1,0", Counts());
            }
        });
    }
}

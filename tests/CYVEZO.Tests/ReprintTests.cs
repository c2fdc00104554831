/*
 * Tests three label-printing windows: reprint of a typed or scanned UDI, print-on-scan, and box
 * labels listing their inner codes. Before each test the constructor logs in and reseeds a report
 * template named 重打标签 and three detail rows of order SC-R: items 0001 and 0002 inside box X01.
 * Open confirms the printer prompt and picks that template. Each print writes a label file into
 * the print folder. A test finds its file by comparing Printed() before and after, then checks the
 * file's key=value lines and the print counters in the database.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>UDI重打印 (UDI_UDICDY, 404), 即扫即贴 (UDI_UDICDY2, 405) and 箱标打印 (UDI_UDICDY_OUTLABEL, 410).</summary>
    public class ReprintTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// The box code without its serial; the seed appends GS and 21X01, and both item rows name
        /// it as their parent.
        /// </summary>
        const string Box = "0116970000000021112401051726010410B002";
        readonly DbFixture db;
        /// <summary>
        /// Tests compare listings of this folder taken before and after printing, so files from
        /// earlier runs are ignored.
        /// </summary>
        static readonly string PrintDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");

        public ReprintTests(DbFixture db)
        {
            this.db = db;
            Ui.Run(() => Assert.True(Dialogs.LogIn("admin", "123456").IsLogin));
            // Delete-then-insert makes reseeding repeatable: 0001 starts with reprint_count 2 and
            // 0002 with NULL, and di_ex gives the item DI the value 灭菌.
            db.Scalar(db.Company, "DELETE FROM dtemplate WHERE id = 'r-1'; DELETE FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-R';"
                + "INSERT INTO dtemplate (id, data, DName, createTime, updateTime, shstus) VALUES ('r-1', '<XtraReportsLayoutSerializer ControlType=\"DevExpress.XtraReports.UI.XtraReport\" Name=\"r\" DisplayName=\"重打标签\" />', '重打标签', NOW(), NOW(), '已审核');"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent, udi_udi_sc_detail_reprint_count) VALUES "
                + "('SC-R', '06970000000024', '2024-01-05', '2026-01-04', 'B002', '0001', CONCAT('0106970000000024112401051726010410B002', CHAR(29), '210001'), CONCAT('" + Box + "', CHAR(29), '21X01'), 2),"
                + "('SC-R', '06970000000024', '2024-01-05', '2026-01-04', 'B002', '0002', CONCAT('0106970000000024112401051726010410B002', CHAR(29), '210002'), CONCAT('" + Box + "', CHAR(29), '21X01'), NULL),"
                + "('SC-R', '16970000000021', '2024-01-05', '2026-01-04', 'B002', 'X01', CONCAT('" + Box + "', CHAR(29), '21X01'), NULL, NULL);"
                + "REPLACE INTO di_ex (di, diex1) VALUES ('06970000000024', '灭菌')");
        }

        /// <summary>
        /// Searches all descendants; Single fails the test when the name is missing or duplicated.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Waits at most 5 s (100 × 50 ms) and never asserts; callers check the result afterwards.
        /// </summary>
        static void Until(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); } }

        /// <summary>
        /// Returns an empty array while the folder doesn't exist yet.
        /// </summary>
        static string[] Printed() => Directory.Exists(PrintDir) ? Directory.GetFiles(PrintDir).OrderBy(f => f).ToArray() : new string[0];

        string Count(string column, string sn) => Convert.ToString(db.Scalar(db.Company, $"SELECT {column} FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-R' AND udi_udi_sc_detail_21 = '{sn}'"));

        /// <summary>Opens the page as Main does, confirms the printer it asks about and picks the template.</summary>
        static Form Open(Form page, string combo)
        {
            // Registered before Show, so the printer question asked while the page opens is
            // confirmed.
            Dialogs.When<Form>(f => Find<Button>(f, "btnOK").PerformClick(), f => f.GetType().Name == "UIMessageForm");
            page.Show();
            var box = Find<UIComboDataGridView>(page, combo);
            int i = box.DataGridView.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["名称"].Value) == "重打标签").Index;
            box.DataGridView.SelectedIndex = i;
            // OnCellDoubleClick is protected, so it is invoked by reflection; the double-click
            // makes the combo take the selected row, as the assertion checks.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box.DataGridView, new object[] { new DataGridViewCellEventArgs(0, i) });
            Assert.Equal("重打标签", box.Text);
            return page;
        }

        /// <summary>Starts the serial scanner stand-in (stubs/devices/scanner.sh) at the scanner port.</summary>
        static Process Scanner([CallerFilePath] string here = "")
        {
            string port = ConfigurationManager.AppSettings["ScannerPortName"];
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/scanner.sh")}\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            // scanner.sh creates the port file; the loop waits up to 5 s for it so the page can
            // open it.
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        [Fact]
        public void ReprintPrintsTheCopiesOfATypedUdiAndRefusesAnUnreadableScan() => Ui.Run(() =>
        {
            using (var scanner = Scanner())
            {
                var page = Open(new UDI_UDICDY(), "uiComboDataGridView2");
                var before = Printed();
                // The UDI is typed without a GS; the label splits off the serial with #
                // (…B002#210001).
                Find<UITextBox>(page, "uiTextBox_udi").Text = "0106970000000024112401051726010410B002210001";
                Find<UITextBox>(page, "txtPrintCount").Text = "2";
                Find<UISymbolButton>(page, "uiSymbolButton3").PerformClick();
                var label = File.ReadAllText(Printed().Except(before).Single());
                Assert.Contains("printer=" + ConfigurationManager.AppSettings["PrintPortName"] + "\r\ncopies=2\r\n", label);
                Assert.Contains("UDI码=0106970000000024112401051726010410B002#210001\r\n", label);
                // Both copies go into one file, with no second page.
                Assert.DoesNotContain("page=2", label);
                // 2 seeded + 2 copies = 4.
                Assert.Equal("4", Count("udi_udi_sc_detail_reprint_count", "0001"));

                // This DI is not seeded, so clicking print adds no file, as Assert.Single below
                // confirms.
                Find<UITextBox>(page, "uiTextBox_udi").Text = "0106970000000031112401051726010410B002210001";
                Find<UISymbolButton>(page, "uiSymbolButton3").PerformClick();
                string said = null;
                Dialogs.When<Form>(f => { said = Find<Label>(f, "lblMessage").Text; Find<Button>(f, "btnOK").PerformClick(); }, f => f.GetType().Name == "UIMessageForm");
                // A truncated scan is refused with a message that echoes the raw line, including
                // its trailing carriage return.
                scanner.StandardInput.WriteLine("0106970000");
                scanner.StandardInput.Flush();
                Until(() => said != null);
                Assert.Equal("扫描失败\n0106970000\r", said);
                Assert.Single(Printed().Except(before));
                // the colon of an AI 91 link is no prefix: the whole scan is kept
                scanner.StandardInput.WriteLine(@"0106970000000024112401051726010410B002\x1d91https://udi.example.cn/r");
                scanner.StandardInput.Flush();
                Until(() => Find<UITextBox>(page, "uiTextBox_udi").Text.Contains("udi.example.cn"));
                // The verbatim string sent the text \x1d; the box is expected to hold a real GS
                // character in its place.
                Assert.Equal("0106970000000024112401051726010410B002\u001d91https://udi.example.cn/r", Find<UITextBox>(page, "uiTextBox_udi").Text);
                page.Close();
                // Closes the stub's input and waits up to 5 s for it to exit before the using
                // block disposes it.
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
        });

        [Fact]
        public void ScanAndPrintPrintsEachScannedCodeAtOnce() => Ui.Run(() =>
        {
            using (var scanner = Scanner())
            {
                var page = Open(new UDI_UDICDY2(), "uiComboDataGridView2");
                Find<UISwitch>(page, "uiSwitch1").Active = true;
                var before = Printed();
                foreach (var sn in new[] { "0001", "0002" })
                {
                    // The count is taken before sending, so the wait ends once this scan's file
                    // appears.
                    int n = Printed().Length;
                    scanner.StandardInput.WriteLine(@"0106970000000024112401051726010410B002\x1d21" + sn);
                    scanner.StandardInput.Flush();
                    Until(() => Printed().Length > n);
                    var label = File.ReadAllText(Printed().Except(before).Last());
                    Assert.Contains("序列号=(21)" + sn + "\r\n", label);
                    // This comes from the di_ex row seeded for the item DI.
                    Assert.Contains("DI自定义1=灭菌\r\n", label);
                }
                Assert.Equal(2, Printed().Except(before).Count());
                // 0001 goes from 2 to 3; 0002 goes from NULL to 1.
                Assert.Equal("3|1", Count("udi_udi_sc_detail_reprint_count", "0001") + "|" + Count("udi_udi_sc_detail_reprint_count", "0002"));
                page.Close();
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
        });

        [Fact]
        public void BoxLabelPrintsTheOuterCodeWithItsInnerCodes() => Ui.Run(() =>
        {
            var page = Open(new UDI_UDICDY_OUTLABEL(), "cbModule");
            var before = Printed();
            Find<UITextBox>(page, "txtUDI").Text = Box + "21X01";
            // each Enter replaces the preview; the replaced one is disposed
            var enter = typeof(UDI_UDICDY_OUTLABEL).GetMethod("uiTextBox_udi_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // Enter is simulated by calling the private KeyDown handler with a null sender.
            enter.Invoke(page, new object[] { null, new KeyEventArgs(Keys.Enter) });
            // The preview form is captured after the first Enter, so the test can check that the
            // second Enter replaced it.
            var first = (Form)typeof(UDI_UDICDY_OUTLABEL).GetField("print_Preview", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            enter.Invoke(page, new object[] { null, new KeyEventArgs(Keys.Enter) });
            Assert.True(first.IsDisposed);
            Find<UITextBox>(page, "txtPrintCount").Text = "3";
            Find<UISymbolButton>(page, "uiSymbolButton3").PerformClick();
            var label = File.ReadAllText(Printed().Except(before).Single());
            Assert.Contains("copies=3\r\n", label);
            Assert.Contains("UDI码=" + Box + "#21X01\r\n", label);
            // Inner serials come from the detail rows whose parent is this box, one per line.
            Assert.Contains("内盒序列号=(21)0001\r\n(21)0002\r\n", label);
            // The box row's outlabel_print_count equals the 3 copies printed.
            Assert.Equal("3", Count("outlabel_print_count", "X01"));
            page.Close();
        });
    }
}

/*
 * Exercises the quality report page UDI_REPORT and the check forms it opens, feeding codes from a
 * serial-scanner script or a network feed script through their stdin. Scanner gives each test
 * process its own port path and stores it where the page reads it; Stop closes the script and
 * clears that setting. Tests log in, open a form, send codes, then wait until new rows appear in
 * udi_check_his or UDI_SC_CHECK_HIS, or until labels change, and compare what the forms show, what
 * was logged and, for batch sampling, the tables of the generated Word report.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using NPOI.XWPF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 质检报告 (UDI_REPORT, 503): single scan UDI_CHECK_1, batch sampling UDI_CHECK_2 with its Word report, kit check
    // UDI_CHECK_3, check history UDI_CHECK_HISVIEW.
    public class QualityReportTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public QualityReportTests(DbFixture db)
        {
            this.db = db;
            // INSERT IGNORE leaves an existing record for this DI untouched, so constructing the
            // fixture class for each test adds it at most once.
            db.Scalar(db.Company, "INSERT IGNORE INTO udi_download_di (ZXXSDYCPBS, CPBSBMTXMC, CPMCTYMC, GGXH, HCHZSB, CPLX, FLBM, SCBSSFBHPH, SCBSSFBHXLH, SCBSSFBHSCRQ, SCBSSFBHSXRQ) "
                + "VALUES ('06970000000017', 'GS1', '注射器', 'A型', 0, 1, '14-01', 1, 1, 1, 1)");
        }

        /// <summary>
        /// Verbatim strings keep \x1d as four characters of text; the history lookup later compares
        /// against the same code with a real GS character.
        /// </summary>
        const string Code1 = @"0106970000000017112401051726010410B001\x1d210001", Code2 = @"0106970000000017112401051726010410B001\x1d210002";

        static string Devices([CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices");

        /// <summary>
        /// Only stdin is redirected; codes reach the device scripts as lines written to it.
        /// </summary>
        static Process Start(string file, string args) => Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true });

        /// <summary>The serial scanner stand-in at the report's own port (udi_report_port, as UDI_REPORT's 设置端口 stores it).</summary>
        static Process Scanner()
        {
            // The process id keeps the port path apart from other test runs on the same machine.
            string port = Path.Combine(Path.GetTempPath(), "cyvezo-report-scanner-" + Process.GetCurrentProcess().Id);
            Labels.SetSetting("udi_report_port", port);
            var p = Start("bash", $"\"{Path.Combine(Devices(), "scanner.sh")}\" \"{port}\"");
            // Waits up to five seconds, in 50 steps of 100 ms, for the script to create the port
            // path; it returns the process even if the path never appears.
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        static void Stop(Process scanner)
        {
            // Closing stdin ends the script's input; the setting is cleared afterwards so later
            // tests start without a report port.
            scanner.StandardInput.Close();
            scanner.WaitForExit(5000);
            Labels.SetSetting("udi_report_port", "");
        }

        static void Send(Process device, string line)
        {
            device.StandardInput.WriteLine(line);
            // Flush pushes the line to the script at once, since the test then waits for its
            // effect.
            device.StandardInput.Flush();
        }

        static void WaitFor(Func<bool> done)
        {
            for (var until = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            Assert.True(done());
        }

        static void Pause(int ms)
        {
            // Unlike WaitFor this has no condition: it only keeps the message loop running for the
            // given time, for cases where the test expects nothing to change.
            for (var until = DateTime.Now.AddMilliseconds(ms); DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
        }

        int Count(string sql) => Convert.ToInt32(db.Scalar(db.Company, sql));

        [Fact]
        public void SingleScanShowsTheProductAndLogsTheCheck()
        {
            int before = Count("SELECT COUNT(*) FROM UDI_SC_CHECK_HIS");
            var scanner = Scanner();
            string[] shown = null, history = null;
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var page = new UDI_REPORT();
                    page.Show();
                    Application.DoEvents();
                    Dialogs.When<UDI_CHECK_1>(f =>
                    {
                        Send(scanner, "DM-GS1:" + Code1);
                        // Waiting on UDI_SC_CHECK_HIS also covers udi_check_his, which per the
                        // note is written first.
                        WaitFor(() => Count("SELECT COUNT(*) FROM UDI_SC_CHECK_HIS") == before + 1); // written after udi_check_his
                        // The labels are read before the form closes and checked after Ui.Run,
                        // outside the UI thread.
                        shown = new[] { "C1", "C2", "C9", "C10", "C12" }.Select(n => Labels.Find<UILabel>(f, n).Text).ToArray();
                        f.Close();
                    });
                    Labels.Find<UISymbolButton>(page, "btnExport1").PerformClick();
                    Dialogs.When<UDI_CHECK_HISVIEW>(f =>
                    {
                        // The grid holds the stored scan, which has a real GS character where the
                        // test code has the escape text.
                        var row = Labels.Find<UIDataGridView>(f, "udv").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["扫描内容"].Value == "DM-GS1:" + Code1.Replace(@"\x1d", "\u001d"));
                        history = new[] { "码制", "检验结果", "检验人" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
                        f.Close();
                    });
                    Labels.Find<UISymbolButton>(page, "btnViewHis").PerformClick();
                    page.Close();
                });
            }
            finally { Stop(scanner); }
            Assert.Equal(new[] { "(01)06970000000017(11)240105(17)260104(10)B001(21)0001", "DM-GS1", "注射器", "A型", "2024年01月05日" }, shown);
            Assert.Equal(new[] { "DM-GS1", "检验成功", "admin" }, history);
            Assert.Equal("质检:检验成功", Convert.ToString(db.Scalar(db.Company, "SELECT CONCAT(check_type, ':', result) FROM UDI_SC_CHECK_HIS WHERE udi LIKE 'DM-GS1:%' ORDER BY create_time DESC, seq DESC LIMIT 1")));
        }

        [Fact]
        public void SingleScanReadsAUseUnitDiBothLotSeparatorsAndADay00Expiry()
        {
            // Adds a DI whose use-unit DI is 06970000000871, so a scan of that inner DI must still
            // find the product 敷料.
            db.Scalar(db.Company, "INSERT IGNORE INTO udi_download_di (ZXXSDYCPBS, SYDYCPBS, CPBSBMTXMC, CPMCTYMC, GGXH, HCHZSB, CPLX, FLBM, SCBSSFBHPH, SCBSSFBHXLH, SCBSSFBHSCRQ, SCBSSFBHSXRQ) "
                + "VALUES ('06970000000864', '06970000000871', 'GS1', '敷料', 'C型', 0, 1, '14-01', 1, 1, 1, 1)");
            var scanner = Scanner();
            string[] shown = null;
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new UDI_CHECK_1();
                    form.Show();
                    int n = Count("SELECT COUNT(*) FROM udi_check_his");
                    // <GS> here and # in the next scan are both accepted as the separator before
                    // AI 21; the expiry 260100 with day 00 shows as 31 January 2026.
                    Send(scanner, "DM-GS1:0106970000000871112401051726010010B001<GS>210003");
                    // Each scan is awaited by its new history row before the next is sent, so the
                    // labels read belong to the first scan.
                    WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his") == n + 1);
                    shown = new[] { "C8", "C9", "C13" }.Select(c => Labels.Find<UILabel>(form, c).Text).ToArray();
                    Send(scanner, "DM-GS1:0106970000000017112401051726010410B001#210004");
                    WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his") == n + 2);
                    form.Close();
                });
            }
            finally { Stop(scanner); }
            Assert.Equal(new[] { "0003", "敷料", "2026年01月31日" }, shown);
            Assert.Equal("检验成功", Convert.ToString(db.Scalar(db.Company, "SELECT udi_result FROM udi_check_his ORDER BY id DESC LIMIT 1")));
        }

        [Fact]
        public void SetPortStoresTheReportScannerPort() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var page = new UDI_REPORT();
            page.Show();
            Application.DoEvents();
            // The same port is stored twice and then cleared, and each time the connection string
            // setting must remain.
            foreach (var port in new[] { "/tmp/cyvezo-report-port", "/tmp/cyvezo-report-port", "" })
            {
                Labels.Find<UIComboBox>(page, "cbPort").Text = port;
                Labels.Find<UISymbolButton>(page, "btnSetPort").PerformClick();
                Assert.Equal(port, ConfigurationManager.AppSettings["udi_report_port"]);
                Assert.NotNull(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]);
            }
            page.Close();
        });

        [Fact]
        public void SingleScanLogsAWrongSymbologyAndADiWithoutRecord()
        {
            var scanner = Scanner();
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new UDI_CHECK_1();
                    form.Show();
                    foreach (var code in new[] { "QR:" + Code1, "GS1-128:" + Code2, "DM-GS1:0106970000000994112401051726010410B001", Code1 + @"\x1d91https://udi.example.cn/s" })
                    {
                        // Counting before each send and waiting for one new row keeps the four
                        // history rows in the order the codes were sent.
                        int n = Count("SELECT COUNT(*) FROM udi_check_his");
                        Send(scanner, code);
                        WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his") == n + 1);
                    }
                    form.Close();
                });
            }
            finally { Stop(scanner); }
            // the third parses, but its DI has no record; the last, without a prefix, keeps the symbology before it
            // (the colon of its AI 91 link is no prefix)
            Assert.Equal("DM-GS1:检验成功,DM-GS1:检验失败,GS1-128:检验成功,QR:码制错误", Convert.ToString(db.Scalar(db.Company,
                "SELECT GROUP_CONCAT(CONCAT(udi_rule, ':', udi_result) ORDER BY id DESC) FROM (SELECT * FROM udi_check_his ORDER BY id DESC LIMIT 4) t")));
        }

        [Fact]
        public void BatchSamplingFromTheNetworkFeedWritesTheWordReport()
        {
            // Grants the admin's company the 多功能相机 permission in the auth database, which this
            // batch sampling run relies on.
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) SELECT '客户权限', '功能权限', udi_cer_userinfo_companyid, '多功能相机', 'Y' "
                + "FROM udi_cer_userinfo WHERE udi_cer_userinfo_username = 'admin'");
            // Binding port 0 lets the system pick a free loopback port; the listener is stopped at
            // once so the feed script can take the port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString(), old = ConfigurationManager.AppSettings["uc_net_port"];
            free.Stop();
            Labels.SetSetting("uc_net_port", port);
            var feed = Start("python3", $"\"{Path.Combine(Devices(), "netfeed.py")}\" {port}");
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "质检报告");
            var reports = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            // Only rows with mode 2 are counted, the mode the batch sampling form writes.
            int before = Count("SELECT COUNT(*) FROM udi_check_his WHERE mode = 2");
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new UDI_CHECK_2();
                    form.Show();
                    // A total of 1000 at 1 percent plans 10 samples, while the report is expected
                    // to show 2 actually sampled.
                    Labels.Find<UIIntegerUpDown>(form, "numTotal").Value = 1000;
                    Labels.Find<UIIntegerUpDown>(form, "numPercent").Value = 1;
                    Labels.Find<UITextBox>(form, "SS3").Text = "SC-R";
                    Labels.Find<UITextBox>(form, "SS4").Text = "06970000000017";
                    Labels.Find<UISymbolButton>(form, "btnOpenNetPort").PerformClick();
                    Send(feed, "DM-GS1:" + Code1 + ";DM-GS1:" + Code2);
                    WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his WHERE mode = 2") == before + 2);
                    Assert.Equal(2, Labels.Find<UIListBox>(form, "lbBarcode").Items.Count);
                    // The report version combo is found by name across all nested controls; index
                    // 1 is stored as uc_report_version, which is 1.0.1 as checked at the end.
                    Dialogs.When<UIEditForm>(f => { ((ComboBox)f.Controls.Find("report_version", true).Single()).SelectedIndex = 1; Labels.Find<Button>(f, "btnOK").PerformClick(); });
                    // Opening the report afterwards (Process.Start of the .docx) fails under Mono: its error dialog is dismissed.
                    Dialogs.When<Form>(f => Labels.Find<Button>(f, "btnOK").PerformClick(), f => f.GetType().Name == "UIMessageForm");
                    Labels.Find<UISymbolButton>(form, "btnExport").PerformClick();
                    // The feed is killed before the form closes, and the pause lets the form
                    // handle the dropped connection first.
                    feed.Kill();
                    Pause(300);
                    form.Close();
                });
            }
            finally
            {
                // Killing again in finally covers the case where the body threw before its own
                // Kill.
                if (!feed.HasExited) feed.Kill();
                Labels.SetSetting("uc_net_port", old);
            }
            var report = Directory.GetFiles(dir).Except(reports).Single();
            string text;
            // Each table row becomes its cells joined by '|' and rows are joined by newlines, so
            // each assertion below matches one label and its value.
            using (var s = File.OpenRead(report)) text = string.Join("\n", new XWPFDocument(s).BodyElements.OfType<XWPFTable>().SelectMany(t => t.Rows).Select(r => string.Join("|", r.GetTableCells().Select(c => c.GetText()))));
            Assert.Contains("产品名称|注射器", text);
            Assert.Contains("实际抽检数量|2", text);
            // Both codes passed, so the pass rate over the 2 actual samples is 100.00%.
            Assert.Contains("抽检合格率|100.00%", text);
            Assert.Equal("1.0.1", ConfigurationManager.AppSettings["uc_report_version"]);
        }

        [Fact]
        public void BatchSamplingJudgesACodeOfAnotherDiAsFailed()
        {
            var scanner = Scanner();
            string verdict = null;
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new UDI_CHECK_2();
                    form.Show();
                    // The order DI is set to 017, while the scanned code carries DI 031, which
                    // differs from it and has no record.
                    Labels.Find<UITextBox>(form, "SS4").Text = "06970000000017";
                    Send(scanner, @"DM-GS1:0106970000000031112401051726010410C001\x1d210007");
                    var tc = Labels.Find<UIRichTextBox>(form, "TC");
                    // The eighth item is the last one waited for, so all earlier items are in the
                    // text by then.
                    WaitFor(() => tc.Text.Contains("第八项"));
                    verdict = tc.Text;
                    form.Close();
                });
            }
            finally { Stop(scanner); }
            Assert.Contains("第二项。本UDI与生产单DI相比对，内容不相符", verdict);
            Assert.Contains("第一项。经检测当前UDI码无法被识读", verdict);
            // That DI has no record here, so the check is logged as failed too.
            Assert.Equal("检验失败", Convert.ToString(db.Scalar(db.Company, "SELECT udi_result FROM udi_check_his WHERE mode = 2 ORDER BY id DESC LIMIT 1")));
        }

        [Fact]
        public void BatchSamplingJudgesEachScanByItsOwnRow()
        {
            db.Scalar(db.Company, "INSERT IGNORE INTO udi_download_di (ZXXSDYCPBS, SYDYCPBS, CPBSBMTXMC, CPMCTYMC, GGXH, HCHZSB, CPLX, FLBM, SCBSSFBHPH, SCBSSFBHXLH, SCBSSFBHSCRQ, SCBSSFBHSXRQ) "
                + "VALUES ('06970000000864', '06970000000871', 'GS1', '敷料', 'C型', 0, 1, '14-01', 1, 1, 1, 1)");
            var scanner = Scanner();
            string verdict = null, link = null;
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new UDI_CHECK_2();
                    form.Show();
                    Labels.Find<UITextBox>(form, "SS4").Text = "06970000000871";
                    int n = Count("SELECT COUNT(*) FROM udi_check_his WHERE mode = 2");
                    // A non-GS1 QR read is sent first so the next verdict shows that each scan is
                    // judged on its own and not on an earlier failed one.
                    Send(scanner, "QR:NOTGS1");
                    WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his WHERE mode = 2") == n + 1);
                    Send(scanner, @"DM-GS1:0106970000000871112401051726010010B001\x1d210005");
                    WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his WHERE mode = 2") == n + 2);
                    verdict = Labels.Find<UIRichTextBox>(form, "TC").Text;
                    // This scan has no symbology prefix and ends in an AI 91 link, which the form
                    // shows in C27.
                    Send(scanner, @"0106970000000871112401051726010010B001\x1d210006\x1d91https://udi.example.cn/p");
                    WaitFor(() => Count("SELECT COUNT(*) FROM udi_check_his WHERE mode = 2") == n + 3);
                    link = Labels.Find<UILabel>(form, "C27").Text;
                    form.Close();
                });
            }
            finally { Stop(scanner); }
            // the colon of an AI 91 link is not taken for a symbology prefix
            Assert.Equal("https://udi.example.cn/p", link);
            Assert.Contains("第二项。本UDI与生产单DI相比对，内容相符", verdict);
            Assert.Contains("第三项。经检测UDI码的发码机构为GS1", verdict);
            Assert.Contains("本DI已在药监局备案", verdict);
            // Packaging indicator 0 in the use-unit DI 06970000000871 gives level 1, a use unit.
            Assert.Contains("解析包装指示符显示UDI码所属产品属于1级码，为使用单元", verdict);
        }

        [Fact]
        public void KitCheckMarksEachScannedItemOfTheCarton()
        {
            // Carton 0116970000000014 has three children: the syringe 0001, the catheter 0007 and
            // an unparsable '01BAD'; syringe 0099 belongs to OTHER-BOX.
            db.Scalar(db.Company, "INSERT IGNORE INTO UDI_IKUN (UDI1, UDI2, PROC_NAME, MODEL, TOP_UDI) VALUES ('0116970000000014', 'BOX-K', '手术包', 'K1', ''), "
                + "(CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210001'), NULL, '注射器', 'A型', '0116970000000014'), "
                + "(CONCAT('0106970000000031112401051726010410C001', CHAR(29), '210007'), NULL, '导管', 'B型', '0116970000000014'), "
                + "(CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210099'), NULL, '注射器', 'A型', 'OTHER-BOX'), ('01BAD', NULL, '敷料', 'C型', '0116970000000014')");
            var scanner = Scanner();
            string[] rows = null;
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new UDI_CHECK_3();
                    form.Show();
                    Func<string, string> text = n => Labels.Find<UILabel>(form, n).Text;
                    Send(scanner, "0116970000000014");
                    WaitFor(() => text("C1") == "0116970000000014");
                    Assert.Equal(new[] { "手术包", "K1", "0116970000000014" }, new[] { text("C2"), text("C3"), text("C4") });
                    // Serial 0099 is a syringe of another carton, so it must not satisfy the
                    // syringe row; with no label expected to change, the test just pauses.
                    Send(scanner, @"0106970000000017112401051726010410B001\x1d210099");
                    Pause(800);
                    Send(scanner, @"0106970000000031112401051726010410C001\x1d210007");
                    // W2 leaves 缺失 only when the catheter 0007 is matched to its row.
                    WaitFor(() => text("W2") != "缺失");
                    rows = new[] { "E1", "W1", "E2", "W2", "E3" }.Select(text).ToArray();
                    form.Close();
                });
            }
            finally { Stop(scanner); }
            // The syringe row stays missing because the only syringe scanned belonged to
            // OTHER-BOX.
            Assert.StartsWith("注射器缺失，SN为", rows[0]);
            Assert.StartsWith("导管，SN为", rows[2]);
            // The catheter row shows the full scanned code, with the GS escape as a real control
            // character.
            Assert.Equal(new[] { "缺失", "0106970000000031112401051726010410C001\u001d210007" }, new[] { rows[1], rows[3] });
            Assert.Equal("敷料缺失，SN为", rows[4]); // a child whose code does not parse is listed too
        }
    }
}

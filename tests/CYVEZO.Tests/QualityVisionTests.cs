using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Pages;
using Entitys;
using SqlSugar;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 视觉检测 (UDI_CHECK_4, 504; QualityVisionTests.Page.cs), its print-run check UDI_CHECK_4_OPR, 全检扫描 (quanjian), 首检记录 (firstcheckform, 409),
    // 生产质量管理规范 (UDI_NOTICE, 302).
    public partial class QualityVisionTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// db.Company is the company-database connection string; db.Scalar runs the given SQL,
        /// several statements at once in SeedOrder, and its result is read through
        /// Convert.ToString.
        /// </summary>
        readonly DbFixture db;
        public QualityVisionTests(DbFixture db) { this.db = db; }

        /// <summary>
        /// These equal the udi_udi_sc_detail_udi values SeedOrder builds with CHAR(29): the same
        /// prefix, the GS separator, then 210001 or 210002, matching detail rows 0001 and 0002.
        /// </summary>
        const string Udi1 = "0106970000000024112401051726010410Q001\u001d210001", Udi2 = "0106970000000024112401051726010410Q001\u001d210002";

        /// <summary>
        /// Seeds an order header with count 2 and its two detail rows; each test passes its own
        /// code (SC-OPR, SC-QJ), so the per-code assertions see only its rows.
        /// </summary>
        void SeedOrder(string code)
        {
            db.Scalar(db.Company, $"INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_11, udi_udi_sc_17, udi_udi_sc_10, udi_udi_sc_CPMCTYMC, udi_udi_sc_GGXH, udi_udi_sc_count, create_time) VALUES ('{code}', '06970000000024', '2024-01-05', '2026-01-04', 'Q001', '导管', 'B型', 2, NOW());"
                + $"INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES "
                + $"('{code}', '06970000000024', '2024-01-05', '2026-01-04', 'Q001', '0001', CONCAT('0106970000000024112401051726010410Q001', CHAR(29), '210001')),"
                + $"('{code}', '06970000000024', '2024-01-05', '2026-01-04', 'Q001', '0002', CONCAT('0106970000000024112401051726010410Q001', CHAR(29), '210002'))");
        }

        /// <summary>
        /// CallerFilePath fills here with this source file's path at compile time, so the stubs are
        /// found two folders above the source file, not beside the build output.
        /// </summary>
        static string Devices([CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices");

        /// <summary>
        /// The caller reads the helper's first output line as the port to use, and writes the
        /// device's messages to its standard input.
        /// </summary>
        static Process Feed() => Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Devices(), "linefeed.py")}\" 0")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });

        static void LogIn() => Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);

        /// <summary>
        /// Pumps messages every 50 ms for up to 20 s; the final assertion turns a timeout into a
        /// test failure instead of a hang.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (var until = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            Assert.True(done());
        }

        [Fact]
        public void PrintRunCheckStoresEachLabelsCameraVerdict()
        {
            SeedOrder("SC-OPR");
            var printer = Feed();
            string old = ConfigurationManager.AppSettings["YuYue_Print_Port1"];
            Labels.SetSetting("YuYue_Print_Port1", printer.StandardOutput.ReadLine());
            Labels.SetSetting("UserName", "admin");
            // Filled by Dialogs.Said inside the UI run, so the messages the form showed can be
            // asserted after it closes.
            System.Collections.Generic.List<string> said = null;
            try
            {
                Ui.Run(() =>
                {
                    LogIn();
                    var sdb = new SqlSugarClient(new ConnectionConfig { ConnectionString = db.Company, DbType = DbType.MySql, IsAutoCloseConnection = true });
                    // The form is handed its order code and detail list through public fields, so
                    // the list is loaded here, ordered by serial.
                    var form = new UDI_CHECK_4_OPR { code = "SC-OPR", product_name = "导管", model = "B型",
                        udi_udi_sc_detailList = sdb.Queryable<udi_udi_sc_detail>().Where(x => x.udi_udi_sc_detail_code == "SC-OPR").OrderBy(x => x.udi_udi_sc_detail_21).ToList() };
                    form.Show();
                    said = Dialogs.Said();
                    // Each line is a verdict, a colon and a UDI: one label passes and one fails.
                    printer.StandardInput.WriteLine("OK:" + Udi1);
                    printer.StandardInput.WriteLine("NG:" + Udi2);
                    printer.StandardInput.Flush();
                    WaitFor(() => Labels.Find<UITextBox>(form, "T3").Text == "1" && Labels.Find<UIRichTextBox>(form, "RT1").Text.Contains("全部识别完成") && said.Count == 1);
                    form.Close();
                });
            }
            finally
            {
                printer.Kill();
                Labels.SetSetting("YuYue_Print_Port1", old);
            }
            // Per serial: camera_flag, exdata_1 and camera_user; OK becomes 已质检, NG becomes 不合格,
            // and both carry the UserName set above.
            Assert.Equal("0001:OK:已质检:admin,0002:NG:不合格:admin", Convert.ToString(db.Scalar(db.Company,
                "SELECT GROUP_CONCAT(CONCAT_WS(':', udi_udi_sc_detail_21, camera_flag, exdata_1, camera_user) ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-OPR'")));
            // One log row for the whole run, keyed by order code, not one per label.
            Assert.Equal("1", Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_log WHERE detail = '生产单号SC-OPR'")));
            Assert.Equal(new[] { "共1个识别失败" }, said);
        }

        [Fact]
        public void FullInspectionMatchesScannedLabelsToTheOrder()
        {
            SeedOrder("SC-QJ");
            var camera = Feed();
            // The path includes the process id, so separate test processes never share an
            // alarm-light port.
            string alarm = "/tmp/quanjian-alarm-" + Process.GetCurrentProcess().Id;
            // scanner.sh stands in for the serial alarm light and creates the port file; the loop
            // waits up to 5 s (50 × 100 ms) for it.
            var light = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Devices(), "scanner.sh")}\" \"{alarm}\"") { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; i < 50 && !File.Exists(alarm); i++) Thread.Sleep(100);
            Labels.SetSetting("CameraPort", "/tmp/quanjian-nocamera");
            Labels.SetSetting("AlarmLightPort", alarm);
            Labels.SetSetting("UserName", "admin");
            // foreign differs from the order in batch (Q999); linked carries serial 0003, then a
            // GS and an AI 91 link.
            string foreign = "0106970000000024112401051726010410Q999\u001d210009", linked = "0106970000000024112401051726010410Q001\u001d210003\u001d91https://udi.example.cn/q";
            try
            {
                Ui.Run(() =>
                {
                    LogIn();
                    var form = new quanjian("SC-QJ");
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("Q001", Labels.Find<UITextBox>(form, "uiTextBox_pre_udi_udi_sc_10").Text);
                    Labels.Find<UISwitch>(form, "开启网口").Active = true;
                    Labels.Find<UITextBox>(form, "txt_ip").Text = "127.0.0.1";
                    Labels.Find<UITextBox>(form, "txt_端口号").Text = camera.StandardOutput.ReadLine();
                    Labels.Find<UIButton>(form, "but_网口连接").PerformClick();
                    // Camera frames are an index, a colon, the code and a semicolon; the log gets
                    // one line per code, ending in _正常 or _异常.
                    camera.StandardInput.WriteLine("1:" + Udi1 + ";");
                    camera.StandardInput.Flush();
                    var log = Labels.Find<UIRichTextBox>(form, "uiRichTextBox1");
                    WaitFor(() => log.Text.Contains("_正常"));
                    camera.StandardInput.WriteLine("1:" + foreign + ";");
                    camera.StandardInput.Flush();
                    WaitFor(() => log.Text.Contains("_异常"));
                    Assert.True(Labels.Find<UIButton>(form, "uiButton1").Visible);
                    // Two frames on one line are handled separately: a bare DI and the linked
                    // code.
                    camera.StandardInput.WriteLine("1:06970000000024;1:" + linked + ";");
                    camera.StandardInput.Flush();
                    WaitFor(() => log.Text.Contains("06970000000024_异常") && log.Text.Contains("/q_正常"));
                    string told = null; // back to the serial camera, whose port is missing
                    // Reads the private msgbox_text of the next MessageBoxForm, then confirms it
                    // so the modal box does not stall the switch change.
                    Dialogs.When<Form>(f => { told = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f); f.DialogResult = DialogResult.OK; }, f => f.GetType().Name == "MessageBoxForm");
                    Labels.Find<UISwitch>(form, "开启网口").Active = false;
                    Assert.Equal("相机端口打开失败", told);
                    form.Close();
                });
            }
            finally
            {
                camera.Kill();
                light.Kill();
                Labels.SetSetting("CameraPort", "");
                Labels.SetSetting("AlarmLightPort", "");
            }
            // UDI_SC_CHECK_HIS stores codes with the GS separator removed, hence the Replace.
            Assert.Equal("全检:正常:SC-QJ", Convert.ToString(db.Scalar(db.Company, "SELECT CONCAT_WS(':', check_type, result, sc_code) FROM UDI_SC_CHECK_HIS WHERE udi = '" + Udi1.Replace("\u001d", "") + "'")));
            Assert.Equal("全检:异常:SC-QJ", Convert.ToString(db.Scalar(db.Company, "SELECT CONCAT_WS(':', check_type, result, sc_code) FROM UDI_SC_CHECK_HIS WHERE udi = '" + foreign.Replace("\u001d", "") + "'")));
            // a short read fails the check; an AI 91 link keeps its colon
            Assert.Equal("全检:异常:SC-QJ", Convert.ToString(db.Scalar(db.Company, "SELECT CONCAT_WS(':', check_type, result, sc_code) FROM UDI_SC_CHECK_HIS WHERE udi = '06970000000024'")));
            Assert.Equal("全检:正常:SC-QJ", Convert.ToString(db.Scalar(db.Company, "SELECT CONCAT_WS(':', check_type, result, sc_code) FROM UDI_SC_CHECK_HIS WHERE udi = '" + linked.Replace("\u001d", "") + "'")));
        }

        [Fact]
        public void FullInspectionReportsASerialScanItCouldNotCheck()
        {
            string port = "/tmp/quanjian-camera-" + Process.GetCurrentProcess().Id;
            var camera = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Devices(), "scanner.sh")}\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            Labels.SetSetting("CameraPort", port);
            Labels.SetSetting("AlarmLightPort", "/tmp/quanjian-unplugged"); // the alarm light cannot be opened
            System.Collections.Generic.List<string> said = null;
            try
            {
                Ui.Run(() =>
                {
                    LogIn();
                    // SC-NONE has no seeded order, so the scanned code fails the check.
                    var form = new quanjian("SC-NONE");
                    form.Show();
                    said = Dialogs.Said();
                    // Mono raises no DataReceived: the handler it BeginInvokes is called until the scan is read
                    var receive = typeof(quanjian).GetMethod("CameraPort2_Receiving", BindingFlags.Instance | BindingFlags.NonPublic);
                    camera.StandardInput.WriteLine("1:" + Udi2 + ";"); // not of this order: 异常, with no alarm light to sound
                    camera.StandardInput.Flush();
                    // Each poll calls the receive handler through reflection and then looks for
                    // the result in the log.
                    WaitFor(() => { receive.Invoke(form, new object[] { null, EventArgs.Empty }); return Labels.Find<UIRichTextBox>(form, "uiRichTextBox1").Text.Contains("_异常"); });
                    Ok(); // 打印机端口打开失败: no printer port is chosen
                    Labels.Find<UISwitch>(form, "uiSwitch1").Active = true;
                    camera.StandardInput.WriteLine("1:" + Udi1 + ";"); // the print pause then fails
                    camera.StandardInput.Flush();
                    WaitFor(() => { receive.Invoke(form, new object[] { null, EventArgs.Empty }); return said.Count == 1; });
                    Ok(); // the alarm it would clear on close cannot be opened
                    form.Close();
                });
            }
            finally
            {
                camera.Kill();
                Labels.SetSetting("CameraPort", "");
                Labels.SetSetting("AlarmLightPort", "");
            }
            Assert.StartsWith("扫码处理失败：", said[0]);
            // CONCAT_WS skips NULLs, so the trailing colon shows that sc_code was stored as an
            // empty string for the unknown order.
            Assert.Equal("全检:异常:", Convert.ToString(db.Scalar(db.Company, "SELECT CONCAT_WS(':', check_type, result, sc_code) FROM UDI_SC_CHECK_HIS WHERE udi = '" + Udi2.Replace("\u001d", "") + "'")));
        }

        /// <summary>
        /// Confirms the next MessageBoxForm with OK, so a modal box does not stop the test.
        /// </summary>
        static void Ok() => Dialogs.When<Form>(f => f.DialogResult = DialogResult.OK, f => f.GetType().Name == "MessageBoxForm");

        [Fact]
        public void FirstCheckListShowsThisMonthsRecords() => Ui.Run(() =>
        {
            LogIn();
            // Inserts one record dated now and one dated March 2020; by default the list shows
            // only the first.
            db.Scalar(db.Company, "INSERT INTO udi_firstchecklist (id, djbh, di, status, sjtime) VALUES ('1', 'SJ-NOW', '06970000000024', '合格', NOW()), ('2', 'SJ-OLD', '06970000000024', '合格', '2020-03-01')");
            var page = new firstcheckform();
            page.Show();
            Application.DoEvents();
            var grid = Labels.Find<UIDataGridView>(page, "udv1");
            Assert.Equal(new[] { "SJ-NOW" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["单据编号"].Value)));
            // Both pickers are set to 1 March 2020, and btnDI1 re-runs the query for that one day.
            Labels.Find<UIDatetimePicker>(page, "dpStartDate").Value = Labels.Find<UIDatetimePicker>(page, "dpEndDate").Value = new DateTime(2020, 3, 1);
            Labels.Find<UISymbolButton>(page, "btnDI1").PerformClick();
            Assert.Equal(new[] { "SJ-OLD" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["单据编号"].Value)));
            page.Close();
        });

        [Fact]
        public void MenuOpensTheGmpArticles() => Ui.Run(() =>
        {
            LogIn();
            var main = new Main();
            main.Show();
            Application.DoEvents();
            string text = null;
            // This handler is registered before the menu click, so the notice is read and closed
            // as soon as it opens.
            Dialogs.When<UDI_NOTICE>(f => { text = Labels.Find<UIRichTextBox>(f, "TC").Text; f.Close(); });
            // Menu id 302 is called directly on the menu handler, with a null sender and item.
            main.uiNavMenu1_MenuItemClick(null, null, 302);
            Assert.Contains("第八十一条", text);
            Assert.Contains("医疗器械唯一标识", text);
            main.Close();
        });
    }
}

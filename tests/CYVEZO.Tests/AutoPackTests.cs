/*
 * Drives the two packing forms end to end from xUnit. Each test seeds rows through the shared
 * DbFixture, launches the device scripts under stubs/devices as child processes, works the form on
 * the UI thread through its named controls, then checks the rows and printed labels left behind.
 * Tests write lines to a script with Send, and every stdout line after the first is collected in
 * device for Heard to look up. A timer answers message boxes and keeps their texts in said, which
 * later assertions and the failure text of Until both read. Settings a test changes are read first
 * and written back in a finally block.
 */
using System;
using System.Collections.Generic;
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
    // 包装关联打印 (AUTO_BIND_PRINT, opened from 包装关联/扫码关联) with the serial scanner, the line controller and the
    // alarm light (stubs/devices/scanner.sh, modbus.py); RFID标签打印 (AUTO_BIND_PRINT_M, 207) with a network reader (linefeed.py).
    public class AutoPackTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// Di is the inner product code seeded by the constructor, Odi its outer package code, and
        /// Pi the PI shared by every code of the first run; the other tests use their own PI so
        /// their rows do not clash.
        /// </summary>
        const string Di = "06970000000208", Odi = "16970000000205", Pi = "112401051726010410B7";
        readonly DbFixture db;
        /// <summary>
        /// said holds each message box text in the order the boxes appeared; device holds the
        /// scripts' output lines and is locked because reader threads fill it.
        /// </summary>
        readonly List<string> said = new List<string>(), device = new List<string>();

        public AutoPackTests(DbFixture db)
        {
            this.db = db;
            // xUnit builds a new instance for each test, so this seeding runs before every test.
            // The two DIs and their package rows are deleted and inserted again, which keeps
            // reruns repeatable, while the three templates use INSERT IGNORE and are only added
            // when absent. Di gets outer code Odi holding 2 of it, and the second DI an outer code
            // holding 1.
            db.Scalar(db.Company, "DELETE FROM udi_di WHERE ZXXSDYCPBS IN ('" + Di + "', '06970000000215');"
                + "INSERT INTO udi_di (ZXXSDYCPBS, SYDYCPBS, BTCPBS, CPMCTYMC, GGXH, FLBM) VALUES ('" + Di + "', '', '', '敷料', '10片', '14-10'), ('06970000000215', '', '', '导管', 'B型', '14-11');"
                + "DELETE FROM udi_di_devicepackage WHERE di IN ('" + Di + "', '06970000000215');"
                + "INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('" + Di + "', '" + Odi + "', '" + Di + "', 2), ('06970000000215', '16970000000212', '06970000000215', 1);"
                + "INSERT IGNORE INTO dtemplate (id, data, DName, createTime, updateTime, shstus) VALUES ('箱标', '<XtraReportsLayoutSerializer DisplayName=\"箱标\" />', '箱标', NOW(), NOW(), '已审核'),"
                + "('中盒标', '<XtraReportsLayoutSerializer DisplayName=\"中盒标\" />', '中盒标', NOW(), NOW(), '已审核'), ('外箱标', '<XtraReportsLayoutSerializer DisplayName=\"外箱标\" />', '外箱标', NOW(), NOW(), '已审核')");
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, so the device scripts
        /// are found relative to the test sources rather than the build output.
        /// </summary>
        static string Here([CallerFilePath] string here = "") => Path.GetDirectoryName(here);

        static string Devices => Path.Combine(Here(), "../../stubs/devices");

        /// <summary>
        /// Starts a script with both pipes redirected. With ready set, the first stdout line is
        /// read and dropped before returning, which waits for the script to come up; after that a
        /// background thread appends every further line to device until the stream ends.
        /// </summary>
        Process Start(string file, string args, bool ready = true)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            if (ready) p.StandardOutput.ReadLine();
            new Thread(() => { for (string line; (line = p.StandardOutput.ReadLine()) != null;) lock (device) device.Add(line); }) { IsBackground = true }.Start();
            return p;
        }

        static void Send(Process p, string line)
        {
            // Flushed at once so the script sees the line while the test is still waiting, not
            // when the buffer fills.
            p.StandardInput.WriteLine(line);
            p.StandardInput.Flush();
        }

        void Until(Func<bool> done, int seconds = 15)
        {
            // Polls done every 20 ms while pumping UI messages, so the form's timers and handlers
            // keep running on this thread, for up to seconds (default 15); on timeout the
            // assertion fails with all noted message texts joined by " | ".
            for (var until = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
            Assert.True(done(), string.Join(" | ", said));
        }

        bool Heard(string line) { lock (device) return device.Contains(line); }

        // Notes and closes each message box; forms already open belong to other tests.
        void AnswerMessages(Form form)
        {
            // Forms already open go into seen first, so only boxes raised later are answered;
            // seen.Add returning false also stops a box from being noted twice on later ticks
            // while it closes.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "UIMessageForm" && seen.Add(f)).ToList())
                {
                    said.Add(Labels.Find<Label>(f, "lblMessage").Text);
                    Labels.Find<Button>(f, "btnOK").PerformClick();
                }
            };
            timer.Start();
            // The timer lives as long as the form and is disposed when the form closes.
            form.FormClosed += (s, e) => timer.Dispose();
        }

        static void PickDi(UIComboDataGridView box, string di)
        {
            // Single throws unless exactly one grid row holds di in the 最小销售单元产品标识 column; after
            // selecting that row, the cell double-click handler is raised for it, as a user's
            // double click would.
            int i = box.DataGridView.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["最小销售单元产品标识"].Value) == di).Index;
            box.DataGridView.SelectedIndex = i;
            Labels.Raise(box.DataGridView, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, i));
        }

        /// <summary>
        /// Builds an inner code: 01 and Di, the given PI, a group separator, then 21 and a
        /// four-digit serial; n = 3 ends in 210003.
        /// </summary>
        static string Inner(string pi, int n) => "01" + Di + pi + "\u001d21" + n.ToString("D4");

        /// <summary>
        /// One detail row per code under the given detail code and lot: the DI is the 14 characters
        /// after the leading 01, and the serial is the part after the separator with its 21
        /// dropped, so a code ending in 210003 stores 0003. The separator goes into the SQL text as
        /// '|' and REPLACE turns it back into CHAR(29).
        /// </summary>
        void SeedInner(string code, string lot, params string[] udis) => db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES "
            + string.Join(",", udis.Select(u => $"('{code}', '{u.Substring(2, 14)}', '{lot}', '{u.Split('\u001d')[1].Substring(2)}', REPLACE('{u.Replace('\u001d', '|')}', '|', CHAR(29)))")));

        // Runs body on the UI thread with the serial scanner and the alarm light stand-ins at the ports the settings name;
        // open() opens 包装关联打印 as 包装关联 does (modeless) and answers its message boxes; scan(code) is one scan.
        void Packing(Action<Func<Form>, Action<string>> body)
        {
            // Paths carry the process id so two test processes do not share device files.
            string tmp = Path.Combine(Path.GetTempPath(), "cyvezo-pack-" + Process.GetCurrentProcess().Id), scanPort = tmp + "-scan";
            // Every key here is read before the run and written back afterwards, including keys
            // the test never sets, so any of them changed by the form during the run is reset.
            string[] keys = { "udi_pack_port", "AlarmLightPort", "PrintPortName1", "PrintMode", "PrintModule", "AUTO_BIND_PRINT", "AUTO_BIND_PRINT_laststep" };
            var old = keys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k]);
            var lights = Start("python3", $"\"{Devices}/modbus.py\" \"{tmp}-plc\" \"{tmp}-light\"");
            // The scanner script prints no ready line, so the loop below waits up to 5 s (50 × 100
            // ms) for its port file before the setting points at it.
            var scanner = Start("bash", $"\"{Devices}/scanner.sh\" \"{scanPort}\"", false);
            for (int i = 0; i < 50 && !File.Exists(scanPort); i++) Thread.Sleep(100);
            Labels.SetSetting("udi_pack_port", scanPort);
            Labels.SetSetting("AlarmLightPort", tmp + "-light");
            var forms = new List<Form>();
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    // The scan callback writes the group separator as the text \x1d, because each
                    // scan is sent to the script as one line of text.
                    body(() =>
                    {
                        var form = new AUTO_BIND_PRINT();
                        forms.Add(form);
                        AnswerMessages(form);
                        form.Show();
                        Application.DoEvents();
                        return form;
                    }, code => Send(scanner, code.Replace("\u001d", "\\x1d")));
                });
            }
            finally
            {
                // Runs even when an assertion fails: forms still open are closed on the UI thread,
                // the scanner's stdin is closed to end its input, the light script is killed and
                // the saved settings are restored.
                Ui.Run(() => forms.Where(f => !f.IsDisposed).ToList().ForEach(f => f.Close()));
                scanner.StandardInput.Close();
                lights.Kill();
                foreach (var k in keys) Labels.SetSetting(k, old[k]);
            }
        }

        // A run of 2 cartons of 2 with 4-digit serials, printed on 打印机1.
        static void Configure(Form form)
        {
            PickDi(Labels.Find<UIComboDataGridView>(form, "cdgvDI"), Di);
            // cbODI must show Odi, which comes from the package row seeded for Di in the
            // constructor.
            Assert.Equal(Odi, Labels.Find<UIComboBox>(form, "cbODI").Text);
            Labels.Pick(Labels.Find<UIComboDataGridView>(form, "cdgvPrintModule"), "箱标");
            Labels.Find<UIIntegerUpDown>(form, "iud1").Value = 4;
            Labels.Find<UIIntegerUpDown>(form, "iud2").Value = 2;
            Labels.Find<UITextBox>(form, "txtRate").Text = "2";
            Printer(form);
            Labels.Find<UIButton>(form, "btnSet").PerformClick();
        }

        static void Printer(Form form)
        {
            // Adds 打印机1 to the box and selects it; the printed labels checked later carry this
            // name.
            var printer = Labels.Find<UIComboBox>(form, "cbPrint1");
            printer.Items.Add("打印机1");
            printer.Text = "打印机1";
        }

        /// <summary>
        /// Parent codes of every detail row of one detail code, ordered by serial and joined with
        /// commas; with 2 cartons of 2, each outer code appears twice.
        /// </summary>
        string Parents(string code) => Convert.ToString(db.Scalar(db.Company, $"SELECT GROUP_CONCAT(udi_udi_sc_detail_udi_parent ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = '{code}'"));

        [Fact]
        public void PackingRunBindsEachCartonPrintsItsLabelAndAlarmsOnARefusedScan()
        {
            // Four inner codes of one PI, serials 0001 to 0004, seeded under lot B7; before marks
            // the labels already printed so only this run's are compared.
            var codes = Enumerable.Range(1, 4).Select(n => Inner(Pi, n)).ToArray();
            SeedInner("SC-P", "B7", codes);
            var before = Labels.Printed();
            Packing((open, scan) =>
            {
                var form = open();
                Configure(form);
                var list = Labels.Find<UIListBox>(form, "lbUDI");
                var info = Labels.Find<UILabel>(form, "lblInfo");
                var cancelAlarm = Labels.Find<UIButton>(form, "btnCancelLightAlarm");
                // Two scans fill the first carton: after the first the list holds one code, after
                // the second the carton closes, the list empties and the counter moves to carton 2
                // of 2.
                scan(codes[0]);
                Until(() => list.Items.Count == 1);
                scan(codes[1]);
                Until(() => info.Text == "第2箱/共2箱");
                Assert.Empty(list.Items);

                // Rescanning a bound code must raise the alarm light, reported by the script as
                // light 1, and show the cancel button; cancelling must switch the light off again.
                scan(codes[0]);
                Until(() => Heard("light 1") && cancelAlarm.Visible);
                cancelAlarm.PerformClick();
                Until(() => Heard("light 0"));
                // A code whose PI differs only in its last character is refused as another batch,
                // leaving two refusals in said.
                scan("01" + Di + "112401051726010410B8\u001d210009");
                Until(() => said.Count == 2);

                scan(codes[2]);
                Until(() => list.Items.Count == 1);
                scan(codes[3]);
                Until(() => info.Text == "扫码完成");
                // Once every carton is done, btnSet is enabled again.
                Assert.True(Labels.Find<UIButton>(form, "btnSet").Enabled);
                form.Close();
            });
            Assert.StartsWith("该UDI已经绑定过，请勿重复绑定！", said[0]);
            Assert.StartsWith("PI不一致，非同批次产品！", said[1]);
            string outer = "01" + Odi + Pi + "\u001d21";
            // Each outer code goes to two inner codes in serial order; an outer code is 01, Odi,
            // the same PI, then 21 and the carton number.
            Assert.Equal(string.Join(",", outer + "0001", outer + "0001", outer + "0002", outer + "0002"), Parents("SC-P"));
            // The two outer codes must be detail rows of one header row for Odi, lot B7 and count
            // 2.
            Assert.Equal("2", Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_udi_sc_detail d JOIN udi_udi_sc s ON s.udi_udi_sc_code = d.udi_udi_sc_detail_code WHERE s.udi_udi_sc_01 = '" + Odi + "' AND s.udi_udi_sc_10 = 'B7' AND s.udi_udi_sc_count = 2")));
            var printed = Labels.PrintedSince(before);
            Assert.Equal(2, printed.Length);
            // Both labels use the 箱标 template on 打印机1, and in the printed field the group
            // separator shows as '#'.
            Assert.All(printed, p => Assert.StartsWith("report=箱标\r\nprinter=打印机1\r\n", p));
            Assert.Contains("UDI码=" + outer.Replace('\u001d', '#') + "0001\r\n", printed[0]);
            Assert.Contains("UDI码=" + outer.Replace('\u001d', '#') + "0002\r\n", printed[1]);
        }

        [Fact]
        public void RecoveryResumesAnInterruptedRunAtItsNextCarton()
        {
            // The first run is stopped after one carton by closing the form; the new form gets
            // only a printer, not Configure, and must take the rest from the recovered progress.
            const string pi = "112401051726010410B9";
            var codes = Enumerable.Range(1, 4).Select(n => Inner(pi, n)).ToArray();
            SeedInner("SC-Q", "B9", codes);
            Packing((open, scan) =>
            {
                var form = open();
                Configure(form);
                scan(codes[0]);
                Until(() => Labels.Find<UIListBox>(form, "lbUDI").Items.Count == 1);
                scan(codes[1]);
                Until(() => Labels.Find<UILabel>(form, "lblInfo").Text == "第2箱/共2箱");
                form.Close();

                form = open();
                Printer(form);
                // Recovery asks 是否恢复上次进度？, which AnswerMessages confirms, and the counter is
                // already restored when the click returns, so no Until is needed.
                Labels.Find<UIButton>(form, "btnRecovery").PerformClick();
                var info = Labels.Find<UILabel>(form, "lblInfo");
                Assert.Equal("第2箱/共2箱", info.Text);
                scan(codes[2]);
                Until(() => Labels.Find<UIListBox>(form, "lbUDI").Items.Count == 1);
                scan(codes[3]);
                Until(() => info.Text == "扫码完成");
            });
            Assert.Equal(new[] { "是否恢复上次进度？" }, said);
            string outer = "01" + Odi + pi + "\u001d21";
            // Outer serials continue across the break: the carton before and the one after
            // recovery get 0001 and 0002.
            Assert.Equal(string.Join(",", outer + "0001", outer + "0001", outer + "0002", outer + "0002"), Parents("SC-Q"));
        }

        [Fact]
        public void WithoutSerialsEveryCartonTakesTheOneOuterCode()
        {
            const string pi = "112401051726010410C3";
            var codes = Enumerable.Range(1, 4).Select(n => Inner(pi, n)).ToArray();
            SeedInner("SC-U", "C3", codes);
            Packing((open, scan) =>
            {
                var form = open();
                // sw1 is turned off before Configure, which makes the outer codes carry no serial
                // part.
                Labels.Find<UISwitch>(form, "sw1").Active = false;
                Configure(form);
                var list = Labels.Find<UIListBox>(form, "lbUDI");
                var info = Labels.Find<UILabel>(form, "lblInfo");
                for (int i = 0; i < 4; i++)
                {
                    scan(codes[i]);
                    // After scan i the list holds (i+1) % 2 codes, that is 1, 0, 1, 0, as every
                    // second scan closes a carton; the counter text starts with 第 until the last
                    // scan shows 扫码完成.
                    Until(() => list.Items.Count == (i + 1) % 2 && info.Text.StartsWith(i < 3 ? "第" : "扫码完成"));
                }
            });
            Assert.Empty(said);
            string outer = "01" + Odi + pi;
            // All four inner codes share one outer code: 01, Odi and the PI only.
            Assert.Equal(string.Join(",", outer, outer, outer, outer), Parents("SC-U"));
        }

        [Fact]
        public void LineControllerCountersAndDiverterFollowTheController()
        {
            // Only the line controller script runs here; the form reaches it through the path
            // typed into cbOpenCom, not through the settings.
            string tmp = Path.Combine(Path.GetTempPath(), "cyvezo-plc-" + Process.GetCurrentProcess().Id);
            var plc = Start("python3", $"\"{Devices}/modbus.py\" \"{tmp}\" \"{tmp}-light\"");
            // Register 3584 is preset to 7 and coil 1280 to 1 in the script before the form
            // connects.
            Send(plc, "reg 3584 7");
            Send(plc, "coil 1280 1");
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new AUTO_BIND_PRINT();
                    AnswerMessages(form);
                    form.Show();
                    Labels.Find<UIComboBox>(form, "cbOpenCom").Text = tmp;
                    var open = Labels.Find<UIButton>(form, "btnOpenCom");
                    open.PerformClick();
                    // Opening turns the button text to 关闭串口; the second click below closes the
                    // port.
                    Assert.Equal("关闭串口", open.Text);
                    var count1 = Labels.Find<UIIntegerUpDown>(form, "iud3");
                    var place2 = Labels.Find<UIRadioButton>(form, "rdBlock2");
                    // The form must copy the register into iud3 and, with the coil at 1, check
                    // rdBlock1.
                    Until(() => count1.Value == 7 && Labels.Find<UIRadioButton>(form, "rdBlock1").Checked);
                    Labels.Find<UIButton>(form, "btnExchange").PerformClick();
                    // btnExchange must write 0 to the coil, which the script echoes, and move the
                    // choice to rdBlock2.
                    Until(() => Heard("coil 1280 0") && place2.Checked);
                    Labels.Find<UIIntegerUpDown>(form, "iud4").Value = 3;
                    // Setting iud4 must write that value to register 3585.
                    Until(() => Heard("reg 3585 3"));
                    // Changing the register in the script must reach iud3 with no action on the
                    // form, so the form keeps reading it while the port is open.
                    Send(plc, "reg 3584 12");
                    Until(() => count1.Value == 12);
                    open.PerformClick();
                    form.Close();
                });
            }
            finally
            {
                plc.Kill();
            }
            // No message box may appear at any step.
            Assert.Empty(said);
        }

        [Fact]
        public void RfidLabelPrintDropsThePreviousDisTemplatesForADiWithNone() => Ui.Run(() =>
        {
            string keys10 = ", '', '', '', '', '', '', '', ''";
            // Two DIs with status 2 and one package level each; template bindings exist only for
            // the first DI and its outer code.
            db.Scalar(db.Company, "INSERT INTO udi_di (ZXXSDYCPBS, SYDYCPBS, BTCPBS, CPMCTYMC, GGXH, FLBM) VALUES ('06970000000222', '', '', '纱布', 'C型', '14-10'), ('06970000000239', '', '', '棉签', 'D型', '14-10');"
                + "INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('06970000000222', '16970000000229', '06970000000222', 1), ('06970000000239', '16970000000236', '06970000000239', 1);"
                + "INSERT INTO udi_di_status (code, status) VALUES ('06970000000222', 2), ('06970000000239', 2);"
                + $"INSERT INTO mgcmtbldat (table_name, key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_10) VALUES ('DI绑定标签模版信息表', '06970000000222', '中盒标'{keys10}), ('DI绑定标签模版信息表', '16970000000229', '外箱标'{keys10})");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var form = new AUTO_BIND_PRINT_M();
            AnswerMessages(form);
            form.Show();
            Application.DoEvents();
            string[] shown;
            try
            {
                // Both template boxes read as one string, inner and outer template names joined by
                // '|'.
                Func<string> templates = () => Labels.Find<UIComboDataGridView>(form, "cdgvModule").Text + "|" + Labels.Find<UIComboDataGridView>(form, "cdgvModule2").Text;
                PickDi(Labels.Find<UIComboDataGridView>(form, "cdgvDI"), "06970000000222");
                string first = templates();
                PickDi(Labels.Find<UIComboDataGridView>(form, "cdgvDI"), "06970000000239");
                // After the second pick cbODI follows the new DI, and both template boxes must be
                // empty rather than still showing the first DI's templates.
                shown = new[] { first, Labels.Find<UIComboBox>(form, "cbODI").Text, templates() };
            }
            finally { form.Close(); }
            // Checked after the form is closed, so a failing assertion does not leave the form
            // open.
            Assert.Equal(new[] { "中盒标|外箱标", "16970000000236", "|" }, shown);
            Assert.Empty(said);
        });

        [Fact]
        public void RfidLabelRunDatesEachMiddleBoxAndLabelsItsOuterBox()
        {
            // Uses the second DI seeded by the constructor, whose outer code holds 1 inner item,
            // with tags R001 and R002 of lot C1.
            const string di = "06970000000215", odi = "16970000000212";
            string[] codes = { "01" + di + "10C1\u001d21R001", "01" + di + "10C1\u001d21R002" };
            SeedInner("SC-M", "C1", codes);
            string keys10 = ", '', '', '', '', '', '', '', ''";
            // Marks the DI with status 2, adds its di_ex row and binds 中盒标 to the DI and 外箱标 to
            // its outer code, which the checks on cdgvModule and cdgvModule2 below expect.
            db.Scalar(db.Company, $"INSERT INTO udi_di_status (code, status) VALUES ('{di}', 2); INSERT INTO di_ex (di, diex2) VALUES ('{di}', '2');"
                + $"INSERT INTO mgcmtbldat (table_name, key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_10) VALUES ('DI绑定标签模版信息表', '{di}', '中盒标'{keys10}), ('DI绑定标签模版信息表', '{odi}', '外箱标'{keys10})");
            // The reader script is started with 0, and its first output line is the port it
            // listens on, which is put into rfid_print_input_port2.
            var reader = Process.Start(new ProcessStartInfo("python3", $"\"{Devices}/linefeed.py\" 0") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            string[] keys = { "rfid_print_input_type", "rfid_print_input_ip2", "rfid_print_input_port2", "rfid_printer_port" };
            var old = keys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k]);
            Labels.SetSetting("rfid_print_input_type", "2");
            Labels.SetSetting("rfid_print_input_ip2", "127.0.0.1");
            Labels.SetSetting("rfid_print_input_port2", reader.StandardOutput.ReadLine());
            var before = Labels.Printed();
            Form form = null;
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    form = new AUTO_BIND_PRINT_M();
                    AnswerMessages(form);
                    form.Show();
                    Application.DoEvents();
                    PickDi(Labels.Find<UIComboDataGridView>(form, "cdgvDI"), di);
                    Assert.Equal(odi, Labels.Find<UIComboBox>(form, "cbODI").Text);
                    Assert.Equal("中盒标", Labels.Find<UIComboDataGridView>(form, "cdgvModule").Text);
                    Assert.Equal("外箱标", Labels.Find<UIComboDataGridView>(form, "cdgvModule2").Text);
                    Labels.Find<UITextBox>(form, "txtQty").Text = "2";
                    Labels.Find<UIDatePicker>(form, "dpDate").Value = new DateTime(2024, 3, 5);
                    var printer = Labels.Find<UIComboBox>(form, "cbPort1");
                    printer.Items.Add("打印机2");
                    printer.Text = "打印机2";
                    Labels.Find<UISymbolButton>(form, "btnStart").PerformClick();
                    var list = Labels.Find<UIListBox>(form, "lbUDI");
                    // The unknown tag R999 must give one message box; R001 then lands in the list,
                    // and after R002 the run is complete and the form closes itself.
                    Send(reader, "R999");
                    Until(() => said.Count == 1);
                    Send(reader, "R001");
                    Until(() => list.Items.Count == 1);
                    Send(reader, "R002");
                    Until(() => form.IsDisposed);
                });
            }
            finally
            {
                // Closes the form only if the run has not already closed it.
                Ui.Run(() => { if (form?.IsDisposed == false) form.Close(); });
                reader.Kill();
                foreach (var k in keys) Labels.SetSetting(k, old[k]);
            }
            // The message carries the unknown tag on its second line.
            Assert.Equal(new[] { "未找到对应的UDI码！\nR999" }, said);
            // Between the DI and the lot, the expected codes carry the segment the form builds
            // from the date set in dpDate; inner and outer codes differ only in their DI.
            string dated = "01" + di + "1124030517260304" + "10C1\u001d21R00", outer = "01" + odi + "1124030517260304" + "10C1\u001d21R00";
            Assert.Equal(string.Join(",", dated + "1", outer + "1", dated + "2", outer + "2"), Convert.ToString(db.Scalar(db.Company,
                "SELECT GROUP_CONCAT(udi_udi_sc_detail_udi, ',', udi_udi_sc_detail_udi_parent ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-M'")));
            // Both outer codes must be detail rows of one header row for the outer DI with count
            // 2.
            Assert.Equal(outer + "1," + outer + "2", Convert.ToString(db.Scalar(db.Company, "SELECT GROUP_CONCAT(d.udi_udi_sc_detail_udi ORDER BY d.udi_udi_sc_detail_21) FROM udi_udi_sc_detail d "
                + $"JOIN udi_udi_sc s ON s.udi_udi_sc_code = d.udi_udi_sc_detail_code WHERE s.udi_udi_sc_01 = '{odi}' AND s.udi_udi_sc_count = 2 AND s.udi_udi_sc_21 = 4")));
            // Exactly one log row is written for the page over the whole run.
            Assert.Equal("1", Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_log WHERE page_name = 'RFID标签打印'")));
            var printed = Labels.PrintedSince(before);
            // Four labels: for each serial, one 中盒标 with the inner code and one 外箱标 with the outer
            // code, all on 打印机2.
            Assert.Equal(4, printed.Length);
            foreach (var n in new[] { "1", "2" })
            {
                Assert.Single(printed, p => p.StartsWith("report=中盒标\r\nprinter=打印机2\r\n") && p.Contains("UDI码=" + dated.Replace('\u001d', '#') + n + "\r\n"));
                Assert.Single(printed, p => p.StartsWith("report=外箱标\r\nprinter=打印机2\r\n") && p.Contains("UDI码=" + outer.Replace('\u001d', '#') + n + "\r\n"));
            }
        }
    }
}

using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using NPOI.XSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>UDI抽检 (UDI_CJSM, 501) and the spot-check dialog of the print form (UDI_CJSMForm): task SC-J has
    /// codes 0001-0003; SC-K printed 0009 with the same DI, batch and dates.</summary>
    public class SamplingTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// In the verbatim string, \x1d reaches the stub as four characters; tests append a serial
        /// to this prefix. Mismatch is the tip shown for a code outside the task.
        /// </summary>
        const string Udi = @"0106970000000055112402011727013110J01\x1d21", Mismatch = "扫描结果与当前任务单不匹配，请检查。";
        readonly DbFixture db;

        public SamplingTests(DbFixture db)
        {
            this.db = db;
            Ui.Run(() => Assert.True(Dialogs.LogIn("admin", "123456").IsLogin));
            // Each 'code serial' pair becomes one VALUES tuple; for example, 'SC-J 0002' gives an
            // SC-J row whose udi ends in CHAR(29) and 210002.
            string rows = string.Join(",", new[] { "SC-J 0001", "SC-J 0002", "SC-J 0003", "SC-K 0009" }.Select(s => s.Split(' ')).Select(s =>
                $"('{s[0]}', '06970000000055', '2024-02-01', '2027-01-31', 'J01', '{s[1]}', CONCAT('0106970000000055112402011727013110J01', CHAR(29), '21{s[1]}'))"));
            // SC-P has only a header with the package DI, so its name and spec can be reached only
            // through udi_di_devicepackage.
            db.Scalar(db.Company, "DELETE FROM udi_udi_sc WHERE udi_udi_sc_code IN ('SC-J', 'SC-K', 'SC-P'); DELETE FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code IN ('SC-J', 'SC-K');"
                + "DELETE FROM udi_udi_cjsm_detail; DELETE FROM UDI_SC_CHECK_HIS; DELETE FROM udi_di WHERE ZXXSDYCPBS = '06970000000055'; DELETE FROM udi_di_devicepackage WHERE BZCPBS = '16970000000052';"
                + "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_11, udi_udi_sc_17, udi_udi_sc_10) VALUES ('SC-J', '06970000000055', '2024-02-01', '2027-01-31', 'J01'),"
                + "('SC-K', '06970000000055', '2024-02-01', '2027-01-31', 'J01'), ('SC-P', '16970000000052', '2024-02-01', '2027-01-31', 'P01');"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES " + rows + ";"
                + "INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('06970000000055', '采血针', 'B3');"
                + "INSERT INTO udi_di_devicepackage (BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('16970000000052', '06970000000055', 10)");
        }

        /// <summary>
        /// Ends with a separator so script names can be appended directly.
        /// </summary>
        static string Here([CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/");

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Polls for up to 15 s without asserting; a timeout shows up in the caller's next
        /// assertion.
        /// </summary>
        static void Until(Func<bool> done) { for (var end = DateTime.Now.AddSeconds(15); !done() && DateTime.Now < end; Thread.Sleep(50)) Application.DoEvents(); }

        static Process Scanner()
        {
            string port = ConfigurationManager.AppSettings["ScannerPortName"];
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Here()}scanner.sh\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        /// <summary>Sends one code and waits until the page has taken it (it shows each scan in uiRichTextBox1).</summary>
        static void Scan(Process device, Control page, string code)
        {
            var log = Find<UIRichTextBox>(page, "uiRichTextBox1");
            // The length is taken before sending; the page appends each scan to this log, so
            // growth means the scan was handled.
            int n = log.Text.Length;
            device.StandardInput.WriteLine(code);
            device.StandardInput.Flush();
            Until(() => log.Text.Length > n);
        }

        /// <summary>Confirms the next message dialog and hands its text to said.</summary>
        static void Answer(Action<string> said) =>
            Dialogs.When<Form>(f => { said(Find<Label>(f, "lblMessage").Text); Find<Button>(f, "btnOK").PerformClick(); }, f => f.GetType().Name == "UIMessageForm");

        /// <summary>The network scanner of UDI抽检 (linefeed.py, each line ended by CR); its port is its first output line.</summary>
        static Process NetScanner() =>
            Process.Start(new ProcessStartInfo("python3", $"\"{Here()}linefeed.py\" 0 cr") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });

        /// <summary>UDI抽检 with the task SC-J picked in its task chooser.</summary>
        static UDI_CJSM OpenOnTaskSCJ()
        {
            var page = new UDI_CJSM();
            page.Show();
            Application.DoEvents();
            // This handler picks the row with 单号 SC-J and confirms; uiSymbolButton1 then opens the
            // chooser it waits for.
            Dialogs.When<UDI_ChoosePrintTaskForm>(f =>
            {
                var grid = Find<UIDataGridView>(f, "uiDataGridView1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["单号"].Value == "SC-J").Cells[0];
                Find<UIButton>(f, "btnOK").PerformClick();
            });
            Find<UIButton>(page, "uiSymbolButton1").PerformClick();
            return page;
        }

        /// <summary>
        /// Formats serial and check count as serial/count, for example 0001/1 after the first pass.
        /// </summary>
        static string Shown(Control page) => Find<UITextBox>(page, "uiTextBox_udi_udi_sc_21").Text + "/" + Find<UITextBox>(page, "uiTextBox_cjcount").Text;

        [Fact]
        public void SpotCheckPassesTaskCodesFromSerialAndNetworkScannersAndExportsThem()
        {
            var net = NetScanner();
            // The first output line is the network scanner's port; the old setting is kept for the
            // finally block.
            string netPort = net.StandardOutput.ReadLine(), oldPort = ConfigurationManager.AppSettings["cjsm_net_port"];
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "抽检记录"), dialog = null;
            Labels.SetSetting("cjsm_net_port", netPort);
            // Removes an earlier export, so the workbook read at the end is from this run.
            File.Delete(Path.Combine(dir, "SC-J抽检记录.xlsx"));
            try
            {
                Ui.Run(() =>
                {
                    using (var scanner = Scanner())
                    {
                        var page = OpenOnTaskSCJ();
                        Assert.Equal("SC-J|采血针|B3", string.Join("|", new[] { "udi_udi_sc_code", "name", "ggxh" }.Select(c => Find<UITextBox>(page, "uiTextBox_pre_" + c).Text)));

                        Scan(scanner, page, Udi + "0001");
                        Assert.Equal("0001/1", Shown(page));
                        // 0009 belongs to SC-K with the same DI, batch and dates, so only the task
                        // check rejects it; the fields then clear to /0.
                        Scan(scanner, page, Udi + "0009");
                        Assert.Equal(Mismatch, UIMessageTip.LastText);
                        Assert.Equal("/0", Shown(page));

                        // The page fills in the network scanner's address from cjsm_net_port.
                        Assert.Equal("127.0.0.1:" + netPort, Find<UITextBox>(page, "txtIP").Text + ":" + Find<UITextBox>(page, "txtPort").Text);
                        Find<UIButton>(page, "btnPort").PerformClick();
                        foreach (var sn in new[] { "0002", "0001", "0003" })
                        {
                            Scan(net, page, Udi + sn);
                            // 0001 was already checked through the serial scanner, so its count
                            // reaches 2; the others start at 1.
                            Assert.Equal(sn + (sn == "0001" ? "/2" : "/1"), Shown(page));
                        }
                        // Switching off fails the current code, 0003, which needs a remark; its
                        // detail row is saved with iscer 0.
                        Find<UISwitch>(page, "uiSwitch1").Active = false;
                        Find<UITextBox>(page, "uiTextBox_comment").Text = "字迹不清";
                        Answer(text => dialog = text);
                        Find<UIButton>(page, "uiSymbolButton2").PerformClick();
                        Assert.Equal("检验成功", dialog);
                        // A different DI is rejected as not part of the task.
                        Scan(net, page, "0106970000000062112402011727013110J01\\x1d210003");
                        Assert.Equal(Mismatch, UIMessageTip.LastText);

                        Answer(text => dialog = text);
                        Find<UIButton>(page, "btnExportPartCheckHis").PerformClick();
                        page.Close();
                        scanner.StandardInput.Close();
                        scanner.WaitForExit(5000);
                    }
                });
            }
            finally
            {
                net.Kill();
                Labels.SetSetting("cjsm_net_port", oldPort);
            }
            Assert.Equal("0001:2:1|0002:1:1|0003:1:0", db.Scalar(db.Company, "SELECT GROUP_CONCAT(CONCAT_WS(':', udi_udi_cjsm_detail_21, udi_udi_cjsm_detail_count, udi_udi_cjsm_detail_iscer) ORDER BY udi_udi_cjsm_detail_21 SEPARATOR '|') FROM udi_udi_cjsm_detail WHERE udi_udi_cjsm_detail_code = 'SC-J' AND create_user = 'admin'"));
            // The history keeps one row per check with a running seq, so 0001 has seq 1 and 2.
            Assert.Equal("0001:1:合格|0001:2:合格|0002:1:合格|0003:1:合格", db.Scalar(db.Company, "SELECT GROUP_CONCAT(CONCAT(RIGHT(udi, 4), ':', seq, ':', result) ORDER BY udi, seq SEPARATOR '|') FROM UDI_SC_CHECK_HIS WHERE sc_code = 'SC-J' AND check_type = '抽检'"));
            // The workbook is saved; opening it then fails under Mono (shell execute of a file), so the code reports that.
            Assert.StartsWith("生成Excel文件时出错：", dialog);
            var sheet = new XSSFWorkbook(Path.Combine(dir, "SC-J抽检记录.xlsx")).GetSheet("SC-J抽检记录");
            Assert.Equal("任务编号|UDI码|DI|生产日期|失效日期|批号|序列号|抽检次数|抽检人|抽检时间", string.Join("|", sheet.GetRow(0).Cells.Select(c => c.StringCellValue)));
            // Column 6 holds the serial and column 7 the check count, both read as strings; there
            // is one row per checked code.
            Assert.Equal(new[] { "0001|2", "0002|1", "0003|1" }, Enumerable.Range(1, 3).Select(i => sheet.GetRow(i).GetCell(6).StringCellValue + "|" + sheet.GetRow(i).GetCell(7).StringCellValue));
            Assert.Null(sheet.GetRow(4));
        }

        [Fact]
        public void RfidModeGoesOnReadingNetworkScansAfterAPassAndReadsOnlyOnceConnected()
        {
            var net = NetScanner();
            string netPort = net.StandardOutput.ReadLine(), oldPort = ConfigurationManager.AppSettings["cjsm_net_port"], oldRfid = ConfigurationManager.AppSettings["talbero_rfid_port"];
            Labels.SetSetting("cjsm_net_port", netPort);
            // Grants admin's company the torranex flag in the auth database; the finally block
            // deletes it again.
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) "
                + "SELECT '客户权限', '功能权限', udi_cer_userinfo_companyid, 'torranex', 'Y' FROM udi_cer_userinfo WHERE udi_cer_userinfo_username = 'admin'");
            try
            {
                Ui.Run(() =>
                {
                    var page = OpenOnTaskSCJ();
                    Find<UIButton>(page, "btnPort").PerformClick();
                    // With the RFID feature on, a serial alone names the task's code.
                    foreach (var sn in new[] { "0001", "0002" })
                    {
                        // With the flag on, a bare serial is matched to the task's code.
                        Scan(net, page, sn);
                        Assert.Equal(sn + "/1", Shown(page));
                    }
                    // An RFID connect that fails leaves the read button asking for a connection.
                    Labels.SetSetting("talbero_rfid_port", "1"); // nothing listens there
                    bool failed = false;
                    // The failed connect shows a MessageBoxForm; confirming it also ends the wait
                    // below.
                    Dialogs.When<Form>(f => { failed = true; f.DialogResult = DialogResult.OK; }, f => f.GetType().Name == "MessageBoxForm");
                    Find<UISymbolButton>(page, "btnConnectRFID").PerformClick();
                    Until(() => failed);
                    string said = null;
                    Answer(text => said = text);
                    Find<UISymbolButton>(page, "btnReadRFID").PerformClick();
                    Assert.Equal("请先连接RFID设备", said);
                    page.Close();
                });
            }
            finally
            {
                net.Kill();
                Labels.SetSetting("cjsm_net_port", oldPort);
                Labels.SetSetting("talbero_rfid_port", oldRfid);
                db.Scalar(db.Auth, "DELETE FROM mbasatrsts WHERE attr_key = 'torranex'");
            }
        }

        [Fact]
        public void PrintFormSpotCheckNamesPackageDisAndSavesAFailWithItsRemark() => Ui.Run(() =>
        {
            // SC-P names the package DI, whose contents point to the item DI, so the form shows
            // that item's name and spec.
            var package = new UDI_CJSMForm("SC-P");
            package.Show();
            Assert.Equal("采血针|B3", Find<UITextBox>(package, "uiTextBox_pre_name").Text + "|" + Find<UITextBox>(package, "uiTextBox_pre_ggxh").Text);
            package.Close();

            using (var scanner = Scanner())
            {
                var form = new UDI_CJSMForm("SC-J");
                form.Show();
                Application.DoEvents();
                // Batch K01 and serial 0009 don't belong to SC-J, so the tip appears.
                Scan(scanner, form, Udi.Replace("J01", "K01") + "0009");
                Assert.Equal(Mismatch, UIMessageTip.LastText);
                Scan(scanner, form, Udi + "0002");
                Assert.Equal("0002/1", Shown(form));
                Find<UISwitch>(form, "uiSwitch1").Active = false;
                string said = null;
                // A blank remark is refused for a failed check; the second save, with a real
                // remark, succeeds.
                foreach (var remark in new[] { " ", "标签模糊" })
                {
                    Answer(text => said = text);
                    Find<UITextBox>(form, "uiTextBox_comment").Text = remark;
                    Find<UIButton>(form, "uiSymbolButton2").PerformClick();
                    Assert.Equal(remark == " " ? "不合格时，请输入备注信息。" : "检验成功", said);
                }
                form.Close();
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
            // After both saves only one detail row exists, carrying the accepted remark.
            Assert.Equal("0002:1:0:标签模糊", db.Scalar(db.Company, "SELECT GROUP_CONCAT(CONCAT_WS(':', udi_udi_cjsm_detail_21, udi_udi_cjsm_detail_count, udi_udi_cjsm_detail_iscer, udi_udi_cjsm_detail_comment)) FROM udi_udi_cjsm_detail"));
            // A single history row: the spot check of 0002 in SC-J.
            Assert.Equal("SC-J:抽检", db.Scalar(db.Company, "SELECT GROUP_CONCAT(CONCAT(sc_code, ':', check_type)) FROM UDI_SC_CHECK_HIS"));
        });
    }
}

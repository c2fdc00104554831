/*
 * Drives the spot-check page UDI_CHECK_spr against a camera script that prints its port and then
 * relays each stdin line to the page as one camera read. The constructor seeds production order
 * SC-SPR with three serials and a DI record. WithPage starts the camera, rewrites the app
 * settings, walks the page through login, order choice and connecting, then runs a test body and
 * always restores settings and kills the camera. Each test feeds replies through the camera's
 * stdin and polls the UI or the database with WaitFor until the page has reacted.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using NPOI.XWPF.UserModel;
using Sunny.UI;
using Xunit;
using static CYVEZO.Tests.Labels;

namespace CYVEZO.Tests
{
    // 质检仪检测 (UDI_CHECK_spr, 505) reading codes and images from the camera stand-in stubs/devices/camera.py.
    public class QualityCameraTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public QualityCameraTests(DbFixture db)
        {
            this.db = db;
            // Seeding happens only once per database: 0001 and 0002 put a GS separator only before
            // AI 21, while 0003 also puts one before the fixed-length AIs 11 and 17. Several tests
            // rewrite these rows and restore them in finally, so the next test finds the same
            // three serials.
            if (Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_udi_sc WHERE udi_udi_sc_code = 'SC-SPR'")) == 0)
                db.Scalar(db.Company, "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_10, udi_udi_sc_count, create_time) VALUES ('SC-SPR', '06970000000116', 'K001', 3, NOW());"
                    + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES "
                    + "('SC-SPR', '06970000000116', 'K001', '0001', CONCAT('0106970000000116112412011729113010K001', CHAR(29), '210001')),"
                    + "('SC-SPR', '06970000000116', 'K001', '0002', CONCAT('0106970000000116112412011729113010K001', CHAR(29), '210002')),"
                    + "('SC-SPR', '06970000000116', 'K001', '0003', CONCAT('0106970000000116', CHAR(29), '11241201', CHAR(29), '1729113010K001', CHAR(29), '210003'));"
                    + "INSERT INTO udi_download_di (ZXXSDYCPBS, CPBSBMTXMC, CPMCTYMC, GGXH, HCHZSB, CPLX, FLBM, CPMS, ZCZBHHZBAPZBH, YLQXZCRBARMC, TYSHXYDM, SCBSSFBHSCRQ, SCBSSFBHSXRQ, SCBSSFBHPH, SCBSSFBHXLH) "
                    + "VALUES ('06970000000116', 'GS1', '留置针', 'D型', 0, 1, '14-01', '静脉留置', '国械注准20240001', '示例医疗器械有限公司', '91320000MA00000001', 1, 1, 1, 1)");
        }

        /// <summary>
        /// The \x1d here is the four-character escape text, not the control character, and the code
        /// ends at AI 21 so Reply can append the serial.
        /// </summary>
        const string Code = "0106970000000116112412011729113010K001\\x1d21";

        /// <summary>
        /// Builds one camera line whose five comma fields follow the camerareturn setting set in
        /// WithPage: UDI, symbology, grade text, length, width. For example, Reply(Code, "0001")
        /// gives the code ending 210001, grade "B-A-(01)06970000000116-(21)0001", length 30 and
        /// width 20.
        /// </summary>
        static string Reply(string code, string sn) => $"{code}{sn},Data Matrix ECC 200,B-A-(01)06970000000116-(21){sn},30,20";

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, so the stubs folder is
        /// found two levels above the test directory wherever the tests run from.
        /// </summary>
        static string Devices([CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices");

        static void WaitFor(Func<bool> done)
        {
            // Pumps the message loop every 50 ms for up to 20 seconds so the page can handle
            // camera data on the UI thread; the final Assert fails the test if the condition never
            // held.
            for (var until = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            Assert.True(done());
        }

        // Starts the camera stand-in, points the settings at it and runs the page through login, order choice and 启用.
        void WithPage(int scansPerRead, Action<UDI_CHECK_spr, Process> act)
        {
            string image = Path.Combine(Path.GetTempPath(), "spr-camera.jpg");
            // An 8×6 JPEG is what the camera serves as its image, which is why the viewer later
            // reports size 8×6.
            using (var bmp = new Bitmap(8, 6)) bmp.Save(image, ImageFormat.Jpeg);
            // The camera script's first stdout line is its listening port, read below as the
            // camera_port value, so it must be started before the settings are written.
            var camera = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Devices(), "camera.py")}\" 0 \"{image}\"")
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            var keys = new[] { "camera_ip", "camera_port", "camerareturn", "lengthMAX", "lengthMIN", "widthMAX", "widthMIN", "UserName" };
            // Old values are kept in key order so the finally block can put each one back, even
            // when the page or an assertion throws.
            var old = keys.Select(k => ConfigurationManager.AppSettings[k]).ToArray();
            // With these bounds a read of 30 by 20 passes: 30 lies in 20..40 and 20 in 10..30.
            var values = new[] { "127.0.0.1", camera.StandardOutput.ReadLine(), "UDI,码制,质量评分-对比度-01-21,长,宽", "40", "20", "30", "10", "admin" };
            for (int i = 0; i < keys.Length; i++) SetSetting(keys[i], values[i]);
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var page = new UDI_CHECK_spr();
                    // The scan count must be set before Show and before connecting, since each
                    // camera line is checked against it.
                    Find<UIIntegerUpDown>(page, "numScan").Value = scansPerRead;
                    page.Show();
                    Application.DoEvents();
                    // Each Dialogs.When is set up before the click that opens its form, because
                    // the form is modal and the click does not return until the handler closes it.
                    Dialogs.When<UIEditForm>(f => { Find<TextBox>(f, "username").Text = "qc"; Find<TextBox>(f, "password").Text = "123456"; Find<Button>(f, "btnOK").PerformClick(); });
                    Find<UIButton>(page, "login").PerformClick();
                    Dialogs.When<UDI_ChoosePrintTaskForm>(f =>
                    {
                        var grid = Find<UIDataGridView>(f, "uiDataGridView1");
                        // Single makes the test fail if SC-SPR is missing from the task list or
                        // appears more than once.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["单号"].Value == "SC-SPR").Cells[0];
                        Find<UISymbolButton>(f, "btnOK").PerformClick();
                    });
                    Find<UISymbolButton>(page, "查询生产单").PerformClick();
                    // Confirms the order number, DI and the total of three serials were loaded
                    // before any read is sent.
                    Assert.Equal("SC-SPR|06970000000116|3", Find<UITextBox>(page, "SS3").Text + "|" + Find<UITextBox>(page, "SS4").Text + "|" + Find<UIIntegerUpDown>(page, "numTotal").Value);
                    Find<UISymbolButton>(page, "btnOpenNetPort").PerformClick();
                    // The button caption switches to the disconnect text only once the page has
                    // connected to the camera.
                    Assert.Equal("断开连接", Find<UISymbolButton>(page, "btnOpenNetPort").Text);
                    act(page, camera);
                    page.Close();
                });
            }
            finally
            {
                // Killing the camera before restoring settings ends the connection the page held,
                // whether the body passed or not.
                camera.Kill();
                for (int i = 0; i < keys.Length; i++) SetSetting(keys[i], old[i]);
            }
        }

        [Fact]
        public void CameraReadsAreGradedRecordedAndReported()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "质检报告"), dialog = null;
            var before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            // Earlier runs' history rows are removed so the GROUP_CONCAT below sees only the three
            // reads of this test.
            db.Scalar(db.Company, "DELETE FROM UDI_SC_CHECK_HIS WHERE udi LIKE '0106970000000116%'");
            WithPage(1, (page, camera) =>
            {
                var codes = Find<UIListBox>(page, "lbBarcode");
                camera.StandardInput.WriteLine(Reply(Code, "0001"));
                // Grade "B" is the first letter of the grade field in the reply.
                WaitFor(() => codes.Items.Count == 1 && Find<UILabel>(page, "labResult").Text == "B");
                Assert.Contains("第二项。本UDI与生产单DI相比对，内容相符", Find<UIRichTextBox>(page, "TC").Text);
                Assert.Contains("第五项。经检测UDI码的分隔符设置符合", Find<UIRichTextBox>(page, "TC").Text);
                Assert.Equal("1.(01)06970000000116(正常)|2.(21)0001(正常)", Find<UILabel>(page, "R41").Text + "|" + Find<UILabel>(page, "R42").Text);
                Assert.Equal("30*20符合质量要求", Find<UILabel>(page, "C30").Text);
                var viewer = Application.OpenForms.OfType<CameraImageViewer>().Single();
                // The viewer's labels sit one level down inside its child controls; the size text
                // must match the 8×6 bitmap that WithPage served.
                WaitFor(() => viewer.Visible && viewer.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Label>()).Any(l => l.Text.StartsWith("尺寸: 8×6")));

                // Serial 0009 is not in SC-SPR, so the page refuses it with a tip but still
                // records it in the history with an empty order number.
                camera.StandardInput.WriteLine(Reply(Code, "0009"));
                WaitFor(() => UIMessageTip.LastText == "扫描的UDI不属于当前任务单");
                camera.StandardInput.WriteLine(Reply(Code, "0002"));
                WaitFor(() => codes.Items.Count == 2);
                // The second read's list entry appears before the rest of its handling finishes,
                // so the loop is pumped once more before export.
                Thread.Sleep(500);
                Application.DoEvents();

                // At 50 percent of the total of 3 the report shows 2 planned samples, while the
                // actual count is 3 reads.
                Find<UIIntegerUpDown>(page, "numPercent").Value = 50;
                Dialogs.When<UIEditForm>(f => Find<Button>(f, "btnOK").PerformClick());
                // The message form is matched by type name; its text is captured so the assertion
                // after the page closes can check it.
                Dialogs.When<Form>(f => { dialog = Find<Label>(f, "lblMessage").Text; Find<Button>(f, "btnOK").PerformClick(); }, f => f.GetType().Name == "UIMessageForm");
                Find<UISymbolButton>(page, "btnExport").PerformClick();
            });
            // Rows are ordered by UDI and reduced to serial, order number and result, with a
            // missing order number shown as empty.
            Assert.Equal("0001:SC-SPR:检验成功|0002:SC-SPR:检验成功|0009::码制错误", db.Scalar(db.Company,
                "SELECT GROUP_CONCAT(CONCAT_WS(':', RIGHT(udi, 4), IFNULL(sc_code, ''), result) ORDER BY udi SEPARATOR '|') FROM UDI_SC_CHECK_HIS WHERE udi LIKE '0106970000000116%' AND check_type = '抽检'"));
            // The report is written; opening it then fails under Mono (shell execute of a file), so the code reports that.
            Assert.StartsWith("生成Word文件时出错：", dialog);
            // The new report is the one file in the folder that was not there before the test
            // started.
            var report = new XWPFDocument(File.OpenRead(Directory.GetFiles(dir).Except(before).Single()));
            string Cell(string name) => report.Tables[0].Rows.Single(r => r.GetCell(0).GetText() == name).GetCell(1).GetText();
            // The pass rate is 2 of 3 actual samples: 0001 and 0002 passed and 0009 failed, giving
            // 66.67%.
            Assert.Equal("SC-SPR|3|2|3|66.67%", string.Join("|", new[] { "生产单单号", "本批次总产量", "计划抽检数量", "实际抽检数量", "抽检合格率" }.Select(Cell)));
            Assert.Equal(4, report.Tables.Count);
        }

        [Fact]
        public void ACodeWhoseSerialHoldsTheLettersNgIsCheckedAsACode()
        {
            // {0} is the serial to find and {1} the serial to write, so the same text both sets
            // NG02 and, in finally, puts 0002 back.
            const string Set = "UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_21 = '{1}', udi_udi_sc_detail_udi = CONCAT('0106970000000116112412011729113010K001', CHAR(29), '21{1}') WHERE udi_udi_sc_detail_code = 'SC-SPR' AND udi_udi_sc_detail_21 = '{0}'";
            db.Scalar(db.Company, string.Format(Set, "0002", "NG02"));
            try
            {
                WithPage(1, (page, camera) =>
                {
                    camera.StandardInput.WriteLine(Reply(Code, "NG02"));
                    // The page only hides its image viewer; it is closed here so the other tests find one of their own.
                    WaitFor(() => Application.OpenForms.OfType<CameraImageViewer>().Any(v => v.Visible));
                    Application.OpenForms.OfType<CameraImageViewer>().ToList().ForEach(v => v.Close());
                    // One list entry shows that the NG02 reply was taken as a code and not read as
                    // a failure marker.
                    WaitFor(() => Find<UIListBox>(page, "lbBarcode").Items.Count == 1);
                });
            }
            finally { db.Scalar(db.Company, string.Format(Set, "NG02", "0002")); }
        }

        [Fact]
        public void ACodeWhoseDiHasNoRecordIsLoggedAsFailed()
        {
            // Renames the DI record so the scanned DI finds none; finally renames it back even if
            // the page fails.
            const string Move = "UPDATE udi_download_di SET ZXXSDYCPBS = '{1}' WHERE ZXXSDYCPBS = '{0}'";
            db.Scalar(db.Company, string.Format(Move, "06970000000116", "06970000000999"));
            // The history count is taken first so the wait below knows when exactly one new row
            // has been written.
            int n = Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_check_his"));
            try
            {
                WithPage(1, (page, camera) =>
                {
                    camera.StandardInput.WriteLine(Reply(Code, "0001"));
                    WaitFor(() => Application.OpenForms.OfType<CameraImageViewer>().Any(v => v.Visible));
                    Application.OpenForms.OfType<CameraImageViewer>().ToList().ForEach(v => v.Close());
                    WaitFor(() => Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_check_his")) == n + 1);
                });
            }
            finally { db.Scalar(db.Company, string.Format(Move, "06970000000999", "06970000000116")); }
            // This runs after the DI record has been restored, and the newest row must be the
            // failed check of this read.
            Assert.Equal("检验失败", Convert.ToString(db.Scalar(db.Company, "SELECT udi_result FROM udi_check_his ORDER BY id DESC LIMIT 1")));
        }

        [Fact]
        public void AnEndOfMonthExpiryAndARecallAreShown()
        {
            // Rewrites serial 0003 with a new full code and sets its recall flag; finally writes
            // back the seeded code and flag 0.
            string set(string udi, int flag) => $"UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_udi = {udi}, callback_flag = {flag} WHERE udi_udi_sc_detail_code = 'SC-SPR' AND udi_udi_sc_detail_21 = '0003'";
            // The expiry 291100 has day 00, meaning the last day of November 2029.
            db.Scalar(db.Company, set("CONCAT('0106970000000116112412011729110010K001', CHAR(29), '210003')", 1));
            try
            {
                WithPage(1, (page, camera) =>
                {
                    string dialog = null;
                    Dialogs.When<Form>(f => { dialog = Find<Label>(f, "lblMessage").Text; Find<Button>(f, "btnOK").PerformClick(); }, f => f.GetType().Name == "UIMessageForm");
                    camera.StandardInput.WriteLine(Reply("0106970000000116112412011729110010K001\\x1d21", "0003"));
                    // Waits for either an unexpected message box or the eighth check item, so an
                    // error dialog ends the wait early and is then caught by Assert.Null.
                    WaitFor(() => dialog != null || Find<UIRichTextBox>(page, "TC").Text.Contains("第八项"));
                    Assert.Null(dialog);
                    // Day 00 of 2029-11 is shown as the 30th, the last day of that month.
                    Assert.Equal("2029年11月30日", Find<UILabel>(page, "C13").Text);
                    Assert.Contains("第八项。该产品为召回产品。", Find<UIRichTextBox>(page, "TC").Text);
                    WaitFor(() => Application.OpenForms.OfType<CameraImageViewer>().Any());
                    Application.OpenForms.OfType<CameraImageViewer>().ToList().ForEach(v => v.Close());
                });
            }
            finally
            {
                db.Scalar(db.Company, set("CONCAT('0106970000000116', CHAR(29), '11241201', CHAR(29), '1729113010K001', CHAR(29), '210003')", 0));
            }
        }

        [Fact]
        public void SizeAndCameraDialogsLeftUnchangedKeepTheOtherSettings() => WithPage(1, (page, camera) =>
        {
            foreach (var button in new[] { "尺寸设置", "TCP客户端配置" })
                foreach (var answer in new[] { "btnCancel", "btnOK" })
                {
                    Dialogs.When<UIEditForm>(f => Find<Button>(f, answer).PerformClick());
                    Find<UIButton>(page, button).PerformClick();
                    Assert.NotNull(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]);
                }
        });

        [Fact]
        public void ReadsOfTheWrongCountAreRefusedAndAGroupSeparatorBeforeAFixedFieldFailsItemFive()
        {
            // Two scans per read are expected, so a one-code reply is rejected with a dialog and
            // nothing is listed.
            WithPage(2, (page, camera) =>
            {
                string dialog = null;
                Dialogs.When<Form>(f => { dialog = Find<Label>(f, "lblMessage").Text; Find<Button>(f, "btnOK").PerformClick(); }, f => f.GetType().Name == "UIMessageForm");
                camera.StandardInput.WriteLine(Reply(Code, "0001"));
                WaitFor(() => dialog != null);
                Assert.Equal("扫码数量与预设值不一致！期望：2，实际：1", dialog);
                Assert.Empty(Find<UIListBox>(page, "lbBarcode").Items);

                // Two codes in one reply are joined by ';'; the second puts GS separators before
                // the fixed-length AIs 11 and 17, which fails item five.
                camera.StandardInput.WriteLine(Reply(Code, "0002") + ";" + Reply("0106970000000116\\x1d11241201\\x1d1729113010K001\\x1d21", "0003"));
                WaitFor(() => Find<UIListBox>(page, "lbBarcode").Items.Count == 2 && Find<UIRichTextBox>(page, "TC").Text.Contains("第五项"));
                Assert.Contains("第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求", Find<UIRichTextBox>(page, "TC").Text);
            });
        }
    }
}

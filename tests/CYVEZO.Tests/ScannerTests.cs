/*
 * Tests three screens by driving real forms on the UI thread through Ui.Run: the scanner port
 * settings form, the scanner test form fed from a child process, and the help page fed from rows
 * inserted into the auth database. Controls are located by designer name. Results are read back
 * from the controls, from the saved configuration file or from a dialog handler registered before
 * the action that opens the dialog.
 */
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    public class ScannerTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public ScannerTests(DbFixture db) { this.db = db; }

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has the name, so
        /// a renamed or duplicated designer control fails the test here.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Starts the serial scanner stand-in (stubs/devices/scanner.sh) at port; each line written to it is one scan.</summary>
        static Process Scanner(string port, [CallerFilePath] string here = "")
        {
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/scanner.sh")}\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            // Polls at most 50 times at 100 ms, about five seconds, for the port path to appear,
            // then returns the process whether or not it did.
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        [Fact]
        public void ScannerSettingSavesPortAndBaudRate() => Ui.Run(() =>
        {
            // Remembered so the settings can be written back at the end of the test, after it has
            // saved its own values.
            string oldPort = ConfigurationManager.AppSettings["ScannerPortName"], oldBaud = ConfigurationManager.AppSettings["ScannerBaudRate"];
            var form = new ScannerSetting();
            bool refreshed = false;
            form.Refresh += () => refreshed = true;
            form.Show();
            Find<UITextBox>(form, "uiTextBox_BaudRate").Text = "115200";
            // With only the baud rate filled in, the save is expected to fail: the tip shows the
            // failure text and Refresh is not raised.
            Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            Assert.Equal("配置失败", UIMessageTip.LastText);
            Assert.False(refreshed);

            var port = Find<UIComboBox>(form, "uiComboBox_PortName");
            // Clearing the selection first means the typed path, rather than a list item, becomes
            // the combo's text.
            port.SelectedIndex = -1;
            port.Text = "/tmp/cyvezo-scanner-2";
            Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            Assert.True(refreshed);
            // The file is opened afresh instead of going through the cached AppSettings, so the
            // asserts see what the form actually wrote to disk.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("/tmp/cyvezo-scanner-2", config.AppSettings.Settings["ScannerPortName"].Value);
            Assert.Equal("115200", config.AppSettings.Settings["ScannerBaudRate"].Value);

            config.AppSettings.Settings["ScannerPortName"].Value = oldPort;
            config.AppSettings.Settings["ScannerBaudRate"].Value = oldBaud;
            config.Save(ConfigurationSaveMode.Modified);
            // Without the refresh, later reads of AppSettings would keep the cached test values
            // instead of the restored ones.
            ConfigurationManager.RefreshSection("appSettings");
        });

        [Fact]
        public void ScannerTestShowsTheScannedCodeInItsParts() => Ui.Run(() =>
        {
            // The port comes from the configuration, so it depends on the settings restored by the
            // test above.
            using (var scanner = Scanner(ConfigurationManager.AppSettings["ScannerPortName"]))
            {
                var form = new ScannerTest();
                form.Show();
                scanner.StandardInput.WriteLine(@"01069012345678921725123110LOT1\x1d21SN001");
                scanner.StandardInput.Flush();
                var label = Find<UILabel>(form, "uiLabel1");
                // Pumps messages for at most about five seconds, until the label no longer shows
                // its designer text.
                for (int i = 0; i < 50 && label.Text == "uiLabel1"; i++) { Application.DoEvents(); Thread.Sleep(100); }
                // Each part is expected on its own line, prefixed by its code in parentheses, with
                // a trailing newline.
                Assert.Equal("(01)06901234567892\n(17)251231\n(10)LOT1\n(21)SN001\n", label.Text);
                form.Close();
                // Closing standard input ends the process's input; the wait is capped at five
                // seconds.
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
        });

        [Fact]
        public void ContactPageListsHelpDocumentsAndVideos() => Ui.Run(() =>
        {
            // Two files and two videos are inserted; only the rows named 联系客服 are expected on the
            // page, so the others check the filter.
            db.Scalar(db.Auth, "INSERT INTO udi_file (udi_file_name, udi_file_originalname, udi_file_url, udi_file_time) VALUES ('联系客服', '操作手册', '/tmp/操作手册.pdf', NOW()), ('资料', '内部资料', '/tmp/内部资料.pdf', NOW());"
                + "INSERT INTO udi_video (udi_video_name, udi_video_originalname, udi_video_url, udi_video_time) VALUES ('联系客服', '入门视频', 'videos/入门视频.mp4', NOW()), ('资料', '内部视频', 'videos/内部视频.mp4', NOW())");
            var page = new UDI_LXKF();
            page.Show();
            var files = Find<UIDataGridView>(page, "uiDataGridView1");
            Assert.Equal(new object[] { "操作手册" }, files.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["文件名称"].Value));
            Assert.Equal(new object[] { "入门视频" }, Find<UIDataGridView>(page, "uiDataGridView2").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["视频名称"].Value));

            string shown = null;
            // The handler is registered before the double-click so it is in place when the preview
            // form opens; it records the title and path, then closes the form.
            Dialogs.When<UDI_FilePreviewForm>(f => { shown = f.Text + " " + Find<UITextBox>(f, "uiTextBox1").Text; f.Close(); });
            files.Rows[0].Selected = true;
            // The row is selected and the private handler is then called through reflection with
            // cell (0, 0), as a double-click would.
            typeof(UDI_LXKF).GetMethod("uiDataGridView1_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { files, new DataGridViewCellEventArgs(0, 0) });
            Assert.Equal("操作手册 /tmp/操作手册.pdf", shown);
            page.Close();
        });
    }
}

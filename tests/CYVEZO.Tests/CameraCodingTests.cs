/*
 * Exercises the camera coding page: codes are imported from a CSV in the temp folder, sent to a
 * coder and checked by a camera, with inkjet.py answering as both devices on the ports named in
 * the settings. Every test runs on the UI thread, and the constructor logs in before each test
 * because xUnit builds a new instance per test. Message texts are gathered through Dialogs.Said,
 * called just before the clicks whose messages are counted.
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
    /// <summary>相机喷码 (IMPORT_BARCODE_FOR_CAMERA_PAGE, from UDI生成) with the coder/camera stand-in stubs/devices/inkjet.py.</summary>
    public class CameraCodingTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;

        public CameraCodingTests(DbFixture db) { this.db = db; Ui.Run(() => Assert.True(Dialogs.LogIn("admin", "123456").IsLogin)); }

        /// <summary>
        /// Searches all nested controls; Single fails the test unless exactly one control has the
        /// name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Waits at most 5 s (100 rounds of 50 ms) and asserts nothing; each caller checks the
        /// state afterwards.
        /// </summary>
        static void Until(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); } }

        /// <summary>
        /// Passes the coder and camera ports and BAD to the script and waits for its ready line
        /// before going on.
        /// </summary>
        static Process Devices(string coder, string camera, [CallerFilePath] string here = "")
        {
            var p = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/inkjet.py")}\" {coder} {camera} BAD") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Equal("ready", p.StandardOutput.ReadLine());
            return p;
        }

        [Fact]
        public void ImportedCodesAreCodedFromTheCoderTemplateAndTheCameraReadsMarkThemCoded() => Ui.Run(() =>
        {
            string csv = Path.Combine(Path.GetTempPath(), "cam-batch1.csv"), gs = "\u001D";
            // Three codes: the first with two extra separated parts, the third containing BAD, the
            // one the camera is expected not to read.
            File.WriteAllLines(csv, new[] { "010697000000001021S001" + gs + "91X1" + gs + "92Y1", "010697000000001021S002", "010697000000001021BAD3" });
            string coder = ConfigurationManager.AppSettings["csvcam_output_port1"], camera = ConfigurationManager.AppSettings["csvcam_input_port2"];
            var devices = Devices(coder, camera);
            try
            {
                var page = new IMPORT_BARCODE_FOR_CAMERA_PAGE();
                page.Show();
                Dialogs.ChooseFile(csv);
                Find<UISymbolButton>(page, "btnImport").PerformClick();
                Assert.Equal(3, Find<UIListBox>(page, "lb2").Items.Count);

                Find<UIRadioButton>(page, "rb2").Checked = true;
                Find<UITextBox>(page, "txtIP2").Text = "127.0.0.1";
                Find<UIComboBox>(page, "cbPort").Text = camera;
                Find<UISymbolButton>(page, "btnPort").PerformClick();
                Find<UITextBox>(page, "txtIP").Text = "127.0.0.1";
                Find<UITextBox>(page, "txtPort").Text = coder;
                // Gives the camera connection opened by btnPort 200 ms and runs pending UI
                // messages before coding starts.
                Thread.Sleep(200);
                Application.DoEvents();
                var said = Dialogs.Said();
                Find<UISymbolButton>(page, "btnPrint3").PerformClick();
                // Two codes must end up coded in lb1 and one message must report the unread code,
                // which stays in lb2; only two rows of the file, named without its extension, are
                // marked printed.
                Until(() => Find<UIListBox>(page, "lb1").Items.Count == 2 && said.Count == 1);
                Assert.Equal(new[] { "未扫到条码内容！NG" }, said);
                Assert.Equal("010697000000001021BAD3", Assert.Single(Find<UIListBox>(page, "lb2").Items.Cast<string>()));
                Assert.Equal("2", Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM IMPORT_BARCODE_FOR_CAMERA_DETAIL WHERE file_name = 'cam-batch1' AND is_print = 1")));
                page.Close();
            }
            finally { devices.Kill(); }
        });

        [Fact]
        public void CodingWithTheCoderOfflineShowsTheErrorOncePerButton() => Ui.Run(() =>
        {
            // The coder setting is saved first and restored in finally, since the page may store
            // the port typed into txtPort.
            string csv = Path.Combine(Path.GetTempPath(), "cam-offline.csv"), old = ConfigurationManager.AppSettings["csvcam_output_port1"];
            File.WriteAllLines(csv, new[] { "010697000000001021U001", "010697000000001021U002" });
            var page = new IMPORT_BARCODE_FOR_CAMERA_PAGE();
            page.Show();
            Dialogs.ChooseFile(csv);
            Find<UISymbolButton>(page, "btnImport").PerformClick();
            Find<UITextBox>(page, "txtIP").Text = "127.0.0.1";
            Find<UITextBox>(page, "txtPort").Text = "1"; // nothing listens there
            Find<UIComboBox>(page, "cbPort").Text = "/tmp/cam-nocamera";
            var said = Dialogs.Said();
            try
            {
                Find<UISymbolButton>(page, "btnPrint2").PerformClick();
                Find<UISymbolButton>(page, "btnPrint3").PerformClick();
            }
            finally { Labels.SetSetting("csvcam_output_port1", old); }
            // Each of the two coding buttons shows the connection error once, two messages in all.
            Assert.Equal(2, said.Count);
            page.Close();
        });

        [Fact]
        public void FileWithARepeatedCodeIsRefusedWholeAndCanBeImportedOnceMended() => Ui.Run(() =>
        {
            string csv = Path.Combine(Path.GetTempPath(), "cam-twice.csv");
            // A file repeating one code is refused as a whole with a single 导入失败！ message;
            // rewritten with the code once, it imports without another message and lb2 holds just
            // that code.
            File.WriteAllLines(csv, new[] { "010697000000001021T001", "010697000000001021T001" });
            var page = new IMPORT_BARCODE_FOR_CAMERA_PAGE();
            page.Show();
            var said = Dialogs.Said();
            Dialogs.ChooseFile(csv);
            Find<UISymbolButton>(page, "btnImport").PerformClick();
            Assert.StartsWith("导入失败！", Assert.Single(said));
            File.WriteAllLines(csv, new[] { "010697000000001021T001" });
            Dialogs.ChooseFile(csv);
            Find<UISymbolButton>(page, "btnImport").PerformClick();
            Assert.Single(said);
            Assert.Equal("010697000000001021T001", Assert.Single(Find<UIListBox>(page, "lb2").Items.Cast<string>()));
            page.Close();
        });
    }
}

/*
 * Holds the shared Labels helpers and the RFID scan test. Labels seeds order SC-R with two UDIs
 * and a template marked 已审核. It also reads the job files that appear in the print folder, finds
 * controls by name, raises protected event methods through reflection, tests whether a grid cell
 * is painted and rewrites app settings. The test starts the reader script as a python3 process and
 * points rfid_reader_address at the port the script prints. It then writes hex tags to the
 * script's input and checks that RFID_SCAN lists each UDI once with its scan count and prints one
 * label per distinct tag.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>Label data of one order (SC-R) with two UDIs, a template, and what the DevExpress stand-in prints.</summary>
    static class Labels
    {
        public const string Udi1 = "0106970000000017112401051726010410B001\u001d210001", Udi2 = "0106970000000017112401051726010410B001\u001d210002";

        public static void Seed(DbFixture db, string template)
        {
            // The order is inserted once per database, so several test classes can call Seed. Each
            // template name is added once through INSERT IGNORE.
            if (Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_udi_sc WHERE udi_udi_sc_code = 'SC-R'")) == 0)
                db.Scalar(db.Company, "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_CPMCTYMC, udi_udi_sc_GGXH) VALUES ('SC-R', '06970000000017', '注射器', 'A型');"
                    + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES "
                    + "('SC-R', '06970000000017', '2024-01-05', '2026-01-04', 'B001', '0001', CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210001')),"
                    + "('SC-R', '06970000000017', '2024-01-05', '2026-01-04', 'B001', '0002', CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210002'))");
            db.Scalar(db.Company, "INSERT IGNORE INTO dtemplate (id, data, DName, createTime, updateTime, shstus) VALUES ('" + template + "', '<XtraReportsLayoutSerializer DisplayName=\"" + template + "\" />', '" + template + "', NOW(), NOW(), '已审核')");
        }

        static string Dir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");

        public static string[] Printed() => Directory.Exists(Dir) ? Directory.GetFiles(Dir) : new string[0];

        public static string[] PrintedSince(string[] before) => Printed().Except(before).OrderBy(f => f).Select(File.ReadAllText).ToArray();

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Finds a non-public instance method whose single parameter has e's runtime type, then
        /// invokes it. For example, OnKeyDown takes KeyEventArgs.
        /// </summary>
        public static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>A left click in the middle of a cell, through the grid's own mouse path.</summary>
        public static void Click(DataGridView grid, int column, int row)
        {
            var rect = grid.GetCellDisplayRectangle(column, row, false);
            // The point is the centre of the cell's displayed rectangle, e.g. X + Width / 2.
            var click = new MouseEventArgs(MouseButtons.Left, 1, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0);
            Raise(grid, "OnMouseDown", click);
            Raise(grid, "OnMouseUp", click);
        }

        public static void Pick(UIComboDataGridView box, string value)
        {
            // Selects the row whose 名称 equals value, then raises a double click on it, which is
            // how the tests make the choice.
            int i = box.DataGridView.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["名称"].Value) == value).Index;
            box.DataGridView.SelectedIndex = i;
            Raise(box.DataGridView, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, i));
        }

        /// <summary>Whether the grid draws anything inside a cell (Mono leaves out a text taller than its cell).</summary>
        public static bool Drawn(DataGridView grid, int row, string column)
        {
            var cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            using (var bmp = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
                // Samples the cell with 3 pixels trimmed from each side, so borders and grid lines
                // don't count. More than one distinct colour means something was drawn.
                return Enumerable.Range(cell.Left + 3, cell.Width - 6).SelectMany(x => Enumerable.Range(cell.Top + 3, cell.Height - 6).Select(y => bmp.GetPixel(x, y))).Distinct().Count() > 1;
            }
        }

        public static void SetSetting(string key, string value)
        {
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing before adding replaces any value. A null value leaves the key removed,
            // which restores a setting that was absent before.
            cfg.AppSettings.Settings.Remove(key);
            if (value != null) cfg.AppSettings.Settings.Add(key, value);
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }

    // RFID扫描打印 (RFID_SCAN, 413) reading tags from the reader stand-in stubs/devices/rfid.py.
    public class RfidScanTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public RfidScanTests(DbFixture db) { this.db = db; }

        /// <summary>
        /// The compiler fills in this source file's path, so the script is found relative to the
        /// source tree.
        /// </summary>
        static string Here([CallerFilePath] string here = "") => here;

        /// <summary>
        /// Writes each ASCII byte as two upper-case hex digits, e.g. "21" becomes "3231" and the GS
        /// becomes 1D.
        /// </summary>
        static string Hex(string s) => string.Concat(Encoding.ASCII.GetBytes(s).Select(b => b.ToString("X2")));

        [Fact]
        public void EachNewTagPrintsOneLabelWithTheChosenTemplate()
        {
            Labels.Seed(db, "RFID标签");
            const string undated = "010697000000001710B009\u001d210009"; // a record without production and expiry dates
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) "
                + "VALUES ('SC-N', '06970000000017', 'B009', '0009', CONCAT('010697000000001710B009', CHAR(29), '210009'))");
            var reader = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Path.GetDirectoryName(Here()), "../../stubs/devices/rfid.py")}\" 0")
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            string old = ConfigurationManager.AppSettings["rfid_reader_address"];
            // The script's first output line is taken as the port to connect to.
            Labels.SetSetting("rfid_reader_address", "127.0.0.1:" + reader.StandardOutput.ReadLine());
            var before = Labels.Printed();
            try
            {
                Ui.Run(() =>
                {
                    Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
                    var form = new RFID_SCAN();
                    form.Show();
                    Application.DoEvents();
                    Labels.Pick(Labels.Find<UIComboDataGridView>(form, "cbModule"), "RFID标签");
                    Labels.Find<UISymbolButton>(form, "btnStart").PerformClick();
                    // Udi1 is sent twice, so the repeat should raise its row's scan count to 2
                    // rather than add a row.
                    foreach (var udi in new[] { Labels.Udi1, Labels.Udi1, Labels.Udi2, undated }) reader.StandardInput.WriteLine(Hex(udi));
                    reader.StandardInput.Flush();
                    var grid = Labels.Find<UIDataGridView>(form, "udv1");
                    Func<bool> done = () => grid.Rows.Count == 3 && Convert.ToInt32(grid.Rows[0].Cells["扫码次数"].Value) == 2;
                    // Tags arrive from another process, so messages are pumped every 50 ms for up
                    // to 20 seconds until three rows exist.
                    for (var until = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
                    Assert.True(done());
                    Assert.Equal(Labels.Udi2, grid.Rows[1].Cells["UDI"].Value);
                    // Drawn checks that the UDI text, GS included, is actually painted in its
                    // cell.
                    Assert.True(Labels.Drawn(grid, 1, "UDI")); // with its GS
                    Labels.Find<UISymbolButton>(form, "btnStop").PerformClick();
                    form.Close();
                });
            }
            finally
            {
                // Kills the reader and puts back the old setting even when the UI part fails.
                reader.Kill();
                Labels.SetSetting("rfid_reader_address", old);
            }
            var printed = Labels.PrintedSince(before);
            // There are three jobs, one per distinct tag, so the repeated Udi1 printed nothing
            // more.
            Assert.Equal(3, printed.Length);
            Assert.All(printed, p => Assert.StartsWith("report=RFID标签\r\n", p));
            Assert.Contains("UDI码=0106970000000017112401051726010410B001#210001\r\n", printed[0]);
            Assert.Contains("UDI码=0106970000000017112401051726010410B001#210002\r\n", printed[1]);
            Assert.Contains("UDI码=010697000000001710B009#210009\r\n", printed[2]);
            foreach (var column in new[] { "生产日期(yyyy.MM.dd)", "生产日期(yyyy-MM-dd)", "生产日期(年月日)", "失效日期(yyyy.MM.dd)", "失效日期(yyyy-MM-dd)", "失效日期(年月日)" })
                Assert.Contains("\n" + column + "=\r\n", printed[2]);
            // Each SC-R row gets reprint count 1, and the three prints are logged under RFID扫码打印.
            Assert.Equal("1,1", Convert.ToString(db.Scalar(db.Company, "SELECT GROUP_CONCAT(udi_udi_sc_detail_reprint_count ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = 'SC-R'")));
            Assert.Equal("3", Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_log WHERE page_name = 'RFID扫码打印'")));
        }
    }
}

/*
 * Drives the packing pages with real scans and checks what they store or show. Each test seeds
 * label rows and package relations in the company database with direct SQL. It then shows a page
 * and writes codes to a bash script listening on the test port, pumping the message loop until the
 * page reacts. Finally it checks parent links, history rows, logs, exported workbooks or shown
 * tips. The constructor points the settings at the fixture database, the admin user and the test
 * port before any page is built, and Dispose restores the port. Scan, ScanTip and Until never fail
 * on timeout, so tests assert afterwards and some retry a scan.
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
using NPOI.XSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 包装关联 (UDI_BIND, 201), 扫码关联 (UDI_SMGL, 202), 关联查询 (UDI_BIND_HIS, 203) and the dialogs they open:
    // VIEW_BIND_HIS, PACK_EXPORT, PACK_SPLIT; scans come from the serial scanner stand-in stubs/devices/scanner.sh.
    public class PackingTests : IClassFixture<DbFixture>, IDisposable
    {
        /// <summary>
        /// Both DIs are 14 digits and Lot is 20 characters. Seed's fixed offsets (DI at 2, batch at
        /// 34) rely on exactly this layout, so Code(Inner, "A1") puts the group separator at index
        /// 36.
        /// </summary>
        const string Inner = "06970000000048", Outer = "16970000000045", Other = "06970000000055", Lot = "112401051726010410L1";
        const string Port = "/tmp/cyvezo-scanner-packing";
        readonly DbFixture db;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the configured port
        /// before the constructor overwrites it with Port.
        /// </summary>
        readonly string oldPort = ConfigurationManager.AppSettings["ScannerPortName"];

        /// <summary>
        /// xUnit builds a new instance for each test, so every test rewrites these settings; both
        /// company connection settings point at the same fixture database.
        /// </summary>
        public PackingTests(DbFixture db)
        {
            this.db = db;
            foreach (var key in new[] { "udi_cer_company_sqlconnection", "udi_cer_company_sqlconnection_erp" }) Labels.SetSetting(key, db.Company);
            Labels.SetSetting("UserName", "admin");
            Labels.SetSetting("ScannerPortName", Port);
        }

        /// <summary>
        /// Only the scanner port is put back; the connection and user settings stay pointed at the
        /// fixture.
        /// </summary>
        public void Dispose() => Labels.SetSetting("ScannerPortName", oldPort);

        /// <summary>
        /// For example, Code(Inner, "A1") is "01", the DI, the 20-character lot, the group
        /// separator, then "21A1"; a different lot can be passed for batch tests.
        /// </summary>
        static string Code(string di, string sn, string lot = Lot) => "01" + di + lot + "\u001d21" + sn;

        // Label rows (code, its parent or null) in udi_udi_sc_detail.
        void Seed(params string[] codeAndParent)
        {
            // Arguments are read in pairs, so an odd count throws on the missing parent. For
            // Code(Inner, "A1") the DI column gets characters 2 to 15, the batch column the two
            // characters at 34 and 35 ("L1"), and the serial column everything after the separator
            // and its "21" ("A1"). A code without the separator makes IndexOf return -1 and
            // Substring throw, which is why serial-less codes are inserted by hand in the tests.
            for (int i = 0; i < codeAndParent.Length; i += 2)
            {
                string c = codeAndParent[i], p = codeAndParent[i + 1];
                db.Scalar(db.Company, $"INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_01, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent) VALUES ('{c.Substring(2, 14)}', '{c.Substring(34, c.IndexOf('\u001d') - 34)}', '{c.Substring(c.IndexOf('\u001d') + 3)}', '{c}', {(p == null ? "NULL" : "'" + p + "'")})");
            }
        }

        /// <summary>
        /// A NULL parent reads as "" because Convert.ToString turns DBNull into an empty string, so
        /// unlinked codes are asserted against "".
        /// </summary>
        string Parent(string code) => Convert.ToString(db.Scalar(db.Company, $"SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = '{code}'"));

        static Process Scanner([CallerFilePath] string here = "")
        {
            // The script path is resolved from this source file's own location through
            // CallerFilePath. Stdin is redirected because Scan writes each code to it as a line.
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/scanner.sh")}\" \"{Port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            // Waits at most 50 × 100 ms = 5 s for the script to create the port path, then returns
            // either way.
            for (int i = 0; i < 50 && !File.Exists(Port); i++) Thread.Sleep(100);
            return p;
        }

        /// <summary>
        /// Polls done up to 80 times at 100 ms, about 8 s, pumping the message loop with DoEvents
        /// each round. This lets serial events, timers and dialogs on the UI thread run; on timeout
        /// it simply returns.
        /// </summary>
        static void Until(Func<bool> done) { for (int i = 0; i < 80 && !done(); i++) { Application.DoEvents(); Thread.Sleep(100); } }

        static void Scan(Process scanner, string code, Func<bool> done)
        {
            // Pumps about half a second before writing, so the page can settle after the previous
            // step before the next code arrives.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(100); }
            // The separator goes out as the four literal characters \x1d, keeping the stdin line
            // printable.
            scanner.StandardInput.WriteLine(code.Replace("\u001d", @"\x1d"));
            scanner.StandardInput.Flush();
            Until(done);
        }

        static Form[] Tips() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "UITipForm").ToArray();

        // Scans code and returns the tip the page shows.
        static string ScanTip(Process scanner, string code)
        {
            // Tips already open are remembered so a tip left from an earlier scan is not taken for
            // this one; the result is null if no new tip appears within Until's wait.
            var old = Tips();
            Scan(scanner, code, () => Tips().Except(old).Any());
            return Tips().Except(old).FirstOrDefault()?.Text;
        }

        // Answers every message dialog with OK and keeps in said what it said, until disposed.
        static IDisposable Answer(List<string> said)
        {
            // HashSet.Add returns false for a form already seen, so each dialog is recorded and
            // clicked once even if it is still open on the next tick.
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it only answers while messages are
            // pumped, such as inside Scan's DoEvents or a modal dialog's loop; disposing the
            // returned timer stops the answering.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "UIMessageForm" && seen.Add(f)).ToList())
                {
                    said.Add(f.Controls.Find("lblMessage", true)[0].Text);
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        // Inner level 1 (indicator 0, two a package), outer level 2 (indicator 1, one).
        static void Levels(Form page)
        {
            // The level-1 quantity of 2 matches BZNHXYJCPBSSL = 2 that the tests insert into
            // udi_di_devicepackage, so two inner scans fill one package.
            foreach (var (dj, zsf, sl) in new[] { (1, 0, 2), (2, 1, 1) })
            {
                Labels.Find<UIIntegerUpDown>(page, "txtdengji").Value = dj;
                Labels.Find<UIIntegerUpDown>(page, "txtzsf").Value = zsf;
                Labels.Find<UIIntegerUpDown>(page, "txtshuliang").Value = sl;
                Labels.Find<UIButton>(page, "btnok").PerformClick();
            }
            Labels.Find<UIButton>(page, "btnokok").PerformClick();
        }

        /// <summary>
        /// Turns each row into its cell texts, mapping '?' back to the group separator so exported
        /// codes compare equal to codes built by Code; every row up to LastRowNum must exist, as a
        /// missing row makes GetRow return null and this throw.
        /// </summary>
        static string[][] Sheet(NPOI.SS.UserModel.ISheet sheet) =>
            Enumerable.Range(0, sheet.LastRowNum + 1).Select(i => sheet.GetRow(i).Cells.Select(c => c.ToString().Replace('?', '\u001d')).ToArray()).ToArray();

        /// <summary>
        /// Takes the most recently written Book*.xlsx in the temp folder's Excel directory, i.e.
        /// the export the preceding click produced, and opens its sheet 信息表.
        /// </summary>
        static NPOI.SS.UserModel.ISheet LastBook() =>
            new XSSFWorkbook(new DirectoryInfo(Path.Combine(Path.GetTempPath(), "Excel")).GetFiles("Book*.xlsx").OrderBy(f => f.LastWriteTimeUtc).Last().FullName).GetSheet("信息表");

        [Fact]
        public void PackingBindsTheScannedInnerCodesToTheOuterCode() => Ui.Run(() =>
        {
            string a1 = Code(Inner, "A1"), a2 = Code(Inner, "A2"), p1 = Code(Outer, "P1");
            // The three codes start unlinked; the relation row says two Inner codes go into one
            // Outer package.
            Seed(a1, null, a2, null, p1, null);
            db.Scalar(db.Company, $"INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('{Inner}', '{Outer}', '{Inner}', 2)");
            using (var scanner = Scanner())
            {
                var page = new UDI_BIND();
                page.Show();
                Levels(page);
                Scan(scanner, a1, () => Labels.Find<UITextBox>(page, "TextBox3").Text == a1);
                if (Labels.Find<UITextBox>(page, "TextBox3").Text != a1) Scan(scanner, a1, () => Labels.Find<UITextBox>(page, "TextBox3").Text == a1); // the first scan after a port opens is sometimes lost on the pty
                Scan(scanner, a2, () => Labels.Find<UITextBox>(page, "TextBox3").Text == a2);
                if (Labels.Find<UITextBox>(page, "TextBox3").Text != a2) Scan(scanner, a2, () => Labels.Find<UITextBox>(page, "TextBox3").Text == a2);
                // The outer code scanned after two inner ones completes the level-1 package, so
                // the page links both and shows its success tip.
                Assert.Equal("关联成功！", ScanTip(scanner, p1));
                Assert.Equal(p1, Parent(a1));
                Assert.Equal(p1, Parent(a2));
                // The linking user comes from the UserName setting the constructor set to admin;
                // the log must hold exactly one row for the outer code prefixed with UDI.
                Assert.Equal("admin", Convert.ToString(db.Scalar(db.Company, $"SELECT udi_udi_sc_detail_glr FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = '{a1}'")));
                Assert.Equal(1L, Convert.ToInt64(db.Scalar(db.Company, $"SELECT COUNT(*) FROM udi_log WHERE detail = 'UDI{p1}'")));

                string[] history = null, detail = null;
                // Registered before the button click that opens the dialog. It reads each history
                // row as parent/user and selects the first row so the detail grid fills for it;
                // then it closes the dialog.
                Dialogs.When<VIEW_BIND_HIS>(f =>
                {
                    var grid = Labels.Find<UIDataGridView>(f, "udv");
                    history = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "/" + r.Cells[2].Value).ToArray();
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    detail = Labels.Find<UIDataGridView>(f, "udvDetail").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).OrderBy(x => x).ToArray();
                    f.Close();
                });
                Labels.Find<UIButton>(page, "btnViewBindHis").PerformClick();
                Assert.Equal(new[] { p1 + "/admin" }, history);
                Assert.Equal(new[] { a1, a2 }, detail);
                page.Close();
            }
        });

        // A history the database refuses (an outer code longer than bind_his.udi_parent holds) is reported, not shown as bound.
        [Fact]
        public void PackingReportsABindingHistoryThatCannotBeSaved() => Ui.Run(() =>
        {
            db.Scalar(db.Company, $"INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('{Inner}', '{Outer}', '{Inner}', 2)");
            var said = new List<string>();
            using (Answer(said))
            using (var scanner = Scanner())
            {
                // Serial prefixes R and S keep the two pages' seeded codes distinct in the shared
                // database.
                foreach (var (page, sn) in new[] { ((Form)new UDI_BIND(), "R"), (new UDI_SMGL(), "S") })
                {
                    string a = Code(Inner, sn + "1"), b = Code(Inner, sn + "2"), p = Code(Outer, sn + "0000000000000000001");
                    Seed(a, null, b, null, p, null);
                    page.Show();
                    Levels(page);
                    var text = Labels.Find<UITextBox>(page, "TextBox3");
                    // a is offered twice, but each scan is skipped once the text box already shows
                    // that code.
                    foreach (var c in new[] { a, a, b }) if (text.Text != c) Scan(scanner, c, () => text.Text == c); // the first scan after a port opens is sometimes lost on the pty
                    int before = said.Count;
                    // before separates this scan's message from earlier ones; exactly one new
                    // message must arrive, and it must be the error report.
                    Scan(scanner, p, () => said.Count > before);
                    Assert.StartsWith("关联出错：", said.Skip(before).Single());
                    page.Close();
                }
            }
        });

        // An inner code without serial number (AI 21) fills the whole package; its history holds it once.
        // The outer code carries a link in AI 91, whose colon is part of the code.
        [Fact]
        public void PackingKeepsTheHistoryOfACodeWithoutSerial() => Ui.Run(() =>
        {
            db.Scalar(db.Company, $"INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('{Inner}', '{Outer}', '{Inner}', 2)");
            using (var scanner = Scanner())
            {
                // Lot suffixes N1 and N2 keep each page's codes apart.
                foreach (var (page, lot) in new[] { ((Form)new UDI_BIND(), "112401051726010410N1"), (new UDI_SMGL(), "112401051726010410N2") })
                {
                    // a has no group separator, so Seed cannot parse it; both rows are inserted by
                    // hand with only the full code.
                    string a = "01" + Inner + lot, p = "01" + Outer + lot + "\u001d91http://a.cn";
                    db.Scalar(db.Company, $"INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi) VALUES ('{a}'), ('{p}')");
                    page.Show();
                    Levels(page);
                    var text = Labels.Find<UITextBox>(page, "TextBox3");
                    // At most two attempts; the loop stops as soon as the text box shows a.
                    for (int i = 0; i < 2 && text.Text != a; i++) Scan(scanner, a, () => text.Text == a); // the first scan after a port opens is sometimes lost on the pty
                    // A single serial-less inner code is enough for the page to accept the outer
                    // code.
                    Assert.Equal("关联成功！", ScanTip(scanner, p));
                    Assert.Equal(p, Parent(a));
                    // GROUP_CONCAT over the history detail must give a alone, not a listed once
                    // per slot of the package.
                    Assert.Equal(a, Convert.ToString(db.Scalar(db.Company, $"SELECT GROUP_CONCAT(d.udi) FROM bind_his h JOIN bind_his_detail d ON d.bind_id = h.bind_id WHERE h.udi_parent = '{p}'")));
                    db.Scalar(db.Company, $"DELETE h, d FROM bind_his h JOIN bind_his_detail d ON d.bind_id = h.bind_id WHERE h.udi_parent = '{p}'"); // 包装关联's history list in the first test holds its own pack only
                    page.Close();
                }
            }
        });

        // Clearing the levels in the middle of a pack (here one filled by a code without serial) starts the next pack afresh.
        [Fact]
        public void PackingStartsAfreshAfterTheLevelsAreCleared() => Ui.Run(() =>
        {
            db.Scalar(db.Company, $"INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('{Inner}', '{Outer}', '{Inner}', 2)");
            using (Answer(new List<string>()))
            using (var scanner = Scanner())
            {
                foreach (var (page, sn) in new[] { ((Form)new UDI_BIND(), "E"), (new UDI_SMGL(), "F") })
                {
                    // n has no separator and no serial; its lot part ends with sn, so each page's
                    // n differs as well.
                    string n = "01" + Inner + "112401051726010410" + sn, a = Code(Inner, sn + "1"), b = Code(Inner, sn + "2"), p = Code(Outer, sn + "0");
                    Seed(a, null, b, null, p, null);
                    db.Scalar(db.Company, $"INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi) VALUES ('{n}')");
                    page.Show();
                    Levels(page);
                    var text = Labels.Find<UITextBox>(page, "TextBox3");
                    for (int i = 0; i < 2 && text.Text != n; i++) Scan(scanner, n, () => text.Text == n); // the first scan after a port opens is sometimes lost on the pty
                    // n was scanned before this click; the levels are then defined again and a
                    // fresh pack of a and b follows.
                    Labels.Find<UIButton>(page, "btnokok").PerformClick();
                    Levels(page);
                    Scan(scanner, a, () => text.Text == a);
                    Scan(scanner, b, () => text.Text == b);
                    Assert.Equal("关联成功！", ScanTip(scanner, p));
                    // n must stay unlinked: its parent reads as "" while a and b both point at p.
                    Assert.Equal(p + "|" + p + "|", Parent(a) + "|" + Parent(b) + "|" + Parent(n));
                    db.Scalar(db.Company, $"DELETE h, d FROM bind_his h JOIN bind_his_detail d ON d.bind_id = h.bind_id WHERE h.udi_parent = '{p}'"); // as above
                    page.Close();
                }
            }
        });

        [Fact]
        public void PackingRefusesUnknownBoundAndForeignInnerCodes() => Ui.Run(() =>
        {
            // bound is seeded with a parent (an outer code never seeded as its own row). otherLot
            // shares the DI but has a different lot, and otherDi has another DI. All but bound
            // start unlinked.
            string a3 = Code(Inner, "A3"), bound = Code(Inner, "A4"), otherLot = Code(Inner, "B1", "112401051726010410L2"), otherDi = Code(Other, "C1"), p2 = Code(Outer, "P2");
            Seed(a3, null, bound, Code(Outer, "P9"), otherLot, null, otherDi, null, p2, null);
            db.Scalar(db.Company, $"INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('{Inner}', '{Outer}', '{Inner}', 2)");
            var said = new List<string>();
            using (Answer(said))
            using (var scanner = Scanner())
            {
                // A new page for each foreign code, so each run starts from a pack holding only
                // a3.
                foreach (var foreign in new[] { otherLot, otherDi })
                {
                    var page = new UDI_BIND();
                    page.Show();
                    Levels(page);
                    var text = Labels.Find<UITextBox>(page, "TextBox3");
                    Scan(scanner, a3, () => text.Text == a3);
                    if (text.Text != a3) Scan(scanner, a3, () => text.Text == a3); // the first scan after a port reopens is sometimes lost on the pty
                    // The unknown and already-bound codes are checked only once, each refused with
                    // its own tip.
                    if (foreign == otherLot)
                    {
                        Assert.Equal("该码不存在！", ScanTip(scanner, Code(Inner, "X9")));
                        Assert.Equal("该一级码已关联！", ScanTip(scanner, bound));
                    }
                    Scan(scanner, foreign, () => text.Text == foreign);
                    if (text.Text != foreign) Scan(scanner, foreign, () => text.Text == foreign);
                    int before = said.Count;
                    // The refusal comes as a message dialog, which Answer clicks and records.
                    Scan(scanner, p2, () => said.Count > before);
                    page.Close();
                }
                // Messages arrive in loop order: a lot mismatch for otherLot, then a missing
                // package relation for otherDi, each naming the outer and inner code on separate
                // lines.
                Assert.Equal(new[] { "PI格式不一致！\n二级码：" + p2 + "\n一级码：" + otherLot, "DI不存在上下级包装关系！\n二级码：" + p2 + "\n一级码：" + otherDi }, said);
            }
            // Neither refusal links any code or writes a binding history for p2.
            Assert.Equal("", Parent(a3) + Parent(otherLot) + Parent(otherDi));
            Assert.Equal(0L, Convert.ToInt64(db.Scalar(db.Company, $"SELECT COUNT(*) FROM bind_his WHERE udi_parent = '{p2}'")));
        });

        [Fact]
        public void ScanBindingListsExportsAndSplitsAPackage() => Ui.Run(() =>
        {
            string p3 = Code(Outer, "P3"), a5 = Code(Inner, "A5"), a6 = Code(Inner, "A6");
            // Seeded already linked, so the page only has to look the package up.
            Seed(a5, p3, a6, p3);
            using (var scanner = Scanner())
            {
                var page = new UDI_SMGL();
                page.Show();
                // The code is typed into the text box directly; uiButton1 then shows the parent as
                // the single root with the children below it.
                Labels.Find<UITextBox>(page, "TextBox3").Text = a6;
                Labels.Find<UIButton>(page, "uiButton1").PerformClick();
                var root = Labels.Find<UITreeView>(page, "listBox1").Nodes.Cast<TreeNode>().Single();
                Assert.Equal(p3, root.Text);
                Assert.Equal(new[] { a5, a6 }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(x => x));

                // Each data row of the export has an empty first cell, then the parent, then the
                // child, which gives the leading slash after joining.
                Labels.Find<UIButton>(page, "uiButton2").PerformClick();
                var rows = Sheet(LastBook());
                Assert.Equal(new[] { "上级码", "UDI码", "下级码" }, rows[0]);
                Assert.Equal(new[] { "/" + p3 + "/" + a5, "/" + p3 + "/" + a6 }, rows.Skip(1).Select(r => string.Join("/", r)).OrderBy(x => x));

                string[] listed = null;
                Dialogs.When<PACK_SPLIT>(f =>
                {
                    var list = Labels.Find<UIListBox>(f, "lbBarcodeList");
                    // Scanning the outer code inside the split dialog lists its two children.
                    Scan(scanner, p3, () => list.Items.Count == 2);
                    listed = list.Items.Cast<object>().Select(Convert.ToString).ToArray();
                    Labels.Find<UISymbolButton>(f, "btnSplit").PerformClick();
                    f.Close();
                });
                Labels.Find<UIButton>(page, "btnSplitPackRelation").PerformClick();
                Assert.Equal(new[] { a5, a6 }, listed);
                page.Close();
            }
            // Splitting clears both parents and logs one entry for the outer code under page name
            // 解除包装关系.
            Assert.Equal("", Parent(a5) + Parent(a6));
            Assert.Equal(1L, Convert.ToInt64(db.Scalar(db.Company, $"SELECT COUNT(*) FROM udi_log WHERE page_name = '解除包装关系' AND detail = 'UDI{p3}'")));
        });

        [Fact]
        public void BindingQueryShowsTheTreeOfAScannedCodeAndExportsIt() => Ui.Run(() =>
        {
            string p4 = Code(Outer, "P4"), a7 = Code(Inner, "A7"), a8 = Code(Inner, "A8");
            Seed(a7, p4, a8, p4);
            using (var scanner = Scanner())
            {
                var form = new UDI_BIND_HIS();
                form.Show();
                var tree = Labels.Find<UITreeView>(form, "listBox1");
                // Scanning a child shows the tree of its parent.
                Scan(scanner, a8, () => tree.Nodes.Count == 1);
                var root = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(p4, root.Text);
                Assert.Equal(new[] { a7, a8 }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(x => x));
                Labels.Find<UIButton>(form, "btnExport").PerformClick();
                Assert.Equal(new[] { "/" + p4 + "/" + a7, "/" + p4 + "/" + a8 }, Sheet(LastBook()).Skip(1).Select(r => string.Join("/", r)).OrderBy(x => x));
                // A lookup that fails (here the company database is missing) is shown, not only written to the console.
                Labels.SetSetting("udi_cer_company_sqlconnection", DbFixture.Server + ";database=no_such_db");
                var said = new List<string>();
                // The second scan of a8 hits the missing database; the answered message is the
                // reaction waited for.
                using (Answer(said)) Scan(scanner, a8, () => said.Count > 0);
                Assert.StartsWith("接收数据时出错！", said.Single());
                form.Close();
            }
        });

        // 同步 (关联查询, 包装关联, 扫码关联) copies the linked label rows into the company's pack_database/pack_datatable (here a table beside the labels).
        [Fact]
        public void SyncReplacesTheTargetTableOnlyWhenTheCopySucceeds() => Ui.Run(() =>
        {
            string p7 = Code(Outer, "P7"), b1 = Code(Inner, "B1");
            Seed(b1, p7);
            // The same steps run on all three pages; the target table is rebuilt before each, so
            // one page's result cannot pass for another's.
            foreach (var form in new Form[] { new UDI_BIND_HIS(), new UDI_BIND(), new UDI_SMGL() })
            {
                db.Scalar(db.Auth, $"UPDATE udi_cer_company SET pack_database = '{db.Company}', pack_datatable = 'pack_sync' WHERE udi_cer_company_id = 1");
                // The 'earlier' row marks the old contents; the count check below proves the table
                // was replaced, not appended to.
                db.Scalar(db.Company, "DROP TABLE IF EXISTS pack_sync; CREATE TABLE pack_sync (udi_udi_sc_detail_id BIGINT AUTO_INCREMENT PRIMARY KEY, udi_udi_sc_detail_udi VARCHAR(255)); INSERT INTO pack_sync (udi_udi_sc_detail_udi) VALUES ('earlier')");
                form.Show();
                // The target database is broken after Show and just before the first click, so
                // that copy fails.
                db.Scalar(db.Auth, $"UPDATE udi_cer_company SET pack_database = '{DbFixture.Server};database=no_such_db' WHERE udi_cer_company_id = 1");
                Labels.Find<UIButton>(form, "btnCopy").PerformClick();
                Assert.StartsWith("同步失败：", UIMessageTip.LastText);
                // A failed copy must not leave the wait form visible.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "UIWaitForm" && f.Visible);
                db.Scalar(db.Auth, $"UPDATE udi_cer_company SET pack_database = '{db.Company}' WHERE udi_cer_company_id = 1");
                Labels.Find<UIButton>(form, "btnCopy").PerformClick();
                form.Close();
                // Counts every linked label row in the company database, including rows seeded by
                // other tests; NULL parents fail <> '' and are left out.
                string linked = Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent <> ''"));
                Assert.Equal("同步成功，总数量" + linked, UIMessageTip.LastText);
                // Count and b1's parent in one string: the table holds exactly the linked rows, so
                // 'earlier' is gone, and b1 keeps p7.
                Assert.Equal(linked + "|" + p7, Convert.ToString(db.Scalar(db.Company, $"SELECT CONCAT(COUNT(*), '|', MAX(IF(udi_udi_sc_detail_udi = '{b1}', udi_udi_sc_detail_udi_parent, NULL))) FROM pack_sync")));
                // No tables named with _new or _old remain after either the failed or the
                // successful copy.
                Assert.Equal("0", Convert.ToString(db.Scalar(db.Company, "SELECT COUNT(*) FROM information_schema.tables WHERE table_name IN ('pack_sync_new', 'pack_sync_old')")));
            }
        });

        [Fact]
        public void PackExportWritesTheRelationsOfABatch() => Ui.Run(() =>
        {
            // Batch L7 is the last two characters of lot, the same part Seed stores in the batch
            // column.
            string lot = "112401051726010410L7", p5 = Code(Outer, "P5", lot), p6 = Code(Outer, "P6", lot);
            // D1 and D2 go in P5, D3 in P6; D4 has no package.
            Seed(Code(Inner, "D1", lot), p5, Code(Inner, "D2", lot), p5, Code(Inner, "D3", lot), p6, Code(Inner, "D4", lot), null);
            db.Scalar(db.Company, $"INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('{Inner}', '输液器', 'B型')");
            // Deleted beforehand so the workbook read below is the one this run writes.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "包装关联", Inner + "-L7包装关联.xlsx");
            File.Delete(file);
            var said = new List<string>();
            using (Answer(said))
            {
                var form = new PACK_EXPORT();
                form.Show();
                var di = Labels.Find<UIComboDataGridView>(form, "cdgvDI");
                // The DI is chosen by its row index in the drop-down grid and confirmed by raising
                // the grid's double-click handler.
                int i = di.DataGridView.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["DI"].Value) == Inner).Index;
                di.DataGridView.SelectedIndex = i;
                Labels.Raise(di.DataGridView, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, i));
                var batch = Labels.Find<UIComboBox>(form, "cbBatch");
                batch.SelectedIndex = batch.Items.IndexOf("L7");
                // Only the outer codes of the batch are listed.
                Assert.Equal(new[] { p5, p6 }, Labels.Find<UIListBox>(form, "lbBarcode").Items.Cast<object>().Select(Convert.ToString));
                Labels.Find<UISymbolButton>(form, "btnExport").PerformClick();
                form.Close();
            }
            // The file is saved; opening it then fails under Mono (shell execute of a file: Access denied), so the code reports that.
            Assert.Equal(new[] { "生成Excel文件时出错：Access denied" }, said);
            var rows = Sheet(new XSSFWorkbook(file).GetSheet(Inner + "-L7包装关联"));
            // The outer code appears only on the first row of its package, so the second child of
            // P5 (D2) has an empty first cell, giving "/" before it.
            Assert.Equal(new[] { "包装码(二级码)/产品码(一级码)", p5 + "/" + Code(Inner, "D1", lot), "/" + Code(Inner, "D2", lot), p6 + "/" + Code(Inner, "D3", lot) },
                rows.Select(r => string.Join("/", r)));
        });
    }
}

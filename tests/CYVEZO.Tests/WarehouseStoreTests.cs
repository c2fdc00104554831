/*
 * Runs the scan stock-in/out form, the tablet scan form and the stock history form. Each scanning
 * test starts scanner.sh on a new port path, points udi_store_port at it and writes codes to the
 * script's stdin. Until then pumps Windows Forms messages until a grid row count or the last
 * UIMessageTip text shows the code was handled. Seed loads one product, a two-item package and two
 * stock rows once per database; uiSymbolButton1 saves, and Rows counts the resulting
 * hy_ck_store_sck_detail records.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 扫码出入库单 (_UDI_STORE, 1419), 平板扫码入库 (CK_iPad_SCK_CRKForm, 1420) with the serial scanner stand-in,
    // and 库存记录 (CK_iPad_Store_SCK_DetailForm).
    public class WarehouseStoreTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// Port is a path prefix numbered per scanner. Gs is the four literal characters backslash,
        /// x, 1, d, not the control character, and Udi writes them into the scanned line as such.
        /// </summary>
        const string Port = "/tmp/cyvezo-scanner-store", Gs = "\\x1d";
        readonly DbFixture db;

        public WarehouseStoreTests(DbFixture db)
        {
            this.db = db;
            // Each form reads its connection, user and store port from these settings, so they are
            // set before any form is built; the network address and port are blanked.
            Labels.SetSetting("udi_cer_company_sqlconnection", db.Company);
            Labels.SetSetting("udi_cer_company_sqlconnection_erp", db.Company);
            Labels.SetSetting("UserName", "admin");
            Labels.SetSetting("udi_store_net_ip", "");
            Labels.SetSetting("udi_store_net_port", "");
        }

        /// <summary>The scanner stand-in ends when the form closes its port, so each form gets a fresh one.</summary>
        static int opened;

        /// <summary>
        /// CallerFilePath gives this source file's path, from which scanner.sh is found.
        /// </summary>
        static string Here([System.Runtime.CompilerServices.CallerFilePath] string file = "") => file;

        static Process Scanner()
        {
            // ++opened makes paths ending 1, 2, 3 and so on; opened is static, so no path repeats
            // within a run.
            string port = Port + ++opened;
            Labels.SetSetting("udi_store_port", port);
            // stdin is redirected so Scan can write codes to the script.
            var p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Path.GetDirectoryName(Here()), "../../stubs/devices/scanner.sh") + "\" " + port) { UseShellExecute = false, RedirectStandardInput = true });
            // Waits up to 50 × 100 ms = 5 s for the script to create the path and returns even if
            // it never does.
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        /// <summary>
        /// Each round pumps messages and sleeps 100 ms, for up to n rounds (10 s by default),
        /// stopping once done is true. It never fails, so the next assertion reports a timeout;
        /// Until(() =&gt; false, k) is a fixed k × 100 ms pause.
        /// </summary>
        static void Until(Func<bool> done, int n = 100) { for (int i = 0; i < n && !done(); i++) { Application.DoEvents(); Thread.Sleep(100); } }

        /// <summary>
        /// The 500 ms pause, pumping messages, lets the form finish the previous code before the
        /// next line arrives; Flush sends the line at once.
        /// </summary>
        static void Scan(Process scanner, string code) { Until(() => false, 5); scanner.StandardInput.WriteLine(code); scanner.StandardInput.Flush(); }

        /// <summary>
        /// Udi("06970000000024", "291231", "S1") gives 01 and the DI, 11240105, 17291231, 10B1, Gs,
        /// then 21S1; "112401051" + "7" is just the text 1124010517.
        /// </summary>
        static string Udi(string di, string exp, string sn) => "01" + di + "112401051" + "7" + exp + "10B1" + Gs + "21" + sn;


        /// <summary>
        /// where is a raw SQL condition over the stock detail table.
        /// </summary>
        int Rows(string where) => Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM hy_ck_store_sck_detail WHERE " + where));

        /// <summary>
        /// The fixture database outlives each test and these inserts have no IGNORE, so an existing
        /// DI ends Seed. It adds DI 06970000000024 (输液器), package DI 16970000000021 of 2, package
        /// P1 with children C1 and C2, R1 with callback_flag 1, and stock-in rows for S2 and R1.
        /// </summary>
        void Seed()
        {
            if (Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_di WHERE ZXXSDYCPBS = '06970000000024'")) > 0) return;
            db.Scalar(db.Company, "INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('06970000000024', '输液器', 'B型');"
                + "INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('06970000000024', '16970000000021', '06970000000024', 2);"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent, callback_flag) VALUES "
                + "(CONCAT('0106970000000024112401051729123110B1', CHAR(29), '21C1'), CONCAT('0116970000000021112401051729123110B1', CHAR(29), '21P1'), 0),"
                + "(CONCAT('0106970000000024112401051729123110B1', CHAR(29), '21C2'), CONCAT('0116970000000021112401051729123110B1', CHAR(29), '21P1'), 0),"
                + "(CONCAT('0106970000000024112401051729123110B1', CHAR(29), '21R1'), NULL, 1);"
                + "INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_DI, HY_CK_STORE_SCK_DETAIL_UDI, HY_CK_STORE_SCK_DETAIL_21, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count, HY_CK_STORE_SCK_DETAIL_RWD) VALUES "
                + "('06970000000024', CONCAT('0106970000000024112401051729123110B1', CHAR(29), '21S2'), 'S2', 1, 1, 'SC0'),"
                + "('06970000000024', CONCAT('0106970000000024112401051729123110B1', CHAR(29), '21R1'), 'R1', 1, 1, 'SC0')");
        }

        // 删除选中记录 of the last scan (the selected row), then of the first: the bound list shrinks under the grid's current row.
        static void DeleteLastThenFirst(Form form, UIDataGridView items, params string[] left)
        {
            // The count box uiTextBox_SJRKSL must equal the number of rows left after both
            // deletions.
            var delete = Labels.Find<UIButton>(form, "uiButton2");
            delete.PerformClick();
            Labels.Find<UIDataGridView>(form, "uiDataGridView1").SelectedIndex = 0;
            delete.PerformClick();
            Assert.Equal(left, items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["序列号"].Value));
            Assert.Equal(left.Length.ToString(), Labels.Find<UITextBox>(form, "uiTextBox_SJRKSL").Text);
        }

        [Fact]
        public void StockInByScan() => Ui.Run(() =>
        {
            // S1 adds a row, package P1 adds its two children C1 and C2, S3 a fourth, and X1 with
            // expiry 200101 is refused; deleting S3 then S1 leaves C1 and C2.
            Seed();
            var scanner = Scanner();
            var form = new _UDI_STORE(1);
            form.Show();
            var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
            Scan(scanner, Udi("06970000000024", "291231", "S1"));
            Until(() => items.Rows.Count == 1);
            Scan(scanner, Udi("16970000000021", "291231", "P1"));
            Until(() => items.Rows.Count == 3);
            Scan(scanner, Udi("06970000000024", "291231", "S3"));
            Until(() => items.Rows.Count == 4);
            Scan(scanner, Udi("06970000000024", "200101", "X1"));
            Until(() => UIMessageTip.LastText == "UDI失效日期已过，请检查");
            DeleteLastThenFirst(form, items, "C1", "C2");
            // 修改数量 of the first lot row while the second is selected: the click selects its row first, as on Windows.
            Scan(scanner, "0106970000000024112401051729123110LOTC");
            // The lot codes carry no GS and no serial; each adds one row, giving 3 and then 4.
            Until(() => items.Rows.Count == 3);
            Scan(scanner, "0106970000000024112401051729123110LOTD");
            Until(() => items.Rows.Count == 4);
            var packs = Labels.Find<UIDataGridView>(form, "uiDataGridView1");
            // The LOTC row of the package grid, while the LOTD row is selected.
            var cell = packs.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString().EndsWith("LOTC")).Cells["修改数量"];
            // The quantity dialog opens inside the click, so its handler is queued first.
            Dialogs.When<UIEditForm>(f => { Labels.Find<NumericUpDown>(f, "数量").Value = 3; Labels.Find<Button>(f, "btnOK").PerformClick(); });
            Labels.Click(packs, cell.ColumnIndex, cell.RowIndex);
            // LOTC now has quantity 3 and LOTD keeps 1.
            Assert.Equal(new object[] { 3, 1 }, items.Rows.Cast<DataGridViewRow>().Skip(2).Select(r => r.Cells["数量"].Value));
            // A shift or a ctrl click (Mono's X11 key state: 16 shift, 17 ctrl) of the single-select grid selects just the clicked row.
            var keys = (byte[])typeof(Control).Assembly.GetType("System.Windows.Forms.X11Keyboard").GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            // keys is Mono's private key-state table, reached by reflection; each key is marked
            // down with 0x80 only for the click and cleared in finally, so a failed click cannot
            // leave shift or ctrl held for later tests.
            foreach (int key in new[] { 16, 17 })
            {
                packs.SelectedIndex = 0;
                keys[key] = 0x80;
                try { Labels.Click(packs, 0, 2); } finally { keys[key] = 0; }
                // Only row 2 is selected, not the range from row 0.
                Assert.Equal(new[] { 2 }, packs.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            }
            Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            form.Close();
            // The four are C1, C2, LOTC and LOTD; the seeded S2 and R1 rows have no name and are
            // not counted.
            Assert.Equal(4, Rows("HY_CK_STORE_SCK_DETAIL_INOUT = 1 AND HY_CK_STORE_SCK_DETAIL_Name = '输液器' AND UserNameCRK = 'admin' AND HY_CK_STORE_SCK_DETAIL_Type = '生产入库'"));
            Assert.Equal(2, Rows("HY_CK_STORE_SCK_DETAIL_UDI LIKE '%21C_'"));
        });

        [Fact]
        public void StockOutByScan() => Ui.Run(() =>
        {
            // S2 was seeded as stock-in, so it can be taken out; S9 never was.
            Seed();
            var scanner = Scanner();
            var form = new _UDI_STORE(-1);
            form.Show();
            var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
            // The customer typed here is stored as HY_CK_STORE_SCK_DETAIL_KHMC.
            Labels.Find<UITextBox>(form, "txtCustID").Text = "C001";
            // An expiry date with day 00 (end of month) is read, not refused as a format error.
            var said = Dialogs.Said();
            Scan(scanner, Udi("06970000000024", "291200", "S9"));
            Until(() => said.Count == 1);
            Assert.Equal(new[] { "该产品无库存，请检查" }, said);
            Scan(scanner, Udi("06970000000024", "291231", "S2"));
            Until(() => items.Rows.Count == 1);
            // Init's columns fill the grid, the button column hidden after it included.
            Assert.InRange(items.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width), items.ClientSize.Width - 30, items.ClientSize.Width + 10);
            Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            form.Close();
            Assert.Equal(1, Rows("HY_CK_STORE_SCK_DETAIL_INOUT = -1 AND HY_CK_STORE_SCK_DETAIL_21 = 'S2' AND HY_CK_STORE_SCK_DETAIL_KHMC = 'C001' AND HY_CK_STORE_SCK_DETAIL_Type = '销售出库'"));
        });

        [Fact]
        public void StockOutRefusesRecalledCode() => Ui.Run(() =>
        {
            // R1 is in stock and its detail row has callback_flag 1: the scan adds it, but saving
            // is refused and no stock-out row is written.
            Seed();
            var said = Dialogs.Said();
            var scanner = Scanner();
            var form = new _UDI_STORE(-1);
            form.Show();
            var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
            Scan(scanner, Udi("06970000000024", "291231", "R1"));
            Until(() => items.Rows.Count == 1);
            Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
            Until(() => said.Count == 1);
            form.Close();
            Assert.StartsWith("存在召回产品，无法出库！", said.Single());
            Assert.Equal(0, Rows("HY_CK_STORE_SCK_DETAIL_INOUT = -1 AND HY_CK_STORE_SCK_DETAIL_21 = 'R1'"));
        });

        [Fact]
        public void TabletStockInByScan() => Ui.Run(() =>
        {
            // This DI appears only in this test and is not seeded elsewhere.
            db.Scalar(db.Company, "INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('06970000000031', '导管', 'C型')");
            using (var scanner = Scanner())
            {
                var form = new CK_iPad_SCK_CRKForm(1);
                form.Show();
                // numScan is 3 and the three codes arrive in one scanned line, separated by ';'.
                Labels.Find<UIIntegerUpDown>(form, "numScan").Value = 3;
                var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
                // T2's expiry date has day 00 (end of month), which is read as a date.
                Scan(scanner, string.Join(";", new[] { "T1", "T2", "T3" }.Select(sn => Udi("06970000000031", sn == "T2" ? "291200" : "291231", sn))));
                Until(() => items.Rows.Count == 3);
                // Deleting T3 and then T1 leaves T2.
                DeleteLastThenFirst(form, items, "T2");
                Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                form.Close();
                // Only T2 is booked, with an RWD starting SC and the DI's name 导管.
                Assert.Equal(1, Rows("HY_CK_STORE_SCK_DETAIL_INOUT = 1 AND HY_CK_STORE_SCK_DETAIL_21 = 'T2' AND HY_CK_STORE_SCK_DETAIL_RWD LIKE 'SC%' AND HY_CK_STORE_SCK_DETAIL_Name = '导管'"));
                Assert.Equal(0, Rows("HY_CK_STORE_SCK_DETAIL_21 IN ('T1', 'T3')"));
                // Closing stdin ends the script, and WaitForExit bounds the wait to 5 s; disposing
                // the Process does not kill it.
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
        });

        [Fact]
        public void StockInRefusesAPackageOfAnUnknownDiOrAnUnreadableCode() => Ui.Run(() =>
        {
            // A package code (its own DI in no DI table) and a code too short to read, each the parent of a code.
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent) VALUES "
                + "(CONCAT('0106970000000062112401051729123110B1', CHAR(29), '21U1'), CONCAT('0116970000000069112401051729123110B1', CHAR(29), '21Q1')),"
                + "(CONCAT('0106970000000062112401051729123110B1', CHAR(29), '21U2'), '0116970000')");
            // Q1's package DI 16970000000069 is in no DI table and '0116970000' is too short to
            // read; each form runs both checks with its own scanner.
            foreach (var make in new Func<Form>[] { () => new _UDI_STORE(1), () => new CK_iPad_SCK_CRKForm(1) })
                using (var scanner = Scanner())
                {
                    var form = make();
                    form.Show();
                    // A click on the package grid's header (row -1 on Windows, not raised by Mono) before any scan, no row selected.
                    form.GetType().GetMethod("uiDataGridView1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new DataGridViewCellEventArgs(0, -1) });
                    // Set before any scan, as in the other package tests.
                    Labels.Find<UIIntegerUpDown>(form, "numScan").Value = 1;
                    // LastText is reset by reflection so Until waits for this scan's tip, not one
                    // left by an earlier test.
                    typeof(UIMessageTip).GetProperty("LastText").SetValue(null, null);
                    Scan(scanner, Udi("16970000000069", "291231", "Q1"));
                    Until(() => UIMessageTip.LastText != null);
                    Assert.Equal("此码未关联，请检查", UIMessageTip.LastText);
                    Scan(scanner, "0116970000");
                    // Waits for a tip other than the previous one, then expects 扫码错误.
                    Until(() => UIMessageTip.LastText != "此码未关联，请检查");
                    Assert.Equal("扫码错误", UIMessageTip.LastText);
                    form.Close();
                    scanner.StandardInput.Close();
                    scanner.WaitForExit(5000);
                }
        });

        [Fact]
        public void StockOutOfAPackageBooksAllItsChildrenForTheCustomerOrNone() => Ui.Run(() =>
        {
            Seed();
            // Each form gets its own serial prefix, V or W, so codes from the two rounds never
            // collide; the customer box is txtCustID on one form and cbCustName on the other.
            foreach (var (make, customer, p) in new (Func<Form>, string, string)[] { (() => new _UDI_STORE(-1), "txtCustID", "V"), (() => new CK_iPad_SCK_CRKForm(-1), "cbCustName", "W") })
                using (var scanner = Scanner())
                {
                    // Package A: its first child is in stock, its second is not. Package B: both children are in stock.
                    string child = "CONCAT('0106970000000024112401051729123110B1', CHAR(29), '21" + p;
                    // With p = V, children VA1 and VA2 belong to package VA, VB1 and VB2 to VB;
                    // stock-in rows exist only for VA1, VB1 and VB2.
                    db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent) VALUES "
                        + string.Join(",", new[] { "A1", "A2", "B1", "B2" }.Select(c => "(" + child + c + "'), CONCAT('0116970000000021112401051729123110B1', CHAR(29), '21" + p + c[0] + "'))"))
                        + ";INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_UDI, HY_CK_STORE_SCK_DETAIL_21, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count) VALUES "
                        + string.Join(",", new[] { "A1", "B1", "B2" }.Select(c => "(" + child + c + "'), '" + p + c + "', 1, 1)")));
                    var form = make();
                    form.Show();
                    Labels.Find<UIIntegerUpDown>(form, "numScan").Value = 1;
                    Labels.Find<Control>(form, customer).Text = "C002";
                    var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
                    typeof(UIMessageTip).GetProperty("LastText").SetValue(null, null);
                    // Package A is refused because VA2 is not in stock, and nothing of it is
                    // booked.
                    Scan(scanner, Udi("16970000000021", "291231", p + "A"));
                    Until(() => UIMessageTip.LastText == "该产品无库存，请检查");
                    Scan(scanner, Udi("16970000000021", "291231", p + "B"));
                    Until(() => items.Rows.Count >= 2);
                    Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                    form.Close();
                    // Exactly two stock-out rows with prefix p, both children of B and for C002;
                    // VA1 stays in stock although it was.
                    Assert.Equal(2, Rows("HY_CK_STORE_SCK_DETAIL_INOUT = -1 AND HY_CK_STORE_SCK_DETAIL_21 LIKE '" + p + "%'"));
                    Assert.Equal(2, Rows("HY_CK_STORE_SCK_DETAIL_INOUT = -1 AND HY_CK_STORE_SCK_DETAIL_21 LIKE '" + p + "B_' AND HY_CK_STORE_SCK_DETAIL_KHMC = 'C002'"));
                    scanner.StandardInput.Close();
                    scanner.WaitForExit(5000);
                }
        });

        [Fact]
        public void StockInTakesAScannedOrderNumberWithoutItsLineEnd() => Ui.Run(() =>
        {
            // The attribute is set for admin's company id; finally removes it so other tests run
            // without customer mode.
            Seed();
            // 平板扫码入库 asks for the order number first in the customer mode (伟勒德); 扫码出入库单 after 扫描单号.
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) SELECT '客户权限', '功能权限', udi_cer_userinfo_companyid, '伟勒德', 'Y' "
                + "FROM udi_cer_userinfo WHERE udi_cer_userinfo_username = 'admin'");
            try
            {
                foreach (var (make, no) in new (Func<Form>, string)[] { (() => new _UDI_STORE(1), "RK000001"), (() => new CK_iPad_SCK_CRKForm(1), "RK000002") })
                    using (var scanner = Scanner())
                    {
                        var form = make();
                        form.Show();
                        Labels.Find<UIIntegerUpDown>(form, "numScan").Value = 1;
                        var rwd = Labels.Find<UITextBox>(form, "uiTextBox_RWD");
                        // After btnConnectSAP the next scan is taken as the order number, and
                        // Until waits for it in uiTextBox_RWD.
                        Labels.Find<UISymbolButton>(form, "btnConnectSAP").PerformClick();
                        Scan(scanner, no);
                        Until(() => rwd.Text != "");
                        var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
                        // The order number is also the serial, so the two forms' codes differ.
                        Scan(scanner, Udi("06970000000024", "291231", no));
                        Until(() => items.Rows.Count == 1);
                        Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                        form.Close();
                        // An exact match means the stored order number has no trailing line-end
                        // character from the scanned line.
                        Assert.Equal(1, Rows("HY_CK_STORE_SCK_DETAIL_RWD = '" + no + "'"));
                        scanner.StandardInput.Close();
                        scanner.WaitForExit(5000);
                    }
            }
            finally { db.Scalar(db.Auth, "DELETE FROM mbasatrsts WHERE attr_key = '伟勒德'"); }
        });

        [Fact]
        public void PdaModeLeavesTheFocusInABoxTheUserTypesIn() => Ui.Run(() =>
        {
            // 功能权限/PDA出入库: a hidden box holds the focus for the PDA's typed scans, but not against a box the user types in.
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) SELECT '客户权限', '功能权限', udi_cer_userinfo_companyid, 'PDA出入库', 'Y' "
                + "FROM udi_cer_userinfo WHERE udi_cer_userinfo_username = 'admin'");
            try
            {
                // The attribute is removed in finally whether or not an assertion fails.
                foreach (var make in new Func<Form>[] { () => new _UDI_STORE(1), () => new CK_iPad_SCK_CRKForm(1) })
                    using (var scanner = Scanner())
                    {
                        var form = make();
                        form.Show();
                        // A short pause lets the form move focus; a plain TextBox active means the
                        // hidden box holds it.
                        Until(() => false, 3);
                        Assert.IsType<TextBox>(form.ActiveControl);
                        var remark = Labels.Find<UITextBox>(form, "uiTextBox1");
                        remark.Focus();
                        Until(() => false, 3);
                        // After the pause the remark box must still hold the focus it was given.
                        Assert.True(remark.ContainsFocus);
                        form.Close();
                        scanner.StandardInput.Close();
                        scanner.WaitForExit(5000);
                    }
            }
            finally { db.Scalar(db.Auth, "DELETE FROM mbasatrsts WHERE attr_key = 'PDA出入库'"); }
        });

        [Fact]
        public void StockHistoryListsTheRecordsOfADi() => Ui.Run(() =>
        {
            // DI ...48 has an in and a later out for H1, and DI ...55 one record that must not
            // appear.
            db.Scalar(db.Company, "INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_DI, HY_CK_STORE_SCK_DETAIL_21, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count, HY_CK_STORE_SCK_DETAIL_Time, UserNameCRK) VALUES "
                + "('06970000000048', 'H1', 1, 1, '2025-01-01 08:00:00', 'admin'), ('06970000000048', 'H1', -1, 1, '2025-01-02 08:00:00', 'admin'), ('06970000000055', 'Z1', 1, 1, '2025-01-03 08:00:00', 'admin')");
            var form = new CK_iPad_Store_SCK_DetailForm("06970000000048");
            form.Show();
            var grid = Labels.Find<UIDataGridView>(form, "uiDataGridView1");
            // Only DI ...48's records, the later 出库 listed before the earlier 入库.
            Assert.Equal(new object[] { "出库", "入库" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["出入库标记"].Value));
            form.Close();
        });
    }
}

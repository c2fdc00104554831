/*
 * Drives the warehouse scan forms end to end through three pieces: a bash script that writes
 * scanned codes to the configured serial port, a shared database fixture that seeds and checks the
 * company database, and helpers that pump the WinForms message loop while they wait. Each test
 * runs its body through Ui.Run, seeds rows with db.Scalar, shows a form, and feeds it scans or
 * button clicks. It then asserts on grid rows, UIMessageTip.LastText, intercepted dialog text and
 * stored rows. AnswerDialog must be called before the action that raises a dialog, because it
 * registers the handler that fills the static dialog field the waits poll.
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
using NPOI.XSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 扫码入库 / 扫码出库 (CK_SCK_CRKFormEx, 1411/1412) by the serial scanner stand-in, and 出库单查询 (OFFSHELF_HIS, 1414).
    public class WarehouseTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// Lot and Box differ only in their leading item code, and Box's item code is the one
        /// seeded below as the package code of Lot's product, so codes built on Box are read as
        /// packages.
        /// </summary>
        const string Lot = "0106970000000031112401011729123110L1", Box = "0116970000000038112401011729123110L1";
        static readonly string S = Lot + "\u001d21S001", P = Box + "\u001d21P001", N = Lot + "\u001d21S999", T = Lot.Replace("L1", "L10") + "\u001d21S002";
        readonly DbFixture db;

        public WarehouseTests(DbFixture db)
        {
            this.db = db;
            // Both company connection settings point at the fixture database, and the user is set
            // to admin, before any form in the test is built.
            foreach (var key in new[] { "udi_cer_company_sqlconnection", "udi_cer_company_sqlconnection_erp" }) Labels.SetSetting(key, db.Company);
            Labels.SetSetting("UserName", "admin");
        }

        /// <summary>
        /// Waits up to 50 × 100 ms = 5 s for the port file to appear but returns the process even
        /// if it never does, so a missing port shows up later as a failed scan wait. CallerFilePath
        /// makes the script path relative to this source file's folder, not the build output
        /// folder.
        /// </summary>
        static Process Scanner(string port, [CallerFilePath] string here = "")
        {
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/scanner.sh")}\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        /// <summary>
        /// Polls up to 80 × 100 ms, about 8 s, and pumps the message loop between checks so the
        /// form on this thread can handle port data; on timeout it returns silently and leaves the
        /// next assertion to fail.
        /// </summary>
        static void Until(Func<bool> done) { for (int i = 0; i < 80 && !done(); i++) { Application.DoEvents(); Thread.Sleep(100); } }

        /// <summary>
        /// Set only by the AnswerDialog handler and read by the waits; because it is static, each
        /// test clears it through AnswerDialog or by hand.
        /// </summary>
        static string dialog;
        // Answers every dialog until the test ends (a repeated scan may raise a second one), keeping the first one's text.
        static void AnswerDialog()
        {
            dialog = null;
            // After clicking OK the handler registers itself again, and ?? keeps only the first
            // message. The second lambda limits matching to forms that contain a btnOK.
            void Next() => Dialogs.When<Form>(f => { dialog = dialog ?? f.Controls.Find("lblMessage", true)[0].Text; ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick(); Next(); },
                f => f.Controls.Find("btnOK", true).Any());
            Next();
        }

        // One scan at a time, at a person's pace: the form drops what arrives while it handles a scan.
        static void Scan(Process scanner, string code, Func<bool> done)
        {
            // Pumps about 0.5 s first so the form has finished handling the previous scan before
            // the next line arrives.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(100); }
            // The script receives the group separator as the escape text \x1d, so the raw control
            // character is replaced before the line is written.
            scanner.StandardInput.WriteLine(code.Replace("\u001d", @"\x1d"));
            scanner.StandardInput.Flush();
            Until(done);
        }

        [Fact]
        public void StockInAndOutByScanUnpackingAPackage() => Ui.Run(() =>
        {
            db.Scalar(db.Company, "INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('06970000000031', '针头', 'G1');"
                + "INSERT INTO udi_di_devicepackage (di, BZCPBS) VALUES ('06970000000031', '16970000000038');"
                + $"INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent) VALUES (CONCAT('{Lot}', CHAR(29), '21C001'), CONCAT('{Box}', CHAR(29), '21P001')), (CONCAT('{Lot}', CHAR(29), '21C002'), CONCAT('{Box}', CHAR(29), '21P001')), (CONCAT('{Lot}', CHAR(29), '21S001'), NULL), (CONCAT('{Lot.Replace("L1", "L10")}', CHAR(29), '21S002'), NULL), (CONCAT('0106970000000062112401051729123110B1', CHAR(29), '21U2'), '0116970000');"
                + "INSERT INTO mgcmtbldat (table_name, key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_10, data_1) VALUES ('DI等级配置表', '16970000000038', '', '', '', '', '', '', '', '', '', '2')");
            using (var scanner = Scanner(ConfigurationManager.AppSettings["ScannerPortName"]))
            {
                // Argument 1 opens the form for stock-in; -1 below opens it for stock-out,
                // matching the INOUT signs the queries check.
                var form = new CK_SCK_CRKFormEx(1);
                form.Show();
                var rows = Labels.Find<UIDataGridView>(form, "uiDataGridView2").Rows;
                // S adds one row; P adds its two seeded children C001 and C002 (3 rows); T adds
                // one more (4 rows).
                Scan(scanner, S, () => rows.Count == 1);
                Scan(scanner, P, () => rows.Count == 3);
                Scan(scanner, T, () => rows.Count == 4);
                // 删除选中记录 of the last scan (selected), then of the first; both are scanned again.
                var delete = Labels.Find<UIButton>(form, "uiButton2");
                delete.PerformClick();
                Labels.Find<UIDataGridView>(form, "uiDataGridView1").SelectedIndex = 0;
                delete.PerformClick();
                // Removing T and S from the four entries leaves an amount of 2.
                Assert.Equal("2", Labels.Find<UITextBox>(form, "txtAmount").Text);
                // The deleted codes are accepted again, bringing the rows back to 3 and then 4.
                Scan(scanner, S, () => rows.Count == 3);
                Scan(scanner, T, () => rows.Count == 4);
                Assert.Equal("4", Labels.Find<UITextBox>(form, "txtAmount").Text);
                Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                Assert.Equal("成功", UIMessageTip.LastText);
                form.Close();
                // Four units stored as stock-in: S001, C001, C002 and S002.
                Assert.Equal(4L, Convert.ToInt64(db.Scalar(db.Company, "SELECT SUM(HY_CK_STORE_SCK_DETAIL_Count) FROM hy_ck_store_sck_detail WHERE HY_CK_STORE_SCK_DETAIL_INOUT = 1")));

                // A fresh stock-in form; S is now in stock, so scanning it again raises the
                // duplicate dialog.
                form = new CK_SCK_CRKFormEx(1);
                form.Show();
                AnswerDialog();
                Scan(scanner, S, () => dialog != null);
                if (dialog == null) Scan(scanner, S, () => dialog != null); // the first scan after a port reopens is sometimes lost on the pty
                Assert.Equal("库存内已存在相同UDI产品，请检查", dialog);
                // A package code too short to read is refused.
                Scan(scanner, "0116970000", () => UIMessageTip.LastText != "成功");
                Assert.Equal("扫码错误", UIMessageTip.LastText);
                form.Close();

                // Package P002: its first child is in stock, its second is not.
                db.Scalar(db.Company, $"INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi, udi_udi_sc_detail_udi_parent) VALUES (CONCAT('{Lot}', CHAR(29), '21C003'), CONCAT('{Box}', CHAR(29), '21P002')), (CONCAT('{Lot}', CHAR(29), '21C004'), CONCAT('{Box}', CHAR(29), '21P002'));"
                    + $"INSERT INTO hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_UDI, HY_CK_STORE_SCK_DETAIL_21, HY_CK_STORE_SCK_DETAIL_INOUT, HY_CK_STORE_SCK_DETAIL_Count) VALUES (CONCAT('{Lot}', CHAR(29), '21C003'), 'C003', 1, 1)");
                // Stock-out form; the customer is set before scanning so each booked row carries
                // it.
                form = new CK_SCK_CRKFormEx(-1);
                form.Show();
                rows = Labels.Find<UIDataGridView>(form, "uiDataGridView2").Rows;
                Labels.Find<UIComboBox>(form, "cbCustName").Text = "医院A";
                AnswerDialog();
                // N was never stocked in, so it is refused with a dialog.
                Scan(scanner, N, () => dialog != null);
                Assert.Equal("该产品无库存，请检查", dialog);
                // An expiry date with day 00 (end of month) is read, not refused as a format error.
                dialog = null;
                Scan(scanner, N.Replace("1729123110", "1729120010"), () => dialog != null);
                Assert.Equal("该产品无库存，请检查", dialog);
                // P002 is refused with a tip because its child C004 has no stock, and no rows are
                // added.
                Scan(scanner, Box + "\u001d21P002", () => UIMessageTip.LastText == "该产品无库存，请检查");
                // P adds its two children, then S and T add one row each.
                Scan(scanner, P, () => rows.Count == 2);
                Scan(scanner, S, () => rows.Count == 3);
                Scan(scanner, T, () => rows.Count == 4); // a second batch, L10, whose code begins with L1's: a second UDI_SCK_EX row of the sheet
                // An empty 单价 is refused before any row is stored.
                Labels.Find<UITextBox>(form, "txtPrice").Text = "";
                Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                Assert.Equal("请输入正确的单价", UIMessageTip.LastText);
                // The failed save stored no INOUT -1 rows.
                Assert.Equal(0L, Convert.ToInt64(db.Scalar(db.Company, "SELECT COUNT(*) FROM hy_ck_store_sck_detail WHERE HY_CK_STORE_SCK_DETAIL_INOUT = -1")));
                Labels.Find<UITextBox>(form, "txtPrice").Text = "2.5";
                Labels.Find<UISymbolButton>(form, "uiSymbolButton1").PerformClick();
                Assert.Equal("成功", UIMessageTip.LastText);
                form.Close();
                // Closing standard input lets the script end; the wait is capped at 5 s.
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
            // All is out but C003 of the refused P002; the children of P001 too are booked for the customer.
            Assert.Equal(1L, Convert.ToInt64(db.Scalar(db.Company, "SELECT SUM(HY_CK_STORE_SCK_DETAIL_Count * HY_CK_STORE_SCK_DETAIL_INOUT) FROM hy_ck_store_sck_detail")));
            Assert.Equal(4L, Convert.ToInt64(db.Scalar(db.Company, "SELECT COUNT(*) FROM hy_ck_store_sck_detail WHERE HY_CK_STORE_SCK_DETAIL_INOUT = -1 AND HY_CK_STORE_SCK_DETAIL_KHMC = '医院A'")));
            // One row per batch: L1 holds S001, C001 and C002, so 3 × 2.50 = 7.50, with S001 as
            // the loose item and P001 as the package; L10 holds 1 × 2.50. The CK-H1 row seeded by
            // another test in the same fixture database is left out.
            Assert.Equal("3|2.50|7.50|医院A|S001|P001;1|2.50|2.50|医院A|S002|", db.Scalar(db.Company, "SELECT GROUP_CONCAT(CONCAT_WS('|', amount, price, fee, cust_name, inbox_list, outbox_list) ORDER BY dpi SEPARATOR ';') FROM UDI_SCK_EX WHERE sheet_id <> 'CK-H1'"));
        });

        [Fact]
        public void PackageLevelIsAddedAndListedInItsTwoColumns() => Ui.Run(() =>
        {
            var form = new DI_LEVEL_SET(); // 扫码入库's 设置包装等级
            form.Show();
            // The handler is registered before btnAdd opens the edit form; it fills the DI and
            // level fields and confirms.
            Dialogs.When<UIEditForm>(f => { Labels.Find<TextBox>(f, "di").Text = "16970000000052"; Labels.Find<NumericUpDown>(f, "level").Text = "2"; Labels.Find<Button>(f, "btnOK").PerformClick(); });
            Labels.Find<UISymbolButton>(form, "btnAdd").PerformClick();
            // The level is stored in data_1 under the same table name the stock-in test seeds for
            // its package code.
            Assert.Equal("2", db.Scalar(db.Company, "SELECT data_1 FROM mgcmtbldat WHERE table_name = 'DI等级配置表' AND key_1 = '16970000000052'"));
            var grid = Labels.Find<UIDataGridView>(form, "uiDataGridView1");
            Assert.Equal(new[] { "DI", "包装等级" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["DI"].Value) == "16970000000052" && Convert.ToString(r.Cells["包装等级"].Value) == "2");
            form.Close();
        });

        [Fact]
        public void OutboundHistoryListsEditsPriceAndExportsTheDeliveryNote() => Ui.Run(() =>
        {
            // The second line of the order has no production date (11); it and its DI are deleted before the export, the form holds them.
            db.Scalar(db.Company, "INSERT INTO udi_download_di (ZXXSDYCPBS, CPMCTYMC, GGXH, unit, ZCZBHHZBAPZBH, TSCCHCZTJ) VALUES ('06970000000048', '敷料', 'F2', '盒', '械注准2024', '常温'), ('06970000000055', '纱条', 'F3', '卷', '', '');"
                + "INSERT INTO UDI_SCK_EX (sheet_id, dpi, di, type, order_id, amount, price, fee, sheet_idex, cust_name, create_user, create_time, enterprise, product_company) VALUES "
                + "('CK-H1', '0106970000000048112401151726011410B7', '06970000000048', '销售', 'SO-9', '4', '1', '4', '2099010101', '医院B', 'admin', NOW(), '经营甲', '厂家乙'),"
                + "('CK-H3', '01069700000000551726011410B8', '06970000000055', '销售', 'SO-9', '1', '1', '1', '2099010102', '医院B', 'admin', CURDATE(), '经营甲', '厂家乙')");
            // The handler is registered before the form loads, so Assert.Null proves loading
            // raised no dialog.
            AnswerDialog();
            var form = new OFFSHELF_HIS();
            form.Show();
            Assert.Null(dialog);
            var grid = Labels.Find<UIDataGridView>(form, "udv1");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["流水单号"].Value) == "2099010101");
            // Batch and dates come from the dpi, with the dates in yyMMdd form; the operation date
            // equals DateTime.Today, so the cell holds only the date part of the NOW() timestamp.
            Assert.Equal(new object[] { "敷料", "F2", "盒", "B7", "240115", "260114", DateTime.Today },
                new[] { "名称", "规格", "单位", "生产批号", "生产日期", "失效日期", "操作日期" }.Select(c => row.Cells[c].Value));
            row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["流水单号"].Value) == "2099010102");
            // CK-H3's dpi has no production date, so that cell is empty while the batch and expiry
            // are still read.
            Assert.Equal(new object[] { "B8", "", "260114" }, new[] { "生产批号", "生产日期", "失效日期" }.Select(c => row.Cells[c].Value));

            var order = Labels.Find<UIComboBox>(form, "cbOrder");
            order.SelectedIndex = order.Items.IndexOf("SO-9");
            // The edit applies to the current row, so the first row is made current.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Labels.Find<UITextBox>(form, "txtPrice").Text = "2.5";
            // Price 2.5 × amount 4 gives the stored fee 10.00.
            Labels.Find<UISymbolButton>(form, "btnModify1").PerformClick();
            Assert.Equal("2.50|10.00", db.Scalar(db.Company, "SELECT CONCAT(price, '|', fee) FROM UDI_SCK_EX WHERE sheet_id = 'CK-H1'"));

            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "成品出库");
            // The folder's files are listed beforehand so the new note can be found by difference.
            var before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            // The rows are removed only after loading, so the note's second line (B8) can come
            // only from the data the form already holds.
            db.Scalar(db.Company, "DELETE FROM udi_download_di WHERE ZXXSDYCPBS = '06970000000055'; DELETE FROM UDI_SCK_EX WHERE sheet_id = 'CK-H3'");
            Labels.Find<UISymbolButton>(form, "btnExport2").PerformClick();
            // The note is saved; opening it then fails under Mono (shell execute of a file: Access denied), so the code reports that.
            Until(() => dialog != null);
            Assert.Equal("生成Excel文件时出错：Access denied", dialog);
            form.Close();
            // Single requires that exactly one new file was written.
            string file = Directory.GetFiles(dir).Except(before).Single();
            var sheet = new XSSFWorkbook(file).GetSheetAt(0);
            // NPOI indexes rows and cells from zero: the customer is in row 3, cell 9, and the
            // product lines start at row 6.
            Assert.Equal("医院B", sheet.GetRow(3).GetCell(9).StringCellValue);
            Assert.Equal("敷料", sheet.GetRow(6).GetCell(0).StringCellValue);
            Assert.Equal("械注准2024", sheet.GetRow(6).GetCell(10).StringCellValue);
            Assert.Equal("B8", sheet.GetRow(7).GetCell(6).StringCellValue);
        });

        [Fact]
        public void OutboundHistoryEditsTheRecordOfTheRowPickedInASortedGrid() => Ui.Run(() =>
        {
            // Two records that differ only in sheet_idex and create_time; the later one was
            // inserted second.
            db.Scalar(db.Company, "INSERT INTO udi_download_di (ZXXSDYCPBS, CPMCTYMC, GGXH, unit) VALUES ('06970000000062', '纱布', 'G1', '包');"
                + "INSERT INTO UDI_SCK_EX (sheet_id, dpi, di, type, order_id, amount, price, fee, sheet_idex, create_user, create_time) VALUES "
                + "('CK-H2', '0106970000000062112401151726011410C1', '06970000000062', '销售', 'SO-8', '1', '1', '1', '2099020101', 'admin', CURDATE() + INTERVAL 1 SECOND),"
                + "('CK-H2', '0106970000000062112401151726011410C1', '06970000000062', '销售', 'SO-8', '1', '1', '1', '2099020102', 'admin', CURDATE() + INTERVAL 2 SECOND)");
            AnswerDialog();
            var form = new OFFSHELF_HIS();
            form.Show();
            Labels.Find<UITextBox>(form, "txtDI").Text = "06970000000062";
            Labels.Find<UISymbolButton>(form, "btnDI1").PerformClick();
            // The table holds the later record first; sorted by 流水单号 the grid shows the earlier one first.
            var grid = Labels.Find<UIDataGridView>(form, "udv1");
            // Sorting ascending puts 2099020101 on the first grid row.
            grid.Sort(grid.Columns["流水单号"], System.ComponentModel.ListSortDirection.Ascending);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Labels.Find<UITextBox>(form, "txtRemark").Text = "加急";
            Labels.Find<UISymbolButton>(form, "btnModify2").PerformClick();
            form.Close();
            // Only 2099020101 gets the remark, which shows the edit follows the picked row rather
            // than its position in the table.
            Assert.Equal("2099020101:加急|2099020102:", db.Scalar(db.Company, "SELECT GROUP_CONCAT(CONCAT(sheet_idex, ':', remark) ORDER BY sheet_idex SEPARATOR '|') FROM UDI_SCK_EX WHERE sheet_id = 'CK-H2'"));
        });
    }
}

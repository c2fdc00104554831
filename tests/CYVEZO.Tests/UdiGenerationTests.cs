/*
 * Drives the UDI generation page and its order form through controls found by name, then checks
 * the rows written to the company database. Helpers fill the order form and press its buttons.
 * Dialogs.When queues a handler that answers the next modal form of a type, so it must be
 * registered before the click that opens that form. Said captures the text of a message box raised
 * by a step. SapFixture runs sap.py on a port it picks and points the sap_order_url setting at it;
 * SapImportTests then fetch an order and check the orders, package link and log rows it yields.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYVEZO.Forms;
using Entitys;
using NPOI.XSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // UDI生成 (UDI_UDISC, 401) with its order form UDI_SCFormEx; 审核首检 on.
    public class UdiGenerationTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// DI used by every order in this class; the constructor gives it the name 注射器 and spec A型,
        /// which later assertions expect in the order header and grid.
        /// </summary>
        const string Di = "06970000000010";
        readonly DbFixture db;

        public UdiGenerationTests(DbFixture db)
        {
            this.db = db;
            // xUnit builds a new instance per test while the DbFixture is shared, so WHERE NOT
            // EXISTS makes the DI insert run once and lets later constructors pass.
            db.Scalar(db.Company, "INSERT INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) SELECT '" + Di + "', '注射器', 'A型' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM udi_di WHERE ZXXSDYCPBS = '" + Di + "')");
            // INSERT IGNORE turns on 审核首检 for company 1 without failing when the attribute row
            // already exists from an earlier test.
            db.Scalar(db.Auth, "INSERT IGNORE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) VALUES ('客户权限', '功能权限', '1', '审核首检', 'Y')");
            // The admin password 123456 is also typed into the review dialog in
            // ReviewApprovesTheOrderWithThePassword.
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
        }

        /// <summary>
        /// searchAllChildren is true, so nested controls are found, and Single throws unless
        /// exactly one control has the name, failing the test at once on a renamed or duplicated
        /// control.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
        /// <summary>
        /// Casting to IButtonControl covers plain and Sunny UI buttons alike; PerformClick runs the
        /// handler before returning, including any modal form it opens.
        /// </summary>
        internal static void Click(Control parent, string name) => ((IButtonControl)parent.Controls.Find(name, true).Single()).PerformClick();
        /// <summary>
        /// Convert.ToString turns a null or DBNull result into an empty string, so a query that
        /// finds nothing compares as "" instead of throwing.
        /// </summary>
        string Scalar(string sql) => Convert.ToString(db.Scalar(db.Company, sql));

        /// <summary>
        /// Sets the fields, then clicks 生成. digits is the serial width and count the number of
        /// codes: Fill(f, Di, "G001", 4, 3) gives serials 0001, 0002 and 0003, and the dates appear
        /// in the codes as 11240506 and 17260505.
        /// </summary>
        internal static void Fill(UDI_SCForm f, string di, string batch, int digits, int count)
        {
            Find<UIComboDataGridView>(f, "uiComboDataGridView1").Text = di;
            Find<UITextBox>(f, "uiTextBox1").Text = batch;
            Find<UIDatePicker>(f, "uiDatePicker1").Value = new DateTime(2024, 5, 6);
            Find<UIDatePicker>(f, "uiDatePicker2").Value = new DateTime(2026, 5, 5);
            Type(Find<UIIntegerUpDown>(f, "uiIntegerUpDown2"), digits);
            Type(Find<UIIntegerUpDown>(f, "uiIntegerUpDown3"), count);
            Click(f, "uiSymbolButton1");
        }

        // typed into the box, and 生成 clicked with no Tab
        static void Type(UIIntegerUpDown box, int n) => box.Controls.OfType<NumericUpDown>().Single().Text = n.ToString();

        // 新增 on the page, the order form filled and 生成 pressed.
        static void Add(UDI_UDISC page, string batch) { Dialogs.When<UDI_SCFormEx>(f => Fill(f, Di, batch, 4, 3)); Click(page, "uiSymbolButton1"); }

        /// <summary>
        /// DoEvents runs the messages queued while the page was shown, so its grid is filled before
        /// a test reads it.
        /// </summary>
        static UDI_UDISC Open()
        {
            var page = new UDI_UDISC();
            page.Show();
            Application.DoEvents();
            return page;
        }

        /// <summary>Runs act, answering the message dialog it shows; returns the message.</summary>
        internal static string Said(Action act)
        {
            // said stays null when act shows no UIMessageForm, so an assertion reports null
            // instead of an old message.
            string said = null;
            // The handler matches by type name, reads lblMessage while the form is still open,
            // then presses btnOK so the modal call inside act can return.
            Dialogs.When<Form>(m => { said = m.Controls.Find("lblMessage", true).Single().Text; Click(m, "btnOK"); }, m => m.GetType().Name == "UIMessageForm");
            act();
            return said;
        }

        /// <summary>
        /// One order of 3 codes: its code is SC, today's date and four digits, its header copies
        /// name and spec, and its details carry serials 0001 to 0003.
        /// </summary>
        [Fact]
        public void OrderForADiGeneratesItsSerialUdis() => Ui.Run(() =>
        {
            // a column missing here is added though another schema on the server has it
            db.Scalar(DbFixture.Server, "CREATE DATABASE IF NOT EXISTS udi_other; CREATE TABLE IF NOT EXISTS udi_other.udi_udi_sc (udi_udi_sc_GGXH TEXT); ALTER TABLE udi_company.udi_udi_sc DROP COLUMN udi_udi_sc_GGXH");
            // The column is dropped and the other schema still has it when the page opens; the
            // GGXH assertion below proves the page re-added it in udi_company.
            var page = Open();
            db.Scalar(DbFixture.Server, "DROP DATABASE udi_other");
            Add(page, "G001");
            string code = Scalar("SELECT udi_udi_sc_code FROM udi_udi_sc WHERE udi_udi_sc_10 = 'G001'");
            Assert.Matches("^SC" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", code);
            Assert.Equal("注射器|A型|未审核|3|4", Scalar("SELECT CONCAT_WS('|', udi_udi_sc_CPMCTYMC, udi_udi_sc_GGXH, udi_udi_sc_sh_stus, udi_udi_sc_count, udi_udi_sc_21) FROM udi_udi_sc WHERE udi_udi_sc_code = '" + code + "'"));
            // GS1 form without the serial: 01 and the DI, 11 and production date 240506, 17 and
            // expiry 260505, 10 and batch G001, then the GS character (29) because the batch has
            // variable length, then 21.
            var udi = "01" + Di + "11240506" + "17260505" + "10G001\u001d21";
            // Serials are zero-padded to the width 4 and numbered from 1 in detail id order.
            Assert.Equal(udi + "0001|" + udi + "0002|" + udi + "0003", Scalar("SELECT GROUP_CONCAT(udi_udi_sc_detail_udi ORDER BY udi_udi_sc_detail_id SEPARATOR '|') FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = '" + code + "'"));
            var row = Find<UIDataGridView>(page, "uiDataGridView1").Rows[0];
            Assert.Equal(code + "|注射器|A型", row.Cells["单号"].Value + "|" + row.Cells["产品名称"].Value + "|" + row.Cells["规格型号"].Value);
            page.Close();
        });

        /// <summary>
        /// Empty batch and zero count write no header; a second order for the same DI and batch
        /// without serials is refused because its code already exists.
        /// </summary>
        [Fact]
        public void MissingBatchOrQuantityOrARepeatedUdiIsRefused() => Ui.Run(() =>
        {
            var f = new UDI_SCFormEx();
            f.Show();
            // The message form is modal, so each refusal goes through Said; the same form stays
            // open for the next attempt.
            Assert.Equal("请输入生产批次！", Said(() => Fill(f, Di, "", 4, 3)));
            Assert.Equal("请输入UDI码数量！", Said(() => Fill(f, Di, "R001", 4, 0)));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM udi_udi_sc WHERE udi_udi_sc_10 IN ('', 'R001')"));

            // With serial width 0 the detail serial is NULL and only one detail row is written
            // although count is 5; the next order's identical code collides with it.
            Fill(f, Di, "R001", 0, 5);
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_10 = 'R001' AND udi_udi_sc_detail_21 IS NULL"));
            f = new UDI_SCFormEx();
            f.Show();
            Assert.StartsWith("存在相同的UDI号", Said(() => Fill(f, Di, "R001", 0, 1)));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM udi_udi_sc WHERE udi_udi_sc_10 = 'R001'"));
            f.Close();
        });

        [Fact]
        public void ReviewApprovesTheOrderWithThePassword() => Ui.Run(() =>
        {
            var page = Open();
            Add(page, "V001");
            string code = Scalar("SELECT udi_udi_sc_code FROM udi_udi_sc WHERE udi_udi_sc_10 = 'V001'");
            var grid = Find<UIDataGridView>(page, "uiDataGridView1");
            // The row is chosen by its 单号 value, since orders left by other tests of this class
            // share the grid.
            grid.SelectedIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["单号"].Value == code).Index;
            var review = Find<UISymbolButton>(page, "btnReview");
            Assert.True(review.Visible);
            Assert.Equal("审核", review.Text);
            // The password handler is queued inside the UDI_SCDYForm handler, so it is registered
            // only once that form has appeared; it fills PWD and confirms.
            Dialogs.When<UDI_SCDYForm>(f =>
            {
                Dialogs.When<UIEditForm>(e => { e.Controls.Find("PWD", true).Single().Text = "123456"; Click(e, "btnOK"); });
                f.Close();
            });
            // The final 审核成功 box is modal, so the click runs inside Said.
            Assert.Equal("审核成功", Said(review.PerformClick));
            // Approval sets the status to 已审核 and the reviewer to the logged-in admin, and writes
            // one udi_log row naming the order.
            Assert.Equal("已审核|admin", Scalar("SELECT CONCAT_WS('|', udi_udi_sc_sh_stus, udi_udi_sc_sh_shr) FROM udi_udi_sc WHERE udi_udi_sc_code = '" + code + "'"));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM udi_log WHERE detail = '审核单号" + code + "'"));
            page.Close();
        });

        [Fact]
        public void SelectingAnOrderWithNoReviewStatusOffersReview() => Ui.Run(() =>
        {
            // SC-NS omits udi_udi_sc_sh_stus; SC-NS2 is already 已审核.
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_11, udi_udi_sc_17, udi_udi_sc_10, udi_udi_sc_count) VALUES ('SC-NS', '" + Di + "', '2024-01-05', '2026-01-04', 'NS01', 1);"
                + "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_11, udi_udi_sc_17, udi_udi_sc_10, udi_udi_sc_count, udi_udi_sc_sh_stus) VALUES ('SC-NS2', '" + Di + "', '2024-01-05', '2026-01-04', 'NS02', 1, '已审核')");
            var page = Open();
            var grid = Find<UIDataGridView>(page, "uiDataGridView1");
            // Selecting SC-NS2 first turns the button to 反审, so the 审核 check after it proves the
            // text switches back for an order with no status.
            grid.SelectedIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["单号"].Value == "SC-NS2").Index;
            Assert.Equal("反审", Find<UISymbolButton>(page, "btnReview").Text);
            grid.SelectedIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["单号"].Value == "SC-NS").Index;
            Assert.Equal("审核", Find<UISymbolButton>(page, "btnReview").Text);
            // Approved elsewhere after the grid loaded: the stale 审核 is refused, the approval stays.
            db.Scalar(db.Company, "UPDATE udi_udi_sc SET udi_udi_sc_sh_stus = '已审核' WHERE udi_udi_sc_code = 'SC-NS'");
            // The refusal is a UIMessageTip, not a modal form, so it is read from
            // UIMessageTip.LastText instead of through Said.
            Find<UISymbolButton>(page, "btnReview").PerformClick();
            Assert.Equal("当前状态不匹配，请先刷新", UIMessageTip.LastText);
            Assert.Equal("已审核", db.Scalar(db.Company, "SELECT udi_udi_sc_sh_stus FROM udi_udi_sc WHERE udi_udi_sc_code = 'SC-NS'"));
            page.Close();
        });

        // 信息更新 (a button the page never shows): the new 11/17 replace the old ones.
        [Fact]
        public void NewProductionDateReplacesTheDatesInTheUdis() => Ui.Run(() =>
        {
            // INSERT IGNORE keeps an existing di_ex row for the DI.
            db.Scalar(db.Company, "INSERT IGNORE INTO di_ex (di, diex2) VALUES ('" + Di + "', '2')");
            var page = Open();
            Add(page, "F001");
            var grid = Find<UIDataGridView>(page, "uiDataGridView1");
            // The row is found by its batch in the 批号 column.
            grid.SelectedIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["批号"].Value == "F001").Index;
            Dialogs.When<UIEditForm>(e => { ((DateTimePicker)e.Controls.Find("date", true).Single()).Value = new DateTime(2025, 1, 2); Click(e, "btnOK"); });
            // The handler is private and its button never shown, so it is called by reflection
            // with a null sender; the UIEditForm handler queued above answers its date prompt.
            typeof(UDI_UDISC).GetMethod("btnUpdateInfo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
            // MIN returns the 0001 code; its 11 and 17 parts now read 250102 and 270101 instead of
            // the values Add wrote.
            Assert.Equal("01" + Di + "11250102" + "17270101" + "10F001\u001d210001", Scalar("SELECT MIN(udi_udi_sc_detail_udi) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_10 = 'F001'"));
            page.Close();
        });

        [Fact]
        public void ExportWritesAllOrdersAndTheGridStillOpensTheRowsOrder() => Ui.Run(() =>
        {
            var page = Open();
            Add(page, "E001");
            Add(page, "E002");
            // uiSymbolButton2 exports; the file is taken as the most recently written .xlsx in the
            // temp Excel folder.
            Click(page, "uiSymbolButton2");
            var file = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "Excel")).GetFiles("*.xlsx").OrderBy(x => x.LastWriteTime).Last();
            var sheet = new XSSFWorkbook(file.FullName).GetSheet("信息表");
            Assert.Equal("单号", sheet.GetRow(0).GetCell(0).StringCellValue);
            // Row 0 is the header, so rows 1 to LastRowNum are orders; column 4 holds the batch.
            var batches = Enumerable.Range(1, sheet.LastRowNum).Select(i => sheet.GetRow(i).GetCell(4).StringCellValue).ToList();
            Assert.Contains("E001", batches);
            Assert.Contains("E002", batches);

            udi_udi_sc opened = null;
            // udi_Udi_Sc is non-public, so it is read by reflection before the form is closed.
            Dialogs.When<UDI_SCDYForm>(f => { opened = (udi_udi_sc)typeof(UDI_SCDYForm).GetProperty("udi_Udi_Sc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); f.Close(); });
            var grid = Find<UIDataGridView>(page, "uiDataGridView1");
            // Calling the protected OnCellMouseDoubleClick raises the grid's double-click event
            // for cell (0, 0) without a real mouse.
            typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
            Assert.Equal(grid.Rows[0].Cells["单号"].Value, opened.udi_udi_sc_code);
            // The first row holds E002, the order added last, and the form must open that row's
            // order.
            Assert.Equal("E002", opened.udi_udi_sc_10);
            page.Close();
        });
    }

    /// <summary>The SAP stand-in (stubs/devices/sap.py) on a free port with one production order, sap_order_url pointing at it.</summary>
    public sealed class SapFixture : IDisposable
    {
        /// <summary>
        /// The python server, killed in Dispose.
        /// </summary>
        readonly Process server;

        /// <summary>
        /// xUnit needs a public parameterless constructor; forwarding lets CallerFilePath fill here
        /// with this source file's path, from which sap.py is located.
        /// </summary>
        public SapFixture() : this("") { }

        SapFixture(string _, [CallerFilePath] string here = "")
        {
            // Order 1000001 has two lines, 内盒 and 外箱, with the same dates and batch S001.
            string orders = Path.Combine(Path.GetTempPath(), "sap-orders.json");
            File.WriteAllText(orders, "{\"1000001\": [" +
                "{\"ZPMBZCJ\": \"内盒\", \"ZDI\": \"06970000000027\", \"ZBMSCRQ\": \"20240506\", \"ZBMSXRQ\": \"20260505\", \"ZBMPC\": \"S001\", \"ZPMSL\": \"10\", \"ZDUIBS\": \"1\", \"ZSPTMBM\": \"6970000000027\"}," +
                "{\"ZPMBZCJ\": \"外箱\", \"ZDI\": \"16970000000024\", \"ZBMSCRQ\": \"20240506\", \"ZBMSXRQ\": \"20260505\", \"ZBMPC\": \"S001\", \"ZPMSL\": \"1\", \"ZDUIBS\": \"1\", \"ZSPTMBM\": \"16970000000024\"}]}");
            // Port 0 and the orders file are passed; the script's first stdout line is read as its
            // port.
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/sap.py")}\" 0 \"{orders}\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            Set($"http://127.0.0.1:{server.StandardOutput.ReadLine()}/RESTAdapter/ZUDI_RFC_ECC_PMXX_GET_SIO_MH2ERP002");
        }

        /// <summary>
        /// Removing the key first replaces a value left by an earlier run, and null leaves it
        /// removed; RefreshSection makes ConfigurationManager re-read the saved appSettings.
        /// </summary>
        static void Set(string url)
        {
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cfg.AppSettings.Settings.Remove("sap_order_url");
            if (url != null) cfg.AppSettings.Settings.Add("sap_order_url", url);
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public void Dispose()
        {
            // Clearing the setting after Kill keeps the URL away from later test classes.
            server.Kill();
            Set(null);
        }
    }

    // 捞取SAP on UDI生成 (company attribute 金发SAP), 审核首检 on.
    public class SapImportTests : IClassFixture<DbFixture>, IClassFixture<SapFixture>
    {
        readonly DbFixture db;

        /// <summary>
        /// sap is unused here; declaring the fixture makes xUnit start the server before the class
        /// and dispose it after.
        /// </summary>
        public SapImportTests(DbFixture db, SapFixture sap)
        {
            this.db = db;
            // 金发SAP shows the 捞取SAP button (btnOrder); 审核首检 is on as in UdiGenerationTests.
            db.Scalar(db.Auth, "INSERT IGNORE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) VALUES ('客户权限', '功能权限', '1', '金发SAP', 'Y'), ('客户权限', '功能权限', '1', '审核首检', 'Y')");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
        }

        string Scalar(string sql) => Convert.ToString(db.Scalar(db.Company, sql));

        /// <summary>
        /// btnOrder asks for the order number in a UIEditForm, so its handler is queued before the
        /// click.
        /// </summary>
        static void Fetch(Form page, string order)
        {
            Dialogs.When<UIEditForm>(e => { e.Controls.Find("order_id", true).Single().Text = order; UdiGenerationTests.Click(e, "btnOK"); });
            UdiGenerationTests.Click(page, "btnOrder");
        }

        [Fact]
        public void SapOrderBecomesAnInnerAndAnOuterOrder() => Ui.Run(() =>
        {
            var page = new UDI_UDISC();
            page.Show();
            // Order 999 is absent from the file, so a modal 未找到订单信息！ appears.
            Assert.Equal("未找到订单信息！", UdiGenerationTests.Said(() => Fetch(page, "999")));
            // said collects messages shown from here on and must stay empty, so the successful
            // fetch raises no modal message.
            var said = Dialogs.Said();
            Fetch(page, "1000001");
            Assert.Equal("生产单创建成功", UIMessageTip.LastText);
            // Both orders hold 未审核, so the unordered GROUP_CONCAT still has one possible result.
            Assert.Equal("未审核,未审核", Scalar("SELECT GROUP_CONCAT(udi_udi_sc_sh_stus) FROM udi_udi_sc"));
            var grid = UdiGenerationTests.Find<UIDataGridView>(page, "uiDataGridView1");
            // Every row is selected in turn; the button must still read 审核 after the last.
            foreach (DataGridViewRow row in grid.Rows) grid.SelectedIndex = row.Index;
            Assert.Equal("审核", UdiGenerationTests.Find<UISymbolButton>(page, "btnReview").Text);
            Assert.Empty(said);
            // One transfer log row per order line.
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM SAP_TRAN_LOG WHERE order_id = '1000001'"));
            // The inner DI unknown before is added with BGSM SAP导入, and the outer DI is linked to
            // it as its package.
            Assert.Equal("SAP导入", Scalar("SELECT BGSM FROM udi_di WHERE ZXXSDYCPBS = '06970000000027'"));
            Assert.Equal("06970000000027", Scalar("SELECT BZNHXYJBZCPBS FROM udi_di_devicepackage WHERE BZCPBS = '16970000000024'"));
            // The batch ends each code, so no GS or serial follows; exdata_1 holds the line's
            // ZSPTMBM value.
            Assert.Equal("0106970000000027112405061726050510S001|6970000000027;0116970000000024112405061726050510S001|16970000000024",
                Scalar("SELECT GROUP_CONCAT(CONCAT(udi_udi_sc_detail_udi, '|', exdata_1) ORDER BY udi_udi_sc_detail_id SEPARATOR ';') FROM udi_udi_sc_detail"));
            page.Close();
        });
    }
}

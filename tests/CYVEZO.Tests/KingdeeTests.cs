/*
 * Drives the sales-record and stock-in pages against a local python JDY server process that
 * JdyFixture starts. That server keeps its state in a JSON file, which Bills reads back.
 * JdyFixture seeds the file with two production orders and one sales order, then points the app's
 * API settings and credentials at the server's port. Each KingdeeTests instance sets the company
 * connection and user settings and seeds two DI-to-material mappings. Tests pick orders through
 * the combo grids, click the page's operation buttons, and wait until the created bills appear in
 * the file. The stock-in test also feeds scans through the bash scanner script and checks the rows
 * written to hy_ck_store_sck_detail.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>The Kingdee JDY stand-in (stubs/devices/jdy.py) on a free port with two production orders and a sales
    /// order; jdy_api_url and the app's credentials point at it.</summary>
    public sealed class JdyFixture : IDisposable
    {
        /// <summary>
        /// These are the credentials the server accepts. OnlyACorrectlySignedRequestIsAuthorized
        /// signs with Secret and with a wrong secret to check both answers.
        /// </summary>
        public const string ClientId = "cid-1", Secret = "client-secret", AppKey = "app-key";
        readonly Process server;
        /// <summary>
        /// A new temp file per fixture, so tests in different runs never share the server's state.
        /// </summary>
        public readonly string File = Path.GetTempFileName();

        /// <summary>
        /// xUnit needs this public constructor. It chains to the private one so that
        /// [CallerFilePath] supplies this source file's path, from which the script path is
        /// resolved.
        /// </summary>
        public JdyFixture() : this("") { }

        JdyFixture(string _, [CallerFilePath] string here = "")
        {
            // Written out in full because the File field hides the System.IO.File class inside
            // this type.
            System.IO.File.WriteAllText(File, JsonConvert.SerializeObject(new
            {
                inv_product = new object[0], sal_out_bound = new object[0],
                mo_taskbill = new[] { Order("MO1", "SCRW-0001", "WL-001", "输液器", 5), Order("MO2", "SCRW-0002", "WL-002", "导管", 3) },
                sal_order = new[] { new { id = "SO1", bill_no = "XSDD-0001", bill_status = "C", bill_close_state = "C", customer_id = "CU1", material_entity = new[] {
                    new { id = "SO1-1", material_id = "M-WL-001", material_number = "WL-001", material_name = "输液器", qty = 2, price = 12.5, tax_price = 12.5, batch_no = "B1", stock_id = "ST1", unit_id = "U1" } } } }
            }));
            // Port 0 lets the server choose a free port. Standard output is redirected so the
            // chosen port can be read from it.
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/jdy.py")}\" 0 \"{File}\" {ClientId} {Secret} {AppKey}")
                { UseShellExecute = false, RedirectStandardOutput = true });
            ServicePointManager.DefaultConnectionLimit = 200;
            // Blocks until the server prints its first line, which is taken as the port; the
            // requests below depend on it being listening.
            Labels.SetSetting("jdy_api_url", "http://127.0.0.1:" + server.StandardOutput.ReadLine());
            Labels.SetSetting("appKey", AppKey);
            Labels.SetSetting("clientId", ClientId);
            Labels.SetSetting("clientSecret", Secret);
        }

        /// <summary>
        /// Each order gets one line whose id is the order id plus "-1" and whose material_id is
        /// "M-" plus the material number. For example, MO1 has line MO1-1 with 5 of WL-001.
        /// </summary>
        static object Order(string id, string no, string material, string name, int qty) => new
        {
            id, bill_no = no, bill_status = "C", bill_close_state = "C",
            material_entity = new[] { new { id = id + "-1", material_id = "M-" + material, material_number = material, material_name = name, qty, batch_no = "B1", stock_id = "ST1", unit_id = "U1" } }
        };

        /// <summary>The bills of one kind the stand-in keeps (inv_product, sal_out_bound).</summary>
        public JArray Bills(string kind) => (JArray)JObject.Parse(System.IO.File.ReadAllText(File))[kind];

        public void Dispose()
        {
            // Puts jdy_api_url back to the public API address after stopping the server, so
            // settings written later do not point at a closed port.
            server.Kill();
            Labels.SetSetting("jdy_api_url", "https://api.kingdee.com");
        }
    }

    // 销售记录 (JINDIE_INFO_HIS, 1501) and 金蝶扫码入库 (JINDIE_UDI_STORE, 1502) against the JDY stand-in.
    public class KingdeeTests : IClassFixture<DbFixture>, IClassFixture<JdyFixture>
    {
        /// <summary>
        /// Holds the four characters \x1d as text, not the control character. Udi writes it as part
        /// of each scanned line.
        /// </summary>
        const string Gs = "\\x1d";
        readonly DbFixture db;
        readonly JdyFixture jdy;
        /// <summary>
        /// Counts the calls to Scanner across the class, so each call uses a new port path:
        /// kingdee1, kingdee2, and so on.
        /// </summary>
        static int opened;

        public KingdeeTests(DbFixture db, JdyFixture jdy)
        {
            this.db = db;
            this.jdy = jdy;
            // The ERP and company connections both point at the test company database, so rows the
            // pages write can be counted with db.Scalar.
            Labels.SetSetting("udi_cer_company_sqlconnection", db.Company);
            Labels.SetSetting("udi_cer_company_sqlconnection_erp", db.Company);
            Labels.SetSetting("UserName", "admin");
            Labels.SetSetting("udi_store_net_ip", "");
            Labels.SetSetting("udi_store_net_port", "");
            // INSERT IGNORE is used because this constructor runs before every test. It maps
            // WL-001 to DI 0062 and WL-002 to DI 0079; only 0062 gets a product row.
            db.Scalar(db.Company, "INSERT IGNORE INTO di_number (di, number, expirationDate) VALUES ('06970000000062', 'WL-001', 3), ('06970000000079', 'WL-002', 2);"
                + "INSERT IGNORE INTO udi_di (ZXXSDYCPBS, CPMCTYMC, GGXH) VALUES ('06970000000062', '输液器', 'K型')");
        }

        static string Here([CallerFilePath] string file = "") => file;

        static Process Scanner()
        {
            // The path is stored as udi_store_port before the page opens, so the page reads from
            // the script's port.
            string port = "/tmp/cyvezo-scanner-kingdee" + ++opened;
            Labels.SetSetting("udi_store_port", port);
            var p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Path.GetDirectoryName(Here()), "../../stubs/devices/scanner.sh") + "\" " + port) { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        /// <summary>
        /// By default this waits up to 100 × 100 ms, about 10 seconds. Scan calls it with n = 5 and
        /// a condition that never holds, which only pumps messages for half a second.
        /// </summary>
        static void Until(Func<bool> done, int n = 100) { for (int i = 0; i < n && !done(); i++) { Application.DoEvents(); Thread.Sleep(100); } }

        /// <summary>
        /// The half-second pause keeps successive scans apart, so the page handles each line before
        /// the next one arrives.
        /// </summary>
        static void Scan(Process scanner, string code) { Until(() => false, 5); scanner.StandardInput.WriteLine(code); scanner.StandardInput.Flush(); }

        /// <summary>
        /// Builds a scan string from AI 01 with the DI, fixed fields under AIs 11 and 17, batch B1
        /// under AI 10, the separator, and then the serial under AI 21.
        /// </summary>
        static string Udi(string di, string sn) => "01" + di + "1124010517291231" + "10B1" + Gs + "21" + sn;


        static void Pick(UIComboDataGridView box, string column, string value)
        {
            // Finds the row whose column text equals the value; Single fails if the list does not
            // hold exactly one such row.
            int i = box.DataGridView.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == value).Index;
            box.DataGridView.ClearSelection();
            box.DataGridView.Rows[i].Selected = true;
            // Raising the double click is what makes the combo take the selected row. Selecting
            // the row alone leaves the page's own fields empty.
            Labels.Raise(box.DataGridView, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, i));
        }

        static void Click(Form form, string name) => Labels.Find<UISymbolButton>(form, name).PerformClick();

        List<string> said;

        /// <summary>
        /// Starts message collection before the form opens, so messages shown while it loads are
        /// recorded too.
        /// </summary>
        JINDIE_INFO_HIS OpenInfo() { said = Dialogs.Said(); var form = new JINDIE_INFO_HIS(); form.Show(); return form; }

        void PickProduction(JINDIE_INFO_HIS form, string billNo, string id)
        {
            var box = Labels.Find<UIComboDataGridView>(form, "cdgv2");
            Click(form, "btn1");
            // Two rows are expected because the server holds two production orders.
            Until(() => box.DataGridView.Rows.Count == 2);
            Pick(box, "生产任务单号", billNo);
            // The order id in txt21 is filled after the pick, so waiting for it ensures the page
            // has loaded that order's lines.
            Until(() => Labels.Find<UITextBox>(form, "txt21").Text == id);
        }

        [Fact]
        public void SalesRecordsCreateAReceiptFromAProductionOrder() => Ui.Run(() =>
        {
            var form = OpenInfo();
            PickProduction(form, "SCRW-0001", "MO1");
            var lines = Labels.Find<UIDataGridView>(form, "udv1");
            Until(() => lines.Rows.Count == 1);
            // The line's DI comes from di_number, which maps WL-001 to 06970000000062.
            Assert.Equal("06970000000062", lines.Rows[0].Cells["di"].Value);
            Click(form, "btnOper1");
            var receipt = Labels.Find<UITextBox>(form, "txt3");
            Until(() => receipt.Text != "");
            form.Close();
            // Nothing may have been reported during the flow, so a failed call that only shows a
            // message still fails the test.
            Assert.Empty(said);
            var bill = jdy.Bills("inv_product").Last();
            Assert.Equal((string)bill["bill_no"], receipt.Text);
            Assert.Equal("MO1", (string)bill["material_entity"][0]["src_inter_id"]);
            // The receipt's quantity is the whole order quantity of 5 and its source is MO1.
            Assert.Equal("5", (string)bill["material_entity"][0]["qty"]);
        });

        [Fact]
        public void SalesRecordsCreateAnOutboundAndPushFromASalesOrder() => Ui.Run(() =>
        {
            var form = OpenInfo();
            var box = Labels.Find<UIComboDataGridView>(form, "cdgv4");
            Click(form, "btn2");
            Until(() => box.DataGridView.Rows.Count == 1);
            Pick(box, "销售订单号", "XSDD-0001");
            Until(() => Labels.Find<UITextBox>(form, "txt42").Text != "");
            // The bill count is taken before the clicks, so only the bills created by this test
            // are compared below.
            int before = jdy.Bills("sal_out_bound").Count;
            Click(form, "btnOper2");
            var outbound = Labels.Find<UITextBox>(form, "txt5");
            Until(() => outbound.Text != "");
            Click(form, "btnOper3");
            // Two new bills are expected: the outbound from btnOper2 and the one pushed by
            // btnOper3. Both carry customer CU1 and a quantity of 2.
            Until(() => jdy.Bills("sal_out_bound").Count == before + 2);
            form.Close();
            var bills = jdy.Bills("sal_out_bound").Skip(before).ToList();
            Assert.Empty(said);
            Assert.Equal(outbound.Text, (string)bills[0]["bill_no"]);
            Assert.All(bills, b => Assert.Equal("CU1", (string)b["customer_id"]));
            Assert.Equal(new[] { "2", "2" }, bills.Select(b => (string)b["material_entity"][0]["qty"]));
        });

        [Fact]
        public void ASecondProductionQueryTakesItsOwnOrderAsSource() => Ui.Run(() =>
        {
            var form = OpenInfo();
            PickProduction(form, "SCRW-0001", "MO1");
            PickProduction(form, "SCRW-0002", "MO2");
            Click(form, "btnOper1");
            Until(() => Labels.Find<UITextBox>(form, "txt3").Text != "");
            form.Close();
            // After a second pick, the receipt must cite MO2, so the first order's id must not
            // survive as the source.
            Assert.Equal("MO2", (string)jdy.Bills("inv_product").Last()["material_entity"][0]["src_inter_id"]);
        });

        [Fact]
        public void ProductCodeIsFilledFromTheDi() => Ui.Run(() =>
        {
            var form = OpenInfo();
            Labels.Find<UITextBox>(form, "txtDI").Text = "06970000000079";
            // The search fills the product code synchronously, so the assertion follows without
            // waiting.
            Labels.Find<UISymbolButton>(form, "btnSearch").PerformClick();
            Assert.Equal("WL-002", Labels.Find<UITextBox>(form, "txt1").Text);
            form.Close();
        });

        [Fact]
        public void OnlyACorrectlySignedRequestIsAuthorized()
        {
            // The wrong secret is answered with code 401 and the right one with 200, both read
            // from the response JSON.
            Assert.Equal(401, (int)JObject.Parse(new jindie(JdyFixture.AppKey, "other-secret", JdyFixture.ClientId).PushAppAuthorize().GetAwaiter().GetResult())["code"]);
            Assert.Equal(200, (int)JObject.Parse(new jindie(JdyFixture.AppKey, JdyFixture.Secret, JdyFixture.ClientId).PushAppAuthorize().GetAwaiter().GetResult())["code"]);
        }

        [Fact]
        public void KingdeeStockInScansAgainstAnOrderAndPostsTheBill() => Ui.Run(() =>
        {
            // The two UDIs are written with CHAR(29) as the separator and callback_flag 0. Their
            // serials K1 and K2 are the codes scanned later.
            db.Scalar(db.Company, "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_udi, callback_flag) VALUES "
                + "(CONCAT('0106970000000062112401051729123110B1', CHAR(29), '21K1'), 0), (CONCAT('0106970000000062112401051729123110B1', CHAR(29), '21K2'), 0)");
            var said = Dialogs.Said();
            var scanner = Scanner();
            var form = new JINDIE_UDI_STORE(1);
            form.Show();
            var sheet = Labels.Find<UIComboDataGridView>(form, "cdgvJDSheet");
            // The two rows are the two production orders from the JDY server.
            Until(() => sheet.DataGridView.Rows.Count == 2);
            Pick(sheet, "单号", "SCRW-0001");
            var items = Labels.Find<UIDataGridView>(form, "uiDataGridView2");
            Until(() => Labels.Find<UIDataGridView>(form, "udv1").Rows.Count == 1);
            // 扫码录入 takes the next scan as the order number.
            Click(form, "btnConnectSAP");
            // Following btnConnectSAP, this scan is read as the stock-in order number and fills
            // uiTextBox_RWD.
            Scan(scanner, "RK000003");
            Until(() => Labels.Find<UITextBox>(form, "uiTextBox_RWD").Text != "");
            Scan(scanner, Udi("06970000000062", "K1"));
            Until(() => items.Rows.Count == 1);
            Scan(scanner, Udi("06970000000062", "K2"));
            Until(() => items.Rows.Count == 2);
            // DI 0079 maps to WL-002, which does not match order SCRW-0001's WL-001. The page
            // rejects it with a message, and no third item is added.
            Scan(scanner, Udi("06970000000079", "D1"));
            Until(() => said.Count == 1);
            // A code this short cannot hold a DI, so the page shows only the tip 扫码错误.
            Scan(scanner, "0106970");
            Until(() => UIMessageTip.LastText == "扫码错误");
            Assert.Equal("扫码错误", UIMessageTip.LastText);
            int before = jdy.Bills("inv_product").Count;
            Click(form, "uiSymbolButton1");
            // Waits until both scanned serials have been stored, which shows the post has
            // finished.
            Until(() => Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM hy_ck_store_sck_detail WHERE HY_CK_STORE_SCK_DETAIL_21 IN ('K1', 'K2')")) == 2);
            form.Close();
            Assert.Equal("DI不符合生产任务单要求！", said.Single());
            var bill = jdy.Bills("inv_product").Skip(before).Single();
            Assert.Equal("MO1", (string)bill["material_entity"][0]["src_inter_id"]);
            // The posted quantity is the count of scanned items, 2, and not the order's 5.
            Assert.Equal("2", (string)bill["material_entity"][0]["qty"]);
            // Both stored rows must carry the order number, an INOUT of 1, the product name of DI
            // 0062, and the scanned order number RK000003.
            Assert.Equal(2, Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM hy_ck_store_sck_detail WHERE SaleOrderNo = 'SCRW-0001' AND HY_CK_STORE_SCK_DETAIL_INOUT = 1 AND HY_CK_STORE_SCK_DETAIL_Name = '输液器' AND HY_CK_STORE_SCK_DETAIL_RWD = 'RK000003'")));
        });
    }
}

/*
 * Drives the DI pages against the fixture's databases, on the single UI thread that Ui.Run
 * provides. Each test seeds rows through db.Scalar or the Di helper, opens a page, and checks the
 * grids, dialogs, exported files or stored rows that result. A dialog is answered by a handler
 * registered with Dialogs.When before the click or scan that opens it, because the page opens it
 * on the thread the test itself runs on. The scan tests write codes to a bash scanner script's
 * standard input and pump messages with Until until the page reacts. The remaining tests call the
 * UDI parser and the product lookup directly.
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
using HZH_Controls.Controls;
using NPOI.XSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>DI查询, 扫码验证, DI追溯, DI统计 and DI自定义信息 after a login, each page built as Main's menu builds it.</summary>
    public class DiQueryTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// Class fixture shared by every test in this class; its connection strings are used for
        /// seeding and for reading results back.
        /// </summary>
        readonly DbFixture db;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test logs in as admin on the UI
        /// thread before its body runs. The test fails at once if the login does not succeed.
        /// </summary>
        public DiQueryTests(DbFixture db) { this.db = db; Ui.Run(() => Assert.True(Dialogs.LogIn("admin", "123456").IsLogin)); }

        /// <summary>
        /// Searches all descendants by name. Single throws unless exactly one control matches, so a
        /// renamed or duplicated control fails the test here.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Any button type that implements IButtonControl can be clicked, so the Sunny and HZH
        /// buttons are both handled the same way.
        /// </summary>
        static void Click(Control parent, string name) => ((IButtonControl)parent.Controls.Find(name, true).Single()).PerformClick();

        /// <summary>
        /// Polls up to 100 times with 50 ms between tries, which is about 5 seconds. DoEvents is
        /// needed because the test occupies the UI thread; without it, serial-port and timer
        /// callbacks posted to that thread would never run.
        /// </summary>
        static void Until(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); } }

        /// <summary>
        /// Seeds one DI row into the named table with fixed flags and a quantity of 1. The export
        /// test reads that quantity back as its second column.
        /// </summary>
        void Di(string table, string di, string name, string ggxh) => db.Scalar(db.Company,
            $"INSERT INTO {table} (ZXXSDYCPBS, ZXXSDYZSYDYDSL, CPMCTYMC, GGXH, SFYBTZJBS, SFYZCBAYZ, SFWBLZTLCP, CPLX, HCHZSB, SFBJWYCXSY, SFWWJBZ, SYQSFXYJXMJ, CGZMRAQXGXX, SCBSSFBHPH, SCBSSFBHXLH, SCBSSFBHSCRQ, SCBSSFBHSXRQ) "
            + $"VALUES ('{di}', 1, '{name}', '{ggxh}', 0, 0, 0, 1, 0, 1, 1, 0, 0, 1, 0, 1, 1)");

        [Fact]
        public void DiQueryListsDisUnderTheirStatus() => Ui.Run(() =>
        {
            // Two DIs are seeded, and the status rows below put 0011 at status 1 and 0028 at
            // status 2.
            Di("udi_di", "06901234500011", "输液器", "A1");
            Di("udi_di", "06901234500028", "注射器", "B1");
            // The package row says the case 16901234500025 holds 10 of 0028. The approved grid
            // shows it as that DI's child.
            db.Scalar(db.Company, "INSERT INTO udi_di_status (code, status) VALUES ('06901234500011', 1), ('06901234500028', 2);"
                + "INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL, CPBZJB) VALUES ('06901234500028', '16901234500025', '06901234500028', 10, '箱')");
            var page = new UDI_CX();
            page.Show();
            // The first grid holds DIs still under review, and the second holds approved ones.
            var pending = (List<View_udi_di>)Find<UCDataGridView>(page, "ucDataGridView1").DataSource;
            var approved = (List<View_udi_di>)Find<UCDataGridView>(page, "ucDataGridView2").DataSource;
            Assert.Equal("审核中", pending.Single(d => d.ZXXSDYCPBS == "06901234500011").statustext);
            Assert.DoesNotContain(pending, d => d.ZXXSDYCPBS == "06901234500028");
            // The approved list must contain only 0028, so a DI at status 1 leaking into it also
            // fails the test.
            Assert.Equal("06901234500028 审核完成", string.Join(",", approved.Select(d => d.ZXXSDYCPBS + " " + d.statustext)));
            // The child's quantity comes from BZNHXYJCPBSSL, giving "16901234500025×10".
            Assert.Equal("16901234500025×10", string.Join(",", approved[0].Childrens.Select(c => c.ZXXSDYCPBS + "×" + c.ZXXSDYZSYDYDSL)));
            Assert.Equal("共1条", Find<UILabel>(page, "uiLabel2").Text);
            page.Close();
        });

        [Fact]
        public void DiQueryExportWritesTheListOfItsTab() => Ui.Run(() =>
        {
            Di("udi_di", "06901234500110", "止血带", "J1");
            var page = new UDI_CX();
            page.Show();
            string xlsx = Path.Combine(Path.GetTempPath(), "di-query-export.xlsx");
            // Deleted first so that a file left by an earlier run cannot satisfy the checks.
            File.Delete(xlsx);
            // Registered before the click, because the export runs its save dialog on this thread
            // during PerformClick.
            Dialogs.ChooseFile(xlsx);
            Click(page, "uiSymbolButton1");
            var sheet = new XSSFWorkbook(xlsx).GetSheetAt(0);
            Assert.Equal("最小销售单元产品标识,数量,产品名称,规格型号,审批状态", string.Join(",", sheet.GetRow(0).Cells));
            // Row 0 is the header, so rows 1 through LastRowNum are the data lines.
            var rows = Enumerable.Range(1, sheet.LastRowNum).Select(i => string.Join(",", sheet.GetRow(i).Cells)).ToList();
            // 0110 has no status row, so it is exported with the status 未审核.
            Assert.Contains("06901234500110,1,止血带,J1,未审核", rows);
            // The row count must equal the first grid's list, which shows the export writes the
            // list of the open tab.
            Assert.Equal(((List<View_udi_di>)Find<UCDataGridView>(page, "ucDataGridView1").DataSource).Count, rows.Count);
            page.Close();
        });

        /// <summary>Starts the serial scanner stand-in (stubs/devices/scanner.sh) at the scanner port.</summary>
        static Process Scanner([CallerFilePath] string here = "")
        {
            // The script is given the port path from the app's own configuration, so the page
            // opens the same path it reads from.
            string port = ConfigurationManager.AppSettings["ScannerPortName"];
            // Standard input is redirected; each line the test writes there becomes one scanned
            // code.
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/scanner.sh")}\" \"{port}\"") { UseShellExecute = false, RedirectStandardInput = true });
            // Waits up to 50 × 100 ms for the port path to appear. The page would fail to open its
            // port if it were created before the script had made the path.
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return p;
        }

        [Fact]
        public void ScanVerifyShowsTheDiOfAScannedUdiAndReportsAnUnknownOne() => Ui.Run(() =>
        {
            // 0035 exists only in the system table and 0042 only in the downloaded table, so each
            // lookup mode can succeed with just one of them.
            Di("udi_di", "06901234500035", "敷料", "C1");
            Di("udi_download_di", "06901234500042", "导管", "D1");
            // Disposing the process at the end of the block releases it even when an assertion
            // fails.
            using (var scanner = Scanner())
            {
                var page = new UDI_SMYZ();
                page.Show();
                var grid = Find<UCDataGridView>(page, "ucDataGridView1");
                string shown = null;
                // Registers the detail-dialog handler before writing the code. The handler
                // captures the dialog title and the product-name row, then closes the dialog so
                // the page can continue. The wait ends only once both that text and the grid have
                // been filled.
                void Scan(string code)
                {
                    Dialogs.When<DI_SMYZFrom>(f => { shown = f.Text + ":" + Find<UIDataGridView>(f, "uiDataGridView1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["项目"].Value == "产品名称/通用名称").Cells["内容"].Value; f.Close(); });
                    scanner.StandardInput.WriteLine(code);
                    scanner.StandardInput.Flush();
                    Until(() => shown != null && grid.DataSource != null);
                }

                // The @ string passes the text \x1d to the script. The part between 01 and the
                // separator yields the DI 06901234500035.
                Scan(@"0106901234500035\x1d10LOT1");
                Assert.Equal("DI信息-系统内数据:敷料", shown);
                Assert.Equal("06901234500035", ((List<View_udi_di>)grid.DataSource).Single().ZXXSDYCPBS);

                // The second checkbox switches the lookup to the downloaded table. The grid's list
                // type changes to View_udi_download_di as a result.
                Find<UICheckBox>(page, "uiCheckBox2").Checked = true;
                shown = null;
                // Both values are reset so that Until waits for the results of the new scan and
                // not the previous one.
                grid.DataSource = null;
                Scan("0106901234500042");
                Assert.Equal("DI信息-药监局下载数据:导管", shown);
                Assert.Equal("06901234500042", ((List<View_udi_download_di>)grid.DataSource).Single().ZXXSDYCPBS);

                string said = null;
                // The message form's type is matched by name. The handler reads its label and
                // presses OK so the page's modal loop returns.
                Dialogs.When<Form>(f => { said = f.Controls.Find("lblMessage", true).Single().Text; Click(f, "btnOK"); }, f => f.GetType().Name == "UIMessageForm");
                // 0106901234599999 carries a DI that is seeded in neither table, so the page
                // reports that no data was found.
                scanner.StandardInput.WriteLine("0106901234599999");
                scanner.StandardInput.Flush();
                Until(() => said != null);
                Assert.Equal("未查询到有效数据。", said);
                page.Close();
                // Closing standard input lets the script end. The wait is capped at 5 seconds so
                // that a hung script cannot stall the test.
                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
        });

        [Fact]
        public void ScanVerifyReportsAPartialReadAsNoData() => Ui.Run(() =>
        {   // the scan handler as the serial port's DataReceived invokes it, with a code cut short
            // Collects the messages the page would show, in place of showing them.
            var said = Dialogs.Said();
            // Only 12 digits follow the 01 here, two fewer than a full DI. The handler must still
            // answer with its no-data message.
            new UDI_SMYZ().SMYZ_DetailDataGrid(new ScannerUtility { Code = "010690123450\r" });
            Assert.Equal(new[] { "未查询到有效数据。" }, said);
        });

        [Fact]
        public void ScanVerifyClosesItsConnection() => Ui.Run(() =>
        {
            var said = Dialogs.Said();
            // Counted after the pools are cleared, so a connection left open by the handler would
            // raise the second count above the first.
            var before = db.Connections();
            new UDI_SMYZ().SMYZ_DetailDataGrid(new ScannerUtility { Code = "0106901234599999\r" });
            Assert.Equal(new[] { "未查询到有效数据。" }, said);
            Assert.Equal(before, db.Connections());
        });

        [Fact]
        public void BatchEndsAtTheHashThatStandsForGs()
        {
            // The # ends the batch. Tracing the parse: 01 gives 06901234500035, 17 gives 261231,
            // and 10 gives LOT1, with 21SN1 left after the #.
            var udi = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString("0106901234500035" + "17261231" + "10LOT1#21SN1");
            Assert.Equal("06901234500035|261231|LOT1", udi.UID_01 + "|" + udi.UID_17 + "|" + udi.UID_10);
            // A real GS character (U+001D) ends the batch in the same way, and the trailing 91
            // field does not change the three values.
            udi = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString("0106901234500035" + "17261231" + "10LOT1\u001d91https://udi.example.cn/r");
            Assert.Equal("06901234500035|261231|LOT1", udi.UID_01 + "|" + udi.UID_17 + "|" + udi.UID_10);
        }

        [Fact]
        public void SerialIsReadAfterTheFixedFieldsAndAfterALabelledBatch()
        {
            // With no batch present, 21 follows the fixed 16- and 8-character fields directly and
            // yields SN1.
            var udi = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString("0106901234500035" + "17261231" + "21SN1");
            Assert.Equal("06901234500035|261231|SN1", udi.UID_01 + "|" + udi.UID_17 + "|" + udi.UID_21);
            // In the bracketed form with a prefix, each value runs up to the next "(", so LOT1 and
            // SN1 are both separated.
            udi = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString("UDI:(01)06901234500035(17)261231(10)LOT1(21)SN1");
            Assert.Equal("06901234500035|261231|LOT1|SN1", udi.UID_01 + "|" + udi.UID_17 + "|" + udi.UID_10 + "|" + udi.UID_21);
        }

        [Fact]
        public void ProductInfoIsFoundByAUseUnitDiOfTheDownloadedTable()
        {
            Di("udi_download_di", "06901234500134", "留置针", "K1");
            // Gives the downloaded DI a different use-unit DI. The lookup below is keyed by that
            // use-unit DI and not by the sales-unit DI.
            db.Scalar(db.Company, "UPDATE udi_download_di SET SYDYCPBS = '06901234500141' WHERE ZXXSDYCPBS = '06901234500134'");
            Assert.Equal("留置针", CYVEZO.Utilities.AnalysisUDI.GetUDIInfo("06901234500141", "CPMCTYMC"));
        }

        [Fact]
        public void DiTraceShowsTheActionLogOfADi() => Ui.Run(() =>
        {
            Di("udi_di", "06901234500059", "导尿管", "E1");
            // Two log rows belong to 0059 and one to 0066. The grid must show only the first two,
            // in the order 新建 then 审核通过.
            db.Scalar(db.Company, "INSERT INTO udi_actionlog (di, username, action, datetime) VALUES ('06901234500059', 'admin', '新建', '2024-05-01 08:00:00'), ('06901234500066', 'admin', '新建', '2024-05-01 09:00:00'), ('06901234500059', 'admin', '审核通过', '2024-05-02 08:00:00')");
            var page = new UDI_ZS();
            page.Show();
            var combo = Find<UIComboDataGridView>(page, "uiComboDataGridView1");
            // The combo's text is set directly, without picking a row from its list. The query
            // reads that text.
            combo.Text = "06901234500059";
            Click(page, "uiSymbolButton1");
            var log = Find<UIDataGridView>(page, "uiDataGridView1");
            Assert.Equal(new[] { "新建", "审核通过" }, log.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["操作"].Value));

            // 0073 has no log rows, so the page shows only a tip, which is read from
            // UIMessageTip.LastText.
            combo.Text = "06901234500073";
            Click(page, "uiSymbolButton1");
            Assert.Equal("无对应追溯信息.", UIMessageTip.LastText);
            page.Close();
        });

        [Fact]
        public void DiStatisticsShowsThePackageStructureAndSavesItsRule() => Ui.Run(() =>
        {
            Di("udi_di", "06901234500080", "纱布", "F1");
            Di("udi_download_di", "06901234500097", "棉签", "G1");
            // 0080 has two package levels: 10 per 中盒 and 5 中盒 per 箱. 0097 in the downloaded table
            // has one level.
            db.Scalar(db.Company, "INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL, CPBZJB) VALUES ('06901234500080', '16901234500087', '06901234500080', 10, '中盒'), ('06901234500080', '26901234500084', '16901234500087', 5, '箱');"
                + "INSERT INTO udi_download_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL, CPBZJB) VALUES ('06901234500097', '16901234500094', '06901234500097', 20, '箱')");
            var page = new DI_STATISTICS();
            page.Show();
            var grid = Find<UIDataGridView>(page, "udv1");
            string Packages(string di) => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["最小销售单元"].Value == di).Cells["包装单元"].Value.ToString();
            // The package column joins the package DIs of each level with ".", from the inner
            // level to the outer.
            Assert.Equal("16901234500087.26901234500084", Packages("06901234500080"));
            Assert.Equal("16901234500094", Packages("06901234500097"));

            // Selecting a cell of 0080's row makes that row the one btnModify edits.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["最小销售单元"].Value == "06901234500080").Cells[0];
            Dialogs.When<UIEditForm>(f => { f.Controls.Find("remark", true).Single().Text = "GB/T 1"; f.Controls.Find("rule", true).Single().Text = "中盒-箱"; Click(f, "btnOK"); });
            Click(page, "btnModify");
            // The remark is stored in data_2 and the rule in data_3 of mgcmtbldat, keyed by
            // table_name and by the DI in key_1.
            Assert.Equal("GB/T 1|中盒-箱", db.Scalar(db.Company, "SELECT CONCAT(data_2, '|', data_3) FROM mgcmtbldat WHERE table_name = 'DI拓展信息表' AND key_1 = '06901234500080'"));
            page.Close();
        });

        [Fact]
        public void DiCustomInfoSavesTheCustomFields() => Ui.Run(() =>
        {
            Di("udi_di", "06901234500103", "手套", "H1");
            var form = new DI_EX_INFO2();
            form.Show();
            var grid = Find<UIDataGridView>(form, "udv");
            // The current row decides which DI btnUpdate writes, so it is set before the click.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["di"].Value == "06901234500103").Cells[0];
            Dialogs.When<UIEditForm>(f => { f.Controls.Find("diex1", true).Single().Text = "蓝色"; f.Controls.Find("diex2", true).Single().Text = "L"; Click(f, "btnOK"); });
            Click(form, "btnUpdate");
            // Both custom fields are stored as the diex1 and diex2 columns of di_ex, keyed by the
            // DI.
            Assert.Equal("蓝色|L", db.Scalar(db.Company, "SELECT CONCAT(diex1, '|', diex2) FROM di_ex WHERE di = '06901234500103'"));
            form.Close();
        });
    }
}

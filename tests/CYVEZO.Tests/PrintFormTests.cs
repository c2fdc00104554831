/*
 * Tests the label print form against order SC0001, which has three detail rows with serials 001 to
 * 003. The constructor reseeds these rows for every test, because xUnit builds a new instance per
 * test. Open logs in as admin, loads the order through SqlSugar and shows the form. Each print,
 * preview or export is then judged by its side effects. These are the new files in the print
 * folder, with lines for report, printer and copies and one page= line per label; PDFs in 標签导出;
 * the Excel and text exports; the detail rows' print counts; and the entries in udi_log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYVEZO.Forms;
using Entitys;
using NPOI.XSSF.UserModel;
using SqlSugar;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>The print form (UDI_SCDYForm) opened with a production order of three UDIs, as UDI_UDISC opens it.</summary>
    public class PrintFormTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;

        public PrintFormTests(DbFixture db)
        {
            this.db = db;
            // Deleting before inserting means print counts and log entries start at zero. Each
            // detail UDI carries a GS, CHAR(29) in utf8mb4, before its 21 and serial. The
            // mgcmtbldat row binds template 标签A to the DI.
            db.Scalar(db.Company, "DELETE FROM udi_udi_sc; DELETE FROM udi_udi_sc_detail; DELETE FROM udi_log; DELETE FROM dtemplate; DELETE FROM mgcmtbldat; "
                + "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_11, udi_udi_sc_17, udi_udi_sc_10, udi_udi_sc_21, udi_udi_sc_count) VALUES ('SC0001', '06901234567892', '2025-01-01', '2027-01-01', 'B01', 3, 3); "
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, udi_udi_sc_detail_print_count, udi_udi_sc_detail_reprint_count) "
                + "SELECT 'SC0001', '06901234567892', '2025-01-01', '2027-01-01', 'B01', n, CONCAT('0106901234567892112501011727010110B01', CHAR(29 USING utf8mb4), '21', n), 0, 0 FROM (SELECT '001' n UNION SELECT '002' UNION SELECT '003') s; "
                + "INSERT INTO dtemplate (id, data, DName, createTime, updateTime) VALUES ('T1', '<XtraReportsLayoutSerializer DisplayName=\"标签A\" />', '标签A', NOW(), NOW()); "
                + "INSERT INTO mgcmtbldat VALUES ('DI绑定标签模版信息表', '06901234567892', '标签A', '', '', '', '', '', '', '', '', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)");
            // a member-edition company: no sampling-scan window opens after printing
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) "
                + "SELECT '客户权限', '功能权限', udi_cer_userinfo_companyid, 'UDI系统苏州会员版', 'Y' FROM udi_cer_userinfo WHERE udi_cer_userinfo_username = 'admin'");
        }

        UDI_SCDYForm Open()
        {
            // The form reads the logged-in user, so the login runs first and its window is then
            // closed.
            var login = Dialogs.LogIn("admin", "123456");
            Assert.True(login.IsLogin);
            login.Close();
            var order = new SqlSugarClient(new ConnectionConfig { ConnectionString = db.Company, DbType = DbType.MySql, IsAutoCloseConnection = true })
                .Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == "SC0001").First();
            var form = new UDI_SCDYForm(order);
            form.TranslateValueEvent += text => { };
            form.open_mode = 0;
            form.Show();
            return form;
        }

        static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        /// <summary>
        /// Sets the 选择 cell values directly, with zero-based rows. For example, Tick(form, 0, 2)
        /// ticks serials 001 and 003.
        /// </summary>
        static void Tick(Form form, params int[] rows) { foreach (int r in rows) Get<UIDataGridView>(form, "uiDataGridView1").Rows[r].Cells["选择"].Value = true; }
        /// <summary>
        /// Multiline makes ^ match at every line start, so each label's page= line is counted once.
        /// </summary>
        static int Pages(string text) => Regex.Matches(text, "^page=", RegexOptions.Multiline).Count;
        static readonly string PrintDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
        static string[] Jobs() => Directory.Exists(PrintDir) ? Directory.GetFiles(PrintDir) : new string[0];
        /// <summary>
        /// Returns the texts of print files that were not present in before, sorted by file name.
        /// </summary>
        static List<string> NewJobs(string[] before) => Jobs().Except(before).OrderBy(f => f).Select(File.ReadAllText).ToList();
        /// <summary>
        /// Gives print counts in serial order. For example, "1,0,1" means 001 and 003 were printed
        /// once.
        /// </summary>
        string Counts() => db.Scalar(db.Company, "SELECT GROUP_CONCAT(udi_udi_sc_detail_print_count ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail").ToString();
        /// <summary>
        /// Counts admin's log lines for this DI and template. Each printed label adds one: 2 after
        /// two ticked rows, then 5 after three more.
        /// </summary>
        long Logged() => Convert.ToInt64(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_log WHERE op_user_id = 'admin' AND page_name = 'UDI码打印' AND detail LIKE '打印UDI01069012345678921125%，标签模版标签A'"));

        [Fact]
        public void PrintsTickedRowsThenAllRowsThroughTheTemplate() => Ui.Run(() =>
        {
            // Writes the printer into the exe config and refreshes appSettings, so the form's
            // printer box shows it on opening.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["sc_print_printer"].Value = "LabelPrinter";
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            var form = Open();
            Assert.Equal("LabelPrinter", Get<UIComboBox>(form, "cbPrinter").Text);
            Get<UIRadioButton>(form, "uiCheckBox2").Checked = true; // 抽检: printed here, without the full-inspection dialog
            Tick(form, 0, 2);
            var before = Jobs();
            Get<UISymbolButton>(form, "uiSymbolButton3").PerformClick();
            // Both ticked labels go into a single job. It has two page= lines, for 001 and 003,
            // and none for 002.
            var job = NewJobs(before).Single();
            Assert.StartsWith("report=标签A\r\nprinter=LabelPrinter\r\ncopies=1\r\n", job);
            Assert.Equal(2, Pages(job));
            // In the job text the GS appears as #. The PI line gives the same data in bracketed
            // form.
            Assert.Contains("UDI码=0106901234567892112501011727010110B01#21001\r\n", job);
            Assert.Contains("PI=(11)250101(17)270101(10)B01(21)003\r\n", job);
            Assert.DoesNotContain("21002", job);
            Assert.Equal("1,0,1", Counts());
            Assert.Equal(2, Logged());
            form.Close();

            form = Open(); // after a print its buttons stay off until the form is opened again
            // With 发送数量 at 2, the three rows go out as jobs of 2 and 1 labels. Every count then
            // rises by one, giving 2,1,2.
            Get<UIIntegerUpDown>(form, "发送数量").Value = 2;
            before = Jobs();
            Get<UISymbolButton>(form, "uiSymbolButton2").PerformClick();
            Assert.Equal(new[] { 2, 1 }, NewJobs(before).Select(Pages)); // sent in batches of 发送数量
            Assert.Equal("2,1,2", Counts());
            Assert.Equal(5, Logged());
            form.Close();
        });

        [Fact]
        public void NetworkDialogLeftUnchangedKeepsTheOtherSettings() => Ui.Run(() =>
        {
            var form = Open();
            // Both answers to the btnYuYueConnect edit form, cancel and then OK with nothing
            // changed, must leave the company connection setting in place.
            foreach (var answer in new[] { "btnCancel", "btnOK" })
            {
                Dialogs.When<UIEditForm>(f => Get<Button>(f, answer).PerformClick());
                Get<UISymbolButton>(form, "btnYuYueConnect").PerformClick();
                Assert.NotNull(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]);
            }
            form.Close();
        });

        [Fact]
        public void PreviewShowsTheTickedAndThenAllLabels() => Ui.Run(() =>
        {
            var form = Open();
            Tick(form, 1);
            var shown = new List<string>();
            var before = Jobs();
            foreach (var button in new[] { "uiSymbolButton1", "uiSymbolButton4" })
            {
                // uiSymbolButton1 previews the ticked row and uiSymbolButton4 previews all rows.
                // Each opens a modal bar_preview, whose print control's first child holds the
                // rendered text. The handler records that text and closes the preview.
                Dialogs.When<bar_preview>(p => { shown.Add(p.Controls.Find("printControl1", true).Single().Controls[0].Text); p.Close(); }, p => p.Modal);
                Get<UISymbolButton>(form, button).PerformClick();
            }
            Assert.Equal(1, Pages(shown[0]));
            Assert.Contains("序列号=(21)002\r\n", shown[0]);
            Assert.Equal(3, Pages(shown[1]));
            // Previewing writes no print job and raises no print count.
            Assert.Empty(NewJobs(before));
            Assert.Equal("0,0,0", Counts());
            form.Close();
        });

        [Fact]
        public void ExcelAndTxtExportsWriteTheCodes() => Ui.Run(() =>
        {
            var form = Open();
            Get<UISymbolButton>(form, "uiSymbolButton7").PerformClick();
            // The newest Book*.xlsx under the temp Excel folder is taken as this export. Row 3 is
            // serial 003, and "." in the pattern matches the GS.
            var book = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "Excel")).GetFiles("Book*.xlsx").OrderBy(f => f.LastWriteTimeUtc).Last();
            var sheet = new XSSFWorkbook(book.FullName).GetSheet("信息表");
            Assert.Equal("DI,生产日期,失效日期,批号,序列号,UDI,打印次数,重打印次数", string.Join(",", sheet.GetRow(0).Cells));
            Assert.Matches("^06901234567892,20250101,20270101,B01,003,0106901234567892112501011727010110B01.21003,0,0$", string.Join(",", sheet.GetRow(3).Cells));

            string txt = Path.Combine(Path.GetTempPath(), "print-form-codes.txt");
            File.Delete(txt);
            // ChooseFile answers the save dialog with this path. The text export then writes one
            // bracketed code per row, in serial order.
            Dialogs.ChooseFile(txt);
            Get<UISymbolButton>(form, "uiSymbolButton8").PerformClick();
            Assert.Equal(new[] { "001", "002", "003" }.Select(n => "(01)06901234567892(11)250101(17)270101(10)B01(21)" + n), File.ReadAllLines(txt));
            form.Close();
        });

        [Fact]
        public void PdfExportWritesTheTickedLabels() => Ui.Run(() =>
        {
            var form = Open();
            Tick(form, 0, 1);
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "标签导出");
            // The new PDF is found by comparing the folder with its contents before the click.
            var before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            try { Get<UISymbolButton>(form, "uiSymbolButton13").PerformClick(); }
            catch (Win32Exception) { } // then opened with the desktop's PDF viewer: Mono here has none
            var pdf = File.ReadAllText(Directory.GetFiles(dir, "*.pdf").Except(before).Single());
            Assert.StartsWith("report=标签A\r\npage=1\r\n", pdf);
            Assert.Equal(2, Pages(pdf));
            // Besides the bracketed fields, the PDF carries 序列号(无标识符), the serial without its
            // (21).
            Assert.Contains("序列号(无标识符)=002\r\n", pdf);
            form.Close();
        });

        [Fact]
        public void ALabelWithoutDatesPrintsAndExportsThemEmpty() => Ui.Run(() =>
        {
            // Clearing both dates of serial 003 checks that the print job and the PDF export write
            // the date fields empty, never as a value starting 0001.
            db.Scalar(db.Company, "UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_11 = NULL, udi_udi_sc_detail_17 = NULL WHERE udi_udi_sc_detail_21 = '003'");
            var form = Open();
            Get<UIRadioButton>(form, "uiCheckBox2").Checked = true;
            Tick(form, 2);
            var before = Jobs();
            Get<UISymbolButton>(form, "uiSymbolButton3").PerformClick();
            string job = NewJobs(before).Single();
            form.Close();

            // A second form is opened for the export, because the first one has printed.
            form = Open();
            Tick(form, 2);
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "标签导出");
            var pdfs = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            try { Get<UISymbolButton>(form, "uiSymbolButton13").PerformClick(); }
            catch (Win32Exception) { }
            string pdf = File.ReadAllText(Directory.GetFiles(dir, "*.pdf").Except(pdfs).Single());
            form.Close();
            foreach (var text in new[] { job, pdf })
            {
                Assert.Contains("序列号=(21)003\r\n", text);
                Assert.Contains("生产日期(yyyy-MM-dd)=\r\n", text);
                Assert.Contains("失效日期(年月日)=\r\n", text);
                Assert.DoesNotMatch("(?m)^(生产|失效)日期.*=0001", text);
            }
        });
    }
}

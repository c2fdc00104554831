/*
 * Drives DI creation, editing, copying, deletion, import, package and storage entry, and review
 * through the UDI_SC and UDI_SC_SP pages and the DI_SingleCreate dialog. It checks the rows they
 * write to the company database. Each test runs on the UI thread through Ui.Run, and the
 * constructor logs in again for every test because xUnit builds a new instance per test. Modal
 * dialogs are answered by handlers registered with Dialogs.When before the click that opens them.
 * Seed, Click and Menu do in code what a user would type or select.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVEZO.Forms;
using HZH_Controls.Controls;
using NPOI.XSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // DI生成 (UDI_SC, 101) and DI生成审批 (UDI_SC_SP, 102) with DI_SingleCreate; company prefix 6970000 and its 注册证 from db/schema.sql.
    public class DiCreateTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;

        public DiCreateTests(DbFixture db)
        {
            this.db = db;
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
        }

        /// <summary>
        /// Throws unless exactly one control with the name exists anywhere below parent.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Shows the page and pumps pending messages once, so load handlers and grid fills finish
        /// before the test reads it.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            var page = new T();
            page.Show();
            Application.DoEvents();
            return page;
        }

        /// <summary>
        /// Inserts a complete DI row and its udi_di_status row; status is the review state read
        /// back below, 0 for a new DI, 1 after submission, 2 after approval.
        /// </summary>
        void Seed(string di, string name, int status) => db.Scalar(db.Company,
            "INSERT INTO udi_di (ZXXSDYCPBS, ZXXSDYZSYDYDSL, CPBSBMTXMC, SFYZCBAYZ, BSZT, CPBSFBRQ, CPMCTYMC, GGXH, CPMS, CPLX, FLBM, YLQXZCRBARMC, TYSHXYDM, ZCZBHHZBAPZBH) "
            + $"VALUES ('{di}', 1, 'GS1', 1, '1', '2024-01-01', '{name}', 'A型', '描述', 1, '01-01-01', '示例医疗器械有限公司', '91000000000000000X', '国械注准20240001');"
            + $"INSERT INTO udi_di_status (code, status) VALUES ('{di}', {status})");

        /// <summary>
        /// Converts whatever the query returns to a string, NULL becoming an empty one, so
        /// assertions compare text such as 0 or 1.
        /// </summary>
        string Scalar(string sql) => Convert.ToString(db.Scalar(db.Company, sql));

        // Clicks the UCDataGridView row whose first cell is di, as a user does.
        static void Click(Control page, string di)
        {
            var grid = Find<UCDataGridView>(page, "ucDataGridView1").Controls.OfType<DataGridView>().Single();
            // Trim lets child package rows, whose codes are indented, be found by their plain
            // code.
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value).Trim() == di);
            // Selecting the row and then raising the protected OnCellClick mirrors a mouse click,
            // so handlers reading either the selection or the clicked cell see this row.
            row.Selected = true;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
        }

        // Picks an item of the grid's context menu (raises the strip's ItemClicked as a mouse click does).
        static void Menu(Control page, string text)
        {
            var menu = Find<UCDataGridView>(page, "ucDataGridView1").ContextMenuStrip;
            // OnItemClicked raises the strip's ItemClicked event, so whatever handler the page
            // attached runs; Single throws unless exactly one item carries text.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text)) });
        }

        // Generates the DI from indicator + prefix + item code, fills the required fields and saves.
        static Action<DI_SingleCreate> Create(string indicator, string name) => f =>
        {
            if (indicator != null) Find<UITextBox>(f, "uiTextBox_bzbsf").Text = indicator;
            // Generates the code before the fields are filled: indicator 1, prefix 6970000 and
            // item code 00001 give 16970000000014, whose last digit 4 is the GS1 mod-10 check
            // digit of 1697000000001 (weighted sum 46).
            Find<UISymbolButton>(f, "uiSymbolButton1").PerformClick();
            if (name != null) Find<UITextBox>(f, "uiTextBox_CPMCTYMC").Text = name;
            Find<UITextBox>(f, "uiTextBox_GGXH").Text = "B型";
            Find<UITextBox>(f, "uiTextBox_CPMS").Text = "一次性使用无菌注射器";
            Find<UIComboDataGridView>(f, "uiComboDataGridView_FLBM").Text = "14-01-01";
            Find<UIComboBox>(f, "uiComboBox_CPLX").SelectedIndex = 0;
            Find<UIDatePicker>(f, "uiDatePicker_CPBSFBRQ").Value = new DateTime(2024, 5, 6);
            ((UICheckBox)Find<UICheckBoxGroup>(f, "uiCheckBoxGroup_BSZT").Controls[0]).Checked = true;
            Find<UIComboBox>(f, "uiTextBox_ZCZBHHZBAPZBH").CausesValidation = false; // the prefilled 注册证 is left alone, never entered
            // Runs the Validating handlers of every field so typed values are committed before the
            // save button reads them.
            f.ValidateChildren();
            Find<UISymbolButton>(f, "uiSymbolButton3").PerformClick();
        };

        [Fact]
        public void DomesticDiIsCreatedWithCheckDigitAndPackageLevel() => Ui.Run(() =>
        {
            var page = Open<UDI_SC>();
            // Registered first: the button opens the dialog modally, and the handler fills and
            // saves it while the click is still running.
            Dialogs.When(Create("1", "注射器"));
            Find<UISymbolButton>(page, "uiSymbolButton1").PerformClick();
            // The 注册证 number comes out prefilled, since Create never enters it.
            Assert.Equal("注射器|国械注准20240001", Scalar("SELECT CONCAT(CPMCTYMC, '|', ZCZBHHZBAPZBH) FROM udi_di WHERE ZXXSDYCPBS = '16970000000014'"));
            // A new DI starts at review status 0.
            Assert.Equal("0", Scalar("SELECT status FROM udi_di_status WHERE code = '16970000000014'"));

            Click(page, "16970000000014");
            // Indicator 2 with item code 00001 gives 26970000000011 (weighted sum 49, check digit
            // 1), one 箱 holding 10 of the DI.
            Dialogs.When<DI_DevicePackage>(f =>
            {
                Find<UITextBox>(f, "uiTextBox_bzbsf").Text = "2";
                Find<UITextBox>(f, "uiTextBox_xmdm").Text = "00001";
                Find<UITextBox>(f, "uiTextBox_BZNHXYJCPBSSL").Text = "10";
                Find<UITextBox>(f, "uiTextBox_CPBZJB").Text = "箱";
                f.ValidateChildren();
                Find<UISymbolButton>(f, "uiSymbolButton1").PerformClick();
                Find<UISymbolButton>(f, "uiSymbolButton3").PerformClick();
                f.Close();
            });
            Menu(page, "增加下级包装");
            Assert.Equal("16970000000014|10|箱", Scalar("SELECT CONCAT(BZNHXYJBZCPBS, '|', BZNHXYJCPBSSL, '|', CPBZJB) FROM udi_di_devicepackage WHERE BZCPBS = '26970000000011'"));
            // Clicking the new, indented package row must not fail.
            Click(page, "26970000000011");
            page.Close();
        });

        [Fact]
        public void ImportGivesEachRowOfOneCompanyCodeItsOwnDi() => Ui.Run(() =>
        {
            string file = Path.Combine(Path.GetTempPath(), "di-import.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            // A header row, then two rows with the same indicator and company prefix and no item
            // code column, so the import has to hand out item codes itself.
            foreach (var row in new[] { new[] { "包装标识符", "厂商代码", "产品名称" }, new[] { "5", "6970000", "导入甲" }, new[] { "5", "6970000", "导入乙" } })
            {
                // PhysicalNumberOfRows counts rows created so far, so the rows go to indexes 0, 1
                // and 2.
                var r = sheet.CreateRow(sheet.PhysicalNumberOfRows);
                for (int i = 0; i < row.Length; i++) r.CreateCell(i).SetCellValue(row[i]);
            }
            using (var f = File.Create(file)) book.Write(f);
            var page = Open<UDI_SC>();
            var said = Dialogs.Said();
            Dialogs.ChooseFile(file);
            Find<UISymbolButton>(page, "uiSymbolButton7").PerformClick();
            // Exactly one message is expected, the import success notice.
            Assert.Equal("导入成功，请及时更新！", said.Single());
            // Consecutive item codes 00001 and 00002 give 56970000000012 and 56970000000029
            // (weighted sums 58 and 61).
            Assert.Equal("56970000000012|导入甲,56970000000029|导入乙", Scalar("SELECT GROUP_CONCAT(CONCAT(ZXXSDYCPBS, '|', CPMCTYMC) ORDER BY ZXXSDYCPBS) FROM udi_di WHERE ZXXSDYCPBS LIKE '5697%'"));
            // udi_di_gen records each item code handed out per indicator and prefix, which later
            // generation reads.
            Assert.Equal("00001,00002", Scalar("SELECT GROUP_CONCAT(XMDM ORDER BY XMDM) FROM udi_di_gen WHERE BZZSF = 5 AND CSDM = '6970000'"));
            page.Close();
        });

        [Fact]
        public void StorageConditionIsAddedToADi() => Ui.Run(() =>
        {
            Seed("06970000999959", "带储存条件", 0);
            var page = Open<UDI_SC>();
            Click(page, "06970000999959");
            Dialogs.When<DI_DeviceStorage>(f =>
            {
                // Filtered by title so only the add-entry editor is answered; it is registered
                // before button1 of the storage dialog opens it.
                Dialogs.When<UIEditForm>(e =>
                {
                    Find<TextBox>(e, "CCHCZTJ").Text = "温度";
                    Find<NumericUpDown>(e, "ZDZ").Text = "2"; // typed, and 确定 clicked with no Tab
                    Find<NumericUpDown>(e, "ZGZ").Text = "8";
                    Find<TextBox>(e, "JLDW").Text = "℃";
                    Find<Button>(e, "btnOK").PerformClick();
                }, e => e.Text == "新增存储或操作信息");
                Find<UISymbolButton>(f, "uiSymbolButton1").PerformClick();
                // The new condition shows in the dialog's grid before it closes; the stored row is
                // checked once the menu action returns.
                Assert.Equal("温度", Find<UIDataGridView>(f, "uiDataGridView1").Rows[0].Cells[0].Value);
                f.Close();
            });
            Menu(page, "存储或操作信息数据");
            Assert.Equal("温度|2|8|℃", Scalar("SELECT CONCAT_WS('|', CCHCZTJ, ZDZ, ZGZ, JLDW) FROM udi_di_devicestorage WHERE di = '06970000999959'"));
            page.Close();
        });

        [Fact]
        public void InternationalBoxShowsOnlyInternationalDis() => Ui.Run(() =>
        {
            Seed("06970000999966", "国内产品", 0);
            Seed("06970000999973", "国际产品", 0);
            // BGSM marks the second DI as international.
            db.Scalar(db.Company, "UPDATE udi_di SET BGSM = '国际版' WHERE ZXXSDYCPBS = '06970000999973'");
            var page = Open<UDI_SC>();
            var grid = Find<UCDataGridView>(page, "ucDataGridView1").Controls.OfType<DataGridView>().Single();
            Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
            // uiCheckBox2 limits the grid to the international DI alone.
            Find<UICheckBox>(page, "uiCheckBox2").Checked = true;
            Assert.Equal(new[] { "06970000999973" }, shown());
            // Unchecked first so both filters are never on together; uiCheckBox1 then shows the
            // domestic DI and hides the international one.
            Find<UICheckBox>(page, "uiCheckBox2").Checked = false;
            Find<UICheckBox>(page, "uiCheckBox1").Checked = true;
            Assert.Contains("06970000999966", shown());
            Assert.DoesNotContain("06970000999973", shown());
            page.Close();
        });

        [Fact]
        public void UseUnitCodeComesFromItsOwnGeneratorAndIsDroppedAtQuantityZero() => Ui.Run(() =>
        {
            // Opened directly with a null argument, not through UDI_SC.
            var f = new DI_SingleCreate(null);
            f.Show();
            Application.DoEvents();
            Find<UITextBox>(f, "uiTextBox_bzbsf").Text = "6";
            Find<UISymbolButton>(f, "uiSymbolButton1").PerformClick();
            Find<UIComboBox>(f, "uiComboBox_BTCPBSYZXXSDYCPBSSFYZ").SelectedIndex = 1; // 否 opens the generator for the body code, left open
            var quantity = Find<UITextBox>(f, "uiTextBox_ZXXSDYZSYDYDSL");
            // Sets the quantity text and raises the protected OnKeyPress with Enter, as typing a
            // number and pressing Enter would.
            Action<string> enter = n => { quantity.Text = n; typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(quantity, new object[] { new KeyPressEventArgs('\r') }); };
            enter("2");
            // The generator opened by the 否 choice must be the only one open.
            var gen = Application.OpenForms.OfType<UDI_GenForm>().Single();
            Find<UITextBox>(gen, "uiTextBox_bzbsf").Text = "7";
            Find<UISymbolButton>(gen, "uiSymbolButton1").PerformClick();
            // The generator's code, 7 then prefix 6970000 then seven more digits, fills SYDYCPBS
            // while BTCPBS stays empty.
            Assert.Matches("^7697000[0-9]{7}[|]$", Find<UITextBox>(f, "uiTextBox_SYDYCPBS").Text + "|" + Find<UITextBox>(f, "uiTextBox_BTCPBS").Text);

            // After quantity 0 the save, which keeps indicator 6 from above, stores quantity 1 and
            // neither code.
            enter("0");
            Create(null, "使用单元")(f);
            Assert.Equal("1||", Scalar("SELECT CONCAT_WS('|', ZXXSDYZSYDYDSL, IFNULL(SYDYCPBS, ''), IFNULL(BTCPBS, '')) FROM udi_di WHERE CPMCTYMC = '使用单元'"));
        });

        [Fact]
        public void ItemCodeFollowsTheHighestWhenTheFirstIsFree() => Ui.Run(() =>
        {
            // Item codes 00002 and 00003 exist for indicator 8, while 00001 is free.
            db.Scalar(db.Company, "INSERT INTO udi_di_gen (BZZSF, CSDM, XMDM) VALUES (8, '6970000', '00002'), (8, '6970000', '00003')");
            var f = new DI_SingleCreate(null);
            f.Show();
            Find<UITextBox>(f, "uiTextBox_bzbsf").Text = "8";
            // Read right after typing the indicator, which fills the item code from the highest
            // existing one: 00003 + 1 = 00004, not the free 00001.
            string xmdm = Find<UITextBox>(f, "uiTextBox_xmdm").Text;
            f.Close();
            Assert.Equal("00004", xmdm);
        });

        [Fact]
        public void DiIsEdited() => Ui.Run(() =>
        {
            Seed("06970000999911", "旧名称", 0);
            var page = Open<UDI_SC>();
            Click(page, "06970000999911");
            // The dialog opens for the clicked row; the handler renames and saves before the edit
            // button's click returns.
            Dialogs.When<DI_SingleCreate>(f =>
            {
                Find<UITextBox>(f, "uiTextBox_CPMCTYMC").Text = "新名称";
                f.ValidateChildren();
                Find<UISymbolButton>(f, "uiSymbolButton3").PerformClick();
            });
            Find<UISymbolButton>(page, "uiSymbolButton2").PerformClick();
            Assert.Equal("新名称", Scalar("SELECT CPMCTYMC FROM udi_di WHERE ZXXSDYCPBS = '06970000999911'"));
            page.Close();
        });

        [Fact]
        public void DiIsCopiedUnderANewCode() => Ui.Run(() =>
        {
            // Seeded as approved, status 2, to show that the copy starts over at 0.
            Seed("06970000999928", "原产品", 2);
            var page = Open<UDI_SC>();
            Click(page, "06970000999928");
            Dialogs.When<DI_SingleCreate>(f =>
            {
                // The copy dialog starts with an empty DI, so a code is generated: indicator 3
                // gives 36970000000018 (weighted sum 52).
                Assert.Equal("", Find<UITextBox>(f, "uiTextBox_ZXXSDYCPBS").Text);
                Find<UITextBox>(f, "uiTextBox_bzbsf").Text = "3";
                Find<UISymbolButton>(f, "uiSymbolButton1").PerformClick();
                Find<UISymbolButton>(f, "uiSymbolButton3").PerformClick();
            });
            Find<UISymbolButton>(page, "uiSymbolButton6").PerformClick();
            Assert.Equal("原产品|A型|0", Scalar("SELECT CONCAT(d.CPMCTYMC, '|', d.GGXH, '|', s.status) FROM udi_di d JOIN udi_di_status s ON s.code = d.ZXXSDYCPBS WHERE d.ZXXSDYCPBS = '36970000000018'"));
            // The source DI is still there, once.
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM udi_di WHERE ZXXSDYCPBS = '06970000999928'"));
            page.Close();
        });

        [Fact]
        public void DiIsDeleted() => Ui.Run(() =>
        {
            Seed("06970000999935", "待删除", 0);
            var page = Open<UDI_SC>();
            Click(page, "06970000999935");
            // Answers only the confirmation box whose text names this DI, clicking its OK.
            Dialogs.When<Form>(f => f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick(), f => f.GetType().Name == "UIMessageForm" && f.Controls.Find("lblMessage", true).Single().Text.Contains("06970000999935"));
            Find<UISymbolButton>(page, "uiSymbolButton3").PerformClick();
            // The success notice is a tip rather than a message box, so it is read from
            // UIMessageTip.LastText.
            Assert.Equal("删除成功", UIMessageTip.LastText);
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM udi_di WHERE ZXXSDYCPBS = '06970000999935'"));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM udi_log WHERE detail = '删除DI06970000999935'"));
            page.Close();
        });

        [Fact]
        public void EmptyRequiredFieldIsRefused() => Ui.Run(() =>
        {
            var page = Open<UDI_SC>();
            string tip = null;
            // The handler reads the tip right after the save click and closes the dialog itself.
            Dialogs.When<DI_SingleCreate>(f => { Create("4", null)(f); tip = UIMessageTip.LastText; f.Close(); });
            Find<UISymbolButton>(page, "uiSymbolButton1").PerformClick();
            // Create with a null name left the name empty, and the refusal names that field.
            Assert.StartsWith("保存失败-产品名称/通用名称必填.", tip);
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM udi_di WHERE ZXXSDYCPBS LIKE '4697%'"));
            page.Close();
        });

        [Fact]
        public void DiIsSubmittedForReviewAndApproved() => Ui.Run(() =>
        {
            Seed("06970000999942", "待审批", 0);
            var page = Open<UDI_SC_SP>();
            var grid = Find<UIDataGridView>(page, "udv1");
            // Looked up again after each action because the grid reloads and the row's index may
            // differ.
            Func<int> row = () => grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "06970000999942").Index;
            // Answers the next DI_SingleCreateSP by clicking the button with the given text inside
            // its single panel.
            Action<string> approve = text => Dialogs.When<DI_SingleCreateSP>(f => Dialogs.Button(f.Controls.OfType<Panel>().Single(), text).PerformClick());

            grid.SelectedIndex = row();
            // The approval password prompt, matched by its title, is answered with the login
            // password.
            Dialogs.When<UIEditForm>(f => { Find<TextBox>(f, "PWD").Text = "123456"; Find<Button>(f, "btnOK").PerformClick(); }, f => f.Text == "审批密码");
            approve("提交审核");
            // uiSymbolButton4 submits: the status becomes 1 and the grid shows 审核中.
            Find<UISymbolButton>(page, "uiSymbolButton4").PerformClick();
            Assert.Equal("1", Scalar("SELECT status FROM udi_di_status WHERE code = '06970000999942'"));
            Assert.Equal("审核中", grid.Rows[row()].Cells["审批状态"].Value);

            grid.SelectedIndex = row();
            approve("审核通过");
            // uiSymbolButton2 approves: the status becomes 2 and the grid shows 审核完成.
            Find<UISymbolButton>(page, "uiSymbolButton2").PerformClick();
            Assert.Equal("2", Scalar("SELECT status FROM udi_di_status WHERE code = '06970000999942'"));
            Assert.Equal("审核完成", grid.Rows[row()].Cells["审批状态"].Value);
            page.Close();
        });
    }
}

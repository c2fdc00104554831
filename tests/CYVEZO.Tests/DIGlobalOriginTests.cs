/*
 * Tests the two DI creation forms and the DI code generator against the company database. Start
 * resets the company codes to one primary code with a registration number, logs in and runs a
 * timer that answers dialogs as they appear, noting message texts in said. Each form test fills
 * named controls, validates, saves with uiSymbolButton3 and reads back the rows written to udi_di
 * and related tables. GenJyw gives the check digit for the first 13 digits and is used to build
 * package codes the form accepts or refuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // DI生成 (101, UDI_SC): 新增国际版 opens DI_SingleCreateGlobal, 新增官网版 DI_SingleCreateOrigin (both as (null, false)).
    public class DIGlobalOriginTests : IClassFixture<DbFixture>, IDisposable
    {
        readonly DbFixture db;
        readonly List<string> said = new List<string>();
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread that shows the forms; Dispose
        /// frees it on that thread after each test.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };

        public DIGlobalOriginTests(DbFixture db) { this.db = db; }

        public void Dispose() => Ui.Run(timer.Dispose);

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
        static void Click(Control parent, string name) => Find<UIButton>(parent, name).PerformClick();
        /// <summary>
        /// Calls the protected OnKeyPress with a carriage return, so the box reacts as to the Enter
        /// key.
        /// </summary>
        static void Enter(Control box) => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        object Company(string sql) => db.Scalar(db.Company, sql);

        // Logs in with a primary company code, and answers dialogs as a user would: message boxes with OK (noting
        // their text), and the DI generator with 新增.
        void Start(string companyCode)
        {
            // All company codes are deleted first, so the one inserted is the only primary code
            // the forms can use.
            Company("DELETE FROM udi_di_companycode; DELETE FROM udi_di_companycode_detail; "
                + $"INSERT INTO udi_di_companycode (companycode, isPrimary, ZCRBARMC, TYSHXYDM) VALUES ('{companyCode}', 1, '某医疗器械有限公司', '91000000000000000X'); "
                + $"INSERT INTO udi_di_companycode_detail VALUES ('{companyCode}', '国械注准20240001')");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var handled = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                // handled keeps each message box or generator from being answered twice; any other
                // form is removed again so it is looked at on every tick.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && handled.Add(f)).ToList())
                    switch (f.GetType().Name)
                    {
                        case "UIMessageForm": said.Add(Find<Label>(f, "lblMessage").Text); Find<Button>(f, "btnOK").PerformClick(); break;
                        case "DI_ID": Click(f, "uiSymbolButton1"); break;
                        default: handled.Remove(f); break;
                    }
            };
            timer.Start();
        }

        [Fact]
        public void InternationalDiIsSavedWithItsUseUnitCodeAndCountry() => Ui.Run(() =>
        {
            Start("6912345");
            var form = new DI_SingleCreateGlobal(null);
            var refreshed = false;
            form.Refresh += () => refreshed = true;
            form.Show();
            Application.DoEvents();

            Click(form, "uiSymbolButton1");
            var di = Find<UITextBox>(form, "uiTextBox_ZXXSDYCPBS").Text;
            // The DI is 0, the company code 6912345, item 00001 and one check digit.
            Assert.Matches("^0691234500001[0-9]$", di);

            // 2 use units: Enter opens the generator; with indicator 1 it gives the use-unit code
            var quantity = Find<UITextBox>(form, "uiTextBox_ZXXSDYZSYDYDSL");
            quantity.Text = "2";
            Enter(quantity);
            var gen = Application.OpenForms.OfType<UDI_GenForm>().Single();
            Find<UITextBox>(gen, "uiTextBox_bzbsf").Text = "1";
            Click(gen, "uiSymbolButton1");
            // The generator closes itself once it has produced the use-unit code.
            Assert.True(gen.IsDisposed);
            var useUnit = Find<UITextBox>(form, "uiTextBox_SYDYCPBS").Text;
            // With indicator 1 the use-unit code has the DI's company and item but starts with 1.
            Assert.Matches("^1691234500001[0-9]$", useUnit);

            Find<UITextBox>(form, "uiTextBox_CPMCTYMC").Text = "一次性使用无菌注射器";
            Find<UITextBox>(form, "uiTextBox_GGXH").Text = "5ml";
            Find<UITextBox>(form, "uiTextBox_CPMS").Text = "出口型号";
            Find<UIComboBox>(form, "uiComboBox1").SelectedItem = "德国";
            // Runs each box's validation so the typed values are taken in before saving.
            form.ValidateChildren();
            Click(form, "uiSymbolButton3");

            Assert.Equal("保存成功", UIMessageTip.LastText);
            Assert.True(refreshed && form.IsDisposed);
            // Besides the typed values, the row holds the use-unit code, quantity 2, BSZT 2 and
            // the FLBM 01-00-00 and BGSM 国际版 that were never typed.
            Assert.Equal($"{useUnit}|2|2|一次性使用无菌注射器|01-00-00|国际版",
                Company($"SELECT CONCAT_WS('|', SYDYCPBS, ZXXSDYZSYDYDSL, BSZT, CPMCTYMC, FLBM, BGSM) FROM udi_di WHERE ZXXSDYCPBS = '{di}'"));
            Assert.Equal(0, Convert.ToInt32(Company($"SELECT status FROM udi_di_status WHERE code = '{di}'")));
            Assert.Equal("admin 新建", Company($"SELECT CONCAT(username, ' ', action) FROM udi_actionlog WHERE di = '{di}'"));
            // Both codes are recorded as generated, indicator 0 for the DI and 1 for the use unit,
            // each with item 00001.
            Assert.Equal("0-00001,1-00001", Company("SELECT GROUP_CONCAT(CONCAT(BZZSF, '-', XMDM) ORDER BY BZZSF) FROM udi_di_gen WHERE CSDM = '6912345'"));
            Assert.Equal("德国", Company($"SELECT data_4 FROM mgcmtbldat WHERE table_name = 'DI拓展信息表' AND key_1 = '{di}'"));
            Assert.Equal(1L, Company($"SELECT COUNT(*) FROM udi_log WHERE detail = '(国际版)DI{di}'"));
        });

        [Fact]
        public void OfficialDiIsSavedWithPackageStorageAndClinicalRows() => Ui.Run(() =>
        {
            Start("691234567");
            var form = new DI_SingleCreateOrigin(null);
            var refreshed = false;
            form.Refresh += () => refreshed = true;
            form.Show();
            Application.DoEvents();
            // The registration number comes from the detail row inserted by Start.
            Assert.Equal("国械注准20240001", Find<Control>(form, "uiTextBox_ZCZBHHZBAPZBH").Text);

            Click(form, "uiSymbolButton1");
            var di = Find<UITextBox>(form, "uiTextBox_ZXXSDYCPBS").Text;
            // With a 9-digit company code the item has 3 digits: 0, 691234567, 001 and a check
            // digit.
            Assert.Matches("^0691234567001[0-9]$", di);
            Find<UITextBox>(form, "uiTextBox_CPMCTYMC").Text = "医用外科口罩";
            Find<UITextBox>(form, "uiTextBox_GGXH").Text = "17.5cm×9.5cm";
            Find<UITextBox>(form, "uiTextBox_CPMS").Text = "非无菌";
            Find<UIComboDataGridView>(form, "uiComboDataGridView_FLBM").Text = "14-14-01";
            ((UICheckBox)Find<UICheckBoxGroup>(form, "uiCheckBoxGroup_BSZT").Controls[1]).Checked = true;
            // wrong adds 1 to the correct check digit modulo 10, so it always differs from it: a
            // correct 9 becomes 0.
            string box = "1691234567001", box1 = box + GenJyw(box), crate = "2691234567001", wrong = crate + (GenJyw(crate) + 1) % 10;
            var fill = new Dictionary<string, string> { ["PKG11"] = box1, ["PKG12"] = "箱", ["PKG13"] = "20", ["PKG14"] = di, ["PKG22"] = "件", ["PKG23"] = "4", ["PKG24"] = box1,
                ["STR11"] = "温度", ["STR12"] = "-20", ["STR13"] = "40", ["STR14"] = "℃", ["DCL11"] = "长度", ["DCL12"] = "175", ["DCL13"] = "mm" };
            foreach (var kv in fill) Find<Control>(form, kv.Key).Text = kv.Value;
            Find<Control>(form, "uiTextBox_ZCZBHHZBAPZBH").CausesValidation = false; // the prefilled 注册证 is left alone, never entered
            form.ValidateChildren();

            // a package code whose check digit is wrong is refused and nothing is kept, not even the code of the package before it
            Find<Control>(form, "PKG21").Text = wrong;
            Click(form, "uiSymbolButton3");
            Assert.Equal($"包装产品标识{wrong}校验位不正确！", said.Last());
            // The refusal comes before anything is written, so neither the DI nor any generated
            // code for the company exists yet.
            Assert.Equal(0L, Company($"SELECT (SELECT COUNT(*) FROM udi_di WHERE ZXXSDYCPBS = '{di}') + (SELECT COUNT(*) FROM udi_di_gen WHERE CSDM = '691234567')"));

            Find<Control>(form, "PKG21").Text = crate + GenJyw(crate);
            Click(form, "uiSymbolButton3");
            Assert.Equal("保存成功", UIMessageTip.LastText);
            Assert.True(refreshed && form.IsDisposed);
            Assert.Equal("医用外科口罩|2|14-14-01|某医疗器械有限公司|国械注准20240001",
                Company($"SELECT CONCAT_WS('|', CPMCTYMC, BSZT, FLBM, YLQXZCRBARMC, ZCZBHHZBAPZBH) FROM udi_di WHERE ZXXSDYCPBS = '{di}'"));
            // Package rows ordered by code: box1 holds 20 of the DI, and the crate code holds 4 of
            // box1.
            Assert.Equal($"{box1}|箱|20|{di},{crate}{GenJyw(crate)}|件|4|{box1}", Company($"SELECT GROUP_CONCAT(CONCAT_WS('|', BZCPBS, CPBZJB, BZNHXYJCPBSSL, BZNHXYJBZCPBS) ORDER BY BZCPBS) FROM udi_di_devicepackage WHERE di = '{di}'"));
            Assert.Equal("温度|-20|40|℃", Company($"SELECT CONCAT_WS('|', CCHCZTJ, ZDZ, ZGZ, JLDW) FROM udi_di_devicestorage WHERE di = '{di}'"));
            Assert.Equal("长度|175|mm", Company($"SELECT CONCAT_WS('|', LCSYCCLX, CCZ, CCDW) FROM udi_di_deviceclinical WHERE di = '{di}'"));
            Assert.Equal("admin 新建", Company($"SELECT CONCAT(username, ' ', action) FROM udi_actionlog WHERE di = '{di}'"));
            // Generated codes are recorded for indicators 0, 1 and 2, the DI and both package
            // levels.
            Assert.Equal("0-001,1-001,2-001", Company("SELECT GROUP_CONCAT(CONCAT(BZZSF, '-', XMDM) ORDER BY BZZSF) FROM udi_di_gen WHERE CSDM = '691234567'"));
        });

        [Fact]
        public void DiCodeGenerationClosesItsConnections() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            // The connection count is read before and after; a connection left open by any
            // generator call would raise it.
            var before = db.Connections();
            Assert.True(CYVEZO.Utilities.GenDIUtility.VerifyDIXMDM(0, "6912399", "00001"));
            Assert.Equal("00001", CYVEZO.Utilities.GenDIUtility.GetDIXMDM(0, "6912399"));
            CYVEZO.Utilities.GenDIUtility.GenDI(0, "6912399", "00001", out int jyw);
            CYVEZO.Utilities.GenDIUtility.InsertGenDI(0, "6912399", "00001");
            Assert.True(CYVEZO.Utilities.GenDIUtility.RecoverDI(0, "6912399", "00001"));
            Assert.Equal(before, db.Connections());
        });

        static int GenJyw(string first13) => CYVEZO.Utilities.GenDIUtility.GenDIJYW(first13);
    }
}

/*
 * Builds a DI from a packaging indicator the user types, the primary company code from
 * udi_di_companycode, and an item code proposed by GenDIUtility. The Load handler fills the
 * company code and the first item code, then recomputes the item code whenever the indicator
 * changes. The generate button checks the parts, gets the check digit, rejects duplicates, records
 * the parts, raises TranslateValueEvent and closes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Drawing;
using SqlSugar;
using Sunny.UI;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 生成本体/使用单元产品标识：包装标识符+主厂商识别码+商品项目代码+校验位，生成即占用（udi_di_gen），
    /// 由 TranslateValueEvent 交给调用窗口，调用窗口弃用时以 GenDIUtility.RecoverDI 释放
    /// </summary>
    public class UDI_GenForm : UIForm
    {
        public event Action<string> TranslateValueEvent;

        private UITextBox uiTextBox_bzbsf, uiTextBox_csdm, uiTextBox_xmdm, uiTextBox_jyw;
        private UISymbolButton uiSymbolButton1;

        public UDI_GenForm()
        {
            // Each call adds a label and text box pair on one row; y sets the row and width the
            // box width.
            uiTextBox_bzbsf = AddTextBox("uiTextBox_bzbsf", "包装标识符", 60, 60);
            uiTextBox_csdm = AddTextBox("uiTextBox_csdm", "厂商识别码", 120, 200);
            uiTextBox_xmdm = AddTextBox("uiTextBox_xmdm", "商品项目代码", 180, 200);
            uiTextBox_jyw = AddTextBox("uiTextBox_jyw", "校验位", 240, 60);
            uiTextBox_bzbsf.Type = UITextBox.UIEditType.Integer;
            uiTextBox_bzbsf.Text = "0";
            // The company code and check digit are filled only by code; the user edits just the
            // indicator and the item code.
            uiTextBox_csdm.Enabled = false;
            uiTextBox_jyw.Enabled = false;
            uiSymbolButton1 = new UISymbolButton { Name = "uiSymbolButton1", Text = "生成", Symbol = 61543, Location = new Point(269, 240), Size = new Size(80, 30) };
            uiSymbolButton1.Click += uiSymbolButton1_Click;
            Controls.Add(uiSymbolButton1);
            ClientSize = new Size(400, 300);
            Text = "DI号生成";
            Load += UDI_GenForm_Load;
        }

        /// <summary>
        /// Puts the label at x 20 and the box at x 150 on the same row, adds both to the form, and
        /// returns the box so the caller keeps a reference.
        /// </summary>
        private UITextBox AddTextBox(string name, string label, int y, int width)
        {
            Controls.Add(new UILabel { Text = label, Location = new Point(20, y), Size = new Size(110, 30), TextAlign = ContentAlignment.MiddleLeft });
            UITextBox textBox = new UITextBox { Name = name, Location = new Point(150, y), Size = new Size(width, 30) };
            Controls.Add(textBox);
            return textBox;
        }

        private void UDI_GenForm_Load(object sender, EventArgs e)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // When no primary company code exists, the result is null and the next check handles
            // it, leaving the fields empty.
            udi_di_companycode companyCodeModel = db.Queryable<udi_di_companycode>().Where(it => it.isPrimary == true).First();
            if (companyCodeModel == null)
            {
                this.ShowErrorDialog("请先设置厂商代码.", true);
                return;
            }
            uiTextBox_csdm.Text = companyCodeModel.companycode;
            uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text);
            // Subscribed only after the first fill, so the item code follows later edits. If Load
            // returns early, no handler is attached.
            uiTextBox_bzbsf.TextChanged += (s, ev) => uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text);
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                udi_di_gen gen = new udi_di_gen { BZZSF = uiTextBox_bzbsf.Text.ToInt(), CSDM = uiTextBox_csdm.Text, XMDM = uiTextBox_xmdm.Text };
                gen.Validate();
                // The indicator is an int, so it counts as one digit. For example, indicator 0
                // with a 7-digit company code and a 5-digit item code gives 1+7+5 = 13, and the
                // check digit makes 14.
                if (gen.BZZSF.ToString().Length + gen.CSDM.Length + gen.XMDM.Length != 13)
                    throw new Exception("DI长度必须为14位，请检查商品项目代码位数.");
                // A false result means the same three parts are already recorded, so the button
                // stops here.
                if (!GenDIUtility.VerifyDIXMDM(gen.BZZSF, gen.CSDM, gen.XMDM))
                    throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");
                GenDIUtility.GenDI(gen.BZZSF, gen.CSDM, gen.XMDM, out int jyw);
                uiTextBox_jyw.Text = jyw.ToString();
                // For example, 0, 1234567, 12345 and check digit 8 give 01234567123458.
                string di = gen.BZZSF + gen.CSDM + gen.XMDM + jyw;
                // A second check, this time on the full DI including the check digit.
                if (GenDIUtility.CheckDI(di))
                    throw new Exception("生成DI已存在");
                // Reached only after every check passes. Any throw before this line records
                // nothing and keeps the form open.
                GenDIUtility.InsertGenDI(gen.BZZSF, gen.CSDM, gen.XMDM);
                TranslateValueEvent?.Invoke(di);
                Close();
            }
            catch (ValidationException ve)
            {
                // Validation failures get a dash after the prefix.
                ShowErrorTip("生成失败-" + ve.Message, 1000, true);
            }
            catch (Exception ex)
            {
                // Any other failure, including the length and duplicate checks above, is shown
                // without the dash.
                ShowErrorTip("生成失败" + ex.Message, 1000, true);
            }
        }
    }
}

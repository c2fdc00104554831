/*
 * Builds a 14-digit DI from the packaging identifier, the manufacturer code and the item code plus
 * a computed check digit, rejects it if it already exists, logs the generation to a MySQL table
 * and hands it back to the caller. BZZSF, CSDM and XMDM must be set before the form loads, because
 * Load copies them into the text boxes. Editing the packaging identifier recomputes the item code
 * through GenDIUtility. On success the click handler sets di_id and is_set, then closes the form
 * after one second, so callers should check is_set before using di_id.
 */
using Newtonsoft.Json.Linq;
using Sunny.UI;
using SqlSugar;
using System;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;



namespace CYVEZO.Forms
{
    public partial class DI_ID : UIForm
    {
        public DI_ID()
        {
            InitializeComponent();
            Load += DI_ID_Load;


        }

        private void DI_ID_Load(object sender, EventArgs e)
        {
            // If this changes the text, the packaging box's TextChanged fires and overwrites the
            // item code box, so XMDM is assigned last to win.
            uiTextBox_bzbsf.Text = BZZSF.ToString();
            uiTextBox_csdm.Text = CSDM;
            uiTextBox_xmdm.Text = XMDM;
            is_set = false;
        }

        private async void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                udi_di_gen ygm_info = new udi_di_gen
                {
                    BZZSF = uiTextBox_bzbsf.Text.ToInt(),
                    CSDM = uiTextBox_csdm.Text.ToString(),
                    XMDM = uiTextBox_xmdm.Text.ToString(),

                };
                ygm_info.Validate();
                // The three parts must total 13 digits so the check digit makes 14, e.g. "1" +
                // 7-digit code + 5-digit item = 13; a BZZSF of 10 counts as two digits.
                if (ygm_info.BZZSF.ToString().Length + ygm_info.CSDM.ToString().Length + ygm_info.XMDM.ToString().Length != 13)
                    throw new Exception("DI长度必须为14位，请检查商品项目代码位数.");


                if (GenDIUtility.VerifyDIXMDM(ygm_info.BZZSF, ygm_info.CSDM, ygm_info.XMDM))
                {
                    GenDIUtility.GenDI(ygm_info.BZZSF, ygm_info.CSDM, ygm_info.XMDM, out int jyw);//自动生成校验位
                    uiTextBox_jyw.Text = jyw.ToString();      //展示校验位
                    string DIstr = ygm_info.BZZSF.ToString() + ygm_info.CSDM + ygm_info.XMDM + jyw.ToString();//生成完整DI号
                    // CheckDI returning true means the DI is already taken.
                    if (GenDIUtility.CheckDI(DIstr))         //验证DI唯一性
                        throw new Exception("生成DI已存在");
                    di_id = DIstr;                          //将DI传递给外部窗口
                    ShowSuccessTip("生成成功，DI号：" + di_id, 1000, true);

                    //记录日志
                    string detail = "DI" + di_id;
                    string disk_id = AttributeModule.getDiskId();
                    // IsAutoCloseConnection releases the connection after the single insert below.
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    db.Insertable<udi_log>(new udi_log
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = disk_id,
                        detail = detail,

                    }).ExecuteCommand();

                    is_set = true;
                    // is_set is already true, and the pause lets the one-second success tip show
                    // before the form closes.
                    await Task.Delay(1000);
                    this.Close();     //关闭窗口
                }
                else
                    throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");

            }
            catch (ValidationException ve)
            {
                // ValidationException must be caught before Exception, which would otherwise
                // handle it too.
                ShowErrorTip("生成失败-" + ve.Message, 1000, true);
            }
            catch (Exception ex)
            {
                ShowErrorTip("生成失败" + ex.Message, 1000, true);
            }
        }

        private void uiTextBox_bzbsf_TextChanged(object sender, EventArgs e)
        {
            //计算项目代码
            uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text.ToString());
        }

        private void uiTextBox_xmdm_TextChanged(object sender, EventArgs e)
        {
            if (uiTextBox_xmdm.Text.ToString().Length <= 0)
                return;
            Regex _Regex = new Regex(@"^[0-9]+$");
            if (!_Regex.Match(uiTextBox_xmdm.Text.ToString()).Success)
            {
                // Setting Text raises this handler again, so trailing characters are removed one
                // at a time until the text is all digits or empty.
                uiTextBox_xmdm.Text = uiTextBox_xmdm.Text.ToString().Substring(0, uiTextBox_xmdm.Text.ToString().Length - 1);
                ShowErrorTip("请输入数字", 1000, true);
            }
        }
    }
}

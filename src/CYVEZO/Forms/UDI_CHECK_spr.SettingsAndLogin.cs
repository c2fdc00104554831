/*
 * Handles the settings, login, deletion and test actions of the UDI_CHECK_spr page. Most handlers
 * open a Sunny.UI edit dialog, check what the user typed and write it to the exe's appSettings.
 * After each save they call RefreshSection, so later ConfigurationManager.AppSettings reads return
 * the new values; the camera path saved here is the one 打开相机_Click later launches. The
 * production-order lookup and the login each build a SqlSugar MySQL client from the
 * udi_cer_company_sqlconnection setting, and a successful login reveals the lookup button and sets
 * check_user. Row deletion keeps sucrowList, dt_sheet, lbBarcode and imagePathList aligned by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;
using Entitys;
using DbType = SqlSugar.DbType;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : UIPage
    {
        private void txtTest_Click(object sender, EventArgs e)
        {
            // A zero total means the form is empty, so the first click only fills in sample
            // inputs. A second click generates and processes barcodes from those inputs.
            if (numTotal.Value == 0)
            {
                numTotal.Value = 1000;
                numPercent.Value = 3;
                SS3.Text = "111";
                SS4.Text = "222";
            }
            else
            {
                // Integer arithmetic truncates the result. For example, 1000 * 3 / 100 gives 30
                // barcodes, while 50 * 3 / 100 gives 1.
                int test = numTotal.Value * numPercent.Value / 100;
                List<string> barcodes = new List<string>();
                for (int i = 1; i <= test; i++)
                {
                    // Each barcode gets a five-digit serial from i, so the 30-barcode case
                    // produces serials 00001 through 00030.
                    barcodes.Add("0101234567800035112603231732032210123456\u001d21" + (i.ToString("00000")) + ",55,DM-GS1,B,152,152");
                }
                foreach (var barcode in barcodes)
                {
                    // The trimmed copy is used only for the empty check; the untrimmed barcode is
                    // what gets passed on.
                    string test2 = barcode.Trim().Replace("\r", "").Replace("\n", "");
                    if (test2 == "")
                    {
                        continue;
                    }
                    // The sleep spaces task starts 100 ms apart and blocks this handler for that
                    // time, so 30 barcodes take about 3 seconds. Each ResultAll call runs on the
                    // thread pool, so calls can overlap.
                    Thread.Sleep(100);
                    Task.Run(() =>
                    {
                        // Since C# 5 the foreach variable is fresh on each iteration, so every
                        // task captures its own barcode.
                        ResultAll(barcode);
                    });
                }
            }
        }

        private void btnSS4_Click(object sender, EventArgs e)
        {
            DI_CHOOSE dI_CHOOSE = new DI_CHOOSE();
            // ShowDialog is modal, so isSet and DI are read only after the chooser closes. SS4
            // changes only when the chooser reports a selection.
            dI_CHOOSE.ShowDialog();
            if (dI_CHOOSE.isSet)
            {
                SS4.Text = dI_CHOOSE.DI;
            }
        }

        private void btnStopVoice_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the playback state, so the caption and the synth call
            // must change together.
            if (btnStopVoice.Text == "停止播放")
            {
                btnStopVoice.Text = "继续播放";
                synth.Pause();
            }
            else
            {
                btnStopVoice.Text = "停止播放";
                synth.Resume();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbBarcode.SelectedItem == null) return;
            int index = lbBarcode.SelectedIndex;
            // When numScan is above 1, each label's scans sit in consecutive blocks of numScan
            // rows, and the whole block containing the selection is removed.
            if (numScan.Value > 1)
            {
                if (!ShowAskDialog("是否确认删除同标签全部条码记录？")) return;
                int scanqty = numScan.Value;
                // Example: scanqty 3 and index 7 give startIndex 6 and endIndex min(9, count) - 1
                // = 8. If the list holds only 8 items, endIndex is 7.
                int startIndex = (index / scanqty) * scanqty;
                int endIndex = Math.Min(startIndex + scanqty, lbBarcode.Items.Count) - 1;
                // The loop deletes from the highest index down, so removing one row never shifts
                // the indexes still to be removed.
                for (int i = endIndex; i >= startIndex; i--)
                {
                    // sucrow counts the entries marked true in sucrowList, so it is decremented
                    // before a true entry is dropped.
                    if (sucrowList[i]) sucrow--;
                    sucrowList.RemoveAt(i);
                    dt_sheet.Rows.RemoveAt(i);
                    lbBarcode.Items.RemoveAt(i);
                    // imagePathList is trimmed only when it has entries; when it is non-empty it
                    // has to share indexes with the other three lists.
                    if (imagePathList.Count > 0)
                        imagePathList.RemoveAt(i);

                }
                ShowSuccessTip("删除成功");
            }
            else
            {
                // Single-row case: the same four collections lose the same index, and sucrow is
                // adjusted first.
                if (sucrowList[index]) sucrow--;
                sucrowList.RemoveAt(index);
                dt_sheet.Rows.RemoveAt(index);
                lbBarcode.Items.RemoveAt(index);
                if (imagePathList.Count > 0)
                {
                    imagePathList.RemoveAt(index);
                }
                ShowSuccessTip("删除成功");
            }

        }
        private void UDI_CHECK_2_FormClosing(object sender, FormClosingEventArgs e)
        {


        }

        /// <summary>
        /// 处理相机NG信号
        /// </summary>
        /// <param name="ngData">NG数据</param>
        public void HandleCameraNGSignal(string ngData)
        {
            try
            {
                //以线程方式处理声音
                Thread t = new Thread(new ThreadStart(PlayErrorSound));
                t.IsBackground = true;
                t.Start();

                if (TC.InvokeRequired)
                {
                    // Invoke runs the lambda on the control's UI thread, which is required before
                    // touching its text.
                    TC.Invoke(new MethodInvoker(() =>
                    {
                        // 记录NG信号到日志
                        TC.SelectionBackColor = Color.PaleVioletRed;
                        TC.AppendText("\n========== 相机检测NG ==========\n");
                        TC.AppendText($"时间：{DateTime.Now:yyyy-MM-dd HH:mm:ss}\n");
                        TC.AppendText($"NG信号：{ngData}\n");
                        TC.AppendText($"原因：{ParseNGReason(ngData)}\n");
                        TC.AppendText("================================\n\n");
                        // 滚动到最新位置
                        TC.ScrollToCaret();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and not rethrown, so a bad NG signal never
                // reaches the caller.
                Console.WriteLine($"处理NG信号异常：{ex.Message}");
            }
        }
        /// <summary>
        /// 解析NG原因
        /// </summary>
        private string ParseNGReason(string ngData)
        {
            // 根据NG数据解析具体原因
            string upperData = ngData.ToUpper();

            // Checks run in order and the first match wins. For example, "UDI POSITION" returns
            // the UDI reason. ToUpper leaves the Chinese keywords unchanged.
            if (upperData.Contains("CODE") || upperData.Contains("UDI"))
                return "UDI码识别失败";
            else if (upperData.Contains("POSITION") || upperData.Contains("位置"))
                return "扫码位置错误";
            else if (upperData.Contains("QUALITY") || upperData.Contains("质量"))
                return "条码质量不合格";
            else if (upperData.Contains("TIMEOUT"))
                return "扫码超时";
            else if (upperData.Contains("FORMAT"))
                return "条码格式错误";
            else
                return ngData; // 如果无法解析，直接返回原始数据
        }
        private void 相机配置_Click(object sender, EventArgs e)
        {
            string output = "";
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // 检查并创建键
            if (cfa.AppSettings.Settings["exefile"] == null)
            {
                // The missing key is written first so that the later assignment to
                // Settings["exefile"].Value finds an existing entry.
                cfa.AppSettings.Settings.Add("exefile", ""); // 默认值设为空
                cfa.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }

            // 现在可以安全读取
            output = ConfigurationManager.AppSettings["exefile"] ?? "";
            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "配置相机地址";
            // legalCannotEmpty makes the dialog reject an empty path, so the saved value is never
            // blank once a path has been entered through this dialog.
            editOption.AddText("exefile", "相机文件地址", output, showAsterisk: true, legalCannotEmpty: true);

            UIEditForm form = new UIEditForm(editOption);
            form.Render();
            form.ShowDialog();

            // Cancelling leaves the config untouched apart from a key that may have just been
            // created with an empty value.
            if (form.IsOK)
            {
                string lengthMAX = editOption.Dictionary["exefile"].Value.ToString();

                cfa.AppSettings.Settings["exefile"].Value = lengthMAX;

                cfa.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                ShowSuccessTip("配置完成");

            }
        }
        private void 打开相机_Click(object sender, EventArgs e)
        {
            try
            {
                // 从配置文件读取相机程序路径
                string exePath = ConfigurationManager.AppSettings["exefile"];

                // 检查路径是否为空
                if (string.IsNullOrEmpty(exePath))
                {
                    // An empty or missing exefile value stops here with a tip and a log entry, and
                    // nothing is launched.
                    ShowErrorTip("未配置相机程序路径，请先点击【相机配置】进行配置！", 3000);
                    AppendLog("未配置相机程序路径");
                    return;
                }

                // 检查文件是否存在
                if (!File.Exists(exePath))
                {
                    ShowErrorTip($"相机程序不存在！\n路径: {exePath}\n请重新配置。", 3000);
                    AppendLog($"相机程序不存在: {exePath}");

                    // 询问是否重新配置
                    if (ShowAskDialog("文件不存在，是否立即重新配置？"))
                    {
                        // The user can reconfigure at once, but the method still returns, so
                        // launching needs another click.
                        相机配置_Click(sender, e);
                    }
                    return;
                }

                // 启动外部EXE程序
                Process.Start(exePath);
                ShowSuccessTip($"已启动相机程序: {Path.GetFileName(exePath)}");
                AppendLog($"启动相机程序: {exePath}");
            }
            catch (Exception ex)
            {
                ShowErrorTip($"启动相机程序失败: {ex.Message}", 3000);
                AppendLog($"启动相机程序失败: {ex.Message}");
            }
        }
        private void 尺寸设置_Click(object sender, EventArgs e)
        {
            string lengthMax = "";
            string lengthMin = "";
            string widthMax = "";
            string widthMin = "";
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // 检查并创建所有需要的键
            if (cfa.AppSettings.Settings["lengthMAX"] == null)
            {
                cfa.AppSettings.Settings.Add("lengthMAX", "");
            }
            if (cfa.AppSettings.Settings["lengthMIN"] == null)
            {
                cfa.AppSettings.Settings.Add("lengthMIN", "");
            }
            if (cfa.AppSettings.Settings["widthMAX"] == null)
            {
                cfa.AppSettings.Settings.Add("widthMAX", "");
            }
            if (cfa.AppSettings.Settings["widthMIN"] == null)
            {
                cfa.AppSettings.Settings.Add("widthMIN", "");
            }

            // Full: Mono writes an unchanged appSettings section empty under Modified.
            cfa.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");
            lengthMax = ConfigurationManager.AppSettings["lengthMAX"] ?? "";
            lengthMin = ConfigurationManager.AppSettings["lengthMIN"] ?? "";
            widthMax = ConfigurationManager.AppSettings["widthMAX"] ?? "";
            widthMin = ConfigurationManager.AppSettings["widthMIN"] ?? "";
            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "配置尺寸";
            editOption.AddText("lengthMAX", "最大尺寸长", lengthMax, showAsterisk: true, legalCannotEmpty: true);
            editOption.AddText("lengthMIN", "最小尺寸长", lengthMin, showAsterisk: true, legalCannotEmpty: true);
            editOption.AddText("widthMAX", "最大尺寸宽", widthMax, showAsterisk: true, legalCannotEmpty: true);
            editOption.AddText("widthMIN", "最小尺寸宽", widthMin, showAsterisk: true, legalCannotEmpty: true);
            UIEditForm form = new UIEditForm(editOption);
            form.Render();
            form.ShowDialog();

            if (form.IsOK)
            {
                string lengthMAX = editOption.Dictionary["lengthMAX"].Value.ToString();
                string lengthMIN = editOption.Dictionary["lengthMIN"].Value.ToString();
                string widthMAX = editOption.Dictionary["widthMAX"].Value.ToString();
                string widthMIN = editOption.Dictionary["widthMIN"].Value.ToString();

                // 验证输入
                double lengthMaxVal, lengthMinVal, widthMaxVal, widthMinVal;

                // The else-if chain reports only the first failing rule. Nothing is saved unless
                // every rule passes.
                if (!IsValidPositiveNumber(lengthMAX, out lengthMaxVal))
                {
                    ShowErrorTip("最大尺寸长必须为大于0的数字");
                }
                else if (!IsValidPositiveNumber(lengthMIN, out lengthMinVal))
                {
                    ShowErrorTip("最小尺寸长必须为大于0的数字");
                }
                else if (!IsValidPositiveNumber(widthMAX, out widthMaxVal))
                {
                    ShowErrorTip("最大尺寸宽必须为大于0的数字");
                }
                else if (!IsValidPositiveNumber(widthMIN, out widthMinVal))
                {
                    ShowErrorTip("最小尺寸宽必须为大于0的数字");
                }
                else if (lengthMaxVal <= lengthMinVal)
                {
                    ShowErrorTip("最大尺寸长必须大于最小尺寸长");
                }
                else if (widthMaxVal <= widthMinVal)
                {
                    ShowErrorTip("最大尺寸宽必须大于最小尺寸宽");
                }
                else
                {
                    // 所有验证通过，保存设置
                    cfa.AppSettings.Settings["lengthMAX"].Value = lengthMAX;
                    cfa.AppSettings.Settings["lengthMIN"].Value = lengthMIN;
                    cfa.AppSettings.Settings["widthMAX"].Value = widthMAX;
                    cfa.AppSettings.Settings["widthMIN"].Value = widthMIN;

                    // The values are saved as the user typed them; the parsed doubles are used
                    // only for validation.
                    cfa.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    ShowSuccessTip("配置完成");
                }
            }
        }

        /// <summary>
        /// 尝试解析任意输入为数字
        /// </summary>
        /// <param name="input">来自UI的输入值</param>
        /// <param name="result">输出解析出的数字</param>
        /// <returns>是否解析成功</returns>
        private bool TryParseToNumber(string input, out double result)
        {
            result = 0;

            // 空值检查
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // 尝试直接解析为double
            if (double.TryParse(input, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                return true;
            return false;
        }
        /// <summary>
        /// 验证字符串是否为大于0的数字
        /// </summary>
        private bool IsValidPositiveNumber(string input, out double result)
        {
            result = 0;

            if (string.IsNullOrWhiteSpace(input))
            {
                return false;
            }

            // This overload parses using the current culture, unlike TryParseToNumber. So whether
            // "2,5" or "2.5" is accepted depends on the machine's regional settings.
            if (!double.TryParse(input, out result))
            {
                return false;
            }

            // Zero and negative values parse but fail here. For example, "0" and "-3" return
            // false, while "2" returns true.
            return result > 0;
        }
        private void 查询生产单_Click(object sender, EventArgs e)
        {
            UDI_ChoosePrintTaskForm choosePrintTaskForm = new UDI_ChoosePrintTaskForm();
            // The handler is attached before ShowDialog so it is in place whenever the chooser
            // raises TranslateValueEvent with a production-order code.
            choosePrintTaskForm.TranslateValueEvent += value =>
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // Clear empties the list instance held until now, and the query result then
                // replaces the field with a new list.
                scdList.Clear();
                scdList = db.Queryable<udi_udi_sc_detail>()
                            .Where(it => it.udi_udi_sc_detail_code == value).ToList();
                // With no matching rows, numTotal, SS3 and SS4 keep their old values and scdList
                // is left empty.
                if (scdList.Count > 0)
                {
                    var scd = scdList[0];
                    // The total becomes the number of detail rows for the order. SS4 takes
                    // udi_udi_sc_detail_01 from the first row.
                    numTotal.Value = scdList.Count;
                    SS3.Text = value;
                    SS4.Text = scd.udi_udi_sc_detail_01;

                }
            };
            choosePrintTaskForm.ShowDialog();
        }

        private void 相机返回格式配置_Click(object sender, EventArgs e)
        {
            string lengthMax = "";

            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // 检查并创建键
            if (cfa.AppSettings.Settings["camerareturn"] == null)
            {
                cfa.AppSettings.Settings.Add("camerareturn", ""); // 默认值设为空
                cfa.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }

            // 现在可以安全读取
            lengthMax = ConfigurationManager.AppSettings["camerareturn"] ?? "";
            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "配置相机返回格式配置";
            // The "text" field only shows the user a sample layout; its value is never read back.
            editOption.AddText("text", "示例", "UDI,码制,质量评分-对比度-调制-固定模式损坏-轴项不均匀性-网格不均匀性-01-11-17-10-21-生产日期-失效期-批号-序列号,长,宽", showAsterisk: false, legalCannotEmpty: true);
            editOption.AddText("camerareturn", "相机返回格式配置", lengthMax, showAsterisk: true, legalCannotEmpty: true);
            UIEditForm form = new UIEditForm(editOption);
            form.Render();
            form.ShowDialog();

            if (form.IsOK)
            {
                string widthMax = editOption.Dictionary["camerareturn"].Value.ToString();

                // 验证格式是否包含必要的字段
                string[] requiredFields = new string[] { "UDI", "码制", "长", "宽" };
                // The format is split on commas only, so a hyphen-joined group such as the quality
                // and date part counts as one field.
                string[] fields = widthMax.Split(',');

                // 检查是否包含所有必需字段
                List<string> trimmedFields = fields.Select(p => p.Trim()).ToList();
                List<string> missingFields = new List<string>();

                foreach (string requiredField in requiredFields)
                {
                    // Matching is exact and case-sensitive after trimming. "UDI, 码制,长,宽" passes,
                    // while "udi,码制,长,宽" or "UDI,码制,长" reports the missing names.
                    if (!trimmedFields.Contains(requiredField))
                    {
                        missingFields.Add(requiredField);
                    }
                }

                if (missingFields.Count > 0)
                {
                    ShowErrorDialog("配置格式错误！缺少必需字段：" + string.Join("、", missingFields) + "。\n格式示例：UDI,码制,质量评分-对比度-调制-固定模式损坏-轴项不均匀性-网格不均匀性-01-11-17-10-21-生产日期-失效期-批号-序列号,长,宽");
                    // On a format error the dialog has already closed, so the user must reopen it
                    // to try again.
                    return;
                }

                cfa.AppSettings.Settings["camerareturn"].Value = widthMax;

                cfa.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                ShowSuccessTip("配置完成");

            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void login_Click(object sender, EventArgs e)
        {
            string username = "";
            string password = "";

            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "质检登录";
            editOption.AddText("username", "用户名", username, showAsterisk: true, legalCannotEmpty: true);
            editOption.AddText("password", "密码", password, showAsterisk: true, legalCannotEmpty: true);

            UIEditForm form = new UIEditForm(editOption);
            form.Render();
            form.ShowDialog();

            if (form.IsOK)
            {
                string username_input = editOption.Dictionary["username"].Value.ToString();
                string password_input = editOption.Dictionary["password"].Value.ToString();
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // Both the username and the password must match a udi_checkuser row; any match
                // counts as a valid login.
                List<udi_checkuser> scdList = db.Queryable<udi_checkuser>().Where(it => it.username == username_input && it.password == password_input).ToList();
                if (scdList.Count > 0)
                {
                    // A successful login is what makes the production-order lookup available, and
                    // check_user records who logged in.
                    查询生产单.Visible = true;
                    check_user = username_input;
                    ShowSuccessTip("登录成功");
                }
                else
                {
                    ShowErrorDialog("质检人员信息错误，请重新输入！");
                    return;
                }

            }
        }

        private void 模拟测试_Click(object sender, EventArgs e)
        {
            string code = "0106971234560018112603101729030910001\u001d21001,Data Matrix ECC 200,B-A-A-A-A-A-（01）06971234560018-（11）260310-（17）290309-（10）001-（21）001-生产日期:2026年3月10日-失效期:260310-批号:001-序列号:001,152,152";

            List<string> barcodes = new List<string>();
            barcodes.Add("0106932366810044112604151732041410PH260415\u001d210000001,Data Matrix ECC 200,B - A - A - A - A - A -（01）06932366810044 -（11）260415 -（17）320414 -（10）PH260415 -（21）0000001 - 生产日期:2026年4月15日 - 失效期:320414 - 批号:PH260415 - 序列号:0000001,152,152");
            barcodes.Add("0106932366810044112604151732041410PH260415\u001d210000002,Data Matrix ECC 200,B - A - A - A - A - A -（01）06932366810044 -（11）260415 -（17）320414 -（10）PH260415 -（21）0000002 - 生产日期:2026年4月15日 - 失效期:320414 - 批号:PH260415 - 序列号:0000002,152,152");
            barcodes.Add("0106932366810044112604151732041410PH260415\u001d210000003,Data Matrix ECC 200,B - A - A - A - A - A -（01）06932366810044 -（11）260415 -（17）320414 -（10）PH260415 -（21）0000003 - 生产日期:2026年4月15日 - 失效期:320414 - 批号:PH260415 - 序列号:0000003,152,152");

            try
            {
                // The return-format setting is processed before any sample result is handled.
                解析相机返回格式设置();
                foreach (var barcode in barcodes)
                {
                    // The samples run one after another on the calling thread. An exception stops
                    // the remaining ones and is shown in a dialog.
                    ResultAll(barcode);
                }
            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message);
            }


        }
        private void 解除锁定_Click(object sender, EventArgs e)
        {
            // Re-enables uiPanel1 without any further check.
            uiPanel1.Enabled = true;
        }
        #region Dispose
        /// <summary>
        /// Standard Windows Forms disposal: designer components are released only when disposing is
        /// true, then the base page cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

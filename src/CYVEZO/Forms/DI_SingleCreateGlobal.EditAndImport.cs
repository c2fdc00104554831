/*
 * Lets a user build one DI record in this form or import many from a spreadsheet, and saves them
 * to MySQL through SqlSugar. To build a DI, the three identifier text boxes plus a check digit
 * from GenDIUtility go into the shared udi_Di object. To save, defaults are applied, BSZT is
 * rebuilt from the checkbox group and udi_Di is validated and upserted. A status row, an action
 * log, an ERP update, extension data and a log row follow, and then the Refresh delegate is
 * called. Combo and key handlers switch dependent inputs on or off, clear fields in udi_Di, and
 * open UDI_GenForm, whose TranslateValueEvent writes a generated identifier back into udi_Di. The
 * import reads four sheets, upserts each product row through the same udi_Di, then writes package,
 * storage and clinical rows under one MySQL transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using HZH_Controls.Controls;

using MySql.Data.MySqlClient;

using SqlSugar;

using Sunny.UI;

using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateGlobal : UIForm
    {
        /// <summary>
        /// Overwrites fixed fields of udi_Di and resets the BSZT checkbox selection to index 1. It
        /// runs before every save and every imported row, so any value the user picked for these
        /// fields, such as FLBM or CPBSFBRQ, is replaced at save time.
        /// </summary>
        private void setDefaultValue()
        {
            udi_Di.SFYBTZJBS = 0;//是否额外添加实施临床试验、提交国家药监局等注册单位的标识：1：是，0：否（必须选择，默认为0：否）
            this.uiCheckBoxGroup_BSZT.SelectedIndexes = new List<int>() { 1 };//1：公开的标识，2：数据库中的标识（必须选择，默认1：公开的标识）
            udi_Di.BTCPBSYZXXSDYCPBSSFYZ = 1;//本体产品标识与最小销售单元产品标识是否一致：1：是，0：否
            udi_Di.SFYZCBAYZ = 1;
            udi_Di.CPBSFBRQ = DateTime.Today;//默认为当前日期
            udi_Di.SFWBLZTLCP = 0;
            udi_Di.CPLX = 1;
            udi_Di.FLBM = "01-00-00";//默认下拉菜单第一项
            udi_Di.YLQXZCRBARMC = "1";
            udi_Di.TYSHXYDM = "1";
            udi_Di.ZCZBHHZBAPZBH = "1";
        }

        /// <summary>
        /// Builds a candidate DI from the three text boxes and stores it in udi_Di only when every
        /// check passes. Nothing is written to the database here. Any failure is reported as a tip
        /// and leaves udi_Di.ZXXSDYCPBS unchanged.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                //生成DI
                var gen = new udi_di_gen();
                // BZZSF is parsed to an int, so its text length is measured after parsing when the
                // 13-digit rule is checked below.
                gen.BZZSF = this.uiTextBox_bzbsf.Text.ToInt();
                gen.CSDM = this.uiTextBox_csdm.Text.ToString();
                gen.XMDM = this.uiTextBox_xmdm.Text.ToString();
                gen.Validate();

                // The three parts must total 13 characters so that the one-digit check digit makes
                // 14. For example, 1 + 7 + 5 characters gives 13, plus the check digit gives 14.
                if (((gen.BZZSF.ToString().Length + gen.CSDM.ToString().Length + gen.XMDM.ToString().Length) != 13))
                {
                    throw new Exception("DI长度必须为14位，请检查商品项目代码位数.");
                }

                // A true result lets generation go on. A false result means this prefix
                // combination is rejected with the "already exists" message.
                if (GenDIUtility.VerifyDIXMDM(gen.BZZSF, gen.CSDM, gen.XMDM))
                {
                    // GenDI returns the check digit through jyw. The full DI is the three parts
                    // followed by that digit.
                    GenDIUtility.GenDI(gen.BZZSF, gen.CSDM, gen.XMDM, out int jyw);
                    this.uiTextBox_jyw.Text = jyw.ToString();
                    string zxxsdycpbs = gen.BZZSF.ToString() + gen.CSDM + gen.XMDM + jyw.ToString();
                    // A true result from CheckDI means the assembled DI is already known, so
                    // generation stops before udi_Di or isGened is touched.
                    if (GenDIUtility.CheckDI(zxxsdycpbs))
                    {
                        throw new Exception("生成DI已存在");
                    }
                    udi_Di.ZXXSDYCPBS = zxxsdycpbs;
                    this.isGened = true;
                }
                else
                {
                    throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");
                }
            }
            catch (ValidationException ve)
            {
                this.ShowErrorTip("生成失败-" + ve.Message, 1000, true);
            }
            catch (Exception ex)
            {
                this.ShowErrorTip("生成失败" + ex.Message, 1000, true);
            }
        }
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves udi_Di and its side records. The status row, action log, ERP update, extension
        /// data and log row run only when the upsert reports at least one affected row. On success
        /// the form calls Refresh and closes itself. On any failure it stays open with an error
        /// tip.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            SqlSugarClient client = new SqlSugarClient(
                       new ConnectionConfig
                       {
                           ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]
                           .ToString(),
                           DbType = SqlSugar.DbType.MySql,
                           IsAutoCloseConnection = true
                       });
            try
            {
                // Runs before BSZT is built, so the checkbox selection read below is the one
                // setDefaultValue has just set.
                setDefaultValue();
                udi_Di.BSZT = string.Empty;
                // Each selected index is shifted by one and joined with commas. With index 1
                // selected this gives "2,", and the trim below leaves "2". The selection {0,1}
                // would give "1,2".
                for (int i = 0; i < this.uiCheckBoxGroup_BSZT.SelectedIndexes.Count; i++)
                {
                    udi_Di.BSZT += (this.uiCheckBoxGroup_BSZT.SelectedIndexes[i] + 1).ToString() + ",";
                }
                // With nothing selected, BSZT is empty and Substring(0, -1) throws, which reaches
                // the general catch as a save failure.
                udi_Di.BSZT = udi_Di.BSZT.Substring(0, udi_Di.BSZT.Length - 1);

                udi_Di.Validate();

                // Storageable inserts or updates udi_Di depending on whether the row already
                // exists. The returned count decides whether the follow-up steps run.
                if (client.Storageable<udi_di>(udi_Di).ExecuteCommand() > 0)
                {
                    // Keeps exactly one status row per DI code. An existing row is reset to 0, and
                    // a missing one is inserted with status 0.
                    var status = client.Queryable<udi_di_status>().Where(it => it.code == udi_Di.ZXXSDYCPBS).First();
                    if (status != null)
                    {
                        status.status = 0;
                        client.Storageable(status).ExecuteCommand();
                    }
                    else
                    {
                        client.Storageable(new udi_di_status()
                        { code = udi_Di.ZXXSDYCPBS, status = 0 }).ExecuteCommand();
                    }

                    // An id still at 0 is treated as a newly created record, and only then is a
                    // creation entry logged.
                    if (udi_Di.id == 0)
                    {
                        ActionLog.CreateActionLog(udi_Di.ZXXSDYCPBS, "新建");
                    }

                    // Records the three DI parts with GenDIUtility only when both the check-digit
                    // box and the ZXXSDYCPBS box have text.
                    if (!this.uiTextBox_jyw.Text.IsNullOrEmpty() && !this.uiTextBox_ZXXSDYCPBS.Text.IsNullOrEmpty())
                    {
                        GenDIUtility.InsertGenDI(this.uiTextBox_bzbsf.Text.ToInt(), this.uiTextBox_csdm.Text.ToString(), this.uiTextBox_xmdm.Text.ToString());
                    }
                    //与erp联动
                    try
                    {
                        SqlSugarClient client1 = new SqlSugarClient(
                       new ConnectionConfig
                       {
                           ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"]
                           .ToString(),
                           DbType = SqlSugar.DbType.MySql,
                           IsAutoCloseConnection = true
                       });
                        // Copies the name and specification text boxes onto every ERP detail row
                        // whose DI matches the ZXXSDYCPBS text box.
                        client1.Updateable<CK_STORE_SCK_DetailModel>()
                            .SetColumns(it => new CK_STORE_SCK_DetailModel()
                            {
                                HY_CK_STORE_SCK_DETAIL_Name = uiTextBox_CPMCTYMC.Text,
                                HY_CK_STORE_SCK_DETAIL_GGXH = uiTextBox_GGXH.Text
                            }).Where(it => it.HY_CK_STORE_SCK_DETAIL_DI == uiTextBox_ZXXSDYCPBS.Text).ExecuteCommand();
                    }
                    catch (Exception) { }

                    // Deletes before inserting, so the extension table keeps one set of rows for
                    // this DI. The value of uiComboBox1 is stored beside the "数据库仓位" key.
                    GcmtbldatModule.GCM_Delete("DI拓展信息表", uiTextBox_ZXXSDYCPBS.Text, "法规依据", "包装等级规则", "数据库仓位", "", "", "", "", "", "");
                    GcmtbldatModule.GCM_Insert2("DI拓展信息表", uiTextBox_ZXXSDYCPBS.Text, "DI", "法规依据", "", "包装等级规则", "", "数据库仓位", uiComboBox1.Text, "", "", "", "", "", "", "", "", "", "", "", "");

                    this.ShowSuccessTip("保存成功", 1000, true);

                    #region 记录日志
                    // The log row records the configured UserName, the window title, the disk id
                    // and the DI prefixed with "(国际版)DI".
                    string value = "(国际版)DI" + udi_Di.ZXXSDYCPBS;
                    string pageName = this.Text;
                    string disk_id = AttributeModule.getDiskId();
                    client.Insertable(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = System.DateTime.Now,
                        page_name = pageName,
                        disk_id = disk_id,
                        detail = value
                    }).ExecuteCommand();
                    #endregion
                    // Runs only after the log insert succeeds. If anything earlier throws, the
                    // form stays open.
                    this.Refresh.Invoke();
                    this.Close();
                }
                else
                {
                    this.ShowErrorTip("保存失败", 1000, true);
                }
            }
            catch (ValidationException ve)
            {
                this.ShowErrorTip("保存失败-" + ve.Message, 1000, true);
            }
            catch (Exception ex)
            {
                this.ShowErrorTip("保存失败" + ex.Message, 1000, true);
            }
        }

        //分类编码
        private void uiComboDataGridView_FLBM_ValueChanged(object sender, object value)
        {
            // The text is cleared first, so any value that is not a grid row leaves the box empty.
            // A row fills it from its "分类编码" cell.
            this.uiComboDataGridView_FLBM.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dr = (DataGridViewRow)value;
                this.uiComboDataGridView_FLBM.Text = dr.Cells["分类编码"].Value.ToString();
            }
        }

        //是否需额外添加实施临床试验、提交国家药监局等注册单位的标识
        private void uiComboBox_SFYBTZJBS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection changes nothing. "是" enables the dependent combo and tints it. Any
            // other choice disables it and clears BTCPBSYZXXSDYCPBSSFYZ in udi_Di.
            combobox_Item combobox_item = (combobox_Item)this.uiComboBox_SFYBTZJBS.SelectedItem;
            if (combobox_item != null)
            {
                if (combobox_item.displaymember == "是")
                {
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Enabled = true;
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.StyleCustomMode = true;
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.FillColor = Color.MistyRose;
                }
                else
                {
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Enabled = false;
                    udi_Di.BTCPBSYZXXSDYCPBSSFYZ = null;
                }
            }
        }
        //本体产品标识与最小销售单元产品标识是否一致
        private void uiComboBox_BTCPBSYZXXSDYCPBSSFYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While isFirstPostBack is set, selection changes are ignored entirely.
            if (this.isFirstPostBack)
            {

            }
            else
            {
                // A minimum-sale-unit DI must exist first, because the body identifier is
                // generated or released relative to it.
                if (udi_Di.ZXXSDYCPBS.IsNullOrEmpty())
                {
                    this.ShowErrorTip("请先维护最小销售单元产品标识！", 1000, true);
                }
                else
                {
                    try
                    {
                        combobox_Item combobox_item = (combobox_Item)this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.SelectedItem;
                        if (combobox_item != null)
                        {
                            // "否" asks for a separate body identifier. At most one UDI_GenForm is
                            // open at a time: an open, undisposed instance is reused and no new
                            // handler is added.
                            if (combobox_item.displaymember == "否")
                            {
                                this.uiTextBox_BTCPBS.Enabled = false;

                                if (udi_GenForm == null || udi_GenForm.IsDisposed)
                                {
                                    udi_GenForm = new UDI_GenForm();
                                    // The generator form reports its result through this event,
                                    // which writes straight into udi_Di.BTCPBS.
                                    udi_GenForm.TranslateValueEvent += (string text) => { udi_Di.BTCPBS = text.ToString(); };
                                    udi_GenForm.Show();
                                }
                            }
                            else
                            {
                                this.uiTextBox_BTCPBS.Enabled = false;
                                // The previous body identifier is split back into its parts and
                                // handed to RecoverDI. udi_Di.BTCPBS is then cleared.
                                if (!udi_Di.BTCPBS.IsNullOrEmpty())
                                {
                                    // The project code is taken after the indicator digit and the
                                    // company code, and the trailing check digit is left out. With
                                    // a 7-character company code this is Substring(8, 14 - 7 - 2 =
                                    // 5), the same split the import uses.
                                    GenDIUtility.RecoverDI(udi_Di.BTCPBS.Substring(0, 1).ToInt(),
                                        this.uiTextBox_csdm.Text.ToString(),
                                        udi_Di.BTCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 1 - 1));
                                }

                                udi_Di.BTCPBS = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ShowErrorTip("保存失败" + ex.Message, 1000, true);
                    }
                }
            }
        }

        /// <summary>
        /// "否" enables the ZCBACPBS box and tints it. Any other choice disables the box and clears
        /// ZCBACPBS in udi_Di. A null selection changes nothing.
        /// </summary>
        private void uiComboBox_SFYZCBAYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item combobox_item = (combobox_Item)this.uiComboBox_SFYZCBAYZ.SelectedItem;

            if (combobox_item != null)
            {
                if (combobox_item.displaymember == "否")
                {
                    this.uiTextBox_ZCBACPBS.Enabled = true;
                    this.uiTextBox_ZCBACPBS.StyleCustomMode = true;
                    this.uiTextBox_ZCBACPBS.FillColor = Color.MistyRose;
                }
                else
                {
                    this.uiTextBox_ZCBACPBS.Enabled = false;
                    udi_Di.ZCBACPBS = null;
                }
            }
        }

        //使用前是否需要进行灭菌
        private void uiComboBox_SYQSFXYJXMJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "是" enables the MJFS box. Any other non-null choice disables it and clears
            // udi_Di.MJFS.
            combobox_Item combobox_item = (combobox_Item)this.uiComboBox_SYQSFXYJXMJ.SelectedItem;
            if (combobox_item != null)
            {
                if (combobox_item.displaymember == "是")
                {
                    this.uiTextBox_MJFS.Enabled = true;
                    this.uiTextBox_MJFS.StyleCustomMode = true;
                    this.uiTextBox_MJFS.FillColor = Color.MistyRose;
                }
                else
                {
                    this.uiTextBox_MJFS.Enabled = false;
                    udi_Di.MJFS = null;
                }
            }
        }

        //最小销售单元中使用单元的数量
        private void uiTextBox_ZXXSDYZSYDYDSL_TextChanged(object sender, EventArgs e)
        {
        }

        //回车生效：原使用单元产品标识释放并清空，数量大于1时生成新的使用单元产品标识
        private void uiTextBox_ZXXSDYZSYDYDSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key acts, and nothing happens while isFirstPostBack is set.
            if (e.KeyChar != '\r' || this.isFirstPostBack)
            {
                return;
            }
            if (udi_Di.ZXXSDYCPBS.IsNullOrEmpty())
            {
                this.ShowErrorTip("请先维护最小销售单元产品标识！", 1000, true);
                return;
            }
            try
            {
                // Counts of zero or less are stored as 1. For example, "0" saves 1 and "3" saves
                // 3. The raw x still decides below whether a new identifier is requested.
                int x = this.uiTextBox_ZXXSDYZSYDYDSL.Text.ToInt();
                udi_Di.ZXXSDYZSYDYDSL = x > 0 ? x : 1;
                // Any existing use-unit identifier is released through RecoverDI with the same
                // split as the body identifier, then set to empty.
                if (!udi_Di.SYDYCPBS.IsNullOrEmpty())
                {
                    GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(),
                        this.uiTextBox_csdm.Text.ToString(),
                        udi_Di.SYDYCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
                    udi_Di.SYDYCPBS = string.Empty;
                }
                // With more than one use unit, an open generator form is closed and a fresh one is
                // opened. That way its event writes only into SYDYCPBS and not into BTCPBS.
                if (x > 1 && udi_GenForm != null && !udi_GenForm.IsDisposed)
                {
                    udi_GenForm.Close();
                }
                if (x > 1)
                {
                    udi_GenForm = new UDI_GenForm();
                    udi_GenForm.TranslateValueEvent += (string text) => { udi_Di.SYDYCPBS = text.ToString(); };
                    udi_GenForm.Show();
                }
                this.uiTextBox_SYDYCPBS.Enabled = false;
                // Marks the Enter keystroke as handled so the text box does not process it
                // further.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                this.ShowErrorTip("保存失败" + ex.Message, 1000, true);
            }
        }

        private void uiTextBox_xmdm_TextChanged(object sender, EventArgs e)
        {
            // An empty box is accepted, so the user can clear the field.
            if (!(this.uiTextBox_xmdm.Text.ToString().Length > 0))
            {
                return;
            }

            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            // Only the last character is removed, on the basis that it was the one just typed.
            // Setting Text raises this handler again, so a pasted "12a" becomes "12", and other
            // mixed text is trimmed until it is all digits or empty.
            if (!reg.Match(this.uiTextBox_xmdm.Text.ToString()).Success)
            {
                this.uiTextBox_xmdm.Text = this.uiTextBox_xmdm.Text.ToString().Substring(0, this.uiTextBox_xmdm.Text.ToString().Length - 1);
                this.ShowErrorTip("请输入数字", 1000, true);
            }
        }

        private void uiTextBox_bzbsf_TextChanged(object sender, EventArgs e)
        {
            // The project code is recomputed from the indicator and company code. The resulting
            // text change also runs the digit check above.
            this.uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(this.uiTextBox_bzbsf.Text.ToInt(), this.uiTextBox_csdm.Text.ToString());
        }

        #region 图片处理

        private void uiPanel1_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and it is loaded as the panel's background
            // image.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var data = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (data.Length < 1) return;

                string file = data[0];//只取拖到窗体上的第一个文件
                this.uiPanel1.BackgroundImage = Image.FromFile(file);
            }
        }

        private void uiPanel1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect. Any other data keeps the default effect, so the
            // drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        #endregion

        /// <summary>
        /// Imports a workbook picked by the user. Product rows are upserted one by one through
        /// udi_Di. Package, storage and clinical rows go through one MySqlCommand inside trans. The
        /// form is disabled during the import and closed afterwards whether the import succeeds or
        /// fails. Cancelling the dialog does nothing.
        /// </summary>
        private void uiSymbolButton14_Click(object sender, EventArgs e)
        {
            DataTable ds = new DataTable();
            string path = "";
            OpenFileDialog olf = new OpenFileDialog();
            olf.Title = "打开EXCEl或WPS电子表格文件";
            olf.Filter = "EXCEl或WPS电子表格文件(*.xls,*.xlsx)|*.xls;*.xlsx";
            olf.InitialDirectory = "D:\\\\";
            olf.RestoreDirectory = true;
            if (olf.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;
                path = olf.FileName;

                MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]
                           .ToString());
                conn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;

                MySqlTransaction trans = conn.BeginTransaction();

                cmd.Transaction = trans;
                // This client opens its own connection rather than using conn, so the udi_di and
                // status writes are not part of trans and stay even if trans is rolled back.
                SqlSugarClient client = new SqlSugarClient(
                       new ConnectionConfig
                       {
                           ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"]
                           .ToString(),
                           DbType = SqlSugar.DbType.MySql,
                           IsAutoCloseConnection = false
                       });
                string zxxsdycpbs = "";
                string sql;
                try
                {
                    DataTable sheet1 = new DataTable();
                    // The lookup name must match the name given to Fill in ReadProductSheet.
                    sheet1 = ReadProductSheet(path).Tables["[产品标识信息$]"];
                    // udi_Di is reused for every row, so fields that this loop and setDefaultValue
                    // do not set carry over from the previous row.
                    foreach (DataRow row in sheet1.Rows)
                    {
                        udi_Di.ZXXSDYCPBS = row["最小销售单元产品标识"].ToString();
                        zxxsdycpbs = row["最小销售单元产品标识"].ToString();
                        // The 14-character DI is split into 1 + 7 + 5 + 1 characters. A shorter
                        // value throws here, outside the inner try, which aborts the whole import
                        // and rolls back trans.
                        this.uiTextBox_bzbsf.Text = udi_Di.ZXXSDYCPBS.Substring(0, 1);
                        this.uiTextBox_csdm.Text = udi_Di.ZXXSDYCPBS.Substring(1, 7);
                        this.uiTextBox_xmdm.Text = udi_Di.ZXXSDYCPBS.Substring(8, 5);
                        this.uiTextBox_jyw.Text = udi_Di.ZXXSDYCPBS.Substring(13, 1);
                        this.uiTextBox_CPMCTYMC.Text = row["产品名称/通用名称"].ToString();
                        this.uiTextBox_GGXH.Text = row["规格型号"].ToString();

                        try
                        {
                            setDefaultValue();

                            udi_Di.ZXXSDYZSYDYDSL = (row["最小销售单元中使用单元的数量"].ToString()).ToInt();
                            udi_Di.SYDYCPBS = row["使用单元产品标识"].ToString();
                            udi_Di.BTCPBS = row["本体产品标识"].ToString();
                            udi_Di.CPMCTYMC = row["产品名称/通用名称"].ToString();
                            udi_Di.GGXH = row["规格型号"].ToString();
                            udi_Di.CPMS = row["产品描述"].ToString();

                            udi_Di.BSZT = string.Empty;
                            for (int i = 0; i < this.uiCheckBoxGroup_BSZT.SelectedIndexes.Count; i++)
                            {
                                udi_Di.BSZT += (this.uiCheckBoxGroup_BSZT.SelectedIndexes[i] + 1).ToString() + ",";
                            }
                            udi_Di.BSZT = udi_Di.BSZT.Substring(0, udi_Di.BSZT.Length - 1);

                            udi_Di.Validate();
                            // The existing row with the same DI is deleted first, so the import
                            // replaces a record instead of merging into it.
                            client.Deleteable<udi_di>()
                                .Where(it => it.ZXXSDYCPBS == udi_Di.ZXXSDYCPBS)
                                .ExecuteCommand();
                            if (client.Storageable<udi_di>(udi_Di).ExecuteCommand() > 0)
                            {
                                var status= client.Queryable<udi_di_status>().Where(it => it.code == udi_Di.ZXXSDYCPBS).First();
                                if (status != null)
                                {
                                    status.status = 0;
                                    client.Storageable(status).ExecuteCommand();
                                }
                                else
                                {
                                    client.Storageable(new udi_di_status()
                                    { code = udi_Di.ZXXSDYCPBS, status = 0 }).ExecuteCommand();
                                }

                                if (udi_Di.id == 0)
                                {
                                    ActionLog.CreateActionLog(udi_Di.ZXXSDYCPBS, "新建");
                                }

                                // uiTextBox_ZXXSDYCPBS is not filled by this loop, so this check
                                // and the ERP update below use whatever that box currently shows.
                                if (!this.uiTextBox_jyw.Text.IsNullOrEmpty() && !this.uiTextBox_ZXXSDYCPBS.Text.IsNullOrEmpty())
                                {
                                    GenDIUtility.InsertGenDI(this.uiTextBox_bzbsf.Text.ToInt(), this.uiTextBox_csdm.Text.ToString(), this.uiTextBox_xmdm.Text.ToString());
                                }

                                //与erp联动
                                try
                                {
                                    SqlSugarClient client1 = new SqlSugarClient(
                                   new ConnectionConfig
                                   {
                                       ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"]
                                       .ToString(),
                                       DbType = SqlSugar.DbType.MySql,
                                       IsAutoCloseConnection = false
                                   });
                                    client1.Updateable<CK_STORE_SCK_DetailModel>()
                                        .SetColumns(it => new CK_STORE_SCK_DetailModel()
                                        {
                                            HY_CK_STORE_SCK_DETAIL_Name = uiTextBox_CPMCTYMC.Text,
                                            HY_CK_STORE_SCK_DETAIL_GGXH = uiTextBox_GGXH.Text
                                        }).Where(it => it.HY_CK_STORE_SCK_DETAIL_DI == uiTextBox_ZXXSDYCPBS.Text).ExecuteCommand();
                                }
                                catch (Exception) { }
                            }
                        }
                        catch (ValidationException ve)
                        {
                            this.ShowErrorTip("保存失败-" + ve.Message, 1000, true);
                        }
                        catch (Exception ex)
                        {
                            this.ShowErrorTip("保存失败" + ex.Message, 1000, true);
                        }
                    }

                    DataTable sheet2 = new DataTable();
                    sheet2 = ReadPackageSheet(path).Tables["[包装标识信息$]"];
                    sheet2.Columns.Add("di", typeof(string));
                    // All package rows for the affected DIs are deleted in a first pass. If
                    // deletes and inserts alternated, a second package row for the same DI would
                    // wipe out the first one's insert.
                    foreach (DataRow row in sheet2.Rows)
                    {
                        // A child row is linked to its product through 主键编号. Rows with no matching
                        // product row are skipped in every child sheet.
                        DataRow[] row2 = sheet1.Select("主键编号='" + row["主键编号"].ToString() + "'");
                        if (row2.Length > 0)
                        {
                            zxxsdycpbs = row2[0]["最小销售单元产品标识"].ToString();
                        }
                        else
                        {
                            continue;
                        }
                        sql = "delete from udi_di_devicepackage where di=@di";
                        cmd.CommandText = sql;
                        // The one command is reused for every statement, so parameters are cleared
                        // before each new set is added.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", zxxsdycpbs);
                        cmd.ExecuteNonQuery();
                    }

                    foreach (DataRow row in sheet2.Rows)
                    {
                        DataRow[] row2 = sheet1.Select("主键编号='" + row["主键编号"].ToString() + "'");
                        if (row2.Length > 0)
                        {
                            zxxsdycpbs = row2[0]["最小销售单元产品标识"].ToString();
                        }
                        else
                        {
                            continue;
                        }

                        sql = "insert into udi_di_devicepackage(di,BZCPBS,BZNHXYJBZCPBS,BZNHXYJCPBSSL,CPBZJB) values(@di,@包装产品标识,@包装内含小一级包装产品标识,@本级包装内包含小一级相同产品标识的包装数量,@产品包装级别)";
                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", zxxsdycpbs);
                        cmd.Parameters.AddWithValue("@包装产品标识", row["包装产品标识"]);
                        cmd.Parameters.AddWithValue("@包装内含小一级包装产品标识", row["包装内含小一级包装产品标识"]);
                        cmd.Parameters.AddWithValue("@本级包装内包含小一级相同产品标识的包装数量", row["本级包装内包含小一级相同产品标识的包装数量"]);
                        cmd.Parameters.AddWithValue("@产品包装级别", row["产品包装级别"]);
                        cmd.ExecuteNonQuery();
                    }

                    DataTable sheet3 = new DataTable();
                    sheet3 = ReadStorageSheet(path).Tables["[存储或操作信息$]"];
                    // Unlike packages, storage rows are inserted with no delete first, so
                    // importing again adds to the existing rows for a DI.
                    foreach (DataRow row in sheet3.Rows)
                    {
                        DataRow[] row2 = sheet1.Select("主键编号='" + row["主键编号"].ToString() + "'");
                        if (row2.Length > 0)
                        {
                            zxxsdycpbs = row2[0]["最小销售单元产品标识"].ToString();
                        }
                        else
                        {
                            continue;
                        }
                        sql = "insert into udi_di_devicestorage(di,CCHCZTJ,ZDZ,ZGZ,JLDW) values(@di,@存储或操作条件,@最小值,@最大值,@存储或操作单位)";
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", zxxsdycpbs);
                        cmd.Parameters.AddWithValue("@存储或操作条件", row["存储或操作条件"]);
                        cmd.Parameters.AddWithValue("@最小值", row["最小值"]);
                        cmd.Parameters.AddWithValue("@最大值", row["最大值"]);
                        cmd.Parameters.AddWithValue("@存储或操作单位", row["存储或操作单位"]);
                        cmd.ExecuteNonQuery();
                    }

                    DataTable sheet4 = new DataTable();
                    sheet4 = ReadClinicalSheet(path).Tables["[临床尺寸信息$]"];
                    // Clinical size rows are also appended without a delete, keyed to the
                    // product's DI through 主键编号.
                    foreach (DataRow row in sheet4.Rows)
                    {
                        DataRow[] row2 = sheet1.Select("主键编号='" + row["主键编号"].ToString() + "'");
                        if (row2.Length > 0)
                        {
                            zxxsdycpbs = row2[0]["最小销售单元产品标识"].ToString();
                        }
                        else
                        {
                            continue;
                        }
                        sql = "insert into udi_di_deviceclinical(di,LCSYCCLX,CCZ,CCDW) values(@di,@临床使用尺寸类型,@尺寸值,@尺寸单位)";
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@di", zxxsdycpbs);
                        cmd.Parameters.AddWithValue("@临床使用尺寸类型", row["临床使用尺寸类型"]);
                        cmd.Parameters.AddWithValue("@尺寸值", row["尺寸值"]);
                        cmd.Parameters.AddWithValue("@尺寸单位", row["尺寸单位"]);
                        cmd.ExecuteNonQuery();
                    }

                    // Commits only after all three child sheets are written. Any exception before
                    // this rolls back every child-table write and shows the full exception text.
                    trans.Commit();
                    this.ShowSuccessTip("导入成功", 1000, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    trans.Rollback();
                }
                finally
                {
                    // The connection is closed whether the commit succeeded or not.
                    conn.Close();
                }

                this.Close();
            }
        }

        public static DataSet ReadProductSheet(string str)
        {

            // HDR=YES treats the first sheet row as column names, which the callers index by.
            // IMEX=1 reads mixed-type columns as text.
            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";

            OleDbConnection OleConn = new OleDbConnection(strConn);

            String sql = "SELECT * FROM [产品标识信息$]";//可是更改Sheet名称，比如sheet2，等等

            OleConn.Open();
            OleDbDataAdapter OleDaExcel = new OleDbDataAdapter(sql, OleConn);
            DataSet OleDsExcle = new DataSet();
            // The DataTable is named with the brackets and trailing "$" included, so callers must
            // use the exact same string to find it. The connection is closed before returning.
            OleDaExcel.Fill(OleDsExcle, "[产品标识信息$]");
            OleConn.Close();


            return OleDsExcle;


        }

        /// <summary>
        /// Reads the package sheet with the same provider settings. The table is named "[包装标识信息$]"
        /// with the brackets included.
        /// </summary>
        public static DataSet ReadPackageSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";

            OleDbConnection OleConn = new OleDbConnection(strConn);

            String sql = "SELECT * FROM [包装标识信息$]";//可是更改Sheet名称，比如sheet2，等等

            OleConn.Open();
            OleDbDataAdapter OleDaExcel = new OleDbDataAdapter(sql, OleConn);
            DataSet OleDsExcle = new DataSet();
            OleDaExcel.Fill(OleDsExcle, "[包装标识信息$]");
            OleConn.Close();


            return OleDsExcle;


        }

        /// <summary>
        /// Reads the storage sheet. Its columns must include 主键编号, 存储或操作条件, 最小值, 最大值 and 存储或操作单位
        /// for the import to work.
        /// </summary>
        public static DataSet ReadStorageSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";

            OleDbConnection OleConn = new OleDbConnection(strConn);

            String sql = "SELECT * FROM [存储或操作信息$]";//可是更改Sheet名称，比如sheet2，等等

            OleConn.Open();
            OleDbDataAdapter OleDaExcel = new OleDbDataAdapter(sql, OleConn);
            DataSet OleDsExcle = new DataSet();
            OleDaExcel.Fill(OleDsExcle, "[存储或操作信息$]");
            OleConn.Close();


            return OleDsExcle;


        }


        /// <summary>
        /// Reads the clinical-size sheet. Its columns must include 主键编号, 临床使用尺寸类型, 尺寸值 and 尺寸单位.
        /// </summary>
        public static DataSet ReadClinicalSheet(string str)
        {

            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";

            OleDbConnection OleConn = new OleDbConnection(strConn);

            String sql = "SELECT * FROM [临床尺寸信息$]";//可是更改Sheet名称，比如sheet2，等等

            OleConn.Open();
            OleDbDataAdapter OleDaExcel = new OleDbDataAdapter(sql, OleConn);
            DataSet OleDsExcle = new DataSet();
            OleDaExcel.Fill(OleDsExcle, "[临床尺寸信息$]");
            OleConn.Close();


            return OleDsExcle;


        }
    }
}

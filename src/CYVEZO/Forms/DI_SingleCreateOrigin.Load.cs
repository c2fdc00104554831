/*
 * Loads the form that edits or creates a single device-identifier record (`udi_Di`), and handles
 * its two buttons. The load handler runs in a fixed order. First it fills the choice lists for the
 * combo boxes. Then it reloads the record from a MySQL database when an identifier is already set,
 * and clears identity fields when copying. After that it binds every control to the record, pulls
 * defaults from the primary company row, and loads the classification grid. The first button opens
 * a `DI_ID` dialog and writes the identifier it returns into the bound record. The second button
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;
using Entitys;
using CYVEZO.Utilities;
namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateOrigin : UIForm
    {
        /// <summary>
        /// Steps run in sequence because later steps depend on earlier ones. The record must be
        /// reloaded or cleared before the data bindings read it. The id checks that follow the copy
        /// step see 0 for copies.
        /// </summary>
        private void DI_SingleCreateOrigin_Load(object sender, EventArgs e)
        {
            // Shared yes/no choices: "是" maps to 1 and "否" maps to 0. The same list instance is
            // the `DataSource` of all eleven yes/no combo boxes below, and each one binds by the
            // integer `valuemember`.
            List<combobox_Item> list = new List<combobox_Item>
            {
                (new combobox_Item
                {
                    displaymember = "是",
                    valuemember = 1
                }),
                (new combobox_Item
                {
                    displaymember = "否",
                    valuemember = 0
                })
            };
            uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            uiComboBox_SFYBTZJBS.DataSource = list;
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = list;
            uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            uiComboBox_SFYZCBAYZ.DataSource = list;
            uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            uiComboBox_SFWBLZTLCP.DataSource = list;
            uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            uiComboBox_SFBJWYCXSY.DataSource = list;
            uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            uiComboBox_SFWWJBZ.DataSource = list;
            uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            uiComboBox_SYQSFXYJXMJ.DataSource = list;
            uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHPH.DataSource = list;
            uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHXLH.DataSource = list;
            uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSCRQ.DataSource = list;
            uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSXRQ.DataSource = list;

            // Product-type choices use values 1 and 2, not 0 and 1. A stored `CPLX` of 0 therefore
            // matches no item.
            List<combobox_Item> list2 = new List<combobox_Item>
            {
                (new combobox_Item
                {
                    displaymember = "器械",
                    valuemember = 1
                }),
                (new combobox_Item
                {
                    displaymember = "体外诊断试剂",
                    valuemember = 2
                })
            };
            uiComboBox_CPLX.ValueMember = "valuemember";
            uiComboBox_CPLX.DisplayMember = "displaymember";
            uiComboBox_CPLX.DataSource = list2;
            // Consumable/equipment choices start at 0. Here 0 is "耗材" and 1 is "设备".
            List<combobox_Item> list3 = new List<combobox_Item>
            {
                (new combobox_Item
                {
                    displaymember = "耗材",
                    valuemember = 0
                }),
                (new combobox_Item
                {
                    displaymember = "设备",
                    valuemember = 1
                })
            };
            uiComboBox_HCHZSB.ValueMember = "valuemember";
            uiComboBox_HCHZSB.DisplayMember = "displaymember";
            uiComboBox_HCHZSB.DataSource = list3;
            // Four MR-safety choices numbered 0 to 3. The last one (3) stands for labelling that
            // carries no MR safety information.
            List<combobox_Item> list4 = new List<combobox_Item>
            {
                (new combobox_Item
                {
                    displaymember = "安全",
                    valuemember = 0
                }),
                (new combobox_Item
                {
                    displaymember = "条件安全",
                    valuemember = 1
                }),
                (new combobox_Item
                {
                    displaymember = "不安全",
                    valuemember = 2
                }),
                (new combobox_Item
                {
                    displaymember = "说明书或标签上面不包括MR安全信息",
                    valuemember = 3
                })
            };
            uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            uiComboBox_CGZMRAQXGXX.DataSource = list4;
            // One client serves every query in this handler: the optional record reload, the
            // company lookups and the classification table. The connection string comes from the
            // `udi_cer_company_sqlconnection` app setting, and the database type is MySQL.
            // `IsAutoCloseConnection` is set to false.
            SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // When the caller supplied an identifier, the whole record is replaced by the database
            // row whose `ZXXSDYCPBS` matches, taking the first match. The generate button is then
            // disabled, so an existing identifier cannot be regenerated.
            if (!StringEx.IsNullOrEmpty(udi_Di.ZXXSDYCPBS))
            {
                udi_Di = sqlSugarClient.Queryable<udi_di>().Where((udi_di it) => it.ZXXSDYCPBS == udi_Di.ZXXSDYCPBS)
                    .First();
                uiSymbolButton1.Enabled = false;
            }
            // A positive id marks a saved record. Only saved records get an enabled, highlighted
            // change-description box (`BGSM`) and have their `BSZT` checkboxes restored.
            if (udi_Di.id > 0)
            {
                uiTextBox_BGSM.Enabled = true;
                uiTextBox_BGSM.StyleCustomMode = true;
                uiTextBox_BGSM.FillColor = Color.MistyRose;
                if (udi_Di.BSZT != null)
                {
                    // `BSZT` holds comma-separated 1-based positions in the checkbox group. For
                    // example, "1,3" splits into "1" and "3", which become control indexes 0 and
                    // 2, and those two boxes are checked.
                    List<string> list5 = udi_Di.BSZT.Split(',').ToList();
                    if (list5 != null && list5.Count > 0)
                    {
                        foreach (string item in list5)
                        {
                            UICheckBox uICheckBox = (UICheckBox)uiCheckBoxGroup_BSZT.Controls[StringEx.ToInt(item, 0) - 1];
                            uICheckBox.Checked = true;
                        }
                    }
                }
            }
            else
            {
                uiTextBox_BGSM.Enabled = false;
            }
            // For a copy, the id is reset to 0 and the three identifier fields are cleared before
            // the bindings are created, so the copy starts with blank identifiers. The later `id
            // <= 0` checks then treat it as a new record, which regenerates `xmdm` and sets the
            // four default flags. The generate button is re-enabled because the cleared identifier
            // must be produced again.
            if (isCopy)
            {
                udi_Di.id = 0;
                udi_Di.ZXXSDYCPBS = null;
                udi_Di.SYDYCPBS = null;
                udi_Di.BTCPBS = null;
                uiSymbolButton1.Enabled = true;
            }
            #region 常规数据绑定
            // Bindings read the record's current values as they are added. Bindings given
            // `DataSourceUpdateMode.OnPropertyChanged` push every edit straight back to the
            // record. The ones without it use the default mode and write back when the control
            // validates.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Di, "ZXXSDYCPBS", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", udi_Di, "CPBSBMTXMC");
            uiTextBox_SYDYCPBS.DataBindings.Add("Text", udi_Di, "SYDYCPBS", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", udi_Di, "ZXXSDYZSYDYDSL");
            uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", udi_Di, "SFYBTZJBS", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", udi_Di, "BTCPBSYZXXSDYCPBSSFYZ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_BTCPBS.DataBindings.Add("Text", udi_Di, "BTCPBS");
            uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", udi_Di, "SFYZCBAYZ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZCBACPBS.DataBindings.Add("Text", udi_Di, "ZCBACPBS");
            // The date is displayed and parsed with the format string "yyyy-MM-dd".
            uiDatePicker_CPBSFBRQ.DataBindings.Add("Text", udi_Di, "CPBSFBRQ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged, (object)null, "yyyy-MM-dd");
            uiTextBox_CPMCTYMC.DataBindings.Add("Text", udi_Di, "CPMCTYMC");
            uiTextBox_SPMC.DataBindings.Add("Text", udi_Di, "SPMC");
            uiTextBox_GGXH.DataBindings.Add("Text", udi_Di, "GGXH");
            uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue", udi_Di, "SFWBLZTLCP", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_CPMS.DataBindings.Add("Text", udi_Di, "CPMS");
            uiTextBox_CPHHHBH.DataBindings.Add("Text", udi_Di, "CPHHHBH");
            uiComboBox_CPLX.DataBindings.Add("SelectedValue", udi_Di, "CPLX", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboDataGridView_FLBM.DataBindings.Add("Text", udi_Di, "FLBM", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_YFLBM.DataBindings.Add("Text", udi_Di, "YFLBM");
            uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text", udi_Di, "YLQXZCRBARMC");
            uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text", udi_Di, "YLQXZCRBARYWMC");
            uiTextBox_TYSHXYDM.DataBindings.Add("Text", udi_Di, "TYSHXYDM");
            uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", udi_Di, "ZCZBHHZBAPZBH", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_HCHZSB.DataBindings.Add("SelectedValue", udi_Di, "HCHZSB", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue", udi_Di, "SFBJWYCXSY", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZDCFSYCS.DataBindings.Add("Text", udi_Di, "ZDCFSYCS");
            uiComboBox_SFWWJBZ.DataBindings.Add("SelectedValue", udi_Di, "SFWWJBZ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SYQSFXYJXMJ.DataBindings.Add("SelectedValue", udi_Di, "SYQSFXYJXMJ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_MJFS.DataBindings.Add("Text", udi_Di, "MJFS");
            uiTextBox_YBBM.DataBindings.Add("Text", udi_Di, "YBBM");
            uiComboBox_CGZMRAQXGXX.DataBindings.Add("SelectedValue", udi_Di, "CGZMRAQXGXX", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_TSCCHCZTJ.DataBindings.Add("Text", udi_Di, "TSCCHCZTJ");
            uiTextBox_TSCCSM.DataBindings.Add("Text", udi_Di, "TSCCSM");
            uiComboBox_SCBSSFBHPH.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHPH", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHXLH.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHXLH", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHSCRQ.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHSCRQ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHSXRQ.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHSXRQ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_QTXXDWZLJ.DataBindings.Add("Text", udi_Di, "QTXXDWZLJ");
            uiDatePicker_TSRQ.DataBindings.Add("Text", udi_Di, "TSRQ", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged, (object)null, "yyyy-MM-dd");
            uiTextBox_BGSM.DataBindings.Add("Text", udi_Di, "BGSM");
            #endregion
            //必填项样式属性设置
            #region 必填项样式属性设置
            uiTextBox_ZXXSDYCPBS.StyleCustomMode = true;
            // `StyleCustomMode` is switched on before `FillColor` is set on each control. The
            // MistyRose fill marks required fields.
            uiTextBox_ZXXSDYCPBS.FillColor = Color.MistyRose;
            uiTextBox_ZXXSDYZSYDYDSL.StyleCustomMode = true;
            uiTextBox_ZXXSDYZSYDYDSL.FillColor = Color.MistyRose;
            uiTextBox_CPBSBMTXMC.StyleCustomMode = true;
            uiTextBox_CPBSBMTXMC.FillColor = Color.MistyRose;
            uiComboBox_SFYBTZJBS.StyleCustomMode = true;
            uiComboBox_SFYBTZJBS.FillColor = Color.MistyRose;
            uiCheckBoxGroup_BSZT.StyleCustomMode = true;
            uiCheckBoxGroup_BSZT.FillColor = Color.MistyRose;
            uiComboBox_SFYZCBAYZ.StyleCustomMode = true;
            uiComboBox_SFYZCBAYZ.FillColor = Color.MistyRose;
            uiDatePicker_CPBSFBRQ.StyleCustomMode = true;
            uiDatePicker_CPBSFBRQ.FillColor = Color.MistyRose;
            uiTextBox_CPMCTYMC.StyleCustomMode = true;
            uiTextBox_CPMCTYMC.FillColor = Color.MistyRose;
            uiTextBox_GGXH.StyleCustomMode = true;
            uiTextBox_GGXH.FillColor = Color.MistyRose;
            uiComboBox_SFWBLZTLCP.StyleCustomMode = true;
            uiComboBox_SFWBLZTLCP.FillColor = Color.MistyRose;
            uiTextBox_CPMS.StyleCustomMode = true;
            uiTextBox_CPMS.FillColor = Color.MistyRose;
            uiComboBox_CPLX.StyleCustomMode = true;
            uiComboBox_CPLX.FillColor = Color.MistyRose;
            uiComboDataGridView_FLBM.StyleCustomMode = true;
            uiComboDataGridView_FLBM.FillColor = Color.MistyRose;
            uiTextBox_YLQXZCRBARMC.StyleCustomMode = true;
            uiTextBox_YLQXZCRBARMC.FillColor = Color.MistyRose;
            uiTextBox_TYSHXYDM.StyleCustomMode = true;
            uiTextBox_TYSHXYDM.FillColor = Color.MistyRose;
            uiTextBox_ZCZBHHZBAPZBH.StyleCustomMode = true;
            uiTextBox_ZCZBHHZBAPZBH.FillColor = Color.MistyRose;
            uiComboBox_HCHZSB.StyleCustomMode = true;
            uiComboBox_HCHZSB.FillColor = Color.MistyRose;
            uiComboBox_SFBJWYCXSY.StyleCustomMode = true;
            uiComboBox_SFBJWYCXSY.FillColor = Color.MistyRose;
            uiComboBox_SFWWJBZ.StyleCustomMode = true;
            uiComboBox_SFWWJBZ.FillColor = Color.MistyRose;
            uiComboBox_SYQSFXYJXMJ.StyleCustomMode = true;
            uiComboBox_SYQSFXYJXMJ.FillColor = Color.MistyRose;
            uiComboBox_CGZMRAQXGXX.StyleCustomMode = true;
            uiComboBox_CGZMRAQXGXX.FillColor = Color.MistyRose;
            uiComboBox_SCBSSFBHPH.StyleCustomMode = true;
            uiComboBox_SCBSSFBHPH.FillColor = Color.MistyRose;
            uiComboBox_SCBSSFBHXLH.StyleCustomMode = true;
            uiComboBox_SCBSSFBHXLH.FillColor = Color.MistyRose;
            uiComboBox_SCBSSFBHSCRQ.StyleCustomMode = true;
            uiComboBox_SCBSSFBHSCRQ.FillColor = Color.MistyRose;
            uiComboBox_SCBSSFBHSXRQ.StyleCustomMode = true;
            uiComboBox_SCBSSFBHSXRQ.FillColor = Color.MistyRose;
            #endregion
            //厂商资料读取
            #region 厂商资料处理
            Entitys.udi_di_companycode companyinf= sqlSugarClient.Queryable<Entitys.udi_di_companycode>().Where(it=>it.isPrimary==true).First();
            if (companyinf!=null)
            {
                // The company code shown here is later passed to `GetDIXMDM` and to the `DI_ID`
                // dialog.
                uiTextBox_csdm.Text = companyinf.companycode;
                // The registrant names and the credit code are filled only when the bound text box
                // is empty, so values stored on an existing record are never overwritten. The
                // defaults are written to the record, and a null company value becomes an empty
                // string.
                if (uiTextBox_YLQXZCRBARMC.Text == "")
                    udi_Di.YLQXZCRBARMC = companyinf.ZCRBARMC ?? "";
                if (uiTextBox_YLQXZCRBARYWMC.Text == "")
                    udi_Di.YLQXZCRBARYWMC = companyinf.ZCRBARYWMC ?? "";
                if (uiTextBox_TYSHXYDM.Text == "")
                    udi_Di.TYSHXYDM = companyinf.TYSHXYDM ?? "";
                // The current certificate number is saved before the text box receives its
                // `DataSource`, so it can be written back afterwards.
                string ucurvalue = uiTextBox_ZCZBHHZBAPZBH.Text;
                // Collects every registration or filing certificate number recorded for this
                // company code. These fill the certificate text box's `DataSource`.
                List<string> li = sqlSugarClient.Queryable<UDI_CSDMWH.udi_di_companycode_detail>().Where(it => it.companyCode == companyinf.companycode).Select(it => it.ZCZBHHZBAPZBH).ToList();
                if (li.Count > 0)
                    uiTextBox_ZCZBHHZBAPZBH.DataSource = li;
                // An empty field is prefilled only when exactly one certificate exists. For
                // example, a list of ["A"] yields "A", while two or more entries leave the field
                // blank so the user must choose. A non-empty field keeps the value saved earlier.
                if (ucurvalue == "")
                    uiTextBox_ZCZBHHZBAPZBH.Text = li.Count == 1 ? li[0] : "";
                else
                    uiTextBox_ZCZBHHZBAPZBH.Text = ucurvalue;
            }
            else
            {
                // With no primary company, the handler stops after the error dialog. The item-code
                // generation, the classification grid, the `isFirstPostBack` reset and the
                // new-record defaults below are all skipped.
                ShowErrorDialog("请先设置厂商代码.", true);
                return;
            }
            if (udi_Di.id <= 0)
            {
                // Only new records and copies get a freshly generated item code, built from the
                // numeric `bzbsf` text and the company code. Saved records keep whatever `xmdm`
                // text is already in place.
                uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text.ToString());
            }
            #endregion
            #region 分类标识GRID数据源绑定
            // These columns are added to the current `dtFLBM` instance. The next statement then
            // assigns a new table built from the `udi_qxfl` query. The grid columns added below
            // look up `serialNumber`, `lb1`, `lb2` and `lb3` by name, so they display data only if
            // the queried table has columns with those names.
            dtFLBM.Columns.Add("serialNumber", typeof(string));
            dtFLBM.Columns.Add("lb1", typeof(string));
            dtFLBM.Columns.Add("lb2", typeof(string));
            dtFLBM.Columns.Add("lb3", typeof(string));
            dtFLBM = sqlSugarClient.Queryable<udi_qxfl>().ToDataTable();
            // The grid is initialised before its size, columns, read-only mode and filter are
            // configured. Its data source is assigned last.
            uiComboDataGridView_FLBM.DataGridView.Init();
            uiComboDataGridView_FLBM.ItemSize = new Size(360,240);
            // Each of the four columns is 100 pixels wide, centred and visible. That makes 400
            // pixels of columns inside a 360×240 popup.
            uiComboDataGridView_FLBM.DataGridView.AddColumn("分类编码", "serialNumber", 100, DataGridViewContentAlignment.MiddleCenter, visible: true);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("一类", "lb1", 100, DataGridViewContentAlignment.MiddleCenter, visible: true);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("二类", "lb2", 100, DataGridViewContentAlignment.MiddleCenter, visible: true);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("三类", "lb3", 100, DataGridViewContentAlignment.MiddleCenter, visible: true);
            uiComboDataGridView_FLBM.DataGridView.ReadOnly = true;
            uiComboDataGridView_FLBM.ShowFilter = true;
            uiComboDataGridView_FLBM.DataGridView.DataSource = dtFLBM;

            #endregion
            // This flag is cleared only when loading reaches this point. It is not reset if the
            // handler returned early at the company check.
            isFirstPostBack = false;
            // These four flags are set to 1 (yes) for records without a saved id, after the
            // bindings are in place. Existing records keep their stored values.
            if (udi_Di.id <= 0)
            {
                // The defaults are assigned to the record after the combo bindings exist, rather
                // than through the combo boxes.
                udi_Di.SCBSSFBHPH = 1;
                udi_Di.SCBSSFBHXLH = 1;
                udi_Di.SCBSSFBHSCRQ = 1;
                udi_Di.SCBSSFBHSXRQ = 1;
            }
}
        /// <summary>
        /// Opens the identifier dialog modally, seeded with the `bzbsf` number, company code and
        /// item code currently shown on the form.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            DI_ID f=new DI_ID();
            f.BZZSF = uiTextBox_bzbsf.Text.ToInt();
            f.CSDM = uiTextBox_csdm.Text.ToString();
            f.XMDM = uiTextBox_xmdm.Text.ToString();
            f.ShowDialog();
            // The generated identifier is copied only when the dialog reports `is_set`. Otherwise
            // the record is left unchanged. The value is written to the record, whose `ZXXSDYCPBS`
            // text box binding updates on property change.
            if (f.is_set)
            {                
                udi_Di.ZXXSDYCPBS = f.di_id;
            }
        }

        /// <summary>
        /// Closes the form without saving. Bound edits have already been written to `udi_Di`, which
        /// stays in memory.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

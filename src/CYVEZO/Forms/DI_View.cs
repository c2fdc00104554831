/*
 * Shows one product identifier record, read-only, on a form with four tabs. The Load handler looks
 * up the value in di and passes the entity it finds to one of two fill routines that run the same
 * steps. Each routine first fills the combo lists and then binds the entity's properties to the
 * controls. It disables the first three tabs, loads the storage and clinical-size grids from
 * tables keyed by the same identifier, and builds the packaging tree with recursive queries. Every
 * query goes through the form's single SqlSugar client, and all of this runs inside Load.
 */
using HZH_Controls.Controls;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entitys;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Read-only form for one identifier record. It loads the local record, or the downloaded copy
    /// when there is no local one, and fills the detail, storage, clinical size and packaging tree
    /// tabs.
    /// </summary>
    public class DI_View : UIForm
    {
        /// <summary>
        /// The caller must set this before the form loads. Load reads it once, so later changes
        /// have no effect.
        /// </summary>
        public string di;
        /// <summary>
        /// Each form builds its own client from the udi_cer_company_sqlconnection app setting. With
        /// auto-close on, the connection is closed after each of the queries one load makes.
        /// </summary>
        private SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Stays null. The Dispose override checks it before use.
        /// </summary>
        private IContainer components = null;
        private UILabel uiLabel5;
        /// <summary>
        /// Already disabled in the designer. It is bound to the identifier the form was opened
        /// with, so it shows the same value that was used in the lookup.
        /// </summary>
        private UITextBox uiTextBox_ZXXSDYCPBS;
        private UILabel uiLabel6;
        /// <summary>
        /// An integer-type box. Its designer text of 1 is replaced as soon as the binding is added
        /// in either fill routine.
        /// </summary>
        private UITextBox uiTextBox_ZXXSDYZSYDYDSL;
        private UILabel uiLabel7;
        private UITextBox uiTextBox_SYDYCPBS;
        private UILabel uiLabel8;
        private UITextBox uiTextBox_CPBSBMTXMC;
        private UILabel uiLabel9;
        private UIComboBox uiComboBox_SFYBTZJBS;
        private UILabel uiLabel10;
        private UIComboBox uiComboBox_BTCPBSYZXXSDYCPBSSFYZ;
        private UILabel uiLabel11;
        private UITextBox uiTextBox_BTCPBS;
        /// <summary>
        /// Holds one UICheckBox per item, in the order the items were added. Both fill routines
        /// cast entries of its Controls collection to UICheckBox by position, so any other control
        /// placed in the group would break that cast.
        /// </summary>
        private UICheckBoxGroup uiCheckBoxGroup_BSZT;
        private UILabel uiLabel12;
        private UIComboBox uiComboBox_SFYZCBAYZ;
        private UILabel uiLabel13;
        private UITextBox uiTextBox_ZCBACPBS;
        private UILabel uiLabel14;
        /// <summary>
        /// Shows 1900-01-01 from the designer until ShowSavedDi or ShowDownloadedDi adds its
        /// binding, which then formats the entity's date into the box.
        /// </summary>
        private UIDatePicker uiDatePicker_CPBSFBRQ;
        private UILabel uiLabel15;
        private UITextBox uiTextBox_CPMCTYMC;
        private UILabel uiLabel16;
        private UITextBox uiTextBox_SPMC;
        private UITextBox uiTextBox_GGXH;
        private UILabel uiLabel17;
        private UILabel uiLabel18;
        private UIComboBox uiComboBox_SFWBLZTLCP;
        private UILabel uiLabel19;
        /// <summary>
        /// Anchored left and right, so it widens with the tab. It is the one detail control that is
        /// still enabled after load.
        /// </summary>
        private UITextBox uiTextBox_CPMS;
        private UILabel uiLabel20;
        private UITextBox uiTextBox_CPHHHBH;
        private UILabel uiLabel21;
        private UIComboBox uiComboBox_CPLX;
        private UILabel uiLabel22;
        private UILabel uiLabel23;
        private UITextBox uiTextBox_YFLBM;
        private UILabel uiLabel24;
        private UITextBox uiTextBox_YLQXZCRBARMC;
        private UILabel uiLabel25;
        private UITextBox uiTextBox_YLQXZCRBARYWMC;
        private UILabel uiLabel26;
        private UITextBox uiTextBox_TYSHXYDM;
        private UILabel uiLabel27;
        private UITextBox uiTextBox_ZCZBHHZBAPZBH;
        private UILabel uiLabel28;
        private UIComboBox uiComboBox_HCHZSB;
        private UIComboBox uiComboBox_SFBJWYCXSY;
        private UILabel uiLabel29;
        private UILabel uiLabel30;
        private UITextBox uiTextBox_ZDCFSYCS;
        private UILabel uiLabel31;
        private UIComboBox uiComboBox_SFWWJBZ;
        private UIComboBox uiComboBox_SYQSFXYJXMJ;
        private UILabel uiLabel32;
        private UILabel uiLabel34;
        private UITextBox uiTextBox_MJFS;
        private UILabel uiLabel33;
        private UITextBox uiTextBox_YBBM;
        private UILabel uiLabel35;
        private UIComboBox uiComboBox_CGZMRAQXGXX;
        private UILabel uiLabel36;
        private UITextBox uiTextBox_TSCCHCZTJ;
        private UITextBox uiTextBox_TSCCSM;
        private UILabel uiLabel37;
        private UILabel uiLabel38;
        private UIComboBox uiComboBox_SCBSSFBHPH;
        private UILabel uiLabel39;
        private UIComboBox uiComboBox_SCBSSFBHXLH;
        private UILabel uiLabel40;
        private UIComboBox uiComboBox_SCBSSFBHSCRQ;
        private UILabel uiLabel41;
        private UIComboBox uiComboBox_SCBSSFBHSXRQ;
        private UILabel uiLabel42;
        private UITextBox uiTextBox_QTXXDWZLJ;
        private UILabel uiLabel43;
        private UIDatePicker uiDatePicker_TSRQ;
        private UILabel uiLabel44;
        private UITextBox uiTextBox_BGSM;
        /// <summary>
        /// Bound through its Text property and given no data source in this form. It therefore
        /// shows the stored class code as plain text and offers no list to choose from.
        /// </summary>
        private UIComboDataGridView uiComboDataGridView_FLBM;
        private UITabControl uiTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Storage grid on the second tab. The designer sets only its styles, and the fill routines
        /// add its four columns at load time.
        /// </summary>
        private UIDataGridView uiDataGridView1;
        private TabPage tabPage3;
        /// <summary>
        /// Clinical size grid on the third tab. Its three columns are also added at load time.
        /// </summary>
        private UIDataGridView uiDataGridView2;
        private TabPage tabPage4;
        /// <summary>
        /// Packaging tree on the fourth tab. The designer gives it plain rows and no columns. Both
        /// fill routines switch RowType to the tree row and set Columns before they assign
        /// DataSource.
        /// </summary>
        private UCDataGridView ucDataGridView1;


        /// <summary>
        /// Set by the Load handler from the local table. A null value here is what sends the load
        /// to the downloaded path.
        /// </summary>
        private udi_di udi_Di
        {
            get;
            set;
        }

        /// <summary>
        /// Read only when udi_Di is null. ShowDownloadedDi reads its properties straight away, so
        /// it has to hold a record by the time that method runs.
        /// </summary>
        private udi_download_di udi_Download_Di
        {
            get;
            set;
        }

        /// <summary>
        /// The Load handler is attached after InitializeComponent, so every control already exists
        /// when the record is bound.
        /// </summary>
        public DI_View()
        {
            InitializeComponent();
            Load += new System.EventHandler(DI_View_Load);
        }

        /// <summary>
        /// Looks the record up in the local table first and falls back to the downloaded table only
        /// when nothing is found. Exactly one of the two entity properties is set.
        /// </summary>
        private void DI_View_Load(object sender, System.EventArgs e)
        {

            // A null result means there is no local record for this identifier, and the downloaded
            // copy is read instead.
            udi_Di = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == di).First();
            if(udi_Di == null)
            {
                // First() takes the first matching row. If several downloaded rows share the
                // identifier, only that one is shown.
                udi_Download_Di = db.Queryable<udi_download_di>().Where(it => it.ZXXSDYCPBS == di).First();
                ShowDownloadedDi();
            }
            else
            {
                ShowSavedDi();
            }
        }

        /// <summary>
        /// Fills the form from the local tables. ShowDownloadedDi repeats these steps for the downloaded
        /// tables, so the two must change in step.
        /// </summary>
        private void ShowSavedDi()
        {
            // 1 stands for 是 and 0 for 否. The bound integer fields must use these same codes for a
            // combo to show a selection. All eleven yes/no combos below take this one list
            // instance as their DataSource.
            List<combobox_Item> whether = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "是", valuemember = 1},
                new combobox_Item() { displaymember = "否", valuemember = 0}
            };
            // ValueMember and DisplayMember name properties of combobox_Item. They are set before
            // DataSource, so the list is already shown by its display text when it is bound.
            uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            uiComboBox_SFYBTZJBS.DataSource = whether;

            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = whether;

            uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            uiComboBox_SFYZCBAYZ.DataSource = whether;

            uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            uiComboBox_SFWBLZTLCP.DataSource = whether;

            uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            uiComboBox_SFBJWYCXSY.DataSource = whether;

            uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            uiComboBox_SFWWJBZ.DataSource = whether;

            uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            uiComboBox_SYQSFXYJXMJ.DataSource = whether;

            // The designer also adds 是 and 否 to these four combos as plain strings, which carry no
            // integer value. The list set here supplies the values that the SelectedValue binding
            // matches against.
            uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHPH.DataSource = whether;

            uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHXLH.DataSource = whether;

            uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSCRQ.DataSource = whether;

            uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSXRQ.DataSource = whether;


            // These codes must match the values stored for CPLX: 1 is 器械 and 2 is 体外诊断试剂. There is
            // no 0 entry.
            List<combobox_Item> cplx = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "器械", valuemember = 1},
                new combobox_Item() { displaymember = "体外诊断试剂", valuemember = 2}
            };
            uiComboBox_CPLX.ValueMember = "valuemember";
            uiComboBox_CPLX.DisplayMember = "displaymember";
            uiComboBox_CPLX.DataSource = cplx;

            // Here 0 is 耗材 and 1 is 设备. This is not the yes/no pattern above, where 1 means 是.
            List<combobox_Item> hcsb = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "耗材", valuemember = 0},
                new combobox_Item() { displaymember = "设备", valuemember = 1}
            };
            uiComboBox_HCHZSB.ValueMember = "valuemember";
            uiComboBox_HCHZSB.DisplayMember = "displaymember";
            uiComboBox_HCHZSB.DataSource = hcsb;

            // The four codes 0 to 3 must match the stored MR safety values. Code 3 means the label
            // carries no MR information.
            List<combobox_Item> mrandbz = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "安全", valuemember = 0},
                new combobox_Item() { displaymember = "条件安全", valuemember = 1},
                new combobox_Item() { displaymember = "不安全", valuemember = 2},
                new combobox_Item() { displaymember = "说明书或标签上面不包括MR安全信息", valuemember = 3}
            };
            uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            uiComboBox_CGZMRAQXGXX.DataSource = mrandbz;

            //选中已存在项
            if (udi_Di.id>0)
            {
                // Reached only for a record with a positive id. A null BSZT leaves every carrier
                // box unchecked.
                if (udi_Di.BSZT != null)
                {
                    // Split(',') gives one string per comma-separated piece, so "2,3" becomes
                    // ["2","3"]. The pieces are not trimmed before ToInt.
                    List<string> bsztids = udi_Di.BSZT.Split(',').ToList();
                    if (bsztids != null && bsztids.Count > 0)
                    {
                        // Each code n checks child control n-1 of the carrier group. Codes must
                        // stay within 1 to 4, matching the four items added to
                        // uiCheckBoxGroup_BSZT, so "2,3" checks the second and third boxes.
                        foreach (string bsztid in bsztids)
                        {
                            ((UICheckBox)uiCheckBoxGroup_BSZT.Controls[bsztid.ToInt() - 1]).Checked = true;
                        }
                    }
                }
            }
            else
            {
                uiTextBox_BGSM.Enabled = false;
            }

            // These bindings come after every combo has its DataSource. That way a bound
            // SelectedValue can find a matching item when the entity value is first pushed in.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Di, "ZXXSDYCPBS");
            // A two-argument binding has formatting turned off and writes back to the entity when
            // the control validates. The formatted bindings further down write back as soon as the
            // property changes.
            uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", udi_Di, "ZXXSDYZSYDYDSL");
            // The GS1 text set in the designer is replaced by the bound value when this binding is
            // added.
            uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", udi_Di, "CPBSBMTXMC");
            uiTextBox_SYDYCPBS.DataBindings.Add("Text", udi_Di, "SYDYCPBS");

            // With formatting enabled, the stored value converts to and from the list's int
            // valuemember. OnPropertyChanged writes a selection change back to the entity at once.
            uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", udi_Di, "SFYBTZJBS", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", udi_Di, "BTCPBSYZXXSDYCPBSSFYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_BTCPBS.DataBindings.Add("Text", udi_Di, "BTCPBS");
            uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", udi_Di, "SFYZCBAYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZCBACPBS.DataBindings.Add("Text", udi_Di, "ZCBACPBS");
            // The yyyy-MM-dd format always produces ten characters, which matches the picker's
            // MaxLength of 10.
            uiDatePicker_CPBSFBRQ.DataBindings.Add("Text", udi_Di, "CPBSFBRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiTextBox_CPMCTYMC.DataBindings.Add("Text", udi_Di, "CPMCTYMC");
            uiTextBox_SPMC.DataBindings.Add("Text", udi_Di, "SPMC");
            uiTextBox_GGXH.DataBindings.Add("Text", udi_Di, "GGXH");
            uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue", udi_Di, "SFWBLZTLCP", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_CPMS.DataBindings.Add("Text", udi_Di, "CPMS");
            uiTextBox_CPHHHBH.DataBindings.Add("Text", udi_Di, "CPHHHBH");
            uiComboBox_CPLX.DataBindings.Add("SelectedValue", udi_Di, "CPLX", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboDataGridView_FLBM.DataBindings.Add("Text", udi_Di, "FLBM", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_YFLBM.DataBindings.Add("Text", udi_Di, "YFLBM");
            uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text", udi_Di, "YLQXZCRBARMC");
            uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text", udi_Di, "YLQXZCRBARYWMC");
            uiTextBox_TYSHXYDM.DataBindings.Add("Text", udi_Di, "TYSHXYDM");
            uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", udi_Di, "ZCZBHHZBAPZBH");
            uiComboBox_HCHZSB.DataBindings.Add("SelectedValue", udi_Di, "HCHZSB", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue", udi_Di, "SFBJWYCXSY", true, DataSourceUpdateMode.OnPropertyChanged);
            // The integer-type box starts at 0 from the designer, and the bound value replaces it.
            uiTextBox_ZDCFSYCS.DataBindings.Add("Text", udi_Di, "ZDCFSYCS");
            uiComboBox_SFWWJBZ.DataBindings.Add("SelectedValue", udi_Di, "SFWWJBZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SYQSFXYJXMJ.DataBindings.Add("SelectedValue", udi_Di, "SYQSFXYJXMJ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_MJFS.DataBindings.Add("Text", udi_Di, "MJFS");
            uiTextBox_YBBM.DataBindings.Add("Text", udi_Di, "YBBM");
            uiComboBox_CGZMRAQXGXX.DataBindings.Add("SelectedValue", udi_Di, "CGZMRAQXGXX", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_TSCCHCZTJ.DataBindings.Add("Text", udi_Di, "TSCCHCZTJ");
            uiTextBox_TSCCSM.DataBindings.Add("Text", udi_Di, "TSCCSM");
            uiComboBox_SCBSSFBHPH.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHPH", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHXLH.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHXLH", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHSCRQ.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHSCRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHSXRQ.DataBindings.Add("SelectedValue", udi_Di, "SCBSSFBHSXRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_QTXXDWZLJ.DataBindings.Add("Text", udi_Di, "QTXXDWZLJ");
            uiDatePicker_TSRQ.DataBindings.Add("Text", udi_Di, "TSRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiTextBox_BGSM.DataBindings.Add("Text", udi_Di, "BGSM");

            // Disabling every control on the first three tabs makes the form read-only. The
            // packaging tree on the fourth tab is left enabled.
            foreach (Control control in tabPage1.Controls)
            {
                control.Enabled = false;
            }
            // tabPage2 and tabPage3 each hold only one grid, so these two loops disable the
            // storage grid and the clinical grid themselves.
            foreach (Control control in tabPage2.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in tabPage3.Controls)
            {
                control.Enabled = false;
            }
            // This must follow the disable loop. The multiline description is re-enabled as
            // read-only so its scroll bar still works on long text that cannot be edited.
            uiTextBox_CPMS.Enabled = true;
            uiTextBox_CPMS.ReadOnly = true;

            // AddColumn takes the header text first and then the entity property that fills the
            // column. All four storage columns pass the same width, alignment and final flag.
            uiDataGridView1.AddColumn("储存或操作条件", "CCHCZTJ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("最低值", "ZDZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("最高值", "ZGZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("计量单位", "JLDW", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Init runs after all columns are added. Each column's data name must equal a property
            // of the storage entity, or that column shows nothing.
            uiDataGridView1.Init();
            // Storage rows link by their di column to this record's identifier. When no row
            // matches, the grid is empty.
            var storages = db.Queryable<udi_di_devicestorage>().Where(it => it.di == udi_Di.ZXXSDYCPBS).ToList();
            // Assigned after Init, so the grid shows one row per matching storage record under the
            // columns defined above.
            uiDataGridView1.DataSource = storages;

            // The clinical size grid follows the same rule: each of these data names must be a
            // property of the clinical entity.
            uiDataGridView2.AddColumn("尺寸类型", "LCSYCCLX", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("尺寸值", "CCZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("尺寸单位", "CCDW", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Init runs again after the last AddColumn, as it does for the storage grid.
            uiDataGridView2.Init();
            // Clinical size rows use the same di link as the storage rows. Both grids therefore
            // show data only for the identifier shown on the first tab.
            var deviceclinicals = db.Queryable<udi_di_deviceclinical>().Where(it => it.di == udi_Di.ZXXSDYCPBS).ToList();
            uiDataGridView2.DataSource = deviceclinicals;

            //包装DI树型
            ucDataGridView1.RowType = typeof(UCDataGridViewTreeRow);
            // Each DataField must be a property of View_udi_di. Child nodes fill only the first
            // two, so the other columns are blank below the root.
            var columns = new List<DataGridViewColumnEntity>();
            // The five absolute widths are 200, 50, 300, 200 and 200, which add up to 950 pixels.
            // That is less than the grid's 1315-pixel width.
            columns.Add(new DataGridViewColumnEntity() { DataField = "ZXXSDYCPBS", HeadText = "最小销售单元产品标识", Width = 200, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "ZXXSDYZSYDYDSL", HeadText = "数量", Width = 50, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "CPMCTYMC", HeadText = "产品名称", Width = 300, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "GGXH", HeadText = "规格型号", Width = 200, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "FLBM", HeadText = "器械目录分类代码", Width = 200, WidthType = SizeType.Absolute });
            // Columns is assigned before DataSource, so the rows are built against these fields
            // when the data arrives.
            ucDataGridView1.Columns = columns;
            ucDataGridView1.IsShowCheckBox = false;
            // The list holds exactly one element, the record itself, so the tree always has a
            // single root.
            List<View_udi_di> data = new List<View_udi_di>();
            // Starts empty and receives every udi_di property value from the reflection copy
            // below. That is why the root, unlike the child nodes, shows name, model and class
            // code.
            View_udi_di root = new View_udi_di();
            //复制对应字段的值
            foreach (var propertyInfo in typeof(udi_di).GetProperties())
            {
                // PropertyInfo.SetValue needs the target to be an instance of the property's
                // declaring type. This loop therefore works only while View_udi_di is, or derives
                // from, udi_di. Any property added to udi_di is copied here with no further
                // change.
                propertyInfo.SetValue(root, propertyInfo.GetValue(udi_Di));
            }
            // The packaging lookup starts from the record's own identifier. When no package row
            // names it, Childrens stays null and the root stands alone.
            root.Childrens = queryBZUnder(root.ZXXSDYCPBS);
            data.Add(root);
            // DataSource is set last, so the tree renders with RowType, Columns and the finished
            // child lists already in place.
            ucDataGridView1.DataSource = data;
        }

        /// <summary>
        /// Builds the packaging levels that contain the given identifier, reading the local package
        /// table.
        /// </summary>
        private List<View_udi_di> queryBZUnder(string di)
        {
            // Stays null when no package row names this identifier, so leaf nodes get a null
            // Childrens rather than an empty list.
            List<View_udi_di> childRens = null;
            // Runs once for every node, leaves included. For the tree U → B → C, the calls for U,
            // B and C make three queries, and the call for C returns null.
            var devicepackages = db.Queryable<udi_di_devicepackage>().Where(it => it.di == di).ToList();
            if (devicepackages != null && devicepackages.Count > 0)
            {
                childRens = new List<View_udi_di>();
                foreach (var devicepackage in devicepackages)
                {
                    // Child nodes carry only the package identifier and the count it holds of the
                    // level below. Name, model and class columns stay empty for them. Every
                    // package row needs BZNHXYJCPBSSL set, because .Value on an empty nullable
                    // throws InvalidOperationException.
                    View_udi_di children = new View_udi_di()
                    {
                        ZXXSDYCPBS = devicepackage.BZCPBS,
                        ZXXSDYZSYDYDSL = devicepackage.BZNHXYJCPBSSL.Value
                    };
                    // Recurses one level outward per call, with one query per node. Rows {di=U,
                    // BZCPBS=B, count 10} and {di=B, BZCPBS=C, count 20} give the tree U → B (10)
                    // → C (20). If a package lists itself or an outer level as its content, the
                    // recursion never ends, so the package relation must be acyclic.
                    children.Childrens = queryBZUnder(children.ZXXSDYCPBS);
                    childRens.Add(children);
                }
            }

            // Returns null for a leaf. Otherwise it returns a list with one node per package row
            // that names the identifier, and each node carries its own subtree.
            return childRens;
        }


        /// <summary>
        /// Mirror of ShowSavedDi over the downloaded tables. It differs only in the entity types and in
        /// mapping carrier names to codes.
        /// </summary>
        private void ShowDownloadedDi()
        {
            // These are the same code lists as in ShowSavedDi. The downloaded tables must store
            // the same integer codes for these combos to show a selection.
            List<combobox_Item> whether = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "是", valuemember = 1},
                new combobox_Item() { displaymember = "否", valuemember = 0}
            };
            uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            uiComboBox_SFYBTZJBS.DataSource = whether;

            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = whether;

            uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            uiComboBox_SFYZCBAYZ.DataSource = whether;

            uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            uiComboBox_SFWBLZTLCP.DataSource = whether;

            uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            uiComboBox_SFBJWYCXSY.DataSource = whether;

            uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            uiComboBox_SFWWJBZ.DataSource = whether;

            uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            uiComboBox_SYQSFXYJXMJ.DataSource = whether;

            uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHPH.DataSource = whether;

            uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHXLH.DataSource = whether;

            uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSCRQ.DataSource = whether;

            uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSXRQ.DataSource = whether;


            List<combobox_Item> cplx = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "器械", valuemember = 1},
                new combobox_Item() { displaymember = "体外诊断试剂", valuemember = 2}
            };
            uiComboBox_CPLX.ValueMember = "valuemember";
            uiComboBox_CPLX.DisplayMember = "displaymember";
            uiComboBox_CPLX.DataSource = cplx;

            List<combobox_Item> hcsb = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "耗材", valuemember = 0},
                new combobox_Item() { displaymember = "设备", valuemember = 1}
            };
            uiComboBox_HCHZSB.ValueMember = "valuemember";
            uiComboBox_HCHZSB.DisplayMember = "displaymember";
            uiComboBox_HCHZSB.DataSource = hcsb;

            List<combobox_Item> mrandbz = new List<combobox_Item>() {
                new combobox_Item() { displaymember = "安全", valuemember = 0},
                new combobox_Item() { displaymember = "条件安全", valuemember = 1},
                new combobox_Item() { displaymember = "不安全", valuemember = 2},
                new combobox_Item() { displaymember = "说明书或标签上面不包括MR安全信息", valuemember = 3}
            };
            uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            uiComboBox_CGZMRAQXGXX.DataSource = mrandbz;

            //选中已存在项
            if (udi_Download_Di.id > 0)
            {
                // Reached only for a downloaded record with a positive id. A null BSZT leaves
                // every carrier box unchecked, as on the local path.
                if (udi_Download_Di.BSZT != null)
                {
                    // The downloaded copy stores carrier names instead of codes. Each name becomes
                    // the same 1-based code the local table holds, so "一维码,RFID" turns into "1,3"
                    // and checks the first and third boxes. A name that is not one of these four
                    // strings stays as text and is not mapped.
                    List<string> bsztids = udi_Download_Di.BSZT.Replace("一维码","1").Replace("二维码", "2").Replace("RFID", "3").Replace("其它", "4").Split(',').ToList();
                    if (bsztids != null && bsztids.Count > 0)
                    {
                        // The same code-to-checkbox rule as the local path: code n checks child
                        // n-1, so only 1 to 4 is valid. Entries outside that range are skipped.
                        foreach (string bsztid in bsztids)
                        {
                            int bsztcode = bsztid.ToInt();
                            // Compared with the live count of child controls rather than a fixed
                            // 4, so the check follows the number of items in the group. With the
                            // four designer items, "1,5" checks only the first box.
                            if (bsztcode >= 1 && bsztcode <= uiCheckBoxGroup_BSZT.Controls.Count)
                            {
                                ((UICheckBox)uiCheckBoxGroup_BSZT.Controls[bsztcode - 1]).Checked = true;
                            }
                        }
                    }
                }
            }
            else
            {
                uiTextBox_BGSM.Enabled = false;
            }

            // The binding list matches ShowSavedDi property for property. The downloaded entity
            // needs every one of these property names, or adding the binding throws.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Download_Di, "ZXXSDYCPBS");
            uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", udi_Download_Di, "ZXXSDYZSYDYDSL");
            uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", udi_Download_Di, "CPBSBMTXMC");
            uiTextBox_SYDYCPBS.DataBindings.Add("Text", udi_Download_Di, "SYDYCPBS");

            // Formatting converts the downloaded value to the list's int valuemember, as on the
            // local path.
            uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", udi_Download_Di, "SFYBTZJBS", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", udi_Download_Di, "BTCPBSYZXXSDYCPBSSFYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_BTCPBS.DataBindings.Add("Text", udi_Download_Di, "BTCPBS");
            uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", udi_Download_Di, "SFYZCBAYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZCBACPBS.DataBindings.Add("Text", udi_Download_Di, "ZCBACPBS");
            uiDatePicker_CPBSFBRQ.DataBindings.Add("Text", udi_Download_Di, "CPBSFBRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiTextBox_CPMCTYMC.DataBindings.Add("Text", udi_Download_Di, "CPMCTYMC");
            uiTextBox_SPMC.DataBindings.Add("Text", udi_Download_Di, "SPMC");
            uiTextBox_GGXH.DataBindings.Add("Text", udi_Download_Di, "GGXH");
            uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue", udi_Download_Di, "SFWBLZTLCP", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_CPMS.DataBindings.Add("Text", udi_Download_Di, "CPMS");
            uiTextBox_CPHHHBH.DataBindings.Add("Text", udi_Download_Di, "CPHHHBH");
            uiComboBox_CPLX.DataBindings.Add("SelectedValue", udi_Download_Di, "CPLX", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboDataGridView_FLBM.DataBindings.Add("Text", udi_Download_Di, "FLBM", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_YFLBM.DataBindings.Add("Text", udi_Download_Di, "YFLBM");
            uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text", udi_Download_Di, "YLQXZCRBARMC");
            uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text", udi_Download_Di, "YLQXZCRBARYWMC");
            uiTextBox_TYSHXYDM.DataBindings.Add("Text", udi_Download_Di, "TYSHXYDM");
            uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", udi_Download_Di, "ZCZBHHZBAPZBH");
            uiComboBox_HCHZSB.DataBindings.Add("SelectedValue", udi_Download_Di, "HCHZSB", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue", udi_Download_Di, "SFBJWYCXSY", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZDCFSYCS.DataBindings.Add("Text", udi_Download_Di, "ZDCFSYCS");
            uiComboBox_SFWWJBZ.DataBindings.Add("SelectedValue", udi_Download_Di, "SFWWJBZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SYQSFXYJXMJ.DataBindings.Add("SelectedValue", udi_Download_Di, "SYQSFXYJXMJ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_MJFS.DataBindings.Add("Text", udi_Download_Di, "MJFS");
            uiTextBox_YBBM.DataBindings.Add("Text", udi_Download_Di, "YBBM");
            uiComboBox_CGZMRAQXGXX.DataBindings.Add("SelectedValue", udi_Download_Di, "CGZMRAQXGXX", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_TSCCHCZTJ.DataBindings.Add("Text", udi_Download_Di, "TSCCHCZTJ");
            uiTextBox_TSCCSM.DataBindings.Add("Text", udi_Download_Di, "TSCCSM");
            uiComboBox_SCBSSFBHPH.DataBindings.Add("SelectedValue", udi_Download_Di, "SCBSSFBHPH", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHXLH.DataBindings.Add("SelectedValue", udi_Download_Di, "SCBSSFBHXLH", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHSCRQ.DataBindings.Add("SelectedValue", udi_Download_Di, "SCBSSFBHSCRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SCBSSFBHSXRQ.DataBindings.Add("SelectedValue", udi_Download_Di, "SCBSSFBHSXRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_QTXXDWZLJ.DataBindings.Add("Text", udi_Download_Di, "QTXXDWZLJ");
            uiDatePicker_TSRQ.DataBindings.Add("Text", udi_Download_Di, "TSRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiTextBox_BGSM.DataBindings.Add("Text", udi_Download_Di, "BGSM");

            // These are the same disable loops as on the local path, and the fourth tab is again
            // left out.
            foreach (Control control in tabPage1.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in tabPage2.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in tabPage3.Controls)
            {
                control.Enabled = false;
            }
            // As on the local path, this must come after the loops, or the description box would
            // end up disabled.
            uiTextBox_CPMS.Enabled = true;
            uiTextBox_CPMS.ReadOnly = true;

            uiDataGridView1.AddColumn("储存或操作条件", "CCHCZTJ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("最低值", "ZDZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("最高值", "ZGZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("计量单位", "JLDW", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Init();
            // Storage rows for the downloaded record come only from the downloaded storage table.
            // Local storage rows with the same identifier are not mixed in.
            var storages = db.Queryable<udi_download_di_devicestorage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ToList();
            uiDataGridView1.DataSource = storages;

            uiDataGridView2.AddColumn("尺寸类型", "LCSYCCLX", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("尺寸值", "CCZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("尺寸单位", "CCDW", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.Init();
            // Clinical size rows also come only from the downloaded clinical table.
            var deviceclinicals = db.Queryable<udi_download_di_deviceclinical>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ToList();
            uiDataGridView2.DataSource = deviceclinicals;

            //包装DI树型
            ucDataGridView1.RowType = typeof(UCDataGridViewTreeRow);
            // These are the same five tree columns and widths as on the local path, so both
            // sources look the same on the fourth tab.
            var columns = new List<DataGridViewColumnEntity>();
            columns.Add(new DataGridViewColumnEntity() { DataField = "ZXXSDYCPBS", HeadText = "最小销售单元产品标识", Width = 200, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "ZXXSDYZSYDYDSL", HeadText = "数量", Width = 50, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "CPMCTYMC", HeadText = "产品名称", Width = 300, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "GGXH", HeadText = "规格型号", Width = 200, WidthType = SizeType.Absolute });
            columns.Add(new DataGridViewColumnEntity() { DataField = "FLBM", HeadText = "器械目录分类代码", Width = 200, WidthType = SizeType.Absolute });
            ucDataGridView1.Columns = columns;
            ucDataGridView1.IsShowCheckBox = false;
            // Both the root and the nodes from queryBZUnderDownload are View_udi_download_di, so
            // the tree holds one node type throughout.
            List<View_udi_download_di> data = new List<View_udi_download_di>();
            View_udi_download_di root = new View_udi_download_di();
            //复制对应字段的值
            foreach (var propertyInfo in typeof(udi_download_di).GetProperties())
            {
                // The same reflection copy for the downloaded copy. It works only while
                // View_udi_download_di is, or derives from, udi_download_di.
                propertyInfo.SetValue(root, propertyInfo.GetValue(udi_Download_Di));
            }
            // Packaging levels are read from the downloaded package table, the same source the
            // root came from.
            root.Childrens = queryBZUnderDownload(root.ZXXSDYCPBS);
            data.Add(root);
            ucDataGridView1.DataSource = data;
        }

        /// <summary>
        /// Builds the packaging levels from the downloaded package table, in the same way as
        /// queryBZUnder.
        /// </summary>
        private List<View_udi_download_di> queryBZUnderDownload(string di)
        {
            // Null for a leaf, as in queryBZUnder, so the root of a record with no package rows
            // keeps a null Childrens.
            List<View_udi_download_di> childRens = null;
            // One query per node here too. A root with one outer package and no further levels
            // takes two queries.
            var devicepackages = db.Queryable<udi_download_di_devicepackage>().Where(it => it.di == di).ToList();
            if (devicepackages != null && devicepackages.Count > 0)
            {
                childRens = new List<View_udi_download_di>();
                foreach (var devicepackage in devicepackages)
                {
                    View_udi_download_di children = new View_udi_download_di()
                    {
                        ZXXSDYCPBS = devicepackage.BZCPBS,
                        ZXXSDYZSYDYDSL = devicepackage.BZNHXYJCPBSSL.Value
                    };
                    // The same outward recursion as queryBZUnder, over the downloaded package
                    // table, so the same acyclic precondition applies.
                    children.Childrens = queryBZUnderDownload(children.ZXXSDYCPBS);
                    childRens.Add(children);
                }
            }

            return childRens;
        }


        /// <summary>
        /// components is never assigned in this form, so only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base Dispose still runs when components is null, and it releases the form's
            // controls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out four tab pages with absolute positions and fixed sizes. tabPage1 scrolls over a
        /// minimum area of 800 by 600 to hold the detail fields. It sets only appearance and
        /// starting values, such as the 1900-01-01 picker dates and the GS1 text, and attaches no
        /// events and no data. All record data arrives later through the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DI_View));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            uiLabel5 = new UILabel();
            uiTextBox_ZXXSDYCPBS = new UITextBox();
            uiLabel6 = new UILabel();
            uiTextBox_ZXXSDYZSYDYDSL = new UITextBox();
            uiLabel7 = new UILabel();
            uiTextBox_SYDYCPBS = new UITextBox();
            uiLabel8 = new UILabel();
            uiTextBox_CPBSBMTXMC = new UITextBox();
            uiLabel9 = new UILabel();
            uiComboBox_SFYBTZJBS = new UIComboBox();
            uiLabel10 = new UILabel();
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ = new UIComboBox();
            uiLabel11 = new UILabel();
            uiTextBox_BTCPBS = new UITextBox();
            uiCheckBoxGroup_BSZT = new UICheckBoxGroup();
            uiLabel12 = new UILabel();
            uiComboBox_SFYZCBAYZ = new UIComboBox();
            uiLabel13 = new UILabel();
            uiTextBox_ZCBACPBS = new UITextBox();
            uiLabel14 = new UILabel();
            uiDatePicker_CPBSFBRQ = new UIDatePicker();
            uiLabel15 = new UILabel();
            uiTextBox_CPMCTYMC = new UITextBox();
            uiLabel16 = new UILabel();
            uiTextBox_SPMC = new UITextBox();
            uiTextBox_GGXH = new UITextBox();
            uiLabel17 = new UILabel();
            uiLabel18 = new UILabel();
            uiComboBox_SFWBLZTLCP = new UIComboBox();
            uiLabel19 = new UILabel();
            uiTextBox_CPMS = new UITextBox();
            uiLabel20 = new UILabel();
            uiTextBox_CPHHHBH = new UITextBox();
            uiLabel21 = new UILabel();
            uiComboBox_CPLX = new UIComboBox();
            uiLabel22 = new UILabel();
            uiLabel23 = new UILabel();
            uiTextBox_YFLBM = new UITextBox();
            uiLabel24 = new UILabel();
            uiTextBox_YLQXZCRBARMC = new UITextBox();
            uiLabel25 = new UILabel();
            uiTextBox_YLQXZCRBARYWMC = new UITextBox();
            uiLabel26 = new UILabel();
            uiTextBox_TYSHXYDM = new UITextBox();
            uiLabel27 = new UILabel();
            uiTextBox_ZCZBHHZBAPZBH = new UITextBox();
            uiLabel28 = new UILabel();
            uiComboBox_HCHZSB = new UIComboBox();
            uiComboBox_SFBJWYCXSY = new UIComboBox();
            uiLabel29 = new UILabel();
            uiLabel30 = new UILabel();
            uiTextBox_ZDCFSYCS = new UITextBox();
            uiLabel31 = new UILabel();
            uiComboBox_SFWWJBZ = new UIComboBox();
            uiComboBox_SYQSFXYJXMJ = new UIComboBox();
            uiLabel32 = new UILabel();
            uiLabel34 = new UILabel();
            uiTextBox_MJFS = new UITextBox();
            uiLabel33 = new UILabel();
            uiTextBox_YBBM = new UITextBox();
            uiLabel35 = new UILabel();
            uiComboBox_CGZMRAQXGXX = new UIComboBox();
            uiLabel36 = new UILabel();
            uiTextBox_TSCCHCZTJ = new UITextBox();
            uiTextBox_TSCCSM = new UITextBox();
            uiLabel37 = new UILabel();
            uiLabel38 = new UILabel();
            uiComboBox_SCBSSFBHPH = new UIComboBox();
            uiLabel39 = new UILabel();
            uiComboBox_SCBSSFBHXLH = new UIComboBox();
            uiLabel40 = new UILabel();
            uiComboBox_SCBSSFBHSCRQ = new UIComboBox();
            uiLabel41 = new UILabel();
            uiComboBox_SCBSSFBHSXRQ = new UIComboBox();
            uiLabel42 = new UILabel();
            uiTextBox_QTXXDWZLJ = new UITextBox();
            uiLabel43 = new UILabel();
            uiDatePicker_TSRQ = new UIDatePicker();
            uiLabel44 = new UILabel();
            uiTextBox_BGSM = new UITextBox();
            uiComboDataGridView_FLBM = new UIComboDataGridView();
            uiTabControl1 = new UITabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            uiDataGridView1 = new UIDataGridView();
            tabPage3 = new TabPage();
            uiDataGridView2 = new UIDataGridView();
            tabPage4 = new TabPage();
            ucDataGridView1 = new UCDataGridView();
            uiTabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uiDataGridView1).BeginInit();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uiDataGridView2).BeginInit();
            tabPage4.SuspendLayout();
            SuspendLayout();
            // 
            // uiLabel5
            // 
            uiLabel5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel5.Location = new Point(6, 5);
            uiLabel5.Name = "uiLabel5";
            uiLabel5.Size = new Size(174, 29);
            uiLabel5.TabIndex = 42;
            uiLabel5.Text = "最小销售单元产品标识";
            uiLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZXXSDYCPBS
            // 
            uiTextBox_ZXXSDYCPBS.BackColor = Color.White;
            uiTextBox_ZXXSDYCPBS.Cursor = Cursors.IBeam;
            uiTextBox_ZXXSDYCPBS.Enabled = false;
            uiTextBox_ZXXSDYCPBS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_ZXXSDYCPBS.Location = new Point(191, 5);
            uiTextBox_ZXXSDYCPBS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_ZXXSDYCPBS.MinimumSize = new Size(1, 16);
            uiTextBox_ZXXSDYCPBS.Name = "uiTextBox_ZXXSDYCPBS";
            uiTextBox_ZXXSDYCPBS.ShowText = false;
            uiTextBox_ZXXSDYCPBS.Size = new Size(215, 29);
            uiTextBox_ZXXSDYCPBS.TabIndex = 41;
            uiTextBox_ZXXSDYCPBS.TagString = "";
            uiTextBox_ZXXSDYCPBS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_ZXXSDYCPBS.Watermark = "";
            // 
            // uiLabel6
            // 
            uiLabel6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel6.Location = new Point(413, 5);
            uiLabel6.Name = "uiLabel6";
            uiLabel6.Size = new Size(236, 29);
            uiLabel6.TabIndex = 44;
            uiLabel6.Text = "最小销售单元中使用单元的数量";
            uiLabel6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZXXSDYZSYDYDSL
            // 
            uiTextBox_ZXXSDYZSYDYDSL.Cursor = Cursors.IBeam;
            uiTextBox_ZXXSDYZSYDYDSL.DoubleValue = 1D;
            uiTextBox_ZXXSDYZSYDYDSL.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_ZXXSDYZSYDYDSL.IntValue = 1;
            uiTextBox_ZXXSDYZSYDYDSL.Location = new Point(656, 5);
            uiTextBox_ZXXSDYZSYDYDSL.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_ZXXSDYZSYDYDSL.MinimumSize = new Size(1, 16);
            uiTextBox_ZXXSDYZSYDYDSL.Name = "uiTextBox_ZXXSDYZSYDYDSL";
            uiTextBox_ZXXSDYZSYDYDSL.ShowText = false;
            uiTextBox_ZXXSDYZSYDYDSL.Size = new Size(168, 29);
            uiTextBox_ZXXSDYZSYDYDSL.TabIndex = 43;
            uiTextBox_ZXXSDYZSYDYDSL.TagString = "";
            uiTextBox_ZXXSDYZSYDYDSL.Text = "1";
            uiTextBox_ZXXSDYZSYDYDSL.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_ZXXSDYZSYDYDSL.Type = UITextBox.UIEditType.Integer;
            uiTextBox_ZXXSDYZSYDYDSL.Watermark = "";
            // 
            // uiLabel7
            // 
            uiLabel7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel7.Location = new Point(6, 44);
            uiLabel7.Name = "uiLabel7";
            uiLabel7.Size = new Size(143, 29);
            uiLabel7.TabIndex = 46;
            uiLabel7.Text = "使用单元产品标识";
            uiLabel7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_SYDYCPBS
            // 
            uiTextBox_SYDYCPBS.Cursor = Cursors.IBeam;
            uiTextBox_SYDYCPBS.Enabled = false;
            uiTextBox_SYDYCPBS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_SYDYCPBS.Location = new Point(156, 44);
            uiTextBox_SYDYCPBS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_SYDYCPBS.MinimumSize = new Size(1, 16);
            uiTextBox_SYDYCPBS.Name = "uiTextBox_SYDYCPBS";
            uiTextBox_SYDYCPBS.ShowText = false;
            uiTextBox_SYDYCPBS.Size = new Size(250, 29);
            uiTextBox_SYDYCPBS.TabIndex = 45;
            uiTextBox_SYDYCPBS.TagString = "";
            uiTextBox_SYDYCPBS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_SYDYCPBS.Watermark = "";
            // 
            // uiLabel8
            // 
            uiLabel8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel8.Location = new Point(831, 5);
            uiLabel8.Name = "uiLabel8";
            uiLabel8.Size = new Size(174, 29);
            uiLabel8.TabIndex = 47;
            uiLabel8.Text = "产品标识编码体系名称";
            uiLabel8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPBSBMTXMC
            // 
            uiTextBox_CPBSBMTXMC.Cursor = Cursors.IBeam;
            uiTextBox_CPBSBMTXMC.Enabled = false;
            uiTextBox_CPBSBMTXMC.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_CPBSBMTXMC.Location = new Point(1012, 5);
            uiTextBox_CPBSBMTXMC.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_CPBSBMTXMC.MinimumSize = new Size(1, 16);
            uiTextBox_CPBSBMTXMC.Name = "uiTextBox_CPBSBMTXMC";
            uiTextBox_CPBSBMTXMC.ShowText = false;
            uiTextBox_CPBSBMTXMC.Size = new Size(305, 29);
            uiTextBox_CPBSBMTXMC.TabIndex = 42;
            uiTextBox_CPBSBMTXMC.TagString = "";
            uiTextBox_CPBSBMTXMC.Text = "GS1";
            uiTextBox_CPBSBMTXMC.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_CPBSBMTXMC.Watermark = "";
            // 
            // uiLabel9
            // 
            uiLabel9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel9.Location = new Point(413, 44);
            uiLabel9.Name = "uiLabel9";
            uiLabel9.Size = new Size(142, 29);
            uiLabel9.TabIndex = 48;
            uiLabel9.Text = "是否包含本体标识";
            uiLabel9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFYBTZJBS
            // 
            uiComboBox_SFYBTZJBS.DataSource = null;
            uiComboBox_SFYBTZJBS.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SFYBTZJBS.FillColor = Color.White;
            uiComboBox_SFYBTZJBS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SFYBTZJBS.Location = new Point(562, 44);
            uiComboBox_SFYBTZJBS.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SFYBTZJBS.MinimumSize = new Size(63, 0);
            uiComboBox_SFYBTZJBS.Name = "uiComboBox_SFYBTZJBS";
            uiComboBox_SFYBTZJBS.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SFYBTZJBS.Size = new Size(262, 29);
            uiComboBox_SFYBTZJBS.TabIndex = 49;
            uiComboBox_SFYBTZJBS.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SFYBTZJBS.Watermark = "";
            // 
            // uiLabel10
            // 
            uiLabel10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel10.Location = new Point(831, 44);
            uiLabel10.Name = "uiLabel10";
            uiLabel10.Size = new Size(250, 29);
            uiLabel10.TabIndex = 50;
            uiLabel10.Text = "是否与最小销售单元产品标识一致";
            uiLabel10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_BTCPBSYZXXSDYCPBSSFYZ
            // 
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = null;
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.FillColor = Color.White;
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Location = new Point(1088, 44);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.MinimumSize = new Size(63, 0);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Name = "uiComboBox_BTCPBSYZXXSDYCPBSSFYZ";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Size = new Size(229, 29);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.TabIndex = 50;
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Watermark = "";
            // 
            // uiLabel11
            // 
            uiLabel11.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel11.Location = new Point(6, 83);
            uiLabel11.Name = "uiLabel11";
            uiLabel11.Size = new Size(143, 29);
            uiLabel11.TabIndex = 51;
            uiLabel11.Text = "本体产品标识";
            uiLabel11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BTCPBS
            // 
            uiTextBox_BTCPBS.Cursor = Cursors.IBeam;
            uiTextBox_BTCPBS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_BTCPBS.Location = new Point(156, 83);
            uiTextBox_BTCPBS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_BTCPBS.MinimumSize = new Size(1, 16);
            uiTextBox_BTCPBS.Name = "uiTextBox_BTCPBS";
            uiTextBox_BTCPBS.ShowText = false;
            uiTextBox_BTCPBS.Size = new Size(250, 29);
            uiTextBox_BTCPBS.TabIndex = 46;
            uiTextBox_BTCPBS.TagString = "";
            uiTextBox_BTCPBS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_BTCPBS.Watermark = "";
            // 
            // uiCheckBoxGroup_BSZT
            // 
            uiCheckBoxGroup_BSZT.ColumnCount = 4;
            uiCheckBoxGroup_BSZT.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiCheckBoxGroup_BSZT.Items.AddRange(new object[] { "1 一维码", "2 二维码", "3 RFID", "4 其他" });
            uiCheckBoxGroup_BSZT.Location = new Point(414, 78);
            uiCheckBoxGroup_BSZT.Margin = new Padding(4, 5, 4, 5);
            uiCheckBoxGroup_BSZT.MinimumSize = new Size(1, 1);
            uiCheckBoxGroup_BSZT.Name = "uiCheckBoxGroup_BSZT";
            uiCheckBoxGroup_BSZT.Padding = new Padding(0, 32, 0, 0);
            uiCheckBoxGroup_BSZT.SelectedIndexes = new List<int>();
            uiCheckBoxGroup_BSZT.Size = new Size(903, 73);
            uiCheckBoxGroup_BSZT.TabIndex = 53;
            uiCheckBoxGroup_BSZT.Text = "标识载体";
            uiCheckBoxGroup_BSZT.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiLabel12
            // 
            uiLabel12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel12.Location = new Point(6, 122);
            uiLabel12.Name = "uiLabel12";
            uiLabel12.Size = new Size(200, 29);
            uiLabel12.TabIndex = 54;
            uiLabel12.Text = "是否与注册/备案标识一致";
            uiLabel12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFYZCBAYZ
            // 
            uiComboBox_SFYZCBAYZ.DataSource = null;
            uiComboBox_SFYZCBAYZ.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SFYZCBAYZ.FillColor = Color.White;
            uiComboBox_SFYZCBAYZ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SFYZCBAYZ.Location = new Point(213, 122);
            uiComboBox_SFYZCBAYZ.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SFYZCBAYZ.MinimumSize = new Size(63, 0);
            uiComboBox_SFYZCBAYZ.Name = "uiComboBox_SFYZCBAYZ";
            uiComboBox_SFYZCBAYZ.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SFYZCBAYZ.Size = new Size(193, 29);
            uiComboBox_SFYZCBAYZ.TabIndex = 50;
            uiComboBox_SFYZCBAYZ.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SFYZCBAYZ.Watermark = "";
            // 
            // uiLabel13
            // 
            uiLabel13.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel13.Location = new Point(6, 161);
            uiLabel13.Name = "uiLabel13";
            uiLabel13.Size = new Size(148, 29);
            uiLabel13.TabIndex = 55;
            uiLabel13.Text = "注册/备案产品标识";
            uiLabel13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZCBACPBS
            // 
            uiTextBox_ZCBACPBS.Cursor = Cursors.IBeam;
            uiTextBox_ZCBACPBS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_ZCBACPBS.Location = new Point(161, 161);
            uiTextBox_ZCBACPBS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_ZCBACPBS.MinimumSize = new Size(1, 16);
            uiTextBox_ZCBACPBS.Name = "uiTextBox_ZCBACPBS";
            uiTextBox_ZCBACPBS.ShowText = false;
            uiTextBox_ZCBACPBS.Size = new Size(245, 29);
            uiTextBox_ZCBACPBS.TabIndex = 47;
            uiTextBox_ZCBACPBS.TagString = "";
            uiTextBox_ZCBACPBS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_ZCBACPBS.Watermark = "";
            // 
            // uiLabel14
            // 
            uiLabel14.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel14.Location = new Point(413, 161);
            uiLabel14.Name = "uiLabel14";
            uiLabel14.Size = new Size(148, 29);
            uiLabel14.TabIndex = 56;
            uiLabel14.Text = "产品标识发布时间";
            uiLabel14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiDatePicker_CPBSFBRQ
            // 
            uiDatePicker_CPBSFBRQ.FillColor = Color.White;
            uiDatePicker_CPBSFBRQ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDatePicker_CPBSFBRQ.Location = new Point(568, 161);
            uiDatePicker_CPBSFBRQ.Margin = new Padding(4, 5, 4, 5);
            uiDatePicker_CPBSFBRQ.MaxLength = 10;
            uiDatePicker_CPBSFBRQ.MinimumSize = new Size(63, 0);
            uiDatePicker_CPBSFBRQ.Name = "uiDatePicker_CPBSFBRQ";
            uiDatePicker_CPBSFBRQ.Padding = new Padding(0, 0, 30, 2);
            uiDatePicker_CPBSFBRQ.Size = new Size(256, 29);
            uiDatePicker_CPBSFBRQ.SymbolDropDown = 61555;
            uiDatePicker_CPBSFBRQ.SymbolNormal = 61555;
            uiDatePicker_CPBSFBRQ.TabIndex = 57;
            uiDatePicker_CPBSFBRQ.Text = "1900-01-01";
            uiDatePicker_CPBSFBRQ.TextAlignment = ContentAlignment.MiddleLeft;
            uiDatePicker_CPBSFBRQ.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            uiDatePicker_CPBSFBRQ.Watermark = "";
            // 
            // uiLabel15
            // 
            uiLabel15.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel15.Location = new Point(6, 200);
            uiLabel15.Name = "uiLabel15";
            uiLabel15.Size = new Size(148, 29);
            uiLabel15.TabIndex = 58;
            uiLabel15.Text = "产品名称/通用名称";
            uiLabel15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPMCTYMC
            // 
            uiTextBox_CPMCTYMC.Cursor = Cursors.IBeam;
            uiTextBox_CPMCTYMC.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_CPMCTYMC.Location = new Point(161, 200);
            uiTextBox_CPMCTYMC.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_CPMCTYMC.MinimumSize = new Size(1, 16);
            uiTextBox_CPMCTYMC.Name = "uiTextBox_CPMCTYMC";
            uiTextBox_CPMCTYMC.ShowText = false;
            uiTextBox_CPMCTYMC.Size = new Size(488, 29);
            uiTextBox_CPMCTYMC.TabIndex = 48;
            uiTextBox_CPMCTYMC.TagString = "";
            uiTextBox_CPMCTYMC.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_CPMCTYMC.Watermark = "";
            // 
            // uiLabel16
            // 
            uiLabel16.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel16.Location = new Point(739, 200);
            uiLabel16.Name = "uiLabel16";
            uiLabel16.Size = new Size(89, 29);
            uiLabel16.TabIndex = 59;
            uiLabel16.Text = "商品名称";
            uiLabel16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_SPMC
            // 
            uiTextBox_SPMC.Cursor = Cursors.IBeam;
            uiTextBox_SPMC.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_SPMC.Location = new Point(835, 200);
            uiTextBox_SPMC.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_SPMC.MinimumSize = new Size(1, 16);
            uiTextBox_SPMC.Name = "uiTextBox_SPMC";
            uiTextBox_SPMC.ShowText = false;
            uiTextBox_SPMC.Size = new Size(482, 29);
            uiTextBox_SPMC.TabIndex = 49;
            uiTextBox_SPMC.TagString = "";
            uiTextBox_SPMC.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_SPMC.Watermark = "";
            // 
            // uiTextBox_GGXH
            // 
            uiTextBox_GGXH.Cursor = Cursors.IBeam;
            uiTextBox_GGXH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_GGXH.Location = new Point(106, 239);
            uiTextBox_GGXH.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_GGXH.MinimumSize = new Size(1, 16);
            uiTextBox_GGXH.Name = "uiTextBox_GGXH";
            uiTextBox_GGXH.ShowText = false;
            uiTextBox_GGXH.Size = new Size(300, 29);
            uiTextBox_GGXH.TabIndex = 60;
            uiTextBox_GGXH.TagString = "";
            uiTextBox_GGXH.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_GGXH.Watermark = "";
            // 
            // uiLabel17
            // 
            uiLabel17.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel17.Location = new Point(6, 239);
            uiLabel17.Name = "uiLabel17";
            uiLabel17.Size = new Size(93, 29);
            uiLabel17.TabIndex = 61;
            uiLabel17.Text = "规格型号";
            uiLabel17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel18
            // 
            uiLabel18.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel18.Location = new Point(413, 239);
            uiLabel18.Name = "uiLabel18";
            uiLabel18.Size = new Size(181, 29);
            uiLabel18.TabIndex = 62;
            uiLabel18.Text = "是否为包类/组套类产品";
            uiLabel18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFWBLZTLCP
            // 
            uiComboBox_SFWBLZTLCP.DataSource = null;
            uiComboBox_SFWBLZTLCP.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SFWBLZTLCP.FillColor = Color.White;
            uiComboBox_SFWBLZTLCP.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SFWBLZTLCP.Location = new Point(601, 239);
            uiComboBox_SFWBLZTLCP.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SFWBLZTLCP.MinimumSize = new Size(63, 0);
            uiComboBox_SFWBLZTLCP.Name = "uiComboBox_SFWBLZTLCP";
            uiComboBox_SFWBLZTLCP.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SFWBLZTLCP.Size = new Size(223, 29);
            uiComboBox_SFWBLZTLCP.TabIndex = 50;
            uiComboBox_SFWBLZTLCP.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SFWBLZTLCP.Watermark = "";
            // 
            // uiLabel19
            // 
            uiLabel19.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel19.Location = new Point(6, 278);
            uiLabel19.Name = "uiLabel19";
            uiLabel19.Size = new Size(113, 29);
            uiLabel19.TabIndex = 63;
            uiLabel19.Text = "产品描述信息";
            uiLabel19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPMS
            // 
            uiTextBox_CPMS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox_CPMS.Cursor = Cursors.IBeam;
            uiTextBox_CPMS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_CPMS.Location = new Point(126, 283);
            uiTextBox_CPMS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_CPMS.MinimumSize = new Size(1, 16);
            uiTextBox_CPMS.Multiline = true;
            uiTextBox_CPMS.Name = "uiTextBox_CPMS";
            uiTextBox_CPMS.ShowScrollBar = true;
            uiTextBox_CPMS.ShowText = false;
            uiTextBox_CPMS.Size = new Size(1179, 81);
            uiTextBox_CPMS.TabIndex = 61;
            uiTextBox_CPMS.TagString = "";
            uiTextBox_CPMS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_CPMS.Watermark = "";
            // 
            // uiLabel20
            // 
            uiLabel20.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel20.Location = new Point(6, 369);
            uiLabel20.Name = "uiLabel20";
            uiLabel20.Size = new Size(124, 29);
            uiLabel20.TabIndex = 64;
            uiLabel20.Text = "产品货号或编号";
            uiLabel20.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPHHHBH
            // 
            uiTextBox_CPHHHBH.Cursor = Cursors.IBeam;
            uiTextBox_CPHHHBH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_CPHHHBH.Location = new Point(137, 369);
            uiTextBox_CPHHHBH.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_CPHHHBH.MinimumSize = new Size(1, 16);
            uiTextBox_CPHHHBH.Name = "uiTextBox_CPHHHBH";
            uiTextBox_CPHHHBH.ShowText = false;
            uiTextBox_CPHHHBH.Size = new Size(269, 29);
            uiTextBox_CPHHHBH.TabIndex = 61;
            uiTextBox_CPHHHBH.TagString = "";
            uiTextBox_CPHHHBH.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_CPHHHBH.Watermark = "";
            // 
            // uiLabel21
            // 
            uiLabel21.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel21.Location = new Point(444, 369);
            uiLabel21.Name = "uiLabel21";
            uiLabel21.Size = new Size(76, 29);
            uiLabel21.TabIndex = 65;
            uiLabel21.Text = "产品类型";
            uiLabel21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_CPLX
            // 
            uiComboBox_CPLX.DataSource = null;
            uiComboBox_CPLX.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_CPLX.FillColor = Color.White;
            uiComboBox_CPLX.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_CPLX.Location = new Point(527, 369);
            uiComboBox_CPLX.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_CPLX.MinimumSize = new Size(63, 0);
            uiComboBox_CPLX.Name = "uiComboBox_CPLX";
            uiComboBox_CPLX.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_CPLX.Size = new Size(297, 29);
            uiComboBox_CPLX.TabIndex = 51;
            uiComboBox_CPLX.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_CPLX.Watermark = "";
            // 
            // uiLabel22
            // 
            uiLabel22.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel22.Location = new Point(6, 408);
            uiLabel22.Name = "uiLabel22";
            uiLabel22.Size = new Size(143, 29);
            uiLabel22.TabIndex = 66;
            uiLabel22.Text = "器械目录分类代码";
            uiLabel22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel23
            // 
            uiLabel23.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel23.Location = new Point(929, 408);
            uiLabel23.Name = "uiLabel23";
            uiLabel23.Size = new Size(124, 29);
            uiLabel23.TabIndex = 68;
            uiLabel23.Text = "原器械目录代码";
            uiLabel23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YFLBM
            // 
            uiTextBox_YFLBM.Cursor = Cursors.IBeam;
            uiTextBox_YFLBM.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_YFLBM.Location = new Point(1060, 408);
            uiTextBox_YFLBM.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_YFLBM.MinimumSize = new Size(1, 16);
            uiTextBox_YFLBM.Name = "uiTextBox_YFLBM";
            uiTextBox_YFLBM.ShowText = false;
            uiTextBox_YFLBM.Size = new Size(257, 29);
            uiTextBox_YFLBM.TabIndex = 62;
            uiTextBox_YFLBM.TagString = "";
            uiTextBox_YFLBM.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_YFLBM.Watermark = "";
            // 
            // uiLabel24
            // 
            uiLabel24.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel24.Location = new Point(6, 447);
            uiLabel24.Name = "uiLabel24";
            uiLabel24.Size = new Size(133, 29);
            uiLabel24.TabIndex = 69;
            uiLabel24.Text = "注册/备案人名称";
            uiLabel24.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YLQXZCRBARMC
            // 
            uiTextBox_YLQXZCRBARMC.Cursor = Cursors.IBeam;
            uiTextBox_YLQXZCRBARMC.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_YLQXZCRBARMC.Location = new Point(146, 447);
            uiTextBox_YLQXZCRBARMC.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_YLQXZCRBARMC.MinimumSize = new Size(1, 16);
            uiTextBox_YLQXZCRBARMC.Name = "uiTextBox_YLQXZCRBARMC";
            uiTextBox_YLQXZCRBARMC.ShowText = false;
            uiTextBox_YLQXZCRBARMC.Size = new Size(442, 29);
            uiTextBox_YLQXZCRBARMC.TabIndex = 62;
            uiTextBox_YLQXZCRBARMC.TagString = "";
            uiTextBox_YLQXZCRBARMC.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_YLQXZCRBARMC.Watermark = "";
            // 
            // uiLabel25
            // 
            uiLabel25.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel25.Location = new Point(595, 447);
            uiLabel25.Name = "uiLabel25";
            uiLabel25.Size = new Size(331, 29);
            uiLabel25.TabIndex = 70;
            uiLabel25.Text = "注册/备案证对应的注册人/备案人的英文名称";
            uiLabel25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YLQXZCRBARYWMC
            // 
            uiTextBox_YLQXZCRBARYWMC.Cursor = Cursors.IBeam;
            uiTextBox_YLQXZCRBARYWMC.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_YLQXZCRBARYWMC.Location = new Point(933, 447);
            uiTextBox_YLQXZCRBARYWMC.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_YLQXZCRBARYWMC.MinimumSize = new Size(1, 16);
            uiTextBox_YLQXZCRBARYWMC.Name = "uiTextBox_YLQXZCRBARYWMC";
            uiTextBox_YLQXZCRBARYWMC.ShowText = false;
            uiTextBox_YLQXZCRBARYWMC.Size = new Size(384, 29);
            uiTextBox_YLQXZCRBARYWMC.TabIndex = 63;
            uiTextBox_YLQXZCRBARYWMC.TagString = "";
            uiTextBox_YLQXZCRBARYWMC.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_YLQXZCRBARYWMC.Watermark = "";
            // 
            // uiLabel26
            // 
            uiLabel26.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel26.Location = new Point(6, 486);
            uiLabel26.Name = "uiLabel26";
            uiLabel26.Size = new Size(148, 29);
            uiLabel26.TabIndex = 71;
            uiLabel26.Text = "统一社会信用代码";
            uiLabel26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_TYSHXYDM
            // 
            uiTextBox_TYSHXYDM.Cursor = Cursors.IBeam;
            uiTextBox_TYSHXYDM.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_TYSHXYDM.Location = new Point(161, 486);
            uiTextBox_TYSHXYDM.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_TYSHXYDM.MinimumSize = new Size(1, 16);
            uiTextBox_TYSHXYDM.Name = "uiTextBox_TYSHXYDM";
            uiTextBox_TYSHXYDM.ShowText = false;
            uiTextBox_TYSHXYDM.Size = new Size(427, 29);
            uiTextBox_TYSHXYDM.TabIndex = 63;
            uiTextBox_TYSHXYDM.TagString = "";
            uiTextBox_TYSHXYDM.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_TYSHXYDM.Watermark = "";
            // 
            // uiLabel27
            // 
            uiLabel27.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel27.Location = new Point(770, 486);
            uiLabel27.Name = "uiLabel27";
            uiLabel27.Size = new Size(115, 29);
            uiLabel27.TabIndex = 72;
            uiLabel27.Text = "注册/备案证号";
            uiLabel27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZCZBHHZBAPZBH
            // 
            uiTextBox_ZCZBHHZBAPZBH.Cursor = Cursors.IBeam;
            uiTextBox_ZCZBHHZBAPZBH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_ZCZBHHZBAPZBH.Location = new Point(892, 486);
            uiTextBox_ZCZBHHZBAPZBH.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_ZCZBHHZBAPZBH.MinimumSize = new Size(1, 16);
            uiTextBox_ZCZBHHZBAPZBH.Name = "uiTextBox_ZCZBHHZBAPZBH";
            uiTextBox_ZCZBHHZBAPZBH.ShowText = false;
            uiTextBox_ZCZBHHZBAPZBH.Size = new Size(425, 29);
            uiTextBox_ZCZBHHZBAPZBH.TabIndex = 64;
            uiTextBox_ZCZBHHZBAPZBH.TagString = "";
            uiTextBox_ZCZBHHZBAPZBH.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_ZCZBHHZBAPZBH.Watermark = "";
            // 
            // uiLabel28
            // 
            uiLabel28.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel28.Location = new Point(6, 525);
            uiLabel28.Name = "uiLabel28";
            uiLabel28.Size = new Size(113, 29);
            uiLabel28.TabIndex = 73;
            uiLabel28.Text = "耗材或者设备";
            uiLabel28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_HCHZSB
            // 
            uiComboBox_HCHZSB.DataSource = null;
            uiComboBox_HCHZSB.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_HCHZSB.FillColor = Color.White;
            uiComboBox_HCHZSB.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_HCHZSB.Location = new Point(126, 525);
            uiComboBox_HCHZSB.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_HCHZSB.MinimumSize = new Size(63, 0);
            uiComboBox_HCHZSB.Name = "uiComboBox_HCHZSB";
            uiComboBox_HCHZSB.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_HCHZSB.Size = new Size(280, 29);
            uiComboBox_HCHZSB.TabIndex = 51;
            uiComboBox_HCHZSB.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_HCHZSB.Watermark = "";
            // 
            // uiComboBox_SFBJWYCXSY
            // 
            uiComboBox_SFBJWYCXSY.DataSource = null;
            uiComboBox_SFBJWYCXSY.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SFBJWYCXSY.FillColor = Color.White;
            uiComboBox_SFBJWYCXSY.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SFBJWYCXSY.Location = new Point(572, 525);
            uiComboBox_SFBJWYCXSY.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SFBJWYCXSY.MinimumSize = new Size(63, 0);
            uiComboBox_SFBJWYCXSY.Name = "uiComboBox_SFBJWYCXSY";
            uiComboBox_SFBJWYCXSY.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SFBJWYCXSY.Size = new Size(252, 29);
            uiComboBox_SFBJWYCXSY.TabIndex = 74;
            uiComboBox_SFBJWYCXSY.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SFBJWYCXSY.Watermark = "";
            // 
            // uiLabel29
            // 
            uiLabel29.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel29.Location = new Point(413, 525);
            uiLabel29.Name = "uiLabel29";
            uiLabel29.Size = new Size(152, 29);
            uiLabel29.TabIndex = 75;
            uiLabel29.Text = "标记为一次性使用";
            uiLabel29.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel30
            // 
            uiLabel30.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel30.Location = new Point(831, 525);
            uiLabel30.Name = "uiLabel30";
            uiLabel30.Size = new Size(141, 29);
            uiLabel30.TabIndex = 76;
            uiLabel30.Text = "最大重复使用次数";
            uiLabel30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZDCFSYCS
            // 
            uiTextBox_ZDCFSYCS.Cursor = Cursors.IBeam;
            uiTextBox_ZDCFSYCS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_ZDCFSYCS.Location = new Point(979, 525);
            uiTextBox_ZDCFSYCS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_ZDCFSYCS.MinimumSize = new Size(1, 16);
            uiTextBox_ZDCFSYCS.Name = "uiTextBox_ZDCFSYCS";
            uiTextBox_ZDCFSYCS.ShowText = false;
            uiTextBox_ZDCFSYCS.Size = new Size(338, 29);
            uiTextBox_ZDCFSYCS.TabIndex = 38;
            uiTextBox_ZDCFSYCS.TagString = "";
            uiTextBox_ZDCFSYCS.Text = "0";
            uiTextBox_ZDCFSYCS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_ZDCFSYCS.Type = UITextBox.UIEditType.Integer;
            uiTextBox_ZDCFSYCS.Watermark = "";
            // 
            // uiLabel31
            // 
            uiLabel31.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel31.Location = new Point(6, 564);
            uiLabel31.Name = "uiLabel31";
            uiLabel31.Size = new Size(124, 29);
            uiLabel31.TabIndex = 77;
            uiLabel31.Text = "是否为无菌包装";
            uiLabel31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFWWJBZ
            // 
            uiComboBox_SFWWJBZ.DataSource = null;
            uiComboBox_SFWWJBZ.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SFWWJBZ.FillColor = Color.White;
            uiComboBox_SFWWJBZ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SFWWJBZ.Location = new Point(137, 564);
            uiComboBox_SFWWJBZ.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SFWWJBZ.MinimumSize = new Size(63, 0);
            uiComboBox_SFWWJBZ.Name = "uiComboBox_SFWWJBZ";
            uiComboBox_SFWWJBZ.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SFWWJBZ.Size = new Size(269, 29);
            uiComboBox_SFWWJBZ.TabIndex = 52;
            uiComboBox_SFWWJBZ.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SFWWJBZ.Watermark = "";
            // 
            // uiComboBox_SYQSFXYJXMJ
            // 
            uiComboBox_SYQSFXYJXMJ.DataSource = null;
            uiComboBox_SYQSFXYJXMJ.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SYQSFXYJXMJ.FillColor = Color.White;
            uiComboBox_SYQSFXYJXMJ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SYQSFXYJXMJ.Location = new Point(612, 564);
            uiComboBox_SYQSFXYJXMJ.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SYQSFXYJXMJ.MinimumSize = new Size(63, 0);
            uiComboBox_SYQSFXYJXMJ.Name = "uiComboBox_SYQSFXYJXMJ";
            uiComboBox_SYQSFXYJXMJ.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SYQSFXYJXMJ.Size = new Size(212, 29);
            uiComboBox_SYQSFXYJXMJ.TabIndex = 78;
            uiComboBox_SYQSFXYJXMJ.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SYQSFXYJXMJ.Watermark = "";
            // 
            // uiLabel32
            // 
            uiLabel32.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel32.Location = new Point(419, 564);
            uiLabel32.Name = "uiLabel32";
            uiLabel32.Size = new Size(186, 29);
            uiLabel32.TabIndex = 79;
            uiLabel32.Text = "使用前是否需要进行灭菌";
            uiLabel32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel34
            // 
            uiLabel34.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel34.Location = new Point(831, 564);
            uiLabel34.Name = "uiLabel34";
            uiLabel34.Size = new Size(75, 29);
            uiLabel34.TabIndex = 81;
            uiLabel34.Text = "灭菌方式";
            uiLabel34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_MJFS
            // 
            uiTextBox_MJFS.Cursor = Cursors.IBeam;
            uiTextBox_MJFS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_MJFS.Location = new Point(913, 564);
            uiTextBox_MJFS.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_MJFS.MinimumSize = new Size(1, 16);
            uiTextBox_MJFS.Name = "uiTextBox_MJFS";
            uiTextBox_MJFS.ShowText = false;
            uiTextBox_MJFS.Size = new Size(404, 29);
            uiTextBox_MJFS.TabIndex = 64;
            uiTextBox_MJFS.TagString = "";
            uiTextBox_MJFS.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_MJFS.Watermark = "";
            // 
            // uiLabel33
            // 
            uiLabel33.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel33.Location = new Point(6, 603);
            uiLabel33.Name = "uiLabel33";
            uiLabel33.Size = new Size(193, 29);
            uiLabel33.TabIndex = 82;
            uiLabel33.Text = "27 位的医保耗材分类编码";
            uiLabel33.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YBBM
            // 
            uiTextBox_YBBM.Cursor = Cursors.IBeam;
            uiTextBox_YBBM.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_YBBM.Location = new Point(206, 603);
            uiTextBox_YBBM.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_YBBM.MinimumSize = new Size(1, 16);
            uiTextBox_YBBM.Name = "uiTextBox_YBBM";
            uiTextBox_YBBM.ShowText = false;
            uiTextBox_YBBM.Size = new Size(458, 29);
            uiTextBox_YBBM.TabIndex = 64;
            uiTextBox_YBBM.TagString = "";
            uiTextBox_YBBM.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_YBBM.Watermark = "";
            // 
            // uiLabel35
            // 
            uiLabel35.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel35.Location = new Point(671, 603);
            uiLabel35.Name = "uiLabel35";
            uiLabel35.Size = new Size(213, 29);
            uiLabel35.TabIndex = 83;
            uiLabel35.Text = "磁共振（MR）安全相关信息";
            uiLabel35.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_CGZMRAQXGXX
            // 
            uiComboBox_CGZMRAQXGXX.DataSource = null;
            uiComboBox_CGZMRAQXGXX.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_CGZMRAQXGXX.FillColor = Color.White;
            uiComboBox_CGZMRAQXGXX.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_CGZMRAQXGXX.Location = new Point(891, 603);
            uiComboBox_CGZMRAQXGXX.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_CGZMRAQXGXX.MinimumSize = new Size(63, 0);
            uiComboBox_CGZMRAQXGXX.Name = "uiComboBox_CGZMRAQXGXX";
            uiComboBox_CGZMRAQXGXX.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_CGZMRAQXGXX.Size = new Size(426, 29);
            uiComboBox_CGZMRAQXGXX.TabIndex = 79;
            uiComboBox_CGZMRAQXGXX.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_CGZMRAQXGXX.Watermark = "";
            // 
            // uiLabel36
            // 
            uiLabel36.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel36.Location = new Point(6, 642);
            uiLabel36.Name = "uiLabel36";
            uiLabel36.Size = new Size(161, 29);
            uiLabel36.TabIndex = 84;
            uiLabel36.Text = "特殊存储或操作条件";
            uiLabel36.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_TSCCHCZTJ
            // 
            uiTextBox_TSCCHCZTJ.Cursor = Cursors.IBeam;
            uiTextBox_TSCCHCZTJ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_TSCCHCZTJ.Location = new Point(174, 642);
            uiTextBox_TSCCHCZTJ.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_TSCCHCZTJ.MinimumSize = new Size(1, 16);
            uiTextBox_TSCCHCZTJ.Name = "uiTextBox_TSCCHCZTJ";
            uiTextBox_TSCCHCZTJ.ShowText = false;
            uiTextBox_TSCCHCZTJ.Size = new Size(490, 29);
            uiTextBox_TSCCHCZTJ.TabIndex = 65;
            uiTextBox_TSCCHCZTJ.TagString = "";
            uiTextBox_TSCCHCZTJ.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_TSCCHCZTJ.Watermark = "";
            // 
            // uiTextBox_TSCCSM
            // 
            uiTextBox_TSCCSM.Cursor = Cursors.IBeam;
            uiTextBox_TSCCSM.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_TSCCSM.Location = new Point(872, 642);
            uiTextBox_TSCCSM.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_TSCCSM.MinimumSize = new Size(1, 16);
            uiTextBox_TSCCSM.Name = "uiTextBox_TSCCSM";
            uiTextBox_TSCCSM.ShowText = false;
            uiTextBox_TSCCSM.Size = new Size(445, 29);
            uiTextBox_TSCCSM.TabIndex = 65;
            uiTextBox_TSCCSM.TagString = "";
            uiTextBox_TSCCSM.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_TSCCSM.Watermark = "";
            // 
            // uiLabel37
            // 
            uiLabel37.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel37.Location = new Point(704, 642);
            uiLabel37.Name = "uiLabel37";
            uiLabel37.Size = new Size(161, 29);
            uiLabel37.TabIndex = 85;
            uiLabel37.Text = "特殊使用尺寸说明";
            uiLabel37.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel38
            // 
            uiLabel38.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel38.Location = new Point(6, 681);
            uiLabel38.Name = "uiLabel38";
            uiLabel38.Size = new Size(180, 29);
            uiLabel38.TabIndex = 86;
            uiLabel38.Text = "生产标识是否包含批号";
            uiLabel38.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHPH
            // 
            uiComboBox_SCBSSFBHPH.DataSource = null;
            uiComboBox_SCBSSFBHPH.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SCBSSFBHPH.FillColor = Color.White;
            uiComboBox_SCBSSFBHPH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SCBSSFBHPH.Items.AddRange(new object[] { "是", "否" });
            uiComboBox_SCBSSFBHPH.Location = new Point(193, 681);
            uiComboBox_SCBSSFBHPH.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SCBSSFBHPH.MinimumSize = new Size(63, 0);
            uiComboBox_SCBSSFBHPH.Name = "uiComboBox_SCBSSFBHPH";
            uiComboBox_SCBSSFBHPH.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SCBSSFBHPH.Size = new Size(87, 29);
            uiComboBox_SCBSSFBHPH.TabIndex = 79;
            uiComboBox_SCBSSFBHPH.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SCBSSFBHPH.Watermark = "";
            // 
            // uiLabel39
            // 
            uiLabel39.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel39.Location = new Point(287, 681);
            uiLabel39.Name = "uiLabel39";
            uiLabel39.Size = new Size(195, 29);
            uiLabel39.TabIndex = 87;
            uiLabel39.Text = "生产标识是否包含序列号";
            uiLabel39.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHXLH
            // 
            uiComboBox_SCBSSFBHXLH.DataSource = null;
            uiComboBox_SCBSSFBHXLH.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SCBSSFBHXLH.FillColor = Color.White;
            uiComboBox_SCBSSFBHXLH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SCBSSFBHXLH.Items.AddRange(new object[] { "是", "否" });
            uiComboBox_SCBSSFBHXLH.Location = new Point(489, 681);
            uiComboBox_SCBSSFBHXLH.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SCBSSFBHXLH.MinimumSize = new Size(63, 0);
            uiComboBox_SCBSSFBHXLH.Name = "uiComboBox_SCBSSFBHXLH";
            uiComboBox_SCBSSFBHXLH.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SCBSSFBHXLH.Size = new Size(87, 29);
            uiComboBox_SCBSSFBHXLH.TabIndex = 80;
            uiComboBox_SCBSSFBHXLH.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SCBSSFBHXLH.Watermark = "";
            // 
            // uiLabel40
            // 
            uiLabel40.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel40.Location = new Point(583, 681);
            uiLabel40.Name = "uiLabel40";
            uiLabel40.Size = new Size(204, 29);
            uiLabel40.TabIndex = 88;
            uiLabel40.Text = "生产标识是否包含生产日期";
            uiLabel40.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHSCRQ
            // 
            uiComboBox_SCBSSFBHSCRQ.DataSource = null;
            uiComboBox_SCBSSFBHSCRQ.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SCBSSFBHSCRQ.FillColor = Color.White;
            uiComboBox_SCBSSFBHSCRQ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SCBSSFBHSCRQ.Items.AddRange(new object[] { "是", "否" });
            uiComboBox_SCBSSFBHSCRQ.Location = new Point(794, 681);
            uiComboBox_SCBSSFBHSCRQ.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SCBSSFBHSCRQ.MinimumSize = new Size(63, 0);
            uiComboBox_SCBSSFBHSCRQ.Name = "uiComboBox_SCBSSFBHSCRQ";
            uiComboBox_SCBSSFBHSCRQ.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SCBSSFBHSCRQ.Size = new Size(87, 29);
            uiComboBox_SCBSSFBHSCRQ.TabIndex = 81;
            uiComboBox_SCBSSFBHSCRQ.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SCBSSFBHSCRQ.Watermark = "";
            // 
            // uiLabel41
            // 
            uiLabel41.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel41.Location = new Point(888, 681);
            uiLabel41.Name = "uiLabel41";
            uiLabel41.Size = new Size(204, 29);
            uiLabel41.TabIndex = 89;
            uiLabel41.Text = "生产标识是否包含失效日期";
            uiLabel41.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHSXRQ
            // 
            uiComboBox_SCBSSFBHSXRQ.DataSource = null;
            uiComboBox_SCBSSFBHSXRQ.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox_SCBSSFBHSXRQ.FillColor = Color.White;
            uiComboBox_SCBSSFBHSXRQ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBox_SCBSSFBHSXRQ.Items.AddRange(new object[] { "是", "否" });
            uiComboBox_SCBSSFBHSXRQ.Location = new Point(1099, 681);
            uiComboBox_SCBSSFBHSXRQ.Margin = new Padding(4, 5, 4, 5);
            uiComboBox_SCBSSFBHSXRQ.MinimumSize = new Size(63, 0);
            uiComboBox_SCBSSFBHSXRQ.Name = "uiComboBox_SCBSSFBHSXRQ";
            uiComboBox_SCBSSFBHSXRQ.Padding = new Padding(0, 0, 30, 2);
            uiComboBox_SCBSSFBHSXRQ.Size = new Size(87, 29);
            uiComboBox_SCBSSFBHSXRQ.TabIndex = 82;
            uiComboBox_SCBSSFBHSXRQ.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboBox_SCBSSFBHSXRQ.Watermark = "";
            // 
            // uiLabel42
            // 
            uiLabel42.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel42.Location = new Point(6, 720);
            uiLabel42.Name = "uiLabel42";
            uiLabel42.Size = new Size(161, 29);
            uiLabel42.TabIndex = 90;
            uiLabel42.Text = "其他信息的网址链接";
            uiLabel42.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_QTXXDWZLJ
            // 
            uiTextBox_QTXXDWZLJ.Cursor = Cursors.IBeam;
            uiTextBox_QTXXDWZLJ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_QTXXDWZLJ.Location = new Point(174, 720);
            uiTextBox_QTXXDWZLJ.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_QTXXDWZLJ.MinimumSize = new Size(1, 16);
            uiTextBox_QTXXDWZLJ.Name = "uiTextBox_QTXXDWZLJ";
            uiTextBox_QTXXDWZLJ.ShowText = false;
            uiTextBox_QTXXDWZLJ.Size = new Size(1143, 29);
            uiTextBox_QTXXDWZLJ.TabIndex = 66;
            uiTextBox_QTXXDWZLJ.TagString = "";
            uiTextBox_QTXXDWZLJ.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_QTXXDWZLJ.Watermark = "";
            // 
            // uiLabel43
            // 
            uiLabel43.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel43.Location = new Point(6, 759);
            uiLabel43.Name = "uiLabel43";
            uiLabel43.Size = new Size(93, 29);
            uiLabel43.TabIndex = 91;
            uiLabel43.Text = "退市日期";
            uiLabel43.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiDatePicker_TSRQ
            // 
            uiDatePicker_TSRQ.FillColor = Color.White;
            uiDatePicker_TSRQ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDatePicker_TSRQ.Location = new Point(93, 759);
            uiDatePicker_TSRQ.Margin = new Padding(4, 5, 4, 5);
            uiDatePicker_TSRQ.MaxLength = 10;
            uiDatePicker_TSRQ.MinimumSize = new Size(63, 0);
            uiDatePicker_TSRQ.Name = "uiDatePicker_TSRQ";
            uiDatePicker_TSRQ.Padding = new Padding(0, 0, 30, 2);
            uiDatePicker_TSRQ.Size = new Size(150, 29);
            uiDatePicker_TSRQ.SymbolDropDown = 61555;
            uiDatePicker_TSRQ.SymbolNormal = 61555;
            uiDatePicker_TSRQ.TabIndex = 58;
            uiDatePicker_TSRQ.Text = "1900-01-01";
            uiDatePicker_TSRQ.TextAlignment = ContentAlignment.MiddleLeft;
            uiDatePicker_TSRQ.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            uiDatePicker_TSRQ.Watermark = "";
            // 
            // uiLabel44
            // 
            uiLabel44.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel44.Location = new Point(250, 759);
            uiLabel44.Name = "uiLabel44";
            uiLabel44.Size = new Size(124, 29);
            uiLabel44.TabIndex = 92;
            uiLabel44.Text = "变更说明";
            uiLabel44.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BGSM
            // 
            uiTextBox_BGSM.Cursor = Cursors.IBeam;
            uiTextBox_BGSM.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox_BGSM.Location = new Point(334, 759);
            uiTextBox_BGSM.Margin = new Padding(4, 5, 4, 5);
            uiTextBox_BGSM.MinimumSize = new Size(1, 16);
            uiTextBox_BGSM.Multiline = true;
            uiTextBox_BGSM.Name = "uiTextBox_BGSM";
            uiTextBox_BGSM.ShowScrollBar = true;
            uiTextBox_BGSM.ShowText = false;
            uiTextBox_BGSM.Size = new Size(983, 109);
            uiTextBox_BGSM.TabIndex = 62;
            uiTextBox_BGSM.TagString = "";
            uiTextBox_BGSM.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox_BGSM.Watermark = "";
            // 
            // uiComboDataGridView_FLBM
            // 
            uiComboDataGridView_FLBM.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboDataGridView_FLBM.FillColor = Color.White;
            uiComboDataGridView_FLBM.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboDataGridView_FLBM.Location = new Point(156, 408);
            uiComboDataGridView_FLBM.Margin = new Padding(4, 5, 4, 5);
            uiComboDataGridView_FLBM.MinimumSize = new Size(63, 0);
            uiComboDataGridView_FLBM.Name = "uiComboDataGridView_FLBM";
            uiComboDataGridView_FLBM.Padding = new Padding(0, 0, 30, 2);
            uiComboDataGridView_FLBM.Size = new Size(766, 29);
            uiComboDataGridView_FLBM.TabIndex = 95;
            uiComboDataGridView_FLBM.TextAlignment = ContentAlignment.MiddleLeft;
            uiComboDataGridView_FLBM.Watermark = "";
            // 
            // uiTabControl1
            // 
            uiTabControl1.Controls.Add(tabPage1);
            uiTabControl1.Controls.Add(tabPage2);
            uiTabControl1.Controls.Add(tabPage3);
            uiTabControl1.Controls.Add(tabPage4);
            uiTabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            uiTabControl1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTabControl1.ItemSize = new Size(150, 40);
            uiTabControl1.Location = new Point(4, 38);
            uiTabControl1.MainPage = "";
            uiTabControl1.MenuStyle = UIMenuStyle.Custom;
            uiTabControl1.Name = "uiTabControl1";
            uiTabControl1.SelectedIndex = 0;
            uiTabControl1.Size = new Size(1321, 733);
            uiTabControl1.SizeMode = TabSizeMode.Fixed;
            uiTabControl1.TabBackColor = Color.FromArgb(240, 240, 240);
            uiTabControl1.TabIndex = 96;
            uiTabControl1.TabSelectedColor = Color.FromArgb(250, 250, 250);
            uiTabControl1.TabUnSelectedForeColor = Color.FromArgb(48, 48, 48);
            uiTabControl1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.AutoScrollMinSize = new Size(800, 600);
            tabPage1.Controls.Add(uiComboDataGridView_FLBM);
            tabPage1.Controls.Add(uiTextBox_BGSM);
            tabPage1.Controls.Add(uiLabel44);
            tabPage1.Controls.Add(uiDatePicker_TSRQ);
            tabPage1.Controls.Add(uiLabel43);
            tabPage1.Controls.Add(uiTextBox_QTXXDWZLJ);
            tabPage1.Controls.Add(uiLabel42);
            tabPage1.Controls.Add(uiComboBox_SCBSSFBHSXRQ);
            tabPage1.Controls.Add(uiLabel41);
            tabPage1.Controls.Add(uiComboBox_SCBSSFBHSCRQ);
            tabPage1.Controls.Add(uiLabel40);
            tabPage1.Controls.Add(uiComboBox_SCBSSFBHXLH);
            tabPage1.Controls.Add(uiLabel39);
            tabPage1.Controls.Add(uiComboBox_SCBSSFBHPH);
            tabPage1.Controls.Add(uiLabel38);
            tabPage1.Controls.Add(uiLabel37);
            tabPage1.Controls.Add(uiTextBox_TSCCSM);
            tabPage1.Controls.Add(uiTextBox_TSCCHCZTJ);
            tabPage1.Controls.Add(uiLabel36);
            tabPage1.Controls.Add(uiComboBox_CGZMRAQXGXX);
            tabPage1.Controls.Add(uiLabel35);
            tabPage1.Controls.Add(uiTextBox_YBBM);
            tabPage1.Controls.Add(uiLabel33);
            tabPage1.Controls.Add(uiTextBox_MJFS);
            tabPage1.Controls.Add(uiLabel34);
            tabPage1.Controls.Add(uiComboBox_SYQSFXYJXMJ);
            tabPage1.Controls.Add(uiLabel32);
            tabPage1.Controls.Add(uiComboBox_SFWWJBZ);
            tabPage1.Controls.Add(uiLabel31);
            tabPage1.Controls.Add(uiTextBox_ZDCFSYCS);
            tabPage1.Controls.Add(uiLabel30);
            tabPage1.Controls.Add(uiComboBox_SFBJWYCXSY);
            tabPage1.Controls.Add(uiLabel29);
            tabPage1.Controls.Add(uiComboBox_HCHZSB);
            tabPage1.Controls.Add(uiLabel28);
            tabPage1.Controls.Add(uiTextBox_ZCZBHHZBAPZBH);
            tabPage1.Controls.Add(uiLabel27);
            tabPage1.Controls.Add(uiTextBox_TYSHXYDM);
            tabPage1.Controls.Add(uiLabel26);
            tabPage1.Controls.Add(uiTextBox_YLQXZCRBARYWMC);
            tabPage1.Controls.Add(uiLabel25);
            tabPage1.Controls.Add(uiTextBox_YLQXZCRBARMC);
            tabPage1.Controls.Add(uiLabel24);
            tabPage1.Controls.Add(uiTextBox_YFLBM);
            tabPage1.Controls.Add(uiLabel23);
            tabPage1.Controls.Add(uiLabel22);
            tabPage1.Controls.Add(uiComboBox_CPLX);
            tabPage1.Controls.Add(uiLabel21);
            tabPage1.Controls.Add(uiTextBox_CPHHHBH);
            tabPage1.Controls.Add(uiLabel20);
            tabPage1.Controls.Add(uiTextBox_CPMS);
            tabPage1.Controls.Add(uiLabel19);
            tabPage1.Controls.Add(uiComboBox_SFWBLZTLCP);
            tabPage1.Controls.Add(uiLabel18);
            tabPage1.Controls.Add(uiTextBox_GGXH);
            tabPage1.Controls.Add(uiLabel17);
            tabPage1.Controls.Add(uiTextBox_SPMC);
            tabPage1.Controls.Add(uiLabel16);
            tabPage1.Controls.Add(uiTextBox_CPMCTYMC);
            tabPage1.Controls.Add(uiLabel15);
            tabPage1.Controls.Add(uiDatePicker_CPBSFBRQ);
            tabPage1.Controls.Add(uiLabel14);
            tabPage1.Controls.Add(uiTextBox_ZCBACPBS);
            tabPage1.Controls.Add(uiLabel13);
            tabPage1.Controls.Add(uiComboBox_SFYZCBAYZ);
            tabPage1.Controls.Add(uiLabel12);
            tabPage1.Controls.Add(uiCheckBoxGroup_BSZT);
            tabPage1.Controls.Add(uiTextBox_BTCPBS);
            tabPage1.Controls.Add(uiLabel11);
            tabPage1.Controls.Add(uiComboBox_BTCPBSYZXXSDYCPBSSFYZ);
            tabPage1.Controls.Add(uiLabel10);
            tabPage1.Controls.Add(uiComboBox_SFYBTZJBS);
            tabPage1.Controls.Add(uiLabel9);
            tabPage1.Controls.Add(uiTextBox_CPBSBMTXMC);
            tabPage1.Controls.Add(uiLabel8);
            tabPage1.Controls.Add(uiLabel7);
            tabPage1.Controls.Add(uiTextBox_SYDYCPBS);
            tabPage1.Controls.Add(uiLabel6);
            tabPage1.Controls.Add(uiTextBox_ZXXSDYZSYDYDSL);
            tabPage1.Controls.Add(uiLabel5);
            tabPage1.Controls.Add(uiTextBox_ZXXSDYCPBS);
            tabPage1.Location = new Point(0, 40);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(1321, 693);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "DI信息";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(uiDataGridView1);
            tabPage2.Location = new Point(0, 40);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(1321, 693);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "存储或操作信息数据";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView1.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            uiDataGridView1.EnableHeadersVisualStyles = false;
            uiDataGridView1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView1.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView1.Location = new Point(3, 3);
            uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            uiDataGridView1.RowHeadersWidth = 51;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            uiDataGridView1.RowTemplate.Height = 23;
            uiDataGridView1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView1.SelectedIndex = -1;
            uiDataGridView1.Size = new Size(1315, 687);
            uiDataGridView1.Style = UIStyle.Custom;
            uiDataGridView1.TabIndex = 96;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(uiDataGridView2);
            tabPage3.Location = new Point(0, 40);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(1321, 693);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "临床尺寸信息数据";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // uiDataGridView2
            // 
            dataGridViewCellStyle6.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            uiDataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView2.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            uiDataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            uiDataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle8.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle8.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            uiDataGridView2.DefaultCellStyle = dataGridViewCellStyle8;
            uiDataGridView2.EnableHeadersVisualStyles = false;
            uiDataGridView2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView2.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView2.Location = new Point(3, 3);
            uiDataGridView2.Name = "uiDataGridView2";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            uiDataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            uiDataGridView2.RowHeadersWidth = 51;
            dataGridViewCellStyle10.BackColor = Color.White;
            dataGridViewCellStyle10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle10.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle10.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle10;
            uiDataGridView2.RowTemplate.Height = 23;
            uiDataGridView2.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView2.SelectedIndex = -1;
            uiDataGridView2.Size = new Size(1315, 687);
            uiDataGridView2.Style = UIStyle.Custom;
            uiDataGridView2.TabIndex = 96;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(ucDataGridView1);
            tabPage4.Location = new Point(0, 40);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(1321, 693);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "包装DI数据";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // ucDataGridView1
            // 
            ucDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ucDataGridView1.AutoScroll = true;
            ucDataGridView1.BackColor = System.Drawing.Color.White;
            ucDataGridView1.Columns = null;
            ucDataGridView1.DataSource = null;
            ucDataGridView1.HeadFont = new System.Drawing.Font("微软雅黑", 12F);
            ucDataGridView1.HeadHeight = 40;
            ucDataGridView1.HeadPadingLeft = 24;
            ucDataGridView1.HeadTextColor = System.Drawing.Color.Black;
            ucDataGridView1.IsShowCheckBox = false;
            ucDataGridView1.IsShowHead = true;
            ucDataGridView1.Location = new Point(3, 3);
            ucDataGridView1.Name = "ucDataGridView1";
            ucDataGridView1.Padding = new Padding(0, 40, 0, 0);
            ucDataGridView1.RowHeight = 40;
            ucDataGridView1.RowType = typeof(UCDataGridViewRow);
            ucDataGridView1.Size = new Size(1315, 687);
            ucDataGridView1.TabIndex = 21;
            // 
            // DI_View
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new Size(1329, 786);
            Controls.Add(uiTabControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DI_View";
            Padding = new Padding(2, 36, 2, 2);
            ShowDragStretch = true;
            ShowRadius = false;
            Text = "DI生成信息查询";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            uiTabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uiDataGridView1).EndInit();
            tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uiDataGridView2).EndInit();
            tabPage4.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}

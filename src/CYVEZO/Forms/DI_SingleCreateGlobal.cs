/*
 * Builds a dialog for entering or editing one device-identifier record (udi_di) and binds every
 * input control two-way to that record's properties, so whatever the user edits is written back
 * into udi_Di. The constructor makes either a blank record or a stub that holds only the lookup
 * key. The Load handler then fills the combo boxes from fixed lists and, when a key was given,
 * replaces the stub with the stored row read through SqlSugar from MySQL. In copy mode it clears
 * the identity fields, then attaches the bindings and highlights a set of fields. Last it loads
 * the primary company code, derives the item code for unsaved records and fills the classification
 * dropdown grid. The order matters: bindings hold the object that udi_Di points to at the moment
 * they are added, so the fetch and the copy reset must come before them.
 */
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.Security;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;


namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateGlobal : UIForm
    {
        private UDI_GenForm udi_GenForm;
        private string fileName;

        /// <summary>
        /// The record object that all controls are bound to. Load reassigns it from the database
        /// before adding bindings. Reassigning it after that point would leave the controls
        /// attached to the previous object.
        /// </summary>
        private udi_di udi_Di { get; set; }
        /// <summary>
        /// Taken from the constructor's Copy argument and read once in Load. There it blanks the
        /// loaded record's id and identifiers, so the rest of Load treats the record as unsaved.
        /// </summary>
        private bool isCopy {get;set;}
        /// <summary>
        /// 刷新事件
        /// </summary>
        public event RefreshDelegate Refresh;
        /// <summary>
        /// 刷新委托
        /// </summary>
        public delegate void RefreshDelegate();

        /// <summary>
        /// Source for the classification dropdown grid. Load adds columns to it and then replaces
        /// the whole table with the query result.
        /// </summary>
        private DataTable dtFLBM = new DataTable();
        /// <summary>
        /// Cleared at the end of Load, once the classification grid has its data source.
        /// </summary>
        private bool isFirstPostBack = true;
        private bool isGened = false;
        /// <summary>
        /// Read from app settings. A missing key gives null here rather than an exception.
        /// </summary>
        private string host = ConfigurationManager.AppSettings["remoteHost"];
        private string username = ConfigurationManager.AppSettings["remoteUsername"];
        private string password = ConfigurationManager.AppSettings["remotePassword"];
        private string remoteDirectory = "D:/detail";
        private IContainer components = null;

        /// <summary>
        /// di is the ZXXSDYCPBS value of a stored record; an empty di starts a new record. Copy
        /// only has a visible effect when di names a stored record, because the copy reset acts on
        /// whatever Load fetched.
        /// </summary>
        public DI_SingleCreateGlobal(string di,bool Copy = false)
        {
            InitializeComponent();
            // Hiding the control box removes the title-bar close, minimise and maximise buttons,
            // so the dialog has to be closed by its own controls.
            this.ControlBox = false;
            if (Sunny.UI.StringEx.IsNullOrEmpty(di))
            {
                // A new record starts with a quantity of 1 and an empty SYDYCPBS string.
                this.udi_Di = new udi_di()
                {
                    ZXXSDYZSYDYDSL = 1,
                    SYDYCPBS = ""
                };
            }
            else
            {
                // A stub that carries only the key. Load uses this key to query the full row and
                // then discards the stub.
                this.udi_Di = new udi_di()
                {
                    ZXXSDYCPBS = di
                };
            }
            // These defaults are also written to the stub, but Load replaces the stub with the
            // stored row. As a result they survive only for new records.
            this.udi_Di.SFYZCBAYZ = 1;
            this.udi_Di.BGSM = "国际版";
            this.isCopy = Copy;
            // All data access and binding is deferred to Load, so the controls built by
            // InitializeComponent exist before they are bound.
            this.Load += DI_SingleCreateGlobal_Load;
        }

        private void DI_SingleCreateGlobal_Load(object sender, EventArgs e)
        {
            // One yes/no list (是 = 1, 否 = 0) serves as the data source for all eleven yes/no combo
            // boxes. Each box binds SelectedValue to an int property, so choosing 是 stores 1 in
            // the record.
            var combobox_source = new List<combobox_Item>() {
                new combobox_Item(){displaymember="是",valuemember=1},
                new combobox_Item(){displaymember="否",valuemember=0},

            };


            this.uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            this.uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            this.uiComboBox_SFYBTZJBS.DataSource = combobox_source;

            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = combobox_source;

            this.uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            this.uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            this.uiComboBox_SFYZCBAYZ.DataSource = combobox_source;

            this.uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            this.uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            this.uiComboBox_SFWBLZTLCP.DataSource = combobox_source;

            this.uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            this.uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            this.uiComboBox_SFBJWYCXSY.DataSource = combobox_source;

            this.uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            this.uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            this.uiComboBox_SFWWJBZ.DataSource = combobox_source;

            this.uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            this.uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            this.uiComboBox_SYQSFXYJXMJ.DataSource = combobox_source;

            this.uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHPH.DataSource = combobox_source;

            this.uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHXLH.DataSource = combobox_source;

            this.uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHSCRQ.DataSource = combobox_source;

            this.uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHSXRQ.DataSource = combobox_source;
            

            // Product type: 1 for devices (器械), 2 for in-vitro diagnostic reagents (体外诊断试剂).
            var combobox_source_cplx = new List<combobox_Item>() {
                new combobox_Item(){displaymember="器械",valuemember=1},
                new combobox_Item(){displaymember="体外诊断试剂",valuemember=2},
            };

            this.uiComboBox_CPLX.ValueMember = "valuemember";
            this.uiComboBox_CPLX.DisplayMember = "displaymember";
            this.uiComboBox_CPLX.DataSource = combobox_source_cplx;

            // Here the values start at 0: consumables (耗材) are 0 and equipment (设备) is 1, unlike
            // the 1/2 coding used for product type.
            var combobox_source_hchzsb = new List<combobox_Item>() {
                new combobox_Item(){displaymember="耗材",valuemember=0},
                new combobox_Item(){displaymember="设备",valuemember=1},
            };

            this.uiComboBox_HCHZSB.ValueMember = "valuemember";
            this.uiComboBox_HCHZSB.DisplayMember = "displaymember";
            this.uiComboBox_HCHZSB.DataSource = combobox_source_hchzsb;

            // MR safety information: 0 safe, 1 conditionally safe, 2 unsafe, 3 no MR safety
            // information on the instructions or label.
            var combobox_source_cgzmraqxgxx = new List<combobox_Item>() {
                new combobox_Item(){displaymember="安全",valuemember=0},
                new combobox_Item(){displaymember="条件安全",valuemember=1},
                new combobox_Item(){displaymember="不安全",valuemember=2},
                new combobox_Item(){displaymember="说明书或标签上面不包括MR安全信息",valuemember=3},
            };

            this.uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            this.uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            this.uiComboBox_CGZMRAQXGXX.DataSource = combobox_source_cgzmraqxgxx;

            // A new MySQL client is created on each Load from the connection string in app
            // settings. With IsAutoCloseConnection false, SqlSugar does not close the connection
            // after each query.
            var db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = false });
            if (!Sunny.UI.StringEx.IsNullOrEmpty(this.udi_Di.ZXXSDYCPBS))
            {
                // Replaces the stub with the stored row matching the key, which discards the
                // constructor's defaults. uiSymbolButton1 is disabled for a stored record and
                // re-enabled below in copy mode.
                this.udi_Di = db.Queryable<udi_di>().Where(it=>it.ZXXSDYCPBS==this.udi_Di.ZXXSDYCPBS).First();
                this.uiSymbolButton1.Enabled = false;
            }

            // An id above 0 marks a stored record. Only stored records get the BGSM box enabled
            // and highlighted; for new records it stays disabled and keeps the constructor's
            // default text.
            if (this.udi_Di.id > 0)
            {
                this.uiTextBox_BGSM.Enabled = true;
                this.uiTextBox_BGSM.StyleCustomMode= true;
                this.uiTextBox_BGSM.FillColor = Color.MistyRose;

                if (this.udi_Di.BSZT != null)
                {
                    // BSZT holds comma-separated 1-based positions in the checkbox group. For
                    // example, "1,3" checks Controls[0] and Controls[2].
                    var BSZT_list = this.udi_Di.BSZT.Split(',').ToList();
                    if (BSZT_list != null && BSZT_list.Count > 0)
                    {
                        foreach (var item in BSZT_list)
                        {
                            ((UICheckBox)this.uiCheckBoxGroup_BSZT.Controls[Sunny.UI.StringEx.ToInt(item) - 1]).Checked = true;
                        }
                    }
                }
            }
            else
            {
                this.uiTextBox_BGSM.Enabled = false;
            }

            // This runs after the id check above. A copied record therefore keeps BGSM enabled,
            // but it reaches the item-code step below with id 0 and gets a fresh code.
            if(isCopy) 
            {
                this.udi_Di.id = 0;
                this.udi_Di.ZXXSDYCPBS = null;
                this.udi_Di.SYDYCPBS = null;
                this.udi_Di.BTCPBS = null;
                this.uiSymbolButton1.Enabled = true;
            }

            // Bindings given DataSourceUpdateMode.OnPropertyChanged write to udi_Di on every
            // change. Bindings added with only three arguments use the WinForms default and write
            // back when the control is validated.
            this.uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", this.udi_Di, "ZXXSDYCPBS",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", this.udi_Di, "CPBSBMTXMC");
            this.uiTextBox_SYDYCPBS.DataBindings.Add("Text", this.udi_Di, "SYDYCPBS", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", this.udi_Di, "ZXXSDYZSYDYDSL");
            this.uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", this.udi_Di, "SFYBTZJBS", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", this.udi_Di, "BTCPBSYZXXSDYCPBSSFYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_BTCPBS.DataBindings.Add("Text", this.udi_Di, "BTCPBS");
            this.uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", this.udi_Di, "SFYZCBAYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZCBACPBS.DataBindings.Add("Text", this.udi_Di, "ZCBACPBS");
            // Formatting is enabled, so the date is shown and parsed with the yyyy-MM-dd pattern.
            this.uiDatePicker_CPBSFBRQ.DataBindings.Add("Text", this.udi_Di, "CPBSFBRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            this.uiTextBox_CPMCTYMC.DataBindings.Add("Text", this.udi_Di, "CPMCTYMC");
            this.uiTextBox_SPMC.DataBindings.Add("Text", this.udi_Di, "SPMC");
            this.uiTextBox_GGXH.DataBindings.Add("Text", this.udi_Di, "GGXH");
            this.uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue", this.udi_Di, "SFWBLZTLCP", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_CPMS.DataBindings.Add("Text", this.udi_Di, "CPMS");
            this.uiTextBox_CPHHHBH.DataBindings.Add("Text", this.udi_Di, "CPHHHBH");
            this.uiComboBox_CPLX.DataBindings.Add("SelectedValue", this.udi_Di, "CPLX", true, DataSourceUpdateMode.OnPropertyChanged);
            // The classification grid's Text is bound here, before the grid receives its rows
            // further down in Load.
            this.uiComboDataGridView_FLBM.DataBindings.Add("Text", this.udi_Di, "FLBM", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_YFLBM.DataBindings.Add("Text", this.udi_Di, "YFLBM");
            this.uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text", this.udi_Di, "YLQXZCRBARMC");
            this.uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text", this.udi_Di, "YLQXZCRBARYWMC");
            this.uiTextBox_TYSHXYDM.DataBindings.Add("Text", this.udi_Di, "TYSHXYDM");
            this.uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", this.udi_Di, "ZCZBHHZBAPZBH");
            this.uiComboBox_HCHZSB.DataBindings.Add("SelectedValue", this.udi_Di, "HCHZSB", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue", this.udi_Di, "SFBJWYCXSY", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZDCFSYCS.DataBindings.Add("Text", this.udi_Di, "ZDCFSYCS");
            this.uiComboBox_SFWWJBZ.DataBindings.Add("SelectedValue", this.udi_Di, "SFWWJBZ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SYQSFXYJXMJ.DataBindings.Add("SelectedValue", this.udi_Di, "SYQSFXYJXMJ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_MJFS.DataBindings.Add("Text", this.udi_Di, "MJFS");
            this.uiTextBox_YBBM.DataBindings.Add("Text", this.udi_Di, "YBBM");
            this.uiComboBox_CGZMRAQXGXX.DataBindings.Add("SelectedValue", this.udi_Di, "CGZMRAQXGXX", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_TSCCHCZTJ.DataBindings.Add("Text", this.udi_Di, "TSCCHCZTJ");
            this.uiTextBox_TSCCSM.DataBindings.Add("Text", this.udi_Di, "TSCCSM");
            this.uiComboBox_SCBSSFBHPH.DataBindings.Add("SelectedValue", this.udi_Di, "SCBSSFBHPH", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHXLH.DataBindings.Add("SelectedValue", this.udi_Di, "SCBSSFBHXLH", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHSCRQ.DataBindings.Add("SelectedValue", this.udi_Di, "SCBSSFBHSCRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHSXRQ.DataBindings.Add("SelectedValue", this.udi_Di, "SCBSSFBHSXRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_QTXXDWZLJ.DataBindings.Add("Text", this.udi_Di, "QTXXDWZLJ");
            this.uiDatePicker_TSRQ.DataBindings.Add("Text", this.udi_Di, "TSRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            this.uiTextBox_BGSM.DataBindings.Add("Text", this.udi_Di, "BGSM");

            // This fixed set of controls gets a MistyRose fill, the same colour given to BGSM for
            // stored records. StyleCustomMode must be on for the custom FillColor to apply.
            this.uiTextBox_ZXXSDYCPBS.StyleCustomMode = true;
            this.uiTextBox_ZXXSDYCPBS.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_ZXXSDYZSYDYDSL.StyleCustomMode = true;
            this.uiTextBox_ZXXSDYZSYDYDSL.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_CPBSBMTXMC.StyleCustomMode = true;
            this.uiTextBox_CPBSBMTXMC.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SFYBTZJBS.StyleCustomMode = true;
            this.uiComboBox_SFYBTZJBS.FillColor = System.Drawing.Color.MistyRose;
            this.uiCheckBoxGroup_BSZT.StyleCustomMode = true;
            this.uiCheckBoxGroup_BSZT.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SFYZCBAYZ.StyleCustomMode = true;
            this.uiComboBox_SFYZCBAYZ.FillColor = System.Drawing.Color.MistyRose;
            this.uiDatePicker_CPBSFBRQ.StyleCustomMode = true;
            this.uiDatePicker_CPBSFBRQ.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_CPMCTYMC.StyleCustomMode = true;
            this.uiTextBox_CPMCTYMC.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_GGXH.StyleCustomMode = true;
            this.uiTextBox_GGXH.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SFWBLZTLCP.StyleCustomMode = true;
            this.uiComboBox_SFWBLZTLCP.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_CPMS.StyleCustomMode = true;
            this.uiTextBox_CPMS.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_CPLX.StyleCustomMode = true;
            this.uiComboBox_CPLX.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboDataGridView_FLBM.StyleCustomMode = true;
            this.uiComboDataGridView_FLBM.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_YLQXZCRBARMC.StyleCustomMode = true;
            this.uiTextBox_YLQXZCRBARMC.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_TYSHXYDM.StyleCustomMode = true;
            this.uiTextBox_TYSHXYDM.FillColor = System.Drawing.Color.MistyRose;
            this.uiTextBox_ZCZBHHZBAPZBH.StyleCustomMode = true;
            this.uiTextBox_ZCZBHHZBAPZBH.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_HCHZSB.StyleCustomMode = true;
            this.uiComboBox_HCHZSB.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SFBJWYCXSY.StyleCustomMode = true;
            this.uiComboBox_SFBJWYCXSY.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SFWWJBZ.StyleCustomMode = true;
            this.uiComboBox_SFWWJBZ.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SYQSFXYJXMJ.StyleCustomMode = true;
            this.uiComboBox_SYQSFXYJXMJ.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_CGZMRAQXGXX.StyleCustomMode = true;
            this.uiComboBox_CGZMRAQXGXX.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SCBSSFBHPH.StyleCustomMode = true;
            this.uiComboBox_SCBSSFBHPH.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SCBSSFBHXLH.StyleCustomMode = true;
            this.uiComboBox_SCBSSFBHXLH.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SCBSSFBHSCRQ.StyleCustomMode = true;
            this.uiComboBox_SCBSSFBHSCRQ.FillColor = System.Drawing.Color.MistyRose;
            this.uiComboBox_SCBSSFBHSXRQ.StyleCustomMode = true;
            this.uiComboBox_SCBSSFBHSXRQ.FillColor = System.Drawing.Color.MistyRose;

            // Only the company code flagged isPrimary is used. If there is none, Load shows an
            // error and returns early, so the item code, the classification grid and the user-name
            // field stay unfilled.
            udi_di_companycode companyCodeModel = db.Queryable<udi_di_companycode>().Where(it => it.isPrimary == true).First();
            if (companyCodeModel != null)
            {
                this.uiTextBox_csdm.Text = companyCodeModel.companycode;
            }
            else
            {
                this.ShowErrorDialog("请先设置厂商代码.", true);
                return;
            }

            // Runs for new records and copies, since both have id 0 here. The item code is
            // computed from the bzbsf box's text converted to an int together with the company
            // code just loaded.
            if (!(this.udi_Di.id > 0))
            {
                this.uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(Sunny.UI.StringEx.ToInt(this.uiTextBox_bzbsf.Text), this.uiTextBox_csdm.Text.ToString());
            }

            #region 类别名称
            //分类表-数据加载
            dtFLBM.Columns.Add("serialNumber", typeof(string));
            // These columns are lost when the next line replaces the table. The grid columns below
            // bind by the names serialNumber and lb1 to lb3, so the udi_qxfl result must supply
            // those names.
            dtFLBM.Columns.Add("lb1", typeof(string));
            dtFLBM.Columns.Add("lb2", typeof(string));
            dtFLBM.Columns.Add("lb3", typeof(string));
            dtFLBM = db.Queryable<udi_qxfl>().ToDataTable();
            // The grid is initialised before its columns are added. The popup is fixed at 360 by
            // 240, and the four 100-pixel columns together exceed that width.
            this.uiComboDataGridView_FLBM.DataGridView.Init();
            this.uiComboDataGridView_FLBM.ItemSize = new Size(360, 240);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("分类编码", "serialNumber", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("一类", "lb1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("二类", "lb2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("三类", "lb3", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.ReadOnly = true;
            // The filter box lets the user narrow the classification rows inside the popup.
            this.uiComboDataGridView_FLBM.ShowFilter = true;
            this.uiComboDataGridView_FLBM.DataGridView.DataSource = dtFLBM;
            isFirstPostBack = false;
            #endregion

            #region 零部件标识列表
            // The user name comes from app settings rather than from the loaded record.
            this.uiTextBox1.Text = ConfigurationManager.AppSettings["username"].ToString();
            // The date picker is cleared so it starts empty rather than showing a default date.
            this.uiDatetimePicker1.Text = "";
            #endregion

        }
    }
}

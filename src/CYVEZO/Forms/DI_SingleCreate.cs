/*
 * Edits one product-identifier record (udi_di) in a form: the constructor picks a fresh or
 * prefilled entity, and the Load handler fills the combo lists, reloads a stored record, two-way
 * binds every field to that entity and pulls defaults from the primary company-code row. The
 * generate button assembles a 14-digit DI from packaging indicator, company code and item code
 * plus a computed check digit. Save validates and stores the entity, then writes extension rows, a
 * status row and log rows before raising Refresh and closing. Change handlers enable dependent
 * fields, release previously issued codes through GenDIUtility.RecoverDI and open a shared
 * UDI_GenForm that writes generated codes back into the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Sunny.UI;
using SqlSugar;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// DI创建表单类
    /// </summary>
    public partial class DI_SingleCreate : UIForm
    {
        /// <summary>
        /// 创建更新DI事件
        /// </summary>
        public delegate void RefreshDelegate();

        /// <summary>
        /// 创建更新DI事件
        /// </summary>
        public event RefreshDelegate Refresh;

        /// <summary>
        /// The single entity every binding in Load points at; Load replaces it with the stored row
        /// before binding, so its identity must not change after the bindings are added.
        /// </summary>
        private Entitys.udi_di udi_Di { get; set; }

        /// <summary>
        /// When true, Load strips the record's id and its three identifiers after loading, so
        /// saving stores a new record instead of overwriting the source.
        /// </summary>
        private bool isCopy { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="di">最小销售单元产品标识</param>
        /// <param name="Copy">是否是复制副本</param>
        public DI_SingleCreate(string di, bool Copy = false)
        {
            InitializeComponent();
            // Hides the title-bar buttons, so the form can only be left through the cancel button
            // or a successful save.
            this.ControlBox = false;
            // A non-empty DI marks an existing record; only the key is set here, and Load queries
            // the full row by it.
            if (!di.IsNullOrEmpty())
            {
                udi_Di = new udi_di()
                {
                    ZXXSDYCPBS = di
                };
            }
            else
            {
                // A new record starts with a quantity of one use unit and an empty use-unit code,
                // matching the quantity field's designer default of "1".
                udi_Di = new udi_di()
                {
                    ZXXSDYZSYDYDSL = 1,
                    SYDYCPBS = string.Empty,
                };
            }
            // Preselects value 1 ("是" in the yes/no list), which keeps the registration-code box
            // disabled until the user picks "否".
            udi_Di.SFYZCBAYZ = 1;
            isCopy = Copy;
            // The database work waits for Load, so the designer controls exist before data is
            // bound to them.
            this.Load += DI_SingleCreate_Load;
        }

        /// <summary>
        /// Runs once, and the order of its steps matters. Lists are set before binding so
        /// SelectedValue can resolve. The record is loaded and, for a copy, cleared before binding
        /// so the controls show the final entity. Company defaults are applied after binding.
        /// isFirstPostBack is cleared last so change handlers fired by binding stay inert.
        /// </summary>
        private void DI_SingleCreate_Load(object sender, EventArgs e)
        {
            // One shared yes/no list, 是 = 1 and 否 = 0, backs every boolean combo. The handlers
            // below compare displaymember text, not the value.
            var data = new List<combobox_Item>()
            {
                 new combobox_Item (){ displaymember = "是" , valuemember =  1},
                 new combobox_Item (){ displaymember = "否" , valuemember =  0}
            };
            uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            uiComboBox_SFYBTZJBS.DataSource = data;

            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = data;

            uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            uiComboBox_SFYZCBAYZ.DataSource = data;

            uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            uiComboBox_SFWBLZTLCP.DataSource = data;

            uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            uiComboBox_SFBJWYCXSY.DataSource = data;

            uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            uiComboBox_SFWWJBZ.DataSource = data;

            uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            uiComboBox_SYQSFXYJXMJ.DataSource = data;

            uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHPH.DataSource = data;
            uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHXLH.DataSource = data;
            uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSCRQ.DataSource = data;
            uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSXRQ.DataSource = data;


            // Product type is stored as 1 or 2, so a value of 0 on save means no type was chosen.
            var data2 = new List<combobox_Item>()
            {
                 new combobox_Item (){ displaymember = "器械" , valuemember =  1},
                 new combobox_Item (){ displaymember = "体外诊断试剂" , valuemember =  2}
            };
            uiComboBox_CPLX.ValueMember = "valuemember";
            uiComboBox_CPLX.DisplayMember = "displaymember";
            uiComboBox_CPLX.DataSource = data2;


            // Here 耗材 maps to 0 and 设备 maps to 1, the reverse of the order used in the yes/no
            // list.
            var data3 = new List<combobox_Item>()
            {
                 new combobox_Item (){ displaymember = "耗材" , valuemember =  0},
                 new combobox_Item (){ displaymember = "设备" , valuemember =  1}
            };
            uiComboBox_HCHZSB.ValueMember = "valuemember";
            uiComboBox_HCHZSB.DisplayMember = "displaymember";
            uiComboBox_HCHZSB.DataSource = data3;

            // MR safety options are stored as codes 0 to 3.
            var data4 = new List<combobox_Item>()
            {
                new combobox_Item (){ displaymember = "安全" , valuemember =  0},
                new combobox_Item (){ displaymember = "条件安全" , valuemember = 1},
                new combobox_Item (){ displaymember = "不安全" , valuemember =  2},
                new combobox_Item (){ displaymember = "说明书或标签上面不包括MR安全信息" , valuemember =  3}
            };
            uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            uiComboBox_CGZMRAQXGXX.DataSource = data4;

            // The connection string comes from app settings under "udi_cer_company_sqlconnection".
            // IsAutoCloseConnection is false here, while the save path opens its own client with
            // it set to true.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // Editing an existing DI locks the generate button, since the record already has its
            // identifier. A copy re-enables the button further down.
            if (!udi_Di.ZXXSDYCPBS.IsNullOrEmpty())
            {
                udi_Di = db.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == udi_Di.ZXXSDYCPBS).First();
                uiSymbolButton1.Enabled = false;
            }
            // A positive id means the row came from the database. Only then is the change-note box
            // enabled and the stored carriers restored.
            if (udi_Di.id > 0)
            {
                uiTextBox_BGSM.Enabled = true;
                uiTextBox_BGSM.StyleCustomMode = true;
                uiTextBox_BGSM.FillColor = System.Drawing.Color.MistyRose;
                // BSZT holds 1-based carrier indexes separated by commas, as written by save. For
                // example, "1,3" checks the first and third boxes at child positions 0 and 2.
                if (udi_Di.BSZT != null)
                {
                    List<string> picts = udi_Di.BSZT.Split(',').ToList<string>();
                    if (picts != null && picts.Count > 0)
                    {
                        foreach (var pict in picts)
                        {
                            ((UICheckBox)uiCheckBoxGroup_BSZT.Controls[pict.ToInt() - 1]).Checked = true;
                        }
                    }
                }
            }
            else
            {
                uiTextBox_BGSM.Enabled = false;
            }

            // For a copy, the key and the three generated identifiers are cleared so none of them
            // is reused. The other fields stay as a template for the new record.
            if (isCopy)
            {
                udi_Di.id = 0;
                udi_Di.ZXXSDYCPBS = null;
                udi_Di.SYDYCPBS = null;
                udi_Di.BTCPBS = null;
                uiSymbolButton1.Enabled = true;
            }
            // Bindings with OnPropertyChanged push each edit into the entity at once. The rest use
            // the default mode and update when the control validates.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Di, "ZXXSDYCPBS", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", udi_Di, "CPBSBMTXMC");
            uiTextBox_SYDYCPBS.DataBindings.Add("Text", udi_Di, "SYDYCPBS", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", udi_Di, "ZXXSDYZSYDYDSL");
            uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", udi_Di, "SFYBTZJBS", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", udi_Di, "BTCPBSYZXXSDYCPBSSFYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_BTCPBS.DataBindings.Add("Text", udi_Di, "BTCPBS");
            uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", udi_Di, "SFYZCBAYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZCBACPBS.DataBindings.Add("Text", udi_Di, "ZCBACPBS");
            // Dates are shown in yyyy-MM-dd form. The designer's 1900-01-01 text is only a
            // placeholder until a bound value arrives.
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
            uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", udi_Di, "ZCZBHHZBAPZBH", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_HCHZSB.DataBindings.Add("SelectedValue", udi_Di, "HCHZSB", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue", udi_Di, "SFBJWYCXSY", true, DataSourceUpdateMode.OnPropertyChanged);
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

            // Applies a MistyRose fill to the listed controls. StyleCustomMode must be on first,
            // or the Sunny UI theme overrides the custom FillColor.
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
            // Reads the company-code row flagged isPrimary. Without it, the form cannot build item
            // codes or fill registrant defaults.
            udi_di_companycode prim_code = db.Queryable<udi_di_companycode>().Where(it => it.isPrimary == true).First();
            if (prim_code != null)
            {
                uiTextBox_csdm.Text = prim_code.companycode;
                // Registrant name, English name and credit code are filled from the company row
                // only where the box shows empty text, so an existing record keeps its own values.
                // A null company value becomes "".
                if (uiTextBox_YLQXZCRBARMC.Text == "")
                    udi_Di.YLQXZCRBARMC = prim_code.ZCRBARMC ?? "";
                if (uiTextBox_YLQXZCRBARYWMC.Text == "")
                    udi_Di.YLQXZCRBARYWMC = prim_code.ZCRBARYWMC ?? "";
                if (uiTextBox_TYSHXYDM.Text == "")
                    udi_Di.TYSHXYDM = prim_code.TYSHXYDM ?? "";

                // Keeps the current registration number before the combo gets its list, so a
                // stored value survives being rebound to the list.
                string zcz = uiTextBox_ZCZBHHZBAPZBH.Text;
                // Loads every registration number on file for the primary company code and offers
                // them as combo items when there is at least one.
                List<string> zczs = db.Queryable<UDI_CSDMWH.udi_di_companycode_detail>().Where(it => it.companyCode == prim_code.companycode).Select(it => it.ZCZBHHZBAPZBH).ToList();
                if (zczs.Count > 0)
                    this.uiTextBox_ZCZBHHZBAPZBH.DataSource = zczs;
                // With no prior value, the combo picks a number only when exactly one exists. Zero
                // or two or more numbers leave it empty for the user to choose.
                if (zcz == "")
                    uiTextBox_ZCZBHHZBAPZBH.Text = zczs.Count == 1 ? zczs[0] : "";
                else
                    uiTextBox_ZCZBHHZBAPZBH.Text = zcz;
            }
            else
            {
                // Without a primary company code, the error is shown and Load stops here. The item
                // code and category grid stay unset, and isFirstPostBack stays true, so the
                // body-code combo and the quantity Enter handler keep returning early.
                this.ShowErrorDialog("请先设置厂商代码.", true);
                return;
            }

            // Only a record without an id gets a proposed item code from the packaging indicator
            // (default 0) and the company code. An existing record keeps the code it was built
            // from.
            if (!(udi_Di.id > 0))
            {
                uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text.ToString());
            }

            dtFLBM.Columns.Add("serialNumber", typeof(string));
            dtFLBM.Columns.Add("lb1", typeof(string));
            dtFLBM.Columns.Add("lb2", typeof(string));
            dtFLBM.Columns.Add("lb3", typeof(string));
            dtFLBM = db.Queryable<udi_qxfl>().OrderBy(it => it.serialNumber, OrderByType.Asc).ToDataTable();

            // The category dropdown shows four read-only columns in a 360×240 filterable grid. It
            // is fed by the udi_qxfl table sorted by serialNumber.
            this.uiComboDataGridView_FLBM.DataGridView.Init();
            this.uiComboDataGridView_FLBM.ItemSize = new System.Drawing.Size(360, 240);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("分类编码", "serialNumber", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("一类", "lb1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("二类", "lb2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.AddColumn("三类", "lb3", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiComboDataGridView_FLBM.DataGridView.ReadOnly = true;
            this.uiComboDataGridView_FLBM.ShowFilter = true;
            this.uiComboDataGridView_FLBM.DataGridView.DataSource = dtFLBM;

            // From this point, the body-code and quantity handlers react to user changes.
            isFirstPostBack = false;
        }

        /// <summary>
        /// Stays true until Load finishes, so events raised while the bindings are being set up do
        /// not open a generator or release codes.
        /// </summary>
        private bool isFirstPostBack = true;

        bool isGened = false;

        /// <summary>
        /// Holds the category rows shown in the FLBM dropdown grid, set during Load.
        /// </summary>
        DataTable dtFLBM = new DataTable();

        /// <summary>
        /// Builds the minimum-sales-unit DI for a new record. It validates the three parts, checks
        /// they reach 13 digits, asks GenDIUtility for the check digit and refuses a DI that
        /// already exists. On success it stores the DI in the entity. Any failure only shows a tip
        /// and leaves the entity unchanged.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                //新增DI时生成校验位并检查DI是否已经存在
                udi_di_gen tmp = new udi_di_gen()
                {
                    BZZSF = uiTextBox_bzbsf.Text.ToInt(),
                    CSDM = uiTextBox_csdm.Text.ToString(),
                    XMDM = uiTextBox_xmdm.Text.ToString()
                };

                // Validation errors from the three parts are caught below as ValidationException
                // and reported with a "-" separator.
                tmp.Validate();
                // The three parts must total 13 digits so that the check digit makes 14. For
                // example, indicator "0" (1) plus a 7-digit company code plus a 5-digit item code
                // gives 13.
                if ((tmp.BZZSF.ToString().Length + tmp.CSDM.ToString().Length + tmp.XMDM.ToString().Length) != 13)
                {
                    throw new Exception("DI长度必须为14位，请检查商品项目代码位数.");
                }

                // This fails when the same indicator, company code and item code combination has
                // already been used.
                if (GenDIUtility.VerifyDIXMDM(tmp.BZZSF, tmp.CSDM, tmp.XMDM))
                {
                    int rkgh;
                    // GenDI returns the check digit through rkgh, which is shown in the
                    // check-digit box and appended as the last digit.
                    GenDIUtility.GenDI(tmp.BZZSF, tmp.CSDM, tmp.XMDM, out rkgh);
                    uiTextBox_jyw.Text = rkgh.ToString();
                    string newdi = tmp.BZZSF + tmp.CSDM + tmp.XMDM + rkgh.ToString();
                    // This second check catches a complete 14-digit DI already stored, even when
                    // the part combination passed the check above.
                    if (GenDIUtility.CheckDI(newdi))
                    {
                        throw new Exception("生成DI已存在");
                    }
                    // The DI text box is bound with OnPropertyChanged, so it is filled through the
                    // entity rather than by setting the control directly.
                    udi_Di.ZXXSDYCPBS = newdi;
                    isGened = true;
                }
                else
                {
                    throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");
                }
            }
            catch (ValidationException v)
            {
                this.ShowErrorTip("生成失败-" + v.Message, 1000, true);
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
        /// Saves the bound entity. It folds the checked carriers into BSZT, validates, and then
        /// stores the entity. Only when at least one row is affected does it replace the extension
        /// rows, set the DI status to 0, log the action, record the generated parts, write a page
        /// log, raise Refresh and close. Any exception keeps the form open with an error tip.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            try
            {
                //修改DI时无需改变，直接保存，其余字段验证
                {
                    #region 更新DI记录
                    // With no carrier checked, BSZT is left as it was rather than cleared.
                    if (this.uiCheckBoxGroup_BSZT.SelectedIndexes.Count > 0)
                    {
                        udi_Di.BSZT = string.Empty;
                        for (int i = 0; i < this.uiCheckBoxGroup_BSZT.SelectedIndexes.Count; i++)
                        {
                            udi_Di.BSZT += (uiCheckBoxGroup_BSZT.SelectedIndexes[i] + 1).ToString() + ",";
                        }
                        // Drops the trailing comma. For example, selected indexes [0, 2] build
                        // "1,3," and end as "1,3", which Load reads back as 1-based positions.
                        udi_Di.BSZT = udi_Di.BSZT.Substring(0, this.udi_Di.BSZT.Length - 1);
                    }
                    // The entity's Validate runs before the two checks below. Its
                    // ValidationException is reported with the "保存失败-" prefix.
                    udi_Di.Validate();
                    if (!udi_Di.CPBSFBRQ.HasValue)
                    {
                        throw new Exception("产品标识发布时间必填.");
                    }
                    // 0 is not a valid product-type value, since the list only offers 1 and 2.
                    if (udi_Di.CPLX == 0)
                    {
                        throw new Exception("产品类型必填.");
                    }
                    // This separate client closes its connection after each command, so the
                    // queries below each open their own connection.
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // Storageable saves the entity as an insert or an update. A count of zero is
                    // treated as a failure, and none of the follow-up writes happen.
                    if (db.Storageable<udi_di>(udi_Di).ExecuteCommand() > 0)
                    {
                        #region 操作DI拓展信息
                        // Deletes the existing extension rows for this DI before inserting fresh
                        // ones, so repeated saves do not pile up duplicate 法规依据 / 包装等级规则 entries.
                        GcmtbldatModule.GCM_Delete("DI拓展信息表", uiTextBox_ZXXSDYCPBS.Text, "法规依据", "包装等级规则",
                            "数据库仓位", "", "", "", "", "", "");
                        GcmtbldatModule.GCM_Insert2("DI拓展信息表", uiTextBox_ZXXSDYCPBS.Text, "DI",
                            "法规依据", uiTextBox1.Text, "包装等级规则", uiTextBox2.Text, "数据库仓位",
                            "", "", "", "", "", "", "", "", "", "", "", "", "");
                        #endregion
                        #region 更新DI状态为成功
                        // Status 0 is written for both an existing and a missing status row, so
                        // every saved DI ends with exactly one status entry set to 0.
                        var di = db.Queryable<udi_di_status>().Where(it => it.code == udi_Di.ZXXSDYCPBS).First();
                        if (di != null)
                        {
                            di.status = 0;
                            db.Storageable<udi_di_status>(di).ExecuteCommand();
                        }
                        else
                        {
                            db.Storageable<udi_di_status>(new udi_di_status()
                            {
                                code = udi_Di.ZXXSDYCPBS,
                                status = 0
                            }).ExecuteCommand();
                        }
                        #endregion
                        #region 记录edit日志
                        // The "新建" action entry is written only when udi_Di.id is still 0 at this
                        // point.
                        if (udi_Di.id == 0)
                        {
                            ActionLog.CreateActionLog(udi_Di.ZXXSDYCPBS, "新建");
                        }
                        #endregion
                        // Records the indicator, company code and item code taken from the text
                        // boxes, for the duplicate checks used when generating later DIs.
                        GenDIUtility.InsertGenDI(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text.ToString(), uiTextBox_xmdm.Text.ToString());
                        this.ShowSuccessTip("保存成功", 1000, true);

                        // The page-log detail is the DI prefixed with "DI". The user comes from
                        // the UserName app setting, and the machine is identified by
                        // AttributeModule.getDiskId.
                        var resultstr = "DI" + udi_Di.ZXXSDYCPBS;
                        var diskId = AttributeModule.getDiskId();
                        // 记录界面操作日志
                        db.Insertable<udi_log>(new udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = diskId,
                            detail = resultstr
                        }).ExecuteCommand();

                        // Subscribers are notified only after every write has succeeded, and then
                        // the form closes.
                        Refresh?.Invoke();
                        this.Close();
                    }
                    else
                    {
                        this.ShowErrorTip("保存失败", 1000, true);
                    }
                    #endregion
                }
            }
            catch (ValidationException v)
            {
                this.ShowErrorTip("保存失败-" + v.Message, 1000, true);
            }
            catch (Exception ex)
            {
                this.ShowErrorTip("保存失败" + ex.Message, 1000, true);
            }
        }

        /// <summary>
        /// Turns the grid row picked in the category dropdown into its 分类编码 cell text. The bound
        /// FLBM field then takes that code instead of the row object.
        /// </summary>
        private void uiComboDataGridView_FLBM_ValueChanged(object sender, object value)
        {
            // Cleared first, so a value that is not a grid row leaves the field empty rather than
            // stale.
            this.uiComboDataGridView_FLBM.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = ((DataGridViewRow)value);
                this.uiComboDataGridView_FLBM.Text = row.Cells["分类编码"].Value.ToString();
            }
        }

        /// <summary>
        /// "是" enables the body-code consistency combo. Any other choice disables it and clears the
        /// stored answer, so a product without a body mark saves no consistency value.
        /// </summary>
        private void uiComboBox_SFYBTZJBS_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item selectItem = (combobox_Item)(this.uiComboBox_SFYBTZJBS).SelectedItem;
            if (selectItem != null)
            {
                if (selectItem.displaymember == "是")
                {
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Enabled = true;
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.StyleCustomMode = true;
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.FillColor = System.Drawing.Color.MistyRose;
                }
                else
                {
                    this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Enabled = false;
                    udi_Di.BTCPBSYZXXSDYCPBSSFYZ = null;
                }
            }
        }

        /// <summary>
        /// One generator instance serves both the body code and the use-unit code. While it is
        /// open, a body-code request does not create another one or subscribe another handler; a
        /// use-unit request from the quantity field or the label closes it and opens a new one.
        /// </summary>
        UDI_GenForm udi_GenForm;

        /// <summary>
        /// Handles the answer to whether the body code matches the DI. "否" opens a generator whose
        /// result becomes BTCPBS. "是" releases any body code already issued and clears it. Both
        /// branches need a DI first and do nothing during Load.
        /// </summary>
        private void uiComboBox_BTCPBSYZXXSDYCPBSSFYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFirstPostBack)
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
                combobox_Item selectItem = (combobox_Item)(this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ).SelectedItem;
                if (selectItem != null)
                {
                    if (selectItem.displaymember == "否")
                    {
                        this.uiTextBox_BTCPBS.Enabled = false;

                        // A generator that is still alive is reused, so repeated "否" selections do
                        // not add a second handler that would write BTCPBS twice.
                        if (udi_GenForm == null || udi_GenForm.IsDisposed)
                        {
                            udi_GenForm = new UDI_GenForm();
                            udi_GenForm.TranslateValueEvent += (text) =>
                            {
                                udi_Di.BTCPBS = text.ToString();
                            };
                            this.udi_GenForm.Show();
                        }

                    }
                    else
                    {
                        // The body-code box stays disabled in both branches, so BTCPBS changes
                        // only through the generator callback or this clearing.
                        this.uiTextBox_BTCPBS.Enabled = false;
                        if (!udi_Di.BTCPBS.IsNullOrEmpty())
                        {
                            // Hands the stored code back to GenDIUtility. The indicator is the
                            // first digit, and the item code starts after the company code and is
                            // 12 minus the company-code length long. For example, with a 7-digit
                            // company code, it is the 5 digits from index 8, before the check
                            // digit.
                            GenDIUtility.RecoverDI(udi_Di.BTCPBS.Substring(0, 1).ToInt(), this.uiTextBox_csdm.Text.ToString(), udi_Di.BTCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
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

        /// <summary>
        /// "否" enables the registration-code box for manual entry. "是" disables it and clears
        /// ZCBACPBS, because the DI itself then serves as the registration code.
        /// </summary>
        private void uiComboBox_SFYZCBAYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item selectItem = (combobox_Item)(this.uiComboBox_SFYZCBAYZ).SelectedItem;
            if (selectItem != null)
            {
                if (selectItem.displaymember == "否")
                {
                    this.uiTextBox_ZCBACPBS.Enabled = true;
                    this.uiTextBox_ZCBACPBS.StyleCustomMode = true;
                    this.uiTextBox_ZCBACPBS.FillColor = System.Drawing.Color.MistyRose;
                }
                else
                {
                    this.uiTextBox_ZCBACPBS.Enabled = false;
                    udi_Di.ZCBACPBS = null;
                }
            }
        }

        /// <summary>
        /// "是" enables the sterilization-method box. "否" disables it and clears MJFS, so no method
        /// is saved for items that are not sterilized before use.
        /// </summary>
        private void uiComboBox_SYQSFXYJXMJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item selectItem = (combobox_Item)(this.uiComboBox_SYQSFXYJXMJ).SelectedItem;
            if (selectItem != null)
            {
                if (selectItem.displaymember == "是")
                {
                    this.uiTextBox_MJFS.Enabled = true;
                    this.uiTextBox_MJFS.StyleCustomMode = true;
                    this.uiTextBox_MJFS.FillColor = System.Drawing.Color.MistyRose;
                }
                else
                {
                    this.uiTextBox_MJFS.Enabled = false;
                    udi_Di.MJFS = null;
                }
            }
        }

        /// <summary>
        /// Acts only on Enter in the quantity box. It normalizes the count, releases any use-unit
        /// code already issued, and for more than one unit opens a fresh generator whose result
        /// becomes SYDYCPBS. It needs a DI and does nothing during Load.
        /// </summary>
        private void uiTextBox_ZXXSDYZSYDYDSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    if (isFirstPostBack)
                    {
                        return;
                    }
                    if (udi_Di.ZXXSDYCPBS.IsNullOrEmpty())
                    {
                        this.ShowErrorTip("请先维护最小销售单元产品标识！", 1000, true);
                        return;
                    }
                    // The typed text is parsed and written to the entity directly, because this
                    // binding uses the default update mode, which would only push it on
                    // validation.
                    int x = uiTextBox_ZXXSDYZSYDYDSL.Text.ToInt();
                    udi_Di.ZXXSDYZSYDYDSL = x;
                    // A zero or negative count is reset to 1 and handled like a single unit: the
                    // use-unit code is released and emptied.
                    if (x <= 0)
                    {
                        this.udi_Di.ZXXSDYZSYDYDSL = 1;
                        if (!udi_Di.SYDYCPBS.IsNullOrEmpty())
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(), this.uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
                        }
                        udi_Di.SYDYCPBS = string.Empty;
                    }
                    else if (x == 1)
                    {
                        this.uiTextBox_SYDYCPBS.Enabled = false;
                        if (!udi_Di.SYDYCPBS.IsNullOrEmpty())
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(), this.uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
                        }
                        udi_Di.SYDYCPBS = string.Empty;
                    }
                    else if (x > 1)
                    {
                        // More than one unit needs its own use-unit code. The previous one is
                        // released first, so each Enter leaves at most one code issued.
                        this.uiTextBox_SYDYCPBS.Enabled = true;
                        if (!udi_Di.SYDYCPBS.IsNullOrEmpty())
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(), this.uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
                        }
                        // Unlike the body-code handler, this always closes a live generator and
                        // opens a new one, so only the latest window writes SYDYCPBS.
                        if (udi_GenForm != null && !udi_GenForm.IsDisposed)
                        {
                            udi_GenForm.Close();
                        }
                        {
                            udi_GenForm = new UDI_GenForm();
                            udi_GenForm.TranslateValueEvent += (text) =>
                            {
                                udi_Di.SYDYCPBS = text.ToString();
                            };
                            this.udi_GenForm.Show();
                        }
                        this.uiTextBox_SYDYCPBS.Enabled = false;
                    }
                    if (x <= 0 || x == 1)
                    {
                        if (!udi_Di.SYDYCPBS.IsNullOrEmpty())
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(), this.uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
                        }
                    }

                    // Marks Enter as consumed so the text box does not process it further. This is
                    // reached only when no early return or exception occurred.
                    e.Handled = true;
                }
                catch (Exception ex)
                {
                    this.ShowErrorTip("保存失败" + ex.Message, 1000, true);
                }
            }
        }

        private void uiTextBox_ZXXSDYZSYDYDSL_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the item code numeric by dropping the last character whenever the text stops being
        /// all digits. For example, "123a" becomes "123", and setting Text re-enters this handler
        /// to check again. Empty text is skipped.
        /// </summary>
        private void uiTextBox_xmdm_TextChanged(object sender, EventArgs e)
        {
            if (this.uiTextBox_xmdm.Text.ToString().Length > 0)
            {
                Regex reg = new Regex("^[0-9]+$");
                if (!reg.Match(this.uiTextBox_xmdm.Text.ToString()).Success)
                {
                    this.uiTextBox_xmdm.Text = this.uiTextBox_xmdm.Text.ToString().Substring(0, this.uiTextBox_xmdm.Text.ToString().Length - 1);
                    this.ShowErrorTip("请输入数字", 1000, true);
                }
            }
        }

        /// <summary>
        /// Every change of packaging indicator regenerates the item code from the indicator and
        /// company code, replacing whatever was typed in the item-code box.
        /// </summary>
        private void uiTextBox_bzbsf_TextChanged(object sender, EventArgs e)
        {
            this.uiTextBox_xmdm.Text = GenDIUtility.GetDIXMDM(this.uiTextBox_bzbsf.Text.ToInt(), this.uiTextBox_csdm.Text.ToString());
        }

        /// <summary>
        /// Double-clicking the use-unit label lets a single-unit product get a use-unit code
        /// anyway. It needs a DI and works only when the quantity text is exactly "1", since larger
        /// counts are handled by Enter in the quantity box.
        /// </summary>
        private void uiLabel7_DoubleClick(object sender, EventArgs e)
        {
            if (udi_Di.ZXXSDYCPBS.IsNullOrEmpty())
            {
                this.ShowErrorTip("请先维护最小销售单元产品标识！", 1000, true);
                return;
            }
            if (this.uiTextBox_ZXXSDYZSYDYDSL.Text != "1")
            {
                return;
            }
            // The previous use-unit code is released and any open generator is replaced before a
            // new one is opened, the same sequence the quantity handler uses.
            this.uiTextBox_SYDYCPBS.Enabled = true;
            if (!udi_Di.SYDYCPBS.IsNullOrEmpty())
            {
                GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(), this.uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(this.uiTextBox_csdm.Text.ToString().Length + 1, 14 - this.uiTextBox_csdm.Text.ToString().Length - 2));
            }
            if (udi_GenForm != null && !udi_GenForm.IsDisposed)
            {
                udi_GenForm.Close();
            }
            {
                udi_GenForm = new UDI_GenForm();
                udi_GenForm.TranslateValueEvent += (text) =>
                {
                    udi_Di.SYDYCPBS = text.ToString();
                };
                this.udi_GenForm.Show();
            }
            // The box is disabled again right after opening the generator, so SYDYCPBS arrives
            // only through the generator's TranslateValueEvent.
            this.uiTextBox_SYDYCPBS.Enabled = false;
        }
    }
}

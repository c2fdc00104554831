/*
 * Shows one product identifier record as a form the user views but does not edit, selected by the
 * public di field. On Load the handler looks up udi_di by its ZXXSDYCPBS column through a MySQL
 * SqlSugarClient whose connection string comes from the udi_cer_company_sqlconnection app setting.
 * If no row matches, it reads udi_download_di instead and passes control to ShowDownloadedDi.
 * ShowSavedDi fills the combo box option lists, ticks the status check boxes, binds the field
 * controls to the found udi_di object and disables the children of the six table layout panels. It
 * then loads up to three package, storage and clinical rows from their own tables into fixed grids
 * of text boxes. With IsAutoCloseConnection on, the client opens and closes a connection around
 * each query, so the form holds no open connection between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Configuration;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;
using Newtonsoft.Json;
using HZH_Controls.Controls;
using Entitys;

namespace CYVEZO.Forms {
    public partial class DI_Origin_View : UIForm {
        /// <summary>
        /// Value compared with ZXXSDYCPBS in the Load lookups. Nothing reads it before the Load
        /// event, so a caller can assign it after construction as long as it does so before the
        /// form is shown. The package, storage and clinical queries are keyed by the found row's
        /// ZXXSDYCPBS rather than by this field.
        /// </summary>
        public string di;
        /// <summary>
        /// Designer controls. Most carry the suffix of the udi_di property that ShowSavedDi binds
        /// them to. The PKG, STR and DCL boxes are not bound; ShowSavedDi fills them by hand from
        /// separate queries.
        /// </summary>
        public UITextBox uiTextBox_ZXXSDYZSYDYDSL;
        public UILabel uiLabel7;
        public UITextBox uiTextBox_SYDYCPBS;
        public UITextBox uiTextBox_CPBSBMTXMC;
        public UIComboBox uiComboBox_SFYBTZJBS;
        public UIComboBox uiComboBox_BTCPBSYZXXSDYCPBSSFYZ;
        public UITextBox uiTextBox_BTCPBS;
        public UICheckBoxGroup uiCheckBoxGroup_BSZT;
        public UIComboBox uiComboBox_SFYZCBAYZ;
        public UITextBox uiTextBox_ZCBACPBS;
        public UIDatePicker uiDatePicker_CPBSFBRQ;
        public UITextBox uiTextBox_CPMCTYMC;
        public UILabel uiLabel16;
        public UITextBox uiTextBox_SPMC;
        public UITextBox uiTextBox_GGXH;
        public UIComboBox uiComboBox_SFWBLZTLCP;
        public UITextBox uiTextBox_CPMS;
        public UITextBox uiTextBox_CPHHHBH;
        public UIComboBox uiComboBox_CPLX;
        public UITextBox uiTextBox_YFLBM;
        public UITextBox uiTextBox_YLQXZCRBARMC;
        public UITextBox uiTextBox_YLQXZCRBARYWMC;
        public UILabel uiLabel26;
        public UITextBox uiTextBox_TYSHXYDM;
        public UIComboBox uiComboBox_HCHZSB;
        public UIComboBox uiComboBox_SFBJWYCXSY;
        public UITextBox uiTextBox_ZDCFSYCS;
        public UIComboBox uiComboBox_SFWWJBZ;
        public UIComboBox uiComboBox_SYQSFXYJXMJ;
        public UITextBox uiTextBox_MJFS;
        public UITextBox uiTextBox_YBBM;
        public UIComboBox uiComboBox_CGZMRAQXGXX;
        public UITextBox uiTextBox_TSCCHCZTJ;
        public UITextBox uiTextBox_TSCCSM;
        public UIComboBox uiComboBox_SCBSSFBHPH;
        public UIComboBox uiComboBox_SCBSSFBHXLH;
        public UIComboBox uiComboBox_SCBSSFBHSCRQ;
        public UIComboBox uiComboBox_SCBSSFBHSXRQ;
        public UITextBox uiTextBox_QTXXDWZLJ;
        public UIDatePicker uiDatePicker_TSRQ;
        public UIComboDataGridView uiComboDataGridView_FLBM;
        public UIComboBox uiTextBox_ZCZBHHZBAPZBH;
        public UITableLayoutPanel uiTableLayoutPanel1;
        public UCPanelTitle ucPanelTitle1;
        public UIPanel uiPanel1;
        public UITextBox uiTextBox_bzbsf;
        public UITextBox uiTextBox_csdm;
        public UITextBox uiTextBox_xmdm;
        public UITextBox uiTextBox_jyw;
        public UIPanel uiPanel2;
        public UILabel uiLabel11;
        public UILabel uiLabel13;
        public UCPanelTitle ucPanelTitle2;
        public UITableLayoutPanel uiTableLayoutPanel2;
        public UCPanelTitle ucPanelTitle3;
        public UITableLayoutPanel uiTableLayoutPanel3;
        public UCPanelTitle ucPanelTitle5;
        public UITableLayoutPanel uiTableLayoutPanel5;
        public UCPanelTitle ucPanelTitle6;
        public UITableLayoutPanel uiTableLayoutPanel6;
        public UITextBox uiTextBox_ZXXSDYCPBS;
        public UILabel uiLabel5;
        public UILabel uiLabel14;
        public UILabel uiLabel12;
        public UILabel uiLabel9;
        public UILabel uiLabel8;
        public UILabel uiLabel6;
        public UILabel uiLabel1;
        public UILabel uiLabel10;
        public UILabel uiLabel27;
        public UILabel uiLabel15;
        public UILabel uiLabel17;
        public UILabel uiLabel19;
        public UILabel uiLabel18;
        public UILabel uiLabel21;
        public UILabel uiLabel34;
        public UILabel uiLabel31;
        public UILabel uiLabel29;
        public UILabel uiLabel35;
        public UILabel uiLabel33;
        public UILabel uiLabel24;
        public UILabel uiLabel20;
        public UILabel uiLabel43;
        public UILabel uiLabel23;
        public UILabel uiLabel22;
        public UILabel uiLabel25;
        public UILabel uiLabel2;
        public UILabel uiLabel30;
        public UILabel uiLabel32;
        public UILabel uiLabel42;
        public UILabel uiLabel38;
        public UILabel uiLabel39;
        public UILabel uiLabel40;
        public UILabel uiLabel41;
        public UILabel uiLabel36;
        public UILabel uiLabel37;
        public UILabel uiLabel44;
        public UITextBox uiTextBox_BGSM;
        public UIPanel uiPanel3;
        public UCPanelTitle ucPanelTitle4;
        public UITableLayoutPanel uiTableLayoutPanel4;
        public UIPanel uiPanel6;
        /// <summary>
        /// PKG boxes are named PKG&lt;row&gt;&lt;column&gt;. Row n takes the n-th
        /// udi_di_devicepackage result, and columns 1 to 4 hold BZCPBS, CPBZJB, BZNHXYJCPBSSL and
        /// BZNHXYJBZCPBS.
        /// </summary>
        public UITextBox PKG34;
        public UIPanel uiPanel5;
        public UITextBox PKG24;
        public UIPanel uiPanel4;
        public UITextBox PKG14;
        public UITextBox PKG33;
        public UITextBox PKG32;
        public UITextBox PKG31;
        public UITextBox PKG23;
        public UITextBox PKG22;
        public UITextBox PKG21;
        public UITextBox PKG13;
        public UITextBox PKG12;
        public UITextBox PKG11;
        public UILabel uiLabel45;
        public UILabel uiLabel28;
        public UILabel uiLabel4;
        public UILabel uiLabel3;
        public UILabel uiLabel49;
        public UILabel uiLabel47;
        public UILabel uiLabel46;
        /// <summary>
        /// STR boxes follow the same row and column scheme for udi_di_devicestorage results, with
        /// columns 1 to 4 holding CCHCZTJ, ZDZ, ZGZ and JLDW.
        /// </summary>
        public UITextBox STR22;
        public UITextBox STR21;
        public UITextBox STR13;
        public UITextBox STR12;
        public UITextBox STR11;
        public UITextBox STR33;
        public UITextBox STR32;
        public UITextBox STR31;
        public UITextBox STR23;
        public UILabel uiLabel51;
        public UILabel uiLabel50;
        public UILabel uiLabel48;
        /// <summary>
        /// DCL boxes follow the same row and column scheme for udi_di_deviceclinical results, with
        /// columns 1 to 3 holding LCSYCCLX, CCZ and CCDW.
        /// </summary>
        public UITextBox DCL32;
        public UITextBox DCL31;
        public UITextBox DCL22;
        public UITextBox DCL21;
        public UITextBox DCL12;
        public UITextBox DCL11;
        public UIPanel uiPanel9;
        public UITextBox STR34;
        public UIPanel uiPanel8;
        public UITextBox STR24;
        public UIPanel uiPanel7;
        public UITextBox STR14;
        public UIPanel uiPanel10;
        public UITextBox DCL13;
        public UIPanel uiPanel12;
        public UITextBox DCL33;
        public UIPanel uiPanel11;
        public UITextBox DCL23;

        /// <summary>
        /// Only builds the controls and wires the Load handler. No query runs here, which is what
        /// lets a caller set di between construction and Show.
        /// </summary>
        public DI_Origin_View() {
            InitializeComponent();
            this.Load +=new EventHandler(DI_Origin_View_Load);
        }
        /// <summary>
        /// Holds the udi_di row that the bindings below read from. ShowSavedDi dereferences it without
        /// a null check, so it is only called when the lookup found a row.
        /// </summary>
        private udi_di udi_Di { get; set; }
        /// <summary>
        /// Fallback row read from udi_download_di. It is assigned only when no udi_di row matches
        /// di, and ShowSavedDi never reads it.
        /// </summary>
        private udi_download_di udi_Download_Di { get; set; }
        /// <summary>
        /// MYSQL 数据库
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字串
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true//自动释放
        });
        private System.ComponentModel.IContainer components = null;
        private void DI_Origin_View_Load(object sender,EventArgs e) {

            // The branch below treats a null result from First as "no saved row". This lookup runs
            // only once per form, when Load fires.
            udi_Di = db.Queryable<udi_di>().Where(it=>it.ZXXSDYCPBS==di).First();
            // A saved udi_di row takes precedence over the download table. A record present in
            // both tables is therefore shown from udi_di, and udi_download_di is queried only when
            // the first lookup comes back empty.
            if (udi_Di==null) {
                udi_Download_Di = db.Queryable<udi_download_di>().Where(it => it.ZXXSDYCPBS == di).First();
                ShowDownloadedDi();
            } else ShowSavedDi();
        }

        private void ShowSavedDi() {
            #region 加载的组件
            // Yes/no options mapped to 1/0. This single list instance is the data source for
            // eleven combo boxes, each later bound through SelectedValue to a udi_di flag
            // property.
            List<combobox_Item> list1 = new List<combobox_Item> {
                    new combobox_Item() { displaymember = "是", valuemember = 1 },
                    new combobox_Item() { displaymember = "否", valuemember = 0 },
                };
            // ValueMember and DisplayMember name the combobox_Item properties. SelectedValue then
            // carries the int valuemember, and that is the value the SelectedValue bindings below
            // exchange with udi_Di.
            uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            uiComboBox_SFYBTZJBS.DataSource = list1;

            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = list1;



            uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            uiComboBox_SFYZCBAYZ.DataSource = list1;

            uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            uiComboBox_SFWBLZTLCP.DataSource = list1;

            uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            uiComboBox_SFBJWYCXSY.DataSource = list1;

            uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            uiComboBox_SFWWJBZ.DataSource = list1;

            uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            uiComboBox_SYQSFXYJXMJ.DataSource = list1;

            uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHPH.DataSource = list1;

            uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHXLH.DataSource = list1;

            uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSCRQ.DataSource = list1;

            uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            uiComboBox_SCBSSFBHSXRQ.DataSource = list1;



            // Product type options numbered from 1: value 1 shows 器械 and value 2 shows 体外诊断试剂, for
            // the CPLX property.
            List<combobox_Item> list2 = new List<combobox_Item> {
                new combobox_Item() { displaymember = "器械", valuemember = 1 },
                new combobox_Item() { displaymember = "体外诊断试剂", valuemember = 2 },
            };
            uiComboBox_CPLX.ValueMember = "valuemember";
            uiComboBox_CPLX.DisplayMember = "displaymember";
            uiComboBox_CPLX.DataSource = list2;



            // Options numbered from 0 for HCHZSB. A stored 0 selects 耗材 and a stored 1 selects 设备.
            List<combobox_Item> list3 = new List<combobox_Item> {
                new combobox_Item() { displaymember = "耗材", valuemember = 0 },
                new combobox_Item() { displaymember = "设备", valuemember = 1 },
            };
            uiComboBox_HCHZSB.ValueMember = "valuemember";
            uiComboBox_HCHZSB.DisplayMember = "displaymember";
            uiComboBox_HCHZSB.DataSource = list3;


            // Four MR safety options with values 0 to 3 for CGZMRAQXGXX. A stored 2, for example,
            // selects 不安全.
            List<combobox_Item> list4 = new List<combobox_Item> {
                new combobox_Item() { displaymember = "安全", valuemember = 0 },
                new combobox_Item() { displaymember = "条件安全", valuemember = 1 },
                new combobox_Item() { displaymember = "不安全", valuemember = 2 },
                new combobox_Item() { displaymember = "说明书或标签上面不包括MR安全信息", valuemember = 3 },
            };
            uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            uiComboBox_CGZMRAQXGXX.DataSource = list4;

            #endregion

            #region 加载数据
            // Only a row with a positive id gets its BSZT status boxes ticked. For any other id,
            // the change description box BGSM is disabled instead.
            if (udi_Di.id > 0) {
                if (udi_Di.BSZT != null) {
                    // BSZT holds 1-based positions separated by commas. For example, "1,3" checks
                    // Controls[0] and Controls[2] of the group. Each entry is used directly as an
                    // index and the control is cast to UICheckBox, so it must name a position
                    // within the group's controls.
                    List<string> BSZT_List = udi_Di.BSZT.Split(',').ToList();
                    if (BSZT_List != null && BSZT_List.Count > 0) {
                        foreach (var item in BSZT_List) {
                            ((UICheckBox)uiCheckBoxGroup_BSZT.Controls[item.ToInt() - 1]).Checked = true;
                        }
                    }
                }
            } else {
                uiTextBox_BGSM.Enabled = false;
            }
            #endregion

            #region 数据绑定
            // Text bindings copy the current udi_Di property values into the boxes as each binding
            // is added. The bindings therefore need udi_Di to be non-null at this point.
            this.uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text",udi_Di,"ZXXSDYCPBS");
            this.uiTextBox_CPBSBMTXMC.DataBindings.Add("Text",udi_Di,"CPBSBMTXMC");
            this.uiTextBox_SYDYCPBS.DataBindings.Add("Text",udi_Di,"SYDYCPBS");
            this.uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text",udi_Di,"ZXXSDYZSYDYDSL");
            // formattingEnabled lets the binding convert between the udi_di property type and the
            // int valuemember. OnPropertyChanged writes a new selection back into udi_Di as soon
            // as it changes, without waiting for validation.
            this.uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue",udi_Di,"SFYBTZJBS",true,DataSourceUpdateMode.OnPropertyChanged);
          
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue",udi_Di,"BTCPBSYZXXSDYCPBSSFYZ",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_BTCPBS.DataBindings.Add("Text",udi_Di,"BTCPBS");

            this.uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue",udi_Di,"SFYZCBAYZ",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZCBACPBS.DataBindings.Add("Text",udi_Di,"ZCBACPBS");
            // Dates are shown through the picker's Text as year-month-day with hyphens. A null
            // source value is formatted with no substitute, because nullValue is passed as null.
            this.uiDatePicker_CPBSFBRQ.DataBindings.Add("Text",udi_Di,"CPBSFBRQ",true,DataSourceUpdateMode.OnPropertyChanged,null,"yyyy-MM-dd");
            this.uiTextBox_CPMCTYMC.DataBindings.Add("Text",udi_Di,"CPMCTYMC");
            this.uiTextBox_SPMC.DataBindings.Add("Text",udi_Di,"SPMC");
            this.uiTextBox_GGXH.DataBindings.Add("Text",udi_Di,"GGXH");
            this.uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue",udi_Di,"SFWBLZTLCP",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_CPMS.DataBindings.Add("Text",udi_Di,"CPMS");
            this.uiTextBox_CPHHHBH.DataBindings.Add("Text",udi_Di,"CPHHHBH");
            this.uiComboBox_CPLX.DataBindings.Add("SelectedValue",udi_Di,"CPLX",true,DataSourceUpdateMode.OnPropertyChanged);
            // The classification code is bound through the grid combo's Text, so it shows the
            // stored string itself rather than a value picked from a data source.
            this.uiComboDataGridView_FLBM.DataBindings.Add("Text",udi_Di,"FLBM",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_YFLBM.DataBindings.Add("Text",udi_Di,"YFLBM");
            this.uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text",udi_Di,"YLQXZCRBARMC");
            this.uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text",udi_Di,"YLQXZCRBARYWMC");
            this.uiTextBox_TYSHXYDM.DataBindings.Add("Text",udi_Di,"TYSHXYDM");
            // This combo is bound on Text rather than SelectedValue. It displays the stored
            // registration number string even though no option list is attached to it.
            this.uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text",udi_Di,"ZCZBHHZBAPZBH");
            this.uiComboBox_HCHZSB.DataBindings.Add("SelectedValue",udi_Di,"HCHZSB",true,DataSourceUpdateMode.OnPropertyChanged);

            this.uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue",udi_Di,"SFBJWYCXSY",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZDCFSYCS.DataBindings.Add("Text",udi_Di,"ZDCFSYCS");
            this.uiComboBox_SFWWJBZ.DataBindings.Add("SelectedValue",udi_Di,"SFWWJBZ",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SYQSFXYJXMJ.DataBindings.Add("SelectedValue",udi_Di,"SYQSFXYJXMJ",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_MJFS.DataBindings.Add("Text",udi_Di,"MJFS");
            this.uiTextBox_YBBM.DataBindings.Add("Text",udi_Di,"YBBM");
            this.uiComboBox_CGZMRAQXGXX.DataBindings.Add("SelectedValue",udi_Di,"CGZMRAQXGXX",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_TSCCHCZTJ.DataBindings.Add("Text",udi_Di,"TSCCHCZTJ");
            this.uiTextBox_TSCCSM.DataBindings.Add("Text",udi_Di,"TSCCSM");
            this.uiComboBox_SCBSSFBHPH.DataBindings.Add("SelectedValue",udi_Di,"SCBSSFBHPH",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHXLH.DataBindings.Add("SelectedValue",udi_Di,"SCBSSFBHXLH",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHSCRQ.DataBindings.Add("SelectedValue",udi_Di,"SCBSSFBHSCRQ",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHSXRQ.DataBindings.Add("SelectedValue",udi_Di,"SCBSSFBHSXRQ",true,DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_QTXXDWZLJ.DataBindings.Add("Text",udi_Di,"QTXXDWZLJ");

            // Same year-month-day format as the CPBSFBRQ picker above, applied to TSRQ.
            this.uiDatePicker_TSRQ.DataBindings.Add("Text",udi_Di,"TSRQ",true,DataSourceUpdateMode.OnPropertyChanged,null,"yyyy-MM-dd");
            // BGSM is bound even when it was disabled above for a non-positive id, so its stored
            // text still appears.
            this.uiTextBox_BGSM.DataBindings.Add("Text",udi_Di,"BGSM");
            #endregion

            #region 禁用
            // Disables each direct child of the first panel. Controls nested in a disabled child
            // also report themselves as disabled, because WinForms derives a control's Enabled
            // state from its parent.
            foreach (Control ct in uiTableLayoutPanel1.Controls) {
                ct.Enabled = false;
            }

            foreach (Control ct in uiTableLayoutPanel2.Controls) {
                ct.Enabled = false;
            }

            foreach (Control ct in uiTableLayoutPanel3.Controls) {
                ct.Enabled = false;
            }
            foreach (Control ct in uiTableLayoutPanel4.Controls) {
                ct.Enabled = false;
            }
            foreach (Control ct in uiTableLayoutPanel5.Controls) {
                ct.Enabled = false;
            }
            foreach (Control ct in uiTableLayoutPanel6.Controls) {
                ct.Enabled = false;
            }

            // This must run after the loops, which switch CPMS off if it is a direct child of one
            // of the panels. Turning it back on with ReadOnly set keeps the description box
            // interactive while its text cannot be edited.
            this.uiTextBox_CPMS.Enabled = true;
            this.uiTextBox_CPMS.ReadOnly = true; //只读不禁用
            #endregion

            #region 包装信息，存储信息，临床使用信息数据加载

            //包装信息
            List<udi_di_devicepackage> packageList = db.Queryable<udi_di_devicepackage>().Where(it => it.di== udi_Di.ZXXSDYCPBS).ToList();
            // Results are mapped by position into rows 1 to 3 of the PKG grid, in the order the
            // query returns them. With two results, rows 1 and 2 are filled and row 3 keeps
            // whatever text it already had; a fourth or later result is never shown.
            if (packageList.Count>0) {
                PKG11.Text = packageList[0].BZCPBS;
                PKG12.Text = packageList[0].CPBZJB;
                PKG13.Text = packageList[0].BZNHXYJCPBSSL.ToString();
                PKG14.Text = packageList[0].BZNHXYJBZCPBS;
            }
            // The second result, when present, fills row 2 of the PKG grid.
            if (packageList.Count > 1) {
                PKG21.Text = packageList[1].BZCPBS;
                PKG22.Text = packageList[1].CPBZJB;
                PKG23.Text = packageList[1].BZNHXYJCPBSSL.ToString();
                PKG24.Text = packageList[1].BZNHXYJBZCPBS;
            }
            // The third result, when present, fills row 3 of the PKG grid. Any further results are
            // ignored.
            if (packageList.Count > 2) {
                PKG31.Text = packageList[2].BZCPBS;
                PKG32.Text = packageList[2].CPBZJB;
                PKG33.Text = packageList[2].BZNHXYJCPBSSL.ToString();
                PKG34.Text = packageList[2].BZNHXYJBZCPBS;
            }


            //存储信息
            List<udi_di_devicestorage> storageList = db.Queryable<udi_di_devicestorage>().Where(it => it.di == udi_Di.ZXXSDYCPBS).ToList();
            // Storage rows use the same positional mapping into the STR grid. The numeric limits
            // ZDZ and ZGZ are turned into text with ToString before display.
            if (storageList.Count>0) {
                STR11.Text = storageList[0].CCHCZTJ;
                STR12.Text = storageList[0].ZDZ.ToString();
                STR13.Text = storageList[0].ZGZ.ToString();
                STR14.Text = storageList[0].JLDW;
            }
            // The second storage result, when present, fills row 2 of the STR grid.
            if (storageList.Count > 1) {
                STR21.Text = storageList[1].CCHCZTJ;
                STR22.Text = storageList[1].ZDZ.ToString();
                STR23.Text = storageList[1].ZGZ.ToString();
                STR24.Text = storageList[1].JLDW;
            }
            // The third storage result, when present, fills row 3 of the STR grid, and any later
            // ones are dropped.
            if (storageList.Count > 2) {
                STR31.Text = storageList[2].CCHCZTJ;
                STR32.Text = storageList[2].ZDZ.ToString();
                STR33.Text = storageList[2].ZGZ.ToString();
                STR34.Text = storageList[2].JLDW;
            }
            //临床使用信息
            List<udi_di_deviceclinical> clinicalList = db.Queryable<udi_di_deviceclinical>().Where(it => it.di == udi_Di.ZXXSDYCPBS).ToList();
            // Clinical rows fill the three-column DCL grid the same way, with CCZ converted with
            // ToString. With no clinical rows, every DCL box keeps its existing text.
            if (clinicalList.Count>0) {
                DCL11.Text = clinicalList[0].LCSYCCLX;
                DCL12.Text = clinicalList[0].CCZ.ToString();
                DCL13.Text = clinicalList[0].CCDW;
            }
            // The second clinical result, when present, fills row 2 of the DCL grid.
            if (clinicalList.Count > 1) {
                DCL21.Text = clinicalList[1].LCSYCCLX;
                DCL22.Text = clinicalList[1].CCZ.ToString();
                DCL23.Text = clinicalList[1].CCDW;
            }
            // The third clinical result, when present, fills row 3 of the DCL grid. Results past
            // the third are not displayed.
            if (clinicalList.Count > 2) {
                DCL31.Text = clinicalList[2].LCSYCCLX;
                DCL32.Text = clinicalList[2].CCZ.ToString();
                DCL33.Text = clinicalList[2].CCDW;
            }
            #endregion

        }
    }
}

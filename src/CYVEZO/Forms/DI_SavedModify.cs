/*
 * Edits one udi_di record, keyed by ZXXSDYCPBS, on a form whose controls are data-bound to a
 * single in-memory object. The constructor records the key. Load fills the fixed drop-down lists,
 * re-reads the full row from MySQL through SqlSugar, binds every control to that object, tints a
 * set of fields and loads the classification grid. Save packs the carrier checkboxes into a comma
 * list, validates, compares against the stored row and writes inside a transaction. The
 * transaction commits only if UDIUpload.UDISaveUpdate also succeeds; a log row is then written,
 * and the Refresh event lets the opener reload. Two combo handlers enable or clear a dependent
 * text box from the yes/no choice.
 */
using ObjectsComparer;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class DI_SavedModify : UIForm
    {
        //父窗口的Delegate
        public delegate void RefreshDelegate();
        /// <summary>
        /// Raised near the end of the save handler, just before Close, both after a commit and
        /// after the branch where the store or upload returned false; exception paths return before
        /// reaching it, and Cancel never raises it.
        /// </summary>
        public event RefreshDelegate Refresh; //当保存成功时候有父窗口传递进来的一个方法。
        /// <summary>
        /// Every DataBindings.Add in Load captures the instance held here at that moment, so the
        /// database row must be assigned before the bindings are added. Load does this; the save
        /// handler and both combo handlers then read and write this same object.
        /// </summary>
        udi_di udi_Di { get; set; }

        /// <summary>
        /// The column setup in Load is superseded when the udi_qxfl query result is assigned to
        /// this field.
        /// </summary>
        DataTable dtFLBM = new DataTable();
        /// <summary>
        /// A non-empty di only seeds the key; the rest of the record is loaded in Load. Without a
        /// key the form starts from a fresh udi_di, which Load treats as new through its id test.
        /// </summary>
        public DI_SavedModify(string di)
        {
            InitializeComponent();
            // Hides the title-bar buttons, so the form is closed through the Cancel or Save
            // buttons.
            this.ControlBox = false;
            if (!StringEx.IsNullOrEmpty(di))
            {
                udi_Di = new udi_di();
                udi_Di.ZXXSDYCPBS = di;
            }
            else
            {
                udi_Di = new udi_di();
            }
            this.Load += DI_SingleCreate_Load;
        }

        private void DI_SingleCreate_Load(object sender, EventArgs e)
        {

            #region 初始化化下拉框
            // One shared list backs all eleven yes/no combos, mapping 是 to 1 and 否 to 0. The
            // SelectedValue bindings below move these integers into udi_di.
            List<combobox_Item> data = new List<combobox_Item>
            {
                new combobox_Item { displaymember = "是", valuemember = 1 },
                new combobox_Item { displaymember = "否", valuemember = 0 }
            };

            // ValueMember and DisplayMember are set before DataSource, so the combo binds to the
            // chosen properties from the start.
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

            // Product type uses 1 for 器械 and 2 for 体外诊断试剂, not the 0/1 scheme of the yes/no lists.
            List<combobox_Item> CPLX_data = new List<combobox_Item>
            {
                new combobox_Item { displaymember = "器械", valuemember = 1 },
                new combobox_Item { displaymember = "体外诊断试剂", valuemember = 2 }
            };

            uiComboBox_CPLX.ValueMember = "valuemember";
            uiComboBox_CPLX.DisplayMember = "displaymember";
            uiComboBox_CPLX.DataSource = CPLX_data;

            // The order here is 耗材 = 0 and 设备 = 1, so index 0 is not a "no" answer as it is in the
            // yes/no lists.
            List<combobox_Item> HCHZSB_data = new List<combobox_Item>
            {
                new combobox_Item { displaymember = "耗材", valuemember = 0 },
                new combobox_Item { displaymember = "设备", valuemember = 1 }
            };
            uiComboBox_HCHZSB.ValueMember = "valuemember";
            uiComboBox_HCHZSB.DisplayMember = "displaymember";
            uiComboBox_HCHZSB.DataSource = HCHZSB_data;

            // The four MR safety options are stored as 0 to 3, in list order.
            List<combobox_Item> CGZMRAQXGXX_data = new List<combobox_Item>
            {
                new combobox_Item { displaymember = "安全", valuemember = 0 },
                new combobox_Item { displaymember = "条件安全", valuemember = 1 },
                new combobox_Item { displaymember = "不安全", valuemember = 2 },
                new combobox_Item { displaymember = "说明书或标签上面不包括MR安全信息", valuemember = 3 }
            };
            uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            uiComboBox_CGZMRAQXGXX.DataSource = CGZMRAQXGXX_data;
            #endregion

            #region 数据库初始化
            // A new client is built on each load, reading the connection string from app settings;
            // auto-close is off.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字符串
                DbType = SqlSugar.DbType.MySql,//数据库类型
                IsAutoCloseConnection = false//不设成true要手动close
            });
            #endregion

            #region 数据绑定
            // Replaces the seeded object with the stored row so the bindings below show the saved
            // values. A row whose key matches is expected here.
            if (!StringEx.IsNullOrEmpty(udi_Di.ZXXSDYCPBS))
            {
                udi_Di = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == udi_Di.ZXXSDYCPBS).First();
            }

            // A positive id marks a stored record. Only then is the change-note box enabled and
            // tinted, because the save handler demands a note when id > 0. A new record gets a
            // disabled box.
            if (udi_Di.id > 0)
            {
                uiTextBox_BGSM.Enabled = true;
                uiTextBox_BGSM.StyleCustomMode = true;
                uiTextBox_BGSM.FillColor = Color.MistyRose;
                //更新数据
                if (udi_Di.BSZT != null)
                {

                    // BSZT holds 1-based positions separated by commas. For example, "1,3" checks
                    // controls 0 and 2 (一维码 and RFID). This mirrors the save handler, which writes
                    // index + 1.
                    var BSZT = udi_Di.BSZT.Split(',').ToList();
                    if (BSZT != null && BSZT.Count > 0)
                    { 
                        foreach (var s in BSZT) {

                            ((UICheckBox)uiCheckBoxGroup_BSZT.Controls[(s.ToInt(0) - 1)]).Checked = true;
                        }

                    }
                }
            }
            else
            {
                uiTextBox_BGSM.Enabled = false;
            }
            // Plain text bindings use the default update mode. Combos and date pickers pass
            // OnPropertyChanged, so the model changes as soon as the selection does, and dates
            // round-trip as yyyy-MM-dd.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Di, "ZXXSDYCPBS");
            uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", udi_Di, "ZXXSDYZSYDYDSL");

            uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", udi_Di, "CPBSBMTXMC");
            uiTextBox_SYDYCPBS.DataBindings.Add("Text", udi_Di, "SYDYCPBS");
            uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", udi_Di, "SFYBTZJBS", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", udi_Di, "BTCPBSYZXXSDYCPBSSFYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_BTCPBS.DataBindings.Add("Text", udi_Di, "BTCPBS");

            uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", udi_Di, "SFYZCBAYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_ZCBACPBS.DataBindings.Add("Text", udi_Di, "ZCBACPBS");
            uiDatePicker_CPBSFBRQ.DataBindings.Add("Text", udi_Di, "CPBSFBRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiTextBox_CPMCTYMC.DataBindings.Add("Text", udi_Di, "CPMCTYMC");
            uiTextBox_SPMC.DataBindings.Add("Text", udi_Di, "SPMC");
            uiTextBox_GGXH.DataBindings.Add("Text", udi_Di, "GGXH");

            uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue", udi_Di, "SFWBLZTLCP", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_CPMS.DataBindings.Add("Text", udi_Di, "CPMS");
            uiTextBox_CPHHHBH.DataBindings.Add("Text", udi_Di, "CPHHHBH");
            uiComboBox_CPLX.DataBindings.Add("SelectedValue", udi_Di, "CPLX", true, DataSourceUpdateMode.OnPropertyChanged);
            // The grid combo's Text carries the code that uiComboDataGridView_FLBM_ValueChanged
            // writes, and that code flows into FLBM.
            uiComboDataGridView_FLBM.DataBindings.Add("Text", udi_Di, "FLBM", true, DataSourceUpdateMode.OnPropertyChanged);
            uiTextBox_YFLBM.DataBindings.Add("Text", udi_Di, "YFLBM");
            uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text", udi_Di, "YLQXZCRBARMC");
            uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text", udi_Di, "YLQXZCRBARYWMC");
            uiTextBox_TYSHXYDM.DataBindings.Add("Text", udi_Di, "TYSHXYDM");
            uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", udi_Di, "ZCZBHHZBAPZBH");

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



            // Bound even when the box is disabled for a new record, so BGSM stays whatever the
            // model holds.
            uiTextBox_BGSM.DataBindings.Add("Text", udi_Di, "BGSM");

            // MistyRose marks a fixed group of fields. The same tint is applied to the change note
            // on stored records and to the boxes the combo handlers enable.
            uiTextBox_ZXXSDYCPBS.StyleCustomMode = true;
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

            //生产厂商信息

            udi_di_companycode udicc = db.Queryable<udi_di_companycode>().Where(it => it.isPrimary == true).First();
            //设置器械目录归属，创建一个空的datatable，再赋值进去

            dtFLBM.Columns.Add("serialNumber", typeof(string));
            dtFLBM.Columns.Add("lb1", typeof(string));
            dtFLBM.Columns.Add("lb2", typeof(string));
            dtFLBM.Columns.Add("lb3", typeof(string));
            // The grid columns added below bind by the names serialNumber, lb1, lb2 and lb3, so
            // the queried table must expose those columns.
            dtFLBM = db.Queryable<udi_qxfl>().ToDataTable();
            // Init comes first, then the columns, and the data source last, so rows are shown
            // through the declared read-only columns. The drop-down is 360 by 240 and can be
            // filtered.
            uiComboDataGridView_FLBM.DataGridView.Init();
            uiComboDataGridView_FLBM.ItemSize = new System.Drawing.Size(360, 240);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("分类编码", "serialNumber", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("一类", "lb1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("二类", "lb2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView_FLBM.DataGridView.AddColumn("三类", "lb3", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView_FLBM.DataGridView.ReadOnly = true;
            uiComboDataGridView_FLBM.ShowFilter = true;
            uiComboDataGridView_FLBM.DataGridView.DataSource = dtFLBM;
        }

        /// <summary>
        /// Closes without saving and without raising Refresh.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Save flow: build BSZT, validate, refuse unchanged data or a missing change note, store
        /// and upload inside one transaction, then commit and log, or roll back.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            #region 初始化数据库连接
            // A separate client per click. Its transaction opens before the try, so every catch
            // below has a transaction to roll back.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字符串
                DbType = SqlSugar.DbType.MySql,//数据库类型
                IsAutoCloseConnection = false//不设成true要手动close
            });
            #endregion
            #region 事务
            db.BeginTran();
            #endregion

            try
            {
                #region 获取实体数据
                #region 标识
                // BSZT is rebuilt only when at least one box is checked; otherwise the loaded
                // value is kept. For example, SelectedIndexes [0, 2] builds "1,3," and the
                // trailing comma is then cut, leaving "1,3".
                if (uiCheckBoxGroup_BSZT.SelectedIndexes.Count > 0)
                {
                    udi_Di.BSZT = string.Empty;
                    for (int i = 0; i < uiCheckBoxGroup_BSZT.SelectedIndexes.Count; i++)
                    {
                        udi_Di.BSZT += (uiCheckBoxGroup_BSZT.SelectedIndexes[i] + 1).ToString() + ",";
                    }
                    udi_Di.BSZT = udi_Di.BSZT.Substring(0, udi_Di.BSZT.Length - 1);
                }
                #endregion

                // Any exception thrown here is caught below, rolls back and is shown to the user.
                udi_Di.Validate();
                #region 数据修改方法
                // Read before storing. It serves both as the baseline for the comparison and as
                // the row written back when the store or upload fails.
                udi_di oldData = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == udi_Di.ZXXSDYCPBS).First();
                ObjectsComparer.Comparer<udi_di> comparer = new ObjectsComparer.Comparer<udi_di>();
                IEnumerable<Difference> differences;
                // ObjectsComparer compares the two objects member by member. Equality is reported
                // through a plain Exception, so it reaches the general catch and shows as 保存失败-
                // followed by the message.
                bool isEqual = comparer.Compare(oldData, udi_Di, out differences);
                if (isEqual)
                {
                    throw new Exception("未进行信息更改，不需要上传");
                }
                // Runs after the equality test, so an unchanged record reports "no change" before
                // the missing note. Stored records need a non-empty BGSM.
                if (udi_Di.id > 0 && (udi_Di.BGSM == null || StringEx.IsNullOrEmpty(udi_Di.BGSM.ToString())))
                {
                    throw new System.ComponentModel.DataAnnotations.ValidationException("对已填报数据进行修改必须填写变更说明");
                }
                #endregion
                #endregion

                // The wait form appears only once checks pass; every later exit path hides it.
                this.ShowWaitForm("进行中...");
                // The upload runs only if the database write affected rows, because &&
                // short-circuits. Both must succeed before the commit.
                if (db.Storageable(udi_Di).ExecuteCommand() > 0 && UDIUpload.UDISaveUpdate(udi_Di))
                {
                    #region 事务

                    // The commit follows a successful upload, so the stored row is kept only when
                    // the upload also succeeded.
                    db.CommitTran();
                    this.ShowSuccessDialog("保存成功", true);
                    #region 日志记录
                    // The log insert runs after the commit on the same client, and its failures
                    // are swallowed. A logging error therefore never turns a completed save into
                    // an error dialog.
                    try
                    {
                        // Log detail is "DI" followed by the record key; the operator comes from
                        // the UserName app setting.
                        string locationStr = "DI" + udi_Di.ZXXSDYCPBS;
                        string diskId = AttributeModule.getDiskId();
                        udi_log log = new udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = diskId,
                            detail = locationStr
                        };
                        db.Insertable(log).ExecuteCommand();
                    }
                    catch (Exception)
                    {

                    }
                    #endregion
                    #endregion
                }
                else
                {
                    db.RollbackTran();//之前的基础信息应该恢复到之前的数据
                    // Runs after the rollback, so this write of the old row is outside the
                    // transaction. After the error dialog, execution continues past the try, so
                    // the form still raises Refresh and closes.
                    db.Storageable(oldData).ExecuteCommand();
                    this.ShowErrorDialog("保存失败", true);
                }
            }
            catch (ValidationException ec)
            {
                //有异常先回滚
                db.RollbackTran();//之前的基础信息应该恢复到之前的数据
                // Returning here skips Refresh and Close, leaving the form open so the user can
                // correct the input.
                this.HideWaitForm();
                this.ShowErrorDialog("保存失败-" + ec.Message, true);
                return;
            }
            catch (Exception ec)
            {
                //有异常先回滚
                db.RollbackTran();//之前的基础信息应该恢复到之前的数据
                // Same handling as the validation catch, for any other failure, including the "no
                // change" exception.
                this.HideWaitForm();
                this.ShowErrorDialog("保存失败-" + ec.Message, true);
                return;
            }

            #region 父窗口刷新
            // Reached after a commit, or after the branch where the store or upload returned
            // false.
            this.HideWaitForm();
            //调用父窗口的方法。将本窗口保存的数据，传递给父窗口，然后刷新数据
            Refresh();
            this.Close();
            #endregion
        }

        /// <summary>
        /// The combo text is cleared first, so a null or non-row value leaves the code empty. A
        /// picked row contributes its 分类编码 cell, which reaches FLBM through the Text binding.
        /// </summary>
        private void uiComboDataGridView_FLBM_ValueChanged(object sender, object value)
        {
            uiComboDataGridView_FLBM.Text = "";
            if (value != null && value is DataGridViewRow)
            {

                DataGridViewRow row = (DataGridViewRow)value;
                uiComboDataGridView_FLBM.Text = row.Cells["分类编码"].Value.ToString();
            }
        }

        /// <summary>
        /// Matching is on display text. 否 means the product is not the same as the
        /// registration/filing identifier, so the separate identifier box is enabled and tinted.
        /// Any other choice disables it and nulls ZCBACPBS on the model, so a stale value is not
        /// saved.
        /// </summary>
        private void uiComboBox_SFYZCBAYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            var obj = (combobox_Item)uiComboBox_SFYZCBAYZ.SelectedItem;
            if (obj != null)
            {
                if (obj.displaymember == "否")
                {
                    uiTextBox_ZCBACPBS.Enabled = true;
                    uiTextBox_ZCBACPBS.StyleCustomMode = true;
                    uiTextBox_ZCBACPBS.FillColor = Color.MistyRose;
                }
                else
                {
                    uiTextBox_ZCBACPBS.Enabled = false;
                    udi_Di.ZCBACPBS = null;

                }
            }
        }

        /// <summary>
        /// 是 enables and tints the sterilization-method box. Any other choice disables it and nulls
        /// MJFS on the model.
        /// </summary>
        private void uiComboBox_SYQSFXYJXMJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            var obj = (combobox_Item)uiComboBox_SYQSFXYJXMJ.SelectedItem;
            if (obj != null)
            {
                if (obj.displaymember == "是")
                {
                    uiTextBox_MJFS.Enabled = true;
                    uiTextBox_MJFS.StyleCustomMode = true;
                    uiTextBox_MJFS.FillColor = Color.MistyRose;
                }
                else
                {
                    uiTextBox_MJFS.Enabled = false;
                    udi_Di.MJFS = null;

                }
            }
        }
    }
}

/*
 * Builds a product-code picker backed by MySQL through SqlSugar, with each method creating its own
 * client from the same connection-string app setting. On load, AddDIList merges local udi_di rows
 * with downloaded udi_download_di rows into a filterable drop-down grid. Picking a row fills the
 * use-unit and base-product boxes, and runs the recursive SearchOuterPackages over
 * udi_di_devicepackage. It then adds downloaded package rows for that code and lists the sorted
 * package codes in cbDI3. The four radio buttons are enabled to match which values exist, and OK
 * copies the checked one into DI. The xjbz table is shared state that must be cleared before each
 * search.
 */
using Entitys;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using Sunny.UI;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Dialog that lets the user pick one identifier for a product: its minimum sales unit code,
    /// use-unit code, base-product code, or one of its packaging-level codes. The caller reads
    /// isSet and DI after the form closes.
    /// </summary>
    public class DI_CHOOSE : Sunny.UI.UIForm
    {
        private Sunny.UI.UILabel lblDI;
        private UIComboDataGridView cdgvDI;
        private Sunny.UI.UIComboBox cbDI3;
        private Sunny.UI.UILabel lblDI3;
        private Sunny.UI.UILabel lblDI2;
        private Sunny.UI.UITextBox txtDI2;
        private Sunny.UI.UILabel lblDI1;
        private Sunny.UI.UITextBox txtDI1;
        private UISymbolButton btnOk;
        /// <summary>
        /// The radio buttons choose where btnOk_Click reads DI from: rb1 the grid's code, rb2
        /// txtDI1, rb3 txtDI2, rb4 cbDI3.
        /// </summary>
        private UIRadioButton rb3;
        private UIRadioButton rb2;
        private UIRadioButton rb1;
        private UIRadioButton rb4;
        /// <summary>
        /// True only when the user confirmed with the OK button. Closing the window any other way
        /// leaves it false and leaves DI unchanged.
        /// </summary>
        public bool isSet { get; private set; }
        /// <summary>
        /// Assigned only in btnOk_Click, so on a new instance it stays null until the user
        /// confirms.
        /// </summary>
        public String DI { get; private set; }
        /// <summary>
        /// Must be set before the form loads. The value "dl" limits the list to downloaded records.
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// Shared accumulator for SearchOuterPackages. Its columns are created once, and it must be cleared
        /// before each new search.
        /// </summary>
        private DataTable xjbz = new DataTable();
        public DI_CHOOSE()
        {
            InitializeComponent();
            // Data is loaded in the Load handler rather than here, so a type assigned between
            // construction and showing still takes effect.
            this.Load += DI_CHOOSE_Load;
        }

        private void DI_CHOOSE_Load(object sender, EventArgs e)
        {
            string UserName = ConfigurationManager.AppSettings["UserName"].ToString();
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // Reset on every load, so a reused dialog does not report an earlier confirmation.
            isSet = false;
            AddDIList();
        }
        /// <summary>
        /// Fills cdgvDI with one row per minimum sales unit code, taken from local records and,
        /// where not already present, from downloaded records.
        /// </summary>
        private void AddDIList()
        {
            DataTable dt = new DataTable();
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            dt.Columns.Clear();
            dt.Columns.Add("ZXXSDYCPBS", typeof(string));
            dt.Columns.Add("SYDYCPBS", typeof(string));
            dt.Columns.Add("BTCPBS", typeof(string));
            dt.Columns.Add("CPMCTYMC", typeof(string));
            dt.Columns.Add("GGXH", typeof(string));
            dt.Columns.Add("FLBM", typeof(string));
            // The projection lists the six fields in the same order that the Add call below passes
            // downloaded values.
            dt = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.CPMCTYMC, it.GGXH, it.FLBM, it.SYDYCPBS, it.BTCPBS }).ToDataTable();
            // With type "dl" the local rows are dropped, but the column layout from the local
            // query is kept for the downloaded rows added below.
            if (type=="dl") dt.Rows.Clear();
            // All downloaded records are read whatever type is, and filtering happens only through
            // the set below.
            var list = db.Queryable<udi_download_di>().ToList();
            // A downloaded record is skipped when a local record has the same minimum sales unit
            // code, so the local row wins and each code appears once.
            var zxxsdycpbsSet = new HashSet<string>();
            // With type "dl" no rows remain, so the set is empty and every downloaded record is
            // added. Example: with local A, B and downloaded B, C, the grid shows A, local B and
            // C. With "dl" it shows downloaded B and C.
            foreach (DataRow row in dt.Rows)
            {
                zxxsdycpbsSet.Add(row["ZXXSDYCPBS"].ToString());
            }
            foreach (var item in list)
            {
                // Rows are added by position, so the argument order must follow dt's column order.
                if (!zxxsdycpbsSet.Contains(item.ZXXSDYCPBS)) dt.Rows.Add(item.ZXXSDYCPBS, item.CPMCTYMC, item.GGXH, item.FLBM, item.SYDYCPBS, item.BTCPBS);
            }

            cdgvDI.DataGridView.Init();
            cdgvDI.DropDownWidth = 1080;
            // cdgvDI_ValueChanged reads cells by these header strings, so a header renamed here
            // must also be renamed there. The second argument ties each column to the DataTable
            // column of that name.
            cdgvDI.DataGridView.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100,
            DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100,
            DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("规格型号", "GGXH", 100,
            DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("医疗器械分类编码", "FLBM", 100,
            DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("使用单元产品标识", "SYDYCPBS", 100,
            DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("本体产品标识", "BTCPBS", 100,
            DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.ReadOnly = true;
            cdgvDI.ShowFilter = true;
            // Bound after the columns are defined, so the grid shows only these six columns in
            // this order.
            cdgvDI.DataGridView.DataSource = dt;
        }

        /// <summary>
        /// Runs when the user picks a grid row. It fills the code boxes, rebuilds the package list
        /// and resets the radio buttons, in that order, because the enable checks read the boxes
        /// and cbDI3.
        /// </summary>
        private void cdgvDI_ValueChanged(object sender, object value)
        {
            // Cleared first so that a null or non-row value leaves the text empty, which
            // btnOk_Click rejects.
            cdgvDI.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                // Column values are read with ToString, so each selected row is expected to hold
                // non-null values in these three cells.
                cdgvDI.Text = row.Cells["最小销售单元产品标识"].Value.ToString();
                txtDI1.Text = row.Cells["使用单元产品标识"].Value.ToString();
                txtDI2.Text = row.Cells["本体产品标识"].Value.ToString();
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // Must run before SearchOuterPackages, which appends into xjbz and returns that same
                // table.
                xjbz.Clear();
                // The search starts from the selected minimum sales unit code and returns every
                // package level above it found in udi_di_devicepackage.
                DataTable result = SearchOuterPackages(cdgvDI.Text);
                result.DefaultView.Sort = "BZCPBS ASC";
                // Downloaded packaging rows are matched on their di column, while local ones come
                // from the recursive search.
                var dt = db.Queryable<udi_download_di_devicepackage>().Where(it => it.di==cdgvDI.Text).ToDataTable();
                foreach (DataRow item2 in dt.Rows)
                {
                    // Copied by position, so this table's columns must line up with xjbz: ID, DI,
                    // BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL, CPBZJB.
                    result.Rows.Add(item2.ItemArray);
                }
                result.DefaultView.Sort = "BZCPBS ASC";
                // ToTable takes a sorted copy, so the combo lists package codes in ascending
                // order.
                result = result.DefaultView.ToTable();
                cbDI3.Items.Clear();
                // Selecting index 0 shows the first, lowest code in the combo text. Example: rows
                // C and B sort to B, C, and the combo shows B.
                if (result.Rows.Count>0)
                {
                    cbDI3.Enabled = true;
                    foreach(DataRow item in result.Rows)
                    {
                        cbDI3.Items.Add(item["BZCPBS"].ToString());
                        cbDI3.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Clearing the text here matters because the rb4 check below reads cbDI3.Text
                    // and must find it empty.
                    cbDI3.Items.Clear();
                    cbDI3.Text = "";
                    cbDI3.Enabled=false;
                }
                // Each new selection resets the choice to the main code. The other options are
                // enabled only when they hold a value, which is why btnOk_Click checks only rb1
                // for emptiness.
                rb1.Checked = true;
                if (StringEx.IsNullOrEmpty(txtDI1.Text))
                {
                    rb2.Enabled=false;

                }
                else
                {
                    rb2.Enabled=true;
                }
                if (StringEx.IsNullOrEmpty(txtDI2.Text))
                {
                    rb3.Enabled = false;

                }
                else
                {
                    rb3.Enabled=true;
                }
                // The text is non-empty only when at least one package code was listed, because
                // the branch above selects the first item.
                if (StringEx.IsNullOrEmpty(cbDI3.Text))
                {
                    rb4.Enabled = false;

                }
                else
                {
                    rb4.Enabled=true;
                }
            }
        }

        /// <summary>
        /// Walks outward through packaging levels. It finds packages whose inner-level code equals
        /// x, then recurses on each one's own code. Example: with A in box B and B in carton C,
        /// searching A adds B, then C. Rows accumulate in xjbz across calls.
        /// </summary>
        private DataTable SearchOuterPackages(string x)
        {
            // Columns are built only on the first call, because recursive calls reuse the same
            // table.
            if (xjbz.Columns.Count == 0)
            {
                xjbz.Columns.Add("ID", typeof(int));
                xjbz.Columns.Add("DI", typeof(string));
                xjbz.Columns.Add("BZCPBS", typeof(string));
                xjbz.Columns.Add("BZNHXYJBZCPBS", typeof(string));
                xjbz.Columns.Add("BZNHXYJCPBSSL", typeof(int));
                xjbz.Columns.Add("CPBZJB", typeof(string));
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // Finds the packages one level up, meaning those whose inner-level code is x.
            DataTable dt = db.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == x).ToDataTable();
            foreach (DataRow item in dt.Rows)
            {
                DataRow newRow = xjbz.NewRow();
                // ItemArray is copied by position, so udi_di_devicepackage's column order must
                // match the six xjbz columns.
                newRow.ItemArray = item.ItemArray;
                xjbz.Rows.Add(newRow);
            }
            // With no outer package the recursion stops here.
            if (dt.Rows.Count > 0)
            {
                // Each direct outer package is added first and then searched in turn. With A
                // inside both B and D, the rows come out as B, D, then B's outers, then D's
                // outers, and the caller's sort fixes the final order.
                foreach (DataRow item in dt.Rows)
                {
                    SearchOuterPackages(item["BZCPBS"].ToString());
                }
            }
            // The shared table itself is returned rather than a copy, so the caller's result and
            // xjbz are the same object.
            return xjbz;
        }

        /// <summary>
        /// Copies the code for the checked option into DI and closes. With no valid choice the form
        /// stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only rb1 can be checked without a value, because a failed or empty selection clears
            // cdgvDI.Text while rb1 stays enabled.
            if (rb1.Checked)
            {
                if (cdgvDI.Text == "")
                {
                    ShowErrorDialog("请选择DI！"); return;
                }
                DI = cdgvDI.Text;
                isSet = true;
                this.Close();
            }
            else if (rb2.Checked)
            {
                // rb2 is enabled only when txtDI1 held text after the last selection, so this
                // value is non-empty.
                DI = txtDI1.Text;
                isSet = true;
                this.Close();
            }
            else if (rb3.Checked)
            {
                DI = txtDI2.Text;
                isSet = true;
                this.Close();
            }
            else if (rb4.Checked)
            {
                // The code currently shown in the combo is used, which is the lowest one unless
                // the user picked another.
                DI = cbDI3.Text;
                isSet = true;
                this.Close();
            }

        }

        #region 引用Visual Studio 2010的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so only the base disposal does any work
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDI = new Sunny.UI.UILabel();
            this.cdgvDI = new Sunny.UI.UIComboDataGridView();
            this.cbDI3 = new Sunny.UI.UIComboBox();
            this.lblDI3 = new Sunny.UI.UILabel();
            this.lblDI2 = new Sunny.UI.UILabel();
            this.txtDI2 = new Sunny.UI.UITextBox();
            this.lblDI1 = new Sunny.UI.UILabel();
            this.txtDI1 = new Sunny.UI.UITextBox();
            this.btnOk = new Sunny.UI.UISymbolButton();
            this.rb3 = new Sunny.UI.UIRadioButton();
            this.rb2 = new Sunny.UI.UIRadioButton();
            this.rb1 = new Sunny.UI.UIRadioButton();
            this.rb4 = new Sunny.UI.UIRadioButton();
            this.SuspendLayout();
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new System.Drawing.Point(20, 60);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new System.Drawing.Size(27, 21);
            this.lblDI.TabIndex = 7;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvDI
            // 
            this.cdgvDI.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvDI.FillColor = System.Drawing.Color.White;
            this.cdgvDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvDI.Location = new System.Drawing.Point(180, 60);
            this.cdgvDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvDI.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvDI.Name = "cdgvDI";
            this.cdgvDI.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvDI.Size = new System.Drawing.Size(240, 30);
            this.cdgvDI.TabIndex = 407;
            this.cdgvDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvDI.Watermark = "";
            this.cdgvDI.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvDI_ValueChanged);
            // 
            // cbDI3
            // 
            this.cbDI3.DataSource = null;
            this.cbDI3.FillColor = System.Drawing.Color.White;
            this.cbDI3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbDI3.Location = new System.Drawing.Point(180, 180);
            this.cbDI3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbDI3.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbDI3.Name = "cbDI3";
            this.cbDI3.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbDI3.Size = new System.Drawing.Size(240, 30);
            this.cbDI3.TabIndex = 419;
            this.cbDI3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbDI3.Watermark = "";
            // 
            // lblDI3
            // 
            this.lblDI3.AutoSize = true;
            this.lblDI3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI3.Location = new System.Drawing.Point(20, 180);
            this.lblDI3.Name = "lblDI3";
            this.lblDI3.Size = new System.Drawing.Size(106, 21);
            this.lblDI3.TabIndex = 417;
            this.lblDI3.Text = "各级包装单元";
            this.lblDI3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDI2
            // 
            this.lblDI2.AutoSize = true;
            this.lblDI2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI2.Location = new System.Drawing.Point(20, 140);
            this.lblDI2.Name = "lblDI2";
            this.lblDI2.Size = new System.Drawing.Size(106, 21);
            this.lblDI2.TabIndex = 414;
            this.lblDI2.Text = "本体产品标识";
            this.lblDI2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDI2
            // 
            this.txtDI2.BackColor = System.Drawing.Color.White;
            this.txtDI2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDI2.Enabled = false;
            this.txtDI2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDI2.Location = new System.Drawing.Point(180, 140);
            this.txtDI2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDI2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDI2.Name = "txtDI2";
            this.txtDI2.ShowText = false;
            this.txtDI2.Size = new System.Drawing.Size(240, 30);
            this.txtDI2.TabIndex = 413;
            this.txtDI2.TagString = "";
            this.txtDI2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDI2.Watermark = "";
            // 
            // lblDI1
            // 
            this.lblDI1.AutoSize = true;
            this.lblDI1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI1.Location = new System.Drawing.Point(20, 100);
            this.lblDI1.Name = "lblDI1";
            this.lblDI1.Size = new System.Drawing.Size(138, 21);
            this.lblDI1.TabIndex = 412;
            this.lblDI1.Text = "使用单元产品标识";
            this.lblDI1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDI1
            // 
            this.txtDI1.BackColor = System.Drawing.Color.White;
            this.txtDI1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDI1.Enabled = false;
            this.txtDI1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDI1.Location = new System.Drawing.Point(180, 100);
            this.txtDI1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDI1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDI1.Name = "txtDI1";
            this.txtDI1.ShowText = false;
            this.txtDI1.Size = new System.Drawing.Size(240, 30);
            this.txtDI1.TabIndex = 411;
            this.txtDI1.TagString = "";
            this.txtDI1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDI1.Watermark = "";
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(180, 240);
            this.btnOk.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 420;
            this.btnOk.Text = "确认";
            this.btnOk.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rb3
            // 
            this.rb3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb3.Enabled = false;
            this.rb3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb3.Location = new System.Drawing.Point(420, 140);
            this.rb3.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb3.Name = "rb3";
            this.rb3.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb3.Size = new System.Drawing.Size(30, 30);
            this.rb3.TabIndex = 423;
            // 
            // rb2
            // 
            this.rb2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb2.Enabled = false;
            this.rb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb2.Location = new System.Drawing.Point(420, 100);
            this.rb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb2.Name = "rb2";
            this.rb2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb2.Size = new System.Drawing.Size(30, 30);
            this.rb2.TabIndex = 422;
            // 
            // rb1
            // 
            this.rb1.Checked = true;
            this.rb1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb1.Location = new System.Drawing.Point(420, 60);
            this.rb1.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb1.Name = "rb1";
            this.rb1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb1.Size = new System.Drawing.Size(30, 30);
            this.rb1.TabIndex = 421;
            // 
            // rb4
            // 
            this.rb4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb4.Enabled = false;
            this.rb4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb4.Location = new System.Drawing.Point(420, 180);
            this.rb4.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb4.Name = "rb4";
            this.rb4.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb4.Size = new System.Drawing.Size(30, 30);
            this.rb4.TabIndex = 424;
            // 
            // DI_CHOOSE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.rb4);
            this.Controls.Add(this.rb3);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbDI3);
            this.Controls.Add(this.lblDI3);
            this.Controls.Add(this.lblDI2);
            this.Controls.Add(this.txtDI2);
            this.Controls.Add(this.lblDI1);
            this.Controls.Add(this.txtDI1);
            this.Controls.Add(this.cdgvDI);
            this.Controls.Add(this.lblDI);
            this.Name = "DI_CHOOSE";
            this.Text = "DI选择";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}

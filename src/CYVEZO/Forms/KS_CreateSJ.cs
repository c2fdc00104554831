/*
 * Edits one udi_sj object whose name text box and udi_sj_zf label are data-bound to it, and lists
 * its udi_st_tm rows in a grid. The grid is filled from udi_sj_sts, a JSON array of objects with
 * an "id", by looking up each id in a MySQL database. The first button saves the object, inserting
 * it or upserting it by id, and then opens KS_SelectST modally on the same object, reloading the
 * grid when that form raises Refresh. The second button raises this form's Refresh event and
 * closes the form.
 */
using Entitys;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public class KS_CreateSJ : UIForm
    {
        /// <summary>
        /// The bound controls write into this object, the first button saves it, and KS_SelectST
        /// receives the same instance.
        /// </summary>
        udi_sj udi_Sj = null;
        public delegate void RefreshDelegate();
        public event RefreshDelegate Refresh;

        private System.ComponentModel.IContainer components = null;
        private UILabel uiLabel2;
        private UIDataGridView uiDataGridView1;
        private UIButton uiButton1;
        private UIButton uiButton2;
        private UILabel uiLabel3;
        private UILabel uiLabel_zf;
        private UITextBox uiTextBox_name;

        public KS_CreateSJ(udi_sj udi_sj)
        {
            InitializeComponent();
            udi_Sj = udi_sj;

            this.Load += KS_CreateSJ_Load;
        }
        private void KS_CreateSJ_Load(object sender, EventArgs e)
        {

            // A positive id means the record is already stored, so its name is locked.
            if (udi_Sj.udi_sj_id > 0)
            {
                this.uiTextBox_name.Enabled = false;
            }
            // OnPropertyChanged copies each keystroke into udi_sj_name, so the empty-name check in
            // uiButton1_Click sees the current text.
            this.uiTextBox_name.DataBindings.Add("Text", udi_Sj, "udi_sj_name", true,
                                  DataSourceUpdateMode.OnPropertyChanged);
            this.uiLabel_zf.DataBindings.Add("Text", udi_Sj, "udi_sj_zf", true,
                                  DataSourceUpdateMode.OnPropertyChanged);

            this.uiDataGridView1.AddColumn("分类", "udi_st_tm_type", 100, DataGridViewContentAlignment.MiddleCenter);
            this.uiDataGridView1.AddColumn("问题", "udi_st_tm_question", 100, DataGridViewContentAlignment.MiddleCenter);
            this.uiDataGridView1.AddColumn("分值", "udi_st_tm_fs", 100, DataGridViewContentAlignment.MiddleCenter);
            this.uiDataGridView1.Init();
            RefreshForm();
        }
        private void RefreshForm()
        {
            // The grid is left unchanged when the record is unsaved or udi_sj_sts is null or
            // empty.
            if (udi_Sj.udi_sj_id > 0 && udi_Sj.udi_sj_sts != null && udi_Sj.udi_sj_sts.Length > 0)
            {
                SqlSugarClient SqlSugar = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    Ado = { CommandTimeOut = 0 },
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // For example, [{"id":3},{"id":7}] runs two queries and shows the rows for ids 3
                // and 7 in that order.
                JArray sts = JArray.FromObject(
                        JsonConvert.DeserializeObject(udi_Sj.udi_sj_sts));
                List<udi_st_tm> udi_St_Tms = new List<udi_st_tm>();
                foreach (JObject item in sts)
                {
                    udi_St_Tms.Add(SqlSugar.Queryable<udi_st_tm>()
                                .Where(it => it.udi_st_tm_id == int.Parse(item.GetValue("id").ToString()))
                                .First());

                }
                // Clearing the data source first makes the grid rebind to the new list.
                this.uiDataGridView1.DataSource = null;
                this.uiDataGridView1.DataSource = udi_St_Tms;
            }
        }


        private void uiButton1_Click(object sender, EventArgs e)
        {
            if (udi_Sj.udi_sj_name.IsNullOrEmpty())
            {
                this.ShowErrorDialog("请先输入试卷名称");
            }
            else
            {
                SqlSugarClient SqlSugar = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true
                });
                if (udi_Sj.udi_sj_id > 0)
                {
                    SqlSugar.Storageable(udi_Sj).ExecuteCommand();

                }
                else
                {
                    // Storing the new identity gives KS_SelectST and RefreshForm a saved id, and
                    // later clicks take the upsert branch.
                    udi_Sj.udi_sj_id = SqlSugar.Insertable(udi_Sj).ExecuteReturnIdentity();
                }
                KS_SelectST kS_SelectST = new KS_SelectST(udi_Sj);
                // The grid is reloaded whenever the selection form signals a change.
                kS_SelectST.Refresh += RefreshForm;
                kS_SelectST.ShowDialog();
            }
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            // Nothing is written to the database here; only uiButton1_Click saves the record.
            Refresh();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.uiLabel2 = new UILabel();
            this.uiDataGridView1 = new UIDataGridView();
            this.uiButton1 = new UIButton();
            this.uiButton2 = new UIButton();
            this.uiLabel3 = new UILabel();
            this.uiLabel_zf = new UILabel();
            this.uiTextBox_name = new UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new Point(3, 49);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(92, 29);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "试卷名称";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiDataGridView1
            // 
            alternatingStyle.BackColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiDataGridView1.BackgroundColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(80, 160, 255);
            headerStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(80, 160, 255);
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = Color.FromArgb(48, 48, 48);
            cellStyle.SelectionBackColor = Color.FromArgb(220, 236, 255);
            cellStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = cellStyle;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = Color.FromArgb(104, 173, 255);
            this.uiDataGridView1.Location = new Point(7, 156);
            this.uiDataGridView1.Name = "uiDataGridView1";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(243, 249, 255);
            rowHeaderStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = Color.FromArgb(48, 48, 48);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(80, 160, 255);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            rowsStyle.BackColor = Color.White;
            rowsStyle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowsStyle.ForeColor = Color.FromArgb(48, 48, 48);
            rowsStyle.SelectionBackColor = Color.FromArgb(220, 236, 255);
            rowsStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.uiDataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.uiDataGridView1.RowTemplate.Height = 23;
            this.uiDataGridView1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.Size = new Size(1052, 423);
            this.uiDataGridView1.TabIndex = 4;
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = Cursors.Hand;
            this.uiButton1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Location = new Point(7, 122);
            this.uiButton1.MinimumSize = new Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new Size(88, 28);
            this.uiButton1.TabIndex = 5;
            this.uiButton1.Text = "选择题目";
            this.uiButton1.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Click += new EventHandler(this.uiButton1_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uiButton2.Cursor = Cursors.Hand;
            this.uiButton2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Location = new Point(971, 587);
            this.uiButton2.MinimumSize = new Size(1, 1);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new Size(88, 28);
            this.uiButton2.TabIndex = 6;
            this.uiButton2.Text = "保存";
            this.uiButton2.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Click += new EventHandler(this.uiButton2_Click);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new Point(3, 90);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(43, 29);
            this.uiLabel3.TabIndex = 7;
            this.uiLabel3.Text = "分数";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel_zf
            // 
            this.uiLabel_zf.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel_zf.Location = new Point(52, 93);
            this.uiLabel_zf.Name = "uiLabel_zf";
            this.uiLabel_zf.Size = new Size(100, 23);
            this.uiLabel_zf.TabIndex = 8;
            this.uiLabel_zf.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_name
            // 
            this.uiTextBox_name.Cursor = Cursors.IBeam;
            this.uiTextBox_name.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_name.Location = new Point(102, 49);
            this.uiTextBox_name.Margin = new Padding(4, 5, 4, 5);
            this.uiTextBox_name.MinimumSize = new Size(1, 16);
            this.uiTextBox_name.Name = "uiTextBox_name";
            this.uiTextBox_name.ShowText = false;
            this.uiTextBox_name.Size = new Size(365, 29);
            this.uiTextBox_name.TabIndex = 9;
            this.uiTextBox_name.TextAlignment = ContentAlignment.MiddleLeft;
            this.uiTextBox_name.Watermark = "";
            // 
            // KS_CreateSJ
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1063, 618);
            this.Controls.Add(this.uiTextBox_name);
            this.Controls.Add(this.uiLabel_zf);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiButton2);
            this.Controls.Add(this.uiButton1);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiLabel2);
            this.Name = "KS_CreateSJ";
            this.Text = "试卷";
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

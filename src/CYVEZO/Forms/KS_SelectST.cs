/*
 * Lets the user tick, from all stored questions, those that make up a paper. On Load the grid
 * lists every udi_st_tm and ticks the ids already saved in the paper's udi_sj_sts JSON. 确定
 * rewrites that JSON from the ticked rows, sets the paper's total score and saves the paper. It
 * then raises Refresh and closes the form.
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
    /// <summary>
    /// Picks the questions of a saved paper; 确定 stores them in udi_sj_sts (as KS_CreateSJ reads them) with the total score.
    /// </summary>
    public class KS_SelectST : UIForm
    {
        udi_sj udi_Sj = null;
        public delegate void RefreshDelegate();
        public event RefreshDelegate Refresh;

        private UIDataGridView uiDataGridView1;
        private UIButton uiButton1;
        SqlSugarClient SqlSugar = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ServerInfo.GetAddress(),
            DbType = DbType.MySql,
            IsAutoCloseConnection = true
        });

        public KS_SelectST(udi_sj udi_sj)
        {
            InitializeComponent();
            udi_Sj = udi_sj;

            this.Load += KS_SelectST_Load;
        }
        private void KS_SelectST_Load(object sender, EventArgs e)
        {
            // The checkbox column is added first, so its cells are Cells[0] in both handlers.
            this.uiDataGridView1.AddCheckBoxColumn("选择", null);
            this.uiDataGridView1.AddColumn("分类", "udi_st_tm_type", 100, DataGridViewContentAlignment.MiddleCenter);
            this.uiDataGridView1.AddColumn("问题", "udi_st_tm_question", 100, DataGridViewContentAlignment.MiddleCenter);
            this.uiDataGridView1.AddColumn("分值", "udi_st_tm_fs", 100, DataGridViewContentAlignment.MiddleCenter);
            this.uiDataGridView1.Init();
            this.uiDataGridView1.DataSource = SqlSugar.Queryable<udi_st_tm>().ToList();
            // udi_sj_sts is a JSON array of objects with an id field, e.g. [{"id":3},{"id":7}]. An
            // empty or null value leaves every row unticked.
            List<int> ids = udi_Sj.udi_sj_sts.IsNullOrEmpty() ? new List<int>()
                : JArray.Parse(udi_Sj.udi_sj_sts).Select(it => (int)it["id"]).ToList();
            foreach (DataGridViewRow row in this.uiDataGridView1.Rows)
            {
                // Ticking must come after DataSource is set, since the rows exist only once it is
                // bound.
                row.Cells[0].Value = ids.Contains((row.DataBoundItem as udi_st_tm).udi_st_tm_id);
            }
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            // Commits a checkbox cell still in edit, so the last tick made before 确定 is counted.
            this.uiDataGridView1.EndEdit();
            List<udi_st_tm> udi_St_Tms = this.uiDataGridView1.Rows.Cast<DataGridViewRow>()
                .Where(it => true.Equals(it.Cells[0].Value)).Select(it => it.DataBoundItem as udi_st_tm).ToList();
            udi_Sj.udi_sj_sts = JsonConvert.SerializeObject(udi_St_Tms.Select(it => new { id = it.udi_st_tm_id }));
            // The total is the sum of the ticked questions' scores. Questions worth 5 and 10 give
            // 15; none ticked gives 0 and an empty array.
            udi_Sj.udi_sj_zf = udi_St_Tms.Sum(it => it.udi_st_tm_fs);
            SqlSugar.Storageable(udi_Sj).ExecuteCommand();
            Refresh();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new UIDataGridView();
            this.uiButton1 = new UIButton();
            this.SuspendLayout();
            this.uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Location = new Point(7, 49);
            this.uiDataGridView1.Size = new Size(786, 400);
            this.uiButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uiButton1.Location = new Point(705, 457);
            this.uiButton1.Size = new Size(88, 28);
            this.uiButton1.Text = "确定";
            this.uiButton1.Click += new EventHandler(this.uiButton1_Click);
            this.ClientSize = new Size(800, 492);
            this.Controls.Add(this.uiButton1);
            this.Controls.Add(this.uiDataGridView1);
            this.Text = "选择题目";
            this.ResumeLayout(false);
        }
    }
}

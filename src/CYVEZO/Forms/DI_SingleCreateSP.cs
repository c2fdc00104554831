/*
 * Shows a DI's main fields with its approval state and lets the user move that state forward one
 * step. Load reads the udi_di row and its udi_di_status value. The action button writes status +
 * 1, records the step in udi_log, raises Refresh for the caller and closes the form. view_mode is
 * read on Load, so it must be set before the form is shown.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Entitys;
using SqlSugar;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// DI审批: shows a DI and moves its udi_di_status one step, 未审核 (0) → 提交审核 → 审核中 (1) →
    /// 审核通过 → 审核完成 (2). In view_mode, or once approved, it only shows the DI.
    /// </summary>
    public class DI_SingleCreateSP : Sunny.UI.UIForm
    {
        public delegate void RefreshDelegate();

        /// <summary>
        /// Raised after a successful step so the opener can reload its list. It is null-checked
        /// before being invoked.
        /// </summary>
        public event RefreshDelegate Refresh;

        public bool view_mode { get; set; }

        private string di;

        /// <summary>
        /// Status as read on Load: 0 means not reviewed, 1 in review, 2 complete. The click handler
        /// counts up from this value.
        /// </summary>
        private int status;

        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        public DI_SingleCreateSP(string di)
        {
            InitializeComponent();
            this.di = di;
            this.Load += DI_SingleCreateSP_Load;
        }

        private void DI_SingleCreateSP_Load(object sender, EventArgs e)
        {
            udi_di udi_Di = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == di).First();
            status = db.Queryable<udi_di_status>().Where(it => it.code == di).Select(it => it.status).First();
            uiDataGridView1.AddRow("最小销售单元产品标识", udi_Di.ZXXSDYCPBS);
            uiDataGridView1.AddRow("产品名称/通用名称", udi_Di.CPMCTYMC);
            uiDataGridView1.AddRow("规格型号", udi_Di.GGXH);
            uiDataGridView1.AddRow("最小销售单元中使用单元的数量", udi_Di.ZXXSDYZSYDYDSL);
            uiDataGridView1.AddRow("分类编码", udi_Di.FLBM);
            uiDataGridView1.AddRow("医疗器械注册人/备案人名称", udi_Di.YLQXZCRBARMC);
            uiDataGridView1.AddRow("注册证编号/备案凭证编号", udi_Di.ZCZBHHZBAPZBH);
            uiDataGridView1.AddRow("产品标识发布日期", udi_Di.CPBSFBRQ?.ToString("yyyy-MM-dd"));
            // Any value other than 0 or 1 is shown as complete.
            uiDataGridView1.AddRow("审批状态", status == 0 ? "未审核" : status == 1 ? "审核中" : "审核完成");
            uiSymbolButton1.Text = status == 0 ? "提交审核" : "审核通过";
            // The button is hidden in view mode and once status reaches 2, so the last step it can
            // make is 1 → 2.
            uiSymbolButton1.Visible = !view_mode && status < 2;
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // From 0 this writes 1, with the button reading 提交审核. From 1 it writes 2, with the
            // button reading 审核通过.
            int next = status + 1;
            db.Updateable<udi_di_status>().SetColumns(it => new udi_di_status() { status = next }).Where(it => it.code == di).ExecuteCommand();
            // The log entry records the user from the UserName app setting, this machine's disk
            // id, and a detail such as 提交审核DI followed by the DI.
            db.Insertable(new udi_log()
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = AttributeModule.getDiskId(),
                detail = uiSymbolButton1.Text + "DI" + di
            }).ExecuteCommand();
            ShowSuccessTip(uiSymbolButton1.Text + "成功");
            Refresh?.Invoke();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.uiDataGridView1.Init();
            this.uiDataGridView1.AddColumn("项目", "", 100, DataGridViewContentAlignment.MiddleLeft, true);
            this.uiDataGridView1.AddColumn("内容", "", 200, DataGridViewContentAlignment.MiddleLeft, true);
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Dock = DockStyle.Fill;
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiSymbolButton1.Location = new System.Drawing.Point(300, 8);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(110, 35);
            this.uiSymbolButton1.Click += new EventHandler(this.uiSymbolButton1_Click);
            this.uiSymbolButton2.Location = new System.Drawing.Point(420, 8);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(110, 35);
            this.uiSymbolButton2.Text = "关闭";
            this.uiSymbolButton2.Click += (s, e) => this.Close();
            this.panel1.Controls.Add(this.uiSymbolButton1);
            this.panel1.Controls.Add(this.uiSymbolButton2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 50;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "DI_SingleCreateSP";
            this.Text = "DI审批";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Panel panel1;
    }
}

/*
 * Loads the undeleted mbasatrsts rows for one company into a read-only three-column grid when the
 * form opens, matching on company_id. Because the Load handler reads company_id, the caller must
 * set it before showing the form.
 */
using System;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Read-only list of one company's function rights (客户权限 rows of mbasatrsts), opened from CertificateForm.
    /// </summary>
    public class PERMISSION_SETTING_VIEW : Sunny.UI.UIForm
    {
        public int company_id { get; set; }

        public PERMISSION_SETTING_VIEW()
        {
            InitializeComponent();
            this.Load += PERMISSION_SETTING_VIEW_Load;
        }

        private void PERMISSION_SETTING_VIEW_Load(object sender, EventArgs e)
        {
            try
            {
                SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                // attr_name is compared as text, so company_id 7 matches only rows whose attr_name
                // is "7".
                string companyid = company_id.ToString();
                // A row counts as live when delete_flag is a single space or null, and any other
                // flag hides it.
                uiDataGridView1.DataSource = db.Queryable<AttributeModule.mbasatrsts>().Where(it => it.attr_type == "客户权限" && it.attr_name == companyid && (it.delete_flag == " " || it.delete_flag == null)).ToList();
            }
            catch (Exception)
            {
                // Any failure lands here with the same network message, and the grid is left
                // without a data source.
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.SuspendLayout();
            this.uiDataGridView1.Init();
            this.uiDataGridView1.AddColumn("权限组", "attr_group", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AddColumn("功能", "attr_key", 200, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AddColumn("值", "attr_value", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Dock = DockStyle.Fill;
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.uiDataGridView1);
            this.Name = "PERMISSION_SETTING_VIEW";
            this.Text = "功能授权信息";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIDataGridView uiDataGridView1;
    }
}

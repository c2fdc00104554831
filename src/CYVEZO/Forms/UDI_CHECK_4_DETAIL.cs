/*
 * Lists the udi_udi_sc_detail rows of one job under a header line that shows code, product_name
 * and model. The Load handler reads all three properties, so the caller must assign them before
 * the form is shown. With the default empty code, the query matches only rows whose code is empty.
 */
using Sunny.UI;
using SqlSugar;
using System;
using System.Configuration;
using System.Windows.Forms;
using Entitys;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Labels of one label-coding job (UDI_CHECK_4 double-click) with their camera verdicts.
    /// </summary>
    public class UDI_CHECK_4_DETAIL : UIForm
    {
        public string code { get; set; } = "";
        public string product_name { get; set; } = "";
        public string model { get; set; } = "";
        private UILabel L1;
        private UIDataGridView udv;
        /// <summary>
        /// Created at construction, so the udi_cer_company_sqlconnection setting is read then.
        /// IsAutoCloseConnection lets each query open and close its own connection.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });

        public UDI_CHECK_4_DETAIL()
        {
            L1 = new UILabel { Name = "L1", Dock = DockStyle.Top, Height = 30 };
            udv = new UIDataGridView { Name = "udv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            // udv is added before L1 so WinForms docks the top label first and the fill-docked
            // grid takes the space left beneath it.
            Controls.Add(udv);
            Controls.Add(L1);
            ClientSize = new System.Drawing.Size(1200, 600);
            Text = "视觉检测明细";
            Load += UDI_CHECK_4_DETAIL_Load;
        }

        private void UDI_CHECK_4_DETAIL_Load(object sender, EventArgs e)
        {
            L1.Text = $"单号：{code}　产品名称：{product_name}　规格型号：{model}";
            // Turned off so only the eight columns below appear, each bound to an entity property
            // by name.
            udv.AutoGenerateColumns = false;
            udv.AddColumn("UDI", "udi_udi_sc_detail_udi", 200);
            udv.AddColumn("生产日期", "udi_udi_sc_detail_11", 100);
            udv.AddColumn("失效日期", "udi_udi_sc_detail_17", 100);
            udv.AddColumn("批号", "udi_udi_sc_detail_10", 100);
            udv.AddColumn("序列号", "udi_udi_sc_detail_21", 100);
            udv.AddColumn("检测结果", "camera_flag", 100);
            udv.AddColumn("检测人", "camera_user", 100);
            udv.AddColumn("检测时间", "camera_time", 100);
            // Filters on the job code only, and no ordering is applied, so rows arrive in database
            // order.
            udv.DataSource = db.Queryable<udi_udi_sc_detail>().Where(x => x.udi_udi_sc_detail_code == code).ToList();
        }
    }
}

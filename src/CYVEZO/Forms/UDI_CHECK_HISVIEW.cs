/*
 * Reads the whole history table into a read-only grid with eight fixed columns when the form
 * opens. No filter or paging is applied.
 */
using Sunny.UI;
using SqlSugar;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 质检履历: the rows UDI_CHECK_1 (mode 1) and UDI_CHECK_2 (mode 2) log in udi_check_his, newest first.
    /// </summary>
    public class UDI_CHECK_HISVIEW : UIForm
    {
        private UIDataGridView udv;
        /// <summary>
        /// Created at construction from the udi_cer_company_sqlconnection setting, with each query
        /// opening and closing its own connection.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });

        public UDI_CHECK_HISVIEW()
        {
            udv = new UIDataGridView { Name = "udv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            Controls.Add(udv);
            ClientSize = new System.Drawing.Size(1200, 600);
            Text = "质检履历";
            Load += UDI_CHECK_HISVIEW_Load;
        }

        private void UDI_CHECK_HISVIEW_Load(object sender, EventArgs e)
        {
            // Keeps the grid to the columns added below, each bound by property name.
            udv.AutoGenerateColumns = false;
            udv.AddColumn("模式", "mode", 60);
            udv.AddColumn("生产单号", "sheet", 120);
            udv.AddColumn("扫描内容", "udi0", 250);
            udv.AddColumn("UDI", "udi", 250);
            udv.AddColumn("码制", "udi_rule", 100);
            udv.AddColumn("检验结果", "udi_result", 100);
            udv.AddColumn("检验人", "check_user", 100);
            udv.AddColumn("检验时间", "check_time", 150);
            // Sorted on check_time alone, so rows that share a time have no fixed order among
            // themselves.
            udv.DataSource = db.Queryable<UDI_CHECK_1.UDI_CHECK_HIS>().OrderBy(it => it.check_time, OrderByType.Desc).ToList();
        }
    }
}

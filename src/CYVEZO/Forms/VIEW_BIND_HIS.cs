/*
 * Shows the binding history. The main grid lists bind_his rows, newest first, and the right grid
 * shows the bind_his_detail rows with the same bind_id as the selected binding. Both grids are
 * built in the constructor and bound on Load. The form's single client serves every query, and
 * each selection change runs a fresh detail query.
 */
using Sunny.UI;
using SqlSugar;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Binding history (UDI_BIND/UDI_SMGL/UDI_BIND_HIS "查询历史关联"): the bindings, newest first, and the inner codes of the chosen one.
    /// </summary>
    public class VIEW_BIND_HIS : UIForm
    {
        /// <summary>
        /// Maps one binding: its parent code and who created it and when.
        /// </summary>
        public class bind_his
        {
            [SugarColumn(IsPrimaryKey = true)]
            public string bind_id { get; set; }
            public string udi_parent { get; set; }
            public string create_user_id { get; set; }
            public DateTime create_time { get; set; }
        }

        /// <summary>
        /// Composite key of bind_id plus udi, giving one row per inner code of a binding.
        /// </summary>
        public class bind_his_detail
        {
            [SugarColumn(IsPrimaryKey = true)]
            public string bind_id { get; set; }
            [SugarColumn(IsPrimaryKey = true)]
            public string udi { get; set; }
        }

        private UIDataGridView udv;
        private UIDataGridView udvDetail;
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });

        public VIEW_BIND_HIS()
        {
            udv = new UIDataGridView { Name = "udv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            udvDetail = new UIDataGridView { Name = "udvDetail", Dock = DockStyle.Right, Width = 450, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            Controls.Add(udv);
            Controls.Add(udvDetail);
            ClientSize = new System.Drawing.Size(1200, 600);
            Text = "历史关联";
            Load += VIEW_BIND_HIS_Load;
            udv.SelectionChanged += udv_SelectionChanged;
        }

        private void VIEW_BIND_HIS_Load(object sender, EventArgs e)
        {
            // With AutoGenerateColumns off, the grid shows only the columns added below instead of
            // one column per property.
            udv.AutoGenerateColumns = false;
            udv.AddColumn("关联单号", "bind_id", 180);
            udv.AddColumn("上级码", "udi_parent", 350);
            udv.AddColumn("关联人", "create_user_id", 100);
            udv.AddColumn("关联时间", "create_time", 160);
            udvDetail.AutoGenerateColumns = false;
            udvDetail.AddColumn("下级码", "udi", 430);
            // Sorting by create_time descending puts the latest binding in the first row.
            udv.DataSource = db.Queryable<bind_his>().OrderBy(x => x.create_time, OrderByType.Desc).ToList();
        }

        private void udv_SelectionChanged(object sender, EventArgs e)
        {
            // The pattern match skips the event when no row is current or the row is not bound to
            // a bind_his, so no detail query runs then.
            if (udv.CurrentRow?.DataBoundItem is bind_his his)
                udvDetail.DataSource = db.Queryable<bind_his_detail>().Where(x => x.bind_id == his.bind_id).ToList();
        }
    }
}

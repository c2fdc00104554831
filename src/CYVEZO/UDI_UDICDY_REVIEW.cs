/*
 * Lists reprint requests together with the DI, name, and model of their production order, and
 * opens UDI_UDICDY_REVIEW1 for the double-clicked request. RefreshData runs on Load and again
 * whenever a dialog reports a change, and it replaces the list field. The double-click handler
 * reads that same list by grid row index, so the grid rows must stay in list order for the index
 * to pick the right request.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using CYVEZO.Forms;
using static CYVEZO.UDI_UDICDY_APPLY;

namespace CYVEZO
{
    /// <summary>
    /// 重打印审核: the reprint requests; double-clicking one opens UDI_UDICDY_REVIEW1 to approve or reject it.
    /// </summary>
    public class UDI_UDICDY_REVIEW : UIPage
    {
        private UIDataGridView udv1;
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// Holds the rows bound to udv1; grid row indexes are used as indexes into this list.
        /// </summary>
        List<重打印申请> list = new List<重打印申请>();

        public UDI_UDICDY_REVIEW()
        {
            InitializeComponent();
            udv1.AddColumn("申请单号", "apply_id");
            udv1.AddColumn("申请人", "apply_user_id");
            udv1.AddColumn("申请时间", "apply_time");
            udv1.AddColumn("DI", "udi_udi_sc_01");
            udv1.AddColumn("产品名称", "udi_udi_sc_CPMCTYMC");
            udv1.AddColumn("规格型号", "udi_udi_sc_GGXH");
            udv1.AddColumn("UDI", "udi", 200);
            udv1.AddColumn("打印模板", "module");
            udv1.AddColumn("重打印理由", "remark");
            udv1.AddColumn("审核人", "last_review_user_id");
            udv1.AddColumn("审核时间", "last_review_time");
            udv1.AddColumn("状态", "status");
            udv1.Init();
            Load += (s, e) => RefreshData();
        }

        private void RefreshData()
        {
            // Both joins are inner joins. A request whose udi has no detail row, or whose detail
            // code has no order, is left out. Select maps the joined columns onto the 重打印申请
            // properties with matching names.
            list = db.Queryable<UDI_REPRINT_MANAGE, udi_udi_sc_detail, udi_udi_sc>((a, b, c) => new object[] { JoinType.Inner, a.udi == b.udi_udi_sc_detail_udi, JoinType.Inner, b.udi_udi_sc_detail_code == c.udi_udi_sc_code }).Select<重打印申请>().ToList();
            udv1.DataSource = list;
        }

        private void udv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives -1 and is ignored.
            if (e.RowIndex < 0) return;
            // The dialog receives the request id, the UDI, and the print template of the chosen
            // row.
            UDI_UDICDY_REVIEW1 review = new UDI_UDICDY_REVIEW1() { apply_id = list[e.RowIndex].apply_id, udi = list[e.RowIndex].udi, module = list[e.RowIndex].module };
            review.ShowDialog();
            // The list is reloaded only when the dialog reports that it set something.
            if (review.isSet) RefreshData();
        }

        private void InitializeComponent()
        {
            this.udv1 = new UIDataGridView();
            this.SuspendLayout();
            this.udv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.udv1.Dock = DockStyle.Fill;
            this.udv1.Name = "udv1";
            this.udv1.ReadOnly = true;
            this.udv1.CellDoubleClick += new DataGridViewCellEventHandler(this.udv1_CellDoubleClick);
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.udv1);
            this.Name = "UDI_UDICDY_REVIEW";
            this.Text = "重打印审核";
            this.ResumeLayout(false);
        }

        /// <summary>One request with the DI, product name and model of its production order.</summary>
        public class 重打印申请
        {
            public string apply_id { get; set; }
            public string apply_user_id { get; set; }
            public DateTime apply_time { get; set; }
            public string udi_udi_sc_01 { get; set; }
            public string udi_udi_sc_CPMCTYMC { get; set; }
            public string udi_udi_sc_GGXH { get; set; }
            public string udi { get; set; }
            public string module { get; set; }
            public string remark { get; set; }
            public string last_review_user_id { get; set; }
            /// <summary>
            /// Nullable, so a request without a review time still maps.
            /// </summary>
            public DateTime? last_review_time { get; set; }
            public string status { get; set; }
        }
    }
}

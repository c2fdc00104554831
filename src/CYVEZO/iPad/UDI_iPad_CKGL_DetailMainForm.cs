/*
 * Shows the outbound records of one order number from the ERP database, newest first, in a
 * maximized window with a close button. The order number is fixed at construction. On Load, the
 * grid columns are added and one query filters the detail model by that number and by the in/out
 * flag. The grid then stays as loaded until the form closes.
 */
using Entitys;
using Sunny.UI;
using SqlSugar;
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
namespace CYVEZO.iPad
{
    /// <summary>
    /// 出库单明细：一个出库单号下的全部出库记录
    /// </summary>
    public partial class UDI_iPad_CKGL_DetailMainForm : UIForm
    {
        private UIDataGridView uiDataGridView1;

        private UIButton uiButton_close;

        /// <summary>
        /// The order number matched against HY_CK_STORE_SCK_DETAIL_RWD, set once in the
        /// constructor.
        /// </summary>
        private readonly string orderNo;

        /// <summary>
        /// Uses the separate ERP connection string, not the company one used by the other forms.
        /// </summary>
        private SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = DbType.MySql,
            IsAutoCloseConnection = true
        });

        public UDI_iPad_CKGL_DetailMainForm(string orderNo)
        {
            this.orderNo = orderNo;
            InitializeComponent();
            // Loading waits for Load, so the query runs when the form is first shown, not when it
            // is constructed.
            base.Load += UDI_iPad_CKGL_DetailMainForm_Load;
            base.WindowState = FormWindowState.Maximized;
        }

        private void UDI_iPad_CKGL_DetailMainForm_Load(object sender, EventArgs e)
        {
            uiDataGridView1.AddColumn("UDI", "HY_CK_STORE_SCK_DETAIL_UDI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("产品名称", "HY_CK_STORE_SCK_DETAIL_Name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("产品规格", "HY_CK_STORE_SCK_DETAIL_GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("批号", "HY_CK_STORE_SCK_DETAIL_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("生产日期", "HY_CK_STORE_SCK_DETAIL_11", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("有效日期", "HY_CK_STORE_SCK_DETAIL_17", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("序列号", "HY_CK_STORE_SCK_DETAIL_21", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("出库数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("客户名称", "HY_CK_STORE_SCK_DETAIL_KHMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("出库时间", "HY_CK_STORE_SCK_DETAIL_Time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("操作人", "UserNameCRK", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Init();
            // Columns are bound by property name, so each AddColumn data name must match a
            // CK_STORE_SCK_DetailModel property.
            uiDataGridView1.DataSource = db2.Queryable<CK_STORE_SCK_DetailModel>()
                .Where(it => it.HY_CK_STORE_SCK_DETAIL_RWD == orderNo && it.HY_CK_STORE_SCK_DETAIL_INOUT == -1)
                .OrderBy(it => it.HY_CK_STORE_SCK_DETAIL_Time, OrderByType.Desc).ToList();
        }

        private void uiButton_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            uiDataGridView1 = new UIDataGridView();
            uiButton_close = new UIButton();
            ((System.ComponentModel.ISupportInitialize)uiDataGridView1).BeginInit();
            SuspendLayout();
            uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiDataGridView1.Location = new Point(12, 102);
            uiDataGridView1.Name = "uiDataGridView1";
            uiDataGridView1.RowTemplate.Height = 40;
            uiDataGridView1.Size = new Size(1894, 924);
            uiButton_close.Cursor = Cursors.Hand;
            uiButton_close.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            uiButton_close.Location = new Point(12, 55);
            uiButton_close.Name = "uiButton_close";
            uiButton_close.Size = new Size(103, 39);
            uiButton_close.Text = "关闭";
            uiButton_close.Click += uiButton_close_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1918, 1038);
            Controls.Add(uiButton_close);
            Controls.Add(uiDataGridView1);
            Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            Name = "UDI_iPad_CKGL_DetailMainForm";
            Padding = new Padding(0, 45, 0, 0);
            Text = "出库明细";
            TitleHeight = 45;
            ((System.ComponentModel.ISupportInitialize)uiDataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Lists every production order from udi_udi_sc, highest id first, with the supplier account it is
 * assigned to, and lets the user reassign the selected order. Load builds the grid columns, fills
 * the account list from user attributes, and then calls LoadSheets. LoadSheets matches orders to
 * assignment rows in memory. btnAssign_Click replaces the order's assignment row and then calls
 * LoadSheets again so the grid shows the new account.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 指派生产单: gives a production order to a supplier account (user attribute 特殊权限/供应商账号), kept in
    /// mgcmtbldat "生产单指派表" (key_1 order code, key_2 account); in assign mode UDI_UDISC shows a supplier its orders.
    /// </summary>
    public class UDI_SHEET_ASSIGN : UIForm
    {
        private UIDataGridView uiDataGridView1;
        private UILabel uiLabel1;
        private UIComboBox cbUser;
        private UISymbolButton btnAssign;

        public UDI_SHEET_ASSIGN()
        {
            InitializeComponent();
            this.Load += UDI_SHEET_ASSIGN_Load;
        }

        private void UDI_SHEET_ASSIGN_Load(object sender, EventArgs e)
        {
            uiDataGridView1.AddColumn("单号", "udi_udi_sc_code", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("DI", "udi_udi_sc_01", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("批号", "udi_udi_sc_10", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("指派账号", "user", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.Init();
            cbUser.Items.AddRange(AttributeModule.GetUserAttrNameList("特殊权限", "供应商账号").ToArray());
            LoadSheets();
        }

        private void LoadSheets()
        {
            // A new client is made on each load from the app-config connection string, and
            // IsAutoCloseConnection closes the connection after each query.
            var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            var assigned = GcmtbldatModule.GCM_InquiryList("生产单指派表");
            DataTable dt = db.Queryable<udi_udi_sc>().OrderBy(it => it.udi_udi_sc_id, OrderByType.Desc).Select(it => new { it.udi_udi_sc_code, it.udi_udi_sc_01, it.udi_udi_sc_10 }).ToDataTable();
            // The user column is added to the queried table so each order row can carry its
            // assigned account beside the order fields.
            dt.Columns.Add("user");
            foreach (DataRow dr in dt.Rows)
                dr["user"] = assigned.FirstOrDefault(it => it.key_1 == dr["udi_udi_sc_code"].ToString())?.key_2;
            uiDataGridView1.DataSource = dt;
        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            // Both a row and an account are required, because an empty account would store a blank
            // assignment.
            if (uiDataGridView1.SelectedRows.Count == 0 || cbUser.Text == "")
            {
                ShowErrorDialog("请选择生产单和供应商账号！");
                return;
            }
            // Only the first selected row counts, even when several rows are selected.
            string code = uiDataGridView1.SelectedRows[0].Cells["单号"].Value.ToString();
            string old = GcmtbldatModule.GCM_Inquiry_1In1out("生产单指派表", "key_1", code, "key_2");
            // An empty string means the order has no assignment yet. Otherwise the old code and
            // account pair is deleted before the insert, so each order keeps a single assignment
            // row.
            if (old != "")
                GcmtbldatModule.GCM_Delete("生产单指派表", code, old);
            GcmtbldatModule.GCM_Insert("生产单指派表", code, cbUser.Text);
            ShowSuccessTip("指派成功");
            LoadSheets();
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.cbUser = new Sunny.UI.UIComboBox();
            this.btnAssign = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiDataGridView1
            // 
            this.uiDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Location = new System.Drawing.Point(3, 85);
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiDataGridView1.Size = new System.Drawing.Size(794, 412);
            this.uiDataGridView1.TabIndex = 0;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(12, 45);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(110, 29);
            this.uiLabel1.Text = "供应商账号";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUser
            // 
            this.cbUser.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbUser.Location = new System.Drawing.Point(130, 45);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(200, 29);
            this.cbUser.TabIndex = 1;
            // 
            // btnAssign
            // 
            this.btnAssign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAssign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAssign.Location = new System.Drawing.Point(350, 42);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(80, 35);
            this.btnAssign.Symbol = 61566;
            this.btnAssign.TabIndex = 2;
            this.btnAssign.Text = "指派";
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // UDI_SHEET_ASSIGN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.cbUser);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiDataGridView1);
            this.Name = "UDI_SHEET_ASSIGN";
            this.Text = "指派生产单";
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Fills a grid with every udi_udi_sc row when the form opens and returns one of them through
 * btnOK_Click, which both the button and a cell double-click invoke. The caller sets order before
 * showing the form, because the Load handler reads it to sort by udi_udi_sc_id. After closing, the
 * caller either reads di or takes the order code handed to TranslateValueEvent.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 选择打印任务: lists the production orders (udi_udi_sc). A double-click or 确定 sets di to the chosen order's DI,
    /// raises TranslateValueEvent with its code and closes. With order set, the newest orders come first.
    /// </summary>
    public class UDI_ChoosePrintTaskForm : UIForm
    {
        public event Action<string> TranslateValueEvent;
        /// <summary>
        /// Stays empty when the form closes without a choice.
        /// </summary>
        public string di = "";
        public bool order;
        private UIDataGridView uiDataGridView1;
        private UISymbolButton btnOK;

        public UDI_ChoosePrintTaskForm()
        {
            InitializeComponent();
            this.Load += UDI_ChoosePrintTaskForm_Load;
        }

        private void UDI_ChoosePrintTaskForm_Load(object sender, EventArgs e)
        {
            uiDataGridView1.AddColumn("单号", "udi_udi_sc_code", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("DI", "udi_udi_sc_01", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("生产日期", "udi_udi_sc_11", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("失效日期", "udi_udi_sc_17", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("批号", "udi_udi_sc_10", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("标签数量", "udi_udi_sc_count", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.Init();
            // A fresh client per load, reading the udi_cer_company_sqlconnection setting.
            var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            uiDataGridView1.DataSource = db.Queryable<udi_udi_sc>().OrderBy(it => it.udi_udi_sc_id, order ? OrderByType.Desc : OrderByType.Asc).ToList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row selected, the form shows a message and stays open.
            if (uiDataGridView1.SelectedRows.Count == 0)
            {
                ShowErrorDialog("请选择打印任务！");
                return;
            }
            // Only the first selected row is used. The cast holds because the grid is bound to a
            // List<udi_udi_sc>.
            var model = (udi_udi_sc)uiDataGridView1.SelectedRows[0].DataBoundItem;
            di = model.udi_udi_sc_01;
            // di is set before the event fires, so a handler can already read it.
            TranslateValueEvent?.Invoke(model.udi_udi_sc_code);
            Close();
        }

        /// <summary>
        /// CellDoubleClick can share btnOK_Click because DataGridViewCellEventArgs derives from
        /// EventArgs.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.btnOK = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiDataGridView1
            // 
            this.uiDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Location = new System.Drawing.Point(3, 38);
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiDataGridView1.Size = new System.Drawing.Size(894, 414);
            this.uiDataGridView1.TabIndex = 0;
            this.uiDataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(797, 460);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // UDI_ChoosePrintTaskForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.uiDataGridView1);
            this.Name = "UDI_ChoosePrintTaskForm";
            this.Text = "选择打印任务";
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

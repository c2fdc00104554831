/*
 * Creates one production order and its label rows from the DI picked in the drop-down grid, the
 * two dates, the batch, the serial digit count and the label count. The Load handler fills the
 * drop-down from udi_di. The generate button validates input, builds every UDI in memory and
 * refuses the order if any of them already exists in udi_udi_sc_detail. It then takes a new order
 * code and writes the order, the details and a log row in one transaction. After a successful
 * save, it calls the virtual Saved hook and closes.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// New production order: DI, dates, batch, serial digits and label quantity. 生成 writes the order (code from
    /// udi_gencode "401") with one UDI per label: 01 DI, 11, 17, 10 batch, then GS 21 and the serial 1..n padded to
    /// the digits; with 0 digits a single UDI without serial.
    /// </summary>
    public class UDI_SCForm : UIForm
    {
        public UDI_SCForm()
        {
            InitializeComponent();
            this.Load += UDI_SCForm_Load;
        }

        private void UDI_SCForm_Load(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            uiComboDataGridView1.DataGridView.Init();
            uiComboDataGridView1.ItemSize = new Size(600, 240);
            uiComboDataGridView1.DataGridView.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.AddColumn("规格型号", "GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.ReadOnly = true;
            uiComboDataGridView1.ShowFilter = true;
            // Projected to a DataTable so the three columns above bind by field name.
            uiComboDataGridView1.DataGridView.DataSource = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.CPMCTYMC, it.GGXH }).ToDataTable();
        }

        private void uiComboDataGridView1_ValueChanged(object sender, object value)
        {
            // Copies the chosen row's DI into the combo text, which the generate handler reads as
            // the DI.
            if (value is DataGridViewRow row)
                uiComboDataGridView1.Text = row.Cells["最小销售单元产品标识"].Value.ToString();
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            string di = uiComboDataGridView1.Text.Trim();
            string batch = uiTextBox1.Text.Trim();
            if (di == "")
            {
                ShowErrorDialog("请选择DI！");
                return;
            }
            if (batch == "")
            {
                ShowErrorDialog("请输入生产批次！");
                return;
            }
            // A positive count is required even with 0 serial digits, where only one UDI is built.
            if (uiIntegerUpDown3.Value <= 0)
            {
                ShowErrorDialog("请输入UDI码数量！");
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            // Null when no udi_di row matches; product name and model are then stored as null.
            var diInfo = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == di).First();
            udi_udi_sc model = new udi_udi_sc
            {
                udi_udi_sc_01 = di,
                udi_udi_sc_11 = uiDatePicker1.Value.Date,
                udi_udi_sc_17 = uiDatePicker2.Value.Date,
                udi_udi_sc_10 = batch,
                udi_udi_sc_21 = uiIntegerUpDown2.Value,
                udi_udi_sc_count = uiIntegerUpDown3.Value,
                udi_udi_sc_CPMCTYMC = diInfo?.CPMCTYMC,
                udi_udi_sc_GGXH = diInfo?.GGXH,
                udi_udi_sc_sh_stus = "未审核",
                create_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                create_time = DateTime.Now
            };
            // Fixed parts with no separators: for DI 01234567123458 and batch B1, this gives
            // 0101234567123458, then 11 and yyMMdd, 17 and yyMMdd, then 10B1.
            string code = "01" + di + "11" + uiDatePicker1.Value.ToString("yyMMdd") + "17" + uiDatePicker2.Value.ToString("yyMMdd") + "10" + batch;
            List<udi_udi_sc_detail> details = new List<udi_udi_sc_detail>();
            // With serial digits above 0, there is one detail per label. With 0 digits, the loop
            // runs once, while udi_udi_sc_count still stores the entered count.
            for (int i = 1; i <= (uiIntegerUpDown2.Value > 0 ? uiIntegerUpDown3.Value : 1); i++)
            {
                // PadLeft only pads. With 3 digits, serials run 001 to 999, but 1000 keeps all
                // four digits.
                string sn = uiIntegerUpDown2.Value > 0 ? i.ToString().PadLeft(uiIntegerUpDown2.Value, '0') : null;
                details.Add(new udi_udi_sc_detail
                {
                    udi_udi_sc_detail_01 = di,
                    udi_udi_sc_detail_11 = model.udi_udi_sc_11,
                    udi_udi_sc_detail_17 = model.udi_udi_sc_17,
                    udi_udi_sc_detail_10 = batch,
                    udi_udi_sc_detail_21 = sn,
                    udi_udi_sc_detail_udi = sn == null ? code : code + "\u001d" + "21" + sn,
                    udi_udi_sc_detail_print_count = 0
                });
            }
            // All UDIs are checked in one query: Contains becomes an IN list, and First returns
            // one existing match or null.
            var udis = details.Select(it => it.udi_udi_sc_detail_udi).ToList();
            var same = db.Queryable<udi_udi_sc_detail>().Where(it => udis.Contains(it.udi_udi_sc_detail_udi)).First();
            if (same != null)
            {
                // Reports only the first match found, with its order code and serial, and creates
                // nothing.
                ShowErrorDialog("重复检测报警", "存在相同的UDI号，请检查已生成单并重新规划序列号！" + "\n" + "历史单号：" + same.udi_udi_sc_detail_code + "\n" + "序列号：    " + same.udi_udi_sc_detail_21, UIStyle.Red, false);
                return;
            }
            // The code is requested only after the duplicate check passes, so a rejected order
            // never requests one.
            model.udi_udi_sc_code = GenSerialCodeUtility.GenSerialCode("401");
            // Every detail carries the order code that ties it to the order row.
            details.ForEach(it => it.udi_udi_sc_detail_code = model.udi_udi_sc_code);
            try
            {
                // The order, details and log row commit together. On any exception the rollback
                // undoes the inserts and the form stays open.
                db.Ado.BeginTran();
                db.Insertable<udi_udi_sc>(model).ExecuteCommand();
                db.Insertable<udi_udi_sc_detail>(details).ExecuteCommand();
                // The log row holds the user, this form's title, the disk id and the new order
                // code.
                db.Insertable<udi_log>(new udi_log { op_user_id = model.create_user_id, op_time = DateTime.Now, page_name = Text, disk_id = AttributeModule.getDiskId(), detail = model.udi_udi_sc_code }).ExecuteCommand();
                db.Ado.CommitTran();
            }
            catch (Exception ex)
            {
                db.Ado.RollbackTran();
                ShowErrorDialog("网络连接异常，请稍后重试！" + ex.Message, false);
                return;
            }
            ShowSuccessTip("生产单创建成功");
            // Runs only after commit, so an override sees the stored order.
            Saved();
            Close();
        }

        /// <summary>
        /// Empty hook that a subclass overrides to react to a saved order.
        /// </summary>
        protected virtual void Saved() { }

        private UILabel uiLabel1;
        private UIComboDataGridView uiComboDataGridView1;
        private UILabel uiLabel6;
        private UITextBox uiTextBox1;
        private UILabel uiLabel2;
        private UIDatePicker uiDatePicker1;
        private UILabel uiLabel3;
        private UIDatePicker uiDatePicker2;
        private UILabel uiLabel7;
        private UIIntegerUpDown uiIntegerUpDown2;
        private UILabel uiLabel8;
        private UIIntegerUpDown uiIntegerUpDown3;
        private UISymbolButton uiSymbolButton1;

        /// <summary>
        /// Lays out six label and field pairs in two columns, at x 20/140 and 400/520 on rows y 45,
        /// 85 and 125, with the generate button below.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiComboDataGridView1 = new Sunny.UI.UIComboDataGridView();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiDatePicker1 = new Sunny.UI.UIDatePicker();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiDatePicker2 = new Sunny.UI.UIDatePicker();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiIntegerUpDown2 = new Sunny.UI.UIIntegerUpDown();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiIntegerUpDown3 = new Sunny.UI.UIIntegerUpDown();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            Label(this.uiLabel1, "uiLabel1", "DI", 20, 45);
            Label(this.uiLabel6, "uiLabel6", "生产批次", 400, 45);
            Label(this.uiLabel2, "uiLabel2", "生产日期", 20, 85);
            Label(this.uiLabel3, "uiLabel3", "失效日期", 400, 85);
            Label(this.uiLabel7, "uiLabel7", "序列号位数", 20, 125);
            Label(this.uiLabel8, "uiLabel8", "UDI码数量", 400, 125);
            Box(this.uiComboDataGridView1, "uiComboDataGridView1", 140, 45);
            Box(this.uiTextBox1, "uiTextBox1", 520, 45);
            Box(this.uiDatePicker1, "uiDatePicker1", 140, 85);
            Box(this.uiDatePicker2, "uiDatePicker2", 520, 85);
            Box(this.uiIntegerUpDown2, "uiIntegerUpDown2", 140, 125);
            Box(this.uiIntegerUpDown3, "uiIntegerUpDown3", 520, 125);
            this.uiComboDataGridView1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView1.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.uiComboDataGridView1_ValueChanged);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(620, 175);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton1.Symbol = 61639;
            this.uiSymbolButton1.Text = "生成";
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            this.Controls.Add(this.uiSymbolButton1);
            // 
            // UDI_SCForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 230);
            this.Name = "UDI_SCForm";
            this.Text = "UDI码生成";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives each label the shared font, a 110x29 size and left-middle text, then adds it to
        /// the form.
        /// </summary>
        private void Label(UILabel label, string name, string text, int x, int y)
        {
            label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Size = new System.Drawing.Size(110, 29);
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(label);
        }

        /// <summary>
        /// Takes a Control so pickers, text box, combo and up-down fields share one routine, each
        /// getting the font, a 200x29 size and a place on the form.
        /// </summary>
        private void Box(Control box, string name, int x, int y)
        {
            box.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            box.Location = new System.Drawing.Point(x, y);
            box.Name = name;
            box.Size = new System.Drawing.Size(200, 29);
            this.Controls.Add(box);
        }
    }
}

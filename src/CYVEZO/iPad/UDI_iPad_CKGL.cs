/*
 * Shows outbound stock records from a MySQL database in a grid, filtered by a date range and by
 * text, with one row per order number, product name, specification and batch. The Load handler
 * adds the grid columns and then calls RefreshForm. The query button and every text change also
 * call RefreshForm, which reads the two date pickers and the text box and queries through the
 * shared db2 client. Double-clicking a selected row opens a modal detail form for that row's order
 * number.
 */
using Entitys;
using Sunny.UI;
using SqlSugar;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace CYVEZO.iPad
{
    public partial class UDI_iPad_CKGL : UIForm
    {
        private UIDataGridView uiDataGridView1;

        private UISymbolButton uiSymbolButton1;

        private UITextBox uiTextBox1;

        private UIDatePicker uiDatePicker1;

        private UIDatePicker uiDatePicker2;

        private UILabel uiLabel1;

        private UILabel uiLabel2;

        private UIButton uiButton_close;

        /// <summary>
        /// The app setting must be present when the form is constructed. IsAutoCloseConnection
        /// closes the connection after each operation.
        /// </summary>
        private SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = DbType.MySql,
            IsAutoCloseConnection = true
        });

        private IContainer components = null;

        public UDI_iPad_CKGL()
        {
            InitializeComponent();
            // Load runs after the constructor has set the date pickers, so the first query uses
            // the seven-day default range.
            base.Load += UDI_CKGL_Load;
            // The constructor runs after InitializeComponent, so these values replace the
            // designer's fixed dates, giving a default range of the last seven days up to now.
            uiDatePicker1.Value = DateTime.Now.AddDays(-7.0);
            uiDatePicker2.Value = DateTime.Now;
            base.WindowState = FormWindowState.Maximized;
        }

        private void UDI_CKGL_Load(object sender, EventArgs e)
        {
            // The second argument of each column must match a property name of the anonymous type
            // built in RefreshForm, or that column stays empty after binding. The double-click
            // handler looks up the cell by the name 出库单号.
            uiDataGridView1.AddColumn("出库单号", "ckdh", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("产品名称", "cpmc", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("产品规格", "cpgg", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("批号", "batch", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("出库时间", "cksj", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("出库数量", "sl", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Init();
            RefreshForm();
            // Makes sure today's log file exists in the startup folder. Dispose closes the handle
            // returned by File.Create so the file is not left locked.
            string path = "log" + DateTime.Today.ToString("yyyyMMdd") + ".txt";
            string text = Path.Combine(Application.StartupPath, path);
            if (!File.Exists(text))
            {
                File.Create(text).Dispose();
            }
        }

        private void uiDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only when exactly one row is selected. The order number is read from that
            // selected row, not from the clicked cell's row index.
            if (uiDataGridView1.SelectedRows.Count == 1)
            {
                // The order number passed to the detail form is the grouped ckdh value of that
                // row.
                string xh = uiDataGridView1.SelectedRows[0].Cells["出库单号"].Value.ToString();
                UDI_iPad_CKGL_DetailMainForm uDI_iPad_CKGL_DetailMainForm = new UDI_iPad_CKGL_DetailMainForm(xh);
                // Blocks until the detail form is closed.
                uDI_iPad_CKGL_DetailMainForm.ShowDialog();
            }
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // Runs the same query as typing does, so the dates can be changed and the result
            // reloaded.
            RefreshForm();
        }

        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Reruns the query on every keystroke, not only when the query button is pressed.
            RefreshForm();
        }

        private void uiButton_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 出库记录按出库单号、产品、批号汇总，日期含结束当天
        private void RefreshForm()
        {
            // Both ends are cut to midnight, and the end moves one day forward. For example,
            // pickers at 10-10 10:00 and 10-17 11:11 give start 10-10 00:00 and end 10-18 00:00,
            // so every record on 10-17 falls under the strict "< end" test.
            DateTime start = uiDatePicker1.Value.Date, end = uiDatePicker2.Value.Date.AddDays(1);
            string text = uiTextBox1.Text;
            // INOUT == -1 keeps only outbound rows. The text is matched against the order-number
            // field or the batch field. The Where clause runs in the database, but ToList loads
            // the matching rows, so grouping and summing happen in memory. For example, two rows
            // with the same four keys, counts 5 and 3, at 09:00 and 14:00 become one row with sl 8
            // and cksj 14:00. The list is then sorted newest first.
            uiDataGridView1.DataSource = db2.Queryable<CK_STORE_SCK_DetailModel>()
                .Where(it => it.HY_CK_STORE_SCK_DETAIL_INOUT == -1 && it.HY_CK_STORE_SCK_DETAIL_Time >= start && it.HY_CK_STORE_SCK_DETAIL_Time < end
                    && (it.HY_CK_STORE_SCK_DETAIL_RWD.Contains(text) || it.HY_CK_STORE_SCK_DETAIL_10.Contains(text)))
                .ToList()
                .GroupBy(it => new { it.HY_CK_STORE_SCK_DETAIL_RWD, it.HY_CK_STORE_SCK_DETAIL_Name, it.HY_CK_STORE_SCK_DETAIL_GGXH, it.HY_CK_STORE_SCK_DETAIL_10 })
                .Select(g => new { ckdh = g.Key.HY_CK_STORE_SCK_DETAIL_RWD, cpmc = g.Key.HY_CK_STORE_SCK_DETAIL_Name, cpgg = g.Key.HY_CK_STORE_SCK_DETAIL_GGXH, batch = g.Key.HY_CK_STORE_SCK_DETAIL_10, cksj = g.Max(it => it.HY_CK_STORE_SCK_DETAIL_Time), sl = g.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count) })
                .OrderByDescending(it => it.cksj).ToList();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls for a fixed 1918×1038 client area with auto-scaling off. Only the
        /// grid is anchored on all four sides, so it is the only control that stretches with the
        /// window.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle val = new DataGridViewCellStyle();
            DataGridViewCellStyle val2 = new DataGridViewCellStyle();
            DataGridViewCellStyle val3 = new DataGridViewCellStyle();
            DataGridViewCellStyle val4 = new DataGridViewCellStyle();
            DataGridViewCellStyle val5 = new DataGridViewCellStyle();
            uiDataGridView1 = new UIDataGridView();
            uiSymbolButton1 = new UISymbolButton();
            uiTextBox1 = new UITextBox();
            uiDatePicker1 = new UIDatePicker();
            uiDatePicker2 = new UIDatePicker();
            uiLabel1 = new UILabel();
            uiLabel2 = new UILabel();
            uiButton_close = new UIButton();
            ((ISupportInitialize)uiDataGridView1).BeginInit();
            SuspendLayout();
            val.BackColor = Color.FromArgb(243, 249, 255);
            val.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiDataGridView1.AlternatingRowsDefaultCellStyle = val;
            uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView1.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            val2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            val2.BackColor = Color.FromArgb(80, 160, 255);
            val2.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            val2.ForeColor = Color.White;
            val2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            val2.SelectionForeColor = SystemColors.HighlightText;
            val2.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.ColumnHeadersDefaultCellStyle = val2;
            uiDataGridView1.ColumnHeadersHeight = 40;
            val3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            val3.BackColor = Color.White;
            val3.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            val3.ForeColor = Color.FromArgb(48, 48, 48);
            val3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            val3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            val3.WrapMode = DataGridViewTriState.False;
            uiDataGridView1.DefaultCellStyle = val3;
            uiDataGridView1.EnableHeadersVisualStyles = false;
            uiDataGridView1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiDataGridView1.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView1.Location = new Point(12, 102);
            uiDataGridView1.Name = "uiDataGridView1";
            val4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            val4.BackColor = Color.FromArgb(243, 249, 255);
            val4.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            val4.ForeColor = Color.FromArgb(48, 48, 48);
            val4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            val4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            val4.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.RowHeadersDefaultCellStyle = val4;
            uiDataGridView1.RowHeadersWidth = 40;
            val5.BackColor = Color.White;
            val5.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            val5.ForeColor = Color.FromArgb(48, 48, 48);
            val5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            val5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView1.RowsDefaultCellStyle = val5;
            uiDataGridView1.RowTemplate.Height = 40;
            uiDataGridView1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView1.SelectedIndex = -1;
            uiDataGridView1.Size = new Size(1894, 924);
            uiDataGridView1.TabIndex = 13;
            uiDataGridView1.CellMouseDoubleClick += uiDataGridView1_CellMouseDoubleClick;
            uiSymbolButton1.Cursor = Cursors.Hand;
            uiSymbolButton1.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            uiSymbolButton1.Location = new Point(1038, 55);
            uiSymbolButton1.MinimumSize = new Size(1, 1);
            uiSymbolButton1.Name = "uiSymbolButton1";
            uiSymbolButton1.Size = new Size(103, 39);
            uiSymbolButton1.Symbol = 61473;
            uiSymbolButton1.TabIndex = 161;
            uiSymbolButton1.Text = "查询";
            uiSymbolButton1.TipsFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiSymbolButton1.Click += uiSymbolButton1_Click;
            uiTextBox1.Cursor = Cursors.IBeam;
            uiTextBox1.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiTextBox1.Location = new Point(12, 55);
            uiTextBox1.Margin = new Padding(4, 5, 4, 5);
            uiTextBox1.MinimumSize = new Size(1, 16);
            uiTextBox1.Name = "uiTextBox1";
            uiTextBox1.ShowText = false;
            uiTextBox1.Size = new Size(328, 39);
            uiTextBox1.TabIndex = 167;
            uiTextBox1.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox1.Watermark = "出库单号/批号";
            uiTextBox1.TextChanged += uiTextBox1_TextChanged;
            uiDatePicker1.FillColor = Color.White;
            uiDatePicker1.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiDatePicker1.Location = new Point(452, 55);
            uiDatePicker1.Margin = new Padding(4, 5, 4, 5);
            uiDatePicker1.MaxLength = 10;
            uiDatePicker1.MinimumSize = new Size(63, 0);
            uiDatePicker1.Name = "uiDatePicker1";
            uiDatePicker1.Padding = new Padding(0, 0, 30, 2);
            uiDatePicker1.Size = new Size(233, 39);
            uiDatePicker1.SymbolDropDown = 61555;
            uiDatePicker1.SymbolNormal = 61555;
            uiDatePicker1.TabIndex = 168;
            uiDatePicker1.Text = "2025-10-17";
            uiDatePicker1.TextAlignment = ContentAlignment.MiddleLeft;
            uiDatePicker1.Value = new DateTime(2025, 10, 17, 11, 10, 54, 95);
            uiDatePicker1.Watermark = "";
            uiDatePicker2.FillColor = Color.White;
            uiDatePicker2.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiDatePicker2.Location = new Point(798, 55);
            uiDatePicker2.Margin = new Padding(4, 5, 4, 5);
            uiDatePicker2.MaxLength = 10;
            uiDatePicker2.MinimumSize = new Size(63, 0);
            uiDatePicker2.Name = "uiDatePicker2";
            uiDatePicker2.Padding = new Padding(0, 0, 30, 2);
            uiDatePicker2.Size = new Size(233, 39);
            uiDatePicker2.SymbolDropDown = 61555;
            uiDatePicker2.SymbolNormal = 61555;
            uiDatePicker2.TabIndex = 169;
            uiDatePicker2.Text = "2025-10-17";
            uiDatePicker2.TextAlignment = ContentAlignment.MiddleLeft;
            uiDatePicker2.Value = new DateTime(2025, 10, 17, 11, 11, 15, 238);
            uiDatePicker2.Watermark = "";
            uiLabel1.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiLabel1.Location = new Point(347, 55);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(98, 39);
            uiLabel1.TabIndex = 170;
            uiLabel1.Text = "开始时间";
            uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            uiLabel2.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiLabel2.Location = new Point(692, 55);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(99, 39);
            uiLabel2.TabIndex = 171;
            uiLabel2.Text = "结束时间";
            uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            uiButton_close.Cursor = Cursors.Hand;
            uiButton_close.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            uiButton_close.Location = new Point(1160, 55);
            uiButton_close.MinimumSize = new Size(1, 1);
            uiButton_close.Name = "uiButton_close";
            uiButton_close.Size = new Size(103, 39);
            uiButton_close.TabIndex = 172;
            uiButton_close.Text = "关闭";
            uiButton_close.TipsFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            uiButton_close.Click += uiButton_close_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1918, 1038);
            Controls.Add(uiButton_close);
            Controls.Add(uiLabel2);
            Controls.Add(uiLabel1);
            Controls.Add(uiDatePicker2);
            Controls.Add(uiDatePicker1);
            Controls.Add(uiTextBox1);
            Controls.Add(uiSymbolButton1);
            Controls.Add(uiDataGridView1);
            Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            MinimumSize = new Size(1918, 1038);
            Name = "UDI_iPad_CKGL";
            Padding = new Padding(0, 45, 0, 0);
            Text = "出库查询";
            TitleFont = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            TitleHeight = 45;
            ZoomScaleRect = new Rectangle(15, 15, 989, 450);
            ((ISupportInitialize)uiDataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}

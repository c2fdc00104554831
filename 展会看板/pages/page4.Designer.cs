using System.Drawing;
using System.Windows.Forms;
namespace 展会看板.pages
{
partial class page4
{
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
        uiDataGridView1 = new Sunny.UI.UIDataGridView();
        序号 = new DataGridViewTextBoxColumn();
        工单号 = new DataGridViewTextBoxColumn();
        状态 = new DataGridViewTextBoxColumn();
        进度 = new DataGridViewTextBoxColumn();
        已完成 = new DataGridViewTextBoxColumn();
        总数量 = new DataGridViewTextBoxColumn();
        uiLabel11 = new Sunny.UI.UILabel();
        uiGroupBox7 = new Sunny.UI.UIGroupBox();
        tableLayoutPanel3 = new TableLayoutPanel();
        uiLabel7 = new Sunny.UI.UILabel();
        uiLabel8 = new Sunny.UI.UILabel();
        uiGroupBox1 = new Sunny.UI.UIGroupBox();
        uiLabel2 = new Sunny.UI.UILabel();
        uiLabel1 = new Sunny.UI.UILabel();
        uiLabel5 = new Sunny.UI.UILabel();
        uiLabel6 = new Sunny.UI.UILabel();
        uiGroupBox3 = new Sunny.UI.UIGroupBox();
        uiLabel3 = new Sunny.UI.UILabel();
        uiLabel4 = new Sunny.UI.UILabel();
        uiGroupBox2 = new Sunny.UI.UIGroupBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        uiGroupBox4 = new Sunny.UI.UIGroupBox();
        ((System.ComponentModel.ISupportInitialize)uiDataGridView1).BeginInit();
        uiGroupBox7.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        uiGroupBox1.SuspendLayout();
        uiGroupBox3.SuspendLayout();
        uiGroupBox2.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        uiGroupBox4.SuspendLayout();
        SuspendLayout();
        // 
        // uiDataGridView1
        // 
        dataGridViewCellStyle13.BackColor = Color.LightGray;
        uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
        uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        uiDataGridView1.BackgroundColor = Color.Black;
        uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle14.BackColor = Color.FromArgb(20, 20, 20);
        dataGridViewCellStyle14.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle14.ForeColor = Color.White;
        dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
        uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
        uiDataGridView1.ColumnHeadersHeight = 32;
        uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        uiDataGridView1.Columns.AddRange(new DataGridViewColumn[] { 序号, 工单号, 状态, 进度, 已完成, 总数量 });
        dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle16.BackColor = SystemColors.Window;
        dataGridViewCellStyle16.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle16.ForeColor = Color.FromArgb(48, 48, 48);
        dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
        uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle16;
        uiDataGridView1.Dock = DockStyle.Fill;
        uiDataGridView1.EnableHeadersVisualStyles = false;
        uiDataGridView1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiDataGridView1.GridColor = Color.Gray;
        uiDataGridView1.Location = new Point(0, 63);
        uiDataGridView1.Name = "uiDataGridView1";
        uiDataGridView1.RectColor = Color.Gray;
        dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle17.BackColor = Color.FromArgb(235, 243, 255);
        dataGridViewCellStyle17.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle17.ForeColor = Color.FromArgb(48, 48, 48);
        dataGridViewCellStyle17.SelectionBackColor = Color.FromArgb(80, 160, 255);
        dataGridViewCellStyle17.SelectionForeColor = Color.White;
        dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
        uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
        dataGridViewCellStyle18.BackColor = Color.Silver;
        dataGridViewCellStyle18.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle18;
        uiDataGridView1.ScrollBarBackColor = Color.Transparent;
        uiDataGridView1.ScrollBarColor = Color.Gray;
        uiDataGridView1.ScrollBarRectColor = Color.Gray;
        uiDataGridView1.ScrollBarStyleInherited = false;
        uiDataGridView1.SelectedIndex = -1;
        uiDataGridView1.Size = new Size(1092, 487);
        uiDataGridView1.StripeEvenColor = Color.Silver;
        uiDataGridView1.StripeOddColor = Color.LightGray;
        uiDataGridView1.TabIndex = 3;
        // 
        // 序号
        // 
        序号.HeaderText = "序号";
        序号.Name = "序号";
        // 
        // 工单号
        // 
        工单号.HeaderText = "工单号";
        工单号.Name = "工单号";
        // 
        // 状态
        // 
        状态.HeaderText = "状态";
        状态.Name = "状态";
        // 
        // 进度
        // 
        进度.HeaderText = "进度";
        进度.Name = "进度";
        // 
        // 已完成
        // 
        已完成.HeaderText = "已完成";
        已完成.Name = "已完成";
        // 
        // 总数量
        // 
        总数量.HeaderText = "总数量";
        总数量.Name = "总数量";
        // 
        // uiLabel11
        // 
        uiLabel11.BackColor = Color.Transparent;
        uiLabel11.Dock = DockStyle.Top;
        uiLabel11.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiLabel11.ForeColor = Color.White;
        uiLabel11.Location = new Point(0, 32);
        uiLabel11.Name = "uiLabel11";
        uiLabel11.Size = new Size(1092, 31);
        uiLabel11.TabIndex = 2;
        uiLabel11.Text = "数据监控";
        // 
        // uiGroupBox7
        // 
        uiGroupBox7.Controls.Add(uiDataGridView1);
        uiGroupBox7.Controls.Add(uiLabel11);
        uiGroupBox7.Dock = DockStyle.Fill;
        uiGroupBox7.FillColor = Color.Transparent;
        uiGroupBox7.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiGroupBox7.Location = new Point(4, 5);
        uiGroupBox7.Margin = new Padding(4, 5, 4, 25);
        uiGroupBox7.MinimumSize = new Size(1, 1);
        uiGroupBox7.Name = "uiGroupBox7";
        uiGroupBox7.Padding = new Padding(0, 32, 0, 0);
        uiGroupBox7.RectColor = Color.Gray;
        uiGroupBox7.Size = new Size(1092, 550);
        uiGroupBox7.TabIndex = 6;
        uiGroupBox7.Text = null;
        uiGroupBox7.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.ColumnCount = 1;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.Controls.Add(uiGroupBox7, 0, 0);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new Point(0, 146);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 1;
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.Size = new Size(1100, 580);
        tableLayoutPanel3.TabIndex = 10;
        // 
        // uiLabel7
        // 
        uiLabel7.BackColor = Color.Transparent;
        uiLabel7.Font = new Font("宋体", 24F);
        uiLabel7.ForeColor = Color.White;
        uiLabel7.Location = new Point(3, 58);
        uiLabel7.Name = "uiLabel7";
        uiLabel7.Size = new Size(100, 34);
        uiLabel7.TabIndex = 1;
        uiLabel7.Text = "100%";
        // 
        // uiLabel8
        // 
        uiLabel8.BackColor = Color.Transparent;
        uiLabel8.Font = new Font("宋体", 24F);
        uiLabel8.ForeColor = Color.White;
        uiLabel8.Location = new Point(3, 20);
        uiLabel8.Name = "uiLabel8";
        uiLabel8.Size = new Size(264, 35);
        uiLabel8.TabIndex = 0;
        uiLabel8.Text = "检测合格率";
        // 
        // uiGroupBox1
        // 
        uiGroupBox1.BackColor = Color.Transparent;
        uiGroupBox1.Controls.Add(uiLabel2);
        uiGroupBox1.Controls.Add(uiLabel1);
        uiGroupBox1.Dock = DockStyle.Fill;
        uiGroupBox1.FillColor = Color.Transparent;
        uiGroupBox1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiGroupBox1.Location = new Point(4, 5);
        uiGroupBox1.Margin = new Padding(4, 5, 4, 5);
        uiGroupBox1.MinimumSize = new Size(1, 1);
        uiGroupBox1.Name = "uiGroupBox1";
        uiGroupBox1.Padding = new Padding(0, 32, 0, 0);
        uiGroupBox1.RectColor = Color.Gray;
        uiGroupBox1.Size = new Size(267, 101);
        uiGroupBox1.TabIndex = 0;
        uiGroupBox1.Text = null;
        uiGroupBox1.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // uiLabel2
        // 
        uiLabel2.BackColor = Color.Transparent;
        uiLabel2.Font = new Font("宋体", 24F);
        uiLabel2.ForeColor = Color.White;
        uiLabel2.Location = new Point(3, 58);
        uiLabel2.Name = "uiLabel2";
        uiLabel2.Size = new Size(100, 34);
        uiLabel2.TabIndex = 1;
        uiLabel2.Text = "1000";
        // 
        // uiLabel1
        // 
        uiLabel1.BackColor = Color.Transparent;
        uiLabel1.Font = new Font("宋体", 24F);
        uiLabel1.ForeColor = Color.White;
        uiLabel1.Location = new Point(3, 20);
        uiLabel1.Name = "uiLabel1";
        uiLabel1.Size = new Size(264, 35);
        uiLabel1.TabIndex = 0;
        uiLabel1.Text = "打印总数";
        // 
        // uiLabel5
        // 
        uiLabel5.BackColor = Color.Transparent;
        uiLabel5.Font = new Font("宋体", 24F);
        uiLabel5.ForeColor = Color.White;
        uiLabel5.Location = new Point(3, 58);
        uiLabel5.Name = "uiLabel5";
        uiLabel5.Size = new Size(100, 34);
        uiLabel5.TabIndex = 1;
        uiLabel5.Text = "0";
        // 
        // uiLabel6
        // 
        uiLabel6.BackColor = Color.Transparent;
        uiLabel6.Font = new Font("宋体", 24F);
        uiLabel6.ForeColor = Color.White;
        uiLabel6.Location = new Point(3, 20);
        uiLabel6.Name = "uiLabel6";
        uiLabel6.Size = new Size(264, 35);
        uiLabel6.TabIndex = 0;
        uiLabel6.Text = "检测合格数量";
        // 
        // uiGroupBox3
        // 
        uiGroupBox3.BackColor = Color.Transparent;
        uiGroupBox3.Controls.Add(uiLabel5);
        uiGroupBox3.Controls.Add(uiLabel6);
        uiGroupBox3.Dock = DockStyle.Fill;
        uiGroupBox3.FillColor = Color.Transparent;
        uiGroupBox3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiGroupBox3.Location = new Point(554, 5);
        uiGroupBox3.Margin = new Padding(4, 5, 4, 5);
        uiGroupBox3.MinimumSize = new Size(1, 1);
        uiGroupBox3.Name = "uiGroupBox3";
        uiGroupBox3.Padding = new Padding(0, 32, 0, 0);
        uiGroupBox3.RectColor = Color.Gray;
        uiGroupBox3.Size = new Size(267, 101);
        uiGroupBox3.TabIndex = 2;
        uiGroupBox3.Text = null;
        uiGroupBox3.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // uiLabel3
        // 
        uiLabel3.BackColor = Color.Transparent;
        uiLabel3.Font = new Font("宋体", 24F);
        uiLabel3.ForeColor = Color.White;
        uiLabel3.Location = new Point(3, 58);
        uiLabel3.Name = "uiLabel3";
        uiLabel3.Size = new Size(100, 34);
        uiLabel3.TabIndex = 1;
        uiLabel3.Text = "1000";
        // 
        // uiLabel4
        // 
        uiLabel4.BackColor = Color.Transparent;
        uiLabel4.Font = new Font("宋体", 24F);
        uiLabel4.ForeColor = Color.White;
        uiLabel4.Location = new Point(3, 20);
        uiLabel4.Name = "uiLabel4";
        uiLabel4.Size = new Size(264, 35);
        uiLabel4.TabIndex = 0;
        uiLabel4.Text = "已检测数量";
        // 
        // uiGroupBox2
        // 
        uiGroupBox2.BackColor = Color.Transparent;
        uiGroupBox2.Controls.Add(uiLabel3);
        uiGroupBox2.Controls.Add(uiLabel4);
        uiGroupBox2.Dock = DockStyle.Fill;
        uiGroupBox2.FillColor = Color.Transparent;
        uiGroupBox2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiGroupBox2.Location = new Point(279, 5);
        uiGroupBox2.Margin = new Padding(4, 5, 4, 5);
        uiGroupBox2.MinimumSize = new Size(1, 1);
        uiGroupBox2.Name = "uiGroupBox2";
        uiGroupBox2.Padding = new Padding(0, 32, 0, 0);
        uiGroupBox2.RectColor = Color.Gray;
        uiGroupBox2.Size = new Size(267, 101);
        uiGroupBox2.TabIndex = 2;
        uiGroupBox2.Text = null;
        uiGroupBox2.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 4;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.Controls.Add(uiGroupBox1, 0, 0);
        tableLayoutPanel1.Controls.Add(uiGroupBox2, 1, 0);
        tableLayoutPanel1.Controls.Add(uiGroupBox4, 3, 0);
        tableLayoutPanel1.Controls.Add(uiGroupBox3, 2, 0);
        tableLayoutPanel1.Dock = DockStyle.Top;
        tableLayoutPanel1.Location = new Point(0, 35);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 38.75969F));
        tableLayoutPanel1.Size = new Size(1100, 111);
        tableLayoutPanel1.TabIndex = 8;
        // 
        // uiGroupBox4
        // 
        uiGroupBox4.BackColor = Color.Transparent;
        uiGroupBox4.Controls.Add(uiLabel7);
        uiGroupBox4.Controls.Add(uiLabel8);
        uiGroupBox4.Dock = DockStyle.Fill;
        uiGroupBox4.FillColor = Color.Transparent;
        uiGroupBox4.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        uiGroupBox4.Location = new Point(829, 5);
        uiGroupBox4.Margin = new Padding(4, 5, 4, 5);
        uiGroupBox4.MinimumSize = new Size(1, 1);
        uiGroupBox4.Name = "uiGroupBox4";
        uiGroupBox4.Padding = new Padding(0, 32, 0, 0);
        uiGroupBox4.RectColor = Color.Gray;
        uiGroupBox4.Size = new Size(267, 101);
        uiGroupBox4.TabIndex = 2;
        uiGroupBox4.Text = null;
        uiGroupBox4.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // page4
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.Black;
        ClientSize = new Size(1100, 726);
        ControlBoxForeColor = Color.Black;
        Controls.Add(tableLayoutPanel3);
        Controls.Add(tableLayoutPanel1);
        Name = "page4";
        RectColor = Color.White;
        Text = "打印机";
        TitleColor = Color.White;
        TitleForeColor = Color.Black;
        ZoomScaleRect = new Rectangle(15, 15, 1100, 726);
        ((System.ComponentModel.ISupportInitialize)uiDataGridView1).EndInit();
        uiGroupBox7.ResumeLayout(false);
        tableLayoutPanel3.ResumeLayout(false);
        uiGroupBox1.ResumeLayout(false);
        uiGroupBox3.ResumeLayout(false);
        uiGroupBox2.ResumeLayout(false);
        tableLayoutPanel1.ResumeLayout(false);
        uiGroupBox4.ResumeLayout(false);
        ResumeLayout(false);
    }

    private Sunny.UI.UIDataGridView uiDataGridView1;
    private Sunny.UI.UILabel uiLabel11;
    private Sunny.UI.UIGroupBox uiGroupBox7;
    private TableLayoutPanel tableLayoutPanel3;
    private Sunny.UI.UILabel uiLabel7;
    private Sunny.UI.UILabel uiLabel8;
    private Sunny.UI.UIGroupBox uiGroupBox1;
    private Sunny.UI.UILabel uiLabel2;
    private Sunny.UI.UILabel uiLabel1;
    private Sunny.UI.UILabel uiLabel5;
    private Sunny.UI.UILabel uiLabel6;
    private Sunny.UI.UIGroupBox uiGroupBox3;
    private Sunny.UI.UILabel uiLabel3;
    private Sunny.UI.UILabel uiLabel4;
    private Sunny.UI.UIGroupBox uiGroupBox2;
    private TableLayoutPanel tableLayoutPanel1;
    private Sunny.UI.UIGroupBox uiGroupBox4;
    private DataGridViewTextBoxColumn 序号;
    private DataGridViewTextBoxColumn 工单号;
    private DataGridViewTextBoxColumn 状态;
    private DataGridViewTextBoxColumn 进度;
    private DataGridViewTextBoxColumn 已完成;
    private DataGridViewTextBoxColumn 总数量;
}
}

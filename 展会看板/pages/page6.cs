using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 展会看板.pages
{
    public class page6 : Sunny.UI.UIForm
    {
        private UIBarOption option;
        private UIDoughnutOption doughnutOption;
        private TableLayoutPanel tableLayoutPanel2;
        private UIGroupBox uiGroupBox5;
        private UILine uiLine1;
        private UILabel uiLabel9;
        private UIGroupBox uiGroupBox1;
        private UILabel uiLabel1;
        private TableLayoutPanel tableLayoutPanel1;
        private UITextBox uiTextBox1;
        private TableLayoutPanel tableLayoutPanel3;
        private UILabel uiLabel2;
        private UITextBox uiTextBox3;
        private UILabel uiLabel3;
        private UITextBox uiTextBox2;
        private UILabel uiLabel12;
        private UITextBox uiTextBox10;
        private UILabel uiLabel11;
        private UITextBox uiTextBox9;
        private UILabel uiLabel10;
        private UITextBox uiTextBox8;
        private UILabel uiLabel8;
        private UITextBox uiTextBox7;
        private UILabel uiLabel7;
        private UITextBox uiTextBox6;
        private UILabel uiLabel6;
        private UITextBox uiTextBox5;
        private UILabel uiLabel5;
        private UITextBox uiTextBox4;
        private UILabel uiLabel4;
        private UITextBox uiTextBox17;
        private UILabel uiLabel18;
        private UITextBox uiTextBox16;
        private UILabel uiLabel17;
        private UITextBox uiTextBox15;
        private UITextBox uiTextBox14;
        private UILabel uiLabel15;
        private UITextBox uiTextBox13;
        private UILabel uiLabel14;
        private UITextBox uiTextBox12;
        private UILabel uiLabel13;
        private UITextBox uiTextBox11;
        private UILabel uiLabel16;
        private IContainer components = null;

        public page6()
        {
            InitializeComponent();
        }

        private void page1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel2 = new TableLayoutPanel();
            uiGroupBox5 = new UIGroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            uiTextBox17 = new UITextBox();
            uiLabel18 = new UILabel();
            uiTextBox16 = new UITextBox();
            uiLabel17 = new UILabel();
            uiTextBox15 = new UITextBox();
            uiTextBox14 = new UITextBox();
            uiLabel15 = new UILabel();
            uiTextBox13 = new UITextBox();
            uiLabel14 = new UILabel();
            uiTextBox12 = new UITextBox();
            uiLabel13 = new UILabel();
            uiTextBox11 = new UITextBox();
            uiLabel12 = new UILabel();
            uiTextBox10 = new UITextBox();
            uiLabel11 = new UILabel();
            uiTextBox9 = new UITextBox();
            uiLabel10 = new UILabel();
            uiTextBox8 = new UITextBox();
            uiLabel8 = new UILabel();
            uiTextBox7 = new UITextBox();
            uiLabel7 = new UILabel();
            uiTextBox6 = new UITextBox();
            uiLabel6 = new UILabel();
            uiTextBox5 = new UITextBox();
            uiLabel5 = new UILabel();
            uiTextBox4 = new UITextBox();
            uiLabel4 = new UILabel();
            uiTextBox3 = new UITextBox();
            uiLabel3 = new UILabel();
            uiTextBox2 = new UITextBox();
            uiLabel2 = new UILabel();
            uiLabel16 = new UILabel();
            uiLine1 = new UILine();
            uiLabel9 = new UILabel();
            uiGroupBox1 = new UIGroupBox();
            uiTextBox1 = new UITextBox();
            uiLabel1 = new UILabel();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2.SuspendLayout();
            uiGroupBox5.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            uiGroupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            tableLayoutPanel2.Controls.Add(uiGroupBox5, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 146);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(1100, 580);
            tableLayoutPanel2.TabIndex = 9;
            // 
            // uiGroupBox5
            // 
            uiGroupBox5.Controls.Add(tableLayoutPanel3);
            uiGroupBox5.Controls.Add(uiLine1);
            uiGroupBox5.Controls.Add(uiLabel9);
            uiGroupBox5.Dock = DockStyle.Fill;
            uiGroupBox5.FillColor = Color.Transparent;
            uiGroupBox5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox5.Location = new Point(4, 5);
            uiGroupBox5.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox5.MinimumSize = new Size(1, 1);
            uiGroupBox5.Name = "uiGroupBox5";
            uiGroupBox5.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox5.RectColor = Color.Gray;
            uiGroupBox5.Size = new Size(1092, 570);
            uiGroupBox5.TabIndex = 4;
            uiGroupBox5.Text = null;
            uiGroupBox5.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(uiTextBox17, 3, 7);
            tableLayoutPanel3.Controls.Add(uiLabel18, 2, 7);
            tableLayoutPanel3.Controls.Add(uiTextBox16, 1, 7);
            tableLayoutPanel3.Controls.Add(uiLabel17, 0, 7);
            tableLayoutPanel3.Controls.Add(uiTextBox15, 3, 6);
            tableLayoutPanel3.Controls.Add(uiTextBox14, 1, 6);
            tableLayoutPanel3.Controls.Add(uiLabel15, 0, 6);
            tableLayoutPanel3.Controls.Add(uiTextBox13, 3, 5);
            tableLayoutPanel3.Controls.Add(uiLabel14, 2, 5);
            tableLayoutPanel3.Controls.Add(uiTextBox12, 1, 5);
            tableLayoutPanel3.Controls.Add(uiLabel13, 0, 5);
            tableLayoutPanel3.Controls.Add(uiTextBox11, 3, 4);
            tableLayoutPanel3.Controls.Add(uiLabel12, 2, 4);
            tableLayoutPanel3.Controls.Add(uiTextBox10, 1, 4);
            tableLayoutPanel3.Controls.Add(uiLabel11, 0, 4);
            tableLayoutPanel3.Controls.Add(uiTextBox9, 3, 3);
            tableLayoutPanel3.Controls.Add(uiLabel10, 2, 3);
            tableLayoutPanel3.Controls.Add(uiTextBox8, 1, 3);
            tableLayoutPanel3.Controls.Add(uiLabel8, 0, 3);
            tableLayoutPanel3.Controls.Add(uiTextBox7, 3, 2);
            tableLayoutPanel3.Controls.Add(uiLabel7, 2, 2);
            tableLayoutPanel3.Controls.Add(uiTextBox6, 1, 2);
            tableLayoutPanel3.Controls.Add(uiLabel6, 0, 2);
            tableLayoutPanel3.Controls.Add(uiTextBox5, 3, 1);
            tableLayoutPanel3.Controls.Add(uiLabel5, 2, 1);
            tableLayoutPanel3.Controls.Add(uiTextBox4, 1, 1);
            tableLayoutPanel3.Controls.Add(uiLabel4, 0, 1);
            tableLayoutPanel3.Controls.Add(uiTextBox3, 3, 0);
            tableLayoutPanel3.Controls.Add(uiLabel3, 2, 0);
            tableLayoutPanel3.Controls.Add(uiTextBox2, 1, 0);
            tableLayoutPanel3.Controls.Add(uiLabel2, 0, 0);
            tableLayoutPanel3.Controls.Add(uiLabel16, 2, 6);
            tableLayoutPanel3.Location = new Point(3, 92);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 8;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel3.Size = new Size(1086, 475);
            tableLayoutPanel3.TabIndex = 4;
            // 
            // uiTextBox17
            // 
            uiTextBox17.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox17.FillColor = Color.Black;
            uiTextBox17.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox17.ForeColor = Color.White;
            uiTextBox17.Location = new Point(707, 418);
            uiTextBox17.Margin = new Padding(4, 5, 24, 5);
            uiTextBox17.MinimumSize = new Size(1, 16);
            uiTextBox17.Name = "uiTextBox17";
            uiTextBox17.Padding = new Padding(5);
            uiTextBox17.RectColor = Color.Gray;
            uiTextBox17.ShowText = false;
            uiTextBox17.Size = new Size(355, 42);
            uiTextBox17.TabIndex = 34;
            uiTextBox17.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox17.Watermark = "";
            // 
            // uiLabel18
            // 
            uiLabel18.BackColor = Color.Transparent;
            uiLabel18.Font = new Font("宋体", 15.75F);
            uiLabel18.ForeColor = Color.White;
            uiLabel18.Location = new Point(506, 425);
            uiLabel18.Margin = new Padding(3, 12, 3, 0);
            uiLabel18.Name = "uiLabel18";
            uiLabel18.Size = new Size(194, 31);
            uiLabel18.TabIndex = 33;
            uiLabel18.Text = "包装关联时间";
            // 
            // uiTextBox16
            // 
            uiTextBox16.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox16.FillColor = Color.Black;
            uiTextBox16.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox16.ForeColor = Color.White;
            uiTextBox16.Location = new Point(124, 418);
            uiTextBox16.Margin = new Padding(4, 5, 44, 5);
            uiTextBox16.MinimumSize = new Size(1, 16);
            uiTextBox16.Name = "uiTextBox16";
            uiTextBox16.Padding = new Padding(5);
            uiTextBox16.RectColor = Color.Gray;
            uiTextBox16.ShowText = false;
            uiTextBox16.Size = new Size(335, 42);
            uiTextBox16.TabIndex = 32;
            uiTextBox16.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox16.Watermark = "";
            // 
            // uiLabel17
            // 
            uiLabel17.BackColor = Color.Transparent;
            uiLabel17.Font = new Font("宋体", 15.75F);
            uiLabel17.ForeColor = Color.White;
            uiLabel17.Location = new Point(3, 425);
            uiLabel17.Margin = new Padding(3, 12, 3, 0);
            uiLabel17.Name = "uiLabel17";
            uiLabel17.Size = new Size(94, 31);
            uiLabel17.TabIndex = 31;
            uiLabel17.Text = "产品去向";
            // 
            // uiTextBox15
            // 
            uiTextBox15.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox15.FillColor = Color.Black;
            uiTextBox15.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox15.ForeColor = Color.White;
            uiTextBox15.Location = new Point(707, 359);
            uiTextBox15.Margin = new Padding(4, 5, 24, 5);
            uiTextBox15.MinimumSize = new Size(1, 16);
            uiTextBox15.Name = "uiTextBox15";
            uiTextBox15.Padding = new Padding(5);
            uiTextBox15.RectColor = Color.Gray;
            uiTextBox15.ShowText = false;
            uiTextBox15.Size = new Size(355, 42);
            uiTextBox15.TabIndex = 30;
            uiTextBox15.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox15.Watermark = "";
            // 
            // uiTextBox14
            // 
            uiTextBox14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox14.FillColor = Color.Black;
            uiTextBox14.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox14.ForeColor = Color.White;
            uiTextBox14.Location = new Point(124, 359);
            uiTextBox14.Margin = new Padding(4, 5, 44, 5);
            uiTextBox14.MinimumSize = new Size(1, 16);
            uiTextBox14.Name = "uiTextBox14";
            uiTextBox14.Padding = new Padding(5);
            uiTextBox14.RectColor = Color.Gray;
            uiTextBox14.ShowText = false;
            uiTextBox14.Size = new Size(335, 42);
            uiTextBox14.TabIndex = 28;
            uiTextBox14.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox14.Watermark = "";
            // 
            // uiLabel15
            // 
            uiLabel15.BackColor = Color.Transparent;
            uiLabel15.Font = new Font("宋体", 15.75F);
            uiLabel15.ForeColor = Color.White;
            uiLabel15.Location = new Point(3, 366);
            uiLabel15.Margin = new Padding(3, 12, 3, 0);
            uiLabel15.Name = "uiLabel15";
            uiLabel15.Size = new Size(88, 31);
            uiLabel15.TabIndex = 27;
            uiLabel15.Text = "出库人";
            // 
            // uiTextBox13
            // 
            uiTextBox13.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox13.FillColor = Color.Black;
            uiTextBox13.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox13.ForeColor = Color.White;
            uiTextBox13.Location = new Point(707, 300);
            uiTextBox13.Margin = new Padding(4, 5, 24, 5);
            uiTextBox13.MinimumSize = new Size(1, 16);
            uiTextBox13.Name = "uiTextBox13";
            uiTextBox13.Padding = new Padding(5);
            uiTextBox13.RectColor = Color.Gray;
            uiTextBox13.ShowText = false;
            uiTextBox13.Size = new Size(355, 42);
            uiTextBox13.TabIndex = 26;
            uiTextBox13.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox13.Watermark = "";
            // 
            // uiLabel14
            // 
            uiLabel14.BackColor = Color.Transparent;
            uiLabel14.Font = new Font("宋体", 15.75F);
            uiLabel14.ForeColor = Color.White;
            uiLabel14.Location = new Point(506, 307);
            uiLabel14.Margin = new Padding(3, 12, 3, 0);
            uiLabel14.Name = "uiLabel14";
            uiLabel14.Size = new Size(194, 31);
            uiLabel14.TabIndex = 25;
            uiLabel14.Text = "打印次数";
            // 
            // uiTextBox12
            // 
            uiTextBox12.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox12.FillColor = Color.Black;
            uiTextBox12.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox12.ForeColor = Color.White;
            uiTextBox12.Location = new Point(124, 300);
            uiTextBox12.Margin = new Padding(4, 5, 44, 5);
            uiTextBox12.MinimumSize = new Size(1, 16);
            uiTextBox12.Name = "uiTextBox12";
            uiTextBox12.Padding = new Padding(5);
            uiTextBox12.RectColor = Color.Gray;
            uiTextBox12.ShowText = false;
            uiTextBox12.Size = new Size(335, 42);
            uiTextBox12.TabIndex = 24;
            uiTextBox12.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox12.Watermark = "";
            // 
            // uiLabel13
            // 
            uiLabel13.BackColor = Color.Transparent;
            uiLabel13.Font = new Font("宋体", 15.75F);
            uiLabel13.ForeColor = Color.White;
            uiLabel13.Location = new Point(3, 307);
            uiLabel13.Margin = new Padding(3, 12, 3, 0);
            uiLabel13.Name = "uiLabel13";
            uiLabel13.Size = new Size(94, 31);
            uiLabel13.TabIndex = 23;
            uiLabel13.Text = "出库时间";
            // 
            // uiTextBox11
            // 
            uiTextBox11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox11.FillColor = Color.Black;
            uiTextBox11.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox11.ForeColor = Color.White;
            uiTextBox11.Location = new Point(707, 241);
            uiTextBox11.Margin = new Padding(4, 5, 24, 5);
            uiTextBox11.MinimumSize = new Size(1, 16);
            uiTextBox11.Name = "uiTextBox11";
            uiTextBox11.Padding = new Padding(5);
            uiTextBox11.RectColor = Color.Gray;
            uiTextBox11.ShowText = false;
            uiTextBox11.Size = new Size(355, 42);
            uiTextBox11.TabIndex = 22;
            uiTextBox11.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox11.Watermark = "";
            // 
            // uiLabel12
            // 
            uiLabel12.BackColor = Color.Transparent;
            uiLabel12.Font = new Font("宋体", 15.75F);
            uiLabel12.ForeColor = Color.White;
            uiLabel12.Location = new Point(506, 248);
            uiLabel12.Margin = new Padding(3, 12, 3, 0);
            uiLabel12.Name = "uiLabel12";
            uiLabel12.Size = new Size(194, 31);
            uiLabel12.TabIndex = 21;
            uiLabel12.Text = "外级包装";
            // 
            // uiTextBox10
            // 
            uiTextBox10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox10.FillColor = Color.Black;
            uiTextBox10.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox10.ForeColor = Color.White;
            uiTextBox10.Location = new Point(124, 241);
            uiTextBox10.Margin = new Padding(4, 5, 44, 5);
            uiTextBox10.MinimumSize = new Size(1, 16);
            uiTextBox10.Name = "uiTextBox10";
            uiTextBox10.Padding = new Padding(5);
            uiTextBox10.RectColor = Color.Gray;
            uiTextBox10.ShowText = false;
            uiTextBox10.Size = new Size(335, 42);
            uiTextBox10.TabIndex = 20;
            uiTextBox10.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox10.Watermark = "";
            // 
            // uiLabel11
            // 
            uiLabel11.BackColor = Color.Transparent;
            uiLabel11.Font = new Font("宋体", 15.75F);
            uiLabel11.ForeColor = Color.White;
            uiLabel11.Location = new Point(3, 248);
            uiLabel11.Margin = new Padding(3, 12, 3, 0);
            uiLabel11.Name = "uiLabel11";
            uiLabel11.Size = new Size(88, 31);
            uiLabel11.TabIndex = 19;
            uiLabel11.Text = "入库人";
            // 
            // uiTextBox9
            // 
            uiTextBox9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox9.FillColor = Color.Black;
            uiTextBox9.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox9.ForeColor = Color.White;
            uiTextBox9.Location = new Point(707, 182);
            uiTextBox9.Margin = new Padding(4, 5, 24, 5);
            uiTextBox9.MinimumSize = new Size(1, 16);
            uiTextBox9.Name = "uiTextBox9";
            uiTextBox9.Padding = new Padding(5);
            uiTextBox9.RectColor = Color.Gray;
            uiTextBox9.ShowText = false;
            uiTextBox9.Size = new Size(355, 42);
            uiTextBox9.TabIndex = 18;
            uiTextBox9.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox9.Watermark = "";
            // 
            // uiLabel10
            // 
            uiLabel10.BackColor = Color.Transparent;
            uiLabel10.Font = new Font("宋体", 15.75F);
            uiLabel10.ForeColor = Color.White;
            uiLabel10.Location = new Point(506, 189);
            uiLabel10.Margin = new Padding(3, 12, 3, 0);
            uiLabel10.Name = "uiLabel10";
            uiLabel10.Size = new Size(194, 31);
            uiLabel10.TabIndex = 17;
            uiLabel10.Text = "注册/备案产品标识";
            // 
            // uiTextBox8
            // 
            uiTextBox8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox8.FillColor = Color.Black;
            uiTextBox8.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox8.ForeColor = Color.White;
            uiTextBox8.Location = new Point(124, 182);
            uiTextBox8.Margin = new Padding(4, 5, 44, 5);
            uiTextBox8.MinimumSize = new Size(1, 16);
            uiTextBox8.Name = "uiTextBox8";
            uiTextBox8.Padding = new Padding(5);
            uiTextBox8.RectColor = Color.Gray;
            uiTextBox8.ShowText = false;
            uiTextBox8.Size = new Size(335, 42);
            uiTextBox8.TabIndex = 16;
            uiTextBox8.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox8.Watermark = "";
            // 
            // uiLabel8
            // 
            uiLabel8.BackColor = Color.Transparent;
            uiLabel8.Font = new Font("宋体", 15.75F);
            uiLabel8.ForeColor = Color.White;
            uiLabel8.Location = new Point(3, 189);
            uiLabel8.Margin = new Padding(3, 12, 3, 0);
            uiLabel8.Name = "uiLabel8";
            uiLabel8.Size = new Size(94, 31);
            uiLabel8.TabIndex = 15;
            uiLabel8.Text = "入库时间";
            // 
            // uiTextBox7
            // 
            uiTextBox7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox7.FillColor = Color.Black;
            uiTextBox7.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox7.ForeColor = Color.White;
            uiTextBox7.Location = new Point(707, 123);
            uiTextBox7.Margin = new Padding(4, 5, 24, 5);
            uiTextBox7.MinimumSize = new Size(1, 16);
            uiTextBox7.Name = "uiTextBox7";
            uiTextBox7.Padding = new Padding(5);
            uiTextBox7.RectColor = Color.Gray;
            uiTextBox7.ShowText = false;
            uiTextBox7.Size = new Size(355, 42);
            uiTextBox7.TabIndex = 14;
            uiTextBox7.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox7.Watermark = "";
            // 
            // uiLabel7
            // 
            uiLabel7.BackColor = Color.Transparent;
            uiLabel7.Font = new Font("宋体", 15.75F);
            uiLabel7.ForeColor = Color.White;
            uiLabel7.Location = new Point(506, 130);
            uiLabel7.Margin = new Padding(3, 12, 3, 0);
            uiLabel7.Name = "uiLabel7";
            uiLabel7.Size = new Size(194, 31);
            uiLabel7.TabIndex = 13;
            uiLabel7.Text = "本体产品标识";
            // 
            // uiTextBox6
            // 
            uiTextBox6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox6.FillColor = Color.Black;
            uiTextBox6.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox6.ForeColor = Color.White;
            uiTextBox6.Location = new Point(124, 123);
            uiTextBox6.Margin = new Padding(4, 5, 44, 5);
            uiTextBox6.MinimumSize = new Size(1, 16);
            uiTextBox6.Name = "uiTextBox6";
            uiTextBox6.Padding = new Padding(5);
            uiTextBox6.RectColor = Color.Gray;
            uiTextBox6.ShowText = false;
            uiTextBox6.Size = new Size(335, 42);
            uiTextBox6.TabIndex = 12;
            uiTextBox6.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox6.Watermark = "";
            // 
            // uiLabel6
            // 
            uiLabel6.BackColor = Color.Transparent;
            uiLabel6.Font = new Font("宋体", 15.75F);
            uiLabel6.ForeColor = Color.White;
            uiLabel6.Location = new Point(3, 130);
            uiLabel6.Margin = new Padding(3, 12, 3, 0);
            uiLabel6.Name = "uiLabel6";
            uiLabel6.Size = new Size(94, 31);
            uiLabel6.TabIndex = 11;
            uiLabel6.Text = "规格型号";
            // 
            // uiTextBox5
            // 
            uiTextBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox5.FillColor = Color.Black;
            uiTextBox5.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox5.ForeColor = Color.White;
            uiTextBox5.Location = new Point(707, 64);
            uiTextBox5.Margin = new Padding(4, 5, 24, 5);
            uiTextBox5.MinimumSize = new Size(1, 16);
            uiTextBox5.Name = "uiTextBox5";
            uiTextBox5.Padding = new Padding(5);
            uiTextBox5.RectColor = Color.Gray;
            uiTextBox5.ShowText = false;
            uiTextBox5.Size = new Size(355, 42);
            uiTextBox5.TabIndex = 10;
            uiTextBox5.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox5.Watermark = "";
            // 
            // uiLabel5
            // 
            uiLabel5.BackColor = Color.Transparent;
            uiLabel5.Font = new Font("宋体", 15.75F);
            uiLabel5.ForeColor = Color.White;
            uiLabel5.Location = new Point(506, 71);
            uiLabel5.Margin = new Padding(3, 12, 3, 0);
            uiLabel5.Name = "uiLabel5";
            uiLabel5.Size = new Size(194, 31);
            uiLabel5.TabIndex = 9;
            uiLabel5.Text = "使用单元产品标识";
            // 
            // uiTextBox4
            // 
            uiTextBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox4.FillColor = Color.Black;
            uiTextBox4.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox4.ForeColor = Color.White;
            uiTextBox4.Location = new Point(124, 64);
            uiTextBox4.Margin = new Padding(4, 5, 44, 5);
            uiTextBox4.MinimumSize = new Size(1, 16);
            uiTextBox4.Name = "uiTextBox4";
            uiTextBox4.Padding = new Padding(5);
            uiTextBox4.RectColor = Color.Gray;
            uiTextBox4.ShowText = false;
            uiTextBox4.Size = new Size(335, 42);
            uiTextBox4.TabIndex = 8;
            uiTextBox4.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox4.Watermark = "";
            // 
            // uiLabel4
            // 
            uiLabel4.BackColor = Color.Transparent;
            uiLabel4.Font = new Font("宋体", 15.75F);
            uiLabel4.ForeColor = Color.White;
            uiLabel4.Location = new Point(3, 71);
            uiLabel4.Margin = new Padding(3, 12, 3, 0);
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Size = new Size(94, 31);
            uiLabel4.TabIndex = 7;
            uiLabel4.Text = "产品名称";
            // 
            // uiTextBox3
            // 
            uiTextBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox3.FillColor = Color.Black;
            uiTextBox3.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox3.ForeColor = Color.White;
            uiTextBox3.Location = new Point(707, 5);
            uiTextBox3.Margin = new Padding(4, 5, 24, 5);
            uiTextBox3.MinimumSize = new Size(1, 16);
            uiTextBox3.Name = "uiTextBox3";
            uiTextBox3.Padding = new Padding(5);
            uiTextBox3.RectColor = Color.Gray;
            uiTextBox3.ShowText = false;
            uiTextBox3.Size = new Size(355, 42);
            uiTextBox3.TabIndex = 6;
            uiTextBox3.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox3.Watermark = "";
            // 
            // uiLabel3
            // 
            uiLabel3.BackColor = Color.Transparent;
            uiLabel3.Font = new Font("宋体", 15.75F);
            uiLabel3.ForeColor = Color.White;
            uiLabel3.Location = new Point(506, 12);
            uiLabel3.Margin = new Padding(3, 12, 3, 0);
            uiLabel3.Name = "uiLabel3";
            uiLabel3.Size = new Size(194, 31);
            uiLabel3.TabIndex = 5;
            uiLabel3.Text = "最小销售单元产品标识";
            // 
            // uiTextBox2
            // 
            uiTextBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox2.FillColor = Color.Black;
            uiTextBox2.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox2.ForeColor = Color.White;
            uiTextBox2.Location = new Point(124, 5);
            uiTextBox2.Margin = new Padding(4, 5, 44, 5);
            uiTextBox2.MinimumSize = new Size(1, 16);
            uiTextBox2.Name = "uiTextBox2";
            uiTextBox2.Padding = new Padding(5);
            uiTextBox2.RectColor = Color.Gray;
            uiTextBox2.ShowText = false;
            uiTextBox2.Size = new Size(335, 42);
            uiTextBox2.TabIndex = 4;
            uiTextBox2.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox2.Watermark = "";
            // 
            // uiLabel2
            // 
            uiLabel2.BackColor = Color.Transparent;
            uiLabel2.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel2.ForeColor = Color.White;
            uiLabel2.Location = new Point(3, 12);
            uiLabel2.Margin = new Padding(3, 12, 3, 0);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(94, 31);
            uiLabel2.TabIndex = 3;
            uiLabel2.Text = "任务单号";
            // 
            // uiLabel16
            // 
            uiLabel16.BackColor = Color.Transparent;
            uiLabel16.Font = new Font("宋体", 15.75F);
            uiLabel16.ForeColor = Color.White;
            uiLabel16.Location = new Point(506, 366);
            uiLabel16.Margin = new Padding(3, 12, 3, 0);
            uiLabel16.Name = "uiLabel16";
            uiLabel16.Size = new Size(194, 31);
            uiLabel16.TabIndex = 29;
            uiLabel16.Text = "包装关联人";
            // 
            // uiLine1
            // 
            uiLine1.BackColor = Color.Transparent;
            uiLine1.Dock = DockStyle.Top;
            uiLine1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine1.ForeColor = Color.FromArgb(48, 48, 48);
            uiLine1.LineColor = Color.Gray;
            uiLine1.Location = new Point(0, 63);
            uiLine1.MinimumSize = new Size(1, 1);
            uiLine1.Name = "uiLine1";
            uiLine1.Size = new Size(1092, 29);
            uiLine1.TabIndex = 1;
            // 
            // uiLabel9
            // 
            uiLabel9.BackColor = Color.Transparent;
            uiLabel9.Dock = DockStyle.Top;
            uiLabel9.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel9.ForeColor = Color.White;
            uiLabel9.Location = new Point(0, 32);
            uiLabel9.Name = "uiLabel9";
            uiLabel9.Size = new Size(1092, 31);
            uiLabel9.TabIndex = 2;
            uiLabel9.Text = "明细";
            // 
            // uiGroupBox1
            // 
            uiGroupBox1.BackColor = Color.Transparent;
            uiGroupBox1.Controls.Add(uiTextBox1);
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
            uiGroupBox1.Size = new Size(1092, 101);
            uiGroupBox1.TabIndex = 0;
            uiGroupBox1.Text = null;
            uiGroupBox1.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiTextBox1
            // 
            uiTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiTextBox1.FillColor = Color.Black;
            uiTextBox1.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTextBox1.ForeColor = Color.White;
            uiTextBox1.Location = new Point(104, 39);
            uiTextBox1.Margin = new Padding(4, 5, 4, 5);
            uiTextBox1.MinimumSize = new Size(1, 16);
            uiTextBox1.Name = "uiTextBox1";
            uiTextBox1.Padding = new Padding(5);
            uiTextBox1.RectColor = Color.Gray;
            uiTextBox1.ShowText = false;
            uiTextBox1.Size = new Size(964, 42);
            uiTextBox1.TabIndex = 1;
            uiTextBox1.TextAlignment = ContentAlignment.MiddleLeft;
            uiTextBox1.Watermark = "";
            // 
            // uiLabel1
            // 
            uiLabel1.BackColor = Color.Transparent;
            uiLabel1.Font = new Font("宋体", 24F);
            uiLabel1.ForeColor = Color.White;
            uiLabel1.Location = new Point(3, 42);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(115, 35);
            uiLabel1.TabIndex = 0;
            uiLabel1.Text = "UDI码";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(uiGroupBox1, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 35);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 38.75969F));
            tableLayoutPanel1.Size = new Size(1100, 111);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // page6
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            ClientSize = new Size(1100, 726);
            ControlBoxForeColor = Color.Black;
            Controls.Add(tableLayoutPanel2);
            Controls.Add(tableLayoutPanel1);
            Name = "page6";
            RectColor = Color.White;
            Text = "生产数据";
            TitleColor = Color.White;
            TitleForeColor = Color.Black;
            ZoomScaleRect = new Rectangle(15, 15, 1100, 726);
            Load += page1_Load;
            tableLayoutPanel2.ResumeLayout(false);
            uiGroupBox5.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            uiGroupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}

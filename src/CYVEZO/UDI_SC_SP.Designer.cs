namespace CYVEZO
{
    partial class UDI_SC_SP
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiContextMenuStrip1 = new Sunny.UI.UIContextMenuStrip();
            this.增加下级包装 = new System.Windows.Forms.ToolStripMenuItem();
            this.存储或操作信息数据 = new System.Windows.Forms.ToolStripMenuItem();
            this.临床尺寸信息数据 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除下级包装ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton5 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton6 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton7 = new Sunny.UI.UISymbolButton();
            this.uiLinkLabel1 = new Sunny.UI.UILinkLabel();
            this.uiPagination1 = new Sunny.UI.UIPagination();
            this.uiSymbolButton9 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton8 = new Sunny.UI.UISymbolButton();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiSymbolButton10 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton11 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton12 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton13 = new Sunny.UI.UISymbolButton();
            this.uiCheckBox1 = new Sunny.UI.UICheckBox();
            this.uiCheckBox2 = new Sunny.UI.UICheckBox();
            this.uiSymbolButton14 = new Sunny.UI.UISymbolButton();
            this.udv1 = new Sunny.UI.UIDataGridView();
            this.uiSymbolButton_jindie = new Sunny.UI.UISymbolButton();
            this.uiContextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.FillColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton3.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton3.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton3.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(264, 13);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.RectColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton3.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton3.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton3.Style = Sunny.UI.UIStyle.Red;
            this.uiSymbolButton3.StyleCustomMode = true;
            this.uiSymbolButton3.Symbol = 61453;
            this.uiSymbolButton3.TabIndex = 18;
            this.uiSymbolButton3.Text = "删除";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.FillColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.uiSymbolButton2.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.uiSymbolButton2.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.uiSymbolButton2.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton2.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(96, 13);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.uiSymbolButton2.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.uiSymbolButton2.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton2.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton2.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton2.Style = Sunny.UI.UIStyle.Orange;
            this.uiSymbolButton2.StyleCustomMode = true;
            this.uiSymbolButton2.Symbol = 61761;
            this.uiSymbolButton2.TabIndex = 17;
            this.uiSymbolButton2.Text = "修改";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(13, 13);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton1.Symbol = 61543;
            this.uiSymbolButton1.TabIndex = 15;
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click_1);
            // 
            // uiContextMenuStrip1
            // 
            this.uiContextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.uiContextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.uiContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.增加下级包装,
            this.存储或操作信息数据,
            this.临床尺寸信息数据,
            this.删除下级包装ToolStripMenuItem});
            this.uiContextMenuStrip1.Name = "uiContextMenuStrip1";
            this.uiContextMenuStrip1.Size = new System.Drawing.Size(225, 108);
            this.uiContextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.uiContextMenuStrip1_ItemClicked);
            // 
            // 增加下级包装
            // 
            this.增加下级包装.Name = "增加下级包装";
            this.增加下级包装.Size = new System.Drawing.Size(224, 26);
            this.增加下级包装.Text = "增加下级包装";
            // 
            // 存储或操作信息数据
            // 
            this.存储或操作信息数据.Name = "存储或操作信息数据";
            this.存储或操作信息数据.Size = new System.Drawing.Size(224, 26);
            this.存储或操作信息数据.Text = "存储或操作信息数据";
            // 
            // 临床尺寸信息数据
            // 
            this.临床尺寸信息数据.Name = "临床尺寸信息数据";
            this.临床尺寸信息数据.Size = new System.Drawing.Size(224, 26);
            this.临床尺寸信息数据.Text = "临床尺寸信息数据";
            // 
            // 删除下级包装ToolStripMenuItem
            // 
            this.删除下级包装ToolStripMenuItem.Name = "删除下级包装ToolStripMenuItem";
            this.删除下级包装ToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.删除下级包装ToolStripMenuItem.Text = "删除下级包装";
            // 
            // uiSymbolButton4
            // 
            this.uiSymbolButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Location = new System.Drawing.Point(1119, 13);
            this.uiSymbolButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton4.Name = "uiSymbolButton4";
            this.uiSymbolButton4.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton4.Symbol = 57489;
            this.uiSymbolButton4.TabIndex = 22;
            this.uiSymbolButton4.Text = "审批";
            this.uiSymbolButton4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Click += new System.EventHandler(this.uiSymbolButton4_Click);
            // 
            // uiSymbolButton5
            // 
            this.uiSymbolButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton5.FillColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton5.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton5.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton5.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton5.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Location = new System.Drawing.Point(1203, 13);
            this.uiSymbolButton5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton5.Name = "uiSymbolButton5";
            this.uiSymbolButton5.RectColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton5.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton5.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton5.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton5.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton5.Style = Sunny.UI.UIStyle.Red;
            this.uiSymbolButton5.StyleCustomMode = true;
            this.uiSymbolButton5.Symbol = 57490;
            this.uiSymbolButton5.TabIndex = 23;
            this.uiSymbolButton5.Text = "撤回";
            this.uiSymbolButton5.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Click += new System.EventHandler(this.uiSymbolButton5_Click);
            // 
            // uiSymbolButton6
            // 
            this.uiSymbolButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton6.FillColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.uiSymbolButton6.FillColor2 = System.Drawing.Color.FromArgb(0, 150, 136);
            this.uiSymbolButton6.FillHoverColor = System.Drawing.Color.FromArgb(51, 171, 160);
            this.uiSymbolButton6.FillPressColor = System.Drawing.Color.FromArgb(0, 120, 109);
            this.uiSymbolButton6.FillSelectedColor = System.Drawing.Color.FromArgb(0, 120, 109);
            this.uiSymbolButton6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton6.Location = new System.Drawing.Point(180, 13);
            this.uiSymbolButton6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton6.Name = "uiSymbolButton6";
            this.uiSymbolButton6.RectColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.uiSymbolButton6.RectHoverColor = System.Drawing.Color.FromArgb(51, 171, 160);
            this.uiSymbolButton6.RectPressColor = System.Drawing.Color.FromArgb(0, 120, 109);
            this.uiSymbolButton6.RectSelectedColor = System.Drawing.Color.FromArgb(0, 120, 109);
            this.uiSymbolButton6.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton6.Style = Sunny.UI.UIStyle.LayuiGreen;
            this.uiSymbolButton6.StyleCustomMode = true;
            this.uiSymbolButton6.Symbol = 61637;
            this.uiSymbolButton6.TabIndex = 24;
            this.uiSymbolButton6.Text = "复制";
            this.uiSymbolButton6.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton6.Click += new System.EventHandler(this.uiSymbolButton6_Click_1);
            // 
            // uiSymbolButton7
            // 
            this.uiSymbolButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton7.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.uiSymbolButton7.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.uiSymbolButton7.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.uiSymbolButton7.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.uiSymbolButton7.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.uiSymbolButton7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton7.Location = new System.Drawing.Point(348, 13);
            this.uiSymbolButton7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton7.Name = "uiSymbolButton7";
            this.uiSymbolButton7.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.uiSymbolButton7.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.uiSymbolButton7.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.uiSymbolButton7.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.uiSymbolButton7.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton7.Style = Sunny.UI.UIStyle.Colorful;
            this.uiSymbolButton7.StyleCustomMode = true;
            this.uiSymbolButton7.Symbol = 362829;
            this.uiSymbolButton7.TabIndex = 25;
            this.uiSymbolButton7.Text = "导入";
            this.uiSymbolButton7.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton7.Click += new System.EventHandler(this.uiSymbolButton7_Click);
            // 
            // uiLinkLabel1
            // 
            this.uiLinkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.uiLinkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLinkLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.uiLinkLabel1.Location = new System.Drawing.Point(1039, 25);
            this.uiLinkLabel1.Name = "uiLinkLabel1";
            this.uiLinkLabel1.Size = new System.Drawing.Size(74, 23);
            this.uiLinkLabel1.TabIndex = 26;
            this.uiLinkLabel1.TabStop = true;
            this.uiLinkLabel1.Text = "下载模板";
            this.uiLinkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiLinkLabel1.Click += new System.EventHandler(this.uiLinkLabel1_Click);
            // 
            // uiPagination1
            // 
            this.uiPagination1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination1.Location = new System.Drawing.Point(0, 415);
            this.uiPagination1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination1.Name = "uiPagination1";
            this.uiPagination1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination1.ShowText = false;
            this.uiPagination1.Size = new System.Drawing.Size(1285, 35);
            this.uiPagination1.TabIndex = 27;
            this.uiPagination1.Text = "uiPagination1";
            this.uiPagination1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination1.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.uiPagination1_PageChanged);
            // 
            // uiSymbolButton9
            // 
            this.uiSymbolButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton9.Location = new System.Drawing.Point(547, 13);
            this.uiSymbolButton9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton9.Name = "uiSymbolButton9";
            this.uiSymbolButton9.Size = new System.Drawing.Size(106, 35);
            this.uiSymbolButton9.Style = Sunny.UI.UIStyle.Black;
            this.uiSymbolButton9.StyleCustomMode = true;
            this.uiSymbolButton9.Symbol = 362830;
            this.uiSymbolButton9.TabIndex = 31;
            this.uiSymbolButton9.Text = "导出所有";
            this.uiSymbolButton9.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton9.Click += new System.EventHandler(this.uiSymbolButton9_Click);
            // 
            // uiSymbolButton8
            // 
            this.uiSymbolButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Location = new System.Drawing.Point(432, 13);
            this.uiSymbolButton8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton8.Name = "uiSymbolButton8";
            this.uiSymbolButton8.Size = new System.Drawing.Size(109, 35);
            this.uiSymbolButton8.Style = Sunny.UI.UIStyle.Black;
            this.uiSymbolButton8.StyleCustomMode = true;
            this.uiSymbolButton8.Symbol = 362830;
            this.uiSymbolButton8.TabIndex = 30;
            this.uiSymbolButton8.Text = "导出单个";
            this.uiSymbolButton8.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Click += new System.EventHandler(this.uiSymbolButton8_Click);
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(180, 61);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(162, 35);
            this.uiTextBox1.TabIndex = 33;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Watermark = "";
            this.uiTextBox1.TextChanged += new System.EventHandler(this.uiTextBox1_TextChanged);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(9, 67);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(169, 23);
            this.uiLabel1.TabIndex = 34;
            this.uiLabel1.Text = "DI/产品名称/规格型号";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton10
            // 
            this.uiSymbolButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton10.Location = new System.Drawing.Point(348, 61);
            this.uiSymbolButton10.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton10.Name = "uiSymbolButton10";
            this.uiSymbolButton10.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton10.Symbol = 61442;
            this.uiSymbolButton10.TabIndex = 35;
            this.uiSymbolButton10.Text = "搜索";
            this.uiSymbolButton10.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton10.Click += new System.EventHandler(this.uiSymbolButton10_Click);
            // 
            // uiSymbolButton11
            // 
            this.uiSymbolButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton11.Location = new System.Drawing.Point(659, 13);
            this.uiSymbolButton11.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton11.Name = "uiSymbolButton11";
            this.uiSymbolButton11.Size = new System.Drawing.Size(116, 35);
            this.uiSymbolButton11.Symbol = 61543;
            this.uiSymbolButton11.TabIndex = 36;
            this.uiSymbolButton11.Text = "新增国际版";
            this.uiSymbolButton11.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton11.Click += new System.EventHandler(this.uiSymbolButton11_Click);
            // 
            // uiSymbolButton12
            // 
            this.uiSymbolButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton12.Location = new System.Drawing.Point(781, 13);
            this.uiSymbolButton12.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton12.Name = "uiSymbolButton12";
            this.uiSymbolButton12.Size = new System.Drawing.Size(116, 35);
            this.uiSymbolButton12.Symbol = 61543;
            this.uiSymbolButton12.TabIndex = 37;
            this.uiSymbolButton12.Text = "新增官网版";
            this.uiSymbolButton12.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton12.Click += new System.EventHandler(this.uiSymbolButton12_Click);
            // 
            // uiSymbolButton13
            // 
            this.uiSymbolButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton13.Location = new System.Drawing.Point(903, 12);
            this.uiSymbolButton13.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton13.Name = "uiSymbolButton13";
            this.uiSymbolButton13.Size = new System.Drawing.Size(130, 35);
            this.uiSymbolButton13.Symbol = 61543;
            this.uiSymbolButton13.TabIndex = 38;
            this.uiSymbolButton13.Text = "绑定标签模版";
            this.uiSymbolButton13.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton13.Visible = false;
            this.uiSymbolButton13.Click += new System.EventHandler(this.uiSymbolButton13_Click);
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBox1.Location = new System.Drawing.Point(441, 61);
            this.uiCheckBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox1.Size = new System.Drawing.Size(86, 25);
            this.uiCheckBox1.TabIndex = 39;
            this.uiCheckBox1.Text = "国内UDI";
            this.uiCheckBox1.CheckedChanged += new System.EventHandler(this.uiCheckBox1_CheckedChanged);
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBox2.Location = new System.Drawing.Point(547, 61);
            this.uiCheckBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox2.Size = new System.Drawing.Size(86, 25);
            this.uiCheckBox2.TabIndex = 40;
            this.uiCheckBox2.Text = "国际UDI";
            this.uiCheckBox2.CheckedChanged += new System.EventHandler(this.uiCheckBox2_CheckedChanged);
            // 
            // uiSymbolButton14
            // 
            this.uiSymbolButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton14.Location = new System.Drawing.Point(781, 61);
            this.uiSymbolButton14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton14.Name = "uiSymbolButton14";
            this.uiSymbolButton14.Size = new System.Drawing.Size(152, 35);
            this.uiSymbolButton14.Symbol = 61459;
            this.uiSymbolButton14.TabIndex = 41;
            this.uiSymbolButton14.Text = "自定义信息维护";
            this.uiSymbolButton14.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton14.Visible = false;
            this.uiSymbolButton14.Click += new System.EventHandler(this.uiSymbolButton14_Click);
            // 
            // udv1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.udv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.udv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udv1.BackgroundColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.udv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.udv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.udv1.ContextMenuStrip = this.uiContextMenuStrip1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.udv1.EnableHeadersVisualStyles = false;
            this.udv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv1.GridColor = System.Drawing.Color.FromArgb(104, 173, 255);
            this.udv1.Location = new System.Drawing.Point(0, 102);
            this.udv1.Name = "udv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.udv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.udv1.SelectedIndex = -1;
            this.udv1.Size = new System.Drawing.Size(1285, 305);
            this.udv1.TabIndex = 120;
            // 
            // uiSymbolButton_jindie
            // 
            this.uiSymbolButton_jindie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton_jindie.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton_jindie.Location = new System.Drawing.Point(976, 61);
            this.uiSymbolButton_jindie.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton_jindie.Name = "uiSymbolButton_jindie";
            this.uiSymbolButton_jindie.Size = new System.Drawing.Size(137, 35);
            this.uiSymbolButton_jindie.Symbol = 61459;
            this.uiSymbolButton_jindie.TabIndex = 121;
            this.uiSymbolButton_jindie.Text = "金蝶商品维护";
            this.uiSymbolButton_jindie.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton_jindie.Click += new System.EventHandler(this.uiSymbolButton_jindie_Click);
            // 
            // UDI_SC_SP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1285, 450);
            this.Controls.Add(this.uiSymbolButton_jindie);
            this.Controls.Add(this.udv1);
            this.Controls.Add(this.uiSymbolButton14);
            this.Controls.Add(this.uiCheckBox2);
            this.Controls.Add(this.uiCheckBox1);
            this.Controls.Add(this.uiSymbolButton13);
            this.Controls.Add(this.uiSymbolButton12);
            this.Controls.Add(this.uiSymbolButton11);
            this.Controls.Add(this.uiSymbolButton10);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiSymbolButton9);
            this.Controls.Add(this.uiSymbolButton8);
            this.Controls.Add(this.uiPagination1);
            this.Controls.Add(this.uiLinkLabel1);
            this.Controls.Add(this.uiSymbolButton7);
            this.Controls.Add(this.uiSymbolButton6);
            this.Controls.Add(this.uiSymbolButton5);
            this.Controls.Add(this.uiSymbolButton4);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiSymbolButton1);
            this.Name = "UDI_SC_SP";
            this.Text = "DI生成";
            this.uiContextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UIContextMenuStrip uiContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 增加下级包装;
        private System.Windows.Forms.ToolStripMenuItem 存储或操作信息数据;
        private System.Windows.Forms.ToolStripMenuItem 临床尺寸信息数据;
        private Sunny.UI.UISymbolButton uiSymbolButton4;
        private Sunny.UI.UISymbolButton uiSymbolButton5;
        private Sunny.UI.UISymbolButton uiSymbolButton6;
        private Sunny.UI.UISymbolButton uiSymbolButton7;
        private Sunny.UI.UILinkLabel uiLinkLabel1;
        private System.Windows.Forms.ToolStripMenuItem 删除下级包装ToolStripMenuItem;
        private Sunny.UI.UIPagination uiPagination1;
        private Sunny.UI.UISymbolButton uiSymbolButton9;
        private Sunny.UI.UISymbolButton uiSymbolButton8;
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UISymbolButton uiSymbolButton10;
        private Sunny.UI.UISymbolButton uiSymbolButton11;
        private Sunny.UI.UISymbolButton uiSymbolButton12;
        private Sunny.UI.UISymbolButton uiSymbolButton13;
        private Sunny.UI.UICheckBox uiCheckBox1;
        private Sunny.UI.UICheckBox uiCheckBox2;
        private Sunny.UI.UISymbolButton uiSymbolButton14;
        private Sunny.UI.UIDataGridView udv1;
        private Sunny.UI.UISymbolButton uiSymbolButton_jindie;
    }
}

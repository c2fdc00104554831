namespace CYVEZO
{
    partial class DI_STATISTICS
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
            this.pnlTop = new Sunny.UI.UIPanel();
            this.pn7 = new Sunny.UI.UIPanel();
            this.lbl71 = new Sunny.UI.UILabel();
            this.pn4 = new Sunny.UI.UIPanel();
            this.lbl41 = new Sunny.UI.UILabel();
            this.pn5 = new Sunny.UI.UIPanel();
            this.lbl51 = new Sunny.UI.UILabel();
            this.pn6 = new Sunny.UI.UIPanel();
            this.lbl61 = new Sunny.UI.UILabel();
            this.pn3 = new Sunny.UI.UIPanel();
            this.lbl31 = new Sunny.UI.UILabel();
            this.pn2 = new Sunny.UI.UIPanel();
            this.lbl21 = new Sunny.UI.UILabel();
            this.lbl0 = new Sunny.UI.UILabel();
            this.pn1 = new Sunny.UI.UIPanel();
            this.lbl11 = new Sunny.UI.UILabel();
            this.btnView = new Sunny.UI.UISymbolButton();
            this.cartesianChart = new LiveCharts.WinForms.CartesianChart();
            this.txt0 = new Sunny.UI.UITextBox();
            this.btnSearch = new Sunny.UI.UISymbolButton();
            this.txt6 = new Sunny.UI.UITextBox();
            this.txt7 = new Sunny.UI.UITextBox();
            this.txt3 = new Sunny.UI.UITextBox();
            this.txt4 = new Sunny.UI.UITextBox();
            this.txt5 = new Sunny.UI.UITextBox();
            this.txt2 = new Sunny.UI.UITextBox();
            this.txt1 = new Sunny.UI.UITextBox();
            this.lbl7 = new Sunny.UI.UILabel();
            this.lbl5 = new Sunny.UI.UILabel();
            this.lbl4 = new Sunny.UI.UILabel();
            this.lbl6 = new Sunny.UI.UILabel();
            this.lbl3 = new Sunny.UI.UILabel();
            this.btnModify = new Sunny.UI.UISymbolButton();
            this.lbl2 = new Sunny.UI.UILabel();
            this.lbl1 = new Sunny.UI.UILabel();
            this.udv1 = new Sunny.UI.UIDataGridView();
            this.最小销售单元 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.使用单元 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.本体单元 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.包装单元 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.产品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格型号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.法规依据 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.包装等级规则 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据库仓位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pieChart1 = new LiveCharts.WinForms.PieChart();
            this.pnlTop.SuspendLayout();
            this.pn7.SuspendLayout();
            this.pn4.SuspendLayout();
            this.pn5.SuspendLayout();
            this.pn6.SuspendLayout();
            this.pn3.SuspendLayout();
            this.pn2.SuspendLayout();
            this.pn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.pieChart1);
            this.pnlTop.Controls.Add(this.pn7);
            this.pnlTop.Controls.Add(this.pn4);
            this.pnlTop.Controls.Add(this.pn5);
            this.pnlTop.Controls.Add(this.pn6);
            this.pnlTop.Controls.Add(this.pn3);
            this.pnlTop.Controls.Add(this.pn2);
            this.pnlTop.Controls.Add(this.lbl0);
            this.pnlTop.Controls.Add(this.pn1);
            this.pnlTop.Controls.Add(this.btnView);
            this.pnlTop.Controls.Add(this.cartesianChart);
            this.pnlTop.Controls.Add(this.txt0);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.txt6);
            this.pnlTop.Controls.Add(this.txt7);
            this.pnlTop.Controls.Add(this.txt3);
            this.pnlTop.Controls.Add(this.txt4);
            this.pnlTop.Controls.Add(this.txt5);
            this.pnlTop.Controls.Add(this.txt2);
            this.pnlTop.Controls.Add(this.txt1);
            this.pnlTop.Controls.Add(this.lbl7);
            this.pnlTop.Controls.Add(this.lbl5);
            this.pnlTop.Controls.Add(this.lbl4);
            this.pnlTop.Controls.Add(this.lbl6);
            this.pnlTop.Controls.Add(this.lbl3);
            this.pnlTop.Controls.Add(this.btnModify);
            this.pnlTop.Controls.Add(this.lbl2);
            this.pnlTop.Controls.Add(this.lbl1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.FillColor = System.Drawing.Color.White;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1300, 500);
            this.pnlTop.Style = Sunny.UI.UIStyle.Custom;
            this.pnlTop.StyleCustomMode = true;
            this.pnlTop.TabIndex = 439;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn7
            // 
            this.pn7.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn7.Controls.Add(this.lbl71);
            this.pn7.FillColor = System.Drawing.Color.White;
            this.pn7.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn7.Location = new System.Drawing.Point(1090, 50);
            this.pn7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn7.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn7.Name = "pn7";
            this.pn7.RectColor = System.Drawing.Color.White;
            this.pn7.Size = new System.Drawing.Size(180, 120);
            this.pn7.Style = Sunny.UI.UIStyle.Custom;
            this.pn7.StyleCustomMode = true;
            this.pn7.TabIndex = 502;
            this.pn7.Text = "0";
            this.pn7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl71
            // 
            this.lbl71.BackColor = System.Drawing.Color.Transparent;
            this.lbl71.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl71.Location = new System.Drawing.Point(20, 75);
            this.lbl71.Name = "lbl71";
            this.lbl71.Size = new System.Drawing.Size(150, 30);
            this.lbl71.Style = Sunny.UI.UIStyle.Custom;
            this.lbl71.TabIndex = 480;
            this.lbl71.Text = "今年退市DI数量";
            this.lbl71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn4
            // 
            this.pn4.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn4.Controls.Add(this.lbl41);
            this.pn4.FillColor = System.Drawing.Color.White;
            this.pn4.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn4.Location = new System.Drawing.Point(550, 50);
            this.pn4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn4.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn4.Name = "pn4";
            this.pn4.RectColor = System.Drawing.Color.White;
            this.pn4.Size = new System.Drawing.Size(180, 120);
            this.pn4.Style = Sunny.UI.UIStyle.Custom;
            this.pn4.StyleCustomMode = true;
            this.pn4.TabIndex = 501;
            this.pn4.Text = "0";
            this.pn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl41
            // 
            this.lbl41.BackColor = System.Drawing.Color.Transparent;
            this.lbl41.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl41.Location = new System.Drawing.Point(20, 75);
            this.lbl41.Name = "lbl41";
            this.lbl41.Size = new System.Drawing.Size(150, 30);
            this.lbl41.Style = Sunny.UI.UIStyle.Custom;
            this.lbl41.TabIndex = 480;
            this.lbl41.Text = "总本体单元数量";
            this.lbl41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn5
            // 
            this.pn5.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn5.Controls.Add(this.lbl51);
            this.pn5.FillColor = System.Drawing.Color.White;
            this.pn5.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn5.Location = new System.Drawing.Point(730, 50);
            this.pn5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn5.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn5.Name = "pn5";
            this.pn5.RectColor = System.Drawing.Color.White;
            this.pn5.Size = new System.Drawing.Size(180, 120);
            this.pn5.Style = Sunny.UI.UIStyle.Custom;
            this.pn5.StyleCustomMode = true;
            this.pn5.TabIndex = 501;
            this.pn5.Text = "0";
            this.pn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl51
            // 
            this.lbl51.BackColor = System.Drawing.Color.Transparent;
            this.lbl51.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl51.Location = new System.Drawing.Point(20, 75);
            this.lbl51.Name = "lbl51";
            this.lbl51.Size = new System.Drawing.Size(150, 30);
            this.lbl51.Style = Sunny.UI.UIStyle.Custom;
            this.lbl51.TabIndex = 480;
            this.lbl51.Text = "总包装单元数量";
            this.lbl51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn6
            // 
            this.pn6.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn6.Controls.Add(this.lbl61);
            this.pn6.FillColor = System.Drawing.Color.White;
            this.pn6.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn6.Location = new System.Drawing.Point(910, 50);
            this.pn6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn6.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn6.Name = "pn6";
            this.pn6.RectColor = System.Drawing.Color.White;
            this.pn6.Size = new System.Drawing.Size(180, 120);
            this.pn6.Style = Sunny.UI.UIStyle.Custom;
            this.pn6.StyleCustomMode = true;
            this.pn6.TabIndex = 501;
            this.pn6.Text = "0";
            this.pn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl61
            // 
            this.lbl61.BackColor = System.Drawing.Color.Transparent;
            this.lbl61.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl61.Location = new System.Drawing.Point(20, 75);
            this.lbl61.Name = "lbl61";
            this.lbl61.Size = new System.Drawing.Size(150, 30);
            this.lbl61.Style = Sunny.UI.UIStyle.Custom;
            this.lbl61.TabIndex = 480;
            this.lbl61.Text = "今年新增DI数量";
            this.lbl61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn3
            // 
            this.pn3.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn3.Controls.Add(this.lbl31);
            this.pn3.FillColor = System.Drawing.Color.White;
            this.pn3.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn3.Location = new System.Drawing.Point(370, 50);
            this.pn3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn3.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn3.Name = "pn3";
            this.pn3.RectColor = System.Drawing.Color.White;
            this.pn3.Size = new System.Drawing.Size(180, 120);
            this.pn3.Style = Sunny.UI.UIStyle.Custom;
            this.pn3.StyleCustomMode = true;
            this.pn3.TabIndex = 501;
            this.pn3.Text = "0";
            this.pn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl31
            // 
            this.lbl31.BackColor = System.Drawing.Color.Transparent;
            this.lbl31.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl31.Location = new System.Drawing.Point(20, 75);
            this.lbl31.Name = "lbl31";
            this.lbl31.Size = new System.Drawing.Size(150, 30);
            this.lbl31.Style = Sunny.UI.UIStyle.Custom;
            this.lbl31.TabIndex = 480;
            this.lbl31.Text = "总使用单元数量";
            this.lbl31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn2
            // 
            this.pn2.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn2.Controls.Add(this.lbl21);
            this.pn2.FillColor = System.Drawing.Color.White;
            this.pn2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn2.Location = new System.Drawing.Point(190, 50);
            this.pn2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn2.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn2.Name = "pn2";
            this.pn2.RectColor = System.Drawing.Color.White;
            this.pn2.Size = new System.Drawing.Size(180, 120);
            this.pn2.Style = Sunny.UI.UIStyle.Custom;
            this.pn2.StyleCustomMode = true;
            this.pn2.TabIndex = 500;
            this.pn2.Text = "0";
            this.pn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl21
            // 
            this.lbl21.BackColor = System.Drawing.Color.Transparent;
            this.lbl21.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lbl21.Location = new System.Drawing.Point(20, 75);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(150, 30);
            this.lbl21.Style = Sunny.UI.UIStyle.Custom;
            this.lbl21.TabIndex = 480;
            this.lbl21.Text = "总最小销售单元数量";
            this.lbl21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0
            // 
            this.lbl0.AutoSize = true;
            this.lbl0.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.lbl0.Location = new System.Drawing.Point(20, 10);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(123, 36);
            this.lbl0.Style = Sunny.UI.UIStyle.Custom;
            this.lbl0.TabIndex = 497;
            this.lbl0.Text = "核心指标";
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pn1
            // 
            this.pn1.BackgroundImage = global::CYVEZO.Properties.Resources._333;
            this.pn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pn1.Controls.Add(this.lbl11);
            this.pn1.FillColor = System.Drawing.Color.White;
            this.pn1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.pn1.Location = new System.Drawing.Point(10, 50);
            this.pn1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pn1.MinimumSize = new System.Drawing.Size(1, 1);
            this.pn1.Name = "pn1";
            this.pn1.RectColor = System.Drawing.Color.White;
            this.pn1.Size = new System.Drawing.Size(180, 120);
            this.pn1.Style = Sunny.UI.UIStyle.Custom;
            this.pn1.StyleCustomMode = true;
            this.pn1.TabIndex = 499;
            this.pn1.Text = "0";
            this.pn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl11
            // 
            this.lbl11.BackColor = System.Drawing.Color.Transparent;
            this.lbl11.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl11.Location = new System.Drawing.Point(20, 75);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(150, 30);
            this.lbl11.Style = Sunny.UI.UIStyle.Custom;
            this.lbl11.TabIndex = 480;
            this.lbl11.Text = "总DI数量";
            this.lbl11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Location = new System.Drawing.Point(1190, 400);
            this.btnView.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(70, 30);
            this.btnView.Style = Sunny.UI.UIStyle.Custom;
            this.btnView.Symbol = 61442;
            this.btnView.TabIndex = 493;
            this.btnView.Text = "查看";
            this.btnView.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cartesianChart
            // 
            this.cartesianChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cartesianChart.Location = new System.Drawing.Point(20, 180);
            this.cartesianChart.Name = "cartesianChart";
            this.cartesianChart.Size = new System.Drawing.Size(1050, 300);
            this.cartesianChart.TabIndex = 492;
            this.cartesianChart.Text = "8848";
            this.cartesianChart.Visible = false;
            // 
            // txt0
            // 
            this.txt0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt0.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt0.Location = new System.Drawing.Point(1100, 360);
            this.txt0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt0.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt0.Name = "txt0";
            this.txt0.ShowText = false;
            this.txt0.Size = new System.Drawing.Size(160, 30);
            this.txt0.Style = Sunny.UI.UIStyle.Custom;
            this.txt0.TabIndex = 490;
            this.txt0.TabStop = false;
            this.txt0.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt0.Watermark = "DI";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(1100, 400);
            this.btnSearch.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 30);
            this.btnSearch.Style = Sunny.UI.UIStyle.Custom;
            this.btnSearch.Symbol = 61442;
            this.btnSearch.TabIndex = 489;
            this.btnSearch.Text = "下一个";
            this.btnSearch.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txt6
            // 
            this.txt6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt6.Location = new System.Drawing.Point(1421, 107);
            this.txt6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt6.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt6.Name = "txt6";
            this.txt6.ReadOnly = true;
            this.txt6.ShowText = false;
            this.txt6.Size = new System.Drawing.Size(100, 30);
            this.txt6.Style = Sunny.UI.UIStyle.Custom;
            this.txt6.TabIndex = 488;
            this.txt6.TabStop = false;
            this.txt6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt6.Visible = false;
            this.txt6.Watermark = "";
            // 
            // txt7
            // 
            this.txt7.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt7.Location = new System.Drawing.Point(1421, 58);
            this.txt7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt7.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt7.Name = "txt7";
            this.txt7.ReadOnly = true;
            this.txt7.ShowText = false;
            this.txt7.Size = new System.Drawing.Size(100, 30);
            this.txt7.Style = Sunny.UI.UIStyle.Custom;
            this.txt7.TabIndex = 488;
            this.txt7.TabStop = false;
            this.txt7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt7.Visible = false;
            this.txt7.Watermark = "";
            // 
            // txt3
            // 
            this.txt3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt3.Location = new System.Drawing.Point(1310, 193);
            this.txt3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt3.Name = "txt3";
            this.txt3.ReadOnly = true;
            this.txt3.ShowText = false;
            this.txt3.Size = new System.Drawing.Size(100, 30);
            this.txt3.Style = Sunny.UI.UIStyle.Custom;
            this.txt3.TabIndex = 488;
            this.txt3.TabStop = false;
            this.txt3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt3.Visible = false;
            this.txt3.Watermark = "";
            // 
            // txt4
            // 
            this.txt4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt4.Location = new System.Drawing.Point(1297, 246);
            this.txt4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt4.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt4.Name = "txt4";
            this.txt4.ReadOnly = true;
            this.txt4.ShowText = false;
            this.txt4.Size = new System.Drawing.Size(100, 30);
            this.txt4.Style = Sunny.UI.UIStyle.Custom;
            this.txt4.TabIndex = 488;
            this.txt4.TabStop = false;
            this.txt4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt4.Visible = false;
            this.txt4.Watermark = "";
            // 
            // txt5
            // 
            this.txt5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt5.Location = new System.Drawing.Point(1297, 286);
            this.txt5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt5.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt5.Name = "txt5";
            this.txt5.ReadOnly = true;
            this.txt5.ShowText = false;
            this.txt5.Size = new System.Drawing.Size(100, 30);
            this.txt5.Style = Sunny.UI.UIStyle.Custom;
            this.txt5.TabIndex = 488;
            this.txt5.TabStop = false;
            this.txt5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt5.Visible = false;
            this.txt5.Watermark = "";
            // 
            // txt2
            // 
            this.txt2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt2.Location = new System.Drawing.Point(1310, 140);
            this.txt2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt2.Name = "txt2";
            this.txt2.ReadOnly = true;
            this.txt2.ShowText = false;
            this.txt2.Size = new System.Drawing.Size(100, 30);
            this.txt2.Style = Sunny.UI.UIStyle.Custom;
            this.txt2.TabIndex = 488;
            this.txt2.TabStop = false;
            this.txt2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt2.Visible = false;
            this.txt2.Watermark = "";
            // 
            // txt1
            // 
            this.txt1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt1.Location = new System.Drawing.Point(1421, 17);
            this.txt1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.ShowText = false;
            this.txt1.Size = new System.Drawing.Size(100, 30);
            this.txt1.Style = Sunny.UI.UIStyle.Custom;
            this.txt1.TabIndex = 487;
            this.txt1.TabStop = false;
            this.txt1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt1.Visible = false;
            this.txt1.Watermark = "";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lbl7.Location = new System.Drawing.Point(1137, 96);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(153, 27);
            this.lbl7.Style = Sunny.UI.UIStyle.Custom;
            this.lbl7.TabIndex = 486;
            this.lbl7.Text = "今年下架DI数量";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl7.Visible = false;
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lbl5.Location = new System.Drawing.Point(1137, 289);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(152, 27);
            this.lbl5.Style = Sunny.UI.UIStyle.Custom;
            this.lbl5.TabIndex = 485;
            this.lbl5.Text = "总包装单元数量";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl5.Visible = false;
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lbl4.Location = new System.Drawing.Point(1137, 246);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(152, 27);
            this.lbl4.Style = Sunny.UI.UIStyle.Custom;
            this.lbl4.TabIndex = 484;
            this.lbl4.Text = "总本体单元数量";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl4.Visible = false;
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lbl6.Location = new System.Drawing.Point(1137, 58);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(153, 27);
            this.lbl6.Style = Sunny.UI.UIStyle.Custom;
            this.lbl6.TabIndex = 483;
            this.lbl6.Text = "今年新增DI数量";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl6.Visible = false;
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lbl3.Location = new System.Drawing.Point(1151, 196);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(152, 27);
            this.lbl3.Style = Sunny.UI.UIStyle.Custom;
            this.lbl3.TabIndex = 482;
            this.lbl3.Text = "总使用单元数量";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl3.Visible = false;
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify.Location = new System.Drawing.Point(1100, 440);
            this.btnModify.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(160, 30);
            this.btnModify.Style = Sunny.UI.UIStyle.Custom;
            this.btnModify.Symbol = 61473;
            this.btnModify.TabIndex = 481;
            this.btnModify.Text = "变更规则信息";
            this.btnModify.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lbl2.Location = new System.Drawing.Point(1111, 135);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(192, 27);
            this.lbl2.Style = Sunny.UI.UIStyle.Custom;
            this.lbl2.TabIndex = 480;
            this.lbl2.Text = "总最小销售单元数量";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl2.Visible = false;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Location = new System.Drawing.Point(1195, 20);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(95, 27);
            this.lbl1.Style = Sunny.UI.UIStyle.Custom;
            this.lbl1.TabIndex = 479;
            this.lbl1.Text = "总DI数量";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl1.Visible = false;
            // 
            // udv1
            // 
            this.udv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.udv1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.udv1.ColumnHeadersHeight = 32;
            this.udv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.udv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.最小销售单元,
            this.使用单元,
            this.本体单元,
            this.包装单元,
            this.产品名称,
            this.规格型号,
            this.创建人,
            this.创建时间,
            this.审核人,
            this.审核时间,
            this.法规依据,
            this.包装等级规则,
            this.数据库仓位});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.udv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udv1.EnableHeadersVisualStyles = false;
            this.udv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.udv1.Location = new System.Drawing.Point(0, 500);
            this.udv1.Name = "udv1";
            this.udv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.udv1.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.udv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.udv1.SelectedIndex = -1;
            this.udv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.udv1.Size = new System.Drawing.Size(1300, 200);
            this.udv1.TabIndex = 442;
            // 
            // 最小销售单元
            // 
            this.最小销售单元.DataPropertyName = "最小销售单元";
            this.最小销售单元.HeaderText = "最小销售单元";
            this.最小销售单元.Name = "最小销售单元";
            this.最小销售单元.ReadOnly = true;
            this.最小销售单元.Width = 150;
            // 
            // 使用单元
            // 
            this.使用单元.DataPropertyName = "使用单元";
            this.使用单元.HeaderText = "使用单元";
            this.使用单元.Name = "使用单元";
            this.使用单元.ReadOnly = true;
            // 
            // 本体单元
            // 
            this.本体单元.DataPropertyName = "本体单元";
            this.本体单元.HeaderText = "本体单元";
            this.本体单元.Name = "本体单元";
            this.本体单元.ReadOnly = true;
            // 
            // 包装单元
            // 
            this.包装单元.DataPropertyName = "包装单元";
            this.包装单元.HeaderText = "包装单元";
            this.包装单元.Name = "包装单元";
            this.包装单元.ReadOnly = true;
            // 
            // 产品名称
            // 
            this.产品名称.DataPropertyName = "产品名称";
            this.产品名称.HeaderText = "产品名称";
            this.产品名称.Name = "产品名称";
            this.产品名称.ReadOnly = true;
            this.产品名称.Width = 200;
            // 
            // 规格型号
            // 
            this.规格型号.DataPropertyName = "规格型号";
            this.规格型号.HeaderText = "规格型号";
            this.规格型号.Name = "规格型号";
            this.规格型号.ReadOnly = true;
            this.规格型号.Width = 150;
            // 
            // 创建人
            // 
            this.创建人.DataPropertyName = "创建人";
            this.创建人.HeaderText = "创建人";
            this.创建人.Name = "创建人";
            this.创建人.ReadOnly = true;
            // 
            // 创建时间
            // 
            this.创建时间.DataPropertyName = "创建时间";
            this.创建时间.HeaderText = "创建时间";
            this.创建时间.Name = "创建时间";
            this.创建时间.ReadOnly = true;
            // 
            // 审核人
            // 
            this.审核人.DataPropertyName = "审核人";
            this.审核人.HeaderText = "审核人";
            this.审核人.Name = "审核人";
            this.审核人.ReadOnly = true;
            // 
            // 审核时间
            // 
            this.审核时间.DataPropertyName = "审核时间";
            this.审核时间.HeaderText = "审核时间";
            this.审核时间.Name = "审核时间";
            this.审核时间.ReadOnly = true;
            // 
            // 法规依据
            // 
            this.法规依据.DataPropertyName = "法规依据";
            this.法规依据.HeaderText = "法规依据";
            this.法规依据.Name = "法规依据";
            this.法规依据.ReadOnly = true;
            // 
            // 包装等级规则
            // 
            this.包装等级规则.DataPropertyName = "包装等级规则";
            this.包装等级规则.HeaderText = "包装等级规则";
            this.包装等级规则.Name = "包装等级规则";
            this.包装等级规则.ReadOnly = true;
            this.包装等级规则.Width = 145;
            // 
            // 数据库仓位
            // 
            this.数据库仓位.DataPropertyName = "数据库仓位";
            this.数据库仓位.HeaderText = "数据库仓位";
            this.数据库仓位.Name = "数据库仓位";
            this.数据库仓位.ReadOnly = true;
            // 
            // pieChart1
            // 
            this.pieChart1.Location = new System.Drawing.Point(10, 178);
            this.pieChart1.Name = "pieChart1";
            this.pieChart1.Size = new System.Drawing.Size(749, 302);
            this.pieChart1.TabIndex = 504;
            this.pieChart1.Text = "pieChart1";
            // 
            // DI_STATISTICS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1300, 700);
            this.Controls.Add(this.udv1);
            this.Controls.Add(this.pnlTop);
            this.Name = "DI_STATISTICS";
            this.Text = "DI追溯";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pn7.ResumeLayout(false);
            this.pn4.ResumeLayout(false);
            this.pn5.ResumeLayout(false);
            this.pn6.ResumeLayout(false);
            this.pn3.ResumeLayout(false);
            this.pn2.ResumeLayout(false);
            this.pn1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UILabel lbl2;
        private Sunny.UI.UILabel lbl1;
        private Sunny.UI.UISymbolButton btnModify;
        private Sunny.UI.UILabel lbl3;
        private Sunny.UI.UILabel lbl7;
        private Sunny.UI.UILabel lbl5;
        private Sunny.UI.UILabel lbl4;
        private Sunny.UI.UILabel lbl6;
        private Sunny.UI.UITextBox txt6;
        private Sunny.UI.UITextBox txt7;
        private Sunny.UI.UITextBox txt3;
        private Sunny.UI.UITextBox txt4;
        private Sunny.UI.UITextBox txt5;
        private Sunny.UI.UITextBox txt2;
        private Sunny.UI.UITextBox txt1;
        private Sunny.UI.UITextBox txt0;
        private Sunny.UI.UISymbolButton btnSearch;
        private LiveCharts.WinForms.CartesianChart cartesianChart;
        private Sunny.UI.UISymbolButton btnView;
        private Sunny.UI.UIDataGridView udv1;
        private Sunny.UI.UILabel lbl0;
        private Sunny.UI.UIPanel pn1;
        private Sunny.UI.UILabel lbl11;
        private Sunny.UI.UIPanel pn2;
        private Sunny.UI.UILabel lbl21;
        private Sunny.UI.UIPanel pn4;
        private Sunny.UI.UILabel lbl41;
        private Sunny.UI.UIPanel pn5;
        private Sunny.UI.UILabel lbl51;
        private Sunny.UI.UIPanel pn6;
        private Sunny.UI.UILabel lbl61;
        private Sunny.UI.UIPanel pn3;
        private Sunny.UI.UILabel lbl31;
        private Sunny.UI.UIPanel pn7;
        private Sunny.UI.UILabel lbl71;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最小销售单元;
        private System.Windows.Forms.DataGridViewTextBoxColumn 使用单元;
        private System.Windows.Forms.DataGridViewTextBoxColumn 本体单元;
        private System.Windows.Forms.DataGridViewTextBoxColumn 包装单元;
        private System.Windows.Forms.DataGridViewTextBoxColumn 产品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格型号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 法规依据;
        private System.Windows.Forms.DataGridViewTextBoxColumn 包装等级规则;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据库仓位;
        private LiveCharts.WinForms.PieChart pieChart1;
    }
}

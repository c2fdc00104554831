namespace CYVEZO.Forms
{
    partial class JINDIE_INFO_HIS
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTop = new Sunny.UI.UIPanel();
            this.txt42 = new Sunny.UI.UITextBox();
            this.cdgv4 = new Sunny.UI.UIComboDataGridView();
            this.cdgv2 = new Sunny.UI.UIComboDataGridView();
            this.btnOper2 = new Sunny.UI.UISymbolButton();
            this.btnOper1 = new Sunny.UI.UISymbolButton();
            this.btnOper3 = new Sunny.UI.UISymbolButton();
            this.txt41 = new Sunny.UI.UITextBox();
            this.txt21 = new Sunny.UI.UITextBox();
            this.btn2 = new Sunny.UI.UISymbolButton();
            this.btn1 = new Sunny.UI.UISymbolButton();
            this.txt5 = new Sunny.UI.UITextBox();
            this.txt3 = new Sunny.UI.UITextBox();
            this.lbl5 = new Sunny.UI.UILabel();
            this.lbl3 = new Sunny.UI.UILabel();
            this.btnSearch2 = new Sunny.UI.UISymbolButton();
            this.btnSearch1 = new Sunny.UI.UISymbolButton();
            this.txt4 = new Sunny.UI.UITextBox();
            this.lbl4 = new Sunny.UI.UILabel();
            this.txt2 = new Sunny.UI.UITextBox();
            this.lbl2 = new Sunny.UI.UILabel();
            this.btnSearch = new Sunny.UI.UISymbolButton();
            this.txtDI = new Sunny.UI.UITextBox();
            this.btnDI = new Sunny.UI.UISymbolButton();
            this.lbl1 = new Sunny.UI.UILabel();
            this.txt1 = new Sunny.UI.UITextBox();
            this.lblDI = new Sunny.UI.UILabel();
            this.pnlMid = new Sunny.UI.UIPanel();
            this.udv2 = new Sunny.UI.UIDataGridView();
            this.udv1 = new Sunny.UI.UIDataGridView();
            this.pnlTop.SuspendLayout();
            this.pnlMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txt42);
            this.pnlTop.Controls.Add(this.cdgv4);
            this.pnlTop.Controls.Add(this.cdgv2);
            this.pnlTop.Controls.Add(this.btnOper2);
            this.pnlTop.Controls.Add(this.btnOper1);
            this.pnlTop.Controls.Add(this.btnOper3);
            this.pnlTop.Controls.Add(this.txt41);
            this.pnlTop.Controls.Add(this.txt21);
            this.pnlTop.Controls.Add(this.btn2);
            this.pnlTop.Controls.Add(this.btn1);
            this.pnlTop.Controls.Add(this.txt5);
            this.pnlTop.Controls.Add(this.txt3);
            this.pnlTop.Controls.Add(this.lbl5);
            this.pnlTop.Controls.Add(this.lbl3);
            this.pnlTop.Controls.Add(this.btnSearch2);
            this.pnlTop.Controls.Add(this.btnSearch1);
            this.pnlTop.Controls.Add(this.txt4);
            this.pnlTop.Controls.Add(this.lbl4);
            this.pnlTop.Controls.Add(this.txt2);
            this.pnlTop.Controls.Add(this.lbl2);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.txtDI);
            this.pnlTop.Controls.Add(this.btnDI);
            this.pnlTop.Controls.Add(this.lbl1);
            this.pnlTop.Controls.Add(this.txt1);
            this.pnlTop.Controls.Add(this.lblDI);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1200, 200);
            this.pnlTop.TabIndex = 118;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt42
            // 
            this.txt42.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt42.Location = new System.Drawing.Point(390, 170);
            this.txt42.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt42.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt42.Name = "txt42";
            this.txt42.ShowText = false;
            this.txt42.Size = new System.Drawing.Size(30, 30);
            this.txt42.TabIndex = 497;
            this.txt42.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt42.Watermark = "";
            // 
            // cdgv4
            // 
            this.cdgv4.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgv4.FillColor = System.Drawing.Color.White;
            this.cdgv4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgv4.Location = new System.Drawing.Point(150, 170);
            this.cdgv4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgv4.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgv4.Name = "cdgv4";
            this.cdgv4.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgv4.ShowFilter = true;
            this.cdgv4.Size = new System.Drawing.Size(200, 30);
            this.cdgv4.TabIndex = 496;
            this.cdgv4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgv4.Visible = false;
            this.cdgv4.Watermark = "";
            this.cdgv4.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.cdgv4_SelectIndexChange);
            this.cdgv4.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgv4_ValueChanged);
            // 
            // cdgv2
            // 
            this.cdgv2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgv2.FillColor = System.Drawing.Color.White;
            this.cdgv2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgv2.Location = new System.Drawing.Point(150, 110);
            this.cdgv2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgv2.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgv2.Name = "cdgv2";
            this.cdgv2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgv2.ShowFilter = true;
            this.cdgv2.Size = new System.Drawing.Size(200, 30);
            this.cdgv2.TabIndex = 495;
            this.cdgv2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgv2.Visible = false;
            this.cdgv2.Watermark = "";
            this.cdgv2.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.cdgv2_SelectIndexChange);
            this.cdgv2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgv2_ValueChanged);
            // 
            // btnOper2
            // 
            this.btnOper2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOper2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper2.Location = new System.Drawing.Point(920, 140);
            this.btnOper2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOper2.Name = "btnOper2";
            this.btnOper2.Size = new System.Drawing.Size(70, 30);
            this.btnOper2.Symbol = 61473;
            this.btnOper2.TabIndex = 494;
            this.btnOper2.Text = "生成";
            this.btnOper2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper2.Click += new System.EventHandler(this.btnOper2_Click);
            // 
            // btnOper1
            // 
            this.btnOper1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOper1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper1.Location = new System.Drawing.Point(920, 80);
            this.btnOper1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOper1.Name = "btnOper1";
            this.btnOper1.Size = new System.Drawing.Size(70, 30);
            this.btnOper1.Symbol = 61473;
            this.btnOper1.TabIndex = 493;
            this.btnOper1.Text = "生成";
            this.btnOper1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper1.Click += new System.EventHandler(this.btnOper1_Click);
            // 
            // btnOper3
            // 
            this.btnOper3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOper3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper3.Location = new System.Drawing.Point(1020, 140);
            this.btnOper3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOper3.Name = "btnOper3";
            this.btnOper3.Size = new System.Drawing.Size(99, 30);
            this.btnOper3.Symbol = 61473;
            this.btnOper3.TabIndex = 492;
            this.btnOper3.Text = "单据下推";
            this.btnOper3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper3.Click += new System.EventHandler(this.btnOper3_Click);
            // 
            // txt41
            // 
            this.txt41.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt41.Location = new System.Drawing.Point(390, 140);
            this.txt41.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt41.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt41.Name = "txt41";
            this.txt41.ShowText = false;
            this.txt41.Size = new System.Drawing.Size(30, 30);
            this.txt41.TabIndex = 491;
            this.txt41.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt41.Watermark = "";
            // 
            // txt21
            // 
            this.txt21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt21.Location = new System.Drawing.Point(390, 80);
            this.txt21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt21.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt21.Name = "txt21";
            this.txt21.ShowText = false;
            this.txt21.Size = new System.Drawing.Size(30, 30);
            this.txt21.TabIndex = 490;
            this.txt21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt21.Watermark = "";
            // 
            // btn2
            // 
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn2.Location = new System.Drawing.Point(350, 140);
            this.btn2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(30, 30);
            this.btn2.Symbol = 61442;
            this.btn2.TabIndex = 489;
            this.btn2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1.Location = new System.Drawing.Point(350, 80);
            this.btn1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(30, 30);
            this.btn1.Symbol = 61442;
            this.btn1.TabIndex = 488;
            this.btn1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // txt5
            // 
            this.txt5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt5.Location = new System.Drawing.Point(570, 140);
            this.txt5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt5.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt5.Name = "txt5";
            this.txt5.ReadOnly = true;
            this.txt5.ShowText = false;
            this.txt5.Size = new System.Drawing.Size(200, 30);
            this.txt5.TabIndex = 487;
            this.txt5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt5.Watermark = "";
            // 
            // txt3
            // 
            this.txt3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt3.Location = new System.Drawing.Point(570, 80);
            this.txt3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt3.Name = "txt3";
            this.txt3.ReadOnly = true;
            this.txt3.ShowText = false;
            this.txt3.Size = new System.Drawing.Size(200, 30);
            this.txt3.TabIndex = 486;
            this.txt3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt3.Watermark = "";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl5.Location = new System.Drawing.Point(420, 140);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(106, 21);
            this.lbl5.TabIndex = 485;
            this.lbl5.Text = "销售出库单号";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl3.Location = new System.Drawing.Point(420, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(106, 21);
            this.lbl3.TabIndex = 484;
            this.lbl3.Text = "生产入库单号";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch2
            // 
            this.btnSearch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch2.Location = new System.Drawing.Point(820, 140);
            this.btnSearch2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(70, 30);
            this.btnSearch2.Symbol = 61442;
            this.btnSearch2.TabIndex = 483;
            this.btnSearch2.Text = "查询";
            this.btnSearch2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // btnSearch1
            // 
            this.btnSearch1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch1.Location = new System.Drawing.Point(820, 80);
            this.btnSearch1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.Size = new System.Drawing.Size(70, 30);
            this.btnSearch1.Symbol = 61442;
            this.btnSearch1.TabIndex = 482;
            this.btnSearch1.Text = "查询";
            this.btnSearch1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // txt4
            // 
            this.txt4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt4.Location = new System.Drawing.Point(150, 140);
            this.txt4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt4.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt4.Name = "txt4";
            this.txt4.ShowText = false;
            this.txt4.Size = new System.Drawing.Size(200, 30);
            this.txt4.TabIndex = 481;
            this.txt4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt4.Watermark = "";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl4.Location = new System.Drawing.Point(20, 140);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(90, 21);
            this.lbl4.TabIndex = 480;
            this.lbl4.Text = "销售订单号";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt2
            // 
            this.txt2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt2.Location = new System.Drawing.Point(150, 80);
            this.txt2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt2.Name = "txt2";
            this.txt2.ShowText = false;
            this.txt2.Size = new System.Drawing.Size(200, 30);
            this.txt2.TabIndex = 479;
            this.txt2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt2.Watermark = "";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl2.Location = new System.Drawing.Point(20, 80);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(106, 21);
            this.lbl2.TabIndex = 478;
            this.lbl2.Text = "生产任务单号";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(820, 20);
            this.btnSearch.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 30);
            this.btnSearch.Symbol = 61442;
            this.btnSearch.TabIndex = 477;
            this.btnSearch.Text = "查询";
            this.btnSearch.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtDI
            // 
            this.txtDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDI.Location = new System.Drawing.Point(150, 20);
            this.txtDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDI.Name = "txtDI";
            this.txtDI.ShowText = false;
            this.txtDI.Size = new System.Drawing.Size(200, 30);
            this.txtDI.TabIndex = 413;
            this.txtDI.TabStop = false;
            this.txtDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDI.Watermark = "";
            // 
            // btnDI
            // 
            this.btnDI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDI.Location = new System.Drawing.Point(350, 20);
            this.btnDI.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDI.Name = "btnDI";
            this.btnDI.Size = new System.Drawing.Size(30, 30);
            this.btnDI.Symbol = 61442;
            this.btnDI.TabIndex = 412;
            this.btnDI.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDI.Click += new System.EventHandler(this.btnDI_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Location = new System.Drawing.Point(420, 20);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(74, 21);
            this.lbl1.TabIndex = 445;
            this.lbl1.Text = "商品编码";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt1
            // 
            this.txt1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt1.Location = new System.Drawing.Point(570, 20);
            this.txt1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.ShowText = false;
            this.txt1.Size = new System.Drawing.Size(200, 30);
            this.txt1.TabIndex = 444;
            this.txt1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt1.Watermark = "";
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new System.Drawing.Point(20, 20);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new System.Drawing.Size(27, 21);
            this.lblDI.TabIndex = 118;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMid
            // 
            this.pnlMid.Controls.Add(this.udv2);
            this.pnlMid.Controls.Add(this.udv1);
            this.pnlMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMid.Location = new System.Drawing.Point(0, 235);
            this.pnlMid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMid.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(1200, 400);
            this.pnlMid.TabIndex = 447;
            this.pnlMid.Text = null;
            this.pnlMid.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // udv2
            // 
            this.udv2.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.udv2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.udv2.ColumnHeadersHeight = 32;
            this.udv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv2.DefaultCellStyle = dataGridViewCellStyle3;
            this.udv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udv2.EnableHeadersVisualStyles = false;
            this.udv2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.udv2.Location = new System.Drawing.Point(0, 200);
            this.udv2.Name = "udv2";
            this.udv2.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.udv2.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.udv2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.udv2.RowTemplate.Height = 23;
            this.udv2.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.udv2.SelectedIndex = -1;
            this.udv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.udv2.Size = new System.Drawing.Size(1200, 200);
            this.udv2.TabIndex = 440;
            // 
            // udv1
            // 
            this.udv1.AllowUserToAddRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.udv1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.udv1.ColumnHeadersHeight = 32;
            this.udv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv1.DefaultCellStyle = dataGridViewCellStyle8;
            this.udv1.Dock = System.Windows.Forms.DockStyle.Top;
            this.udv1.EnableHeadersVisualStyles = false;
            this.udv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.udv1.Location = new System.Drawing.Point(0, 0);
            this.udv1.Name = "udv1";
            this.udv1.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.udv1.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.udv1.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.udv1.SelectedIndex = -1;
            this.udv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.udv1.Size = new System.Drawing.Size(1200, 200);
            this.udv1.TabIndex = 439;
            // 
            // JINDIE_INFO_HIS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1200, 635);
            this.Controls.Add(this.pnlMid);
            this.Controls.Add(this.pnlTop);
            this.Name = "JINDIE_INFO_HIS";
            this.Text = "金蝶信息查询";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UILabel lblDI;
        private Sunny.UI.UISymbolButton btnDI;
        private Sunny.UI.UITextBox txtDI;
        private Sunny.UI.UIPanel pnlMid;
        private Sunny.UI.UILabel lbl1;
        private Sunny.UI.UITextBox txt1;
        private Sunny.UI.UIDataGridView udv1;
        private Sunny.UI.UILabel lbl2;
        private Sunny.UI.UITextBox txt2;
        private Sunny.UI.UILabel lbl4;
        private Sunny.UI.UITextBox txt4;
        private Sunny.UI.UISymbolButton btnSearch2;
        private Sunny.UI.UISymbolButton btnSearch1;
        private Sunny.UI.UILabel lbl3;
        private Sunny.UI.UILabel lbl5;
        private Sunny.UI.UITextBox txt5;
        private Sunny.UI.UITextBox txt3;
        private Sunny.UI.UISymbolButton btnSearch;
        private Sunny.UI.UISymbolButton btn2;
        private Sunny.UI.UISymbolButton btn1;
        private Sunny.UI.UITextBox txt21;
        private Sunny.UI.UITextBox txt41;
        private Sunny.UI.UISymbolButton btnOper3;
        private Sunny.UI.UISymbolButton btnOper1;
        private Sunny.UI.UISymbolButton btnOper2;
        private Sunny.UI.UIDataGridView udv2;
        private Sunny.UI.UIComboDataGridView cdgv2;
        private Sunny.UI.UIComboDataGridView cdgv4;
        private Sunny.UI.UITextBox txt42;
    }
}

namespace CYVEZO.Forms
{
    partial class AUTO_BIND_PRINT_M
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
            this.pnlTop = new Sunny.UI.UIPanel();
            this.btnUpdateInfo = new Sunny.UI.UISymbolButton();
            this.txtQty = new Sunny.UI.UITextBox();
            this.btnStart = new Sunny.UI.UISymbolButton();
            this.txtOUDI2 = new Sunny.UI.UITextBox();
            this.lblOUDI2 = new Sunny.UI.UILabel();
            this.txtUDI = new Sunny.UI.UITextBox();
            this.txtOUDI = new Sunny.UI.UITextBox();
            this.lblUDI = new Sunny.UI.UILabel();
            this.lblOUDI = new Sunny.UI.UILabel();
            this.lblQty = new Sunny.UI.UILabel();
            this.cbODI = new Sunny.UI.UIComboBox();
            this.lblODI = new Sunny.UI.UILabel();
            this.cdgvDI = new Sunny.UI.UIComboDataGridView();
            this.lblDI = new Sunny.UI.UILabel();
            this.cbPort1 = new Sunny.UI.UIComboBox();
            this.lblPort1 = new Sunny.UI.UILabel();
            this.gb = new Sunny.UI.UIGroupBox();
            this.lblScanType = new Sunny.UI.UILabel();
            this.rb2 = new Sunny.UI.UIRadioButton();
            this.rb1 = new Sunny.UI.UIRadioButton();
            this.lblIP = new Sunny.UI.UILabel();
            this.txtIP = new Sunny.UI.UITextBox();
            this.lblPort = new Sunny.UI.UILabel();
            this.cbPort = new Sunny.UI.UIComboBox();
            this.btnPort = new Sunny.UI.UISymbolButton();
            this.lblModule = new Sunny.UI.UILabel();
            this.cdgvModule = new Sunny.UI.UIComboDataGridView();
            this.lblModule2 = new Sunny.UI.UILabel();
            this.cdgvModule2 = new Sunny.UI.UIComboDataGridView();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.lblScan = new Sunny.UI.UILabel();
            this.lbUDI = new Sunny.UI.UIListBox();
            this.dpDate = new Sunny.UI.UIDatePicker();
            this.lblDate = new Sunny.UI.UILabel();
            this.pnlTop.SuspendLayout();
            this.gb.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.dpDate);
            this.pnlTop.Controls.Add(this.lblDate);
            this.pnlTop.Controls.Add(this.btnUpdateInfo);
            this.pnlTop.Controls.Add(this.txtQty);
            this.pnlTop.Controls.Add(this.btnStart);
            this.pnlTop.Controls.Add(this.txtOUDI2);
            this.pnlTop.Controls.Add(this.lblOUDI2);
            this.pnlTop.Controls.Add(this.txtUDI);
            this.pnlTop.Controls.Add(this.txtOUDI);
            this.pnlTop.Controls.Add(this.lblUDI);
            this.pnlTop.Controls.Add(this.lblOUDI);
            this.pnlTop.Controls.Add(this.lblQty);
            this.pnlTop.Controls.Add(this.cbODI);
            this.pnlTop.Controls.Add(this.lblODI);
            this.pnlTop.Controls.Add(this.cdgvDI);
            this.pnlTop.Controls.Add(this.lblDI);
            this.pnlTop.Controls.Add(this.cbPort1);
            this.pnlTop.Controls.Add(this.lblPort1);
            this.pnlTop.Controls.Add(this.gb);
            this.pnlTop.Controls.Add(this.btnPort);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(560, 565);
            this.pnlTop.TabIndex = 429;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdateInfo
            // 
            this.btnUpdateInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateInfo.Location = new System.Drawing.Point(20, 510);
            this.btnUpdateInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUpdateInfo.Name = "btnUpdateInfo";
            this.btnUpdateInfo.Size = new System.Drawing.Size(150, 35);
            this.btnUpdateInfo.Symbol = 61473;
            this.btnUpdateInfo.TabIndex = 432;
            this.btnUpdateInfo.Text = "生产单信息更新";
            this.btnUpdateInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateInfo.Visible = false;
            this.btnUpdateInfo.Click += new System.EventHandler(this.btnUpdateInfo_Click);
            // 
            // txtQty
            // 
            this.txtQty.BackColor = System.Drawing.Color.White;
            this.txtQty.CanEmpty = true;
            this.txtQty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtQty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(200, 100);
            this.txtQty.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtQty.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtQty.Name = "txtQty";
            this.txtQty.ShowText = false;
            this.txtQty.Size = new System.Drawing.Size(300, 30);
            this.txtQty.TabIndex = 483;
            this.txtQty.TagString = "";
            this.txtQty.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtQty.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.txtQty.Watermark = "";
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(400, 300);
            this.btnStart.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 30);
            this.btnStart.TabIndex = 482;
            this.btnStart.Text = "开始扫码";
            this.btnStart.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtOUDI2
            // 
            this.txtOUDI2.BackColor = System.Drawing.Color.White;
            this.txtOUDI2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOUDI2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOUDI2.Location = new System.Drawing.Point(200, 220);
            this.txtOUDI2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOUDI2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtOUDI2.Name = "txtOUDI2";
            this.txtOUDI2.ReadOnly = true;
            this.txtOUDI2.ShowText = false;
            this.txtOUDI2.Size = new System.Drawing.Size(300, 30);
            this.txtOUDI2.TabIndex = 481;
            this.txtOUDI2.TagString = "";
            this.txtOUDI2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOUDI2.Watermark = "";
            // 
            // lblOUDI2
            // 
            this.lblOUDI2.AutoSize = true;
            this.lblOUDI2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOUDI2.Location = new System.Drawing.Point(20, 220);
            this.lblOUDI2.Name = "lblOUDI2";
            this.lblOUDI2.Size = new System.Drawing.Size(90, 21);
            this.lblOUDI2.TabIndex = 480;
            this.lblOUDI2.Text = "当前三级码";
            this.lblOUDI2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUDI
            // 
            this.txtUDI.BackColor = System.Drawing.Color.White;
            this.txtUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUDI.Location = new System.Drawing.Point(200, 140);
            this.txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtUDI.Name = "txtUDI";
            this.txtUDI.ReadOnly = true;
            this.txtUDI.ShowText = false;
            this.txtUDI.Size = new System.Drawing.Size(300, 30);
            this.txtUDI.TabIndex = 479;
            this.txtUDI.TagString = "";
            this.txtUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUDI.Watermark = "";
            // 
            // txtOUDI
            // 
            this.txtOUDI.BackColor = System.Drawing.Color.White;
            this.txtOUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOUDI.Location = new System.Drawing.Point(200, 180);
            this.txtOUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtOUDI.Name = "txtOUDI";
            this.txtOUDI.ReadOnly = true;
            this.txtOUDI.ShowText = false;
            this.txtOUDI.Size = new System.Drawing.Size(300, 30);
            this.txtOUDI.TabIndex = 478;
            this.txtOUDI.TagString = "";
            this.txtOUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOUDI.Watermark = "";
            // 
            // lblUDI
            // 
            this.lblUDI.AutoSize = true;
            this.lblUDI.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUDI.Location = new System.Drawing.Point(20, 140);
            this.lblUDI.Name = "lblUDI";
            this.lblUDI.Size = new System.Drawing.Size(90, 21);
            this.lblUDI.TabIndex = 477;
            this.lblUDI.Text = "当前一级码";
            this.lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOUDI
            // 
            this.lblOUDI.AutoSize = true;
            this.lblOUDI.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOUDI.Location = new System.Drawing.Point(20, 180);
            this.lblOUDI.Name = "lblOUDI";
            this.lblOUDI.Size = new System.Drawing.Size(90, 21);
            this.lblOUDI.TabIndex = 476;
            this.lblOUDI.Text = "当前二级码";
            this.lblOUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Location = new System.Drawing.Point(20, 100);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(87, 21);
            this.lblQty.TabIndex = 475;
            this.lblQty.Text = "UDI码数量";
            this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbODI
            // 
            this.cbODI.DataSource = null;
            this.cbODI.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbODI.FillColor = System.Drawing.Color.White;
            this.cbODI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbODI.Location = new System.Drawing.Point(200, 60);
            this.cbODI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbODI.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbODI.Name = "cbODI";
            this.cbODI.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbODI.Size = new System.Drawing.Size(300, 30);
            this.cbODI.TabIndex = 473;
            this.cbODI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbODI.Watermark = "";
            this.cbODI.SelectedIndexChanged += new System.EventHandler(this.cbODI_SelectedIndexChanged);
            // 
            // lblODI
            // 
            this.lblODI.AutoSize = true;
            this.lblODI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblODI.Location = new System.Drawing.Point(20, 60);
            this.lblODI.Name = "lblODI";
            this.lblODI.Size = new System.Drawing.Size(106, 21);
            this.lblODI.TabIndex = 472;
            this.lblODI.Text = "各级包装单元";
            this.lblODI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvDI
            // 
            this.cdgvDI.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvDI.FillColor = System.Drawing.Color.White;
            this.cdgvDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvDI.Location = new System.Drawing.Point(200, 20);
            this.cdgvDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvDI.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvDI.Name = "cdgvDI";
            this.cdgvDI.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvDI.ShowFilter = true;
            this.cdgvDI.Size = new System.Drawing.Size(300, 30);
            this.cdgvDI.TabIndex = 471;
            this.cdgvDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvDI.Watermark = "";
            this.cdgvDI.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvDI_ValueChanged);
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new System.Drawing.Point(20, 20);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new System.Drawing.Size(27, 21);
            this.lblDI.TabIndex = 470;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPort1
            // 
            this.cbPort1.DataSource = null;
            this.cbPort1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPort1.FillColor = System.Drawing.Color.White;
            this.cbPort1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPort1.Location = new System.Drawing.Point(200, 420);
            this.cbPort1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPort1.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPort1.Name = "cbPort1";
            this.cbPort1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPort1.Size = new System.Drawing.Size(300, 30);
            this.cbPort1.TabIndex = 467;
            this.cbPort1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPort1.Watermark = "";
            // 
            // lblPort1
            // 
            this.lblPort1.AutoSize = true;
            this.lblPort1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort1.Location = new System.Drawing.Point(20, 420);
            this.lblPort1.Name = "lblPort1";
            this.lblPort1.Size = new System.Drawing.Size(58, 21);
            this.lblPort1.TabIndex = 465;
            this.lblPort1.Text = "打印机";
            this.lblPort1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb
            // 
            this.gb.Controls.Add(this.lblScanType);
            this.gb.Controls.Add(this.rb2);
            this.gb.Controls.Add(this.rb1);
            this.gb.Controls.Add(this.lblIP);
            this.gb.Controls.Add(this.txtIP);
            this.gb.Controls.Add(this.lblPort);
            this.gb.Controls.Add(this.cbPort);
            this.gb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb.Location = new System.Drawing.Point(20, 260);
            this.gb.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb.Name = "gb";
            this.gb.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gb.Size = new System.Drawing.Size(320, 140);
            this.gb.TabIndex = 459;
            this.gb.Text = "扫码方式";
            this.gb.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gb.TitleTop = 10;
            // 
            // lblScanType
            // 
            this.lblScanType.AutoSize = true;
            this.lblScanType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanType.Location = new System.Drawing.Point(10, 30);
            this.lblScanType.Name = "lblScanType";
            this.lblScanType.Size = new System.Drawing.Size(74, 21);
            this.lblScanType.TabIndex = 133;
            this.lblScanType.Text = "扫码类型";
            this.lblScanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb2
            // 
            this.rb2.Checked = true;
            this.rb2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb2.Location = new System.Drawing.Point(190, 30);
            this.rb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb2.Name = "rb2";
            this.rb2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb2.Size = new System.Drawing.Size(80, 30);
            this.rb2.TabIndex = 131;
            this.rb2.Text = "网口";
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb1.Location = new System.Drawing.Point(110, 30);
            this.rb1.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb1.Name = "rb1";
            this.rb1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb1.Size = new System.Drawing.Size(80, 30);
            this.rb1.TabIndex = 132;
            this.rb1.Text = "串口";
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIP.Location = new System.Drawing.Point(10, 60);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(57, 21);
            this.lblIP.TabIndex = 135;
            this.lblIP.Text = "IP地址";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.White;
            this.txtIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP.Location = new System.Drawing.Point(110, 60);
            this.txtIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP.Name = "txtIP";
            this.txtIP.ShowText = false;
            this.txtIP.Size = new System.Drawing.Size(160, 30);
            this.txtIP.TabIndex = 134;
            this.txtIP.TagString = "";
            this.txtIP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP.Watermark = "";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort.Location = new System.Drawing.Point(10, 100);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(42, 21);
            this.lblPort.TabIndex = 137;
            this.lblPort.Text = "端口";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPort
            // 
            this.cbPort.DataSource = null;
            this.cbPort.FillColor = System.Drawing.Color.White;
            this.cbPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPort.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbPort.Location = new System.Drawing.Point(110, 100);
            this.cbPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPort.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPort.Name = "cbPort";
            this.cbPort.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPort.Size = new System.Drawing.Size(160, 30);
            this.cbPort.TabIndex = 448;
            this.cbPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPort.Watermark = "";
            // 
            // btnPort
            // 
            this.btnPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPort.Location = new System.Drawing.Point(400, 260);
            this.btnPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(100, 30);
            this.btnPort.Symbol = 61459;
            this.btnPort.TabIndex = 450;
            this.btnPort.Text = "打开端口";
            this.btnPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPort.Visible = false;
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule.Location = new System.Drawing.Point(20, 20);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(106, 21);
            this.lblModule.TabIndex = 462;
            this.lblModule.Text = "中盒打印模板";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvModule
            // 
            this.cdgvModule.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvModule.FillColor = System.Drawing.Color.White;
            this.cdgvModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvModule.Location = new System.Drawing.Point(200, 20);
            this.cdgvModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvModule.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvModule.Name = "cdgvModule";
            this.cdgvModule.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvModule.ShowFilter = true;
            this.cdgvModule.Size = new System.Drawing.Size(200, 30);
            this.cdgvModule.TabIndex = 463;
            this.cdgvModule.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvModule.Watermark = "";
            this.cdgvModule.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvModule_ValueChanged);
            // 
            // lblModule2
            // 
            this.lblModule2.AutoSize = true;
            this.lblModule2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule2.Location = new System.Drawing.Point(20, 60);
            this.lblModule2.Name = "lblModule2";
            this.lblModule2.Size = new System.Drawing.Size(106, 21);
            this.lblModule2.TabIndex = 468;
            this.lblModule2.Text = "外箱打印模板";
            this.lblModule2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvModule2
            // 
            this.cdgvModule2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvModule2.FillColor = System.Drawing.Color.White;
            this.cdgvModule2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvModule2.Location = new System.Drawing.Point(200, 60);
            this.cdgvModule2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvModule2.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvModule2.Name = "cdgvModule2";
            this.cdgvModule2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvModule2.ShowFilter = true;
            this.cdgvModule2.Size = new System.Drawing.Size(200, 30);
            this.cdgvModule2.TabIndex = 469;
            this.cdgvModule2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvModule2.Watermark = "";
            this.cdgvModule2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvModule2_ValueChanged);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.lblScan);
            this.uiPanel1.Controls.Add(this.lblModule);
            this.uiPanel1.Controls.Add(this.cdgvModule);
            this.uiPanel1.Controls.Add(this.lblModule2);
            this.uiPanel1.Controls.Add(this.cdgvModule2);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(560, 35);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(440, 140);
            this.uiPanel1.TabIndex = 430;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScan.Location = new System.Drawing.Point(20, 100);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(96, 21);
            this.lblScan.TabIndex = 361;
            this.lblScan.Text = "扫描SN列表";
            this.lblScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUDI
            // 
            this.lbUDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUDI.FillColor = System.Drawing.Color.White;
            this.lbUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbUDI.Location = new System.Drawing.Point(560, 175);
            this.lbUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lbUDI.MinimumSize = new System.Drawing.Size(1, 1);
            this.lbUDI.Name = "lbUDI";
            this.lbUDI.Padding = new System.Windows.Forms.Padding(2);
            this.lbUDI.ShowText = false;
            this.lbUDI.Size = new System.Drawing.Size(440, 425);
            this.lbUDI.TabIndex = 431;
            this.lbUDI.Text = "lblHis";
            // 
            // dpDate
            // 
            this.dpDate.FillColor = System.Drawing.Color.White;
            this.dpDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpDate.Location = new System.Drawing.Point(200, 460);
            this.dpDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpDate.MaxLength = 10;
            this.dpDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpDate.Name = "dpDate";
            this.dpDate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpDate.Size = new System.Drawing.Size(120, 30);
            this.dpDate.SymbolDropDown = 61555;
            this.dpDate.SymbolNormal = 61555;
            this.dpDate.TabIndex = 485;
            this.dpDate.Text = "2025-11-19";
            this.dpDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpDate.Value = new System.DateTime(2025, 11, 19, 0, 0, 0, 0);
            this.dpDate.Watermark = "";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDate.Location = new System.Drawing.Point(20, 460);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(74, 21);
            this.lblDate.TabIndex = 484;
            this.lblDate.Text = "生产日期";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AUTO_BIND_PRINT_M
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.lbUDI);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.pnlTop);
            this.Name = "AUTO_BIND_PRINT_M";
            this.Text = "RFID标签打印";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AUTO_BIND_PRINT_M_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UIComboBox cbPort;
        private Sunny.UI.UISymbolButton btnPort;
        private Sunny.UI.UIGroupBox gb;
        private Sunny.UI.UILabel lblScanType;
        private Sunny.UI.UIRadioButton rb2;
        private Sunny.UI.UIRadioButton rb1;
        private Sunny.UI.UILabel lblIP;
        private Sunny.UI.UITextBox txtIP;
        private Sunny.UI.UILabel lblPort;
        private Sunny.UI.UIComboDataGridView cdgvModule;
        private Sunny.UI.UILabel lblModule;
        private Sunny.UI.UILabel lblPort1;
        private Sunny.UI.UIComboBox cbPort1;
        private Sunny.UI.UILabel lblModule2;
        private Sunny.UI.UIComboDataGridView cdgvModule2;
        private Sunny.UI.UIComboBox cbODI;
        private Sunny.UI.UILabel lblODI;
        private Sunny.UI.UIComboDataGridView cdgvDI;
        private Sunny.UI.UILabel lblDI;
        private Sunny.UI.UILabel lblQty;
        private Sunny.UI.UITextBox txtUDI;
        private Sunny.UI.UITextBox txtOUDI;
        private Sunny.UI.UILabel lblUDI;
        private Sunny.UI.UILabel lblOUDI;
        private Sunny.UI.UILabel lblOUDI2;
        private Sunny.UI.UITextBox txtOUDI2;
        private Sunny.UI.UISymbolButton btnStart;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UILabel lblScan;
        private Sunny.UI.UIListBox lbUDI;
        private Sunny.UI.UITextBox txtQty;
        private Sunny.UI.UISymbolButton btnUpdateInfo;
        private Sunny.UI.UIDatePicker dpDate;
        private Sunny.UI.UILabel lblDate;
    }
}

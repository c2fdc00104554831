namespace CYVEZO.Forms
{
    partial class IMPORT_BARCODE_FOR_CAMERA_PAGE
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
            this.btnImport = new Sunny.UI.UISymbolButton();
            this.pnlTop = new Sunny.UI.UIPanel();
            this.tc = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.cb5 = new Sunny.UI.UICheckBox();
            this.btnPrint3 = new Sunny.UI.UISymbolButton();
            this.cb4 = new Sunny.UI.UICheckBox();
            this.cb3 = new Sunny.UI.UICheckBox();
            this.cb2 = new Sunny.UI.UICheckBox();
            this.cb1 = new Sunny.UI.UICheckBox();
            this.lblIP = new Sunny.UI.UILabel();
            this.txtPort = new Sunny.UI.UITextBox();
            this.lblPort = new Sunny.UI.UILabel();
            this.txtIP = new Sunny.UI.UITextBox();
            this.btnPrint2 = new Sunny.UI.UISymbolButton();
            this.btnPrint1 = new Sunny.UI.UISymbolButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.cbPort3 = new Sunny.UI.UIComboBox();
            this.lblPort3 = new Sunny.UI.UILabel();
            this.btnPrint4 = new Sunny.UI.UISymbolButton();
            this.lblModule = new Sunny.UI.UILabel();
            this.cdgvModule = new Sunny.UI.UIComboDataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.cbFileS = new Sunny.UI.UIComboBox();
            this.btnView = new Sunny.UI.UISymbolButton();
            this.cbDIS = new Sunny.UI.UIComboBox();
            this.lblDIS = new Sunny.UI.UILabel();
            this.lblFileS = new Sunny.UI.UILabel();
            this.gb2 = new Sunny.UI.UIGroupBox();
            this.lblScanType = new Sunny.UI.UILabel();
            this.rb2 = new Sunny.UI.UIRadioButton();
            this.rb1 = new Sunny.UI.UIRadioButton();
            this.lblIP2 = new Sunny.UI.UILabel();
            this.txtIP2 = new Sunny.UI.UITextBox();
            this.lblPort2 = new Sunny.UI.UILabel();
            this.cbPort = new Sunny.UI.UIComboBox();
            this.btnReturnAll = new Sunny.UI.UISymbolButton();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.btnPort = new Sunny.UI.UISymbolButton();
            this.btnReturn = new Sunny.UI.UISymbolButton();
            this.cdgvFile = new Sunny.UI.UIComboDataGridView();
            this.lblBarcode2 = new Sunny.UI.UILabel();
            this.lblBarcode1 = new Sunny.UI.UILabel();
            this.lblFile = new Sunny.UI.UILabel();
            this.lb1 = new Sunny.UI.UIListBox();
            this.lb2 = new Sunny.UI.UIListBox();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlTop.SuspendLayout();
            this.tc.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImport.Location = new System.Drawing.Point(360, 20);
            this.btnImport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 30);
            this.btnImport.Symbol = 363197;
            this.btnImport.TabIndex = 426;
            this.btnImport.Text = "导入CSV";
            this.btnImport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.tc);
            this.pnlTop.Controls.Add(this.gb2);
            this.pnlTop.Controls.Add(this.btnReturnAll);
            this.pnlTop.Controls.Add(this.uiTextBox1);
            this.pnlTop.Controls.Add(this.btnPort);
            this.pnlTop.Controls.Add(this.btnReturn);
            this.pnlTop.Controls.Add(this.cdgvFile);
            this.pnlTop.Controls.Add(this.lblBarcode2);
            this.pnlTop.Controls.Add(this.lblBarcode1);
            this.pnlTop.Controls.Add(this.lblFile);
            this.pnlTop.Controls.Add(this.btnImport);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1100, 230);
            this.pnlTop.TabIndex = 429;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tc
            // 
            this.tc.Controls.Add(this.tabPage1);
            this.tc.Controls.Add(this.tabPage2);
            this.tc.Controls.Add(this.tabPage3);
            this.tc.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tc.ItemSize = new System.Drawing.Size(150, 40);
            this.tc.Location = new System.Drawing.Point(510, 0);
            this.tc.MainPage = "";
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(518, 200);
            this.tc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc.TabIndex = 464;
            this.tc.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tc.SelectedIndexChanged += new System.EventHandler(this.tc_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiPanel1);
            this.tabPage1.Location = new System.Drawing.Point(0, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(518, 160);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "喷码";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.cb5);
            this.uiPanel1.Controls.Add(this.btnPrint3);
            this.uiPanel1.Controls.Add(this.cb4);
            this.uiPanel1.Controls.Add(this.cb3);
            this.uiPanel1.Controls.Add(this.cb2);
            this.uiPanel1.Controls.Add(this.cb1);
            this.uiPanel1.Controls.Add(this.lblIP);
            this.uiPanel1.Controls.Add(this.txtPort);
            this.uiPanel1.Controls.Add(this.lblPort);
            this.uiPanel1.Controls.Add(this.txtIP);
            this.uiPanel1.Controls.Add(this.btnPrint2);
            this.uiPanel1.Controls.Add(this.btnPrint1);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(518, 160);
            this.uiPanel1.TabIndex = 461;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb5
            // 
            this.cb5.Checked = true;
            this.cb5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb5.Location = new System.Drawing.Point(355, 130);
            this.cb5.MinimumSize = new System.Drawing.Size(1, 1);
            this.cb5.Name = "cb5";
            this.cb5.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cb5.Size = new System.Drawing.Size(57, 25);
            this.cb5.TabIndex = 458;
            this.cb5.Text = "换行";
            // 
            // btnPrint3
            // 
            this.btnPrint3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint3.Location = new System.Drawing.Point(355, 90);
            this.btnPrint3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint3.Name = "btnPrint3";
            this.btnPrint3.Size = new System.Drawing.Size(70, 30);
            this.btnPrint3.Symbol = 61487;
            this.btnPrint3.TabIndex = 456;
            this.btnPrint3.Text = "喷码";
            this.btnPrint3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint3.Click += new System.EventHandler(this.btnPrint3_Click);
            // 
            // cb4
            // 
            this.cb4.Checked = true;
            this.cb4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb4.Location = new System.Drawing.Point(175, 130);
            this.cb4.MinimumSize = new System.Drawing.Size(1, 1);
            this.cb4.Name = "cb4";
            this.cb4.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cb4.Size = new System.Drawing.Size(153, 25);
            this.cb4.TabIndex = 455;
            this.cb4.Text = "公司内部信息(92)";
            // 
            // cb3
            // 
            this.cb3.Checked = true;
            this.cb3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb3.Location = new System.Drawing.Point(15, 130);
            this.cb3.MinimumSize = new System.Drawing.Size(1, 1);
            this.cb3.Name = "cb3";
            this.cb3.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cb3.Size = new System.Drawing.Size(153, 25);
            this.cb3.TabIndex = 454;
            this.cb3.Text = "公司内部信息(91)";
            // 
            // cb2
            // 
            this.cb2.Checked = true;
            this.cb2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb2.Location = new System.Drawing.Point(175, 90);
            this.cb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.cb2.Name = "cb2";
            this.cb2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cb2.Size = new System.Drawing.Size(73, 25);
            this.cb2.TabIndex = 453;
            this.cb2.Text = "序列号";
            // 
            // cb1
            // 
            this.cb1.Checked = true;
            this.cb1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb1.Location = new System.Drawing.Point(15, 90);
            this.cb1.MinimumSize = new System.Drawing.Size(1, 1);
            this.cb1.Name = "cb1";
            this.cb1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cb1.Size = new System.Drawing.Size(41, 25);
            this.cb1.TabIndex = 452;
            this.cb1.Text = "DI";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIP.Location = new System.Drawing.Point(15, 10);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(73, 21);
            this.lblIP.TabIndex = 443;
            this.lblIP.Text = "喷码机IP";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPort
            // 
            this.txtPort.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort.Location = new System.Drawing.Point(135, 50);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort.Name = "txtPort";
            this.txtPort.ShowText = false;
            this.txtPort.Size = new System.Drawing.Size(150, 30);
            this.txtPort.TabIndex = 444;
            this.txtPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort.Watermark = "";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort.Location = new System.Drawing.Point(15, 50);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(90, 21);
            this.lblPort.TabIndex = 445;
            this.lblPort.Text = "喷码机端口";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP
            // 
            this.txtIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP.Location = new System.Drawing.Point(135, 10);
            this.txtIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP.Name = "txtIP";
            this.txtIP.ShowText = false;
            this.txtIP.Size = new System.Drawing.Size(150, 30);
            this.txtIP.TabIndex = 442;
            this.txtIP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP.Watermark = "";
            // 
            // btnPrint2
            // 
            this.btnPrint2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint2.Location = new System.Drawing.Point(325, 50);
            this.btnPrint2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(100, 30);
            this.btnPrint2.Symbol = 61487;
            this.btnPrint2.TabIndex = 437;
            this.btnPrint2.Text = "继续喷码";
            this.btnPrint2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint2.Visible = false;
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // btnPrint1
            // 
            this.btnPrint1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint1.Location = new System.Drawing.Point(325, 10);
            this.btnPrint1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(100, 30);
            this.btnPrint1.Symbol = 61487;
            this.btnPrint1.TabIndex = 436;
            this.btnPrint1.Text = "重新喷码";
            this.btnPrint1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint1.Visible = false;
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiPanel2);
            this.tabPage2.Location = new System.Drawing.Point(0, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(518, 160);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "打印";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.cbPort3);
            this.uiPanel2.Controls.Add(this.lblPort3);
            this.uiPanel2.Controls.Add(this.btnPrint4);
            this.uiPanel2.Controls.Add(this.lblModule);
            this.uiPanel2.Controls.Add(this.cdgvModule);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(0, 0);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(518, 160);
            this.uiPanel2.TabIndex = 464;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbPort3
            // 
            this.cbPort3.DataSource = null;
            this.cbPort3.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPort3.FillColor = System.Drawing.Color.White;
            this.cbPort3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPort3.Location = new System.Drawing.Point(135, 50);
            this.cbPort3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPort3.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPort3.Name = "cbPort3";
            this.cbPort3.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPort3.Size = new System.Drawing.Size(150, 30);
            this.cbPort3.TabIndex = 467;
            this.cbPort3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPort3.Watermark = "";
            // 
            // lblPort3
            // 
            this.lblPort3.AutoSize = true;
            this.lblPort3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort3.Location = new System.Drawing.Point(15, 50);
            this.lblPort3.Name = "lblPort3";
            this.lblPort3.Size = new System.Drawing.Size(58, 21);
            this.lblPort3.TabIndex = 465;
            this.lblPort3.Text = "打印机";
            this.lblPort3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrint4
            // 
            this.btnPrint4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint4.Location = new System.Drawing.Point(355, 90);
            this.btnPrint4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint4.Name = "btnPrint4";
            this.btnPrint4.Size = new System.Drawing.Size(70, 30);
            this.btnPrint4.Symbol = 61487;
            this.btnPrint4.TabIndex = 460;
            this.btnPrint4.Text = "打印";
            this.btnPrint4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint4.Click += new System.EventHandler(this.btnPrint4_Click);
            // 
            // lblModule
            // 
            this.lblModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblModule.AutoSize = true;
            this.lblModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule.Location = new System.Drawing.Point(15, 10);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(106, 21);
            this.lblModule.TabIndex = 462;
            this.lblModule.Text = "打印模板选择";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvModule
            // 
            this.cdgvModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cdgvModule.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvModule.FillColor = System.Drawing.Color.White;
            this.cdgvModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvModule.Location = new System.Drawing.Point(135, 10);
            this.cdgvModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvModule.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvModule.Name = "cdgvModule";
            this.cdgvModule.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvModule.Size = new System.Drawing.Size(150, 30);
            this.cdgvModule.TabIndex = 463;
            this.cdgvModule.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvModule.Watermark = "";
            this.cdgvModule.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvModule_ValueChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.uiPanel3);
            this.tabPage3.Location = new System.Drawing.Point(0, 40);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(518, 160);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "查询历史";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.cbFileS);
            this.uiPanel3.Controls.Add(this.btnView);
            this.uiPanel3.Controls.Add(this.cbDIS);
            this.uiPanel3.Controls.Add(this.lblDIS);
            this.uiPanel3.Controls.Add(this.lblFileS);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(0, 0);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(518, 160);
            this.uiPanel3.TabIndex = 0;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbFileS
            // 
            this.cbFileS.DataSource = null;
            this.cbFileS.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbFileS.FillColor = System.Drawing.Color.White;
            this.cbFileS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbFileS.Location = new System.Drawing.Point(135, 10);
            this.cbFileS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbFileS.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbFileS.Name = "cbFileS";
            this.cbFileS.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbFileS.Size = new System.Drawing.Size(150, 30);
            this.cbFileS.TabIndex = 473;
            this.cbFileS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbFileS.Watermark = "";
            this.cbFileS.ButtonClick += new System.EventHandler(this.cbFileS_ButtonClick);
            // 
            // btnView
            // 
            this.btnView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Location = new System.Drawing.Point(355, 90);
            this.btnView.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(70, 30);
            this.btnView.Symbol = 61442;
            this.btnView.TabIndex = 472;
            this.btnView.Text = "查询";
            this.btnView.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cbDIS
            // 
            this.cbDIS.DataSource = null;
            this.cbDIS.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbDIS.FillColor = System.Drawing.Color.White;
            this.cbDIS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbDIS.Location = new System.Drawing.Point(135, 50);
            this.cbDIS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbDIS.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbDIS.Name = "cbDIS";
            this.cbDIS.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbDIS.Size = new System.Drawing.Size(150, 30);
            this.cbDIS.TabIndex = 471;
            this.cbDIS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbDIS.Watermark = "";
            this.cbDIS.ButtonClick += new System.EventHandler(this.cbDIS_ButtonClick);
            // 
            // lblDIS
            // 
            this.lblDIS.AutoSize = true;
            this.lblDIS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDIS.Location = new System.Drawing.Point(15, 50);
            this.lblDIS.Name = "lblDIS";
            this.lblDIS.Size = new System.Drawing.Size(27, 21);
            this.lblDIS.TabIndex = 470;
            this.lblDIS.Text = "DI";
            this.lblDIS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileS
            // 
            this.lblFileS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileS.AutoSize = true;
            this.lblFileS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileS.Location = new System.Drawing.Point(15, 10);
            this.lblFileS.Name = "lblFileS";
            this.lblFileS.Size = new System.Drawing.Size(58, 21);
            this.lblFileS.TabIndex = 468;
            this.lblFileS.Text = "文件名";
            this.lblFileS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lblScanType);
            this.gb2.Controls.Add(this.rb2);
            this.gb2.Controls.Add(this.rb1);
            this.gb2.Controls.Add(this.lblIP2);
            this.gb2.Controls.Add(this.txtIP2);
            this.gb2.Controls.Add(this.lblPort2);
            this.gb2.Controls.Add(this.cbPort);
            this.gb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb2.Location = new System.Drawing.Point(20, 50);
            this.gb2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb2.Name = "gb2";
            this.gb2.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gb2.Size = new System.Drawing.Size(320, 140);
            this.gb2.TabIndex = 459;
            this.gb2.Text = "相机扫码方式";
            this.gb2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gb2.TitleTop = 10;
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
            // lblIP2
            // 
            this.lblIP2.AutoSize = true;
            this.lblIP2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIP2.Location = new System.Drawing.Point(10, 60);
            this.lblIP2.Name = "lblIP2";
            this.lblIP2.Size = new System.Drawing.Size(57, 21);
            this.lblIP2.TabIndex = 135;
            this.lblIP2.Text = "IP地址";
            this.lblIP2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP2
            // 
            this.txtIP2.BackColor = System.Drawing.Color.White;
            this.txtIP2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP2.Location = new System.Drawing.Point(110, 60);
            this.txtIP2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.ShowText = false;
            this.txtIP2.Size = new System.Drawing.Size(160, 30);
            this.txtIP2.TabIndex = 134;
            this.txtIP2.TagString = "";
            this.txtIP2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP2.Watermark = "";
            // 
            // lblPort2
            // 
            this.lblPort2.AutoSize = true;
            this.lblPort2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort2.Location = new System.Drawing.Point(10, 100);
            this.lblPort2.Name = "lblPort2";
            this.lblPort2.Size = new System.Drawing.Size(42, 21);
            this.lblPort2.TabIndex = 137;
            this.lblPort2.Text = "端口";
            this.lblPort2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // btnReturnAll
            // 
            this.btnReturnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturnAll.Location = new System.Drawing.Point(430, 200);
            this.btnReturnAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.Size = new System.Drawing.Size(30, 30);
            this.btnReturnAll.Symbol = 61518;
            this.btnReturnAll.TabIndex = 457;
            this.btnReturnAll.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturnAll.Click += new System.EventHandler(this.btnReturnAll_Click);
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(620, 200);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(150, 30);
            this.uiTextBox1.TabIndex = 451;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Visible = false;
            this.uiTextBox1.Watermark = "";
            this.uiTextBox1.TextChanged += new System.EventHandler(this.uiTextBox1_TextChanged);
            // 
            // btnPort
            // 
            this.btnPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPort.Location = new System.Drawing.Point(360, 60);
            this.btnPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(100, 30);
            this.btnPort.Symbol = 61459;
            this.btnPort.TabIndex = 450;
            this.btnPort.Text = "打开端口";
            this.btnPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturn.Location = new System.Drawing.Point(470, 200);
            this.btnReturn.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(30, 30);
            this.btnReturn.Symbol = 61537;
            this.btnReturn.TabIndex = 449;
            this.btnReturn.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // cdgvFile
            // 
            this.cdgvFile.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvFile.FillColor = System.Drawing.Color.White;
            this.cdgvFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvFile.Location = new System.Drawing.Point(140, 20);
            this.cdgvFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvFile.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvFile.Name = "cdgvFile";
            this.cdgvFile.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvFile.ShowFilter = true;
            this.cdgvFile.Size = new System.Drawing.Size(200, 30);
            this.cdgvFile.TabIndex = 441;
            this.cdgvFile.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvFile.Watermark = "";
            this.cdgvFile.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvFile_ValueChanged);
            // 
            // lblBarcode2
            // 
            this.lblBarcode2.AutoSize = true;
            this.lblBarcode2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcode2.Location = new System.Drawing.Point(510, 200);
            this.lblBarcode2.Name = "lblBarcode2";
            this.lblBarcode2.Size = new System.Drawing.Size(90, 21);
            this.lblBarcode2.TabIndex = 440;
            this.lblBarcode2.Text = "待喷码条码";
            this.lblBarcode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBarcode1
            // 
            this.lblBarcode1.AutoSize = true;
            this.lblBarcode1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcode1.Location = new System.Drawing.Point(0, 200);
            this.lblBarcode1.Name = "lblBarcode1";
            this.lblBarcode1.Size = new System.Drawing.Size(90, 21);
            this.lblBarcode1.TabIndex = 439;
            this.lblBarcode1.Text = "已喷码条码";
            this.lblBarcode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFile.Location = new System.Drawing.Point(20, 20);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(106, 21);
            this.lblFile.TabIndex = 437;
            this.lblFile.Text = "历史导入清单";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb1
            // 
            this.lb1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb1.FillColor = System.Drawing.Color.White;
            this.lb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1.Location = new System.Drawing.Point(0, 265);
            this.lb1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lb1.MinimumSize = new System.Drawing.Size(1, 1);
            this.lb1.Name = "lb1";
            this.lb1.Padding = new System.Windows.Forms.Padding(2);
            this.lb1.ShowText = false;
            this.lb1.Size = new System.Drawing.Size(500, 135);
            this.lb1.TabIndex = 430;
            this.lb1.Text = "uiListBox1";
            // 
            // lb2
            // 
            this.lb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb2.FillColor = System.Drawing.Color.White;
            this.lb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb2.Location = new System.Drawing.Point(510, 265);
            this.lb2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.lb2.Name = "lb2";
            this.lb2.Padding = new System.Windows.Forms.Padding(2);
            this.lb2.ShowText = false;
            this.lb2.Size = new System.Drawing.Size(590, 135);
            this.lb2.TabIndex = 431;
            this.lb2.Text = "uiListBox1";
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(500, 265);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(10, 135);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // IMPORT_BARCODE_FOR_CAMERA_PAGE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 400);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.pnlTop);
            this.Name = "IMPORT_BARCODE_FOR_CAMERA_PAGE";
            this.Text = "相机喷码";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IMPORT_BARCODE_FOR_CAMERA_PAGE_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.tc.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.uiPanel3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UISymbolButton btnImport;
        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UISymbolButton btnPrint1;
        private Sunny.UI.UILabel lblFile;
        private Sunny.UI.UISymbolButton btnPrint2;
        private Sunny.UI.UILabel lblBarcode2;
        private Sunny.UI.UILabel lblBarcode1;
        private Sunny.UI.UIComboDataGridView cdgvFile;
        private Sunny.UI.UIListBox lb1;
        private Sunny.UI.UIListBox lb2;
        private Sunny.UI.UILabel lblIP;
        private Sunny.UI.UITextBox txtPort;
        private Sunny.UI.UILabel lblPort;
        private Sunny.UI.UITextBox txtIP;
        private Sunny.UI.UIComboBox cbPort;
        private Sunny.UI.UISymbolButton btnReturn;
        private Sunny.UI.UISymbolButton btnPort;
        private Sunny.UI.UITextBox uiTextBox1;
        private System.Windows.Forms.Splitter splitter;
        private Sunny.UI.UICheckBox cb1;
        private Sunny.UI.UICheckBox cb4;
        private Sunny.UI.UICheckBox cb3;
        private Sunny.UI.UICheckBox cb2;
        private Sunny.UI.UISymbolButton btnPrint3;
        private Sunny.UI.UISymbolButton btnReturnAll;
        private Sunny.UI.UICheckBox cb5;
        private Sunny.UI.UIGroupBox gb2;
        private Sunny.UI.UILabel lblScanType;
        private Sunny.UI.UIRadioButton rb2;
        private Sunny.UI.UIRadioButton rb1;
        private Sunny.UI.UILabel lblIP2;
        private Sunny.UI.UITextBox txtIP2;
        private Sunny.UI.UILabel lblPort2;
        private Sunny.UI.UISymbolButton btnPrint4;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIComboDataGridView cdgvModule;
        private Sunny.UI.UILabel lblModule;
        private Sunny.UI.UITabControl tc;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UILabel lblPort3;
        private Sunny.UI.UIComboBox cbPort3;
        private System.Windows.Forms.TabPage tabPage3;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIComboBox cbDIS;
        private Sunny.UI.UILabel lblDIS;
        private Sunny.UI.UILabel lblFileS;
        private Sunny.UI.UISymbolButton btnView;
        private Sunny.UI.UIComboBox cbFileS;
    }
}

namespace CYVEZO.Forms
{
    partial class AUTO_BIND_PRINT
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
            this.components = new System.ComponentModel.Container();
            this.lbUDI = new Sunny.UI.UIListBox();
            this.lblOUDI = new Sunny.UI.UILabel();
            this.pnlLeft = new Sunny.UI.UIPanel();
            this.btnDown = new Sunny.UI.UIButton();
            this.btnRecovery = new Sunny.UI.UIButton();
            this.txtOUDI_PI = new Sunny.UI.UITextBox();
            this.lblOUDI_PI = new Sunny.UI.UILabel();
            this.gb3 = new Sunny.UI.UIGroupBox();
            this.btnOpenCom = new Sunny.UI.UIButton();
            this.btnClear2 = new Sunny.UI.UIButton();
            this.btnClear1 = new Sunny.UI.UIButton();
            this.btnExchange = new Sunny.UI.UIButton();
            this.lblBlock = new Sunny.UI.UILabel();
            this.rdBlock1 = new Sunny.UI.UIRadioButton();
            this.iud4 = new Sunny.UI.UIIntegerUpDown();
            this.rdBlock2 = new Sunny.UI.UIRadioButton();
            this.lblCount2 = new Sunny.UI.UILabel();
            this.iud3 = new Sunny.UI.UIIntegerUpDown();
            this.lblCount1 = new Sunny.UI.UILabel();
            this.cbOpenCom = new Sunny.UI.UIComboBox();
            this.lblOpenCom = new Sunny.UI.UILabel();
            this.gb1 = new Sunny.UI.UIGroupBox();
            this.lblPrint1 = new Sunny.UI.UILabel();
            this.cbPrint1 = new Sunny.UI.UIComboBox();
            this.lblPrint2 = new Sunny.UI.UILabel();
            this.cbPrint2 = new Sunny.UI.UIComboBox();
            this.lblPrintMode = new Sunny.UI.UILabel();
            this.cbPrintMode = new Sunny.UI.UIComboBox();
            this.gb2 = new Sunny.UI.UIGroupBox();
            this.lblScanType = new Sunny.UI.UILabel();
            this.rb5 = new Sunny.UI.UIRadioButton();
            this.rb4 = new Sunny.UI.UIRadioButton();
            this.lblIP = new Sunny.UI.UILabel();
            this.txtPort = new Sunny.UI.UITextBox();
            this.txtIP = new Sunny.UI.UITextBox();
            this.lblPort = new Sunny.UI.UILabel();
            this.btnSet = new Sunny.UI.UIButton();
            this.btnReset = new Sunny.UI.UIButton();
            this.txtRate = new Sunny.UI.UITextBox();
            this.lblRate = new Sunny.UI.UILabel();
            this.btnPreview = new Sunny.UI.UIButton();
            this.sw1 = new Sunny.UI.UISwitch();
            this.txtUDI = new Sunny.UI.UITextBox();
            this.txtOUDI = new Sunny.UI.UITextBox();
            this.btnExport = new Sunny.UI.UIButton();
            this.rb3 = new Sunny.UI.UIRadioButton();
            this.rb2 = new Sunny.UI.UIRadioButton();
            this.rb1 = new Sunny.UI.UIRadioButton();
            this.lblSNGenerateType = new Sunny.UI.UILabel();
            this.txtFirstSN = new Sunny.UI.UITextBox();
            this.lblFirstSN = new Sunny.UI.UILabel();
            this.txtNxtData = new Sunny.UI.UITextBox();
            this.lblNxtData = new Sunny.UI.UILabel();
            this.txtPrvData = new Sunny.UI.UITextBox();
            this.lblPrvData = new Sunny.UI.UILabel();
            this.iud2 = new Sunny.UI.UIIntegerUpDown();
            this.lblQty = new Sunny.UI.UILabel();
            this.iud1 = new Sunny.UI.UIIntegerUpDown();
            this.lblSNSize = new Sunny.UI.UILabel();
            this.cbODI = new Sunny.UI.UIComboBox();
            this.lblODI = new Sunny.UI.UILabel();
            this.cdgvDI = new Sunny.UI.UIComboDataGridView();
            this.lblDI = new Sunny.UI.UILabel();
            this.lblUDI = new Sunny.UI.UILabel();
            this.pnlTop = new Sunny.UI.UIPanel();
            this.btnCancelLightAlarm = new Sunny.UI.UIButton();
            this.btnContinue = new Sunny.UI.UIButton();
            this.btnPause = new Sunny.UI.UIButton();
            this.btnUnbind = new Sunny.UI.UIButton();
            this.lblInfo = new Sunny.UI.UILabel();
            this.cdgvPrintModule = new Sunny.UI.UIComboDataGridView();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.lblScan = new Sunny.UI.UILabel();
            this.alarmSerialPort3 = new System.IO.Ports.SerialPort(this.components);
            this.pnlLeft.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUDI
            // 
            this.lbUDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUDI.FillColor = System.Drawing.Color.White;
            this.lbUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbUDI.Location = new System.Drawing.Point(600, 175);
            this.lbUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lbUDI.MinimumSize = new System.Drawing.Size(1, 1);
            this.lbUDI.Name = "lbUDI";
            this.lbUDI.Padding = new System.Windows.Forms.Padding(2);
            this.lbUDI.ShowText = false;
            this.lbUDI.Size = new System.Drawing.Size(400, 725);
            this.lbUDI.TabIndex = 367;
            this.lbUDI.Text = "lblHis";
            // 
            // lblOUDI
            // 
            this.lblOUDI.AutoSize = true;
            this.lblOUDI.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOUDI.Location = new System.Drawing.Point(20, 340);
            this.lblOUDI.Name = "lblOUDI";
            this.lblOUDI.Size = new System.Drawing.Size(90, 21);
            this.lblOUDI.TabIndex = 366;
            this.lblOUDI.Text = "当前二级码";
            this.lblOUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnDown);
            this.pnlLeft.Controls.Add(this.btnRecovery);
            this.pnlLeft.Controls.Add(this.txtOUDI_PI);
            this.pnlLeft.Controls.Add(this.lblOUDI_PI);
            this.pnlLeft.Controls.Add(this.gb3);
            this.pnlLeft.Controls.Add(this.gb1);
            this.pnlLeft.Controls.Add(this.gb2);
            this.pnlLeft.Controls.Add(this.btnSet);
            this.pnlLeft.Controls.Add(this.btnReset);
            this.pnlLeft.Controls.Add(this.txtRate);
            this.pnlLeft.Controls.Add(this.lblRate);
            this.pnlLeft.Controls.Add(this.btnPreview);
            this.pnlLeft.Controls.Add(this.sw1);
            this.pnlLeft.Controls.Add(this.txtUDI);
            this.pnlLeft.Controls.Add(this.txtOUDI);
            this.pnlLeft.Controls.Add(this.btnExport);
            this.pnlLeft.Controls.Add(this.rb3);
            this.pnlLeft.Controls.Add(this.rb2);
            this.pnlLeft.Controls.Add(this.rb1);
            this.pnlLeft.Controls.Add(this.lblSNGenerateType);
            this.pnlLeft.Controls.Add(this.txtFirstSN);
            this.pnlLeft.Controls.Add(this.lblFirstSN);
            this.pnlLeft.Controls.Add(this.txtNxtData);
            this.pnlLeft.Controls.Add(this.lblNxtData);
            this.pnlLeft.Controls.Add(this.txtPrvData);
            this.pnlLeft.Controls.Add(this.lblPrvData);
            this.pnlLeft.Controls.Add(this.iud2);
            this.pnlLeft.Controls.Add(this.lblQty);
            this.pnlLeft.Controls.Add(this.iud1);
            this.pnlLeft.Controls.Add(this.lblSNSize);
            this.pnlLeft.Controls.Add(this.cbODI);
            this.pnlLeft.Controls.Add(this.lblODI);
            this.pnlLeft.Controls.Add(this.cdgvDI);
            this.pnlLeft.Controls.Add(this.lblDI);
            this.pnlLeft.Controls.Add(this.lblUDI);
            this.pnlLeft.Controls.Add(this.lblOUDI);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlLeft.Location = new System.Drawing.Point(0, 35);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlLeft.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(600, 865);
            this.pnlLeft.TabIndex = 368;
            this.pnlLeft.Text = null;
            this.pnlLeft.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDown
            // 
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Location = new System.Drawing.Point(510, 60);
            this.btnDown.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 30);
            this.btnDown.TabIndex = 405;
            this.btnDown.Text = "设为内码";
            this.btnDown.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnRecovery
            // 
            this.btnRecovery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecovery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecovery.Location = new System.Drawing.Point(510, 20);
            this.btnRecovery.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRecovery.Name = "btnRecovery";
            this.btnRecovery.Size = new System.Drawing.Size(60, 30);
            this.btnRecovery.TabIndex = 404;
            this.btnRecovery.Text = "恢复";
            this.btnRecovery.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecovery.Click += new System.EventHandler(this.btnRecovery_Click);
            // 
            // txtOUDI_PI
            // 
            this.txtOUDI_PI.BackColor = System.Drawing.Color.White;
            this.txtOUDI_PI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOUDI_PI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOUDI_PI.Location = new System.Drawing.Point(120, 380);
            this.txtOUDI_PI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOUDI_PI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtOUDI_PI.Name = "txtOUDI_PI";
            this.txtOUDI_PI.ReadOnly = true;
            this.txtOUDI_PI.ShowText = false;
            this.txtOUDI_PI.Size = new System.Drawing.Size(450, 30);
            this.txtOUDI_PI.TabIndex = 403;
            this.txtOUDI_PI.TagString = "";
            this.txtOUDI_PI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOUDI_PI.Watermark = "";
            // 
            // lblOUDI_PI
            // 
            this.lblOUDI_PI.AutoSize = true;
            this.lblOUDI_PI.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOUDI_PI.Location = new System.Drawing.Point(20, 380);
            this.lblOUDI_PI.Name = "lblOUDI_PI";
            this.lblOUDI_PI.Size = new System.Drawing.Size(73, 21);
            this.lblOUDI_PI.TabIndex = 402;
            this.lblOUDI_PI.Text = "二级码PI";
            this.lblOUDI_PI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb3
            // 
            this.gb3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gb3.Controls.Add(this.btnOpenCom);
            this.gb3.Controls.Add(this.btnClear2);
            this.gb3.Controls.Add(this.btnClear1);
            this.gb3.Controls.Add(this.btnExchange);
            this.gb3.Controls.Add(this.lblBlock);
            this.gb3.Controls.Add(this.rdBlock1);
            this.gb3.Controls.Add(this.iud4);
            this.gb3.Controls.Add(this.rdBlock2);
            this.gb3.Controls.Add(this.lblCount2);
            this.gb3.Controls.Add(this.iud3);
            this.gb3.Controls.Add(this.lblCount1);
            this.gb3.Controls.Add(this.cbOpenCom);
            this.gb3.Controls.Add(this.lblOpenCom);
            this.gb3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb3.Location = new System.Drawing.Point(10, 660);
            this.gb3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb3.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb3.Name = "gb3";
            this.gb3.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gb3.Size = new System.Drawing.Size(350, 200);
            this.gb3.TabIndex = 401;
            this.gb3.Text = "上位机(可选用)";
            this.gb3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenCom
            // 
            this.btnOpenCom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenCom.Location = new System.Drawing.Point(260, 160);
            this.btnOpenCom.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOpenCom.Name = "btnOpenCom";
            this.btnOpenCom.Size = new System.Drawing.Size(70, 30);
            this.btnOpenCom.TabIndex = 141;
            this.btnOpenCom.Text = "打开串口";
            this.btnOpenCom.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenCom.Click += new System.EventHandler(this.btnOpenCom_Click);
            // 
            // btnClear2
            // 
            this.btnClear2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear2.Location = new System.Drawing.Point(280, 120);
            this.btnClear2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(50, 30);
            this.btnClear2.TabIndex = 143;
            this.btnClear2.Text = "清空";
            this.btnClear2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // btnClear1
            // 
            this.btnClear1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear1.Location = new System.Drawing.Point(280, 80);
            this.btnClear1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.Size = new System.Drawing.Size(50, 30);
            this.btnClear1.TabIndex = 142;
            this.btnClear1.Text = "清空";
            this.btnClear1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear1.Click += new System.EventHandler(this.btnClear1_Click);
            // 
            // btnExchange
            // 
            this.btnExchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchange.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExchange.Location = new System.Drawing.Point(280, 40);
            this.btnExchange.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.Size = new System.Drawing.Size(50, 30);
            this.btnExchange.TabIndex = 141;
            this.btnExchange.Text = "切换";
            this.btnExchange.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExchange.Click += new System.EventHandler(this.btnExchange_Click);
            // 
            // lblBlock
            // 
            this.lblBlock.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBlock.Location = new System.Drawing.Point(10, 40);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(65, 29);
            this.lblBlock.TabIndex = 140;
            this.lblBlock.Text = "挡板";
            this.lblBlock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdBlock1
            // 
            this.rdBlock1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBlock1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdBlock1.Location = new System.Drawing.Point(110, 40);
            this.rdBlock1.MinimumSize = new System.Drawing.Size(1, 1);
            this.rdBlock1.Name = "rdBlock1";
            this.rdBlock1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rdBlock1.Size = new System.Drawing.Size(79, 29);
            this.rdBlock1.TabIndex = 138;
            this.rdBlock1.Text = "1号位";
            // 
            // iud4
            // 
            this.iud4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.iud4.Location = new System.Drawing.Point(110, 120);
            this.iud4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.iud4.Minimum = 0;
            this.iud4.MinimumSize = new System.Drawing.Size(100, 0);
            this.iud4.Name = "iud4";
            this.iud4.ShowText = false;
            this.iud4.Size = new System.Drawing.Size(140, 30);
            this.iud4.TabIndex = 140;
            this.iud4.Text = null;
            this.iud4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.iud4.ValueChanged += new Sunny.UI.UIIntegerUpDown.OnValueChanged(this.iud4_ValueChanged);
            // 
            // rdBlock2
            // 
            this.rdBlock2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdBlock2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdBlock2.Location = new System.Drawing.Point(200, 40);
            this.rdBlock2.MinimumSize = new System.Drawing.Size(1, 1);
            this.rdBlock2.Name = "rdBlock2";
            this.rdBlock2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rdBlock2.Size = new System.Drawing.Size(84, 29);
            this.rdBlock2.TabIndex = 139;
            this.rdBlock2.Text = "2号位";
            // 
            // lblCount2
            // 
            this.lblCount2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount2.Location = new System.Drawing.Point(10, 120);
            this.lblCount2.Name = "lblCount2";
            this.lblCount2.Size = new System.Drawing.Size(65, 29);
            this.lblCount2.TabIndex = 141;
            this.lblCount2.Text = "计数2";
            this.lblCount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iud3
            // 
            this.iud3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.iud3.Location = new System.Drawing.Point(110, 80);
            this.iud3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.iud3.Minimum = 0;
            this.iud3.MinimumSize = new System.Drawing.Size(100, 0);
            this.iud3.Name = "iud3";
            this.iud3.ShowText = false;
            this.iud3.Size = new System.Drawing.Size(140, 30);
            this.iud3.TabIndex = 53;
            this.iud3.Text = null;
            this.iud3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.iud3.ValueChanged += new Sunny.UI.UIIntegerUpDown.OnValueChanged(this.iud3_ValueChanged);
            // 
            // lblCount1
            // 
            this.lblCount1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount1.Location = new System.Drawing.Point(10, 80);
            this.lblCount1.Name = "lblCount1";
            this.lblCount1.Size = new System.Drawing.Size(65, 29);
            this.lblCount1.TabIndex = 139;
            this.lblCount1.Text = "计数1";
            this.lblCount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOpenCom
            // 
            this.cbOpenCom.DataSource = null;
            this.cbOpenCom.FillColor = System.Drawing.Color.White;
            this.cbOpenCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbOpenCom.Location = new System.Drawing.Point(110, 160);
            this.cbOpenCom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbOpenCom.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbOpenCom.Name = "cbOpenCom";
            this.cbOpenCom.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbOpenCom.Size = new System.Drawing.Size(140, 30);
            this.cbOpenCom.TabIndex = 119;
            this.cbOpenCom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbOpenCom.Watermark = "";
            // 
            // lblOpenCom
            // 
            this.lblOpenCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpenCom.Location = new System.Drawing.Point(10, 160);
            this.lblOpenCom.Name = "lblOpenCom";
            this.lblOpenCom.Size = new System.Drawing.Size(85, 29);
            this.lblOpenCom.TabIndex = 138;
            this.lblOpenCom.Text = "机器串口";
            this.lblOpenCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lblPrint1);
            this.gb1.Controls.Add(this.cbPrint1);
            this.gb1.Controls.Add(this.lblPrint2);
            this.gb1.Controls.Add(this.cbPrint2);
            this.gb1.Controls.Add(this.lblPrintMode);
            this.gb1.Controls.Add(this.cbPrintMode);
            this.gb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb1.Location = new System.Drawing.Point(10, 500);
            this.gb1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb1.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gb1.Size = new System.Drawing.Size(280, 160);
            this.gb1.TabIndex = 400;
            this.gb1.Text = "打印设置";
            this.gb1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrint1
            // 
            this.lblPrint1.AutoSize = true;
            this.lblPrint1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrint1.Location = new System.Drawing.Point(10, 40);
            this.lblPrint1.Name = "lblPrint1";
            this.lblPrint1.Size = new System.Drawing.Size(83, 21);
            this.lblPrint1.TabIndex = 122;
            this.lblPrint1.Text = "1号打印机";
            this.lblPrint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrint1
            // 
            this.cbPrint1.DataSource = null;
            this.cbPrint1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPrint1.FillColor = System.Drawing.Color.White;
            this.cbPrint1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPrint1.Location = new System.Drawing.Point(110, 40);
            this.cbPrint1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPrint1.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPrint1.Name = "cbPrint1";
            this.cbPrint1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPrint1.Size = new System.Drawing.Size(160, 30);
            this.cbPrint1.TabIndex = 123;
            this.cbPrint1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPrint1.Watermark = "";
            // 
            // lblPrint2
            // 
            this.lblPrint2.AutoSize = true;
            this.lblPrint2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrint2.Location = new System.Drawing.Point(10, 80);
            this.lblPrint2.Name = "lblPrint2";
            this.lblPrint2.Size = new System.Drawing.Size(83, 21);
            this.lblPrint2.TabIndex = 124;
            this.lblPrint2.Text = "2号打印机";
            this.lblPrint2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrint2
            // 
            this.cbPrint2.DataSource = null;
            this.cbPrint2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPrint2.FillColor = System.Drawing.Color.White;
            this.cbPrint2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPrint2.Location = new System.Drawing.Point(110, 80);
            this.cbPrint2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPrint2.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPrint2.Name = "cbPrint2";
            this.cbPrint2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPrint2.Size = new System.Drawing.Size(160, 30);
            this.cbPrint2.TabIndex = 125;
            this.cbPrint2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPrint2.Watermark = "";
            // 
            // lblPrintMode
            // 
            this.lblPrintMode.AutoSize = true;
            this.lblPrintMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintMode.Location = new System.Drawing.Point(10, 120);
            this.lblPrintMode.Name = "lblPrintMode";
            this.lblPrintMode.Size = new System.Drawing.Size(74, 21);
            this.lblPrintMode.TabIndex = 119;
            this.lblPrintMode.Text = "模式选择";
            this.lblPrintMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrintMode
            // 
            this.cbPrintMode.DataSource = null;
            this.cbPrintMode.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPrintMode.FillColor = System.Drawing.Color.White;
            this.cbPrintMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPrintMode.Location = new System.Drawing.Point(110, 120);
            this.cbPrintMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPrintMode.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPrintMode.Name = "cbPrintMode";
            this.cbPrintMode.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPrintMode.Size = new System.Drawing.Size(160, 30);
            this.cbPrintMode.TabIndex = 120;
            this.cbPrintMode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPrintMode.Watermark = "";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lblScanType);
            this.gb2.Controls.Add(this.rb5);
            this.gb2.Controls.Add(this.rb4);
            this.gb2.Controls.Add(this.lblIP);
            this.gb2.Controls.Add(this.txtPort);
            this.gb2.Controls.Add(this.txtIP);
            this.gb2.Controls.Add(this.lblPort);
            this.gb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb2.Location = new System.Drawing.Point(310, 500);
            this.gb2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb2.Name = "gb2";
            this.gb2.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gb2.Size = new System.Drawing.Size(280, 160);
            this.gb2.TabIndex = 399;
            this.gb2.Text = "扫码方式";
            this.gb2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScanType
            // 
            this.lblScanType.AutoSize = true;
            this.lblScanType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanType.Location = new System.Drawing.Point(10, 40);
            this.lblScanType.Name = "lblScanType";
            this.lblScanType.Size = new System.Drawing.Size(74, 21);
            this.lblScanType.TabIndex = 133;
            this.lblScanType.Text = "扫码类型";
            this.lblScanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb5
            // 
            this.rb5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb5.Location = new System.Drawing.Point(190, 40);
            this.rb5.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb5.Name = "rb5";
            this.rb5.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb5.Size = new System.Drawing.Size(80, 30);
            this.rb5.TabIndex = 131;
            this.rb5.Text = "网口";
            this.rb5.CheckedChanged += new System.EventHandler(this.rb5_CheckedChanged);
            // 
            // rb4
            // 
            this.rb4.Checked = true;
            this.rb4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb4.Location = new System.Drawing.Point(110, 40);
            this.rb4.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb4.Name = "rb4";
            this.rb4.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb4.Size = new System.Drawing.Size(80, 30);
            this.rb4.TabIndex = 132;
            this.rb4.Text = "串口";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIP.Location = new System.Drawing.Point(10, 80);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(57, 21);
            this.lblIP.TabIndex = 135;
            this.lblIP.Text = "IP地址";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIP.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.White;
            this.txtPort.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort.Location = new System.Drawing.Point(110, 120);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort.Name = "txtPort";
            this.txtPort.ShowText = false;
            this.txtPort.Size = new System.Drawing.Size(160, 30);
            this.txtPort.TabIndex = 136;
            this.txtPort.TagString = "";
            this.txtPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort.Visible = false;
            this.txtPort.Watermark = "";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.White;
            this.txtIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP.Location = new System.Drawing.Point(110, 80);
            this.txtIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP.Name = "txtIP";
            this.txtIP.ShowText = false;
            this.txtIP.Size = new System.Drawing.Size(160, 30);
            this.txtIP.TabIndex = 134;
            this.txtIP.TagString = "";
            this.txtIP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP.Visible = false;
            this.txtIP.Watermark = "";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort.Location = new System.Drawing.Point(10, 120);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(42, 21);
            this.lblPort.TabIndex = 137;
            this.lblPort.Text = "端口";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPort.Visible = false;
            // 
            // btnSet
            // 
            this.btnSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSet.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.btnSet.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.btnSet.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.btnSet.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.btnSet.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.btnSet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.Location = new System.Drawing.Point(510, 220);
            this.btnSet.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSet.Name = "btnSet";
            this.btnSet.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.btnSet.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.btnSet.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.btnSet.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.btnSet.Size = new System.Drawing.Size(60, 30);
            this.btnSet.Style = Sunny.UI.UIStyle.Green;
            this.btnSet.StyleCustomMode = true;
            this.btnSet.TabIndex = 398;
            this.btnSet.Text = "配置";
            this.btnSet.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnReset
            // 
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.Location = new System.Drawing.Point(510, 260);
            this.btnReset.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 30);
            this.btnReset.TabIndex = 397;
            this.btnReset.Text = "重置";
            this.btnReset.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtRate
            // 
            this.txtRate.BackColor = System.Drawing.Color.White;
            this.txtRate.CanEmpty = true;
            this.txtRate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRate.Location = new System.Drawing.Point(200, 460);
            this.txtRate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRate.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtRate.Name = "txtRate";
            this.txtRate.ShowText = false;
            this.txtRate.Size = new System.Drawing.Size(300, 30);
            this.txtRate.TabIndex = 396;
            this.txtRate.TagString = "";
            this.txtRate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRate.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.txtRate.Watermark = "";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRate.Location = new System.Drawing.Point(20, 460);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(58, 21);
            this.lblRate.TabIndex = 395;
            this.lblRate.Text = "包装比";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPreview
            // 
            this.btnPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview.Location = new System.Drawing.Point(510, 300);
            this.btnPreview.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(60, 30);
            this.btnPreview.TabIndex = 394;
            this.btnPreview.Text = "预览";
            this.btnPreview.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // sw1
            // 
            this.sw1.Active = true;
            this.sw1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sw1.Location = new System.Drawing.Point(510, 100);
            this.sw1.MinimumSize = new System.Drawing.Size(1, 1);
            this.sw1.Name = "sw1";
            this.sw1.Size = new System.Drawing.Size(60, 30);
            this.sw1.TabIndex = 393;
            this.sw1.Text = "uiSwitch5";
            // 
            // txtUDI
            // 
            this.txtUDI.BackColor = System.Drawing.Color.White;
            this.txtUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUDI.Location = new System.Drawing.Point(120, 420);
            this.txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtUDI.Name = "txtUDI";
            this.txtUDI.ReadOnly = true;
            this.txtUDI.ShowText = false;
            this.txtUDI.Size = new System.Drawing.Size(450, 30);
            this.txtUDI.TabIndex = 392;
            this.txtUDI.TagString = "";
            this.txtUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUDI.Watermark = "";
            // 
            // txtOUDI
            // 
            this.txtOUDI.BackColor = System.Drawing.Color.White;
            this.txtOUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOUDI.Location = new System.Drawing.Point(120, 340);
            this.txtOUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtOUDI.Name = "txtOUDI";
            this.txtOUDI.ReadOnly = true;
            this.txtOUDI.ShowText = false;
            this.txtOUDI.Size = new System.Drawing.Size(450, 30);
            this.txtOUDI.TabIndex = 391;
            this.txtOUDI.TagString = "";
            this.txtOUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOUDI.Watermark = "";
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(440, 100);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(60, 30);
            this.btnExport.TabIndex = 390;
            this.btnExport.Text = "导入";
            this.btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // rb3
            // 
            this.rb3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb3.Location = new System.Drawing.Point(350, 100);
            this.rb3.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb3.Name = "rb3";
            this.rb3.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb3.Size = new System.Drawing.Size(90, 30);
            this.rb3.TabIndex = 389;
            this.rb3.Text = "导入文件";
            // 
            // rb2
            // 
            this.rb2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb2.Location = new System.Drawing.Point(280, 100);
            this.rb2.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb2.Name = "rb2";
            this.rb2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb2.Size = new System.Drawing.Size(60, 30);
            this.rb2.TabIndex = 388;
            this.rb2.Text = "随机";
            // 
            // rb1
            // 
            this.rb1.Checked = true;
            this.rb1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb1.Location = new System.Drawing.Point(200, 100);
            this.rb1.MinimumSize = new System.Drawing.Size(1, 1);
            this.rb1.Name = "rb1";
            this.rb1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rb1.Size = new System.Drawing.Size(80, 30);
            this.rb1.TabIndex = 387;
            this.rb1.Text = "自定义";
            // 
            // lblSNGenerateType
            // 
            this.lblSNGenerateType.AutoSize = true;
            this.lblSNGenerateType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSNGenerateType.Location = new System.Drawing.Point(20, 100);
            this.lblSNGenerateType.Name = "lblSNGenerateType";
            this.lblSNGenerateType.Size = new System.Drawing.Size(122, 21);
            this.lblSNGenerateType.TabIndex = 386;
            this.lblSNGenerateType.Text = "序列号生成方式";
            this.lblSNGenerateType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirstSN
            // 
            this.txtFirstSN.BackColor = System.Drawing.Color.White;
            this.txtFirstSN.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstSN.DoubleValue = 1D;
            this.txtFirstSN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFirstSN.IntValue = 1;
            this.txtFirstSN.Location = new System.Drawing.Point(200, 300);
            this.txtFirstSN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFirstSN.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtFirstSN.Name = "txtFirstSN";
            this.txtFirstSN.ShowText = false;
            this.txtFirstSN.Size = new System.Drawing.Size(300, 30);
            this.txtFirstSN.TabIndex = 383;
            this.txtFirstSN.TagString = "";
            this.txtFirstSN.Text = "1";
            this.txtFirstSN.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFirstSN.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.txtFirstSN.Watermark = "";
            // 
            // lblFirstSN
            // 
            this.lblFirstSN.AutoSize = true;
            this.lblFirstSN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFirstSN.Location = new System.Drawing.Point(20, 300);
            this.lblFirstSN.Name = "lblFirstSN";
            this.lblFirstSN.Size = new System.Drawing.Size(90, 21);
            this.lblFirstSN.TabIndex = 385;
            this.lblFirstSN.Text = "序列号起始";
            this.lblFirstSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNxtData
            // 
            this.txtNxtData.BackColor = System.Drawing.Color.White;
            this.txtNxtData.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNxtData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNxtData.Location = new System.Drawing.Point(200, 260);
            this.txtNxtData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNxtData.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtNxtData.Name = "txtNxtData";
            this.txtNxtData.ShowText = false;
            this.txtNxtData.Size = new System.Drawing.Size(300, 30);
            this.txtNxtData.TabIndex = 382;
            this.txtNxtData.TagString = "";
            this.txtNxtData.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNxtData.Watermark = "";
            // 
            // lblNxtData
            // 
            this.lblNxtData.AutoSize = true;
            this.lblNxtData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNxtData.Location = new System.Drawing.Point(20, 260);
            this.lblNxtData.Name = "lblNxtData";
            this.lblNxtData.Size = new System.Drawing.Size(90, 21);
            this.lblNxtData.TabIndex = 384;
            this.lblNxtData.Text = "序列号后缀";
            this.lblNxtData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrvData
            // 
            this.txtPrvData.BackColor = System.Drawing.Color.White;
            this.txtPrvData.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPrvData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrvData.Location = new System.Drawing.Point(200, 220);
            this.txtPrvData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrvData.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPrvData.Name = "txtPrvData";
            this.txtPrvData.ShowText = false;
            this.txtPrvData.Size = new System.Drawing.Size(300, 30);
            this.txtPrvData.TabIndex = 380;
            this.txtPrvData.TagString = "";
            this.txtPrvData.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrvData.Watermark = "";
            // 
            // lblPrvData
            // 
            this.lblPrvData.AutoSize = true;
            this.lblPrvData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrvData.Location = new System.Drawing.Point(20, 220);
            this.lblPrvData.Name = "lblPrvData";
            this.lblPrvData.Size = new System.Drawing.Size(90, 21);
            this.lblPrvData.TabIndex = 381;
            this.lblPrvData.Text = "序列号前缀";
            this.lblPrvData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iud2
            // 
            this.iud2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.iud2.Location = new System.Drawing.Point(200, 180);
            this.iud2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.iud2.Minimum = 1;
            this.iud2.MinimumSize = new System.Drawing.Size(100, 0);
            this.iud2.Name = "iud2";
            this.iud2.ShowText = false;
            this.iud2.Size = new System.Drawing.Size(300, 30);
            this.iud2.TabIndex = 378;
            this.iud2.Text = null;
            this.iud2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Location = new System.Drawing.Point(20, 180);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(87, 21);
            this.lblQty.TabIndex = 379;
            this.lblQty.Text = "UDI码数量";
            this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iud1
            // 
            this.iud1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.iud1.Location = new System.Drawing.Point(200, 140);
            this.iud1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.iud1.Minimum = 0;
            this.iud1.MinimumSize = new System.Drawing.Size(100, 0);
            this.iud1.Name = "iud1";
            this.iud1.ShowText = false;
            this.iud1.Size = new System.Drawing.Size(300, 30);
            this.iud1.TabIndex = 376;
            this.iud1.Text = null;
            this.iud1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSNSize
            // 
            this.lblSNSize.AutoSize = true;
            this.lblSNSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSNSize.Location = new System.Drawing.Point(20, 140);
            this.lblSNSize.Name = "lblSNSize";
            this.lblSNSize.Size = new System.Drawing.Size(90, 21);
            this.lblSNSize.TabIndex = 377;
            this.lblSNSize.Text = "序列号位数";
            this.lblSNSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.cbODI.TabIndex = 375;
            this.cbODI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbODI.Watermark = "";
            // 
            // lblODI
            // 
            this.lblODI.AutoSize = true;
            this.lblODI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblODI.Location = new System.Drawing.Point(20, 60);
            this.lblODI.Name = "lblODI";
            this.lblODI.Size = new System.Drawing.Size(106, 21);
            this.lblODI.TabIndex = 374;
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
            this.cdgvDI.TabIndex = 373;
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
            this.lblDI.TabIndex = 372;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUDI
            // 
            this.lblUDI.AutoSize = true;
            this.lblUDI.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUDI.Location = new System.Drawing.Point(20, 420);
            this.lblUDI.Name = "lblUDI";
            this.lblUDI.Size = new System.Drawing.Size(90, 21);
            this.lblUDI.TabIndex = 371;
            this.lblUDI.Text = "当前一级码";
            this.lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnCancelLightAlarm);
            this.pnlTop.Controls.Add(this.btnContinue);
            this.pnlTop.Controls.Add(this.btnPause);
            this.pnlTop.Controls.Add(this.btnUnbind);
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Controls.Add(this.cdgvPrintModule);
            this.pnlTop.Controls.Add(this.uiLabel4);
            this.pnlTop.Controls.Add(this.lblScan);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(600, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(400, 140);
            this.pnlTop.TabIndex = 369;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancelLightAlarm
            // 
            this.btnCancelLightAlarm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelLightAlarm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancelLightAlarm.Location = new System.Drawing.Point(170, 100);
            this.btnCancelLightAlarm.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancelLightAlarm.Name = "btnCancelLightAlarm";
            this.btnCancelLightAlarm.Size = new System.Drawing.Size(70, 30);
            this.btnCancelLightAlarm.TabIndex = 394;
            this.btnCancelLightAlarm.Text = "消除警报";
            this.btnCancelLightAlarm.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancelLightAlarm.Visible = false;
            this.btnCancelLightAlarm.Click += new System.EventHandler(this.btnCancelLightAlarm_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContinue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnContinue.Location = new System.Drawing.Point(100, 100);
            this.btnContinue.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(60, 30);
            this.btnContinue.TabIndex = 393;
            this.btnContinue.Text = "继续";
            this.btnContinue.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnPause
            // 
            this.btnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPause.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPause.Location = new System.Drawing.Point(20, 100);
            this.btnPause.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(60, 30);
            this.btnPause.TabIndex = 392;
            this.btnPause.Text = "暂停";
            this.btnPause.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnUnbind
            // 
            this.btnUnbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnbind.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnbind.Location = new System.Drawing.Point(280, 100);
            this.btnUnbind.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUnbind.Name = "btnUnbind";
            this.btnUnbind.Size = new System.Drawing.Size(108, 30);
            this.btnUnbind.TabIndex = 391;
            this.btnUnbind.Text = "解除包装关系";
            this.btnUnbind.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnbind.Click += new System.EventHandler(this.btnUnbind_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(150, 60);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(99, 21);
            this.lblInfo.TabIndex = 376;
            this.lblInfo.Text = "第1箱/共5箱";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvPrintModule
            // 
            this.cdgvPrintModule.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvPrintModule.FillColor = System.Drawing.Color.White;
            this.cdgvPrintModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvPrintModule.Location = new System.Drawing.Point(150, 20);
            this.cdgvPrintModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvPrintModule.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvPrintModule.Name = "cdgvPrintModule";
            this.cdgvPrintModule.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvPrintModule.ShowFilter = true;
            this.cdgvPrintModule.Size = new System.Drawing.Size(240, 30);
            this.cdgvPrintModule.TabIndex = 363;
            this.cdgvPrintModule.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvPrintModule.Watermark = "";
            this.cdgvPrintModule.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvPrintModule_ValueChanged);
            // 
            // uiLabel4
            // 
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(20, 20);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(106, 21);
            this.uiLabel4.TabIndex = 362;
            this.uiLabel4.Text = "打印模板选择";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScan.Location = new System.Drawing.Point(20, 60);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(103, 21);
            this.lblScan.TabIndex = 361;
            this.lblScan.Text = "扫描UDI列表";
            this.lblScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AUTO_BIND_PRINT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 900);
            this.Controls.Add(this.lbUDI);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlLeft);
            this.Name = "AUTO_BIND_PRINT";
            this.Text = " 包装关联打印";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AUTO_BIND_PRINT_FormClosing);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIListBox lbUDI;
        private Sunny.UI.UILabel lblOUDI;
        private Sunny.UI.UIPanel pnlLeft;
        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UILabel lblUDI;
        private Sunny.UI.UIComboBox cbODI;
        private Sunny.UI.UILabel lblODI;
        private Sunny.UI.UIComboDataGridView cdgvDI;
        private Sunny.UI.UILabel lblDI;
        private Sunny.UI.UIButton btnExport;
        private Sunny.UI.UIRadioButton rb3;
        private Sunny.UI.UIRadioButton rb2;
        private Sunny.UI.UIRadioButton rb1;
        private Sunny.UI.UILabel lblSNGenerateType;
        private Sunny.UI.UITextBox txtFirstSN;
        private Sunny.UI.UILabel lblFirstSN;
        private Sunny.UI.UITextBox txtNxtData;
        private Sunny.UI.UILabel lblNxtData;
        private Sunny.UI.UITextBox txtPrvData;
        private Sunny.UI.UILabel lblPrvData;
        private Sunny.UI.UIIntegerUpDown iud2;
        private Sunny.UI.UILabel lblQty;
        private Sunny.UI.UIIntegerUpDown iud1;
        private Sunny.UI.UILabel lblSNSize;
        private Sunny.UI.UITextBox txtOUDI;
        private Sunny.UI.UITextBox txtUDI;
        private Sunny.UI.UISwitch sw1;
        private Sunny.UI.UILabel lblScan;
        private Sunny.UI.UIButton btnPreview;
        private Sunny.UI.UILabel lblRate;
        private Sunny.UI.UITextBox txtRate;
        private Sunny.UI.UIButton btnReset;
        private Sunny.UI.UIButton btnSet;
        private Sunny.UI.UIComboDataGridView cdgvPrintModule;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel lblInfo;
        private Sunny.UI.UIGroupBox gb1;
        private Sunny.UI.UILabel lblPrint1;
        private Sunny.UI.UIComboBox cbPrint1;
        private Sunny.UI.UILabel lblPrint2;
        private Sunny.UI.UIComboBox cbPrint2;
        private Sunny.UI.UILabel lblPrintMode;
        private Sunny.UI.UIComboBox cbPrintMode;
        private Sunny.UI.UIGroupBox gb2;
        private Sunny.UI.UILabel lblScanType;
        private Sunny.UI.UIRadioButton rb5;
        private Sunny.UI.UIRadioButton rb4;
        private Sunny.UI.UILabel lblIP;
        private Sunny.UI.UITextBox txtPort;
        private Sunny.UI.UITextBox txtIP;
        private Sunny.UI.UILabel lblPort;
        private Sunny.UI.UIGroupBox gb3;
        private Sunny.UI.UIButton btnOpenCom;
        private Sunny.UI.UIButton btnClear2;
        private Sunny.UI.UIButton btnClear1;
        private Sunny.UI.UIButton btnExchange;
        private Sunny.UI.UILabel lblBlock;
        private Sunny.UI.UIRadioButton rdBlock1;
        private Sunny.UI.UIIntegerUpDown iud4;
        private Sunny.UI.UIRadioButton rdBlock2;
        private Sunny.UI.UILabel lblCount2;
        private Sunny.UI.UIIntegerUpDown iud3;
        private Sunny.UI.UILabel lblCount1;
        private Sunny.UI.UIComboBox cbOpenCom;
        private Sunny.UI.UILabel lblOpenCom;
        private Sunny.UI.UITextBox txtOUDI_PI;
        private Sunny.UI.UILabel lblOUDI_PI;
        private Sunny.UI.UIButton btnUnbind;
        private Sunny.UI.UIButton btnContinue;
        private Sunny.UI.UIButton btnPause;
        private Sunny.UI.UIButton btnRecovery;
        private Sunny.UI.UIButton btnDown;
        private System.IO.Ports.SerialPort alarmSerialPort3;
        private Sunny.UI.UIButton btnCancelLightAlarm;
    }
}

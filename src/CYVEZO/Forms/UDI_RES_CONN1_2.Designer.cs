namespace CYVEZO.Forms
{
    partial class UDI_RES_CONN1_2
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
            this.swCircle = new Sunny.UI.UISwitch();
            this.lblWarn = new Sunny.UI.UILabel();
            this.btnList = new Sunny.UI.UISymbolButton();
            this.btnCircle2 = new Sunny.UI.UISymbolButton();
            this.btnCircle = new Sunny.UI.UISymbolButton();
            this.btnConnect = new Sunny.UI.UISymbolButton();
            this.btnRequest = new Sunny.UI.UISymbolButton();
            this.pnBottom = new Sunny.UI.UIPanel();
            this.btnSend = new Sunny.UI.UISymbolButton();
            this.L32 = new Sunny.UI.UILabel();
            this.txtIP3 = new Sunny.UI.UITextBox();
            this.L31 = new Sunny.UI.UILabel();
            this.btnConnect3 = new Sunny.UI.UISymbolButton();
            this.txtPort3 = new Sunny.UI.UITextBox();
            this.L3 = new Sunny.UI.UILabel();
            this.pnlMiddle = new Sunny.UI.UIPanel();
            this.pnl3 = new Sunny.UI.UIPanel();
            this.RT3 = new Sunny.UI.UIRichTextBox();
            this.pnl31 = new Sunny.UI.UIPanel();
            this.cdgvIP31 = new Sunny.UI.UIComboDataGridView();
            this.uiLight3 = new Sunny.UI.UILight();
            this.L33 = new Sunny.UI.UILabel();
            this.btnMode3 = new Sunny.UI.UISymbolButton();
            this.pnl0 = new Sunny.UI.UIPanel();
            this.RT0 = new Sunny.UI.UIRichTextBox();
            this.pnl01 = new Sunny.UI.UIPanel();
            this.cdgvIP01 = new Sunny.UI.UIComboDataGridView();
            this.L03 = new Sunny.UI.UILabel();
            this.L02 = new Sunny.UI.UILabel();
            this.L0 = new Sunny.UI.UILabel();
            this.txtPort0 = new Sunny.UI.UITextBox();
            this.btnConnect0 = new Sunny.UI.UISymbolButton();
            this.L01 = new Sunny.UI.UILabel();
            this.txtIP0 = new Sunny.UI.UITextBox();
            this.udv = new Sunny.UI.UIDataGridView();
            this.pnlTop.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.pnl31.SuspendLayout();
            this.pnl0.SuspendLayout();
            this.pnl01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.swCircle);
            this.pnlTop.Controls.Add(this.lblWarn);
            this.pnlTop.Controls.Add(this.btnList);
            this.pnlTop.Controls.Add(this.btnCircle2);
            this.pnlTop.Controls.Add(this.btnCircle);
            this.pnlTop.Controls.Add(this.btnConnect);
            this.pnlTop.Controls.Add(this.btnRequest);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(700, 100);
            this.pnlTop.TabIndex = 118;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // swCircle
            // 
            this.swCircle.ActiveColor = System.Drawing.Color.Green;
            this.swCircle.ActiveText = "光电已开启";
            this.swCircle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.swCircle.InActiveColor = System.Drawing.Color.Red;
            this.swCircle.InActiveText = "光电已关闭";
            this.swCircle.Location = new System.Drawing.Point(220, 60);
            this.swCircle.MinimumSize = new System.Drawing.Size(1, 1);
            this.swCircle.Name = "swCircle";
            this.swCircle.ReadOnly = true;
            this.swCircle.Size = new System.Drawing.Size(130, 30);
            this.swCircle.Style = Sunny.UI.UIStyle.Custom;
            this.swCircle.StyleCustomMode = true;
            this.swCircle.TabIndex = 449;
            this.swCircle.Text = "uiSwitch3";
            // 
            // lblWarn
            // 
            this.lblWarn.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarn.ForeColor = System.Drawing.Color.Red;
            this.lblWarn.Location = new System.Drawing.Point(416, 20);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new System.Drawing.Size(300, 60);
            this.lblWarn.Style = Sunny.UI.UIStyle.Custom;
            this.lblWarn.StyleCustomMode = true;
            this.lblWarn.TabIndex = 446;
            this.lblWarn.Text = "PLC断开，急停！";
            this.lblWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarn.Visible = false;
            // 
            // btnList
            // 
            this.btnList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnList.Location = new System.Drawing.Point(20, 60);
            this.btnList.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(90, 30);
            this.btnList.Symbol = 61473;
            this.btnList.TabIndex = 445;
            this.btnList.Text = "隐藏列表";
            this.btnList.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // btnCircle2
            // 
            this.btnCircle2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCircle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle2.Location = new System.Drawing.Point(220, 20);
            this.btnCircle2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCircle2.Name = "btnCircle2";
            this.btnCircle2.Size = new System.Drawing.Size(90, 30);
            this.btnCircle2.Symbol = 61606;
            this.btnCircle2.TabIndex = 444;
            this.btnCircle2.Text = "启用光电";
            this.btnCircle2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle2.Click += new System.EventHandler(this.btnCircle2_Click);
            // 
            // btnCircle
            // 
            this.btnCircle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCircle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle.Location = new System.Drawing.Point(320, 20);
            this.btnCircle.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCircle.Name = "btnCircle";
            this.btnCircle.Size = new System.Drawing.Size(90, 30);
            this.btnCircle.Symbol = 61606;
            this.btnCircle.TabIndex = 442;
            this.btnCircle.Text = "屏蔽光电";
            this.btnCircle.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle.Click += new System.EventHandler(this.btnCircle_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect.Location = new System.Drawing.Point(20, 20);
            this.btnConnect.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 30);
            this.btnConnect.Symbol = 61633;
            this.btnConnect.TabIndex = 240;
            this.btnConnect.Text = "连接全部";
            this.btnConnect.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnRequest
            // 
            this.btnRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRequest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRequest.Location = new System.Drawing.Point(120, 20);
            this.btnRequest.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(90, 30);
            this.btnRequest.Symbol = 61606;
            this.btnRequest.TabIndex = 423;
            this.btnRequest.Text = "手动触发";
            this.btnRequest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // pnBottom
            // 
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnBottom.Location = new System.Drawing.Point(0, 790);
            this.pnBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnBottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(700, 10);
            this.pnBottom.TabIndex = 120;
            this.pnBottom.Text = null;
            this.pnBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.Location = new System.Drawing.Point(200, 20);
            this.btnSend.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(70, 30);
            this.btnSend.Symbol = 61518;
            this.btnSend.TabIndex = 426;
            this.btnSend.Text = "发送";
            this.btnSend.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // L32
            // 
            this.L32.AutoSize = true;
            this.L32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L32.Location = new System.Drawing.Point(20, 100);
            this.L32.Name = "L32";
            this.L32.Size = new System.Drawing.Size(74, 21);
            this.L32.TabIndex = 260;
            this.L32.Text = "设备端口";
            this.L32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP3
            // 
            this.txtIP3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP3.Location = new System.Drawing.Point(120, 60);
            this.txtIP3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.ShowText = false;
            this.txtIP3.Size = new System.Drawing.Size(150, 30);
            this.txtIP3.TabIndex = 257;
            this.txtIP3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP3.Watermark = "";
            // 
            // L31
            // 
            this.L31.AutoSize = true;
            this.L31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L31.Location = new System.Drawing.Point(20, 60);
            this.L31.Name = "L31";
            this.L31.Size = new System.Drawing.Size(57, 21);
            this.L31.TabIndex = 258;
            this.L31.Text = "设备IP";
            this.L31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConnect3
            // 
            this.btnConnect3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect3.Location = new System.Drawing.Point(120, 20);
            this.btnConnect3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect3.Name = "btnConnect3";
            this.btnConnect3.Size = new System.Drawing.Size(70, 30);
            this.btnConnect3.Symbol = 61633;
            this.btnConnect3.TabIndex = 256;
            this.btnConnect3.Text = "连接";
            this.btnConnect3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect3.Click += new System.EventHandler(this.btnConnect3_Click);
            // 
            // txtPort3
            // 
            this.txtPort3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort3.Location = new System.Drawing.Point(120, 100);
            this.txtPort3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort3.Name = "txtPort3";
            this.txtPort3.ShowText = false;
            this.txtPort3.Size = new System.Drawing.Size(150, 30);
            this.txtPort3.TabIndex = 259;
            this.txtPort3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort3.Watermark = "";
            // 
            // L3
            // 
            this.L3.AutoSize = true;
            this.L3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.L3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.L3.Location = new System.Drawing.Point(20, 20);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(90, 22);
            this.L3.Style = Sunny.UI.UIStyle.Custom;
            this.L3.StyleCustomMode = true;
            this.L3.TabIndex = 14;
            this.L3.Text = "激光机通信";
            this.L3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.pnl3);
            this.pnlMiddle.Controls.Add(this.pnl0);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMiddle.Location = new System.Drawing.Point(0, 135);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMiddle.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(700, 655);
            this.pnlMiddle.TabIndex = 121;
            this.pnlMiddle.Text = null;
            this.pnlMiddle.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl3
            // 
            this.pnl3.Controls.Add(this.RT3);
            this.pnl3.Controls.Add(this.pnl31);
            this.pnl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl3.Location = new System.Drawing.Point(350, 0);
            this.pnl3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl3.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(350, 655);
            this.pnl3.TabIndex = 248;
            this.pnl3.Text = null;
            this.pnl3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RT3
            // 
            this.RT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RT3.FillColor = System.Drawing.Color.White;
            this.RT3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RT3.Location = new System.Drawing.Point(0, 180);
            this.RT3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RT3.MinimumSize = new System.Drawing.Size(1, 1);
            this.RT3.Name = "RT3";
            this.RT3.Padding = new System.Windows.Forms.Padding(2);
            this.RT3.ShowText = false;
            this.RT3.Size = new System.Drawing.Size(350, 475);
            this.RT3.TabIndex = 429;
            this.RT3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl31
            // 
            this.pnl31.Controls.Add(this.cdgvIP31);
            this.pnl31.Controls.Add(this.uiLight3);
            this.pnl31.Controls.Add(this.L33);
            this.pnl31.Controls.Add(this.btnMode3);
            this.pnl31.Controls.Add(this.L3);
            this.pnl31.Controls.Add(this.L31);
            this.pnl31.Controls.Add(this.txtIP3);
            this.pnl31.Controls.Add(this.btnSend);
            this.pnl31.Controls.Add(this.txtPort3);
            this.pnl31.Controls.Add(this.btnConnect3);
            this.pnl31.Controls.Add(this.L32);
            this.pnl31.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl31.Location = new System.Drawing.Point(0, 0);
            this.pnl31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl31.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl31.Name = "pnl31";
            this.pnl31.Size = new System.Drawing.Size(350, 180);
            this.pnl31.TabIndex = 427;
            this.pnl31.Text = null;
            this.pnl31.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cdgvIP31
            // 
            this.cdgvIP31.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvIP31.FillColor = System.Drawing.Color.White;
            this.cdgvIP31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvIP31.Location = new System.Drawing.Point(120, 140);
            this.cdgvIP31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvIP31.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvIP31.Name = "cdgvIP31";
            this.cdgvIP31.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvIP31.ShowFilter = true;
            this.cdgvIP31.Size = new System.Drawing.Size(150, 30);
            this.cdgvIP31.TabIndex = 474;
            this.cdgvIP31.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvIP31.Watermark = "";
            this.cdgvIP31.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvIP31_ValueChanged);
            // 
            // uiLight3
            // 
            this.uiLight3.CenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.uiLight3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLight3.Location = new System.Drawing.Point(280, 20);
            this.uiLight3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLight3.Name = "uiLight3";
            this.uiLight3.OffCenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.uiLight3.OffColor = System.Drawing.Color.Red;
            this.uiLight3.OnCenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.uiLight3.OnColor = System.Drawing.Color.Lime;
            this.uiLight3.Radius = 60;
            this.uiLight3.Size = new System.Drawing.Size(60, 60);
            this.uiLight3.State = Sunny.UI.UILightState.Off;
            this.uiLight3.Style = Sunny.UI.UIStyle.Custom;
            this.uiLight3.StyleCustomMode = true;
            this.uiLight3.TabIndex = 432;
            this.uiLight3.Text = "uiLight3";
            // 
            // L33
            // 
            this.L33.AutoSize = true;
            this.L33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L33.Location = new System.Drawing.Point(20, 140);
            this.L33.Name = "L33";
            this.L33.Size = new System.Drawing.Size(90, 21);
            this.L33.TabIndex = 430;
            this.L33.Text = "MAC(选填)";
            this.L33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMode3
            // 
            this.btnMode3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMode3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMode3.Location = new System.Drawing.Point(270, 100);
            this.btnMode3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnMode3.Name = "btnMode3";
            this.btnMode3.Size = new System.Drawing.Size(80, 30);
            this.btnMode3.Symbol = 61459;
            this.btnMode3.TabIndex = 428;
            this.btnMode3.Text = "服务端";
            this.btnMode3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMode3.Visible = false;
            this.btnMode3.Click += new System.EventHandler(this.btnMode3_Click);
            // 
            // pnl0
            // 
            this.pnl0.Controls.Add(this.RT0);
            this.pnl0.Controls.Add(this.pnl01);
            this.pnl0.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl0.Location = new System.Drawing.Point(0, 0);
            this.pnl0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl0.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl0.Name = "pnl0";
            this.pnl0.Size = new System.Drawing.Size(350, 655);
            this.pnl0.TabIndex = 246;
            this.pnl0.Text = null;
            this.pnl0.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RT0
            // 
            this.RT0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RT0.FillColor = System.Drawing.Color.White;
            this.RT0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RT0.Location = new System.Drawing.Point(0, 180);
            this.RT0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RT0.MinimumSize = new System.Drawing.Size(1, 1);
            this.RT0.Name = "RT0";
            this.RT0.Padding = new System.Windows.Forms.Padding(2);
            this.RT0.ShowText = false;
            this.RT0.Size = new System.Drawing.Size(350, 475);
            this.RT0.TabIndex = 443;
            this.RT0.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl01
            // 
            this.pnl01.Controls.Add(this.cdgvIP01);
            this.pnl01.Controls.Add(this.L03);
            this.pnl01.Controls.Add(this.L02);
            this.pnl01.Controls.Add(this.L0);
            this.pnl01.Controls.Add(this.txtPort0);
            this.pnl01.Controls.Add(this.btnConnect0);
            this.pnl01.Controls.Add(this.L01);
            this.pnl01.Controls.Add(this.txtIP0);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl01.Location = new System.Drawing.Point(0, 0);
            this.pnl01.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl01.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(350, 180);
            this.pnl01.TabIndex = 442;
            this.pnl01.Text = null;
            this.pnl01.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cdgvIP01
            // 
            this.cdgvIP01.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvIP01.FillColor = System.Drawing.Color.White;
            this.cdgvIP01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvIP01.Location = new System.Drawing.Point(120, 140);
            this.cdgvIP01.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvIP01.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvIP01.Name = "cdgvIP01";
            this.cdgvIP01.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvIP01.ShowFilter = true;
            this.cdgvIP01.Size = new System.Drawing.Size(150, 30);
            this.cdgvIP01.TabIndex = 473;
            this.cdgvIP01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvIP01.Watermark = "";
            this.cdgvIP01.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvIP01_ValueChanged);
            // 
            // L03
            // 
            this.L03.AutoSize = true;
            this.L03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L03.Location = new System.Drawing.Point(20, 140);
            this.L03.Name = "L03";
            this.L03.Size = new System.Drawing.Size(90, 21);
            this.L03.TabIndex = 444;
            this.L03.Text = "MAC(选填)";
            this.L03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L02
            // 
            this.L02.AutoSize = true;
            this.L02.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L02.Location = new System.Drawing.Point(20, 100);
            this.L02.Name = "L02";
            this.L02.Size = new System.Drawing.Size(74, 21);
            this.L02.TabIndex = 441;
            this.L02.Text = "设备端口";
            this.L02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L0
            // 
            this.L0.AutoSize = true;
            this.L0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.L0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.L0.Location = new System.Drawing.Point(20, 20);
            this.L0.Name = "L0";
            this.L0.Size = new System.Drawing.Size(73, 22);
            this.L0.Style = Sunny.UI.UIStyle.Custom;
            this.L0.StyleCustomMode = true;
            this.L0.TabIndex = 424;
            this.L0.Text = "PLC通信";
            this.L0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPort0
            // 
            this.txtPort0.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort0.Location = new System.Drawing.Point(120, 100);
            this.txtPort0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort0.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort0.Name = "txtPort0";
            this.txtPort0.ShowText = false;
            this.txtPort0.Size = new System.Drawing.Size(150, 30);
            this.txtPort0.TabIndex = 440;
            this.txtPort0.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort0.Watermark = "";
            // 
            // btnConnect0
            // 
            this.btnConnect0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect0.Location = new System.Drawing.Point(120, 20);
            this.btnConnect0.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect0.Name = "btnConnect0";
            this.btnConnect0.Size = new System.Drawing.Size(70, 30);
            this.btnConnect0.Symbol = 61633;
            this.btnConnect0.TabIndex = 437;
            this.btnConnect0.Text = "连接";
            this.btnConnect0.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect0.Click += new System.EventHandler(this.btnConnect0_Click);
            // 
            // L01
            // 
            this.L01.AutoSize = true;
            this.L01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L01.Location = new System.Drawing.Point(20, 60);
            this.L01.Name = "L01";
            this.L01.Size = new System.Drawing.Size(57, 21);
            this.L01.TabIndex = 439;
            this.L01.Text = "设备IP";
            this.L01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP0
            // 
            this.txtIP0.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP0.Location = new System.Drawing.Point(120, 60);
            this.txtIP0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP0.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP0.Name = "txtIP0";
            this.txtIP0.ShowText = false;
            this.txtIP0.Size = new System.Drawing.Size(150, 30);
            this.txtIP0.TabIndex = 438;
            this.txtIP0.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP0.Watermark = "";
            // 
            // udv
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.udv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.udv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv.DefaultCellStyle = dataGridViewCellStyle3;
            this.udv.EnableHeadersVisualStyles = false;
            this.udv.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.udv.Location = new System.Drawing.Point(0, 315);
            this.udv.Name = "udv";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.udv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.udv.RowTemplate.Height = 23;
            this.udv.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.udv.SelectedIndex = -1;
            this.udv.Size = new System.Drawing.Size(700, 475);
            this.udv.TabIndex = 442;
            // 
            // UDI_RES_CONN1_2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(700, 800);
            this.Controls.Add(this.udv);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "UDI_RES_CONN1_2";
            this.Text = "设备控制";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_RES_CONN_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnl3.ResumeLayout(false);
            this.pnl31.ResumeLayout(false);
            this.pnl31.PerformLayout();
            this.pnl0.ResumeLayout(false);
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UIPanel pnBottom;
        private Sunny.UI.UIPanel pnlMiddle;
        private Sunny.UI.UISymbolButton btnConnect;
        private Sunny.UI.UIPanel pnl0;
        private Sunny.UI.UISymbolButton btnRequest;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UITextBox txtPort3;
        private Sunny.UI.UISymbolButton btnConnect3;
        private Sunny.UI.UILabel L31;
        private Sunny.UI.UITextBox txtIP3;
        private Sunny.UI.UILabel L32;
        private Sunny.UI.UISymbolButton btnSend;
        private Sunny.UI.UILabel L0;
        private Sunny.UI.UISymbolButton btnConnect0;
        private Sunny.UI.UITextBox txtPort0;
        private Sunny.UI.UILabel L01;
        private Sunny.UI.UITextBox txtIP0;
        private Sunny.UI.UILabel L02;
        private Sunny.UI.UISymbolButton btnCircle;
        private Sunny.UI.UISymbolButton btnCircle2;
        private Sunny.UI.UIPanel pnl3;
        private Sunny.UI.UIPanel pnl01;
        private Sunny.UI.UIPanel pnl31;
        private Sunny.UI.UIRichTextBox RT3;
        private Sunny.UI.UIRichTextBox RT0;
        private Sunny.UI.UIDataGridView udv;
        private Sunny.UI.UISymbolButton btnList;
        private Sunny.UI.UISymbolButton btnMode3;
        private Sunny.UI.UILabel lblWarn;
        private Sunny.UI.UILabel L33;
        private Sunny.UI.UILabel L03;
        private Sunny.UI.UISwitch swCircle;
        private Sunny.UI.UILight uiLight3;
        private Sunny.UI.UIComboDataGridView cdgvIP31;
        private Sunny.UI.UIComboDataGridView cdgvIP01;
    }
}

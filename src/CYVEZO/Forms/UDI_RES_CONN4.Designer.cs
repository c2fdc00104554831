namespace CYVEZO.Forms
{
    partial class UDI_RES_CONN4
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTop = new Sunny.UI.UIPanel();
            this.txtPort2 = new Sunny.UI.UITextBox();
            this.btnRead = new Sunny.UI.UISymbolButton();
            this.btnWrite = new Sunny.UI.UISymbolButton();
            this.btnConnect2 = new Sunny.UI.UISymbolButton();
            this.L1 = new Sunny.UI.UILabel();
            this.L21 = new Sunny.UI.UILabel();
            this.txtIP2 = new Sunny.UI.UITextBox();
            this.L22 = new Sunny.UI.UILabel();
            this.txtPort1 = new Sunny.UI.UITextBox();
            this.btnConnect1 = new Sunny.UI.UISymbolButton();
            this.L11 = new Sunny.UI.UILabel();
            this.txtIP1 = new Sunny.UI.UITextBox();
            this.L12 = new Sunny.UI.UILabel();
            this.pnBottom = new Sunny.UI.UIPanel();
            this.btnSend = new Sunny.UI.UISymbolButton();
            this.L4 = new Sunny.UI.UILabel();
            this.btnLasarMode = new Sunny.UI.UISymbolButton();
            this.txtPort4 = new Sunny.UI.UITextBox();
            this.btnConnect4 = new Sunny.UI.UISymbolButton();
            this.L32 = new Sunny.UI.UILabel();
            this.L41 = new Sunny.UI.UILabel();
            this.txtIP3 = new Sunny.UI.UITextBox();
            this.txtIP4 = new Sunny.UI.UITextBox();
            this.L31 = new Sunny.UI.UILabel();
            this.L42 = new Sunny.UI.UILabel();
            this.btnConnect3 = new Sunny.UI.UISymbolButton();
            this.txtPort3 = new Sunny.UI.UITextBox();
            this.L3 = new Sunny.UI.UILabel();
            this.pnlMiddle = new Sunny.UI.UIPanel();
            this.RT1 = new Sunny.UI.UIRichTextBox();
            this.pnlMiddleLeft = new Sunny.UI.UIPanel();
            this.btnCircle = new Sunny.UI.UISymbolButton();
            this.txtPort0 = new Sunny.UI.UITextBox();
            this.L01 = new Sunny.UI.UILabel();
            this.txtIP0 = new Sunny.UI.UITextBox();
            this.L02 = new Sunny.UI.UILabel();
            this.btnConnect0 = new Sunny.UI.UISymbolButton();
            this.L0 = new Sunny.UI.UILabel();
            this.btnRequest = new Sunny.UI.UISymbolButton();
            this.btnConnect = new Sunny.UI.UISymbolButton();
            this.btnRcv = new Sunny.UI.UISymbolButton();
            this.btnCircle2 = new Sunny.UI.UISymbolButton();
            this.pnlTop.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnlMiddleLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtPort2);
            this.pnlTop.Controls.Add(this.btnRead);
            this.pnlTop.Controls.Add(this.btnWrite);
            this.pnlTop.Controls.Add(this.btnConnect2);
            this.pnlTop.Controls.Add(this.L1);
            this.pnlTop.Controls.Add(this.L21);
            this.pnlTop.Controls.Add(this.txtIP2);
            this.pnlTop.Controls.Add(this.L22);
            this.pnlTop.Controls.Add(this.txtPort1);
            this.pnlTop.Controls.Add(this.btnConnect1);
            this.pnlTop.Controls.Add(this.L11);
            this.pnlTop.Controls.Add(this.txtIP1);
            this.pnlTop.Controls.Add(this.L12);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 150);
            this.pnlTop.TabIndex = 118;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPort2
            // 
            this.txtPort2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort2.Location = new System.Drawing.Point(520, 60);
            this.txtPort2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort2.Name = "txtPort2";
            this.txtPort2.ShowText = false;
            this.txtPort2.Size = new System.Drawing.Size(150, 30);
            this.txtPort2.TabIndex = 253;
            this.txtPort2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort2.Watermark = "";
            // 
            // btnRead
            // 
            this.btnRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRead.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRead.Location = new System.Drawing.Point(520, 100);
            this.btnRead.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(70, 30);
            this.btnRead.Symbol = 61514;
            this.btnRead.TabIndex = 424;
            this.btnRead.Text = "读取";
            this.btnRead.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWrite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWrite.Location = new System.Drawing.Point(220, 100);
            this.btnWrite.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(70, 30);
            this.btnWrite.Symbol = 61518;
            this.btnWrite.TabIndex = 425;
            this.btnWrite.Text = "写入";
            this.btnWrite.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnConnect2
            // 
            this.btnConnect2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect2.Location = new System.Drawing.Point(420, 100);
            this.btnConnect2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect2.Name = "btnConnect2";
            this.btnConnect2.Size = new System.Drawing.Size(70, 30);
            this.btnConnect2.Symbol = 61633;
            this.btnConnect2.TabIndex = 250;
            this.btnConnect2.Text = "连接";
            this.btnConnect2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect2.Click += new System.EventHandler(this.btnConnect2_Click);
            // 
            // L1
            // 
            this.L1.AutoSize = true;
            this.L1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.L1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.L1.Location = new System.Drawing.Point(20, 20);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(80, 22);
            this.L1.Style = Sunny.UI.UIStyle.Custom;
            this.L1.StyleCustomMode = true;
            this.L1.TabIndex = 255;
            this.L1.Text = "RFID通信";
            this.L1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L21
            // 
            this.L21.AutoSize = true;
            this.L21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L21.Location = new System.Drawing.Point(420, 20);
            this.L21.Name = "L21";
            this.L21.Size = new System.Drawing.Size(57, 21);
            this.L21.TabIndex = 252;
            this.L21.Text = "设备IP";
            this.L21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP2
            // 
            this.txtIP2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP2.Location = new System.Drawing.Point(520, 20);
            this.txtIP2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.ShowText = false;
            this.txtIP2.Size = new System.Drawing.Size(150, 30);
            this.txtIP2.TabIndex = 251;
            this.txtIP2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP2.Watermark = "";
            // 
            // L22
            // 
            this.L22.AutoSize = true;
            this.L22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L22.Location = new System.Drawing.Point(420, 60);
            this.L22.Name = "L22";
            this.L22.Size = new System.Drawing.Size(74, 21);
            this.L22.TabIndex = 254;
            this.L22.Text = "设备端口";
            this.L22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPort1
            // 
            this.txtPort1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort1.Location = new System.Drawing.Point(220, 60);
            this.txtPort1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort1.Name = "txtPort1";
            this.txtPort1.ShowText = false;
            this.txtPort1.Size = new System.Drawing.Size(150, 30);
            this.txtPort1.TabIndex = 248;
            this.txtPort1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort1.Watermark = "";
            // 
            // btnConnect1
            // 
            this.btnConnect1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect1.Location = new System.Drawing.Point(120, 100);
            this.btnConnect1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect1.Name = "btnConnect1";
            this.btnConnect1.Size = new System.Drawing.Size(70, 30);
            this.btnConnect1.Symbol = 61633;
            this.btnConnect1.TabIndex = 245;
            this.btnConnect1.Text = "连接";
            this.btnConnect1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect1.Click += new System.EventHandler(this.btnConnect1_Click);
            // 
            // L11
            // 
            this.L11.AutoSize = true;
            this.L11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L11.Location = new System.Drawing.Point(120, 20);
            this.L11.Name = "L11";
            this.L11.Size = new System.Drawing.Size(57, 21);
            this.L11.TabIndex = 247;
            this.L11.Text = "设备IP";
            this.L11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP1
            // 
            this.txtIP1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP1.Location = new System.Drawing.Point(220, 20);
            this.txtIP1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.ShowText = false;
            this.txtIP1.Size = new System.Drawing.Size(150, 30);
            this.txtIP1.TabIndex = 246;
            this.txtIP1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP1.Watermark = "";
            // 
            // L12
            // 
            this.L12.AutoSize = true;
            this.L12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L12.Location = new System.Drawing.Point(120, 60);
            this.L12.Name = "L12";
            this.L12.Size = new System.Drawing.Size(74, 21);
            this.L12.TabIndex = 249;
            this.L12.Text = "设备端口";
            this.L12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.btnRcv);
            this.pnBottom.Controls.Add(this.btnSend);
            this.pnBottom.Controls.Add(this.L4);
            this.pnBottom.Controls.Add(this.btnLasarMode);
            this.pnBottom.Controls.Add(this.txtPort4);
            this.pnBottom.Controls.Add(this.btnConnect4);
            this.pnBottom.Controls.Add(this.L32);
            this.pnBottom.Controls.Add(this.L41);
            this.pnBottom.Controls.Add(this.txtIP3);
            this.pnBottom.Controls.Add(this.txtIP4);
            this.pnBottom.Controls.Add(this.L31);
            this.pnBottom.Controls.Add(this.L42);
            this.pnBottom.Controls.Add(this.btnConnect3);
            this.pnBottom.Controls.Add(this.txtPort3);
            this.pnBottom.Controls.Add(this.L3);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnBottom.Location = new System.Drawing.Point(0, 450);
            this.pnBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnBottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(800, 150);
            this.pnBottom.TabIndex = 120;
            this.pnBottom.Text = null;
            this.pnBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.Location = new System.Drawing.Point(220, 100);
            this.btnSend.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(70, 30);
            this.btnSend.Symbol = 61518;
            this.btnSend.TabIndex = 426;
            this.btnSend.Text = "发送";
            this.btnSend.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // L4
            // 
            this.L4.AutoSize = true;
            this.L4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.L4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.L4.Location = new System.Drawing.Point(680, 20);
            this.L4.Name = "L4";
            this.L4.Size = new System.Drawing.Size(74, 22);
            this.L4.Style = Sunny.UI.UIStyle.Custom;
            this.L4.StyleCustomMode = true;
            this.L4.TabIndex = 13;
            this.L4.Text = "相机通信";
            this.L4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLasarMode
            // 
            this.btnLasarMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLasarMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLasarMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLasarMode.Location = new System.Drawing.Point(20, 60);
            this.btnLasarMode.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLasarMode.Name = "btnLasarMode";
            this.btnLasarMode.Size = new System.Drawing.Size(80, 30);
            this.btnLasarMode.Symbol = 61459;
            this.btnLasarMode.TabIndex = 266;
            this.btnLasarMode.Text = "客户端";
            this.btnLasarMode.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLasarMode.Visible = false;
            this.btnLasarMode.Click += new System.EventHandler(this.btnLasarMode_Click);
            // 
            // txtPort4
            // 
            this.txtPort4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort4.Location = new System.Drawing.Point(520, 60);
            this.txtPort4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort4.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort4.Name = "txtPort4";
            this.txtPort4.ShowText = false;
            this.txtPort4.Size = new System.Drawing.Size(150, 30);
            this.txtPort4.TabIndex = 264;
            this.txtPort4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort4.Watermark = "";
            // 
            // btnConnect4
            // 
            this.btnConnect4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect4.Location = new System.Drawing.Point(420, 100);
            this.btnConnect4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect4.Name = "btnConnect4";
            this.btnConnect4.Size = new System.Drawing.Size(70, 30);
            this.btnConnect4.Symbol = 61633;
            this.btnConnect4.TabIndex = 261;
            this.btnConnect4.Text = "连接";
            this.btnConnect4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect4.Click += new System.EventHandler(this.btnConnect4_Click);
            // 
            // L32
            // 
            this.L32.AutoSize = true;
            this.L32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L32.Location = new System.Drawing.Point(120, 60);
            this.L32.Name = "L32";
            this.L32.Size = new System.Drawing.Size(74, 21);
            this.L32.TabIndex = 260;
            this.L32.Text = "设备端口";
            this.L32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L41
            // 
            this.L41.AutoSize = true;
            this.L41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L41.Location = new System.Drawing.Point(420, 20);
            this.L41.Name = "L41";
            this.L41.Size = new System.Drawing.Size(57, 21);
            this.L41.TabIndex = 263;
            this.L41.Text = "设备IP";
            this.L41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIP3
            // 
            this.txtIP3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP3.Location = new System.Drawing.Point(220, 20);
            this.txtIP3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.ShowText = false;
            this.txtIP3.Size = new System.Drawing.Size(150, 30);
            this.txtIP3.TabIndex = 257;
            this.txtIP3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP3.Watermark = "";
            // 
            // txtIP4
            // 
            this.txtIP4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIP4.Location = new System.Drawing.Point(520, 20);
            this.txtIP4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP4.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.ShowText = false;
            this.txtIP4.Size = new System.Drawing.Size(150, 30);
            this.txtIP4.TabIndex = 262;
            this.txtIP4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP4.Watermark = "";
            // 
            // L31
            // 
            this.L31.AutoSize = true;
            this.L31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L31.Location = new System.Drawing.Point(120, 20);
            this.L31.Name = "L31";
            this.L31.Size = new System.Drawing.Size(57, 21);
            this.L31.TabIndex = 258;
            this.L31.Text = "设备IP";
            this.L31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L42
            // 
            this.L42.AutoSize = true;
            this.L42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L42.Location = new System.Drawing.Point(420, 60);
            this.L42.Name = "L42";
            this.L42.Size = new System.Drawing.Size(74, 21);
            this.L42.TabIndex = 265;
            this.L42.Text = "设备端口";
            this.L42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConnect3
            // 
            this.btnConnect3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect3.Location = new System.Drawing.Point(120, 100);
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
            this.txtPort3.Location = new System.Drawing.Point(220, 60);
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
            this.pnlMiddle.Controls.Add(this.RT1);
            this.pnlMiddle.Controls.Add(this.pnlMiddleLeft);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMiddle.Location = new System.Drawing.Point(0, 185);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMiddle.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(800, 265);
            this.pnlMiddle.TabIndex = 121;
            this.pnlMiddle.Text = null;
            this.pnlMiddle.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RT1
            // 
            this.RT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RT1.FillColor = System.Drawing.Color.White;
            this.RT1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RT1.Location = new System.Drawing.Point(300, 0);
            this.RT1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RT1.MinimumSize = new System.Drawing.Size(1, 1);
            this.RT1.Name = "RT1";
            this.RT1.Padding = new System.Windows.Forms.Padding(2);
            this.RT1.ShowText = false;
            this.RT1.Size = new System.Drawing.Size(500, 265);
            this.RT1.TabIndex = 247;
            this.RT1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMiddleLeft
            // 
            this.pnlMiddleLeft.Controls.Add(this.btnCircle2);
            this.pnlMiddleLeft.Controls.Add(this.btnCircle);
            this.pnlMiddleLeft.Controls.Add(this.txtPort0);
            this.pnlMiddleLeft.Controls.Add(this.L01);
            this.pnlMiddleLeft.Controls.Add(this.txtIP0);
            this.pnlMiddleLeft.Controls.Add(this.L02);
            this.pnlMiddleLeft.Controls.Add(this.btnConnect0);
            this.pnlMiddleLeft.Controls.Add(this.L0);
            this.pnlMiddleLeft.Controls.Add(this.btnRequest);
            this.pnlMiddleLeft.Controls.Add(this.btnConnect);
            this.pnlMiddleLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMiddleLeft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMiddleLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlMiddleLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMiddleLeft.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMiddleLeft.Name = "pnlMiddleLeft";
            this.pnlMiddleLeft.Size = new System.Drawing.Size(300, 265);
            this.pnlMiddleLeft.TabIndex = 246;
            this.pnlMiddleLeft.Text = null;
            this.pnlMiddleLeft.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCircle
            // 
            this.btnCircle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCircle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle.Location = new System.Drawing.Point(120, 200);
            this.btnCircle.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCircle.Name = "btnCircle";
            this.btnCircle.Size = new System.Drawing.Size(90, 30);
            this.btnCircle.Symbol = 61606;
            this.btnCircle.TabIndex = 442;
            this.btnCircle.Text = "屏蔽光电";
            this.btnCircle.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle.Click += new System.EventHandler(this.btnCircle_Click);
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
            // btnConnect0
            // 
            this.btnConnect0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect0.Location = new System.Drawing.Point(200, 20);
            this.btnConnect0.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect0.Name = "btnConnect0";
            this.btnConnect0.Size = new System.Drawing.Size(70, 30);
            this.btnConnect0.Symbol = 61633;
            this.btnConnect0.TabIndex = 437;
            this.btnConnect0.Text = "连接";
            this.btnConnect0.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect0.Click += new System.EventHandler(this.btnConnect0_Click);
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
            // btnRequest
            // 
            this.btnRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRequest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRequest.Location = new System.Drawing.Point(20, 200);
            this.btnRequest.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(90, 30);
            this.btnRequest.Symbol = 61606;
            this.btnRequest.TabIndex = 423;
            this.btnRequest.Text = "手动触发";
            this.btnRequest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect.Location = new System.Drawing.Point(20, 160);
            this.btnConnect.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 30);
            this.btnConnect.Symbol = 61633;
            this.btnConnect.TabIndex = 240;
            this.btnConnect.Text = "连接全部";
            this.btnConnect.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnRcv
            // 
            this.btnRcv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRcv.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRcv.Location = new System.Drawing.Point(520, 100);
            this.btnRcv.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRcv.Name = "btnRcv";
            this.btnRcv.Size = new System.Drawing.Size(70, 30);
            this.btnRcv.Symbol = 61514;
            this.btnRcv.TabIndex = 427;
            this.btnRcv.Text = "触发";
            this.btnRcv.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRcv.Click += new System.EventHandler(this.btnRcv_Click);
            // 
            // btnCircle2
            // 
            this.btnCircle2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCircle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle2.Location = new System.Drawing.Point(120, 160);
            this.btnCircle2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCircle2.Name = "btnCircle2";
            this.btnCircle2.Size = new System.Drawing.Size(90, 30);
            this.btnCircle2.Symbol = 61606;
            this.btnCircle2.TabIndex = 443;
            this.btnCircle2.Text = "启用光电";
            this.btnCircle2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCircle2.Click += new System.EventHandler(this.btnCircle2_Click);
            // 
            // UDI_RES_CONN4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "UDI_RES_CONN4";
            this.Text = "设备控制";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_RES_CONN_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddleLeft.ResumeLayout(false);
            this.pnlMiddleLeft.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UIPanel pnBottom;
        private Sunny.UI.UIPanel pnlMiddle;
        private Sunny.UI.UILabel L4;
        private Sunny.UI.UISymbolButton btnConnect;
        private Sunny.UI.UIPanel pnlMiddleLeft;
        private Sunny.UI.UISymbolButton btnRequest;
        private Sunny.UI.UISymbolButton btnRead;
        private Sunny.UI.UISymbolButton btnWrite;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UITextBox txtPort1;
        private Sunny.UI.UISymbolButton btnConnect1;
        private Sunny.UI.UILabel L11;
        private Sunny.UI.UITextBox txtIP1;
        private Sunny.UI.UILabel L12;
        private Sunny.UI.UITextBox txtPort2;
        private Sunny.UI.UISymbolButton btnConnect2;
        private Sunny.UI.UILabel L21;
        private Sunny.UI.UITextBox txtIP2;
        private Sunny.UI.UILabel L22;
        private Sunny.UI.UITextBox txtPort4;
        private Sunny.UI.UISymbolButton btnConnect4;
        private Sunny.UI.UILabel L41;
        private Sunny.UI.UITextBox txtIP4;
        private Sunny.UI.UILabel L42;
        private Sunny.UI.UILabel L1;
        private Sunny.UI.UITextBox txtPort3;
        private Sunny.UI.UISymbolButton btnConnect3;
        private Sunny.UI.UILabel L31;
        private Sunny.UI.UITextBox txtIP3;
        private Sunny.UI.UILabel L32;
        private Sunny.UI.UISymbolButton btnLasarMode;
        private Sunny.UI.UISymbolButton btnSend;
        private Sunny.UI.UIRichTextBox RT1;
        private Sunny.UI.UILabel L0;
        private Sunny.UI.UISymbolButton btnConnect0;
        private Sunny.UI.UITextBox txtPort0;
        private Sunny.UI.UILabel L01;
        private Sunny.UI.UITextBox txtIP0;
        private Sunny.UI.UILabel L02;
        private Sunny.UI.UISymbolButton btnCircle;
        private Sunny.UI.UISymbolButton btnRcv;
        private Sunny.UI.UISymbolButton btnCircle2;
    }
}

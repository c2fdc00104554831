namespace CYVEZO.Forms {
    partial class UDI_CHECK_spr {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.lblUDI = new Sunny.UI.UILabel();
            this.btnExport = new Sunny.UI.UISymbolButton();
            this.lbBarcode = new Sunny.UI.UIListBox();
            this.lblBarcode = new Sunny.UI.UILabel();
            this.txtUDI = new Sunny.UI.UITextBox();
            this.pnlUDIInfo3 = new Sunny.UI.UIPanel();
            this.pnlOutbox = new Sunny.UI.UIPanel();
            this.C24 = new Sunny.UI.UILabel();
            this.R22 = new Sunny.UI.UILabel();
            this.C23 = new Sunny.UI.UILabel();
            this.C22 = new Sunny.UI.UILabel();
            this.R23 = new Sunny.UI.UILabel();
            this.C21 = new Sunny.UI.UILabel();
            this.C20 = new Sunny.UI.UILabel();
            this.C19 = new Sunny.UI.UILabel();
            this.C18 = new Sunny.UI.UILabel();
            this.C17 = new Sunny.UI.UILabel();
            this.C16 = new Sunny.UI.UILabel();
            this.C15 = new Sunny.UI.UILabel();
            this.C14 = new Sunny.UI.UILabel();
            this.C13 = new Sunny.UI.UILabel();
            this.C12 = new Sunny.UI.UILabel();
            this.C11 = new Sunny.UI.UILabel();
            this.C10 = new Sunny.UI.UILabel();
            this.C9 = new Sunny.UI.UILabel();
            this.R21 = new Sunny.UI.UILabel();
            this.R20 = new Sunny.UI.UILabel();
            this.R19 = new Sunny.UI.UILabel();
            this.R18 = new Sunny.UI.UILabel();
            this.R17 = new Sunny.UI.UILabel();
            this.R16 = new Sunny.UI.UILabel();
            this.R15 = new Sunny.UI.UILabel();
            this.R14 = new Sunny.UI.UILabel();
            this.R13 = new Sunny.UI.UILabel();
            this.R12 = new Sunny.UI.UILabel();
            this.R11 = new Sunny.UI.UILabel();
            this.R10 = new Sunny.UI.UILabel();
            this.R9 = new Sunny.UI.UILabel();
            this.T3 = new Sunny.UI.UILabel();
            this.C8 = new Sunny.UI.UILabel();
            this.C7 = new Sunny.UI.UILabel();
            this.C6 = new Sunny.UI.UILabel();
            this.C5 = new Sunny.UI.UILabel();
            this.C4 = new Sunny.UI.UILabel();
            this.C3 = new Sunny.UI.UILabel();
            this.C2 = new Sunny.UI.UILabel();
            this.C1 = new Sunny.UI.UILabel();
            this.R8 = new Sunny.UI.UILabel();
            this.R7 = new Sunny.UI.UILabel();
            this.R6 = new Sunny.UI.UILabel();
            this.R5 = new Sunny.UI.UILabel();
            this.R4 = new Sunny.UI.UILabel();
            this.T2 = new Sunny.UI.UILabel();
            this.R3 = new Sunny.UI.UILabel();
            this.R2 = new Sunny.UI.UILabel();
            this.R1 = new Sunny.UI.UILabel();
            this.pnlUDIInfo1 = new Sunny.UI.UIPanel();
            this.C38 = new Sunny.UI.UILabel();
            this.C40 = new Sunny.UI.UILabel();
            this.C39 = new Sunny.UI.UILabel();
            this.R40 = new Sunny.UI.UILabel();
            this.R39 = new Sunny.UI.UILabel();
            this.R38 = new Sunny.UI.UILabel();
            this.R49 = new Sunny.UI.UILabel();
            this.R48 = new Sunny.UI.UILabel();
            this.R47 = new Sunny.UI.UILabel();
            this.R46 = new Sunny.UI.UILabel();
            this.R45 = new Sunny.UI.UILabel();
            this.R44 = new Sunny.UI.UILabel();
            this.R43 = new Sunny.UI.UILabel();
            this.R42 = new Sunny.UI.UILabel();
            this.R41 = new Sunny.UI.UILabel();
            this.C37 = new Sunny.UI.UILabel();
            this.C36 = new Sunny.UI.UILabel();
            this.C35 = new Sunny.UI.UILabel();
            this.C34 = new Sunny.UI.UILabel();
            this.C33 = new Sunny.UI.UILabel();
            this.C32 = new Sunny.UI.UILabel();
            this.R37 = new Sunny.UI.UILabel();
            this.R36 = new Sunny.UI.UILabel();
            this.R35 = new Sunny.UI.UILabel();
            this.R34 = new Sunny.UI.UILabel();
            this.R33 = new Sunny.UI.UILabel();
            this.R32 = new Sunny.UI.UILabel();
            this.labResult = new Sunny.UI.UILabel();
            this.C31 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.C30 = new Sunny.UI.UILabel();
            this.R30 = new Sunny.UI.UILabel();
            this.R29 = new Sunny.UI.UILabel();
            this.C29 = new Sunny.UI.UILabel();
            this.pnlUDIInfo2 = new Sunny.UI.UIPanel();
            this.C28 = new Sunny.UI.UILabel();
            this.R28 = new Sunny.UI.UILabel();
            this.C27 = new Sunny.UI.UILabel();
            this.R27 = new Sunny.UI.UILabel();
            this.C26 = new Sunny.UI.UILabel();
            this.R26 = new Sunny.UI.UILabel();
            this.C25 = new Sunny.UI.UILabel();
            this.R25 = new Sunny.UI.UILabel();
            this.btnClose = new Sunny.UI.UISymbolButton();
            this.T0 = new Sunny.UI.UILabel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.login = new Sunny.UI.UIButton();
            this.相机返回格式配置 = new Sunny.UI.UIButton();
            this.查询生产单 = new Sunny.UI.UISymbolButton();
            this.尺寸设置 = new Sunny.UI.UIButton();
            this.打开相机 = new Sunny.UI.UIButton();
            this.相机配置 = new Sunny.UI.UIButton();
            this.TCP客户端配置 = new Sunny.UI.UIButton();
            this.btnOpenNetPort = new Sunny.UI.UISymbolButton();
            this.numScan = new Sunny.UI.UIIntegerUpDown();
            this.S6 = new Sunny.UI.UILabel();
            this.txtTest = new Sunny.UI.UISymbolButton();
            this.btnSS4 = new Sunny.UI.UISymbolButton();
            this.SS4 = new Sunny.UI.UITextBox();
            this.SS3 = new Sunny.UI.UITextBox();
            this.S4 = new Sunny.UI.UILabel();
            this.S3 = new Sunny.UI.UILabel();
            this.numTotal = new Sunny.UI.UIIntegerUpDown();
            this.numPercent = new Sunny.UI.UIIntegerUpDown();
            this.T5 = new Sunny.UI.UILabel();
            this.S2 = new Sunny.UI.UILabel();
            this.S1 = new Sunny.UI.UILabel();
            this.TCP客户端连接 = new Sunny.UI.UIButton();
            this.S7 = new Sunny.UI.UILabel();
            this.btnSetNetPort = new Sunny.UI.UISymbolButton();
            this.SS5 = new Sunny.UI.UITextBox();
            this.btnSetImagePath = new Sunny.UI.UISymbolButton();
            this.S5 = new Sunny.UI.UILabel();
            this.pnlUDIInfo4 = new Sunny.UI.UIPanel();
            this.btnStopVoice = new Sunny.UI.UISymbolButton();
            this.TC = new Sunny.UI.UIRichTextBox();
            this.T4 = new Sunny.UI.UILabel();
            this.btnDelete = new Sunny.UI.UISymbolButton();
            this.模拟测试 = new Sunny.UI.UIButton();
            this.pnlUDIInfo3.SuspendLayout();
            this.pnlOutbox.SuspendLayout();
            this.pnlUDIInfo1.SuspendLayout();
            this.pnlUDIInfo2.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.pnlUDIInfo4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUDI
            // 
            this.lblUDI.AutoSize = true;
            this.lblUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUDI.Location = new System.Drawing.Point(20, 350);
            this.lblUDI.Name = "lblUDI";
            this.lblUDI.Size = new System.Drawing.Size(71, 21);
            this.lblUDI.Style = Sunny.UI.UIStyle.Custom;
            this.lblUDI.TabIndex = 7;
            this.lblUDI.Text = "当前UDI";
            this.lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(1265, 10);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(108, 39);
            this.btnExport.Style = Sunny.UI.UIStyle.Custom;
            this.btnExport.Symbol = 61891;
            this.btnExport.TabIndex = 345;
            this.btnExport.Text = "导出";
            this.btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lbBarcode
            // 
            this.lbBarcode.FillColor = System.Drawing.Color.White;
            this.lbBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBarcode.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.lbBarcode.ItemSelectForeColor = System.Drawing.Color.White;
            this.lbBarcode.Location = new System.Drawing.Point(20, 440);
            this.lbBarcode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lbBarcode.MinimumSize = new System.Drawing.Size(1, 1);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Padding = new System.Windows.Forms.Padding(2);
            this.lbBarcode.ShowText = false;
            this.lbBarcode.Size = new System.Drawing.Size(430, 487);
            this.lbBarcode.Style = Sunny.UI.UIStyle.Custom;
            this.lbBarcode.TabIndex = 368;
            this.lbBarcode.Text = "lblHis";
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcode.Location = new System.Drawing.Point(20, 410);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(71, 21);
            this.lblBarcode.Style = Sunny.UI.UIStyle.Custom;
            this.lblBarcode.TabIndex = 369;
            this.lblBarcode.Text = "UDI列表";
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUDI
            // 
            this.txtUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUDI.ForeReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.txtUDI.Location = new System.Drawing.Point(20, 380);
            this.txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtUDI.Name = "txtUDI";
            this.txtUDI.ReadOnly = true;
            this.txtUDI.ShowText = false;
            this.txtUDI.Size = new System.Drawing.Size(430, 30);
            this.txtUDI.Style = Sunny.UI.UIStyle.Custom;
            this.txtUDI.TabIndex = 370;
            this.txtUDI.TabStop = false;
            this.txtUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUDI.Watermark = "";
            // 
            // pnlUDIInfo3
            // 
            this.pnlUDIInfo3.Controls.Add(this.pnlOutbox);
            this.pnlUDIInfo3.Controls.Add(this.C21);
            this.pnlUDIInfo3.Controls.Add(this.C20);
            this.pnlUDIInfo3.Controls.Add(this.C19);
            this.pnlUDIInfo3.Controls.Add(this.C18);
            this.pnlUDIInfo3.Controls.Add(this.C17);
            this.pnlUDIInfo3.Controls.Add(this.C16);
            this.pnlUDIInfo3.Controls.Add(this.C15);
            this.pnlUDIInfo3.Controls.Add(this.C14);
            this.pnlUDIInfo3.Controls.Add(this.C13);
            this.pnlUDIInfo3.Controls.Add(this.C12);
            this.pnlUDIInfo3.Controls.Add(this.C11);
            this.pnlUDIInfo3.Controls.Add(this.C10);
            this.pnlUDIInfo3.Controls.Add(this.C9);
            this.pnlUDIInfo3.Controls.Add(this.R21);
            this.pnlUDIInfo3.Controls.Add(this.R20);
            this.pnlUDIInfo3.Controls.Add(this.R19);
            this.pnlUDIInfo3.Controls.Add(this.R18);
            this.pnlUDIInfo3.Controls.Add(this.R17);
            this.pnlUDIInfo3.Controls.Add(this.R16);
            this.pnlUDIInfo3.Controls.Add(this.R15);
            this.pnlUDIInfo3.Controls.Add(this.R14);
            this.pnlUDIInfo3.Controls.Add(this.R13);
            this.pnlUDIInfo3.Controls.Add(this.R12);
            this.pnlUDIInfo3.Controls.Add(this.R11);
            this.pnlUDIInfo3.Controls.Add(this.R10);
            this.pnlUDIInfo3.Controls.Add(this.R9);
            this.pnlUDIInfo3.Controls.Add(this.T3);
            this.pnlUDIInfo3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo3.Location = new System.Drawing.Point(457, 487);
            this.pnlUDIInfo3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo3.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo3.Name = "pnlUDIInfo3";
            this.pnlUDIInfo3.Radius = 30;
            this.pnlUDIInfo3.RectColor = System.Drawing.Color.White;
            this.pnlUDIInfo3.Size = new System.Drawing.Size(800, 440);
            this.pnlUDIInfo3.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo3.TabIndex = 371;
            this.pnlUDIInfo3.Text = null;
            this.pnlUDIInfo3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOutbox
            // 
            this.pnlOutbox.Controls.Add(this.C24);
            this.pnlOutbox.Controls.Add(this.R22);
            this.pnlOutbox.Controls.Add(this.C23);
            this.pnlOutbox.Controls.Add(this.C22);
            this.pnlOutbox.Controls.Add(this.R23);
            this.pnlOutbox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlOutbox.Location = new System.Drawing.Point(330, 91);
            this.pnlOutbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlOutbox.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlOutbox.Name = "pnlOutbox";
            this.pnlOutbox.Size = new System.Drawing.Size(270, 170);
            this.pnlOutbox.Style = Sunny.UI.UIStyle.Custom;
            this.pnlOutbox.TabIndex = 58;
            this.pnlOutbox.Text = null;
            this.pnlOutbox.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlOutbox.Visible = false;
            // 
            // C24
            // 
            this.C24.AutoSize = true;
            this.C24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C24.Location = new System.Drawing.Point(20, 120);
            this.C24.Name = "C24";
            this.C24.Size = new System.Drawing.Size(186, 21);
            this.C24.Style = Sunny.UI.UIStyle.Custom;
            this.C24.TabIndex = 58;
            this.C24.Text = "包装内含小一级产品详情";
            this.C24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R22
            // 
            this.R22.AutoSize = true;
            this.R22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R22.Location = new System.Drawing.Point(20, 30);
            this.R22.Name = "R22";
            this.R22.Size = new System.Drawing.Size(106, 21);
            this.R22.Style = Sunny.UI.UIStyle.Custom;
            this.R22.TabIndex = 54;
            this.R22.Text = "产品包装级别";
            this.R22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C23
            // 
            this.C23.AutoSize = true;
            this.C23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C23.Location = new System.Drawing.Point(20, 90);
            this.C23.Name = "C23";
            this.C23.Size = new System.Drawing.Size(186, 21);
            this.C23.Style = Sunny.UI.UIStyle.Custom;
            this.C23.TabIndex = 56;
            this.C23.Text = "包装内含小一级产品详情";
            this.C23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C22
            // 
            this.C22.AutoSize = true;
            this.C22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C22.Location = new System.Drawing.Point(140, 30);
            this.C22.Name = "C22";
            this.C22.Size = new System.Drawing.Size(106, 21);
            this.C22.Style = Sunny.UI.UIStyle.Custom;
            this.C22.TabIndex = 57;
            this.C22.Text = "产品包装级别";
            this.C22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R23
            // 
            this.R23.AutoSize = true;
            this.R23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R23.Location = new System.Drawing.Point(20, 60);
            this.R23.Name = "R23";
            this.R23.Size = new System.Drawing.Size(186, 21);
            this.R23.Style = Sunny.UI.UIStyle.Custom;
            this.R23.TabIndex = 55;
            this.R23.Text = "包装内含小一级产品详情";
            this.R23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C21
            // 
            this.C21.AutoSize = true;
            this.C21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C21.Location = new System.Drawing.Point(180, 331);
            this.C21.Name = "C21";
            this.C21.Size = new System.Drawing.Size(138, 21);
            this.C21.Style = Sunny.UI.UIStyle.Custom;
            this.C21.TabIndex = 53;
            this.C21.Text = "统一社会信用代码";
            this.C21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C20
            // 
            this.C20.AutoSize = true;
            this.C20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C20.Location = new System.Drawing.Point(180, 301);
            this.C20.Name = "C20";
            this.C20.Size = new System.Drawing.Size(113, 21);
            this.C20.Style = Sunny.UI.UIStyle.Custom;
            this.C20.TabIndex = 52;
            this.C20.Text = "注册人/备案人";
            this.C20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C19
            // 
            this.C19.AutoSize = true;
            this.C19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C19.Location = new System.Drawing.Point(473, 301);
            this.C19.Name = "C19";
            this.C19.Size = new System.Drawing.Size(138, 21);
            this.C19.Style = Sunny.UI.UIStyle.Custom;
            this.C19.TabIndex = 51;
            this.C19.Text = "医疗器械管理类别";
            this.C19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C19.Visible = false;
            // 
            // C18
            // 
            this.C18.AutoSize = true;
            this.C18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C18.Location = new System.Drawing.Point(180, 271);
            this.C18.Name = "C18";
            this.C18.Size = new System.Drawing.Size(113, 21);
            this.C18.Style = Sunny.UI.UIStyle.Custom;
            this.C18.TabIndex = 50;
            this.C18.Text = "注册/备案证号";
            this.C18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C17
            // 
            this.C17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C17.Location = new System.Drawing.Point(180, 361);
            this.C17.Name = "C17";
            this.C17.Size = new System.Drawing.Size(598, 68);
            this.C17.Style = Sunny.UI.UIStyle.Custom;
            this.C17.TabIndex = 49;
            this.C17.Text = "产品描述";
            this.C17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C16
            // 
            this.C16.AutoSize = true;
            this.C16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C16.Location = new System.Drawing.Point(180, 241);
            this.C16.Name = "C16";
            this.C16.Size = new System.Drawing.Size(74, 21);
            this.C16.Style = Sunny.UI.UIStyle.Custom;
            this.C16.TabIndex = 48;
            this.C16.Text = "分类编码";
            this.C16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C15
            // 
            this.C15.AutoSize = true;
            this.C15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C15.Location = new System.Drawing.Point(180, 211);
            this.C15.Name = "C15";
            this.C15.Size = new System.Drawing.Size(74, 21);
            this.C15.Style = Sunny.UI.UIStyle.Custom;
            this.C15.TabIndex = 47;
            this.C15.Text = "器械类别";
            this.C15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C14
            // 
            this.C14.AutoSize = true;
            this.C14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C14.Location = new System.Drawing.Point(180, 181);
            this.C14.Name = "C14";
            this.C14.Size = new System.Drawing.Size(74, 21);
            this.C14.Style = Sunny.UI.UIStyle.Custom;
            this.C14.TabIndex = 46;
            this.C14.Text = "产品类别";
            this.C14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C13
            // 
            this.C13.AutoSize = true;
            this.C13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C13.Location = new System.Drawing.Point(180, 151);
            this.C13.Name = "C13";
            this.C13.Size = new System.Drawing.Size(74, 21);
            this.C13.Style = Sunny.UI.UIStyle.Custom;
            this.C13.TabIndex = 45;
            this.C13.Text = "失效日期";
            this.C13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C12
            // 
            this.C12.AutoSize = true;
            this.C12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C12.Location = new System.Drawing.Point(180, 121);
            this.C12.Name = "C12";
            this.C12.Size = new System.Drawing.Size(74, 21);
            this.C12.Style = Sunny.UI.UIStyle.Custom;
            this.C12.TabIndex = 44;
            this.C12.Text = "生产日期";
            this.C12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C11
            // 
            this.C11.AutoSize = true;
            this.C11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C11.Location = new System.Drawing.Point(180, 91);
            this.C11.Name = "C11";
            this.C11.Size = new System.Drawing.Size(74, 21);
            this.C11.Style = Sunny.UI.UIStyle.Custom;
            this.C11.TabIndex = 43;
            this.C11.Text = "生产批号";
            this.C11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C10
            // 
            this.C10.AutoSize = true;
            this.C10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C10.Location = new System.Drawing.Point(180, 61);
            this.C10.Name = "C10";
            this.C10.Size = new System.Drawing.Size(74, 21);
            this.C10.Style = Sunny.UI.UIStyle.Custom;
            this.C10.TabIndex = 42;
            this.C10.Text = "规格型号";
            this.C10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C9
            // 
            this.C9.AutoSize = true;
            this.C9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C9.Location = new System.Drawing.Point(180, 31);
            this.C9.Name = "C9";
            this.C9.Size = new System.Drawing.Size(74, 21);
            this.C9.Style = Sunny.UI.UIStyle.Custom;
            this.C9.TabIndex = 41;
            this.C9.Text = "产品名称";
            this.C9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R21
            // 
            this.R21.AutoSize = true;
            this.R21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R21.Location = new System.Drawing.Point(20, 331);
            this.R21.Name = "R21";
            this.R21.Size = new System.Drawing.Size(138, 21);
            this.R21.Style = Sunny.UI.UIStyle.Custom;
            this.R21.TabIndex = 30;
            this.R21.Text = "统一社会信用代码";
            this.R21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R20
            // 
            this.R20.AutoSize = true;
            this.R20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R20.Location = new System.Drawing.Point(20, 301);
            this.R20.Name = "R20";
            this.R20.Size = new System.Drawing.Size(113, 21);
            this.R20.Style = Sunny.UI.UIStyle.Custom;
            this.R20.TabIndex = 29;
            this.R20.Text = "注册人/备案人";
            this.R20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R19
            // 
            this.R19.AutoSize = true;
            this.R19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R19.Location = new System.Drawing.Point(473, 271);
            this.R19.Name = "R19";
            this.R19.Size = new System.Drawing.Size(138, 21);
            this.R19.Style = Sunny.UI.UIStyle.Custom;
            this.R19.TabIndex = 28;
            this.R19.Text = "医疗器械管理类别";
            this.R19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R19.Visible = false;
            // 
            // R18
            // 
            this.R18.AutoSize = true;
            this.R18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R18.Location = new System.Drawing.Point(20, 271);
            this.R18.Name = "R18";
            this.R18.Size = new System.Drawing.Size(113, 21);
            this.R18.Style = Sunny.UI.UIStyle.Custom;
            this.R18.TabIndex = 27;
            this.R18.Text = "注册/备案证号";
            this.R18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R17
            // 
            this.R17.AutoSize = true;
            this.R17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R17.Location = new System.Drawing.Point(20, 361);
            this.R17.Name = "R17";
            this.R17.Size = new System.Drawing.Size(74, 21);
            this.R17.Style = Sunny.UI.UIStyle.Custom;
            this.R17.TabIndex = 26;
            this.R17.Text = "产品描述";
            this.R17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R16
            // 
            this.R16.AutoSize = true;
            this.R16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R16.Location = new System.Drawing.Point(20, 241);
            this.R16.Name = "R16";
            this.R16.Size = new System.Drawing.Size(74, 21);
            this.R16.Style = Sunny.UI.UIStyle.Custom;
            this.R16.TabIndex = 25;
            this.R16.Text = "分类编码";
            this.R16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R15
            // 
            this.R15.AutoSize = true;
            this.R15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R15.Location = new System.Drawing.Point(20, 211);
            this.R15.Name = "R15";
            this.R15.Size = new System.Drawing.Size(74, 21);
            this.R15.Style = Sunny.UI.UIStyle.Custom;
            this.R15.TabIndex = 24;
            this.R15.Text = "器械类别";
            this.R15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R14
            // 
            this.R14.AutoSize = true;
            this.R14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R14.Location = new System.Drawing.Point(20, 181);
            this.R14.Name = "R14";
            this.R14.Size = new System.Drawing.Size(74, 21);
            this.R14.Style = Sunny.UI.UIStyle.Custom;
            this.R14.TabIndex = 23;
            this.R14.Text = "产品类别";
            this.R14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R13
            // 
            this.R13.AutoSize = true;
            this.R13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R13.Location = new System.Drawing.Point(20, 151);
            this.R13.Name = "R13";
            this.R13.Size = new System.Drawing.Size(74, 21);
            this.R13.Style = Sunny.UI.UIStyle.Custom;
            this.R13.TabIndex = 22;
            this.R13.Text = "失效日期";
            this.R13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R12
            // 
            this.R12.AutoSize = true;
            this.R12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R12.Location = new System.Drawing.Point(20, 121);
            this.R12.Name = "R12";
            this.R12.Size = new System.Drawing.Size(74, 21);
            this.R12.Style = Sunny.UI.UIStyle.Custom;
            this.R12.TabIndex = 21;
            this.R12.Text = "生产日期";
            this.R12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R11
            // 
            this.R11.AutoSize = true;
            this.R11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R11.Location = new System.Drawing.Point(20, 91);
            this.R11.Name = "R11";
            this.R11.Size = new System.Drawing.Size(74, 21);
            this.R11.Style = Sunny.UI.UIStyle.Custom;
            this.R11.TabIndex = 20;
            this.R11.Text = "生产批号";
            this.R11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R10
            // 
            this.R10.AutoSize = true;
            this.R10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R10.Location = new System.Drawing.Point(20, 61);
            this.R10.Name = "R10";
            this.R10.Size = new System.Drawing.Size(74, 21);
            this.R10.Style = Sunny.UI.UIStyle.Custom;
            this.R10.TabIndex = 19;
            this.R10.Text = "规格型号";
            this.R10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R9
            // 
            this.R9.AutoSize = true;
            this.R9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R9.Location = new System.Drawing.Point(20, 31);
            this.R9.Name = "R9";
            this.R9.Size = new System.Drawing.Size(74, 21);
            this.R9.Style = Sunny.UI.UIStyle.Custom;
            this.R9.TabIndex = 18;
            this.R9.Text = "产品名称";
            this.R9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T3
            // 
            this.T3.AutoSize = true;
            this.T3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T3.Location = new System.Drawing.Point(20, 1);
            this.T3.Name = "T3";
            this.T3.Size = new System.Drawing.Size(74, 22);
            this.T3.Style = Sunny.UI.UIStyle.Custom;
            this.T3.TabIndex = 17;
            this.T3.Text = "产品信息";
            this.T3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C8
            // 
            this.C8.AutoSize = true;
            this.C8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C8.Location = new System.Drawing.Point(180, 152);
            this.C8.Name = "C8";
            this.C8.Size = new System.Drawing.Size(58, 21);
            this.C8.Style = Sunny.UI.UIStyle.Custom;
            this.C8.TabIndex = 39;
            this.C8.Text = "序列号";
            this.C8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C7
            // 
            this.C7.AutoSize = true;
            this.C7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C7.Location = new System.Drawing.Point(180, 122);
            this.C7.Name = "C7";
            this.C7.Size = new System.Drawing.Size(74, 21);
            this.C7.Style = Sunny.UI.UIStyle.Custom;
            this.C7.TabIndex = 38;
            this.C7.Text = "生产批号";
            this.C7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C6
            // 
            this.C6.AutoSize = true;
            this.C6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C6.Location = new System.Drawing.Point(180, 92);
            this.C6.Name = "C6";
            this.C6.Size = new System.Drawing.Size(74, 21);
            this.C6.Style = Sunny.UI.UIStyle.Custom;
            this.C6.TabIndex = 37;
            this.C6.Text = "失效日期";
            this.C6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C5
            // 
            this.C5.AutoSize = true;
            this.C5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C5.Location = new System.Drawing.Point(180, 62);
            this.C5.Name = "C5";
            this.C5.Size = new System.Drawing.Size(74, 21);
            this.C5.Style = Sunny.UI.UIStyle.Custom;
            this.C5.TabIndex = 36;
            this.C5.Text = "生产日期";
            this.C5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C4
            // 
            this.C4.AutoSize = true;
            this.C4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C4.Location = new System.Drawing.Point(180, 32);
            this.C4.Name = "C4";
            this.C4.Size = new System.Drawing.Size(74, 21);
            this.C4.Style = Sunny.UI.UIStyle.Custom;
            this.C4.TabIndex = 35;
            this.C4.Text = "产品标识";
            this.C4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C3
            // 
            this.C3.AutoSize = true;
            this.C3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C3.Location = new System.Drawing.Point(95, 73);
            this.C3.Name = "C3";
            this.C3.Size = new System.Drawing.Size(74, 21);
            this.C3.Style = Sunny.UI.UIStyle.Custom;
            this.C3.TabIndex = 33;
            this.C3.Text = "编码体系";
            this.C3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C2
            // 
            this.C2.AutoSize = true;
            this.C2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C2.Location = new System.Drawing.Point(95, 35);
            this.C2.Name = "C2";
            this.C2.Size = new System.Drawing.Size(42, 21);
            this.C2.Style = Sunny.UI.UIStyle.Custom;
            this.C2.TabIndex = 32;
            this.C2.Text = "码制";
            this.C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C1
            // 
            this.C1.AutoSize = true;
            this.C1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C1.Location = new System.Drawing.Point(95, 6);
            this.C1.Name = "C1";
            this.C1.Size = new System.Drawing.Size(55, 21);
            this.C1.Style = Sunny.UI.UIStyle.Custom;
            this.C1.TabIndex = 31;
            this.C1.Text = "UDI码";
            this.C1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R8
            // 
            this.R8.AutoSize = true;
            this.R8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R8.Location = new System.Drawing.Point(20, 152);
            this.R8.Name = "R8";
            this.R8.Size = new System.Drawing.Size(86, 21);
            this.R8.Style = Sunny.UI.UIStyle.Custom;
            this.R8.TabIndex = 16;
            this.R8.Text = "序列号(21)";
            this.R8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R7
            // 
            this.R7.AutoSize = true;
            this.R7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R7.Location = new System.Drawing.Point(20, 122);
            this.R7.Name = "R7";
            this.R7.Size = new System.Drawing.Size(102, 21);
            this.R7.Style = Sunny.UI.UIStyle.Custom;
            this.R7.TabIndex = 15;
            this.R7.Text = "生产批号(10)";
            this.R7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R6
            // 
            this.R6.AutoSize = true;
            this.R6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R6.Location = new System.Drawing.Point(20, 92);
            this.R6.Name = "R6";
            this.R6.Size = new System.Drawing.Size(102, 21);
            this.R6.Style = Sunny.UI.UIStyle.Custom;
            this.R6.TabIndex = 14;
            this.R6.Text = "失效日期(17)";
            this.R6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R5.Location = new System.Drawing.Point(20, 62);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(102, 21);
            this.R5.Style = Sunny.UI.UIStyle.Custom;
            this.R5.TabIndex = 13;
            this.R5.Text = "生产日期(11)";
            this.R5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R4.Location = new System.Drawing.Point(20, 32);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(102, 21);
            this.R4.Style = Sunny.UI.UIStyle.Custom;
            this.R4.TabIndex = 12;
            this.R4.Text = "产品标识(01)";
            this.R4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T2
            // 
            this.T2.AutoSize = true;
            this.T2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T2.Location = new System.Drawing.Point(20, 2);
            this.T2.Name = "T2";
            this.T2.Size = new System.Drawing.Size(104, 22);
            this.T2.Style = Sunny.UI.UIStyle.Custom;
            this.T2.TabIndex = 11;
            this.T2.Text = "UDI解析数据";
            this.T2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R3.Location = new System.Drawing.Point(24, 73);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(74, 21);
            this.R3.Style = Sunny.UI.UIStyle.Custom;
            this.R3.TabIndex = 10;
            this.R3.Text = "编码体系";
            this.R3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R2.Location = new System.Drawing.Point(24, 35);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(42, 21);
            this.R2.Style = Sunny.UI.UIStyle.Custom;
            this.R2.TabIndex = 9;
            this.R2.Text = "码制";
            this.R2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R1.Location = new System.Drawing.Point(24, 6);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(55, 21);
            this.R1.Style = Sunny.UI.UIStyle.Custom;
            this.R1.TabIndex = 8;
            this.R1.Text = "UDI码";
            this.R1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo1
            // 
            this.pnlUDIInfo1.Controls.Add(this.C38);
            this.pnlUDIInfo1.Controls.Add(this.C40);
            this.pnlUDIInfo1.Controls.Add(this.C39);
            this.pnlUDIInfo1.Controls.Add(this.R40);
            this.pnlUDIInfo1.Controls.Add(this.R39);
            this.pnlUDIInfo1.Controls.Add(this.R38);
            this.pnlUDIInfo1.Controls.Add(this.R49);
            this.pnlUDIInfo1.Controls.Add(this.R48);
            this.pnlUDIInfo1.Controls.Add(this.R47);
            this.pnlUDIInfo1.Controls.Add(this.R46);
            this.pnlUDIInfo1.Controls.Add(this.R45);
            this.pnlUDIInfo1.Controls.Add(this.R44);
            this.pnlUDIInfo1.Controls.Add(this.R43);
            this.pnlUDIInfo1.Controls.Add(this.R42);
            this.pnlUDIInfo1.Controls.Add(this.R41);
            this.pnlUDIInfo1.Controls.Add(this.C37);
            this.pnlUDIInfo1.Controls.Add(this.C36);
            this.pnlUDIInfo1.Controls.Add(this.C35);
            this.pnlUDIInfo1.Controls.Add(this.C34);
            this.pnlUDIInfo1.Controls.Add(this.C33);
            this.pnlUDIInfo1.Controls.Add(this.C32);
            this.pnlUDIInfo1.Controls.Add(this.R37);
            this.pnlUDIInfo1.Controls.Add(this.R36);
            this.pnlUDIInfo1.Controls.Add(this.R35);
            this.pnlUDIInfo1.Controls.Add(this.R34);
            this.pnlUDIInfo1.Controls.Add(this.R33);
            this.pnlUDIInfo1.Controls.Add(this.R32);
            this.pnlUDIInfo1.Controls.Add(this.labResult);
            this.pnlUDIInfo1.Controls.Add(this.C31);
            this.pnlUDIInfo1.Controls.Add(this.uiLabel2);
            this.pnlUDIInfo1.Controls.Add(this.uiLabel1);
            this.pnlUDIInfo1.Controls.Add(this.C30);
            this.pnlUDIInfo1.Controls.Add(this.C2);
            this.pnlUDIInfo1.Controls.Add(this.R1);
            this.pnlUDIInfo1.Controls.Add(this.R30);
            this.pnlUDIInfo1.Controls.Add(this.R2);
            this.pnlUDIInfo1.Controls.Add(this.R3);
            this.pnlUDIInfo1.Controls.Add(this.C1);
            this.pnlUDIInfo1.Controls.Add(this.C3);
            this.pnlUDIInfo1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo1.Location = new System.Drawing.Point(456, 46);
            this.pnlUDIInfo1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo1.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo1.Name = "pnlUDIInfo1";
            this.pnlUDIInfo1.Radius = 30;
            this.pnlUDIInfo1.Size = new System.Drawing.Size(801, 249);
            this.pnlUDIInfo1.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo1.TabIndex = 372;
            this.pnlUDIInfo1.Text = null;
            this.pnlUDIInfo1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C38
            // 
            this.C38.BackColor = System.Drawing.Color.Transparent;
            this.C38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C38.Location = new System.Drawing.Point(463, 176);
            this.C38.Name = "C38";
            this.C38.Size = new System.Drawing.Size(29, 23);
            this.C38.Style = Sunny.UI.UIStyle.Custom;
            this.C38.TabIndex = 89;
            this.C38.Text = "A";
            this.C38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C38.Visible = false;
            // 
            // C40
            // 
            this.C40.BackColor = System.Drawing.Color.Transparent;
            this.C40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C40.Location = new System.Drawing.Point(463, 225);
            this.C40.Name = "C40";
            this.C40.Size = new System.Drawing.Size(29, 23);
            this.C40.Style = Sunny.UI.UIStyle.Custom;
            this.C40.TabIndex = 88;
            this.C40.Text = "A";
            this.C40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C40.Visible = false;
            // 
            // C39
            // 
            this.C39.BackColor = System.Drawing.Color.Transparent;
            this.C39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C39.Location = new System.Drawing.Point(463, 201);
            this.C39.Name = "C39";
            this.C39.Size = new System.Drawing.Size(29, 23);
            this.C39.Style = Sunny.UI.UIStyle.Custom;
            this.C39.TabIndex = 87;
            this.C39.Text = "A";
            this.C39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C39.Visible = false;
            // 
            // R40
            // 
            this.R40.BackColor = System.Drawing.Color.Transparent;
            this.R40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R40.Location = new System.Drawing.Point(314, 225);
            this.R40.Name = "R40";
            this.R40.Size = new System.Drawing.Size(143, 23);
            this.R40.Style = Sunny.UI.UIStyle.Custom;
            this.R40.TabIndex = 86;
            this.R40.Text = "9.";
            this.R40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R40.Visible = false;
            // 
            // R39
            // 
            this.R39.BackColor = System.Drawing.Color.Transparent;
            this.R39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R39.Location = new System.Drawing.Point(314, 201);
            this.R39.Name = "R39";
            this.R39.Size = new System.Drawing.Size(143, 23);
            this.R39.Style = Sunny.UI.UIStyle.Custom;
            this.R39.TabIndex = 85;
            this.R39.Text = "8.";
            this.R39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R39.Visible = false;
            // 
            // R38
            // 
            this.R38.BackColor = System.Drawing.Color.Transparent;
            this.R38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R38.Location = new System.Drawing.Point(314, 177);
            this.R38.Name = "R38";
            this.R38.Size = new System.Drawing.Size(143, 23);
            this.R38.Style = Sunny.UI.UIStyle.Custom;
            this.R38.TabIndex = 84;
            this.R38.Text = "7.";
            this.R38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R38.Visible = false;
            // 
            // R49
            // 
            this.R49.BackColor = System.Drawing.Color.Transparent;
            this.R49.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R49.Location = new System.Drawing.Point(500, 225);
            this.R49.Name = "R49";
            this.R49.Size = new System.Drawing.Size(296, 23);
            this.R49.Style = Sunny.UI.UIStyle.Custom;
            this.R49.TabIndex = 83;
            this.R49.Text = "9.";
            this.R49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R49.Visible = false;
            // 
            // R48
            // 
            this.R48.BackColor = System.Drawing.Color.Transparent;
            this.R48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R48.Location = new System.Drawing.Point(500, 201);
            this.R48.Name = "R48";
            this.R48.Size = new System.Drawing.Size(296, 23);
            this.R48.Style = Sunny.UI.UIStyle.Custom;
            this.R48.TabIndex = 82;
            this.R48.Text = "8.";
            this.R48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R48.Visible = false;
            // 
            // R47
            // 
            this.R47.BackColor = System.Drawing.Color.Transparent;
            this.R47.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R47.Location = new System.Drawing.Point(500, 177);
            this.R47.Name = "R47";
            this.R47.Size = new System.Drawing.Size(296, 23);
            this.R47.Style = Sunny.UI.UIStyle.Custom;
            this.R47.TabIndex = 81;
            this.R47.Text = "7.";
            this.R47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R47.Visible = false;
            // 
            // R46
            // 
            this.R46.BackColor = System.Drawing.Color.Transparent;
            this.R46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R46.Location = new System.Drawing.Point(500, 153);
            this.R46.Name = "R46";
            this.R46.Size = new System.Drawing.Size(296, 23);
            this.R46.Style = Sunny.UI.UIStyle.Custom;
            this.R46.TabIndex = 80;
            this.R46.Text = "6.";
            this.R46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R46.Visible = false;
            // 
            // R45
            // 
            this.R45.BackColor = System.Drawing.Color.Transparent;
            this.R45.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R45.Location = new System.Drawing.Point(500, 129);
            this.R45.Name = "R45";
            this.R45.Size = new System.Drawing.Size(296, 23);
            this.R45.Style = Sunny.UI.UIStyle.Custom;
            this.R45.TabIndex = 79;
            this.R45.Text = "5.";
            this.R45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R45.Visible = false;
            // 
            // R44
            // 
            this.R44.BackColor = System.Drawing.Color.Transparent;
            this.R44.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R44.Location = new System.Drawing.Point(500, 105);
            this.R44.Name = "R44";
            this.R44.Size = new System.Drawing.Size(296, 23);
            this.R44.Style = Sunny.UI.UIStyle.Custom;
            this.R44.TabIndex = 78;
            this.R44.Text = "4.";
            this.R44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R44.Visible = false;
            // 
            // R43
            // 
            this.R43.BackColor = System.Drawing.Color.Transparent;
            this.R43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R43.Location = new System.Drawing.Point(500, 81);
            this.R43.Name = "R43";
            this.R43.Size = new System.Drawing.Size(296, 23);
            this.R43.Style = Sunny.UI.UIStyle.Custom;
            this.R43.TabIndex = 77;
            this.R43.Text = "3.";
            this.R43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R43.Visible = false;
            // 
            // R42
            // 
            this.R42.BackColor = System.Drawing.Color.Transparent;
            this.R42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R42.Location = new System.Drawing.Point(500, 57);
            this.R42.Name = "R42";
            this.R42.Size = new System.Drawing.Size(296, 23);
            this.R42.Style = Sunny.UI.UIStyle.Custom;
            this.R42.TabIndex = 76;
            this.R42.Text = "2.";
            this.R42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R42.Visible = false;
            // 
            // R41
            // 
            this.R41.BackColor = System.Drawing.Color.Transparent;
            this.R41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R41.Location = new System.Drawing.Point(500, 33);
            this.R41.Name = "R41";
            this.R41.Size = new System.Drawing.Size(296, 23);
            this.R41.Style = Sunny.UI.UIStyle.Custom;
            this.R41.TabIndex = 75;
            this.R41.Text = "1.";
            this.R41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R41.Visible = false;
            // 
            // C37
            // 
            this.C37.BackColor = System.Drawing.Color.Transparent;
            this.C37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C37.Location = new System.Drawing.Point(463, 153);
            this.C37.Name = "C37";
            this.C37.Size = new System.Drawing.Size(29, 23);
            this.C37.Style = Sunny.UI.UIStyle.Custom;
            this.C37.TabIndex = 72;
            this.C37.Text = "A";
            this.C37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C37.Visible = false;
            // 
            // C36
            // 
            this.C36.BackColor = System.Drawing.Color.Transparent;
            this.C36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C36.Location = new System.Drawing.Point(463, 129);
            this.C36.Name = "C36";
            this.C36.Size = new System.Drawing.Size(29, 23);
            this.C36.Style = Sunny.UI.UIStyle.Custom;
            this.C36.TabIndex = 74;
            this.C36.Text = "A";
            this.C36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C36.Visible = false;
            // 
            // C35
            // 
            this.C35.BackColor = System.Drawing.Color.Transparent;
            this.C35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C35.Location = new System.Drawing.Point(463, 105);
            this.C35.Name = "C35";
            this.C35.Size = new System.Drawing.Size(29, 23);
            this.C35.Style = Sunny.UI.UIStyle.Custom;
            this.C35.TabIndex = 70;
            this.C35.Text = "A";
            this.C35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C35.Visible = false;
            // 
            // C34
            // 
            this.C34.BackColor = System.Drawing.Color.Transparent;
            this.C34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C34.Location = new System.Drawing.Point(463, 81);
            this.C34.Name = "C34";
            this.C34.Size = new System.Drawing.Size(29, 23);
            this.C34.Style = Sunny.UI.UIStyle.Custom;
            this.C34.TabIndex = 68;
            this.C34.Text = "A";
            this.C34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C34.Visible = false;
            // 
            // C33
            // 
            this.C33.BackColor = System.Drawing.Color.Transparent;
            this.C33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C33.Location = new System.Drawing.Point(463, 57);
            this.C33.Name = "C33";
            this.C33.Size = new System.Drawing.Size(29, 23);
            this.C33.Style = Sunny.UI.UIStyle.Custom;
            this.C33.TabIndex = 66;
            this.C33.Text = "A";
            this.C33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C33.Visible = false;
            // 
            // C32
            // 
            this.C32.BackColor = System.Drawing.Color.Transparent;
            this.C32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C32.Location = new System.Drawing.Point(463, 33);
            this.C32.Name = "C32";
            this.C32.Size = new System.Drawing.Size(29, 23);
            this.C32.Style = Sunny.UI.UIStyle.Custom;
            this.C32.TabIndex = 64;
            this.C32.Text = "A";
            this.C32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C32.Visible = false;
            // 
            // R37
            // 
            this.R37.BackColor = System.Drawing.Color.Transparent;
            this.R37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R37.Location = new System.Drawing.Point(314, 153);
            this.R37.Name = "R37";
            this.R37.Size = new System.Drawing.Size(143, 23);
            this.R37.Style = Sunny.UI.UIStyle.Custom;
            this.R37.TabIndex = 73;
            this.R37.Text = "6.网格不均匀性:";
            this.R37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R37.Visible = false;
            // 
            // R36
            // 
            this.R36.BackColor = System.Drawing.Color.Transparent;
            this.R36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R36.Location = new System.Drawing.Point(314, 129);
            this.R36.Name = "R36";
            this.R36.Size = new System.Drawing.Size(143, 23);
            this.R36.Style = Sunny.UI.UIStyle.Custom;
            this.R36.TabIndex = 71;
            this.R36.Text = "5.轴项不均匀性:";
            this.R36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R36.Visible = false;
            // 
            // R35
            // 
            this.R35.BackColor = System.Drawing.Color.Transparent;
            this.R35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R35.Location = new System.Drawing.Point(314, 105);
            this.R35.Name = "R35";
            this.R35.Size = new System.Drawing.Size(143, 23);
            this.R35.Style = Sunny.UI.UIStyle.Custom;
            this.R35.TabIndex = 69;
            this.R35.Text = "4.固定模式损坏:";
            this.R35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R35.Visible = false;
            // 
            // R34
            // 
            this.R34.BackColor = System.Drawing.Color.Transparent;
            this.R34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R34.Location = new System.Drawing.Point(314, 81);
            this.R34.Name = "R34";
            this.R34.Size = new System.Drawing.Size(143, 23);
            this.R34.Style = Sunny.UI.UIStyle.Custom;
            this.R34.TabIndex = 67;
            this.R34.Text = "3.调制:";
            this.R34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R34.Visible = false;
            // 
            // R33
            // 
            this.R33.BackColor = System.Drawing.Color.Transparent;
            this.R33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R33.Location = new System.Drawing.Point(314, 57);
            this.R33.Name = "R33";
            this.R33.Size = new System.Drawing.Size(143, 23);
            this.R33.Style = Sunny.UI.UIStyle.Custom;
            this.R33.TabIndex = 65;
            this.R33.Text = "2.对比度:";
            this.R33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R33.Visible = false;
            // 
            // R32
            // 
            this.R32.BackColor = System.Drawing.Color.Transparent;
            this.R32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R32.Location = new System.Drawing.Point(314, 33);
            this.R32.Name = "R32";
            this.R32.Size = new System.Drawing.Size(143, 23);
            this.R32.Style = Sunny.UI.UIStyle.Custom;
            this.R32.TabIndex = 63;
            this.R32.Text = "1.质量评分:";
            this.R32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R32.Visible = false;
            // 
            // labResult
            // 
            this.labResult.BackColor = System.Drawing.Color.Transparent;
            this.labResult.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labResult.Location = new System.Drawing.Point(111, 180);
            this.labResult.Name = "labResult";
            this.labResult.Size = new System.Drawing.Size(100, 23);
            this.labResult.Style = Sunny.UI.UIStyle.Custom;
            this.labResult.TabIndex = 60;
            this.labResult.Text = "A";
            this.labResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C31
            // 
            this.C31.BackColor = System.Drawing.Color.Transparent;
            this.C31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C31.Location = new System.Drawing.Point(96, 107);
            this.C31.Name = "C31";
            this.C31.Size = new System.Drawing.Size(232, 23);
            this.C31.Style = Sunny.UI.UIStyle.Custom;
            this.C31.TabIndex = 62;
            this.C31.Text = "198~202*198~202 范围内";
            this.C31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel2
            // 
            this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(24, 180);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(81, 23);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel2.TabIndex = 59;
            this.uiLabel2.Text = "综合结果";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(24, 107);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(74, 23);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.TabIndex = 61;
            this.uiLabel1.Text = "规定尺寸";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C30
            // 
            this.C30.AutoSize = true;
            this.C30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C30.Location = new System.Drawing.Point(95, 144);
            this.C30.Name = "C30";
            this.C30.Size = new System.Drawing.Size(172, 21);
            this.C30.Style = Sunny.UI.UIStyle.Custom;
            this.C30.TabIndex = 58;
            this.C30.Text = "200*200 符合质量要求";
            this.C30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R30
            // 
            this.R30.AutoSize = true;
            this.R30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R30.Location = new System.Drawing.Point(24, 144);
            this.R30.Name = "R30";
            this.R30.Size = new System.Drawing.Size(74, 21);
            this.R30.Style = Sunny.UI.UIStyle.Custom;
            this.R30.TabIndex = 55;
            this.R30.Text = "实际尺寸";
            this.R30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R29
            // 
            this.R29.AutoSize = true;
            this.R29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R29.Location = new System.Drawing.Point(1167, 19);
            this.R29.Name = "R29";
            this.R29.Size = new System.Drawing.Size(42, 21);
            this.R29.Style = Sunny.UI.UIStyle.Custom;
            this.R29.TabIndex = 54;
            this.R29.Text = "等级";
            this.R29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R29.Visible = false;
            // 
            // C29
            // 
            this.C29.AutoSize = true;
            this.C29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C29.Location = new System.Drawing.Point(1215, 19);
            this.C29.Name = "C29";
            this.C29.Size = new System.Drawing.Size(42, 21);
            this.C29.Style = Sunny.UI.UIStyle.Custom;
            this.C29.TabIndex = 57;
            this.C29.Text = "等级";
            this.C29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C29.Visible = false;
            // 
            // pnlUDIInfo2
            // 
            this.pnlUDIInfo2.Controls.Add(this.C28);
            this.pnlUDIInfo2.Controls.Add(this.R28);
            this.pnlUDIInfo2.Controls.Add(this.C27);
            this.pnlUDIInfo2.Controls.Add(this.R27);
            this.pnlUDIInfo2.Controls.Add(this.C26);
            this.pnlUDIInfo2.Controls.Add(this.R26);
            this.pnlUDIInfo2.Controls.Add(this.C25);
            this.pnlUDIInfo2.Controls.Add(this.R25);
            this.pnlUDIInfo2.Controls.Add(this.T2);
            this.pnlUDIInfo2.Controls.Add(this.R4);
            this.pnlUDIInfo2.Controls.Add(this.R5);
            this.pnlUDIInfo2.Controls.Add(this.R6);
            this.pnlUDIInfo2.Controls.Add(this.R7);
            this.pnlUDIInfo2.Controls.Add(this.R8);
            this.pnlUDIInfo2.Controls.Add(this.C4);
            this.pnlUDIInfo2.Controls.Add(this.C5);
            this.pnlUDIInfo2.Controls.Add(this.C6);
            this.pnlUDIInfo2.Controls.Add(this.C7);
            this.pnlUDIInfo2.Controls.Add(this.C8);
            this.pnlUDIInfo2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo2.Location = new System.Drawing.Point(456, 301);
            this.pnlUDIInfo2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo2.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo2.Name = "pnlUDIInfo2";
            this.pnlUDIInfo2.Radius = 30;
            this.pnlUDIInfo2.Size = new System.Drawing.Size(801, 182);
            this.pnlUDIInfo2.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo2.TabIndex = 373;
            this.pnlUDIInfo2.Text = null;
            this.pnlUDIInfo2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C28
            // 
            this.C28.AutoSize = true;
            this.C28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C28.Location = new System.Drawing.Point(496, 152);
            this.C28.Name = "C28";
            this.C28.Size = new System.Drawing.Size(106, 21);
            this.C28.Style = Sunny.UI.UIStyle.Custom;
            this.C28.TabIndex = 55;
            this.C28.Text = "公司内部信息";
            this.C28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C28.Visible = false;
            // 
            // R28
            // 
            this.R28.AutoSize = true;
            this.R28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R28.Location = new System.Drawing.Point(350, 152);
            this.R28.Name = "R28";
            this.R28.Size = new System.Drawing.Size(134, 21);
            this.R28.Style = Sunny.UI.UIStyle.Custom;
            this.R28.TabIndex = 54;
            this.R28.Text = "公司内部信息(92)";
            this.R28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R28.Visible = false;
            // 
            // C27
            // 
            this.C27.AutoSize = true;
            this.C27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C27.Location = new System.Drawing.Point(496, 122);
            this.C27.Name = "C27";
            this.C27.Size = new System.Drawing.Size(106, 21);
            this.C27.Style = Sunny.UI.UIStyle.Custom;
            this.C27.TabIndex = 53;
            this.C27.Text = "公司内部信息";
            this.C27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C27.Visible = false;
            // 
            // R27
            // 
            this.R27.AutoSize = true;
            this.R27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R27.Location = new System.Drawing.Point(350, 122);
            this.R27.Name = "R27";
            this.R27.Size = new System.Drawing.Size(134, 21);
            this.R27.Style = Sunny.UI.UIStyle.Custom;
            this.R27.TabIndex = 52;
            this.R27.Text = "公司内部信息(91)";
            this.R27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R27.Visible = false;
            // 
            // C26
            // 
            this.C26.AutoSize = true;
            this.C26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C26.Location = new System.Drawing.Point(496, 92);
            this.C26.Name = "C26";
            this.C26.Size = new System.Drawing.Size(90, 21);
            this.C26.Style = Sunny.UI.UIStyle.Custom;
            this.C26.TabIndex = 51;
            this.C26.Text = "软件版本号";
            this.C26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C26.Visible = false;
            // 
            // R26
            // 
            this.R26.AutoSize = true;
            this.R26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R26.Location = new System.Drawing.Point(350, 92);
            this.R26.Name = "R26";
            this.R26.Size = new System.Drawing.Size(136, 21);
            this.R26.Style = Sunny.UI.UIStyle.Custom;
            this.R26.TabIndex = 50;
            this.R26.Text = "软件版本号(8012)";
            this.R26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R26.Visible = false;
            // 
            // C25
            // 
            this.C25.AutoSize = true;
            this.C25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C25.Location = new System.Drawing.Point(496, 62);
            this.C25.Name = "C25";
            this.C25.Size = new System.Drawing.Size(74, 21);
            this.C25.Style = Sunny.UI.UIStyle.Custom;
            this.C25.TabIndex = 49;
            this.C25.Text = "项目数量";
            this.C25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C25.Visible = false;
            // 
            // R25
            // 
            this.R25.AutoSize = true;
            this.R25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R25.Location = new System.Drawing.Point(350, 62);
            this.R25.Name = "R25";
            this.R25.Size = new System.Drawing.Size(102, 21);
            this.R25.Style = Sunny.UI.UIStyle.Custom;
            this.R25.TabIndex = 48;
            this.R25.Text = "项目数量(30)";
            this.R25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R25.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(1605, 16);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.Style = Sunny.UI.UIStyle.Custom;
            this.btnClose.Symbol = 61453;
            this.btnClose.TabIndex = 374;
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // T0
            // 
            this.T0.AutoSize = true;
            this.T0.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.T0.ForeColor = System.Drawing.Color.White;
            this.T0.Location = new System.Drawing.Point(461, 19);
            this.T0.Name = "T0";
            this.T0.Size = new System.Drawing.Size(88, 27);
            this.T0.Style = Sunny.UI.UIStyle.Custom;
            this.T0.TabIndex = 375;
            this.T0.Text = "UDI信息";
            this.T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.login);
            this.uiPanel1.Controls.Add(this.相机返回格式配置);
            this.uiPanel1.Controls.Add(this.查询生产单);
            this.uiPanel1.Controls.Add(this.尺寸设置);
            this.uiPanel1.Controls.Add(this.打开相机);
            this.uiPanel1.Controls.Add(this.相机配置);
            this.uiPanel1.Controls.Add(this.TCP客户端配置);
            this.uiPanel1.Controls.Add(this.btnOpenNetPort);
            this.uiPanel1.Controls.Add(this.numScan);
            this.uiPanel1.Controls.Add(this.S6);
            this.uiPanel1.Controls.Add(this.txtTest);
            this.uiPanel1.Controls.Add(this.btnSS4);
            this.uiPanel1.Controls.Add(this.SS4);
            this.uiPanel1.Controls.Add(this.SS3);
            this.uiPanel1.Controls.Add(this.S4);
            this.uiPanel1.Controls.Add(this.S3);
            this.uiPanel1.Controls.Add(this.numTotal);
            this.uiPanel1.Controls.Add(this.numPercent);
            this.uiPanel1.Controls.Add(this.T5);
            this.uiPanel1.Controls.Add(this.S2);
            this.uiPanel1.Controls.Add(this.S1);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(20, 20);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Radius = 30;
            this.uiPanel1.Size = new System.Drawing.Size(430, 320);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.TabIndex = 376;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // login
            // 
            this.login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.login.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.login.Location = new System.Drawing.Point(170, 4);
            this.login.MinimumSize = new System.Drawing.Size(1, 1);
            this.login.Name = "login";
            this.login.Size = new System.Drawing.Size(120, 38);
            this.login.Style = Sunny.UI.UIStyle.Custom;
            this.login.TabIndex = 426;
            this.login.Text = "登录";
            this.login.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.login.Click += new System.EventHandler(this.login_Click);
            // 
            // 相机返回格式配置
            // 
            this.相机返回格式配置.Cursor = System.Windows.Forms.Cursors.Hand;
            this.相机返回格式配置.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.相机返回格式配置.Location = new System.Drawing.Point(170, 281);
            this.相机返回格式配置.MinimumSize = new System.Drawing.Size(1, 1);
            this.相机返回格式配置.Name = "相机返回格式配置";
            this.相机返回格式配置.Size = new System.Drawing.Size(257, 35);
            this.相机返回格式配置.Style = Sunny.UI.UIStyle.Custom;
            this.相机返回格式配置.TabIndex = 425;
            this.相机返回格式配置.Text = "相机返回格式配置";
            this.相机返回格式配置.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.相机返回格式配置.Click += new System.EventHandler(this.相机返回格式配置_Click);
            // 
            // 查询生产单
            // 
            this.查询生产单.Cursor = System.Windows.Forms.Cursors.Hand;
            this.查询生产单.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.查询生产单.Location = new System.Drawing.Point(360, 129);
            this.查询生产单.MinimumSize = new System.Drawing.Size(1, 1);
            this.查询生产单.Name = "查询生产单";
            this.查询生产单.Size = new System.Drawing.Size(67, 35);
            this.查询生产单.Style = Sunny.UI.UIStyle.Custom;
            this.查询生产单.Symbol = 61442;
            this.查询生产单.TabIndex = 424;
            this.查询生产单.Text = "查询";
            this.查询生产单.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.查询生产单.Visible = false;
            this.查询生产单.Click += new System.EventHandler(this.查询生产单_Click);
            // 
            // 尺寸设置
            // 
            this.尺寸设置.Cursor = System.Windows.Forms.Cursors.Hand;
            this.尺寸设置.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.尺寸设置.Location = new System.Drawing.Point(24, 281);
            this.尺寸设置.MinimumSize = new System.Drawing.Size(1, 1);
            this.尺寸设置.Name = "尺寸设置";
            this.尺寸设置.Size = new System.Drawing.Size(120, 35);
            this.尺寸设置.Style = Sunny.UI.UIStyle.Custom;
            this.尺寸设置.TabIndex = 423;
            this.尺寸设置.Text = "尺寸设置";
            this.尺寸设置.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.尺寸设置.Click += new System.EventHandler(this.尺寸设置_Click);
            // 
            // 打开相机
            // 
            this.打开相机.Cursor = System.Windows.Forms.Cursors.Hand;
            this.打开相机.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.打开相机.Location = new System.Drawing.Point(170, 240);
            this.打开相机.MinimumSize = new System.Drawing.Size(1, 1);
            this.打开相机.Name = "打开相机";
            this.打开相机.Size = new System.Drawing.Size(120, 35);
            this.打开相机.Style = Sunny.UI.UIStyle.Custom;
            this.打开相机.TabIndex = 422;
            this.打开相机.Text = "打开相机";
            this.打开相机.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.打开相机.Click += new System.EventHandler(this.打开相机_Click);
            // 
            // 相机配置
            // 
            this.相机配置.Cursor = System.Windows.Forms.Cursors.Hand;
            this.相机配置.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.相机配置.Location = new System.Drawing.Point(24, 240);
            this.相机配置.MinimumSize = new System.Drawing.Size(1, 1);
            this.相机配置.Name = "相机配置";
            this.相机配置.Size = new System.Drawing.Size(120, 35);
            this.相机配置.Style = Sunny.UI.UIStyle.Custom;
            this.相机配置.TabIndex = 421;
            this.相机配置.Text = "相机配置";
            this.相机配置.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.相机配置.Click += new System.EventHandler(this.相机配置_Click);
            // 
            // TCP客户端配置
            // 
            this.TCP客户端配置.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TCP客户端配置.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TCP客户端配置.Location = new System.Drawing.Point(311, 209);
            this.TCP客户端配置.MinimumSize = new System.Drawing.Size(1, 1);
            this.TCP客户端配置.Name = "TCP客户端配置";
            this.TCP客户端配置.Size = new System.Drawing.Size(119, 30);
            this.TCP客户端配置.Style = Sunny.UI.UIStyle.Custom;
            this.TCP客户端配置.TabIndex = 420;
            this.TCP客户端配置.Text = "TCP客户端配置";
            this.TCP客户端配置.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TCP客户端配置.Click += new System.EventHandler(this.TCP客户端配置_Click);
            // 
            // btnOpenNetPort
            // 
            this.btnOpenNetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenNetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenNetPort.Location = new System.Drawing.Point(311, 240);
            this.btnOpenNetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOpenNetPort.Name = "btnOpenNetPort";
            this.btnOpenNetPort.Size = new System.Drawing.Size(116, 35);
            this.btnOpenNetPort.Style = Sunny.UI.UIStyle.Custom;
            this.btnOpenNetPort.Symbol = 62059;
            this.btnOpenNetPort.TabIndex = 419;
            this.btnOpenNetPort.Text = "启用";
            this.btnOpenNetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenNetPort.Click += new System.EventHandler(this.btnOpenNetPort_Click);
            // 
            // numScan
            // 
            this.numScan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numScan.Location = new System.Drawing.Point(170, 209);
            this.numScan.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numScan.MinimumSize = new System.Drawing.Size(100, 0);
            this.numScan.Name = "numScan";
            this.numScan.ShowText = false;
            this.numScan.Size = new System.Drawing.Size(120, 30);
            this.numScan.Style = Sunny.UI.UIStyle.Custom;
            this.numScan.TabIndex = 36;
            this.numScan.Text = "uiIntegerUpDown2";
            this.numScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.numScan.Value = 1;
            // 
            // S6
            // 
            this.S6.AutoSize = true;
            this.S6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S6.Location = new System.Drawing.Point(20, 209);
            this.S6.Name = "S6";
            this.S6.Size = new System.Drawing.Size(106, 21);
            this.S6.Style = Sunny.UI.UIStyle.Custom;
            this.S6.TabIndex = 416;
            this.S6.Text = "单次扫码数量";
            this.S6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTest
            // 
            this.txtTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtTest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTest.Location = new System.Drawing.Point(311, 50);
            this.txtTest.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtTest.Name = "txtTest";
            this.txtTest.Size = new System.Drawing.Size(108, 60);
            this.txtTest.Style = Sunny.UI.UIStyle.Custom;
            this.txtTest.Symbol = 61546;
            this.txtTest.TabIndex = 412;
            this.txtTest.Text = "演示数据";
            this.txtTest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTest.Click += new System.EventHandler(this.txtTest_Click);
            // 
            // btnSS4
            // 
            this.btnSS4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSS4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSS4.Location = new System.Drawing.Point(360, 170);
            this.btnSS4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSS4.Name = "btnSS4";
            this.btnSS4.Size = new System.Drawing.Size(30, 30);
            this.btnSS4.Style = Sunny.UI.UIStyle.Custom;
            this.btnSS4.Symbol = 61442;
            this.btnSS4.TabIndex = 411;
            this.btnSS4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSS4.Visible = false;
            this.btnSS4.Click += new System.EventHandler(this.btnSS4_Click);
            // 
            // SS4
            // 
            this.SS4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SS4.Enabled = false;
            this.SS4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SS4.Location = new System.Drawing.Point(170, 170);
            this.SS4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SS4.MinimumSize = new System.Drawing.Size(1, 16);
            this.SS4.Name = "SS4";
            this.SS4.ShowText = false;
            this.SS4.Size = new System.Drawing.Size(180, 30);
            this.SS4.Style = Sunny.UI.UIStyle.Custom;
            this.SS4.TabIndex = 372;
            this.SS4.TabStop = false;
            this.SS4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.SS4.Watermark = "";
            // 
            // SS3
            // 
            this.SS3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SS3.Enabled = false;
            this.SS3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SS3.Location = new System.Drawing.Point(170, 130);
            this.SS3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SS3.MinimumSize = new System.Drawing.Size(1, 16);
            this.SS3.Name = "SS3";
            this.SS3.ShowText = false;
            this.SS3.Size = new System.Drawing.Size(180, 30);
            this.SS3.Style = Sunny.UI.UIStyle.Custom;
            this.SS3.TabIndex = 371;
            this.SS3.TabStop = false;
            this.SS3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.SS3.Watermark = "";
            // 
            // S4
            // 
            this.S4.AutoSize = true;
            this.S4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S4.Location = new System.Drawing.Point(20, 170);
            this.S4.Name = "S4";
            this.S4.Size = new System.Drawing.Size(76, 22);
            this.S4.Style = Sunny.UI.UIStyle.Custom;
            this.S4.TabIndex = 37;
            this.S4.Text = "生产单DI";
            this.S4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // S3
            // 
            this.S3.AutoSize = true;
            this.S3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S3.Location = new System.Drawing.Point(20, 130);
            this.S3.Name = "S3";
            this.S3.Size = new System.Drawing.Size(74, 21);
            this.S3.Style = Sunny.UI.UIStyle.Custom;
            this.S3.TabIndex = 36;
            this.S3.Text = "生产单号";
            this.S3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTotal
            // 
            this.numTotal.Enabled = false;
            this.numTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numTotal.Location = new System.Drawing.Point(170, 50);
            this.numTotal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numTotal.MinimumSize = new System.Drawing.Size(100, 0);
            this.numTotal.Name = "numTotal";
            this.numTotal.ShowText = false;
            this.numTotal.Size = new System.Drawing.Size(120, 30);
            this.numTotal.Style = Sunny.UI.UIStyle.Custom;
            this.numTotal.TabIndex = 35;
            this.numTotal.Text = "uiIntegerUpDown2";
            this.numTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numPercent
            // 
            this.numPercent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numPercent.Location = new System.Drawing.Point(170, 90);
            this.numPercent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numPercent.MinimumSize = new System.Drawing.Size(100, 0);
            this.numPercent.Name = "numPercent";
            this.numPercent.ShowText = false;
            this.numPercent.Size = new System.Drawing.Size(120, 30);
            this.numPercent.Style = Sunny.UI.UIStyle.Custom;
            this.numPercent.TabIndex = 34;
            this.numPercent.Text = "uiIntegerUpDown1";
            this.numPercent.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T5
            // 
            this.T5.AutoSize = true;
            this.T5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T5.Location = new System.Drawing.Point(20, 20);
            this.T5.Name = "T5";
            this.T5.Size = new System.Drawing.Size(74, 22);
            this.T5.Style = Sunny.UI.UIStyle.Custom;
            this.T5.TabIndex = 12;
            this.T5.Text = "检验设定";
            this.T5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // S2
            // 
            this.S2.AutoSize = true;
            this.S2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S2.Location = new System.Drawing.Point(20, 90);
            this.S2.Name = "S2";
            this.S2.Size = new System.Drawing.Size(121, 22);
            this.S2.Style = Sunny.UI.UIStyle.Custom;
            this.S2.TabIndex = 8;
            this.S2.Text = "计划抽检比例%";
            this.S2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // S1
            // 
            this.S1.AutoSize = true;
            this.S1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S1.Location = new System.Drawing.Point(20, 50);
            this.S1.Name = "S1";
            this.S1.Size = new System.Drawing.Size(106, 22);
            this.S1.Style = Sunny.UI.UIStyle.Custom;
            this.S1.TabIndex = 9;
            this.S1.Text = "本批次总产量";
            this.S1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCP客户端连接
            // 
            this.TCP客户端连接.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TCP客户端连接.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TCP客户端连接.Location = new System.Drawing.Point(1107, 16);
            this.TCP客户端连接.MinimumSize = new System.Drawing.Size(1, 1);
            this.TCP客户端连接.Name = "TCP客户端连接";
            this.TCP客户端连接.Size = new System.Drawing.Size(54, 27);
            this.TCP客户端连接.Style = Sunny.UI.UIStyle.Custom;
            this.TCP客户端连接.TabIndex = 421;
            this.TCP客户端连接.Text = "TCP客户端连接";
            this.TCP客户端连接.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TCP客户端连接.Visible = false;
            this.TCP客户端连接.Click += new System.EventHandler(this.TCP客户端连接_Click);
            // 
            // S7
            // 
            this.S7.AutoSize = true;
            this.S7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S7.Location = new System.Drawing.Point(929, 19);
            this.S7.Name = "S7";
            this.S7.Size = new System.Drawing.Size(106, 21);
            this.S7.Style = Sunny.UI.UIStyle.Custom;
            this.S7.TabIndex = 418;
            this.S7.Text = "配置网口通信";
            this.S7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.S7.Visible = false;
            // 
            // btnSetNetPort
            // 
            this.btnSetNetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetNetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetNetPort.Location = new System.Drawing.Point(1041, 16);
            this.btnSetNetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetNetPort.Name = "btnSetNetPort";
            this.btnSetNetPort.Size = new System.Drawing.Size(60, 30);
            this.btnSetNetPort.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetNetPort.Symbol = 61459;
            this.btnSetNetPort.TabIndex = 417;
            this.btnSetNetPort.Text = "配置";
            this.btnSetNetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetNetPort.Visible = false;
            this.btnSetNetPort.Click += new System.EventHandler(this.btnSetNetPort_Click);
            // 
            // SS5
            // 
            this.SS5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SS5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SS5.Location = new System.Drawing.Point(668, 19);
            this.SS5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SS5.MinimumSize = new System.Drawing.Size(1, 16);
            this.SS5.Name = "SS5";
            this.SS5.ReadOnly = true;
            this.SS5.ShowText = false;
            this.SS5.Size = new System.Drawing.Size(180, 30);
            this.SS5.Style = Sunny.UI.UIStyle.Custom;
            this.SS5.TabIndex = 415;
            this.SS5.TabStop = false;
            this.SS5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.SS5.Visible = false;
            this.SS5.Watermark = "";
            // 
            // btnSetImagePath
            // 
            this.btnSetImagePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetImagePath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetImagePath.Location = new System.Drawing.Point(855, 19);
            this.btnSetImagePath.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetImagePath.Name = "btnSetImagePath";
            this.btnSetImagePath.Size = new System.Drawing.Size(68, 30);
            this.btnSetImagePath.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetImagePath.Symbol = 61459;
            this.btnSetImagePath.TabIndex = 414;
            this.btnSetImagePath.Text = "配置";
            this.btnSetImagePath.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetImagePath.Visible = false;
            this.btnSetImagePath.Click += new System.EventHandler(this.btnSetImagePath_Click);
            // 
            // S5
            // 
            this.S5.AutoSize = true;
            this.S5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S5.Location = new System.Drawing.Point(555, 19);
            this.S5.Name = "S5";
            this.S5.Size = new System.Drawing.Size(106, 21);
            this.S5.Style = Sunny.UI.UIStyle.Custom;
            this.S5.TabIndex = 413;
            this.S5.Text = "导出图片路径";
            this.S5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.S5.Visible = false;
            // 
            // pnlUDIInfo4
            // 
            this.pnlUDIInfo4.Controls.Add(this.btnStopVoice);
            this.pnlUDIInfo4.Controls.Add(this.TC);
            this.pnlUDIInfo4.Controls.Add(this.T4);
            this.pnlUDIInfo4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo4.Location = new System.Drawing.Point(1265, 60);
            this.pnlUDIInfo4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo4.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo4.Name = "pnlUDIInfo4";
            this.pnlUDIInfo4.Radius = 30;
            this.pnlUDIInfo4.Size = new System.Drawing.Size(401, 867);
            this.pnlUDIInfo4.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo4.TabIndex = 377;
            this.pnlUDIInfo4.Text = null;
            this.pnlUDIInfo4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStopVoice
            // 
            this.btnStopVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopVoice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopVoice.Location = new System.Drawing.Point(250, 20);
            this.btnStopVoice.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStopVoice.Name = "btnStopVoice";
            this.btnStopVoice.Size = new System.Drawing.Size(100, 30);
            this.btnStopVoice.Style = Sunny.UI.UIStyle.Custom;
            this.btnStopVoice.Symbol = 61891;
            this.btnStopVoice.TabIndex = 378;
            this.btnStopVoice.Text = "停止播放";
            this.btnStopVoice.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopVoice.Click += new System.EventHandler(this.btnStopVoice_Click);
            // 
            // TC
            // 
            this.TC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.TC.FillColor = System.Drawing.Color.White;
            this.TC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TC.Location = new System.Drawing.Point(20, 60);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TC.MinimumSize = new System.Drawing.Size(1, 1);
            this.TC.Name = "TC";
            this.TC.Padding = new System.Windows.Forms.Padding(2);
            this.TC.ShowText = false;
            this.TC.Size = new System.Drawing.Size(377, 796);
            this.TC.Style = Sunny.UI.UIStyle.Custom;
            this.TC.TabIndex = 14;
            this.TC.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T4
            // 
            this.T4.AutoSize = true;
            this.T4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T4.Location = new System.Drawing.Point(20, 20);
            this.T4.Name = "T4";
            this.T4.Size = new System.Drawing.Size(202, 22);
            this.T4.Style = Sunny.UI.UIStyle.Custom;
            this.T4.TabIndex = 12;
            this.T4.Text = "检验结果（红色为异常项）";
            this.T4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(380, 410);
            this.btnDelete.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 30);
            this.btnDelete.Style = Sunny.UI.UIStyle.Custom;
            this.btnDelete.Symbol = 61527;
            this.btnDelete.TabIndex = 413;
            this.btnDelete.Text = "删除";
            this.btnDelete.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // 模拟测试
            // 
            this.模拟测试.Cursor = System.Windows.Forms.Cursors.Hand;
            this.模拟测试.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.模拟测试.Location = new System.Drawing.Point(1481, 10);
            this.模拟测试.MinimumSize = new System.Drawing.Size(1, 1);
            this.模拟测试.Name = "模拟测试";
            this.模拟测试.Size = new System.Drawing.Size(100, 39);
            this.模拟测试.Style = Sunny.UI.UIStyle.Custom;
            this.模拟测试.TabIndex = 422;
            this.模拟测试.Text = "模拟测试";
            this.模拟测试.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.模拟测试.Click += new System.EventHandler(this.模拟测试_Click);
            // 
            // UDI_CHECK_spr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(1812, 934);
            this.Controls.Add(this.模拟测试);
            this.Controls.Add(this.TCP客户端连接);
            this.Controls.Add(this.C29);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.R29);
            this.Controls.Add(this.pnlUDIInfo4);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.btnSetNetPort);
            this.Controls.Add(this.S7);
            this.Controls.Add(this.T0);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlUDIInfo2);
            this.Controls.Add(this.pnlUDIInfo1);
            this.Controls.Add(this.btnSetImagePath);
            this.Controls.Add(this.SS5);
            this.Controls.Add(this.pnlUDIInfo3);
            this.Controls.Add(this.txtUDI);
            this.Controls.Add(this.S5);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.lbBarcode);
            this.Controls.Add(this.lblUDI);
            this.Controls.Add(this.btnExport);
            this.Name = "UDI_CHECK_spr";
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "质检报告";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_CHECK_2_FormClosing);
            this.pnlUDIInfo3.ResumeLayout(false);
            this.pnlUDIInfo3.PerformLayout();
            this.pnlOutbox.ResumeLayout(false);
            this.pnlOutbox.PerformLayout();
            this.pnlUDIInfo1.ResumeLayout(false);
            this.pnlUDIInfo1.PerformLayout();
            this.pnlUDIInfo2.ResumeLayout(false);
            this.pnlUDIInfo2.PerformLayout();
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.pnlUDIInfo4.ResumeLayout(false);
            this.pnlUDIInfo4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UILabel lblUDI;
        private Sunny.UI.UISymbolButton btnExport;
        private Sunny.UI.UIListBox lbBarcode;
        private Sunny.UI.UILabel lblBarcode;
        private Sunny.UI.UITextBox txtUDI;
        private Sunny.UI.UIPanel pnlUDIInfo3;
        private Sunny.UI.UILabel C19;
        private Sunny.UI.UILabel C18;
        private Sunny.UI.UILabel C17;
        private Sunny.UI.UILabel C16;
        private Sunny.UI.UILabel C15;
        private Sunny.UI.UILabel C14;
        private Sunny.UI.UILabel C13;
        private Sunny.UI.UILabel C12;
        private Sunny.UI.UILabel C11;
        private Sunny.UI.UILabel C10;
        private Sunny.UI.UILabel C9;
        private Sunny.UI.UILabel R21;
        private Sunny.UI.UILabel R20;
        private Sunny.UI.UILabel R19;
        private Sunny.UI.UILabel R18;
        private Sunny.UI.UILabel R17;
        private Sunny.UI.UILabel R16;
        private Sunny.UI.UILabel R15;
        private Sunny.UI.UILabel R14;
        private Sunny.UI.UILabel R13;
        private Sunny.UI.UILabel R12;
        private Sunny.UI.UILabel R11;
        private Sunny.UI.UILabel R10;
        private Sunny.UI.UILabel R9;
        private Sunny.UI.UILabel T3;
        private Sunny.UI.UILabel C8;
        private Sunny.UI.UILabel C7;
        private Sunny.UI.UILabel C6;
        private Sunny.UI.UILabel C5;
        private Sunny.UI.UILabel C4;
        private Sunny.UI.UILabel C3;
        private Sunny.UI.UILabel C2;
        private Sunny.UI.UILabel C1;
        private Sunny.UI.UILabel R8;
        private Sunny.UI.UILabel R7;
        private Sunny.UI.UILabel R6;
        private Sunny.UI.UILabel R5;
        private Sunny.UI.UILabel R4;
        private Sunny.UI.UILabel T2;
        private Sunny.UI.UILabel R3;
        private Sunny.UI.UILabel R2;
        private Sunny.UI.UILabel R1;
        private Sunny.UI.UIPanel pnlUDIInfo1;
        private Sunny.UI.UIPanel pnlUDIInfo2;
        private Sunny.UI.UILabel C31;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel C30;
        private Sunny.UI.UILabel R30;
        private Sunny.UI.UILabel R29;
        private Sunny.UI.UILabel C29;
        private Sunny.UI.UILabel C21;
        private Sunny.UI.UILabel C20;
        private Sunny.UI.UILabel labResult;
        private Sunny.UI.UILabel C38;
        private Sunny.UI.UILabel C40;
        private Sunny.UI.UILabel C39;
        private Sunny.UI.UILabel R40;
        private Sunny.UI.UILabel R39;
        private Sunny.UI.UILabel R38;
        private Sunny.UI.UILabel R49;
        private Sunny.UI.UILabel R48;
        private Sunny.UI.UILabel R47;
        private Sunny.UI.UILabel R46;
        private Sunny.UI.UILabel R45;
        private Sunny.UI.UILabel R44;
        private Sunny.UI.UILabel R43;
        private Sunny.UI.UILabel R42;
        private Sunny.UI.UILabel R41;
        private Sunny.UI.UILabel C37;
        private Sunny.UI.UILabel C36;
        private Sunny.UI.UILabel C35;
        private Sunny.UI.UILabel C34;
        private Sunny.UI.UILabel C33;
        private Sunny.UI.UILabel C32;
        private Sunny.UI.UILabel R37;
        private Sunny.UI.UILabel R36;
        private Sunny.UI.UILabel R35;
        private Sunny.UI.UILabel R34;
        private Sunny.UI.UILabel R33;
        private Sunny.UI.UILabel R32;
        private Sunny.UI.UIPanel pnlOutbox;
        private Sunny.UI.UILabel C24;
        private Sunny.UI.UILabel R22;
        private Sunny.UI.UILabel C23;
        private Sunny.UI.UILabel C22;
        private Sunny.UI.UILabel R23;
        private Sunny.UI.UILabel C28;
        private Sunny.UI.UILabel R28;
        private Sunny.UI.UILabel C27;
        private Sunny.UI.UILabel R27;
        private Sunny.UI.UILabel C26;
        private Sunny.UI.UILabel R26;
        private Sunny.UI.UILabel C25;
        private Sunny.UI.UILabel R25;
        private Sunny.UI.UISymbolButton btnClose;
        private Sunny.UI.UILabel T0;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIIntegerUpDown numScan;
        private Sunny.UI.UILabel S6;
        private Sunny.UI.UISymbolButton txtTest;
        private Sunny.UI.UISymbolButton btnSS4;
        private Sunny.UI.UITextBox SS4;
        private Sunny.UI.UITextBox SS3;
        private Sunny.UI.UILabel S4;
        private Sunny.UI.UILabel S3;
        private Sunny.UI.UIIntegerUpDown numTotal;
        private Sunny.UI.UIIntegerUpDown numPercent;
        private Sunny.UI.UILabel T5;
        private Sunny.UI.UILabel S2;
        private Sunny.UI.UILabel S1;
        private Sunny.UI.UIButton TCP客户端连接;
        private Sunny.UI.UILabel S7;
        private Sunny.UI.UISymbolButton btnSetNetPort;
        private Sunny.UI.UITextBox SS5;
        private Sunny.UI.UISymbolButton btnSetImagePath;
        private Sunny.UI.UILabel S5;
        private Sunny.UI.UISymbolButton btnOpenNetPort;
        private Sunny.UI.UIButton TCP客户端配置;
        private Sunny.UI.UIButton 相机配置;
        private Sunny.UI.UIButton 打开相机;
        private Sunny.UI.UIButton 尺寸设置;
        private Sunny.UI.UISymbolButton 查询生产单;
        private Sunny.UI.UIButton 相机返回格式配置;
        private Sunny.UI.UIButton login;
        private Sunny.UI.UIPanel pnlUDIInfo4;
        private Sunny.UI.UILabel T4;
        private Sunny.UI.UIRichTextBox TC;
        private Sunny.UI.UISymbolButton btnStopVoice;
        private Sunny.UI.UISymbolButton btnDelete;
        private Sunny.UI.UIButton 模拟测试;
    }
}

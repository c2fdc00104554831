namespace CYVEZO.Forms
{
    partial class DI_SingleCreateOrigin
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DI_SingleCreateOrigin));
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiTextBox_ZXXSDYZSYDYDSL = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiTextBox_SYDYCPBS = new Sunny.UI.UITextBox();
            this.uiTextBox_CPBSBMTXMC = new Sunny.UI.UITextBox();
            this.uiComboBox_SFYBTZJBS = new Sunny.UI.UIComboBox();
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ = new Sunny.UI.UIComboBox();
            this.uiTextBox_BTCPBS = new Sunny.UI.UITextBox();
            this.uiCheckBoxGroup_BSZT = new Sunny.UI.UICheckBoxGroup();
            this.uiComboBox_SFYZCBAYZ = new Sunny.UI.UIComboBox();
            this.uiTextBox_ZCBACPBS = new Sunny.UI.UITextBox();
            this.uiDatePicker_CPBSFBRQ = new Sunny.UI.UIDatePicker();
            this.uiTextBox_CPMCTYMC = new Sunny.UI.UITextBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiTextBox_SPMC = new Sunny.UI.UITextBox();
            this.uiTextBox_GGXH = new Sunny.UI.UITextBox();
            this.uiComboBox_SFWBLZTLCP = new Sunny.UI.UIComboBox();
            this.uiTextBox_CPMS = new Sunny.UI.UITextBox();
            this.uiTextBox_CPHHHBH = new Sunny.UI.UITextBox();
            this.uiComboBox_CPLX = new Sunny.UI.UIComboBox();
            this.uiTextBox_YFLBM = new Sunny.UI.UITextBox();
            this.uiTextBox_YLQXZCRBARMC = new Sunny.UI.UITextBox();
            this.uiTextBox_YLQXZCRBARYWMC = new Sunny.UI.UITextBox();
            this.uiLabel26 = new Sunny.UI.UILabel();
            this.uiTextBox_TYSHXYDM = new Sunny.UI.UITextBox();
            this.uiComboBox_HCHZSB = new Sunny.UI.UIComboBox();
            this.uiComboBox_SFBJWYCXSY = new Sunny.UI.UIComboBox();
            this.uiTextBox_ZDCFSYCS = new Sunny.UI.UITextBox();
            this.uiComboBox_SFWWJBZ = new Sunny.UI.UIComboBox();
            this.uiComboBox_SYQSFXYJXMJ = new Sunny.UI.UIComboBox();
            this.uiTextBox_MJFS = new Sunny.UI.UITextBox();
            this.uiTextBox_YBBM = new Sunny.UI.UITextBox();
            this.uiComboBox_CGZMRAQXGXX = new Sunny.UI.UIComboBox();
            this.uiTextBox_TSCCHCZTJ = new Sunny.UI.UITextBox();
            this.uiTextBox_TSCCSM = new Sunny.UI.UITextBox();
            this.uiComboBox_SCBSSFBHPH = new Sunny.UI.UIComboBox();
            this.uiComboBox_SCBSSFBHXLH = new Sunny.UI.UIComboBox();
            this.uiComboBox_SCBSSFBHSCRQ = new Sunny.UI.UIComboBox();
            this.uiComboBox_SCBSSFBHSXRQ = new Sunny.UI.UIComboBox();
            this.uiTextBox_QTXXDWZLJ = new Sunny.UI.UITextBox();
            this.uiDatePicker_TSRQ = new Sunny.UI.UIDatePicker();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiComboDataGridView_FLBM = new Sunny.UI.UIComboDataGridView();
            this.uiTextBox_ZCZBHHZBAPZBH = new Sunny.UI.UIComboBox();
            this.uiTableLayoutPanel1 = new Sunny.UI.UITableLayoutPanel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiTextBox_ZXXSDYCPBS = new Sunny.UI.UITextBox();
            this.ucPanelTitle1 = new HZH_Controls.Controls.UCPanelTitle();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.ucPanelTitle6 = new HZH_Controls.Controls.UCPanelTitle();
            this.uiTableLayoutPanel6 = new Sunny.UI.UITableLayoutPanel();
            this.uiPanel12 = new Sunny.UI.UIPanel();
            this.DCL33 = new Sunny.UI.UITextBox();
            this.btnDCL3 = new Sunny.UI.UISymbolButton();
            this.uiPanel11 = new Sunny.UI.UIPanel();
            this.DCL23 = new Sunny.UI.UITextBox();
            this.btnDCL2 = new Sunny.UI.UISymbolButton();
            this.uiPanel10 = new Sunny.UI.UIPanel();
            this.DCL13 = new Sunny.UI.UITextBox();
            this.btnDCL1 = new Sunny.UI.UISymbolButton();
            this.DCL32 = new Sunny.UI.UITextBox();
            this.DCL31 = new Sunny.UI.UITextBox();
            this.DCL22 = new Sunny.UI.UITextBox();
            this.DCL21 = new Sunny.UI.UITextBox();
            this.DCL12 = new Sunny.UI.UITextBox();
            this.DCL11 = new Sunny.UI.UITextBox();
            this.uiLabel51 = new Sunny.UI.UILabel();
            this.uiLabel50 = new Sunny.UI.UILabel();
            this.uiLabel48 = new Sunny.UI.UILabel();
            this.uiLabel37 = new Sunny.UI.UILabel();
            this.ucPanelTitle5 = new HZH_Controls.Controls.UCPanelTitle();
            this.uiTableLayoutPanel5 = new Sunny.UI.UITableLayoutPanel();
            this.uiPanel9 = new Sunny.UI.UIPanel();
            this.STR34 = new Sunny.UI.UITextBox();
            this.btnSTR3 = new Sunny.UI.UISymbolButton();
            this.uiPanel8 = new Sunny.UI.UIPanel();
            this.STR24 = new Sunny.UI.UITextBox();
            this.btnSTR2 = new Sunny.UI.UISymbolButton();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.STR14 = new Sunny.UI.UITextBox();
            this.btnSTR1 = new Sunny.UI.UISymbolButton();
            this.STR33 = new Sunny.UI.UITextBox();
            this.STR32 = new Sunny.UI.UITextBox();
            this.STR31 = new Sunny.UI.UITextBox();
            this.STR23 = new Sunny.UI.UITextBox();
            this.STR22 = new Sunny.UI.UITextBox();
            this.STR21 = new Sunny.UI.UITextBox();
            this.STR13 = new Sunny.UI.UITextBox();
            this.STR12 = new Sunny.UI.UITextBox();
            this.STR11 = new Sunny.UI.UITextBox();
            this.uiLabel49 = new Sunny.UI.UILabel();
            this.uiLabel47 = new Sunny.UI.UILabel();
            this.uiLabel46 = new Sunny.UI.UILabel();
            this.uiLabel36 = new Sunny.UI.UILabel();
            this.ucPanelTitle4 = new HZH_Controls.Controls.UCPanelTitle();
            this.uiTableLayoutPanel4 = new Sunny.UI.UITableLayoutPanel();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.PKG34 = new Sunny.UI.UITextBox();
            this.btnPKG3 = new Sunny.UI.UISymbolButton();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.PKG24 = new Sunny.UI.UITextBox();
            this.btnPKG2 = new Sunny.UI.UISymbolButton();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.PKG14 = new Sunny.UI.UITextBox();
            this.btnPKG1 = new Sunny.UI.UISymbolButton();
            this.PKG33 = new Sunny.UI.UITextBox();
            this.PKG32 = new Sunny.UI.UITextBox();
            this.PKG31 = new Sunny.UI.UITextBox();
            this.PKG23 = new Sunny.UI.UITextBox();
            this.PKG22 = new Sunny.UI.UITextBox();
            this.PKG21 = new Sunny.UI.UITextBox();
            this.PKG13 = new Sunny.UI.UITextBox();
            this.PKG12 = new Sunny.UI.UITextBox();
            this.PKG11 = new Sunny.UI.UITextBox();
            this.uiLabel45 = new Sunny.UI.UILabel();
            this.uiLabel28 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.ucPanelTitle3 = new HZH_Controls.Controls.UCPanelTitle();
            this.uiTableLayoutPanel3 = new Sunny.UI.UITableLayoutPanel();
            this.uiLabel41 = new Sunny.UI.UILabel();
            this.uiLabel40 = new Sunny.UI.UILabel();
            this.uiLabel39 = new Sunny.UI.UILabel();
            this.uiLabel38 = new Sunny.UI.UILabel();
            this.ucPanelTitle2 = new HZH_Controls.Controls.UCPanelTitle();
            this.uiTableLayoutPanel2 = new Sunny.UI.UITableLayoutPanel();
            this.uiLabel42 = new Sunny.UI.UILabel();
            this.uiLabel32 = new Sunny.UI.UILabel();
            this.uiLabel30 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel25 = new Sunny.UI.UILabel();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.uiLabel23 = new Sunny.UI.UILabel();
            this.uiLabel43 = new Sunny.UI.UILabel();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiLabel24 = new Sunny.UI.UILabel();
            this.uiLabel33 = new Sunny.UI.UILabel();
            this.uiLabel35 = new Sunny.UI.UILabel();
            this.uiLabel29 = new Sunny.UI.UILabel();
            this.uiLabel31 = new Sunny.UI.UILabel();
            this.uiLabel34 = new Sunny.UI.UILabel();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiLabel27 = new Sunny.UI.UILabel();
            this.uiTextBox_bzbsf = new Sunny.UI.UITextBox();
            this.uiTextBox_csdm = new Sunny.UI.UITextBox();
            this.uiTextBox_xmdm = new Sunny.UI.UITextBox();
            this.uiTextBox_jyw = new Sunny.UI.UITextBox();
            this.uiLabel44 = new Sunny.UI.UILabel();
            this.uiTextBox_BGSM = new Sunny.UI.UITextBox();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiTableLayoutPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.ucPanelTitle1.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.ucPanelTitle6.SuspendLayout();
            this.uiTableLayoutPanel6.SuspendLayout();
            this.uiPanel12.SuspendLayout();
            this.uiPanel11.SuspendLayout();
            this.uiPanel10.SuspendLayout();
            this.ucPanelTitle5.SuspendLayout();
            this.uiTableLayoutPanel5.SuspendLayout();
            this.uiPanel9.SuspendLayout();
            this.uiPanel8.SuspendLayout();
            this.uiPanel7.SuspendLayout();
            this.ucPanelTitle4.SuspendLayout();
            this.uiTableLayoutPanel4.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.ucPanelTitle3.SuspendLayout();
            this.uiTableLayoutPanel3.SuspendLayout();
            this.ucPanelTitle2.SuspendLayout();
            this.uiTableLayoutPanel2.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(460, 5);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(25, 25);
            this.uiSymbolButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton1.Symbol = 61543;
            this.uiSymbolButton1.TabIndex = 11;
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiTextBox_ZXXSDYZSYDYDSL
            // 
            this.uiTextBox_ZXXSDYZSYDYDSL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZXXSDYZSYDYDSL.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_ZXXSDYZSYDYDSL.DoubleValue = 1D;
            this.uiTextBox_ZXXSDYZSYDYDSL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZXXSDYZSYDYDSL.IntValue = 1;
            this.uiTextBox_ZXXSDYZSYDYDSL.Location = new System.Drawing.Point(1306, 42);
            this.uiTextBox_ZXXSDYZSYDYDSL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZXXSDYZSYDYDSL.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZXXSDYZSYDYDSL.Name = "uiTextBox_ZXXSDYZSYDYDSL";
            this.uiTextBox_ZXXSDYZSYDYDSL.ShowText = false;
            this.uiTextBox_ZXXSDYZSYDYDSL.Size = new System.Drawing.Size(320, 25);
            this.uiTextBox_ZXXSDYZSYDYDSL.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_ZXXSDYZSYDYDSL.TabIndex = 43;
            this.uiTextBox_ZXXSDYZSYDYDSL.TagString = "";
            this.uiTextBox_ZXXSDYZSYDYDSL.Text = "1";
            this.uiTextBox_ZXXSDYZSYDYDSL.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZXXSDYZSYDYDSL.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_ZXXSDYZSYDYDSL.Watermark = "";
            this.uiTextBox_ZXXSDYZSYDYDSL.TextChanged += new System.EventHandler(this.uiTextBox_ZXXSDYZSYDYDSL_TextChanged);
            this.uiTextBox_ZXXSDYZSYDYDSL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uiTextBox_ZXXSDYZSYDYDSL_KeyPress);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(4, 73);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(365, 35);
            this.uiLabel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel7.TabIndex = 46;
            this.uiLabel7.Text = "使用单元产品标识：";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_SYDYCPBS
            // 
            this.uiTextBox_SYDYCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_SYDYCPBS.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_SYDYCPBS.Enabled = false;
            this.uiTextBox_SYDYCPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_SYDYCPBS.Location = new System.Drawing.Point(377, 78);
            this.uiTextBox_SYDYCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_SYDYCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_SYDYCPBS.Name = "uiTextBox_SYDYCPBS";
            this.uiTextBox_SYDYCPBS.ShowText = false;
            this.uiTextBox_SYDYCPBS.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_SYDYCPBS.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_SYDYCPBS.TabIndex = 45;
            this.uiTextBox_SYDYCPBS.TagString = "";
            this.uiTextBox_SYDYCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_SYDYCPBS.Watermark = "请输入使用单元产品标识";
            // 
            // uiTextBox_CPBSBMTXMC
            // 
            this.uiTextBox_CPBSBMTXMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPBSBMTXMC.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_CPBSBMTXMC.Enabled = false;
            this.uiTextBox_CPBSBMTXMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPBSBMTXMC.Location = new System.Drawing.Point(1306, 6);
            this.uiTextBox_CPBSBMTXMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPBSBMTXMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPBSBMTXMC.Name = "uiTextBox_CPBSBMTXMC";
            this.uiTextBox_CPBSBMTXMC.ShowText = false;
            this.uiTextBox_CPBSBMTXMC.Size = new System.Drawing.Size(320, 25);
            this.uiTextBox_CPBSBMTXMC.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_CPBSBMTXMC.TabIndex = 42;
            this.uiTextBox_CPBSBMTXMC.TagString = "";
            this.uiTextBox_CPBSBMTXMC.Text = "GS1";
            this.uiTextBox_CPBSBMTXMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPBSBMTXMC.Watermark = "";
            // 
            // uiComboBox_SFYBTZJBS
            // 
            this.uiComboBox_SFYBTZJBS.DataSource = null;
            this.uiComboBox_SFYBTZJBS.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_SFYBTZJBS.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFYBTZJBS.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFYBTZJBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFYBTZJBS.Location = new System.Drawing.Point(377, 150);
            this.uiComboBox_SFYBTZJBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFYBTZJBS.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFYBTZJBS.Name = "uiComboBox_SFYBTZJBS";
            this.uiComboBox_SFYBTZJBS.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFYBTZJBS.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_SFYBTZJBS.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_SFYBTZJBS.TabIndex = 49;
            this.uiComboBox_SFYBTZJBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFYBTZJBS.Watermark = "";
            this.uiComboBox_SFYBTZJBS.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_SFYBTZJBS_SelectedIndexChanged);
            // 
            // uiComboBox_BTCPBSYZXXSDYCPBSSFYZ
            // 
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = null;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Location = new System.Drawing.Point(1306, 150);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Name = "uiComboBox_BTCPBSYZXXSDYCPBSSFYZ";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Size = new System.Drawing.Size(320, 25);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.TabIndex = 50;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Watermark = "";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ_SelectedIndexChanged);
            // 
            // uiTextBox_BTCPBS
            // 
            this.uiTextBox_BTCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_BTCPBS.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_BTCPBS.Enabled = false;
            this.uiTextBox_BTCPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_BTCPBS.Location = new System.Drawing.Point(377, 186);
            this.uiTextBox_BTCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_BTCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_BTCPBS.Name = "uiTextBox_BTCPBS";
            this.uiTextBox_BTCPBS.ShowText = false;
            this.uiTextBox_BTCPBS.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_BTCPBS.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_BTCPBS.TabIndex = 46;
            this.uiTextBox_BTCPBS.TagString = "";
            this.uiTextBox_BTCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_BTCPBS.Watermark = "";
            // 
            // uiCheckBoxGroup_BSZT
            // 
            this.uiCheckBoxGroup_BSZT.ColumnCount = 4;
            this.uiCheckBoxGroup_BSZT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiCheckBoxGroup_BSZT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBoxGroup_BSZT.Items.AddRange(new object[] {
            "1 一维码",
            "2 二维码",
            "3 RFID",
            "4 其他"});
            this.uiCheckBoxGroup_BSZT.Location = new System.Drawing.Point(1302, 73);
            this.uiCheckBoxGroup_BSZT.Margin = new System.Windows.Forms.Padding(0);
            this.uiCheckBoxGroup_BSZT.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBoxGroup_BSZT.Name = "uiCheckBoxGroup_BSZT";
            this.uiCheckBoxGroup_BSZT.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiCheckBoxGroup_BSZT.SelectedIndexes = ((System.Collections.Generic.List<int>)(resources.GetObject("uiCheckBoxGroup_BSZT.SelectedIndexes")));
            this.uiCheckBoxGroup_BSZT.Size = new System.Drawing.Size(558, 35);
            this.uiCheckBoxGroup_BSZT.StartPos = new System.Drawing.Point(0, 0);
            this.uiCheckBoxGroup_BSZT.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBoxGroup_BSZT.TabIndex = 53;
            this.uiCheckBoxGroup_BSZT.Text = null;
            this.uiCheckBoxGroup_BSZT.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiCheckBoxGroup_BSZT.TitleInterval = 0;
            this.uiCheckBoxGroup_BSZT.TitleTop = 0;
            // 
            // uiComboBox_SFYZCBAYZ
            // 
            this.uiComboBox_SFYZCBAYZ.DataSource = null;
            this.uiComboBox_SFYZCBAYZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_SFYZCBAYZ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFYZCBAYZ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFYZCBAYZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFYZCBAYZ.Location = new System.Drawing.Point(377, 114);
            this.uiComboBox_SFYZCBAYZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFYZCBAYZ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFYZCBAYZ.Name = "uiComboBox_SFYZCBAYZ";
            this.uiComboBox_SFYZCBAYZ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFYZCBAYZ.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_SFYZCBAYZ.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_SFYZCBAYZ.TabIndex = 50;
            this.uiComboBox_SFYZCBAYZ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFYZCBAYZ.Watermark = "";
            this.uiComboBox_SFYZCBAYZ.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_SFYZCBAYZ_SelectedIndexChanged);
            // 
            // uiTextBox_ZCBACPBS
            // 
            this.uiTextBox_ZCBACPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZCBACPBS.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_ZCBACPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZCBACPBS.Location = new System.Drawing.Point(1306, 114);
            this.uiTextBox_ZCBACPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZCBACPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZCBACPBS.Name = "uiTextBox_ZCBACPBS";
            this.uiTextBox_ZCBACPBS.ShowText = false;
            this.uiTextBox_ZCBACPBS.Size = new System.Drawing.Size(320, 25);
            this.uiTextBox_ZCBACPBS.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_ZCBACPBS.TabIndex = 47;
            this.uiTextBox_ZCBACPBS.TagString = "";
            this.uiTextBox_ZCBACPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZCBACPBS.Watermark = "请输入注册/备案产品标识";
            // 
            // uiDatePicker_CPBSFBRQ
            // 
            this.uiDatePicker_CPBSFBRQ.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiDatePicker_CPBSFBRQ.FillColor = System.Drawing.Color.White;
            this.uiDatePicker_CPBSFBRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDatePicker_CPBSFBRQ.Location = new System.Drawing.Point(377, 42);
            this.uiDatePicker_CPBSFBRQ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatePicker_CPBSFBRQ.MaxLength = 10;
            this.uiDatePicker_CPBSFBRQ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatePicker_CPBSFBRQ.Name = "uiDatePicker_CPBSFBRQ";
            this.uiDatePicker_CPBSFBRQ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatePicker_CPBSFBRQ.Size = new System.Drawing.Size(450, 25);
            this.uiDatePicker_CPBSFBRQ.Style = Sunny.UI.UIStyle.Custom;
            this.uiDatePicker_CPBSFBRQ.SymbolDropDown = 61555;
            this.uiDatePicker_CPBSFBRQ.SymbolNormal = 61555;
            this.uiDatePicker_CPBSFBRQ.TabIndex = 57;
            this.uiDatePicker_CPBSFBRQ.Text = "1900-01-01";
            this.uiDatePicker_CPBSFBRQ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatePicker_CPBSFBRQ.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.uiDatePicker_CPBSFBRQ.Watermark = "请选择产品标识发布日期";
            // 
            // uiTextBox_CPMCTYMC
            // 
            this.uiTextBox_CPMCTYMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPMCTYMC.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_CPMCTYMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPMCTYMC.Location = new System.Drawing.Point(377, 42);
            this.uiTextBox_CPMCTYMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPMCTYMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPMCTYMC.Name = "uiTextBox_CPMCTYMC";
            this.uiTextBox_CPMCTYMC.ShowText = false;
            this.uiTextBox_CPMCTYMC.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_CPMCTYMC.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_CPMCTYMC.TabIndex = 48;
            this.uiTextBox_CPMCTYMC.TagString = "";
            this.uiTextBox_CPMCTYMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPMCTYMC.Watermark = "请输入产品名称/通用名称";
            // 
            // uiLabel16
            // 
            this.uiLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel16.Location = new System.Drawing.Point(933, 37);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(365, 35);
            this.uiLabel16.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel16.TabIndex = 59;
            this.uiLabel16.Text = "商品名称：";
            this.uiLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_SPMC
            // 
            this.uiTextBox_SPMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_SPMC.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_SPMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_SPMC.Location = new System.Drawing.Point(1306, 42);
            this.uiTextBox_SPMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_SPMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_SPMC.Name = "uiTextBox_SPMC";
            this.uiTextBox_SPMC.ShowText = false;
            this.uiTextBox_SPMC.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_SPMC.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_SPMC.TabIndex = 49;
            this.uiTextBox_SPMC.TagString = "";
            this.uiTextBox_SPMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_SPMC.Watermark = "";
            // 
            // uiTextBox_GGXH
            // 
            this.uiTableLayoutPanel2.SetColumnSpan(this.uiTextBox_GGXH, 3);
            this.uiTextBox_GGXH.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_GGXH.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_GGXH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_GGXH.Location = new System.Drawing.Point(377, 78);
            this.uiTextBox_GGXH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_GGXH.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_GGXH.Name = "uiTextBox_GGXH";
            this.uiTextBox_GGXH.ShowText = false;
            this.uiTextBox_GGXH.Size = new System.Drawing.Size(1387, 25);
            this.uiTextBox_GGXH.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_GGXH.TabIndex = 60;
            this.uiTextBox_GGXH.TagString = "";
            this.uiTextBox_GGXH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_GGXH.Watermark = "请输入型号规格/包装规格";
            // 
            // uiComboBox_SFWBLZTLCP
            // 
            this.uiComboBox_SFWBLZTLCP.DataSource = null;
            this.uiComboBox_SFWBLZTLCP.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_SFWBLZTLCP.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFWBLZTLCP.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFWBLZTLCP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFWBLZTLCP.Location = new System.Drawing.Point(377, 150);
            this.uiComboBox_SFWBLZTLCP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFWBLZTLCP.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFWBLZTLCP.Name = "uiComboBox_SFWBLZTLCP";
            this.uiComboBox_SFWBLZTLCP.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFWBLZTLCP.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_SFWBLZTLCP.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_SFWBLZTLCP.TabIndex = 50;
            this.uiComboBox_SFWBLZTLCP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFWBLZTLCP.Watermark = "";
            // 
            // uiTextBox_CPMS
            // 
            this.uiTableLayoutPanel2.SetColumnSpan(this.uiTextBox_CPMS, 3);
            this.uiTextBox_CPMS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPMS.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_CPMS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPMS.Location = new System.Drawing.Point(377, 114);
            this.uiTextBox_CPMS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPMS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPMS.Multiline = true;
            this.uiTextBox_CPMS.Name = "uiTextBox_CPMS";
            this.uiTextBox_CPMS.ShowScrollBar = true;
            this.uiTextBox_CPMS.ShowText = false;
            this.uiTextBox_CPMS.Size = new System.Drawing.Size(1387, 25);
            this.uiTextBox_CPMS.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_CPMS.TabIndex = 61;
            this.uiTextBox_CPMS.TagString = "";
            this.uiTextBox_CPMS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPMS.Watermark = "";
            // 
            // uiTextBox_CPHHHBH
            // 
            this.uiTextBox_CPHHHBH.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPHHHBH.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_CPHHHBH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPHHHBH.Location = new System.Drawing.Point(377, 438);
            this.uiTextBox_CPHHHBH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPHHHBH.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPHHHBH.Name = "uiTextBox_CPHHHBH";
            this.uiTextBox_CPHHHBH.ShowText = false;
            this.uiTextBox_CPHHHBH.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_CPHHHBH.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_CPHHHBH.TabIndex = 61;
            this.uiTextBox_CPHHHBH.TagString = "";
            this.uiTextBox_CPHHHBH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPHHHBH.Watermark = "";
            // 
            // uiComboBox_CPLX
            // 
            this.uiComboBox_CPLX.DataSource = null;
            this.uiComboBox_CPLX.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_CPLX.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_CPLX.FillColor = System.Drawing.Color.White;
            this.uiComboBox_CPLX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_CPLX.Location = new System.Drawing.Point(377, 186);
            this.uiComboBox_CPLX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_CPLX.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_CPLX.Name = "uiComboBox_CPLX";
            this.uiComboBox_CPLX.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_CPLX.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_CPLX.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_CPLX.TabIndex = 51;
            this.uiComboBox_CPLX.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_CPLX.Watermark = "";
            // 
            // uiTextBox_YFLBM
            // 
            this.uiTextBox_YFLBM.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YFLBM.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_YFLBM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YFLBM.Location = new System.Drawing.Point(1306, 150);
            this.uiTextBox_YFLBM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YFLBM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YFLBM.Name = "uiTextBox_YFLBM";
            this.uiTextBox_YFLBM.ShowText = false;
            this.uiTextBox_YFLBM.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_YFLBM.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_YFLBM.TabIndex = 62;
            this.uiTextBox_YFLBM.TagString = "";
            this.uiTextBox_YFLBM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YFLBM.Watermark = "";
            // 
            // uiTextBox_YLQXZCRBARMC
            // 
            this.uiTextBox_YLQXZCRBARMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YLQXZCRBARMC.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_YLQXZCRBARMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YLQXZCRBARMC.Location = new System.Drawing.Point(377, 222);
            this.uiTextBox_YLQXZCRBARMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YLQXZCRBARMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YLQXZCRBARMC.Name = "uiTextBox_YLQXZCRBARMC";
            this.uiTextBox_YLQXZCRBARMC.ShowText = false;
            this.uiTextBox_YLQXZCRBARMC.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_YLQXZCRBARMC.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_YLQXZCRBARMC.TabIndex = 62;
            this.uiTextBox_YLQXZCRBARMC.TagString = "";
            this.uiTextBox_YLQXZCRBARMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YLQXZCRBARMC.Watermark = "";
            // 
            // uiTextBox_YLQXZCRBARYWMC
            // 
            this.uiTextBox_YLQXZCRBARYWMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YLQXZCRBARYWMC.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_YLQXZCRBARYWMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YLQXZCRBARYWMC.Location = new System.Drawing.Point(1306, 222);
            this.uiTextBox_YLQXZCRBARYWMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YLQXZCRBARYWMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YLQXZCRBARYWMC.Name = "uiTextBox_YLQXZCRBARYWMC";
            this.uiTextBox_YLQXZCRBARYWMC.ShowText = false;
            this.uiTextBox_YLQXZCRBARYWMC.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_YLQXZCRBARYWMC.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_YLQXZCRBARYWMC.TabIndex = 63;
            this.uiTextBox_YLQXZCRBARYWMC.TagString = "";
            this.uiTextBox_YLQXZCRBARYWMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YLQXZCRBARYWMC.Watermark = "";
            // 
            // uiLabel26
            // 
            this.uiLabel26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel26.Location = new System.Drawing.Point(20, 1000);
            this.uiLabel26.Name = "uiLabel26";
            this.uiLabel26.Size = new System.Drawing.Size(148, 29);
            this.uiLabel26.TabIndex = 71;
            this.uiLabel26.Text = "统一社会信用代码";
            this.uiLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_TYSHXYDM
            // 
            this.uiTextBox_TYSHXYDM.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_TYSHXYDM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_TYSHXYDM.Location = new System.Drawing.Point(200, 1000);
            this.uiTextBox_TYSHXYDM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_TYSHXYDM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_TYSHXYDM.Name = "uiTextBox_TYSHXYDM";
            this.uiTextBox_TYSHXYDM.ShowText = false;
            this.uiTextBox_TYSHXYDM.Size = new System.Drawing.Size(420, 30);
            this.uiTextBox_TYSHXYDM.TabIndex = 63;
            this.uiTextBox_TYSHXYDM.TagString = "";
            this.uiTextBox_TYSHXYDM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_TYSHXYDM.Watermark = "";
            // 
            // uiComboBox_HCHZSB
            // 
            this.uiComboBox_HCHZSB.DataSource = null;
            this.uiComboBox_HCHZSB.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_HCHZSB.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_HCHZSB.FillColor = System.Drawing.Color.White;
            this.uiComboBox_HCHZSB.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_HCHZSB.Location = new System.Drawing.Point(1306, 294);
            this.uiComboBox_HCHZSB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_HCHZSB.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_HCHZSB.Name = "uiComboBox_HCHZSB";
            this.uiComboBox_HCHZSB.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_HCHZSB.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_HCHZSB.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_HCHZSB.TabIndex = 51;
            this.uiComboBox_HCHZSB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_HCHZSB.Watermark = "";
            // 
            // uiComboBox_SFBJWYCXSY
            // 
            this.uiComboBox_SFBJWYCXSY.DataSource = null;
            this.uiComboBox_SFBJWYCXSY.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_SFBJWYCXSY.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFBJWYCXSY.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFBJWYCXSY.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFBJWYCXSY.Location = new System.Drawing.Point(377, 330);
            this.uiComboBox_SFBJWYCXSY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFBJWYCXSY.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFBJWYCXSY.Name = "uiComboBox_SFBJWYCXSY";
            this.uiComboBox_SFBJWYCXSY.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFBJWYCXSY.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_SFBJWYCXSY.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_SFBJWYCXSY.TabIndex = 74;
            this.uiComboBox_SFBJWYCXSY.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFBJWYCXSY.Watermark = "";
            // 
            // uiTextBox_ZDCFSYCS
            // 
            this.uiTextBox_ZDCFSYCS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZDCFSYCS.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTextBox_ZDCFSYCS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZDCFSYCS.Location = new System.Drawing.Point(1306, 330);
            this.uiTextBox_ZDCFSYCS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZDCFSYCS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZDCFSYCS.Name = "uiTextBox_ZDCFSYCS";
            this.uiTextBox_ZDCFSYCS.ShowText = false;
            this.uiTextBox_ZDCFSYCS.Size = new System.Drawing.Size(450, 25);
            this.uiTextBox_ZDCFSYCS.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox_ZDCFSYCS.TabIndex = 38;
            this.uiTextBox_ZDCFSYCS.TagString = "";
            this.uiTextBox_ZDCFSYCS.Text = "0";
            this.uiTextBox_ZDCFSYCS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZDCFSYCS.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_ZDCFSYCS.Watermark = "";
            // 
            // uiComboBox_SFWWJBZ
            // 
            this.uiComboBox_SFWWJBZ.DataSource = null;
            this.uiComboBox_SFWWJBZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_SFWWJBZ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFWWJBZ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFWWJBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFWWJBZ.Location = new System.Drawing.Point(377, 366);
            this.uiComboBox_SFWWJBZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFWWJBZ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFWWJBZ.Name = "uiComboBox_SFWWJBZ";
            this.uiComboBox_SFWWJBZ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFWWJBZ.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_SFWWJBZ.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_SFWWJBZ.TabIndex = 52;
            this.uiComboBox_SFWWJBZ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFWWJBZ.Watermark = "";
            // 
            // uiComboBox_SYQSFXYJXMJ
            // 
            this.uiComboBox_SYQSFXYJXMJ.DataSource = null;
            this.uiComboBox_SYQSFXYJXMJ.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiComboBox_SYQSFXYJXMJ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SYQSFXYJXMJ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SYQSFXYJXMJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SYQSFXYJXMJ.Location = new System.Drawing.Point(1306, 366);
            this.uiComboBox_SYQSFXYJXMJ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SYQSFXYJXMJ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SYQSFXYJXMJ.Name = "uiComboBox_SYQSFXYJXMJ";
            this.uiComboBox_SYQSFXYJXMJ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SYQSFXYJXMJ.Size = new System.Drawing.Size(450, 25);
            this.uiComboBox_SYQSFXYJXMJ.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox_SYQSFXYJXMJ.TabIndex = 78;
            InitializeProductLayout();
            InitializeStorageLayout();
            InitializePackageLayout();
            InitializeFormLayout();
        }

        #endregion

        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UITextBox uiTextBox_ZXXSDYZSYDYDSL;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox uiTextBox_SYDYCPBS;
        private Sunny.UI.UITextBox uiTextBox_CPBSBMTXMC;
        private Sunny.UI.UIComboBox uiComboBox_SFYBTZJBS;
        private Sunny.UI.UIComboBox uiComboBox_BTCPBSYZXXSDYCPBSSFYZ;
        private Sunny.UI.UITextBox uiTextBox_BTCPBS;
        private Sunny.UI.UICheckBoxGroup uiCheckBoxGroup_BSZT;
        private Sunny.UI.UIComboBox uiComboBox_SFYZCBAYZ;
        private Sunny.UI.UITextBox uiTextBox_ZCBACPBS;
        private Sunny.UI.UIDatePicker uiDatePicker_CPBSFBRQ;
        private Sunny.UI.UITextBox uiTextBox_CPMCTYMC;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UITextBox uiTextBox_SPMC;
        private Sunny.UI.UITextBox uiTextBox_GGXH;
        private Sunny.UI.UIComboBox uiComboBox_SFWBLZTLCP;
        private Sunny.UI.UITextBox uiTextBox_CPMS;
        private Sunny.UI.UITextBox uiTextBox_CPHHHBH;
        private Sunny.UI.UIComboBox uiComboBox_CPLX;
        private Sunny.UI.UITextBox uiTextBox_YFLBM;
        private Sunny.UI.UITextBox uiTextBox_YLQXZCRBARMC;
        private Sunny.UI.UITextBox uiTextBox_YLQXZCRBARYWMC;
        private Sunny.UI.UILabel uiLabel26;
        private Sunny.UI.UITextBox uiTextBox_TYSHXYDM;
        private Sunny.UI.UIComboBox uiComboBox_HCHZSB;
        private Sunny.UI.UIComboBox uiComboBox_SFBJWYCXSY;
        private Sunny.UI.UITextBox uiTextBox_ZDCFSYCS;
        private Sunny.UI.UIComboBox uiComboBox_SFWWJBZ;
        private Sunny.UI.UIComboBox uiComboBox_SYQSFXYJXMJ;
        private Sunny.UI.UITextBox uiTextBox_MJFS;
        private Sunny.UI.UITextBox uiTextBox_YBBM;
        private Sunny.UI.UIComboBox uiComboBox_CGZMRAQXGXX;
        private Sunny.UI.UITextBox uiTextBox_TSCCHCZTJ;
        private Sunny.UI.UITextBox uiTextBox_TSCCSM;
        private Sunny.UI.UIComboBox uiComboBox_SCBSSFBHPH;
        private Sunny.UI.UIComboBox uiComboBox_SCBSSFBHXLH;
        private Sunny.UI.UIComboBox uiComboBox_SCBSSFBHSCRQ;
        private Sunny.UI.UIComboBox uiComboBox_SCBSSFBHSXRQ;
        private Sunny.UI.UITextBox uiTextBox_QTXXDWZLJ;
        private Sunny.UI.UIDatePicker uiDatePicker_TSRQ;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UIComboDataGridView uiComboDataGridView_FLBM;
        private Sunny.UI.UIComboBox uiTextBox_ZCZBHHZBAPZBH;
        private Sunny.UI.UITableLayoutPanel uiTableLayoutPanel1;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UITextBox uiTextBox_ZXXSDYCPBS;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle1;
        private Sunny.UI.UIPanel uiPanel1;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle6;
        private Sunny.UI.UITableLayoutPanel uiTableLayoutPanel6;
        private Sunny.UI.UIPanel uiPanel12;
        private Sunny.UI.UITextBox DCL33;
        private Sunny.UI.UISymbolButton btnDCL3;
        private Sunny.UI.UIPanel uiPanel11;
        private Sunny.UI.UITextBox DCL23;
        private Sunny.UI.UISymbolButton btnDCL2;
        private Sunny.UI.UIPanel uiPanel10;
        private Sunny.UI.UITextBox DCL13;
        private Sunny.UI.UISymbolButton btnDCL1;
        private Sunny.UI.UITextBox DCL32;
        private Sunny.UI.UITextBox DCL31;
        private Sunny.UI.UITextBox DCL22;
        private Sunny.UI.UITextBox DCL21;
        private Sunny.UI.UITextBox DCL12;
        private Sunny.UI.UITextBox DCL11;
        private Sunny.UI.UILabel uiLabel51;
        private Sunny.UI.UILabel uiLabel50;
        private Sunny.UI.UILabel uiLabel48;
        private Sunny.UI.UILabel uiLabel37;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle5;
        private Sunny.UI.UITableLayoutPanel uiTableLayoutPanel5;
        private Sunny.UI.UIPanel uiPanel9;
        private Sunny.UI.UITextBox STR34;
        private Sunny.UI.UISymbolButton btnSTR3;
        private Sunny.UI.UIPanel uiPanel8;
        private Sunny.UI.UITextBox STR24;
        private Sunny.UI.UISymbolButton btnSTR2;
        private Sunny.UI.UIPanel uiPanel7;
        private Sunny.UI.UITextBox STR14;
        private Sunny.UI.UISymbolButton btnSTR1;
        private Sunny.UI.UITextBox STR33;
        private Sunny.UI.UITextBox STR32;
        private Sunny.UI.UITextBox STR31;
        private Sunny.UI.UITextBox STR23;
        private Sunny.UI.UITextBox STR22;
        private Sunny.UI.UITextBox STR21;
        private Sunny.UI.UITextBox STR13;
        private Sunny.UI.UITextBox STR12;
        private Sunny.UI.UITextBox STR11;
        private Sunny.UI.UILabel uiLabel49;
        private Sunny.UI.UILabel uiLabel47;
        private Sunny.UI.UILabel uiLabel46;
        private Sunny.UI.UILabel uiLabel36;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle4;
        private Sunny.UI.UITableLayoutPanel uiTableLayoutPanel4;
        private Sunny.UI.UIPanel uiPanel6;
        private Sunny.UI.UITextBox PKG34;
        private Sunny.UI.UISymbolButton btnPKG3;
        private Sunny.UI.UIPanel uiPanel5;
        private Sunny.UI.UITextBox PKG24;
        private Sunny.UI.UISymbolButton btnPKG2;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UITextBox PKG14;
        private Sunny.UI.UISymbolButton btnPKG1;
        private Sunny.UI.UITextBox PKG33;
        private Sunny.UI.UITextBox PKG32;
        private Sunny.UI.UITextBox PKG31;
        private Sunny.UI.UITextBox PKG23;
        private Sunny.UI.UITextBox PKG22;
        private Sunny.UI.UITextBox PKG21;
        private Sunny.UI.UITextBox PKG13;
        private Sunny.UI.UITextBox PKG12;
        private Sunny.UI.UITextBox PKG11;
        private Sunny.UI.UILabel uiLabel45;
        private Sunny.UI.UILabel uiLabel28;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel uiLabel3;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle3;
        private Sunny.UI.UITableLayoutPanel uiTableLayoutPanel3;
        private Sunny.UI.UILabel uiLabel41;
        private Sunny.UI.UILabel uiLabel40;
        private Sunny.UI.UILabel uiLabel39;
        private Sunny.UI.UILabel uiLabel38;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle2;
        private Sunny.UI.UITableLayoutPanel uiTableLayoutPanel2;
        private Sunny.UI.UILabel uiLabel42;
        private Sunny.UI.UILabel uiLabel32;
        private Sunny.UI.UILabel uiLabel30;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel25;
        private Sunny.UI.UILabel uiLabel22;
        private Sunny.UI.UILabel uiLabel23;
        private Sunny.UI.UILabel uiLabel43;
        private Sunny.UI.UILabel uiLabel20;
        private Sunny.UI.UILabel uiLabel24;
        private Sunny.UI.UILabel uiLabel33;
        private Sunny.UI.UILabel uiLabel35;
        private Sunny.UI.UILabel uiLabel29;
        private Sunny.UI.UILabel uiLabel31;
        private Sunny.UI.UILabel uiLabel34;
        private Sunny.UI.UILabel uiLabel21;
        private Sunny.UI.UILabel uiLabel18;
        private Sunny.UI.UILabel uiLabel19;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UILabel uiLabel27;
        private Sunny.UI.UITextBox uiTextBox_bzbsf;
        private Sunny.UI.UITextBox uiTextBox_csdm;
        private Sunny.UI.UITextBox uiTextBox_xmdm;
        private Sunny.UI.UITextBox uiTextBox_jyw;
        private Sunny.UI.UILabel uiLabel44;
        private Sunny.UI.UITextBox uiTextBox_BGSM;
        private Sunny.UI.UIPanel uiPanel3;
    }
}

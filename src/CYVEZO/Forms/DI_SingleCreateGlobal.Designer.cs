using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sunny.UI;

namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateGlobal : UIForm
    {
        private UISymbolButton uiSymbolButton1;
        private UILabel uiLabel1;
        private UITextBox uiTextBox_csdm;
        private UILabel uiLabel2;
        private UITextBox uiTextBox_xmdm;
        private UILabel uiLabel3;
        /// <summary>
        /// Integer-only and starts at "0". The text is set before TextChanged is attached, so the
        /// handler does not run for this default.
        /// </summary>
        private UITextBox uiTextBox_bzbsf;
        private UILabel uiLabel4;
        /// <summary>
        /// Disabled in the designer, as are csdm, ZXXSDYCPBS, SYDYCPBS, BTCPBS and CPBSBMTXMC.
        /// </summary>
        private UITextBox uiTextBox_jyw;
        private UILine uiLine1;
        private UILabel uiLabel5;
        private UITextBox uiTextBox_ZXXSDYCPBS;
        private UILabel uiLabel6;
        /// <summary>
        /// Integer-only and starts at 1. The text is set before the TextChanged and KeyPress
        /// handlers are attached, so neither runs for the default.
        /// </summary>
        private UITextBox uiTextBox_ZXXSDYZSYDYDSL;
        private UILabel uiLabel7;
        private UITextBox uiTextBox_SYDYCPBS;
        private UILabel uiLabel8;
        /// <summary>
        /// Preset to "GS1".
        /// </summary>
        private UITextBox uiTextBox_CPBSBMTXMC;
        private UILabel uiLabel9;
        private UIComboBox uiComboBox_SFYBTZJBS;
        private UILabel uiLabel10;
        private UIComboBox uiComboBox_BTCPBSYZXXSDYCPBSSFYZ;
        private UILabel uiLabel11;
        private UITextBox uiTextBox_BTCPBS;
        /// <summary>
        /// Designer items run "1 …" to "4 …", so an index is the leading digit minus one; "3 RFID"
        /// is index 2. Initial SelectedIndexes load from the form's resource file.
        /// </summary>
        private UICheckBoxGroup uiCheckBoxGroup_BSZT;
        private UILabel uiLabel12;
        private UIComboBox uiComboBox_SFYZCBAYZ;
        private UILabel uiLabel13;
        private UITextBox uiTextBox_ZCBACPBS;
        private UILabel uiLabel14;
        /// <summary>
        /// Both date pickers default to 1900-01-01.
        /// </summary>
        private UIDatePicker uiDatePicker_CPBSFBRQ;
        private UILabel uiLabel15;
        private UITextBox uiTextBox_CPMCTYMC;
        private UILabel uiLabel16;
        private UITextBox uiTextBox_SPMC;
        private UITextBox uiTextBox_GGXH;
        private UILabel uiLabel17;
        private UILabel uiLabel18;
        private UIComboBox uiComboBox_SFWBLZTLCP;
        private UILabel uiLabel19;
        private UITextBox uiTextBox_CPMS;
        private UILabel uiLabel20;
        private UITextBox uiTextBox_CPHHHBH;
        private UILabel uiLabel21;
        private UIComboBox uiComboBox_CPLX;
        private UILabel uiLabel22;
        private UILabel uiLabel23;
        private UITextBox uiTextBox_YFLBM;
        private UILabel uiLabel24;
        private UITextBox uiTextBox_YLQXZCRBARMC;
        private UILabel uiLabel25;
        private UITextBox uiTextBox_YLQXZCRBARYWMC;
        private UILabel uiLabel26;
        private UITextBox uiTextBox_TYSHXYDM;
        private UILabel uiLabel27;
        private UITextBox uiTextBox_ZCZBHHZBAPZBH;
        private UILabel uiLabel28;
        private UIComboBox uiComboBox_HCHZSB;
        private UIComboBox uiComboBox_SFBJWYCXSY;
        private UILabel uiLabel29;
        private UILabel uiLabel30;
        private UITextBox uiTextBox_ZDCFSYCS;
        private UILabel uiLabel31;
        private UIComboBox uiComboBox_SFWWJBZ;
        private UIComboBox uiComboBox_SYQSFXYJXMJ;
        private UILabel uiLabel32;
        private UILabel uiLabel34;
        private UITextBox uiTextBox_MJFS;
        private UILabel uiLabel33;
        private UITextBox uiTextBox_YBBM;
        private UILabel uiLabel35;
        private UIComboBox uiComboBox_CGZMRAQXGXX;
        private UILabel uiLabel36;
        private UITextBox uiTextBox_TSCCHCZTJ;
        private UITextBox uiTextBox_TSCCSM;
        private UILabel uiLabel37;
        private UILabel uiLabel38;
        /// <summary>
        /// The four production-identifier combos get designer items 是 then 否, so index 0 means 是
        /// and index 1 means 否.
        /// </summary>
        private UIComboBox uiComboBox_SCBSSFBHPH;
        private UILabel uiLabel39;
        private UIComboBox uiComboBox_SCBSSFBHXLH;
        private UILabel uiLabel40;
        private UIComboBox uiComboBox_SCBSSFBHSCRQ;
        private UILabel uiLabel41;
        private UIComboBox uiComboBox_SCBSSFBHSXRQ;
        private UILabel uiLabel42;
        private UITextBox uiTextBox_QTXXDWZLJ;
        private UILabel uiLabel43;
        private UIDatePicker uiDatePicker_TSRQ;
        private UILabel uiLabel44;
        private UITextBox uiTextBox_BGSM;
        private UISymbolButton uiSymbolButton2;
        private UISymbolButton uiSymbolButton3;
        private UIComboDataGridView uiComboDataGridView_FLBM;
        /// <summary>
        /// Hidden at start, and the only control with AllowDrop and drag handlers. A hidden control
        /// gets no drag events.
        /// </summary>
        private UIPanel uiPanel1;
        /// <summary>
        /// This label, uiTextBox1, uiLabel46, uiDatetimePicker1, uiLabel47 and uiIntegerUpDown1 all
        /// start hidden.
        /// </summary>
        private UILabel uiLabel45;
        private UITextBox uiTextBox1;
        private UILabel uiLabel46;
        private UIDatetimePicker uiDatetimePicker1;
        private UILabel uiLabel47;
        private UIIntegerUpDown uiIntegerUpDown1;
        private UISymbolButton uiSymbolButton14;
        private UILabel uiLabel48;
        private UIComboBox uiComboBox1;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DI_SingleCreateGlobal));
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiTextBox_csdm = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiTextBox_xmdm = new Sunny.UI.UITextBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiTextBox_bzbsf = new Sunny.UI.UITextBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiTextBox_jyw = new Sunny.UI.UITextBox();
            this.uiLine1 = new Sunny.UI.UILine();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiTextBox_ZXXSDYCPBS = new Sunny.UI.UITextBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox_ZXXSDYZSYDYDSL = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiTextBox_SYDYCPBS = new Sunny.UI.UITextBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiTextBox_CPBSBMTXMC = new Sunny.UI.UITextBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiComboBox_SFYBTZJBS = new Sunny.UI.UIComboBox();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ = new Sunny.UI.UIComboBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiTextBox_BTCPBS = new Sunny.UI.UITextBox();
            this.uiCheckBoxGroup_BSZT = new Sunny.UI.UICheckBoxGroup();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiComboBox_SFYZCBAYZ = new Sunny.UI.UIComboBox();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiTextBox_ZCBACPBS = new Sunny.UI.UITextBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiDatePicker_CPBSFBRQ = new Sunny.UI.UIDatePicker();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiTextBox_CPMCTYMC = new Sunny.UI.UITextBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiTextBox_SPMC = new Sunny.UI.UITextBox();
            this.uiTextBox_GGXH = new Sunny.UI.UITextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiComboBox_SFWBLZTLCP = new Sunny.UI.UIComboBox();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiTextBox_CPMS = new Sunny.UI.UITextBox();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiTextBox_CPHHHBH = new Sunny.UI.UITextBox();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.uiComboBox_CPLX = new Sunny.UI.UIComboBox();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.uiLabel23 = new Sunny.UI.UILabel();
            this.uiTextBox_YFLBM = new Sunny.UI.UITextBox();
            this.uiLabel24 = new Sunny.UI.UILabel();
            this.uiTextBox_YLQXZCRBARMC = new Sunny.UI.UITextBox();
            this.uiLabel25 = new Sunny.UI.UILabel();
            this.uiTextBox_YLQXZCRBARYWMC = new Sunny.UI.UITextBox();
            this.uiLabel26 = new Sunny.UI.UILabel();
            this.uiTextBox_TYSHXYDM = new Sunny.UI.UITextBox();
            this.uiLabel27 = new Sunny.UI.UILabel();
            this.uiTextBox_ZCZBHHZBAPZBH = new Sunny.UI.UITextBox();
            this.uiLabel28 = new Sunny.UI.UILabel();
            this.uiComboBox_HCHZSB = new Sunny.UI.UIComboBox();
            this.uiComboBox_SFBJWYCXSY = new Sunny.UI.UIComboBox();
            this.uiLabel29 = new Sunny.UI.UILabel();
            this.uiLabel30 = new Sunny.UI.UILabel();
            this.uiTextBox_ZDCFSYCS = new Sunny.UI.UITextBox();
            this.uiLabel31 = new Sunny.UI.UILabel();
            this.uiComboBox_SFWWJBZ = new Sunny.UI.UIComboBox();
            this.uiComboBox_SYQSFXYJXMJ = new Sunny.UI.UIComboBox();
            this.uiLabel32 = new Sunny.UI.UILabel();
            this.uiLabel34 = new Sunny.UI.UILabel();
            this.uiTextBox_MJFS = new Sunny.UI.UITextBox();
            this.uiLabel33 = new Sunny.UI.UILabel();
            this.uiTextBox_YBBM = new Sunny.UI.UITextBox();
            this.uiLabel35 = new Sunny.UI.UILabel();
            this.uiComboBox_CGZMRAQXGXX = new Sunny.UI.UIComboBox();
            this.uiLabel36 = new Sunny.UI.UILabel();
            this.uiTextBox_TSCCHCZTJ = new Sunny.UI.UITextBox();
            this.uiTextBox_TSCCSM = new Sunny.UI.UITextBox();
            this.uiLabel37 = new Sunny.UI.UILabel();
            this.uiLabel38 = new Sunny.UI.UILabel();
            this.uiComboBox_SCBSSFBHPH = new Sunny.UI.UIComboBox();
            this.uiLabel39 = new Sunny.UI.UILabel();
            this.uiComboBox_SCBSSFBHXLH = new Sunny.UI.UIComboBox();
            this.uiLabel40 = new Sunny.UI.UILabel();
            this.uiComboBox_SCBSSFBHSCRQ = new Sunny.UI.UIComboBox();
            this.uiLabel41 = new Sunny.UI.UILabel();
            this.uiComboBox_SCBSSFBHSXRQ = new Sunny.UI.UIComboBox();
            this.uiLabel42 = new Sunny.UI.UILabel();
            this.uiTextBox_QTXXDWZLJ = new Sunny.UI.UITextBox();
            this.uiLabel43 = new Sunny.UI.UILabel();
            this.uiDatePicker_TSRQ = new Sunny.UI.UIDatePicker();
            this.uiLabel44 = new Sunny.UI.UILabel();
            this.uiTextBox_BGSM = new Sunny.UI.UITextBox();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiComboDataGridView_FLBM = new Sunny.UI.UIComboDataGridView();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiLabel45 = new Sunny.UI.UILabel();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiLabel46 = new Sunny.UI.UILabel();
            this.uiDatetimePicker1 = new Sunny.UI.UIDatetimePicker();
            this.uiLabel47 = new Sunny.UI.UILabel();
            this.uiIntegerUpDown1 = new Sunny.UI.UIIntegerUpDown();
            this.uiSymbolButton14 = new Sunny.UI.UISymbolButton();
            this.uiLabel48 = new Sunny.UI.UILabel();
            this.uiComboBox1 = new Sunny.UI.UIComboBox();
            this.SuspendLayout();
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(960, 50);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(78, 29);
            this.uiSymbolButton1.Symbol = 61543;
            this.uiSymbolButton1.TabIndex = 11;
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(184, 50);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(93, 29);
            this.uiLabel1.TabIndex = 34;
            this.uiLabel1.Text = "厂商识别码";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_csdm
            // 
            this.uiTextBox_csdm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_csdm.Enabled = false;
            this.uiTextBox_csdm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_csdm.Location = new System.Drawing.Point(284, 50);
            this.uiTextBox_csdm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_csdm.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_csdm.Name = "uiTextBox_csdm";
            this.uiTextBox_csdm.ShowText = false;
            this.uiTextBox_csdm.Size = new System.Drawing.Size(215, 29);
            this.uiTextBox_csdm.TabIndex = 33;
            this.uiTextBox_csdm.TagString = "";
            this.uiTextBox_csdm.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_csdm.Watermark = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(506, 50);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(109, 29);
            this.uiLabel2.TabIndex = 36;
            this.uiLabel2.Text = "商品项目代码";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_xmdm
            // 
            this.uiTextBox_xmdm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_xmdm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_xmdm.Location = new System.Drawing.Point(622, 50);
            this.uiTextBox_xmdm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_xmdm.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_xmdm.Name = "uiTextBox_xmdm";
            this.uiTextBox_xmdm.ShowText = false;
            this.uiTextBox_xmdm.Size = new System.Drawing.Size(199, 29);
            this.uiTextBox_xmdm.TabIndex = 35;
            this.uiTextBox_xmdm.TagString = "";
            this.uiTextBox_xmdm.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_xmdm.Watermark = "";
            this.uiTextBox_xmdm.TextChanged += new System.EventHandler(this.uiTextBox_xmdm_TextChanged);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(3, 50);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(93, 29);
            this.uiLabel3.TabIndex = 38;
            this.uiLabel3.Text = "包装标识符";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_bzbsf
            // 
            this.uiTextBox_bzbsf.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_bzbsf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_bzbsf.Location = new System.Drawing.Point(103, 50);
            this.uiTextBox_bzbsf.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_bzbsf.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_bzbsf.Name = "uiTextBox_bzbsf";
            this.uiTextBox_bzbsf.ShowText = false;
            this.uiTextBox_bzbsf.Size = new System.Drawing.Size(74, 29);
            this.uiTextBox_bzbsf.TabIndex = 37;
            this.uiTextBox_bzbsf.TagString = "";
            this.uiTextBox_bzbsf.Text = "0";
            this.uiTextBox_bzbsf.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_bzbsf.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_bzbsf.Watermark = "";
            this.uiTextBox_bzbsf.TextChanged += new System.EventHandler(this.uiTextBox_bzbsf_TextChanged);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(828, 50);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(60, 29);
            this.uiLabel4.TabIndex = 39;
            this.uiLabel4.Text = "校验位";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_jyw
            // 
            this.uiTextBox_jyw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_jyw.Enabled = false;
            this.uiTextBox_jyw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_jyw.Location = new System.Drawing.Point(895, 50);
            this.uiTextBox_jyw.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_jyw.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_jyw.Name = "uiTextBox_jyw";
            this.uiTextBox_jyw.ShowText = false;
            this.uiTextBox_jyw.Size = new System.Drawing.Size(58, 29);
            this.uiTextBox_jyw.TabIndex = 36;
            this.uiTextBox_jyw.TagString = "";
            this.uiTextBox_jyw.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_jyw.Watermark = "";
            // 
            // uiLine1
            // 
            this.uiLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLine1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.Location = new System.Drawing.Point(3, 87);
            this.uiLine1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new System.Drawing.Size(1043, 29);
            this.uiLine1.TabIndex = 40;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(7, 108);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(174, 29);
            this.uiLabel5.TabIndex = 42;
            this.uiLabel5.Text = "最小销售单元产品标识";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_ZXXSDYCPBS
            // 
            this.uiTextBox_ZXXSDYCPBS.BackColor = System.Drawing.Color.White;
            this.uiTextBox_ZXXSDYCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZXXSDYCPBS.Enabled = false;
            this.uiTextBox_ZXXSDYCPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZXXSDYCPBS.Location = new System.Drawing.Point(188, 108);
            this.uiTextBox_ZXXSDYCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZXXSDYCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZXXSDYCPBS.Name = "uiTextBox_ZXXSDYCPBS";
            this.uiTextBox_ZXXSDYCPBS.ShowText = false;
            this.uiTextBox_ZXXSDYCPBS.Size = new System.Drawing.Size(427, 29);
            this.uiTextBox_ZXXSDYCPBS.TabIndex = 41;
            this.uiTextBox_ZXXSDYCPBS.TagString = "";
            this.uiTextBox_ZXXSDYCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZXXSDYCPBS.Watermark = "";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location = new System.Drawing.Point(7, 144);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(236, 29);
            this.uiLabel6.TabIndex = 44;
            this.uiLabel6.Text = "最小销售单元中使用单元的数量";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZXXSDYZSYDYDSL
            // 
            this.uiTextBox_ZXXSDYZSYDYDSL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZXXSDYZSYDYDSL.DoubleValue = 1D;
            this.uiTextBox_ZXXSDYZSYDYDSL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZXXSDYZSYDYDSL.IntValue = 1;
            this.uiTextBox_ZXXSDYZSYDYDSL.Location = new System.Drawing.Point(267, 144);
            this.uiTextBox_ZXXSDYZSYDYDSL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZXXSDYZSYDYDSL.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZXXSDYZSYDYDSL.Name = "uiTextBox_ZXXSDYZSYDYDSL";
            this.uiTextBox_ZXXSDYZSYDYDSL.ShowText = false;
            this.uiTextBox_ZXXSDYZSYDYDSL.Size = new System.Drawing.Size(348, 29);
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
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(38, 180);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(143, 29);
            this.uiLabel7.TabIndex = 46;
            this.uiLabel7.Text = "使用单元产品标识";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_SYDYCPBS
            // 
            this.uiTextBox_SYDYCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_SYDYCPBS.Enabled = false;
            this.uiTextBox_SYDYCPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_SYDYCPBS.Location = new System.Drawing.Point(188, 180);
            this.uiTextBox_SYDYCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_SYDYCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_SYDYCPBS.Name = "uiTextBox_SYDYCPBS";
            this.uiTextBox_SYDYCPBS.ShowText = false;
            this.uiTextBox_SYDYCPBS.Size = new System.Drawing.Size(427, 29);
            this.uiTextBox_SYDYCPBS.TabIndex = 45;
            this.uiTextBox_SYDYCPBS.TagString = "";
            this.uiTextBox_SYDYCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_SYDYCPBS.Watermark = "";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.Location = new System.Drawing.Point(4, 572);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(174, 29);
            this.uiLabel8.TabIndex = 47;
            this.uiLabel8.Text = "产品标识编码体系名称";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPBSBMTXMC
            // 
            this.uiTextBox_CPBSBMTXMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPBSBMTXMC.Enabled = false;
            this.uiTextBox_CPBSBMTXMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPBSBMTXMC.Location = new System.Drawing.Point(185, 572);
            this.uiTextBox_CPBSBMTXMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPBSBMTXMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPBSBMTXMC.Name = "uiTextBox_CPBSBMTXMC";
            this.uiTextBox_CPBSBMTXMC.ShowText = false;
            this.uiTextBox_CPBSBMTXMC.Size = new System.Drawing.Size(305, 29);
            this.uiTextBox_CPBSBMTXMC.TabIndex = 42;
            this.uiTextBox_CPBSBMTXMC.TagString = "";
            this.uiTextBox_CPBSBMTXMC.Text = "GS1";
            this.uiTextBox_CPBSBMTXMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPBSBMTXMC.Watermark = "";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel9.Location = new System.Drawing.Point(20, 533);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(142, 29);
            this.uiLabel9.TabIndex = 48;
            this.uiLabel9.Text = "是否包含本体标识";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFYBTZJBS
            // 
            this.uiComboBox_SFYBTZJBS.DataSource = null;
            this.uiComboBox_SFYBTZJBS.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFYBTZJBS.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFYBTZJBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFYBTZJBS.Location = new System.Drawing.Point(155, 528);
            this.uiComboBox_SFYBTZJBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFYBTZJBS.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFYBTZJBS.Name = "uiComboBox_SFYBTZJBS";
            this.uiComboBox_SFYBTZJBS.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFYBTZJBS.Size = new System.Drawing.Size(262, 29);
            this.uiComboBox_SFYBTZJBS.TabIndex = 49;
            this.uiComboBox_SFYBTZJBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFYBTZJBS.Watermark = "";
            this.uiComboBox_SFYBTZJBS.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_SFYBTZJBS_SelectedIndexChanged);
            // 
            // uiLabel10
            // 
            this.uiLabel10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel10.Location = new System.Drawing.Point(424, 528);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(250, 29);
            this.uiLabel10.TabIndex = 50;
            this.uiLabel10.Text = "是否与最小销售单元产品标识一致";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_BTCPBSYZXXSDYCPBSSFYZ
            // 
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = null;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Location = new System.Drawing.Point(1017, 582);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Name = "uiComboBox_BTCPBSYZXXSDYCPBSSFYZ";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Size = new System.Drawing.Size(223, 29);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.TabIndex = 50;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Watermark = "";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ_SelectedIndexChanged);
            // 
            // uiLabel11
            // 
            this.uiLabel11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel11.Location = new System.Drawing.Point(443, 455);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(143, 29);
            this.uiLabel11.TabIndex = 51;
            this.uiLabel11.Text = "本体产品标识";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BTCPBS
            // 
            this.uiTextBox_BTCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_BTCPBS.Enabled = false;
            this.uiTextBox_BTCPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_BTCPBS.Location = new System.Drawing.Point(582, 455);
            this.uiTextBox_BTCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_BTCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_BTCPBS.Name = "uiTextBox_BTCPBS";
            this.uiTextBox_BTCPBS.ShowText = false;
            this.uiTextBox_BTCPBS.Size = new System.Drawing.Size(250, 29);
            this.uiTextBox_BTCPBS.TabIndex = 46;
            this.uiTextBox_BTCPBS.TagString = "";
            this.uiTextBox_BTCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_BTCPBS.Watermark = "";
            // 
            // uiCheckBoxGroup_BSZT
            // 
            this.uiCheckBoxGroup_BSZT.ColumnCount = 4;
            this.uiCheckBoxGroup_BSZT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBoxGroup_BSZT.Items.AddRange(new object[] {
            "1 一维码",
            "2 二维码",
            "3 RFID",
            "4 其他"});
            this.uiCheckBoxGroup_BSZT.Location = new System.Drawing.Point(862, 455);
            this.uiCheckBoxGroup_BSZT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiCheckBoxGroup_BSZT.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBoxGroup_BSZT.Name = "uiCheckBoxGroup_BSZT";
            this.uiCheckBoxGroup_BSZT.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiCheckBoxGroup_BSZT.SelectedIndexes = ((System.Collections.Generic.List<int>)(resources.GetObject("uiCheckBoxGroup_BSZT.SelectedIndexes")));
            this.uiCheckBoxGroup_BSZT.Size = new System.Drawing.Size(894, 73);
            this.uiCheckBoxGroup_BSZT.TabIndex = 53;
            this.uiCheckBoxGroup_BSZT.Text = "标识载体";
            this.uiCheckBoxGroup_BSZT.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel12.Location = new System.Drawing.Point(14, 455);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(200, 29);
            this.uiLabel12.TabIndex = 54;
            this.uiLabel12.Text = "是否与注册/备案标识一致";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFYZCBAYZ
            // 
            this.uiComboBox_SFYZCBAYZ.DataSource = null;
            this.uiComboBox_SFYZCBAYZ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFYZCBAYZ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFYZCBAYZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFYZCBAYZ.Location = new System.Drawing.Point(221, 455);
            this.uiComboBox_SFYZCBAYZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFYZCBAYZ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFYZCBAYZ.Name = "uiComboBox_SFYZCBAYZ";
            this.uiComboBox_SFYZCBAYZ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFYZCBAYZ.Size = new System.Drawing.Size(193, 29);
            this.uiComboBox_SFYZCBAYZ.TabIndex = 50;
            this.uiComboBox_SFYZCBAYZ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFYZCBAYZ.Watermark = "";
            this.uiComboBox_SFYZCBAYZ.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_SFYZCBAYZ_SelectedIndexChanged);
            // 
            // uiLabel13
            // 
            this.uiLabel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel13.Location = new System.Drawing.Point(14, 494);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(148, 29);
            this.uiLabel13.TabIndex = 55;
            this.uiLabel13.Text = "注册/备案产品标识";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZCBACPBS
            // 
            this.uiTextBox_ZCBACPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZCBACPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZCBACPBS.Location = new System.Drawing.Point(169, 494);
            this.uiTextBox_ZCBACPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZCBACPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZCBACPBS.Name = "uiTextBox_ZCBACPBS";
            this.uiTextBox_ZCBACPBS.ShowText = false;
            this.uiTextBox_ZCBACPBS.Size = new System.Drawing.Size(245, 29);
            this.uiTextBox_ZCBACPBS.TabIndex = 47;
            this.uiTextBox_ZCBACPBS.TagString = "";
            this.uiTextBox_ZCBACPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZCBACPBS.Watermark = "";
            // 
            // uiLabel14
            // 
            this.uiLabel14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel14.Location = new System.Drawing.Point(421, 494);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(148, 29);
            this.uiLabel14.TabIndex = 56;
            this.uiLabel14.Text = "产品标识发布时间";
            this.uiLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiDatePicker_CPBSFBRQ
            // 
            this.uiDatePicker_CPBSFBRQ.FillColor = System.Drawing.Color.White;
            this.uiDatePicker_CPBSFBRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDatePicker_CPBSFBRQ.Location = new System.Drawing.Point(576, 494);
            this.uiDatePicker_CPBSFBRQ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatePicker_CPBSFBRQ.MaxLength = 10;
            this.uiDatePicker_CPBSFBRQ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatePicker_CPBSFBRQ.Name = "uiDatePicker_CPBSFBRQ";
            this.uiDatePicker_CPBSFBRQ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatePicker_CPBSFBRQ.Size = new System.Drawing.Size(256, 29);
            this.uiDatePicker_CPBSFBRQ.SymbolDropDown = 61555;
            this.uiDatePicker_CPBSFBRQ.SymbolNormal = 61555;
            this.uiDatePicker_CPBSFBRQ.TabIndex = 57;
            this.uiDatePicker_CPBSFBRQ.Text = "1900-01-01";
            this.uiDatePicker_CPBSFBRQ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatePicker_CPBSFBRQ.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.uiDatePicker_CPBSFBRQ.Watermark = "";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel15.Location = new System.Drawing.Point(33, 216);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(148, 29);
            this.uiLabel15.TabIndex = 58;
            this.uiLabel15.Text = "产品名称/通用名称";
            this.uiLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_CPMCTYMC
            // 
            this.uiTextBox_CPMCTYMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPMCTYMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPMCTYMC.Location = new System.Drawing.Point(188, 216);
            this.uiTextBox_CPMCTYMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPMCTYMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPMCTYMC.Name = "uiTextBox_CPMCTYMC";
            this.uiTextBox_CPMCTYMC.ShowText = false;
            this.uiTextBox_CPMCTYMC.Size = new System.Drawing.Size(427, 29);
            this.uiTextBox_CPMCTYMC.TabIndex = 48;
            this.uiTextBox_CPMCTYMC.TagString = "";
            this.uiTextBox_CPMCTYMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPMCTYMC.Watermark = "";
            // 
            // uiLabel16
            // 
            this.uiLabel16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel16.Location = new System.Drawing.Point(747, 533);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(89, 29);
            this.uiLabel16.TabIndex = 59;
            this.uiLabel16.Text = "商品名称";
            this.uiLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_SPMC
            // 
            this.uiTextBox_SPMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_SPMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_SPMC.Location = new System.Drawing.Point(843, 533);
            this.uiTextBox_SPMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_SPMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_SPMC.Name = "uiTextBox_SPMC";
            this.uiTextBox_SPMC.ShowText = false;
            this.uiTextBox_SPMC.Size = new System.Drawing.Size(482, 29);
            this.uiTextBox_SPMC.TabIndex = 49;
            this.uiTextBox_SPMC.TagString = "";
            this.uiTextBox_SPMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_SPMC.Watermark = "";
            // 
            // uiTextBox_GGXH
            // 
            this.uiTextBox_GGXH.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_GGXH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_GGXH.Location = new System.Drawing.Point(188, 252);
            this.uiTextBox_GGXH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_GGXH.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_GGXH.Name = "uiTextBox_GGXH";
            this.uiTextBox_GGXH.ShowText = false;
            this.uiTextBox_GGXH.Size = new System.Drawing.Size(427, 29);
            this.uiTextBox_GGXH.TabIndex = 60;
            this.uiTextBox_GGXH.TagString = "";
            this.uiTextBox_GGXH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_GGXH.Watermark = "";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.Location = new System.Drawing.Point(84, 252);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(93, 29);
            this.uiLabel17.TabIndex = 61;
            this.uiLabel17.Text = "规格型号";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel18
            // 
            this.uiLabel18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel18.Location = new System.Drawing.Point(503, 572);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(181, 29);
            this.uiLabel18.TabIndex = 62;
            this.uiLabel18.Text = "是否为包类/组套类产品";
            this.uiLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFWBLZTLCP
            // 
            this.uiComboBox_SFWBLZTLCP.DataSource = null;
            this.uiComboBox_SFWBLZTLCP.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFWBLZTLCP.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFWBLZTLCP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFWBLZTLCP.Location = new System.Drawing.Point(691, 572);
            this.uiComboBox_SFWBLZTLCP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFWBLZTLCP.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFWBLZTLCP.Name = "uiComboBox_SFWBLZTLCP";
            this.uiComboBox_SFWBLZTLCP.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFWBLZTLCP.Size = new System.Drawing.Size(223, 29);
            this.uiComboBox_SFWBLZTLCP.TabIndex = 50;
            this.uiComboBox_SFWBLZTLCP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFWBLZTLCP.Watermark = "";
            // 
            // uiLabel19
            // 
            this.uiLabel19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel19.Location = new System.Drawing.Point(64, 288);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(113, 29);
            this.uiLabel19.TabIndex = 63;
            this.uiLabel19.Text = "产品描述信息";
            this.uiLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_CPMS
            // 
            this.uiTextBox_CPMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox_CPMS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPMS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPMS.Location = new System.Drawing.Point(187, 288);
            this.uiTextBox_CPMS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPMS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPMS.Multiline = true;
            this.uiTextBox_CPMS.Name = "uiTextBox_CPMS";
            this.uiTextBox_CPMS.Radius = 1;
            this.uiTextBox_CPMS.ShowScrollBar = true;
            this.uiTextBox_CPMS.ShowText = false;
            this.uiTextBox_CPMS.Size = new System.Drawing.Size(428, 64);
            this.uiTextBox_CPMS.TabIndex = 61;
            this.uiTextBox_CPMS.TagString = "";
            this.uiTextBox_CPMS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPMS.Watermark = "";
            // 
            // uiLabel20
            // 
            this.uiLabel20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel20.Location = new System.Drawing.Point(5, 612);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(124, 29);
            this.uiLabel20.TabIndex = 64;
            this.uiLabel20.Text = "产品货号或编号";
            this.uiLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPHHHBH
            // 
            this.uiTextBox_CPHHHBH.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPHHHBH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPHHHBH.Location = new System.Drawing.Point(136, 612);
            this.uiTextBox_CPHHHBH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPHHHBH.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPHHHBH.Name = "uiTextBox_CPHHHBH";
            this.uiTextBox_CPHHHBH.ShowText = false;
            this.uiTextBox_CPHHHBH.Size = new System.Drawing.Size(269, 29);
            this.uiTextBox_CPHHHBH.TabIndex = 61;
            this.uiTextBox_CPHHHBH.TagString = "";
            this.uiTextBox_CPHHHBH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPHHHBH.Watermark = "";
            // 
            // uiLabel21
            // 
            this.uiLabel21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel21.Location = new System.Drawing.Point(443, 612);
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Size = new System.Drawing.Size(76, 29);
            this.uiLabel21.TabIndex = 65;
            this.uiLabel21.Text = "产品类型";
            this.uiLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_CPLX
            // 
            this.uiComboBox_CPLX.DataSource = null;
            this.uiComboBox_CPLX.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_CPLX.FillColor = System.Drawing.Color.White;
            this.uiComboBox_CPLX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_CPLX.Location = new System.Drawing.Point(526, 612);
            this.uiComboBox_CPLX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_CPLX.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_CPLX.Name = "uiComboBox_CPLX";
            this.uiComboBox_CPLX.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_CPLX.Size = new System.Drawing.Size(297, 29);
            this.uiComboBox_CPLX.TabIndex = 51;
            this.uiComboBox_CPLX.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_CPLX.Watermark = "";
            // 
            // uiLabel22
            // 
            this.uiLabel22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel22.Location = new System.Drawing.Point(5, 651);
            this.uiLabel22.Name = "uiLabel22";
            this.uiLabel22.Size = new System.Drawing.Size(143, 29);
            this.uiLabel22.TabIndex = 66;
            this.uiLabel22.Text = "器械目录分类代码";
            this.uiLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel23
            // 
            this.uiLabel23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel23.Location = new System.Drawing.Point(928, 651);
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Size = new System.Drawing.Size(124, 29);
            this.uiLabel23.TabIndex = 68;
            this.uiLabel23.Text = "原器械目录代码";
            this.uiLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YFLBM
            // 
            this.uiTextBox_YFLBM.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YFLBM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YFLBM.Location = new System.Drawing.Point(1059, 651);
            this.uiTextBox_YFLBM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YFLBM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YFLBM.Name = "uiTextBox_YFLBM";
            this.uiTextBox_YFLBM.ShowText = false;
            this.uiTextBox_YFLBM.Size = new System.Drawing.Size(257, 29);
            this.uiTextBox_YFLBM.TabIndex = 62;
            this.uiTextBox_YFLBM.TagString = "";
            this.uiTextBox_YFLBM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YFLBM.Watermark = "";
            // 
            // uiLabel24
            // 
            this.uiLabel24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel24.Location = new System.Drawing.Point(5, 690);
            this.uiLabel24.Name = "uiLabel24";
            this.uiLabel24.Size = new System.Drawing.Size(133, 29);
            this.uiLabel24.TabIndex = 69;
            this.uiLabel24.Text = "注册/备案人名称";
            this.uiLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YLQXZCRBARMC
            // 
            this.uiTextBox_YLQXZCRBARMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YLQXZCRBARMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YLQXZCRBARMC.Location = new System.Drawing.Point(145, 690);
            this.uiTextBox_YLQXZCRBARMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YLQXZCRBARMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YLQXZCRBARMC.Name = "uiTextBox_YLQXZCRBARMC";
            this.uiTextBox_YLQXZCRBARMC.ShowText = false;
            this.uiTextBox_YLQXZCRBARMC.Size = new System.Drawing.Size(442, 29);
            this.uiTextBox_YLQXZCRBARMC.TabIndex = 62;
            this.uiTextBox_YLQXZCRBARMC.TagString = "";
            this.uiTextBox_YLQXZCRBARMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YLQXZCRBARMC.Watermark = "";
            // 
            // uiLabel25
            // 
            this.uiLabel25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel25.Location = new System.Drawing.Point(594, 690);
            this.uiLabel25.Name = "uiLabel25";
            this.uiLabel25.Size = new System.Drawing.Size(331, 29);
            this.uiLabel25.TabIndex = 70;
            this.uiLabel25.Text = "注册/备案证对应的注册人/备案人的英文名称";
            this.uiLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YLQXZCRBARYWMC
            // 
            this.uiTextBox_YLQXZCRBARYWMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YLQXZCRBARYWMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YLQXZCRBARYWMC.Location = new System.Drawing.Point(932, 690);
            this.uiTextBox_YLQXZCRBARYWMC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YLQXZCRBARYWMC.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YLQXZCRBARYWMC.Name = "uiTextBox_YLQXZCRBARYWMC";
            this.uiTextBox_YLQXZCRBARYWMC.ShowText = false;
            this.uiTextBox_YLQXZCRBARYWMC.Size = new System.Drawing.Size(384, 29);
            this.uiTextBox_YLQXZCRBARYWMC.TabIndex = 63;
            this.uiTextBox_YLQXZCRBARYWMC.TagString = "";
            this.uiTextBox_YLQXZCRBARYWMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YLQXZCRBARYWMC.Watermark = "";
            // 
            // uiLabel26
            // 
            this.uiLabel26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel26.Location = new System.Drawing.Point(5, 729);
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
            this.uiTextBox_TYSHXYDM.Location = new System.Drawing.Point(160, 729);
            this.uiTextBox_TYSHXYDM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_TYSHXYDM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_TYSHXYDM.Name = "uiTextBox_TYSHXYDM";
            this.uiTextBox_TYSHXYDM.ShowText = false;
            this.uiTextBox_TYSHXYDM.Size = new System.Drawing.Size(427, 29);
            this.uiTextBox_TYSHXYDM.TabIndex = 63;
            this.uiTextBox_TYSHXYDM.TagString = "";
            this.uiTextBox_TYSHXYDM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_TYSHXYDM.Watermark = "";
            // 
            // uiLabel27
            // 
            this.uiLabel27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel27.Location = new System.Drawing.Point(769, 729);
            this.uiLabel27.Name = "uiLabel27";
            this.uiLabel27.Size = new System.Drawing.Size(115, 29);
            this.uiLabel27.TabIndex = 72;
            this.uiLabel27.Text = "注册/备案证号";
            this.uiLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZCZBHHZBAPZBH
            // 
            this.uiTextBox_ZCZBHHZBAPZBH.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZCZBHHZBAPZBH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZCZBHHZBAPZBH.Location = new System.Drawing.Point(891, 729);
            this.uiTextBox_ZCZBHHZBAPZBH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZCZBHHZBAPZBH.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZCZBHHZBAPZBH.Name = "uiTextBox_ZCZBHHZBAPZBH";
            this.uiTextBox_ZCZBHHZBAPZBH.ShowText = false;
            this.uiTextBox_ZCZBHHZBAPZBH.Size = new System.Drawing.Size(425, 29);
            this.uiTextBox_ZCZBHHZBAPZBH.TabIndex = 64;
            this.uiTextBox_ZCZBHHZBAPZBH.TagString = "";
            this.uiTextBox_ZCZBHHZBAPZBH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZCZBHHZBAPZBH.Watermark = "";
            // 
            // uiLabel28
            // 
            this.uiLabel28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel28.Location = new System.Drawing.Point(5, 768);
            this.uiLabel28.Name = "uiLabel28";
            this.uiLabel28.Size = new System.Drawing.Size(113, 29);
            this.uiLabel28.TabIndex = 73;
            this.uiLabel28.Text = "耗材或者设备";
            this.uiLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_HCHZSB
            // 
            this.uiComboBox_HCHZSB.DataSource = null;
            this.uiComboBox_HCHZSB.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_HCHZSB.FillColor = System.Drawing.Color.White;
            this.uiComboBox_HCHZSB.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_HCHZSB.Location = new System.Drawing.Point(125, 768);
            this.uiComboBox_HCHZSB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_HCHZSB.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_HCHZSB.Name = "uiComboBox_HCHZSB";
            this.uiComboBox_HCHZSB.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_HCHZSB.Size = new System.Drawing.Size(280, 29);
            this.uiComboBox_HCHZSB.TabIndex = 51;
            this.uiComboBox_HCHZSB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_HCHZSB.Watermark = "";
            // 
            // uiComboBox_SFBJWYCXSY
            // 
            this.uiComboBox_SFBJWYCXSY.DataSource = null;
            this.uiComboBox_SFBJWYCXSY.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFBJWYCXSY.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFBJWYCXSY.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFBJWYCXSY.Location = new System.Drawing.Point(571, 768);
            this.uiComboBox_SFBJWYCXSY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFBJWYCXSY.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFBJWYCXSY.Name = "uiComboBox_SFBJWYCXSY";
            this.uiComboBox_SFBJWYCXSY.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFBJWYCXSY.Size = new System.Drawing.Size(252, 29);
            this.uiComboBox_SFBJWYCXSY.TabIndex = 74;
            this.uiComboBox_SFBJWYCXSY.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFBJWYCXSY.Watermark = "";
            // 
            // uiLabel29
            // 
            this.uiLabel29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel29.Location = new System.Drawing.Point(412, 768);
            this.uiLabel29.Name = "uiLabel29";
            this.uiLabel29.Size = new System.Drawing.Size(152, 29);
            this.uiLabel29.TabIndex = 75;
            this.uiLabel29.Text = "标记为一次性使用";
            this.uiLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel30
            // 
            this.uiLabel30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel30.Location = new System.Drawing.Point(830, 768);
            this.uiLabel30.Name = "uiLabel30";
            this.uiLabel30.Size = new System.Drawing.Size(141, 29);
            this.uiLabel30.TabIndex = 76;
            this.uiLabel30.Text = "最大重复使用次数";
            this.uiLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZDCFSYCS
            // 
            this.uiTextBox_ZDCFSYCS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZDCFSYCS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZDCFSYCS.Location = new System.Drawing.Point(978, 768);
            this.uiTextBox_ZDCFSYCS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZDCFSYCS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZDCFSYCS.Name = "uiTextBox_ZDCFSYCS";
            this.uiTextBox_ZDCFSYCS.ShowText = false;
            this.uiTextBox_ZDCFSYCS.Size = new System.Drawing.Size(338, 29);
            this.uiTextBox_ZDCFSYCS.TabIndex = 38;
            this.uiTextBox_ZDCFSYCS.TagString = "";
            this.uiTextBox_ZDCFSYCS.Text = "0";
            this.uiTextBox_ZDCFSYCS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZDCFSYCS.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_ZDCFSYCS.Watermark = "";
            // 
            // uiLabel31
            // 
            this.uiLabel31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel31.Location = new System.Drawing.Point(5, 807);
            this.uiLabel31.Name = "uiLabel31";
            this.uiLabel31.Size = new System.Drawing.Size(124, 29);
            this.uiLabel31.TabIndex = 77;
            this.uiLabel31.Text = "是否为无菌包装";
            this.uiLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SFWWJBZ
            // 
            this.uiComboBox_SFWWJBZ.DataSource = null;
            this.uiComboBox_SFWWJBZ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SFWWJBZ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SFWWJBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SFWWJBZ.Location = new System.Drawing.Point(136, 807);
            this.uiComboBox_SFWWJBZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SFWWJBZ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SFWWJBZ.Name = "uiComboBox_SFWWJBZ";
            this.uiComboBox_SFWWJBZ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SFWWJBZ.Size = new System.Drawing.Size(269, 29);
            this.uiComboBox_SFWWJBZ.TabIndex = 52;
            this.uiComboBox_SFWWJBZ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SFWWJBZ.Watermark = "";
            // 
            // uiComboBox_SYQSFXYJXMJ
            // 
            this.uiComboBox_SYQSFXYJXMJ.DataSource = null;
            this.uiComboBox_SYQSFXYJXMJ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SYQSFXYJXMJ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SYQSFXYJXMJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SYQSFXYJXMJ.Location = new System.Drawing.Point(611, 807);
            this.uiComboBox_SYQSFXYJXMJ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SYQSFXYJXMJ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SYQSFXYJXMJ.Name = "uiComboBox_SYQSFXYJXMJ";
            this.uiComboBox_SYQSFXYJXMJ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SYQSFXYJXMJ.Size = new System.Drawing.Size(212, 29);
            this.uiComboBox_SYQSFXYJXMJ.TabIndex = 78;
            this.uiComboBox_SYQSFXYJXMJ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SYQSFXYJXMJ.Watermark = "";
            this.uiComboBox_SYQSFXYJXMJ.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_SYQSFXYJXMJ_SelectedIndexChanged);
            // 
            // uiLabel32
            // 
            this.uiLabel32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel32.Location = new System.Drawing.Point(418, 807);
            this.uiLabel32.Name = "uiLabel32";
            this.uiLabel32.Size = new System.Drawing.Size(186, 29);
            this.uiLabel32.TabIndex = 79;
            this.uiLabel32.Text = "使用前是否需要进行灭菌";
            this.uiLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel34
            // 
            this.uiLabel34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel34.Location = new System.Drawing.Point(830, 807);
            this.uiLabel34.Name = "uiLabel34";
            this.uiLabel34.Size = new System.Drawing.Size(75, 29);
            this.uiLabel34.TabIndex = 81;
            this.uiLabel34.Text = "灭菌方式";
            this.uiLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_MJFS
            // 
            this.uiTextBox_MJFS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_MJFS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_MJFS.Location = new System.Drawing.Point(912, 807);
            this.uiTextBox_MJFS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_MJFS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_MJFS.Name = "uiTextBox_MJFS";
            this.uiTextBox_MJFS.ShowText = false;
            this.uiTextBox_MJFS.Size = new System.Drawing.Size(404, 29);
            this.uiTextBox_MJFS.TabIndex = 64;
            this.uiTextBox_MJFS.TagString = "";
            this.uiTextBox_MJFS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_MJFS.Watermark = "";
            // 
            // uiLabel33
            // 
            this.uiLabel33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel33.Location = new System.Drawing.Point(5, 846);
            this.uiLabel33.Name = "uiLabel33";
            this.uiLabel33.Size = new System.Drawing.Size(193, 29);
            this.uiLabel33.TabIndex = 82;
            this.uiLabel33.Text = "27 位的医保耗材分类编码";
            this.uiLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_YBBM
            // 
            this.uiTextBox_YBBM.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_YBBM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_YBBM.Location = new System.Drawing.Point(205, 846);
            this.uiTextBox_YBBM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_YBBM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_YBBM.Name = "uiTextBox_YBBM";
            this.uiTextBox_YBBM.ShowText = false;
            this.uiTextBox_YBBM.Size = new System.Drawing.Size(458, 29);
            this.uiTextBox_YBBM.TabIndex = 64;
            this.uiTextBox_YBBM.TagString = "";
            this.uiTextBox_YBBM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_YBBM.Watermark = "";
            // 
            // uiLabel35
            // 
            this.uiLabel35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel35.Location = new System.Drawing.Point(670, 846);
            this.uiLabel35.Name = "uiLabel35";
            this.uiLabel35.Size = new System.Drawing.Size(213, 29);
            this.uiLabel35.TabIndex = 83;
            this.uiLabel35.Text = "磁共振（MR）安全相关信息";
            this.uiLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_CGZMRAQXGXX
            // 
            this.uiComboBox_CGZMRAQXGXX.DataSource = null;
            this.uiComboBox_CGZMRAQXGXX.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_CGZMRAQXGXX.FillColor = System.Drawing.Color.White;
            this.uiComboBox_CGZMRAQXGXX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_CGZMRAQXGXX.Location = new System.Drawing.Point(890, 846);
            this.uiComboBox_CGZMRAQXGXX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_CGZMRAQXGXX.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_CGZMRAQXGXX.Name = "uiComboBox_CGZMRAQXGXX";
            this.uiComboBox_CGZMRAQXGXX.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_CGZMRAQXGXX.Size = new System.Drawing.Size(426, 29);
            this.uiComboBox_CGZMRAQXGXX.TabIndex = 79;
            this.uiComboBox_CGZMRAQXGXX.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_CGZMRAQXGXX.Watermark = "";
            // 
            // uiLabel36
            // 
            this.uiLabel36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel36.Location = new System.Drawing.Point(5, 885);
            this.uiLabel36.Name = "uiLabel36";
            this.uiLabel36.Size = new System.Drawing.Size(161, 29);
            this.uiLabel36.TabIndex = 84;
            this.uiLabel36.Text = "特殊存储或操作条件";
            this.uiLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_TSCCHCZTJ
            // 
            this.uiTextBox_TSCCHCZTJ.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_TSCCHCZTJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_TSCCHCZTJ.Location = new System.Drawing.Point(173, 885);
            this.uiTextBox_TSCCHCZTJ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_TSCCHCZTJ.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_TSCCHCZTJ.Name = "uiTextBox_TSCCHCZTJ";
            this.uiTextBox_TSCCHCZTJ.ShowText = false;
            this.uiTextBox_TSCCHCZTJ.Size = new System.Drawing.Size(490, 29);
            this.uiTextBox_TSCCHCZTJ.TabIndex = 65;
            this.uiTextBox_TSCCHCZTJ.TagString = "";
            this.uiTextBox_TSCCHCZTJ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_TSCCHCZTJ.Watermark = "";
            // 
            // uiTextBox_TSCCSM
            // 
            this.uiTextBox_TSCCSM.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_TSCCSM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_TSCCSM.Location = new System.Drawing.Point(871, 885);
            this.uiTextBox_TSCCSM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_TSCCSM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_TSCCSM.Name = "uiTextBox_TSCCSM";
            this.uiTextBox_TSCCSM.ShowText = false;
            this.uiTextBox_TSCCSM.Size = new System.Drawing.Size(445, 29);
            this.uiTextBox_TSCCSM.TabIndex = 65;
            this.uiTextBox_TSCCSM.TagString = "";
            this.uiTextBox_TSCCSM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_TSCCSM.Watermark = "";
            // 
            // uiLabel37
            // 
            this.uiLabel37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel37.Location = new System.Drawing.Point(703, 885);
            this.uiLabel37.Name = "uiLabel37";
            this.uiLabel37.Size = new System.Drawing.Size(161, 29);
            this.uiLabel37.TabIndex = 85;
            this.uiLabel37.Text = "特殊使用尺寸说明";
            this.uiLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel38
            // 
            this.uiLabel38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel38.Location = new System.Drawing.Point(5, 924);
            this.uiLabel38.Name = "uiLabel38";
            this.uiLabel38.Size = new System.Drawing.Size(180, 29);
            this.uiLabel38.TabIndex = 86;
            this.uiLabel38.Text = "生产标识是否包含批号";
            this.uiLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHPH
            // 
            this.uiComboBox_SCBSSFBHPH.DataSource = null;
            this.uiComboBox_SCBSSFBHPH.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SCBSSFBHPH.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SCBSSFBHPH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SCBSSFBHPH.Items.AddRange(new object[] {
            "是",
            "否"});
            this.uiComboBox_SCBSSFBHPH.Location = new System.Drawing.Point(192, 924);
            this.uiComboBox_SCBSSFBHPH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SCBSSFBHPH.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SCBSSFBHPH.Name = "uiComboBox_SCBSSFBHPH";
            this.uiComboBox_SCBSSFBHPH.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SCBSSFBHPH.Size = new System.Drawing.Size(87, 29);
            this.uiComboBox_SCBSSFBHPH.TabIndex = 79;
            this.uiComboBox_SCBSSFBHPH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SCBSSFBHPH.Watermark = "";
            // 
            // uiLabel39
            // 
            this.uiLabel39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel39.Location = new System.Drawing.Point(286, 924);
            this.uiLabel39.Name = "uiLabel39";
            this.uiLabel39.Size = new System.Drawing.Size(195, 29);
            this.uiLabel39.TabIndex = 87;
            this.uiLabel39.Text = "生产标识是否包含序列号";
            this.uiLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHXLH
            // 
            this.uiComboBox_SCBSSFBHXLH.DataSource = null;
            this.uiComboBox_SCBSSFBHXLH.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SCBSSFBHXLH.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SCBSSFBHXLH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SCBSSFBHXLH.Items.AddRange(new object[] {
            "是",
            "否"});
            this.uiComboBox_SCBSSFBHXLH.Location = new System.Drawing.Point(488, 924);
            this.uiComboBox_SCBSSFBHXLH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SCBSSFBHXLH.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SCBSSFBHXLH.Name = "uiComboBox_SCBSSFBHXLH";
            this.uiComboBox_SCBSSFBHXLH.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SCBSSFBHXLH.Size = new System.Drawing.Size(87, 29);
            this.uiComboBox_SCBSSFBHXLH.TabIndex = 80;
            this.uiComboBox_SCBSSFBHXLH.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SCBSSFBHXLH.Watermark = "";
            // 
            // uiLabel40
            // 
            this.uiLabel40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel40.Location = new System.Drawing.Point(582, 924);
            this.uiLabel40.Name = "uiLabel40";
            this.uiLabel40.Size = new System.Drawing.Size(204, 29);
            this.uiLabel40.TabIndex = 88;
            this.uiLabel40.Text = "生产标识是否包含生产日期";
            this.uiLabel40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHSCRQ
            // 
            this.uiComboBox_SCBSSFBHSCRQ.DataSource = null;
            this.uiComboBox_SCBSSFBHSCRQ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SCBSSFBHSCRQ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SCBSSFBHSCRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SCBSSFBHSCRQ.Items.AddRange(new object[] {
            "是",
            "否"});
            this.uiComboBox_SCBSSFBHSCRQ.Location = new System.Drawing.Point(793, 924);
            this.uiComboBox_SCBSSFBHSCRQ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SCBSSFBHSCRQ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SCBSSFBHSCRQ.Name = "uiComboBox_SCBSSFBHSCRQ";
            this.uiComboBox_SCBSSFBHSCRQ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SCBSSFBHSCRQ.Size = new System.Drawing.Size(87, 29);
            this.uiComboBox_SCBSSFBHSCRQ.TabIndex = 81;
            this.uiComboBox_SCBSSFBHSCRQ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SCBSSFBHSCRQ.Watermark = "";
            // 
            // uiLabel41
            // 
            this.uiLabel41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel41.Location = new System.Drawing.Point(887, 924);
            this.uiLabel41.Name = "uiLabel41";
            this.uiLabel41.Size = new System.Drawing.Size(204, 29);
            this.uiLabel41.TabIndex = 89;
            this.uiLabel41.Text = "生产标识是否包含失效日期";
            this.uiLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox_SCBSSFBHSXRQ
            // 
            this.uiComboBox_SCBSSFBHSXRQ.DataSource = null;
            this.uiComboBox_SCBSSFBHSXRQ.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox_SCBSSFBHSXRQ.FillColor = System.Drawing.Color.White;
            this.uiComboBox_SCBSSFBHSXRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_SCBSSFBHSXRQ.Items.AddRange(new object[] {
            "是",
            "否"});
            this.uiComboBox_SCBSSFBHSXRQ.Location = new System.Drawing.Point(1098, 924);
            this.uiComboBox_SCBSSFBHSXRQ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_SCBSSFBHSXRQ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_SCBSSFBHSXRQ.Name = "uiComboBox_SCBSSFBHSXRQ";
            this.uiComboBox_SCBSSFBHSXRQ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_SCBSSFBHSXRQ.Size = new System.Drawing.Size(87, 29);
            this.uiComboBox_SCBSSFBHSXRQ.TabIndex = 82;
            this.uiComboBox_SCBSSFBHSXRQ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_SCBSSFBHSXRQ.Watermark = "";
            // 
            // uiLabel42
            // 
            this.uiLabel42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel42.Location = new System.Drawing.Point(5, 963);
            this.uiLabel42.Name = "uiLabel42";
            this.uiLabel42.Size = new System.Drawing.Size(161, 29);
            this.uiLabel42.TabIndex = 90;
            this.uiLabel42.Text = "其他信息的网址链接";
            this.uiLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_QTXXDWZLJ
            // 
            this.uiTextBox_QTXXDWZLJ.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_QTXXDWZLJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_QTXXDWZLJ.Location = new System.Drawing.Point(173, 963);
            this.uiTextBox_QTXXDWZLJ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_QTXXDWZLJ.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_QTXXDWZLJ.Name = "uiTextBox_QTXXDWZLJ";
            this.uiTextBox_QTXXDWZLJ.ShowText = false;
            this.uiTextBox_QTXXDWZLJ.Size = new System.Drawing.Size(1143, 29);
            this.uiTextBox_QTXXDWZLJ.TabIndex = 66;
            this.uiTextBox_QTXXDWZLJ.TagString = "";
            this.uiTextBox_QTXXDWZLJ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_QTXXDWZLJ.Watermark = "";
            // 
            // uiLabel43
            // 
            this.uiLabel43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel43.Location = new System.Drawing.Point(5, 1002);
            this.uiLabel43.Name = "uiLabel43";
            this.uiLabel43.Size = new System.Drawing.Size(93, 29);
            this.uiLabel43.TabIndex = 91;
            this.uiLabel43.Text = "退市日期";
            this.uiLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiDatePicker_TSRQ
            // 
            this.uiDatePicker_TSRQ.FillColor = System.Drawing.Color.White;
            this.uiDatePicker_TSRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDatePicker_TSRQ.Location = new System.Drawing.Point(92, 1002);
            this.uiDatePicker_TSRQ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatePicker_TSRQ.MaxLength = 10;
            this.uiDatePicker_TSRQ.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatePicker_TSRQ.Name = "uiDatePicker_TSRQ";
            this.uiDatePicker_TSRQ.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatePicker_TSRQ.Size = new System.Drawing.Size(150, 29);
            this.uiDatePicker_TSRQ.SymbolDropDown = 61555;
            this.uiDatePicker_TSRQ.SymbolNormal = 61555;
            this.uiDatePicker_TSRQ.TabIndex = 58;
            this.uiDatePicker_TSRQ.Text = "1900-01-01";
            this.uiDatePicker_TSRQ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatePicker_TSRQ.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.uiDatePicker_TSRQ.Watermark = "";
            // 
            // uiLabel44
            // 
            this.uiLabel44.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel44.Location = new System.Drawing.Point(249, 1002);
            this.uiLabel44.Name = "uiLabel44";
            this.uiLabel44.Size = new System.Drawing.Size(124, 29);
            this.uiLabel44.TabIndex = 92;
            this.uiLabel44.Text = "变更说明";
            this.uiLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BGSM
            // 
            this.uiTextBox_BGSM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox_BGSM.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_BGSM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_BGSM.Location = new System.Drawing.Point(380, 1002);
            this.uiTextBox_BGSM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_BGSM.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_BGSM.Multiline = true;
            this.uiTextBox_BGSM.Name = "uiTextBox_BGSM";
            this.uiTextBox_BGSM.ShowScrollBar = true;
            this.uiTextBox_BGSM.ShowText = false;
            this.uiTextBox_BGSM.Size = new System.Drawing.Size(668, 109);
            this.uiTextBox_BGSM.TabIndex = 62;
            this.uiTextBox_BGSM.TagString = "";
            this.uiTextBox_BGSM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_BGSM.Watermark = "";
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(962, 396);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(78, 29);
            this.uiSymbolButton2.Symbol = 61453;
            this.uiSymbolButton2.TabIndex = 93;
            this.uiSymbolButton2.Text = "取消";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(878, 396);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(78, 29);
            this.uiSymbolButton3.TabIndex = 94;
            this.uiSymbolButton3.Text = "保存";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiComboDataGridView_FLBM
            // 
            this.uiComboDataGridView_FLBM.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView_FLBM.FillColor = System.Drawing.Color.White;
            this.uiComboDataGridView_FLBM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboDataGridView_FLBM.Location = new System.Drawing.Point(155, 651);
            this.uiComboDataGridView_FLBM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboDataGridView_FLBM.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboDataGridView_FLBM.Name = "uiComboDataGridView_FLBM";
            this.uiComboDataGridView_FLBM.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboDataGridView_FLBM.Size = new System.Drawing.Size(766, 29);
            this.uiComboDataGridView_FLBM.TabIndex = 95;
            this.uiComboDataGridView_FLBM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboDataGridView_FLBM.Watermark = "";
            this.uiComboDataGridView_FLBM.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.uiComboDataGridView_FLBM_ValueChanged);
            // 
            // uiPanel1
            // 
            this.uiPanel1.AllowDrop = true;
            this.uiPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(623, 108);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Radius = 0;
            this.uiPanel1.Size = new System.Drawing.Size(422, 278);
            this.uiPanel1.TabIndex = 96;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.Visible = false;
            this.uiPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.uiPanel1_DragDrop);
            this.uiPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.uiPanel1_DragEnter);
            // 
            // uiLabel45
            // 
            this.uiLabel45.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel45.Location = new System.Drawing.Point(116, 396);
            this.uiLabel45.Name = "uiLabel45";
            this.uiLabel45.Size = new System.Drawing.Size(61, 29);
            this.uiLabel45.TabIndex = 98;
            this.uiLabel45.Text = "操作人";
            this.uiLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel45.Visible = false;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.BackColor = System.Drawing.Color.White;
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Enabled = false;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(187, 396);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(89, 29);
            this.uiTextBox1.TabIndex = 97;
            this.uiTextBox1.TagString = "";
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Visible = false;
            this.uiTextBox1.Watermark = "";
            // 
            // uiLabel46
            // 
            this.uiLabel46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel46.Location = new System.Drawing.Point(280, 396);
            this.uiLabel46.Name = "uiLabel46";
            this.uiLabel46.Size = new System.Drawing.Size(112, 29);
            this.uiLabel46.TabIndex = 100;
            this.uiLabel46.Text = "最后修改日期";
            this.uiLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel46.Visible = false;
            // 
            // uiDatetimePicker1
            // 
            this.uiDatetimePicker1.CanEmpty = true;
            this.uiDatetimePicker1.Enabled = false;
            this.uiDatetimePicker1.FillColor = System.Drawing.Color.White;
            this.uiDatetimePicker1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDatetimePicker1.Location = new System.Drawing.Point(399, 396);
            this.uiDatetimePicker1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatetimePicker1.MaxLength = 19;
            this.uiDatetimePicker1.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatetimePicker1.Name = "uiDatetimePicker1";
            this.uiDatetimePicker1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatetimePicker1.Size = new System.Drawing.Size(216, 29);
            this.uiDatetimePicker1.SymbolDropDown = 61555;
            this.uiDatetimePicker1.SymbolNormal = 61555;
            this.uiDatetimePicker1.TabIndex = 101;
            this.uiDatetimePicker1.Text = "2024-08-13 15:20:34";
            this.uiDatetimePicker1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatetimePicker1.Value = new System.DateTime(2024, 8, 13, 15, 20, 34, 0);
            this.uiDatetimePicker1.Visible = false;
            this.uiDatetimePicker1.Watermark = "";
            // 
            // uiLabel47
            // 
            this.uiLabel47.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel47.Location = new System.Drawing.Point(615, 396);
            this.uiLabel47.Name = "uiLabel47";
            this.uiLabel47.Size = new System.Drawing.Size(108, 29);
            this.uiLabel47.TabIndex = 103;
            this.uiLabel47.Text = "库存预警数量";
            this.uiLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel47.Visible = false;
            // 
            // uiIntegerUpDown1
            // 
            this.uiIntegerUpDown1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiIntegerUpDown1.Location = new System.Drawing.Point(730, 396);
            this.uiIntegerUpDown1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiIntegerUpDown1.MinimumSize = new System.Drawing.Size(100, 0);
            this.uiIntegerUpDown1.Name = "uiIntegerUpDown1";
            this.uiIntegerUpDown1.ShowText = false;
            this.uiIntegerUpDown1.Size = new System.Drawing.Size(116, 29);
            this.uiIntegerUpDown1.TabIndex = 104;
            this.uiIntegerUpDown1.Text = "uiIntegerUpDown1";
            this.uiIntegerUpDown1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiIntegerUpDown1.Visible = false;
            // 
            // uiSymbolButton14
            // 
            this.uiSymbolButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton14.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.uiSymbolButton14.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.uiSymbolButton14.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.uiSymbolButton14.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiSymbolButton14.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiSymbolButton14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton14.Location = new System.Drawing.Point(11, 395);
            this.uiSymbolButton14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton14.Name = "uiSymbolButton14";
            this.uiSymbolButton14.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.uiSymbolButton14.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.uiSymbolButton14.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiSymbolButton14.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiSymbolButton14.Size = new System.Drawing.Size(70, 30);
            this.uiSymbolButton14.Style = Sunny.UI.UIStyle.Green;
            this.uiSymbolButton14.StyleCustomMode = true;
            this.uiSymbolButton14.Symbol = 362829;
            this.uiSymbolButton14.TabIndex = 105;
            this.uiSymbolButton14.Text = "导入";
            this.uiSymbolButton14.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton14.Click += new System.EventHandler(this.uiSymbolButton14_Click);
            // 
            // uiLabel48
            // 
            this.uiLabel48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel48.Location = new System.Drawing.Point(84, 357);
            this.uiLabel48.Name = "uiLabel48";
            this.uiLabel48.Size = new System.Drawing.Size(93, 29);
            this.uiLabel48.TabIndex = 106;
            this.uiLabel48.Text = "数据库仓位";
            this.uiLabel48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiComboBox1
            // 
            this.uiComboBox1.DataSource = null;
            this.uiComboBox1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox1.FillColor = System.Drawing.Color.White;
            this.uiComboBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox1.Items.AddRange(new object[] {
            "阿富汗",
            "阿尔巴尼亚",
            "阿尔及利亚",
            "阿根廷",
            "亚美尼亚",
            "安道尔",
            "安哥拉",
            "安提瓜和巴布达",
            "奥地利",
            "巴哈马",
            "巴林",
            "巴基斯坦",
            "巴巴多斯",
            "巴布亚新几内亚",
            "巴拉圭",
            "巴拿马",
            "巴西",
            "白俄罗斯",
            "保加利亚",
            "贝宁",
            "比利时",
            "冰岛",
            "波黑",
            "波兰",
            "玻利维亚",
            "伯利兹",
            "博茨瓦纳",
            "不丹",
            "布基纳法索",
            "布隆迪",
            "朝鲜",
            "赤道几内亚",
            "丹麦",
            "德国",
            "东帝汶",
            "多哥",
            "多米尼加",
            "多米尼克",
            "厄瓜多尔",
            "厄立特里亚",
            "俄罗斯",
            "埃塞俄比亚",
            "法国",
            "菲律宾",
            "斐济",
            "梵蒂冈",
            "冈比亚",
            "刚果（布）",
            "刚果（金）",
            "哥伦比亚",
            "哥斯达黎加",
            "格林纳达",
            "格鲁吉亚",
            "古巴",
            "圭亚那",
            "哈萨克斯坦",
            "海地",
            "洪都拉斯",
            "韩国",
            "荷兰",
            "黑山",
            "匈牙利",
            "吉布提",
            "吉尔吉斯斯坦",
            "几内亚",
            "几内亚比绍",
            "加拿大",
            "加纳",
            "加蓬",
            "柬埔寨",
            "捷克",
            "津巴布韦",
            "喀麦隆",
            "卡塔尔",
            "科摩罗",
            "科特迪瓦",
            "科威特",
            "克罗地亚",
            "肯尼亚",
            "库克群岛",
            "拉脱维亚",
            "莱索托",
            "老挝",
            "黎巴嫩",
            "立陶宛",
            "利比里亚",
            "利比亚",
            "列支敦士登",
            "卢森堡",
            "卢旺达",
            "马达加斯加",
            "马尔代夫",
            "马耳他",
            "马拉维",
            "马来西亚",
            "马里",
            "马绍尔群岛",
            "毛里求斯",
            "毛里塔尼亚",
            "美国",
            "蒙古",
            "孟加拉国",
            "秘鲁",
            "密克罗尼西亚",
            "缅甸",
            "摩尔多瓦",
            "摩纳哥",
            "摩洛哥",
            "莫桑比克",
            "墨西哥",
            "纳米比亚",
            "瑙鲁",
            "尼泊尔",
            "尼加拉瓜",
            "尼日尔",
            "尼日利亚",
            "挪威",
            "阿曼",
            "帕劳",
            "巴勒斯坦",
            "葡萄牙",
            "日本",
            "瑞典",
            "瑞士",
            "萨尔瓦多",
            "萨摩亚",
            "塞尔维亚",
            "塞拉利昂",
            "塞内加尔",
            "塞浦路斯",
            "塞舌尔",
            "圣基茨和尼维斯",
            "圣卢西亚",
            "圣马力诺",
            "圣文森特和格林纳丁斯",
            "斯里兰卡",
            "斯洛伐克",
            "斯洛文尼亚",
            "苏丹",
            "索马里",
            "所罗门群岛",
            "苏里南",
            "瑞典",
            "瑞士",
            "泰国",
            "坦桑尼亚",
            "汤加",
            "特立尼达和多巴哥",
            "突尼斯",
            "土耳其",
            "土库曼斯坦",
            "图瓦卢",
            "瓦努阿图",
            "危地马拉",
            "委内瑞拉",
            "文莱",
            "乌干达",
            "乌克兰",
            "乌拉圭",
            "乌兹别克斯坦",
            "西班牙",
            "希腊",
            "新加坡",
            "新西兰",
            "叙利亚",
            "牙买加",
            "也门",
            "伊拉克",
            "伊朗",
            "以色列",
            "意大利",
            "印度",
            "印度尼西亚",
            "英国",
            "约旦",
            "越南",
            "赞比亚",
            "乍得",
            "中非共和国"});
            this.uiComboBox1.Location = new System.Drawing.Point(188, 357);
            this.uiComboBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox1.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox1.Size = new System.Drawing.Size(427, 29);
            this.uiComboBox1.TabIndex = 107;
            this.uiComboBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox1.Watermark = "";
            // 
            // DI_SingleCreateGlobal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 434);
            this.Controls.Add(this.uiComboBox1);
            this.Controls.Add(this.uiLabel48);
            this.Controls.Add(this.uiSymbolButton14);
            this.Controls.Add(this.uiIntegerUpDown1);
            this.Controls.Add(this.uiLabel47);
            this.Controls.Add(this.uiDatetimePicker1);
            this.Controls.Add(this.uiLabel46);
            this.Controls.Add(this.uiLabel45);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.uiComboDataGridView_FLBM);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiTextBox_BGSM);
            this.Controls.Add(this.uiLabel44);
            this.Controls.Add(this.uiDatePicker_TSRQ);
            this.Controls.Add(this.uiLabel43);
            this.Controls.Add(this.uiTextBox_QTXXDWZLJ);
            this.Controls.Add(this.uiLabel42);
            this.Controls.Add(this.uiComboBox_SCBSSFBHSXRQ);
            this.Controls.Add(this.uiLabel41);
            this.Controls.Add(this.uiComboBox_SCBSSFBHSCRQ);
            this.Controls.Add(this.uiLabel40);
            this.Controls.Add(this.uiComboBox_SCBSSFBHXLH);
            this.Controls.Add(this.uiLabel39);
            this.Controls.Add(this.uiComboBox_SCBSSFBHPH);
            this.Controls.Add(this.uiLabel38);
            this.Controls.Add(this.uiLabel37);
            this.Controls.Add(this.uiTextBox_TSCCSM);
            this.Controls.Add(this.uiTextBox_TSCCHCZTJ);
            this.Controls.Add(this.uiLabel36);
            this.Controls.Add(this.uiComboBox_CGZMRAQXGXX);
            this.Controls.Add(this.uiLabel35);
            this.Controls.Add(this.uiTextBox_YBBM);
            this.Controls.Add(this.uiLabel33);
            this.Controls.Add(this.uiTextBox_MJFS);
            this.Controls.Add(this.uiLabel34);
            this.Controls.Add(this.uiComboBox_SYQSFXYJXMJ);
            this.Controls.Add(this.uiLabel32);
            this.Controls.Add(this.uiComboBox_SFWWJBZ);
            this.Controls.Add(this.uiLabel31);
            this.Controls.Add(this.uiTextBox_ZDCFSYCS);
            this.Controls.Add(this.uiLabel30);
            this.Controls.Add(this.uiComboBox_SFBJWYCXSY);
            this.Controls.Add(this.uiLabel29);
            this.Controls.Add(this.uiComboBox_HCHZSB);
            this.Controls.Add(this.uiLabel28);
            this.Controls.Add(this.uiTextBox_ZCZBHHZBAPZBH);
            this.Controls.Add(this.uiLabel27);
            this.Controls.Add(this.uiTextBox_TYSHXYDM);
            this.Controls.Add(this.uiLabel26);
            this.Controls.Add(this.uiTextBox_YLQXZCRBARYWMC);
            this.Controls.Add(this.uiLabel25);
            this.Controls.Add(this.uiTextBox_YLQXZCRBARMC);
            this.Controls.Add(this.uiLabel24);
            this.Controls.Add(this.uiTextBox_YFLBM);
            this.Controls.Add(this.uiLabel23);
            this.Controls.Add(this.uiLabel22);
            this.Controls.Add(this.uiComboBox_CPLX);
            this.Controls.Add(this.uiLabel21);
            this.Controls.Add(this.uiTextBox_CPHHHBH);
            this.Controls.Add(this.uiLabel20);
            this.Controls.Add(this.uiTextBox_CPMS);
            this.Controls.Add(this.uiLabel19);
            this.Controls.Add(this.uiComboBox_SFWBLZTLCP);
            this.Controls.Add(this.uiLabel18);
            this.Controls.Add(this.uiTextBox_GGXH);
            this.Controls.Add(this.uiLabel17);
            this.Controls.Add(this.uiTextBox_SPMC);
            this.Controls.Add(this.uiLabel16);
            this.Controls.Add(this.uiTextBox_CPMCTYMC);
            this.Controls.Add(this.uiLabel15);
            this.Controls.Add(this.uiDatePicker_CPBSFBRQ);
            this.Controls.Add(this.uiLabel14);
            this.Controls.Add(this.uiTextBox_ZCBACPBS);
            this.Controls.Add(this.uiLabel13);
            this.Controls.Add(this.uiComboBox_SFYZCBAYZ);
            this.Controls.Add(this.uiLabel12);
            this.Controls.Add(this.uiCheckBoxGroup_BSZT);
            this.Controls.Add(this.uiTextBox_BTCPBS);
            this.Controls.Add(this.uiLabel11);
            this.Controls.Add(this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.uiComboBox_SFYBTZJBS);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiTextBox_CPBSBMTXMC);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiTextBox_SYDYCPBS);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiTextBox_ZXXSDYZSYDYDSL);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiTextBox_ZXXSDYCPBS);
            this.Controls.Add(this.uiLine1);
            this.Controls.Add(this.uiTextBox_jyw);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiTextBox_bzbsf);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiTextBox_xmdm);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiTextBox_csdm);
            this.Controls.Add(this.uiSymbolButton1);
            this.Name = "DI_SingleCreateGlobal";
            this.Text = "DI生成填报";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

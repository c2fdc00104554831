namespace CYVEZO
{
    partial class UDI_CJSMForm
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
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiTextBox_pre_udi_udi_sc_code = new Sunny.UI.UITextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox_pre_udi_udi_sc_11 = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_udi_udi_sc_17 = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_udi_udi_sc_10 = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_udi_udi_sc_21 = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_udi_udi_sc_01 = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_name = new Sunny.UI.UITextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiTextBox_pre_ggxh = new Sunny.UI.UITextBox();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiTextBox_ggxh = new Sunny.UI.UITextBox();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiTextBox_comment = new Sunny.UI.UITextBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiSwitch1 = new Sunny.UI.UISwitch();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiTextBox_cjcount = new Sunny.UI.UITextBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiTextBox_udi_udi_sc_code = new Sunny.UI.UITextBox();
            this.uiTextBox_name = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiTextBox_udi_udi_sc_01 = new Sunny.UI.UITextBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiTextBox_udi_udi_sc_11 = new Sunny.UI.UITextBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiTextBox_udi_udi_sc_17 = new Sunny.UI.UITextBox();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiTextBox_udi_udi_sc_10 = new Sunny.UI.UITextBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiTextBox_udi_udi_sc_21 = new Sunny.UI.UITextBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiRichTextBox1 = new Sunny.UI.UIRichTextBox();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.cbPort = new Sunny.UI.UIComboBox();
            this.btnSetPort = new Sunny.UI.UISymbolButton();
            this.uiPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(10, 40);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(150, 30);
            this.uiSymbolButton1.Symbol = 61641;
            this.uiSymbolButton1.TabIndex = 16;
            this.uiSymbolButton1.Text = "选择打印任务";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiTextBox_pre_udi_udi_sc_code
            // 
            this.uiTextBox_pre_udi_udi_sc_code.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_code.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_code.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_code.Location = new System.Drawing.Point(87, 30);
            this.uiTextBox_pre_udi_udi_sc_code.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_code.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_code.Name = "uiTextBox_pre_udi_udi_sc_code";
            this.uiTextBox_pre_udi_udi_sc_code.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_code.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_code.TabIndex = 64;
            this.uiTextBox_pre_udi_udi_sc_code.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_code.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_code.Watermark = "";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.Location = new System.Drawing.Point(3, 30);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(77, 29);
            this.uiLabel17.TabIndex = 65;
            this.uiLabel17.Text = "打印单号";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(3, 70);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(77, 29);
            this.uiLabel1.TabIndex = 66;
            this.uiLabel1.Text = "产品名称";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(3, 150);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(77, 29);
            this.uiLabel2.TabIndex = 68;
            this.uiLabel2.Text = "产品DI";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(3, 190);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(77, 29);
            this.uiLabel3.TabIndex = 70;
            this.uiLabel3.Text = "生产日期";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(3, 230);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(77, 29);
            this.uiLabel4.TabIndex = 72;
            this.uiLabel4.Text = "失效日期";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(3, 270);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(77, 29);
            this.uiLabel5.TabIndex = 74;
            this.uiLabel5.Text = "生产批次";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location = new System.Drawing.Point(3, 310);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(77, 29);
            this.uiLabel6.TabIndex = 76;
            this.uiLabel6.Text = "序列号";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_pre_udi_udi_sc_11
            // 
            this.uiTextBox_pre_udi_udi_sc_11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_11.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_11.Location = new System.Drawing.Point(87, 190);
            this.uiTextBox_pre_udi_udi_sc_11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_11.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_11.Name = "uiTextBox_pre_udi_udi_sc_11";
            this.uiTextBox_pre_udi_udi_sc_11.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_11.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_11.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_11.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_11.Watermark = "";
            // 
            // uiTextBox_pre_udi_udi_sc_17
            // 
            this.uiTextBox_pre_udi_udi_sc_17.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_17.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_17.Location = new System.Drawing.Point(87, 230);
            this.uiTextBox_pre_udi_udi_sc_17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_17.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_17.Name = "uiTextBox_pre_udi_udi_sc_17";
            this.uiTextBox_pre_udi_udi_sc_17.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_17.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_17.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_17.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_17.Watermark = "";
            // 
            // uiTextBox_pre_udi_udi_sc_10
            // 
            this.uiTextBox_pre_udi_udi_sc_10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_10.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_10.Location = new System.Drawing.Point(87, 270);
            this.uiTextBox_pre_udi_udi_sc_10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_10.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_10.Name = "uiTextBox_pre_udi_udi_sc_10";
            this.uiTextBox_pre_udi_udi_sc_10.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_10.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_10.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_10.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_10.Watermark = "";
            // 
            // uiTextBox_pre_udi_udi_sc_21
            // 
            this.uiTextBox_pre_udi_udi_sc_21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_21.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_21.Location = new System.Drawing.Point(87, 310);
            this.uiTextBox_pre_udi_udi_sc_21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_21.Name = "uiTextBox_pre_udi_udi_sc_21";
            this.uiTextBox_pre_udi_udi_sc_21.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_21.Size = new System.Drawing.Size(192, 29);
            this.uiTextBox_pre_udi_udi_sc_21.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_21.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_21.Watermark = "";
            // 
            // uiTextBox_pre_udi_udi_sc_01
            // 
            this.uiTextBox_pre_udi_udi_sc_01.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_01.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_01.Location = new System.Drawing.Point(87, 150);
            this.uiTextBox_pre_udi_udi_sc_01.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_01.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_01.Name = "uiTextBox_pre_udi_udi_sc_01";
            this.uiTextBox_pre_udi_udi_sc_01.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_01.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_01.TabIndex = 77;
            this.uiTextBox_pre_udi_udi_sc_01.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_01.Watermark = "";
            // 
            // uiTextBox_pre_name
            // 
            this.uiTextBox_pre_name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_name.Enabled = false;
            this.uiTextBox_pre_name.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_name.Location = new System.Drawing.Point(87, 70);
            this.uiTextBox_pre_name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_name.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_name.Name = "uiTextBox_pre_name";
            this.uiTextBox_pre_name.ShowText = false;
            this.uiTextBox_pre_name.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_name.TabIndex = 65;
            this.uiTextBox_pre_name.TagString = "";
            this.uiTextBox_pre_name.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_name.Watermark = "";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_ggxh);
            this.uiPanel1.Controls.Add(this.uiLabel18);
            this.uiPanel1.Controls.Add(this.uiLabel19);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_code);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_name);
            this.uiPanel1.Controls.Add(this.uiLabel17);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_01);
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_11);
            this.uiPanel1.Controls.Add(this.uiLabel2);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_17);
            this.uiPanel1.Controls.Add(this.uiLabel3);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_10);
            this.uiPanel1.Controls.Add(this.uiLabel4);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_21);
            this.uiPanel1.Controls.Add(this.uiLabel5);
            this.uiPanel1.Controls.Add(this.uiLabel6);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(12, 124);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(316, 613);
            this.uiPanel1.TabIndex = 78;
            this.uiPanel1.Text = "UDI原始数据";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiTextBox_pre_ggxh
            // 
            this.uiTextBox_pre_ggxh.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_ggxh.Enabled = false;
            this.uiTextBox_pre_ggxh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_ggxh.Location = new System.Drawing.Point(87, 110);
            this.uiTextBox_pre_ggxh.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_ggxh.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_ggxh.Name = "uiTextBox_pre_ggxh";
            this.uiTextBox_pre_ggxh.ShowText = false;
            this.uiTextBox_pre_ggxh.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_ggxh.TabIndex = 80;
            this.uiTextBox_pre_ggxh.TagString = "";
            this.uiTextBox_pre_ggxh.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_ggxh.Watermark = "";
            // 
            // uiLabel18
            // 
            this.uiLabel18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel18.Location = new System.Drawing.Point(3, 110);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(77, 29);
            this.uiLabel18.TabIndex = 79;
            this.uiLabel18.Text = "规格型号";
            this.uiLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel19
            // 
            this.uiLabel19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel19.Location = new System.Drawing.Point(279, 310);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(29, 29);
            this.uiLabel19.TabIndex = 78;
            this.uiLabel19.Text = "位";
            this.uiLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiPanel2.Controls.Add(this.uiTextBox_ggxh);
            this.uiPanel2.Controls.Add(this.uiLabel20);
            this.uiPanel2.Controls.Add(this.uiTextBox_comment);
            this.uiPanel2.Controls.Add(this.uiLabel16);
            this.uiPanel2.Controls.Add(this.uiSwitch1);
            this.uiPanel2.Controls.Add(this.uiLabel15);
            this.uiPanel2.Controls.Add(this.uiTextBox_cjcount);
            this.uiPanel2.Controls.Add(this.uiLabel14);
            this.uiPanel2.Controls.Add(this.uiTextBox_udi_udi_sc_code);
            this.uiPanel2.Controls.Add(this.uiTextBox_name);
            this.uiPanel2.Controls.Add(this.uiLabel7);
            this.uiPanel2.Controls.Add(this.uiTextBox_udi_udi_sc_01);
            this.uiPanel2.Controls.Add(this.uiLabel8);
            this.uiPanel2.Controls.Add(this.uiTextBox_udi_udi_sc_11);
            this.uiPanel2.Controls.Add(this.uiLabel9);
            this.uiPanel2.Controls.Add(this.uiTextBox_udi_udi_sc_17);
            this.uiPanel2.Controls.Add(this.uiLabel10);
            this.uiPanel2.Controls.Add(this.uiTextBox_udi_udi_sc_10);
            this.uiPanel2.Controls.Add(this.uiLabel11);
            this.uiPanel2.Controls.Add(this.uiTextBox_udi_udi_sc_21);
            this.uiPanel2.Controls.Add(this.uiLabel12);
            this.uiPanel2.Controls.Add(this.uiLabel13);
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(336, 124);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(316, 577);
            this.uiPanel2.TabIndex = 79;
            this.uiPanel2.Text = "抽检UDI码数据";
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiTextBox_ggxh
            // 
            this.uiTextBox_ggxh.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ggxh.Enabled = false;
            this.uiTextBox_ggxh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ggxh.Location = new System.Drawing.Point(87, 110);
            this.uiTextBox_ggxh.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ggxh.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ggxh.Name = "uiTextBox_ggxh";
            this.uiTextBox_ggxh.ShowText = false;
            this.uiTextBox_ggxh.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_ggxh.TabIndex = 85;
            this.uiTextBox_ggxh.TagString = "";
            this.uiTextBox_ggxh.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ggxh.Watermark = "";
            // 
            // uiLabel20
            // 
            this.uiLabel20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel20.Location = new System.Drawing.Point(3, 110);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(77, 29);
            this.uiLabel20.TabIndex = 84;
            this.uiLabel20.Text = "规格型号";
            this.uiLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_comment
            // 
            this.uiTextBox_comment.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_comment.Enabled = false;
            this.uiTextBox_comment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_comment.Location = new System.Drawing.Point(87, 430);
            this.uiTextBox_comment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_comment.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_comment.Name = "uiTextBox_comment";
            this.uiTextBox_comment.ShowText = false;
            this.uiTextBox_comment.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_comment.TabIndex = 82;
            this.uiTextBox_comment.TagString = "";
            this.uiTextBox_comment.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_comment.Watermark = "";
            // 
            // uiLabel16
            // 
            this.uiLabel16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel16.Location = new System.Drawing.Point(3, 430);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(77, 29);
            this.uiLabel16.TabIndex = 83;
            this.uiLabel16.Text = "备注";
            this.uiLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiSwitch1
            // 
            this.uiSwitch1.Active = true;
            this.uiSwitch1.ActiveText = "合格";
            this.uiSwitch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSwitch1.InActiveText = "不合格";
            this.uiSwitch1.Location = new System.Drawing.Point(90, 390);
            this.uiSwitch1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSwitch1.Name = "uiSwitch1";
            this.uiSwitch1.Size = new System.Drawing.Size(218, 29);
            this.uiSwitch1.TabIndex = 81;
            this.uiSwitch1.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.uiSwitch1_ValueChanged);
            // 
            // uiLabel15
            // 
            this.uiLabel15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel15.Location = new System.Drawing.Point(3, 390);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(77, 29);
            this.uiLabel15.TabIndex = 80;
            this.uiLabel15.Text = "抽检结果";
            this.uiLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_cjcount
            // 
            this.uiTextBox_cjcount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_cjcount.Enabled = false;
            this.uiTextBox_cjcount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_cjcount.Location = new System.Drawing.Point(87, 350);
            this.uiTextBox_cjcount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_cjcount.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_cjcount.Name = "uiTextBox_cjcount";
            this.uiTextBox_cjcount.ShowText = false;
            this.uiTextBox_cjcount.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_cjcount.TabIndex = 78;
            this.uiTextBox_cjcount.TagString = "";
            this.uiTextBox_cjcount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_cjcount.Watermark = "";
            // 
            // uiLabel14
            // 
            this.uiLabel14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel14.Location = new System.Drawing.Point(3, 350);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(77, 48);
            this.uiLabel14.StyleCustomMode = true;
            this.uiLabel14.TabIndex = 79;
            this.uiLabel14.Text = "本条码抽检次数";
            this.uiLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_udi_udi_sc_code
            // 
            this.uiTextBox_udi_udi_sc_code.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi_udi_sc_code.Enabled = false;
            this.uiTextBox_udi_udi_sc_code.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi_udi_sc_code.Location = new System.Drawing.Point(87, 30);
            this.uiTextBox_udi_udi_sc_code.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi_udi_sc_code.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi_udi_sc_code.Name = "uiTextBox_udi_udi_sc_code";
            this.uiTextBox_udi_udi_sc_code.ShowText = false;
            this.uiTextBox_udi_udi_sc_code.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_udi_udi_sc_code.TabIndex = 64;
            this.uiTextBox_udi_udi_sc_code.TagString = "";
            this.uiTextBox_udi_udi_sc_code.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi_udi_sc_code.Watermark = "";
            // 
            // uiTextBox_name
            // 
            this.uiTextBox_name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_name.Enabled = false;
            this.uiTextBox_name.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_name.Location = new System.Drawing.Point(87, 70);
            this.uiTextBox_name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_name.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_name.Name = "uiTextBox_name";
            this.uiTextBox_name.ShowText = false;
            this.uiTextBox_name.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_name.TabIndex = 65;
            this.uiTextBox_name.TagString = "";
            this.uiTextBox_name.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_name.Watermark = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(3, 30);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(77, 29);
            this.uiLabel7.TabIndex = 65;
            this.uiLabel7.Text = "打印单号";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_udi_udi_sc_01
            // 
            this.uiTextBox_udi_udi_sc_01.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi_udi_sc_01.Enabled = false;
            this.uiTextBox_udi_udi_sc_01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi_udi_sc_01.Location = new System.Drawing.Point(87, 150);
            this.uiTextBox_udi_udi_sc_01.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi_udi_sc_01.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi_udi_sc_01.Name = "uiTextBox_udi_udi_sc_01";
            this.uiTextBox_udi_udi_sc_01.ShowText = false;
            this.uiTextBox_udi_udi_sc_01.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_udi_udi_sc_01.TabIndex = 77;
            this.uiTextBox_udi_udi_sc_01.TagString = "";
            this.uiTextBox_udi_udi_sc_01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi_udi_sc_01.Watermark = "";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.Location = new System.Drawing.Point(3, 70);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(77, 29);
            this.uiLabel8.TabIndex = 66;
            this.uiLabel8.Text = "产品名称";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_udi_udi_sc_11
            // 
            this.uiTextBox_udi_udi_sc_11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi_udi_sc_11.Enabled = false;
            this.uiTextBox_udi_udi_sc_11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi_udi_sc_11.Location = new System.Drawing.Point(87, 190);
            this.uiTextBox_udi_udi_sc_11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi_udi_sc_11.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi_udi_sc_11.Name = "uiTextBox_udi_udi_sc_11";
            this.uiTextBox_udi_udi_sc_11.ShowText = false;
            this.uiTextBox_udi_udi_sc_11.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_udi_udi_sc_11.TabIndex = 65;
            this.uiTextBox_udi_udi_sc_11.TagString = "";
            this.uiTextBox_udi_udi_sc_11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi_udi_sc_11.Watermark = "";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel9.Location = new System.Drawing.Point(3, 150);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(77, 29);
            this.uiLabel9.TabIndex = 68;
            this.uiLabel9.Text = "产品DI";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_udi_udi_sc_17
            // 
            this.uiTextBox_udi_udi_sc_17.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi_udi_sc_17.Enabled = false;
            this.uiTextBox_udi_udi_sc_17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi_udi_sc_17.Location = new System.Drawing.Point(87, 230);
            this.uiTextBox_udi_udi_sc_17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi_udi_sc_17.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi_udi_sc_17.Name = "uiTextBox_udi_udi_sc_17";
            this.uiTextBox_udi_udi_sc_17.ShowText = false;
            this.uiTextBox_udi_udi_sc_17.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_udi_udi_sc_17.TabIndex = 65;
            this.uiTextBox_udi_udi_sc_17.TagString = "";
            this.uiTextBox_udi_udi_sc_17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi_udi_sc_17.Watermark = "";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel10.Location = new System.Drawing.Point(3, 190);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(77, 29);
            this.uiLabel10.TabIndex = 70;
            this.uiLabel10.Text = "生产日期";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_udi_udi_sc_10
            // 
            this.uiTextBox_udi_udi_sc_10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi_udi_sc_10.Enabled = false;
            this.uiTextBox_udi_udi_sc_10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi_udi_sc_10.Location = new System.Drawing.Point(87, 270);
            this.uiTextBox_udi_udi_sc_10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi_udi_sc_10.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi_udi_sc_10.Name = "uiTextBox_udi_udi_sc_10";
            this.uiTextBox_udi_udi_sc_10.ShowText = false;
            this.uiTextBox_udi_udi_sc_10.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_udi_udi_sc_10.TabIndex = 65;
            this.uiTextBox_udi_udi_sc_10.TagString = "";
            this.uiTextBox_udi_udi_sc_10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi_udi_sc_10.Watermark = "";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel11.Location = new System.Drawing.Point(3, 230);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(77, 29);
            this.uiLabel11.TabIndex = 72;
            this.uiLabel11.Text = "失效日期";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_udi_udi_sc_21
            // 
            this.uiTextBox_udi_udi_sc_21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi_udi_sc_21.Enabled = false;
            this.uiTextBox_udi_udi_sc_21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi_udi_sc_21.Location = new System.Drawing.Point(87, 310);
            this.uiTextBox_udi_udi_sc_21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi_udi_sc_21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi_udi_sc_21.Name = "uiTextBox_udi_udi_sc_21";
            this.uiTextBox_udi_udi_sc_21.ShowText = false;
            this.uiTextBox_udi_udi_sc_21.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_udi_udi_sc_21.TabIndex = 65;
            this.uiTextBox_udi_udi_sc_21.TagString = "";
            this.uiTextBox_udi_udi_sc_21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi_udi_sc_21.Watermark = "";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel12.Location = new System.Drawing.Point(3, 270);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(77, 29);
            this.uiLabel12.TabIndex = 74;
            this.uiLabel12.Text = "生产批次";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel13.Location = new System.Drawing.Point(3, 310);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(77, 29);
            this.uiLabel13.TabIndex = 76;
            this.uiLabel13.Text = "序列号";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel3.Controls.Add(this.uiRichTextBox1);
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(660, 124);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(528, 577);
            this.uiPanel3.TabIndex = 79;
            this.uiPanel3.Text = "UDI码扫描采集数据";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiRichTextBox1
            // 
            this.uiRichTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiRichTextBox1.FillColor = System.Drawing.Color.White;
            this.uiRichTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiRichTextBox1.Location = new System.Drawing.Point(4, 26);
            this.uiRichTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiRichTextBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRichTextBox1.Name = "uiRichTextBox1";
            this.uiRichTextBox1.Padding = new System.Windows.Forms.Padding(2);
            this.uiRichTextBox1.ShowText = false;
            this.uiRichTextBox1.Size = new System.Drawing.Size(520, 546);
            this.uiRichTextBox1.TabIndex = 0;
            this.uiRichTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(423, 709);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(124, 28);
            this.uiSymbolButton2.Symbol = 61639;
            this.uiSymbolButton2.TabIndex = 80;
            this.uiSymbolButton2.Text = "检验完成";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(660, 709);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(181, 28);
            this.uiSymbolButton3.Symbol = 61442;
            this.uiSymbolButton3.TabIndex = 81;
            this.uiSymbolButton3.Text = "与药监局数据对比";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Visible = false;
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // cbPort
            // 
            this.cbPort.DataSource = null;
            this.cbPort.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPort.FillColor = System.Drawing.Color.White;
            this.cbPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPort.Location = new System.Drawing.Point(670, 40);
            this.cbPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPort.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPort.Name = "cbPort";
            this.cbPort.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPort.Size = new System.Drawing.Size(130, 30);
            this.cbPort.TabIndex = 351;
            this.cbPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPort.Watermark = "";
            // 
            // btnSetPort
            // 
            this.btnSetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPort.Location = new System.Drawing.Point(810, 40);
            this.btnSetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetPort.Name = "btnSetPort";
            this.btnSetPort.Size = new System.Drawing.Size(130, 30);
            this.btnSetPort.Symbol = 61459;
            this.btnSetPort.TabIndex = 350;
            this.btnSetPort.Text = "设置专用端口";
            this.btnSetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPort.Click += new System.EventHandler(this.btnSetPort_Click);
            // 
            // UDI_CJSMForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1210, 751);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.btnSetPort);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.uiPanel2);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.uiSymbolButton1);
            this.Name = "UDI_CJSMForm";
            this.Text = "抽检扫描";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 998, 590);
            this.Load += new System.EventHandler(this.UDI_CJSMForm_Load);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_code;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_11;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_17;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_10;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_21;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_01;
        private Sunny.UI.UITextBox uiTextBox_pre_name;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UITextBox uiTextBox_cjcount;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UITextBox uiTextBox_udi_udi_sc_code;
        private Sunny.UI.UITextBox uiTextBox_name;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox uiTextBox_udi_udi_sc_01;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UITextBox uiTextBox_udi_udi_sc_11;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UITextBox uiTextBox_udi_udi_sc_17;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UITextBox uiTextBox_udi_udi_sc_10;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox uiTextBox_udi_udi_sc_21;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UITextBox uiTextBox_comment;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UISwitch uiSwitch1;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UILabel uiLabel19;
        private Sunny.UI.UIRichTextBox uiRichTextBox1;
        private Sunny.UI.UIComboBox cbPort;
        private Sunny.UI.UISymbolButton btnSetPort;
        private Sunny.UI.UITextBox uiTextBox_pre_ggxh;
        private Sunny.UI.UILabel uiLabel18;
        private Sunny.UI.UITextBox uiTextBox_ggxh;
        private Sunny.UI.UILabel uiLabel20;
    }
}

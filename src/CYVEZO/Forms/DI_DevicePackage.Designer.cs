namespace CYVEZO.Forms
{
    partial class DI_DevicePackage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.uiTextBox_BZCPBS = new Sunny.UI.UITextBox();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox_BZNHXYJCPBSSL = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiTextBox_CPBZJB = new Sunny.UI.UITextBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiComboTreeView_BZNHXYJBZCPBS = new Sunny.UI.UIComboTreeView();
            this.SuspendLayout();
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(960, 50);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(78, 29);
            this.uiSymbolButton1.Symbol = 61543;
            this.uiSymbolButton1.TabIndex = 11;
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.uiTextBox_csdm.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.uiLabel2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.uiTextBox_xmdm.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.uiTextBox_bzbsf.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.uiTextBox_jyw.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.uiLine1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.Location = new System.Drawing.Point(3, 87);
            this.uiLine1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new System.Drawing.Size(1037, 29);
            this.uiLine1.TabIndex = 40;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(3, 124);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(115, 29);
            this.uiLabel5.TabIndex = 42;
            this.uiLabel5.Text = "包装产品标识";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BZCPBS
            // 
            this.uiTextBox_BZCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_BZCPBS.Enabled = false;
            this.uiTextBox_BZCPBS.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_BZCPBS.Location = new System.Drawing.Point(125, 124);
            this.uiTextBox_BZCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_BZCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_BZCPBS.Name = "uiTextBox_BZCPBS";
            this.uiTextBox_BZCPBS.ShowText = false;
            this.uiTextBox_BZCPBS.Size = new System.Drawing.Size(215, 29);
            this.uiTextBox_BZCPBS.TabIndex = 41;
            this.uiTextBox_BZCPBS.TagString = "";
            this.uiTextBox_BZCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_BZCPBS.Watermark = "";
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(963, 219);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(78, 29);
            this.uiSymbolButton2.Symbol = 61453;
            this.uiSymbolButton2.TabIndex = 93;
            this.uiSymbolButton2.Text = "取消";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(879, 219);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(78, 29);
            this.uiSymbolButton3.TabIndex = 94;
            this.uiSymbolButton3.Text = "保存";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location = new System.Drawing.Point(347, 163);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(222, 29);
            this.uiLabel6.TabIndex = 96;
            this.uiLabel6.Text = "包装内含下一级产品标识数量";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BZNHXYJCPBSSL
            // 
            this.uiTextBox_BZNHXYJCPBSSL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_BZNHXYJCPBSSL.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_BZNHXYJCPBSSL.Location = new System.Drawing.Point(576, 163);
            this.uiTextBox_BZNHXYJCPBSSL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_BZNHXYJCPBSSL.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_BZNHXYJCPBSSL.Name = "uiTextBox_BZNHXYJCPBSSL";
            this.uiTextBox_BZNHXYJCPBSSL.ShowText = false;
            this.uiTextBox_BZNHXYJCPBSSL.Size = new System.Drawing.Size(296, 29);
            this.uiTextBox_BZNHXYJCPBSSL.TabIndex = 95;
            this.uiTextBox_BZNHXYJCPBSSL.TagString = "";
            this.uiTextBox_BZNHXYJCPBSSL.Text = "0";
            this.uiTextBox_BZNHXYJCPBSSL.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_BZNHXYJCPBSSL.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_BZNHXYJCPBSSL.Watermark = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(3, 163);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(80, 29);
            this.uiLabel7.TabIndex = 97;
            this.uiLabel7.Text = "包装级别";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_CPBZJB
            // 
            this.uiTextBox_CPBZJB.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_CPBZJB.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_CPBZJB.Location = new System.Drawing.Point(90, 163);
            this.uiTextBox_CPBZJB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_CPBZJB.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_CPBZJB.Name = "uiTextBox_CPBZJB";
            this.uiTextBox_CPBZJB.ShowText = false;
            this.uiTextBox_CPBZJB.Size = new System.Drawing.Size(250, 29);
            this.uiTextBox_CPBZJB.TabIndex = 96;
            this.uiTextBox_CPBZJB.TagString = "";
            this.uiTextBox_CPBZJB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_CPBZJB.Watermark = "";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.Location = new System.Drawing.Point(347, 124);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(222, 29);
            this.uiLabel8.TabIndex = 99;
            this.uiLabel8.Text = "包装内含下一级包装产品标识";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboTreeView_BZNHXYJBZCPBS
            // 
            this.uiComboTreeView_BZNHXYJBZCPBS.CanSelectRootNode = true;
            this.uiComboTreeView_BZNHXYJBZCPBS.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboTreeView_BZNHXYJBZCPBS.FillColor = System.Drawing.Color.White;
            this.uiComboTreeView_BZNHXYJBZCPBS.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboTreeView_BZNHXYJBZCPBS.Location = new System.Drawing.Point(576, 124);
            this.uiComboTreeView_BZNHXYJBZCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboTreeView_BZNHXYJBZCPBS.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboTreeView_BZNHXYJBZCPBS.Name = "uiComboTreeView_BZNHXYJBZCPBS";
            this.uiComboTreeView_BZNHXYJBZCPBS.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboTreeView_BZNHXYJBZCPBS.Size = new System.Drawing.Size(296, 29);
            this.uiComboTreeView_BZNHXYJBZCPBS.TabIndex = 100;
            this.uiComboTreeView_BZNHXYJBZCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboTreeView_BZNHXYJBZCPBS.Watermark = "";
            this.uiComboTreeView_BZNHXYJBZCPBS.NodeSelected += new Sunny.UI.UIComboTreeView.OnNodeSelected(this.uiComboTreeView_BZNHXYJBZCPBS_NodeSelected);
            this.uiComboTreeView_BZNHXYJBZCPBS.DoubleClick += new System.EventHandler(this.uiComboTreeView_BZNHXYJBZCPBS_DoubleClick);
            this.uiComboTreeView_BZNHXYJBZCPBS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uiComboTreeView_BZNHXYJBZCPBS_MouseDoubleClick);
            // 
            // DI_DevicePackage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1044, 251);
            this.Controls.Add(this.uiComboTreeView_BZNHXYJBZCPBS);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiTextBox_CPBZJB);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiTextBox_BZNHXYJCPBSSL);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiTextBox_BZCPBS);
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
            this.Name = "DI_DevicePackage";
            this.Text = "包装产品标识";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox uiTextBox_csdm;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox uiTextBox_xmdm;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox uiTextBox_bzbsf;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UITextBox uiTextBox_jyw;
        private Sunny.UI.UILine uiLine1;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UITextBox uiTextBox_BZCPBS;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox uiTextBox_BZNHXYJCPBSSL;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox uiTextBox_CPBZJB;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIComboTreeView uiComboTreeView_BZNHXYJBZCPBS;
    }
}

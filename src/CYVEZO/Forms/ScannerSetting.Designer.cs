namespace CYVEZO.Forms
{
    partial class ScannerSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            uiLabel13 = new Sunny.UI.UILabel();
            uiLabel1 = new Sunny.UI.UILabel();
            uiTextBox_BaudRate = new Sunny.UI.UITextBox();
            uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            uiComboBox_PortName = new Sunny.UI.UIComboBox();
            uiLinkLabel1 = new Sunny.UI.UILinkLabel();
            uiLinkLabel2 = new Sunny.UI.UILinkLabel();
            SuspendLayout();
            // 
            // uiLabel13
            // 
            uiLabel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel13.Location = new System.Drawing.Point(5, 40);
            uiLabel13.Name = "uiLabel13";
            uiLabel13.Size = new System.Drawing.Size(92, 29);
            uiLabel13.TabIndex = 182;
            uiLabel13.Text = "扫描枪端口";
            uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel1.Location = new System.Drawing.Point(5, 79);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new System.Drawing.Size(112, 29);
            uiLabel1.TabIndex = 184;
            uiLabel1.Text = "扫描枪波特率";
            uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_BaudRate
            // 
            uiTextBox_BaudRate.Cursor = System.Windows.Forms.Cursors.IBeam;
            uiTextBox_BaudRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiTextBox_BaudRate.Location = new System.Drawing.Point(124, 79);
            uiTextBox_BaudRate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiTextBox_BaudRate.MinimumSize = new System.Drawing.Size(1, 16);
            uiTextBox_BaudRate.Name = "uiTextBox_BaudRate";
            uiTextBox_BaudRate.ShowText = false;
            uiTextBox_BaudRate.Size = new System.Drawing.Size(328, 29);
            uiTextBox_BaudRate.TabIndex = 185;
            uiTextBox_BaudRate.TagString = "";
            uiTextBox_BaudRate.Text = "0";
            uiTextBox_BaudRate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            uiTextBox_BaudRate.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            uiTextBox_BaudRate.Watermark = "";
            // 
            // uiSymbolButton2
            // 
            uiSymbolButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiSymbolButton2.Location = new System.Drawing.Point(352, 119);
            uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            uiSymbolButton2.Name = "uiSymbolButton2";
            uiSymbolButton2.Size = new System.Drawing.Size(100, 35);
            uiSymbolButton2.Symbol = 61453;
            uiSymbolButton2.TabIndex = 187;
            uiSymbolButton2.Text = "取消";
            uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiSymbolButton2.Click += uiSymbolButton2_Click;
            // 
            // uiSymbolButton1
            // 
            uiSymbolButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiSymbolButton1.Location = new System.Drawing.Point(246, 119);
            uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            uiSymbolButton1.Name = "uiSymbolButton1";
            uiSymbolButton1.Size = new System.Drawing.Size(100, 35);
            uiSymbolButton1.Style = Sunny.UI.UIStyle.Custom;
            uiSymbolButton1.TabIndex = 186;
            uiSymbolButton1.Text = "确认";
            uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiSymbolButton1.Click += uiSymbolButton1_Click;
            // 
            // uiComboBox_PortName
            // 
            uiComboBox_PortName.DataSource = null;
            uiComboBox_PortName.FillColor = System.Drawing.Color.White;
            uiComboBox_PortName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiComboBox_PortName.Location = new System.Drawing.Point(104, 40);
            uiComboBox_PortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiComboBox_PortName.MinimumSize = new System.Drawing.Size(63, 0);
            uiComboBox_PortName.Name = "uiComboBox_PortName";
            uiComboBox_PortName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            uiComboBox_PortName.Size = new System.Drawing.Size(348, 29);
            uiComboBox_PortName.TabIndex = 188;
            uiComboBox_PortName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            uiComboBox_PortName.Watermark = "请选择COM口";
            // 
            // uiLinkLabel1
            // 
            uiLinkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiLinkLabel1.AutoSize = true;
            uiLinkLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            uiLinkLabel1.Location = new System.Drawing.Point(5, 131);
            uiLinkLabel1.Name = "uiLinkLabel1";
            uiLinkLabel1.Size = new System.Drawing.Size(103, 21);
            uiLinkLabel1.TabIndex = 189;
            uiLinkLabel1.TabStop = true;
            uiLinkLabel1.Text = "UDI扫码测试";
            uiLinkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(230, 80, 80);
            uiLinkLabel1.Click += uiLinkLabel1_Click;
            // 
            // uiLinkLabel2
            // 
            uiLinkLabel2.ActiveLinkColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiLinkLabel2.AutoSize = true;
            uiLinkLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLinkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            uiLinkLabel2.Location = new System.Drawing.Point(114, 131);
            uiLinkLabel2.Name = "uiLinkLabel2";
            uiLinkLabel2.Size = new System.Drawing.Size(90, 21);
            uiLinkLabel2.TabIndex = 190;
            uiLinkLabel2.TabStop = true;
            uiLinkLabel2.Text = "扫码枪测试";
            uiLinkLabel2.VisitedLinkColor = System.Drawing.Color.FromArgb(230, 80, 80);
            uiLinkLabel2.Click += uiLinkLabel2_Click;
            // 
            // ScannerSetting
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(455, 157);
            Controls.Add(uiLinkLabel2);
            Controls.Add(uiLinkLabel1);
            Controls.Add(uiComboBox_PortName);
            Controls.Add(uiSymbolButton2);
            Controls.Add(uiSymbolButton1);
            Controls.Add(uiTextBox_BaudRate);
            Controls.Add(uiLabel1);
            Controls.Add(uiLabel13);
            Name = "ScannerSetting";
            ShowRadius = false;
            ShowRect = false;
            Text = "扫描枪配置";
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Sunny.UI.UILabel uiLabel13;

        private Sunny.UI.UILabel uiLabel1;

        private Sunny.UI.UITextBox uiTextBox_BaudRate;

        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UIComboBox uiComboBox_PortName;
        private Sunny.UI.UILinkLabel uiLinkLabel1;
        private Sunny.UI.UILinkLabel uiLinkLabel2;

        public delegate void RefreshDelegate();

        public event RefreshDelegate Refresh;
    }
}

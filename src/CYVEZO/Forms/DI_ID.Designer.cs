namespace CYVEZO.Forms
{
    partial class DI_ID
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiTextBox_jyw = new Sunny.UI.UITextBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiTextBox_bzbsf = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiTextBox_xmdm = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiTextBox_csdm = new Sunny.UI.UITextBox();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // uiTextBox_jyw
            // 
            this.uiTextBox_jyw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_jyw.Enabled = false;
            this.uiTextBox_jyw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_jyw.Location = new System.Drawing.Point(150, 240);
            this.uiTextBox_jyw.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_jyw.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_jyw.Name = "uiTextBox_jyw";
            this.uiTextBox_jyw.ShowText = false;
            this.uiTextBox_jyw.Size = new System.Drawing.Size(60, 30);
            this.uiTextBox_jyw.TabIndex = 404;
            this.uiTextBox_jyw.TagString = "";
            this.uiTextBox_jyw.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_jyw.Watermark = "";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(20, 240);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(60, 30);
            this.uiLabel4.TabIndex = 408;
            this.uiLabel4.Text = "校验位";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(20, 60);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(90, 30);
            this.uiLabel3.TabIndex = 407;
            this.uiLabel3.Text = "包装标识符";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_bzbsf
            // 
            this.uiTextBox_bzbsf.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_bzbsf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_bzbsf.Location = new System.Drawing.Point(150, 60);
            this.uiTextBox_bzbsf.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_bzbsf.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_bzbsf.Name = "uiTextBox_bzbsf";
            this.uiTextBox_bzbsf.ShowText = false;
            this.uiTextBox_bzbsf.Size = new System.Drawing.Size(60, 30);
            this.uiTextBox_bzbsf.TabIndex = 406;
            this.uiTextBox_bzbsf.TagString = "";
            this.uiTextBox_bzbsf.Text = "0";
            this.uiTextBox_bzbsf.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_bzbsf.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_bzbsf.Watermark = "";
            this.uiTextBox_bzbsf.TextChanged += new System.EventHandler(this.uiTextBox_bzbsf_TextChanged);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(20, 180);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(110, 30);
            this.uiLabel2.TabIndex = 405;
            this.uiLabel2.Text = "商品项目代码";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_xmdm
            // 
            this.uiTextBox_xmdm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_xmdm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_xmdm.Location = new System.Drawing.Point(150, 180);
            this.uiTextBox_xmdm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_xmdm.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_xmdm.Name = "uiTextBox_xmdm";
            this.uiTextBox_xmdm.ShowText = false;
            this.uiTextBox_xmdm.Size = new System.Drawing.Size(200, 30);
            this.uiTextBox_xmdm.TabIndex = 403;
            this.uiTextBox_xmdm.TagString = "";
            this.uiTextBox_xmdm.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_xmdm.Watermark = "";
            this.uiTextBox_xmdm.TextChanged += new System.EventHandler(this.uiTextBox_xmdm_TextChanged);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(20, 120);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(90, 30);
            this.uiLabel1.TabIndex = 402;
            this.uiLabel1.Text = "厂商识别码";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_csdm
            // 
            this.uiTextBox_csdm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_csdm.Enabled = false;
            this.uiTextBox_csdm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_csdm.Location = new System.Drawing.Point(150, 120);
            this.uiTextBox_csdm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_csdm.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_csdm.Name = "uiTextBox_csdm";
            this.uiTextBox_csdm.ShowText = false;
            this.uiTextBox_csdm.Size = new System.Drawing.Size(200, 30);
            this.uiTextBox_csdm.TabIndex = 401;
            this.uiTextBox_csdm.TagString = "";
            this.uiTextBox_csdm.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_csdm.Watermark = "";
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(269, 240);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(80, 30);
            this.uiSymbolButton1.Symbol = 61543;
            this.uiSymbolButton1.TabIndex = 400;
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // DI_ID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.uiTextBox_jyw);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiTextBox_bzbsf);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiTextBox_xmdm);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiTextBox_csdm);
            this.Controls.Add(this.uiSymbolButton1);
            this.Name = "DI_ID";
            this.Text = "DI号生成";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UITextBox uiTextBox_jyw;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox uiTextBox_bzbsf;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox uiTextBox_xmdm;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox uiTextBox_csdm;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        public string di_id { get; private set; }
        public int BZZSF { get; set; }
        public string CSDM { get; set; }
        public string XMDM { get; set; }
        public bool is_set { get; private set; }
    }
}

namespace CYVEZO.Forms
{
    partial class UDI_SN_PRINT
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
            this.pnlMid = new Sunny.UI.UIPanel();
            this.btnPreview2 = new Sunny.UI.UISymbolButton();
            this.btnPreview1 = new Sunny.UI.UISymbolButton();
            this.btnPrint = new Sunny.UI.UISymbolButton();
            this.btnPrint2 = new Sunny.UI.UISymbolButton();
            this.pnlLabel = new Sunny.UI.UIPanel();
            this.btnPrint1 = new Sunny.UI.UISymbolButton();
            this.lblModule = new Sunny.UI.UILabel();
            this.cdgvModule1 = new Sunny.UI.UIComboDataGridView();
            this.lblModule2 = new Sunny.UI.UILabel();
            this.cdgvModule2 = new Sunny.UI.UIComboDataGridView();
            this.lblPrinter = new Sunny.UI.UILabel();
            this.cbPrinter = new Sunny.UI.UIComboBox();
            this.lbl3 = new Sunny.UI.UILabel();
            this.txt3 = new Sunny.UI.UITextBox();
            this.lbl2 = new Sunny.UI.UILabel();
            this.txt2 = new Sunny.UI.UITextBox();
            this.lbl1 = new Sunny.UI.UILabel();
            this.txt1 = new Sunny.UI.UITextBox();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.pnlMid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMid
            // 
            this.pnlMid.Controls.Add(this.uiSymbolButton1);
            this.pnlMid.Controls.Add(this.btnPreview2);
            this.pnlMid.Controls.Add(this.btnPreview1);
            this.pnlMid.Controls.Add(this.btnPrint);
            this.pnlMid.Controls.Add(this.btnPrint2);
            this.pnlMid.Controls.Add(this.pnlLabel);
            this.pnlMid.Controls.Add(this.btnPrint1);
            this.pnlMid.Controls.Add(this.lblModule);
            this.pnlMid.Controls.Add(this.cdgvModule1);
            this.pnlMid.Controls.Add(this.lblModule2);
            this.pnlMid.Controls.Add(this.cdgvModule2);
            this.pnlMid.Controls.Add(this.lblPrinter);
            this.pnlMid.Controls.Add(this.cbPrinter);
            this.pnlMid.Controls.Add(this.lbl3);
            this.pnlMid.Controls.Add(this.txt3);
            this.pnlMid.Controls.Add(this.lbl2);
            this.pnlMid.Controls.Add(this.txt2);
            this.pnlMid.Controls.Add(this.lbl1);
            this.pnlMid.Controls.Add(this.txt1);
            this.pnlMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMid.Location = new System.Drawing.Point(0, 35);
            this.pnlMid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMid.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(1600, 565);
            this.pnlMid.TabIndex = 447;
            this.pnlMid.Text = null;
            this.pnlMid.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPreview2
            // 
            this.btnPreview2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview2.Location = new System.Drawing.Point(491, 270);
            this.btnPreview2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPreview2.Name = "btnPreview2";
            this.btnPreview2.Size = new System.Drawing.Size(80, 30);
            this.btnPreview2.Symbol = 61459;
            this.btnPreview2.TabIndex = 488;
            this.btnPreview2.Text = "预览";
            this.btnPreview2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview2.Click += new System.EventHandler(this.btnPreview2_Click);
            // 
            // btnPreview1
            // 
            this.btnPreview1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview1.Location = new System.Drawing.Point(491, 220);
            this.btnPreview1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPreview1.Name = "btnPreview1";
            this.btnPreview1.Size = new System.Drawing.Size(80, 30);
            this.btnPreview1.Symbol = 61459;
            this.btnPreview1.TabIndex = 487;
            this.btnPreview1.Text = "预览";
            this.btnPreview1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview1.Click += new System.EventHandler(this.btnPreview1_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(390, 170);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 30);
            this.btnPrint.Symbol = 57594;
            this.btnPrint.TabIndex = 486;
            this.btnPrint.Text = "全部打印";
            this.btnPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrint2
            // 
            this.btnPrint2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint2.Location = new System.Drawing.Point(390, 270);
            this.btnPrint2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(80, 30);
            this.btnPrint2.Symbol = 57594;
            this.btnPrint2.TabIndex = 485;
            this.btnPrint2.Text = "打印";
            this.btnPrint2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlLabel.Location = new System.Drawing.Point(590, 20);
            this.pnlLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlLabel.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(980, 530);
            this.pnlLabel.TabIndex = 484;
            this.pnlLabel.Text = "标签预览";
            this.pnlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnPrint1
            // 
            this.btnPrint1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint1.Location = new System.Drawing.Point(390, 220);
            this.btnPrint1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(80, 30);
            this.btnPrint1.Symbol = 57594;
            this.btnPrint1.TabIndex = 483;
            this.btnPrint1.Text = "打印";
            this.btnPrint1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule.Location = new System.Drawing.Point(20, 220);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(122, 21);
            this.lblModule.TabIndex = 470;
            this.lblModule.Text = "内包装打印模板";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvModule1
            // 
            this.cdgvModule1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvModule1.FillColor = System.Drawing.Color.White;
            this.cdgvModule1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvModule1.Location = new System.Drawing.Point(170, 220);
            this.cdgvModule1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvModule1.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvModule1.Name = "cdgvModule1";
            this.cdgvModule1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvModule1.ShowFilter = true;
            this.cdgvModule1.Size = new System.Drawing.Size(200, 30);
            this.cdgvModule1.TabIndex = 471;
            this.cdgvModule1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvModule1.Watermark = "";
            this.cdgvModule1.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvModule1_ValueChanged);
            // 
            // lblModule2
            // 
            this.lblModule2.AutoSize = true;
            this.lblModule2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule2.Location = new System.Drawing.Point(20, 270);
            this.lblModule2.Name = "lblModule2";
            this.lblModule2.Size = new System.Drawing.Size(122, 21);
            this.lblModule2.TabIndex = 472;
            this.lblModule2.Text = "外包装打印模板";
            this.lblModule2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cdgvModule2
            // 
            this.cdgvModule2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvModule2.FillColor = System.Drawing.Color.White;
            this.cdgvModule2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvModule2.Location = new System.Drawing.Point(170, 270);
            this.cdgvModule2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvModule2.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvModule2.Name = "cdgvModule2";
            this.cdgvModule2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvModule2.ShowFilter = true;
            this.cdgvModule2.Size = new System.Drawing.Size(200, 30);
            this.cdgvModule2.TabIndex = 473;
            this.cdgvModule2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvModule2.Watermark = "";
            this.cdgvModule2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvModule2_ValueChanged);
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrinter.Location = new System.Drawing.Point(20, 170);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(58, 21);
            this.lblPrinter.TabIndex = 450;
            this.lblPrinter.Text = "打印机";
            this.lblPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DataSource = null;
            this.cbPrinter.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPrinter.FillColor = System.Drawing.Color.White;
            this.cbPrinter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPrinter.Location = new System.Drawing.Point(170, 170);
            this.cbPrinter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPrinter.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPrinter.Size = new System.Drawing.Size(200, 30);
            this.cbPrinter.TabIndex = 451;
            this.cbPrinter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPrinter.Watermark = "";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl3.Location = new System.Drawing.Point(20, 120);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(87, 21);
            this.lbl3.TabIndex = 449;
            this.lbl3.Text = "外包装UDI";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt3
            // 
            this.txt3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt3.Location = new System.Drawing.Point(170, 120);
            this.txt3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt3.Name = "txt3";
            this.txt3.ReadOnly = true;
            this.txt3.ShowText = false;
            this.txt3.Size = new System.Drawing.Size(300, 30);
            this.txt3.TabIndex = 448;
            this.txt3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt3.Watermark = "";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl2.Location = new System.Drawing.Point(20, 70);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(87, 21);
            this.lbl2.TabIndex = 447;
            this.lbl2.Text = "内包装UDI";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt2
            // 
            this.txt2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt2.Location = new System.Drawing.Point(170, 70);
            this.txt2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt2.Name = "txt2";
            this.txt2.ReadOnly = true;
            this.txt2.ShowText = false;
            this.txt2.Size = new System.Drawing.Size(300, 30);
            this.txt2.TabIndex = 446;
            this.txt2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt2.Watermark = "";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Location = new System.Drawing.Point(20, 20);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(64, 21);
            this.lbl1.TabIndex = 445;
            this.lbl1.Text = "当前SN";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt1
            // 
            this.txt1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt1.Location = new System.Drawing.Point(170, 20);
            this.txt1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.ShowText = false;
            this.txt1.Size = new System.Drawing.Size(200, 30);
            this.txt1.TabIndex = 444;
            this.txt1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt1.Watermark = "";
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(56, 520);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(100, 30);
            this.uiSymbolButton1.Symbol = 57594;
            this.uiSymbolButton1.TabIndex = 489;
            this.uiSymbolButton1.Text = "测试";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // UDI_SN_PRINT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1600, 600);
            this.Controls.Add(this.pnlMid);
            this.Name = "UDI_SN_PRINT";
            this.Text = "标签重打";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_SN_PRINT_FormClosing);
            this.pnlMid.ResumeLayout(false);
            this.pnlMid.PerformLayout();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIPanel pnlMid;
        private Sunny.UI.UILabel lbl3;
        private Sunny.UI.UITextBox txt3;
        private Sunny.UI.UILabel lbl2;
        private Sunny.UI.UITextBox txt2;
        private Sunny.UI.UILabel lbl1;
        private Sunny.UI.UITextBox txt1;
        private Sunny.UI.UILabel lblPrinter;
        private Sunny.UI.UIComboBox cbPrinter;
        private Sunny.UI.UILabel lblModule;
        private Sunny.UI.UIComboDataGridView cdgvModule1;
        private Sunny.UI.UILabel lblModule2;
        private Sunny.UI.UIComboDataGridView cdgvModule2;
        private Sunny.UI.UISymbolButton btnPrint1;
        private Sunny.UI.UIPanel pnlLabel;
        private Sunny.UI.UISymbolButton btnPrint2;
        private Sunny.UI.UISymbolButton btnPrint;
        private Sunny.UI.UISymbolButton btnPreview1;
        private Sunny.UI.UISymbolButton btnPreview2;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
    }
}

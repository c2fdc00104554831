namespace CYVEZO.Forms
{
    partial class DI_INFO_GET2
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
            this.btnConfirm = new Sunny.UI.UISymbolButton();
            this.pnlMid = new Sunny.UI.UIPanel();
            this.lbl3 = new Sunny.UI.UILabel();
            this.txt批号 = new Sunny.UI.UITextBox();
            this.lbl2 = new Sunny.UI.UILabel();
            this.txtDI = new Sunny.UI.UITextBox();
            this.lbl1 = new Sunny.UI.UILabel();
            this.txt产品编码 = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.txt生产日期 = new Sunny.UI.UITextBox();
            this.txt效期 = new Sunny.UI.UITextBox();
            this.txt序列号数量 = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.pnlMid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.Location = new System.Drawing.Point(286, 353);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 30);
            this.btnConfirm.TabIndex = 414;
            this.btnConfirm.Text = "确认";
            this.btnConfirm.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // pnlMid
            // 
            this.pnlMid.Controls.Add(this.uiLabel3);
            this.pnlMid.Controls.Add(this.uiLabel2);
            this.pnlMid.Controls.Add(this.txt序列号数量);
            this.pnlMid.Controls.Add(this.txt效期);
            this.pnlMid.Controls.Add(this.txt生产日期);
            this.pnlMid.Controls.Add(this.uiLabel1);
            this.pnlMid.Controls.Add(this.btnConfirm);
            this.pnlMid.Controls.Add(this.lbl3);
            this.pnlMid.Controls.Add(this.txt批号);
            this.pnlMid.Controls.Add(this.lbl2);
            this.pnlMid.Controls.Add(this.txtDI);
            this.pnlMid.Controls.Add(this.lbl1);
            this.pnlMid.Controls.Add(this.txt产品编码);
            this.pnlMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMid.Location = new System.Drawing.Point(0, 35);
            this.pnlMid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMid.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(400, 399);
            this.pnlMid.TabIndex = 447;
            this.pnlMid.Text = null;
            this.pnlMid.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl3.Location = new System.Drawing.Point(21, 120);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(42, 21);
            this.lbl3.TabIndex = 449;
            this.lbl3.Text = "批号";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt批号
            // 
            this.txt批号.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt批号.Enabled = false;
            this.txt批号.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt批号.Location = new System.Drawing.Point(111, 120);
            this.txt批号.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt批号.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt批号.Name = "txt批号";
            this.txt批号.ShowText = false;
            this.txt批号.Size = new System.Drawing.Size(255, 30);
            this.txt批号.TabIndex = 448;
            this.txt批号.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt批号.Watermark = "";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl2.Location = new System.Drawing.Point(20, 70);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(27, 21);
            this.lbl2.TabIndex = 447;
            this.lbl2.Text = "DI";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDI
            // 
            this.txtDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDI.Enabled = false;
            this.txtDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDI.Location = new System.Drawing.Point(111, 70);
            this.txtDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDI.Name = "txtDI";
            this.txtDI.ReadOnly = true;
            this.txtDI.ShowText = false;
            this.txtDI.Size = new System.Drawing.Size(255, 30);
            this.txtDI.TabIndex = 446;
            this.txtDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDI.Watermark = "";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Location = new System.Drawing.Point(20, 20);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(74, 21);
            this.lbl1.TabIndex = 445;
            this.lbl1.Text = "产品编码";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt产品编码
            // 
            this.txt产品编码.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt产品编码.Enabled = false;
            this.txt产品编码.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt产品编码.Location = new System.Drawing.Point(111, 20);
            this.txt产品编码.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt产品编码.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt产品编码.Name = "txt产品编码";
            this.txt产品编码.ShowText = false;
            this.txt产品编码.Size = new System.Drawing.Size(255, 30);
            this.txt产品编码.TabIndex = 444;
            this.txt产品编码.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt产品编码.Watermark = "";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(21, 170);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(78, 29);
            this.uiLabel1.TabIndex = 450;
            this.uiLabel1.Text = "生产日期";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt生产日期
            // 
            this.txt生产日期.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt生产日期.Enabled = false;
            this.txt生产日期.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt生产日期.Location = new System.Drawing.Point(111, 170);
            this.txt生产日期.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt生产日期.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt生产日期.Name = "txt生产日期";
            this.txt生产日期.ShowText = false;
            this.txt生产日期.Size = new System.Drawing.Size(255, 29);
            this.txt生产日期.TabIndex = 451;
            this.txt生产日期.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt生产日期.Watermark = "";
            // 
            // txt效期
            // 
            this.txt效期.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt效期.Enabled = false;
            this.txt效期.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt效期.Location = new System.Drawing.Point(111, 219);
            this.txt效期.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt效期.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt效期.Name = "txt效期";
            this.txt效期.ShowText = false;
            this.txt效期.Size = new System.Drawing.Size(255, 29);
            this.txt效期.TabIndex = 452;
            this.txt效期.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt效期.Watermark = "";
            // 
            // txt序列号数量
            // 
            this.txt序列号数量.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt序列号数量.Enabled = false;
            this.txt序列号数量.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt序列号数量.Location = new System.Drawing.Point(111, 271);
            this.txt序列号数量.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt序列号数量.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt序列号数量.Name = "txt序列号数量";
            this.txt序列号数量.ShowText = false;
            this.txt序列号数量.Size = new System.Drawing.Size(255, 29);
            this.txt序列号数量.TabIndex = 453;
            this.txt序列号数量.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt序列号数量.Watermark = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(20, 219);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(70, 29);
            this.uiLabel2.TabIndex = 454;
            this.uiLabel2.Text = "效期";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(20, 271);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(91, 29);
            this.uiLabel3.TabIndex = 455;
            this.uiLabel3.Text = "序列号数量";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DI_INFO_GET2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(400, 434);
            this.Controls.Add(this.pnlMid);
            this.Name = "DI_INFO_GET2";
            this.Text = "DI信息获取";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DI_INFO_GET_FormClosing);
            this.pnlMid.ResumeLayout(false);
            this.pnlMid.PerformLayout();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UISymbolButton btnConfirm;
        private Sunny.UI.UIPanel pnlMid;
        private Sunny.UI.UILabel lbl2;
        private Sunny.UI.UITextBox txtDI;
        private Sunny.UI.UILabel lbl1;
        private Sunny.UI.UITextBox txt产品编码;
        private Sunny.UI.UILabel lbl3;
        private Sunny.UI.UITextBox txt批号;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox txt序列号数量;
        private Sunny.UI.UITextBox txt效期;
        private Sunny.UI.UITextBox txt生产日期;
    }
}

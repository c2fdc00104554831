namespace CYVEZO.Forms
{
    partial class PACK_EXPORT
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBatch = new Sunny.UI.UILabel();
            this.lblDI = new Sunny.UI.UILabel();
            this.cbBatch = new Sunny.UI.UIComboBox();
            this.cdgvDI = new Sunny.UI.UIComboDataGridView();
            this.btnExport = new Sunny.UI.UISymbolButton();
            this.lbBarcode = new Sunny.UI.UIListBox();
            this.lblBarcode = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBatch.Location = new System.Drawing.Point(20, 100);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(74, 21);
            this.lblBatch.TabIndex = 2;
            this.lblBatch.Text = "生产批次";
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new System.Drawing.Point(20, 60);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new System.Drawing.Size(27, 21);
            this.lblDI.TabIndex = 7;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBatch
            // 
            this.cbBatch.DataSource = null;
            this.cbBatch.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbBatch.FillColor = System.Drawing.Color.White;
            this.cbBatch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBatch.Location = new System.Drawing.Point(120, 100);
            this.cbBatch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbBatch.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbBatch.Name = "cbBatch";
            this.cbBatch.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbBatch.Size = new System.Drawing.Size(150, 30);
            this.cbBatch.TabIndex = 344;
            this.cbBatch.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBatch.Watermark = "";
            this.cbBatch.SelectedIndexChanged += new System.EventHandler(this.cbBatch_SelectedIndexChanged);
            // 
            // cdgvDI
            // 
            this.cdgvDI.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cdgvDI.FillColor = System.Drawing.Color.White;
            this.cdgvDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdgvDI.Location = new System.Drawing.Point(120, 60);
            this.cdgvDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cdgvDI.MinimumSize = new System.Drawing.Size(63, 0);
            this.cdgvDI.Name = "cdgvDI";
            this.cdgvDI.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cdgvDI.Size = new System.Drawing.Size(180, 30);
            this.cdgvDI.TabIndex = 343;
            this.cdgvDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cdgvDI.Watermark = "";
            this.cdgvDI.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cdgvDI_ValueChanged);
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(490, 60);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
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
            this.lbBarcode.Location = new System.Drawing.Point(20, 180);
            this.lbBarcode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lbBarcode.MinimumSize = new System.Drawing.Size(1, 1);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Padding = new System.Windows.Forms.Padding(2);
            this.lbBarcode.ShowText = false;
            this.lbBarcode.Size = new System.Drawing.Size(550, 300);
            this.lbBarcode.TabIndex = 368;
            this.lbBarcode.Text = "lblHis";
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcode.Location = new System.Drawing.Point(20, 140);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(122, 21);
            this.lblBarcode.TabIndex = 369;
            this.lblBarcode.Text = "二级码清单预览";
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PACK_EXPORT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 496);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.lbBarcode);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cbBatch);
            this.Controls.Add(this.cdgvDI);
            this.Controls.Add(this.lblDI);
            this.Controls.Add(this.lblBatch);
            this.Name = "PACK_EXPORT";
            this.Text = "导出包装关系";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

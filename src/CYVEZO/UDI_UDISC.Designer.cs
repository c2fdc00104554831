namespace CYVEZO
{
    partial class UDI_UDISC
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiPagination1 = new Sunny.UI.UIPagination();
            this.txtFilterData = new Sunny.UI.UITextBox();
            this.btnView = new Sunny.UI.UISymbolButton();
            this.btnReview = new Sunny.UI.UISymbolButton();
            this.btnAssign = new Sunny.UI.UISymbolButton();
            this.btnCallBack = new Sunny.UI.UISymbolButton();
            this.btnOrder = new Sunny.UI.UISymbolButton();
            this.btnCsvToCam = new Sunny.UI.UISymbolButton();
            this.btnUpdateInfo = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.FillColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton3.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton3.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton3.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(96, 12);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.RectColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton3.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton3.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton3.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton3.Style = Sunny.UI.UIStyle.Red;
            this.uiSymbolButton3.StyleCustomMode = true;
            this.uiSymbolButton3.Symbol = 61453;
            this.uiSymbolButton3.TabIndex = 18;
            this.uiSymbolButton3.Text = "删除";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(12, 12);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton1.Symbol = 61543;
            this.uiSymbolButton1.TabIndex = 15;
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.uiDataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = System.Drawing.Color.FromArgb(104, 173, 255);
            this.uiDataGridView1.Location = new System.Drawing.Point(3, 55);
            this.uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView1.RowTemplate.Height = 23;
            this.uiDataGridView1.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.Size = new System.Drawing.Size(1193, 423);
            this.uiDataGridView1.TabIndex = 24;
            this.uiDataGridView1.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.uiDataGridView1_SelectIndexChange);
            this.uiDataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.uiDataGridView1_CellMouseDoubleClick);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(180, 12);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(81, 35);
            this.uiSymbolButton2.Symbol = 61787;
            this.uiSymbolButton2.TabIndex = 26;
            this.uiSymbolButton2.Text = "导出";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiPagination1
            // 
            this.uiPagination1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination1.Location = new System.Drawing.Point(0, 486);
            this.uiPagination1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination1.Name = "uiPagination1";
            this.uiPagination1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination1.ShowText = false;
            this.uiPagination1.Size = new System.Drawing.Size(1200, 35);
            this.uiPagination1.TabIndex = 28;
            this.uiPagination1.Text = "uiPagination1";
            this.uiPagination1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination1.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.uiPagination1_PageChanged);
            // 
            // txtFilterData
            // 
            this.txtFilterData.BackColor = System.Drawing.Color.White;
            this.txtFilterData.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFilterData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFilterData.Location = new System.Drawing.Point(280, 15);
            this.txtFilterData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFilterData.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtFilterData.Name = "txtFilterData";
            this.txtFilterData.ShowText = false;
            this.txtFilterData.Size = new System.Drawing.Size(200, 30);
            this.txtFilterData.TabIndex = 381;
            this.txtFilterData.TagString = "";
            this.txtFilterData.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFilterData.Watermark = "输入批号或者生产日期片段";
            // 
            // btnView
            // 
            this.btnView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Location = new System.Drawing.Point(496, 12);
            this.btnView.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(80, 35);
            this.btnView.Symbol = 61442;
            this.btnView.TabIndex = 382;
            this.btnView.Text = "查询";
            this.btnView.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnReview
            // 
            this.btnReview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReview.FillColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnReview.FillColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnReview.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReview.Location = new System.Drawing.Point(582, 12);
            this.btnReview.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReview.Name = "btnReview";
            this.btnReview.RectColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnReview.Size = new System.Drawing.Size(80, 35);
            this.btnReview.Style = Sunny.UI.UIStyle.Custom;
            this.btnReview.StyleCustomMode = true;
            this.btnReview.Symbol = 362748;
            this.btnReview.TabIndex = 383;
            this.btnReview.Text = "审核";
            this.btnReview.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReview.Visible = false;
            this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
            // 
            // btnAssign
            // 
            this.btnAssign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAssign.FillColor = System.Drawing.Color.Lime;
            this.btnAssign.FillHoverColor = System.Drawing.Color.Lime;
            this.btnAssign.FillPressColor = System.Drawing.Color.Lime;
            this.btnAssign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAssign.Location = new System.Drawing.Point(668, 12);
            this.btnAssign.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.RectColor = System.Drawing.Color.Lime;
            this.btnAssign.Size = new System.Drawing.Size(80, 35);
            this.btnAssign.Style = Sunny.UI.UIStyle.Custom;
            this.btnAssign.StyleCustomMode = true;
            this.btnAssign.Symbol = 61566;
            this.btnAssign.TabIndex = 384;
            this.btnAssign.Text = "指派";
            this.btnAssign.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAssign.Visible = false;
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // btnCallBack
            // 
            this.btnCallBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallBack.Location = new System.Drawing.Point(754, 12);
            this.btnCallBack.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCallBack.Name = "btnCallBack";
            this.btnCallBack.Size = new System.Drawing.Size(100, 35);
            this.btnCallBack.Symbol = 61473;
            this.btnCallBack.TabIndex = 385;
            this.btnCallBack.Text = "召回设置";
            this.btnCallBack.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallBack.Click += new System.EventHandler(this.btnCallBack_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOrder.Location = new System.Drawing.Point(860, 12);
            this.btnOrder.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(100, 35);
            this.btnOrder.Symbol = 363231;
            this.btnOrder.TabIndex = 386;
            this.btnOrder.Text = "捞取SAP";
            this.btnOrder.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOrder.Visible = false;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnCsvToCam
            // 
            this.btnCsvToCam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCsvToCam.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCsvToCam.Location = new System.Drawing.Point(966, 12);
            this.btnCsvToCam.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCsvToCam.Name = "btnCsvToCam";
            this.btnCsvToCam.Size = new System.Drawing.Size(100, 35);
            this.btnCsvToCam.Symbol = 363231;
            this.btnCsvToCam.TabIndex = 387;
            this.btnCsvToCam.Text = "相机喷码";
            this.btnCsvToCam.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCsvToCam.Visible = false;
            this.btnCsvToCam.Click += new System.EventHandler(this.btnCsvToCam_Click);
            // 
            // btnUpdateInfo
            // 
            this.btnUpdateInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateInfo.Location = new System.Drawing.Point(1072, 12);
            this.btnUpdateInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUpdateInfo.Name = "btnUpdateInfo";
            this.btnUpdateInfo.Size = new System.Drawing.Size(100, 35);
            this.btnUpdateInfo.Symbol = 61473;
            this.btnUpdateInfo.TabIndex = 388;
            this.btnUpdateInfo.Text = "信息更新";
            this.btnUpdateInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateInfo.Visible = false;
            this.btnUpdateInfo.Click += new System.EventHandler(this.btnUpdateInfo_Click);
            // 
            // UDI_UDISC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 521);
            this.Controls.Add(this.btnUpdateInfo);
            this.Controls.Add(this.btnCsvToCam);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.btnCallBack);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnReview);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.txtFilterData);
            this.Controls.Add(this.uiPagination1);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton1);
            this.Name = "UDI_UDISC";
            this.Text = "UDI码生成";
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UIPagination uiPagination1;
        private Sunny.UI.UITextBox txtFilterData;
        private Sunny.UI.UISymbolButton btnView;
        private Sunny.UI.UISymbolButton btnReview;
        private Sunny.UI.UISymbolButton btnAssign;
        private Sunny.UI.UISymbolButton btnCallBack;
        private Sunny.UI.UISymbolButton btnOrder;
        private Sunny.UI.UISymbolButton btnCsvToCam;
        private Sunny.UI.UISymbolButton btnUpdateInfo;
    }
}

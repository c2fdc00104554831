namespace CYVEZO.Forms
{
    partial class OFFSHELF_HIS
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
            this.lblDI = new Sunny.UI.UILabel();
            this.btnDI = new Sunny.UI.UISymbolButton();
            this.txtDI = new Sunny.UI.UITextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.cbOrder = new Sunny.UI.UIComboBox();
            this.btnExport2 = new Sunny.UI.UISymbolButton();
            this.btnExport = new Sunny.UI.UISymbolButton();
            this.btnDI1 = new Sunny.UI.UISymbolButton();
            this.btnModify2 = new Sunny.UI.UISymbolButton();
            this.txtRemark = new Sunny.UI.UITextBox();
            this.dpStartDate = new Sunny.UI.UIDatetimePicker();
            this.btnModify1 = new Sunny.UI.UISymbolButton();
            this.txtPrice = new Sunny.UI.UITextBox();
            this.lblStartDate = new Sunny.UI.UILabel();
            this.dpEndDate = new Sunny.UI.UIDatetimePicker();
            this.lblEndDate = new Sunny.UI.UILabel();
            this.udv1 = new Sunny.UI.UIDataGridView();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new System.Drawing.Point(20, 20);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new System.Drawing.Size(27, 21);
            this.lblDI.TabIndex = 7;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDI
            // 
            this.btnDI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDI.Location = new System.Drawing.Point(240, 20);
            this.btnDI.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDI.Name = "btnDI";
            this.btnDI.Size = new System.Drawing.Size(30, 30);
            this.btnDI.Symbol = 61442;
            this.btnDI.TabIndex = 425;
            this.btnDI.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDI.Click += new System.EventHandler(this.btnDI_Click);
            // 
            // txtDI
            // 
            this.txtDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDI.Location = new System.Drawing.Point(60, 20);
            this.txtDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDI.Name = "txtDI";
            this.txtDI.ShowText = false;
            this.txtDI.Size = new System.Drawing.Size(180, 30);
            this.txtDI.TabIndex = 426;
            this.txtDI.TabStop = false;
            this.txtDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDI.Watermark = "";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.cbOrder);
            this.uiPanel1.Controls.Add(this.btnExport2);
            this.uiPanel1.Controls.Add(this.btnExport);
            this.uiPanel1.Controls.Add(this.btnDI1);
            this.uiPanel1.Controls.Add(this.btnModify2);
            this.uiPanel1.Controls.Add(this.txtRemark);
            this.uiPanel1.Controls.Add(this.dpStartDate);
            this.uiPanel1.Controls.Add(this.btnDI);
            this.uiPanel1.Controls.Add(this.btnModify1);
            this.uiPanel1.Controls.Add(this.txtPrice);
            this.uiPanel1.Controls.Add(this.lblStartDate);
            this.uiPanel1.Controls.Add(this.txtDI);
            this.uiPanel1.Controls.Add(this.dpEndDate);
            this.uiPanel1.Controls.Add(this.lblDI);
            this.uiPanel1.Controls.Add(this.lblEndDate);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 35);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1200, 100);
            this.uiPanel1.TabIndex = 427;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(810, 60);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(58, 21);
            this.uiLabel1.TabIndex = 435;
            this.uiLabel1.Text = "订单号";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOrder
            // 
            this.cbOrder.DataSource = null;
            this.cbOrder.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbOrder.FillColor = System.Drawing.Color.White;
            this.cbOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbOrder.Location = new System.Drawing.Point(870, 60);
            this.cbOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbOrder.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbOrder.Size = new System.Drawing.Size(150, 30);
            this.cbOrder.TabIndex = 434;
            this.cbOrder.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbOrder.Watermark = "";
            this.cbOrder.SelectedIndexChanged += new System.EventHandler(this.cbOrder_SelectedIndexChanged);
            // 
            // btnExport2
            // 
            this.btnExport2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport2.Location = new System.Drawing.Point(1040, 60);
            this.btnExport2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport2.Name = "btnExport2";
            this.btnExport2.Size = new System.Drawing.Size(140, 30);
            this.btnExport2.Symbol = 61891;
            this.btnExport2.TabIndex = 433;
            this.btnExport2.Text = "导出随货同行单";
            this.btnExport2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport2.Click += new System.EventHandler(this.btnExport2_Click);
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(1040, 20);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 30);
            this.btnExport.Symbol = 61891;
            this.btnExport.TabIndex = 428;
            this.btnExport.Text = "导出履历表";
            this.btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDI1
            // 
            this.btnDI1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDI1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDI1.Location = new System.Drawing.Point(360, 20);
            this.btnDI1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDI1.Name = "btnDI1";
            this.btnDI1.Size = new System.Drawing.Size(70, 30);
            this.btnDI1.TabIndex = 432;
            this.btnDI1.Text = "查询";
            this.btnDI1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDI1.Click += new System.EventHandler(this.btnDI1_Click);
            // 
            // btnModify2
            // 
            this.btnModify2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify2.Location = new System.Drawing.Point(700, 60);
            this.btnModify2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnModify2.Name = "btnModify2";
            this.btnModify2.Size = new System.Drawing.Size(100, 30);
            this.btnModify2.Symbol = 61473;
            this.btnModify2.TabIndex = 430;
            this.btnModify2.Text = "修改备注";
            this.btnModify2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify2.Click += new System.EventHandler(this.btnModify2_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRemark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new System.Drawing.Point(490, 60);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRemark.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ShowText = false;
            this.txtRemark.Size = new System.Drawing.Size(180, 30);
            this.txtRemark.TabIndex = 427;
            this.txtRemark.TabStop = false;
            this.txtRemark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRemark.Watermark = "";
            // 
            // dpStartDate
            // 
            this.dpStartDate.DateFormat = "yyyy-MM-dd";
            this.dpStartDate.FillColor = System.Drawing.Color.White;
            this.dpStartDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpStartDate.Location = new System.Drawing.Point(100, 60);
            this.dpStartDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpStartDate.MaxLength = 10;
            this.dpStartDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpStartDate.Size = new System.Drawing.Size(120, 30);
            this.dpStartDate.SymbolDropDown = 61555;
            this.dpStartDate.SymbolNormal = 61555;
            this.dpStartDate.TabIndex = 404;
            this.dpStartDate.TabStop = false;
            this.dpStartDate.Text = "2024-11-20";
            this.dpStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpStartDate.Value = new System.DateTime(2024, 11, 20, 10, 0, 0, 0);
            this.dpStartDate.Watermark = "";
            // 
            // btnModify1
            // 
            this.btnModify1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify1.Location = new System.Drawing.Point(700, 20);
            this.btnModify1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnModify1.Name = "btnModify1";
            this.btnModify1.Size = new System.Drawing.Size(100, 30);
            this.btnModify1.Symbol = 61473;
            this.btnModify1.TabIndex = 429;
            this.btnModify1.Text = "修改单价 ";
            this.btnModify1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify1.Click += new System.EventHandler(this.btnModify1_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.CanEmpty = true;
            this.txtPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.Location = new System.Drawing.Point(600, 20);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrice.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShowText = false;
            this.txtPrice.Size = new System.Drawing.Size(70, 30);
            this.txtPrice.TabIndex = 431;
            this.txtPrice.TabStop = false;
            this.txtPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrice.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.txtPrice.Watermark = "";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartDate.Location = new System.Drawing.Point(20, 60);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(74, 21);
            this.lblStartDate.TabIndex = 402;
            this.lblStartDate.Text = "开始日期";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.DateFormat = "yyyy-MM-dd";
            this.dpEndDate.FillColor = System.Drawing.Color.White;
            this.dpEndDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpEndDate.Location = new System.Drawing.Point(310, 60);
            this.dpEndDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpEndDate.MaxLength = 10;
            this.dpEndDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpEndDate.Size = new System.Drawing.Size(120, 30);
            this.dpEndDate.SymbolDropDown = 61555;
            this.dpEndDate.SymbolNormal = 61555;
            this.dpEndDate.TabIndex = 403;
            this.dpEndDate.TabStop = false;
            this.dpEndDate.Text = "2024-11-20";
            this.dpEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpEndDate.Value = new System.DateTime(2024, 11, 20, 10, 0, 0, 0);
            this.dpEndDate.Watermark = "";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.Location = new System.Drawing.Point(230, 60);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(74, 21);
            this.lblEndDate.TabIndex = 401;
            this.lblEndDate.Text = "结束日期";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // udv1
            // 
            this.udv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.udv1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.udv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.udv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.udv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.udv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udv1.EnableHeadersVisualStyles = false;
            this.udv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.udv1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.udv1.Location = new System.Drawing.Point(0, 135);
            this.udv1.Name = "udv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.udv1.RowHeadersVisible = false;
            this.udv1.RowHeadersWidth = 51;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.udv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.udv1.SelectedIndex = -1;
            this.udv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.udv1.Size = new System.Drawing.Size(1200, 315);
            this.udv1.TabIndex = 428;
            // 
            // OFFSHELF_HIS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 450);
            this.Controls.Add(this.udv1);
            this.Controls.Add(this.uiPanel1);
            this.Name = "OFFSHELF_HIS";
            this.Text = "出库历史查询";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UILabel lblDI;
        private Sunny.UI.UISymbolButton btnDI;
        private Sunny.UI.UITextBox txtDI;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UISymbolButton btnExport;
        private Sunny.UI.UIDataGridView udv1;
        private Sunny.UI.UISymbolButton btnModify2;
        private Sunny.UI.UISymbolButton btnModify1;
        private Sunny.UI.UITextBox txtRemark;
        private Sunny.UI.UITextBox txtPrice;
        private Sunny.UI.UISymbolButton btnDI1;
        private Sunny.UI.UIDatetimePicker dpStartDate;
        private Sunny.UI.UIDatetimePicker dpEndDate;
        private Sunny.UI.UILabel lblEndDate;
        private Sunny.UI.UILabel lblStartDate;
        private Sunny.UI.UISymbolButton btnExport2;
        private Sunny.UI.UIComboBox cbOrder;
        private Sunny.UI.UILabel uiLabel1;
    }
}

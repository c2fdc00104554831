namespace CYVEZO.Forms
{
    partial class CK_SCK_CRKFormEx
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtSheet = new Sunny.UI.UITextBox();
            this.lblSheet = new Sunny.UI.UILabel();
            this.line = new Sunny.UI.UILine();
            this.uiDataGridView2 = new Sunny.UI.UIDataGridView();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.lblAmount = new Sunny.UI.UILabel();
            this.txtAmount = new Sunny.UI.UITextBox();
            this.lblProductName = new Sunny.UI.UILabel();
            this.lblComment = new Sunny.UI.UILabel();
            this.txtComment = new Sunny.UI.UITextBox();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.lblCustName = new Sunny.UI.UILabel();
            this.btnCustRemove = new Sunny.UI.UISymbolButton();
            this.btnCustAdd = new Sunny.UI.UISymbolButton();
            this.cbCustName = new Sunny.UI.UIComboBox();
            this.lblDI = new Sunny.UI.UILabel();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.pnlOffShelf = new Sunny.UI.UIPanel();
            this.btnProductCompanyAdd = new Sunny.UI.UISymbolButton();
            this.btnProductCompanyRemove = new Sunny.UI.UISymbolButton();
            this.txtProductCompanyVer = new Sunny.UI.UITextBox();
            this.lblProductCompanyVer = new Sunny.UI.UILabel();
            this.cbProductCompany = new Sunny.UI.UIComboBox();
            this.lblProductCompany = new Sunny.UI.UILabel();
            this.btnEnterpriseAdd = new Sunny.UI.UISymbolButton();
            this.btnEnterpriseRemove = new Sunny.UI.UISymbolButton();
            this.cbEnterprise = new Sunny.UI.UIComboBox();
            this.lblEnterprise = new Sunny.UI.UILabel();
            this.txtCustContactTel = new Sunny.UI.UITextBox();
            this.txtCustContacter = new Sunny.UI.UITextBox();
            this.txtCustAddress = new Sunny.UI.UITextBox();
            this.btnUser2Add = new Sunny.UI.UISymbolButton();
            this.btnUser1Add = new Sunny.UI.UISymbolButton();
            this.btnUser2Remove = new Sunny.UI.UISymbolButton();
            this.btnUser1Remove = new Sunny.UI.UISymbolButton();
            this.cbUser2 = new Sunny.UI.UIComboBox();
            this.cbUser1 = new Sunny.UI.UIComboBox();
            this.txtPrice = new Sunny.UI.UITextBox();
            this.txtOrder = new Sunny.UI.UITextBox();
            this.lblCustContactTel = new Sunny.UI.UILabel();
            this.lblCustContacter = new Sunny.UI.UILabel();
            this.lblCustAddress = new Sunny.UI.UILabel();
            this.lblUser2 = new Sunny.UI.UILabel();
            this.lblUser1 = new Sunny.UI.UILabel();
            this.lblPrice = new Sunny.UI.UILabel();
            this.lblType = new Sunny.UI.UILabel();
            this.btnTypeAdd = new Sunny.UI.UISymbolButton();
            this.btnTypeRemove = new Sunny.UI.UISymbolButton();
            this.cbType = new Sunny.UI.UIComboBox();
            this.lblOrder = new Sunny.UI.UILabel();
            this.txtProductName = new Sunny.UI.UITextBox();
            this.txtDI = new Sunny.UI.UITextBox();
            this.uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.btnSetLevel = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.pnlOffShelf.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSheet
            // 
            this.txtSheet.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSheet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSheet.Location = new System.Drawing.Point(100, 40);
            this.txtSheet.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSheet.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtSheet.Name = "txtSheet";
            this.txtSheet.ShowText = false;
            this.txtSheet.Size = new System.Drawing.Size(160, 30);
            this.txtSheet.TabIndex = 193;
            this.txtSheet.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSheet.Watermark = "";
            // 
            // lblSheet
            // 
            this.lblSheet.AutoSize = true;
            this.lblSheet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSheet.Location = new System.Drawing.Point(20, 40);
            this.lblSheet.Name = "lblSheet";
            this.lblSheet.Size = new System.Drawing.Size(74, 21);
            this.lblSheet.TabIndex = 192;
            this.lblSheet.Text = "任务单号";
            this.lblSheet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // line
            // 
            this.line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.line.Location = new System.Drawing.Point(5, 310);
            this.line.MinimumSize = new System.Drawing.Size(1, 1);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(1390, 30);
            this.line.TabIndex = 188;
            this.line.Text = "UDI列表";
            // 
            // uiDataGridView2
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView2.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView2.EnableHeadersVisualStyles = false;
            this.uiDataGridView2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.Location = new System.Drawing.Point(5, 530);
            this.uiDataGridView2.Name = "uiDataGridView2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.uiDataGridView2.RowHeadersWidth = 51;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiDataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView2.RowTemplate.Height = 23;
            this.uiDataGridView2.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.SelectedIndex = -1;
            this.uiDataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uiDataGridView2.Size = new System.Drawing.Size(1390, 180);
            this.uiDataGridView2.TabIndex = 187;
            this.uiDataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView2_CellClick);
            this.uiDataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView2_CellDoubleClick);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(1290, 710);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton2.Symbol = 61453;
            this.uiSymbolButton2.TabIndex = 186;
            this.uiSymbolButton2.Text = "取消";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(1180, 710);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton1.TabIndex = 185;
            this.uiSymbolButton1.Text = "确认";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.Location = new System.Drawing.Point(290, 40);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(74, 21);
            this.lblAmount.TabIndex = 184;
            this.lblAmount.Text = "实际数量";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAmount
            // 
            this.txtAmount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAmount.Enabled = false;
            this.txtAmount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAmount.Location = new System.Drawing.Point(380, 40);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAmount.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ShowText = false;
            this.txtAmount.Size = new System.Drawing.Size(200, 30);
            this.txtAmount.TabIndex = 183;
            this.txtAmount.TagString = "";
            this.txtAmount.Text = "0";
            this.txtAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAmount.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.txtAmount.Watermark = "";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductName.Location = new System.Drawing.Point(290, 80);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(74, 21);
            this.lblProductName.TabIndex = 197;
            this.lblProductName.Text = "产品名称";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblComment.Location = new System.Drawing.Point(600, 80);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(42, 21);
            this.lblComment.TabIndex = 199;
            this.lblComment.Text = "备注";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtComment
            // 
            this.txtComment.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtComment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtComment.Location = new System.Drawing.Point(660, 80);
            this.txtComment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtComment.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtComment.Name = "txtComment";
            this.txtComment.ShowText = false;
            this.txtComment.Size = new System.Drawing.Size(300, 30);
            this.txtComment.TabIndex = 200;
            this.txtComment.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtComment.Watermark = "每次扫码前填写,或者双击对应位置修改";
            this.txtComment.TextChanged += new System.EventHandler(this.uiTextBox1_TextChanged);
            // 
            // uiButton2
            // 
            this.uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Location = new System.Drawing.Point(600, 40);
            this.uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(120, 30);
            this.uiButton2.TabIndex = 201;
            this.uiButton2.Text = "删除选中记录";
            this.uiButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.uiDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle8;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.Location = new System.Drawing.Point(5, 340);
            this.uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.uiDataGridView1.RowHeadersWidth = 51;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.uiDataGridView1.RowTemplate.Height = 23;
            this.uiDataGridView1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uiDataGridView1.Size = new System.Drawing.Size(1390, 180);
            this.uiDataGridView1.TabIndex = 202;
            this.uiDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView1_CellClick);
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustName.Location = new System.Drawing.Point(10, 45);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(74, 21);
            this.lblCustName.TabIndex = 335;
            this.lblCustName.Text = "客户名称";
            this.lblCustName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCustRemove
            // 
            this.btnCustRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustRemove.Location = new System.Drawing.Point(1170, 45);
            this.btnCustRemove.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCustRemove.Name = "btnCustRemove";
            this.btnCustRemove.Size = new System.Drawing.Size(30, 30);
            this.btnCustRemove.Symbol = 61544;
            this.btnCustRemove.TabIndex = 403;
            this.btnCustRemove.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustRemove.Click += new System.EventHandler(this.btnCustRemove_Click);
            // 
            // btnCustAdd
            // 
            this.btnCustAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustAdd.Location = new System.Drawing.Point(1130, 45);
            this.btnCustAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCustAdd.Name = "btnCustAdd";
            this.btnCustAdd.Size = new System.Drawing.Size(30, 30);
            this.btnCustAdd.Symbol = 61543;
            this.btnCustAdd.TabIndex = 402;
            this.btnCustAdd.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustAdd.Click += new System.EventHandler(this.btnCustAdd_Click);
            // 
            // cbCustName
            // 
            this.cbCustName.DataSource = null;
            this.cbCustName.FillColor = System.Drawing.Color.White;
            this.cbCustName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCustName.Location = new System.Drawing.Point(90, 46);
            this.cbCustName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCustName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbCustName.Name = "cbCustName";
            this.cbCustName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbCustName.Size = new System.Drawing.Size(259, 30);
            this.cbCustName.TabIndex = 404;
            this.cbCustName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbCustName.Watermark = "";
            this.cbCustName.TextChanged += new System.EventHandler(this.cbCustName_TextChanged);
            this.cbCustName.SelectedIndexChanged += new System.EventHandler(this.cbCustName_SelectedIndexChanged);
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new System.Drawing.Point(20, 80);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new System.Drawing.Size(59, 21);
            this.lblDI.TabIndex = 405;
            this.lblDI.Text = "产品DI";
            this.lblDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(740, 40);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(140, 30);
            this.uiSymbolButton3.Symbol = 61641;
            this.uiSymbolButton3.TabIndex = 407;
            this.uiSymbolButton3.Text = "选择打印任务";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // pnlOffShelf
            // 
            this.pnlOffShelf.Controls.Add(this.btnProductCompanyAdd);
            this.pnlOffShelf.Controls.Add(this.btnProductCompanyRemove);
            this.pnlOffShelf.Controls.Add(this.txtProductCompanyVer);
            this.pnlOffShelf.Controls.Add(this.lblProductCompanyVer);
            this.pnlOffShelf.Controls.Add(this.cbProductCompany);
            this.pnlOffShelf.Controls.Add(this.lblProductCompany);
            this.pnlOffShelf.Controls.Add(this.btnEnterpriseAdd);
            this.pnlOffShelf.Controls.Add(this.btnEnterpriseRemove);
            this.pnlOffShelf.Controls.Add(this.cbEnterprise);
            this.pnlOffShelf.Controls.Add(this.lblEnterprise);
            this.pnlOffShelf.Controls.Add(this.txtCustContactTel);
            this.pnlOffShelf.Controls.Add(this.txtCustContacter);
            this.pnlOffShelf.Controls.Add(this.txtCustAddress);
            this.pnlOffShelf.Controls.Add(this.btnUser2Add);
            this.pnlOffShelf.Controls.Add(this.btnUser1Add);
            this.pnlOffShelf.Controls.Add(this.btnUser2Remove);
            this.pnlOffShelf.Controls.Add(this.btnUser1Remove);
            this.pnlOffShelf.Controls.Add(this.cbUser2);
            this.pnlOffShelf.Controls.Add(this.cbUser1);
            this.pnlOffShelf.Controls.Add(this.txtPrice);
            this.pnlOffShelf.Controls.Add(this.txtOrder);
            this.pnlOffShelf.Controls.Add(this.lblCustContactTel);
            this.pnlOffShelf.Controls.Add(this.lblCustContacter);
            this.pnlOffShelf.Controls.Add(this.lblCustAddress);
            this.pnlOffShelf.Controls.Add(this.lblUser2);
            this.pnlOffShelf.Controls.Add(this.lblUser1);
            this.pnlOffShelf.Controls.Add(this.lblPrice);
            this.pnlOffShelf.Controls.Add(this.lblType);
            this.pnlOffShelf.Controls.Add(this.btnTypeAdd);
            this.pnlOffShelf.Controls.Add(this.btnTypeRemove);
            this.pnlOffShelf.Controls.Add(this.cbType);
            this.pnlOffShelf.Controls.Add(this.lblOrder);
            this.pnlOffShelf.Controls.Add(this.lblCustName);
            this.pnlOffShelf.Controls.Add(this.btnCustAdd);
            this.pnlOffShelf.Controls.Add(this.btnCustRemove);
            this.pnlOffShelf.Controls.Add(this.cbCustName);
            this.pnlOffShelf.Controls.Add(this.uiPanel1);
            this.pnlOffShelf.Controls.Add(this.uiPanel2);
            this.pnlOffShelf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlOffShelf.Location = new System.Drawing.Point(10, 115);
            this.pnlOffShelf.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlOffShelf.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlOffShelf.Name = "pnlOffShelf";
            this.pnlOffShelf.Size = new System.Drawing.Size(1350, 190);
            this.pnlOffShelf.TabIndex = 408;
            this.pnlOffShelf.Text = null;
            this.pnlOffShelf.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnProductCompanyAdd
            // 
            this.btnProductCompanyAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductCompanyAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductCompanyAdd.Location = new System.Drawing.Point(1250, 85);
            this.btnProductCompanyAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnProductCompanyAdd.Name = "btnProductCompanyAdd";
            this.btnProductCompanyAdd.Size = new System.Drawing.Size(30, 30);
            this.btnProductCompanyAdd.Symbol = 61543;
            this.btnProductCompanyAdd.TabIndex = 443;
            this.btnProductCompanyAdd.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductCompanyAdd.Click += new System.EventHandler(this.btnProductCompanyAdd_Click);
            // 
            // btnProductCompanyRemove
            // 
            this.btnProductCompanyRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductCompanyRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductCompanyRemove.Location = new System.Drawing.Point(1290, 85);
            this.btnProductCompanyRemove.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnProductCompanyRemove.Name = "btnProductCompanyRemove";
            this.btnProductCompanyRemove.Size = new System.Drawing.Size(30, 30);
            this.btnProductCompanyRemove.Symbol = 61544;
            this.btnProductCompanyRemove.TabIndex = 444;
            this.btnProductCompanyRemove.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductCompanyRemove.Click += new System.EventHandler(this.btnProductCompanyRemove_Click);
            // 
            // txtProductCompanyVer
            // 
            this.txtProductCompanyVer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtProductCompanyVer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProductCompanyVer.Location = new System.Drawing.Point(1010, 85);
            this.txtProductCompanyVer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtProductCompanyVer.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtProductCompanyVer.Name = "txtProductCompanyVer";
            this.txtProductCompanyVer.ShowText = false;
            this.txtProductCompanyVer.Size = new System.Drawing.Size(228, 30);
            this.txtProductCompanyVer.TabIndex = 442;
            this.txtProductCompanyVer.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtProductCompanyVer.Watermark = "";
            // 
            // lblProductCompanyVer
            // 
            this.lblProductCompanyVer.AutoSize = true;
            this.lblProductCompanyVer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductCompanyVer.Location = new System.Drawing.Point(800, 85);
            this.lblProductCompanyVer.Name = "lblProductCompanyVer";
            this.lblProductCompanyVer.Size = new System.Drawing.Size(209, 21);
            this.lblProductCompanyVer.TabIndex = 441;
            this.lblProductCompanyVer.Text = "生产企业许可证号/备案证号";
            this.lblProductCompanyVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductCompany
            // 
            this.cbProductCompany.DataSource = null;
            this.cbProductCompany.FillColor = System.Drawing.Color.White;
            this.cbProductCompany.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbProductCompany.Location = new System.Drawing.Point(520, 85);
            this.cbProductCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbProductCompany.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbProductCompany.Name = "cbProductCompany";
            this.cbProductCompany.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbProductCompany.Size = new System.Drawing.Size(259, 30);
            this.cbProductCompany.TabIndex = 440;
            this.cbProductCompany.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbProductCompany.Watermark = "";
            this.cbProductCompany.TextChanged += new System.EventHandler(this.cbProductCompany_TextChanged);
            this.cbProductCompany.SelectedIndexChanged += new System.EventHandler(this.cbProductCompany_SelectedIndexChanged);
            // 
            // lblProductCompany
            // 
            this.lblProductCompany.AutoSize = true;
            this.lblProductCompany.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductCompany.Location = new System.Drawing.Point(440, 85);
            this.lblProductCompany.Name = "lblProductCompany";
            this.lblProductCompany.Size = new System.Drawing.Size(74, 21);
            this.lblProductCompany.TabIndex = 439;
            this.lblProductCompany.Text = "生产厂家";
            this.lblProductCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEnterpriseAdd
            // 
            this.btnEnterpriseAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnterpriseAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnterpriseAdd.Location = new System.Drawing.Point(360, 85);
            this.btnEnterpriseAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnEnterpriseAdd.Name = "btnEnterpriseAdd";
            this.btnEnterpriseAdd.Size = new System.Drawing.Size(30, 30);
            this.btnEnterpriseAdd.Symbol = 61543;
            this.btnEnterpriseAdd.TabIndex = 437;
            this.btnEnterpriseAdd.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnterpriseAdd.Click += new System.EventHandler(this.btnEnterpriseAdd_Click);
            // 
            // btnEnterpriseRemove
            // 
            this.btnEnterpriseRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnterpriseRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnterpriseRemove.Location = new System.Drawing.Point(400, 85);
            this.btnEnterpriseRemove.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnEnterpriseRemove.Name = "btnEnterpriseRemove";
            this.btnEnterpriseRemove.Size = new System.Drawing.Size(30, 30);
            this.btnEnterpriseRemove.Symbol = 61544;
            this.btnEnterpriseRemove.TabIndex = 438;
            this.btnEnterpriseRemove.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnterpriseRemove.Click += new System.EventHandler(this.btnEnterpriseRemove_Click);
            // 
            // cbEnterprise
            // 
            this.cbEnterprise.DataSource = null;
            this.cbEnterprise.FillColor = System.Drawing.Color.White;
            this.cbEnterprise.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbEnterprise.Location = new System.Drawing.Point(90, 85);
            this.cbEnterprise.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbEnterprise.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbEnterprise.Name = "cbEnterprise";
            this.cbEnterprise.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbEnterprise.Size = new System.Drawing.Size(259, 30);
            this.cbEnterprise.TabIndex = 436;
            this.cbEnterprise.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbEnterprise.Watermark = "";
            // 
            // lblEnterprise
            // 
            this.lblEnterprise.AutoSize = true;
            this.lblEnterprise.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEnterprise.Location = new System.Drawing.Point(10, 85);
            this.lblEnterprise.Name = "lblEnterprise";
            this.lblEnterprise.Size = new System.Drawing.Size(74, 21);
            this.lblEnterprise.TabIndex = 435;
            this.lblEnterprise.Text = "经营企业";
            this.lblEnterprise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCustContactTel
            // 
            this.txtCustContactTel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCustContactTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustContactTel.Location = new System.Drawing.Point(1000, 45);
            this.txtCustContactTel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCustContactTel.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtCustContactTel.Name = "txtCustContactTel";
            this.txtCustContactTel.ShowText = false;
            this.txtCustContactTel.Size = new System.Drawing.Size(120, 30);
            this.txtCustContactTel.TabIndex = 434;
            this.txtCustContactTel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCustContactTel.Watermark = "";
            // 
            // txtCustContacter
            // 
            this.txtCustContacter.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCustContacter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustContacter.Location = new System.Drawing.Point(810, 45);
            this.txtCustContacter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCustContacter.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtCustContacter.Name = "txtCustContacter";
            this.txtCustContacter.ShowText = false;
            this.txtCustContacter.Size = new System.Drawing.Size(90, 30);
            this.txtCustContacter.TabIndex = 433;
            this.txtCustContacter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCustContacter.Watermark = "";
            // 
            // txtCustAddress
            // 
            this.txtCustAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCustAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustAddress.Location = new System.Drawing.Point(440, 45);
            this.txtCustAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCustAddress.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtCustAddress.Name = "txtCustAddress";
            this.txtCustAddress.ShowText = false;
            this.txtCustAddress.Size = new System.Drawing.Size(300, 30);
            this.txtCustAddress.TabIndex = 432;
            this.txtCustAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCustAddress.Watermark = "";
            // 
            // btnUser2Add
            // 
            this.btnUser2Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUser2Add.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser2Add.Location = new System.Drawing.Point(1130, 5);
            this.btnUser2Add.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUser2Add.Name = "btnUser2Add";
            this.btnUser2Add.Size = new System.Drawing.Size(30, 30);
            this.btnUser2Add.Symbol = 61543;
            this.btnUser2Add.TabIndex = 429;
            this.btnUser2Add.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser2Add.Click += new System.EventHandler(this.btnUser2Add_Click);
            // 
            // btnUser1Add
            // 
            this.btnUser1Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUser1Add.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser1Add.Location = new System.Drawing.Point(870, 5);
            this.btnUser1Add.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUser1Add.Name = "btnUser1Add";
            this.btnUser1Add.Size = new System.Drawing.Size(30, 30);
            this.btnUser1Add.Symbol = 61543;
            this.btnUser1Add.TabIndex = 426;
            this.btnUser1Add.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser1Add.Click += new System.EventHandler(this.btnUser1Add_Click);
            // 
            // btnUser2Remove
            // 
            this.btnUser2Remove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUser2Remove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser2Remove.Location = new System.Drawing.Point(1170, 5);
            this.btnUser2Remove.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUser2Remove.Name = "btnUser2Remove";
            this.btnUser2Remove.Size = new System.Drawing.Size(30, 30);
            this.btnUser2Remove.Symbol = 61544;
            this.btnUser2Remove.TabIndex = 430;
            this.btnUser2Remove.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser2Remove.Click += new System.EventHandler(this.btnUser2Remove_Click);
            // 
            // btnUser1Remove
            // 
            this.btnUser1Remove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUser1Remove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser1Remove.Location = new System.Drawing.Point(910, 5);
            this.btnUser1Remove.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUser1Remove.Name = "btnUser1Remove";
            this.btnUser1Remove.Size = new System.Drawing.Size(30, 30);
            this.btnUser1Remove.Symbol = 61544;
            this.btnUser1Remove.TabIndex = 427;
            this.btnUser1Remove.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUser1Remove.Click += new System.EventHandler(this.btnUser1Remove_Click);
            // 
            // cbUser2
            // 
            this.cbUser2.DataSource = null;
            this.cbUser2.FillColor = System.Drawing.Color.White;
            this.cbUser2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbUser2.Location = new System.Drawing.Point(1020, 5);
            this.cbUser2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbUser2.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbUser2.Name = "cbUser2";
            this.cbUser2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbUser2.Size = new System.Drawing.Size(100, 30);
            this.cbUser2.TabIndex = 431;
            this.cbUser2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbUser2.Watermark = "";
            // 
            // cbUser1
            // 
            this.cbUser1.DataSource = null;
            this.cbUser1.FillColor = System.Drawing.Color.White;
            this.cbUser1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbUser1.Location = new System.Drawing.Point(760, 5);
            this.cbUser1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbUser1.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbUser1.Name = "cbUser1";
            this.cbUser1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbUser1.Size = new System.Drawing.Size(100, 30);
            this.cbUser1.TabIndex = 428;
            this.cbUser1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbUser1.Watermark = "";
            // 
            // txtPrice
            // 
            this.txtPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.Location = new System.Drawing.Point(600, 5);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrice.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShowText = false;
            this.txtPrice.Size = new System.Drawing.Size(80, 30);
            this.txtPrice.TabIndex = 425;
            this.txtPrice.TagString = "";
            this.txtPrice.Text = "0.00";
            this.txtPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrice.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.txtPrice.Visible = false;
            this.txtPrice.Watermark = "";
            // 
            // txtOrder
            // 
            this.txtOrder.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOrder.Location = new System.Drawing.Point(370, 5);
            this.txtOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOrder.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.ShowText = false;
            this.txtOrder.Size = new System.Drawing.Size(170, 30);
            this.txtOrder.TabIndex = 424;
            this.txtOrder.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOrder.Watermark = "";
            // 
            // lblCustContactTel
            // 
            this.lblCustContactTel.AutoSize = true;
            this.lblCustContactTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustContactTel.Location = new System.Drawing.Point(920, 45);
            this.lblCustContactTel.Name = "lblCustContactTel";
            this.lblCustContactTel.Size = new System.Drawing.Size(74, 21);
            this.lblCustContactTel.TabIndex = 423;
            this.lblCustContactTel.Text = "联系方式";
            this.lblCustContactTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustContacter
            // 
            this.lblCustContacter.AutoSize = true;
            this.lblCustContacter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustContacter.Location = new System.Drawing.Point(750, 45);
            this.lblCustContacter.Name = "lblCustContacter";
            this.lblCustContacter.Size = new System.Drawing.Size(58, 21);
            this.lblCustContacter.TabIndex = 422;
            this.lblCustContacter.Text = "联系人";
            this.lblCustContacter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustAddress
            // 
            this.lblCustAddress.AutoSize = true;
            this.lblCustAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustAddress.Location = new System.Drawing.Point(360, 45);
            this.lblCustAddress.Name = "lblCustAddress";
            this.lblCustAddress.Size = new System.Drawing.Size(74, 21);
            this.lblCustAddress.TabIndex = 421;
            this.lblCustAddress.Text = "收货地址";
            this.lblCustAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser2
            // 
            this.lblUser2.AutoSize = true;
            this.lblUser2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser2.Location = new System.Drawing.Point(950, 5);
            this.lblUser2.Name = "lblUser2";
            this.lblUser2.Size = new System.Drawing.Size(58, 21);
            this.lblUser2.TabIndex = 419;
            this.lblUser2.Text = "领用人";
            this.lblUser2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser1
            // 
            this.lblUser1.AutoSize = true;
            this.lblUser1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser1.Location = new System.Drawing.Point(700, 5);
            this.lblUser1.Name = "lblUser1";
            this.lblUser1.Size = new System.Drawing.Size(58, 21);
            this.lblUser1.TabIndex = 418;
            this.lblUser1.Text = "出库人";
            this.lblUser1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.Location = new System.Drawing.Point(550, 5);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(42, 21);
            this.lblPrice.TabIndex = 417;
            this.lblPrice.Text = "单价";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Visible = false;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.Location = new System.Drawing.Point(10, 5);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(42, 21);
            this.lblType.TabIndex = 413;
            this.lblType.Text = "类型";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTypeAdd
            // 
            this.btnTypeAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTypeAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTypeAdd.Location = new System.Drawing.Point(230, 5);
            this.btnTypeAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTypeAdd.Name = "btnTypeAdd";
            this.btnTypeAdd.Size = new System.Drawing.Size(30, 30);
            this.btnTypeAdd.Symbol = 61543;
            this.btnTypeAdd.TabIndex = 414;
            this.btnTypeAdd.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTypeAdd.Click += new System.EventHandler(this.btnTypeAdd_Click);
            // 
            // btnTypeRemove
            // 
            this.btnTypeRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTypeRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTypeRemove.Location = new System.Drawing.Point(270, 5);
            this.btnTypeRemove.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTypeRemove.Name = "btnTypeRemove";
            this.btnTypeRemove.Size = new System.Drawing.Size(30, 30);
            this.btnTypeRemove.Symbol = 61544;
            this.btnTypeRemove.TabIndex = 415;
            this.btnTypeRemove.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTypeRemove.Click += new System.EventHandler(this.btnTypeRemove_Click);
            // 
            // cbType
            // 
            this.cbType.DataSource = null;
            this.cbType.FillColor = System.Drawing.Color.White;
            this.cbType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbType.Location = new System.Drawing.Point(90, 5);
            this.cbType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbType.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbType.Name = "cbType";
            this.cbType.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbType.Size = new System.Drawing.Size(130, 30);
            this.cbType.TabIndex = 416;
            this.cbType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbType.Watermark = "";
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrder.Location = new System.Drawing.Point(310, 5);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(58, 21);
            this.lblOrder.TabIndex = 405;
            this.lblOrder.Text = "订单号";
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProductName
            // 
            this.txtProductName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtProductName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProductName.Location = new System.Drawing.Point(380, 80);
            this.txtProductName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtProductName.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowText = false;
            this.txtProductName.Size = new System.Drawing.Size(200, 30);
            this.txtProductName.TabIndex = 201;
            this.txtProductName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtProductName.Watermark = "";
            // 
            // txtDI
            // 
            this.txtDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDI.Location = new System.Drawing.Point(100, 80);
            this.txtDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDI.Name = "txtDI";
            this.txtDI.ShowText = false;
            this.txtDI.Size = new System.Drawing.Size(160, 30);
            this.txtDI.TabIndex = 409;
            this.txtDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDI.Watermark = "";
            // 
            // uiSymbolButton4
            // 
            this.uiSymbolButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Location = new System.Drawing.Point(1214, 40);
            this.uiSymbolButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton4.Name = "uiSymbolButton4";
            this.uiSymbolButton4.Size = new System.Drawing.Size(140, 30);
            this.uiSymbolButton4.Symbol = 61442;
            this.uiSymbolButton4.TabIndex = 410;
            this.uiSymbolButton4.Text = "查看出库历史";
            this.uiSymbolButton4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Click += new System.EventHandler(this.uiSymbolButton4_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(4, 40);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1209, 40);
            this.uiPanel1.TabIndex = 445;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(437, 83);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(895, 39);
            this.uiPanel2.TabIndex = 446;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetLevel
            // 
            this.btnSetLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetLevel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetLevel.Location = new System.Drawing.Point(1214, 80);
            this.btnSetLevel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetLevel.Name = "btnSetLevel";
            this.btnSetLevel.Size = new System.Drawing.Size(140, 30);
            this.btnSetLevel.Symbol = 61459;
            this.btnSetLevel.TabIndex = 411;
            this.btnSetLevel.Text = "设置包装等级";
            this.btnSetLevel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetLevel.Click += new System.EventHandler(this.btnSetLevel_Click);
            // 
            // CK_SCK_CRKFormEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1400, 750);
            this.Controls.Add(this.btnSetLevel);
            this.Controls.Add(this.uiSymbolButton4);
            this.Controls.Add(this.txtDI);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.pnlOffShelf);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.lblDI);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiButton2);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.txtSheet);
            this.Controls.Add(this.lblSheet);
            this.Controls.Add(this.line);
            this.Controls.Add(this.uiDataGridView2);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Name = "CK_SCK_CRKFormEx";
            this.Text = "扫码入库";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.pnlOffShelf.ResumeLayout(false);
            this.pnlOffShelf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Sunny.UI.UITextBox txtSheet;
        private Sunny.UI.UILabel lblSheet;
        private Sunny.UI.UILine line;
        private Sunny.UI.UIDataGridView uiDataGridView2;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UILabel lblAmount;
        private Sunny.UI.UITextBox txtAmount;
        private Sunny.UI.UILabel lblProductName;
        private Sunny.UI.UILabel lblComment;
        private Sunny.UI.UITextBox txtComment;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UILabel lblCustName;
        private Sunny.UI.UISymbolButton btnCustRemove;
        private Sunny.UI.UISymbolButton btnCustAdd;
        private Sunny.UI.UIComboBox cbCustName;
        private Sunny.UI.UILabel lblDI;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UIPanel pnlOffShelf;
        private Sunny.UI.UILabel lblType;
        private Sunny.UI.UISymbolButton btnTypeAdd;
        private Sunny.UI.UISymbolButton btnTypeRemove;
        private Sunny.UI.UIComboBox cbType;
        private Sunny.UI.UILabel lblOrder;
        private Sunny.UI.UILabel lblPrice;
        private Sunny.UI.UILabel lblUser2;
        private Sunny.UI.UILabel lblUser1;
        private Sunny.UI.UILabel lblCustContactTel;
        private Sunny.UI.UILabel lblCustContacter;
        private Sunny.UI.UILabel lblCustAddress;
        private Sunny.UI.UITextBox txtProductName;
        private Sunny.UI.UITextBox txtOrder;
        private Sunny.UI.UITextBox txtPrice;
        private Sunny.UI.UISymbolButton btnUser1Add;
        private Sunny.UI.UISymbolButton btnUser1Remove;
        private Sunny.UI.UIComboBox cbUser1;
        private Sunny.UI.UISymbolButton btnUser2Add;
        private Sunny.UI.UISymbolButton btnUser2Remove;
        private Sunny.UI.UIComboBox cbUser2;
        private Sunny.UI.UITextBox txtCustContactTel;
        private Sunny.UI.UITextBox txtCustContacter;
        private Sunny.UI.UITextBox txtCustAddress;
        private Sunny.UI.UITextBox txtDI;
        private Sunny.UI.UISymbolButton uiSymbolButton4;
        private Sunny.UI.UILabel lblEnterprise;
        private Sunny.UI.UIComboBox cbEnterprise;
        private Sunny.UI.UISymbolButton btnEnterpriseAdd;
        private Sunny.UI.UISymbolButton btnEnterpriseRemove;
        private Sunny.UI.UIComboBox cbProductCompany;
        private Sunny.UI.UILabel lblProductCompany;
        private Sunny.UI.UITextBox txtProductCompanyVer;
        private Sunny.UI.UILabel lblProductCompanyVer;
        private Sunny.UI.UISymbolButton btnProductCompanyAdd;
        private Sunny.UI.UISymbolButton btnProductCompanyRemove;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UISymbolButton btnSetLevel;
    }
}

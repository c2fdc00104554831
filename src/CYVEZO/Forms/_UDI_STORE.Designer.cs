namespace CYVEZO.Forms
{
    partial class _UDI_STORE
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

        #region Windows Form Designer generated code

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
            this.uiTextBox_RWD = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLine2 = new Sunny.UI.UILine();
            this.uiDataGridView2 = new Sunny.UI.UIDataGridView();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiTextBox_SJRKSL = new Sunny.UI.UITextBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.lblCustName = new Sunny.UI.UILabel();
            this.btnConnectSAP = new Sunny.UI.UISymbolButton();
            this.S6 = new Sunny.UI.UILabel();
            this.numScan = new Sunny.UI.UIIntegerUpDown();
            this.cbPort = new Sunny.UI.UIComboBox();
            this.btnSetPort = new Sunny.UI.UISymbolButton();
            this.lblWarn = new Sunny.UI.UILabel();
            this.btnPort = new Sunny.UI.UISymbolButton();
            this.txtPort = new Sunny.UI.UITextBox();
            this.txtIP = new Sunny.UI.UITextBox();
            this.lblType = new Sunny.UI.UILabel();
            this.cbType = new Sunny.UI.UIComboBox();
            this.pnlCust = new Sunny.UI.UIPanel();
            this.txtCustID = new Sunny.UI.UITextBox();
            this.cbCustName = new Sunny.UI.UIComboDataGridView();
            this.txtCustContactTel = new Sunny.UI.UITextBox();
            this.lblCustContactTel = new Sunny.UI.UILabel();
            this.lblCustAddress = new Sunny.UI.UILabel();
            this.txtCustAddress = new Sunny.UI.UITextBox();
            this.lblCustInfo = new Sunny.UI.UILabel();
            this.lblSaleOrderNo = new Sunny.UI.UILabel();
            this.txtSaleOrderNo = new Sunny.UI.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.pnlCust.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTextBox_RWD
            // 
            this.uiTextBox_RWD.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_RWD.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_RWD.Location = new System.Drawing.Point(147, 49);
            this.uiTextBox_RWD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_RWD.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_RWD.Name = "uiTextBox_RWD";
            this.uiTextBox_RWD.ShowText = false;
            this.uiTextBox_RWD.Size = new System.Drawing.Size(233, 43);
            this.uiTextBox_RWD.TabIndex = 193;
            this.uiTextBox_RWD.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_RWD.Watermark = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(7, 49);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(120, 43);
            this.uiLabel2.TabIndex = 192;
            this.uiLabel2.Text = "任务单编号";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLine2
            // 
            this.uiLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLine2.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine2.Location = new System.Drawing.Point(9, 259);
            this.uiLine2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine2.Name = "uiLine2";
            this.uiLine2.Size = new System.Drawing.Size(1908, 54);
            this.uiLine2.TabIndex = 188;
            this.uiLine2.Text = "UDI列表";
            // 
            // uiDataGridView2
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView2.ColumnHeadersHeight = 40;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView2.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView2.EnableHeadersVisualStyles = false;
            this.uiDataGridView2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.Location = new System.Drawing.Point(9, 627);
            this.uiDataGridView2.Name = "uiDataGridView2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.uiDataGridView2.RowHeadersWidth = 51;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiDataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView2.RowTemplate.Height = 40;
            this.uiDataGridView2.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiDataGridView2.SelectedIndex = -1;
            this.uiDataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uiDataGridView2.Size = new System.Drawing.Size(1908, 408);
            this.uiDataGridView2.TabIndex = 187;
            this.uiDataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView2_CellClick);
            this.uiDataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView2_CellDoubleClick);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(1402, 193);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(132, 43);
            this.uiSymbolButton2.Symbol = 61453;
            this.uiSymbolButton2.TabIndex = 186;
            this.uiSymbolButton2.Text = "关闭";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(1241, 193);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(132, 43);
            this.uiSymbolButton1.TabIndex = 185;
            this.uiSymbolButton1.Text = "确认";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(1382, 49);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(101, 43);
            this.uiLabel3.TabIndex = 184;
            this.uiLabel3.Text = "实际数量";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_SJRKSL
            // 
            this.uiTextBox_SJRKSL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_SJRKSL.Enabled = false;
            this.uiTextBox_SJRKSL.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_SJRKSL.Location = new System.Drawing.Point(1490, 49);
            this.uiTextBox_SJRKSL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_SJRKSL.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_SJRKSL.Name = "uiTextBox_SJRKSL";
            this.uiTextBox_SJRKSL.ShowText = false;
            this.uiTextBox_SJRKSL.Size = new System.Drawing.Size(124, 43);
            this.uiTextBox_SJRKSL.TabIndex = 183;
            this.uiTextBox_SJRKSL.TagString = "";
            this.uiTextBox_SJRKSL.Text = "0";
            this.uiTextBox_SJRKSL.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_SJRKSL.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox_SJRKSL.Watermark = "";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location = new System.Drawing.Point(885, 49);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(55, 43);
            this.uiLabel6.TabIndex = 199;
            this.uiLabel6.Text = "备注";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(947, 49);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(389, 43);
            this.uiTextBox1.TabIndex = 200;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Watermark = "每次扫码前填写,或者双击对应位置修改";
            this.uiTextBox1.TextChanged += new System.EventHandler(this.uiTextBox1_TextChanged);
            // 
            // uiButton2
            // 
            this.uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Location = new System.Drawing.Point(1561, 193);
            this.uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(162, 43);
            this.uiButton2.TabIndex = 201;
            this.uiButton2.Text = "删除选中记录";
            this.uiButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.uiDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.uiDataGridView1.ColumnHeadersHeight = 40;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle8;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.Location = new System.Drawing.Point(9, 309);
            this.uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.uiDataGridView1.RowHeadersWidth = 51;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.uiDataGridView1.RowTemplate.Height = 40;
            this.uiDataGridView1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uiDataGridView1.Size = new System.Drawing.Size(1908, 312);
            this.uiDataGridView1.TabIndex = 202;
            this.uiDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView1_CellClick);
            // 
            // lblCustName
            // 
            this.lblCustName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustName.Location = new System.Drawing.Point(22, 10);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(105, 43);
            this.lblCustName.TabIndex = 335;
            this.lblCustName.Text = "客户名称";
            this.lblCustName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConnectSAP
            // 
            this.btnConnectSAP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnectSAP.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnectSAP.Location = new System.Drawing.Point(396, 49);
            this.btnConnectSAP.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConnectSAP.Name = "btnConnectSAP";
            this.btnConnectSAP.Size = new System.Drawing.Size(124, 43);
            this.btnConnectSAP.Symbol = 61633;
            this.btnConnectSAP.TabIndex = 405;
            this.btnConnectSAP.Text = "扫码录入";
            this.btnConnectSAP.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnectSAP.Click += new System.EventHandler(this.btnConnectSAP_Click);
            // 
            // S6
            // 
            this.S6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.S6.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.S6.Location = new System.Drawing.Point(912, 193);
            this.S6.Name = "S6";
            this.S6.Size = new System.Drawing.Size(138, 43);
            this.S6.TabIndex = 417;
            this.S6.Text = "单次扫码数量";
            this.S6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numScan
            // 
            this.numScan.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.numScan.Location = new System.Drawing.Point(1077, 193);
            this.numScan.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numScan.MinimumSize = new System.Drawing.Size(100, 0);
            this.numScan.Name = "numScan";
            this.numScan.ShowText = false;
            this.numScan.Size = new System.Drawing.Size(136, 43);
            this.numScan.TabIndex = 418;
            this.numScan.Text = "uiIntegerUpDown2";
            this.numScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.numScan.Value = 1;
            // 
            // cbPort
            // 
            this.cbPort.DataSource = null;
            this.cbPort.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPort.FillColor = System.Drawing.Color.White;
            this.cbPort.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.cbPort.ItemHeight = 43;
            this.cbPort.Location = new System.Drawing.Point(196, 193);
            this.cbPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPort.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPort.Name = "cbPort";
            this.cbPort.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPort.Size = new System.Drawing.Size(153, 43);
            this.cbPort.TabIndex = 420;
            this.cbPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPort.Watermark = "";
            // 
            // btnSetPort
            // 
            this.btnSetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPort.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnSetPort.Location = new System.Drawing.Point(12, 193);
            this.btnSetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetPort.Name = "btnSetPort";
            this.btnSetPort.Size = new System.Drawing.Size(162, 43);
            this.btnSetPort.Symbol = 61459;
            this.btnSetPort.TabIndex = 419;
            this.btnSetPort.Text = "设置专用端口";
            this.btnSetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPort.Click += new System.EventHandler(this.btnSetPort_Click);
            // 
            // lblWarn
            // 
            this.lblWarn.Font = new System.Drawing.Font("微软雅黑", 60F, System.Drawing.FontStyle.Bold);
            this.lblWarn.ForeColor = System.Drawing.Color.Red;
            this.lblWarn.Location = new System.Drawing.Point(500, 350);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new System.Drawing.Size(800, 200);
            this.lblWarn.Style = Sunny.UI.UIStyle.Custom;
            this.lblWarn.StyleCustomMode = true;
            this.lblWarn.TabIndex = 447;
            this.lblWarn.Text = "请扫描单号...";
            this.lblWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarn.Visible = false;
            // 
            // btnPort
            // 
            this.btnPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPort.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPort.Location = new System.Drawing.Point(358, 193);
            this.btnPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(162, 43);
            this.btnPort.Symbol = 61459;
            this.btnPort.TabIndex = 451;
            this.btnPort.Text = "设置专用网口";
            this.btnPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.White;
            this.txtPort.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txtPort.Location = new System.Drawing.Point(760, 193);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPort.Name = "txtPort";
            this.txtPort.ShowText = false;
            this.txtPort.Size = new System.Drawing.Size(101, 43);
            this.txtPort.TabIndex = 136;
            this.txtPort.TagString = "";
            this.txtPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort.Watermark = "端口";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.White;
            this.txtIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txtIP.Location = new System.Drawing.Point(556, 193);
            this.txtIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtIP.Name = "txtIP";
            this.txtIP.ShowText = false;
            this.txtIP.Size = new System.Drawing.Size(178, 43);
            this.txtIP.TabIndex = 134;
            this.txtIP.TagString = "";
            this.txtIP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIP.Watermark = "IP地址";
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.Location = new System.Drawing.Point(556, 49);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(105, 43);
            this.lblType.TabIndex = 452;
            this.lblType.Text = "出库类型";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbType
            // 
            this.cbType.DataSource = null;
            this.cbType.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbType.FillColor = System.Drawing.Color.White;
            this.cbType.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbType.Location = new System.Drawing.Point(656, 49);
            this.cbType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbType.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbType.Name = "cbType";
            this.cbType.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbType.Size = new System.Drawing.Size(205, 43);
            this.cbType.TabIndex = 453;
            this.cbType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbType.Watermark = "";
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // pnlCust
            // 
            this.pnlCust.Controls.Add(this.txtCustID);
            this.pnlCust.Controls.Add(this.cbCustName);
            this.pnlCust.Controls.Add(this.txtCustContactTel);
            this.pnlCust.Controls.Add(this.lblCustContactTel);
            this.pnlCust.Controls.Add(this.lblCustAddress);
            this.pnlCust.Controls.Add(this.txtCustAddress);
            this.pnlCust.Controls.Add(this.lblCustName);
            this.pnlCust.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCust.Location = new System.Drawing.Point(147, 102);
            this.pnlCust.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlCust.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlCust.Name = "pnlCust";
            this.pnlCust.Size = new System.Drawing.Size(1270, 61);
            this.pnlCust.TabIndex = 455;
            this.pnlCust.Text = null;
            this.pnlCust.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlCust.Visible = false;
            // 
            // txtCustID
            // 
            this.txtCustID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCustID.Enabled = false;
            this.txtCustID.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txtCustID.Location = new System.Drawing.Point(409, 10);
            this.txtCustID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCustID.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtCustID.Name = "txtCustID";
            this.txtCustID.ShowText = false;
            this.txtCustID.Size = new System.Drawing.Size(88, 43);
            this.txtCustID.TabIndex = 475;
            this.txtCustID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCustID.Visible = false;
            this.txtCustID.Watermark = "";
            // 
            // cbCustName
            // 
            this.cbCustName.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbCustName.FillColor = System.Drawing.Color.White;
            this.cbCustName.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.cbCustName.Location = new System.Drawing.Point(134, 10);
            this.cbCustName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCustName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbCustName.Name = "cbCustName";
            this.cbCustName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbCustName.ShowFilter = true;
            this.cbCustName.Size = new System.Drawing.Size(253, 43);
            this.cbCustName.TabIndex = 474;
            this.cbCustName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbCustName.Watermark = "";
            this.cbCustName.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cbCustName_ValueChanged);
            // 
            // txtCustContactTel
            // 
            this.txtCustContactTel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCustContactTel.Enabled = false;
            this.txtCustContactTel.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txtCustContactTel.Location = new System.Drawing.Point(1060, 10);
            this.txtCustContactTel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCustContactTel.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtCustContactTel.Name = "txtCustContactTel";
            this.txtCustContactTel.ShowText = false;
            this.txtCustContactTel.Size = new System.Drawing.Size(200, 43);
            this.txtCustContactTel.TabIndex = 453;
            this.txtCustContactTel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCustContactTel.Watermark = "";
            // 
            // lblCustContactTel
            // 
            this.lblCustContactTel.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lblCustContactTel.Location = new System.Drawing.Point(950, 10);
            this.lblCustContactTel.Name = "lblCustContactTel";
            this.lblCustContactTel.Size = new System.Drawing.Size(97, 43);
            this.lblCustContactTel.TabIndex = 452;
            this.lblCustContactTel.Text = "客户电话";
            this.lblCustContactTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustAddress
            // 
            this.lblCustAddress.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lblCustAddress.Location = new System.Drawing.Point(514, 10);
            this.lblCustAddress.Name = "lblCustAddress";
            this.lblCustAddress.Size = new System.Drawing.Size(97, 43);
            this.lblCustAddress.TabIndex = 448;
            this.lblCustAddress.Text = "客户地址";
            this.lblCustAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCustAddress
            // 
            this.txtCustAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCustAddress.Enabled = false;
            this.txtCustAddress.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txtCustAddress.Location = new System.Drawing.Point(628, 10);
            this.txtCustAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCustAddress.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtCustAddress.Name = "txtCustAddress";
            this.txtCustAddress.ShowText = false;
            this.txtCustAddress.Size = new System.Drawing.Size(300, 43);
            this.txtCustAddress.TabIndex = 451;
            this.txtCustAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCustAddress.Watermark = "";
            // 
            // lblCustInfo
            // 
            this.lblCustInfo.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustInfo.Location = new System.Drawing.Point(7, 112);
            this.lblCustInfo.Name = "lblCustInfo";
            this.lblCustInfo.Size = new System.Drawing.Size(105, 43);
            this.lblCustInfo.TabIndex = 456;
            this.lblCustInfo.Text = "客户信息";
            this.lblCustInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustInfo.Visible = false;
            // 
            // lblSaleOrderNo
            // 
            this.lblSaleOrderNo.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lblSaleOrderNo.Location = new System.Drawing.Point(1437, 112);
            this.lblSaleOrderNo.Name = "lblSaleOrderNo";
            this.lblSaleOrderNo.Size = new System.Drawing.Size(117, 43);
            this.lblSaleOrderNo.TabIndex = 457;
            this.lblSaleOrderNo.Text = "销售订单号";
            this.lblSaleOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleOrderNo.Visible = false;
            // 
            // txtSaleOrderNo
            // 
            this.txtSaleOrderNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSaleOrderNo.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txtSaleOrderNo.Location = new System.Drawing.Point(1561, 112);
            this.txtSaleOrderNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSaleOrderNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtSaleOrderNo.Name = "txtSaleOrderNo";
            this.txtSaleOrderNo.ShowText = false;
            this.txtSaleOrderNo.Size = new System.Drawing.Size(200, 43);
            this.txtSaleOrderNo.TabIndex = 458;
            this.txtSaleOrderNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSaleOrderNo.Visible = false;
            this.txtSaleOrderNo.Watermark = "";
            // 
            // _UDI_STORE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1918, 1038);
            this.Controls.Add(this.txtSaleOrderNo);
            this.Controls.Add(this.lblSaleOrderNo);
            this.Controls.Add(this.lblCustInfo);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.btnPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.pnlCust);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblWarn);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.btnSetPort);
            this.Controls.Add(this.numScan);
            this.Controls.Add(this.S6);
            this.Controls.Add(this.btnConnectSAP);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiButton2);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiTextBox_RWD);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLine2);
            this.Controls.Add(this.uiDataGridView2);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiTextBox_SJRKSL);
            this.MinimumSize = new System.Drawing.Size(1918, 1038);
            this.Name = "_UDI_STORE";
            this.Padding = new System.Windows.Forms.Padding(0, 45, 0, 0);
            this.Text = "扫码入库";
            this.TitleFont = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleHeight = 45;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.pnlCust.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UITextBox uiTextBox_RWD;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILine uiLine2;
        private Sunny.UI.UIDataGridView uiDataGridView2;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox uiTextBox_SJRKSL;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UILabel lblCustName;
        private Sunny.UI.UISymbolButton btnConnectSAP;
        private Sunny.UI.UILabel S6;
        private Sunny.UI.UIIntegerUpDown numScan;
        private Sunny.UI.UIComboBox cbPort;
        private Sunny.UI.UISymbolButton btnSetPort;
        private Sunny.UI.UILabel lblWarn;
        private Sunny.UI.UISymbolButton btnPort;
        private Sunny.UI.UITextBox txtPort;
        private Sunny.UI.UITextBox txtIP;
        private Sunny.UI.UILabel lblType;
        private Sunny.UI.UIComboBox cbType;
        private Sunny.UI.UIPanel pnlCust;
        private Sunny.UI.UITextBox txtCustContactTel;
        private Sunny.UI.UILabel lblCustContactTel;
        private Sunny.UI.UILabel lblCustAddress;
        private Sunny.UI.UITextBox txtCustAddress;
        private Sunny.UI.UILabel lblCustInfo;
        private Sunny.UI.UIComboDataGridView cbCustName;
        private Sunny.UI.UITextBox txtCustID;
        private Sunny.UI.UILabel lblSaleOrderNo;
        private Sunny.UI.UITextBox txtSaleOrderNo;
    }
}

namespace CYVEZO.Forms
{
    partial class CK_iPad_Store_SCK_DetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiTextBox_rwd = new Sunny.UI.UITextBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox_DI = new Sunny.UI.UITextBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiSymbolButton_Export = new Sunny.UI.UISymbolButton();
            this.uiTextBox_10 = new Sunny.UI.UITextBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiTextBox_17 = new Sunny.UI.UITextBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiTextBox_11 = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiTextBox_21 = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiButton_close = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiTextBox_rwd
            // 
            this.uiTextBox_rwd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_rwd.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox_rwd.Location = new System.Drawing.Point(115, 46);
            this.uiTextBox_rwd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_rwd.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_rwd.Name = "uiTextBox_rwd";
            this.uiTextBox_rwd.ShowText = false;
            this.uiTextBox_rwd.Size = new System.Drawing.Size(311, 43);
            this.uiTextBox_rwd.TabIndex = 146;
            this.uiTextBox_rwd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_rwd.Watermark = "";
            this.uiTextBox_rwd.TextChanged += new System.EventHandler(this.uiTextBox_rwd_TextChanged);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel6.Location = new System.Drawing.Point(8, 46);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(80, 43);
            this.uiLabel6.TabIndex = 145;
            this.uiLabel6.Text = "任务单";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_DI
            // 
            this.uiTextBox_DI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_DI.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox_DI.Location = new System.Drawing.Point(497, 46);
            this.uiTextBox_DI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_DI.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_DI.Name = "uiTextBox_DI";
            this.uiTextBox_DI.ShowText = false;
            this.uiTextBox_DI.Size = new System.Drawing.Size(285, 43);
            this.uiTextBox_DI.TabIndex = 144;
            this.uiTextBox_DI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_DI.Watermark = "";
            this.uiTextBox_DI.TextChanged += new System.EventHandler(this.uiTextBox_DI_TextChanged);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel5.Location = new System.Drawing.Point(453, 46);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(37, 43);
            this.uiLabel5.TabIndex = 143;
            this.uiLabel5.Text = "DI";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiSymbolButton_Export
            // 
            this.uiSymbolButton_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton_Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton_Export.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton_Export.Location = new System.Drawing.Point(1589, 85);
            this.uiSymbolButton_Export.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton_Export.Name = "uiSymbolButton_Export";
            this.uiSymbolButton_Export.Size = new System.Drawing.Size(138, 45);
            this.uiSymbolButton_Export.Symbol = 261773;
            this.uiSymbolButton_Export.TabIndex = 142;
            this.uiSymbolButton_Export.Text = "导出";
            this.uiSymbolButton_Export.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton_Export.Click += new System.EventHandler(this.uiSymbolButton_Export_Click);
            // 
            // uiTextBox_10
            // 
            this.uiTextBox_10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_10.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox_10.Location = new System.Drawing.Point(879, 46);
            this.uiTextBox_10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_10.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_10.Name = "uiTextBox_10";
            this.uiTextBox_10.ShowText = false;
            this.uiTextBox_10.Size = new System.Drawing.Size(241, 43);
            this.uiTextBox_10.TabIndex = 141;
            this.uiTextBox_10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_10.Watermark = "";
            this.uiTextBox_10.TextChanged += new System.EventHandler(this.uiTextBox_10_TextChanged);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel4.Location = new System.Drawing.Point(809, 46);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(63, 43);
            this.uiLabel4.TabIndex = 140;
            this.uiLabel4.Text = "批号";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_17
            // 
            this.uiTextBox_17.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_17.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox_17.Location = new System.Drawing.Point(497, 103);
            this.uiTextBox_17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_17.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_17.Name = "uiTextBox_17";
            this.uiTextBox_17.ShowText = false;
            this.uiTextBox_17.Size = new System.Drawing.Size(227, 43);
            this.uiTextBox_17.TabIndex = 139;
            this.uiTextBox_17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_17.Watermark = "";
            this.uiTextBox_17.TextChanged += new System.EventHandler(this.uiTextBox_17_TextChanged);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel3.Location = new System.Drawing.Point(392, 103);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(98, 43);
            this.uiLabel3.TabIndex = 138;
            this.uiLabel3.Text = "有效日期";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_11
            // 
            this.uiTextBox_11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_11.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox_11.Location = new System.Drawing.Point(137, 103);
            this.uiTextBox_11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_11.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_11.Name = "uiTextBox_11";
            this.uiTextBox_11.ShowText = false;
            this.uiTextBox_11.Size = new System.Drawing.Size(235, 43);
            this.uiTextBox_11.TabIndex = 137;
            this.uiTextBox_11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_11.Watermark = "";
            this.uiTextBox_11.TextChanged += new System.EventHandler(this.uiTextBox_11_TextChanged);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel2.Location = new System.Drawing.Point(8, 103);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(100, 43);
            this.uiLabel2.TabIndex = 136;
            this.uiLabel2.Text = "生产日期";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTextBox_21
            // 
            this.uiTextBox_21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_21.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox_21.Location = new System.Drawing.Point(1226, 46);
            this.uiTextBox_21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_21.Name = "uiTextBox_21";
            this.uiTextBox_21.ShowText = false;
            this.uiTextBox_21.Size = new System.Drawing.Size(208, 43);
            this.uiTextBox_21.TabIndex = 135;
            this.uiTextBox_21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_21.Watermark = "";
            this.uiTextBox_21.TextChanged += new System.EventHandler(this.uiTextBox_21_TextChanged);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel1.Location = new System.Drawing.Point(1141, 46);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(78, 43);
            this.uiLabel1.TabIndex = 134;
            this.uiLabel1.Text = "序列号";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.Location = new System.Drawing.Point(5, 159);
            this.uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.uiDataGridView1.Size = new System.Drawing.Size(1913, 285);
            this.uiDataGridView1.TabIndex = 133;
            this.uiDataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiDataGridView1_CellContentDoubleClick);
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiTextBox1.Location = new System.Drawing.Point(814, 103);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(405, 43);
            this.uiTextBox1.TabIndex = 141;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Watermark = "";
            this.uiTextBox1.TextChanged += new System.EventHandler(this.uiTextBox1_TextChanged);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.uiLabel7.Location = new System.Drawing.Point(738, 103);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(61, 43);
            this.uiLabel7.TabIndex = 140;
            this.uiLabel7.Text = "备注";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiButton_close
            // 
            this.uiButton_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton_close.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_close.Location = new System.Drawing.Point(1742, 85);
            this.uiButton_close.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton_close.Name = "uiButton_close";
            this.uiButton_close.Size = new System.Drawing.Size(138, 45);
            this.uiButton_close.TabIndex = 147;
            this.uiButton_close.Text = "关闭";
            this.uiButton_close.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_close.Click += new System.EventHandler(this.uiButton_close_Click);
            // 
            // CK_iPad_Store_SCK_DetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1920, 450);
            this.Controls.Add(this.uiButton_close);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiTextBox_rwd);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiTextBox_DI);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiSymbolButton_Export);
            this.Controls.Add(this.uiTextBox_10);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiTextBox_17);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiTextBox_11);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiTextBox_21);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiDataGridView1);
            this.Name = "CK_iPad_Store_SCK_DetailForm";
            this.Text = "库存记录";
            this.TitleFont = new System.Drawing.Font("微软雅黑", 24F);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UITextBox uiTextBox_rwd;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox uiTextBox_DI;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UISymbolButton uiSymbolButton_Export;
        private Sunny.UI.UITextBox uiTextBox_10;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UITextBox uiTextBox_17;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox uiTextBox_11;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox uiTextBox_21;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UIButton uiButton_close;
    }
}

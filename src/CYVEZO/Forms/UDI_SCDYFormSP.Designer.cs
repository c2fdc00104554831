using Sunny.UI;


namespace CYVEZO.Forms
{
    partial class UDI_SCDYFormSP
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiTextBox_ZXXSDYCPBS = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiComboDataGridView1 = new Sunny.UI.UIComboDataGridView();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiDatePicker1 = new Sunny.UI.UIDatePicker();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiDatePicker2 = new Sunny.UI.UIDatePicker();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiIntegerUpDown2 = new Sunny.UI.UIIntegerUpDown();
            this.uiIntegerUpDown3 = new Sunny.UI.UIIntegerUpDown();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.uiComboDataGridView2 = new Sunny.UI.UIComboDataGridView();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiIntegerUpDown1 = new Sunny.UI.UIIntegerUpDown();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton5 = new Sunny.UI.UISymbolButton();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.uiSymbolButton6 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton7 = new Sunny.UI.UISymbolButton();
            this.uiCheckBox1 = new Sunny.UI.UICheckBox();
            this.uiSymbolButton8 = new Sunny.UI.UISymbolButton();
            this.uiCheckBox2 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox3 = new Sunny.UI.UIRadioButton();
            this.uiSymbolButton9 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton10 = new Sunny.UI.UISymbolButton();
            this.txtStartPos = new Sunny.UI.UITextBox();
            this.txtEndPos = new Sunny.UI.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location= new System.Drawing.Point(3, 40);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(121, 29);
            this.uiLabel5.TabIndex = 44;
            this.uiLabel5.Text = "UDI码生成单号";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_ZXXSDYCPBS
            // 
            this.uiTextBox_ZXXSDYCPBS.BackColor = System.Drawing.Color.White;
            this.uiTextBox_ZXXSDYCPBS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_ZXXSDYCPBS.Enabled = false;
            this.uiTextBox_ZXXSDYCPBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_ZXXSDYCPBS.Location= new System.Drawing.Point(131, 40);
            this.uiTextBox_ZXXSDYCPBS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_ZXXSDYCPBS.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_ZXXSDYCPBS.Name = "uiTextBox_ZXXSDYCPBS";
            this.uiTextBox_ZXXSDYCPBS.ShowText = false;
            this.uiTextBox_ZXXSDYCPBS.Size= new System.Drawing.Size(262, 29);
            this.uiTextBox_ZXXSDYCPBS.TabIndex = 43;
            this.uiTextBox_ZXXSDYCPBS.TagString = "";
            this.uiTextBox_ZXXSDYCPBS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_ZXXSDYCPBS.Watermark = "";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location= new System.Drawing.Point(3, 79);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(121, 29);
            this.uiLabel1.TabIndex = 45;
            this.uiLabel1.Text = "DI";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboDataGridView1
            // 
            this.uiComboDataGridView1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView1.Enabled = false;
            this.uiComboDataGridView1.FillColor = System.Drawing.Color.White;
            this.uiComboDataGridView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboDataGridView1.Location= new System.Drawing.Point(131, 79);
            this.uiComboDataGridView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboDataGridView1.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboDataGridView1.Name = "uiComboDataGridView1";
            this.uiComboDataGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboDataGridView1.Size= new System.Drawing.Size(262, 29);
            this.uiComboDataGridView1.TabIndex = 46;
            this.uiComboDataGridView1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboDataGridView1.Watermark = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location= new System.Drawing.Point(400, 79);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(121, 29);
            this.uiLabel2.TabIndex = 47;
            this.uiLabel2.Text = "生产日期";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiDatePicker1
            // 
            this.uiDatePicker1.Enabled = false;
            this.uiDatePicker1.FillColor = System.Drawing.Color.White;
            this.uiDatePicker1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDatePicker1.Location= new System.Drawing.Point(528, 79);
            this.uiDatePicker1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatePicker1.MaxLength = 10;
            this.uiDatePicker1.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatePicker1.Name = "uiDatePicker1";
            this.uiDatePicker1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatePicker1.Size= new System.Drawing.Size(262, 29);
            this.uiDatePicker1.SymbolDropDown = 61555;
            this.uiDatePicker1.SymbolNormal = 61555;
            this.uiDatePicker1.TabIndex = 48;
            this.uiDatePicker1.Text = "2023-09-04";
            this.uiDatePicker1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatePicker1.Value = new System.DateTime(2023, 9, 4, 20, 22, 10, 384);
            this.uiDatePicker1.Watermark = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location= new System.Drawing.Point(797, 79);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(121, 29);
            this.uiLabel3.TabIndex = 49;
            this.uiLabel3.Text = "失效日期";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiDatePicker2
            // 
            this.uiDatePicker2.Enabled = false;
            this.uiDatePicker2.FillColor = System.Drawing.Color.White;
            this.uiDatePicker2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiDatePicker2.Location= new System.Drawing.Point(925, 79);
            this.uiDatePicker2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatePicker2.MaxLength = 10;
            this.uiDatePicker2.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatePicker2.Name = "uiDatePicker2";
            this.uiDatePicker2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatePicker2.Size= new System.Drawing.Size(262, 29);
            this.uiDatePicker2.SymbolDropDown = 61555;
            this.uiDatePicker2.SymbolNormal = 61555;
            this.uiDatePicker2.TabIndex = 49;
            this.uiDatePicker2.Text = "2023-09-04";
            this.uiDatePicker2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatePicker2.Value = new System.DateTime(2023, 9, 4, 20, 22, 10, 384);
            this.uiDatePicker2.Watermark = "";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location= new System.Drawing.Point(3, 118);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(121, 29);
            this.uiLabel6.TabIndex = 52;
            this.uiLabel6.Text = "生产批次";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.BackColor = System.Drawing.Color.White;
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Enabled = false;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location= new System.Drawing.Point(131, 118);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size= new System.Drawing.Size(262, 29);
            this.uiTextBox1.TabIndex = 44;
            this.uiTextBox1.TagString = "";
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Watermark = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location= new System.Drawing.Point(400, 118);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(121, 29);
            this.uiLabel7.TabIndex = 53;
            this.uiLabel7.Text = "序列号位数";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiIntegerUpDown2
            // 
            this.uiIntegerUpDown2.Enabled = false;
            this.uiIntegerUpDown2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiIntegerUpDown2.Location= new System.Drawing.Point(528, 118);
            this.uiIntegerUpDown2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiIntegerUpDown2.MinimumSize = new System.Drawing.Size(100, 0);
            this.uiIntegerUpDown2.Name = "uiIntegerUpDown2";
            this.uiIntegerUpDown2.ShowText = false;
            this.uiIntegerUpDown2.Size= new System.Drawing.Size(262, 29);
            this.uiIntegerUpDown2.TabIndex = 51;
            this.uiIntegerUpDown2.Text = null;
            this.uiIntegerUpDown2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiIntegerUpDown3
            // 
            this.uiIntegerUpDown3.Enabled = false;
            this.uiIntegerUpDown3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiIntegerUpDown3.Location= new System.Drawing.Point(927, 118);
            this.uiIntegerUpDown3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiIntegerUpDown3.MinimumSize = new System.Drawing.Size(100, 0);
            this.uiIntegerUpDown3.Name = "uiIntegerUpDown3";
            this.uiIntegerUpDown3.ShowText = false;
            this.uiIntegerUpDown3.Size= new System.Drawing.Size(262, 29);
            this.uiIntegerUpDown3.TabIndex = 54;
            this.uiIntegerUpDown3.Text = null;
            this.uiIntegerUpDown3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.Location= new System.Drawing.Point(799, 118);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(121, 29);
            this.uiLabel8.TabIndex = 55;
            this.uiLabel8.Text = "UDI码数量";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location= new System.Drawing.Point(1245, 648);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(100, 29);
            this.uiSymbolButton3.Symbol = 361487;
            this.uiSymbolButton3.TabIndex = 96;
            this.uiSymbolButton3.Text = "打印选中";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiSymbolButton2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiSymbolButton2.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.uiSymbolButton2.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton2.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location= new System.Drawing.Point(1351, 648);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiSymbolButton2.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.uiSymbolButton2.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton2.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton2.Size = new System.Drawing.Size(103, 29);
            this.uiSymbolButton2.Style = Sunny.UI.UIStyle.Orange;
            this.uiSymbolButton2.StyleCustomMode = true;
            this.uiSymbolButton2.Symbol = 361487;
            this.uiSymbolButton2.TabIndex = 95;
            this.uiSymbolButton2.Text = "打印所有";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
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
            this.uiDataGridView1.Location= new System.Drawing.Point(3, 155);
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
            this.uiDataGridView1.RowTemplate.Height = 23;
            this.uiDataGridView1.ScrollBarRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.Size= new System.Drawing.Size(1449, 487);
            this.uiDataGridView1.TabIndex = 97;
            // 
            // uiComboDataGridView2
            // 
            this.uiComboDataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiComboDataGridView2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView2.FillColor = System.Drawing.Color.White;
            this.uiComboDataGridView2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboDataGridView2.Location= new System.Drawing.Point(131, 648);
            this.uiComboDataGridView2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboDataGridView2.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboDataGridView2.Name = "uiComboDataGridView2";
            this.uiComboDataGridView2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboDataGridView2.Size= new System.Drawing.Size(262, 29);
            this.uiComboDataGridView2.TabIndex = 99;
            this.uiComboDataGridView2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboDataGridView2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.uiComboDataGridView2_ValueChanged);
            this.uiComboDataGridView2.Watermark = "";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location= new System.Drawing.Point(3, 648);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(121, 29);
            this.uiLabel4.TabIndex = 98;
            this.uiLabel4.Text = "打印模板选择";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiLabel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel9.Location= new System.Drawing.Point(400, 648);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(74, 29);
            this.uiLabel9.TabIndex = 100;
            this.uiLabel9.Text = "打印份数";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiIntegerUpDown1
            // 
            this.uiIntegerUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiIntegerUpDown1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiIntegerUpDown1.Location= new System.Drawing.Point(481, 648);
            this.uiIntegerUpDown1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiIntegerUpDown1.Maximum = 32767;
            this.uiIntegerUpDown1.Minimum = 1;
            this.uiIntegerUpDown1.MinimumSize = new System.Drawing.Size(100, 0);
            this.uiIntegerUpDown1.Name = "uiIntegerUpDown1";
            this.uiIntegerUpDown1.ShowText = false;
            this.uiIntegerUpDown1.Size= new System.Drawing.Size(113, 29);
            this.uiIntegerUpDown1.TabIndex = 52;
            this.uiIntegerUpDown1.Text = null;
            this.uiIntegerUpDown1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiIntegerUpDown1.Value = 1;

            this.uiSymbolButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location= new System.Drawing.Point(1030, 648);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(100, 29);
            this.uiSymbolButton1.Symbol = 361487;
            this.uiSymbolButton1.TabIndex = 101;
            this.uiSymbolButton1.Text = "预览选中";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton4
            // 
            this.uiSymbolButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiSymbolButton4.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiSymbolButton4.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.uiSymbolButton4.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton4.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Location= new System.Drawing.Point(1136, 648);
            this.uiSymbolButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton4.Name = "uiSymbolButton4";
            this.uiSymbolButton4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiSymbolButton4.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.uiSymbolButton4.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton4.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.uiSymbolButton4.Size = new System.Drawing.Size(103, 29);
            this.uiSymbolButton4.Style = Sunny.UI.UIStyle.Orange;
            this.uiSymbolButton4.StyleCustomMode = true;
            this.uiSymbolButton4.Symbol = 361487;
            this.uiSymbolButton4.TabIndex = 102;
            this.uiSymbolButton4.Text = "预览所有";
            this.uiSymbolButton4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Click += new System.EventHandler(this.uiSymbolButton4_Click);
            // 
            // uiSymbolButton5
            // 
            this.uiSymbolButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Location = new System.Drawing.Point(818, 648);
            this.uiSymbolButton5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton5.Name = "uiSymbolButton5";
            this.uiSymbolButton5.Size = new System.Drawing.Size(100, 29);
            this.uiSymbolButton5.Symbol = 361487;
            this.uiSymbolButton5.TabIndex = 103;
            this.uiSymbolButton5.Text = "保存图片";
            this.uiSymbolButton5.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Visible = false;
            this.uiSymbolButton5.Click += new System.EventHandler(this.uiSymbolButton5_Click);
            // 
            // uiSymbolButton6
            // 
            this.uiSymbolButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSymbolButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton6.Location= new System.Drawing.Point(924, 648);
            this.uiSymbolButton6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton6.Name = "uiSymbolButton6";
            this.uiSymbolButton6.Size = new System.Drawing.Size(100, 29);
            this.uiSymbolButton6.Symbol = 361487;
            this.uiSymbolButton6.TabIndex = 104;
            this.uiSymbolButton6.Text = "喷码预览";
            this.uiSymbolButton6.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton6.Click += new System.EventHandler(this.uiSymbolButton6_Click);
            // 
            // uiSymbolButton7
            // 
            this.uiSymbolButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton7.Location= new System.Drawing.Point(404, 40);
            this.uiSymbolButton7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton7.Name = "uiSymbolButton7";
            this.uiSymbolButton7.Size = new System.Drawing.Size(117, 29);
            this.uiSymbolButton7.Symbol = 261891;
            this.uiSymbolButton7.TabIndex = 106;
            this.uiSymbolButton7.Text = "导出Excel";
            this.uiSymbolButton7.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton7.Click += new System.EventHandler(this.uiSymbolButton7_Click);

            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox1.Font= new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBox1.Location= new System.Drawing.Point(601, 648);
            this.uiCheckBox1.MinimumSize= new System.Drawing.Size(1, 1);
            this.uiCheckBox1.Name= "uiCheckBox1";
            this.uiCheckBox1.Padding= new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox1.Size= new System.Drawing.Size(211, 29);
            this.uiCheckBox1.TabIndex= 107;
            this.uiCheckBox1.Text= "打印旋转";
            this.uiCheckBox1.CheckedChanged += new System.EventHandler(this.uiCheckBox1_CheckedChanged);

            this.uiSymbolButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Location= new System.Drawing.Point(528, 40);
            this.uiSymbolButton8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton8.Name = "uiSymbolButton8";
            this.uiSymbolButton8.Size = new System.Drawing.Size(117, 29);
            this.uiSymbolButton8.Symbol = 261788;
            this.uiSymbolButton8.TabIndex = 108;
            this.uiSymbolButton8.Text = "导出TXT";
            this.uiSymbolButton8.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Click += new System.EventHandler(this.uiSymbolButton8_Click);
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBox2.Location= new System.Drawing.Point(713, 648);
            this.uiCheckBox2.MinimumSize= new System.Drawing.Size(1, 1);
            this.uiCheckBox2.Name= "uiCheckBox2";
            this.uiCheckBox2.Padding= new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox2.Size= new System.Drawing.Size(135, 29);
            this.uiCheckBox2.TabIndex= 111;
            this.uiCheckBox2.Text= "抽检";
            this.uiCheckBox2.CheckedChanged += new System.EventHandler(this.uiCheckBox2_CheckedChanged);

            this.uiCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCheckBox3.Location= new System.Drawing.Point(776, 648);
            this.uiCheckBox3.MinimumSize= new System.Drawing.Size(1, 1);
            this.uiCheckBox3.Name= "uiCheckBox3";
            this.uiCheckBox3.Padding= new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox3.Size= new System.Drawing.Size(109, 29);
            this.uiCheckBox3.TabIndex= 112;
            this.uiCheckBox3.Text= "全检";
            this.uiCheckBox3.CheckedChanged += new System.EventHandler(this.uiCheckBox3_CheckedChanged);

            this.uiSymbolButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton9.Location= new System.Drawing.Point(651, 40);
            this.uiSymbolButton9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton9.Name = "uiSymbolButton9";
            this.uiSymbolButton9.Size = new System.Drawing.Size(117, 29);
            this.uiSymbolButton9.Symbol = 261891;
            this.uiSymbolButton9.TabIndex = 113;
            this.uiSymbolButton9.Text = "导出喷码A";
            this.uiSymbolButton9.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton9.Click += new System.EventHandler(this.uiSymbolButton9_Click);
            // 
            // uiSymbolButton10
            // 
            this.uiSymbolButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton10.Location= new System.Drawing.Point(1351, 119);
            this.uiSymbolButton10.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton10.Name = "uiSymbolButton10";
            this.uiSymbolButton10.Size = new System.Drawing.Size(80, 30);
            this.uiSymbolButton10.TabIndex = 114;
            this.uiSymbolButton10.Text = "选取";
            this.uiSymbolButton10.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton10.Click += new System.EventHandler(this.uiSymbolButton10_Click);

            // 
            // txtStartPos
            // 
            this.txtStartPos.BackColor = System.Drawing.Color.White;
            this.txtStartPos.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStartPos.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartPos.Location= new System.Drawing.Point(1256, 79);
            this.txtStartPos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStartPos.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtStartPos.Name = "txtStartPos";
            this.txtStartPos.ShowText = false;
            this.txtStartPos.Size= new System.Drawing.Size(80, 30);
            this.txtStartPos.TabIndex = 115;
            this.txtStartPos.TagString = "";
            this.txtStartPos.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStartPos.Watermark = "开始序号";
            this.txtStartPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartPos_KeyPress);
            // 
            // txtEndPos
            // 
            this.txtEndPos.BackColor = System.Drawing.Color.White;
            this.txtEndPos.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEndPos.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndPos.Location= new System.Drawing.Point(1256, 119);
            this.txtEndPos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEndPos.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtEndPos.Name = "txtEndPos";
            this.txtEndPos.ShowText = false;
            this.txtEndPos.Size= new System.Drawing.Size(80, 30);
            this.txtEndPos.TabIndex = 116;
            this.txtEndPos.TagString = "";
            this.txtEndPos.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtEndPos.Watermark = "结束序号";
            this.txtEndPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndPos_KeyPress);

            // 
            // UDI_SCDYFormSP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize= new System.Drawing.Size(1457, 680);
            this.Controls.Add(this.txtEndPos);
            this.Controls.Add(this.txtStartPos);
            this.Controls.Add(this.uiSymbolButton10);
            this.Controls.Add(this.uiSymbolButton9);
            this.Controls.Add(this.uiCheckBox3);
            this.Controls.Add(this.uiCheckBox2);
            this.Controls.Add(this.uiSymbolButton8);
            this.Controls.Add(this.uiCheckBox1);
            this.Controls.Add(this.uiSymbolButton7);
            this.Controls.Add(this.uiSymbolButton6);
            this.Controls.Add(this.uiSymbolButton5);
            this.Controls.Add(this.uiSymbolButton4);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.uiIntegerUpDown1);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiComboDataGridView2);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiIntegerUpDown3);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiIntegerUpDown2);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiDatePicker2);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiDatePicker1);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiComboDataGridView1);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiTextBox_ZXXSDYCPBS);
            this.Name = "UDI_SCDYFormSP";
            this.Text = "UDI码打印";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UILabel uiLabel5;
        private UITextBox uiTextBox_ZXXSDYCPBS;
        private UILabel uiLabel1;
        private UIComboDataGridView uiComboDataGridView1;
        private UILabel uiLabel2;
        private UIDatePicker uiDatePicker1;
        private UILabel uiLabel3;
        private UIDatePicker uiDatePicker2;
        private UILabel uiLabel6;
        private UITextBox uiTextBox1;
        private UILabel uiLabel7;
        private UIIntegerUpDown uiIntegerUpDown2;
        private UIIntegerUpDown uiIntegerUpDown3;
        private UILabel uiLabel8;
        private UISymbolButton uiSymbolButton3;
        private UISymbolButton uiSymbolButton2;
        private UIDataGridView uiDataGridView1;
        private UIComboDataGridView uiComboDataGridView2;
        private UILabel uiLabel4;
        private UILabel uiLabel9;
        private UIIntegerUpDown uiIntegerUpDown1;
        private UISymbolButton uiSymbolButton1;
        private UISymbolButton uiSymbolButton4;
        private UISymbolButton uiSymbolButton5;
        private System.IO.Ports.SerialPort serialPort1;
        private UISymbolButton uiSymbolButton6;
        private UISymbolButton uiSymbolButton7;
        private UICheckBox uiCheckBox1;
        private UISymbolButton uiSymbolButton8;
        private UIRadioButton uiCheckBox2;
        private UIRadioButton uiCheckBox3;
        private UISymbolButton uiSymbolButton9;
        private UISymbolButton uiSymbolButton10;
        private UITextBox txtStartPos;
        private UITextBox txtEndPos;
    }
}

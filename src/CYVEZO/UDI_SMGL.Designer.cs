namespace CYVEZO
{
    partial class UDI_SMGL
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
            this.components = new System.ComponentModel.Container();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopy = new Sunny.UI.UIButton();
            this.cbPort = new Sunny.UI.UIComboBox();
            this.btnSetPort = new Sunny.UI.UISymbolButton();
            this.uiComboBox_PortName = new Sunny.UI.UIComboBox();
            this.cb222 = new Sunny.UI.UICheckBox();
            this.btnAutoBindPrint = new Sunny.UI.UIButton();
            this.btnViewBindHis = new Sunny.UI.UIButton();
            this.btnSplitPackRelation = new Sunny.UI.UIButton();
            this.btnExportPackRelation = new Sunny.UI.UIButton();
            this.btnokok = new Sunny.UI.UIButton();
            this.btnok = new Sunny.UI.UIButton();
            this.txtshuliang = new Sunny.UI.UIIntegerUpDown();
            this.txtzsf = new Sunny.UI.UIIntegerUpDown();
            this.txtdengji = new Sunny.UI.UIIntegerUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lblshow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.TextBox3 = new Sunny.UI.UITextBox();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.treeView1 = new Sunny.UI.UITreeView();
            this.splitter = new System.Windows.Forms.Splitter();
            this.listBox1 = new Sunny.UI.UITreeView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Label36.Location = new System.Drawing.Point(10, 24);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(74, 21);
            this.Label36.TabIndex = 79;
            this.Label36.Text = "当前扫描";
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label37.Location = new System.Drawing.Point(428, 24);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(74, 21);
            this.Label37.TabIndex = 74;
            this.Label37.Text = "包装数量";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.cbPort);
            this.panel1.Controls.Add(this.btnSetPort);
            this.panel1.Controls.Add(this.uiComboBox_PortName);
            this.panel1.Controls.Add(this.cb222);
            this.panel1.Controls.Add(this.btnAutoBindPrint);
            this.panel1.Controls.Add(this.btnViewBindHis);
            this.panel1.Controls.Add(this.btnSplitPackRelation);
            this.panel1.Controls.Add(this.btnExportPackRelation);
            this.panel1.Controls.Add(this.btnokok);
            this.panel1.Controls.Add(this.btnok);
            this.panel1.Controls.Add(this.txtshuliang);
            this.panel1.Controls.Add(this.txtzsf);
            this.panel1.Controls.Add(this.txtdengji);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblshow);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Label37);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1364, 86);
            this.panel1.TabIndex = 81;
            // 
            // btnCopy
            // 
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCopy.Location = new System.Drawing.Point(1220, 54);
            this.btnCopy.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(120, 29);
            this.btnCopy.TabIndex = 374;
            this.btnCopy.Text = "同步数据库";
            this.btnCopy.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cbPort
            // 
            this.cbPort.DataSource = null;
            this.cbPort.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbPort.FillColor = System.Drawing.Color.White;
            this.cbPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPort.Location = new System.Drawing.Point(645, 54);
            this.cbPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPort.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbPort.Name = "cbPort";
            this.cbPort.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbPort.Size = new System.Drawing.Size(130, 30);
            this.cbPort.TabIndex = 373;
            this.cbPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPort.Watermark = "";
            // 
            // btnSetPort
            // 
            this.btnSetPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPort.Location = new System.Drawing.Point(782, 54);
            this.btnSetPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetPort.Name = "btnSetPort";
            this.btnSetPort.Size = new System.Drawing.Size(130, 30);
            this.btnSetPort.Symbol = 61459;
            this.btnSetPort.TabIndex = 372;
            this.btnSetPort.Text = "设置专用端口";
            this.btnSetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPort.Click += new System.EventHandler(this.btnSetPort_Click);
            // 
            // uiComboBox_PortName
            // 
            this.uiComboBox_PortName.DataSource = null;
            this.uiComboBox_PortName.FillColor = System.Drawing.Color.White;
            this.uiComboBox_PortName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox_PortName.Location = new System.Drawing.Point(1070, 55);
            this.uiComboBox_PortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox_PortName.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox_PortName.Name = "uiComboBox_PortName";
            this.uiComboBox_PortName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox_PortName.Size = new System.Drawing.Size(120, 29);
            this.uiComboBox_PortName.TabIndex = 189;
            this.uiComboBox_PortName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox_PortName.Watermark = "临时COM口";
            this.uiComboBox_PortName.SelectedIndexChanged += new System.EventHandler(this.uiComboBox_PortName_SelectedIndexChanged);
            // 
            // cb222
            // 
            this.cb222.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb222.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb222.Location = new System.Drawing.Point(519, 55);
            this.cb222.MinimumSize = new System.Drawing.Size(1, 1);
            this.cb222.Name = "cb222";
            this.cb222.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cb222.Size = new System.Drawing.Size(106, 25);
            this.cb222.TabIndex = 90;
            this.cb222.Text = "二级码优先";
            // 
            // btnAutoBindPrint
            // 
            this.btnAutoBindPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoBindPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAutoBindPrint.Location = new System.Drawing.Point(920, 55);
            this.btnAutoBindPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAutoBindPrint.Name = "btnAutoBindPrint";
            this.btnAutoBindPrint.Size = new System.Drawing.Size(120, 29);
            this.btnAutoBindPrint.TabIndex = 89;
            this.btnAutoBindPrint.Text = "包装关联打印";
            this.btnAutoBindPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAutoBindPrint.Click += new System.EventHandler(this.btnAutoBindPrint_Click);
            // 
            // btnViewBindHis
            // 
            this.btnViewBindHis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewBindHis.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnViewBindHis.Location = new System.Drawing.Point(1220, 20);
            this.btnViewBindHis.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnViewBindHis.Name = "btnViewBindHis";
            this.btnViewBindHis.Size = new System.Drawing.Size(120, 29);
            this.btnViewBindHis.TabIndex = 88;
            this.btnViewBindHis.Text = "查询历史关联";
            this.btnViewBindHis.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnViewBindHis.Click += new System.EventHandler(this.btnViewBindHis_Click);
            // 
            // btnSplitPackRelation
            // 
            this.btnSplitPackRelation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSplitPackRelation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSplitPackRelation.Location = new System.Drawing.Point(1070, 20);
            this.btnSplitPackRelation.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSplitPackRelation.Name = "btnSplitPackRelation";
            this.btnSplitPackRelation.Size = new System.Drawing.Size(120, 29);
            this.btnSplitPackRelation.TabIndex = 87;
            this.btnSplitPackRelation.Text = "解除包装关系";
            this.btnSplitPackRelation.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSplitPackRelation.Click += new System.EventHandler(this.btnSplitPackRelation_Click);
            // 
            // btnExportPackRelation
            // 
            this.btnExportPackRelation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportPackRelation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExportPackRelation.Location = new System.Drawing.Point(920, 20);
            this.btnExportPackRelation.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExportPackRelation.Name = "btnExportPackRelation";
            this.btnExportPackRelation.Size = new System.Drawing.Size(120, 29);
            this.btnExportPackRelation.TabIndex = 86;
            this.btnExportPackRelation.Text = "导出包装关系";
            this.btnExportPackRelation.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExportPackRelation.Click += new System.EventHandler(this.btnExportPackRelation_Click);
            // 
            // btnokok
            // 
            this.btnokok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnokok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnokok.Location = new System.Drawing.Point(724, 20);
            this.btnokok.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnokok.Name = "btnokok";
            this.btnokok.Size = new System.Drawing.Size(96, 29);
            this.btnokok.TabIndex = 85;
            this.btnokok.Text = "确定等级";
            this.btnokok.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnokok.Click += new System.EventHandler(this.btnokok_Click);
            // 
            // btnok
            // 
            this.btnok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnok.Location = new System.Drawing.Point(645, 20);
            this.btnok.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(62, 29);
            this.btnok.TabIndex = 85;
            this.btnok.Text = "确定";
            this.btnok.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // txtshuliang
            // 
            this.txtshuliang.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtshuliang.Location = new System.Drawing.Point(509, 20);
            this.txtshuliang.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtshuliang.Maximum = 100000;
            this.txtshuliang.Minimum = 0;
            this.txtshuliang.MinimumSize = new System.Drawing.Size(100, 0);
            this.txtshuliang.Name = "txtshuliang";
            this.txtshuliang.ShowText = false;
            this.txtshuliang.Size = new System.Drawing.Size(116, 29);
            this.txtshuliang.TabIndex = 84;
            this.txtshuliang.Text = null;
            this.txtshuliang.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtzsf
            // 
            this.txtzsf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtzsf.Location = new System.Drawing.Point(305, 20);
            this.txtzsf.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtzsf.Maximum = 100000;
            this.txtzsf.Minimum = 0;
            this.txtzsf.MinimumSize = new System.Drawing.Size(100, 0);
            this.txtzsf.Name = "txtzsf";
            this.txtzsf.ShowText = false;
            this.txtzsf.Size = new System.Drawing.Size(116, 29);
            this.txtzsf.TabIndex = 84;
            this.txtzsf.Text = null;
            this.txtzsf.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtdengji
            // 
            this.txtdengji.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtdengji.Location = new System.Drawing.Point(85, 20);
            this.txtdengji.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtdengji.Maximum = 100000;
            this.txtdengji.Minimum = 0;
            this.txtdengji.MinimumSize = new System.Drawing.Size(100, 0);
            this.txtdengji.Name = "txtdengji";
            this.txtdengji.ShowText = false;
            this.txtdengji.Size = new System.Drawing.Size(116, 29);
            this.txtdengji.TabIndex = 83;
            this.txtdengji.Text = null;
            this.txtdengji.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(208, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.label2.TabIndex = 81;
            this.label2.Text = "包装指示符";
            // 
            // lblshow
            // 
            this.lblshow.AutoSize = true;
            this.lblshow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblshow.Location = new System.Drawing.Point(10, 56);
            this.lblshow.Name = "lblshow";
            this.lblshow.Size = new System.Drawing.Size(92, 21);
            this.lblshow.TabIndex = 78;
            this.lblshow.Text = "等级SHOW";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 76;
            this.label1.Text = "包装等级";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uiButton2);
            this.panel2.Controls.Add(this.uiButton1);
            this.panel2.Controls.Add(this.TextBox3);
            this.panel2.Controls.Add(this.Label36);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 597);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1364, 67);
            this.panel2.TabIndex = 82;
            // 
            // uiButton2
            // 
            this.uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Location = new System.Drawing.Point(934, 20);
            this.uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(96, 29);
            this.uiButton2.TabIndex = 87;
            this.uiButton2.Text = "关联导出";
            this.uiButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Location = new System.Drawing.Point(832, 20);
            this.uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(96, 29);
            this.uiButton1.TabIndex = 86;
            this.uiButton1.Text = "关联查询";
            this.uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // TextBox3
            // 
            this.TextBox3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox3.Location = new System.Drawing.Point(91, 20);
            this.TextBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TextBox3.MinimumSize = new System.Drawing.Size(1, 16);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ShowText = false;
            this.TextBox3.Size = new System.Drawing.Size(729, 29);
            this.TextBox3.TabIndex = 80;
            this.TextBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextBox3.Watermark = "";
            this.TextBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox3_KeyDown);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.treeView1);
            this.uiGroupBox1.Controls.Add(this.splitter);
            this.uiGroupBox1.Controls.Add(this.listBox1);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 86);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(1364, 511);
            this.uiGroupBox1.TabIndex = 83;
            this.uiGroupBox1.Text = "关联列表";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FillColor = System.Drawing.Color.White;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.treeView1.Location = new System.Drawing.Point(0, 32);
            this.treeView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.treeView1.MinimumSize = new System.Drawing.Size(1, 1);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowText = false;
            this.treeView1.Size = new System.Drawing.Size(697, 479);
            this.treeView1.TabIndex = 0;
            this.treeView1.Text = "uiTreeView1";
            this.treeView1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter.Location = new System.Drawing.Point(697, 32);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 479);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.listBox1.FillColor = System.Drawing.Color.White;
            this.listBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.listBox1.Location = new System.Drawing.Point(700, 32);
            this.listBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.listBox1.Name = "listBox1";
            this.listBox1.ShowText = false;
            this.listBox1.Size = new System.Drawing.Size(664, 479);
            this.listBox1.TabIndex = 4;
            this.listBox1.Text = null;
            this.listBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.listBox1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.listBox1_NodeMouseClick);
            // 
            // UDI_SMGL
            // 
            this.ClientSize = new System.Drawing.Size(1364, 664);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UDI_SMGL";
            this.Text = "包装关联";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 1364, 664);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.pd_packing_FormClosed);
            this.Load += new System.EventHandler(this.pd_packing_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label37;
        internal System.IO.Ports.SerialPort SerialPort1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblshow;
        internal System.Windows.Forms.Label label2;
        private Sunny.UI.UIIntegerUpDown txtdengji;
        private Sunny.UI.UIButton btnokok;
        private Sunny.UI.UIButton btnok;
        private Sunny.UI.UIIntegerUpDown txtshuliang;
        private Sunny.UI.UIIntegerUpDown txtzsf;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UITextBox TextBox3;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UITreeView listBox1;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIButton btnExportPackRelation;
        private Sunny.UI.UIButton btnSplitPackRelation;
        private Sunny.UI.UIButton btnViewBindHis;
        private Sunny.UI.UIButton btnAutoBindPrint;
        private Sunny.UI.UICheckBox cb222;
        private Sunny.UI.UIComboBox uiComboBox_PortName;
        private Sunny.UI.UITreeView treeView1;
        private System.Windows.Forms.Splitter splitter;
        private Sunny.UI.UIComboBox cbPort;
        private Sunny.UI.UISymbolButton btnSetPort;
        private Sunny.UI.UIButton btnCopy;
    }
}

/*
 * Builds a production dashboard form with four number tiles, a bar chart of planned against
 * produced quantities for five weekdays, a doughnut chart of the planned quantities, and a grid of
 * 200 generated work-order rows. InitializeComponent creates and lays out every control and
 * attaches the Load handler. The handler then fills both charts and the grid from hard-coded
 * values. The doughnut is built from the bar chart's first series and its X-axis labels, so those
 * must be filled before it.
 */
using Sunny.UI;
using System.ComponentModel;

namespace 展会看板.pages
{
    public class page3 : Sunny.UI.UIForm
    {
        /// <summary>
        /// Null until the Load handler runs, which is the only place it is set.
        /// </summary>
        private UIBarOption? option;
        /// <summary>
        /// Set only in the Load handler, and filled from the bar option's planned series rather
        /// than from separate data.
        /// </summary>
        private UIDoughnutOption? doughnutOption;

        /// <summary>
        /// InitializeComponent must run here so the controls exist and the Load handler is attached
        /// before the form is shown.
        /// </summary>
        public page3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the chart and grid already exist when this
        /// runs; renaming the method means renaming that hookup too.
        /// </summary>
        private void page1_Load(object sender, EventArgs e)
        {
            option = new UIBarOption();
            option.Title = new UITitle();
            option.Title.Text = "";
            option.Title.SubText = "";
            option.Legend = new UILegend();
            option.Legend.Orient = UIOrient.Horizontal;
            option.Legend.Top = UITopAlignment.Top;
            option.Legend.Left = UILeftAlignment.Left;

            // 添加图例
            option.Legend.AddData("计划数量");
            option.Legend.AddData("生产数量");

            // 创建系列
            UIBarSeries series1 = new UIBarSeries();
            // Values pair with the X-axis labels by position, so each series needs exactly five
            // values in Monday-to-Friday order to line up with the five weekday labels.
            series1.Name = "计划数量";
            series1.AddData(100);
            series1.AddData(120);
            series1.AddData(140);
            series1.AddData(200);
            series1.AddData(120);

            // Same five-value, weekday-order rule as series1; for Thursday the bars compare 200
            // planned with 250 produced.
            UIBarSeries series2 = new UIBarSeries();
            series2.Name = "生产数量";
            series2.AddData(100);
            series2.AddData(100);
            series2.AddData(160);
            series2.AddData(250);
            series2.AddData(150);


            // 添加数据
            option.Series.Add(series1);
            option.Series.Add(series2);

            // 设置X轴数据
            option.XAxis.Data.Add("星期一");
            option.XAxis.Data.Add("星期二");
            option.XAxis.Data.Add("星期三");
            option.XAxis.Data.Add("星期四");
            option.XAxis.Data.Add("星期五");

            // 工具提示
            option.ToolTip.Visible = true;
            // 坐标轴自适应
            option.YAxis.Scale = true;

            option.XAxis.Name = "日期";
            option.YAxis.Name = "数值";


            // Gold reference line at 100, equal to the lowest planned value, so every planned bar
            // reaches it.
            option.YAxisScaleLines.Add(
                new UIScaleLine()
                {
                    Color = Color.Gold,
                    Name = "下限",
                    Value = 100,
                });

            // 应用配置
            uiBarChart1.SetOption(option);

            // Built after the bar option because it reads series1 and the X-axis labels filled
            // above.
            doughnutOption = new UIDoughnutOption();
            doughnutOption.Title = new UITitle();
            doughnutOption.Title.Text = "";
            doughnutOption.Title.SubText = "";

            UIDoughnutSeries series = new UIDoughnutSeries();
            series.Name = "计划数量";
            // The loop length comes from series1, but it also indexes XAxis.Data, so there must be
            // at least as many labels as planned values. With five of each, the slices are 星期一
            // 100, 星期二 120, 星期三 140, 星期四 200 and 星期五 120, out of a total of 680.
            for (int i = 0; i < series1.Data.Count; i++) series.AddData(option.XAxis.Data[i], series1.Data[i]);
            doughnutOption.Series.Add(series);
            uiDoughnutChart1.SetOption(doughnutOption);

            // No columns are defined in the designer code, so the grid's columns come from
            // WorkOrderRow's property names, which are 序号 through 总数量.
            uiDataGridView1.DataSource= GetWorkOrderRows();
        }

        #region 定义 dataSource

        // DataGridView1 数据模型
        public class WorkOrderRow
        {
            /// <summary>
            /// Every field is a string, so counts such as 已完成 and 总数量 are held and shown as text,
            /// not numbers.
            /// </summary>
            public string? 序号 { get; set; }
            public string? 工单号 { get; set; }
            public string? 状态 { get; set; }
            public string? 进度 { get; set; }
            public string? 已完成 { get; set; }
            public string? 总数量 { get; set; }
        }
        /// <summary>
        /// Builds a new list of exactly 200 rows on each call, numbered 1 to 200.
        /// </summary>
        private List<WorkOrderRow> GetWorkOrderRows()
        {
            var dataList = new List<WorkOrderRow>();
            // Rows cycle by i % 3: 1 gives in progress at 5 of 10, 2 gives not started at 0, and 0
            // gives finished at 10. For example, i = 3 gives work order "A003", finished, "100%".
            for (int i = 1; i <= 200; i++)
            {
                // D3 pads to three digits: i = 7 gives "A007", and i = 200 gives "A200".
                dataList.Add(new WorkOrderRow
                {
                    序号 = i.ToString(),
                    工单号 = $"A{i:D3}",
                    状态 = (i % 3 == 0) ? "已完成" : (i % 3 == 1) ? "进行中" : "未开始",
                    进度 = (i % 3 == 0) ? "100%" : (i % 3 == 1) ? "50%" : "0%",
                    已完成 = (i % 3 == 0) ? "10" : (i % 3 == 1) ? "5" : "0",
                    总数量 = "10"
                });
            }
            return dataList;
        }

        // DataGridView2 数据模型
        public class CustomerOrderRow
        {
            public string? 序号 { get; set; }
            public string? 客户名称 { get; set; }
            public string? 本月订单量 { get; set; }
            public string? 上月订单量 { get; set; }
        }
        /// <summary>
        /// Builds 200 customer rows named 客户001 through 客户200, using the same D3 padding as the
        /// work-order numbers.
        /// </summary>
        private List<CustomerOrderRow> GetCustomerOrderRows()
        {
            var dataList = new List<CustomerOrderRow>();
            // Order counts scale with the row number: i = 5 gives 50 this month and 40 last month.
            for (int i = 1; i <= 200; i++)
            {
                dataList.Add(new CustomerOrderRow
                {
                    序号 = i.ToString(),
                    客户名称 = $"客户{i:D3}",
                    本月订单量 = (i * 10).ToString(),
                    上月订单量 = (i * 8).ToString()
                });
            }
            return dataList;
        }

        #endregion

        #region 自动生成代码

        /// <summary>
        /// Nothing in InitializeComponent assigns this, so the null check in Dispose skips it and
        /// only the base dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end. The three
        /// table panels are added to the form in reverse order on purpose: the last one added docks
        /// first. That puts the tiles at the top, the charts below them, and lets the Fill-docked
        /// grid panel take the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            uiDataGridView1 = new Sunny.UI.UIDataGridView();
            uiLabel11 = new Sunny.UI.UILabel();
            uiGroupBox7 = new Sunny.UI.UIGroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            uiLine2 = new Sunny.UI.UILine();
            uiLabel10 = new Sunny.UI.UILabel();
            uiGroupBox6 = new Sunny.UI.UIGroupBox();
            uiDoughnutChart1 = new Sunny.UI.UIDoughnutChart();
            tableLayoutPanel2 = new TableLayoutPanel();
            uiGroupBox5 = new Sunny.UI.UIGroupBox();
            uiLine1 = new Sunny.UI.UILine();
            uiLabel9 = new Sunny.UI.UILabel();
            uiBarChart1 = new Sunny.UI.UIBarChart();
            uiLabel7 = new Sunny.UI.UILabel();
            uiLabel8 = new Sunny.UI.UILabel();
            uiGroupBox1 = new Sunny.UI.UIGroupBox();
            uiLabel2 = new Sunny.UI.UILabel();
            uiLabel1 = new Sunny.UI.UILabel();
            uiLabel5 = new Sunny.UI.UILabel();
            uiLabel6 = new Sunny.UI.UILabel();
            uiGroupBox3 = new Sunny.UI.UIGroupBox();
            uiLabel3 = new Sunny.UI.UILabel();
            uiLabel4 = new Sunny.UI.UILabel();
            uiGroupBox2 = new Sunny.UI.UIGroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            uiGroupBox4 = new Sunny.UI.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)uiDataGridView1).BeginInit();
            uiGroupBox7.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            uiGroupBox6.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            uiGroupBox5.SuspendLayout();
            uiGroupBox1.SuspendLayout();
            uiGroupBox3.SuspendLayout();
            uiGroupBox2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            uiGroupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle1.BackColor = Color.White;
            uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            uiDataGridView1.BackgroundColor = Color.Black;
            uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(20, 20, 20);
            dataGridViewCellStyle2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            uiDataGridView1.ColumnHeadersHeight = 32;
            uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            uiDataGridView1.Dock = DockStyle.Fill;
            uiDataGridView1.EnableHeadersVisualStyles = false;
            uiDataGridView1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView1.GridColor = Color.Gray;
            uiDataGridView1.Location = new Point(0, 63);
            uiDataGridView1.Name = "uiDataGridView1";
            uiDataGridView1.RectColor = Color.Gray;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle4.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            uiDataGridView1.ScrollBarBackColor = Color.Transparent;
            uiDataGridView1.ScrollBarColor = Color.Gray;
            uiDataGridView1.ScrollBarRectColor = Color.Gray;
            uiDataGridView1.ScrollBarStyleInherited = false;
            uiDataGridView1.SelectedIndex = -1;
            uiDataGridView1.Size = new Size(1092, 42);
            uiDataGridView1.StripeEvenColor = Color.FromArgb(224, 224, 224);
            uiDataGridView1.StripeOddColor = Color.White;
            uiDataGridView1.TabIndex = 3;
            // 
            // uiLabel11
            // 
            uiLabel11.BackColor = Color.Transparent;
            uiLabel11.Dock = DockStyle.Top;
            uiLabel11.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel11.ForeColor = Color.White;
            uiLabel11.Location = new Point(0, 32);
            uiLabel11.Name = "uiLabel11";
            uiLabel11.Size = new Size(1092, 31);
            uiLabel11.TabIndex = 2;
            uiLabel11.Text = "工单进度";
            // 
            // uiGroupBox7
            // 
            uiGroupBox7.Controls.Add(uiDataGridView1);
            uiGroupBox7.Controls.Add(uiLabel11);
            uiGroupBox7.Dock = DockStyle.Fill;
            uiGroupBox7.FillColor = Color.Transparent;
            uiGroupBox7.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox7.Location = new Point(4, 5);
            uiGroupBox7.Margin = new Padding(4, 5, 4, 25);
            uiGroupBox7.MinimumSize = new Size(1, 1);
            uiGroupBox7.Name = "uiGroupBox7";
            uiGroupBox7.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox7.RectColor = Color.Gray;
            uiGroupBox7.Size = new Size(1092, 105);
            uiGroupBox7.TabIndex = 6;
            uiGroupBox7.Text = null;
            uiGroupBox7.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(uiGroupBox7, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 591);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(1100, 135);
            tableLayoutPanel3.TabIndex = 10;
            // 
            // uiLine2
            // 
            uiLine2.BackColor = Color.Transparent;
            uiLine2.Dock = DockStyle.Top;
            uiLine2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine2.ForeColor = Color.FromArgb(48, 48, 48);
            uiLine2.LineColor = Color.Gray;
            uiLine2.Location = new Point(0, 63);
            uiLine2.MinimumSize = new Size(1, 1);
            uiLine2.Name = "uiLine2";
            uiLine2.Size = new Size(267, 29);
            uiLine2.TabIndex = 1;
            // 
            // uiLabel10
            // 
            uiLabel10.BackColor = Color.Transparent;
            uiLabel10.Dock = DockStyle.Top;
            uiLabel10.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel10.ForeColor = Color.White;
            uiLabel10.Location = new Point(0, 32);
            uiLabel10.Name = "uiLabel10";
            uiLabel10.Size = new Size(267, 31);
            uiLabel10.TabIndex = 2;
            uiLabel10.Text = "每日产量";
            // 
            // uiGroupBox6
            // 
            uiGroupBox6.Controls.Add(uiDoughnutChart1);
            uiGroupBox6.Controls.Add(uiLine2);
            uiGroupBox6.Controls.Add(uiLabel10);
            uiGroupBox6.Dock = DockStyle.Fill;
            uiGroupBox6.FillColor = Color.Transparent;
            uiGroupBox6.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox6.Location = new Point(829, 5);
            uiGroupBox6.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox6.MinimumSize = new Size(1, 1);
            uiGroupBox6.Name = "uiGroupBox6";
            uiGroupBox6.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox6.RectColor = Color.Gray;
            uiGroupBox6.Size = new Size(267, 435);
            uiGroupBox6.TabIndex = 5;
            uiGroupBox6.Text = null;
            uiGroupBox6.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiDoughnutChart1
            // 
            uiDoughnutChart1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiDoughnutChart1.FillColor = Color.Transparent;
            uiDoughnutChart1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDoughnutChart1.LegendFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDoughnutChart1.Location = new Point(3, 80);
            uiDoughnutChart1.MinimumSize = new Size(1, 1);
            uiDoughnutChart1.Name = "uiDoughnutChart1";
            uiDoughnutChart1.RectColor = System.Drawing.Color.Transparent;
            uiDoughnutChart1.Size = new Size(261, 352);
            uiDoughnutChart1.SubFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDoughnutChart1.TabIndex = 3;
            uiDoughnutChart1.Text = "uiDoughnutChart1";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.Controls.Add(uiGroupBox5, 0, 0);
            tableLayoutPanel2.Controls.Add(uiGroupBox6, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Location = new Point(0, 146);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(1100, 445);
            tableLayoutPanel2.TabIndex = 9;
            // 
            // uiGroupBox5
            // 
            uiGroupBox5.Controls.Add(uiLine1);
            uiGroupBox5.Controls.Add(uiLabel9);
            uiGroupBox5.Controls.Add(uiBarChart1);
            uiGroupBox5.Dock = DockStyle.Fill;
            uiGroupBox5.FillColor = Color.Transparent;
            uiGroupBox5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox5.Location = new Point(4, 5);
            uiGroupBox5.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox5.MinimumSize = new Size(1, 1);
            uiGroupBox5.Name = "uiGroupBox5";
            uiGroupBox5.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox5.RectColor = Color.Gray;
            uiGroupBox5.Size = new Size(817, 435);
            uiGroupBox5.TabIndex = 4;
            uiGroupBox5.Text = null;
            uiGroupBox5.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiLine1
            // 
            uiLine1.BackColor = Color.Transparent;
            uiLine1.Dock = DockStyle.Top;
            uiLine1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine1.ForeColor = Color.FromArgb(48, 48, 48);
            uiLine1.LineColor = Color.Gray;
            uiLine1.Location = new Point(0, 63);
            uiLine1.MinimumSize = new Size(1, 1);
            uiLine1.Name = "uiLine1";
            uiLine1.Size = new Size(817, 29);
            uiLine1.TabIndex = 1;
            // 
            // uiLabel9
            // 
            uiLabel9.BackColor = Color.Transparent;
            uiLabel9.Dock = DockStyle.Top;
            uiLabel9.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel9.ForeColor = Color.White;
            uiLabel9.Location = new Point(0, 32);
            uiLabel9.Name = "uiLabel9";
            uiLabel9.Size = new Size(817, 31);
            uiLabel9.TabIndex = 2;
            uiLabel9.Text = "工单数量";
            // 
            // uiBarChart1
            // 
            uiBarChart1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiBarChart1.ChartStyleType = UIChartStyleType.PolygonalLine;
            uiBarChart1.FillColor = Color.Transparent;
            uiBarChart1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiBarChart1.ForeColor = Color.FromArgb(170, 170, 170);
            uiBarChart1.LegendFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiBarChart1.Location = new Point(3, 98);
            uiBarChart1.MinimumSize = new Size(1, 1);
            uiBarChart1.Name = "uiBarChart1";
            uiBarChart1.RectColor = System.Drawing.Color.Transparent;
            uiBarChart1.Size = new Size(811, 334);
            uiBarChart1.Style = UIStyle.Custom;
            uiBarChart1.SubFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiBarChart1.TabIndex = 3;
            // 
            // uiLabel7
            // 
            uiLabel7.BackColor = Color.Transparent;
            uiLabel7.Font = new Font("宋体", 24F);
            uiLabel7.ForeColor = Color.White;
            uiLabel7.Location = new Point(3, 58);
            uiLabel7.Name = "uiLabel7";
            uiLabel7.Size = new Size(100, 34);
            uiLabel7.TabIndex = 1;
            uiLabel7.Text = "0";
            // 
            // uiLabel8
            // 
            uiLabel8.BackColor = Color.Transparent;
            uiLabel8.Font = new Font("宋体", 24F);
            uiLabel8.ForeColor = Color.White;
            uiLabel8.Location = new Point(3, 20);
            uiLabel8.Name = "uiLabel8";
            uiLabel8.Size = new Size(264, 35);
            uiLabel8.TabIndex = 0;
            uiLabel8.Text = "不良品数";
            // 
            // uiGroupBox1
            // 
            uiGroupBox1.BackColor = Color.Transparent;
            uiGroupBox1.Controls.Add(uiLabel2);
            uiGroupBox1.Controls.Add(uiLabel1);
            uiGroupBox1.Dock = DockStyle.Fill;
            uiGroupBox1.FillColor = Color.Transparent;
            uiGroupBox1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox1.Location = new Point(4, 5);
            uiGroupBox1.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox1.MinimumSize = new Size(1, 1);
            uiGroupBox1.Name = "uiGroupBox1";
            uiGroupBox1.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox1.RectColor = Color.Gray;
            uiGroupBox1.Size = new Size(267, 101);
            uiGroupBox1.TabIndex = 0;
            uiGroupBox1.Text = null;
            uiGroupBox1.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiLabel2
            // 
            uiLabel2.BackColor = Color.Transparent;
            uiLabel2.Font = new Font("宋体", 24F);
            uiLabel2.ForeColor = Color.White;
            uiLabel2.Location = new Point(3, 58);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(100, 34);
            uiLabel2.TabIndex = 1;
            uiLabel2.Text = "5230";
            // 
            // uiLabel1
            // 
            uiLabel1.BackColor = Color.Transparent;
            uiLabel1.Font = new Font("宋体", 24F);
            uiLabel1.ForeColor = Color.White;
            uiLabel1.Location = new Point(3, 20);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(264, 35);
            uiLabel1.TabIndex = 0;
            uiLabel1.Text = "当日已打印UDI码数量";
            // 
            // uiLabel5
            // 
            uiLabel5.BackColor = Color.Transparent;
            uiLabel5.Font = new Font("宋体", 24F);
            uiLabel5.ForeColor = Color.White;
            uiLabel5.Location = new Point(3, 58);
            uiLabel5.Name = "uiLabel5";
            uiLabel5.Size = new Size(100, 34);
            uiLabel5.TabIndex = 1;
            uiLabel5.Text = "1000";
            // 
            // uiLabel6
            // 
            uiLabel6.BackColor = Color.Transparent;
            uiLabel6.Font = new Font("宋体", 24F);
            uiLabel6.ForeColor = Color.White;
            uiLabel6.Location = new Point(3, 20);
            uiLabel6.Name = "uiLabel6";
            uiLabel6.Size = new Size(264, 35);
            uiLabel6.TabIndex = 0;
            uiLabel6.Text = "未完成数量";
            // 
            // uiGroupBox3
            // 
            uiGroupBox3.BackColor = Color.Transparent;
            uiGroupBox3.Controls.Add(uiLabel5);
            uiGroupBox3.Controls.Add(uiLabel6);
            uiGroupBox3.Dock = DockStyle.Fill;
            uiGroupBox3.FillColor = Color.Transparent;
            uiGroupBox3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox3.Location = new Point(554, 5);
            uiGroupBox3.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox3.MinimumSize = new Size(1, 1);
            uiGroupBox3.Name = "uiGroupBox3";
            uiGroupBox3.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox3.RectColor = Color.Gray;
            uiGroupBox3.Size = new Size(267, 101);
            uiGroupBox3.TabIndex = 2;
            uiGroupBox3.Text = null;
            uiGroupBox3.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            uiLabel3.BackColor = Color.Transparent;
            uiLabel3.Font = new Font("宋体", 24F);
            uiLabel3.ForeColor = Color.White;
            uiLabel3.Location = new Point(3, 58);
            uiLabel3.Name = "uiLabel3";
            uiLabel3.Size = new Size(100, 34);
            uiLabel3.TabIndex = 1;
            uiLabel3.Text = "32";
            // 
            // uiLabel4
            // 
            uiLabel4.BackColor = Color.Transparent;
            uiLabel4.Font = new Font("宋体", 24F);
            uiLabel4.ForeColor = Color.White;
            uiLabel4.Location = new Point(3, 20);
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Size = new Size(264, 35);
            uiLabel4.TabIndex = 0;
            uiLabel4.Text = "UDI码总数";
            // 
            // uiGroupBox2
            // 
            uiGroupBox2.BackColor = Color.Transparent;
            uiGroupBox2.Controls.Add(uiLabel3);
            uiGroupBox2.Controls.Add(uiLabel4);
            uiGroupBox2.Dock = DockStyle.Fill;
            uiGroupBox2.FillColor = Color.Transparent;
            uiGroupBox2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox2.Location = new Point(279, 5);
            uiGroupBox2.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox2.MinimumSize = new Size(1, 1);
            uiGroupBox2.Name = "uiGroupBox2";
            uiGroupBox2.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox2.RectColor = Color.Gray;
            uiGroupBox2.Size = new Size(267, 101);
            uiGroupBox2.TabIndex = 2;
            uiGroupBox2.Text = null;
            uiGroupBox2.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(uiGroupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(uiGroupBox2, 1, 0);
            tableLayoutPanel1.Controls.Add(uiGroupBox4, 3, 0);
            tableLayoutPanel1.Controls.Add(uiGroupBox3, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 35);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 38.75969F));
            tableLayoutPanel1.Size = new Size(1100, 111);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // uiGroupBox4
            // 
            uiGroupBox4.BackColor = Color.Transparent;
            uiGroupBox4.Controls.Add(uiLabel7);
            uiGroupBox4.Controls.Add(uiLabel8);
            uiGroupBox4.Dock = DockStyle.Fill;
            uiGroupBox4.FillColor = Color.Transparent;
            uiGroupBox4.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox4.Location = new Point(829, 5);
            uiGroupBox4.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox4.MinimumSize = new Size(1, 1);
            uiGroupBox4.Name = "uiGroupBox4";
            uiGroupBox4.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox4.RectColor = Color.Gray;
            uiGroupBox4.Size = new Size(267, 101);
            uiGroupBox4.TabIndex = 2;
            uiGroupBox4.Text = null;
            uiGroupBox4.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // page3
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            ClientSize = new Size(1100, 726);
            ControlBoxForeColor = Color.Black;
            Controls.Add(tableLayoutPanel3);
            Controls.Add(tableLayoutPanel2);
            Controls.Add(tableLayoutPanel1);
            Name = "page3";
            RectColor = Color.White;
            Text = "生产数据";
            TitleColor = Color.White;
            TitleForeColor = Color.Black;
            ZoomScaleRect = new Rectangle(15, 15, 1100, 726);
            Load += page1_Load;
            ((System.ComponentModel.ISupportInitialize)uiDataGridView1).EndInit();
            uiGroupBox7.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            uiGroupBox6.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            uiGroupBox5.ResumeLayout(false);
            uiGroupBox1.ResumeLayout(false);
            uiGroupBox3.ResumeLayout(false);
            uiGroupBox2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            uiGroupBox4.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// These controls are assigned only in InitializeComponent, so they are non-null once the
        /// constructor returns.
        /// </summary>
        private UIDataGridView uiDataGridView1;
        private UILabel uiLabel11;
        private UIGroupBox uiGroupBox7;
        private TableLayoutPanel tableLayoutPanel3;
        private UILine uiLine2;
        private UILabel uiLabel10;
        private UIGroupBox uiGroupBox6;
        private TableLayoutPanel tableLayoutPanel2;
        private UIGroupBox uiGroupBox5;
        private UILine uiLine1;
        private UILabel uiLabel9;
        private UIBarChart uiBarChart1;
        private UILabel uiLabel7;
        private UILabel uiLabel8;
        private UIGroupBox uiGroupBox1;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UIGroupBox uiGroupBox3;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UIGroupBox uiGroupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private UIGroupBox uiGroupBox4;
        /// <summary>
        /// Used only by the Load handler, which passes it doughnutOption through SetOption.
        /// </summary>
        private UIDoughnutChart uiDoughnutChart1;
        #endregion

    }

}

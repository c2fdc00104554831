/*
 * Shows first-check records in a grid, filtered by a date range and optional text filters. The
 * constructor builds the controls. Load then sets up a DataTable schema and the grid's columns,
 * sets the date range to the current month, and runs the first query. GetData builds a SqlSugar
 * query over udi_firstchecklist from the current control values, sorts it newest first, and binds
 * the result to the grid through the shared dt field. A DI picker dialog can fill the DI box, and
 * the query button calls GetData again with whatever the filters then hold.
 */
using SqlSugar;
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Entitys;

namespace CYVEZO.Pages
{
    /// <summary>
    /// All filter controls sit in uiPanel1, which is docked to the top, and the result grid fills
    /// the rest of the page.
    /// </summary>
    public class firstcheckform : Sunny.UI.UIPage
    {
        private Sunny.UI.UILabel lblDI;
        private Sunny.UI.UISymbolButton btnDI;
        private Sunny.UI.UITextBox txtDI;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIDataGridView udv1;

        /// <summary>
        /// The connection string is read from app settings when the page is constructed, so if the
        /// key is missing the page cannot be created. Auto-close opens and closes the connection
        /// around each query.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            IsAutoCloseConnection = true,
        });
        /// <summary>
        /// Load gives this table its schema and GetData replaces it on every query, so any earlier
        /// reference to dt keeps pointing at the old table.
        /// </summary>
        DataTable dt = new DataTable();
        private Sunny.UI.UISymbolButton btnDI1;
        private Sunny.UI.UIDatetimePicker dpStartDate;
        private Sunny.UI.UIDatetimePicker dpEndDate;
        private Sunny.UI.UILabel lblEndDate;
        private Sunny.UI.UILabel lblStartDate;
        private Sunny.UI.UITextBox txt_djbh;
        private Sunny.UI.UILabel uiLabel1;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips its
        /// branch, leaving the controls to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public firstcheckform()
        {
            InitializeComponent();

            // Setup is done in Load, after InitializeComponent has created the controls, because
            // it uses udv1 and the date pickers.
            this.Load += firstcheckform_Load;
        }

        private void firstcheckform_Load(object sender, EventArgs e)
        {


            #region 表格绑定字段

            // id is an integer and sjtime is a DateTime so they sort and compare by value; every
            // other field, including the dates scrq and sxrq, is held as text.
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("djbh", typeof(string));
            dt.Columns.Add("di", typeof(string));
            dt.Columns.Add("wlbm", typeof(string));
            dt.Columns.Add("wlmc", typeof(string));
            dt.Columns.Add("ggxh", typeof(string));
            dt.Columns.Add("scrq", typeof(string));
            dt.Columns.Add("sxrq", typeof(string));
            dt.Columns.Add("ph", typeof(string));
            dt.Columns.Add("sn", typeof(string));
            dt.Columns.Add("codecheck", typeof(string));
            dt.Columns.Add("bccheck", typeof(string));
            dt.Columns.Add("fgcheck", typeof(string));
            dt.Columns.Add("remark", typeof(string));
            dt.Columns.Add("status", typeof(string));
            dt.Columns.Add("sjr", typeof(string));
            dt.Columns.Add("sjtime", typeof(DateTime));
            dt.Columns.Add("sjrcheck", typeof(string));
            dt.Columns.Add("wlbmcheck", typeof(string));
            dt.Columns.Add("wlmccheck", typeof(string));
            dt.Columns.Add("ggxhcheck", typeof(string));
            dt.Columns.Add("scrqcheck", typeof(string));
            dt.Columns.Add("sxrqcheck", typeof(string));
            dt.Columns.Add("phcheck", typeof(string));
            dt.Columns.Add("sncheck", typeof(string));
            dt.Columns.Add("printsetting", typeof(string));
            dt.Columns.Add("DName", typeof(string));

            // Without this, binding the DataTable would add a column for every property. Only the
            // AddColumn entries below are shown, and in the order listed.
            udv1.AutoGenerateColumns = false;

            // Each column is placed right after the value it checks (for example wlbm then
            // wlbmcheck), so a label field and its result sit side by side.
            udv1.AddColumn("序号", "id", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("单据编号", "djbh", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("DI", "di", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("物料编码", "wlbm", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("物料编码审核", "wlbmcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("物料名称", "wlmc", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("物料名称审核", "wlmccheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("规格型号", "ggxh", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("规格型号审核", "ggxhcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("生产日期", "scrq", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("生产日期审核", "scrqcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("失效日期", "sxrq", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("失效日期审核", "sxrqcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("批号", "ph", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("批号审核", "phcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("序列号", "sn", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("序列号审核", "sncheck", 100, DataGridViewContentAlignment.MiddleCenter);
            // The three inspection results, remark and status have no paired source field, so they
            // follow the field-and-check pairs.
            udv1.AddColumn("码外观检测", "codecheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("包材检测", "bccheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("法规检测", "fgcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("异常描述", "remark", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("状态", "status", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("首检人", "sjr", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("首检人审核", "sjrcheck", 100, DataGridViewContentAlignment.MiddleCenter);
            // sjtime is the field GetData filters on and sorts by, newest first.
            udv1.AddColumn("首检时间", "sjtime", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("打印设置", "printsetting", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("打印模板", "DName", 100, DataGridViewContentAlignment.MiddleCenter);
            #endregion

            #region 下一步

            // Start of the default range: subtracting (day - 1) days from today's midnight gives
            // the 1st of the current month, e.g. on 17 March it goes back 16 days to 1 March
            // 00:00.
            dpStartDate.Value = DateTime.Now.Date.AddDays(-DateTime.Now.Day + 1);//获取本月的第一天
            // The end is today; GetData uses the following midnight as an exclusive upper bound,
            // so every record from today, up to the last second, is included.
            dpEndDate.Value = DateTime.Now.Date;
            // The first query uses this month's range and empty text boxes, so the page opens
            // listing this month's records.
            GetData();



            #endregion

        }


        /// <summary>
        /// Reads the pickers and text boxes each time it is called, so it always reflects what is
        /// on screen at the moment of the call.
        /// </summary>
        private void GetData()
        {
            // The range is half-open: start is inclusive, end is exclusive. The end bound is the
            // midnight after the picked end date, so records from that day itself are included.
            var endDate = dpEndDate.Value.Date.AddDays(1);
            // The start bound uses the picker value as it is, not its Date, so the range starts at
            // that exact moment; Load sets it to midnight.
            var query = db.Queryable<udi_firstchecklist>().Where(it => it.sjtime >= dpStartDate.Value && it.sjtime < endDate);

            if (!string.IsNullOrWhiteSpace(txtDI.Text))
            {
                // Contains turns the DI filter into a substring match, so a partial identifier
                // typed by hand still finds records. Blank or whitespace-only input adds no
                // condition.
                query = query.Where(it => it.di.Contains(txtDI.Text));
            }

            // Each filter that is present adds one more Where, and SqlSugar combines them with
            // AND. With both boxes filled, a row must contain both substrings to be listed.
            if (!string.IsNullOrWhiteSpace(txt_djbh.Text))
            {
                query = query.Where(it => it.djbh.Contains(txt_djbh.Text));
            }

            // This replaces dt with the query result, so the columns added in Load are no longer
            // the bound table. The grid finds its fields through the DataPropertyName values set
            // by AddColumn, so those names must match the entity's property names.
            dt = query.OrderBy(it => it.sjtime, OrderByType.Desc).ToDataTable();
            // Because AutoGenerateColumns is false, the new table fills only the columns defined
            // in Load. Fields without a matching DataPropertyName stay hidden.
            udv1.DataSource = dt;



            #region 列宽
            // This runs after every query so widths fit the new contents. MinimumWidth keeps short
            // or empty columns at 100 pixels or wider.
            foreach (DataGridViewColumn column in udv1.Columns)
            {
                // AllCells measures the header and every cell, so the cost of sizing grows with
                // the number of rows returned.
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                column.MinimumWidth = 100;
            }
            #endregion
        }

        private void btnDI_Click(object sender, EventArgs e)
        {
            // A new dialog is made on each click, so no choice carries over from an earlier click.
            // ShowDialog blocks until the dialog closes, and only then are isSet and DI read.
            Forms.DI_CHOOSE fm = new Forms.DI_CHOOSE();
            fm.ShowDialog();
            // The text box is changed only when the dialog reports a selection, so a cancelled
            // pick keeps whatever DI was typed. No query runs until the query button is pressed.
            if (fm.isSet)
            {
                txtDI.Text = fm.DI;
            }

        }

        private void btnDI1_Click(object sender, EventArgs e)
        {
            // The query button rereads all four filters, so changes to any of them take effect
            // only when it is pressed.
            GetData();
        }

        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// dispose, and then the base page does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The filter row runs left to right: DI box, picker button, bill number, start date, end
        /// date, query button. The designer dates are overwritten in Load. udv1 is added before
        /// uiPanel1, so the panel docks to the top strip first and the Fill grid takes the space
        /// below it.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.lblDI = new Sunny.UI.UILabel();
            this.btnDI = new Sunny.UI.UISymbolButton();
            this.txtDI = new Sunny.UI.UITextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.btnDI1 = new Sunny.UI.UISymbolButton();
            this.dpStartDate = new Sunny.UI.UIDatetimePicker();
            this.lblStartDate = new Sunny.UI.UILabel();
            this.dpEndDate = new Sunny.UI.UIDatetimePicker();
            this.lblEndDate = new Sunny.UI.UILabel();
            this.udv1 = new Sunny.UI.UIDataGridView();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.txt_djbh = new Sunny.UI.UITextBox();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new Point(20, 25);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new Size(27, 21);
            this.lblDI.TabIndex = 7;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDI
            // 
            this.btnDI.Cursor = Cursors.Hand;
            this.btnDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDI.Location = new Point(240, 20);
            this.btnDI.MinimumSize = new Size(1, 1);
            this.btnDI.Name = "btnDI";
            this.btnDI.Size = new Size(30, 30);
            this.btnDI.Symbol = 61442;
            this.btnDI.TabIndex = 425;
            this.btnDI.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDI.Click += new EventHandler(this.btnDI_Click);
            // 
            // txtDI
            // 
            this.txtDI.Cursor = Cursors.IBeam;
            this.txtDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtDI.Location = new Point(60, 20);
            this.txtDI.Margin = new Padding(4, 5, 4, 5);
            this.txtDI.MinimumSize = new Size(1, 16);
            this.txtDI.Name = "txtDI";
            this.txtDI.ShowText = false;
            this.txtDI.Size = new Size(180, 30);
            this.txtDI.TabIndex = 426;
            this.txtDI.TabStop = false;
            this.txtDI.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtDI.Watermark = "";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.txt_djbh);
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.btnDI1);
            this.uiPanel1.Controls.Add(this.dpStartDate);
            this.uiPanel1.Controls.Add(this.btnDI);
            this.uiPanel1.Controls.Add(this.lblStartDate);
            this.uiPanel1.Controls.Add(this.txtDI);
            this.uiPanel1.Controls.Add(this.dpEndDate);
            this.uiPanel1.Controls.Add(this.lblDI);
            this.uiPanel1.Controls.Add(this.lblEndDate);
            this.uiPanel1.Dock = DockStyle.Top;
            this.uiPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new Point(0, 35);
            this.uiPanel1.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new Size(1347, 64);
            this.uiPanel1.TabIndex = 427;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnDI1
            // 
            this.btnDI1.Cursor = Cursors.Hand;
            this.btnDI1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDI1.Location = new Point(965, 20);
            this.btnDI1.MinimumSize = new Size(1, 1);
            this.btnDI1.Name = "btnDI1";
            this.btnDI1.Size = new Size(70, 30);
            this.btnDI1.TabIndex = 432;
            this.btnDI1.Text = "查询";
            this.btnDI1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDI1.Click += new EventHandler(this.btnDI1_Click);
            // 
            // dpStartDate
            // 
            this.dpStartDate.DateFormat = "yyyy-MM-dd";
            this.dpStartDate.FillColor = Color.White;
            this.dpStartDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dpStartDate.Location = new Point(609, 20);
            this.dpStartDate.Margin = new Padding(4, 5, 4, 5);
            this.dpStartDate.MaxLength = 10;
            this.dpStartDate.MinimumSize = new Size(63, 0);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Padding = new Padding(0, 0, 30, 2);
            this.dpStartDate.Size = new Size(120, 30);
            this.dpStartDate.SymbolDropDown = 61555;
            this.dpStartDate.SymbolNormal = 61555;
            this.dpStartDate.TabIndex = 404;
            this.dpStartDate.TabStop = false;
            this.dpStartDate.Text = "2026-01-01";
            this.dpStartDate.TextAlignment = ContentAlignment.MiddleLeft;
            this.dpStartDate.Value = new DateTime(2026, 1, 1, 0, 0, 0, 0);
            this.dpStartDate.Watermark = "";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblStartDate.Location = new Point(528, 25);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new Size(74, 21);
            this.lblStartDate.TabIndex = 402;
            this.lblStartDate.Text = "开始日期";
            this.lblStartDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.DateFormat = "yyyy-MM-dd";
            this.dpEndDate.FillColor = Color.White;
            this.dpEndDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dpEndDate.Location = new Point(817, 20);
            this.dpEndDate.Margin = new Padding(4, 5, 4, 5);
            this.dpEndDate.MaxLength = 10;
            this.dpEndDate.MinimumSize = new Size(63, 0);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Padding = new Padding(0, 0, 30, 2);
            this.dpEndDate.Size = new Size(120, 30);
            this.dpEndDate.SymbolDropDown = 61555;
            this.dpEndDate.SymbolNormal = 61555;
            this.dpEndDate.TabIndex = 403;
            this.dpEndDate.TabStop = false;
            this.dpEndDate.Text = "2026-12-31";
            this.dpEndDate.TextAlignment = ContentAlignment.MiddleLeft;
            this.dpEndDate.Value = new DateTime(2026, 12, 31, 0, 0, 0, 0);
            this.dpEndDate.Watermark = "";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.Location = new Point(736, 25);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(74, 21);
            this.lblEndDate.TabIndex = 401;
            this.lblEndDate.Text = "结束日期";
            this.lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // udv1
            // 
            this.udv1.AllowUserToAddRows = false;
            alternatingRowsStyle.BackColor = Color.FromArgb(243, 249, 255);
            this.udv1.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.udv1.BackgroundColor = Color.FromArgb(243, 249, 255);
            this.udv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.FromArgb(80, 160, 255);
            columnHeadersStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(80, 160, 255);
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.udv1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.udv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = Color.FromArgb(48, 48, 48);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(220, 236, 255);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.udv1.DefaultCellStyle = defaultCellStyle;
            this.udv1.Dock = DockStyle.Fill;
            this.udv1.EnableHeadersVisualStyles = false;
            this.udv1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.udv1.GridColor = Color.FromArgb(104, 173, 255);
            this.udv1.Location = new Point(0, 99);
            this.udv1.Name = "udv1";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(243, 249, 255);
            rowHeadersStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeadersStyle.ForeColor = Color.FromArgb(48, 48, 48);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(80, 160, 255);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.udv1.RowHeadersVisible = false;
            this.udv1.RowHeadersWidth = 51;
            rowsStyle.BackColor = Color.White;
            rowsStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowsStyle.ForeColor = Color.FromArgb(48, 48, 48);
            rowsStyle.SelectionBackColor = Color.FromArgb(220, 236, 255);
            rowsStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.udv1.RowsDefaultCellStyle = rowsStyle;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.udv1.SelectedIndex = -1;
            this.udv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.udv1.Size = new Size(1347, 542);
            this.udv1.TabIndex = 428;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new Point(288, 25);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(76, 23);
            this.uiLabel1.TabIndex = 433;
            this.uiLabel1.Text = "单据编号";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txt_djbh
            // 
            this.txt_djbh.Cursor = Cursors.IBeam;
            this.txt_djbh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_djbh.Location = new Point(371, 20);
            this.txt_djbh.Margin = new Padding(4, 5, 4, 5);
            this.txt_djbh.MinimumSize = new Size(1, 16);
            this.txt_djbh.Name = "txt_djbh";
            this.txt_djbh.ShowText = false;
            this.txt_djbh.Size = new Size(150, 30);
            this.txt_djbh.TabIndex = 434;
            this.txt_djbh.TextAlignment = ContentAlignment.MiddleLeft;
            this.txt_djbh.Watermark = "";
            // 
            // firstcheckform
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1347, 641);
            this.Controls.Add(this.udv1);
            this.Controls.Add(this.uiPanel1);
            this.Name = "firstcheckform";
            this.Text = "首检查询";
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

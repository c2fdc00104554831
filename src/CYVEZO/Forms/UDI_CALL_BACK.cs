/*
 * Sets up a product recall flag editor backed by MySQL through SqlSugar. On load it fills a DI
 * drop-down with the distinct product identifiers from two DI tables. Picking a DI fills the batch
 * and serial drop-downs, and picking a batch narrows the serials. The search button loads matching
 * detail rows into the grid, where each row's check box shows its callback_flag. The select button
 * ticks rows in bulk. The update button writes every row's ticked state back by UDI inside a
 * transaction and records a log entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using Entitys;
using System.Configuration;
using System.Drawing;

namespace CYVEZO.Forms
{
    public class UDI_CALL_BACK : UIForm
    {
        #region 配置参数
        /// <summary>
        /// db
        /// </summary>
        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        #endregion

        private UISymbolButton btnSelect;
        private UITextBox txtStartPos;
        private UITextBox txtEndPos;
        private UIPanel pnlTop;
        /// <summary>
        /// These three drop-downs cascade from DI to batch to serial. Each handler sets a
        /// drop-down's Text, and the search and update code read their filters from that Text.
        /// </summary>
        private UIComboDataGridView cdgvSN;
        private UIComboDataGridView cdgvBatch;
        private UILabel lblSN;
        private UILabel lblBatch;
        private UIComboDataGridView cdgvDI;
        private UILabel lblDI;
        private UISymbolButton btnSet;
        private UISymbolButton btnSearch;
        private UIDataGridView udv1;
        private IContainer components = null;

        /// <summary>
        /// Handlers are attached in InitializeComponent, while the database queries are deferred to
        /// the Load event.
        /// </summary>
        public UDI_CALL_BACK()
        {
            InitializeComponent();
            this.Load += UDI_CALL_BACK_Load;
        }

        private void UDI_CALL_BACK_Load(object sender, EventArgs e)
        {
            #region 设置表头
            // The check box column is bound to callback_flag, so search results show each row's
            // current recall state. Turning off ReadOnly lets the user tick it. Cells are later
            // looked up by the header text given here, such as "选择" and "UDI".
            udv1.AddCheckBoxColumn("选择", "callback_flag", 100, true);
            ((DataGridViewCheckBoxColumn)udv1.Columns[0]).ReadOnly = false;
            udv1.AddColumn("DI", "udi_udi_sc_detail_01", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("生产日期", "udi_udi_sc_detail_11", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("失效日期", "udi_udi_sc_detail_17", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("批号", "udi_udi_sc_detail_10", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("序列号", "udi_udi_sc_detail_21", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("UDI", "udi_udi_sc_detail_udi", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("打印次数", "udi_udi_sc_detail_print_count", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.AddColumn("重打印次数", "udi_udi_sc_detail_reprint_count", 100, DataGridViewContentAlignment.MiddleCenter);
            udv1.Init();

            //加载DI下拉框
            var data = new DataTable();
            // Both DI sources are projected to the same four columns so UnionAll can combine them.
            // Distinct then drops DIs present in both tables, and the result is sorted by
            // ZXXSDYCPBS.
            var query1 = db.Queryable<udi_di>().Select<object>(it => new { ZXXSDYCPBS = it.ZXXSDYCPBS, CPMCTYMC = it.CPMCTYMC, GGXH = it.GGXH, FLBM = it.FLBM });
            var query2 = db.Queryable<udi_download_di>().Select<object>(it => new { ZXXSDYCPBS = it.ZXXSDYCPBS, CPMCTYMC = it.CPMCTYMC, GGXH = it.GGXH, FLBM = it.FLBM });           
            data = db.UnionAll(query1, query2).Distinct().OrderBy("ZXXSDYCPBS ASC ").ToDataTable();
            cdgvDI.DataGridView.Init();
            cdgvDI.DataGridView.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100, DataGridViewContentAlignment.MiddleCenter);
            cdgvDI.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter);
            cdgvDI.DataGridView.AddColumn("规格型号", "GGXH", 100, DataGridViewContentAlignment.MiddleCenter);
            cdgvDI.DataGridView.AddColumn("医疗器械分类编码", "FLBM", 100, DataGridViewContentAlignment.MiddleCenter);
            cdgvDI.DataGridView.ReadOnly = true;
            cdgvDI.ShowFilter = true;
            cdgvDI.DataGridView.DataSource = data;
            #endregion
        }

        #region UDI召回设置
        /// <summary>
        /// cdgvDI选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void cdgvDI_ValueChanged(object sender, object value)
        {
            // The child drop-downs are emptied, columns included, before reloading. This keeps
            // batches or serials from a previous DI from lingering. If value is not a row, they
            // stay empty.
            cdgvBatch.DataGridView.Rows.Clear();
            cdgvBatch.DataGridView.Columns.Clear();
            cdgvBatch.Text = "";
            cdgvSN.DataGridView.Rows.Clear();
            cdgvSN.DataGridView.Columns.Clear();
            cdgvSN.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                // The DI code is read from the selected row's cell by its header text, and that
                // Text becomes the filter for the queries below and for search.
                cdgvDI.Text = row.Cells["最小销售单元产品标识"].Value.ToString();
                // Distinct batch numbers for the chosen DI, sorted ascending, each added as a
                // one-cell row.
                var pcdata = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == cdgvDI.Text).OrderBy(it => it.udi_udi_sc_detail_10, OrderByType.Asc).Select(it => it.udi_udi_sc_detail_10).Distinct().ToList();
                cdgvBatch.DataGridView.Init();
                cdgvBatch.DataGridView.AddColumn("批号", "udi_udi_sc_detail_10", 100, DataGridViewContentAlignment.MiddleCenter);
                foreach (var pc in pcdata)
                {
                    cdgvBatch.DataGridView.AddRow(new object[] { pc });
                }
                // Serials here span every batch of the DI, so a serial can be chosen without
                // picking a batch first.
                var sndata = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == cdgvDI.Text).OrderBy(it => it.udi_udi_sc_detail_21, OrderByType.Asc).Select(it => it.udi_udi_sc_detail_21).Distinct().ToList();
                cdgvSN.DataGridView.Init();
                cdgvSN.DataGridView.AddColumn("序列号", "udi_udi_sc_detail_21", 100, DataGridViewContentAlignment.MiddleCenter);
                foreach (var sn in sndata)
                {
                    cdgvSN.DataGridView.AddRow(new object[] { sn });
                }
            }
        }

        /// <summary>
        /// cdgvBatch选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void cdgvBatch_ValueChanged(object sender, object value)
        {
            // Text is cleared first so it stays empty unless a row is actually selected. The
            // serial list is then rebuilt for the DI and batch pair.
            cdgvBatch.Text = "";
            cdgvSN.DataGridView.Rows.Clear();
            cdgvSN.DataGridView.Columns.Clear();
            cdgvSN.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                cdgvBatch.Text = row.Cells["批号"].Value.ToString();
                var sndata = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == cdgvDI.Text && it.udi_udi_sc_detail_10 == cdgvBatch.Text).OrderBy(it => it.udi_udi_sc_detail_21, OrderByType.Asc).Select(it => it.udi_udi_sc_detail_21).Distinct().ToList();
                cdgvSN.DataGridView.Init();
                cdgvSN.DataGridView.AddColumn("序列号", "udi_udi_sc_detail_21", 100, DataGridViewContentAlignment.MiddleCenter);
                foreach (var sn in sndata)
                {
                    cdgvSN.DataGridView.AddRow(new object[] { sn });
                }
            }
        }
        /// <summary>
        /// cdgvSN选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void cdgvSN_ValueChanged(object sender, object value)
        {
            // An empty serial Text means search skips the serial filter.
            cdgvSN.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                cdgvSN.Text = row.Cells["序列号"].Value.ToString();
            }
        }

        /// <summary>
        /// btnSearch点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // DI is always part of the filter. Batch and serial are added only when their Text is
            // non-empty. For example, with a DI and batch chosen but no serial, every serial in
            // that batch is listed.
            var query = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == cdgvDI.Text);
            if (cdgvBatch.Text != "")
            {
                query = query.Where(it => it.udi_udi_sc_detail_10 == cdgvBatch.Text);
            }
            if (cdgvSN.Text != "")
            {
                query = query.Where(it => it.udi_udi_sc_detail_21 == cdgvSN.Text);
            }
            var data = query.ToList();
            // Binding a fresh list replaces every row. Ticks that were not saved through the
            // update button are lost.
            udv1.DataSource = data;
        }

        /// <summary>
        /// btnSelect点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The two range boxes must be both empty or both filled. Both empty means select all
            // rows.
            if(txtStartPos.Text == ""&&txtEndPos.Text != ""|| txtStartPos.Text != ""&& txtEndPos.Text == "")
            {
                ShowErrorTip("请输入打印起始行和结束行！");
                return;
            }
            // The button's own text holds the toggle state: "选取" ticks rows and switches to "取消",
            // and "取消" unticks every row and switches back.
            if (btnSelect.Text == "选取")
            {
                if (txtStartPos.Text != "")
                {
                    int startPos = int.Parse(txtStartPos.Text);
                    int endPos = int.Parse(txtEndPos.Text);
                    // Positions are 1-based and inclusive. Start 3 and end 5 tick grid rows at
                    // indices 2, 3 and 4. The range may not start below 1 or end past the last
                    // row.
                    if (startPos < 1 || endPos > udv1.Rows.Count)
                    {
                        ShowErrorTip("请输入正确的打印起始行和结束行！");
                        return;
                    }
                    if (startPos > endPos)
                    {
                        ShowErrorTip("起始行大于结束行！");
                        return;
                    }
                    for (int i = startPos - 1; i < endPos; i++)
                    {
                        udv1.Rows[i].Cells["选择"].Value = true;
                    }
                    // After a range selection, the boxes are cleared so the next press of "取消" is
                    // not blocked by the both-or-neither check.
                    txtStartPos.Text = "";
                    txtEndPos.Text = "";
                    btnSelect.Text = "取消";
                }
                else
                {
                    foreach (DataGridViewRow row in udv1.Rows)
                    {
                        row.Cells["选择"].Value = true;
                    }
                    btnSelect.Text = "取消";
                }
            }
            else
            {
                foreach (DataGridViewRow row in udv1.Rows)
                {
                    row.Cells["选择"].Value = false;
                }
                btnSelect.Text = "选取";
            }
            
        }

        /// <summary>
        /// btnSet点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Every grid row lands in exactly one list, ticked UDIs in the first and unticked in
            // the second. Both states are written, so clearing a tick also clears a previously set
            // recall flag.
            List<string> udi_list_1 = new List<string>();
            List<string> udi_list_2 = new List<string>();
            foreach (DataGridViewRow row in udv1.Rows)
            {
                if (row.Cells["选择"].Value.ObjToBool())
                    udi_list_1.Add(row.Cells["UDI"].Value.ToString());
                else
                    udi_list_2.Add(row.Cells["UDI"].Value.ToString());
            }
            try
            {
                // Both updates match detail rows by UDI value and run between BeginTran and
                // CommitTran on the shared client. An exception in either update, or in the log
                // insert, leads to the rollback below.
                db.Ado.BeginTran();
                db.Updateable<udi_udi_sc_detail>().SetColumns(it => it.callback_flag == true).Where(it => udi_list_1.Contains(it.udi_udi_sc_detail_udi)).ExecuteCommand();
                db.Updateable<udi_udi_sc_detail>().SetColumns(it => it.callback_flag == false).Where(it => udi_list_2.Contains(it.udi_udi_sc_detail_udi)).ExecuteCommand();
                // The log detail records only the DI, prefixed with "DI". It does not list which
                // UDIs changed.
                string op_context = "DI" + cdgvDI.Text;
                string disk_id = CYVEZO.Utilities.AttributeModule.getDiskId();
                // The log insert goes through a second client built with the same settings, not
                // through the transaction-holding db.
                SqlSugarClient db1 = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                db1.Insertable(new udi_log
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = disk_id,
                    detail = op_context
                }).ExecuteCommand();
                db.Ado.CommitTran();
                ShowSuccessTip("设置成功");
            }
            catch (Exception ex)
            {
                // The rollback undoes the flag updates made through db, and the error tip shows
                // the exception message.
                db.Ado.RollbackTran();
                ShowErrorTip("设置失败：" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Releases designer components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the button and drop-down events. Layout is
        /// suspended, and the grid's initialization opened, until the paired calls at the end. The
        /// fill-docked grid is added before the top-docked panel, so the panel takes its strip
        /// first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.btnSelect = new UISymbolButton();
            this.txtStartPos = new UITextBox();
            this.txtEndPos = new UITextBox();
            this.pnlTop = new UIPanel();
            this.btnSet = new UISymbolButton();
            this.cdgvSN = new UIComboDataGridView();
            this.cdgvBatch = new UIComboDataGridView();
            this.lblSN = new UILabel();
            this.lblBatch = new UILabel();
            this.cdgvDI = new UIComboDataGridView();
            this.lblDI = new UILabel();
            this.btnSearch = new UISymbolButton();
            this.udv1 = new UIDataGridView();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)(this.udv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Cursor = Cursors.Hand;
            this.btnSelect.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.Location = new Point(1150, 20);
            this.btnSelect.MinimumSize = new Size(1, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(80, 30);
            this.btnSelect.TabIndex = 114;
            this.btnSelect.Text = "选取";
            this.btnSelect.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // txtStartPos
            // 
            this.txtStartPos.BackColor = Color.White;
            this.txtStartPos.CanEmpty = true;
            this.txtStartPos.Cursor = Cursors.IBeam;
            this.txtStartPos.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtStartPos.Location = new Point(970, 20);
            this.txtStartPos.Margin = new Padding(4, 5, 4, 5);
            this.txtStartPos.MinimumSize = new Size(1, 16);
            this.txtStartPos.Name = "txtStartPos";
            this.txtStartPos.ShowText = false;
            this.txtStartPos.Size = new Size(80, 30);
            this.txtStartPos.TabIndex = 115;
            this.txtStartPos.TagString = "";
            this.txtStartPos.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtStartPos.Type = UITextBox.UIEditType.Integer;
            this.txtStartPos.Watermark = "开始序号";
            // 
            // txtEndPos
            // 
            this.txtEndPos.BackColor = Color.White;
            this.txtEndPos.CanEmpty = true;
            this.txtEndPos.Cursor = Cursors.IBeam;
            this.txtEndPos.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtEndPos.Location = new Point(1060, 20);
            this.txtEndPos.Margin = new Padding(4, 5, 4, 5);
            this.txtEndPos.MinimumSize = new Size(1, 16);
            this.txtEndPos.Name = "txtEndPos";
            this.txtEndPos.ShowText = false;
            this.txtEndPos.Size = new Size(80, 30);
            this.txtEndPos.TabIndex = 116;
            this.txtEndPos.TagString = "";
            this.txtEndPos.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtEndPos.Type = UITextBox.UIEditType.Integer;
            this.txtEndPos.Watermark = "结束序号";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnSet);
            this.pnlTop.Controls.Add(this.cdgvSN);
            this.pnlTop.Controls.Add(this.txtEndPos);
            this.pnlTop.Controls.Add(this.cdgvBatch);
            this.pnlTop.Controls.Add(this.txtStartPos);
            this.pnlTop.Controls.Add(this.btnSelect);
            this.pnlTop.Controls.Add(this.lblSN);
            this.pnlTop.Controls.Add(this.lblBatch);
            this.pnlTop.Controls.Add(this.cdgvDI);
            this.pnlTop.Controls.Add(this.lblDI);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new Point(0, 35);
            this.pnlTop.Margin = new Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1360, 70);
            this.pnlTop.TabIndex = 118;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnSet
            // 
            this.btnSet.Cursor = Cursors.Hand;
            this.btnSet.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.Location = new Point(1250, 20);
            this.btnSet.MinimumSize = new Size(1, 1);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(100, 30);
            this.btnSet.Symbol = 61459;
            this.btnSet.TabIndex = 124;
            this.btnSet.Text = "更新设置";
            this.btnSet.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // cdgvSN
            // 
            this.cdgvSN.DropDownStyle = UIDropDownStyle.DropDownList;
            this.cdgvSN.FillColor = Color.White;
            this.cdgvSN.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cdgvSN.Location = new Point(650, 20);
            this.cdgvSN.Margin = new Padding(4, 5, 4, 5);
            this.cdgvSN.MinimumSize = new Size(63, 0);
            this.cdgvSN.Name = "cdgvSN";
            this.cdgvSN.Padding = new Padding(0, 0, 30, 2);
            this.cdgvSN.ShowFilter = true;
            this.cdgvSN.Size = new Size(200, 30);
            this.cdgvSN.TabIndex = 120;
            this.cdgvSN.TextAlignment = ContentAlignment.MiddleLeft;
            this.cdgvSN.Watermark = "";
            this.cdgvSN.ValueChanged += new UIComboDataGridView.OnValueChanged(this.cdgvSN_ValueChanged);
            // 
            // cdgvBatch
            // 
            this.cdgvBatch.DropDownStyle = UIDropDownStyle.DropDownList;
            this.cdgvBatch.FillColor = Color.White;
            this.cdgvBatch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cdgvBatch.Location = new Point(360, 20);
            this.cdgvBatch.Margin = new Padding(4, 5, 4, 5);
            this.cdgvBatch.MinimumSize = new Size(63, 0);
            this.cdgvBatch.Name = "cdgvBatch";
            this.cdgvBatch.Padding = new Padding(0, 0, 30, 2);
            this.cdgvBatch.ShowFilter = true;
            this.cdgvBatch.Size = new Size(200, 30);
            this.cdgvBatch.TabIndex = 123;
            this.cdgvBatch.TextAlignment = ContentAlignment.MiddleLeft;
            this.cdgvBatch.Watermark = "";
            this.cdgvBatch.ValueChanged += new UIComboDataGridView.OnValueChanged(this.cdgvBatch_ValueChanged);
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = true;
            this.lblSN.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSN.Location = new Point(580, 20);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new Size(58, 21);
            this.lblSN.TabIndex = 122;
            this.lblSN.Text = "序列号";
            this.lblSN.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblBatch.Location = new Point(270, 20);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new Size(74, 21);
            this.lblBatch.TabIndex = 121;
            this.lblBatch.Text = "生产批次";
            this.lblBatch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cdgvDI
            // 
            this.cdgvDI.DropDownHeight = 400;
            this.cdgvDI.DropDownStyle = UIDropDownStyle.DropDownList;
            this.cdgvDI.DropDownWidth = 800;
            this.cdgvDI.FillColor = Color.White;
            this.cdgvDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cdgvDI.Location = new Point(60, 20);
            this.cdgvDI.Margin = new Padding(4, 5, 4, 5);
            this.cdgvDI.MinimumSize = new Size(63, 0);
            this.cdgvDI.Name = "cdgvDI";
            this.cdgvDI.Padding = new Padding(0, 0, 30, 2);
            this.cdgvDI.Size = new Size(200, 30);
            this.cdgvDI.TabIndex = 119;
            this.cdgvDI.TextAlignment = ContentAlignment.MiddleLeft;
            this.cdgvDI.Watermark = "";
            this.cdgvDI.ValueChanged += new UIComboDataGridView.OnValueChanged(this.cdgvDI_ValueChanged);
            // 
            // lblDI
            // 
            this.lblDI.AutoSize = true;
            this.lblDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblDI.Location = new Point(20, 20);
            this.lblDI.Name = "lblDI";
            this.lblDI.Size = new Size(27, 21);
            this.lblDI.TabIndex = 118;
            this.lblDI.Text = "DI";
            this.lblDI.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = Cursors.Hand;
            this.btnSearch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new Point(860, 20);
            this.btnSearch.MinimumSize = new Size(1, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(80, 30);
            this.btnSearch.Symbol = 61442;
            this.btnSearch.TabIndex = 125;
            this.btnSearch.Text = "查询";
            this.btnSearch.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // udv1
            // 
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
            this.udv1.Location = new Point(0, 105);
            this.udv1.Name = "udv1";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(243, 249, 255);
            rowHeadersStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeadersStyle.ForeColor = Color.FromArgb(48, 48, 48);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(80, 160, 255);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.udv1.RowHeadersDefaultCellStyle = rowHeadersStyle;
            rowsStyle.BackColor = Color.White;
            rowsStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowsStyle.ForeColor = Color.FromArgb(48, 48, 48);
            rowsStyle.SelectionBackColor = Color.FromArgb(220, 236, 255);
            rowsStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.udv1.RowsDefaultCellStyle = rowsStyle;
            this.udv1.RowTemplate.Height = 23;
            this.udv1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.udv1.SelectedIndex = -1;
            this.udv1.Size = new Size(1360, 495);
            this.udv1.TabIndex = 119;
            // 
            // UDI_CALL_BACK
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new Size(1360, 600);
            this.Controls.Add(this.udv1);
            this.Controls.Add(this.pnlTop);
            this.Name = "UDI_CALL_BACK";
            this.Text = "召回产品设置界面";
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((ISupportInitialize)(this.udv1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

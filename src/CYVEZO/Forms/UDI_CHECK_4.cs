/*
 * Shows label-coding jobs from a MySQL database in a grid, with three read-only counters for jobs,
 * label rows and camera-passed rows. On load the page defines its grid columns and calls
 * RefreshForm, which limits the view to jobs created today. The "show all" button reloads without
 * a date filter and switches the captions. Double-clicking a row opens a modal detail form for
 * that job and then reloads today's view. Two other buttons store a folder under the "xsmaddress"
 * key of the exe's config file and start SimpeVision.exe from that folder with elevation.
 */
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using System.Diagnostics;
using System.IO;
namespace CYVEZO.Forms
{
    /// <summary>
    /// Page listing label-coding jobs with task, label and camera-passed counts, plus buttons to
    /// store the inspection program's folder and to launch it.
    /// </summary>
    public class UDI_CHECK_4 : UIPage
    {
        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UIPanel pnlMid;
        private Sunny.UI.UILabel L1;

        private Sunny.UI.UIDataGridView udv;
        private Sunny.UI.UITextBox T1;
        private Sunny.UI.UILabel L2;
        private Sunny.UI.UITextBox T2;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UITextBox T3;
        private Sunny.UI.UISymbolButton btnCheck;
        private Sunny.UI.UISymbolButton 开启软件;
        private Sunny.UI.UISymbolButton 设置地址;
        /// <summary>
        /// The exe config is opened once per page; both button handlers read and write this same
        /// instance.
        /// </summary>
        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        /// <summary>
        /// One client per page serves every query here; with IsAutoCloseConnection each query opens
        /// and closes its own connection. The connection string is read when the page is
        /// constructed, and if the appSettings key is missing the indexer yields null and ToString
        /// throws, so the page is never created.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public UDI_CHECK_4()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so that the grid and text boxes exist when the
            // handler runs.
            Load += UDI_CHECK_4_Load;
        }
        private void UDI_CHECK_4_Load(object sender, EventArgs e)
        {
            // The second argument is the bound property name and must match a udi_udi_sc property
            // exactly, or that column stays blank after binding.
            udv.AddColumn("单号", "udi_udi_sc_code", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("DI", "udi_udi_sc_01", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("产品名称", "udi_udi_sc_CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("规格型号", "udi_udi_sc_GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("生产日期", "udi_udi_sc_11", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("失效日期", "udi_udi_sc_17", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("批号", "udi_udi_sc_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("标签数量", "udi_udi_sc_count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("创建人", "create_user_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv.AddColumn("创建时间", "create_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Only the columns added above are shown; the entity's other properties get no
            // columns.
            udv.AutoGenerateColumns = false;
            RefreshForm();
        }
        private void udv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so a double-click then does nothing.
            if (udv.CurrentRow == null) return;
            // The cast holds because both refresh paths bind a List<udi_udi_sc> to the grid.
            var model = (udi_udi_sc)udv.CurrentRow.DataBoundItem;
            // The detail form gets the job code, product name and model through its fields before
            // it is shown.
            UDI_CHECK_4_DETAIL uDI_CHECK_4_DETAIL = new UDI_CHECK_4_DETAIL();
            uDI_CHECK_4_DETAIL.code = model.udi_udi_sc_code;
            uDI_CHECK_4_DETAIL.product_name = model.udi_udi_sc_CPMCTYMC;
            uDI_CHECK_4_DETAIL.model = model.udi_udi_sc_GGXH;
            // ShowDialog blocks until the detail form closes, so the refresh below sees any
            // changes made there. It always returns to today's jobs, even after "show all".
            uDI_CHECK_4_DETAIL.ShowDialog();
            RefreshForm();
        }
        private void RefreshForm()
        {
            // DateTime.Today is local midnight, so only jobs created since midnight of the current
            // day appear.
            var tasklist = db.Queryable<udi_udi_sc>().Where(x => x.create_time >= DateTime.Today).ToList();
            udv.DataSource = tasklist;
            udv.Init();
            // When today has no jobs, the grid is emptied but T1–T3 keep their previous values.
            // After "show all", for example, they still hold the all-time counts, and the captions
            // are never reset here.
            if (tasklist.Count > 0)
            {
                var codes = tasklist.Select(x => x.udi_udi_sc_code).ToList();
                // Details are matched to the listed jobs by code. The list is non-empty here
                // because of the check above; SqlSugar turns Contains into an IN clause.
                var details = db.Queryable<udi_udi_sc_detail>().Where(x => codes.Contains(x.udi_udi_sc_detail_code)).ToList();
                // Example: 3 jobs today with 40 detail rows, 35 of them flagged "OK", show 3, 40
                // and 35.
                T1.Text = tasklist.Count.ToString();
                T2.Text = details.Count.ToString();
                // Counts only details whose camera_flag equals the literal exactly; any other
                // value, including null, counts as not passed.
                T3.Text = details.Where(x => x.camera_flag == "OK").Count().ToString();
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            L1.Text = "待检UDI任务数量";
            L2.Text = "待检UDI总数量";
            L3.Text = "已检UDI总数量";
            // Unlike RefreshForm, no date filter: every job and every detail row is loaded, and
            // the labels switch to the all-time captions.
            var tasklist = db.Queryable<udi_udi_sc>().ToList();
            udv.DataSource = tasklist;
            udv.Init();
            // Every detail row is pulled into memory and counted on the client. It is not limited
            // to the listed jobs' codes.
            var details = db.Queryable<udi_udi_sc_detail>().ToList();
            T1.Text = tasklist.Count.ToString();
            T2.Text = details.Count.ToString();
            T3.Text = details.Where(x => x.camera_flag == "OK").Count().ToString();
        }

        private void 设置地址_Click(object sender, EventArgs e)
        {
            UIEditOption uIEditOption = new UIEditOption();
            uIEditOption.AutoLabelWidth = true;
            uIEditOption.Text = "线扫描软件地址";
            // The ?. and ?? turn a missing key into "", so a missing key and an empty value both
            // open the editor with an empty field.
            var xsmaddress = config.AppSettings.Settings["xsmaddress"]?.Value??"";
            if (string.IsNullOrEmpty(xsmaddress))
            {
                uIEditOption.AddText("xsmaddress", "软件地址", null, true, true);
            }
            else
            {
                uIEditOption.AddText("xsmaddress", "软件地址", xsmaddress, true, true);
            }
            var f = new UIEditForm(uIEditOption);
            f.Render();
            f.ShowDialog();
            // IsOK is false when the dialog is cancelled, and then nothing is written to the
            // config.
            if (!f.IsOK) return;
            // The value is read from the option dictionary after the dialog closes, then added or
            // updated under the same key.
            xsmaddress = uIEditOption.Dictionary["xsmaddress"].Value.ToString();
            if (config.AppSettings.Settings["xsmaddress"] != null)
            {
                config.AppSettings.Settings["xsmaddress"].Value = xsmaddress;
            }
            else
            {
                config.AppSettings.Settings.Add("xsmaddress", xsmaddress);
            }
            // Writes the setting into the exe's config file so it persists across runs.
            config.Save();
        }

        private void 开启软件_Click(object sender, EventArgs e)
        {
            string xsmaddress = config.AppSettings.Settings["xsmaddress"]?.Value ?? "";
            // Three outcomes. An empty setting gives a tip. A value containing the exe name is
            // rejected, and that match is case-sensitive. Anything else is treated as a folder.
            if (xsmaddress == "")
            {
                ShowErrorTip("请先设置线扫描软件地址！", 1000, true);
            }
            else if (xsmaddress.Contains("SimpeVision.exe"))
            {
                this.ShowErrorTip("仅需配置到文件夹,不需要加上软件名！", 1000, true);
            }
            else
            {
                // Path.Combine adds the separator when needed, so a folder C:\Vision becomes
                // C:\Vision\SimpeVision.exe whether or not it ends in a backslash.
                string programPath = Path.Combine(xsmaddress, "SimpeVision.exe");
                // Checked up front so a wrong folder gives a clear message instead of a start
                // failure.
                if (!File.Exists(programPath))
                {
                    MessageBox.Show("找不到程序：" + programPath, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // Verb "runas" works only with UseShellExecute true and raises the elevation
                    // prompt; declining it throws, which the catch below reports.
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = programPath,
                        Arguments = "",
                        WorkingDirectory = xsmaddress,
                        UseShellExecute = true,
                        Verb = "runas", // 管理员权限
                        WindowStyle = ProcessWindowStyle.Normal,
                        ErrorDialog = true
                    };
                    // The returned Process is discarded and not waited on, so the page stays
                    // usable while the program runs.
                    Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("启动程序失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on every call, including finalizer calls where disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds pnlTop, docked to the top with counters and buttons, and pnlMid, which fills the
        /// rest with the grid. Layout is suspended around the build and resumed at the end, so the
        /// controls are positioned once. The grid's BeginInit/EndInit pair brackets its settings.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            pnlTop = new UIPanel();
            开启软件 = new UISymbolButton();
            设置地址 = new UISymbolButton();
            btnCheck = new Sunny.UI.UISymbolButton();
            T3 = new Sunny.UI.UITextBox();
            L3 = new Sunny.UI.UILabel();
            T2 = new Sunny.UI.UITextBox();
            L2 = new Sunny.UI.UILabel();
            T1 = new Sunny.UI.UITextBox();
            L1 = new Sunny.UI.UILabel();
            pnlMid = new UIPanel();
            udv = new UIDataGridView();
            pnlTop.SuspendLayout();
            pnlMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)udv).BeginInit();
            SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(开启软件);
            pnlTop.Controls.Add(设置地址);
            pnlTop.Controls.Add(btnCheck);
            pnlTop.Controls.Add(T3);
            pnlTop.Controls.Add(L3);
            pnlTop.Controls.Add(T2);
            pnlTop.Controls.Add(L2);
            pnlTop.Controls.Add(T1);
            pnlTop.Controls.Add(L1);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlTop.Location = new System.Drawing.Point(0, 35);
            pnlTop.Margin = new Padding(4, 5, 4, 5);
            pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(1480, 70);
            pnlTop.TabIndex = 118;
            pnlTop.Text = null;
            pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // 开启软件
            // 
            开启软件.Cursor = System.Windows.Forms.Cursors.Hand;
            开启软件.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            开启软件.Location = new System.Drawing.Point(1349, 20);
            开启软件.MinimumSize = new System.Drawing.Size(1, 1);
            开启软件.Name = "开启软件";
            开启软件.Size = new System.Drawing.Size(100, 30);
            开启软件.Symbol = 61633;
            开启软件.TabIndex = 481;
            开启软件.Text = "启动相机";
            开启软件.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            开启软件.Click += 开启软件_Click;
            // 
            // 设置地址
            // 
            设置地址.Cursor = System.Windows.Forms.Cursors.Hand;
            设置地址.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            设置地址.Location = new System.Drawing.Point(1243, 20);
            设置地址.MinimumSize = new System.Drawing.Size(1, 1);
            设置地址.Name = "设置地址";
            设置地址.Size = new System.Drawing.Size(100, 30);
            设置地址.Symbol = 61459;
            设置地址.TabIndex = 480;
            设置地址.Text = "相机设置";
            设置地址.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            设置地址.Click += 设置地址_Click;
            // 
            // btnCheck
            // 
            btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCheck.Location = new System.Drawing.Point(1137, 20);
            btnCheck.MinimumSize = new System.Drawing.Size(1, 1);
            btnCheck.Name = "btnCheck";
            btnCheck.Size = new System.Drawing.Size(100, 30);
            btnCheck.Symbol = 61473;
            btnCheck.TabIndex = 479;
            btnCheck.Text = "显示全部";
            btnCheck.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCheck.Click += btnCheck_Click;
            // 
            // T3
            // 
            T3.Cursor = System.Windows.Forms.Cursors.IBeam;
            T3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            T3.Location = new System.Drawing.Point(1020, 20);
            T3.Margin = new Padding(4, 5, 4, 5);
            T3.MinimumSize = new System.Drawing.Size(1, 16);
            T3.Name = "T3";
            T3.ReadOnly = true;
            T3.ShowText = false;
            T3.Size = new System.Drawing.Size(100, 30);
            T3.TabIndex = 473;
            T3.TabStop = false;
            T3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            T3.Watermark = "";
            // 
            // L3
            // 
            L3.AutoSize = true;
            L3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            L3.Location = new System.Drawing.Point(820, 20);
            L3.Name = "L3";
            L3.Size = new System.Drawing.Size(151, 21);
            L3.TabIndex = 472;
            L3.Text = "当日已检UDI总数量";
            L3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T2
            // 
            T2.Cursor = System.Windows.Forms.Cursors.IBeam;
            T2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            T2.Location = new System.Drawing.Point(620, 20);
            T2.Margin = new Padding(4, 5, 4, 5);
            T2.MinimumSize = new System.Drawing.Size(1, 16);
            T2.Name = "T2";
            T2.ReadOnly = true;
            T2.ShowText = false;
            T2.Size = new System.Drawing.Size(100, 30);
            T2.TabIndex = 471;
            T2.TabStop = false;
            T2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            T2.Watermark = "";
            // 
            // L2
            // 
            L2.AutoSize = true;
            L2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            L2.Location = new System.Drawing.Point(420, 20);
            L2.Name = "L2";
            L2.Size = new System.Drawing.Size(151, 21);
            L2.TabIndex = 470;
            L2.Text = "当日待检UDI总数量";
            L2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T1
            // 
            T1.Cursor = System.Windows.Forms.Cursors.IBeam;
            T1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            T1.Location = new System.Drawing.Point(220, 20);
            T1.Margin = new Padding(4, 5, 4, 5);
            T1.MinimumSize = new System.Drawing.Size(1, 16);
            T1.Name = "T1";
            T1.ReadOnly = true;
            T1.ShowText = false;
            T1.Size = new System.Drawing.Size(100, 30);
            T1.TabIndex = 469;
            T1.TabStop = false;
            T1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            T1.Watermark = "";
            // 
            // L1
            // 
            L1.AutoSize = true;
            L1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            L1.Location = new System.Drawing.Point(20, 20);
            L1.Name = "L1";
            L1.Size = new System.Drawing.Size(167, 21);
            L1.TabIndex = 118;
            L1.Text = "当日待检UDI任务数量";
            L1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMid
            // 
            pnlMid.Controls.Add(udv);
            pnlMid.Dock = DockStyle.Fill;
            pnlMid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlMid.Location = new System.Drawing.Point(0, 105);
            pnlMid.Margin = new Padding(4, 5, 4, 5);
            pnlMid.MinimumSize = new System.Drawing.Size(1, 1);
            pnlMid.Name = "pnlMid";
            pnlMid.Size = new System.Drawing.Size(1480, 615);
            pnlMid.TabIndex = 447;
            pnlMid.Text = null;
            pnlMid.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // udv
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            udv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            udv.BackgroundColor = System.Drawing.Color.FromArgb(243, 249, 255);
            udv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            udv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            udv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            udv.DefaultCellStyle = dataGridViewCellStyle3;
            udv.Dock = DockStyle.Fill;
            udv.EnableHeadersVisualStyles = false;
            udv.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            udv.GridColor = System.Drawing.Color.FromArgb(104, 173, 255);
            udv.Location = new System.Drawing.Point(0, 0);
            udv.Name = "udv";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            udv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            udv.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            udv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            udv.RowTemplate.Height = 23;
            udv.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            udv.SelectedIndex = -1;
            udv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            udv.Size = new System.Drawing.Size(1480, 615);
            udv.TabIndex = 443;
            udv.CellDoubleClick += udv_CellDoubleClick;
            // 
            // UDI_CHECK_4
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(1480, 720);
            Controls.Add(pnlMid);
            Controls.Add(pnlTop);
            Name = "UDI_CHECK_4";
            Text = "视觉检测";
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            pnlMid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)udv).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

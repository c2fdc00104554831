/*
 * A SunnyUI page that lists documents and videos tagged with the same category text as its title,
 * each list in its own tab. On Load it reads both lists from MySQL through SqlSugar and binds them
 * to two grids. Double-clicking a row opens a modal preview: documents by id, videos by display
 * name and URL. InitializeComponent builds the tabs and grids and wires the double-click handlers.
 * The constructor hooks Load and Paint, and each repaint closes and replaces the shared scanner
 * held on Main.
 */
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Utilities;

#nullable enable
namespace CYVEZO{
    [ToolboxItem(false)]
    public class UDI_LXKF : UIPage
    {
        private UITabControlMenu uiTabControlMenu1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private UIDataGridView uiDataGridView1;
        private UIDataGridView uiDataGridView2;
        /// <summary>
        /// Set to null here and never assigned in this class, so Dispose skips it.
        /// </summary>
        private IContainer? components = (IContainer)null;

        public UDI_LXKF()
        {
            this.InitializeComponent();
            // The handlers are attached after InitializeComponent, so the grids already exist when
            // Load adds columns to them.
            this.Load += new EventHandler(this.UDI_DILXKF_Load);
            this.Paint += new PaintEventHandler(this.UDI_LXKF_Paint);
        }

        private void UDI_LXKF_Paint(object? sender, PaintEventArgs e)
        {

            // Paint runs on every repaint, not only on first show. Whenever the shared scanner is
            // open, it is closed, its serial port disposed, and a new unopened ScannerUtility put
            // in its place for other pages to use.
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();

                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        /// <summary>
        /// Load runs once per page instance, so the columns are added only once.
        /// </summary>
        private void UDI_DILXKF_Load(object? sender, EventArgs e)
        {
            // The second argument is the entity property the column binds to, so it must name a
            // property the query below fills in.
            this.uiDataGridView1.AddColumn("文件名称", "udi_file_originalname", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AddColumn("最后更改时间", "udi_file_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.Init();
            this.uiDataGridView2.AddColumn("视频名称", "udi_video_originalname", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView2.AddColumn("最后更改时间", "udi_video_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView2.Init();
            // IsAutoCloseConnection closes the connection after each query, so the client is left
            // undisposed.
            SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // Only rows tagged with the same category text as this page's title are listed. The
            // projection keeps just the id, tag, display name and time.
            var ls2= client.Queryable<Entitys.udi_file>().Where(it => it.udi_file_name == "联系客服").Select(it => new Entitys.udi_file
            {
                udi_file_id = it.udi_file_id,
                udi_file_name = it.udi_file_name,
                udi_file_originalname = it.udi_file_originalname,
                udi_file_time = it.udi_file_time
            }).ToList();
            // Clearing DataSource first detaches any earlier binding before the new list is
            // attached.
            this.uiDataGridView1.DataSource = null;
            // Each bound row's DataBoundItem is then a udi_file, which the double-click handler
            // casts back to.
            this.uiDataGridView1.DataSource = ls2;
            // udi_video_url must stay in this projection because the video preview is opened from
            // it.
            var ls = client.Queryable<Entitys.udi_video>().Where(it => it.udi_video_name == "联系客服").Select(it => new Entitys.udi_video
            {
                udi_video_id = it.udi_video_id,
                udi_video_name = it.udi_video_name,
                udi_video_originalname = it.udi_video_originalname,
                udi_video_time = it.udi_video_time,
                udi_video_url = it.udi_video_url
            }).ToList();
            this.uiDataGridView2.DataSource = null;
            this.uiDataGridView2.DataSource = ls;
        }

        /// <summary>
        /// This acts on the first selected row, not on the cell the event reports.
        /// </summary>
        private void uiDataGridView1_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            // With no selected row, for example after a double-click that selected nothing, there
            // is nothing to open.
            if (this.uiDataGridView1.SelectedRows.Count == 0)
                return;

            // The as-cast yields null for rows not bound to udi_file, and then nothing opens.
            Entitys.udi_file dataBoundItem = this.uiDataGridView1.SelectedRows[0].DataBoundItem as Entitys.udi_file;
            if (dataBoundItem != null)
            {
                // Only the id is passed, which is why the projection in Load keeps udi_file_id.
                // ShowDialog blocks until the preview is closed.
                UDI_FilePreviewForm udiFilePreviewForm = new UDI_FilePreviewForm(dataBoundItem.udi_file_id);
                udiFilePreviewForm.ShowDialog();
            }
        }
        private void uiDataGridView2_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (this.uiDataGridView2.SelectedRows.Count == 0)
                return;

            // Same pattern as the document grid: the bound udi_video is read from the first
            // selected row, and a failed cast opens nothing.
            Entitys.udi_video dataBoundItem = this.uiDataGridView2.SelectedRows[0].DataBoundItem as Entitys.udi_video;
            if (dataBoundItem != null)
            {
                // Unlike the document preview, this form receives the display name and the URL
                // directly rather than an id.
                UDI_VideoPreviewForm udiFilePreviewForm = new UDI_VideoPreviewForm(dataBoundItem.udi_video_originalname,dataBoundItem.udi_video_url);
                udiFilePreviewForm.ShowDialog();
            }
        }
        protected override void Dispose(
          bool disposing)
        {
            // Managed components are released only when called from Dispose rather than from a
            // finalizer, and only if the container exists.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// tabPage2 ("视频") is added to the tab control before tabPage1, so the video tab comes
        /// first and SelectedIndex 0 opens on it. SuspendLayout and BeginInit batch the property
        /// changes until ResumeLayout and EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.uiTabControlMenu1 = new UITabControlMenu();
            this.tabPage2 = new TabPage();
            this.tabPage1 = new TabPage();
            this.uiDataGridView1 = new UIDataGridView();
            this.uiDataGridView2 = new UIDataGridView();
            this.uiTabControlMenu1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.uiDataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.uiDataGridView2).BeginInit();
            this.SuspendLayout();

            this.uiTabControlMenu1.Alignment = TabAlignment.Left;
            this.uiTabControlMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiTabControlMenu1.Controls.Add((Control)this.tabPage2);
            this.uiTabControlMenu1.Controls.Add((Control)this.tabPage1);
            this.uiTabControlMenu1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.uiTabControlMenu1.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.uiTabControlMenu1.Location = new Point(2, 3);
            this.uiTabControlMenu1.Multiline = true;
            this.uiTabControlMenu1.Name = "uiTabControlMenu1";
            this.uiTabControlMenu1.SelectedIndex = 0;
            this.uiTabControlMenu1.Size = new Size(797, 445);
            this.uiTabControlMenu1.SizeMode = TabSizeMode.Fixed;
            this.uiTabControlMenu1.TabIndex = 4;

            this.tabPage2.Controls.Add((Control)this.uiDataGridView2);
            this.tabPage2.Location = new Point(201, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(596, 445);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "视频";
            this.tabPage2.UseVisualStyleBackColor = true;


            this.tabPage1.Controls.Add((Control)this.uiDataGridView1);
            this.tabPage1.Location = new Point(201, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(596, 445);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "文档";
            this.tabPage1.UseVisualStyleBackColor = true;

            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiDataGridView1.BackgroundColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.uiDataGridView1.GridColor = Color.FromArgb(104, 173, 255);
            this.uiDataGridView1.Location = new Point(2, 1);
            this.uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.uiDataGridView1.RowHeadersWidth = 51;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView1.RowTemplate.Height = 27;
            this.uiDataGridView1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.Size = new Size(593, 442);
            this.uiDataGridView1.Style = UIStyle.Custom;
            this.uiDataGridView1.TabIndex = 18;
            this.uiDataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.uiDataGridView1_CellDoubleClick);

            dataGridViewCellStyle6.BackColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.uiDataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiDataGridView2.BackgroundColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.uiDataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle8.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle8.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.uiDataGridView2.DefaultCellStyle = dataGridViewCellStyle8;
            this.uiDataGridView2.EnableHeadersVisualStyles = false;
            this.uiDataGridView2.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.uiDataGridView2.GridColor = Color.FromArgb(104, 173, 255);
            this.uiDataGridView2.Location = new Point(2, 1);
            this.uiDataGridView2.Name = "uiDataGridView2";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle9.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.uiDataGridView2.RowHeadersWidth = 51;
            dataGridViewCellStyle10.BackColor = Color.White;
            dataGridViewCellStyle10.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle10.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle10.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.uiDataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.uiDataGridView2.RowTemplate.Height = 27;
            this.uiDataGridView2.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.uiDataGridView2.SelectedIndex = -1;
            this.uiDataGridView2.Size = new Size(593, 442);
            this.uiDataGridView2.Style = UIStyle.Custom;
            this.uiDataGridView2.TabIndex = 19;
            this.uiDataGridView2.CellDoubleClick += new DataGridViewCellEventHandler(this.uiDataGridView2_CellDoubleClick);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add((Control)this.uiTabControlMenu1);
            this.Name = nameof(UDI_LXKF);
            this.Text = "联系客服";

            this.uiTabControlMenu1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.uiDataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.uiDataGridView2).EndInit();
            this.ResumeLayout(false);
        }
    }
}

using Sunny.UI;

namespace CYVEZO.Forms
{
    partial class DI_SingleCreateOrigin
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
            // Components are released only on the managed path; when disposing is false this block
            // is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed on both paths, after its own components.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeStorageLayout()
        {
            // Sets sizes, child lists and click handlers on controls that must already be
            // constructed, since nothing here creates them; a field still null here throws on
            // first use. Many values below are tied together by pixel arithmetic, so changing one
            // size usually means changing its neighbours.
            this.btnDCL3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Each pick button is wired to its own handler rather than a shared one.
            this.btnDCL3.Click += new System.EventHandler(this.btnDCL3_Click);


            // Spanning two columns merges the two right-hand cells: 371 + 1 border + 558 = 930 px,
            // the panel width set below.
            this.uiTableLayoutPanel6.SetColumnSpan(this.uiPanel11, 2);
            this.uiPanel11.Controls.Add(this.DCL23);
            this.uiPanel11.Controls.Add(this.btnDCL2);
            this.uiPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel11.FillColor = System.Drawing.Color.White;
            this.uiPanel11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // The table recomputes this on layout; y 73 is row index 2, since each row is 35 px
            // plus a 1 px border: 1 + 2 × 36 = 73.
            this.uiPanel11.Location = new System.Drawing.Point(930, 73);
            // Zero margin lets the panel fill its cell edge to edge, so the child coordinates
            // below are relative to the cell.
            this.uiPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel11.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel11.Name = "uiPanel11";
            // Radius 0 with a white RectColor on a white fill draws no visible frame around the
            // box and button.
            this.uiPanel11.Radius = 0;
            this.uiPanel11.RectColor = System.Drawing.Color.White;
            this.uiPanel11.Size = new System.Drawing.Size(930, 35);
            // Custom style with StyleCustomMode keeps the colours set here instead of the form's
            // theme colours.
            this.uiPanel11.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel11.StyleCustomMode = true;
            this.uiPanel11.TabIndex = 130;
            this.uiPanel11.Text = null;
            this.uiPanel11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            this.DCL23.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Not docked, so the box stays 825 px wide at (5, 5) whatever the panel width.
            this.DCL23.Location = new System.Drawing.Point(5, 5);
            this.DCL23.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL23.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL23.Name = "DCL23";
            this.DCL23.ShowText = false;
            this.DCL23.Size = new System.Drawing.Size(825, 25);
            this.DCL23.StyleCustomMode = true;
            this.DCL23.TabIndex = 42;
            this.DCL23.TagString = "";
            this.DCL23.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL23.Watermark = "请输入储存或操作单位";


            this.btnDCL2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDCL2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 5 px gap after the box: 5 + 825 + 5 = 835. With its 5 px top offset the 25 × 25
            // button fits inside the 35 px row.
            this.btnDCL2.Location = new System.Drawing.Point(835, 5);
            this.btnDCL2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDCL2.Name = "btnDCL2";
            this.btnDCL2.Size = new System.Drawing.Size(25, 25);
            this.btnDCL2.Style = Sunny.UI.UIStyle.Custom;
            // Every pick button in both sections uses this same symbol, so they all look alike.
            this.btnDCL2.Symbol = 61453;
            // Tab order is per container: inside uiPanel11 this button (11) comes before DCL23
            // (42), and the same numbers in other panels do not clash.
            this.btnDCL2.TabIndex = 11;
            this.btnDCL2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDCL2.Click += new System.EventHandler(this.btnDCL2_Click);



            // Same structure as uiPanel11, one row higher (y 37, row index 1), holding DCL13.
            this.uiTableLayoutPanel6.SetColumnSpan(this.uiPanel10, 2);
            this.uiPanel10.Controls.Add(this.DCL13);
            this.uiPanel10.Controls.Add(this.btnDCL1);
            this.uiPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel10.FillColor = System.Drawing.Color.White;
            this.uiPanel10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel10.Location = new System.Drawing.Point(930, 37);
            this.uiPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel10.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel10.Name = "uiPanel10";
            this.uiPanel10.Radius = 0;
            this.uiPanel10.RectColor = System.Drawing.Color.White;
            this.uiPanel10.Size = new System.Drawing.Size(930, 35);
            this.uiPanel10.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel10.StyleCustomMode = true;
            this.uiPanel10.TabIndex = 129;
            this.uiPanel10.Text = null;
            this.uiPanel10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            this.DCL13.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DCL13.Location = new System.Drawing.Point(5, 5);
            this.DCL13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL13.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL13.Name = "DCL13";
            this.DCL13.ShowText = false;
            this.DCL13.Size = new System.Drawing.Size(825, 25);
            this.DCL13.StyleCustomMode = true;
            this.DCL13.TabIndex = 42;
            this.DCL13.TagString = "";
            this.DCL13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL13.Watermark = "请输入储存或操作单位";


            this.btnDCL1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDCL1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDCL1.Location = new System.Drawing.Point(835, 5);
            this.btnDCL1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDCL1.Name = "btnDCL1";
            this.btnDCL1.Size = new System.Drawing.Size(25, 25);
            this.btnDCL1.Style = Sunny.UI.UIStyle.Custom;
            this.btnDCL1.Symbol = 61453;
            this.btnDCL1.TabIndex = 11;
            this.btnDCL1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDCL1.Click += new System.EventHandler(this.btnDCL1_Click);

            // CanEmpty lets this Integer-typed value box be left blank.
            this.DCL32.CanEmpty = true;
            this.DCL32.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCL32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Row index 3 starts at 1 + 3 × 36 = 109, plus the 5 px top margin gives 114; x 377 is
            // the second column start 373 plus the 4 px left margin.
            this.DCL32.Location = new System.Drawing.Point(377, 114);
            this.DCL32.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL32.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL32.Name = "DCL32";
            this.DCL32.ShowText = false;
            // 548 is the 556 px second column less 4 px margin on each side.
            this.DCL32.Size = new System.Drawing.Size(548, 25);
            this.DCL32.Style = Sunny.UI.UIStyle.Custom;
            this.DCL32.TabIndex = 126;
            this.DCL32.TagString = "";
            this.DCL32.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL32.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.DCL32.Watermark = "请输入尺寸值";

            // The type boxes get neither the Integer type nor CanEmpty here, unlike the value
            // boxes beside them.
            this.DCL31.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCL31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DCL31.Location = new System.Drawing.Point(5, 114);
            this.DCL31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL31.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL31.Name = "DCL31";
            this.DCL31.ShowText = false;
            // 363 is the 371 px first column less 4 px margin on each side.
            this.DCL31.Size = new System.Drawing.Size(363, 25);
            this.DCL31.Style = Sunny.UI.UIStyle.Custom;
            this.DCL31.TabIndex = 125;
            this.DCL31.TagString = "";
            this.DCL31.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL31.Watermark = "请输入临床使用尺寸类型";

            this.DCL22.CanEmpty = true;
            this.DCL22.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCL22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DCL22.Location = new System.Drawing.Point(377, 78);
            this.DCL22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL22.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL22.Name = "DCL22";
            this.DCL22.ShowText = false;
            this.DCL22.Size = new System.Drawing.Size(548, 25);
            this.DCL22.Style = Sunny.UI.UIStyle.Custom;
            this.DCL22.TabIndex = 122;
            this.DCL22.TagString = "";
            this.DCL22.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL22.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.DCL22.Watermark = "请输入尺寸值";

            this.DCL21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCL21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DCL21.Location = new System.Drawing.Point(5, 78);
            this.DCL21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL21.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL21.Name = "DCL21";
            this.DCL21.ShowText = false;
            this.DCL21.Size = new System.Drawing.Size(363, 25);
            this.DCL21.Style = Sunny.UI.UIStyle.Custom;
            this.DCL21.TabIndex = 121;
            this.DCL21.TagString = "";
            this.DCL21.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL21.Watermark = "请输入临床使用尺寸类型";

            this.DCL12.CanEmpty = true;
            this.DCL12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCL12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DCL12.Location = new System.Drawing.Point(377, 42);
            this.DCL12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL12.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL12.Name = "DCL12";
            this.DCL12.ShowText = false;
            this.DCL12.Size = new System.Drawing.Size(548, 25);
            this.DCL12.Style = Sunny.UI.UIStyle.Custom;
            this.DCL12.TabIndex = 118;
            this.DCL12.TagString = "";
            this.DCL12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL12.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.DCL12.Watermark = "请输入尺寸值";

            this.DCL11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.DCL11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCL11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DCL11.Location = new System.Drawing.Point(5, 42);
            this.DCL11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DCL11.MinimumSize = new System.Drawing.Size(1, 16);
            this.DCL11.Name = "DCL11";
            this.DCL11.ShowText = false;
            this.DCL11.Size = new System.Drawing.Size(363, 25);
            this.DCL11.Style = Sunny.UI.UIStyle.Custom;
            this.DCL11.TabIndex = 117;
            this.DCL11.TagString = "";
            this.DCL11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.DCL11.Watermark = "请输入临床使用尺寸类型";




            // This header spans the same two columns as the unit panels below it: the 930 px cell
            // less 3 px on each side gives 924.
            this.uiTableLayoutPanel6.SetColumnSpan(this.uiLabel51, 2);
            this.uiLabel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel51.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel51.Location = new System.Drawing.Point(933, 1);
            this.uiLabel51.Name = "uiLabel51";
            this.uiLabel51.Size = new System.Drawing.Size(924, 35);
            this.uiLabel51.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel51.TabIndex = 115;
            this.uiLabel51.Text = "尺寸单位";
            this.uiLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.uiLabel50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel50.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel50.Location = new System.Drawing.Point(376, 1);
            this.uiLabel50.Name = "uiLabel50";
            // 550 is the 556 px second column less 3 px on each side.
            this.uiLabel50.Size = new System.Drawing.Size(550, 35);
            this.uiLabel50.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel50.TabIndex = 114;
            this.uiLabel50.Text = "尺寸值";
            this.uiLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.uiLabel48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel48.Location = new System.Drawing.Point(4, 1);
            this.uiLabel48.Name = "uiLabel48";
            this.uiLabel48.Size = new System.Drawing.Size(365, 35);
            this.uiLabel48.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel48.TabIndex = 113;
            this.uiLabel48.Text = "临床使用尺寸类型";
            this.uiLabel48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.uiLabel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel37.Location = new System.Drawing.Point(4, 145);
            this.uiLabel37.Name = "uiLabel37";
            // This row is 37 px tall, not 35, because the table gives its 2 spare pixels to the
            // last row (see uiTableLayoutPanel5).
            this.uiLabel37.Size = new System.Drawing.Size(365, 37);
            this.uiLabel37.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel37.TabIndex = 86;
            this.uiLabel37.Text = "特殊使用尺寸说明：";
            // MiddleRight puts the caption against the input in the next column.
            this.uiLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


            this.ucPanelTitle5.BackColor = System.Drawing.Color.White;
            // Border and RectColor use the same colour.
            this.ucPanelTitle5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.ucPanelTitle5.ConerRadius = 1;
            this.ucPanelTitle5.Controls.Add(this.uiTableLayoutPanel5);
            this.ucPanelTitle5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelTitle5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            // Pixel unit, unlike the 12-point fonts elsewhere: 15 px is 11.25 pt at 96 DPI, while
            // 12 pt renders as 16 px, so the title text is slightly smaller than the body text.
            this.ucPanelTitle5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // The section can be expanded but starts collapsed; the user opens it to reach the
            // table.
            this.ucPanelTitle5.IsCanExpand = true;
            this.ucPanelTitle5.IsExpand = false;
            this.ucPanelTitle5.IsRadius = true;
            this.ucPanelTitle5.IsShowRect = true;
            // Docked Top, so the stacking comes from the order in the parent's Controls, not from
            // this Location; it reads as directly under ucPanelTitle4 (900 + 180 = 1080).
            this.ucPanelTitle5.Location = new System.Drawing.Point(0, 1080);
            this.ucPanelTitle5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucPanelTitle5.Name = "ucPanelTitle5";
            // With 1 px padding and a 183 px table docked Bottom, 215 − 1 − 183 = 31 is the
            // table's y, leaving the top strip for the title.
            this.ucPanelTitle5.Padding = new System.Windows.Forms.Padding(1);
            this.ucPanelTitle5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.ucPanelTitle5.RectWidth = 1;
            // Height covers the title strip, the table and the padding: 31 + 183 + 1 = 215.
            this.ucPanelTitle5.Size = new System.Drawing.Size(1863, 215);
            this.ucPanelTitle5.TabIndex = 101;
            this.ucPanelTitle5.Title = "储存或操作信息";




            // Each single cell border takes 1 px. Four columns have 5 vertical borders and five
            // rows have 6 horizontal ones, and these pixels enter every size below.
            this.uiTableLayoutPanel5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.uiTableLayoutPanel5.ColumnCount = 4;
            // The percent columns share 1861 − 5 = 1856 px: 20% gives 371, 30% gives 556, and the
            // last column takes the remainder, 1856 − 371 − 556 − 371 = 558. The column starts are
            // 1, 373, 930 and 1302.
            this.uiTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.uiTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.uiTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.uiTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // Controls.Add takes column, then row. Row 0 holds the headers. Rows 1 to 3 hold
            // condition, minimum, maximum and unit panel. Row 4 holds the special-condition
            // caption and its text box.
            this.uiTableLayoutPanel5.Controls.Add(this.uiPanel9, 3, 3);
            this.uiTableLayoutPanel5.Controls.Add(this.uiPanel8, 3, 2);
            this.uiTableLayoutPanel5.Controls.Add(this.uiPanel7, 3, 1);
            this.uiTableLayoutPanel5.Controls.Add(this.STR33, 2, 3);
            this.uiTableLayoutPanel5.Controls.Add(this.STR32, 1, 3);
            this.uiTableLayoutPanel5.Controls.Add(this.STR31, 0, 3);
            this.uiTableLayoutPanel5.Controls.Add(this.STR23, 2, 2);
            this.uiTableLayoutPanel5.Controls.Add(this.STR22, 1, 2);
            this.uiTableLayoutPanel5.Controls.Add(this.STR21, 0, 2);
            this.uiTableLayoutPanel5.Controls.Add(this.STR13, 2, 1);
            this.uiTableLayoutPanel5.Controls.Add(this.STR12, 1, 1);
            this.uiTableLayoutPanel5.Controls.Add(this.STR11, 0, 1);
            this.uiTableLayoutPanel5.Controls.Add(this.uiLabel49, 3, 0);
            this.uiTableLayoutPanel5.Controls.Add(this.uiLabel47, 1, 0);
            this.uiTableLayoutPanel5.Controls.Add(this.uiLabel46, 0, 0);
            this.uiTableLayoutPanel5.Controls.Add(this.uiLabel36, 0, 4);
            this.uiTableLayoutPanel5.Controls.Add(this.uiTextBox_TSCCHCZTJ, 1, 4);
            // Docked Bottom inside the titled panel, so the table keeps to the lower edge and the
            // title strip keeps the space above it.
            this.uiTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiTableLayoutPanel5.Location = new System.Drawing.Point(1, 31);
            this.uiTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(5);
            this.uiTableLayoutPanel5.Name = "uiTableLayoutPanel5";
            // Each row is 35 px absolute: 5 × 35 + 6 borders = 181 px, 2 px short of the 183 px
            // height. The table gives the spare to the last row, so row 4 is 37 px.
            this.uiTableLayoutPanel5.RowCount = 5;
            this.uiTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.uiTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.uiTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.uiTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.uiTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            // 1861 is the titled panel's 1863 less 1 px padding on each side.
            this.uiTableLayoutPanel5.Size = new System.Drawing.Size(1861, 183);
            this.uiTableLayoutPanel5.Style = Sunny.UI.UIStyle.Custom;
            this.uiTableLayoutPanel5.TabIndex = 97;
            this.uiTableLayoutPanel5.TagString = null;


            // Unit cell for row 3, holding the text box and its pick button.
            this.uiPanel9.Controls.Add(this.STR34);
            this.uiPanel9.Controls.Add(this.btnSTR3);
            this.uiPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel9.FillColor = System.Drawing.Color.White;
            this.uiPanel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Column 3 starts at 1302, and row 3 starts at 1 + 3 × 36 = 109.
            this.uiPanel9.Location = new System.Drawing.Point(1302, 109);
            this.uiPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel9.Name = "uiPanel9";
            this.uiPanel9.Radius = 0;
            this.uiPanel9.RectColor = System.Drawing.Color.White;
            // 558 px is the remainder width left to the last column.
            this.uiPanel9.Size = new System.Drawing.Size(558, 35);
            this.uiPanel9.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel9.StyleCustomMode = true;
            this.uiPanel9.TabIndex = 130;
            this.uiPanel9.Text = null;
            this.uiPanel9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            this.STR34.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR34.Location = new System.Drawing.Point(5, 5);
            this.STR34.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR34.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR34.Name = "STR34";
            this.STR34.ShowText = false;
            // A 450 px box fixed at (5, 5). The button sits at 5 + 450 + 5 = 460 and ends at 485,
            // inside the 558 px panel.
            this.STR34.Size = new System.Drawing.Size(450, 25);
            this.STR34.StyleCustomMode = true;
            this.STR34.TabIndex = 42;
            this.STR34.TagString = "";
            this.STR34.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR34.Watermark = "请输入储存或操作单位";


            this.btnSTR3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSTR3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTR3.Location = new System.Drawing.Point(460, 5);
            this.btnSTR3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSTR3.Name = "btnSTR3";
            this.btnSTR3.Size = new System.Drawing.Size(25, 25);
            this.btnSTR3.Style = Sunny.UI.UIStyle.Custom;
            this.btnSTR3.Symbol = 61453;
            this.btnSTR3.TabIndex = 11;
            this.btnSTR3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTR3.Click += new System.EventHandler(this.btnSTR3_Click);


            this.uiPanel8.Controls.Add(this.STR24);
            this.uiPanel8.Controls.Add(this.btnSTR2);
            this.uiPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel8.FillColor = System.Drawing.Color.White;
            this.uiPanel8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel8.Location = new System.Drawing.Point(1302, 73);
            this.uiPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel8.Name = "uiPanel8";
            this.uiPanel8.Radius = 0;
            this.uiPanel8.RectColor = System.Drawing.Color.White;
            this.uiPanel8.Size = new System.Drawing.Size(558, 35);
            this.uiPanel8.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel8.StyleCustomMode = true;
            this.uiPanel8.TabIndex = 129;
            this.uiPanel8.Text = null;
            this.uiPanel8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            this.STR24.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR24.Location = new System.Drawing.Point(5, 5);
            this.STR24.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR24.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR24.Name = "STR24";
            this.STR24.ShowText = false;
            this.STR24.Size = new System.Drawing.Size(450, 25);
            this.STR24.StyleCustomMode = true;
            this.STR24.TabIndex = 42;
            this.STR24.TagString = "";
            this.STR24.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR24.Watermark = "请输入储存或操作单位";


            this.btnSTR2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSTR2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTR2.Location = new System.Drawing.Point(460, 5);
            this.btnSTR2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSTR2.Name = "btnSTR2";
            this.btnSTR2.Size = new System.Drawing.Size(25, 25);
            this.btnSTR2.Style = Sunny.UI.UIStyle.Custom;
            this.btnSTR2.Symbol = 61453;
            this.btnSTR2.TabIndex = 11;
            this.btnSTR2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTR2.Click += new System.EventHandler(this.btnSTR2_Click);


            this.uiPanel7.Controls.Add(this.STR14);
            this.uiPanel7.Controls.Add(this.btnSTR1);
            this.uiPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel7.FillColor = System.Drawing.Color.White;
            this.uiPanel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel7.Location = new System.Drawing.Point(1302, 37);
            this.uiPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.uiPanel7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.Radius = 0;
            this.uiPanel7.RectColor = System.Drawing.Color.White;
            this.uiPanel7.Size = new System.Drawing.Size(558, 35);
            this.uiPanel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel7.StyleCustomMode = true;
            this.uiPanel7.TabIndex = 128;
            this.uiPanel7.Text = null;
            this.uiPanel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            this.STR14.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR14.Location = new System.Drawing.Point(5, 5);
            this.STR14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR14.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR14.Name = "STR14";
            this.STR14.ShowText = false;
            this.STR14.Size = new System.Drawing.Size(450, 25);
            this.STR14.StyleCustomMode = true;
            this.STR14.TabIndex = 42;
            this.STR14.TagString = "";
            this.STR14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR14.Watermark = "请输入储存或操作单位";


            this.btnSTR1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSTR1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTR1.Location = new System.Drawing.Point(460, 5);
            this.btnSTR1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSTR1.Name = "btnSTR1";
            this.btnSTR1.Size = new System.Drawing.Size(25, 25);
            this.btnSTR1.Style = Sunny.UI.UIStyle.Custom;
            this.btnSTR1.Symbol = 61453;
            this.btnSTR1.TabIndex = 11;
            this.btnSTR1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSTR1.Click += new System.EventHandler(this.btnSTR1_Click);

            // Range maximum. CanEmpty with the Integer type lets each end of the range be left
            // blank on its own.
            this.STR33.CanEmpty = true;
            this.STR33.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Column 2 starts at 930, and 930 + 4 px margin = 934.
            this.STR33.Location = new System.Drawing.Point(934, 114);
            this.STR33.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR33.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR33.Name = "STR33";
            this.STR33.ShowText = false;
            this.STR33.Size = new System.Drawing.Size(363, 25);
            this.STR33.Style = Sunny.UI.UIStyle.Custom;
            this.STR33.TabIndex = 126;
            this.STR33.TagString = "";
            this.STR33.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR33.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.STR33.Watermark = "请输入最高值";

            // Range minimum, in the wider second column.
            this.STR32.CanEmpty = true;
            this.STR32.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR32.Location = new System.Drawing.Point(377, 114);
            this.STR32.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR32.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR32.Name = "STR32";
            this.STR32.ShowText = false;
            this.STR32.Size = new System.Drawing.Size(548, 25);
            this.STR32.Style = Sunny.UI.UIStyle.Custom;
            this.STR32.TabIndex = 125;
            this.STR32.TagString = "";
            this.STR32.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR32.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.STR32.Watermark = "请输入最低值";

            // The condition boxes are not set to Integer, so they take free text.
            this.STR31.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR31.Location = new System.Drawing.Point(5, 114);
            this.STR31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR31.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR31.Name = "STR31";
            this.STR31.ShowText = false;
            this.STR31.Size = new System.Drawing.Size(363, 25);
            this.STR31.Style = Sunny.UI.UIStyle.Custom;
            this.STR31.TabIndex = 124;
            this.STR31.TagString = "";
            this.STR31.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR31.Watermark = "请输入储存或操作条件";

            this.STR23.CanEmpty = true;
            this.STR23.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR23.Location = new System.Drawing.Point(934, 78);
            this.STR23.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR23.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR23.Name = "STR23";
            this.STR23.ShowText = false;
            this.STR23.Size = new System.Drawing.Size(363, 25);
            this.STR23.Style = Sunny.UI.UIStyle.Custom;
            this.STR23.TabIndex = 122;
            this.STR23.TagString = "";
            this.STR23.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR23.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.STR23.Watermark = "请输入最高值";

            this.STR22.CanEmpty = true;
            this.STR22.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR22.Location = new System.Drawing.Point(377, 78);
            this.STR22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR22.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR22.Name = "STR22";
            this.STR22.ShowText = false;
            this.STR22.Size = new System.Drawing.Size(548, 25);
            this.STR22.Style = Sunny.UI.UIStyle.Custom;
            this.STR22.TabIndex = 121;
            this.STR22.TagString = "";
            this.STR22.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR22.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.STR22.Watermark = "请输入最低值";

            this.STR21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR21.Location = new System.Drawing.Point(5, 78);
            this.STR21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR21.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR21.Name = "STR21";
            this.STR21.ShowText = false;
            this.STR21.Size = new System.Drawing.Size(363, 25);
            this.STR21.Style = Sunny.UI.UIStyle.Custom;
            this.STR21.TabIndex = 120;
            this.STR21.TagString = "";
            this.STR21.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR21.Watermark = "请输入储存或操作条件";

            this.STR13.CanEmpty = true;
            this.STR13.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR13.Location = new System.Drawing.Point(934, 42);
            this.STR13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR13.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR13.Name = "STR13";
            this.STR13.ShowText = false;
            this.STR13.Size = new System.Drawing.Size(363, 25);
            this.STR13.Style = Sunny.UI.UIStyle.Custom;
            this.STR13.TabIndex = 118;
            this.STR13.TagString = "";
            this.STR13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR13.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.STR13.Watermark = "请输入最高值";

            this.STR12.CanEmpty = true;
            this.STR12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR12.Location = new System.Drawing.Point(377, 42);
            this.STR12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR12.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR12.Name = "STR12";
            this.STR12.ShowText = false;
            this.STR12.Size = new System.Drawing.Size(548, 25);
            this.STR12.Style = Sunny.UI.UIStyle.Custom;
            this.STR12.TabIndex = 117;
            this.STR12.TagString = "";
            this.STR12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR12.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.STR12.Watermark = "请输入最低值";

            this.STR11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STR11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STR11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.STR11.Location = new System.Drawing.Point(5, 42);
            this.STR11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.STR11.MinimumSize = new System.Drawing.Size(1, 16);
            this.STR11.Name = "STR11";
            this.STR11.ShowText = false;
            this.STR11.Size = new System.Drawing.Size(363, 25);
            this.STR11.Style = Sunny.UI.UIStyle.Custom;
            this.STR11.TabIndex = 116;
            this.STR11.TagString = "";
            this.STR11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.STR11.Watermark = "请输入储存或操作条件";

            this.uiLabel49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel49.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel49.Location = new System.Drawing.Point(1305, 1);
            this.uiLabel49.Name = "uiLabel49";
            // 552 is the 558 px last column less 3 px on each side.
            this.uiLabel49.Size = new System.Drawing.Size(552, 35);
            this.uiLabel49.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel49.TabIndex = 115;
            this.uiLabel49.Text = "计量单位";
            this.uiLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // This header covers both the minimum and maximum columns: 556 + 1 + 371 − 6 = 922.
            this.uiTableLayoutPanel5.SetColumnSpan(this.uiLabel47, 2);
            this.uiLabel47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel47.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel47.Location = new System.Drawing.Point(376, 1);
            this.uiLabel47.Name = "uiLabel47";
            this.uiLabel47.Size = new System.Drawing.Size(922, 35);
            this.uiLabel47.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel47.TabIndex = 113;
            this.uiLabel47.Text = "值范围";
            this.uiLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.uiLabel46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel46.Location = new System.Drawing.Point(4, 1);
            this.uiLabel46.Name = "uiLabel46";
            this.uiLabel46.Size = new System.Drawing.Size(365, 35);
            this.uiLabel46.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel46.TabIndex = 112;
            this.uiLabel46.Text = "储存或操作条件";
            this.uiLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.uiLabel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLabel36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel36.Location = new System.Drawing.Point(4, 145);
            this.uiLabel36.Name = "uiLabel36";
            this.uiLabel36.Size = new System.Drawing.Size(365, 37);
            this.uiLabel36.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel36.TabIndex = 85;
            this.uiLabel36.Text = "特殊存储或操作条件：";
            this.uiLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


            // Same frame and colours as ucPanelTitle5, and it also starts collapsed.
            this.ucPanelTitle4.BackColor = System.Drawing.Color.White;
            this.ucPanelTitle4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.ucPanelTitle4.ConerRadius = 1;
            this.ucPanelTitle4.Controls.Add(this.uiTableLayoutPanel4);
            this.ucPanelTitle4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelTitle4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ucPanelTitle4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucPanelTitle4.IsCanExpand = true;
            this.ucPanelTitle4.IsExpand = false;
            this.ucPanelTitle4.IsRadius = true;
            this.ucPanelTitle4.IsShowRect = true;
            // Sits directly above ucPanelTitle5: its 180 px height ends at 1080, where that panel
            // begins.
            this.ucPanelTitle4.Location = new System.Drawing.Point(0, 900);
            this.ucPanelTitle4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucPanelTitle4.Name = "ucPanelTitle4";
            this.ucPanelTitle4.Padding = new System.Windows.Forms.Padding(1);
            this.ucPanelTitle4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.ucPanelTitle4.RectWidth = 1;
            this.ucPanelTitle4.Size = new System.Drawing.Size(1863, 180);
            this.ucPanelTitle4.TabIndex = 103;
            this.ucPanelTitle4.Title = "包装标识信息";




            // Its columns use the same percentages as uiTableLayoutPanel5.
            this.uiTableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.uiTableLayoutPanel4.ColumnCount = 4;
            this.uiTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.uiTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.uiTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        }

        #endregion




    }
}

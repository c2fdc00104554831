namespace CYVEZO.Forms
{
    partial class DI_Origin_View
    {
/// <summary>
/// Every control here is docked Fill inside a TableLayoutPanel cell. The panel recomputes Location
/// and Size, so the values written here only mirror that layout; change the column and row styles
/// instead. Each package row is three inputs at x 5, 377 and 934, placed 36 pixels apart: y 42, 78
/// and 114.
/// </summary>
private void InitializePackageLayout()
        {
            PKG33.MinimumSize = new System.Drawing.Size(1, 16);
            PKG33.Name = "PKG33";
            PKG33.ShowText = false;
            PKG33.Size = new System.Drawing.Size(363, 25);
            PKG33.Style = Sunny.UI.UIStyle.Custom;
            PKG33.TabIndex = 125;
            PKG33.TagString = "";
            PKG33.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // The count inputs (PKG13, PKG23, PKG33) use the Integer edit type. The identifier and
            // level inputs set no Type.
            PKG33.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            PKG33.Watermark = "请输入本级包装内包含小一级相同产品标识的包装数量";
            // 
            // PKG32
            // 
            PKG32.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG32.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Column 1 starts at x 373, which is 1 border + 371 for column 0 + 1 border. The
            // 4-pixel left margin puts the box at 377, and 556 − 8 = 548 wide.
            PKG32.Location = new System.Drawing.Point(377, 114);
            PKG32.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG32.MinimumSize = new System.Drawing.Size(1, 16);
            PKG32.Name = "PKG32";
            PKG32.ShowText = false;
            PKG32.Size = new System.Drawing.Size(548, 25);
            PKG32.Style = Sunny.UI.UIStyle.Custom;
            PKG32.TabIndex = 124;
            PKG32.TagString = "";
            PKG32.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG32.Watermark = "清输入产品包装级别";
            // 
            // PKG31
            // 
            PKG31.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG31.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Each row is 35 pixels plus a 1-pixel border. Row 3 starts at 1 + 3 × 36 = 109, and
            // the 5-pixel top margin gives 114. The height is 35 − 10 = 25.
            PKG31.Location = new System.Drawing.Point(5, 114);
            PKG31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG31.MinimumSize = new System.Drawing.Size(1, 16);
            PKG31.Name = "PKG31";
            PKG31.ShowText = false;
            PKG31.Size = new System.Drawing.Size(363, 25);
            PKG31.Style = Sunny.UI.UIStyle.Custom;
            PKG31.TabIndex = 123;
            PKG31.TagString = "";
            PKG31.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG31.Watermark = "请输入包装产品标识";
            // 
            // PKG23
            // 
            PKG23.CanEmpty = true;
            PKG23.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG23.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Column 2 starts at 1 + 371 + 1 + 556 + 1 = 930. With the 4-pixel margin the box sits
            // at 934 and is 371 − 8 = 363 wide.
            PKG23.Location = new System.Drawing.Point(934, 78);
            PKG23.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG23.MinimumSize = new System.Drawing.Size(1, 16);
            PKG23.Name = "PKG23";
            PKG23.ShowText = false;
            PKG23.Size = new System.Drawing.Size(363, 25);
            PKG23.Style = Sunny.UI.UIStyle.Custom;
            PKG23.TabIndex = 121;
            PKG23.TagString = "";
            PKG23.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG23.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            PKG23.Watermark = "请输入本级包装内包含小一级相同产品标识的包装数量";
            // 
            // PKG22
            // 
            PKG22.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG22.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PKG22.Location = new System.Drawing.Point(377, 78);
            PKG22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG22.MinimumSize = new System.Drawing.Size(1, 16);
            PKG22.Name = "PKG22";
            PKG22.ShowText = false;
            PKG22.Size = new System.Drawing.Size(548, 25);
            PKG22.Style = Sunny.UI.UIStyle.Custom;
            PKG22.TabIndex = 120;
            PKG22.TagString = "";
            PKG22.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG22.Watermark = "清输入产品包装级别";
            // 
            // PKG21
            // 
            PKG21.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG21.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PKG21.Location = new System.Drawing.Point(5, 78);
            PKG21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG21.MinimumSize = new System.Drawing.Size(1, 16);
            PKG21.Name = "PKG21";
            PKG21.ShowText = false;
            PKG21.Size = new System.Drawing.Size(363, 25);
            PKG21.Style = Sunny.UI.UIStyle.Custom;
            PKG21.TabIndex = 119;
            PKG21.TagString = "";
            PKG21.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG21.Watermark = "请输入包装产品标识";
            // 
            // PKG13
            // 
            PKG13.CanEmpty = true;
            PKG13.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG13.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PKG13.Location = new System.Drawing.Point(934, 42);
            PKG13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG13.MinimumSize = new System.Drawing.Size(1, 16);
            PKG13.Name = "PKG13";
            PKG13.ShowText = false;
            PKG13.Size = new System.Drawing.Size(363, 25);
            PKG13.Style = Sunny.UI.UIStyle.Custom;
            PKG13.TabIndex = 117;
            PKG13.TagString = "";
            PKG13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG13.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            PKG13.Watermark = "请输入本级包装内包含小一级相同产品标识的包装数量";
            // 
            // PKG12
            // 
            PKG12.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG12.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PKG12.Location = new System.Drawing.Point(377, 42);
            PKG12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG12.MinimumSize = new System.Drawing.Size(1, 16);
            PKG12.Name = "PKG12";
            PKG12.ShowText = false;
            PKG12.Size = new System.Drawing.Size(548, 25);
            PKG12.Style = Sunny.UI.UIStyle.Custom;
            PKG12.TabIndex = 116;
            PKG12.TagString = "";
            PKG12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG12.Watermark = "清输入产品包装级别";
            // 
            // PKG11
            // 
            PKG11.Cursor = System.Windows.Forms.Cursors.IBeam;
            PKG11.Dock = System.Windows.Forms.DockStyle.Fill;
            PKG11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PKG11.Location = new System.Drawing.Point(5, 42);
            PKG11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            PKG11.MinimumSize = new System.Drawing.Size(1, 16);
            PKG11.Name = "PKG11";
            PKG11.ShowText = false;
            PKG11.Size = new System.Drawing.Size(363, 25);
            PKG11.Style = Sunny.UI.UIStyle.Custom;
            // Tab order runs across a row and then down: PKG11 to PKG13 take 115–117, the next row
            // starts at 119, and the last starts at 123.
            PKG11.TabIndex = 115;
            PKG11.TagString = "";
            PKG11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            PKG11.Watermark = "请输入包装产品标识";
            // 
            // uiLabel45
            // 
            uiLabel45.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel45.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // The header for column 3 sits at x 1305 and is 552 wide: a 558-pixel cell less
            // 3-pixel margins on each side. The four cells add up to 1 + 371 + 1 + 556 + 1 + 371 +
            // 1 + 558 + 1 = 1861, the same width as uiTableLayoutPanel2 and 3.
            uiLabel45.Location = new System.Drawing.Point(1305, 1);
            uiLabel45.Name = "uiLabel45";
            // Header labels have 3-pixel side margins and no vertical margin, so they fill the
            // whole 35-pixel row from y 1. The text boxes use margins of 4 and 5.
            uiLabel45.Size = new System.Drawing.Size(552, 35);
            uiLabel45.Style = Sunny.UI.UIStyle.Custom;
            uiLabel45.TabIndex = 114;
            uiLabel45.Text = "包装内含小一级包装产品标识";
            uiLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel28
            // 
            uiLabel28.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel28.Location = new System.Drawing.Point(933, 1);
            uiLabel28.Name = "uiLabel28";
            uiLabel28.Size = new System.Drawing.Size(365, 35);
            uiLabel28.Style = Sunny.UI.UIStyle.Custom;
            uiLabel28.TabIndex = 113;
            uiLabel28.Text = "本级包装内包含小一级相同产品标识的包装数量";
            uiLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel4
            // 
            uiLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel4.Location = new System.Drawing.Point(376, 1);
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Size = new System.Drawing.Size(550, 35);
            uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            uiLabel4.TabIndex = 112;
            uiLabel4.Text = "产品包装级别";
            uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel3
            // 
            uiLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel3.Location = new System.Drawing.Point(4, 1);
            uiLabel3.Name = "uiLabel3";
            uiLabel3.Size = new System.Drawing.Size(365, 35);
            uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            uiLabel3.TabIndex = 111;
            uiLabel3.Text = "包装产品标识";
            uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucPanelTitle3
            // 
            ucPanelTitle3.BackColor = System.Drawing.Color.White;
            // These colors match ucPanelTitle2, so the two sections draw alike.
            ucPanelTitle3.BorderColor = System.Drawing.Color.FromArgb(80, 160, 255);
            ucPanelTitle3.ConerRadius = 1;
            ucPanelTitle3.Controls.Add(uiTableLayoutPanel3);
            ucPanelTitle3.Dock = System.Windows.Forms.DockStyle.Top;
            ucPanelTitle3.FillColor = System.Drawing.Color.FromArgb(243, 249, 255);
            // Titles are sized in pixels while cell text uses points. At 96 DPI, 15 px is 11.25
            // pt, a little smaller than the 12 pt cells.
            ucPanelTitle3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ucPanelTitle3.IsCanExpand = true;
            ucPanelTitle3.IsExpand = false;
            ucPanelTitle3.IsRadius = true;
            ucPanelTitle3.IsShowRect = true;
            // This panel is docked Top under ucPanelTitle2: 250 + 540 = 790.
            ucPanelTitle3.Location = new System.Drawing.Point(0, 790);
            ucPanelTitle3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ucPanelTitle3.Name = "ucPanelTitle3";
            ucPanelTitle3.Padding = new System.Windows.Forms.Padding(1);
            ucPanelTitle3.RectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            ucPanelTitle3.RectWidth = 1;
            // 1863 is the 1861-pixel table plus the 1-pixel padding on each side.
            ucPanelTitle3.Size = new System.Drawing.Size(1863, 110);
            ucPanelTitle3.TabIndex = 100;
            ucPanelTitle3.Title = "生产标识信息";
            // 
            // uiTableLayoutPanel3
            // 
            uiTableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            // The 20/30/20/30 split shares 1861 − 5 border pixels = 1856, giving about 371.2 and
            // 556.8. Cells come out as 371, 556, 371 and 558, and the label and input sizes follow
            // these widths.
            uiTableLayoutPanel3.ColumnCount = 4;
            uiTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            uiTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            uiTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            uiTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // Controls.Add takes (control, column, row). Labels sit in columns 0 and 2, their
            // inputs in columns 1 and 3. Row 0 holds the batch and serial-number choices, row 1
            // the production and expiry dates.
            uiTableLayoutPanel3.Controls.Add(uiLabel41, 2, 1);
            uiTableLayoutPanel3.Controls.Add(uiLabel40, 0, 1);
            uiTableLayoutPanel3.Controls.Add(uiLabel39, 2, 0);
            uiTableLayoutPanel3.Controls.Add(uiLabel38, 0, 0);
            uiTableLayoutPanel3.Controls.Add(uiComboBox_SCBSSFBHPH, 1, 0);
            uiTableLayoutPanel3.Controls.Add(uiComboBox_SCBSSFBHXLH, 3, 0);
            uiTableLayoutPanel3.Controls.Add(uiComboBox_SCBSSFBHSCRQ, 1, 1);
            uiTableLayoutPanel3.Controls.Add(uiComboBox_SCBSSFBHSXRQ, 3, 1);
            uiTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The table is docked Bottom inside 1-pixel padding: 110 − 1 − 73 = 36 is its y, and
            // the space above it is left for the title.
            uiTableLayoutPanel3.Location = new System.Drawing.Point(1, 36);
            uiTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(5);
            uiTableLayoutPanel3.Name = "uiTableLayoutPanel3";
            // The height of 73 is 2 rows × 35 + 3 border pixels. Changing RowCount needs the table
            // and panel heights changed with it.
            uiTableLayoutPanel3.RowCount = 2;
            uiTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel3.Size = new System.Drawing.Size(1861, 73);
            uiTableLayoutPanel3.Style = Sunny.UI.UIStyle.Custom;
            uiTableLayoutPanel3.TabIndex = 97;
            uiTableLayoutPanel3.TagString = null;
            // 
            // uiLabel41
            // 
            uiLabel41.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel41.Location = new System.Drawing.Point(933, 37);
            uiLabel41.Name = "uiLabel41";
            uiLabel41.Size = new System.Drawing.Size(365, 35);
            uiLabel41.Style = Sunny.UI.UIStyle.Custom;
            uiLabel41.TabIndex = 104;
            uiLabel41.Text = "生产标识是否包含失效日期：";
            // Labels in tables 2 and 3 align right, so the text ends next to its input cell.
            uiLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel40
            // 
            uiLabel40.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel40.Location = new System.Drawing.Point(4, 37);
            uiLabel40.Name = "uiLabel40";
            uiLabel40.Size = new System.Drawing.Size(365, 35);
            uiLabel40.Style = Sunny.UI.UIStyle.Custom;
            uiLabel40.TabIndex = 103;
            uiLabel40.Text = "生产标识是否包含生产日期：";
            uiLabel40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel39
            // 
            uiLabel39.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel39.Location = new System.Drawing.Point(933, 1);
            uiLabel39.Name = "uiLabel39";
            uiLabel39.Size = new System.Drawing.Size(365, 35);
            uiLabel39.Style = Sunny.UI.UIStyle.Custom;
            uiLabel39.TabIndex = 102;
            uiLabel39.Text = "生产标识是否包含序列号：";
            uiLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel38
            // 
            uiLabel38.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel38.Location = new System.Drawing.Point(4, 1);
            uiLabel38.Name = "uiLabel38";
            uiLabel38.Size = new System.Drawing.Size(365, 35);
            uiLabel38.Style = Sunny.UI.UIStyle.Custom;
            uiLabel38.TabIndex = 101;
            uiLabel38.Text = "生产标识是否包含批号：";
            uiLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucPanelTitle2
            // 
            ucPanelTitle2.BackColor = System.Drawing.Color.White;
            ucPanelTitle2.BorderColor = System.Drawing.Color.FromArgb(80, 160, 255);
            ucPanelTitle2.ConerRadius = 1;
            ucPanelTitle2.Controls.Add(uiTableLayoutPanel2);
            ucPanelTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            ucPanelTitle2.FillColor = System.Drawing.Color.FromArgb(243, 249, 255);
            ucPanelTitle2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ucPanelTitle2.IsCanExpand = true;
            ucPanelTitle2.IsExpand = false;
            ucPanelTitle2.IsRadius = true;
            ucPanelTitle2.IsShowRect = true;
            ucPanelTitle2.Location = new System.Drawing.Point(0, 250);
            ucPanelTitle2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ucPanelTitle2.Name = "ucPanelTitle2";
            ucPanelTitle2.Padding = new System.Windows.Forms.Padding(1);
            ucPanelTitle2.RectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            ucPanelTitle2.RectWidth = 1;
            ucPanelTitle2.Size = new System.Drawing.Size(1863, 540);
            ucPanelTitle2.TabIndex = 99;
            ucPanelTitle2.Title = "产品甚本信息";
            // 
            // uiTableLayoutPanel2
            // 
            uiTableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            uiTableLayoutPanel2.ColumnCount = 4;
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // Rows 0, 2, 3, 7, 11 and 13 use only columns 0 and 1. Every other row also fills
            // columns 2 and 3.
            uiTableLayoutPanel2.Controls.Add(uiLabel42, 2, 12);
            uiTableLayoutPanel2.Controls.Add(uiLabel32, 2, 10);
            uiTableLayoutPanel2.Controls.Add(uiLabel30, 2, 9);
            uiTableLayoutPanel2.Controls.Add(uiLabel2, 2, 8);
            uiTableLayoutPanel2.Controls.Add(uiLabel25, 2, 6);
            uiTableLayoutPanel2.Controls.Add(uiLabel22, 2, 5);
            uiTableLayoutPanel2.Controls.Add(uiLabel23, 2, 4);
            uiTableLayoutPanel2.Controls.Add(uiLabel43, 0, 13);
            uiTableLayoutPanel2.Controls.Add(uiLabel20, 0, 12);
            uiTableLayoutPanel2.Controls.Add(uiLabel24, 0, 6);
            uiTableLayoutPanel2.Controls.Add(uiLabel33, 0, 7);
            uiTableLayoutPanel2.Controls.Add(uiLabel35, 0, 8);
            uiTableLayoutPanel2.Controls.Add(uiLabel29, 0, 9);
            uiTableLayoutPanel2.Controls.Add(uiLabel31, 0, 10);
            uiTableLayoutPanel2.Controls.Add(uiLabel34, 0, 11);
            uiTableLayoutPanel2.Controls.Add(uiLabel21, 0, 5);
            uiTableLayoutPanel2.Controls.Add(uiLabel18, 0, 4);
            uiTableLayoutPanel2.Controls.Add(uiLabel19, 0, 3);
            uiTableLayoutPanel2.Controls.Add(uiLabel17, 0, 2);
            uiTableLayoutPanel2.Controls.Add(uiLabel15, 0, 1);
            uiTableLayoutPanel2.Controls.Add(uiLabel27, 0, 0);
            uiTableLayoutPanel2.Controls.Add(uiDatePicker_TSRQ, 1, 13);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_QTXXDWZLJ, 3, 12);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_CPHHHBH, 1, 12);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_MJFS, 1, 11);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_SYQSFXYJXMJ, 3, 10);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_SFWWJBZ, 1, 10);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_ZDCFSYCS, 3, 9);
            uiTableLayoutPanel2.Controls.Add(uiComboDataGridView_FLBM, 3, 5);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_ZCZBHHZBAPZBH, 1, 0);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_CPMCTYMC, 1, 1);
            uiTableLayoutPanel2.Controls.Add(uiLabel16, 2, 1);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_SPMC, 3, 1);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_GGXH, 1, 2);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_CPMS, 1, 3);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_SFWBLZTLCP, 1, 4);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_YFLBM, 3, 4);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_CPLX, 1, 5);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_YLQXZCRBARMC, 1, 6);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_YLQXZCRBARYWMC, 3, 6);
            uiTableLayoutPanel2.Controls.Add(uiTextBox_YBBM, 1, 7);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_CGZMRAQXGXX, 1, 8);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_HCHZSB, 3, 8);
            uiTableLayoutPanel2.Controls.Add(uiComboBox_SFBJWYCXSY, 1, 9);
            uiTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The table is docked Bottom in the 540-pixel panel with 1-pixel padding: 540 − 1 −
            // 505 = 34.
            uiTableLayoutPanel2.Location = new System.Drawing.Point(1, 34);
            uiTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(5);
            uiTableLayoutPanel2.Name = "uiTableLayoutPanel2";
            // 14 rows × 35 + 15 border pixels = 505, the table height. A new row needs RowCount,
            // RowStyles and the table and panel heights changed together.
            uiTableLayoutPanel2.RowCount = 14;
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            uiTableLayoutPanel2.Size = new System.Drawing.Size(1861, 505);
            uiTableLayoutPanel2.Style = Sunny.UI.UIStyle.Custom;
            uiTableLayoutPanel2.TabIndex = 98;
            uiTableLayoutPanel2.TagString = null;
            // 
            // uiLabel42
            // 
            uiLabel42.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Row 12 starts at 1 + 12 × 36 = 433.
            uiLabel42.Location = new System.Drawing.Point(933, 433);
            uiLabel42.Name = "uiLabel42";
            uiLabel42.Size = new System.Drawing.Size(365, 35);
            uiLabel42.Style = Sunny.UI.UIStyle.Custom;
            uiLabel42.TabIndex = 150;
            uiLabel42.Text = "其他信息的网址链接：";
            uiLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel32
            // 
            uiLabel32.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel32.Location = new System.Drawing.Point(933, 361);
            uiLabel32.Name = "uiLabel32";
            uiLabel32.Size = new System.Drawing.Size(365, 35);
            uiLabel32.Style = Sunny.UI.UIStyle.Custom;
            uiLabel32.TabIndex = 149;
            uiLabel32.Text = "使用前是否需要进行灭菌：";
            uiLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel30
            // 
            uiLabel30.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel30.Location = new System.Drawing.Point(933, 325);
            uiLabel30.Name = "uiLabel30";
            uiLabel30.Size = new System.Drawing.Size(365, 35);
            uiLabel30.Style = Sunny.UI.UIStyle.Custom;
            uiLabel30.TabIndex = 148;
            uiLabel30.Text = "最大重复使用次数：";
            uiLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel2
            // 
            uiLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel2.Location = new System.Drawing.Point(933, 289);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new System.Drawing.Size(365, 35);
            uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            uiLabel2.TabIndex = 147;
            uiLabel2.Text = "产品类别：";
            uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel25
            // 
            uiLabel25.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel25.Location = new System.Drawing.Point(933, 217);
            uiLabel25.Name = "uiLabel25";
            uiLabel25.Size = new System.Drawing.Size(365, 35);
            uiLabel25.Style = Sunny.UI.UIStyle.Custom;
            uiLabel25.TabIndex = 146;
            uiLabel25.Text = "医疗器械注册人/备案人英文名称：";
            uiLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel22
            // 
            uiLabel22.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel22.Location = new System.Drawing.Point(933, 181);
            uiLabel22.Name = "uiLabel22";
            uiLabel22.Size = new System.Drawing.Size(365, 35);
            uiLabel22.Style = Sunny.UI.UIStyle.Custom;
            uiLabel22.TabIndex = 145;
            uiLabel22.Text = "器械目录分类代码：";
            uiLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel23
            // 
            uiLabel23.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel23.Location = new System.Drawing.Point(933, 145);
            uiLabel23.Name = "uiLabel23";
            uiLabel23.Size = new System.Drawing.Size(365, 35);
            uiLabel23.Style = Sunny.UI.UIStyle.Custom;
            uiLabel23.TabIndex = 144;
            uiLabel23.Text = "原器械目录代码：";
            uiLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel43
            // 
            uiLabel43.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // The last row starts at 1 + 13 × 36 = 469. It ends at 504, and the bottom border
            // makes 505.
            uiLabel43.Location = new System.Drawing.Point(4, 469);
            uiLabel43.Name = "uiLabel43";
            uiLabel43.Size = new System.Drawing.Size(365, 35);
            uiLabel43.Style = Sunny.UI.UIStyle.Custom;
            uiLabel43.TabIndex = 143;
            uiLabel43.Text = "退市日期：";
            uiLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel20
            // 
            uiLabel20.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel20.Location = new System.Drawing.Point(4, 433);
            uiLabel20.Name = "uiLabel20";
            uiLabel20.Size = new System.Drawing.Size(365, 35);
            uiLabel20.Style = Sunny.UI.UIStyle.Custom;
            uiLabel20.TabIndex = 142;
            uiLabel20.Text = "产品货号或编号：";
            uiLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel24
            // 
            uiLabel24.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel24.Location = new System.Drawing.Point(4, 217);
            uiLabel24.Name = "uiLabel24";
            uiLabel24.Size = new System.Drawing.Size(365, 35);
            uiLabel24.Style = Sunny.UI.UIStyle.Custom;
            uiLabel24.TabIndex = 141;
            uiLabel24.Text = "医疗器械注册人/备案人名称：";
            uiLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel33
            // 
            uiLabel33.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel33.Location = new System.Drawing.Point(4, 253);
            uiLabel33.Name = "uiLabel33";
            uiLabel33.Size = new System.Drawing.Size(365, 35);
            uiLabel33.Style = Sunny.UI.UIStyle.Custom;
            uiLabel33.TabIndex = 140;
            uiLabel33.Text = "医保耗材分类编码：";
            uiLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel35
            // 
            uiLabel35.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel35.Location = new System.Drawing.Point(4, 289);
            uiLabel35.Name = "uiLabel35";
            uiLabel35.Size = new System.Drawing.Size(365, 35);
            uiLabel35.Style = Sunny.UI.UIStyle.Custom;
            uiLabel35.TabIndex = 139;
            uiLabel35.Text = "磁共振（MR）安全相关信息：";
            uiLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel29
            // 
            uiLabel29.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel29.Location = new System.Drawing.Point(4, 325);
            uiLabel29.Name = "uiLabel29";
            uiLabel29.Size = new System.Drawing.Size(365, 35);
            uiLabel29.Style = Sunny.UI.UIStyle.Custom;
            uiLabel29.TabIndex = 138;
            uiLabel29.Text = "是否标记为一次性使用：";
            uiLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel31
            // 
            uiLabel31.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel31.Location = new System.Drawing.Point(4, 361);
            uiLabel31.Name = "uiLabel31";
            uiLabel31.Size = new System.Drawing.Size(365, 35);
            uiLabel31.Style = Sunny.UI.UIStyle.Custom;
            uiLabel31.TabIndex = 137;
            uiLabel31.Text = "是否为无菌包装：";
            uiLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel34
            // 
            uiLabel34.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel34.Location = new System.Drawing.Point(4, 397);
            uiLabel34.Name = "uiLabel34";
            uiLabel34.Size = new System.Drawing.Size(365, 35);
            uiLabel34.Style = Sunny.UI.UIStyle.Custom;
            uiLabel34.TabIndex = 136;
            uiLabel34.Text = "灭菌方式：";
            uiLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel21
            // 
            uiLabel21.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel21.Location = new System.Drawing.Point(4, 181);
            uiLabel21.Name = "uiLabel21";
            uiLabel21.Size = new System.Drawing.Size(365, 35);
            uiLabel21.Style = Sunny.UI.UIStyle.Custom;
            uiLabel21.TabIndex = 135;
            uiLabel21.Text = "器械类别：";
            uiLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel18
            // 
            uiLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel18.Location = new System.Drawing.Point(4, 145);
            uiLabel18.Name = "uiLabel18";
            uiLabel18.Size = new System.Drawing.Size(365, 35);
            uiLabel18.Style = Sunny.UI.UIStyle.Custom;
            uiLabel18.TabIndex = 134;
            uiLabel18.Text = "是否为包类/组套类产品：";
            uiLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel19
            // 
            uiLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiLabel19.Location = new System.Drawing.Point(4, 109);
            uiLabel19.Name = "uiLabel19";
            uiLabel19.Size = new System.Drawing.Size(365, 35);
            uiLabel19.Style = Sunny.UI.UIStyle.Custom;
            uiLabel19.TabIndex = 133;
            uiLabel19.Text = "产品描述信息：";
            uiLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel17
            // 
            uiLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
            uiLabel17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Row 2 starts at 1 + 2 × 36 = 73. Labels have no top margin, so they sit directly at
            // the row start.
            uiLabel17.Location = new System.Drawing.Point(4, 73);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    partial class CertificateForm
    {
        #region Windows Form Designer generated code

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
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            uiTabControlMenu1 = new Sunny.UI.UITabControlMenu();
            tabPage1 = new TabPage();
            uiSymbolButton18 = new Sunny.UI.UISymbolButton();
            btnCharList = new Sunny.UI.UISymbolButton();
            btnAddCharacter = new Sunny.UI.UISymbolButton();
            btn1Top = new Sunny.UI.UISymbolButton();
            uiSymbolButton12 = new Sunny.UI.UISymbolButton();
            lbl1 = new Sunny.UI.UILabel();
            txt1 = new Sunny.UI.UITextBox();
            btnView2 = new Sunny.UI.UISymbolButton();
            btnExport = new Sunny.UI.UISymbolButton();
            btnView = new Sunny.UI.UISymbolButton();
            B1 = new Sunny.UI.UISymbolButton();
            uiSymbolButton10 = new Sunny.UI.UISymbolButton();
            lblEndDate = new Sunny.UI.UILabel();
            uiDataGridView_gs = new Sunny.UI.UIDataGridView();
            dpEndDate = new Sunny.UI.UIDatePicker();
            uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            lblStartDate = new Sunny.UI.UILabel();
            dpStartDate = new Sunny.UI.UIDatePicker();
            uiSymbolButton6 = new Sunny.UI.UISymbolButton();
            tabPage2 = new TabPage();
            uiSymbolButton17 = new Sunny.UI.UISymbolButton();
            btnFilter = new Sunny.UI.UISymbolButton();
            txtFilter = new Sunny.UI.UITextBox();
            uiSymbolButton11 = new Sunny.UI.UISymbolButton();
            uiDataGridView_ry = new Sunny.UI.UIDataGridView();
            uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            tabPage3 = new TabPage();
            uiSymbolButton5 = new Sunny.UI.UISymbolButton();
            uiDataGridView_wj = new Sunny.UI.UIDataGridView();
            uiButton7 = new Sunny.UI.UIButton();
            tabPage4 = new TabPage();
            uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            uiDataGridView_sp = new Sunny.UI.UIDataGridView();
            tabPage5 = new TabPage();
            uiTabControl1 = new Sunny.UI.UITabControl();
            tabPage6 = new TabPage();
            uiDataGridView_st = new Sunny.UI.UIDataGridView();
            tabPage7 = new TabPage();
            uiDataGridView_sj = new Sunny.UI.UIDataGridView();
            uiSymbolButton8 = new Sunny.UI.UISymbolButton();
            uiSymbolButton7 = new Sunny.UI.UISymbolButton();
            tabPage8 = new TabPage();
            uiSymbolButton9 = new Sunny.UI.UISymbolButton();
            uiDataGridView_mainpage = new Sunny.UI.UIDataGridView();
            tabPage9 = new TabPage();
            btnSetPassword = new Sunny.UI.UISymbolButton();
            uiSymbolButton13 = new Sunny.UI.UISymbolButton();
            btnCharList2 = new Sunny.UI.UISymbolButton();
            btnAddCharacter2 = new Sunny.UI.UISymbolButton();
            btnFilter2 = new Sunny.UI.UISymbolButton();
            txtFilter2 = new Sunny.UI.UITextBox();
            uiSymbolButton14 = new Sunny.UI.UISymbolButton();
            uiDataGridView_ry2 = new Sunny.UI.UIDataGridView();
            uiSymbolButton15 = new Sunny.UI.UISymbolButton();
            uiSymbolButton16 = new Sunny.UI.UISymbolButton();
            uiTabControlMenu1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_gs).BeginInit();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_ry).BeginInit();
            tabPage3.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_wj).BeginInit();
            tabPage4.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_sp).BeginInit();
            tabPage5.SuspendLayout();
            uiTabControl1.SuspendLayout();
            tabPage6.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_st).BeginInit();
            tabPage7.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_sj).BeginInit();
            tabPage8.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_mainpage).BeginInit();
            tabPage9.SuspendLayout();
            ((ISupportInitialize)uiDataGridView_ry2).BeginInit();
            SuspendLayout();
            // 
            // uiTabControlMenu1
            // 
            uiTabControlMenu1.Alignment = TabAlignment.Left;
            uiTabControlMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiTabControlMenu1.Controls.Add(tabPage1);
            uiTabControlMenu1.Controls.Add(tabPage2);
            uiTabControlMenu1.Controls.Add(tabPage3);
            uiTabControlMenu1.Controls.Add(tabPage4);
            uiTabControlMenu1.Controls.Add(tabPage5);
            uiTabControlMenu1.Controls.Add(tabPage8);
            uiTabControlMenu1.Controls.Add(tabPage9);
            uiTabControlMenu1.DrawMode = TabDrawMode.OwnerDrawFixed;
            uiTabControlMenu1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTabControlMenu1.Location = new Point(3, 38);
            uiTabControlMenu1.Multiline = true;
            uiTabControlMenu1.Name = "uiTabControlMenu1";
            uiTabControlMenu1.SelectedIndex = 0;
            uiTabControlMenu1.Size = new Size(1318, 727);
            uiTabControlMenu1.SizeMode = TabSizeMode.Fixed;
            uiTabControlMenu1.TabIndex = 15;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(uiSymbolButton18);
            tabPage1.Controls.Add(btnCharList);
            tabPage1.Controls.Add(btnAddCharacter);
            tabPage1.Controls.Add(btn1Top);
            tabPage1.Controls.Add(uiSymbolButton12);
            tabPage1.Controls.Add(lbl1);
            tabPage1.Controls.Add(txt1);
            tabPage1.Controls.Add(btnView2);
            tabPage1.Controls.Add(btnExport);
            tabPage1.Controls.Add(btnView);
            tabPage1.Controls.Add(B1);
            tabPage1.Controls.Add(uiSymbolButton10);
            tabPage1.Controls.Add(lblEndDate);
            tabPage1.Controls.Add(uiDataGridView_gs);
            tabPage1.Controls.Add(dpEndDate);
            tabPage1.Controls.Add(uiSymbolButton4);
            tabPage1.Controls.Add(lblStartDate);
            tabPage1.Controls.Add(dpStartDate);
            tabPage1.Controls.Add(uiSymbolButton6);
            tabPage1.Location = new Point(201, 0);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(1117, 727);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "公司授权";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // uiSymbolButton18
            // 
            uiSymbolButton18.Cursor = Cursors.Hand;
            uiSymbolButton18.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton18.Location = new Point(736, 47);
            uiSymbolButton18.MinimumSize = new Size(1, 1);
            uiSymbolButton18.Name = "uiSymbolButton18";
            uiSymbolButton18.Size = new Size(130, 30);
            uiSymbolButton18.Style = Sunny.UI.UIStyle.Custom;
            uiSymbolButton18.Symbol = 61442;
            uiSymbolButton18.TabIndex = 438;
            uiSymbolButton18.Text = "功能授权信息";
            uiSymbolButton18.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton18.Click += uiSymbolButton18_Click;
            // 
            // btnCharList
            // 
            btnCharList.Cursor = Cursors.Hand;
            btnCharList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCharList.Location = new Point(978, 47);
            btnCharList.MinimumSize = new Size(1, 1);
            btnCharList.Name = "btnCharList";
            btnCharList.Size = new Size(100, 29);
            btnCharList.Symbol = 61641;
            btnCharList.TabIndex = 437;
            btnCharList.Text = "角色列表";
            btnCharList.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCharList.Click += but_CharList_Click;
            // 
            // btnAddCharacter
            // 
            btnAddCharacter.Cursor = Cursors.Hand;
            btnAddCharacter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAddCharacter.Location = new Point(872, 47);
            btnAddCharacter.MinimumSize = new Size(1, 1);
            btnAddCharacter.Name = "btnAddCharacter";
            btnAddCharacter.Size = new Size(100, 30);
            btnAddCharacter.Symbol = 61459;
            btnAddCharacter.TabIndex = 435;
            btnAddCharacter.Text = "角色管理";
            btnAddCharacter.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAddCharacter.Click += btnAddCharacter_Click;
            // 
            // btn1Top
            // 
            btn1Top.Cursor = Cursors.Hand;
            btn1Top.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btn1Top.Location = new Point(1084, 46);
            btn1Top.MinimumSize = new Size(1, 1);
            btn1Top.Name = "btn1Top";
            btn1Top.Size = new Size(30, 30);
            btn1Top.Symbol = 61456;
            btn1Top.TabIndex = 434;
            btn1Top.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btn1Top.Click += btn1Top_Click;
            // 
            // uiSymbolButton12
            // 
            uiSymbolButton12.Cursor = Cursors.Hand;
            uiSymbolButton12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton12.Location = new Point(349, 46);
            uiSymbolButton12.MinimumSize = new Size(1, 1);
            uiSymbolButton12.Name = "uiSymbolButton12";
            uiSymbolButton12.Size = new Size(83, 30);
            uiSymbolButton12.Symbol = 61539;
            uiSymbolButton12.TabIndex = 433;
            uiSymbolButton12.Text = "下一个";
            uiSymbolButton12.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton12.Click += uiSymbolButton12_Click;
            // 
            // lbl1
            // 
            lbl1.AutoSize = true;
            lbl1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lbl1.Location = new Point(9, 50);
            lbl1.Name = "lbl1";
            lbl1.Size = new Size(74, 21);
            lbl1.TabIndex = 432;
            lbl1.Text = "公司名称";
            lbl1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txt1
            // 
            txt1.BackColor = Color.White;
            txt1.Cursor = Cursors.IBeam;
            txt1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txt1.Location = new Point(90, 46);
            txt1.Margin = new Padding(4, 5, 4, 5);
            txt1.MinimumSize = new Size(1, 16);
            txt1.Name = "txt1";
            txt1.ShowText = false;
            txt1.Size = new Size(240, 30);
            txt1.TabIndex = 431;
            txt1.TagString = "";
            txt1.TextAlignment = ContentAlignment.MiddleLeft;
            txt1.Watermark = "";
            // 
            // btnView2
            // 
            btnView2.Cursor = Cursors.Hand;
            btnView2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnView2.Location = new Point(826, 7);
            btnView2.MinimumSize = new Size(1, 1);
            btnView2.Name = "btnView2";
            btnView2.Size = new Size(124, 30);
            btnView2.Symbol = 61442;
            btnView2.TabIndex = 430;
            btnView2.Text = "查询按次售后";
            btnView2.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnView2.Click += btnView2_Click;
            // 
            // btnExport
            // 
            btnExport.Cursor = Cursors.Hand;
            btnExport.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnExport.Location = new Point(750, 7);
            btnExport.MinimumSize = new Size(1, 1);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(70, 30);
            btnExport.Symbol = 61891;
            btnExport.TabIndex = 429;
            btnExport.Text = "导出";
            btnExport.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnExport.Click += btnExport_Click;
            // 
            // btnView
            // 
            btnView.Cursor = Cursors.Hand;
            btnView.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnView.Location = new Point(674, 7);
            btnView.MinimumSize = new Size(1, 1);
            btnView.Name = "btnView";
            btnView.Size = new Size(70, 30);
            btnView.Symbol = 61442;
            btnView.TabIndex = 379;
            btnView.Text = "查询";
            btnView.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnView.Click += btnView_Click;
            // 
            // B1
            // 
            B1.Cursor = Cursors.Hand;
            B1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            B1.Location = new Point(984, 7);
            B1.MinimumSize = new Size(1, 1);
            B1.Name = "B1";
            B1.Size = new Size(130, 30);
            B1.Style = Sunny.UI.UIStyle.Custom;
            B1.Symbol = 61543;
            B1.TabIndex = 374;
            B1.Text = "单独功能授权";
            B1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            B1.Click += B1_Click;
            // 
            // uiSymbolButton10
            // 
            uiSymbolButton10.Cursor = Cursors.Hand;
            uiSymbolButton10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton10.Location = new Point(173, 3);
            uiSymbolButton10.MinimumSize = new Size(1, 1);
            uiSymbolButton10.Name = "uiSymbolButton10";
            uiSymbolButton10.Size = new Size(78, 35);
            uiSymbolButton10.Symbol = 61544;
            uiSymbolButton10.TabIndex = 23;
            uiSymbolButton10.Text = "删除";
            uiSymbolButton10.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton10.Click += uiSymbolButton10_Click;
            // 
            // lblEndDate
            // 
            lblEndDate.AutoSize = true;
            lblEndDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblEndDate.Location = new Point(467, 7);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.Size = new Size(74, 21);
            lblEndDate.TabIndex = 378;
            lblEndDate.Text = "结束日期";
            lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiDataGridView_gs
            // 
            uiDataGridView_gs.AllowUserToAddRows = false;
            uiDataGridView_gs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_gs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            uiDataGridView_gs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_gs.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_gs.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            uiDataGridView_gs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            uiDataGridView_gs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            uiDataGridView_gs.DefaultCellStyle = dataGridViewCellStyle3;
            uiDataGridView_gs.EnableHeadersVisualStyles = false;
            uiDataGridView_gs.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_gs.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_gs.Location = new Point(2, 83);
            uiDataGridView_gs.Name = "uiDataGridView_gs";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            uiDataGridView_gs.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            uiDataGridView_gs.RowHeadersWidth = 51;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_gs.RowsDefaultCellStyle = dataGridViewCellStyle5;
            uiDataGridView_gs.RowTemplate.Height = 27;
            uiDataGridView_gs.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_gs.SelectedIndex = -1;
            uiDataGridView_gs.Size = new Size(1112, 641);
            uiDataGridView_gs.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_gs.TabIndex = 22;
            // 
            // dpEndDate
            // 
            dpEndDate.FillColor = Color.White;
            dpEndDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dpEndDate.Location = new Point(547, 7);
            dpEndDate.Margin = new Padding(4, 5, 4, 5);
            dpEndDate.MaxLength = 10;
            dpEndDate.MinimumSize = new Size(63, 0);
            dpEndDate.Name = "dpEndDate";
            dpEndDate.Padding = new Padding(0, 0, 30, 2);
            dpEndDate.Size = new Size(120, 30);
            dpEndDate.SymbolDropDown = 61555;
            dpEndDate.SymbolNormal = 61555;
            dpEndDate.TabIndex = 377;
            dpEndDate.TabStop = false;
            dpEndDate.Text = "2024-11-04";
            dpEndDate.TextAlignment = ContentAlignment.MiddleLeft;
            dpEndDate.Value = new DateTime(2024, 11, 4, 0, 0, 0, 0);
            dpEndDate.Watermark = "结束日期";
            // 
            // uiSymbolButton4
            // 
            uiSymbolButton4.Cursor = Cursors.Hand;
            uiSymbolButton4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton4.Location = new Point(5, 2);
            uiSymbolButton4.MinimumSize = new Size(1, 1);
            uiSymbolButton4.Name = "uiSymbolButton4";
            uiSymbolButton4.Size = new Size(78, 35);
            uiSymbolButton4.Symbol = 61543;
            uiSymbolButton4.TabIndex = 19;
            uiSymbolButton4.Text = "新增";
            uiSymbolButton4.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton4.Click += uiSymbolButton4_Click;
            // 
            // lblStartDate
            // 
            lblStartDate.AutoSize = true;
            lblStartDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStartDate.Location = new Point(257, 7);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Size = new Size(74, 21);
            lblStartDate.TabIndex = 375;
            lblStartDate.Text = "开始日期";
            lblStartDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            dpStartDate.FillColor = Color.White;
            dpStartDate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dpStartDate.Location = new Point(337, 7);
            dpStartDate.Margin = new Padding(4, 5, 4, 5);
            dpStartDate.MaxLength = 10;
            dpStartDate.MinimumSize = new Size(63, 0);
            dpStartDate.Name = "dpStartDate";
            dpStartDate.Padding = new Padding(0, 0, 30, 2);
            dpStartDate.Size = new Size(120, 30);
            dpStartDate.SymbolDropDown = 61555;
            dpStartDate.SymbolNormal = 61555;
            dpStartDate.TabIndex = 376;
            dpStartDate.TabStop = false;
            dpStartDate.Text = "2024-11-04";
            dpStartDate.TextAlignment = ContentAlignment.MiddleLeft;
            dpStartDate.Value = new DateTime(2024, 11, 4, 0, 0, 0, 0);
            dpStartDate.Watermark = "开始日期";
            // 
            // uiSymbolButton6
            // 
            uiSymbolButton6.Cursor = Cursors.Hand;
            uiSymbolButton6.FillColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton6.FillColor2 = Color.FromArgb(220, 155, 40);
            uiSymbolButton6.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton6.FillPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton6.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton6.Location = new Point(89, 3);
            uiSymbolButton6.MinimumSize = new Size(1, 1);
            uiSymbolButton6.Name = "uiSymbolButton6";
            uiSymbolButton6.RectColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton6.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton6.RectPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton6.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton6.Size = new Size(78, 35);
            uiSymbolButton6.Style = Sunny.UI.UIStyle.Orange;
            uiSymbolButton6.StyleCustomMode = true;
            uiSymbolButton6.Symbol = 61761;
            uiSymbolButton6.TabIndex = 20;
            uiSymbolButton6.Text = "修改";
            uiSymbolButton6.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton6.Click += uiSymbolButton6_Click;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(uiSymbolButton17);
            tabPage2.Controls.Add(btnFilter);
            tabPage2.Controls.Add(txtFilter);
            tabPage2.Controls.Add(uiSymbolButton11);
            tabPage2.Controls.Add(uiDataGridView_ry);
            tabPage2.Controls.Add(uiSymbolButton1);
            tabPage2.Controls.Add(uiSymbolButton2);
            tabPage2.Location = new Point(201, 0);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(1117, 727);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "人员授权";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // uiSymbolButton17
            // 
            uiSymbolButton17.Cursor = Cursors.Hand;
            uiSymbolButton17.FillColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton17.FillColor2 = Color.FromArgb(220, 155, 40);
            uiSymbolButton17.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton17.FillPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton17.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton17.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton17.Location = new Point(532, 3);
            uiSymbolButton17.MinimumSize = new Size(1, 1);
            uiSymbolButton17.Name = "uiSymbolButton17";
            uiSymbolButton17.RectColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton17.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton17.RectPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton17.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton17.Size = new Size(78, 35);
            uiSymbolButton17.Style = Sunny.UI.UIStyle.Orange;
            uiSymbolButton17.StyleCustomMode = true;
            uiSymbolButton17.Symbol = 61761;
            uiSymbolButton17.TabIndex = 424;
            uiSymbolButton17.Text = "修改";
            uiSymbolButton17.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton17.Click += uiSymbolButton17_Click;
            // 
            // btnFilter
            // 
            btnFilter.Cursor = Cursors.Hand;
            btnFilter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFilter.Location = new Point(446, 3);
            btnFilter.MinimumSize = new Size(1, 1);
            btnFilter.Name = "btnFilter";
            btnFilter.Size = new Size(80, 35);
            btnFilter.Symbol = 61539;
            btnFilter.TabIndex = 422;
            btnFilter.Text = "下一个";
            btnFilter.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFilter.Click += btnFilter_Click;
            // 
            // txtFilter
            // 
            txtFilter.BackColor = Color.White;
            txtFilter.Cursor = Cursors.IBeam;
            txtFilter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtFilter.Location = new Point(296, 3);
            txtFilter.Margin = new Padding(4, 5, 4, 5);
            txtFilter.MinimumSize = new Size(1, 16);
            txtFilter.Name = "txtFilter";
            txtFilter.ShowText = false;
            txtFilter.Size = new Size(140, 35);
            txtFilter.TabIndex = 421;
            txtFilter.TagString = "";
            txtFilter.TextAlignment = ContentAlignment.MiddleLeft;
            txtFilter.Watermark = "员工名关键字";
            txtFilter.TextChanged += txtFilter_TextChanged;
            // 
            // uiSymbolButton11
            // 
            uiSymbolButton11.Cursor = Cursors.Hand;
            uiSymbolButton11.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton11.Location = new Point(202, 3);
            uiSymbolButton11.MinimumSize = new Size(1, 1);
            uiSymbolButton11.Name = "uiSymbolButton11";
            uiSymbolButton11.Size = new Size(78, 35);
            uiSymbolButton11.Symbol = 61544;
            uiSymbolButton11.TabIndex = 24;
            uiSymbolButton11.Text = "删除";
            uiSymbolButton11.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton11.Click += uiSymbolButton11_Click;
            // 
            // uiDataGridView_ry
            // 
            uiDataGridView_ry.AllowUserToAddRows = false;
            uiDataGridView_ry.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_ry.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            uiDataGridView_ry.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_ry.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_ry.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            uiDataGridView_ry.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            uiDataGridView_ry.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle8.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle8.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            uiDataGridView_ry.DefaultCellStyle = dataGridViewCellStyle8;
            uiDataGridView_ry.EnableHeadersVisualStyles = false;
            uiDataGridView_ry.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_ry.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_ry.Location = new Point(2, 43);
            uiDataGridView_ry.Name = "uiDataGridView_ry";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            uiDataGridView_ry.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            uiDataGridView_ry.RowHeadersWidth = 51;
            dataGridViewCellStyle10.BackColor = Color.White;
            dataGridViewCellStyle10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle10.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle10.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_ry.RowsDefaultCellStyle = dataGridViewCellStyle10;
            uiDataGridView_ry.RowTemplate.Height = 27;
            uiDataGridView_ry.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_ry.SelectedIndex = -1;
            uiDataGridView_ry.Size = new Size(1112, 681);
            uiDataGridView_ry.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_ry.TabIndex = 18;
            // 
            // uiSymbolButton1
            // 
            uiSymbolButton1.Cursor = Cursors.Hand;
            uiSymbolButton1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton1.Location = new Point(5, 3);
            uiSymbolButton1.MinimumSize = new Size(1, 1);
            uiSymbolButton1.Name = "uiSymbolButton1";
            uiSymbolButton1.Size = new Size(78, 35);
            uiSymbolButton1.Symbol = 61543;
            uiSymbolButton1.TabIndex = 15;
            uiSymbolButton1.Text = "新增";
            uiSymbolButton1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton1.Click += uiSymbolButton1_Click;
            // 
            // uiSymbolButton2
            // 
            uiSymbolButton2.Cursor = Cursors.Hand;
            uiSymbolButton2.FillColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton2.FillColor2 = Color.FromArgb(220, 155, 40);
            uiSymbolButton2.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton2.FillPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton2.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton2.Location = new Point(89, 3);
            uiSymbolButton2.MinimumSize = new Size(1, 1);
            uiSymbolButton2.Name = "uiSymbolButton2";
            uiSymbolButton2.RectColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton2.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton2.RectPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton2.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton2.Size = new Size(107, 35);
            uiSymbolButton2.Style = Sunny.UI.UIStyle.Orange;
            uiSymbolButton2.StyleCustomMode = true;
            uiSymbolButton2.Symbol = 61761;
            uiSymbolButton2.TabIndex = 16;
            uiSymbolButton2.Text = "功能授权";
            uiSymbolButton2.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton2.Click += uiSymbolButton2_Click;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(uiSymbolButton5);
            tabPage3.Controls.Add(uiDataGridView_wj);
            tabPage3.Controls.Add(uiButton7);
            tabPage3.Location = new Point(201, 0);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(1117, 727);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "资料上传";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // uiSymbolButton5
            // 
            uiSymbolButton5.Cursor = Cursors.Hand;
            uiSymbolButton5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton5.Location = new Point(3, 3);
            uiSymbolButton5.MinimumSize = new Size(1, 1);
            uiSymbolButton5.Name = "uiSymbolButton5";
            uiSymbolButton5.Size = new Size(78, 35);
            uiSymbolButton5.Symbol = 61543;
            uiSymbolButton5.TabIndex = 23;
            uiSymbolButton5.Text = "新增";
            uiSymbolButton5.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton5.Click += uiSymbolButton5_Click;
            // 
            // uiDataGridView_wj
            // 
            uiDataGridView_wj.AllowUserToAddRows = false;
            uiDataGridView_wj.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_wj.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            uiDataGridView_wj.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_wj.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_wj.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle12.ForeColor = Color.White;
            dataGridViewCellStyle12.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            uiDataGridView_wj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            uiDataGridView_wj.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = Color.White;
            dataGridViewCellStyle13.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle13.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle13.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle13.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
            uiDataGridView_wj.DefaultCellStyle = dataGridViewCellStyle13;
            uiDataGridView_wj.EnableHeadersVisualStyles = false;
            uiDataGridView_wj.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_wj.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_wj.Location = new Point(2, 44);
            uiDataGridView_wj.Name = "uiDataGridView_wj";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle14.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle14.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle14.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle14.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            uiDataGridView_wj.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            uiDataGridView_wj.RowHeadersWidth = 51;
            dataGridViewCellStyle15.BackColor = Color.White;
            dataGridViewCellStyle15.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle15.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle15.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle15.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_wj.RowsDefaultCellStyle = dataGridViewCellStyle15;
            uiDataGridView_wj.RowTemplate.Height = 27;
            uiDataGridView_wj.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_wj.SelectedIndex = -1;
            uiDataGridView_wj.Size = new Size(1112, 680);
            uiDataGridView_wj.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_wj.TabIndex = 19;
            // 
            // uiButton7
            // 
            uiButton7.Cursor = Cursors.Hand;
            uiButton7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButton7.Location = new Point(87, 3);
            uiButton7.MinimumSize = new Size(1, 1);
            uiButton7.Name = "uiButton7";
            uiButton7.Size = new Size(107, 35);
            uiButton7.TabIndex = 7;
            uiButton7.Text = "下载选中文件";
            uiButton7.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButton7.Visible = false;
            uiButton7.Click += uiButton7_Click;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(uiSymbolButton3);
            tabPage4.Controls.Add(uiDataGridView_sp);
            tabPage4.Location = new Point(201, 0);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(1117, 727);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "视频维护";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // uiSymbolButton3
            // 
            uiSymbolButton3.Cursor = Cursors.Hand;
            uiSymbolButton3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton3.Location = new Point(3, 3);
            uiSymbolButton3.MinimumSize = new Size(1, 1);
            uiSymbolButton3.Name = "uiSymbolButton3";
            uiSymbolButton3.Size = new Size(78, 35);
            uiSymbolButton3.Symbol = 61543;
            uiSymbolButton3.TabIndex = 22;
            uiSymbolButton3.Text = "新增";
            uiSymbolButton3.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton3.Click += uiSymbolButton3_Click;
            // 
            // uiDataGridView_sp
            // 
            uiDataGridView_sp.AllowUserToAddRows = false;
            uiDataGridView_sp.AllowUserToResizeRows = false;
            dataGridViewCellStyle16.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_sp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            uiDataGridView_sp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_sp.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_sp.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle17.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle17.ForeColor = Color.White;
            dataGridViewCellStyle17.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            uiDataGridView_sp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            uiDataGridView_sp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = Color.White;
            dataGridViewCellStyle18.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle18.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle18.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle18.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
            uiDataGridView_sp.DefaultCellStyle = dataGridViewCellStyle18;
            uiDataGridView_sp.EnableHeadersVisualStyles = false;
            uiDataGridView_sp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_sp.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_sp.Location = new Point(2, 44);
            uiDataGridView_sp.Name = "uiDataGridView_sp";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle19.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle19.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle19.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle19.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            uiDataGridView_sp.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            uiDataGridView_sp.RowHeadersWidth = 51;
            dataGridViewCellStyle20.BackColor = Color.White;
            dataGridViewCellStyle20.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle20.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle20.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle20.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_sp.RowsDefaultCellStyle = dataGridViewCellStyle20;
            uiDataGridView_sp.RowTemplate.Height = 27;
            uiDataGridView_sp.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_sp.SelectedIndex = -1;
            uiDataGridView_sp.Size = new Size(1112, 680);
            uiDataGridView_sp.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_sp.TabIndex = 20;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(uiTabControl1);
            tabPage5.Controls.Add(uiSymbolButton8);
            tabPage5.Controls.Add(uiSymbolButton7);
            tabPage5.Location = new Point(201, 0);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(1117, 727);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "试题维护";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // uiTabControl1
            // 
            uiTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiTabControl1.Controls.Add(tabPage6);
            uiTabControl1.Controls.Add(tabPage7);
            uiTabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            uiTabControl1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTabControl1.ItemSize = new Size(150, 40);
            uiTabControl1.Location = new Point(3, 44);
            uiTabControl1.MainPage = "";
            uiTabControl1.Name = "uiTabControl1";
            uiTabControl1.SelectedIndex = 0;
            uiTabControl1.Size = new Size(1111, 680);
            uiTabControl1.SizeMode = TabSizeMode.Fixed;
            uiTabControl1.TabIndex = 26;
            uiTabControl1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(uiDataGridView_st);
            tabPage6.Location = new Point(0, 40);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(1111, 640);
            tabPage6.TabIndex = 0;
            tabPage6.Text = "试题";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // uiDataGridView_st
            // 
            uiDataGridView_st.AllowUserToAddRows = false;
            uiDataGridView_st.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_st.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            uiDataGridView_st.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_st.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_st.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle22.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle22.ForeColor = Color.White;
            dataGridViewCellStyle22.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.True;
            uiDataGridView_st.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            uiDataGridView_st.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = Color.White;
            dataGridViewCellStyle23.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle23.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle23.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle23.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.False;
            uiDataGridView_st.DefaultCellStyle = dataGridViewCellStyle23;
            uiDataGridView_st.EnableHeadersVisualStyles = false;
            uiDataGridView_st.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_st.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_st.Location = new Point(3, 3);
            uiDataGridView_st.Name = "uiDataGridView_st";
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle24.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle24.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle24.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle24.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            uiDataGridView_st.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            uiDataGridView_st.RowHeadersWidth = 51;
            dataGridViewCellStyle25.BackColor = Color.White;
            dataGridViewCellStyle25.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle25.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle25.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle25.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_st.RowsDefaultCellStyle = dataGridViewCellStyle25;
            uiDataGridView_st.RowTemplate.Height = 27;
            uiDataGridView_st.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_st.SelectedIndex = -1;
            uiDataGridView_st.Size = new Size(1105, 634);
            uiDataGridView_st.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_st.TabIndex = 21;
            uiDataGridView_st.CellMouseDoubleClick += uiDataGridView_st_CellMouseDoubleClick;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(uiDataGridView_sj);
            tabPage7.Location = new Point(0, 40);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new Size(200, 60);
            tabPage7.TabIndex = 1;
            tabPage7.Text = "试卷";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // uiDataGridView_sj
            // 
            uiDataGridView_sj.AllowUserToAddRows = false;
            uiDataGridView_sj.AllowUserToResizeRows = false;
            dataGridViewCellStyle26.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_sj.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            uiDataGridView_sj.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_sj.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_sj.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle27.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle27.ForeColor = Color.White;
            dataGridViewCellStyle27.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle27.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.True;
            uiDataGridView_sj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            uiDataGridView_sj.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = Color.White;
            dataGridViewCellStyle28.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle28.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle28.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle28.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle28.WrapMode = DataGridViewTriState.False;
            uiDataGridView_sj.DefaultCellStyle = dataGridViewCellStyle28;
            uiDataGridView_sj.EnableHeadersVisualStyles = false;
            uiDataGridView_sj.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_sj.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_sj.Location = new Point(3, 3);
            uiDataGridView_sj.Name = "uiDataGridView_sj";
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle29.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle29.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle29.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle29.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle29.WrapMode = DataGridViewTriState.True;
            uiDataGridView_sj.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
            uiDataGridView_sj.RowHeadersWidth = 51;
            dataGridViewCellStyle30.BackColor = Color.White;
            dataGridViewCellStyle30.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle30.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle30.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle30.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_sj.RowsDefaultCellStyle = dataGridViewCellStyle30;
            uiDataGridView_sj.RowTemplate.Height = 27;
            uiDataGridView_sj.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_sj.SelectedIndex = -1;
            uiDataGridView_sj.Size = new Size(194, 54);
            uiDataGridView_sj.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_sj.TabIndex = 22;
            uiDataGridView_sj.CellMouseDoubleClick += uiDataGridView_sj_CellMouseDoubleClick;
            // 
            // uiSymbolButton8
            // 
            uiSymbolButton8.Cursor = Cursors.Hand;
            uiSymbolButton8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton8.Location = new Point(115, 3);
            uiSymbolButton8.MinimumSize = new Size(1, 1);
            uiSymbolButton8.Name = "uiSymbolButton8";
            uiSymbolButton8.Size = new Size(106, 35);
            uiSymbolButton8.Symbol = 61543;
            uiSymbolButton8.TabIndex = 25;
            uiSymbolButton8.Text = "新增试卷";
            uiSymbolButton8.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton8.Click += uiSymbolButton8_Click;
            // 
            // uiSymbolButton7
            // 
            uiSymbolButton7.Cursor = Cursors.Hand;
            uiSymbolButton7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton7.Location = new Point(3, 3);
            uiSymbolButton7.MinimumSize = new Size(1, 1);
            uiSymbolButton7.Name = "uiSymbolButton7";
            uiSymbolButton7.Size = new Size(106, 35);
            uiSymbolButton7.Symbol = 61543;
            uiSymbolButton7.TabIndex = 24;
            uiSymbolButton7.Text = "新增试题";
            uiSymbolButton7.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton7.Click += uiSymbolButton7_Click;
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(uiSymbolButton9);
            tabPage8.Controls.Add(uiDataGridView_mainpage);
            tabPage8.Location = new Point(201, 0);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new Size(1117, 727);
            tabPage8.TabIndex = 5;
            tabPage8.Text = "首页维护";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // uiSymbolButton9
            // 
            uiSymbolButton9.Cursor = Cursors.Hand;
            uiSymbolButton9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton9.Location = new Point(3, 3);
            uiSymbolButton9.MinimumSize = new Size(1, 1);
            uiSymbolButton9.Name = "uiSymbolButton9";
            uiSymbolButton9.Size = new Size(78, 35);
            uiSymbolButton9.Symbol = 61543;
            uiSymbolButton9.TabIndex = 24;
            uiSymbolButton9.Text = "新增";
            uiSymbolButton9.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton9.Click += uiSymbolButton9_Click;
            // 
            // uiDataGridView_mainpage
            // 
            uiDataGridView_mainpage.AllowUserToAddRows = false;
            uiDataGridView_mainpage.AllowUserToResizeRows = false;
            dataGridViewCellStyle31.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_mainpage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle31;
            uiDataGridView_mainpage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_mainpage.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_mainpage.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle32.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle32.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle32.ForeColor = Color.White;
            dataGridViewCellStyle32.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle32.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = DataGridViewTriState.True;
            uiDataGridView_mainpage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            uiDataGridView_mainpage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = Color.White;
            dataGridViewCellStyle33.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle33.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle33.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle33.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle33.WrapMode = DataGridViewTriState.False;
            uiDataGridView_mainpage.DefaultCellStyle = dataGridViewCellStyle33;
            uiDataGridView_mainpage.EnableHeadersVisualStyles = false;
            uiDataGridView_mainpage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_mainpage.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_mainpage.Location = new Point(2, 44);
            uiDataGridView_mainpage.Name = "uiDataGridView_mainpage";
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle34.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle34.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle34.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle34.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle34.WrapMode = DataGridViewTriState.True;
            uiDataGridView_mainpage.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            uiDataGridView_mainpage.RowHeadersWidth = 51;
            dataGridViewCellStyle35.BackColor = Color.White;
            dataGridViewCellStyle35.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle35.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle35.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle35.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_mainpage.RowsDefaultCellStyle = dataGridViewCellStyle35;
            uiDataGridView_mainpage.RowTemplate.Height = 27;
            uiDataGridView_mainpage.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_mainpage.SelectedIndex = -1;
            uiDataGridView_mainpage.Size = new Size(1112, 680);
            uiDataGridView_mainpage.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_mainpage.TabIndex = 23;
            uiDataGridView_mainpage.CellMouseDoubleClick += uiDataGridView_mainpage_CellMouseDoubleClick;
            // 
            // tabPage9
            // 
            tabPage9.Controls.Add(btnSetPassword);
            tabPage9.Controls.Add(uiSymbolButton13);
            tabPage9.Controls.Add(btnCharList2);
            tabPage9.Controls.Add(btnAddCharacter2);
            tabPage9.Controls.Add(btnFilter2);
            tabPage9.Controls.Add(txtFilter2);
            tabPage9.Controls.Add(uiSymbolButton14);
            tabPage9.Controls.Add(uiDataGridView_ry2);
            tabPage9.Controls.Add(uiSymbolButton15);
            tabPage9.Controls.Add(uiSymbolButton16);
            tabPage9.Location = new Point(201, 0);
            tabPage9.Name = "tabPage9";
            tabPage9.Size = new Size(1117, 727);
            tabPage9.TabIndex = 6;
            tabPage9.Text = "人员授权";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // btnSetPassword
            // 
            btnSetPassword.Cursor = Cursors.Hand;
            btnSetPassword.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetPassword.Location = new Point(828, 3);
            btnSetPassword.MinimumSize = new Size(1, 1);
            btnSetPassword.Name = "btnSetPassword";
            btnSetPassword.Size = new Size(120, 35);
            btnSetPassword.Symbol = 61459;
            btnSetPassword.TabIndex = 439;
            btnSetPassword.Text = "审核密码设置";
            btnSetPassword.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetPassword.Visible = false;
            btnSetPassword.Click += btnSetPassword_Click;
            // 
            // uiSymbolButton13
            // 
            uiSymbolButton13.Cursor = Cursors.Hand;
            uiSymbolButton13.FillColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton13.FillColor2 = Color.FromArgb(220, 155, 40);
            uiSymbolButton13.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton13.FillPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton13.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton13.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton13.Location = new Point(744, 2);
            uiSymbolButton13.MinimumSize = new Size(1, 1);
            uiSymbolButton13.Name = "uiSymbolButton13";
            uiSymbolButton13.RectColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton13.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton13.RectPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton13.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton13.Size = new Size(78, 35);
            uiSymbolButton13.Style = Sunny.UI.UIStyle.Orange;
            uiSymbolButton13.StyleCustomMode = true;
            uiSymbolButton13.Symbol = 61761;
            uiSymbolButton13.TabIndex = 430;
            uiSymbolButton13.Text = "修改";
            uiSymbolButton13.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton13.Click += uiSymbolButton13_Click;
            // 
            // btnCharList2
            // 
            btnCharList2.Cursor = Cursors.Hand;
            btnCharList2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCharList2.Location = new Point(638, 3);
            btnCharList2.MinimumSize = new Size(1, 1);
            btnCharList2.Name = "btnCharList2";
            btnCharList2.Size = new Size(100, 34);
            btnCharList2.Symbol = 61641;
            btnCharList2.TabIndex = 438;
            btnCharList2.Text = "角色列表";
            btnCharList2.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCharList2.Click += btnCharList2_Click;
            // 
            // btnAddCharacter2
            // 
            btnAddCharacter2.Cursor = Cursors.Hand;
            btnAddCharacter2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAddCharacter2.Location = new Point(532, 2);
            btnAddCharacter2.MinimumSize = new Size(1, 1);
            btnAddCharacter2.Name = "btnAddCharacter2";
            btnAddCharacter2.Size = new Size(100, 35);
            btnAddCharacter2.Symbol = 61459;
            btnAddCharacter2.TabIndex = 429;
            btnAddCharacter2.Text = "角色管理";
            btnAddCharacter2.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAddCharacter2.Click += btnAddCharacter2_Click;
            // 
            // btnFilter2
            // 
            btnFilter2.Cursor = Cursors.Hand;
            btnFilter2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFilter2.Location = new Point(446, 3);
            btnFilter2.MinimumSize = new Size(1, 1);
            btnFilter2.Name = "btnFilter2";
            btnFilter2.Size = new Size(80, 35);
            btnFilter2.Symbol = 61539;
            btnFilter2.TabIndex = 428;
            btnFilter2.Text = "下一个";
            btnFilter2.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFilter2.Click += btnFilter2_Click;
            // 
            // txtFilter2
            // 
            txtFilter2.BackColor = Color.White;
            txtFilter2.Cursor = Cursors.IBeam;
            txtFilter2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtFilter2.Location = new Point(296, 3);
            txtFilter2.Margin = new Padding(4, 5, 4, 5);
            txtFilter2.MinimumSize = new Size(1, 16);
            txtFilter2.Name = "txtFilter2";
            txtFilter2.ShowText = false;
            txtFilter2.Size = new Size(140, 35);
            txtFilter2.TabIndex = 427;
            txtFilter2.TagString = "";
            txtFilter2.TextAlignment = ContentAlignment.MiddleLeft;
            txtFilter2.Watermark = "员工名关键字";
            txtFilter2.TextChanged += txtFilter2_TextChanged;
            // 
            // uiSymbolButton14
            // 
            uiSymbolButton14.Cursor = Cursors.Hand;
            uiSymbolButton14.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton14.Location = new Point(202, 3);
            uiSymbolButton14.MinimumSize = new Size(1, 1);
            uiSymbolButton14.Name = "uiSymbolButton14";
            uiSymbolButton14.Size = new Size(78, 35);
            uiSymbolButton14.Symbol = 61544;
            uiSymbolButton14.TabIndex = 426;
            uiSymbolButton14.Text = "删除";
            uiSymbolButton14.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton14.Click += uiSymbolButton14_Click;
            // 
            // uiDataGridView_ry2
            // 
            uiDataGridView_ry2.AllowUserToAddRows = false;
            uiDataGridView_ry2.AllowUserToResizeRows = false;
            dataGridViewCellStyle36.BackColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_ry2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle36;
            uiDataGridView_ry2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView_ry2.BackgroundColor = Color.FromArgb(243, 249, 255);
            uiDataGridView_ry2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle37.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle37.ForeColor = Color.White;
            dataGridViewCellStyle37.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle37.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = DataGridViewTriState.True;
            uiDataGridView_ry2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            uiDataGridView_ry2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = Color.White;
            dataGridViewCellStyle38.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle38.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle38.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle38.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle38.WrapMode = DataGridViewTriState.False;
            uiDataGridView_ry2.DefaultCellStyle = dataGridViewCellStyle38;
            uiDataGridView_ry2.EnableHeadersVisualStyles = false;
            uiDataGridView_ry2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiDataGridView_ry2.GridColor = Color.FromArgb(104, 173, 255);
            uiDataGridView_ry2.Location = new Point(2, 43);
            uiDataGridView_ry2.Name = "uiDataGridView_ry2";
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle39.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle39.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle39.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle39.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle39.WrapMode = DataGridViewTriState.True;
            uiDataGridView_ry2.RowHeadersDefaultCellStyle = dataGridViewCellStyle39;
            uiDataGridView_ry2.RowHeadersWidth = 51;
            dataGridViewCellStyle40.BackColor = Color.White;
            dataGridViewCellStyle40.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle40.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle40.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle40.SelectionForeColor = Color.FromArgb(48, 48, 48);
            uiDataGridView_ry2.RowsDefaultCellStyle = dataGridViewCellStyle40;
            uiDataGridView_ry2.RowTemplate.Height = 27;
            uiDataGridView_ry2.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            uiDataGridView_ry2.SelectedIndex = -1;
            uiDataGridView_ry2.Size = new Size(1112, 681);
            uiDataGridView_ry2.Style = Sunny.UI.UIStyle.Custom;
            uiDataGridView_ry2.TabIndex = 425;
            // 
            // uiSymbolButton15
            // 
            uiSymbolButton15.Cursor = Cursors.Hand;
            uiSymbolButton15.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton15.Location = new Point(5, 3);
            uiSymbolButton15.MinimumSize = new Size(1, 1);
            uiSymbolButton15.Name = "uiSymbolButton15";
            uiSymbolButton15.Size = new Size(78, 35);
            uiSymbolButton15.Symbol = 61543;
            uiSymbolButton15.TabIndex = 423;
            uiSymbolButton15.Text = "新增";
            uiSymbolButton15.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton15.Click += uiSymbolButton15_Click;
            // 
            // uiSymbolButton16
            // 
            uiSymbolButton16.Cursor = Cursors.Hand;
            uiSymbolButton16.FillColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton16.FillColor2 = Color.FromArgb(220, 155, 40);
            uiSymbolButton16.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton16.FillPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton16.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton16.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton16.Location = new Point(89, 3);
            uiSymbolButton16.MinimumSize = new Size(1, 1);
            uiSymbolButton16.Name = "uiSymbolButton16";
            uiSymbolButton16.RectColor = Color.FromArgb(220, 155, 40);
            uiSymbolButton16.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiSymbolButton16.RectPressColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton16.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiSymbolButton16.Size = new Size(107, 35);
            uiSymbolButton16.Style = Sunny.UI.UIStyle.Orange;
            uiSymbolButton16.StyleCustomMode = true;
            uiSymbolButton16.Symbol = 61761;
            uiSymbolButton16.TabIndex = 424;
            uiSymbolButton16.Text = "功能授权";
            uiSymbolButton16.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton16.Click += uiSymbolButton16_Click;
            // 
            // CertificateForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1324, 768);
            Controls.Add(uiTabControlMenu1);
            Name = "CertificateForm";
            Text = "授权管理";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            Load += CertificateForm_Load;
            uiTabControlMenu1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((ISupportInitialize)uiDataGridView_gs).EndInit();
            tabPage2.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_ry).EndInit();
            tabPage3.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_wj).EndInit();
            tabPage4.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_sp).EndInit();
            tabPage5.ResumeLayout(false);
            uiTabControl1.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_st).EndInit();
            tabPage7.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_sj).EndInit();
            tabPage8.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_mainpage).EndInit();
            tabPage9.ResumeLayout(false);
            ((ISupportInitialize)uiDataGridView_ry2).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Sunny.UI.UITabControlMenu uiTabControlMenu1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Sunny.UI.UIDataGridView uiDataGridView_ry;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UISymbolButton uiSymbolButton10;
        private Sunny.UI.UIDataGridView uiDataGridView_gs;
        private Sunny.UI.UISymbolButton uiSymbolButton4;
        private Sunny.UI.UISymbolButton uiSymbolButton6;
        private Sunny.UI.UISymbolButton uiSymbolButton11;
        private Sunny.UI.UISymbolButton uiSymbolButton5;
        private Sunny.UI.UIDataGridView uiDataGridView_wj;
        private Sunny.UI.UIButton uiButton7;
        private TabPage tabPage4;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UIDataGridView uiDataGridView_sp;
        private TabPage tabPage5;
        private Sunny.UI.UITabControl uiTabControl1;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private Sunny.UI.UIDataGridView uiDataGridView_st;
        private Sunny.UI.UISymbolButton uiSymbolButton7;
        private Sunny.UI.UISymbolButton uiSymbolButton8;
        private Sunny.UI.UIDataGridView uiDataGridView_sj;
        private Sunny.UI.UILabel lblEndDate;
        private Sunny.UI.UIDatePicker dpEndDate;
        private Sunny.UI.UILabel lblStartDate;
        private Sunny.UI.UIDatePicker dpStartDate;
        private Sunny.UI.UISymbolButton btnView;
        private Sunny.UI.UISymbolButton B1;
        private Sunny.UI.UISymbolButton btnExport;
        private Sunny.UI.UISymbolButton btnView2;
        private Sunny.UI.UISymbolButton btn1Top;
        private Sunny.UI.UISymbolButton uiSymbolButton12;
        private Sunny.UI.UILabel lbl1;
        private Sunny.UI.UITextBox txt1;
        private Sunny.UI.UISymbolButton btnAddCharacter;
        private Sunny.UI.UISymbolButton btnCharList;
        private Sunny.UI.UISymbolButton uiSymbolButton9;
        private Sunny.UI.UIDataGridView uiDataGridView_mainpage;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private Sunny.UI.UISymbolButton btnFilter;
        private Sunny.UI.UITextBox txtFilter;
        private Sunny.UI.UISymbolButton uiSymbolButton13;
        private Sunny.UI.UISymbolButton btnCharList2;
        private Sunny.UI.UISymbolButton btnAddCharacter2;
        private Sunny.UI.UISymbolButton btnFilter2;
        private Sunny.UI.UITextBox txtFilter2;
        private Sunny.UI.UISymbolButton uiSymbolButton14;
        private Sunny.UI.UIDataGridView uiDataGridView_ry2;
        private Sunny.UI.UISymbolButton uiSymbolButton15;
        private Sunny.UI.UISymbolButton uiSymbolButton16;
        private Sunny.UI.UISymbolButton uiSymbolButton17;
        private Sunny.UI.UISymbolButton uiSymbolButton18;
        private Sunny.UI.UISymbolButton btnSetPassword;
    }
}

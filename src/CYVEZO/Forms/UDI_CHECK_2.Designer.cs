using Newtonsoft.Json;
using Sunny.UI;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_2 : UIForm
    {
        /// <summary>
        /// Builds the layout; R labels are field captions, C labels show values.
        /// </summary>
        private void InitializeComponent()
        {
            lblUDI = new Sunny.UI.UILabel();
            btnExport = new Sunny.UI.UISymbolButton();
            lbBarcode = new Sunny.UI.UIListBox();
            lblBarcode = new Sunny.UI.UILabel();
            txtUDI = new Sunny.UI.UITextBox();
            pnlUDIInfo3 = new Sunny.UI.UIPanel();
            pnlOutbox = new Sunny.UI.UIPanel();
            C24 = new Sunny.UI.UILabel();
            R22 = new Sunny.UI.UILabel();
            C23 = new Sunny.UI.UILabel();
            C22 = new Sunny.UI.UILabel();
            R23 = new Sunny.UI.UILabel();
            C21 = new Sunny.UI.UILabel();
            C20 = new Sunny.UI.UILabel();
            C19 = new Sunny.UI.UILabel();
            C18 = new Sunny.UI.UILabel();
            C17 = new Sunny.UI.UILabel();
            C16 = new Sunny.UI.UILabel();
            C15 = new Sunny.UI.UILabel();
            C14 = new Sunny.UI.UILabel();
            C13 = new Sunny.UI.UILabel();
            C12 = new Sunny.UI.UILabel();
            C11 = new Sunny.UI.UILabel();
            C10 = new Sunny.UI.UILabel();
            C9 = new Sunny.UI.UILabel();
            R21 = new Sunny.UI.UILabel();
            R20 = new Sunny.UI.UILabel();
            R19 = new Sunny.UI.UILabel();
            R18 = new Sunny.UI.UILabel();
            R17 = new Sunny.UI.UILabel();
            R16 = new Sunny.UI.UILabel();
            R15 = new Sunny.UI.UILabel();
            R14 = new Sunny.UI.UILabel();
            R13 = new Sunny.UI.UILabel();
            R12 = new Sunny.UI.UILabel();
            R11 = new Sunny.UI.UILabel();
            R10 = new Sunny.UI.UILabel();
            R9 = new Sunny.UI.UILabel();
            T3 = new Sunny.UI.UILabel();
            C8 = new Sunny.UI.UILabel();
            C7 = new Sunny.UI.UILabel();
            C6 = new Sunny.UI.UILabel();
            C5 = new Sunny.UI.UILabel();
            C4 = new Sunny.UI.UILabel();
            C3 = new Sunny.UI.UILabel();
            C2 = new Sunny.UI.UILabel();
            C1 = new Sunny.UI.UILabel();
            R8 = new Sunny.UI.UILabel();
            R7 = new Sunny.UI.UILabel();
            R6 = new Sunny.UI.UILabel();
            R5 = new Sunny.UI.UILabel();
            R4 = new Sunny.UI.UILabel();
            T2 = new Sunny.UI.UILabel();
            R3 = new Sunny.UI.UILabel();
            R2 = new Sunny.UI.UILabel();
            R1 = new Sunny.UI.UILabel();
            pnlUDIInfo1 = new Sunny.UI.UIPanel();
            T1 = new Sunny.UI.UILabel();
            pnlUDIInfo2 = new Sunny.UI.UIPanel();
            C28 = new Sunny.UI.UILabel();
            R28 = new Sunny.UI.UILabel();
            C27 = new Sunny.UI.UILabel();
            R27 = new Sunny.UI.UILabel();
            C26 = new Sunny.UI.UILabel();
            R26 = new Sunny.UI.UILabel();
            C25 = new Sunny.UI.UILabel();
            R25 = new Sunny.UI.UILabel();
            btnClose = new Sunny.UI.UISymbolButton();
            T0 = new Sunny.UI.UILabel();
            uiPanel1 = new Sunny.UI.UIPanel();
            numScan = new Sunny.UI.UIIntegerUpDown();
            S6 = new Sunny.UI.UILabel();
            SS5 = new Sunny.UI.UITextBox();
            btnSetImagePath = new Sunny.UI.UISymbolButton();
            S5 = new Sunny.UI.UILabel();
            txtTest = new Sunny.UI.UISymbolButton();
            btnSS4 = new Sunny.UI.UISymbolButton();
            SS4 = new Sunny.UI.UITextBox();
            SS3 = new Sunny.UI.UITextBox();
            S4 = new Sunny.UI.UILabel();
            S3 = new Sunny.UI.UILabel();
            numTotal = new Sunny.UI.UIIntegerUpDown();
            numPercent = new Sunny.UI.UIIntegerUpDown();
            T5 = new Sunny.UI.UILabel();
            S2 = new Sunny.UI.UILabel();
            S1 = new Sunny.UI.UILabel();
            pnlUDIInfo4 = new Sunny.UI.UIPanel();
            btnStopVoice = new Sunny.UI.UISymbolButton();
            TC = new Sunny.UI.UIRichTextBox();
            T4 = new Sunny.UI.UILabel();
            btnDelete = new Sunny.UI.UISymbolButton();
            btnSetNetPort = new Sunny.UI.UISymbolButton();
            S7 = new Sunny.UI.UILabel();
            btnOpenNetPort = new Sunny.UI.UISymbolButton();
            pnlPhotoData = new Sunny.UI.UIPanel();
            C30 = new Sunny.UI.UILabel();
            R29 = new Sunny.UI.UILabel();
            C29 = new Sunny.UI.UILabel();
            R30 = new Sunny.UI.UILabel();
            pnlUDIInfo3.SuspendLayout();
            pnlOutbox.SuspendLayout();
            pnlUDIInfo1.SuspendLayout();
            pnlUDIInfo2.SuspendLayout();
            uiPanel1.SuspendLayout();
            pnlUDIInfo4.SuspendLayout();
            pnlPhotoData.SuspendLayout();
            SuspendLayout();
            // 
            // lblUDI
            // 
            lblUDI.AutoSize = true;
            lblUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblUDI.Location = new System.Drawing.Point(20, 350);
            lblUDI.Name = "lblUDI";
            lblUDI.Size = new System.Drawing.Size(88, 27);
            lblUDI.Style = Sunny.UI.UIStyle.Custom;
            lblUDI.TabIndex = 7;
            lblUDI.Text = "当前UDI";
            lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            btnExport.Cursor = Cursors.Hand;
            btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnExport.Location = new System.Drawing.Point(470, 20);
            btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(80, 80);
            btnExport.Style = Sunny.UI.UIStyle.Custom;
            btnExport.Symbol = 61891;
            btnExport.TabIndex = 345;
            btnExport.Text = "导出";
            btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnExport.Click += btnExport_Click;
            // 
            // lbBarcode
            // 
            lbBarcode.FillColor = Color.White;
            lbBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbBarcode.HoverColor = Color.FromArgb(155, 200, 255);
            lbBarcode.ItemSelectForeColor = Color.White;
            lbBarcode.Location = new System.Drawing.Point(20, 440);
            lbBarcode.Margin = new Padding(4, 5, 4, 5);
            lbBarcode.MinimumSize = new System.Drawing.Size(1, 1);
            lbBarcode.Name = "lbBarcode";
            lbBarcode.Padding = new Padding(2);
            lbBarcode.ShowText = false;
            lbBarcode.Size = new System.Drawing.Size(530, 530);
            lbBarcode.Style = Sunny.UI.UIStyle.Custom;
            lbBarcode.TabIndex = 368;
            lbBarcode.Text = "lblHis";
            // 
            // lblBarcode
            // 
            lblBarcode.AutoSize = true;
            lblBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblBarcode.Location = new System.Drawing.Point(20, 410);
            lblBarcode.Name = "lblBarcode";
            lblBarcode.Size = new System.Drawing.Size(88, 27);
            lblBarcode.Style = Sunny.UI.UIStyle.Custom;
            lblBarcode.TabIndex = 369;
            lblBarcode.Text = "UDI列表";
            lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUDI
            // 
            txtUDI.Cursor = Cursors.IBeam;
            txtUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtUDI.ForeReadOnlyColor = Color.FromArgb(48, 48, 48);
            txtUDI.Location = new System.Drawing.Point(20, 380);
            txtUDI.Margin = new Padding(4, 5, 4, 5);
            txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            txtUDI.Name = "txtUDI";
            txtUDI.ReadOnly = true;
            txtUDI.ShowText = false;
            txtUDI.Size = new System.Drawing.Size(530, 30);
            txtUDI.Style = Sunny.UI.UIStyle.Custom;
            txtUDI.TabIndex = 370;
            txtUDI.TabStop = false;
            txtUDI.TextAlignment = ContentAlignment.MiddleLeft;
            txtUDI.Watermark = "";
            // 
            // pnlUDIInfo3
            // 
            pnlUDIInfo3.Controls.Add(pnlOutbox);
            pnlUDIInfo3.Controls.Add(C21);
            pnlUDIInfo3.Controls.Add(C20);
            pnlUDIInfo3.Controls.Add(C19);
            pnlUDIInfo3.Controls.Add(C18);
            pnlUDIInfo3.Controls.Add(C17);
            pnlUDIInfo3.Controls.Add(C16);
            pnlUDIInfo3.Controls.Add(C15);
            pnlUDIInfo3.Controls.Add(C14);
            pnlUDIInfo3.Controls.Add(C13);
            pnlUDIInfo3.Controls.Add(C12);
            pnlUDIInfo3.Controls.Add(C11);
            pnlUDIInfo3.Controls.Add(C10);
            pnlUDIInfo3.Controls.Add(C9);
            pnlUDIInfo3.Controls.Add(R21);
            pnlUDIInfo3.Controls.Add(R20);
            pnlUDIInfo3.Controls.Add(R19);
            pnlUDIInfo3.Controls.Add(R18);
            pnlUDIInfo3.Controls.Add(R17);
            pnlUDIInfo3.Controls.Add(R16);
            pnlUDIInfo3.Controls.Add(R15);
            pnlUDIInfo3.Controls.Add(R14);
            pnlUDIInfo3.Controls.Add(R13);
            pnlUDIInfo3.Controls.Add(R12);
            pnlUDIInfo3.Controls.Add(R11);
            pnlUDIInfo3.Controls.Add(R10);
            pnlUDIInfo3.Controls.Add(R9);
            pnlUDIInfo3.Controls.Add(T3);
            pnlUDIInfo3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlUDIInfo3.Location = new System.Drawing.Point(580, 480);
            pnlUDIInfo3.Margin = new Padding(4, 5, 4, 5);
            pnlUDIInfo3.MinimumSize = new System.Drawing.Size(1, 1);
            pnlUDIInfo3.Name = "pnlUDIInfo3";
            pnlUDIInfo3.Radius = 30;
            pnlUDIInfo3.RectColor = Color.White;
            pnlUDIInfo3.Size = new System.Drawing.Size(640, 500);
            pnlUDIInfo3.Style = Sunny.UI.UIStyle.Custom;
            pnlUDIInfo3.TabIndex = 371;
            pnlUDIInfo3.Text = null;
            pnlUDIInfo3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOutbox
            // 
            pnlOutbox.Controls.Add(C24);
            pnlOutbox.Controls.Add(R22);
            pnlOutbox.Controls.Add(C23);
            pnlOutbox.Controls.Add(C22);
            pnlOutbox.Controls.Add(R23);
            pnlOutbox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlOutbox.Location = new System.Drawing.Point(330, 110);
            pnlOutbox.Margin = new Padding(4, 5, 4, 5);
            pnlOutbox.MinimumSize = new System.Drawing.Size(1, 1);
            pnlOutbox.Name = "pnlOutbox";
            pnlOutbox.Size = new System.Drawing.Size(270, 170);
            pnlOutbox.Style = Sunny.UI.UIStyle.Custom;
            pnlOutbox.TabIndex = 58;
            pnlOutbox.Text = null;
            pnlOutbox.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pnlOutbox.Visible = false;
            // 
            // C24
            // 
            C24.AutoSize = true;
            C24.BackColor = Color.FromArgb(243, 249, 255);
            C24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C24.Location = new System.Drawing.Point(20, 120);
            C24.Name = "C24";
            C24.Size = new System.Drawing.Size(232, 27);
            C24.Style = Sunny.UI.UIStyle.Custom;
            C24.TabIndex = 58;
            C24.Text = "包装内含小一级产品详情";
            C24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R22
            // 
            R22.AutoSize = true;
            R22.BackColor = Color.FromArgb(243, 249, 255);
            R22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R22.Location = new System.Drawing.Point(20, 30);
            R22.Name = "R22";
            R22.Size = new System.Drawing.Size(132, 27);
            R22.Style = Sunny.UI.UIStyle.Custom;
            R22.TabIndex = 54;
            R22.Text = "产品包装级别";
            R22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C23
            // 
            C23.AutoSize = true;
            C23.BackColor = Color.FromArgb(243, 249, 255);
            C23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C23.Location = new System.Drawing.Point(20, 90);
            C23.Name = "C23";
            C23.Size = new System.Drawing.Size(232, 27);
            C23.Style = Sunny.UI.UIStyle.Custom;
            C23.TabIndex = 56;
            C23.Text = "包装内含小一级产品详情";
            C23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C22
            // 
            C22.AutoSize = true;
            C22.BackColor = Color.FromArgb(243, 249, 255);
            C22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C22.Location = new System.Drawing.Point(140, 30);
            C22.Name = "C22";
            C22.Size = new System.Drawing.Size(132, 27);
            C22.Style = Sunny.UI.UIStyle.Custom;
            C22.TabIndex = 57;
            C22.Text = "产品包装级别";
            C22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R23
            // 
            R23.AutoSize = true;
            R23.BackColor = Color.FromArgb(243, 249, 255);
            R23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R23.Location = new System.Drawing.Point(20, 60);
            R23.Name = "R23";
            R23.Size = new System.Drawing.Size(232, 27);
            R23.Style = Sunny.UI.UIStyle.Custom;
            R23.TabIndex = 55;
            R23.Text = "包装内含小一级产品详情";
            R23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C21
            // 
            C21.AutoSize = true;
            C21.BackColor = Color.FromArgb(243, 249, 255);
            C21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C21.Location = new System.Drawing.Point(180, 350);
            C21.Name = "C21";
            C21.Size = new System.Drawing.Size(172, 27);
            C21.Style = Sunny.UI.UIStyle.Custom;
            C21.TabIndex = 53;
            C21.Text = "统一社会信用代码";
            C21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C20
            // 
            C20.AutoSize = true;
            C20.BackColor = Color.FromArgb(243, 249, 255);
            C20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C20.Location = new System.Drawing.Point(180, 320);
            C20.Name = "C20";
            C20.Size = new System.Drawing.Size(141, 27);
            C20.Style = Sunny.UI.UIStyle.Custom;
            C20.TabIndex = 52;
            C20.Text = "注册人/备案人";
            C20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C19
            // 
            C19.AutoSize = true;
            C19.BackColor = Color.FromArgb(243, 249, 255);
            C19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C19.Location = new System.Drawing.Point(473, 320);
            C19.Name = "C19";
            C19.Size = new System.Drawing.Size(172, 27);
            C19.Style = Sunny.UI.UIStyle.Custom;
            C19.TabIndex = 51;
            C19.Text = "医疗器械管理类别";
            C19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            C19.Visible = false;
            // 
            // C18
            // 
            C18.AutoSize = true;
            C18.BackColor = Color.FromArgb(243, 249, 255);
            C18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C18.Location = new System.Drawing.Point(180, 290);
            C18.Name = "C18";
            C18.Size = new System.Drawing.Size(141, 27);
            C18.Style = Sunny.UI.UIStyle.Custom;
            C18.TabIndex = 50;
            C18.Text = "注册/备案证号";
            C18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C17
            // 
            C17.BackColor = Color.FromArgb(243, 249, 255);
            C17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C17.Location = new System.Drawing.Point(180, 380);
            C17.Name = "C17";
            C17.Size = new System.Drawing.Size(450, 110);
            C17.Style = Sunny.UI.UIStyle.Custom;
            C17.TabIndex = 49;
            C17.Text = "产品描述";
            C17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C16
            // 
            C16.AutoSize = true;
            C16.BackColor = Color.FromArgb(243, 249, 255);
            C16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C16.Location = new System.Drawing.Point(180, 260);
            C16.Name = "C16";
            C16.Size = new System.Drawing.Size(92, 27);
            C16.Style = Sunny.UI.UIStyle.Custom;
            C16.TabIndex = 48;
            C16.Text = "分类编码";
            C16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C15
            // 
            C15.AutoSize = true;
            C15.BackColor = Color.FromArgb(243, 249, 255);
            C15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C15.Location = new System.Drawing.Point(180, 230);
            C15.Name = "C15";
            C15.Size = new System.Drawing.Size(92, 27);
            C15.Style = Sunny.UI.UIStyle.Custom;
            C15.TabIndex = 47;
            C15.Text = "器械类别";
            C15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C14
            // 
            C14.AutoSize = true;
            C14.BackColor = Color.FromArgb(243, 249, 255);
            C14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C14.Location = new System.Drawing.Point(180, 200);
            C14.Name = "C14";
            C14.Size = new System.Drawing.Size(92, 27);
            C14.Style = Sunny.UI.UIStyle.Custom;
            C14.TabIndex = 46;
            C14.Text = "产品类别";
            C14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C13
            // 
            C13.AutoSize = true;
            C13.BackColor = Color.FromArgb(243, 249, 255);
            C13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C13.Location = new System.Drawing.Point(180, 170);
            C13.Name = "C13";
            C13.Size = new System.Drawing.Size(92, 27);
            C13.Style = Sunny.UI.UIStyle.Custom;
            C13.TabIndex = 45;
            C13.Text = "失效日期";
            C13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C12
            // 
            C12.AutoSize = true;
            C12.BackColor = Color.FromArgb(243, 249, 255);
            C12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C12.Location = new System.Drawing.Point(180, 140);
            C12.Name = "C12";
            C12.Size = new System.Drawing.Size(92, 27);
            C12.Style = Sunny.UI.UIStyle.Custom;
            C12.TabIndex = 44;
            C12.Text = "生产日期";
            C12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C11
            // 
            C11.AutoSize = true;
            C11.BackColor = Color.FromArgb(243, 249, 255);
            C11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C11.Location = new System.Drawing.Point(180, 110);
            C11.Name = "C11";
            C11.Size = new System.Drawing.Size(92, 27);
            C11.Style = Sunny.UI.UIStyle.Custom;
            C11.TabIndex = 43;
            C11.Text = "生产批号";
            C11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C10
            // 
            C10.AutoSize = true;
            C10.BackColor = Color.FromArgb(243, 249, 255);
            C10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C10.Location = new System.Drawing.Point(180, 80);
            C10.Name = "C10";
            C10.Size = new System.Drawing.Size(92, 27);
            C10.Style = Sunny.UI.UIStyle.Custom;
            C10.TabIndex = 42;
            C10.Text = "规格型号";
            C10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C9
            // 
            C9.AutoSize = true;
            C9.BackColor = Color.FromArgb(243, 249, 255);
            C9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C9.Location = new System.Drawing.Point(180, 50);
            C9.Name = "C9";
            C9.Size = new System.Drawing.Size(92, 27);
            C9.Style = Sunny.UI.UIStyle.Custom;
            C9.TabIndex = 41;
            C9.Text = "产品名称";
            C9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R21
            // 
            R21.AutoSize = true;
            R21.BackColor = Color.FromArgb(243, 249, 255);
            R21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R21.Location = new System.Drawing.Point(20, 350);
            R21.Name = "R21";
            R21.Size = new System.Drawing.Size(172, 27);
            R21.Style = Sunny.UI.UIStyle.Custom;
            R21.TabIndex = 30;
            R21.Text = "统一社会信用代码";
            R21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R20
            // 
            R20.AutoSize = true;
            R20.BackColor = Color.FromArgb(243, 249, 255);
            R20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R20.Location = new System.Drawing.Point(20, 320);
            R20.Name = "R20";
            R20.Size = new System.Drawing.Size(141, 27);
            R20.Style = Sunny.UI.UIStyle.Custom;
            R20.TabIndex = 29;
            R20.Text = "注册人/备案人";
            R20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R19
            // 
            R19.AutoSize = true;
            R19.BackColor = Color.FromArgb(243, 249, 255);
            R19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R19.Location = new System.Drawing.Point(473, 290);
            R19.Name = "R19";
            R19.Size = new System.Drawing.Size(172, 27);
            R19.Style = Sunny.UI.UIStyle.Custom;
            R19.TabIndex = 28;
            R19.Text = "医疗器械管理类别";
            R19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            R19.Visible = false;
            // 
            // R18
            // 
            R18.AutoSize = true;
            R18.BackColor = Color.FromArgb(243, 249, 255);
            R18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R18.Location = new System.Drawing.Point(20, 290);
            R18.Name = "R18";
            R18.Size = new System.Drawing.Size(141, 27);
            R18.Style = Sunny.UI.UIStyle.Custom;
            R18.TabIndex = 27;
            R18.Text = "注册/备案证号";
            R18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R17
            // 
            R17.AutoSize = true;
            R17.BackColor = Color.FromArgb(243, 249, 255);
            R17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R17.Location = new System.Drawing.Point(20, 380);
            R17.Name = "R17";
            R17.Size = new System.Drawing.Size(92, 27);
            R17.Style = Sunny.UI.UIStyle.Custom;
            R17.TabIndex = 26;
            R17.Text = "产品描述";
            R17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R16
            // 
            R16.AutoSize = true;
            R16.BackColor = Color.FromArgb(243, 249, 255);
            R16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R16.Location = new System.Drawing.Point(20, 260);
            R16.Name = "R16";
            R16.Size = new System.Drawing.Size(92, 27);
            R16.Style = Sunny.UI.UIStyle.Custom;
            R16.TabIndex = 25;
            R16.Text = "分类编码";
            R16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R15
            // 
            R15.AutoSize = true;
            R15.BackColor = Color.FromArgb(243, 249, 255);
            R15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R15.Location = new System.Drawing.Point(20, 230);
            R15.Name = "R15";
            R15.Size = new System.Drawing.Size(92, 27);
            R15.Style = Sunny.UI.UIStyle.Custom;
            R15.TabIndex = 24;
            R15.Text = "器械类别";
            R15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R14
            // 
            R14.AutoSize = true;
            R14.BackColor = Color.FromArgb(243, 249, 255);
            R14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R14.Location = new System.Drawing.Point(20, 200);
            R14.Name = "R14";
            R14.Size = new System.Drawing.Size(92, 27);
            R14.Style = Sunny.UI.UIStyle.Custom;
            R14.TabIndex = 23;
            R14.Text = "产品类别";
            R14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R13
            // 
            R13.AutoSize = true;
            R13.BackColor = Color.FromArgb(243, 249, 255);
            R13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R13.Location = new System.Drawing.Point(20, 170);
            R13.Name = "R13";
            R13.Size = new System.Drawing.Size(92, 27);
            R13.Style = Sunny.UI.UIStyle.Custom;
            R13.TabIndex = 22;
            R13.Text = "失效日期";
            R13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R12
            // 
            R12.AutoSize = true;
            R12.BackColor = Color.FromArgb(243, 249, 255);
            R12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R12.Location = new System.Drawing.Point(20, 140);
            R12.Name = "R12";
            R12.Size = new System.Drawing.Size(92, 27);
            R12.Style = Sunny.UI.UIStyle.Custom;
            R12.TabIndex = 21;
            R12.Text = "生产日期";
            R12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R11
            // 
            R11.AutoSize = true;
            R11.BackColor = Color.FromArgb(243, 249, 255);
            R11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R11.Location = new System.Drawing.Point(20, 110);
            R11.Name = "R11";
            R11.Size = new System.Drawing.Size(92, 27);
            R11.Style = Sunny.UI.UIStyle.Custom;
            R11.TabIndex = 20;
            R11.Text = "生产批号";
            R11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R10
            // 
            R10.AutoSize = true;
            R10.BackColor = Color.FromArgb(243, 249, 255);
            R10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R10.Location = new System.Drawing.Point(20, 80);
            R10.Name = "R10";
            R10.Size = new System.Drawing.Size(92, 27);
            R10.Style = Sunny.UI.UIStyle.Custom;
            R10.TabIndex = 19;
            R10.Text = "规格型号";
            R10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R9
            // 
            R9.AutoSize = true;
            R9.BackColor = Color.FromArgb(243, 249, 255);
            R9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R9.Location = new System.Drawing.Point(20, 50);
            R9.Name = "R9";
            R9.Size = new System.Drawing.Size(92, 27);
            R9.Style = Sunny.UI.UIStyle.Custom;
            R9.TabIndex = 18;
            R9.Text = "产品名称";
            R9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T3
            // 
            T3.AutoSize = true;
            T3.BackColor = Color.FromArgb(243, 249, 255);
            T3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            T3.Location = new System.Drawing.Point(20, 20);
            T3.Name = "T3";
            T3.Size = new System.Drawing.Size(92, 27);
            T3.Style = Sunny.UI.UIStyle.Custom;
            T3.TabIndex = 17;
            T3.Text = "产品信息";
            T3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C8
            // 
            C8.AutoSize = true;
            C8.BackColor = Color.FromArgb(243, 249, 255);
            C8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C8.Location = new System.Drawing.Point(180, 170);
            C8.Name = "C8";
            C8.Size = new System.Drawing.Size(72, 27);
            C8.Style = Sunny.UI.UIStyle.Custom;
            C8.TabIndex = 39;
            C8.Text = "序列号";
            C8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C7
            // 
            C7.AutoSize = true;
            C7.BackColor = Color.FromArgb(243, 249, 255);
            C7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C7.Location = new System.Drawing.Point(180, 140);
            C7.Name = "C7";
            C7.Size = new System.Drawing.Size(92, 27);
            C7.Style = Sunny.UI.UIStyle.Custom;
            C7.TabIndex = 38;
            C7.Text = "生产批号";
            C7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C6
            // 
            C6.AutoSize = true;
            C6.BackColor = Color.FromArgb(243, 249, 255);
            C6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C6.Location = new System.Drawing.Point(180, 110);
            C6.Name = "C6";
            C6.Size = new System.Drawing.Size(92, 27);
            C6.Style = Sunny.UI.UIStyle.Custom;
            C6.TabIndex = 37;
            C6.Text = "失效日期";
            C6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C5
            // 
            C5.AutoSize = true;
            C5.BackColor = Color.FromArgb(243, 249, 255);
            C5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C5.Location = new System.Drawing.Point(180, 80);
            C5.Name = "C5";
            C5.Size = new System.Drawing.Size(92, 27);
            C5.Style = Sunny.UI.UIStyle.Custom;
            C5.TabIndex = 36;
            C5.Text = "生产日期";
            C5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C4
            // 
            C4.AutoSize = true;
            C4.BackColor = Color.FromArgb(243, 249, 255);
            C4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C4.Location = new System.Drawing.Point(180, 50);
            C4.Name = "C4";
            C4.Size = new System.Drawing.Size(92, 27);
            C4.Style = Sunny.UI.UIStyle.Custom;
            C4.TabIndex = 35;
            C4.Text = "产品标识";
            C4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C3
            // 
            C3.AutoSize = true;
            C3.BackColor = Color.FromArgb(243, 249, 255);
            C3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C3.Location = new System.Drawing.Point(120, 110);
            C3.Name = "C3";
            C3.Size = new System.Drawing.Size(92, 27);
            C3.Style = Sunny.UI.UIStyle.Custom;
            C3.TabIndex = 33;
            C3.Text = "编码体系";
            C3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C2
            // 
            C2.AutoSize = true;
            C2.BackColor = Color.FromArgb(243, 249, 255);
            C2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C2.Location = new System.Drawing.Point(120, 80);
            C2.Name = "C2";
            C2.Size = new System.Drawing.Size(52, 27);
            C2.Style = Sunny.UI.UIStyle.Custom;
            C2.TabIndex = 32;
            C2.Text = "码制";
            C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C1
            // 
            C1.AutoSize = true;
            C1.BackColor = Color.FromArgb(243, 249, 255);
            C1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C1.Location = new System.Drawing.Point(120, 50);
            C1.Name = "C1";
            C1.Size = new System.Drawing.Size(68, 27);
            C1.Style = Sunny.UI.UIStyle.Custom;
            C1.TabIndex = 31;
            C1.Text = "UDI码";
            C1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R8
            // 
            R8.AutoSize = true;
            R8.BackColor = Color.FromArgb(243, 249, 255);
            R8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R8.Location = new System.Drawing.Point(20, 170);
            R8.Name = "R8";
            R8.Size = new System.Drawing.Size(110, 27);
            R8.Style = Sunny.UI.UIStyle.Custom;
            R8.TabIndex = 16;
            R8.Text = "序列号(21)";
            R8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R7
            // 
            R7.AutoSize = true;
            R7.BackColor = Color.FromArgb(243, 249, 255);
            R7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R7.Location = new System.Drawing.Point(20, 140);
            R7.Name = "R7";
            R7.Size = new System.Drawing.Size(130, 27);
            R7.Style = Sunny.UI.UIStyle.Custom;
            R7.TabIndex = 15;
            R7.Text = "生产批号(10)";
            R7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R6
            // 
            R6.AutoSize = true;
            R6.BackColor = Color.FromArgb(243, 249, 255);
            R6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R6.Location = new System.Drawing.Point(20, 110);
            R6.Name = "R6";
            R6.Size = new System.Drawing.Size(130, 27);
            R6.Style = Sunny.UI.UIStyle.Custom;
            R6.TabIndex = 14;
            R6.Text = "失效日期(17)";
            R6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R5
            // 
            R5.AutoSize = true;
            R5.BackColor = Color.FromArgb(243, 249, 255);
            R5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R5.Location = new System.Drawing.Point(20, 80);
            R5.Name = "R5";
            R5.Size = new System.Drawing.Size(130, 27);
            R5.Style = Sunny.UI.UIStyle.Custom;
            R5.TabIndex = 13;
            R5.Text = "生产日期(11)";
            R5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R4
            // 
            R4.AutoSize = true;
            R4.BackColor = Color.FromArgb(243, 249, 255);
            R4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R4.Location = new System.Drawing.Point(20, 50);
            R4.Name = "R4";
            R4.Size = new System.Drawing.Size(130, 27);
            R4.Style = Sunny.UI.UIStyle.Custom;
            R4.TabIndex = 12;
            R4.Text = "产品标识(01)";
            R4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T2
            // 
            T2.AutoSize = true;
            T2.BackColor = Color.FromArgb(243, 249, 255);
            T2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            T2.Location = new System.Drawing.Point(20, 20);
            T2.Name = "T2";
            T2.Size = new System.Drawing.Size(131, 27);
            T2.Style = Sunny.UI.UIStyle.Custom;
            T2.TabIndex = 11;
            T2.Text = "UDI解析数据";
            T2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R3
            // 
            R3.AutoSize = true;
            R3.BackColor = Color.FromArgb(243, 249, 255);
            R3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R3.Location = new System.Drawing.Point(20, 110);
            R3.Name = "R3";
            R3.Size = new System.Drawing.Size(92, 27);
            R3.Style = Sunny.UI.UIStyle.Custom;
            R3.TabIndex = 10;
            R3.Text = "编码体系";
            R3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2
            // 
            R2.AutoSize = true;
            R2.BackColor = Color.FromArgb(243, 249, 255);
            R2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R2.Location = new System.Drawing.Point(20, 80);
            R2.Name = "R2";
            R2.Size = new System.Drawing.Size(52, 27);
            R2.Style = Sunny.UI.UIStyle.Custom;
            R2.TabIndex = 9;
            R2.Text = "码制";
            R2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R1
            // 
            R1.AutoSize = true;
            R1.BackColor = Color.FromArgb(243, 249, 255);
            R1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R1.Location = new System.Drawing.Point(20, 50);
            R1.Name = "R1";
            R1.Size = new System.Drawing.Size(68, 27);
            R1.Style = Sunny.UI.UIStyle.Custom;
            R1.TabIndex = 8;
            R1.Text = "UDI码";
            R1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo1
            // 
            pnlUDIInfo1.Controls.Add(pnlPhotoData);
            pnlUDIInfo1.Controls.Add(T1);
            pnlUDIInfo1.Controls.Add(C2);
            pnlUDIInfo1.Controls.Add(R1);
            pnlUDIInfo1.Controls.Add(R2);
            pnlUDIInfo1.Controls.Add(R3);
            pnlUDIInfo1.Controls.Add(C1);
            pnlUDIInfo1.Controls.Add(C3);
            pnlUDIInfo1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlUDIInfo1.Location = new System.Drawing.Point(580, 60);
            pnlUDIInfo1.Margin = new Padding(4, 5, 4, 5);
            pnlUDIInfo1.MinimumSize = new System.Drawing.Size(1, 1);
            pnlUDIInfo1.Name = "pnlUDIInfo1";
            pnlUDIInfo1.Radius = 30;
            pnlUDIInfo1.Size = new System.Drawing.Size(640, 150);
            pnlUDIInfo1.Style = Sunny.UI.UIStyle.Custom;
            pnlUDIInfo1.TabIndex = 372;
            pnlUDIInfo1.Text = null;
            pnlUDIInfo1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T1
            // 
            T1.AutoSize = true;
            T1.BackColor = Color.FromArgb(243, 249, 255);
            T1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            T1.Location = new System.Drawing.Point(20, 20);
            T1.Name = "T1";
            T1.Size = new System.Drawing.Size(92, 27);
            T1.Style = Sunny.UI.UIStyle.Custom;
            T1.TabIndex = 12;
            T1.Text = "扫码结果";
            T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo2
            // 
            pnlUDIInfo2.Controls.Add(C28);
            pnlUDIInfo2.Controls.Add(R28);
            pnlUDIInfo2.Controls.Add(C27);
            pnlUDIInfo2.Controls.Add(R27);
            pnlUDIInfo2.Controls.Add(C26);
            pnlUDIInfo2.Controls.Add(R26);
            pnlUDIInfo2.Controls.Add(C25);
            pnlUDIInfo2.Controls.Add(R25);
            pnlUDIInfo2.Controls.Add(T2);
            pnlUDIInfo2.Controls.Add(R4);
            pnlUDIInfo2.Controls.Add(R5);
            pnlUDIInfo2.Controls.Add(R6);
            pnlUDIInfo2.Controls.Add(R7);
            pnlUDIInfo2.Controls.Add(R8);
            pnlUDIInfo2.Controls.Add(C4);
            pnlUDIInfo2.Controls.Add(C5);
            pnlUDIInfo2.Controls.Add(C6);
            pnlUDIInfo2.Controls.Add(C7);
            pnlUDIInfo2.Controls.Add(C8);
            pnlUDIInfo2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlUDIInfo2.Location = new System.Drawing.Point(580, 240);
            pnlUDIInfo2.Margin = new Padding(4, 5, 4, 5);
            pnlUDIInfo2.MinimumSize = new System.Drawing.Size(1, 1);
            pnlUDIInfo2.Name = "pnlUDIInfo2";
            pnlUDIInfo2.Radius = 30;
            pnlUDIInfo2.Size = new System.Drawing.Size(640, 210);
            pnlUDIInfo2.Style = Sunny.UI.UIStyle.Custom;
            pnlUDIInfo2.TabIndex = 373;
            pnlUDIInfo2.Text = null;
            pnlUDIInfo2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C28
            // 
            C28.AutoSize = true;
            C28.BackColor = Color.FromArgb(243, 249, 255);
            C28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C28.Location = new System.Drawing.Point(496, 170);
            C28.Name = "C28";
            C28.Size = new System.Drawing.Size(132, 27);
            C28.Style = Sunny.UI.UIStyle.Custom;
            C28.TabIndex = 55;
            C28.Text = "公司内部信息";
            C28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            C28.Visible = false;
            // 
            // R28
            // 
            R28.AutoSize = true;
            R28.BackColor = Color.FromArgb(243, 249, 255);
            R28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R28.Location = new System.Drawing.Point(350, 170);
            R28.Name = "R28";
            R28.Size = new System.Drawing.Size(170, 27);
            R28.Style = Sunny.UI.UIStyle.Custom;
            R28.TabIndex = 54;
            R28.Text = "公司内部信息(92)";
            R28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            R28.Visible = false;
            // 
            // C27
            // 
            C27.AutoSize = true;
            C27.BackColor = Color.FromArgb(243, 249, 255);
            C27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C27.Location = new System.Drawing.Point(496, 140);
            C27.Name = "C27";
            C27.Size = new System.Drawing.Size(132, 27);
            C27.Style = Sunny.UI.UIStyle.Custom;
            C27.TabIndex = 53;
            C27.Text = "公司内部信息";
            C27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            C27.Visible = false;
            // 
            // R27
            // 
            R27.AutoSize = true;
            R27.BackColor = Color.FromArgb(243, 249, 255);
            R27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R27.Location = new System.Drawing.Point(350, 140);
            R27.Name = "R27";
            R27.Size = new System.Drawing.Size(170, 27);
            R27.Style = Sunny.UI.UIStyle.Custom;
            R27.TabIndex = 52;
            R27.Text = "公司内部信息(91)";
            R27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            R27.Visible = false;
            // 
            // C26
            // 
            C26.AutoSize = true;
            C26.BackColor = Color.FromArgb(243, 249, 255);
            C26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C26.Location = new System.Drawing.Point(496, 110);
            C26.Name = "C26";
            C26.Size = new System.Drawing.Size(112, 27);
            C26.Style = Sunny.UI.UIStyle.Custom;
            C26.TabIndex = 51;
            C26.Text = "软件版本号";
            C26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            C26.Visible = false;
            // 
            // R26
            // 
            R26.AutoSize = true;
            R26.BackColor = Color.FromArgb(243, 249, 255);
            R26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R26.Location = new System.Drawing.Point(350, 110);
            R26.Name = "R26";
            R26.Size = new System.Drawing.Size(174, 27);
            R26.Style = Sunny.UI.UIStyle.Custom;
            R26.TabIndex = 50;
            R26.Text = "软件版本号(8012)";
            R26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            R26.Visible = false;
            // 
            // C25
            // 
            C25.AutoSize = true;
            C25.BackColor = Color.FromArgb(243, 249, 255);
            C25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C25.Location = new System.Drawing.Point(496, 80);
            C25.Name = "C25";
            C25.Size = new System.Drawing.Size(92, 27);
            C25.Style = Sunny.UI.UIStyle.Custom;
            C25.TabIndex = 49;
            C25.Text = "项目数量";
            C25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            C25.Visible = false;
            // 
            // R25
            // 
            R25.AutoSize = true;
            R25.BackColor = Color.FromArgb(243, 249, 255);
            R25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R25.Location = new System.Drawing.Point(350, 80);
            R25.Name = "R25";
            R25.Size = new System.Drawing.Size(130, 27);
            R25.Style = Sunny.UI.UIStyle.Custom;
            R25.TabIndex = 48;
            R25.Text = "项目数量(30)";
            R25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            R25.Visible = false;
            // 
            // btnClose
            // 
            btnClose.Cursor = Cursors.Hand;
            btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnClose.Location = new System.Drawing.Point(1608, 17);
            btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(30, 30);
            btnClose.Style = Sunny.UI.UIStyle.Custom;
            btnClose.Symbol = 61453;
            btnClose.TabIndex = 374;
            btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnClose.Click += btnClose_Click;
            // 
            // T0
            // 
            T0.AutoSize = true;
            T0.Font = new System.Drawing.Font("微软雅黑", 15F);
            T0.ForeColor = Color.White;
            T0.Location = new System.Drawing.Point(580, 20);
            T0.Name = "T0";
            T0.Size = new System.Drawing.Size(109, 32);
            T0.Style = Sunny.UI.UIStyle.Custom;
            T0.TabIndex = 375;
            T0.Text = "UDI信息";
            T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            uiPanel1.Controls.Add(btnOpenNetPort);
            uiPanel1.Controls.Add(S7);
            uiPanel1.Controls.Add(btnSetNetPort);
            uiPanel1.Controls.Add(numScan);
            uiPanel1.Controls.Add(S6);
            uiPanel1.Controls.Add(SS5);
            uiPanel1.Controls.Add(btnSetImagePath);
            uiPanel1.Controls.Add(S5);
            uiPanel1.Controls.Add(txtTest);
            uiPanel1.Controls.Add(btnSS4);
            uiPanel1.Controls.Add(SS4);
            uiPanel1.Controls.Add(SS3);
            uiPanel1.Controls.Add(S4);
            uiPanel1.Controls.Add(S3);
            uiPanel1.Controls.Add(numTotal);
            uiPanel1.Controls.Add(numPercent);
            uiPanel1.Controls.Add(T5);
            uiPanel1.Controls.Add(S2);
            uiPanel1.Controls.Add(S1);
            uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel1.Location = new System.Drawing.Point(20, 20);
            uiPanel1.Margin = new Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.Radius = 30;
            uiPanel1.Size = new System.Drawing.Size(430, 320);
            uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            uiPanel1.TabIndex = 376;
            uiPanel1.Text = null;
            uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numScan
            // 
            numScan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            numScan.Location = new System.Drawing.Point(170, 250);
            numScan.Margin = new Padding(4, 5, 4, 5);
            numScan.MinimumSize = new System.Drawing.Size(100, 0);
            numScan.Name = "numScan";
            numScan.ShowText = false;
            numScan.Size = new System.Drawing.Size(120, 30);
            numScan.Style = Sunny.UI.UIStyle.Custom;
            numScan.TabIndex = 36;
            numScan.Text = "uiIntegerUpDown2";
            numScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            numScan.Value = 1;
            // 
            // S6
            // 
            S6.AutoSize = true;
            S6.BackColor = Color.FromArgb(243, 249, 255);
            S6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            S6.Location = new System.Drawing.Point(20, 250);
            S6.Name = "S6";
            S6.Size = new System.Drawing.Size(132, 27);
            S6.Style = Sunny.UI.UIStyle.Custom;
            S6.TabIndex = 416;
            S6.Text = "单次扫码数量";
            S6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SS5
            // 
            SS5.Cursor = Cursors.IBeam;
            SS5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            SS5.Location = new System.Drawing.Point(170, 210);
            SS5.Margin = new Padding(4, 5, 4, 5);
            SS5.MinimumSize = new System.Drawing.Size(1, 16);
            SS5.Name = "SS5";
            SS5.ReadOnly = true;
            SS5.ShowText = false;
            SS5.Size = new System.Drawing.Size(180, 30);
            SS5.Style = Sunny.UI.UIStyle.Custom;
            SS5.TabIndex = 415;
            SS5.TabStop = false;
            SS5.TextAlignment = ContentAlignment.MiddleLeft;
            SS5.Watermark = "";
            // 
            // btnSetImagePath
            // 
            btnSetImagePath.Cursor = Cursors.Hand;
            btnSetImagePath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSetImagePath.Location = new System.Drawing.Point(359, 210);
            btnSetImagePath.MinimumSize = new System.Drawing.Size(1, 1);
            btnSetImagePath.Name = "btnSetImagePath";
            btnSetImagePath.Size = new System.Drawing.Size(60, 30);
            btnSetImagePath.Style = Sunny.UI.UIStyle.Custom;
            btnSetImagePath.Symbol = 61459;
            btnSetImagePath.TabIndex = 414;
            btnSetImagePath.Text = "配置";
            btnSetImagePath.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSetImagePath.Click += btnSetImagePath_Click;
            // 
            // S5
            // 
            S5.AutoSize = true;
            S5.BackColor = Color.FromArgb(243, 249, 255);
            S5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            S5.Location = new System.Drawing.Point(20, 210);
            S5.Name = "S5";
            S5.Size = new System.Drawing.Size(132, 27);
            S5.Style = Sunny.UI.UIStyle.Custom;
            S5.TabIndex = 413;
            S5.Text = "导出图片路径";
            S5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTest
            // 
            txtTest.Cursor = Cursors.Hand;
            txtTest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtTest.Location = new System.Drawing.Point(330, 50);
            txtTest.MinimumSize = new System.Drawing.Size(1, 1);
            txtTest.Name = "txtTest";
            txtTest.Size = new System.Drawing.Size(60, 60);
            txtTest.Style = Sunny.UI.UIStyle.Custom;
            txtTest.Symbol = 61546;
            txtTest.TabIndex = 412;
            txtTest.Text = "测试";
            txtTest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtTest.Click += txtTest_Click;
            // 
            // btnSS4
            // 
            btnSS4.Cursor = Cursors.Hand;
            btnSS4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSS4.Location = new System.Drawing.Point(360, 170);
            btnSS4.MinimumSize = new System.Drawing.Size(1, 1);
            btnSS4.Name = "btnSS4";
            btnSS4.Size = new System.Drawing.Size(30, 30);
            btnSS4.Style = Sunny.UI.UIStyle.Custom;
            btnSS4.Symbol = 61442;
            btnSS4.TabIndex = 411;
            btnSS4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSS4.Click += btnSS4_Click;
            // 
            // SS4
            // 
            SS4.Cursor = Cursors.IBeam;
            SS4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            SS4.Location = new System.Drawing.Point(170, 170);
            SS4.Margin = new Padding(4, 5, 4, 5);
            SS4.MinimumSize = new System.Drawing.Size(1, 16);
            SS4.Name = "SS4";
            SS4.ShowText = false;
            SS4.Size = new System.Drawing.Size(180, 30);
            SS4.Style = Sunny.UI.UIStyle.Custom;
            SS4.TabIndex = 372;
            SS4.TabStop = false;
            SS4.TextAlignment = ContentAlignment.MiddleLeft;
            SS4.Watermark = "";
            // 
            // SS3
            // 
            SS3.Cursor = Cursors.IBeam;
            SS3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            SS3.Location = new System.Drawing.Point(170, 130);
            SS3.Margin = new Padding(4, 5, 4, 5);
            SS3.MinimumSize = new System.Drawing.Size(1, 16);
            SS3.Name = "SS3";
            SS3.ShowText = false;
            SS3.Size = new System.Drawing.Size(180, 30);
            SS3.Style = Sunny.UI.UIStyle.Custom;
            SS3.TabIndex = 371;
            SS3.TabStop = false;
            SS3.TextAlignment = ContentAlignment.MiddleLeft;
            SS3.Watermark = "";
            // 
            // S4
            // 
            S4.AutoSize = true;
            S4.BackColor = Color.FromArgb(243, 249, 255);
            S4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            S4.Location = new System.Drawing.Point(20, 170);
            S4.Name = "S4";
            S4.Size = new System.Drawing.Size(95, 27);
            S4.Style = Sunny.UI.UIStyle.Custom;
            S4.TabIndex = 37;
            S4.Text = "生产单DI";
            S4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // S3
            // 
            S3.AutoSize = true;
            S3.BackColor = Color.FromArgb(243, 249, 255);
            S3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            S3.Location = new System.Drawing.Point(20, 130);
            S3.Name = "S3";
            S3.Size = new System.Drawing.Size(92, 27);
            S3.Style = Sunny.UI.UIStyle.Custom;
            S3.TabIndex = 36;
            S3.Text = "生产单号";
            S3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTotal
            // 
            numTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            numTotal.Location = new System.Drawing.Point(170, 50);
            numTotal.Margin = new Padding(4, 5, 4, 5);
            numTotal.MinimumSize = new System.Drawing.Size(100, 0);
            numTotal.Name = "numTotal";
            numTotal.ShowText = false;
            numTotal.Size = new System.Drawing.Size(120, 30);
            numTotal.Style = Sunny.UI.UIStyle.Custom;
            numTotal.TabIndex = 35;
            numTotal.Text = "uiIntegerUpDown2";
            numTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numPercent
            // 
            numPercent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            numPercent.Location = new System.Drawing.Point(170, 90);
            numPercent.Margin = new Padding(4, 5, 4, 5);
            numPercent.MinimumSize = new System.Drawing.Size(100, 0);
            numPercent.Name = "numPercent";
            numPercent.ShowText = false;
            numPercent.Size = new System.Drawing.Size(120, 30);
            numPercent.Style = Sunny.UI.UIStyle.Custom;
            numPercent.TabIndex = 34;
            numPercent.Text = "uiIntegerUpDown1";
            numPercent.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T5
            // 
            T5.AutoSize = true;
            T5.BackColor = Color.FromArgb(243, 249, 255);
            T5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            T5.Location = new System.Drawing.Point(20, 20);
            T5.Name = "T5";
            T5.Size = new System.Drawing.Size(92, 27);
            T5.Style = Sunny.UI.UIStyle.Custom;
            T5.TabIndex = 12;
            T5.Text = "检验设定";
            T5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // S2
            // 
            S2.AutoSize = true;
            S2.BackColor = Color.FromArgb(243, 249, 255);
            S2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            S2.Location = new System.Drawing.Point(20, 90);
            S2.Name = "S2";
            S2.Size = new System.Drawing.Size(151, 27);
            S2.Style = Sunny.UI.UIStyle.Custom;
            S2.TabIndex = 8;
            S2.Text = "计划抽检比例%";
            S2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // S1
            // 
            S1.AutoSize = true;
            S1.BackColor = Color.FromArgb(243, 249, 255);
            S1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            S1.Location = new System.Drawing.Point(20, 50);
            S1.Name = "S1";
            S1.Size = new System.Drawing.Size(132, 27);
            S1.Style = Sunny.UI.UIStyle.Custom;
            S1.TabIndex = 9;
            S1.Text = "本批次总产量";
            S1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo4
            // 
            pnlUDIInfo4.Controls.Add(btnStopVoice);
            pnlUDIInfo4.Controls.Add(TC);
            pnlUDIInfo4.Controls.Add(T4);
            pnlUDIInfo4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlUDIInfo4.Location = new System.Drawing.Point(1240, 60);
            pnlUDIInfo4.Margin = new Padding(4, 5, 4, 5);
            pnlUDIInfo4.MinimumSize = new System.Drawing.Size(1, 1);
            pnlUDIInfo4.Name = "pnlUDIInfo4";
            pnlUDIInfo4.Radius = 30;
            pnlUDIInfo4.Size = new System.Drawing.Size(400, 920);
            pnlUDIInfo4.Style = Sunny.UI.UIStyle.Custom;
            pnlUDIInfo4.TabIndex = 377;
            pnlUDIInfo4.Text = null;
            pnlUDIInfo4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStopVoice
            // 
            btnStopVoice.Cursor = Cursors.Hand;
            btnStopVoice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnStopVoice.Location = new System.Drawing.Point(250, 20);
            btnStopVoice.MinimumSize = new System.Drawing.Size(1, 1);
            btnStopVoice.Name = "btnStopVoice";
            btnStopVoice.Size = new System.Drawing.Size(100, 30);
            btnStopVoice.Style = Sunny.UI.UIStyle.Custom;
            btnStopVoice.Symbol = 61891;
            btnStopVoice.TabIndex = 378;
            btnStopVoice.Text = "停止播放";
            btnStopVoice.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnStopVoice.Click += btnStopVoice_Click;
            // 
            // TC
            // 
            TC.BackColor = Color.FromArgb(243, 249, 255);
            TC.FillColor = Color.White;
            TC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TC.Location = new System.Drawing.Point(20, 60);
            TC.Margin = new Padding(4, 5, 4, 5);
            TC.MinimumSize = new System.Drawing.Size(1, 1);
            TC.Name = "TC";
            TC.Padding = new Padding(2);
            TC.ShowText = false;
            TC.Size = new System.Drawing.Size(350, 830);
            TC.Style = Sunny.UI.UIStyle.Custom;
            TC.TabIndex = 14;
            TC.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // T4
            // 
            T4.AutoSize = true;
            T4.BackColor = Color.FromArgb(243, 249, 255);
            T4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            T4.Location = new System.Drawing.Point(20, 20);
            T4.Name = "T4";
            T4.Size = new System.Drawing.Size(252, 27);
            T4.Style = Sunny.UI.UIStyle.Custom;
            T4.TabIndex = 12;
            T4.Text = "检验结果（红色为异常项）";
            T4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            btnDelete.Cursor = Cursors.Hand;
            btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDelete.Location = new System.Drawing.Point(480, 410);
            btnDelete.MinimumSize = new System.Drawing.Size(1, 1);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(70, 30);
            btnDelete.Style = Sunny.UI.UIStyle.Custom;
            btnDelete.Symbol = 61527;
            btnDelete.TabIndex = 413;
            btnDelete.Text = "删除";
            btnDelete.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDelete.Click += btnDelete_Click;
            // 
            // btnSetNetPort
            // 
            btnSetNetPort.Cursor = Cursors.Hand;
            btnSetNetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSetNetPort.Location = new System.Drawing.Point(170, 290);
            btnSetNetPort.MinimumSize = new System.Drawing.Size(1, 1);
            btnSetNetPort.Name = "btnSetNetPort";
            btnSetNetPort.Size = new System.Drawing.Size(60, 30);
            btnSetNetPort.Style = Sunny.UI.UIStyle.Custom;
            btnSetNetPort.Symbol = 61459;
            btnSetNetPort.TabIndex = 417;
            btnSetNetPort.Text = "配置";
            btnSetNetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSetNetPort.Click += btnSetNetPort_Click;
            // 
            // S7
            // 
            S7.AutoSize = true;
            S7.BackColor = Color.FromArgb(243, 249, 255);
            S7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            S7.Location = new System.Drawing.Point(20, 290);
            S7.Name = "S7";
            S7.Size = new System.Drawing.Size(132, 27);
            S7.Style = Sunny.UI.UIStyle.Custom;
            S7.TabIndex = 418;
            S7.Text = "配置网口通信";
            S7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenNetPort
            // 
            btnOpenNetPort.Cursor = Cursors.Hand;
            btnOpenNetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnOpenNetPort.Location = new System.Drawing.Point(290, 290);
            btnOpenNetPort.MinimumSize = new System.Drawing.Size(1, 1);
            btnOpenNetPort.Name = "btnOpenNetPort";
            btnOpenNetPort.Size = new System.Drawing.Size(60, 30);
            btnOpenNetPort.Style = Sunny.UI.UIStyle.Custom;
            btnOpenNetPort.Symbol = 62059;
            btnOpenNetPort.TabIndex = 419;
            btnOpenNetPort.Text = "启用";
            btnOpenNetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnOpenNetPort.Click += btnOpenNetPort_Click;
            // 
            // pnlPhotoData
            // 
            pnlPhotoData.Controls.Add(C30);
            pnlPhotoData.Controls.Add(R29);
            pnlPhotoData.Controls.Add(C29);
            pnlPhotoData.Controls.Add(R30);
            pnlPhotoData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlPhotoData.Location = new System.Drawing.Point(330, 70);
            pnlPhotoData.Margin = new Padding(4, 5, 4, 5);
            pnlPhotoData.MinimumSize = new System.Drawing.Size(1, 1);
            pnlPhotoData.Name = "pnlPhotoData";
            pnlPhotoData.Size = new System.Drawing.Size(270, 70);
            pnlPhotoData.Style = Sunny.UI.UIStyle.Custom;
            pnlPhotoData.TabIndex = 60;
            pnlPhotoData.Text = null;
            pnlPhotoData.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pnlPhotoData.Visible = false;
            // 
            // C30
            // 
            C30.AutoSize = true;
            C30.BackColor = Color.FromArgb(243, 249, 255);
            C30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C30.Location = new System.Drawing.Point(123, 36);
            C30.Name = "C30";
            C30.Size = new System.Drawing.Size(52, 27);
            C30.Style = Sunny.UI.UIStyle.Custom;
            C30.TabIndex = 58;
            C30.Text = "尺寸";
            C30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R29
            // 
            R29.AutoSize = true;
            R29.BackColor = Color.FromArgb(243, 249, 255);
            R29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R29.Location = new System.Drawing.Point(3, 6);
            R29.Name = "R29";
            R29.Size = new System.Drawing.Size(52, 27);
            R29.Style = Sunny.UI.UIStyle.Custom;
            R29.TabIndex = 54;
            R29.Text = "等级";
            R29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C29
            // 
            C29.AutoSize = true;
            C29.BackColor = Color.FromArgb(243, 249, 255);
            C29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            C29.Location = new System.Drawing.Point(123, 6);
            C29.Name = "C29";
            C29.Size = new System.Drawing.Size(52, 27);
            C29.Style = Sunny.UI.UIStyle.Custom;
            C29.TabIndex = 57;
            C29.Text = "等级";
            C29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R30
            // 
            R30.AutoSize = true;
            R30.BackColor = Color.FromArgb(243, 249, 255);
            R30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            R30.Location = new System.Drawing.Point(3, 36);
            R30.Name = "R30";
            R30.Size = new System.Drawing.Size(52, 27);
            R30.Style = Sunny.UI.UIStyle.Custom;
            R30.TabIndex = 55;
            R30.Text = "尺寸";
            R30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UDI_CHECK_2
            // 
            AllowShowTitle = false;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.DodgerBlue;
            ClientSize = new System.Drawing.Size(1650, 1000);
            Controls.Add(btnDelete);
            Controls.Add(pnlUDIInfo4);
            Controls.Add(uiPanel1);
            Controls.Add(T0);
            Controls.Add(btnClose);
            Controls.Add(pnlUDIInfo2);
            Controls.Add(pnlUDIInfo1);
            Controls.Add(pnlUDIInfo3);
            Controls.Add(txtUDI);
            Controls.Add(lblBarcode);
            Controls.Add(lbBarcode);
            Controls.Add(btnExport);
            Controls.Add(lblUDI);
            Name = "UDI_CHECK_2";
            Padding = new Padding(0);
            ShowTitle = false;
            Style = Sunny.UI.UIStyle.Custom;
            Text = "质检报告";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            FormClosing += UDI_CHECK_2_FormClosing;
            pnlUDIInfo3.ResumeLayout(false);
            pnlUDIInfo3.PerformLayout();
            pnlOutbox.ResumeLayout(false);
            pnlOutbox.PerformLayout();
            pnlUDIInfo1.ResumeLayout(false);
            pnlUDIInfo1.PerformLayout();
            pnlUDIInfo2.ResumeLayout(false);
            pnlUDIInfo2.PerformLayout();
            uiPanel1.ResumeLayout(false);
            uiPanel1.PerformLayout();
            pnlUDIInfo4.ResumeLayout(false);
            pnlUDIInfo4.PerformLayout();
            pnlPhotoData.ResumeLayout(false);
            pnlPhotoData.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

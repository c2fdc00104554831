namespace CYVEZO.Forms
{
    partial class UDI_CHECK_1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlUDIInfo3 = new Sunny.UI.UIPanel();
            this.pnlOutbox = new Sunny.UI.UIPanel();
            this.C24 = new Sunny.UI.UILabel();
            this.R22 = new Sunny.UI.UILabel();
            this.C23 = new Sunny.UI.UILabel();
            this.C22 = new Sunny.UI.UILabel();
            this.R23 = new Sunny.UI.UILabel();
            this.C21 = new Sunny.UI.UILabel();
            this.C20 = new Sunny.UI.UILabel();
            this.C19 = new Sunny.UI.UILabel();
            this.C18 = new Sunny.UI.UILabel();
            this.C17 = new Sunny.UI.UILabel();
            this.C16 = new Sunny.UI.UILabel();
            this.C15 = new Sunny.UI.UILabel();
            this.C14 = new Sunny.UI.UILabel();
            this.C13 = new Sunny.UI.UILabel();
            this.C12 = new Sunny.UI.UILabel();
            this.C11 = new Sunny.UI.UILabel();
            this.C10 = new Sunny.UI.UILabel();
            this.C9 = new Sunny.UI.UILabel();
            this.R21 = new Sunny.UI.UILabel();
            this.R20 = new Sunny.UI.UILabel();
            this.R19 = new Sunny.UI.UILabel();
            this.R18 = new Sunny.UI.UILabel();
            this.R17 = new Sunny.UI.UILabel();
            this.R16 = new Sunny.UI.UILabel();
            this.R15 = new Sunny.UI.UILabel();
            this.R14 = new Sunny.UI.UILabel();
            this.R13 = new Sunny.UI.UILabel();
            this.R12 = new Sunny.UI.UILabel();
            this.R11 = new Sunny.UI.UILabel();
            this.R10 = new Sunny.UI.UILabel();
            this.R9 = new Sunny.UI.UILabel();
            this.T3 = new Sunny.UI.UILabel();
            this.C8 = new Sunny.UI.UILabel();
            this.C7 = new Sunny.UI.UILabel();
            this.C6 = new Sunny.UI.UILabel();
            this.C5 = new Sunny.UI.UILabel();
            this.C4 = new Sunny.UI.UILabel();
            this.C3 = new Sunny.UI.UILabel();
            this.C2 = new Sunny.UI.UILabel();
            this.C1 = new Sunny.UI.UILabel();
            this.R8 = new Sunny.UI.UILabel();
            this.R7 = new Sunny.UI.UILabel();
            this.R6 = new Sunny.UI.UILabel();
            this.R5 = new Sunny.UI.UILabel();
            this.R4 = new Sunny.UI.UILabel();
            this.T2 = new Sunny.UI.UILabel();
            this.R3 = new Sunny.UI.UILabel();
            this.R2 = new Sunny.UI.UILabel();
            this.R1 = new Sunny.UI.UILabel();
            this.pnlUDIInfo1 = new Sunny.UI.UIPanel();
            this.T1 = new Sunny.UI.UILabel();
            this.pnlUDIInfo2 = new Sunny.UI.UIPanel();
            this.C28 = new Sunny.UI.UILabel();
            this.R28 = new Sunny.UI.UILabel();
            this.C27 = new Sunny.UI.UILabel();
            this.R27 = new Sunny.UI.UILabel();
            this.C26 = new Sunny.UI.UILabel();
            this.R26 = new Sunny.UI.UILabel();
            this.C25 = new Sunny.UI.UILabel();
            this.R25 = new Sunny.UI.UILabel();
            this.btnClose = new Sunny.UI.UISymbolButton();
            this.T0 = new Sunny.UI.UILabel();
            this.pnlUDIInfo3.SuspendLayout();
            this.pnlOutbox.SuspendLayout();
            this.pnlUDIInfo1.SuspendLayout();
            this.pnlUDIInfo2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlUDIInfo3
            // 
            this.pnlUDIInfo3.Controls.Add(this.pnlOutbox);
            this.pnlUDIInfo3.Controls.Add(this.C21);
            this.pnlUDIInfo3.Controls.Add(this.C20);
            this.pnlUDIInfo3.Controls.Add(this.C19);
            this.pnlUDIInfo3.Controls.Add(this.C18);
            this.pnlUDIInfo3.Controls.Add(this.C17);
            this.pnlUDIInfo3.Controls.Add(this.C16);
            this.pnlUDIInfo3.Controls.Add(this.C15);
            this.pnlUDIInfo3.Controls.Add(this.C14);
            this.pnlUDIInfo3.Controls.Add(this.C13);
            this.pnlUDIInfo3.Controls.Add(this.C12);
            this.pnlUDIInfo3.Controls.Add(this.C11);
            this.pnlUDIInfo3.Controls.Add(this.C10);
            this.pnlUDIInfo3.Controls.Add(this.C9);
            this.pnlUDIInfo3.Controls.Add(this.R21);
            this.pnlUDIInfo3.Controls.Add(this.R20);
            this.pnlUDIInfo3.Controls.Add(this.R19);
            this.pnlUDIInfo3.Controls.Add(this.R18);
            this.pnlUDIInfo3.Controls.Add(this.R17);
            this.pnlUDIInfo3.Controls.Add(this.R16);
            this.pnlUDIInfo3.Controls.Add(this.R15);
            this.pnlUDIInfo3.Controls.Add(this.R14);
            this.pnlUDIInfo3.Controls.Add(this.R13);
            this.pnlUDIInfo3.Controls.Add(this.R12);
            this.pnlUDIInfo3.Controls.Add(this.R11);
            this.pnlUDIInfo3.Controls.Add(this.R10);
            this.pnlUDIInfo3.Controls.Add(this.R9);
            this.pnlUDIInfo3.Controls.Add(this.T3);
            this.pnlUDIInfo3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo3.Location = new System.Drawing.Point(30, 480);
            this.pnlUDIInfo3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo3.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo3.Name = "pnlUDIInfo3";
            this.pnlUDIInfo3.Radius = 30;
            this.pnlUDIInfo3.RectColor = System.Drawing.Color.White;
            this.pnlUDIInfo3.Size = new System.Drawing.Size(640, 500);
            this.pnlUDIInfo3.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo3.TabIndex = 371;
            this.pnlUDIInfo3.Text = null;
            this.pnlUDIInfo3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOutbox
            // 
            this.pnlOutbox.Controls.Add(this.C24);
            this.pnlOutbox.Controls.Add(this.R22);
            this.pnlOutbox.Controls.Add(this.C23);
            this.pnlOutbox.Controls.Add(this.C22);
            this.pnlOutbox.Controls.Add(this.R23);
            this.pnlOutbox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlOutbox.Location = new System.Drawing.Point(330, 110);
            this.pnlOutbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlOutbox.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlOutbox.Name = "pnlOutbox";
            this.pnlOutbox.Size = new System.Drawing.Size(270, 170);
            this.pnlOutbox.Style = Sunny.UI.UIStyle.Custom;
            this.pnlOutbox.TabIndex = 59;
            this.pnlOutbox.Text = null;
            this.pnlOutbox.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlOutbox.Visible = false;
            // 
            // C24
            // 
            this.C24.AutoSize = true;
            this.C24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C24.Location = new System.Drawing.Point(20, 120);
            this.C24.Name = "C24";
            this.C24.Size = new System.Drawing.Size(186, 21);
            this.C24.Style = Sunny.UI.UIStyle.Custom;
            this.C24.TabIndex = 58;
            this.C24.Text = "包装内含小一级产品详情";
            this.C24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R22
            // 
            this.R22.AutoSize = true;
            this.R22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R22.Location = new System.Drawing.Point(20, 30);
            this.R22.Name = "R22";
            this.R22.Size = new System.Drawing.Size(106, 21);
            this.R22.Style = Sunny.UI.UIStyle.Custom;
            this.R22.TabIndex = 54;
            this.R22.Text = "产品包装级别";
            this.R22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C23
            // 
            this.C23.AutoSize = true;
            this.C23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C23.Location = new System.Drawing.Point(20, 90);
            this.C23.Name = "C23";
            this.C23.Size = new System.Drawing.Size(186, 21);
            this.C23.Style = Sunny.UI.UIStyle.Custom;
            this.C23.TabIndex = 56;
            this.C23.Text = "包装内含小一级产品详情";
            this.C23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C22
            // 
            this.C22.AutoSize = true;
            this.C22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C22.Location = new System.Drawing.Point(140, 30);
            this.C22.Name = "C22";
            this.C22.Size = new System.Drawing.Size(106, 21);
            this.C22.Style = Sunny.UI.UIStyle.Custom;
            this.C22.TabIndex = 57;
            this.C22.Text = "产品包装级别";
            this.C22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R23
            // 
            this.R23.AutoSize = true;
            this.R23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R23.Location = new System.Drawing.Point(20, 60);
            this.R23.Name = "R23";
            this.R23.Size = new System.Drawing.Size(186, 21);
            this.R23.Style = Sunny.UI.UIStyle.Custom;
            this.R23.TabIndex = 55;
            this.R23.Text = "包装内含小一级产品详情";
            this.R23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C21
            // 
            this.C21.AutoSize = true;
            this.C21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C21.Location = new System.Drawing.Point(180, 350);
            this.C21.Name = "C21";
            this.C21.Size = new System.Drawing.Size(138, 21);
            this.C21.Style = Sunny.UI.UIStyle.Custom;
            this.C21.TabIndex = 53;
            this.C21.Text = "统一社会信用代码";
            this.C21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C20
            // 
            this.C20.AutoSize = true;
            this.C20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C20.Location = new System.Drawing.Point(180, 320);
            this.C20.Name = "C20";
            this.C20.Size = new System.Drawing.Size(113, 21);
            this.C20.Style = Sunny.UI.UIStyle.Custom;
            this.C20.TabIndex = 52;
            this.C20.Text = "注册人/备案人";
            this.C20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C19
            // 
            this.C19.AutoSize = true;
            this.C19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C19.Location = new System.Drawing.Point(473, 311);
            this.C19.Name = "C19";
            this.C19.Size = new System.Drawing.Size(138, 21);
            this.C19.Style = Sunny.UI.UIStyle.Custom;
            this.C19.TabIndex = 51;
            this.C19.Text = "医疗器械管理类别";
            this.C19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C19.Visible = false;
            // 
            // C18
            // 
            this.C18.AutoSize = true;
            this.C18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C18.Location = new System.Drawing.Point(180, 290);
            this.C18.Name = "C18";
            this.C18.Size = new System.Drawing.Size(113, 21);
            this.C18.Style = Sunny.UI.UIStyle.Custom;
            this.C18.TabIndex = 50;
            this.C18.Text = "注册/备案证号";
            this.C18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C17
            // 
            this.C17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C17.Location = new System.Drawing.Point(180, 380);
            this.C17.Name = "C17";
            this.C17.Size = new System.Drawing.Size(450, 110);
            this.C17.Style = Sunny.UI.UIStyle.Custom;
            this.C17.StyleCustomMode = true;
            this.C17.TabIndex = 49;
            this.C17.Text = "产品描述";
            this.C17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C16
            // 
            this.C16.AutoSize = true;
            this.C16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C16.Location = new System.Drawing.Point(180, 260);
            this.C16.Name = "C16";
            this.C16.Size = new System.Drawing.Size(74, 21);
            this.C16.Style = Sunny.UI.UIStyle.Custom;
            this.C16.TabIndex = 48;
            this.C16.Text = "分类编码";
            this.C16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C15
            // 
            this.C15.AutoSize = true;
            this.C15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C15.Location = new System.Drawing.Point(180, 230);
            this.C15.Name = "C15";
            this.C15.Size = new System.Drawing.Size(74, 21);
            this.C15.Style = Sunny.UI.UIStyle.Custom;
            this.C15.TabIndex = 47;
            this.C15.Text = "器械类别";
            this.C15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C14
            // 
            this.C14.AutoSize = true;
            this.C14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C14.Location = new System.Drawing.Point(180, 200);
            this.C14.Name = "C14";
            this.C14.Size = new System.Drawing.Size(74, 21);
            this.C14.Style = Sunny.UI.UIStyle.Custom;
            this.C14.TabIndex = 46;
            this.C14.Text = "产品类别";
            this.C14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C13
            // 
            this.C13.AutoSize = true;
            this.C13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C13.Location = new System.Drawing.Point(180, 170);
            this.C13.Name = "C13";
            this.C13.Size = new System.Drawing.Size(74, 21);
            this.C13.Style = Sunny.UI.UIStyle.Custom;
            this.C13.TabIndex = 45;
            this.C13.Text = "失效日期";
            this.C13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C12
            // 
            this.C12.AutoSize = true;
            this.C12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C12.Location = new System.Drawing.Point(180, 140);
            this.C12.Name = "C12";
            this.C12.Size = new System.Drawing.Size(74, 21);
            this.C12.Style = Sunny.UI.UIStyle.Custom;
            this.C12.TabIndex = 44;
            this.C12.Text = "生产日期";
            this.C12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C11
            // 
            this.C11.AutoSize = true;
            this.C11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C11.Location = new System.Drawing.Point(180, 110);
            this.C11.Name = "C11";
            this.C11.Size = new System.Drawing.Size(74, 21);
            this.C11.Style = Sunny.UI.UIStyle.Custom;
            this.C11.TabIndex = 43;
            this.C11.Text = "生产批号";
            this.C11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C10
            // 
            this.C10.AutoSize = true;
            this.C10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C10.Location = new System.Drawing.Point(180, 80);
            this.C10.Name = "C10";
            this.C10.Size = new System.Drawing.Size(74, 21);
            this.C10.Style = Sunny.UI.UIStyle.Custom;
            this.C10.TabIndex = 42;
            this.C10.Text = "规格型号";
            this.C10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C9
            // 
            this.C9.AutoSize = true;
            this.C9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C9.Location = new System.Drawing.Point(180, 50);
            this.C9.Name = "C9";
            this.C9.Size = new System.Drawing.Size(74, 21);
            this.C9.Style = Sunny.UI.UIStyle.Custom;
            this.C9.TabIndex = 41;
            this.C9.Text = "产品名称";
            this.C9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R21
            // 
            this.R21.AutoSize = true;
            this.R21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R21.Location = new System.Drawing.Point(20, 350);
            this.R21.Name = "R21";
            this.R21.Size = new System.Drawing.Size(138, 21);
            this.R21.Style = Sunny.UI.UIStyle.Custom;
            this.R21.TabIndex = 30;
            this.R21.Text = "统一社会信用代码";
            this.R21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R20
            // 
            this.R20.AutoSize = true;
            this.R20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R20.Location = new System.Drawing.Point(20, 320);
            this.R20.Name = "R20";
            this.R20.Size = new System.Drawing.Size(113, 21);
            this.R20.Style = Sunny.UI.UIStyle.Custom;
            this.R20.TabIndex = 29;
            this.R20.Text = "注册人/备案人";
            this.R20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R19
            // 
            this.R19.AutoSize = true;
            this.R19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R19.Location = new System.Drawing.Point(473, 290);
            this.R19.Name = "R19";
            this.R19.Size = new System.Drawing.Size(138, 21);
            this.R19.Style = Sunny.UI.UIStyle.Custom;
            this.R19.TabIndex = 28;
            this.R19.Text = "医疗器械管理类别";
            this.R19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R19.Visible = false;
            // 
            // R18
            // 
            this.R18.AutoSize = true;
            this.R18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R18.Location = new System.Drawing.Point(20, 290);
            this.R18.Name = "R18";
            this.R18.Size = new System.Drawing.Size(113, 21);
            this.R18.Style = Sunny.UI.UIStyle.Custom;
            this.R18.TabIndex = 27;
            this.R18.Text = "注册/备案证号";
            this.R18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R17
            // 
            this.R17.AutoSize = true;
            this.R17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R17.Location = new System.Drawing.Point(20, 380);
            this.R17.Name = "R17";
            this.R17.Size = new System.Drawing.Size(74, 21);
            this.R17.Style = Sunny.UI.UIStyle.Custom;
            this.R17.TabIndex = 26;
            this.R17.Text = "产品描述";
            this.R17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R16
            // 
            this.R16.AutoSize = true;
            this.R16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R16.Location = new System.Drawing.Point(20, 260);
            this.R16.Name = "R16";
            this.R16.Size = new System.Drawing.Size(74, 21);
            this.R16.Style = Sunny.UI.UIStyle.Custom;
            this.R16.TabIndex = 25;
            this.R16.Text = "分类编码";
            this.R16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R15
            // 
            this.R15.AutoSize = true;
            this.R15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R15.Location = new System.Drawing.Point(20, 230);
            this.R15.Name = "R15";
            this.R15.Size = new System.Drawing.Size(74, 21);
            this.R15.Style = Sunny.UI.UIStyle.Custom;
            this.R15.TabIndex = 24;
            this.R15.Text = "器械类别";
            this.R15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R14
            // 
            this.R14.AutoSize = true;
            this.R14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R14.Location = new System.Drawing.Point(20, 200);
            this.R14.Name = "R14";
            this.R14.Size = new System.Drawing.Size(74, 21);
            this.R14.Style = Sunny.UI.UIStyle.Custom;
            this.R14.TabIndex = 23;
            this.R14.Text = "产品类别";
            this.R14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R13
            // 
            this.R13.AutoSize = true;
            this.R13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R13.Location = new System.Drawing.Point(20, 170);
            this.R13.Name = "R13";
            this.R13.Size = new System.Drawing.Size(74, 21);
            this.R13.Style = Sunny.UI.UIStyle.Custom;
            this.R13.TabIndex = 22;
            this.R13.Text = "失效日期";
            this.R13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R12
            // 
            this.R12.AutoSize = true;
            this.R12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R12.Location = new System.Drawing.Point(20, 140);
            this.R12.Name = "R12";
            this.R12.Size = new System.Drawing.Size(74, 21);
            this.R12.Style = Sunny.UI.UIStyle.Custom;
            this.R12.TabIndex = 21;
            this.R12.Text = "生产日期";
            this.R12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R11
            // 
            this.R11.AutoSize = true;
            this.R11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R11.Location = new System.Drawing.Point(20, 110);
            this.R11.Name = "R11";
            this.R11.Size = new System.Drawing.Size(74, 21);
            this.R11.Style = Sunny.UI.UIStyle.Custom;
            this.R11.TabIndex = 20;
            this.R11.Text = "生产批号";
            this.R11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R10
            // 
            this.R10.AutoSize = true;
            this.R10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R10.Location = new System.Drawing.Point(20, 80);
            this.R10.Name = "R10";
            this.R10.Size = new System.Drawing.Size(74, 21);
            this.R10.Style = Sunny.UI.UIStyle.Custom;
            this.R10.TabIndex = 19;
            this.R10.Text = "规格型号";
            this.R10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R9
            // 
            this.R9.AutoSize = true;
            this.R9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R9.Location = new System.Drawing.Point(20, 50);
            this.R9.Name = "R9";
            this.R9.Size = new System.Drawing.Size(74, 21);
            this.R9.Style = Sunny.UI.UIStyle.Custom;
            this.R9.TabIndex = 18;
            this.R9.Text = "产品名称";
            this.R9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T3
            // 
            this.T3.AutoSize = true;
            this.T3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T3.Location = new System.Drawing.Point(20, 20);
            this.T3.Name = "T3";
            this.T3.Size = new System.Drawing.Size(74, 22);
            this.T3.Style = Sunny.UI.UIStyle.Custom;
            this.T3.TabIndex = 17;
            this.T3.Text = "产品信息";
            this.T3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C8
            // 
            this.C8.AutoSize = true;
            this.C8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C8.Location = new System.Drawing.Point(180, 170);
            this.C8.Name = "C8";
            this.C8.Size = new System.Drawing.Size(58, 21);
            this.C8.Style = Sunny.UI.UIStyle.Custom;
            this.C8.TabIndex = 39;
            this.C8.Text = "序列号";
            this.C8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C7
            // 
            this.C7.AutoSize = true;
            this.C7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C7.Location = new System.Drawing.Point(180, 140);
            this.C7.Name = "C7";
            this.C7.Size = new System.Drawing.Size(74, 21);
            this.C7.Style = Sunny.UI.UIStyle.Custom;
            this.C7.TabIndex = 38;
            this.C7.Text = "生产批号";
            this.C7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C6
            // 
            this.C6.AutoSize = true;
            this.C6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C6.Location = new System.Drawing.Point(180, 110);
            this.C6.Name = "C6";
            this.C6.Size = new System.Drawing.Size(74, 21);
            this.C6.Style = Sunny.UI.UIStyle.Custom;
            this.C6.TabIndex = 37;
            this.C6.Text = "失效日期";
            this.C6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C5
            // 
            this.C5.AutoSize = true;
            this.C5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C5.Location = new System.Drawing.Point(180, 80);
            this.C5.Name = "C5";
            this.C5.Size = new System.Drawing.Size(74, 21);
            this.C5.Style = Sunny.UI.UIStyle.Custom;
            this.C5.TabIndex = 36;
            this.C5.Text = "生产日期";
            this.C5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C4
            // 
            this.C4.AutoSize = true;
            this.C4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C4.Location = new System.Drawing.Point(180, 50);
            this.C4.Name = "C4";
            this.C4.Size = new System.Drawing.Size(74, 21);
            this.C4.Style = Sunny.UI.UIStyle.Custom;
            this.C4.TabIndex = 35;
            this.C4.Text = "产品标识";
            this.C4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C3
            // 
            this.C3.AutoSize = true;
            this.C3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C3.Location = new System.Drawing.Point(120, 110);
            this.C3.Name = "C3";
            this.C3.Size = new System.Drawing.Size(74, 21);
            this.C3.Style = Sunny.UI.UIStyle.Custom;
            this.C3.TabIndex = 33;
            this.C3.Text = "编码体系";
            this.C3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C2
            // 
            this.C2.AutoSize = true;
            this.C2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C2.Location = new System.Drawing.Point(120, 80);
            this.C2.Name = "C2";
            this.C2.Size = new System.Drawing.Size(42, 21);
            this.C2.Style = Sunny.UI.UIStyle.Custom;
            this.C2.TabIndex = 32;
            this.C2.Text = "码制";
            this.C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C1
            // 
            this.C1.AutoSize = true;
            this.C1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C1.Location = new System.Drawing.Point(120, 50);
            this.C1.Name = "C1";
            this.C1.Size = new System.Drawing.Size(55, 21);
            this.C1.Style = Sunny.UI.UIStyle.Custom;
            this.C1.TabIndex = 31;
            this.C1.Text = "UDI码";
            this.C1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R8
            // 
            this.R8.AutoSize = true;
            this.R8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R8.Location = new System.Drawing.Point(20, 170);
            this.R8.Name = "R8";
            this.R8.Size = new System.Drawing.Size(86, 21);
            this.R8.Style = Sunny.UI.UIStyle.Custom;
            this.R8.TabIndex = 16;
            this.R8.Text = "序列号(21)";
            this.R8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R7
            // 
            this.R7.AutoSize = true;
            this.R7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R7.Location = new System.Drawing.Point(20, 140);
            this.R7.Name = "R7";
            this.R7.Size = new System.Drawing.Size(102, 21);
            this.R7.Style = Sunny.UI.UIStyle.Custom;
            this.R7.TabIndex = 15;
            this.R7.Text = "生产批号(10)";
            this.R7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R6
            // 
            this.R6.AutoSize = true;
            this.R6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R6.Location = new System.Drawing.Point(20, 110);
            this.R6.Name = "R6";
            this.R6.Size = new System.Drawing.Size(102, 21);
            this.R6.Style = Sunny.UI.UIStyle.Custom;
            this.R6.TabIndex = 14;
            this.R6.Text = "失效日期(17)";
            this.R6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R5.Location = new System.Drawing.Point(20, 80);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(102, 21);
            this.R5.Style = Sunny.UI.UIStyle.Custom;
            this.R5.TabIndex = 13;
            this.R5.Text = "生产日期(11)";
            this.R5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R4.Location = new System.Drawing.Point(20, 50);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(102, 21);
            this.R4.Style = Sunny.UI.UIStyle.Custom;
            this.R4.TabIndex = 12;
            this.R4.Text = "产品标识(01)";
            this.R4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // T2
            // 
            this.T2.AutoSize = true;
            this.T2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T2.Location = new System.Drawing.Point(20, 20);
            this.T2.Name = "T2";
            this.T2.Size = new System.Drawing.Size(104, 22);
            this.T2.Style = Sunny.UI.UIStyle.Custom;
            this.T2.TabIndex = 11;
            this.T2.Text = "UDI解析数据";
            this.T2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R3.Location = new System.Drawing.Point(20, 110);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(74, 21);
            this.R3.Style = Sunny.UI.UIStyle.Custom;
            this.R3.TabIndex = 10;
            this.R3.Text = "编码体系";
            this.R3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R2.Location = new System.Drawing.Point(20, 80);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(42, 21);
            this.R2.Style = Sunny.UI.UIStyle.Custom;
            this.R2.TabIndex = 9;
            this.R2.Text = "码制";
            this.R2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R1.Location = new System.Drawing.Point(20, 50);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(55, 21);
            this.R1.Style = Sunny.UI.UIStyle.Custom;
            this.R1.TabIndex = 8;
            this.R1.Text = "UDI码";
            this.R1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo1
            // 
            this.pnlUDIInfo1.Controls.Add(this.T1);
            this.pnlUDIInfo1.Controls.Add(this.C2);
            this.pnlUDIInfo1.Controls.Add(this.R1);
            this.pnlUDIInfo1.Controls.Add(this.R2);
            this.pnlUDIInfo1.Controls.Add(this.R3);
            this.pnlUDIInfo1.Controls.Add(this.C1);
            this.pnlUDIInfo1.Controls.Add(this.C3);
            this.pnlUDIInfo1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo1.Location = new System.Drawing.Point(30, 60);
            this.pnlUDIInfo1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo1.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo1.Name = "pnlUDIInfo1";
            this.pnlUDIInfo1.Radius = 30;
            this.pnlUDIInfo1.Size = new System.Drawing.Size(640, 150);
            this.pnlUDIInfo1.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo1.TabIndex = 372;
            this.pnlUDIInfo1.Text = null;
            this.pnlUDIInfo1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T1
            // 
            this.T1.AutoSize = true;
            this.T1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.T1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T1.Location = new System.Drawing.Point(20, 20);
            this.T1.Name = "T1";
            this.T1.Size = new System.Drawing.Size(74, 22);
            this.T1.Style = Sunny.UI.UIStyle.Custom;
            this.T1.TabIndex = 12;
            this.T1.Text = "扫码结果";
            this.T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUDIInfo2
            // 
            this.pnlUDIInfo2.Controls.Add(this.C28);
            this.pnlUDIInfo2.Controls.Add(this.R28);
            this.pnlUDIInfo2.Controls.Add(this.C27);
            this.pnlUDIInfo2.Controls.Add(this.R27);
            this.pnlUDIInfo2.Controls.Add(this.C26);
            this.pnlUDIInfo2.Controls.Add(this.R26);
            this.pnlUDIInfo2.Controls.Add(this.C25);
            this.pnlUDIInfo2.Controls.Add(this.R25);
            this.pnlUDIInfo2.Controls.Add(this.T2);
            this.pnlUDIInfo2.Controls.Add(this.R4);
            this.pnlUDIInfo2.Controls.Add(this.R5);
            this.pnlUDIInfo2.Controls.Add(this.R6);
            this.pnlUDIInfo2.Controls.Add(this.R7);
            this.pnlUDIInfo2.Controls.Add(this.R8);
            this.pnlUDIInfo2.Controls.Add(this.C4);
            this.pnlUDIInfo2.Controls.Add(this.C5);
            this.pnlUDIInfo2.Controls.Add(this.C6);
            this.pnlUDIInfo2.Controls.Add(this.C7);
            this.pnlUDIInfo2.Controls.Add(this.C8);
            this.pnlUDIInfo2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlUDIInfo2.Location = new System.Drawing.Point(30, 240);
            this.pnlUDIInfo2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlUDIInfo2.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlUDIInfo2.Name = "pnlUDIInfo2";
            this.pnlUDIInfo2.Radius = 30;
            this.pnlUDIInfo2.Size = new System.Drawing.Size(640, 210);
            this.pnlUDIInfo2.Style = Sunny.UI.UIStyle.Custom;
            this.pnlUDIInfo2.TabIndex = 373;
            this.pnlUDIInfo2.Text = null;
            this.pnlUDIInfo2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C28
            // 
            this.C28.AutoSize = true;
            this.C28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C28.Location = new System.Drawing.Point(498, 170);
            this.C28.Name = "C28";
            this.C28.Size = new System.Drawing.Size(106, 21);
            this.C28.Style = Sunny.UI.UIStyle.Custom;
            this.C28.TabIndex = 47;
            this.C28.Text = "公司内部信息";
            this.C28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C28.Visible = false;
            // 
            // R28
            // 
            this.R28.AutoSize = true;
            this.R28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R28.Location = new System.Drawing.Point(352, 170);
            this.R28.Name = "R28";
            this.R28.Size = new System.Drawing.Size(134, 21);
            this.R28.Style = Sunny.UI.UIStyle.Custom;
            this.R28.TabIndex = 46;
            this.R28.Text = "公司内部信息(92)";
            this.R28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R28.Visible = false;
            // 
            // C27
            // 
            this.C27.AutoSize = true;
            this.C27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C27.Location = new System.Drawing.Point(498, 140);
            this.C27.Name = "C27";
            this.C27.Size = new System.Drawing.Size(106, 21);
            this.C27.Style = Sunny.UI.UIStyle.Custom;
            this.C27.TabIndex = 45;
            this.C27.Text = "公司内部信息";
            this.C27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C27.Visible = false;
            // 
            // R27
            // 
            this.R27.AutoSize = true;
            this.R27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R27.Location = new System.Drawing.Point(352, 140);
            this.R27.Name = "R27";
            this.R27.Size = new System.Drawing.Size(134, 21);
            this.R27.Style = Sunny.UI.UIStyle.Custom;
            this.R27.TabIndex = 44;
            this.R27.Text = "公司内部信息(91)";
            this.R27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R27.Visible = false;
            // 
            // C26
            // 
            this.C26.AutoSize = true;
            this.C26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C26.Location = new System.Drawing.Point(498, 110);
            this.C26.Name = "C26";
            this.C26.Size = new System.Drawing.Size(90, 21);
            this.C26.Style = Sunny.UI.UIStyle.Custom;
            this.C26.TabIndex = 43;
            this.C26.Text = "软件版本号";
            this.C26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C26.Visible = false;
            // 
            // R26
            // 
            this.R26.AutoSize = true;
            this.R26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R26.Location = new System.Drawing.Point(352, 110);
            this.R26.Name = "R26";
            this.R26.Size = new System.Drawing.Size(136, 21);
            this.R26.Style = Sunny.UI.UIStyle.Custom;
            this.R26.TabIndex = 42;
            this.R26.Text = "软件版本号(8012)";
            this.R26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R26.Visible = false;
            // 
            // C25
            // 
            this.C25.AutoSize = true;
            this.C25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.C25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C25.Location = new System.Drawing.Point(498, 80);
            this.C25.Name = "C25";
            this.C25.Size = new System.Drawing.Size(74, 21);
            this.C25.Style = Sunny.UI.UIStyle.Custom;
            this.C25.TabIndex = 41;
            this.C25.Text = "项目数量";
            this.C25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.C25.Visible = false;
            // 
            // R25
            // 
            this.R25.AutoSize = true;
            this.R25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.R25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R25.Location = new System.Drawing.Point(352, 80);
            this.R25.Name = "R25";
            this.R25.Size = new System.Drawing.Size(102, 21);
            this.R25.Style = Sunny.UI.UIStyle.Custom;
            this.R25.TabIndex = 40;
            this.R25.Text = "项目数量(30)";
            this.R25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R25.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(640, 20);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.Style = Sunny.UI.UIStyle.Custom;
            this.btnClose.Symbol = 61453;
            this.btnClose.TabIndex = 374;
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // T0
            // 
            this.T0.AutoSize = true;
            this.T0.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.T0.ForeColor = System.Drawing.Color.White;
            this.T0.Location = new System.Drawing.Point(300, 20);
            this.T0.Name = "T0";
            this.T0.Size = new System.Drawing.Size(88, 27);
            this.T0.Style = Sunny.UI.UIStyle.Custom;
            this.T0.TabIndex = 375;
            this.T0.Text = "UDI信息";
            this.T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UDI_CHECK_1
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(700, 1000);
            this.Controls.Add(this.T0);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlUDIInfo2);
            this.Controls.Add(this.pnlUDIInfo1);
            this.Controls.Add(this.pnlUDIInfo3);
            this.Name = "UDI_CHECK_1";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "质检报告";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_CHECK_1_FormClosing);
            this.pnlUDIInfo3.ResumeLayout(false);
            this.pnlUDIInfo3.PerformLayout();
            this.pnlOutbox.ResumeLayout(false);
            this.pnlOutbox.PerformLayout();
            this.pnlUDIInfo1.ResumeLayout(false);
            this.pnlUDIInfo1.PerformLayout();
            this.pnlUDIInfo2.ResumeLayout(false);
            this.pnlUDIInfo2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UIPanel pnlUDIInfo3;
        private Sunny.UI.UILabel T3;
        private Sunny.UI.UILabel R8;
        private Sunny.UI.UILabel R7;
        private Sunny.UI.UILabel R6;
        private Sunny.UI.UILabel R5;
        private Sunny.UI.UILabel R4;
        private Sunny.UI.UILabel T2;
        private Sunny.UI.UILabel R3;
        private Sunny.UI.UILabel R2;
        private Sunny.UI.UILabel R1;
        private Sunny.UI.UILabel R9;
        private Sunny.UI.UILabel R10;
        private Sunny.UI.UILabel R11;
        private Sunny.UI.UILabel R12;
        private Sunny.UI.UILabel R13;
        private Sunny.UI.UILabel R14;
        private Sunny.UI.UILabel R15;
        private Sunny.UI.UILabel R16;
        private Sunny.UI.UILabel R17;
        private Sunny.UI.UILabel R18;
        private Sunny.UI.UILabel R19;
        private Sunny.UI.UILabel R21;
        private Sunny.UI.UILabel R20;
        private Sunny.UI.UILabel C21;
        private Sunny.UI.UILabel C20;
        private Sunny.UI.UILabel C19;
        private Sunny.UI.UILabel C18;
        private Sunny.UI.UILabel C17;
        private Sunny.UI.UILabel C16;
        private Sunny.UI.UILabel C15;
        private Sunny.UI.UILabel C14;
        private Sunny.UI.UILabel C13;
        private Sunny.UI.UILabel C12;
        private Sunny.UI.UILabel C11;
        private Sunny.UI.UILabel C10;
        private Sunny.UI.UILabel C9;
        private Sunny.UI.UILabel C8;
        private Sunny.UI.UILabel C7;
        private Sunny.UI.UILabel C6;
        private Sunny.UI.UILabel C5;
        private Sunny.UI.UILabel C4;
        private Sunny.UI.UILabel C3;
        private Sunny.UI.UILabel C2;
        private Sunny.UI.UILabel C1;
        private Sunny.UI.UIPanel pnlUDIInfo1;
        private Sunny.UI.UILabel T1;
        private Sunny.UI.UIPanel pnlUDIInfo2;
        private Sunny.UI.UISymbolButton btnClose;
        private Sunny.UI.UILabel T0;
        private Sunny.UI.UIPanel pnlOutbox;
        private Sunny.UI.UILabel C24;
        private Sunny.UI.UILabel R22;
        private Sunny.UI.UILabel C23;
        private Sunny.UI.UILabel C22;
        private Sunny.UI.UILabel R23;
        private Sunny.UI.UILabel C26;
        private Sunny.UI.UILabel R26;
        private Sunny.UI.UILabel C25;
        private Sunny.UI.UILabel R25;
        private Sunny.UI.UILabel C28;
        private Sunny.UI.UILabel R28;
        private Sunny.UI.UILabel C27;
        private Sunny.UI.UILabel R27;
    }
}

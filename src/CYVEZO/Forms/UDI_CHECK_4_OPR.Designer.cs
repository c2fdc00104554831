namespace CYVEZO.Forms
{
    partial class UDI_CHECK_4_OPR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void SetupTextBox(Sunny.UI.UITextBox box, string name, int x, int y, int width, int tabIndex)
        {
            box.Cursor = System.Windows.Forms.Cursors.IBeam;
            box.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            box.Location = new System.Drawing.Point(x, y);
            box.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            box.MinimumSize = new System.Drawing.Size(1, 16);
            box.Name = name;
            box.ReadOnly = true;
            box.ShowText = false;
            box.Size = new System.Drawing.Size(width, 30);
            box.TabIndex = tabIndex;
            box.TabStop = false;
            box.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            box.Watermark = "";
        }

        private void SetupLabel(Sunny.UI.UILabel label, string name, int x, int y, int width, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Size = new System.Drawing.Size(width, 21);
            label.TabIndex = tabIndex;
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Sunny.UI.UIPanel();
            this.T3 = new Sunny.UI.UITextBox();
            this.L3 = new Sunny.UI.UILabel();
            this.T2 = new Sunny.UI.UITextBox();
            this.L2 = new Sunny.UI.UILabel();
            this.T1 = new Sunny.UI.UITextBox();
            this.L1 = new Sunny.UI.UILabel();
            this.S = new Sunny.UI.UIPanel();
            this.RT1 = new Sunny.UI.UIRichTextBox();
            this.F11 = new Sunny.UI.UITextBox();
            this.F10 = new Sunny.UI.UITextBox();
            this.F9 = new Sunny.UI.UITextBox();
            this.F8 = new Sunny.UI.UITextBox();
            this.F7 = new Sunny.UI.UITextBox();
            this.F6 = new Sunny.UI.UITextBox();
            this.F5 = new Sunny.UI.UITextBox();
            this.F4 = new Sunny.UI.UITextBox();
            this.F3 = new Sunny.UI.UITextBox();
            this.F2 = new Sunny.UI.UITextBox();
            this.F1 = new Sunny.UI.UITextBox();
            this.T4 = new Sunny.UI.UITextBox();
            this.L4 = new Sunny.UI.UILabel();
            this.D11 = new Sunny.UI.UITextBox();
            this.D10 = new Sunny.UI.UITextBox();
            this.D9 = new Sunny.UI.UITextBox();
            this.D8 = new Sunny.UI.UITextBox();
            this.D7 = new Sunny.UI.UITextBox();
            this.D6 = new Sunny.UI.UITextBox();
            this.D5 = new Sunny.UI.UITextBox();
            this.D4 = new Sunny.UI.UITextBox();
            this.D3 = new Sunny.UI.UITextBox();
            this.D2 = new Sunny.UI.UITextBox();
            this.D1 = new Sunny.UI.UITextBox();
            this.R11 = new Sunny.UI.UILabel();
            this.R10 = new Sunny.UI.UILabel();
            this.R9 = new Sunny.UI.UILabel();
            this.R8 = new Sunny.UI.UILabel();
            this.R7 = new Sunny.UI.UILabel();
            this.R6 = new Sunny.UI.UILabel();
            this.R5 = new Sunny.UI.UILabel();
            this.R4 = new Sunny.UI.UILabel();
            this.R3 = new Sunny.UI.UILabel();
            this.R2 = new Sunny.UI.UILabel();
            this.R1 = new Sunny.UI.UILabel();
            this.C2 = new Sunny.UI.UILabel();
            this.C1 = new Sunny.UI.UILabel();
            this.pnlTop.SuspendLayout();
            this.S.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.T3);
            this.pnlTop.Controls.Add(this.L3);
            this.pnlTop.Controls.Add(this.T2);
            this.pnlTop.Controls.Add(this.L2);
            this.pnlTop.Controls.Add(this.T1);
            this.pnlTop.Controls.Add(this.L1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 35);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1480, 70);
            this.pnlTop.TabIndex = 118;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T3, L3, T2, L2, T1, L1
            // 
            SetupTextBox(this.T3, "T3", 1020, 20, 100, 473);
            SetupLabel(this.L3, "L3", 820, 20, 119, 472, "已检UDI总数量");
            SetupTextBox(this.T2, "T2", 620, 20, 100, 471);
            SetupLabel(this.L2, "L2", 420, 20, 158, 470, "待检/错误UDI总数量");
            SetupTextBox(this.T1, "T1", 220, 20, 100, 469);
            SetupLabel(this.L1, "L1", 20, 20, 103, 118, "UDI码总数量");
            // 
            // S
            // 
            this.S.Controls.Add(this.RT1);
            this.S.Controls.Add(this.F11);
            this.S.Controls.Add(this.F10);
            this.S.Controls.Add(this.F9);
            this.S.Controls.Add(this.F8);
            this.S.Controls.Add(this.F7);
            this.S.Controls.Add(this.F6);
            this.S.Controls.Add(this.F5);
            this.S.Controls.Add(this.F4);
            this.S.Controls.Add(this.F3);
            this.S.Controls.Add(this.F2);
            this.S.Controls.Add(this.F1);
            this.S.Controls.Add(this.T4);
            this.S.Controls.Add(this.L4);
            this.S.Controls.Add(this.D11);
            this.S.Controls.Add(this.D10);
            this.S.Controls.Add(this.D9);
            this.S.Controls.Add(this.D8);
            this.S.Controls.Add(this.D7);
            this.S.Controls.Add(this.D6);
            this.S.Controls.Add(this.D5);
            this.S.Controls.Add(this.D4);
            this.S.Controls.Add(this.D3);
            this.S.Controls.Add(this.D2);
            this.S.Controls.Add(this.D1);
            this.S.Controls.Add(this.R11);
            this.S.Controls.Add(this.R10);
            this.S.Controls.Add(this.R9);
            this.S.Controls.Add(this.R8);
            this.S.Controls.Add(this.R7);
            this.S.Controls.Add(this.R6);
            this.S.Controls.Add(this.R5);
            this.S.Controls.Add(this.R4);
            this.S.Controls.Add(this.R3);
            this.S.Controls.Add(this.R2);
            this.S.Controls.Add(this.R1);
            this.S.Controls.Add(this.C2);
            this.S.Controls.Add(this.C1);
            this.S.Dock = System.Windows.Forms.DockStyle.Fill;
            this.S.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.S.Location = new System.Drawing.Point(0, 105);
            this.S.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.S.MinimumSize = new System.Drawing.Size(1, 1);
            this.S.Name = "S";
            this.S.Size = new System.Drawing.Size(1480, 565);
            this.S.TabIndex = 447;
            this.S.Text = null;
            this.S.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RT1
            // 
            this.RT1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RT1.FillColor = System.Drawing.Color.White;
            this.RT1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RT1.Location = new System.Drawing.Point(1100, 0);
            this.RT1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RT1.MinimumSize = new System.Drawing.Size(1, 1);
            this.RT1.Name = "RT1";
            this.RT1.Padding = new System.Windows.Forms.Padding(2);
            this.RT1.ShowText = false;
            this.RT1.Size = new System.Drawing.Size(380, 565);
            this.RT1.TabIndex = 495;
            this.RT1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F11 - F1
            // 
            SetupTextBox(this.F11, "F11", 700, 460, 360, 493);
            SetupTextBox(this.F10, "F10", 700, 420, 360, 493);
            SetupTextBox(this.F9, "F9", 700, 380, 360, 493);
            SetupTextBox(this.F8, "F8", 700, 340, 360, 493);
            SetupTextBox(this.F7, "F7", 700, 300, 360, 493);
            SetupTextBox(this.F6, "F6", 700, 260, 360, 493);
            SetupTextBox(this.F5, "F5", 700, 220, 360, 493);
            SetupTextBox(this.F4, "F4", 700, 180, 360, 493);
            SetupTextBox(this.F3, "F3", 700, 140, 360, 494);
            SetupTextBox(this.F2, "F2", 700, 100, 360, 493);
            SetupTextBox(this.F1, "F1", 700, 60, 360, 492);
            // 
            // T4, L4
            // 
            SetupTextBox(this.T4, "T4", 360, 520, 650, 491);
            SetupLabel(this.L4, "L4", 300, 520, 39, 490, "UDI");
            // 
            // D11 - D1
            // 
            SetupTextBox(this.D11, "D11", 200, 460, 360, 489);
            SetupTextBox(this.D10, "D10", 200, 420, 360, 489);
            SetupTextBox(this.D9, "D9", 200, 380, 360, 489);
            SetupTextBox(this.D8, "D8", 200, 340, 360, 489);
            SetupTextBox(this.D7, "D7", 200, 300, 360, 489);
            SetupTextBox(this.D6, "D6", 200, 260, 360, 489);
            SetupTextBox(this.D5, "D5", 200, 220, 360, 489);
            SetupTextBox(this.D4, "D4", 200, 180, 360, 489);
            SetupTextBox(this.D3, "D3", 200, 140, 360, 489);
            SetupTextBox(this.D2, "D2", 200, 100, 360, 489);
            SetupTextBox(this.D1, "D1", 200, 60, 360, 488);
            // 
            // R11 - R1, C2, C1
            // 
            SetupLabel(this.R11, "R11", 20, 460, 74, 487, "检验时间");
            SetupLabel(this.R10, "R10", 20, 420, 58, 486, "检验人");
            SetupLabel(this.R9, "R9", 20, 380, 74, 485, "检验状态");
            SetupLabel(this.R8, "R8", 20, 340, 90, 484, "打印完整性");
            SetupLabel(this.R7, "R7", 20, 300, 42, 483, "批号");
            SetupLabel(this.R6, "R6", 20, 260, 74, 482, "失效日期");
            SetupLabel(this.R5, "R5", 20, 220, 74, 481, "生产日期");
            SetupLabel(this.R4, "R4", 20, 180, 27, 480, "DI");
            SetupLabel(this.R3, "R3", 20, 140, 74, 479, "规格型号");
            SetupLabel(this.R2, "R2", 20, 100, 74, 478, "产品名称");
            SetupLabel(this.R1, "R1", 20, 60, 42, 477, "序号");
            SetupLabel(this.C2, "C2", 800, 20, 74, 476, "检测数据");
            SetupLabel(this.C1, "C1", 300, 20, 74, 475, "原始数据");
            // 
            // UDI_CHECK_4_OPR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1480, 670);
            this.Controls.Add(this.S);
            this.Controls.Add(this.pnlTop);
            this.Name = "UDI_CHECK_4_OPR";
            this.Text = "视觉检测操作";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UDI_CHECK_4_OPR_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.S.ResumeLayout(false);
            this.S.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UIPanel S;
        private Sunny.UI.UILabel L1;
        private Sunny.UI.UITextBox T1;
        private Sunny.UI.UILabel L2;
        private Sunny.UI.UITextBox T2;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UITextBox T3;
        private Sunny.UI.UILabel C1;
        private Sunny.UI.UILabel C2;
        private Sunny.UI.UILabel R1;
        private Sunny.UI.UILabel R2;
        private Sunny.UI.UILabel R3;
        private Sunny.UI.UILabel R5;
        private Sunny.UI.UILabel R4;
        private Sunny.UI.UILabel R6;
        private Sunny.UI.UILabel R7;
        private Sunny.UI.UILabel R8;
        private Sunny.UI.UILabel R10;
        private Sunny.UI.UILabel R9;
        private Sunny.UI.UILabel R11;
        private Sunny.UI.UITextBox D1;
        private Sunny.UI.UITextBox D11;
        private Sunny.UI.UITextBox D10;
        private Sunny.UI.UITextBox D9;
        private Sunny.UI.UITextBox D8;
        private Sunny.UI.UITextBox D7;
        private Sunny.UI.UITextBox D6;
        private Sunny.UI.UITextBox D5;
        private Sunny.UI.UITextBox D4;
        private Sunny.UI.UITextBox D3;
        private Sunny.UI.UITextBox D2;
        private Sunny.UI.UILabel L4;
        private Sunny.UI.UITextBox T4;
        private Sunny.UI.UITextBox F1;
        private Sunny.UI.UITextBox F11;
        private Sunny.UI.UITextBox F10;
        private Sunny.UI.UITextBox F9;
        private Sunny.UI.UITextBox F8;
        private Sunny.UI.UITextBox F7;
        private Sunny.UI.UITextBox F6;
        private Sunny.UI.UITextBox F5;
        private Sunny.UI.UITextBox F4;
        private Sunny.UI.UITextBox F3;
        private Sunny.UI.UITextBox F2;
        private Sunny.UI.UIRichTextBox RT1;
    }
}

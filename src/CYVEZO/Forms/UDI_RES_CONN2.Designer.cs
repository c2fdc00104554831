namespace CYVEZO.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class UDI_RES_CONN2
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlMiddle = new Sunny.UI.UIPanel();
            this.btnConnect3 = new Sunny.UI.UISymbolButton();
            this.btnConnect2 = new Sunny.UI.UISymbolButton();
            this.btnConnect1 = new Sunny.UI.UISymbolButton();
            pnlMiddle.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMiddle
            // 
            pnlMiddle.Controls.Add(this.btnConnect3);
            pnlMiddle.Controls.Add(this.btnConnect2);
            pnlMiddle.Controls.Add(this.btnConnect1);
            pnlMiddle.Dock = DockStyle.Fill;
            pnlMiddle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlMiddle.Location = new Point(0, 35);
            pnlMiddle.Margin = new Padding(4, 5, 4, 5);
            pnlMiddle.MinimumSize = new Size(1, 1);
            pnlMiddle.Name = "pnlMiddle";
            pnlMiddle.Size = new Size(800, 265);
            pnlMiddle.TabIndex = 121;
            pnlMiddle.Text = null;
            pnlMiddle.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnConnect3
            // 
            this.btnConnect3.Cursor = Cursors.Hand;
            this.btnConnect3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnConnect3.Location = new Point(528, 140);
            this.btnConnect3.MinimumSize = new Size(1, 1);
            this.btnConnect3.Name = "btnConnect3";
            this.btnConnect3.Size = new Size(180, 60);
            this.btnConnect3.Symbol = 61633;
            this.btnConnect3.TabIndex = 248;
            this.btnConnect3.Text = "连接激光机";
            this.btnConnect3.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnConnect3.Click += new EventHandler(this.btnConnect3_Click);
            // 
            // btnConnect2
            // 
            this.btnConnect2.Cursor = Cursors.Hand;
            this.btnConnect2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnConnect2.Location = new Point(300, 140);
            this.btnConnect2.MinimumSize = new Size(1, 1);
            this.btnConnect2.Name = "btnConnect2";
            this.btnConnect2.Size = new Size(180, 60);
            this.btnConnect2.Symbol = 61633;
            this.btnConnect2.TabIndex = 247;
            this.btnConnect2.Text = "连接激光机&相机";
            this.btnConnect2.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnConnect2.Click += new EventHandler(this.btnConnect2_Click);
            // 
            // btnConnect1
            // 
            this.btnConnect1.Cursor = Cursors.Hand;
            this.btnConnect1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnConnect1.Location = new Point(300, 40);
            this.btnConnect1.MinimumSize = new Size(1, 1);
            this.btnConnect1.Name = "btnConnect1";
            this.btnConnect1.Size = new Size(227, 60);
            this.btnConnect1.Symbol = 61633;
            this.btnConnect1.TabIndex = 246;
            this.btnConnect1.Text = "连接RFID&激光机&相机";
            this.btnConnect1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnConnect1.Click += new EventHandler(this.btnConnect1_Click);
            // 
            // UDI_RES_CONN2
            // 
            AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            ClientSize = new Size(800, 300);
            Controls.Add(pnlMiddle);
            Name = "UDI_RES_CONN2";
            Text = "设备控制";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            pnlMiddle.ResumeLayout(false);
            ResumeLayout(false);
        }

		private Sunny.UI.UIPanel pnlMiddle;
        private Sunny.UI.UISymbolButton btnConnect2;
        private Sunny.UI.UISymbolButton btnConnect1;
        private Sunny.UI.UISymbolButton btnConnect3;
        #endregion
    }

}

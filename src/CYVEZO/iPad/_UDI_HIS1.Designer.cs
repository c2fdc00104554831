namespace CYVEZO.iPad
{
    partial class _UDI_HIS1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt = new Sunny.UI.UITextBox();
            this.lbl = new Sunny.UI.UILabel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.lbl1 = new Sunny.UI.UILabel();
            this.lbl16 = new Sunny.UI.UILabel();
            this.lbl14 = new Sunny.UI.UILabel();
            this.lbl12 = new Sunny.UI.UILabel();
            this.lbl10 = new Sunny.UI.UILabel();
            this.lbl8 = new Sunny.UI.UILabel();
            this.lbl6 = new Sunny.UI.UILabel();
            this.lbl4 = new Sunny.UI.UILabel();
            this.lbl2 = new Sunny.UI.UILabel();
            this.lbl15 = new Sunny.UI.UILabel();
            this.lbl13 = new Sunny.UI.UILabel();
            this.lbl11 = new Sunny.UI.UILabel();
            this.lbl9 = new Sunny.UI.UILabel();
            this.lbl7 = new Sunny.UI.UILabel();
            this.lbl5 = new Sunny.UI.UILabel();
            this.lbl3 = new Sunny.UI.UILabel();
            this.txt1 = new Sunny.UI.UITextBox();
            this.txt2 = new Sunny.UI.UITextBox();
            this.txt11 = new Sunny.UI.UITextBox();
            this.txt9 = new Sunny.UI.UITextBox();
            this.txt7 = new Sunny.UI.UITextBox();
            this.txt5 = new Sunny.UI.UITextBox();
            this.txt3 = new Sunny.UI.UITextBox();
            this.txt13 = new Sunny.UI.UITextBox();
            this.txt15 = new Sunny.UI.UITextBox();
            this.txt4 = new Sunny.UI.UITextBox();
            this.txt6 = new Sunny.UI.UITextBox();
            this.txt8 = new Sunny.UI.UITextBox();
            this.txt10 = new Sunny.UI.UITextBox();
            this.txt12 = new Sunny.UI.UITextBox();
            this.txt14 = new Sunny.UI.UITextBox();
            this.txt16 = new Sunny.UI.UITextBox();
            this.btnClose = new Sunny.UI.UIButton();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.CanEmpty = true;
            this.txt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt.Location = new System.Drawing.Point(160, 20);
            this.txt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt.Name = "txt";
            this.txt.ReadOnly = true;
            this.txt.ShowText = false;
            this.txt.Size = new System.Drawing.Size(700, 43);
            this.txt.TabIndex = 485;
            this.txt.TagString = "";
            this.txt.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt.Watermark = "";
            // 
            // lbl
            // 
            this.lbl.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl.Location = new System.Drawing.Point(20, 20);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(96, 43);
            this.lbl.TabIndex = 484;
            this.lbl.Text = "UDI码";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.btnClose);
            this.uiPanel1.Controls.Add(this.lbl);
            this.uiPanel1.Controls.Add(this.txt);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 40);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1800, 105);
            this.uiPanel1.TabIndex = 486;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1
            // 
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl1.Location = new System.Drawing.Point(20, 160);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(96, 43);
            this.lbl1.TabIndex = 487;
            this.lbl1.Text = " ";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl16
            // 
            this.lbl16.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl16.Location = new System.Drawing.Point(880, 580);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(96, 43);
            this.lbl16.TabIndex = 491;
            this.lbl16.Text = " ";
            this.lbl16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl14
            // 
            this.lbl14.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl14.Location = new System.Drawing.Point(880, 520);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(96, 43);
            this.lbl14.TabIndex = 492;
            this.lbl14.Text = " ";
            this.lbl14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl12
            // 
            this.lbl12.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl12.Location = new System.Drawing.Point(880, 460);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(96, 43);
            this.lbl12.TabIndex = 493;
            this.lbl12.Text = " ";
            this.lbl12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl10
            // 
            this.lbl10.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl10.Location = new System.Drawing.Point(880, 400);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(96, 43);
            this.lbl10.TabIndex = 494;
            this.lbl10.Text = " ";
            this.lbl10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl8
            // 
            this.lbl8.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl8.Location = new System.Drawing.Point(880, 340);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(96, 43);
            this.lbl8.TabIndex = 495;
            this.lbl8.Text = " ";
            this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl6
            // 
            this.lbl6.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl6.Location = new System.Drawing.Point(880, 280);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(96, 43);
            this.lbl6.TabIndex = 496;
            this.lbl6.Text = " ";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl4
            // 
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl4.Location = new System.Drawing.Point(880, 220);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(96, 43);
            this.lbl4.TabIndex = 497;
            this.lbl4.Text = " ";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2
            // 
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl2.Location = new System.Drawing.Point(880, 160);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(96, 43);
            this.lbl2.TabIndex = 498;
            this.lbl2.Text = " ";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl15
            // 
            this.lbl15.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl15.Location = new System.Drawing.Point(20, 580);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(96, 43);
            this.lbl15.TabIndex = 499;
            this.lbl15.Text = " ";
            this.lbl15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl13
            // 
            this.lbl13.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl13.Location = new System.Drawing.Point(20, 520);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(96, 43);
            this.lbl13.TabIndex = 500;
            this.lbl13.Text = " ";
            this.lbl13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl11
            // 
            this.lbl11.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl11.Location = new System.Drawing.Point(20, 460);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(96, 43);
            this.lbl11.TabIndex = 501;
            this.lbl11.Text = " ";
            this.lbl11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl9
            // 
            this.lbl9.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl9.Location = new System.Drawing.Point(20, 400);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(96, 43);
            this.lbl9.TabIndex = 502;
            this.lbl9.Text = " ";
            this.lbl9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl7
            // 
            this.lbl7.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl7.Location = new System.Drawing.Point(20, 340);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(96, 43);
            this.lbl7.TabIndex = 503;
            this.lbl7.Text = " ";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl5
            // 
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl5.Location = new System.Drawing.Point(20, 280);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(96, 43);
            this.lbl5.TabIndex = 504;
            this.lbl5.Text = " ";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3
            // 
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.lbl3.Location = new System.Drawing.Point(20, 220);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(96, 43);
            this.lbl3.TabIndex = 505;
            this.lbl3.Text = " ";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt1
            // 
            this.txt1.BackColor = System.Drawing.Color.White;
            this.txt1.CanEmpty = true;
            this.txt1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt1.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt1.Location = new System.Drawing.Point(160, 160);
            this.txt1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt1.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.ShowText = false;
            this.txt1.Size = new System.Drawing.Size(700, 43);
            this.txt1.TabIndex = 506;
            this.txt1.TagString = "";
            this.txt1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt1.Watermark = "";
            // 
            // txt2
            // 
            this.txt2.BackColor = System.Drawing.Color.White;
            this.txt2.CanEmpty = true;
            this.txt2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt2.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt2.Location = new System.Drawing.Point(1020, 160);
            this.txt2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt2.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt2.Name = "txt2";
            this.txt2.ReadOnly = true;
            this.txt2.ShowText = false;
            this.txt2.Size = new System.Drawing.Size(700, 43);
            this.txt2.TabIndex = 486;
            this.txt2.TagString = "";
            this.txt2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt2.Watermark = "";
            // 
            // txt11
            // 
            this.txt11.BackColor = System.Drawing.Color.White;
            this.txt11.CanEmpty = true;
            this.txt11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt11.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt11.Location = new System.Drawing.Point(160, 460);
            this.txt11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt11.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt11.Name = "txt11";
            this.txt11.ReadOnly = true;
            this.txt11.ShowText = false;
            this.txt11.Size = new System.Drawing.Size(700, 43);
            this.txt11.TabIndex = 487;
            this.txt11.TagString = "";
            this.txt11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt11.Watermark = "";
            // 
            // txt9
            // 
            this.txt9.BackColor = System.Drawing.Color.White;
            this.txt9.CanEmpty = true;
            this.txt9.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt9.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt9.Location = new System.Drawing.Point(160, 400);
            this.txt9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt9.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt9.Name = "txt9";
            this.txt9.ReadOnly = true;
            this.txt9.ShowText = false;
            this.txt9.Size = new System.Drawing.Size(700, 43);
            this.txt9.TabIndex = 487;
            this.txt9.TagString = "";
            this.txt9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt9.Watermark = "";
            // 
            // txt7
            // 
            this.txt7.BackColor = System.Drawing.Color.White;
            this.txt7.CanEmpty = true;
            this.txt7.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt7.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt7.Location = new System.Drawing.Point(160, 340);
            this.txt7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt7.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt7.Name = "txt7";
            this.txt7.ReadOnly = true;
            this.txt7.ShowText = false;
            this.txt7.Size = new System.Drawing.Size(700, 43);
            this.txt7.TabIndex = 487;
            this.txt7.TagString = "";
            this.txt7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt7.Watermark = "";
            // 
            // txt5
            // 
            this.txt5.BackColor = System.Drawing.Color.White;
            this.txt5.CanEmpty = true;
            this.txt5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt5.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt5.Location = new System.Drawing.Point(160, 280);
            this.txt5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt5.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt5.Name = "txt5";
            this.txt5.ReadOnly = true;
            this.txt5.ShowText = false;
            this.txt5.Size = new System.Drawing.Size(700, 43);
            this.txt5.TabIndex = 487;
            this.txt5.TagString = "";
            this.txt5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt5.Watermark = "";
            // 
            // txt3
            // 
            this.txt3.BackColor = System.Drawing.Color.White;
            this.txt3.CanEmpty = true;
            this.txt3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt3.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt3.Location = new System.Drawing.Point(160, 220);
            this.txt3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt3.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt3.Name = "txt3";
            this.txt3.ReadOnly = true;
            this.txt3.ShowText = false;
            this.txt3.Size = new System.Drawing.Size(700, 43);
            this.txt3.TabIndex = 487;
            this.txt3.TagString = "";
            this.txt3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt3.Watermark = "";
            // 
            // txt13
            // 
            this.txt13.BackColor = System.Drawing.Color.White;
            this.txt13.CanEmpty = true;
            this.txt13.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt13.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt13.Location = new System.Drawing.Point(160, 520);
            this.txt13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt13.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt13.Name = "txt13";
            this.txt13.ReadOnly = true;
            this.txt13.ShowText = false;
            this.txt13.Size = new System.Drawing.Size(700, 43);
            this.txt13.TabIndex = 487;
            this.txt13.TagString = "";
            this.txt13.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt13.Watermark = "";
            // 
            // txt15
            // 
            this.txt15.BackColor = System.Drawing.Color.White;
            this.txt15.CanEmpty = true;
            this.txt15.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt15.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt15.Location = new System.Drawing.Point(160, 580);
            this.txt15.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt15.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt15.Name = "txt15";
            this.txt15.ReadOnly = true;
            this.txt15.ShowText = false;
            this.txt15.Size = new System.Drawing.Size(700, 43);
            this.txt15.TabIndex = 487;
            this.txt15.TagString = "";
            this.txt15.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt15.Watermark = "";
            // 
            // txt4
            // 
            this.txt4.BackColor = System.Drawing.Color.White;
            this.txt4.CanEmpty = true;
            this.txt4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt4.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt4.Location = new System.Drawing.Point(1020, 220);
            this.txt4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt4.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt4.Name = "txt4";
            this.txt4.ReadOnly = true;
            this.txt4.ShowText = false;
            this.txt4.Size = new System.Drawing.Size(700, 43);
            this.txt4.TabIndex = 487;
            this.txt4.TagString = "";
            this.txt4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt4.Watermark = "";
            // 
            // txt6
            // 
            this.txt6.BackColor = System.Drawing.Color.White;
            this.txt6.CanEmpty = true;
            this.txt6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt6.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt6.Location = new System.Drawing.Point(1020, 280);
            this.txt6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt6.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt6.Name = "txt6";
            this.txt6.ReadOnly = true;
            this.txt6.ShowText = false;
            this.txt6.Size = new System.Drawing.Size(700, 43);
            this.txt6.TabIndex = 487;
            this.txt6.TagString = "";
            this.txt6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt6.Watermark = "";
            // 
            // txt8
            // 
            this.txt8.BackColor = System.Drawing.Color.White;
            this.txt8.CanEmpty = true;
            this.txt8.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt8.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt8.Location = new System.Drawing.Point(1020, 340);
            this.txt8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt8.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt8.Name = "txt8";
            this.txt8.ReadOnly = true;
            this.txt8.ShowText = false;
            this.txt8.Size = new System.Drawing.Size(700, 43);
            this.txt8.TabIndex = 487;
            this.txt8.TagString = "";
            this.txt8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt8.Watermark = "";
            // 
            // txt10
            // 
            this.txt10.BackColor = System.Drawing.Color.White;
            this.txt10.CanEmpty = true;
            this.txt10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt10.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt10.Location = new System.Drawing.Point(1020, 400);
            this.txt10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt10.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt10.Name = "txt10";
            this.txt10.ReadOnly = true;
            this.txt10.ShowText = false;
            this.txt10.Size = new System.Drawing.Size(700, 43);
            this.txt10.TabIndex = 487;
            this.txt10.TagString = "";
            this.txt10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt10.Watermark = "";
            // 
            // txt12
            // 
            this.txt12.BackColor = System.Drawing.Color.White;
            this.txt12.CanEmpty = true;
            this.txt12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt12.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt12.Location = new System.Drawing.Point(1020, 460);
            this.txt12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt12.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt12.Name = "txt12";
            this.txt12.ReadOnly = true;
            this.txt12.ShowText = false;
            this.txt12.Size = new System.Drawing.Size(700, 43);
            this.txt12.TabIndex = 487;
            this.txt12.TagString = "";
            this.txt12.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt12.Watermark = "";
            // 
            // txt14
            // 
            this.txt14.BackColor = System.Drawing.Color.White;
            this.txt14.CanEmpty = true;
            this.txt14.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt14.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt14.Location = new System.Drawing.Point(1020, 520);
            this.txt14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt14.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt14.Name = "txt14";
            this.txt14.ReadOnly = true;
            this.txt14.ShowText = false;
            this.txt14.Size = new System.Drawing.Size(700, 43);
            this.txt14.TabIndex = 487;
            this.txt14.TagString = "";
            this.txt14.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt14.Watermark = "";
            // 
            // txt16
            // 
            this.txt16.BackColor = System.Drawing.Color.White;
            this.txt16.CanEmpty = true;
            this.txt16.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt16.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.txt16.Location = new System.Drawing.Point(1020, 580);
            this.txt16.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt16.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt16.Name = "txt16";
            this.txt16.ReadOnly = true;
            this.txt16.ShowText = false;
            this.txt16.Size = new System.Drawing.Size(700, 43);
            this.txt16.TabIndex = 487;
            this.txt16.TagString = "";
            this.txt16.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt16.Watermark = "";
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(1020, 20);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 43);
            this.btnClose.TabIndex = 486;
            this.btnClose.Text = "关闭";
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // _UDI_HIS1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1800, 700);
            this.Controls.Add(this.txt16);
            this.Controls.Add(this.txt14);
            this.Controls.Add(this.txt12);
            this.Controls.Add(this.txt10);
            this.Controls.Add(this.txt8);
            this.Controls.Add(this.txt6);
            this.Controls.Add(this.txt4);
            this.Controls.Add(this.txt15);
            this.Controls.Add(this.txt13);
            this.Controls.Add(this.txt11);
            this.Controls.Add(this.txt9);
            this.Controls.Add(this.txt7);
            this.Controls.Add(this.txt5);
            this.Controls.Add(this.txt3);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.lbl14);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.uiPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "_UDI_HIS1";
            this.Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
            this.Text = "仓库追溯明细";
            this.TitleFont = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleHeight = 40;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Sunny.UI.UITextBox txt;
        public Sunny.UI.UILabel lbl;
        public Sunny.UI.UIPanel uiPanel1;
        public Sunny.UI.UILabel lbl1;
        public Sunny.UI.UILabel lbl16;
        public Sunny.UI.UILabel lbl14;
        public Sunny.UI.UILabel lbl12;
        public Sunny.UI.UILabel lbl10;
        public Sunny.UI.UILabel lbl8;
        public Sunny.UI.UILabel lbl6;
        public Sunny.UI.UILabel lbl4;
        public Sunny.UI.UILabel lbl2;
        public Sunny.UI.UILabel lbl15;
        public Sunny.UI.UILabel lbl13;
        public Sunny.UI.UILabel lbl11;
        public Sunny.UI.UILabel lbl9;
        public Sunny.UI.UILabel lbl7;
        public Sunny.UI.UILabel lbl5;
        public Sunny.UI.UILabel lbl3;
        public Sunny.UI.UITextBox txt1;
        public Sunny.UI.UITextBox txt2;
        public Sunny.UI.UITextBox txt11;
        public Sunny.UI.UITextBox txt9;
        public Sunny.UI.UITextBox txt7;
        public Sunny.UI.UITextBox txt5;
        public Sunny.UI.UITextBox txt3;
        public Sunny.UI.UITextBox txt13;
        public Sunny.UI.UITextBox txt15;
        public Sunny.UI.UITextBox txt4;
        public Sunny.UI.UITextBox txt6;
        public Sunny.UI.UITextBox txt8;
        public Sunny.UI.UITextBox txt10;
        public Sunny.UI.UITextBox txt12;
        public Sunny.UI.UITextBox txt14;
        public Sunny.UI.UITextBox txt16;
        private Sunny.UI.UIButton btnClose;
    }
}

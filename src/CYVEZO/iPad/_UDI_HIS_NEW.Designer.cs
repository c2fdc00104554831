namespace CYVEZO.iPad
{
    partial class _UDI_HIS_NEW
    {
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UILabel lblUDI;
        private Sunny.UI.UIButton btnSearch;
        private Sunny.UI.UIPanel uiPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblUDI = new Sunny.UI.UILabel();
            btnSearch = new Sunny.UI.UIButton();
            uiPanel1 = new Sunny.UI.UIPanel();
            txtUDI = new Sunny.UI.UITextBox();
            uiPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblUDI
            // 
            lblUDI.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblUDI.Location = new System.Drawing.Point(20, 20);
            lblUDI.Name = "lblUDI";
            lblUDI.Size = new System.Drawing.Size(100, 40);
            lblUDI.TabIndex = 484;
            lblUDI.Text = "UDI码";
            lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSearch.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnSearch.Location = new System.Drawing.Point(600, 20);
            btnSearch.MinimumSize = new System.Drawing.Size(1, 1);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(120, 40);
            btnSearch.TabIndex = 489;
            btnSearch.Text = "查询";
            btnSearch.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSearch.Click += btnSearch_Click;
            // 
            // uiPanel1
            // 
            uiPanel1.Controls.Add(btnSearch);
            uiPanel1.Controls.Add(lblUDI);
            uiPanel1.Controls.Add(txtUDI);
            uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel1.Location = new System.Drawing.Point(0, 40);
            uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.Size = new System.Drawing.Size(800, 110);
            uiPanel1.TabIndex = 486;
            uiPanel1.Text = null;
            uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUDI
            // 
            txtUDI.BackColor = System.Drawing.Color.White;
            txtUDI.CanEmpty = true;
            txtUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtUDI.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            txtUDI.Location = new System.Drawing.Point(140, 20);
            txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            txtUDI.Name = "txtUDI";
            txtUDI.ShowText = false;
            txtUDI.Size = new System.Drawing.Size(400, 40);
            txtUDI.TabIndex = 485;
            txtUDI.TagString = "";
            txtUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtUDI.Watermark = "扫码或者粘贴";
            // 
            // _UDI_HIS_NEW
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 150);
            Controls.Add(uiPanel1);
            Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "_UDI_HIS_NEW";
            Text = "UDI追溯";
            TitleFont = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TitleHeight = 40;
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            FormClosing += _UDI_HIS_NEW_FormClosing;
            uiPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        public Sunny.UI.UITextBox txtUDI;
    }
}

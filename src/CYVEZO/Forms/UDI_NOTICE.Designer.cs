namespace CYVEZO.Forms
{
    partial class UDI_NOTICE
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.TC = new Sunny.UI.UIRichTextBox();
            this.txt = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(40, 40);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(920, 60);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "《医疗器械生产质量管理规范》关于UDI的内容";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TC
            // 
            this.TC.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.TC.FillColor = System.Drawing.Color.White;
            this.TC.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.TC.Location = new System.Drawing.Point(40, 100);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TC.MinimumSize = new System.Drawing.Size(1, 1);
            this.TC.Name = "TC";
            this.TC.Padding = new System.Windows.Forms.Padding(2);
            this.TC.ReadOnly = true;
            this.TC.RectColor = System.Drawing.Color.White;
            this.TC.ShowText = false;
            this.TC.Size = new System.Drawing.Size(920, 700);
            this.TC.Style = Sunny.UI.UIStyle.Custom;
            this.TC.TabIndex = 15;
            this.TC.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt.Location = new System.Drawing.Point(968, 352);
            this.txt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt.Name = "txt";
            this.txt.ShowText = false;
            this.txt.Size = new System.Drawing.Size(14, 30);
            this.txt.TabIndex = 454;
            this.txt.TagString = "";
            this.txt.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt.Watermark = "";
            // 
            // UDI_NOTICE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1000, 835);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.uiLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDI_NOTICE";
            this.Text = "医疗器械生产质量管理规范";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIRichTextBox TC;
        private Sunny.UI.UITextBox txt;
    }
}

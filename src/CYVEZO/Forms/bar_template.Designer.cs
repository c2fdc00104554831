namespace CYVEZO.Forms
{
    partial class bar_template
    {
        private Entitys.dtemplate dtemplate_main;
        private DevExpress.XtraReports.UI.XtraReport xtra;
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController ReportDesigner1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BarButtonItem1;
        private System.Windows.Forms.ToolStripButton BarButtonItem2;
        private System.Windows.Forms.ToolStripButton BarButtonItem3;
        private System.Windows.Forms.ToolStripButton BarButtonItem4;
        private System.Windows.Forms.ToolStripButton BarButtonItem7;
        private System.Windows.Forms.ToolStripButton BarButtonItem8;
        private System.Windows.Forms.ToolStripButton BarButtonItem9;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ReportDesigner1 = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BarButtonItem1 = new System.Windows.Forms.ToolStripButton("新建模板");
            this.BarButtonItem2 = new System.Windows.Forms.ToolStripButton("打开模板");
            this.BarButtonItem3 = new System.Windows.Forms.ToolStripButton("保存");
            this.BarButtonItem4 = new System.Windows.Forms.ToolStripButton("另存为");
            this.BarButtonItem7 = new System.Windows.Forms.ToolStripButton("导入");
            this.BarButtonItem8 = new System.Windows.Forms.ToolStripButton("导出");
            this.BarButtonItem9 = new System.Windows.Forms.ToolStripButton("预览");
            this.components.Add(this.ReportDesigner1);
            this.ReportDesigner1.Form = this;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.BarButtonItem1, this.BarButtonItem2, this.BarButtonItem3, this.BarButtonItem4, this.BarButtonItem7, this.BarButtonItem8, this.BarButtonItem9 });
            this.BarButtonItem1.Click += (s, e) => this.BarButtonItem1_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.BarButtonItem2.Click += (s, e) => this.BarButtonItem2_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.BarButtonItem3.Click += (s, e) => this.BarButtonItem3_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.BarButtonItem4.Click += (s, e) => this.BarButtonItem4_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.BarButtonItem7.Click += (s, e) => this.BarButtonItem7_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.BarButtonItem8.Click += (s, e) => this.BarButtonItem8_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.BarButtonItem9.Click += (s, e) => this.BarButtonItem9_ItemClick(s, new DevExpress.XtraBars.ItemClickEventArgs());
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.toolStrip1);
            this.IsMdiContainer = true;
            this.Name = "bar_template";
            this.Text = "bar_template";
            this.Load += new System.EventHandler(this.bar_template_Load);
        }
    }
}

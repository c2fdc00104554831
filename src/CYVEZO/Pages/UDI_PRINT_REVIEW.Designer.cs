namespace CYVEZO.Pages
{
    partial class UDI_PRINT_REVIEW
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDI_PRINT_REVIEW));
            this.L2 = new Sunny.UI.UILabel();
            this.L3 = new Sunny.UI.UILabel();
            this.D2 = new Sunny.UI.UIComboDataGridView();
            this.D3 = new Sunny.UI.UIComboDataGridView();
            this.PT1 = new DevExpress.XtraPrinting.Control.PrintControl();
            this.printBarManager1 = new DevExpress.XtraPrinting.Preview.PrintBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.B1 = new Sunny.UI.UIButton();
            this.B2 = new Sunny.UI.UIButton();
            this.L1 = new Sunny.UI.UILabel();
            this.D1 = new Sunny.UI.UIComboDataGridView();
            this.T1 = new Sunny.UI.UITextBox();
            this.L4 = new Sunny.UI.UILabel();
            this.btnPrint = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.printBarManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // L2
            // 
            this.L2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L2.Location = new System.Drawing.Point(20, 60);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(100, 30);
            this.L2.TabIndex = 1;
            this.L2.Text = "生成单号";
            this.L2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L3
            // 
            this.L3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L3.Location = new System.Drawing.Point(26, 100);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(100, 30);
            this.L3.TabIndex = 2;
            this.L3.Text = "DI";
            this.L3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // D2
            // 
            this.D2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.D2.FillColor = System.Drawing.Color.White;
            this.D2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.D2.Location = new System.Drawing.Point(120, 60);
            this.D2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.D2.MinimumSize = new System.Drawing.Size(63, 0);
            this.D2.Name = "D2";
            this.D2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.D2.Size = new System.Drawing.Size(400, 30);
            this.D2.TabIndex = 44;
            this.D2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.D2.Watermark = "";
            this.D2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.D2_ValueChanged);
            // 
            // D3
            // 
            this.D3.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.D3.FillColor = System.Drawing.Color.White;
            this.D3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.D3.Location = new System.Drawing.Point(120, 100);
            this.D3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.D3.MinimumSize = new System.Drawing.Size(63, 0);
            this.D3.Name = "D3";
            this.D3.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.D3.Size = new System.Drawing.Size(400, 30);
            this.D3.TabIndex = 45;
            this.D3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.D3.Watermark = "";
            this.D3.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.D3_ValueChanged);
            // 
            // PT1
            // 
            this.PT1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.PT1.IsMetric = true;
            this.PT1.Location = new System.Drawing.Point(20, 200);
            this.PT1.Name = "PT1";
            this.PT1.Size = new System.Drawing.Size(800, 480);
            this.PT1.TabIndex = 39;
            // 
            // printBarManager1
            // 
            this.printBarManager1.DockControls.Add(this.barDockControlTop);
            this.printBarManager1.DockControls.Add(this.barDockControlBottom);
            this.printBarManager1.DockControls.Add(this.barDockControlLeft);
            this.printBarManager1.DockControls.Add(this.barDockControlRight);
            this.printBarManager1.Form = this;
            this.printBarManager1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printBarManager1.ImageStream")));
            this.printBarManager1.MaxItemId = 59;
            this.printBarManager1.PreviewBar = null;
            this.printBarManager1.PrintControl = this.PT1;
            this.printBarManager1.TransparentEditorsMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.printBarManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1341, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 773);
            this.barDockControlBottom.Manager = this.printBarManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1341, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.printBarManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 773);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1341, 0);
            this.barDockControlRight.Manager = this.printBarManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 773);
            // 
            // B1
            // 
            this.B1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B1.Location = new System.Drawing.Point(600, 20);
            this.B1.MinimumSize = new System.Drawing.Size(1, 1);
            this.B1.Name = "B1";
            this.B1.Size = new System.Drawing.Size(120, 80);
            this.B1.TabIndex = 54;
            this.B1.Text = "预览";
            this.B1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B1.Click += new System.EventHandler(this.B1_Click);
            // 
            // B2
            // 
            this.B2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B2.Enabled = false;
            this.B2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B2.Location = new System.Drawing.Point(760, 20);
            this.B2.MinimumSize = new System.Drawing.Size(1, 1);
            this.B2.Name = "B2";
            this.B2.Size = new System.Drawing.Size(120, 80);
            this.B2.TabIndex = 55;
            this.B2.Text = "审核通过";
            this.B2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B2.Click += new System.EventHandler(this.B2_Click);
            // 
            // L1
            // 
            this.L1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L1.Location = new System.Drawing.Point(20, 20);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(100, 30);
            this.L1.TabIndex = 78;
            this.L1.Text = "打印模版";
            this.L1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // D1
            // 
            this.D1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.D1.FillColor = System.Drawing.Color.White;
            this.D1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.D1.Location = new System.Drawing.Point(120, 20);
            this.D1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.D1.MinimumSize = new System.Drawing.Size(63, 0);
            this.D1.Name = "D1";
            this.D1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.D1.Size = new System.Drawing.Size(300, 30);
            this.D1.TabIndex = 100;
            this.D1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.D1.Watermark = "";
            this.D1.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.D1_ValueChanged);
            // 
            // T1
            // 
            this.T1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.T1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.T1.Location = new System.Drawing.Point(120, 140);
            this.T1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.T1.MinimumSize = new System.Drawing.Size(1, 16);
            this.T1.Name = "T1";
            this.T1.ShowText = false;
            this.T1.Size = new System.Drawing.Size(600, 30);
            this.T1.TabIndex = 102;
            this.T1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.T1.Watermark = "";
            // 
            // L4
            // 
            this.L4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L4.Location = new System.Drawing.Point(23, 140);
            this.L4.Name = "L4";
            this.L4.Size = new System.Drawing.Size(100, 30);
            this.L4.TabIndex = 101;
            this.L4.Text = "当前UDI";
            this.L4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrint
            // 
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(760, 140);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 30);
            this.btnPrint.TabIndex = 103;
            this.btnPrint.Text = "打印检查";
            this.btnPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // UDI_PRINT_REVIEW
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.T1);
            this.Controls.Add(this.L4);
            this.Controls.Add(this.D1);
            this.Controls.Add(this.L1);
            this.Controls.Add(this.B2);
            this.Controls.Add(this.B1);
            this.Controls.Add(this.PT1);
            this.Controls.Add(this.D3);
            this.Controls.Add(this.D2);
            this.Controls.Add(this.L3);
            this.Controls.Add(this.L2);
            this.Name = "UDI_PRINT_REVIEW";
            this.Text = "打印模板审核";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.UDI_PRINT_REVIEW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.printBarManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel L2;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UIComboDataGridView D2;
        private Sunny.UI.UIComboDataGridView D3;
        private DevExpress.XtraPrinting.Control.PrintControl PT1;
        private Sunny.UI.UIButton B1;
        private Sunny.UI.UIButton B2;
        private Sunny.UI.UILabel L1;
        private Sunny.UI.UIComboDataGridView D1;
        private Sunny.UI.UITextBox T1;
        private Sunny.UI.UILabel L4;
        private DevExpress.XtraPrinting.Preview.PrintBarManager printBarManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Sunny.UI.UIButton btnPrint;


    }
}

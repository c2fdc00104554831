using System.IO.Ports;
using System.Text;

namespace CYVEZO.Forms
{
    partial class ScannerTest
    {
        delegate void ScannerTest_Delegate(ScannerUtility scannerUtility);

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

        #region 连接串口方法+通用方法(调用方法示例)

        /// <summary>
        /// 串口监听事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            System.Threading.Thread.Sleep(100);   //延时100ms，要不然会出现接收不完全的现象

            //向serialPort对象读取数据放到byte数组里
            byte[] ReDatas = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];
            int ReBytes = Main.scannerUtilityStatic.serialPort.Read(ReDatas, 0, ReDatas.Length);

            if (ReBytes <= 0)
            {
                return;
            }

            //将接收数据缓存道设备变量里
            Main.scannerUtilityStatic.Code = Encoding.ASCII.GetString(ReDatas, 0, ReDatas.Length);

            Invoke(new ScannerTest_Delegate(ScannerTest_Update), Main.scannerUtilityStatic);

            //清空缓存
            Main.scannerUtilityStatic.serialPort.DiscardInBuffer();
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(4, 39);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(73, 21);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "uiLabel1";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ScannerTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.uiLabel1);
            this.Name = "ScannerTest";
            this.Text = "ScannerTest";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScannerTest_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UILabel uiLabel1;
    }
}

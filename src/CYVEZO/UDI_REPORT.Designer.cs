using System.Windows.Forms;

namespace CYVEZO
{
    public partial class UDI_REPORT : Sunny.UI.UIPage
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            btnExport1 = new Sunny.UI.UISymbolButton();
            btnExport2 = new Sunny.UI.UISymbolButton();
            btnSetPort = new Sunny.UI.UISymbolButton();
            cbPort = new Sunny.UI.UIComboBox();
            btnAddCheckUser = new Sunny.UI.UISymbolButton();
            btnViewHis = new Sunny.UI.UISymbolButton();
            btnExport3 = new Sunny.UI.UISymbolButton();
            btnTest = new Sunny.UI.UISymbolButton();
            SuspendLayout();
            // 
            // btnExport1
            // 
            btnExport1.Cursor = Cursors.Hand;
            btnExport1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnExport1.Location = new System.Drawing.Point(300, 100);
            btnExport1.MinimumSize = new System.Drawing.Size(1, 1);
            btnExport1.Name = "btnExport1";
            btnExport1.Size = new System.Drawing.Size(180, 80);
            btnExport1.Symbol = 61613;
            btnExport1.TabIndex = 346;
            btnExport1.Text = "UDI单个扫描识别";
            btnExport1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnExport1.Click += new System.EventHandler(btnExport1_Click);
            // 
            // btnExport2
            // 
            btnExport2.Cursor = Cursors.Hand;
            btnExport2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnExport2.Location = new System.Drawing.Point(300, 230);
            btnExport2.MinimumSize = new System.Drawing.Size(1, 1);
            btnExport2.Name = "btnExport2";
            btnExport2.Size = new System.Drawing.Size(180, 80);
            btnExport2.Symbol = 61890;
            btnExport2.TabIndex = 347;
            btnExport2.Text = "UDI批量扫描识别";
            btnExport2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnExport2.Click += new System.EventHandler(btnExport2_Click);
            // 
            // btnSetPort
            // 
            btnSetPort.Cursor = Cursors.Hand;
            btnSetPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnSetPort.Location = new System.Drawing.Point(600, 270);
            btnSetPort.MinimumSize = new System.Drawing.Size(1, 1);
            btnSetPort.Name = "btnSetPort";
            btnSetPort.Size = new System.Drawing.Size(130, 40);
            btnSetPort.Symbol = 61459;
            btnSetPort.TabIndex = 348;
            btnSetPort.Text = "设置专用端口";
            btnSetPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnSetPort.Click += new System.EventHandler(btnSetPort_Click);
            // 
            // cbPort
            // 
            cbPort.DataSource = null;
            cbPort.FillColor = System.Drawing.Color.White;
            cbPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbPort.Location = new System.Drawing.Point(600, 230);
            cbPort.Margin = new Padding(4, 5, 4, 5);
            cbPort.MinimumSize = new System.Drawing.Size(63, 0);
            cbPort.Name = "cbPort";
            cbPort.Padding = new Padding(0, 0, 30, 2);
            cbPort.Size = new System.Drawing.Size(130, 30);
            cbPort.TabIndex = 349;
            cbPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            cbPort.Watermark = "";
            // 
            // btnAddCheckUser
            // 
            btnAddCheckUser.Cursor = Cursors.Hand;
            btnAddCheckUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnAddCheckUser.Location = new System.Drawing.Point(600, 360);
            btnAddCheckUser.MinimumSize = new System.Drawing.Size(1, 1);
            btnAddCheckUser.Name = "btnAddCheckUser";
            btnAddCheckUser.Size = new System.Drawing.Size(130, 40);
            btnAddCheckUser.Symbol = 61459;
            btnAddCheckUser.TabIndex = 350;
            btnAddCheckUser.Text = "新增质检人员";
            btnAddCheckUser.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnAddCheckUser.Visible = false;
            btnAddCheckUser.Click += new System.EventHandler(btnAddCheckUser_Click);
            // 
            // btnViewHis
            // 
            btnViewHis.Cursor = Cursors.Hand;
            btnViewHis.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnViewHis.Location = new System.Drawing.Point(600, 410);
            btnViewHis.MinimumSize = new System.Drawing.Size(1, 1);
            btnViewHis.Name = "btnViewHis";
            btnViewHis.Size = new System.Drawing.Size(130, 40);
            btnViewHis.Symbol = 61442;
            btnViewHis.TabIndex = 351;
            btnViewHis.Text = "查询质检履历";
            btnViewHis.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnViewHis.Click += new System.EventHandler(btnViewHis_Click);
            // 
            // btnExport3
            // 
            btnExport3.Cursor = Cursors.Hand;
            btnExport3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnExport3.Location = new System.Drawing.Point(300, 360);
            btnExport3.MinimumSize = new System.Drawing.Size(1, 1);
            btnExport3.Name = "btnExport3";
            btnExport3.Size = new System.Drawing.Size(180, 80);
            btnExport3.Symbol = 61890;
            btnExport3.TabIndex = 352;
            btnExport3.Text = "UDI批量扫描识别";
            btnExport3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnExport3.Click += new System.EventHandler(btnExport3_Click);
            // 
            // btnTest
            // 
            btnTest.Cursor = Cursors.Hand;
            btnTest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnTest.Location = new System.Drawing.Point(12, 360);
            btnTest.MinimumSize = new System.Drawing.Size(1, 1);
            btnTest.Name = "btnTest";
            btnTest.Size = new System.Drawing.Size(130, 40);
            btnTest.Symbol = 61459;
            btnTest.TabIndex = 353;
            btnTest.Text = "测试";
            btnTest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnTest.Visible = false;
            btnTest.Click += new System.EventHandler(btnTest_Click);
            // 
            // UDI_REPORT
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(btnTest);
            Controls.Add(btnExport3);
            Controls.Add(btnViewHis);
            Controls.Add(btnAddCheckUser);
            Controls.Add(cbPort);
            Controls.Add(btnSetPort);
            Controls.Add(btnExport2);
            Controls.Add(btnExport1);
            Name = "UDI_REPORT";
            Text = "质检报告";
            ResumeLayout(false);
        }

        #endregion

        private Sunny.UI.UISymbolButton btnExport1;
        private Sunny.UI.UISymbolButton btnExport2;
        private Sunny.UI.UISymbolButton btnSetPort;
        private Sunny.UI.UIComboBox cbPort;
        private Sunny.UI.UISymbolButton btnAddCheckUser;
        private Sunny.UI.UISymbolButton btnViewHis;
        private Sunny.UI.UISymbolButton btnExport3;
        private Sunny.UI.UISymbolButton btnTest;
    }
}

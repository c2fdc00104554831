namespace CYVEZO
{
    partial class MainPage1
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
            this.DI生成 = new Sunny.UI.UIButton();
            this.DI上传 = new Sunny.UI.UIButton();
            this.DI下载 = new Sunny.UI.UIButton();
            this.DI追溯 = new Sunny.UI.UIButton();
            this.UDI生成 = new Sunny.UI.UIButton();
            this.模版设计 = new Sunny.UI.UIButton();
            this.UDI首检 = new Sunny.UI.UIButton();
            this.UDI重打印 = new Sunny.UI.UIButton();
            this.UDI抽检 = new Sunny.UI.UIButton();
            this.扫码入库 = new Sunny.UI.UIButton();
            this.入库单查询 = new Sunny.UI.UIButton();
            this.出库单查询 = new Sunny.UI.UIButton();
            this.库存查询 = new Sunny.UI.UIButton();
            this.销售记录 = new Sunny.UI.UIButton();
            this.UDI相关原文 = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // DI生成
            // 
            this.DI生成.BackColor = System.Drawing.Color.Gray;
            this.DI生成.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DI生成.FillColor = System.Drawing.Color.Transparent;
            this.DI生成.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI生成.Location = new System.Drawing.Point(99, 247);
            this.DI生成.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI生成.Name = "DI生成";
            this.DI生成.RectColor = System.Drawing.Color.Transparent;
            this.DI生成.Size = new System.Drawing.Size(170, 68);
            this.DI生成.Style = Sunny.UI.UIStyle.Custom;
            this.DI生成.TabIndex = 0;
            this.DI生成.Text = "DI生成";
            this.DI生成.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI生成.Click += new System.EventHandler(this.DI生成_Click);
            // 
            // DI上传
            // 
            this.DI上传.BackColor = System.Drawing.Color.Gray;
            this.DI上传.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DI上传.FillColor = System.Drawing.Color.Transparent;
            this.DI上传.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI上传.Location = new System.Drawing.Point(99, 333);
            this.DI上传.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI上传.Name = "DI上传";
            this.DI上传.RectColor = System.Drawing.Color.Transparent;
            this.DI上传.Size = new System.Drawing.Size(170, 68);
            this.DI上传.Style = Sunny.UI.UIStyle.Custom;
            this.DI上传.TabIndex = 1;
            this.DI上传.Text = "DI上传";
            this.DI上传.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI上传.Click += new System.EventHandler(this.DI上传_Click);
            // 
            // DI下载
            // 
            this.DI下载.BackColor = System.Drawing.Color.Gray;
            this.DI下载.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DI下载.FillColor = System.Drawing.Color.Transparent;
            this.DI下载.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI下载.Location = new System.Drawing.Point(99, 419);
            this.DI下载.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI下载.Name = "DI下载";
            this.DI下载.RectColor = System.Drawing.Color.Transparent;
            this.DI下载.Size = new System.Drawing.Size(170, 68);
            this.DI下载.Style = Sunny.UI.UIStyle.Custom;
            this.DI下载.TabIndex = 2;
            this.DI下载.Text = "DI下载";
            this.DI下载.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI下载.Click += new System.EventHandler(this.DI下载_Click);
            // 
            // DI追溯
            // 
            this.DI追溯.BackColor = System.Drawing.Color.Gray;
            this.DI追溯.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DI追溯.FillColor = System.Drawing.Color.Transparent;
            this.DI追溯.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI追溯.Location = new System.Drawing.Point(99, 504);
            this.DI追溯.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI追溯.Name = "DI追溯";
            this.DI追溯.RectColor = System.Drawing.Color.Transparent;
            this.DI追溯.Size = new System.Drawing.Size(170, 68);
            this.DI追溯.Style = Sunny.UI.UIStyle.Custom;
            this.DI追溯.TabIndex = 3;
            this.DI追溯.Text = "DI追溯";
            this.DI追溯.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI追溯.Click += new System.EventHandler(this.DI追溯_Click);
            // 
            // UDI生成
            // 
            this.UDI生成.BackColor = System.Drawing.Color.Gray;
            this.UDI生成.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UDI生成.FillColor = System.Drawing.Color.Transparent;
            this.UDI生成.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI生成.Location = new System.Drawing.Point(388, 247);
            this.UDI生成.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI生成.Name = "UDI生成";
            this.UDI生成.RectColor = System.Drawing.Color.Transparent;
            this.UDI生成.Size = new System.Drawing.Size(191, 68);
            this.UDI生成.Style = Sunny.UI.UIStyle.Custom;
            this.UDI生成.TabIndex = 4;
            this.UDI生成.Text = "UDI生成";
            this.UDI生成.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI生成.Click += new System.EventHandler(this.UDI生成_Click);
            // 
            // 模版设计
            // 
            this.模版设计.BackColor = System.Drawing.Color.Gray;
            this.模版设计.Cursor = System.Windows.Forms.Cursors.Hand;
            this.模版设计.FillColor = System.Drawing.Color.Transparent;
            this.模版设计.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.模版设计.Location = new System.Drawing.Point(388, 335);
            this.模版设计.MinimumSize = new System.Drawing.Size(1, 1);
            this.模版设计.Name = "模版设计";
            this.模版设计.RectColor = System.Drawing.Color.Transparent;
            this.模版设计.Size = new System.Drawing.Size(191, 68);
            this.模版设计.Style = Sunny.UI.UIStyle.Custom;
            this.模版设计.TabIndex = 5;
            this.模版设计.Text = "模版设计";
            this.模版设计.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.模版设计.Click += new System.EventHandler(this.模版设计_Click);
            // 
            // UDI首检
            // 
            this.UDI首检.BackColor = System.Drawing.Color.Gray;
            this.UDI首检.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UDI首检.FillColor = System.Drawing.Color.Transparent;
            this.UDI首检.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI首检.Location = new System.Drawing.Point(388, 421);
            this.UDI首检.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI首检.Name = "UDI首检";
            this.UDI首检.RectColor = System.Drawing.Color.Transparent;
            this.UDI首检.Size = new System.Drawing.Size(191, 68);
            this.UDI首检.Style = Sunny.UI.UIStyle.Custom;
            this.UDI首检.TabIndex = 6;
            this.UDI首检.Text = "UDI首检";
            this.UDI首检.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI首检.Click += new System.EventHandler(this.UDI首检_Click);
            // 
            // UDI重打印
            // 
            this.UDI重打印.BackColor = System.Drawing.Color.Gray;
            this.UDI重打印.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UDI重打印.FillColor = System.Drawing.Color.Transparent;
            this.UDI重打印.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI重打印.Location = new System.Drawing.Point(388, 508);
            this.UDI重打印.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI重打印.Name = "UDI重打印";
            this.UDI重打印.RectColor = System.Drawing.Color.Transparent;
            this.UDI重打印.Size = new System.Drawing.Size(191, 68);
            this.UDI重打印.Style = Sunny.UI.UIStyle.Custom;
            this.UDI重打印.TabIndex = 7;
            this.UDI重打印.Text = "UDI重打印";
            this.UDI重打印.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI重打印.Click += new System.EventHandler(this.UDI重打印_Click);
            // 
            // UDI抽检
            // 
            this.UDI抽检.BackColor = System.Drawing.Color.Gray;
            this.UDI抽检.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UDI抽检.FillColor = System.Drawing.Color.Transparent;
            this.UDI抽检.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI抽检.Location = new System.Drawing.Point(388, 597);
            this.UDI抽检.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI抽检.Name = "UDI抽检";
            this.UDI抽检.RectColor = System.Drawing.Color.Transparent;
            this.UDI抽检.Size = new System.Drawing.Size(191, 68);
            this.UDI抽检.Style = Sunny.UI.UIStyle.Custom;
            this.UDI抽检.TabIndex = 8;
            this.UDI抽检.Text = "UDI抽检";
            this.UDI抽检.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI抽检.Click += new System.EventHandler(this.UDI抽检_Click);
            // 
            // 扫码入库
            // 
            this.扫码入库.BackColor = System.Drawing.Color.Gray;
            this.扫码入库.Cursor = System.Windows.Forms.Cursors.Hand;
            this.扫码入库.FillColor = System.Drawing.Color.Transparent;
            this.扫码入库.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.扫码入库.Location = new System.Drawing.Point(705, 337);
            this.扫码入库.MinimumSize = new System.Drawing.Size(1, 1);
            this.扫码入库.Name = "扫码入库";
            this.扫码入库.RectColor = System.Drawing.Color.Transparent;
            this.扫码入库.Size = new System.Drawing.Size(196, 69);
            this.扫码入库.Style = Sunny.UI.UIStyle.Custom;
            this.扫码入库.TabIndex = 9;
            this.扫码入库.Text = "扫码入库";
            this.扫码入库.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.扫码入库.Click += new System.EventHandler(this.扫码入库_Click);
            // 
            // 入库单查询
            // 
            this.入库单查询.BackColor = System.Drawing.Color.Gray;
            this.入库单查询.Cursor = System.Windows.Forms.Cursors.Hand;
            this.入库单查询.FillColor = System.Drawing.Color.Transparent;
            this.入库单查询.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.入库单查询.Location = new System.Drawing.Point(705, 422);
            this.入库单查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.入库单查询.Name = "入库单查询";
            this.入库单查询.RectColor = System.Drawing.Color.Transparent;
            this.入库单查询.Size = new System.Drawing.Size(196, 69);
            this.入库单查询.Style = Sunny.UI.UIStyle.Custom;
            this.入库单查询.TabIndex = 10;
            this.入库单查询.Text = "入库单查询";
            this.入库单查询.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.入库单查询.Click += new System.EventHandler(this.入库单查询_Click);
            // 
            // 出库单查询
            // 
            this.出库单查询.BackColor = System.Drawing.Color.Gray;
            this.出库单查询.Cursor = System.Windows.Forms.Cursors.Hand;
            this.出库单查询.FillColor = System.Drawing.Color.Transparent;
            this.出库单查询.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.出库单查询.Location = new System.Drawing.Point(705, 509);
            this.出库单查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.出库单查询.Name = "出库单查询";
            this.出库单查询.RectColor = System.Drawing.Color.Transparent;
            this.出库单查询.Size = new System.Drawing.Size(196, 69);
            this.出库单查询.Style = Sunny.UI.UIStyle.Custom;
            this.出库单查询.TabIndex = 11;
            this.出库单查询.Text = "出库单查询";
            this.出库单查询.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.出库单查询.Click += new System.EventHandler(this.出库单查询_Click);
            // 
            // 库存查询
            // 
            this.库存查询.BackColor = System.Drawing.Color.Gray;
            this.库存查询.Cursor = System.Windows.Forms.Cursors.Hand;
            this.库存查询.FillColor = System.Drawing.Color.Transparent;
            this.库存查询.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.库存查询.Location = new System.Drawing.Point(705, 597);
            this.库存查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.库存查询.Name = "库存查询";
            this.库存查询.RectColor = System.Drawing.Color.Transparent;
            this.库存查询.Size = new System.Drawing.Size(196, 69);
            this.库存查询.Style = Sunny.UI.UIStyle.Custom;
            this.库存查询.TabIndex = 12;
            this.库存查询.Text = "库存查询";
            this.库存查询.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.库存查询.Click += new System.EventHandler(this.库存查询_Click);
            // 
            // 销售记录
            // 
            this.销售记录.BackColor = System.Drawing.Color.Gray;
            this.销售记录.Cursor = System.Windows.Forms.Cursors.Hand;
            this.销售记录.FillColor = System.Drawing.Color.Transparent;
            this.销售记录.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售记录.Location = new System.Drawing.Point(1031, 463);
            this.销售记录.MinimumSize = new System.Drawing.Size(1, 1);
            this.销售记录.Name = "销售记录";
            this.销售记录.RectColor = System.Drawing.Color.Transparent;
            this.销售记录.Size = new System.Drawing.Size(188, 69);
            this.销售记录.Style = Sunny.UI.UIStyle.Custom;
            this.销售记录.TabIndex = 13;
            this.销售记录.Text = "销售记录";
            this.销售记录.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售记录.Click += new System.EventHandler(this.销售记录_Click);
            // 
            // UDI相关原文
            // 
            this.UDI相关原文.BackColor = System.Drawing.Color.Gray;
            this.UDI相关原文.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UDI相关原文.FillColor = System.Drawing.Color.Transparent;
            this.UDI相关原文.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI相关原文.Location = new System.Drawing.Point(960, 85);
            this.UDI相关原文.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI相关原文.Name = "UDI相关原文";
            this.UDI相关原文.RectColor = System.Drawing.Color.Transparent;
            this.UDI相关原文.Size = new System.Drawing.Size(269, 86);
            this.UDI相关原文.Style = Sunny.UI.UIStyle.Custom;
            this.UDI相关原文.TabIndex = 14;
            this.UDI相关原文.Text = "UDI相关原文";
            this.UDI相关原文.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UDI相关原文.Click += new System.EventHandler(this.UDI相关原文_Click);
            // 
            // MainPage1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CYVEZO.Properties.Resources._123;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1275, 769);
            this.ControlBoxForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.Controls.Add(this.UDI相关原文);
            this.Controls.Add(this.销售记录);
            this.Controls.Add(this.库存查询);
            this.Controls.Add(this.出库单查询);
            this.Controls.Add(this.入库单查询);
            this.Controls.Add(this.扫码入库);
            this.Controls.Add(this.UDI抽检);
            this.Controls.Add(this.UDI重打印);
            this.Controls.Add(this.UDI首检);
            this.Controls.Add(this.模版设计);
            this.Controls.Add(this.UDI生成);
            this.Controls.Add(this.DI追溯);
            this.Controls.Add(this.DI下载);
            this.Controls.Add(this.DI上传);
            this.Controls.Add(this.DI生成);
            this.Name = "MainPage1";
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "首页";
            this.Resize += new System.EventHandler(this.MainPage_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

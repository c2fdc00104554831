/*
 * Shows a home page of invisible click areas laid over a stretched background image and gates each
 * area behind a per-user permission list. When the page loads, it blanks the buttons and reads the
 * current user's menu codes from MySQL into menu_list. Each click handler passes a fixed code to
 * AddPage, which checks that list and asks the Main form three parents up to open the page. On
 * resize, every direct child is rescaled from the bounds it had the first time it was scaled.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Utilities;
using SqlSugar;
using CYVEZO.Forms;

namespace CYVEZO
{
    public class MainPage2 : Sunny.UI.UIPage
    {
        /// <summary>
        /// Each of these buttons reaches AddPage with one fixed code, except the last, which opens
        /// a dialog instead.
        /// </summary>
        private Sunny.UI.UIButton DI生成;
        private Sunny.UI.UIButton DI上传;
        private Sunny.UI.UIButton DI下载;
        private Sunny.UI.UIButton DI追溯;
        private Sunny.UI.UIButton UDI生成;
        private Sunny.UI.UIButton 模版设计;
        private Sunny.UI.UIButton UDI首检;
        private Sunny.UI.UIButton UDI重打印;
        private Sunny.UI.UIButton UDI抽检;
        private Sunny.UI.UIButton 扫码入库;
        private Sunny.UI.UIButton 入库单查询;
        private Sunny.UI.UIButton 出库单查询;
        private Sunny.UI.UIButton 库存查询;
        private Sunny.UI.UIButton 扫码出库;
        private Sunny.UI.UIButton 销售查询;
        private Sunny.UI.UIButton 销售导出;
        private Sunny.UI.UIButton 销售明细;
        private Sunny.UI.UIButton 首检记录;
        private Sunny.UI.UIButton 抽检查询;
        private Sunny.UI.UIButton 质检仪检测;
        private Sunny.UI.UIButton 生产质量管理规范;
        /// <summary>
        /// The connection closes after each query, so the single permission query in Load does not
        /// hold it open.
        /// </summary>
        SqlSugarClient db0 = new SqlSugarClient(
          new ConnectionConfig()
          {
              ConnectionString = ServerInfo.GetAddress(),
              DbType = DbType.MySql,
              IsAutoCloseConnection = true
          });

        /// <summary>
        /// Only Contains is ever run on this list, so duplicate codes from the query are harmless,
        /// and Load replaces the whole list.
        /// </summary>
        System.Collections.Generic.List<int> menu_list = new System.Collections.Generic.List<int>();//菜单list
        bool first = true;
        /// <summary>
        /// Must match the ClientSize set in InitializeComponent, 1275 by 769, or every resize
        /// scales against the wrong base.
        /// </summary>
        private float originalWidth = 1275f;
        private float originalHeight = 769f;
        private System.ComponentModel.IContainer components = null;

        public MainPage2()
        {
            // The Resize handler is wired at the end of InitializeComponent, after ClientSize and
            // the buttons are set, so building the page does not scale it.
            InitializeComponent();
            this.Load += MainPage1_Load;
        }
        /// <summary>
        /// Runs once on Load, after the designer has given each button its text and position.
        /// </summary>
        private void MainPage1_Load(object sender, EventArgs e)
        {
            //设置button背景透明
            foreach (var item in this.Controls)
            {
                // The labels are drawn on the background image, so the buttons lose their text and
                // fill and act only as click areas. Only direct children of the page are changed.
                if (item is Sunny.UI.UIButton)
                {
                    ((Control)item).Text = "";
                    ((Control)item).BackColor = System.Drawing.Color.Transparent;
                }
            }

            //菜单权限list
            menu_list = db0.Queryable<Entitys.udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == CYVEZO.Forms.Main.HY_User_Id).Select(it => it.udi_cer_userinfo_permission_menucode).ToList();

        }
        private void MainPage_Resize(object sender, EventArgs e)
        {
            // A zero width, as when the page is minimized, is skipped. Scaling would otherwise
            // shrink every control to zero.
            if (this.Width != 0)
            {
                ScaleControls(this);
                first = false;

            }
        }
        private readonly System.Collections.Generic.Dictionary<Control, Rectangle> originalBounds = new System.Collections.Generic.Dictionary<Control, Rectangle>();
        /// <summary>
        /// Ratios compare the current size with the design size and apply to each control's
        /// design bounds, so repeated resizes do not compound. Widening from 1275 to 1530 gives
        /// 1.2, moving a button at Left 86 to 103.
        /// </summary>
        private void ScaleControls(Control control)
        {
            // 计算宽度和高度的缩放比例
            float widthRatio = (float)this.Width / originalWidth;
            // Both ratios come from the page's own size, whatever control is passed in. A height
            // of 1538 gives a ratio of 2, so DI生成 moves from Top 421 to 842 and grows from 34 to
            // 68 high.
            float heightRatio = (float)this.Height / originalHeight;

            // 缩放每个控件的位置和大小
            foreach (Control ctrl in control.Controls)
            {
                Rectangle b;
                // The first time a control is scaled, its bounds are recorded and used as its
                // design bounds from then on. A control moved before that first scale keeps the
                // moved bounds as its base.
                if (!originalBounds.TryGetValue(ctrl, out b))
                {
                    b = ctrl.Bounds;
                    originalBounds[ctrl] = b;
                }
                // 缩放位置
                ctrl.Left = (int)(b.Left * widthRatio);
                ctrl.Top = (int)(b.Top * heightRatio);

                // 缩放控件的大小
                ctrl.Height = (int)(b.Height * heightRatio);
                // Casting to int truncates, so fractional pixels are dropped rather than rounded.
                ctrl.Width = (int)(b.Width * widthRatio);
            }
        }


        //菜单跳转
        private void AddPage(int pageIndex)
        {
            // menu_list stays empty until Load has run, so before then every button is refused.
            if (!menu_list.Contains(pageIndex))//判断是否有权限
            {
                // Nothing opens when the code is missing; the user only sees the warning.
                this.ShowWarningTip("您没有权限访问此功能！", 1000, true);
                return;
            }

            // The page must sit exactly three parents below a Main form; otherwise pMain is null
            // and the next call throws.
            Main pMain = this.Parent.Parent.Parent as Main;
            // The same code checked above is handed to Main's menu handler with null sender and
            // event arguments.
            pMain.uiNavMenu1_MenuItemClick(null, null, pageIndex);
        }


        #region 菜单点击事件
        private void DI生成_Click(object sender, EventArgs e)
        {
            // The codes fall into groups (100s, 400s, 500s, 1400s, 1500); each must match a code
            // stored in the permission table for access to be granted.
            AddPage(101);
        }

        private void DI上传_Click(object sender, EventArgs e)
        {
            AddPage(104);
        }

        private void DI下载_Click(object sender, EventArgs e)
        {
            AddPage(105);
        }

        private void DI追溯_Click(object sender, EventArgs e)
        {
            AddPage(109);
        }

        private void UDI生成_Click(object sender, EventArgs e)
        {
            AddPage(401);
        }

        private void 模版设计_Click(object sender, EventArgs e)
        {
            AddPage(402);
        }

        private void UDI重打印_Click(object sender, EventArgs e)
        {
            AddPage(404);
        }

        private void UDI首检_Click(object sender, EventArgs e)
        {
            AddPage(406);
        }

        private void 首检记录_Click(object sender, EventArgs e)
        {
            AddPage(409);
        }

        private void UDI抽检_Click(object sender, EventArgs e)
        {
            AddPage(501);
        }

        private void 质检仪检测_Click(object sender, EventArgs e)
        {
            AddPage(505);
        }

        private void 抽检查询_Click(object sender, EventArgs e)
        {
            AddPage(502);
        }

        private void 扫码入库_Click(object sender, EventArgs e)
        {
            AddPage(1411);

        }

        private void 扫码出库_Click(object sender, EventArgs e)
        {
            AddPage(1412);

        }

        private void 入库单查询_Click(object sender, EventArgs e)
        {
            AddPage(1413);
        }

        private void 出库单查询_Click(object sender, EventArgs e)
        {
            AddPage(1414);

        }

        private void 库存查询_Click(object sender, EventArgs e)
        {
            AddPage(1416);

        }

        private void 销售查询_Click(object sender, EventArgs e)
        {
            // The three sales buttons all send 1501, so a single permission allows or refuses all
            // three, and they reach Main with the same code.
            AddPage(1501);

        }

        private void 销售导出_Click(object sender, EventArgs e)
        {
            AddPage(1501);

        }

        private void 销售明细_Click(object sender, EventArgs e)
        {
            AddPage(1501);

        }
        #endregion

        private void 生产质量管理规范_Click(object sender, EventArgs e)
        {
            // The rules dialog opens without a permission check, unlike the module buttons.
            UDI_NOTICE frm = new UDI_NOTICE();
            // ShowDialog blocks this page until the dialog closes.
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 21 buttons with their design text, positions and click handlers.
        /// AutoScaleMode is None, so only ScaleControls resizes them, and the stretched background
        /// image scales with the page. The Text values set here are cleared again in Load.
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
            this.扫码出库 = new Sunny.UI.UIButton();
            this.销售查询 = new Sunny.UI.UIButton();
            this.销售导出 = new Sunny.UI.UIButton();
            this.销售明细 = new Sunny.UI.UIButton();
            this.首检记录 = new Sunny.UI.UIButton();
            this.抽检查询 = new Sunny.UI.UIButton();
            this.质检仪检测 = new Sunny.UI.UIButton();
            this.生产质量管理规范 = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // DI生成
            // 
            this.DI生成.BackColor = System.Drawing.Color.Gray;
            this.DI生成.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DI生成.FillColor = System.Drawing.Color.Transparent;
            this.DI生成.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DI生成.Location = new System.Drawing.Point(86, 421);
            this.DI生成.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI生成.Name = "DI生成";
            this.DI生成.RectColor = System.Drawing.Color.Transparent;
            this.DI生成.Size = new System.Drawing.Size(67, 34);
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
            this.DI上传.Location = new System.Drawing.Point(86, 464);
            this.DI上传.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI上传.Name = "DI上传";
            this.DI上传.RectColor = System.Drawing.Color.Transparent;
            this.DI上传.Size = new System.Drawing.Size(67, 34);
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
            this.DI下载.Location = new System.Drawing.Point(86, 505);
            this.DI下载.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI下载.Name = "DI下载";
            this.DI下载.RectColor = System.Drawing.Color.Transparent;
            this.DI下载.Size = new System.Drawing.Size(67, 34);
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
            this.DI追溯.Location = new System.Drawing.Point(86, 546);
            this.DI追溯.MinimumSize = new System.Drawing.Size(1, 1);
            this.DI追溯.Name = "DI追溯";
            this.DI追溯.RectColor = System.Drawing.Color.Transparent;
            this.DI追溯.Size = new System.Drawing.Size(67, 34);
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
            this.UDI生成.Location = new System.Drawing.Point(348, 548);
            this.UDI生成.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI生成.Name = "UDI生成";
            this.UDI生成.RectColor = System.Drawing.Color.Transparent;
            this.UDI生成.Size = new System.Drawing.Size(67, 34);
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
            this.模版设计.Location = new System.Drawing.Point(348, 592);
            this.模版设计.MinimumSize = new System.Drawing.Size(1, 1);
            this.模版设计.Name = "模版设计";
            this.模版设计.RectColor = System.Drawing.Color.Transparent;
            this.模版设计.Size = new System.Drawing.Size(67, 34);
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
            this.UDI首检.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.UDI首检.Location = new System.Drawing.Point(605, 428);
            this.UDI首检.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI首检.Name = "UDI首检";
            this.UDI首检.RectColor = System.Drawing.Color.Transparent;
            this.UDI首检.Size = new System.Drawing.Size(67, 34);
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
            this.UDI重打印.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.UDI重打印.Location = new System.Drawing.Point(348, 635);
            this.UDI重打印.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI重打印.Name = "UDI重打印";
            this.UDI重打印.RectColor = System.Drawing.Color.Transparent;
            this.UDI重打印.Size = new System.Drawing.Size(67, 34);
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
            this.UDI抽检.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.UDI抽检.Location = new System.Drawing.Point(605, 504);
            this.UDI抽检.MinimumSize = new System.Drawing.Size(1, 1);
            this.UDI抽检.Name = "UDI抽检";
            this.UDI抽检.RectColor = System.Drawing.Color.Transparent;
            this.UDI抽检.Size = new System.Drawing.Size(67, 34);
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
            this.扫码入库.Location = new System.Drawing.Point(864, 578);
            this.扫码入库.MinimumSize = new System.Drawing.Size(1, 1);
            this.扫码入库.Name = "扫码入库";
            this.扫码入库.RectColor = System.Drawing.Color.Transparent;
            this.扫码入库.Size = new System.Drawing.Size(67, 34);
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
            this.入库单查询.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.入库单查询.Location = new System.Drawing.Point(864, 652);
            this.入库单查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.入库单查询.Name = "入库单查询";
            this.入库单查询.RectColor = System.Drawing.Color.Transparent;
            this.入库单查询.Size = new System.Drawing.Size(67, 34);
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
            this.出库单查询.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.出库单查询.Location = new System.Drawing.Point(864, 690);
            this.出库单查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.出库单查询.Name = "出库单查询";
            this.出库单查询.RectColor = System.Drawing.Color.Transparent;
            this.出库单查询.Size = new System.Drawing.Size(67, 34);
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
            this.库存查询.Location = new System.Drawing.Point(864, 728);
            this.库存查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.库存查询.Name = "库存查询";
            this.库存查询.RectColor = System.Drawing.Color.Transparent;
            this.库存查询.Size = new System.Drawing.Size(67, 34);
            this.库存查询.Style = Sunny.UI.UIStyle.Custom;
            this.库存查询.TabIndex = 12;
            this.库存查询.Text = "库存查询";
            this.库存查询.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.库存查询.Click += new System.EventHandler(this.库存查询_Click);
            // 
            // 扫码出库
            // 
            this.扫码出库.BackColor = System.Drawing.Color.Gray;
            this.扫码出库.Cursor = System.Windows.Forms.Cursors.Hand;
            this.扫码出库.FillColor = System.Drawing.Color.Transparent;
            this.扫码出库.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.扫码出库.Location = new System.Drawing.Point(864, 615);
            this.扫码出库.MinimumSize = new System.Drawing.Size(1, 1);
            this.扫码出库.Name = "扫码出库";
            this.扫码出库.RectColor = System.Drawing.Color.Transparent;
            this.扫码出库.Size = new System.Drawing.Size(67, 34);
            this.扫码出库.Style = Sunny.UI.UIStyle.Custom;
            this.扫码出库.TabIndex = 15;
            this.扫码出库.Text = "扫码出库";
            this.扫码出库.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.扫码出库.Click += new System.EventHandler(this.扫码出库_Click);
            // 
            // 销售查询
            // 
            this.销售查询.BackColor = System.Drawing.Color.Gray;
            this.销售查询.Cursor = System.Windows.Forms.Cursors.Hand;
            this.销售查询.FillColor = System.Drawing.Color.Transparent;
            this.销售查询.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售查询.Location = new System.Drawing.Point(1132, 438);
            this.销售查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.销售查询.Name = "销售查询";
            this.销售查询.RectColor = System.Drawing.Color.Transparent;
            this.销售查询.Size = new System.Drawing.Size(67, 34);
            this.销售查询.Style = Sunny.UI.UIStyle.Custom;
            this.销售查询.TabIndex = 16;
            this.销售查询.Text = "销售查询";
            this.销售查询.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售查询.Click += new System.EventHandler(this.销售查询_Click);
            // 
            // 销售导出
            // 
            this.销售导出.BackColor = System.Drawing.Color.Gray;
            this.销售导出.Cursor = System.Windows.Forms.Cursors.Hand;
            this.销售导出.FillColor = System.Drawing.Color.Transparent;
            this.销售导出.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售导出.Location = new System.Drawing.Point(1132, 481);
            this.销售导出.MinimumSize = new System.Drawing.Size(1, 1);
            this.销售导出.Name = "销售导出";
            this.销售导出.RectColor = System.Drawing.Color.Transparent;
            this.销售导出.Size = new System.Drawing.Size(67, 34);
            this.销售导出.Style = Sunny.UI.UIStyle.Custom;
            this.销售导出.TabIndex = 17;
            this.销售导出.Text = "销售导出";
            this.销售导出.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售导出.Click += new System.EventHandler(this.销售导出_Click);
            // 
            // 销售明细
            // 
            this.销售明细.BackColor = System.Drawing.Color.Gray;
            this.销售明细.Cursor = System.Windows.Forms.Cursors.Hand;
            this.销售明细.FillColor = System.Drawing.Color.Transparent;
            this.销售明细.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售明细.Location = new System.Drawing.Point(1132, 526);
            this.销售明细.MinimumSize = new System.Drawing.Size(1, 1);
            this.销售明细.Name = "销售明细";
            this.销售明细.RectColor = System.Drawing.Color.Transparent;
            this.销售明细.Size = new System.Drawing.Size(67, 34);
            this.销售明细.Style = Sunny.UI.UIStyle.Custom;
            this.销售明细.TabIndex = 18;
            this.销售明细.Text = "销售明细";
            this.销售明细.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.销售明细.Click += new System.EventHandler(this.销售明细_Click);
            // 
            // 首检记录
            // 
            this.首检记录.BackColor = System.Drawing.Color.Gray;
            this.首检记录.Cursor = System.Windows.Forms.Cursors.Hand;
            this.首检记录.FillColor = System.Drawing.Color.Transparent;
            this.首检记录.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.首检记录.Location = new System.Drawing.Point(605, 465);
            this.首检记录.MinimumSize = new System.Drawing.Size(1, 1);
            this.首检记录.Name = "首检记录";
            this.首检记录.RectColor = System.Drawing.Color.Transparent;
            this.首检记录.Size = new System.Drawing.Size(67, 34);
            this.首检记录.Style = Sunny.UI.UIStyle.Custom;
            this.首检记录.TabIndex = 19;
            this.首检记录.Text = "首检记录";
            this.首检记录.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.首检记录.Click += new System.EventHandler(this.首检记录_Click);
            // 
            // 抽检查询
            // 
            this.抽检查询.BackColor = System.Drawing.Color.Gray;
            this.抽检查询.Cursor = System.Windows.Forms.Cursors.Hand;
            this.抽检查询.FillColor = System.Drawing.Color.Transparent;
            this.抽检查询.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.抽检查询.Location = new System.Drawing.Point(605, 541);
            this.抽检查询.MinimumSize = new System.Drawing.Size(1, 1);
            this.抽检查询.Name = "抽检查询";
            this.抽检查询.RectColor = System.Drawing.Color.Transparent;
            this.抽检查询.Size = new System.Drawing.Size(67, 34);
            this.抽检查询.Style = Sunny.UI.UIStyle.Custom;
            this.抽检查询.TabIndex = 20;
            this.抽检查询.Text = "抽检查询";
            this.抽检查询.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.抽检查询.Click += new System.EventHandler(this.抽检查询_Click);
            // 
            // 质检仪检测
            // 
            this.质检仪检测.BackColor = System.Drawing.Color.Gray;
            this.质检仪检测.Cursor = System.Windows.Forms.Cursors.Hand;
            this.质检仪检测.FillColor = System.Drawing.Color.Transparent;
            this.质检仪检测.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.质检仪检测.Location = new System.Drawing.Point(605, 578);
            this.质检仪检测.MinimumSize = new System.Drawing.Size(1, 1);
            this.质检仪检测.Name = "质检仪检测";
            this.质检仪检测.RectColor = System.Drawing.Color.Transparent;
            this.质检仪检测.Size = new System.Drawing.Size(67, 34);
            this.质检仪检测.Style = Sunny.UI.UIStyle.Custom;
            this.质检仪检测.TabIndex = 21;
            this.质检仪检测.Text = "质检仪检测";
            this.质检仪检测.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.质检仪检测.Click += new System.EventHandler(this.质检仪检测_Click);
            // 
            // 生产质量管理规范
            // 
            this.生产质量管理规范.BackColor = System.Drawing.Color.Gray;
            this.生产质量管理规范.Cursor = System.Windows.Forms.Cursors.Hand;
            this.生产质量管理规范.FillColor = System.Drawing.Color.Transparent;
            this.生产质量管理规范.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.生产质量管理规范.Location = new System.Drawing.Point(987, 138);
            this.生产质量管理规范.MinimumSize = new System.Drawing.Size(1, 1);
            this.生产质量管理规范.Name = "生产质量管理规范";
            this.生产质量管理规范.RectColor = System.Drawing.Color.Transparent;
            this.生产质量管理规范.Size = new System.Drawing.Size(139, 70);
            this.生产质量管理规范.Style = Sunny.UI.UIStyle.Custom;
            this.生产质量管理规范.TabIndex = 22;
            this.生产质量管理规范.Text = "生产质量管理规范";
            this.生产质量管理规范.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.生产质量管理规范.Click += new System.EventHandler(this.生产质量管理规范_Click);
            // 
            // MainPage2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CYVEZO.Properties.Resources._11212;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1275, 769);
            this.ControlBoxForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.Controls.Add(this.生产质量管理规范);
            this.Controls.Add(this.质检仪检测);
            this.Controls.Add(this.抽检查询);
            this.Controls.Add(this.首检记录);
            this.Controls.Add(this.销售明细);
            this.Controls.Add(this.销售导出);
            this.Controls.Add(this.销售查询);
            this.Controls.Add(this.扫码出库);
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
            this.Name = "MainPage2";
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "首页";
            this.Resize += new System.EventHandler(this.MainPage_Resize);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Serves as a home page of image tiles, each opening another page by a fixed menu code, gated by
 * the current user's permissions. On load it blanks each tile's text, makes it transparent, and
 * reads the user's permitted menu codes from a MySQL table into menu_list. Each click handler
 * passes its code to AddPage, which shows a warning tip when the code is absent and otherwise
 * forwards it to the Main form three parents up. Resizing rescales every child from the 1275 by
 * 769 design size.
 */
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Forms;


namespace CYVEZO
{
    public partial class MainPage1 : UIPage
    {
        private UIButton DI生成;
        private UIButton DI上传;
        private UIButton DI下载;
        private UIButton DI追溯;
        private UIButton UDI生成;
        private UIButton 模版设计;
        private UIButton UDI首检;
        private UIButton UDI重打印;
        private UIButton UDI抽检;
        private UIButton 扫码入库;
        private UIButton 入库单查询;
        private UIButton 出库单查询;
        private UIButton 库存查询;
        private UIButton 销售记录;
        private UIButton UDI相关原文;
        /// <summary>
        /// Because IsAutoCloseConnection is true, the connection is opened per query and closed
        /// afterwards.
        /// </summary>
        SqlSugarClient db0 = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = Utilities.ServerInfo.GetAddress(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Menu codes granted to the logged-in user. It stays empty until Load runs, so AddPage
        /// refuses any click before then.
        /// </summary>
        List<int> menu_list = new List<int>();
        public MainPage1()
        {
            InitializeComponent();
            this.Load += MainPage1_Load;
        }

        /// <summary>
        /// Only direct children of the page are visited, and here those are the fifteen tiles.
        /// </summary>
        private void MainPage1_Load(object sender, EventArgs e)
        {
            //设置自定义按钮透明背景
            foreach (Control ct in this.Controls)
            {
                if (ct is UIButton)
                {
                    ct.Text = "";
                    ct.BackColor = Color.Transparent;
                }
            }
            // The query keeps only the menu code column of rows whose user id equals
            // Main.HY_User_Id. Duplicate codes do no harm, since AddPage only tests membership.
            menu_list = db0.Queryable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == Main.HY_User_Id).Select(it => it.udi_cer_userinfo_permission_menucode).ToList();
        }
        bool first = true;
        /// <summary>
        /// These match the ClientSize set in InitializeComponent. ScaleControls divides the current
        /// Width and Height by them.
        /// </summary>
        float originalWidth = 1275;
        float originalHeight = 769;
        private void MainPage_Resize(object sender, EventArgs e)
        {
            // A minimized page reports zero width. Scaling then would shrink every tile to zero.
            if (this.Width == 0)
            {
                return;
            }
            this.ScaleControls(this); //缩放窗体的子控件
            first = false;
        }
        /// <summary>
        /// Each child's bounds are recorded the first time it is scaled and reused on every later
        /// resize, so bounds set elsewhere are overwritten by the next resize.
        /// </summary>
        private readonly Dictionary<Control, Rectangle> originalBounds = new Dictionary<Control, Rectangle>();
        private void ScaleControls(Control control)
        {

            // Ratios are taken against the design size and applied to each tile's design bounds,
            // so repeated resizes do not compound. For example, 1275 to 2550 wide gives
            // 2.0, and a tile at Left 99 moves to 198.
            var scaleWidth = this.Width / originalWidth;
            var scaleHeight = this.Height / originalHeight;

            foreach (Control subControl in control.Controls)
            {

                Rectangle b;
                if (!originalBounds.TryGetValue(subControl, out b))
                {
                    b = subControl.Bounds;
                    originalBounds[subControl] = b;
                }
                // Casting to int truncates rather than rounds; for example, 99 * 1.5 = 148.5 gives
                // 148.
                subControl.Left = (int)(b.Left * scaleWidth);
                subControl.Top = (int)(b.Top * scaleHeight);
                subControl.Height = (int)(b.Height * scaleHeight);
                subControl.Width = (int)(b.Width * scaleWidth);
            }
        }

        private void AddPage(int pageIndex)
        {
            // A code missing from menu_list shows the tip for 1000 milliseconds and opens nothing.
            if (!this.menu_list.Contains(pageIndex))
            {
                this.ShowWarningTip("您没有权限访问此功能！", 1000);
                return;
            }
            // The page must sit three parent levels below a Main form. The code is passed with
            // null sender and null item, as if that menu entry were clicked.
            Main fm = this.Parent.Parent.Parent as Main;
            fm.uiNavMenu1_MenuItemClick(null, null, pageIndex);
        }



        /// <summary>
        /// Each handler's code must match a menu code in the permission table, or its tile always
        /// shows the warning.
        /// </summary>
        private void DI生成_Click(object sender, EventArgs e)
        {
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

        private void UDI首检_Click(object sender, EventArgs e)
        {
            AddPage(406);
        }

        private void UDI重打印_Click(object sender, EventArgs e)
        {
            AddPage(404);
        }

        private void UDI抽检_Click(object sender, EventArgs e)
        {
            AddPage(501);
        }

        private void 扫码入库_Click(object sender, EventArgs e)
        {
            AddPage(1411);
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

        private void 销售记录_Click(object sender, EventArgs e)
        {
            AddPage(1501);
        }

        private void UDI相关原文_Click(object sender, EventArgs e)
        {
            AddPage(302);
        }
    }
}

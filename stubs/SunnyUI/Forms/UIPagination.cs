// Stand-in for Sunny.UI (not served by NuGet): UIPagination, a pager; setting ActivePage (or clicking "<" / ">") raises PageChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIPagination : UIPanel
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);
        public event OnPageChangeEventHandler PageChanged;

        readonly Label label = new Label { Name = "lblPage", AutoSize = true, Anchor = AnchorStyles.None, TextAlign = ContentAlignment.MiddleCenter };
        int activePage = 1, totalCount, pageSize = 20;

        public UIPagination()
        {
            ShowText = false;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            var prev = new Button { Name = "btnPrev", Text = "<", Size = new Size(40, 28) };
            var next = new Button { Name = "btnNext", Text = ">", Size = new Size(40, 28) };
            prev.Click += (s, e) => { if (activePage > 1) ActivePage = activePage - 1; };
            next.Click += (s, e) => { if (activePage < PageCount) ActivePage = activePage + 1; };
            bar.Controls.AddRange(new Control[] { prev, label, next });
            Controls.Add(bar);
            UpdateLabel();
        }

        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public int PagerCount { get; set; }

        int PageCount => Math.Max(1, (totalCount + pageSize - 1) / pageSize);

        public int ActivePage
        {
            get => activePage;
            set
            {
                activePage = Math.Max(1, value);
                UpdateLabel();
                // pagingSource is always null here, where Sunny.UI passes the part of its
                // DataSource that falls on the active page.
                PageChanged?.Invoke(this, null, activePage, pageSize);
            }
        }

        public int PageSize { get => pageSize; set { pageSize = Math.Max(1, value); UpdateLabel(); } }

        public int TotalCount { get => totalCount; set { totalCount = Math.Max(0, value); UpdateLabel(); } }

        void UpdateLabel() => label.Text = $"{activePage} / {PageCount}  共 {totalCount} 条";
    }
}

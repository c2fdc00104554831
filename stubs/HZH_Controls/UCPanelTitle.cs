// Stand-in for HZH_Controls (not served by any registry): UCControlBase and the collapsible titled panel UCPanelTitle.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCControlBase : UserControl
    {
        public int ConerRadius { get; set; }
        public bool IsRadius { get; set; }
        public bool IsShowRect { get; set; }
        public Color RectColor { get; set; } = Color.FromArgb(220, 223, 230);
        public int RectWidth { get; set; } = 1;
        public Color FillColor { get; set; } = Color.Transparent;

        /// <summary>
        /// IsRadius and ConerRadius are ignored here, so the corners stay square; the HZH_Controls
        /// UCControlBase rounds the control's corners when IsRadius is set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (FillColor.A > 0) using (var b = new SolidBrush(FillColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            if (IsShowRect) using (var p = new Pen(RectColor, RectWidth)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }
    }

    public class UCPanelTitle : UCControlBase
    {
        private string title = "";
        private bool isExpand;
        private int expandedHeight;

        public UCPanelTitle() { DoubleBuffered = true; }

        public Color BorderColor { get; set; } = Color.FromArgb(255, 77, 59);
        public bool IsCanExpand { get; set; }
        public string Title { get { return title; } set { title = value ?? ""; Invalidate(); } }
        private int TitleHeight => Font.Height + 12;

        // true: folded to the title bar; false: the body is shown.
        public bool IsExpand
        {
            get { return isExpand; }
            set
            {
                if (value == isExpand) return;
                isExpand = value;
                if (value) { expandedHeight = Height; Height = TitleHeight; }
                else if (expandedHeight > 0) Height = expandedHeight;
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + TitleHeight, r.Width, Math.Max(0, r.Height - TitleHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var b = new SolidBrush(BorderColor)) e.Graphics.FillRectangle(b, 0, 0, Width, TitleHeight);
            TextRenderer.DrawText(e.Graphics, (IsCanExpand ? (isExpand ? "▶ " : "▼ ") : "") + title, Font,
                new Rectangle(8, 0, Width - 8, TitleHeight), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IsCanExpand && e.Y < TitleHeight) { IsExpand = !IsExpand; Invalidate(); }
        }
    }

    // Named only as a using-alias target (DI_SingleCreateOrigin.ProductLayout.cs).
    public enum Alignment { }
}

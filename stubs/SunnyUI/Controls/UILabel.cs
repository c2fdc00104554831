// Stand-in for Sunny.UI (not served by NuGet): UILabel, UILinkLabel, UILine, UITableLayoutPanel, UILight, UILedBulb.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label
    {
        public UILabel() { Font = new Font("微软雅黑", 12F); }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        // Mono draws no line taller than the label (Windows clips it): such a label's text is drawn here.
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Font.Height <= ClientSize.Height) { base.OnPaint(e); return; }
            int a = (int)TextAlign;
            var f = TextFormatFlags.WordBreak | ((a & 0x444) != 0 ? TextFormatFlags.Right : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : 0)
                | ((a & 0xF00) != 0 ? TextFormatFlags.Bottom : (a & 0x0F0) != 0 ? TextFormatFlags.VerticalCenter : 0);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
    }

    public class UILinkLabel : LinkLabel { }

    public class UITableLayoutPanel : TableLayoutPanel
    {
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
    }

    public class UILine : UIControl
    {
        public Color LineColor { get; set; } = Color.FromArgb(80, 160, 255);

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = Height / 2, w = string.IsNullOrEmpty(Text) ? 0 : TextRenderer.MeasureText(Text, Font).Width;
            using (var p = new Pen(LineColor)) { e.Graphics.DrawLine(p, 0, y, (Width - w) / 2, y); e.Graphics.DrawLine(p, (Width + w) / 2, y, Width, y); }
            DrawText(e.Graphics, ClientRectangle);
        }
    }

    public class UILight : UIControl
    {
        UILightState state;

        public UILightState State { get => state; set { state = value; Invalidate(); } }
        public Color OnColor { get; set; } = Color.FromArgb(110, 190, 40);
        public Color OffColor { get; set; } = Color.FromArgb(140, 140, 140);
        public Color CenterColor { get; set; }
        public Color OnCenterColor { get; set; }
        public Color OffCenterColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int d = System.Math.Min(Width, Height) - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var b = new SolidBrush(state == UILightState.On ? OnColor : OffColor)) e.Graphics.FillEllipse(b, (Width - d) / 2, (Height - d) / 2, d, d);
        }
    }

    public class UILedBulb : Control
    {
        Color color = Color.FromArgb(153, 255, 54);

        public UILedBulb() { SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true); }

        public Color Color { get => color; set { color = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            int d = System.Math.Min(Width, Height) - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var b = new SolidBrush(color)) e.Graphics.FillEllipse(b, (Width - d) / 2, (Height - d) / 2, d, d);
        }
    }
}

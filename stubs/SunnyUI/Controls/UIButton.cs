// Stand-in for Sunny.UI (not served by NuGet): UIButton and UISymbolButton, drawn buttons that click like WinForms buttons.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIButton : UIControl, IButtonControl
    {
        public UIButton()
        {
            Size = new Size(100, 35);
            ForeColor = Color.White;
            Cursor = Cursors.Hand;
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
        }

        public Font TipsFont { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value) { }

        public void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DialogResult != DialogResult.None && FindForm() is Form f) f.DialogResult = DialogResult;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space) PerformClick();
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (var b = new SolidBrush(Enabled ? FillColor : Color.LightGray)) e.Graphics.FillRectangle(b, r);
            using (var p = new Pen(Focused ? Color.Black : RectColor)) e.Graphics.DrawRectangle(p, r);
            DrawText(e.Graphics, ClientRectangle);
        }
    }

    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
        public int CircleRectWidth { get; set; }
        public bool LightStyle { get; set; }
    }
}

// Stand-in for Sunny.UI (not served by NuGet): UITextBox, a bordered panel around a WinForms TextBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBox : UIPanel
    {
        public enum UIEditType { String, Integer, Double }

        readonly TextBox edit = new TextBox { BorderStyle = BorderStyle.None };

        public UITextBox()
        {
            ShowText = false;
            Size = new Size(150, 29);
            Controls.Add(edit);
            edit.TextChanged += (s, e) => OnTextChanged(e);
            edit.KeyDown += (s, e) => OnKeyDown(e);
            edit.KeyUp += (s, e) => OnKeyUp(e);
            edit.KeyPress += (s, e) =>
            {
                if (Type != UIEditType.String && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                    && e.KeyChar != '-' && !(Type == UIEditType.Double && e.KeyChar == '.')) e.Handled = true;
                else OnKeyPress(e);
            };
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (edit.Multiline) edit.SetBounds(3, 3, ClientSize.Width - 6, ClientSize.Height - 6);
            else edit.SetBounds(5, Math.Max(0, (ClientSize.Height - edit.Height) / 2), ClientSize.Width - 10, edit.Height);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); edit.Focus(); }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (BackColor.A == 255) edit.BackColor = BackColor; }

        public new Padding Padding { get; set; }

        public override string Text { get => edit.Text; set => edit.Text = value; }

        public override ContentAlignment TextAlignment
        {
            get => base.TextAlignment;
            set
            {
                base.TextAlignment = value;
                var a = value.ToString();
                edit.TextAlign = a.EndsWith("Center") ? HorizontalAlignment.Center : a.EndsWith("Right") ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        public bool ReadOnly { get => edit.ReadOnly; set { edit.ReadOnly = value; if (BackColor.A == 255) edit.BackColor = BackColor; } }
        public bool Multiline { get => edit.Multiline; set { edit.Multiline = value; PerformLayout(); } }
        public bool ShowScrollBar { get => edit.ScrollBars != ScrollBars.None; set => edit.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        public char PasswordChar { get => edit.PasswordChar; set => edit.PasswordChar = value; }
        public int MaxLength { get => edit.MaxLength; set => edit.MaxLength = value; }
        public UIEditType Type { get; set; }
        public bool CanEmpty { get; set; }
        public string Watermark { get; set; }
        public Color ForeReadOnlyColor { get; set; }

        public int IntValue { get => int.TryParse(Text, out var v) ? v : 0; set => Text = value.ToString(); }
        public double DoubleValue { get => double.TryParse(Text, out var v) ? v : 0; set => Text = value.ToString(); }
    }
}

// Stand-in for Sunny.UI (not served by NuGet): UIListBox, UIRichTextBox and UIIntegerUpDown, panels hosting the WinForms ListBox, RichTextBox and NumericUpDown.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIListBox : UIPanel
    {
        readonly ListBox list = new ListBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill, IntegralHeight = false };

        public event EventHandler SelectedIndexChanged;

        public UIListBox()
        {
            ShowText = false;
            base.Padding = new Padding(2);
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public new Padding Padding { get; set; }
        public ListBox.ObjectCollection Items => list.Items;
        public object SelectedItem { get => list.SelectedItem; set => list.SelectedItem = value; }
        public int SelectedIndex { get => list.SelectedIndex; set => list.SelectedIndex = value; }
        public Color HoverColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
    }

    public class UIRichTextBox : UIPanel
    {
        readonly RichTextBox box = new RichTextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };

        public UIRichTextBox()
        {
            ShowText = false;
            base.Padding = new Padding(2);
            Controls.Add(box);
            box.TextChanged += (s, e) => OnTextChanged(e);
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); box.BackColor = BackColor; }

        public new Padding Padding { get; set; }
        public override string Text { get => box.Text; set => box.Text = value; }
        public bool ReadOnly { get => box.ReadOnly; set { box.ReadOnly = value; box.BackColor = BackColor; } }
        public int SelectionStart { get => box.SelectionStart; set => box.SelectionStart = value; }
        public Color SelectionColor { get => box.SelectionColor; set => box.SelectionColor = value; }
        public Color SelectionBackColor { get => box.SelectionBackColor; set => box.SelectionBackColor = value; }
        public void AppendText(string text) => box.AppendText(text);
        public void ScrollToCaret() => box.ScrollToCaret();
    }

    public class UIIntegerUpDown : UIPanel
    {
        readonly NumericUpDown num = new NumericUpDown { BorderStyle = BorderStyle.None, Minimum = int.MinValue, Maximum = int.MaxValue };

        bool raising;

        public delegate void OnValueChanged(object sender, int value);

        public event OnValueChanged ValueChanged;

        public UIIntegerUpDown()
        {
            ShowText = false;
            Size = new Size(150, 29);
            Controls.Add(num);
            num.ValueChanged += (s, e) =>
            {
                raising = true; // Mono raises it before it writes the new value's text, which Value reads
                try
                {
                    foreach (Binding b in DataBindings) if (b.PropertyName == "Value" && b.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged) b.WriteValue();
                    ValueChanged?.Invoke(this, Value);
                }
                finally { raising = false; }
            };
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            num.SetBounds(1, Math.Max(0, (ClientSize.Height - num.Height) / 2), ClientSize.Width - 2, num.Height);
        }

        public override ContentAlignment TextAlignment
        {
            get => base.TextAlignment;
            set { base.TextAlignment = value; num.TextAlign = value.ToString().EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
        }

        public int Value { get => raising ? (int)num.Value : Shown(num); set => num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value)); }
        public int Minimum { get => (int)num.Minimum; set => num.Minimum = value; }
        public int Maximum { get => (int)num.Maximum; set => num.Maximum = value; }

        // Mono's Value takes typed text only when focus leaves by Tab (.NET's getter reads it first): take what the box shows
        internal static int Shown(NumericUpDown n) => decimal.TryParse(n.Text, out var typed) ? (int)Math.Max(n.Minimum, Math.Min(n.Maximum, typed)) : (int)n.Value;
    }
}

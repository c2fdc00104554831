// Stand-in for Sunny.UI (not served by NuGet): UIUserControl, UIPanel and UIDropControl, bases of the composed controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIUserControl : UserControl
    {
        public UIUserControl() { Font = new Font("微软雅黑", 12F); MonoBindings.Follow(this); }

        /// <summary>
        /// Style is only stored and changes no colors, unlike Sunny.UI, where setting a style
        /// applies that theme's colors to the control.
        /// </summary>
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color RectColor { get; set; } = Color.FromArgb(80, 160, 255);
        /// <summary>
        /// Radius is stored but never drawn, so the panel keeps square corners, unlike Sunny.UI,
        /// which rounds them by this value.
        /// </summary>
        public int Radius { get; set; }
        public string TagString { get; set; }
        public virtual Color FillColor { get; set; } = Color.White;
        public virtual ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    // Mono's Binding reads an object's property again only on a <Name>Changed event, .NET also on INotifyPropertyChanged:
    // the drawn controls re-read their bindings when the bound property changes, as they do on .NET.
    static class MonoBindings
    {
        internal static void Follow(Control c) => c.DataBindings.CollectionChanged += (s, e) =>
        {
            if (e.Action == CollectionChangeAction.Add && e.Element is Binding b && b.DataSource is INotifyPropertyChanged n)
                n.PropertyChanged += (o, a) => { if (a.PropertyName == b.BindingMemberInfo.BindingField && !c.IsDisposed) b.ReadValue(); };
        };
    }

    public class UIPanel : UIUserControl
    {
        bool showText = true;

        public UIPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool ShowText { get => showText; set { showText = value; Invalidate(); } }

        public override Color FillColor { get => BackColor; set => BackColor = value; }

        public override ContentAlignment TextAlignment { get => base.TextAlignment; set { base.TextAlignment = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(RectColor)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            if (!showText || string.IsNullOrEmpty(Text)) return;
            var a = TextAlignment.ToString();
            var f = TextFormatFlags.WordBreak
                | (a.EndsWith("Left") ? TextFormatFlags.Left : a.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter)
                | (a.StartsWith("Top") ? TextFormatFlags.Top : a.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, f);
        }
    }

    // A text box with a drop button; a subclass shows its list in DropDown(), or passes its own editor to the constructor.
    public class UIDropControl : UIPanel
    {
        protected readonly TextBox edit = new TextBox { BorderStyle = BorderStyle.None };
        protected readonly Button dropButton = new Button { Text = "▾", Dock = DockStyle.Right, Width = 26, FlatStyle = FlatStyle.Flat, TabStop = false };
        readonly Control editor;
        UIDropDownStyle dropDownStyle;

        public event EventHandler ButtonClick;

        public UIDropControl() : this(null) { }

        protected UIDropControl(Control editor)
        {
            ShowText = false;
            this.editor = editor ?? edit;
            Controls.Add(this.editor);
            if (editor != null) return;
            dropButton.FlatAppearance.BorderSize = 0;
            Controls.Add(dropButton);
            dropButton.Click += (s, e) => OnButtonClick(e);
            edit.Click += (s, e) => { if (dropDownStyle == UIDropDownStyle.DropDownList) DropDown(); };
            edit.TextChanged += (s, e) => OnTextChanged(e);
            edit.KeyDown += (s, e) => OnKeyDown(e);
            edit.KeyPress += (s, e) => OnKeyPress(e);
            edit.KeyUp += (s, e) => OnKeyUp(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (editor == null) return;
            int x = editor == edit ? 5 : 1, w = ClientSize.Width - x - 1 - (editor == edit ? dropButton.Width : 0);
            editor.SetBounds(x, Math.Max(0, (ClientSize.Height - editor.Height) / 2), Math.Max(1, w), editor.Height);
        }

        protected virtual void DropDown() { }

        protected void OnButtonClick(EventArgs e) { ButtonClick?.Invoke(this, e); DropDown(); }

        public new Padding Padding { get; set; }

        public override string Text { get => edit.Text; set => edit.Text = value; }

        public override Color FillColor { get => base.FillColor; set => base.FillColor = edit.BackColor = value; }

        public virtual UIDropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set { dropDownStyle = value; edit.ReadOnly = value == UIDropDownStyle.DropDownList; edit.BackColor = BackColor; }
        }

        public virtual int MaxLength { get => edit.MaxLength; set => edit.MaxLength = value; }

        /// <summary>
        /// Watermark, SymbolDropDown and SymbolNormal are only stored, so an empty box shows no
        /// hint text and the button keeps its fixed arrow, unlike Sunny.UI, which draws them.
        /// </summary>
        public string Watermark { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }
    }
}

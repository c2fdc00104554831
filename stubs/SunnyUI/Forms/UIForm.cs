// Stand-in for Sunny.UI (not served by NuGet): UIForm, UIPage and their dialog, tip and wait-form helpers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIBaseForm : Form
    {
        public UIBaseForm() { Font = new Font("微软雅黑", 12F); }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        public Color ControlBoxForeColor { get; set; }
        public Color RectColor { get; set; }

        /// <summary>
        /// showMask and style are ignored here, so every dialog is a plain modal message form,
        /// where Sunny.UI can dim the screen behind the dialog and colours it by style.
        /// </summary>
        public void ShowErrorDialog(string msg, bool showMask = false) => UIMessageForm.Ask(this, UILocalize.ErrorTitle, msg, false);
        public void ShowErrorDialog(string title, string msg, UIStyle style = UIStyle.Red, bool showMask = false) => UIMessageForm.Ask(this, title, msg, false);
        public void ShowSuccessDialog(string msg, bool showMask = false) => UIMessageForm.Ask(this, UILocalize.SuccessTitle, msg, false);
        public void ShowInfoDialog(string msg, bool showMask = false) => UIMessageForm.Ask(this, UILocalize.InfoTitle, msg, false);
        public void ShowWarningDialog(string msg, bool showMask = false) => UIMessageForm.Ask(this, UILocalize.WarningTitle, msg, false);
        public bool ShowAskDialog(string msg, bool showMask = false) => UIMessageForm.Ask(this, UILocalize.AskTitle, msg, true);
        public bool ShowAskDialog(string title, string msg, bool showMask = false) => UIMessageForm.Ask(this, title, msg, true);

        public void ShowErrorTip(string text, int delay = 1000, bool floating = true) => UITipForm.Popup(this, text, delay, Color.FromArgb(230, 80, 80));
        public void ShowSuccessTip(string text, int delay = 1000, bool floating = true) => UITipForm.Popup(this, text, delay, Color.FromArgb(110, 190, 40));
        public void ShowInfoTip(string text, int delay = 1000, bool floating = true) => UITipForm.Popup(this, text, delay, Color.FromArgb(100, 100, 100));
        public void ShowWarningTip(string text, int delay = 1000, bool floating = true) => UITipForm.Popup(this, text, delay, Color.FromArgb(220, 155, 40));
        public void ShowSuccessNotifier(string text) => UITipForm.Popup(this, text, 2000, Color.FromArgb(110, 190, 40), true);

        public void ShowWaitForm(string desc) => UIWaitForm.Open(this, desc);
        public void SetWaitFormDescription(string desc) => UIWaitForm.Describe(this, desc);
        public void HideWaitForm() => UIWaitForm.Shut(this);
    }

    public class UIForm : UIBaseForm
    {
        public int TitleHeight { get; set; } = 35;
        public Color TitleColor { get; set; }
        public Color TitleForeColor { get; set; }
        public Font TitleFont { get; set; }
        public bool ShowTitle { get; set; } = true;
        public bool AllowShowTitle { get; set; } = true;
        /// <summary>
        /// ShowRadius, ShowRect and ShowDragStretch are only stored here, where Sunny.UI uses them
        /// for rounded corners, a drawn border and resizing by dragging the edges.
        /// </summary>
        public bool ShowRadius { get; set; } = true;
        public bool ShowRect { get; set; } = true;
        public bool ShowDragStretch { get; set; }
        public Color ControlBoxCloseFillHoverColor { get; set; }

        // A borderless top-level UIForm draws its own title bar (TitleHeight high) with its Text and a close box.
        bool OwnTitle => TopLevel && FormBorderStyle == FormBorderStyle.None && ShowTitle;
        Rectangle CloseBox => new Rectangle(Width - TitleHeight, 0, TitleHeight, TitleHeight);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!OwnTitle) return;
            using (var brush = new SolidBrush(TitleColor.IsEmpty ? Color.FromArgb(80, 160, 255) : TitleColor))
                e.Graphics.FillRectangle(brush, 0, 0, Width, TitleHeight);
            var fore = TitleForeColor.IsEmpty ? Color.White : TitleForeColor;
            TextRenderer.DrawText(e.Graphics, Text, TitleFont ?? Font, new Rectangle(10, 0, Width - TitleHeight - 10, TitleHeight), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (ControlBox) TextRenderer.DrawText(e.Graphics, "×", Font, CloseBox, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (OwnTitle && ControlBox && CloseBox.Contains(e.Location)) Close();
        }
    }

    // A page: a Form that Main hosts inside a TabPage (TopLevel = false).
    public class UIPage : UIBaseForm
    {
        public event EventHandler Initialize;
    }
}

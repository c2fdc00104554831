// Stand-in for Sunny.UI (not served by NuGet): message boxes, tips, notifiers and the wait form, as real forms of their own.
// A dialog is a modal form with a label "lblMessage" and buttons "btnOK" (and "btnCancel" when it asks); a tip is a
// small form whose Text is the message and that closes itself after its delay. Calls from other threads run on the UI thread.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public static class UIMessageBox
    {
        public static void Show(string text, bool showMask = true) => UIMessageForm.Ask(null, UILocalize.InfoTitle, text, false);
        public static void ShowError(string text, bool showMask = true, bool topMost = false) => UIMessageForm.Ask(null, UILocalize.ErrorTitle, text, false);
        public static bool ShowAsk(string text, bool showMask = true, bool topMost = false) => UIMessageForm.Ask(null, UILocalize.AskTitle, text, true);
    }

    public static class UIMessageTip
    {
        public static string LastText { get; internal set; }

        public static void ShowOk(string text, int delay = 1000) => UITipForm.Popup(null, text, delay, Color.FromArgb(110, 190, 40));
        public static void ShowError(string text, int delay = 1000) => UITipForm.Popup(null, text, delay, Color.FromArgb(230, 80, 80));
    }

    internal static class UIThread
    {
        // Runs f on the thread that owns the given control (or the first open form).
        internal static T Run<T>(Control c, Func<T> f)
        {
            if (c == null || !c.IsHandleCreated) c = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.IsHandleCreated);
            return c != null && c.InvokeRequired ? (T)c.Invoke(f) : f();
        }
    }

    internal class UIMessageForm : Form
    {
        UIMessageForm(string title, string message, bool ask)
        {
            Text = title;
            Font = new Font("微软雅黑", 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            var size = TextRenderer.MeasureText(message ?? "", Font, new Size(520, 0), TextFormatFlags.WordBreak);
            ClientSize = new Size(Math.Max(340, size.Width + 50), Math.Min(560, size.Height + 100));
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8) };
            var ok = new Button { Name = "btnOK", Text = "确定", Size = new Size(90, 32), DialogResult = DialogResult.OK };
            if (ask)
            {
                var cancel = new Button { Name = "btnCancel", Text = "取消", Size = new Size(90, 32), DialogResult = DialogResult.Cancel };
                bar.Controls.Add(cancel);
                CancelButton = cancel;
            }
            bar.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(new Label { Name = "lblMessage", Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(16, 8, 16, 0) });
            Controls.Add(bar);
        }

        internal static bool Ask(Control owner, string title, string message, bool ask) => UIThread.Run(owner, () =>
        {
            using (var f = new UIMessageForm(title, message, ask)) return f.ShowDialog() == DialogResult.OK;
        });
    }

    internal class UITipForm : Form
    {
        readonly Timer timer = new Timer();

        UITipForm(string text, int delay, Color color, bool corner)
        {
            Text = text;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = color;
            var label = new Label { Name = "lblMessage", Text = text, AutoSize = true, MaximumSize = new Size(600, 0), ForeColor = Color.White, Font = new Font("微软雅黑", 11F), Location = new Point(14, 10) };
            Controls.Add(label);
            ClientSize = label.PreferredSize + new Size(28, 20);
            var area = Screen.PrimaryScreen.WorkingArea;
            StartPosition = FormStartPosition.Manual;
            Location = corner ? new Point(area.Right - Width - 10, area.Bottom - Height - 10) : new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            timer.Interval = delay > 0 ? delay : 1000;
            timer.Tick += (s, e) => Dispose(); // Mono ignores Close while another form is the active modal one (the menu's pages)
            timer.Start();
        }

        protected override bool ShowWithoutActivation => true;

        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }

        internal static void Popup(Control owner, string text, int delay, Color color, bool corner = false)
        {
            UIMessageTip.LastText = text;
            // Not shown on a pool thread that has no open form to hand it to: no message loop there would ever close it.
            UIThread.Run(owner, () => { if (!System.Threading.Thread.CurrentThread.IsThreadPoolThread) new UITipForm(text, delay, color, corner).Show(); return 0; });
        }
    }

    internal class UIWaitForm : Form
    {
        static UIWaitForm current;
        readonly Label label = new Label { Name = "lblMessage", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        UIWaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("微软雅黑", 11F);
            ClientSize = new Size(380, 110);
            Controls.Add(label);
        }

        internal static void Open(Control owner, string desc) => UIThread.Run(owner, () =>
        {
            if (current == null || current.IsDisposed) { current = new UIWaitForm(); current.Show(); }
            current.Text = current.label.Text = desc;
            current.Refresh();
            return 0;
        });

        internal static void Describe(Control owner, string desc) => UIThread.Run(owner, () =>
        {
            if (current != null && !current.IsDisposed) { current.Text = current.label.Text = desc; current.Refresh(); }
            return 0;
        });

        internal static void Shut(Control owner) => UIThread.Run(owner, () =>
        {
            current?.Dispose(); // not Close: see UITipForm
            current = null;
            return 0;
        });
    }
}

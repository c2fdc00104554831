// Stand-in for Sunny.UI (not served by NuGet): UITabControl, UITabControlMenu, UIMenuStyle, UIContextMenuStrip.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIMenuStyle { Custom, Black, White }

    public class UITabControl : TabControl
    {
        /// <summary>
        /// MainPage, TipsFont and the colours are only stored; tabs are drawn as plain text,
        /// without Sunny.UI's close buttons and tip badges.
        /// </summary>
        public string MainPage { get; set; }
        public Font TipsFont { get; set; }
        public UIMenuStyle MenuStyle { get; set; }
        public Color TabBackColor { get; set; }
        public Color TabSelectedColor { get; set; }
        public Color TabUnSelectedForeColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e) { base.OnDrawItem(e); DrawTab(this, e); }

        // Owner-drawn tabs (DrawMode = OwnerDrawFixed in the Designer files) show their page's text.
        internal static void DrawTab(TabControl tabs, DrawItemEventArgs e)
        {
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, tabs.TabPages[e.Index].Text, tabs.Font, e.Bounds, tabs.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class UITabControlMenu : TabControl
    {
        public UIMenuStyle MenuStyle { get; set; }
        public Color TabUnSelectedForeColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e) { base.OnDrawItem(e); UITabControl.DrawTab(this, e); }
    }

    public class UIContextMenuStrip : ContextMenuStrip { }
}

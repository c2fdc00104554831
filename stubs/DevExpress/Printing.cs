// Stand-in for DevExpress XtraPrinting/XtraBars/Utils (not served by any registry): the printing system a
// report renders its pages into, the preview control that shows them, and the bar types the Designer files set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class Page
    {
        internal Page(string text) { Text = text; }
        public string Text { get; }
    }

    public class PageList : IEnumerable<Page>
    {
        private readonly List<Page> pages = new List<Page>();
        internal event EventHandler Changed;

        public int Count => pages.Count;

        public void AddRange(IEnumerable<Page> items)
        {
            pages.AddRange(items.ToList());
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void Set(IEnumerable<Page> items)
        {
            pages.Clear();
            AddRange(items);
        }

        public IEnumerator<Page> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public class XtraPageSettings
    {
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
    }

    public class PrintingSystem
    {
        public bool ShowMarginsWarning { get; set; } = true;
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
        public PageList Pages { get; } = new PageList();
    }
}

namespace DevExpress.XtraPrinting.Control
{
    // Preview: shows the text of the pages of its PrintingSystem.
    public class PrintControl : UserControl
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, BackColor = Color.White };
        private PrintingSystem printingSystem;
        private float zoom = 1f;

        public PrintControl() { Controls.Add(view); }

        public bool IsMetric { get; set; }
        /// <summary>
        /// Zoom here only rescales the text box font from the control's own font, whereas the
        /// DevExpress preview scales the rendered pages.
        /// </summary>
        public float Zoom { get { return zoom; } set { zoom = value; view.Font = new Font(Font.FontFamily, Font.Size * value); } }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null) printingSystem.Pages.Changed -= ShowPages;
                printingSystem = value;
                if (value != null) value.Pages.Changed += ShowPages;
                ShowPages(null, EventArgs.Empty);
            }
        }

        private void ShowPages(object sender, EventArgs e)
        {
            // Pages appear as their joined text in one text box, not drawn as page images the way
            // the DevExpress preview shows them.
            view.Text = printingSystem == null ? "" : string.Concat(printingSystem.Pages.Select(p => p.Text));
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintBarManager : Component, ISupportInitialize
    {
        public PrintBarManager(IContainer container) { container?.Add(this); }

        public List<DevExpress.XtraBars.BarDockControl> DockControls { get; } = new List<DevExpress.XtraBars.BarDockControl>();
        public System.Windows.Forms.Control Form { get; set; }
        public DevExpress.Utils.ImageCollectionStreamer ImageStream { get; set; }
        public int MaxItemId { get; set; }
        public object PreviewBar { get; set; }
        public DevExpress.XtraPrinting.Control.PrintControl PrintControl { get; set; }
        public DevExpress.Utils.DefaultBoolean TransparentEditorsMode { get; set; }

        /// <summary>
        /// BeginInit and EndInit do nothing, and no preview toolbar is ever built. The properties
        /// the Designer sets are only stored.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars
{
    public class BarDockControl : System.Windows.Forms.Control
    {
        public DevExpress.XtraPrinting.Preview.PrintBarManager Manager { get; set; }
    }

    public class ItemClickEventArgs : EventArgs { }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True }

    public class ImageCollectionStreamer { }
}

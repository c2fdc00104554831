// Stand-in for DevExpress XtraReports (not served by any registry): a report keeps its layout bytes and its
// bound DataTable; printing writes what would be printed to the folder "print" beside the program.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl
    {
        public bool Visible { get; set; } = true;
        public Font Font { get; set; }
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public class XRWatermark
    {
        public string Text { get; set; } = "";
    }

    public class XtraReport : XRControl
    {
        // Layout bytes as loaded; opaque unless they are XML, whose root attributes give the page and name.
        private byte[] layout = new byte[0];

        public object DataSource { get; set; }
        public string DisplayName { get; set; } = "";
        public int Width { get; set; } = 850;
        public int Height { get; set; } = 1100;
        public XRWatermark Watermark { get; } = new XRWatermark();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public PageList Pages => PrintingSystem.Pages;

        public void LoadLayout(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            SetLayout(ms.ToArray());
        }

        public void LoadLayout(string fileName) => SetLayout(File.ReadAllBytes(fileName));
        /// <summary>
        /// Here an XML layout file loads exactly like any other layout file. DevExpress, by
        /// contrast, keeps LoadLayout for its code-based layout files and LoadLayoutFromXml for XML
        /// ones.
        /// </summary>
        public void LoadLayoutFromXml(string fileName) => SetLayout(File.ReadAllBytes(fileName));

        public void SaveLayout(Stream stream)
        {
            XElement root = Root();
            if (root == null) { stream.Write(layout, 0, layout.Length); return; }
            // Saving writes back only the loaded XML with DisplayName updated. Changes to Width,
            // Height, margins or controls are not serialized, as DevExpress would serialize the
            // whole report. Non-XML layout bytes are written back untouched, so even a new
            // DisplayName is lost.
            root.SetAttributeValue("DisplayName", DisplayName);
            new XDocument(root).Save(stream);
        }

        public void SaveLayoutToXml(string fileName)
        {
            using (var fs = File.Create(fileName)) SaveLayout(fs);
        }

        public IEnumerable<T> AllControls<T>() where T : XRControl
        {
            var all = new List<XRControl>();
            for (int i = -1; i < all.Count; i++) all.AddRange((i < 0 ? this : all[i]).Controls);
            return all.OfType<T>();
        }

        // One page per row of the bound table, listing each field with its value.
        public void CreateDocument()
        {
            var pages = new List<Page>();
            // A DataSource that is not a DataTable gives zero pages here, while DevExpress also
            // binds lists and other data sources.
            if (DataSource is DataTable t)
                foreach (DataRow r in t.Rows)
                    pages.Add(new Page("page=" + (pages.Count + 1) + "\r\n" + string.Concat(t.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + r[c] + "\r\n"))));
            Pages.Set(pages);
        }

        /// <summary>
        /// Writes the plain UTF-8 text built by Document, not a PDF as DevExpress produces.
        /// </summary>
        public void ExportToPdf(string path) => File.WriteAllText(path, Document(), new UTF8Encoding(false));

        internal string Document(string head = "")
        {
            if (Pages.Count == 0) CreateDocument();
            return "report=" + DisplayName + "\r\n" + head + string.Concat(Pages.Select(p => p.Text));
        }

        private void SetLayout(byte[] bytes)
        {
            layout = bytes;
            XElement root = Root();
            if (root == null || bytes.Length == 0) return;
            DisplayName = (string)root.Attribute("DisplayName") ?? "";
            Width = (int?)root.Attribute("PageWidth") ?? Width;
            Height = (int?)root.Attribute("PageHeight") ?? Height;
            PrintingSystem.PageSettings.Landscape = (bool?)root.Attribute("Landscape") ?? false;
            int[] m = ((string)root.Attribute("Margins") ?? "").Split(',').Select(s => int.TryParse(s.Trim(), out int v) ? v : -1).ToArray();
            if (m.Length == 4 && m.All(v => v >= 0)) PrintingSystem.PageSettings.Margins = new Margins(m[0], m[1], m[2], m[3]);
        }

        private XElement Root()
        {
            if (layout.Length == 0)
                return new XElement("XtraReportsLayoutSerializer", new XAttribute("ControlType", "DevExpress.XtraReports.UI.XtraReport"), new XAttribute("Name", "XtraReport"));
            try { return XDocument.Load(new MemoryStream(layout)).Root; }
            catch (XmlException) { return null; }
        }
    }

    public class PrintToolPrinterSettings
    {
        public string PrinterName { get; set; } = "";
        public short Copies { get; set; } = 1;
    }

    public class ReportPrintTool
    {
        private static int jobs;
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report) { this.report = report; }

        public PrintToolPrinterSettings PrinterSettings { get; } = new PrintToolPrinterSettings();

        // One text file per job: print/<time>_<n>.txt with report=, printer=, copies=, then page=N and field=value lines.
        public void Print()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Interlocked.Increment(ref jobs).ToString("D4") + ".txt");
            File.WriteAllText(file, report.Document("printer=" + PrinterSettings.PrinterName + "\r\ncopies=" + PrinterSettings.Copies + "\r\n"), new UTF8Encoding(false));
        }

        /// <summary>
        /// This shows a small dialog of its own with printer name, copies and landscape only.
        /// Margins and paper size cannot be changed here, unlike the DevExpress page setup dialog.
        /// </summary>
        public void ShowPageSetup()
        {
            XtraPageSettings ps = report.PrintingSystem.PageSettings;
            using (var f = new Form { Text = "页面设置", FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(320, 140) })
            {
                var printer = new TextBox { Text = PrinterSettings.PrinterName, Bounds = new Rectangle(80, 12, 225, 24) };
                var copies = new NumericUpDown { Minimum = 1, Maximum = short.MaxValue, Value = Math.Max((short)1, PrinterSettings.Copies), Bounds = new Rectangle(80, 44, 80, 24) };
                var landscape = new CheckBox { Text = "横向", Checked = ps.Landscape, Bounds = new Rectangle(180, 44, 120, 24) };
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(140, 96, 80, 30) };
                var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(228, 96, 80, 30) };
                f.Controls.AddRange(new Control[] { new Label { Text = "打印机", Bounds = new Rectangle(12, 15, 64, 20) }, printer,
                    new Label { Text = "份数", Bounds = new Rectangle(12, 47, 64, 20) }, copies, landscape, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK) return;
                PrinterSettings.PrinterName = printer.Text;
                PrinterSettings.Copies = (short)copies.Value;
                ps.Landscape = landscape.Checked;
            }
        }
    }
}

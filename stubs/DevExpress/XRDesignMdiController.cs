// Stand-in for the DevExpress report designer (not served by any registry): OpenReport shows a plain window
// with the report's name and data fields, as an MDI child of Form when Form is an MDI container; the report
// is left unchanged.
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportState { Opened, Saved }

    public class XRDesignPanel
    {
        public ReportState ReportState { get; set; }
    }

    public class XRDesignMdiController : Component
    {
        public Form Form { get; set; }
        public XRDesignPanel ActiveDesignPanel { get; private set; }

        public void OpenReport(XtraReport report)
        {
            var panel = new XRDesignPanel();
            var fields = new ListBox { Dock = DockStyle.Fill };
            if (report.DataSource is DataTable t) foreach (DataColumn c in t.Columns) fields.Items.Add(c.ColumnName);
            var f = new Form { Text = report.DisplayName, Size = new Size(600, 400) };
            f.Controls.Add(fields);
            if (Form != null && Form.IsMdiContainer) f.MdiParent = Form;
            f.FormClosed += (s, e) => { if (ActiveDesignPanel == panel) ActiveDesignPanel = null; };
            ActiveDesignPanel = panel;
            f.Show();
        }
    }
}

/*
 * Renders a label preview. The constructor loads a DevExpress report layout from the stream, binds
 * the data table, builds the pages, and shows them in a PrintControl that fills the form.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.UI;
using Sunny.UI;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 标签预览：按模板布局和数据生成标签页并显示（可嵌入面板，TopLevel = false）
    /// </summary>
    public class bar_preview : UIForm
    {
        private XtraReport xtra = new XtraReport();
        private PrintControl printControl1 = new PrintControl { Name = "printControl1", Dock = DockStyle.Fill };

        public bar_preview(MemoryStream ms, DataTable dt)
        {
            Text = "标签预览";
            ClientSize = new Size(800, 600);
            xtra.LoadLayout(ms);
            xtra.DataSource = dt;
            // The document is built before the printing system is handed to the control, so the
            // control has pages to show.
            xtra.CreateDocument();
            printControl1.PrintingSystem = xtra.PrintingSystem;
            Controls.Add(printControl1);
        }

        /// <summary>
        /// Takes the same stream and table as the two-argument constructor and passes them on to
        /// it.
        /// </summary>
        public bar_preview(bool ischeck, MemoryStream ms, DataTable dt) : this(ms, dt)
        {
        }
    }
}

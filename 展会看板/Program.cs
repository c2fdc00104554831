/*
 * Starts the dashboard application on a window that embeds three page forms, each in its own tab.
 */
using 展会看板.pages;

namespace 展会看板
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }

    // The dashboard: one tab per page, each page shown inside its tab.
    public class MainForm : Form
    {
        public readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };

        public MainForm()
        {
            Text = "展会看板";
            ClientSize = new Size(1108, 752);
            foreach (Form page in new Form[] { new page2(), new page3(), new page6() })
            {
                // A top-level form cannot be added to another control's collection; this must be
                // false before tab.Controls.Add.
                page.TopLevel = false;
                page.FormBorderStyle = FormBorderStyle.None;
                page.Dock = DockStyle.Fill;
                var tab = new TabPage(page.Text);
                tab.Controls.Add(page);
                Tabs.TabPages.Add(tab);
                // Embedded forms stay hidden until shown, so each page is shown once it has been
                // added to its tab.
                page.Show();
            }
            Controls.Add(Tabs);
        }
    }
}

/*
 * Opens the exhibition dashboard without a database fixture and checks its tab titles, the third
 * tab's page6, and the second tab's grid data.
 */
using System.Linq;
using System.Windows.Forms;
using 展会看板;
using 展会看板.pages;
using Xunit;

namespace CYVEZO.Tests
{
    public class DashboardTests
    {
        [Fact]
        public void DashboardShowsItsPagesWithTheirData() => Ui.Run(() =>
        {
            var dashboard = new MainForm();
            dashboard.Show();
            Assert.Equal(new[] { "打印机", "生产数据", "生产数据" }, dashboard.Tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.IsType<page6>(dashboard.Tabs.TabPages[2].Controls[0]);
            dashboard.Tabs.SelectedIndex = 1;
            // Lets the newly selected tab load its grid before it is read.
            Application.DoEvents();
            var grid = (DataGridView)dashboard.Tabs.SelectedTab.Controls.Find("uiDataGridView1", true).Single();
            Assert.Equal(new object[] { "3", "A003", "已完成", "100%", "10", "10" }, grid.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("A200", grid.Rows[199].Cells["工单号"].Value);
            dashboard.Close();
        });
    }
}

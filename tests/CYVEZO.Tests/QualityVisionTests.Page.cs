/*
 * Checks that vision page UDI_CHECK_4 shows today's figures. T1 must equal the number of orders
 * created today, the grid must list SC-V4, and T3 must equal the number of today's labels whose
 * camera_flag is OK. Each figure is compared with the same SQL run here. The non-zero check on T3
 * confirms that the seeded OK label was counted. Double-clicking the order row opens
 * UDI_CHECK_4_DETAIL, whose 检测结果 column must read OK then NG for serials 0001 and 0002.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    public partial class QualityVisionTests
    {
        [Fact]
        public void VisionPageCountsTodaysJobsLabelsAndPassedLabels() => Ui.Run(() =>
        {
            LogIn();
            SeedOrder("SC-V4");
            db.Scalar(db.Company, "UPDATE udi_udi_sc_detail SET camera_flag = 'OK' WHERE udi_udi_sc_detail_code = 'SC-V4' AND udi_udi_sc_detail_21 = '0001';"
                + "UPDATE udi_udi_sc_detail SET camera_flag = 'NG' WHERE udi_udi_sc_detail_code = 'SC-V4' AND udi_udi_sc_detail_21 = '0002'");
            var page = new UDI_CHECK_4();
            page.Show();
            Application.DoEvents();
            var jobs = Convert.ToInt32(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_udi_sc WHERE create_time >= CURDATE()"));
            Assert.Equal(jobs.ToString(), Labels.Find<UITextBox>(page, "T1").Text);
            Assert.Contains(Labels.Find<UIDataGridView>(page, "udv").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["单号"].Value == "SC-V4");
            Assert.Equal(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_udi_sc_detail d JOIN udi_udi_sc s ON s.udi_udi_sc_code = d.udi_udi_sc_detail_code WHERE s.create_time >= CURDATE() AND d.camera_flag = 'OK'").ToString(), Labels.Find<UITextBox>(page, "T3").Text);
            Assert.NotEqual("0", Labels.Find<UITextBox>(page, "T3").Text);
            var grid = Labels.Find<UIDataGridView>(page, "udv");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["单号"].Value == "SC-V4").Cells[0];
            string[] verdicts = null;
            Dialogs.When<UDI_CHECK_4_DETAIL>(f => { verdicts = Labels.Find<UIDataGridView>(f, "udv").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["检测结果"].Value)).ToArray(); f.Close(); });
            // OnCellDoubleClick is protected, so it is raised through reflection with the selected
            // row's index.
            Labels.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, grid.CurrentCell.RowIndex));
            Assert.Equal(new[] { "OK", "NG" }, verdicts);
            page.Close();
        });
    }
}

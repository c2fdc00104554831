/*
 * Checks that the recall-setting form marks and unmarks production detail rows: each test seeds
 * two rows for one DI, drives the form's search, range selection and set buttons on the UI thread,
 * and reads the stored flags back after every set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>召回产品设置 (UDI_CALL_BACK, from UDI生成's 召回设置).</summary>
    public class CallBackTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;

        public CallBackTests(DbFixture db)
        {
            this.db = db;
            // Login shows a form, so it runs through Ui.Run on the UI thread.
            Ui.Run(() => Assert.True(Dialogs.LogIn("admin", "123456").IsLogin));
            // xUnit builds a new instance per test, so this delete and insert put both rows back
            // at flag 0 before every test.
            db.Scalar(db.Company, "DELETE FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_01 = '06970000000099';"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi, callback_flag) VALUES "
                + "('SC-C', '06970000000099', 'C1', '01', '010697000000009910C12101', 0), ('SC-C', '06970000000099', 'C1', '02', '010697000000009910C12102', 0)");
        }

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Ordered by udi_udi_sc_detail_21, so "0,1" reads as row 01 unflagged and row 02 flagged.
        /// </summary>
        string Flags() => Convert.ToString(db.Scalar(db.Company, "SELECT GROUP_CONCAT(callback_flag ORDER BY udi_udi_sc_detail_21) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_01 = '06970000000099'"));

        [Fact]
        public void TickedRowsAreMarkedRecalledAndUntickedOnesUnmarked() => Ui.Run(() =>
        {
            var form = new UDI_CALL_BACK();
            form.Show();
            Find<UIComboDataGridView>(form, "cdgvDI").Text = "06970000000099";
            Find<UISymbolButton>(form, "btnSearch").PerformClick();
            // Range 2 to 2 ticks only the second listed row, which btnSet then flags.
            Find<UITextBox>(form, "txtStartPos").Text = "2";
            Find<UITextBox>(form, "txtEndPos").Text = "2";
            Find<UISymbolButton>(form, "btnSelect").PerformClick();
            Find<UISymbolButton>(form, "btnSet").PerformClick();
            Assert.Equal("0,1", Flags());
            // A second btnSelect on the same range is expected to clear that tick, so btnSet
            // unflags the row again.
            Find<UISymbolButton>(form, "btnSelect").PerformClick();
            Find<UISymbolButton>(form, "btnSet").PerformClick();
            Assert.Equal("0,0", Flags());
            form.Close();
        });
    }
}

/*
 * Runs the reprint workflow on order SC-R. The steps are a request from the apply page, a review
 * through the review list and its detail form, and printing from the print page. Each request is a
 * UDI_REPRINT_MANAGE row whose status starts as 进行中 and becomes 已通过 or 未通过. The print page refuses
 * every row that is not 已通过. Dialogs.When handlers are registered before the action that opens
 * each modal form. Labels supplies the seeding, control lookup, reflection-raised events and the
 * list of print files.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using DevExpress.XtraPrinting.Control;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 重打印申请 (UDI_UDICDY_APPLY, 407), 重打印审核 (UDI_UDICDY_REVIEW, 414, opening UDI_UDICDY_REVIEW1) and printing
    // the approved requests (UDI_UDICDY_PRINT, 408).
    public class ReprintReviewTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        /// <summary>
        /// Seed inserts SC-R only when it is missing, and INSERT IGNORE keeps the 重打标签 template to
        /// one row.
        /// </summary>
        public ReprintReviewTests(DbFixture db) { this.db = db; Labels.Seed(db, "重打标签"); }

        string Scalar(string sql) => Convert.ToString(db.Scalar(db.Company, sql));

        /// <summary>
        /// Single throws when the apply id is missing or appears twice.
        /// </summary>
        static int Row(DataGridView grid, string applyId) => grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["申请单号"].Value) == applyId).Index;

        [Fact]
        public void RequestWithReasonIsSavedOncePerUdiAndTemplate() => Ui.Run(() =>
        {
            Labels.Seed(db, "申请标签");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var page = new UDI_UDICDY_APPLY();
            page.Show();
            Application.DoEvents();
            // One request chooses the template, types the UDI without its GS and presses Enter.
            // The page must restore the GS in the box and render the preview before the reason is
            // entered and submitted.
            Action apply = () =>
            {
                Labels.Pick(Labels.Find<UIComboDataGridView>(page, "cbModule"), "申请标签");
                var udi = Labels.Find<UITextBox>(page, "txtUDI");
                udi.Text = Labels.Udi1.Replace("\u001d", "");
                Labels.Raise(udi, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(Labels.Udi1, udi.Text);
                Assert.Contains("UDI码=0106970000000017112401051726010410B001#210001\r\n", Labels.Find<PrintControl>(page, "printControl1").Controls[0].Text);
                Labels.Find<UIRichTextBox>(page, "txtApply").Text = "标签破损";
                Labels.Find<UISymbolButton>(page, "btnApply").PerformClick();
            };
            apply();
            Assert.Equal("提交成功", UIMessageTip.LastText);
            Assert.Equal(Labels.Udi1 + "|标签破损|admin|进行中", Scalar("SELECT CONCAT(udi, '|', remark, '|', apply_user_id, '|', status) FROM UDI_REPRINT_MANAGE WHERE module = '申请标签'"));
            string refused = null;
            // A repeat of the same UDI and template is refused in a message box. Its text is
            // captured before OK closes it, and the table keeps one row.
            Dialogs.When<Form>(m => { refused = Labels.Find<Label>(m, "lblMessage").Text; Labels.Find<Button>(m, "btnOK").PerformClick(); }, m => m.GetType().Name == "UIMessageForm");
            apply();
            Assert.Equal("当前UDI已经申请过该模版打印", refused);
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM UDI_REPRINT_MANAGE WHERE module = '申请标签'"));
            page.Close();
        });

        [Fact]
        public void ReviewApprovesOrRejectsAndOnlyTheApprovedOnePrints() => Ui.Run(() =>
        {
            // Sets up two pending requests, for serials 0001 and 0002.
            db.Scalar(db.Company, "INSERT INTO UDI_REPRINT_MANAGE (apply_id, udi, module, remark, apply_user_id, apply_time, status) VALUES "
                + "('R1', CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210001'), '重打标签', '标签破损', 'admin', NOW(), '进行中'),"
                + "('R2', CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210002'), '重打标签', '标签模糊', 'admin', NOW(), '进行中')");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var before = Labels.Printed();
            Func<UDI_UDICDY_PRINT> print = () => { var p = new UDI_UDICDY_PRINT(); p.Show(); Application.DoEvents(); return p; };
            var printPage = print();
            var grid = Labels.Find<UIDataGridView>(printPage, "udv1");
            // R1 has not been reviewed yet, so printing it must give the refusal tip and write no
            // file.
            grid.SelectedIndex = Row(grid, "R1");
            Labels.Find<UISymbolButton>(printPage, "btnPrint").PerformClick();
            Assert.Equal("没有审核通过", UIMessageTip.LastText);
            Assert.Empty(Labels.PrintedSince(before));
            printPage.Close();

            var review = new UDI_UDICDY_REVIEW();
            review.Show();
            Application.DoEvents();
            grid = Labels.Find<UIDataGridView>(review, "udv1");
            Dialogs.When<UDI_UDICDY_REVIEW1>(f =>
            {
                Assert.Equal(Labels.Udi1, Labels.Find<UITextBox>(f, "txtUDI").Text);
                Labels.Find<UISymbolButton>(f, "btnPass").PerformClick();
            });
            Labels.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, Row(grid, "R1")));
            string warned = null;
            // The first decline, with no conclusion, raises the warning box. After txtReview is
            // filled, the second decline saves 未通过 with 信息不符 as last_comment.
            Dialogs.When<UDI_UDICDY_REVIEW1>(f =>
            {
                Dialogs.When<Form>(m => { warned = Labels.Find<Label>(m, "lblMessage").Text; Labels.Find<Button>(m, "btnOK").PerformClick(); }, m => m.GetType().Name == "UIMessageForm");
                Labels.Find<UISymbolButton>(f, "btnDecline").PerformClick();
                Labels.Find<UITextBox>(f, "txtReview").Text = "信息不符";
                Labels.Find<UISymbolButton>(f, "btnDecline").PerformClick();
            });
            Labels.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, Row(grid, "R2")));
            Assert.Equal("必须填写审核结论", warned);
            Assert.Equal("已通过", grid.Rows[Row(grid, "R1")].Cells["状态"].Value);
            Assert.Equal("R1|已通过|admin|;R2|未通过|admin|信息不符", Scalar("SELECT GROUP_CONCAT(CONCAT(apply_id, '|', status, '|', last_review_user_id, '|', IFNULL(last_comment, '')) ORDER BY apply_id SEPARATOR ';') FROM UDI_REPRINT_MANAGE WHERE apply_id LIKE 'R%'"));
            review.Close();

            // A fresh print page reads the new statuses. R2, rejected, prints nothing, while R1
            // prints one single-page job for serial 0001.
            printPage = print();
            grid = Labels.Find<UIDataGridView>(printPage, "udv1");
            grid.SelectedIndex = Row(grid, "R2");
            Labels.Find<UISymbolButton>(printPage, "btnPrint").PerformClick();
            Assert.Empty(Labels.PrintedSince(before));
            grid.SelectedIndex = Row(grid, "R1");
            Labels.Find<UISymbolButton>(printPage, "btnPrint").PerformClick();
            var printed = Labels.PrintedSince(before);
            Assert.Single(printed);
            Assert.StartsWith("report=重打标签\r\n", printed[0]);
            Assert.Contains("UDI码=0106970000000017112401051726010410B001#210001\r\n", printed[0]);
            Assert.DoesNotContain("page=2", printed[0]);
            printPage.Close();
        });
    }
}

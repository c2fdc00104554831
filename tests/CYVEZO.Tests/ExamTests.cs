/*
 * Covers two sections of the 授权管理 form: building questions and an exam paper from them, and
 * downloading an uploaded document. Every dialog opens modally from a button click. Each test
 * therefore registers a Dialogs.When handler before the click that opens a dialog, and handlers
 * for nested dialogs are registered inside the outer handler before its own click.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>授权管理 (constructed directly, i.e. behind its key check): exam questions and papers, document download.</summary>
    public class ExamTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;
        public ExamTests(DbFixture db) { this.db = db; }

        CertificateForm Open()
        {
            // Runs on every Open; INSERT IGNORE keeps the grant rows from failing when already
            // present.
            db.Scalar(db.Auth, "INSERT IGNORE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) VALUES ('用户权限', '授权管理', 'admin', '试题维护', 'Y'), ('用户权限', '授权管理', 'admin', '资料上传', 'Y')");
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            var form = new CertificateForm();
            form.Show();
            return form;
        }

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Depth-first list of every nested control, used where controls are matched by text or
        /// type rather than by name.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void BuildAnExamPaperFromQuestions() => Ui.Run(() =>
        {
            var form = Open();
            foreach (var (question, score) in new[] { ("UDI由哪两部分组成？", "5"), ("DI是否随批次变化？", "3"), ("PI包含哪些信息？", "2") })
            {
                Dialogs.When<KS_CreateST>(f =>
                {
                    // The three text boxes are taken in the form's control order: type, question
                    // and score.
                    var boxes = f.Controls.OfType<UITextBox>().ToArray();
                    boxes[0].Text = "问答";
                    boxes[1].Text = question;
                    boxes[2].Text = score;
                    Dialogs.Button(f, "保存").PerformClick();
                });
                Find<UIButton>(form, "uiSymbolButton7").PerformClick();
            }
            Assert.Equal(3, Find<UIDataGridView>(form, "uiDataGridView_st").Rows.Count);

            string[] shown = null;
            Dialogs.When<KS_CreateSJ>(f =>
            {
                f.Controls.OfType<UITextBox>().Single().Text = "UDI基础";
                Dialogs.When<KS_SelectST>(s =>
                {
                    var rows = s.Controls.OfType<UIDataGridView>().Single().Rows;
                    // Ticks the first and third questions, worth 5 and 2.
                    rows[0].Cells["选择"].Value = true;
                    rows[2].Cells["选择"].Value = true;
                    Dialogs.Button(s, "确定").PerformClick();
                });
                Dialogs.Button(f, "选择题目").PerformClick();
                // Read before saving, to check the paper lists exactly the chosen questions in
                // order.
                shown = f.Controls.OfType<UIDataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["问题"].Value).ToArray();
                Dialogs.Button(f, "保存").PerformClick();
            });
            Find<UIButton>(form, "uiSymbolButton8").PerformClick();

            Assert.Equal(new[] { "UDI由哪两部分组成？", "PI包含哪些信息？" }, shown);
            var paper = Find<UIDataGridView>(form, "uiDataGridView_sj").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("UDI基础", paper.Cells["试卷名称"].Value);
            // The total is the sum of the chosen questions' scores: 5 + 2 = 7.
            Assert.Equal(7, paper.Cells["试卷总分"].Value);
            // Questions are stored by id; 1 and 3 assume the three questions were the first rows
            // written to this database.
            Assert.Equal("[{\"id\":1},{\"id\":3}]", db.Scalar(db.Auth, "SELECT udi_sj_sts FROM udi_sj"));
            form.Close();
        });

        [Fact]
        public void DownloadADocumentToAFile() => Ui.Run(() =>
        {
            var source = Path.Combine(Path.GetTempPath(), "udi_file_source.pdf");
            File.WriteAllText(source, "%PDF-1.4 医疗器械唯一标识系统规则");
            // The row's URL is the local source path.
            db.Scalar(db.Auth, "INSERT INTO udi_file (udi_file_name, udi_file_originalname, udi_file_url) VALUES ('DI法规', '规则.pdf', '" + source + "')");
            var form = Open();
            var grid = Find<UIDataGridView>(form, "uiDataGridView_wj");
            string Download(string target)
            {
                // Deleted first so the failure case can check that no file was written.
                File.Delete(target);
                string message = null;
                Dialogs.When<Form>(f =>
                {
                    // The save dialog proposes the original file name; that box is given the full
                    // target path and Save is pressed.
                    All(f).OfType<ComboBox>().Single(c => c.Text == "规则.pdf").Text = target;
                    All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                }, f => f.Text == "下载文件");
                Dialogs.When<Form>(f =>
                {
                    message = Find<Label>(f, "lblMessage").Text;
                    Find<Button>(f, "btnOK").PerformClick();
                }, f => f.GetType().Name == "UIMessageForm");
                // Both handlers are registered before the row is selected and download clicked,
                // because the save dialog and the message box open modally from that click.
                grid.SelectedIndex = 0;
                Find<UIButton>(form, "uiButton7").PerformClick();
                return message;
            }

            var saved = Path.Combine(Path.GetTempPath(), "下载的规则.pdf");
            Assert.Equal("下载成功", Download(saved));
            Assert.Equal(File.ReadAllText(source), File.ReadAllText(saved));

            // With the source gone the download must report failure and leave no file behind.
            File.Delete(source);
            Assert.Equal("下载失败", Download(saved));
            Assert.False(File.Exists(saved));
            form.Close();
        });
    }
}

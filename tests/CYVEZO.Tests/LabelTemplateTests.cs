/*
 * Covers the template designer, the template review page and the label preview. The designer test
 * uses the tool strip to create, save, reopen, preview and import templates, then checks dtemplate
 * and the log. The review test seeds a pending template and a production order, approves the
 * template behind a password prompt, and previews it with the order's first code. The preview test
 * feeds bar_preview a layout and a two-row table. Dialogs raised by a click are answered by
 * handlers registered with Dialogs.When before that click.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Pages;
using DevExpress.XtraPrinting.Control;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    // 模版设计 (bar_template, 402), 打印模板审核 (UDI_PRINT_REVIEW, 403) and the label preview bar_preview.
    public class LabelTemplateTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// The smallest layout the tests use. {0} becomes the DisplayName through string.Format.
        /// </summary>
        const string Layout = "<XtraReportsLayoutSerializer ControlType=\"DevExpress.XtraReports.UI.XtraReport\" Name=\"r\" DisplayName=\"{0}\" />";
        readonly DbFixture db;

        public LabelTemplateTests(DbFixture db)
        {
            this.db = db;
            // Every test runs as admin; the review test expects admin to be recorded as the
            // reviewer.
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
        }

        string Scalar(string sql) => Convert.ToString(db.Scalar(db.Company, sql));

        /// <summary>
        /// Single throws when no control, or more than one, has the name, so a renamed or
        /// duplicated control fails here.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Calls the protected OnCellDoubleClick through reflection, so the grid raises
        /// CellDoubleClick as a user's double-click would. The column is always 0.
        /// </summary>
        static void DoubleClick(DataGridView grid, int row) =>
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });

        static void Pick(UIComboDataGridView box, string column, string value)
        {
            var grid = box.DataGridView;
            // Single requires exactly one row whose cell in column equals value.
            int i = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == value).Index;
            grid.SelectedIndex = i;
            DoubleClick(grid, i);
        }

        [Fact]
        public void DesignSavesNewTemplateAndReopensIt() => Ui.Run(() =>
        {
            var form = new bar_template();
            form.Show();
            Application.DoEvents();
            Func<string, ToolStripItem> button = text => form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text);
            // Before any click, ysdtemplateinfo holds exactly one template of type PI.
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM ysdtemplateinfo WHERE TmpFL = 'PI'"));

            button("新建模板").PerformClick();
            // 新建模板 opens exactly one designer as an MDI child; its name is then entered in a
            // UIEditForm.
            Assert.Single(form.MdiChildren);
            Dialogs.When<UIEditForm>(f => { Find<TextBox>(f, "NAME").Text = "小盒标签"; Find<Button>(f, "btnOK").PerformClick(); });
            button("保存").PerformClick();
            // The second save must update, not insert. One dtemplate row stays in 待审核, and the log
            // holds one 新建 entry then one 更新 entry, ordered by seq.
            button("保存").PerformClick();
            Assert.Equal("1|待审核", Scalar("SELECT CONCAT(COUNT(*), '|', MAX(shstus)) FROM dtemplate WHERE DName = '小盒标签'"));
            Assert.Equal("新建模版。模板名小盒标签,更新模版。模板名小盒标签", Scalar("SELECT GROUP_CONCAT(detail ORDER BY seq) FROM udi_log WHERE page_name = 'bar_template'"));

            form.MdiChildren[0].Close();
            // 打开模板 shows a chooser. Double-clicking the 小盒标签 row opens that template in a new
            // designer.
            Dialogs.When<dtemplatechoose>(f =>
            {
                var grid = Find<UIDataGridView>(f, "uiDataGridView1");
                DoubleClick(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "小盒标签").Index);
            });
            button("打开模板").PerformClick();
            var designer = form.MdiChildren.Single();
            Assert.Equal("小盒标签", designer.Text);
            // The designer's field list starts with UDI码.
            Assert.Equal("UDI码", designer.Controls.OfType<ListBox>().Single().Items[0]);
            string chosen = null;
            // 预览 opens the review form with the open template already chosen in D1. The handler
            // closes it after reading.
            Dialogs.When<UDI_PRINT_REVIEWFORM>(f => { chosen = Find<UIComboDataGridView>(f, "D1").Text; f.Close(); });
            button("预览").PerformClick();
            Assert.Equal("小盒标签", chosen);

            // A layout imported after an opened template is saved as a new template.
            designer.Close();
            string file = Path.Combine(Path.GetTempPath(), "导入标签.repx");
            File.WriteAllText(file, string.Format(Layout, "导入"));
            // Dialogs.ChooseFile supplies the file the 导入 button's file dialog returns.
            Dialogs.ChooseFile(file);
            button("导入").PerformClick();
            Dialogs.When<UIEditForm>(f => { Find<TextBox>(f, "NAME").Text = "导入标签"; Find<Button>(f, "btnOK").PerformClick(); });
            button("保存").PerformClick();
            // Both counts must be 1. The import made its own 导入标签 row, and 小盒标签 still holds its
            // own layout, not the imported one.
            Assert.Equal("1|1", Scalar("SELECT CONCAT(SUM(DName = '导入标签'), '|', SUM(DName = '小盒标签' AND data LIKE '%DisplayName=\"小盒标签\"%')) FROM dtemplate"));
            form.Close();
        });

        [Fact]
        public void ReviewApprovesTemplateAndPreviewsItWithBatchData() => Ui.Run(() =>
        {
            // Quotes in the layout are backslash-escaped to fit inside the SQL string literal. The
            // detail row for serial 0002 is inserted before the one for 0001.
            db.Scalar(db.Company, "INSERT INTO dtemplate (id, data, DName, createTime, updateTime, shstus) VALUES ('t-1', '" + string.Format(Layout, "中盒标签").Replace("\"", "\\\"") + "', '中盒标签', NOW(), NOW(), '待审核');"
                + "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_11, udi_udi_sc_17, udi_udi_sc_10, udi_udi_sc_count, udi_udi_sc_CPMCTYMC, udi_udi_sc_GGXH, udi_udi_sc_sh_stus) VALUES ('SC001', '06970000000017', '2024-01-05', '2026-01-04', 'B001', 2, '注射器', 'A型', '已审核');"
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_11, udi_udi_sc_detail_17, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES "
                + "('SC001', '06970000000017', '2024-01-05', '2026-01-04', 'B001', '0002', CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210002')),"
                + "('SC001', '06970000000017', '2024-01-05', '2026-01-04', 'B001', '0001', CONCAT('0106970000000017112401051726010410B001', CHAR(29), '210001'))");
            var page = new UDI_PRINT_REVIEW();
            page.Show();
            Application.DoEvents();
            Pick(Find<UIComboDataGridView>(page, "D1"), "名称", "中盒标签");
            Pick(Find<UIComboDataGridView>(page, "D2"), "生成单号", "SC001");
            // T1 shows serial 0001's code even though its row was inserted second.
            Assert.Equal("0106970000000017112401051726010410B001\u001d210001", Find<UITextBox>(page, "T1").Text);

            // Approval asks for a password in a UIEditForm before it changes the template's
            // status.
            Dialogs.When<UIEditForm>(f => { Find<TextBox>(f, "udi_cer_company_pwd_sp").Text = "123456"; Find<Button>(f, "btnOK").PerformClick(); });
            string said = null;
            Dialogs.When<Form>(f => { said = Find<Label>(f, "lblMessage").Text; Find<Button>(f, "btnOK").PerformClick(); }, f => f.GetType().Name == "UIMessageForm");
            Find<UIButton>(page, "B2").PerformClick();
            Assert.Equal("审核成功", said);
            Assert.Equal("已审核|admin", Scalar("SELECT CONCAT(shstus, '|', shuser) FROM dtemplate WHERE id = 't-1'"));

            // B1 previews the chosen template with the order's data. The PrintControl's first
            // child holds the rendered page text.
            Find<UIButton>(page, "B1").PerformClick();
            string shown = Find<PrintControl>(page, "PT1").Controls[0].Text;
            Assert.Contains("page=1\r\n", shown);
            // Only one page, although the order holds two codes.
            Assert.DoesNotContain("page=2", shown);
            // Batch and serial print as (10)B001 and (21)0001.
            Assert.Contains("生产批次=(10)B001\r\n", shown);
            Assert.Contains("序列号=(21)0001\r\n", shown);
            page.Close();
        });

        [Fact]
        public void PreviewShowsOneLabelPerRowEmbedded() => Ui.Run(() =>
        {
            var data = new DataTable();
            data.Columns.Add("UDI码");
            data.Columns.Add("生产批次");
            data.Rows.Add("(01)06970000000017(21)0001", "(10)B001");
            data.Rows.Add("(01)06970000000017(21)0002", "(10)B001");
            var host = new Form();
            // The layout is passed as a stream. TopLevel false lets the preview sit inside host as
            // a child control.
            var preview = new bar_preview(new MemoryStream(Encoding.UTF8.GetBytes(string.Format(Layout, "小盒标签"))), data) { TopLevel = false, Dock = DockStyle.Fill, Parent = host };
            host.Show();
            preview.Show();
            // One page per table row; each page lists that row's columns in column order.
            Assert.Equal("page=1\r\nUDI码=(01)06970000000017(21)0001\r\n生产批次=(10)B001\r\npage=2\r\nUDI码=(01)06970000000017(21)0002\r\n生产批次=(10)B001\r\n",
                preview.Controls.OfType<PrintControl>().Single().Controls[0].Text);
            host.Close();
        });
    }
}

/*
 * Abstract base for small settings dialogs: a read-only grid whose columns come from (caption,
 * bound property) pairs, and 新增/删除 buttons that call the subclass's Add and Delete. Add
 * implementations reload the grid themselves. After Delete, the button handler reloads it through
 * RefreshForm.
 */
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace CYVEZO.Forms
{
    /// <summary>
    /// One grid under 新增/删除, shared by the DI settings dialogs (DI_BIND_MODULE, DI_LEVEL_SET, DI_Number):
    /// 删除 asks first and removes the selected row.
    /// </summary>
    public abstract class DI_ListDialog : UIForm
    {
        protected UIDataGridView uiDataGridView1 = new UIDataGridView { Name = "uiDataGridView1", Dock = DockStyle.Fill, ReadOnly = true };
        private FlowLayoutPanel uiPanel1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };

        protected DI_ListDialog(string title, params (string Text, string Field)[] columns)
        {
            Text = title;
            ClientSize = new Size(600, 400);
            foreach (var c in columns) uiDataGridView1.AddColumn(c.Text, c.Field);
            uiDataGridView1.Init();
            UISymbolButton btnAdd = new UISymbolButton { Name = "btnAdd", Text = "新增", Symbol = 61543 };
            UISymbolButton btnDelete = new UISymbolButton { Name = "btnDelete", Text = "删除", Symbol = 61544 };
            btnAdd.Click += (s, e) => Add();
            btnDelete.Click += (s, e) =>
            {
                // Nothing happens when no row is selected or the user declines the question.
                if (uiDataGridView1.SelectedIndex < 0 || !ShowAskDialog("确认删除？")) return;
                Delete(uiDataGridView1.SelectedRows[0].DataBoundItem);
                RefreshForm();
            };
            uiPanel1.Controls.AddRange(new Control[] { btnAdd, btnDelete });
            // The panel is added last, so it docks first and takes the top 40 pixels; the grid
            // fills what remains.
            Controls.Add(uiDataGridView1);
            Controls.Add(uiPanel1);
            // This is called from the base constructor. Subclass field initializers have already
            // run, so a field such as DI_Number's db is usable here. Anything set in a subclass
            // constructor body is not yet set.
            RefreshForm();
        }

        protected abstract void RefreshForm();

        protected abstract void Add();

        protected abstract void Delete(object row);
    }
}

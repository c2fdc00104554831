// Stand-in for Sunny.UI (not served by NuGet): UIDataGridView (columns named by their header text, full-row selection,
// SelectedIndex) and UIComboDataGridView (a drop-down holding a UIDataGridView, with a filter box; picking a row by
// double click or Enter raises ValueChanged with that DataGridViewRow).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIDataGridView : DataGridView
    {
        public delegate void OnSelectIndexChange(object sender, int index);
        public event OnSelectIndexChange SelectIndexChange;

        public UIDataGridView()
        {
            Font = new Font("微软雅黑", 12F);
            BackgroundColor = Color.White;
        }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarRectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public bool ScrollBarStyleInherited { get; set; }
        public Color StripeEvenColor { get; set; }
        public Color StripeOddColor { get; set; }

        public void Init()
        {
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            // Columns fill the grid by their FillWeight. Mono refills on a layout, a resize or a column added, not on this
            // setting nor on a column hidden later: lay out now and once more after the caller's setup (e.g. its Load).
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)PerformLayout);
            PerformLayout();
        }

        public DataGridViewColumn AddColumn(string headerText, string dataPropertyName, int fillWeight = 100,
            DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleCenter, bool readOnly = true, bool visible = true) =>
            Add(new DataGridViewTextBoxColumn(), headerText, dataPropertyName, fillWeight, readOnly, visible, alignment);

        public DataGridViewColumn AddCheckBoxColumn(string headerText, string dataPropertyName, int fillWeight = 100, bool readOnly = false) =>
            Add(new DataGridViewCheckBoxColumn(), headerText, dataPropertyName, fillWeight, readOnly, true, DataGridViewContentAlignment.MiddleCenter);

        DataGridViewColumn Add(DataGridViewColumn c, string headerText, string dataPropertyName, int fillWeight, bool readOnly, bool visible, DataGridViewContentAlignment alignment)
        {
            c.Name = c.HeaderText = headerText;
            c.DataPropertyName = dataPropertyName;
            c.FillWeight = fillWeight;
            c.ReadOnly = readOnly;
            c.Visible = visible;
            c.DefaultCellStyle.Alignment = alignment;
            Columns.Add(c);
            return c;
        }

        public int AddRow(params object[] values) => Rows.Add(values);

        public int SelectedIndex
        {
            get => SelectedRows.Count > 0 ? SelectedRows[0].Index : -1;
            set
            {
                ClearSelection();
                if (value < 0 || value >= Rows.Count) return;
                var cell = Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) try { CurrentCell = cell; } catch (InvalidOperationException) { }
                Rows[value].Selected = true;
                SelectIndexChange?.Invoke(this, value);
            }
        }

        // Mono draws no cell text taller than its row (Windows clips it): rows grow to fit their cells' text when they are added, bound,
        // changed or resized (Mono's own AutoSizeRowsMode leaves them shorter than the text it draws).
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e) { base.OnRowsAdded(e); Fit(e.RowIndex, e.RowCount); }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) { base.OnCellValueChanged(e); if (e.RowIndex >= 0) Fit(e.RowIndex, 1, e.ColumnIndex); }
        protected override void OnRowHeightChanged(DataGridViewRowEventArgs e)
        {
            base.OnRowHeightChanged(e);
            if (AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None && e.Row.Index >= 0) Fit(e.Row.Index, 1);
        }

        // Mono's CurrencyManager of a plain list (which tells no changes) keeps its position when the list shrinks, and binding it again
        // moved the grid to that row (ArgumentOutOfRangeException): Refresh puts the position back on a row the list has.
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            if (DataSource != null && BindingContext[DataSource, DataMember] is CurrencyManager cm && cm.Position >= cm.Count) cm.Refresh();
            base.OnDataBindingComplete(e); Fit(0, Rows.Count);
        }

        // column: only that cell changed, the row's others fit already (a page numbering its rows after binding measured every cell again).
        // Rows by index (Skip walked all rows before them); bound values straight from the list (Mono's cell.Value looks the
        // CurrencyManager up several times a cell).
        void Fit(int first, int count, int column = -1)
        {
            var cm = DataSource == null ? null : BindingContext?[DataSource, DataMember] as CurrencyManager;
            var props = cm?.GetItemProperties();
            for (int i = first; i < Math.Min(first + count, Rows.Count); i++)
            {
                var row = Rows[i];
                object item = cm != null && i < cm.Count ? cm.List[i] : null;
                int h = row.Cells.Cast<DataGridViewCell>().Where(c => c.Visible && (column < 0 || c.ColumnIndex == column))
                    .Select(c => TextHeight(c, item == null ? null : props.Find(c.OwningColumn.DataPropertyName ?? "", false), item) + 4).DefaultIfEmpty(0).Max();
                if (row.Height < h) row.Height = h;
            }
        }

        // A line is measured where it may be taller than the font (a control character such as a UDI's GS takes a taller fallback glyph)
        // and where the grid sizes its rows to their text, wrapped cells with all their lines. Unsized, only a string value can hold a
        // control character, and it shows as itself (Mono formats a value slowly).
        int TextHeight(DataGridViewCell c, PropertyDescriptor bound, object item)
        {
            var style = c.InheritedStyle;
            bool sized = AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None;
            string text = sized ? Convert.ToString(c.FormattedValue) : (bound != null ? bound.GetValue(item) : c.Value) as string ?? "";
            if (!sized && !text.Any(char.IsControl)) return style.Font.Height;
            return Math.Max(style.Font.Height, TextRenderer.MeasureText(text, style.Font, new Size(c.OwningColumn.Width, 0),
                sized && style.WrapMode == DataGridViewTriState.True ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine).Height);
        }

        // Mono raises CellMouseDown and CellClick before it selects the clicked row (Windows selects it first): pages read
        // SelectedRows[0] in CellClick. A left click selects the row here; ctrl/shift clicks of a MultiSelect grid are left to Mono.
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && SelectionMode == DataGridViewSelectionMode.FullRowSelect
                && !(MultiSelect && (ModifierKeys & (Keys.Control | Keys.Shift)) != 0))
            {
                ClearSelection();
                Rows[e.RowIndex].Selected = true;
            }
            base.OnCellMouseDown(e);
        }

        // Mono's own ctrl/shift selection, after CellClick, ignores MultiSelect (ctrl toggled the row off, shift selected a run):
        // a single-select grid selects just the clicked row again.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && SelectionMode == DataGridViewSelectionMode.FullRowSelect
                && !MultiSelect && (ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
            {
                ClearSelection();
                Rows[hit.RowIndex].Selected = true;
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0) SelectIndexChange?.Invoke(this, e.RowIndex);
        }
    }

    // The borderless drop-down window of the Sunny drop controls; it hides when it loses focus.
    internal class UIDropForm : Form
    {
        internal UIDropForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            Deactivate += (s, e) => Hide();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Hide(); };
        }

        internal void DropAt(Control anchor, Size size)
        {
            if (Visible) { Hide(); return; }
            Owner = anchor.TopLevelControl as Form;
            Size = size;
            Location = anchor.PointToScreen(new Point(0, anchor.Height));
            Show();
        }
    }

    public class UIComboDataGridView : UIDropControl
    {
        public delegate void OnValueChanged(object sender, object value);
        public event OnValueChanged ValueChanged;
        public event UIDataGridView.OnSelectIndexChange SelectIndexChange;

        readonly UIDropForm drop = new UIDropForm();
        readonly TextBox filter = new TextBox { Name = "edtFilter", Dock = DockStyle.Top };

        public UIComboDataGridView()
        {
            DataGridView.Init();
            drop.Controls.Add(DataGridView);
            drop.Controls.Add(filter);
            DataGridView.SelectIndexChange += (s, i) => SelectIndexChange?.Invoke(this, i);
            DataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            DataGridView.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Pick(); } };
            filter.TextChanged += (s, e) => Filter();
        }

        public UIDataGridView DataGridView { get; } = new UIDataGridView { Name = "dataGridView", Dock = DockStyle.Fill };
        public bool ShowFilter { get; set; }
        public string FilterColumnName { get; set; }
        public int DropDownWidth { get; set; }
        public int DropDownHeight { get; set; }
        public Size ItemSize { get; set; } = new Size(320, 240);

        protected override void DropDown()
        {
            filter.Visible = ShowFilter;
            drop.DropAt(this, new Size(DropDownWidth > 0 ? DropDownWidth : Math.Max(Width, ItemSize.Width), DropDownHeight > 0 ? DropDownHeight : ItemSize.Height));
            (ShowFilter ? (Control)filter : DataGridView).Focus();
        }

        void Pick()
        {
            var row = DataGridView.SelectedRows.Count > 0 ? DataGridView.SelectedRows[0] : DataGridView.CurrentRow;
            drop.Hide();
            if (row != null) ValueChanged?.Invoke(this, row);
        }

        // A DataTable (or DataView) is filtered through its view; other lists by hiding rows (the current row moves to a match first).
        void Filter()
        {
            var text = filter.Text.Trim();
            var grid = DataGridView;
            var view = grid.DataSource as DataView ?? (grid.DataSource as DataTable)?.DefaultView;
            var col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == FilterColumnName || c.Name == FilterColumnName);
            if (view != null)
            {
                var name = view.Table.Columns.Contains(FilterColumnName ?? "") ? FilterColumnName : col?.DataPropertyName;
                var names = view.Table.Columns.Contains(name ?? "") ? new[] { name } : view.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                var like = string.Concat(text.Select(ch => ch == '\'' ? "''" : "*%[]".IndexOf(ch) >= 0 ? "[" + ch + "]" : ch.ToString()));
                view.RowFilter = text == "" ? "" : string.Join(" OR ", names.Select(n => $"Convert([{n}], 'System.String') LIKE '%{like}%'"));
                return;
            }
            Func<DataGridViewRow, bool> match = row => text == "" || (col != null ? new[] { row.Cells[col.Index].Value }
                : !string.IsNullOrEmpty(FilterColumnName) && row.DataBoundItem != null ? new[] { TypeDescriptor.GetProperties(row.DataBoundItem).Find(FilterColumnName, true)?.GetValue(row.DataBoundItem) }
                : row.Cells.Cast<DataGridViewCell>().Select(c => c.Value)).Any(v => Convert.ToString(v).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
            var cm = grid.DataSource == null ? null : grid.BindingContext?[grid.DataSource, grid.DataMember] as CurrencyManager;
            var first = rows.FirstOrDefault(match);
            grid.CurrentCell = null;
            if (cm != null && first != null) cm.Position = first.Index;
            foreach (var row in rows) row.Visible = match(row) || (cm != null && row.Index == cm.Position);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) drop.Dispose();
            base.Dispose(disposing);
        }
    }
}

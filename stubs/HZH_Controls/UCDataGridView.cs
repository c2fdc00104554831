// Stand-in for HZH_Controls (not served by any registry): UCDataGridView, a list/tree grid bound through
// DataGridViewColumnEntity columns, shown with a WinForms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class DataGridViewColumnEntity
    {
        public string HeadText { get; set; }
        public int Width { get; set; } = 50;
        public SizeType WidthType { get; set; } = SizeType.AutoSize;
        public string DataField { get; set; }
    }

    public interface IDataGridViewRow
    {
        object DataSource { get; set; }
    }

    public class UCDataGridViewRow : IDataGridViewRow
    {
        public object DataSource { get; set; }
    }

    // As RowType: each item's Childrens are shown below it, indented.
    public class UCDataGridViewTreeRow : UCDataGridViewRow { }

    public class DataGridViewEventArgs : EventArgs
    {
        public int CellIndex { get; set; }
    }

    public delegate void DataGridViewEventHandler(object sender, DataGridViewEventArgs e);

    public class UCDataGridView : UserControl
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White,
            BorderStyle = BorderStyle.None, EnableHeadersVisualStyles = false
        };
        private List<DataGridViewColumnEntity> columns;
        private object dataSource;
        private IDataGridViewRow selectRow;

        public event DataGridViewEventHandler ItemClick;

        public UCDataGridView()
        {
            Controls.Add(grid);
            grid.CellMouseDown += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                if (e.Button == MouseButtons.Right && !grid.Rows[e.RowIndex].Selected) { grid.ClearSelection(); grid.Rows[e.RowIndex].Selected = true; }
                selectRow = (IDataGridViewRow)grid.Rows[e.RowIndex].Tag;
            };
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                selectRow = (IDataGridViewRow)grid.Rows[e.RowIndex].Tag;
                ItemClick?.Invoke(this, new DataGridViewEventArgs { CellIndex = e.ColumnIndex });
            };
        }

        public List<DataGridViewColumnEntity> Columns { get { return columns; } set { columns = value; Bind(); } }
        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
        /// <summary>
        /// This stub ignores this flag, where HZH's grid shows a check box column when it is true.
        /// </summary>
        public bool IsShowCheckBox { get; set; }
        public Type RowType { get; set; } = typeof(UCDataGridViewRow);
        public Font HeadFont { get { return grid.ColumnHeadersDefaultCellStyle.Font; } set { grid.ColumnHeadersDefaultCellStyle.Font = value; } }
        public Color HeadTextColor { get { return grid.ColumnHeadersDefaultCellStyle.ForeColor; } set { grid.ColumnHeadersDefaultCellStyle.ForeColor = value; } }
        public int HeadPadingLeft { get { return grid.ColumnHeadersDefaultCellStyle.Padding.Left; } set { grid.ColumnHeadersDefaultCellStyle.Padding = new Padding(value, 0, 0, 0); } }
        public bool IsShowHead { get { return grid.ColumnHeadersVisible; } set { grid.ColumnHeadersVisible = value; } }
        public int RowHeight { get { return grid.RowTemplate.Height; } set { grid.RowTemplate.Height = value; } }
        public int HeadHeight
        {
            get { return grid.ColumnHeadersHeight; }
            set { grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; grid.ColumnHeadersHeight = value; }
        }

        // The row last clicked; null until the user clicks one.
        public IDataGridViewRow SelectRow => selectRow;

        // The rows selected in the grid once the user has clicked one (the code never shows check boxes).
        public List<IDataGridViewRow> SelectRows => grid.Rows.Cast<DataGridViewRow>()
            .Where(r => selectRow != null && r.Selected)
            .Select(r => (IDataGridViewRow)r.Tag).ToList();

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        private void Bind()
        {
            selectRow = null;
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (columns == null) return;
            foreach (var c in columns)
            {
                var col = new DataGridViewTextBoxColumn { HeaderText = c.HeadText, SortMode = DataGridViewColumnSortMode.NotSortable };
                if (c.WidthType == SizeType.Percent) { col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; col.FillWeight = Math.Max(1, c.Width); }
                else col.Width = c.Width;
                grid.Columns.Add(col);
            }
            IEnumerable items = dataSource is DataTable t ? t.Rows : dataSource as IEnumerable;
            if (items != null) foreach (object item in items) AddRow(item, 0);
            grid.ClearSelection();
        }

        private void AddRow(object item, int level)
        {
            var row = (IDataGridViewRow)Activator.CreateInstance(RowType ?? typeof(UCDataGridViewRow));
            row.DataSource = item;
            var values = new List<object>();
            for (int i = 0; i < columns.Count; i++)
            {
                object v = Value(item, columns[i].DataField);
                values.Add(i == 0 && level > 0 ? new string(' ', level * 4) + v : v);
            }
            grid.Rows[grid.Rows.Add(values.ToArray())].Tag = row;
            if (typeof(UCDataGridViewTreeRow).IsAssignableFrom(RowType) && Value(item, "Childrens") is IEnumerable children && !(children is string))
                foreach (object child in children) AddRow(child, level + 1);
        }

        private static object Value(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return null;
            if (item is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            if (item is DataRowView dv) return dv.Row.Table.Columns.Contains(field) ? dv[field] : null;
            return item.GetType().GetProperty(field)?.GetValue(item, null);
        }
    }
}

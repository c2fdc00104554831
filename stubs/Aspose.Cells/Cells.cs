// Stand-in for Aspose.Cells (paid, not used here): Workbook/Worksheet/Cells as Utilities/CommonUtility.cs uses them, done
// with NPOI; Save writes .xls or .xlsx by the file's extension, as Aspose does.
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public class Workbook
    {
        readonly IWorkbook x;
        public Workbook()
        {
            x = new XSSFWorkbook();
            x.CreateSheet("Sheet1");
        }
        public Workbook(string file)
        {
            using (var f = File.OpenRead(file)) x = WorkbookFactory.Create(f);
        }
        public WorksheetCollection Worksheets => new WorksheetCollection(x);

        public void Save(string fileName)
        {
            IWorkbook o = x;
            // Unlike Aspose.Cells, which converts the workbook to the format named by the
            // extension and keeps styles and formulas, this stub converts only an .xlsx-built
            // workbook saved as .xls. That conversion copies just numeric, boolean and string
            // values plus column widths, so formula cells come out empty. Any other pairing writes
            // the workbook in the format it already has, whatever the extension says.
            if (Path.GetExtension(fileName).ToLowerInvariant() == ".xls" && x is XSSFWorkbook)
            {
                o = new HSSFWorkbook();
                for (int i = 0; i < x.NumberOfSheets; i++)
                {
                    ISheet s = x.GetSheetAt(i), t = o.CreateSheet(s.SheetName);
                    foreach (IRow r in s)
                        foreach (ICell c in r)
                        {
                            var n = CellUtil.GetCell(CellUtil.GetRow(r.RowNum, t), c.ColumnIndex);
                            if (c.CellType == CellType.Numeric) n.SetCellValue(c.NumericCellValue);
                            else if (c.CellType == CellType.Boolean) n.SetCellValue(c.BooleanCellValue);
                            else if (c.CellType == CellType.String) n.SetCellValue(c.StringCellValue);
                            t.SetColumnWidth(c.ColumnIndex, s.GetColumnWidth(c.ColumnIndex));
                        }
                }
            }
            using (var f = File.Create(fileName)) o.Write(f);
        }
    }

    public class WorksheetCollection
    {
        readonly IWorkbook x;
        internal WorksheetCollection(IWorkbook x) { this.x = x; }
        public int Count => x.NumberOfSheets;
        public Worksheet this[int index] => new Worksheet(x.GetSheetAt(index));
        public void Clear()
        {
            while (x.NumberOfSheets > 0) x.RemoveSheetAt(0);
        }
    }

    public class Worksheet
    {
        readonly ISheet s;
        internal Worksheet(ISheet s) { this.s = s; }
        public Cells Cells => new Cells(s);
        public void AutoFitColumns()
        {
            for (int c = 0; c <= Cells.MaxDataColumn; c++) s.AutoSizeColumn(c);
        }
    }

    public class Cells
    {
        readonly ISheet s;
        internal Cells(ISheet s) { this.s = s; }
        public Cell this[int row, int column] => new Cell(CellUtil.GetCell(CellUtil.GetRow(row, s), column));

        // last row / column holding a value, -1 when none
        public int MaxDataRow => Max(true);
        public int MaxDataColumn => Max(false);
        int Max(bool row)
        {
            int m = -1;
            foreach (IRow r in s)
                foreach (ICell c in r)
                    if (c.CellType != CellType.Blank && m < (row ? c.RowIndex : c.ColumnIndex)) m = row ? c.RowIndex : c.ColumnIndex;
            return m;
        }

        // values as the sheet shows them; with exportColumnName the first row gives the column names
        public DataTable ExportDataTableAsString(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            var t = new DataTable();
            var f = new DataFormatter();
            var e = s.Workbook.GetCreationHelper().CreateFormulaEvaluator();
            string Text(int r, int c) => f.FormatCellValue(s.GetRow(r)?.GetCell(c), e);
            for (int c = 0; c < totalColumns; c++) t.Columns.Add(exportColumnName ? Text(firstRow, firstColumn + c) : null);
            for (int r = exportColumnName ? 1 : 0; r < totalRows; r++)
            {
                var d = t.NewRow();
                for (int c = 0; c < totalColumns; c++) d[c] = Text(firstRow + r, firstColumn + c);
                t.Rows.Add(d);
            }
            return t;
        }
    }

    public class Cell
    {
        readonly ICell c;
        internal Cell(ICell c) { this.c = c; }
        public void PutValue(string stringValue) => c.SetCellValue(stringValue);
    }
}

// Stand-in for Microsoft.Office.Interop.Excel (COM, needs Excel): the members the code uses, done with NPOI on an .xlsx
// workbook. SaveAs writes the file; Visible = true writes each open workbook to <temp>/Excel/BookN.xlsx (what Excel would show).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlHAlign { xlHAlignCenter = -4108 }

    public class Application
    {
        internal readonly List<Workbook> Books = new List<Workbook>();
        bool visible;
        public Application() { Workbooks = new Workbooks(this); }
        public int SheetsInNewWorkbook { get; set; } = 1;
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook => Books.LastOrDefault();
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (!value) return;
                string dir = Path.Combine(Path.GetTempPath(), "Excel");
                Directory.CreateDirectory(dir);
                foreach (var b in Books) b.Write(Path.Combine(dir, b.Name + ".xlsx"));
            }
        }
        public void Quit() => Books.Clear();
    }

    public class Workbooks
    {
        readonly Application app;
        internal Workbooks(Application app) { this.app = app; }
        /// <summary>
        /// Template is ignored, so every call gives a new empty workbook. Excel instead opens the
        /// named template file or makes a workbook of the given sheet type.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            var b = new Workbook(app);
            app.Books.Add(b);
            return b;
        }
    }

    public class Workbook
    {
        static int made;
        readonly Application app;
        readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        internal readonly XSSFWorkbook X = new XSSFWorkbook();
        internal Worksheet Active;
        internal int SheetNo;
        internal Workbook(Application app)
        {
            this.app = app;
            Name = "Book" + ++made;
            Worksheets = new Sheets(this);
            for (int i = 0; i < Math.Max(1, app.SheetsInNewWorkbook); i++)
                Worksheets.List.Add(new Worksheet(this, X.CreateSheet("Sheet" + ++SheetNo)));
            Active = Worksheets.List[0];
        }
        public string Name { get; }
        public Sheets Worksheets { get; }
        /// <summary>
        /// Only Filename is used, and the file is always written as .xlsx with no password. Excel
        /// honours FileFormat, Password and the other arguments.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null) => Write((string)Filename);
        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is written. Excel saves the workbook
        /// first when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) => app.Books.Remove(this);

        internal void Write(string path)
        {
            X.SetActiveSheet(X.GetSheetIndex(Active.S));
            using (var f = File.Create(path)) X.Write(f, true);
        }

        // one cell style per (style it came from, change): cells share styles as in Excel
        internal ICellStyle Style(ICellStyle from, string key, Action<ICellStyle> change)
        {
            key = from.Index + key;
            if (!styles.TryGetValue(key, out var s))
            {
                s = X.CreateCellStyle();
                s.CloneStyleFrom(from);
                change(s);
                styles[key] = s;
            }
            return s;
        }
    }

    public class Sheets
    {
        readonly Workbook book;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal Sheets(Workbook book) { this.book = book; }
        public dynamic this[object Index] => Index is string n ? List.First(s => s.Name == n) : List[Convert.ToInt32(Index) - 1];

        // as in Excel: the new sheet goes before the active one and becomes active
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Before, After, Count and Type are ignored, so one sheet always goes before the
            // active one. Excel places it next to a given Before or After sheet and adds Count
            // sheets.
            var s = new Worksheet(book, book.X.CreateSheet("Sheet" + ++book.SheetNo));
            int at = List.IndexOf(book.Active);
            List.Insert(at, s);
            book.X.SetSheetOrder(s.Name, at);
            return book.Active = s;
        }
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048575, MaxCol = 16383;
        internal readonly Workbook Book;
        internal readonly ISheet S;
        internal bool Text;
        internal Worksheet(Workbook book, ISheet s) { Book = book; S = s; }
        public string Name { get => S.SheetName; set => Book.X.SetSheetName(Book.X.GetSheetIndex(S), value); }
        public Range Cells => new Range(this, 0, 0, MaxRow, MaxCol, 0);
        public Range Columns => new Range(this, 0, 0, MaxRow, MaxCol, 2);
        public Range Range => Cells;
        public Range UsedRange
        {
            get
            {
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                void Use(int a, int b, int c, int d)
                {
                    r1 = Math.Min(r1, a); c1 = Math.Min(c1, b); r2 = Math.Max(r2, c); c2 = Math.Max(c2, d);
                }
                foreach (IRow row in S)
                    if (row.LastCellNum > 0) Use(row.RowNum, row.FirstCellNum, row.RowNum, row.LastCellNum - 1);
                foreach (var m in S.MergedRegions) Use(m.FirstRow, m.FirstColumn, m.LastRow, m.LastColumn);
                return r1 == int.MaxValue ? new Range(this, 0, 0, 0, 0, 0) : new Range(this, r1, c1, r2, c2, 0);
            }
        }
    }

    // gives Range its Range member (a class cannot declare a member named as itself)
    public abstract class RangeBase
    {
        public Range Range => (Range)this;
    }

    // cells r1..r2 x c1..c2 (0-based); mode says what the range is a list of: 0 cells, 1 rows, 2 columns
    public class Range : RangeBase, IEnumerable
    {
        readonly Worksheet ws;
        readonly int r1, c1, r2, c2, mode;
        internal Range(Worksheet ws, int r1, int c1, int r2, int c2, int mode)
        {
            this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; this.mode = mode;
        }
        Range Span(int a, int b, int c, int d, int m = 0) => new Range(ws, a, b, c, d, m);

        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get => At(RowIndex, ColumnIndex);
            set => At(RowIndex, ColumnIndex).Put((object)value);
        }

        Range At(object row, object col)
        {
            if (row is Range a)
            {
                var b = col as Range ?? a;
                return Span(Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
            }
            int i = Convert.ToInt32(row) - 1;
            if (col != null && !(col is System.Reflection.Missing))
                return Span(r1 + i, c1 + Convert.ToInt32(col) - 1, r1 + i, c1 + Convert.ToInt32(col) - 1);
            if (mode == 1) return Span(r1 + i, c1, r1 + i, c2, 1);
            if (mode == 2) return Span(r1, c1 + i, r2, c1 + i, 2);
            int w = c2 - c1 + 1;
            return Span(r1 + i / w, c1 + i % w, r1 + i / w, c1 + i % w);
        }

        public Range Cells => Span(r1, c1, r2, c2);
        public Range Rows => Span(r1, c1, r2, c2, 1);
        public Range Columns => Span(r1, c1, r2, c2, 2);
        public Range EntireColumn => Span(0, c1, Worksheet.MaxRow, c2, 2);
        public int Count => mode == 1 ? r2 - r1 + 1 : mode == 2 ? c2 - c1 + 1 : (r2 - r1 + 1) * (c2 - c1 + 1);
        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++) yield return At(i, null);
        }

        IEnumerable<ICell> Each()
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++) yield return CellUtil.GetCell(CellUtil.GetRow(r, ws.S), c);
        }

        internal void Style(string key, Action<ICellStyle> change)
        {
            foreach (var c in Each()) c.CellStyle = ws.Book.Style(c.CellStyle, key, change);
        }

        void Format(string f) => Style("f" + f, s => s.DataFormat = ws.Book.X.CreateDataFormat().GetFormat(f));

        // as Excel stores a value: a leading ' or the text format "@" keeps text, else text that reads as a number is one
        void Put(object v)
        {
            if (ws.Text) Format("@");
            foreach (var c in Each())
            {
                bool text = c.CellStyle.GetDataFormatString() == "@";
                string s = v as string;
                if (v == null || v is DBNull) c.SetBlank();
                else if (v is bool b) c.SetCellValue(b);
                else if (v is DateTime d) { c.SetCellValue(d); if (!text) Span(c.RowIndex, c.ColumnIndex, c.RowIndex, c.ColumnIndex).Format("yyyy/m/d h:mm"); }
                else if (s == null && v is IConvertible) c.SetCellValue(Convert.ToDouble(v));
                else if (s == null) c.SetCellValue(v.ToString());
                else if (s.StartsWith("'")) c.SetCellValue(s.Substring(1));
                else if (!text && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out var n)) c.SetCellValue(n);
                else c.SetCellValue(s);
            }
        }

        public object NumberFormat
        {
            set
            {
                // A whole-sheet format is not written to the cells. "@" only makes later Put calls
                // mark the cells they write as text, and any other format clears that. Excel
                // formats every cell, existing ones included.
                if (r1 == 0 && c1 == 0 && r2 == Worksheet.MaxRow && c2 == Worksheet.MaxCol) ws.Text = "@".Equals(value);
                else Format((string)value);
            }
        }
        public object NumberFormatLocal { set => NumberFormat = value; }
        public object ColumnWidth
        {
            set { for (int c = c1; c <= c2; c++) ws.S.SetColumnWidth(c, (int)(Convert.ToDouble(value) * 256)); }
        }
        public void AutoFit()
        {
            var u = ws.UsedRange;
            if (ws.S.PhysicalNumberOfRows > 0)
                for (int c = Math.Max(c1, u.c1); c <= Math.Min(c2, u.c2); c++) ws.S.AutoSizeColumn(c);
        }
        public void Merge()
        {
            if (r1 != r2 || c1 != c2) ws.S.AddMergedRegion(new CellRangeAddress(r1, r2, c1, c2));
        }
        CellRangeAddress Merged => ws.S.MergedRegions.FirstOrDefault(m => m.IsInRange(r1, c1));
        public bool MergeCells => Merged != null;
        public Range MergeArea => Merged is CellRangeAddress m ? Span(m.FirstRow, m.FirstColumn, m.LastRow, m.LastColumn) : this;
        /// <summary>
        /// The value only enters the style key; the cells are always centred, while Excel applies
        /// the alignment given.
        /// </summary>
        public object HorizontalAlignment { set => Style("h" + value, s => s.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center); }
        public object WrapText { set => Style("w" + value, s => s.WrapText = Convert.ToBoolean(value)); }
        public Borders Borders => new Borders(this);
        public Font Font => new Font(this);
        public Interior Interior => new Interior(this);

        internal void Edge(XlBordersIndex i)
        {
            var e = i == XlBordersIndex.xlEdgeLeft ? Span(r1, c1, r2, c1) : i == XlBordersIndex.xlEdgeRight ? Span(r1, c2, r2, c2)
                : i == XlBordersIndex.xlEdgeTop ? Span(r1, c1, r1, c2) : Span(r2, c1, r2, c2);
            e.Style("b" + i, s =>
            {
                if (i == XlBordersIndex.xlEdgeLeft) s.BorderLeft = BorderStyle.Thin;
                else if (i == XlBordersIndex.xlEdgeRight) s.BorderRight = BorderStyle.Thin;
                else if (i == XlBordersIndex.xlEdgeTop) s.BorderTop = BorderStyle.Thin;
                else s.BorderBottom = BorderStyle.Thin;
            });
        }
        internal IWorkbook Book => ws.Book.X;
    }

    public class Borders
    {
        readonly Range r;
        internal Borders(Range r) { this.r = r; }
        public Border this[XlBordersIndex Index] => new Border(r, Index);
    }

    public class Border
    {
        readonly Range r;
        readonly XlBordersIndex i;
        internal Border(Range r, XlBordersIndex i) { this.r = r; this.i = i; }
        /// <summary>
        /// The value is ignored and the edge always gets a thin line, while Excel applies the given
        /// line style.
        /// </summary>
        public object LineStyle { set => r.Edge(i); }
    }

    public class Font
    {
        readonly Range r;
        internal Font(Range r) { this.r = r; }
        public object Bold
        {
            set => r.Style("bold" + value, s =>
            {
                // A new default font replaces the cell's font, so its other font settings are
                // lost; Excel changes only the weight.
                var f = r.Book.CreateFont();
                f.IsBold = Convert.ToBoolean(value);
                s.SetFont(f);
            });
        }
    }

    public class Interior
    {
        readonly Range r;
        internal Interior(Range r) { this.r = r; }
        public object Color
        {
            set => r.Style("fill" + value, s =>
            {
                var c = value is System.Drawing.Color k ? k : System.Drawing.ColorTranslator.FromOle(Convert.ToInt32(value));
                ((XSSFCellStyle)s).SetFillForegroundColor(new XSSFColor(new[] { c.R, c.G, c.B }));
                s.FillPattern = FillPattern.SolidForeground;
            });
        }
    }
}

// Stand-in for Microsoft.Office.Interop.Word (COM, needs Word): the members the code uses to finish a .docx (table widths,
// bold cells, cell text, trailing empty paragraphs, a footer with PAGE/NUMPAGES fields), done with NPOI (XWPF) on the file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.WP.UserModel;
using NPOI.XWPF.UserModel;

namespace Microsoft.Office.Interop.Word
{
    public enum WdPreferredWidthType { wdPreferredWidthPoints = 3 }
    public enum WdRulerStyle { wdAdjustNone = 0, wdAdjustProportional = 1, wdAdjustSameWidth = 3 }
    public enum WdSeekView { wdSeekMainDocument = 0, wdSeekCurrentPageFooter = 10 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }
    public enum WdFieldType { wdFieldNumPages = 26, wdFieldPage = 33 }

    public class _Application
    {
        internal _Document Active;
        public _Application() { Documents = new Documents(this); }
        public Documents Documents { get; }
        public Window ActiveWindow => Active.Window;
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Quit();
        /// <summary>
        /// Only drops the active document, so nothing is saved even when SaveChanges asks for it,
        /// as Word would do.
        /// </summary>
        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null) => Active = null;
    }

    public class Application : _Application { }

    public class Documents
    {
        readonly _Application app;
        internal Documents(_Application app) { this.app = app; }
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform) => Open(FileName);
        /// <summary>
        /// Only the file name is used: ReadOnly, Visible, passwords and the other Open arguments
        /// have no effect here, unlike in Word.
        /// </summary>
        public Document Open(object FileName)
        {
            var d = new Document((string)FileName);
            app.Active = d;
            return d;
        }
    }

    public class _Document
    {
        readonly string path;
        internal readonly XWPFDocument X;
        internal readonly Window Window;
        internal _Document(string path)
        {
            this.path = path;
            using (var f = File.OpenRead(path)) X = new XWPFDocument(f);
            Window = new Window(this);
        }
        public IEnumerable<Table> Tables => X.Tables.Select(t => new Table(t)).ToList();
        public Paragraphs Paragraphs => new Paragraphs(this, null);
        /// <summary>
        /// Always writes a .docx through XWPF; FileFormat and the other SaveAs2 arguments are
        /// ignored, while Word saves in the format asked.
        /// </summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks,
            ref object CompatibilityMode) => SaveAs2(FileName);
        public void SaveAs2(object FileName = null)
        {
            using (var f = File.Create(FileName as string ?? path)) X.Write(f);
        }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Close(SaveChanges);
        public void Close(object SaveChanges = null)
        {
            if (SaveChanges is true) SaveAs2();
        }
    }

    public class Document : _Document
    {
        internal Document(string path) : base(path) { }
    }

    // the window of a document; its one pane and view are the window itself
    public class Window
    {
        internal Window(_Document d) { Selection = new Selection(d); }
        public Window ActivePane => this;
        public Window View => this;
        public Selection Selection { get; }
        public WdSeekView SeekView { set => Selection.Seek(value); }
    }

    public class Selection
    {
        readonly _Document d;
        internal XWPFParagraph P;
        internal Selection(_Document d) { this.d = d; }
        internal void Seek(WdSeekView v)
        {
            if (v != WdSeekView.wdSeekCurrentPageFooter) { P = null; return; }
            var f = d.X.GetHeaderFooterPolicy()?.GetDefaultFooter() ?? d.X.CreateFooter(HeaderFooterType.DEFAULT);
            P = f.Paragraphs.LastOrDefault() ?? f.CreateParagraph();
        }
        public Paragraphs Paragraphs => new Paragraphs(d, this);
        public Range Range => new Range(d, P, null);
        public Fields Fields => new Fields(this);

        // as Word types it: a line break starts a new paragraph
        public void TypeText(string Text)
        {
            var lines = Text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) P = P.Part is XWPFFooter f ? f.CreateParagraph() : d.X.CreateParagraph();
                if (lines[i] != "") P.CreateRun().SetText(lines[i]);
            }
        }
    }

    public class Fields
    {
        readonly Selection s;
        internal Fields(Selection s) { this.s = s; }
        public void Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
        {
            // Range, Text and PreserveFormatting are ignored. The field is appended to the end of
            // the selection's paragraph, and any type other than PAGE becomes NUMPAGES, whereas
            // Word puts the given field at the range.
            s.P.GetCTP().AddNewFldSimple().instr = (WdFieldType)Type == WdFieldType.wdFieldPage ? " PAGE " : " NUMPAGES ";
        }
    }

    public class Paragraphs
    {
        readonly _Document d;
        readonly Selection s;
        internal Paragraphs(_Document d, Selection s) { this.d = d; this.s = s; }
        public Paragraph Last => new Paragraph(new Range(d, d.X.BodyElements.LastOrDefault() as XWPFParagraph, null));
        /// <summary>
        /// Any value centres the selection's paragraph, while Word applies the alignment given.
        /// </summary>
        public WdParagraphAlignment Alignment { set => s.P.Alignment = ParagraphAlignment.CENTER; }
    }

    public class Paragraph
    {
        internal Paragraph(Range r) { Range = r; }
        public Range Range { get; }
    }

    // a paragraph of the body or footer, or a table cell
    public class Range
    {
        readonly _Document d;
        readonly XWPFParagraph p;
        readonly XWPFTableCell c;
        internal Range(_Document d, XWPFParagraph p, XWPFTableCell c) { this.d = d; this.p = p; this.c = c; }

        // as Word reads it: paragraphs end in \r, a cell ends in \r\a
        public string Text
        {
            get => c != null ? string.Join("\r", c.Paragraphs.Select(x => x.Text)) + "\r\a" : (p?.Text ?? "") + "\r";
            // Text can be set, and Font used, only on a cell's range here; Word also sets them on
            // a paragraph's range.
            set
            {
                var lines = value.Replace("\r\a", "").Replace("\n\a", "").Replace("\a", "").Replace("\r\n", "\n").Split('\r', '\n');
                while (c.Paragraphs.Count > 1) c.RemoveParagraph(1);
                var q = c.Paragraphs[0];
                while (q.Runs.Count > 0) q.RemoveRun(0);
                for (int i = 0; i < lines.Length; i++) (i == 0 ? q : c.AddParagraph()).CreateRun().SetText(lines[i]);
            }
        }
        public Font Font => new Font(c.Paragraphs.SelectMany(x => x.Runs));
        public void Delete(ref object Unit, ref object Count) => Delete();
        /// <summary>
        /// A cell's range is left as it is, where Word would clear the cell's contents.
        /// </summary>
        public void Delete(object Unit = null, object Count = null)
        {
            if (p != null) d.X.RemoveBodyElement(d.X.GetPosOfParagraph(p));
        }
    }

    public class Font
    {
        readonly IEnumerable<XWPFRun> runs;
        internal Font(IEnumerable<XWPFRun> runs) { this.runs = runs; }
        public int Bold { set { foreach (var r in runs) r.IsBold = value != 0; } }
    }

    public class Table
    {
        readonly XWPFTable t;
        internal Table(XWPFTable t) { this.t = t; }
        CT_TblPr Pr => t.GetCTTbl().tblPr ?? t.GetCTTbl().AddNewTblPr();
        public bool AllowAutoFit
        {
            set => (Pr.tblLayout ?? Pr.AddNewTblLayout()).type = value ? ST_TblLayoutType.autofit : ST_TblLayoutType.@fixed;
        }
        public WdPreferredWidthType PreferredWidthType { set => (Pr.tblW ?? Pr.AddNewTblW()).type = ST_TblWidth.dxa; }
        public Columns Columns => new Columns(t);
        public Rows Rows => new Rows(t);
    }

    public class Columns
    {
        readonly XWPFTable t;
        internal Columns(XWPFTable t) { this.t = t; }
        public Column this[int Index] => new Column(t, Index - 1);
    }

    public class Column
    {
        readonly XWPFTable t;
        readonly int i;
        internal Column(XWPFTable t, int i) { this.t = t; this.i = i; }
        // width in points (a twip is 1/20 point)
        public void SetWidth(float ColumnWidth, WdRulerStyle RulerStyle) => t.SetColumnWidth(i, (ulong)(ColumnWidth * 20));
    }

    public class Rows
    {
        readonly XWPFTable t;
        internal Rows(XWPFTable t) { this.t = t; }
        public Row this[int Index] => new Row(t.GetRow(Index - 1));
    }

    public class Row
    {
        readonly XWPFTableRow r;
        internal Row(XWPFTableRow r) { this.r = r; }
        public Cells Cells => new Cells(r);
    }

    public class Cells
    {
        readonly XWPFTableRow r;
        internal Cells(XWPFTableRow r) { this.r = r; }
        public Cell this[int Index] => new Cell(new Range(null, null, r.GetCell(Index - 1)));
    }

    public class Cell
    {
        internal Cell(Range r) { Range = r; }
        public Range Range { get; }
    }
}

// Stand-in for Microsoft.Office.Interop.Word (Microsoft Word automation). Word is a host program that
// these machines do not have. Only the members nDocument.DocBase.GenerateDoc calls are here. The
// document is kept in memory, and SaveAs2 writes its text (paragraphs, tables tab-separated,
// "[picture: file]" for pictures) as plain text to the file name given.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdBreakType { wdPageBreak = 7 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorGray15 = 14277081 }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
        public void Quit() { }
    }

    public class Documents
    {
        public Document Add() { return new Document(); }
    }

    public class Document
    {
        internal List<object> Parts = new List<object>();
        public Paragraphs Paragraphs { get; }
        public Tables Tables { get; }
        public Document()
        {
            Paragraphs = new Paragraphs(this);
            Tables = new Tables(this);
        }
        public void SaveAs2(string FileName)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object part in Parts)
            {
                Range range = part as Range;
                if (range != null)
                {
                    sb.Append(range.Text);
                    foreach (string picture in range.InlineShapes.Files) sb.Append("[picture: ").Append(picture).Append(']');
                    if (range.PageBreak) sb.Append('\f');
                    if (range.NewParagraph) sb.AppendLine();
                    continue;
                }
                Table table = (Table)part;
                for (int r = 1; r <= table.RowCount; r++)
                {
                    for (int c = 1; c <= table.ColCount; c++)
                        sb.Append(c > 1 ? "\t" : "").Append(table.Cell(r, c).Range.Text);
                    sb.AppendLine();
                }
            }
            File.WriteAllText(FileName, sb.ToString(), Encoding.UTF8);
        }
        public void Close() { }
    }

    public class Paragraphs
    {
        readonly Document document;
        internal Paragraphs(Document document) { this.document = document; }
        public Paragraph Add()
        {
            Paragraph p = new Paragraph();
            document.Parts.Add(p.Range);
            return p;
        }
    }

    public class Paragraph
    {
        public Range Range { get; } = new Range();
    }

    public class Range
    {
        internal bool PageBreak, NewParagraph;
        public string Text { get; set; } = "";
        public Font Font { get; } = new Font();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public void InsertParagraphAfter() { NewParagraph = true; }
        public void InsertBreak(WdBreakType Type) { PageBreak = true; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public float Size { get; set; }
    }

    public class InlineShapes
    {
        internal List<string> Files = new List<string>();
        public void AddPicture(string FileName) { Files.Add(Path.GetFileName(FileName)); }
    }

    public class Tables
    {
        readonly Document document;
        internal Tables(Document document) { this.document = document; }
        public Table Add(Range Range, int NumRows, int NumColumns)
        {
            Table t = new Table(NumRows, NumColumns);
            document.Parts.Add(t);
            return t;
        }
    }

    public class Table
    {
        internal int RowCount, ColCount;
        readonly Cell[,] cells;
        public Borders Borders { get; } = new Borders();
        public Rows Rows { get; }
        internal Table(int rows, int cols)
        {
            RowCount = rows;
            ColCount = cols;
            cells = new Cell[rows, cols];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++) cells[r, c] = new Cell();
            Rows = new Rows(rows);
        }
        /// <summary>1-based, as in Word.</summary>
        public Cell Cell(int Row, int Column) { return cells[Row - 1, Column - 1]; }
    }

    public class Cell
    {
        public Range Range { get; } = new Range();
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Rows
    {
        readonly Row[] rows;
        internal Rows(int count)
        {
            rows = new Row[count];
            for (int i = 0; i < count; i++) rows[i] = new Row();
        }
        /// <summary>1-based, as in Word.</summary>
        public Row this[int index] { get { return rows[index - 1]; } }
    }

    public class Row
    {
        public Shading Shading { get; } = new Shading();
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }
}

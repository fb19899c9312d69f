// Stand-in for the outside library DW.RtfWriter (NetRtfWriter), of which the project holds only
// Enums.cs (src/Istinat/30.DW.RtfWriter/RtfWriter/Enums.cs). No package serves it. Only the classes and
// members that nDocument.DocBase.GenerateRTFDoc calls are here; they write real RTF 1.x text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DW.RtfWriter
{
    public class FontDescriptor
    {
        internal int Index;
        internal FontDescriptor(int index) { Index = index; }
    }

    public class ColorDescriptor
    {
        internal int Index;
        internal ColorDescriptor(int index) { Index = index; }
    }

    public class Color
    {
        internal int R, G, B;
        public Color(string hexRRGGBB)
        {
            int v = Convert.ToInt32(hexRRGGBB, 16);
            R = (v >> 16) & 255; G = (v >> 8) & 255; B = v & 255;
        }
        public Color(int r, int g, int b) { R = r; G = g; B = b; }
    }

    public class FontStyle
    {
        internal int Flags;
        public void addStyle(FontStyleFlag flag) { Flags |= (int)flag; }
    }

    public class RtfCharFormat
    {
        public FontDescriptor Font { get; set; }
        public float FontSize { get; set; } = -1f;
        public FontStyle FontStyle { get; } = new FontStyle();

        internal string Codes(float defaultSize)
        {
            StringBuilder sb = new StringBuilder();
            if (Font != null) sb.Append(@"\f").Append(Font.Index);
            float size = FontSize > 0 ? FontSize : defaultSize;
            if (size > 0) sb.Append(@"\fs").Append((int)Math.Round(size * 2));
            if ((FontStyle.Flags & (int)FontStyleFlag.Bold) != 0) sb.Append(@"\b");
            if ((FontStyle.Flags & (int)FontStyleFlag.Italic) != 0) sb.Append(@"\i");
            if ((FontStyle.Flags & (int)FontStyleFlag.Underline) != 0) sb.Append(@"\ul");
            if ((FontStyle.Flags & (int)FontStyleFlag.Super) != 0) sb.Append(@"\super");
            if ((FontStyle.Flags & (int)FontStyleFlag.Sub) != 0) sb.Append(@"\sub");
            return sb.ToString();
        }
    }

    public class RtfParagraph
    {
        public RtfCharFormat DefaultCharFormat { get; } = new RtfCharFormat();
        public string Text { get; set; } = "";
        public bool StartNewPage { get; set; }
        readonly List<RtfCharFormat> formats = new List<RtfCharFormat>();

        /// <summary>A character format for the whole paragraph.</summary>
        public RtfCharFormat addCharFormat()
        {
            RtfCharFormat f = new RtfCharFormat();
            formats.Add(f);
            return f;
        }

        internal string Body()
        {
            StringBuilder sb = new StringBuilder("{");
            sb.Append(DefaultCharFormat.Codes(12));
            foreach (RtfCharFormat f in formats) sb.Append(f.Codes(-1));
            sb.Append(' ').Append(RtfDocument.Escape(Text)).Append('}');
            return sb.ToString();
        }
    }

    public class RtfTableCell
    {
        public float Width { get; internal set; }
        internal List<RtfParagraph> Paragraphs = new List<RtfParagraph>();
        public RtfParagraph addParagraph()
        {
            RtfParagraph p = new RtfParagraph();
            Paragraphs.Add(p);
            return p;
        }
    }

    public class RtfTable
    {
        public int RowCount { get; }
        public int ColCount { get; }
        readonly RtfTableCell[,] cells;
        BorderStyle innerStyle = BorderStyle.None, outerStyle = BorderStyle.None;
        float innerWidth, outerWidth;

        internal RtfTable(int rowCount, int colCount, float width)
        {
            RowCount = rowCount;
            ColCount = colCount;
            cells = new RtfTableCell[rowCount, colCount];
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < colCount; c++)
                    cells[r, c] = new RtfTableCell { Width = width / colCount };
        }

        public RtfTableCell cell(int row, int col) { return cells[row, col]; }

        /// <summary>Width in points.</summary>
        public void setColWidth(int col, float width)
        {
            for (int r = 0; r < RowCount; r++) cells[r, col].Width = width;
        }
        public void setInnerBorder(BorderStyle style, float width) { innerStyle = style; innerWidth = width; }
        public void setOuterBorder(BorderStyle style, float width) { outerStyle = style; outerWidth = width; }

        static string Border(string side, BorderStyle style, float width)
        {
            string kind;
            switch (style)
            {
                case BorderStyle.Single: kind = @"\brdrs"; break;
                case BorderStyle.Dotted: kind = @"\brdrdot"; break;
                case BorderStyle.Dashed: kind = @"\brdrdash"; break;
                case BorderStyle.Double: kind = @"\brdrdb"; break;
                default: return "";
            }
            return @"\clbrdr" + side + kind + @"\brdrw" + Math.Max(1, (int)Math.Round(width * 20));
        }

        internal void Write(StringBuilder sb)
        {
            for (int r = 0; r < RowCount; r++)
            {
                sb.Append(@"\trowd\trgaph70");
                int x = 0;
                for (int c = 0; c < ColCount; c++)
                {
                    sb.Append(r == 0 ? Border("t", outerStyle, outerWidth) : Border("t", innerStyle, innerWidth));
                    sb.Append(c == 0 ? Border("l", outerStyle, outerWidth) : Border("l", innerStyle, innerWidth));
                    sb.Append(r == RowCount - 1 ? Border("b", outerStyle, outerWidth) : Border("b", innerStyle, innerWidth));
                    sb.Append(c == ColCount - 1 ? Border("r", outerStyle, outerWidth) : Border("r", innerStyle, innerWidth));
                    x += (int)Math.Round(cells[r, c].Width * 20);
                    sb.Append(@"\cellx").Append(x);
                }
                sb.Append("\r\n");
                for (int c = 0; c < ColCount; c++)
                {
                    sb.Append(@"\pard\intbl ");
                    List<RtfParagraph> ps = cells[r, c].Paragraphs;
                    for (int i = 0; i < ps.Count; i++)
                    {
                        if (i > 0) sb.Append(@"\par ");
                        sb.Append(ps[i].Body());
                    }
                    sb.Append(@"\cell").Append("\r\n");
                }
                sb.Append(@"\row").Append("\r\n");
            }
            sb.Append(@"\pard").Append("\r\n");
        }
    }

    public class RtfDocument
    {
        const int Margin = 1134; // 2 cm in twips
        readonly int paperWidth, paperHeight;
        readonly Lcid lcid;
        readonly List<string> fonts = new List<string>();
        readonly List<Color> colors = new List<Color>();
        readonly List<object> blocks = new List<object>();

        public RtfDocument(PaperSize paper, PaperOrientation orientation, Lcid lcid)
        {
            switch (paper)
            {
                case PaperSize.Letter: paperWidth = 12240; paperHeight = 15840; break;
                case PaperSize.A3: paperWidth = 16838; paperHeight = 23811; break;
                default: paperWidth = 11906; paperHeight = 16838; break;
            }
            if (orientation == PaperOrientation.Landscape)
            {
                int w = paperWidth; paperWidth = paperHeight; paperHeight = w;
            }
            this.lcid = lcid;
        }

        /// <summary>Text width in points.</summary>
        float TextWidth { get { return (paperWidth - 2 * Margin) / 20f; } }

        public FontDescriptor createFont(string name)
        {
            int i = fonts.IndexOf(name);
            if (i < 0) { fonts.Add(name); i = fonts.Count - 1; }
            return new FontDescriptor(i);
        }

        public ColorDescriptor createColor(Color color)
        {
            colors.Add(color);
            return new ColorDescriptor(colors.Count);
        }

        public RtfParagraph addParagraph()
        {
            RtfParagraph p = new RtfParagraph();
            blocks.Add(p);
            return p;
        }

        public RtfTable addTable(int rowCount, int colCount)
        {
            RtfTable t = new RtfTable(rowCount, colCount, TextWidth);
            blocks.Add(t);
            return t;
        }

        /// <summary>A JPEG picture read from the file, scaled to the text width when wider.</summary>
        public void addImage(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            int w, h;
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(bytes)))
            {
                w = img.Width; h = img.Height;
            }
            float goalW = w * 15f, goalH = h * 15f;
            float max = paperWidth - 2 * Margin;
            if (goalW > max) { goalH = goalH * max / goalW; goalW = max; }
            StringBuilder sb = new StringBuilder();
            sb.Append(@"{\pard\qc{\pict\jpegblip\picw").Append(w).Append(@"\pich").Append(h)
              .Append(@"\picwgoal").Append((int)goalW).Append(@"\pichgoal").Append((int)goalH).Append("\r\n");
            for (int i = 0; i < bytes.Length; i++)
            {
                sb.Append(bytes[i].ToString("x2"));
                if (i % 64 == 63) sb.Append("\r\n");
            }
            sb.Append(@"}\par}");
            blocks.Add(sb.ToString());
        }

        public void save(string fileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\ansicpg1252\deff0\deflang").Append((int)lcid).Append("\r\n");
            sb.Append(@"{\fonttbl");
            if (fonts.Count == 0) fonts.Add("Times New Roman");
            for (int i = 0; i < fonts.Count; i++) sb.Append(@"{\f").Append(i).Append(@"\fnil ").Append(Escape(fonts[i])).Append(";}");
            sb.Append("}\r\n");
            sb.Append(@"{\colortbl ;");
            foreach (Color c in colors) sb.Append(@"\red").Append(c.R).Append(@"\green").Append(c.G).Append(@"\blue").Append(c.B).Append(';');
            sb.Append("}\r\n");
            sb.Append(@"\paperw").Append(paperWidth).Append(@"\paperh").Append(paperHeight)
              .Append(@"\margl").Append(Margin).Append(@"\margr").Append(Margin)
              .Append(@"\margt").Append(Margin).Append(@"\margb").Append(Margin).Append("\r\n");
            foreach (object block in blocks)
            {
                RtfParagraph p = block as RtfParagraph;
                RtfTable t = block as RtfTable;
                if (p != null)
                    sb.Append(@"\pard").Append(p.StartNewPage ? @"\pagebb " : " ").Append(p.Body()).Append(@"\par").Append("\r\n");
                else if (t != null)
                    t.Write(sb);
                else
                    sb.Append((string)block).Append("\r\n");
            }
            sb.Append("}");
            File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
        }

        /// <summary>RTF text: \ { } escaped, line breaks as \line, non-ASCII as \uN?.</summary>
        internal static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text ?? "")
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append(@"\line ");
                else if (ch == '\r') { }
                else if (ch == '\t') sb.Append(@"\tab ");
                else if (ch > 127) sb.Append(@"\u").Append((short)ch).Append('?');
                else sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}

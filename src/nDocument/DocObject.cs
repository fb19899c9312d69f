using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Genel;

namespace nDocument
{
    [Serializable]
    public class DocObject
    {
        public ObjType ot;
        public object o;
        public Flags Flag;

        [Flags]
        public enum Flags
        {
            None = 0,
            PicRight = 1,
            PicCent = 2,
            AutoExtraSpace = 4,
            KeepPosition = 8,
            VerticalSpaceUntilAutoExtraSpaceEnd = 16,
        }

        public DocObject(ObjType _ot)
        {
            ot = _ot;
        }
        public DocObject(string s)
        {
            ot = ObjType.Text;
            o = s;
        }
        /// <summary>Başlık: o = { metin, numara }</summary>
        public DocObject(byte headingNo, string s)
        {
            ot = ObjType.Heading1 + (headingNo - 1);
            o = new string[] { s, "" };
        }
        public DocObject(ObjType _ot, string s)
        {
            ot = _ot;
            o = s;
        }
        public DocObject(Table t)
        {
            ot = ObjType.Table;
            o = t;
        }
        public DocObject(PictInfo p)
        {
            ot = ObjType.Picture;
            o = p;
        }

        /// <summary>Metin; başlıkta numarasız başlık metni</summary>
        public string Text
        {
            get
            {
                string[] parts = o as string[];
                if (parts != null) return parts[0];
                return o == null ? "" : o.ToString();
            }
        }

        public override string ToString()
        {
            return Text;
        }

        [Serializable]
        public class Table
        {
            [Flags]
            public enum Flags
            {
                None = 0,
                CizgiYok = 1,
                TableLastLine = 2,
                YatayCizgi = 4,
                CiftStun = 8,
                TableNoExtraSpace = 16,
                _2 = 32,
                _3 = 64,
                _4 = 128,
                HepsindeBaslik = 256,
            }

            public Flags Flag;
            public List<string[]> Baslik = new List<string[]>();
            public List<string[]> Govde = new List<string[]>();
            public string Aciklama = "";
            public List<LinkInfo> Links = new List<LinkInfo>();

            public Table()
            {
            }
            public Table(Flags flag, params string[] baslik)
            {
                Flag = flag;
                if (baslik.Length > 0) Baslik.Add(baslik);
            }
            public Table(Flags flag, string aciklama)
            {
                Flag = flag;
                Aciklama = aciklama;
            }
            public Table(Flags flag)
            {
                Flag = flag;
            }
            public Table(List<string[]> rows, int baslik)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    if (i < baslik) Baslik.Add(rows[i]); else Govde.Add(rows[i]);
                }
            }
            public Table(string[,] cells, int baslik)
            {
                int nr = cells.GetLength(0), nc = cells.GetLength(1);
                for (int r = 0; r < nr; r++)
                {
                    string[] row = new string[nc];
                    for (int c = 0; c < nc; c++) row[c] = cells[r, c];
                    if (r < baslik) Baslik.Add(row); else Govde.Add(row);
                }
            }

            public int SatirSa
            {
                get { return Baslik.Count + Govde.Count; }
            }
            public int SutunSa()
            {
                int n = 0;
                foreach (string[] row in Hepsi()) n = Math.Max(n, row.Length);
                return n;
            }
            public List<string[]> Hepsi()
            {
                List<string[]> all = new List<string[]>(Baslik);
                all.AddRange(Govde);
                return all;
            }
            public string[,] ToStrArr()
            {
                List<string[]> all = Hepsi();
                string[,] cells = new string[all.Count, SutunSa()];
                for (int r = 0; r < all.Count; r++)
                    for (int c = 0; c < all[r].Length; c++) cells[r, c] = all[r][c];
                return cells;
            }
            public void Add(string[] row)
            {
                Govde.Add(row);
            }
            public void Add(object[] row)
            {
                string[] s = new string[row.Length];
                for (int i = 0; i < row.Length; i++) s[i] = row[i] == null ? "" : row[i].ToString();
                Govde.Add(s);
            }
            public void AddHead(string[] row)
            {
                Baslik.Add(row);
            }
            /// <summary>Satırları eşit uzunluğa getirir, boş hücreleri "" yapar</summary>
            public void PadRows()
            {
                int n = SutunSa();
                foreach (List<string[]> list in new List<string[]>[] { Baslik, Govde })
                    for (int r = 0; r < list.Count; r++)
                    {
                        string[] row = list[r];
                        if (row.Length < n) Array.Resize(ref row, n);
                        for (int c = 0; c < n; c++) if (row[c] == null) row[c] = "";
                        list[r] = row;
                    }
                if (Aciklama == null) Aciklama = "";
            }
            public void CopyFormatTo(Table target)
            {
                target.Flag = Flag;
                target.Aciklama = Aciklama;
            }
            /// <summary>Son satırın col sütunundaki hücreyi bağlantı yapar</summary>
            public void ConvToLink(int col, LinkInfo.IAutoRun autoRun)
            {
                int row = Govde.Count - 1;
                Links.Add(new LinkInfo(row + "_" + col, 1, new string[] { Govde[row][col] }, autoRun));
            }
        }

        [Serializable]
        public class PictInfo
        {
            public string Name;
            public Bitmap Bitmap { get; set; }
            public string Aciklama = "";
            public float AdditionalPosY;
            public float SizeMultip;

            public PictInfo(string name, Bitmap bitmap, float sizeMultip)
            {
                Name = name;
                Bitmap = bitmap;
                SizeMultip = sizeMultip;
            }
        }

        [Serializable]
        public class LinkInfo
        {
            public interface IAutoRun
            {
                void RunCommand(LinkInfo link, int index, DocBase doc, DocView view, Form form);
            }

            public string Name;
            public string[] LinkText;
            public IAutoRun AutoRun;
            /// <summary>0: çıktıda gizli, 1: çıktıda yalnız ilk parça</summary>
            public byte VisibleInPrint;

            public LinkInfo(string name, byte visibleInPrint, string[] linkText, IAutoRun autoRun)
            {
                Name = name;
                VisibleInPrint = visibleInPrint;
                LinkText = linkText;
                AutoRun = autoRun;
            }
        }

        [Serializable]
        public class DrawBase
        {
            public static class HorAlign
            {
                public const int L = 0;
                public const int R = 100;
                public const int C = 200;
            }
            public enum BorderTypes { None, Single, Double }

            public int AlignHor;
            public int AddKoordY;
            public float CizOran;
            public BorderTypes BorderType;
            List<DrawObject> entities = new List<DrawObject>();
            public IEnumerable<DrawObject> Entities { get { return entities; } }

            public void AddPoliLine(IList<Vec2> points, bool closed)
            {
                PoliLine pl = new PoliLine();
                foreach (Vec2 v in points) pl.p.Add(new Vec2f(v));
                pl.Closed = (byte)(closed ? 1 : 0);
                entities.Add(pl);
            }
            public void OranAyarla(float width, float height)
            {
                CizOran = OranAyarla(width, height, Bounds(null));
            }
            public static float OranAyarla(float width, float height, Vec2f[] bounds)
            {
                float dx = bounds[1].X - bounds[0].X, dy = bounds[1].Y - bounds[0].Y;
                float sx = dx > 0 ? width / dx : float.MaxValue, sy = dy > 0 ? height / dy : float.MaxValue;
                float s = Math.Min(sx, sy);
                return s == float.MaxValue ? 1f : s;
            }
            /// <summary>{ sol alt, sağ üst }</summary>
            public Vec2f[] Bounds(Graphics g)
            {
                Vec2f min = new Vec2f(float.MaxValue, float.MaxValue), max = new Vec2f(float.MinValue, float.MinValue);
                foreach (DrawObject d in entities)
                    foreach (Vec2f v in d.Points())
                    {
                        min.X = Math.Min(min.X, v.X); min.Y = Math.Min(min.Y, v.Y);
                        max.X = Math.Max(max.X, v.X); max.Y = Math.Max(max.Y, v.Y);
                    }
                if (min.X > max.X) { min = new Vec2f(0f, 0f); max = new Vec2f(1f, 1f); }
                return new Vec2f[] { min, max };
            }

            [Serializable]
            public abstract class DrawObject
            {
                public enum Types { Line, PolyLine, Circle, Text }
                public abstract Types Type { get; }
                public Color Color = Color.Black;
                public float PenWidth = 1f;
                public Pen GetPen()
                {
                    return new Pen(Color, PenWidth);
                }
                internal abstract IEnumerable<Vec2f> Points();
            }
            [Serializable]
            public class Line : DrawObject
            {
                public Vec2f p1, p2;
                public override Types Type { get { return Types.Line; } }
                internal override IEnumerable<Vec2f> Points() { return new Vec2f[] { p1, p2 }; }
            }
            [Serializable]
            public class PoliLine : DrawObject
            {
                public List<Vec2f> p = new List<Vec2f>();
                public byte Closed;
                public Color FillColor = Color.Empty;
                public override Types Type { get { return Types.PolyLine; } }
                public Brush GetBrush()
                {
                    return FillColor.IsEmpty ? null : new SolidBrush(FillColor);
                }
                internal override IEnumerable<Vec2f> Points() { return p; }
            }
            [Serializable]
            public class Circle : DrawObject
            {
                public Vec2f cent;
                public float rad;
                public Color FillColor = Color.Empty;
                public override Types Type { get { return Types.Circle; } }
                public Brush GetBrush()
                {
                    return FillColor.IsEmpty ? null : new SolidBrush(FillColor);
                }
                internal override IEnumerable<Vec2f> Points() { return new Vec2f[] { new Vec2f(cent.X - rad, cent.Y - rad), new Vec2f(cent.X + rad, cent.Y + rad) }; }
            }
            [Serializable]
            public class Text : DrawObject
            {
                public Vec2f loc;
                public string txt;
                public float Height = 10f;
                public float RotInRad;
                public override Types Type { get { return Types.Text; } }
                public Font Font(float scale)
                {
                    return new Font("Arial", Math.Max(1f, Height * scale), GraphicsUnit.Pixel);
                }
                public Color GetColor()
                {
                    return Color;
                }
                internal override IEnumerable<Vec2f> Points() { return new Vec2f[] { loc }; }
            }
        }

        /// <summary>Denklem nesneleri (Istinat bunları üretmez; görüntüleyici yerleştirir)</summary>
        public static class EquationSystem
        {
            [Serializable]
            public abstract class Assambly
            {
                public struct Boyut
                {
                    public float Ascent, Descent, Width;
                    public float Height() { return Ascent + Descent; }
                    public Boyut(float ascent, float descent, float width) { Ascent = ascent; Descent = descent; Width = width; }
                }
                internal abstract Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes);
                internal Boyut Measure(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut b = Olc(layout, g, sizes);
                    sizes[this] = b;
                    return b;
                }
            }
            [Serializable]
            public class String : Assambly
            {
                public string s;
                public bool SubSup, Bold, Italic;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Font f = SubSup ? layout.SmallFont : layout.MathFont;
                    float h = f.GetHeight(g);
                    return new Boyut(h * 0.5f, h * 0.5f, DocView.DocBlock.MeasureTextBounds(g, s, f).Right);
                }
            }
            [Serializable]
            public class Sup : Assambly
            {
                public Assambly Norm, Ust;
                public static float Raise(Boyut norm, Boyut ust)
                {
                    return Math.Max(0f, ust.Height() - norm.Ascent * 0.7f);
                }
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut n = Norm.Measure(layout, g, sizes), u = Ust.Measure(layout, g, sizes);
                    return new Boyut(n.Ascent + Raise(n, u), n.Descent, n.Width + Sub.Gap + u.Width);
                }
            }
            [Serializable]
            public class SubSup : Assambly
            {
                public Assambly Norm, Ust, Alt;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut n = Norm.Measure(layout, g, sizes), u = Ust.Measure(layout, g, sizes), a = Alt.Measure(layout, g, sizes);
                    return new Boyut(n.Ascent + Sup.Raise(n, u), n.Descent + Sub.Drop, n.Width + Sub.Gap + Math.Max(u.Width, a.Width));
                }
            }
            [Serializable]
            public class Sub : Assambly
            {
                public const float Gap = 1f;
                public const float Drop = 3f;
                public Assambly Norm, Alt;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut n = Norm.Measure(layout, g, sizes), a = Alt.Measure(layout, g, sizes);
                    return new Boyut(n.Ascent, n.Descent + Drop, n.Width + Gap + a.Width);
                }
            }
            [Serializable]
            public class Division : Assambly
            {
                public Assambly Ust, Alt;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut u = Ust.Measure(layout, g, sizes), a = Alt.Measure(layout, g, sizes);
                    return new Boyut(u.Height(), a.Height(), Math.Max(u.Width, a.Width) + 4f);
                }
            }
            [Serializable]
            public class Serial : Assambly
            {
                public const float Gap = 1f;
                public List<Assambly> Assms = new List<Assambly>();
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut b = new Boyut(0f, 0f, 0f);
                    foreach (Assambly a in Assms)
                    {
                        Boyut s = a.Measure(layout, g, sizes);
                        b.Ascent = Math.Max(b.Ascent, s.Ascent);
                        b.Descent = Math.Max(b.Descent, s.Descent);
                        b.Width += s.Width + Gap;
                    }
                    return b;
                }
            }
            [Serializable]
            public class Parantez : Assambly
            {
                public const float Margin = 1f;
                public const float Curve = 3f;
                public bool Koseli, Abs;
                public Assambly Ic;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut i = Ic.Measure(layout, g, sizes);
                    return new Boyut(i.Ascent + Margin, i.Descent + Margin, i.Width + 4 * Margin + 2 * Curve);
                }
            }
            [Serializable]
            public class LineSup : Assambly
            {
                public Assambly Ic;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut i = Ic.Measure(layout, g, sizes);
                    return new Boyut(i.Ascent + 2 * Root.TopGap, i.Descent, i.Width + 1f);
                }
            }
            [Serializable]
            public class Root : Assambly
            {
                public const float Step = 3f;
                public const float TopGap = 1.5f;
                public const float Tick = 1f;
                public Assambly Ic;
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    Boyut i = Ic.Measure(layout, g, sizes);
                    return new Boyut(i.Ascent + 2 * TopGap, i.Descent, i.Width + 3 * Step + 1f);
                }
            }
            [Serializable]
            public class Space : Assambly
            {
                internal override Boyut Olc(DocView.PageLayout layout, Graphics g, Dictionary<Assambly, Boyut> sizes)
                {
                    return new Boyut(0f, 0f, layout.LineHeight * 0.3f);
                }
            }
            [Serializable]
            public class Main : Serial
            {
                public string RefNo = "";
                public static string ShowRef(ref string refNo)
                {
                    return "(" + refNo + ")";
                }
            }
        }
    }
}

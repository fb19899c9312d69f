/*
 * Builds a document in memory as an ordered list of DocObject items (text, headings, tables,
 * pictures, drawings, equations, links, hidden-area markers and spacing) and exports it to several
 * targets. The Add methods append to Data and often return the new table or picture, so the caller
 * can keep filling it after it is already in place. ShowDoc chooses an export from a format
 * number; for file formats, the extension of the chosen file decides which writer runs. The GPR,
 * HTML, RTF, Word and CSV writers each walk Data front to back, raise Converting with a running
 * percentage and map each item type to their own output, skipping the types they cannot render.
 * The GPR writer lays text out on fixed-height pages through the mutable GprLayout struct and
 * turns bitmaps into a palette-plus-run-length string.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using System.Globalization;
using Genel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;

namespace nDocument
{
    [Serializable]
    public partial class DocBase
    {
        /// <summary>
        /// Default font name; PageSettings copies it into PreferredFontName when it is created.
        /// </summary>
        public const string FirstFont = "Calibri";
        /// <summary>
        /// Progress callback signature: a whole percentage from 1 to 100 and the item being handled
        /// at that moment.
        /// </summary>
        public delegate void ConvertingDelegate(int Percent, DocObject DoObj);
        /// <summary>
        /// All five Generate writers raise this once per change in whole percent. Colone throws
        /// while any handler is attached.
        /// </summary>
        public  event ConvertingDelegate Converting;
        /// <summary>
        /// Page-level settings. The GPR writer prints FirmaIs and ProjeIsim in every page header,
        /// GenerateDoc saves to DocumentSaveName, and the * operator copies the two font sizes from
        /// it.
        /// </summary>
        public PageSettings Page;
        /// <summary>
        /// Content in output order. Every Add method appends here and every writer reads it from
        /// index 0 upward, so the list order is the rendered order.
        /// </summary>
        public Arayuz.List2<DocObject> Data;
        public static Bir CiktiBirim;
        public static DocBase DebugDoc;
        public bool WorkFromFile;
        /// <summary>
        /// When true, GenerateDoc shades the header rows of each Word table gray (rows with index
        /// below Baslik.Count).
        /// </summary>
        public bool WordTableColor;
        /// <summary>
        /// When true, GenerateDoc leaves Word visible after saving. When false, it closes the
        /// document and quits the Word instance it started.
        /// </summary>
        public bool WordDocFinishCheck;
        /// <summary>
        /// Character budget of one GPR text line. Shorter texts go out as one line, longer ones are
        /// word-wrapped to it, and table columns are widened toward it. The constructor sets it to
        /// 100.
        /// </summary>
        public short GPRMaxSatUz;
        /// <summary>
        /// Random id drawn in the constructor. Colone copies it through serialization, so a clone
        /// reports the same DOCID as its source.
        /// </summary>
        ulong docId;
        public ulong DOCID { get { return docId; } }

        public object Tag;
        /// <summary>
        /// Character table filled from VB6.ChrC at construction. GprKarakter reads it to replace a
        /// few symbols in GPR output.
        /// </summary>
        char[] charTable;
        /// <summary>
        /// Ids registered through HesapIcerikEkle; List.Contains keeps each value in it at most
        /// once.
        /// </summary>
        List<uint> hesapIcerikleri;
        /// <summary>
        /// Registers an id once. The first call stores it and returns true; any repeat returns
        /// false without change, e.g. adding 7 twice gives true, then false. The lookup is linear
        /// in the number of ids already held.
        /// </summary>
        public bool HesapIcerikEkle(uint EklenecekIcerik)
        {
            if (hesapIcerikleri.Contains(EklenecekIcerik)) return false;
            hesapIcerikleri.Add(EklenecekIcerik);
            return true;
        }

        public DocBase()
        {
             // Defaults: an empty content list, Word table shading and the Word finish check on,
             // default page settings and a 100-character GPR line width.
             Data = new Genel.Arayuz.List2<DocObject>();
             WorkFromFile = true;
             WordTableColor = true;
             WordDocFinishCheck = true;
             Page = new PageSettings();
             GPRMaxSatUz = 100;
             // A fresh random id per new document; only Colone carries an existing id over.
             docId = MyM.RandomID();
             charTable = VB6.ChrC();
             hesapIcerikleri = new List<uint>();
        }
        /// <summary>
        /// Dokümanın birebir kopyası DocID değişmez
        /// </summary>
         public DocBase Colone()
        {
            // BinaryFormatter serializes the delegate field behind the Converting event, which
            // would drag every subscriber and its object graph into the copy. Handlers therefore
            // have to be detached before cloning. The round trip yields a deep copy of the
            // serialized graph, including docId.
            if (Converting != null) throw new Exception("kopyalamadan önce bağlantıları kesin");
            MemoryStream ams = new MemoryStream();
            BinaryFormatter af1 = new BinaryFormatter();
            af1.Serialize(ams, this);
            // Serialize leaves the stream at its end, and Deserialize reads from the current
            // position, so the stream must be rewound to 0 first.
            ams.Seek(0, SeekOrigin.Begin);
            DocBase takDoc =  (DocBase)af1.Deserialize(ams);
            return takDoc;
        }
         /// <summary>
         /// Builds a throwaway document that shows a polyline twice: as a vector drawing scaled
         /// with OranAyarla(600, 600), and as a No/X/Y table with one row per vertex. For example,
         /// three points give rows numbered 0, 1 and 2. Format 6 opens it in a viewer window when
         /// show is true, and the document is returned either way. NoInlining stops the JIT from
         /// inlining this method into its caller.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public static DocBase ShowDocObj(IList<Vec2> polikenar, bool show)
         {
             DocBase DocView = new DocBase();

             var drawing = DocView.AddDrawBase();
             drawing.AddPoliLine(polikenar, false);
             drawing.OranAyarla(600, 600);

             var table = DocView.AddTable("No", "X", "Y");

             for (int i = 0; i < polikenar.Count; i++) table.Add(new object[] { i, polikenar[i].X, polikenar[i].Y });

             if (show) DocView.ShowDoc(6);

             return DocView;
         }
        /// <summary>
        /// Puts the numbers in a one-row table when Left2Right is true and a one-column table
        /// otherwise. It then hands off to ShowDoc format 3, which asks for a file name and writes
        /// according to its extension.
        /// </summary>
        public static void ShowDocObj(IList<double> Table, bool Left2Right)
        {
            DocBase dt = new DocBase();
            dt.Add(Table, Left2Right);
            dt.ShowDoc(3);
        }

        /// <summary>
        /// Writes a numeric matrix through Add(double[,]), so exact zeros print as "0", then opens
        /// the format-3 save dialog.
        /// </summary>
        public static void ShowDocObj(double[,] Table)
        {
            DocBase dt = new DocBase();
            dt.Add(Table);
            dt.ShowDoc(3);
        }


        /// <summary>
        /// Shows a string grid as one table through the format-3 save dialog.
        /// </summary>
        public static void ShowDocObj(string[,] Table)
        {
            DocBase tur = new DocBase();
            tur.Add(Table);
            tur.ShowDoc(3);
        } 
        /// <summary>
        /// Shows a list of string rows as one table through the format-3 save dialog.
        /// </summary>
        public static void ShowDocObj(List<string[]> Table)
        {
            DocBase tur = new DocBase();
            tur.Add(Table);
            tur.ShowDoc(3);
        }
        /// <summary>
        /// Appends a link item keyed by a random 10-character string, with the print-visibility
        /// byte, link texts and AutoRun hook stored in LinkInfo. All five file writers in this
        /// class skip link items.
        /// </summary>
        public void AddLink(DocObject.LinkInfo.IAutoRun AutoRun, byte VisibleInPrint, params string[] LinkText)
        {
            DocObject d = new DocObject(ObjType.Link);
            d.o = new DocObject.LinkInfo(MyM.RandomStr(10), VisibleInPrint, LinkText, AutoRun);
            Data.Add(d);
        }
        /// <summary>
        /// Appends an empty equation system and returns it to be filled. The item is already in
        /// Data, so later changes show wherever equations are rendered. The file writers here skip
        /// it.
        /// </summary>
        public DocObject.EquationSystem.Main AddEquation(DocObject.Flags Flag = DocObject.Flags.None)
        {
            DocObject d = new DocObject(ObjType.Equation);
            DocObject.EquationSystem.Main eqs = new DocObject.EquationSystem.Main();
            d.Flag = Flag;
            d.o = eqs;
            Data.Add(d);
            return eqs;
        }
        /// <summary>
        /// Adds a picture by name only, so it borrows the bitmap of an earlier picture with the
        /// same name, if there is one.
        /// </summary>
        public DocObject.PictInfo AddPicture(string PictureName)
        {
            return AddPicture(PictureName, null, DocObject.Flags.None);
        }
        /// <summary>
        /// Forwards with NaN as SizeMultip.
        /// </summary>
        public DocObject.PictInfo AddPicture(string PictureName, Bitmap Bitmap, DocObject.Flags Flag)
        {
            return AddPicture(PictureName, Bitmap, Flag, float.NaN);
        }
        /// <summary>
        /// With no bitmap given, the first earlier picture whose name matches case-insensitively
        /// (current culture) lends its bitmap, so one image can appear several times by name. With
        /// no match, the item holds a null bitmap, and every writer here then skips it. The
        /// PictInfo is returned after being appended.
        /// </summary>
        public DocObject.PictInfo AddPicture(string PictureName, Bitmap Bitmap, DocObject.Flags Flag,float SizeMultip)
        {
            if (Bitmap == null) foreach (DocObject dob in this.Data) if (dob.ot == ObjType.Picture)
                    {
                        DocObject.PictInfo pf = (DocObject.PictInfo)dob.o;
                        if (pf.Name.Equals(PictureName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            Bitmap = pf.Bitmap;
                            break;
                        }
                    }
            DocObject.PictInfo pt = new DocObject.PictInfo(PictureName, Bitmap, SizeMultip);
            DocObject d = new DocObject(pt);
            d.Flag = Flag;
            Data.Add(d);
            return pt;
        }
        /// <summary>
        /// Generates a name of the form "pic" plus a random id, so unnamed pictures do not collide
        /// in name lookups or in the picture file names the HTML writer derives.
        /// </summary>
        public DocObject.PictInfo AddPicture(Bitmap Picture)
        {
            return AddPicture("pic" + MyM.RandomID(), Picture, DocObject.Flags.None);
        }
        public DocObject.PictInfo AddPicture(Bitmap Picture,float SizeMultip)
        {
            return AddPicture("pic" + MyM.RandomID(), Picture, DocObject.Flags.None,SizeMultip);
        }
        public DocObject.PictInfo AddPicture(string PictureName, Bitmap Picture)
        {
            return this.AddPicture(PictureName, Picture, DocObject.Flags.None);
        }
        /// <summary>
        /// Adds an empty vector drawing with no flags.
        /// </summary>
        public DocObject.DrawBase AddDrawBase()
        {
            return this.AddDrawBase(DocObject.Flags.None);
        }
        public DocObject.DrawBase AddDrawBase(DocObject.Flags flag)
        {
            return AddDrawBase(new DocObject.DrawBase(), flag);
        }
        /// <summary>
        /// Appends the given drawing, then applies PicRight as right horizontal alignment on the
        /// drawing itself. The flag test is a bit test, so other flags may be combined with it.
        /// </summary>
        public DocObject.DrawBase AddDrawBase(DocObject.DrawBase ekle, DocObject.Flags flag)
        {
            DocObject d = new DocObject(ObjType.VectorDraw);
            d.o = ekle;
            d.Flag=flag;
            Data.Add(d);
            if ((flag & DocObject.Flags.PicRight) != 0) ekle.AlignHor = DocObject.DrawBase.HorAlign.R;
            return ekle;
        }
        /// <summary>
        /// Replaces the bitmap on every picture whose name matches case-insensitively, not only the
        /// first. With no match, nothing changes.
        /// </summary>
        public void ChangePicture(string PictureName, Bitmap Picture)
        {
            foreach (DocObject dob in this.Data) if (dob.ot == ObjType.Picture)
                {
                    DocObject.PictInfo pf = (DocObject.PictInfo)dob.o;
                    if (pf.Name.Equals(PictureName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        pf.Bitmap = Picture;
                    }
                }
        }
        public void AppendLast(string s)
        {
            AppendLast(s, true);
        }
        /// <summary>
        /// Walks back to the most recent item whose payload is exactly a String and extends it. For
        /// example, "Total" with "12" becomes "Total 12" when BoslukBirak is true and "Total12"
        /// when it is false. If no item holds a string, nothing changes.
        /// </summary>
        public void AppendLast(string s, bool BoslukBirak)
        {
            for (int i = Data.Count - 1; i >= 0; i--) if (Data[i].o.GetType() == typeof(String))
                {
                    if (BoslukBirak)
                    {
                        Data[i].o = (String)Data[i].o + " " + s;
                    }
                    else
                    {
                        Data[i].o = (String)Data[i].o + s;
                    }
                    break;
                }
        }
        /// <summary>
        /// Appends a bare item of the given type and returns it, so the caller can set its payload.
        /// </summary>
        public DocObject Add(ObjType _ot)
        {
            DocObject obj = new DocObject(_ot);
            Data.Add(obj);
            return obj;
        }
        public void Add(string s)
        {
            Data.Add(new DocObject(s));
        }
        /// <summary>
        /// Hidden areas are bracketed by GizliAlan items: a start marker that carries a name and an
        /// end marker that carries an empty string. Only the most recent marker counts. An end
        /// marker, or no marker at all, means no area is open (true); a named start means one is
        /// still open (false).
        /// </summary>
        public bool GizliAlanKapali()
        {
            for (int i = Data.Count - 1; i >= 0; i--) if (Data[i].ot == ObjType.GizliAlan) return Data[i].o.ToString() == "";
            return true;
        }
        public  void GizliAlanBasla(string s)
        {
            // An empty name is replaced by a language-dependent prefix plus a random id, so an
            // empty string never becomes a start marker (it would read as an end marker).
            if (s == "") s = Arayuz.DilGenel.cl( "Gizlenebilir Alan_", "Hiddenable Area_") + MyM.RandomID();

            // Repeats until no start marker already carries the name. Each clash appends "_" and a
            // fresh random id, and the whole list is rescanned because the extended name could
            // clash again.
            bool suYok;
            do
            {
                suYok = true;
                foreach (DocObject dx in Data) if (dx.ot == ObjType.GizliAlan && dx.o.ToString() == s)
                {
                    suYok = false;
                    s = s + "_" + MyM.RandomID();
                }
            } while (!suYok);
            Data.Add(new DocObject(ObjType.GizliAlan, s));
        }
        public void GizliAlanBitis()
        {
            // The empty payload is what marks this item as an end marker for GizliAlanKapali.
            this.Data.Add(new DocObject(ObjType.GizliAlan, ""));
        }
        public  void ExtraSpace(float space)
        {
            // The space is stored as text through float.ToString, which uses the current culture's
            // decimal separator.
            this.Data.Add(new DocObject(ObjType.ExtraSpace, space.ToString()));
        }
        /// <summary>
        /// Wraps the text in Spcl formatting markup: bold, underline, or colour index 2 for blue
        /// and 0 for red. Any other TextType throws while Arayuz.DebugStop1 is set and otherwise
        /// falls back to plain text.
        /// </summary>
        public  void Add(TextType tt, string s)
        {

            switch (tt)
            {
                case TextType.TextBold: Add(Spcl._BLD(s)); break;
                case TextType.TextUnderlined: Add(Spcl._UND(s)); break;
                case TextType.ColorBlue: Add(Spcl._COL(s, 2)); break;
                case TextType.ColorRed: Add(Spcl._COL(s, 0)); break;
                default:
                    if (Arayuz.DebugStop1) throw new NotImplementedException();
                    Add(s);
                    break;
            }
        }
        /// <summary>
        /// Levels 1 to 4 go through the byte-level DocObject constructor. Any other number, e.g. 5,
        /// is added as plain text.
        /// </summary>
        public  void AddHeading(byte HeadNo, string s)
        {

            switch (HeadNo)
            {
                case 1: Data.Add(new DocObject((byte)1, s)); break;
                case 2: Data.Add(new DocObject((byte)2, s)); break;
                case 3: Data.Add(new DocObject((byte)3, s)); break;
                case 4: Data.Add(new DocObject((byte)4, s)); break;
                default:
                    Add(s);
                    break;
            }
        }
        /// <summary>
        /// Heading types are routed to the byte-level constructor (Heading3 becomes level 3). Every
        /// other type stores s as its payload.
        /// </summary>
        public  void Add(ObjType ot, string s)
        {

            switch (ot)
            {
                case ObjType.Heading1: Data.Add(new DocObject((byte)1, s)); break;
                case ObjType.Heading2: Data.Add(new DocObject((byte)2, s)); break;
                case ObjType.Heading3: Data.Add(new DocObject((byte)3, s)); break;
                case ObjType.Heading4: Data.Add(new DocObject((byte)4, s)); break;
                default:
                    Data.Add(new DocObject(ot, s));
                    break;
            }
        }
        /// <summary>
        /// Each AddTable overload creates the table, appends it at once and returns it, so rows
        /// added afterwards still reach the output. The overloads differ only in the Table
        /// constructor they call and the flags they pass.
        /// </summary>
        public  DocObject.Table AddTable(DocObject.Table.Flags flag, params string[] baslik)
        {
            DocObject.Table t = new DocObject.Table(flag, baslik);
            Data.Add(new DocObject(t));
            return t;
        }
        public  DocObject.Table AddTable(params string[] baslik)
        {
            DocObject.Table t = new DocObject.Table(DocObject.Table.Flags.None, baslik);
            Data.Add(new DocObject(t));
            return t;
        }
        public  DocObject.Table AddTable(DocObject.Table.Flags flag, string acikla)
        {
            DocObject.Table t = new DocObject.Table(flag, acikla);
            Data.Add(new DocObject(t));
            return t;
        }
        public  DocObject.Table AddTable(string acikla)
        {
            DocObject.Table t = new DocObject.Table(DocObject.Table.Flags.None, acikla);
            Data.Add(new DocObject(t));
            return t;
        }
        public  DocObject.Table AddTable(DocObject.Table.Flags flag)
        {
            DocObject.Table t = new DocObject.Table(flag);
            Data.Add(new DocObject(t));
            return t;
        }
        public DocObject.Table AddTable()
        {
            DocObject.Table t = new DocObject.Table();
            Data.Add(new DocObject(t));
            return t;
        }
        /// <summary>
        /// Appends a table built elsewhere and returns it for chaining.
        /// </summary>
        public  DocObject.Table Add(DocObject.Table s)
        {
            Data.Add(new DocObject(s));
            return s;
        }
        /// <summary>
        /// Rows of the list become table rows, with 0 passed as baslik.
        /// </summary>
        public  DocObject.Table Add(List<string[]> s)
        {
            DocObject.Table tb = new DocObject.Table(s, 0);
            Data.Add(new DocObject(tb));
            return tb;
        }
        public DocObject.Table Add(List<string[]> s,int baslik)
        {
            DocObject.Table tb = new DocObject.Table(s,baslik);
            Data.Add(new DocObject(tb));
            return tb;
        }
        /// <summary>
        /// Lays the strings out horizontally, e.g. {"a","b","c"} becomes a 1×3 grid.
        /// </summary>
        public  DocObject.Table Add(IList<string> Tablo)
        {
            int gh = Tablo.Count;
            string[,] s = new string[1, gh];
            for (int i = 0; i < gh; i++)
            {
                s[0, i] = Tablo[i];
            }
            return Add(s);
        }
        /// <summary>
        /// Yatay eklenir
        /// </summary>
        public DocObject.Table Add(IList<int> Array)
        {
            // Each int is converted with ToString and placed in a single row before going through
            // Add(string[,]).
            int gh = Array.Count;
            string[,] s = new string[1, gh];
            for (int i = 0; i < gh; i++)
            {
                s[0, i] = Array[i].ToString();
            }
            return Add(s);
        }
        /// <summary>
        /// Yatay eklenir
        /// </summary>
        public DocObject.Table Add(IList<double> Array)
        {
            // Each double goes through ToString, so the decimal separator follows the current
            // culture, e.g. 2.5 prints as "2,5" under a culture that uses a comma.
            int gh = Array.Count;
            string[,] s = new string[1, gh];
            for (int i = 0; i < gh; i++)
            {
                s[0, i] = Array[i].ToString();
            }
            return Add(s);
        }
        public DocObject.Table Add(IList<double> Array,bool Left2Right)
        {
            // Left2Right reuses the horizontal overload. Otherwise the values form an n×1 column,
            // one per row.
            if (Left2Right) return Add(Array);

            int gh = Array.Count;
            string[,] s = new string[gh, 1];
            for (int i = 0; i < gh; i++)
            {
                s[i, 0] = Array[i].ToString();
            }
            return Add(s);
        }
        /// <summary>
        /// Each point becomes one row with X in column 0 and Y in column 1.
        /// </summary>
        public DocObject.Table Add(IList<Vec2> list)
        {
            int gh = list.Count;
            string[,] s = new string[gh, 2];
            for (int i = 0; i < gh; i++)
            {
                s[i, 0] = list[i].X.ToString();
                s[i, 1] = list[i].Y.ToString();
            }
            return Add(s);
        }
        public  DocObject.Table Add(double[,] Matrix,bool UseFloat)
        {
            return Add(Matrix, 0, UseFloat);
        }
        public  DocObject.Table Add(double[,] Matrix)
        {
            return Add(Matrix,0,false);
        }
        /// <summary>
        /// A null matrix yields a single "---" cell. Any value whose magnitude is at or below
        /// ZeroVal prints as "0", e.g. with ZeroVal 1e-9, 3e-12 shows as "0" while 0.5 stays.
        /// UseFloat routes non-zero values through Bir.Round4 instead of ToString.
        /// </summary>
        public DocObject.Table Add(double[,] Matrix,double ZeroVal,bool UseFloat)
        {
            if (Matrix == null)
            {
                return Add(new string[1,1] { {"---"}});
            }
            // GetUpperBound plus one gives the length of each dimension, so the string grid has
            // the matrix's shape.
            int myMAX = Matrix.GetUpperBound(0) + 1;
            int myK = Matrix.GetUpperBound(1) + 1;
            string[,] Str = new string[myMAX, myK];
            for (int satyr = 0; satyr < myMAX; satyr++)
            {
                for (int Kk = 0; Kk < myK; Kk++)
                {
                    if (Math.Abs(Matrix[satyr, Kk]) > ZeroVal)
                    {
                        if (UseFloat)
                        {
                            Str[satyr, Kk] = Bir.Round4(Matrix[satyr, Kk]);
                        }
                        else
                        {
                            Str[satyr, Kk] = Matrix[satyr, Kk].ToString();
                        }
                    }
                    else
                    {
                        Str[satyr, Kk] = "0";
                    }
                }
            }
            return Add(Str);
        }
        /// <summary>
        /// Uses 0 for the baslik argument of the Table constructor.
        /// </summary>
        public  DocObject.Table Add(string[,] s)
        {
            return Add(s, 0);
        }
        public  DocObject.Table Add(string[,] s, int baslik)
        {
            DocObject.Table tb = new DocObject.Table(s,baslik);
            Data.Add(new DocObject(tb));
            return tb;
        }
        public DocObject.Table Add(string[,] s, DocObject.Table.Flags Flag)
        {
            return Add(s, Flag, 0);
        }
        /// <summary>
        /// Flag here is the table's own Table.Flags. The List&lt;string[]&gt; overloads below set
        /// DocObject.Flags on the wrapping item instead.
        /// </summary>
        public DocObject.Table Add(string[,] s, DocObject.Table.Flags Flag,int baslik)
        {
            DocObject.Table tb = new DocObject.Table(s, baslik);
            tb.Flag = Flag;
            DocObject dm = new DocObject(tb);
            Data.Add(dm);
            return tb;
        }
        public DocObject.Table Add(List<string[]> s, DocObject.Flags Flag)
        {
            return Add(s, Flag, 0);
        }
        /// <summary>
        /// The flag goes on the DocObject that wraps the table, not on the table.
        /// </summary>
        public DocObject.Table Add(List<string[]> s, DocObject.Flags Flag, int baslik)
        {
            DocObject.Table tb = new DocObject.Table(s, baslik);
            DocObject dm = new DocObject(tb);
            dm.Flag = Flag;
            Data.Add(dm);
            return tb;
        }
        /// <summary>
        /// Appends every item of the other document's Data in order. The other document keeps its
        /// own list unchanged.
        /// </summary>
        public  void Add(DocBase add)
        {
            foreach (DocObject dd in add.Data)
            {
                Data.Add(dd);
            }
        }
        /// <summary>
        /// Encodes a bitmap as the text block embedded in GPR files: a header, a palette of
        /// quantised colours, then a run-length-encoded stream of palette codes. Every number is
        /// written as characters offset by 40 through VB6.Chr. The palette may hold at most myGRen
        /// colours (215 when UseBlack, 64 otherwise). SatSay and KolSay return the row and column
        /// counts of what was encoded, after any cropping.
        /// </summary>
        private string myGetPictMatrix(Bitmap tap, bool UseBlack, out int SatSay, out int KolSay)
        {
            string sonuc = "";
            // Besides capping the palette, myGRen is the radix for every two-character number in
            // the header and run lengths.
            int myGRen = UseBlack ? 215 : 64;
            // Four bytes per pixel, matching RGBDiziYcp, so one row spans 4 × width bytes.
            byte[] RGBDizi = Arayuz.Bitmap2ByteRGBA32(tap, 1);
            SatSay = tap.Height;
            KolSay = tap.Width;
            int RGBDiziYcp = 4;
            int RGBDiziKol = RGBDiziYcp * KolSay;
            // Clears every fourth byte from index 4 to the end before the colour scan.
            for (int i = 4; i < RGBDizi.Length; i += 4)
            {
                RGBDizi[i] = 0;
            }
            int mySat, Kol, myByte, mytr;
            int beyazIndex = 0;
            int[] coz = new int[257];
            byte mR, mG, mB, mR2, mG2, mB2;
            int arakodner = 0;
            int yaz = 0;
            int KolSon = 0;
            int SatSon = 0;
            int KolBas = KolSay;
            int SatBas = SatSay;
            int renkçap = 0;
            // One code byte per pixel plus slack. Unwritten entries stay 0, and the encoder treats
            // a code below 40 as the end of the stream.
            byte[] reskod = new byte[RGBDiziKol * SatSay / RGBDiziYcp + RGBDiziYcp + 1];
            byte[,] RGBlist = new byte[257, 3];
            // Tries ever coarser colour steps. renkçap runs 4, 8, …, 256, and each channel is
            // divided by it, so with step 4 the channel values 200 to 203 all map to 50. If a pass
            // finds more than myGRen distinct colours, it sets farkli and restarts with the next
            // step. All per-pass state is reset at the top so nothing from a rejected pass leaks
            // in.
            for (int UseMod = 2; UseMod <= 8; UseMod++)
            {
                renkçap = (int)Math.Pow(2, UseMod);
                RGBlist = new byte[257, 3];
                coz = new int[257];
                arakodner = 0;
                yaz = 0;
                KolSon = 0;
                SatSon = 0;
                KolBas = KolSay;
                SatBas = SatSay;
                bool farkli = false;
                // Rows are counted from 1, so row mySat ends at byte mySat × RGBDiziKol, and the
                // inner loop steps one pixel (4 bytes) at a time across that row.
                for (mySat = 1; mySat <= SatSay && !farkli; mySat++)
                {
                    myByte = mySat * RGBDiziKol;
                    for (Kol = myByte - RGBDiziKol + 1; Kol <= myByte; Kol += RGBDiziYcp)
                    {
                        if (Kol < myByte)
                        {
                            mR = RGBDizi[Kol];
                            mG = RGBDizi[Kol + 1];
                            mB = RGBDizi[Kol + 2];
                            mR2 = (byte)(mR / renkçap);
                            mG2 = (byte)(mG / renkçap);
                            mB2 = (byte)(mB / renkçap);
                            mytr = 0;
                            // Linear search of the palette built so far. Slots start at 1, so mytr
                            // 0 means the quantised colour is new.
                            for (int i = 1; i <= arakodner; i++)
                            {
                                if (mR2 == RGBlist[i, 0] && mG2 == RGBlist[i, 1] && mB2 == RGBlist[i, 2])
                                {
                                    mytr = i;
                                    break;
                                }
                            }
                            if (mytr == 0)
                            {
                                arakodner += 1;
                                mytr = arakodner;
                                // The slot number already went past the cap, so this pass is
                                // abandoned before writing into the palette.
                                if (arakodner > myGRen)
                                {
                                    // Renk sayısı sınırı aşıldı, daha kaba renk aralığıyla tekrar dene
                                    farkli = true;
                                    break;
                                }
                                // Set only when a new slot is opened by an exactly white pixel.
                                // That slot number goes into the header.
                                if (mR == 255 && mG == 255 && mB == 255)
                                {
                                    beyazIndex = arakodner;
                                }
                                RGBlist[arakodner, 0] = mR2;
                                RGBlist[arakodner, 1] = mG2;
                                RGBlist[arakodner, 2] = mB2;
                            }
                            coz[mytr] += 1;
                            // Codes are slot + 40, so every pixel code is at least 41 and a 0 byte
                            // can mark the end.
                            reskod[yaz] = (byte)(mytr + 40);
                            yaz += 1;
                            // Any pixel that is not pure white widens the bounding box used for
                            // cropping. Columns are counted from 0 and rows from 1.
                            if (mR < 255 || mG < 255 || mB < 255)
                            {
                                int kolNo = (Kol - myByte + RGBDiziKol) / RGBDiziYcp;
                                KolBas = KolBas < kolNo ? KolBas : kolNo;
                                SatBas = SatBas < mySat ? SatBas : mySat;
                                KolSon = KolSon > kolNo ? KolSon : kolNo;
                                SatSon = SatSon > mySat ? SatSon : mySat;
                            }
                        }
                    }
                }
                if (!farkli) break;
            }
            // Picks the most used slot for the header. On a tie, the lower slot number wins
            // because the comparison is strict.
            int ArakodUst = 0;
            int ArakodUstirm = 0;
            for (int i = 1; i <= arakodner; i++)
            {
                if (coz[i] > ArakodUstirm)
                {
                    ArakodUstirm = coz[i];
                    ArakodUst = i;
                }
            }
            yaz = reskod.Length - 1;
            int eskiKolSay = KolSay;
            // Crops only when the non-white box leaves a margin on every side by these bounds. The
            // kept rows and columns are copied to the front of reskod, SatBas steps back by one
            // before copying, and a 0 is written after the last kept code to end the stream.
            if (KolBas > 0 && KolSon < KolSay && SatBas > 0 && SatSon < SatSay)
            {
                // boş kenar pikselleri atılıyor
                if (SatBas > 0) SatBas -= 1;
                yaz = 0;
                KolSay = KolSon - KolBas + 1;
                SatSay = SatSon - SatBas + 1;
                for (mySat = SatBas; mySat <= SatSon; mySat++)
                {
                    Kol = mySat * eskiKolSay;
                    for (int k = KolBas; k <= KolSon; k++)
                    {
                        reskod[yaz] = reskod[Kol + k];
                        yaz += 1;
                    }
                }
                reskod[yaz] = 0;
            }
            // Header order: width, height, palette size, most used slot (two characters each),
            // colour step, bytes per pixel, white slot, the UseBlack marker and two zero fields.
            // After that come three characters per palette colour, then "#".
            sonuc = IkiKarakter(KolSay, myGRen);
            sonuc += IkiKarakter(SatSay, myGRen);
            sonuc += IkiKarakter(arakodner, myGRen);
            sonuc += IkiKarakter(ArakodUst, myGRen);
            sonuc += TekKarakter(renkçap);
            sonuc += VB6.Chr[40 + RGBDiziYcp]; //Rgb
            sonuc += VB6.Chr[40 + beyazIndex];
            sonuc += VB6.Chr[UseBlack ? 40 : 41];
            sonuc += VB6.Chr[40];
            sonuc += VB6.Chr[40];
            for (int i = 1; i <= arakodner; i++)
            {
                sonuc = sonuc + VB6.Chr[40 + RGBlist[i, 0]] + VB6.Chr[40 + RGBlist[i, 1]] + VB6.Chr[40 + RGBlist[i, 2]];
            }
            sonuc += "#";
            // db is the largest count two base-myGRen digits can hold, e.g. 64 × 64 − 1 = 4095.
            int db = myGRen * myGRen - 1;
            int onceki = reskod[0];
            int Til = 1;
            // Run-length encoding of the codes. A single code is written as itself, runs of 2 or 3
            // as repeated characters, runs shorter than myGRen as "%" + count + code, and longer
            // runs as "&" + two-digit count + code. Runs above db are split, e.g. with db 4095 a
            // run of 10000 becomes 4095, 4095 and 1810.
            for (int lap = 1; lap <= yaz; lap++)
            {
                Kol = reskod[lap];
                if (Kol == onceki)
                {
                    Til++;
                }
                else
                {
                    if (Til == 1) sonuc += VB6.Chr[onceki];
                    else if (Til < 4)
                    {
                        sonuc += VB6.String(Til, onceki);
                    }
                    else if (Til < myGRen)
                    {
                        sonuc = sonuc + "%" + TekKarakter(Til) + VB6.Chr[onceki];
                    }
                    else
                    {
                        while (Til > db)
                        {
                            sonuc = sonuc + "&" + IkiKarakter(db, myGRen) + VB6.Chr[onceki];
                            Til -= db;
                        }
                        sonuc = sonuc + "&" + IkiKarakter(Til, myGRen) + VB6.Chr[onceki];
                    }
                    Til = 1;
                    onceki = Kol;
                }
                // A code below 40 is the terminator, so the stream stops even though the array
                // continues.
                if (Kol < 40) break;
            }
            sonuc += "#";
            return sonuc;
        }
        /// <summary>
        /// Writes a as two base-b digits, each offset by 40. For example, a = 500 and b = 64 give 7
        /// and 52, emitted as Chr[47] then Chr[92]. a must stay below b × b for the high digit to
        /// stay below b.
        /// </summary>
        private string IkiKarakter(int a, int b)
        {
            byte i, k;
            i = (byte)(a / b);
            k = (byte)(a - i * b);
            return VB6.Chr[i + 40] + VB6.Chr[k + 40];
        }
        /// <summary>
        /// One value as a single character, offset by 40 like the rest of the encoding.
        /// </summary>
        private string TekKarakter(int a)
        {
            return VB6.Chr[a + 40];
        }
        /// <summary>
        /// Swaps five symbols for characters from charTable so they survive the GPR file's code
        /// page.
        /// </summary>
        private string GprKarakter(string a)
        {
            return a.Replace('●', charTable[149]).Replace('Φ', charTable[248]).Replace('δ', charTable[235]).Replace('γ', charTable[205]).Replace('○', charTable[183]);
        }
        /// <summary>
        /// The ampersand must be escaped first. If it were replaced after "&lt;", the "&amp;lt;"
        /// just produced would turn into "&amp;amp;lt;".
        /// </summary>
        private string HtmlKarakter(string a)
        {
            return a.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("α", "&#945;").Replace("β", "&#946;").Replace("Δ", "&#916;");
        }



        /// <summary>
        /// Same as the full overload with no owner form and default paper size.
        /// </summary>
        public Form ShowDoc(int Format)
        {
            return ShowDoc(Format, null,0,0);
        }
        /// <summary>
        /// Asks the user for the CSV list separator and decimal separator, pre-filled with the last
        /// saved pair or the current culture's pair. Returns {list separator, decimal separator}.
        /// </summary>
        public static string[] CSVAyracSor()
        {
            string myLS;
            string ondalik,ondalik2;
            double half = 0.5;
            // The culture's decimal separator is read from how 0.5 prints: character 1 of "0.5" or
            // "0,5".
            ondalik = half.ToString().Substring(1, 1);
            myLS = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            ondalik2 = myLS + "   " + ondalik;
            // A pair saved earlier under the "CSV" setting replaces the culture default shown in
            // the prompt.
            ondalik2 = VB6.GetSetting(DocViewSettings.Ayarlar.Anahtarlar[0], DocViewSettings.Ayarlar.Anahtarlar[1], "CSV", ondalik2);
            string ReturnStr=Genel.DialogBox.InputBox(Arayuz.DilGenel.cl("Liste ayracını (genellikle \";\" veya \",\" kullanılır) ve ondalık ayracını seçiniz(genellikle \".\" veya \",\" kullanılır)",
                "Specify list seperator(generally \";\" or \",\" used) and digit seperator(generally \".\" or \",\" used)"), "Excel CSV", "   " + ondalik2 + "   ");
            // Fields are separated by spaces, so an answer like ";   ," yields ";" and ",". A
            // separator that is itself a space cannot be entered.
            var parts = ReturnStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length > 0) myLS = parts[0];
            // The setting is saved only when both fields were given. A single field changes the
            // list separator for this call alone.
            if (parts.Length > 1)
            {
                ondalik = parts[1];
                VB6.SaveSetting(DocViewSettings.Ayarlar.Anahtarlar[0], DocViewSettings.Ayarlar.Anahtarlar[1], "CSV", myLS+"   "+ondalik);
            }
            return new string[2] { myLS,ondalik};
        }
        /// <summary>
        /// Format 1, 3, 4 and 5 write a file through a save dialog, 2 builds a Word document, and 6
        /// and 7 render into a viewer form. Any other number throws. A return value is produced
        /// only for format 7; every other path returns null.
        /// </summary>
        public Form ShowDoc(int Format, Form ownerform,float PaperWidth,float PaperHeight)
        {
            switch (Format)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                        System.Windows.Forms.SaveFileDialog myDlg = new System.Windows.Forms.SaveFileDialog();
                        // The format only picks the dialog's filter. The writer is chosen below
                        // from the extension the user actually typed, so format 3 can still
                        // produce a CSV file.
                        myDlg.Filter = Format == 5 ? "Rich Text(*.rtf)|*.rtf" : Format == 4
                            ? "Excel(*.csv)|*.csv" : Format == 1 ? "StaEdit(*.gpr)|*.gpr" : "HTML(*.html)|*.html";
                        if (ownerform == null)
                        {
                            myDlg.ShowDialog();
                        }
                        else
                        {
                            myDlg.ShowDialog(ownerform);
                        }
                        // A cancelled dialog leaves FileName empty, and nothing is written.
                        if (myDlg.FileName == "") return null;
                        if (myDlg.FileName.ToLower().EndsWith(".gpr"))
                        {
                            GenerateGPRDoc(myDlg.FileName, true);
                        }
                        else if (myDlg.FileName.ToLower().EndsWith(".csv"))
                        {
                            GenerateExcelCSVDoc(myDlg.FileName, CSVAyracSor(), true, true);
                        }
                        else if (myDlg.FileName.ToLower().EndsWith(".rtf"))
                        {
                            GenerateRTFDoc(myDlg.FileName, true);
                        }
                        else
                            GenerateHTMLDoc(myDlg.FileName, true);
                    return null;
                case 2:
                    // Word export saves to Page.DocumentSaveName and ignores the paper size and
                    // owner arguments.
                    GenerateDoc();
                    return null;
                case 6:
                case 7:
                    DocView myDview = new DocView();
                    // A non-positive width or height falls back to DocView.DefaultPaper, so 0
                    // means the default size.
                    myDview.SetPaper(new PointF(PaperWidth > 0 ? PaperWidth : DocView.DefaultPaper.X, PaperHeight > 0 ? PaperHeight : DocView.DefaultPaper.Y));
                    Form myDocForm = new Form();
                    myDview.Parent = myDocForm;
                    myDview.DemoMode = false;
                    myDview.Dock = DockStyle.Fill;
                    myDview.RenderDocument(this);
                    // The form is 100 pixels wider than the rendered paper and 700 pixels tall.
                    myDocForm.Width = (int)myDview.PaperWidth + 100;
                    myDocForm.Height = 700;
                    myDocForm.WindowState = FormWindowState.Normal;
                    // Format 7 hands back the prepared form without showing it. Format 6 shows it,
                    // modeless without an owner and modal with one.
                    if (Format == 7)
                    {
                        return myDocForm;
                    }
                
                    else
                    {
                        if (ownerform == null)
                        {
                            myDocForm.Show();
                        }
                        else
                        {
                            myDocForm.ShowDialog(ownerform);
                        }
                    }
                    break;
                default:
                    throw new NotImplementedException();

            }
            return null;
        }
        /// <summary>
        /// Writes the document as a paged GPR drawing file. Texts, lines and encoded pictures are
        /// first collected per page in a GprLayout, then each page is written as a header, fixed
        /// frame lines, that page's lines, fixed header texts and that page's texts. The encoded
        /// picture blocks follow after all pages.
        /// </summary>
        public void GenerateGPRDoc(string FileName, bool Open)
        {
            GprLayout layout = new GprLayout();
            layout.Texts = new List<GprText>();
            layout.Lines = new List<GprLine>();
            layout.Pictures = new List<string>();
            // Usable rows run from 14 to 280 with 3 units per text line and a left margin of 16.
            // File coordinates are these units times 10. PictureId starts at 100 and is
            // incremented before use, so the first picture gets 101.
            layout.TopRow = 14;
            layout.BottomRow = 280;
            layout.LeftCol = 16;
            layout.LineHeight = 3;
            layout.Row = layout.TopRow;
            layout.PageNo = 1;
            layout.TextCount = 0;
            layout.LineCount = 0;
            layout.PictureId = 100;
            bool useBlack;
            // Pictures use the larger 215-colour palette (useBlack) unless this registry key
            // exists and holds a value named SGL64.
            RegistryKey regişi = Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\OUTPRN\Settings");
            if (regişi == null)
            {
                useBlack = true;
            }
            else
            {
                useBlack = regişi.GetValue("SGL64") == null;
                regişi.Close();
            }
            // Vertical room taken by a heading, and also its font value, negated.
            short headingSpace = 10;
            int lastPercent = -1;
            layout.TextCounts = new List<short>();
            layout.LineCounts = new List<short>();
            int count = Data.Count;
            for (int i = 0; i < count; i++)
            {
                DocObject Do1 = Data[i];
                // Integer division comes first, so for 3 items the percentages are 33, 66 and 100,
                // and Converting fires once per distinct value.
                int percent = (int)Math.Floor((double)(100 * (i + 1) / count));
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    Converting?.Invoke(lastPercent, Do1);
                }
                // An EndDoc item ends the export; anything after it is ignored.
                if (Do1.ot == ObjType.EndDoc) break;
                switch (Do1.ot)
                {
                    case ObjType.Nothing: break;
                    case ObjType.Text:
                    case ObjType.Heading1:
                    case ObjType.Heading2:
                    case ObjType.Heading3:
                    case ObjType.Heading4:
                        {
                            // Formatting markup is stripped before the symbol swap, so the length
                            // test below counts visible characters only.
                            string text = GprKarakter(Spcl.StripFormatting(Do1.Text));
                            // Only texts shorter than GPRMaxSatUz get heading treatment. A longer
                            // heading is wrapped like plain text and loses its "- … -" decoration.
                            if (text.Length < GPRMaxSatUz)
                            {
                                layout.TextCount += 1;
                                if (Do1.ot == ObjType.Heading1)
                                {
                                    layout.NextLine();
                                    text = "- " + text + " -";
                                    // Headings sit 50 units right of the left margin. Passing
                                    // (short)(-headingSpace) picks the font overload, so the font
                                    // value is −10 while body text uses DefaultFont 8.
                                    layout.Texts.Add(new GprText(layout.PageNo, text, (short)(10 * (layout.LeftCol + 50)), (short)(10 * layout.Row), (short)(-headingSpace)));
                                    layout.Advance(headingSpace);
                                    layout.NextLine();
                                }
                                else if (Do1.ot == ObjType.Heading2 || Do1.ot == ObjType.Heading3 || Do1.ot == ObjType.Heading4)
                                {
                                    layout.NextLine();
                                    text = "- " + text + " -";
                                    layout.Texts.Add(new GprText(layout.PageNo, text, (short)(10 * (layout.LeftCol + 50)), (short)(10 * layout.Row), (short)(-headingSpace)));
                                    layout.Advance(headingSpace);
                                }
                                else
                                {
                                    // The bool overload with false gives DefaultFont. The row then
                                    // advances one line, which may start a new page.
                                    layout.Texts.Add(new GprText(layout.PageNo, text, (short)(10 * layout.LeftCol), (short)(10 * layout.Row), false));
                                    layout.NextLine();
                                }
                            }
                            else
                            {
                                // Greedy word wrap. A line is flushed when adding the next word
                                // would pass GPRMaxSatUz, e.g. with 100, a line of 96 characters
                                // plus a 6-letter word is written before that word. A single word
                                // longer than the limit still goes out whole on its own line.
                                string[] words = text.Split(' ');
                                string lineText = "";
                                for (int ti = 0; ti < words.Length; ti++)
                                {
                                    if (lineText.Length + words[ti].Length > GPRMaxSatUz)
                                    {
                                        layout.TextCount += 1;
                                        layout.Texts.Add(new GprText(layout.PageNo, lineText, (short)(10 * layout.LeftCol), (short)(10 * layout.Row), false));
                                        layout.NextLine();
                                        lineText = "";
                                    }

                                    lineText = lineText + words[ti] + " ";
                                    // The last word flushes whatever remains, even if the line is
                                    // short.
                                    if (ti == words.Length - 1)
                                    {
                                        layout.TextCount += 1;
                                        layout.Texts.Add(new GprText(layout.PageNo, lineText, (short)(10 * layout.LeftCol), (short)(10 * layout.Row), false));
                                    }
                                }
                                layout.NextLine();
                            }


                        }
                        break;
                    case ObjType.Picture:
                        Bitmap tap = ((DocObject.PictInfo)Do1.o).Bitmap;
                        // Pictures without a bitmap produce no output.
                        if (tap == null) break;
                        try
                        {
                            string picData;
                            int picHeight, picWidth;
                            // The encoder returns rows, then columns, which land in picHeight and
                            // picWidth.
                            picData = myGetPictMatrix(tap, useBlack, out picHeight, out picWidth);

                            // Pixel counts are divided by 3.78 into layout units, then capped at
                            // 180 wide with the height scaled to match. For example, 756×378
                            // pixels gives 200×100, which becomes 180×90.
                            picHeight = (short)(picHeight / 3.78);
                            picWidth = (short)(picWidth / 3.78);
                            if (picWidth > 180)
                            {
                                double scale = 180 / (double)picWidth;
                                picHeight = (short)(picHeight * scale);
                                picWidth = 180;
                            }
                            // If the picture would cross the bottom row, it moves to a new page
                            // first.
                            if (layout.Row + picHeight > layout.BottomRow)
                            {
                                layout.NewPage();
                            }
                            layout.NextLine();
                            layout.Pictures.Add(picData);
                            layout.PictureId += 1;
                            // A picture is placed as a line record carrying its id. The encoded
                            // data goes into Pictures in the same order, which later ties id to
                            // block number.
                            layout.Lines.Add(new GprLine( 
                              layout.PageNo, (short)(10 * layout.LeftCol), (short)(10 * layout.Row),  layout.PictureId

                                ));
                        layout.LineCount += 1;
                        // The row moves past the picture's height, starting a new page if that
                        // reaches the bottom.
                        layout.SkipPicture((short)picHeight);
                        layout.NextLine();
                        } catch{
                        layout.TextCount = (short)(layout.TextCount + 1);
                                        layout.Texts.Add(new GprText(layout.PageNo, Arayuz.DilGenel.cl("Resim oluşturulamadı:", "Can not generate picture:") + " " + Do1.Text, (short)(10 * layout.LeftCol), (short)(10 * layout.Row)));
                        }
                        break;
                    case ObjType.Table:
                    // A horizontal rule is drawn as a headed two-cell table of dashes.
                    case ObjType.HorizRul:
                        int nextRow;
                        nextRow = 0;
                        DocObject.Table Tablex;
                        if (Do1.ot == ObjType.HorizRul)
                        {
                            Tablex = new DocObject.Table(DocObject.Table.Flags.None,
                            "--------------------------", "--------------------------");
                        }
                        else
                        {
                            Tablex = (DocObject.Table)Do1.o;
                        }
                        // Rows are padded before reading, and the table counts as headed when
                        // Baslik has entries. The grid is flattened once and then printed in
                        // page-sized chunks.
                        Tablex.PadRows();
                        bool hasHeader = Tablex.Baslik.Count > 0;
                        string[,] cells = Tablex.ToStrArr();

                        // Each pass prints one chunk. TabloParcala returns the next start row, or
                        // −1 when the rest fitted, which ends the loop.
                        do
                        {
                            int freeRows, pageRows, maxRows;
                            freeRows = layout.BottomRow - layout.Row;
                            pageRows = layout.BottomRow - layout.TopRow; //sayfa satır sayısı
                            // If more than 30% of the page is still free, the chunk fills the free
                            // space; otherwise it is sized for a whole page. Five lines are held
                            // back. For example, at row 100: free 180 of 266 is 67%, so 180 / 3 −
                            // 5 = 55 rows. At row 250: 30 free is 11%, so 266 / 3 − 5 = 83 rows.
                            maxRows = ((100 * freeRows / pageRows) > 30 ? freeRows : pageRows) / layout.LineHeight - 5;
                            string[,] part;
                            nextRow = TabloParcala(cells, nextRow, maxRows, hasHeader, out part);
                            int totalWidth, rowCount, maxLen, colCount, len;
                            totalWidth = 0;
                            rowCount = part.GetUpperBound(0) + 1;
                            colCount = part.GetUpperBound(1) + 1;
                            int[] TablKol = new int[colCount];
                            // Each column is as wide as its longest cell plus one. A leading "~b"
                            // marker is removed from the cell first, so it neither counts toward
                            // the width nor gets printed.
                            for (int iKY = 0; iKY < colCount; iKY++)
                            {
                                maxLen = 0;
                                for (int satNP2 = 0; satNP2 < rowCount; satNP2++)
                                {
                                    if (part[satNP2, iKY] != null)
                                    {
                                        if (part[satNP2, iKY].StartsWith("~b"))
                                        {
                                            part[satNP2, iKY] = part[satNP2, iKY].Substring(2, part[satNP2, iKY].Length - 2);
                                        }
                                        len = part[satNP2, iKY].Length;
                                        if (maxLen < len) maxLen = len;
                                    }
                                }
                                TablKol[iKY] = maxLen + 1;
                                totalWidth += TablKol[iKY];
                            }
                            int extra, k;
                            // Spare line width is spread over the columns, capped at 4 each, and
                            // only if it exceeds 1. For example, widths 10, 8 and 6 with a budget
                            // of 100 leave 76 / 3 = 25, which is capped to 4, giving 14, 12 and
                            // 10.
                            extra = GPRMaxSatUz - totalWidth;
                            extra = extra / colCount;
                            if (extra > 1)
                            {
                                totalWidth = 0;
                                if (extra > 4)
                                {
                                    extra = 4;
                                }
                                for (k = 0; k < colCount; k++)
                                {
                                    TablKol[k] = TablKol[k] + extra;
                                    totalWidth += TablKol[k];
                                }
                            }
                            // extra is reused as the widest column, so a blank string of that
                            // length can pad any cell to its exact column width with VB6.Left.
                            extra = 0;
                            for (k = 0; k < colCount; k++)
                            {
                                if (extra < TablKol[k])
                                {
                                    extra = TablKol[k];
                                }
                            }
                            string blank = VB6.String(extra, " ");
                            int tableHeight;
                            // The chunk's height includes two extra lines. If it does not fit in
                            // what is left of the page, the chunk starts on a new page.
                            tableHeight = layout.LineHeight * (rowCount + 2);
                            if (layout.Row + tableHeight > layout.BottomRow)
                            {
                                layout.NewPage();// Sonraki sayfa şartı
                            }

                            layout.NextLine();
                            short top;
                            short bottom, left;
                            // Frame corners in file coordinates (units × 10). They are shifted one
                            // unit up and left so the text sits inside the box.
                            top = (short)(10 * (layout.Row - 1));
                            bottom = (short)(10 * (layout.Row + tableHeight - 5));
                            left = (short)(10 * (layout.LeftCol - 1));


                            short x, y;
                            double charWidth;
                            // A header row and flag bit 2 each make the box one line taller, to
                            // match the extra line skipped for them when the rows are written.
                            if (Tablex.Baslik.Count > 0)
                            {
                                bottom = (short)(bottom + (10 * layout.LineHeight));
                            }
                            if (((int)Tablex.Flag & 2) > 0)
                            {
                                bottom = (short)(bottom + (10 * layout.LineHeight));
                            }
                            // Characters are converted to layout units at 1.7 per character, e.g.
                            // a 36-character table spans about 61 units.
                            charWidth = 1.7; // Yazılı modu gerçek karaktere göre
                            
                            // A headed table gets two horizontal rules around its first row.
                            if (Tablex.Baslik.Count > 0)
                            {
                                y = (short)(top + (15 * layout.LineHeight));
                                layout.Lines.Add(new GprLine(
                                      layout.PageNo, left,
                                        y, (short)(10 * (layout.LeftCol + totalWidth * charWidth)), y,
                                        1));

                                layout.LineCount += 1;
                                y = (short)(y + (2 * layout.LineHeight));
                                layout.Lines.Add(new GprLine(
                                      layout.PageNo, left,
                                        y, (short)(10 * (layout.LeftCol + totalWidth * charWidth)), y,
                                        1));
                                layout.LineCount += 1;
                            }
                            // With flag bit 2 set, a rule is drawn near the bottom, above the last
                            // row, which is pushed down one line below.
                            if (((int)Tablex.Flag & 2) > 0)
                            {
                                y = (short)(bottom - (18 * layout.LineHeight));
                                layout.Lines.Add(new GprLine(
                                    layout.PageNo, left,
                                      y, (short)(10 * (layout.LeftCol + totalWidth * charWidth)), y,
                                      1));
                                layout.LineCount++;
                            }
                            // The outer box is drawn as a single record from (left, top) to
                            // (right, bottom) with kind 1.
                            layout.Lines.Add(new GprLine(
                                layout.PageNo, left,
                                  top,
                                  (short)(10 * (layout.LeftCol + totalWidth * charWidth)),
                                  bottom,
                                  1));
                            layout.LineCount += 1;
                            // Column separators sit at the running total of column widths,
                            // starting after the first column, so n columns get n − 1 vertical
                            // lines of kind 0.
                            totalWidth = TablKol[0];
                            for (k = 1; k < colCount; k++)
                            {
                                x = (short)(10 * (layout.LeftCol + (totalWidth * charWidth) - 2));
                                layout.Lines.Add(new GprLine(layout.PageNo, x, top, x, bottom, 0));
                                layout.LineCount += 1;
                                totalWidth += TablKol[k];
                            }
                            for (int row = 0; row < rowCount; row++)
                            {
                                string line = "";
                                // The first row and all multi-column rows are padded cell by cell.
                                // Later rows of a one-column table are centred instead, e.g. an
                                // 8-character cell in a 20-wide column gets 6 leading spaces.
                                if (row == 0 || colCount > 1)
                                {
                                    for (k = 0; k < colCount; k++)
                                    {
                                        if (part[row, k] == null)
                                        {
                                            line += VB6.Left(blank, TablKol[k]);
                                        }
                                        else
                                        {
                                            line += VB6.Left(GprKarakter(part[row, k]) + blank, TablKol[k]);
                                        }
                                    }
                                }
                                else
                                {
                                    line += VB6.Space((totalWidth - part[row, 0].Length) / 2) + GprKarakter(part[row, 0]);
                                }
                                // With flag bit 2 set, the last row moves down one extra line,
                                // below the rule drawn above it.
                                if (row == rowCount - 1)
                                {
                                    if (((int)Tablex.Flag & 2) > 0)
                                    {
                                        layout.NextLine();
                                    }
                                }
                                layout.TextCount += 1;
                                layout.Texts.Add(new GprText(layout.PageNo, line, (short)(10 * layout.LeftCol), (short)(10 * layout.Row)));
                                layout.NextLine();
                                // A blank line follows the header row so it stands apart between
                                // its two rules.
                                if (row == 0 && Tablex.Baslik.Count > 0)
                                {
                                    layout.NextLine();
                                }
                            }
                            layout.NextLine();
                        }
                        while (nextRow > 0);
                        break;
                    case ObjType.NewPage:
                        layout.NewPage();
                        break;
                    case  ObjType.Equation:
                    case ObjType.Link:
                    case ObjType.GizliAlan:
                    case ObjType.ExtraSpace:
                    case ObjType.VectorDraw:
                    case ObjType.VerticalSpaceUntilAutoExtraSpaceEnd:
                    case ObjType.NewLine:
                    default:
                        break;
                }
            }
            // The last page never passes through NewPage, so its counts are stored here. This
            // gives one count per page, indexed by page − 1.
            layout.TextCounts.Add(layout.TextCount);
            layout.LineCounts.Add(layout.LineCount);
            var now = DateTime.Now;
            string dateStr=now.Day + "/" + now.Month + "/" + now.Year;
           var fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
            // Windows code page 1254 is used for the whole file.
            StreamWriter myStrmWrt = new StreamWriter(fileStream, Encoding.GetEncoding(1254));
            for (int i = 1; i <= layout.PageNo; i++)
            {
                // The counts in each page's first line include the 9 fixed frame lines and the 4
                // fixed header texts written below.
                myStrmWrt.WriteLine("1," + (layout.LineCounts[i - 1] + 9) + "," + (layout.TextCounts[i - 1] + 4));
                myStrmWrt.WriteLine("120,10,1990,10,0,-1,10,0,0");
                myStrmWrt.WriteLine("120,10,120,2860,0,-1,10,0,0");
                myStrmWrt.WriteLine("1990,10,1990,2860,0,-1,10,0,0");
                myStrmWrt.WriteLine("120,2860,1990,2860,0,-1,10,0,0");
                myStrmWrt.WriteLine("120,70,1990,70,0,-1,10,0,0");
                myStrmWrt.WriteLine("1480,10,1480,70,0,-1,10,0,0");
                myStrmWrt.WriteLine("1730,10,1730,70,0,-1,10,0,0");
                myStrmWrt.WriteLine("120,130,1990,130,0,-1,10,0,0");
                myStrmWrt.WriteLine("10,1435,100,1435,0,-1,10,0,0");
                // Lines and texts of every page sit in one list, so each page filters by its page
                // number.
                foreach (GprLine ln in layout.Lines)
                {
                    if (ln.Page == i)
                    {
                        myStrmWrt.WriteLine(ln.X1 + "," + ln.Y1 + "," + ln.X2 +
                            "," + ln.Y2 + "," + ln.Style +
                            "," + ln.Color + "," + ln.Fill + "," + ln.Kind + "," + ln.PictureId);
                    }
                }
                // Each header text is a position record followed by the text line, the same layout
                // used for the content texts below.
                myStrmWrt.WriteLine("160,30,0,0,-10,1");
                myStrmWrt.WriteLine(Arayuz.DilGenel.cl("Firma: ", "Firm: ") + Page.FirmaIs);
                myStrmWrt.WriteLine("1500,30,0,0,-10,1");
                myStrmWrt.WriteLine(dateStr);
                myStrmWrt.WriteLine("1750,30,0,0,-10,1");
                myStrmWrt.WriteLine(Arayuz.DilGenel.cl("Sayfa: ", "Page: ") + ": " + i);
                myStrmWrt.WriteLine("160,90,0,0,-10,1");
                myStrmWrt.WriteLine((Page.ProjeBaslikYaz ? Arayuz.DilGenel.cl("Proje: ", "Project: ") + ": " : "") + Page.ProjeIsim);
                foreach (GprText tx in layout.Texts)
                {
                    if (tx.Page == i)
                    {
                        myStrmWrt.WriteLine(tx.X + "," +
                          tx.Y + "," + tx.Angle + "," + 
                          tx.Kind + "," + tx.Font + "," + tx.Mode);
                        // Trailing spaces from column padding are removed on output only.
                        myStrmWrt.WriteLine(tx.Text.TrimEnd(' '));
                    }
                }
            }
            // Picture blocks are numbered from 1 in insertion order. Ids start at 101, so block n
            // belongs to picture id 100 + n.
            for (int i = 0; i < layout.Pictures.Count; i++)
            {
                myStrmWrt.WriteLine("//GifPicture//#" + (i + 1));
                myStrmWrt.WriteLine(layout.Pictures[i]);
                myStrmWrt.WriteLine("//EndOffGifPicture//#" + (i + 1));
            }
            // Fixed trailer line ends the file.
            myStrmWrt.WriteLine("0; 0; 0");
            myStrmWrt.Flush();
            // Closing the writer also closes the FileStream underneath.
            myStrmWrt.Close();
            DosyaAc(FileName,Open);
        }

        /// <summary>
        /// Cuts a block of at most c rows from a starting at row b and strips formatting. Null
        /// cells become "". When a header is kept, the block starts one row early and its first row
        /// is overwritten by table row 0, so later chunks repeat the header. For example, with 10
        /// rows and c 4, calls starting at 0, 4 and 7 take rows 0–3, then header + 4–6, then header
        /// + 7–9, and return 4, 7 and −1.
        /// </summary>
        int TabloParcala(string[,] a,int b,int c, bool Baslik,out string[,] Dizi)
        {
            //işlenecek rakamlara göre keser ve yeni tabloyu verir
            //arkaya kaldıysa işlenecek rakamı, yoksa -1
            if (b == 0) Baslik = false;
            if (Baslik) b--;
            int md1 = a.GetUpperBound(0) + 1;
            int md2 = a.GetUpperBound(1) + 1;

            int md3 =  Math.Min(b + c , md1);

            int md4 = md1 - md3;
            Dizi = new string[md3 - b, md2];

            for (int i = b; i < md3; i++)
            {
                for (int j = 0; j < md2; j++)
                {
                    if (a[i, j] == null)
                    {
                        Dizi[i - b, j] = "";
                    }
                    else
                    {
                        Dizi[i - b, j] = Spcl.StripFormatting(a[i, j]);
                    }

                }
            }
            if (Baslik)
            {
                for (int j = 0; j < md2; j++)
                {
                    Dizi[0, j] = Spcl.StripFormatting(a[0, j]);
                }
            }
            // −1 means no rows are left. Any positive value is where the next call should start.
            return md4 > 0 ? md3 : -1; 
        }
            
        /// <summary>
        /// Opens the saved file with the shell when asked. If that throws, it only shows where the
        /// file was saved, with doubled backslashes shown as single ones.
        /// </summary>
        void DosyaAc(string dosya, bool ac)
        {
            if (ac)
            {
                try
                {
                    VB6.ShellExecute(dosya);
                }
                catch
                {
                    DialogBox.MessageBox(Arayuz.DilGenel.cl( "Dosya kayıt konumu:", "The file was saved to:") + " " + dosya.Replace("\\\\", "\\"));
                }
            }

        }
        /// <summary>
        /// Writes the document as one HTML page in code page 1254, matching its meta charset. The
        /// content goes inside a single 700-pixel table cell. Each picture is saved as a PNG in an
        /// HTMLPict folder next to the file and referenced by relative path. Item types other than
        /// text, headings, pictures, rules, tables and new lines are skipped.
        /// </summary>
        public void GenerateHTMLDoc(string FileName, bool Open)
        {
            var fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
            StreamWriter myStrmWrt = new StreamWriter(fileStream, Encoding.GetEncoding(1254));
            // The picture folder is created if it does not exist yet, because every picture below
            // is saved into it.
            string picFolder = Arayuz.GetFolderOf(FileName) + "HTMLPict\\";
            if (!Directory.Exists(picFolder)) Directory.CreateDirectory(picFolder);


            myStrmWrt.WriteLine("<html>");
            myStrmWrt.WriteLine("<head>");
            myStrmWrt.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1254\">");
            myStrmWrt.WriteLine("<meta http-equiv=\"Content-Language\" content=\"tr\">");
            myStrmWrt.WriteLine("<META NAME=\"Generator\" CONTENT=\"Örnekkent Yazılım\">");
            myStrmWrt.WriteLine("<title>::::: Tortevo-CAD :::::</title>");
            myStrmWrt.WriteLine("<STYLE TYPE=\"text/css\">");
            myStrmWrt.WriteLine("<!--");
            myStrmWrt.WriteLine("body");
            myStrmWrt.WriteLine("   {");
            myStrmWrt.WriteLine("   color:black;");
            myStrmWrt.WriteLine("   background-color:white;");
            myStrmWrt.WriteLine("   font-family:sans-serif;");
            myStrmWrt.WriteLine("   }");
            myStrmWrt.WriteLine("A:link{color:white}");
            myStrmWrt.WriteLine("A:visited{color:yellow}");
            myStrmWrt.WriteLine("-->");
            myStrmWrt.WriteLine("</STYLE>");
            myStrmWrt.WriteLine("</HEAD>");
            myStrmWrt.WriteLine("<BODY BGCOLOR=\"#FFFFFF\">");
            myStrmWrt.WriteLine("<TABLE>");
            myStrmWrt.WriteLine("<TR>");
            myStrmWrt.WriteLine("	<TD width=\"700\">");
            int count = Data.Count;
            myStrmWrt.WriteLine("");
            myStrmWrt.WriteLine("");
            int lastPercent = -1;
            for (int i = 0; i < count; i++)
            {
                DocObject Do1 = Data[i];
                int percent = (int)Math.Floor((double)(100 * (i + 1) / count));
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    Converting?.Invoke(lastPercent, Do1);
                }
                switch (Do1.ot)
                {
                    case ObjType.Nothing:break;
                    case ObjType.Text:
                        myStrmWrt.WriteLine(HtmlKarakter(Spcl.StripFormatting(Do1.ToString())) + "<br>");
                        break;
                    case ObjType.Picture:
                        DocObject.PictInfo pict = (DocObject.PictInfo)Do1.o;
                        if (pict.Bitmap == null) break;
                        string picFile;
                        // Backslashes in the picture name become underscores, so the name yields
                        // one file directly in the picture folder.
                        picFile = ((DocObject.PictInfo)Do1.o).Name.Replace("\\", "_") + ".png";
                        string picPath = picFolder + picFile;
                        // Any file left from an earlier export with the same name is removed
                        // before saving.
                        if (File.Exists(picPath))
                        {
                            File.Delete(picPath);
                        }
                        pict.Bitmap.Save(picPath, System.Drawing.Imaging.ImageFormat.Png);
                        string imgTag;
                        // A forward-slash relative path keeps the link valid when the page and its
                        // folder are moved together.
                        imgTag = "<IMG SRC=" + '\u0022' + "HTMLPict/" + picFile + '\u0022' + " BORDER=0 ALT=" + '\u0022' + '\u0022' + "><br>";

                        myStrmWrt.WriteLine(imgTag);
                        // A picture's caption is written on its own line only when it is not
                        // empty.
                        if(pict.Aciklama!="")
                        myStrmWrt.WriteLine(HtmlKarakter(Spcl.StripFormatting(pict.Aciklama.ToString())) + "<br>");
                        break;
                    case ObjType.HorizRul:
                        myStrmWrt.WriteLine("<hr>");
                        break;
                    case ObjType.Table:
                        DocObject.Table Tablex = (DocObject.Table)Do1.o;
                        Tablex.PadRows();
                        myStrmWrt.WriteLine("<br>");
                        if(Tablex.Aciklama!="")
                        myStrmWrt.WriteLine(HtmlKarakter(Spcl.StripFormatting(Tablex.Aciklama)) + "<br>");
                        myStrmWrt.WriteLine("<TABLE border=\"1\">");

                        // Hepsi yields every row, and each cell is stripped of formatting and
                        // HTML-escaped.
                        foreach (string[] h in Tablex.Hepsi())
                        {
                            myStrmWrt.WriteLine("<TR>");
                            string rowHtml = "\t";
                            for (int k = 0; k < h.Length; k++)
                            {
                                rowHtml = rowHtml + "<TD>" + HtmlKarakter(Spcl.StripFormatting(h[k])) + "</TD>";
                            }
                            myStrmWrt.WriteLine(rowHtml);
                            myStrmWrt.WriteLine("</TR>");
                        }
                        myStrmWrt.WriteLine("</TABLE><br>");
                        break;
                    case ObjType.NewLine:
                        myStrmWrt.WriteLine("<br>");
                        break;
                    case ObjType.Heading1:
                        myStrmWrt.WriteLine("<H1>" + HtmlKarakter(Spcl.StripFormatting(Do1.Text)) + "</H1>");
                        break;
                    case ObjType.Heading2:
                        myStrmWrt.WriteLine("<H2>" + HtmlKarakter(Spcl.StripFormatting(Do1.Text)) + "</H2>");
                        break;
                    case ObjType.Heading3:
                        myStrmWrt.WriteLine("<H3>" + HtmlKarakter(Spcl.StripFormatting(Do1.Text)) + "</H3>");
                        break;
                    case ObjType.Heading4:
                        myStrmWrt.WriteLine("<H4>" + HtmlKarakter(Spcl.StripFormatting(Do1.Text)) + "</H4>");
                        break;
                    default:
                        break;
                }
            }
            myStrmWrt.WriteLine("");
            myStrmWrt.WriteLine("");
            myStrmWrt.WriteLine("	</TD>");
            myStrmWrt.WriteLine("</TR>");
            myStrmWrt.WriteLine("</TABLE>");

            myStrmWrt.WriteLine("</BODY>");
            myStrmWrt.WriteLine("</HTML>");

            myStrmWrt.Flush();
            myStrmWrt.Close();
            DosyaAc(FileName,Open);
        }
        /// <summary>
        /// Flushes the text collected in Metin as one paragraph, or as an empty one when a page
        /// break is pending. A positive FontSize adds a bold character format of that size. Both
        /// ref values are reset, so repeated calls with nothing pending write nothing.
        /// </summary>
        void ParagrafYaz(DW.RtfWriter.RtfDocument rtf, DW.RtfWriter.FontDescriptor fnt,float FontSize ,ref bool IsAddNewPage, ref string Metin)
        {
            if (Metin != "" || IsAddNewPage)
            {
                DW.RtfWriter.RtfParagraph par;
                par = rtf.addParagraph();
                par.DefaultCharFormat.Font = fnt;
                if (FontSize > 0)
                {
                    DW.RtfWriter.RtfCharFormat cf = par.addCharFormat();
                    cf.FontStyle.addStyle(DW.RtfWriter.FontStyleFlag.Bold);
                    cf.FontSize = FontSize;
                }
                par.Text = Metin;
                if (IsAddNewPage) par.StartNewPage = true;
                Metin = "";
                IsAddNewPage = false;
            }
        }
        /// <summary>
        /// Writes an A4 RTF file. Running text is gathered in Metin and flushed as one paragraph
        /// whenever a picture, table, heading or page break needs its own block. A page break only
        /// sets a flag, so the next paragraph written starts the new page.
        /// </summary>
        public void GenerateRTFDoc(string FileName, bool Open)
        {
            var rtf = new DW.RtfWriter.RtfDocument(DW.RtfWriter.PaperSize.A4, DW.RtfWriter.PaperOrientation.Portrait, DW.RtfWriter.Lcid.English);
            // Two fonts and two colours are registered with the document, but paragraphs here only
            // use the first font.
            DW.RtfWriter.FontDescriptor fnt = rtf.createFont("Times New Roman");
            rtf.createFont("Courier New");
            rtf.createColor(new DW.RtfWriter.Color("ff0000"));
            rtf.createColor(new DW.RtfWriter.Color(0, 0, 255));
            string Metin = "";
            bool IsAddNewPage = false;
            int count = Data.Count;
            int lastPercent = -1;
            for (int i = 0; i < count; i++)
            {
                DocObject Do1 = Data[i];
                int percent = (int)Math.Floor((double)(100 * (i + 1) / count));
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    Converting?.Invoke(lastPercent, Do1);
                }
                switch (Do1.ot)
                {
                    case ObjType.Nothing: break;
                    case ObjType.Text:
                        Metin = Metin + Spcl.StripFormatting(Do1.ToString()) + System.Environment.NewLine;
                        break;
                    case ObjType.Picture:
                        DocObject.PictInfo pict = (DocObject.PictInfo)Do1.o;
                        if (pict.Bitmap == null) break;
                        ParagrafYaz(rtf, fnt,  0,ref IsAddNewPage, ref Metin);
                        // The temporary JPEG path is the picture name plus ".Jpeg", so a name
                        // without a folder lands in the process's current directory.
                        string tmpname = pict.Name + ".Jpeg";
                        if (System.IO.File.Exists(tmpname)) System.IO.File.Delete(tmpname);
                        pict.Bitmap.Save(tmpname,System.Drawing.Imaging.ImageFormat.Jpeg);
                        rtf.addImage(tmpname);
                        if(pict.Aciklama!="")
                        Metin = Metin + Spcl.StripFormatting(pict.Aciklama.ToString()) + System.Environment.NewLine;
                        break;
                    case ObjType.HorizRul:
                        Metin = Metin + ("------------------------------------------------------") + System.Environment.NewLine;
                        break;
                    case ObjType.Table:
                        string[,] cells;
                        cells = ((DocObject.Table)Do1.o).ToStrArr();
                        int rowCount = cells.GetUpperBound(0) + 1;
                        int colCount = cells.GetUpperBound(1) + 1;
                        // An empty grid adds nothing, so no empty RTF table is created.
                        if (rowCount == 0 || colCount == 0) break;
                        ParagrafYaz(rtf, fnt, 0, ref IsAddNewPage, ref Metin);
                        DW.RtfWriter.RtfTable tb1 = rtf.addTable(rowCount, colCount);
                        // Column widths are shared out in proportion to each column's longest
                        // cell. For example, lengths 5 and 15 over a total width W give 0.25 W and
                        // 0.75 W.
                        int[] TablKol = new int[tb1.ColCount];
                        int r, c, len;
                        for (r = tb1.RowCount - 1; r >= 0; r--)
                        {
                            for (c = tb1.ColCount - 1; c >= 0; c--)
                            {
                                if (cells[r, c] != null)
                                {
                                    len = cells[r, c].Length;
                                    if (TablKol[c] < len) TablKol[c] = len;
                                }
                            }
                        }
                        float totalLen;
                        float totalWidth;
                        totalLen = 0;
                        totalWidth = 0;
                        for (c = tb1.ColCount - 1; c >= 0; c--)
                        {
                            totalLen += TablKol[c];
                            totalWidth += tb1.cell(0, c).Width;
                        }
                        // totalWidth is the default total of the first row's cell widths, so the
                        // table keeps its overall width while the split changes.
                        for (c = tb1.ColCount - 1; c >= 0; c--)
                        {
                            tb1.setColWidth(c, totalWidth * TablKol[c] / totalLen);
                        }
                        for (r = tb1.RowCount - 1; r >= 0; r--)
                        {
                            for (c = tb1.ColCount - 1; c >= 0; c--)
                            {
                                var par = tb1.cell(r, c).addParagraph();
                                par.DefaultCharFormat.FontSize = 10;
                                if (cells[r, c] != null)
                                {
                                    par.Text = Spcl.StripFormatting(cells[r, c]);
                                }
                                else
                                {
                                    par.Text = "";
                                }
                                // A leading "~b" marker is cut from cell text after the formatting
                                // is stripped.
                                if (par.Text.StartsWith("~b"))
                                {
                                    par.Text = par.Text.Substring(2, par.Text.Length - 2);
                                }
                            }
                        }
                        tb1.setInnerBorder(DW.RtfWriter.BorderStyle.Single, 1);
                        tb1.setOuterBorder(DW.RtfWriter.BorderStyle.Single, 1);
                        break;
                    // Pending text is written first, so the break falls after it and not before
                    // it.
                    case ObjType.NewPage:
                        ParagrafYaz(rtf, fnt, 0, ref IsAddNewPage, ref Metin);
                        IsAddNewPage = true;
                        break;
                    case ObjType.NewLine:
                        Metin = Metin + System.Environment.NewLine;
                        break;
                    // Headings flush pending text, then go out as their own bold paragraph: 14
                    // points for level 1, 13 for level 2 and 12 for levels 3 and 4.
                    case ObjType.Heading1:
                        ParagrafYaz(rtf, fnt, 0, ref IsAddNewPage, ref Metin);
                        Metin = Spcl.StripFormatting(Do1.Text);
                        ParagrafYaz(rtf, fnt, 14, ref IsAddNewPage, ref Metin);
                        break;
                    case ObjType.Heading2:
                        ParagrafYaz(rtf, fnt, 0, ref IsAddNewPage, ref Metin);
                        Metin = Spcl.StripFormatting(Do1.Text);
                        ParagrafYaz(rtf, fnt, 13, ref IsAddNewPage, ref Metin);
                        break;
                    case ObjType.Heading3:
                    case ObjType.Heading4:
                        ParagrafYaz(rtf, fnt, 0, ref IsAddNewPage, ref Metin);
                        Metin = Spcl.StripFormatting(Do1.Text);
                        ParagrafYaz(rtf, fnt, 12, ref IsAddNewPage, ref Metin);
                        break;
                    default:
                        break;
                }
            }
            // Text collected after the last block, and a trailing page break flag, are written
            // before saving.
            ParagrafYaz(rtf, fnt,  0,ref  IsAddNewPage, ref Metin);
            rtf.save(FileName);
            DosyaAc(FileName, Open);
        }
        /// <summary>Word belgesi (Office otomasyonu); Page.DocumentSaveName'e kaydedilir</summary>
        public void GenerateDoc()
        {
            // Drives Word through Office interop: it starts an instance, adds a document, appends
            // one or more paragraphs per item and saves to Page.DocumentSaveName.
            Word.Application app = new Word.Application();
            Word.Document wd = app.Documents.Add();
            int count = Data.Count;
            int lastPercent = -1;
            for (int i = 0; i < count; i++)
            {
                DocObject Do1 = Data[i];
                int percent = (int)Math.Floor((double)(100 * (i + 1) / count));
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    Converting?.Invoke(lastPercent, Do1);
                }
                Word.Paragraph par;
                switch (Do1.ot)
                {
                    case ObjType.Text:
                        par = wd.Paragraphs.Add();
                        // Each text becomes its own paragraph, followed by a paragraph mark.
                        par.Range.Text = Spcl.StripFormatting(Do1.Text);
                        par.Range.InsertParagraphAfter();
                        break;
                    case ObjType.Heading1:
                    case ObjType.Heading2:
                    case ObjType.Heading3:
                    case ObjType.Heading4:
                        par = wd.Paragraphs.Add();
                        par.Range.Text = Spcl.StripFormatting(Do1.Text);
                        par.Range.Font.Bold = 1;
                        // Headings are bold at 14, 13 or 12 points by level, matching the RTF
                        // sizes.
                        par.Range.Font.Size = Do1.ot == ObjType.Heading1 ? 14 : Do1.ot == ObjType.Heading2 ? 13 : 12;
                        par.Range.InsertParagraphAfter();
                        break;
                    case ObjType.NewLine:
                        wd.Paragraphs.Add().Range.InsertParagraphAfter();
                        break;
                    case ObjType.NewPage:
                        wd.Paragraphs.Add().Range.InsertBreak(Word.WdBreakType.wdPageBreak);
                        break;
                    case ObjType.Picture:
                        DocObject.PictInfo pict = (DocObject.PictInfo)Do1.o;
                        if (pict.Bitmap == null) break;
                        // Pictures are written to a PNG in the temp folder for Word to insert,
                        // then deleted. Backslashes in the name become underscores to keep the
                        // file in that folder.
                        string tmpname = Path.Combine(Path.GetTempPath(), pict.Name.Replace("\\", "_") + ".png");
                        pict.Bitmap.Save(tmpname, System.Drawing.Imaging.ImageFormat.Png);
                        wd.Paragraphs.Add().Range.InlineShapes.AddPicture(tmpname);
                        File.Delete(tmpname);
                        if (pict.Aciklama != "")
                        {
                            par = wd.Paragraphs.Add();
                            par.Range.Text = Spcl.StripFormatting(pict.Aciklama);
                            par.Range.InsertParagraphAfter();
                        }
                        break;
                    case ObjType.Table:
                        DocObject.Table table = (DocObject.Table)Do1.o;
                        table.PadRows();
                        string[,] cells = table.ToStrArr();
                        int rowCount = cells.GetLength(0);
                        int colCount = cells.GetLength(1);
                        // An empty grid is skipped so Word is never asked for a zero-sized table.
                        if (rowCount == 0 || colCount == 0) break;
                        Word.Table wt = wd.Tables.Add(wd.Paragraphs.Add().Range, rowCount, colCount);
                        wt.Borders.Enable = 1;
                        for (int r = 0; r < rowCount; r++)
                        {
                            for (int c = 0; c < colCount; c++)
                                wt.Cell(r + 1, c + 1).Range.Text = Spcl.StripFormatting(cells[r, c]);
                            if (WordTableColor && r < table.Baslik.Count)
                                wt.Rows[r + 1].Shading.BackgroundPatternColor = Word.WdColor.wdColorGray15;
                        }
                        // An empty paragraph after each table keeps the next item from being added
                        // inside it.
                        wd.Paragraphs.Add().Range.InsertParagraphAfter();
                        break;
                    default:
                        break;
                }
            }
            wd.SaveAs2(Page.DocumentSaveName);
            if (WordDocFinishCheck)
                app.Visible = true;
            else
            {
                wd.Close();
                app.Quit();
            }
        }
        /// <summary>
        /// Writes a semicolon- or comma-separated text file for spreadsheets in code page 1254.
        /// Every text and cell is quoted, and numeric cells get the chosen decimal separator. Any
        /// exception while writing returns false, after a message when ErrorMsgBox is true.
        /// </summary>
        public bool GenerateExcelCSVDoc(string FileName, string[] seperators, bool Open, bool ErrorMsgBox)
        {
            char listSep;
            char decSep;
            char otherDecSep;
            bool ok;
            // Only the first character of each separator string is used, e.g. {";", ","} gives ';'
            // and ','.
            listSep = seperators[0][0];
            decSep = seperators[1][0];
            otherDecSep = (decSep == '.' ? ',' : '.');
            try
            {
                var fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(fileStream, Encoding.GetEncoding(1254));
                int count = Data.Count;
                int lastPercent = -1;
                for (int i = 0; i < count; i++)
                {
                    DocObject Do1 = Data[i];
                    int percent = (int)Math.Floor((double)(100 * (i + 1) / count));
                    if (percent != lastPercent)
                    {
                        lastPercent = percent;
                        Converting?.Invoke(lastPercent, Do1);
                    }
                    switch (Do1.ot)
                    {
                        case ObjType.Nothing:break;
                        case ObjType.Text:
                        case ObjType.Heading1:
                        case ObjType.Heading2:
                        case ObjType.Heading3:
                        case ObjType.Heading4:
                            // A string-array payload is joined in reverse order, with a space
                            // after each part.
                            string[] parts = Do1.o as string[];
                            string text;
                            if (parts == null)
                            {
                                text = Spcl.StripFormatting(Do1.Text);
                            }
                            else
                            {
                                text = "";
                                for (int n = parts.Length - 1; n >= 0; n--)
                                {
                                    text = text + Spcl.StripFormatting(parts[n]) + " ";
                                }
                            }
                            // Headings are marked by a row of asterisks after the text.
                            if (Do1.ot != ObjType.Text)
                            {
                                text += "**********************";
                            }
                            // Quotes are doubled inside quoted fields, e.g. 5"x is written as
                            // "5""x".
                            text = text.Replace("\"", "\"\"");
                            writer.WriteLine("\"" + text + "\"");
                            break;
                        case ObjType.HorizRul:
                            writer.WriteLine("\"-------------------------\"");
                            break;
                        case ObjType.Table:
                            DocObject.Table table = (DocObject.Table)Do1.o;
                            table.PadRows();
                            writer.WriteLine(Spcl.StripFormatting(table.Aciklama));
                            foreach (string[] row in table.Hepsi())
                            {
                                string line;
                                line = "";
                                for (int k = 0; k < row.Length; k++)
                                {
                                    string cell = Spcl.StripFormatting(row[k]);
                                    // Only cells MyM.SayiMi accepts as numbers get the other
                                    // separator swapped, e.g. "3.5" becomes "3,5" when the chosen
                                    // decimal separator is a comma.
                                    if (MyM.SayiMi(cell))
                                    {
                                        cell = cell.Replace(otherDecSep, decSep);
                                    }
                                    cell = cell.Replace("\"", "\"\"");
                                    line = line + "\"" + cell + "\"";
                                    // Every cell, the last one included, is followed by the list
                                    // separator.
                                    line = line + listSep;
                                }
                                writer.WriteLine(line);
                            }
                            // A line holding a single space follows each table to separate it from
                            // what comes next.
                            writer.WriteLine(" ");
                            break;
                        case ObjType.Picture:
                        case ObjType.Link:
                        case ObjType.NewLine:
                        case ObjType.NewPage:
                        case ObjType.Equation:
                        case ObjType.GizliAlan:
                        case ObjType.ExtraSpace:
                        case ObjType.VectorDraw:
                        case ObjType.VerticalSpaceUntilAutoExtraSpaceEnd:
                            break;
                        default:
                            break;
                    }
                }
                writer.Flush();
                writer.Close();
                DosyaAc(FileName, Open);
                ok = true;
            }
            catch (Exception)
            {
                if (ErrorMsgBox) DialogBox.MessageBox("Kayıt yapılamadı,\"" + FileName + "\" dosyası kullanımda olabilir");
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// The result is a clone of the first document, with its id and page settings, followed by
        /// the second document's items. Colone throws if the first document has Converting handlers
        /// attached.
        /// </summary>
        public static DocBase operator +(DocBase Dokuman1, DocBase Dokuman2)
        {
            DocBase ret = Dokuman1.Colone();
            ret.Add(Dokuman2);
            return ret;
        }
        public static DocBase operator *(DocBase Dokuman, int Sayi)
        {
            // Multiplication is commutative here; this overload forwards to int * DocBase.
            return Sayi * Dokuman;
        }
        /// <summary>
        /// Builds a new document holding the items repeated Sayi times, e.g. 3 × a two-item
        /// document gives six items. Only the two font sizes are copied from Page. A count of zero
        /// or less gives an empty document.
        /// </summary>
        public static DocBase operator *(int Sayi, DocBase Dokuman)
        {
            DocBase ret = new DocBase();
            ret.Page.HeadFontSize = Dokuman.Page.HeadFontSize;
            ret.Page.ParagFontSize = Dokuman.Page.ParagFontSize;
            for (int i = 0; i < Sayi; i++)
            {

                foreach (DocObject ob in Dokuman.Data)
                {
                    ret.Data.Add(ob);
                }
            }
            return ret;
        }

        /// <summary>
        /// Number of items in Data.
        /// </summary>
        public int Count { get { return this.Data.Count; } }
        public void Clear()
        {
            Data.Clear();
        }

        /// <summary>
        /// Returns the last item's text without formatting when it is a text or heading. Any other
        /// last item throws while Arayuz.Debugging is set and otherwise returns a fixed error
        /// string.
        /// </summary>
        public string LastText
        {
            get
            {
                switch (this.Data.Last.ot)
                {
                    case ObjType.Text:
                    case ObjType.Heading1:
                    case ObjType.Heading2:
                    case ObjType.Heading3:
                    case ObjType.Heading4:
                        return Spcl.StripFormatting(this.Data.Last.Text);
                    default:
                        if (Arayuz.Debugging) throw new Exception();
                        return "ÇIKTI HATASI 76463134";
                }
            }
        }
        /// <summary>
        /// One positioned text record for a GPR page. Its fields are written in the order X, Y,
        /// Angle, Kind, Font, Mode, then the text on the next line.
        /// </summary>
        [Serializable]
        private struct GprText
        {
            internal short Page;
            internal string Text;
            internal short X;
            internal short Y;
            internal byte Kind;
            internal short Angle;
            internal short Font;
            internal byte Mode;

            /// <summary>
            /// Font value for body text. Headings written with the font overload use a negative
            /// value instead.
            /// </summary>
            static internal short DefaultFont = 8;

            /// <summary>
            /// Sets every field explicitly.
            /// </summary>
            internal GprText(short Sayfa, string Yazi, short x,
                short y, byte kind, short angle, short font, byte mode)
            {
                this.Page = Sayfa;
                this.Text = Yazi;
                this.X = x;
                this.Y = y;
                this.Kind = kind;
                this.Angle = angle;
                this.Font = font;
                this.Mode = mode;
            }
            /// <summary>
            /// Kind and Angle are 0 and Mode is 1, with the given font, as used for headings with
            /// −headingSpace.
            /// </summary>
            internal GprText(short Sayfa, string Yazi, short x,
                short y, short font)
            {
                this.Page = Sayfa;
                this.Text = Yazi;
                this.X = x;
                this.Y = y;
                this.Kind = 0;
                this.Angle = 0;
                this.Font = font;
                this.Mode = 1;
            }

            /// <summary>
            /// A struct constructor may assign to this, so the four-argument form delegates to the
            /// bool overload with false, which uses DefaultFont.
            /// </summary>
            internal GprText(short Sayfa, string Yazi, short x,
                   short y)
            {
                this = new GprText(Sayfa, Yazi, x, y, false);
            }
            /// <summary>
            /// The bool picks DefaultFont or its negative. Kind, Angle and Mode get the same fixed
            /// values as the other short overloads.
            /// </summary>
            internal GprText(short Sayfa, string Yazi, short x,
              short y, bool Basligi28_29)
            {
                this.Page = Sayfa;
                this.Text = Yazi;
                this.X = x;
                this.Y = y;
                this.Kind = 0;
                this.Angle = 0;
                if (Basligi28_29)
                {
                    this.Font =  (short)- DefaultFont;
                }
                else
                {
                    this.Font = DefaultFont;
                }
                this.Mode = 1;
            }
        }
        /// <summary>
        /// One line record for a GPR page. Its fields are written in the order X1, Y1, X2, Y2,
        /// Style, Color, Fill, Kind, PictureId.
        /// </summary>
        [Serializable]
        private struct GprLine
        {
            internal short Page;
            internal short X1;
            internal short Y1;
            internal short X2;
            internal short Y2;
            internal byte Style;
            internal short Color;
            internal byte Kind;
            internal byte Fill;
            internal byte PictureId;
            /// <summary>
            /// Picture placement record: the start point, kind 4 and the picture id, with a zero
            /// end point.
            /// </summary>
            internal GprLine(short page, short x1, short y1, byte pictureId)
            {
                Page = page;
                this.X1 = x1;
                X2 = 0;
                this.Y1 = y1;
                this.Y2 = 0;
                this.Style = 0;
                Color = -3;
                Kind = 4;
                this.Fill = 0;
                this.PictureId = pictureId;
            }
            /// <summary>
            /// Drawn line from (x1, y1) to (x2, y2). The writer passes kind 1 for frames and rules
            /// and 0 for column separators. PictureId stays 0.
            /// </summary>
            internal GprLine(short page, short x1, short y1, short x2, short y2, byte kind)
            {
                Page = page;
                this.X1 = x1;
                this.X2 = x2;
                this.Y1 = y1;
                this.Y2 = y2;
                this.Style = 0;
                Color = -3;
                this.Kind = kind;
                this.Fill = 0;
                PictureId = 0;
            }
        }
        /// <summary>
        /// Page state for the GPR writer. It is a struct, so its methods change it only when called
        /// on the variable itself; passing a copy to a helper would lose page and counter updates.
        /// TextCount and LineCount cover the current page, and NewPage moves them into the per-page
        /// lists.
        /// </summary>
        [Serializable]
        private struct GprLayout
        {
            internal List<GprText> Texts;
            internal List<GprLine> Lines;
            internal List<string> Pictures;
            internal short TopRow;
            internal short BottomRow;
            internal  short LeftCol;
            internal short LineHeight;
            internal short Row;
            internal short PageNo;
            internal short TextCount;
            internal short LineCount;
            internal  byte PictureId;
            internal List<short> TextCounts;
            internal List<short> LineCounts;
            /// <summary>
            /// Moves down by a picture's height, starting a new page when the bottom row is
            /// reached.
            /// </summary>
            internal void SkipPicture(short Fc)
            {
                Row += Fc;
                if (Row >= BottomRow)
                {
                    NewPage();
                }
            }
            internal void NextLine()
            {
                Advance(LineHeight);
            }
            /// <summary>
            /// Moves the current row down and starts a new page once it reaches BottomRow, e.g. row
            /// 278 + 3 gives a new page with the row reset to 14.
            /// </summary>
            internal void Advance(short Irh)
            {
                Row += Irh;
                if (Row >= BottomRow)
                {
                    NewPage();// Sonraki sayfa şartı
                }
            }
            /// <summary>
            /// Stores the finished page's text and line counts before resetting them, so the lists
            /// end up with one entry per completed page.
            /// </summary>
            internal void NewPage()
            {
                PageNo += 1;
                Row = TopRow;
                TextCounts.Add(TextCount);
                TextCount = 0;
                LineCounts.Add(LineCount);
                LineCount = 0;
            }
        }

        /// <summary>
        /// Page-level options carried with the document and serialized with it. Defaults: no header
        /// background (−1), the project title shown, 10-point paragraphs, 14-point headings, and a
        /// Word save path inside the program folder.
        /// </summary>
        [Serializable]
        public class PageSettings
        {
            public string PreferredFontName = FirstFont,
            FirmaIs = "",
            ProjeIsim = "";
            public int PreferredFontHght,
            PreferredBckGrnd = -1;
            public bool ProjeBaslikYaz = true;
            public PageFormats PageFormat;
            public bool AutoAddNumbersForHeadings;
            public byte AutoAddIndexOnRender;
            public string  ProgIsim = "Sta4CAD",
            DocumentSaveName = Arayuz.ExePath + "Sonuc.doc",
            ProjectFileName ="";
            public int ParagFontSize = 10,
            HeadFontSize = 14;

            public enum PageFormats
            {
                None = 0,
                PageNoOnly = 1,
                StaDefault = 2,
                Sta4CADv13 = 3,
            }
        }
    }
    
}

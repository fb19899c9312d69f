using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using nDocument;
using Xunit;

namespace Istinat.Tests
{
    // Report: layout in DocView across pages, search, print pages, GPR/HTML/CSV/RTF exports, save/reload.
    public class ReportTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;

        static DocBase Doc()
        {
            DocBase d = new DocBase();
            d.Page.AutoAddNumbersForHeadings = true;
            d.AddHeading(1, "Giris");
            d.Add("Bu rapor <b>deneme</b> metnidir.");
            d.Add(new string[,] { { "Ad", "Deger" }, { "Ka", "0.333" }, { "Kp", "3.000" } }, 1);
            d.AddPicture("Resim", new Bitmap(60, 40), DocObject.Flags.None);
            for (int i = 0; i < 150; i++) d.Add("Satir " + i);   // 150 lines: more than one page
            d.Add(ObjType.NewPage);
            d.AddHeading(1, "Sonuc");
            d.Add("aranankelime burada");
            return d;
        }

        static DocView ShowViewer(out Form f)
        {
            f = new Form();
            DocView v = new DocView();
            v.Dock = DockStyle.Fill;
            f.Controls.Add(v);
            f.Show();
            return v;
        }

        static T Get<T>(object o, string f) { return (T)o.GetType().GetField(f, NP).GetValue(o); }

        [Fact]
        public void ReportLaysOutIntoPagesAndSearchFindsAWord()
        {
            Form f;
            DocView v = ShowViewer(out f);
            DocBase d = Doc();
            v.RenderDocument(d);
            int pages = v.PageSa;
            Assert.True(pages >= 3);
            ListView heads = Get<ListView>(v, "pageListView");
            Assert.Equal(new[] { "1. Giris", "1", "2. Sonuc", pages.ToString() },
                heads.Items.Cast<ListViewItem>().SelectMany(x => new[] { x.Text, x.SubItems[1].Text }));

            var blocks = Get<DocView.PageLayout>(v, "screenLayout").Texts;
            Assert.Contains(blocks.SelectMany(b => b.Runs), x => x.TEXT.Contains("aranankelime"));
            typeof(DocView).GetMethod("SearchText", NP).Invoke(v, new object[] { "ARANANKELIME", true });
            Assert.Equal(d.Count - 1, Get<Point>(v, "searchPosition").X);  // hit in the last paragraph

            // printing: the page handler draws every page (the licence gate in PrintTo stays closed)
            Assert.False(Get<bool>(v, "isLicensed"));
            typeof(DocView).GetField("printOrder", NP).SetValue(v,
                new YazdirmaSecenek.YazdirmaSecimi(YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.HEPSINI));
            var print = Get<DocView.PageLayout>(v, "printLayout");
            print.PaperSize = DocView.DefaultPaper;
            print.Texts = null;
            typeof(DocView).GetField("activeLayout", NP).SetValue(v, print);
            MethodInfo page = typeof(DocView).GetMethod("PrintDocument_PrintPage", NP);
            int printed = 0;
            PrintPageEventArgs e;
            do
            {
                Bitmap b = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    e = new PrintPageEventArgs(g, new Rectangle(0, 0, 827, 1169), new Rectangle(0, 0, 827, 1169), null);
                    page.Invoke(v, new object[] { null, e });
                }
                printed++;
                Assert.True(Enumerable.Range(0, 100).Any(i => b.GetPixel(100 + i, 150).ToArgb() != Color.White.ToArgb()
                    || b.GetPixel(100, 100 + i).ToArgb() != Color.White.ToArgb()) || printed > 1);
            } while (e.HasMorePages && printed < 50);
            Assert.Equal(pages, printed);
            f.Close();
        }

        [Fact]
        public void TableOfContentsAtTheEndGivesItsOwnPage()
        {
            Form f;
            DocView v = ShowViewer(out f);
            DocBase d = Doc();
            d.Page.AutoAddIndexOnRender = 2;                  // contents appended after the last page
            v.RenderDocument(d);
            int pages = v.PageSa;
            var last = Get<DocView.PageLayout>(v, "screenLayout").Texts.SelectMany(b => b.Runs).Where(x => x.Page == pages - 1).Select(x => x.TEXT).ToList();
            Assert.Contains(pages.ToString(), last);             // its own row: the page it stands on
            Assert.DoesNotContain((pages + 1).ToString(), last);
            f.Close();
        }

        [Fact]
        public void ViewerSettingsKeepTheUsersPrintChoiceWithoutAKnownPdfPrinter()
        {
            // the CUPS printer "PDF" is not one of the PDF programs the viewer knows
            Genel.VB6.SaveSetting("DocView", "Ayarlar", "EnableRenderForPrint", 1);
            try { Assert.True(DocViewSettings.Ayarlar.Yukle(false).EnableRenderForPrint); }
            finally { Genel.VB6.SaveSetting("DocView", "Ayarlar", "EnableRenderForPrint", 0); }
        }

        [Fact]
        public void ExportsHoldTheTextAndTableCells()
        {
            DocBase d = Doc();
            d.AddHeading(4, "Alt baslik");
            d.Add("a < b & c");
            Assert.NotEqual(d.AddPicture(new Bitmap(4, 4)).Name, d.AddPicture(new Bitmap(4, 4)).Name);
            string dir = Path.Combine(Path.GetTempPath(), "t12rep");
            Directory.CreateDirectory(dir);
            string gpr = Path.Combine(dir, "r.gpr"), html = Path.Combine(dir, "r.html"),
                csv = Path.Combine(dir, "r.csv"), rtf = Path.Combine(dir, "r.rtf");
            d.GenerateGPRDoc(gpr, false);
            d.GenerateHTMLDoc(html, false);
            Assert.True(d.GenerateExcelCSVDoc(csv, new[] { ";", "," }, false, false));
            d.GenerateRTFDoc(rtf, false);
            foreach (string f in new[] { html, csv, rtf, gpr })
            {
                string s = File.ReadAllText(f, Encoding.GetEncoding(1254));
                foreach (string w in new[] { "Giris", "Sonuc", "deneme", "Satir 149", "Ka", "Kp", "Deger" })
                    Assert.True(s.Contains(w), f + " lacks " + w);
                Assert.True(s.Contains(f == csv ? "0,333" : "0.333"), f + " lacks 0.333");
                Assert.DoesNotContain("<b>", s.Replace("<B>", ""));
            }
            Assert.Contains("\"Ka\";\"0,333\";", File.ReadAllLines(csv, Encoding.GetEncoding(1254)));
            Assert.Contains("<H1>Giris</H1>", File.ReadAllText(html));
            // pictures are saved in HTMLPict beside the page; markup characters of the text are escaped
            Assert.Contains("<IMG SRC=\"HTMLPict/Resim.png\"", File.ReadAllText(html));
            Assert.Contains("a &lt; b &amp; c<br>", File.ReadAllText(html));
            Assert.Contains("Alt baslik", File.ReadAllText(gpr, Encoding.GetEncoding(1254)));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ReportSavedInProjectFileReadsBackWithHeadings()
        {
            DocBase d = Doc();
            string f = Path.GetTempFileName();
            using (StreamWriter sw = new StreamWriter(f))
                DuvarRapor.DB_set_load_save.Save2(sw, 1, d);
            DocBase r = DuvarRapor.DB_set_load_save.Load2(File.ReadAllLines(f).ToList(), 1);
            File.Delete(f);
            Assert.Equal(d.Count, r.Count);
            Assert.Equal(ObjType.Heading1, r.Data[0].ot);
            Assert.Equal("Giris", r.Data[0].Text);
            Assert.Equal("Bu rapor <b>deneme</b> metnidir.", r.Data[1].Text);
            DocObject.Table t = (DocObject.Table)r.Data[2].o;
            Assert.Equal(new[] { "Ad", "Deger", "Ka", "0.333", "Kp", "3.000" }, t.Hepsi().SelectMany(x => x));
            Assert.Equal("Resim", ((DocObject.PictInfo)r.Data[3].o).Name);
            Assert.Equal(ObjType.NewPage, r.Data[154].ot);
            Assert.Equal("Sonuc", r.LastText == "aranankelime burada" ? r.Data[155].Text : null);
        }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Genel;
using Xunit;

namespace Istinat.Tests
{
    // The .ist "name value" lines: what DegisYaz writes, DegisOku reads back the same.
    public class ArayuzTests
    {
        static List<string> Yaz(System.Action<StreamWriter> yaz)
        {
            string dosya = Path.GetTempFileName();
            using (StreamWriter sw = new StreamWriter(dosya))
            {
                yaz(sw);
            }
            List<string> satir = new List<string>(File.ReadAllLines(dosya));
            File.Delete(dosya);
            return satir;
        }

        [Fact]
        public void ValuesReadBackTheSame()
        {
            List<string> L = Yaz(sw =>
            {
                Arayuz.DegisYaz(sw, "D", 0.1);
                Arayuz.DegisYaz(sw, "I", 42);
                Arayuz.DegisYaz(sw, "B", true);
                Arayuz.DegisYaz(sw, "S", "a b");
                Arayuz.DegisYaz(sw, "LD", new List<double> { 1.25, -3e-7 });
                Arayuz.DegisYaz(sw, "SA", new string[] { "12 true", "14 false" });
                Arayuz.DegisYaz(sw, "P", new PointF(1.5f, -2f));
                Arayuz.DegisYaz(sw, "V", new Vec2[] { new Vec2(1, 2), new Vec2(3, 4) });
                Arayuz.DegisYaz(sw, "LoadFac2", 1);
                Arayuz.DegisYaz(sw, "_", new double[] { 1.4, 1.6, 0 });
            });
            double d = 0, yok = 0, eksik = 5;
            int i = 0;
            bool b = false;
            string s;
            List<double> ld = null;
            string[] sa = null;
            PointF p = PointF.Empty;
            Vec2[] v = null;
            double[] lf = null;
            Arayuz.DegisOku(L, "D", ref d);
            Arayuz.DegisOku(L, "Yok", ref yok, 28e9);
            Arayuz.DegisOku(L, "Yok", ref eksik);
            Arayuz.DegisOku(L, "I", ref i);
            Arayuz.DegisOku(L, "B", ref b);
            Arayuz.DegisOku(L, "S", out s);
            Arayuz.DegisOku(L, "LD", ref ld);
            Arayuz.DegisOku(L, "SA", ref sa);
            Arayuz.DegisOku(L, "P", ref p);
            Arayuz.DegisOku(L, "V", ref v);
            Arayuz.DegisOku(L, "LoadFac2", 4, ref lf);
            Assert.Equal(0.1, d);
            Assert.Equal(28e9, yok);
            Assert.Equal(5, eksik);
            Assert.Equal(42, i);
            Assert.True(b);
            Assert.Equal("a b", s);
            Assert.Equal(new List<double> { 1.25, -3e-7 }, ld);
            Assert.Equal(new string[] { "12 true", "14 false" }, sa);
            Assert.Equal(new PointF(1.5f, -2f), p);
            Assert.Equal(4.0, v[1].Y);
            Assert.Equal(new double[] { 0, 1.4, 1.6, 0 }, lf);
            Assert.Equal(-1, Arayuz.DegisYer(L, "Yok"));
        }

        [Fact]
        public void TableTokensHaveNoSpaces()
        {
            foreach (string a in new string[] { "", " ", "a b%20c" })
            {
                string t = Arayuz.Dosyalama.Yazi2Tablo(a);
                Assert.DoesNotContain(" ", t);
                Assert.NotEqual("", t);
                Assert.Equal(a, Arayuz.Dosyalama.Tablo2Yazi(t));
            }
        }

        [Fact]
        public void ArraySortSortsAndGivesTheOrder()
        {
            double[] a = new double[] { 3, 1, 2 };
            int[] s = MyM.ArraySort(a);
            Assert.Equal(new double[] { 1, 2, 3 }, a);
            Assert.Equal(new int[] { 1, 2, 0 }, s);
            Assert.Equal(1.5, MyM.SayiYap("1,5"));
        }
    }
}

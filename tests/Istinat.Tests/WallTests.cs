using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Genel;
using Xunit;
using Pit = Istinat.WallPit;
using Gravity = Istinat.WallGravity;

namespace Istinat.Tests
{
    // Pit and gravity wall: analysis, earth-pressure rules, input checks, .ist save/read, construction drawing.
    public class WallTests
    {
        const double D2R = Math.PI / 180;

        internal static List<string> Save(WallGen w)
        {
            string f = Path.GetTempFileName();
            using (StreamWriter sw = new StreamWriter(f))
            {
                sw.WriteLine("IstinatSaveVer 3");
                Assert.False(w.Kaydet(sw).HataVar);
            }
            List<string> L = File.ReadAllLines(f).ToList();
            File.Delete(f);
            return L;
        }

        static Arayuz.List2<ResInfo> Run(WallGen w, bool expect)
        {
            var r = new Arayuz.List2<ResInfo>();
            Assert.Equal(expect, w.Analiz(r));
            Assert.Equal(expect, w.Sonuclar.solved);
            return r;
        }

        [Fact]
        public void PitWallAnalysesAndWeighsStemPlusFooting()
        {
            // default pit wall: stem 0.2 x 3.0 on footing 1.65 x 1.0 (no steps)
            Pit w = new Pit();
            Run(w, true);
            double g = w.betonYog * 9.80665, area = 0.2 * 3.0 + 1.65 * 1.0;
            Assert.Equal(area * g, Math.Abs(w.Sonuclar.data.PHepsiD.V1), 0);
            Assert.Equal((0.6 * 0.1 + 1.65 * 0.825) / area, w.Sonuclar.data.PHepsiD.X1, 4);
        }

        [Fact]
        public void GravityWallAnalysesAndWeighsItsSection()
        {
            // default section h=4.5 k=1.2 d=0.5 (stone): vertices from the form's dimension rules
            Gravity w = new Gravity();
            Run(w, true);
            double h = 4.5, k = 1.2, d = 0.5, H1 = 0.32, H2 = 1.8, H3 = 2.0, H4 = 1.62, H5 = 0.9, top = 0.5;
            double xs = H5 + k, L = Math.Sqrt(xs * xs + H1 * H1), yx = xs / L, yy = -H1 / L;
            double E = Math.Sqrt(H5 * H5 + h * h), ex = H5 / E, ey = h / E;
            double[][] P = {
                new[] { 0.0, 0 }, new[] { yx * H4, yy * H4 }, new[] { xs, H2 }, new[] { xs, H2 + H3 },
                new[] { H5 + top, h }, new[] { H5, h }, new[] { ex * 2 * d, ey * 2 * d },
                new[] { -yx * d + ex * d, -yy * d + ey * d }, new[] { -yx * d, -yy * d } };
            double A = 0;
            for (int i = 0; i < P.Length; i++)
            {
                double[] a = P[i], b = P[(i + 1) % P.Length];
                A += (a[0] * b[1] - a[1] * b[0]) / 2;
            }
            Assert.Equal(1, Math.Abs(w.Sonuclar.data.PHepsiD.V1) / (A * w.betonYog * 9.80665), 6);
        }

        [Fact]
        public void GravityWallExternalLoadAgainstSlidingCountsAlsoUnderQuake()
        {
            Gravity w = new Gravity();
            w.Ao = 0.4;
            Run(w, true);
            double st = w.Sonuclar.adequacy.SlidingFactor, eq = w.Sonuclar.adequacy.SlidingFactorSeismic;
            w.PExtHor[0] = -20000;                           // dead load pushing the wall back against the fill
            Run(w, true);
            Assert.True(w.Sonuclar.adequacy.SlidingFactor > st);
            Assert.True(w.Sonuclar.adequacy.SlidingFactorSeismic > eq);
        }

        [Fact]
        public void PitWallFiniteElementSolutionDesignsTheSectionWithNewOptions()
        {
            // 2 steps 3/3/3, the wall rotates (FE solution), phi 35, foundation 2 m high: an elastic soil length
            Pit w = new Pit();
            w.SetKademeSay(2); w.SetKad0Yuk(3); w.SetKad1Yuk(3); w.SetKad2Yuk(3);
            w.SetKaymaIleHesap(false);
            w.PhiDry = w.PhiWet = 35 * D2R;
            w.SetTemYuk(2);
            var f = new FOptions(w);                         // Options -> OK puts in a new WallOptions
            f.Show();
            ((System.Windows.Forms.Button)typeof(FOptions).GetField("butOK", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).PerformClick();
            Assert.Empty(w.SolvingOpt.LoadFacInc);
            Run(w, true);
            Assert.True(w.Sonuclar.data.HasElasticLength());
            Assert.Equal(w.SolvingOpt.LoadFac.Count + w.SolvingOpt.LoadFac.Count(x => x.Yuk[2] != 0), w.SolvingOpt.LoadFacInc.Count);
            Assert.Contains(w.Sonuclar.bars, b => b.HasSection());
        }

        [Fact]
        public void EarthPressureCoefficientsMatchRankineCoulombAndMononobeOkabe()
        {
            Pit w = new Pit();
            w.PhiDry = w.PhiWet = 30 * D2R; w.DeltaDry = 0; w.sAng = 0; w.Ao = 0; w.usepassive = true;
            var k = w.ZeminKatsayiBul(0);
            Assert.Equal(1 / 3.0, k.KaKuru, 9);             // Rankine (1-sin)/(1+sin)
            Assert.Equal(3.0, k.KpKuru, 9);
            w.DeltaDry = 20 * D2R;                           // Coulomb, delta = 20
            k = w.ZeminKatsayiBul(0);
            Assert.Equal(0.2973, k.KaKuru, 4);
            Assert.Equal(6.1054, k.KpKuru, 4);
            w.DeltaDry = 0; w.Ao = 0.4; w.I = 1;             // Ch = 0.16, Cv = 2/3 Ch
            k = w.ZeminKatsayiBul(0);
            Assert.Equal(0.16, k.YatayIvme, 6);
            Assert.Equal(8.2267 * D2R, k.TetaKuru, 5);
            Assert.Equal(0.47456, k.KaeKuru, 5);
            Assert.Equal(k.KaeKuru - k.KaKuru, k.dKaKuru, 9);
            w.Ao = 0; w.sAng = 30 * D2R;                     // slope = phi: no solution
            Assert.Equal(WallGen.ZeminKatsayilari.DurumTip.Gecersiz, w.ZeminKatsayiBul(0).Durum);
        }

        [Fact]
        public void AnalysisRejectsBadInput()
        {
            Pit p = new Pit();
            p.usepassive = false;
            Assert.Contains(Run(p, false), x => x.Comment.StartsWith(Dil.Passiveforcesmustbeused));
            p = new Pit();
            p.Mu = 0;
            Assert.Contains(Run(p, false), x => x.Comment.StartsWith(Dil.CheckMaterialSoilCoefficients));
            Gravity g = new Gravity();
            g.SetHt(5);                                       // fill above the wall top
            Assert.Contains(Run(g, false), x => x.Comment.StartsWith(Dil.Walldimensionsareinvalid));
            g = new Gravity();
            g.SolvingOpt.LoadFac.Clear();
            Assert.Contains(Run(g, false), x => x.Comment == Dil.Atleastoneloadcombinationsmustbedefined);
        }

        [Fact]
        public void ProjectFileReadsBackTheSame()
        {
            Pit p = new Pit();
            p.SetKademeSay(1); p.SetKad0Gen(0.25); p.SetKad1Gen(0.1); p.SetTemGen(1.8); p.SetBinaDer(0.7);
            p.PhiDry = 0.6; p.q = 7000;
            Arayuz.DosyaOkumaSonucu s;
            Pit p2 = new Pit(Save(p), out s);
            Assert.False(s.HataVar);
            Assert.Equal(new[] { 1.0, 0.25, 0.1, 1.8, 0.7, 0.6, 7000 },
                new[] { p2.GetKademeSay(), p2.GetKad0Gen(), p2.GetKad1Gen(), p2.GetTemGen(), p2.GetBinaDer(), p2.PhiDry, p2.q });

            Gravity g = new Gravity();
            g.H = 5; g.K = 1.5; g.D = 0.4; g.SetHt(2);
            Gravity g2 = new Gravity(Save(g), out s);
            Assert.False(s.HataVar);
            Assert.Equal(new[] { 5, 1.5, 0.4, 2.0 }, new[] { g2.H, g2.K, g2.D, g2.GetHt() });
        }

        [Fact]
        public void DamagedFileResetsGeometryAndSaysSo()
        {
            Pit p = new Pit();
            p.SetKad0Gen(0.3);
            List<string> L = Save(p).Select(x => x.StartsWith("kad0gen ") ? "kad0gen 0.35" : x).ToList();
            Arayuz.DosyaOkumaSonucu s;
            Pit p2 = new Pit(L, out s);
            Assert.Equal(0.2, p2.GetKad0Gen());
            Assert.Contains(Dil.Thefileisnotconsistentitmaybedamaged, s.Hatalar);

            Gravity g = new Gravity();
            g.H = 6;
            L = Save(g).Select(x => x.StartsWith("hh ") ? "hh 7" : x).ToList();
            Gravity g2 = new Gravity(L, out s);
            Assert.Equal(4.5, g2.H);
            Assert.Contains(Dil.Thefileisnotconsistentitmaybedamaged, s.Hatalar);
        }

        [Fact]
        public void ConstructionDrawingOutlinesTheAnalysedWall()
        {
            Pit p = new Pit();
            var d = new nDrawing.DrawingBase();
            p.DrenajCiz(d, 0.1);                             // not analysed: only the "analyse first" text
            Assert.Equal(1, d.Entities.Count);
            Run(p, true);
            p.DrenajCiz(d, 0.1);
            var outline = d.PoliLines[0];
            double[][] exp = { new[] { 0.0, 0 }, new[] { 1.65, 0 }, new[] { 1.65, 1 }, new[] { 0.2, 4 }, new[] { 0.0, 4 } };
            foreach (double[] e in exp)
                Assert.Contains(outline.Koord, v => Math.Abs(v.X - e[0]) < 1e-6 && Math.Abs(v.Y - e[1]) < 1e-6);
            Assert.Equal(2, Enumerable.Range(0, d.Circles.Count).Select(i => d.Circles[i]).Count(c => Math.Abs(c.R - 0.05) < 1e-6 || Math.Abs(c.R - 0.04) < 1e-6)); // drain pipe, 0.1 diameter
            Assert.True(d.Entities.Count > 10);

            Gravity g = new Gravity();
            Run(g, true);
            d = new nDrawing.DrawingBase();
            g.DrenajCiz(d, 0.1);
            Assert.True(d.PoliLines.Count > 0 && d.Entities.Count > 10);
        }
    }
}

using System;
using Genel;
using Xunit;

namespace Istinat.Tests
{
    // Cantilever wall (WallCons.Analiz -> AnalizYap): stability checks by hand, external loads.
    public class CantileverTests
    {
        const double g = 9.80665, gs = 1800 * g, gc = 2500 * g;

        // toe a1 = 1, stem 0.4 x 4.5 on a 0.5 thick base Lt long; phi = 30, delta = 0, dry, no surcharge/quake/key
        static WallCons Wall(double Lt)
        {
            WallCons w = new WallCons();
            w.a1 = 1.0; w.a3 = 1.0; w.dp1 = 0.4; w.dp2 = 0.4; w.a4 = 0; w.Hd = 0; w.dd = 0;
            w.Ht = 4.5; w.Ht2 = 0.5; w.dt = 0.5; w.Lt = Lt; w.Ho = 0; w.Hz = 0;
            w.sAng = 0; w.q = 0; w.Ao = 0; w.cohesion = 0; w.wl = 0; w.usepassive = false;
            w.PhiDry = w.PhiWet = Math.PI / 6; w.DeltaDry = 0; w.Mu = 0.55;
            return w;
        }

        static WallResults Run(WallCons w)
        {
            w.Analiz(new Arayuz.List2<ResInfo>());
            return w.Sonuclar;
        }

        [Fact]
        public void StabilityFactorsAndSoilStressesMatchHandCalculation()
        {
            // Rankine Ka = (1-sin30)/(1+sin30) = 1/3 over H = 0.5 + 4.5 = 5 m at the heel's vertical plane:
            //   Pa = 1/2 Ka gs H^2 = 73.55 kN at H/3 above the base
            // weights (x from the toe): stem 0.4*4.5*gc = 44.13 kN at 1.2; base 4*0.5*gc = 49.03 kN at 2.0;
            //   soil over heel (4-1-0.4)*4.5*gs = 206.53 kN at 2.7; N = 299.69 kN
            // sliding mu N / Pa = 0.55*299.69/73.55 = 2.2411; overturning sum(W x) / (Pa H/3) = 708.65/122.58 = 5.7810
            // stresses: e-moment about base middle M = Pa*5/3 - 44.13*(1.2-2) - 206.53*(2.7-2) = 13.32 kNm;
            //   N/L +- 6M/L^2 = 74.92 +- 4.99 -> toe 79.917, heel 69.929 kPa
            WallResults r = Run(Wall(4));
            Assert.True(r.solved);
            Assert.Equal(2.2411, r.adequacy.SlidingFactor, 4);
            Assert.Equal(5.7810, r.adequacy.OverturningFactor, 4);
            Assert.Equal(79917, r.adequacy.StaticStress.SigSol, 0);
            Assert.Equal(69929, r.adequacy.StaticStress.SigSag, 0);
            Assert.True(r.adequacy.IsAdequate());

            // heel cut to Lt = 1.8: soil 0.4*4.5*gs = 31.77 kN at 1.6, base 22.06 kN at 0.9, N = 97.97 kN
            // sliding 0.55*97.97/73.55 = 0.733 < 1.5; overturning 123.65/122.58 = 1.009 < 1.5
            r = Run(Wall(1.8));
            Assert.Equal(0.7326, r.adequacy.SlidingFactor, 4);
            Assert.Equal(1.0087, r.adequacy.OverturningFactor, 4);
            Assert.True(r.adequacy.SlidingFactor < r.adequacy.SlidingSafety);
            Assert.True(r.adequacy.OverturningFactor < r.adequacy.OverturningSafety);
            Assert.False(r.IsAdequate());
        }

        [Fact]
        public void ExternalLoadsChangeTheSlidingFactor()
        {
            // FExtLoad writes PExtHor/PExtVer [G, Q, E] at the stem top (N/m, down / towards the toe positive)
            double Pa = 0.5 / 3 * gs * 25, N = 0.4 * 4.5 * gc + 4 * 0.5 * gc + 2.6 * 4.5 * gs;
            WallCons w = Wall(4);
            w.PExtVer[0] = 50000;                            // more weight: more friction
            Assert.Equal(0.55 * (N + 50000) / Pa, Run(w).adequacy.SlidingFactor, 4);
            w = Wall(4);
            w.PExtHor[0] = 20000;                            // pushes with the earth: more driving force
            Assert.Equal(0.55 * N / (Pa + 20000), Run(w).adequacy.SlidingFactor, 4);
        }

        [Fact]
        public void ConstructionDrawingOutlinesTheWallAndSchedulesItsBars()
        {
            WallCons w = Wall(4);
            Run(w);
            // quantities: concrete = section (base 4 x 0.5 + stem 0.4 x 4.5 = 3.8 m2) x wall length
            Assert.Equal(Math.Round(3.8 * w.DuvarGen, 2), w.IsMiktari.Beton, 2);
            var d = new nDrawing.DrawingBase();
            w.DrenajCiz(d, 0.1);
            // section outline from the input: base 0..Lt x 0..dt, stem a1..a1+0.4 up to dt+Ht
            double[][] corners = { new[] { 0.0, 0 }, new[] { 4.0, 0 }, new[] { 4.0, 0.5 }, new[] { 1.4, 0.5 }, new[] { 1.4, 5 }, new[] { 1.0, 5 }, new[] { 1.0, 0.5 }, new[] { 0.0, 0.5 } };
            foreach (double[] c in corners)
                Assert.Contains(d.PoliLines[0].Koord, v => Math.Abs(v.X - c[0]) < 1e-5 && Math.Abs(v.Y - c[1]) < 1e-5);
            // one schedule row (its mark) for every bar mark of the design
            var texts = new System.Collections.Generic.List<string>();
            for (int i = 0; i < d.Texts.Count; i++) texts.Add(d.Texts[i].text);
            var marks = new System.Collections.Generic.HashSet<int>();
            foreach (var b in w.Sonuclar.bars) if (b.HasSection()) marks.Add(b.PozNo);
            Assert.NotEmpty(marks);
            foreach (int m in marks) Assert.Contains(m.ToString(), texts);
        }
    }
}

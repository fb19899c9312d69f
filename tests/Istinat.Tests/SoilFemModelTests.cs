using System;
using Xunit;
using Fem = sbPy9A4RTexoa2ANBe.WsgVpXMRCpYVhd8hsB;

namespace Istinat.Tests
{
    // The pit wall's soil spring model (sbPy9A4RTexoa2ANBe.WsgVpXMRCpYVhd8hsB) against hand results.
    public class SoilFemModelTests
    {
        [Fact]
        public void BlockOnUniformSpringsSettlesByWeightOverKo()
        {
            // one section (the foundation block), no soil loads: uniform load g*D on uniform springs Ko
            double Ko = 3e7, g = 25000, B = 1.65, D = 1.0;
            Fem fem = new Fem(3e10, Ko, 0, 0, 0, B, D, g);
            fem.MaqTMRpn7g.Add(new Fem.hthsMY8bvtlfXjvNPT(D, B));
            fem.Y5DTlfLYV7 = 0.55;
            fem.Ejl3uG1daB();

            double hand = -g * D / Ko;
            Assert.Equal(0, fem.NNHTYRG2qS.Hata);
            Assert.Equal(0, fem.DhQTRgDJsq);
            Assert.Equal(B, fem.VcmTiKKTkh);
            for (int j = 0; j < fem.OXWT1aAvLd.Joints.Count; j++)
            {
                if (fem.OXWT1aAvLd.Joints[j].Point.Y != 0) continue;
                Assert.Equal(hand, fem.NNHTYRG2qS.DeplJnt(j, Statik.DirGlobal.UY), 8);
                Assert.Equal(0, fem.NNHTYRG2qS.DeplJnt(j, Statik.DirGlobal.UX), 8);
            }
            Assert.Equal(0, fem.jtkT7CdSuY);
        }

        [Fact]
        public void SpringScalingIsLinearFromEqualPressureLevelToKoAtBase()
        {
            Assert.Equal(0, Fem.rRq3xvYZNS(3e7, 2, 0));
            Assert.Equal(1.5e7, Fem.rRq3xvYZNS(3e7, 2, 1), 6);
            Assert.Equal(3e7, Fem.rRq3xvYZNS(3e7, 2, 2), 6);
        }

        [Fact]
        public void WallUnderSoilLoadsIsInEquilibrium()
        {
            double Ko = 3e7, gc = 25000, B = 1.65, D = 1.0, Hs = 3.0, t = 0.2;
            double Ka = 0.33, Kp = 3.0, gs = 18000, q = 5000, activeTop = D + Hs - 0.6;
            double net = (Kp - Ka) * gs;
            double equal = D - (Ka * gs * (activeTop - D) + Ka * q) / net;
            double elasticBottom = equal - 0.6;
            Fem fem = new Fem(3e10, Ko, 0, elasticBottom, equal, B, D, gc);
            fem.MaqTMRpn7g.Add(new Fem.hthsMY8bvtlfXjvNPT(D, B));
            fem.MaqTMRpn7g.Add(new Fem.hthsMY8bvtlfXjvNPT(Hs, t));
            fem.JhO3e1xqpk(Ka * gs * (activeTop - elasticBottom), 0, elasticBottom, activeTop, true);
            fem.JhO3e1xqpk(Ka * q, Ka * q, elasticBottom, activeTop, true);
            fem.JhO3e1xqpk(-Kp * gs * (D - elasticBottom), 0, elasticBottom, D, false);
            fem.Y5DTlfLYV7 = 0.55;
            fem.Ejl3uG1daB();

            // spring reactions carry the loads: vertical = weight, horizontal = active - passive
            double fx = 0, fy = 0;
            for (int j = 0; j < fem.OXWT1aAvLd.Joints.Count; j++)
            {
                double[] k = fem.OXWT1aAvLd.Joints[j].KSpring;
                if (k == null) continue;
                fx += k[1] * fem.NNHTYRG2qS.DeplJnt(j, Statik.DirGlobal.UX);
                fy += k[2] * fem.NNHTYRG2qS.DeplJnt(j, Statik.DirGlobal.UY);
            }
            double h = activeTop - elasticBottom;
            double active = Ka * gs * h * h / 2 + Ka * q * h;
            double passive = Kp * gs * (D - elasticBottom) * (D - elasticBottom) / 2;
            Assert.True(Math.Abs(fy + gc * (B * D + t * Hs)) < 1e-6 * gc * (B * D + t * Hs));
            Assert.True(Math.Abs(fx - (active - passive)) < 1e-6 * (active - passive));
            Assert.True(fem.NNHTYRG2qS.DeplJnt(0, Statik.DirGlobal.UX) > 0);
            Assert.True(fem.DhQTRgDJsq > 0 && fem.VcmTiKKTkh == B);
        }
    }
}

using System;
using Xunit;
using Fem = Istinat.SoilFemModel;

namespace Istinat.Tests
{
    // The pit wall's soil spring model (SoilFemModel) against hand results.
    public class SoilFemModelTests
    {
        [Fact]
        public void BlockOnUniformSpringsSettlesByWeightOverKo()
        {
            // one section (the foundation block), no soil loads: uniform load g*D on uniform springs Ko
            double Ko = 3e7, g = 25000, B = 1.65, D = 1.0;
            Fem fem = new Fem(3e10, Ko, 0, 0, 0, B, D, g);
            fem.Kesitler.Add(new Fem.DuvarKesiti(D, B));
            fem.TabanSurtunme = 0.55;
            fem.Coz();

            double hand = -g * D / Ko;
            Assert.Equal(0, fem.Cozum.Hata);
            Assert.Equal(0, fem.BasincBasX);
            Assert.Equal(B, fem.BasincSonX);
            for (int j = 0; j < fem.StatikModel.Joints.Count; j++)
            {
                if (fem.StatikModel.Joints[j].Point.Y != 0) continue;
                Assert.Equal(hand, fem.Cozum.DeplJnt(j, Statik.DirGlobal.UY), 8);
                Assert.Equal(0, fem.Cozum.DeplJnt(j, Statik.DirGlobal.UX), 8);
            }
            Assert.Equal(0, fem.ElastikUstGerilme);
        }

        [Fact]
        public void SpringScalingIsLinearFromEqualPressureLevelToKoAtBase()
        {
            Assert.Equal(0, Fem.YanYayKatsayisi(3e7, 2, 0));
            Assert.Equal(1.5e7, Fem.YanYayKatsayisi(3e7, 2, 1), 6);
            Assert.Equal(3e7, Fem.YanYayKatsayisi(3e7, 2, 2), 6);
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
            fem.Kesitler.Add(new Fem.DuvarKesiti(D, B));
            fem.Kesitler.Add(new Fem.DuvarKesiti(Hs, t));
            fem.YukEkle(Ka * gs * (activeTop - elasticBottom), 0, elasticBottom, activeTop, true);
            fem.YukEkle(Ka * q, Ka * q, elasticBottom, activeTop, true);
            fem.YukEkle(-Kp * gs * (D - elasticBottom), 0, elasticBottom, D, false);
            fem.TabanSurtunme = 0.55;
            fem.Coz();

            // spring reactions carry the loads: vertical = weight, horizontal = active - passive
            double fx = 0, fy = 0;
            for (int j = 0; j < fem.StatikModel.Joints.Count; j++)
            {
                double[] k = fem.StatikModel.Joints[j].KSpring;
                if (k == null) continue;
                fx += k[1] * fem.Cozum.DeplJnt(j, Statik.DirGlobal.UX);
                fy += k[2] * fem.Cozum.DeplJnt(j, Statik.DirGlobal.UY);
            }
            double h = activeTop - elasticBottom;
            double active = Ka * gs * h * h / 2 + Ka * q * h;
            double passive = Kp * gs * (D - elasticBottom) * (D - elasticBottom) / 2;
            Assert.True(Math.Abs(fy + gc * (B * D + t * Hs)) < 1e-6 * gc * (B * D + t * Hs));
            Assert.True(Math.Abs(fx - (active - passive)) < 1e-6 * (active - passive));
            Assert.True(fem.Cozum.DeplJnt(0, Statik.DirGlobal.UX) > 0);
            Assert.True(fem.BasincBasX > 0 && fem.BasincSonX == B);
        }
    }
}

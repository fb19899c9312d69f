/*
 * Works out internal forces at a wall depth for every load combination, and runs a slice-based
 * analysis on a left-right mirrored copy of the wall geometry. SectionForces sums the active
 * lateral loads into a per-combination moment and force table. CallToptanGocme mirrors the key
 * points, hands them to DilimleriHesapla, maps the slice results back to the original orientation
 * and returns the ratio of the two totals it accumulates.
 */
namespace Istinat
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    internal partial class WallPit : Istinat.WallGen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[,] SectionForces(int type, double zi)
        {
            // Only type 1 is handled; any other value throws.
            if (type != 1)
            {
                throw new ArgumentException();
            }
            double q = base.GeomPnts[10].Y;
            // One row per load combination: column 0 collects moment and column 1 collects total
            // force, both starting at zero and reduced by each load that applies.
            double[,] numArray = new double[base.SolvingOpt.LoadFacInc.Count, 2];
            double num2 = base.SolvingOpt.RSunekKats;
            // A zero or negative divisor is replaced by 1, so the third factor is never divided by
            // zero and never has its sign flipped.
            if (num2 <= 0.0)
            {
                num2 = 1.0;
            }
            for (int i = 0; i < base.SolvingOpt.LoadFacInc.Count; i++)
            {
                double num3 = base.SolvingOpt.LoadFacInc[i].Yuk[0];
                double num4 = base.SolvingOpt.LoadFacInc[i].Yuk[1];
                double num5 = base.SolvingOpt.LoadFacInc[i].Yuk[2] / num2;
                if (Sonuclar.data.PasMoiYuk1.IsActive() && (num3 != 0.0))
                {
                    Istinat.WallResults.WallLoad xvInfo = new Istinat.WallResults.WallLoad(Sonuclar.data.PasMoiYuk1, q, zi);
                    numArray[i, 0] -= xvInfo.MomentAt(zi) * num3;
                    numArray[i, 1] -= xvInfo.TotalForce() * num3;
                }
                if (Sonuclar.data.QasMoiYuk.IsActive() && (num4 != 0.0))
                {
                    Istinat.WallResults.WallLoad xvInfo2 = new Istinat.WallResults.WallLoad(Sonuclar.data.QasMoiYuk, q, zi);
                    numArray[i, 0] -= xvInfo2.MomentAt(zi) * num4;
                    numArray[i, 1] -= xvInfo2.TotalForce() * num4;
                }
                // This load only counts while zi is less than its X1.
                if ((Sonuclar.data.PadMoiYuk.IsActive() && (zi < Sonuclar.data.PadMoiYuk.X1)) && (num5 != 0.0))
                {
                    // Unlike the other loads, this one is not rebuilt from q and zi; X2 is set to
                    // zi when X2 is smaller, so X2 is never below zi.
                    Istinat.WallResults.WallLoad xvInfo3 = Sonuclar.data.PadMoiYuk;
                    if (Sonuclar.data.PadMoiYuk.X2 < zi)
                    {
                        xvInfo3.X2 = zi;
                    }
                    numArray[i, 0] -= xvInfo3.MomentAt(zi) * num5;
                    numArray[i, 1] -= xvInfo3.TotalForce() * num5;
                }
                if (Sonuclar.data.QadMoiYuk.IsActive() && (num5 != 0.0))
                {
                    Istinat.WallResults.WallLoad xvInfo4 = new Istinat.WallResults.WallLoad(Sonuclar.data.QadMoiYuk, q, zi);
                    numArray[i, 0] -= xvInfo4.MomentAt(zi) * num5;
                    numArray[i, 1] -= xvInfo4.TotalForce() * num5;
                }
                // P1Y has no IsActive check and is gated only by depth and the third factor.
                if ((zi < Sonuclar.data.P1Y.X1) && (num5 != 0.0))
                {
                    numArray[i, 0] -= Sonuclar.data.P1Y.MomentAt(zi) * num5;
                    numArray[i, 1] -= Sonuclar.data.P1Y.TotalForce() * num5;
                }
            }
            return numArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double CallToptanGocme(PointF[] mGeom, PointF vPt, ref double maxM, double zi, double z2, ref List<double> polarAngsc, ref List<double> dMzds, ref List<double> polarZs, ref List<bool> elsP)
        {
            maxM = this.TopGocYaricap(vPt, mGeom);
            double num = 0.0;
            double num2 = 0.0;
            // Mapping x to num3 − x swaps the x positions of points 1 and 2: with X1 = 0 and X2 =
            // 4, num3 = 4, so point 1 goes to 4 and point 2 goes to 0.
            float num3 = mGeom[2].X - mGeom[1].X;
            PointF kMat = new PointF(-mGeom[3].X + num3, mGeom[3].Y);
            PointF sMat = new PointF(-mGeom[2].X + num3, mGeom[2].Y);
            PointF bMat = new PointF(-mGeom[1].X + num3, mGeom[1].Y);
            PointF pcKazik = new PointF(-mGeom[10].X + num3, mGeom[10].Y);
            PointF pPile = new PointF(-vPt.X + num3, vPt.Y);
            if (this.DilimleriHesapla(pPile, kMat, sMat, bMat, pcKazik, maxM, this.sAng, -10.0 * maxM, z2, zi, ref num, ref num2, ref polarAngsc, ref dMzds, ref polarZs, ref elsP))
            {
                int num4 = polarAngsc.Count;
                double[] numArray = new double[num4];
                for (int i = 0; i < num4; i++)
                {
                    // Each angle a becomes 3π − a, which is π − a plus one full turn, so it is
                    // reflected across the vertical axis. The order is reversed so the list runs
                    // the same way as in the unmirrored geometry.
                    numArray[(num4 - i) - 1] = 3.0 * Math.PI - polarAngsc[i];
                }
                polarAngsc = new List<double>(numArray);
                num4 = dMzds.Count;
                numArray = new double[num4];
                for (int j = 0; j < num4; j++)
                {
                    numArray[(num4 - j) - 1] = 3.0 * Math.PI - dMzds[j];
                }
                dMzds = new List<double>(numArray);
                // These lists are reversed too, so they stay index-aligned with the two reversed
                // angle lists.
                polarZs.Reverse();
                elsP.Reverse();
                // Returns the magnitude of the two accumulated totals' ratio. If DilimleriHesapla
                // fails, the result is 0 and the lists are left as it filled them.
                return Math.Abs((double)(num / num2));
            }
            return 0.0;
        }
    }
}

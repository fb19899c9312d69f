namespace j4PO4MoQFIvUkL6M1Y
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    internal partial class khouX0k8UDT6t1QRhD : Istinat.WallGen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[,] TkvYGGjAxc(int type, double zi)
        {
            if (type != 1)
            {
                throw new ArgumentException();
            }
            double q = base.GeomPnts[10].Y;
            double[,] numArray = new double[base.SolvingOpt.LoadFacInc.Count, 2];
            double num2 = base.SolvingOpt.RSunekKats;
            if (num2 <= 0.0)
            {
                num2 = 1.0;
            }
            for (int i = 0; i < base.SolvingOpt.LoadFacInc.Count; i++)
            {
                double num3 = base.SolvingOpt.LoadFacInc[i].Yuk[0];
                double num4 = base.SolvingOpt.LoadFacInc[i].Yuk[1];
                double num5 = base.SolvingOpt.LoadFacInc[i].Yuk[2] / num2;
                if (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QkoreudKRC() && (num3 != 0.0))
                {
                    Istinat.WallResults.sAS57DRYCxZFalYvXv xvInfo = new Istinat.WallResults.sAS57DRYCxZFalYvXv(BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI, q, zi);
                    numArray[i, 0] -= xvInfo.XFPrUgC2S5(zi) * num3;
                    numArray[i, 1] -= xvInfo.QOUrnytb9A() * num3;
                }
                if (BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.QkoreudKRC() && (num4 != 0.0))
                {
                    Istinat.WallResults.sAS57DRYCxZFalYvXv xvInfo2 = new Istinat.WallResults.sAS57DRYCxZFalYvXv(BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW, q, zi);
                    numArray[i, 0] -= xvInfo2.XFPrUgC2S5(zi) * num4;
                    numArray[i, 1] -= xvInfo2.QOUrnytb9A() * num4;
                }
                if ((BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.QkoreudKRC() && (zi < BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.Ph6rED96ht)) && (num5 != 0.0))
                {
                    Istinat.WallResults.sAS57DRYCxZFalYvXv xvInfo3 = BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42;
                    if (BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.WRHrBSDYeN < zi)
                    {
                        xvInfo3.WRHrBSDYeN = zi;
                    }
                    numArray[i, 0] -= xvInfo3.XFPrUgC2S5(zi) * num5;
                    numArray[i, 1] -= xvInfo3.QOUrnytb9A() * num5;
                }
                if (BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.QkoreudKRC() && (num5 != 0.0))
                {
                    Istinat.WallResults.sAS57DRYCxZFalYvXv xvInfo4 = new Istinat.WallResults.sAS57DRYCxZFalYvXv(BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t, q, zi);
                    numArray[i, 0] -= xvInfo4.XFPrUgC2S5(zi) * num5;
                    numArray[i, 1] -= xvInfo4.QOUrnytb9A() * num5;
                }
                if ((zi < BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3.Ph6rED96ht) && (num5 != 0.0))
                {
                    numArray[i, 0] -= BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3.XFPrUgC2S5(zi) * num5;
                    numArray[i, 1] -= BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3.QOUrnytb9A() * num5;
                }
            }
            return numArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double CallToptanGocme(PointF[] mGeom, PointF vPt, ref double maxM, double zi, double z2, ref List<double> polarAngsc, ref List<double> dMzds, ref List<double> polarZs, ref List<bool> elsP)
        {
            maxM = this.cLjRw0cxY(vPt, mGeom);
            double num = 0.0;
            double num2 = 0.0;
            float num3 = mGeom[2].X - mGeom[1].X;
            PointF kMat = new PointF(-mGeom[3].X + num3, mGeom[3].Y);
            PointF sMat = new PointF(-mGeom[2].X + num3, mGeom[2].Y);
            PointF bMat = new PointF(-mGeom[1].X + num3, mGeom[1].Y);
            PointF pcKazik = new PointF(-mGeom[10].X + num3, mGeom[10].Y);
            PointF pPile = new PointF(-vPt.X + num3, vPt.Y);
            if (this.MnXiKwMul(pPile, kMat, sMat, bMat, pcKazik, maxM, this.sAng, -10.0 * maxM, z2, zi, ref num, ref num2, ref polarAngsc, ref dMzds, ref polarZs, ref elsP))
            {
                int num4 = polarAngsc.Count;
                double[] numArray = new double[num4];
                for (int i = 0; i < num4; i++)
                {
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
                polarZs.Reverse();
                elsP.Reverse();
                return Math.Abs((double)(num / num2));
            }
            return 0.0;
        }
    }
}

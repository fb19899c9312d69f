namespace Istinat
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using Genel;

    public partial class WallCons : WallGen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double CallToptanGocme(PointF[] pIst, PointF O, ref double R, double q1, double q2,
            ref List<double> KritikAcilar, ref List<double> SliceAngles, ref List<double> SliceWeights, ref List<bool> UnderWL)
        {
            R = TopGocYaricap(O, pIst);
            double yki = 0;
            double yez = 0;
            if (wl > 0)
            {
                if (DilimleriHesapla(O, pIst[18], new PointF(pIst[1].X, pIst[3].Y), new PointF(pIst[6].X, pIst[3].Y),
                    pIst[25], R, sAng, pIst[20].Y, q1, q2, ref yki, ref yez, ref KritikAcilar, ref SliceAngles, ref SliceWeights, ref UnderWL))
                {
                    return Math.Abs(yki / yez);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (DilimleriHesapla(O, pIst[18], new PointF(pIst[1].X, pIst[3].Y), new PointF(pIst[6].X, pIst[3].Y),
                    pIst[25], R, sAng, pIst[4].Y - 10 * R, q1, q2, ref yki, ref yez, ref KritikAcilar, ref SliceAngles, ref SliceWeights, ref UnderWL))
                {
                    return Math.Abs(yki / yez);
                }
                else
                {
                    return 0;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Int32 SideOf(Int32 pointNo, PointF[] points)
        {
            if (pointNo == 5)
            {
                if (points[5].X >= points[1].X)
                { return 3; }
                else
                { return 2; }
            }

            switch (pointNo)
            {
                case 1:
                case 6:
                case 12:
                case 13:
                case 14:
                case 15: return 1;
                case 2:
                case 7:
                case 10: return 2;
                case 3:
                case 8:
                case 11: return 3;
                case 4:
                case 9: return 4;
            }

            throw new ArgumentException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double[,,] SecMoments(PointF[] pIst, PointF[] pSta)
        {
            double[,,] Sonuc = new double[SolvingOpt.LoadFacInc.Count, 16, 2];
            for (Int32 pNo = 1; pNo < 16; pNo++)
            {
                Int32 Davul = SideOf(pNo, pSta);
                double kol;
                switch (Davul)
                {
                    case 1: kol = pSta[6].Y - pSta[pNo].Y; break;
                    case 2: kol = pSta[pNo].X - pSta[7].X; break;
                    case 3: kol = pSta[8].X - pSta[pNo].X; break;
                    case 4: kol = pSta[pNo].Y - pSta[9].Y; break;

                    default: throw new ArgumentException();
                }
                for (Int32 k = 0; k < SolvingOpt.LoadFacInc.Count; k++)
                {
                    double moment;
                    double kesme;
                    SectionForces(Davul, kol, pIst, pSta, k, true, out moment, out kesme);
                    Sonuc[k, pNo, 0] = moment;
                    Sonuc[k, pNo, 1] = kesme;
                }
            }
            return Sonuc;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SectionForces(Int32 Dvl, double kol, PointF[] pIst, PointF[] pSta, Int32 kNo, bool NewGISLike,
            out double Moment, out double Kesme)
        {
            Moment = 0;
            Kesme = 0;
            if (!Sonuclar.solved)
            { return false; }

            if (kol < -1e-10)
            { throw new ArgumentException(); }
            if (kol < 0)
            { kol = 0; }

            double rsunKat = SolvingOpt.RSunekKats;
            if (rsunKat <= 0)
            { rsunKat = 1; }
            double YkiyiOtur = SolvingOpt.LoadFacInc[kNo].Yuk[0];
            double Ototur = SolvingOpt.LoadFacInc[kNo].Yuk[1];
            double Cotur = SolvingOpt.LoadFacInc[kNo].Yuk[2] / rsunKat;

            double alan, hiz, A1, X;
            switch (Dvl)
            {
                case 1:
                case 4:
                    if (Sonuclar.data.PasMoiYuk1.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PasMoiYuk1.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PasMoiYuk2.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PasMoiYuk2.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PasBouYuk.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PasBouYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PasWatYuk.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PasWatYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.QasMoiYuk.IsActive() && Ototur != 0)
                    {
                        Sonuclar.data.QasMoiYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Ototur;
                        Kesme = Kesme + hiz * Ototur;
                    }
                    if (Sonuclar.data.QasBouYuk.IsActive() && Ototur != 0)
                    {
                        Sonuclar.data.QasBouYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Ototur;
                        Kesme = Kesme + hiz * Ototur;
                    }
                    if (Sonuclar.data.PadMoiYuk.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.PadMoiYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.PadBouYuk.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.PadBouYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.QadMoiYuk.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.QadMoiYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.QadBouYuk.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.QadBouYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.ChYuk.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.ChYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.P1Y.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.P1Y.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.P2Y.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.P2Y.CutOnSide(Dvl, kol, pSta, out hiz, out alan); Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.P3Y.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.P3Y.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.P4Y.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.P4Y.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.P5Y.IsActive() && Cotur != 0)
                    {
                        Sonuclar.data.P5Y.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (Sonuclar.data.PpsMoiYuk1.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PpsMoiYuk1.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PpsMoiYuk2.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PpsMoiYuk2.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PpsBouYuk.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PpsBouYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PpsWatYuk.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PpsWatYuk.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }

                    switch (Dvl)
                    {
                        case 1: Moment = Moment * -1; break;
                        case 4: Kesme = Kesme * -1; break;

                        default: throw new ArgumentException();
                    }


                    break;
                case 2:
                    if (kol - Tolerans > pSta[10].X - pSta[7].X)
                    { throw new ArgumentException(); }
                    double hB = Sonuclar.adequacy.CombinationStresses[kNo].YerSag - Sonuclar.adequacy.CombinationStresses[kNo].YerSol;
                    double piAlan;
                    double piKol;
                    if (hB > kol)
                    {
                        double r = Sonuclar.adequacy.CombinationStresses[kNo].SigSol + (Sonuclar.adequacy.CombinationStresses[kNo].SigSag - Sonuclar.adequacy.CombinationStresses[kNo].SigSol) * kol / hB;
                        Intg.YamAlAgMer(Sonuclar.adequacy.CombinationStresses[kNo].SigSol, r, kol, out piAlan, out piKol);
                    }
                    else
                    {
                        piKol = hB / 3;
                        piAlan = Sonuclar.adequacy.CombinationStresses[kNo].SigSol *
                            hB / 2;
                    }
                    piKol = kol - piKol;
                    Moment = Moment + piAlan * piKol;
                    Kesme = Kesme + piAlan;

                    if (Sonuclar.data.Z1Moi.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z1Moi.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z1BouA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z1BouA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z1BouB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z1BouB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z2MoiA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z2MoiA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z2MoiB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z2MoiB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z2BouA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z2BouA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z2BouB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z2BouB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PWatLift.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PWatLift.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P1D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P1D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P2D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P2D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P3D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P3D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P4D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P4D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P5D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P5D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P6D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P6D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }

                    if (pSta[7].X <= pSta[5].X && pSta[5].X <= pSta[7].X + kol && DisVar)
                    {
                        SectionForces(4, pSta[5].Y - pSta[9].Y, pIst, pSta, kNo, false, out A1, out X);
                        Moment = Moment + A1;
                    }
                    Kesme = Kesme * -1;
                    break;
                case 3:
                    if (pSta[8].X - pSta[11].X + Tolerans < kol)
                    { throw new ArgumentException(); }
                    piAlan = 0;
                    piKol = 0;
                    double hS = Sonuclar.adequacy.CombinationStresses[kNo].YerSag - Sonuclar.adequacy.CombinationStresses[kNo].YerSol;
                    if (hS > kol)
                    {
                        double r = Sonuclar.adequacy.CombinationStresses[kNo].SigSol + (Sonuclar.adequacy.CombinationStresses[kNo].SigSag - Sonuclar.adequacy.CombinationStresses[kNo].SigSol) * (hS - kol) / hS;
                        Intg.YamAlAgMer(r, Sonuclar.adequacy.CombinationStresses[kNo].SigSag, kol, out piAlan, out piKol);
                    }
                    else
                    {
                        piKol = Lt - hS / 3 - kol;
                        piAlan = Sonuclar.adequacy.CombinationStresses[kNo].SigSag *
                            hS / 2;
                    }
                    Moment = Moment + piAlan * piKol;
                    Kesme = Kesme + piAlan;

                    if (Sonuclar.data.Z3MoiA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z3MoiA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z3MoiB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z3MoiB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z3Bou.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z3Bou.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z4MoiA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z4MoiA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z4MoiB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z4MoiB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z4BouA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z4BouA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z4BouB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z4BouB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z5MoiA.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z5MoiA.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z5MoiB.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z5MoiB.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.Z5Bou.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.Z5Bou.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.PWatLift.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.PWatLift.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P1D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P1D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P2D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P2D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P3D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P3D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P4D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P4D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P5D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P5D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (Sonuclar.data.P6D.IsActive() && YkiyiOtur != 0)
                    {
                        Sonuclar.data.P6D.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }

                    if (Sonuclar.data.PSurc.IsActive() && Ototur != 0)
                    {
                        Sonuclar.data.PSurc.CutOnSide(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Ototur;
                        Kesme = Kesme + hiz * Ototur;
                    }

                    if (pSta[8].X >= pSta[5].X && pSta[5].X >= pSta[8].X - kol && DisVar)
                    {
                        SectionForces(4, pSta[5].Y - pSta[9].Y, pIst, pSta, kNo, false, out A1, out X);
                        Moment = Moment + A1;
                    }
                    break;
                default: throw new ArgumentException();
            }

            if (NewGISLike)
            {
                Moment = Math.Abs(Moment);
                Kesme = Math.Abs(Kesme);
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PointF[] StaticPoints(PointF[] pIst)
        {
            PointF[] p = new PointF[16];
            p[0] = new PointF(0, 0);

            p[1] = new PointF(0, 0);
            MyM.OrtaNokta(pIst[11], pIst[8], ref p[1]);
            p[6] = new PointF(p[1].X, Math.Max(pIst[9].Y, pIst[25].Y));

            p[2] = new PointF(pIst[11].X, (pIst[11].Y + pIst[1].Y) / 2);
            p[7] = new PointF(pIst[1].X, p[2].Y);
            p[10] = new PointF(p[1].X, p[2].Y);

            p[3] = new PointF(pIst[8].X, (pIst[8].Y + pIst[1].Y) / 2);
            p[8] = new PointF(pIst[6].X, p[3].Y);
            p[11] = new PointF(p[1].X, p[3].Y);

            p[9] = new PointF((pIst[3].X + pIst[4].X) / 2, pIst[3].Y);
            p[4] = new PointF(p[9].X, pIst[2].Y);

            p[5] = p[4];
            if (p[5].X > p[1].X)
            { p[5].Y = p[3].Y; }
            else
            { p[5].Y = p[2].Y; }
            p[RealPoints] = p[11];
            if (p[11].Y < p[10].Y)
            { p[RealPoints].Y = p[10].Y; }

            if (EkAyar.KonsCekDonAdet == 2) { p[13] = new PointF(p[1].X, (pIst[8].Y * 2 + pIst[9].Y) / 3); }
            else if (EkAyar.KonsCekDonAdet == 3)
            {
                p[13] = new PointF(p[1].X, (pIst[8].Y * 2 + pIst[9].Y) / 3);
                p[14] = new PointF(p[1].X, (pIst[8].Y + pIst[9].Y * 2) / 3);
            }

            if (EkAyar.KonsBasDonAdet == 2) { p[15] = new PointF(p[1].X, (pIst[8].Y * 2 + pIst[9].Y) / 3); }

            return p;
        }
    }
}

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
            R = cLjRw0cxY(O, pIst);
            double yki = 0;
            double yez = 0;
            if (wl > 0)
            {
                if (MnXiKwMul(O, pIst[18], new PointF(pIst[1].X, pIst[3].Y), new PointF(pIst[6].X, pIst[3].Y),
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
                if (MnXiKwMul(O, pIst[18], new PointF(pIst[1].X, pIst[3].Y), new PointF(pIst[6].X, pIst[3].Y),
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
            if (!BbOoYXU6T.rAhrILLHif)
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
                    if (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.IV3ticAMFW.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.IV3ticAMFW.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.leKtK7PNTk.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.leKtK7PNTk.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.JkPtMV8O49.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.JkPtMV8O49.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.QkoreudKRC() && Ototur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Ototur;
                        Kesme = Kesme + hiz * Ototur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.RyatAjHpi6.QkoreudKRC() && Ototur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.RyatAjHpi6.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Ototur;
                        Kesme = Kesme + hiz * Ototur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.EGZtFcHMNv.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.EGZtFcHMNv.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.l37tGt2Pkb.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.l37tGt2Pkb.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.LKXtvkpXUT.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.LKXtvkpXUT.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan); Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.gZROipqCWl.QkoreudKRC() && Cotur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.gZROipqCWl.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * Cotur;
                        Kesme = Kesme + hiz * Cotur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.dAFtyvhO1U.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.dAFtyvhO1U.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.VTNtCsOuaT.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.VTNtCsOuaT.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.qwZt29aGGC.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.qwZt29aGGC.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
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
                    if (kol - xvqMth0Np > pSta[10].X - pSta[7].X)
                    { throw new ArgumentException(); }
                    double hB = BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].YerSag - BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].YerSol;
                    double piAlan;
                    double piKol;
                    if (hB > kol)
                    {
                        double r = BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSol + (BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSag - BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSol) * kol / hB;
                        Intg.YamAlAgMer(BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSol, r, kol, out piAlan, out piKol);
                    }
                    else
                    {
                        piKol = hB / 3;
                        piAlan = BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSol *
                            hB / 2;
                    }
                    piKol = kol - piKol;
                    Moment = Moment + piAlan * piKol;
                    Kesme = Kesme + piAlan;

                    if (BbOoYXU6T.kV4rkpLZX8.pQjteewjpC.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.pQjteewjpC.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.eSZtjFjLXV.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.eSZtjFjLXV.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.tiAtEVTgLX.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.tiAtEVTgLX.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.wQvtBYpl48.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.wQvtBYpl48.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.ruPtuDReca.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.ruPtuDReca.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.T1ktbKgCIU.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.T1ktbKgCIU.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.xlMthjXt6j.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.xlMthjXt6j.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.hTstx9WEZa.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.hTstx9WEZa.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment - alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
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
                    if (pSta[8].X - pSta[11].X + xvqMth0Np < kol)
                    { throw new ArgumentException(); }
                    piAlan = 0;
                    piKol = 0;
                    double hS = BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].YerSag - BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].YerSol;
                    if (hS > kol)
                    {
                        double r = BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSol + (BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSag - BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSol) * (hS - kol) / hS;
                        Intg.YamAlAgMer(r, BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSag, kol, out piAlan, out piKol);
                    }
                    else
                    {
                        piKol = Lt - hS / 3 - kol;
                        piAlan = BbOoYXU6T.FCnrSR7pNJ.MHJ3PnTKE6[kNo].SigSag *
                            hS / 2;
                    }
                    Moment = Moment + piAlan * piKol;
                    Kesme = Kesme + piAlan;

                    if (BbOoYXU6T.kV4rkpLZX8.oAWt0vW4aQ.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.oAWt0vW4aQ.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.UbbtX6mUtA.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.UbbtX6mUtA.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.kSBtUcB6oF.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.kSBtUcB6oF.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.BfhtgL4Rcb.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.BfhtgL4Rcb.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.x87tmmcsCj.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.x87tmmcsCj.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.cumtnIkJel.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.cumtnIkJel.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.mcWtLn29fr.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.mcWtLn29fr.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.TBPtDKKMeE.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.TBPtDKKMeE.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.n64tPId9FW.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.n64tPId9FW.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.neetWMF2vZ.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.neetWMF2vZ.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.hTstx9WEZa.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.hTstx9WEZa.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }
                    if (BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq.QkoreudKRC() && YkiyiOtur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
                        Moment = Moment + alan * YkiyiOtur;
                        Kesme = Kesme + hiz * YkiyiOtur;
                    }

                    if (BbOoYXU6T.kV4rkpLZX8.mFIt5el5Ui.QkoreudKRC() && Ototur != 0)
                    {
                        BbOoYXU6T.kV4rkpLZX8.mFIt5el5Ui.RmRrX33Voh(Dvl, kol, pSta, out hiz, out alan);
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

            if (oKKroPMfoG.FHnrHFN1iR == 2) { p[13] = new PointF(p[1].X, (pIst[8].Y * 2 + pIst[9].Y) / 3); }
            else if (oKKroPMfoG.FHnrHFN1iR == 3)
            {
                p[13] = new PointF(p[1].X, (pIst[8].Y * 2 + pIst[9].Y) / 3);
                p[14] = new PointF(p[1].X, (pIst[8].Y + pIst[9].Y * 2) / 3);
            }

            if (oKKroPMfoG.KCbr1IpRMa == 2) { p[15] = new PointF(p[1].X, (pIst[8].Y * 2 + pIst[9].Y) / 3); }

            return p;
        }
    }
}

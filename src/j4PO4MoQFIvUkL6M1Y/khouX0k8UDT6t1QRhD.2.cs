using Genel.Arayuz;
using System;
using System.Collections.Generic;
using System.Drawing;
using Istinat;
using nDocument;
using System.Drawing.Drawing2D;
using Genel;
using HZ2BNMQbCKNQpkAY58;
using j4PO4MoQFIvUkL6M1Y;

namespace j4PO4MoQFIvUkL6M1Y
{
    partial class khouX0k8UDT6t1QRhD : WallGen
    {
        public override bool KesitHesap(List2<ResInfo> r)
        {
            return KesitHesap(r, 0); //doign all 
        }

        public override bool KesitHesap(List2<ResInfo> r, int calcDepth)
        {
            WallOptions op = SolvingOpt;
            // Report for wall         
            Rapor.WsyTVyTIut.Clear();
            DocBase DB = Rapor.WsyTVyTIut;
            PointF[] ppnt = GeomPnts;
            float deltaX, deltaY;
            op.DonKis.KenetKancaBoy(20, out deltaX, out deltaY);

            bool doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.Explan)) != 0) : calcDepth == 0;
            if (doIt)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan] = new WallResults.AuvrQnPMQX0obhamPL((int)WallResults.Loc.Explan, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL[0] = ppnt[13];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL[1] = ppnt[4];

                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].fVh3IstKWS = new double[op.LoadFacInc.Count, 2];
                var loadM = TkvYGGjAxc(1,
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL[0].Y);

                for (int li = 0; li < op.LoadFacInc.Count; li++)
                {
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].fVh3IstKWS[li, 0] = loadM[li, 0];
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].fVh3IstKWS[li, 1] = loadM[li, 1];
                }
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.SingleBeam)) != 0) : calcDepth == 0;
            if (doIt)
            {
                if (O3gp32N3P9 > 1 || K33pOw8KTm > 0)
                {
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam] = new WallResults.AuvrQnPMQX0obhamPL((int)WallResults.Loc.SingleBeam + 2, this);
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL = new PointF[2];
                    switch (K33pOw8KTm)
                    {
                        case 0:
                            float f = 1 - 1f / (O3gp32N3P9 + 1);
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[0] = MyM.OrtaNokta(ppnt[13], ppnt[10], f);
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[1] = MyM.OrtaNokta(ppnt[4], ppnt[9], f); ;
                            break;
                        case 1:
                            switch (O3gp32N3P9)
                            {
                                case 1:
                                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[0] = ppnt[11];
                                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[1] = ppnt[8];
                                    break;
                                case 2:
                                case 3:
                                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL = BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL;
                                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[0].Y += deltaX;
                                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[1].Y = BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[0].Y;
                                    break;
                                default:
                                    throw new ArgumentException();
                            }
                            break;
                        case 2:
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[0] = ppnt[12];
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[1] = ppnt[6];
                            break;
                        default:
                            throw new ArgumentException();
                    }

                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].fVh3IstKWS = new double[op.LoadFacInc.Count, 2];
                    var loadM = TkvYGGjAxc(1,
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Sos3qRAYbL[0].Y);

                    for (int li = 0; li < op.LoadFacInc.Count; li++)
                    {
                        BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].fVh3IstKWS[li, 0] = loadM[li, 0];
                        BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].fVh3IstKWS[li, 1] = loadM[li, 1];
                    }
                }
                else
                {
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam] = null;
                }
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.SingleBeam2)) != 0) : calcDepth == 0;
            if (doIt)
            {
                if (O3gp32N3P9 == 3 || (O3gp32N3P9 == 2 && K33pOw8KTm > 0 || O3gp32N3P9 == 1 && K33pOw8KTm == 2))
                {
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2] = new WallResults.AuvrQnPMQX0obhamPL((int)WallResults.Loc.SingleBeam2 + 2, this);
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Sos3qRAYbL = new PointF[2];
                    switch (K33pOw8KTm)
                    {
                        case 0:
                            float f2 = 1 - 2f / (O3gp32N3P9 + 1);
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Sos3qRAYbL[0] = MyM.OrtaNokta(ppnt[13], ppnt[10], f2);
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Sos3qRAYbL[1] = MyM.OrtaNokta(ppnt[4], ppnt[9], f2); ;
                            break;
                        case 1:
                        case 2:
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Sos3qRAYbL[0] = ppnt[11];
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Sos3qRAYbL[1] = ppnt[8];
                            break;
                        default:
                            throw new ArgumentException();
                    }

                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].fVh3IstKWS = new double[op.LoadFacInc.Count, 2];
                    var loadM = TkvYGGjAxc(1,
                        BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Sos3qRAYbL[0].Y);

                    for (int li = 0; li < op.LoadFacInc.Count; li++)
                    {
                        BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].fVh3IstKWS[li, 0] = loadM[li, 0];
                        BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].fVh3IstKWS[li, 1] = loadM[li, 1];
                    }
                }
                else
                {
                    BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2] = null;
                }
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.LongitudinalBeam0)) != 0) : calcDepth == 0;
            if (doIt)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam0] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam0].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam0].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.LongitudinalBeam1)) != 0) : calcDepth == 0;
            if (doIt)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam1] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam1].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam1].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.LongitudinalBeam2)) != 0) : calcDepth == 0;
            if (doIt)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam2] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam2].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.LongitudinalBeam2].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CoveringLeft)) != 0) : calcDepth == 0;
            if (doIt && MTFpTTC12C > 1)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringLeft] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringLeft].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringLeft].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CoveringCenter)) != 0) : calcDepth == 0;
            if (doIt && MTFpTTC12C > 2)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringCenter] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringCenter].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringCenter].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CoveringRight)) != 0) : calcDepth == 0;
            if (doIt)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringRight] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringRight].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CoveringRight].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CenterBar1)) != 0) : calcDepth == 0;
            if (doIt && K33pOw8KTm > 0)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CenterBar1] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CenterBar1].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CenterBar1].Sos3qRAYbL, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CenterBar2)) != 0) : calcDepth == 0;
            if (doIt && K33pOw8KTm > 1)
            {
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CenterBar2] = new WallResults.AuvrQnPMQX0obhamPL(-1, this);
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CenterBar2].Sos3qRAYbL = new PointF[2];
                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].Sos3qRAYbL.CopyTo(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.CenterBar2].Sos3qRAYbL, 0);
            }

            if (r != null && calcDepth <= 0) r.Add(new ResInfo(Dil.RCDESIGN));
            int[] l = new int[] { 1, 11, 12, 5, 6, 7, 8, 9, 10, 2, 3 };

            List2<byte> ihll = new List2<byte>();
            for (int a = 0; a < op.IstDon.Boyuna.Count; a++)
            {
                if (op.IstDon.Boyuna[a].acik)
                {
                    ihll.Add(op.IstDon.Boyuna[a].CAP);
                }
            }

            List<ResInfo>[] rs = new List<ResInfo>[BbOoYXU6T.eI5rQ50MKt.Length];
            List2<string>[] fsr = new List2<string>[BbOoYXU6T.eI5rQ50MKt.Length];

            foreach (int i in l)
            {
                WallResults.AuvrQnPMQX0obhamPL SorBal = BbOoYXU6T.eI5rQ50MKt[i];
                if (SorBal == null) continue;

                switch (i)
                {
                    case 1: case 11: case 12:
                        bool negM = false;
                        for (int si = 0; si < op.LoadFacInc.Count; si++)//bu kisim sadece negatif moment olursa calisar
                        {
                            if (SorBal.fVh3IstKWS[si, 0] < 0)
                            {
                                negM = true;
                                SorBal.fVh3IstKWS[si, 0] = 0;
                            }

                            if (SorBal.fVh3IstKWS[si, 1] < 0)
                            {
                                negM = true;
                                SorBal.fVh3IstKWS[si, 1] = 0;
                            }
                        }
                        if (negM && r != null && calcDepth <= 0)
                        {
                            r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Dil.Thenegativemomentvalueissetto0proboblybecauseofpassiveloads));
                            DB.Add(r.Last.Comment);
                        }
                        if (r != null) rs[SorBal.sbr33k4ATY] = new List<ResInfo>();

                        fsr[SorBal.sbr33k4ATY] = new List2<string>();

                        WallResults.AuvrQnPMQX0obhamPL.PD3dJrHFIWDg1kAR23 pd = 0;

                        double[,] yM = FindDesMom(i, calcDepth, op, rs[SorBal.sbr33k4ATY], fsr[SorBal.sbr33k4ATY]);

                        double[] p0 = new double[yM.Length / 2];
                        double[] p1 = new double[yM.Length / 2];
                        for (int ic = 0; ic < p0.Length; ic++)
                        {
                            p0[ic] = yM[ic, 0];
                            p1[ic] = yM[ic, 1];
                        }

                        if (calcDepth >= 0)
                        {
                            int m0 = MyM.ArrayMaxMem(p0); //moment max değeri alınır
                            SorBal.Paw3tRjiV7 = (float)Betonarme.KesitHesabi(p0[m0], SorBal.FYq31Cdats(), op.DonKis.PasPayi, 1, FCD, FYD);
                            SorBal.sIZOxrIOYh(SorBal.Paw3tRjiV7, 0, SolvingOpt, pd);

                            if (calcDepth >= 0)
                            {
                                string s5 = "";
                                int m1 = MyM.ArrayMaxMem(p1);
                                double v2 = p1[m1];
                                double v1 = 0.22 * FCD * SorBal.FYq31Cdats();

                                if (v1 < v2) SorBal.Y633TPMVXT |= WallResults.AuvrQnPMQX0obhamPL.gZvTXZiZIJRLCBkacG.VSyxDt2JSx;

                                double v3 = 0.65 * FCTD * SorBal.FYq31Cdats();
                                double v4 = 0.8 * v3;

                                if (v4 < v2)
                                {
                                    SorBal.Y633TPMVXT |= WallResults.AuvrQnPMQX0obhamPL.gZvTXZiZIJRLCBkacG.WXmqF7poiK;
                                    s5 = "!!!!!" + Dil.Error + "!!!!! Vc = " + Bir.Round4(sdOFXUsQ74otYKQmw7.KVMansEiLx(v4, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD, -2)) + " < V = " + Bir.Round4(sdOFXUsQ74otYKQmw7.KVMansEiLx(v2, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD, -2)) + "<b>...X</b>";
                                    if (r != null) rs[SorBal.sbr33k4ATY].Add(new ResInfo(ResInfo.InfoTip.Hata, s5));
                                }
                                else
                                {
                                    s5 = "Vc = " + Bir.Round4(sdOFXUsQ74otYKQmw7.KVMansEiLx(v4, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD, -2)) + " > V = " + Bir.Round4(sdOFXUsQ74otYKQmw7.KVMansEiLx(v2, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD, -2)) + "<b>...√</b>";
                                    if (r != null) rs[SorBal.sbr33k4ATY].Add(new ResInfo(s5));
                                }

                                fsr[SorBal.sbr33k4ATY].Add(s5);
                            }
                        }
                        break;

                    case 5: case 6: case 7: case 8: case 9: case 10:
                        if (SorBal.qGV3O7E4cD == 0)
                        {
                            SorBal.qGV3O7E4cD = ihll[0];
                            SorBal.WDA3oyU6f3(1);
                            SorBal.YDP39LK1lm = WallResults.AuvrQnPMQX0obhamPL.PD3dJrHFIWDg1kAR23.ByBar;
                            SorBal.xje3VfwVXL = WallResults.AuvrQnPMQX0obhamPL.gZvTXZiZIJRLCBkacG.YMaxV;
                        }
                        break;

                    case 2: case 3:
                        if (calcDepth >= 0)
                        {
                            if (calcDepth == i || calcDepth == 0)
                            {
                                SorBal.WDA3oyU6f3((float)0.2);
                                SorBal.xje3VfwVXL = WallResults.AuvrQnPMQX0obhamPL.gZvTXZiZIJRLCBkacG.YMaxV;

                                byte minBarDia = (byte)(i == 2 ? 14 : 10);
                                if (ihll.Contains(minBarDia))
                                {
                                    SorBal.qGV3O7E4cD = minBarDia;
                                }
                                else if (ihll.Last > minBarDia)
                                {
                                    foreach (var item in ihll)
                                    {
                                        if (item > minBarDia)
                                        {
                                            SorBal.qGV3O7E4cD = item;
                                            break;
                                        }
                                    }
                                }
                                else SorBal.qGV3O7E4cD = ihll.Last;
                            }
                        }
                        break;

                    default:
                        throw new ArgumentException();
                }
            } //end foreach

            if (calcDepth >= 0)
            {
                FindBarLocations(ppnt, StaticPoints(ppnt));
            }

            if (calcDepth >= 0)
            {
                switch (O3gp32N3P9)
                {
                    case 3: break;
                    case 1:
                        if (BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam] != null)
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].JtTOs13YN5(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].qGV3O7E4cD, BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].lxh3AjQEIQ(), 0, false);
                        if (BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2] != null)
                            BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].JtTOs13YN5(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].qGV3O7E4cD, BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.Explan].lxh3AjQEIQ(), 0, false);
                        break;
                    case 2:
                        if (BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam] != null && BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2] != null)
                        {
                            //Select the bigger sided results for Both sides
                            if (BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].Paw3tRjiV7 > BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].Paw3tRjiV7)
                                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].JtTOs13YN5(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].qGV3O7E4cD, BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].lxh3AjQEIQ(), 0, false);
                            else
                                BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam].JtTOs13YN5(BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].qGV3O7E4cD, BbOoYXU6T.eI5rQ50MKt[(int)WallResults.Loc.SingleBeam2].lxh3AjQEIQ(), 0, false);
                        }
                        break;
                    default: throw new InvalidOperationException();
                }
            }

            foreach (int i in l)
            {
                WallResults.AuvrQnPMQX0obhamPL SorBal = BbOoYXU6T.eI5rQ50MKt[i];
                if (SorBal == null) continue;
                if (r != null)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Vurgu, Dil.Section + " " + zqnYvq5tUc(i)));
                    if (SorBal.sbr33k4ATY > 0)
                        foreach (ResInfo item in rs[SorBal.sbr33k4ATY])
                            r.Add(item);
                }
                DB.AddHeading(3, Dil.Section + " " + zqnYvq5tUc(i));

                if (SorBal.sbr33k4ATY > 0)
                {//Moment and shears
                    foreach (string item in fsr[SorBal.sbr33k4ATY])
                        DB.Add(item);

                    AddMomentLines(i, calcDepth, r, DB);
                }

                AddSectionSummary(i, r, DB);
            }

            if (calcDepth > 0) KesitHesap(r, -1);
            else VMf4k2s7Yb();

            return true;
        }

        private void AddSectionSummary(int loc, List<ResInfo> r, DocBase b)
        {
            var wr = BbOoYXU6T.eI5rQ50MKt[loc];

            string s;
            switch (loc)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 11:
                case 12:
                    double d = wr.FYq31Cdats();
                    double[] yzd = new double[] { 100 * wr.Paw3tRjiV7 / d, 100 * wr.a1LOhqSfjn() / d };
                    yzd[0] = Math.Round(yzd[0], 2);
                    yzd[1] = Math.Round(yzd[1], 2);
                    var asEreR = Bir.cuR4(wr.Paw3tRjiV7, 10000) + "cm²";
                    var as2R = Bir.cuR4(wr.a1LOhqSfjn(), 10000) + "cm²";
                    s = "   --> " + Dil.Areaneeded + asEreR + "(%" + yzd[0] + "), " + Dil.Areaused + as2R + "(%" + yzd[1] + ") "
                        + Dil.Demir + ": " + wr.w8S3pc0teK() + "ø" + wr.qGV3O7E4cD + "/" + wr.lxh3AjQEIQ() * 100;
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    s = Dil.Constructivesection + " " + Dil.Demir + ": " + wr.w8S3pc0teK() + "ø" + wr.qGV3O7E4cD + "/" +
                                   wr.lxh3AjQEIQ() * 100;
                    break;

                default:
                    throw new ArgumentException();
            }
            b.Add(s);
            if (r != null) r.Add(new ResInfo(s));
            if (wr.Y633TPMVXT > 0 || wr.YDP39LK1lm > 0)
            {
                List<string> li = wr.tg5O81ChKK(SolvingOpt);
                for (int a = 0; a < li.Count; a++)
                {
                    s = "   " + Dil.Designwarning + ":" + li[a];
                    b.Add(s);
                    if (r != null) r.Add(new ResInfo(ResInfo.InfoTip.Uyari, s));
                }
            }
        }

        private void AddMomentLines(int loc, int calcDepth, List<ResInfo> r, DocBase b)
        {
            var wr = BbOoYXU6T.eI5rQ50MKt[loc];

            if (r != null && calcDepth <= 0) r.Add(new ResInfo(Dil.MomentsGQEforsection + " " + zqnYvq5tUc(loc)
                + ": " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.R5iaDSPgdL(wr.fVh3IstKWS[0, 0], HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD))
                + " / " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.R5iaDSPgdL(wr.fVh3IstKWS[1, 0], HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD))
                + " / " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.R5iaDSPgdL(wr.fVh3IstKWS[2, 0], HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD))));
            if (calcDepth <= 0) b.Add("Mg = " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.R5iaDSPgdL(wr.fVh3IstKWS[0, 0], HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD))
                + HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.Y0qlSO7MUI() + "  Mq = " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.R5iaDSPgdL(wr.fVh3IstKWS[1, 0], HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD))
                + HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.Y0qlSO7MUI() + "  Me = " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.R5iaDSPgdL(wr.fVh3IstKWS[2, 0], HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.STTmGyROpc, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.J5tN2eBH4BEl3qfvAD))
                + HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.Y0qlSO7MUI());
        }
    }
}

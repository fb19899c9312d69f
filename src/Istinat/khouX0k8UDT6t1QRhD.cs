namespace j4PO4MoQFIvUkL6M1Y
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using Genel;
    using Istinat;
    using Istinat.Statik;
    using nDocument;
    using UnitFormat = HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7;
    using UnitPrecision = HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b;
    using WallLoad = Istinat.WallResults.sAS57DRYCxZFalYvXv;
    using SoilFemModel = sbPy9A4RTexoa2ANBe.WsgVpXMRCpYVhd8hsB;

    internal partial class khouX0k8UDT6t1QRhD : WallGen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OZtYSQZL2F(Genel.Arayuz.List2<ResInfo> r)
        {
            WallOptions options = this.SolvingOpt;
            BbOoYXU6T = null;
            BbOoYXU6T = new WallResults(this);
            BbOoYXU6T.rAhrILLHif = true;
            Rapor.XqvT9DLVl0 = new DocBase();
            Rapor.WsyTVyTIut = new DocBase();
            DocBase report = Rapor.XqvT9DLVl0;
            ResInfo.DMXTtZCv1UFesXY99I writer = new ResInfo.DMXTtZCv1UFesXY99I(r);
            if (r != null)
            {
                writer.HMcrcjxhIL = report;
            }
            if (!base.Analiz(r))
            {
                BbOoYXU6T.rAhrILLHif = false;
                return BbOoYXU6T.rAhrILLHif;
            }
            if (!base.usepassive)
            {
                BbOoYXU6T.rAhrILLHif = false;
                if (r != null)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Passiveforcesmustbeused + "<b>...X</b>"));
                }
                return BbOoYXU6T.rAhrILLHif;
            }
            PointF[] pts = base.GeomPnts;
            if (r != null)
            {
                r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Dil.Allcalculationsarefor1metersofsection));
            }
            double concreteWeight = base.betonYog * 9.80665;
            BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ = new WallLoad(pts[10].X, pts[9].X, (pts[3].Y - pts[10].Y) * concreteWeight);
            BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt = new WallLoad(pts[8].X, pts[7].X, (pts[3].Y - pts[7].Y) * concreteWeight);
            BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp = new WallLoad(pts[6].X, pts[5].X, (pts[3].Y - pts[5].Y) * concreteWeight);
            BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7 = new WallLoad(pts[1].X, pts[2].X, (pts[2].Y - pts[3].Y) * concreteWeight);
            double seismicWeight = concreteWeight * this.Ao;
            BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3 = new WallLoad(pts[10].Y, pts[3].Y, (pts[9].X - pts[10].X) * seismicWeight);
            BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC = new WallLoad(pts[8].Y, pts[3].Y, (pts[7].X - pts[8].X) * seismicWeight);
            BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK = new WallLoad(pts[6].Y, pts[3].Y, (pts[5].X - pts[6].X) * seismicWeight);
            BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO = new WallLoad(pts[3].Y, pts[2].Y, (pts[2].X - pts[1].X) * seismicWeight);
            BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld = WallLoad.AMbrCqgm5a(new WallLoad[] { BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ, BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt, BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp, BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7 });
            BbOoYXU6T.kV4rkpLZX8.nndOABCkKp = WallLoad.AMbrCqgm5a(new WallLoad[] { BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3, BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC, BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK, BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO });
            if (r != null)
            {
                r.Add(new ResInfo(Dil.Wallweight + Genel.Bir.Round4(UnitFormat.TWjaW6iw9d(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.aElru3CxTb, (UnitPrecision)2, 1)) + UnitFormat.qhll9Kp007() + " " + Dil.WallCOG + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.Ph6rED96ht, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY()));
            }
            writer.aQ3rdErn7D(new ResInfo(Dil.Wallweight + Genel.Bir.Round4(UnitFormat.TWjaW6iw9d(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.aElru3CxTb, (UnitPrecision)2, 1)) + UnitFormat.qhll9Kp007() + " " + Dil.WallCOG + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.Ph6rED96ht, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY()));
            writer.PwwrrG1OMh(Dil.Wallweight + Genel.Bir.Round4(UnitFormat.TWjaW6iw9d(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.aElru3CxTb, (UnitPrecision)2, 1)) + UnitFormat.qhll9Kp007());
            writer.PwwrrG1OMh(Dil.WallCenterofGravity + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.Ph6rED96ht, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY());
            WallGen.lpLGlCDDDABfZ733lu coef = base.SAclXOGow(0d);
            double passiveStatic = coef.fu8SFnp70 * this.trapt2CCsx;
            double passiveDynamic = coef.JwHko91Tl * this.trapt2CCsx;
            double passiveTotal = coef.o7HQlTrqj * this.trapt2CCsx;
            if (r != null)
            {
                double soilSlope = this.sAng;
                report.Add(Dil.Coefficients);
                report.Add("  ");
                report.Add("Ch = 0.2 (I + 1) Ao = 0.2 (" + this.I + " + 1) " + this.Ao + " = " + Genel.Bir.Round4(coef.g9RruqrTM));
                report.Add("Cv = 2/3 Ch = 2/3 " + Genel.Bir.Round4(coef.g9RruqrTM) + " = " + Genel.Bir.Round4(coef.TYttY1K7c));
                r.Add(new ResInfo("Ch = " + Genel.Bir.Round4(coef.g9RruqrTM) + "    Cv = " + Genel.Bir.Round4(coef.TYttY1K7c)));
                report.Add(Dil.EquvQuakeLoadAngleDry + Genel.Bir.Round4(coef.g9RruqrTM) + " / (1 ± " + Genel.Bir.Round4(coef.TYttY1K7c) + ")) = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.e81OKPaIJ, (UnitPrecision)4)) + UnitFormat.Kcwl08indU());
                report.Add(Dil.EquvQuakeLoadAngleWet + ": λw = arctan(γs/γb Ch/(1 ± Cv)) = arctan(" + Genel.Bir.Round4(UnitFormat.iGKaeKD8Pf(this.DenWet, (UnitPrecision)3, 1, (UnitPrecision)1, -3)) + "/" + Genel.Bir.Round4(UnitFormat.iGKaeKD8Pf(coef.cv2d8cqYy, (UnitPrecision)3, 1, (UnitPrecision)1, -3)) + " " + Genel.Bir.Round4(coef.g9RruqrTM) + "/(1 ± " + Genel.Bir.Round4(coef.TYttY1K7c) + ")) = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.hB53eiMYD, (UnitPrecision)4)) + UnitFormat.Kcwl08indU());
                r.Add(new ResInfo("λd = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.e81OKPaIJ, (UnitPrecision)4)) + "    λw = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.hB53eiMYD, (UnitPrecision)4))));
                report.Add(Dil.WallSoilfrictionunderwaterlevel + " δw = δd / 2 = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(this.DeltaDry, (UnitPrecision)4)) + " / 2 = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.vjpTV8Qm6, (UnitPrecision)4)) + UnitFormat.Kcwl08indU());
                r.Add(new ResInfo(Dil.WallSoilfrictionunderwaterlevel + " δw = δd / 2 = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(this.DeltaDry, (UnitPrecision)4)) + " / 2 = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.vjpTV8Qm6, (UnitPrecision)4)) + UnitFormat.Kcwl08indU()));
                report.Add(Dil.Soilangle + " i = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(soilSlope, (UnitPrecision)4)) + UnitFormat.Kcwl08indU());
                r.Add(new ResInfo(Dil.Soilangle + " i = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(soilSlope, (UnitPrecision)4)) + UnitFormat.Kcwl08indU()));
                if ((coef.gg1XBmLYT & (WallGen.lpLGlCDDDABfZ733lu.jpjvVEyg2bN57EmFcH)1) != 0)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Error + ": δd+i(" + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.e81OKPaIJ + soilSlope, (UnitPrecision)4)) + ") " + Dil.and + " δw+i(" + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(coef.hB53eiMYD + soilSlope, (UnitPrecision)4)) + ") " + Dil.valuesmustbesmallerthen + " Φ(" + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(this.PhiDry, (UnitPrecision)4)) + ") <b>...X</b>"));
                    report.Add(r.Last.Comment);
                    BbOoYXU6T.rAhrILLHif = false;
                    return BbOoYXU6T.rAhrILLHif;
                }
            }
            if ((coef.gg1XBmLYT & (WallGen.lpLGlCDDDABfZ733lu.jpjvVEyg2bN57EmFcH)1) != 0)
            {
                BbOoYXU6T.rAhrILLHif = false;
                return BbOoYXU6T.rAhrILLHif;
            }
            if (r != null)
            {
                report.Add("");
                report.Add(Dil.Activepressurecoefficientsoverwaterlevel);
                report.Add(Dil.Activepressurecoefficient + " KatDry = " + Genel.Bir.Round4(coef.Rwtcjtq9N));
                r.Add(new ResInfo(Dil.Activepressurecoefficient + " KatDry = " + Genel.Bir.Round4(coef.Rwtcjtq9N)));
                if ((coef.gg1XBmLYT & (WallGen.lpLGlCDDDABfZ733lu.jpjvVEyg2bN57EmFcH)2) != 0)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WARNING2 + ": KasDry = " + Genel.Bir.Round4(coef.OB7GneOP3) + " " + Dil.isgreaterthan + " KatDry " + Dil.assuming + " KasDry=0.9 KatDry"));
                    report.Add(Dil.WARNING2 + ": KasDry = " + Genel.Bir.Round4(coef.OB7GneOP3) + " " + Dil.isgreaterthan + " KatDry " + Dil.assuming + " KasDry=0.9 KatDry");
                }
                r.Add(new ResInfo(Dil.Activepressurestaticcoefficient + " KasDry = " + Genel.Bir.Round4(coef.GfANB459e)));
                report.Add(r.Last.Comment);
                r.Add(new ResInfo(Dil.Activepressuredynamiccoefficient + " KadDry =  KatDry - KasDry =" + Genel.Bir.Round4(coef.qW7qDEwhY)));
                report.Add(r.Last.Comment);

                if (base.usepassive)
                {
                    report.Add("");
                    report.Add(Dil.Pasivepressurecoefficientsoverwaterlevel);
                    r.Add(new ResInfo(Dil.Passivepressurecoefficient + " KptDry = " + Genel.Bir.Round4(coef.o7HQlTrqj)));
                    report.Add(r.Last.Comment);
                    if ((coef.gg1XBmLYT & (WallGen.lpLGlCDDDABfZ733lu.jpjvVEyg2bN57EmFcH)8) != 0)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WARNING2 + ": KpsDry = " + Genel.Bir.Round4(coef.xOcyosl62) + " " + Dil.isgreaterthan + " KptDry " + Dil.assuming + " KpsDry=0.9 KptDry"));
                        report.Add(r.Last.Comment);
                    }
                    r.Add(new ResInfo(Dil.Passivepressurestaticcoefficient + " KpsDry = " + Genel.Bir.Round4(coef.fu8SFnp70)));
                    report.Add(r.Last.Comment);
                    r.Add(new ResInfo(Dil.Passivepressuredynamiccoefficient + " KpdDry = KptDry - KpsDry = " + Genel.Bir.Round4(coef.JwHko91Tl)));
                    report.Add(r.Last.Comment);
                    writer.hamrOfdln6(Dil.Passiveforcemultiplier + this.trapt2CCsx);
                    writer.hamrOfdln6(Dil.Newpassiveloadmultipliers + Genel.Bir.Round4(passiveTotal) + " / " + Genel.Bir.Round4(passiveStatic) + " / " + Genel.Bir.Round4(passiveDynamic));
                }
            }
            double moistWeight = base.DenMoist * 9.80665;
            double activeTop = pts[10].Y - base.c3fprgU9mG;
            double cohesionDepth = 2d * base.cohesion / moistWeight / Math.Sqrt(coef.GfANB459e);
            double passiveCohesionDepth = 2d * base.cohesion / moistWeight / Math.Sqrt(passiveStatic);
            if (base.cohesion > 0d)
            {
                writer.hamrOfdln6(Dil.Cohesiondepth + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(cohesionDepth, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY());
                writer.hamrOfdln6(Dil.Cohesiondepth + "(Pas.) " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(passiveCohesionDepth, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY());
            }
            if (cohesionDepth < activeTop - pts[1].Y)
            {
                BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI = new WallLoad(activeTop - cohesionDepth, pts[1].Y, 0d, coef.GfANB459e * moistWeight * (activeTop - cohesionDepth - pts[1].Y));
            }
            else
            {
                writer.vCcrtkoWlx(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            BbOoYXU6T.kV4rkpLZX8.JFKtwS885A = new WallLoad(pts[3].Y, pts[2].Y, -passiveStatic * moistWeight * passiveCohesionDepth, -passiveStatic * moistWeight * (pts[3].Y + passiveCohesionDepth - pts[2].Y));
            BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW = new WallLoad(activeTop, pts[1].Y, coef.GfANB459e * q);
            BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42 = new WallLoad(activeTop, pts[1].Y, 0.75 * (activeTop - pts[2].Y) * coef.qW7qDEwhY * moistWeight, pts[2].Y - activeTop, WallLoad.jk42tilk60yAjPc9I2.ISK1hmYeFS);
            BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t = new WallLoad(activeTop, pts[1].Y, 2d * coef.qW7qDEwhY * q, 0d);

            if (r != null)
            {
                r.Add(new ResInfo("PasMoi = " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.EqgrbEe2uC, (UnitPrecision)2, (UnitPrecision)1, -1))));
                r.Add(new ResInfo("PpsMoi = " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.EqgrbEe2uC, (UnitPrecision)2, (UnitPrecision)1, -1))));
                r.Add(new ResInfo("QasMoi = " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.EqgrbEe2uC, (UnitPrecision)2, (UnitPrecision)1, -1))));
            }
            SoilFemModel fem = new SoilFemModel(base.EBeton, base.Ko, pts[1].Y, 0d, 0d, base.kkEppkY2jp, base.yS1pdVridb, base.betonYog * 9.80665);
            bool assumeSliding = base.HTdpcDooky;
            if (!assumeSliding && this.Ao != 0d)
            {
                writer.hamrOfdln6(Dil.FiniteelementanalysiscanbedoneonlyifseismicmultiplierAoiszerousingforceequilibrium);
                assumeSliding = true;
            }
            if (assumeSliding)
            {
                writer.hamrOfdln6(Dil.Itisassumedthatthewallslideswhencalculatingpassiveforces);
            }
            else
            {
                writer.hamrOfdln6(Dil.Itisassumedthatthewallrotateswhencalculatingpassiveforces);
                if (!BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QkoreudKRC())
                {
                    writer.vCcrtkoWlx(new ResInfo(ResInfo.InfoTip.Hata, Dil.ActiveloadisequaltozerocohesionvaluemaybetoomuchCannotrunfiniteelementanalysis + "<b>...X</b>"));
                    BbOoYXU6T.rAhrILLHif = false;
                    return BbOoYXU6T.rAhrILLHif;
                }
                BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn = new double[5];
                BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[0] = BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.aElru3CxTb;
                BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[1] = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.EqgrbEe2uC * (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - pts[3].Y) / (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.WRHrBSDYeN);
                BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[1] += BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.aElru3CxTb;
                writer.hamrOfdln6(Dil.Thepressureonthetopsideofthefoundation + " (P+Q) :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[1], (UnitPrecision)2, (UnitPrecision)1, -1)) + UnitFormat.RwJlJPoDkT());
                double netCoefficient = passiveStatic - coef.GfANB459e;
                double netPressureRate = netCoefficient * moistWeight;
                writer.hamrOfdln6(Dil.Pressurechangeabovethetopsideofthefoundationfon1mdepth + "  :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(netPressureRate, (UnitPrecision)2, (UnitPrecision)1, -1)) + UnitFormat.RwJlJPoDkT());
                double equalPressureLevel = pts[3].Y - BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[1] / netPressureRate;
                writer.hamrOfdln6(Dil.Thepointthattheactiveandpassivepressureareequal + "  :" + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(equalPressureLevel, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY());
                report.Add(Dil.Calculationwithfiniteelements);
                List<double[]> femRows = new List<double[]>();
                double elasticHeight = 0.05;
                do
                {
                    double elasticBottom = equalPressureLevel - elasticHeight;
                    double activeAtBottom = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.EqgrbEe2uC * (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - elasticBottom) / (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.WRHrBSDYeN);
                    double passiveAtBottom = BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.EqgrbEe2uC * (BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ph6rED96ht - elasticBottom) / (BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.WRHrBSDYeN);
                    fem = new SoilFemModel(base.EBeton, base.Ko, pts[1].Y, elasticBottom, equalPressureLevel, base.kkEppkY2jp, base.yS1pdVridb, base.betonYog * 9.80665);
                    fem.MaqTMRpn7g.Add(new SoilFemModel.hthsMY8bvtlfXjvNPT(pts[3].Y - pts[2].Y, pts[2].X - pts[1].X));
                    if (pts[6].X != pts[5].X)
                    {
                        fem.MaqTMRpn7g.Add(new SoilFemModel.hthsMY8bvtlfXjvNPT(pts[5].Y - pts[4].Y, pts[4].X - pts[1].X));
                    }
                    if (pts[7].X != pts[8].X)
                    {
                        fem.MaqTMRpn7g.Add(new SoilFemModel.hthsMY8bvtlfXjvNPT(pts[7].Y - pts[6].Y, pts[6].X - pts[1].X));
                    }
                    fem.MaqTMRpn7g.Add(new SoilFemModel.hthsMY8bvtlfXjvNPT(pts[9].Y - pts[8].Y, pts[8].X - pts[1].X));
                    fem.JhO3e1xqpk(activeAtBottom, BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.aElru3CxTb, elasticBottom, BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht, true);
                    fem.JhO3e1xqpk(BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.EqgrbEe2uC, BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.aElru3CxTb, elasticBottom, BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.Ph6rED96ht, true);
                    fem.JhO3e1xqpk(passiveAtBottom, BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.aElru3CxTb, elasticBottom, BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ph6rED96ht, false);
                    fem.Y5DTlfLYV7 = this.Mu;
                    fem.Ejl3uG1daB();
                    BbOoYXU6T.kV4rkpLZX8.cHSOqU2kIe = fem.DhQTRgDJsq;
                    BbOoYXU6T.kV4rkpLZX8.JBCO96rIf9 = fem.VcmTiKKTkh;
                    double totalPressure = netCoefficient * moistWeight * elasticHeight;
                    double ratio = fem.jtkT7CdSuY / totalPressure;
                    femRows.Add(new double[] { totalPressure, fem.jtkT7CdSuY, ratio });
                    if (ratio < 1d && fem.jtkT7CdSuY > 0d)
                    {
                        break;
                    }
                    elasticHeight += 0.05;
                }
                while (elasticHeight < equalPressureLevel);
                BbOoYXU6T.kV4rkpLZX8.HrbOcnCZwA = equalPressureLevel;
                BbOoYXU6T.kV4rkpLZX8.me1ON0V5uw = equalPressureLevel - elasticHeight;
                if (r != null)
                {
                    report.Add("");
                    report.Add(Dil.Thefiniteelementsolutionstodeterminetheelasticsoilregion);
                    string[,] femTable = new string[femRows.Count + 1, 4];
                    femTable[0, 0] = Dil.Elasticregionheight;
                    femTable[0, 1] = Dil.TotalpressureActivePasive;
                    femTable[0, 2] = Dil.Soilstresspressure;
                    femTable[0, 3] = Dil.Ratio;
                    double rowHeight = 0.05;
                    for (int row = 0; row < femRows.Count; row++)
                    {
                        femTable[row + 1, 0] = Genel.Bir.Round4(equalPressureLevel - rowHeight);
                        femTable[row + 1, 1] = Genel.Bir.Round4(femRows[row][0]);
                        femTable[row + 1, 2] = Genel.Bir.Round4(femRows[row][1]);
                        femTable[row + 1, 3] = Genel.Bir.Round4(femRows[row][2]);
                        rowHeight += 0.05;
                    }
                    femTable[1, 0] = femTable[1, 0] + UnitFormat.s6mlOWh1iY();
                    femTable[1, 1] = femTable[1, 1] + UnitFormat.RwJlJPoDkT();
                    femTable[1, 2] = femTable[1, 2] + UnitFormat.RwJlJPoDkT();
                    report.Add(femTable, 1);
                    foreach (string part in Dil.ExplanationWhenusingfiniteelementmethodinsoilcalculations.Split('_'))
                    {
                        foreach (string line in part.Split(new string[] { Genel.Arayuz.nl }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            report.Add(line);
                        }
                    }
                }
                if (BbOoYXU6T.kV4rkpLZX8.KZCr8v06ct())
                {
                    BbOoYXU6T.kV4rkpLZX8.KEoOSDUZh6 = new Vec2[fem.OXWT1aAvLd.Joints.Count];
                    BbOoYXU6T.kV4rkpLZX8.VVGOkHy7YO = new Vec2[fem.OXWT1aAvLd.Joints.Count];
                    for (int joint = 0; joint < fem.OXWT1aAvLd.Joints.Count; joint++)
                    {
                        BbOoYXU6T.kV4rkpLZX8.KEoOSDUZh6[joint] = fem.OXWT1aAvLd.Joints[joint].Point;
                        BbOoYXU6T.kV4rkpLZX8.VVGOkHy7YO[joint].X = fem.NNHTYRG2qS.DeplJnt(joint, DirGlobal.UX);
                        BbOoYXU6T.kV4rkpLZX8.VVGOkHy7YO[joint].Y = fem.NNHTYRG2qS.DeplJnt(joint, DirGlobal.UY);
                    }
                    BbOoYXU6T.kV4rkpLZX8.Vh3OFuw7ae = new int[2 * fem.OXWT1aAvLd.Frames.Count];
                    for (int frame = 0; frame < fem.OXWT1aAvLd.Frames.Count; frame++)
                    {
                        BbOoYXU6T.kV4rkpLZX8.Vh3OFuw7ae[2 * frame] = fem.OXWT1aAvLd.Frames[frame].Start;
                        BbOoYXU6T.kV4rkpLZX8.Vh3OFuw7ae[2 * frame + 1] = fem.OXWT1aAvLd.Frames[frame].End;
                    }
                    if (r != null)
                    {
                        report.AddPicture("ZeminModel");
                    }
                }
                else
                {
                    writer.hamrOfdln6("<b>" + Dil.Thecalculationscannotbedonewithfiniteelementmethodorthewallisnotsafe);
                    report.Add(Dil.Cannotusefiniteelementmethodbecausethefoundationdonotreachtheelasticsoildepth);
                    if (r != null)
                    {
                        report.AddPicture("ZeminModel");
                    }
                    double topPressure = BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[1];
                    double depthBelowTop = pts[3].Y - equalPressureLevel;
                    double heightAboveTop = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - pts[3].Y;
                    double baseLength = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - equalPressureLevel;
                    baseLength += BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht / (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.EqgrbEe2uC / BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.aElru3CxTb);
                    double leverArm = (2d * depthBelowTop / 3d * depthBelowTop + (depthBelowTop + heightAboveTop / 3d) * heightAboveTop) / baseLength;
                    double resultant = topPressure * baseLength / 2d;
                    double slope = netPressureRate;
                    double offset = moistWeight * (baseLength * passiveStatic - depthBelowTop * coef.GfANB459e);
                    double depth = 200d;
                    double residual;
                    double derivative;
                    do
                    {
                        residual = depth * depth * depth * depth + offset / slope * depth * depth * depth - 8d * resultant / slope * depth * depth - 6d * resultant * (2d * leverArm * slope + offset) / slope / slope * depth - (6d * resultant * leverArm * offset + 4d * resultant * resultant) / slope / slope;
                        derivative = 4d * depth * depth * depth + offset / slope * 3d * depth * depth - 8d * resultant / slope * 2d * depth - 6d * resultant * (2d * leverArm * slope + offset) / slope / slope;
                        depth -= residual / derivative;
                    }
                    while (Math.Abs(residual) > 0.01);
                    double totalDepth = depth + depthBelowTop;
                    double bottomPressure = moistWeight * (passiveStatic - coef.GfANB459e) * depth;
                    double endPressure = offset + bottomPressure;
                    double zeroOffset = (bottomPressure * depth - 2d * resultant) / (bottomPressure + endPressure);
                    double tipPressure = slope * (depth - zeroOffset);
                    BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[2] = -tipPressure;
                    BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[3] = -bottomPressure;
                    BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[4] = endPressure;
                    BbOoYXU6T.kV4rkpLZX8.pjJOVnPsBn = pts[3].Y - totalDepth;
                    BbOoYXU6T.kV4rkpLZX8.G7fOI2SXn7 = zeroOffset;
                    List<Vec2> polygon = new List<Vec2>();
                    polygon.Add(new Vec2(0d, BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht));
                    polygon.Add(new Vec2(BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[0], BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht));
                    polygon.Add(new Vec2(BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[1], pts[3].Y));
                    polygon.Add(new Vec2(BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[2], BbOoYXU6T.kV4rkpLZX8.G7fOI2SXn7 + BbOoYXU6T.kV4rkpLZX8.pjJOVnPsBn));
                    polygon.Add(new Vec2(BbOoYXU6T.kV4rkpLZX8.kkjOQBbkYn[4], BbOoYXU6T.kV4rkpLZX8.pjJOVnPsBn));
                    polygon.Add(new Vec2(0d, BbOoYXU6T.kV4rkpLZX8.pjJOVnPsBn));
                    double totalLoad = MyM.PolyAlan(polygon, true);
                    writer.hamrOfdln6(Dil.Totalloadinequilibrium + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(totalLoad, (UnitPrecision)2)) + UnitFormat.qhll9Kp007());
                    writer.hamrOfdln6(Dil.Theneededheightofthefoundationforforceequilibrium + Genel.Bir.Round4(-BbOoYXU6T.kV4rkpLZX8.pjJOVnPsBn + base.yS1pdVridb) + UnitFormat.s6mlOWh1iY());
                }
            }

            if (BbOoYXU6T.kV4rkpLZX8.KZCr8v06ct())
            {
                writer.hamrOfdln6(Dil.ThesystemsolvedwithfiniteelementmethodTherequiredcheckswillbedonefromtheresultsofFEM);
                writer.hamrOfdln6(Dil.Thesoilstressesunderthefoundationcalculatedfromthespringreactions);
                int leftJoint = 0;
                for (; leftJoint < fem.OXWT1aAvLd.Joints.Count; leftJoint++)
                {
                    if (fem.OXWT1aAvLd.Joints[leftJoint].Point.X == fem.DhQTRgDJsq)
                    {
                        break;
                    }
                }
                int rightJoint = 0;
                for (; rightJoint < fem.OXWT1aAvLd.Joints.Count; rightJoint++)
                {
                    if (fem.OXWT1aAvLd.Joints[rightJoint].Point.X == fem.VcmTiKKTkh)
                    {
                        break;
                    }
                }
                if (leftJoint == 0)
                {
                    leftJoint = 0;
                    for (; leftJoint < fem.OXWT1aAvLd.Joints.Count; leftJoint++)
                    {
                        if (fem.OXWT1aAvLd.Joints[leftJoint].Point.X > 0d)
                        {
                            break;
                        }
                    }
                }
                BbOoYXU6T.FCnrSR7pNJ.h253JPiq0h = base.Fzd;
                BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P = base.Fzd * this.SolvingOpt.SeisSoilAlwStrMultp;
                BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr = new WallResults.Yeterlilik.ZemGer();
                BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.YerSol = fem.OXWT1aAvLd.Joints[leftJoint].Point.X;
                BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.YerSag = fem.OXWT1aAvLd.Joints[rightJoint].Point.X;
                report.Add(Dil.Theworkingpointsofthefoundation + " " + BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.YerSol + UnitFormat.s6mlOWh1iY() + " / " + BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.YerSag + UnitFormat.s6mlOWh1iY());
                report.Add(Dil.Displacementsofthesepoints + " " + Genel.Bir.Round4(-fem.NNHTYRG2qS.DeplJnt(leftJoint, DirGlobal.UY)) + UnitFormat.s6mlOWh1iY() + "  /  " + Genel.Bir.Round4(-fem.NNHTYRG2qS.DeplJnt(rightJoint, DirGlobal.UY)) + UnitFormat.s6mlOWh1iY());
                double stressLeft = -fem.NNHTYRG2qS.DeplJnt(leftJoint, DirGlobal.UY) * base.Ko;
                double stressRight = -fem.NNHTYRG2qS.DeplJnt(rightJoint, DirGlobal.UY) * base.Ko;
                writer.hamrOfdln6(Dil.Soilstressesaccordingtospringreactions + Genel.Bir.Round4(UnitFormat.KVMansEiLx(stressLeft, (UnitPrecision)2, (UnitPrecision)1, 2)) + UnitFormat.RwJlJPoDkT() + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(stressRight, (UnitPrecision)2, (UnitPrecision)1, 2)) + UnitFormat.RwJlJPoDkT());
                BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr = new WallResults.Yeterlilik.ZemGer(base.kkEppkY2jp, stressLeft, stressRight, default(WallOptions.YukKomb));
                BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr;
                double maxStress = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigMax();
                double minStress = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigMin();
                if (r != null)
                {
                    if (maxStress <= base.Fzd && minStress >= 0d)
                    {
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.aresatisfied + "<b>...√</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, report.LastText));
                    }
                    else
                    {
                        report.Add("<b>" + Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING);
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.areNOTsatisfied + "<b>...X</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Hata, report.LastText));
                    }
                }
            }
            else
            {
                double forceRatio = Math.Abs(BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QOUrnytb9A() / BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.QOUrnytb9A());
                if (forceRatio < 1d)
                {
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Uyari, Dil.Thepassiveforcesfromdeadloadsaregreater + "(Pactive/Ppasive=" + Genel.Bir.Round4(forceRatio) + " --> 1)"));
                    }
                    BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ny1rDVqAaZ(forceRatio);
                }
                double area = 1d * base.kkEppkY2jp;
                double sectionModulus = 1d * base.kkEppkY2jp * base.kkEppkY2jp / 6d;
                double activeForce = 0d;
                double activeMoment = 0d;
                double liveForce = 0d;
                double liveMoment = 0d;
                double activeQuakeForce = 0d;
                double activeQuakeMoment = 0d;
                double liveQuakeForce;
                double liveQuakeMoment = 0d;
                double passiveForce = 0d;
                double passiveMoment = 0d;
                List<string[]> loadRows = new List<string[]>();
                if (r != null)
                {
                    UnitFormat.C2vlP6okO9 = "";
                    string[] header = new string[] { Dil.ABBR, Dil.Explanation, Dil.ConcLoad + " (" + UnitFormat.qhll9Kp007() + ")", Dil.AppPoint + " (" + UnitFormat.s6mlOWh1iY() + ")", "Moment (" + UnitFormat.Y0qlSO7MUI() + ")" };
                    UnitFormat.C2vlP6okO9 = " ";
                    loadRows.Add(header);
                }
                if (BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QkoreudKRC())
                {
                    double activeLever;
                    activeMoment = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.jrwrmFBpRh(0d, out activeForce, out activeLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "PasMoi1", Dil.ActiveStaticLoad + "[G]", Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(activeForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(activeLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(activeMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                    }
                }
                if (BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.QkoreudKRC())
                {
                    double liveLever;
                    liveMoment = BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.jrwrmFBpRh(0d, out liveForce, out liveLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "QasMoi", Dil.Activestaticloadfliveload, Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(liveForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(liveLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(liveMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                    }
                }
                if (BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.QkoreudKRC())
                {
                    double activeQuakeLever;
                    activeQuakeMoment = BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.jrwrmFBpRh(0d, out activeQuakeForce, out activeQuakeLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "PadMoi", Dil.ActivedynamicloadonMoistLayer, Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(activeQuakeForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(activeQuakeLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(activeQuakeMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                        r.Add(new ResInfo(Dil.ActiveQuakeloadfrommoistlayeranditsapplicationpoint + " = " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(activeQuakeForce, (UnitPrecision)2, (UnitPrecision)1, -1)) + " / " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(activeQuakeLever, (UnitPrecision)1))));
                    }
                }
                if (BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.QkoreudKRC())
                {
                    double liveQuakeLever;
                    liveQuakeMoment = BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.jrwrmFBpRh(0d, out liveQuakeForce, out liveQuakeLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "QadMoi", Dil.Activedynamicloadfliveload, Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(liveQuakeForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(liveQuakeLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(liveQuakeMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                        r.Add(new ResInfo(Dil.Quakeloadfromsurchargeloadondrysoilanditsapplicationpoint + " = " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(liveQuakeForce, (UnitPrecision)2, (UnitPrecision)1, -1)) + " / " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(liveQuakeLever, (UnitPrecision)1))));
                    }
                }
                if (BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.QkoreudKRC())
                {
                    double passiveLever;
                    passiveMoment = BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.jrwrmFBpRh(0d, out passiveForce, out passiveLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "PpsMoi1", Dil.PasivestaticloadfMoistLayer, Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(passiveForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(passiveLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(passiveMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                    }
                }
                if (r != null)
                {
                    report.Add(" ");
                    report.Add(Dil.StaticLoads);
                    report.Add("  ");
                    report.Add(Dil.Heightofdrywetsoilsectiononactiverightside + " = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.WRHrBSDYeN, (UnitPrecision)1)) + " / " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(0d, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY());
                    r.Add(new ResInfo(report.LastText));
                    report.Add(Dil.Heightofdrywetsoilsectiononpassiveleftside + " = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.WRHrBSDYeN, (UnitPrecision)1)) + " / " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(0d, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY());
                    r.Add(new ResInfo(report.LastText));
                    string[,] loadTable = new string[loadRows.Count, 5];
                    for (int row = 0; row < loadRows.Count; row++)
                    {
                        for (int col = 0; col < 5; col++)
                        {
                            loadTable[row, col] = loadRows[row][col];
                        }
                    }
                    report.AddPicture("DuvarYuk");
                    report.Add(loadTable, 1);
                }
                var baseCenter = MyM.OrtaNokta(pts[1], pts[2]);
                if (r != null)
                {
                    report.AddHeading(2, Dil.Soilsafetycalculations);
                    report.Add(Dil.AreaandSectionModulusforonemeter + " = " + Genel.Bir.Round4(UnitFormat.TWjaW6iw9d(area, (UnitPrecision)1, 2)) + UnitFormat.GTglTP0vbS() + " / " + Genel.Bir.Round4(UnitFormat.TWjaW6iw9d(sectionModulus, (UnitPrecision)1, 3)) + UnitFormat.XXYlNBjtGh());
                    r.Add(new ResInfo(report.LastText));
                    report.AddHeading(3, Dil.SoilAllowableStressChecks);
                    report.Add(Dil.Momentsforpoint + " (" + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(baseCenter.X, (UnitPrecision)1)) + " ; " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(baseCenter.Y, (UnitPrecision)1)) + ") :");
                }
                double wallNormal;
                double wallMoment = BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.FrrrgVNrUj(baseCenter.X, out wallNormal);
                double deadNormal = wallNormal;
                double deadMoment = wallMoment + activeMoment + passiveMoment;
                double liveNormal = 0d;
                double liveMomentSum = liveMoment;
                if (r != null)
                {
                    r.Add(new ResInfo(Dil.NMatpointOunder + " (1G+1Q) = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(deadNormal + liveNormal, (UnitPrecision)2)) + UnitFormat.qhll9Kp007() + " / " + Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(deadMoment + liveMomentSum, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.Y0qlSO7MUI()));
                    report.Add(r.Last.Comment);
                }
                BbOoYXU6T.FCnrSR7pNJ.h253JPiq0h = base.Fzd;
                BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P = base.Fzd * this.SolvingOpt.SeisSoilAlwStrMultp;
                BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr = WallGen.ZemGerBul(deadNormal + liveNormal, deadMoment + liveMomentSum, area, sectionModulus, base.kkEppkY2jp, this.SolvingOpt.negatifzemingerilmesiduzelt, default(WallOptions.YukKomb));
                double maxStress = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigMax();
                double minStress = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigMin();
                if (r != null)
                {
                    if (maxStress <= base.Fzd && minStress >= 0d)
                    {
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.aresatisfied + "<b>...√</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, report.LastText));
                    }
                    else
                    {
                        report.Add("<b>" + Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING);
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.areNOTsatisfied + "<b>...X</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Hata, report.LastText));
                    }
                }
                double seismicWallNormal;
                double seismicWallMoment = BbOoYXU6T.kV4rkpLZX8.nndOABCkKp.FrrrgVNrUj(baseCenter.Y, out seismicWallNormal);
                double seismicMoment = seismicWallMoment + activeQuakeMoment + liveQuakeMoment;
                if (r != null)
                {
                    r.Add(new ResInfo(Dil.NMatpointOunder + " (1G+1Q+1E) = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(deadNormal + liveNormal, (UnitPrecision)2)) + UnitFormat.qhll9Kp007() + " / " + Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(seismicMoment + deadMoment + liveMomentSum, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.Y0qlSO7MUI()));
                    report.Add(r.Last.Comment);
                }
                BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L = WallGen.ZemGerBul(deadNormal + liveNormal, deadMoment + liveMomentSum + seismicMoment, area, sectionModulus, base.kkEppkY2jp, options.negatifzemingerilmesiduzelt, default(WallOptions.YukKomb));
                maxStress = BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L.SigMax();
                minStress = BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L.SigMin();
                if (r != null)
                {
                    if (maxStress <= BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P && minStress >= 0d)
                    {
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.aresatisfied + "<b>...√</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, report.LastText));
                    }
                    else
                    {
                        report.Add("<b>" + Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERQUAKELOADING);
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.KVMansEiLx(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.KVMansEiLx(BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.areNOTsatisfied + "<b>...X</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Hata, report.LastText));
                    }
                }
                ZemGerYukTas(deadNormal, liveNormal, 0d, deadMoment, liveMomentSum, seismicMoment, area, sectionModulus, base.kkEppkY2jp);
                double normalForce = BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.QOUrnytb9A();
                double slidingForce = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QOUrnytb9A() + BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.QOUrnytb9A();
                double resistingForce = this.Mu * normalForce - BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.QOUrnytb9A();
                if (r != null)
                {
                    report.Add("");
                    report.AddHeading(3, Dil.Slippingchecks);
                    report.Add("N = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(normalForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007());
                    report.Add(Dil.Totalloadagainsslipping + " = Fkk = μ N = " + this.Mu + " " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(normalForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007() + " = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(resistingForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007());
                    report.Add(Dil.Totalforcecausingslipping + " = Fk = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(slidingForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007());
                    r.Add(new ResInfo(Dil.Totalloadagainsslipping + " : " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(resistingForce, (UnitPrecision)2)) + " , " + Dil.Totalforcecausingslipping + " : " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(slidingForce, (UnitPrecision)2)) + " " + Dil.underdeadloads));
                }
                if (slidingForce >= 0d)
                {
                    BbOoYXU6T.FCnrSR7pNJ.udS3wKvACW = 0d;
                    BbOoYXU6T.FCnrSR7pNJ.S1E3yOH4As = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double slidingFactor = Math.Abs(resistingForce / slidingForce);
                    BbOoYXU6T.FCnrSR7pNJ.udS3wKvACW = slidingFactor;
                    BbOoYXU6T.FCnrSR7pNJ.S1E3yOH4As = options.KayGuvFakOluYuk;
                    if (r != null)
                    {
                        if (slidingFactor >= options.KayGuvFakOluYuk)
                        {
                            r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Shearfactor2 + "(βk)" + Genel.Bir.Round4(slidingFactor) + " " + Dil.isgreaterthensafetyfactor2 + " " + options.KayGuvFakOluYuk + " " + Dil.underdeadloads2 + "<b>...√</b>"));
                            report.Add(r.Last.Comment);
                        }
                        else
                        {
                            report.Add("<b>" + Dil.SLIPPINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING);
                            r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Shearfactor2 + "(βk) " + Genel.Bir.Round4(slidingFactor) + " " + Dil.islessthensafetyfactor3 + " " + options.KayGuvFakOluYuk + " " + Dil.underdeadloads3 + "<b>...X</b>"));
                            report.Add(r.Last.Comment);
                        }
                    }
                }
                slidingForce += BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.QOUrnytb9A() + BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.QOUrnytb9A() + BbOoYXU6T.kV4rkpLZX8.nndOABCkKp.aElru3CxTb;
                if (r != null)
                {
                    report.Add(Dil.Totalloadagainsslipping + " = Fkk = μ N = " + this.Mu + " " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(normalForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007() + " = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(resistingForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007());
                    report.Add(Dil.Totalforcecausingslipping + "= Fk = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(slidingForce, (UnitPrecision)2)) + UnitFormat.qhll9Kp007());
                    r.Add(new ResInfo(Dil.Totalloadagainsslipping + " : " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(resistingForce, (UnitPrecision)2)) + " , " + Dil.Totalforcecausingslipping + " : " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(slidingForce, (UnitPrecision)2)) + " " + Dil.underdeadandseismicloads));
                }
                if (slidingForce >= 0d)
                {
                    BbOoYXU6T.FCnrSR7pNJ.wtO3CJOGDs = 0d;
                    BbOoYXU6T.FCnrSR7pNJ.EpP32e44cX = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadandseismicloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double seismicSlidingFactor = Math.Abs(resistingForce / slidingForce);
                    BbOoYXU6T.FCnrSR7pNJ.wtO3CJOGDs = seismicSlidingFactor;
                    BbOoYXU6T.FCnrSR7pNJ.EpP32e44cX = options.KayGuvFakDep;
                    if (r != null)
                    {
                        if (seismicSlidingFactor >= options.KayGuvFakDep)
                        {
                            r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Shearfactor3 + "(βk)" + Genel.Bir.Round4(seismicSlidingFactor) + " " + Dil.isgreaterthensafetyfactor2 + " " + options.KayGuvFakDep + " " + Dil.underdeadandseismicloads2 + "<b>...√</b>"));
                            report.Add(r.Last.Comment);
                        }
                        else
                        {
                            report.Add("<b>" + Dil.SLIPPINGSAFETYFACTOREXCEEDEDUNDERQUAKELOADING);
                            r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Shearfactor3 + "(βk)" + Genel.Bir.Round4(seismicSlidingFactor) + " " + Dil.islessthensafetyfactor3 + " " + options.KayGuvFakDep + " " + Dil.underdeadandseismicloads3 + "<b>...X</b>"));
                            report.Add(r.Last.Comment);
                        }
                    }
                }
                PointF toe = pts[2];
                double overturningMoment = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.XFPrUgC2S5(toe.Y) + BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.XFPrUgC2S5(toe.Y);
                double resistingMoment = BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.XFPrUgC2S5(toe.Y) + BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.XFPrUgC2S5(toe.X);
                double heelLength = pts[2].X - pts[1].X;
                double heelLoad = BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.QOUrnytb9A() * heelLength;
                heelLoad += BbOoYXU6T.kV4rkpLZX8.PGct7qBLZW.QOUrnytb9A() * heelLength;
                resistingMoment -= heelLoad * coef.KRf079yIi;
                if (r != null)
                {
                    report.AddHeading(3, Dil.OverturningChecks);
                    r.Add(new ResInfo(Dil.ThetotalmomentGQagainstoverturningis + " " + Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(resistingMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.qhll9Kp007() + " " + Dil.causingoverturningis + " " + Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(overturningMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.qhll9Kp007() + Dil.underdeadloads));
                    report.Add(r.Last.Comment);
                }
                if (overturningMoment >= 0d)
                {
                    BbOoYXU6T.FCnrSR7pNJ.sDC30eT5BE = 0d;
                    BbOoYXU6T.FCnrSR7pNJ.LUi3XHv58g = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double overturningFactor = Math.Abs(resistingMoment / overturningMoment);
                    BbOoYXU6T.FCnrSR7pNJ.sDC30eT5BE = overturningFactor;
                    BbOoYXU6T.FCnrSR7pNJ.LUi3XHv58g = options.DevGuvFakOluYuk;
                    if (r != null)
                    {
                        if (overturningFactor >= options.DevGuvFakOluYuk)
                        {
                            r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(overturningFactor) + " " + Dil.isgreaterthensafetyfactor + "(β)" + options.DevGuvFakOluYuk + " " + Dil.underdeadloads4 + "<b>...√</b>"));
                            report.Add(r.Last.Comment);
                        }
                        else
                        {
                            report.Add("<b>" + Dil.OVERTURNINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING);
                            r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(overturningFactor) + " " + Dil.islessthensafetyfactor + "(β)" + options.DevGuvFakOluYuk + " " + Dil.underdeadloads5 + "<b>...X</b>"));
                            report.Add(r.Last.Comment);
                        }
                    }
                }
                overturningMoment += BbOoYXU6T.kV4rkpLZX8.nndOABCkKp.XFPrUgC2S5(toe.Y) + BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.XFPrUgC2S5(toe.Y) + BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.XFPrUgC2S5(toe.Y);
                heelLoad = BbOoYXU6T.kV4rkpLZX8.xGHtoCjf42.QOUrnytb9A() * heelLength;
                heelLoad += BbOoYXU6T.kV4rkpLZX8.sXHtJXlY4t.QOUrnytb9A() * heelLength;
                resistingMoment -= heelLoad * coef.KRf079yIi;
                if (r != null)
                {
                    r.Add(new ResInfo(Dil.ThetotalmomentGQEagainstoverturningis + " " + Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(resistingMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.qhll9Kp007() + " " + Dil.causingoverturningis + " " + Genel.Bir.Round4(UnitFormat.R5iaDSPgdL(overturningMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.qhll9Kp007() + " " + Dil.underdeadandseismicloads));
                    report.Add(r.Last.Comment);
                }
                if (overturningMoment >= 0d)
                {
                    BbOoYXU6T.FCnrSR7pNJ.BJK3UG3HlG = 0d;
                    BbOoYXU6T.FCnrSR7pNJ.MHq3gVcYLu = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadandseismicloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double seismicOverturningFactor = Math.Abs(resistingMoment / overturningMoment);
                    BbOoYXU6T.FCnrSR7pNJ.BJK3UG3HlG = seismicOverturningFactor;
                    BbOoYXU6T.FCnrSR7pNJ.MHq3gVcYLu = options.DevGuvFakDep;
                    if (r != null)
                    {
                        if (seismicOverturningFactor >= options.DevGuvFakDep)
                        {
                            r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(seismicOverturningFactor) + " " + Dil.isgreaterthensafetyfactor + "(β) " + options.DevGuvFakDep + " " + Dil.underdeadseismicloads6 + "<b>...√</b>"));
                            report.Add(r.Last.Comment);
                        }
                        else
                        {
                            report.Add("<b>" + Dil.OVERTURNINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                            r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(seismicOverturningFactor) + " " + Dil.islessthensafetyfactor + "(β) " + options.DevGuvFakDep + " " + Dil.underdeadseismicloads5 + "<b>...X</b>"));
                            report.Add(r.Last.Comment);
                        }
                    }
                }
            }

            float wallHeight = pts[10].Y - pts[1].Y;
            float step = wallHeight / 2f;
            PointF[] grid = new PointF[9];
            grid[4] = pts[10];
            BbOoYXU6T.kV4rkpLZX8.iOeOTKSKgQ.Clear();
            List<double> angles1 = new List<double>();
            List<double> weights = new List<double>();
            List<double> angles2 = new List<double>();
            List<bool> wetFlags = new List<bool>();
            double factor = 0d;
            double bestFactor = float.MaxValue;
            double radius = 0d;
            int bestIndex = -2;
            do
            {
                grid[0].X = grid[4].X - step;
                grid[0].Y = grid[4].Y - step;
                grid[1].X = grid[4].X;
                grid[1].Y = grid[4].Y - step;
                grid[2].X = grid[4].X + step;
                grid[2].Y = grid[4].Y - step;
                grid[3].X = grid[4].X - step;
                grid[3].Y = grid[4].Y;
                grid[5].X = grid[4].X + step;
                grid[5].Y = grid[4].Y;
                grid[6].X = grid[4].X - step;
                grid[6].Y = grid[4].Y + step;
                grid[7].X = grid[4].X;
                grid[7].Y = grid[4].Y + step;
                grid[8].X = grid[4].X + step;
                grid[8].Y = grid[4].Y + step;
                if (bestIndex != -2)
                {
                    bestIndex = -1;
                }
                for (int cell = 0; cell < 9; cell++)
                {
                    if (cell != 4)
                    {
                        factor = CallToptanGocme(pts, grid[cell], ref radius, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSol2, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSag2, ref angles1, ref angles2, ref weights, ref wetFlags);
                        if (factor < bestFactor && factor != 0d)
                        {
                            bestFactor = factor;
                            bestIndex = cell;
                        }
                    }
                    BbOoYXU6T.kV4rkpLZX8.iOeOTKSKgQ.Add(grid[cell]);
                }
                switch (bestIndex)
                {
                    case -2:
                        grid[4].Y += 1f;
                        break;
                    case -1:
                    case 4:
                        step /= 2f;
                        break;
                    default:
                        grid[4] = grid[bestIndex];
                        break;
                }
            }
            while (step > wallHeight / 40f);
            BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5 = CallToptanGocme(pts, grid[4], ref BbOoYXU6T.kV4rkpLZX8.vfqrfPP50v, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSol2, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSag2, ref BbOoYXU6T.kV4rkpLZX8.P3IO1CLprd, ref BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37, ref BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr, ref BbOoYXU6T.kV4rkpLZX8.qk8OOPibxi);
            BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO = grid[4];
            BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw = options.ToptanGocmeGuvFak;
            if (r != null)
            {
                report.Add("");
                report.AddHeading(3, Dil.TotallyCollapsingCalculation);
                double circleRadius = BbOoYXU6T.kV4rkpLZX8.vfqrfPP50v;
                double centerX = BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO.X;
                double centerY = BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO.Y;
                r.Add(new ResInfo(Dil.TheresultsareforpointC + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(centerX, (UnitPrecision)1)) + ";" + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(centerY, (UnitPrecision)1)) + ") with R = " + Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(circleRadius, (UnitPrecision)1)) + UnitFormat.s6mlOWh1iY()));
                report.Add(r.Last.Comment);
                if (BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5 > BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5) + " " + Dil.isgreaterthensafetyfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw) + " " + Dil.underdeadloads4 + "<b>...√</b>"));
                    report.Add(r.Last.Comment);
                }
                else
                {
                    report.Add("<b>" + Dil.TOTALLYCOLLAPSINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5) + " " + Dil.islessthensafetyfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw) + " " + Dil.underdeadloads5 + "<b>...X</b>"));
                    report.Add(r.Last.Comment);
                }
                report.AddPicture("DuvTopGoc");
                string[,] sliceTable = new string[BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr.Count + 2, 7];
                double tanPhiDry = Math.Tan(PhiDry);
                double tanPhiWet = Math.Tan(PhiWet);
                double resisting = 0d;
                double driving = 0d;
                double totalResisting = 0d;
                double totalDriving = 0d;
                sliceTable[0, 0] = Dil.Dilim;
                sliceTable[0, 1] = Dil.Angle + " 1";
                sliceTable[0, 2] = Dil.Angle + " 2";
                sliceTable[0, 3] = "Wt";
                sliceTable[0, 4] = "Tan(PHI)";
                sliceTable[0, 5] = "Wt Sin(A2)";
                sliceTable[0, 6] = "WtC(A2)T(P)";
                for (int slice = 0; slice < BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr.Count; slice++)
                {
                    int row = slice + 1;
                    sliceTable[row, 0] = row.ToString();
                    sliceTable[row, 1] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.P3IO1CLprd[slice], (UnitPrecision)4));
                    if (BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[slice] > Math.PI)
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[slice] - 2 * Math.PI, (UnitPrecision)4));
                    }
                    else
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[slice], (UnitPrecision)4));
                    }
                    sliceTable[row, 3] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr[slice], (UnitPrecision)2));
                    resisting = BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr[slice] * Math.Cos(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[slice]);
                    driving = BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr[slice] * Math.Sin(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[slice]);
                    if (BbOoYXU6T.kV4rkpLZX8.qk8OOPibxi[slice])
                    {
                        sliceTable[row, 4] = Genel.Bir.Round4(tanPhiWet);
                        resisting *= tanPhiWet;
                    }
                    else
                    {
                        sliceTable[row, 4] = Genel.Bir.Round4(tanPhiDry);
                        resisting *= tanPhiDry;
                    }
                    totalResisting += resisting;
                    totalDriving += driving;
                    sliceTable[row, 5] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(driving, (UnitPrecision)2));
                    sliceTable[row, 6] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(resisting, (UnitPrecision)2));
                }
                sliceTable[BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr.Count + 1, 4] = "Total";
                sliceTable[BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr.Count + 1, 5] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(totalDriving, (UnitPrecision)2));
                sliceTable[BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr.Count + 1, 6] = Genel.Bir.Round4(UnitFormat.tCbaPEkaGL(totalResisting, (UnitPrecision)2));
                report.Add(sliceTable, nDocument.DocObject.Table.Flags.TableLastLine, 1);
            }
            writer.loLr3EoONQ(2, Dil.RCDESIGN);
            if (!base.KesitHesap(r))
            {
                BbOoYXU6T.rAhrILLHif = false;
                return BbOoYXU6T.rAhrILLHif;
            }
            return BbOoYXU6T.rAhrILLHif;
        }
    }
}

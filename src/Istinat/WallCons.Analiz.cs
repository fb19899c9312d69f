using System;
using System.Collections.Generic;
using System.Drawing;
using Istinat.Optim.Services;
using Genel;
using nDocument;
using WallLoad = Istinat.WallResults.WallLoad;

namespace Istinat
{
    public partial class WallCons : WallGen
    {
        /// <summary>
        /// Konsol duvarın analizi: yükler, zemin gerilmeleri, kayma, devrilme, toptan göçme ve kesit hesabı
        /// Yük işaretleri: yatay yükler (X1 üst, X2 alt seviye) ön tarafa (-x) itiyorsa negatif,
        /// düşey yükler (X1 sol, X2 sağ) aşağı ise negatif.
        /// </summary>
        private bool AnalizYap(Arayuz.List2<ResInfo> r)
        {
            WallOptions opt = SolvingOpt;
            Sonuclar = null;
            Sonuclar = new WallResults(this);
            Sonuclar.solved = true;
            Rapor.CalculationInput = new DocBase();
            Rapor.AnalysisMethod = new DocBase();
            DocBase oEng = Rapor.CalculationInput;
            ResInfo.RaporYazici hmr = new ResInfo.RaporYazici(r);
            if (r != null)
            {
                hmr.Belge = oEng;
            }

            if (!base.Analiz(r))
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }

            PointF[] pts = GeomPnts;
            if (r != null)
            {
                r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Dil.Allcalculationsarefor1metersofsection));
            }

            const double g = Bir.g981;
            double concreteWeight = betonYog * g;
            double moistWeight = DenMoist * g;
            double wetWeight = DenWet * g;
            double waterWeight = DenWater * g;
            double baseLength = pts[6].X - pts[1].X;
            double baseMidX = (pts[1].X + pts[6].X) / 2;
            double baseY = pts[1].Y;
            double bottom = pts[3].Y;
            bool suVar = wl > 0;
            double backWater = suVar ? pts[20].Y : bottom;
            double frontWater = suVar ? pts[22].Y : bottom;
            if (backWater < bottom) { backWater = bottom; }
            if (frontWater < bottom) { frontWater = bottom; }

            // duvar gövdesinin (diş hariç) ve tamamının dış hatları
            PointF[] govde = new PointF[] { pts[1], pts[6], pts[7], pts[8], pts[9], pts[10], pts[11], pts[RealPoints] };
            PointF[] tumu = new PointF[RealPoints];
            Array.Copy(pts, 1, tumu, 0, RealPoints);

            #region duvar ağırlıkları
            List<double> kirX = new List<double>();
            foreach (PointF p in govde) { kirX.Add(p.X); }
            List<WallLoad> agirlik = DogrusalParcalar(kirX, pts[1].X, pts[6].X, false,
                delegate (double x) { return -concreteWeight * DusKesitUzunluk(govde, x); });
            Sonuclar.data.P1D = YukAl(agirlik, 0);
            Sonuclar.data.P2D = YukAl(agirlik, 1);
            Sonuclar.data.P3D = YukAl(agirlik, 2);
            Sonuclar.data.P4D = YukAl(agirlik, 3);
            Sonuclar.data.P5D = YukAl(agirlik, 4);
            if (DisVar)
            {
                Sonuclar.data.P6D = new WallLoad(pts[3].X, pts[4].X, -concreteWeight * (pts[2].Y - pts[3].Y));
            }

            List<double> kirY = new List<double>();
            foreach (PointF p in tumu) { kirY.Add(p.Y); }
            double seismicWeight = concreteWeight * Ao;
            List<WallLoad> atalet = DogrusalParcalar(kirY, bottom, pts[9].Y, true,
                delegate (double y) { return -seismicWeight * YatKesitUzunluk(tumu, y); });
            Sonuclar.data.P1Y = YukAl(atalet, 0);
            Sonuclar.data.P2Y = YukAl(atalet, 1);
            Sonuclar.data.P3Y = YukAl(atalet, 2);
            Sonuclar.data.P4Y = YukAl(atalet, 3);
            Sonuclar.data.P5Y = YukAl(atalet, 4);

            Sonuclar.data.PHepsiD = WallLoad.Combine(new WallLoad[] { Sonuclar.data.P1D, Sonuclar.data.P2D, Sonuclar.data.P3D, Sonuclar.data.P4D, Sonuclar.data.P5D, Sonuclar.data.P6D });
            Sonuclar.data.PHepsiY = WallLoad.Combine(new WallLoad[] { Sonuclar.data.P1Y, Sonuclar.data.P2Y, Sonuclar.data.P3Y, Sonuclar.data.P4Y, Sonuclar.data.P5Y });

            hmr.ListeyeEkle(new ResInfo(Dil.Wallweight
                + Bir.Round4(Units.FromSI(-Sonuclar.data.PHepsiD.V1, Units.DimensionEnum.Force, 1))
                + Units.Forcein + " " + Dil.WallCOG
                + Bir.Round4(Units.FromSI(Sonuclar.data.PHepsiD.X1, Units.DimensionEnum.Length))
                + Units.ElementInTxt));
            hmr.BelgeyeEkle(Dil.Wallweight + Bir.Round4(Units.FromSI(-Sonuclar.data.PHepsiD.V1, Units.DimensionEnum.Force, 1)) + Units.Forcein);
            hmr.BelgeyeEkle(Dil.WallCenterofGravity + Bir.Round4(Units.FromSI(Sonuclar.data.PHepsiD.X1, Units.DimensionEnum.Length)) + Units.ElementInTxt);
            #endregion

            #region zemin katsayıları
            ZeminKatsayilari kat = ZeminKatsayiBul(0d);
            bool aciHata = (kat.Durum & ZeminKatsayilari.DurumTip.Gecersiz) != 0;
            if (r != null)
            {
                oEng.AddHeading(2, Dil.Coefficients);
                oEng.Add("Ch = 0.2 (I + 1) Ao = 0.2 (" + I + " + 1) " + Ao + " = " + Bir.Round4(kat.YatayIvme));
                oEng.Add("Cv = 2/3 Ch = 2/3 " + Bir.Round4(kat.YatayIvme) + " = " + Bir.Round4(kat.DuseyIvme));
                r.Add(new ResInfo("Ch = " + Bir.Round4(kat.YatayIvme) + "    Cv = " + Bir.Round4(kat.DuseyIvme)));
                oEng.Add(Dil.EquvQuakeLoadAngleDry + Bir.Round4(kat.YatayIvme) + " / (1 ± " + Bir.Round4(kat.DuseyIvme) + ")) = "
                    + Bir.Round4(Units.FromSI(kat.TetaKuru, Units.DimensionEnum.Angle)) + Units.AngleIn);
                oEng.Add(Dil.EquvQuakeLoadAngleWet + ": λw = arctan(γs/γb Ch/(1 ± Cv)) = arctan("
                    + Bir.Round4(Units.FromSI(DenWet, Units.DimensionEnum.Mass, 1, Units.DimensionEnum.Length, -3)) + "/"
                    + Bir.Round4(Units.FromSI(kat.BatikYog, Units.DimensionEnum.Mass, 1, Units.DimensionEnum.Length, -3)) + " "
                    + Bir.Round4(kat.YatayIvme) + "/(1 ± " + Bir.Round4(kat.DuseyIvme) + ")) = "
                    + Bir.Round4(Units.FromSI(kat.TetaBatik, Units.DimensionEnum.Angle)) + Units.AngleIn);
                r.Add(new ResInfo("λd = " + Bir.Round4(Units.FromSI(kat.TetaKuru, Units.DimensionEnum.Angle)) + "    λw = " + Bir.Round4(Units.FromSI(kat.TetaBatik, Units.DimensionEnum.Angle))));
                oEng.Add(Dil.WallSoilfrictionunderwaterlevel + " δw = δd / 2 = " + Bir.Round4(Units.FromSI(DeltaDry, Units.DimensionEnum.Angle)) + " / 2 = " + Bir.Round4(Units.FromSI(kat.DeltaBatik, Units.DimensionEnum.Angle)) + Units.AngleIn);
                oEng.Add(Dil.Soilangle + " i = " + Bir.Round4(Units.FromSI(sAng, Units.DimensionEnum.Angle)) + Units.AngleIn);
                r.Add(new ResInfo(oEng.LastText));
                oEng.Add(Dil.Wallsurfaceangleonactiverightside + " α = " + kat.AciDerece());
                if (aciHata)
                {
                    oEng.Add(Dil.Error + ": δd+i " + Dil.and + " δw+i " + Dil.valuesmustbesmallerthen + " Φ(" + Bir.Round4(Units.FromSI(PhiDry, Units.DimensionEnum.Angle)) + ") <b>...X</b>");
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, oEng.LastText));
                }
            }
            if (aciHata)
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
            if (r != null)
            {
                oEng.Add("");
                oEng.Add(Dil.Activepressurecoefficientsoverwaterlevel);
                hmr.Ekle(new ResInfo(Dil.Activepressurecoefficient + " KatDry = " + Bir.Round4(kat.KaeKuru)));
                if ((kat.Durum & ZeminKatsayilari.DurumTip.KaKuruSinirlandi) != 0)
                {
                    hmr.Ekle(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WARNING2 + ": KasDry = " + Bir.Round4(kat.KaKuruIlk) + " " + Dil.isgreaterthan + " KatDry " + Dil.assuming + " KasDry=0.9 KatDry"));
                }
                hmr.Ekle(new ResInfo(Dil.Activepressurestaticcoefficient + " KasDry = " + Bir.Round4(kat.KaKuru)));
                hmr.Ekle(new ResInfo(Dil.Activepressuredynamiccoefficient + " KadDry =  KatDry - KasDry =" + Bir.Round4(kat.dKaKuru)));
                if (suVar)
                {
                    oEng.Add("");
                    oEng.Add(Dil.Activepressurecoefficientsunderwaterlevel);
                    hmr.Ekle(new ResInfo(Dil.Activepressurecoefficient + " KatWet = " + Bir.Round4(kat.KaeBatik)));
                    hmr.Ekle(new ResInfo(Dil.Activepressurestaticcoefficient + " KasWet = " + Bir.Round4(kat.KaBatik)));
                    hmr.Ekle(new ResInfo(Dil.Activepressuredynamiccoefficient + " KadWet =  KatWet - KasWet =" + Bir.Round4(kat.dKaBatik)));
                    hmr.Ekle(new ResInfo(Dil.Densityofbuoyantsoil + " = " + Bir.Round4(Units.FromSI(kat.BatikYog, Units.DimensionEnum.Mass, 1, Units.DimensionEnum.Length, -3))));
                }
                if (usepassive)
                {
                    oEng.Add("");
                    oEng.Add(Dil.Pasivepressurecoefficientsoverwaterlevel);
                    hmr.Ekle(new ResInfo(Dil.Passivepressurecoefficient + " KptDry = " + Bir.Round4(kat.KpeKuru)));
                    if ((kat.Durum & ZeminKatsayilari.DurumTip.KpKuruSinirlandi) != 0)
                    {
                        hmr.Ekle(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WARNING2 + ": KpsDry = " + Bir.Round4(kat.KpKuruIlk) + " " + Dil.isgreaterthan + " KptDry " + Dil.assuming + " KpsDry=0.9 KptDry"));
                    }
                    hmr.Ekle(new ResInfo(Dil.Passivepressurestaticcoefficient + " KpsDry = " + Bir.Round4(kat.KpKuru)));
                    hmr.Ekle(new ResInfo(Dil.Passivepressuredynamiccoefficient + " KpdDry = KptDry - KpsDry = " + Bir.Round4(kat.dKpKuru)));
                    if (suVar)
                    {
                        oEng.Add("");
                        oEng.Add(Dil.Pasivepressurecoefficientsunderwaterlevel);
                        hmr.Ekle(new ResInfo(Dil.Passivepressurestaticcoefficient + " KpsWet = " + Bir.Round4(kat.KpBatik)));
                    }
                }
            }
            #endregion

            #region aktif taraf (sağ) yükleri
            // aktif basınç, topuk ucundaki düşey düzlem üzerinde zemin yüzeyinden (25) temel/diş altına kadar alınır
            double activeTop = pts[25].Y;
            double cohesionDepth = 0;
            if (cohesion > 0d)
            {
                cohesionDepth = 2d * cohesion / moistWeight / Math.Sqrt(kat.KaKuru);
                hmr.SatirEkle(Dil.Cohesiondepth + Bir.Round4(Units.FromSI(cohesionDepth, Units.DimensionEnum.Length)) + Units.ElementInTxt);
            }
            double moistBottom = Math.Max(backWater, bottom);
            double moistTop = activeTop - cohesionDepth;
            double totalHeight = activeTop - bottom;
            if (moistTop > moistBottom)
            {
                Sonuclar.data.PasMoiYuk1 = new WallLoad(moistTop, moistBottom, 0d, -kat.KaKuru * moistWeight * (moistTop - moistBottom));
            }
            else if (r != null)
            {
                hmr.Ekle(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }
            double moistOnWet = -kat.KaBatik * moistWeight * Math.Max(0d, moistTop - moistBottom);
            if (suVar && backWater > bottom)
            {
                Sonuclar.data.PasMoiYuk2 = new WallLoad(backWater, bottom, moistOnWet, moistOnWet);
                Sonuclar.data.PasBouYuk = new WallLoad(backWater, bottom, 0d, -kat.KaBatik * kat.BatikYog * g * (backWater - bottom));
                Sonuclar.data.PasWatYuk = new WallLoad(backWater, bottom, 0d, -waterWeight * (backWater - bottom));
                Sonuclar.data.QasBouYuk = new WallLoad(backWater, bottom, -kat.KaBatik * q);
                Sonuclar.data.PadBouYuk = new WallLoad(backWater, bottom, -0.75 * kat.dKaBatik * kat.BatikYog * g * (backWater - bottom), bottom - backWater, WallLoad.LoadShape.Curved);
                Sonuclar.data.QadBouYuk = new WallLoad(backWater, bottom, -2d * kat.dKaBatik * q * (backWater - bottom) / totalHeight, 0d);
                Sonuclar.data.ChYuk = new WallLoad(backWater, bottom, 0d, -kat.YatayIvme * waterWeight, WallLoad.LoadShape.Parabolic);
            }
            else
            {
                Sonuclar.data.PasMoiYuk2 = new WallLoad(moistBottom, moistBottom, Sonuclar.data.PasMoiYuk1.V2, Sonuclar.data.PasMoiYuk1.V2);
            }
            if (activeTop > moistBottom)
            {
                Sonuclar.data.QasMoiYuk = new WallLoad(activeTop, moistBottom, -kat.KaKuru * q);
                Sonuclar.data.PadMoiYuk = new WallLoad(activeTop, moistBottom, -0.75 * kat.dKaKuru * moistWeight * (activeTop - moistBottom), moistBottom - activeTop, WallLoad.LoadShape.Curved);
                Sonuclar.data.QadMoiYuk = new WallLoad(activeTop, moistBottom, -2d * kat.dKaKuru * q, -2d * kat.dKaKuru * q * (moistBottom - bottom) / totalHeight);
            }
            Sonuclar.data.PSurc = new WallLoad(pts[24].X, pts[25].X, -q, -q);
            #endregion

            #region pasif taraf (sol) yükleri
            if (usepassive && pts[18].Y > bottom)
            {
                double passiveTop = pts[18].Y;
                double passiveMoistBottom = Math.Max(frontWater, bottom);
                double passiveCohesionDepth = 0d;
                if (cohesion > 0d)
                {
                    passiveCohesionDepth = 2d * cohesion / moistWeight / Math.Sqrt(kat.KpKuru);
                }
                if (passiveTop > passiveMoistBottom)
                {
                    double passiveHeight = passiveTop + passiveCohesionDepth - passiveMoistBottom;
                    Sonuclar.data.PpsMoiYuk1 = new WallLoad(passiveTop + passiveCohesionDepth, passiveMoistBottom, 0d, kat.KpKuru * moistWeight * passiveHeight);
                    Sonuclar.data.PpsMoiYuk1.Shorten(true, passiveCohesionDepth / passiveHeight);
                }
                if (suVar && frontWater > bottom)
                {
                    double pm = kat.KpBatik * moistWeight * Math.Max(0d, passiveTop - passiveMoistBottom);
                    Sonuclar.data.PpsMoiYuk2 = new WallLoad(frontWater, bottom, pm, pm);
                    Sonuclar.data.PpsBouYuk = new WallLoad(frontWater, bottom, 0d, kat.KpBatik * kat.BatikYog * g * (frontWater - bottom));
                    Sonuclar.data.PpsWatYuk = new WallLoad(frontWater, bottom, 0d, waterWeight * (frontWater - bottom));
                }
                else
                {
                    Sonuclar.data.PpsMoiYuk2 = new WallLoad(passiveMoistBottom, passiveMoistBottom, Sonuclar.data.PpsMoiYuk1.V2, Sonuclar.data.PpsMoiYuk1.V2);
                }

                double activeSum = Sonuclar.data.PasMoiYuk1.TotalForce() + Sonuclar.data.PasMoiYuk2.TotalForce() + Sonuclar.data.PasBouYuk.TotalForce();
                double passiveSum = -(Sonuclar.data.PpsMoiYuk1.TotalForce() + Sonuclar.data.PpsMoiYuk2.TotalForce() + Sonuclar.data.PpsBouYuk.TotalForce());
                if (passiveSum > 0d)
                {
                    double ratio = Math.Abs(activeSum / passiveSum);
                    if (ratio < 1d)
                    {
                        hmr.Ekle(new ResInfo(ResInfo.InfoTip.Uyari, Dil.Thepassiveforcesfromdeadloadsaregreater + "(Pactive/Ppasive=" + Bir.Round4(ratio) + " --> 1)"));
                        Sonuclar.data.PpsMoiYuk1.Scale(ratio);
                        Sonuclar.data.PpsMoiYuk2.Scale(ratio);
                        Sonuclar.data.PpsBouYuk.Scale(ratio);
                    }
                }
                double waterRatio = Math.Abs(Sonuclar.data.PasWatYuk.TotalForce() / Sonuclar.data.PpsWatYuk.TotalForce());
                if (Sonuclar.data.PpsWatYuk.IsActive() && waterRatio < 1d)
                {
                    hmr.Ekle(new ResInfo(ResInfo.InfoTip.Uyari, Dil.Thepassivewaterforcesfromdeadloadsaregreater + "(Pactive/Ppasive=" + Bir.Round4(waterRatio) + " --> 1)"));
                    Sonuclar.data.PpsWatYuk.Scale(waterRatio);
                }
            }
            #endregion

            #region dış yükler
            PointF top = MyM.OrtaNokta(pts[9], pts[10]);
            Sonuclar.data.ExtGv = new WallLoad(top.X, -PExtVer[0]);
            Sonuclar.data.ExtQv = new WallLoad(top.X, -PExtVer[1]);
            Sonuclar.data.ExtEv = new WallLoad(top.X, -PExtVer[2]);
            Sonuclar.data.ExtGh = new WallLoad(top.Y, PExtHor[0]);
            Sonuclar.data.ExtQh = new WallLoad(top.Y, PExtHor[1]);
            Sonuclar.data.ExtEh = new WallLoad(top.Y, PExtHor[2]);
            #endregion

            #region ön (sol) ve arka (sağ) zemin ağırlıkları, su kaldırma kuvveti
            Func<double, double> ustKot = delegate (double x) { return UstKot(govde, x); };
            double frontSurface = pts[18].Y;
            double frontEnd = Math.Max(pts[19].X, pts[1].X);
            List<WallLoad> onNem = new List<WallLoad>();
            List<WallLoad> onBatik = new List<WallLoad>();
            if (frontSurface > pts[RealPoints].Y)
            {
                ZeminParcalari(new double[] { pts[1].X, pts[11].X, frontEnd }, ustKot, delegate (double x) { return frontSurface; },
                    suVar ? frontWater : double.MinValue, moistWeight, wetWeight, onNem, onBatik);
            }
            Sonuclar.data.Z1Moi = YukAl(onNem, 0);
            Sonuclar.data.Z2MoiA = YukAl(onNem, 1);
            Sonuclar.data.Z2MoiB = YukAl(onNem, 2);
            Sonuclar.data.Z1BouA = YukAl(onBatik, 0);
            Sonuclar.data.Z1BouB = YukAl(onBatik, 1);
            Sonuclar.data.Z2BouA = YukAl(onBatik, 2);
            Sonuclar.data.Z2BouB = YukAl(onBatik, 3);

            PointF s1 = pts[24];
            PointF s2 = pts[25];
            Func<double, double> arkaYuzey = delegate (double x) { return s1.Y + (s2.Y - s1.Y) * (x - s1.X) / (s2.X - s1.X); };
            List<WallLoad> arkaNem = new List<WallLoad>();
            List<WallLoad> arkaBatik = new List<WallLoad>();
            ZeminParcalari(new double[] { pts[24].X, pts[8].X, pts[6].X }, ustKot, arkaYuzey,
                suVar ? backWater : double.MinValue, moistWeight, wetWeight, arkaNem, arkaBatik);
            Sonuclar.data.Z3MoiA = YukAl(arkaNem, 0);
            Sonuclar.data.Z3MoiB = YukAl(arkaNem, 1);
            Sonuclar.data.Z4MoiA = YukAl(arkaNem, 2);
            Sonuclar.data.Z4MoiB = YukAl(arkaNem, 3);
            Sonuclar.data.Z5MoiA = YukAl(arkaNem, 4);
            Sonuclar.data.Z5MoiB = YukAl(arkaNem, 5);
            Sonuclar.data.Z3Bou = YukAl(arkaBatik, 0);
            Sonuclar.data.Z4BouA = YukAl(arkaBatik, 1);
            Sonuclar.data.Z4BouB = YukAl(arkaBatik, 2);
            Sonuclar.data.Z5Bou = YukAl(arkaBatik, 3);

            if (suVar)
            {
                double upLeft = Math.Max(0d, frontWater - baseY) * waterWeight;
                double upRight = Math.Max(0d, backWater - baseY) * waterWeight;
                Sonuclar.data.PWatLift = new WallLoad(pts[1].X, pts[6].X, upLeft, upRight);
            }
            Sonuclar.data.WatLevY = backWater;
            #endregion

            #region yük tablosu ve temel altı kuvvetleri
            WallLoad[] zeminNem = new WallLoad[] { Sonuclar.data.Z1Moi, Sonuclar.data.Z2MoiA, Sonuclar.data.Z2MoiB, Sonuclar.data.Z3MoiA, Sonuclar.data.Z3MoiB, Sonuclar.data.Z4MoiA, Sonuclar.data.Z4MoiB, Sonuclar.data.Z5MoiA, Sonuclar.data.Z5MoiB };
            WallLoad[] zeminBatik = new WallLoad[] { Sonuclar.data.Z1BouA, Sonuclar.data.Z1BouB, Sonuclar.data.Z2BouA, Sonuclar.data.Z2BouB, Sonuclar.data.Z3Bou, Sonuclar.data.Z4BouA, Sonuclar.data.Z4BouB, Sonuclar.data.Z5Bou };
            double[] nemToplam = WallLoad.SumForces(zeminNem);
            double[] batikToplam = WallLoad.SumForces(zeminBatik);
            WallLoad zeminNemYuk = new WallLoad(nemToplam[1], nemToplam[0]);
            WallLoad zeminBatikYuk = new WallLoad(batikToplam[1], batikToplam[0]);

            // aktif itkinin düşey bileşeni (δ sürtünmesi), topuk ucundaki düşey düzlemde
            double duseyKat = kat.DuseySurtunme;
            double duseyG = -duseyKat * (Sonuclar.data.PasMoiYuk1.TotalForce() + Sonuclar.data.PasMoiYuk2.TotalForce() + Sonuclar.data.PasBouYuk.TotalForce());
            double duseyQ = -duseyKat * (Sonuclar.data.QasMoiYuk.TotalForce() + Sonuclar.data.QasBouYuk.TotalForce());
            double duseyE = -duseyKat * (Sonuclar.data.PadMoiYuk.TotalForce() + Sonuclar.data.PadBouYuk.TotalForce() + Sonuclar.data.QadMoiYuk.TotalForce() + Sonuclar.data.QadBouYuk.TotalForce());
            double duseyKol = pts[6].X - baseMidX;

            List<string[]> loadRows = new List<string[]>();
            if (r != null)
            {
                Units.Space = "";
                loadRows.Add(new string[] { Dil.ABBR, Dil.Explanation, Dil.ConcLoad + " (" + Units.Forcein + ")", Dil.AppPoint + " (" + Units.ElementInTxt + ")", "Moment (" + Units.ElementInForceIn + ")" });
                Units.Space = " ";
            }
            double Ng = 0, Mg = 0, Nq = 0, Mq = 0, Ne = 0, Me = 0;
            YatayTopla(Sonuclar.data.PasMoiYuk1, "PasMoi1", Dil.ActivestaticloadfMoistLayer, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PasMoiYuk2, "PasMoi2", Dil.ActivestaticloadfMoistLayerbelowwaterlev, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PasBouYuk, "PasBou", Dil.ActivestaticloadofBuoyantL, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PasWatYuk, "PasWat", Dil.WaterPressureonactiveside, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PpsMoiYuk1, "PpsMoi1", Dil.PasivestaticloadfMoistLayer, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PpsMoiYuk2, "PpsMoi2", Dil.PasivestaticloadfMoistLayerbelowwaterlevel, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PpsBouYuk, "PpsBou", Dil.PasivestaticloadfBuoyantLayer, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.PpsWatYuk, "PpsWat", Dil.WaterPressureonpasiveside, baseY, ref Mg, loadRows);
            YatayTopla(Sonuclar.data.ExtGh, "Ext", Dil.ExternalHorizontalLoad + "[G]", baseY, ref Mg, loadRows);
            DuseyTopla(Sonuclar.data.PHepsiD, "PWall", Dil.Wallweight, baseMidX, ref Ng, ref Mg, loadRows);
            DuseyTopla(zeminNemYuk, "ZMoi", Dil.Totalverticalloadduetomoistsoillayer, baseMidX, ref Ng, ref Mg, loadRows);
            DuseyTopla(zeminBatikYuk, "ZBou", Dil.Totalverticalloadduetobouantsoillayer, baseMidX, ref Ng, ref Mg, loadRows);
            DuseyTopla(Sonuclar.data.PWatLift, "PWatLift", Dil.Totalverticalloadduetowaterlifting, baseMidX, ref Ng, ref Mg, loadRows);
            DuseyTopla(Sonuclar.data.ExtGv, "ExtV", "[G]", baseMidX, ref Ng, ref Mg, loadRows);
            DuseyTopla(new WallLoad(pts[6].X, duseyG), "PasV", Dil.ActiveStaticLoad + "[G] (δ)", baseMidX, ref Ng, ref Mg, loadRows);

            YatayTopla(Sonuclar.data.QasMoiYuk, "QasMoi", Dil.Activestaticloadfliveload, baseY, ref Mq, loadRows);
            YatayTopla(Sonuclar.data.QasBouYuk, "QasBou", Dil.Activestaticliveloadfliveload, baseY, ref Mq, loadRows);
            YatayTopla(Sonuclar.data.ExtQh, "Ext", Dil.ExternalHorizontalLoad + "[Q]", baseY, ref Mq, loadRows);
            DuseyTopla(Sonuclar.data.PSurc, "PSurc", Dil.Totalverticalloadduetosurchageload, baseMidX, ref Nq, ref Mq, loadRows);
            DuseyTopla(Sonuclar.data.ExtQv, "ExtV", "[Q]", baseMidX, ref Nq, ref Mq, loadRows);
            DuseyTopla(new WallLoad(pts[6].X, duseyQ), "QasV", Dil.ActiveStaticLoad + "[Q] (δ)", baseMidX, ref Nq, ref Mq, loadRows);

            YatayTopla(Sonuclar.data.PHepsiY, "EWall", Dil.WallMassQuakeLoad, baseY, ref Me, loadRows);
            YatayTopla(Sonuclar.data.PadMoiYuk, "PadMoi", Dil.ActivedynamicloadonMoistLayer, baseY, ref Me, loadRows);
            YatayTopla(Sonuclar.data.PadBouYuk, "PadBou", Dil.ActivedynamicloadonBuoyantLayer, baseY, ref Me, loadRows);
            YatayTopla(Sonuclar.data.QadMoiYuk, "QadMoi", Dil.Activedynamicloadfliveload, baseY, ref Me, loadRows);
            YatayTopla(Sonuclar.data.QadBouYuk, "QadBou", Dil.Activedynamicloadfsurchargeloadunderwaterlev, baseY, ref Me, loadRows);
            YatayTopla(Sonuclar.data.ChYuk, "Pdw1", Dil.Dynamicwaterpressureonactiveside, baseY, ref Me, loadRows);
            YatayTopla(Sonuclar.data.ExtEh, "Ext", Dil.ExternalHorizontalLoad + "[E]", baseY, ref Me, loadRows);
            DuseyTopla(Sonuclar.data.ExtEv, "ExtV", "[E]", baseMidX, ref Ne, ref Me, loadRows);
            DuseyTopla(new WallLoad(pts[6].X, duseyE), "PadV", Dil.ActiveDynamicLoad + " (δ)", baseMidX, ref Ne, ref Me, loadRows);

            if (r != null)
            {
                oEng.Add(" ");
                oEng.Add(Dil.StaticLoads);
                oEng.Add("  ");
                oEng.Add(Dil.Heightofdrywetsoilsectiononactiverightside + " = "
                    + Bir.Round4(Units.FromSI(activeTop - moistBottom, Units.DimensionEnum.Length)) + " / "
                    + Bir.Round4(Units.FromSI(moistBottom - bottom, Units.DimensionEnum.Length)) + Units.ElementInTxt);
                r.Add(new ResInfo(oEng.LastText));
                double passiveMoist = Math.Max(0d, pts[18].Y - Math.Max(frontWater, bottom));
                oEng.Add(Dil.Heightofdrywetsoilsectiononpassiveleftside + " = "
                    + Bir.Round4(Units.FromSI(passiveMoist, Units.DimensionEnum.Length)) + " / "
                    + Bir.Round4(Units.FromSI(Math.Max(0d, Math.Min(frontWater, pts[18].Y) - bottom), Units.DimensionEnum.Length)) + Units.ElementInTxt);
                r.Add(new ResInfo(oEng.LastText));
                if (Sonuclar.data.PasMoiYuk1.IsActive())
                {
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofactivestaticloadfromdrylayer + " = " + Bir.Round4(Units.FromSI(-Sonuclar.data.PasMoiYuk1.V2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                }
                if (Sonuclar.data.PasBouYuk.IsActive())
                {
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofactivestaticloadfromsaturatedlayer + " = " + Bir.Round4(Units.FromSI(-(Sonuclar.data.PasBouYuk.V2 + Sonuclar.data.PasMoiYuk2.V2), Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofwaterpressure + " = " + Bir.Round4(Units.FromSI(-Sonuclar.data.PasWatYuk.V2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                }
                if (Sonuclar.data.QasMoiYuk.IsActive())
                {
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofliveloadfromdrylayer + " = " + Bir.Round4(Units.FromSI(-Sonuclar.data.QasMoiYuk.V2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                }
                if (Sonuclar.data.QasBouYuk.IsActive())
                {
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofliveloadfromsaturatedlayer + " = " + Bir.Round4(Units.FromSI(-Sonuclar.data.QasBouYuk.V2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                }
                if (Sonuclar.data.PpsMoiYuk1.IsActive())
                {
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofpassivestaticloadfromdrylayer + " = " + Bir.Round4(Units.FromSI(Sonuclar.data.PpsMoiYuk1.V2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                }
                if (Sonuclar.data.PpsBouYuk.IsActive())
                {
                    hmr.Ekle(new ResInfo(Dil.Thebottomloadvalueofpassivestaticloadfromsaturatedlayer + " = " + Bir.Round4(Units.FromSI(Sonuclar.data.PpsBouYuk.V2 + Sonuclar.data.PpsMoiYuk2.V2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + Units.ForceInElementIn2));
                }
                hmr.Ekle(new ResInfo(Dil.Weightofthedrywetsectionofleftwallzoneis + " " + Bir.Round4(Units.FromSI(-WallLoad.SumForces(onNem.ToArray())[0], Units.DimensionEnum.Force)) + " / " + Bir.Round4(Units.FromSI(-WallLoad.SumForces(onBatik.ToArray())[0], Units.DimensionEnum.Force)) + Units.Forcein));
                hmr.Ekle(new ResInfo(Dil.Weightofthedrywetsectionofrightwallzoneis + " " + Bir.Round4(Units.FromSI(-WallLoad.SumForces(arkaNem.ToArray())[0], Units.DimensionEnum.Force)) + " / " + Bir.Round4(Units.FromSI(-WallLoad.SumForces(arkaBatik.ToArray())[0], Units.DimensionEnum.Force)) + Units.Forcein));
                string[,] loadTable = new string[loadRows.Count, 5];
                for (int row = 0; row < loadRows.Count; row++)
                {
                    for (int col = 0; col < 5; col++)
                    {
                        loadTable[row, col] = loadRows[row][col];
                    }
                }
                oEng.AddPicture("DuvarYuk");
                oEng.Add(loadTable, 1);
            }
            #endregion

            #region zemin gerilmeleri
            double area = 1d * baseLength;
            double sectionModulus = 1d * baseLength * baseLength / 6d;
            if (r != null)
            {
                oEng.AddHeading(2, Dil.Soilsafetycalculations);
                oEng.Add(Dil.AreaandSectionModulusforonemeter + " = " + Bir.Round4(Units.FromSI(area, Units.DimensionEnum.Length, 2)) + Units.ElementInTxt1 + " / " + Bir.Round4(Units.FromSI(sectionModulus, Units.DimensionEnum.Length, 3)) + Units.ElementInTxt3);
                r.Add(new ResInfo(oEng.LastText));
                oEng.AddHeading(3, Dil.SoilAllowableStressChecks);
                oEng.Add(Dil.Momentsforpoint + " (" + Bir.Round4(Units.FromSI(baseMidX, Units.DimensionEnum.Length)) + " ; " + Bir.Round4(Units.FromSI(baseY, Units.DimensionEnum.Length)) + ") :");
                oEng.Add(NMYazi(" (1G+1Q) = ", Ng + Nq, Mg + Mq));
                r.Add(new ResInfo(oEng.LastText));
            }
            Sonuclar.adequacy.AllowableStress = Fzd;
            Sonuclar.adequacy.AllowableStressSeismic = Fzd * opt.SeisSoilAlwStrMultp;
            Sonuclar.adequacy.StaticStress = ZemGerBul(Ng + Nq, Mg + Mq, area, sectionModulus, baseLength, opt.negatifzemingerilmesiduzelt, default(WallOptions.YukKomb));
            GerilmeYaz(Sonuclar.adequacy.StaticStress, Fzd, Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING, oEng, r);
            if (r != null)
            {
                oEng.Add(NMYazi(" (1G+1Q+1E) = ", Ng + Nq + Ne, Mg + Mq + Me));
                r.Add(new ResInfo(oEng.LastText));
            }
            Sonuclar.adequacy.SeismicStress = ZemGerBul(Ng + Nq + Ne, Mg + Mq + Me, area, sectionModulus, baseLength, opt.negatifzemingerilmesiduzelt, default(WallOptions.YukKomb));
            GerilmeYaz(Sonuclar.adequacy.SeismicStress, Sonuclar.adequacy.AllowableStressSeismic, Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERQUAKELOADING, oEng, r);

            ZemGerYukTas(Ng, Nq, Ne, Mg, Mq, Me, area, sectionModulus, baseLength);
            if (r != null)
            {
                oEng.Add(Dil.warningsoilstress);
                string[,] combTable = new string[Sonuclar.adequacy.CombinationStresses.Length + 1, 7];
                combTable[0, 0] = Dil.Value;
                combTable[0, 1] = "p1";
                combTable[0, 2] = "p2";
                combTable[0, 3] = "p1*";
                combTable[0, 4] = "p2*";
                combTable[0, 5] = "x1";
                combTable[0, 6] = "x2";
                for (int i = 0; i < Sonuclar.adequacy.CombinationStresses.Length; i++)
                {
                    WallResults.Yeterlilik.ZemGer zg = Sonuclar.adequacy.CombinationStresses[i];
                    combTable[i + 1, 0] = opt.LoadFacInc[i].ToString();
                    combTable[i + 1, 1] = Bir.Round4(Units.FromSI(zg.SigSol2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2));
                    combTable[i + 1, 2] = Bir.Round4(Units.FromSI(zg.SigSag2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2));
                    combTable[i + 1, 3] = Bir.Round4(Units.FromSI(zg.SigSol, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2));
                    combTable[i + 1, 4] = Bir.Round4(Units.FromSI(zg.SigSag, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2));
                    combTable[i + 1, 5] = Bir.Round4(Units.FromSI(zg.YerSol, Units.DimensionEnum.Length));
                    combTable[i + 1, 6] = Bir.Round4(Units.FromSI(zg.YerSag, Units.DimensionEnum.Length));
                }
                oEng.Add(combTable, 1);
            }
            #endregion

            #region kayma
            // ön tarafa (-x) iten yatay kuvvetler pozitiftir (WallLoad.TotalForce)
            double normal = -(Ng + Sonuclar.data.ExtQv.TotalForce() + duseyQ);
            double driving = Sonuclar.data.PasMoiYuk1.TotalForce() + Sonuclar.data.PasMoiYuk2.TotalForce() + Sonuclar.data.PasBouYuk.TotalForce() + Sonuclar.data.PasWatYuk.TotalForce()
                + Sonuclar.data.QasMoiYuk.TotalForce() + Sonuclar.data.QasBouYuk.TotalForce();
            double passive = -(Sonuclar.data.PpsMoiYuk1.TotalForce() + Sonuclar.data.PpsMoiYuk2.TotalForce() + Sonuclar.data.PpsBouYuk.TotalForce() + Sonuclar.data.PpsWatYuk.TotalForce());
            double extH = Sonuclar.data.ExtGh.TotalForce() + Sonuclar.data.ExtQh.TotalForce();
            if (extH > 0d) { driving += extH; } else { passive -= extH; }
            double resisting = Mu * normal + passive;
            if (r != null)
            {
                oEng.AddHeading(3, Dil.Slippingchecks);
            }
            KaymaYaz(normal, resisting, driving, opt.KayGuvFakOluYuk, false, oEng, r);

            normal -= Ne;
            driving += Sonuclar.data.PHepsiY.TotalForce() + Sonuclar.data.PadMoiYuk.TotalForce() + Sonuclar.data.PadBouYuk.TotalForce()
                + Sonuclar.data.QadMoiYuk.TotalForce() + Sonuclar.data.QadBouYuk.TotalForce() + Sonuclar.data.ChYuk.TotalForce();
            extH = Sonuclar.data.ExtEh.TotalForce();
            if (extH > 0d) { driving += extH; } else { passive -= extH; }
            resisting = Mu * normal + passive;
            KaymaYaz(normal, resisting, driving, opt.KayGuvFakDep, true, oEng, r);
            #endregion

            #region devrilme
            // ön alt köşe (1) etrafında; saat yönü tersi (öne devirici) momentler pozitif
            double toeX = pts[1].X;
            double toeY = pts[1].Y;
            double overturning = Sonuclar.data.PasMoiYuk1.MomentAt(toeY) + Sonuclar.data.PasMoiYuk2.MomentAt(toeY) + Sonuclar.data.PasBouYuk.MomentAt(toeY) + Sonuclar.data.PasWatYuk.MomentAt(toeY)
                + Sonuclar.data.QasMoiYuk.MomentAt(toeY) + Sonuclar.data.QasBouYuk.MomentAt(toeY) + Sonuclar.data.PWatLift.MomentAt(toeX);
            double stabilizing = -(Sonuclar.data.PHepsiD.MomentAt(toeX) + zeminNemYuk.MomentAt(toeX) + zeminBatikYuk.MomentAt(toeX)
                + Sonuclar.data.PpsMoiYuk1.MomentAt(toeY) + Sonuclar.data.PpsMoiYuk2.MomentAt(toeY) + Sonuclar.data.PpsBouYuk.MomentAt(toeY) + Sonuclar.data.PpsWatYuk.MomentAt(toeY)
                + (duseyG + duseyQ) * (pts[6].X - toeX));
            DevrilmeEkle(Sonuclar.data.ExtGh.MomentAt(toeY), ref overturning, ref stabilizing);
            DevrilmeEkle(Sonuclar.data.ExtQh.MomentAt(toeY), ref overturning, ref stabilizing);
            DevrilmeEkle(Sonuclar.data.ExtGv.MomentAt(toeX), ref overturning, ref stabilizing);
            DevrilmeEkle(Sonuclar.data.ExtQv.MomentAt(toeX), ref overturning, ref stabilizing);
            if (r != null)
            {
                oEng.AddHeading(3, Dil.OverturningChecks);
            }
            DevrilmeYaz(stabilizing, overturning, opt.DevGuvFakOluYuk, false, oEng, r);

            overturning += Sonuclar.data.PHepsiY.MomentAt(toeY) + Sonuclar.data.PadMoiYuk.MomentAt(toeY) + Sonuclar.data.PadBouYuk.MomentAt(toeY)
                + Sonuclar.data.QadMoiYuk.MomentAt(toeY) + Sonuclar.data.QadBouYuk.MomentAt(toeY) + Sonuclar.data.ChYuk.MomentAt(toeY);
            stabilizing -= duseyE * (pts[6].X - toeX);
            DevrilmeEkle(Sonuclar.data.ExtEh.MomentAt(toeY), ref overturning, ref stabilizing);
            DevrilmeEkle(Sonuclar.data.ExtEv.MomentAt(toeX), ref overturning, ref stabilizing);
            DevrilmeYaz(stabilizing, overturning, opt.DevGuvFakDep, true, oEng, r);
            #endregion

            #region toptan göçme
            float searchHeight = pts[9].Y - pts[3].Y;
            float step = searchHeight / 2f;
            PointF[] grid = new PointF[9];
            grid[4] = pts[9];
            Sonuclar.data.DenenenNoktalar.Clear();
            List<double> firstAngles = new List<double>();
            List<double> sliceWeights = new List<double>();
            List<double> secondAngles = new List<double>();
            List<bool> wetSlices = new List<bool>();
            double candidate;
            double best = float.MaxValue;
            double radius = 0d;
            int bestIndex = -2;
            do
            {
                grid[0] = new PointF(grid[4].X - step, grid[4].Y - step);
                grid[1] = new PointF(grid[4].X, grid[4].Y - step);
                grid[2] = new PointF(grid[4].X + step, grid[4].Y - step);
                grid[3] = new PointF(grid[4].X - step, grid[4].Y);
                grid[5] = new PointF(grid[4].X + step, grid[4].Y);
                grid[6] = new PointF(grid[4].X - step, grid[4].Y + step);
                grid[7] = new PointF(grid[4].X, grid[4].Y + step);
                grid[8] = new PointF(grid[4].X + step, grid[4].Y + step);
                if (bestIndex != -2)
                {
                    bestIndex = -1;
                }
                for (int k = 0; k < 9; k++)
                {
                    if (k != 4)
                    {
                        candidate = CallToptanGocme(pts, grid[k], ref radius, Sonuclar.adequacy.StaticStress.SigSol2, Sonuclar.adequacy.StaticStress.SigSag2, ref firstAngles, ref secondAngles, ref sliceWeights, ref wetSlices);
                        if (candidate < best && candidate != 0d)
                        {
                            best = candidate;
                            bestIndex = k;
                        }
                    }
                    Sonuclar.data.DenenenNoktalar.Add(grid[k]);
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
            while (step > searchHeight / 40f);
            Sonuclar.adequacy.GlobalFactor = CallToptanGocme(pts, grid[4], ref Sonuclar.data.ROverturn, Sonuclar.adequacy.StaticStress.SigSol2, Sonuclar.adequacy.StaticStress.SigSag2, ref Sonuclar.data.KritikAcilar, ref Sonuclar.data.SliceAngles, ref Sonuclar.data.SliceWeights, ref Sonuclar.data.UnderWL);
            Sonuclar.data.TopGocMer = grid[4];
            Sonuclar.adequacy.GlobalSafety = opt.ToptanGocmeGuvFak;
            if (r != null)
            {
                oEng.AddHeading(3, Dil.TotallyCollapsingCalculation);
                oEng.Add(Dil.TheresultsareforpointC
                    + Bir.Round4(Units.FromSI(Sonuclar.data.TopGocMer.X, Units.DimensionEnum.Length)) + ";"
                    + Bir.Round4(Units.FromSI(Sonuclar.data.TopGocMer.Y, Units.DimensionEnum.Length)) + ") with R = "
                    + Bir.Round4(Units.FromSI(Sonuclar.data.ROverturn, Units.DimensionEnum.Length)) + Units.ElementInTxt);
                r.Add(new ResInfo(oEng.LastText));
                if (Sonuclar.adequacy.GlobalFactor > Sonuclar.adequacy.GlobalSafety)
                {
                    oEng.Add(Dil.Totallycollapsingfactor + " " + Bir.Round4(Sonuclar.adequacy.GlobalFactor) + " " + Dil.isgreaterthensafetyfactor + " " + Bir.Round4(Sonuclar.adequacy.GlobalSafety) + " " + Dil.underdeadloads4 + "<b>...√</b>");
                    r.Add(new ResInfo(ResInfo.InfoTip.Baslik, oEng.LastText));
                }
                else
                {
                    oEng.Add("<b>" + Dil.TOTALLYCOLLAPSINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                    oEng.Add(Dil.Totallycollapsingfactor + " " + Bir.Round4(Sonuclar.adequacy.GlobalFactor) + " " + Dil.islessthensafetyfactor + " " + Bir.Round4(Sonuclar.adequacy.GlobalSafety) + " " + Dil.underdeadloads5 + "<b>...X</b>");
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, oEng.LastText));
                }
                oEng.AddPicture("DuvTopGoc");
                int sliceCount = Sonuclar.data.SliceWeights.Count;
                string[,] sliceTable = new string[sliceCount + 2, 7];
                double tanDry = Math.Tan(PhiDry);
                double tanWet = Math.Tan(PhiWet);
                double resistingSum = 0d;
                double drivingSum = 0d;
                sliceTable[0, 0] = Dil.Dilim;
                sliceTable[0, 1] = Dil.Angle + " 1";
                sliceTable[0, 2] = Dil.Angle + " 2";
                sliceTable[0, 3] = "Wt";
                sliceTable[0, 4] = "Tan(PHI)";
                sliceTable[0, 5] = "Wt Sin(A2)";
                sliceTable[0, 6] = "WtC(A2)T(P)";
                for (int k = 0; k < sliceCount; k++)
                {
                    int row = k + 1;
                    sliceTable[row, 0] = row.ToString();
                    sliceTable[row, 1] = Bir.Round4(Units.FromSI(Sonuclar.data.KritikAcilar[k], Units.DimensionEnum.Angle));
                    if (Sonuclar.data.SliceAngles[k] > Math.PI)
                    {
                        sliceTable[row, 2] = Bir.Round4(Units.FromSI(Sonuclar.data.SliceAngles[k] - 2 * Math.PI, Units.DimensionEnum.Angle));
                    }
                    else
                    {
                        sliceTable[row, 2] = Bir.Round4(Units.FromSI(Sonuclar.data.SliceAngles[k], Units.DimensionEnum.Angle));
                    }
                    sliceTable[row, 3] = Bir.Round4(Units.FromSI(Sonuclar.data.SliceWeights[k], Units.DimensionEnum.Force));
                    double resistingPart = Sonuclar.data.SliceWeights[k] * Math.Cos(Sonuclar.data.SliceAngles[k]);
                    double drivingPart = Sonuclar.data.SliceWeights[k] * Math.Sin(Sonuclar.data.SliceAngles[k]);
                    if (Sonuclar.data.UnderWL[k])
                    {
                        sliceTable[row, 4] = Bir.Round4(tanWet);
                        resistingPart *= tanWet;
                    }
                    else
                    {
                        sliceTable[row, 4] = Bir.Round4(tanDry);
                        resistingPart *= tanDry;
                    }
                    resistingSum += resistingPart;
                    drivingSum += drivingPart;
                    sliceTable[row, 5] = Bir.Round4(Units.FromSI(drivingPart, Units.DimensionEnum.Force));
                    sliceTable[row, 6] = Bir.Round4(Units.FromSI(resistingPart, Units.DimensionEnum.Force));
                }
                sliceTable[sliceCount + 1, 4] = "Total";
                sliceTable[sliceCount + 1, 5] = Bir.Round4(Units.FromSI(drivingSum, Units.DimensionEnum.Force));
                sliceTable[sliceCount + 1, 6] = Bir.Round4(Units.FromSI(resistingSum, Units.DimensionEnum.Force));
                oEng.Add(sliceTable, nDocument.DocObject.Table.Flags.TableLastLine, 1);
            }
            #endregion

            hmr.BaslikEkle(2, Dil.RCDESIGN);
            if (!KesitHesap(r))
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
            return Sonuclar.solved;
        }

        /// <summary>
        /// Kırılma noktaları arasında doğrusal olan f fonksiyonundan yayılı yükler üretir (yatay ise üstten alta)
        /// </summary>
        private static List<WallLoad> DogrusalParcalar(List<double> kirilma, double bas, double son, bool yatay, Func<double, double> f)
        {
            List<double> k = new List<double>();
            foreach (double v in kirilma)
            {
                if (v > bas && v < son) { k.Add(v); }
            }
            k.Add(bas);
            k.Add(son);
            k.Sort();
            List<WallLoad> sonuc = new List<WallLoad>();
            for (int i = 1; i < k.Count; i++)
            {
                double a = k[i - 1];
                double b = k[i];
                if (b - a < 1e-6) { continue; }
                double d = (b - a) * 1e-4;
                double fa = f(a + d);
                double fb = f(b - d);
                double egim = (fb - fa) / (b - a - 2 * d);
                fa -= egim * d;
                fb += egim * d;
                if (fa == 0d && fb == 0d) { continue; }
                if (yatay)
                {
                    sonuc.Insert(0, new WallLoad(b, a, fb, fa));
                }
                else
                {
                    sonuc.Add(new WallLoad(a, b, fa, fb));
                }
            }
            return sonuc;
        }

        private static WallLoad YukAl(List<WallLoad> yukler, int i)
        {
            if (i < yukler.Count) { return yukler[i]; }
            return default(WallLoad);
        }

        /// <summary>
        /// Çokgenin x'teki düşey doğru içinde kalan toplam uzunluğu
        /// </summary>
        private static double DusKesitUzunluk(PointF[] p, double x)
        {
            List<double> y = new List<double>();
            for (int i = 0; i < p.Length; i++)
            {
                PointF a = p[i];
                PointF b = p[(i + 1) % p.Length];
                if ((a.X <= x && x < b.X) || (b.X <= x && x < a.X))
                {
                    y.Add(a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X));
                }
            }
            y.Sort();
            double t = 0;
            for (int i = 1; i < y.Count; i += 2) { t += y[i] - y[i - 1]; }
            return t;
        }

        /// <summary>
        /// Çokgenin y'deki yatay doğru içinde kalan toplam uzunluğu
        /// </summary>
        private static double YatKesitUzunluk(PointF[] p, double y)
        {
            PointF[] d = new PointF[p.Length];
            for (int i = 0; i < p.Length; i++) { d[i] = new PointF(p[i].Y, p[i].X); }
            return DusKesitUzunluk(d, y);
        }

        /// <summary>
        /// Çokgenin x'teki en üst noktası
        /// </summary>
        private static double UstKot(PointF[] p, double x)
        {
            double ust = double.MinValue;
            for (int i = 0; i < p.Length; i++)
            {
                PointF a = p[i];
                PointF b = p[(i + 1) % p.Length];
                if (Math.Min(a.X, b.X) <= x && x <= Math.Max(a.X, b.X))
                {
                    double y = (a.X == b.X) ? Math.Max(a.Y, b.Y) : a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
                    if (y > ust) { ust = y; }
                }
            }
            return ust;
        }

        /// <summary>
        /// Duvar üstündeki zemin sütununu su seviyesinin üstü (nemli) ve altı (doygun) olarak yayılı yüklere böler
        /// </summary>
        private static void ZeminParcalari(double[] bolge, Func<double, double> ust, Func<double, double> yuzey, double su,
            double nemYog, double batikYog, List<WallLoad> nem, List<WallLoad> batik)
        {
            List<double> k = new List<double>(bolge);
            double bas = Math.Min(bolge[0], bolge[bolge.Length - 1]);
            double son = Math.Max(bolge[0], bolge[bolge.Length - 1]);
            for (int i = 1; i < bolge.Length; i++)
            {
                double a = bolge[i - 1];
                double b = bolge[i];
                if (b <= a) { continue; }
                double d = (b - a) * 1e-4;
                double u1 = ust(a + d), u2 = ust(b - d), y1 = yuzey(a + d), y2 = yuzey(b - d);
                // üst kot ve yüzeyin su seviyesini kestiği noktalar
                if ((u1 - su) * (u2 - su) < 0) { k.Add(a + d + (su - u1) / (u2 - u1) * (b - a - 2 * d)); }
                if ((y1 - su) * (y2 - su) < 0) { k.Add(a + d + (su - y1) / (y2 - y1) * (b - a - 2 * d)); }
            }
            nem.AddRange(DogrusalParcalar(k, bas, son, false,
                delegate (double x) { return -nemYog * Math.Max(0d, yuzey(x) - Math.Max(ust(x), su)); }));
            batik.AddRange(DogrusalParcalar(k, bas, son, false,
                delegate (double x) { return -batikYog * Math.Max(0d, Math.Min(yuzey(x), su) - ust(x)); }));
        }

        private void YatayTopla(WallLoad y, string kisa, string aciklama, double kot, ref double M, List<string[]> satirlar)
        {
            if (!y.IsActive()) { return; }
            double kuvvet, kol;
            M += y.MomentAt(kot, out kuvvet, out kol);
            if (satirlar.Count > 0)
            {
                satirlar.Add(YukSatiri(kisa, aciklama, kuvvet, kol));
            }
        }

        private void DuseyTopla(WallLoad y, string kisa, string aciklama, double x, ref double N, ref double M, List<string[]> satirlar)
        {
            if (!y.IsActive()) { return; }
            double kuvvet, kol;
            M += y.MomentAt(x, out kuvvet, out kol);
            N += kuvvet;
            if (satirlar.Count > 0)
            {
                satirlar.Add(YukSatiri(kisa, aciklama, kuvvet, kol));
            }
        }

        private static string[] YukSatiri(string kisa, string aciklama, double kuvvet, double kol)
        {
            return new string[]
            {
                kisa,
                aciklama,
                Bir.Round4(Units.FromSI(kuvvet, Units.DimensionEnum.Force)),
                Bir.Round4(Units.FromSI(kol, Units.DimensionEnum.Length)),
                Bir.Round4(Units.FromSI(kuvvet * kol, Units.DimensionEnum.Force, Units.DimensionEnum.Length))
            };
        }

        private static string NMYazi(string komb, double N, double M)
        {
            return Dil.NMatpointOunder + komb
                + Bir.Round4(Units.FromSI(N, Units.DimensionEnum.Force)) + Units.Forcein + " / "
                + Bir.Round4(Units.FromSI(M, Units.DimensionEnum.Force, Units.DimensionEnum.Length)) + Units.ElementInForceIn;
        }

        private static void GerilmeYaz(WallResults.Yeterlilik.ZemGer zg, double izin, string asildi, DocBase doc, Arayuz.List2<ResInfo> r)
        {
            if (r == null) { return; }
            double sigMax = zg.SigMax();
            double sigMin = zg.SigMin();
            bool uygun = sigMax <= izin && sigMin >= 0d;
            if (!uygun)
            {
                doc.Add("<b>" + asildi);
            }
            doc.Add(Dil.StresscheckMaxandMinstressesare + " :"
                + Bir.Round4(Units.FromSI(sigMax, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + " / "
                + Bir.Round4(Units.FromSI(sigMin, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + ", "
                + Dil.Allowablevalues + " : "
                + Bir.Round4(Units.FromSI(izin, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + " / 0 "
                + (uygun ? Dil.aresatisfied + "<b>...√</b>" : Dil.areNOTsatisfied + "<b>...X</b>"));
            r.Add(new ResInfo(uygun ? ResInfo.InfoTip.Baslik : ResInfo.InfoTip.Hata, doc.LastText));
        }

        private void KaymaYaz(double normal, double resisting, double driving, double guvenlik, bool deprem, DocBase doc, Arayuz.List2<ResInfo> r)
        {
            if (r != null)
            {
                doc.Add("N = " + Bir.Round4(Units.FromSI(normal, Units.DimensionEnum.Force)) + Units.Forcein);
                doc.Add(Dil.Totalloadagainsslipping + " = Fkk = μ N + Pp = " + Mu + " " + Bir.Round4(Units.FromSI(normal, Units.DimensionEnum.Force)) + Units.Forcein
                    + " + Pp = " + Bir.Round4(Units.FromSI(resisting, Units.DimensionEnum.Force)) + Units.Forcein);
                doc.Add(Dil.Totalforcecausingslipping + " = Fk = " + Bir.Round4(Units.FromSI(driving, Units.DimensionEnum.Force)) + Units.Forcein);
                r.Add(new ResInfo(Dil.Totalloadagainsslipping + " : " + Bir.Round4(Units.FromSI(resisting, Units.DimensionEnum.Force)) + " , "
                    + Dil.Totalforcecausingslipping + " : " + Bir.Round4(Units.FromSI(driving, Units.DimensionEnum.Force)) + " "
                    + (deprem ? Dil.underdeadandseismicloads : Dil.underdeadloads)));
            }
            double faktor = 0d;
            double emniyet = 0d;
            if (driving > 0d)
            {
                faktor = resisting / driving;
                emniyet = guvenlik;
            }
            if (deprem)
            {
                Sonuclar.adequacy.SlidingFactorSeismic = faktor;
                Sonuclar.adequacy.SlidingSafetySeismic = emniyet;
            }
            else
            {
                Sonuclar.adequacy.SlidingFactor = faktor;
                Sonuclar.adequacy.SlidingSafety = emniyet;
            }
            if (r == null) { return; }
            if (driving <= 0d)
            {
                doc.Add((deprem ? Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadandseismicloads : Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadloads) + "<b>...√</b>");
                r.Add(new ResInfo(ResInfo.InfoTip.Baslik, doc.LastText));
            }
            else if (faktor >= guvenlik)
            {
                doc.Add((deprem ? Dil.Shearfactor3 : Dil.Shearfactor2) + "(βk)" + Bir.Round4(faktor) + " " + Dil.isgreaterthensafetyfactor2 + " " + guvenlik + " " + (deprem ? Dil.underdeadandseismicloads2 : Dil.underdeadloads2) + "<b>...√</b>");
                r.Add(new ResInfo(ResInfo.InfoTip.Baslik, doc.LastText));
            }
            else
            {
                doc.Add("<b>" + (deprem ? Dil.SLIPPINGSAFETYFACTOREXCEEDEDUNDERQUAKELOADING : Dil.SLIPPINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING));
                doc.Add((deprem ? Dil.Shearfactor3 : Dil.Shearfactor2) + "(βk) " + Bir.Round4(faktor) + " " + Dil.islessthensafetyfactor3 + " " + guvenlik + " " + (deprem ? Dil.underdeadandseismicloads3 : Dil.underdeadloads3) + "<b>...X</b>");
                r.Add(new ResInfo(ResInfo.InfoTip.Hata, doc.LastText));
            }
        }

        private static void DevrilmeEkle(double moment, ref double overturning, ref double stabilizing)
        {
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }
        }

        private void DevrilmeYaz(double stabilizing, double overturning, double guvenlik, bool deprem, DocBase doc, Arayuz.List2<ResInfo> r)
        {
            if (r != null)
            {
                doc.Add((deprem ? Dil.ThetotalmomentGQEagainstoverturningis : Dil.ThetotalmomentGQagainstoverturningis) + " "
                    + Bir.Round4(Units.FromSI(stabilizing, Units.DimensionEnum.Force, Units.DimensionEnum.Length)) + Units.ElementInForceIn + " "
                    + Dil.causingoverturningis + " "
                    + Bir.Round4(Units.FromSI(overturning, Units.DimensionEnum.Force, Units.DimensionEnum.Length)) + Units.ElementInForceIn + " "
                    + (deprem ? Dil.underdeadandseismicloads : Dil.underdeadloads));
                r.Add(new ResInfo(doc.LastText));
            }
            double faktor = 0d;
            double emniyet = 0d;
            if (overturning > 0d)
            {
                faktor = stabilizing / overturning;
                emniyet = guvenlik;
            }
            if (deprem)
            {
                Sonuclar.adequacy.OverturningFactorSeismic = faktor;
                Sonuclar.adequacy.OverturningSafetySeismic = emniyet;
            }
            else
            {
                Sonuclar.adequacy.OverturningFactor = faktor;
                Sonuclar.adequacy.OverturningSafety = emniyet;
            }
            if (r == null) { return; }
            if (overturning <= 0d)
            {
                doc.Add((deprem ? Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadandseismicloads : Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadloads) + "<b>...√</b>");
                r.Add(new ResInfo(ResInfo.InfoTip.Baslik, doc.LastText));
            }
            else if (faktor >= guvenlik)
            {
                doc.Add(Dil.Overturningfactor + "(βd) " + Bir.Round4(faktor) + " " + Dil.isgreaterthensafetyfactor + "(β) " + guvenlik + " " + (deprem ? Dil.underdeadseismicloads6 : Dil.underdeadloads4) + "<b>...√</b>");
                r.Add(new ResInfo(ResInfo.InfoTip.Baslik, doc.LastText));
            }
            else
            {
                doc.Add("<b>" + (deprem ? Dil.OVERTURNINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING : Dil.OVERTURNINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING));
                doc.Add(Dil.Overturningfactor + "(βd) " + Bir.Round4(faktor) + " " + Dil.islessthensafetyfactor + "(β) " + guvenlik + " " + (deprem ? Dil.underdeadseismicloads5 : Dil.underdeadloads5) + "<b>...X</b>");
                r.Add(new ResInfo(ResInfo.InfoTip.Hata, doc.LastText));
            }
        }
    }
}

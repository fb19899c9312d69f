using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Linq;
using UnitFmt = HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7;
using UnitKind = HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b;
using WallLoad = Istinat.WallResults.sAS57DRYCxZFalYvXv;
namespace j9V55fe6gG2TPykq7l
{
    internal partial class XoVwkFXSdTp38FfZ3L : Istinat.WallGen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool LK7PjBO9E(Genel.Arayuz.List2<Istinat.ResInfo> r)
        {
            var opt = SolvingOpt;
            BbOoYXU6T = null;
            BbOoYXU6T = new Istinat.WallResults(this);
            BbOoYXU6T.rAhrILLHif = true;
            Rapor.XqvT9DLVl0 = new nDocument.DocBase();
            Rapor.WsyTVyTIut = new nDocument.DocBase();
            var oEng = Rapor.XqvT9DLVl0;
            var hmr = new Istinat.ResInfo.DMXTtZCv1UFesXY99I(r);
            if (!(r == null))
            {
                hmr.HMcrcjxhIL = oEng;
            }

            if ((!base.Analiz(r)))
            {
                BbOoYXU6T.rAhrILLHif = false;
                return BbOoYXU6T.rAhrILLHif;
            }

            if ((!usepassive))
            {
                BbOoYXU6T.rAhrILLHif = false;
                if ((!(r == null)))
                {
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, Istinat.Dil.Passiveforcesmustbeused + "<b>...X</b>"));
                }

                return BbOoYXU6T.rAhrILLHif;
            }

            var pts = GeomPnts;
            var v = Genel.Vec2.FromPointFArr(pts);
            var cut = default(Genel.Vec2);
            if ((!(r == null)))
            {
                r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Bilgi, Istinat.Dil.Allcalculationsarefor1metersofsection));
            }

            BbOoYXU6T.kV4rkpLZX8.mFIt5el5Ui = new Istinat.WallResults.sAS57DRYCxZFalYvXv(pts[5].X, pts[11].X, -q, -q);
            var zone2 = SAclXOGow(0d);

            Genel.Vec2 dir = v[5] - v[4];
            double angle = dir.AciBul() - Math.PI / 2;
            var zone1 = SAclXOGow(angle);
            Istinat.WallGen.lpLGlCDDDABfZ733lu zone3;
            if (Bwfscnw5v())
            {
                zone3 = zone2;
            }
            else
            {
                dir = v[3] - v[2];
                angle = dir.AciBul() - Math.PI / 2;
                zone3 = SAclXOGow(angle);
            }

            dir = v[6] - v[7];
            angle = Math.PI / 2 - dir.AciBul();
            var passiveCoef = SAclXOGow(angle);

            double concreteWeight = betonYog * 9.80665;
            if (If5aMoiym4())
            {
                Genel.MyM.KesisimLL(v[9], v[2], v[8], v[8] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ = new WallLoad(v[9].X, v[8].X, 0d, (cut.Y - v[8].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[9], v[2], v[7], v[7] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt = new WallLoad(v[8].X, v[7].X, BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ.EqgrbEe2uC, (cut.Y - v[7].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[9], v[2], v[6], v[6] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp = new WallLoad(v[7].X, v[6].X, BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt.EqgrbEe2uC, (cut.Y - v[6].Y) * concreteWeight);
            }
            else
            {
                Genel.MyM.KesisimLL(v[9], v[2], v[6], v[6] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp = new WallLoad(v[1].X, v[6].X, 0d, (cut.Y - v[6].Y) * concreteWeight);
            }

            if (v[2].X < v[5].X)
            {
                BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7 = new WallLoad(v[6].X, v[2].X, BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp.EqgrbEe2uC, (v[2].Y - v[5].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[2], v[3], v[5], v[5] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8 = new WallLoad(v[2].X, v[5].X, BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7.EqgrbEe2uC, (cut.Y - v[5].Y) * concreteWeight);
                BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq = new WallLoad(v[5].X, v[4].X, BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8.EqgrbEe2uC, (v[3].Y - v[4].Y) * concreteWeight);
            }
            else
            {
                Genel.MyM.KesisimLL(v[9], v[2], v[5], v[5] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7 = new WallLoad(v[6].X, v[5].X, BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp.EqgrbEe2uC, (cut.Y - v[5].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[4], v[5], v[2], v[2] + Genel.Vec2.VecY, ref cut, true);
                BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8 = new WallLoad(v[5].X, v[2].X, BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7.EqgrbEe2uC, (v[2].Y - cut.Y) * concreteWeight);
                BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq = new WallLoad(v[2].X, v[3].X, BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8.EqgrbEe2uC, (v[3].Y - v[4].Y) * concreteWeight);
            }

            double quakeLoad;
            switch (HFBaOen4OK)
            {
                case 1:
                    quakeLoad = concreteWeight * Ao;
                    hmr.hamrOfdln6(Istinat.Dil.SeismicAcceleration + "Ao");
                    break;
                case 2:
                    quakeLoad = concreteWeight * Ao / opt.RSunekKats;
                    hmr.hamrOfdln6(Istinat.Dil.SeismicAcceleration + "Ao/R");
                    break;
                case 3:
                    double kh = Ao * wo5aqlRAep / opt.RSunekKats;
                    quakeLoad = concreteWeight * kh;
                    hmr.hamrOfdln6(Istinat.Dil.SeismicAcceleration + "Eurocode kh");
                    break;
                case 4:
                    quakeLoad = concreteWeight * zone2.g9RruqrTM / opt.RSunekKats;
                    hmr.hamrOfdln6(Istinat.Dil.SeismicAcceleration + "Ch/R");
                    break;
                default:
                    BbOoYXU6T.rAhrILLHif = false;
                    return BbOoYXU6T.rAhrILLHif;
            }

            Genel.MyM.KesisimLL(v[6], v[7], v[4], v[4] + Genel.Vec2.VecX, ref cut, true);
            BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3 = new WallLoad(pts[5].Y, pts[4].Y, (pts[6].X - pts[5].X) * quakeLoad, (cut.X - v[4].X) * quakeLoad);
            Genel.MyM.KesisimLL(v[6], v[7], v[3], v[3] + Genel.Vec2.VecX, ref cut, true);
            BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC = new WallLoad(pts[4].Y, pts[3].Y, BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3.EqgrbEe2uC, (cut.X - v[3].X) * quakeLoad);
            Genel.MyM.KesisimLL(v[2], v[3], v[7], v[7] + Genel.Vec2.VecX, ref cut, true);
            BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK = new WallLoad(pts[3].Y, pts[7].Y, BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC.EqgrbEe2uC, (v[7].X - cut.X) * quakeLoad);
            Genel.MyM.KesisimLL(v[2], v[3], v[8], v[8] + Genel.Vec2.VecX, ref cut, true);
            BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO = new WallLoad(pts[7].Y, pts[8].Y, BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK.EqgrbEe2uC, (v[8].X - cut.X) * quakeLoad);
            Genel.MyM.KesisimLL(v[2], v[3], v[9], v[9] + Genel.Vec2.VecX, ref cut, true);
            BbOoYXU6T.kV4rkpLZX8.gZROipqCWl = new WallLoad(pts[8].Y, pts[9].Y, BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO.EqgrbEe2uC, (v[9].X - cut.X) * quakeLoad);
            BbOoYXU6T.kV4rkpLZX8.yciOKxVAUF = new WallLoad(pts[9].Y, pts[2].Y, BbOoYXU6T.kV4rkpLZX8.gZROipqCWl.EqgrbEe2uC, 0d);

            BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld = WallLoad.AMbrCqgm5a(new WallLoad[]
            {
                BbOoYXU6T.kV4rkpLZX8.alot4j2aRJ,
                BbOoYXU6T.kV4rkpLZX8.fmntsj6NPt,
                BbOoYXU6T.kV4rkpLZX8.mmYt8NXgJp,
                BbOoYXU6T.kV4rkpLZX8.mGatZ4Oyy7,
                BbOoYXU6T.kV4rkpLZX8.B3JtfpCYJ8,
                BbOoYXU6T.kV4rkpLZX8.IIjtzTSLnq
            });
            BbOoYXU6T.kV4rkpLZX8.nndOABCkKp = WallLoad.AMbrCqgm5a(new WallLoad[]
            {
                BbOoYXU6T.kV4rkpLZX8.anoO6l4Ty3,
                BbOoYXU6T.kV4rkpLZX8.hfyOamTYLC,
                BbOoYXU6T.kV4rkpLZX8.kkcOlnkCDK,
                BbOoYXU6T.kV4rkpLZX8.QVXOR4wFYO,
                BbOoYXU6T.kV4rkpLZX8.gZROipqCWl,
                BbOoYXU6T.kV4rkpLZX8.yciOKxVAUF
            });

            hmr.aQ3rdErn7D(new Istinat.ResInfo(Istinat.Dil.Wallweight
                + Genel.Bir.Round4(UnitFmt.TWjaW6iw9d(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.aElru3CxTb, UnitKind.Force, 1))
                + UnitFmt.qhll9Kp007() + " " + Istinat.Dil.WallCOG
                + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.Ph6rED96ht, UnitKind.Length))
                + UnitFmt.s6mlOWh1iY()));
            hmr.PwwrrG1OMh(Istinat.Dil.Wallweight + Genel.Bir.Round4(UnitFmt.TWjaW6iw9d(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.aElru3CxTb, UnitKind.Force, 1)) + UnitFmt.qhll9Kp007());
            hmr.PwwrrG1OMh(Istinat.Dil.WallCenterofGravity + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.Ph6rED96ht, UnitKind.Length)) + UnitFmt.s6mlOWh1iY());

            Genel.Vec2 mid = (v[5] + v[6]) * 0.5;
            BbOoYXU6T.kV4rkpLZX8.ElAtVN63ob = new WallLoad(mid.X, -PExtVer[0]);
            BbOoYXU6T.kV4rkpLZX8.SX4tQyRoDJ = new WallLoad(mid.X, -PExtVer[1]);
            BbOoYXU6T.kV4rkpLZX8.kuctkxthjs = new WallLoad(mid.X, -PExtVer[2]);
            BbOoYXU6T.kV4rkpLZX8.kvyt9bqHAC = new WallLoad(mid.Y, PExtHor[0]);
            BbOoYXU6T.kV4rkpLZX8.yOltIGF3ML = new WallLoad(mid.Y, PExtHor[1]);
            BbOoYXU6T.kV4rkpLZX8.mZWtSojGob = new WallLoad(mid.Y, PExtHor[2]);

            double soilWeight = DenMoist * 9.80665;
            BbOoYXU6T.kV4rkpLZX8.oAWt0vW4aQ = new WallLoad(v[5].X, v[4].X, 0d, (v[4].Y - v[11].Y) * soilWeight);
            if (v[10].X != v[12].X)
            {
                if (v[10].Y > v[7].Y)
                {
                    BbOoYXU6T.kV4rkpLZX8.BfhtgL4Rcb = new WallLoad(v[12].X, v[10].X, (v[8].Y - v[12].Y) * soilWeight, (v[7].Y - v[10].Y) * soilWeight);
                }
                else if (v[10].Y > v[8].Y && Genel.MyM.KesisimLL(v[8], v[7], v[10], v[12], ref cut, false))
                {
                    BbOoYXU6T.kV4rkpLZX8.BfhtgL4Rcb = new WallLoad(v[12].X, cut.X, (v[8].Y - v[12].Y) * soilWeight, 0d);
                }
            }

            var angleFlag = Istinat.WallGen.lpLGlCDDDABfZ733lu.jpjvVEyg2bN57EmFcH.AngleExceedsPhi;
            bool angleError = (zone1.gg1XBmLYT & angleFlag) != 0;
            angleError = angleError && (zone2.gg1XBmLYT & angleFlag) != 0;
            angleError = angleError && (zone3.gg1XBmLYT & angleFlag) != 0;

            if (r != null)
            {
                double soilAngle = sAng;
                oEng.AddHeading(2, Istinat.Dil.Coefficients);
                oEng.Add("Ch = 0.2 (I + 1) Ao = 0.2 (" + I + " + 1) " + Ao + " = " + Genel.Bir.Round4(zone1.g9RruqrTM));
                oEng.Add("Cv = 2/3 Ch = 2/3 " + Genel.Bir.Round4(zone1.g9RruqrTM) + " = " + Genel.Bir.Round4(zone1.TYttY1K7c));
                r.Add(new Istinat.ResInfo("Ch = " + Genel.Bir.Round4(zone1.g9RruqrTM) + "    Cv = " + Genel.Bir.Round4(zone1.TYttY1K7c)));
                oEng.Add(Istinat.Dil.EquvQuakeLoadAngleDry
                    + Genel.Bir.Round4(zone1.g9RruqrTM)
                    + " / (1 ± "
                    + Genel.Bir.Round4(zone1.TYttY1K7c)
                    + ")) = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(zone1.e81OKPaIJ, UnitKind.Angle))
                    + UnitFmt.Kcwl08indU());
                oEng.Add(Istinat.Dil.EquvQuakeLoadAngleWet
                    + ": λw = arctan(γs/γb Ch/(1 ± Cv)) = arctan("
                    + Genel.Bir.Round4(UnitFmt.iGKaeKD8Pf(DenWet, UnitKind.Mass, 1, UnitKind.Length, -3))
                    + "/"
                    + Genel.Bir.Round4(UnitFmt.iGKaeKD8Pf(zone1.cv2d8cqYy, UnitKind.Mass, 1, UnitKind.Length, -3))
                    + " "
                    + Genel.Bir.Round4(zone1.g9RruqrTM)
                    + "/(1 ± "
                    + Genel.Bir.Round4(zone1.TYttY1K7c)
                    + ")) = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(zone1.hB53eiMYD, UnitKind.Angle))
                    + UnitFmt.Kcwl08indU());
                r.Add(new Istinat.ResInfo("λd = " + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(zone1.e81OKPaIJ, UnitKind.Angle)) + "    λw = " + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(zone1.hB53eiMYD, UnitKind.Angle))));
                oEng.Add(Istinat.Dil.Soilangle + " i = " + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(soilAngle, UnitKind.Angle)) + UnitFmt.Kcwl08indU());
                r.Add(new Istinat.ResInfo(oEng.LastText));
                if (angleError)
                {
                    oEng.Add(Istinat.Dil.Error + ": δd+i " + Istinat.Dil.@and + " δw+i " + Istinat.Dil.valuesmustbesmallerthen + " Φ(" + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(PhiDry, UnitKind.Angle)) + ") <b>...X</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }
            }

            if (angleError)
            {
                BbOoYXU6T.rAhrILLHif = false;
                return BbOoYXU6T.rAhrILLHif;
            }

            if (r != null)
            {
                var rows = new List<string[]>();
                AddCoefficientRow(rows, r, new string[] { Istinat.Dil.Value, Istinat.Dil.Zone + " I", Istinat.Dil.Zone + " II", Istinat.Dil.Zone + " III" });
                AddCoefficientRow(rows, r, new string[] { "Alpha (α)", zone1.v8PYXK96q(), zone2.v8PYXK96q(), zone3.v8PYXK96q() });
                AddCoefficientRow(rows, r, new string[] { "Kat", Math.Round(zone1.Rwtcjtq9N, 2).ToString(), Math.Round(zone2.Rwtcjtq9N, 2).ToString(), Math.Round(zone3.Rwtcjtq9N, 2).ToString() });
                AddCoefficientRow(rows, r, new string[] { "Kas", Math.Round(zone1.GfANB459e, 2).ToString(), Math.Round(zone2.GfANB459e, 2).ToString(), Math.Round(zone3.GfANB459e, 2).ToString() });
                AddCoefficientRow(rows, r, new string[] { "Kad", Math.Round(zone1.qW7qDEwhY, 2).ToString(), Math.Round(zone2.qW7qDEwhY, 2).ToString(), Math.Round(zone3.qW7qDEwhY, 2).ToString() });
                if (usepassive)
                {
                    AddCoefficientRow(rows, r, new string[] { "Kpt", Math.Round(zone1.o7HQlTrqj, 2).ToString(), Math.Round(zone2.o7HQlTrqj, 2).ToString(), Math.Round(zone3.o7HQlTrqj, 2).ToString() });
                    AddCoefficientRow(rows, r, new string[] { "Kps", Math.Round(zone1.fu8SFnp70, 2).ToString(), Math.Round(zone2.fu8SFnp70, 2).ToString(), Math.Round(zone3.fu8SFnp70, 2).ToString() });
                    AddCoefficientRow(rows, r, new string[] { "Kpd", Math.Round(zone1.JwHko91Tl, 2).ToString(), Math.Round(zone2.JwHko91Tl, 2).ToString(), Math.Round(zone3.JwHko91Tl, 2).ToString() });
                }

                oEng.Add(rows, 1);
            }

            var cohesionDepth = new double[3];
            if (cohesion > 0d)
            {
                double cohesionFactor = 2d * cohesion / soilWeight;
                cohesionDepth[0] = cohesionFactor / Math.Sqrt(zone1.GfANB459e);
                cohesionDepth[1] = cohesionFactor / Math.Sqrt(zone2.GfANB459e);
                cohesionDepth[2] = cohesionFactor / Math.Sqrt(zone3.GfANB459e);
                string depthText = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(cohesionDepth[0], UnitKind.Length)) + " / ";
                depthText = depthText + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(cohesionDepth[1], UnitKind.Length)) + " / ";
                depthText += Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(cohesionDepth[2], UnitKind.Length));
                hmr.hamrOfdln6(Istinat.Dil.Cohesiondepth + depthText + UnitFmt.s6mlOWh1iY());
            }

            var activeTop = new double[]
            {
                v[11].Y - cohesionDepth[0],
                v[11].Y - cohesionDepth[1],
                v[11].Y - cohesionDepth[2]
            };

            if (activeTop[2] > v[2].Y)
            {
                double height3 = activeTop[2] - v[2].Y;
                BbOoYXU6T.kV4rkpLZX8.tjstHfS7qv = new WallLoad(activeTop[2], v[2].Y, 0d, -zone3.GfANB459e * soilWeight * height3);
                if (activeTop[2] > v[3].Y)
                {
                    BbOoYXU6T.kV4rkpLZX8.tjstHfS7qv.XnKryjySIF(true, (activeTop[2] - v[3].Y) / height3);
                }
            }
            else if (activeTop[2] < v[2].Y && r != null)
            {
                hmr.vCcrtkoWlx(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Zone + " III> " + Istinat.Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            if (activeTop[1] > v[3].Y)
            {
                double height2 = activeTop[1] - v[3].Y;
                BbOoYXU6T.kV4rkpLZX8.IaYt1c0dhW = new WallLoad(activeTop[1], v[3].Y, 0d, -zone2.GfANB459e * soilWeight * height2);
                if (activeTop[1] > v[4].Y)
                {
                    BbOoYXU6T.kV4rkpLZX8.IaYt1c0dhW.XnKryjySIF(true, (activeTop[1] - v[4].Y) / height2);
                }
            }
            else if (activeTop[1] < v[3].Y && r != null)
            {
                hmr.vCcrtkoWlx(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Zone + " II> " + Istinat.Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            if (activeTop[0] > v[4].Y)
            {
                BbOoYXU6T.kV4rkpLZX8.a47tYRd3CU = new WallLoad(activeTop[0], v[4].Y, 0d, -zone1.GfANB459e * soilWeight * (activeTop[0] - v[4].Y));
            }
            else if (activeTop[0] < v[4].Y && r != null)
            {
                hmr.vCcrtkoWlx(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Zone + " I> " + Istinat.Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            if (usepassive)
            {
                double passiveCohesionDepth = 0d;
                if (cohesion > 0d)
                {
                    passiveCohesionDepth = 2d * cohesion / soilWeight / Math.Sqrt(passiveCoef.fu8SFnp70);
                }

                double passiveTop = v[10].Y + passiveCohesionDepth;
                double passiveHeight = passiveTop - v[9].Y;
                BbOoYXU6T.kV4rkpLZX8.JFKtwS885A = new WallLoad(passiveTop, v[9].Y, 0d, passiveCoef.fu8SFnp70 * soilWeight * passiveHeight);
                BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.XnKryjySIF(true, passiveCohesionDepth / passiveHeight);
            }

            BbOoYXU6T.kV4rkpLZX8.jf7tpPFGJ6 = new WallLoad(v[3].Y, v[2].Y, -zone3.GfANB459e * q);
            BbOoYXU6T.kV4rkpLZX8.mdgtdAFFkA = new WallLoad(v[4].Y, v[3].Y, -zone2.GfANB459e * q);
            BbOoYXU6T.kV4rkpLZX8.f19tr1PHYG = new WallLoad(v[11].Y, v[4].Y, -zone1.GfANB459e * q);

            double wallHeight = pts[11].Y - pts[2].Y;
            BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.aElru3CxTb = -0.75 * zone1.qW7qDEwhY * soilWeight * wallHeight;
            BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.Ph6rED96ht = pts[11].Y;
            BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.WRHrBSDYeN = pts[4].Y;
            BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.EqgrbEe2uC = -wallHeight;
            BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.TZ2rhX5u53 = WallLoad.jk42tilk60yAjPc9I2.Parabolic;

            double dynamicFactor = -3d * zone2.qW7qDEwhY * soilWeight;
            double zone2Mid = (v[4].Y + v[3].Y) * 0.5;
            var depths = new double[]
            {
                v[11].Y - v[3].Y,
                v[11].Y - zone2Mid,
                v[11].Y - v[4].Y
            };
            var dynamicLoads = new double[]
            {
                dynamicFactor * (1d - depths[0] / wallHeight) * depths[0],
                dynamicFactor * (1d - depths[1] / wallHeight) * depths[1],
                dynamicFactor * (1d - depths[2] / wallHeight) * depths[2]
            };
            BbOoYXU6T.kV4rkpLZX8.VUOtOFcrOc = new WallLoad(zone2Mid, v[3].Y, dynamicLoads[1], dynamicLoads[0]);
            BbOoYXU6T.kV4rkpLZX8.e1xt3yR2Nb = new WallLoad(v[4].Y, zone2Mid, dynamicLoads[2], dynamicLoads[1]);

            BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.aElru3CxTb = 0.75 * zone3.qW7qDEwhY * soilWeight * wallHeight;
            BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.Ph6rED96ht = v[2].Y;
            BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.WRHrBSDYeN = v[3].Y;
            BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.EqgrbEe2uC = wallHeight;
            BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.TZ2rhX5u53 = WallLoad.jk42tilk60yAjPc9I2.Parabolic;

            BbOoYXU6T.kV4rkpLZX8.lj1tcSv0dN = new WallLoad(v[11].Y, v[2].Y, -2d * zone3.qW7qDEwhY * q * Math.Cos(zone3.pF72mOGGk) / Math.Cos(zone3.pF72mOGGk - sAng), 0d);
            BbOoYXU6T.kV4rkpLZX8.lj1tcSv0dN.XnKryjySIF(true, (v[11].Y - v[3].Y) / wallHeight);
            BbOoYXU6T.kV4rkpLZX8.vdHtNt8pVF = new WallLoad(v[11].Y, v[2].Y, -2d * zone2.qW7qDEwhY * q * Math.Cos(zone2.pF72mOGGk) / Math.Cos(zone2.pF72mOGGk - sAng), 0d);
            BbOoYXU6T.kV4rkpLZX8.vdHtNt8pVF.XnKryjySIF(true, (v[11].Y - v[4].Y) / wallHeight);
            BbOoYXU6T.kV4rkpLZX8.vdHtNt8pVF.XnKryjySIF(false, (v[3].Y - v[2].Y) / (v[4].Y - v[2].Y));
            BbOoYXU6T.kV4rkpLZX8.n3StqFEA2O = new WallLoad(v[11].Y, v[2].Y, -2d * zone1.qW7qDEwhY * q * Math.Cos(zone1.pF72mOGGk) / Math.Cos(zone1.pF72mOGGk - sAng), 0d);
            BbOoYXU6T.kV4rkpLZX8.n3StqFEA2O.XnKryjySIF(false, (v[4].Y - v[2].Y) / wallHeight);

            if (usepassive)
            {
                double activeSum = BbOoYXU6T.kV4rkpLZX8.tjstHfS7qv.QOUrnytb9A();
                activeSum += BbOoYXU6T.kV4rkpLZX8.IaYt1c0dhW.QOUrnytb9A();
                activeSum += BbOoYXU6T.kV4rkpLZX8.a47tYRd3CU.QOUrnytb9A();
                double passiveSum = BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.QOUrnytb9A();
                double ratio = Math.Abs(activeSum / passiveSum);
                if (ratio < 1d)
                {
                    hmr.vCcrtkoWlx(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Thepassiveforcesfromdeadloadsaregreater + "(Pactive/Ppasive=" + ratio + " --> 1)"));
                    BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ny1rDVqAaZ(ratio);
                }
            }

            var loadRows = new List<string[]>();
            if (r != null)
            {
                UnitFmt.C2vlP6okO9 = "";
                var header = new string[]
                {
                    Istinat.Dil.ABBR,
                    Istinat.Dil.Explanation,
                    Istinat.Dil.ConcLoad + " (" + UnitFmt.qhll9Kp007() + ")",
                    Istinat.Dil.AppPoint + " (" + UnitFmt.s6mlOWh1iY() + ")",
                    "Moment (" + UnitFmt.Y0qlSO7MUI() + ")"
                };
                UnitFmt.C2vlP6okO9 = " ";
                loadRows.Add(header);
            }

            Genel.Vec2 baseMid = (v[2] + v[9]) * 0.5;
            Genel.Vec2 baseDir = v[2] - v[9];
            double baseLength = baseDir.Length;
            baseDir /= baseLength;
            Genel.Vec2 baseNormal = baseDir;
            baseNormal.RotatePIb2();
            double momentG = 0d;
            double momentQ = 0d;
            double momentE = 0d;
            var sumG = default(Genel.Vec2);
            var sumQ = default(Genel.Vec2);
            var sumE = default(Genel.Vec2);
            double force, arm;

            BbOoYXU6T.kV4rkpLZX8.a47tYRd3CU.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pas1 = new Genel.Vec2(arm, force);
            var pas1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.a47tYRd3CU.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PasI", Istinat.Dil.ActiveStaticLoad + "[G]", force, arm));
            }

            force *= -zone1.KRf079yIi;
            var pas1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.IaYt1c0dhW.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pas2 = new Genel.Vec2(arm, force);
            var pas2T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.IaYt1c0dhW.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PasII", Istinat.Dil.ActiveStaticLoad + "[G]", force, arm));
            }

            force *= -zone2.KRf079yIi;
            var pas2V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.tjstHfS7qv.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pas3 = new Genel.Vec2(arm, force);
            var pas3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.tjstHfS7qv.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PasIII", Istinat.Dil.ActiveStaticLoad + "[G]", force, arm));
            }

            force *= -zone3.KRf079yIi;
            var pas3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pps = new Genel.Vec2(arm, force);
            var ppsT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("Pps", Istinat.Dil.PasiveStaticLoad, force, arm));
            }

            BbOoYXU6T.kV4rkpLZX8.kvyt9bqHAC.LfHrLdKks2(baseMid.Y, out force, out arm);
            var extG = new Genel.Vec2(arm, force);
            var extGT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.kvyt9bqHAC.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("Ext", Istinat.Dil.ExternalHorizontalLoad + "[G]", force, arm));
            }

            BbOoYXU6T.kV4rkpLZX8.f19tr1PHYG.LfHrLdKks2(baseMid.Y, out force, out arm);
            var qas1 = new Genel.Vec2(arm, force);
            var qas1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.f19tr1PHYG.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("QasI", Istinat.Dil.ActiveStaticLoad + "[Q]", force, arm));
            }

            force *= -zone1.KRf079yIi;
            var qas1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.mdgtdAFFkA.LfHrLdKks2(baseMid.Y, out force, out arm);
            var qas2 = new Genel.Vec2(arm, force);
            var qas2T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.mdgtdAFFkA.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("QasII", Istinat.Dil.ActiveStaticLoad + "[Q]", force, arm));
            }

            force *= -zone2.KRf079yIi;
            var qas2V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.jf7tpPFGJ6.LfHrLdKks2(baseMid.Y, out force, out arm);
            var qas3 = new Genel.Vec2(arm, force);
            var qas3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.jf7tpPFGJ6.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("QasIII", Istinat.Dil.ActiveStaticLoad + "[Q]", force, arm));
            }

            force *= -zone3.KRf079yIi;
            var qas3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.yOltIGF3ML.LfHrLdKks2(baseMid.Y, out force, out arm);
            var extQ = new Genel.Vec2(arm, force);
            var extQT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.yOltIGF3ML.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("Ext", Istinat.Dil.ExternalHorizontalLoad + "[Q]", force, arm));
            }

            BbOoYXU6T.kV4rkpLZX8.nndOABCkKp.LfHrLdKks2(baseMid.Y, out force, out arm);
            var eWall = new Genel.Vec2(arm, force);
            var eWallT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.nndOABCkKp.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("EWall", Istinat.Dil.WallMassQuakeLoad, force, arm));
            }

            BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pad1 = new Genel.Vec2(arm, force);
            var pad1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PadI", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone1.KRf079yIi;
            var pad1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.e1xt3yR2Nb.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pad2a = new Genel.Vec2(arm, force);
            var pad2aT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.e1xt3yR2Nb.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PadIIa", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone2.KRf079yIi;
            var pad2aV = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.VUOtOFcrOc.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pad2b = new Genel.Vec2(arm, force);
            var pad2bT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.VUOtOFcrOc.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PadIIb", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone2.KRf079yIi;
            var pad2bV = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.LfHrLdKks2(baseMid.Y, out force, out arm);
            var pad3 = new Genel.Vec2(arm, force);
            var pad3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("PadIII", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone3.KRf079yIi;
            var pad3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.n3StqFEA2O.LfHrLdKks2(baseMid.Y, out force, out arm);
            var qad1 = new Genel.Vec2(arm, force);
            var qad1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.n3StqFEA2O.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("QadI", Istinat.Dil.ActiveDynamicLoad + "[Q]", force, arm));
            }

            force *= -zone1.KRf079yIi;
            var qad1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.vdHtNt8pVF.LfHrLdKks2(baseMid.Y, out force, out arm);
            var qad2 = new Genel.Vec2(arm, force);
            var qad2T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.vdHtNt8pVF.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("QadII", Istinat.Dil.ActiveDynamicLoad + "[Q]", force, arm));
            }

            force *= -zone2.KRf079yIi;
            var qad2V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.lj1tcSv0dN.LfHrLdKks2(baseMid.Y, out force, out arm);
            var qad3 = new Genel.Vec2(arm, force);
            var qad3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.lj1tcSv0dN.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("QadIII", Istinat.Dil.ActiveDynamicLoad + "[Q]", force, arm));
            }

            force *= -zone3.KRf079yIi;
            var qad3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            BbOoYXU6T.kV4rkpLZX8.mZWtSojGob.LfHrLdKks2(baseMid.Y, out force, out arm);
            var extE = new Genel.Vec2(arm, force);
            var extET = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (BbOoYXU6T.kV4rkpLZX8.mZWtSojGob.QkoreudKRC() && r != null)
            {
                loadRows.Add(LoadRow("Ext", Istinat.Dil.ExternalHorizontalLoad + "[E]", force, arm));
            }

            BbOoYXU6T.kV4rkpLZX8.CaUO7xSxld.LfHrLdKks2(baseMid.X, out force, out arm);
            var wallW = new Genel.Vec2(arm, force);
            sumG.Y += force;
            momentG += force * arm;

            BbOoYXU6T.kV4rkpLZX8.oAWt0vW4aQ.LfHrLdKks2(baseMid.X, out force, out arm);
            var soilW = new Genel.Vec2(arm, force);
            sumG.Y += force;
            momentG += force * arm;

            BbOoYXU6T.kV4rkpLZX8.BfhtgL4Rcb.LfHrLdKks2(baseMid.X, out force, out arm);
            var frontSoilW = new Genel.Vec2(arm, force);
            sumG.Y += force;
            momentG += force * arm;

            BbOoYXU6T.kV4rkpLZX8.ElAtVN63ob.LfHrLdKks2(baseMid.X, out force, out arm);
            var extVG = new Genel.Vec2(arm, force);
            var extVGT = new Genel.Vec2(baseDir.Y * force, baseNormal.Y * force);
            sumG.Y += force;
            momentG += force * arm;

            BbOoYXU6T.kV4rkpLZX8.SX4tQyRoDJ.LfHrLdKks2(baseMid.X, out force, out arm);
            var extVQ = new Genel.Vec2(arm, force);
            var extVQT = new Genel.Vec2(baseDir.Y * force, baseNormal.Y * force);
            sumQ.Y += force;
            momentQ += force * arm;

            BbOoYXU6T.kV4rkpLZX8.kuctkxthjs.LfHrLdKks2(baseMid.X, out force, out arm);
            var extVE = new Genel.Vec2(arm, force);
            var extVET = new Genel.Vec2(baseDir.Y * force, baseNormal.Y * force);
            sumE.Y += force;
            momentE += force * arm;

            if (r != null)
            {
                oEng.Add(" ");
                oEng.Add(Istinat.Dil.StaticLoads);
                oEng.Add("  ");
                oEng.Add(Istinat.Dil.Heightofdrywetsoilsectiononactiverightside
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.wKGtRIJgWI.WRHrBSDYeN, UnitKind.Length))
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(0d, UnitKind.Length))
                    + UnitFmt.s6mlOWh1iY());
                r.Add(new Istinat.ResInfo(oEng.LastText));
                oEng.Add(Istinat.Dil.Heightofdrywetsoilsectiononpassiveleftside
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.JFKtwS885A.WRHrBSDYeN, UnitKind.Length))
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(0d, UnitKind.Length))
                    + UnitFmt.s6mlOWh1iY());
                r.Add(new Istinat.ResInfo(oEng.LastText));
                var loadTable = new string[loadRows.Count, 5];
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

            var resG = new Genel.Vec2(sumG % baseDir, sumG % baseNormal);
            var resQ = new Genel.Vec2(sumQ % baseDir, sumQ % baseNormal);
            var resE = new Genel.Vec2(sumE % baseDir, sumE % baseNormal);
            double area = 1d * baseLength;
            double sectionModulus = 1d * baseLength * baseLength / 6d;

            if (r != null)
            {
                oEng.Add(Istinat.Dil.NMatpointOunder
                    + " (1G+1Q) = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resG.Y + resQ.Y, UnitKind.Force))
                    + UnitFmt.qhll9Kp007()
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(momentG + momentQ, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.Y0qlSO7MUI());
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            BbOoYXU6T.FCnrSR7pNJ.h253JPiq0h = Fzd;
            BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P = Fzd * SolvingOpt.SeisSoilAlwStrMultp;
            dir = v[9] - v[2];
            double baseWidth = dir.Length;
            BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr = Istinat.WallGen.ZemGerBul(resG.Y + resQ.Y, momentG + momentQ, area, sectionModulus, baseWidth, opt.negatifzemingerilmesiduzelt, default(Istinat.WallOptions.YukKomb));
            double sigMax = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigMax();
            double sigMin = BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigMin();
            if (r != null)
            {
                if (sigMax <= Fzd && sigMin >= 0d)
                {
                    oEng.Add(StressCheckText(sigMax, sigMin, Fzd, Istinat.Dil.aresatisfied, "<b>...√</b>"));
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
                else
                {
                    oEng.Add("<b>" + Istinat.Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING);
                    oEng.Add(StressCheckText(sigMax, sigMin, Fzd, Istinat.Dil.areNOTsatisfied, "<b>...X</b>"));
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }
            }

            if (r != null)
            {
                oEng.Add(Istinat.Dil.NMatpointOunder
                    + " (1G+1Q+1E) = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resG.Y + resQ.Y + resE.Y, UnitKind.Force))
                    + UnitFmt.qhll9Kp007()
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(momentG + momentQ + momentE, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.Y0qlSO7MUI());
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L = Istinat.WallGen.ZemGerBul(resG.Y + resQ.Y + resE.Y, momentG + momentQ + momentE, area, sectionModulus, baseWidth, opt.negatifzemingerilmesiduzelt, default(Istinat.WallOptions.YukKomb));
            sigMax = BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L.SigMax();
            sigMin = BbOoYXU6T.FCnrSR7pNJ.xRG3DmBw0L.SigMin();
            if (r != null)
            {
                if (sigMax <= BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P && sigMin >= 0d)
                {
                    oEng.Add(StressCheckText(sigMax, sigMin, BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P, Istinat.Dil.aresatisfied, "<b>...√</b>"));
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
                else
                {
                    oEng.Add("<b>" + Istinat.Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERQUAKELOADING);
                    oEng.Add(StressCheckText(sigMax, sigMin, BbOoYXU6T.FCnrSR7pNJ.tPp3GZJ79P, Istinat.Dil.areNOTsatisfied, "<b>...X</b>"));
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }
            }

            ZemGerYukTas(resG.Y, resQ.Y, resE.Y, momentG, momentQ, momentE, area, sectionModulus, baseWidth);

            double normal = resG.Y + resQ.Y;
            double driving = -(pas1T.X + pas2T.X + pas3T.X + qas1T.X + qas2T.X + qas3T.X);
            double resisting = ppsT.X - Mu * normal;
            if (extGT.X > 0d)
            {
                resisting += extGT.X;
            }
            else
            {
                driving -= extGT.X;
            }

            if (extQT.X > 0d)
            {
                resisting += extQT.X;
            }
            else
            {
                driving -= extQT.X;
            }

            if (extVGT.X > 0d)
            {
                resisting += extVGT.X;
            }
            else
            {
                driving -= extVGT.X;
            }

            if (extVQT.X > 0d)
            {
                resisting += extVQT.X;
            }
            else
            {
                driving -= extVQT.X;
            }

            if (r != null)
            {
                oEng.AddHeading(3, Istinat.Dil.Slippingchecks);
                oEng.Add("N = " + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(normal, UnitKind.Force)) + UnitFmt.qhll9Kp007());
                oEng.Add(Istinat.Dil.Totalloadagainsslipping
                    + " = Fkk = μ N = "
                    + Mu
                    + " "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(normal, UnitKind.Force))
                    + UnitFmt.qhll9Kp007()
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resisting, UnitKind.Force))
                    + UnitFmt.qhll9Kp007());
                oEng.Add(Istinat.Dil.Totalforcecausingslipping + " = Fk = " + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(driving, UnitKind.Force)) + UnitFmt.qhll9Kp007());
                r.Add(new Istinat.ResInfo(Istinat.Dil.Totalloadagainsslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resisting, UnitKind.Force))
                    + " , "
                    + Istinat.Dil.Totalforcecausingslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(driving, UnitKind.Force))
                    + " "
                    + Istinat.Dil.underdeadloads));
            }

            if (driving <= 0d)
            {
                BbOoYXU6T.FCnrSR7pNJ.udS3wKvACW = 0d;
                BbOoYXU6T.FCnrSR7pNJ.S1E3yOH4As = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                double slideFactor = resisting / driving;
                BbOoYXU6T.FCnrSR7pNJ.udS3wKvACW = slideFactor;
                BbOoYXU6T.FCnrSR7pNJ.S1E3yOH4As = opt.KayGuvFakOluYuk;
                if (r != null)
                {
                    if (slideFactor >= opt.KayGuvFakOluYuk)
                    {
                        oEng.Add(Istinat.Dil.Shearfactor2 + "(βk)" + Genel.Bir.Round4(slideFactor) + " " + Istinat.Dil.isgreaterthensafetyfactor2 + " " + opt.KayGuvFakOluYuk + " " + Istinat.Dil.underdeadloads2 + "<b>...√</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                    }
                    else
                    {
                        oEng.Add("<b>" + Istinat.Dil.SLIPPINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING);
                        oEng.Add(Istinat.Dil.Shearfactor2 + "(βk) " + Genel.Bir.Round4(slideFactor) + " " + Istinat.Dil.islessthensafetyfactor3 + " " + opt.KayGuvFakOluYuk + " " + Istinat.Dil.underdeadloads3 + "<b>...X</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                    }
                }
            }

            normal += resE.Y;
            driving -= eWallT.X + pad1T.X + pad2aT.X + pad2bT.X + pad3T.X + qad1T.X + qad2T.X + qad3T.X;
            resisting = ppsT.X - Mu * normal;
            if (extET.X > 0d)
            {
                resisting += extET.X;
            }
            else
            {
                driving -= extET.X;
            }

            if (extVET.X > 0d)
            {
                resisting += extVET.X;
            }
            else
            {
                driving -= extVET.X;
            }

            if (r != null)
            {
                oEng.Add(Istinat.Dil.Totalloadagainsslipping
                    + " = Fkk = μ N = "
                    + Mu
                    + " "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(normal, UnitKind.Force))
                    + UnitFmt.qhll9Kp007()
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resisting, UnitKind.Force))
                    + UnitFmt.qhll9Kp007());
                oEng.Add(Istinat.Dil.Totalforcecausingslipping + "= Fk = " + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(driving, UnitKind.Force)) + UnitFmt.qhll9Kp007());
                r.Add(new Istinat.ResInfo(Istinat.Dil.Totalloadagainsslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resisting, UnitKind.Force))
                    + " , "
                    + Istinat.Dil.Totalforcecausingslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(driving, UnitKind.Force))
                    + " "
                    + Istinat.Dil.underdeadandseismicloads));
            }

            if (driving <= 0d)
            {
                BbOoYXU6T.FCnrSR7pNJ.wtO3CJOGDs = 0d;
                BbOoYXU6T.FCnrSR7pNJ.EpP32e44cX = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadandseismicloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                double slideFactorSeismic = Math.Abs(resisting / driving);
                BbOoYXU6T.FCnrSR7pNJ.wtO3CJOGDs = slideFactorSeismic;
                BbOoYXU6T.FCnrSR7pNJ.EpP32e44cX = opt.KayGuvFakDep;
                if (r != null)
                {
                    if (slideFactorSeismic >= opt.KayGuvFakDep)
                    {
                        oEng.Add(Istinat.Dil.Shearfactor3 + "(βk)" + Genel.Bir.Round4(slideFactorSeismic) + " " + Istinat.Dil.isgreaterthensafetyfactor2 + " " + opt.KayGuvFakDep + " " + Istinat.Dil.underdeadandseismicloads2 + "<b>...√</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                    }
                    else
                    {
                        oEng.Add("<b>" + Istinat.Dil.SLIPPINGSAFETYFACTOREXCEEDEDUNDERQUAKELOADING);
                        oEng.Add(Istinat.Dil.Shearfactor3 + "(βk)" + Genel.Bir.Round4(slideFactorSeismic) + " " + Istinat.Dil.islessthensafetyfactor3 + " " + opt.KayGuvFakDep + " " + Istinat.Dil.underdeadandseismicloads3 + "<b>...X</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                    }
                }
            }

            Genel.Vec2 toe = v[9] - baseMid;
            double overturning = pas1.Y * (pas1.X - toe.Y) + pas2.Y * (pas2.X - toe.Y) + pas3.Y * (pas3.X - toe.Y) + qas1.Y * (qas1.X - toe.Y) + qas2.Y * (qas2.X - toe.Y) + qas3.Y * (qas3.X - toe.Y);
            double stabilizing = -(pps.Y * (pps.X - toe.Y)
                + wallW.Y * (wallW.X - toe.X)
                + soilW.Y * (soilW.X - toe.X)
                + frontSoilW.Y * (frontSoilW.X - toe.X)
                + pas1V.Y * (pas1V.X - toe.X)
                + pas2V.Y * (pas2V.X - toe.X)
                + pas3V.Y * (pas3V.X - toe.X)
                + qas1V.Y * (qas1V.X - toe.X)
                + qas2V.Y * (qas2V.X - toe.X)
                + qas3V.Y * (qas3V.X - toe.X));
            double moment = extG.Y * (extG.X - toe.Y);
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }

            moment = extQ.Y * (extQ.X - toe.Y);
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }

            moment = extVG.Y * (extVG.X - toe.X);
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }

            moment = extVQ.Y * (extVQ.X - toe.X);
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }

            if (r != null)
            {
                oEng.Add(Istinat.Dil.ThetotalmomentGQagainstoverturningis
                    + " "
                    + Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(stabilizing, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.qhll9Kp007()
                    + " "
                    + Istinat.Dil.causingoverturningis
                    + " "
                    + Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(overturning, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.qhll9Kp007()
                    + Istinat.Dil.underdeadloads);
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            if (overturning <= 0d)
            {
                BbOoYXU6T.FCnrSR7pNJ.sDC30eT5BE = 0d;
                BbOoYXU6T.FCnrSR7pNJ.LUi3XHv58g = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                double overturnFactor = Math.Abs(stabilizing / overturning);
                BbOoYXU6T.FCnrSR7pNJ.sDC30eT5BE = overturnFactor;
                BbOoYXU6T.FCnrSR7pNJ.LUi3XHv58g = opt.DevGuvFakOluYuk;
                if (r != null)
                {
                    if (overturnFactor >= opt.DevGuvFakOluYuk)
                    {
                        oEng.Add(Istinat.Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(overturnFactor) + " " + Istinat.Dil.isgreaterthensafetyfactor + "(β)" + opt.DevGuvFakOluYuk + " " + Istinat.Dil.underdeadloads4 + "<b>...√</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                    }
                    else
                    {
                        oEng.Add("<b>" + Istinat.Dil.OVERTURNINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING);
                        oEng.Add(Istinat.Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(overturnFactor) + " " + Istinat.Dil.islessthensafetyfactor + "(β)" + opt.DevGuvFakOluYuk + " " + Istinat.Dil.underdeadloads5 + "<b>...X</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                    }
                }
            }

            overturning += eWall.Y * (eWall.X - toe.Y) + pad1.Y * (pad1.X - toe.Y) + pad2a.Y * (pad2a.X - toe.Y) + pad2b.Y * (pad2b.X - toe.Y) + pad3.Y * (pad3.X - toe.Y) + qad1.Y * (qad1.X - toe.Y) + qad2.Y * (qad2.X - toe.Y) + qad3.Y * (qad3.X - toe.Y);
            stabilizing -= pad1V.Y * (pad1V.X - toe.X) + pad2aV.Y * (pad2aV.X - toe.X) + pad2bV.Y * (pad2bV.X - toe.X) + pad3V.Y * (pad3V.X - toe.X) + qad1V.Y * (qad1V.X - toe.X) + qad2V.Y * (qad2V.X - toe.X) + qad3V.Y * (qad3V.X - toe.X);
            moment = extE.Y * (extE.X - toe.Y);
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }

            moment = extVE.Y * (extVE.X - toe.X);
            if (moment > 0d)
            {
                overturning += moment;
            }
            else
            {
                stabilizing -= moment;
            }

            if (r != null)
            {
                oEng.Add(Istinat.Dil.ThetotalmomentGQEagainstoverturningis
                    + " "
                    + Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(stabilizing, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.qhll9Kp007()
                    + " "
                    + Istinat.Dil.causingoverturningis
                    + " "
                    + Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(overturning, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.qhll9Kp007()
                    + " "
                    + Istinat.Dil.underdeadandseismicloads);
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            if (overturning <= 0d)
            {
                BbOoYXU6T.FCnrSR7pNJ.BJK3UG3HlG = 0d;
                BbOoYXU6T.FCnrSR7pNJ.MHq3gVcYLu = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadandseismicloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                double overturnFactorSeismic = Math.Abs(stabilizing / overturning);
                BbOoYXU6T.FCnrSR7pNJ.BJK3UG3HlG = overturnFactorSeismic;
                BbOoYXU6T.FCnrSR7pNJ.MHq3gVcYLu = opt.DevGuvFakDep;
                if (r != null)
                {
                    if (overturnFactorSeismic >= opt.DevGuvFakDep)
                    {
                        oEng.Add(Istinat.Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(overturnFactorSeismic) + " " + Istinat.Dil.isgreaterthensafetyfactor + "(β) " + opt.DevGuvFakDep + " " + Istinat.Dil.underdeadseismicloads6 + "<b>...√</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                    }
                    else
                    {
                        oEng.Add("<b>" + Istinat.Dil.OVERTURNINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                        oEng.Add(Istinat.Dil.Overturningfactor + "(βd) " + Genel.Bir.Round4(overturnFactorSeismic) + " " + Istinat.Dil.islessthensafetyfactor + "(β) " + opt.DevGuvFakDep + " " + Istinat.Dil.underdeadseismicloads5 + "<b>...X</b>");
                        r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                    }
                }
            }

            float searchHeight = pts[6].Y - pts[2].Y;
            float step = searchHeight / 2f;
            var grid = new PointF[9];
            grid[4] = pts[6];
            BbOoYXU6T.kV4rkpLZX8.iOeOTKSKgQ.Clear();
            var firstAngles = new List<double>();
            var sliceWeights = new List<double>();
            var secondAngles = new List<double>();
            var wetSlices = new List<bool>();
            double candidate = 0d;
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
                        candidate = CallToptanGocme(pts, grid[k], ref radius, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSol2, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSag2, ref firstAngles, ref secondAngles, ref sliceWeights, ref wetSlices);
                        if (candidate < best && candidate != 0d)
                        {
                            best = candidate;
                            bestIndex = k;
                        }
                    }

                    BbOoYXU6T.kV4rkpLZX8.iOeOTKSKgQ.Add(grid[k]);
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
            } while (step > searchHeight / 40f);

            BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5 = CallToptanGocme(pts, grid[4], ref BbOoYXU6T.kV4rkpLZX8.vfqrfPP50v, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSol2, BbOoYXU6T.FCnrSR7pNJ.Ni83LQ7hKr.SigSag2, ref BbOoYXU6T.kV4rkpLZX8.P3IO1CLprd, ref BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37, ref BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr, ref BbOoYXU6T.kV4rkpLZX8.qk8OOPibxi);
            BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO = grid[4];
            BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw = opt.ToptanGocmeGuvFak;

            if (r != null)
            {
                oEng.AddHeading(3, Istinat.Dil.TotallyCollapsingCalculation);
                double circleRadius = BbOoYXU6T.kV4rkpLZX8.vfqrfPP50v;
                double centerX = BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO.X;
                double centerY = BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO.Y;
                oEng.Add(Istinat.Dil.TheresultsareforpointC
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(centerX, UnitKind.Length))
                    + ";"
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(centerY, UnitKind.Length))
                    + ") with R = "
                    + Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(circleRadius, UnitKind.Length))
                    + UnitFmt.s6mlOWh1iY());
                r.Add(new Istinat.ResInfo(oEng.LastText));
                if (BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5 > BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw)
                {
                    oEng.Add(Istinat.Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5) + " " + Istinat.Dil.isgreaterthensafetyfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw) + " " + Istinat.Dil.underdeadloads4 + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
                else
                {
                    oEng.Add(Istinat.Dil.TOTALLYCOLLAPSINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                    oEng.Add(Istinat.Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5) + " " + Istinat.Dil.islessthensafetyfactor + " " + Genel.Bir.Round4(BbOoYXU6T.FCnrSR7pNJ.nW23nokvEw) + " " + Istinat.Dil.underdeadloads5 + "<b>...X</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }

                oEng.AddPicture("DuvTopGoc");
                int sliceCount = BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr.Count;
                var sliceTable = new string[sliceCount + 2, 7];
                double tanDry = Math.Tan(PhiDry);
                double tanWet = Math.Tan(PhiWet);
                double resistingSum = 0d;
                double drivingSum = 0d;
                sliceTable[0, 0] = Istinat.Dil.Dilim;
                sliceTable[0, 1] = Istinat.Dil.Angle + " 1";
                sliceTable[0, 2] = Istinat.Dil.Angle + " 2";
                sliceTable[0, 3] = "Wt";
                sliceTable[0, 4] = "Tan(PHI)";
                sliceTable[0, 5] = "Wt Sin(A2)";
                sliceTable[0, 6] = "WtC(A2)T(P)";
                for (int k = 0; k < sliceCount; k++)
                {
                    int row = k + 1;
                    sliceTable[row, 0] = row.ToString();
                    sliceTable[row, 1] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.P3IO1CLprd[k], UnitKind.Angle));
                    if (BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[k] > Math.PI)
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[k] - 2 * Math.PI, UnitKind.Angle));
                    }
                    else
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[k], UnitKind.Angle));
                    }

                    sliceTable[row, 3] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr[k], UnitKind.Force));
                    double resistingPart = BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr[k] * Math.Cos(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[k]);
                    double drivingPart = BbOoYXU6T.kV4rkpLZX8.SJROYLpJlr[k] * Math.Sin(BbOoYXU6T.kV4rkpLZX8.qJtOpiNV37[k]);
                    if (BbOoYXU6T.kV4rkpLZX8.qk8OOPibxi[k])
                    {
                        sliceTable[row, 4] = Genel.Bir.Round4(tanWet);
                        resistingPart *= tanWet;
                    }
                    else
                    {
                        sliceTable[row, 4] = Genel.Bir.Round4(tanDry);
                        resistingPart *= tanDry;
                    }

                    resistingSum += resistingPart;
                    drivingSum += drivingPart;
                    sliceTable[row, 5] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(drivingPart, UnitKind.Force));
                    sliceTable[row, 6] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resistingPart, UnitKind.Force));
                }

                sliceTable[sliceCount + 1, 4] = "Total";
                sliceTable[sliceCount + 1, 5] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(drivingSum, UnitKind.Force));
                sliceTable[sliceCount + 1, 6] = Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(resistingSum, UnitKind.Force));
                oEng.Add(sliceTable, nDocument.DocObject.Table.Flags.TableLastLine, 1);
            }

            return true;
        }

        private static void AddCoefficientRow(List<string[]> rows, Genel.Arayuz.List2<Istinat.ResInfo> r, string[] row)
        {
            rows.Add(row);
            r.Add(new Istinat.ResInfo(row[0] + " = " + row[1] + " / " + row[2] + " / " + row[3]));
        }

        private static string[] LoadRow(string abbreviation, string explanation, double force, double arm)
        {
            return new string[]
            {
                abbreviation,
                explanation,
                Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(force, UnitKind.Force)),
                Genel.Bir.Round4(UnitFmt.tCbaPEkaGL(arm, UnitKind.Length)),
                Genel.Bir.Round4(UnitFmt.R5iaDSPgdL(force * arm, UnitKind.Force, UnitKind.Length))
            };
        }

        private static string StressCheckText(double sigMax, double sigMin, double allowable, string verdict, string mark)
        {
            return Istinat.Dil.StresscheckMaxandMinstressesare
                + " :"
                + Genel.Bir.Round4(UnitFmt.KVMansEiLx(sigMax, UnitKind.Force, UnitKind.Length, 2))
                + " / "
                + Genel.Bir.Round4(UnitFmt.KVMansEiLx(sigMin, UnitKind.Force, UnitKind.Length, 2))
                + ", "
                + Istinat.Dil.Allowablevalues
                + " : "
                + Genel.Bir.Round4(UnitFmt.KVMansEiLx(allowable, UnitKind.Force, UnitKind.Length, 2))
                + " / 0 "
                + verdict
                + mark;
        }
    }
}

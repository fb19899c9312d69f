/*
 * Runs a per-metre stability analysis of a gravity retaining wall section. It first builds
 * distributed loads from the outline points: wall self-weight, wall seismic inertia, soil weights,
 * static and dynamic earth pressures, surcharge, passive resistance and external loads. Each load
 * is reduced to a resultant force and lever arm about the midpoint of the base line. These
 * resultants are summed into dead (G), live (Q) and seismic (E) groups, which drive the base soil
 * stress, sliding and overturning checks for the G+Q and G+Q+E cases. A pattern search then looks
 * for the centre of the critical slip circle for global collapse. When a result list is supplied,
 * text lines and tables are written to it and to the report document as each step completes; small
 * static helpers format the table rows and the stress-check sentence.
 */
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
using UnitFmt = global::Istinat.Optim.Services.Units;
using UnitKind = global::Istinat.Optim.Services.Units.DimensionEnum;
using WallLoad = Istinat.WallResults.WallLoad;
namespace Istinat
{
    internal partial class WallGravity : Istinat.WallGen
    {
        /// <summary>
        /// Fills a fresh Sonuclar with loads, resultants and adequacy figures. It returns false
        /// early when the base analysis fails, when passive forces are not in use, when
        /// wallSelfQuakeLoad is not 1 to 4, or when any zone reports an invalid angle state.
        /// Otherwise it returns true, even when a stress, sliding, overturning or global check
        /// fails; those outcomes are recorded only in Sonuclar.adequacy and in the report. Passing
        /// r as null skips the report-only branches, and all numeric results are still computed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnalizYap(Genel.Arayuz.List2<Istinat.ResInfo> r)
        {
            // opt caches SolvingOpt for the whole run; the seismic allowable stress further down
            // reads SolvingOpt directly instead.
            var opt = SolvingOpt;
            // A new results object is created on every call, so no load from an earlier run
            // survives. solved starts as true and is set to false on each early exit before
            // returning.
            Sonuclar = null;
            Sonuclar = new Istinat.WallResults(this);
            Sonuclar.solved = true;
            // Both report sections are replaced on each run; oEng is just a shorter name for the
            // calculation-input section that the rest of the method writes into.
            Rapor.CalculationInput = new nDocument.DocBase();
            Rapor.AnalysisMethod = new nDocument.DocBase();
            var oEng = Rapor.CalculationInput;
            // The writer wraps r, and the document is attached to it only when r is non-null.
            var hmr = new Istinat.ResInfo.RaporYazici(r);
            if (!(r == null))
            {
                hmr.Belge = oEng;
            }

            // The shared checks of the base class run first; if they fail, nothing below is
            // computed.
            if ((!base.Analiz(r)))
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }

            // The analysis below always builds a passive load, so it refuses to run without
            // passive forces and reports why when a list is available.
            if ((!usepassive))
            {
                Sonuclar.solved = false;
                if ((!(r == null)))
                {
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, Istinat.Dil.Passiveforcesmustbeused + "<b>...X</b>"));
                }

                return Sonuclar.solved;
            }

            // pts keeps the outline as PointF for load bounds, and v holds the same points as
            // vectors for geometric arithmetic; indices 1 to 12 are used below.
            var pts = GeomPnts;
            var v = Genel.Vec2.FromPointFArr(pts);
            var cut = default(Genel.Vec2);
            if ((!(r == null)))
            {
                r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Bilgi, Istinat.Dil.Allcalculationsarefor1metersofsection));
            }

            // Surcharge q spans the x range of points 5 and 11 as a uniform load; it is negated
            // because downward loads carry a negative sign throughout this method.
            Sonuclar.data.PSurc = new Istinat.WallResults.WallLoad(pts[5].X, pts[11].X, -q, -q);
            var zone2 = ZeminKatsayiBul(0d);

            Genel.Vec2 dir = v[5] - v[4];
            double angle = dir.AciBul() - Math.PI / 2;
            var zone1 = ZeminKatsayiBul(angle);
            Istinat.WallGen.ZeminKatsayilari zone3;
            // With GetSirtVar true, zone III shares zone II's coefficients; otherwise they come
            // from the face from point 2 to point 3, shifted the same way as zone I.
            if (GetSirtVar())
            {
                zone3 = zone2;
            }
            else
            {
                dir = v[3] - v[2];
                angle = dir.AciBul() - Math.PI / 2;
                zone3 = ZeminKatsayiBul(angle);
            }

            // The passive face runs from point 7 to point 6, so its angle is taken as π/2 minus
            // the direction angle, the reverse of the active faces.
            dir = v[6] - v[7];
            angle = Math.PI / 2 - dir.AciBul();
            var passiveCoef = ZeminKatsayiBul(angle);

            // Unit weight equals density times gravity; every self-weight strip below is a height
            // times this value.
            double concreteWeight = betonYog * Genel.Bir.g981;
            // Each strip's intensity is the vertical distance from a point up to the line through
            // points 9 and 2, found by intersecting that line with a vertical through the point,
            // times the unit weight. Every strip starts at the previous strip's end value (V2), so
            // the combined profile has no jumps. Without this branch a single strip runs from x of
            // point 1 to x of point 6, starting at zero.
            if (DVar())
            {
                Genel.MyM.KesisimLL(v[9], v[2], v[8], v[8] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P1D = new WallLoad(v[9].X, v[8].X, 0d, (cut.Y - v[8].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[9], v[2], v[7], v[7] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P2D = new WallLoad(v[8].X, v[7].X, Sonuclar.data.P1D.V2, (cut.Y - v[7].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[9], v[2], v[6], v[6] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P3D = new WallLoad(v[7].X, v[6].X, Sonuclar.data.P2D.V2, (cut.Y - v[6].Y) * concreteWeight);
            }
            else
            {
                Genel.MyM.KesisimLL(v[9], v[2], v[6], v[6] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P3D = new WallLoad(v[1].X, v[6].X, 0d, (cut.Y - v[6].Y) * concreteWeight);
            }

            // The relative x of points 2 and 5 decides the order of the remaining three strips.
            // Either way P6D carries the constant height between points 3 and 4.
            if (v[2].X < v[5].X)
            {
                Sonuclar.data.P4D = new WallLoad(v[6].X, v[2].X, Sonuclar.data.P3D.V2, (v[2].Y - v[5].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[2], v[3], v[5], v[5] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P5D = new WallLoad(v[2].X, v[5].X, Sonuclar.data.P4D.V2, (cut.Y - v[5].Y) * concreteWeight);
                Sonuclar.data.P6D = new WallLoad(v[5].X, v[4].X, Sonuclar.data.P5D.V2, (v[3].Y - v[4].Y) * concreteWeight);
            }
            else
            {
                Genel.MyM.KesisimLL(v[9], v[2], v[5], v[5] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P4D = new WallLoad(v[6].X, v[5].X, Sonuclar.data.P3D.V2, (cut.Y - v[5].Y) * concreteWeight);
                Genel.MyM.KesisimLL(v[4], v[5], v[2], v[2] + Genel.Vec2.VecY, ref cut, true);
                Sonuclar.data.P5D = new WallLoad(v[5].X, v[2].X, Sonuclar.data.P4D.V2, (v[2].Y - cut.Y) * concreteWeight);
                Sonuclar.data.P6D = new WallLoad(v[2].X, v[3].X, Sonuclar.data.P5D.V2, (v[3].Y - v[4].Y) * concreteWeight);
            }

            // quakeLoad is the horizontal inertia per unit volume of concrete. For example, with a
            // unit weight of 24, Ao of 0.4 and RSunekKats of 2, case 1 gives 9.6 and case 2 gives
            // 4.8. Case 3 multiplies Ao by eCodeS before dividing by RSunekKats, and case 4 uses
            // zone II's horizontal coefficient.
            double quakeLoad;
            switch (wallSelfQuakeLoad)
            {
                case 1:
                    quakeLoad = concreteWeight * Ao;
                    hmr.SatirEkle(Istinat.Dil.SeismicAcceleration + "Ao");
                    break;
                case 2:
                    quakeLoad = concreteWeight * Ao / opt.RSunekKats;
                    hmr.SatirEkle(Istinat.Dil.SeismicAcceleration + "Ao/R");
                    break;
                case 3:
                    double kh = Ao * eCodeS / opt.RSunekKats;
                    quakeLoad = concreteWeight * kh;
                    hmr.SatirEkle(Istinat.Dil.SeismicAcceleration + "Eurocode kh");
                    break;
                case 4:
                    quakeLoad = concreteWeight * zone2.YatayIvme / opt.RSunekKats;
                    hmr.SatirEkle(Istinat.Dil.SeismicAcceleration + "Ch/R");
                    break;
                // Any other option value ends the analysis unsolved, and no line is written for
                // it.
                default:
                    Sonuclar.solved = false;
                    return Sonuclar.solved;
            }

            Genel.MyM.KesisimLL(v[6], v[7], v[4], v[4] + Genel.Vec2.VecX, ref cut, true);
            Sonuclar.data.P1Y = new WallLoad(pts[5].Y, pts[4].Y, (pts[6].X - pts[5].X) * quakeLoad, (cut.X - v[4].X) * quakeLoad);
            Genel.MyM.KesisimLL(v[6], v[7], v[3], v[3] + Genel.Vec2.VecX, ref cut, true);
            Sonuclar.data.P2Y = new WallLoad(pts[4].Y, pts[3].Y, Sonuclar.data.P1Y.V2, (cut.X - v[3].X) * quakeLoad);
            Genel.MyM.KesisimLL(v[2], v[3], v[7], v[7] + Genel.Vec2.VecX, ref cut, true);
            Sonuclar.data.P3Y = new WallLoad(pts[3].Y, pts[7].Y, Sonuclar.data.P2Y.V2, (v[7].X - cut.X) * quakeLoad);
            Genel.MyM.KesisimLL(v[2], v[3], v[8], v[8] + Genel.Vec2.VecX, ref cut, true);
            Sonuclar.data.P4Y = new WallLoad(pts[7].Y, pts[8].Y, Sonuclar.data.P3Y.V2, (v[8].X - cut.X) * quakeLoad);
            Genel.MyM.KesisimLL(v[2], v[3], v[9], v[9] + Genel.Vec2.VecX, ref cut, true);
            Sonuclar.data.P5Y = new WallLoad(pts[8].Y, pts[9].Y, Sonuclar.data.P4Y.V2, (v[9].X - cut.X) * quakeLoad);
            Sonuclar.data.P6Y = new WallLoad(pts[9].Y, pts[2].Y, Sonuclar.data.P5Y.V2, 0d);

            // The six strips of each direction are merged into one load. The report below prints
            // the merged vertical load's V1 as the wall weight and its X1 as the centre of
            // gravity.
            Sonuclar.data.PHepsiD = WallLoad.Combine(new WallLoad[]
            {
                Sonuclar.data.P1D,
                Sonuclar.data.P2D,
                Sonuclar.data.P3D,
                Sonuclar.data.P4D,
                Sonuclar.data.P5D,
                Sonuclar.data.P6D
            });
            Sonuclar.data.PHepsiY = WallLoad.Combine(new WallLoad[]
            {
                Sonuclar.data.P1Y,
                Sonuclar.data.P2Y,
                Sonuclar.data.P3Y,
                Sonuclar.data.P4Y,
                Sonuclar.data.P5Y,
                Sonuclar.data.P6Y
            });

            // The same weight is sent twice: once to the result list with the centre of gravity on
            // one line, and once to the document as two separate lines.
            hmr.ListeyeEkle(new Istinat.ResInfo(Istinat.Dil.Wallweight
                + Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.PHepsiD.V1, UnitKind.Force, 1))
                + UnitFmt.Forcein + " " + Istinat.Dil.WallCOG
                + Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.PHepsiD.X1, UnitKind.Length))
                + UnitFmt.ElementInTxt));
            hmr.BelgeyeEkle(Istinat.Dil.Wallweight + Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.PHepsiD.V1, UnitKind.Force, 1)) + UnitFmt.Forcein);
            hmr.BelgeyeEkle(Istinat.Dil.WallCenterofGravity + Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.PHepsiD.X1, UnitKind.Length)) + UnitFmt.ElementInTxt);

            // External loads act at the midpoint of points 5 and 6. Index 0 of each array feeds
            // the G load, 1 the Q load and 2 the E load. Vertical values are negated to follow the
            // downward-negative convention, and horizontal values are kept as given.
            Genel.Vec2 mid = (v[5] + v[6]) * 0.5;
            Sonuclar.data.ExtGv = new WallLoad(mid.X, -PExtVer[0]);
            Sonuclar.data.ExtQv = new WallLoad(mid.X, -PExtVer[1]);
            Sonuclar.data.ExtEv = new WallLoad(mid.X, -PExtVer[2]);
            Sonuclar.data.ExtGh = new WallLoad(mid.Y, PExtHor[0]);
            Sonuclar.data.ExtQh = new WallLoad(mid.Y, PExtHor[1]);
            Sonuclar.data.ExtEh = new WallLoad(mid.Y, PExtHor[2]);

            // Soil loads use the moist density. The heel soil spans x from point 5 to point 4 as a
            // triangle, and its height is v[4].Y minus v[11].Y, which keeps it in the same sign
            // convention as the other downward loads.
            double soilWeight = DenMoist * Genel.Bir.g981;
            Sonuclar.data.Z3MoiA = new WallLoad(v[5].X, v[4].X, 0d, (v[4].Y - v[11].Y) * soilWeight);
            if (v[10].X != v[12].X)
            {
                if (v[10].Y > v[7].Y)
                {
                    Sonuclar.data.Z4MoiA = new WallLoad(v[12].X, v[10].X, (v[8].Y - v[12].Y) * soilWeight, (v[7].Y - v[10].Y) * soilWeight);
                }
                else if (v[10].Y > v[8].Y && Genel.MyM.KesisimLL(v[8], v[7], v[10], v[12], ref cut, false))
                {
                    Sonuclar.data.Z4MoiA = new WallLoad(v[12].X, cut.X, (v[8].Y - v[12].Y) * soilWeight, 0d);
                }
            }

            // An angle error is raised if the invalid flag is set in the state of any of the three
            // active zones; the passive coefficients are not checked here.
            var angleFlag = Istinat.WallGen.ZeminKatsayilari.DurumTip.Gecersiz;
            bool angleError = (zone1.Durum & angleFlag) != 0;
            angleError = angleError || (zone2.Durum & angleFlag) != 0;
            angleError = angleError || (zone3.Durum & angleFlag) != 0;

            if (r != null)
            {
                double soilAngle = sAng;
                oEng.AddHeading(2, Istinat.Dil.Coefficients);
                oEng.Add("Ch = 0.2 (I + 1) Ao = 0.2 (" + I + " + 1) " + Ao + " = " + Genel.Bir.Round4(zone1.YatayIvme));
                oEng.Add("Cv = 2/3 Ch = 2/3 " + Genel.Bir.Round4(zone1.YatayIvme) + " = " + Genel.Bir.Round4(zone1.DuseyIvme));
                r.Add(new Istinat.ResInfo("Ch = " + Genel.Bir.Round4(zone1.YatayIvme) + "    Cv = " + Genel.Bir.Round4(zone1.DuseyIvme)));
                oEng.Add(Istinat.Dil.EquvQuakeLoadAngleDry
                    + Genel.Bir.Round4(zone1.YatayIvme)
                    + " / (1 ± "
                    + Genel.Bir.Round4(zone1.DuseyIvme)
                    + ")) = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(zone1.TetaKuru, UnitKind.Angle))
                    + UnitFmt.AngleIn);
                oEng.Add(Istinat.Dil.EquvQuakeLoadAngleWet
                    + ": λw = arctan(γs/γb Ch/(1 ± Cv)) = arctan("
                    + Genel.Bir.Round4(UnitFmt.FromSI(DenWet, UnitKind.Mass, 1, UnitKind.Length, -3))
                    + "/"
                    + Genel.Bir.Round4(UnitFmt.FromSI(zone1.BatikYog, UnitKind.Mass, 1, UnitKind.Length, -3))
                    + " "
                    + Genel.Bir.Round4(zone1.YatayIvme)
                    + "/(1 ± "
                    + Genel.Bir.Round4(zone1.DuseyIvme)
                    + ")) = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(zone1.TetaBatik, UnitKind.Angle))
                    + UnitFmt.AngleIn);
                r.Add(new Istinat.ResInfo("λd = " + Genel.Bir.Round4(UnitFmt.FromSI(zone1.TetaKuru, UnitKind.Angle)) + "    λw = " + Genel.Bir.Round4(UnitFmt.FromSI(zone1.TetaBatik, UnitKind.Angle))));
                oEng.Add(Istinat.Dil.Soilangle + " i = " + Genel.Bir.Round4(UnitFmt.FromSI(soilAngle, UnitKind.Angle)) + UnitFmt.AngleIn);
                r.Add(new Istinat.ResInfo(oEng.LastText));
                // The error is written to the report before the method exits below, so the reader
                // sees the reason for the unsolved result.
                if (angleError)
                {
                    oEng.Add(Istinat.Dil.Error + ": δd+i " + Istinat.Dil.@and + " δw+i " + Istinat.Dil.valuesmustbesmallerthen + " Φ(" + Genel.Bir.Round4(UnitFmt.FromSI(PhiDry, UnitKind.Angle)) + ") <b>...X</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }
            }

            // This exit is taken whether or not a report list was given.
            if (angleError)
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }

            if (r != null)
            {
                var rows = new List<string[]>();
                // Each row goes both into the document table and, as one "name = I / II / III"
                // line, into the result list. The first row is the header.
                AddCoefficientRow(rows, r, new string[] { Istinat.Dil.Value, Istinat.Dil.Zone + " I", Istinat.Dil.Zone + " II", Istinat.Dil.Zone + " III" });
                AddCoefficientRow(rows, r, new string[] { "Alpha (α)", zone1.AciDerece(), zone2.AciDerece(), zone3.AciDerece() });
                // Dry values are shown rounded to two decimals: total, static and dynamic active
                // coefficients, then the matching passive ones.
                AddCoefficientRow(rows, r, new string[] { "Kat", Math.Round(zone1.KaeKuru, 2).ToString(), Math.Round(zone2.KaeKuru, 2).ToString(), Math.Round(zone3.KaeKuru, 2).ToString() });
                AddCoefficientRow(rows, r, new string[] { "Kas", Math.Round(zone1.KaKuru, 2).ToString(), Math.Round(zone2.KaKuru, 2).ToString(), Math.Round(zone3.KaKuru, 2).ToString() });
                AddCoefficientRow(rows, r, new string[] { "Kad", Math.Round(zone1.dKaKuru, 2).ToString(), Math.Round(zone2.dKaKuru, 2).ToString(), Math.Round(zone3.dKaKuru, 2).ToString() });
                if (usepassive)
                {
                    AddCoefficientRow(rows, r, new string[] { "Kpt", Math.Round(zone1.KpeKuru, 2).ToString(), Math.Round(zone2.KpeKuru, 2).ToString(), Math.Round(zone3.KpeKuru, 2).ToString() });
                    AddCoefficientRow(rows, r, new string[] { "Kps", Math.Round(zone1.KpKuru, 2).ToString(), Math.Round(zone2.KpKuru, 2).ToString(), Math.Round(zone3.KpKuru, 2).ToString() });
                    AddCoefficientRow(rows, r, new string[] { "Kpd", Math.Round(zone1.dKpKuru, 2).ToString(), Math.Round(zone2.dKpKuru, 2).ToString(), Math.Round(zone3.dKpKuru, 2).ToString() });
                }

                oEng.Add(rows, 1);
            }

            // Tension-crack depth per zone is z = 2c / (γ √Ka). For example, c = 10, γ = 18 and Ka
            // = 0.25 give 1.111 / 0.5 = 2.222. Without cohesion all three depths stay 0, so active
            // pressure starts right at the top.
            var cohesionDepth = new double[3];
            if (cohesion > 0d)
            {
                double cohesionFactor = 2d * cohesion / soilWeight;
                cohesionDepth[0] = cohesionFactor / Math.Sqrt(zone1.KaKuru);
                cohesionDepth[1] = cohesionFactor / Math.Sqrt(zone2.KaKuru);
                cohesionDepth[2] = cohesionFactor / Math.Sqrt(zone3.KaKuru);
                string depthText = Genel.Bir.Round4(UnitFmt.FromSI(cohesionDepth[0], UnitKind.Length)) + " / ";
                depthText = depthText + Genel.Bir.Round4(UnitFmt.FromSI(cohesionDepth[1], UnitKind.Length)) + " / ";
                depthText += Genel.Bir.Round4(UnitFmt.FromSI(cohesionDepth[2], UnitKind.Length));
                hmr.SatirEkle(Istinat.Dil.Cohesiondepth + depthText + UnitFmt.ElementInTxt);
            }

            // Active pressure in each zone starts below the soil top at point 11 by that zone's
            // crack depth.
            var activeTop = new double[]
            {
                v[11].Y - cohesionDepth[0],
                v[11].Y - cohesionDepth[1],
                v[11].Y - cohesionDepth[2]
            };

            // Zone III lies between points 2 and 3. A triangle is built from the shifted top down
            // to point 2, reaching −Ka·γ·h at the bottom. If it starts above point 3, the leading
            // fraction above point 3 is cut off. For example, top 5, point 2 at 0 and point 3 at 2
            // give h = 5 and a fraction of 0.6, which leaves the part from 2 down to 0.
            if (activeTop[2] > v[2].Y)
            {
                double height3 = activeTop[2] - v[2].Y;
                Sonuclar.data.PasIII = new WallLoad(activeTop[2], v[2].Y, 0d, -zone3.KaKuru * soilWeight * height3);
                if (activeTop[2] > v[3].Y)
                {
                    Sonuclar.data.PasIII.Shorten(true, (activeTop[2] - v[3].Y) / height3);
                }
            }
            else if (activeTop[2] < v[2].Y && r != null)
            {
                hmr.Ekle(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Zone + " III> " + Istinat.Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            // Zone II lies between points 3 and 4 and is handled the same way as zone III,
            // trimming whatever lies above point 4.
            if (activeTop[1] > v[3].Y)
            {
                double height2 = activeTop[1] - v[3].Y;
                Sonuclar.data.PasII = new WallLoad(activeTop[1], v[3].Y, 0d, -zone2.KaKuru * soilWeight * height2);
                if (activeTop[1] > v[4].Y)
                {
                    Sonuclar.data.PasII.Shorten(true, (activeTop[1] - v[4].Y) / height2);
                }
            }
            else if (activeTop[1] < v[3].Y && r != null)
            {
                hmr.Ekle(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Zone + " II> " + Istinat.Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            if (activeTop[0] > v[4].Y)
            {
                Sonuclar.data.PasI = new WallLoad(activeTop[0], v[4].Y, 0d, -zone1.KaKuru * soilWeight * (activeTop[0] - v[4].Y));
            }
            else if (activeTop[0] < v[4].Y && r != null)
            {
                hmr.Ekle(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Zone + " I> " + Istinat.Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            // The passive triangle's top is raised by the cohesion depth above point 10, so the
            // intensity at point 9 grows with the extra height. That raised slice is then cut
            // away. For example, a depth of 1, point 10 at 2 and point 9 at 0 give an intensity of
            // Kp·γ·3 at the base, and the trim keeps the trapezoid from 2 down to 0.
            if (usepassive)
            {
                double passiveCohesionDepth = 0d;
                if (cohesion > 0d)
                {
                    passiveCohesionDepth = 2d * cohesion / soilWeight / Math.Sqrt(passiveCoef.KpKuru);
                }

                double passiveTop = v[10].Y + passiveCohesionDepth;
                double passiveHeight = passiveTop - v[9].Y;
                Sonuclar.data.PpsMoiYuk1 = new WallLoad(passiveTop, v[9].Y, 0d, passiveCoef.KpKuru * soilWeight * passiveHeight);
                Sonuclar.data.PpsMoiYuk1.Shorten(true, passiveCohesionDepth / passiveHeight);
            }

            // Surcharge adds a uniform −Ka·q over each zone's own height range, using that zone's
            // coefficient.
            Sonuclar.data.QasIII = new WallLoad(v[3].Y, v[2].Y, -zone3.KaKuru * q);
            Sonuclar.data.QasII = new WallLoad(v[4].Y, v[3].Y, -zone2.KaKuru * q);
            Sonuclar.data.QasI = new WallLoad(v[11].Y, v[4].Y, -zone1.KaKuru * q);

            // Zone I's dynamic pressure is a parabolic load over the range from point 11 to point
            // 4, whose first value is −0.75·dKa·γ·H with H the full wall height.
            double wallHeight = pts[11].Y - pts[2].Y;
            Sonuclar.data.PadI.V1 = -0.75 * zone1.dKaKuru * soilWeight * wallHeight;
            Sonuclar.data.PadI.X1 = pts[11].Y;
            Sonuclar.data.PadI.X2 = pts[4].Y;
            Sonuclar.data.PadI.V2 = -wallHeight;
            Sonuclar.data.PadI.Shape = WallLoad.LoadShape.Parabolic;

            // Zone II's dynamic pressure is approximated by two linear pieces. Each is sampled at
            // a depth z below point 11 from −3·dKa·γ·(1 − z/H)·z, at the top, middle and bottom of
            // the zone. For example, with H = 6 and z = 3, the value is dynamicFactor × 0.5 × 3.
            double dynamicFactor = -3d * zone2.dKaKuru * soilWeight;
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
            Sonuclar.data.PadIIb = new WallLoad(zone2Mid, v[3].Y, dynamicLoads[1], dynamicLoads[0]);
            Sonuclar.data.PadIIa = new WallLoad(v[4].Y, zone2Mid, dynamicLoads[2], dynamicLoads[1]);

            // Zone III's parabolic dynamic load spans points 2 to 3, and its V1 and V2 are
            // positive, unlike zone I's.
            Sonuclar.data.PadIII.V1 = 0.75 * zone3.dKaKuru * soilWeight * wallHeight;
            Sonuclar.data.PadIII.X1 = v[2].Y;
            Sonuclar.data.PadIII.X2 = v[3].Y;
            Sonuclar.data.PadIII.V2 = wallHeight;
            Sonuclar.data.PadIII.Shape = WallLoad.LoadShape.Parabolic;

            Sonuclar.data.QadIII = new WallLoad(v[11].Y, v[2].Y, -2d * zone3.dKaKuru * q * Math.Cos(zone3.Aci) / Math.Cos(zone3.Aci - sAng), 0d);
            Sonuclar.data.QadIII.Shorten(true, (v[11].Y - v[3].Y) / wallHeight);
            Sonuclar.data.QadII = new WallLoad(v[11].Y, v[2].Y, -2d * zone2.dKaKuru * q * Math.Cos(zone2.Aci) / Math.Cos(zone2.Aci - sAng), 0d);
            Sonuclar.data.QadII.Shorten(true, (v[11].Y - v[4].Y) / wallHeight);
            Sonuclar.data.QadII.Shorten(false, (v[3].Y - v[2].Y) / (v[4].Y - v[2].Y));
            Sonuclar.data.QadI = new WallLoad(v[11].Y, v[2].Y, -2d * zone1.dKaKuru * q * Math.Cos(zone1.Aci) / Math.Cos(zone1.Aci - sAng), 0d);
            Sonuclar.data.QadI.Shorten(false, (v[4].Y - v[2].Y) / wallHeight);

            // If the passive resultant is larger than the summed static active resultants, the
            // passive load is scaled down by their ratio so both have the same magnitude. For
            // example, an active sum of −30 against a passive of 60 gives a ratio of 0.5, and the
            // passive becomes 30.
            if (usepassive)
            {
                double activeSum = Sonuclar.data.PasIII.TotalForce();
                activeSum += Sonuclar.data.PasII.TotalForce();
                activeSum += Sonuclar.data.PasI.TotalForce();
                double passiveSum = Sonuclar.data.PpsMoiYuk1.TotalForce();
                double ratio = Math.Abs(activeSum / passiveSum);
                if (ratio < 1d)
                {
                    hmr.Ekle(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Uyari, Istinat.Dil.Thepassiveforcesfromdeadloadsaregreater + "(Pactive/Ppasive=" + ratio + " --> 1)"));
                    Sonuclar.data.PpsMoiYuk1.Scale(ratio);
                }
            }

            var loadRows = new List<string[]>();
            if (r != null)
            {
                // Unit labels are built without spacing for the table header, then spacing is
                // restored for all later text.
                UnitFmt.Space = "";
                var header = new string[]
                {
                    Istinat.Dil.ABBR,
                    Istinat.Dil.Explanation,
                    Istinat.Dil.ConcLoad + " (" + UnitFmt.Forcein + ")",
                    Istinat.Dil.AppPoint + " (" + UnitFmt.ElementInTxt + ")",
                    "Moment (" + UnitFmt.ElementInForceIn + ")"
                };
                UnitFmt.Space = " ";
                loadRows.Add(header);
            }

            // Resultants are referred to the midpoint of the base line from point 9 to point 2.
            // baseDir is the unit vector along that line and baseNormal is the same vector rotated
            // by π/2; these two axes are used to split forces for sliding.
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
            // In the repeated blocks below, GetResultant gives each load's total force and its
            // lever arm relative to the base midpoint. Each horizontal force is subtracted from
            // the group's x sum and its force × arm is added to the group's moment. The matching T
            // vector projects the horizontal force onto the base axes for the sliding check. A
            // table row is added only when the load is active and a report list exists.
            double force, arm;

            Sonuclar.data.PasI.GetResultant(baseMid.Y, out force, out arm);
            var pas1 = new Genel.Vec2(arm, force);
            var pas1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (Sonuclar.data.PasI.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PasI", Istinat.Dil.ActiveStaticLoad + "[G]", force, arm));
            }

            // The vertical friction component of an active force is the force times minus the
            // zone's wall friction factor. It is placed at x of point 3 relative to the midpoint
            // and later counts as stabilising moment.
            force *= -zone1.DuseySurtunme;
            var pas1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.PasII.GetResultant(baseMid.Y, out force, out arm);
            var pas2 = new Genel.Vec2(arm, force);
            var pas2T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (Sonuclar.data.PasII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PasII", Istinat.Dil.ActiveStaticLoad + "[G]", force, arm));
            }

            force *= -zone2.DuseySurtunme;
            var pas2V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.PasIII.GetResultant(baseMid.Y, out force, out arm);
            var pas3 = new Genel.Vec2(arm, force);
            var pas3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (Sonuclar.data.PasIII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PasIII", Istinat.Dil.ActiveStaticLoad + "[G]", force, arm));
            }

            force *= -zone3.DuseySurtunme;
            var pas3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            // The passive resultant goes into the dead-load group, with the same sign handling as
            // the active loads.
            Sonuclar.data.PpsMoiYuk1.GetResultant(baseMid.Y, out force, out arm);
            var pps = new Genel.Vec2(arm, force);
            var ppsT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (Sonuclar.data.PpsMoiYuk1.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("Pps", Istinat.Dil.PasiveStaticLoad, force, arm));
            }

            Sonuclar.data.ExtGh.GetResultant(baseMid.Y, out force, out arm);
            var extG = new Genel.Vec2(arm, force);
            var extGT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumG.X -= force;
            momentG += force * arm;
            if (Sonuclar.data.ExtGh.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("Ext", Istinat.Dil.ExternalHorizontalLoad + "[G]", force, arm));
            }

            // Static surcharge pressures form the live-load (Q) group, each with its own friction
            // component.
            Sonuclar.data.QasI.GetResultant(baseMid.Y, out force, out arm);
            var qas1 = new Genel.Vec2(arm, force);
            var qas1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (Sonuclar.data.QasI.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("QasI", Istinat.Dil.ActiveStaticLoad + "[Q]", force, arm));
            }

            force *= -zone1.DuseySurtunme;
            var qas1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.QasII.GetResultant(baseMid.Y, out force, out arm);
            var qas2 = new Genel.Vec2(arm, force);
            var qas2T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (Sonuclar.data.QasII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("QasII", Istinat.Dil.ActiveStaticLoad + "[Q]", force, arm));
            }

            force *= -zone2.DuseySurtunme;
            var qas2V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.QasIII.GetResultant(baseMid.Y, out force, out arm);
            var qas3 = new Genel.Vec2(arm, force);
            var qas3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (Sonuclar.data.QasIII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("QasIII", Istinat.Dil.ActiveStaticLoad + "[Q]", force, arm));
            }

            force *= -zone3.DuseySurtunme;
            var qas3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.ExtQh.GetResultant(baseMid.Y, out force, out arm);
            var extQ = new Genel.Vec2(arm, force);
            var extQT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumQ.X -= force;
            momentQ += force * arm;
            if (Sonuclar.data.ExtQh.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("Ext", Istinat.Dil.ExternalHorizontalLoad + "[Q]", force, arm));
            }

            // The wall's own seismic inertia and all dynamic earth pressures below form the
            // seismic (E) group.
            Sonuclar.data.PHepsiY.GetResultant(baseMid.Y, out force, out arm);
            var eWall = new Genel.Vec2(arm, force);
            var eWallT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.PHepsiY.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("EWall", Istinat.Dil.WallMassQuakeLoad, force, arm));
            }

            Sonuclar.data.PadI.GetResultant(baseMid.Y, out force, out arm);
            var pad1 = new Genel.Vec2(arm, force);
            var pad1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.PadI.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PadI", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone1.DuseySurtunme;
            var pad1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.PadIIa.GetResultant(baseMid.Y, out force, out arm);
            var pad2a = new Genel.Vec2(arm, force);
            var pad2aT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.PadIIa.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PadIIa", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone2.DuseySurtunme;
            var pad2aV = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.PadIIb.GetResultant(baseMid.Y, out force, out arm);
            var pad2b = new Genel.Vec2(arm, force);
            var pad2bT = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.PadIIb.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PadIIb", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            // The lower half of zone II uses zone II's friction factor just like the upper half.
            force *= -zone2.DuseySurtunme;
            var pad2bV = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.PadIII.GetResultant(baseMid.Y, out force, out arm);
            var pad3 = new Genel.Vec2(arm, force);
            var pad3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.PadIII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("PadIII", Istinat.Dil.ActiveDynamicLoad + "[G]", force, arm));
            }

            force *= -zone3.DuseySurtunme;
            var pad3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.QadI.GetResultant(baseMid.Y, out force, out arm);
            var qad1 = new Genel.Vec2(arm, force);
            var qad1T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.QadI.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("QadI", Istinat.Dil.ActiveDynamicLoad + "[Q]", force, arm));
            }

            force *= -zone1.DuseySurtunme;
            var qad1V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.QadII.GetResultant(baseMid.Y, out force, out arm);
            var qad2 = new Genel.Vec2(arm, force);
            var qad2T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.QadII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("QadII", Istinat.Dil.ActiveDynamicLoad + "[Q]", force, arm));
            }

            force *= -zone2.DuseySurtunme;
            var qad2V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.QadIII.GetResultant(baseMid.Y, out force, out arm);
            var qad3 = new Genel.Vec2(arm, force);
            var qad3T = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.QadIII.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("QadIII", Istinat.Dil.ActiveDynamicLoad + "[Q]", force, arm));
            }

            force *= -zone3.DuseySurtunme;
            var qad3V = new Genel.Vec2(v[3].X - baseMid.X, force);

            Sonuclar.data.ExtEh.GetResultant(baseMid.Y, out force, out arm);
            var extE = new Genel.Vec2(arm, force);
            var extET = new Genel.Vec2(-baseDir.X * force, -baseNormal.X * force);
            sumE.X -= force;
            momentE += force * arm;
            if (Sonuclar.data.ExtEh.IsActive() && r != null)
            {
                loadRows.Add(LoadRow("Ext", Istinat.Dil.ExternalHorizontalLoad + "[E]", force, arm));
            }

            // Vertical loads use the x of the base midpoint as reference. Wall weight and both
            // soil weights add to the dead-load y sum; only the external vertical loads also get a
            // T vector for sliding.
            Sonuclar.data.PHepsiD.GetResultant(baseMid.X, out force, out arm);
            var wallW = new Genel.Vec2(arm, force);
            sumG.Y += force;
            momentG += force * arm;

            Sonuclar.data.Z3MoiA.GetResultant(baseMid.X, out force, out arm);
            var soilW = new Genel.Vec2(arm, force);
            sumG.Y += force;
            momentG += force * arm;

            Sonuclar.data.Z4MoiA.GetResultant(baseMid.X, out force, out arm);
            var frontSoilW = new Genel.Vec2(arm, force);
            sumG.Y += force;
            momentG += force * arm;

            Sonuclar.data.ExtGv.GetResultant(baseMid.X, out force, out arm);
            var extVG = new Genel.Vec2(arm, force);
            var extVGT = new Genel.Vec2(baseDir.Y * force, baseNormal.Y * force);
            sumG.Y += force;
            momentG += force * arm;

            Sonuclar.data.ExtQv.GetResultant(baseMid.X, out force, out arm);
            var extVQ = new Genel.Vec2(arm, force);
            var extVQT = new Genel.Vec2(baseDir.Y * force, baseNormal.Y * force);
            sumQ.Y += force;
            momentQ += force * arm;

            Sonuclar.data.ExtEv.GetResultant(baseMid.X, out force, out arm);
            var extVE = new Genel.Vec2(arm, force);
            var extVET = new Genel.Vec2(baseDir.Y * force, baseNormal.Y * force);
            sumE.Y += force;
            momentE += force * arm;

            // The soil section heights are printed as the X1 to X2 extent of the named loads, with
            // the wet part always shown as zero.
            if (r != null)
            {
                oEng.Add(" ");
                oEng.Add(Istinat.Dil.StaticLoads);
                oEng.Add("  ");
                oEng.Add(Istinat.Dil.Heightofdrywetsoilsectiononactiverightside
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.PasMoiYuk1.X1 - Sonuclar.data.PasMoiYuk1.X2, UnitKind.Length))
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.FromSI(0d, UnitKind.Length))
                    + UnitFmt.ElementInTxt);
                r.Add(new Istinat.ResInfo(oEng.LastText));
                oEng.Add(Istinat.Dil.Heightofdrywetsoilsectiononpassiveleftside
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.PpsMoiYuk1.X1 - Sonuclar.data.PpsMoiYuk1.X2, UnitKind.Length))
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.FromSI(0d, UnitKind.Length))
                    + UnitFmt.ElementInTxt);
                r.Add(new Istinat.ResInfo(oEng.LastText));
                // The rows are copied into the fixed five-column array that the document table
                // expects. The header and every LoadRow result have exactly five entries.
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

            // Each group sum is resolved against the base direction and the base normal with
            // Vec2's % operator. The y part is used as the normal force from here on.
            var resG = new Genel.Vec2(sumG % baseDir, sumG % baseNormal);
            var resQ = new Genel.Vec2(sumQ % baseDir, sumQ % baseNormal);
            var resE = new Genel.Vec2(sumE % baseDir, sumE % baseNormal);
            // For a one-metre strip of base length B, the area is B and the section modulus is
            // B²/6; for example, B = 3 gives 3 and 1.5.
            double area = 1d * baseLength;
            double sectionModulus = 1d * baseLength * baseLength / 6d;

            if (r != null)
            {
                oEng.Add(Istinat.Dil.NMatpointOunder
                    + " (1G+1Q) = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(resG.Y + resQ.Y, UnitKind.Force))
                    + UnitFmt.Forcein
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.FromSI(momentG + momentQ, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.ElementInForceIn);
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            // The seismic allowable stress is the static allowable times SeisSoilAlwStrMultp; for
            // example, 200 × 1.5 = 300.
            Sonuclar.adequacy.AllowableStress = Fzd;
            Sonuclar.adequacy.AllowableStressSeismic = Fzd * SolvingOpt.SeisSoilAlwStrMultp;
            dir = v[9] - v[2];
            double baseWidth = dir.Length;
            // Stresses are computed from the G+Q normal force and moment, with the negative-stress
            // option from the solving options and a default load combination.
            Sonuclar.adequacy.StaticStress = Istinat.WallGen.ZemGerBul(resG.Y + resQ.Y, momentG + momentQ, area, sectionModulus, baseWidth, opt.negatifzemingerilmesiduzelt, default(Istinat.WallOptions.YukKomb));
            double sigMax = Sonuclar.adequacy.StaticStress.SigMax();
            double sigMin = Sonuclar.adequacy.StaticStress.SigMin();
            if (r != null)
            {
                // The stress check passes only when the maximum stress is within the allowable
                // value and the minimum stress is not negative, meaning no tension under the base.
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
                    + Genel.Bir.Round4(UnitFmt.FromSI(resG.Y + resQ.Y + resE.Y, UnitKind.Force))
                    + UnitFmt.Forcein
                    + " / "
                    + Genel.Bir.Round4(UnitFmt.FromSI(momentG + momentQ + momentE, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.ElementInForceIn);
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            Sonuclar.adequacy.SeismicStress = Istinat.WallGen.ZemGerBul(resG.Y + resQ.Y + resE.Y, momentG + momentQ + momentE, area, sectionModulus, baseWidth, opt.negatifzemingerilmesiduzelt, default(Istinat.WallOptions.YukKomb));
            sigMax = Sonuclar.adequacy.SeismicStress.SigMax();
            sigMin = Sonuclar.adequacy.SeismicStress.SigMin();
            if (r != null)
            {
                if (sigMax <= Sonuclar.adequacy.AllowableStressSeismic && sigMin >= 0d)
                {
                    oEng.Add(StressCheckText(sigMax, sigMin, Sonuclar.adequacy.AllowableStressSeismic, Istinat.Dil.aresatisfied, "<b>...√</b>"));
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
                else
                {
                    oEng.Add("<b>" + Istinat.Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERQUAKELOADING);
                    oEng.Add(StressCheckText(sigMax, sigMin, Sonuclar.adequacy.AllowableStressSeismic, Istinat.Dil.areNOTsatisfied, "<b>...X</b>"));
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }
            }

            // The separate G, Q and E forces and moments are handed on as well, so they can be
            // combined apart from the two totals above.
            ZemGerYukTas(resG.Y, resQ.Y, resE.Y, momentG, momentQ, momentE, area, sectionModulus, baseWidth);

            // For static sliding, driving is minus the sum of the projected active forces, which
            // are negative. Resisting is the projected passive force minus μ times the normal
            // force; since the normal force is downward-negative, that term adds friction. Each
            // external load is assigned by the sign of its projection: for example, a projection
            // of −5 adds 5 to driving, and +5 adds 5 to resisting.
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
                oEng.Add("N = " + Genel.Bir.Round4(UnitFmt.FromSI(normal, UnitKind.Force)) + UnitFmt.Forcein);
                oEng.Add(Istinat.Dil.Totalloadagainsslipping
                    + " = Fkk = μ N = "
                    + Mu
                    + " "
                    + Genel.Bir.Round4(UnitFmt.FromSI(normal, UnitKind.Force))
                    + UnitFmt.Forcein
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(resisting, UnitKind.Force))
                    + UnitFmt.Forcein);
                oEng.Add(Istinat.Dil.Totalforcecausingslipping + " = Fk = " + Genel.Bir.Round4(UnitFmt.FromSI(driving, UnitKind.Force)) + UnitFmt.Forcein);
                r.Add(new Istinat.ResInfo(Istinat.Dil.Totalloadagainsslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.FromSI(resisting, UnitKind.Force))
                    + " , "
                    + Istinat.Dil.Totalforcecausingslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.FromSI(driving, UnitKind.Force))
                    + " "
                    + Istinat.Dil.underdeadloads));
            }

            // When nothing drives sliding, the factor and the required safety are both stored as 0
            // and the check is reported as satisfied.
            if (driving <= 0d)
            {
                Sonuclar.adequacy.SlidingFactor = 0d;
                Sonuclar.adequacy.SlidingSafety = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                // The factor is resisting over driving; for example, 90 over 60 gives 1.5, which
                // is then compared with KayGuvFakOluYuk.
                double slideFactor = resisting / driving;
                Sonuclar.adequacy.SlidingFactor = slideFactor;
                Sonuclar.adequacy.SlidingSafety = opt.KayGuvFakOluYuk;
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

            // The seismic case carries over the static driving value, which already includes the
            // negative external projections, and then subtracts the projected seismic forces.
            // Resisting is rebuilt from scratch, taking only the positive parts of the static
            // external projections so none is counted twice.
            normal += resE.Y;
            driving -= eWallT.X + pad1T.X + pad2aT.X + pad2bT.X + pad3T.X + qad1T.X + qad2T.X + qad3T.X;
            resisting = ppsT.X - Mu * normal + Math.Max(extGT.X, 0d) + Math.Max(extQT.X, 0d) + Math.Max(extVGT.X, 0d) + Math.Max(extVQT.X, 0d);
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
                    + Genel.Bir.Round4(UnitFmt.FromSI(normal, UnitKind.Force))
                    + UnitFmt.Forcein
                    + " = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(resisting, UnitKind.Force))
                    + UnitFmt.Forcein);
                oEng.Add(Istinat.Dil.Totalforcecausingslipping + "= Fk = " + Genel.Bir.Round4(UnitFmt.FromSI(driving, UnitKind.Force)) + UnitFmt.Forcein);
                r.Add(new Istinat.ResInfo(Istinat.Dil.Totalloadagainsslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.FromSI(resisting, UnitKind.Force))
                    + " , "
                    + Istinat.Dil.Totalforcecausingslipping
                    + " : "
                    + Genel.Bir.Round4(UnitFmt.FromSI(driving, UnitKind.Force))
                    + " "
                    + Istinat.Dil.underdeadandseismicloads));
            }

            if (driving <= 0d)
            {
                Sonuclar.adequacy.SlidingFactorSeismic = 0d;
                Sonuclar.adequacy.SlidingSafetySeismic = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadandseismicloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                // Unlike the static factor, this ratio is taken as an absolute value.
                double slideFactorSeismic = Math.Abs(resisting / driving);
                Sonuclar.adequacy.SlidingFactorSeismic = slideFactorSeismic;
                Sonuclar.adequacy.SlidingSafetySeismic = opt.KayGuvFakDep;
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

            // Moments for overturning are taken about the toe at point 9, expressed relative to
            // the base midpoint. Horizontal loads use the y offset and vertical loads the x
            // offset. Active static loads overturn, while passive force, weights and friction
            // components are negated into stabilising moment.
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
            // External loads are split by the sign of their moment about the toe: a positive
            // moment adds to overturning, and a negative one is subtracted from stabilising, which
            // makes it larger.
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
                    + Genel.Bir.Round4(UnitFmt.FromSI(stabilizing, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.Forcein
                    + " "
                    + Istinat.Dil.causingoverturningis
                    + " "
                    + Genel.Bir.Round4(UnitFmt.FromSI(overturning, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.Forcein
                    + Istinat.Dil.underdeadloads);
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            // With no overturning moment, the factor and the required safety are both stored as 0
            // and the check counts as passed.
            if (overturning <= 0d)
            {
                Sonuclar.adequacy.OverturningFactor = 0d;
                Sonuclar.adequacy.OverturningSafety = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                // The factor is |stabilising / overturning|; for example, 300 over 120 gives 2.5.
                double overturnFactor = Math.Abs(stabilizing / overturning);
                Sonuclar.adequacy.OverturningFactor = overturnFactor;
                Sonuclar.adequacy.OverturningSafety = opt.DevGuvFakOluYuk;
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

            // The seismic case adds to the static running totals instead of starting over: seismic
            // pressures and wall inertia add overturning, and their friction components add
            // stabilising moment.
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
                    + Genel.Bir.Round4(UnitFmt.FromSI(stabilizing, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.Forcein
                    + " "
                    + Istinat.Dil.causingoverturningis
                    + " "
                    + Genel.Bir.Round4(UnitFmt.FromSI(overturning, UnitKind.Force, UnitKind.Length))
                    + UnitFmt.Forcein
                    + " "
                    + Istinat.Dil.underdeadandseismicloads);
                r.Add(new Istinat.ResInfo(oEng.LastText));
            }

            if (overturning <= 0d)
            {
                Sonuclar.adequacy.OverturningFactorSeismic = 0d;
                Sonuclar.adequacy.OverturningSafetySeismic = 0d;
                if (r != null)
                {
                    oEng.Add(Istinat.Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadandseismicloads + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
            }
            else
            {
                double overturnFactorSeismic = Math.Abs(stabilizing / overturning);
                Sonuclar.adequacy.OverturningFactorSeismic = overturnFactorSeismic;
                Sonuclar.adequacy.OverturningSafetySeismic = opt.DevGuvFakDep;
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

            // This is a pattern search for the slip circle centre. It starts at point 6 with a
            // step of half the height between points 6 and 2, and tests the eight neighbours of
            // the current centre on a 3×3 grid. A zero from CallToptanGocme counts as no result.
            // best is kept across rounds, so a neighbour has to beat the lowest factor found so
            // far.
            float searchHeight = pts[6].Y - pts[2].Y;
            float step = searchHeight / 2f;
            var grid = new PointF[9];
            grid[4] = pts[6];
            Sonuclar.data.DenenenNoktalar.Clear();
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
                // bestIndex stays −2 until the first nonzero factor is found; after that, each
                // round starts at −1 to mean that no neighbour improved.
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

                    // Every grid point, including the centre that is not evaluated, is stored in
                    // DenenenNoktalar.
                    Sonuclar.data.DenenenNoktalar.Add(grid[k]);
                }

                // Before any result is found, the centre moves up by 1 each round and the step
                // stays the same. A round without improvement halves the step, and an improving
                // neighbour becomes the new centre.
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

            // The chosen centre is evaluated again, this time writing the radius, angles, slice
            // weights and wet flags into Sonuclar; the scratch lists above served only for
            // comparison.
            Sonuclar.adequacy.GlobalFactor = CallToptanGocme(pts, grid[4], ref Sonuclar.data.ROverturn, Sonuclar.adequacy.StaticStress.SigSol2, Sonuclar.adequacy.StaticStress.SigSag2, ref Sonuclar.data.KritikAcilar, ref Sonuclar.data.SliceAngles, ref Sonuclar.data.SliceWeights, ref Sonuclar.data.UnderWL);
            Sonuclar.data.TopGocMer = grid[4];
            Sonuclar.adequacy.GlobalSafety = opt.ToptanGocmeGuvFak;

            if (r != null)
            {
                oEng.AddHeading(3, Istinat.Dil.TotallyCollapsingCalculation);
                double circleRadius = Sonuclar.data.ROverturn;
                double centerX = Sonuclar.data.TopGocMer.X;
                double centerY = Sonuclar.data.TopGocMer.Y;
                oEng.Add(Istinat.Dil.TheresultsareforpointC
                    + Genel.Bir.Round4(UnitFmt.FromSI(centerX, UnitKind.Length))
                    + ";"
                    + Genel.Bir.Round4(UnitFmt.FromSI(centerY, UnitKind.Length))
                    + ") with R = "
                    + Genel.Bir.Round4(UnitFmt.FromSI(circleRadius, UnitKind.Length))
                    + UnitFmt.ElementInTxt);
                r.Add(new Istinat.ResInfo(oEng.LastText));
                // Here the factor has to be strictly greater than the required safety, whereas the
                // other checks accept equality.
                if (Sonuclar.adequacy.GlobalFactor > Sonuclar.adequacy.GlobalSafety)
                {
                    oEng.Add(Istinat.Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalFactor) + " " + Istinat.Dil.isgreaterthensafetyfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalSafety) + " " + Istinat.Dil.underdeadloads4 + "<b>...√</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Baslik, oEng.LastText));
                }
                else
                {
                    oEng.Add(Istinat.Dil.TOTALLYCOLLAPSINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                    oEng.Add(Istinat.Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalFactor) + " " + Istinat.Dil.islessthensafetyfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalSafety) + " " + Istinat.Dil.underdeadloads5 + "<b>...X</b>");
                    r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Hata, oEng.LastText));
                }

                oEng.AddPicture("DuvTopGoc");
                // The slice table has a header row, one row per slice, and a totals row. Each
                // slice's driving part is W·sin(A2), and its resisting part is W·cos(A2)·tanφ,
                // with the wet or dry φ chosen by the slice's flag. These sums are computed for
                // display only; the stored global factor comes from CallToptanGocme.
                int sliceCount = Sonuclar.data.SliceWeights.Count;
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
                    sliceTable[row, 1] = Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.KritikAcilar[k], UnitKind.Angle));
                    // Angles above π are shown shifted by −2π, so for example 350° appears as
                    // −10°.
                    if (Sonuclar.data.SliceAngles[k] > Math.PI)
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.SliceAngles[k] - 2 * Math.PI, UnitKind.Angle));
                    }
                    else
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.SliceAngles[k], UnitKind.Angle));
                    }

                    sliceTable[row, 3] = Genel.Bir.Round4(UnitFmt.FromSI(Sonuclar.data.SliceWeights[k], UnitKind.Force));
                    double resistingPart = Sonuclar.data.SliceWeights[k] * Math.Cos(Sonuclar.data.SliceAngles[k]);
                    double drivingPart = Sonuclar.data.SliceWeights[k] * Math.Sin(Sonuclar.data.SliceAngles[k]);
                    if (Sonuclar.data.UnderWL[k])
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
                    sliceTable[row, 5] = Genel.Bir.Round4(UnitFmt.FromSI(drivingPart, UnitKind.Force));
                    sliceTable[row, 6] = Genel.Bir.Round4(UnitFmt.FromSI(resistingPart, UnitKind.Force));
                }

                sliceTable[sliceCount + 1, 4] = "Total";
                sliceTable[sliceCount + 1, 5] = Genel.Bir.Round4(UnitFmt.FromSI(drivingSum, UnitKind.Force));
                sliceTable[sliceCount + 1, 6] = Genel.Bir.Round4(UnitFmt.FromSI(resistingSum, UnitKind.Force));
                oEng.Add(sliceTable, nDocument.DocObject.Table.Flags.TableLastLine, 1);
            }

            // Reaching this point means the analysis was carried out; it does not mean every check
            // passed.
            return true;
        }

        /// <summary>
        /// Adds a row to the document table and echoes it as one "name = I / II / III" line in r. r
        /// must be non-null and the row needs at least four entries; both callers run only inside
        /// the report branch.
        /// </summary>
        private static void AddCoefficientRow(List<string[]> rows, Genel.Arayuz.List2<Istinat.ResInfo> r, string[] row)
        {
            rows.Add(row);
            r.Add(new Istinat.ResInfo(row[0] + " = " + row[1] + " / " + row[2] + " / " + row[3]));
        }

        /// <summary>
        /// Builds a five-column load table row to match the header: abbreviation, description,
        /// force, lever arm, and their product as the moment, each converted from SI and rounded.
        /// </summary>
        private static string[] LoadRow(string abbreviation, string explanation, double force, double arm)
        {
            return new string[]
            {
                abbreviation,
                explanation,
                Genel.Bir.Round4(UnitFmt.FromSI(force, UnitKind.Force)),
                Genel.Bir.Round4(UnitFmt.FromSI(arm, UnitKind.Length)),
                Genel.Bir.Round4(UnitFmt.FromSI(force * arm, UnitKind.Force, UnitKind.Length))
            };
        }

        /// <summary>
        /// Formats the maximum and minimum stress next to the allowable pair, where the fixed "/ 0"
        /// stands for the lowest allowed stress. The verdict text and the tick or cross mark are
        /// appended as given.
        /// </summary>
        private static string StressCheckText(double sigMax, double sigMin, double allowable, string verdict, string mark)
        {
            return Istinat.Dil.StresscheckMaxandMinstressesare
                + " :"
                + Genel.Bir.Round4(UnitFmt.FromSI(sigMax, UnitKind.Force, UnitKind.Length, 2))
                + " / "
                + Genel.Bir.Round4(UnitFmt.FromSI(sigMin, UnitKind.Force, UnitKind.Length, 2))
                + ", "
                + Istinat.Dil.Allowablevalues
                + " : "
                + Genel.Bir.Round4(UnitFmt.FromSI(allowable, UnitKind.Force, UnitKind.Length, 2))
                + " / 0 "
                + verdict
                + mark;
        }
    }
}

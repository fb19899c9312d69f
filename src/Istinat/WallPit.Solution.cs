/*
 * Runs the full check of a pit-type retaining wall for one metre of section and records every
 * result in Sonuclar and the report documents. AnalizYap first lets the base class validate, then
 * builds wall self-weight and seismic loads from the outline points and takes soil pressure
 * coefficients from ZeminKatsayiBul. From these it sets up active, passive, surcharge and dynamic
 * earth-pressure loads. When the wall is taken to rotate, it searches by finite elements for an
 * elastic soil zone; bearing stress comes from the spring reactions when an elastic length
 * results, and from hand checks of bearing, sliding and overturning otherwise. A grid search over
 * circle centres then gives the global collapse factor, and base.KesitHesap runs last for the
 * concrete section design.
 */
namespace Istinat
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using Genel;
    using Istinat;
    using static Istinat.Statik;
    using nDocument;
    using UnitFormat = global::Istinat.Optim.Services.Units;
    using UnitPrecision = global::Istinat.Optim.Services.Units.DimensionEnum;
    using WallLoad = Istinat.WallResults.WallLoad;

    internal partial class WallPit : WallGen
    {
        /// <summary>
        /// Returns Sonuclar.solved, which starts true and is only ever cleared in this method. Each
        /// failing stage clears it and returns at once, so later fields of Sonuclar stay unset. The
        /// list r is optional. With r null, most report text is skipped but the numeric results are
        /// still computed, and the soil-coefficient error check is repeated outside the r branch so
        /// it still stops the run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnalizYap(Genel.Arayuz.List2<ResInfo> r)
        {
            WallOptions options = this.SolvingOpt;
            // Sonuclar is replaced by a fresh WallResults tied to this wall, so no value from an
            // earlier run survives into this one.
            Sonuclar = null;
            Sonuclar = new WallResults(this);
            Sonuclar.solved = true;
            // Both report documents are replaced before any writing, so a rerun starts empty.
            // report is an alias for the calculation-input document and collects most of the text
            // below.
            Rapor.CalculationInput = new DocBase();
            Rapor.AnalysisMethod = new DocBase();
            DocBase report = Rapor.CalculationInput;
            // writer wraps the optional list r. The report document is attached to it only when r
            // exists.
            ResInfo.RaporYazici writer = new ResInfo.RaporYazici(r);
            if (r != null)
            {
                writer.Belge = report;
            }
            // The base-class analysis must succeed first; it receives the same list r for its own
            // messages.
            if (!base.Analiz(r))
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
            // The passive loads and coefficients below are used without any further check, so the
            // run is refused with an error message when passive forces are switched off.
            if (!base.usepassive)
            {
                Sonuclar.solved = false;
                if (r != null)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Passiveforcesmustbeused + "<b>...X</b>"));
                }
                return Sonuclar.solved;
            }
            // The outline points are read by index below. Points 1 and 2 span the foundation base,
            // point 3 is the level where the passive load starts and the foundation-top pressure
            // is taken, and point 10 sets the top of the active load.
            PointF[] pts = base.GeomPnts;
            if (r != null)
            {
                r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Dil.Allcalculationsarefor1metersofsection));
            }
            // Unit weight of concrete is density times g981. Each of the four wall pieces becomes
            // a line load between two X coordinates, its intensity being a height difference of
            // outline points times this weight; e.g. a height difference of 3 with concreteWeight
            // 24 gives 72.
            double concreteWeight = base.betonYog * Genel.Bir.g981;
            Sonuclar.data.P1D = new WallLoad(pts[10].X, pts[9].X, (pts[3].Y - pts[10].Y) * concreteWeight);
            Sonuclar.data.P2D = new WallLoad(pts[8].X, pts[7].X, (pts[3].Y - pts[7].Y) * concreteWeight);
            Sonuclar.data.P3D = new WallLoad(pts[6].X, pts[5].X, (pts[3].Y - pts[5].Y) * concreteWeight);
            Sonuclar.data.P4D = new WallLoad(pts[1].X, pts[2].X, (pts[2].Y - pts[3].Y) * concreteWeight);
            // The seismic wall loads swap the axes. Each piece becomes a load along Y between two
            // levels, with intensity equal to the piece width times concreteWeight·Ao, so an Ao of
            // 0 gives zero seismic wall loads.
            double seismicWeight = concreteWeight * this.Ao;
            Sonuclar.data.P1Y = new WallLoad(pts[10].Y, pts[3].Y, (pts[9].X - pts[10].X) * seismicWeight);
            Sonuclar.data.P2Y = new WallLoad(pts[8].Y, pts[3].Y, (pts[7].X - pts[8].X) * seismicWeight);
            Sonuclar.data.P3Y = new WallLoad(pts[6].Y, pts[3].Y, (pts[5].X - pts[6].X) * seismicWeight);
            Sonuclar.data.P4Y = new WallLoad(pts[3].Y, pts[2].Y, (pts[2].X - pts[1].X) * seismicWeight);
            // The four pieces are merged into one resultant for the dead case and one for the
            // seismic case. PHepsiD.V1 and X1 are then reported as total weight and centre of
            // gravity, and the later moment checks use these combined loads.
            Sonuclar.data.PHepsiD = WallLoad.Combine(new WallLoad[] { Sonuclar.data.P1D, Sonuclar.data.P2D, Sonuclar.data.P3D, Sonuclar.data.P4D });
            Sonuclar.data.PHepsiY = WallLoad.Combine(new WallLoad[] { Sonuclar.data.P1Y, Sonuclar.data.P2Y, Sonuclar.data.P3Y, Sonuclar.data.P4Y });
            if (r != null)
            {
                // Weight and centre of gravity are converted from SI units for display; the same
                // figures then go through writer to its list and document.
                r.Add(new ResInfo(Dil.Wallweight + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PHepsiD.V1, (UnitPrecision)2, 1)) + UnitFormat.Forcein + " " + Dil.WallCOG + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PHepsiD.X1, (UnitPrecision)1)) + UnitFormat.ElementInTxt));
            }
            writer.ListeyeEkle(new ResInfo(Dil.Wallweight + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PHepsiD.V1, (UnitPrecision)2, 1)) + UnitFormat.Forcein + " " + Dil.WallCOG + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PHepsiD.X1, (UnitPrecision)1)) + UnitFormat.ElementInTxt));
            writer.BelgeyeEkle(Dil.Wallweight + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PHepsiD.V1, (UnitPrecision)2, 1)) + UnitFormat.Forcein);
            writer.BelgeyeEkle(Dil.WallCenterofGravity + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PHepsiD.X1, (UnitPrecision)1)) + UnitFormat.ElementInTxt);
            // Coefficients are requested with an argument of 0. Only the three passive
            // coefficients are multiplied by pasKuvCarp, so a multiplier of 0.5 halves every
            // passive pressure below while the active coefficients stay unscaled.
            WallGen.ZeminKatsayilari coef = base.ZeminKatsayiBul(0d);
            double passiveStatic = coef.KpKuru * this.pasKuvCarp;
            double passiveDynamic = coef.dKpKuru * this.pasKuvCarp;
            double passiveTotal = coef.KpeKuru * this.pasKuvCarp;
            if (r != null)
            {
                // Apart from the early exit on the error flag, this block only builds report and
                // list text.
                double soilSlope = this.sAng;
                report.Add(Dil.Coefficients);
                report.Add("  ");
                report.Add("Ch = 0.2 (I + 1) Ao = 0.2 (" + this.I + " + 1) " + this.Ao + " = " + Genel.Bir.Round4(coef.YatayIvme));
                // Cv is shown as two thirds of Ch, so Ch = 0.09 gives Cv = 0.06.
                report.Add("Cv = 2/3 Ch = 2/3 " + Genel.Bir.Round4(coef.YatayIvme) + " = " + Genel.Bir.Round4(coef.DuseyIvme));
                r.Add(new ResInfo("Ch = " + Genel.Bir.Round4(coef.YatayIvme) + "    Cv = " + Genel.Bir.Round4(coef.DuseyIvme)));
                report.Add(Dil.EquvQuakeLoadAngleDry + Genel.Bir.Round4(coef.YatayIvme) + " / (1 ± " + Genel.Bir.Round4(coef.DuseyIvme) + ")) = " + Genel.Bir.Round4(UnitFormat.FromSI(coef.TetaKuru, (UnitPrecision)4)) + UnitFormat.AngleIn);
                report.Add(Dil.EquvQuakeLoadAngleWet + ": λw = arctan(γs/γb Ch/(1 ± Cv)) = arctan(" + Genel.Bir.Round4(UnitFormat.FromSI(this.DenWet, (UnitPrecision)3, 1, (UnitPrecision)1, -3)) + "/" + Genel.Bir.Round4(UnitFormat.FromSI(coef.BatikYog, (UnitPrecision)3, 1, (UnitPrecision)1, -3)) + " " + Genel.Bir.Round4(coef.YatayIvme) + "/(1 ± " + Genel.Bir.Round4(coef.DuseyIvme) + ")) = " + Genel.Bir.Round4(UnitFormat.FromSI(coef.TetaBatik, (UnitPrecision)4)) + UnitFormat.AngleIn);
                r.Add(new ResInfo("λd = " + Genel.Bir.Round4(UnitFormat.FromSI(coef.TetaKuru, (UnitPrecision)4)) + "    λw = " + Genel.Bir.Round4(UnitFormat.FromSI(coef.TetaBatik, (UnitPrecision)4))));
                report.Add(Dil.WallSoilfrictionunderwaterlevel + " δw = δd / 2 = " + Genel.Bir.Round4(UnitFormat.FromSI(this.DeltaDry, (UnitPrecision)4)) + " / 2 = " + Genel.Bir.Round4(UnitFormat.FromSI(coef.DeltaBatik, (UnitPrecision)4)) + UnitFormat.AngleIn);
                r.Add(new ResInfo(Dil.WallSoilfrictionunderwaterlevel + " δw = δd / 2 = " + Genel.Bir.Round4(UnitFormat.FromSI(this.DeltaDry, (UnitPrecision)4)) + " / 2 = " + Genel.Bir.Round4(UnitFormat.FromSI(coef.DeltaBatik, (UnitPrecision)4)) + UnitFormat.AngleIn));
                report.Add(Dil.Soilangle + " i = " + Genel.Bir.Round4(UnitFormat.FromSI(soilSlope, (UnitPrecision)4)) + UnitFormat.AngleIn);
                r.Add(new ResInfo(Dil.Soilangle + " i = " + Genel.Bir.Round4(UnitFormat.FromSI(soilSlope, (UnitPrecision)4)) + UnitFormat.AngleIn));
                // Bit 1 of coef.Durum marks a coefficient set that cannot be used. The message
                // compares each quake angle plus the soil slope i with the dry friction angle Φ,
                // and the run stops after the message is copied into the report.
                if ((coef.Durum & (WallGen.ZeminKatsayilari.DurumTip)1) != 0)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Error + ": δd+i(" + Genel.Bir.Round4(UnitFormat.FromSI(coef.TetaKuru + soilSlope, (UnitPrecision)4)) + ") " + Dil.and + " δw+i(" + Genel.Bir.Round4(UnitFormat.FromSI(coef.TetaBatik + soilSlope, (UnitPrecision)4)) + ") " + Dil.valuesmustbesmallerthen + " Φ(" + Genel.Bir.Round4(UnitFormat.FromSI(this.PhiDry, (UnitPrecision)4)) + ") <b>...X</b>"));
                    // r.Last.Comment copies the message just added to r into the report document;
                    // the same pattern recurs throughout the method.
                    report.Add(r.Last.Comment);
                    Sonuclar.solved = false;
                    return Sonuclar.solved;
                }
            }
            // This is the same stop for a call without r, where the block above is skipped
            // entirely.
            if ((coef.Durum & (WallGen.ZeminKatsayilari.DurumTip)1) != 0)
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
            if (r != null)
            {
                report.Add("");
                report.Add(Dil.Activepressurecoefficientsoverwaterlevel);
                report.Add(Dil.Activepressurecoefficient + " KatDry = " + Genel.Bir.Round4(coef.KaeKuru));
                r.Add(new ResInfo(Dil.Activepressurecoefficient + " KatDry = " + Genel.Bir.Round4(coef.KaeKuru)));
                // Bit 2 of Durum flags that the first static active coefficient KaKuruIlk exceeded
                // the total one. The warning reports it as replaced by 0.9 of the total, and
                // KaKuru, printed next, is the value every later active load uses.
                if ((coef.Durum & (WallGen.ZeminKatsayilari.DurumTip)2) != 0)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WARNING2 + ": KasDry = " + Genel.Bir.Round4(coef.KaKuruIlk) + " " + Dil.isgreaterthan + " KatDry " + Dil.assuming + " KasDry=0.9 KatDry"));
                    report.Add(Dil.WARNING2 + ": KasDry = " + Genel.Bir.Round4(coef.KaKuruIlk) + " " + Dil.isgreaterthan + " KatDry " + Dil.assuming + " KasDry=0.9 KatDry");
                }
                r.Add(new ResInfo(Dil.Activepressurestaticcoefficient + " KasDry = " + Genel.Bir.Round4(coef.KaKuru)));
                report.Add(r.Last.Comment);
                r.Add(new ResInfo(Dil.Activepressuredynamiccoefficient + " KadDry =  KatDry - KasDry =" + Genel.Bir.Round4(coef.dKaKuru)));
                report.Add(r.Last.Comment);

                // usepassive is known to be true here because the method returned earlier
                // otherwise, so this block runs whenever r exists.
                if (base.usepassive)
                {
                    report.Add("");
                    report.Add(Dil.Pasivepressurecoefficientsoverwaterlevel);
                    r.Add(new ResInfo(Dil.Passivepressurecoefficient + " KptDry = " + Genel.Bir.Round4(coef.KpeKuru)));
                    report.Add(r.Last.Comment);
                    // Bit 8 plays the same role for the passive coefficients that bit 2 plays for
                    // the active ones.
                    if ((coef.Durum & (WallGen.ZeminKatsayilari.DurumTip)8) != 0)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WARNING2 + ": KpsDry = " + Genel.Bir.Round4(coef.KpKuruIlk) + " " + Dil.isgreaterthan + " KptDry " + Dil.assuming + " KpsDry=0.9 KptDry"));
                        report.Add(r.Last.Comment);
                    }
                    r.Add(new ResInfo(Dil.Passivepressurestaticcoefficient + " KpsDry = " + Genel.Bir.Round4(coef.KpKuru)));
                    report.Add(r.Last.Comment);
                    r.Add(new ResInfo(Dil.Passivepressuredynamiccoefficient + " KpdDry = KptDry - KpsDry = " + Genel.Bir.Round4(coef.dKpKuru)));
                    report.Add(r.Last.Comment);
                    // The multiplier and the scaled passive total, static and dynamic values are
                    // logged, so they can be matched against the unscaled coefficients printed
                    // just above.
                    writer.SatirEkle(Dil.Passiveforcemultiplier + this.pasKuvCarp);
                    writer.SatirEkle(Dil.Newpassiveloadmultipliers + Genel.Bir.Round4(passiveTotal) + " / " + Genel.Bir.Round4(passiveStatic) + " / " + Genel.Bir.Round4(passiveDynamic));
                }
            }
            // moistWeight is the moist soil unit weight. activeTop lies binaDer below point 10 and
            // is where the active pressure and the surcharge pressure start.
            double moistWeight = base.DenMoist * Genel.Bir.g981;
            double activeTop = pts[10].Y - this.binaDer;
            // Crack depth is 2c/(γ·√K); with c = 10, γ = 18 and KaKuru = 0.25 it is 20/18/0.5 ≈
            // 2.22. The passive depth uses the scaled passiveStatic. With zero cohesion both
            // depths are 0, and the depths are logged only when cohesion is positive.
            double cohesionDepth = 2d * base.cohesion / moistWeight / Math.Sqrt(coef.KaKuru);
            double passiveCohesionDepth = 2d * base.cohesion / moistWeight / Math.Sqrt(passiveStatic);
            if (base.cohesion > 0d)
            {
                writer.SatirEkle(Dil.Cohesiondepth + Genel.Bir.Round4(UnitFormat.FromSI(cohesionDepth, (UnitPrecision)1)) + UnitFormat.ElementInTxt);
                writer.SatirEkle(Dil.Cohesiondepth + "(Pas.) " + Genel.Bir.Round4(UnitFormat.FromSI(passiveCohesionDepth, (UnitPrecision)1)) + UnitFormat.ElementInTxt);
            }
            // Active static pressure is triangular: zero at the crack bottom and KaKuru·γ·h at the
            // base level pts[1].Y. For a height of 6 the loaded span is 6 − 2.22 = 3.78, giving
            // 0.25·18·3.78 ≈ 17.0. When the crack reaches the base, PasMoiYuk1 is left as
            // WallResults created it and only a warning is issued.
            if (cohesionDepth < activeTop - pts[1].Y)
            {
                Sonuclar.data.PasMoiYuk1 = new WallLoad(activeTop - cohesionDepth, pts[1].Y, 0d, coef.KaKuru * moistWeight * (activeTop - cohesionDepth - pts[1].Y));
            }
            else
            {
                writer.Ekle(new ResInfo(ResInfo.InfoTip.Uyari, Dil.WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero));
            }

            // Passive static pressure runs from pts[3].Y down to pts[2].Y with negative values.
            // The passive crack depth is added at both ends, so the top value is −Kp·γ·zcp rather
            // than zero.
            Sonuclar.data.PpsMoiYuk1 = new WallLoad(pts[3].Y, pts[2].Y, -passiveStatic * moistWeight * passiveCohesionDepth, -passiveStatic * moistWeight * (pts[3].Y + passiveCohesionDepth - pts[2].Y));
            // The surcharge q gives a uniform active pressure KaKuru·q over the whole active
            // height, from activeTop to the base, without any cut for the crack depth.
            Sonuclar.data.QasMoiYuk = new WallLoad(activeTop, pts[1].Y, coef.KaKuru * q);
            // The dynamic soil pressure is given the value 0.75·(activeTop − pts[2].Y)·dKaKuru·γ,
            // the length pts[2].Y − activeTop, and a Curved shape.
            Sonuclar.data.PadMoiYuk = new WallLoad(activeTop, pts[1].Y, 0.75 * (activeTop - pts[2].Y) * coef.dKaKuru * moistWeight, pts[2].Y - activeTop, WallLoad.LoadShape.Curved);
            // The dynamic surcharge pressure is 2·dKaKuru·q at activeTop and falls to 0 at the
            // base; e.g. dKaKuru = 0.1 and q = 10 give 2 at the top.
            Sonuclar.data.QadMoiYuk = new WallLoad(activeTop, pts[1].Y, 2d * coef.dKaKuru * q, 0d);

            if (r != null)
            {
                // PasMoi is reported as the bottom value V2. When the active load was not built
                // above, this reads whatever PasMoiYuk1 already held.
                r.Add(new ResInfo("PasMoi = " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PasMoiYuk1.V2, (UnitPrecision)2, (UnitPrecision)1, -1))));
                r.Add(new ResInfo("PpsMoi = " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PpsMoiYuk1.V2, (UnitPrecision)2, (UnitPrecision)1, -1))));
                r.Add(new ResInfo("QasMoi = " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.QasMoiYuk.V2, (UnitPrecision)2, (UnitPrecision)1, -1))));
            }
            // A first model with both elastic-zone limits at 0 is created so that fem is assigned
            // on every path. The rotation branch replaces it on each pass of its search.
            SoilFemModel fem = new SoilFemModel(base.EBeton, base.Ko, pts[1].Y, 0d, 0d, this.temGen, this.temYuk, base.betonYog * Genel.Bir.g981);
            bool assumeSliding = this.kaymaIleHesap;
            // The finite-element path needs Ao to be 0. Any seismic multiplier overrides the
            // rotation choice and forces sliding, so the rotation branch is reached only when
            // kaymaIleHesap is false and Ao is 0.
            if (!assumeSliding && this.Ao != 0d)
            {
                writer.SatirEkle(Dil.FiniteelementanalysiscanbedoneonlyifseismicmultiplierAoiszerousingforceequilibrium);
                assumeSliding = true;
            }
            if (assumeSliding)
            {
                writer.SatirEkle(Dil.Itisassumedthatthewallslideswhencalculatingpassiveforces);
            }
            else
            {
                writer.SatirEkle(Dil.Itisassumedthatthewallrotateswhencalculatingpassiveforces);
                // Every finite-element load below is taken from PasMoiYuk1, so a missing active
                // load (crack as deep as the wall) stops the run here.
                if (!Sonuclar.data.PasMoiYuk1.IsActive())
                {
                    writer.Ekle(new ResInfo(ResInfo.InfoTip.Hata, Dil.ActiveloadisequaltozerocohesionvaluemaybetoomuchCannotrunfiniteelementanalysis + "<b>...X</b>"));
                    Sonuclar.solved = false;
                    return Sonuclar.solved;
                }
                // KuvDenBasincDeg holds five pressure-diagram ordinates. Index 0 is the top of the
                // active load and index 1 the foundation top; indices 2 to 4 are filled only by
                // the equilibrium fallback further down.
                Sonuclar.data.KuvDenBasincDeg = new double[5];
                Sonuclar.data.KuvDenBasincDeg[0] = Sonuclar.data.QasMoiYuk.V1;
                // Active pressure at pts[3].Y is found by linear interpolation from zero at X1 to
                // V2 at X2, and the uniform surcharge is added afterwards; e.g. X1 = 4, X2 = −2,
                // V2 = 17 and pts[3].Y = 0 give 17·4/6 ≈ 11.3 plus Ka·q.
                Sonuclar.data.KuvDenBasincDeg[1] = Sonuclar.data.PasMoiYuk1.V2 * (Sonuclar.data.PasMoiYuk1.X1 - pts[3].Y) / (Sonuclar.data.PasMoiYuk1.X1 - Sonuclar.data.PasMoiYuk1.X2);
                Sonuclar.data.KuvDenBasincDeg[1] += Sonuclar.data.QasMoiYuk.V1;
                writer.SatirEkle(Dil.Thepressureonthetopsideofthefoundation + " (P+Q) :" + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.KuvDenBasincDeg[1], (UnitPrecision)2, (UnitPrecision)1, -1)) + UnitFormat.ForceInElementIn2);
                // Below the foundation top, net resistance grows by (Kp − Ka)·γ per unit depth;
                // e.g. (2.0 − 0.25)·18 = 31.5.
                double netCoefficient = passiveStatic - coef.KaKuru;
                double netPressureRate = netCoefficient * moistWeight;
                writer.SatirEkle(Dil.Pressurechangeabovethetopsideofthefoundationfon1mdepth + "  :" + Genel.Bir.Round4(UnitFormat.FromSI(netPressureRate, (UnitPrecision)2, (UnitPrecision)1, -1)) + UnitFormat.ForceInElementIn2);
                // equalPressureLevel is where that growth cancels the foundation-top pressure; a
                // pressure of 20 with a rate of 40 puts it 0.5 below pts[3].Y.
                double equalPressureLevel = pts[3].Y - Sonuclar.data.KuvDenBasincDeg[1] / netPressureRate;
                writer.SatirEkle(Dil.Thepointthattheactiveandpassivepressureareequal + "  :" + Genel.Bir.Round4(UnitFormat.FromSI(equalPressureLevel, (UnitPrecision)1)) + UnitFormat.ElementInTxt);
                report.Add(Dil.Calculationwithfiniteelements);
                List<double[]> femRows = new List<double[]>();
                // The elastic-zone height grows in steps of 0.05. Each pass builds and solves a
                // new model whose elastic zone reaches down from equalPressureLevel by that
                // height. The loop stops at the first pass where the top soil stress is positive
                // and smaller than the net pressure, or when the loop condition on
                // equalPressureLevel fails.
                double elasticHeight = 0.05;
                do
                {
                    double elasticBottom = equalPressureLevel - elasticHeight;
                    // Active and passive pressures at the elastic-zone bottom use the same linear
                    // interpolation as the foundation-top pressure. YukEkle receives each with the
                    // load's V1 and top level.
                    double activeAtBottom = Sonuclar.data.PasMoiYuk1.V2 * (Sonuclar.data.PasMoiYuk1.X1 - elasticBottom) / (Sonuclar.data.PasMoiYuk1.X1 - Sonuclar.data.PasMoiYuk1.X2);
                    double passiveAtBottom = Sonuclar.data.PpsMoiYuk1.V2 * (Sonuclar.data.PpsMoiYuk1.X1 - elasticBottom) / (Sonuclar.data.PpsMoiYuk1.X1 - Sonuclar.data.PpsMoiYuk1.X2);
                    fem = new SoilFemModel(base.EBeton, base.Ko, pts[1].Y, elasticBottom, equalPressureLevel, this.temGen, this.temYuk, base.betonYog * Genel.Bir.g981);
                    // Sections are given as height and width pairs, the widths measured from
                    // pts[1].X. The two middle sections are added only when their step points
                    // differ in X, so the section count depends on the outline.
                    fem.Kesitler.Add(new SoilFemModel.DuvarKesiti(pts[3].Y - pts[2].Y, pts[2].X - pts[1].X));
                    if (pts[6].X != pts[5].X)
                    {
                        fem.Kesitler.Add(new SoilFemModel.DuvarKesiti(pts[5].Y - pts[4].Y, pts[4].X - pts[1].X));
                    }
                    if (pts[7].X != pts[8].X)
                    {
                        fem.Kesitler.Add(new SoilFemModel.DuvarKesiti(pts[7].Y - pts[6].Y, pts[6].X - pts[1].X));
                    }
                    fem.Kesitler.Add(new SoilFemModel.DuvarKesiti(pts[9].Y - pts[8].Y, pts[8].X - pts[1].X));
                    // The last argument is true for the two active loads and false for the passive
                    // one.
                    fem.YukEkle(activeAtBottom, Sonuclar.data.PasMoiYuk1.V1, elasticBottom, Sonuclar.data.PasMoiYuk1.X1, true);
                    fem.YukEkle(Sonuclar.data.QasMoiYuk.V2, Sonuclar.data.QasMoiYuk.V1, elasticBottom, Sonuclar.data.QasMoiYuk.X1, true);
                    fem.YukEkle(passiveAtBottom, Sonuclar.data.PpsMoiYuk1.V1, elasticBottom, Sonuclar.data.PpsMoiYuk1.X1, false);
                    // Base friction Mu must be set on the model before Coz solves it. BasincBasX
                    // and BasincSonX are copied after every pass, so the values from the last
                    // solved model remain; they are matched against joint X coordinates later.
                    fem.TabanSurtunme = this.Mu;
                    fem.Coz();
                    Sonuclar.data.DusYayBas = fem.BasincBasX;
                    Sonuclar.data.DusYayBit = fem.BasincSonX;
                    // ratio compares the model's stress at the top of the elastic zone with the
                    // net pressure for that height; e.g. a rate of 31.5 at height 0.1 gives 3.15,
                    // and a stress of 2.5 gives ratio ≈ 0.79, which ends the search. Each pass's
                    // three numbers are kept for the report table.
                    double totalPressure = netCoefficient * moistWeight * elasticHeight;
                    double ratio = fem.ElastikUstGerilme / totalPressure;
                    femRows.Add(new double[] { totalPressure, fem.ElastikUstGerilme, ratio });
                    if (ratio < 1d && fem.ElastikUstGerilme > 0d)
                    {
                        break;
                    }
                    elasticHeight += 0.05;
                }
                while (elasticHeight < equalPressureLevel);
                // LElast is the bottom level of the last elastic height tried, whether or not the
                // search met its stop test.
                Sonuclar.data.LkYukEsit = equalPressureLevel;
                Sonuclar.data.LElast = equalPressureLevel - elasticHeight;
                if (r != null)
                {
                    report.Add("");
                    report.Add(Dil.Thefiniteelementsolutionstodeterminetheelasticsoilregion);
                    string[,] femTable = new string[femRows.Count + 1, 4];
                    femTable[0, 0] = Dil.Elasticregionheight;
                    femTable[0, 1] = Dil.TotalpressureActivePasive;
                    femTable[0, 2] = Dil.Soilstresspressure;
                    femTable[0, 3] = Dil.Ratio;
                    // Heights are rebuilt as equalPressureLevel − 0.05·(row+1), matching the
                    // loop's steps, so the first column shows the elastic-zone bottom of each
                    // pass.
                    double rowHeight = 0.05;
                    for (int row = 0; row < femRows.Count; row++)
                    {
                        femTable[row + 1, 0] = Genel.Bir.Round4(equalPressureLevel - rowHeight);
                        femTable[row + 1, 1] = Genel.Bir.Round4(femRows[row][0]);
                        femTable[row + 1, 2] = Genel.Bir.Round4(femRows[row][1]);
                        femTable[row + 1, 3] = Genel.Bir.Round4(femRows[row][2]);
                        rowHeight += 0.05;
                    }
                    // Unit suffixes are appended to the first data row only.
                    femTable[1, 0] = femTable[1, 0] + UnitFormat.ElementInTxt;
                    femTable[1, 1] = femTable[1, 1] + UnitFormat.ForceInElementIn2;
                    femTable[1, 2] = femTable[1, 2] + UnitFormat.ForceInElementIn2;
                    report.Add(femTable, 1);
                    // The explanation text is split on underscores and then on line breaks; empty
                    // pieces are dropped and each remaining line is added separately.
                    foreach (string part in Dil.ExplanationWhenusingfiniteelementmethodinsoilcalculations.Split('_'))
                    {
                        foreach (string line in part.Split(new string[] { Genel.Arayuz.nl }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            report.Add(line);
                        }
                    }
                }
                // With an elastic length, joint positions, their UX/UY displacements and member
                // end indices are copied into flat arrays. Member i's start and end joints sit at
                // positions 2i and 2i+1.
                if (Sonuclar.data.HasElasticLength())
                {
                    Sonuclar.data.FEJoints = new Vec2[fem.StatikModel.Joints.Count];
                    Sonuclar.data.FEDispcts = new Vec2[fem.StatikModel.Joints.Count];
                    for (int joint = 0; joint < fem.StatikModel.Joints.Count; joint++)
                    {
                        Sonuclar.data.FEJoints[joint] = fem.StatikModel.Joints[joint].Point;
                        Sonuclar.data.FEDispcts[joint].X = fem.Cozum.DeplJnt(joint, DirGlobal.UX);
                        Sonuclar.data.FEDispcts[joint].Y = fem.Cozum.DeplJnt(joint, DirGlobal.UY);
                    }
                    Sonuclar.data.FEMembers = new int[2 * fem.StatikModel.Frames.Count];
                    for (int frame = 0; frame < fem.StatikModel.Frames.Count; frame++)
                    {
                        Sonuclar.data.FEMembers[2 * frame] = fem.StatikModel.Frames[frame].Start;
                        Sonuclar.data.FEMembers[2 * frame + 1] = fem.StatikModel.Frames[frame].End;
                    }
                    if (r != null)
                    {
                        report.AddPicture("ZeminModel");
                    }
                }
                else
                {
                    writer.SatirEkle("<b>" + Dil.Thecalculationscannotbedonewithfiniteelementmethodorthewallisnotsafe);
                    report.Add(Dil.Cannotusefiniteelementmethodbecausethefoundationdonotreachtheelasticsoildepth);
                    if (r != null)
                    {
                        report.AddPicture("ZeminModel");
                    }
                    // Without an elastic length, the foundation depth for plain force equilibrium
                    // is solved instead. depthBelowTop is the distance from the foundation top
                    // down to the equal-pressure level, and heightAboveTop is the active height
                    // above the foundation top.
                    double topPressure = Sonuclar.data.KuvDenBasincDeg[1];
                    double depthBelowTop = pts[3].Y - equalPressureLevel;
                    double heightAboveTop = Sonuclar.data.PasMoiYuk1.X1 - pts[3].Y;
                    double baseLength = Sonuclar.data.PasMoiYuk1.X1 - equalPressureLevel;
                    baseLength += Sonuclar.data.PasMoiYuk1.X1 / (Sonuclar.data.PasMoiYuk1.V2 / Sonuclar.data.QasMoiYuk.V1);
                    // leverArm and resultant describe the active-side diagram that the net passive
                    // reaction below must balance; slope and offset describe how that net pressure
                    // varies with depth.
                    double leverArm = (2d * depthBelowTop / 3d * depthBelowTop + (depthBelowTop + heightAboveTop / 3d) * heightAboveTop) / baseLength;
                    double resultant = topPressure * baseLength / 2d;
                    double slope = netPressureRate;
                    double offset = moistWeight * (baseLength * passiveStatic - depthBelowTop * coef.KaKuru);
                    // Newton's method is applied to the quartic in depth, starting from 200 and
                    // stopping once the residual is within 0.01. derivative is the term-by-term
                    // derivative of residual.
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
                    // From the root come totalDepth below the foundation top, the net pressure
                    // bottomPressure at that depth, endPressure = offset + bottomPressure, and
                    // zeroOffset, the level at which tipPressure is taken. tipPressure and
                    // bottomPressure are stored negated.
                    double totalDepth = depth + depthBelowTop;
                    double bottomPressure = moistWeight * (passiveStatic - coef.KaKuru) * depth;
                    double endPressure = offset + bottomPressure;
                    double zeroOffset = (bottomPressure * depth - 2d * resultant) / (bottomPressure + endPressure);
                    double tipPressure = slope * (depth - zeroOffset);
                    Sonuclar.data.KuvDenBasincDeg[2] = -tipPressure;
                    Sonuclar.data.KuvDenBasincDeg[3] = -bottomPressure;
                    Sonuclar.data.KuvDenBasincDeg[4] = endPressure;
                    // ZKuvDenge is the equilibrium level, pts[3].Y minus totalDepth; ZsMaxPasNok
                    // keeps zeroOffset relative to it.
                    Sonuclar.data.ZKuvDenge = pts[3].Y - totalDepth;
                    Sonuclar.data.ZsMaxPasNok = zeroOffset;
                    // The six-point polygon traces the pressure diagram from the active top,
                    // through the foundation top and the passive tip, down to the equilibrium
                    // level, and back along the zero axis. Its area from PolyAlan is reported as
                    // the load in equilibrium.
                    List<Vec2> polygon = new List<Vec2>();
                    polygon.Add(new Vec2(0d, Sonuclar.data.PasMoiYuk1.X1));
                    polygon.Add(new Vec2(Sonuclar.data.KuvDenBasincDeg[0], Sonuclar.data.PasMoiYuk1.X1));
                    polygon.Add(new Vec2(Sonuclar.data.KuvDenBasincDeg[1], pts[3].Y));
                    polygon.Add(new Vec2(Sonuclar.data.KuvDenBasincDeg[2], Sonuclar.data.ZsMaxPasNok + Sonuclar.data.ZKuvDenge));
                    polygon.Add(new Vec2(Sonuclar.data.KuvDenBasincDeg[4], Sonuclar.data.ZKuvDenge));
                    polygon.Add(new Vec2(0d, Sonuclar.data.ZKuvDenge));
                    double totalLoad = MyM.PolyAlan(polygon, true);
                    writer.SatirEkle(Dil.Totalloadinequilibrium + Genel.Bir.Round4(UnitFormat.FromSI(totalLoad, (UnitPrecision)2)) + UnitFormat.Forcein);
                    // The reported foundation height is the depth of the equilibrium level below 0
                    // plus temYuk.
                    writer.SatirEkle(Dil.Theneededheightofthefoundationforforceequilibrium + Genel.Bir.Round4(-Sonuclar.data.ZKuvDenge + this.temYuk) + UnitFormat.ElementInTxt);
                }
            }

            if (Sonuclar.data.HasElasticLength())
            {
                YukKombinasyonlariniKur();
                writer.SatirEkle(Dil.ThesystemsolvedwithfiniteelementmethodTherequiredcheckswillbedonefromtheresultsofFEM);
                writer.SatirEkle(Dil.Thesoilstressesunderthefoundationcalculatedfromthespringreactions);
                // The working joints are those whose X equals BasincBasX and BasincSonX exactly;
                // both values come from the same model's joints.
                int leftJoint = 0;
                for (; leftJoint < fem.StatikModel.Joints.Count; leftJoint++)
                {
                    if (fem.StatikModel.Joints[leftJoint].Point.X == fem.BasincBasX)
                    {
                        break;
                    }
                }
                int rightJoint = 0;
                for (; rightJoint < fem.StatikModel.Joints.Count; rightJoint++)
                {
                    if (fem.StatikModel.Joints[rightJoint].Point.X == fem.BasincSonX)
                    {
                        break;
                    }
                }
                // If the left match lands on joint 0, the first joint with X above 0 is used
                // instead.
                if (leftJoint == 0)
                {
                    leftJoint = 0;
                    for (; leftJoint < fem.StatikModel.Joints.Count; leftJoint++)
                    {
                        if (fem.StatikModel.Joints[leftJoint].Point.X > 0d)
                        {
                            break;
                        }
                    }
                }
                Sonuclar.adequacy.AllowableStress = base.Fzd;
                Sonuclar.adequacy.AllowableStressSeismic = base.Fzd * this.SolvingOpt.SeisSoilAlwStrMultp;
                Sonuclar.adequacy.StaticStress = new WallResults.Yeterlilik.ZemGer();
                Sonuclar.adequacy.StaticStress.YerSol = fem.StatikModel.Joints[leftJoint].Point.X;
                Sonuclar.adequacy.StaticStress.YerSag = fem.StatikModel.Joints[rightJoint].Point.X;
                report.Add(Dil.Theworkingpointsofthefoundation + " " + Sonuclar.adequacy.StaticStress.YerSol + UnitFormat.ElementInTxt + " / " + Sonuclar.adequacy.StaticStress.YerSag + UnitFormat.ElementInTxt);
                report.Add(Dil.Displacementsofthesepoints + " " + Genel.Bir.Round4(-fem.Cozum.DeplJnt(leftJoint, DirGlobal.UY)) + UnitFormat.ElementInTxt + "  /  " + Genel.Bir.Round4(-fem.Cozum.DeplJnt(rightJoint, DirGlobal.UY)) + UnitFormat.ElementInTxt);
                // Soil stress at each working point is Ko times the downward settlement −UY; e.g.
                // UY = −0.002 with Ko = 20000 gives 40. Both values fill the static stress record.
                double stressLeft = -fem.Cozum.DeplJnt(leftJoint, DirGlobal.UY) * base.Ko;
                double stressRight = -fem.Cozum.DeplJnt(rightJoint, DirGlobal.UY) * base.Ko;
                writer.SatirEkle(Dil.Soilstressesaccordingtospringreactions + Genel.Bir.Round4(UnitFormat.FromSI(stressLeft, (UnitPrecision)2, (UnitPrecision)1, 2)) + UnitFormat.ForceInElementIn2 + " / " + Genel.Bir.Round4(UnitFormat.FromSI(stressRight, (UnitPrecision)2, (UnitPrecision)1, 2)) + UnitFormat.ForceInElementIn2);
                Sonuclar.adequacy.StaticStress = new WallResults.Yeterlilik.ZemGer(this.temGen, stressLeft, stressRight, default(WallOptions.YukKomb));
                // The seismic stress record is set to the same value, so no separate seismic
                // bearing check is made in this branch.
                Sonuclar.adequacy.SeismicStress = Sonuclar.adequacy.StaticStress;
                double maxStress = Sonuclar.adequacy.StaticStress.SigMax();
                double minStress = Sonuclar.adequacy.StaticStress.SigMin();
                if (r != null)
                {
                    // The check passes when the largest stress is within Fzd and the smallest is
                    // not negative. A failure here is only reported; it does not clear solved.
                    if (maxStress <= base.Fzd && minStress >= 0d)
                    {
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.FromSI(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.FromSI(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.aresatisfied + "<b>...√</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, report.LastText));
                    }
                    else
                    {
                        report.Add("<b>" + Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING);
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.FromSI(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.FromSI(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.areNOTsatisfied + "<b>...X</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Hata, report.LastText));
                    }
                }
            }
            else
            {
                // When the active force is smaller in magnitude than the passive force, the
                // passive load is scaled by their ratio. With active 30 and passive −60 the ratio
                // is 0.5 and passive becomes −30. This changes PpsMoiYuk1 for every later check.
                double forceRatio = Math.Abs(Sonuclar.data.PasMoiYuk1.TotalForce() / Sonuclar.data.PpsMoiYuk1.TotalForce());
                if (forceRatio < 1d)
                {
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Uyari, Dil.Thepassiveforcesfromdeadloadsaregreater + "(Pactive/Ppasive=" + Genel.Bir.Round4(forceRatio) + " --> 1)"));
                    }
                    Sonuclar.data.PpsMoiYuk1.Scale(forceRatio);
                }
                // Bearing is checked on a 1 m strip of width temGen: A = temGen and W = temGen²/6,
                // so temGen = 2 gives A = 2 and W ≈ 0.667.
                double area = 1d * this.temGen;
                double sectionModulus = 1d * this.temGen * this.temGen / 6d;
                // Each force and moment stays 0 when its load is inactive, so an absent load drops
                // out of every sum. liveQuakeForce has no initial value because it is read only
                // inside the branch that sets it.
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
                    // UnitFormat.Space is shared formatting state. It is blanked while the header
                    // units are built and set back to a single space right after.
                    UnitFormat.Space = "";
                    string[] header = new string[] { Dil.ABBR, Dil.Explanation, Dil.ConcLoad + " (" + UnitFormat.Forcein + ")", Dil.AppPoint + " (" + UnitFormat.ElementInTxt + ")", "Moment (" + UnitFormat.ElementInForceIn + ")" };
                    UnitFormat.Space = " ";
                    loadRows.Add(header);
                }
                if (Sonuclar.data.PasMoiYuk1.IsActive())
                {
                    double activeLever;
                    // MomentAt(0, …) returns the moment about level 0 and gives the resultant
                    // force and its lever arm through out parameters. The table shows that arm as
                    // the application point.
                    activeMoment = Sonuclar.data.PasMoiYuk1.MomentAt(0d, out activeForce, out activeLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "PasMoi1", Dil.ActiveStaticLoad + "[G]", Genel.Bir.Round4(UnitFormat.FromSI(activeForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.FromSI(activeLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.FromSI(activeMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                    }
                }
                if (Sonuclar.data.QasMoiYuk.IsActive())
                {
                    double liveLever;
                    liveMoment = Sonuclar.data.QasMoiYuk.MomentAt(0d, out liveForce, out liveLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "QasMoi", Dil.Activestaticloadfliveload, Genel.Bir.Round4(UnitFormat.FromSI(liveForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.FromSI(liveLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.FromSI(liveMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                    }
                }
                if (Sonuclar.data.PadMoiYuk.IsActive())
                {
                    double activeQuakeLever;
                    activeQuakeMoment = Sonuclar.data.PadMoiYuk.MomentAt(0d, out activeQuakeForce, out activeQuakeLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "PadMoi", Dil.ActivedynamicloadonMoistLayer, Genel.Bir.Round4(UnitFormat.FromSI(activeQuakeForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.FromSI(activeQuakeLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.FromSI(activeQuakeMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                        r.Add(new ResInfo(Dil.ActiveQuakeloadfrommoistlayeranditsapplicationpoint + " = " + Genel.Bir.Round4(UnitFormat.FromSI(activeQuakeForce, (UnitPrecision)2, (UnitPrecision)1, -1)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(activeQuakeLever, (UnitPrecision)1))));
                    }
                }
                if (Sonuclar.data.QadMoiYuk.IsActive())
                {
                    double liveQuakeLever;
                    liveQuakeMoment = Sonuclar.data.QadMoiYuk.MomentAt(0d, out liveQuakeForce, out liveQuakeLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "QadMoi", Dil.Activedynamicloadfliveload, Genel.Bir.Round4(UnitFormat.FromSI(liveQuakeForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.FromSI(liveQuakeLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.FromSI(liveQuakeMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                        r.Add(new ResInfo(Dil.Quakeloadfromsurchargeloadondrysoilanditsapplicationpoint + " = " + Genel.Bir.Round4(UnitFormat.FromSI(liveQuakeForce, (UnitPrecision)2, (UnitPrecision)1, -1)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(liveQuakeLever, (UnitPrecision)1))));
                    }
                }
                if (Sonuclar.data.PpsMoiYuk1.IsActive())
                {
                    double passiveLever;
                    passiveMoment = Sonuclar.data.PpsMoiYuk1.MomentAt(0d, out passiveForce, out passiveLever);
                    if (r != null)
                    {
                        loadRows.Add(new string[] { "PpsMoi1", Dil.PasivestaticloadfMoistLayer, Genel.Bir.Round4(UnitFormat.FromSI(passiveForce, (UnitPrecision)2)), Genel.Bir.Round4(UnitFormat.FromSI(passiveLever, (UnitPrecision)1)), Genel.Bir.Round4(UnitFormat.FromSI(passiveMoment, (UnitPrecision)2, (UnitPrecision)1)) });
                    }
                }
                if (r != null)
                {
                    report.Add(" ");
                    report.Add(Dil.StaticLoads);
                    report.Add("  ");
                    // Only moist-layer loads are built here, so the wet height is printed as a
                    // literal 0.
                    report.Add(Dil.Heightofdrywetsoilsectiononactiverightside + " = " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PasMoiYuk1.X1 - Sonuclar.data.PasMoiYuk1.X2, (UnitPrecision)1)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(0d, (UnitPrecision)1)) + UnitFormat.ElementInTxt);
                    r.Add(new ResInfo(report.LastText));
                    report.Add(Dil.Heightofdrywetsoilsectiononpassiveleftside + " = " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.PpsMoiYuk1.X1 - Sonuclar.data.PpsMoiYuk1.X2, (UnitPrecision)1)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(0d, (UnitPrecision)1)) + UnitFormat.ElementInTxt);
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
                // Bearing moments are taken about the midpoint of base points 1 and 2.
                var baseCenter = MyM.OrtaNokta(pts[1], pts[2]);
                if (r != null)
                {
                    report.AddHeading(2, Dil.Soilsafetycalculations);
                    report.Add(Dil.AreaandSectionModulusforonemeter + " = " + Genel.Bir.Round4(UnitFormat.FromSI(area, (UnitPrecision)1, 2)) + UnitFormat.ElementInTxt1 + " / " + Genel.Bir.Round4(UnitFormat.FromSI(sectionModulus, (UnitPrecision)1, 3)) + UnitFormat.ElementInTxt3);
                    r.Add(new ResInfo(report.LastText));
                    report.AddHeading(3, Dil.SoilAllowableStressChecks);
                    report.Add(Dil.Momentsforpoint + " (" + Genel.Bir.Round4(UnitFormat.FromSI(baseCenter.X, (UnitPrecision)1)) + " ; " + Genel.Bir.Round4(UnitFormat.FromSI(baseCenter.Y, (UnitPrecision)1)) + ") :");
                }
                double wallNormal;
                // The wall weight supplies the normal force and its moment about the base centre
                // X. The active and (possibly scaled) passive moments, taken about level 0, are
                // added as they are. liveNormal stays 0 because no vertical live load is built.
                double wallMoment = Sonuclar.data.PHepsiD.MomentAt(baseCenter.X, out wallNormal);
                double deadNormal = wallNormal;
                double deadMoment = wallMoment + activeMoment + passiveMoment;
                double liveNormal = 0d;
                double liveMomentSum = liveMoment;
                if (r != null)
                {
                    r.Add(new ResInfo(Dil.NMatpointOunder + " (1G+1Q) = " + Genel.Bir.Round4(UnitFormat.FromSI(deadNormal + liveNormal, (UnitPrecision)2)) + UnitFormat.Forcein + " / " + Genel.Bir.Round4(UnitFormat.FromSI(deadMoment + liveMomentSum, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.ElementInForceIn));
                    report.Add(r.Last.Comment);
                }
                Sonuclar.adequacy.AllowableStress = base.Fzd;
                Sonuclar.adequacy.AllowableStressSeismic = base.Fzd * this.SolvingOpt.SeisSoilAlwStrMultp;
                // ZemGerBul turns N and M into edge stresses on the strip; the
                // negatifzemingerilmesiduzelt option from SolvingOpt is passed through.
                Sonuclar.adequacy.StaticStress = WallGen.ZemGerBul(deadNormal + liveNormal, deadMoment + liveMomentSum, area, sectionModulus, this.temGen, this.SolvingOpt.negatifzemingerilmesiduzelt, default(WallOptions.YukKomb));
                double maxStress = Sonuclar.adequacy.StaticStress.SigMax();
                double minStress = Sonuclar.adequacy.StaticStress.SigMin();
                if (r != null)
                {
                    if (maxStress <= base.Fzd && minStress >= 0d)
                    {
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.FromSI(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.FromSI(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.aresatisfied + "<b>...√</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, report.LastText));
                    }
                    else
                    {
                        report.Add("<b>" + Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING);
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.FromSI(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.FromSI(base.Fzd, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.areNOTsatisfied + "<b>...X</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Hata, report.LastText));
                    }
                }
                double seismicWallNormal;
                // The seismic wall moment is taken about the base centre Y because PHepsiY acts
                // along Y. The normal force stays the static one, and the allowable stress becomes
                // Fzd times SeisSoilAlwStrMultp.
                double seismicWallMoment = Sonuclar.data.PHepsiY.MomentAt(baseCenter.Y, out seismicWallNormal);
                double seismicMoment = seismicWallMoment + activeQuakeMoment + liveQuakeMoment;
                if (r != null)
                {
                    r.Add(new ResInfo(Dil.NMatpointOunder + " (1G+1Q+1E) = " + Genel.Bir.Round4(UnitFormat.FromSI(deadNormal + liveNormal, (UnitPrecision)2)) + UnitFormat.Forcein + " / " + Genel.Bir.Round4(UnitFormat.FromSI(seismicMoment + deadMoment + liveMomentSum, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.ElementInForceIn));
                    report.Add(r.Last.Comment);
                }
                Sonuclar.adequacy.SeismicStress = WallGen.ZemGerBul(deadNormal + liveNormal, deadMoment + liveMomentSum + seismicMoment, area, sectionModulus, this.temGen, options.negatifzemingerilmesiduzelt, default(WallOptions.YukKomb));
                maxStress = Sonuclar.adequacy.SeismicStress.SigMax();
                minStress = Sonuclar.adequacy.SeismicStress.SigMin();
                if (r != null)
                {
                    if (maxStress <= Sonuclar.adequacy.AllowableStressSeismic && minStress >= 0d)
                    {
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.FromSI(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.adequacy.AllowableStressSeismic, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.aresatisfied + "<b>...√</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, report.LastText));
                    }
                    else
                    {
                        report.Add("<b>" + Dil.SOILALLOWABLESTRESSEXCEEDEDUNDERQUAKELOADING);
                        report.Add(Dil.StresscheckMaxandMinstressesare + " :" + Genel.Bir.Round4(UnitFormat.FromSI(maxStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / " + Genel.Bir.Round4(UnitFormat.FromSI(minStress, (UnitPrecision)2, (UnitPrecision)1, 2)) + ", " + Dil.Allowablevalues + " : " + Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.adequacy.AllowableStressSeismic, (UnitPrecision)2, (UnitPrecision)1, 2)) + " / 0 " + Dil.areNOTsatisfied + "<b>...X</b>");
                        r.Add(new ResInfo(ResInfo.InfoTip.Hata, report.LastText));
                    }
                }
                // ZemGerYukTas receives the dead, live and seismic parts separately, with a
                // seismic normal force of 0.
                ZemGerYukTas(deadNormal, liveNormal, 0d, deadMoment, liveMomentSum, seismicMoment, area, sectionModulus, this.temGen);
                // N is the total wall weight, and the driving force is active plus surcharge.
                // Resistance is μN minus the passive total, so a negative passive total adds to
                // resistance; e.g. μ = 0.5, N = 100 and passive −10 give 60.
                double normalForce = Sonuclar.data.PHepsiD.TotalForce();
                double slidingForce = Sonuclar.data.PasMoiYuk1.TotalForce() + Sonuclar.data.QasMoiYuk.TotalForce();
                double resistingForce = this.Mu * normalForce - Sonuclar.data.PpsMoiYuk1.TotalForce();
                if (r != null)
                {
                    report.Add("");
                    report.AddHeading(3, Dil.Slippingchecks);
                    report.Add("N = " + Genel.Bir.Round4(UnitFormat.FromSI(normalForce, (UnitPrecision)2)) + UnitFormat.Forcein);
                    report.Add(Dil.Totalloadagainsslipping + " = Fkk = μ N = " + this.Mu + " " + Genel.Bir.Round4(UnitFormat.FromSI(normalForce, (UnitPrecision)2)) + UnitFormat.Forcein + " = " + Genel.Bir.Round4(UnitFormat.FromSI(resistingForce, (UnitPrecision)2)) + UnitFormat.Forcein);
                    report.Add(Dil.Totalforcecausingslipping + " = Fk = " + Genel.Bir.Round4(UnitFormat.FromSI(slidingForce, (UnitPrecision)2)) + UnitFormat.Forcein);
                    r.Add(new ResInfo(Dil.Totalloadagainsslipping + " : " + Genel.Bir.Round4(UnitFormat.FromSI(resistingForce, (UnitPrecision)2)) + " , " + Dil.Totalforcecausingslipping + " : " + Genel.Bir.Round4(UnitFormat.FromSI(slidingForce, (UnitPrecision)2)) + " " + Dil.underdeadloads));
                }
                // A driving force of 0 or more is recorded with factor and safety both 0.
                // Otherwise the factor is |resistance/driving|; e.g. 60/−25 gives 2.4, compared
                // with KayGuvFakOluYuk.
                if (slidingForce >= 0d)
                {
                    Sonuclar.adequacy.SlidingFactor = 0d;
                    Sonuclar.adequacy.SlidingSafety = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double slidingFactor = Math.Abs(resistingForce / slidingForce);
                    Sonuclar.adequacy.SlidingFactor = slidingFactor;
                    Sonuclar.adequacy.SlidingSafety = options.KayGuvFakOluYuk;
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
                // The seismic case adds dynamic active, dynamic surcharge and PHepsiY.V1 to the
                // driving force and leaves resistance unchanged.
                slidingForce += Sonuclar.data.PadMoiYuk.TotalForce() + Sonuclar.data.QadMoiYuk.TotalForce() + Sonuclar.data.PHepsiY.V1;
                if (r != null)
                {
                    report.Add(Dil.Totalloadagainsslipping + " = Fkk = μ N = " + this.Mu + " " + Genel.Bir.Round4(UnitFormat.FromSI(normalForce, (UnitPrecision)2)) + UnitFormat.Forcein + " = " + Genel.Bir.Round4(UnitFormat.FromSI(resistingForce, (UnitPrecision)2)) + UnitFormat.Forcein);
                    report.Add(Dil.Totalforcecausingslipping + "= Fk = " + Genel.Bir.Round4(UnitFormat.FromSI(slidingForce, (UnitPrecision)2)) + UnitFormat.Forcein);
                    r.Add(new ResInfo(Dil.Totalloadagainsslipping + " : " + Genel.Bir.Round4(UnitFormat.FromSI(resistingForce, (UnitPrecision)2)) + " , " + Dil.Totalforcecausingslipping + " : " + Genel.Bir.Round4(UnitFormat.FromSI(slidingForce, (UnitPrecision)2)) + " " + Dil.underdeadandseismicloads));
                }
                if (slidingForce >= 0d)
                {
                    Sonuclar.adequacy.SlidingFactorSeismic = 0d;
                    Sonuclar.adequacy.SlidingSafetySeismic = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingslippingislessthanorequalto0underdeadandseismicloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double seismicSlidingFactor = Math.Abs(resistingForce / slidingForce);
                    Sonuclar.adequacy.SlidingFactorSeismic = seismicSlidingFactor;
                    Sonuclar.adequacy.SlidingSafetySeismic = options.KayGuvFakDep;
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
                // Overturning is checked about the toe pts[2]: horizontal loads take moments about
                // toe.Y and the wall weight about toe.X. The active and surcharge totals are
                // multiplied by the heel length and by DuseySurtunme and subtracted from the
                // resisting moment.
                PointF toe = pts[2];
                double overturningMoment = Sonuclar.data.PasMoiYuk1.MomentAt(toe.Y) + Sonuclar.data.QasMoiYuk.MomentAt(toe.Y);
                double resistingMoment = Sonuclar.data.PpsMoiYuk1.MomentAt(toe.Y) + Sonuclar.data.PHepsiD.MomentAt(toe.X);
                double heelLength = pts[2].X - pts[1].X;
                double heelLoad = Sonuclar.data.PasMoiYuk1.TotalForce() * heelLength;
                heelLoad += Sonuclar.data.QasMoiYuk.TotalForce() * heelLength;
                resistingMoment -= heelLoad * coef.DuseySurtunme;
                if (r != null)
                {
                    report.AddHeading(3, Dil.OverturningChecks);
                    r.Add(new ResInfo(Dil.ThetotalmomentGQagainstoverturningis + " " + Genel.Bir.Round4(UnitFormat.FromSI(resistingMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.Forcein + " " + Dil.causingoverturningis + " " + Genel.Bir.Round4(UnitFormat.FromSI(overturningMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.Forcein + Dil.underdeadloads));
                    report.Add(r.Last.Comment);
                }
                // The same rule as for sliding applies: an overturning moment of 0 or more records
                // factor and safety 0, and otherwise the factor is the absolute ratio.
                if (overturningMoment >= 0d)
                {
                    Sonuclar.adequacy.OverturningFactor = 0d;
                    Sonuclar.adequacy.OverturningSafety = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double overturningFactor = Math.Abs(resistingMoment / overturningMoment);
                    Sonuclar.adequacy.OverturningFactor = overturningFactor;
                    Sonuclar.adequacy.OverturningSafety = options.DevGuvFakOluYuk;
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
                // Seismic overturning adds the quake moments of wall, soil and surcharge. Their
                // heel terms are subtracted from the resisting moment, which has already been
                // reduced for the static case.
                overturningMoment += Sonuclar.data.PHepsiY.MomentAt(toe.Y) + Sonuclar.data.PadMoiYuk.MomentAt(toe.Y) + Sonuclar.data.QadMoiYuk.MomentAt(toe.Y);
                heelLoad = Sonuclar.data.PadMoiYuk.TotalForce() * heelLength;
                heelLoad += Sonuclar.data.QadMoiYuk.TotalForce() * heelLength;
                resistingMoment -= heelLoad * coef.DuseySurtunme;
                if (r != null)
                {
                    r.Add(new ResInfo(Dil.ThetotalmomentGQEagainstoverturningis + " " + Genel.Bir.Round4(UnitFormat.FromSI(resistingMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.Forcein + " " + Dil.causingoverturningis + " " + Genel.Bir.Round4(UnitFormat.FromSI(overturningMoment, (UnitPrecision)2, (UnitPrecision)1)) + UnitFormat.Forcein + " " + Dil.underdeadandseismicloads));
                    report.Add(r.Last.Comment);
                }
                if (overturningMoment >= 0d)
                {
                    Sonuclar.adequacy.OverturningFactorSeismic = 0d;
                    Sonuclar.adequacy.OverturningSafetySeismic = 0d;
                    if (r != null)
                    {
                        r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Thetotalforcecausingoverturningislessthanorequalto0underdeadandseismicloads + "<b>...√</b>"));
                        report.Add(r.Last.Comment);
                    }
                }
                else
                {
                    double seismicOverturningFactor = Math.Abs(resistingMoment / overturningMoment);
                    Sonuclar.adequacy.OverturningFactorSeismic = seismicOverturningFactor;
                    Sonuclar.adequacy.OverturningSafetySeismic = options.DevGuvFakDep;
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

            // Trial circle centres form a 3×3 grid around grid[4], starting at point 10 with a
            // spacing of half the wall height.
            float wallHeight = pts[10].Y - pts[1].Y;
            float step = wallHeight / 2f;
            PointF[] grid = new PointF[9];
            grid[4] = pts[10];
            Sonuclar.data.DenenenNoktalar.Clear();
            List<double> angles1 = new List<double>();
            List<double> weights = new List<double>();
            List<double> angles2 = new List<double>();
            List<bool> wetFlags = new List<bool>();
            double factor = 0d;
            double bestFactor = float.MaxValue;
            double radius = 0d;
            // bestIndex −2 means no trial has yet returned a nonzero factor. Once one has, each
            // pass resets it to −1, meaning no neighbour improved on bestFactor.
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
                // Cell 4 is the current centre; it is not evaluated again, only recorded.
                for (int cell = 0; cell < 9; cell++)
                {
                    if (cell != 4)
                    {
                        // A factor of 0 is treated as no valid circle and ignored. The radius and
                        // the ref lists are reused as scratch across the calls.
                        factor = CallToptanGocme(pts, grid[cell], ref radius, Sonuclar.adequacy.StaticStress.SigSol2, Sonuclar.adequacy.StaticStress.SigSag2, ref angles1, ref angles2, ref weights, ref wetFlags);
                        if (factor < bestFactor && factor != 0d)
                        {
                            bestFactor = factor;
                            bestIndex = cell;
                        }
                    }
                    // Every grid point, the centre included, is recorded in DenenenNoktalar on
                    // every pass, so one point can appear more than once.
                    Sonuclar.data.DenenenNoktalar.Add(grid[cell]);
                }
                // With −2 the centre moves up by 1 and the grid is retried at the same spacing.
                // With −1 the spacing halves, and otherwise the centre jumps to the best
                // neighbour. The search ends once the spacing falls to a fortieth of the wall
                // height; a height of 8 starts at 4 and stops after the halving from 0.25 to
                // 0.125.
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
            // The chosen centre is evaluated once more with the result fields as outputs, so
            // radius, slice angles, weights and water flags in Sonuclar all belong to it.
            Sonuclar.adequacy.GlobalFactor = CallToptanGocme(pts, grid[4], ref Sonuclar.data.ROverturn, Sonuclar.adequacy.StaticStress.SigSol2, Sonuclar.adequacy.StaticStress.SigSag2, ref Sonuclar.data.KritikAcilar, ref Sonuclar.data.SliceAngles, ref Sonuclar.data.SliceWeights, ref Sonuclar.data.UnderWL);
            Sonuclar.data.TopGocMer = grid[4];
            Sonuclar.adequacy.GlobalSafety = options.ToptanGocmeGuvFak;
            if (r != null)
            {
                report.Add("");
                report.AddHeading(3, Dil.TotallyCollapsingCalculation);
                double circleRadius = Sonuclar.data.ROverturn;
                double centerX = Sonuclar.data.TopGocMer.X;
                double centerY = Sonuclar.data.TopGocMer.Y;
                r.Add(new ResInfo(Dil.TheresultsareforpointC + Genel.Bir.Round4(UnitFormat.FromSI(centerX, (UnitPrecision)1)) + ";" + Genel.Bir.Round4(UnitFormat.FromSI(centerY, (UnitPrecision)1)) + ") with R = " + Genel.Bir.Round4(UnitFormat.FromSI(circleRadius, (UnitPrecision)1)) + UnitFormat.ElementInTxt));
                report.Add(r.Last.Comment);
                // The global factor must be strictly greater than the safety factor to pass; an
                // equal value is reported as failing.
                if (Sonuclar.adequacy.GlobalFactor > Sonuclar.adequacy.GlobalSafety)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Baslik, Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalFactor) + " " + Dil.isgreaterthensafetyfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalSafety) + " " + Dil.underdeadloads4 + "<b>...√</b>"));
                    report.Add(r.Last.Comment);
                }
                else
                {
                    report.Add("<b>" + Dil.TOTALLYCOLLAPSINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING);
                    r.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Totallycollapsingfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalFactor) + " " + Dil.islessthensafetyfactor + " " + Genel.Bir.Round4(Sonuclar.adequacy.GlobalSafety) + " " + Dil.underdeadloads5 + "<b>...X</b>"));
                    report.Add(r.Last.Comment);
                }
                report.AddPicture("DuvTopGoc");
                // The table has one row per slice plus a header row and a total row. Each slice's
                // driving term is W·sin(A2) and its resisting term is W·cos(A2)·tanφ, using the
                // wet friction angle for slices flagged under water.
                string[,] sliceTable = new string[Sonuclar.data.SliceWeights.Count + 2, 7];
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
                for (int slice = 0; slice < Sonuclar.data.SliceWeights.Count; slice++)
                {
                    int row = slice + 1;
                    sliceTable[row, 0] = row.ToString();
                    sliceTable[row, 1] = Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.KritikAcilar[slice], (UnitPrecision)4));
                    // Angles above π are shown reduced by 2π, e.g. 350° prints as −10°; the sums
                    // use the stored angle unchanged.
                    if (Sonuclar.data.SliceAngles[slice] > Math.PI)
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.SliceAngles[slice] - 2 * Math.PI, (UnitPrecision)4));
                    }
                    else
                    {
                        sliceTable[row, 2] = Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.SliceAngles[slice], (UnitPrecision)4));
                    }
                    sliceTable[row, 3] = Genel.Bir.Round4(UnitFormat.FromSI(Sonuclar.data.SliceWeights[slice], (UnitPrecision)2));
                    resisting = Sonuclar.data.SliceWeights[slice] * Math.Cos(Sonuclar.data.SliceAngles[slice]);
                    driving = Sonuclar.data.SliceWeights[slice] * Math.Sin(Sonuclar.data.SliceAngles[slice]);
                    if (Sonuclar.data.UnderWL[slice])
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
                    sliceTable[row, 5] = Genel.Bir.Round4(UnitFormat.FromSI(driving, (UnitPrecision)2));
                    sliceTable[row, 6] = Genel.Bir.Round4(UnitFormat.FromSI(resisting, (UnitPrecision)2));
                }
                sliceTable[Sonuclar.data.SliceWeights.Count + 1, 4] = "Total";
                sliceTable[Sonuclar.data.SliceWeights.Count + 1, 5] = Genel.Bir.Round4(UnitFormat.FromSI(totalDriving, (UnitPrecision)2));
                sliceTable[Sonuclar.data.SliceWeights.Count + 1, 6] = Genel.Bir.Round4(UnitFormat.FromSI(totalResisting, (UnitPrecision)2));
                report.Add(sliceTable, nDocument.DocObject.Table.Flags.TableLastLine, 1);
            }
            // The reinforced-concrete section design runs last, and a failure there also clears
            // solved.
            writer.BaslikEkle(2, Dil.RCDESIGN);
            if (!base.KesitHesap(r))
            {
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
            return Sonuclar.solved;
        }
    }
}

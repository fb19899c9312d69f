/*
 * Designs the reinforced-concrete sections of a pit-type wall and writes the design report.
 * KesitHesap fills the section slots in Sonuclar.sections: each slot gets a cut line through the
 * geometry points and per-load-row forces, and most slots copy the line of the Explan slot, so
 * that slot must be built first. It then designs each slot in a fixed order: moment sections get a
 * steel area and a shear check, and the others get fixed or default bars. It then places bars,
 * makes the single-beam sections share bars, and writes each slot through AddMomentLines and
 * AddSectionSummary. A positive calcDepth recomputes only the selected slots, then repeats the
 * call with -1 to rebuild the report.
 */
using static Genel.Arayuz;
using System;
using System.Collections.Generic;
using System.Drawing;
using Istinat;
using nDocument;
using System.Drawing.Drawing2D;
using Genel;
using Istinat.Optim.Services;

namespace Istinat
{
    partial class WallPit : WallGen
    {
        /// <summary>
        /// Full pass: depth 0 makes every slot eligible for rebuilding, designs all of them and
        /// ends with MetrajSifirla instead of a second reporting pass.
        /// </summary>
        public override bool KesitHesap(List2<ResInfo> r)
        {
            return KesitHesap(r, 0); //doign all 
        }

        /// <summary>
        /// calcDepth 0 rebuilds and designs every slot; a positive value is a bitmask where bit
        /// 2^slot selects which slots are rebuilt; a negative value rebuilds nothing and only
        /// re-reports the existing slots. r may be null, in which case only the DocBase report is
        /// written.
        /// </summary>
        public override bool KesitHesap(List2<ResInfo> r, int calcDepth)
        {
            WallOptions op = SolvingOpt;
            // Report for wall         
            Rapor.AnalysisMethod.Clear();
            // AnalysisMethod was just cleared, so each call writes the report from scratch; the
            // follow-up -1 pass clears and rewrites it again.
            DocBase DB = Rapor.AnalysisMethod;
            PointF[] ppnt = GeomPnts;
            float deltaX, deltaY;
            // Only deltaX is used below, as the vertical shift of the SingleBeam cut when
            // kademeSay is 1 and KonsCekDonAdet is 2 or 3.
            op.DonKis.KenetKancaBoy(20, out deltaX, out deltaY);

            // With calcDepth = 2^Explan only this block runs; with 0 every block runs; with -1
            // none runs and the existing section object is kept.
            bool doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.Explan)) != 0) : calcDepth == 0;
            if (doIt)
            {
                // Explan uses its own slot number as Index, so Index > 0 later selects it for
                // moment design and moment lines, assuming that slot number is above zero.
                Sonuclar.sections[(int)WallResults.Loc.Explan] = new WallResults.SectionDesign((int)WallResults.Loc.Explan, this);
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line[0] = ppnt[13];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line[1] = ppnt[4];

                Sonuclar.sections[(int)WallResults.Loc.Explan].Forces = new double[op.LoadFacInc.Count, 2];
                // SectionForces returns one row per load factor entry with two columns, taken at
                // the Y of the cut start; they are copied so later clamping of negatives changes
                // only this section's copy.
                var loadM = SectionForces(1,
                    Sonuclar.sections[(int)WallResults.Loc.Explan].Line[0].Y);

                for (int li = 0; li < op.LoadFacInc.Count; li++)
                {
                    Sonuclar.sections[(int)WallResults.Loc.Explan].Forces[li, 0] = loadM[li, 0];
                    Sonuclar.sections[(int)WallResults.Loc.Explan].Forces[li, 1] = loadM[li, 1];
                }
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.SingleBeam)) != 0) : calcDepth == 0;
            if (doIt)
            {
                // A single-beam cut exists when there are at least two tie-back rows or at least
                // one step; otherwise the slot is set to null.
                if (KonsCekDonAdet > 1 || kademeSay > 0)
                {
                    // Index is slot + 2, so the rs and fsr arrays below, which are keyed by Index,
                    // use a different position from the slot itself.
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam] = new WallResults.SectionDesign((int)WallResults.Loc.SingleBeam + 2, this);
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line = new PointF[2];
                    switch (kademeSay)
                    {
                        case 0:
                            // With no steps the cut is interpolated along the segments 13–10 and
                            // 4–9; e.g. KonsCekDonAdet 2 gives f = 1 - 1/3 = 0.667, and 3 gives
                            // 0.75.
                            float f = 1 - 1f / (KonsCekDonAdet + 1);
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[0] = MyM.OrtaNokta(ppnt[13], ppnt[10], f);
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[1] = MyM.OrtaNokta(ppnt[4], ppnt[9], f); ;
                            break;
                        case 1:
                            switch (KonsCekDonAdet)
                            {
                                case 1:
                                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[0] = ppnt[11];
                                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[1] = ppnt[8];
                                    break;
                                case 2:
                                case 3:
                                    // Starts from the Explan cut, which must already exist from
                                    // this call or an earlier one, and shifts its start point by
                                    // deltaX. PointF is a struct, so the array element is changed
                                    // in place.
                                    Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line, 0);
                                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[0].Y += deltaX;
                                    // The end Y is set equal to the shifted start, which keeps the
                                    // cut horizontal at the new height.
                                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[1].Y = Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[0].Y;
                                    break;
                                default:
                                    // With one step, only 1 to 3 tie-back rows are accepted.
                                    throw new ArgumentException();
                            }
                            break;
                        case 2:
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[0] = ppnt[12];
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[1] = ppnt[6];
                            break;
                        default:
                            // Only 0, 1 or 2 steps are accepted.
                            throw new ArgumentException();
                    }

                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Forces = new double[op.LoadFacInc.Count, 2];
                    var loadM = SectionForces(1,
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Line[0].Y);

                    for (int li = 0; li < op.LoadFacInc.Count; li++)
                    {
                        Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Forces[li, 0] = loadM[li, 0];
                        Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Forces[li, 1] = loadM[li, 1];
                    }
                }
                else
                {
                    // Null makes both design loops skip this slot.
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam] = null;
                }
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.SingleBeam2)) != 0) : calcDepth == 0;
            if (doIt)
            {
                // A second beam cut exists for 3 rows; for 2 rows with any step; and for 1 row
                // with 2 steps.
                if (KonsCekDonAdet == 3 || (KonsCekDonAdet == 2 && kademeSay > 0 || KonsCekDonAdet == 1 && kademeSay == 2))
                {
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam2] = new WallResults.SectionDesign((int)WallResults.Loc.SingleBeam2 + 2, this);
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Line = new PointF[2];
                    switch (kademeSay)
                    {
                        case 0:
                            // With no steps this is reached only when KonsCekDonAdet is 3, giving
                            // f2 = 1 - 2/4 = 0.5, below the 0.75 of the first beam cut.
                            float f2 = 1 - 2f / (KonsCekDonAdet + 1);
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Line[0] = MyM.OrtaNokta(ppnt[13], ppnt[10], f2);
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Line[1] = MyM.OrtaNokta(ppnt[4], ppnt[9], f2); ;
                            break;
                        case 1:
                        case 2:
                            // With steps this cut uses the same points 11–8 that SingleBeam uses
                            // for one row and one step.
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Line[0] = ppnt[11];
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Line[1] = ppnt[8];
                            break;
                        default:
                            throw new ArgumentException();
                    }

                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Forces = new double[op.LoadFacInc.Count, 2];
                    var loadM = SectionForces(1,
                        Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Line[0].Y);

                    for (int li = 0; li < op.LoadFacInc.Count; li++)
                    {
                        Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Forces[li, 0] = loadM[li, 0];
                        Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Forces[li, 1] = loadM[li, 1];
                    }
                }
                else
                {
                    Sonuclar.sections[(int)WallResults.Loc.SingleBeam2] = null;
                }
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.LongitudinalBeam0)) != 0) : calcDepth == 0;
            if (doIt)
            {
                // Index -1 keeps this section out of moment design, moment lines and the rs/fsr
                // arrays; its line is only a copy of the Explan cut.
                Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam0] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam0].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam0].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.LongitudinalBeam1)) != 0) : calcDepth == 0;
            if (doIt)
            {
                Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam1] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam1].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam1].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.LongitudinalBeam2)) != 0) : calcDepth == 0;
            if (doIt)
            {
                Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam2] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam2].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.LongitudinalBeam2].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CoveringLeft)) != 0) : calcDepth == 0;
            // The left covering is built only with more than one head row; when it is skipped the
            // slot is not assigned here.
            if (doIt && KonsBasDonAdet > 1)
            {
                Sonuclar.sections[(int)WallResults.Loc.CoveringLeft] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.CoveringLeft].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.CoveringLeft].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CoveringCenter)) != 0) : calcDepth == 0;
            // The centre covering needs more than two head rows.
            if (doIt && KonsBasDonAdet > 2)
            {
                Sonuclar.sections[(int)WallResults.Loc.CoveringCenter] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.CoveringCenter].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.CoveringCenter].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CoveringRight)) != 0) : calcDepth == 0;
            // The right covering is built whenever it is selected, regardless of row counts.
            if (doIt)
            {
                Sonuclar.sections[(int)WallResults.Loc.CoveringRight] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.CoveringRight].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.CoveringRight].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CenterBar1)) != 0) : calcDepth == 0;
            // CenterBar1 needs at least one step and CenterBar2 needs at least two.
            if (doIt && kademeSay > 0)
            {
                Sonuclar.sections[(int)WallResults.Loc.CenterBar1] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.CenterBar1].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.CenterBar1].Line, 0);
            }

            doIt = calcDepth > 0 ? ((calcDepth & (int)Math.Pow(2, (int)WallResults.Loc.CenterBar2)) != 0) : calcDepth == 0;
            if (doIt && kademeSay > 1)
            {
                Sonuclar.sections[(int)WallResults.Loc.CenterBar2] = new WallResults.SectionDesign(-1, this);
                Sonuclar.sections[(int)WallResults.Loc.CenterBar2].Line = new PointF[2];
                Sonuclar.sections[(int)WallResults.Loc.Explan].Line.CopyTo(Sonuclar.sections[(int)WallResults.Loc.CenterBar2].Line, 0);
            }

            // The design heading is added on full and report-only passes, not on a partial bitmask
            // pass.
            if (r != null && calcDepth <= 0) r.Add(new ResInfo(Dil.RCDESIGN));
            // The fixed order in which slots are designed and reported; the switch below has a
            // case for each of these numbers.
            int[] l = new int[] { 1, 11, 12, 5, 6, 7, 8, 9, 10, 2, 3 };

            // Collects the diameters of the enabled longitudinal bar options in option-list order;
            // these are the candidates for default and minimum bars.
            List2<byte> ihll = new List2<byte>();
            for (int a = 0; a < op.IstDon.Boyuna.Count; a++)
            {
                if (op.IstDon.Boyuna[a].acik)
                {
                    ihll.Add(op.IstDon.Boyuna[a].CAP);
                }
            }

            // Per-section message lists keyed by SectionDesign.Index, so only sections with a
            // non-negative Index may use them.
            List<ResInfo>[] rs = new List<ResInfo>[Sonuclar.sections.Length];
            List2<string>[] fsr = new List2<string>[Sonuclar.sections.Length];

            foreach (int i in l)
            {
                WallResults.SectionDesign SorBal = Sonuclar.sections[i];
                // Slots never built, or nulled above, are skipped.
                if (SorBal == null) continue;

                switch (i)
                {
                    // Moment-designed sections: the Explan cut and the two single-beam cuts.
                    case 1: case 11: case 12:
                        bool negM = false;
                        // Negative values in either column are set to 0 in place, so the moment
                        // lines printed later show the clamped values.
                        for (int si = 0; si < op.LoadFacInc.Count; si++)//bu kisim sadece negatif moment olursa calisar
                        {
                            if (SorBal.Forces[si, 0] < 0)
                            {
                                negM = true;
                                SorBal.Forces[si, 0] = 0;
                            }

                            if (SorBal.Forces[si, 1] < 0)
                            {
                                negM = true;
                                SorBal.Forces[si, 1] = 0;
                            }
                        }
                        // One information note per section in which any value was clamped, added
                        // to r and to the report.
                        if (negM && r != null && calcDepth <= 0)
                        {
                            r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Dil.Thenegativemomentvalueissetto0proboblybecauseofpassiveloads));
                            DB.Add(r.Last.Comment);
                        }
                        // rs is created only when there is a result list, but fsr is always
                        // created because the report needs its lines.
                        if (r != null) rs[SorBal.Index] = new List<ResInfo>();

                        fsr[SorBal.Index] = new List2<string>();

                        WallResults.SectionDesign.DesignNote pd = 0;

                        // FindDesMom returns one two-column row per load case; column 0 is used
                        // for bending and column 1 for shear, and it may append lines to rs and
                        // fsr.
                        double[,] yM = FindDesMom(i, calcDepth, op, rs[SorBal.Index], fsr[SorBal.Index]);

                        // The 2D array has two columns, so Length / 2 is the row count.
                        double[] p0 = new double[yM.Length / 2];
                        double[] p1 = new double[yM.Length / 2];
                        for (int ic = 0; ic < p0.Length; ic++)
                        {
                            p0[ic] = yM[ic, 0];
                            p1[ic] = yM[ic, 1];
                        }

                        // A report-only pass (negative depth) skips the design and keeps the area
                        // and bars from the earlier pass.
                        if (calcDepth >= 0)
                        {
                            int m0 = MyM.ArrayMaxMem(p0); //moment max değeri alınır
                            // The area is designed for the largest column-0 value only, with
                            // SorBal.Length() passed as the section dimension, the cover from the
                            // bar options, and FCD and FYD.
                            SorBal.RequiredArea = (float)Betonarme.KesitHesabi(p0[m0], SorBal.Length(), op.DonKis.PasPayi, 1, FCD, FYD);
                            SorBal.Design(SorBal.RequiredArea, 0, SolvingOpt, pd);

                            if (calcDepth >= 0)
                            {
                                string s5 = "";
                                int m1 = MyM.ArrayMaxMem(p1);
                                double v2 = p1[m1];
                                // Upper shear limit 0.22·FCD·Length; e.g. FCD·Length = 10000 gives
                                // 2200, and a shear of 2500 sets ShearForceExceeded.
                                double v1 = 0.22 * FCD * SorBal.Length();

                                if (v1 < v2) SorBal.Errors |= WallResults.SectionDesign.DesignError.ShearForceExceeded;

                                // Concrete shear capacity is 0.65·FCTD·Length reduced by 0.8, i.e.
                                // 0.52·FCTD·Length; e.g. FCTD·Length = 1000 gives v3 = 650, v4 =
                                // 520, so a shear of 600 is an error.
                                double v3 = 0.65 * FCTD * SorBal.Length();
                                double v4 = 0.8 * v3;

                                if (v4 < v2)
                                {
                                    SorBal.Errors |= WallResults.SectionDesign.DesignError.InsufficientShear;
                                    s5 = "!!!!!" + Dil.Error + "!!!!! Vc = " + Bir.Round4(Units.FromSI(v4, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + " < V = " + Bir.Round4(Units.FromSI(v2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + "<b>...X</b>";
                                    if (r != null) rs[SorBal.Index].Add(new ResInfo(ResInfo.InfoTip.Hata, s5));
                                }
                                else
                                {
                                    s5 = "Vc = " + Bir.Round4(Units.FromSI(v4, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + " > V = " + Bir.Round4(Units.FromSI(v2, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + "<b>...√</b>";
                                    if (r != null) rs[SorBal.Index].Add(new ResInfo(s5));
                                }

                                // The check text always goes to fsr so that it appears in the
                                // report whether or not r is given.
                                fsr[SorBal.Index].Add(s5);
                            }
                        }
                        break;

                    case 5: case 6: case 7: case 8: case 9: case 10:
                        // Constructive sections get defaults only while no diameter is set: the
                        // first enabled diameter at spacing 1, marked ByBar and with YMaxV
                        // ignored. This needs at least one enabled diameter.
                        if (SorBal.Diameter == 0)
                        {
                            SorBal.Diameter = ihll[0];
                            SorBal.SetSpacing(1);
                            SorBal.Notes = WallResults.SectionDesign.DesignNote.ByBar;
                            SorBal.IgnoredErrors = WallResults.SectionDesign.DesignError.YMaxV;
                        }
                        break;

                    case 2: case 3:
                        if (calcDepth >= 0)
                        {
                            // Minimum bars are assigned only on a full pass or when calcDepth
                            // equals this slot number.
                            if (calcDepth == i || calcDepth == 0)
                            {
                                SorBal.SetSpacing((float)0.2);
                                SorBal.IgnoredErrors = WallResults.SectionDesign.DesignError.YMaxV;

                                // Example: enabled {8, 12, 16} and minimum 14 gives 16 (the first
                                // larger one in list order); minimum 10 gives 12; with {8, 10} and
                                // minimum 14 the last one, 10, is used.
                                byte minBarDia = (byte)(i == 2 ? 14 : 10);
                                if (ihll.Contains(minBarDia))
                                {
                                    SorBal.Diameter = minBarDia;
                                }
                                else if (ihll.Last > minBarDia)
                                {
                                    foreach (var item in ihll)
                                    {
                                        if (item > minBarDia)
                                        {
                                            SorBal.Diameter = item;
                                            break;
                                        }
                                    }
                                }
                                else SorBal.Diameter = ihll.Last;
                            }
                        }
                        break;

                    default:
                        throw new ArgumentException();
                }
            } //end foreach

            if (calcDepth >= 0)
            {
                // Bars are placed only after every diameter above is set, and only on design
                // passes.
                FindBarLocations(ppnt, StaticPoints(ppnt));
            }

            if (calcDepth >= 0)
            {
                // The single-beam cuts take shared bars according to the number of tie-back rows;
                // 3 rows leave each cut with its own design.
                switch (KonsCekDonAdet)
                {
                    case 3: break;
                    case 1:
                        // With one row, each existing beam cut takes the Explan diameter and
                        // spacing.
                        if (Sonuclar.sections[(int)WallResults.Loc.SingleBeam] != null)
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam].SetBars(Sonuclar.sections[(int)WallResults.Loc.Explan].Diameter, Sonuclar.sections[(int)WallResults.Loc.Explan].Spacing(), 0, false);
                        if (Sonuclar.sections[(int)WallResults.Loc.SingleBeam2] != null)
                            Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].SetBars(Sonuclar.sections[(int)WallResults.Loc.Explan].Diameter, Sonuclar.sections[(int)WallResults.Loc.Explan].Spacing(), 0, false);
                        break;
                    case 2:
                        // With two rows, the cut with the larger required area gives its bars to
                        // the other; on a tie SingleBeam takes SingleBeam2's bars.
                        if (Sonuclar.sections[(int)WallResults.Loc.SingleBeam] != null && Sonuclar.sections[(int)WallResults.Loc.SingleBeam2] != null)
                        {
                            //Select the bigger sided results for Both sides
                            if (Sonuclar.sections[(int)WallResults.Loc.SingleBeam].RequiredArea > Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].RequiredArea)
                                Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].SetBars(Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Diameter, Sonuclar.sections[(int)WallResults.Loc.SingleBeam].Spacing(), 0, false);
                            else
                                Sonuclar.sections[(int)WallResults.Loc.SingleBeam].SetBars(Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Diameter, Sonuclar.sections[(int)WallResults.Loc.SingleBeam2].Spacing(), 0, false);
                        }
                        break;
                    // On design passes, any row count other than 1 to 3 throws.
                    default: throw new InvalidOperationException();
                }
            }

            // Report loop over the same slot order; each existing slot gets a level-3 heading and
            // a summary.
            foreach (int i in l)
            {
                WallResults.SectionDesign SorBal = Sonuclar.sections[i];
                if (SorBal == null) continue;
                if (r != null)
                {
                    r.Add(new ResInfo(ResInfo.InfoTip.Vurgu, Dil.Section + " " + KesitAdi(i)));
                    // Only sections with Index > 0 have collected messages, so only their rs and
                    // fsr lists are replayed.
                    if (SorBal.Index > 0)
                        foreach (ResInfo item in rs[SorBal.Index])
                            r.Add(item);
                }
                DB.AddHeading(3, Dil.Section + " " + KesitAdi(i));

                if (SorBal.Index > 0)
                {//Moment and shears
                    foreach (string item in fsr[SorBal.Index])
                        DB.Add(item);

                    // Moment lines are added only for moment-designed sections.
                    AddMomentLines(i, calcDepth, r, DB);
                }

                AddSectionSummary(i, r, DB);
            }

            // A partial pass ends by re-running with -1, which rebuilds the report from all
            // current slots without redesigning them; full and report-only passes call
            // MetrajSifirla instead.
            if (calcDepth > 0) KesitHesap(r, -1);
            else MetrajSifirla();

            return true;
        }

        /// <summary>
        /// Writes one summary line for a slot to the report and, when r is given, to the result
        /// list, followed by any design warnings.
        /// </summary>
        private void AddSectionSummary(int loc, List<ResInfo> r, DocBase b)
        {
            var wr = Sonuclar.sections[loc];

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
                    // Sections with a required area show it and the provided area, each as a
                    // percentage of Length().
                    double d = wr.Length();
                    // Example: RequiredArea 0.0005 and Length 0.25 give 100·0.0005/0.25 = 0.2,
                    // shown as %0.2.
                    double[] yzd = new double[] { 100 * wr.RequiredArea / d, 100 * wr.AreaPerMeter() / d };
                    yzd[0] = Math.Round(yzd[0], 2);
                    yzd[1] = Math.Round(yzd[1], 2);
                    // Both areas are scaled by 10000 before the cm² label is appended.
                    var asEreR = Bir.cuR4(wr.RequiredArea, 10000) + "cm²";
                    var as2R = Bir.cuR4(wr.AreaPerMeter(), 10000) + "cm²";
                    s = "   --> " + Dil.Areaneeded + asEreR + "(%" + yzd[0] + "), " + Dil.Areaused + as2R + "(%" + yzd[1] + ") "
                        + Dil.Demir + ": " + wr.BarCount() + "ø" + wr.Diameter + "/" + wr.Spacing() * 100;
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    // Constructive sections show only their bar layout, with no area check.
                    s = Dil.Constructivesection + " " + Dil.Demir + ": " + wr.BarCount() + "ø" + wr.Diameter + "/" +
                                   wr.Spacing() * 100;
                    break;

                // Slots outside 1 to 12 are not summarised and throw.
                default:
                    throw new ArgumentException();
            }
            b.Add(s);
            if (r != null) r.Add(new ResInfo(s));
            // Warnings are listed only when error or note flags are set; each message becomes a
            // warning entry in r.
            if (wr.Errors > 0 || wr.Notes > 0)
            {
                List<string> li = wr.GetMessages(SolvingOpt);
                for (int a = 0; a < li.Count; a++)
                {
                    s = "   " + Dil.Designwarning + ":" + li[a];
                    b.Add(s);
                    if (r != null) r.Add(new ResInfo(ResInfo.InfoTip.Uyari, s));
                }
            }
        }

        /// <summary>
        /// Prints the column-0 values of load rows 0, 1 and 2, labelled Mg, Mq and Me, for a
        /// moment-designed section; nothing is written on a partial bitmask pass.
        /// </summary>
        private void AddMomentLines(int loc, int calcDepth, List<ResInfo> r, DocBase b)
        {
            var wr = Sonuclar.sections[loc];

            // Reads rows 0 to 2 directly, so the section's Forces must have at least three load
            // rows.
            if (r != null && calcDepth <= 0) r.Add(new ResInfo(Dil.MomentsGQEforsection + " " + KesitAdi(loc)
                + ": " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(wr.Forces[0, 0], global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length))
                + " / " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(wr.Forces[1, 0], global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length))
                + " / " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(wr.Forces[2, 0], global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length))));
            // The same three values go to the report, each followed by the Units.ElementInForceIn
            // unit label.
            if (calcDepth <= 0) b.Add("Mg = " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(wr.Forces[0, 0], global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length))
                + global::Istinat.Optim.Services.Units.ElementInForceIn + "  Mq = " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(wr.Forces[1, 0], global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length))
                + global::Istinat.Optim.Services.Units.ElementInForceIn + "  Me = " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(wr.Forces[2, 0], global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length))
                + global::Istinat.Optim.Services.Units.ElementInForceIn);
        }
    }
}

/*
 * Builds the reinforcing-bar layout of a wall from its corner points and writes it into
 * Sonuclar.bars. Each placed bar gets a polyline, a code number, a section, optional hooks and a
 * label position. FindBarLocations first clears every bar's Section. It then places, in a fixed
 * order, the main bar run (split into one to three lapped pieces by KonsCekDonAdet), the U-bar run
 * (one to three pieces by KonsBasDonAdet), closed ties (more of them as kademeSay grows) and two
 * open ties, and finally calls CheckBarLengths. Lap and hook lengths come from
 * SolvingOpt.DonKis.KenetKancaBoy for each bar's diameter, and kademeSay decides which corner
 * levels the splits and tie zones use.
 */
using System;
using Istinat;
using System.Drawing;
using Genel;
using static Genel.Arayuz;

namespace Istinat {
    internal partial class WallPit : WallGen {

        /// <summary>
        /// The attribute keeps the runtime from inlining this override into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void FindBarLocations(PointF[] corners, PointF[] extraCorners) {
            // Running code counter, incremented just before each bar takes its Code, so codes
            // start at 1 and follow placement order. For KonsCekDonAdet 2, KonsBasDonAdet 1 and
            // kademeSay 0, the codes are: bar 1 gets 1, bar 11 gets 2, bar 4 gets 3, bar 8 gets 4,
            // bar 2 gets 5 and bar 3 gets 6.
            int barNo = 0;
            int idx;
            // Nulls Section on every entry, so a bar this pass does not place ends with a null
            // Section, while each placed bar gets one below. Points and Code of unplaced entries
            // are not reset here.
            for (idx = 0; idx < Sonuclar.bars.Length; idx++) {
                Sonuclar.bars[idx].Section = null;
            }
            // Offset applied from the corners to the bar points, in the same units as the corner
            // coordinates.
            float cover = (float)SolvingOpt.DonKis.PasPayi;
            bool hasHook;
            float hookLen, lapLen;
            // Computed once; every AddHooks call below depends on it, so either all bars that take
            // hooks get them or none do.
            hasHook = Betonarme.KancaVar(Fyk);
            //---- directions
            Vec2[] verts = new Vec2[corners.Length];
            for (int j = 0; j < verts.Length; j++) {
                verts[j] = new Vec2(corners[j]);
            }
            // Eight directions 45 degrees apart, counterclockwise from +X. Opposite directions
            // differ by four in index (2 and 6, 1 and 5, 3 and 7), which the lap offsets and hook
            // pairs rely on.
            Vec2[] dirs = {
                new Vec2(1, 0),
                new Vec2(1, 1),
                new Vec2(0, 1),
                new Vec2(-1, 1),
                new Vec2(-1, 0),
                new Vec2(-1, -1),
                new Vec2(0, -1),
                new Vec2(1, -1),
            };
            // Normalising makes the diagonals unit length, for example dirs[1] becomes about
            // (0.707, 0.707), so every direction scaled by a length moves exactly that length.
            for (int j = 0; j < dirs.Length; j++)
                dirs[j].Normalise();
            Vec2 startPt, lapPt, endPt, tailPt;
            Vec2 midPt, thirdPt1, thirdPt2;
            // lapLen and hookLen are overwritten for each later bar, so every use below takes the
            // values from the most recent KenetKancaBoy call.
            Sonuclar.bars[1].Section = Sonuclar.sections[1];
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[1].Section.Diameter, out lapLen, out hookLen);
            // startPt, endPt and tailPt sit cover inside corners 1, 10 and 9, and lapPt lies a
            // full lap along +X from startPt. The first and last main pieces share these ends
            // however the run is split, and the U-bars reuse startPt and endPt.
            startPt = verts[1] + dirs[0] * cover + dirs[2] * cover;
            lapPt = startPt + dirs[0] * lapLen;
            endPt = verts[10] + dirs[0] * cover + dirs[6] * cover;
            tailPt = verts[9] + dirs[4] * cover + dirs[6] * cover;
            // KonsCekDonAdet picks how many pieces the main run is cut into: bars 1, 11 and 12 in
            // that order. Any value other than 1 to 3 throws ArgumentException.
            switch (KonsCekDonAdet) {
                case 1:
                    barNo++;
                    Sonuclar.bars[1].Code = barNo;
                    Sonuclar.bars[1].Points = new List2<PointF>();
                    Sonuclar.bars[1].Points.Add(lapPt.ToPointF);
                    Sonuclar.bars[1].Points.Add(startPt.ToPointF);
                    Sonuclar.bars[1].Points.Add(endPt.ToPointF);
                    Sonuclar.bars[1].Points.Add(tailPt.ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[1].AddHooks(dirs[3], dirs[5], hookLen, true);
                    }
                    Sonuclar.bars[1].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    // Label point 30% of the way from startPt to endPt.
                    Sonuclar.bars[1].TextPos = (startPt * .7 + endPt * .3).ToPointF;
                    break;
                case 2:
                    barNo++;
                    Sonuclar.bars[1].Code = barNo;
                    Sonuclar.bars[1].Points = new List2<PointF>();
                    Sonuclar.bars[1].Points.Add(lapPt.ToPointF);
                    Sonuclar.bars[1].Points.Add(startPt.ToPointF);
                    // kademeSay picks the split point. For 0 it is the midpoint, so startPt (0, 0)
                    // and endPt (0, 3) give midPt (0, 1.5). Any value above 2 throws before
                    // anything of bar 11 is built.
                    switch (kademeSay) {
                        case 0:
                            midPt = (startPt + endPt) / 2;
                            break;
                        case 1:
                            // The split sits half of bar 1's lap beyond corners[3].Y, on startPt's
                            // vertical line.
                            midPt = new Vec2(startPt.X, corners[3].Y + lapLen / 2f);
                            break;
                        case 2:
                            midPt = new Vec2(startPt.X, (corners[4].Y + corners[5].Y) / 2f);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    // Bar 1 stops half its own lap past midPt along dirs[2]. With midPt (0, 1.5)
                    // and lapLen 0.6 its last point is (0, 1.8).
                    Sonuclar.bars[1].Points.Add((midPt + dirs[2] * lapLen * .5).ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[1].AddHooks(dirs[3], dirs[7], hookLen, true);
                    }
                    Sonuclar.bars[1].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    Sonuclar.bars[1].TextPos = (startPt * .7 + midPt * .3).ToPointF;

                    barNo++;
                    Sonuclar.bars[11].Code = barNo;
                    Sonuclar.bars[11].Section = Sonuclar.sections[11];
                    Sonuclar.bars[11].Points = new List2<PointF>();
                    // Recomputed for bar 11's diameter, so its start point and hooks use its own
                    // lap and hook length. Its first point lies half of that lap from midPt along
                    // dirs[6], the opposite side from bar 1's end.
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[11].Section.Diameter, out lapLen, out hookLen);
                    Sonuclar.bars[11].Points.Add((midPt + dirs[6] * lapLen * .5).ToPointF);
                    Sonuclar.bars[11].Points.Add(endPt.ToPointF);
                    Sonuclar.bars[11].Points.Add(tailPt.ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[11].AddHooks(dirs[1], dirs[5], hookLen, true);
                    }
                    Sonuclar.bars[11].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -5);
                    Sonuclar.bars[11].TextPos = (midPt * .7 + endPt * .3).ToPointF;
                    break;
                case 3:
                    barNo++;
                    Sonuclar.bars[1].Code = barNo;
                    Sonuclar.bars[1].Points = new List2<PointF>();
                    Sonuclar.bars[1].Points.Add(lapPt.ToPointF);
                    Sonuclar.bars[1].Points.Add(startPt.ToPointF);
                    switch (kademeSay) {
                        case 0:
                            // Cuts at one and two thirds of the run. startPt (0, 0) and endPt (0,
                            // 3) give (0, 1) and (0, 2).
                            thirdPt1 = (startPt * 2 + endPt) / 3;
                            thirdPt2 = (startPt + endPt * 2) / 3;
                            break;
                        case 1:
                        case 2:
                            // kademeSay values 1 and 2 share the same cut levels, corners[4].Y and
                            // corners[7].Y, on startPt's vertical line.
                            thirdPt1 = new Vec2(startPt.X, corners[4].Y);
                            thirdPt2 = new Vec2(startPt.X, corners[7].Y);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    Sonuclar.bars[1].Points.Add((thirdPt1 + dirs[2] * lapLen * .5).ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[1].AddHooks(dirs[3], dirs[7], hookLen, true);
                    }
                    Sonuclar.bars[1].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    Sonuclar.bars[1].TextPos = (startPt * .7 + thirdPt1 * .3).ToPointF;

                    barNo++;
                    Sonuclar.bars[11].Code = barNo;
                    Sonuclar.bars[11].Section = Sonuclar.sections[11];
                    Sonuclar.bars[11].Points = new List2<PointF>();
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[11].Section.Diameter, out lapLen, out hookLen);
                    // The middle piece has just two points: from half its lap before thirdPt1 to
                    // half its lap past thirdPt2. It has no bent legs, only hooks.
                    Sonuclar.bars[11].Points.Add((thirdPt1 + dirs[6] * lapLen * .5).ToPointF);
                    Sonuclar.bars[11].Points.Add((thirdPt2 + dirs[2] * lapLen * .5).ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[11].AddHooks(dirs[1], dirs[7], hookLen, true);
                    }
                    Sonuclar.bars[11].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -5);
                    Sonuclar.bars[11].TextPos = (thirdPt1 * .7 + thirdPt2 * .3).ToPointF;

                    barNo++;
                    Sonuclar.bars[12].Code = barNo;
                    Sonuclar.bars[12].Section = Sonuclar.sections[12];
                    Sonuclar.bars[12].Points = new List2<PointF>();
                    // Recomputed again so bar 12's start offset and hooks use its own diameter
                    // rather than bar 11's.
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[12].Section.Diameter, out lapLen, out hookLen);
                    Sonuclar.bars[12].Points.Add((thirdPt2 + dirs[6] * lapLen * .5).ToPointF);
                    Sonuclar.bars[12].Points.Add(endPt.ToPointF);
                    Sonuclar.bars[12].Points.Add(tailPt.ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[12].AddHooks(dirs[1], dirs[5], hookLen, true);
                    }
                    Sonuclar.bars[12].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -5);
                    Sonuclar.bars[12].TextPos = (thirdPt2 * .7 + endPt * .3).ToPointF;
                    break;
                default:
                    throw new ArgumentException();
            }
            //---- U-bars
            Sonuclar.bars[4].Section = Sonuclar.sections[5];
            // The U-run pieces take sections 5, 6 and 7 for bars 4, 13 and 15. From here lapLen
            // and hookLen hold bar 4's values.
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[4].Section.Diameter, out lapLen, out hookLen);
            Vec2 uTop, uBottom;
            Vec2 corner, ptA, ptB, ptC, ptD, ptE;
            float lapLen13, hookLen13, lapLen15, hookLen15;
            // uTop lies cover inside corners[4].X at the top level (corners[1].Y), and uBottom
            // lies cover inside corner 9 in both axes.
            uTop = new Vec2(corners[4].X - cover, corners[1].Y + cover);
            uBottom = new Vec2(corners[9].X - cover, corners[9].Y - cover);
            // KonsBasDonAdet picks one to three pieces, otherwise NotImplementedException. Every
            // variant starts at startPt and finishes at endPt, the same ends as the main run.
            switch (KonsBasDonAdet) {
                case 1:
                    barNo++;
                    Sonuclar.bars[4].Code = barNo;
                    Sonuclar.bars[4].Points = new List2<PointF>();
                    // Single piece: across to uBottom's x at the top level, down to uBottom, then
                    // back to endPt.
                    corner = new Vec2(uBottom.X, uTop.Y);
                    Sonuclar.bars[4].Points.Add(startPt.ToPointF);
                    Sonuclar.bars[4].Points.Add(corner.ToPointF);
                    Sonuclar.bars[4].Points.Add(uBottom.ToPointF);
                    Sonuclar.bars[4].Points.Add(endPt.ToPointF);
                    if (hasHook) {
                        Sonuclar.bars[4].AddHooks(dirs[1], dirs[7], hookLen, true);
                    }
                    Sonuclar.bars[4].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    Sonuclar.bars[4].TextPos = (uTop * .7 + uBottom * .3).ToPointF;
                    break;
                case 2:
                    barNo++;
                    Sonuclar.bars[4].Code = barNo;
                    Sonuclar.bars[4].Points = new List2<PointF>();
                    // Both codes are taken before any points are added, so bar 13's code follows
                    // bar 4's whichever kademeSay branch runs.
                    barNo++;
                    Sonuclar.bars[13].Code = barNo;
                    Sonuclar.bars[13].Points = new List2<PointF>();
                    Sonuclar.bars[13].Section = Sonuclar.sections[6];
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[13].Section.Diameter, out lapLen13, out hookLen13);

                    ptA = new Vec2(corners[7].X - cover, uTop.Y);
                    Sonuclar.bars[4].Points.Add(startPt.ToPointF);
                    Sonuclar.bars[4].Points.Add(ptA.ToPointF);
                    // Only 0 splits at the middle of the U leg. Any nonzero kademeSay, even one
                    // the other switches reject, takes the else branch.
                    if (kademeSay == 0) {
                        ptB = (uTop + uBottom) / 2;
                        ptC = ptB + dirs[2] * lapLen / 2;
                        ptD = ptB + dirs[6] * lapLen13 / 2;
                        Sonuclar.bars[4].Points.Add(ptC.ToPointF);
                        Sonuclar.bars[13].Points.Add(ptD.ToPointF);
                    } else {
                        // Bar 4 turns at corner 7 (cover inside on both axes) and runs back toward
                        // corner 1's x at that same level.
                        ptE = new Vec2(corners[7]);
                        ptE.X -= cover;
                        ptE.Y -= cover;
                        Sonuclar.bars[4].Points.Add(ptE.ToPointF);
                        ptE.X = corners[1].X + cover;
                        Sonuclar.bars[4].Points.Add(ptE.ToPointF);
                        corner = new Vec2(corners[8]);
                        corner.X -= cover;
                        // Bar 13 begins a full lap13 lower in Y than corner 8, cover inside its x,
                        // then runs to uBottom and endPt.
                        corner.Y -= lapLen13;
                        Sonuclar.bars[13].Points.Add(corner.ToPointF);
                    }
                    Sonuclar.bars[13].Points.Add(uBottom.ToPointF);
                    Sonuclar.bars[13].Points.Add(endPt.ToPointF);
                    // The label is placed from points 1 and 2 of bar 4, so bar 4 must already have
                    // at least three points, which both branches above guarantee.
                    Sonuclar.bars[4].TextPos = MyM.OrtaNokta(Sonuclar.bars[4].Points[1], Sonuclar.bars[4].Points[2], .3f);
                    if (hasHook) {
                        Sonuclar.bars[4].AddHooks(dirs[1], dirs[5], hookLen, true);
                    }
                    Sonuclar.bars[4].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    Sonuclar.bars[13].TextPos = MyM.OrtaNokta(Sonuclar.bars[13].Points[0], Sonuclar.bars[13].Points[1], .3f);
                    if (hasHook) {
                        Sonuclar.bars[13].AddHooks(dirs[3], dirs[7], hookLen13, true);
                    }
                    Sonuclar.bars[13].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    break;
                case 3:
                    barNo++;
                    Sonuclar.bars[4].Code = barNo;
                    Sonuclar.bars[4].Points = new List2<PointF>();
                    barNo++;
                    Sonuclar.bars[13].Code = barNo;
                    Sonuclar.bars[13].Points = new List2<PointF>();
                    Sonuclar.bars[13].Section = Sonuclar.sections[6];
                    barNo++;
                    Sonuclar.bars[15].Code = barNo;
                    Sonuclar.bars[15].Points = new List2<PointF>();
                    Sonuclar.bars[15].Section = Sonuclar.sections[7];
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[13].Section.Diameter, out lapLen13, out hookLen13);
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[15].Section.Diameter, out lapLen15, out hookLen15);
                    Sonuclar.bars[4].Points.Add(startPt.ToPointF);
                    Sonuclar.bars[4].Points.Add(uTop.ToPointF);
                    if (kademeSay == 0) {
                        // One-third and two-third points between uTop and uBottom. Bar 4 and bar
                        // 13 lap around ptA, and bar 13 and bar 15 lap around ptB, each end half
                        // its own lap from the cut.
                        ptA = (uTop * 2 + uBottom) / 3;
                        ptB = (uTop + uBottom * 2) / 3;
                        ptC = ptA + dirs[2] * lapLen / 2;
                        ptD = ptA + dirs[6] * lapLen13 / 2;
                        ptE = ptB + dirs[2] * lapLen13 / 2;
                        Vec2 ptF = ptB + dirs[6] * lapLen15 / 2;
                        Sonuclar.bars[4].Points.Add(ptC.ToPointF);
                        Sonuclar.bars[13].Points.Add(ptD.ToPointF);
                        Sonuclar.bars[13].Points.Add(ptE.ToPointF);
                        Sonuclar.bars[15].Points.Add(ptF.ToPointF);
                    } else if (kademeSay == 1) {
                        // Bar 4 laps with bar 13 midway between uTop and corner 7's inset point.
                        // Bar 13 then runs along corner 7's level back to corner 1's x.
                        Vec2 tieTop = new Vec2(corners[7]);
                        tieTop.X -= cover;
                        tieTop.Y -= cover;
                        Vec2 tieBottom = new Vec2(corners[8]);
                        tieBottom.X -= cover;
                        Vec2 tieMid = (tieTop + uTop) / 2;
                        Vec2 tieMidUp = tieMid + dirs[2] * lapLen / 2;
                        Vec2 tieMidDown = tieMid + dirs[6] * lapLen13 / 2;
                        // Bar 15 starts a full lap15 along dirs[6] from corner 8's inset point,
                        // then runs down to uBottom and endPt.
                        Vec2 lapStart = tieBottom + dirs[6] * lapLen15;
                        Sonuclar.bars[4].Points.Add(tieMidUp.ToPointF);
                        Sonuclar.bars[13].Points.Add(tieMidDown.ToPointF);
                        Sonuclar.bars[13].Points.Add(tieTop.ToPointF);
                        tieTop.X = corners[1].X + cover;
                        Sonuclar.bars[13].Points.Add(tieTop.ToPointF);
                        Sonuclar.bars[15].Points.Add(lapStart.ToPointF);
                    } else if (kademeSay == 2) {
                        // The U run ends at corner 5. Bar 13 runs from a full lap13 below corner 6
                        // to corner 7, and bar 15 from a full lap15 below corner 8 onward. Each
                        // inset point is pulled in by cover.
                        Vec2 pt5 = new Vec2(corners[5]);
                        pt5.X -= cover;
                        pt5.Y -= cover;
                        Vec2 pt6 = new Vec2(corners[6]);
                        pt6.X -= cover;
                        Vec2 pt7 = new Vec2(corners[7]);
                        pt7.X -= cover;
                        pt7.Y -= cover;
                        Vec2 pt8 = new Vec2(corners[8]);
                        pt8.X -= cover;
                        Vec2 lap6 = pt6 + dirs[6] * lapLen13;
                        Vec2 lap8 = pt8 + dirs[6] * lapLen15;
                        Sonuclar.bars[4].Points.Add(pt5.ToPointF);
                        Sonuclar.bars[13].Points.Add(lap6.ToPointF);
                        Sonuclar.bars[13].Points.Add(pt7.ToPointF);
                        Sonuclar.bars[15].Points.Add(lap8.ToPointF);
                    } else {
                        throw new NotImplementedException();
                    }
                    // Whatever kademeSay chose, the last piece always finishes through uBottom to
                    // endPt, closing the U at the main run's end.
                    Sonuclar.bars[15].Points.Add(uBottom.ToPointF);
                    Sonuclar.bars[15].Points.Add(endPt.ToPointF);
                    Sonuclar.bars[4].TextPos = MyM.OrtaNokta(Sonuclar.bars[4].Points[1], Sonuclar.bars[4].Points[2], .3f);
                    if (hasHook) {
                        Sonuclar.bars[4].AddHooks(dirs[1], dirs[5], hookLen, true);
                    }
                    Sonuclar.bars[4].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    // Bar 13 has at least two points in every branch, so indexing Points[1] holds
                    // here.
                    Sonuclar.bars[13].TextPos = MyM.OrtaNokta(Sonuclar.bars[13].Points[0], Sonuclar.bars[13].Points[1], .3f);
                    if (hasHook) {
                        Sonuclar.bars[13].AddHooks(dirs[3], dirs[5], hookLen13, true);
                    }
                    Sonuclar.bars[13].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    Sonuclar.bars[15].TextPos = MyM.OrtaNokta(Sonuclar.bars[15].Points[0], Sonuclar.bars[15].Points[1], .3f);
                    if (hasHook) {
                        Sonuclar.bars[15].AddHooks(dirs[3], dirs[7], hookLen15, true);
                    }
                    Sonuclar.bars[15].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    break;
                default:
                    throw new NotImplementedException();
            }
            //---- Closed Ties
            Sonuclar.bars[8].Section = Sonuclar.sections[8];
            barNo++;
            Sonuclar.bars[8].Code = barNo;
            Sonuclar.bars[8].Points = new List2<PointF>();
            // Inset for ties: cover plus the main bar's diameter from DiameterMeters. For example,
            // cover 0.05 and 0.016 give 0.066, and with corners[1].X 0 and corners[4].X 0.4 the
            // stirrup length is 0.4 − 0.132 = 0.268.
            float tieOffset = (float)(cover + Sonuclar.sections[1].DiameterMeters());
            Sonuclar.bars[8].StirrupLength = corners[4].X - corners[1].X - 2 * tieOffset;
            // kademeSay sets where the first tie zone ends: corner 9, 7 or 5. With KonsCekDonAdet
            // 1 and KonsBasDonAdet 1 or 2, no earlier switch checks kademeSay, so this default is
            // where a value above 2 first throws.
            switch (kademeSay) {
                case 0:
                    Sonuclar.bars[8].Points.Add(new PointF(corners[1].X + tieOffset, corners[9].Y - tieOffset));
                    break;
                case 1:
                    Sonuclar.bars[8].Points.Add(new PointF(corners[1].X + tieOffset, corners[7].Y - tieOffset));
                    break;
                case 2:
                    Sonuclar.bars[8].Points.Add(new PointF(corners[1].X + tieOffset, corners[5].Y - tieOffset));
                    break;
                default:
                    throw new ArgumentException();
            }
            // Closed ties keep only two points on the line x = corners[1].X + tieOffset; their
            // width is carried separately in StirrupLength.
            Sonuclar.bars[8].Points.Add(new PointF(corners[1].X + tieOffset, corners[4].Y));
            Sonuclar.bars[8].TextPos = MyM.OrtaNokta(Sonuclar.bars[8].Points[0], Sonuclar.bars[8].Points[1], .3f);
            // A second tie zone exists only when kademeSay is above 0; its width and range depend
            // on whether a third zone follows.
            if (kademeSay > 0) {
                Sonuclar.bars[9].Section = Sonuclar.sections[9];
                barNo++;
                Sonuclar.bars[9].Code = barNo;
                Sonuclar.bars[9].Points = new List2<PointF>();
                // With two steps, bar 9 covers the corner 7 to corner 6 band, and bar 10 below
                // takes the corner 9 to corner 8 band. With one step, bar 9 takes that lowest band
                // itself.
                if (kademeSay > 1) {
                    Sonuclar.bars[9].StirrupLength = corners[6].X - corners[1].X - 2f * tieOffset;
                    Sonuclar.bars[9].Points.Add(new PointF(corners[1].X + tieOffset, corners[7].Y - tieOffset));
                    Sonuclar.bars[9].Points.Add(new PointF(corners[1].X + tieOffset, corners[6].Y));
                } else {
                    Sonuclar.bars[9].StirrupLength = corners[8].X - corners[1].X - 2 * tieOffset;
                    Sonuclar.bars[9].Points.Add(new PointF(corners[1].X + tieOffset, corners[9].Y - tieOffset));
                    Sonuclar.bars[9].Points.Add(new PointF(corners[1].X + tieOffset, corners[8].Y));
                }
                Sonuclar.bars[9].TextPos = MyM.OrtaNokta(Sonuclar.bars[9].Points[0], Sonuclar.bars[9].Points[1], .3f);
            }
            // Third zone, only for kademeSay 2 and above, always spanning corner 9 to corner 8
            // with width up to corners[8].X.
            if (kademeSay > 1) {
                Sonuclar.bars[10].Section = Sonuclar.sections[10];
                barNo++;
                Sonuclar.bars[10].Code = barNo;
                Sonuclar.bars[10].Points = new List2<PointF>();
                Sonuclar.bars[10].StirrupLength = corners[8].X - corners[1].X - 2f * tieOffset;
                Sonuclar.bars[10].Points.Add(new PointF(corners[1].X + tieOffset, corners[9].Y - tieOffset));
                Sonuclar.bars[10].Points.Add(new PointF(corners[1].X + tieOffset, corners[8].Y));
                Sonuclar.bars[10].TextPos = MyM.OrtaNokta(Sonuclar.bars[10].Points[0], Sonuclar.bars[10].Points[1], .3f);
            }
            //---- Open Ties
            Sonuclar.bars[2].Section = Sonuclar.sections[2];
            // Open tie with five points: up the inner face from corner 3's level to corner 1's
            // level, across to corner 2's x, back down, then out to corners[4].X. No lap, hook or
            // rounding is looked up for it.
            barNo++;
            Sonuclar.bars[2].Code = barNo;
            Sonuclar.bars[2].Points = new List2<PointF>();
            Sonuclar.bars[2].Points.Add(new PointF(corners[1].X + tieOffset, corners[3].Y - tieOffset));
            Sonuclar.bars[2].Points.Add(new PointF(corners[1].X + tieOffset, corners[1].Y + tieOffset));
            Sonuclar.bars[2].Points.Add(new PointF(corners[2].X - tieOffset, corners[1].Y + tieOffset));
            Sonuclar.bars[2].Points.Add(new PointF(corners[2].X - tieOffset, corners[3].Y - tieOffset));
            Sonuclar.bars[2].Points.Add(new PointF(corners[4].X, corners[3].Y - tieOffset));
            Sonuclar.bars[2].TextPos = MyM.OrtaNokta(Sonuclar.bars[2].Points[1], Sonuclar.bars[2].Points[2], .3f);

            Sonuclar.bars[3].Section = Sonuclar.sections[3];
            barNo++;
            Sonuclar.bars[3].Code = barNo;
            // Only hookLen from this call is used, for bar 3's hooks; lapLen is not read
            // afterward.
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[3].Section.Diameter, out lapLen, out hookLen);
            Sonuclar.bars[3].Points = new List2<PointF>();
            // The first leg is a fixed 0.2 along the top level, ending cover inside corner 2's x.
            Sonuclar.bars[3].Points.Add(new PointF(corners[2].X - cover - .2f, corners[1].Y + cover));
            Sonuclar.bars[3].Points.Add(new PointF(corners[2].X - cover, corners[1].Y + cover));
            Sonuclar.bars[3].Points.Add(new PointF(corners[2].X - cover, corners[3].Y - cover));
            // The bar ends halfway between corners[1].X and corners[4].X, at corner 3's level less
            // cover.
            Sonuclar.bars[3].Points.Add(new PointF((corners[1].X + corners[4].X) / 2, corners[3].Y - cover));
            Sonuclar.bars[3].TextPos = MyM.OrtaNokta(Sonuclar.bars[3].Points[2], Sonuclar.bars[3].Points[3], .3f);
            if (hasHook) {
                Sonuclar.bars[3].AddHooks(dirs[1], dirs[7], hookLen, true);
            }
            // Runs only after every placed bar has its points, section and code.
            CheckBarLengths();
        }
    }
}

/*
 * Builds the cross-section outline of a wall and turns it into quantity figures.
 * CalculateGeomPoints places the corners of a base slab, an optional key below it and a stem with
 * haunch points. It also places the back and front fill levels and two water lines, and returns
 * them as a fixed 26-entry array whose positions carry meaning. MetrajSifirla rebuilds IsMiktari
 * from Sonuclar's bars and ties, giving each a number, count, diameter and length, and reorders
 * the entries by bar code. It then adds concrete volume and formwork area from Alan, DuvarGen and
 * GeomPnts, so those must already hold the current geometry.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Istinat
{
    public partial class WallCons : WallGen
    {
        /// <summary>
        /// Y grows upward from the base bottom at origin (0,0), and X runs from the toe end at 0 to
        /// the heel end at Lt. Several points are found by intersecting a horizontal line with a
        /// face; where KesisimLL reports no hit, the point keeps its (0,0) start value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PointF[] CalculateGeomPoints()
        {
            double x;
            double y;
            double ix = 0.0;
            double iy = 0.0;
            // RealPoints is published as the point count, while the returned array always has 26
            // entries.
            GeomNoktaSayisi = RealPoints;
            PointF hit = new PointF(0f, 0f);
            PointF start = new PointF(0f, 0f);
            PointF origin = new PointF(0f, 0f);
            // The key is a rectangle hanging below the base, from x=a4 to a4+dd and down to -Hd.
            x = a4;
            y = 0.0;
            PointF keyTopLeft = new PointF((float)x, (float)y);
            y -= Hd;
            PointF keyBottomLeft = new PointF((float)x, (float)y);
            x += dd;
            PointF keyBottomRight = new PointF((float)x, (float)y);
            y = 0.0;
            PointF keyTopRight = new PointF((float)x, (float)y);
            // Without a key all four corners fold onto the origin, so later reads of keyTopLeft,
            // keyBottomRight and keyTopRight resolve to 0.
            if (!DisVar)
            {
                keyTopLeft = origin;
                keyBottomLeft = origin;
                keyBottomRight = origin;
                keyTopRight = origin;
            }
            // y is still 0 here, so the heel end sits on the base bottom.
            x = Lt;
            PointF heelBottom = new PointF((float)x, (float)y);
            y = dt;
            PointF heelTop = new PointF((float)x, (float)y);
            // The back face runs from a1+dp2 at the base top (y=dt) to a3+dp1 at the stem top
            // (y=dt+Ht); the front face runs from a1 to a3 at the same heights.
            x = a1 + dp2;
            PointF stemBackBase = new PointF((float)x, (float)y);
            x = a3 + dp1;
            y += Ht;
            PointF stemBackTop = new PointF((float)x, (float)y);
            PointF backHaunch = new PointF(0f, 0f);
            // backHaunch is where the horizontal line Ho above the base top crosses the back face;
            // the points (0, y) and (1, y) only fix that line's direction.
            if (Genel.MyM.KesisimLL(0.0, heelTop.Y + Ho, 1.0, heelTop.Y + Ho, stemBackBase.X, stemBackBase.Y, stemBackTop.X, stemBackTop.Y, ref ix, ref iy, true))
            {
                backHaunch.X = (float)ix;
                backHaunch.Y = (float)iy;
            }
            x = a3;
            PointF stemFrontTop = new PointF((float)x, (float)y);
            x = a1;
            y = dt;
            PointF stemFrontBase = new PointF((float)x, (float)y);
            x = 0.0;
            PointF toeTop = new PointF((float)x, (float)y);
            PointF frontHaunch = new PointF(0f, 0f);
            if (Genel.MyM.KesisimLL(0.0, heelTop.Y + Ho, 1.0, heelTop.Y + Ho, stemFrontTop.X, stemFrontTop.Y, stemFrontBase.X, stemFrontBase.Y, ref ix, ref iy, true))
            {
                frontHaunch.X = (float)ix;
                frontHaunch.Y = (float)iy;
            }
            // Both points bring the stem-top X values down to the base top level.
            PointF frontTopBase = new PointF(stemFrontTop.X, toeTop.Y);
            PointF backTopBase = new PointF(stemBackTop.X, toeTop.Y);
            // With no slope, the fill surface ends level with the stem top, directly above the
            // heel end.
            PointF fillTop = new PointF(heelBottom.X, stemBackTop.Y);
            if (sAng != 0.0)
            {
                // A second point, derived from stemBackTop and sAng, defines the sloped fill line,
                // and intersecting it with the vertical through the heel end gives fillTop. x and
                // y are passed by value as inputs before the ref outputs overwrite them.
                Genel.MyM.NoktaDondur((double)stemBackTop.X, (double)stemBackTop.Y, 10.0, 0.0, sAng, out x, out y);
                if (Genel.MyM.KesisimLL(heelBottom.X, heelBottom.Y, heelTop.X, heelTop.Y, stemBackTop.X, stemBackTop.Y, x, y, ref x, ref y, true))
                {
                    fillTop.X = (float)x;
                    fillTop.Y = (float)y;
                }
            }
            // Front fill is a horizontal line at height Ht2 starting at the toe end; its end lies
            // on whichever part of the front profile that height reaches.
            PointF frontFillStart = new PointF(toeTop.X, (float)Ht2);
            x = frontFillStart.X + 10f;
            y = frontFillStart.Y;
            PointF frontFillEnd = new PointF((float)x, (float)y);
            // Above the haunch the line meets the stem front face; between toe top and haunch it
            // meets the toe-to-haunch segment; at or below the toe top there is no front fill and
            // the line collapses to a point. Only X is copied back, so Y stays at Ht2.
            if (frontFillStart.Y > frontHaunch.Y)
            {
                if (Genel.MyM.KesisimLL(frontFillStart.X, frontFillStart.Y, frontFillEnd.X, frontFillEnd.Y, stemFrontTop.X, stemFrontTop.Y, stemFrontBase.X, stemFrontBase.Y, ref x, ref y, true))
                {
                    frontFillEnd.X = (float)x;
                }
            }
            else if (frontFillStart.Y > toeTop.Y)
            {
                if (Genel.MyM.KesisimLL(frontFillStart.X, frontFillStart.Y, frontFillEnd.X, frontFillEnd.Y, toeTop.X, toeTop.Y, frontHaunch.X, frontHaunch.Y, ref x, ref y, true))
                {
                    frontFillEnd.X = (float)x;
                }
            }
            else
            {
                frontFillEnd = frontFillStart;
            }
            // fillLevel lies Hz below fillTop, on the same vertical.
            PointF fillLevel = new PointF(fillTop.X, fillTop.Y - (float)Hz);
            // Water height wl is measured up from the key bottom, or from 0 without a key, and
            // clamped between that level and fillLevel. For example, a key bottom of -0.5 and wl
            // 1.2 give y 0.7. The ±1 X offsets are overwritten further down.
            PointF backWaterStart = new PointF(origin.X - 1f, keyBottomRight.Y + (float)wl);
            if (backWaterStart.Y > fillLevel.Y)
            {
                backWaterStart.Y = fillLevel.Y;
            }
            if (backWaterStart.Y < keyBottomRight.Y)
            {
                backWaterStart.Y = keyBottomRight.Y;
            }
            PointF backWaterEnd = new PointF(heelTop.X + 1f, backWaterStart.Y);
            // The front water line takes the same height but cannot rise above the front fill end.
            PointF frontWaterStart = new PointF(backWaterEnd.X, backWaterStart.Y);
            if (frontWaterStart.Y > frontFillEnd.Y)
            {
                frontWaterStart.Y = frontFillEnd.Y;
            }
            PointF frontWaterEnd = new PointF(backWaterStart.X, frontWaterStart.Y);
            // Each water line's start X moves to where its height meets the wall profile. The
            // tests run from the bottom up: below the base the key side, within the base the slab
            // end, then the haunch segment, the upper stem face and, for the back, the sloped fill
            // line.
            if (wl > 0.0)
            {
                // For example, with dt 0.6 and water at y 0.4 the second test holds, and the back
                // line starts at the heel end.
                if (heelBottom.Y >= backWaterStart.Y)
                {
                    hit.X = keyTopRight.X;
                    hit.Y = backWaterStart.Y;
                }
                else if (heelTop.Y >= backWaterStart.Y)
                {
                    hit.X = heelTop.X;
                    hit.Y = backWaterStart.Y;
                }
                else if (backHaunch.Y >= backWaterStart.Y)
                {
                    Genel.MyM.KesisimLL(backWaterStart, backWaterEnd, heelTop, backHaunch, ref hit, true);
                }
                else if (stemBackTop.Y >= backWaterStart.Y)
                {
                    Genel.MyM.KesisimLL(backWaterStart, backWaterEnd, backHaunch, stemBackTop, ref hit, true);
                }
                else if (fillLevel.Y >= backWaterStart.Y)
                {
                    Genel.MyM.KesisimLL(backWaterStart, backWaterEnd, stemBackTop, fillLevel, ref hit, true);
                }
                else
                {
                    hit.X = origin.X;
                    hit.Y = backWaterStart.Y;
                }
                backWaterStart.X = hit.X;
                // The front side mirrors the back side using the toe points; its first test
                // compares against the base bottom at y=0.
                if (origin.Y >= frontWaterStart.Y)
                {
                    hit.X = keyTopLeft.X;
                    hit.Y = frontWaterStart.Y;
                }
                else if (toeTop.Y >= frontWaterStart.Y)
                {
                    hit.X = origin.X;
                    hit.Y = frontWaterStart.Y;
                }
                else if (frontHaunch.Y >= frontWaterStart.Y)
                {
                    Genel.MyM.KesisimLL(frontWaterStart, frontWaterEnd, toeTop, frontHaunch, ref hit, true);
                }
                else if (stemFrontTop.Y >= frontWaterStart.Y)
                {
                    Genel.MyM.KesisimLL(frontWaterStart, frontWaterEnd, frontHaunch, stemFrontTop, ref hit, true);
                }
                else
                {
                    hit.X = heelTop.X;
                    hit.Y = frontWaterStart.Y;
                }
                frontWaterStart.X = hit.X;
            }
            else
            {
                // Without water, the back line starts at the toe end and the front line at the
                // heel end, so each spans the full base width.
                backWaterStart.X = origin.X;
                frontWaterStart.X = heelTop.X;
            }
            // These ends are set whatever wl is: back water ends at the heel end and front water
            // at the toe end.
            backWaterEnd.X = heelTop.X;
            frontWaterEnd.X = origin.X;
            // stemFillLevel is where the line Hz below the stem top crosses the upper back face;
            // the result is not checked, so on a miss x keeps its previous value.
            Genel.MyM.KesisimLL(backHaunch.X, backHaunch.Y, stemBackTop.X, stemBackTop.Y, -10.0, stemBackTop.Y - Hz, 10.0, stemBackTop.Y - Hz, ref x, ref y, true);
            PointF stemFillLevel = new PointF((float)x, stemBackTop.Y - (float)Hz);
            // Positions matter to readers of this array: MetrajSifirla reads GeomPnts[1] through
            // [3] and [8] through [11] for formwork lengths.
            PointF[] array = new PointF[26]
            {
                start,
                origin,
                keyTopLeft,
                keyBottomLeft,
                keyBottomRight,
                keyTopRight,
                heelBottom,
                heelTop,
                backHaunch,
                stemBackTop,
                stemFrontTop,
                frontHaunch,
                toeTop,
                stemFrontBase,
                frontTopBase,
                backTopBase,
                stemBackBase,
                fillTop,
                frontFillStart,
                frontFillEnd,
                backWaterStart,
                backWaterEnd,
                frontWaterStart,
                frontWaterEnd,
                stemFillLevel,
                fillLevel
            };
            return array;
        }

        /// <summary>
        /// True for bar indices 6 through 10, the slots treated as bars running along the wall
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDistributionBar(int a)
        {
            if (a != 6 && a != 7 && a != 8 && a != 9)
            {
                return a == 10;
            }
            return true;
        }

        /// <summary>
        /// Builds IsMiktari from scratch on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void MetrajSifirla()
        {
            IsMiktari = new Metraj();
            double length;
            for (int i = 0; i < Sonuclar.bars.Length; i++)
            {
                // Distribution bars with a section get their quantity set to DuvarGen.
                if (IsDistributionBar(i) && Sonuclar.bars[i].HasSection())
                {
                    Sonuclar.bars[i].Quantity = (float)DuvarGen;
                }
            }
            // One counter runs through the bars and then the ties, so tie numbers continue after
            // the bar numbers.
            int number = 0;
            WallResults.Rebar.NumberBars(Sonuclar.bars, ref number);
            WallResults.Rebar.NumberBars(Sonuclar.ties, ref number);
            for (int i = 0; i < Sonuclar.bars.Length; i++)
            {
                WallResults.Rebar bar = Sonuclar.bars[i];
                // The default entry keeps list positions aligned with bar indices, which the
                // reordering below relies on when it indexes array by bar index.
                if (!bar.HasSection())
                {
                    IsMiktari.DemirAyrinti.Add(default(Metraj.BirimMetraj));
                    continue;
                }
                int cnt;
                byte cap;
                if (IsDistributionBar(i))
                {
                    cnt = 0;
                    // The count adds up, for each polyline segment, the bars that fit at the
                    // section spacing; only the first segment passes true to Aralik2Sayi.
                    for (int j = 1; j < bar.Points.Count; j++)
                    {
                        length = Genel.MyM.Uzunluk(bar.Points[j - 1], bar.Points[j]);
                        bool first = j == 1;
                        cnt += DemirSnif.Aralik2Sayi(length, bar.Section.Spacing(), first);
                    }
                    length = DuvarGen;
                    // Bars longer than DagDemUzun are cut into equal pieces that overlap by 0.5.
                    // For example, DuvarGen 20 and DagDemUzun 12 give usable 11.5 and ceil(1.74) =
                    // 2 pieces, each 10 + 0.5*1/2 = 10.25 long, with the count doubled.
                    if (length > SolvingOpt.DonKis.DagDemUzun)
                    {
                        double lap = 0.5;
                        double usable = SolvingOpt.DonKis.DagDemUzun - lap;
                        int pieces = (int)Math.Ceiling(length / usable);
                        length /= (double)pieces;
                        cnt *= pieces;
                        double totalLap = lap * (double)(pieces - 1);
                        double lapPerPiece = totalLap / (double)pieces;
                        length += lapPerPiece;
                        length = Math.Round(length, 2);
                    }
                    cap = SolvingOpt.DonKis.DagCap.CAP;
                }
                else
                {
                    // For other bars the length is the drawn length divided by Scale, and the
                    // count is bars per unit times DuvarGen, truncated: 6.67 × 4.5 = 30.015 gives
                    // 30.
                    length = bar.TotalLength() / WallResults.Rebar.Scale;
                    cnt = (int)(bar.Section.BarCount() * DuvarGen);
                    cap = bar.Section.Diameter;
                }
                Metraj.BirimMetraj birimMetraj = new Metraj.BirimMetraj(bar.Code.ToString(), cap, cnt, length);
                IsMiktari.DemirAyrinti.Add(birimMetraj);
            }
            for (int i = 0; i < Sonuclar.ties.Length; i++)
            {
                WallResults.Rebar tie = Sonuclar.ties[i];
                // Ties without a section are skipped and get no list entry, unlike bars.
                if (tie.Section != null)
                {
                    length = tie.TotalLength() / WallResults.Rebar.Scale;
                    // The count is DuvarGen over CirozAra, truncated, times Code minus 1000; for
                    // example 10 / 0.5 = 20 with Code 1002 gives 40.
                    int cnt2 = (int)(DuvarGen / SolvingOpt.DonKis.CirozAra);
                    int legs = tie.Code - 1000;
                    cnt2 *= legs;
                    Metraj.BirimMetraj birimMetraj2 = new Metraj.BirimMetraj(tie.Code.ToString(), tie.Section.Diameter, cnt2, length);
                    IsMiktari.DemirAyrinti.Add(birimMetraj2);
                }
            }
            Metraj.BirimMetraj[] array = IsMiktari.DemirAyrinti.ToArray();
            // numbers has one slot per bar plus one per tie that got an entry, matching the
            // positions in array.
            int[] numbers = new int[array.Length];
            for (int i = 0; i < Sonuclar.bars.Length; i++)
            {
                numbers[i] = Sonuclar.bars[i].Code;
            }
            int position = Sonuclar.bars.Length;
            for (int i = 0; i < Sonuclar.ties.Length; i++)
            {
                if (Sonuclar.ties[i].Section != null)
                {
                    numbers[position] = Sonuclar.ties[i].Code;
                    position++;
                }
            }
            // order is read as positions into array: its first bars.Length entries for bars, the
            // rest for ties. Bar placeholders without a section are dropped here.
            int[] order = Genel.MyM.ArraySort(numbers);
            IsMiktari = new Metraj();
            for (int i = 0; i < Sonuclar.bars.Length; i++)
            {
                int index = order[i];
                if (Sonuclar.bars[index].HasSection())
                {
                    IsMiktari.DemirAyrinti.Add(array[index]);
                }
            }
            position = Sonuclar.bars.Length;
            for (int i = 0; i < Sonuclar.ties.Length; i++)
            {
                if (Sonuclar.ties[i].Section != null)
                {
                    int key = order[position];
                    IsMiktari.DemirAyrinti.Add(array[key]);
                    position++;
                }
            }
            // Concrete volume is the section area Alan times DuvarGen, rounded to two decimals.
            IsMiktari.Beton = Alan;
            IsMiktari.Beton *= DuvarGen;
            IsMiktari.Beton = Math.Round(IsMiktari.Beton, 2);
            // Formwork along the wall counts twice the lengths GeomPnts[RealPoints]–[1] and
            // [2]–[3], plus [8]–[9] and [10]–[11]. In CalculateGeomPoints' array, [2]–[3] is the
            // key's left side, [8]–[9] the upper back face and [10]–[11] the upper front face.
            IsMiktari.Kalip = 2.0 * (Genel.MyM.Uzunluk(GeomPnts[RealPoints], GeomPnts[1]) + Genel.MyM.Uzunluk(GeomPnts[2], GeomPnts[3])) + Genel.MyM.Uzunluk(GeomPnts[8], GeomPnts[9]) + Genel.MyM.Uzunluk(GeomPnts[10], GeomPnts[11]);
            IsMiktari.Kalip *= DuvarGen;
            // The two end faces of the wall add 2 × Alan.
            IsMiktari.Kalip += 2.0 * Alan;
            IsMiktari.Kalip = Math.Round(IsMiktari.Kalip, 2);
        }
    }
}

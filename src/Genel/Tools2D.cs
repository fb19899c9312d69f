/*
 * Provides static 2D polygon helpers on Vec2 point lists, treated as closed rings where the last
 * point connects back to the first. Some methods build on each other: the line-crossing Kesisimler
 * overload feeds KesimGen, which measures how much of a line lies inside polygons minus holes, and
 * MinMax sizes the sideways nudge Kesisimler uses when a line hits a vertex exactly. Bounding
 * boxes are two-element arrays holding the minimum corner, then the maximum corner; Bounds and
 * BoundsF start them inverted at the extreme values so the first BoundAdd sets both corners. The
 * only shared state is the Debugging flag, which turns on extra checks; several methods change the
 * caller's lists or arrays in place.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using static Genel.Arayuz;
using static Genel.MyM;
using static Genel.Bir;
using static Genel.Tools2D;
using System.Windows;
using System.Drawing;
using N = System.Runtime.CompilerServices.MethodImplAttribute;
using O = System.Runtime.CompilerServices.MethodImplOptions;

#pragma warning disable IDE1006, IDE0017, IDE0090, IDE0036, IDE0018, IDE0041, IDE0074, IDE0019, IDE1006, IDE0160

namespace Genel
{
    public static partial class Tools2D
    {
        /// <summary>
        /// Builds a parallel outline by moving each vertex along the bisector of its two edges.
        /// Last is the unit direction of the incoming edge and New that of the outgoing one. Their
        /// normalised sum, passed through RotatedPIb2Val, gives the shift direction. Dividing
        /// offset by its % with the rotated incoming direction stretches the shift at sharper
        /// corners, so each edge moves by the same amount: a square with offset 1 moves each corner
        /// about 1.414 along the diagonal. Reads poli[0] and poli[N-1], so the list must not be
        /// empty.
        /// </summary>
        [N(O.NoInlining)]
        public static List<Vec2> Offset(IList<Vec2> poli, double offset)
        {
            List<Vec2> v = new List<Vec2>();
            int N = poli.Count;
            int L = N - 1;
            Vec2 Last;
            int I;
            Vec2 New, Ort;
            // Seeds the incoming direction of vertex 0 with the closing edge from the last point,
            // which makes the ring closed.
            Last = (poli[0] - poli[L]).NormalisedVal();
            for (I = 0; I < N; I++)
            {
                New = (poli[I == L ? 0 : I + 1] - poli[I]).NormalisedVal();
                Ort = (Last + New).NormalisedVal().RotatedPIb2Val();
                v.Add(poli[I] + Ort * (offset / (Ort % Last.RotatedPIb2Val())));
                // The outgoing direction becomes the next vertex's incoming one, so each edge is
                // normalised only once.
                Last = New;
            }
            return v;
        }

        [N(O.NoInlining)]
        public static void AraNoktaSil(List<Vec2> poli, double Tol)
        {
            double LengthSave = -1;
            Vec2 SavedDir;
            Vec2 Dir = default;

            // Geriye doğru git
            for (int I = poli.Count - 1; I >= 0; I--)
            {
                // Recomputed each pass because removals shrink the list; N is the index that wraps
                // around to 0.
                int N = poli.Count - 1;

                if (LengthSave == -1)
                {
                    // Kaydedilmiş bir yön yok. 
                    Vec2 poliBefo = poli[I == 0 ? N : I - 1];
                    Vec2 poliAfte = poli[I == N ? 0 : I + 1];
                    Vec2 poliI = poli[I];
                    Dir = poliI - poliBefo;
                    SavedDir = poliAfte - poliI;
                    LengthSave = Dir.Length;
                    // A too-short incoming edge drops vertex I, leaving the previous point
                    // adjacent to the following one.
                    if (LengthSave < Tol)
                    {
                        poli.RemoveAt(I);
                        LengthSave = -1;
                        continue;
                    }
                    // Both directions are normalised so the % test below compares unit vectors.
                    Dir /= LengthSave;

                    LengthSave = SavedDir.Length;
                    if (LengthSave < Tol)
                    {
                        poli.RemoveAt(I);
                        LengthSave = -1;
                        continue;
                    }
                    SavedDir /= LengthSave;
                }
                else
                {
                    // Kaydedilmiş bir yön var.
                    Vec2 poliRst = poli[I == 0 ? N : I - 1];
                    Vec2 poliI = poli[I];
                    SavedDir = Dir;
                    Dir = poliI - poliRst;

                    LengthSave = Dir.Length;
                    if (LengthSave < Tol)
                    {
                        poli.RemoveAt(I);
                        LengthSave = -1;
                        continue;
                    }
                    Dir /= LengthSave;
                }
                if (SavedDir % Dir > 0.99)
                {
                    poli.RemoveAt(I);
                    // Reset because the next vertex's outgoing neighbour has just changed, so both
                    // its directions must be recomputed.
                    LengthSave = -1;
                }
            }
        }

        /// <summary>
        /// Merges the interval p0..p1, clipped to Min..Max, into Dolu, a list of Vec2 intervals (X
        /// start, Y end) kept sorted and disjoint. Fast paths append after the last interval,
        /// extend the last one, or insert before the first. Otherwise it finds the first interval
        /// ending after p0 and either inserts before it or widens it, swallowing later intervals
        /// that p1 reaches. Example: [(0,2),(5,7),(9,10)] plus (1,6) becomes [(0,7),(9,10)].
        /// </summary>
        [N(O.NoInlining)]
        public static void AralikEkle(List<Vec2> Dolu, double p0, double p1, double Min, double Max)
        {
            // Empty input intervals are ignored; reversed ends are accepted and swapped.
            if (p0 == p1)
                return;
            if (p0 > p1)
                swap(ref p0, ref p1);
            // An interval entirely outside Min..Max adds nothing; a partial overlap is clipped.
            if (p1 < Min || p0 > Max)
                return;
            if (p0 < Min) p0 = Min;
            if (p1 > Max) p1 = Max;
            int iSon = Dolu.Count - 1;
            // Starts after the last interval ends, so append. A p0 equal to that end fails this
            // test and falls into the extension case instead.
            if (Dolu.Count == 0 || Dolu[iSon].Y < p0)
            {
                Dolu.Add(new Vec2(p0, p1));
            }
            else if (Dolu[iSon].X < p0)
            {
                // Here p0 lies after the last interval's start and at or before its end, so only
                // that end may grow.
                Dolu[iSon] = new Vec2(Dolu[iSon].X, Math.Max(p1, Dolu[iSon].Y));
            }
            else if (p1 < Dolu[0].X)
            {
                // Ends before the first interval starts, so prepend.
                Dolu.Insert(0, new Vec2(p0, p1));
            }
            else
            {
                int i;
                // Stops at the first interval whose end lies beyond p0, or at the last index; the
                // failed fast paths put p0 at or before the last start, so i is valid.
                for (i = 0; i < iSon; i++)
                    if (p0 < Dolu[i].Y)
                        break;
                // Falls entirely in the gap before interval i.
                if (p1 < Dolu[i].X)
                {
                    Dolu.Insert(i, new Vec2(p0, p1));
                }
                else
                {
                    // Overlaps interval i: pull its start down if p0 is earlier.
                    if (p0 < Dolu[i].X)
                        Dolu[i] = new Vec2(p0, Dolu[i].Y);
                    if (p1 >= Dolu[i].Y)
                    {
                        // Scans from the end for the last interval starting at or before p1. Every
                        // interval from i+1 through that one is covered, so p1 takes that
                        // interval's end if larger, those intervals are removed, and interval i's
                        // end becomes p1.
                        for (int j = iSon; j > i; j--)
                            if (p1 >= Dolu[j].X)
                            {
                                if (p1 < Dolu[j].Y)
                                    p1 = Dolu[j].Y;
                                for (; j > i; j--)
                                    Dolu.RemoveAt(j);
                                break;
                            }
                        Dolu[i] = new Vec2(Dolu[i].X, p1);
                    }
                }
            }
            // eklenen daha önceki ile birleşebilir
            for (int j = Dolu.Count - 1; j > 0; j--)
            {
                // Fuses intervals that only touch. Example: adding (2,5) to [(0,2),(5,7)] widens
                // the second to (2,7), and this loop then joins the two into (0,7).
                if (Dolu[j].X == Dolu[j - 1].Y)
                {
                    Dolu[j - 1] = new Vec2(Dolu[j - 1].X, Dolu[j].Y);
                    Dolu.RemoveAt(j);
                }
            }

            // Clipping can leave zero-width intervals, such as p0 below Min with p1 equal to Min;
            // these are dropped.
            for (int j = Dolu.Count - 1; j >= 0; j--)
                if (Dolu[j].X == Dolu[j].Y)
                    Dolu.RemoveAt(j);
            // Debug-only invariant check: each start lies below its end, and no interval starts
            // before the previous one ends.
            if (Debugging)
            {
                foreach (Vec2 v in Dolu)
                    if (v.X >= v.Y)
                        throw new Exception();
                for (int j = Dolu.Count - 1; j > 0; j--)
                    if (Dolu[j].X < Dolu[j - 1].Y)
                        throw new Exception();
            }
        }

        /// <summary>
        /// Returns how far along yon the nearest edge crossing ahead of nok lies, or NaN if there
        /// is none. Each Polygon element describes one edge: v[0] is its start, v[1] its direction
        /// and v[2].X the limit on the edge parameter. Crossing points are measured by their % with
        /// yon and compared with Gun, nok's own %, so only points ahead count; the result is the
        /// smallest such value minus Gun.
        /// </summary>
        [N(O.NoInlining)]
        public static double IlkKesisimUzak(IList<Vec2[]> Polygon, Vec2 nok, Vec2 yon)
        {
            double Enyakin = double.MaxValue;
            double Gun = nok % yon;
            double d0;
            foreach (Vec2[] v in Polygon)
            {
                Vec2.KesisimUzakPoint2(ref nok, ref yon, ref v[0], ref v[1], out d0);
                // Keeps only hits strictly inside the edge; NaN results and exact end-point
                // touches are skipped.
                if (double.IsNaN(d0) || d0 <= 0 || d0 >= v[2].X)
                    continue;

                d0 = (v[0] + v[1] * d0) % yon;
                if (d0 < Enyakin && d0 > Gun) Enyakin = d0;
            }
            // If MaxValue is still in place, nothing was hit ahead.
            return Enyakin == double.MaxValue ? double.NaN : Enyakin - Gun;
        }

        /// <summary>
        /// Finds the parts of the line through nok along yon that lie inside the polygon, as pairs
        /// of parameters along yon. Crossings are collected with the same edge format and end-point
        /// rule as IlkKesisimUzak, exact duplicates are dropped, and the rest are sorted. Each gap
        /// between neighbours is tested at its midpoint with PoligonIcindeMi. Example: crossings 2,
        /// 5, 7, 9 test 3.5, 6 and 8; if 3.5 and 8 are inside, the result is [2,5] and [7,9].
        /// </summary>
        [N(O.NoInlining)]
        public static List<double[]> Kesisimler(IList<Vec2[]> Polygon, Vec2 nok, Vec2 yon)
        {
            List<double> kesistugug = new List<double>();
            double uzaklik;
            foreach (Vec2[] v in Polygon)
            {
                Vec2.KesisimUzakPoint2(ref nok, ref yon, ref v[0], ref v[1], out uzaklik);
                if (double.IsNaN(uzaklik) || uzaklik <= 0 || uzaklik >= v[2].X)
                    continue;

                uzaklik = (v[0] + v[1] * uzaklik - nok) % yon;
                if (!kesistugug.Contains(uzaklik))
                    kesistugug.Add(uzaklik);
            }
            int N = kesistugug.Count;
            // Fewer than two crossings cannot bound a span.
            if (N == 0 || N == 1)
                return new List<double[]>();
            kesistugug.Sort();

            // Half of yon, so multiplying it by the sum of two parameters lands on their midpoint.
            Vec2 nokDisDon = yon * 0.5;
            double d;
            double gen = 0; // Gereksiz
            List<double[]> var = new List<double[]>(N - 1);
            Vec2 p0;
            for (int i = 1; i < N; i++)
                if (PoligonIcindeMi(Polygon, p0 = nok + nokDisDon * (kesistugug[i - 1] + kesistugug[i]), ref gen, out d))
                    var.Add(new double[] { kesistugug[i - 1], kesistugug[i] });
            return var;
        }

        /// <summary>
        /// Single-polygon form: wraps Poligon in a list and delegates to the overload below.
        /// </summary>
        [N(O.NoInlining)]
        public static List<Vec2> Kesisimler(Vec2 nok, Vec2 YonNormalised, List<Vec2> Poligon, out List<double> kesizd, bool Sort)
        {
            List<List<Vec2>> lst = new List<List<Vec2>>();
            lst.Add(Poligon);
            return Kesisimler(nok, YonNormalised, lst, out kesizd, Sort);
        }

        /// <summary>
        /// Intersects the line through nok along the unit vector YonNormalised with every edge of
        /// every polygon. It returns the crossing points, and in kesuzk their parameters along the
        /// line, in matching order. Edges run from each vertex Cur back to the previous one. When
        /// the line meets an edge exactly at an end point, nok moves sideways by a small step and
        /// the whole pass restarts, until no end point is hit. With Sort, both lists are reordered
        /// together.
        /// </summary>
        [N(O.NoInlining)]
        public static List<Vec2> Kesisimler(Vec2 nok, Vec2 YonNormalised, IList<List<Vec2>> PoligonHep, out List<double> kesuzk, bool Sort)
        {
            // Debug-only check that the direction has unit length, within 0.001 on its squared
            // length.
            if (Debugging && Math.Abs(YonNormalised.LengthSquare - 1) > 0.001)
                throw new Exception("YonNormalised hatalı değil");
            double KesimOtele = 0;
            List<Vec2> kesistugv;
            bool YenidenKes;
            do
            {
                YenidenKes = false;
                kesistugv = new List<Vec2>();
                kesuzk = new List<double>();
                double UzunIgne;
                foreach (List<Vec2> Poligon in PoligonHep)
                {
                    for (int i = Poligon.Count - 1; i >= 0; i--)
                    {
                        Vec2 Cur, Last, Ort, LastNor;
                        double LastUz, UzunluguLast;
                        Cur = Poligon[i];
                        Last = Poligon[i == 0 ? Poligon.Count - 1 : i - 1];
                        LastNor = (Last - Cur).NormalisedVal(out LastUz);
                        // Zero-length edges have no direction and are skipped.
                        if (LastUz == 0)
                            continue;
                        // https://stackoverflow.com/questions/563198/how-do-you-detect-where-two-line-segments-intersect/565282#565282
                        Ort = Vec2.Kesisim(nok, YonNormalised, Cur, LastNor, out UzunIgne, out UzunluguLast);
                        // A hit exactly at either end of the edge triggers a nudge and restart
                        // instead of being recorded.
                        if (UzunluguLast == 0 || UzunluguLast == LastUz)
                        {
                            // The step is computed once per call as 0.0001 of the polygons' extent
                            // across the line, measured by MinMax on the rotated direction.
                            // Example: an extent from -5 to 15 gives 0.002, added again on every
                            // restart.
                            if (KesimOtele == 0)
                            {
                                Vec2 LuMi = MinMax(PoligonHep, YonNormalised.RotatedPIb2Val());
                                KesimOtele = (LuMi.Y - LuMi.X) * 0.0001;
                            }
                            // nok is a by-value copy, so the shift stays inside this call; all
                            // returned results belong to the shifted line.
                            nok += KesimOtele * YonNormalised.RotatedPIb2Val();
                            YenidenKes = true;
                            break;
                        }
                        else if (UzunluguLast > 0 && UzunluguLast < LastUz)
                            if (!kesuzk.Contains(UzunIgne))
                            {
                                // Strictly inside the edge. A parameter that was already recorded,
                                // as when two polygons share an edge, is not added again.
                                kesistugv.Add(Ort);
                                kesuzk.Add(UzunIgne);
                            }
                    }
                    // Leaves the polygon loop so the do-while restarts with the shifted nok.
                    if (YenidenKes)
                        break;
                }
            } while (YenidenKes);
            if (Sort)
            {
                List<Vec2> l2 = new List<Vec2>(kesistugv.Count);
                List<double> kesizd2 = new List<double>(kesistugv.Count);
                // Points and parameters are copied in the index order from ArraySort, which keeps
                // the two lists paired.
                foreach (int i in ArraySort(kesuzk.ToArray()))
                {
                    l2.Add(kesistugv[i]);
                    kesizd2.Add(kesuzk[i]);
                }
                kesistugv = l2;
                kesuzk = kesizd2;
            }
            return kesistugv;
        }

        /// <summary>
        /// Grows the box BoundAllEntities ([0] minimum, [1] maximum) to enclose another box of the
        /// same layout; the array elements are updated in place.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2[] BoundAllEntities, Vec2[] BoundOneEntity)
        {
            if (BoundAllEntities[0].X > BoundOneEntity[0].X)
                BoundAllEntities[0].X = BoundOneEntity[0].X;
            if (BoundAllEntities[0].Y > BoundOneEntity[0].Y)
                BoundAllEntities[0].Y = BoundOneEntity[0].Y;
            if (BoundAllEntities[1].X < BoundOneEntity[1].X)
                BoundAllEntities[1].X = BoundOneEntity[1].X;
            if (BoundAllEntities[1].Y < BoundOneEntity[1].Y)
                BoundAllEntities[1].Y = BoundOneEntity[1].Y;
        }

        /// <summary>
        /// Grows a float box so it includes one point.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2f[] BoundAllEntities, Vec2f OneEntityPoint)
        {
            if (BoundAllEntities[0].X > OneEntityPoint.X)
                BoundAllEntities[0].X = OneEntityPoint.X;
            if (BoundAllEntities[0].Y > OneEntityPoint.Y)
                BoundAllEntities[0].Y = OneEntityPoint.Y;
            if (BoundAllEntities[1].X < OneEntityPoint.X)
                BoundAllEntities[1].X = OneEntityPoint.X;
            if (BoundAllEntities[1].Y < OneEntityPoint.Y)
                BoundAllEntities[1].Y = OneEntityPoint.Y;
        }

        /// <summary>
        /// Grows a double box so it includes one point.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2[] BoundAllEntities, Vec2 OneEntityPoint)
        {
            if (BoundAllEntities[0].X > OneEntityPoint.X)
                BoundAllEntities[0].X = OneEntityPoint.X;
            if (BoundAllEntities[0].Y > OneEntityPoint.Y)
                BoundAllEntities[0].Y = OneEntityPoint.Y;
            if (BoundAllEntities[1].X < OneEntityPoint.X)
                BoundAllEntities[1].X = OneEntityPoint.X;
            if (BoundAllEntities[1].Y < OneEntityPoint.Y)
                BoundAllEntities[1].Y = OneEntityPoint.Y;
        }

        /// <summary>
        /// Compares in double but stores the float-cast coordinate, so a stored corner may round
        /// slightly away from the point.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2f[] BoundAllEntities, Vec2 OneEntityPoint)
        {
            if (BoundAllEntities[0].X > OneEntityPoint.X)
                BoundAllEntities[0].X = (float)OneEntityPoint.X;
            if (BoundAllEntities[0].Y > OneEntityPoint.Y)
                BoundAllEntities[0].Y = (float)OneEntityPoint.Y;
            if (BoundAllEntities[1].X < OneEntityPoint.X)
                BoundAllEntities[1].X = (float)OneEntityPoint.X;
            if (BoundAllEntities[1].Y < OneEntityPoint.Y)
                BoundAllEntities[1].Y = (float)OneEntityPoint.Y;
        }

        /// <summary>
        /// Reads XY as interleaved x, y pairs, starting from the end, so the count of values must
        /// be even.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2[] BoundAllEntities, params double[] XY)
        {
            for (int i = XY.Length - 1; i >= 0; i -= 2)
            {
                double x = XY[i - 1], y = XY[i];
                if (BoundAllEntities[0].X > x)
                    BoundAllEntities[0].X = x;
                if (BoundAllEntities[0].Y > y)
                    BoundAllEntities[0].Y = y;
                if (BoundAllEntities[1].X < x)
                    BoundAllEntities[1].X = x;
                if (BoundAllEntities[1].Y < y)
                    BoundAllEntities[1].Y = y;
            }
        }

        /// <summary>
        /// Grows a double box so it includes the point (EntX, EntY).
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2[] BoundAllEntities, double EntX, double EntY)
        {
            if (BoundAllEntities[0].X > EntX)
                BoundAllEntities[0].X = EntX;
            if (BoundAllEntities[0].Y > EntY)
                BoundAllEntities[0].Y = EntY;
            if (BoundAllEntities[1].X < EntX)
                BoundAllEntities[1].X = EntX;
            if (BoundAllEntities[1].Y < EntY)
                BoundAllEntities[1].Y = EntY;
        }
        /// <summary>
        /// Float form of the overload above.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec2f[] BoundAllEntities, float EntX, float EntY)
        {
            if (BoundAllEntities[0].X > EntX)
                BoundAllEntities[0].X = EntX;
            if (BoundAllEntities[0].Y > EntY)
                BoundAllEntities[0].Y = EntY;
            if (BoundAllEntities[1].X < EntX)
                BoundAllEntities[1].X = EntX;
            if (BoundAllEntities[1].Y < EntY)
                BoundAllEntities[1].Y = EntY;
        }
        /// <summary>
        /// Three-dimensional form: the same min/max update on X, Y and Z.
        /// </summary>
        [N(O.NoInlining)]
        public static void BoundAdd(Vec3[] BoundAllEntities, double EntX, double EntY, double EntZ)
        {
            if (BoundAllEntities[0].X > EntX)
                BoundAllEntities[0].X = EntX;
            if (BoundAllEntities[0].Y > EntY)
                BoundAllEntities[0].Y = EntY;
            if (BoundAllEntities[0].Z > EntZ)
                BoundAllEntities[0].Z = EntZ;
            if (BoundAllEntities[1].X < EntX)
                BoundAllEntities[1].X = EntX;
            if (BoundAllEntities[1].Y < EntY)
                BoundAllEntities[1].Y = EntY;
            if (BoundAllEntities[1].Z < EntZ)
                BoundAllEntities[1].Z = EntZ;
        }
        /// <summary>
        /// Overlap test on closed boxes: boxes that only share an edge or a corner count as
        /// intersecting.
        /// </summary>
        [N(O.NoInlining)]
        public static bool BoundIntersect(Vec2[] Bounds1, Vec2[] Bounds2)
        {
            if (Bounds1[0].X > Bounds2[1].X || Bounds1[1].X < Bounds2[0].X || Bounds1[0].Y > Bounds2[1].Y || Bounds1[1].Y < Bounds2[0].Y)
                return false;
            return true;
        }
        /// <summary>
        /// Inclusive point-in-box test; Point is passed by ref but only read.
        /// </summary>
        [N(O.NoInlining)]
        public static bool BoundIntersect(Vec2[] BoundObj, ref Vec2 Point)
        {
            if (Point.X < BoundObj[0].X || Point.Y < BoundObj[0].Y || Point.X > BoundObj[1].X || Point.Y > BoundObj[1].Y)
                return false;
            return true;
        }

        /// <summary>
        /// Returns an inverted float box at the extreme values, so the first BoundAdd replaces both
        /// corners.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2f[] BoundsF()
        {
            return new Vec2f[] { new Vec2f(float.MaxValue, float.MaxValue), new Vec2f(float.MinValue, float.MinValue) };
        }

        /// <summary>
        /// Double form of the inverted starting box.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2[] Bounds()
        {
            return new Vec2[] { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
        }
        /// <summary>
        /// Same inverted box with ekbosluk extra default slots after the two corners; BoundAdd only
        /// touches [0] and [1].
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2[] Bounds(int ekbosluk)
        {
            Vec2[] v = new Vec2[2 + ekbosluk];
            v[0] = new Vec2(double.MaxValue, double.MaxValue);
            v[1] = new Vec2(double.MinValue, double.MinValue);
            return v;
        }

        /// <summary>
        /// Box of all points of all polygons; with no points it stays inverted, with min at
        /// MaxValue and max at MinValue.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2[] Bounds(IList<List<Vec2>> PoligonHep)
        {
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            foreach (List<Vec2> Poligon in PoligonHep)
                foreach (Vec2 noj in Poligon)
                {
                    minX = Math.Min(minX, noj.X);
                    minY = Math.Min(minY, noj.Y);
                    maxX = Math.Max(maxX, noj.X);
                    maxY = Math.Max(maxY, noj.Y);
                }
            return new Vec2[] { new Vec2(minX, minY), new Vec2(maxX, maxY) };
        }

        [N(O.NoInlining)]
        public static Vec2f[] BoundsF(IList<Vec2f> Poligon)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;
            foreach (Vec2f noj in Poligon)
            {
                minX = Math.Min(minX, noj.X);
                minY = Math.Min(minY, noj.Y);
                maxX = Math.Max(maxX, noj.X);
                maxY = Math.Max(maxY, noj.Y);
            }
            return new Vec2f[] { new Vec2f(minX, minY), new Vec2f(maxX, maxY) };
        }

        [N(O.NoInlining)]
        public static Vec2[] Bounds(IList<Vec2> Poligon)
        {
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            foreach (Vec2 noj in Poligon)
            {
                minX = Math.Min(minX, noj.X);
                minY = Math.Min(minY, noj.Y);
                maxX = Math.Max(maxX, noj.X);
                maxY = Math.Max(maxY, noj.Y);
            }
            return new Vec2[] { new Vec2(minX, minY), new Vec2(maxX, maxY) };
        }

        /// <summary>
        /// Box in the frame given by DirX and DirY: each point's coordinates are its % with each
        /// direction, so the corners are in that frame rather than in world coordinates.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2[] Bounds(IList<Vec2> Poligon, Vec2 DirX, Vec2 DirY)
        {
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            Vec2 v;
            foreach (Vec2 noj in Poligon)
            {
                v = new Vec2(noj % DirX, noj % DirY);
                minX = Math.Min(minX, v.X);
                minY = Math.Min(minY, v.Y);
                maxX = Math.Max(maxX, v.X);
                maxY = Math.Max(maxY, v.Y);
            }
            return new Vec2[] { new Vec2(minX, minY), new Vec2(maxX, maxY) };
        }

        /// <summary>
        /// Same as BoundsF, taking an IList of Vec2f.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2f[] Bounds(IList<Vec2f> Poligon)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;
            foreach (Vec2f noj in Poligon)
            {
                minX = Math.Min(minX, noj.X);
                minY = Math.Min(minY, noj.Y);
                maxX = Math.Max(maxX, noj.X);
                maxY = Math.Max(maxY, noj.Y);
            }
            return new Vec2f[] { new Vec2f(minX, minY), new Vec2f(maxX, maxY) };
        }

        /// <summary>
        /// Range of the points' % with the direction, returned as (min, max); Kesisimler uses the
        /// range across its line to size the nudge.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2 MinMax(IList<List<Vec2>> PoligonHep, Vec2 YonNormalised)
        {
            if (Debugging && Math.Abs(YonNormalised.LengthSquare - 1) > 0.001)
                throw new Exception("YonNormalised hatalı değil");

            double min = double.MaxValue;
            double max = double.MinValue;
            double d;
            foreach (List<Vec2> Poligon in PoligonHep)
                foreach (Vec2 noj in Poligon)
                {
                    d = noj % YonNormalised;
                    min = Math.Min(min, d);
                    max = Math.Max(max, d);
                }
            return new Vec2(min, max);
        }

        /// <summary>
        /// Single-polygon form of the range above.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2 MinMax(IList<Vec2> Poligon, Vec2 YonNormalised)
        {
            if (Debugging && Math.Abs(YonNormalised.LengthSquare - 1) > 0.001)
                throw new Exception("YonNormalised hatalı değil");

            double min = double.MaxValue;
            double max = double.MinValue;
            double d;
            foreach (Vec2 noj in Poligon)
            {
                d = noj % YonNormalised;
                min = Math.Min(min, d);
                max = Math.Max(max, d);
            }
            return new Vec2(min, max);
        }

        /// <summary>
        /// Returns the total length of the line through nok along KesYonNORMAL that lies inside
        /// PoligonHep, minus the part inside DelikHep. SinyalCarp runs -1 then 1 when holes are
        /// given, and only 1 when DelikHep is null. Hole spans are therefore subtracted and polygon
        /// spans added. A gap between consecutive sorted crossings counts when its midpoint is
        /// inside any polygon of the current set. Example: a polygon crossed at 0 and 10 with a
        /// hole crossed at 3 and 5 gives 10 - 2 = 8.
        /// </summary>
        [N(O.NoInlining)]
        public static double KesimGen(IList<List<Vec2>> PoligonHep, IList<List<Vec2>> DelikHep, Vec2 nok, Vec2 KesYonNORMAL)
        {
            List<Vec2> kesisim;
            double k = 0;
            List<double> kesambo;
            for (int SinyalCarp = DelikHep == null ? 1 : -1; SinyalCarp < 2; SinyalCarp += 2)
            {
                IList<List<Vec2>> P_h_D = SinyalCarp == 1 ? PoligonHep : DelikHep;
                // An empty set adds nothing.
                if (P_h_D.Count == 0)
                    continue;
                // Each set is intersected separately, so a vertex nudge inside Kesisimler shifts
                // only that set's crossings.
                kesisim = Kesisimler(nok, KesYonNORMAL, P_h_D, out kesambo, true);
                for (int i = kesisim.Count - 1; i > 0; i--)
                {
                    Vec2 orta = (kesisim[i] + kesisim[i - 1]) * 0.5;
                    foreach (List<Vec2> v in P_h_D)
                        if (PoligonIcindeMi(v, orta))
                        {
                            k += SinyalCarp * (kesambo[i] - kesambo[i - 1]);
                            break;
                        }
                }
            }
            return k;
        }

        /// <summary>
        /// Builds one record per vertex i. The record holds the vertex, the unit direction toward
        /// the previous vertex, that direction passed through RotatedPIb2Val, and a Vec2 of the
        /// edge length and the % of the rotated direction with the vertex.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2[][] KenarBilgisi(List<Vec2> poli)
        {
            Vec2[][] Dupoli = new Vec2[poli.Count][];
            double longor;
            for (int i = poli.Count - 1; i >= 0; i--)
            {
                Vec2 Vertex = poli[i];
                Vec2 KenarYonu = default, Pay;
                Vec2 Komsu = poli[i == 0 ? poli.Count - 1 : i - 1] - Vertex;
                KenarYonu = Komsu.NormalisedVal(out longor);
                Pay = KenarYonu.RotatedPIb2Val();
                Dupoli[i] = new Vec2[] { Vertex, KenarYonu, Pay, new Vec2(longor, Pay % Vertex) };
            }
            return Dupoli;
        }

        /// <summary>
        /// Computes area and centroid for polygons with holes. Both sets go through MyM.PoliAgMer,
        /// the areas subtract, and the centroid is the difference of the area-weighted centroids
        /// divided by the net area. Example: outer area 100 at (5,5) and hole area 20 at (2,2) give
        /// area 80 and centroid (460,460)/80 = (5.75,5.75). A null or empty DelikHep uses the outer
        /// set alone.
        /// </summary>
        [N(O.NoInlining)]
        public static Vec2 PoliAgMer(IList<List<Vec2>> PoligonHep, IList<List<Vec2>> DelikHep, out double Alan)
        {
            if (DelikHep == null || DelikHep.Count == 0)
                return MyM.PoliAgMer(PoligonHep, out Alan);

            double Alan2;
            // Alan2 receives the outer area and Alan1 the hole area.
            Vec2 agir1 = MyM.PoliAgMer(PoligonHep, out Alan2);
            double Alan1;
            Vec2 agir2 = MyM.PoliAgMer(DelikHep, out Alan1);
            Alan = Alan2 - Alan1;
            Vec2 mom1 = agir1 * Alan2;
            Vec2 mom2 = agir2 * Alan1;
            Vec2 mom = mom1 - mom2;
            Vec2 Sonuc = mom / Alan;
            return Sonuc;
        }

        /// <summary>
        /// Returns the points where the line through Nok along Norm meets the polygon's edges,
        /// unsorted, in edge order from the last vertex down. Each edge runs from Poli[j] toward
        /// the previous vertex, and its parameter k is accepted from 0 to the edge length
        /// inclusive. A line through a vertex can therefore report that point from both adjacent
        /// edges.
        /// </summary>
        [N(O.NoInlining)]
        public static List<Vec2> PoligonKesisimNok(IList<Vec2> Poli, Vec2 Nok, Vec2 Norm)
        {
            List<Vec2> KesistugNoklar = new List<Vec2>(Poli.Count);
            for (int j = Poli.Count - 1; j >= 0; j--)
            {
                Vec2 p0 = Poli[j];
                Vec2 p1 = (Poli[j == 0 ? Poli.Count - 1 : j - 1] - p0).NormalisedVal(out double AlanYuk);
                // Skips only edges whose unit direction has a % of exactly ±1 with Norm;
                // near-parallel edges still go on to the intersection call.
                if (Math.Abs(p1 % Norm) != 1)
                {
                    double k = Vec2.KesisimUzakPoint2(Nok, Norm, p0, p1);
                    if (k >= 0 && k <= AlanYuk)
                        KesistugNoklar.Add(p0 + p1 * k);
                }
            }
            return KesistugNoklar;
        }

        /// <summary>
        /// Builds the outer boundary of a point set by wrapping around it. It starts from the
        /// lowest-X point, taking the lowest Y on ties. Each step picks the point whose unit
        /// direction from the current one has the largest % with the previous step's direction,
        /// i.e. the smallest turn, until it comes back to the start. Exact duplicates are first
        /// removed from hepsi itself, so the caller's list changes.
        /// </summary>
        [N(O.NoInlining)]
        public static List<Vec2> DiscevreOlustur(IList<Vec2> hepsi)
        {
            int i, j;
            for (i = hepsi.Count - 1; i >= 0; i--)
                for (j = i - 1; j >= 0; j--)
                    if (hepsi[i] == hepsi[j])
                    {
                        hepsi.RemoveAt(i);
                        break;
                    }
            if (hepsi.Count < 3)
                return hepsi.GetType() == typeof(List<Vec2>) ? (List<Vec2>)hepsi : new List<Vec2>(hepsi);
            Vec2 minN = hepsi[0];
            foreach (Vec2 v in hepsi)
                if (minN.X > v.X || (minN.X == v.X && minN.Y > v.Y))
                    minN = v;
            double yon;
            List<Vec2> DisAlan = new List<Vec2>();
            {
                Vec2 LastNok = minN;
                // Reference direction for the first step from the extreme start point.
                Vec2 Kes = Vec2.VecY;

                DisAlan.Add(minN);
                // Allows at most one step per point, which bounds the loop even if the start is
                // never reached again.
                for (int D = hepsi.Count - 1; D >= 0; D--)
                {
                    Vec2 mini = default;
                    Vec2 miniYon = default;
                    Vec2 mnkesitr = default;
                    double maxozk = double.MinValue;
                    double maxyon = 0;
                    foreach (Vec2 v in hepsi)
                        if (v != LastNok)
                        {
                            mnkesitr = v - LastNok;
                            mnkesitr.Normalise(out yon);
                            double p0 = mnkesitr % Kes;
                            // Ties in direction go to the farther point, so points lying in
                            // between are never visited: two candidates at distances 1 and 2 in
                            // the same direction choose the one at 2.
                            if (p0 > maxozk || p0 == maxozk && yon > maxyon)
                            {
                                maxozk = p0;
                                mini = v;
                                miniYon = mnkesitr;
                                maxyon = yon;
                            }
                        }
                    // Back at the start point: the boundary is closed, and the start is not added
                    // twice.
                    if (minN == mini)
                        break;
                    DisAlan.Add(mini);
                    LastNok = mini;
                    Kes = miniYon;
                }
            }
            return DisAlan;
        }

        /// <summary>
        /// Generators for sampled circles and arcs, returned as point arrays or lists.
        /// </summary>
        public static class ShapeLib
        {
            /// <summary>
            /// Returns ParcaSa points spaced 2π/ParcaSa apart, starting at angle 0 and built with
            /// new Vec2(angle); point 0 is set directly with X = 1. Example: 4 gives angles 0, π/2,
            /// π and 3π/2.
            /// </summary>
            [N(O.NoInlining)]
            public static Vec2[] Circle(int ParcaSa)
            {
                Vec2[] v = new Vec2[ParcaSa];
                double Aci = 2 * Math.PI / ParcaSa;
                v[0].X = 1;
                for (int i = 1; i < ParcaSa; i++)
                    v[i] = new Vec2(i * Aci);
                return v;
            }

            /// <summary>
            /// Same sampling, scaled by R; point 0 is (R, 0).
            /// </summary>
            [N(O.NoInlining)]
            public static Vec2[] Circle(int ParcaSa, double R)
            {
                Vec2[] v = new Vec2[ParcaSa];
                double Aci = 2 * Math.PI / ParcaSa;
                v[0].X = R;
                for (int i = 1; i < ParcaSa; i++)
                    v[i] = new Vec2(i * Aci) * R;
                return v;
            }

            /// <summary>
            /// Same sampling of radius R, shifted to Center.
            /// </summary>
            [N(O.NoInlining)]
            public static Vec2[] Circle(int ParcaSa, double R, Vec2 Center)
            {
                Vec2[] v = new Vec2[ParcaSa];
                double Aci = 2 * Math.PI / ParcaSa;
                v[0] = new Vec2(Center.X + R, Center.Y);
                for (int i = 1; i < ParcaSa; i++)
                    v[i] = Center + new Vec2(i * Aci) * R;
                return v;
            }

            /// <summary>
            /// Samples an arc of radius R around CenPnt, starting at AngStInRad and covering
            /// AngSweep radians, and returns Sa + 1 points including both ends. Sa is the sweep
            /// divided by 0.122, but at least 5: a sweep of π gives 25 steps of about 0.1257 and 26
            /// points. A negative sweep gets 5 steps of negative angle.
            /// </summary>
            [N(O.NoInlining)]
            public static List<Vec2> Arc(Vec2 CenPnt, double R, double AngStInRad, double AngSweep)
            {
                int Sa = Math.Max(5, (int)(AngSweep / 0.122));
                double Adim = AngSweep / Sa;
                Vec2 Don = new Vec2(Adim);
                Vec2 Yaricap = new Vec2(AngStInRad) * R;
                List<Vec2> v = new List<Vec2>(Sa + 1);
                v.Add(CenPnt + Yaricap);
                for (int i = 0; i < Sa; i++)
                {
                    // Yaricap advances by Rotate(Don) each step instead of being recomputed from
                    // the angle, so small rounding can build up along the arc.
                    Yaricap.Rotate(Don);
                    v.Add(CenPnt + Yaricap);
                }
                return v;
            }
        }
    }
}

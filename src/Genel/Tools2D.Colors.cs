/*
 * Three independent helpers for 2D drawing. GerilmeRenkSec turns a scalar into one of a fixed set
 * of colours: it builds a red-to-blue palette, splits a value range into equal bands and returns
 * the colour of the band a value falls in. BackLineFinder splits a polyline into segments, then
 * cuts those segments against covering polygons, one AddCut call at a time, and sorts the pieces
 * into visible and hidden lists. Izgara collects X, Y and Z coordinate values merged within a
 * tolerance, snaps later coordinates onto them, and can add intermediate values so that no gap
 * exceeds a mesh length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows;
using static Genel.Arayuz;
using static Genel.Bir;
using static Genel.MyM;
using N = System.Runtime.CompilerServices.MethodImplAttribute;
using O = System.Runtime.CompilerServices.MethodImplOptions;

namespace Genel
{
    public static partial class Tools2D
    {

        #region Renk sec

        /// <summary>Gerilmeye göre renk seçer.</summary>
        public class GerilmeRenkSec
        {
            public int RenkSa;
            public Color[] Renkler;
            /// <summary>
            /// Holds RenkSa - 1 inner band boundaries in ascending order when GerMax &gt; GerMin;
            /// GerMin and GerMax themselves are not stored.
            /// </summary>
            public double[] Sinirlar;
            [N(O.NoInlining)]
            public GerilmeRenkSec(int RenkSa, double GerMin, double GerMax)
            {
                this.RenkSa = RenkSa;
                Renkler = GenerateColorScale(RenkSa);

                // The range is divided into as many equal bands as there are colours: with RenkSa
                // 4, GerMin 0 and GerMax 100, aralik is 25 and Sinirlar becomes 25, 50, 75.
                double aralik = (GerMax - GerMin) / Renkler.Length;
                Sinirlar = new double[RenkSa - 1];
                for (int i = 0; i < Sinirlar.Length; i++)
                    Sinirlar[i] = GerMin + (i + 1) * aralik;
            }
            [N(O.NoInlining)]
            public Color Renk(double Ger)
            {
                // Values below GerMin also land here, and values above GerMax get the last colour
                // from the loop below.
                if (Ger < Sinirlar[0])
                    return Renkler[0];
                // Scanning from the top returns the band above the highest boundary that is
                // strictly exceeded, so a value exactly on a boundary falls in the lower band:
                // with 25, 50, 75, the value 60 gives Renkler[2] and 50 gives Renkler[1].
                for (int i = Sinirlar.Length - 1; i >= 0; i--)
                    if (Ger > Sinirlar[i])
                        return Renkler[i + 1];
                // Reached only when Ger equals Sinirlar[0] exactly or compares false with every
                // boundary, as NaN does.
                return Renkler[0];
            }

            /// <summary>
            /// These overloads supply the defaults: brightness 0.95 and the smooth, non-interleaved
            /// order.
            /// </summary>
            [N(O.NoInlining)]
            public static Color[] GenerateColorScale(int ParcaSa)
            {
                return GenerateColorScale(ParcaSa, false);
            }

            [N(O.NoInlining)]
            public static Color[] GenerateColorScale(int ParcaSa, bool KeskinGec)
            {
                return GenerateColorScale(ParcaSa, .95, KeskinGec);
            }
            [N(O.NoInlining)]
            public static Color[] GenerateColorScale(int ParcaSa, double Parlaklik)
            {
                return GenerateColorScale(ParcaSa, Parlaklik, false);
            }
            [N(O.NoInlining)]
            public static Color[] GenerateColorScale(int ParcaSa, double Parlaklik, bool KeskinGec)
            {
                // One part or fewer returns a single blue entry without sampling the scale.
                if (ParcaSa <= 1)
                    return new Color[] { Color.Blue };
                // Brightness outside 0.3 to 1 is replaced by 0.9, the same rule RenkSec applies.
                if (Parlaklik > 1 || Parlaklik < .3)
                    Parlaklik = .9;
                Color[] Adi = new Color[ParcaSa];
                for (int i = 0; i < ParcaSa; i++)
                {
                    // Samples run evenly from 0 to 1 inclusive, so the first colour is the red end
                    // and the last is the far end of the scale.
                    double AciOran = (double)i / (double)(ParcaSa - 1);
                    Adi[i] = RenkSec(AciOran, Parlaklik);
                }
                if (!KeskinGec)
                    return Adi;
                // Palet arasındaki farkı maksimum ettik.
                Color[] SonGeldi = new Color[ParcaSa];
                // a3 is ParcaSa mod 2 and a2 is half of ParcaSa rounded down.
                int a3;
                Math.DivRem(ParcaSa, 2, out a3);
                int a2;
                if (a3 == 0)
                    a2 = ParcaSa / 2;
                else
                    a2 = (ParcaSa - 1) / 2;
                // The first half is interleaved with the second half so that neighbouring entries
                // sit about half the scale apart: for 4 parts the order becomes Adi 0, 2, 1, 3,
                // and for 5 parts it becomes 0, 3, 1, 4, 2.
                for (int i = 0; i < a2; i++)
                {
                    SonGeldi[2 * i] = Adi[i];
                    SonGeldi[2 * i + 1] = Adi[a2 + a3 + i];
                }
                // With an odd count the middle sample is left over and goes last.
                if (a3 == 1)
                    SonGeldi[ParcaSa - 1] = Adi[a2];
                return SonGeldi;
            }

            /// <summary>
            /// AciOran 0 1 arası bir değerdir. 0 kırmızı sonucunu veriyor
            /// </summary>
            [N(O.NoInlining)]
            public static Color RenkSec(double AciOran, double KolOran)
            {
                if (KolOran > 1 || KolOran < .3)
                    KolOran = .9;
                // AciOran 0 to 1 maps to an angle from 0 to 4π/3 radians, two thirds of a turn, so
                // the scale ends at the third vertex instead of wrapping back to red.
                double aci = AciOran * 2 * 2 * Math.PI / 3;
                Vec2 I = new Vec2(200 * KolOran, 0);
                I.Rotate(aci);
                // A, B and C are the corners of an equilateral triangle on a circle of radius 200,
                // at 0, 120 and 240 degrees, and they drive the red, green and blue channels
                // respectively.
                Vec2 A = new Vec2(200, 0);
                Vec2 B = new Vec2(-100, +200 * Math.Sqrt(3) * 0.5);
                Vec2 C = new Vec2(-100, -200 * Math.Sqrt(3) * 0.5);
                double qa1 = (A - I).Length;
                double qa2 = (B - I).Length;
                double qa3 = (C - I).Length;
                // The three distances are divided by their sum and scaled to 250, so each channel
                // is 255 minus its share and stays between 5 and 255; the nearer a corner, the
                // stronger its channel.
                double bol = qa1 + qa2 + qa3;
                bol /= 250;
                return Color.FromArgb((int)(255 - qa1 / bol), (int)(255 - qa2 / bol), (int)(255 - qa3 / bol));
            }
        }

        #endregion

        #region BackLineFinder

        /// <summary>
        /// Each segment is stored as {start point, unit direction, (length, 0)}; segments still
        /// seen go in Visible, and pieces covered by any polygon passed to AddCut go in Unvisible.
        /// </summary>
        public class BackLineFinder
        {
            public List<Vec2[]> Visible;
            public List<Vec2[]> Unvisible;
            /// <summary>
            /// Set to one thousandth of the shortest non-zero segment length; zero-length segments
            /// are ignored when choosing it.
            /// </summary>
            readonly double Toll;
            [N(O.NoInlining)]
            public BackLineFinder(IList<Vec2> MainPoli, bool Closed)
            {
                Visible = MainPoli2Lines(MainPoli, Closed);
                Unvisible = new List<Vec2[]>();
                Toll = double.MaxValue;
                foreach (Vec2[] item in Visible)
                    if (item[2].X != 0 && Toll > item[2].X)
                        Toll = item[2].X;
                Toll *= .001;
            }
            /// <summary>
            /// Değiştirildi mi Posisyon "Interference" ataması gerekiyor mu
            /// </summary>
            [N(O.NoInlining)]
            public bool AddCut(IList<Vec2> UstAlan)
            {
                // The covering area is always treated as a closed polygon, so its last vertex is
                // joined back to its first.
                List<Vec2[]> UstAlanCizgi = MainPoli2Lines(UstAlan, true);
                Vec2 p00, p0l, p11;
                double yol, yotr;
                List<double> Noktalar = new List<double>();
                // The count is kept so the return value can tell whether this call hid anything.
                int ax = Unvisible.Count;
                // Walking Visible backwards means RemoveAt(i) never shifts segments not yet
                // checked, and pieces appended at the end are not cut again in this call.
                for (int i = Visible.Count - 1; i >= 0; i--)
                {
                    p00 = Visible[i][0];
                    p0l = Visible[i][1];
                    yol = Visible[i][2].X;
                    Noktalar.Clear();
                    // Distances along the segment start with its two ends, 0 and its length, so
                    // consecutive sorted entries describe the pieces.
                    Noktalar.Add(0);
                    Noktalar.Add(yol);
                    foreach (Vec2[] v in UstAlanCizgi)
                    {
                        // Edges for which |v[1] % p0l| exceeds 0.98, both being unit directions,
                        // are skipped without calling KesisimUzakPoint2.
                        if (Math.Abs(v[1] % p0l) > 0.98)
                            continue;
                        yotr = Vec2.KesisimUzakPoint2(v[0], v[1], p00, p0l);
                        // Only crossings strictly inside the segment count; the ends are already
                        // in the list. Each is passed to ArrayElVar together with Toll.
                        if (yotr > 0 && yotr < yol)
                            MyM.ArrayElVar(Noktalar, yotr, Toll, true);
                    }

                    // With no inner crossing the segment lies wholly inside or wholly outside, so
                    // testing its start point decides where the whole segment goes.
                    if (Noktalar.Count == 2)
                    {
                        if (MyM.PoligonIcindeMi(UstAlan, p00))
                        {
                            Unvisible.Add(Visible[i]);
                            Visible.RemoveAt(i);
                        }
                    }
                    else
                    {
                        // The segment is replaced by its pieces: with length 10 and crossings at 7
                        // and 3, the sorted list 0, 3, 7, 10 gives the pieces 0 to 3, 3 to 7 and 7
                        // to 10, tested at their midpoints 1.5, 5 and 8.5.
                        Visible.RemoveAt(i);
                        Noktalar.Sort();
                        int SonAndeksi = Noktalar.Count;
                        Vec2 p00Yeni = p00;
                        for (int j = 1; j < SonAndeksi; j++)
                        {
                            p11 = p00 + Noktalar[j] * p0l;
                            Vec2 pOrta = (p11 + p00Yeni) * 0.5;
                            if (MyM.PoligonIcindeMi(UstAlan, pOrta))
                                Unvisible.Add(new Vec2[] { p00Yeni, p0l, new Vec2(Noktalar[j] - Noktalar[j - 1], 0) });
                            else
                                Visible.Add(new Vec2[] { p00Yeni, p0l, new Vec2(Noktalar[j] - Noktalar[j - 1], 0) });
                            // Each piece keeps the original direction; its start moves to the end
                            // of the previous piece and its length is the difference of the two
                            // distances.
                            p00Yeni = p11;
                        }
                    }
                }
                // True when at least one segment or piece was moved to Unvisible in this call.
                return ax != Unvisible.Count;
            }
            [N(O.NoInlining)]
            static List<Vec2[]> MainPoli2Lines(IList<Vec2> Poli, bool Closed)
            {
                // An open polyline of n points gives n - 1 segments, and NormalisedVal returns the
                // unit direction while putting the segment length into Span.
                List<Vec2[]> SonGeldi = new List<Vec2[]>(Poli.Count);
                double Span;
                int iSon = Poli.Count - 1;
                for (int i = 0; i < iSon; i++)
                    SonGeldi.Add(new Vec2[] {
                        Poli[i],
                        (Poli[i + 1] - Poli[i]).NormalisedVal(out Span),
                        new Vec2(Span, 0) });
                // A closed polyline adds a final segment from the last point back to the first.
                if (Closed)
                    SonGeldi.Add(new Vec2[] {
                        Poli[iSon],
                        (Poli[0] - Poli[iSon]).NormalisedVal(out Span),
                        new Vec2(Span, 0) });
                return SonGeldi;
            }
        }

        #endregion

        #region Izgara

        /// <summary>
        /// The lists are filled in the order values arrive and stay unsorted until Sort or
        /// MaxAraAta is called; the first value seen within Tol becomes the one others snap to.
        /// </summary>
        public class Izgara
        {
            public double Tol;
            public List<double> XLer;
            public List<double> YLer;
            public List<double> ZLer;
            [N(O.NoInlining)]
            public Izgara(double Tol)
            {
                XLer = new List<double>();
                YLer = new List<double>();
                ZLer = new List<double>();
                this.Tol = Tol;
            }
            [N(O.NoInlining)]
            public void DuzeltX(ref float X)
            {
                // Finds the stored X nearest to the input; with an empty list gm stays at
                // double.MaxValue, so the value is simply registered.
                double f;
                double gm = double.MaxValue;
                double Fark;
                double Yakin = 0;
                foreach (double v in XLer)
                {
                    f = v;
                    Fark = Math.Abs(f - X);
                    if (Fark < gm)
                    {
                        gm = Fark;
                        Yakin = f;
                    }
                }
                // Within Tol (strictly less) the input is replaced by the stored value; otherwise
                // it becomes a new grid value itself. Example with Tol 0.01 and XLer {0, 5}: 4.995
                // becomes 5, while 4.9 is added.
                if (gm < Tol)
                    X = (float)Yakin;
                else
                    XLer.Add(X);
            }
            [N(O.NoInlining)]
            public void DuzeltX(ref double X)
            {
                // Same as the float overload, but the snapped value needs no cast.
                double f;
                double gm = double.MaxValue;
                double Fark;
                double Yakin = 0;
                foreach (double v in XLer)
                {
                    f = v;
                    Fark = Math.Abs(f - X);
                    if (Fark < gm)
                    {
                        gm = Fark;
                        Yakin = f;
                    }
                }
                if (gm < Tol)
                    X = Yakin;
                else
                    XLer.Add(X);
            }
            [N(O.NoInlining)]
            public void DuzeltY(ref float Y)
            {
                double f;
                double gm = double.MaxValue;
                double Fark;
                double Yakin = 0;
                foreach (double v in YLer)
                {
                    f = v;
                    Fark = Math.Abs(f - Y);
                    if (Fark < gm)
                    {
                        gm = Fark;
                        Yakin = f;
                    }
                }
                if (gm < Tol)
                    Y = (float)Yakin;
                else
                    YLer.Add(Y);
            }
            [N(O.NoInlining)]
            public void DuzeltY(ref double Y)
            {
                double f;
                double gm = double.MaxValue;
                double Fark;
                double Yakin = 0;
                foreach (double v in YLer)
                {
                    f = v;
                    Fark = Math.Abs(f - Y);
                    if (Fark < gm)
                    {
                        gm = Fark;
                        Yakin = f;
                    }
                }
                if (gm < Tol)
                    Y = Yakin;
                else
                    YLer.Add(Y);
            }
            [N(O.NoInlining)]
            public void DuzeltZ(ref double Z)
            {
                double f;
                double gm = double.MaxValue;
                double Fark;
                double Yakin = 0;
                foreach (double v in ZLer)
                {
                    f = v;
                    Fark = Math.Abs(f - Z);
                    if (Fark < gm)
                    {
                        gm = Fark;
                        Yakin = f;
                    }
                }
                if (gm < Tol)
                    Z = Yakin;
                else
                    ZLer.Add(Z);
            }
            /// <summary>
            /// These combined forms snap each axis on its own, so a point can be snapped on X and
            /// registered as new on Y.
            /// </summary>
            [N(O.NoInlining)]
            public void Duzelt(ref double X, ref double Y)
            {
                DuzeltX(ref X);
                DuzeltY(ref Y);
            }
            [N(O.NoInlining)]
            public void Duzelt(ref Vec2f v)
            {
                DuzeltX(ref v.X);
                DuzeltY(ref v.Y);
            }
            [N(O.NoInlining)]
            public void Duzelt(ref Vec2 v)
            {
                DuzeltX(ref v.X);
                DuzeltY(ref v.Y);
            }
            [N(O.NoInlining)]
            public void Duzelt(ref Vec3 v)
            {
                DuzeltX(ref v.X);
                DuzeltY(ref v.Y);
                DuzeltZ(ref v.Z);
            }
            /// <summary>
            /// Registers values without changing the caller's; the backward search ends at j == -1
            /// only when no stored value lies within Tol.
            /// </summary>
            [N(O.NoInlining)]
            public void Add(double X, double Y)
            {
                int j;
                for (j = XLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(X - XLer[j]) < Tol)
                        break;
                if (j == -1)
                    XLer.Add(X);
                for (j = YLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(Y - YLer[j]) < Tol)
                        break;
                if (j == -1)
                    YLer.Add(Y);
            }

            /// <summary>
            /// Adds X only when no stored value lies within Tol of it; the list is not sorted
            /// afterwards.
            /// </summary>
            [N(O.NoInlining)]
            public void AddX(double X)
            {
                foreach (double v in XLer)
                    if (Math.Abs(X - v) < Tol)
                        return;
                XLer.Add(X);
            }

            [N(O.NoInlining)]
            public void AddY(double Y)
            {
                foreach (double v in YLer)
                    if (Math.Abs(Y - v) < Tol)
                        return;
                YLer.Add(Y);
            }

            [N(O.NoInlining)]
            public void Add(Vec2 v)
            {
                int j;
                for (j = XLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(v.X - XLer[j]) < Tol)
                        break;
                if (j == -1)
                    XLer.Add(v.X);
                for (j = YLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(v.Y - YLer[j]) < Tol)
                        break;
                if (j == -1)
                    YLer.Add(v.Y);
            }
            [N(O.NoInlining)]
            public void Add(Vec3 v)
            {
                int j;
                for (j = XLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(v.X - XLer[j]) < Tol)
                        break;
                if (j == -1)
                    XLer.Add(v.X);
                for (j = YLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(v.Y - YLer[j]) < Tol)
                        break;
                if (j == -1)
                    YLer.Add(v.Y);
                for (j = ZLer.Count - 1; j >= 0; j--)
                    if (Math.Abs(v.Z - ZLer[j]) < Tol)
                        break;
                if (j == -1)
                    ZLer.Add(v.Z);
            }
            [N(O.NoInlining)]
            public void Sort()
            {
                XLer.Sort();
                YLer.Sort();
                ZLer.Sort();
            }

            /// <summary>
            /// Sorts first because the static form needs ascending input.
            /// </summary>
            [N(O.NoInlining)]
            public void MaxAraAta(double MaxMeshUz)
            {
                Sort();
                MaxAraAta(MaxMeshUz, XLer);
                MaxAraAta(MaxMeshUz, YLer);
                MaxAraAta(MaxMeshUz, ZLer);
            }

            /// <summary>
            /// The list must be ascending; an unsorted list gives negative gaps that are never
            /// split.
            /// </summary>
            [N(O.NoInlining)]
            public static void MaxAraAta(double MaxMeshUz, List<double> sirali)
            {
                if (MaxMeshUz <= 0 || sirali.Count < 2)
                    return;
                // New values are appended past index i, so walking backwards keeps the loop on the
                // original neighbours, and the final Sort puts everything in order.
                for (int i = sirali.Count - 1; i > 0; i--)
                {
                    double uzunluk = sirali[i] - sirali[i - 1];
                    if (uzunluk >= MaxMeshUz)
                    {
                        // The gap is split into the fewest equal parts not longer than MaxMeshUz:
                        // 0 and 10 with MaxMeshUz 4 give sa 3, and 3.333 and 6.667 are added. A
                        // gap exactly equal to MaxMeshUz gives sa 1 and adds nothing.
                        int sa = (int)Math.Ceiling(uzunluk / MaxMeshUz);
                        double uz = uzunluk / sa;
                        for (int j = 1; j < sa; j++)
                            sirali.Add(sirali[i - 1] + uz * j);
                    }
                }
                sirali.Sort();
            }

            [N(O.NoInlining)]
            public override string ToString()
            {
                // The box starts from Tools3D.Bounds() and is widened by Math.Min and Math.Max
                // over every stored value on each axis.
                Vec3[] Bound = Tools3D.Bounds();
                double qq;
                foreach (double v in XLer)
                {
                    qq = v;
                    Bound[0].X = Math.Min(Bound[0].X, qq);
                    Bound[1].X = Math.Max(Bound[1].X, qq);
                }
                foreach (double v in YLer)
                {
                    qq = v;
                    Bound[0].Y = Math.Min(Bound[0].Y, qq);
                    Bound[1].Y = Math.Max(Bound[1].Y, qq);
                }
                foreach (double v in ZLer)
                {
                    qq = v;
                    Bound[0].Z = Math.Min(Bound[0].Z, qq);
                    Bound[1].Z = Math.Max(Bound[1].Z, qq);
                }
                // Jüst 2D
                if (ZLer.Count == 0)
                    return (Round4(new Vec2(Bound[0].X, Bound[0].Y)) + "  >>  " + Round4(new Vec2(Bound[1].X, Bound[1].Y)));
                // With Z values present, the minimum and maximum corners are printed as 3D points,
                // separated by "  >>  ".
                return (Round4(Bound[0]) + "  >>  " + Round4(Bound[1]));
            }
        }

        #endregion
    }
}

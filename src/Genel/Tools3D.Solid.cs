/*
 * Splits a planar region of a solid along the lines where it meets another solid, and builds
 * simple triangle and quad meshes for an arrow and a box. Alan.Bolumle first takes the
 * intersection lines that belong to this region and turns closed loops of them into extra holes.
 * It then cuts the outer boundary at the remaining open lines, walks boundary edges and cut paths
 * into closed pieces, and keeps the pieces that lie inside or outside the other solid according to
 * a selector. Each kept piece or loop becomes a new Alan that shares this region's Surface and
 * Source. In ShapeLib, the shorter overloads fill in segment counts, corners or flags and call the
 * full overloads, which return newly built lists of GLBuff3 or GLBuff4 primitives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using NumberS = System.Double;

namespace Genel
{
    public static partial class Tools3D
    {
        public partial class Solid
        {
            public partial class Surface
            {
                public partial class Alan
                {
                    /// <summary>
                    /// Returns the regions this one is split into, or null when the cut lines can't
                    /// be joined into consistent pieces. With secim 2 it keeps pieces judged inside
                    /// the other solid, and closed cut loops inside rejected pieces become regions
                    /// of their own. With secim 0 it keeps inside pieces, and with any other value
                    /// it keeps outside pieces. The KenardaVar flags of the cut lines are set as
                    /// lines are consumed, so the intersection data is changed by the call.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal List<Alan> Bolumle(KesisCizBil kesisim, byte secim)
                    {
                        // Only lines defined on this region take part; lines on other regions are
                        // skipped.
                        var KesenCizOrtu = new List<KesisCizBil.OrakCizgiBil.OrtakCizgi>();
                        foreach (KesisCizBil.OrakCizgiBil KesenCizBil_i in kesisim.TumCizgiler)
                        {
                            foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi item in KesenCizBil_i.YuzeyCizgileri)
                            {
                                if (item.TanimAlan == this)
                                {
                                    KesenCizOrtu.Add(item);
                                }
                            }
                        }
                        // DelikOrtu starts with one vertex list per existing hole, made of the
                        // start point of each hole edge. Closed loops found among the cut lines
                        // are appended after these, so indices from Delikler.Count upward are the
                        // new loops.
                        var DelikOrtu = new List<List<Vec2>>();
                        foreach (List<Vec2[]> l in Delikler)
                        {
                            var DelikOrtuY = new List<Vec2>(l.Count);
                            DelikOrtu.Add(DelikOrtuY);
                            foreach (Vec2[] delikKenar in l)
                            {
                                DelikOrtuY.Add(delikKenar[0]);
                                foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi kesenCiz in KesenCizOrtu)
                                {
                                    // A cut line that lies along a hole edge is flagged
                                    // KenardaVar, so it is neither chained into a loop nor used to
                                    // cut the outer boundary.
                                    if (!kesenCiz.KenardaVar)
                                    {
                                        if (Math.Abs(kesenCiz.p0.X - delikKenar[0].X) < Tol && Math.Abs(kesenCiz.p0.Y - delikKenar[0].Y) < Tol)
                                        {
                                            // The cut's p0 matches this hole edge's start within
                                            // Tol. It counts as lying on the edge when the %
                                            // product of the edge and cut directions exceeds 0.99
                                            // and its length L is below delikKenar[2].Y.
                                            if (delikKenar[1] % kesenCiz.Dir > 0.99 && delikKenar[2].Y > kesenCiz.L)
                                            {
                                                kesenCiz.KenardaVar = true; continue;
                                            }
                                        }
                                        else if (Math.Abs(kesenCiz.p1.X - delikKenar[0].X) < Tol && Math.Abs(kesenCiz.p1.Y - delikKenar[0].Y) < Tol)
                                        {
                                            // Mirror case: the cut's p1 sits on the edge start, so
                                            // the product must be below -0.99, meaning the cut
                                            // runs the opposite way.
                                            if (delikKenar[1] % kesenCiz.Dir < -0.99 && delikKenar[2].Y > kesenCiz.L)
                                            {
                                                kesenCiz.KenardaVar = true; continue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // son is shared by the loop search, the path building and the piece walk
                        // below; each stage sets it before reading it.
                        var son = new Vec2(0.0, 0.0);
                        int kesenSay = KesenCizOrtu.Count;
                        // Each still-free cut line seeds a chain that grows from its p1 end. The
                        // first unused free line sharing the current end point is attached;
                        // matching here is exact ==, not within Tol.
                        for (int i = 0; i < kesenSay; i++)
                        {
                            if (!KesenCizOrtu[i].KenardaVar)
                            {
                                Vec2 bas = KesenCizOrtu[i].p0;
                                son = KesenCizOrtu[i].p1;
                                var zincir = new List<Vec2>();
                                zincir.Add(bas);
                                zincir.Add(son);
                                var kullanilan = new HashSet<KesisCizBil.OrakCizgiBil.OrtakCizgi>();
                                kullanilan.Add(KesenCizOrtu[i]);
                                bool kapandi = false, uzadi = true;
                                // The search stops when no line extends the chain, or when a
                                // single remaining line joins the current end straight back to the
                                // start.
                                while (uzadi && !kapandi)
                                {
                                    uzadi = false;
                                    foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi zincirCiz in KesenCizOrtu)
                                    {
                                        if (!zincirCiz.KenardaVar && !kullanilan.Contains(zincirCiz))
                                        {
                                            // A line running between bas and son, in either
                                            // orientation, closes the loop; its endpoint equal to
                                            // bas is appended and dropped again after the loop.
                                            if (bas == zincirCiz.p0 && son == zincirCiz.p1)
                                            {
                                                zincir.Add(zincirCiz.p0);
                                                kullanilan.Add(zincirCiz);
                                                kapandi = true;
                                                break;
                                            }
                                            else if (bas == zincirCiz.p1 && son == zincirCiz.p0)
                                            {
                                                zincir.Add(zincirCiz.p1);
                                                kullanilan.Add(zincirCiz);
                                                kapandi = true;
                                                break;
                                            }
                                            else if (son == zincirCiz.p0)
                                            {
                                                son = zincirCiz.p1;
                                                zincir.Add(son);
                                                kullanilan.Add(zincirCiz);
                                                uzadi = true;
                                                break;
                                            }
                                            else if (son == zincirCiz.p1)
                                            {
                                                son = zincirCiz.p0;
                                                zincir.Add(son);
                                                kullanilan.Add(zincirCiz);
                                                uzadi = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Example: free lines A-B, B-C and C-A give the chain A,B,C, and
                                // closing appends A. Removing that duplicate leaves the hole
                                // A,B,C, and all three lines are flagged as used. A chain that
                                // never closes leaves its lines free for the open-path stage.
                                if (kapandi)
                                {
                                    zincir.RemoveAt(zincir.Count - 1);
                                    DelikOrtu.Add(zincir);
                                    foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi kullanilanCiz in kullanilan)
                                    {
                                        kullanilanCiz.KenardaVar = true;
                                    }
                                }
                            }
                        }
                        // Parcalar collects the closed boundary of each resulting piece as a list
                        // of 2D vertices.
                        var Parcalar = new List<List<Vec2>>();
                        bool acikVar = false;
                        foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi acikCiz in KesenCizOrtu)
                        {
                            if (!acikCiz.KenardaVar)
                            {
                                acikVar = true;
                                break;
                            }
                        }
                        // When no open cut lines remain, the outer boundary is not cut and becomes
                        // the single piece.
                        if (acikVar)
                        {
                            var Kenarlar = new List<Vec2[]>();
                            // Each outer boundary edge holds a start point and a direction. Its
                            // third vector's X gives the end distance, and its Y bounds the
                            // accepted hit distances.
                            foreach (Vec2[] cevKenar in Cev2D)
                            {
                                var uzakliklar = new List<double>();
                                var noktalar = new List<Vec2>();
                                foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi kesen in KesenCizOrtu)
                                {
                                    // Every cut line whose p0.X isn't NaN and whose direction
                                    // doesn't give a % product of exactly ±1 with the edge is
                                    // tested. This includes lines already flagged KenardaVar.
                                    if (!double.IsNaN(kesen.p0.X) && Math.Abs(kesen.Dir % cevKenar[1]) != 1)
                                    {
                                        Vec2.KesisimUzakPoint2(ref kesen.p0, ref kesen.Dir, ref cevKenar[0], ref cevKenar[1], out double uzaklik);
                                        // The hit must lie between Toln and cevKenar[2].Y along
                                        // the edge, so a hit closer than Toln to the edge start is
                                        // ignored.
                                        if (!(uzaklik < Toln) && !(uzaklik > cevKenar[2].Y) && !double.IsNaN(uzaklik))
                                        {
                                            Vec2 kesisimNok = cevKenar[0] + cevKenar[1] * uzaklik;
                                            double izd = kesisimNok % kesen.Dir;
                                            // The hit must also fall within the cut line's own
                                            // extent, given by the izd0Tol and izd1Tol values of
                                            // its projection along Dir.
                                            if (!(izd < kesen.izd0Tol) && !(izd > kesen.izd1Tol))
                                            {
                                                // Solid.NktSrlA fills the parallel lists uzakliklar
                                                // and noktalar; the code below uses noktalar in list
                                                // order as consecutive split points.
                                                Solid.NktSrlA(ref uzaklik, ref kesisimNok, uzakliklar, noktalar);
                                            }
                                        }
                                    }
                                }
                                int nokSay = uzakliklar.Count;
                                // Example: an edge hit at points P and Q yields the three
                                // sub-edges start-P, P-Q and Q-end. An edge with no hits is kept
                                // whole.
                                if (nokSay == 0)
                                {
                                    Kenarlar.Add(new Vec2[] { cevKenar[0], cevKenar[0] + cevKenar[1] * cevKenar[2].X });
                                }
                                else
                                {
                                    Kenarlar.Add(new Vec2[] { cevKenar[0], noktalar[0] });
                                    for (int i = 1; i < nokSay; i++)
                                    {
                                        Kenarlar.Add(new Vec2[] { noktalar[i - 1], noktalar[i] });
                                    }
                                    Kenarlar.Add(new Vec2[] { noktalar[noktalar.Count - 1], cevKenar[0] + cevKenar[1] * cevKenar[2].X });
                                }
                            }
                            int kenarSay = Kenarlar.Count;
                            int sonIndis = kenarSay - 1;
                            // A sub-edge endpoint within Tol of a free cut's end is replaced by
                            // that exact point. The neighbouring sub-edge, wrapping at both ends
                            // of the ring, gets the same value, so later == matches between cuts
                            // and edges succeed and the ring stays joined.
                            for (int i = sonIndis; i >= 0; i--)
                            {
                                Vec2[] kenar = Kenarlar[i];
                                foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi kesen in KesenCizOrtu)
                                {
                                    if (!kesen.KenardaVar)
                                    {
                                        if (kesen.p0 != kenar[0] && Math.Abs(kesen.p0.X - kenar[0].X) < Tol && Math.Abs(kesen.p0.Y - kenar[0].Y) < Tol)
                                        {
                                            kenar[0] = kesen.p0;
                                            Kenarlar[(i == 0 ? sonIndis : i - 1)][1] = kenar[0];
                                        }
                                        else if (kesen.p1 != kenar[0] && Math.Abs(kesen.p1.X - kenar[0].X) < Tol && Math.Abs(kesen.p1.Y - kenar[0].Y) < Tol)
                                        {
                                            kenar[0] = kesen.p1;
                                            Kenarlar[(i == 0 ? sonIndis : i - 1)][1] = kenar[0];
                                        }
                                        if (kesen.p0 != kenar[1] && Math.Abs(kesen.p0.X - kenar[1].X) < Tol && Math.Abs(kesen.p0.Y - kenar[1].Y) < Tol)
                                        {
                                            kenar[1] = kesen.p0;
                                            Kenarlar[(i == sonIndis ? 0 : i + 1)][0] = kenar[1];
                                        }
                                        else if (kesen.p1 != kenar[1] && Math.Abs(kesen.p1.X - kenar[1].X) < Tol && Math.Abs(kesen.p1.Y - kenar[1].Y) < Tol)
                                        {
                                            kenar[1] = kesen.p1;
                                            Kenarlar[(i == sonIndis ? 0 : i + 1)][0] = kenar[1];
                                        }
                                    }
                                }
                                // Endpoints of later sub-edges that lie within Tol are also merged
                                // into this sub-edge's endpoints, with the same update of the
                                // neighbour.
                                for (int j = sonIndis; j > i; j--)
                                {
                                    Vec2[] digerKenar = Kenarlar[j];
                                    if (digerKenar[0] != kenar[0] && Math.Abs(digerKenar[0].X - kenar[0].X) < Tol && Math.Abs(digerKenar[0].Y - kenar[0].Y) < Tol)
                                    {
                                        kenar[0] = digerKenar[0];
                                        Kenarlar[(i == 0 ? sonIndis : i - 1)][1] = kenar[0];
                                    }
                                    else if (digerKenar[1] != kenar[0] && Math.Abs(digerKenar[1].X - kenar[0].X) < Tol && Math.Abs(digerKenar[1].Y - kenar[0].Y) < Tol)
                                    {
                                        kenar[0] = digerKenar[1];
                                        Kenarlar[(i == 0 ? sonIndis : i - 1)][1] = kenar[0];
                                    }

                                    if (digerKenar[0] != kenar[1] && Math.Abs(digerKenar[0].X - kenar[1].X) < Tol && Math.Abs(digerKenar[0].Y - kenar[1].Y) < Tol)
                                    {
                                        kenar[1] = digerKenar[0];
                                        Kenarlar[(i == sonIndis ? 0 : i + 1)][0] = kenar[1];
                                    }
                                    else if (digerKenar[1] != kenar[1] && Math.Abs(digerKenar[1].X - kenar[1].X) < Tol && Math.Abs(digerKenar[1].Y - kenar[1].Y) < Tol)
                                    {
                                        kenar[1] = digerKenar[1];
                                        Kenarlar[(i == sonIndis ? 0 : i + 1)][0] = kenar[1];
                                    }
                                }
                            }
                            // Snapping can shrink a short sub-edge to a single point. Such edges
                            // are removed before paths are built, and the count and last index are
                            // refreshed afterwards.
                            for (int i = sonIndis; i >= 0; i--)
                            {
                                if (Kenarlar[i][0] == Kenarlar[i][1])
                                {
                                    Kenarlar.RemoveAt(i);
                                }
                            }
                            kenarSay = Kenarlar.Count; sonIndis = kenarSay - 1;
                            var Yollar = new List<List<Vec2>>();
                            // Each pass builds at most one path. It starts from a free cut whose
                            // end touches a sub-edge endpoint and follows free cuts that share end
                            // points until it reaches another sub-edge endpoint.
                            while (true)
                            {
                                bool acikKaldi = false, baglandi = false;
                                var yol = new List<Vec2>();
                                bool kapali = false;
                                foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi yolCiz in KesenCizOrtu)
                                {
                                    if (!yolCiz.KenardaVar)
                                    {
                                        acikKaldi = true;
                                        foreach (Vec2[] baglantiKenar in Kenarlar)
                                        {
                                            if (baglantiKenar[0] == yolCiz.p0 || baglantiKenar[1] == yolCiz.p0)
                                            {
                                                yol.Add(yolCiz.p0);
                                                yol.Add(yolCiz.p1);
                                                son = yolCiz.p1;
                                                yolCiz.KenardaVar = true;
                                                baglandi = true;
                                            }
                                            else if (baglantiKenar[0] == yolCiz.p1 || baglantiKenar[1] == yolCiz.p1)
                                            {
                                                yol.Add(yolCiz.p1);
                                                yol.Add(yolCiz.p0);
                                                son = yolCiz.p0;
                                                yolCiz.KenardaVar = true;
                                                baglandi = true;
                                            }
                                            else continue;
                                            // The boundary check runs before any extension, so a
                                            // single cut running from boundary to boundary closes
                                            // the path at once.
                                            while (true)
                                            {
                                                foreach (Vec2[] bitisKenar in Kenarlar)
                                                {
                                                    if (bitisKenar[0] == son || bitisKenar[1] == son)
                                                    {
                                                        kapali = true;
                                                        break;
                                                    }
                                                }
                                                if (kapali)
                                                {
                                                    break;
                                                }
                                                bool devam = false;
                                                foreach (KesisCizBil.OrakCizgiBil.OrtakCizgi sonrakiCiz in KesenCizOrtu)
                                                {
                                                    if (!sonrakiCiz.KenardaVar)
                                                    {
                                                        if (sonrakiCiz.p0 == son)
                                                        {
                                                            yol.Add(sonrakiCiz.p1);
                                                            son = sonrakiCiz.p1;
                                                            sonrakiCiz.KenardaVar = true;
                                                            devam = true;
                                                            break;
                                                        }
                                                        else if (sonrakiCiz.p1 == son)
                                                        {
                                                            yol.Add(sonrakiCiz.p0);
                                                            son = sonrakiCiz.p0;
                                                            sonrakiCiz.KenardaVar = true;
                                                            devam = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // A dead end stops the walk with kapali still false;
                                                // the lines used stay flagged, and the outer pass
                                                // tries again with the rest.
                                                if (!devam)
                                                {
                                                    break;
                                                }
                                            }
                                            // Each finished path is stored with its reversed copy
                                            // right after it. Forward paths therefore sit at even
                                            // indices and backward ones at odd indices, so each
                                            // cut bounds the pieces on both of its sides.
                                            if (kapali)
                                            {
                                                var tersYol = new List<Vec2>(yol.Count);
                                                Yollar.Add(yol);
                                                Yollar.Add(tersYol);
                                                for (int i = yol.Count - 1; i >= 0; i--)
                                                {
                                                    tersYol.Add(yol[i]);
                                                }
                                                break;
                                            }
                                        }
                                        if (kapali)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // The loop ends once no free cut lines remain. If free lines exist
                                // but none touches the boundary, the split fails and null is
                                // returned.
                                if (!acikKaldi)
                                {
                                    break;
                                }
                                else if (!baglandi)
                                {
                                    return null;
                                }
                            }
                            // Walks the odd, reversed entries. A two-point path equal to an
                            // existing sub-edge lies on the boundary and splits nothing, so it is
                            // removed together with its forward twin.
                            for (int i = Yollar.Count - 1; i >= 0; i -= 2)
                            {
                                if (Yollar[i].Count == 2)
                                {
                                    Vec2 yolBas = Yollar[i][0];
                                    Vec2 yolSon = Yollar[i][1];
                                    foreach (Vec2[] ayniKenar in Kenarlar)
                                    {
                                        if ((ayniKenar[0] == yolBas && ayniKenar[1] == yolSon) || (ayniKenar[1] == yolBas && ayniKenar[0] == yolSon))
                                        {
                                            Yollar.RemoveRange(i - 1, 2);
                                            break;
                                        }
                                    }
                                }
                            }
                            // If every path was dropped, the start points of the sub-edges form
                            // one piece.
                            if (Yollar.Count == 0)
                            {
                                var tekParca = new List<Vec2>(Kenarlar.Count);
                                Parcalar.Add(tekParca);
                                foreach (Vec2[] parcaKenar in Kenarlar)
                                {
                                    if (!double.IsNaN(parcaKenar[0].X))
                                    {
                                        tekParca.Add(parcaKenar[0]);
                                    }
                                }
                            }
                            else
                            {
                                // The piece walk needs an unbroken ring in which each sub-edge
                                // starts at the previous one's end; otherwise null is returned.
                                for (int i = 0; i < kenarSay; i++)
                                {
                                    if (Kenarlar[i][0] != Kenarlar[(i == 0 ? sonIndis : i - 1)][1])
                                    {
                                        return null;
                                    }
                                }
                                // Each unused path starts a piece. The walk follows boundary
                                // sub-edges from the path's end until it meets the start of
                                // another path, appends that path, and repeats until it is back at
                                // the first point. A path is marked used by a NaN first point and
                                // a sub-edge by a NaN start X, so neither is matched again.
                                foreach (List<Vec2> baslangicYol in Yollar)
                                {
                                    if (!double.IsNaN(baslangicYol[0].X))
                                    {
                                        var parca = new List<Vec2>(baslangicYol);
                                        Parcalar.Add(parca);
                                        Vec2 ilk = baslangicYol[0];
                                        son = baslangicYol[baslangicYol.Count - 1];
                                        baslangicYol[0] = new Vec2(double.NaN, double.NaN);
                                        int k = 0;
                                        bool tamam = false;
                                        while (!tamam)
                                        {
                                            // The scan starts at k, so after a sub-edge is taken,
                                            // the next one in ring order is checked first.
                                            while (k < kenarSay)
                                            {
                                                if (Kenarlar[k][0] == son)
                                                {
                                                    if (Kenarlar[k][0] == Kenarlar[k][1])
                                                    {
                                                        return null;
                                                    }
                                                    break;
                                                }
                                                k++;
                                            }
                                            // No sub-edge from k onward starts at son, so the walk
                                            // switches to a path beginning at son. Without such a
                                            // path, it succeeds only if the piece has already
                                            // closed.
                                            if (k == kenarSay)
                                            {
                                                bool eklendi = false;
                                                foreach (List<Vec2> ekYol in Yollar)
                                                {
                                                    if (ekYol[0] == son)
                                                    {
                                                        for (int m = 1, n = ekYol.Count; m < n; m++)
                                                        {
                                                            parca.Add(ekYol[m]);
                                                        }
                                                        son = ekYol[ekYol.Count - 1];
                                                        ekYol[0] = new Vec2(double.NaN, double.NaN);
                                                        if (ilk == son)
                                                        {
                                                            tamam = true;
                                                        }
                                                        else
                                                        {
                                                            k = 0;
                                                        }
                                                        eklendi = true;
                                                        break;
                                                    }
                                                }
                                                if (!eklendi && ilk == son)
                                                {
                                                    tamam = true;
                                                }
                                                else if (!eklendi)
                                                {
                                                    return null;
                                                }
                                                continue;
                                            }
                                            // Example: a path A→B crosses a square. The forward
                                            // path starts a piece at A and ends at B, then
                                            // sub-edges carry son round one side until it equals
                                            // A. The reversed path B→A yields the other side in
                                            // the same way.
                                            son = Kenarlar[k][1];
                                            Kenarlar[k][0].X = double.NaN;
                                            if (son == ilk)
                                            {
                                                tamam = true;
                                                continue;
                                            }
                                            parca.Add(son);
                                            bool yolBasi = false;
                                            foreach (List<Vec2> baslayan in Yollar)
                                            {
                                                if (baslayan[0] == son)
                                                {
                                                    yolBasi = true;
                                                    break;
                                                }
                                            }
                                            // Reaching a path start sets k to kenarSay, which
                                            // forces the next iteration to take that path instead
                                            // of another sub-edge.
                                            if (yolBasi)
                                            {
                                                k = kenarSay;
                                            }
                                            else
                                            {
                                                k++;
                                                if (k == kenarSay)
                                                {
                                                    k = 0;
                                                }
                                            }
                                        }
                                        // Stops early once every path has been used.
                                        bool kalanVar = false;
                                        foreach (List<Vec2> kalanYol in Yollar)
                                        {
                                            if (!double.IsNaN(kalanYol[0].X))
                                            {
                                                kalanVar = true;
                                                break;
                                            }
                                        }
                                        if (!kalanVar)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Cev2DPnts supplies this region's own boundary points as the single
                            // piece.
                            Parcalar.Add(Cev2DPnts());
                        }
                        // Inside or outside is decided against the other solid of the
                        // intersection.
                        Solid digerKati = kesisim.Diger;
                        var Sonuc = new List<Alan>();
                        foreach (List<Vec2> sinir in Parcalar)
                        {
                            if (secim == 2)
                            {
                                bool iceride = true;
                                // Picks the last original boundary vertex that the piece contains
                                // and asks the other solid about its 3D counterpart Cev3D[i]. A
                                // piece holding no original vertex keeps iceride = true.
                                for (int i = Cev2D.Count - 1; i >= 0; i--)
                                {
                                    if (sinir.Contains(Cev2D[i][0]))
                                    {
                                        iceride = digerKati.NoktaIceride(Cev3D[i]);
                                        break;
                                    }
                                }
                                if (iceride)
                                {
                                    Alan yeniAlan = new Alan(Surface, Source);
                                    // Cev2DYukle places the piece on the shared surface frame; a
                                    // piece it rejects is dropped.
                                    if (yeniAlan.Cev2DYukle(sinir, ref Surface.NormIzd, ref Surface.Right, ref Surface.Up))
                                    {
                                        Sonuc.Add(yeniAlan);
                                        foreach (List<Vec2> delik in DelikOrtu)
                                        {
                                            // Holes, old or new, whose first point lies in the new
                                            // region are attached to it. Each is then marked used
                                            // with a NaN first point, so it goes to one region
                                            // only.
                                            if (!double.IsNaN(delik[0].X) && MyM.PoligonIcindeMi(yeniAlan.Cev2D, delik[0], ref TolAln, out NumberS mesafe))
                                            {
                                                yeniAlan.DelikEkle(delik);
                                                delik[0] = new Vec2(double.NaN, double.NaN);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For a piece that is left out, only the loops found among the
                                    // cut lines (indices from Delikler.Count) that lie inside it
                                    // become regions of their own.
                                    for (int i = Delikler.Count; i < DelikOrtu.Count; i++)
                                    {
                                        if (!double.IsNaN(DelikOrtu[i][0].X) && MyM.PoligonIcindeMi(sinir, DelikOrtu[i][0]))
                                        {
                                            Alan delikAlan = new Alan(Surface, Source);
                                            Sonuc.Add(delikAlan);
                                            delikAlan.Cev2DYukle(DelikOrtu[i], ref Surface.NormIzd, ref Surface.Right, ref Surface.Up);
                                            DelikOrtu[i][0] = new Vec2(double.NaN, double.NaN);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bool iceride = true;
                                for (int i = Cev2D.Count - 1; i >= 0; i--)
                                {
                                    if (sinir.Contains(Cev2D[i][0]))
                                    {
                                        iceride = digerKati.NoktaIceride(Cev3D[i]);
                                        break;
                                    }
                                }
                                // Equality binds left to right, so this is (secim == 0) ==
                                // iceride. Example: secim 0 keeps a piece with iceride true; secim
                                // 1 gives false == false and keeps a piece with iceride false.
                                bool tutulur = secim == 0 == iceride;
                                if (tutulur)
                                {
                                    Alan yeniAlan = new Alan(Surface, Source);
                                    if (yeniAlan.Cev2DYukle(sinir, ref Surface.NormIzd, ref Surface.Right, ref Surface.Up))
                                    {
                                        Sonuc.Add(yeniAlan);
                                        foreach (List<Vec2> delik in DelikOrtu)
                                        {
                                            if (!double.IsNaN(delik[0].X) && MyM.PoligonIcindeMi(yeniAlan.Cev2D, delik[0], ref TolAln, out NumberS mesafe))
                                            {
                                                yeniAlan.DelikEkle(delik);
                                                delik[0] = new Vec2(double.NaN, double.NaN);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return Sonuc;
                    }
                    /// <summary>
                    /// Describes the region by its edge count and the bounding box of the edge
                    /// start points, with both corners rounded by Bir.Round4.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        // Tools2D.Bounds returns the box array that BoundAdd grows point by point;
                        // entries 0 and 1 are printed as the two corners.
                        Vec2[] sinirlar = Tools2D.Bounds();
                        {
                            var kenarlar = Cev2D.GetEnumerator();
                            while (kenarlar.MoveNext())
                            {
                                Vec2[] kenar = kenarlar.Current;
                                Tools2D.BoundAdd(sinirlar, kenar[0]);
                            }
                        }
                        return "Nok:" + Cev2D.Count + ", Bnd:" + Bir.Round4(sinirlar[0]) + "; " + Bir.Round4(sinirlar[1]);
                    }
                    /// <summary>
                    /// A flags enum stored in a byte. Skip is the single defined bit, so values
                    /// combine with bitwise OR.
                    /// </summary>
                    [FlagsAttribute]
                    public enum Ozellik : byte
                    {
                        None = 0x0,
                        Skip = 0x1
                    }
                }
            }
        }

        public static partial class ShapeLib
        {
            /// <param name="ParcaSaBas">Number of parts in the base circle</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static List<GLBuff3> Ok3D(Vec3 UcNokta, Vec3 Yon, double YaricapBas, double YaricapGovd, double YuksTam, double YuksBas, int ParcaSaBas)
            {
                // The shaft segment count scales with the radius ratio and is then raised to at
                // least 8; the head count is raised to at least three times the shaft count.
                // Example: ParcaSaBas 12 with radii 2 and 0.5 gives 3, which is raised to 8, and
                // the head count becomes 24.
                int ParcaGov = (int)((float)ParcaSaBas * YaricapGovd / YaricapBas);
                if (ParcaGov < 8) ParcaGov = 8;
                if (ParcaSaBas < 3 * ParcaGov) ParcaSaBas = 3 * ParcaGov;
                return Ok3D(UcNokta, Yon, YaricapBas, YaricapGovd, YuksTam, YuksBas, ParcaSaBas, ParcaGov);
            }

            /// <summary>
            /// Builds an arrow mesh with its tip at UcNokta, extending back along -Yon. It has a
            /// shaft prism with a bottom cap and a cone head of height YuksBas. All lengths are
            /// multiples of Yon, so they scale with its magnitude.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static List<GLBuff3> Ok3D(Vec3 UcNokta, Vec3 Yon, double YaricapBas, double YaricapGovd, double YuksTam, double YuksBas, int ParcaSaBas, int ParcGov)
            {
                // The capacity equals the exact triangle count: 2 per shaft segment, 1 per
                // bottom-cap segment and 2 per head segment.
                var Ucgenler = new List<GLBuff3>(2 * ParcaSaBas + 3 * ParcGov);
                // BasTaban is the centre of the head's base circle, and GovdeTaban the centre of
                // the shaft's bottom.
                Vec3 BasTaban = UcNokta - Yon * YuksBas, GovdeTaban = UcNokta - Yon * YuksTam;
                Vec3[] GovdeDaire = Daire(GovdeTaban, Yon, YaricapGovd, ParcGov);
                // The shaft ends 0.3·YuksBas inside the head. Example: YuksTam 10 and YuksBas 3
                // give a shaft 7.9 long, which passes the head base sitting 7 from the shaft
                // bottom.
                double GovdeBoy = YuksTam - YuksBas * 0.7;
                Vec3 GovdeYon = Yon * GovdeBoy, Onceki;
                Vec3 Sonraki = GovdeDaire[0] + GovdeYon, GovdeUst = GovdeTaban + Yon * GovdeBoy;
                // Each segment adds two triangles that form the side quad between the bottom ring
                // and the ring shifted by GovdeYon; i2 wraps to 0 to close the tube.
                for (int i = 0; i < ParcGov; i++)
                {
                    int i2 = i + 1;
                    if (i2 == ParcGov) i2 = 0;
                    Onceki = Sonraki;
                    Sonraki = GovdeDaire[i2] + GovdeYon;
                    Ucgenler.Add(new GLBuff3(GovdeDaire[i2], GovdeDaire[i], Onceki));
                    Ucgenler.Add(new GLBuff3(Onceki, Sonraki, GovdeDaire[i2]));
                }
                // The bottom cap reuses the first triangle of each side pair (index 2*i), whose V1
                // and V2 are the two bottom ring points, so it depends on the order of the loop
                // above.
                for (int i = 0; i < ParcGov; i++)
                {
                    int i2 = 2 * i;
                    Ucgenler.Add(new GLBuff3(Ucgenler[i2].V1, GovdeTaban, Ucgenler[i2].V2));
                }
                // Each head segment adds a cone triangle to the tip and a back triangle to
                // GovdeUst, the shaft-top centre inside the head. The head's back is therefore a
                // shallow cone rather than a flat disc.
                Vec3[] BasDaire = Daire(BasTaban, Yon, YaricapBas, ParcaSaBas);
                for (int i = 0; i < ParcaSaBas; i++)
                {
                    int i2 = i + 1;
                    if (i2 == ParcaSaBas) i2 = 0;
                    Ucgenler.Add(new GLBuff3(BasDaire[i2], BasDaire[i], UcNokta));
                    Ucgenler.Add(new GLBuff3(BasDaire[i2], BasDaire[i], GovdeUst));
                }
                return Ucgenler;
            }

            /// <summary>
            /// ken_b2 is half the edge length: the corners are mer shifted by -ken_b2 and +ken_b2
            /// on every axis. Example: centre at the origin and 1 give corners (-1,-1,-1) and
            /// (1,1,1).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IEnumerable<GLBuff4> Kup(Vec3 mer, double ken_b2, Color Renk)
            {
                return Kup(new Vec3(mer.X - ken_b2, mer.Y - ken_b2, mer.Z - ken_b2), new Vec3(mer.X + ken_b2, mer.Y + ken_b2, mer.Z + ken_b2), Renk);
            }

            /// <summary>
            /// The same box with GLBuffFlags.None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IEnumerable<GLBuff4> Kup(Vec3 Diago1, Vec3 Diago2, Color Renk)
            {
                return Kup(Diago1, Diago2, Renk, GLBuffFlags.None);
            }

            /// <summary>
            /// Builds six quads, one per face, each holding one coordinate fixed: X, Y and Z of
            /// Diago1, then X, Y and Z of Diago2. The corners need not be ordered as min and max;
            /// any two opposite corners give the same box.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IEnumerable<GLBuff4> Kup(Vec3 Diago1, Vec3 Diago2, Color Renk, GLBuffFlags gLBuffFlags)
            {
                var Yuzler = new List<GLBuff4>(6);
                // The vertices of each quad go round its face, with consecutive vertices differing
                // in a single coordinate.
                Yuzler.Add(new GLBuff4(Diago1.X, Diago1.Y, Diago1.Z, Diago1.X, Diago2.Y, Diago1.Z, Diago1.X, Diago2.Y, Diago2.Z, Diago1.X, Diago1.Y, Diago2.Z, Renk, gLBuffFlags));
                Yuzler.Add(new GLBuff4(Diago1.X, Diago1.Y, Diago1.Z, Diago2.X, Diago1.Y, Diago1.Z, Diago2.X, Diago1.Y, Diago2.Z, Diago1.X, Diago1.Y, Diago2.Z, Renk, gLBuffFlags));
                Yuzler.Add(new GLBuff4(Diago1.X, Diago1.Y, Diago1.Z, Diago1.X, Diago2.Y, Diago1.Z, Diago2.X, Diago2.Y, Diago1.Z, Diago2.X, Diago1.Y, Diago1.Z, Renk, gLBuffFlags));
                Yuzler.Add(new GLBuff4(Diago2.X, Diago2.Y, Diago2.Z, Diago2.X, Diago1.Y, Diago2.Z, Diago2.X, Diago1.Y, Diago1.Z, Diago2.X, Diago2.Y, Diago1.Z, Renk, gLBuffFlags));
                Yuzler.Add(new GLBuff4(Diago2.X, Diago2.Y, Diago2.Z, Diago1.X, Diago2.Y, Diago2.Z, Diago1.X, Diago2.Y, Diago1.Z, Diago2.X, Diago2.Y, Diago1.Z, Renk, gLBuffFlags));
                Yuzler.Add(new GLBuff4(Diago2.X, Diago2.Y, Diago2.Z, Diago2.X, Diago1.Y, Diago2.Z, Diago1.X, Diago1.Y, Diago2.Z, Diago1.X, Diago2.Y, Diago2.Z, Renk, gLBuffFlags));
                return Yuzler;
            }
        }
    }
}

/*
 * Geometry helpers for building drawing content from lines, polygons and entity collections.
 * CutBackLines splits paths against one or more overlying polygons into visible and hidden pieces,
 * using UzaklikSirala to order the split points along each segment. The OtomatikOlcu overloads
 * turn station values, points or crossed layer lines into chained Dimension entities. The
 * FindEmptyPlace, BulEmpty and DoluAralikEkle chain finds which intervals of a strip along p0→p1
 * are taken by entities and picks a free slot, while FindEndPoint, TabloYap, AlttaKalanSil,
 * CizgiBirlestir and MakeGrid serve layout and cleanup. EmptyAreaFinder keeps a grid of Cell
 * objects whose Filled flags build up as entities are added, so later placements avoid everything
 * marked before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Vec2 = Genel.Vec2;

namespace nDrawing
{
    /// <summary>
    /// Holds no state of its own; the methods work on the collections and points they receive, and
    /// several write into them: CizgiBirlestir and AlttaKalanSil edit their lists, EmptyAreaFinder
    /// edits its cells, and OtomatikOlcu and TabloYap add entities to the drawing.
    /// </summary>
    public static class DrawingGeneratorTools
    {
        /// <summary>
        /// Birden fazla üst alanla çizgiyi kesip VisibleLines'a kesilen parçaları,UnVisibleLines'a kesilen
        /// üst alanla oluşan boşluğun içinde geçen parçaları ekler.
        /// Eğer çizgi iki nokta ile temsil edilmiyorsa multiline tipinde temsil edilebilir.
        /// KesilecekAlan çizgi temsil ediyorsa kapalı parametresi false, belli bir alanı temsil ediyorsa çizginin ilk ve son noktalarının aynı olup olmaması önemli değil,
        /// kapalı parametresi true olmak zorunda.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="UstAlanlar"></param>
        /// <param name="KesilecekAlan"></param>
        /// <param name="KesilecekAlanKapali"></param>
        /// <param name="VisibleLines"></param>
        /// <param name="UnVisibleLines"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CutBackLines<T>(IList<T> UstAlanlar, IList<Vec2> KesilecekAlan, Boolean KesilecekAlanKapali, out List<Vec2[]> VisibleLines, out List<Vec2[]> UnVisibleLines) where T : IList<Vec2>
        {
            // Passing 0 as the tolerance skips the final overlap pass of the six-argument
            // overload, so only the polygon clipping runs.
            CutBackLines(UstAlanlar, KesilecekAlan, KesilecekAlanKapali, out VisibleLines, out UnVisibleLines, 0);
        }

        /// <summary>
        /// Birden fazla üst alanla çizgiyi kesip VisibleLines'a kesilen parçaları,UnVisibleLines'a kesilen
        /// üst alanla oluşan boşluğun içinde geçen parçaları ekler.
        /// Eğer çizgi iki nokta ile temsil edilmiyorsa multiline tipinde temsil edilebilir.
        /// KesilecekAlan çizgi temsil ediyorsa kapalı parametresi false, belli bir alanı temsil ediyorsa çizginin ilk ve son noktalarının aynı olup olmaması önemli değil,
        /// kapalı parametresi true olmak zorunda.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="UstAlanlar"></param>
        /// <param name="KesilecekAlan"></param>
        /// <param name="KesilecekAlanKapali"></param>
        /// <param name="VisibleLines"></param>
        /// <param name="UnVisibleLines"></param>
        /// <param name="UstUsteCizgiKabulTolerans">Bir çok kavşak üst üste gelindiğinde bu tolerans kullanılarak birleştirme kontrol edilir</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CutBackLines<T>(IList<T> UstAlanlar, IList<Vec2> KesilecekAlan, Boolean KesilecekAlanKapali, out List<Vec2[]> VisibleLines, out List<Vec2[]> UnVisibleLines, double UstUsteCizgiKabulTolerans) where T : IList<Vec2>
        {
            // With no overlay polygons nothing is hidden: each segment of KesilecekAlan goes to
            // VisibleLines in reverse order, from the last segment back to the first, and the
            // closing segment from the last point to the first is added at the end when the path
            // is closed. For closed points A, B, C the output is [B,C], [A,B], [C,A].
            if (UstAlanlar.Count == 0)
            {
                VisibleLines = new List<Vec2[]>();
                UnVisibleLines = new List<Vec2[]>();
                for (int i = KesilecekAlan.Count - 2; i > -1; i--)
                {
                    VisibleLines.Add(new Vec2[] { KesilecekAlan[i], KesilecekAlan[i + 1] });
                }
                if (KesilecekAlanKapali)
                {
                    VisibleLines.Add(new Vec2[] { KesilecekAlan[KesilecekAlan.Count - 1], KesilecekAlan[0] });
                }
                return;
            }
            // The first overlay cuts the whole path, so the closing segment of KesilecekAlan is
            // handled only here; later overlays get plain two-point pieces and are called with
            // KesilecekAlanKapali false.
            CutBackLines(UstAlanlar[0], KesilecekAlan, KesilecekAlanKapali, out VisibleLines, out UnVisibleLines);
            // Each remaining overlay, from the last down to index 1, re-cuts every visible piece;
            // pieces it covers are appended to UnVisibleLines, and VisibleLines is replaced by
            // what survives. A piece thus stays visible only if it lies outside every overlay,
            // while hidden pieces may come from any overlay and can overlap each other.
            for (int i = UstAlanlar.Count - 1; i > 0; i--)
            {
                List<Vec2[]> n = new List<Vec2[]>();
                foreach (Vec2[] item in VisibleLines)
                {
                    // bak wraps the piece as an open two-point path, so the single-overlay
                    // overload treats it as a segment and not as a polygon.
                    List<Vec2[]> vl, ivl; List<Vec2> bak = new List<Vec2>();
                    bak.Add(item[0]);
                    bak.Add(item[1]);
                    CutBackLines(UstAlanlar[i], bak, false, out vl, out ivl);
                    n.AddRange(vl);
                    UnVisibleLines.AddRange(ivl);
                }
                VisibleLines = n;
            }
            // Zero-length pieces are dropped; they appear when a split point coincides with a
            // segment end, since both are kept in the split list. The test is exact equality, so
            // nearly equal points stay.
            for (int i = VisibleLines.Count - 1; i >= 0; i--)
            {
                if (VisibleLines[i][0] == VisibleLines[i][1]) VisibleLines.RemoveAt(i);
            }
            for (int i = UnVisibleLines.Count - 1; i >= 0; i--)
            {
                if (UnVisibleLines[i][0] == UnVisibleLines[i][1]) UnVisibleLines.RemoveAt(i);
            }
            // Tolerance pass: a visible piece that runs along an overlay edge within
            // UstUsteCizgiKabulTolerans to the side is cut, and the part overlapping the edge
            // moves to UnVisibleLines. The do-while repeats while any piece changed, because the
            // remainders it appends can overlap another edge.
            if (UstUsteCizgiKabulTolerans > 0)
            {
                bool kll;
                do
                {
                    kll = false;
                    foreach (var ustalan in UstAlanlar)
                    {
                        for (int j = ustalan.Count - 1; j >= 0; j--)
                        {
                            // Edges run from each vertex p0 back to the previous vertex p1,
                            // wrapping from index 0 to the last vertex, so every edge of a closed
                            // overlay, the closing one included, is visited once.
                            Vec2 p0 = ustalan[j];
                            Vec2 p1 = ustalan[j == 0 ? ustalan.Count - 1 : j - 1];
                            Vec2 p0_p1 = p1 - p0, dir2; double dblPoylLgth;
                            // p0_p1 becomes the unit edge direction and dblPoylLgth its length;
                            // zero-length edges are skipped.
                            p0_p1 /= dblPoylLgth = p0_p1.Length;
                            if (dblPoylLgth == 0) continue;
                            dir2 = p0_p1.RotatedPIb2Val();
                            // usti_cep and usti_cep_al are the positions of p0 and p1 along the
                            // edge direction, so the edge covers [usti_cep, usti_cep_al]. For p0
                            // (0,0) and p1 (10,0) these are 0 and 10.
                            double usti_cep = p0 % p0_p1, usti_cep_al = usti_cep + dblPoylLgth; //pozitif yön p0-Ustip1
                            // ustip0_ytny is the edge's offset along dir2; a piece counts as lying
                            // on the edge when its start offset falls in [yan_tolerans1,
                            // yan_tolerans], that offset plus or minus the tolerance.
                            double ustip0_ytny = p0 % dir2, yan_tolerans1 = ustip0_ytny - UstUsteCizgiKabulTolerans, yan_tolerans = ustip0_ytny + UstUsteCizgiKabulTolerans; //pozitif yön Saga Ustip1
                            for (int i = VisibleLines.Count - 1; i >= 0; i--)
                            {
                                var StrPnt = VisibleLines[i][0]; var Endpnt = VisibleLines[i][1];
                                // Only pieces nearly parallel to the edge are handled: an absolute
                                // cosine below 0.99, roughly eight degrees apart or more, skips
                                // the piece, and both orientations pass.
                                if (Math.Abs(p0_p1 % (Endpnt - StrPnt).NormalisedVal()) < 0.99)
                                    continue;
                                double str_ust = StrPnt % p0_p1, ept_ust = Endpnt % p0_p1;
                                // Pieces wholly before the edge start or wholly after its end
                                // share at most one point with it and are left alone.
                                if (str_ust <= usti_cep && ept_ust <= usti_cep) continue;
                                if (str_ust >= usti_cep_al && ept_ust >= usti_cep_al) continue;
                                var ststnycp = StrPnt % dir2;
                                // Only the start point's side offset is tested; because the piece
                                // is nearly parallel, its end lies at about the same offset.
                                if (ststnycp > yan_tolerans || ststnycp < yan_tolerans1) continue;
                                // Swap so StrPnt is the end with the smaller position along the
                                // edge; the cases below assume str_ust <= ept_ust.
                                if (str_ust > ept_ust) { double d_1 = str_ust; str_ust = ept_ust; ept_ust = d_1; var v2_1 = StrPnt; StrPnt = Endpnt; Endpnt = v2_1; }
                                // Piece starts before the edge: the part up to p0 stays visible;
                                // then either the rest ends within the edge and p0→Endpnt is
                                // hidden, or it runs past, the whole edge p0→p1 is hidden and
                                // p1→Endpnt stays visible. New pieces end on the overlay vertices
                                // themselves, not on their projections onto the piece. Example:
                                // piece 0..12 against edge 2..10 gives visible 0..2, hidden 2..10,
                                // visible 10..12.
                                if (str_ust < usti_cep)
                                {
                                    // A piece equal to the one being replaced is not added back.
                                    if (StrPnt != p0 && !(StrPnt == VisibleLines[i][0] && p0 == VisibleLines[i][1]))
                                        VisibleLines.Add(new Vec2[] { StrPnt, p0 });
                                    if (ept_ust <= usti_cep_al)
                                    {
                                        if (p0 != Endpnt) UnVisibleLines.Add(new Vec2[] { p0, Endpnt });
                                    }
                                    else
                                    {
                                        if (p0 != p1) UnVisibleLines.Add(new Vec2[] { p0, p1 });
                                        if (p1 != Endpnt && !(p1 == VisibleLines[i][0] && Endpnt == VisibleLines[i][1]))
                                            VisibleLines.Add(new Vec2[] { p1, Endpnt });
                                    }
                                }
                                else if (ept_ust <= usti_cep_al)
                                {
                                    if (StrPnt != Endpnt) UnVisibleLines.Add(new Vec2[] { StrPnt, Endpnt });
                                }
                                else
                                {
                                    // Piece starts inside the edge and runs past p1: StrPnt→p1 is
                                    // hidden and p1→Endpnt stays visible.
                                    if (StrPnt != p1) UnVisibleLines.Add(new Vec2[] { StrPnt, p1 });
                                    if (p1 != Endpnt && !(p1 == VisibleLines[i][0] && Endpnt == VisibleLines[i][1]))
                                        VisibleLines.Add(new Vec2[] { p1, Endpnt });
                                }
                                // The handled piece is removed after its replacements are
                                // appended; the loop's start index was read once, so appended
                                // pieces wait for the next round of the do-while.
                                VisibleLines.RemoveAt(i);
                                kll = true;
                            }
                        }
                    }
                } while (kll);
            }
        }

        /// <summary>
        /// Üst alanla çizgiyi kesip VisibleLines'a kesilen parçaları,UnVisibleLines'a kesilen üst alanla oluşan boşluğun içinde geçen parçaları ekler.
        /// Eğer çizgi iki nokta ile temsil edilmiyorsa multiline tipinde temsil edilebilir.
        /// KesilecekAlan çizgi temsil ediyorsa kapalı parametresi false, belli bir alanı temsil ediyorsa çizginin ilk ve son noktalarının aynı olup olmaması önemli değil,
        /// kapalı parametresi true olmak zorunda.
        /// </summary>
        /// <param name="UstAlan"></param>
        /// <param name="KesilecekAlan"></param>
        /// <param name="KesilecekAlanKapali"></param>
        /// <param name="VisibleLines"></param>
        /// <param name="UnVisibleLines"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CutBackLines(IList<Vec2> UstAlan, IList<Vec2> KesilecekAlan, Boolean KesilecekAlanKapali, out List<Vec2[]> VisibleLines, out List<Vec2[]> UnVisibleLines)
        {
            // Both out lists are created fresh on every call; the multi-overlay overload appends
            // to the returned lists afterwards.
            VisibleLines = new List<Vec2[]>();
            UnVisibleLines = new List<Vec2[]>();
            // For a closed path a copy with the first point repeated at the end is built, so the
            // closing segment is cut too and the caller's list stays unchanged.
            if (KesilecekAlanKapali)
            {
                List<Vec2> a = new List<Vec2>(KesilecekAlan.Count + 1);
                foreach (var item in KesilecekAlan)
                {
                    a.Add(item);
                }
                a.Add(KesilecekAlan[0]);
                KesilecekAlan = a;
            }
            #region yeni yöntem
            // intrsct is only written through KesisimLL's ref parameter and is copied into
            // bolunmela after each call that reports a hit.
            Vec2 intrsct = default(Vec2);
            // Segments run from the last to the first, and within a segment pieces are emitted
            // from its end back to its start, so the output order runs backwards along the path
            // while each piece keeps the segment's direction.
            for (int i = KesilecekAlan.Count - 1; i > 0; i--)
            {
                List<Vec2> bolunmela = new List<Vec2>();
                for (int j = UstAlan.Count - 1; j >= 0; j--)
                {
                    // Every overlay edge, from the previous vertex to the current one with
                    // wraparound at index 0, is tested against the segment; each reported
                    // intersection becomes a split point.
                    if (Genel.MyM.KesisimLL(KesilecekAlan[i - 1], KesilecekAlan[i], UstAlan[j == 0 ? UstAlan.Count - 1 : j - 1], UstAlan[j], ref intrsct, false))
                        bolunmela.Add(intrsct);
                }
                // The segment's endpoints go last, start then end; UzaklikSirala never moves the
                // final entry, which is the end point here, and sorts the rest by distance from
                // the start.
                bolunmela.Add(KesilecekAlan[i - 1]); bolunmela.Add(KesilecekAlan[i]);
                UzaklikSirala(KesilecekAlan[i - 1], bolunmela);
                // Each consecutive pair of split points forms a piece whose midpoint decides its
                // list: inside the overlay means hidden, otherwise visible. Example: segment
                // (0,0)-(10,0) against the square x 4..6, y -1..1 splits at 4 and 6; midpoints 8,
                // 5 and 2 give visible [6,10], hidden [4,6] and visible [0,4].
                for (int j = bolunmela.Count - 1; j > 0; j--)
                {
                    Vec2 orta = (bolunmela[j - 1] + bolunmela[j]) * 0.5;
                    if (Genel.MyM.PoligonIcindeMi(UstAlan, orta))
                        UnVisibleLines.Add(new Vec2[] { bolunmela[j - 1], bolunmela[j] });
                    else
                        VisibleLines.Add(new Vec2[] { bolunmela[j - 1], bolunmela[j] });
                }
            }
            #endregion
        }

        /// <summary>
        /// Noktalar listesini mesafeye göre sırlar. Kesişimlere göre
        /// </summary>
        /// <param name="Merkez"></param>
        /// <param name="Noktalar"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UzaklikSirala(Vec2 Merkez, List<Vec2> Noktalar)
        {
            // A selection-style exchange sort on squared distance from Merkez: each position up to
            // Count-3 takes the nearest of itself and every later entry up to Count-2. The final
            // entry is never compared or moved, and lists with fewer than three entries are left
            // as they are. Example: distances 3, 1, 2, 9 become 1, 2, 3, 9 after two passes.
            int i, j, cnt1 = Noktalar.Count - 1, cnt1m2 = Noktalar.Count - 2; double dbl;
            for (i = 0; i < cnt1m2; i++)
            {
                // dbl follows the distance of whatever currently sits at position i, so each later
                // entry is compared with the running minimum.
                dbl = (Noktalar[i] - Merkez).LengthSquare;
                for (j = i + 1; j < cnt1; j++)
                {
                    var d2 = (Noktalar[j] - Merkez).LengthSquare;
                    if (dbl > d2)
                    {
                        var ev = Noktalar[i];
                        Noktalar[i] = Noktalar[j];
                        Noktalar[j] = ev;
                        dbl = d2;
                    }
                }
            }
        }

        /// <summary>
        /// Baslangic, Yon IZD boylamalarını DuzlemUzak(yanına düşürülerek) kotlandırır
        /// </summary>
        /// <param name="Baslangic"></param>
        /// <param name="Yon"></param>
        /// <param name="DuzlemUzak"></param>
        /// <param name="Izd"></param>
        /// <param name="Drawing"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 Baslangic, Vec2 Yon, double DuzlemUzak, IList<double> Izd, AllEntityCollections Drawing, DimStyle style)
        {
            // LinePosition is Baslangic moved DuzlemUzak along the rotated Yon, so the dimension
            // line runs parallel to the measured direction at that offset.
            return OtomatikOlcu(Baslangic, Yon, Baslangic + (Yon.RotatedPIb2Val() * DuzlemUzak), Izd, Drawing, style);
        }

        /// <summary>
        /// Baslangic, Yon IZD boylamalarını LinePosition'da dik üzerine kotlandırır
        /// </summary>
        /// <param name="Baslangic"></param>
        /// <param name="Yon"></param>
        /// <param name="LinePosition"></param>
        /// <param name="Izd"></param>
        /// <param name="Drawing"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 Baslangic, Vec2 Yon, Vec2 LinePosition, IList<double> Izd, AllEntityCollections Drawing, DimStyle style)
        {
            // Izd holds stations along Yon measured from Baslangic and is used in the given order,
            // unsorted; fewer than two stations give an empty list.
            int cnt = Izd.Count;
            if (cnt < 2)
                return new List<Dimension>();
            // Each consecutive pair of stations becomes one rotated dimension at Yon's angle,
            // placed through LinePosition, and the end of one is the start of the next. Example:
            // Izd {0, 2.5, 4} gives a dimension from Baslangic to Baslangic+2.5·Yon and one from
            // there to Baslangic+4·Yon.
            List<Dimension> d = new List<Dimension>(cnt - 1);
            Vec2 evvldr, blz = Baslangic + Yon * Izd[0];
            double ang = Yon.AciBul();
            for (int i = 1; i < cnt; i++)
            {
                evvldr = Baslangic + Yon * Izd[i];
                d.Add(Drawing.Dimensions.AddRotated(blz, evvldr, LinePosition, ang, style));
                blz = evvldr;
            }
            return d;
        }

        /// <summary>
        /// DüzlemNokta1 den başlayıp, Düzlem yönü ve DuzlemUzak. koordinatlarını entity'leri keserek bulur.
        /// Bulunan koordinatları aralıklara koyar. Bu koordinatlara göre otomatik kotlandırma yapar.
        /// </summary>
        /// <param name="DuzlemNokta1"></param>
        /// <param name="DuzYon"></param>
        /// <param name="DuzlemUzak"></param>
        /// <param name="layers"></param>
        /// <param name="Epsilon"></param>
        /// <param name="Drawing"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 DuzlemNokta1, Vec2 DuzYon, double DuzlemUzak, IList<Layer> layers, double Epsilon, AllEntityCollections Drawing)
        {
            // Defaults YanlizDikKesisim to false, so every line that is not nearly parallel to
            // DuzYon is collected.
            return OtomatikOlcu(DuzlemNokta1, DuzYon, DuzlemUzak, layers, Epsilon, Drawing, false);
        }

        /// <summary>
        /// DüzlemNokta1 den başlayıp, Düzlem yönü ve DuzlemUzak. koordinatlarını entity'leri keserek bulur.
        /// Bulunan koordinatları aralıklara koyar.Bu koordinatlara göre otomatik kotlandırma yapar.
        /// </summary>
        /// <param name="DuzlemNokta1"></param>
        /// <param name="DuzYon"></param>
        /// <param name="DuzlemUzak"></param>
        /// <param name="layers"></param>
        /// <param name="Epsilon"></param>
        /// <param name="Drawing"></param>
        /// <param name="YanlizDikKesisim"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 DuzlemNokta1, Vec2 DuzYon, double DuzlemUzak, IList<Layer> layers, double Epsilon, AllEntityCollections Drawing, bool YanlizDikKesisim)
        {
            // The search line runs through DuzlemNokta1 shifted DuzlemUzak along the rotated
            // DuzYon, the same offset the resulting dimension line uses.
            Vec2 DuzNok = DuzlemNokta1;
            if (DuzlemUzak != 0) DuzNok = DuzNok + (DuzYon.RotatedPIb2Val() * DuzlemUzak);
            List<Vec2> alt = new List<Vec2>();
            // ga bounds the absolute cosine between a line and DuzYon: 0.9 accepts every line
            // except nearly parallel ones, 0.1 only lines close to perpendicular.
            double ga = YanlizDikKesisim ? 0.1 : 0.9;
            foreach (var line in Drawing.Lines)
            {
                if (layers.Contains(line.Layer))
                {
                    // dir is normalised so Kesisim's p2 is a distance along the line; only
                    // crossings strictly between StrPnt and EndPnt are kept, so a line that merely
                    // touches the search line at an endpoint adds nothing.
                    var dir = line.EndPnt - line.StrPnt; var lng = dir.Length; dir /= lng;
                    if (Math.Abs(dir % DuzYon) < ga)
                    {
                        var blk = Vec2.Kesisim(DuzNok, DuzYon, line.StrPnt, dir, out var p2); if (p2 > 0 && p2 < lng)
                            alt.Add(blk);
                    }
                }
            }
            // Polyline pieces go through the same angle and range test as lines, one segment at a
            // time.
            foreach (var polyline in Drawing.PoliLines)
            {
                if (layers.Contains(polyline.Layer))
                    foreach (var line in polyline.Lines())
                    {
                        var dir = line[1] - line[0]; var lng = dir.Length; dir /= lng;
                        if (Math.Abs(dir % DuzYon) < ga)
                        {
                            var blk = Vec2.Kesisim(DuzNok, DuzYon, line[0], dir, out var p2);
                            if (p2 > 0 && p2 < lng)
                                alt.Add(blk);
                        }
                    }
            }
            // The collected crossing points are then measured along DuzYon by the point overload,
            // which sorts, merges and chains them.
            return OtomatikOlcu(DuzlemNokta1, DuzYon, DuzlemUzak, alt, Epsilon, Drawing);
        }

        /// <summary>
        /// Belli bir düzlemde DuzlemNokta1 den başlayıp,Düzlem yönüne göre ROTATE edilir DüzlemUzak kadar ileriye gidip Noktalar'daki(ROTATE edilmiş halleri -DüzlemUzak kadar eklenebilir ileri düzlemde) noktalara kotlamalar
        /// koyar. Bu koordinatlara göre otomatik kotlandırma yapar.
        /// </summary>
        /// <param name="DuzlemNokta1"></param>
        /// <param name="DuzYon"></param>
        /// <param name="DuzlemUzak"></param>
        /// <param name="Noktalar"></param>
        /// <param name="Epsilon"></param>
        /// <param name="Drawing"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 DuzlemNokta1, Vec2 DuzYon, double DuzlemUzak, List<Vec2> Noktalar, double Epsilon, AllEntityCollections Drawing)
        {
            // Each point is reduced to its position along DuzYon, then the values are sorted and
            // merged within Epsilon; the merge compares with the last kept value, so 0, 0.6, 1.2
            // with Epsilon 1 keep 0 and 1.2.
            double[] paf = new double[Noktalar.Count]; int cnt = Noktalar.Count, i, j;
            for (i = 0; i < cnt; i++)
                paf[i] = Noktalar[i] % DuzYon;
            // The merge below walks the values assuming they ascend.
            Genel.MyM.ArraySort(paf);
            for (i = 0, j = 1; j < cnt; j++)
                if (paf[j] - paf[i] >= Epsilon) { i++; if (i != j) paf[i] = paf[j]; }
            // cnt becomes the number of kept values; with no points i stays 0, so cnt is 1 and an
            // empty list is returned, as it is for a single distinct value.
            cnt = i + 1; if (cnt < 2) return new List<Dimension>();
            // Positions are made relative to DuzlemNokta1, so the dimension points lie on the line
            // through DuzlemNokta1 along DuzYon rather than at the original points.
            double dayanak = DuzlemNokta1 % DuzYon;
            for (i = 0; i < cnt; i++)
                paf[i] = paf[i] - dayanak;
            List<Dimension> d = new List<Dimension>(cnt);
            // The first two stations create a rotated dimension offset by DuzlemUzak; every
            // further station is passed to AppendLast in ascending order.
            d.Add(Drawing.Dimensions.AddRotated(DuzlemNokta1 + (DuzYon * paf[0]), DuzlemNokta1 + (DuzYon * paf[1]), DuzlemUzak));
            for (j = 2; j < cnt; j++)
                d.Add(Drawing.Dimensions.AppendLast(DuzlemNokta1 + (DuzYon * paf[j])));
            return d;
        }

        /// <summary>
        /// Verilen dört konumu DirX'e göre düzenler. Sonra PreferredGridSize'e göre grid oluşturur
        /// </summary>
        /// <param name="p1x"></param>
        /// <param name="p1y"></param>
        /// <param name="p2x"></param>
        /// <param name="p2y"></param>
        /// <param name="p3x"></param>
        /// <param name="p3y"></param>
        /// <param name="p4x"></param>
        /// <param name="p4y"></param>
        /// <param name="DirX"></param>
        /// <param name="maxlen"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2[]> MakeGrid(double p1x, double p1y, double p2x, double p2y, double p3x, double p3y, double p4x, double p4y, Vec2 DirX, double maxlen)
        {
            // Wraps the coordinates as four corners; callers give them in order around the
            // quadrilateral, p1→p2→p3→p4.
            return MakeGrid(new Vec2(p1x, p1y), new Vec2(p2x, p2y), new Vec2(p3x, p3y), new Vec2(p4x, p4y), DirX, maxlen);
        }

        /// <summary>
        /// Verilen dört konumu DirX'e göre düzenler. Sonra PreferredGridSize'e göre grid oluşturur
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <param name="P4"></param>
        /// <param name="DirX"></param>
        /// <param name="PreferredGridSize"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2[]> MakeGrid(Vec2 P1, Vec2 P2, Vec2 P3, Vec2 P4, Vec2 DirX, double PreferredGridSize)
        {
            Vec2 p1, p2, p3, p4;
            // When DirX.X is exactly 1 the corners are used as given; otherwise each corner's X
            // and Y are read as coordinates along DirX and its rotated axis DirY and mapped into
            // the drawing. Callers pass corners measured in that rotated frame, as the text bounds
            // in FindEmptyPlace are.
            if (DirX.X == 1)
            {
                p1 = P1; p2 = P2; p3 = P3; p4 = P4;
            }
            else
            {
                Vec2 DirY = DirX.RotatedPIb2Val();
                p1 = DirX * P1.X + DirY * P1.Y;
                p2 = DirX * P2.X + DirY * P2.Y;
                p3 = DirX * P3.X + DirY * P3.Y;
                p4 = DirX * P4.X + DirY * P4.Y;
            }
            // U1 runs p1→p2 and U3 p4→p3, the two sides the first line family spans; U2 runs p2→p3
            // and U4 p1→p4. Division counts come from the longer side of each pair, so no division
            // on either side exceeds PreferredGridSize.
            Vec2 U1 = p2 - p1, U2 = p3 - p2, U3 = p3 - p4, U4 = p4 - p1;
            double U1_lng = U1.Length, U2_lng = U2.Length, U3_lng = U3.Length, U4_lng = U4.Length;
            //U1 ve U3 kesin paralel olmalı. bundan dolayı hangisini seçsek aynı adedi buluruz. ancak
            int cU1 = (int)Math.Ceiling(Math.Max(U1_lng, U3_lng) / PreferredGridSize), cU2 = (int)Math.Ceiling(Math.Max(U2_lng, U4_lng) / PreferredGridSize);
            // Example: a 6 by 2 rectangle with PreferredGridSize 3 gives cU1 2 and cU2 1, so gdX
            // is 3 lines across at 0, 3 and 6 and gdY is 2 lines along the long sides, five
            // segments in all.
            int gdX = cU1 + 1, gdY = cU2 + 1;
            Vec2[] pnts1 = new Vec2[gdX], pnts2 = new Vec2[gdX];
            Vec2[] pnts3 = new Vec2[gdY], pnts4 = new Vec2[gdY];
            // Both ends of each side are set directly and only interior points are accumulated, so
            // the last point lands exactly on the corner; with one division there is no interior.
            pnts1[0] = p1; pnts1[cU1] = p2; pnts2[0] = p4; pnts2[cU1] = p3;
            if (cU1 != 1)
            {
                U1 = U1 / cU1; U3 = U3 / cU1;
                for (int i = 1; i < cU1; i++)
                {
                    pnts1[i] = pnts1[i - 1] + U1;
                    pnts2[i] = pnts2[i - 1] + U3;
                }
            }
            pnts3[0] = p1; pnts3[cU2] = p4; pnts4[0] = p2; pnts4[cU2] = p3;
            if (cU2 != 1)
            {
                U2 = U2 / cU2; U4 = U4 / cU2;
                for (int i = 1; i < cU2; i++)
                {
                    pnts3[i] = pnts3[i - 1] + U4;
                    pnts4[i] = pnts4[i - 1] + U2;
                }
            }
            // The first gdX entries join matching points of sides p1-p2 and p4-p3, the next gdY
            // join matching points of sides p1-p4 and p2-p3, so the outline itself is part of the
            // grid.
            List<Vec2[]> g = new List<Vec2[]>(gdX + gdY);
            for (int i = 0; i < gdX; i++)
            {
                g.Add(new Vec2[] { pnts1[i], pnts2[i] });
            }
            for (int i = 0; i < gdY; i++)
            {
                g.Add(new Vec2[] { pnts3[i], pnts4[i] });
            }
            return g;
        }

        /// <summary>
        /// Verilen nokta etrafında,sadece BoslukBulmaFlags.TekSecenek2 ile yazılı olsa bile ikinci tercihe göre seçilir.Filled yapmaz.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="WdHg"></param>
        /// <param name="EntityStart"></param>
        /// <param name="TextSearchFlag"></param>
        /// <param name="Yon"></param>
        /// <param name="Dik"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> FindEmptyPlace(AllEntityCollections d, Vec2 p0, Vec2 p1, Vec2 WdHg, int EntityStart, int TextSearchFlag, out Vec2 Yon, out Vec2 Dik)
        {
            // Discards the extra out values of the private overload; a null result still means
            // p0-p1 is shorter than WdHg.X.
            return FindEmptyPlace(d, p0, p1, WdHg, EntityStart, TextSearchFlag, out Yon, out Dik, out _, out _, out _, out _, out _);
        }

        /// <summary>
        /// Verilen nokta etrafında,sadece BoslukBulmaFlags.TekSecenek2 ile yazılı olsa bile ikinci tercihe göre seçilir.Filled yapmaz. WdHg ayraç kalınlığı yarım olarak verilir.
        /// p0-p1 boyunca dolu aralıkları döndürür. p0-p1 uzunluğu WdHg.X'den kısaysa null döner.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="WdHg"></param>
        /// <param name="EntityStart"></param>
        /// <param name="TextSearchFlag"></param>
        /// <param name="Yon"></param>
        /// <param name="Dik"></param>
        /// <param name="p0Ust"></param>
        /// <param name="p1Ust"></param>
        /// <param name="DikUzak"></param>
        /// <param name="Baslangic"></param>
        /// <param name="Bitis"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Vec2> FindEmptyPlace(AllEntityCollections d, Vec2 p0, Vec2 p1, Vec2 WdHg, int EntityStart, int TextSearchFlag, out Vec2 Yon, out Vec2 Dik, out Vec2 p0Ust, out Vec2 p1Ust, out double DikUzak, out double Baslangic, out double Bitis)
        {
            //WdHg ayraç kalınlığı yarım olarak giriliyor.
            double Genislik = WdHg.Y;
            // Yon is the unit direction p0→p1, doluUzunluk its length and Dik the side direction;
            // the strip is the band from p0 to p1 that extends Genislik, which is WdHg.Y, along
            // Dik.
            Vec2 fark = p1 - p0; Yon = fark.NormalisedVal(out var doluUzunluk); Dik = Yon.RotatedPIb2Val();
            p0Ust = p0 + (Dik * Genislik); p1Ust = p1 + (Dik * Genislik);
            // Baslangic and Bitis bound the strip along Yon, DikUzak and DikBitis across it; every
            // interval in DoluDirIzd is stated in these Yon positions.
            Baslangic = p0 % Yon;
            Bitis = Baslangic + doluUzunluk;
            DikUzak = p0 % Dik;
            double DikBitis = DikUzak + WdHg.Y;
            // All out values are set before this check, so callers can still use Yon, Dik and the
            // bounds when null comes back for a strip shorter than WdHg.X.
            if (doluUzunluk < WdHg.X) return null;
            // bnds is the strip's corner pair in Yon/Dik coordinates, compared with each entity's
            // Bounds(Yon, Dik) to skip entities that cannot reach the strip.
            Vec2[] bnds = new Vec2[] { new Vec2(p0 % Yon, p0 % Dik), new Vec2(p1Ust % Yon, p1Ust % Dik) };
            List<Vec2> DoluDirIzd = new List<Vec2>();
            //Hata tolerans hesaplanıyor
            double ge;
            // ge is a tiny width that gives point-like hits a nonzero interval: one millionth of
            // the smallest of length, width and height, or of the length alone when a size is not
            // positive. Example: length 50 with WdHg (4,2) gives 2e-6.
            if (doluUzunluk > 0 && WdHg.X > 0 && WdHg.Y > 0)
                ge = Math.Min(doluUzunluk, Math.Min(WdHg.X, WdHg.Y)) * 0.000001;
            else ge = doluUzunluk * 0.000001;
            #region İlgili listede icinde geçiyor mu
            var Entities = d.Entities.CollectEntity;
            // Entities are scanned from the newest down to EntityStart, so only those at or after
            // that index can occupy the strip.
            for (int ie = Entities.Count - 1; ie >= EntityStart; ie--)
            {
                #region Gerekirse texti atla
                // TextSearchFlag 1 ignores text, 2 considers only text, and any other value
                // considers every entity.
                switch (TextSearchFlag)
                {
                    case 1: if (Entities[ie].MyType == DrwngEnts.Text) continue; else break;
                    case 2: if (Entities[ie].MyType != DrwngEnts.Text) continue; else break;
                }
                #endregion
                //Dikkate alınan düzeltilmiş koordinatları alıyoruz
                var dik_bnds = Entities[ie].Bounds(Yon, Dik);
                //Dikkate alınan düzeltilmiş koordinatlar bizim kareyle tutsuyor mu yoksa iliksizmi
                if (!Genel.Tools2D.BoundIntersect(dik_bnds, bnds)) continue;
                // Each entity type is reduced to segments passed to DoluAralikEkle, which adds the
                // part of the strip each one covers; types not listed are skipped unless
                // DebugStop1 is set, which throws instead.
                if (Entities[ie].MyType == DrwngEnts.Line)
                {
                    Line line = (Line)(Object)Entities[ie];
                    DoluAralikEkle(ref line.StrPnt, ref line.EndPnt, ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                }
                else if (Entities[ie].MyType == DrwngEnts.PLine)
                {
                    foreach (var linea in ((PoliLine)(Object)Entities[ie]).Lines())
                    {
                        DoluAralikEkle(ref linea[0], ref linea[1], ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                    }
                }
                else if (Entities[ie].MyType == DrwngEnts.Arc)
                {
                    var line = ((Arc)(Object)Entities[ie]).LineRepresent().ToArray();
                    for (int k = line.Length - 1; k > 0; k--)
                        DoluAralikEkle(ref line[k], ref line[k - 1], ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                }
                else if (Entities[ie].MyType == DrwngEnts.Circle)
                {
                    var circle = (Circle)(Object)Entities[ie];
                    // Circles become a polygon of at least ten sides, finer when the radius is
                    // large against WdHg.X: radius 10 with WdHg.X 4 gives 20 steps. The radius
                    // vector starts at the rightmost point and is rotated by adddt, built from a
                    // full turn divided by steps.
                    var steps = (int)Math.Max(10, 8 * circle.R / WdHg.X);
                    Vec2 lstpnt = new Vec2(circle.CenPnt.X + circle.R, circle.CenPnt.Y);
                    Vec2 gttvec2 = new Vec2(circle.R, 0), adddt = new Vec2(Math.PI * 2 / steps);
                    for (int k = 0; k < steps; k++)
                    {
                        gttvec2.Rotate(adddt);
                        Vec2 nw_pnt = circle.CenPnt + gttvec2;
                        DoluAralikEkle(ref lstpnt, ref nw_pnt, ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                        lstpnt = nw_pnt;
                    }
                }
                else if (Entities[ie].MyType == DrwngEnts.Dimension)
                {
                    var polylines = ((Dimension)(Object)Entities[ie]).ToLines();
                    foreach (var polyline in polylines)
                    {
                        DoluAralikEkle(ref polyline[0], ref polyline[1], ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                    }
                }
                else if (Entities[ie].MyType == DrwngEnts.Text)
                {
                    // Text is covered by a grid over its own rotated bounds with spacing
                    // DrawingHeight, so its inside counts as occupied and not only its outline.
                    var lt = (Text)(object)Entities[ie]; var textdir = new Vec2(lt.RotationInRad); var temp = lt.Bounds(textdir, textdir.RotatedPIb2Val());
                    var lines = MakeGrid(temp[0].X, temp[0].Y, temp[1].X, temp[0].Y, temp[1].X, temp[1].Y, temp[0].X, temp[1].Y, textdir, lt.DrawingHeight);
                    foreach (var polyline in lines)
                    {
                        DoluAralikEkle(ref polyline[0], ref polyline[1], ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                    }
                }
                else if (Entities[ie].MyType == DrwngEnts.Insert)
                {
                    // Inserts use their bounds in the strip frame, gridded along Yon with spacing
                    // WdHg.Y, so the whole box counts as occupied.
                    foreach (var polyline in MakeGrid(dik_bnds[0].X, dik_bnds[0].Y, dik_bnds[1].X, dik_bnds[0].Y, dik_bnds[1].X, dik_bnds[1].Y, dik_bnds[0].X, dik_bnds[1].Y, Yon, WdHg.Y))
                    {
                        DoluAralikEkle(ref polyline[0], ref polyline[1], ref p0, ref p1, ref p0Ust, ref Yon, ref Dik, ref doluUzunluk, ref Genislik, ref Baslangic, ref Bitis, ref DikUzak, ref DikBitis, ref ge, DoluDirIzd);
                    }
                }
                else if (Genel.Arayuz.DebugStop1) throw new Exception("bilinmeyen eleman(869784154879)");
            }
            #endregion
            // The occupied intervals come back as Vec2(start, end) along Yon; the public overload
            // treats them as ordered and builds the gaps between neighbouring entries.
            return DoluDirIzd;
        }

        /// <summary>
        /// Verilen nokta etrafında Büyük bir boşluk bulur. Eğer kullanılan çizgilerin tamamı Önemsiz etiketli ise onları da kullanır. Eğer Boşluk bulunamazsa null döner
        /// </summary>
        /// <param name="d"></param>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="WdHg"></param>
        /// <param name="EntityStart"></param>
        /// <param name="flag"></param>
        /// <param name="TextSearchFlag"></param>
        /// <param name="SolNoktaGonder">Flag BoslukBulmaFlags.TekSecenek1 veya BoslukBulmaFlags.TekSecenek2 seçeneği seçiliyken solnokta(BoslukBulmaFlags.TekSecenek1)/orta nokta(BoslukBulmaFlags.TekSecenek2) gönderilsin</param>
        /// <param name="nok"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FindEmptyPlace(AllEntityCollections d, Vec2 p0, Vec2 p1, Vec2 WdHg, int EntityStart, int flag, int TextSearchFlag, bool SolNoktaGonder, out Vec2 nok)
        {
            bool e;
            // ust and alt receive the strip's start and end along Yon, sol its side offset
            // DikUzak.
            List<Vec2> DoluDirIzd = FindEmptyPlace(d, p0, p1, WdHg, EntityStart, TextSearchFlag, out Vec2 Yon, out Vec2 Dik, out Vec2 bnds1, out Vec2 bnds2, out double sol, out double ust, out double alt);
            List<Vec2> BoslukDirIzd;
            if (DoluDirIzd != null)
            {
                // Free gaps are the complement of the occupied intervals within [ust, alt]: before
                // the first, between neighbours and after the last. Example: strip 0..20 with
                // occupied [3,5] and [8,12] gives gaps [0,3], [5,8] and [12,20].
                BoslukDirIzd = new List<Vec2>(DoluDirIzd.Count + 1);
                if (DoluDirIzd.Count == 0) BoslukDirIzd.Add(new Vec2(ust, alt));
                else
                {
                    if (DoluDirIzd[0].X > ust) BoslukDirIzd.Add(new Vec2(ust, DoluDirIzd[0].X));
                    for (int i = 1; i < DoluDirIzd.Count; i++)
                        BoslukDirIzd.Add(new Vec2(DoluDirIzd[i - 1].Y, DoluDirIzd[i].X));
                    if (DoluDirIzd.Last().Y < alt) BoslukDirIzd.Add(new Vec2(DoluDirIzd.Last().Y, alt));
                }
                // BulEmpty turns the gaps into a point; when no gap is left the point falls back
                // to p0 and false is returned.
                if (BoslukDirIzd.Count > 0) e = BulEmpty(BoslukDirIzd, ref ust, ref sol, ref Yon, ref Dik, ref WdHg, flag, out nok);
                else
                {
                    BoslukDirIzd = null; nok = p0; if ((!SolNoktaGonder)) nok += Yon * WdHg.X; return e = false;
                }
                // Unless SolNoktaGonder is set, the returned point moves WdHg.X along Yon, so it
                // marks the far end of the slot instead of its start.
                if ((!SolNoktaGonder)) nok += Yon * WdHg.X;

                #region DebugEmpty
                // Debug drawing runs once when DebugHelp names this method, because clearing
                // DebugHelp stops later calls from drawing. It shows the strip, a slot of WdHg.X
                // at p0 and each gap as a bracket placed from p0 by its distance from the first
                // gap's start.
                if (Genel.Arayuz.Debugging && Genel.Arayuz.DebugHelp == "DrawingGeneratorTools.FindEmptyPlace")
                {
                    Genel.Arayuz.DebugHelp = "";
                    d.Circles.Add(p0, WdHg.Y).Color = 7;
                    d.PoliLines.Add(false, p0, p1, bnds1, bnds2).Color = 7;
                    d.PoliLines.Add(true, p0, p0 + (Yon * WdHg.X), bnds1 + (Yon * WdHg.X), bnds1).Color = 4;
                    if (BoslukDirIzd != null)
                    {
                        foreach (var boslukdirizd in BoslukDirIzd)
                        {
                            var p3 = p0 + (Yon * (boslukdirizd.X - BoslukDirIzd[0].X));
                            var p4 = p0 + (Yon * (boslukdirizd.Y - BoslukDirIzd[0].X));
                            var alkldfjlk = (Dik * WdHg.Y * 0.5);
                            var pnda = p3 + alkldfjlk;
                            var pndc = p4 + alkldfjlk;
                            var tempadds = pnda + alkldfjlk; var ttempadds = pndc + alkldfjlk;
                            d.Lines.Add(pnda, pndc).LineWidth = 30;
                            d.Lines.Add(ttempadds, p4).LineWidth = 30;
                            d.Lines.Add(p3, tempadds).LineWidth = 30;
                        }
                    }
                }
                #endregion
            }
            else
            {
                // A null interval list means the strip was shorter than WdHg.X; the point is p0,
                // shifted as above, and the result is false.
                BoslukDirIzd = null; nok = p0; if ((!SolNoktaGonder)) nok += Yon * WdHg.X;
                e = false;
            }
            return e;
        }

        /// <summary>
        /// Boşluk aralıkları arasında flag'e göre WdHg.X genişliğinde yer arar. Uygun yer bulunursa true döner,
        /// bulunamazsa ortaya en yakın boşluğun başlangıcını verir ve false döner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool BulEmpty(List<Vec2> BoslukDirIzd, ref double Baslangic, ref double DikUzak, ref Vec2 Yon, ref Vec2 Dik, ref Vec2 WdHg, int flag, out Vec2 nok)
        {
            // Flags 1 and 2 aim at a WdHg.X-wide slot centred on the whole span from the first
            // gap's start to the last gap's end. Example: span 0..20 and width 4 give oklklk 8 and
            // soloklk 12, the slot's start and end.
            if (flag == 1 || flag == 2)
            {
                var oklklk = (BoslukDirIzd.Last().Y + BoslukDirIzd[0].X - WdHg.X) * 0.5;
                var soloklk = oklklk + WdHg.X;
                // A single gap wide enough (>= here, while the searches below need strictly more)
                // returns the centred slot at once.
                if (BoslukDirIzd.Count == 1 && BoslukDirIzd[0].Y - BoslukDirIzd[0].X >= WdHg.X) { nok = (Dik * DikUzak) + (Yon * oklklk); return true; }
                var r = double.MaxValue; var l = double.MinValue;
                // r is the first slot start at or right of centre: the first gap ending at or
                // after oklklk whose part from max(start, oklklk) is wider than WdHg.X.
                foreach (var item2 in BoslukDirIzd)
                {
                    if (item2.Y >= oklklk)
                    {
                        var x = Math.Max(item2.X, oklklk);
                        if (item2.Y - x > WdHg.X) { r = x; break; }
                    }
                }
                // l is the nearest slot start on the left: scanning gaps from the end, the last
                // gap starting at or before soloklk whose part up to min(end, soloklk) is wider
                // than WdHg.X, with l set so the slot ends at that point.
                for (int i = BoslukDirIzd.Count - 1; i >= 0; i--)
                {
                    var item2 = BoslukDirIzd[i];
                    if (item2.X <= soloklk)
                    {
                        var x = Math.Min(item2.Y, soloklk);
                        if (x - item2.X > WdHg.X) { l = x - WdHg.X; break; }
                    }
                }
                if (r != double.MaxValue || l != double.MinValue)
                {
                    // Flag 2 takes the left slot whenever one exists; otherwise the one found is
                    // used, and with both the one nearer the centre wins, ties going to r. Each
                    // point is Dik·DikUzak plus Yon·position, rebuilding a drawing point from its
                    // side offset and its position along Yon.
                    if (flag == 2 && l != double.MinValue) { nok = (Dik * DikUzak) + (l * Yon); }
                    else if (r == double.MaxValue) { nok = (Dik * DikUzak) + (l * Yon); }
                    else if (l == double.MinValue) { nok = (Dik * DikUzak) + (r * Yon); }
                    else
                   if (oklklk - l < r - oklklk) { nok = (Dik * DikUzak) + (l * Yon); }
                    else { nok = (Dik * DikUzak) + (r * Yon); }
                    return true;
                }
            }
            else if (flag == 3)
            {
                // Flag 3 picks the widest gap (the highest index among equal widths, since the
                // scan runs backwards with a strict comparison) and centres the slot in it if it
                // is wider than WdHg.X. Example: gaps [0,3], [5,8], [12,20] with width 4 pick
                // [12,20] and the slot starts at 14.
                double temp = 0; int besti = -1;
                for (int i = BoslukDirIzd.Count - 1; i >= 0; i--)
                {
                    var dgr = BoslukDirIzd[i].Y - BoslukDirIzd[i].X;
                    if (dgr > temp) { temp = dgr; besti = i; }
                }
                if (temp > WdHg.X)
                {
                    var cnt = (BoslukDirIzd[besti].Y + BoslukDirIzd[besti].X - WdHg.X) * 0.5;
                    nok = (Dik * DikUzak) + (cnt * Yon); return true;
                }
            }
            else
            {
                // Other flags: a single gap returns its start; otherwise the first gap along Yon
                // wider than WdHg.X returns its start.
                if (BoslukDirIzd.Count == 1) { nok = (Dik * DikUzak) + (Yon * BoslukDirIzd[0].X); return true; }
                foreach (var item2 in BoslukDirIzd)
                {
                    if (item2.Y - item2.X > WdHg.X)
                    {
                        nok = (Dik * DikUzak) + (item2.X * Yon); return true;
                    }
                }
            }
            // No slot fitted: awe is the middle of the span. A gap containing awe returns its
            // start; otherwise the nearer of the last gap starting before awe (simt, measured from
            // its end) and the first starting at or after it (mt2, measured from its start) is
            // used, and all these paths return false.
            double awe = (BoslukDirIzd[0].X + BoslukDirIzd.Last().Y) / 2;
            foreach (Vec2 item in BoslukDirIzd)
            {
                if (item.X > awe) break;
                if (item.Y >= awe) { nok = (Dik * DikUzak) + (Yon * item.X); return false; }
            }
            Vec2 simt = new Vec2(double.NaN, double.NaN), mt2 = new Vec2(double.NaN, double.NaN);
            foreach (var item in BoslukDirIzd)
            {
                if (item.X < awe) simt = item;
                else { mt2 = item; break; }
            }
            // With neither neighbour found, the strip start Baslangic is used.
            if (double.IsNaN(simt.X) && double.IsNaN(mt2.X)) { nok = (Dik * DikUzak) + (Yon * Baslangic); }
            else if (double.IsNaN(simt.X)) { nok = (Dik * DikUzak) + (Yon * mt2.X); }
            else if (double.IsNaN(mt2.X)) { nok = (Dik * DikUzak) + (Yon * simt.X); }
            else
            if (mt2.X - awe < awe - simt.Y) { nok = (Dik * DikUzak) + (Yon * mt2.X); }
            else { nok = (Dik * DikUzak) + (Yon * simt.X); }
            return false;
        }

        /// <summary>
        /// SegP0-SegP1 çizgisinin p0-p1 boyunca WdHg genişliğindeki şeritte kapladığı aralığı DoluDirIzd'ye ekler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DoluAralikEkle(ref Vec2 SegP0, ref Vec2 SegP1, ref Vec2 p0, ref Vec2 p1, ref Vec2 p0Ust, ref Vec2 Yon, ref Vec2 Dik, ref double Uzunluk, ref double Genislik, ref double Baslangic, ref double Bitis, ref double DikUzak, ref double DikBitis, ref double Tolerans, List<Vec2> DoluDirIzd)
        {
            double segUz;
            // Segments are classed by direction against the strip: nearly parallel to Yon, nearly
            // parallel to Dik (absolute cosine above 0.99 in both tests), or oblique.
            Vec2 segYon = (SegP1 - SegP0).NormalisedVal(out segUz);
            if (Math.Abs(segYon % Yon) > 0.99)
            {
                //şeride paralel çizgi
                double dk = SegP0 % Dik;
                // A parallel segment counts only when its offset across the strip lies within
                // [DikUzak, DikBitis]; its own Yon positions go to AralikEkle together with the
                // strip's Baslangic and Bitis.
                if (dk < DikUzak || dk > DikBitis) return;
                Genel.Tools2D.AralikEkle(DoluDirIzd, SegP0 % Yon, SegP1 % Yon, Baslangic, Bitis);
            }
            else if (Math.Abs(segYon % Dik) > 0.99)
            {
                //şeride dik çizgi
                double dk0 = SegP0 % Dik, dk1 = SegP1 % Dik;
                // A crossing segment counts when its range across the strip meets [DikUzak,
                // DikBitis] in either orientation; it occupies only its Yon position, widened by
                // Tolerans on both sides so the interval is not empty.
                if (dk0 < dk1) { if (dk1 < DikUzak || dk0 > DikBitis) return; }
                else if (dk0 < DikUzak || dk1 > DikBitis) return;
                double yn = SegP0 % Yon;
                Genel.Tools2D.AralikEkle(DoluDirIzd, yn - Tolerans, yn + Tolerans, Baslangic, Bitis);
            }
            else
            {
                // Oblique segments: the segment's line is intersected with the strip's four edges;
                // Kesisim's two outs are read as distances along the segment and along the edge,
                // and a hit counts only when both lie within the segment and the edge.
                double min = double.MaxValue, max = double.MinValue, segPrm, kenarPrm;
                int kesisim = 0;
                //alt kenar
                Vec2.Kesisim(SegP0, segYon, p0, Yon, out segPrm, out kenarPrm);
                // Hits on the bottom edge from p0 and the top edge from p0Ust become Yon positions
                // by adding Baslangic. Example, with Dik pointing up: strip (0,0)-(10,0) of width
                // 2 and segment (3,-1)-(5,3) hit at 3.5 and 4.5, giving [3.5, 4.5].
                if (segPrm >= 0 && kenarPrm >= 0 && segPrm <= segUz && kenarPrm <= Uzunluk)
                {
                    kenarPrm += Baslangic;
                    min = Math.Min(min, kenarPrm); max = Math.Max(max, kenarPrm); kesisim++;
                }
                //üst kenar
                Vec2.Kesisim(SegP0, segYon, p0Ust, Yon, out segPrm, out kenarPrm);
                if (segPrm >= 0 && kenarPrm >= 0 && segPrm <= segUz && kenarPrm <= Uzunluk)
                {
                    kenarPrm += Baslangic;
                    min = Math.Min(min, kenarPrm); max = Math.Max(max, kenarPrm); kesisim++;
                }
                //başlangıç kenarı
                if (kesisim != 2)
                {
                    Vec2.Kesisim(SegP0, segYon, p0, Dik, out segPrm, out kenarPrm);
                    if (segPrm >= 0 && kenarPrm >= 0 && segPrm <= segUz && kenarPrm <= Genislik)
                    {
                        min = Math.Min(min, Baslangic); max = Math.Max(max, Baslangic); kesisim++;
                    }
                }
                //bitiş kenarı
                if (kesisim != 2)
                {
                    Vec2.Kesisim(SegP0, segYon, p1, Dik, out segPrm, out kenarPrm);
                    if (segPrm >= 0 && kenarPrm >= 0 && segPrm <= segUz && kenarPrm <= Genislik)
                    {
                        min = Math.Min(min, Bitis); max = Math.Max(max, Bitis); kesisim++;
                    }
                }
                // No edge hit: the segment lies wholly inside or wholly outside, so testing SegP0
                // decides; inside, both endpoints' Yon positions bound the interval.
                if (kesisim == 0)
                {
                    //çizgi tamamen şeridin içinde veya dışında
                    double dk = SegP0 % Dik;
                    if (dk < DikUzak || dk > DikBitis) return;
                    double yn = SegP0 % Yon;
                    if (yn < Baslangic || yn > Bitis) return;
                    min = Math.Min(min, yn); max = Math.Max(max, yn);
                    yn = SegP1 % Yon;
                    min = Math.Min(min, yn); max = Math.Max(max, yn);
                }
                else if (kesisim == 1)
                {
                    //şeridin içinde kalan uç ekleniyor
                    foreach (var uc in new Vec2[] { SegP0, SegP1 })
                    {
                        // One hit means one endpoint is inside; the first endpoint within the side
                        // range and strictly between Baslangic and Bitis adds its Yon position
                        // next to the hit.
                        double dk = uc % Dik;
                        if (!(dk < DikUzak) && !(dk > DikBitis))
                        {
                            double yn = uc % Yon;
                            if (yn > Baslangic && yn < Bitis)
                            {
                                min = Math.Min(min, yn); max = Math.Max(max, yn);
                                break;
                            }
                        }
                    }
                }
                // A single position, such as a segment touching the strip at one point, is widened
                // by Tolerans, forward when it sits at Baslangic and backward otherwise, so the
                // interval stays within the strip.
                if (min == max)
                {
                    if (min == Baslangic) max += Tolerans;
                    else min -= Tolerans;
                }
                // Nothing is added when no position was gathered.
                if (min != double.MaxValue)
                    Genel.Tools2D.AralikEkle(DoluDirIzd, min, max, Baslangic, Bitis);
            }
        }

        /// <summary>
        /// FromEnt'den sonraki entity'lerin Dir yönündeki en uzak izdüşümünü bulur
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(AllEntityCollections AEC, Vec2 Dir, int FromEnt)
        {
            // The upper index defaults to the entity count, so every entity from FromEnt on is
            // measured.
            return FindEndPoint(AEC, Dir, FromEnt, AEC.Entities.Count);
        }

        /// <summary>
        /// FromEnt'den ToEnt'e kadar olan entity'lerin Dir yönündeki en uzak izdüşümünü bulur
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(AllEntityCollections AEC, Vec2 Dir, int FromEnt, int ToEnt)
        {
            // Indices run from ToEnt-1 down to FromEnt; an empty range leaves the result at
            // double.MinValue.
            double max = double.MinValue;
            for (int i = ToEnt - 1; i >= FromEnt; i--)
            {
                UcNoktaGuncelle(AEC.Entities[i], ref Dir, ref max);
            }
            return max;
        }

        /// <summary>
        /// Entity'lerin Dir yönündeki en uzak izdüşümünü bulur
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(Vec2 Dir, IList<Entity> Entities)
        {
            // Empty input returns double.MinValue.
            double max = double.MinValue;
            foreach (var item in Entities)
            {
                UcNoktaGuncelle(item, ref Dir, ref max);
            }
            return max;
        }

        /// <summary>
        /// Çizgilerin Dir yönündeki en uzak izdüşümünü bulur
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(Vec2 Dir, IList<Line> Lines)
        {
            // Empty input returns double.MinValue.
            double max = double.MinValue;
            foreach (var item in Lines)
            {
                UcNoktaGuncelle(item, ref Dir, ref max);
            }
            return max;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UcNoktaGuncelle(Entity ent, ref Vec2 Dir, ref double max)
        {
            // Raises max to the furthest projection along Dir of the entity's defining points;
            // types not listed throw.
            switch (ent.MyType)
            {
                case DrwngEnts.Point:
                    max = Math.Max(max, ((Point)(object)ent).Pnt % Dir);
                    return;
                case DrwngEnts.Line:
                    var line = (Line)(object)ent;
                    max = Math.Max(max, Math.Max(line.StrPnt % Dir, line.EndPnt % Dir));
                    return;
                case DrwngEnts.PLine:
                    foreach (var koord in ((PoliLine)(object)ent).Koord)
                        max = Math.Max(max, koord % Dir);
                    return;
                case DrwngEnts.Circle:
                    var circle = (Circle)(object)ent;
                    // A circle reaches its centre projection plus R, which is exact when Dir is a
                    // unit vector.
                    max = Math.Max(max, circle.CenPnt % Dir + circle.R);
                    return;
                case DrwngEnts.Arc:
                    // Arcs use the points of their line representation, so the result follows that
                    // approximation.
                    foreach (var pnt in ((Arc)(object)ent).LineRepresent())
                        max = Math.Max(max, pnt % Dir);
                    return;
                case DrwngEnts.Text:
                    foreach (var pnt in ((Text)(object)ent).Bounds4())
                        max = Math.Max(max, pnt % Dir);
                    return;
                case DrwngEnts.Dimension:
                    foreach (var lines in ((Dimension)(object)ent).ToLines())
                        foreach (var pnt in lines)
                            max = Math.Max(max, pnt % Dir);
                    return;
                case DrwngEnts.Insert:
                    // Inserts test all four corners of their bounds box, since for a slanted Dir
                    // any corner may be the furthest.
                    var bnds = ent.Bounds();
                    max = Math.Max(max, Math.Max(bnds[0] % Dir, new Vec2(bnds[1].X, bnds[0].Y) % Dir));
                    max = Math.Max(max, Math.Max(bnds[1] % Dir, new Vec2(bnds[0].X, bnds[1].Y) % Dir));
                    return;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Satirlar'ı TabloSol,TabloUst'den başlayarak sütun sütun text olarak yazar. Her sütun bir önceki sütunun sağ ucundan sonra başlar.
        /// </summary>
        /// <param name="Satirlar"></param>
        /// <param name="aec"></param>
        /// <param name="TabloSol"></param>
        /// <param name="TabloUst"></param>
        /// <param name="lay"></param>
        /// <param name="txtst"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TabloYap(List<string[]> Satirlar, AllEntityCollections aec, double TabloSol, double TabloUst, Layer lay, TextStyle txtst)
        {
            // An empty table or a first row with no cells writes nothing; the first row's length
            // sets the number of columns, and extra cells in longer rows are ignored.
            if (Satirlar.Count == 0 || Satirlar[0].Length == 0) return;
            // ilkEntity marks where this table's entities begin, so column widths are measured
            // only from the texts added here.
            int ilkEntity = aec.Entities.Count;
            // Rows are 1.5 text heights apart: height 2.5 gives a step of 3.75.
            double satirAraligi = 1.5;
            double x = TabloSol;
            double y = TabloUst;
            for (int sutun = 0; sutun < Satirlar[0].Length; sutun++)
            {
                foreach (var satir in Satirlar)
                {
                    // A row too short for this column leaves a blank cell but y still advances,
                    // keeping rows aligned across columns.
                    if (satir.Length > sutun)
                    {
                        Text txt = aec.Texts.Add(x, y, satir[sutun]);
                        txt.Layer = lay;
                        txt.TextStyle = txtst;
                    }
                    y -= txtst.Height * satirAraligi;
                }
                y = TabloUst;
                // The next column starts one text height right of the furthest X reached by any
                // text written so far.
                x = FindEndPoint(aec, Vec2.VecX, ilkEntity) + txtst.Height;
            }
        }

        /// <summary>
        /// Ustte'deki çizgilerle Tol içinde çakışan Altta çizgilerini Altta listesinden siler
        /// </summary>
        /// <param name="Ustte"></param>
        /// <param name="Altta"></param>
        /// <param name="Tol"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AlttaKalanSil(List<Vec2[]> Ustte, List<Vec2[]> Altta, ref double Tol)
        {
            // yon caches each lower segment's unit direction; izd (its start and end along that
            // direction) and dikUz (its side offset) are filled on first use, with Vec0 and 0
            // meaning not yet computed, so a real zero is simply recomputed.
            Vec2[] yon = new Vec2[Altta.Count];
            Vec2[] izd = new Vec2[Altta.Count];
            double[] dikUz = new double[Altta.Count];
            for (int k = Altta.Count - 1; k >= 0; k--)
                yon[k] = (Altta[k][1] - Altta[k][0]).NormalisedVal();
            foreach (var ust in Ustte)
            {
                // For each upper segment, [bas, son] is its extent along uYon widened by Tol at
                // both ends, and dik is its side offset.
                Vec2 uYon = (ust[1] - ust[0]).NormalisedVal(out double uz);
                Vec2 uDik = uYon.RotatedPIb2Val();
                double bas = ust[0] % uYon;
                double son = bas + uz;
                double dik = ust[0] % uDik;
                bas -= Tol;
                son += Tol;
                for (int k = Altta.Count - 1; k >= 0; k--)
                {
                    // Removed segments are marked by an empty array and skipped, then dropped in
                    // one pass at the end, so indices match the cache arrays throughout.
                    if (Altta[k].Length == 0) continue;
                    double dot = yon[k] % uYon;
                    // Only nearly parallel pairs, with absolute cosine at least 0.99, are
                    // compared.
                    if (Math.Abs(dot) < 0.99) continue;
                    if (dikUz[k] == 0) dikUz[k] = yon[k].RotatedPIb2Val() % Altta[k][0];
                    // For opposite directions the lower segment's side direction is reversed, so
                    // offsets are compared by their sum, and its extent is negated and swapped to
                    // read along uYon; either way it is removed only when it lies strictly inside
                    // [bas, son]. Example: upper 0..10 with Tol 0.1 removes a lower 0.05..9.95 on
                    // the same line but keeps 0..10.2.
                    if (dot < 0)
                    {
                        //ters yönde
                        if (Math.Abs(dik + dikUz[k]) > Tol) continue;
                        if (izd[k] == Vec2.Vec0) izd[k] = new Vec2(yon[k] % Altta[k][0], yon[k] % Altta[k][1]);
                        if (-izd[k].Y > bas && -izd[k].X < son) Altta[k] = new Vec2[0];
                    }
                    else
                    {
                        if (Math.Abs(dik - dikUz[k]) > Tol) continue;
                        if (izd[k] == Vec2.Vec0) izd[k] = new Vec2(yon[k] % Altta[k][0], yon[k] % Altta[k][1]);
                        if (izd[k].X > bas && izd[k].Y < son) Altta[k] = new Vec2[0];
                    }
                }
            }
            for (int k = Altta.Count - 1; k >= 0; k--)
            {
                if (Altta[k].Length == 0) Altta.RemoveAt(k);
            }
        }

        /// <summary>
        /// Aynı doğrultuda olup uçları Tol içinde birleşen veya üst üste binen çizgileri tek çizgide birleştirir
        /// </summary>
        /// <param name="CizgiP0P1"></param>
        /// <param name="Tol"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CizgiBirlestir(List<Vec2[]> CizgiP0P1, ref double Tol)
        {
            // yon, taban, aralik and dikUz cache each line's direction, foot point on its carrier
            // line, extent along yon and side offset; zero values mean not computed yet, and the
            // caches belong to this call only, since the list is re-indexed before recursing.
            Vec2[] yon = new Vec2[CizgiP0P1.Count];
            Vec2[] taban = new Vec2[CizgiP0P1.Count];
            Vec2[] aralik = new Vec2[CizgiP0P1.Count];
            double[] dikUz = new double[CizgiP0P1.Count];
            //uçları birleşen çizgiler
            for (int k = CizgiP0P1.Count - 1; k >= 0; k--)
            {
                // First pass: a later line k merges into an earlier line m when any pair of their
                // endpoints lies within Tol in both X and Y, the directions are nearly parallel,
                // and both ends of k lie within Tol of m's line.
                Vec2 a0 = CizgiP0P1[k][0], a1 = CizgiP0P1[k][1];
                for (int m = k - 1; m >= 0; m--)
                {
                    Vec2 b0 = CizgiP0P1[m][0], b1 = CizgiP0P1[m][1];
                    if ((Math.Abs(a0.X - b0.X) < Tol && Math.Abs(a0.Y - b0.Y) < Tol) || (Math.Abs(a0.X - b1.X) < Tol && Math.Abs(a0.Y - b1.Y) < Tol) || (Math.Abs(a1.X - b0.X) < Tol && Math.Abs(a1.Y - b0.Y) < Tol) || (Math.Abs(a1.X - b1.X) < Tol && Math.Abs(a1.Y - b1.Y) < Tol))
                    {
                        if (yon[k] == Vec2.Vec0) yon[k] = (a1 - a0).NormalisedVal();
                        if (yon[m] == Vec2.Vec0) yon[m] = (b1 - b0).NormalisedVal();
                        if (Math.Abs(yon[k] % yon[m]) > 0.99 && Math.Abs((a0 - b0) % yon[m].RotatedPIb2Val()) <= Tol && Math.Abs((a1 - b0) % yon[m].RotatedPIb2Val()) <= Tol)
                        {
                            if (dikUz[m] == 0)
                            {
                                Vec2 dik = yon[m].RotatedPIb2Val();
                                dikUz[m] = b0 % dik;
                                taban[m] = dikUz[m] * dik;
                            }
                            // m is rebuilt on its own carrier line to span the extreme positions
                            // of all four endpoints along yon[m], written into m's existing array,
                            // and k is emptied; break moves on to the next k. Example: (0,0)-(5,0)
                            // and (5.001,0)-(9,0) with Tol 0.01 become (0,0)-(9,0).
                            double min = b0 % yon[m], max = b1 % yon[m], prm = a0 % yon[m];
                            min = Math.Min(min, prm);
                            max = Math.Max(max, prm);
                            prm = a1 % yon[m];
                            min = Math.Min(min, prm);
                            max = Math.Max(max, prm);
                            aralik[m] = new Vec2(min, max);
                            CizgiP0P1[m][0] = taban[m] + yon[m] * min;
                            CizgiP0P1[m][1] = taban[m] + yon[m] * max;
                            CizgiP0P1[k] = new Vec2[0];
                            break;
                        }
                    }
                }
            }
            //üst üste binen çizgiler
            for (int k = CizgiP0P1.Count - 1; k >= 0; k--)
            {
                // Second pass: remaining collinear lines whose extents overlap or touch are united
                // into the earlier one, without needing close endpoints.
                if (CizgiP0P1[k].Length == 0) continue;
                Vec2 a0 = CizgiP0P1[k][0], a1 = CizgiP0P1[k][1];
                for (int m = k - 1; m >= 0; m--)
                {
                    if (CizgiP0P1[m].Length == 0) continue;
                    Vec2 b0 = CizgiP0P1[m][0], b1 = CizgiP0P1[m][1];
                    if (yon[k] == Vec2.Vec0) yon[k] = (a1 - a0).NormalisedVal();
                    if (yon[m] == Vec2.Vec0) yon[m] = (b1 - b0).NormalisedVal();
                    double dot = yon[k] % yon[m];
                    if (Math.Abs(dot) <= 0.99 || Math.Abs((a0 - b0) % yon[m].RotatedPIb2Val()) > Tol || Math.Abs((a1 - b0) % yon[m].RotatedPIb2Val()) > Tol) continue;
                    if (dikUz[k] == 0)
                    {
                        Vec2 dik = yon[k].RotatedPIb2Val();
                        dikUz[k] = a0 % dik;
                        taban[k] = dikUz[k] * dik;
                    }
                    if (dikUz[m] == 0)
                    {
                        Vec2 dik = yon[m].RotatedPIb2Val();
                        dikUz[m] = b0 % dik;
                        taban[m] = dikUz[m] * dik;
                    }
                    // Opposite directions: k's extent is negated and swapped to read along yon[m],
                    // and offsets are compared by their sum because k's side direction is
                    // reversed.
                    if (dot < 0)
                    {
                        if (Math.Abs(dikUz[k] + dikUz[m]) > Tol) continue;
                        if (aralik[k] == Vec2.Vec0) aralik[k] = new Vec2(a0 % yon[k], a1 % yon[k]);
                        if (aralik[m] == Vec2.Vec0) aralik[m] = new Vec2(b0 % yon[m], b1 % yon[m]);
                        Vec2 ters = new Vec2(-aralik[k].Y, -aralik[k].X);
                        // Disjoint extents are skipped; extents that only touch at an end still
                        // merge.
                        if (ters.X > aralik[m].Y || aralik[m].X > ters.Y) continue;
                        aralik[m].X = Math.Min(aralik[m].X, ters.X);
                        aralik[m].Y = Math.Max(aralik[m].Y, ters.Y);
                    }
                    else
                    {
                        if (Math.Abs(dikUz[k] - dikUz[m]) > Tol) continue;
                        if (aralik[k] == Vec2.Vec0) aralik[k] = new Vec2(a0 % yon[k], a1 % yon[k]);
                        if (aralik[m] == Vec2.Vec0) aralik[m] = new Vec2(b0 % yon[m], b1 % yon[m]);
                        if (aralik[k].X > aralik[m].Y || aralik[m].X > aralik[k].Y) continue;
                        aralik[m].X = Math.Min(aralik[m].X, aralik[k].X);
                        aralik[m].Y = Math.Max(aralik[m].Y, aralik[k].Y);
                    }
                    // m is rewritten from its updated extent and k is emptied; the merged m may
                    // now reach further lines, which the recursive call picks up.
                    CizgiP0P1[m][0] = taban[m] + yon[m] * aralik[m].X;
                    CizgiP0P1[m][1] = taban[m] + yon[m] * aralik[m].Y;
                    CizgiP0P1[k] = new Vec2[0];
                    break;
                }
            }
            // Emptied lines are removed, and if any were, the whole merge runs again until a pass
            // changes nothing.
            int oncekiAdet = CizgiP0P1.Count;
            for (int k = CizgiP0P1.Count - 1; k >= 0; k--)
            {
                if (CizgiP0P1[k].Length == 0) CizgiP0P1.RemoveAt(k);
            }
            if (oncekiAdet != CizgiP0P1.Count) CizgiBirlestir(CizgiP0P1, ref Tol);
        }

        #region Text boşluk tespiti
        /// <summary>
        /// Rasterises entities onto a uniform grid of Cell objects over BoundsUsed and searches for
        /// blocks of free cells to place rectangles. Filled marks stay for the instance's lifetime,
        /// so each placement marked with MarkAsFilled is avoided by the next search, while Ihmal
        /// marks are temporary and cleared through IhmalEt.
        /// </summary>
        public class EmptyAreaFinder
        {
            /// <summary>
            /// W ve Y'de eşit parçalara ayrılmış boşluk sistemi.
            /// </summary>
            public Cell[,] Cells;
            /// <summary>
            /// CellTolerans(Hücre toleransı) hesaplanırken bulunuyor
            /// </summary>
            double CellTolerans;
            /// <summary>
            /// Hücreleri ayarlamak için
            /// </summary>
            public double PrefCellSize;
            /// <summary>
            /// W'de bir hücrenin boyutu
            /// </summary>
            public double CllWd;
            /// <summary>
            /// Y'de bir hücrenin boyutu
            /// </summary>
            public double CllHg;
            /// <summary>
            /// Toplam alan (0) Min (1) Max
            /// </summary>
            public Vec2[] BoundsUsed;
            /// <summary>
            /// AEC is the collection whose Entities list both Add overloads read by index.
            /// </summary>
            AllEntityCollections AEC;
            /// <summary>
            /// Eğer boşluk tespit edilmek isteniyorsa boşluk tespit sistemine ek čizgiler bu değişkene söylenmelidir.
            /// </summary>
            public int EntityNext;

            /// <summary>
            /// Sınırlar ve belli bir miktarda entity ile boşluk bulma sistemini oluşturur
            /// </summary>
            /// <param name="X1"></param>
            /// <param name="Y1"></param>
            /// <param name="X2"></param>
            /// <param name="Y2"></param>
            /// <param name="PrefCellSize"></param>
            /// <param name="FromEntity"></param>
            /// <param name="ToEntity"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections d, double X1, double Y1, double X2, double Y2, double PrefCellSize, int FromEntity, int ToEntity) : this(d, X1, Y1, X2, Y2, PrefCellSize)
            {
                // Marks entities in [FromEntity, ToEntity) and sets EntityNext to ToEntity, so
                // Add(int) continues from there.
                EntityNext = ToEntity;
                for (int i = FromEntity; i < ToEntity; i++)
                {
                    MarkEntityCellsAsFilled(d.Entities[i]);
                }
            }

            /// <summary>
            /// Verilen sınırlara PrefCellSize'ı kutucuk oluşturacak şekilde büyütür. Sonra EntitiesSearch içerisindeki entity'lerle boşluk bulma sistemini oluşturur
            /// </summary>
            /// <param name="X1"></param>
            /// <param name="Y1"></param>
            /// <param name="X2"></param>
            /// <param name="Y2"></param>
            /// <param name="PrefCellSize"></param>
            /// <param name="EntitiesSearch"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections d, double X1, double Y1, double X2, double Y2, double PrefCellSize, IList<Entity> EntitiesSearch) : this(d, X1, Y1, X2, Y2, PrefCellSize)
            {
                // EntityNext is set to the current entity count, so a later Add(int) only picks up
                // entities added after construction.
                EntityNext = d.Entities.Count;
                foreach (var item in EntitiesSearch)
                {
                    MarkEntityCellsAsFilled(item);
                }
            }

            /// <summary>
            /// Geriye kalan kısımlar hücrelere ifade edilir. Sınırlar oluşturulur.
            /// </summary>
            /// <param name="d"></param>
            /// <param name="X1"></param>
            /// <param name="Y1"></param>
            /// <param name="X2"></param>
            /// <param name="Y2"></param>
            /// <param name="PrefCellSize"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private EmptyAreaFinder(AllEntityCollections d, double X1, double Y1, double X2, double Y2, double PrefCellSize)
            {
                // Bounds are ordered so BoundsUsed holds the minimum corner then the maximum.
                AEC = d;
                //Sınır noktaları küçükten büyüğe sıralanıyor
                if (X1 > X2) { var dir = X1; X1 = X2; X2 = dir; }
                if (Y1 > Y2) { var dir = Y1; Y1 = Y2; Y2 = dir; }
                // CellTolerans later sets the circle polygon step count to 8·R/PrefCellSize: R 5
                // with size 2 gives 20 steps.
                this.CellTolerans = 8 / PrefCellSize;
                this.BoundsUsed = Vec2.Arr(X1, Y1, X2, Y2);
                this.PrefCellSize = PrefCellSize;
                double var = X2 - X1, tst = Y2 - Y1;
                // CllWd and CllHg come from GenerateCellSystem and can be smaller than
                // PrefCellSize, because the extent is split evenly.
                this.Cells = GenerateCellSystem(X1, Y1, var, tst, PrefCellSize, out CllWd, out CllHg);
            }

            /// <summary>
            /// Parametreler izin dahilinde en yakın hücre çapını bulacak şekilde bir hücre sistemi oluşturur
            /// </summary>
            /// <param name="X1"></param>
            /// <param name="Y1"></param>
            /// <param name="Wd"></param>
            /// <param name="Hg"></param>
            /// <param name="PrefCellSize"></param>
            /// <param name="CllWd">Bir hücrenin eni</param>
            /// <param name="CllHg">Bir hücrenin boyu</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Cell[,] GenerateCellSystem(double X1, double Y1, double Wd, double Hg, double PrefCellSize, out double CllWd, out double CllHg)
            {
                // Zero or negative extents throw. Each axis gets at least 3 cells, otherwise the
                // extent over PrefCellSize rounded up, and the cells split the extent evenly.
                // Example: 10 by 4 with size 3 gives 4 by 3 cells of 2.5 by about 1.33.
                if (Wd <= 0 || Hg <= 0) throw new Exception("üretilecek boşluk bulma sisteminde parametre hatalı(89745616135)");
                //eninde sonunda hücre sayısı her zaman 3'den büyük olmalı
                int width = (int)Math.Max(3, Math.Ceiling(Wd / PrefCellSize)), height = (int)Math.Max(3, Math.Ceiling(Hg / PrefCellSize));
                Cell[,] c = new Cell[width, height];
                CllWd = Wd / width; CllHg = Hg / height;
                double YAlt = Y1;
                // tol, 5% of PrefCellSize, widens each cell's box for the segment test in
                // Cell.Kontrol.
                double tol = PrefCellSize * 0.05;
                // Cells are indexed [column, row] from X1, Y1 upwards; each edge is reused from
                // the previous cell, so neighbours share boundaries exactly.
                for (int Yp = 0; Yp < height; Yp++)
                {
                    double YUst = YAlt + CllHg;
                    double XSol = X1; for (int Xp = 0; Xp < width; Xp++)
                    {
                        double XSag = XSol + CllWd;
                        c[Xp, Yp] = new Cell(XSol, XSag, YAlt, YUst, tol);
                        XSol = XSag;
                    }
                    YAlt = YUst;
                }
                return c;
            }

            /// <summary>
            /// bu metot sırayla(citiler kronolojik olarak eklenmediyse) EntityNext'den ToEntityInc'e kadar olanları boşluk bulma sisteminin içine ekler
            /// </summary>
            /// <param name="ToEntity"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(int ToEntity)
            {
                // Entities from EntityNext up to ToEntity, exclusive, are marked and then
                // EntityNext advances; calling again with the same value adds nothing.
                for (int i = EntityNext; i < ToEntity; i++)
                    MarkEntityCellsAsFilled(AEC.Entities[i]);
                EntityNext = ToEntity;
            }

            /// <summary>
            /// bu metot sırayla(citiler kronolojik olarak eklenmediyse) FromEntity'den ToEntity'e kadar olanları boşluk bulma sisteminin içine ekler
            /// </summary>
            /// <param name="FromEntity"></param>
            /// <param name="ToEntity"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(int FromEntity, int ToEntity)
            {
                // EntityNext becomes ToEntity whatever FromEntity was.
                for (int i = FromEntity; i < ToEntity; i++)
                    MarkEntityCellsAsFilled(AEC.Entities[i]);
                EntityNext = ToEntity;
            }

            /// <summary>
            /// verilen boyutlardan bir alan bulur ve işaretler. bulamazsa null döndürür
            /// </summary>
            /// <param name="ObjWd"></param>
            /// <param name="ObjHg"></param>
            /// <param name="crop"></param>
            /// <param name="MarkAsFilled">Bulununca içini doldururken</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, Boolean crop, bool MarkAsFilled)
            {
                // A NaN preferred point disables both preferences, so the free block in the lowest
                // row and leftmost column is chosen.
                return FindEmptyPlace(ObjWd, ObjHg, crop, MarkAsFilled, new Vec2(double.NaN, double.NaN));
            }

            /// <summary>
            /// verilen boyutlardan bir alan bulur ve işaretler. bulamazsa null döndürür
            /// </summary>
            /// <param name="ObjWdHg"></param>
            /// <param name="crop"></param>
            /// <param name="MarkAsFilled"></param>
            /// <param name="preferredpos"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(Vec2 ObjWdHg, Boolean crop, bool MarkAsFilled, Vec2 preferredpos)
            {
                // A one-element array selects nearness to preferredpos; a NaN coordinate ignores
                // that axis.
                return FindEmptyPlace(ObjWdHg.X, ObjWdHg.Y, crop, MarkAsFilled, new Vec2[] { preferredpos }, Cells, CllWd, CllHg);
            }

            /// <summary>
            /// verilen boyutlardan bir alan bulur ve işaretler. bulamazsa null döndürür
            /// </summary>
            /// <param name="ObjWd"></param>
            /// <param name="ObjHg"></param>
            /// <param name="crop"></param>
            /// <param name="MarkAsFilled"></param>
            /// <param name="preferredpos"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, Boolean crop, bool MarkAsFilled, Vec2 preferredpos)
            {
                // A one-element array selects nearness to preferredpos; a NaN coordinate ignores
                // that axis.
                return FindEmptyPlace(ObjWd, ObjHg, crop, MarkAsFilled, new Vec2[] { preferredpos }, Cells, CllWd, CllHg);
            }

            /// <summary>
            /// Sadece 1 çizgi veriyor olsa bile tercih edilen boşluk çizgilerde aranıyor.
            /// </summary>
            /// <param name="ObjWd"></param>
            /// <param name="ObjHg"></param>
            /// <param name="crop"></param>
            /// <param name="MarkAsFilled"></param>
            /// <param name="Pnt"></param>
            /// <param name="Dir"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, Boolean crop, bool MarkAsFilled, Vec2 Pnt, Vec2 Dir)
            {
                // Without distance limits every candidate is eligible in the first round.
                return FindEmptyPlace(ObjWd, ObjHg, crop, MarkAsFilled, Pnt, Dir, double.MinValue, double.MaxValue);
            }

            /// <summary>
            /// Sadece 1 çizgi veriyor olsa bile tercih edilen boşluk çizgilerde aranıyor
            /// </summary>
            /// <param name="ObjWd"></param>
            /// <param name="ObjHg"></param>
            /// <param name="crop"></param>
            /// <param name="MarkAsFilled"></param>
            /// <param name="Pnt"></param>
            /// <param name="Dir"></param>
            /// <param name="MinUz"></param>
            /// <param name="MaxUz"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, Boolean crop, bool MarkAsFilled, Vec2 Pnt, Vec2 Dir, double MinUz, double MaxUz)
            {
                // A three-element array of Pnt, Dir and the distance limits selects the direction
                // mode of the static search.
                return FindEmptyPlace(ObjWd, ObjHg, crop, MarkAsFilled, new Vec2[] { Pnt, Dir, new Vec2(MinUz, MaxUz) }, Cells, CllWd, CllHg);
            }

            /// <summary>
            ///     Hücrelerdeki boşluklar arasında verilen dimension boyutlarına göre denk gelen boşluklarda kordinatları arar
            /// Eğer boşluk bulunamazsa null döndürür
            /// Crop true olursa icine girerken koordinatlar inceltilip döndürülür
            /// EntityNext 0 olmak zorunda değil
            /// </summary>
            /// <param name="ObjWd"></param>
            /// <param name="ObjHg"></param>
            /// <param name="crop"></param>
            /// <param name="MarkAsFilled"></param>
            /// <param name="preferPntDirLen"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, Boolean crop, bool MarkAsFilled, Vec2[] preferPntDirLen, Cell[,] Cells, double CllWd, double CllHg)
            {
                //Eledağılabilecek en büyük boşluk, tercihe yakın olanı döndürür.
                int lwdthgsmlr = (int)Math.Ceiling(ObjWd / CllWd),
                    lhghgtsmlr = (int)Math.Ceiling(ObjHg / CllHg),
                    cWidth = Cells.GetLength(0),
                    cHeight = Cells.GetLength(1),
                    solmax = cHeight - lhghgtsmlr + 1,
                    ustmax = cWidth - lwdthgsmlr + 1,
                    bestfound = 0;
                // The object needs lwdthgsmlr columns and lhghgtsmlr rows, rounded up: ObjWd 5
                // with CllWd 2 needs 3 columns. solmax and ustmax count the possible start rows
                // and columns. px and py enable nearness per axis only for a one-element
                // preference whose coordinate is not NaN.
                bool px, py; if (preferPntDirLen == null || preferPntDirLen.Length != 1) { px = false; py = false; }
                else
                {
                    px = !double.IsNaN(preferPntDirLen[0].X); py = !double.IsNaN(preferPntDirLen[0].Y);
                }
                // A null preference stops at the first free block found, which is the one in the
                // lowest row and leftmost column.
                bool UzakYakin = !px && !py && preferPntDirLen == null;
                bool Halledildi = false;
                List<System.Drawing.Point> csts = new List<System.Drawing.Point>();
                // Candidate blocks are scanned row by row from the bottom; each is checked row by
                // row from its right column, and a Filled or Ihmal cell moves the start just past
                // that column, since every block starting at or before it contains that cell.
                for (int jp = 0; jp < solmax && !Halledildi; jp++)
                {
                    int dvp = jp + lhghgtsmlr;
                    int ix = 0;
                    while (ix < ustmax)
                    {
                        int ixt = ix + lwdthgsmlr;
                        int doluIx = -1;
                        for (int jpp = jp; jpp < dvp && doluIx == -1; jpp++)
                        {
                            for (int ixp = ixt - 1; ixp >= ix; ixp--)
                            {
                                if (Cells[ixp, jpp].Filled || Cells[ixp, jpp].Ihmal)
                                {
                                    doluIx = ixp; break;
                                }
                            }
                        }
                        if (doluIx != -1) { ix = doluIx + 1; continue; }
                        //Belirlenen aralıkarda alan dolu değilse bu koordinatlar koordinatlarda aranan kutunun alt sol üst sağ değerleri olacak demektir.
                        csts.Add(new System.Drawing.Point(ix, jp));
                        if (UzakYakin) { Halledildi = true; break; }
                        ix++;
                    }
                }
                // With no free block anywhere, null is returned and nothing is marked.
                if (csts.Count == 0) return null;
                if (!Halledildi && csts.Count != 1)
                {
                    // Direction mode: the candidate whose first cell's centre, seen from Pnt,
                    // points most along Dir wins, counting only centres at distances within
                    // [MinUz, MaxUz]. If none qualifies, the upper limit is dropped, then the
                    // lower one as well.
                    if (preferPntDirLen.Length != 1)
                    {
                        Vec2 Pnt = preferPntDirLen[0], Dir = preferPntDirLen[1];
                        bestfound = -1;
                        double minuz = preferPntDirLen[2].X, maxuz = preferPntDirLen[2].Y;
                        for (int i = 0; i < 3; i++)
                        {
                            double temp = double.MinValue;
                            if (i == 1) { if (maxuz == double.MaxValue) continue; maxuz = double.MaxValue; }
                            if (i == 2) { if (minuz == double.MinValue) continue; minuz = double.MinValue; }
                            for (int j = csts.Count - 1; j > 0; j--)
                            {
                                Vec2 deger = Cells[csts[j].X, csts[j].Y].CntrPnt() - Pnt;
                                double uz; var dir3 = deger.NormalisedVal(out uz);
                                if (uz < minuz || uz > maxuz) continue;
                                var dots = dir3 % Dir; if (dots > temp)
                                {
                                    temp = dots; bestfound = j;
                                }
                            }
                            if (bestfound != -1) break;
                        }
                        // If still nothing qualifies, the preference becomes Pnt plus Dir times
                        // one cell width, and nearness on both axes decides instead.
                        if (bestfound == -1)
                        {
                            bestfound = 0; preferPntDirLen = new Vec2[] { Pnt + (Dir * (Cells[csts[bestfound].X, csts[bestfound].Y].XSag - Cells[csts[bestfound].X, csts[bestfound].Y].XSol)) }; px = true; py = true;
                        }
                    }
                    // Nearness mode: bench1 and bench2 are the column and row holding the
                    // preferred point (0 when it lies before the grid), moved back by half the
                    // block size so the block centres on it; candidates rank by squared index
                    // distance. Example: a point in column 10 and a block 3 wide give bench1 9.
                    if (px || py)
                    {
                        int bench1 = int.MaxValue, bench2 = int.MaxValue;
                        Vec2 Cntr = preferPntDirLen[0];
                        if (px)
                        {
                            if (Cntr.X < Cells[0, 0].XSol) bench1 = 0; else
                            {
                                bench1 = cWidth - 1; for (; bench1 >= 0; bench1--) { if (Cells[bench1, 0].XSol < Cntr.X) break; }
                            }
                            bench1 -= (lwdthgsmlr / 2);
                        }
                        if (py)
                        {
                            if (Cntr.Y < Cells[0, 0].YAlt) bench2 = 0; else
                            {
                                bench2 = cHeight - 1; for (; bench2 >= 0; bench2--) { if (Cells[0, bench2].YAlt < Cntr.Y) break; }
                            }
                            bench2 -= (lhghgtsmlr / 2);
                        }
                        int olcw = px ? csts[bestfound].X - bench1 : 0, olch = py ? csts[bestfound].Y - bench2 : 0;
                        int dist = olcw * olcw + olch * olch;
                        for (int i = csts.Count - 1; i > 0; i--)
                        {
                            if (px) olcw = csts[i].X - bench1;
                            if (py) olch = csts[i].Y - bench2;
                            int newdist = olcw * olcw + olch * olch;
                            // Ties with one axis active prefer the lower index on the other axis;
                            // with both active the candidate already held is kept.
                            if (newdist < dist) { bestfound = i; dist = newdist; }
                            else if (newdist == dist)
                            {
                                if (!px) { if (csts[bestfound].X > csts[i].X) bestfound = i; } else if (!py) { if (csts[bestfound].Y > csts[i].Y) bestfound = i; }
                            }
                        }
                    }
                }
                int Yt, Yt_ylgy, Xt, XSol_xlgy;
                Yt = csts[bestfound].Y; Yt_ylgy = Yt + lhghgtsmlr;
                Xt = csts[bestfound].X; XSol_xlgy = Xt + lwdthgsmlr;
                // Marking fills every cell of the chosen block, so later searches on this grid
                // skip it.
                if (MarkAsFilled)
                {
                    //iş bulmak için parametrelere uyan ilgili kutuğu işaretliyoruz
                    for (int jj = Yt; jj < Yt_ylgy; jj++)
                    {
                        for (int ji = XSol_xlgy - 1; ji >= Xt; ji--)
                        {
                            Cells[ji, jj].Filled = true;
                        }
                    }
                }
                // The result spans from the block's first cell's lower-left corner to its last
                // cell's upper-right corner; crop shrinks it to the object's size around the block
                // centre. Example: three cells 2 wide give 6, and ObjWd 5 crops to 5 with 0.5 left
                // at each side.
                Cell t = Cells[Xt, Yt], t2 = Cells[Xt + lwdthgsmlr - 1, Yt + lhghgtsmlr - 1];
                Vec2 min = new Vec2(t.XSol, t.YAlt), max = new Vec2(t2.XSag, t2.YUst);
                if (crop)
                {
                    Vec2 cnt = (max + min) * 0.5;
                    double wdlgth = ObjWd * 0.5, hlgth = ObjHg * 0.5;
                    min.X = cnt.X - wdlgth; min.Y = cnt.Y - hlgth;
                    max.X = cnt.X + wdlgth; max.Y = cnt.Y + hlgth;
                }
                var g = new Vec2[] { min, max };
                return g;
            }

            /// <summary>
            /// flag 1 ise nok etrafında gen2 kadar bant içindeki hücreleri ihmal edilecek olarak işaretler, değilse bütün ihmal işaretlerini kaldırır
            /// </summary>
            /// <param name="nok"></param>
            /// <param name="gen2"></param>
            /// <param name="flag"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void IhmalEt(Vec2 nok, double gen2, byte flag)
            {
                // Cells whose X range meets [nok.X-gen2, nok.X+gen2] or whose Y range meets the
                // matching Y band are marked Ihmal, so a cross made of a full column band and a
                // full row band through nok is blocked for FindEmptyPlace until IhmalEt runs with
                // another flag.
                if (flag == 1)
                {
                    double xSol = nok.X - gen2, xSag = nok.X + gen2, yAlt = nok.Y - gen2, yUst = nok.Y + gen2;
                    foreach (Cell cell in Cells)
                    {
                        if ((cell.XSol < xSag && cell.XSag > xSol) || (cell.YAlt < yUst && cell.YUst > yAlt))
                            cell.Ihmal = true;
                    }
                    return;
                }
                foreach (Cell cell in Cells)
                {
                    cell.Ihmal = false;
                }
            }

            /// <summary>
            /// Entity'nin geçtiği hücreleri dolu olarak işaretler
            /// </summary>
            /// <param name="e"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkEntityCellsAsFilled(Entity e)
            {
                // Entities whose bounds miss BoundsUsed are skipped before any cell is tested;
                // otherwise each type becomes points or segments tested against every cell.
                Vec2[] bnds = e.Bounds();
                if (!Genel.Tools2D.BoundIntersect(bnds, BoundsUsed)) return;
                switch (e.MyType)
                {
                    case DrwngEnts.Point:
                        MarkPointAsFilled(((Point)(object)e).Pnt);
                        return;
                    case DrwngEnts.Line:
                        var line = (Line)(object)e;
                        MarkLineAsFilled(line.StrPnt, line.EndPnt);
                        return;
                    case DrwngEnts.PLine:
                        foreach (var item in ((PoliLine)(object)e).Lines())
                            MarkLineAsFilled(item[0], item[1]);
                        return;
                    case DrwngEnts.Circle:
                        {
                            var circle = (Circle)(object)e;
                            // Same circle polygon as in the strip search, with the step count
                            // taken from CellTolerans.
                            int steps = (int)Math.Max(10, CellTolerans * circle.R);
                            Vec2 lstpnt = new Vec2(circle.CenPnt.X + circle.R, circle.CenPnt.Y);
                            Vec2 gttvec2 = new Vec2(circle.R, 0), adddt = new Vec2(Math.PI * 2 / steps);
                            for (int i = 0; i < steps; i++)
                            {
                                gttvec2.Rotate(adddt);
                                Vec2 nw_pnt = circle.CenPnt + gttvec2;
                                MarkLineAsFilled(lstpnt, nw_pnt);
                                lstpnt = nw_pnt;
                            }
                            return;
                        }
                    case DrwngEnts.Arc:
                        {
                            var arc = (Arc)(object)e;
                            var pnts = arc.LineRepresent().ToArray();
                            for (int i = pnts.Length - 1; i > 0; i--)
                            {
                                MarkLineAsFilled(pnts[i], pnts[i - 1]);
                            }
                            return;
                        }
                    case DrwngEnts.Text:
                        var tb = ((Text)(object)e).Bounds4();
                        // Text uses its four bounding corners gridded at 0.7 of PrefCellSize, so
                        // cells under the text body are reached and not only its outline.
                        foreach (var item in MakeGrid(tb[0], tb[1], tb[2], tb[3], Vec2.VecX, PrefCellSize * 0.7))
                            MarkLineAsFilled(item[0], item[1]);
                        return;
                    case DrwngEnts.Dimension:
                        foreach (var item in ((Dimension)(object)e).ToLines())
                            MarkLineAsFilled(item[0], item[1]);
                        return;
                    case DrwngEnts.Insert:
                        // Inserts use their axis-aligned bounds, gridded the same way.
                        foreach (var item in MakeGrid(bnds[0].X, bnds[0].Y, bnds[1].X, bnds[0].Y, bnds[1].X, bnds[1].Y, bnds[0].X, bnds[1].Y, Vec2.VecX, PrefCellSize * 0.7))
                            MarkLineAsFilled(item[0], item[1]);
                        return;
                    default:
                        throw new Exception();
                }
            }

            /// <summary>
            /// Noktanın içinde kaldığı hücreleri dolu olarak işaretler
            /// </summary>
            /// <param name="p"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkPointAsFilled(Vec2 p)
            {
                // A point fills only a cell whose interior strictly contains it; a point exactly
                // on a cell edge fills nothing.
                foreach (Cell cell in Cells)
                {
                    cell.Kontrol(ref p);
                }
            }

            /// <summary>
            /// Çizginin geçtiği hücreleri dolu olarak işaretler
            /// </summary>
            /// <param name="p1"></param>
            /// <param name="p2"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkLineAsFilled(Vec2 p1, Vec2 p2)
            {
                // Every cell is tested for every segment, so the cost grows with cell count times
                // segment count.
                foreach (Cell cell in Cells)
                {
                    cell.Kontrol(ref p1, ref p2);
                }
            }

            /// <summary>
            /// Verilen sınırlar içindeki hücreleri dolu olarak işaretler
            /// </summary>
            /// <param name="MarkFillBnds"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkBoundsAsFilled(Vec2[] MarkFillBnds)
            {
                foreach (Cell cell in Cells)
                {
                    // Only cells lying wholly inside MarkFillBnds are filled; cells the bounds
                    // only partly cover stay as they are.
                    if (!cell.Filled && !(cell.XSol < MarkFillBnds[0].X) && !(cell.XSag > MarkFillBnds[1].X) && !(cell.YUst < MarkFillBnds[0].Y) && !(cell.YAlt > MarkFillBnds[1].Y))
                        cell.Filled = true;
                }
            }

            /// <summary>
            /// Hücreleri dolu/boş durumuna göre renkli dairelerle çizer, txtst verilirse hücre indekslerini yazar
            /// </summary>
            /// <param name="aec"></param>
            /// <param name="txtst"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DebugShowCells(AllEntityCollections aec, TextStyle txtst)
            {
                // Each cell is drawn as a circle of half its smaller side, Aqua when filled and
                // GrayDark when empty; with txtst, an x/y label in the circle's colour is centred
                // on it.
                double r = Math.Min(CllHg, CllWd) * 0.5;
                for (int x = Cells.GetLength(0) - 1; x >= 0; x--)
                {
                    for (int y = Cells.GetLength(1) - 1; y >= 0; y--)
                    {
                        Cell cell = Cells[x, y];
                        if (cell.Filled)
                            aec.Circles.Add((cell.XSag + cell.XSol) * 0.5, (cell.YAlt + cell.YUst) * 0.5, r).ColorDC = DrawinColors.Aqua;
                        else
                            aec.Circles.Add((cell.XSag + cell.XSol) * 0.5, (cell.YAlt + cell.YUst) * 0.5, r).ColorDC = DrawinColors.GrayDark;
                        if (txtst != null)
                        {
                            aec.Texts.Add(aec.Circles.Last.CenPnt, x + "/" + y).Color = aec.Circles.Last.Color;
                            aec.Texts.Last.TextStyle = txtst;
                            aec.Texts.Last.MoveByJustfy(Text.MoveJustfy.MiddleMiddle);
                        }
                    }
                }
            }

            /// <summary>
            /// One grid cell: its exact edges, copies widened by the tolerance for the segment
            /// test, and the Filled and Ihmal flags that FindEmptyPlace reads.
            /// </summary>
            public class Cell
            {
                /// <summary>
                /// Tolerans değeri çıkarılmış halini arıyor
                /// </summary>
                double XSol_1, XSag_p_1, YAlt_1, YUst_p_1;
                public double XSol, XSag, YAlt, YUst;
                public bool Filled;
                public bool Ihmal;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Cell(double XSol, double XSag, double YAlt, double YUst, double tol)
                {
                    this.XSol = XSol;
                    this.XSag = XSag;
                    this.YAlt = YAlt;
                    this.YUst = YUst;
                    // The widened edges lie tol outside each side and are used only by the segment
                    // test, so segments passing just beyond a cell border still fill it.
                    this.XSol_1 = XSol - tol;
                    this.XSag_p_1 = XSag + tol;
                    this.YUst_p_1 = YUst + tol;
                    this.YAlt_1 = YAlt - tol;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void Kontrol(ref Vec2 a)
                {
                    // Filled is never cleared here, so an already filled cell returns at once.
                    if (Filled) return;
                    if ((a.X > XSol && a.X < XSag) && (a.Y > YAlt && a.Y < YUst))
                    {
                        Filled = true;
                    }
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void Kontrol(ref Vec2 a, ref Vec2 b)
                {
                    if (Filled) return;
                    // Quick reject: the segment's X range and Y range must both meet the widened
                    // box, in either orientation.
                    if (a.X < b.X) { if (b.X < XSol_1 || a.X > XSag_p_1) { return; } }
                    else if (a.X < XSol_1 || b.X > XSag_p_1) { return; }
                    if (a.Y < b.Y) { if (b.Y < YAlt_1 || a.Y > YUst_p_1) { return; } }
                    else if (a.Y < YAlt_1 || b.Y > YUst_p_1) { return; }
                    var dltx = b.X - a.X;
                    var dlty = b.Y - a.Y;
                    var adltx = dltx < 0 ? -dltx : dltx;
                    var adlty = dlty < 0 ? -dlty : dlty;
                    // Segments within about a thousandth of an axis direction fill the cell on the
                    // range test alone, which also keeps the slope divisions below away from
                    // near-zero values.
                    if (adltx * 1000 < adlty) { Filled = true; return; }
                    if (adlty * 1000 < adltx) { Filled = true; return; }
                    // eğim is dx/dy; the four values are where the segment's line crosses the top,
                    // bottom, left and right edge lines, each checked against the widened opposite
                    // range. Example: cell 0..2 by 0..2, tol 0.1, segment (-1,-1)-(3,1): eğim 2
                    // gives x 5 at the top, outside, and x 1 at the bottom, inside, so the cell
                    // fills.
                    var eğim = dltx / dlty;
                    var chpYUst = a.X + (YUst - a.Y) * eğim;
                    if (chpYUst > XSol_1 && chpYUst < XSag_p_1) { Filled = true; return; }
                    var chpYAlt = a.X + (YAlt - a.Y) * eğim;
                    if (chpYAlt > XSol_1 && chpYAlt < XSag_p_1) { Filled = true; return; }
                    var chpXSol = a.Y + (XSol - a.X) / eğim;
                    if (chpXSol > YAlt_1 && chpXSol < YUst_p_1) { Filled = true; return; }
                    var chpXSag = a.Y + (XSag - a.X) / eğim;
                    if (chpXSag > YAlt_1 && chpXSag < YUst_p_1) { Filled = true; return; }
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Vec2 CntrPnt()
                {
                    // Centre of the cell; the direction mode of FindEmptyPlace measures from it.
                    return new Vec2(XSol + XSag, YUst + YAlt) * 0.5;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    // Debug text: fill state, then the lower-left and upper-right corners.
                    return (Filled ? "Fill" : "Emp") + "     P1:" + XSol + " / " + YAlt + "       P2:" + XSag + " / " + YUst;
                }
            }
        }
        #endregion
    }
}

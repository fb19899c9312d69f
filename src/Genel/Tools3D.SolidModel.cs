/*
 * Combines polyhedral solids built from planar Surfaces, each holding Alan regions with 3D and 2D
 * outlines, by boolean operations; it also cuts a solid with a plane, tests whether a point is
 * inside and scales a solid. BoolIslem drives the pipeline: YuzeyKesimCigileri asks the other
 * solid, face by face, for the segments where its faces cross each face of the first solid, and
 * CizgileriDuzenle snaps and flags those segments. Each region is then split by Bolumle, and
 * DigerTanimli mirrors the same segments onto the second solid's faces so its regions are split
 * too. Kept pieces are gathered into a new Solid, where AddReturnSurface reuses one output face
 * per matching input face. The static tolerances Tol, Toln, Tolb2 and TolAln are shared by every
 * step.
 */
using Genel;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using WinForms = System.Windows.Forms;

namespace Genel
{
    public static partial class Tools3D
    {
        /// <summary> Model, katı, hacim, toplam kapalı bölgenin geometrik tanımı </summary>
        public partial class Solid
        {
            /// <summary>
            /// Sets the shared tolerances: Tol = 1E-5 for point and offset comparisons, Toln =
            /// -1E-5 as the lower bound on edge parameters, Tolb2 = 5E-6 as the shortest overlap
            /// kept as a segment, and TolAln = 1E-2 as the ray clearance NoktaIceride needs before
            /// it accepts a parity result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Solid()
            {
                Tol = 1E-5;
                Toln = -Tol;
                Tolb2 = Tol / 2;
                TolAln = Tol * 1000;
            }
            /// <summary>
            /// Builds a four-corner face from twelve coordinates in the order given; the Surface is
            /// created with Ana as its owner while being appended to this solid's list, so the two
            /// need not be the same solid.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Surface AddSurface(
                double x0, double y0, double z0,
                double x1, double y1, double z1,
                double x2, double y2, double z2,
                double x3, double y3, double z3, Solid Ana)
            {
                Vec3[] Pnts = new Vec3[] { new Vec3(x0, y0, z0), new Vec3(x1, y1, z1), new Vec3(x2, y2, z2), new Vec3(x3, y3, z3) };
                Surface surface = new Surface(Pnts, Ana);
                Surfaces.Add(surface);
                return surface;
            }
            /// <summary>
            /// Creates a face from the given outline with this solid as owner and appends it;
            /// YuzeyKes builds all six faces of its box through this overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Surface AddSurface(params Vec3[] circm)
            {
                Surface sfc = new Surface(circm, this);
                Surfaces.Add(sfc);
                return sfc;
            }
            /// <summary>
            /// Same as the params overload, but it takes any IList of outline points.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Surface AddSurface(IList<Vec3> circm)
            {
                Surface sfc = new Surface(circm, this);
                Surfaces.Add(sfc);
                return sfc;
            }
            /// <summary>
            /// Returns the first existing face for which AyniMi(DigerNes) holds, else adds a new
            /// face built from DigerNes. BoolIslem relies on this so that all pieces cut from
            /// matching input faces land on one output face. The search is linear in the face
            /// count.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Surface AddReturnSurface(Surface DigerNes)
            {
                for (int i = 0; i < Surfaces.Count; i++)
                {
                    Surface sfc = Surfaces[i];
                    if (sfc.AyniMi(DigerNes))
                        return sfc;
                }
                Surface ret = new Surface(DigerNes);
                Surfaces.Add(ret);
                return ret;
            }

            /// <summary>
            /// Slot i of TumCizgiler always belongs to Surfaces[i], which BoolIslem and
            /// DigerTanimli depend on; each slot is filled by the other solid, with this solid's
            /// face passed as the cutting face kesen.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesisCizBil YuzeyKesimCigileri(Solid Diger)
            {
                KesisCizBil rt = new KesisCizBil(this, Diger);
                for (int i = Surfaces.Count - 1; i >= 0; i--)
                    rt.TumCizgiler[i] = Diger.KesisimKenarlari(Surfaces[i]);
                return rt;
            }

            ///<summary>Kendine, diğer yüzeyin alanlarını kesen çizgileri bulur</summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesisCizBil.OrakCizgiBil KesisimKenarlari(Surface kesen)
            {
                // For every face sfc of this solid that crosses kesen's plane, finds the intervals
                // of their common line that lie both within sfc (inside or along an edge) and
                // within kesen. Each overlap is recorded as an OrtakCizgi with kesen as Tanim and
                // sfc as Diger, and collinear overlapping segments are merged at the end. The
                // returned OrakCizgiBil belongs to kesen.
                Vec3 nrm = kesen.Norm;
                Vec3 tanimRight = kesen.Right;
                Vec3 tanimUp = kesen.Up;

                // The list is attached to tumCizgi before it is filled, so everything added below
                // appears in the returned object.
                List<KesisCizBil.OrakCizgiBil.OrtakCizgi> yuzeyCizgileri = new List<KesisCizBil.OrakCizgiBil.OrtakCizgi>();
                KesisCizBil.OrakCizgiBil tumCizgi = new KesisCizBil.OrakCizgiBil(kesen);
                tumCizgi.YuzeyCizgileri = yuzeyCizgileri;
                foreach (Surface sfc in Surfaces)
                {
                    Ray ry = kesen.KesisimDogrusu(sfc);
                    if (double.IsNaN(ry.Dir.X)) continue; //aynı düzlemde, hemen çıksın

                    // The % of every 3D outline point of sfc with kesen's normal gives sfc's
                    // extent [mi, ma] along it; if kesen's offset IzdNrm lies outside that range
                    // widened by Tol, sfc does not reach kesen's plane. Example: values 2 to 5
                    // with IzdNrm 7 give 5 < 7 - 1E-5, so sfc is skipped.
                    double mi = double.MaxValue, ma = double.MinValue;
                    foreach (Surface.Alan al in sfc.Alanlar)
                        foreach (Vec3 pnt in al.Cev3D)
                        {
                            double I = pnt % nrm;
                            mi = Math.Min(mi, I);
                            ma = Math.Max(ma, I);
                        }
                    double IzdNrm = kesen.IzdNrm;
                    if (ma < IzdNrm - Tol || mi > IzdNrm + Tol) continue; //arada faklar var

                    //yüzeyde ki olaya dönüyor ya, kesen yüzeydeki çizgilerde ki noktalar

                    List<double> KesisDsl00; List<Vec2> KesisNok00;
                    Vec2 nok0, ray0, dirLoc;
                    double izKesen;
                    // Gets the ascending parameters along ry where sfc's outer and hole edges
                    // cross it, plus sfc's 2D line data (nok0, ray0, dirLoc, izKesen) that each
                    // new OrtakCizgi stores.
                    KesisNok(sfc, ry, out KesisDsl00, out KesisNok00, out nok0, out ray0, out dirLoc, out izKesen);

                    // Fewer than two crossings leave no interval of the line inside sfc.
                    if (KesisDsl00.Count < 2) continue;

                    // The kesen-side data below is computed lazily, once per sfc, the first time
                    // one of sfc's intervals qualifies; kesisHls = 0 marks it as not yet computed.
                    List<double> Kesis = null; List<Vec2> KesisNoktalar = null;
                    Vec2 nok1 = default(Vec2), ray1 = default(Vec2), dirLoc1 = default(Vec2);
                    double iz1 = 0;
                    int kesisHls = 0, kmk3 = 0;
                    bool[] kmk1 = null;
                    double kmk9 = 0, kmka = 0;
                    double izHirs;
                    Vec2 np1, np2;
                    // Consecutive crossing parameters bound the intervals; an interval counts when
                    // its midpoint is inside sfc or, failing that, when the KenardaMiRef check
                    // passes, so that gaps between separate pieces of sfc are dropped.
                    for (int i = KesisDsl00.Count - 1; i > 0; --i) //solidlara kenarlar gidiyor, aradaki bölgeyi seçtir
                    {
                        np1 = KesisNok00[i - 1];
                        np2 = KesisNok00[i];
                        if (sfc.IcindeMi((np1 + np2) * 0.5, out izHirs) ||
                            sfc.KenardaMiRef(ref izHirs, ref np1, ref np2))
                        {
                            if (kesisHls == 0) //ilk defa besleniyor çünkü
                            {
                                // Crossings of the same ray with kesen's edges. Parameters closer
                                // than Tol to the previous one are removed, so repeated hits at a
                                // shared vertex give no zero-length interval. Example: [0,
                                // 0.000004, 3] becomes [0, 3].
                                KesisNok(kesen, ry, out Kesis, out KesisNoktalar, out nok1, out ray1, out dirLoc1, out iz1);
                                for (int k3 = Kesis.Count - 1; k3 > 0; --k3)
                                    if (Kesis[k3] - Kesis[k3 - 1] < Tol) { Kesis.RemoveAt(k3); KesisNoktalar.RemoveAt(k3); }

                                kesisHls = Kesis.Count;
                                kmk3 = kesisHls - 1;
                                // With fewer than two distinct crossings kesen has no interval on
                                // this line, so the break leaves the interval loop for this sfc.
                                if (kesisHls == 0 || kesisHls == 1) break;
                                kmk1 = new bool[kesisHls - 1];
                                // kmk1[k3] is true when kesen's interval k3 is inside kesen or
                                // along its edge. IzdNrm receives IcindeMi's out value here; it is
                                // reloaded from kesen for the next face before its next use.
                                for (int k3 = kesisHls - 2; k3 >= 0; --k3) //hepsi çalışsın
                                {
                                    kmk1[k3] = kesen.IcindeMi((KesisNoktalar[k3] + KesisNoktalar[k3 + 1]) * 0.5, out IzdNrm);
                                    if (!kmk1[k3])
                                        kmk1[k3] = kesen.KenardaMi(ref IzdNrm, KesisNoktalar[k3], KesisNoktalar[k3 + 1]);
                                }

                                // kmk9 and kmka are kesen's lowest and highest crossings, used to
                                // reject sfc intervals that miss kesen entirely.
                                kmk9 = Kesis[0];
                                kmka = Kesis[kmk3];
                            }
                            // Both lists hold parameters along the same ray ry, so they are
                            // compared directly.
                            double i91 = KesisDsl00[i - 1], i92 = KesisDsl00[i];
                            //yüzey kenardan 1. çizgi önde, kendisi geride ise
                            if (i91 > kmka || i92 < kmk9) continue;
                            for (int k3 = 0; k3 < kmk3; k3++) //ra, rb - sa, sb
                            {
                                if (kmk1[k3]) if (!(i91 > Kesis[k3 + 1] || i92 < Kesis[k3]))
                                    {
                                        // The overlap of sfc's interval [i91, i92] with kesen's
                                        // interval k3; overlaps shorter than Tolb2 are dropped.
                                        // Example: sfc interval [0, 2] and kesen interval [1, 4]
                                        // give izd0 = 1 and izd1 = 2, a length of 1, which is
                                        // kept.
                                        double 
                                            izd0 = Math.Max(i91, Kesis[k3]), 
                                            izd1 = Math.Min(i92, Kesis[k3 + 1]),
                                            izdTolPtKiyasi = izd1 - izd0;
                                        if (izdTolPtKiyasi < Tolb2) continue;
                                        // The segment gets kesen's line data first and sfc's
                                        // second, with kesen as Tanim and sfc as Diger;
                                        // DigerTanimli later finds it by that Diger reference.
                                        yuzeyCizgileri.Add(new KesisCizBil.OrakCizgiBil.OrtakCizgi(ref nok1, ref ray1, ref dirLoc1,
                                            ref izd0, ref izd1, ref iz1, ref izdTolPtKiyasi,
                                            ref nok0, ref ray0, ref dirLoc, ref izKesen, kesen, sfc, null, null));
                                    }
                            }
                        }
                    }
                }
                // Merges segments that lie on the same line and overlap. ia walks down from the
                // end and is compared with every earlier ib, so removing ia never shifts an index
                // still to be visited. Directions whose % has a size of at least 0.99 count as
                // parallel, and they share a line when their izdDik offsets agree within Tol, with
                // the sign flipped when their Dik vectors face opposite ways.
                for (int ia = yuzeyCizgileri.Count - 1; ia >= 0; --ia)
                {
                    KesisCizBil.OrakCizgiBil.OrtakCizgi ria = yuzeyCizgileri[ia];
                    Vec2 a0Dir = ria.Dir;
                    Vec2 a0Dik = ria.Dik;

                    double aIzd0 = ria.izd0, aIzd1 = ria.izd1, aIzdDik = ria.izdDik;
                    for (int ib = ia - 1; ib >= 0; --ib)
                    {
                        KesisCizBil.OrakCizgiBil.OrtakCizgi rib = yuzeyCizgileri[ib];
                        double knt00 = a0Dir % rib.Dir;
                        if (!(Math.Abs(knt00) < .99))//paralelesi aynı yerde
                            if (a0Dik % rib.Dik > 0 ?
                                !(Math.Abs(aIzdDik - rib.izdDik) > Tol)
                                :
                                !(Math.Abs(aIzdDik + rib.izdDik) > Tol)
                                )
                            {
                                // Same direction: rib's range is widened to cover ria's, taking
                                // ria's endpoints where it grows, and then ria is removed.
                                // Example: ria [1, 3] and rib [2, 5] make rib [1, 5], with p0
                                // taken from ria.
                                if (knt00 > 0)
                                {
                                    double ib0 = rib.izd0, ib1 = rib.izd1;
                                    if (ib0 > aIzd1 || ib1 < aIzd0) continue;//tamamen ayrı
                                    if (aIzd0 < ib0)
                                    {
                                        rib.izd0 = aIzd0;
                                        rib.p0 = ria.p0;
                                    }
                                    if (aIzd1 > ib1)
                                    {
                                        rib.izd1 = aIzd1;
                                        rib.p1 = ria.p1;
                                    }

                                    yuzeyCizgileri.RemoveAt(ia);
                                    break;
                                }
                                else
                                {
                                    // Opposite direction: rib's range is negated and swapped into
                                    // ria's direction before comparing, and the result is written
                                    // back the same way. Example: rib [-4, -2] reads as [2, 4];
                                    // ria [1, 3] overlaps it, so rib.izd1 becomes -1 and rib.p1
                                    // takes ria.p0, giving [-4, -1].
                                    double ib0 = -rib.izd1, ib1 = -rib.izd0;
                                    if (ib0 > aIzd1 || ib1 < aIzd0) continue;//tamamen ayrı
                                    if (aIzd0 < ib0)
                                    {
                                        rib.izd1 = -aIzd0;
                                        rib.p1 = ria.p0;
                                    }
                                    if (aIzd1 > ib1)
                                    {
                                        rib.izd0 = -aIzd1;
                                        rib.p0 = ria.p1;
                                    }
                                    yuzeyCizgileri.RemoveAt(ia);
                                    break;
                                }
                            }
                    }
                }
                return tumCizgi;
            }
            /// <summary>
            /// Inserts a into Kesis, keeping it ascending, and puts b at the same index of KesisNok
            /// so the two lists stay aligned. A value above the last entry is appended; otherwise
            /// the scan goes back to the last entry below a, so a tie goes in front of entries
            /// equal to it. Example: [1, 3, 5] with a = 3 becomes [1, 3, 3, 5] with the new 3 at
            /// index 1, and a = 0 goes to index 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static void NktSrlA(ref double a, ref Vec2 b, List<double> Kesis, List<Vec2> KesisNok)
            {
                if (Kesis.Count == 0 || Kesis[Kesis.Count - 1] < a)
                {
                    Kesis.Add(a);
                    KesisNok.Add(b);
                    return;
                }
                int c;
                for (c = Kesis.Count - 2; c >= 0; --c)
                    if (Kesis[c] < a)
                        break;
                Kesis.Insert(c + 1, a);
                KesisNok.Insert(c + 1, b);
            }
            /// <summary>
            /// Maps ray b into surface a's 2D frame: g is b.Dir * a.Norm expressed in that frame, h
            /// is b.Pos % that vector, e = g * h is a point on the line, and f is b.Dir in the
            /// frame. The method then intersects that line with every outer and hole edge of every
            /// region of a, keeping each crossing point in d and its parameter (point % f) in c,
            /// both ascending through NktSrlA. Each call makes new lists, which are empty when
            /// nothing crosses.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static void KesisNok(Surface a, Ray b, out List<double> c, out List<Vec2> d, out Vec2 e, out Vec2 f, out Vec2 g, out double h)
            {
                Vec3 lyrRight = a.Right;
                Vec3 lyrUp = a.Up;

                Vec3 diklyr = b.Dir * a.Norm;
                g = new Vec2(diklyr % lyrRight, diklyr % lyrUp);
                h = b.Pos % diklyr;
                e = g * h;
                f = new Vec2(b.Dir % lyrRight, b.Dir % lyrUp);

                c = new List<double>();
                d = new List<Vec2>();

                foreach (Surface.Alan al in a.Alanlar)
                {
                    foreach (Vec2[] cv2 in al.Cev2D)
                    {
                        // Edge records hold a start point in cv2[0], a direction in cv2[1] and, in
                        // cv2[2].Y, the upper limit for the edge parameter nt; only an edge whose
                        // direction % f is exactly 1 or -1 is skipped as parallel.
                        if (Math.Abs(cv2[1] % f) == 1) continue;
                        double nt;
                        Vec2.KesisimUzakPoint2(ref e, ref f, ref cv2[0], ref cv2[1], out nt);
                        if (nt < Toln || nt > cv2[2].Y) continue;//arasında
                        Vec2 pos = cv2[0] + nt * cv2[1];
                        double izd = pos % f;
                        Solid.NktSrlA(ref izd, ref pos, c, d);
                    }
                    // Hole edges go through the same test, so crossings with holes also split the
                    // line into intervals.
                    foreach (List<Vec2[]> cv2l in al.Delikler)
                        foreach (Vec2[] cv2 in cv2l)
                        {
                            if (Math.Abs(cv2[1] % f) == 1) continue;
                            double nt;
                            Vec2.KesisimUzakPoint2(ref e, ref f, ref cv2[0], ref cv2[1], out nt);
                            if (nt < Toln || nt > cv2[2].Y) continue;//arasında
                            Vec2 pos = cv2[0] + nt * cv2[1];
                            double izd = pos % f;
                            Solid.NktSrlA(ref izd, ref pos, c, d);
                        }
                }

            }
            public partial class KesisCizBil
            {
                /// <summary>
                /// Tanim is the solid whose faces index TumCizgiler; Diger is the other solid of
                /// the pair.
                /// </summary>
                public Solid Tanim;
                public Solid Diger;

                public OrakCizgiBil[] TumCizgiler;
                /// <summary>
                /// Pre-fills every slot with an OrakCizgiBil for the matching face; their
                /// YuzeyCizgileri lists are left unset here, so callers must either replace the
                /// slot or assign a list.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal KesisCizBil(Solid Tanim, Solid Diger)
                {
                    this.Tanim = Tanim;
                    this.Diger = Diger;
                    TumCizgiler = new OrakCizgiBil[Tanim.Surfaces.Count];
                    for (int i = TumCizgiler.Length - 1; i >= 0; i--)
                        TumCizgiler[i] = new OrakCizgiBil(Tanim.Surfaces[i]);
                }
                /// <summary>
                /// Builds the mirror result with the solids swapped: for each face of Diger, it
                /// collects every segment of this result whose OrtakCizgi.Diger is that same face
                /// reference and adds its Ters form. BoolIslem calls it only after CizgileriDuzenle
                /// has run on this result, so the segments passed to Ters already have snapped
                /// endpoints. Each face scans all segments, so the cost is faces times segments.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public KesisCizBil DigerTanimli()
                {
                    KesisCizBil rt = new KesisCizBil(Diger, Tanim);
                    foreach (OrakCizgiBil TanmCiz in rt.TumCizgiler)
                    {
                        TanmCiz.YuzeyCizgileri = new List<OrakCizgiBil.OrtakCizgi>();

                        foreach (OrakCizgiBil DgrCiz in TumCizgiler)
                            foreach (OrakCizgiBil.OrtakCizgi DgrOrk in DgrCiz.YuzeyCizgileri)
                                if (ReferenceEquals(DgrOrk.Diger, TanmCiz.tSurface))
                                    TanmCiz.YuzeyCizgileri.Add(DgrOrk.Ters());
                    }
                    return rt;
                }
                public partial class OrakCizgiBil
                {
                    public Surface tSurface;
                    public List<OrtakCizgi> YuzeyCizgileri;
                    public partial class OrtakCizgi
                    {
                        /// <summary>
                        /// Set by CizgileriDuzenle when an outer edge of Tanim's regions lies along
                        /// this segment within its widened range.
                        /// </summary>
                        internal bool KenardaVar;
                        public Vec2 nokRef;
                        public Vec2 p0;
                        public Vec2 p1;
                        public Vec2 Dir;
                        public Vec2 Dik;
                        public double izd0; //nokRef'ten - d0 - d1'e uzaklık
                        public double izd1;
                        /// <summary>
                        /// izd0 - Tol and izd1 + Tol, set by CizgileriDuzenle for its edge test.
                        /// </summary>
                        public double izd0Tol;
                        public double izd1Tol;
                        /// <summary>
                        /// Offset along Dik which, together with Dir, fixes the segment's line;
                        /// merging compares this value between segments.
                        /// </summary>
                        public double izdDik;
                        public double L;
                        public Surface Tanim;
                        public Surface Diger;
                        internal Surface.Alan TanimAlan;
                        internal Surface.Alan DigerAlan;

                        Vec2 digerNok;
                        Vec2 digerRay;
                        Vec2 digerDik;
                        double digerIzd;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal OrakCizgiBil(Surface TanimYuz)
                    {
                        tSurface = TanimYuz;
                    }
                    /// <summary>
                    /// Snaps nearly equal endpoints together, then refreshes direction data and
                    /// flags segments lying along a face edge. Each segment i is compared with
                    /// every later j, and j's endpoint is copied into i when the two differ but lie
                    /// within Tol in both X and Y. The last segment is never changed, so it anchors
                    /// the others, and a later j can override an earlier match. Setting Dir.X to
                    /// NaN marks a segment whose endpoints moved.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void CizgileriDuzenle()
                    {
                        foreach (OrtakCizgi cz in YuzeyCizgileri)
                            cz.KenardaVar = false;

                        int adet = YuzeyCizgileri.Count;

                        for (int i = adet - 2; i >= 0; --i)
                        {
                            OrtakCizgi ci = YuzeyCizgileri[i];
                            for (int j = i + 1; j < adet; ++j)
                            {
                                OrtakCizgi cj = YuzeyCizgileri[j];
                                if (cj.p0 != ci.p0 && Math.Abs(cj.p0.X - ci.p0.X) < Solid.Tol && Math.Abs(cj.p0.Y - ci.p0.Y) < Solid.Tol)
                                {
                                    ci.p0 = cj.p0;
                                    ci.Dir.X = double.NaN;
                                }
                                else
                                if (cj.p1 != ci.p0 && Math.Abs(cj.p1.X - ci.p0.X) < Solid.Tol && Math.Abs(cj.p1.Y - ci.p0.Y) < Solid.Tol)
                                {
                                    ci.p0 = cj.p1;
                                    ci.Dir.X = double.NaN;
                                }

                                if (cj.p0 != ci.p1 && Math.Abs(cj.p0.X - ci.p1.X) < Solid.Tol && Math.Abs(cj.p0.Y - ci.p1.Y) < Solid.Tol)
                                {
                                    ci.p1 = cj.p0;
                                    ci.Dir.X = double.NaN;
                                }
                                else
                                if (cj.p1 != ci.p1 && Math.Abs(cj.p1.X - ci.p1.X) < Solid.Tol && Math.Abs(cj.p1.Y - ci.p1.Y) < Solid.Tol)
                                {
                                    ci.p1 = cj.p1;
                                    ci.Dir.X = double.NaN;
                                }
                            }

                            // Dir and L are rebuilt from the snapped endpoints, after which
                            // DikAyarla(false) is run.
                            if (double.IsNaN(ci.Dir.X))
                            {
                                ci.Dir = (ci.p1 - ci.p0).NormalisedVal(out ci.L);
                                ci.DikAyarla(false);
                            }
                        }
                        // Segments whose izd0 is NaN get DikAyarla(true); every segment's range is
                        // then widened by Tol on each side.
                        foreach (OrtakCizgi cz in YuzeyCizgileri)
                        {
                            if (double.IsNaN(cz.izd0))
                                cz.DikAyarla(true);
                            cz.izd0Tol = cz.izd0 - Solid.Tol;
                            cz.izd1Tol = cz.izd1 + Solid.Tol;

                            // Only outer edges are checked. An edge counts when its direction %
                            // Dir has a size of at least 0.999, its start lies within Tol of the
                            // segment's line, and its span along Dir fits inside the widened
                            // range. For a reversed edge, the start projects to the far end, so
                            // son comes from the start and bas = son minus the span cv2[2].X.
                            // Example: Dir (1, 0), start (5, 2), direction (-1, 0) and span 3 give
                            // son 5 and bas 2.
                            foreach (Surface.Alan alan in cz.Tanim.Alanlar)
                            {
                                foreach (Vec2[] cv2 in alan.Cev2D)
                                {
                                    //paralel mi?
                                    double knt00 = cv2[1] % cz.Dir;
                                    if (Math.Abs(knt00) < 0.999)
                                        continue;
                                    if (!(Math.Abs(cz.Dik % cv2[0] - cz.izdDik) > Solid.Tol))
                                    {
                                        double bas = 0, son;
                                        if (knt00 > 0)
                                        {
                                            bas = cz.Dir % cv2[0];
                                            son = bas + cv2[2].X;
                                        }
                                        else
                                        {
                                            son = cz.Dir % cv2[0];
                                            bas = son - cv2[2].X;
                                        }
                                        if (cz.izd0Tol < bas && son < cz.izd1Tol)
                                        {
                                            cz.KenardaVar = true;
                                            break;
                                        }
                                    }
                                }
                                if (cz.KenardaVar)
                                    break;
                            }
                        }
                    }
                    /// <summary>
                    /// Reports the segment count and, when there are segments, the rounded 2D
                    /// bounds of all their endpoints.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        {
                            if (YuzeyCizgileri.Count == 0)
                                return "Yuz:" + YuzeyCizgileri.Count;
                            Vec2[] bks = Tools2D.Bounds();
                            foreach (OrtakCizgi cz in YuzeyCizgileri)
                            {
                                Tools2D.BoundAdd(bks, cz.p0);
                                Tools2D.BoundAdd(bks, cz.p1);
                            }

                            return "Yuz:" + YuzeyCizgileri.Count + ", bnd:" + Bir.Round4(bks[0]) + " ; " + Bir.Round4(bks[1]);
                        }
                    }
                }
            }

            /// <summary>
            /// Runs BoolIslem with type code 1 for this solid and 0 for SolidB, then copies Source
            /// to the result; with code 0, any SolidB region whose split fails is dropped rather
            /// than copied.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Solid opCik(Solid SolidB, out bool HataVar)
            {
                Solid as1 = BoolIslem(this, SolidB, 1, 0, out HataVar);
                as1.Source = Source;
                return as1;
            }
            /// <summary>
            /// Type codes 1 and 1; unlike opCik, Source is not copied.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Solid opTopla(Solid SolidB, out bool HataVar)
            {
                return BoolIslem(this, SolidB, 1, 1, out HataVar);
            }
            /// <summary>
            /// Type code 2 for both sides.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Solid opOrtak(Solid SolidB, out bool HataVar)
            {
                return BoolIslem(this, SolidB, 2, 2, out HataVar);
            }

            /// <summary>
            /// The steps run in a fixed order: segments are computed with solidA's faces as
            /// cutters, cleaned by CizgileriDuzenle and used to split solidA's regions, then
            /// mirrored by DigerTanimli, cleaned again and used for solidB. Bolumle gets the type
            /// code of its side. A null result sets HataVar and keeps a copy of the whole region
            /// unless the code is 0, an empty list drops the region, and any other list is attached
            /// to the output face found by AddReturnSurface after each piece's Surface is reset to
            /// it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Solid BoolIslem(Solid solidA, Solid solidB, byte TpA, byte TpB, out bool HataVar)
            {
                HataVar = false;
                Solid rtrn = new Solid();
                KesisCizBil Knss = solidA.YuzeyKesimCigileri(solidB);

                // CizgileriDuzenle must run before Bolumle reads the segments.
                foreach (KesisCizBil.OrakCizgiBil orcz in Knss.TumCizgiler)
                    orcz.CizgileriDuzenle();

                foreach (Surface sfcA in solidA.Surfaces)
                    foreach (Surface.Alan alanA in sfcA.Alanlar)
                    {
                        List<Surface.Alan> SonSrsb = alanA.Bolumle(Knss, TpA);
                        if (SonSrsb == null)
                        {
                            HataVar = true;
                            if (TpA != 0)
                            {
                                Surface anls = rtrn.AddReturnSurface(alanA.Surface);
                                Surface.Alan kopya = alanA.Kopyala();
                                kopya.Surface = anls;
                                anls.Alanlar.Add(kopya);
                            }
                        }
                        else if (SonSrsb.Count != 0)
                        {
                            Surface anls = rtrn.AddReturnSurface(alanA.Surface);
                            foreach (Surface.Alan _s in SonSrsb)
                                _s.Surface = anls;
                            anls.Alanlar.AddRange(SonSrsb);
                        }
                    }

                // Must come after solidA's pass, because it mirrors the already cleaned segments
                // of Knss.
                KesisCizBil Knss2 = Knss.DigerTanimli();
                foreach (KesisCizBil.OrakCizgiBil orcz in Knss2.TumCizgiler)
                    orcz.CizgileriDuzenle();

                foreach (Surface sfcB in solidB.Surfaces)
                    foreach (Surface.Alan alanB in sfcB.Alanlar)
                    {
                        List<Surface.Alan> sonB = alanB.Bolumle(Knss2, TpB);
                        if (sonB == null)
                        {
                            HataVar = true;
                            if (TpB != 0)
                            {
                                Surface anlsB = rtrn.AddReturnSurface(alanB.Surface);
                                Surface.Alan kopya = alanB.Kopyala();
                                kopya.Surface = anlsB;
                                anlsB.Alanlar.Add(kopya);
                            }
                        }
                        else if (sonB.Count != 0)
                        {
                            Surface anlsB = rtrn.AddReturnSurface(alanB.Surface);
                            foreach (Surface.Alan _s in sonB)
                                _s.Surface = anlsB;
                            anlsB.Alanlar.AddRange(sonB);
                        }
                    }
                return rtrn;
            }

            /// <summary> Normu verilen yüzeyin içindeki kısmını görüntüler </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Solid YuzeyKes(Vec3 Norm, Vec3 Nok)
            {
                // Picks a helper axis that is not nearly parallel to Norm (X when the size of
                // Norm.Z is above 0.95, otherwise Z) so the product is not close to zero, then
                // builds Rgt and Up as the other two axes of a frame with Norm.
                Vec3 Nrm1 = (Norm.Z > .95 || Norm.Z < -.95) ? (Norm * Vec3.VecX) : (Norm * Vec3.VecZ);
                Vec3 Rgt = Nrm1.NormalisedVal();
                Vec3 Up = Rgt * Norm;

                // Bounds of all outline points in that frame, stored with X along Norm, Y along
                // Rgt and Z along Up.
                Vec3[] bndrs = Bounds();
                foreach (Surface tnmSfc in Surfaces)
                    foreach (Surface.Alan al in tnmSfc.Alanlar)
                        foreach (Vec3 pnt in al.Cev3D)
                            BoundAdd(bndrs, pnt % Norm, pnt % Rgt, pnt % Up);

                Solid rt = new Solid();
                // The box has one cap in the plane through Nok with normal Norm and the other one
                // unit past the solid's far extent along Norm, and its sides sit one unit outside
                // the Rgt and Up bounds; it is passed to opCik as SolidB. Example: a Norm extent
                // of [0, 10] with Nok % Norm = 4 puts the caps at 4 and 11.
                Vec3 ozk = Norm * (Nok % Norm);
                Vec3 uzn = Norm * (bndrs[1].X + 1);
                Vec3 yalt = Rgt * (bndrs[0].Y - 1);
                Vec3 yulst = Rgt * (bndrs[1].Y + 1);
                Vec3 xalt2 = Up * (bndrs[0].Z - 1);
                Vec3 xuls2 = Up * (bndrs[1].Z + 1);

                Vec3[] p1 = new Vec3[] { ozk + yalt + xalt2, ozk + yulst + xalt2, ozk + yulst + xuls2, ozk + yalt + xuls2 };
                rt.AddSurface(p1);
                Vec3[] p2 = new Vec3[] { uzn + yalt + xalt2, uzn + yulst + xalt2, uzn + yulst + xuls2, uzn + yalt + xuls2 };
                rt.AddSurface(p2);

                rt.AddSurface(p1[0], p1[1], p2[1], p2[0]);
                rt.AddSurface(p1[1], p1[2], p2[2], p2[1]);
                rt.AddSurface(p1[2], p1[3], p2[3], p2[2]);
                rt.AddSurface(p1[3], p1[0], p2[0], p2[3]);

                bool hata;
                Solid rtrn = opCik(rt, out hata);
                rtrn.Source = Source;
                return rtrn;
            }

            /// <summary>
            /// Casts a ray from nok, counts its crossings with all faces, and treats an odd count
            /// as inside. Up to ten random directions are tried, each with components in [0, 1) and
            /// normalised; mn is the smallest izd any face reports for that ray, and once mn
            /// exceeds TolAln that ray's answer is returned at once. Otherwise the answer of the
            /// ray with the largest mn is kept in HataVar and returned after all ten tries; if no
            /// ray had an mn above 0, the result is false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool NoktaIceride(Vec3 nok)
            {
                bool HataVar = false;
                double enBsk = 0;

                for (int i = 0; i < 10; ++i)
                {
                    Vec3 vec3 = new Vec3(MyM.RandomGenerator.NextDouble(), MyM.RandomGenerator.NextDouble(), MyM.RandomGenerator.NextDouble()).NormalisedVal();
                    double mn = double.MaxValue;
                    bool icerde = false;
                    foreach (Surface Sfcm in Surfaces)
                    {
                        double izd;
                        // Only hits with a positive, non-NaN mn2 toggle icerde.
                        double mn2 = Sfcm.IsinKesisimi(ref nok, ref vec3, out izd);
                        mn = Math.Min(mn, izd);
                        if (!double.IsNaN(mn2) && mn2 > 0)
                            icerde = !icerde;
                    }
                    if (enBsk < mn)
                    {
                        enBsk = mn;
                        HataVar = icerde;
                    }

                    if (mn > TolAln) return icerde;
                }
                return HataVar;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Solid()
            {
                Surfaces = new List<Surface>();
            }

            /// <summary>
            /// The bounds use the first point of every outer edge, lifted to 3D as NormIzd + Right
            /// * x + Up * y.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                {
                    Vec3[] bks = Bounds();
                    foreach (Surface sfc in Surfaces)
                        foreach (Surface.Alan alan in sfc.Alanlar)
                            foreach (Vec2[] cv2 in alan.Cev2D)
                                BoundAdd(bks, sfc.NormIzd + sfc.Right * cv2[0].X + sfc.Up * cv2[0].Y);

                    return "Yuz:" + Surfaces.Count +
                        ", bnd:" + Bir.Round4(bks[0]) + " ; " + Bir.Round4(bks[1]);
                }
            }

            /// <summary>
            /// Scales about ScaleMer by ScaleOran without changing face normals. Each plane offset
            /// is moved relative to ScaleMer's own offset on that normal, and every 3D outline
            /// point is scaled about ScaleMer and handed to Cev3DAl. Example: IzdNrm 10, ScaleMer %
            /// Norm = 4 and a ratio of 2 give 4 + (10 - 4) * 2 = 16.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Scale(Vec3 ScaleMer, double ScaleOran)
            {
                foreach (Surface Surface in Surfaces)
                {
                    double knt0 = ScaleMer % Surface.Norm;
                    double knt1 = Surface.IzdNrm - knt0;
                    knt1 *= ScaleOran;
                    Surface.IzdNrm = knt0 + knt1;
                    Surface.NormIzd = Surface.Norm * Surface.IzdNrm;
                    foreach (Surface.Alan Alan in Surface.Alanlar)
                    {
                        List<Vec3> cvrlr = new List<Vec3>(Alan.Cev3D.Count);
                        foreach (Vec3 Cevrl in Alan.Cev3D)
                        {
                            Vec3 a = Cevrl - ScaleMer;
                            a *= ScaleOran;
                            cvrlr.Add(ScaleMer + a);
                        }
                        Alan.Cev3DAl(cvrlr);
                    }
                }
            }
        }
    }
}

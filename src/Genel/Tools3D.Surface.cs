/*
 * Models the planar faces of a solid and the lines where two faces meet. A Surface stores its
 * plane as normal Norm, offset IzdNrm and in-plane axes Right and Up. Its Alan regions store
 * outlines and holes as 2D edge records in the Right/Up frame, and 3D outlines are rebuilt as
 * NormIzd + Right*x + Up*y. Surface answers ray hits, plane-plane intersection lines,
 * point-in-region queries and boundary-vertex tests against those regions. OrtakCizgi keeps a
 * segment as seen from two surfaces at once, each in its own 2D frame, and Ters swaps which
 * surface is the defining one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Genel
{
    public static partial class Tools3D
    {
        public partial class Solid
        {
            public partial class KesisCizBil
            {
                public partial class OrakCizgiBil
                {
                    public partial class OrtakCizgi
                    {
                        /// <summary>
                        /// Builds the segment from this surface's frame (reference point, unit
                        /// direction, perpendicular, parameters i0 and i1 along Dir, perpendicular
                        /// offset, length) and the other surface's matching frame. The endpoints
                        /// are derived from the parameters. For example, nokRef (1,1), Dir (1,0),
                        /// i0 2 and i1 5 give p0 (3,1) and p1 (6,1).
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal OrtakCizgi(ref Vec2 nokRef, ref Vec2 Dir, ref Vec2 Dik, ref double i0, ref double i1, ref double DikIzd, ref double Len,
                            ref Vec2 DigernokRef, ref Vec2 DigerDir, ref Vec2 DigerDik, ref double DigerDikIzd,
                            Surface Tanim, Surface Diger, Surface.Alan tAlan, Surface.Alan dAlan)
                        {
                            Altaria.Buk();

                            this.Tanim = Tanim;
                            this.Diger = Diger;

                            this.nokRef = nokRef;
                            this.Dir = Dir;
                            this.Dik = Dik;
                            this.izd0 = i0;
                            this.izd1 = i1;
                            this.izdDik = DikIzd;
                            this.L = Len;

                            p0 = nokRef + Dir * i0;
                            p1 = nokRef + Dir * i1;

                            // The other surface's frame is kept as given; it is only read back
                            // when Ters builds the reversed segment.
                            this.digerRay = DigerDir;
                            this.digerDik = DigerDik;
                            this.digerIzd = DigerDikIzd;
                            this.digerNok = DigernokRef;

                            // When no area is supplied, a single-area surface uses that area
                            // directly. Otherwise the area whose outer boundary contains the
                            // segment midpoint is used. If no area contains it, TanimAlan is not
                            // assigned here.
                            if (tAlan == null)
                            {
                                if (Tanim.Alanlar.Count == 1)
                                {
                                    TanimAlan = Tanim.Alanlar[0];
                                }
                                else
                                {
                                    // The midpoint is tested, not an endpoint, because the
                                    // endpoints can lie on a boundary shared by two neighbouring
                                    // areas.
                                    Vec2 orta = (p0 + p1) * 0.5;
                                    foreach (Surface.Alan aln in Tanim.Alanlar)
                                    {
                                        double iz;
                                        if (MyM.PoligonIcindeMi(aln.Cev2D, orta, ref TolAln, out iz))
                                        {
                                            TanimAlan = aln;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                TanimAlan = tAlan;
                            }

                            DigerAlan = dAlan;
                        }
                        /// <summary>
                        /// Returns a new segment seen from the other surface: its point, direction,
                        /// perpendicular and perpendicular offset become the defining ones, and the
                        /// surfaces and areas swap roles. The parameters i0, i1 and the length L
                        /// are reused as they are. The new endpoints therefore come from digerNok +
                        /// digerRay * i0 and digerNok + digerRay * i1.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal OrtakCizgi Ters()
                        {
                            return new OrtakCizgi(ref digerNok, ref digerRay, ref digerDik, ref izd0, ref izd1, ref digerIzd, ref L,
                                            ref nokRef, ref Dir, ref Dik, ref izdDik, Diger, Tanim, DigerAlan, TanimAlan);
                        }
                        /// <summary>
                        /// Debug text with coordinates rounded through Bir.Round4, plus KenardaVar.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public override string ToString()
                        {
                            return "p0:" + Bir.Round4(p0) + ", p1:" + Bir.Round4(p1) + ", Dir:" + Bir.Round4(Dir) + ", Dis:" + KenardaVar;
                        }

                        /// <summary>
                        /// With hesapla true, Dik is rebuilt from Dir and the endpoints are
                        /// re-projected, so izd0 and izd1 become positions along Dir and izdDik the
                        /// offset along Dik. With false, Dik.X, izd0 and izdDik are set to NaN, and
                        /// izd1 keeps its old value.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal void DikAyarla(bool hesapla)
                        {
                            if(hesapla)
                            {
                                Dik = Dir.RotatedPIb2Val();
                                izd0 = Dir % p0;
                                izd1 = Dir % p1;
                                izdDik = Dik % p0;
                            }
                            else
                            {
                                Dik.X=double.NaN;
                                izd0 = double.NaN;
                                izdDik = double.NaN;
                            }
                        }
                    }
                }
            }
            public partial class Surface
            {
                /// <summary>
                /// Set once in the static constructor from Vec3.VecZ.
                /// </summary>
                static Vec3 EksenZ;

                public Tools3D.Solid bSolid;

                /// <summary>
                /// Norm, Right and Up form the plane's frame. NormIzd is Norm scaled by IzdNrm and
                /// is the origin used when 2D points are lifted back to 3D.
                /// </summary>
                public Vec3 Norm, Right, Up, NormIzd;
                /// <summary>
                /// Regions of this plane. Hole tests in IcindeMi cover every region, so a hole in
                /// one region also excludes points from the others.
                /// </summary>
                public List<Alan> Alanlar;
                /// <summary>
                /// Plane offset: points x on the plane satisfy Norm % x == IzdNrm, as IsinKesisimi
                /// relies on.
                /// </summary>
                public double IzdNrm;

                [MethodImpl(MethodImplOptions.NoInlining)]
                static Surface()
                {
                    Altaria.Buk();

                    EksenZ = Vec3.VecZ;
                }
                /// <summary>
                /// Copies only the plane frame and owning solid. The new surface starts with an
                /// empty region list.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Surface(Surface CopyVecs)
                {
                    Altaria.Buk();

                    Alanlar = new List<Alan>();
                    bSolid = CopyVecs.bSolid; 
                    Norm = CopyVecs.Norm;
                    Right = CopyVecs.Right;
                    Up = CopyVecs.Up;
                    IzdNrm = CopyVecs.IzdNrm;
                    NormIzd = CopyVecs.NormIzd;
                }
                /// <summary>
                /// Takes the frame as given and does not normalise it. NaN checks run only when
                /// Arayuz.DebugStop1 is set.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Surface(Tools3D.Solid Tanim, Vec3 Norm, Vec3 Right, Vec3 Up, double IzdNrm)
                {
                    Altaria.Buk();

                    Alanlar = new List<Alan>();
                    this.bSolid = Tanim;
                    this.Right = Right;
                    this.Norm = Norm;
                    this.Up = Up;
                    this.IzdNrm = IzdNrm;
                    NormIzd = Norm * IzdNrm;
                    if (Arayuz.DebugStop1) { if (double.IsNaN(Norm.X) || double.IsNaN(Norm.Y) || double.IsNaN(Norm.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) { if (double.IsNaN(Right.X) || double.IsNaN(Right.Y) || double.IsNaN(Right.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) { if (double.IsNaN(Up.X) || double.IsNaN(Up.Y) || double.IsNaN(Up.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) { if (double.IsNaN(IzdNrm)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                }
                /// <summary>
                /// Adds one region from a 2D outline. Cev2DYukle removes repeated points from the
                /// passed list itself, and the region is added only if at least three distinct
                /// points remain.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Surface(Tools3D.Solid Tanim, Vec3 Norm, Vec3 Right, Vec3 Up, double IzdNrm, IList<Vec2> Alan, /*Sınır Tipi veya Yok*/object AlanSource)
                    :this(Tanim, Norm, Right, Up, IzdNrm)
                {
                    Altaria.Buk();

                    var CopyA = new Alan(this, AlanSource);

                    // NormIzd is passed as the origin, so a 2D point (x,y) is stored in 3D as
                    // NormIzd + Right*x + Up*y.
                    if (CopyA.Cev2DYukle(Alan, ref NormIzd, ref Right, ref Up))
                        Alanlar.Add(CopyA);
                }
                /// <summary>
                /// Derives the frame from the outline's first three points, so at least three
                /// points are needed. Right points from the first to the second point, and Norm is
                /// the normalised cross product of Right with the third point minus the first. Up
                /// is the cross product of Right and Norm. IzdNrm is Norm % circm[0].
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Surface(IList<Vec3> circm, Tools3D.Solid Tanim)
                {
                    Altaria.Buk();

                    Alanlar = new List<Alan>();
                    this.bSolid = Tanim;
                    Right = (circm[1] - circm[0]).NormalisedVal();
                    Norm = (Right * (circm[2] - circm[0])).NormalisedVal();
                    Up = Right * Norm;
                    this.IzdNrm = Norm % circm[0];
                    NormIzd = Norm * IzdNrm;
                    if (Arayuz.DebugStop1) { if (double.IsNaN(Norm.X) || double.IsNaN(Norm.Y) || double.IsNaN(Norm.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) { if (double.IsNaN(Right.X) || double.IsNaN(Right.Y) || double.IsNaN(Right.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) { if (double.IsNaN(Up.X) || double.IsNaN(Up.Y) || double.IsNaN(Up.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) { if (double.IsNaN(IzdNrm)) throw new Exception("Solinde NAN değer(9845653456486)"); }
                    if (Arayuz.DebugStop1) 
                    { 
                        foreach (var item in circm)
                        {
                            if (double.IsNaN(item.X) || double.IsNaN(item.Y) || double.IsNaN(item.Z)) throw new Exception("Solinde NAN değer(9845653456486)"); 
                        }
                    }
                    // The single region takes its source from the owning solid, and its 2D edges
                    // are built from the 3D points.
                    var CopyA = new Alan(this, Tanim.Source);
                    Alanlar.Add(CopyA);
                    CopyA.Cev3DAl(circm);
                }

                /// <summary>
                /// Exact comparison of the frame and offset with no tolerance, so values that
                /// differ only by rounding count as different.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool AyniMi(Surface diger)
                {
                    return Norm == diger.Norm && Right == diger.Right && Up == diger.Up && IzdNrm == diger.IzdNrm;
                }
                /// <summary>
                /// Intersects the ray nok + yon*y with the plane and returns y only when the hit
                /// lies inside this surface's regions; otherwise it returns NaN. y may be negative,
                /// meaning the hit is behind nok. For example, Norm (0,0,1), IzdNrm 2, nok (0,0,5)
                /// and yon (0,0,-1) give d2 -1, mdn 3, y 3 and the hit point (0,0,2).
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double IsinKesisimi(ref Vec3 nok, ref Vec3 yon, out double iz)
                {
                    // A ray parallel to the plane, with an exact zero dot product, returns NaN
                    // with iz set to double.MaxValue.
                    if (Math.Abs(Norm % yon) == 0)
                    {
                        iz = double.MaxValue;
                        return double.NaN;
                    }
                    double d2 = yon % Norm;
                    double mdn = Norm % nok - IzdNrm;
                    double y = -(mdn / d2);
                    Vec3 ara = nok + yon * y;
                    // The hit point is mapped into the Right/Up frame, the same frame the region
                    // edges use.
                    Vec2 org = new Vec2(ara % Right, ara % Up);
                    if (IcindeMi(org, out iz))
                    {
                        return y;
                    }

                    return double.NaN;
                }
                /// <summary>
                /// Returns the line shared by two planes. Its direction is the normalised cross
                /// product of the normals. Its point is (IzdNrm*N2 - diger.IzdNrm*N1) cross (N1
                /// cross N2), divided by the squared length of that cross product.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Ray KesisimDogrusu(Surface diger)
                {
                    Vec3 NxN = Norm * diger.Norm;
                    double kd = NxN.LengthSquare;
                    // Parallel or coincident planes have a zero cross product, so the result is a
                    // ray of NaNs.
                    if (kd == 0) return new Ray(new Vec3(double.NaN, double.NaN, double.NaN), new Vec3(double.NaN, double.NaN, double.NaN), false);
                    // For example, N1 (0,0,1) with offset 0 and N2 (1,0,0) with offset 3 give a
                    // cross product of (0,1,0) and kd of 1. The point is (0,0,-3) cross (0,1,0) =
                    // (3,0,0), which lies on both z=0 and x=3.
                    Vec3 Nok = (IzdNrm * diger.Norm - diger.IzdNrm * Norm) * NxN / kd;
                    return new Ray(Nok, NxN / Math.Sqrt(kd), false);
                }
                /// <summary>
                /// Holes are checked before outer boundaries, so a point inside any hole of any
                /// region returns false even when another region contains it. iz keeps the smallest
                /// value reported by MyM.PoligonIcindeMi over the polygons tested before returning,
                /// and stays double.MaxValue if none was tested.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool IcindeMi(Vec2 nok, out double iz)
                {
                    iz = double.MaxValue;
                    foreach (Alan aln in Alanlar)
                    {
                        foreach (List<Vec2[]> del in aln.Delikler)
                        {
                            double iza;
                            bool sonuc = MyM.PoligonIcindeMi(del, nok, ref TolAln, out iza);
                            iz = Math.Min(iz, iza);
                            if (sonuc)
                            {
                                return false;
                            }
                        }
                    }
                    foreach (Alan aln in Alanlar)
                    {
                        double iza;
                        bool sonuc = MyM.PoligonIcindeMi(aln.Cev2D, nok, ref TolAln, out iza);
                        iz = Math.Min(iz, iza);
                        if (sonuc)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                /// <summary>
                /// Returns true when d is within Solid.Tol and both p0 and p1 match, within Tol on
                /// each axis, vertices of the same region's outer boundary. Matching vertices need
                /// not be adjacent, and holes are not checked.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool KenardaMi(ref double d, Vec2 p0, Vec2 p1)
                {
                    if (d > Tools3D.Solid.Tol) return false;
                    foreach (Alan aln in Alanlar)
                    {
                        bool s0 = false, s1 = false;
                        foreach (Vec2[] kenar in aln.Cev2D)
                        {
                            if (Math.Abs(kenar[0].X - p0.X) < Tol && Math.Abs(kenar[0].Y - p0.Y) < Tol)
                            {
                                s0 = true;
                            }
                            if (Math.Abs(kenar[0].X - p1.X) < Tol && Math.Abs(kenar[0].Y - p1.Y) < Tol)
                            {
                                s1 = true;
                            }
                        }
                        if (s0 && s1) 
                        {
                            return true;
                        }
                    }
                    return false;
                }
                /// <summary>
                /// Same test as KenardaMi, with the endpoints passed by reference.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool KenardaMiRef(ref double d, ref Vec2 ara0, ref Vec2 ara1)
                {
                    if (d > Tools3D.Solid.Tol) return false;
                    foreach (Alan aln in Alanlar)
                    {
                        bool s0 = false, s1 = false;
                        foreach (Vec2[] kenar in aln.Cev2D)
                        {
                            if (Math.Abs(kenar[0].X - ara0.X) < Tol && Math.Abs(kenar[0].Y - ara0.Y) < Tol)
                            {
                                s0 = true;
                            }
                            if (Math.Abs(kenar[0].X - ara1.X) < Tol && Math.Abs(kenar[0].Y - ara1.Y) < Tol)
                            {
                                s1 = true;
                            }
                        }
                        if (s0 && s1)
                        {
                            return true;
                        }
                    }
                    return false;
                }

                public partial class Alan
                {
                    /// <summary>
                    /// 3D outline points of the region, in the same order as Cev2D.
                    /// </summary>
                    public List<Vec3> Cev3D;
                    /// <summary>
                    /// One record per outer-boundary vertex: [0] is the vertex in the Right/Up
                    /// frame, [1] the unit direction to the next vertex (the last wraps to the
                    /// first), and [2] holds the edge length in X and that length plus Solid.Tol in
                    /// Y.
                    /// </summary>
                    public List<Vec2[]> Cev2D;
                    /// <summary>
                    /// Hole loops, each stored with the same three-element record layout as Cev2D.
                    /// </summary>
                    public List<List<Vec2[]>> Delikler;
                    public Ozellik[] CevreOzellik;
                    public Tools3D.Solid.Surface Surface;

                    public Object Source;

                    /// <summary>
                    /// Holes start empty. The outline stays unset until Cev3DAl or Cev2DYukle fills
                    /// it.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public Alan(Surface Tanim, Object /*Sınır Tipi veya Yok*/Source)
                    {
                        Altaria.Buk();

                        Delikler = new List<List<Vec2[]>>();

                        this.Surface = Tanim;
                        this.Source = Source;
                    }
                    /// <summary>
                    /// Uses each point's dot products with Right and Up as its 2D coordinates, then
                    /// fills in every edge's direction and length, closing the loop from the last
                    /// vertex back to the first.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void Cev3DAl(IList<Vec3> circm)
                    {
                        Cev3D = new List<Vec3>(circm);
                        Cev2D = new List<Vec2[]>(Cev3D.Count);
                        Vec2 v;
                        double elm;
                        foreach (var item in circm)
                        {
                            Cev2D.Add(new Vec2[] { new Vec2(this.Surface.Right % item, this.Surface.Up % item), new Vec2(), new Vec2() });
                        }

                        int sn = Cev2D.Count - 1;
                        for (int i = 0; i < sn; i++)
                        {
                            v = (Cev2D[i + 1][0] - Cev2D[i][0]).NormalisedVal(out elm);
                            Cev2D[i][1] = v;
                            Cev2D[i][2].X = elm;
                            Cev2D[i][2].Y = elm + Solid.Tol;

                        }
                        v = (Cev2D[0][0] - Cev2D[sn][0]).NormalisedVal(out elm);
                        Cev2D[sn][1] = v;
                        Cev2D[sn][2].X = elm;
                        Cev2D[sn][2].Y = elm + Solid.Tol;
                    }
                    /// <summary>
                    /// Repeated points are removed from circm itself, which is the caller's list.
                    /// For each index from the end, an exact duplicate earlier in the list removes
                    /// the later copy. Going downward keeps the lower indices valid after RemoveAt.
                    /// With Arayuz.DebugStop2 set, the first duplicate throws instead.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal bool Cev2DYukle(IList<Vec2> circm, ref Vec3 Norm, ref Vec3 Right, ref Vec3 Up)
                    {
                        for (int i = circm.Count - 1; i >= 0; i--)
                        {
                            for (int k = i - 1; k >= 0; k--)
                            {
                                if (circm[i] == circm[k])
                                {
                                    if (Arayuz.DebugStop2) { throw new Exception("Alan hatası(8461331325)"); }
                                    circm.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        // With fewer than three distinct points, nothing is stored and the caller
                        // drops the region.
                        if (circm.Count < 3) return false;

                        BukDisSinirCiz(circm, out Cev2D);

                        Cev3D = new List<Vec3>(circm.Count);
                        foreach (var item in circm)
                        {
                            // The parameter named Norm is the plane origin here. With origin
                            // (0,0,2), Right (1,0,0) and Up (0,1,0), the point (3,4) becomes
                            // (3,4,2).
                            Cev3D.Add(Norm + Right * item.X + Up * item.Y);
                        }
                        return true;
                    }

                    /// <summary>
                    /// Builds the closed edge records described for Cev2D from an ordered point
                    /// list, adding a last edge from the final point back to the first.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private static void BukDisSinirCiz(IList<Vec2> circm, out List<Vec2[]> Cev2D)
                    {
                        Cev2D = new List<Vec2[]>(circm.Count);
                        int sn = circm.Count - 1;
                        double elm;
                        for (int i = 0; i < sn; i++)
                        {
                            Cev2D.Add(new Vec2[] 
                            { 
                                circm[i],
                                (circm[i + 1] - circm[i]).NormalisedVal(out elm),
                                new Vec2(elm, elm + Solid.Tol)
                            });
                        }
                        Cev2D.Add(new Vec2[] 
                            { 
                                circm[sn],
                                ( circm[0]- circm[sn]).NormalisedVal(out elm),
                                new Vec2(elm, elm + Solid.Tol)
                            });
                    }

                    /// <summary>
                    /// Projects the 3D hole points onto the surface's Right and Up, as Cev3DAl
                    /// does, and stores the loop. Unlike Cev2DYukle, no duplicate removal or
                    /// minimum count is applied.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void DelikEkle(IList<Vec3> circm3D)
                    {
                        var list = new List<Vec2>(circm3D.Count);
                        Vec3 Right = this.Surface.Right, Up=this.Surface.Up;
                        foreach (var item in circm3D)
                        {
                            list.Add(new Vec2(item % Right, item % Up));
                        }
                        List<Vec2[]> Del;
                        
                        BukDisSinirCiz(list, out Del);
                        Delikler.Add(Del);
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void DelikEkle(IList<Vec2> circm)
                    {
                        List<Vec2[]> Del;
                        BukDisSinirCiz(circm, out Del);
                        Delikler.Add(Del);
                    }
                    /// <summary>
                    /// Returns only the vertex entry [0] of each outer edge, dropping the direction
                    /// and length entries.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public List<Vec2> Cev2DPnts()
                    {
                        var ad = new List<Vec2>(Cev2D.Count);
                        foreach (var item in Cev2D)
                        {
                            ad.Add(item[0]);
                        }
                        return ad;
                    }
                    /// <summary>
                    /// Returns the vertex entries of each hole loop, in the same order as Delikler.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public List<List<Vec2>> Cev2DHoles()
                    {
                        var ad = new List<List<Vec2>>(Delikler.Count);
                        foreach (var delik in Delikler)
                        {
                            var add = new List<Vec2>(delik.Count);
                            ad.Add(add);
                            foreach (var item in delik)
                            {
                                add.Add(item[0]);
                            }
                        }
                        return ad;
                    }

                    /// <summary>
                    /// The copy shares Surface and Source with the original but gets its own lists.
                    /// Every edge array is cloned, so replacing an element in a copy's array leaves
                    /// the original unchanged. Cev3D must already be set.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal Alan Kopyala()
                    {
                        var SonYanSurfs = new Alan(this.Surface, Source);
                        SonYanSurfs.Cev3D = new List<Vec3>(Cev3D);

                        SonYanSurfs.Cev2D = new List<Vec2[]>(Cev2D.Count);
                        foreach (var item in Cev2D)
                        {
                            SonYanSurfs.Cev2D.Add((Vec2[])item.Clone());
                        }


                        SonYanSurfs.Delikler = new List<List<Vec2[]>>(Delikler.Count);
                        foreach (var del in Delikler)
                        {
                            List<Vec2[]> to = new List<Vec2[]>(del.Count);
                            SonYanSurfs.Delikler.Add(to);
                            foreach (var item in del)
                            {
                                to.Add((Vec2[])item.Clone());
                            }
                        }

                        // CevreOzellik is cloned only when present. Otherwise it is left unset on
                        // the copy.
                        if (this.CevreOzellik != null) SonYanSurfs.CevreOzellik = (Ozellik[])this.CevreOzellik.Clone();


                        return SonYanSurfs;
                    }
                }
                /// <summary>
                /// Debug text of the normal, offset and in-plane axes, rounded through Bir.Round4.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return "N:" + Bir.Round4(Norm) + " NIzd:" + Bir.Round4(IzdNrm) + "   R:" + Bir.Round4(Right) + "   U:" + Bir.Round4(Up);
                }
            }
        }
    }
}

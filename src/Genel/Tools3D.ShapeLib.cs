/*
 * Builds geometry for simple solids and surfaces in two forms: lists of GLBuff2, GLBuff3 and
 * GLBuff4 records (slab, cone, cylinder, sphere, helix, circle), and direct OpenGL drawing (ribbed
 * cylinder, offset triangle). Daire is the shared building block: it returns ParcaSa points on a
 * circle around an axis, and Koni, Silindir, the wireframe circle and SilindirCiz all consume
 * them. The elliptical disc mesh is built in layers. Each per-quadrant DaireMesh makes an inner
 * grid with RectangMesh, then adds two curved bands with DilimMesh, whose outer radii come from
 * ElipsYaricap. The seven-argument DaireMesh then merges four quadrants into one point list.
 * Yuzey3Bil supplies the position and index lists that Kure turns into triangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Genel
{
    public static partial class Tools3D
    {
        public static partial class ShapeLib
        {
            #region Small

            /// <summary>
            /// Builds a slab from the quad p0..p3. The normal comes from the first three corners
            /// only. The face is copied h1 along that normal and h2 against it, so h1 = 1 and h2 =
            /// 0.5 give a slab 1.5 thick. p3 moves with the same normal as the other corners.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static IEnumerable<GLBuff4> Kup(Vec3 p0,Vec3 p1,Vec3 p2,Vec3 p3,double h1,double h2,System.Drawing.Color Renk)
            {
                // The normalised product of the two edge vectors from p0 is used as the face
                // normal, so its direction follows the winding p0→p1→p2.
                Vec3 normal = ((p1 - p0) * (p2 - p0)).NormalisedVal();
                Vec3 v0 = p0 + normal * h1;
                Vec3 v1 = p1 + normal * h1;
                Vec3 v2 = p2 + normal * h1;
                Vec3 v3 = p3 + normal * h1;
                Vec3 v4 = p0 - normal * h2;
                Vec3 v5 = p1 - normal * h2;
                Vec3 v6 = p2 - normal * h2;
                Vec3 v7 = p3 - normal * h2;

                // Order is the raised face (v0..v3), then the lowered face (v4..v7), then the
                // sides for edges 0-1, 1-2, 2-3 and 3-0; each side pairs a raised edge with the
                // lowered edge under it.
                List<GLBuff4> rt = new List<GLBuff4>(6)
                {
                    new GLBuff4(v0, v1, v2, v3, Renk),
                    new GLBuff4(v4, v5, v6, v7, Renk),
                    new GLBuff4(v0, v1, v5, v4, Renk),
                    new GLBuff4(v1, v2, v6, v5, Renk),
                    new GLBuff4(v2, v3, v7, v6, Renk),
                    new GLBuff4(v3, v0, v4, v7, Renk)
                };
                return rt;
            }

            /// <summary>
            /// 圆锥体侧面三角形
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<GLBuff3> Koni(Vec3 Merkez, Vec3 Yon, double Yaricap, double Yuks,int ParcaSa,System.Drawing.Color Renk)
            {
                // One triangle per circle segment. The apex is Merkez + Yon*Yuks, so Yon's length
                // scales the height as well as Yuks.
                List<GLBuff3> rt = new List<GLBuff3>(ParcaSa);
                Vec3[] daire = Daire(Merkez, Yon, Yaricap,ParcaSa);
                Vec3 tepe = Merkez + Yon * Yuks;
                for (int i= 0;i< ParcaSa; i++)
                {
                    // The next index wraps to 0 so the last triangle joins point ParcaSa−1 back to
                    // point 0; with ParcaSa = 3 the pairs are (1,0), (2,1), (0,2).
                    int ii = i+1;
                    if (ii == ParcaSa)
                    {
                        ii = 0;
                    }
                    // Each triangle lists the next base point, then the current one, then the
                    // apex.
                    rt.Add(new GLBuff3(daire[ii], daire[i], tepe, Renk));
                }
                return rt;
            }

            /// <summary>
            /// 圆柱体三角形(可带上下盖)
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<GLBuff3> Silindir(Vec3 Merkez, Vec3 Yon, double Yaricap, double Yuks, bool Kapali, int ParcaSa, System.Drawing.Color Renk)
            {
                List<GLBuff3> rt;
                // Each segment gets two side triangles, plus two cap triangles when Kapali is set,
                // so the capacity is exact.
                if (Kapali)
                {
                    rt = new List<GLBuff3>(4 * ParcaSa);
                }
                else
                {
                    rt = new List<GLBuff3>(2 * ParcaSa);
                }
                Vec3[] TabanDaire = ShapeLib.Daire(Merkez, Yon, Yaricap, ParcaSa);
                // s2 is the offset from a base point to its top point. As in the cone, it is Yon
                // scaled by Yuks.
                Vec3 s2 = Yon * Yuks;
                Vec3 i2;
                // i1 carries a top point into the loop so each top point is computed once. At the
                // start of iteration i it holds the top of point i; after the shift it holds the
                // top of the next point.
                Vec3 i1 = TabanDaire[0] + s2;
                for (int i=0;i< ParcaSa; i++)
                {
                    int ii = i + 1;
                    if (ii==ParcaSa)
                    {
                        ii = 0;
                    }
                    i2 = i1;
                    i1 = TabanDaire[ii] + s2;
                    // The side quad of segment i is split into (base next, base i, top i) and (top
                    // i, top next, base next). These two triangles land at indexes 2i and 2i+1.
                    rt.Add(new GLBuff3(TabanDaire[ii], TabanDaire[i], i2, Renk));
                    rt.Add(new GLBuff3(i2, i1, TabanDaire[ii], Renk));
                }
                //Kapaklar
                if (Kapali)
                {
                    // The cap triangles read V1 and V2 of the side triangles at 2i and 2i+1 and
                    // add the bottom centre Merkez or the top centre ust. This only works while
                    // all side triangles are added first, in that order.
                    Vec3 ust = Merkez + s2;
                    for (int i=0;i< ParcaSa; i++)
                    {
                        int a = 2 * i;
                        int b = a + 1;
                        rt.Add(new GLBuff3(rt[a].V1, Merkez, rt[a].V2, Renk));
                        rt.Add(new GLBuff3(rt[b].V1, ust, rt[b].V2, Renk));
                    }

                }
                return rt;
            }

            /// <summary>
            /// Küre üçgenleri
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<GLBuff3> Kure(Vec3 Merkez,double YariCap,int ParcaSa,System.Drawing.Color Renk)
            {
                // Yuzey3Bil builds (ParcaSa+1)² positions and 6·ParcaSa² indices; see its
                // constructor.
                Yuzey3Bil a = new Yuzey3Bil(Merkez, YariCap, ParcaSa);
                List<Vec3> vertices = a.PointPos;
                List<int> indices = a.SurfaceIndex;
                List<GLBuff3> rt = new List<GLBuff3>(indices.Count / 3);
                // Walking the index list backwards reverses each triple, so triangle (a,b,c) in
                // SurfaceIndex becomes (c,b,a) here, which flips its winding. The triangles also
                // come out in reverse order.
                for (int i = indices.Count-1;i >= 0;i-=3)
                {
                    rt.Add(new GLBuff3(vertices[indices[i]], vertices[indices[i-1]], vertices[indices[i-2]],Renk));
                }
                return rt;
            }

            /// <summary>
            /// 以原点为中心的球面点
            /// Y轴表示高度，XOZ平面内的角度表示经度
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static Vec3 KureNoktasi(double yariCap,double boylam,double yukseklik)
            {
                // Gives the ring radius at height yukseklik. For yariCap 2 and height 1 it is √3;
                // at ±yariCap it is 0. Abs keeps the root real if the height slightly overshoots
                // the radius.
                double v3_R = Math.Sqrt(Math.Abs(yariCap * yariCap - yukseklik * yukseklik));
                double dx, dz;
                dx = v3_R * Math.Cos(boylam);
                dz = v3_R * Math.Sin(boylam);
                return new Vec3(dx, yukseklik, dz);
            }

            /// <summary>
            /// Yon、Yaricap定义一个圆
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Vec3[] Daire(Vec3 Merkez, Vec3 Yon, double Yaricap, int ParcaSa)
            {
                // CrsPro of Yon with the vector from BaskaVectorNorm gives a direction off the
                // axis. It is normalised and scaled to the radius to form the first spoke.
                Vec3 d1 = Vec3.CrsPro(Yon, Vec3.BaskaVectorNorm(Yon));
                d1.Normalise();
                d1 *= Yaricap;
                Vec3[] rt = new Vec3[ParcaSa];
                // ParcaSa must be at least 1, since rt[0] is always written.
                rt[0] = Merkez + d1;
                for (int i = 1; i < ParcaSa; i++)
                {
                    // Angles are equal steps about Yon; for ParcaSa = 4 the spokes sit at 0, π/2,
                    // π and 3π/2. The angle never reaches 2π, so the first point is not repeated
                    // and callers wrap the index themselves.
                    double d2 = 2 * Math.PI / ParcaSa * i;
                    rt[i] = Merkez + d1.Rotate(d2, Yon);
                }
                return rt;
            }

            /// <summary>
            /// 圆底网格计算
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void DaireMesh(Vec3 Konum, Vec3 Normal, double Yaricap, double Yaricap2,double SuperElips,int ParcaSa, out List<Vec3> NokYer, out List<int[]> plaklar)
            {
                // Quadrant 1's lists become the output, and quadrants 2 to 4 are appended to them.
                DaireMesh(Konum, Normal, Yaricap, Yaricap2, SuperElips, ParcaSa,1, out NokYer, out plaklar);
                for (int i = 2; i < 5; i++)
                {
                    List<Vec3> NY;
                    List<int[]> pl;
                    DaireMesh(Konum, Normal, Yaricap, Yaricap2, SuperElips, ParcaSa,i, out NY, out pl);
                    foreach (int[] item in pl)
                    {
                        int[] a = new int[4];
                        for (int j = 0; j < 4; j++)
                        {
                            // Each point of the new quadrant is looked up in the merged list, so
                            // points on the shared axis edges are reused and the quadrants stay
                            // connected; unmatched points are appended. IndexOf scans the whole
                            // list, so the cost grows with the square of the point count.
                            a[j] = NokYer.IndexOf(NY[item[j]]);
                            if (a[j]==-1)
                            {
                                a[j] = NokYer.Count();
                                NokYer.Add(NY[item[j]]);
                            }
                        }
                        // Each plate keeps its quadrant's corner order, rewritten to merged
                        // indices.
                        plaklar.Add(a);
                    }
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void DaireMesh(Vec3 Konum, Vec3 Normal, double Yaricap, double Yaricap2, double SuperElips, int ParcaSa,int KisimNo,out List<Vec3> NokYer,out List<int[]> plaklar)
            {
                // n holds seven control points: n[0] is the centre, n[4] and n[6] are the
                // quadrant's two axis ends, n[5] is the curve point between them, and n[1]..n[3]
                // are the midpoints from the centre to n[4]..n[6].
                Vec3[] n = new Vec3[7];
                n[0] = Konum;
                // vecx and vecy are used as an in-plane frame around Normal. vecx carries Yaricap
                // and vecy carries Yaricap2.
                Vec3 vecx = Vec3.BaskaVectorNorm(Normal);
                Vec3 vecy = Normal * vecx;
                vecy.Normalise();
                vecx = vecy * Normal;
                vecx.Normalise();
                // up is the curve exponent. Any SuperElips of 0.5 or less falls back to 2, an
                // ordinary ellipse; up1 is its reciprocal.
                double up = 2.0 * SuperElips;
                if (up <= 1) { up = 2; };
                double up1 = 1.0 / up;

                // 0.5^(1/up) puts n[5] where both terms of |x/a|^up + |y/b|^up = 1 equal 0.5. For
                // up = 2 the factor is about 0.707, so with both radii 1, n[5] sits at 45° on the
                // unit circle.
                double rad1 = Yaricap * Math.Pow(0.5, up1);
                double rad2 = Yaricap2* Math.Pow(0.5, up1);
                Vec3 v1;
                // In the vecx/vecy frame the quadrants are +x+y, −x+y, −x−y and +x−y. n[4] is the
                // start axis and n[6] the end axis, so quadrants 1 and 3 start on the vecy axis
                // and quadrants 2 and 4 on the vecx axis. Any other KisimNo throws
                // ArgumentException.
                switch (KisimNo)
                {
                    case 1:
                        n[6] = Konum + vecx*Yaricap;
                        n[4] = Konum + vecy*Yaricap2;
                        v1 = vecx * rad1 + vecy * rad2;
                        break;
                    case 2:
                        n[6] = Konum + vecy*Yaricap2;
                        n[4] = Konum - vecx*Yaricap;
                        v1 = -vecx * rad1 + vecy * rad2;
                        break;
                    case 3:
                        n[6] = Konum - vecx*Yaricap;
                        n[4] = Konum - vecy*Yaricap2;
                        v1 = -vecx * rad1 - vecy * rad2;
                        break;
                    case 4:
                        n[6] = Konum - vecy*Yaricap2;
                        n[4] = Konum + vecx*Yaricap;
                        v1 = vecx * rad1 - vecy * rad2;
                        break;
                    default:
                        throw new ArgumentException();
                }
                n[5] = n[0] + v1;


                // These midpoints shape the inner grid. Its edges n[1]→n[2] and n[2]→n[3] become
                // the inner rims of the two curved bands.
                n[1] = (n[0] + n[4]) / 2;
                n[2] = (n[0] + n[5]) / 2;
                n[3] = (n[0] + n[6]) / 2;
                // RectangMesh creates the output lists and DilimMesh appends to them, so this call
                // must come first.
                RectangMesh(n[0], n[1], n[2], n[3],ParcaSa,ParcaSa, out NokYer, out plaklar);
                int ParcaSa1 = ParcaSa + 1;
                // Each row holds an angle and a radius for one outer rim point. cizgi1 covers the
                // band n[4]→n[5] and cizgi2 the band n[5]→n[6], with ParcaSa+1 rows each.
                double[,] cizgi1 = new double[(ParcaSa1),2];//角度和比例
                double[,] cizgi2 = new double[(ParcaSa1), 2];
                // fb1 and fb2 are one ParcaSa-th of the chords n[4]→n[5] and n[5]→n[6]. The sample
                // directions are therefore evenly spaced along the chord, not in angle.
                Vec3 fb1 = n[5] - n[4];
                Vec3 fb2 = n[6] - n[5];
                Vec3 vd1 = n[4]-n[0];
                Vec3 vd2 = n[5]-n[0];
                fb1 /= ParcaSa;
                fb2 /= ParcaSa;

                // d1 is the radius at the start axis. dua1 and dux1 turn an angle θ measured from
                // the start axis into one measured from the vecx line: π/2 − θ for quadrants 1 and
                // 3, which start on vecy, and θ for quadrants 2 and 4. ElipsYaricap takes the
                // tangent of that angle as a slope.
                double d1 = Yaricap2;
                double dua1 = Math.PI / 2 ;
                double dux1 = -1;
                if (KisimNo == 2 || KisimNo == 4)
                {
                    d1 = Yaricap;
                    dua1 = 0;
                    dux1 = 1;
                }


                cizgi1[0, 0] = 0;
                cizgi1[0, 1] = d1;
                for (int i=1;i< ParcaSa1; i++)
                {
                    Vec3 piki45 = n[4] + i * fb1;
                    Vec3 kt = piki45 - n[0];
                    // This is the angle at the centre between the start axis and the i-th chord
                    // sample. The radius stored beside it is the curve's distance along that
                    // direction.
                    cizgi1[i, 0] = Vec3.AngleInRad(vd1, kt);
                    double aci = Math.Tan(dua1 + dux1 * cizgi1[i, 0]);
                    cizgi1[i, 1] = ElipsYaricap(aci, Yaricap, Yaricap2, up, up1);
                }
                cizgi2[0, 0] = 0;
                // cizgi2 starts where cizgi1 ends, at n[5]. Its stored angles are measured from
                // vd2 for DilimMesh, but the slope adds cizgi1[ParcaSa,0] so the radius uses the
                // angle from the start axis.
                cizgi2[0, 1] = cizgi1[ParcaSa, 1];
                for (int i = 1; i < ParcaSa1; i++)
                {
                    Vec3 piki46 = n[5] + i * fb2;
                    Vec3 kt = piki46 - n[0];
                    cizgi2[i, 0] = Vec3.AngleInRad(vd2, kt);
                    double aci = Math.Tan(dua1 + dux1 * (cizgi1[ParcaSa, 0] + cizgi2[i, 0]));
                    cizgi2[i, 1] = ElipsYaricap(aci, Yaricap, Yaricap2, up, up1);
                }

                // Both bands are stitched onto the inner grid's edges n[1]→n[2] and n[2]→n[3].
                DilimMesh(n[0], Normal, n[1], n[2], cizgi1, ParcaSa, NokYer, plaklar);
                DilimMesh(n[0], Normal, n[2], n[3], cizgi2, ParcaSa, NokYer, plaklar);

            }
  
            /// <summary>
            /// Fills one curved band with ParcaSa×ParcaSa quads, with n1 as the centre. Each column
            /// runs from an inner rim point on n2→n3 straight out to an outer point. The outer
            /// point lies along the direction n1→n2 rotated about b by minus the table angle, at
            /// the table radius. Points are shared with the existing lists through IndexOf, so the
            /// band joins the grid where rim points match.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void DilimMesh(Vec3 n1, Vec3 b, Vec3 n2,Vec3 n3, double[,] cizgi1, int ParcaSa, List<Vec3> NokYer, List<int[]> plaklar)
            {
                Vec3 zı = n2 - n1;
                zı.Normalise();
                int ParcaSa1 = ParcaSa + 1;
                Vec3[] dizi1 = new Vec3[(ParcaSa1)];
                Vec3 zı2 = zı.Rotate(-cizgi1[0, 0], b);
                dizi1[0] = n2;
                // The first column runs from n2 to the outer point at row 0.
                dizi1[ParcaSa] = n1 + zı2 * cizgi1[0, 1];
                AraDoldur(dizi1);
                for (int i = 0; i < ParcaSa; i++)
                {
                    Vec3[] dizi2 = new Vec3[ParcaSa1];
                    // dd runs from 1/ParcaSa to 1, sliding the inner end from n2 to n3.
                    double dd = (double)(i + 1) / ParcaSa;
                    Vec3 zı3 = zı.Rotate(-cizgi1[i + 1, 0], b);
                    dizi2[ParcaSa] = n1 + zı3 * cizgi1[i + 1, 1];
                    dizi2[0] = n2 * (1 - dd) + n3 * dd;
                    AraDoldur(dizi2);
                    for (int j = 0; j < ParcaSa; j++)
                    {
                        // The corners are listed as previous column j+1, next column j+1, next
                        // column j, previous column j.
                        Vec3[] remk = new Vec3[4]
                        {dizi1[j+1],
                        dizi2[j+1],
                        dizi2[j],
                        dizi1[j]};
                        int[] remi = new int[4];
                        for (int z = 0; z < 4; z++)
                        {
                            remi[z] = NokYer.IndexOf(remk[z]);
                            if (remi[z] == -1)
                            {
                                remi[z] = NokYer.Count();
                                NokYer.Add(remk[z]);
                            }
                        }
                        plaklar.Add(remi);
                    }
                    // The new column becomes the previous one for the next step.
                    dizi1 = dizi2;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void AraDoldur(Vec3[] a)
            {
                // Linearly fills a[1]..a[Length−2] between the fixed ends; with 5 entries, a[2]
                // becomes the midpoint of a[0] and a[4]. Arrays of length 2 or less are left as
                // they are.
                int en = a.Length-1;
                for (int i=1;i< en; i++)
                {
                    double dd = (double)i / en;
                    a[i] = a[0] * (1 - dd) + a[en] * dd;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static double ElipsYaricap(double cizgi, double Yarıçap, double Yarıçap2, double up, double up1)
            {
                // cizgi is the slope y/x of a ray from the centre. The method returns the distance
                // to where that ray meets |x/Yarıçap|^up + |y/Yarıçap2|^up = 1; a slope of 0
                // returns Yarıçap directly.
                double d1 = Math.Abs(cizgi);
                if(d1==0)
                {
                    return Yarıçap;
                }
                else if (d1 < 1)
                {
                    // For slopes below 1, d3 is y from solving the curve together with y =
                    // cizgi·x, and d3/cizgi recovers x.
                    double d3 = Math.Pow(Math.Pow(cizgi * Yarıçap * Yarıçap2, up) / (Math.Pow(Yarıçap2, up) + Math.Pow(Yarıçap * cizgi, up)), up1);
                    double d2 = d3 / cizgi;
                    return Math.Sqrt(d2 * d2 + d3 * d3);
                }
                else
                {
                    // For slopes of 1 or more, d2 first holds (x/Yarıçap)^up =
                    // 1/(1+(Yarıçap·cizgi/Yarıçap2)^up), which gives x; y then follows from the
                    // curve. With both radii 1, up 2 and slope 1: x² = 0.5, so x = y ≈ 0.707 and
                    // the result is 1.
                    double d2 = 1.0 / (1 + Math.Pow(Yarıçap * cizgi / Yarıçap2, up));
                    double d3 = Math.Pow(d2, up1) * Yarıçap;
                    d2 = d3;
                    double d4 = Math.Pow(1 - Math.Pow(d2 / Yarıçap, up), up1);
                    d3 = d4 * Yarıçap2;
                    return Math.Sqrt(d2 * d2 + d3 * d3);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void RectangMesh(Vec3 j0, Vec3 j1, Vec3 j2, Vec3 j3, int Count01, int Count03, out List<Vec3> NokYer, out List<int[]> plaklar)
            {
                // Builds a grid of quads over the patch j0,j1,j2,j3, with Count01 steps along
                // j0→j1 and Count03 steps along j0→j3. NokYer receives the points and plaklar the
                // four point indices of each quad.
                NokYer = new List<Vec3>();
                plaklar = new List<int[]>();
                // If both counts are below 2, or either is below 1, the patch is returned as one
                // quad with indices 0..3. A 1×3 request still builds the full grid.
                if ((Count01 < 2 && Count03 < 2) || Count01 < 1 || Count03 < 1)
                {
                    NokYer.Add(j0);
                    NokYer.Add(j1);
                    NokYer.Add(j2);
                    NokYer.Add(j3);
                    plaklar.Add(new int[4] { 0, 1, 2, 3 });
                    return;
                }

                int dz = Count01 + 1;
                int dz2 = Count03 + 1;
                // noktaSira maps grid position (i, j) to the point's index in NokYer. The corners
                // are added first, so they take indices 0 to 3.
                int[,] noktaSira = new int[dz, dz2];
                //Köşe noktaları
                noktaSira[0, 0] = NokYer.Count;
                NokYer.Add(j0);
                noktaSira[Count01, 0] = NokYer.Count;
                NokYer.Add(j1);
                noktaSira[Count01, Count03] = NokYer.Count;
                NokYer.Add(j2);
                noktaSira[0, Count03] = NokYer.Count;
                NokYer.Add(j3);

                // Adds the points on the j0→j1 and j3→j2 edges, interpolated by i/Count01.
                for (int i = 1; i < Count01; i++)
                {
                    double dd = (double)i / Count01;
                    double dd2 = 1.0 - dd;
                    noktaSira[i, 0] = NokYer.Count;
                    NokYer.Add(j0 * dd2 + j1 * dd);

                    noktaSira[i, Count03] = NokYer.Count;
                    NokYer.Add(j3 * dd2 + j2 * dd);

                }
                // Adds the points on the j0→j3 and j1→j2 edges, interpolated by i/Count03.
                for (int i = 1; i < Count03; i++)
                {
                    double dd = (double)i / Count03;
                    double dd2 = 1.0 - dd;
                    noktaSira[0, i] = NokYer.Count;
                    NokYer.Add(j0 * dd2 + j3 * dd);

                    noktaSira[Count01, i] = NokYer.Count;
                    NokYer.Add(j1 * dd2 + j2 * dd);

                }
                // Interior points interpolate between column i's bottom and top edge points, which
                // makes the grid bilinear. With Count01 = Count03 = 2 this gives 4 corners, 4 edge
                // points and 1 interior point.
                for (int j = 1; j < Count03; j++)
                {
                    for (int i = 1; i < Count01; i++)
                    {
                        double dd = (double)j / Count03;
                        double dd2 = 1.0 - dd;
                        noktaSira[i, j] = NokYer.Count;
                        Vec3 nok = NokYer[noktaSira[i, 0]] * dd2 + NokYer[noktaSira[i, Count03]] * dd;
                        NokYer.Add(nok);
                    }
                }

                // Each quad lists (i,j), (i+1,j), (i+1,j+1), (i,j+1), turning the same way as j0,
                // j1, j2, j3.
                for (int j = 0; j < Count03; j++)
                {
                    for (int i = 0; i < Count01; i++)
                    {
                        plaklar.Add(new int[4] {
                                noktaSira[i, j],
                                noktaSira[i+1,j],
                                noktaSira[i+1,j+1],
                                noktaSira[i,j+1] });
                    }
                }
            }
            #endregion

            #region Slowly
            /// <summary>
            /// Sarmal helis çizgileri
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<GLBuff2> Helis(Vec3 Merkez, Vec3 Yon, double Yaricap, double AdimYuk, int Adim, int ParcaAdim, System.Drawing.Color renk, float linewidth)
            {
                // One full turn of ParcaAdim segments climbs AdimYuk.
                double ye = AdimYuk / ParcaAdim;//每个割点上升高度
                List<Vec3> Noktalar = new List<Vec3>();
                // The helix is first built in a local frame with height in Z. The start point
                // (Yaricap, 0) is turned by donus after every point; donus is built from the step
                // angle 2π/ParcaAdim.
                Vec2 baslayan = new Vec2(Yaricap, 0);
                Vec2 donus = new Vec2(2 * Math.PI / ParcaAdim);
                double monoyuk = 0;
                for (int j=0;j<Adim;j++)
                {
                    for (int i = 0; i < ParcaAdim; i++)
                    {
                        Noktalar.Add(new Vec3(baslayan.X, baslayan.Y, monoyuk));
                        baslayan.Rotate(donus);
                        monoyuk += ye;
                    }
                }
                // This end point closes the last turn, giving Adim·ParcaAdim+1 points; Adim = 2
                // and ParcaAdim = 4 give 9 points and 8 segments.
                Noktalar.Add(new Vec3(baslayan.X, baslayan.Y, monoyuk));
                // yc and x1 are the local X and Y axes in world space. When Yon.Z is exactly ±1,
                // VecX is used instead of the product with VecZ. Yon is not normalised here, so
                // its length also scales the height.
                Vec3 yc = Math.Abs(Yon.Z) == 1 ? Vec3.VecX : (Yon * Vec3.VecZ).NormalisedVal();
                Vec3 x1 = Yon * yc;
                for(int i=Noktalar.Count-1;i>=0;i--)
                {
                    Noktalar[i] = Merkez + yc * Noktalar[i].X + x1 * Noktalar[i].Y + Yon * Noktalar[i].Z;
                }
                List<GLBuff2> rt = new List<GLBuff2>();
                // Segments are emitted from the top point down to the first one.
                for (int i=Noktalar.Count-1;i>0;i--)
                {
                    rt.Add(new GLBuff2(Noktalar[i], Noktalar[i - 1], renk, linewidth));
                }
                return rt;
            }

            /// <summary>
            /// 圆形线框
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<GLBuff2> Daire(Vec3 Merkez, Vec3 Yon, double Yaricap, int ParcaSa, System.Drawing.Color renk, float linewidth)
            {
                // Reuses the point overload and passes its points, colour and width to
                // GLBuff2.Polyline.
                return GLBuff2.Polyline(true, renk, linewidth, Daire(Merkez, Yon, Yaricap, ParcaSa));
            }

            #region OpenTK.GL普通法线着色
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void SilindirCiz(Vec3 Basla, Vec3 Bitis, double Yaricap, int ParcaSa, double Aralik, double NervBoy, GLProperties GLProp, System.Drawing.Color Col)
            {
                // The axis vector spans the whole cylinder, so the top rim lands on Bitis.
                Vec3 Yon = Bitis - Basla;
                SilindirCiz(Basla, Yon, Daire(Basla, Yon, Yaricap, ParcaSa), ParcaSa, Aralik, NervBoy, GLProp, Col);
            }

            /// <summary>
            /// 圆柱体绘制：侧面四边形、螺旋筋条带和上下盖
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void SilindirCiz(Vec3 Merkez, Vec3 Yon, Vec3[] Noktalar, int ParcaSa, double Aralik, double NervBoy, GLProperties GLProp, System.Drawing.Color Col)
            {
                // Draws directly through OpenGL, so it needs a current GL context. Each face's
                // colour comes from GLProp.v: LightMultip is applied to three of the face's
                // points, then LightCol.
                Vec3[] s1 = new Vec3[4];
                // The sliding window starts from the last rim point, so the first quad joins point
                // ParcaSa−1 to point 0 and the side closes.
                s1[2] = Noktalar[ParcaSa - 1];
                s1[3] = s1[2] + Yon;
                GL.Begin(BeginMode.Quads);
                double d;
                for (int i = 0; i < ParcaSa; i++)
                {
                    s1[0] = s1[2];  // v-2
                    s1[1] = s1[3];  // v-1
                    s1[2] = Noktalar[i];   // v
                    s1[3] = s1[2] + Yon;    // v+1
                    // One lit colour per quad, computed from the previous base point, the previous
                    // top point and the current base point.
                    d = GLProp.v.LightMultip(s1[0].X, s1[0].Y, s1[0].Z, s1[1].X, s1[1].Y, s1[1].Z, s1[2].X, s1[2].Y, s1[2].Z);
                    GL.Color3(GLProp.v.LightCol(Col, d));
                    GL.Vertex3(s1[1].X, s1[1].Y, s1[1].Z);
                    GL.Vertex3(s1[0].X, s1[0].Y, s1[0].Z);
                    GL.Vertex3(s1[2].X, s1[2].Y, s1[2].Z);
                    GL.Vertex3(s1[3].X, s1[3].Y, s1[3].Z);
                }
                GL.End();

                // The rib is a helical strip standing NervBoy out from the surface and climbing
                // Aralik per full turn. It is skipped unless both values are positive.
                if (Aralik > 0 && NervBoy > 0)
                {
                    // Yek is the rim radius, taken from the first point. A zero radius skips the
                    // rib, which also keeps oran from dividing by zero.
                    double Yek = (Noktalar[0] - Merkez).Length;
                    if (Yek > 0)
                    {
                        double YonBoy = Yon.Length;
                        // This is the axis distance advanced per rim point, so ParcaSa steps make
                        // one turn.
                        double daireAra = Aralik / ParcaSa;
                        Vec3[] Noktalar2 = new Vec3[ParcaSa];
                        // Scale factor for the rib's outer edge: Yek = 2 and NervBoy = 0.5 give
                        // 1.25, an outer radius of 2.5.
                        double oran = (NervBoy + Yek) / Yek;
                        Vec3 ynv = Yon.NormalisedVal();
                        for (int i = 0; i < ParcaSa; i++)
                        {
                            Vec3 d2 = Noktalar[i] - Merkez;
                            d2 *= oran;
                            Noktalar2[i] = Merkez + d2;
                        }
                        int sonraki = 0;
                        double uzunluk = 0;
                        GL.Begin(BeginMode.TriangleStrip);
                        GL.Vertex3(Noktalar2[0].X, Noktalar2[0].Y, Noktalar2[0].Z);
                        GL.Vertex3(Noktalar[0].X, Noktalar[0].Y, Noktalar[0].Z);
                        Vec3 onceki = Noktalar2[0];
                        // Each step climbs daireAra, moves to the next rim point (wrapping to 0)
                        // and adds an outer and an inner vertex. The loop stops before the height
                        // passes the axis length YonBoy.
                        while (true)
                        {
                            uzunluk += daireAra;
                            if (uzunluk > YonBoy)
                            {
                                break;
                            }
                            ++sonraki;
                            if (sonraki == ParcaSa)
                            {
                                sonraki = 0;
                            }
                            Vec3 d1a = Noktalar[sonraki] + ynv * uzunluk;
                            Vec3 d2b = Noktalar2[sonraki] + ynv * uzunluk;
                            d = GLProp.v.LightMultip(d1a.X, d1a.Y, d1a.Z, d2b.X, d2b.Y, d2b.Z, onceki.X, onceki.Y, onceki.Z);
                            GL.Color3(GLProp.v.LightCol(Col, d));
                            GL.Vertex3(d2b.X, d2b.Y, d2b.Z);
                            GL.Vertex3(d1a.X, d1a.Y, d1a.Z);
                            onceki = d2b;
                        }
                        GL.End();
                    }
                }

                //Kapakları
                d = GLProp.v.LightMultip(Merkez.X, Merkez.Y, Merkez.Z, Noktalar[0].X, Noktalar[0].Y, Noktalar[0].Z, Noktalar[1].X, Noktalar[1].Y, Noktalar[1].Z);
                // The bottom cap is lit from the centre and the first two rim points, so ParcaSa
                // must be at least 2. d is recomputed here because the rib loop overwrote it.
                GL.Color3(GLProp.v.LightCol(Col, d));
                GL.Begin(BeginMode.TriangleFan);
                GL.Vertex3(Merkez.X, Merkez.Y, Merkez.Z);
                for (int i = 0; i < ParcaSa; i++)
                {
                    GL.Vertex3(Noktalar[i].X, Noktalar[i].Y, Noktalar[i].Z);
                }
                // Repeating point 0 closes the fan.
                GL.Vertex3(Noktalar[0].X, Noktalar[0].Y, Noktalar[0].Z);
                GL.End();
                // The top cap uses the negated factor because it faces the other way.
                GL.Color3(GLProp.v.LightCol(Col, -d));
                GL.Begin(BeginMode.TriangleFan);
                Vec3 d1 = Merkez + Yon;
                GL.Vertex3(d1.X, d1.Y, d1.Z);
                // The top fan starts at the last rim point and then runs 0..ParcaSa−1, which
                // closes it without a repeated end point.
                d1 = Noktalar[ParcaSa - 1] + Yon;
                GL.Vertex3(d1.X, d1.Y, d1.Z);
                for (int i = 0; i < ParcaSa; i++)
                {
                    d1 = Noktalar[i] + Yon;
                    GL.Vertex3(d1.X, d1.Y, d1.Z);
                }
                GL.End();

            }

            /// <summary>
            /// 沿法线偏移Delta后输出三角形顶点
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void CallParalelTriangleVertex(Vec3 p1, Vec3 p2, Vec3 p3, double Delta)
            {
                // Shifts the triangle by Delta along its unit normal, whose side follows the
                // winding p1→p2→p3. It only issues vertices, so the caller must wrap it in
                // GL.Begin and GL.End.
                Vec3 normal = Vec3.CrsPro(p2 - p1, p3 - p1);
                normal.Normalise();
                normal *= Delta;
                GL.Vertex3(p1.X + normal.X, p1.Y + normal.Y, p1.Z + normal.Z);
                GL.Vertex3(p2.X + normal.X, p2.Y + normal.Y, p2.Z + normal.Z);
                GL.Vertex3(p3.X + normal.X, p3.Y + normal.Y, p3.Z + normal.Z);
            }
            #endregion

            #endregion

            #region Surface
            /// <summary>
            /// 球面网格
            /// </summary>
            public class Yuzey3Bil
            {
              
                /// <summary>
                /// Positions stored row by row, plus index triples into them that form the sphere's
                /// triangles.
                /// </summary>
                public List<Vec3> PointPos;
                public List<int> SurfaceIndex;

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public Yuzey3Bil()
                {
                    PointPos = new List<Vec3>();
                    SurfaceIndex = new List<int>();
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public Yuzey3Bil(Vec3 Merkez, double YariCap, int ParcaSa)
                {
                    PointPos = new List<Vec3>();
                    SurfaceIndex = new List<int>();
                    // Rows are spaced evenly in height from −YariCap to YariCap, not in angle.
                    // Each row has ParcaSa+1 points, the last at longitude 2π repeating the first,
                    // so the seam has its own column.
                    int longDetail = ParcaSa;
                    int latDetail = ParcaSa;
                    double longRange = 2.0 * Math.PI;
                    double latzStart = -YariCap;
                    double latzEnd = YariCap;
                    double longStep = longRange / longDetail;
                    double latzStep = (latzEnd - latzStart) / latDetail;

                    // Create Positions
                    for (int r = 0; r <= latDetail; ++r)
                    {
                        double latz = latzStart + (r * latzStep);

                        for (int c = 0; c <= longDetail; ++c)
                        {
                            double lon = c * longStep;
                            // The first and last rows have ring radius 0, so each collapses to the
                            // pole point.
                            PointPos.Add(Merkez+KureNoktasi(YariCap, lon, latz));
                        }
                    }

                    // Create indices
                    for (int r = 0; r < latDetail; ++r)
                    {
                        for (int c = 0; c < longDetail; ++c)
                        {
                            // Cell (r, c) becomes two triangles from points c and c+1 of this row
                            // and the next. ParcaSa = 2 gives 9 points and 8 triangles.
                            int v0 = (c + 0);
                            int v1 = (c + 1);

                            // Each row holds longDetail+1 points, so this is the index of the
                            // row's first point.
                            int rowStartIndex = r * (longDetail + 1);
                            int nextRowStartIndex = (r + 1) * (longDetail + 1);

                            // Triangle 0
                            SurfaceIndex.Add(v0 + rowStartIndex);
                            SurfaceIndex.Add(v0 + nextRowStartIndex);
                            SurfaceIndex.Add(v1 + rowStartIndex);

                            // Triangle 1
                            SurfaceIndex.Add(v1 + rowStartIndex);
                            SurfaceIndex.Add(v0 + nextRowStartIndex);
                            SurfaceIndex.Add(v1 + nextRowStartIndex);
                        }
                    }
                }
            }
            #endregion
        }
    }
}

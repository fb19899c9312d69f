/*
 * Computes solid volumes: a tetrahedron from its four corners, and the volume under a planar
 * polygon down to Z = 0, taken as the polygon's XY area times the plane's height at one point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Genel
{
    public static class Funct3D
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double VolumeTetraHedron(Vec3 a, Vec3 b, Vec3 c, Vec3 d)
        {
            // Edges are taken relative to d, and Math.Abs keeps the result non-negative.
            return Math.Abs((a - d) % ((b - d) * (c - d))) / 6;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VolumePoligonExtrude(IList<Vec3> Poligon, out Double Hacim)
        {
            List<Vec2> Tt_Plan = new List<Vec2>(Poligon.Count);
            List<Vec3> UcKose = new List<Vec3>();
            foreach (var item in Poligon)
            {
                Tt_Plan.Add(new Vec2(item.X, item.Y));
                // Only the first three distinct vertices are kept; they define the plane.
                if (UcKose.Count < 3)
                    if (UcKose.Contains(item) == false)
                        UcKose.Add(item);
            }
            // With fewer than three distinct vertices, volume is 0 and false is returned.
            if (UcKose.Count < 3) { Hacim = 0; return false; }
            Double Alan;
            Vec2 Agirlik = MyM.PoliAgMer(Tt_Plan, out Alan, true);
            Plane DuzlemDenk = new Plane(UcKose[0], UcKose[1], UcKose[2]);
            Vec3 DuzlemNoktasi;
            // A vertical ray through the point from PoliAgMer gives the plane's Z there.
            DuzlemDenk.Intersection(new Ray(new Vec3(Agirlik.X,Agirlik.Y,0),new Vec3(Agirlik.X, Agirlik.Y, 1)), out DuzlemNoktasi);
            Hacim= DuzlemNoktasi.Z * Alan;
            return true;
        }
    }
}

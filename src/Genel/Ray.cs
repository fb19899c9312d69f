using System;
using System.Runtime.CompilerServices;

namespace Genel
{
    /// <summary>
    /// Represents a structure that holds a position and a direction
    /// </summary>
    public struct Ray
    {
        /// <summary>
        /// The start point of the <see cref="Ray"/>
        /// </summary>
        public Vec3 Pos;

        /// <summary>
        /// The direction of the <see cref="Ray"/> <see cref="Vec3">Vector</see>
        /// </summary>
        public Vec3 Dir;


        /// <summary>
        /// Initializes a new instance of the <see cref="Ray"/> struct from two <see cref="Vec3"/>
        /// </summary>
        /// <param name="Point1">The first <see cref="Vec3"/></param>
        /// <param name="Point2">The second <see cref="Vec3"/></param>
        /// <remarks>The second <see cref="Vec3"/> will fill <see cref="Pos"/> and the direction will be calculed from the first towards the second <see cref="Vec3"/>.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Ray(Vec3 Point1, Vec3 Point2)
        {
            // Hedef - kaynak
            this.Dir = (Point2 - Point1).NormalisedVal();
            // Pos is Point2, not Point1: the ray starts at the target and points away from Point1.
            this.Pos = Point2;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Ray"/> struct from a <see cref="Vec3"/> that represents the position of the <see cref="Ray"/> and a direction
        /// </summary>
        /// <param name="Position">A <see cref="Vec3"/> for the <see cref="Ray"/> position</param>
        /// <param name="Direction">A <see cref="Vec3"/> for the <see cref="Ray"/> direction</param>
        /// <param name="NormaliseDirection">If the <paramref name="Direction"/> <see cref="Vec3"/> should be normalized</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Ray(Vec3 Position, Vec3 Direction, bool NormaliseDirection)
        {
            this.Pos = Position;
            this.Dir = Direction;
            // Without normalising, Izdusum and the plane intersection parameter scale with the
            // length of Dir.
            if (NormaliseDirection) this.Dir.Normalise();
        }


        /// <summary>
        /// <para>Calculate the orthogonal projection from a point onto the direction</para>
        /// </summary>
        /// <param name="Point">The point to project onto the direction</param>
        /// <returns>The <see cref="Vec3">point</see> where the point projects (orthogonal) onto the direction</returns>
        /// <remarks><para>For more information see <see href="http://en.wikipedia.org/wiki/Projection_(linear_algebra)">Wikipedia</see></para></remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec3 Izdusum(Vec3 Point)
        {
            Vec3 v;
            double m;

            v = Point - this.Pos;
            // m is the signed distance along Dir only if Dir has unit length. It is not clamped,
            // so points behind Pos project onto the backward extension. Example: Pos at the
            // origin, Dir (1,0,0), Point (3,4,0) give m 3 and (3,0,0).
            m = Dir % v;

            return Pos + Dir * m;
        }


        /// <summary>
        /// Calculate the points that two rays are closest at.
        /// </summary>
        /// <param name="r1">One of the <see cref="Ray">rays</see></param>
        /// <param name="r2">The other <see cref="Ray">ray</see></param>
        /// <param name="Pr1">The point on r1</param>
        /// <param name="Pr2">The point on r2</param>
        /// <returns><see langword="false"/> if the two <see cref="Ray">rays</see> are parallel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NearestPoints(Ray r1, Ray r2, out Vec3 Pr1, out Vec3 Pr2)
        {
            // Pos + Dir supplies a second point on each line; a Dir with every component under
            // 0.000001 makes the result false.
            return NearestPoints(r1.Pos, r1.Pos + r1.Dir, r2.Pos, r2.Pos + r2.Dir, out Pr1, out Pr2);
        }


        /// <summary>
        /// Calculate the points that two rays are closest at.
        /// </summary>
        /// <param name="p1A">The position of the first <see cref="Ray"/> (r1)</param>
        /// <param name="p1B">A point somewhere on the first <see cref="Ray"/> (r1)</param>
        /// <param name="p2A">The position of the second <see cref="Ray"/> (r2)</param>
        /// <param name="p2B">A point somewhere on the second <see cref="Ray"/> (r2)</param>
        /// <param name="Pr1">The point on r1</param>
        /// <param name="Pr2">The point on r2</param>
        /// <returns><see langword="false"/> if the two <see cref="Ray">rays</see> are parallel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NearestPoints(Vec3 p1A, Vec3 p1B, Vec3 p2A, Vec3 p2B, out Vec3 Pr1, out Vec3 Pr2)
        {
            // p13 runs from the start of the second line to the start of the first; p43 and p21
            // are the directions of the second and first line.
            Vec3 p13;
            p13.X = p1A.X - p2A.X;
            p13.Y = p1A.Y - p2A.Y;
            p13.Z = p1A.Z - p2A.Z;

            Vec3 p43;
            p43.X = p2B.X - p2A.X;
            p43.Y = p2B.Y - p2A.Y;
            p43.Z = p2B.Z - p2A.Z;

            // A zero-length direction defines no line; every failure leaves both outputs as
            // default vectors.
            if (Math.Abs(p43.X) < 0.000001 && Math.Abs(p43.Y) < 0.000001 && Math.Abs(p43.Z) < 0.000001)
            {
                Pr1 = new Vec3();
                Pr2 = new Vec3();
                return false;
            }
            Vec3 p21;
            p21.X = p1B.X - p1A.X;
            p21.Y = p1B.Y - p1A.Y;
            p21.Z = p1B.Z - p1A.Z;

            if (Math.Abs(p21.X) < 0.000001 && Math.Abs(p21.Y) < 0.000001 && Math.Abs(p21.Z) < 0.000001)
            {
                Pr1 = new Vec3();
                Pr2 = new Vec3();
                return false;
            }
            double d1343 = p13.X * p43.X + p13.Y * p43.Y + p13.Z * p43.Z;
            double d4321 = p43.X * p21.X + p43.Y * p21.Y + p43.Z * p21.Z;
            double d1321 = p13.X * p21.X + p13.Y * p21.Y + p13.Z * p21.Z;
            double d4343 = p43.X * p43.X + p43.Y * p43.Y + p43.Z * p43.Z;
            double d2121 = p21.X * p21.X + p21.Y * p21.Y + p21.Z * p21.Z;

            double Tmp;
            // denom equals the squared length of the cross product of the two directions, zero for
            // parallel lines. The cutoff is absolute: with unit directions denom is sin² of the
            // angle, so lines within about 0.001 radians count as parallel.
            double denom = d2121 * d4343 - d4321 * d4321;
            if (Math.Abs(denom) < 0.000001)
            {
                Pr1 = new Vec3();
                Pr2 = new Vec3();
                return false;
            }
            Tmp = (d1343 * d4321 - d1321 * d4343);
            // mua and mub are unclamped line parameters, so the points may lie behind either
            // start. Example: r1 from (0,0,0) along (1,0,0) and r2 from (0,1,1) along (0,0,1) give
            // mua 0, mub -1, and the points (0,0,0) and (0,1,0).
            double mua = Tmp / denom;
            // d4343 is non-zero here because a near-zero second direction has already returned
            // false.
            double mub = (d1343 + d4321 * mua) / d4343;

            Pr1.X = p1A.X + mua * p21.X;
            Pr1.Y = p1A.Y + mua * p21.Y;
            Pr1.Z = p1A.Z + mua * p21.Z;

            Pr2.X = p2A.X + mub * p43.X;
            Pr2.Y = p2A.Y + mub * p43.Y;
            Pr2.Z = p2A.Z + mub * p43.Z;

            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "Pos:" + this.Pos + "  Dir:" + this.Dir;
        }
    }
}

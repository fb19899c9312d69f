namespace Genel
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Define a 3D plane
    /// </summary>
    [Serializable]
    public struct Plane
    {
        /// <summary>
        /// The normal
        /// </summary>
        public Vec3 Norm;


        /// <summary>
        /// The d-coefficient
        /// </summary>
        public double d;


        /// <summary>
        /// Initializes a new instance of the <see cref="Plane"/> struct with the given parameters
        /// </summary>
        /// <param name="Normal">The normal <see cref="Vec3"/> to the plane</param>
        /// <param name="Distance">The d-coefficient</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Plane(Vec3 Normal, double Distance)
        {
            // Stores the values as given; Normal is not normalised here, so Uzaklik and the ray
            // parameter give true distances only if the caller passes a unit normal.
            this.Norm = Normal;
            this.d = Distance;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Plane"/> struct with the given parameters
        /// </summary>
        /// <param name="Normal">The normal <see cref="Vec3"/> to the plane</param>
        /// <param name="PointInPlane">A <see cref="Vec3"/> used to calculate <see cref="d"/></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Plane(Vec3 Normal, Vec3 PointInPlane)
        {
            this.Norm = Normal;
            // d is chosen so that Norm % X + d is zero for every X on the plane, which is the form
            // Uzaklik and the intersection methods evaluate.
            this.d = -Vec3.DotPr(Norm, PointInPlane);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Plane"/> struct that passes through three given points
        /// </summary>
        /// <param name="p1">The first <see cref="Vec3"/></param>
        /// <param name="p2">The second <see cref="Vec3"/></param>
        /// <param name="p3">The third <see cref="Vec3"/></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Plane(Vec3 p1, Vec3 p2, Vec3 p3)
        {
            // Point order sets the side the normal faces: swapping p2 and p3 flips Norm and the
            // sign of d. Collinear points give a zero cross product and no usable normal.
            this.Norm = Vec3.CrsPro(p2 - p1, p3 - p1);
            this.Norm.Normalise();
            // d is taken after normalising so it matches the unit Norm; taken before, it would be
            // scaled by the old length.
            this.d = -Vec3.DotPr(this.Norm, p1);
        }


        /// <summary>
        /// Checks whether two <see cref="Plane"/> structs are equal
        /// </summary>
        /// <param name="a">One of the structs</param>
        /// <param name="b">The other struct</param>
        /// <returns>true if <paramref name="a"/> and <paramref name="b"/> are equal</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==(Plane a, Plane b)
        {
            // Components are compared exactly, so the same plane stored with a scaled or flipped
            // normal compares unequal.
            return a.Norm == b.Norm && a.d == b.d;
        }


        /// <summary>
        /// Checks whether two <see cref="Plane"/> structs are not equal
        /// </summary>
        /// <param name="a">One of the structs</param>
        /// <param name="b">The other struct</param>
        /// <returns>true if <paramref name="a"/> and <paramref name="b"/> are not equal</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=(Plane a, Plane b)
        {
            return a.Norm != b.Norm || !(a.d == b.d);
        }


        /// <summary>
        /// Find the intersection line between two planes
        /// </summary>
        /// <param name="pl">The <see cref="Plane"/> to calculate the interscetion with</param>
        /// <returns>A <see cref="Ray"/> that represents the intersection line. If the line doesn't exist, the <see cref="Ray.Pos"/> and the <see cref="Ray.Dir"/> will be filled with NaN-s. In the same way if the two planes are exactly the same the ray will have the same value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Ray Intersection(Plane pl)
        {
            double Vegasizesi;
            Vec3 vec;
            Vec3 Sonuç;

            // vec is the cross product of the two normals and so the direction of the common line;
            // its squared length is zero exactly when the normals are parallel.
            vec = this.Norm * pl.Norm;

            Vegasizesi = vec.LengthSquare;

            // Parallel and coincident planes both end here. The test is exact, so nearly parallel
            // planes pass and give a point very far away.
            if (Vegasizesi == 0) return new Ray(
            new Vec3(double.NaN, double.NaN, double.NaN),
            new Vec3(double.NaN, double.NaN, double.NaN)
            , false);

            // This is the point on the line nearest the origin. Example: z = 0 (Norm (0,0,1), d 0)
            // and x = 2 (Norm (1,0,0), d -2) give vec (0,1,0) and the point (2,0,0).
            Sonuç = (pl.d * Norm - d * pl.Norm) * vec / Vegasizesi;

            // The direction is already divided by its length, so the Ray is built without
            // normalising again.
            return new Ray(Sonuç, vec / Math.Sqrt(Vegasizesi), false);
        }


        /// <summary>
        /// Check if a <see cref="Ray"/> can intersect with the <see cref="Plane"/>. Calculed with the dotpr of the ray's direction and plane's normal.
        /// </summary>
        /// <param name="Ray">The <see cref="Ray"/> to check the intersection with</param>
        /// <returns><see langword="true"/> if the dotpr is different from 0</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanIntersect(Ray Ray)
        {
            double b;
            b = Vec3.DotPr(Ray.Dir, this.Norm);
            // double.Epsilon is the smallest positive double, so only an exactly perpendicular
            // direction is rejected; the Intersection overloads use a 0.0001 cutoff and can return
            // false where this returns true.
            if (Math.Abs(b) < double.Epsilon) return false;

            return true;

        }


        /// <summary>
        /// Find the intersection <see cref="Vec3"/> between the <see cref="Plane"/> and a <see cref="Ray"/>
        /// </summary>
        /// <param name="Ray">The <see cref="Ray"/> to calculate the intersection with</param>
        /// <returns>The intersection point</returns>
        /// <remarks>If the <see cref="Vec3"/> doesn't exist it will be filled with <see cref="double.NaN">NaN-s</see>. The <see cref="Ray"/> should be normalised, or the result will be wrong.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Vec3 Intersection(Ray Ray)
        {
            Vec3 B;

            Intersection(Ray.Pos, Ray.Dir, out B);

            return B;
        }


        /// <summary>
        /// Find the intersection <see cref="Vec3"/> between the <see cref="Plane"/> and a <see cref="Ray"/>
        /// </summary>
        /// <param name="Ray">The <see cref="Ray"/> to calculate the intersection with</param>
        /// <param name="IntPnt">The intersection <see cref="Vec3"/></param>
        /// <returns><see langword="true"/>, if there is an intersection</returns>
        /// <remarks>If the <see cref="Vec3"/> doesn't exist it will filled with <see cref="double.NaN">NaN-s</see>. The <see cref="Ray"/> should be normalised, or the result will be wrong.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Intersection(Ray Ray, out Vec3 IntPnt)
        {
            return this.Intersection(Ray.Pos, Ray.Dir, out IntPnt);
        }


        /// <summary>
        /// Find the intersection <see cref="Vec3"/> between the <see cref="Plane"/> and a ray
        /// </summary>
        /// <param name="Point">The start point of the <see cref="Ray"/></param>
        /// <param name="RayNormal">The direction of the <see cref="Ray"/></param>
        /// <param name="IntPnt">The intersection <see cref="Vec3"/></param>
        /// <returns><see langword="true"/>, if there is an intersection</returns>
        /// <remarks>If the <see cref="Vec3"/> doesn't exist it will filled with <see cref="double.NaN">NaN-s</see>. The <paramref name="RayNormal"/> should be normalised, or the result will be wrong.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Intersection(Vec3 Point, Vec3 RayNormal, out Vec3 IntPnt)
        {
            double KesimUzak;

            if (Intersection(Point, RayNormal, out KesimUzak))
            {
                IntPnt = Point + RayNormal * KesimUzak;
                return true;
            }

            IntPnt = new Vec3(double.NaN, double.NaN, double.NaN);
            return false;
        }


        /// <summary>
        /// Find the closest distance to the <see cref="Plane"/> from a ray
        /// </summary>
        /// <param name="Point">The start point of the ray</param>
        /// <param name="RayNormal">The direction of the ray</param>
        /// <param name="KesimUzak">The closest distance from <paramref name="Point"/> to <see cref="Plane"/> in the direction of <paramref name="RayNormal"/></param>
        /// <returns><see langword="true"/>, if there is an intersecton</returns>
        /// <remarks>If the <see langword="double"/> doesn't exist it will be filled with <see cref="double.NaN">NaN</see>. The <paramref name="RayNormal"/> should be normalised, or the result will be wrong.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Intersection(Vec3 Point, Vec3 RayNormal, out double KesimUzak)
        {
            double Pay, Payda;

            // Payda is the dot product of ray direction and normal; near zero means the ray runs
            // parallel to the plane.
            Payda = RayNormal % Norm;

            if (Math.Abs(Payda) < 0.0001)
            {
                KesimUzak = double.NaN;
                return false;
            }

            // Pay is the signed distance of Point from the plane when Norm has unit length.
            Pay = Norm % Point + d;

            // KesimUzak is the ray parameter in units of RayNormal's length and is negative when
            // the plane lies behind Point; true is still returned. Example: plane z = 0, Point
            // (0,0,5), RayNormal (0,0,-1) gives 5; RayNormal (0,0,-2) gives 2.5 and the same
            // point.
            KesimUzak = -(Pay / Payda);

            return true;
        }
        

        /// <summary>
        /// Convert a <see cref="Vec3"/> in the <see cref="Plane"/> to its 2D representation
        /// </summary>
        /// <param name="BasePntInPlane">A <see cref="Vec3"/> in the <see cref="Plane"/> that will represent the origin in the 2D space</param>
        /// <param name="UpVecNormalized">The normalized up vector. (This should be perpendicular to the normal  (DotPr = 0))</param>
        /// <param name="Point">A point in the plane</param>
        /// <returns>The <see cref="Vec2"/> representation of <paramref name="Point"/> in the 2D space</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 Conv2Vec2Coord(Vec3 BasePntInPlane, Vec3 UpVecNormalized, Vec3 Point)
        {
            Vec3 TemelTarafýna = Point - BasePntInPlane;
            // The right axis is Up crossed with the normal; with both of unit length and
            // perpendicular it is unit length too, so x and y are in-plane distances.
            Vec3 SaðaVec = UpVecNormalized * Norm;
            double x, y;
            // For a Point off the plane, the component along Norm is dropped.
            x = TemelTarafýna % SaðaVec;
            y = TemelTarafýna % UpVecNormalized;
            return new Vec2(x, y);
        }


        /// <summary>
        /// Convert a <see cref="Vec3"/> in the <see cref="Plane"/> to its 2D representation
        /// </summary>
        /// <param name="UpVecNormalized">The normalized up vector. (This should be perpendicular to the normal  (DotPr = 0))</param>
        /// <param name="Vector">A vector in the plane</param>
        /// <returns>The <see cref="Vec2"/> representation of <paramref name="Vector"/> in the 2D space</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 Conv2Vec2Vector(Vec3 UpVecNormalized, Vec3 Vector)
        {
            // bkz yukarýdaki metot
            Vec3 SaðaVec = UpVecNormalized * Norm;
            // These are the same axes as Conv2Vec2Coord without the base offset, so a direction
            // converts the same wherever it sits.
            double x, y;
            x = Vector % SaðaVec;
            y = Vector % UpVecNormalized;
            return new Vec2(x, y);
        }


        /// <summary>
        /// Calculate the orthogonal projection from a point onto the <see cref="Plane"/>
        /// </summary>
        /// <param name="Point">The point to project</param>
        /// <returns>A <see cref="Vec3"/> which represents the projection</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Vec3 Izdusum(Vec3 Point)
        {
            return Vec3.Izdusum(Point, this);
        }


        /// <summary>
        /// Find the shortest distance between the <see cref="Plane"/> and a <see cref="Vec3"/> 
        /// </summary>
        /// <param name="Point">The <see cref="Vec3"/> to calculate </param>
        /// <returns>The shortest distance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public double Uzaklik(Vec3 Point)
        {
            double i, d;
            i = (Norm % Point);
            // The local d hides the field, so the plane coefficient has to be read as this.d.
            d = (i + this.d);

            if (d < 0) return -d;
            return d;
        }


        /// <summary>
        /// Find the shortest distance between the <see cref="Plane"/> and a <see cref="Vec3"/> 
        /// </summary>
        /// <param name="Point">The <see cref="Vec3"/> to calculate the distance for</param>
        /// <param name="Signed">Return a negative value if the <see cref="Norm">normal</see> doesn't point at <paramref name="Point"/></param>
        /// <returns>The shortest distance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public double Uzaklik(Vec3 Point, bool Signed)
        {
            double i, d;
            i = (Norm % Point);
            // The value is positive on the side the normal points to, negative on the other, and
            // zero on the plane.
            d = (i + this.d);

            if (!Signed) return d < 0 ? -d : d;
            return d;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
        {
            // d is cast to float only to shorten the text.
            return Norm + " # " + (float)d;
        }
    }
}

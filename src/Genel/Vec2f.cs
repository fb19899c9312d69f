/*
 * Represents a 2D vector as two single-precision floats and provides arithmetic, a dot product
 * through %, normalisation, rotation and an angle query. Double inputs and double scalars are
 * computed in double and narrowed to float when stored, so every result keeps float precision.
 * Rotation builds a unit direction from an angle, then re-expresses the vector in the frame that
 * direction defines. The static Vec0, VecX and VecY values are filled by the static constructor
 * before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
namespace Genel
{
    [Serializable]
    public struct Vec2f
    {
        public static Vec2f Vec0;
        public static Vec2f VecX;
        public static Vec2f VecY;
        public float X;
        public float Y;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f(double x, double y)
        {
            this.X = (float)x;
            this.Y = (float)y;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f(float x, float y)
        {
            this.X = x;
            this.Y = y;
        }
        /// <summary>
        /// Reads only the first two elements, so extra elements are ignored and an array shorter
        /// than two throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f(float[] xy)
        {
            this.X = xy[0];
            this.Y = xy[1];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f(double[] xy)
        {
            this.X = (float)xy[0];
            this.Y = (float)xy[1];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f(Vec2 v)
        {
            this.X = (float)v.X;
            this.Y = (float)v.Y;
        }
        /// <summary>
        /// Builds the unit vector pointing at the given angle; for example π/2 gives roughly (0,
        /// 1). The angle-based Rotate overloads use it to turn an angle into a frame axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f(double RotInRad)
        {
            this.X = (float)Math.Cos(RotInRad);
            this.Y = (float)Math.Sin(RotInRad);
        }
        /// <summary>
        /// Index 0 returns X and 1 returns Y; any other value throws ArgumentException.
        /// </summary>
        public float this[int x0_y1]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int i = x0_y1;
                switch (i)
                {
                    case 0:
                        return this.X;
                    case 1:
                        return this.Y;
                    default:
                        throw (new System.ArgumentException());
                }
            }
        }
        public double Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The sum of squares is formed in float before widening, so a component above
                // about 1.8e19 overflows to infinity before the square root.
                return (Math.Sqrt((double)(X * X + Y * Y)));
            }
        }
        public double LengthSquare
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (X * X + Y * Y);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Normalise()
        {
            // A zero vector gives L = 0, and both components become NaN because 0/0 is NaN in
            // floating point.
            float L = (float)Math.Sqrt((double)(X * X + Y * Y));
            X /= L;
            Y /= L;
        }
        /// <summary>
        /// Returns a unit copy and leaves this vector unchanged; L receives the original length so
        /// the caller need not compute it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f NormalisedVal(out float L)
        {
            L = (float)Math.Sqrt((double)(X * X + Y * Y));
            return (new Vec2f(X / L, Y / L));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f NormalisedVal()
        {
            float L = (float)Math.Sqrt((double)(X * X + Y * Y));
            return (new Vec2f(X / L, Y / L));
        }
        /// <summary>
        /// Converts the angle to a unit direction and delegates to Rotate(Vec2f), which turns the
        /// vector from +X toward +Y by that angle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rotate(float AngleInRadian)
        {
            Rotate(new Vec2f((double)AngleInRadian));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rotate(double AngleInRadian)
        {
            Rotate(new Vec2f((double)AngleInRadian));
        }
        /// <summary>
        /// Quarter turn from +X toward +Y, so (x, y) becomes (-y, x) and (1, 0) becomes (0, 1). The
        /// temp keeps the old X because X is overwritten first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotatePIb2()
        {
            float temp = X;
            X = -Y;
            Y = temp;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2f RotatedPIb2Val()
        {
            return new Vec2f(-Y, X);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotatePI()
        {
            X = -X;
            Y = -Y;
        }
        /// <summary>
        /// Treats NewX_NORMAL as the new X axis and its quarter-turned copy as the new Y axis, then
        /// rebuilds the vector from its old components in that frame. With a unit axis this is a
        /// rotation: axis (0, 1) maps (1, 0) to (0, 1). A non-unit axis also scales the result by
        /// the axis length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rotate(Vec2f NewX_NORMAL)
        {
            var RotatedNewY_NORMAL = new Vec2f(-NewX_NORMAL.Y, NewX_NORMAL.X);
            this = NewX_NORMAL * X + RotatedNewY_NORMAL * Y;
        }
        /// <summary>
        /// Compares components exactly with no tolerance, so a NaN component makes a vector unequal
        /// even to itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(Vec2f a, Vec2f b)
        {
            if (a.X != b.X) return false;
            if (a.Y != b.Y) return false;
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(Vec2f a, Vec2f b)
        {
            if (a.X != b.X) return true;
            if (a.Y != b.Y) return true;
            return false;
        }
        /// <summary>
        /// Dot product: (1, 2) % (3, 4) = 3 + 8 = 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float operator %(Vec2f Vec1, Vec2f Vec2)
        {
            return Vec1.X * Vec2.X + Vec1.Y * Vec2.Y;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator +(Vec2f a, Vec2f b)
        {
            return (new Vec2f(a.X + b.X, a.Y + b.Y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator -(Vec2f a)
        {
            return (new Vec2f(-a.X, -a.Y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator -(Vec2f a, Vec2f b)
        {
            return (new Vec2f(a.X - b.X, a.Y - b.Y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator *(Vec2f vector, float scalar)
        {
            return (new Vec2f(vector.X * scalar, vector.Y * scalar));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator *(float scalar, Vec2f vector)
        {
            return (new Vec2f(vector.X * scalar, vector.Y * scalar));
        }
        /// <summary>
        /// The products are doubles, so the double constructor narrows them back to float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator *(Vec2f vector, double scalar)
        {
            return (new Vec2f(vector.X * scalar, vector.Y * scalar));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator *(double scalar, Vec2f vector)
        {
            return (new Vec2f(vector.X * scalar, vector.Y * scalar));
        }
        /// <summary>
        /// A zero scalar gives infinite components, or NaN for any component that is itself zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator /(Vec2f vector, float scalar)
        {
            return (new Vec2f(vector.X / scalar, vector.Y / scalar));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f operator /(Vec2f vector, double scalar)
        {
            return (new Vec2f(vector.X / scalar, vector.Y / scalar));
        }
        /// <summary>
        /// Atan2 returns an angle in (-π, π], and negative values are shifted up by 2π so the
        /// result lies in [0, 2π). For (0, -1), Atan2 gives -π/2, which is returned as 3π/2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AciBul()
        {
            double aci = Math.Atan2(Y, X);
            if (aci < 0) aci += 2 * Math.PI;
            return aci;
        }
        /// <summary>
        /// Pairs consecutive values into vectors, filling from the last pair down to the first.
        /// Integer division drops an odd trailing value, so Arr(1, 2, 3, 4, 5) yields (1, 2) and
        /// (3, 4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f[] Arr(params float[] coords)
        {
            int n = coords.Length / 2;
            var vecs = new Genel.Vec2f[n];
            int i;
            --n;
            for (; n >= 0; --n)
            {
                i = 2 * n;
                vecs[n].X = coords[i];
                vecs[n].Y = coords[i + 1];
            }
            return vecs;
        }
        /// <summary>
        /// Pairs values the same way as the float overload and narrows each value to float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2f[] Arr(params double[] coords)
        {
            int n = coords.Length / 2;
            var vecs = new Genel.Vec2f[n];
            int i;
            --n;
            for (; n >= 0; --n)
            {
                i = 2 * n;
                vecs[n].X = (float)coords[i];
                vecs[n].Y = (float)coords[i + 1];
            }
            return vecs;
        }
        /// <summary>
        /// float.ToString uses the current culture, so the decimal separator depends on the locale.
        /// </summary>
        public string Xs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.X.ToString();
            }
        }
        public string Ys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Y.ToString();
            }
        }
        /// <summary>
        /// Formats as "X / Y", for example "1 / 2", with culture-dependent number formatting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return (this.X + " / " + this.Y);
        }
        /// <summary>
        /// Runs once before the type is first used and sets the zero vector and the two unit-axis
        /// vectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec2f()
        {
            Vec0 = new Vec2f(0f, 0f);
            VecX = new Vec2f(1f, 0f);
            VecY = new Vec2f(0f, 1f);
        }
    }
}

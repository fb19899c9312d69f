/*
 * Represents a 3D vector as three single-precision floats and provides arithmetic, a dot product
 * through %, a cross product through * between two vectors, normalisation and array builders.
 * Double inputs, including Vec3 values and double scalars, are narrowed to float when stored. The
 * static Vec0, VecX, VecY and VecZ values are set by the static constructor before the type is
 * first used.
 */
using System;
using System.Runtime.CompilerServices;
namespace Genel
{
    [Serializable]
    public struct Vec3f
    {
        public static Vec3f Vec0;
        public static Vec3f VecX;
        public static Vec3f VecY;
        public static Vec3f VecZ;
        public float X;
        public float Y;
        public float Z;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec3f(double x, double y, double z)
        {
            this.X = (float)x;
            this.Y = (float)y;
            this.Z = (float)z;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec3f(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec3f(Vec3 v)
        {
            this.X = (float)v.X;
            this.Y = (float)v.Y;
            this.Z = (float)v.Z;
        }
        /// <summary>
        /// Indices 0, 1 and 2 return X, Y and Z; any other index throws ArgumentException.
        /// </summary>
        public float this[int x0_y1_x2]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int i = x0_y1_x2;
                switch (i)
                {
                    case 0:
                        return this.X;
                    case 1:
                        return this.Y;
                    case 2:
                        return this.Z;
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
                // The squares are summed in float before widening, so a component above about
                // 1.8e19 overflows to infinity.
                return (Math.Sqrt((double)(X * X + Y * Y + Z * Z)));
            }
        }
        public double LengthSquare
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (X * X + Y * Y + Z * Z);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Normalise()
        {
            // A zero vector gives L = 0, and every component becomes NaN because 0/0 is NaN.
            float L = (float)Math.Sqrt((double)(X * X + Y * Y + Z * Z));
            X /= L;
            Y /= L;
            Z /= L;
        }
        /// <summary>
        /// Returns a unit copy and leaves this vector unchanged, with the same NaN result for a
        /// zero vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec3f NormalisedVal()
        {
            float L = (float)Math.Sqrt((double)(X * X + Y * Y + Z * Z));
            return (new Vec3f(X / L, Y / L, Z / L));
        }
        /// <summary>
        /// Converts each Vec3 through the narrowing constructor and keeps every element at its
        /// original index; an empty input gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f[] Arr(Vec3[] vecs)
        {
            var vecsF = new Vec3f[vecs.Length];
            for (int i = (vecs.Length - 1); i >= 0; --i) { vecsF[i] = new Vec3f(vecs[i]); }
            return vecsF;
        }
        /// <summary>
        /// Compares components exactly with no tolerance, so a NaN component makes a vector unequal
        /// even to itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(Vec3f a, Vec3f b)
        {
            if (a.X != b.X) return false;
            if (a.Y != b.Y) return false;
            if (a.Z != b.Z) return false;
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(Vec3f a, Vec3f b)
        {
            if (a.X != b.X) return true;
            if (a.Y != b.Y) return true;
            if (a.Z != b.Z) return true;
            return false;
        }
        /// <summary>
        /// Dot product: (1, 2, 3) % (4, 5, 6) = 4 + 10 + 18 = 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float operator %(Vec3f Vec1, Vec3f Vec2)
        {
            return Vec1.X * Vec2.X + Vec1.Y * Vec2.Y + Vec1.Z * Vec2.Z;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator +(Vec3f v1, Vec3f v2)
        {
            return new Vec3f(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator -(Vec3f v1, Vec3f v2)
        {
            return new Vec3f(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator -(Vec3f a)
        {
            return (new Vec3f(-a.X, -a.Y, -a.Z));
        }
        /// <summary>
        /// Cross product rather than a scaling: VecX * VecY gives (0, 0, 1), swapping the operands
        /// negates the result, and parallel inputs give the zero vector. The result is
        /// perpendicular to both inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator *(Vec3f Vec1, Vec3f Vec2)
        {
            return new Vec3f(Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y, Vec1.Z * Vec2.X - Vec1.X * Vec2.Z, Vec1.X * Vec2.Y - Vec1.Y * Vec2.X);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator *(Vec3f vector, float scalar)
        {
            return (new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator *(float scalar, Vec3f vector)
        {
            return (new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar));
        }
        /// <summary>
        /// The products are doubles and are narrowed back to float by the double constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator *(Vec3f vector, double scalar)
        {
            return (new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f operator *(double scalar, Vec3f vector)
        {
            return (new Vec3f(vector.X * scalar, vector.Y * scalar, vector.Z * scalar));
        }
        /// <summary>
        /// Groups consecutive triples into vectors in order, and Length / 3 drops one or two
        /// trailing values, so seven values give two vectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec3f[] NewArray(params float[] Degerler)
        {
            int DizBoyut = Degerler.Length / 3;
            var Faces = new Vec3f[DizBoyut];

            for (int i = 0; i < DizBoyut; ++i)
            {
                int ibuyuk = i * 3;
                int I2buyuk = ibuyuk + 1;
                int I3buyuk = I2buyuk + 1;

                Faces[i].X = Degerler[ibuyuk];
                Faces[i].Y = Degerler[I2buyuk];
                Faces[i].Z = Degerler[I3buyuk];
            }
            return Faces;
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
        public string Zs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Z.ToString();
            }
        }
        /// <summary>
        /// Formats as "X / Y / Z", for example "1 / 2 / 3", with culture-dependent number
        /// formatting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return (this.X + " / " + this.Y + " / " + this.Z);
        }
        /// <summary>
        /// Runs once before the type is first used and sets the zero vector and the three unit-axis
        /// vectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec3f()
        {
            Vec0 = new Vec3f(0f, 0f, 0f);
            VecX = new Vec3f(1f, 0f, 0f);
            VecY = new Vec3f(0f, 1f, 0f);
            VecZ = new Vec3f(0f, 0f, 1f);
        }
    }
}

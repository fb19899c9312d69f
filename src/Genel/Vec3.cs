/*
 * Holds a double-precision 3D vector used both as a point and as a direction. In its arithmetic, *
 * between two vectors is the cross product and % is the dot product. Rotate splits a vector into
 * the part along an axis and the part across it. AraVecBul rotates one vector toward another by a
 * fraction of the angle between them, and Izdusum projects onto a direction or a plane. Vectors
 * can also be built from text, with the shared LastError flag reporting whether the last parse
 * failed, and can be emitted as OpenGL vertices.
 */
using System;
using System.Windows.Forms;
using OpenTK;

namespace Genel
{
    [Serializable]
    public struct Vec3
    {
        /// <summary>
        /// Unit axes, the zero vector, and a marker with every component at double.MaxValue.
        /// </summary>
        public static Vec3 VecX = new Vec3(1, 0, 0),
            VecY = new Vec3(0, 1, 0),
            VecZ = new Vec3(0, 0, 1),
            Vec0 = new Vec3(0, 0, 0),
            VecNone= new Vec3(double.MaxValue, double.MaxValue, double.MaxValue);
        public double X, Y, Z;
        /// <summary>
        /// Float views lose precision beyond about seven significant digits; the ...fs strings
        /// format those float values rather than the doubles.
        /// </summary>
        public float Xf { get { return (float)X; } }
        public float Yf { get { return (float)Y; } }
        public float Zf { get { return (float)Z; } }
        public string Xs { get { return X.ToString(); } }
        public string Ys { get { return Y.ToString(); } }
        public string Zs { get { return Z.ToString(); } }
        public string Xfs { get { return Xf.ToString(); } }
        public string Yfs { get { return Yf.ToString(); } }
        public string Zfs { get { return Zf.ToString(); } }
        /// <summary>
        /// Shared by all instances: set to 0 after a successful string parse and to 1 after a
        /// failed one, so read it right after constructing.
        /// </summary>
        public static int LastError = 0;
        public Vec3(Double[] Arr)
        {
            X = Arr[0];
            Y = Arr[1];
            Z = Arr[2];
        }
        public Vec3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        /// <summary>
        /// Builds the vector from point (x1,y1,z1) to (x2,y2,z2); (1,1,1) to (4,5,1) gives (3,4,0).
        /// </summary>
        public Vec3(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            X = x2 - x1;
            Y = y2 - y1;
            Z = z2 - z1;
        }
        public Vec3(Vec3 v1, Vec3 v2)
        {
            this = v2 - v1;
        }
        public Vec3(System.Windows.Forms.TextBox tbx) : this(tbx.Text) { ;}
        /// <summary>
        /// Uses "/" and "\" as separators when either appears, otherwise spaces. The first three
        /// values from Arayuz.YaziBold become X, Y and Z. Any exception, including a null string or
        /// fewer than three values, leaves the zero vector with LastError 1.
        /// </summary>
        public Vec3(String Tanim)
        {
            try
            {
                double[] D;
                if (Tanim.Contains("/") || Tanim.Contains("\\"))
                {
                    D = Arayuz.YaziBold(Tanim, new string[2] {"/","\\" });

                    X = D[0];
                    Y = D[1];
                    Z = D[2];
                }
                else
                {
                    D = Arayuz.YaziBold(Tanim, new string[1] { " " });

                    X = D[0];
                    Y = D[1];
                    Z = D[2];
                }

                LastError = 0;
            }
            catch { LastError = 1; X = 0; Y = 0; Z = 0; }
        }
        /// <summary>
        /// 0, 1 and 2 select X, Y and Z; any other index throws ArgumentException.
        /// </summary>
        public double this[int x0_y1_z2]
        {
            get
            {
                switch (x0_y1_z2)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new ArgumentException();
                }
            }
            set
            {
                switch (x0_y1_z2)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    case 2: Z = value; break;
                    default: throw new ArgumentException();
                }
            }
        }
        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }
        public double LengthSquare { get { return X * X + Y * Y + Z * Z; } }
        /// <summary>
        /// Divides each component by the length, which is also passed out as L; a zero vector gives
        /// NaN components, since 0/0 is NaN.
        /// </summary>
        public void Normalise(out double L)
        {
            L = Math.Sqrt(X * X + Y * Y + Z * Z);
            X /= L;
            Y /= L;
            Z /= L;
        }
        public void Normalise()
        {
            double L = Math.Sqrt(X * X + Y * Y + Z * Z);
            X /= L;
            Y /= L;
            Z /= L;
        }
        public Vec3 NormalisedVal()
        {
            double L = Math.Sqrt(X * X + Y * Y + Z * Z);
            return new Vec3(X / L, Y / L, Z / L);
        }
        public Vec3 NormalisedVal(out double L)
        {
            L = Math.Sqrt(X * X + Y * Y + Z * Z);
            return new Vec3(X / L, Y / L, Z / L);
        }
        public Vec3 Rotate(double AngleInRadians, double AxisX, double AxisY, double AxisZ)
        {
            return Rotate(AngleInRadians, new Vec3(AxisX, AxisY, AxisZ));
        }
        /// <summary>
        /// Axis arrives as a copy, so normalising it leaves the caller's vector unchanged. v is the
        /// unit direction of Axis × this. w = v × Axis is the unit direction of this vector's part
        /// perpendicular to the axis. The part along the axis is added back unchanged, while nl,
        /// built from the angle and scaled by the perpendicular length, supplies the weights on w
        /// and v. A vector parallel to the axis makes Axis × this zero, and normalising it gives
        /// NaN.
        /// </summary>
        public Vec3 Rotate(double AngleInRadians, Vec3 Axis)
        {
            Axis.Normalise();
            Vec3 v = (Axis * this).NormalisedVal();
            Vec3 w = v * Axis;

            double BeltiLerYonu = Axis % this;
            double BeltiLerigiOrijinalVece = this % w;

            Vec2 nl = new Vec2(AngleInRadians) * BeltiLerigiOrijinalVece;

            return nl.X * w + nl.Y * v + Axis * BeltiLerYonu;
        }
        internal Vec4 ToDirectionVec4()
        {
            return new Vec4(this, 0);
        }
        public void CallGLVert()
        {
            GLMatrCont.GL.glVertex3d(X, Y, Z);
        }
        public void CallGLVertF()
        {
            GLMatrCont.GL.glVertex3f((float)X, (float)Y, (float)Z);
        }
	/// <summary>
	/// Places a 2D point in the XZ plane at the given Y: (2,5) with Y 7 gives (2,7,5).
	/// </summary>
	public static Vec3 FromPointF_Y(System.Drawing.PointF pf, double Y)
        {
            return new Vec3(pf.X, Y, pf.Y);
        }
        /// <summary>
        /// Error2 is compared with squared distances, so a tolerance of 0.01 is passed as 0.0001. A
        /// vector also counts as nearly equal to the negation of Compare.
        /// </summary>
        public bool NearlyEq(Vec3 Compare, double Error2)
        {
            if ((Compare - this).LengthSquare < Error2) { return true; }
            if ((Compare + this).LengthSquare < Error2) { return true; }
            return false;
        }
        /// <summary>
        /// Exact component comparison with no tolerance; a vector with a NaN component is never
        /// equal to itself.
        /// </summary>
        public static bool operator ==(Vec3 a, Vec3 b)
        {
            if (a.X != b.X) { return false; }
            if (a.Y != b.Y) { return false; }
            if (a.Z != b.Z) { return false; }
            return true;
        }
        public static bool operator !=(Vec3 a, Vec3 b)
        {
            if (a.X != b.X) { return true; }
            if (a.Y != b.Y) { return true; }
            if (a.Z != b.Z) { return true; }
            return false;
        }
        public static Vec3 operator +(Vec3 a, Vec3 b)
        {
            return new Vec3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }
        public static Vec3 operator -(Vec3 a, Vec3 b)
        {
            return new Vec3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
        public static Vec3 operator -(Vec3 a)
        {
            return new Vec3(-a.X, -a.Y, -a.Z);
        }
        /// <summary>
        /// Cross product: VecX * VecY gives (0,0,1), which is VecZ, and swapping the operands
        /// negates the result.
        /// </summary>
        public static Vec3 operator *(Vec3 Vec1, Vec3 Vec2)
        {
            return new Vec3(
             Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y,//X
             Vec1.Z * Vec2.X - Vec1.X * Vec2.Z,//Y
             Vec1.X * Vec2.Y - Vec1.Y * Vec2.X//Z
             );
        }
        public static Vec3 operator *(Vec3 vector, double scalar)
        {
            return new Vec3(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
        }
        public static Vec3 operator *(double scalar, Vec3 vector)
        {
            return new Vec3(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
        }
        public static Vec3 operator /(Vec3 vector, double scalar)
        {
            return new Vec3(vector.X / scalar, vector.Y / scalar, vector.Z / scalar);
        }
        /// <summary>
        /// Dot product, the same as DotPr.
        /// </summary>
        public static double operator %(Vec3 Vec1, Vec3 Vec2)
        {
            return
               Vec1.X * Vec2.X
            + Vec1.Y * Vec2.Y
            + Vec1.Z * Vec2.Z;
        }
        public static double DotPr(Vec3 Vec1, Vec3 Vec2)
        {
            return
               Vec1.X * Vec2.X
            + Vec1.Y * Vec2.Y
            + Vec1.Z * Vec2.Z;
        }
        public static Vec3 CrsPro(Vec3 Vec1, Vec3 Vec2)
        {
            return new Vec3(
                 Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y,//X
                 Vec1.Z * Vec2.X - Vec1.X * Vec2.Z,//Y
                 Vec1.X * Vec2.Y - Vec1.Y * Vec2.X//Z
                 );
        }
        /// <summary>
        /// Reads the values in triples and drops any leftover, so seven values yield two vectors.
        /// </summary>
        public static Vec3[] Arr(params double[] Degerler)
        {
            int N = Degerler.Length / 3;
            Vec3[] Res = new Vec3[N];
            int ai, bi, ci;
            for (int i = 0; i < N; i++)
            {
                ai = i * 3; bi = ai + 1; ci = bi + 1;
                Res[i].X = Degerler[ai];
                Res[i].Y = Degerler[bi];
                Res[i].Z = Degerler[ci];
            }
            return Res;
        }
        /// <summary>
        /// Rotates v1 about the axis v1 × v2 by v1Orani times the angle between them. For VecX,
        /// VecY and 0.5, the angle is π/2 and the rotation is π/4 about VecZ. Parallel or zero
        /// inputs make the cross product zero, and v1 is then returned as is.
        /// </summary>
        public static Vec3 AraVecBul(Vec3 v1, Vec3 v2, double v1Orani, bool ShortPath)
        {
            Vec3 KR2 = v1 * v2;
            if (KR2 == Vec0) { return v1; }
            double XYC = AngleInRad(v1, v2);

            if (ShortPath)
                if (XYC > Math.PI)
                {
                    XYC -= 2 * Math.PI;
                }

            XYC *= v1Orani;

            Vec3 L1 = v1.Rotate(XYC, KR2);

            return L1;
        }
        /// <summary>
        /// The cosine is clamped to [-1, 1] because rounding can push it slightly outside that
        /// range, where Math.Acos returns NaN; the result lies in [0, π]. A zero-length input still
        /// yields NaN.
        /// </summary>
        public static double AngleInRad(Vec3 Vec1, Vec3 Vec2)
        {
            double V = Vec3.DotPr(Vec1, Vec2);
            V /= Vec1.Length * Vec2.Length;
            if (V > 1) { V = 1; }
            if (V < -1) { V = -1; }
            return Math.Acos(V);
        }
        /// <summary>
        /// Returns VecZ when X or Y is nonzero and VecX otherwise, so for any nonzero Vec the
        /// result is not parallel to it and their cross product is nonzero.
        /// </summary>
        public static Vec3 BaskaVectorNorm(Vec3 Vec)
        {
            if (Vec.X != 0) { return Vec3.VecZ; }
            if (Vec.Y != 0) { return Vec3.VecZ; }
            return Vec3.VecX;
        }
        /// <summary>
        /// Gives the component of VecA along VecU, whatever VecU's length: (3,4,0) onto (2,0,0)
        /// gives (3,0,0). A zero VecU gives NaN.
        /// </summary>
        public static Vec3 Izdusum(Vec3 VecA, Vec3 VecU)
        {
            VecU.Normalise();
            double St = Vec3.DotPr(VecA, VecU);
            return St * VecU;
        }

        /// <summary>
        /// Casts a ray from Point along the plane normal and returns the point that
        /// Plane.Intersection writes out.
        /// </summary>
        public static Vec3 Izdusum(Vec3 Point, Plane Plane)
        {
            Ray ray = new Ray(Point, Plane.Norm, false);
            Vec3 Icerde;
            Plane.Intersection(ray, out Icerde);
            return Icerde;
        }
        /// <summary>
        /// Drops Z.
        /// </summary>
        public System.Drawing.PointF ToPointF { get { return new System.Drawing.PointF((float)X, (float)Y); } }
        /// <summary>
        /// Joins the components with " / ", and "/" is one of the separators the string constructor
        /// recognises.
        /// </summary>
        public override string ToString()
        {
            return X.ToString() + " / " + Y.ToString() + " / " + Z.ToString();
        }

    }
}

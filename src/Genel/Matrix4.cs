/*
 * Holds a 4x4 matrix of doubles for transforms that act on row vectors: operator *(Matrix4, Vec4)
 * puts the vector on the left, so translation sits in M41..M43, and in a product A * B the
 * transform A is applied first. The static builders (translation, scale, axis-angle rotation,
 * frustum, ortho, look-at) each start from Identity or a fresh value and are meant to be chained
 * with operator *. Inverse and Transpose return new values and never change their argument.
 * ToArray and the array constructor both use row-major order and round-trip, while the 16-argument
 * constructor takes its values column by column.
 */
using System;

namespace Genel
{
	/// <summary>
	/// Represents a 4x4 mathematical matrix.
	/// </summary>
	public struct Matrix4
	{
        /// <summary>
        /// Mij is row i, column j, as the product and vector operators show. The fields are
        /// declared column by column, so in a struct's default sequential layout the four entries
        /// of each column are next to each other.
        /// </summary>
        internal double M11, M21, M31, M41;
        internal double M12, M22, M32, M42;
        internal double M13, M23, M33, M43;
        internal double M14, M24, M34, M44;

		/// <summary>
		/// Arguments come column by column, in field declaration order: the second argument lands
		/// in M21 and the fifth in M12. Callers that write a matrix row by row here get its
		/// transpose.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Matrix4(
			double M11, double M21, double M31, double M41,
			double M12, double M22, double M32, double M42,
			double M13, double M23, double M33, double M43,
			double M14, double M24, double M34, double M44
		)
		{
            this.M11 = M11;
            this.M21 = M21;
            this.M31 = M31;
            this.M41 = M41;
            this.M12 = M12;
            this.M22 = M22;
            this.M32 = M32;
            this.M42 = M42;
            this.M13 = M13;
            this.M23 = M23;
            this.M33 = M33;
            this.M43 = M43;
            this.M14 = M14;
            this.M24 = M24;
            this.M34 = M34;
            this.M44 = M44;
		}

		/// <summary>
		/// arr16 is read row-major, arr16[4*(i-1)+(j-1)] becoming Mij; for example arr16[13]
		/// becomes M42. This matches ToArray, so new Matrix4(m.ToArray()) equals m. A null array
		/// throws NullReferenceException, fewer than 16 elements throws IndexOutOfRangeException,
		/// and any elements past index 15 are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Matrix4(double[] arr16)
		{
            this.M11 = arr16[0];
            this.M21 = arr16[4];
            this.M31 = arr16[8];
            this.M41 = arr16[12];
            this.M12 = arr16[1];
            this.M22 = arr16[5];
            this.M32 = arr16[9];
            this.M42 = arr16[13];
            this.M13 = arr16[2];
            this.M23 = arr16[6];
            this.M33 = arr16[10];
            this.M43 = arr16[14];
            this.M14 = arr16[3];
            this.M24 = arr16[7];
            this.M34 = arr16[11];
            this.M44 = arr16[15];
		}

		/// <summary>
		/// Each get builds a new struct value, so callers such as CreateTranslation can change
		/// their copy freely. The float literals 0 and 1 convert to double exactly.
		/// </summary>
		public static Matrix4 Identity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new Matrix4(
			1.0f, 0.0f, 0.0f, 0.0f,
			0.0f, 1.0f, 0.0f, 0.0f,
			0.0f, 0.0f, 1.0f, 0.0f,
			0.0f, 0.0f, 0.0f, 1.0f); } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 CreateTranslation(Vec3 m)
		{
			return CreateTranslation(m.X, m.Y, m.Z);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 CreateTranslation(double x, double y, double z)
		{
			// Translation goes in row 4 because vectors are multiplied on the left.
			// CreateTranslation(5,0,0) applied to (1,2,3,1) gives X = 1 + 1*5 = 6, while a
			// direction with W = 0 stays unmoved.
			Matrix4 m = Identity;
			m.M41 = x;
			m.M42 = y;
			m.M43 = z;
			return m;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 CreateScale(double x, double y, double z)
		{
			// The factors go on the diagonal. A zero factor makes the matrix singular, and Inverse
			// then yields infinities or NaN.
			Matrix4 m = Identity;
			m.M11 = x;
			m.M22 = y;
			m.M33 = z;
			return m;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 CreateRotation(double angle, double x, double y, double z)
		{
			// The angle is scaled by Vec2.Dgr2Rad before the call, because Math.Cos and Math.Sin
			// take radians.
			double cos = Math.Cos(angle * Vec2.Dgr2Rad);
			double sin = Math.Sin(angle * Vec2.Dgr2Rad);

			// The axis is normalised, so its length doesn't change the result; only its direction
			// matters.
			Vec3 V = new Vec3(x, y, z);
			V.Normalise();

			// A is a skew-symmetric matrix built from the axis. Its diagonal stays zero, so
			// scaling it by sin below leaves those entries at zero.
			double[,] A = new double[3, 3];
			A[0, 1] = V.Z; A[0, 2] = -V.Y;
			A[1, 0] = -V.Z; A[1, 2] = V.X;
			A[2, 0] = V.Y; A[2, 1] = -V.X;

			// a is the outer product v·vᵀ. It is symmetric, which is why a01, a02 and a12 fill
			// both of their mirrored slots.
			double a00 = V.X * V.X; double a01 = V.X * V.Y; double a02 = V.X * V.Z;
			double a11 = V.Y * V.Y; double a12 = V.Y * V.Z;
			double a22 = V.Z * V.Z;

			double[,] a = new double[3, 3] {
				{a00, a01, a02},
				{a01, a11, a12},
				{a02, a12, a22}
			};

			double[,] I = new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };//identity
			I[0, 0] -= a[0, 0]; I[1, 0] -= a[1, 0]; I[2, 0] -= a[2, 0];
			I[0, 1] -= a[0, 1]; I[1, 1] -= a[1, 1]; I[2, 1] -= a[2, 1];
			I[0, 2] -= a[0, 2]; I[1, 2] -= a[1, 2]; I[2, 2] -= a[2, 2];

			I[0, 0] *= cos; I[1, 0] *= cos; I[2, 0] *= cos;
			I[0, 1] *= cos; I[1, 1] *= cos; I[2, 1] *= cos;
			I[0, 2] *= cos; I[1, 2] *= cos; I[2, 2] *= cos;

			A[0, 0] *= sin; A[1, 0] *= sin; A[2, 0] *= sin;
			A[0, 1] *= sin; A[1, 1] *= sin; A[2, 1] *= sin;
			A[0, 2] *= sin; A[1, 2] *= sin; A[2, 2] *= sin;

			// After these two passes a = v·vᵀ + cos·(I − v·vᵀ) + sin·A. For 90° about (0,0,1), cos
			// ≈ 0 and sin = 1, so a ≈ [[0,1,0],[-1,0,0],[0,0,1]]. The row vector (1,0,0) then maps
			// to (0,1,0).
			a[0, 0] += I[0, 0]; a[1, 0] += I[1, 0]; a[2, 0] += I[2, 0];
			a[0, 1] += I[0, 1]; a[1, 1] += I[1, 1]; a[2, 1] += I[2, 1];
			a[0, 2] += I[0, 2]; a[1, 2] += I[1, 2]; a[2, 2] += I[2, 2];

			a[0, 0] += A[0, 0]; a[1, 0] += A[1, 0]; a[2, 0] += A[2, 0];
			a[0, 1] += A[0, 1]; a[1, 1] += A[1, 1]; a[2, 1] += A[2, 1];
			a[0, 2] += A[0, 2]; a[1, 2] += A[1, 2]; a[2, 2] += A[2, 2];

			// Because this constructor is column-major, Mij = a[i-1, j-1]. The fourth row and
			// column are those of the identity, so the rotation adds no translation.
			return new Matrix4(
				a[0, 0], a[1, 0], a[2, 0], 0.0f,
				a[0, 1], a[1, 1], a[2, 1], 0.0f,
				a[0, 2], a[1, 2], a[2, 2], 0.0f,
				0.0f, 0.0f, 0.0f, 1.0f);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 Frustum(double left, double right, double bottom, double top, double zNear, double zFar)
		{
			// Arguments are column-major, giving M33 = -(f+n)/(f-n), M43 = -2fn/(f-n) and M34 =
			// -1, so clip w = -z. With near 1 and far 3, M33 = -2 and M43 = -3: z = -1 gives clip
			// z -1 and w 1 (NDC -1), and z = -3 gives 3/3 = 1. Equal left/right, top/bottom or
			// near/far values divide by zero and give infinities or NaN.
			return new Matrix4(
				(2.0f * zNear /
					 (right - left)), 0.0f, ((right + left) /
											 (right - left)), 0.0f,
							0.0f, (2.0f * zNear) /
						 (top - bottom), ((top + bottom) /
										  (top - bottom)), 0.0f,
							0.0f, 0.0f, -(zFar + zNear) / (zFar - zNear), -(2.0f * zFar * zNear) / (zFar - zNear), 0.0f, 0.0f, -1.0f, 0.0f);

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Matrix4 Ortho(double left, double right, double bottom, double top, double near, double far)
		{

			// Maps [left,right] onto [-1,1], with the offsets in row 4. With left 0 and right 800,
			// M11 = 0.0025 and M41 = -1, so x = 0 becomes -1 and x = 800 becomes 1. z is negated,
			// so -near maps to -1 and -far maps to 1.
			Matrix4 Result = Identity;

			Result.M11 = 2.0f / (right - left);
			Result.M22 = 2.0f / (top - bottom);
			Result.M33 = -2.0f / (far - near);

			Result.M41 = -(right + left) / (right - left);
			Result.M42 = -(top + bottom) / (top - bottom);
			Result.M43 = -(far + near) / (far - near);

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 LookAt(double ex, double ey, double ez, double cx, double cy, double cz, double ux, double uy, double uz)
		{
			return LookAt(new Vec3(ex, ey, ez), new Vec3(cx, cy, cz), new Vec3(ux, uy, uz));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 LookAt(Vec3 eye, Vec3 center, Vec3 up)
		{
			// m is an unassigned local, so C# definite assignment requires every field to be
			// written before the return. A field added to the struct would have to be set here as
			// well, and in Transpose, Inverse and operator *.
			Matrix4 m;
			// f runs from center toward eye, so the view direction is -f. s and u come from
			// Vec3.CrsPro and, with f, fill columns one to three of the matrix.
			Vec3 f = eye - center;
			f.Normalise();
			Vec3 s = Vec3.CrsPro(up, f);
			s.Normalise();
			Vec3 u = Vec3.CrsPro(f, s);
			m.M11 = s.X;
			m.M12 = u.X;
			m.M13 = f.X;
			m.M14 = 0;
			m.M21 = s.Y;
			m.M22 = u.Y;
			m.M23 = f.Y;
			m.M24 = 0;
			m.M31 = s.Z;
			m.M32 = u.Z;
			m.M33 = f.Z;
			m.M34 = 0;
			// Row 4 subtracts the eye's projection on each column vector. For a row vector p, X
			// comes to s·p − s·eye, which puts eye at the origin.
			m.M41 = -Vec3.DotPr(s, eye);
			m.M42 = -Vec3.DotPr(u, eye);
			m.M43 = -Vec3.DotPr(f, eye);
			m.M44 = 1;
			return m;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 Transpose(Matrix4 m1)
		{
			// Each result.Mij takes m1.Mji, and the diagonal copies straight across.
			Matrix4 result;
			result.M11 = m1.M11;
			result.M12 = m1.M21;
			result.M13 = m1.M31;
			result.M14 = m1.M41;
			result.M21 = m1.M12;
			result.M22 = m1.M22;
			result.M23 = m1.M32;
			result.M24 = m1.M42;
			result.M31 = m1.M13;
			result.M32 = m1.M23;
			result.M33 = m1.M33;
			result.M34 = m1.M43;
			result.M41 = m1.M14;
			result.M42 = m1.M24;
			result.M43 = m1.M34;
			result.M44 = m1.M44;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Matrix4 Inverse(Matrix4 m)
		{
			Matrix4 Inverse;
			double m11 = m.M11,
				m12 = m.M12,
				m13 = m.M13,
				m14 = m.M14,
				m21 = m.M21,
				m22 = m.M22,
				m23 = m.M23,
				m24 = m.M24,
				m31 = m.M31,
				m32 = m.M32,
				m33 = m.M33,
				m34 = m.M34,
				m41 = m.M41,
				m42 = m.M42,
				m43 = m.M43,
				m44 = m.M44;

			// These are the 2x2 minors of rows 3 and 4, and each name lists its column pair. For
			// example, a24232423 uses columns 2 and 3.
			double a34343434 = m33 * m44 - m34 * m43;
			double a24242424 = m32 * m44 - m34 * m42;
			double a24232423 = m32 * m43 - m33 * m42;
			double a14141414 = m31 * m44 - m34 * m41;
			double a14131413 = m31 * m43 - m33 * m41;
			double a14121412 = m31 * m42 - m32 * m41;

			// x0..x3 are the cofactors of row 1. The signs alternate +, −, +, − and are applied by
			// the outer negations.
			double x0 = m22 * a34343434 - m23 * a24242424 + m24 * a24232423;
			double x1 = -(m21 * a34343434 - m23 * a14141414 + m24 * a14131413);
			double x2 = m21 * a24242424 - m22 * a14141414 + m24 * a14121412;
			double x3 = -(m21 * a24232423 - m22 * a14131413 + m23 * a14121412);

			// det holds the reciprocal of the determinant, expanded along row 1. A singular matrix
			// divides by zero, and every entry then becomes an infinity or NaN, with no exception
			// thrown.
			double det = 1.0f / (m11 * x0 + m12 * x1 + m13 * x2 + m14 * x3);

			// The inverse is the adjugate scaled by det, so Inverse.Mij takes the cofactor of m at
			// (j,i). For CreateTranslation(2,0,0), x3 = -2 and det = 1, so Inverse.M41 = -2.
			Inverse.M11 = x0 * det;
			Inverse.M21 = x1 * det;
			Inverse.M31 = x2 * det;
			Inverse.M41 = x3 * det;
			Inverse.M12 = -(m12 * a34343434 - m13 * a24242424 + m14 * a24232423) * det;
			Inverse.M22 = (m11 * a34343434 - m13 * a14141414 + m14 * a14131413) * det;
			Inverse.M32 = -(m11 * a24242424 - m12 * a14141414 + m14 * a14121412) * det;
			Inverse.M42 = (m11 * a24232423 - m12 * a14131413 + m13 * a14121412) * det;

			// These are the minors of rows 2 and 4, which feed the cofactors of row 3 of m. They
			// are placed in column 3 of the inverse.
			double a3 = m23 * m44 - m24 * m43;
			double a2 = m22 * m44 - m24 * m42;
			double a1 = m22 * m43 - m23 * m42;

			double a6 = m21 * m44 - m24 * m41;
			double a5 = m21 * m43 - m23 * m41;
			double a4 = m21 * m42 - m22 * m41;

			Inverse.M13 = (m12 * a3 - m13 * a2 + m14 * a1) * det;
			Inverse.M23 = -(m11 * a3 - m13 * a6 + m14 * a5) * det;
			Inverse.M33 = (m11 * a2 - m12 * a6 + m14 * a4) * det;
			Inverse.M43 = -(m11 * a1 - m12 * a5 + m13 * a4) * det;

			// These are the minors of rows 2 and 3, which feed the cofactors of row 4 of m. They
			// are placed in column 4 of the inverse.
			double am6 = m23 * m34 - m24 * m33;
			double am5 = m22 * m34 - m24 * m32;
			double am4 = m22 * m33 - m23 * m32;
			double am3 = m21 * m34 - m24 * m31;
			double am2 = m21 * m33 - m23 * m31;
			double am1 = m21 * m32 - m22 * m31;

			Inverse.M14 = -(m12 * am6 - m13 * am5 + m14 * am4) * det;
			Inverse.M24 = (m11 * am6 - m13 * am3 + m14 * am2) * det;
			Inverse.M34 = -(m11 * am5 - m12 * am3 + m14 * am1) * det;
			Inverse.M44 = (m11 * am4 - m12 * am2 + m13 * am1) * det;

			return Inverse;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal double[] ToArray()
		{
			// Row-major order: index 4*(i-1)+(j-1) holds Mij, which is the layout the array
			// constructor reads.
			return new double[16] { 
				M11, M12, M13, M14, 
				M21, M22, M23, M24, 
				M31, M32, M33, M34, 
				M41, M42, M43, M44 };
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal double[,] ToPVector2Array()
		{
			// The element at [i-1, j-1] holds Mij.
			return new double[,] { 
                                    { M11, M12, M13, M14 }, 
                                    { M21, M22, M23, M24 }, 
                                    { M31, M32, M33, M34 }, 
                                    { M41, M42, M43, M44 } };
		}

		public string ToStr
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Rows are separated by tabs within a row and by "\n" between rows, with no
				// trailing newline. The numbers are formatted by double's default ToString, which
				// follows the current culture.
				return M11 + "\t" + M12 + "\t" + M13 + "\t" + M14 + "\n" +
					M21 + "\t" + M22 + "\t" + M23 + "\t" + M24 + "\n" +
					M31 + "\t" + M32 + "\t" + M33 + "\t" + M34 + "\n" +
					M41 + "\t" + M42 + "\t" + M43 + "\t" + M44;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// This prints the same row order on one line, with " / " between rows.
			return M11 + " " + M12 + " " + M13 + " " + M14 + " / " +
					M21 + " " + M22 + " " + M23 + " " + M24 + " / " +
					M31 + " " + M32 + " " + M33 + " " + M34 + " / " +
					M41 + " " + M42 + " " + M43 + " " + M44;
		}

		// Tek Operand Methodlari
		#region operator *(double d, Matrix4 m)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Matrix4 operator *(double d, Matrix4 m)
		{
			// Scalar multiplication commutes, so this forwards to the Matrix4 * double overload.
			return m * d;
		}

		#endregion
		#region operator *(Matrix4 m, double d)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Matrix4 operator *(Matrix4 m, double d)
		{
			// All sixteen entries are scaled, M44 included, so for a transform the w it produces
			// scales as well.
			return new Matrix4(
				m.M11 * d, m.M21 * d, m.M31 * d, m.M41 * d,
				m.M12 * d, m.M22 * d, m.M32 * d, m.M42 * d,
				m.M13 * d, m.M23 * d, m.M33 * d, m.M43 * d,
				m.M14 * d, m.M24 * d, m.M34 * d, m.M44 * d);
		}

		#endregion

		// iki Operand Methodlari
		#region operator ==(Matrix4 m1, Matrix4 m2)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool Esittir(Matrix4 m1, Matrix4 m2)
		{
			// This compares exactly and stops at the first differing entry. NaN never equals NaN,
			// so a matrix holding NaN, such as the inverse of a singular matrix, is not equal to
			// itself, while 0.0 and -0.0 compare equal.
			if (m1.M11 != m2.M11)
				return false;
			if (m1.M12 != m2.M12)
				return false;
			if (m1.M13 != m2.M13)
				return false;
			if (m1.M14 != m2.M14)
				return false;
			if (m1.M21 != m2.M21)
				return false;
			if (m1.M22 != m2.M22)
				return false;
			if (m1.M23 != m2.M23)
				return false;
			if (m1.M24 != m2.M24)
				return false;
			if (m1.M31 != m2.M31)
				return false;
			if (m1.M32 != m2.M32)
				return false;
			if (m1.M33 != m2.M33)
				return false;
			if (m1.M34 != m2.M34)
				return false;
			if (m1.M41 != m2.M41)
				return false;
			if (m1.M42 != m2.M42)
				return false;
			if (m1.M43 != m2.M43)
				return false;
			if (m1.M44 != m2.M44)
				return false;
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool operator ==(Matrix4 m1, Matrix4 m2)
		{
			return Esittir(m1, m2);
		}

		#endregion
		#region operator !=(Matrix4 m1, Matrix4 m2)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool operator !=(Matrix4 m1, Matrix4 m2)
		{
			return !(Esittir(m1, m2));
		}

		#endregion
		#region operator +(Matrix4 m1, Matrix4 m2)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Matrix4 operator +(Matrix4 m1, Matrix4 m2)
		{
			// The addition is elementwise, and the arguments are passed in the constructor's
			// column order.
			return new Matrix4(
				m1.M11 + m2.M11, m1.M21 + m2.M21, m1.M31 + m2.M31, m1.M41 + m2.M41,
				m1.M12 + m2.M12, m1.M22 + m2.M22, m1.M32 + m2.M32, m1.M42 + m2.M42,
				m1.M13 + m2.M13, m1.M23 + m2.M23, m1.M33 + m2.M33, m1.M43 + m2.M43,
				m1.M14 + m2.M14, m1.M24 + m2.M24, m1.M34 + m2.M34, m1.M44 + m2.M44);
		}

		#endregion
		#region operator *(Matrix4 m1, Matrix4 m2)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Matrix4 operator *(Matrix4 m1, Matrix4 m2)
		{
			// Each res.Mij is the dot product of row i of m1 with column j of m2. With row
			// vectors, m1 acts first: CreateScale(2,2,2) * CreateTranslation(1,0,0) gives M11 = 2
			// and M41 = 1, so (1,0,0,1) maps to X = 3.
			Matrix4 res;
			//1. kısım
			res.M11 = m1.M11 * m2.M11 + m1.M12 * m2.M21 + m1.M13 * m2.M31 + m1.M14 * m2.M41;
			res.M12 = m1.M11 * m2.M12 + m1.M12 * m2.M22 + m1.M13 * m2.M32 + m1.M14 * m2.M42;
			res.M13 = m1.M11 * m2.M13 + m1.M12 * m2.M23 + m1.M13 * m2.M33 + m1.M14 * m2.M43;
			res.M14 = m1.M11 * m2.M14 + m1.M12 * m2.M24 + m1.M13 * m2.M34 + m1.M14 * m2.M44;
			//2. kısım
			res.M21 = m1.M21 * m2.M11 + m1.M22 * m2.M21 + m1.M23 * m2.M31 + m1.M24 * m2.M41;
			res.M22 = m1.M21 * m2.M12 + m1.M22 * m2.M22 + m1.M23 * m2.M32 + m1.M24 * m2.M42;
			res.M23 = m1.M21 * m2.M13 + m1.M22 * m2.M23 + m1.M23 * m2.M33 + m1.M24 * m2.M43;
			res.M24 = m1.M21 * m2.M14 + m1.M22 * m2.M24 + m1.M23 * m2.M34 + m1.M24 * m2.M44;
			//3. kısım
			res.M31 = m1.M31 * m2.M11 + m1.M32 * m2.M21 + m1.M33 * m2.M31 + m1.M34 * m2.M41;
			res.M32 = m1.M31 * m2.M12 + m1.M32 * m2.M22 + m1.M33 * m2.M32 + m1.M34 * m2.M42;
			res.M33 = m1.M31 * m2.M13 + m1.M32 * m2.M23 + m1.M33 * m2.M33 + m1.M34 * m2.M43;
			res.M34 = m1.M31 * m2.M14 + m1.M32 * m2.M24 + m1.M33 * m2.M34 + m1.M34 * m2.M44;
			//4. kısım
			res.M41 = m1.M41 * m2.M11 + m1.M42 * m2.M21 + m1.M43 * m2.M31 + m1.M44 * m2.M41;
			res.M42 = m1.M41 * m2.M12 + m1.M42 * m2.M22 + m1.M43 * m2.M32 + m1.M44 * m2.M42;
			res.M43 = m1.M41 * m2.M13 + m1.M42 * m2.M23 + m1.M43 * m2.M33 + m1.M44 * m2.M43;
			res.M44 = m1.M41 * m2.M14 + m1.M42 * m2.M24 + m1.M43 * m2.M34 + m1.M44 * m2.M44;

			return res;
		}

		#endregion

		#region operator *(Matrix4 mat, Vec4 vec)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Vec4 operator *(Matrix4 mat, Vec4 vec)
		{
			// This computes vec·mat even though mat is written first. Each output component is the
			// dot product of vec with one column, so row 4 adds W times the translation.
			return new Vec4
			{
				X = vec.X * mat.M11 + vec.Y * mat.M21 + vec.Z * mat.M31 + vec.W * mat.M41,
				Y = vec.X * mat.M12 + vec.Y * mat.M22 + vec.Z * mat.M32 + vec.W * mat.M42,
				Z = vec.X * mat.M13 + vec.Y * mat.M23 + vec.Z * mat.M33 + vec.W * mat.M43,
				W = vec.X * mat.M14 + vec.Y * mat.M24 + vec.Z * mat.M34 + vec.W * mat.M44
			};
		}


		#endregion
	}
}

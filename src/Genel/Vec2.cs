using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace Genel
{
	[Serializable]
	public struct Vec2
	{
		public static Vec2 Vec0;
		public static Vec2 VecX;
		public static Vec2 VecY;
		public double X;
		public double Y;
		/// <summary>
		/// Degrees times this give radians: 90 * Dgr2Rad = π/2.
		/// </summary>
		public const double Dgr2Rad = Math.PI / 180.0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Vec2()
		{
			Vec0 = new Vec2(0.0, 0.0);
			VecX = new Vec2(1.0, 0.0);
			VecY = new Vec2(0.0, 1.0);
		}

		public string Xfs
		{ 
			// The text follows the current culture's number format.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ((float)X).ToString(); } 
		}
		public string Yfs
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ((float)Y).ToString(); } 
		}
		public float Xf
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return (float)X; } 
		}
		public float Yf
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return (float)Y; } 
		}
		public int Xi
		{ 
			// The cast truncates toward zero: -1.7 gives -1.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return (int)X; } 
		}
		public int Yi
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return (int)Y; } 
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(double x, double y) { X = x; Y = y; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(string x, string y) { X = MyM.SayiYap(x); Y = MyM.SayiYap(y);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(double RotInRad) { X = Math.Cos(RotInRad); Y = Math.Sin(RotInRad); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(double x1, double y1, double x2, double y2) { X = x2 - x1; Y = y2 - y1; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(PointF Pf) { X = Pf.X; Y = Pf.Y; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(PointF Pf1, PointF Pf2) { X = Pf2.X - Pf1.X; Y = Pf2.Y - Pf1.Y; }
		/// <summary>
		/// Only XY[0] and XY[1] are read. A shorter array throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(double[] XY) { X = XY[0]; Y = XY[1]; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2(Vec2f v) { X = v.X; Y = v.Y; }
		public double this[int x0_y1]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int i = x0_y1;
				switch (i)
				{
					case 0: return this.X;
					case 1: return this.Y;
					// Any index other than 0 or 1 throws ArgumentException, not
					// IndexOutOfRangeException.
					default: throw new ArgumentException();
				}
			}
		}


		/// <summary> Create Vec2 Arr from pairs </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2[] Arr(params double[] coords)
		{
			// An odd trailing coordinate is dropped: Arr(1,2,3) gives one Vec2 (1,2).
			int count = coords.Length / 2;
			Vec2[] ret = new Vec2[count];
			for (int i = count - 1, j; i >= 0; i--)
			{
				j = 2 * i;
				ret[i].X = coords[j];
				ret[i].Y = coords[j + 1];
			}
			return ret;
		}

		/// <summary> Modulusun mutlak değeri. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 Abs(Vec2 v) { return new Vec2(v.X < 0.0 ? -v.X : v.X, v.Y < 0.0 ? -v.Y : v.Y); }
		/// <summary> Modulusun mutlak değeri. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 Abs(double X, double Y) { return new Vec2(X < 0.0 ? -X : X, Y < 0.0 ? -Y : Y); }
		/// <summary> İkinci dereceden mesafe. </summary>
		public double Length
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Math.Sqrt(X * X + Y * Y); }
		}
		/// <summary> İkinci dereceden mesafenin karesi. </summary>
		public double LengthSquare
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return X * X + Y * Y;
			}
		}
		/// <summary> Vektörü birim boyutuna getir. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Normalise() { double d = Math.Sqrt(X * X + Y * Y); X /= d; Y /= d; }
		/// <summary> Vektörü birim boyutuna getir. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Normalise(out double L) { L = Math.Sqrt(X * X + Y * Y); X /= L; Y /= L; }
		/// <summary> x, y birim boyutunda degerler. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 NormalisedVal()
		{ double d = Math.Sqrt(X * X + Y * Y); return new Vec2(X / d, Y / d); }
		/// <summary> x, y birim boyutunda degerler. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 NormalisedVal(out double L)
		{ L = Math.Sqrt(X * X + Y * Y); return new Vec2(X / L, Y / L); }
		/// <summary> x,y degerlerini 90 derece dondurur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 RotatedPIb2Val() { return new Vec2(-Y, X); }
		/// <summary> x,y degerlerini 90 derece dondurur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RotatePIb2() { double d = X; X = -Y; Y = d; }
		/// <summary> x,y degerlerini 180 derece dondurur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RotatePI() { X = -X; Y = -Y; }
		/// <summary> x,y degerlerini 270 derece dondurur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RotatePIx3b2() { double d = X; X = Y; Y = -d; }

		/// <summary> x,y degerlerini alinan acý kadar dondurur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Rotate(double AngleInRadian) { Rotate(new Vec2(AngleInRadian)); }
		/// <summary> x,y degerlerini yeni x normali degerine göre dondurur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Rotate(Vec2 NewX_NORMAL) { Vec2 NewY = new Vec2(-NewX_NORMAL.Y, NewX_NORMAL.X); this = NewX_NORMAL * X + NewY * Y; }
		/// <summary> newX koordinat vektörlerine göre girdi vektörünün izdüsmübünü alýr. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 Izdusum(Vec2 newX) { return new Vec2(X * newX.X + Y * newX.Y, Y * newX.X - X * newX.Y); }

		/// <summary> newX ve newY koordinat vektörlerine göre girdi vektörünün izdüsmübünü alýr. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 Izdusum(Vec2 newX, Vec2 newY) { return new Vec2(X * newX.X + Y * newX.Y, X * newY.X + Y * newY.Y); }
		
		/// <summary> x,y degerlerine parametre girilen degerler eklenir. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Move(double X, double Y) { this.X += X; this.Y += Y; }
		/// <summary> x,y degerlerine parametre girilen degerler eklenir. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 MoveTo(double X, double Y) { Vec2 v = this; v.Move(X, Y); return v; }
		/// <summary> SendX true se X, false ise Y degeri döndürülür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double XY(bool SendX) { if (SendX) return X; else return Y; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==(Vec2 a, Vec2 b)
		{
			// Comparison is exact, so a Vec2 with a NaN component is never == to itself.
			if (a.X != b.X) return false;
			if (a.Y != b.Y) return false;
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=(Vec2 a, Vec2 b)
		{
			if (a.X != b.X) return true;
			if (a.Y != b.Y) return true;
			return false;
		}
		/// <summary> a ve b Vec2'lerinin x ve y degerlerini toplar. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 operator +(Vec2 a, Vec2 b) { return new Vec2(a.X + b.X, a.Y + b.Y); }
		/// <summary> a dan b Vec2'lerinin x ve y degerlerini çýkarir. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 operator -(Vec2 a, Vec2 b) { return new Vec2(a.X - b.X, a.Y - b.Y); }
		/// <summary> Vec2'nin x y degerlerini negatif olarak döndürür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 operator -(Vec2 a) { return new Vec2(-a.X, -a.Y); }
		/// <summary> Vec2'nin x ve y degerlerini sayýyla çarpar. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 operator *(Vec2 vector, double scalar) { return new Vec2(vector.X * scalar, vector.Y * scalar); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 operator *(double scalar, Vec2 vector) { return new Vec2(vector.X * scalar, vector.Y * scalar); }
		/// <summary>
		/// Only the z component of the cross product is non-zero. It is positive when V2 lies
		/// counterclockwise of V1, for example (1,0)*(0,1) = (0,0,1).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 operator *(Vec2 V1, Vec2 V2)  { return new Vec3(0.0, 0.0, V1.X * V2.Y - V1.Y * V2.X);  }
		/// <summary> Vec2 Vektörünün x ve y degerlerini sayýya böler. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 operator /(Vec2 vector, double scalar) { return new Vec2(vector.X / scalar, vector.Y / scalar); }
		/// <summary> Vec1 ve Vec2'nin DontPr degerini döndürür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double operator %(Vec2 Vec1, Vec2 Vec2) { return Vec1.X * Vec2.X + Vec1.Y * Vec2.Y; }
		/// <summary> Ýki vektörün dot product degerlerini döndürür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double DotPr(Vec2 V1, Vec2 V2) { return V1.X * V2.X + V1.Y * V2.Y; }
		/// <summary> Ýki vektörün cross product degerlerini döndürür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 CrsPro(Vec2 V1, Vec2 V2) { return new Vec3(0.0, 0, V1.X * V2.Y - V1.Y * V2.X);  }
		/// <summary> Ýki çizginin kesiþmesi oluþturulan x, y koordinatlarýnýn þekilleri hizalamak için gerekli normalini döndürür </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 AciOrtay(PointF p10, PointF p11, PointF p20, PointF p21)
		{
			return AciOrtay(new Vec2(p10, p11), new Vec2(p20, p21)); // Vec2'lerde Normal olarak çalýþýyorlar artýk
		}

		/// <summary> Ýç bisektörü / iki Normalin arasý normali döndürür</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 AciOrtay(Vec2 V1, Vec2 V2)
		{
			// These are copies, so the caller's vectors are not changed. A zero-length input gives
			// NaN.
			V1.Normalise(); V2.Normalise();
			Vec2 ret = (V1 + V2) / 2.0;
			// Opposite inputs cancel to zero and cannot be normalised, so V1 turned 90 degrees is
			// returned instead.
			if (ret.X == 0 && ret.Y == 0) { V1.RotatePIb2(); return V1; }
			ret.Normalise();
			// The result is kept on the side of V1 turned 90 degrees counterclockwise. For V1
			// (1,0) and V2 (0,-1), the mean (0.707,-0.707) is flipped to (-0.707,0.707).
			Vec2 TersCevir = V1; TersCevir.RotatePIb2();
			double CheckUst = TersCevir % ret;
			if (CheckUst < 0) ret *= -1.0;
			return ret;
		}
		/// <summary> Ýki vektör arasý derece/radyan farkýný bulur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double AngBetweenVecsInRad(Vec2 v1, Vec2 v2) 
		{
			// AciBul returns values in [0, 2π), so each loop below runs at most once. The result
			// is the counterclockwise turn from v1 to v2. Example: v1 (0,1), v2 (1,0) gives -π/2 +
			// 2π = 3π/2.
			double ang1 = v1.AciBul(), ang2 = v2.AciBul();
			double Ang2minusAng1 = ang2 - ang1;
			while (Ang2minusAng1 < 0.0) Ang2minusAng1 += 2.0 * Math.PI;
			while (Ang2minusAng1 >= 2.0 * Math.PI) Ang2minusAng1 -= 2.0 * Math.PI;
			return Ang2minusAng1;
		}

		/// <summary> Noktadan gelen 2 çizgiyi normallerine göre olabildiðince bükülmüþ olarak birleþtirip noktayý döndürür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 Kesisim(Vec2 Point1, Vec2 Norm1, Vec2 Point2, Vec2 Norm2)
		{
			return Point2 + Norm2 * KesisimUzakPoint2(Point1, Norm1, Point2, Norm2);
		}
		/// <summary> Noktadan gelen 2 çizgiyi normallerine göre olabildiðince bükülmüþ olarak birleþtirip noktayý döndürür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 Kesisim(Vec2 Point1, Vec2 Norm1, Vec2 Point2, Vec2 Norm2, out double Point1Uzak, out double Point2Uzak) {
			Point2Uzak = KesisimUzakPoint2(Point1, Norm1, Point2, Norm2);
			Vec2 Kesis = Point2 + Norm2 * Point2Uzak;
			Point1Uzak = (Kesis - Point1) % Norm1;
			return Kesis;
		}
		/// <summary> Noktadan gelen 2 çizgiyi normallerine göre olabildiðince bükülmüþ olarak birleþtirip noktayý döndürür. Fakat bu kesiþimin elemanlarýndan birine normal olarak dik gitmeye zorlamaz.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 Kesisim(Vec2 Point1, Vec2 Norm1, Vec2 Point2, Vec2 Norm2, out double Point2Uzak)
		{
			Point2Uzak = KesisimUzakPoint2(Point1, Norm1, Point2, Norm2);
			return Point2 + Norm2 * Point2Uzak;
		}
		/// <summary> Noktadan gelen 2 çizgiyi normallerine göre olabildiðince bükülmüþ olarak birleþtirip Point2'den kesiþime olan uzaklýðý döndürür. Fakat bu kesiþimin elemanlarýndan birine normal olarak dik gitmeye zorlamaz.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double KesisimUzakPoint2(Vec2 Point1, Vec2 Norm1, Vec2 Point2, Vec2 Norm2)
		{
			// Each line is Point + t*Norm, and the Norm1 component that passes the bound test
			// becomes the divisor of slope a. Norm1 should be unit length: a short vector such as
			// (0.5, 0) takes the else branch and divides by Y = 0. Example: Point1 (0,0), Norm1
			// (1,0), Point2 (0,2), Norm2 (1,-1) gives (-2)/(-1) = 2, and the meeting point is
			// (2,0).
			if (Norm1.X < -0.707106781186547 || Norm1.X > 0.707106781186547)
			{
				double a = Norm1.Y / Norm1.X;
				double Point2Uzak = Point1.Y - Point2.Y + a * (Point2.X - Point1.X);
				// Norm2 parallel to Norm1 makes this denominator zero, giving an infinite or NaN
				// distance.
				Point2Uzak = Point2Uzak / (Norm2.Y - a * Norm2.X);
				return Point2Uzak;
			}
			else
			{
				double a = Norm1.X / Norm1.Y;
				double Point2Uzak = Point1.X - Point2.X + a * (Point2.Y - Point1.Y);
				Point2Uzak = Point2Uzak / (Norm2.X - a * Norm2.Y);
				return Point2Uzak;
			}
		}
		/// <summary> Noktadan gelen 2 çizgiyi normallerine göre olabildiðince bükülmüþ olarak birleþtirip Point2'den kesiþime olan uzaklýðý döndürür. Fakat bu kesiþimin elemanlarýndan birine normal olarak dik gitmeye zorlamaz.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void KesisimUzakPoint2(ref Vec2 Point1, ref Vec2 Norm1, ref Vec2 Point2, ref Vec2 Norm2, out double Point2Uzak)
		{
			if (Norm1.X < -0.707106781186547 || Norm1.X > 0.707106781186547)
			{
				double a = Norm1.Y / Norm1.X;
				Point2Uzak = Point1.Y - Point2.Y + a * (Point2.X - Point1.X);
				Point2Uzak = Point2Uzak / (Norm2.Y - a * Norm2.X);
			}
			else
			{
				double a = Norm1.X / Norm1.Y;
				Point2Uzak = Point1.X - Point2.X + a * (Point2.Y - Point1.Y);
				Point2Uzak = Point2Uzak / (Norm2.X - a * Norm2.Y);
			}
		}
		/// <summary> Bir noktadan diðer bir noktaya çizilebilen çizgileri oluþturur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2[] IzdusumdenOlustur(Vec2 Normal, double izd)
		{
			Vec2 Point1 = Normal * izd;
			// |izd| above 1 makes the root NaN. With a unit Normal both results are unit vectors
			// whose projection on Normal is izd. Example: (1,0) with 0.6 gives (0.6,0.8) and
			// (0.6,-0.8).
			Vec2 Point2 = Normal.RotatedPIb2Val() * Math.Sqrt(1 - izd * izd);
			Vec2[] Lines = new Vec2[2];
			Lines[0] = Point1 + Point2;
			Lines[1] = Point1 - Point2;
			return Lines;
		}

		/// <summary> Bir parçadan yön dogrultusunda geçen bir doðrunun verilen poligon ile ilk kesiþimi. Kesiþim yoksa false döner. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IlkKesisim(Vec2 Yer, Vec2 Yon, IList<Vec2> poligon, out Vec2 Kesis)
		{
			double UzaklikKes = System.Double.MaxValue;
			// Subtracting Yer%Yon makes Uzaklik the signed distance of the hit ahead of Yer,
			// scaled by |Yon|. Only hits with Uzaklik >= 0, in front of Yer, are kept.
			double YerYon = Yer % Yon;
			Kesis = new Vec2();
			Vec2 KesisGecici = new Vec2();
			Vec2 Yerb = Yer + Yon;
			int Count = poligon.Count;
			for (int j = 0, i; j < Count; j++)
			{
				// j = 0 pairs with the last vertex, so the closing edge is tested too.
				i = (j == 0) ? Count - 1 : j - 1;
				Vec2 P1 = poligon[j], P2 = poligon[i];
				if (MyM.KesisimLL(P1, P2, Yer, Yerb, ref KesisGecici, true))
				{
					double Uzaklik = KesisGecici % Yon - YerYon;
					// With <=, a later edge at the same distance replaces the earlier hit.
					if (Uzaklik >= 0 && Uzaklik <= UzaklikKes)
					{
						// Kesisim dogandi, simdi ise kenarýnýn dýþýnda kalýp kalmadýðý kontrol edilecek
						Vec2 P2P1 = P2 - P1; double LP2P1 = P2P1.Length; P2P1 /= LP2P1; // Normalise
						double DuzUzak = (KesisGecici - P1) % P2P1;
						// The bounds are strict, so a hit exactly at P1 or P2 is not accepted on
						// this edge.
						if (DuzUzak > 0 && DuzUzak < LP2P1)
						{
							// Kenarýnýn dýþýnda kalmadýðý kontrol edildi, artýk kesiþim olarak belirlenebilir
							UzaklikKes = Uzaklik;
							Kesis = KesisGecici;
						}
					}
				}
			}
			// When nothing is hit, including for an empty polygon, the result is false and Kesis
			// stays (0,0).
			return UzaklikKes < System.Double.MaxValue;
		}

		/// <summary> Bir parçadan yön dogrultusunda geçen bir doðrunun verilen poligon ile ilk kesiþimi. Kesiþim yoksa false döner. Yön doðrultusunda kalan kýsým sadece alýnýr, ters yönde hesaplama yapmaz. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IlkKesisim(Vec2 Yer, Vec2 Yon, IList<Vec2[]> lines, out Vec2 Kesis)
		{
			Vec2[] line; return IlkKesisim(Yer, Yon, lines, out Kesis, out line);
		}
		/// <summary> Bir parçadan yön dogrultusunda geçen bir doðrunun verilen poligon ile ilk kesiþimi. Kesiþim yoksa false döner. Yön doðrultusunda kalan kýsým sadece alýnýr, ters yönde hesaplama yapmaz. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IlkKesisim(Vec2 Yer, Vec2 Yon, IList<Vec2[]> lines, out Vec2 Kesis, out Vec2[] line)
		{
			double UzaklikKes = System.Double.MaxValue;
			double YerYon = Yer % Yon;
			Kesis = new Vec2();
			Vec2 KesisGecici = new Vec2();
			Vec2 Yerb = Yer + Yon;
			// This stays null whenever false is returned.
			line = null;
			Vec2 P1, P2;
			foreach (Vec2[] l in lines)
			{
				// Only the first two points of each array are used.
				P1 = l[0]; P2 = l[1];
				if (MyM.KesisimLL(P1, P2, Yer, Yerb, ref KesisGecici, true))
				{
					double Uzaklik = KesisGecici % Yon - YerYon;
					if (Uzaklik >= 0 && Uzaklik <= UzaklikKes)
					{
						// Kesisim dogandi, simdi ise kenarýnýn dýþýnda kalýp kalmadýðý kontrol edilecek
						Vec2 P2P1 = P2 - P1; double LP2P1 = P2P1.Length; P2P1 /= LP2P1; // Normalise
						double DuzUzak = (KesisGecici - P1) % P2P1;
						if (DuzUzak > 0 && DuzUzak < LP2P1)
						{
							// Kenarýnýn dýþýnda kalmadýðý kontrol edildi, artýk kesiþim olarak belirlenebilir
							UzaklikKes = Uzaklik;
							Kesis = KesisGecici;
							line = l;
						}
					}
				}
			}
			return UzaklikKes < System.Double.MaxValue;
		}



		/// <summary> Ýliþkili 2 çizginin kesiþim noktasý döndürülür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 KesisimLL(Vec2 Line1P1, Vec2 Line1P2, Vec2 Line2P1, Vec2 Line2P2)
		{
			double OutX = 0, OutY = 0;
			MyM.KesisimLL(Line1P1.X, Line1P1.Y, Line1P2.X, Line1P2.Y, Line2P1.X, Line2P1.Y, Line2P2.X, Line2P2.Y, ref OutX, ref OutY, true);
			return new Vec2(OutX, OutY);
		}
		/// <summary> Ýliþkili 2 çizginin kesiþim noktasý döndürülür. Çizgilerin 2 noktasý da verilmiþ olmalýdýr. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 KesisimLL(Vec2 Line1P1, Vec2 Line1P2, double Line2P1x, double Line2P1y, double Line2P2x, double Line2P2y)
		{
			double OutX = 0, OutY = 0;
			MyM.KesisimLL(Line1P1.X, Line1P1.Y, Line1P2.X, Line1P2.Y, Line2P1x, Line2P1y, Line2P2x, Line2P2y, ref OutX, ref OutY, true);
			return new Vec2(OutX, OutY);
		}
		/// <summary> Ýliþkili 2 çizginin kesiþim noktasý döndürülür ve kesiþim noktasýna uzaklýðýna eðer kýsa ise true döndürülür. Çizgilerin 2 noktasý da verilmiþ olmalýdýr. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool KesisimLL(Vec2 L1Start, Vec2 L1End, Vec2 L2Start, Vec2 L2End, ref Vec2 Kes, double UzatTol)
		{
			// A negative tolerance hands the whole test to MyM.KesisimLL instead of the frame test
			// below.
			if (UzatTol < 0)
				return MyM.KesisimLL(L1Start, L1End, L2Start, L2End, ref Kes, true);

			double myUzak = L1End.X - L1Start.X;
			double myYUzak = L1End.Y - L1Start.Y;
			// A zero-length Line1 makes Olcum 0 and the unit direction NaN.
			double Olcum = Math.Sqrt(myUzak * myUzak + myYUzak * myYUzak);
			myUzak = myUzak / Olcum; myYUzak = myYUzak / Olcum;

			double from0to1x = L2Start.X - L1Start.X;
			double from0to1y = L2Start.Y - L1Start.Y;
			double from0to3x = L2End.X - L1Start.X;
			double from0to3y = L2End.Y - L1Start.Y;

			double cevir1xKOP1 = from0to1x * myUzak + from0to1y * myYUzak;
			double cevir1yKOP2 = -from0to1x * myYUzak + from0to1y * myUzak;
			double cevir3xKOP1 = from0to3x * myUzak + from0to3y * myYUzak;
			double cevir3yKOP2 = -from0to3x * myYUzak + from0to3y * myUzak;
			// Equal across-distances mean Line2 runs parallel to Line1, so there is no single
			// crossing and Kes is left as passed in.
			if (cevir1yKOP2 == cevir3yKOP2)
				return false; // Line1 ile Line2 paralel, dogrulara kadar bakilirsa eðer, yönler olmayan bir kesiþim noktasý var.
			double m = cevir3xKOP1 - cevir1xKOP1; // KOP1 farký
			// Line2's endpoints are rotated into a frame with x along Line1 and y across it, and
			// xAxisCrossing is where Line2 meets that x axis, measured from L1Start. For L1
			// (0,0)-(4,0) and L2 (1,-1)-(3,1): m = 2, xAxisCrossing = 3 + 2*1/(-1-1) = 2, so Kes =
			// (2,0).
			double xAxisCrossing = cevir3xKOP1 + m * cevir3yKOP2 / (cevir1yKOP2 - cevir3yKOP2);
			Kes = new Vec2(L1Start.X + myUzak * xAxisCrossing, L1Start.Y + myYUzak * xAxisCrossing);
			// Kes is written before this test, so callers get the computed point even when false
			// is returned. Line1 may be stretched by UzatTol at both ends.
			if (xAxisCrossing < -UzatTol || xAxisCrossing > Olcum + UzatTol) return false;
			// Asagýdaki 2 if kesiþimi kenarýn üstüne kayar
			if (cevir1yKOP2 == 0 || cevir3yKOP2 == 0)
				return true;
			// Line2 is never stretched: it counts only when its endpoints lie on opposite sides of
			// Line1, or one lies on it as tested just above.
			if (cevir1yKOP2 > 0 ^ cevir3yKOP2 > 0)
				return true;
			return false;
		}
		/// <summary> Ýliþkili 2 çizginin kesiþim noktasý döndürülür. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 KesisimLL(double P1Ax, double P1Ay, double P1Bx, double P1By, double P2Ax, double P2Ay, double P2Bx, double P2By)
		{
			double OutX = 0, OutY = 0;
			MyM.KesisimLL(P1Ax, P1Ay, P1Bx, P1By, P2Ax, P2Ay, P2Bx, P2By, ref OutX, ref OutY, true);
			return new Vec2(OutX, OutY);
		}
		/// <summary> Vektörden radyan cinsinden açýyý bulur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double AciBul()
		{
			double ret = Math.Atan2(Y, X);
			// Atan2 gives (-π, π], and this shift maps it to [0, 2π). For example, (0,-1) gives
			// 3π/2.
			if (ret < 0) ret += 2 * Math.PI; 
			return ret;
		}
		/// <summary> Vektörden radyan cinsinden açýyý bulur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double AciBul(double X, double Y)
		{
			double ret = Math.Atan2(Y, X);
			if (ret < 0) ret += 2 * Math.PI; 
			return ret;
		}
		/// <summary> Vektörden radyan cinsinden açýyý bulur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double AciBul(Vec2 KoseyeGelen, Vec2 KosedenAyrilan, bool PiUstuDuzelt)
		{
			// KosedenAyrilan is re-expressed in a frame whose x axis is KoseyeGelen, so the angle
			// is measured from it. PiUstuDuzelt folds angles above π back into [0, π].
			KoseyeGelen.Normalise(); KosedenAyrilan = KosedenAyrilan.Izdusum(KoseyeGelen);
			if (PiUstuDuzelt) { double HSO_PiFROMAci = KosedenAyrilan.AciBul(); if (HSO_PiFROMAci > Math.PI) return 2 * Math.PI - HSO_PiFROMAci; else return HSO_PiFROMAci; } 
			else return KosedenAyrilan.AciBul();
		}
		/// <summary> PointF Arrayýdan, Vec2 Arrayi olusturur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2[] FromPointFArr(IList<PointF> PointFs)
		{
			int Count = PointFs.Count; Vec2[] vectors = new Vec2[Count];
			for (int i = 0; i < Count; i++)
			{
				vectors[i].X = PointFs[i].X;
				vectors[i].Y = PointFs[i].Y;
			}
			return vectors;
		}
		/// <summary> Vec2 Arrayýndan, PointF Arrayý olusturur. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PointF[] ToPointFArr(IList<Vec2> Vectors)
		{
			int Count = Vectors.Count;PointF[] PointFs = new PointF[Count];
			for (int i = 0; i < Count; i++)
			{
				// Narrowing to float drops precision beyond about seven significant digits.
				PointFs[i].X = (float)Vectors[i].X;
				PointFs[i].Y = (float)Vectors[i].Y;
			}
			return PointFs;
		}
		/// <summary> Ýki poligon çakýþýyor mu ? Küçük bir poligon diðerinin içinde de direk olsa yine true döner. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool PolyCoincide(IList<Vec2> poly1, IList<Vec2> poly2)
		{
			// These containment tests catch one polygon lying wholly inside the other, which has
			// no crossing edges. Two empty lists give false.
			foreach (Vec2 P in poly1)
				if (MyM.PoligonIcindeMi(poly2, P)) return true;
			foreach (Vec2 P in poly2)
				if (MyM.PoligonIcindeMi(poly1, P)) return true;
			Vec2 KesisimTemp = new Vec2();
			for (int j = poly1.Count - 1, jh, k, h; j >= 0; j--)
			{
				// Index 0 pairs with the last vertex so every closing edge is checked.
				jh = (j == 0) ? poly1.Count - 1 : j - 1;
				Vec2 person1 = poly1[j], person2 = poly1[jh];

				for (k = poly2.Count - 1; k >= 0; k--)
				{
					h = (k == 0) ? poly2.Count - 1 : k - 1;
					if (MyM.KesisimLL(person1, person2, poly2[k], poly2[h], ref KesisimTemp, false))
						return true;
				}
			}
			return false;
		}
		#region String/PointF/Other Shit
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The current culture formats the numbers, so the decimal separator varies by machine.
			return X + " / " + Y;
		}
		/// <summary> Vektörü PointF veri tipine çevirir. </summary>
		public PointF ToPointF
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new PointF((float)X, (float)Y);
			}
		}

		/// <summary> Eski coordinattan yeni trasferler dönüþüm icin. Son parametre olarak (normal olarak) yeni X ekseni tanýmlayan vektörünü alýr ve y eksenin triple produxt'ýný alarak hesaplar. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vec2 ChangeCoord(Vec2 NewCenter, Vec2 NewXDir)
		{
			// Cross' ý bundan bulmak zor üstelik daha optimize bir kodla X ve Y bulunabiliyor
			// wikipedia function decompositions , basically it is normal function minus function decomposition of the other ( Vec2 Newv = v - (v_n . e) / |e|^2  ) 
			// In 2D Space we can use a short cut
			Vec2 ret = this - NewCenter;
			// The point is shifted to NewCenter and then rotated so NewXDir becomes the x axis.
			// NewXDir should be unit length. Example: (3,2), center (1,1), NewXDir (0,1) gives
			// (1,-2).
			return new Vec2(ret.X * NewXDir.X + ret.Y * NewXDir.Y, -ret.X * NewXDir.Y + ret.Y * NewXDir.X);
		}

		#endregion
	}
}

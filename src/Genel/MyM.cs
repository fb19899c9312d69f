using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Genel
{
	// "MyMath" module: numbers from texts, plane geometry and array helpers
	public static class MyM
	{
		public static Random RandomGenerator = new Random();
		const double Tol = 1e-9;

		// number with "." or "," as decimal sign; 0 when the text is no number
		public static double SayiYap(string a)
		{
			double d;
			if (a != null && double.TryParse(a.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
			{
				return d;
			}
			return 0.0;
		}
		public static double SayiYap(object a)
		{
			if (a is Control)
			{
				return SayiYap(((Control)a).Text);
			}
			return SayiYap(Convert.ToString(a, CultureInfo.InvariantCulture));
		}
		public static int SayiYapI(string a)
		{
			return (int)Math.Round(SayiYap(a));
		}
		public static bool SayiMi(string a)
		{
			return SayiMi(a, false);
		}
		public static bool SayiMi(string a, bool TamSayi)
		{
			if (a == null)
			{
				return false;
			}
			if (TamSayi)
			{
				int i;
				return int.TryParse(a.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i);
			}
			double d;
			return double.TryParse(a.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
		}

		// line-line intersection; Uzat = the lines are endless, else the point must lie on both segments
		public static bool KesisimLL(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, ref double x, ref double y, bool Uzat)
		{
			double d = (x2 - x1) * (y4 - y3) - (y2 - y1) * (x4 - x3);
			if (Math.Abs(d) < Tol)
			{
				return false;
			}
			double t = ((x3 - x1) * (y4 - y3) - (y3 - y1) * (x4 - x3)) / d;
			double u = ((x3 - x1) * (y2 - y1) - (y3 - y1) * (x2 - x1)) / d;
			if (!Uzat && (t < -Tol || t > 1 + Tol || u < -Tol || u > 1 + Tol))
			{
				return false;
			}
			x = x1 + t * (x2 - x1);
			y = y1 + t * (y2 - y1);
			return true;
		}
		public static bool KesisimLL(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, ref float x, ref float y, bool Uzat)
		{
			double a = x, b = y;
			bool r = KesisimLL(x1, y1, x2, y2, x3, y3, x4, y4, ref a, ref b, Uzat);
			x = (float)a;
			y = (float)b;
			return r;
		}
		public static bool KesisimLL(Vec2 p1, Vec2 p2, Vec2 p3, Vec2 p4, ref Vec2 Kes, bool Uzat)
		{
			return KesisimLL(p1.X, p1.Y, p2.X, p2.Y, p3.X, p3.Y, p4.X, p4.Y, ref Kes.X, ref Kes.Y, Uzat);
		}
		public static bool KesisimLL(PointF p1, PointF p2, PointF p3, PointF p4, ref PointF Kes, bool Uzat)
		{
			double x = Kes.X, y = Kes.Y;
			bool r = KesisimLL(p1.X, p1.Y, p2.X, p2.Y, p3.X, p3.Y, p4.X, p4.Y, ref x, ref y, Uzat);
			Kes = new PointF((float)x, (float)y);
			return r;
		}

		// line-circle intersection; returns how many points were found (Uzat: endless line, else on the segment)
		public static int KesisimLC(double x1, double y1, double x2, double y2, double cx, double cy, double r, ref double xo1, ref double yo1, ref double xo2, ref double yo2, bool Uzat)
		{
			double dx = x2 - x1, dy = y2 - y1;
			double a = dx * dx + dy * dy;
			double b = 2 * (dx * (x1 - cx) + dy * (y1 - cy));
			double c = (x1 - cx) * (x1 - cx) + (y1 - cy) * (y1 - cy) - r * r;
			double disk = b * b - 4 * a * c;
			if (a < Tol || disk < 0)
			{
				return 0;
			}
			double[] t = new double[] { (-b - Math.Sqrt(disk)) / (2 * a), (-b + Math.Sqrt(disk)) / (2 * a) };
			int n = 0;
			for (int i = 0; i < 2; i++)
			{
				if (Uzat || (t[i] >= -Tol && t[i] <= 1 + Tol))
				{
					if (n == 0)
					{
						xo1 = x1 + t[i] * dx;
						yo1 = y1 + t[i] * dy;
					}
					else
					{
						xo2 = x1 + t[i] * dx;
						yo2 = y1 + t[i] * dy;
					}
					n++;
				}
			}
			return n;
		}

		// line-arc intersection; the arc runs counter-clockwise from BasAci to SonAci (radians)
		public static byte KesisimLA(double x1, double y1, double x2, double y2, double cx, double cy, double r, double BasAci, double SonAci, ref double xo1, ref double yo1, ref double xo2, ref double yo2, bool Uzat)
		{
			double ax = 0, ay = 0, bx = 0, by = 0;
			int k = KesisimLC(x1, y1, x2, y2, cx, cy, r, ref ax, ref ay, ref bx, ref by, Uzat);
			double[] px = new double[] { ax, bx };
			double[] py = new double[] { ay, by };
			double aralik = AciDuz(SonAci - BasAci);
			byte n = 0;
			for (int i = 0; i < k; i++)
			{
				if (AciDuz(AciBul(cx, cy, px[i], py[i]) - BasAci) <= aralik + Tol)
				{
					if (n == 0)
					{
						xo1 = px[i];
						yo1 = py[i];
					}
					else
					{
						xo2 = px[i];
						yo2 = py[i];
					}
					n++;
				}
			}
			return n;
		}

		public static PointF OrtaNokta(PointF a, PointF b)
		{
			return new PointF((a.X + b.X) / 2f, (a.Y + b.Y) / 2f);
		}
		public static PointF OrtaNokta(PointF a, PointF b, float Oran)
		{
			return new PointF(a.X + (b.X - a.X) * Oran, a.Y + (b.Y - a.Y) * Oran);
		}
		public static Point OrtaNokta(Point a, Point b)
		{
			return new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2);
		}
		public static void OrtaNokta(PointF a, PointF b, ref PointF Sonuc)
		{
			Sonuc = OrtaNokta(a, b);
		}
		public static PointF OrtaNokta(float x1, float y1, float x2, float y2)
		{
			return new PointF((x1 + x2) / 2f, (y1 + y2) / 2f);
		}
		public static Vec2 OrtaNoktaVec2(PointF a, PointF b)
		{
			return OrtaNoktaVec2(a, b, 0.5f);
		}
		public static Vec2 OrtaNoktaVec2(PointF a, PointF b, float Oran)
		{
			return new Vec2(a.X + (b.X - a.X) * (double)Oran, a.Y + (b.Y - a.Y) * (double)Oran);
		}

		public static double Uzunluk(PointF a, PointF b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		// direction of the segment in radians, 0..2pi
		public static double AciBul(double x1, double y1, double x2, double y2)
		{
			return AciDuz(Math.Atan2(y2 - y1, x2 - x1));
		}
		public static double AciBul(float x1, float y1, float x2, float y2)
		{
			return AciBul((double)x1, (double)y1, (double)x2, (double)y2);
		}
		public static double AciBul(PointF a, PointF b)
		{
			return AciBul((double)a.X, (double)a.Y, (double)b.X, (double)b.Y);
		}
		// angle brought into 0..2pi
		public static double AciDuz(double a)
		{
			a = a % (2 * Math.PI);
			if (a < 0)
			{
				a += 2 * Math.PI;
			}
			return a;
		}

		// the point (dx, dy) turned by Aci about (cx, cy)
		public static void NoktaDondur(double cx, double cy, double dx, double dy, double Aci, out double x, out double y)
		{
			x = cx + dx * Math.Cos(Aci) - dy * Math.Sin(Aci);
			y = cy + dx * Math.Sin(Aci) + dy * Math.Cos(Aci);
		}
		public static void NoktaDondur(PointF p, float dx, float dy, float Aci, ref PointF Sonuc)
		{
			double x, y;
			NoktaDondur(p.X, p.Y, dx, dy, Aci, out x, out y);
			Sonuc = new PointF((float)x, (float)y);
		}

		// p1 moved by Mesafe away from p2, on the line p2-p1
		public static void NoktaUzat(PointF p1, PointF p2, double Mesafe, ref PointF Sonuc)
		{
			double u = Uzunluk(p1, p2);
			Sonuc = new PointF((float)(p1.X + (p1.X - p2.X) / u * Mesafe), (float)(p1.Y + (p1.Y - p2.Y) / u * Mesafe));
		}

		// centre and area of a polygon given as x0,y0,x1,y1...
		public static void PoliAgMer(ref double cx, ref double cy, ref double Alan, double[] xy)
		{
			int n = xy.Length / 2;
			double a = 0, sx = 0, sy = 0;
			for (int i = 0; i < n; i++)
			{
				int j = (i + 1) % n;
				double k = xy[2 * i] * xy[2 * j + 1] - xy[2 * j] * xy[2 * i + 1];
				a += k;
				sx += (xy[2 * i] + xy[2 * j]) * k;
				sy += (xy[2 * i + 1] + xy[2 * j + 1]) * k;
			}
			a /= 2;
			Alan = Math.Abs(a);
			if (a != 0)
			{
				cx = sx / (6 * a);
				cy = sy / (6 * a);
			}
		}
		public static void PoliAgMer(ref double cx, ref double cy, ref double Alan, PointF[] p)
		{
			double[] xy = new double[2 * p.Length];
			for (int i = 0; i < p.Length; i++)
			{
				xy[2 * i] = p[i].X;
				xy[2 * i + 1] = p[i].Y;
			}
			PoliAgMer(ref cx, ref cy, ref Alan, xy);
		}
		public static Vec2 PoliAgMer(List<Vec2> p, out double Alan, bool Mutlak)
		{
			double a = 0, sx = 0, sy = 0;
			for (int i = 0; i < p.Count; i++)
			{
				Vec2 v = p[i], w = p[(i + 1) % p.Count];
				double k = v.X * w.Y - w.X * v.Y;
				a += k;
				sx += (v.X + w.X) * k;
				sy += (v.Y + w.Y) * k;
			}
			Alan = Mutlak ? Math.Abs(a / 2) : a / 2;
			if (a == 0)
			{
				return new Vec2(double.NaN, double.NaN);
			}
			return new Vec2(sx / (3 * a), sy / (3 * a));
		}
		// several rings (holes turn the other way): centre and total area
		public static Vec2 PoliAgMer(IList<List<Vec2>> p, out double Alan)
		{
			double sx = 0, sy = 0;
			Alan = 0;
			foreach (List<Vec2> halka in p)
			{
				double a;
				Vec2 m = PoliAgMer(halka, out a, false);
				if (a != 0)
				{
					sx += m.X * a;
					sy += m.Y * a;
					Alan += a;
				}
			}
			return new Vec2(sx / Alan, sy / Alan);
		}

		public static double PolyAlan(List<Vec2> p, bool Mutlak)
		{
			double a;
			PoliAgMer(p, out a, Mutlak);
			return a;
		}
		public static double PolyAlan(PointF[] p, int n, bool Mutlak)
		{
			List<Vec2> l = new List<Vec2>(n);
			for (int i = 1; i <= n; i++)
			{
				l.Add(new Vec2(p[i].X, p[i].Y));
			}
			return PolyAlan(l, Mutlak);
		}
		public static double PolyCevre(Vec2[] p, int n)
		{
			double c = 0;
			for (int i = 1; i <= n; i++)
			{
				Vec2 d = p[i % n + 1] - p[i];
				c += Math.Sqrt(d.X * d.X + d.Y * d.Y);
			}
			return c;
		}

		// point in polygon (even-odd rule)
		public static bool PoligonIcindeMi(IList<Vec2> p, double x, double y)
		{
			bool ic = false;
			for (int i = 0, j = p.Count - 1; i < p.Count; j = i++)
			{
				if ((p[i].Y > y) != (p[j].Y > y) && x < (p[j].X - p[i].X) * (y - p[i].Y) / (p[j].Y - p[i].Y) + p[i].X)
				{
					ic = !ic;
				}
			}
			return ic;
		}
		public static bool PoligonIcindeMi(IList<Vec2> p, Vec2 n)
		{
			return PoligonIcindeMi(p, n.X, n.Y);
		}
		public static bool PoligonIcindeMi(IList<Vec2> p, float x, float y)
		{
			return PoligonIcindeMi(p, (double)x, (double)y);
		}
		// edges as rows [start, unit direction, (length, length + tolerance)]; Uzak = distance to the nearest edge
		public static bool PoligonIcindeMi(IList<Vec2[]> Kenarlar, Vec2 n, ref double Tol, out double Uzak)
		{
			List<Vec2> p = new List<Vec2>(Kenarlar.Count);
			Uzak = double.MaxValue;
			foreach (Vec2[] k in Kenarlar)
			{
				p.Add(k[0]);
				Vec2 d = n - k[0];
				double t = Math.Max(0, Math.Min(k[2].X, d.X * k[1].X + d.Y * k[1].Y));
				Vec2 e = d - k[1] * t;
				Uzak = Math.Min(Uzak, Math.Sqrt(e.X * e.X + e.Y * e.Y));
			}
			return PoligonIcindeMi(p, n.X, n.Y);
		}

		// sorts the array and returns the old index of each sorted item
		public static int[] ArraySort(double[] a)
		{
			int[] s = new int[a.Length];
			for (int i = 0; i < s.Length; i++)
			{
				s[i] = i;
			}
			Array.Sort(a, s);
			return s;
		}
		public static int[] ArraySort(int[] a)
		{
			int[] s = new int[a.Length];
			for (int i = 0; i < s.Length; i++)
			{
				s[i] = i;
			}
			Array.Sort(a, s);
			return s;
		}
		// index of the greatest item
		public static int ArrayMaxMem(double[] a)
		{
			int m = 0;
			for (int i = 1; i < a.Length; i++)
			{
				if (a[i] > a[m])
				{
					m = i;
				}
			}
			return m;
		}
		// adds the value unless one within Tol is there; Sirala keeps the list sorted
		public static void ArrayElVar(List<double> l, double a, double Tol, bool Sirala)
		{
			foreach (double d in l)
			{
				if (Math.Abs(d - a) <= Tol)
				{
					return;
				}
			}
			l.Add(a);
			if (Sirala)
			{
				l.Sort();
			}
		}
		public static double Max(bool Mutlak, double[] a)
		{
			double m = double.MinValue;
			foreach (double d in a)
			{
				m = Math.Max(m, Mutlak ? Math.Abs(d) : d);
			}
			return m;
		}

		// roots of a x² + b x + c = 0 (NaN when there are none)
		public static void Kokler2der(double a, double b, double c, ref double r1, ref double r2)
		{
			double d = b * b - 4 * a * c;
			if (a == 0)
			{
				r1 = r2 = -c / b;
				return;
			}
			r1 = (-b + Math.Sqrt(d)) / (2 * a);
			r2 = (-b - Math.Sqrt(d)) / (2 * a);
		}
		public static double Facto(double a)
		{
			double r = 1;
			for (int i = 2; i <= a; i++)
			{
				r *= i;
			}
			return r;
		}

		public static void swap<T>(ref T a, ref T b)
		{
			T c = a;
			a = b;
			b = c;
		}

		public static ulong RandomID()
		{
			byte[] b = new byte[8];
			RandomGenerator.NextBytes(b);
			return BitConverter.ToUInt64(b, 0);
		}
		public static string RandomStr(int n)
		{
			const string h = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			char[] c = new char[n];
			for (int i = 0; i < n; i++)
			{
				c[i] = h[RandomGenerator.Next(h.Length)];
			}
			return new string(c);
		}
	}
}

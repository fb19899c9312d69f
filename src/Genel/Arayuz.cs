using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Genel
{
	// "Arayuz" module: file helpers of the .ist "name value" format, language and debug switches
	public static class Arayuz
	{
		public static readonly string nl = "\r\n";
		public static bool Debugging = false;
		public static bool DebugStop1 = false;
		public static bool DebugStop2 = false;
		public static string DebugHelp = "";
		public static bool DemoMode = false;
		public static string ExePath = AppDomain.CurrentDomain.BaseDirectory;
		public static string KilitIsim = "";

		[Serializable]
		public class List2<T> : List<T>
		{
			public T Last
			{
				get { return this[Count - 1]; }
				set { this[Count - 1] = value; }
			}
			public T Add2(T a)
			{
				Add(a);
				return a;
			}
		}

		public class DosyaOkumaSonucu
		{
			public List<string> Hatalar = new List<string>();
			public List<string> Uyarilar = new List<string>();

			public DosyaOkumaSonucu()
			{
			}
			public DosyaOkumaSonucu(string Hata)
			{
				Hatalar.Add(Hata);
			}
			public bool HataVar
			{
				get { return Hatalar.Count > 0; }
			}
			public void AddError(string a)
			{
				Hatalar.Add(a);
			}
			public void AddWarning(string a)
			{
				Uyarilar.Add(a);
			}
			public void HataUyariBildir(string Dosya)
			{
				if (Hatalar.Count == 0 && Uyarilar.Count == 0)
				{
					return;
				}
				string s = Dosya + nl;
				foreach (string h in Hatalar)
				{
					s += nl + h;
				}
				foreach (string u in Uyarilar)
				{
					s += nl + u;
				}
				DialogBox.MessageBox(s, HataVar ? DilGenel.cl("Hata", "Error") : DilGenel.cl("Uyarı", "Warning"));
			}
		}

		public class DilGenel
		{
			public static int DilNo = 1;
			protected string[] aa;
			protected const string x = "XXXXXXX";

			public static string cl(string tr, string en)
			{
				return DilNo == 1 ? tr : en;
			}
			public string c(string tr, string en)
			{
				return DilNo == 1 ? tr : en;
			}
		}

		public static class Birimler
		{
			public enum Hane
			{
				Bir = 1,
				Iki = 2,
				Uc = 3,
				Dort = 4
			}
			public static string Uzunluk_birim()
			{
				return " m";
			}
			public static string Kuvvet_birim()
			{
				return " kN";
			}
			public static string Kesme_birim()
			{
				return " kN";
			}
			public static string Aci_birim()
			{
				return "°";
			}
			public static string Gerilme_birim()
			{
				return " kN/m²";
			}
			public static string Yogunluk_birim()
			{
				return " kN/m³";
			}
			public static string EnKesit_eylemsiz_birim()
			{
				return " kN/m";
			}
			// the walls keep SI values (N, m, radian); the report shows them in the display units of Istinat.Optim.Services.Units
			// its callers format angles (followed by Aci_birim)
			public static string Format(double a, Hane b)
			{
				return Istinat.Optim.Services.Units.FromSI(a, Istinat.Optim.Services.Units.DimensionEnum.Angle).ToString("F" + (int)b, CultureInfo.InvariantCulture);
			}
			// a material strength (its callers append " MPa")
			public static string Format(double a, Hane b, Hane c, int dim)
			{
				return Number(Istinat.Optim.Services.Units.StressConvert(a, Istinat.Optim.Services.Units.StressEnum.StressPascal, Istinat.Optim.Services.Units.StressEnum.StressMpascal), b, c);
			}
			// force per length to the power dim (line load -1, stress -2, unit weight -3)
			public static string Format2(double a, Hane b, Hane c, int dim)
			{
				return Number(Istinat.Optim.Services.Units.FromSI(a, Istinat.Optim.Services.Units.DimensionEnum.Force, 1, Istinat.Optim.Services.Units.DimensionEnum.Length, dim), b, c);
			}
			static string Number(double a, Hane b, Hane c)
			{
				string f = "0";
				if ((int)b > 0)
				{
					f += "." + new string('0', Math.Min((int)c, (int)b)) + new string('#', Math.Max((int)b - (int)c, 0));
				}
				return a.ToString(f, CultureInfo.InvariantCulture);
			}
		}

		public static class Dosyalama
		{
			// one space-free token for a text of a space separated line
			public static string Yazi2Tablo(string a)
			{
				if (string.IsNullOrEmpty(a))
				{
					return "%";
				}
				return a.Replace("%", "%25").Replace(" ", "%20").Replace("\r", "%0D").Replace("\n", "%0A");
			}
			public static string Tablo2Yazi(string a)
			{
				if (a == "%")
				{
					return "";
				}
				return a.Replace("%0A", "\n").Replace("%0D", "\r").Replace("%20", " ").Replace("%25", "%");
			}
		}

		static string Yazi(object a)
		{
			if (a is double)
			{
				return ((double)a).ToString("R", CultureInfo.InvariantCulture);
			}
			if (a is float)
			{
				return ((float)a).ToString("R", CultureInfo.InvariantCulture);
			}
			if (a is PointF)
			{
				return Yazi(((PointF)a).X) + " " + Yazi(((PointF)a).Y);
			}
			if (a is Vec2)
			{
				return Yazi(((Vec2)a).X) + " " + Yazi(((Vec2)a).Y);
			}
			if (a is IFormattable)
			{
				return ((IFormattable)a).ToString(null, CultureInfo.InvariantCulture);
			}
			return a == null ? "" : a.ToString();
		}

		// one line "name value"; lists of points and texts: "name count", then one "_ value" line each; other lists on the name line
		public static void DegisYaz<T>(StreamWriter sw, string name, T value)
		{
			object o = value;
			if (o is string)
			{
				sw.WriteLine(name + " " + o);
			}
			else if (o is IEnumerable<PointF> || o is IEnumerable<Vec2> || o is IEnumerable<string>
				|| (o == null && (typeof(IEnumerable<PointF>).IsAssignableFrom(typeof(T)) || typeof(IEnumerable<Vec2>).IsAssignableFrom(typeof(T)) || typeof(IEnumerable<string>).IsAssignableFrom(typeof(T)))))
			{
				List<string> s = new List<string>();
				if (o != null)
				{
					foreach (object e in (IEnumerable)o)
					{
						s.Add(Yazi(e));
					}
				}
				sw.WriteLine(name + " " + s.Count);
				foreach (string e in s)
				{
					sw.WriteLine("_ " + e);
				}
			}
			else if (o is IEnumerable)
			{
				string s = name;
				foreach (object e in (IEnumerable)o)
				{
					s += " " + Yazi(e);
				}
				sw.WriteLine(s);
			}
			else
			{
				sw.WriteLine(name + " " + Yazi(o));
			}
		}

		public static int DegisYer(List<string> Satir, string name)
		{
			for (int i = 0; i < Satir.Count; i++)
			{
				if (Satir[i] == name || Satir[i] != null && Satir[i].StartsWith(name + " "))
				{
					return i;
				}
			}
			return -1;
		}

		static bool Deger(List<string> Satir, string name, out string value)
		{
			int i = DegisYer(Satir, name);
			if (i < 0)
			{
				value = "";
				return false;
			}
			value = Satir[i].Length > name.Length ? Satir[i].Substring(name.Length + 1) : "";
			return true;
		}

		static List<string> Satirlar(List<string> Satir, string name)
		{
			List<string> r = new List<string>();
			string a;
			if (!Deger(Satir, name, out a))
			{
				return null;
			}
			int n = MyM.SayiYapI(a);
			int i = DegisYer(Satir, name);
			for (int j = 1; j <= n && i + j < Satir.Count; j++)
			{
				string s = Satir[i + j];
				r.Add(s.StartsWith("_ ") ? s.Substring(2) : s);
			}
			return r;
		}

		public static void DegisOku(List<string> Satir, string name, out string value)
		{
			Deger(Satir, name, out value);
		}
		public static void DegisOku(List<string> Satir, string name, ref double value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = MyM.SayiYap(a);
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref double value, double Varsayilan)
		{
			string a;
			value = Deger(Satir, name, out a) ? MyM.SayiYap(a) : Varsayilan;
		}
		public static void DegisOku(List<string> Satir, string name, ref float value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = (float)MyM.SayiYap(a);
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref int value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = MyM.SayiYapI(a);
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref int value, int Varsayilan)
		{
			string a;
			value = Deger(Satir, name, out a) ? MyM.SayiYapI(a) : Varsayilan;
		}
		public static void DegisOku(List<string> Satir, string name, ref byte value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = (byte)MyM.SayiYapI(a);
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref bool value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = a.Trim().ToLower() == "true";
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref PointF value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				double[] d = YaziBold(a, new string[] { " " });
				value = new PointF((float)d[0], (float)d[1]);
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref double[] value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = YaziBold(a, new string[] { " " });
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref List<double> value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = new List<double>(YaziBold(a, new string[] { " " }));
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref int[] value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				double[] d = YaziBold(a, new string[] { " " });
				value = new int[d.Length];
				for (int i = 0; i < d.Length; i++)
				{
					value[i] = (int)d[i];
				}
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref List<bool> value)
		{
			string a;
			if (Deger(Satir, name, out a))
			{
				value = new List<bool>();
				foreach (string s in YaziBols(a, 2, new string[] { " " }))
				{
					value.Add(s.ToLower() == "true");
				}
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref string[] value)
		{
			List<string> r = Satirlar(Satir, name);
			if (r != null)
			{
				value = r.ToArray();
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref List<PointF> value)
		{
			List<string> r = Satirlar(Satir, name);
			if (r != null)
			{
				value = new List<PointF>();
				foreach (string s in r)
				{
					double[] d = YaziBold(s, new string[] { " " });
					value.Add(new PointF((float)d[0], (float)d[1]));
				}
			}
		}
		public static void DegisOku(List<string> Satir, string name, ref Vec2[] value)
		{
			List<string> r = Satirlar(Satir, name);
			if (r != null)
			{
				value = new Vec2[r.Count];
				for (int i = 0; i < r.Count; i++)
				{
					double[] d = YaziBold(r[i], new string[] { " " });
					value[i] = new Vec2(d[0], d[1]);
				}
			}
		}
		// "name count" followed by count rows of "Adet" numbers each
		public static void DegisOku(List<string> Satir, string name, int Adet, ref double[] value)
		{
			string a;
			if (!Deger(Satir, name, out a))
			{
				return;
			}
			int n = MyM.SayiYapI(a);
			int k = DegisYer(Satir, name);
			value = new double[n * Adet];
			for (int j = 0; j < n; j++)
			{
				double[] d = YaziBold(Satir[k + 1 + j], new string[] { " " });
				for (int i = 0; i < Adet && i < d.Length; i++)
				{
					value[j * Adet + i] = d[i];
				}
			}
		}

		// after a save: in debug mode tell which names stand more than once in the file
		public static void DegiskenKontrol(string Dosya)
		{
			if (!Debugging)
			{
				return;
			}
			HashSet<string> adlar = new HashSet<string>();
			string s = "";
			foreach (string satir in File.ReadAllLines(Dosya))
			{
				string ad = satir.Split(' ')[0];
				if (ad != "_" && !adlar.Add(ad))
				{
					s += nl + ad;
				}
			}
			if (s != "")
			{
				DialogBox.MessageBox(Dosya + nl + s, "DegiskenKontrol");
			}
		}

		public static double[] YaziBold(string Yazi, string[] Ayrac)
		{
			string[] p = YaziBols(Yazi, 2, Ayrac);
			double[] r = new double[p.Length];
			for (int i = 0; i < p.Length; i++)
			{
				r[i] = MyM.SayiYap(p[i]);
			}
			return r;
		}

		// Mod 0: every piece; 1: empty pieces dropped; 2: pieces trimmed and empty ones dropped
		public static string[] YaziBols(string Yazi, int Mod, string[] Ayrac)
		{
			string[] p = Yazi.Split(Ayrac, Mod == 0 ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries);
			if (Mod != 2)
			{
				return p;
			}
			List<string> r = new List<string>();
			foreach (string s in p)
			{
				if (s.Trim() != "")
				{
					r.Add(s.Trim());
				}
			}
			return r.ToArray();
		}

		// 0 Turkish, 1 English
		public static int StaDil(bool Otomatik)
		{
			if (Otomatik)
			{
				return CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "tr" ? 0 : 1;
			}
			return DilGenel.DilNo == 1 ? 0 : 1;
		}

		public static int ThreadLanguage()
		{
			return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "tr" ? 0 : 1;
		}

		public static bool DemoWarning()
		{
			if (!DemoMode)
			{
				return false;
			}
			DialogBox.MessageBox(DilGenel.cl("Bu işlem demo sürümde yapılamaz.", "This is not available in the demo version."), "Demo");
			return true;
		}

		public static void DebugSkipChk(uint No, string Bilgi)
		{
			if (Debugging)
			{
				System.Diagnostics.Debug.WriteLine(No + " " + Bilgi);
			}
		}

		public static string GetFolderOf(string Dosya)
		{
			return Path.GetDirectoryName(Dosya) + Path.DirectorySeparatorChar;
		}

		// the box fills the graphics (y upwards); returns scale, visible width, visible height, centre x, centre y
		public static float[] FitToGraphics(Graphics g, float xMin, float xMax, float yMax, float yMin)
		{
			RectangleF r = g.VisibleClipBounds;
			float cx = (xMin + xMax) / 2f;
			float cy = (yMin + yMax) / 2f;
			float scale = Math.Min(r.Width / Math.Abs(xMax - xMin), r.Height / Math.Abs(yMax - yMin));
			g.TranslateTransform(r.X + r.Width / 2f, r.Y + r.Height / 2f);
			g.ScaleTransform(scale, -scale);
			g.TranslateTransform(-cx, -cy);
			return new float[] { scale, r.Width / scale, r.Height / scale, cx, cy };
		}

		public static PointF[] CrtPntF(params float[] xy)
		{
			PointF[] r = new PointF[xy.Length / 2];
			for (int i = 0; i < r.Length; i++)
			{
				r[i] = new PointF(xy[2 * i], xy[2 * i + 1]);
			}
			return r;
		}
		public static PointF[] CrtPntF(params double[] xy)
		{
			PointF[] r = new PointF[xy.Length / 2];
			for (int i = 0; i < r.Length; i++)
			{
				r[i] = new PointF((float)xy[2 * i], (float)xy[2 * i + 1]);
			}
			return r;
		}
		public static PointF[] CrtPntF(double[] x, double[] y)
		{
			PointF[] r = new PointF[x.Length];
			for (int i = 0; i < r.Length; i++)
			{
				r[i] = new PointF((float)x[i], (float)y[i]);
			}
			return r;
		}

		// pixels row by row from the top, R G B; Bas is the index of the first byte
		public static byte[] Bitmap2ByteRGB24(Bitmap bmp, int Bas)
		{
			return Bitmap2Byte(bmp, Bas, 3);
		}
		// pixels row by row from the top, R G B A; Bas is the index of the first byte
		public static byte[] Bitmap2ByteRGBA32(Bitmap bmp, int Bas)
		{
			return Bitmap2Byte(bmp, Bas, 4);
		}
		static byte[] Bitmap2Byte(Bitmap bmp, int Bas, int n)
		{
			byte[] r = new byte[Bas + n * bmp.Width * bmp.Height];
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			byte[] p = new byte[bd.Stride * bmp.Height];
			System.Runtime.InteropServices.Marshal.Copy(bd.Scan0, p, 0, p.Length);
			bmp.UnlockBits(bd);
			int k = Bas;
			for (int y = 0; y < bmp.Height; y++)
			{
				for (int x = 0; x < bmp.Width; x++)
				{
					int i = y * bd.Stride + 4 * x;
					r[k] = p[i + 2];
					r[k + 1] = p[i + 1];
					r[k + 2] = p[i];
					if (n == 4)
					{
						r[k + 3] = p[i + 3];
					}
					k += n;
				}
			}
			return r;
		}
	}
}

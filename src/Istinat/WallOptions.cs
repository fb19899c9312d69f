/*
 * Keeps the option set for a wall design: scalar factors, two lists of three-factor load
 * combinations, allowed bar lists and a nested struct of detailing limits, plus a WallCons helper
 * that places mark text. Both WallOptions constructors create the lists before calling
 * ResetValues, which needs them. The List<string> constructor then overwrites the defaults from
 * saved key lines, but only when WallOpSaveVer reads 2. DosyaYaz writes that version and the same
 * keys, each list as a count line followed by one "_" line per entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Genel;



namespace Istinat
{

	public partial class WallCons : WallGen
	{



     

		/// <summary>
		/// Places the mark for bar Sira at Noktalar[Sira]. With no labels it draws Dil.Mark and the
		/// bar's Code as text; otherwise it moves label Sira there. Sira must index Noktalar,
		/// Sonuclar.bars and, when given, Etiketler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void DrawMark(Graphics Grafik, Font Yazi, Label[] Etiketler, PointF[] Noktalar, int Sira)
		{
			PointF[] Nokta;
			// PointF is a struct copied into this new array, so whatever DonusturNoktalar does to
			// Nokta leaves Noktalar unchanged.
			Nokta = new PointF[] { Noktalar[Sira] };

			Grafik.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, Nokta);
		   
			if (Etiketler == null)
			{
				// The state is saved before ResetTransform and restored after drawing, so the
				// caller's transform is back in place for later drawing.
				AdjGrStOut2 = Grafik.Save();

				Grafik.ResetTransform();
				
				Grafik.DrawString(Dil.Mark + " " + Sonuclar.bars[Sira].Code, Yazi, System.Drawing.Brushes.Black, Nokta[0]);

				   
				Grafik.Restore(AdjGrStOut2);
			}
			else
			{
				// The int cast truncates toward zero, e.g. X 12.7 gives Left 12.
				Etiketler[Sira].Left = (int)Nokta[0].X;
				Etiketler[Sira].Top = (int)Nokta[0].Y;



			}
		}

		[Serializable]
		internal struct IndexPair
		{
			internal int First;
			internal int Second;
		}
	}


	[Serializable]
	public class WallOptions
	{


		public double SeisSoilAlwStrMultp;
		public double KayGuvFakOluYuk;
		public double KayGuvFakDep;
		public double DevGuvFakOluYuk;
		public double DevGuvFakDep;
		public double RSunekKats, CelikGuvCarp, BetonGuvCarp, ToptanGocmeGuvFak, TopGocYarKont, TopGocYarOran;
		public bool disustuneaktifyuk;
		public bool duseysurtunmekuvkullan;
		public bool negatifzemingerilmesiduzelt;
		/// <summary>
		/// ResetValues fills three defaults, (1.4,1.6,0), (1,1,1) and (0.9,0,1); the saved-file
		/// constructor replaces them with the LoadFac2 entries.
		/// </summary>
		public List<YukKomb> LoadFac;
		/// <summary>
		/// ResetValues never touches this list, so it stays empty unless it is filled from the
		/// LoadFacInc key.
		/// </summary>
		public List<YukKomb> LoadFacInc;
		public DemirSnif IstDon;
		public DonatiKis DonKis;


		/// <summary>
		/// Held by value inside WallOptions: calls made through this.DonKis change the stored copy,
		/// but a copy taken into a local is independent.
		/// </summary>
		[Serializable]
		public struct DonatiKis
		{
			public const double DefDemBoy = 12;// Bu değişken kodda parametredir.
			public double PasPayi;

			public double AnaAraMax;

			public double AnaAraMin;
			public double AnaAraMaxKesYukOr;

			public double AnaDonUzunYuvarla;

			public double DagAraMax;
			public double DagAlanAnaOran;

			public double DagAraMaxKesYukOr;

			public double DagDemUzun;
			public DemirSnif.Demir DagCap;


			// // ''Enteresan parametreler
			public double KenetBoy;

			public double MaxDemBoy;// Sipariş edilecek max boy kalıba göre değer verilmeli. Default=12
			public double CirozAra, CirozCap;
			public float KancaBoy;

			// // Pursantaj
			public double PursantajMin;
			public double PursantajMax;
			// // Türkiye Bina Deprem Yönetmeliği
			public double RotreOranDus;

			public double RotreOranYat;
			public double RotreDonArkaOran;



			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void DosyaOku(List<string> Satir)
			{
				// Starts from the defaults before any key is read, so whatever the struct held
				// before is reset too.
				ResetValues();

				 

				Genel.Arayuz.DegisOku(Satir, "PasPayi", ref PasPayi);
				Genel.Arayuz.DegisOku(Satir, "AnaAraMax", ref AnaAraMax);
				Genel.Arayuz.DegisOku(Satir, "AnaAraMin", ref AnaAraMin);
				Genel.Arayuz.DegisOku(Satir, "AnaAraMaxKesYukOr", ref AnaAraMaxKesYukOr);
				Genel.Arayuz.DegisOku(Satir, "AnaDonUzunYuvarla", ref AnaDonUzunYuvarla);

				Genel.Arayuz.DegisOku(Satir, "DagAraMax", ref DagAraMax);
				Genel.Arayuz.DegisOku(Satir, "DagDemUzun", ref DagDemUzun);
				Genel.Arayuz.DegisOku(Satir, "DagAlanAnaOran", ref DagAlanAnaOran);
				Genel.Arayuz.DegisOku(Satir, "DagAraMaxKesYukOr", ref DagAraMaxKesYukOr);

				string Ekle = "";
				Genel.Arayuz.DegisOku(Satir, "DagCap", out Ekle);
				// The DagCap value is split at a space into diameter and flag. For "12 True", Cap
				// is 12 and Sarilasinmi is true, as the flag is compared after ToLower.
				string[] Parca = Genel.Arayuz.YaziBols(Ekle, 2, new string[] { " " });

				byte Cap = (byte)Genel.MyM.SayiYap(Parca[0]);
				bool Sarilasinmi;
				Sarilasinmi = Parca[1].ToLower() == "true";

				// A diameter of 0 skips the assignment, so the ResetValues default DagCap stays.
				if (Cap > 0)
					DagCap = new DemirSnif.Demir(Cap, Sarilasinmi);

				 
				Genel.Arayuz.DegisOku(Satir, "CirozAra", ref CirozAra);
				// A zero or negative spacing or diameter is not kept; it falls back to 1 or 0.01,
				// the same values ResetValues sets.
				if (CirozAra <= 0)
					CirozAra = 1d;
				Genel.Arayuz.DegisOku(Satir, "CirozCap", ref CirozCap);
				if (CirozCap <= 0)
					CirozCap = 0.01;
				Genel.Arayuz.DegisOku(Satir, "KenetBoy", ref KenetBoy);
				Genel.Arayuz.DegisOku(Satir, "KancaBoy", ref KancaBoy);
				Genel.Arayuz.DegisOku(Satir, "PursantajMin", ref PursantajMin);
				Genel.Arayuz.DegisOku(Satir, "PursantajMax", ref PursantajMax);
				Genel.Arayuz.DegisOku(Satir, "RotreOranDus", ref RotreOranDus);
				Genel.Arayuz.DegisOku(Satir, "RotreOranYat", ref RotreOranYat);
				Genel.Arayuz.DegisOku(Satir, "RotreDonArkaOran", ref RotreDonArkaOran, 0.3333);
				Genel.Arayuz.DegisOku(Satir, "MaxDemBoy", ref MaxDemBoy);

				// MaxDemBoy is fixed first because DagDemUzun falls back to it. With MaxDemBoy 9
				// and DagDemUzun 0 saved, DagDemUzun becomes 9; with both 0, both become 12.
				if (MaxDemBoy <= 0)
					MaxDemBoy = DefDemBoy;

				if (DagDemUzun <= 0)
					DagDemUzun = MaxDemBoy;


			}
			/// <summary>
			/// Writes each field under the key DosyaOku reads, with DagCap as its KayitBilgisi
			/// text. The result is always empty, which lets WallOptions.DosyaYaz go on and return
			/// empty as well.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal string DosyaYaz(System.IO.StreamWriter StWrt)
			{



				Genel.Arayuz.DegisYaz(StWrt, "PasPayi", PasPayi);
				Genel.Arayuz.DegisYaz(StWrt, "AnaAraMax", AnaAraMax);
				Genel.Arayuz.DegisYaz(StWrt, "AnaAraMin", AnaAraMin);
				Genel.Arayuz.DegisYaz(StWrt, "AnaAraMaxKesYukOr", AnaAraMaxKesYukOr);
				Genel.Arayuz.DegisYaz(StWrt, "AnaDonUzunYuvarla", AnaDonUzunYuvarla);

				Genel.Arayuz.DegisYaz(StWrt, "DagAraMax", DagAraMax);
				Genel.Arayuz.DegisYaz(StWrt, "DagDemUzun", DagDemUzun);
				Genel.Arayuz.DegisYaz(StWrt, "DagAlanAnaOran", DagAlanAnaOran);
				Genel.Arayuz.DegisYaz(StWrt, "DagAraMaxKesYukOr", DagAraMaxKesYukOr);

				Genel.Arayuz.DegisYaz(StWrt, "DagCap", DagCap.KayitBilgisi());

				 

				Genel.Arayuz.DegisYaz(StWrt, "CirozAra", CirozAra);
				Genel.Arayuz.DegisYaz(StWrt, "CirozCap", CirozCap);

				Genel.Arayuz.DegisYaz(StWrt, "KenetBoy", KenetBoy);
				Genel.Arayuz.DegisYaz(StWrt, "KancaBoy", KancaBoy);
				Genel.Arayuz.DegisYaz(StWrt, "PursantajMin", PursantajMin);
				Genel.Arayuz.DegisYaz(StWrt, "PursantajMax", PursantajMax);
				Genel.Arayuz.DegisYaz(StWrt, "RotreOranDus", RotreOranDus);
				Genel.Arayuz.DegisYaz(StWrt, "RotreOranYat", RotreOranYat);
				Genel.Arayuz.DegisYaz(StWrt, "RotreDonArkaOran", RotreDonArkaOran);
				Genel.Arayuz.DegisYaz(StWrt, "MaxDemBoy", MaxDemBoy);

				return "";
			}

			/// <summary>
			/// Sets every double and float field to NaN; DagCap is not changed.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void NaNValues()
			{
				PasPayi = double.NaN;
				AnaAraMax = double.NaN;
				AnaAraMin = double.NaN;
				AnaAraMaxKesYukOr = double.NaN;
				AnaDonUzunYuvarla = double.NaN;
				DagAraMax = double.NaN;
				DagDemUzun = double.NaN;
				DagAlanAnaOran = double.NaN;
				DagAraMaxKesYukOr = double.NaN;
				
				CirozAra = double.NaN;
				CirozCap = double.NaN;
				KancaBoy = float.NaN;
				KenetBoy = double.NaN;
				PursantajMin = double.NaN;
				PursantajMax = double.NaN;
				RotreOranDus = double.NaN;
				RotreOranYat = double.NaN;
				RotreDonArkaOran = double.NaN;
				MaxDemBoy = double.NaN;

			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ResetValues()
			{
				PasPayi = 0.05d;

				AnaAraMax = 0.2d;
				AnaAraMin = 0.08d;
				AnaAraMaxKesYukOr = 1.5d;
				AnaDonUzunYuvarla = 0.05d;

				DagAraMax = 0.3d;
				DagDemUzun = DefDemBoy;
				DagAlanAnaOran = 0.2d;
				DagAraMaxKesYukOr = 2;

				DagCap = new DemirSnif.Demir(12, true);
				CirozAra = 1d;
				CirozCap = 10d / 1000;

				KancaBoy = 8;
				KenetBoy = 40;
				PursantajMin = 3 / 1000d;
				PursantajMax = 0;//'Hesap edilmeyecek.
				RotreOranDus = 1.5d / 1000;
				RotreOranYat = 2.5d / 1000;
				RotreDonArkaOran = 0.33333;
				MaxDemBoy = DefDemBoy;

			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void KenetKancaBoy(byte Cap, out float KenetlenmeBoyu, out float KancaBoyu)
			{
				// Both lengths are multiples of the diameter as converted by Cap2Metre. With the
				// defaults KenetBoy 40 and KancaBoy 8, they are 40 and 8 times Cap2Metre(Cap).
				// KenetBoy is narrowed to float first.
				KenetlenmeBoyu = (float)KenetBoy * DemirSnif.Demir.Cap2Metre(Cap);
				KancaBoyu = KancaBoy * DemirSnif.Demir.Cap2Metre(Cap);
			}


		}

		[Serializable]
		public struct YukKomb
		{
			/// <summary>
			/// Factors in the order G, Q, E, as the constructor sets them. A default YukKomb has a
			/// null array, so YukTip and ToString throw on it.
			/// </summary>
			public double[] Yuk;
			public enum Tip : int
			{   // New 16/12/09: Explicitly not using Byte enum because it'll cause troubles with comboBox
				DeadDes = 0,
				QuakeDes = 1,
			}
			public Tip YukTip
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					// Any nonzero third factor makes it QuakeDes: (1.4,1.6,0) gives DeadDes and
					// (0.9,0,1) gives QuakeDes.
					if (Yuk[2] == 0)
						return Tip.DeadDes;
					else
						return Tip.QuakeDes;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public YukKomb(double G, double Q, double E)
			{
				Yuk = new double[] { G, Q, E };

			}


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				if (Yuk[0] == 0 && Yuk[1] == 0 && Yuk[2] == 0)
					return "-";


				// Each nonzero factor is written as its value and letter, and a zero one as three
				// spaces, with a tab after each, followed by the type text. For (1.4,1.6,0) the
				// result is "1.4 G  ", "1.6 Q  ", spaces, then Dil.Dead and Dil.Case. Numbers use
				// the current culture's format.
				string Sonuc = "";
				if (Yuk[0] != 0)
					Sonuc += Yuk[0] + " G  ";
				else
					Sonuc += "   ";

				Sonuc += "\t";

				if (Yuk[1] != 0)
					Sonuc += Yuk[1] + " Q  ";
				else
					Sonuc += "   ";

				Sonuc += "\t";

				if (Yuk[2] != 0)
					Sonuc += Yuk[2] + " E  ";
				else
					Sonuc += "   ";

				Sonuc += "\t";

				switch (YukTip)
				{
					case Tip.DeadDes: Sonuc += Dil.Dead + " " + Dil.Case; break;
					case Tip.QuakeDes: Sonuc += Dil.Quake + " " + Dil.Case; break;
				}
				return Sonuc;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WallOptions(List<string> Satir)
		{

			this.duseysurtunmekuvkullan = true;

			this.negatifzemingerilmesiduzelt = true;
			LoadFac = new List<YukKomb>();
			LoadFacInc = new List<YukKomb>();
			this.DonKis = new DonatiKis();

			// Must come after the lists are created, since ResetValues clears and fills LoadFac.
			this.ResetValues(false);

			int SurumNo = 0;

			Genel.Arayuz.DegisOku(Satir, "WallOpSaveVer", ref SurumNo);
			// Any version other than 2, including a missing one left at 0, keeps all the defaults.
			if (SurumNo != 2)
				return;


			Genel.Arayuz.DegisOku(Satir, "SeisSoilAlwStrMultp", ref this.SeisSoilAlwStrMultp);
			Genel.Arayuz.DegisOku(Satir, "KayGuvFakOluYuk", ref this.KayGuvFakOluYuk);
			Genel.Arayuz.DegisOku(Satir, "KayGuvFakDep", ref this.KayGuvFakDep);
			Genel.Arayuz.DegisOku(Satir, "DevGuvFakOluYuk", ref this.DevGuvFakOluYuk);
			Genel.Arayuz.DegisOku(Satir, "DevGuvFakDep", ref this.DevGuvFakDep);
			Genel.Arayuz.DegisOku(Satir, "RSunekKats", ref this.RSunekKats);
			Genel.Arayuz.DegisOku(Satir, "CelikGuvCarp", ref CelikGuvCarp);
			Genel.Arayuz.DegisOku(Satir, "BetonGuvCarp", ref BetonGuvCarp);
			Genel.Arayuz.DegisOku(Satir, "ToptanGocmeGuvFak", ref ToptanGocmeGuvFak);

			// These two, and duseysurtunmekuvkullan below, are set to 0, 0 and false before being
			// read, not to the defaults 0.3, 1.7 and true.
			TopGocYarKont = 0;
			Genel.Arayuz.DegisOku(Satir, "TopGocYarKont", ref TopGocYarKont);

			TopGocYarOran = 0;
			Genel.Arayuz.DegisOku(Satir, "TopGocYarOran", ref TopGocYarOran);

			Genel.Arayuz.DegisOku(Satir, "disustuneaktifyuk", ref this.disustuneaktifyuk);
			Genel.Arayuz.DegisOku(Satir, "negatifzemingerilmesiduzelt", ref this.negatifzemingerilmesiduzelt);
			this.duseysurtunmekuvkullan = false;
			Genel.Arayuz.DegisOku(Satir, "duseysurtunmekuvkullan", ref this.duseysurtunmekuvkullan);


			double[] Sayilar = new double[] { };
			Genel.Arayuz.DegisOku(Satir, "LoadFac2", 4, ref Sayilar);
			// Replaces the defaults, so an empty Sayilar leaves LoadFac empty.
			LoadFac = new List<YukKomb>();
			// Values come in groups of four, and the first value of each group is skipped:
			// {x,1.4,1.6,0, y,1,1,1} yields (1.4,1.6,0) and (1,1,1). A length that is not a
			// multiple of four makes Sayilar[i + 3] run past the end and throw.
			for (int i = 0; i < Sayilar.Length; i += 4) // 'ilk bilgi
				LoadFac.Add(new YukKomb(Sayilar[i + 1], Sayilar[i + 2], Sayilar[i + 3]));

			// 'Yük Katsayıları
			Genel.Arayuz.DegisOku(Satir, "LoadFacInc", 4, ref Sayilar);
			LoadFacInc = new List<YukKomb>();
			for (int i = 0; i < Sayilar.Length; i += 4) // 'ilk bilgi
				LoadFacInc.Add(new YukKomb(Sayilar[i + 1], Sayilar[i + 2], Sayilar[i + 3]));



			string[] Boyuna = new string[0];
			string[] Yatay = new string[0];

			Genel.Arayuz.DegisOku(Satir, "IstDon.Boyuna", ref Boyuna);
			Genel.Arayuz.DegisOku(Satir, "IstDon.YatayDem", ref Yatay);


			this.IstDon = new DemirSnif();
			// Clear drops whatever a new DemirSnif starts with, so only saved bars remain. Entries
			// whose diameter parses to 0 are skipped.
			this.IstDon.Boyuna.Clear();
			for (int i = 0; i < Boyuna.Length; i += 1)
			{
				string[] Parca;

				Parca = Genel.Arayuz.YaziBols(Boyuna[i], 2, new string[] { " " });

				byte Cap = (byte)Genel.MyM.SayiYap(Parca[0]);
				bool Sarili = Parca[1].ToLower() == "true";
				if (Cap > 0)
					this.IstDon.Boyuna.Add(new DemirSnif.Demir(Cap, Sarili));
			}

			this.IstDon.YatayDem.Clear();
			for (int i = 0; i < Yatay.Length; i += 1)
			{
				string[] Parca;

				Parca = Genel.Arayuz.YaziBols(Yatay[i], 2, new string[] { " " });

				byte Cap = (byte)Genel.MyM.SayiYap(Parca[0]);
				bool Sarili = Parca[1].ToLower() == "true";
				if (Cap > 0)
					this.IstDon.YatayDem.Add(new DemirSnif.Demir(Cap, Sarili));
			}

			// DosyaOku resets the struct before it reads, so the detailing fields start from the
			// DonatiKis defaults.
			this.DonKis = new DonatiKis();
			this.DonKis.DosyaOku(Satir);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WallOptions(bool NaNValuesAfterReset)
		{

			this.duseysurtunmekuvkullan = true;
			this.negatifzemingerilmesiduzelt = true;

			LoadFac = new List<YukKomb>();
			LoadFacInc = new List<YukKomb>();
			this.DonKis = new DonatiKis();
			ResetValues(NaNValuesAfterReset);

		}
		/// <summary>
		/// Sets the scalar doubles here and in DonKis to NaN. The bools, both lists, IstDon and
		/// DonKis.DagCap stay as they are.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void NaNValues()
		{

			// 'donatı kısıtlamaları için
			this.DonKis.NaNValues();

			SeisSoilAlwStrMultp = double.NaN;
			KayGuvFakOluYuk = double.NaN;
			KayGuvFakDep = double.NaN;
			DevGuvFakOluYuk = double.NaN;
			DevGuvFakDep = double.NaN;
			RSunekKats = double.NaN;
			CelikGuvCarp = double.NaN;
			BetonGuvCarp = double.NaN;
			ToptanGocmeGuvFak = double.NaN;
			TopGocYarKont = double.NaN;
			TopGocYarOran = double.NaN;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetValues(bool NaNValuesAfterReset)
		{
			this.IstDon = new DemirSnif();
		   
			this.SeisSoilAlwStrMultp = 1.5;
			this.KayGuvFakOluYuk = 1.5;
			this.KayGuvFakDep = 1;
			this.DevGuvFakOluYuk = 1.5;
			this.DevGuvFakDep = 1.2;

			LoadFac.Clear();
			LoadFac.Add(new YukKomb(1.4, 1.6, 0));
			LoadFac.Add(new YukKomb(1, 1, 1));
			LoadFac.Add(new YukKomb(0.9, 0, 1));

			this.RSunekKats = 1.5;

			// DonKis is a struct field, so this call changes the stored value in place.
			this.DonKis.ResetValues();

			this.ToptanGocmeGuvFak = 1.5;
			this.TopGocYarKont = 0.3d;
			this.TopGocYarOran = 1.7d;

			this.CelikGuvCarp = 1.15;

			this.BetonGuvCarp = 1.5;
			// duseysurtunmekuvkullan and LoadFacInc are not reset here.
			this.disustuneaktifyuk = false;
			this.negatifzemingerilmesiduzelt = true;


			if (NaNValuesAfterReset)
				this.NaNValues();
		}
		/// <summary>
		/// Returns false at the first value out of range. Most values must be above zero,
		/// TopGocYarKont and TopGocYarOran may be zero, and RotreDonArkaOran must lie in 0..0.99. A
		/// NaN field passes, since every comparison with NaN is false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool CheckValues()
		{

			if (this.SeisSoilAlwStrMultp <= 0)
				return false;
			if (this.KayGuvFakOluYuk <= 0)
				return false;
			if (this.KayGuvFakDep <= 0)
				return false;
			if (this.DevGuvFakOluYuk <= 0)
				return false;
			if (this.DevGuvFakDep <= 0)
				return false;
			if (this.ToptanGocmeGuvFak <= 0)
				return false;
			if (this.TopGocYarKont < 0)
				return false;
			if (this.TopGocYarOran < 0)
				return false;
			if (this.RSunekKats <= 0)
				return false;

			// '// ''donatı kısıtlamaları için
			if (DonKis.PasPayi <= 0)
				return false;

			if (DonKis.DagCap.CAP <= 0)
				return false;
			if (DonKis.AnaAraMax <= 0)
				return false;
			if (DonKis.AnaAraMaxKesYukOr <= 0)
				return false;
			if (DonKis.DagAraMax <= 0)
				return false;
			if (DonKis.DagDemUzun <= 0)
				return false;
			if (DonKis.DagAraMaxKesYukOr <= 0)
				return false;
			if (DonKis.PursantajMin <= 0)
				return false;
			
			if (DonKis.RotreOranDus <= 0)
				return false;
			if (DonKis.RotreOranYat <= 0)
				return false;
			if (DonKis.RotreDonArkaOran < 0 || DonKis.RotreDonArkaOran > 0.99)
				return false;
			if (DonKis.MaxDemBoy <= 0)
				return false;
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string DosyaYaz(System.IO.StreamWriter StWrt)
		{
			// Written first because the reading constructor ignores every other key unless it
			// finds version 2.
			Genel.Arayuz.DegisYaz(StWrt, "WallOpSaveVer", 2);
			Genel.Arayuz.DegisYaz(StWrt, "SeisSoilAlwStrMultp", this.SeisSoilAlwStrMultp);
			Genel.Arayuz.DegisYaz(StWrt, "KayGuvFakOluYuk", this.KayGuvFakOluYuk);
			Genel.Arayuz.DegisYaz(StWrt, "KayGuvFakDep", this.KayGuvFakDep);
			Genel.Arayuz.DegisYaz(StWrt, "DevGuvFakOluYuk", this.DevGuvFakOluYuk);
			Genel.Arayuz.DegisYaz(StWrt, "DevGuvFakDep", this.DevGuvFakDep);
			Genel.Arayuz.DegisYaz(StWrt, "RSunekKats", this.RSunekKats);
			Genel.Arayuz.DegisYaz(StWrt, "CelikGuvCarp", CelikGuvCarp);
			Genel.Arayuz.DegisYaz(StWrt, "BetonGuvCarp", BetonGuvCarp);
			Genel.Arayuz.DegisYaz(StWrt, "ToptanGocmeGuvFak", ToptanGocmeGuvFak);
			Genel.Arayuz.DegisYaz(StWrt, "TopGocYarKont", TopGocYarKont);
			Genel.Arayuz.DegisYaz(StWrt, "TopGocYarOran", TopGocYarOran);
			Genel.Arayuz.DegisYaz(StWrt, "negatifzemingerilmesiduzelt", negatifzemingerilmesiduzelt);

			Genel.Arayuz.DegisYaz(StWrt, "disustuneaktifyuk", disustuneaktifyuk);
			Genel.Arayuz.DegisYaz(StWrt, "duseysurtunmekuvkullan", duseysurtunmekuvkullan);

			Genel.Arayuz.DegisYaz(StWrt,"LoadFac2", LoadFac.Count);
			foreach (YukKomb Komb in LoadFac)
				Genel.Arayuz.DegisYaz(StWrt, "_", Komb.Yuk);

			Genel.Arayuz.DegisYaz(StWrt, "LoadFacInc", LoadFacInc.Count);
			foreach (YukKomb Komb in LoadFacInc)
				Genel.Arayuz.DegisYaz(StWrt, "_", Komb.Yuk);

			Genel.Arayuz.DegisYaz(StWrt, "IstDon.Boyuna", IstDon.Boyuna.Count);
			foreach (DemirSnif.Demir Dem in IstDon.Boyuna)
				Genel.Arayuz.DegisYaz(StWrt, "_", Dem.KayitBilgisi());

			Genel.Arayuz.DegisYaz(StWrt, "IstDon.YatayDem", IstDon.YatayDem.Count);
			foreach (DemirSnif.Demir Dem in IstDon.YatayDem)
				Genel.Arayuz.DegisYaz(StWrt, "_", Dem.KayitBilgisi());

			// The nested fields are written last, and a nonempty result from that write is passed
			// back as it is.
			string Sonuc=this.DonKis.DosyaYaz(StWrt);
				if(Sonuc != "") 
			   
					return Sonuc;
			return "";
		}
	}





}

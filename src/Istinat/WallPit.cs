/*
 * Holds the dimensions of a wall section with a footing and zero, one or two steps, and turns them
 * into a 14-point outline, a validity check, saved text and drawings. Numeric setters store only
 * accepted values and call SendEvent after each stored change. Loading starts from
 * VarsayilanDegerler, reads fields by key, then compares a log10 check value written by Kaydet; on
 * mismatch the defaults are restored and an error is added. The SekilCiz overloads funnel into one
 * method that draws the base figure first, then the solved view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Istinat
{
	[Serializable]
	partial class WallPit:Istinat.WallGen
	{
		#region Parameters
		private double kad0Gen;
		private double kad1Gen;
		private double kad2Gen;
		private double kad0Yuk;
		private double kad1Yuk;
		private double kad2Yuk;
		private double temGen;
		private double temYuk;
		private double binaDer;
		/// <summary>
		/// When read from a file, zero or less becomes 0.6667, while the defaults use 1 and
		/// SetPasKuvCarp ignores non-positive values.
		/// </summary>
		private double pasKuvCarp;
		/// <summary>
		/// Number of steps, 0 to 2; it picks the branch in CalculateGeomPoints and CheckWallPoints,
		/// and both throw for any other value.
		/// </summary>
		private int kademeSay;
		/// <summary>
		/// Read with a fallback of 1 when loading; no setter here checks their range.
		/// </summary>
		internal int KonsCekDonAdet, KonsBasDonAdet;
		private bool kaymaIleHesap;
		#endregion
		#region Constructors

		internal WallPit()
			: base()
		{
			kaymaIleHesap = true;
			VarsayilanDegerler();
		}

        /// <summary>
        /// Resets this class's parameters plus inherited settings (DuvarGen, sAng, Ao,
        /// TopGocYarOran, usepassive) and rebuilds GeomPnts, so calling it after DosyaOku discards
        /// those loaded values too.
        /// </summary>
        private void VarsayilanDegerler()
        {
            this.kad0Gen = 0.2;
            this.kad1Gen = 0.050;
            this.kad2Gen = 0.050;
            this.kad0Yuk = 3.0;
            this.kad1Yuk = 3.0;
            this.kad2Yuk = 3.00;
            this.temGen = 1.65;
            this.temYuk = 1.0;
            this.binaDer = 0.6;
            this.DuvarGen = 2.0;
            this.kademeSay = 0;
            this.kaymaIleHesap = true;
            this.pasKuvCarp = 1;
            this.sAng = 0.0;
            this.Ao = 0.0;
            this.SolvingOpt.TopGocYarOran = 0.10;
            this.KonsCekDonAdet = 1;
            this.KonsBasDonAdet = 1;
            this.usepassive = true;
            GeomPnts = CalculateGeomPoints();
        }

		#endregion
		#region Get Set Methods

		internal bool GetKaymaIleHesap()
		{
			return kaymaIleHesap;
		}

		/// <summary>
		/// Unlike the numeric setters, any value is stored and the event is sent unconditionally.
		/// </summary>
		internal void SetKaymaIleHesap(bool value)
		{
			kaymaIleHesap = value;
			SendEvent(this);
		}

        internal double GetKad0Gen()
		{
			return this.kad0Gen;
		}

        /// <summary>
        /// Non-positive values are dropped with no event; the numeric setters below follow this
        /// pattern, except SetBinaDer, which also accepts zero, and SetKademeSay.
        /// </summary>
        internal void SetKad0Gen(double value)
		{
			if (value > 0)
			{
				this.kad0Gen = value;
			  SendEvent(this);
			}
		}
        
        internal double GetKad0Yuk()
		{
			return kad0Yuk;
		}

        internal void SetKad0Yuk(double value)
		{
			if (value > 0)
			{
				kad0Yuk = value;
            SendEvent(this);
			}
		}

        internal double GetKad1Gen()
		{
			return this.kad1Gen;
		}

        internal void SetKad1Gen(double value)
		{
			if (value > 0)
			{
				this.kad1Gen = value;
            SendEvent(this);
			}
		}

        internal double GetKad1Yuk()
		{
			return kad1Yuk;
		}

        internal void SetKad1Yuk(double value)
		{
			if (value > 0)
			{
				kad1Yuk = value;
            SendEvent(this);
			}
		}

        internal double GetKad2Gen()
		{
			return this.kad2Gen;
		}

        internal void SetKad2Gen(double value)
		{
			if (value > 0)
			{
				this.kad2Gen = value;
            SendEvent(this);
			}
		}

        internal double GetKad2Yuk()
		{
			return this.kad2Yuk;
		}

        internal void SetKad2Yuk(double value)
		{
			if (value > 0)
			{
				this.kad2Yuk = value;
            SendEvent(this);
			}
		}

        internal double GetTemGen()
		{
			return this.temGen;
		}

        internal void SetTemGen(double value)
		{
			if (value > 0)
			{
				this.temGen = value;
            SendEvent(this);
			}
		}

        internal double GetTemYuk()
		{
			return this.temYuk;
		}

        internal void SetTemYuk(double value)
		{
			if (value > 0)
			{
				this.temYuk = value;
            SendEvent(this);
			}
		}

        internal double GetBinaDer()
		{
			return this.binaDer;
		}

        internal void SetBinaDer(double value)
		{
			if (value >= 0)
			{
				this.binaDer = value;
            SendEvent(this);
			}
		}
		
        internal double GetPasKuvCarp()
		{
			return pasKuvCarp;
		}

        internal void SetPasKuvCarp(double value)
		{
			if (value > 0)
			{
				pasKuvCarp = value;
            SendEvent(this);
			}
		}

        internal int GetKademeSay()
		{
			return kademeSay;
		}

        /// <summary>
        /// Values other than 0, 1 or 2 are dropped without an event, so a value set here cannot
        /// make the geometry switch throw.
        /// </summary>
        internal void SetKademeSay(int value)
		{
			if (value == 0 || value == 1 || value == 2)
			{
				kademeSay = value;
            SendEvent(this);
			}
		}
		
		#endregion

		#region Interface

        public WallPit(List<string> Satir, out Genel.Arayuz.DosyaOkumaSonucu okumaSonucu)
            : base()
        {
            kaymaIleHesap = true;
            VarsayilanDegerler();
            // DosyaOku handles the inherited settings; the DegisOku calls below then read this
            // class's fields by key.
            okumaSonucu = DosyaOku(Satir);
            Genel.Arayuz.DegisOku(Satir, "kademesay", ref this.kademeSay);
            Genel.Arayuz.DegisOku(Satir, "kad0gen", ref this.kad0Gen);
            Genel.Arayuz.DegisOku(Satir, "kad1gen", ref this.kad1Gen);
            Genel.Arayuz.DegisOku(Satir, "kad2gen", ref this.kad2Gen);
            Genel.Arayuz.DegisOku(Satir, "kad0yuk", ref this.kad0Yuk);
            Genel.Arayuz.DegisOku(Satir, "kad1yuk", ref this.kad1Yuk);
            Genel.Arayuz.DegisOku(Satir, "kad2yuk", ref this.kad2Yuk);
            Genel.Arayuz.DegisOku(Satir, "temgen", ref this.temGen);
            Genel.Arayuz.DegisOku(Satir, "temyuk", ref this.temYuk);
            Genel.Arayuz.DegisOku(Satir, "binader", ref this.binaDer);
            Genel.Arayuz.DegisOku(Satir, "paskuvcarp", ref this.pasKuvCarp);
            if (pasKuvCarp <= 0) pasKuvCarp = 0.6667;
            Genel.Arayuz.DegisOku(Satir, "KonsCekDonAdet", ref KonsCekDonAdet, 1);
            Genel.Arayuz.DegisOku(Satir, "KonsBasDonAdet", ref KonsBasDonAdet, 1);
            Genel.Arayuz.DegisOku(Satir, "kaymailehesap", ref kaymaIleHesap);
            // With the defaults, 2*0.2 + 3*3 + 4*1.65 + 5*1 + 6*0.6 = 24.6, so the check value is
            // about 1.391. Only these five fields feed it; the step sizes and kademeSay are not
            // covered.
            double CozumCheck1 = 0, CozumCheck2 = Math.Log10(2 * kad0Gen + 3 * kad0Yuk + 4 * temGen + 5 * temYuk + 6 * binaDer);
            Genel.Arayuz.DegisOku(Satir, "CozumData", ref CozumCheck1);
            // CheckSuc is true when the stored and recomputed values differ by more than 1e-8.
            bool CheckSuc = Math.Abs(CozumCheck1 - CozumCheck2) > 1e-8;
            if (CheckSuc)
                VarsayilanDegerler();
            // Rebuilt in both cases, because the fields read above may differ from those used in
            // the earlier call inside VarsayilanDegerler.
            GeomPnts = CalculateGeomPoints();
            // Added after the reset, so the caller gets the error while the object holds defaults.
            if (CheckSuc)
                okumaSonucu.Hatalar.Add(Istinat.Dil.Thefileisnotconsistentitmaybedamaged);
        }

        /// <summary>
        /// Writes the program name and check value, then the inherited settings, then this class's
        /// fields; if base.Kaydet reports an error, this class's fields are not written. Exceptions
        /// become errors on the returned result.
        /// </summary>
        public override Genel.Arayuz.DosyaOkumaSonucu Kaydet(System.IO.StreamWriter sw)
        {
            Genel.Arayuz.DosyaOkumaSonucu sonuc = new Genel.Arayuz.DosyaOkumaSonucu();

            try
            {
                Genel.Arayuz.DegisYaz(sw, "Program", IsimKuyuTem);
                // Must match the formula in the file constructor, or saved files would fail its
                // consistency check on load.
                double CozumCheck = Math.Log10(2 * kad0Gen + 3 * kad0Yuk + 4 * temGen + 5 * temYuk + 6 * binaDer);
                Genel.Arayuz.DegisYaz(sw, "CozumData", CozumCheck);
                sonuc = base.Kaydet(sw);
                if (sonuc.HataVar) return sonuc;
                Genel.Arayuz.DegisYaz(sw, "kademesay", this.kademeSay);
                Genel.Arayuz.DegisYaz(sw, "kad0gen", this.kad0Gen);
                Genel.Arayuz.DegisYaz(sw, "kad1gen", this.kad1Gen);
                Genel.Arayuz.DegisYaz(sw, "kad2gen", this.kad2Gen);
                Genel.Arayuz.DegisYaz(sw, "kad0yuk", this.kad0Yuk);
                Genel.Arayuz.DegisYaz(sw, "kad1yuk", this.kad1Yuk);
                Genel.Arayuz.DegisYaz(sw, "kad2yuk", this.kad2Yuk);
                Genel.Arayuz.DegisYaz(sw, "temgen", this.temGen);
                Genel.Arayuz.DegisYaz(sw, "temyuk", this.temYuk);
                Genel.Arayuz.DegisYaz(sw, "binader", this.binaDer);
                Genel.Arayuz.DegisYaz(sw, "paskuvcarp", this.pasKuvCarp);
                Genel.Arayuz.DegisYaz(sw, "KonsCekDonAdet", KonsCekDonAdet);
                Genel.Arayuz.DegisYaz(sw, "KonsBasDonAdet", KonsBasDonAdet);
                Genel.Arayuz.DegisYaz(sw, "kaymailehesap", kaymaIleHesap);
            }
            catch (Exception e)
            {
                sonuc.AddError(e.Message);
            }

            return sonuc;
        }
        /// <summary>
        /// Builds 14 points with fixed meanings whatever kademeSay is: 1 to 3 run along the
        /// footing, 4 to 8 trace the steps, 9 and 10 the top, 11 to 13 project points 8, 6 and 4
        /// onto the x of point 1, and 0 copies 10.
        /// </summary>
        public override PointF[] CalculateGeomPoints()
        {
            GeomNoktaSayisi = 10;

            Genel.Arayuz.List2<Genel.Vec2> tmppnts = new Genel.Arayuz.List2<Genel.Vec2>();
            tmppnts.Add(new Genel.Vec2(0, 0));
            tmppnts.Add(new Genel.Vec2(0, 0));
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(temGen, 0));
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, temYuk));
            switch (kademeSay)
            {
                // Unused step points repeat point 4 to keep the count. With defaults (temGen 1.65,
                // temYuk 1, kad0Gen 0.2, kad0Yuk 3): points 1 to 3 are (0,0), (1.65,0), (1.65,1);
                // 4 to 8 are (0.2,1); 9 is (0.2,4); 10 and 0 are (0,4); 11 to 13 are (0,1).
                case 0://kademesiz
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(kad0Gen - temGen, 0));
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    break;

                // Point 4 sits at x = kad0Gen + kad1Gen; 5 and 6 repeat it, 7 rises by kad1Yuk and
                // 8 steps back to x = kad0Gen.
                case 1://tek kademeli
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(kad0Gen + kad1Gen - temGen, 0));
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, kad1Yuk));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(-kad1Gen, 0));
                    break;

                // Two steps: kad2Gen wide over kad2Yuk, then kad1Gen wide over kad1Yuk, ending at
                // point 8 with x = kad0Gen.
                case 2://cift kademeli
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(kad0Gen + kad1Gen + kad2Gen - temGen, 0)); //TOE
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, kad2Yuk));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(-kad2Gen, 0));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, kad1Yuk));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(-kad1Gen, 0));
                    break;
                default:
                    throw new NotImplementedException();
            }
            // Every branch leaves point 8 at x = kad0Gen, so subtracting kad0Gen after rising
            // kad0Yuk brings point 10 to x = 0.
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, kad0Yuk));
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(-kad0Gen, 0));
            tmppnts.Add(new Genel.Vec2(tmppnts[1].X, tmppnts[8].Y));
            tmppnts.Add(new Genel.Vec2(tmppnts[1].X, tmppnts[6].Y));
            tmppnts.Add(new Genel.Vec2(tmppnts[1].X, tmppnts[4].Y));
            // Point 0 is a placeholder until here, where it takes point 10 (index
            // GeomNoktaSayisi).
            tmppnts[0] = tmppnts[GeomNoktaSayisi];

            return Genel.Vec2.ToPointFArr(tmppnts);
        }
        /// <summary>
        /// All six step sizes must be positive even when kademeSay leaves some unused, and the base
        /// width of the steps must be strictly below temGen; with one step, 0.2 + 0.05 = 0.25 &lt;
        /// 1.65 passes.
        /// </summary>
        public override bool CheckWallPoints()
        {
            if (kad0Gen <= 0) return false;
            if (kad1Gen <= 0) return false;
            if (kad2Gen <= 0) return false;
            if (kad0Yuk <= 0) return false;
            if (kad1Yuk <= 0) return false;
            if (kad2Yuk <= 0) return false;
            switch (kademeSay)
            {
                case 0:
                    if (kad0Gen >= temGen) return false;
                    break;
                case 1:
                    if (kad0Gen + kad1Gen >= temGen) return false;
                    break;
                case 2:
                    if (kad0Gen + kad1Gen + kad2Gen >= temGen) return false;
                    break;
                default:
                    // Unlike CalculateGeomPoints, an unknown step count here throws
                    // ArgumentException rather than NotImplementedException.
                    throw new ArgumentException();
            }
            if (temGen <= 0) return false;
            if (temYuk <= 0) return false;
            return true;
        }

        /// <summary>
        /// donusum indexes Sonuclar.bars directly, so it must lie within that collection's range.
        /// </summary>
        internal Istinat.WallResults.SectionDesign.DesignError CheckSectionReinf(int donusum)
        {
            return this.Sonuclar.bars[donusum].Section.Check(SolvingOpt, 0f); 
        }
#endregion

		#region Draw

        /// <summary>
        /// The shorter overloads supply a null cizimVerisi and donusum 0 and delegate to the
        /// four-argument form.
        /// </summary>
        internal override Genel.Vec2[] SekilCiz(Graphics g, Istinat.WallGen.SekilTuru Fi)
        {
            object cizimVerisi = null;
            return SekilCiz(g, Fi, ref cizimVerisi);
        }
        internal override Genel.Vec2[] SekilCiz(Graphics g, Istinat.WallGen.SekilTuru Fi, ref object cizimVerisi)
        {
            return SekilCiz(g, Fi, ref cizimVerisi, 0);
        }
        internal override Genel.Vec2[] SekilCiz(Graphics g, Istinat.WallGen.SekilTuru Fi, int donusum)
        {
            object cizimVerisi = null;
            return SekilCiz(g, Fi, ref cizimVerisi, donusum);
        }
        internal override Genel.Vec2[] SekilCiz(Graphics g, Istinat.WallGen.SekilTuru Fi, ref object cizimVerisi, int donusum)
        {
            // The base drawing runs first, including when the system is unsolved.
            base.SekilCiz(g, Fi, ref cizimVerisi, donusum);

            if (!Sonuclar.solved)
            {
                g.DrawString(Istinat.Dil.Thesystemisunsolvable, new Font("Arial", 12), Brushes.Red, 10, 10);
                // Returns a one-element array holding a default Vec2 rather than null.
                return new Genel.Vec2[1];
            }

            // In debugging mode DrawView runs outside the try, so its exceptions reach the caller
            // instead of the on-screen message.
            if (Genel.Arayuz.Debugging)
            {
                return DrawView(g, Fi, ref cizimVerisi, donusum);
            }

            try
            {
                return DrawView(g, Fi, ref cizimVerisi, donusum);
            }
            catch
            {
                // On any exception the base figure is redrawn through the three-argument overload
                // and an error text is written over it.
                base.SekilCiz(g, Fi, donusum);
                g.DrawString(Istinat.Dil.Anerroroccuredpleasecheckwalldimensions, new Font("Arial", 12), Brushes.Red, 10, 10);
                return new Genel.Vec2[1];
            }
        }

		#endregion
	}
}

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
		private double XZIp74VZH1;
		private double TMmpA68sIt;
		private double aDxpoO200R;
		private double s27pH8NkG2;
		private double AEup1y2FDl;
		private double kcZpYiboo7;
		private double kkEppkY2jp;
		private double yS1pdVridb;
		private double c3fprgU9mG;
		private double trapt2CCsx;
		private int K33pOw8KTm;
		internal int O3gp32N3P9, MTFpTTC12C;
		private bool HTdpcDooky;
		#endregion
		#region Constructors

		internal WallPit()
			: base()
		{
			HTdpcDooky = true;
			YILYVwT2qE();
		}

        private void YILYVwT2qE()
        {
            this.XZIp74VZH1 = 0.2;
            this.TMmpA68sIt = 0.050;
            this.aDxpoO200R = 0.050;
            this.s27pH8NkG2 = 3.0;
            this.AEup1y2FDl = 3.0;
            this.kcZpYiboo7 = 3.00;
            this.kkEppkY2jp = 1.65;
            this.yS1pdVridb = 1.0;
            this.c3fprgU9mG = 0.6;
            this.DuvarGen = 2.0;
            this.K33pOw8KTm = 0;
            this.HTdpcDooky = true;
            this.trapt2CCsx = 1;
            this.sAng = 0.0;
            this.Ao = 0.0;
            this.SolvingOpt.TopGocYarOran = 0.10;
            this.O3gp32N3P9 = 1;
            this.MTFpTTC12C = 1;
            this.usepassive = true;
            GeomPnts = CalculateGeomPoints();
        }

		#endregion
		#region Get Set Methods

		internal bool aM1YwuxZCd()
		{
			return HTdpcDooky;
		}

		internal void qRtYykkEND(bool value)
		{
			HTdpcDooky = value;
			SendEvent(this);
		}

        internal double Yh8Y2d82nJ()
		{
			return this.XZIp74VZH1;
		}

        internal void S2YY0VtYvw(double value)
		{
			if (value > 0)
			{
				this.XZIp74VZH1 = value;
			  SendEvent(this);
			}
		}
        
        internal double TLyYUoWOQn()
		{
			return s27pH8NkG2;
		}

        internal void NysYgeYfPO(double value)
		{
			if (value > 0)
			{
				s27pH8NkG2 = value;
            SendEvent(this);
			}
		}

        internal double eSjYnfJWUR()
		{
			return this.TMmpA68sIt;
		}

        internal void LE2YLEdP2m(double value)
		{
			if (value > 0)
			{
				this.TMmpA68sIt = value;
            SendEvent(this);
			}
		}

        internal double SBbYPGgtgY()
		{
			return AEup1y2FDl;
		}

        internal void rSkYW0JECS(double value)
		{
			if (value > 0)
			{
				AEup1y2FDl = value;
            SendEvent(this);
			}
		}

        internal double HJFYjN8ggm()
		{
			return this.aDxpoO200R;
		}

        internal void t6uYEiPnuO(double value)
		{
			if (value > 0)
			{
				this.aDxpoO200R = value;
            SendEvent(this);
			}
		}

        internal double XMSYu7BWoA()
		{
			return this.kcZpYiboo7;
		}

        internal void YaTYbcZNkT(double value)
		{
			if (value > 0)
			{
				this.kcZpYiboo7 = value;
            SendEvent(this);
			}
		}

        internal double QYbY5FtBkg()
		{
			return this.kkEppkY2jp;
		}

        internal void iB8Yxo33kq(double value)
		{
			if (value > 0)
			{
				this.kkEppkY2jp = value;
            SendEvent(this);
			}
		}

        internal double cKSYs41jQJ()
		{
			return this.yS1pdVridb;
		}

        internal void PQ2Y8tkhRv(double value)
		{
			if (value > 0)
			{
				this.yS1pdVridb = value;
            SendEvent(this);
			}
		}

        internal double CDoYfK6i8o()
		{
			return this.c3fprgU9mG;
		}

        internal void WvHYzoN9gE(double value)
		{
			if (value >= 0)
			{
				this.c3fprgU9mG = value;
            SendEvent(this);
			}
		}
		
        internal double aH2paCb4Gy()
		{
			return trapt2CCsx;
		}

        internal void BCCplvH14I(double value)
		{
			if (value > 0)
			{
				trapt2CCsx = value;
            SendEvent(this);
			}
		}

        internal int LZTpi60H37()
		{
			return K33pOw8KTm;
		}

        internal void xYdpKArZbe(int value)
		{
			if (value == 0 || value == 1 || value == 2)
			{
				K33pOw8KTm = value;
            SendEvent(this);
			}
		}
		
		#endregion

		#region Interface

        public WallPit(List<string> Satir, out Genel.Arayuz.DosyaOkumaSonucu okumaSonucu)
            : base()
        {
            HTdpcDooky = true;
            YILYVwT2qE();
            okumaSonucu = DosyaOku(Satir);
            Genel.Arayuz.DegisOku(Satir, "kademesay", ref this.K33pOw8KTm);
            Genel.Arayuz.DegisOku(Satir, "kad0gen", ref this.XZIp74VZH1);
            Genel.Arayuz.DegisOku(Satir, "kad1gen", ref this.TMmpA68sIt);
            Genel.Arayuz.DegisOku(Satir, "kad2gen", ref this.aDxpoO200R);
            Genel.Arayuz.DegisOku(Satir, "kad0yuk", ref this.s27pH8NkG2);
            Genel.Arayuz.DegisOku(Satir, "kad1yuk", ref this.AEup1y2FDl);
            Genel.Arayuz.DegisOku(Satir, "kad2yuk", ref this.kcZpYiboo7);
            Genel.Arayuz.DegisOku(Satir, "temgen", ref this.kkEppkY2jp);
            Genel.Arayuz.DegisOku(Satir, "temyuk", ref this.yS1pdVridb);
            Genel.Arayuz.DegisOku(Satir, "binader", ref this.c3fprgU9mG);
            Genel.Arayuz.DegisOku(Satir, "paskuvcarp", ref this.trapt2CCsx);
            if (trapt2CCsx <= 0) trapt2CCsx = 0.6667;
            Genel.Arayuz.DegisOku(Satir, "KonsCekDonAdet", ref O3gp32N3P9, 1);
            Genel.Arayuz.DegisOku(Satir, "KonsBasDonAdet", ref MTFpTTC12C, 1);
            Genel.Arayuz.DegisOku(Satir, "kaymailehesap", ref HTdpcDooky);
            double CozumCheck1 = 0, CozumCheck2 = Math.Log10(2 * XZIp74VZH1 + 3 * s27pH8NkG2 + 4 * kkEppkY2jp + 5 * yS1pdVridb + 6 * c3fprgU9mG);
            Genel.Arayuz.DegisOku(Satir, "CozumData", ref CozumCheck1);
            bool CheckSuc = Math.Abs(CozumCheck1 - CozumCheck2) > 1e-8;
            if (CheckSuc)
                YILYVwT2qE();
            GeomPnts = CalculateGeomPoints();
            if (CheckSuc)
                okumaSonucu.Hatalar.Add(Istinat.Dil.Thefileisnotconsistentitmaybedamaged);
        }

        public override Genel.Arayuz.DosyaOkumaSonucu Kaydet(System.IO.StreamWriter sw)
        {
            Genel.Arayuz.DosyaOkumaSonucu sonuc = new Genel.Arayuz.DosyaOkumaSonucu();

            try
            {
                Genel.Arayuz.DegisYaz(sw, "Program", IsimKuyuTem);
                double CozumCheck = Math.Log10(2 * XZIp74VZH1 + 3 * s27pH8NkG2 + 4 * kkEppkY2jp + 5 * yS1pdVridb + 6 * c3fprgU9mG);
                Genel.Arayuz.DegisYaz(sw, "CozumData", CozumCheck);
                sonuc = base.Kaydet(sw);
                if (sonuc.HataVar) return sonuc;
                Genel.Arayuz.DegisYaz(sw, "kademesay", this.K33pOw8KTm);
                Genel.Arayuz.DegisYaz(sw, "kad0gen", this.XZIp74VZH1);
                Genel.Arayuz.DegisYaz(sw, "kad1gen", this.TMmpA68sIt);
                Genel.Arayuz.DegisYaz(sw, "kad2gen", this.aDxpoO200R);
                Genel.Arayuz.DegisYaz(sw, "kad0yuk", this.s27pH8NkG2);
                Genel.Arayuz.DegisYaz(sw, "kad1yuk", this.AEup1y2FDl);
                Genel.Arayuz.DegisYaz(sw, "kad2yuk", this.kcZpYiboo7);
                Genel.Arayuz.DegisYaz(sw, "temgen", this.kkEppkY2jp);
                Genel.Arayuz.DegisYaz(sw, "temyuk", this.yS1pdVridb);
                Genel.Arayuz.DegisYaz(sw, "binader", this.c3fprgU9mG);
                Genel.Arayuz.DegisYaz(sw, "paskuvcarp", this.trapt2CCsx);
                Genel.Arayuz.DegisYaz(sw, "KonsCekDonAdet", O3gp32N3P9);
                Genel.Arayuz.DegisYaz(sw, "KonsBasDonAdet", MTFpTTC12C);
                Genel.Arayuz.DegisYaz(sw, "kaymailehesap", HTdpcDooky);
            }
            catch (Exception e)
            {
                sonuc.AddError(e.Message);
            }

            return sonuc;
        }
        public override PointF[] CalculateGeomPoints()
        {
            GeomNoktaSayisi = 10;

            Genel.Arayuz.List2<Genel.Vec2> tmppnts = new Genel.Arayuz.List2<Genel.Vec2>();
            tmppnts.Add(new Genel.Vec2(0, 0));
            tmppnts.Add(new Genel.Vec2(0, 0));
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(kkEppkY2jp, 0));
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, yS1pdVridb));
            switch (K33pOw8KTm)
            {
                case 0://kademesiz
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(XZIp74VZH1 - kkEppkY2jp, 0));
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    break;

                case 1://tek kademeli
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(XZIp74VZH1 + TMmpA68sIt - kkEppkY2jp, 0));
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last);
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, AEup1y2FDl));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(-TMmpA68sIt, 0));
                    break;

                case 2://cift kademeli
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(XZIp74VZH1 + TMmpA68sIt + aDxpoO200R - kkEppkY2jp, 0)); //TOE
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, kcZpYiboo7));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(-aDxpoO200R, 0));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, AEup1y2FDl));
                    tmppnts.Add(tmppnts.Last + new Genel.Vec2(-TMmpA68sIt, 0));
                    break;
                default:
                    throw new NotImplementedException();
            }
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(0, s27pH8NkG2));
            tmppnts.Add(tmppnts.Last + new Genel.Vec2(-XZIp74VZH1, 0));
            tmppnts.Add(new Genel.Vec2(tmppnts[1].X, tmppnts[8].Y));
            tmppnts.Add(new Genel.Vec2(tmppnts[1].X, tmppnts[6].Y));
            tmppnts.Add(new Genel.Vec2(tmppnts[1].X, tmppnts[4].Y));
            tmppnts[0] = tmppnts[GeomNoktaSayisi];

            return Genel.Vec2.ToPointFArr(tmppnts);
        }
        public override bool CheckWallPoints()
        {
            if (XZIp74VZH1 <= 0) return false;
            if (TMmpA68sIt <= 0) return false;
            if (aDxpoO200R <= 0) return false;
            if (s27pH8NkG2 <= 0) return false;
            if (AEup1y2FDl <= 0) return false;
            if (kcZpYiboo7 <= 0) return false;
            switch (K33pOw8KTm)
            {
                case 0:
                    if (XZIp74VZH1 >= kkEppkY2jp) return false;
                    break;
                case 1:
                    if (XZIp74VZH1 + TMmpA68sIt >= kkEppkY2jp) return false;
                    break;
                case 2:
                    if (XZIp74VZH1 + TMmpA68sIt + aDxpoO200R >= kkEppkY2jp) return false;
                    break;
                default:
                    throw new ArgumentException();
            }
            if (kkEppkY2jp <= 0) return false;
            if (yS1pdVridb <= 0) return false;
            return true;
        }

        internal Istinat.WallResults.SectionDesign.DesignError UOnYILRvJw(int donusum)
        {
            return this.Sonuclar.bars[donusum].Section.Check(SolvingOpt, 0f); 
        }
#endregion

		#region Draw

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
            base.SekilCiz(g, Fi, ref cizimVerisi, donusum);

            if (!Sonuclar.solved)
            {
                g.DrawString(Istinat.Dil.Thesystemisunsolvable, new Font("Arial", 12), Brushes.Red, 10, 10);
                return new Genel.Vec2[1];
            }

            if (Genel.Arayuz.Debugging)
            {
                return X8TYQKneJY(g, Fi, ref cizimVerisi, donusum);
            }

            try
            {
                return X8TYQKneJY(g, Fi, ref cizimVerisi, donusum);
            }
            catch
            {
                base.SekilCiz(g, Fi, donusum);
                g.DrawString(Istinat.Dil.Anerroroccuredpleasecheckwalldimensions, new Font("Arial", 12), Brushes.Red, 10, 10);
                return new Genel.Vec2[1];
            }
        }

		#endregion
	}
}

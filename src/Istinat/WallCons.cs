/*
 * Defines one kind of wall, with its geometry fields, default values, save and load, a file
 * consistency check, unit-converting properties for an editor, geometric validation and the
 * analysis entry point. The load constructor first applies the defaults, then reads the base data
 * and each field from the lines, then checks a stored log10 weighted sum against one recomputed
 * from the loaded fields. Kaydet writes the same keys and the same sum. Geometry edits go through
 * the properties, which convert to SI and raise SendEvent, while CheckWallPoints validates the
 * GeomPnts array that CalculateGeomPoints produces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Istinat.Optim.Services;
using Genel;
using System.Drawing;
using System.ComponentModel;


namespace Istinat
{
    [Serializable]
    public partial class WallCons:WallGen
    {
        public const int RealPoints = 12;
               
        /// <summary>
        /// The lowercase fields and Ht, Ht2, Hz, Hd, Lt, Ho hold raw SI lengths. The uppercase
        /// properties below convert them to and from display units.
        /// </summary>
        public double a1;
        public double a3;
        public double a4;
        public double dp1;
        public double dp2;
        public double Ht;
        public double Ht2;
        public double dt;
        public double Hd;
        public double dd;
        public double Lt;
        public double Ho;
        public double Hz;
        /// <summary>
        /// KonsolEkAyar is a struct, so the ref reads in the constructor write straight into this
        /// field's members rather than into a copy.
        /// </summary>
        internal KonsolEkAyar EkAyar;




        public WallCons()
        {
            VarsayilanaDon();
        }
        
        public WallCons(List<string> Satir, out Arayuz.DosyaOkumaSonucu Sonuc)
        {
            // Defaults go in first, so any key that the reads below leave untouched keeps its
            // default value.
            VarsayilanaDon();
            // The base class reads its own data from the same lines before this class reads its
            // fields.
            Sonuc = DosyaOku(Satir);
            Arayuz.DegisOku(Satir, "a1", ref a1);
            Arayuz.DegisOku(Satir, "a3", ref a3);
            Arayuz.DegisOku(Satir, "a4", ref a4);
            Arayuz.DegisOku(Satir, "dp1", ref dp1);
            Arayuz.DegisOku(Satir, "dp2", ref dp2);
            Arayuz.DegisOku(Satir, "Hz", ref Hz, 0);
            Arayuz.DegisOku(Satir, "Ht", ref Ht);
            Arayuz.DegisOku(Satir, "Ht2", ref Ht2);
            Arayuz.DegisOku(Satir, "dt", ref dt);
            Arayuz.DegisOku(Satir, "Hd", ref Hd);
            Arayuz.DegisOku(Satir, "dd", ref dd);
            Arayuz.DegisOku(Satir, "Lt", ref Lt);
            Arayuz.DegisOku(Satir, "Ho", ref Ho);
            Arayuz.DegisOku(Satir, "EkAyar.KonsCekDonAdet", ref EkAyar.KonsCekDonAdet);
            Arayuz.DegisOku(Satir, "EkAyar.KonsBasDonAdet", ref EkAyar.KonsBasDonAdet);

            double Cozumo = 0;
            // The check value is log10 of a weighted sum: field k in the list gets weight k+1. Hz
            // and EkAyar are left out of it. With the defaults the sum is
            // 1.6+2.4+12+1.25+5.4+37.8+6.4+5.4+7+7.7+54+3.9 = 144.85, and log10 gives about 2.161.
            double Cozun = Math.Log10(2 * a1 + 3 * a3 + 4 * a4 + 5 * dp1 + 6 * dp2 + 7 * Ht + 8 * Ht2 + 9 * dt + 10 * Hd + 11 * dd + 12 * Lt + 13 * Ho);
            Arayuz.DegisOku(Satir, "CozumData", ref Cozumo);
            // A mismatch beyond 1e-8 marks the file as inconsistent. If the stored key leaves
            // Cozumo at 0, this also fails, unless the weighted sum happens to be exactly 1.
            bool Donus = (Math.Abs(Cozumo - Cozun) > 0.00000001);
            if (Donus)
            {
                // On a mismatch every value read from the file is thrown away in favour of the
                // defaults.
                VarsayilanaDon();
            }

            
            // The geometry is recomputed after any reset, so GeomPnts always matches the final
            // field values.
            GeomPnts = CalculateGeomPoints();
            
            if (Donus)
            {
                // The error is added only after the defaults and geometry are in place, so the
                // object stays usable even when the file is rejected.
                Sonuc.Hatalar.Add(Dil.Thefileisnotconsistentitmaybedamaged);
            }
        }
        /// <summary>
        /// o anki wall bilgisini default değer ile degiştirir.
        /// </summary>
        private void VarsayilanaDon()
        {
            a1 = 0.8;
            a3 = 0.8;
            a4 = 3;
            dp1 = 0.25;
            dp2 = 0.9;

            Hz = 0.5;
            Ht = 5.4;
            Ht2 = 0.8;
            dt = 0.6;
            Hd = 0.7;
            dd = 0.7;
            Lt = 4.5;
            Ho = 0.3;
            sAng = 0.08726646259971647;
            // Besides the geometry, resetting also overwrites these solver options and the two
            // EkAyar counts, which default to 1.
            SolvingOpt.duseysurtunmekuvkullan = false;
            SolvingOpt.TopGocYarOran = 0.1;
            // GeomPnts is rebuilt here before EkAyar is set. Any dependence of CalculateGeomPoints
            // on EkAyar would therefore see the earlier counts.
            GeomPnts = CalculateGeomPoints();
            EkAyar.KonsCekDonAdet = 1;
            EkAyar.KonsBasDonAdet = 1;
        }
        /// <summary>
        /// sw ye bilgileri yazar
        /// </summary>
        public override Arayuz.DosyaOkumaSonucu Kaydet(StreamWriter sw)
        {
            Arayuz.DosyaOkumaSonucu Sonuc = new Arayuz.DosyaOkumaSonucu();
            try
            {
                // The key order is Program, CozumData, the base data, then this class's fields.
                // The check value is computed from the current fields right before writing.
                Arayuz.DegisYaz(sw, "Program", IsimKonsol);
                double Cozun = Math.Log10(2 * a1 + 3 * a3 + 4 * a4 + 5 * dp1 + 6 * dp2 + 7 * Ht + 8 * Ht2 + 9 * dt + 10 * Hd + 11 * dd + 12 * Lt + 13 * Ho);
                Arayuz.DegisYaz(sw, "CozumData", Cozun);
                Sonuc = base.Kaydet(sw);
                // If the base write fails, the fields are not written, but Program and CozumData
                // are already in the stream.
                if (Sonuc.HataVar)
                {
                    return Sonuc;
                }

                Arayuz.DegisYaz(sw, "a1", a1);
                Arayuz.DegisYaz(sw, "a3", a3);
                Arayuz.DegisYaz(sw, "a4", a4);
                Arayuz.DegisYaz(sw, "dp1", dp1);
                Arayuz.DegisYaz(sw, "dp2", dp2);

                Arayuz.DegisYaz(sw, "Hz", Hz);
                Arayuz.DegisYaz(sw, "Ht", Ht);
                Arayuz.DegisYaz(sw, "Ht2", Ht2);
                Arayuz.DegisYaz(sw, "dt", dt);
                Arayuz.DegisYaz(sw, "Hd", Hd);
                Arayuz.DegisYaz(sw, "dd", dd);
                Arayuz.DegisYaz(sw, "Lt", Lt);
                Arayuz.DegisYaz(sw, "Ho", Ho);
                Arayuz.DegisYaz(sw, "EkAyar.KonsCekDonAdet", EkAyar.KonsCekDonAdet);
                Arayuz.DegisYaz(sw, "EkAyar.KonsBasDonAdet", EkAyar.KonsBasDonAdet);
            }
            catch (Exception e)
            {
                // Any exception while writing becomes an error entry in the result instead of
                // propagating.
                Sonuc.AddError(e.Message);
            }
            return Sonuc;
            
        }   
              
  #region Yardımcı parametreler ve metodlar
        /// <summary>
        /// Each geometry property follows the same pattern: the getter converts the SI field with
        /// Units.FromSI, and the setter silently ignores negative input, otherwise stores
        /// Units.ToSI(value) and calls SendEvent.
        /// </summary>
        [Category("Geometry")]
        public double A1
        {
            get
            {
                return Units.FromSI(a1, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    a1 = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }
        }
        [Category("Geometry")]
        public double A3
        {
            get
            {
                return Units.FromSI(a3, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    a3 = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }
        }
        [Category("Geometry")]
        public double A4
        {
            get
            {
                return Units.FromSI(a4, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    a4 = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Thickness of wall on top")]
        public double DP1
        {
            get
            {
                return Units.FromSI(dp1, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    dp1 = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Thickness of wall on bottom")]
        public double DP2
        {
            get
            {
                return Units.FromSI(dp2, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    dp2 = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Wall height")]
        public double HZ
        {
            get
            {
                return Units.FromSI(Hz, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    Hz = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Wall height")]
        public double HT
        {
            get
            {
                return Units.FromSI(Ht, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    Ht = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Front soil height")]
        public double HT2
        {
            get
            {
                return Units.FromSI(Ht2, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    Ht2 = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        public double DD
        {
            get
            {
                return Units.FromSI(dd, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    dd = Units.ToSI(value, Units.DimensionEnum.Length);
                    // Hd and dd are kept paired. When dd becomes positive while Hd is zero, Hd is
                    // set to 0.5 SI, and a4 to 0.5 if it was zero. Setting dd back to zero leaves
                    // Hd as it is.
                    if (Hd == 0 && dd > 0)
                    {
                        Hd = 0.5;
                        if (a4 == 0)
                        {
                            a4 = 0.5;
                        }
                    }
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Wall slab length")]
        public double LT
        {
            get
            {
                return Units.FromSI(Lt, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    Lt = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        [Description("Wall slab thickness")]
        public double DT
        {

            get
            {
                return Units.FromSI(dt, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    dt = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }
        }
        [Category("Geometry")]
        public double HD
        {
            get
            {
                return Units.FromSI(Hd, Units.DimensionEnum.Length, 1);
            }
            set
            {
                if (value >= 0)
                {
                    Hd = Units.ToSI(value, Units.DimensionEnum.Length);
                    // This mirrors the DD setter. A positive Hd with a zero dd forces dd, and if
                    // needed a4, to 0.5 SI, so DisVar can become true from a single edit.
                    if (Hd > 0 && dd == 0)
                    {
                        dd = 0.5;
                        if (a4 == 0)
                        {
                            a4 = 0.5;
                        }
                    }
                    SendEvent(this);
                }
            }

        }
        [Category("Geometry")]
        public double HO
        {
            get
            {
                return Units.FromSI(Ho, Units.DimensionEnum.Length, 1);

            }
            set
            {
                if (value >= 0)
                {
                    Ho = Units.ToSI(value, Units.DimensionEnum.Length);
                    SendEvent(this);
                }
            }

        }
        ///<summary>
        /// Erozyon bilgileri giriliyor mu yoksa sıfır mı?
        /// </summary>
        [Browsable(false)]
        public bool DisVar
        {
            get
            {
                // True only when both dd and Hd are nonzero. One zero is enough to make it false.
                return (dd != 0 && Hd != 0);
            }

        }

  #endregion
        public override bool CheckWallPoints()
        {
            try 
	        {
                // The checks read indices up to 25 of GeomPnts and compare Y or X orderings
                // between pairs of points. A violation returns false as soon as it is found.
                PointF[] Gmch = GeomPnts;
                if (Gmch[24].Y <= Gmch[8].Y) { return false; }//düsey kuvvet kolu var mı?
                if (Gmch[25].Y < Gmch[24].Y) { return false; }//düsey kuvvet yarı genişliği var mı?
                if (Gmch[8].Y >= Gmch[9].Y) { return false; }
                if (Gmch[11].Y >= Gmch[10].Y) { return false; }
                if (Gmch[5].X > Gmch[6].X) { return false; }
                if (Gmch[12].X > Gmch[13].X) { return false; }
                if (Gmch[13].X > Gmch[14].X) { return false; }
                if (Gmch[14].X > Gmch[15].X) { return false; }
                if (Gmch[15].X > Gmch[16].X) { return false; }
                if (Gmch[16].X > Gmch[7].X) { return false; }
                if (Gmch[9].X > Gmch[8].X) { return false; }
                if (Gmch[11].X > Gmch[10].X) { return false; }
                if (Gmch[19].Y >= Gmch[10].Y) { return false; }
                if (Gmch[1].Y >= Gmch[12].Y) { return false; }
                if (Gmch[10].X >= Gmch[9].X) { return false; }
                if (Gmch[19].Y >= Gmch[24].Y) { return false; }
		        return true;
	        }
	        catch 
	        {
		        // Any exception, such as a short or null GeomPnts array, is reported as invalid
		        // geometry rather than thrown.
		        return false;
	        }
         
        }

       

        internal override string KesitAdi(int No)
        {
            // Section numbers 1 to 12 map to localized names. Case 5 reuses the WallBase text with
            // "2" appended. Any other number throws ArgumentException.
            switch (No)
            {
                case 1:
                    return Dil.WallBase;
                case 2:
                    return Dil.FrontConsole;
                case 3:
                    return Dil.BackConsole;
                case 4:
                   return Dil.Walltooth;
                case 5:
                   return Dil.WallBase + "2";
                case 6:
                   return Dil.Wallbackface;
                case 7:
                   return Dil.Wallfrontface;
                case 8:
                   return Dil.Foundbottomface;
                case 9:
                   return Dil.Foundtopface;
                case 10:
                   return Dil.Walltoothface;
                case 11:
                   return Dil.Wallcenter;
                    case 12:
                   return Dil.Walltopsection;

                default:
                    throw new ArgumentException();
            }
        }

        public override bool Analiz(Arayuz.List2<ResInfo> r)
        {
            // With Arayuz.Debugging set, AnalizYap runs without the catch, so exceptions reach the
            // caller.
            if (Arayuz.Debugging)
            {
                return AnalizYap(r);
            }
            try
            {
                return AnalizYap(r);
            }
            catch
            {
                // Otherwise any failure is turned into a result message, and Sonuclar.solved is
                // set to false and returned.
                r.Add(new ResInfo(ResInfo.InfoTip.Normal, Dil.Anerroroccuredpleasecheckwalldata));
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
        }
    }
    /// <summary>
    /// Holds the two integer counts that are saved, loaded and defaulted to 1 along with the wall
    /// geometry.
    /// </summary>
    [Serializable]
    internal struct KonsolEkAyar
    {
        public int KonsCekDonAdet;
        public int KonsBasDonAdet;
    }
}

/*
 * Models a wall outline from four dimension fields (h, k, ht, d) plus a few flags, saves them as
 * keyed text entries and rebuilds its outline points. The file-reading constructor lets DosyaOku
 * read the shared entries, then reads this class's own keys. It then checks a stored log10
 * checksum of the four dimensions against one recomputed from the values just read, and falls back
 * to defaults with an error entry on mismatch. Kaydet writes that checksum first, then the base
 * data, then the same keys the constructor reads. Setters reject out-of-range values, round most
 * inputs to two decimals and raise SendEvent. CheckWallPoints and Analiz validate and run the
 * analysis on the resulting state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Genel;


namespace Istinat
{
    using Istinat;
    [Serializable]
    partial class WallGravity : Istinat.WallGen
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WallGravity()
        {
            malzTas = true;
            VarsayilanDegerler();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WallGravity(List<string> Satir, out Genel.Arayuz.DosyaOkumaSonucu sonuc)
        {
            malzTas = true;
            VarsayilanDegerler();

            // The result of DosyaOku is kept as the constructor's output, so a consistency error
            // found below is appended to whatever it already reported.
            sonuc = DosyaOku(Satir);

            // These key names must match the ones Kaydet writes, or values from a saved file will
            // not come back.
            Genel.Arayuz.DegisOku(Satir, "hh", ref h);
            Genel.Arayuz.DegisOku(Satir, "kk", ref k);
            Genel.Arayuz.DegisOku(Satir, "ht", ref ht);
            Genel.Arayuz.DegisOku(Satir, "d", ref d);
            Genel.Arayuz.DegisOku(Satir, "ECodeS", ref eCodeS);
            Genel.Arayuz.DegisOku(Satir, "wallselfquakeload", ref wallSelfQuakeLoad);
            Genel.Arayuz.DegisOku(Satir, "sirtvar", ref sirtVar);
            Genel.Arayuz.DegisOku(Satir, "malztas", ref malzTas);
            double kayitliVeri = 0;
            // The checksum covers only h, k, ht and d; with the defaults it is log10(6*4.5 + 3*1.2
            // + 4*1.5 + 5*0.5) = log10(39.1) ≈ 1.5922.
            double hesaplananVeri = Math.Log10(6 * h + 3 * k + 4 * ht + 5 * d);
            Genel.Arayuz.DegisOku(Satir, "CozumData", ref kayitliVeri);
            bool Hatali = Math.Abs(kayitliVeri - hesaplananVeri) > 1e-8;
            if (Hatali)
            {
                // Only the fields VarsayilanDegerler assigns are reset; sirtVar keeps the value
                // read from the file, and the data read by DosyaOku is left as it is.
                VarsayilanDegerler();
            }
            // Recomputed here because the DegisOku calls changed the fields after
            // VarsayilanDegerler built GeomPnts from the defaults.
            GeomPnts = CalculateGeomPoints();

            if (Hatali)
            {
                // The error is reported only after the geometry is rebuilt, so the object has a
                // usable outline even when the file is rejected.
                sonuc.Hatalar.Add(Istinat.Dil.Thefileisnotconsistentitmaybedamaged);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Genel.Arayuz.DosyaOkumaSonucu Kaydet(StreamWriter sw)
        {
            Genel.Arayuz.DosyaOkumaSonucu sonuc = new Genel.Arayuz.DosyaOkumaSonucu();
            try
            {
                Genel.Arayuz.DegisYaz(sw, "Program", IsimAgrDv);
                // Same formula as the constructor's check, so a file saved here passes that check
                // when read back.
                double DataVal = Math.Log10(6 * h + 3 * k + 4 * ht + 5 * d);
                Genel.Arayuz.DegisYaz(sw, "CozumData", DataVal);

                // If the base data fails to save, the method returns before this class's own keys
                // are written.
                sonuc = base.Kaydet(sw);
                if (sonuc.HataVar)
                {
                    return sonuc;
                }

                Genel.Arayuz.DegisYaz(sw, "hh", h);
                Genel.Arayuz.DegisYaz(sw, "kk", k);
                Genel.Arayuz.DegisYaz(sw, "ht", ht);
                Genel.Arayuz.DegisYaz(sw, "d", d);
                Genel.Arayuz.DegisYaz(sw, "ECodeS", eCodeS);
                Genel.Arayuz.DegisYaz(sw, "wallselfquakeload", wallSelfQuakeLoad);
                Genel.Arayuz.DegisYaz(sw, "sirtvar", sirtVar);
                Genel.Arayuz.DegisYaz(sw, "malztas", malzTas);
            }
            catch (Exception ex)
            {
                // Any exception becomes an error entry instead of propagating; entries already
                // written to sw stay there.
                sonuc.AddError(ex.Message);
            }

            return sonuc;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void VarsayilanDegerler()
        {
            wallSelfQuakeLoad = 1;
            h = 4.5;
            k = 1.2;
            ht = 1.5;
            d = 0.5;
            eCodeS = 1;
            malzTas = true;

            betonYog = Istinat.Betonarme.TasYogunluk;

            // Builds GeomPnts from the defaults so a newly created wall has an outline before any
            // file is read.
            GeomPnts = CalculateGeomPoints();

            usepassive = true;
        }



        /// <summary>
        /// GetWallSelfQuakeLoad casts the stored byte to this type; the default byte 1 maps to
        /// EUROCODE7_1_eq_10_6.
        /// </summary>
        internal enum ForceEqnType : byte
        {
            EUROCODE7_1_eq_10_6 = 1,
            EUROCODE7_1_eq_10_5_DA2 = 2,
            EUROCODE7_1_eq_10_5_Special = 3,
            Simple = 4
        }
        /// <summary>
        /// Stored as a byte so it can be written and read by DegisOku/DegisYaz and later cast to
        /// ForceEqnType.
        /// </summary>
        byte wallSelfQuakeLoad;
        double h;
        double k;
        double ht;
        double d;
        double eCodeS;
        #region Interface Methods
        public double H
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return h;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Zero or negative input is ignored silently; accepted input is rounded, so 4.567
                // becomes 4.57. GeomPnts is not rebuilt by this setter.
                if (value <= 0)
                    return;
                h = Math.Round(value, 2);
                SendEvent(this);
            }
        }
        public double K
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return k;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value <= 0)
                    return;
                k = Math.Round(value, 2);
                SendEvent(this);
            }
        }

        public double D
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return d;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Unlike H and K, zero is accepted here; d = 0 makes DVar false and selects the
                // other branch of CalculateGeomPoints.
                if (value < 0)
                    return;
                d = Math.Round(value, 2);
                SendEvent(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetHt()
        {
            return ht;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetHt(double deger)
        {
            // Zero is accepted; CheckWallPoints still requires h to be greater than ht.
            if (deger < 0)
                return;
            ht = Math.Round(deger, 2);
            SendEvent(this);
        }

        bool sirtVar;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetSirtVar()
        {
            return sirtVar;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSirtVar(bool deger)
        {
            sirtVar = deger;
            SendEvent(this);
        }
        
        bool malzTas;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetMalzTas()
        {
            return malzTas;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMalzTas(bool deger)
        {
            malzTas = deger;
            SendEvent(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ForceEqnType GetWallSelfQuakeLoad()
        {
            // SetWallSelfQuakeLoad stores any byte, and the cast passes it through unchanged.
            return (ForceEqnType)wallSelfQuakeLoad;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetWallSelfQuakeLoad(byte deger)
        {
            wallSelfQuakeLoad = deger;
            SendEvent(this);
        }
        public double ECodeS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return eCodeS;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Values below 1 are ignored, and accepted values are stored without rounding.
                if (value < 1)
                    return;
                eCodeS = value;
                SendEvent(this);
            }
        }
        #endregion

        #region Hesaplanan özellikler
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DVar()
        {
            return d > 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double TepeGenisligi()
        {
            return 0.5;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double KNet()
        {
            // With the default k = 1.2 this gives 0.7; a negative result makes CheckWallPoints
            // fail.
            return k - TepeGenisligi();
        }
        public double H1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Rounded to two decimals; with the defaults (0.5*4.5 + 5*1.2)/26 = 8.25/26 ≈
                // 0.32.
                return Math.Round((0.5 * h + 5 * k) / 26, 2);
            }
        }
        public double H2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Math.Round(0.4 * h, 2);
            }
        }
        public double H3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Not rounded, unlike its neighbours; with the defaults 4.5 - (1.8 + 0.7) = 2.0.
                return h - (H2 + KNet());
            }
        }
        public double H4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same numerator as H1, divided by √26 instead of 26; with the defaults
                // 8.25/5.099 ≈ 1.62.
                return Math.Round((0.5 * h + 5 * k) / Math.Sqrt(26), 2);
            }
        }
        public double H5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Math.Round(0.2 * h, 2);
            }
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override PointF[] CalculateGeomPoints()
        {
            // Indices 0 to 9 are filled first, with slots 0 and 1 as placeholders. Index 0 is
            // overwritten later, and 1 stays at the origin.
            GeomNoktaSayisi = 9;
            List<Genel.Vec2> Pnts = new List<Genel.Vec2>();
            double h1 = H1;
            double h2 = H2;
            double h3 = H3;
            double h4 = H4;
            double h5 = H5;
            double tepe = TepeGenisligi();
            Pnts.Add(Genel.Vec2.Vec0);
            Pnts.Add(Genel.Vec2.Vec0);

            // With the defaults xSag = 0.9 + 1.2 = 2.1 and the direction is (2.1, -0.32), which
            // normalises to about (0.989, -0.151).
            double xSag = H5 + K;
            Vec2 yon = new Vec2(xSag, -h1);
            Vec2 altNokta = yon;
            yon.Normalise();
            // With sirtVar set, point 2 is the vector as it stood before normalising. Otherwise it
            // is the unit direction scaled by H4, about (1.60, -0.24) with the defaults.
            if (sirtVar)
            {
                Pnts.Add(altNokta);
            }
            else
            {
                Pnts.Add(yon * h4);
            }
            Pnts.Add(new Genel.Vec2(xSag, h2));
            Pnts.Add(new Genel.Vec2(xSag, h2 + h3));
            Pnts.Add(new Genel.Vec2(h5 + tepe, h));
            Pnts.Add(new Genel.Vec2(h5, h));
            // When d > 0, points 7 to 9 are offset by d from the origin along the slope toward
            // point 6 and against yon. Point 8 is filled only after point 9 exists, and point 0 is
            // set to repeat point 9.
            if (DVar())
            {
                Genel.Vec2 egim = Pnts[6] - Pnts[1];
                egim.Normalise();
                Pnts.Add(Pnts[1] + egim * 2 * d);
                Pnts.Add(Genel.Vec2.Vec0);
                Pnts.Add(Pnts[1] - yon * d);
                Pnts[8] = Pnts[9] + egim * d;
                Pnts[0] = Pnts[9];
            }
            else
            {
                // With d = 0, points 7 to 9 stay at the origin and point 0 repeats point 6.
                Pnts.Add(Genel.Vec2.Vec0);
                Pnts.Add(Genel.Vec2.Vec0);
                Pnts.Add(Genel.Vec2.Vec0);
                Pnts[0] = Pnts[6];
            }
            Vec2 kesisim = new Vec2();
            // Chooses the edge that spans height ht by checking from the top down. With the
            // defaults point 7 lies at about y = 0.98, so ht = 1.5 meets edge 6–7 at about (0.3,
            // 1.5).
            if (ht >= Pnts[7].Y)
            {
                Genel.MyM.KesisimLL(0, ht, 1, ht, Pnts[6].X, Pnts[6].Y, Pnts[7].X, Pnts[7].Y, ref kesisim.X, ref kesisim.Y, true);
            }
            else if (ht >= Pnts[8].Y)
            {
                Genel.MyM.KesisimLL(0, ht, 1, ht, Pnts[7].X, Pnts[7].Y, Pnts[8].X, Pnts[8].Y, ref kesisim.X, ref kesisim.Y, true);
            }
            else if (ht >= Pnts[9].Y)
            {
                Genel.MyM.KesisimLL(0, ht, 1, ht, Pnts[8].X, Pnts[8].Y, Pnts[9].X, Pnts[9].Y, ref kesisim.X, ref kesisim.Y, true);
            }
            else
            {
                Genel.MyM.KesisimLL(0, ht, 1, ht,
                Pnts[1].X, Pnts[1].Y, Pnts[2].X, Pnts[2].Y, ref kesisim.X, ref kesisim.Y, true);
            }

            // Point 10 is the ht crossing; CheckWallPoints rejects the outline if it lies below
            // point 9.
            Pnts.Add(kesisim);
            Vec2 sYon = new Vec2(sAng);

            // Point 11 is where a ray from point 5, in the direction built from sAng, meets the
            // vertical line through point 4.
            Pnts.Add(Genel.Vec2.Kesisim(Pnts[5], sYon, Pnts[4], Genel.Vec2.VecY));
            // Point 12 is (point 8's x, point 10's y) when point 10 is higher than point 8;
            // otherwise it repeats point 10.
            if (Pnts[10].Y > Pnts[8].Y)
            {
                Pnts.Add(Genel.Vec2.Kesisim(Pnts[10], Genel.Vec2.VecX, Pnts[8], Genel.Vec2.VecY));
            }
            else
            {
                Pnts.Add(Pnts[10]);
            }



            // Point 13 is (point 9's x, point 10's y), and point 14 repeats the vector that point
            // 2 was built from.
            Pnts.Add(new Genel.Vec2(Pnts[9].X, Pnts[10].Y));
            Pnts.Add(altNokta);
            return Genel.Vec2.ToPointFArr(Pnts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CheckWallPoints()
        {
            try
            {
                // Checks run on the current fields, but the point check reads the stored GeomPnts
                // from the last CalculateGeomPoints. With the defaults every check passes.
                if (d < 0) return false;
                if (h <= ht) return false;
                if (KNet() < 0) return false;
                if (H1 < 0) return false;
                if (H3 < 0) return false;
                var P = GeomPnts;
                if (P[10].Y < P[9].Y) return false;
                return true;
            }
            catch
            {
                // Any exception, such as GeomPnts being null or holding fewer than 11 points, is
                // treated as invalid data.
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Analiz(Genel.Arayuz.List2<Istinat.ResInfo> r)
        {
            // In debugging mode exceptions from AnalizYap propagate; otherwise they are caught
            // below.
            if (Genel.Arayuz.Debugging)
            {
                return AnalizYap(r);
            }

            try
            {
                return AnalizYap(r);
            }
            catch
            {
                // The failure is reported as a result entry, and Sonuclar.solved is set to false
                // and returned.
                r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Normal, Istinat.Dil.Anerroroccuredpleasecheckwalldata));
                Sonuclar.solved = false;
                return Sonuclar.solved;
            }
        }
    }
}

/*
 * Holds a list of bar sizes, each a byte diameter with an open flag, and moves that list to and
 * from one slash-separated settings string. The constructor loads the list at once, so a new
 * instance reflects the stored settings. SaveDefaultBars writes the list back in the format
 * GetDefaultBars reads, so a save then a load gives the same list. Demir orders and compares bars
 * by diameter alone. Aralik2Sayi turns a length and a spacing into a bar count, and TasBilgi
 * carries one set of spacing and ratio limits together with result fields that start at zero.
 */
namespace Istinat
{
    using Genel;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class DemirSnif
    {
        /// <summary>
        /// Bar sizes used by GetDefaultBars, SaveDefaultBars and GetObjectData; GetDefaultBars
        /// replaces this list object rather than filling it.
        /// </summary>
        public List<Demir> Boyuna;
        /// <summary>
        /// Set to an empty list by the constructor; no method here reads or fills it.
        /// </summary>
        public List<Demir> YatayDem;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Aralik2Sayi(double ToplamUzun, double Aralik, bool IlkParca)
        {
            // Intervals rounded up plus one bar at the start; e.g. 2.0 / 0.3 = 6.67 gives 7 + 1 =
            // 8 bars.
            int num = ((int) Math.Ceiling((double) (ToplamUzun / Aralik))) + 1;
            // A piece that is not the first shares its start bar with the piece before it, so one
            // is dropped; in the example 8 becomes 7.
            if (!IlkParca)
            {
                num--;
            }
            return num;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetDefaultBars()
        {
            string demirCaplari = Properties.Hesaplar.Default.DemirCaplari;
            // An empty setting falls back to the literal list, where a leading star marks a size
            // as open.
            if (demirCaplari.Length == 0)
            {
                demirCaplari = "*10/*12/*14/*16/*18/*20/*22/24/26/28/30";
            }
            string[] elements = Arayuz.YaziBols(demirCaplari, 0, new string[] { "/" });
            Boyuna = new List<Demir>();
            for (int i = 0; i < elements.Length; i++)
            {
                Demir item = new Demir();
                // The star is stripped so that only the number reaches MyM.SayiYap.
                if (elements[i].StartsWith("*"))
                {
                    item.acik = true;
                    elements[i] = elements[i].Substring(1, elements[i].Length - 1);
                }
                double num2 = MyM.SayiYap(elements[i]);
                // Only values strictly between 1 and 200 are kept; the byte cast drops any
                // fraction, so 12.7 is stored as 12. Rejected tokens are skipped without notice.
                if ((num2 > 1.0) && (num2 < 200.0))
                {
                    item.CAP = (byte) num2;
                    Boyuna.Add(item);
                }
            }
            // When no token survives, sizes 10 to 30 in steps of 2 are built, 11 bars in all, and
            // only 12, 14, 16 and 18 are open.
            if (Boyuna.Count == 0)
            {
                Boyuna = new List<Demir>();
                for (byte j = 10; j < 0x1f; j = (byte) (j + 2))
                {
                    Demir demir2 = new Demir();
                    demir2.CAP = j;
                    demir2.acik = (j > 11) && (j < 0x13);
                    Boyuna.Add(demir2);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveDefaultBars()
        {
            // A null or empty list leaves the stored setting unchanged.
            if ((Boyuna != null) && (Boyuna.Count != 0))
            {
                string str;
                // The first entry has no leading slash, so it is written before the loop; e.g.
                // open 12 then closed 14 gives "*12/14".
                if (Boyuna[0].acik)
                {
                    str = "*" + Boyuna[0].CAP;
                }
                else
                {
                    str = Boyuna[0].CAP.ToString();
                }
                for (int i = 1; i < Boyuna.Count; i++)
                {
                    if (Boyuna[i].acik)
                    {
                        str = str + "/*" + Boyuna[i].CAP;
                    }
                    else
                    {
                        str = str + "/" + Boyuna[i].CAP;
                    }
                }
                Properties.Hesaplar.Default.DemirCaplari = str;
                // Saving makes the new string the one the next GetDefaultBars reads.
                Properties.Hesaplar.Default.Save();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DemirSnif()
        {
            // YatayDem is set here; Boyuna is replaced again inside GetDefaultBars.
            Boyuna = new List<Demir>();
            YatayDem = new List<Demir>();
            GetDefaultBars();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Only Boyuna is written, under the key "Boyuna"; YatayDem is not.
            info.AddValue("Boyuna", Boyuna);
        }

        [Serializable]
        public struct Demir : IComparable
        {
            /// <summary>
            /// Diameter as a whole number; CapM divides it by 1000 and Alan looks it up by value.
            /// </summary>
            private byte capDegeri;
            public bool acik;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string KayitBilgisi()
            {
                // Diameter and open flag joined by a space, e.g. "16 True".
                return (capDegeri + " " + this.acik);
            }

            public byte CAP
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.capDegeri;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    // Zero is ignored and the old diameter is kept. The constructor does not check
                    // this, so it can still store zero.
                    if (value > 0)
                    {
                        this.capDegeri = value;
                    }
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Demir(byte CAP, bool acik)
            {
                this.capDegeri = CAP;
                this.acik = acik;
            }

            public double CapM
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Computed in float by Cap2Metre and then widened, so 16 gives about 0.016 at
                    // float precision.
                    return Cap2Metre(this.capDegeri);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static double Cap2Alan(byte Cap)
            {
                // Diameters 0 through 40 return the fixed values listed; no computation is done
                // for them.
                switch (Cap)
                {
                    case 0:
                        return 0.0;

                    case 1:
                        return 7.85398E-07;

                    case 2:
                        return 3.14159E-06;

                    case 3:
                        return 7.06858E-06;

                    case 4:
                        return 1.25664E-05;

                    case 5:
                        return 1.9635E-05;

                    case 6:
                        return 2.82743E-05;

                    case 7:
                        return 3.84845E-05;

                    case 8:
                        return 5.02655E-05;

                    case 9:
                        return 6.36173E-05;

                    case 10:
                        return 7.85398E-05;

                    case 11:
                        return 9.50332E-05;

                    case 12:
                        return 0.000113097;

                    case 13:
                        return 0.000132732;

                    case 14:
                        return 0.000153938;

                    case 15:
                        return 0.000176715;

                    case 0x10:
                        return 0.000201062;

                    case 0x11:
                        return 0.00022698;

                    case 0x12:
                        return 0.000254469;

                    case 0x13:
                        return 0.000283529;

                    case 20:
                        return 0.000314159;

                    case 0x15:
                        return 0.000346361;

                    case 0x16:
                        return 0.000380133;

                    case 0x17:
                        return 0.000415476;

                    case 0x18:
                        return 0.000452389;

                    case 0x19:
                        return 0.000490874;

                    case 0x1a:
                        return 0.000530929;

                    case 0x1b:
                        return 0.000572555;

                    case 0x1c:
                        return 0.000615752;

                    case 0x1d:
                        return 0.00066052;

                    case 30:
                        return 0.000706858;

                    case 0x1f:
                        return 0.000754768;

                    case 0x20:
                        return 0.000804248;

                    case 0x21:
                        return 0.000855299;

                    case 0x22:
                        return 0.00090792;

                    case 0x23:
                        return 0.000962113;

                    case 0x24:
                        return 0.001017876;

                    case 0x25:
                        return 0.00107521;

                    case 0x26:
                        return 0.001134115;

                    case 0x27:
                        return 0.001194591;

                    case 40:
                        return 0.001256637;
                }
                // Larger diameters use π·Cap²/4 000 000; e.g. 50 gives π·2500/4 000 000 ≈
                // 0.0019635.
                double num = ((Math.PI * Cap) * Cap) / 4000000.0;
                return num;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static float Cap2Metre(byte Cap)
            {
                return (((float)Cap) / 1000f);
            }

            public double Alan
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return Cap2Alan(this.capDegeri);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator <(Demir d1, Demir d2)
            {
                return (Comparison(d1, d2) < 0);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator >(Demir d1, Demir d2)
            {
                return (Comparison(d1, d2) > 0);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator ==(Demir d1, Demir d2)
            {
                return (Comparison(d1, d2) == 0);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator !=(Demir d1, Demir d2)
            {
                return (Comparison(d1, d2) != 0);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool Equals(object obj)
            {
                // Any object that is not a Demir returns false; otherwise only the diameters are
                // compared.
                return ((obj is Demir) && (this == ((Demir) obj)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator <=(Demir d1, Demir d2)
            {
                return (Comparison(d1, d2) <= 0);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool operator >=(Demir d1, Demir d2)
            {
                return (Comparison(d1, d2) >= 0);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static int Comparison(Demir d1, Demir d2)
            {
                // Returns -1, 0 or 1 from the diameters alone; the open flag plays no part.
                if (d1.capDegeri < d2.capDegeri)
                {
                    return -1;
                }
                if (d1.capDegeri > d2.capDegeri)
                {
                    return 1;
                }
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (this.acik)
                {
                    // Formats as diameter, a slash, then the open or closed word, e.g. "16/Açık".
                    return (this.capDegeri + "/Açık");
                }
                return (this.capDegeri + "/Kapalı");
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                // The argument is unboxed to Demir, so any other type throws InvalidCastException
                // and null throws NullReferenceException.
                return Comparison(this, (Demir) obj);
            }
        }

        [Serializable]
        public struct TasBilgi
        {
            public double MaxAra;
            public double MinAra;
            public double KesGenislik;
            public double KesYukseklik;
            public double PasPayi;
            public double Aralik;
            public double SonAlan;
            public double MaxPursantaj;
            public double MinPursantaj;
            public int Sayi;
            public byte UsedCap;
            public bool MinAraBuyCap;
            public byte DesFlag;
            public bool MaxAralikUstu;
            public bool MinPursantajUstu;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TasBilgi(byte DesFlag, double MaxAra, double MaxPursantaj, double MinPursantaj, double MinAra, double KesGenislik, double KesYukseklik, double PasPayi, bool MinAraBuyCap)
            {
                this.DesFlag = DesFlag;
                this.MaxAra = MaxAra;
                this.MinAra = MinAra;
                this.KesGenislik = KesGenislik;
                this.KesYukseklik = KesYukseklik;
                this.PasPayi = PasPayi;
                this.MinAraBuyCap = MinAraBuyCap;
                // Result fields start at zero or false, and a struct constructor must assign every
                // field before it returns.
                this.Sayi = 0;
                this.UsedCap = 0;
                this.Aralik = 0.0;
                this.SonAlan = 0.0;
                this.MaxAralikUstu = false;
                this.MinPursantajUstu = false;
                this.MaxPursantaj = MaxPursantaj;
                this.MinPursantaj = MinPursantaj;
            }
        }
    }
}

/*
 * Keeps a quantity record of concrete volume, formwork amount and a list of rebar entries, along
 * with unit prices and a currency string that are shared by every instance. Kaydet writes each
 * value as a named line through Arayuz.DegisYaz, then the entry count, then one "_" line per
 * entry. The list constructor reads the same names back with Arayuz.DegisOku and takes the entry
 * lines that follow the count line, so writer and reader must keep the same layout. Rebar weight
 * is the sum of each entry's bar area × length × count, multiplied by Betonarme.DemirYogunluk and
 * shown in the current mass unit.
 */
namespace Istinat
{
    using Genel;
    using Istinat.Optim.Services;
    using System;
    using System.Collections.Generic;
    using System.IO;

    [Serializable]
    public class Metraj
    {
        /// <summary>
        /// Static, so one value holds for every instance; the loading constructor overwrites these
        /// whenever any record is read.
        /// </summary>
        public static double FiyatDemirKg = 0.9;
        public static double FiyatBetonM3 = 80.0;
        public static double FiyatKalipM2 = 11.0;
        public static string Doviz = "TL";
        public double Beton;
        public List<BirimMetraj> DemirAyrinti;
        public double Kalip;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Metraj()
        {
            DemirAyrinti = new List<BirimMetraj>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Metraj(List<string> Satir)
        {
            DemirAyrinti = new List<BirimMetraj>();
            Arayuz.DegisOku(Satir, "FiyatDemirKg", ref FiyatDemirKg);
            Arayuz.DegisOku(Satir, "FiyatBetonM3", ref FiyatBetonM3);
            Arayuz.DegisOku(Satir, "FiyatKalipM2", ref FiyatKalipM2);
            Arayuz.DegisOku(Satir, "Doviz", out Doviz);
            Arayuz.DegisOku(Satir, "Beton", ref Beton);
            Arayuz.DegisOku(Satir, "Kalip", ref Kalip);
            // Stays 0 unless the "DemirAyrinti" line supplies a count, in which case no entries
            // are read.
            int arg = 0;
            Arayuz.DegisOku(Satir, "DemirAyrinti", ref arg);
            // Entry lines must come right after the count line. For example, a count line at index
            // 6 with value 2 makes the entries indices 7 and 8.
            int num2 = Arayuz.DegisYer(Satir, "DemirAyrinti") + 1;
            DemirAyrinti = new List<BirimMetraj>();
            
            int num = arg;
            for (int i = 0; i < num; i++)
            {
                DemirAyrinti.Add(new BirimMetraj(Satir[num2 + i]));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Kaydet(StreamWriter sw)
        {
            Arayuz.DegisYaz(sw, "FiyatDemirKg", FiyatDemirKg);
            Arayuz.DegisYaz(sw, "FiyatBetonM3", FiyatBetonM3);
            Arayuz.DegisYaz(sw, "FiyatKalipM2", FiyatKalipM2);
            Arayuz.DegisYaz(sw, "Doviz", Doviz);
            Arayuz.DegisYaz(sw, "Beton", Beton);
            Arayuz.DegisYaz(sw, "Kalip", Kalip);
            // The count goes before the entries so the loader knows how many following lines to
            // take.
            Arayuz.DegisYaz(sw, "DemirAyrinti", DemirAyrinti.Count);
            foreach (BirimMetraj metraj in DemirAyrinti)
            {
                // Each entry is written under the key "_", with its values in the order the string
                // constructor parses them.
                Arayuz.DegisYaz(sw, "_", metraj.KayitBilgisi());
            }
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double TopDemAgir()
        {
            double num = 0.0;
            foreach (BirimMetraj metraj in DemirAyrinti)
            {
                num += metraj.Hacim();
            }
            // The density is applied once to the summed volume, which gives the same total as
            // adding each entry's Agirlik.
            num *= Betonarme.DemirYogunluk;
            return num;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string TopDemAgirStr()
        {
            double num = TopDemAgir();
            num = Units.FromSI(num, Units.DimensionEnum.Mass, 1, Units.DimensionEnum.None, -3);
            // A kilogram display is rounded to whole units and a ton display to three decimals, so
            // both show whole kilograms. For example, 1234.56 kg gives "1235" or "1.235". Any
            // other mass unit throws.
            switch (Units.m)
            {
                case Units.MassEnum.kilogram:
                    num = Math.Round(num, 0);
                    break;

                case Units.MassEnum.ton:
                    num = Math.Round(num, 3);
                    break;

                default:
                    throw new NotImplementedException();
            }
            return num.ToString();
        }

        [Serializable]
        public struct BirimMetraj
        {
            public string Poz;
            public int Adet;
            public double Boy;
            public byte Cap;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BirimMetraj(string KayitBilgisi)
            {
                // Elements 1 to 4 become Poz, Adet, Boy and Cap, matching the order KayitBilgisi
                // writes them; element 0 is not used. Poz must therefore contain no space.
                string[] textArray1 = Arayuz.YaziBols(KayitBilgisi, 2, new string[] { " " });
                Poz = textArray1[1];
                // The parsed number is cast, so any fractional part is dropped.
                Adet = (int) MyM.SayiYap(textArray1[2]);
                Boy = MyM.SayiYap(textArray1[3]);
                Cap = (byte) MyM.SayiYap(textArray1[4]);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string KayitBilgisi()
            {
                // Space-separated in the same order the string constructor expects.
                return (Poz + " " + Adet + " " + Boy + " " + Cap);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BirimMetraj(string Poz, byte Cap, int Adet, double Boy)
            {
                this.Adet = Adet;
                this.Boy = Boy;
                this.Cap = Cap;
                this.Poz = Poz;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double Hacim()
            {
                // Cross-section area from the diameter code, times bar length, times bar count.
                double num = Istinat.DemirSnif.Demir.Cap2Alan(Cap);
                return ((num * Boy) * Adet);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double Agirlik()
            {
                return (Hacim() * Betonarme.DemirYogunluk);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string AgirlikStr()
            {
                // Same conversion and rounding as TopDemAgirStr, applied to this entry alone.
                double num = Agirlik();
                num = Units.FromSI(num, Units.DimensionEnum.Mass, 1, Units.DimensionEnum.None, -3);
                switch (Units.m)
                {
                    case Units.MassEnum.kilogram:
                        num = Math.Round(num, 0);
                        break;

                    case Units.MassEnum.ton:
                        num = Math.Round(num, 3);
                        break;

                    default:
                        throw new NotImplementedException();
                }
                return num.ToString();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // A null or blank Poz is shown as " - ", whatever the other fields hold.
                if (Poz == null)
                {
                    return " - ";
                }
                if (Poz.Trim() == "")
                {
                    return " - ";
                }
                // For example, Poz "3", Adet 10, Cap 12 and Boy 2.5 give "P:3  10 f12/2.5".
                return ("P:" + Poz + "  " + Adet + " f" + Cap + "/" + Boy);
            }
        }
    }
}

/*
 * Converts values held in base SI units (metre, newton, pascal and kilogram, as the Metrik factors
 * show) into display text for a chosen unit system, and turns display values back into base units.
 * Setting BIRIM, which the constructor does, runs KatsayilariAyarla, which fills one multiplier
 * field and one label field for each Buyuk quantity. The private multipliers are written only
 * there. Instance methods pick a multiplier by Buyuk, either passed in or taken from ActiveBuyuk,
 * multiply by it, and hand the product to the static Round or Round4 helpers, which choose the
 * decimal count from the size of the value. The B-suffixed variants append the Buy2Str label, and
 * the uc methods go the other way by dividing by a multiplier.
 */
namespace Genel
{
    /// <summary>
    /// Being serializable, an instance carries its private multipliers and labels in serialized
    /// form; the static MostSigZero is not part of that state.
    /// </summary>
    [System.Serializable]
    public class Bir
    {
        //Static Birim Katsayıları
        
        //Uzunluk
        public const double m = 1;
        /// <summary>
        /// Each length constant is how many of that unit make one metre, so multiplying a metre
        /// value by it converts: 2.5 m times mm gives 2500 mm.
        /// </summary>
        public const double mm = m * 1000;
        public const double cm = m * 100;
        public const double ft = m * 3.28083;
        public const double inc = m * 39.36996;

        //Kuvvet
        public const double kN = 0.001;
        /// <summary>
        /// Force constants are how many of that unit make one newton: 1000 N times TonF gives about
        /// 0.102 TonF.
        /// </summary>
        public const double TonF = 0.0001019716;
        /// <summary>
        /// kgF is 1/g981, since 1 / 9.80665 ≈ 0.1019716, and TonF is that divided by 1000.
        /// </summary>
        public const double kgF = 0.1019716;
        public const double pndF = 0.2248089;
        public const double kips = 0.0002248089;

        //Kütle
        public const double Ton = 0.001;
        /// <summary>
        /// pound and kg_pnd are per kilogram: 10 kg times 2.20462 gives 22.0462 pounds.
        /// </summary>
        public const double pound = 2.20462;
        public const double kg_Ton = 0.001;
        public const double kg_pnd = 2.20462;

        //İş-Enerji
        public const double J_Nm = 1;
        public const double J_erg = 10000000;
        public const double J_ftlbf = 0.7375621;
        
        //Gerilme
        public const double Pa_Ném2 = 1;
        /// <summary>
        /// 10e-7 is 1e-6 and 10e-10 is 1e-9, the pascal to MPa and GPa multipliers: 250e6 Pa times
        /// MPa gives 250.
        /// </summary>
        public const double MPa = 10e-7;
        public const double GPa = 10e-10;
        public const double Pa_PSI = 0.0001450377;
        public const double Pa_pndéin2 = 0.0001450377;
        public const double Pa_KSI = 1.450377e-7;
        public const double Pa_pndéft2 = 0.02088543;

        public const double g981 = 9.80665;
        
        //Alan
        public const double mm2 = 1e6;
        /// <summary>
        /// Derived from mm2: 1e6 / 100 = 1e4 cm² in one m².
        /// </summary>
        public const double cm2 = mm2 / 100;
        public const double ft2 = 10.7638454889;
        public const double inc2 = 1549.9937504016;

        //Hacim
        public const double mm3 = 1e9;
        /// <summary>
        /// 1e9 / 1000 = 1e6 cm³ in one m³.
        /// </summary>
        public const double cm3 = mm3 / 1000;
        public const double ft3 = 35.314347195347786;
        public const double inc3 = 61023.19195356097;
        
        //inertia(ıx ıy ..)
        public const double mm4 = 1e12;
        /// <summary>
        /// 1e12 / 1e4 = 1e8 cm⁴ in one m⁴.
        /// </summary>
        public const double cm4 = mm4 / 1e4;
        public const double ft4 = 115.86036970891287;
        public const double inc4 = 2402480.626284017;

        /// <summary>
        /// Pascal to force-per-cm² multipliers are the force factor divided by cm*cm = 10000,
        /// because one cm² is 1e-4 m². For example, kN_cm2 is 0.001 / 10000 = 1e-7, so 2e8 Pa gives
        /// 20 kN/cm².
        /// </summary>
        public const double TonF_cm2 = TonF / (cm * cm);
        public const double kgF_cm2 = kgF / (cm * cm);
        public const double kN_cm2 = kN / (cm * cm);

        // Bütün sayıların altındaki mostSigZero daha küçük sayılar 0 kabul edilir.
        public static double MostSigZero = 0.00000001;

        /// <summary>
        /// Current unit system; set it only through BIRIM so that the multipliers and labels below
        /// are rebuilt along with it.
        /// </summary>
        BirimTip birimTip;
        /// <summary>
        /// Quantity used by the overloads that take no Buyuk, such as cuR2(double), cuR4(double),
        /// cuR4B(double), cuE0(double) and the vector forms. Changing it does not touch any
        /// multiplier, so it takes effect on the next call.
        /// </summary>
        public Buyuk ActiveBuyuk = Buyuk.m;



        /// <summary>
        /// Multiplier from the base SI unit to the display unit for the Buyuk member of the same
        /// name, filled by KatsayilariAyarla. For example, kat_cm is 100 in Metrik and 39.36996 in
        /// Imperial, where it shows inches.
        /// </summary>
        double kat_m;
        double kat_cm;
        double kat_mm;
        double kat_kN;
        double kat_kNé;
        double kat_kNm;
        double kat_kNcm;
        double kat_cm4;
        double kat_cm3;
        double kat_mm3;
        double kat_m2;
        double kat_m3;
        double kat_cm2;
        double kat_mm2;
        double kat_kg;
        double kat_t;
        double kat_N_mm2;
        double kat_kN_cm2;
        double kat_kN_m2;
        double kat_kNé_m2;

        /// <summary>
        /// Display labels matching the multipliers; they are public but rebuilt on every BIRIM set,
        /// which overwrites anything written from outside. _kN_m3 and _kNé_m3 have no multiplier
        /// and no Buyuk member and serve only as labels.
        /// </summary>
        public string _m, _cm, _mm, _kN, _kNé, _kNm, _kNcm, _cm4, _cm3, _mm3, _m2, _m3, _cm2, _mm2, _kg, _t, _N_mm2, _kN_cm2, _kN_m2, _kNé_m2, _kN_m3, _kNé_m3;

        public BirimTip BIRIM
        {
            get { return birimTip; }
            set
            {
                // The field is stored before KatsayilariAyarla runs because that method switches
                // on birimTip; swapping the two lines would build the factors for the previous
                // system.
                birimTip = value;
                //... Tüm katsayıları ayarlıyor.
                KatsayilariAyarla();
            }
        }
        /// <summary>
        /// Goes through the BIRIM setter rather than the field, so a new instance has its
        /// multipliers and labels set before any conversion. An undefined BirimTip value makes the
        /// constructor throw NotImplementedException.
        /// </summary>
        public Bir(BirimTip Birim)
        {
            this.BIRIM = Birim;
        }
        /// <summary>
        /// Parametreleri ayarlar.
        /// </summary>
        void KatsayilariAyarla()
        {
            // Every case assigns all twenty multiplier and label pairs, so moving between systems
            // leaves no value behind from the previous one.
            switch (birimTip)
            {
                // None leaves values unchanged with factor 1 and marks every label "?".
                case BirimTip.None:
                    this.kat_m = 1; this._m = "?";
                    this.kat_cm = 1; this._cm = "?";
                    this.kat_mm = 1; this._mm = "?";
                    this.kat_kN = 1; this._kN = "?";
                    this.kat_kNé = 1; this._kNé = "?";
                    this.kat_kNm = 1; this._kNm = "?";
                    this.kat_kNcm = 1; this._kNcm = "?";
                    this.kat_cm4 = 1; this._cm4 = "?";
                    this.kat_cm3 = 1; this._cm3 = "?";
                    this.kat_mm3 = 1; this._mm3 = "?";
                    this.kat_m2 = 1; this._m2 = "?";
                    this.kat_m3 = 1; this._m3 = "?";
                    this.kat_cm2 = 1; this._cm2 = "?";
                    this.kat_mm2 = 1; this._mm2 = "?";
                    this.kat_kg = 1; this._kg = "?";
                    this.kat_t = 1; this._t = "?";
                    this.kat_N_mm2 = 1; this._N_mm2 = "?";
                    this.kat_kN_cm2 = 1; this._kN_cm2 = "?";
                    this.kat_kN_m2 = 1; this._kN_m2 = "?";
                    this.kat_kNé_m2 = 1; this._kNé_m2 = "?";
                    break;
                // Metrik shows metres, kilograms, m² and m³ as stored, and scales forces to kN and
                // stresses to N/mm², kN/cm² or kN/m².
                case BirimTip.Metrik:
                    this.kat_m = 1; this._m = "m";
                    this.kat_cm = cm; this._cm = "cm";
                    this.kat_mm = mm; this._mm = "mm";
                    // Converts force from N to kN. kNé shows the same kN here, while Eski gives kN
                    // and kNé different units (TonF and kgF).
                    this.kat_kN = 0.001; this._kN = "kN";
                    this.kat_kNé = 0.001; this._kNé = "kN";
                    this.kat_kNm = 0.001; this._kNm = "kN.m";
                    // Converts moment from N·m: 1 N·m is 0.001 kN·m and 0.1 kN·cm.
                    this.kat_kNcm = 0.1; this._kNcm = "kN.cm";
                    this.kat_cm4 = Bir.cm4; this._cm4 = "cm" + VB6.Sup[4];
                    this.kat_cm3 = 1000000; this._cm3 = "cm³";
                    this.kat_mm3 = Bir.mm3; this._mm3 = "mm³";
                    this.kat_m2 = 1; this._m2 = "m²";
                    this.kat_m3 = 1; this._m3 = "m³";
                    this.kat_cm2 = Bir.cm2; this._cm2 = "cm²";
                    this.kat_mm2 = 1000000; this._mm2 = "mm²";
                    this.kat_kg = 1; this._kg = "kg";
                    this.kat_t = 0.001; this._t = "t";
                    // Converts stress from Pa: MPa (1e-6) for N/mm², kN_cm2 (1e-7) for kN/cm² and
                    // 0.001 for kN/m². So 5e6 Pa shows as 5 N/mm², 0.5 kN/cm² and 5000 kN/m².
                    this.kat_N_mm2 = Bir.MPa; this._N_mm2 = "N/mm²";
                    this.kat_kN_cm2 = Bir.kN_cm2; this._kN_cm2 = "kN/cm²";
                    this.kat_kN_m2 = 0.001; this._kN_m2 = "kN/m²";
                    this.kat_kNé_m2 = 0.001; this._kNé_m2 = "kN/m²";
                    break;
                // Eski keeps the Metrik lengths, areas and volumes and replaces forces and
                // stresses with TonF and kgF; N_mm2 and kN_cm2 both show kgF/cm² here.
                case BirimTip.Eski:
                    this.kat_m = 1; this._m = "m";
                    this.kat_cm = cm; this._cm = "cm";
                    this.kat_mm = mm; this._mm = "mm";
                    this.kat_kN = Bir.TonF; this._kN = "TonF";
                    this.kat_kNé = Bir.kgF; this._kNé = "kgF";
                    this.kat_kNm = Bir.TonF; this._kNm = "TonF.m";
                    // This is TonF times 100: 1 N·m is 0.0001019716 TonF·m, which is 0.01019716
                    // TonF·cm.
                    this.kat_kNcm = 0.01019716; this._kNcm = "TonF.cm";
                    this.kat_cm4 = Bir.cm4; this._cm4 = "cm" + VB6.Sup[4];
                    this.kat_cm3 = 1000000; this._cm3 = "cm³";
                    this.kat_mm3 = Bir.mm3; this._mm3 = "mm³";
                    this.kat_m2 = 1; this._m2 = "m²";
                    this.kat_m3 = 1; this._m3 = "m³";
                    this.kat_cm2 = Bir.cm2; this._cm2 = "cm²";
                    this.kat_mm2 = 1000000; this._mm2 = "mm²";
                    this.kat_kg = 1; this._kg = "kg";
                    this.kat_t = 0.001; this._t = "Ton";
                    // kgF_cm2 = 0.1019716 / 10000 ≈ 1.0197e-5, so 1e6 Pa shows as about 10.2
                    // kgF/cm².
                    this.kat_N_mm2 = kgF_cm2; this._N_mm2 = "kgF/cm²";
                    this.kat_kN_cm2 = kgF_cm2; this._kN_cm2 = "kgF/cm²";
                    this.kat_kN_m2 = Bir.TonF; this._kN_m2 = "TonF/m²";
                    this.kat_kNé_m2 = Bir.kgF; this._kNé_m2 = "kgF/m²";
                    break;
                // Imperial maps both cm and mm to inches, m to feet, kg and t to pounds and every
                // stress to pounds per square inch, so several Buyuk members give identical text
                // here.
                case BirimTip.Imperial:
                    kat_m = Bir.ft; this._m = "feet";
                    kat_cm = Bir.inc; this._cm = "inc";
                    kat_mm = Bir.inc; this._mm = "inc";
                    kat_kN = Bir.pndF; this._kN = "pndF";
                    kat_kNé = Bir.pndF; this._kNé = "pndF";
                    // 1 N·m is about 0.7376 pound-force feet and about 8.8507 pound-force inches,
                    // which is twelve times the first value.
                    kat_kNm = 0.737559783387; this._kNm = "pndF.ft";
                    kat_kNcm = 8.850717400644; this._kNcm = "pndF.inc";
                    kat_cm4 = Bir.inc4; this._cm4 = "inc" + VB6.Sup[4];
                    kat_cm3 = Bir.inc3; this._cm3 = "inch³";
                    kat_mm3 = Bir.inc3; this._mm3 = "inch³";
                    kat_m2 = Bir.ft2; this._m2 = "ft²";
                    kat_m3 = Bir.ft3; this._m3 = "ft³";
                    kat_cm2 = Bir.inc2; this._cm2 = "inch²";
                    kat_mm2 = Bir.inc2; this._mm2 = "inch²";
                    kat_kg = Bir.pound; this._kg = "pnd";
                    kat_t = Bir.pound; this._t = "pnd";
                    // Pa_pndéin2 ≈ 1.4504e-4, so 1e6 Pa shows as about 145.04 pnd/inch².
                    kat_N_mm2 = Bir.Pa_pndéin2; this._N_mm2 = "pnd/inch²";
                    kat_kN_cm2 = Bir.Pa_pndéin2; this._kN_cm2 = "pnd/inch²";
                    kat_kN_m2 = Pa_pndéin2; this._kN_m2 = "pnd/inch²";
                    kat_kNé_m2 = Bir.Pa_pndéin2; this._kNé_m2 = "pnd/inch²";
                    break;
                // Reached only for a BirimTip value outside the four named members, such as one
                // made by casting an int.
                default:
                    throw new System.NotImplementedException();
            }
            // Built after the switch from the labels just set: Metrik gives "kN/m³", Eski gives
            // "TonF/m³" and "kgF/m³", Imperial gives "pndF/feet³" and None gives "?/?³".
            this._kN_m3 = this._kN + "/" + this._m + "³";
            this._kNé_m3 = this._kNé + "/" + this._m + "³";
        }

        /// <summary>
        /// Unit systems chosen through BIRIM; each member has its own case in KatsayilariAyarla.
        /// </summary>
        public enum BirimTip
        {
            None,
            Metrik,
            Eski,
            Imperial
        }

        /// <summary>
        /// Quantities to convert. Each member except X has one multiplier field and one label field
        /// of the same name, and the switches in Buy2Str, cuD, cuR2 and cuR4 map each member to its
        /// field.
        /// </summary>
        public enum Buyuk
        {
            /// <summary>
            /// No unit: multiplier 1 and an empty label, so the value is only rounded.
            /// </summary>
            X,
            /// <summary>
            /// Boyut
            /// </summary>
            m,
            /// <summary>
            /// Boyut
            /// </summary>
            cm,
            /// <summary>
            /// Boyut
            /// </summary>
            mm,
            /// <summary>
            /// Kuvvet
            /// </summary>
            kN,
            /// <summary>
            /// Kuvvet
            /// </summary>
            kNé,
            /// <summary>
            /// İş/Enerji
            /// </summary>
            kNm,
            /// <summary>
            /// İş/Enerji
            /// </summary>
            kNcm,
            /// <summary>
            /// Momentetâlet-atalet
            /// </summary>
            cm4,
            cm3,
            mm3,
            m2,
            m3,
            cm2,
            mm2,
            kg,
            t,
            N_mm2,
            kN_cm2,
            kN_m2,
            kNé_m2
        }
        /// <summary>
        /// Birimin adını döndürür. (mm, cm, t ...)
        /// </summary>
        public string Buy2Str(Buyuk buy)
        {
            // Returns the current label, which depends on BIRIM: Buyuk.cm gives "cm" in Metrik and
            // "inc" in Imperial.
            switch (buy)
            {
                case Buyuk.X:
                    return "";
                case Buyuk.m:
                    return this._m;
                case Buyuk.cm:
                    return this._cm;
                case Buyuk.mm:
                    return this._mm;
                case Buyuk.kN:
                    return this._kN;
                case Buyuk.kNé:
                    return this._kNé;
                case Buyuk.kNm:
                    return this._kNm;
                case Buyuk.kNcm:
                    return this._kNcm;
                case Buyuk.cm4:
                    return this._cm4;
                case Buyuk.cm3:
                    return this._cm3;
                case Buyuk.mm3:
                    return this._mm3;
                case Buyuk.m2:
                    return this._m2;
                case Buyuk.m3:
                    return this._m3;
                case Buyuk.cm2:
                    return this._cm2;
                case Buyuk.mm2:
                    return this._mm2;
                case Buyuk.kg:
                    return this._kg;
                case Buyuk.t:
                    return this._t;
                case Buyuk.N_mm2:
                    return this._N_mm2;
                case Buyuk.kN_cm2:
                    return this._kN_cm2;
                case Buyuk.kN_m2:
                    return this._kN_m2;
                case Buyuk.kNé_m2:
                    return this._kNé_m2;
                default:
                    // An undefined Buyuk value throws when Arayuz.Debugging is true and otherwise
                    // yields the placeholder "XXX", so display code keeps running.
                    if (Arayuz.Debugging)
                    {
                        throw new System.NotImplementedException();
                    }
                    else
                    {
                        return "XXX";
                    }
            }
        }

        /// <summary>
        /// Sonuna Buyuk birim ekletiyor.
        /// </summary>
        /// <param name="buy">Birim</param>
        /// <param name="Satir"></param>
        /// <returns></returns>
        public string[] cuR4(Buyuk buy, params object[] Satir)
        {
            // One output string per input, at the same index. No label is appended here; only the
            // number is converted and rounded.
            var Çıkış = new string[Satir.Length];
            // Each element is handled on its own, so the backward order does not change the
            // result.
            for (int i = Satir.Length - 1; i >= 0; i--)
            {
                // A null entry is replaced by a boxed int 0 inside the array itself, so a caller
                // passing its own array sees the change. An int is neither double nor float, so
                // that entry becomes "0" through ToString.
                if (Satir[i] == null) { Satir[i] = 0; }
                var type = Satir[i].GetType();

                // Only exact double and float types are converted; int, decimal and other numbers
                // fall through to ToString and keep their unconverted value.
                if (type == typeof(System.Double))
                {
                    Çıkış[i] = this.cuR4((double)Satir[i], buy);
                }
                else if (type == typeof(System.Single))
                {
                    // A boxed float must be unboxed as float before widening, because unboxing it
                    // straight to double throws InvalidCastException.
                    Çıkış[i] = this.cuR4((double)(float)Satir[i], buy);
                }
                else
                {
                    Çıkış[i] = Satir[i].ToString();
                }
            }
            return Çıkış;
        }
        /// <summary>
        /// Aktif birim ile yuvarlar, ancak Büyüklük (uzn. boyk) eklemez.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string cuR4(double val)
        {
            // Uses ActiveBuyuk's multiplier but adds no label; cuR4B(double) is the labelled form.
            return cuR4(val, ActiveBuyuk);
        }
        /// <summary>
        /// Belli bilir büyüklük ile yuvarlar ve büyüklüğü metin sonuna ekler (uzn. boyk.)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string cuR2B(double val, Buyuk b)
        {
            // Applies cuR2 rounding (starting criterion 100) and then the label, with no space
            // between them. For example, 0.0123 m as Buyuk.cm in Metrik is 1.23, giving "1.23cm".
            return this.cuR2(val, b) + this.Buy2Str(b);
        }
        /// <summary>
        /// Numeric conversion without rounding or text: the value times the current multiplier for
        /// b. For example, 0.5 m with Buyuk.mm gives 500 in Metrik and 19.68498 inches in Imperial.
        /// </summary>
        public double cuD(double val, Buyuk b)
        {
            // Throws NotImplementedException for a Buyuk value outside the enum, unlike Buy2Str,
            // which can return a placeholder.
            switch (b)
            {
                case Buyuk.X:
                    return val;
                case Buyuk.m:
                    return val * this.kat_m;
                case Buyuk.cm:
                    return val * this.kat_cm;
                case Buyuk.mm:
                    return val * this.kat_mm;
                case Buyuk.kN:
                    return val * this.kat_kN;
                case Buyuk.kNé:
                    return val * this.kat_kNé;
                case Buyuk.kNm:
                    return val * this.kat_kNm;
                case Buyuk.kNcm:
                    return val * this.kat_kNcm;
                case Buyuk.cm4:
                    return val * this.kat_cm4;
                case Buyuk.cm3:
                    return val * this.kat_cm3;
                case Buyuk.mm3:
                    return val * this.kat_mm3;
                case Buyuk.m2:
                    return val * this.kat_m2;
                case Buyuk.m3:
                    return val * this.kat_m3;
                case Buyuk.cm2:
                    return val * this.kat_cm2;
                case Buyuk.mm2:
                    return val * this.kat_mm2;
                case Buyuk.kg:
                    return val * this.kat_kg;
                case Buyuk.t:
                    return val * this.kat_t;
                case Buyuk.N_mm2:
                    return val * this.kat_N_mm2;
                case Buyuk.kN_cm2:
                    return val * this.kat_kN_cm2;
                case Buyuk.kN_m2:
                    return val * this.kat_kN_m2;
                case Buyuk.kNé_m2:
                    return val * this.kat_kNé_m2;
                default:
                    throw new System.NotImplementedException();
            }
        }
        /// <summary>
        /// Verilen birimle yuvarlar.
        /// </summary>
        public string cuR2(double val, Buyuk b)
        {
            // Each case forwards to the static cuR2(double, double), which multiplies and rounds
            // with starting criterion 100. That keeps about three significant digits for results
            // below 100.
            switch (b)
            {
                case Buyuk.X:
                    return cuR2(val, 1);
                case Buyuk.m:
                    return cuR2(val, this.kat_m);
                case Buyuk.cm:
                    return cuR2(val, this.kat_cm);
                case Buyuk.mm:
                    return cuR2(val, this.kat_mm);
                case Buyuk.kN:
                    return cuR2(val, this.kat_kN);
                case Buyuk.kNé:
                    return cuR2(val, this.kat_kNé);
                case Buyuk.kNm:
                    return cuR2(val, this.kat_kNm);
                case Buyuk.kNcm:
                    return cuR2(val, this.kat_kNcm);
                case Buyuk.cm4:
                    return cuR2(val, this.kat_cm4);
                case Buyuk.cm3:
                    return cuR2(val, this.kat_cm3);
                case Buyuk.mm3:
                    return cuR2(val, this.kat_mm3);
                case Buyuk.m2:
                    return cuR2(val, this.kat_m2);
                case Buyuk.m3:
                    return cuR2(val, this.kat_m3);
                case Buyuk.cm2:
                    return cuR2(val, this.kat_cm2);
                case Buyuk.mm2:
                    return cuR2(val, this.kat_mm2);
                case Buyuk.kg:
                    return cuR2(val, this.kat_kg);
                case Buyuk.t:
                    return cuR2(val, this.kat_t);
                case Buyuk.N_mm2:
                    return cuR2(val, this.kat_N_mm2);
                case Buyuk.kN_cm2:
                    return cuR2(val, this.kat_kN_cm2);
                case Buyuk.kN_m2:
                    return cuR2(val, this.kat_kN_m2);
                case Buyuk.kNé_m2:
                    return cuR2(val, this.kat_kNé_m2);
                default:
                    throw new System.NotImplementedException();
            }
        }
        /// <summary>
        /// Verilen birimle yuvarlar.
        /// </summary>
        public string cuR4(double val, Buyuk b)
        {
            // Same mapping as cuR2 but into the static cuR4, whose Round4 starts at 10000 and so
            // keeps about five significant digits for results below 10000.
            switch (b)
            {
                case Buyuk.X:
                    return cuR4(val, 1);
                case Buyuk.m:
                    return cuR4(val, this.kat_m);
                case Buyuk.cm:
                    return cuR4(val, this.kat_cm);
                case Buyuk.mm:
                    return cuR4(val, this.kat_mm);
                case Buyuk.kN:
                    return cuR4(val, this.kat_kN);
                case Buyuk.kNé:
                    return cuR4(val, this.kat_kNé);
                case Buyuk.kNm:
                    return cuR4(val, this.kat_kNm);
                case Buyuk.kNcm:
                    return cuR4(val, this.kat_kNcm);
                case Buyuk.cm4:
                    return cuR4(val, this.kat_cm4);
                case Buyuk.cm3:
                    return cuR4(val, this.kat_cm3);
                case Buyuk.mm3:
                    return cuR4(val, this.kat_mm3);
                case Buyuk.m2:
                    return cuR4(val, this.kat_m2);
                case Buyuk.m3:
                    return cuR4(val, this.kat_m3);
                case Buyuk.cm2:
                    return cuR4(val, this.kat_cm2);
                case Buyuk.mm2:
                    return cuR4(val, this.kat_mm2);
                case Buyuk.kg:
                    return cuR4(val, this.kat_kg);
                case Buyuk.t:
                    return cuR4(val, this.kat_t);
                case Buyuk.N_mm2:
                    return cuR4(val, this.kat_N_mm2);
                case Buyuk.kN_cm2:
                    return cuR4(val, this.kat_kN_cm2);
                case Buyuk.kN_m2:
                    return cuR4(val, this.kat_kN_m2);
                case Buyuk.kNé_m2:
                    return cuR4(val, this.kat_kNé_m2);
                default:
                    throw new System.NotImplementedException();
            }
        }
        /// <summary>
        /// Aktif birim ile yuvarlar, ancak Büyüklük (uzn. boyk) eklemez.
        /// </summary>
        public string cuR2(double val)
        {
            // Uses ActiveBuyuk's multiplier and adds no label.
            return cuR2(val, ActiveBuyuk);
        }
        /// <summary>
        /// Aktif birim ile yuvarlar, ancak Büyüklük (uzn. boyk) eklemez.
        /// </summary>
        public string cuR2(Vec3 val)
        {
            // Each component is converted and rounded on its own and joined with "/", giving text
            // like "1.2/0/3.5".
            return cuR2(val.X) + "/" + cuR2(val.Y) + "/" + cuR2(val.Z);
        }
        /// <summary>
        /// Verilen birime göre çevirir ama büyütlükü eklemez.
        /// </summary>
        public string cuR2(Vec3 val, Buyuk b)
        {
            return cuR2(val.X, b) + "/" + cuR2(val.Y, b) + "/" + cuR2(val.Z, b);
        }


        /// <summary>
        /// Aktif birime göre çevirir ve büyütlüğü eklemez.
        /// </summary>
        public string cuR4(Vec3 val)
        {
            // Passes the whole vector with ActiveBuyuk to cuR4(Vec3, Buyuk).
            return cuR4(val, ActiveBuyuk);
        }

        /// <summary>
        /// Verilen birime göre çevirir ve büyütlüğü eklemez.
        /// </summary>
        public string cuR4(Vec2f val, Buyuk b)
        {
            // Components are joined with "/" without a label; cuR4B(Vec2f, Buyuk) appends it.
            return this.cuR4(val.X, b) + "/" + cuR4(val.Y, b);
        }
        /// <summary>
        /// Verilen birime göre çevirir ve büyütlüğü eklemez.
        /// </summary>
        public string cuR4(Vec2 val, Buyuk b)
        {
            return cuR4(val.X, b) + "/" + cuR4(val.Y, b);
        }
        public string cuR4(Vec3 val, Buyuk b)
        {
            return cuR4(val.X, b) + "/" + cuR4(val.Y, b) + "/" + cuR4(val.Z, b);
        }

        /// <summary>
        /// Aktif birim ile yuvralr.
        /// </summary>
        public string cuR4(Vec2 val)
        {
            return cuR4(val, ActiveBuyuk);
        }

        /// <summary>
        /// Aktif birim ile yuvarlar ve büyüklüğü metin sonuna ekler (uzn. boyk.) ve geri döner.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string cuR4B(double val)
        {
            // The Buy2Str label follows the number directly: 2.5 with ActiveBuyuk m in Metrik
            // gives "2.5m".
            return cuR4(val, ActiveBuyuk) + this.Buy2Str(ActiveBuyuk);
        }
        /// <summary>
        /// Belli bilir büyüklük ile yuvarlar ve büyüklüğü metin sonuna ekler (uzn. boyk.)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string cuR4B(double val, Buyuk b)
        {
            // For example, 0.02 m as Buyuk.cm in Imperial is 0.7873992 inches, which Round4 rounds
            // to 0.7874, giving "0.7874inc".
            return cuR4(val, b) + this.Buy2Str(b);
        }
        public string cuR4B(Vec3 val, Buyuk b)
        {
            // For a vector, the single label follows only the last component, as in "1/2/3m".
            return cuR4(val, b) + this.Buy2Str(b);
        }

        public string cuR4B(Vec2 val, Buyuk b)
        {
            return cuR4(val, b) + this.Buy2Str(b);
        }
        /// <summary>
        /// Verilen birime göre çevirir ve büyütlüğü ekler.
        /// </summary>
        public string cuR4B(Vec2f val, Buyuk b)
        {
            return cuR4(val, b) + this.Buy2Str(b);
        }

        /// <summary>
        /// Aktif birimi ön eke alıyor ve üzerine tam sayı olacak şekilde (0 in round() olacak şekilde) Round() fonksiyonu uyguluyor.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string cuE0(double val)
        {
            // Converts with ActiveBuyuk and rounds to a whole number.
            return cuE0(val, ActiveBuyuk);
        }

        /// <summary>
        /// Belli bir birimi ön eke alıyor ve üzerine tam sayı olacak şekilde (0 in round() olacak şekilde) Round() fonksiyonu uyguluyor.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string cuE0(double val, Buyuk b)
        {
            // Converts without rounding through cuD, so an undefined Buyuk throws here too.
            double tmpConvVal = this.cuD(val, b);
            // Math.Round with no digits rounds halves to the even neighbour, so 2.5 gives "2" and
            // 3.5 gives "4". No separator is replaced because no decimals remain.
            return System.Math.Round(tmpConvVal).ToString();
        }
        /// <summary>
        /// Birimi önemsemeksizin carpan ile çarpar ve geri döndürür.
        /// </summary>
        public static double cuD(double val, double buyukCarp)
        {
            // Static form that ignores the unit system; the caller supplies the multiplier, so
            // cuD(2, Bir.cm) is 200.
            return val * buyukCarp ;
        }
        /// <summary>
        /// Birimi önemsemeksizin carpan ile çarpar ve geri döndürür.
        /// </summary>
        public static Vec3 cuD(Vec3 val, double buyukCarp)
        {
            return val * buyukCarp;
        }

        public override string ToString()
        {
            // Produces text such as "Birim:Metrik, Aktif Büyüklük:m".
            return "Birim:" + this.birimTip + ", Aktif Büyüklük:" + this.ActiveBuyuk;
        }

        #region Statik Methods
        //Değerleri sayı0 ile çarpar, virgüllerden sonra 2 haneyi alır.
        public static string cuR2(double In, double carpan)
        {
            // The criterion passed is Bir.cm, that is 100, so the decimal count depends on the
            // size of the result rather than being fixed. For example, 0.045 times 100 = 4.5 gives
            // "4.5", while 123.456 gives "123".
            return Round(In * carpan, Bir.cm);
        }

        //Değerleri sayı0 ile çarpar ve  4 haneye yuvarlar.
        public static string cuR4(double In, double carpan)
        {
            // Round4 starts at criterion 10000 instead, so 1234.5678 gives "1234.6" and 3.14159
            // gives "3.1416".
            return Round4(In * carpan);
        }

        public static string cuR4(Vec3 In, double carpan)
        {
            // Rounds each scaled component through Round4 and joins the results with "/".
            return Round4(In.X * carpan) + "/" + Round4(In.Y * carpan) + "/" + Round4(In.Z * carpan);
        }

        public static string RndS(double In, int decimals)
        {
            // Uses a fixed decimal count regardless of size. The comma-to-dot replace yields a dot
            // separator even under a culture that formats decimals with a comma. decimals must be
            // between 0 and 15, or Math.Round throws ArgumentOutOfRangeException.
            return System.Math.Round(In, decimals).ToString().Replace(',', '.');
        }

        public static string Rnd0(double In)
        {
            // Halves go to the even neighbour, so 0.5 gives "0" and 1.5 gives "2".
            return System.Math.Round(In).ToString();
        }

        public static string Rnd1(double In)
        {
            // Rnd1 to Rnd4 round to their decimal count whatever the size of the value, so
            // Rnd4(0.00004) gives "0".
            return System.Math.Round(In, 1).ToString().Replace(',', '.');
        }

        public static string Rnd2(double In)
        {
            return System.Math.Round(In, 2).ToString().Replace(',', '.');
        }
        public static string Rnd2(Vec3 In)
        {
            // Passes each component through Rnd2 and joins the results with "/".
            return Rnd2(In.X) + "/" + Rnd2(In.Y) + "/" + Rnd2(In.Z);
        }

        public static string Rnd3(double In)
        {
            return System.Math.Round(In, 3).ToString().Replace(',', '.');
        }

        public static string Rnd4(double In)
        {
            return System.Math.Round(In, 4).ToString().Replace(',', '.');
        }


        public static double uc(double In, double carpan)
        {
            // Inverse of the conversion: dividing a display value by the same multiplier gives
            // base units, so uc(250, Bir.cm) is 2.5 m. A zero multiplier gives infinity or NaN,
            // not an exception.
            return In / carpan;
        }
        public static double[] uc(double[] In, double carpan)
        {
            // A new array is returned and the input array is left unchanged.
            var a = new double[In.Length];
            for (int i = a.Length - 1; i >= 0; i--)
            {
                a[i] = In[i] / carpan;
            }

            return a;
        }
        public static double uc(System.Windows.Forms.Control txt, double carpan)
        {
            // Reads the control's Text and parses it through the string overload.
            return uc(txt.Text, carpan);
        }
        public static double uc(string txt, double carpan)
        {
            // The number comes from MyM.SayiYap applied to the text and is then divided by the
            // multiplier.
            return MyM.SayiYap(txt) / carpan;
        }

        
        /// <summary>
        /// Sayının içine girilen oranda virgüllerden sonra yaklaşık sayı döndürür. Kriter değeri küçüldükçe daha az yuvarlar.
        /// MostSigZero'dan küçük sayıları sıfır olarak alır.
        /// </summary>
        /// <param name="val">Değer</param>
        public static string Round4(float val)
        {
            // Same algorithm as the double overload but with a float criterion; NaN, infinity and
            // zero skip rounding and go straight to ToString.
            if (!(float.IsNaN(val) || float.IsInfinity(val) || val == 0))
            {
                var val2 = val;
                if (val2 < 0)
                {
                    val2 = val * -1;
                }
                // Magnitudes under MostSigZero (1e-8 by default) print as "0", which also bounds
                // the loop below.
                if (val2 < MostSigZero)
                {
                    return "0";
                }


                // The criterion starts at 10000 and shrinks tenfold per step while i, the decimal
                // count, grows by one. The first criterion the magnitude exceeds fixes i, so
                // larger values get fewer decimals.
                float Kriter = 10000;
                int i = 0;
                while (true)
                {
                    if (val2 > Kriter)
                    {
                        // Rounding uses the signed value. The float is widened to double for
                        // Math.Round, and the rounding drops widening noise, so 0.1f prints as
                        // "0.1".
                        return System.Math.Round(val, i).ToString().Replace(',', '.');
                    }

                    Kriter *= 0.1f;
                    i += 1;
                }
            }

            // Reached only for NaN, infinity or zero, which use plain ToString without the dot
            // replacement.
            return val.ToString();
        }
        /// <summary>
        /// Sayının içine girilen oranda virgüllerden sonra yaklaşık sayı döndürür. Kriter değeri küçüldükçe daha az yuvarlar.
        /// MostSigZero'dan küçük sayıları sıfır olarak alır.
        /// </summary>
        /// <param name="val">Değer</param>
        public static string Round4(double val)
        {
            // The guard is needed for NaN, which is neither below MostSigZero nor above any
            // criterion and would loop forever.
            if (!(double.IsNaN(val) || double.IsInfinity(val) || val == 0))
            {
                var val2 = val;
                if (val2 < 0)
                {
                    val2 = val * -1;
                }
                // MostSigZero also caps i: a magnitude of 1e-8 stops around i = 12 or 13, inside
                // the 0 to 15 range Math.Round accepts. A MostSigZero below about 1e-11 would let
                // i pass 15 and make Math.Round throw.
                if (val2 < MostSigZero)
                {
                    return "0";
                }


                // Bir.cm2 is used only for its value 1e4. For example, 3.14159 passes 10000, 1000,
                // 100 and 10, then exceeds 1 with i = 4, giving "3.1416"; 12345.6 exceeds 10000 at
                // i = 0, giving "12346"; 0.5 exceeds 0.1 at i = 5, giving "0.5".
                double Kriter = Bir.cm2;
                int i = 0;
                while (true)
                {
                    if (val2 > Kriter)
                    {
                        // Replacing ',' with '.' makes the separator a dot even where the current
                        // culture uses a comma.
                        return System.Math.Round(val, i).ToString().Replace(',', '.');
                    }

                    // Repeated multiplication by 0.1 is inexact, so a value equal to a power of
                    // ten may pass one step later and get one more decimal, which does not change
                    // its printed digits.
                    Kriter *= 0.1;
                    i += 1;
                }
            }

            return val.ToString();
        }

        /// <summary>
        /// Sayının içine girilen oranda virgüllerden sonra 2li sayı döndürür. Kriter değeri küçüldükçe daha az yuvarlar.
        /// </summary>
        /// <param name="val">Değer</param>
        /// <param name="Kriter">Yuvraklama Kriteri</param>
        public static string Round(Vec2f val, double Kriter)
        {
            // Passes each component through Round(double, double) with the same criterion and
            // joins the results with "/".
            return Round(val.X, Kriter) + "/" + Round(val.Y, Kriter);
        }
        /// <summary>
        /// Sayının içine girilen oranda virgüllerden sonra 2li sayı döndürür. Kriter değeri küçüldükçe daha az yuvarlar.
        /// </summary>
        /// <param name="val">Değer</param>
        /// <param name="Kriter">Yuvraklama Kriteri</param>
        public static string Round(Vec2 val, double Kriter)
        {
            return Round(val.X, Kriter) + "/" + Round(val.Y, Kriter);
        }
        public static string Round(Vec3 val, double Kriter)
        {
            return Round(val.X, Kriter) + "/" + Round(val.Y, Kriter) + "/" + Round(val.Z, Kriter);
        }
        public static string Round(Vec3 val, bool Vector)
        {
            // With Vector true, a component beyond ±0.99 is named as an axis, checked in the order
            // X, Y, Z so the first match wins: (0, -1, 0) gives "-Y" and (0.995, 0.995, 0) gives
            // "X".
            if (Vector)
            {
                if (val.X > 0.99)
                {
                    return "X";
                }
                else if (val.X < -0.99)
                {
                    return "-X";
                }
                else if (val.Y > 0.99)
                {
                    return "Y";
                }
                else if (val.Y < -0.99)
                {
                    return "-Y";
                }
                else if (val.Z > 0.99)
                {
                    return "Z";
                }
                else if (val.Z < -0.99)
                {
                    return "-Z";
                }
                else
                {
                    // No axis matched, so the components are rounded with criterion 100: (0.7,
                    // 0.7, 0) gives "0.7/0.7/0".
                    return Round(val, Bir.cm);
                }
            }
            else
            {
                // With Vector false, every component is rounded through Round4, giving text such
                // as "1.2346/0/3".
                return Round4(val);
            }
        }
        /// <summary>
        /// Two-axis form of the Vec3 overload; only X and Y are tested.
        /// </summary>
        public static string Round(Vec2f val, bool Vector)
        {
            if (Vector)
            {
                if (val.X > 0.99)
                {
                    return "X";
                }
                else if (val.X < -0.99)
                {
                    return "-X";
                }
                else if (val.Y > 0.99)
                {
                    return "Y";
                }
                else if (val.Y < -0.99)
                {
                    return "-Y";
                }
                else
                {
                    return Round(val, Bir.cm);
                }
            }
            else
            {
                return Round4(val);
            }
        }
        public static string Round(Vec2 val, bool Vector)
        {
            if (Vector)
            {
                if (val.X > 0.99)
                {
                    return "X";
                }
                else if (val.X < -0.99)
                {
                    return "-X";
                }
                else if (val.Y > 0.99)
                {
                    return "Y";
                }
                else if (val.Y < -0.99)
                {
                    return "-Y";
                }
                else
                {
                    return Round(val, Bir.cm);
                }
            }
            else
            {
                return Round4(val);
            }
        }
        /// <summary>
        /// Sayının içine girilen oranda virgüllerden sonra yaklaşık sayı döndürür. Kriter değeri küçüldükçe daha az yuvarlar.
        /// </summary>
        /// <param name="val">Değer</param>
        /// <param name="Kriter">Yuvraklama Kriteri</param>
        public static string Round(double val, double Kriter)
        {
            //Karşılaşılan sayı NaN ise yada infinity, virgülden sonra her zaman aynı aralıkla yazılacaktır.Bu nedenle sayıyı kontrol ediyor ve ona göre düzeltiyoruz.
            if (double.IsNaN(val) || double.IsInfinity(val) || val == 0)
            {
                // NaN would never satisfy the loop test and would loop forever, so NaN, infinity
                // and zero return here, using ToString without the dot replacement.
                return val.ToString();
            }
            else
            {
                double val2 = val;
                // The sign is removed only for the size test; rounding below still uses the signed
                // val, so -3.14159 with criterion 100 gives "-3.14".
                bool sub = (val2 < 0);
                if (sub)
                {
                    val2 *= -1;
                }
                if (val2 < MostSigZero)
                {
                    return "0";
                }
                // i counts decimals and grows by one each time Kriter shrinks tenfold, so a larger
                // starting Kriter gives more decimals: 5 gets 2 decimals from 100 and 4 from
                // 10000. Math.Round accepts at most 15, so a starting Kriter far above the value
                // can make it throw.
                int i = 0;

                while (true)
                {
                    if (val2 > Kriter)
                    {
                        return System.Math.Round(val, i).ToString().Replace(',', '.');
                    }
                    Kriter *= 0.1;
                    i += 1;
                }
            }
        }

        /// <summary>
        /// Bileşenleri Round4 ile yuvarlar ve "/" ile birleştirir.
        /// </summary>
        public static string Round4(Vec2 val)
        {
            return Round4(val.X) + "/" + Round4(val.Y);
        }

        /// <summary>
        /// Bileşenleri Round4 ile yuvarlar ve "/" ile birleştirir.
        /// </summary>
        public static string Round4(Vec2f val)
        {
            return Round4(val.X) + "/" + Round4(val.Y);
        }

        /// <summary>
        /// Bileşenleri Round4 ile yuvarlar ve "/" ile birleştirir.
        /// </summary>
        public static string Round4(Vec3 val)
        {
            return Round4(val.X) + "/" + Round4(val.Y) + "/" + Round4(val.Z);
        }

        /// <summary>
        /// "n" ve "kg" için 1 döndürür.
        /// "kn" için 0.001 döndürür.
        /// "tonf" için TonF döndürür.
        /// "ton" için 0.001 döndürür.
        /// "m" için 1, "cm" için 100, "mm" için 1000 döndürür.
        /// Büyük/küçük harf önemsenmez, diğer değerler için hata fırlatır.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static double Str2Unit(string unit)
        {
            // Returns the multiplier from the base SI unit to the named unit, for use with the
            // static cuD, cuR2, cuR4 or uc. ToLower makes "CM" and "cm" equal, and a null unit
            // throws NullReferenceException before the switch.
            switch (unit.ToLower())
            {
                case "n":
                    return 1;
                case "kg":
                    return 1;
                case "kn":
                    // "kn" and "ton" share 0.001 because one scales newtons and the other
                    // kilograms; "n" and "kg" both return 1 for the same reason.
                    return 0.001;
                case "tonf":
                    return Bir.TonF;
                case "ton":
                    return 0.001;
                case "m":
                    return 1;
                case "cm":
                    return Bir.cm;
                case "mm":
                    return Bir.mm;
                default:
                    // Any name not listed, including names with surrounding spaces such as " m ",
                    // throws a plain System.Exception.
                    throw new System.Exception();
            }
        }

        #endregion
    }
}

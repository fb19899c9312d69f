/*
 * Holds the data, persistence, unit-converting properties and shared analysis and drawing helpers
 * of the wall types derived from WallGen. Inputs live in public fields in the form Birim.ToSI
 * returns, with angles in radians. The attributed properties convert them for display and reject
 * out-of-range input. Every accepted change calls SendEvent, which reruns Analiz(null), clears
 * RaporluAnalizYapildi and raises WallGeomChanged. DosyaOku and Kaydet move the same key/value set
 * to and from text lines, writing inputs first and then options, results, report and quantities.
 * The helpers compute seismic earth-pressure coefficients, foundation stresses per load
 * combination, slip-circle slice forces and design moments, and emit rebar, bill-of-quantities and
 * frame entities into a DrawingBase or paint a GDI+ grid and legend.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using Genel;
using nDrawing;

namespace Istinat
{
    using Birim = global::Istinat.Optim.Services.Units;
    using BirimTip = global::Istinat.Optim.Services.Units.DimensionEnum;
    using KuvvetBirim = global::Istinat.Optim.Services.Units.ForceEnum;
    using UzunlukBirim = global::Istinat.Optim.Services.Units.LengthEnum;

    /// <summary>
    /// Temel duvar sınıflarının üzerinde türetildiği sınıf.
    /// </summary>
    [Serializable] public abstract partial class WallGen
    {
        internal static float Tolerans = 0.01f;
        public const string IsimKonsol = "Konsol";
        public const string IsimAgrDv = "AgirDuv";
        public const string IsimKuyuTem = "KuyuTem";

        /// <summary>
        /// Multiplying radians by RadDerece (about 57.2958) gives degrees, and DereceRad is its
        /// inverse. The angle fields sAng, PhiDry, PhiWet and DeltaDry are stored in radians; only
        /// the SANG, PHIDRY and DELTADRY properties convert them.
        /// </summary>
        private const double RadDerece = 180 / Math.PI;
        private const double DereceRad = Math.PI / 180;

        #region "Duvar parametreleri"
        /// <summary>
        /// Marked NonSerialized, so Colone rebuilds it after the binary round trip. DosyaOku
        /// rebuilds it from the lines only when the stored results are solved and the report flag
        /// is set.
        /// </summary>
        [NonSerialized] protected DuvarRapor DuvRaporBilgi;
        /// <summary>
        /// Raw model inputs, stored as Birim.ToSI returns them. VarsayilanDegerler gives them
        /// defaults, DosyaOku and Kaydet persist them under their own field names, and the
        /// upper-case properties below convert and range-check them.
        /// </summary>
        public double betonYog, cohesion, DenMoist, DenWet, DenWater, Fzd, Fck, Fyk, sAng, DuvarGen,
            PhiDry, PhiWet, Mu, Ao, I, wl, q, DeltaDry, Ko, EBeton, CvCalc;
        /// <summary>
        /// Holds exactly three values after DosyaOku: a missing, blank or wrong-length entry
        /// becomes new double[3], all zeros. Kaydet writes indices 0 to 2 separated by spaces.
        /// </summary>
        public double[] PExtHor;
        public double[] PExtVer;
        /// <summary>
        /// Pasif zemin basınçları hesaba katılsın mı
        /// </summary>
        public bool usepassive;
        
        /// <summary>
        /// Sekil çiziminde kullanılan orijinal grafik durumu
        /// </summary>
        [NonSerialized] public GraphicsState AdjGrStInp;
        /// <summary>
        /// Sekil çiziminde kullanılan adjiste edilmiş grafik durumu
        /// </summary>
        [NonSerialized] public GraphicsState AdjGrStOut;
        /// <summary>
        /// Sekil çiziminde kullanılan 2. adjiste edilmiş grafik durumu
        /// </summary>
        [NonSerialized] public GraphicsState AdjGrStOut2;

        /// <summary>
        /// Duvarı oluşturan noktalar
        /// </summary>
        public PointF[] GeomPnts;

        /// <summary>
        /// Dolgu malzemesi
        /// </summary>
        internal DolguMalzemesi DolguMalz;
        /// <summary>
        /// Tasarıma ait seçenekler
        /// </summary>
        public WallOptions SolvingOpt;
        /// <summary>
        /// Duvarın raporlu analiz yapılmış olma durumu
        /// </summary>
        public bool RaporluAnalizYapildi = false;
        #endregion

        #region "Analiz Parametreleri"
        /// <summary>
        /// Number of GeomPnts entries used by Alan, Cevre and TopGocYaricap. TopGocYaricap reads
        /// indices 1 through this count, so GeomPnts needs at least one more element than this
        /// value.
        /// </summary>
        internal int GeomNoktaSayisi;

        /// <summary>
        /// Kesitlerin hesabından sonra elde edilen sonuçlar
        /// </summary>
        internal WallResults Sonuclar;
        /// <summary>
        /// Hesaplanmış iş miktarları
        /// </summary>
        internal Metraj IsMiktari;
        #endregion

        /// <summary>
        /// Bir değişiklik olduğunda oluşan olay
        /// </summary>
        public event EventHandler WallGeomChanged;
        #region "Oluşturucu"
        /// <summary>
        /// The order here matters. SolvingOpt and IsMiktari exist before VarsayilanDegerler runs,
        /// and VarsayilanDegerler hands this to new WallResults and DuvarRapor objects. It also
        /// replaces the DolguMalz made on the first line with one whose Phi is π/6.
        /// </summary>
        public WallGen()
        {
            DolguMalz = new DolguMalzemesi();
            PExtHor = new double[3];
            PExtVer = new double[3];
            SolvingOpt = FOptions.GetDefOps(false);
            IsMiktari = new Metraj();
            VarsayilanDegerler();
        }
        #endregion
        /// <summary>
        /// Rebuilds the wall from saved key/value lines. Defaults are restored first, so any field
        /// DegisOku leaves alone keeps its default value. A failure while reading results or the
        /// report becomes a warning in the returned DosyaOkumaSonucu instead of an exception, and
        /// the inputs already read are kept.
        /// </summary>
        public Genel.Arayuz.DosyaOkumaSonucu DosyaOku(List<string> Satir)
        {
            Genel.Arayuz.DosyaOkumaSonucu a = new Genel.Arayuz.DosyaOkumaSonucu();
            VarsayilanDegerler();
            // Each key is looked up by field name in Satir, using the same names Kaydet writes.
            Genel.Arayuz.DegisOku(Satir, "betonYog", ref betonYog);
            Genel.Arayuz.DegisOku(Satir, "cohesion", ref cohesion);
            Genel.Arayuz.DegisOku(Satir, "DenMoist", ref DenMoist);
            Genel.Arayuz.DegisOku(Satir, "DenWet", ref DenWet);
            Genel.Arayuz.DegisOku(Satir, "DenWater", ref DenWater);
            Genel.Arayuz.DegisOku(Satir, "Fzd", ref Fzd);
            Genel.Arayuz.DegisOku(Satir, "Fck", ref Fck);
            Genel.Arayuz.DegisOku(Satir, "Fyk", ref Fyk);
            // The extra argument here (28e9), and those on Ko (30e6) and CvCalc (-1), equal the
            // values VarsayilanDegerler assigns to the same fields.
            Genel.Arayuz.DegisOku(Satir, "EBeton", ref EBeton, 28e9);
            Genel.Arayuz.DegisOku(Satir, "sAng", ref sAng);
            Genel.Arayuz.DegisOku(Satir, "DuvarGen", ref DuvarGen);
            Genel.Arayuz.DegisOku(Satir, "PhiDry", ref PhiDry);
            Genel.Arayuz.DegisOku(Satir, "PhiWet", ref PhiWet);
            Genel.Arayuz.DegisOku(Satir, "Mu", ref Mu);
            Genel.Arayuz.DegisOku(Satir, "Ao", ref Ao);
            Genel.Arayuz.DegisOku(Satir, "Ko", ref Ko, 30e6);
            Genel.Arayuz.DegisOku(Satir, "CvCalc", ref CvCalc, -1d);
            Genel.Arayuz.DegisOku(Satir, "I", ref I);
            Genel.Arayuz.DegisOku(Satir, "wl", ref wl);
            Genel.Arayuz.DegisOku(Satir, "q", ref q);
            Genel.Arayuz.DegisOku(Satir, "DeltaDry", ref DeltaDry);
            Genel.Arayuz.DegisOku(Satir, "usepassive", ref usepassive);
            // St receives the raw text of the space-separated entries; Trim makes a
            // whitespace-only value count as blank.
            string St = "";
            Genel.Arayuz.DegisOku(Satir, "PExtHor", out St);
            if (St.Trim() == "")
            {
                PExtHor = new double[3];
            }
            else
            {
                // YaziBold splits the text on spaces into doubles. A result of any length other
                // than three is discarded by the next check, so the text "1 2" yields three zeros
                // rather than a partial array.
                PExtHor = Genel.Arayuz.YaziBold(St, new string[] { " " });
            }
            if (PExtHor.Length != 3) { PExtHor = new double[3]; }
            Genel.Arayuz.DegisOku(Satir, "PExtVer", out St);
            if (St.Trim() == "")
            {
                PExtVer = new double[3];
            }
            else
            {
                PExtVer = Genel.Arayuz.YaziBold(St, new string[] { " " });
            }
            if (PExtVer.Length != 3) { PExtVer = new double[3]; }


            // DolgMalz holds "X Y Phi flag". When it is absent or blank, the DolguMalzemesi set by
            // VarsayilanDegerler (0, 0, π/6, flag off) stays in place.
            Genel.Arayuz.DegisOku(Satir, "DolgMalz", out St);
            St = St.Trim();
            if (St != "")
            {
                DolguMalz = new DolguMalzemesi(St);
            }

            // Options are rebuilt from the same lines by WallOptions itself, replacing the default
            // set made in the constructor.
            SolvingOpt = new WallOptions(Satir);
            

            // Read before the results so that it can be forced to false below when the stored
            // results are unsolved or cannot be parsed.
            Genel.Arayuz.DegisOku(Satir, "RaporluAnalizYapildi", ref RaporluAnalizYapildi);
            try
            {
                // The WallResults constructor receives this, so the results are parsed against a
                // wall whose inputs are already filled in.
                Sonuclar = new WallResults(this, Satir);
                if (!Sonuclar.solved)
                {
                    RaporluAnalizYapildi = false;
                }
                // The report is parsed only when the flag survived the solved check. Otherwise
                // DuvRaporBilgi keeps the empty report created by VarsayilanDegerler.
                if (RaporluAnalizYapildi)
                {
                    DuvRaporBilgi = new DuvarRapor(this, Satir);
                }
            }
            catch
            {
                // Any exception from result or report parsing resets both to empty objects and
                // clears the flag, so the wall opens unanalysed and the caller gets the re-analyse
                // warning.
                RaporluAnalizYapildi = false;
                Sonuclar = new WallResults(this);
                DuvRaporBilgi = new DuvarRapor(this);
                a.Uyarilar.Add(Dil.Thefileopenedbuttheresultscouldntbereadreanalysethemodel);
            }

            // Quantities are read last and outside the try, so an exception here reaches the
            // caller.
            IsMiktari = new Metraj(Satir);

            return a;
        }
        /// <summary>
        /// Duvar nesnesinin kopyasını oluşturur.
        /// </summary>
        /// <returns>Oluşturulan duvar kopyası</returns>
        public WallGen Colone()
        {
            // Makes a deep copy through a BinaryFormatter round trip in memory. Serializable
            // fields are cloned, while the NonSerialized members (DuvRaporBilgi and the three
            // GraphicsState fields) come back as null.
            MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter a = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            a.Serialize(ms, this);
            ms.Seek(0, System.IO.SeekOrigin.Begin);

            WallGen b = (WallGen)a.Deserialize(ms);

            // The copy gets a fresh empty report bound to itself, since DuvRaporBilgi did not
            // survive serialization.
            b.DuvRaporBilgi = new DuvarRapor(b);

            return b;
        }

        /// <summary>
        /// Duvarı belirtilen yere dosyaya yazar.
        /// </summary>
        /// <param name="sw">Duvarın yazılacağı dosya</param>
        /// <returns>Dosya durumunu raporlar</returns>
        public virtual Genel.Arayuz.DosyaOkumaSonucu Kaydet(StreamWriter sw)
        {
            // Writes the inputs in a fixed key order, then the options, then results and report
            // only when RaporluAnalizYapildi is set, then the flag and the quantities. Errors are
            // reported in the returned DosyaOkumaSonucu rather than thrown. Any exception stops
            // writing at that point, and what was already written stays in sw.
            Genel.Arayuz.DosyaOkumaSonucu a = new Genel.Arayuz.DosyaOkumaSonucu();

            try
            {
                Genel.Arayuz.DegisYaz(sw, "betonYog", betonYog);
                Genel.Arayuz.DegisYaz(sw, "cohesion", cohesion);
                Genel.Arayuz.DegisYaz(sw, "DenMoist", DenMoist);
                Genel.Arayuz.DegisYaz(sw, "DenWet", DenWet);
                Genel.Arayuz.DegisYaz(sw, "DenWater", DenWater);
                Genel.Arayuz.DegisYaz(sw, "Fzd", Fzd);
                Genel.Arayuz.DegisYaz(sw, "Fck", Fck);
                Genel.Arayuz.DegisYaz(sw, "Fyk", Fyk);
                Genel.Arayuz.DegisYaz(sw, "EBeton", EBeton);
                Genel.Arayuz.DegisYaz(sw, "sAng", sAng);
                Genel.Arayuz.DegisYaz(sw, "DuvarGen", DuvarGen);
                Genel.Arayuz.DegisYaz(sw, "PhiDry", PhiDry);
                Genel.Arayuz.DegisYaz(sw, "PhiWet", PhiWet);
                Genel.Arayuz.DegisYaz(sw, "Mu", Mu);
                Genel.Arayuz.DegisYaz(sw, "Ao", Ao);
                Genel.Arayuz.DegisYaz(sw, "Ko", Ko);
                Genel.Arayuz.DegisYaz(sw, "CvCalc", CvCalc);
                Genel.Arayuz.DegisYaz(sw, "I", I);
                Genel.Arayuz.DegisYaz(sw, "wl", wl);
                Genel.Arayuz.DegisYaz(sw, "q", q);
                // Written as three space-separated numbers, the format DosyaOku parses back.
                // PExtHor and PExtVer must each have at least three elements here.
                Genel.Arayuz.DegisYaz(sw, "PExtHor", PExtHor[0] + " " + PExtHor[1] + " " + PExtHor[2]);
                Genel.Arayuz.DegisYaz(sw, "PExtVer", PExtVer[0] + " " + PExtVer[1] + " " + PExtVer[2]);
                Genel.Arayuz.DegisYaz(sw, "DeltaDry", DeltaDry);
                Genel.Arayuz.DegisYaz(sw, "usepassive", usepassive);
                // KayitYazisi yields "X Y Phi" followed by 1 or 0, which is what the
                // DolguMalzemesi string constructor reads.
                Genel.Arayuz.DegisYaz(sw, "DolgMalz", DolguMalz.KayitYazisi());

                // A non-empty string from WallOptions.DosyaYaz counts as an error. It ends the
                // save before results, flag and quantities are written.
                string StHata = SolvingOpt.DosyaYaz(sw);
                if (StHata != "") { a.AddError(StHata); return a; }

                // car starts from the flag and becomes the value actually written, so a file whose
                // results failed to save records false.
                bool car = RaporluAnalizYapildi;
                try
                {
                    if (car)
                    {
                        Sonuclar.Save(sw);

                        DuvRaporBilgi.SaveReport(sw);
                    }
                }
                catch
                {
                    // On a result or report save failure the written flag is false, so DosyaOku
                    // later skips the report. Some result lines may already be in sw.
                    car = false;
                    a.AddWarning(Dil.Couldntsavetheresultsonlymodelsaved);
                }

                Genel.Arayuz.DegisYaz(sw, "RaporluAnalizYapildi", car);

                // Quantities are written after the flag, whether or not results were saved.
                IsMiktari.Kaydet(sw);
            }
            catch (Exception ex) { a.AddError(ex.Message); }

            return a;
        }

        /// <summary>
        /// Resets the material, soil and load inputs to fixed values and replaces results, report
        /// and fill material with empty ones. SolvingOpt, PExtHor, PExtVer, usepassive and
        /// IsMiktari are left untouched.
        /// </summary>
        private void VarsayilanDegerler()
        {
            betonYog = Betonarme.BetonYogunluk; cohesion = 0; DenMoist = 1800;
            DenWet = 1900;
            DenWater = 1000;
            Fzd = 200e3;
            Fck = 20e6; Fyk = 420e6; EBeton = 28000e6;
            // PhiDry defaults to π/6 (30°) and DeltaDry to two thirds of it (20°). Writing 2d/3
            // keeps the division in floating point; integer 2/3 would be 0.
            sAng = 0; DuvarGen = 1e1; PhiDry = Math.PI / 6;
            PhiWet = PhiDry; DeltaDry = 2d / 3 * PhiDry;
            // CvCalc = -1 tells ZeminKatsayiBul to derive the vertical coefficient from the
            // horizontal one.
            Mu = 0.55e0; Ao = 0.3e0; Ko = 3e7; CvCalc = -1; wl = 0; I = 1.0; q = 5000;
            Sonuclar = new WallResults(this);
            DolguMalz = new DolguMalzemesi(0, 0, Math.PI / 6);
            DuvRaporBilgi = new DuvarRapor(this);
        }

        /// <summary>
        /// Exposes the current report object. After Colone or a failed load it is a freshly created
        /// empty report.
        /// </summary>
        public DuvarRapor Rapor
        {
            get { return DuvRaporBilgi; }
        }
        #region "Duvar galerisi Sistem Parametreleri"

        /// <summary>
        /// The display properties follow one pattern. The getter converts the stored field through
        /// Birim.FromSI with the given dimension exponents, here mass^1·length^-3. The setter
        /// silently ignores out-of-range input; otherwise it stores Birim.ToSI(value) and calls
        /// SendEvent.
        /// </summary>
        [Description("Density of Concrete")]
        [DisplayName("Density of Concrete")]
        [Category("Wall BarCheck")]
        public double BETONYOG { get { return Birim.FromSI(betonYog, BirimTip.Mass, 1, BirimTip.Length, -3); } 
            set { if (value >= 0) { betonYog = Birim.ToSI(value, BirimTip.Mass, 1, BirimTip.Length, -3); SendEvent(this); } } }

        /// <summary>
        /// The getter returns degrees rounded to one decimal. The setter accepts 0 ≤ value &lt; 90
        /// and stores radians without rounding, so 12.34 is stored as about 0.21537 rad but reads
        /// back as 12.3.
        /// </summary>
        [Description("Soil angle in degrees")]
        [Category("Soil BarCheck")]
        [DisplayName("Soil Angle")]
        public double SANG { get { return System.Math.Round(sAng * RadDerece, 1); }
            set { if (value >= 0 && value < 90) { sAng = value * DereceRad; SendEvent(this); } } }

        /// <summary>
        /// No unit conversion and no attributes; only strictly positive values are accepted.
        /// GenerateDrawMetrajCerceve prints this value followed by "m".
        /// </summary>
        public double DUVARGEN { get { return DuvarGen; } set { if (value > 0) { DuvarGen = value; SendEvent(this); } } }

        /// <summary>
        /// Force per area (force^1, length^-2). Zero passes both the setter and CheckMaterial.
        /// </summary>
        [Description("Cohesion value under water level")]
        [DisplayName("Cohesion value")]
        [Category("Soil BarCheck")]
        public double COHESION
        {
            get { return Birim.FromSI(cohesion, BirimTip.Force, 1, BirimTip.Length, -2); }
            set { if (value >= 0) { cohesion = Birim.ToSI(value, BirimTip.Force, 1, BirimTip.Length, -2); SendEvent(this); } }
        }

        [DisplayName("Density of Moist Soil")]
        [Description("Density of Moist Soil")]
        [Category("Soil BarCheck")]
        public double DENMOIST { get { return Birim.FromSI(DenMoist, BirimTip.Mass, 1, BirimTip.Length, -3); }
            set
            {
                if (value >= 0)
                {
                    // DenMoist is the unit mass DilimAgirlik applies to dry slice parts. Zero
                    // passes this setter, but CheckMaterial rejects it.
                    DenMoist = Birim.ToSI(value, BirimTip.Mass, 1, BirimTip.Length, -3);
                    SendEvent(this);
                }
            }
        }

        /// <summary>
        /// DenWet is used directly, and also minus DenWater as the submerged value, in
        /// ZeminKatsayiBul and DilimAgirlik.
        /// </summary>
        [Category("Soil BarCheck")]
        [DisplayName("Density of Wet Soil")]
        [Description("Density of Wet Soil")]
        public double DENWET { get { return Birim.FromSI(DenWet, BirimTip.Mass, 1, BirimTip.Length, -3); }
            set { if (value >= 0) { DenWet = Birim.ToSI(value, BirimTip.Mass, 1, BirimTip.Length, -3); SendEvent(this); } } }

        /// <summary>
        /// Backs DenWater. ZeminKatsayiBul drops it from BatikYog when wl ≤ 0.
        /// </summary>
        [Category("Soil BarCheck")]
        [DisplayName("Density of Fluid")]
        [Description("Density of Fluid")]
        public double DENFLU { get { return Birim.FromSI(DenWater, BirimTip.Mass, 1, BirimTip.Length, -3); } 
            set { if (value >= 0) { DenWater = Birim.ToSI(value, BirimTip.Mass, 1, BirimTip.Length, -3); SendEvent(this); } } }

        /// <summary>
        /// The setter accepts zero, but CheckMaterial rejects FZD &lt;= 0, so Analiz then fails.
        /// </summary>
        [DisplayName("Sigma Soil Alw.")]
        [Category("Soil BarCheck")]
        [Description("Allowable stress of Soil")]
        public double FZD
        {
            get { return Birim.FromSI(Fzd, BirimTip.Force, 1, BirimTip.Length, -2); }
            set { if (value >= 0) { Fzd = Birim.ToSI(value, BirimTip.Force, 1, BirimTip.Length, -2); SendEvent(this); } }
        }

        /// <summary>
        /// Converted with default(KuvvetBirim) and default(UzunlukBirim). The same fixed pair is
        /// used by FYK_Mpa, KO_MPa, EBeton_Gpa, FCTK_Mpa and the C/S label in the bill of
        /// quantities.
        /// </summary>
        [DisplayName("Sigma Conc Alw. Desg.")]
        [Category("Wall BarCheck")]
        [Description("Allowable design stress of Concrete in MPa")]
        public double FCK_Mpa
        {
            get { return Birim.ForcePerAreaFromSI(Fck, default(KuvvetBirim), default(UzunlukBirim), -2); }
            set { if (value >= 0) { Fck = Birim.ForcePerAreaToSI(value, default(KuvvetBirim), default(UzunlukBirim), -2); SendEvent(this); } }
        }

        /// <summary>
        /// Fck divided by the concrete factor from SolvingOpt, in stored units. For example, 20e6 /
        /// 1.5 = 13.33e6. A zero factor gives positive infinity.
        /// </summary>
        public double FCD
        {
            get { return Fck / SolvingOpt.BetonGuvCarp; }
        }

        /// <summary>
        /// Equals 0.35·√(converted Fck). With Fck = 20e6 converting to 20, this gives 0.35·√20 ≈
        /// 1.565, expressed in the converted unit rather than in stored units.
        /// </summary>
        public double FCTK_Mpa
        {
            get { return 0.35e0 * Math.Sqrt(Birim.ForcePerAreaFromSI(Fck, default(KuvvetBirim), default(UzunlukBirim), -2)); }
        }

        /// <summary>
        /// The same tensile value divided by BetonGuvCarp, then converted back to stored units.
        /// This makes it comparable with the SI stresses, unlike FCTK_Mpa.
        /// </summary>
        public double FCTD
        {
            get
            {
                var a = 0.35e0 * Math.Sqrt(Birim.ForcePerAreaFromSI(Fck, default(KuvvetBirim), default(UzunlukBirim), -2)) / SolvingOpt.BetonGuvCarp;
                return Birim.ForcePerAreaToSI(a, default(KuvvetBirim), default(UzunlukBirim), -2);
            }
        }

        /// <summary>
        /// Same fixed conversion pair as FCK_Mpa; FYD divides the stored Fyk by CelikGuvCarp.
        /// </summary>
        [Description("Allowable design stress of Steel in MPa")]
        [Category("Wall BarCheck")]
        [DisplayName("Sigma Steel Alw. Desg.")]
        public double FYK_Mpa
        {
            get { return Birim.ForcePerAreaFromSI(Fyk, default(KuvvetBirim), default(UzunlukBirim), -2); }
            set { if (value >= 0) { Fyk = Birim.ForcePerAreaToSI(value, default(KuvvetBirim), default(UzunlukBirim), -2); SendEvent(this); } }
        }

        /// <summary>
        /// Applies an extra factor of 1000 on top of the force-per-area conversion. If the default
        /// 28000e6 converts to 28000, it reads 28; setting 30 stores ToSI(30)·1000.
        /// </summary>
        public double EBeton_Gpa
        {
            get { return Birim.ForcePerAreaFromSI(EBeton, default(KuvvetBirim), default(UzunlukBirim), -2) / 1000d; }
            set { if (value >= 0) { EBeton = Birim.ForcePerAreaToSI(value, default(KuvvetBirim), default(UzunlukBirim), -2) * 1000d; SendEvent(this); } }
        }

        /// <summary>
        /// Fyk / CelikGuvCarp in stored units. CheckMaterial tests this value, so a negative steel
        /// factor also fails the material check.
        /// </summary>
        public double FYD
        {
            get { return Fyk / SolvingOpt.CelikGuvCarp; }
        }
        /// <summary>
        /// Kuru zemin için sürtünme açısını verir. Derece cinsinden yazılır
        /// </summary>
        [Category("Soil BarCheck")]
        [Description("Dry Soil Friction Angle in degrees")]
        public double PHIDRY { get { return PhiDry * RadDerece; } 
            // Accepts 0 < value < 90, rounded to one decimal degree before conversion. PhiWet is
            // overwritten with the same angle, so the submerged friction angle follows every
            // change made here. The getter returns unrounded degrees.
            set { if (value > 0 && value < 90) { PhiDry = Math.Round(value, 1) * DereceRad; PhiWet = PhiDry; SendEvent(this); } } }
        /// <summary>
        /// Duvar ile zemin arasındaki sürtünme açısını verir. Derece cinsinden yazılır
        /// </summary>
        [Description("Wall - Soil Friction Angle in degrees")]
        [Category("Soil BarCheck")]
        public double DELTADRY { get { return DeltaDry * RadDerece; } set { if (value >= 0 && value < 90) { DeltaDry = Math.Round(value, 1) * DereceRad; SendEvent(this); } } }

        /// <summary>
        /// Plain coefficient with no conversion. The setter accepts zero, but CheckMaterial rejects
        /// MU &lt;= 0.
        /// </summary>
        [Category("Soil BarCheck")]
        [DisplayName("Mu")]
        [Description("Soil&Wall friction coefficient")]
        public double MU { get { return Mu; } set { if (value >= 0) { Mu = value; SendEvent(this); } } }

        /// <summary>
        /// No conversion. ZeminKatsayiBul uses it in YatayIvme = 0.2·(I + 1)·Ao.
        /// </summary>
        [Category("Soil BarCheck")]
        [Description("Seismic zone coefficient")] [DisplayName("Ao")]
        public double AO { get { return Ao; } set { if (value >= 0) { Ao = value; SendEvent(this); } } }

        /// <summary>
        /// Uses the same fixed force-per-area pair as FCK_Mpa. Stored Ko must stay positive for
        /// CheckMaterial.
        /// </summary>
        public double KO_MPa
        {
            get { return Birim.ForcePerAreaFromSI(Ko, default(KuvvetBirim), default(UzunlukBirim), -2); }
            set { if (value >= 0) { Ko = Birim.ForcePerAreaToSI(value, default(KuvvetBirim), default(UzunlukBirim), -2); SendEvent(this); } }
        }

        [Description("Structure importance factor")]
        [DisplayName("I")]
        [Category("Wall BarCheck")]
        public double II { get { return I; } set { if (value >= 0) { I = value; SendEvent(this); } } }

        /// <summary>
        /// Length with exponent 1. ZeminKatsayiBul treats any wl ≤ 0 as having no water and keeps
        /// the full DenWet as BatikYog.
        /// </summary>
        [Description("Water level from buttom point of the wall")]
        [DisplayName("Water Level")]
        [Category("Soil BarCheck")]
        public double WL
        {
            get { return Birim.FromSI(wl, BirimTip.Length, 1); }
            set { if (value >= 0) { wl = Birim.ToSI(value, BirimTip.Length, 1); SendEvent(this); } }
        }

        /// <summary>
        /// Uses the Birim overload that takes two dimensions and one exponent (Force, Length, -2),
        /// unlike COHESION's form with an exponent per dimension.
        /// </summary>
        [Description("Live load")]
        [DisplayName("Live load")]
        [Category("Soil BarCheck")]
        public double Q { get { return Birim.FromSI(q, BirimTip.Force, BirimTip.Length, -2); } set { if (value >= 0) { q = Birim.ToSI(value, BirimTip.Force, BirimTip.Length, -2); SendEvent(this); } } }

        /// <summary>
        /// No validation, but toggling still reruns Analiz via SendEvent. ZeminKatsayiBul fills the
        /// passive coefficients only when this is true; otherwise they stay 0.
        /// </summary>
        [Category("Soil BarCheck")]
        [Description("Use passive forces in calculations")]
        [DisplayName("Passive forces")]
        public bool USEPASSIVE { get { return usepassive; } set { usepassive = value; SendEvent(this); } }
        #endregion
        /// <summary>
        /// Duvarın alanını verir. Bu değer kendi çizdiği kapalı bir polygonun alanıdır.
        /// </summary>
        public double Alan
        { get { return MyM.PolyAlan(GeomPnts, GeomNoktaSayisi, true); } }

        /// <summary>
        /// Perimeter of the first GeomNoktaSayisi points of GeomPnts. Like Alan, it is meaningful
        /// only after CalculateGeomPoints has filled GeomPnts.
        /// </summary>
        public double Cevre
        { get { return MyM.PolyCevre(Vec2.FromPointFArr(GeomPnts), GeomNoktaSayisi); } }
        /// <summary>
        /// Başlangıç duvara ait sekiller belirlendiğinde varsa yanlışlık kontrolü yapar
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckSections()
        {
            // The base version accepts every set of sections.
            return true;
        }

        /// <summary>
        /// Başlangıç duvar noktaların yanlışlık kontrolü yapar. CalculateGeomPoints
        /// yapıldıktan sonra çalıştırılmalı
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckWallPoints()
        {
            // Analiz calls this right after recomputing GeomPnts; the base version never rejects.
            return true;
        }

        /// <summary>
        /// Malzemeleri ile ilgili olarak hatalı durumlar var mı kontrol eder.
        /// </summary>
        /// <returns>Kontrol sonucu</returns>
        protected internal bool CheckMaterial()
        {
            // Returns false at the first invalid value. Zero is allowed for Ao, cohesion, II, Q
            // and sAng, but rejected for the densities, EBeton, the strengths, Ko, MU and PHIDRY.
            // Some tests read raw fields and some read the converted properties.
            if (Ao < 0) { return false; }
            if (betonYog <= 0) { return false; }
            if (cohesion < 0) { return false; }
            if (DenMoist <= 0) { return false; }
            if (DenWet <= 0) { return false; }
            if (EBeton <= 0) { return false; }
            if (FCK_Mpa <= 0) { return false; }
            if (FYD <= 0) { return false; }
            if (FZD <= 0) { return false; }
            if (II < 0) { return false; }
            if (Ko <= 0) { return false; }
            if (MU <= 0) { return false; }
            if (PHIDRY <= 0) { return false; }
            if (Q < 0) { return false; }
            if (sAng < 0) { return false; }
            return true;
        }

        /// <summary>
        /// Bir alanın ağırlık noktasına ve alanın atalet momentine göre oluşacak basınç xx-rad=0 yy-rad=pi/2 referanslı değerler verir
        /// </summary>
        /// <param name="pIst">İç kurva noktaları</param>
        /// <param name="pSta">Dış kurva noktaları</param>
        /// <returns></returns>
        public virtual double[,,] SecMoments(PointF[] pIst, PointF[] pSta)
        {
            // The base returns a single-element zero array.
            return new double[1, 1, 1];
        }

        /// <summary>
        /// Hesaplama yapmak için gerekli sonuçların çözüm yerlerini daha önceki sonuçlardan belirler
        /// </summary>
        /// <param name="pIst">İç kurva noktaları</param>
        /// <param name="pSta">Dış kurva noktaları</param>
        /// <returns></returns>
        public virtual void FindBarLocations(PointF[] pIst, PointF[] pSta)
        {
        }
        /// <summary>
        /// Demir boyu izin verilen en büyük boyu aşan donatıları işaretler
        /// </summary>
        /// <returns></returns>
        protected void CheckBarLengths()
        {
            // Only bars with a section are measured. TotalLength is divided by Rebar.Scale before
            // comparing with MaxDemBoy, and the flag is OR-ed in so errors already set on the
            // section are kept.
            foreach (WallResults.Rebar a in Sonuclar.bars)
            {
                if (a.HasSection())
                {
                    if (a.TotalLength() / WallResults.Rebar.Scale > SolvingOpt.DonKis.MaxDemBoy)
                    {
                        a.Section.Errors |= WallResults.SectionDesign.DesignError.BarLengthExceeded;
                    }
                }
            }
        }
        /// <summary>
        /// Duvar hesabına başlamadan önce noktaları hesaplamak için kullanılır
        /// </summary>
        /// <returns></returns>
        public virtual PointF[] CalculateGeomPoints()
        {
            // The base geometry is a single origin point. Analiz assigns whatever this returns to
            // GeomPnts.
            return new PointF[] { new PointF(0, 0) };
        }
        /// <summary>
        /// Duvara ait statik edilebilir noktaları belirler
        /// edilebilecek noktalara varsayılan değer atamak amacı ile kullanılır
        /// </summary>
        /// <returns></returns>
        public virtual PointF[] StaticPoints(PointF[] pIst)
        {
            return new PointF[] { new PointF(0, 0) };
        }

        internal virtual void MetrajSifirla()
        {
            // Replaces quantities with an empty Metraj. GenerateDrawMetrajCerceve and the bar
            // label helpers index IsMiktari.DemirAyrinti, so quantities must be filled again
            // before drawing.
            IsMiktari = new Metraj();
        }

        internal virtual void DrenajCiz(nDrawing.DrawingBase target, double DrnBoruCap)
        {
        }

        /// <summary>
        /// Writes the bill-of-quantities block downward from Yer: title, material grades, concrete
        /// and formwork amounts, wall length and cover, a bar table with one row per merged
        /// position number, and finally the outer frame. Text height is 0.10, and each row moves
        /// Yer.Y down by YaziYuk = 0.18.
        /// </summary>
        protected void GenerateDrawMetrajCerceve(nDrawing.DrawingBase target, PointF[] pIst, Vec2 Yer)
        {
            nDrawing.TextStyle txtstBar = target.TextStyles.Add("Metraj");
            txtstBar.Height = 0.10f;
            target.ActiveTextStyle = txtstBar;

            double YaziYuk = txtstBar.Height * 1.8;

            // MaxDegisken becomes the highest PozNo among bars with a section and ties with a
            // non-null Section. It sizes the merge array so that PozNo k lands at index k − 1.
            int MaxDegisken = 0;
            foreach (WallResults.Rebar a in Sonuclar.bars)
            {
                if (a.HasSection())
                {
                    if (MaxDegisken < a.PozNo)
                    {
                        MaxDegisken = a.PozNo;
                    }
                }
            }
            foreach (WallResults.Rebar a in Sonuclar.ties)
            {
                if (a.Section != null)
                {
                    if (MaxDegisken < a.PozNo)
                    {
                        MaxDegisken = a.PozNo;
                    }
                }
            }
            // Slots start with Adet 0, which marks a position number that has not been filled yet.
            Metraj.BirimMetraj[] bBirMetHepsDemKonsGov = new Metraj.BirimMetraj[MaxDegisken];
            int No = 0;
            for (int i = 0; i < Sonuclar.bars.Length; i++)
            {
                if (Sonuclar.bars[i].HasSection())
                {
                    // jj groups rows by position number, and j picks the quantity record by the
                    // bar's Code. Bars sharing a PozNo are merged by summing Adet, while Boy and
                    // Cap come from the first bar seen.
                    int jj = Sonuclar.bars[i].PozNo - 1;
                    int j = Sonuclar.bars[i].Code - 1;
                    if (bBirMetHepsDemKonsGov[jj].Adet == 0)
                    {
                        bBirMetHepsDemKonsGov[jj].Poz = Sonuclar.bars[i].PozNo.ToString();
                        bBirMetHepsDemKonsGov[jj].Adet = IsMiktari.DemirAyrinti[j].Adet;
                        bBirMetHepsDemKonsGov[jj].Boy = IsMiktari.DemirAyrinti[j].Boy;
                        bBirMetHepsDemKonsGov[jj].Cap = IsMiktari.DemirAyrinti[j].Cap;
                    }
                    else
                    {
                        bBirMetHepsDemKonsGov[jj].Adet += IsMiktari.DemirAyrinti[j].Adet;
                    }
                    // No counts bars with sections, so after this loop it is the index where tie
                    // records start in DemirAyrinti.
                    No++;
                }
            }
            for (int i = 0; i < Sonuclar.ties.Length; i++)
            {
                WallResults.Rebar a = Sonuclar.ties[i];
                if (a.Section != null)
                {
                    // Ties read DemirAyrinti sequentially at No, continuing after the bar records,
                    // rather than by Code. For example, with three bars having sections, the first
                    // tie reads index 3.
                    int jj = Sonuclar.ties[i].PozNo - 1;
                    if (bBirMetHepsDemKonsGov[jj].Adet == 0)
                    {
                        bBirMetHepsDemKonsGov[jj].Poz = Sonuclar.ties[i].PozNo.ToString();
                        bBirMetHepsDemKonsGov[jj].Adet = IsMiktari.DemirAyrinti[No].Adet;
                        bBirMetHepsDemKonsGov[jj].Boy = IsMiktari.DemirAyrinti[No].Boy;
                        bBirMetHepsDemKonsGov[jj].Cap = IsMiktari.DemirAyrinti[No].Cap;
                    }
                    else
                    {
                        bBirMetHepsDemKonsGov[jj].Adet += IsMiktari.DemirAyrinti[No].Adet;
                    }
                    No++;
                }
            }
            int n = bBirMetHepsDemKonsGov.Length;
            int[] MyNo = new int[n];
            for (int i = 0; i < n; i++)
            {
                // Position numbers are recovered from the Poz strings and sorted ascending. The
                // row loop below uses each sorted number as the index k into the merge array.
                MyNo[i] = (int)Genel.MyM.SayiYap(bBirMetHepsDemKonsGov[i].Poz);
            }
            MyNo = MyM.ArraySort(MyNo);
            target.Texts.Add(Yer, Dil.BillOfQuan);
            Yer.Y -= YaziYuk;
            string StrM = Dil.Material + ": ";
            target.Texts.Add(Yer, StrM);
            // Grade label built as "C" + converted Fck + "/S" + converted Fyk, for example
            // C20/S420 when the conversions give 20 and 420.
            string StL = "C" + Birim.ForcePerAreaFromSI(Fck, default(KuvvetBirim), default(UzunlukBirim), -2) +
                "/S" + Birim.ForcePerAreaFromSI(Fyk, default(KuvvetBirim), default(UzunlukBirim), -2);
            target.Texts.Add(Yer.X + 1, Yer.Y, StL);

            Yer.Y -= YaziYuk;
            StrM = Dil.Conc + ": ";
            target.Texts.Add(Yer, StrM);

            target.Texts.Add(Yer.X + 1, Yer.Y, IsMiktari.Beton + " m³");

            Yer.Y -= YaziYuk;
            StrM = Dil.Formw + ": ";
            target.Texts.Add(Yer, StrM);
            target.Texts.Add(Yer.X + 1, Yer.Y, IsMiktari.Kalip + " m²");

            Yer.Y -= YaziYuk;

            Yer.Y -= YaziYuk;

            // Wall length is printed with "m", and the cover passes through Bir.cuR4 with a factor
            // of 100 before "cm".
            target.Texts.Add(Yer, Dil.WallLen + ": " + DuvarGen + " m, " +
                Dil.CleanCover2 + ":" + Genel.Bir.cuR4(SolvingOpt.DonKis.PasPayi, 100) + " cm");

            Yer.Y -= YaziYuk;
            Yer.Y -= YaziYuk;
            // Two fixed Turkish notes are added only when DilGenel.DilNo is 1. Yer still moves
            // down two rows after each note.
            if (Genel.Arayuz.DilGenel.DilNo == 1)
            {
                target.Texts.Add("Geri dolgu malzemesi stabilize dolgu olacaktır");
                Yer.Y -= YaziYuk;
                Yer.Y -= YaziYuk;
                target.Texts.Add("Barbakanlar ø20/200cm şaşırtmalı yerleştirilecektir");
                Yer.Y -= YaziYuk;
                Yer.Y -= YaziYuk;
            }

            // TabloUst records the table's top edge, so the outer rectangle and the column
            // separators can span the full height once all rows are written.
            double TabloUst = Yer.Y;
            // Birim.Space is shared state. It is set to "(" while the length and weight headers
            // with Birim.ElementInTxt and Birim.Massin are added, then restored to " ".
            Birim.Space = "(";
            target.Texts.Add(Yer, Dil.Mark);
            // Header columns are chained: each text starts 0.5 (0.75 for weight) right of the
            // previous text's insertion point. This matches the separator lines drawn at x + 0.5,
            // 1, 1.5 and 2.25.
            target.Texts.Add(target.Texts.Last.InsPnt.X + 0.5, Yer.Y, Dil.Numb_);
            target.Texts.Add(target.Texts.Last.InsPnt.X + 0.5, Yer.Y, Dil.Diam_);
            target.Texts.Add(target.Texts.Last.InsPnt.X + 0.5, Yer.Y, Dil.Len_ + Birim.ElementInTxt + ")");
            target.Texts.Add(target.Texts.Last.InsPnt.X + 0.75, Yer.Y, Dil.Weig_ + Birim.Massin + ")");
            Birim.Space = " ";

            // Offsets scale with the row height. With YaziYuk 0.18, dx = −0.018 and dy = 0.036, so
            // rule lines sit slightly left of and above each text row.
            double dx = -0.1 * YaziYuk;
            double dy = 0.2 * YaziYuk;
            for (int i = 0; i < n; i++)
            {
                int k = MyNo[i];
                Yer.Y -= YaziYuk;
                // Each row gets a horizontal rule 3 units wide above it; the closing rectangle
                // uses the same width.
                target.Lines.Add(Yer.X + dx, Yer.Y + dy, Yer.X + 3 + dx, Yer.Y + dy);
                target.Texts.Add(Yer, bBirMetHepsDemKonsGov[k].Poz);
                target.Texts.Add(target.Texts.Last.InsPnt.X + 0.5, Yer.Y, bBirMetHepsDemKonsGov[k].Adet.ToString());
                target.Texts.Add(target.Texts.Last.InsPnt.X + 0.5, Yer.Y, bBirMetHepsDemKonsGov[k].Cap.ToString());
                target.Texts.Add(target.Texts.Last.InsPnt.X + 0.5, Yer.Y, bBirMetHepsDemKonsGov[k].Boy.ToString());
                target.Texts.Add(target.Texts.Last.InsPnt.X + 0.75, Yer.Y, bBirMetHepsDemKonsGov[k].AgirlikStr());
            }
            Yer.Y -= YaziYuk;
            target.Lines.Add(Yer.X + dx, Yer.Y + dy, Yer.X + 3 + dx, Yer.Y + dy);
            // The total steel weight goes under the last column, at the x of the last text added
            // in the final row.
            target.Texts.Add(target.Texts.Last.InsPnt.X, Yer.Y, IsMiktari.TopDemAgirStr() + Birim.Massin);

            // The closed rectangle runs from TabloUst down to the row below the last one. It is
            // drawn after all rows, so Yer.Y already holds the bottom.
            target.PoliLines.Add();
            target.PoliLines.Last.Closed = true;
            target.PoliLines.Last.Append(Yer.X + dx, TabloUst + dy);
            target.PoliLines.Last.Append(Yer.X + 3 + dx, TabloUst + dy);
            target.PoliLines.Last.Append(Yer.X + 3 + dx, Yer.Y + dy);
            target.PoliLines.Last.Append(Yer.X + dx, Yer.Y + dy);

            target.Lines.Add(Yer.X + 0.5 + dx, TabloUst + dy, Yer.X + 0.5 + dx, Yer.Y + dy);
            target.Lines.Add(Yer.X + 0.5 + dx, TabloUst + dy, Yer.X + 0.5 + dx, Yer.Y + dy);
            target.Lines.Add(Yer.X + 1 + dx, TabloUst + dy, Yer.X + 1 + dx, Yer.Y + dy);
            target.Lines.Add(Yer.X + 1.5 + dx, TabloUst + dy, Yer.X + 1.5 + dx, Yer.Y + dy);
            target.Lines.Add(Yer.X + 2.25 + dx, TabloUst + dy, Yer.X + 2.25 + dx, Yer.Y + dy);
            // The frame is added last because GenerateDrawingCerceve sizes itself from
            // target.Bounds, which must already include the table.
            GenerateDrawingCerceve(target);
        }

        /// <summary>
        /// Adds a layer named Frame with color 7 and makes it active. It then draws two closed
        /// rectangles around the current bounds: one enlarged by 5% of the width and height on each
        /// side, and one a further 0.05 out. For bounds 0..10 by 0..4, the inner rectangle spans
        /// −0.5..10.5 by −0.2..4.2 and the outer −0.55..10.55 by −0.25..4.25.
        /// </summary>
        protected void GenerateDrawingCerceve(DrawingBase target)
        {
            target.Layers.Add("Frame");
            target.Layers.Last.Color = 7;
            target.ActiveLayer = target.Layers.Last;

            Vec2[] b = target.Bounds;

            double dx = (b[1].X - b[0].X) * 0.05;
            double dy = (b[1].Y - b[0].Y) * 0.05;

            b[0].X -= dx; b[1].X += dx;
            b[0].Y -= dy; b[1].Y += dy;

            target.PoliLines.Add();
            target.PoliLines.Last.Closed = true;
            target.PoliLines.Last.Append(b[0].X, b[0].Y);
            target.PoliLines.Last.Append(b[1].X, b[0].Y);
            target.PoliLines.Last.Append(b[1].X, b[1].Y);
            target.PoliLines.Last.Append(b[0].X, b[1].Y);
            target.PoliLines.Add();
            target.PoliLines.Last.Closed = true;

            double bor = 0.05;

            target.PoliLines.Last.Append(b[0].X - bor, b[0].Y - bor);
            target.PoliLines.Last.Append(b[1].X + bor, b[0].Y - bor);
            target.PoliLines.Last.Append(b[1].X + bor, b[1].Y + bor);
            target.PoliLines.Last.Append(b[0].X - bor, b[1].Y + bor);
        }

        /// <summary>
        /// Shorthand for the arrow-label variant, OkKullan = 1.
        /// </summary>
        protected Vec2 GenerateDrawingBarEnine(int No, DrawingBase target, double Oran,
            Vec2 DeltaYazi, Layer BarLay, Layer BarTxtLay, TextStyle txtstBar)
        {
            return GenerateDrawingBarEnine(No, target, Oran, DeltaYazi, BarLay, BarTxtLay, txtstBar, 1);
        }

        /// <summary>
        /// Draws dots for bar No along its polyline and returns the dot chosen as the label anchor.
        /// OkKullan 0 draws dots only. 1 adds an arrow and text at anchor + DeltaYazi with a
        /// circled mark. 2 adds a rotated dimension from the first to the last dot carrying the
        /// label. Any other value throws. A bar without a section draws nothing and returns (0,0).
        /// </summary>
        protected Vec2 GenerateDrawingBarEnine(int No, DrawingBase target, double Oran,
            Vec2 DeltaYazi, Layer BarLay, Layer BarTxtLay, TextStyle txtstBar, int OkKullan)
        {
            Vec2 GosSonKon = new Vec2();

            WallResults.Rebar b = Sonuclar.bars[No];
            if (!(b.HasSection())) { return GosSonKon; }

            // Dot radius is half of SolvingOpt.DonKis.DagCap.CapM.
            double DPay = SolvingOpt.DonKis.DagCap.CapM / 2;

            // The arrays are indexed by segment end point, so index 0 stays 0. adet[i] is the dot
            // count for segment i, and Aralik2Sayi is told which segment is the first.
            int[] adet = new int[b.Points.Count];
            double[] uzun = new double[b.Points.Count];
            double TopKon = 0;
            for (int i = 1; i < b.Points.Count; i++)
            {
                uzun[i] = MyM.Uzunluk(b.Points[i - 1], b.Points[i]);
                adet[i] = DemirSnif.Aralik2Sayi(uzun[i], b.Section.Spacing(), i == 1);
                TopKon += uzun[i];
            }
            // ToplamMesafe is the distance along the bar at which the label anchor is picked; for
            // example, Oran 0.5 on a total of 2.4 gives 1.2. TopKon is then reused as the running
            // distance.
            double ToplamMesafe = TopKon * Oran;
            TopKon = 0;

            target.ActiveLayer = BarLay;
            // A NaN X marks BasKon as unset. It takes the first segment's start point, which
            // becomes one end of the dimension in case 2.
            Vec2 BasKon = new Vec2(double.NaN, 100);
            Vec2 SonKon = new Vec2(0, 0);
            Vec2 IlkKon, Del;
            for (int j = 1; j < b.Points.Count; j++)
            {
                double Fark;
                if (j == 1)
                {
                    // The first segment puts dots on both ends: adet − 1 gaps, with i from 0 to
                    // adet − 1. Later segments skip i = 0, the previous segment's last dot, giving
                    // adet gaps with i from 1 to adet. For length 1.0 and adet 5, the gap is 0.25
                    // on the first segment and 0.2 on later ones.
                    Fark = uzun[j] / (adet[j] - 1);
                }
                else
                { Fark = uzun[j] / adet[j]; }
                IlkKon = new Vec2(b.Points[j - 1]);
                if (double.IsNaN(BasKon.X))
                {
                    BasKon = IlkKon;
                }
                Del = new Vec2(b.Points[j]) - IlkKon;
                Del.Normalise();
                Del *= Fark;
                int IlkSay, SonSay;
                if (j == 1)
                {
                    IlkSay = 0; SonSay = adet[j] - 1;
                }
                else
                {
                    IlkSay = 1; SonSay = adet[j];
                }
                for (int i = IlkSay; i <= SonSay; i++)
                {
                    SonKon = IlkKon + ((double)i * Del);
                    target.Circles.Add(SonKon, (float)DPay);
                    target.Entities.Last.AddInf = "p" + No + "c";
                    target.Entities.Last.Group = (byte)No;
                    // TopKon > −1 means the anchor is still being searched for. The first dot
                    // whose running distance exceeds ToplamMesafe becomes GosSonKon, and TopKon is
                    // set to −2, which stops both the search and the distance accumulation. If no
                    // dot passes, GosSonKon stays (0,0).
                    if (TopKon > -1)
                    {
                        double TopMes = TopKon + (Fark * i);
                        if (TopMes > ToplamMesafe)
                        {
                            GosSonKon = SonKon;
                            TopKon = -2;
                        }
                    }
                }

                if (TopKon > -1)
                {
                    TopKon += uzun[j];
                }
            }

            // The label reads PozNo, then Adet ø Cap / Spacing()·100, with count and diameter
            // taken from the quantity record at Code − 1.
            Metraj.BirimMetraj bBir = IsMiktari.DemirAyrinti[b.Code - 1];
            string StrM = b.PozNo.ToString() + "  " + bBir.Adet + "ø" +
                bBir.Cap + "/" + b.Section.Spacing() * 100f;
            switch (OkKullan)
            {
                case 0:
                    break;
                case 1:
                    Vec2 YazMer = GosSonKon + DeltaYazi;

                    target.ActiveLayer = BarTxtLay;
                    target.ActiveTextStyle = txtstBar;
                    target.PoliLines.AddArrow(YazMer, GosSonKon, 0.03, true, 0.2);
                    target.Texts.Add(YazMer, StrM);
                    // When the label lies left of or above the anchor, it is measured and shifted
                    // by its width and/or height so that it extends away from the arrow.
                    if (DeltaYazi.X < 0 || DeltaYazi.Y > 0)
                    {
                        double a, b2;
                        target.Texts.Last.WidthHeight(out a, out b2);
                        if (DeltaYazi.X < 0)
                        {
                            YazMer.X -= a;
                        }
                        if (DeltaYazi.Y > 0)
                        {
                            YazMer.Y += b2;
                        }
                        target.Texts.Last.InsPnt = YazMer;
                    }

                    // The mark circle is placed 0.3 text heights into the text when Code is below
                    // 10, otherwise 0.8, and half a height down, with a radius of 0.9 height.
                    if (b.Code < 10)
                    {
                        YazMer.X += target.Texts.Last.DrawingHeight * 0.3;
                    }
                    else
                    {
                        YazMer.X += target.Texts.Last.DrawingHeight * 0.8;
                    }
                    YazMer.Y -= target.Texts.Last.DrawingHeight * 0.5;
                    target.Circles.Add(YazMer, target.Texts.Last.DrawingHeight * 0.9);
                    break;
                case 2:
                    Vec2 Del2 = SonKon - BasKon;
                    target.ActiveLayer = BarTxtLay;
                    target.ActiveTextStyle = txtstBar;

                    // The dimension is horizontal when the first-to-last dot span is wider than it
                    // is tall, otherwise rotated by π/2. The mark circle sits one text height left
                    // of and 1.2 heights above the dimension text.
                    if (Math.Abs(Del2.X) > Math.Abs(Del2.Y))
                    {
                        target.Dimensions.AddRotated(SonKon, BasKon, DeltaYazi, 0);
                        target.Dimensions.Last.Text = "  " + StrM;
                        double Yuks = target.Dimensions.Last.DimStyle.TextHeight;
                        target.Circles.Add(target.Dimensions.Last.TextPosition.X - Yuks,
                            target.Dimensions.Last.TextPosition.Y + Yuks * 1.20,
                            Yuks * 0.9);
                    }
                    else
                    {
                        target.Dimensions.AddRotated(SonKon, BasKon, DeltaYazi, Math.PI / 2);
                        target.Dimensions.Last.Text = "  " + StrM;
                        double Yuks = target.Dimensions.Last.DimStyle.TextHeight;
                        target.Circles.Add(target.Dimensions.Last.TextPosition.X - Yuks,
                            target.Dimensions.Last.TextPosition.Y + Yuks * 1.20,
                            Yuks * 0.9);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("OkKullan");
            }

            return GosSonKon;
        }

        /// <summary>
        /// Draws the elevation of bar No through Sonuclar.DrawDonati, copies it by Delta, and
        /// labels the copy. The optional total label sits near the longest segment with a circled
        /// mark, and a length text goes at the middle of every segment. Entities get AddInf tags
        /// "p" + No plus d1 or d2 for the bar, t for the label, c for the circle and k + i for
        /// segment i, with Group set to No cast to byte.
        /// </summary>
        protected void GenerateDrawingBarBoyuna(int No, Vec2 Delta, DrawingBase target,
            Layer BarLay, Layer BarTxtLay, TextStyle txtstBar, TextStyle txtstBarKir,
            bool TersYaziYon = true, bool ToplamYaz = true)
        {
            WallResults.Rebar b = Sonuclar.bars[No];
            target.ActiveLayer = BarLay;
            target.ActiveTextStyle = txtstBar;
            Sonuclar.DrawDonati(target, -1, No);
            // d1 is set before CopyTo, while d2 and Group are set on whatever Entities.Last is
            // after the copy.
            target.Entities.Last.AddInf = "p" + No + "d1";
            target.Entities.Last.CopyTo(Delta.X, Delta.Y);
            target.Entities.Last.AddInf = "p" + No + "d2";
            target.Entities.Last.Group = (byte)No;

            Vec2 Merkez, vec, normvec, TerVec;
            double w = 0, h = 0;

            target.ActiveLayer = BarTxtLay;

            if (ToplamYaz)
            {
                // The label anchor is MyM.OrtaNoktaVec2 with factor 0.8 on the longest segment. It
                // is pushed along the perpendicular TerVec by 1.8 text heights (reversed
                // direction) or 1.5, then moved by Delta onto the copy.
                int Ort = b.LongestSegment();
                Merkez = MyM.OrtaNoktaVec2(b.Points[Ort], b.Points[Ort + 1], 0.8f);
                if (TersYaziYon)
                {
                    vec = new Vec2(b.Points[Ort]) - new Vec2(b.Points[Ort + 1]);
                    normvec = vec.NormalisedVal();
                    TerVec = normvec.RotatedPIb2Val();
                    Merkez += 1.8 * txtstBar.Height * TerVec;
                }
                else
                {
                    vec = new Vec2(b.Points[Ort + 1]) - new Vec2(b.Points[Ort]);
                    normvec = vec.NormalisedVal();
                    TerVec = normvec.RotatedPIb2Val();
                    Merkez += 1.5 * txtstBar.Height * TerVec;
                }
                Merkez += Delta;
                int Adt = IsMiktari.DemirAyrinti[b.Code - 1].Adet;
                string KesimDnti = b.PozNo + "  " + Adt + "ø" +
                    b.Section.Diameter + "/" + b.Section.Spacing() * 100f;
                KesimDnti += "  l=" + b.TotalLength();
                target.Texts.Add(Merkez, KesimDnti);
                // With TersYaziYon, the measured width is subtracted along normvec so the text
                // ends near the anchor. w and h are kept for reuse by the flip below.
                if (TersYaziYon)
                {
                    target.Texts.Last.WidthHeight(out w, out h);
                    Merkez -= normvec * w;
                    target.Texts.Last.InsPnt = Merkez;
                }
                target.Entities.Last.AddInf = "p" + No + "t";
                target.Entities.Last.Group = (byte)No;
                target.Texts.Last.RotationInRad = normvec.AciBul();
                Vec2 AtSur = 0.6 * txtstBar.Height * TerVec -
                    0.5 * txtstBar.Height * normvec;
                // When YaziYonDuzelt asks for a flip, the text turns by π through AciDuz. Its
                // insertion point shifts by its width along normvec and 0.9 of its height across,
                // so it covers the same spot. The mark circle then moves by +AtSur instead of
                // −AtSur.
                if (Betonarme.YaziYonDuzelt(target.Texts.Last.RotationInRad))
                {
                    // h is still 0 only when TersYaziYon was false, because the text has not been
                    // measured yet.
                    if (h == 0)
                    {
                        target.Texts.Last.WidthHeight(out w, out h);
                    }
                    target.Texts.Last.RotationInRad = MyM.AciDuz(target.Texts.Last.RotationInRad + Math.PI);

                    Merkez += w * normvec - 0.9 * TerVec * h;
                    target.Texts.Last.InsPnt = Merkez;
                    Merkez += AtSur;
                }
                else
                {
                    Merkez -= AtSur;
                }
                target.Circles.Add(Merkez, txtstBar.Height * 0.8f);
                target.Entities.Last.AddInf = "p" + No + "c";
                target.Entities.Last.Group = (byte)No;
            }
            target.ActiveTextStyle = txtstBarKir;
            // Segment texts use txtstBarKir and are centered on each segment midpoint, 1.3 heights
            // off the bar. SegmentLength is called with i + 1 for the segment between Points[i]
            // and Points[i + 1].
            for (int i = 0; i < b.Points.Count - 1; i++)
            {
                Merkez = MyM.OrtaNoktaVec2(b.Points[i], b.Points[i + 1]);
                if (TersYaziYon)
                {
                    vec = new Vec2(b.Points[i + 1]) - new Vec2(b.Points[i]);
                    normvec = vec.NormalisedVal();
                    TerVec = normvec.RotatedPIb2Val();
                }
                else
                {
                    vec = new Vec2(b.Points[i]) - new Vec2(b.Points[i + 1]);
                    normvec = vec.NormalisedVal();
                    TerVec = normvec.RotatedPIb2Val();
                }
                Merkez += 1.3 * txtstBarKir.Height * TerVec;
                Merkez += Delta;
                double Her = b.SegmentLength(i + 1);
                string KesimDnti = Her.ToString();
                target.Texts.Add(Merkez, KesimDnti);
                target.Texts.Last.WidthHeight(out w, out h);
                Merkez -= 0.5 * w * normvec;
                target.Texts.Last.InsPnt = Merkez;
                target.Texts.Last.RotationInRad = normvec.AciBul();
                if (Betonarme.YaziYonDuzelt(target.Texts.Last.RotationInRad))
                {
                    target.Texts.Last.WidthHeight(out w, out h);
                    target.Texts.Last.RotationInRad =
                        MyM.AciDuz(target.Texts.Last.RotationInRad + Math.PI);
                    // After a flip, the text moves by its full width along normvec and half its
                    // height across, so the rotated text stays centered on the segment.
                    target.Texts.Last.InsPnt += w * normvec - 0.5 * TerVec * h;
                }
                target.Entities.Last.AddInf = "p" + No + "k" + i;
                target.Entities.Last.Group = (byte)No;
            }
        }

        /// <summary>
        /// Kinds of picture SekilCiz can be asked for; the base painting does not look at the
        /// value.
        /// </summary>
        internal enum SekilTuru
        {
            Geometry,
            Pressure,
            SlipCircle,
            Reinforcement,
            Fem,
            Nothing
        }

        /// <summary>
        /// These overloads default the extra data to null and ContFlag to 0. The ContFlag overload
        /// passes a boxed 1 as EkBilgi. All of them end in the four-argument version.
        /// </summary>
        internal virtual Vec2[] SekilCiz(Graphics g, SekilTuru MyType)
        {
            object EkBilgi = null;
            return SekilCiz(g, MyType, ref EkBilgi);
        }

        internal virtual Vec2[] SekilCiz(Graphics g, SekilTuru MyType, ref object MyO)
        {
            return SekilCiz(g, MyType, ref MyO, 0);
        }

        internal virtual Vec2[] SekilCiz(Graphics g, SekilTuru MyType, int ContFlag)
        {
            object EkBilgi = 1;
            return SekilCiz(g, MyType, ref EkBilgi, ContFlag);
        }

        internal virtual Vec2[] SekilCiz(Graphics g, SekilTuru MyType,
            ref object EkBilgi, int ContFlag)
        {
            // The transform is reset so the grid is in device pixels. ContFlag 1 only clears to
            // white. Otherwise the background becomes LightGoldenrodYellow with a line every 30
            // pixels, each drawn first with a 3-wide AliceBlue pen and then a thin LightBlue one.
            g.ResetTransform();
            if (ContFlag == 1) { g.Clear(Color.White); return new Vec2[1]; }
            g.Clear(Color.LightGoldenrodYellow);
            float ekranEnBuyuk, ekranYukselikBuyuk, a1, b1;
            Pen aPen;
            RectangleF drawingRect = g.VisibleClipBounds;
            ekranEnBuyuk = drawingRect.Width;
            ekranYukselikBuyuk = g.VisibleClipBounds.Height;
            a1 = 0f;
            b1 = 30f;
            aPen = new Pen(Brushes.AliceBlue, 3);
            // Because the test comes after drawing, at least one line is drawn in each direction
            // even on a surface narrower than 30 pixels.
            do
            {
                a1 += b1;
                g.DrawLine(aPen, a1, 0, a1, ekranYukselikBuyuk);
                g.DrawLine(Pens.LightBlue, a1, 0, a1, ekranYukselikBuyuk);
            }
            while (a1 < ekranEnBuyuk);
            a1 = 0f;
            do
            {
                a1 += b1;
                g.DrawLine(aPen, 0, a1, ekranEnBuyuk, a1);
                g.DrawLine(Pens.LightBlue, 0, a1, ekranEnBuyuk, a1);
            }
            while (a1 < ekranYukselikBuyuk);

            // Both branches return a one-element array holding a default Vec2.
            return new Vec2[1];
        }

        protected void DrawLegend(Graphics g, int ContFlag, Font MyFont, Brush BrPasMoi, Brush BrPasBou, Brush BrPasWat, Brush BrQasMoi,
            Brush BrQasBou, Brush BrPadMoi, Brush BrPadBou, Brush BrQadMoi, Brush BrQadBou, Brush BrPdw1, double Yuk2Ekr, double Duv2Ekr)
        {
            // Works in device pixels between Save and Restore, so the caller's transform survives.
            // It draws a legend box at x 25–105 with a 20-pixel row for each active load in
            // Sonuclar.data, then an 80-pixel scale bar labelled with the force it stands for,
            // then a note 20 pixels above the bottom of the visible area.
            GraphicsState gs = g.Save();
            g.ResetTransform();

            float a1 = 20.0f;

            float DegYaz = 25f;
            // With ContFlag 1, row names start at x 105, to the right of the 80-pixel swatch,
            // instead of at x 25 over it.
            if (ContFlag == 1) { DegYaz += 80; }
            // PasMoiYuk1 and PasMoiYuk2 share one row. Each row fills its swatch, draws its top
            // line and name, then moves a1 down by 20.
            if (Sonuclar.data.PasMoiYuk1.IsActive() || Sonuclar.data.PasMoiYuk2.IsActive())
            {
                g.FillRectangle(BrPasMoi, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("PsMoi", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.PasBouYuk.IsActive())
            {
                g.FillRectangle(BrPasBou, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("PsBou", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.PasWatYuk.IsActive())
            {
                g.FillRectangle(BrPasWat, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("PsWater", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.QasMoiYuk.IsActive())
            {
                g.FillRectangle(BrQasMoi, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("QasMoi", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.QasBouYuk.IsActive())
            {
                g.FillRectangle(BrQasBou, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("QasBou", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.PadMoiYuk.IsActive())
            {
                g.FillRectangle(BrPadMoi, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("PadMoi", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.PadBouYuk.IsActive())
            {
                g.FillRectangle(BrPadBou, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("PadBou", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.QadMoiYuk.IsActive())
            {
                g.FillRectangle(BrQadMoi, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("QadMoi", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.QadBouYuk.IsActive())
            {
                g.FillRectangle(BrQadBou, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("QadBou", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            if (Sonuclar.data.ChYuk.IsActive())
            {
                g.FillRectangle(BrPdw1, 25f, a1, 80, 20);
                g.DrawLine(Pens.Black, 25f, a1, 105f, a1);
                g.DrawString("Pdw1", MyFont, Brushes.Black, DegYaz, a1);
                a1 += 20f;
            }
            // The outline spans from y 20 to the last row; with no active loads its height is 0.
            g.DrawRectangle(Pens.Black, 25f, 20f, 80f, a1 - 20f);

            a1 += 10.0f;
            float uzun = 80.0f;
            g.DrawLine(Pens.Black, 25.0f, a1 + 20f, 25f + uzun, a1 + 20f);
            g.DrawLine(Pens.Black, 25.0f, a1 + 15f, 25f, a1 + 25f);
            g.DrawLine(Pens.Black, 105.0f, a1 + 15f, 105f, a1 + 25f);
            // The scale value is 80 pixels divided by Duv2Ekr and then by Yuk2Ekr, passed through
            // Birim.FromSI as a force. For example, Duv2Ekr 50 and Yuk2Ekr 0.01 give 80/50/0.01 =
            // 160 before conversion.
            g.DrawString(Bir.Round4(Birim.FromSI(uzun / Duv2Ekr / Yuk2Ekr, BirimTip.Force)) + Birim.Forcein, MyFont,
                Brushes.Black, DegYaz, a1);
            a1 += 20;
            g.DrawString(Dil.Theloadsarescaled, MyFont, Brushes.Black, 25.0f,
                   g.VisibleClipBounds.Height - 20);
            g.Restore(gs);
        }

        protected static WallResults.Yeterlilik.ZemGer ZemGerBul(double TopN, double TopM,
            double At, double Wt, double LenTem, bool NegGerDuz, WallOptions.YukKomb komb)
        {
            // Edge stresses are built as g1 = N/At and g2 = M/Wt, with Min = −(g1 − g2) and Max =
            // −(g1 + g2). With NegGerDuz off, or when the edges share a sign, the full length
            // LenTem is returned with these two values.
            double g1 = TopN / At;
            double g2 = TopM / Wt;
            double Min = -(g1 - g2);//Daha külfetli taraf
            double Max = -(g1 + g2);
            if (NegGerDuz)
            {
                // Full contact is also kept when TopN is positive. Only the mixed-sign case with
                // TopN ≤ 0 reaches the reduction below; an edge value of exactly 0 counts as
                // either sign.
                if (((Min >= 0 && Max >= 0)) || (Min <= 0 && Max <= 0) || TopN > 0)
                {
                    return new WallResults.Yeterlilik.ZemGer(LenTem, Min, Max, komb);
                }
            }
            else
            {
                return new WallResults.Yeterlilik.ZemGer(LenTem, Min, Max, komb);
            }

            //negatif gerilme var; temas uzunluğu küçültülür
            double IdealTemasYeri = LenTem * 0.5d;
            // Example: LenTem 3, At 3, Wt 1.5, TopN −100 and TopM −100 give g1 = −33.3, g2 =
            // −66.7, Min = −33.3 and Max = 100. Then e = 1, TemasOerta = 2.5 and b = 3·(3 − 2.5) =
            // 1.5. Stress runs from 0 at x 1.5 to −TopN·2/b = 133.3 at x 3, a triangle whose
            // resultant sits at 2.5.
            double e = TopM / TopN;

            double TemasOerta = IdealTemasYeri + e;

            // A resultant at or beyond either end cannot be carried by a triangle inside the base,
            // so the unreduced edges are returned. TopN = 0 with a non-zero moment makes e
            // infinite and also ends here.
            if (TemasOerta >= LenTem || TemasOerta <= 0)
            {
                return new WallResults.Yeterlilik.ZemGer(LenTem, Min, Max, komb);
            }
            if (e > 0)
            {
                double b = 3.0 * (LenTem - TemasOerta);
                return new WallResults.Yeterlilik.ZemGer(LenTem - b, LenTem,
                    0, -TopN * 2 / b, Min, Max, komb);
            }
            else
            {
                // For e ≤ 0 the triangle starts at the left end: contact runs from 0 to b =
                // 3·TemasOerta, with the peak −2·TopN/b at x 0.
                double b = 3.0 * (TemasOerta);
                return new WallResults.Yeterlilik.ZemGer(0, b,
                    -TopN * 2 / b, 0, Min, Max, komb);
            }
        }

        /// <summary>
        /// Verilen duvar açısı için deprem etkili aktif ve pasif zemin basıncı katsayılarını hesaplar
        /// </summary>
        internal ZeminKatsayilari ZeminKatsayiBul(double DuvarAci) 
        {
            // Builds static and seismic active and passive coefficients for wall angle DuvarAci,
            // in the Coulomb and Mononobe–Okabe form. The Kuru set uses PhiDry and DeltaDry; the
            // Batik set uses PhiWet and DeltaDry/2. When a seismic term cannot be formed, it
            // returns early with Durum = Gecersiz and zero coefficients.
            ZeminKatsayilari Kat = new ZeminKatsayilari();
            Kat.Durum = ZeminKatsayilari.DurumTip.Normal;
            Kat.Aci = DuvarAci;
            double tmp = DenWater;

            // Without water (wl ≤ 0), BatikYog stays equal to DenWet. With water it is DenWet −
            // DenWater, which is 900 for the defaults.
            if (wl <= 0)
            {
                tmp = 0;
            }
            Kat.BatikYog = DenWet - tmp; //batık durumdaki birim hacim ağırlık
            // Defaults I = 1 and Ao = 0.3 give YatayIvme = 0.2·2·0.3 = 0.12; 0.2e0f is a float
            // literal promoted to double. With CvCalc < 0 this gives DuseyIvme = 0.08.
            Kat.YatayIvme = 0.2e0f * (I + 1d) * Ao;
            if (CvCalc < 0)
            {
                //düşey ivme verilmezse yatay ivmenin 2/3'ü alınır
                Kat.DuseyIvme = 2 * Kat.YatayIvme / 3;
            }
            else
            {
                Kat.DuseyIvme = CvCalc;
            }

            // When the option is on, the value is tan(DuvarAci + DeltaDry), clamped at 0;
            // otherwise it is 0.
            if (SolvingOpt.duseysurtunmekuvkullan)
            {
                double Ak7e = DuvarAci + DeltaDry;
                Kat.DuseySurtunme = Math.Tan(Ak7e);
                if (Kat.DuseySurtunme < 0) { Kat.DuseySurtunme = 0; }
            }
            else
            {
                Kat.DuseySurtunme = 0;
            }

            //kuru zemin için teta açısı
            Kat.TetaKuru = Math.Min(Math.Atan(Kat.YatayIvme / (1 - Kat.DuseyIvme)), Math.Atan(Kat.YatayIvme / (1 + Kat.DuseyIvme)));

            //batık zemin için teta açısı
            if (Kat.BatikYog > 0)
            {
                // The submerged angle scales the ratio by DenWet / BatikYog, and BatikYog ≤ 0
                // leaves TetaBatik at 0. Without water the ratio is 1, so for the defaults both
                // angles are min(atan(0.12/0.92), atan(0.12/1.08)) = atan(0.111) ≈ 6.34°.
                Kat.TetaBatik = Math.Min(Math.Atan(Kat.YatayIvme / (1 - Kat.DuseyIvme) * (DenWet / Kat.BatikYog)), Math.Atan(Kat.YatayIvme / (1 + Kat.DuseyIvme) * (DenWet / Kat.BatikYog)));

            }
            else
            {
                Kat.TetaBatik = 0;
            }
            // Submerged wall friction is half of DeltaDry, for example 10° for the default 20°.
            Kat.DeltaBatik = DeltaDry / 2;

            double be = sAng;
            // All coefficients start at 0, so an early Gecersiz return and the usepassive = false
            // path both report zeros.
            Kat.KaeKuru = 0;
            Kat.KaKuru = 0;
            Kat.dKaKuru = 0;
            Kat.KaeBatik = 0;
            Kat.KaBatik = 0;
            Kat.dKaBatik = 0;
            Kat.KpeKuru = 0;
            Kat.KpKuru = 0;
            Kat.KpeBatik = 0;
            Kat.dKpKuru = 0;
            Kat.KpBatik = 0;
            Kat.dKpBatik = 0;
            // The seismic square-root term needs sin(PhiDry − TetaKuru − sAng) > 0, so reaching
            // the friction angle marks the result Gecersiz. The dry test uses ≥ while the wet test
            // uses >.
            if (Kat.TetaKuru + be >= (PhiDry) || Kat.TetaBatik + be > PhiWet)
            {
                Kat.Durum = ZeminKatsayilari.DurumTip.Gecersiz;
                return Kat;
            }
            // g2 through g5 form KaeKuru = g5 / (1 + √g2)², with max(1 − kv, 1 + kv) as the
            // vertical factor. A negative g2 would make the root NaN, so it is flagged Gecersiz.
            double g2 = (Math.Sin(PhiDry + DeltaDry) * Math.Sin(PhiDry - Kat.TetaKuru - be) / Math.Cos(DeltaDry + DuvarAci + Kat.TetaKuru) / Math.Cos(be - DuvarAci));
            if (g2 < 0) { Kat.Durum = ZeminKatsayilari.DurumTip.Gecersiz; return Kat; }

            double g3 = (1 + Math.Sqrt(g2));
            g3 *= g3;
            double g4 = Math.Cos(PhiDry - Kat.TetaKuru - DuvarAci) / Math.Cos(DuvarAci);
            double g5 = Math.Max((1 - Kat.DuseyIvme), (1 + Kat.DuseyIvme)) * g4 * g4 / Math.Cos(Kat.TetaKuru) / Math.Cos(DeltaDry + DuvarAci + Kat.TetaKuru);
            Kat.KaeKuru = g5 / g3;

            // Static active coefficient without the seismic angle. For the defaults (DuvarAci 0,
            // sAng 0, φ 30°, δ 20°): g6 = sin50°·sin30°/cos20° ≈ 0.4076, g7 = (1 + 0.6384)² ≈
            // 2.6845, g9 = cos²30°/cos20° ≈ 0.7981, so KaKuru ≈ 0.297.
            double g6 = (Math.Sin(PhiDry + DeltaDry) * Math.Sin(PhiDry - be) / Math.Cos(DeltaDry + DuvarAci) / Math.Cos(be - DuvarAci));
            double g7 = (1 + Math.Sqrt(g6));
            g7 *= g7;
            double g8 = Math.Cos(PhiDry - DuvarAci) / Math.Cos(DuvarAci);
            double g9 = g8 * g8 / Math.Cos(DeltaDry + DuvarAci);
            Kat.KaKuru = g9 / g7;

            //statik katsayı dinamik katsayıyı aşmamalı
            if (Kat.KaKuru > Kat.KaeKuru)
            {
                // When the static value exceeds the seismic one, the original is kept in
                // KaKuruIlk, the static value drops to 0.9·KaeKuru, and a flag is OR-ed into
                // Durum. This makes dKaKuru exactly 0.1·KaeKuru in that case, and never negative.
                Kat.Durum |= ZeminKatsayilari.DurumTip.KaKuruSinirlandi;
                Kat.KaKuruIlk = Kat.KaKuru;
                Kat.KaKuru = 0.9 * Kat.KaeKuru;
            }

            Kat.dKaKuru = Kat.KaeKuru - Kat.KaKuru;

            // The same pair for submerged soil, using PhiWet, DeltaBatik and TetaBatik.
            double g10 = Math.Sin(PhiWet + Kat.DeltaBatik) * Math.Sin(PhiWet - Kat.TetaBatik - be) / Math.Cos(Kat.DeltaBatik + DuvarAci + Kat.TetaBatik) / Math.Cos(be - DuvarAci);
            double g11 = (1 + Math.Sqrt(g10));
            g11 *= g11;
            double g12 = Math.Cos(PhiWet - Kat.TetaBatik - DuvarAci) / Math.Cos(DuvarAci);
            double g13 = Math.Max((1 - Kat.DuseyIvme), (1 + Kat.DuseyIvme)) * g12 * g12 / Math.Cos(Kat.TetaBatik) / Math.Cos(Kat.DeltaBatik + DuvarAci + Kat.TetaBatik);
            Kat.KaeBatik = g13 / g11;

            double g14 = Math.Sin(PhiWet + Kat.DeltaBatik) * Math.Sin(PhiWet - be) / Math.Cos(Kat.DeltaBatik + DuvarAci) / Math.Cos(be - DuvarAci);
            double g15 = (1 + Math.Sqrt(g14));
            g15 *= g15;
            double g16 = Math.Cos(PhiWet - DuvarAci) / Math.Cos(DuvarAci);
            double g17 = g16 * g16 / Math.Cos(Kat.DeltaBatik + DuvarAci);
            Kat.KaBatik = g17 / g15;

            if (Kat.KaBatik > Kat.KaeBatik)
            {
                Kat.Durum |= (ZeminKatsayilari.DurumTip.KaBatikSinirlandi);
                Kat.KaBatikIlk = Kat.KaBatik;
                Kat.KaBatik = 0.9 * Kat.KaeBatik;
            }

            Kat.dKaBatik = Kat.KaeBatik - Kat.KaBatik;
            //pasif zemin basıncı
            if (usepassive)
            {
                // Passive coefficients use 1 − √ in the denominator and leave out DuvarAci and
                // sAng. They get the same 0.9 cap, Ilk backup and flag as the active ones.
                double g18 = Math.Sin(PhiDry + DeltaDry) * Math.Sin(PhiDry - Kat.TetaKuru) / Math.Cos(DeltaDry + Kat.TetaKuru);
                double g19 = (1 - Math.Sqrt(g18));
                g19 *= g19;
                double g20 = Math.Cos(PhiDry - Kat.TetaKuru);
                double g21 = Math.Max((1 - Kat.DuseyIvme), (1 + Kat.DuseyIvme)) * g20 * g20 / Math.Cos(Kat.TetaKuru) / Math.Cos(DeltaDry + Kat.TetaKuru);
                Kat.KpeKuru = g21 / g19;

                // For the defaults, g23 ≈ 0.4076, g24 = (1 − 0.6384)² ≈ 0.1308 and g26 ≈ 0.7981,
                // so KpKuru ≈ 6.10.
                double g23 = Math.Sin(PhiDry + DeltaDry) * Math.Sin(PhiDry) / Math.Cos(DeltaDry);
                double g24 = (1 - Math.Sqrt(g23));
                g24 *= g24;
                double g25 = Math.Cos(PhiDry);
                double g26 = g25 * g25 / Math.Cos(DeltaDry);
                Kat.KpKuru = g26 / g24;

                if (Kat.KpKuru > Kat.KpeKuru)
                {
                    Kat.Durum |= (ZeminKatsayilari.DurumTip.KpKuruSinirlandi);
                    Kat.KpKuruIlk = Kat.KpKuru;
                    Kat.KpKuru = 0.9 * Kat.KpeKuru;
                }

                Kat.dKpKuru = Kat.KpeKuru - Kat.KpKuru;

                double g27 = Math.Sin(PhiWet + Kat.DeltaBatik) * Math.Sin(PhiWet - Kat.TetaBatik) / Math.Cos(Kat.DeltaBatik + Kat.TetaBatik);
                double g28 = (1 - Math.Sqrt(g27));
                g28 *= g28;
                double g29 = Math.Cos(PhiWet - Kat.TetaBatik);
                double g30 = Math.Max((1 - Kat.DuseyIvme), (1 + Kat.DuseyIvme)) * g29 * g29 / Math.Cos(Kat.TetaBatik) / Math.Cos(Kat.DeltaBatik + Kat.TetaBatik);
                Kat.KpeBatik = g30 / g28;

                double g31 = Math.Sin(PhiWet + Kat.DeltaBatik) * Math.Sin(PhiWet) / Math.Cos(Kat.DeltaBatik);
                double g32 = (1 - Math.Sqrt(g31));
                g32 *= g32;
                double g33 = Math.Cos(PhiWet);
                double g34 = g33 * g33 / Math.Cos(Kat.DeltaBatik);
                Kat.KpBatik = g34 / g32;

                if (Kat.KpBatik > Kat.KpeBatik)
                {
                    Kat.Durum |= (ZeminKatsayilari.DurumTip.KpBatikSinirlandi);
                    Kat.KpBatikIlk = Kat.KpBatik;
                    Kat.KpBatik = 0.9 * Kat.KpeBatik;
                }

                Kat.dKpBatik = Kat.KpeBatik - Kat.KpBatik;
            }
            return Kat;
        }

        public virtual bool Analiz(Genel.Arayuz.List2<ResInfo> r)
        {
            // GeomPnts is recomputed before any check. The run then stops on an empty
            // load-combination list, invalid wall points or invalid materials, adding a message
            // only when r is not null. The first failure leaves Sonuclar.solved unchanged, while
            // the other two set it to false.
            GeomPnts = CalculateGeomPoints();

            if (SolvingOpt.LoadFac.Count == 0)
            {
                r?.Add(new ResInfo(ResInfo.InfoTip.Normal, Dil.Atleastoneloadcombinationsmustbedefined));
                return false;
            }

            if (!CheckWallPoints())
            {
                r?.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.Walldimensionsareinvalid + "<b>...X</b>"));
                Sonuclar.solved = false;
                return false;
            }
            if (!CheckMaterial())
            {
                r?.Add(new ResInfo(ResInfo.InfoTip.Hata, Dil.CheckMaterialSoilCoefficients + "<b>...X</b>"));
                Sonuclar.solved = false;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Computes foundation stresses for each expanded combination. Each combination sums the
        /// permanent, live and seismic N and M with its three factors, dividing the seismic part by
        /// RSunekKats (treated as 1 when ≤ 0), and passes the totals to ZemGerBul.
        /// </summary>
        protected void ZemGerYukTas(double Ng, double Nq, double Ne, double Mg, double Mq, double Me,
            double At, double Wt, double LenTem)
        {
            // Rebuilt first, so the stress array below has exactly one entry per expanded
            // combination.
            YukKombinasyonlariniKur();

            Sonuclar.adequacy.CombinationStresses = new WallResults.Yeterlilik.ZemGer[SolvingOpt.LoadFacInc.Count];

            double ks = SolvingOpt.RSunekKats; if (ks <= 0) { ks = 1; }

            for (int i = 0; i < SolvingOpt.LoadFacInc.Count; i++)
            {
                // For example, Ng = −200, Nq = −50 and Ne = −30 with factors (1, 0.3, −1) and ks 2
                // give TopN = −200 − 15 + 15 = −200.
                var TopN = Ng * SolvingOpt.LoadFacInc[i].Yuk[0] + Nq *
                    SolvingOpt.LoadFacInc[i].Yuk[1] +
                    Ne * SolvingOpt.LoadFacInc[i].Yuk[2] / ks;
                var TopM = Mg * SolvingOpt.LoadFacInc[i].Yuk[0] + Mq *
                    SolvingOpt.LoadFacInc[i].Yuk[1] +
                    Me * SolvingOpt.LoadFacInc[i].Yuk[2] / ks;
                Sonuclar.adequacy.CombinationStresses[i] = ZemGerBul(TopN, TopM,
                    At, Wt, LenTem, SolvingOpt.negatifzemingerilmesiduzelt, SolvingOpt.LoadFacInc[i]);
            }
        }

        /// <summary>
        /// Yük kombinasyonlarını, depremli olanların ters yönlüleriyle birlikte LoadFacInc'e kurar
        /// </summary>
        protected void YukKombinasyonlariniKur()
        {
            // Cleared and refilled, so repeated calls do not accumulate. A combination with a
            // non-zero seismic factor is followed by a new YukKomb built from Yuk[0], Yuk[1] and
            // −Yuk[2]; (1, 1, 0) and (1, 0.3, 1) become three entries.
            SolvingOpt.LoadFacInc.Clear();

            foreach (var loadFac in SolvingOpt.LoadFac)
            {
                SolvingOpt.LoadFacInc.Add(loadFac);
                if (loadFac.Yuk[2] != 0)
                {
                    SolvingOpt.LoadFacInc.Add(new WallOptions.YukKomb(loadFac.Yuk[0], loadFac.Yuk[1], -loadFac.Yuk[2]));
                }
            }
        }

        public virtual bool KesitHesap(Genel.Arayuz.List2<ResInfo> r)
        {
            return KesitHesap(r, 0);
        }

        public virtual bool KesitHesap(Genel.Arayuz.List2<ResInfo> r, int ActiveKesNo)
        {
            // Base section design does nothing and returns false; the one-argument overload passes
            // ActiveKesNo 0.
            return false;
        }

        public virtual double CallToptanGocme(PointF[] pIst, PointF O, ref double R, double q1, double q2,
            ref List<double> KritikAcilar, ref List<double> SliceAngles, ref List<double> SliceWeights, ref List<bool> UnderWL)
        {
            // The base slip check returns 0 and leaves R and the lists as given.
            return 0;
        }

        /// <summary>
        /// Throws unless overridden. FindDesMom calls it for constructive sections whenever a
        /// message goes to r or h3.
        /// </summary>
        internal virtual string KesitAdi(int No)
        { throw new NotSupportedException(); }

        /// <summary>
        /// Yapılan hesaplar ile bir sekillerdeki momentlerin kıyaslanacak momentlerine bakar acılarını bulur ve kıyaslanacak momentleri döndürür
        /// ActiveKesNo: Aktif kesit numarası eğer 0 verilirse hangi kesit denk geliyorsa onu bulur ve bakar
        /// </summary>
        /// <param name="KesNo"></param>
        protected double[,] FindDesMom(int KesNo, int ActiveKesNo, WallOptions o,
          List<ResInfo> r, Genel.Arayuz.List2<string> h3)
        {
            // Returns one row per expanded combination: column 0 is the moment and column 1 the
            // shear of section KesNo, as printed in the M/V messages. A section with Index ≤ 0
            // keeps zero rows. Forces must hold at least LoadFacInc.Count rows.
            double[,] DesMom = new double[o.LoadFacInc.Count, 2];
            if (Sonuclar.sections[KesNo].Index > 0)
            {
                WallResults.SectionDesign MyKes = Sonuclar.sections[KesNo];
                for (int i = 0; i < o.LoadFacInc.Count; i++)
                {
                    DesMom[i, 0] = MyKes.Forces[i, 0];
                    DesMom[i, 1] = MyKes.Forces[i, 1];
                    // Messages go to r and h3 only when ActiveKesNo ≤ 0.
                    if (r != null && ActiveKesNo <= 0)
                    {
                        r.Add(new ResInfo(Dil.Section + " " + KesNo + ":  " +
                            o.LoadFacInc[i].ToString() + " --> M/V:" +
                            Bir.Round4(Birim.FromSI(DesMom[i, 0], BirimTip.Force, BirimTip.Length)) + "/" +
                            Bir.Round4(Birim.FromSI(DesMom[i, 1], BirimTip.Force))));
                    }
                    if (h3 != null && ActiveKesNo <= 0)
                    {
                        h3.Add(o.LoadFacInc[i].ToString() + "   ►►►   M/V:" +
                            Bir.Round4(Birim.FromSI(DesMom[i, 0], BirimTip.Force, BirimTip.Length)) +
                            Birim.ElementInForceIn + "/" +
                            Bir.Round4(Birim.FromSI(DesMom[i, 1], BirimTip.Force)) +
                            Birim.Forcein);
                    }
                }
            }
            else
            {
                // Plain assignment, so this section's ignored-error flags become KonstruktifKesit
                // alone.
                Sonuclar.sections[KesNo].IgnoredErrors = WallResults.SectionDesign.DesignError.KonstruktifKesit;
                if (r != null && ActiveKesNo <= 0)
                {
                    r.Add(new ResInfo(Dil.Section + " " + KesitAdi(KesNo) + ": " + Dil.isconstructivesection));
                }
                if (h3 != null && ActiveKesNo <= 0)
                {
                    h3.Add(Dil.Section + " " + KesitAdi(KesNo) + ": " + Dil.isconstructivesection);
                }
            }

            return DesMom;
        }

        public void SendEvent(WallGen sender)
        {
            // Analiz gets no message list but still recomputes GeomPnts and can set
            // Sonuclar.solved to false. The report flag is then cleared so a later save omits
            // stale results, and the event is raised with this as sender and null arguments.
            Analiz(null);
            RaporluAnalizYapildi = false;
            if (WallGeomChanged != null) { WallGeomChanged(this, null); }
        }

        /// <summary>
        /// Toptan göçme kontrolünde kullanılacak dairenin yarıçapını bulur
        /// </summary>
        internal double TopGocYaricap(PointF a, PointF[] b)
        {
            // c becomes the largest distance from a to b[1]..b[GeomNoktaSayisi], while e and f
            // track the lowest and highest Y. b[0] is skipped, so b needs GeomNoktaSayisi + 1
            // entries.
            double c = 0;
            double d = 0;
            double e = b[1].Y;
            double f = e;

            for (int i = 1;i<=GeomNoktaSayisi;i++)
            {
                d = MyM.Uzunluk(a, b[i]);
                if (d > c) { c = d; }
                if (e > b[i].Y) { e = b[i].Y; }
                if (f < b[i].Y) { f = b[i].Y; }
            }

            // The result is that distance plus TopGocYarKont, raised to the vertical extent times
            // TopGocYarOran if that is larger. For example, distance 8, Kont 1, extent 6 and Oran
            // 2 give max(9, 12) = 12.
            c += SolvingOpt.TopGocYarKont;

            double g = f - e;
            g *= SolvingOpt.TopGocYarOran;

            if (c < g) { c = g; }

            return c;
        }

        /// <summary>
        /// Kayma dairesini dilimlere ayırır, dilim ağırlıklarını ve karşı koyan / kaydıran kuvvetleri toplar
        /// </summary>
        internal bool DilimleriHesapla(PointF Merkez, PointF Taban, PointF YukBasNok, PointF YukSonNok, PointF EgimBas, double Rad,
            double EgimAci, double SuSeviye, double YukBas, double YukSon, ref double Direnc, ref double Itki,
            ref List<double> KritikAcilar, ref List<double> SliceAngles, ref List<double> SliceWeights, ref List<bool> UnderWL)
        {
            // Builds a slip arc and sums its slice forces. Kgos is where the level line through
            // Taban meets the circle on the left, and CerSon is where the slope from EgimBas
            // leaves it on the right. The arc runs from BasAci up to SonAci. Returns false when
            // this layout cannot be formed. On success, Direnc is the sum of N·tanφ and Itki the
            // sum of T over all slices.
            PointF Kgos = new PointF(0, 0);
            PointF CerSon = new PointF(0, 0);

            double X = 0, Y = 0, A1 = 0, B1 = 0, Aci = 0, Xk = 0, Yk = 0, Agr = 0, AltAci = 0;

            // The lists are cleared first, so they describe only this circle. After a false return
            // they may hold a partial set.
            KritikAcilar.Clear();
            SliceWeights.Clear();
            SliceAngles.Clear();
            UnderWL.Clear();

            // The center must lie at or above Taban.Y.
            if (Taban.Y > Merkez.Y) { return false; }

            // The line from Taban to 100 units left must cut the circle twice; the hit with the
            // smaller X becomes Kgos.
            if (MyM.KesisimLC(Taban.X, Taban.Y, Taban.X - 100f, Taban.Y, Merkez.X, Merkez.Y, Rad, ref X, ref Y, ref A1, ref B1, true) != 2)
            { return false; }
            if (X > A1) { Kgos.X = (float)A1; Kgos.Y = (float)B1; }
            else { Kgos.X = (float)X; Kgos.Y = (float)Y; }
            double BasAci = MyM.AciBul(Merkez, Kgos);
            // BasAci is nudged down by 0.001 and must stay between π and 1.5π inclusive.
            BasAci -= 0.001;
            if (BasAci < Math.PI) { return false; }

            if (BasAci > 1.5 * Math.PI) { return false; }

            Vec2 EgimSon = default(Vec2);
            // EgimSon is the point MyM.NoktaDondur gives at distance Rad from EgimBas at angle
            // EgimAci. The line through them must cut the circle twice, and the hit with the
            // larger X becomes CerSon.
            MyM.NoktaDondur(EgimBas.X, EgimBas.Y, Rad, 0, EgimAci, out EgimSon.X, out EgimSon.Y);
            if (MyM.KesisimLC(EgimBas.X, EgimBas.Y, EgimSon.X, EgimSon.Y, Merkez.X, Merkez.Y, Rad, ref X, ref Y, ref A1, ref B1, true) != 2)
            { return false; }
            if (X > A1) { CerSon.X = (float)X; CerSon.Y = (float)Y; } else { CerSon.X = (float)A1; CerSon.Y = (float)B1; }

            // If CerSon lies left of the circle's largest X, the slope line is cut with the
            // vertical x = Merkez.X + Rad. That point replaces CerSon when it is at or above the
            // center.
            if (CerSon.X < Merkez.X + Rad)
            {
                A1 = Merkez.X + (float)Rad;
                MyM.KesisimLL(EgimBas.X, EgimBas.Y, EgimSon.X, EgimSon.Y, A1, 0, A1, 10, ref X, ref Y, true);
                if (Merkez.Y <= Y)
                {
                    CerSon.X = (float)A1;
                    CerSon.Y = (float)Y;
                }
            }

            double SonAci = MyM.AciBul(Merkez, CerSon);
            // SonAci is nudged up by 0.0001. Values in [π/2, 1.5π) are rejected, and values below
            // π/2 become 2π, so the arc runs upward in angle from BasAci.
            SonAci += 0.0001;
            if (SonAci < 1.5 * Math.PI && SonAci >= Math.PI / 2) { return false; }
            if (SonAci < Math.PI / 2) { SonAci = 2 * Math.PI; }

            if (CerSon.Y < Taban.Y) { return false; }

            // Critical angles split the arc wherever slice properties change. They include: the
            // water line's 0, 1 or 2 crossings; the verticals under the load start and end, each
            // of which must cross the arc exactly once; and the slope/water crossing when the
            // water lies between EgimBas and CerSon.
            byte t = MyM.KesisimLA(0, SuSeviye, 10, SuSeviye, Merkez.X, Merkez.Y, Rad, BasAci, SonAci, ref X, ref Y, ref A1, ref B1, true);

            switch (t)
            {
                case 2:
                    Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
                    KritikAcilar.Add(Aci);
                    Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, A1, B1);
                    KritikAcilar.Add(Aci);
                    break;

                case 1:
                    Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
                    KritikAcilar.Add(Aci);
                    break;
            }
            if (MyM.KesisimLA(YukBasNok.X, YukBasNok.Y, YukBasNok.X, YukBasNok.Y - 10d * Rad, Merkez.X, Merkez.Y, Rad, BasAci, SonAci, ref X, ref Y, ref A1, ref B1, true) != 1)
            { return false; }
            // Aci1 and Aci2 mark the load edges. Slices ending at or before Aci1 are topped at
            // Taban.Y, those up to Aci2 at YukBasNok.Y with load, and the rest by the slope line.
            double Aci1 = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
            KritikAcilar.Add(Aci1);

            if (MyM.KesisimLA(YukSonNok.X, YukSonNok.Y, YukSonNok.X, YukSonNok.Y - 10d * Rad, Merkez.X, Merkez.Y, Rad, BasAci, SonAci, ref X, ref Y, ref A1, ref B1, true) != 1)
            { return false; }
            double Aci2 = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
            KritikAcilar.Add(Aci2);
            if (EgimBas.Y < SuSeviye && SuSeviye < CerSon.Y &&
                MyM.KesisimLL(0, SuSeviye, 10, SuSeviye, EgimBas.X, EgimBas.Y, CerSon.X, CerSon.Y, ref X, ref Y, true))
            {
                Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
                KritikAcilar.Add(Aci);
            }
            // Twenty equal steps from CerSon.X back toward Kgos.X add vertical cuts. Each step
            // strictly right of Kgos.X adds one angle, taking the lower hit when there are two. A
            // span of 10 gives Dt = 0.5, with cuts at CerSon.X − 0.5, − 1.0 and so on.
            double Dt = (CerSon.X - Kgos.X) / 20f;

            double Xx = CerSon.X;
            do
            {
                Xx -= Dt;
                if (Xx > Kgos.X)
                {
                    t = MyM.KesisimLA(Xx, 0, Xx, 10, Merkez.X, Merkez.Y, Rad, BasAci, SonAci, ref X, ref Y, ref A1, ref B1, true);
                    switch (t)
                    {
                        case 1:
                            Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
                            KritikAcilar.Add(Aci);
                            break;

                        case 2:
                            if (Y > B1)
                            {
                                Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, A1, B1);
                                KritikAcilar.Add(Aci);
                            }
                            else
                            {
                                Aci = MyM.AciBul((double)Merkez.X, (double)Merkez.Y, X, Y);
                                KritikAcilar.Add(Aci);
                            }
                            break;
                    }
                }
            } while (Xx > Kgos.X);
            // The end angles are added and the list sorted ascending, so consecutive entries are
            // the boundaries of adjacent slices.
            KritikAcilar.Add(BasAci);
            KritikAcilar.Add(SonAci);
            KritikAcilar.Sort();

            PointF SolUst = new PointF(0, 0);
            PointF SolAlt = new PointF(0, 0);
            PointF SagAlt = new PointF(0, 0);
            PointF SagUst = new PointF(0, 0);
            double N = 0;
            double T = 0;
            double TanBatik = Math.Tan(PhiWet);
            double TanKuru = Math.Tan(PhiDry);
            double YukSol = 0;
            double YukSag = 0;
            double SolMes = 0;
            double SagMes = 0;
            double YukGen = YukSonNok.X - YukBasNok.X;
            double YukFark = YukSon - YukBas;
            Direnc = 0;
            Itki = 0;

            // A1 and B1 carry the previous boundary point into the next iteration: each slice's
            // left bottom is the last slice's right bottom.
            MyM.NoktaDondur(Merkez.X, Merkez.Y, Rad, 0, KritikAcilar[0], out A1, out B1);
            for (int i = 1; i < KritikAcilar.Count; i++)
            {
                X = A1; Y = B1;
                MyM.NoktaDondur(Merkez.X, Merkez.Y, Rad, 0, KritikAcilar[i], out A1, out B1);
                SolAlt.X = (float)X; SolAlt.Y = (float)Y;
                SagAlt.X = (float)A1; SagAlt.Y = (float)B1;
                SolUst.X = (float)X; SagUst.X = (float)A1;
                bool Batik;
                if (KritikAcilar[i] <= Aci1)
                {
                    SolUst.Y = Taban.Y;
                    SagUst.Y = Taban.Y;
                    Batik = DilimAgirlik(Merkez, Rad, KritikAcilar[i - 1], KritikAcilar[i], SuSeviye, SolUst, SolAlt, SagAlt, SagUst, 0, 0,
                        ref N, ref T, ref Agr, ref AltAci);
                }
                else if (KritikAcilar[i] <= Aci2)
                {
                    SolUst.Y = YukBasNok.Y;
                    SagUst.Y = YukBasNok.Y;
                    SolMes = SolUst.X - YukBasNok.X;
                    SagMes = SagUst.X - YukBasNok.X;
                    // The load is interpolated linearly between YukBas and YukSon over
                    // YukBasNok.X..YukSonNok.X. For example, YukBas 10, YukSon 20, width 4 and an
                    // edge 1 right of the start give 10 + 10·1/4 = 12.5.
                    YukSol = YukBas + YukFark * SolMes / YukGen;
                    YukSag = YukBas + YukFark * SagMes / YukGen;
                    Batik = DilimAgirlik(Merkez, Rad, KritikAcilar[i - 1], KritikAcilar[i], SuSeviye, SolUst, SolAlt, SagAlt, SagUst, YukSol, YukSag,
                        ref N, ref T, ref Agr, ref AltAci);
                }
                else
                {
                    // Beyond the loaded strip, each side's top Y comes from the line
                    // EgimBas–CerSon at that side's X.
                    MyM.KesisimLL(EgimBas.X, EgimBas.Y, CerSon.X, CerSon.Y, X, 0, X, 10, ref Xk, ref Yk, true);
                    SolUst.Y = (float)Yk;
                    MyM.KesisimLL(EgimBas.X, EgimBas.Y, CerSon.X, CerSon.Y, A1, 0, A1, 10, ref Xk, ref Yk, true);
                    SagUst.Y = (float)Yk;
                    Batik = DilimAgirlik(Merkez, Rad, KritikAcilar[i - 1], KritikAcilar[i], SuSeviye, SolUst, SolAlt, SagAlt, SagUst, 0, 0,
                        ref N, ref T, ref Agr, ref AltAci);
                }

                SliceWeights.Add(Agr);
                SliceAngles.Add(AltAci);
                UnderWL.Add(Batik);
                // A slice with any part under water uses tan(PhiWet); a fully dry slice uses
                // tan(PhiDry).
                if (Batik)
                {
                    Direnc = Direnc + N * TanBatik;
                }
                else
                {
                    Direnc = Direnc + N * TanKuru;
                }
                Itki = Itki + T;
            }

            return true;
        }

        /// <summary>
        /// Bir dilimin ağırlığını, taban açısını ve tabandaki normal ve teğetsel bileşenlerini hesaplar.
        /// Dilim su altında kalan kısım içeriyorsa true döner.
        /// </summary>
        private bool DilimAgirlik(PointF c, double Rad, double Ang1, double Ang2, double SuSeviye, PointF SolUst, PointF SolAlt,
            PointF SagAlt, PointF SagUst, double Yuk1, double Yuk2, ref double N,
            ref double T, ref double Agr, ref double AltAci)
        {
            // The corners are left top, left bottom, right bottom and right top. The top must not
            // descend to the right: SolUst.Y > SagUst.Y throws. The load term and the resolution
            // into N and T along the base chord are added after the weight.
            if (SolUst.Y > SagUst.Y) { throw new ArgumentException(); }
            double MerX = 0;
            double MerY = 0;
            bool Batik;
            // Because the left top is never higher than the right top, water above SagUst.Y covers
            // the whole slice, which then weighs area·(DenWet − DenWater)·Bir.g981.
            if (SuSeviye > SagUst.Y)
            {
                MyM.PoliAgMer(ref MerX, ref MerY, ref Agr, new PointF[] { SolUst, SolAlt, SagAlt, SagUst });
                Agr *= (DenWet - DenWater) * Bir.g981;
                Batik = true;
            }
            else if ((SuSeviye <= SolAlt.Y) && (SuSeviye <= SagAlt.Y))
            {
                MyM.PoliAgMer(ref MerX, ref MerY, ref Agr, new PointF[] { SolUst, SolAlt, SagAlt, SagUst });
                Agr *= DenMoist * Bir.g981;
                Batik = false;
            }
            else
            {
                double BatX, BatY, KuruX, KuruY, Kx, Ky, BatAgr, KuruAgr;
                BatX = 0; BatY = 0; KuruX = 0; KuruY = 0; Kx = 0; Ky = 0; BatAgr = 0; KuruAgr = 0;
                // Covers the partial cases: water between the two tops, cut at Kx on the left
                // side; water above both bottoms but below the tops, a plain horizontal split
                // reached from either base slope; or water between the two bottoms, with Kx cut on
                // the base chord.
                if (SuSeviye > SolUst.Y)
                {
                    MyM.KesisimLL(0, SuSeviye, 100, SuSeviye, SolUst.X, SolUst.Y, SolAlt.X, SolAlt.Y, ref Kx, ref Ky, true);
                    MyM.PoliAgMer(ref KuruX, ref KuruY, ref KuruAgr, new double[] {
                        Kx, SuSeviye,
                        SagUst.X, SuSeviye,
                        SagUst.X, SagUst.Y });

                    MyM.PoliAgMer(ref BatX, ref BatY, ref BatAgr, new double[] {
                        Kx, SuSeviye,
                        SagUst.X, SuSeviye,
                        SagAlt.X, SagAlt.Y,
                        SolAlt.X, SolAlt.Y });
                }
                else if (SagAlt.Y > SolAlt.Y)
                {
                    if (SuSeviye > SagAlt.Y)
                    {
                        MyM.PoliAgMer(ref KuruX, ref KuruY, ref KuruAgr, new double[] {
                            SolUst.X, SuSeviye,
                            SagUst.X, SuSeviye,
                            SagUst.X, SagUst.Y,
                            SolUst.X, SolUst.Y });
                        MyM.PoliAgMer(ref BatX, ref BatY, ref BatAgr, new double[] {
                            SolUst.X, SuSeviye,
                            SagUst.X, SuSeviye,
                            SagAlt.X, SagAlt.Y,
                            SolAlt.X, SolAlt.Y });
                    }
                    else
                    {
                        MyM.KesisimLL(0, SuSeviye, 100, SuSeviye, SolAlt.X, SolAlt.Y, SagAlt.X, SagAlt.Y, ref Kx, ref Ky, true);
                        MyM.PoliAgMer(ref KuruX, ref KuruY, ref KuruAgr, new double[] {
                            SolUst.X, SuSeviye,
                            Kx, SuSeviye,
                            SagAlt.X, SagAlt.Y,
                            SagUst.X, SagUst.Y,
                            SolUst.X, SolUst.Y });
                        MyM.PoliAgMer(ref BatX, ref BatY, ref BatAgr, new double[] {
                            SolUst.X, SuSeviye,
                            Kx, SuSeviye,
                            SolAlt.X, SolAlt.Y });
                    }
                }
                else if (SuSeviye > SolAlt.Y)
                {
                    MyM.PoliAgMer(ref KuruX, ref KuruY, ref KuruAgr, new double[] {
                        SolUst.X, SuSeviye,
                        SagUst.X, SuSeviye,
                        SagUst.X, SagUst.Y,
                        SolUst.X, SolUst.Y });
                    MyM.PoliAgMer(ref BatX, ref BatY, ref BatAgr, new double[] {
                        SolUst.X, SuSeviye,
                        SagUst.X, SuSeviye,
                        SagAlt.X, SagAlt.Y,
                        SolAlt.X, SolAlt.Y });

                }
                else
                {
                    MyM.KesisimLL(0, SuSeviye, 100, SuSeviye, SolAlt.X, SolAlt.Y, SagAlt.X, SagAlt.Y, ref Kx, ref Ky, true);
                    MyM.PoliAgMer(ref KuruX, ref KuruY, ref KuruAgr, new double[] {
                        Kx, SuSeviye,
                        SagUst.X, SuSeviye,
                        SagUst.X, SagUst.Y,
                        SolUst.X, SolUst.Y,
                        SolAlt.X, SolAlt.Y });
                    MyM.PoliAgMer(ref BatX, ref BatY, ref BatAgr, new double[] {
                        Kx, SuSeviye,
                        SagUst.X, SuSeviye,
                        SagAlt.X, SagAlt.Y });
                }

                // Dry and submerged parts use the same unit weights as the full cases and are
                // summed. MerX and MerY become the weight-averaged centroid of the two parts.
                BatAgr *= (DenWet - DenWater) * Bir.g981;
                KuruAgr *= (DenMoist * Bir.g981);
                Agr = BatAgr + KuruAgr;
                MerX = (BatX * BatAgr + KuruX * KuruAgr) / Agr;
                MerY = (BatY * BatAgr + KuruY * KuruAgr) / Agr;

                Batik = true;
            }

            // Yuk1 and Yuk2 are taken as intensities at the left and right edges, averaged over
            // the width SagUst.X − SolUst.X. For example, width 0.5 with 12.5 and 13.75 adds
            // 6.5625.
            Agr += (SagUst.X - SolUst.X) * (Yuk1 + Yuk2) / 2d;//dilim üzerindeki yayılı yük
            AltAci = MyM.AciBul(SolAlt, SagAlt);
            // N and T resolve the total weight with the chord angle from SolAlt to SagAlt. For
            // example, Agr 1000 and AltAci 0.3 give N ≈ 955.3 and T ≈ 295.5.
            N = Agr * Math.Cos(AltAci);
            T = Agr * Math.Sin(AltAci);
            return Batik;
        }

        /// <summary>
        /// Deprem etkili aktif ve pasif zemin basıncı katsayıları
        /// </summary>
        [Serializable]
        internal struct ZeminKatsayilari
        {
            /// <summary>
            /// Gecersiz marks an unusable result, and each other value records which static
            /// coefficient was capped at 0.9 of its seismic one. ZeminKatsayiBul combines them with
            /// |=. The enum has no Flags attribute, so ToString prints a combined value without a
            /// matching member as a number.
            /// </summary>
            internal enum DurumTip
            {
                Normal = 0,
                Gecersiz = 1,
                KaKuruSinirlandi = 2,
                KaBatikSinirlandi = 4,
                KpKuruSinirlandi = 8,
                KpBatikSinirlandi = 16
            }

            /// <summary>
            /// Filled by ZeminKatsayiBul. The Kae and Kpe fields hold the seismic values, Ka and Kp
            /// the static ones, and dKa and dKp their differences. The Ilk fields are set only when
            /// the matching cap flag is set.
            /// </summary>
            internal double BatikYog;
            internal double YatayIvme;
            internal double DuseyIvme;
            internal double TetaKuru;
            internal double TetaBatik;
            internal double DeltaBatik;
            internal double KaeKuru;
            internal double KaKuru;
            internal double dKaKuru;
            internal double KaeBatik;
            internal double KaBatik;
            internal double dKaBatik;
            internal double KpeKuru;
            internal double KpKuru;
            internal double dKpKuru;
            internal double KpeBatik;
            internal double KpBatik;
            internal double dKpBatik;
            internal double KaKuruIlk;
            internal double KaBatikIlk;
            internal double KpKuruIlk;
            internal double KpBatikIlk;
            internal double Aci;
            internal double DuseySurtunme;
            internal DurumTip Durum;

            /// <summary>
            /// Wall angle in degrees rounded to one decimal; for example, 0.1745 rad gives "10".
            /// </summary>
            internal string AciDerece()
            {
                return Math.Round(Aci * RadDerece, 1).ToString();
            }

            public override string ToString()
            {
                return "Aci: " + Math.Round(Aci * RadDerece, 1) + "  " + Durum;
            }
        }

        /// <summary>
        /// Dolgu malzemesi bilgileri
        /// </summary>
        [Serializable]
        internal struct DolguMalzemesi
        {
            /// <summary>
            /// X, Y, Phi and Kullan round-trip through KayitYazisi and the string constructor.
            /// VarsayilanDegerler sets (0, 0, π/6) with Kullan false.
            /// </summary>
            internal double X;
            internal double Y;
            internal double Phi;
            internal bool Kullan;

            internal DolguMalzemesi(double X, double Y, double Phi)
            {
                this.X = X;
                this.Y = Y;
                this.Phi = Phi;
                Kullan = false;
            }

            internal DolguMalzemesi(string Yazi)
            {
                // Needs at least four numbers; fewer resets everything to zero with Kullan false.
                // Only an exact 1 in the fourth place sets Kullan, and extra numbers are ignored.
                double[] b = Genel.Arayuz.YaziBold(Yazi, new string[] { " " });
                if (b.Length < 4)
                {
                    b = new double[4];
                }
                X = b[0];
                Y = b[1];
                Phi = b[2];
                Kullan = b[3] == 1d;
            }

            /// <summary>
            /// Produces "X Y Phi 1" or "X Y Phi 0". The leading space in s keeps Phi and the flag
            /// separated.
            /// </summary>
            internal string KayitYazisi()
            {
                string s;
                if (Kullan)
                {
                    s = " 1";
                }
                else
                {
                    s = " 0";
                }
                return X + " " + Y + " " + Phi + s;
            }
        }

    }
}

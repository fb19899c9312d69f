/*
 * Supplies the program's user-visible labels, prompts, warnings and report phrases in English and
 * Turkish through read-only static properties. Each getter reads Genel.Arayuz.DilGenel.DilNo on
 * every call and returns the Turkish text only when that value is exactly 1. Any other value, such
 * as 0 or 2, falls to the English text. Nothing is cached, so a change to DilNo shows up on the
 * very next read, and a message joined from several getters reads the setting once per getter.
 * Many entries are fragments that start with a comma or space, or end with a colon, equals sign or
 * open parenthesis, and the two languages often split the same sentence at different points.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Istinat
{
    /// <summary>
    /// Holds no fields and no state of its own; the external DilNo value is its only shared input.
    /// A new entry copies the same two-branch getter and must keep the English text in the != 1
    /// branch, or that one entry would default to Turkish while every other entry defaults to
    /// English.
    /// </summary>
    public static class Dil
    {
        /// <summary>
        /// Both texts keep the trailing period as part of the abbreviation, so nothing needs to be
        /// appended; the English form is all upper case and the Turkish form is capitalised.
        /// </summary>
        public static String ABBR
        {
            // NoInlining stops the JIT from folding this getter into its callers, so every read
            // stays a real call that re-evaluates the language check; the same attribute sits on
            // every getter in the class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only a DilNo of exactly 1 selects Turkish; with 0, 2, a negative value or any
                // other number the else branch is skipped and English is returned, so English is
                // the fallback for unknown settings.
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "ABBR.";
                }
                else
                {
                    return "Kslt.";
                }
            }
        }
        /// <summary>
        /// Title-cased in both languages, matching ActiveStaticLoad and PasiveStaticLoad, whereas
        /// the per-layer dynamic entries below use sentence case.
        /// </summary>
        public static String ActiveDynamicLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active Dynamic Load";
                }
                else
                {
                    return "Aktif Dinamik Yük";
                }
            }
        }
        /// <summary>
        /// The English text says surcharge load and shortens "for" to "f.", while the Turkish text
        /// uses the word for live load; the next entry adds the under-water qualifier to the same
        /// quantity.
        /// </summary>
        public static String Activedynamicloadfliveload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active dynamic load f. surcharge load";
                }
                else
                {
                    return "Hareketli yük için aktif dinamik yük";
                }
            }
        }
        /// <summary>
        /// Same quantity as Activedynamicloadfliveload restricted to the part below the water
        /// level; both languages carry the water-level qualifier, and the Turkish text puts it
        /// before the dynamic-load words.
        /// </summary>
        public static String Activedynamicloadfsurchargeloadunderwaterlev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active dynamic load f. surcharge load under water lev.";
                }
                else
                {
                    return "Hareketli yük için su seviyesi altında aktif dinamik yük";
                }
            }
        }
        /// <summary>
        /// Buoyant in the English text corresponds to the Turkish phrase for a layer saturated with
        /// water; the moist-layer counterpart follows directly.
        /// </summary>
        public static String ActivedynamicloadonBuoyantLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active dynamic load on Buoyant Layer";
                }
                else
                {
                    return "Suya doygun katman aktif dinamik yük";
                }
            }
        }
        /// <summary>
        /// Counterpart of ActivedynamicloadonBuoyantLayer for the moist layer; the two texts differ
        /// only in the layer word in each language.
        /// </summary>
        public static String ActivedynamicloadonMoistLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active dynamic load on Moist Layer";
                }
                else
                {
                    return "Nemli katman aktif dinamik yük";
                }
            }
        }
        /// <summary>
        /// A complete error sentence; the English text puts the cohesion remark in parentheses
        /// mid-sentence, while the Turkish text moves the same parenthetical to the end after the
        /// finite element clause.
        /// </summary>
        public static String ActiveloadisequaltozerocohesionvaluemaybetoomuchCannotrunfiniteelementanalysis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active load is equal to zero (cohesion value may be too much) Can not run finite element analysis";
                }
                else
                {
                    return "Aktif yük sıfır çıktı, sonlu eleman ile analiz yapılamaz (kohezyon değeri fazla olabilir)";
                }
            }
        }
        /// <summary>
        /// Singular coefficient label, distinct from the two bullet-prefixed plural headings that
        /// follow, which split the coefficients by water level.
        /// </summary>
        public static String Activepressurecoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active pressure coefficient";
                }
                else
                {
                    return "Aktif basınç katsayısı";
                }
            }
        }
        /// <summary>
        /// Both languages start with the same ○ bullet mark and end with a colon, so this works as
        /// a heading placed before a list of coefficient values.
        /// </summary>
        public static String Activepressurecoefficientsoverwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "○Active pressure coefficients over water level:";
                }
                else
                {
                    return "○Su seviyesi üstünde aktif basınç katsayıları:";
                }
            }
        }
        /// <summary>
        /// Matches the over-water heading in form, with the same ○ bullet and trailing colon, so
        /// the two headings line up when shown one after the other.
        /// </summary>
        public static String Activepressurecoefficientsunderwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "○Active pressure coefficients under water level:";
                }
                else
                {
                    return "○Su seviyesi altında aktif basınç katsayıları:";
                }
            }
        }
        /// <summary>
        /// Dynamic member of the active coefficient pair; the Turkish text places the dynamic
        /// adjective first, giving the same meaning in its own word order.
        /// </summary>
        public static String Activepressuredynamiccoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active pressure dynamic coefficient";
                }
                else
                {
                    return "Dinamik aktif basınç katsayısı";
                }
            }
        }
        /// <summary>
        /// Static counterpart of Activepressuredynamiccoefficient, with the same structure in both
        /// languages.
        /// </summary>
        public static String Activepressurestaticcoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active pressure static coefficient";
                }
                else
                {
                    return "Statik aktif basınç katsayısı";
                }
            }
        }
        /// <summary>
        /// The English text speaks of a dynamic load although the property name says quake; the
        /// Turkish text also covers the load together with its application point.
        /// </summary>
        public static String ActiveQuakeloadfrombuoyantsoillayeranditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active dynamic load from buoyant soil layer and its application point";
                }
                else
                {
                    return "Suya doygun zemin aktif dinamik yük ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// Unlike the buoyant-layer entry above, the English text here says quake load and the
        /// Turkish text uses the word for earthquake load, so the two layer headings are not worded
        /// alike.
        /// </summary>
        public static String ActiveQuakeloadfrommoistlayeranditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active Quake load from moist layer and its application point";
                }
                else
                {
                    return "Nemli zemin aktif deprem yükü ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// The English text describes a static live load on the buoyant layer and abbreviates layer
        /// as "L."; the Turkish text likewise cuts the load word short with "y.".
        /// </summary>
        public static String Activestaticliveloadfliveload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active static live load on Buoyant L.";
                }
                else
                {
                    return "Suya doygun katman aktif statik hareketli y.";
                }
            }
        }
        /// <summary>
        /// Title-case heading, parallel in style to ActiveDynamicLoad and PasiveStaticLoad.
        /// </summary>
        public static String ActiveStaticLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active Static Load";
                }
                else
                {
                    return "Aktif Statik Yük";
                }
            }
        }
        /// <summary>
        /// Moist-layer counterpart of Activestaticliveloadfliveload; the English text here writes
        /// out "Moist Layer" in full while the Turkish text still abbreviates the load word.
        /// </summary>
        public static String Activestaticloadfliveload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active static live load on Moist Layer";
                }
                else
                {
                    return "Nemli katman aktif statik hareketli y.";
                }
            }
        }
        /// <summary>
        /// Static load on the moist layer without the live-load part; both texts are complete
        /// labels with no trailing punctuation.
        /// </summary>
        public static String ActivestaticloadfMoistLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active static load on Moist Layer";
                }
                else
                {
                    return "Nemli katman aktif statik yük";
                }
            }
        }
        /// <summary>
        /// The English text describes the moist layer's static load acting on the buoyant layer,
        /// while the Turkish text speaks of the moist layer's static load below the water level.
        /// </summary>
        public static String ActivestaticloadfMoistLayerbelowwaterlev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active static load of Moist L. on Buoyant L.";
                }
                else
                {
                    return "Nemli katmanın su seviyesi altında aktif statik y.";
                }
            }
        }
        /// <summary>
        /// Buoyant-layer static load label; both languages abbreviate, with "L." in English and
        /// "y." in Turkish.
        /// </summary>
        public static String ActivestaticloadofBuoyantL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Active static load of Buoyant L.";
                }
                else
                {
                    return "Suya doygun katman aktif statik y.";
                }
            }
        }
        /// <summary>
        /// The Turkish text speaks of external loads defined on the wall, which is how it renders
        /// the English "additional loads".
        /// </summary>
        public static String Additionalloadsonwall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Additional loads on wall";
                }
                else
                {
                    return "Duvara tanımlanmış dış yükler";
                }
            }
        }
        /// <summary>
        /// States the per-metre basis of the results: values reported under this note are for a 1 m
        /// strip of wall, so a quantity of 25 for the strip means 25 per metre of wall length.
        /// </summary>
        public static String Allcalculationsarefor1metersofsection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "All calculations are for 1 meters of section";
                }
                else
                {
                    return "Bütün hesaplar 1m genişlik içindir";
                }
            }
        }
        /// <summary>
        /// Singular stress label; the Turkish text differs from Allowablevalues only by a plural
        /// suffix.
        /// </summary>
        public static String Allowablestress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Allowable stress";
                }
                else
                {
                    return "Emniyet gerilmesi";
                }
            }
        }
        /// <summary>
        /// The Turkish text is the plural of the allowable-stress phrase rather than a generic word
        /// for values, so it labels stresses specifically.
        /// </summary>
        public static String Allowablevalues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Allowable values";
                }
                else
                {
                    return "Emniyet gerilmeleri";
                }
            }
        }
        /// <summary>
        /// Ends with an ellipsis in both languages, matching AnalyseStarted, so the two status
        /// texts look alike when shown one after the other.
        /// </summary>
        public static String Analysefinished
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Analyse finished...";
                }
                else
                {
                    return "Analiz bitti...";
                }
            }
        }
        /// <summary>
        /// Start-of-analysis status text; like Analysefinished it ends with an ellipsis in both
        /// languages.
        /// </summary>
        public static String AnalyseStarted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Analyse Started...";
                }
                else
                {
                    return "Analiz Başladı...";
                }
            }
        }
        /// <summary>
        /// Ends with a colon in both languages, and both name time before date, so a value appended
        /// after it reads as time then date if it is formatted that way.
        /// </summary>
        public static String AnalyseTimeDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Analyse Time/Date:";
                }
                else
                {
                    return "Analiz Saat/Gün:";
                }
            }
        }
        /// <summary>
        /// Plain title; the Turkish text is sentence-cased while the English one is title-cased.
        /// </summary>
        public static String AnalysisOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Analysis Options";
                }
                else
                {
                    return "Analiz seçenekleri";
                }
            }
        }
        /// <summary>
        /// A bare conjunction with no surrounding spaces in either language, so any joining code
        /// has to supply the spaces on both sides.
        /// </summary>
        public static String and
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "and";
                }
                else
                {
                    return "ve";
                }
            }
        }
        /// <summary>
        /// Generic error asking to check wall data; the next two entries narrow the request to
        /// dimensions and then to dimensions plus the control point.
        /// </summary>
        public static String Anerroroccuredpleasecheckwalldata
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "An error occured, please check wall data.";
                }
                else
                {
                    return "Bir hata oluştu, lütfen duvar bilgisini kontrol edin.";
                }
            }
        }
        /// <summary>
        /// Middle of the three error texts; neither language ends with a period here, unlike the
        /// first and third variants in English.
        /// </summary>
        public static String Anerroroccuredpleasecheckwalldimensions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "An error occured, please check wall dimensions";
                }
                else
                {
                    return "Bir hata oluştu, lütfen boyutları kontrol edin";
                }
            }
        }
        /// <summary>
        /// Widest of the three error texts, asking for both the wall dimensions and the wall
        /// control point to be checked.
        /// </summary>
        public static String Anerroroccuredpleasecheckwalldimensionsandcontrolpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "An error occured, please check wall dimensions and control point.";
                }
                else
                {
                    return "Bir hata oluştu, lütfen duvar boyutlarını ve duvar kontrol noktasını kontrol edin";
                }
            }
        }
        /// <summary>
        /// Generic angle label; unit words for angles come from the separate degree and radian
        /// entries.
        /// </summary>
        public static String Angle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Angle";
                }
                else
                {
                    return "Açı";
                }
            }
        }
        /// <summary>
        /// Wall key in the English text corresponds to the Turkish word that Walltooth also uses,
        /// so the key and tooth entries refer to the same part of the wall.
        /// </summary>
        public static String Applyactivepressureonwallkey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Apply active pressure on wall key";
                }
                else
                {
                    return "Duvar diş kısmına aktif yük yükle";
                }
            }
        }
        /// <summary>
        /// The English text is an abbreviated "application point", while the Turkish text is a
        /// single word meaning place, so column widths differ between the two languages.
        /// </summary>
        public static String AppPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "App Point";
                }
                else
                {
                    return "Yer";
                }
            }
        }
        /// <summary>
        /// Notes the same one-metre basis as Allcalculationsarefor1metersofsection, here for area
        /// and section modulus.
        /// </summary>
        public static String AreaandSectionModulusforonemeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Area and Section Modulus (for one meter)";
                }
                else
                {
                    return "Alan ve mukavemet momenti (Bir metre için)";
                }
            }
        }
        /// <summary>
        /// Ends with a colon in both languages and pairs with Areaused, so required and provided
        /// reinforcement area can be shown side by side.
        /// </summary>
        public static String Areaneeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Area needed:";
                }
                else
                {
                    return "Gerekli alan:";
                }
            }
        }
        /// <summary>
        /// Partner of Areaneeded with the same colon ending, for the area actually provided.
        /// </summary>
        public static String Areaused
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Area used:";
                }
                else
                {
                    return "Kullanılan alan:";
                }
            }
        }
        /// <summary>
        /// Verb-phrase fragment with no leading space in either language; its partner aresatisfied
        /// has a leading space in the Turkish text only, so the two fragments join differently to
        /// preceding text.
        /// </summary>
        public static String areNOTsatisfied
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "are NOT satisfied";
                }
                else
                {
                    return "sağlanaMAdı";
                }
            }
        }
        /// <summary>
        /// The Turkish text begins with a space and the English one does not, so the spacing before
        /// this fragment depends on the active language.
        /// </summary>
        public static String aresatisfied
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "are satisfied";
                }
                else
                {
                    return " sağlandı";
                }
            }
        }
        /// <summary>
        /// Yes/no confirmation question; both texts state that the changed defaults apply to new
        /// projects only.
        /// </summary>
        public static String Areyousureyouwanttochangethedefaultvalues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Are you sure you want to change the default values so new projects will start with these values?";
                }
                else
                {
                    return "Varsayılan değerleri değiştirmek istem misiniz? (yeni projeler için geçerli)";
                }
            }
        }
        /// <summary>
        /// The English text is a lead-in beginning with a comma, while the Turkish text is a
        /// complete closing clause saying the value was greater and was therefore changed, so the
        /// words around it read differently by language.
        /// </summary>
        public static String assuming
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return ", assuming";
                }
                else
                {
                    return " değerinden daha büyük, o yüzden değiştirildi";
                }
            }
        }
        /// <summary>
        /// Validation message requiring a non-empty set of load combinations; the English text ends
        /// with a period and the Turkish text does not.
        /// </summary>
        public static String Atleastoneloadcombinationsmustbedefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "At least one load combinations must be defined.";
                }
                else
                {
                    return "En az bir yük kombinasyonu tanımlı olmalı";
                }
            }
        }
        /// <summary>
        /// Heel section of the back console; the Turkish text uses the local structural term
        /// without the heel gloss, and FrontConsole is its toe counterpart.
        /// </summary>
        public static String BackConsole
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Back Console(Heel) section";
                }
                else
                {
                    return "Arka ampartman";
                }
            }
        }
        /// <summary>
        /// Column-style label for a bar number; the Turkish text uses the same word for bar that
        /// the Demir entry returns.
        /// </summary>
        public static String BarNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Bar No";
                }
                else
                {
                    return "Demir No";
                }
            }
        }
        /// <summary>
        /// Both texts carry the same "&lt;= 10" limit in centimetres, so the threshold stays the
        /// same whichever language is shown.
        /// </summary>
        public static String Barspacing10cm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Bar spacing <= 10 cm";
                }
                else
                {
                    return "Donatı aralığı <=10 cm";
                }
            }
        }
        /// <summary>
        /// Short label for the bar chosen in design; no punctuation, so any value must be joined by
        /// the caller.
        /// </summary>
        public static String Barused
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Bar used";
                }
                else
                {
                    return "Kullanılan Demir";
                }
            }
        }
        /// <summary>
        /// Its English text is identical to that of Someoptionsareinvalid, while the Turkish texts
        /// of the two entries differ, so editing one English string leaves the other unchanged.
        /// </summary>
        public static String BazıAyarlarGeçersiz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Some options are invalid";
                }
                else
                {
                    return "Bazı Ayarla rGeçersiz";
                }
            }
        }
        /// <summary>
        /// Names the state captured before an undo step; it sits with Cantundomore among the undo
        /// texts.
        /// </summary>
        public static String BeforeUndo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Before Undo";
                }
                else
                {
                    return "Geri almadan önce";
                }
            }
        }
        /// <summary>
        /// Belongs to a set of short column headers, with ÇelikDayanımı and ZeminEmnGer, where the
        /// English text is heavily abbreviated and the Turkish text is written out.
        /// </summary>
        public static String BetonDayanımı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Conc. Allow.Str.";
                }
                else
                {
                    return "Beton Dayanımı";
                }
            }
        }
        /// <summary>
        /// Abbreviated English density header for concrete; Densityofconcrete gives the full-length
        /// wording of the same quantity.
        /// </summary>
        public static String BetonÖzkütlesi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Dens. Conc.";
                }
                else
                {
                    return "Beton Özkütlesi";
                }
            }
        }
        /// <summary>
        /// Both languages return an upper-case short form, which suits a title or tab caption
        /// rather than running text.
        /// </summary>
        public static String BillOfQuan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "BOQ";
                }
                else
                {
                    return "METRAJ";
                }
            }
        }
        /// <summary>
        /// One of the two calculation-method names; Calculationwithforceequilibrium is the other,
        /// and several messages below switch between these two methods.
        /// </summary>
        public static String Calculationwithfiniteelements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Calculation with finite elements";
                }
                else
                {
                    return "Sonlu elemanlar ile hesap";
                }
            }
        }
        /// <summary>
        /// Names the force-equilibrium (classic) method, which the finite element messages below
        /// fall back to.
        /// </summary>
        public static String Calculationwithforceequilibrium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Calculation with force equilibrium";
                }
                else
                {
                    return "Kuvvet dengeleme ile hesap";
                }
            }
        }
        /// <summary>
        /// The English fragment completes a version sentence, while the Turkish fragment starts
        /// with a space and adds the word for a versioned file, so it attaches directly after a
        /// version number.
        /// </summary>
        public static String canbeopened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "can be opened.";
                }
                else
                {
                    return " sürümlü dosya açılabilir.";
                }
            }
        }
        /// <summary>
        /// Optimisation outcome message shown when no cheaper design is found; compare
        /// Cannotmakeoptimization, which reports that optimisation could not start at all.
        /// </summary>
        public static String Cannotfindmoreeconomicdesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Can not find more economic design";
                }
                else
                {
                    return "Daha ekonomik tasarım yapılamadı.";
                }
            }
        }
        /// <summary>
        /// Tells the user that the wall must first pass its checks before optimisation can run;
        /// both texts are full sentences ending with a period.
        /// </summary>
        public static String CannotmakeoptimizationPleasetrytosucceedthenecessarychecksbeforeoptimization
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Can not make optimization. Please try to succeed the necessary checks before optimization.";
                }
                else
                {
                    return "Optimizasyon yapılamadı. Lütfen optimizasyona başlamadan önce istinat duvarının gerekli kontrollerini kurtarır hale getirin.";
                }
            }
        }
        /// <summary>
        /// Long explanation whose text ends by announcing an estimate of the required foundation
        /// depth, with the overturning-collapse assumption in parentheses, so a depth value or
        /// table is expected to follow it.
        /// </summary>
        public static String Cannotusefiniteelementmethodbecausethefoundationdonotreachtheelasticsoildepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Can not use finite element method because the foundation do not reach the elastic soil depth under defined loads. Estimating the required depth for the foundation:(It is asumed that the wall overturns when collapsing)";
                }
                else
                {
                    return "Verilen yükler altında temel, zeminin elastikleştiği derinliğe kadar ulaşamadığı için sonlu eleman metodu kullanılamadı. Kuvvet dengeleme metodu ile gerekli temel yüksekliğinin tahmini:(duvarın devrilme hareketi ile göçtüğü varsayılmıştır)";
                }
            }
        }
        /// <summary>
        /// Guard message against removing every bar; compare Nobarselectedfordesignusingdefaultbar,
        /// which covers the case where none is selected.
        /// </summary>
        public static String Cantdeleteallbars
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Can't delete all bars";
                }
                else
                {
                    return "Bütün demirler silinemez";
                }
            }
        }
        /// <summary>
        /// Reported when the undo history has no more steps; pairs with BeforeUndo.
        /// </summary>
        public static String Cantundomore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Can't undo more";
                }
                else
                {
                    return "Daha fazla geri alınamıyor";
                }
            }
        }
        /// <summary>
        /// The Turkish text uses the word for a loading, so "case" here means a load case, as in
        /// Selectthecasetodeletefirst.
        /// </summary>
        public static String Case
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Case";
                }
                else
                {
                    return "Yükleme";
                }
            }
        }
        /// <summary>
        /// Mid-sentence fragment starting with a comma in both languages; it follows a quantity and
        /// precedes the overturning value.
        /// </summary>
        public static String causingoverturningis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return ", causing overturning is";
                }
                else
                {
                    return ", devirmeye çalışan";
                }
            }
        }
        /// <summary>
        /// Lower-case unit word for running text; CentiMeter1 is the capitalised variant of the
        /// same unit.
        /// </summary>
        public static String centimeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "centimeter";
                }
                else
                {
                    return "santimetre";
                }
            }
        }
        /// <summary>
        /// Capitalised, camel-cased unit name in both languages, suited to unit selectors;
        /// centimeter is the lower-case form.
        /// </summary>
        public static String CentiMeter1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "CentiMeter";
                }
                else
                {
                    return "SantiMetre";
                }
            }
        }
        /// <summary>
        /// Hint pointing to the material and soil coefficients; it has no trailing punctuation in
        /// either language.
        /// </summary>
        public static String CheckMaterialSoilCoefficients
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Check material & soil coefficients";
                }
                else
                {
                    return "MAlzeme ve zemin katsayılarını kontrol edin";
                }
            }
        }
        /// <summary>
        /// Concrete clear-cover header in short form in English; the Turkish text is the full term.
        /// </summary>
        public static String CleanCover2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Cln. Cov.";
                }
                else
                {
                    return "Pas Payı";
                }
            }
        }
        /// <summary>
        /// Interactive hint starting in lower case; it describes left-click to test new points and
        /// right-click to return to the initial point.
        /// </summary>
        public static String clickonthescreentochecknewpointsrightclicktoreturninitialstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "click on the screen to check new points, right click to return initial state.";
                }
                else
                {
                    return "yeni noktalar denemek için ekrandan yer seçin,ilk noktaya dönmek için sağ tıklayın";
                }
            }
        }
        /// <summary>
        /// Plain plural heading for coefficient tables.
        /// </summary>
        public static String Coefficients
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Coefficients";
                }
                else
                {
                    return "Katsayılar";
                }
            }
        }
        /// <summary>
        /// Soil cohesion label; Cohesiondepth and the cohesion warnings below refer to the same
        /// soil property.
        /// </summary>
        public static String Cohesion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Cohesion";
                }
                else
                {
                    return "Kohezyon";
                }
            }
        }
        /// <summary>
        /// Ends with a colon so a depth value can follow it directly in both languages.
        /// </summary>
        public static String Cohesiondepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Cohesion depth:";
                }
                else
                {
                    return "Kohezyon derinliği:";
                }
            }
        }
        /// <summary>
        /// Here "Conc" means concrete, as the Turkish text shows, whereas in ConcLoad the same
        /// abbreviation means a concentrated load.
        /// </summary>
        public static String Conc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Conc";
                }
                else
                {
                    return "Beton";
                }
            }
        }
        /// <summary>
        /// The Turkish text names a point (concentrated) load, so in this entry "Conc" is not
        /// concrete, unlike the Conc entry.
        /// </summary>
        public static String ConcLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Conc Load";
                }
                else
                {
                    return "Tekil Yük";
                }
            }
        }
        /// <summary>
        /// Full-length label for the concrete stress limit; BetonDayanımı is its abbreviated header
        /// form.
        /// </summary>
        public static String Concreteallowablestress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Concrete allowable stress";
                }
                else
                {
                    return "Beton emniyet gerilmesi";
                }
            }
        }
        /// <summary>
        /// Single-word caption for confirmation prompts such as
        /// Areyousureyouwanttochangethedefaultvalues.
        /// </summary>
        public static String Confirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Confirm";
                }
                else
                {
                    return "Onay";
                }
            }
        }
        /// <summary>
        /// Ends with a colon in both languages; isconstructivesection is the sentence-fragment form
        /// of the same idea.
        /// </summary>
        public static String Constructivesection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Constructive section:";
                }
                else
                {
                    return "Konstriktif kesit:";
                }
            }
        }
        /// <summary>
        /// Single-word cost label; Oldcost and newcost carry the before and after values of
        /// optimisation.
        /// </summary>
        public static String Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Cost";
                }
                else
                {
                    return "Maliyet";
                }
            }
        }
        /// <summary>
        /// The English text ends with a period and the Turkish text does not; Couldnotsavefile has
        /// the same pattern.
        /// </summary>
        public static String Couldnotopenfile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Could not open file.";
                }
                else
                {
                    return "Dosya açılamadı";
                }
            }
        }
        /// <summary>
        /// File-save failure text; compare Couldntsavetheresultsonlymodelsaved, which reports a
        /// partial save.
        /// </summary>
        public static String Couldnotsavefile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Could not save file.";
                }
                else
                {
                    return "Dosya kaydedilemedi";
                }
            }
        }
        /// <summary>
        /// Solver failure text; Thesystemisunsolvable gives a second, differently worded form of a
        /// similar outcome.
        /// </summary>
        public static String Couldnotsolvethesystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Could not solve the system";
                }
                else
                {
                    return "Sistem çözülemedi";
                }
            }
        }
        /// <summary>
        /// Partial-save message: the model part was written but the results part was not.
        /// </summary>
        public static String Couldntsavetheresultsonlymodelsaved
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Couldn't save the results, only model saved.";
                }
                else
                {
                    return "Sonuçlar kaydedilemedi, sadece model kaydedilebildi";
                }
            }
        }
        /// <summary>
        /// Reinforcement element name; the Turkish text uses the local site term for the same bar.
        /// </summary>
        public static String Crosstie
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Crosstie";
                }
                else
                {
                    return "Çiroz";
                }
            }
        }
        /// <summary>
        /// Abbreviated steel stress header in English, full term in Turkish; part of the same
        /// header set as BetonDayanımı.
        /// </summary>
        public static String ÇelikDayanımı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Steel Allow.Str.";
                }
                else
                {
                    return "Çelik Dayanımı";
                }
            }
        }
        /// <summary>
        /// The Turkish text is the adjective for dead as used in dead load, matching the
        /// dead-loading messages below.
        /// </summary>
        public static String Dead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Dead";
                }
                else
                {
                    return "Ölü";
                }
            }
        }
        /// <summary>
        /// Lower-case unit word; Degree1 gives the capitalised form.
        /// </summary>
        public static String degree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "degree";
                }
                else
                {
                    return "derece";
                }
            }
        }
        /// <summary>
        /// Capitalised angle unit in both languages, for unit selectors or headers.
        /// </summary>
        public static String Degree1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Degree";
                }
                else
                {
                    return "Derece";
                }
            }
        }
        /// <summary>
        /// The English text matches Degree1's English text.
        /// </summary>
        public static String Degree11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Degree";
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// The English text matches degree's lower-case English text.
        /// </summary>
        public static String degree2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "degree";
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Single-word command caption; Noobjectselectedtodelete is the message shown when nothing
        /// is picked.
        /// </summary>
        public static String Delete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Delete";
                }
                else
                {
                    return "Sil";
                }
            }
        }
        /// <summary>
        /// The Turkish text is the word the name itself uses; in English the getter returns the
        /// word for bar.
        /// </summary>
        public static String Demir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Bar";
                }
                else
                {
                    return "Demir";
                }
            }
        }
        /// <summary>
        /// Message for a failure to display bars that sends the user to the bar options; both texts
        /// carry the same advice.
        /// </summary>
        public static String Demirlergösterilemiyorayarlarıkontroledin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Can not show bars, check bar options.";
                }
                else
                {
                    return "Demirler gösterilemiyor, ayarları kontrol edin";
                }
            }
        }
        /// <summary>
        /// The English text carries the γb symbol that the Turkish text omits;
        /// WetsaturatedtofluidSoilDensity labels a related saturated density with γs.
        /// </summary>
        public static String Densityofbuoyantsoil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Density of buoyant soil(γb)";
                }
                else
                {
                    return "Suya doygun zemin yoğunluğu";
                }
            }
        }
        /// <summary>
        /// Full-length density label; BetonÖzkütlesi is the short header form of the same quantity.
        /// </summary>
        public static String Densityofconcrete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Density of concrete";
                }
                else
                {
                    return "Beton yoğunluğu";
                }
            }
        }
        /// <summary>
        /// Marks a design entered by hand rather than produced by optimisation; the Turkish text is
        /// title-cased.
        /// </summary>
        public static String Designedbyuser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Designed by user";
                }
                else
                {
                    return "Kullanıcı Tasarımı";
                }
            }
        }
        /// <summary>
        /// Title for design warnings; WARNING2 and Warning are the shorter generic captions.
        /// </summary>
        public static String Designwarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Design warning";
                }
                else
                {
                    return "Tasarım uyarısı";
                }
            }
        }
        /// <summary>
        /// The English text ends with a colon and the Turkish text does not, so spacing before an
        /// appended value differs by language.
        /// </summary>
        public static String Details
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Details:";
                }
                else
                {
                    return "Detaylar";
                }
            }
        }
        /// <summary>
        /// Diameter header in short form; Len_, Numb_ and Weig_ complete the same bar-table header
        /// set.
        /// </summary>
        public static String Diam_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Diam.";
                }
                else
                {
                    return "Çap";
                }
            }
        }
        /// <summary>
        /// The English text names a slice number, while the Turkish text is the bare word for
        /// slice, which is also the property's name.
        /// </summary>
        public static String Dilim
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Slice No";
                }
                else
                {
                    return "Dilim";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; the displacement values are expected after it, following the
        /// point-selection hint in clickonthescreen.
        /// </summary>
        public static String Displacementsofthesepoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Displacements of these points:";
                }
                else
                {
                    return "Bu noktaların yerdeğiştirmeleri:";
                }
            }
        }
        /// <summary>
        /// The English text starts in lower case to follow a file name; the Turkish text adds the
        /// word for file, so it too reads as a tail after the name.
        /// </summary>
        public static String doesnotexists
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "does not exists.";
                }
                else
                {
                    return "dosyası bulunamadı.";
                }
            }
        }
        /// <summary>
        /// Negative option caption paired with Use, for an on/off choice.
        /// </summary>
        public static String Donotuse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Do not use";
                }
                else
                {
                    return "Kullanma";
                }
            }
        }
        /// <summary>
        /// Starts with a period and a space in both languages, so it closes the preceding sentence
        /// before asking the question.
        /// </summary>
        public static String Doyouwanttoapply
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return ". Do you want to apply?";
                }
                else
                {
                    return ". Uygulama yapılsın mı?";
                }
            }
        }
        /// <summary>
        /// Yes/no question asking whether to start a new project; Yes and No supply button
        /// captions.
        /// </summary>
        public static String Doyouwanttostartanewproject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Do you want to start a new project?";
                }
                else
                {
                    return "Yeni bir projeye başlamak istiyor musunuz?";
                }
            }
        }
        /// <summary>
        /// Passive-side water load together with its application point;
        /// Quakeloadfromwateronactiveside is the active-side counterpart.
        /// </summary>
        public static String Dynamicloadfromwateronpasivesideanditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Dynamic load from water on pasive side and its application point";
                }
                else
                {
                    return "Su için pasif dinamik yük ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// Pressure label without the application point; WaterPressureonactiveside is the static
        /// counterpart.
        /// </summary>
        public static String Dynamicwaterpressureonactiveside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Dynamic water pressure on active side";
                }
                else
                {
                    return "Aktif taraf dinamik su basıncı";
                }
            }
        }
        /// <summary>
        /// Passive-side dynamic water pressure; pairs with Dynamicwaterpressureonactiveside.
        /// </summary>
        public static String Dynamicwaterpressureonpasiveside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Dynamic water pressure on pasive side";
                }
                else
                {
                    return "Pasif taraf dinamik su basıncı";
                }
            }
        }
        /// <summary>
        /// Height of the zone where the soil is modelled with elastic springs, as described in
        /// ExplanationWhenusingfiniteelementmethodinsoilcalculations.
        /// </summary>
        public static String Elasticregionheight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Elastic region height";
                }
                else
                {
                    return "Elastik kısım yüksekliği";
                }
            }
        }
        /// <summary>
        /// Legend name for the elastic soil zone; PlasticZone is the other zone.
        /// </summary>
        public static String ElasticZone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Elastic Zone";
                }
                else
                {
                    return "Elastik zemin";
                }
            }
        }
        /// <summary>
        /// Prompt for adding a bar; NewBar is the short caption form.
        /// </summary>
        public static String Enternewbar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Enter new bar";
                }
                else
                {
                    return "Yeni demir ekleyin";
                }
            }
        }
        /// <summary>
        /// Ends inside an open "arctan(" so the appended text supplies the argument and closing
        /// parenthesis; with Ch = 0.2 and Cv = 0 the angle is arctan(0.2 / 1) ≈ 11.31°.
        /// </summary>
        public static String EquvQuakeLoadAngleDry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Equv. Quake Load Angle (Moi): λd = arctan(Ch / (1 ± Cv)) = arctan(";
                }
                else
                {
                    return "Eşdeğer dep.yük. açısı (Nemli): λd = arctan(Ch / (1 ± Cv)) = arctan(";
                }
            }
        }
        /// <summary>
        /// Saturated-layer counterpart of EquvQuakeLoadAngleDry, but without the formula or open
        /// parenthesis, so anything joined after it must carry the whole expression.
        /// </summary>
        public static String EquvQuakeLoadAngleWet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Equv. Quake Load Angle (Bou)";
                }
                else
                {
                    return "Eşdeğer dep.yük. açısı (Doygun)";
                }
            }
        }
        /// <summary>
        /// Generic caption for error messages; Warning and Information are the other caption words.
        /// </summary>
        public static String Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Error";
                }
                else
                {
                    return "Hata";
                }
            }
        }
        /// <summary>
        /// Short heading; the long explanatory text below begins with the same word and a colon.
        /// </summary>
        public static String Explanation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Explanation";
                }
                else
                {
                    return "Açıklama";
                }
            }
        }
        /// <summary>
        /// Explanatory paragraph for the finite element approach: it states that the soil is split
        /// into a nonlinear part and a spring-modelled linear part, that the border is found by
        /// iteration, that sliding and overturning factors always come out as 1, and it ends with
        /// two numbered references.
        /// </summary>
        public static String ExplanationWhenusingfiniteelementmethodinsoilcalculations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    // Underscores appear at the same paragraph breaks in both language texts, so
                    // any processing of them treats both languages alike.
                    return "Explanation: When using finite element method in soil calculations, the soil is sepereted to two parts, linear and nonlinear. In nonlinear section, passive and active forces act on the wall. In linear section, elastic springs are used to model the soil._When the pressure from active+passive forces are equal to elastic spring pressure, the linear part starts. In linear part, the soil rigidity changes acording to the depth. The border line between the regions is found by iteration. The iteration table is above._Since finite element analysis is done, the safety factor for sliding and overturning is equal to 1 always because the loads and spring forces are in equilibrium. The foundation bottom line is in elastic region so the loads are in equilibrium. If the foundation can not reach the elastic zone, the program estimates the elastic zone with force equilibrium. For more information:_1)Betonarme istint duvarları ve perdeleri; Basım:İtü rektörlüğü; ÖZDEN,K. TRUPIA,A. EREN,İ. ÖZTÜRK T._2)Soil mechanics Basic Concepts and Engineering Applications; A.A.Balkema Publishers; AYSEN,A.";
                }
                else
                {
                    return "Açıklama: Sonlu elemanlar ile yapılan hesapta zemin iki kısma ayrılır, zeminin doğrusal elastik olarak çalıştığı kısım ve elastik olmayan kısım. Elastik olmayan kısımda aktif ve pasif basınca göre duvara gelen yükler bulunur. Aktif ve pasif basınçların toplamı zemini temsil eden yay kuvvetine eşit olduğu noktadan itibaren elastik kısım başlar ve bu kottan aşağı kısım elastik yaylarla ifade edilir. Ayrıca derinleştikçe artan zemin rijitliği de hesaba Ko nun katsayısı olarak eklenir._Zeminin elastik ve plastik kısmını ayıran çizgi, iterasyon ile bulunur. İterasyon tablosu yukarıdadır._Ayrıca sonlu eleman hesaplarında yükler ve yay reyaksiyonları dengede olduğu için devrilme veya kayma tahkiki yapılacak olursa her zaman güvenlik faktörü 1 çıkacağı için bu tahkikler yapılmadı. Zeminin elastik davranacağı kısma kadar temel uzatılacağı için güvenlik kriterleri sağlanmış olur. Eğer zeminin elastik davranacağı kısma kadar temel uzatılmazsa program, bu kısmı tahmin etmek için yük dengelemesi yapacaktır. Daha fazla bilgi için şu kaynaklara göz atın:_1)Betonarme istint duvarları ve perdeleri; Basım:İtü rektörlüğü; ÖZDEN,K. TRUPIA,A. EREN,İ. ÖZTÜRK T._2)Soil mechanics Basic Concepts and Engineering Applications; A.A.Balkema Publishers; AYSEN,A.";
                }
            }
        }
        /// <summary>
        /// External horizontal load label; the Turkish text puts horizontal before external.
        /// </summary>
        public static String ExternalHorizontalLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "External Horizontal Load";
                }
                else
                {
                    return "Yatay Dış Yük";
                }
            }
        }
        /// <summary>
        /// Generic safety-factor label; the overturning, shear and collapse factor entries name
        /// specific checks.
        /// </summary>
        public static String Factorofsafety
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Factor of safety";
                }
                else
                {
                    return "Güvenlik katsayısı";
                }
            }
        }
        /// <summary>
        /// Bill-of-quantities style label for the fill volume.
        /// </summary>
        public static String FillMaterialVolume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Fill Material Volume";
                }
                else
                {
                    return "Dolgu malzemesi hacmi";
                }
            }
        }
        /// <summary>
        /// Explains that finite element analysis is allowed only when the seismic multiplier Ao is
        /// zero and that the force equilibrium method will be used otherwise; the Turkish text ends
        /// with a space.
        /// </summary>
        public static String FiniteelementanalysiscanbedoneonlyifseismicmultiplierAoiszerousingforceequilibrium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Finite element analysis can be done only if seismic multiplier Ao is zero, using force equilibrium.";
                }
                else
                {
                    return "Sonlu eleman analizi deprem katsayısı (Ao) sıfır seçilirse yapılabilir, kuvvet dengesi ile hesap yapılacak. ";
                }
            }
        }
        /// <summary>
        /// English text identical to SıvıÖzAğırlık's English text, while the Turkish texts differ
        /// in wording.
        /// </summary>
        public static String FluidDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Fluid Density";
                }
                else
                {
                    return "Sıvı özağırlığı";
                }
            }
        }
        /// <summary>
        /// Single-word force label, often a table column next to App Point.
        /// </summary>
        public static String Force
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Force";
                }
                else
                {
                    return "Kuvvet";
                }
            }
        }
        /// <summary>
        /// The English text is a shortened formwork label; the Turkish text is the full word.
        /// </summary>
        public static String Formw
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Formw";
                }
                else
                {
                    return "Kalıp";
                }
            }
        }
        /// <summary>
        /// One of the foundation section names used in reinforcement tables.
        /// </summary>
        public static String Foundationbody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Foundation body";
                }
                else
                {
                    return "Temel Gövde";
                }
            }
        }
        /// <summary>
        /// Stirrup reinforcement in the foundation.
        /// </summary>
        public static String FoundationStirrup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Foundation Stirrup";
                }
                else
                {
                    return "Temel etriye";
                }
            }
        }
        /// <summary>
        /// Face name for the foundation's underside; Foundtopface is its pair.
        /// </summary>
        public static String Foundbottomface
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Found. bottom face";
                }
                else
                {
                    return "Temel alt yüz";
                }
            }
        }
        /// <summary>
        /// Top-face partner of Foundbottomface, shortened the same way in English.
        /// </summary>
        public static String Foundtopface
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Found. top face";
                }
                else
                {
                    return "Temel üst yüz";
                }
            }
        }
        /// <summary>
        /// Toe section of the front console; BackConsole is the heel counterpart with the same
        /// "section" wording in English.
        /// </summary>
        public static String FrontConsole
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Front Console(Toe) section";
                }
                else
                {
                    return "Ön ampartman";
                }
            }
        }
        /// <summary>
        /// Wall-type name; PitWall and IstinatDuvarı name other wall types.
        /// </summary>
        public static String GravWall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Gravity Wall";
                }
                else
                {
                    return "Ağırlıklı Duvar";
                }
            }
        }
        /// <summary>
        /// The name follows the Turkish text; the English text returns live load.
        /// </summary>
        public static String HareketliYük
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Live load";
                }
                else
                {
                    return "Hareketli Yük";
                }
            }
        }
        /// <summary>
        /// Generic height label.
        /// </summary>
        public static String Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Height";
                }
                else
                {
                    return "Yükseklik";
                }
            }
        }
        /// <summary>
        /// Active side is tied to the right in both languages, matching
        /// Wallsurfaceangleonactiverightside.
        /// </summary>
        public static String Heightofdrywetsoilsectiononactiverightside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Height of dry / wet soil section on active(right) side";
                }
                else
                {
                    return "Aktif(sağ) taraf nemli/suya doygun zemin tabakası yüksekliği";
                }
            }
        }
        /// <summary>
        /// Passive side is tied to the left in both languages, the mirror of the active-side entry.
        /// </summary>
        public static String Heightofdrywetsoilsectiononpassiveleftside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Height of dry / wet soil section on passive(left) side";
                }
                else
                {
                    return "Pasif(sol) taraf nemli/suya doygun zemin tabakası yüksekliği";
                }
            }
        }
        /// <summary>
        /// Advice shown for incomplete exported documents, pointing to the other output formats.
        /// </summary>
        public static String Ifthedocumentisnotcompletetryotheroutputformats
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "If the document is not complete, try other output formats";
                }
                else
                {
                    return "Eğer doküman eksik çıkarsa, diğer çıktı formatlarını deneyin.";
                }
            }
        }
        /// <summary>
        /// The English text has no space before the colon; YapiOnemKats is the short header
        /// version.
        /// </summary>
        public static String ImportanceFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "ImportanceFactor:";
                }
                else
                {
                    return "Yapı önem katsayısı:";
                }
            }
        }
        /// <summary>
        /// Caption word for informational messages.
        /// </summary>
        public static String Information
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Information";
                }
                else
                {
                    return "Bilgi1";
                }
            }
        }
        /// <summary>
        /// The English text stops after the installation request, while the property name mentions
        /// a further alternative that neither text includes.
        /// </summary>
        public static String InstallMicrosoftWord2000orhighertothismachineoruseWordtransferinCrystalReports
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Install Microsoft Word 2000 or higher to this machine";
                }
                else
                {
                    return "Bu makineye Microsoft Word 2000 ve üstü yazı düzenleyicisini kurun";
                }
            }
        }
        /// <summary>
        /// Reinforced concrete design failure; Insufficientshearcheck covers the shear case.
        /// </summary>
        public static String Insufficientsectiondesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Insufficient section design";
                }
                else
                {
                    return "Yetersiz kesit tasarımı";
                }
            }
        }
        /// <summary>
        /// Shear failure text; Ultimatevalueofshearforceexceed is the upper-limit variant.
        /// </summary>
        public static String Insufficientshearcheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Insufficient shear check";
                }
                else
                {
                    return "Kesme dayanımı yetersiz";
                }
            }
        }
        /// <summary>
        /// The name follows the Turkish text; the English text is the general term for this wall
        /// type.
        /// </summary>
        public static String IstinatDuvarı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Retaining Wall";
                }
                else
                {
                    return "Istinat Duvarı";
                }
            }
        }
        /// <summary>
        /// States the rotation assumption for passive forces; the next entry states the sliding
        /// alternative.
        /// </summary>
        public static String Itisassumedthatthewallrotateswhencalculatingpassiveforces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "It is assumed that the wall rotates when calculating passive forces";
                }
                else
                {
                    return "Pasif kuvvetler hesaplanırken duvarın dönme hareketi yaptığı varsayılmıştır";
                }
            }
        }
        /// <summary>
        /// Sliding counterpart of the rotation assumption; only one of the two texts describes a
        /// given calculation.
        /// </summary>
        public static String Itisassumedthatthewallslideswhencalculatingpassiveforces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "It is assumed that the wall slides when calculating passive forces";
                }
                else
                {
                    return "Pasif kuvvetler hesaplanırken duvarın kayma hareketi yaptığı varsayılmıştır";
                }
            }
        }
        /// <summary>
        /// Tells the user to analyse the wall first; it applies whenever a step needs analysis
        /// results.
        /// </summary>
        public static String İlkOlarakDuvarıAnalizEdin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Anayse the wall first";
                }
                else
                {
                    return "İlk önce duvarı analiz edin";
                }
            }
        }
        /// <summary>
        /// The Turkish fragment begins with a space so it attaches right after a section name; the
        /// English fragment does not.
        /// </summary>
        public static String isconstructivesection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "is constructive section";
                }
                else
                {
                    return " konstriktif kesit";
                }
            }
        }
        /// <summary>
        /// The Turkish text is only the word for value, with no comparison word, so the comparison
        /// has to be carried by later text such as underdeadloads2.
        /// </summary>
        public static String isgreaterthan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "is greater than";
                }
                else
                {
                    return "değeri";
                }
            }
        }
        /// <summary>
        /// Its Turkish text is identical to islessthensafetyfactor's Turkish text, so in Turkish
        /// the comparison direction is carried elsewhere, for example by underdeadloads4 or
        /// underdeadloads5.
        /// </summary>
        public static String isgreaterthensafetyfactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "is greater then safety factor";
                }
                else
                {
                    return ",güvenlik faktörü";
                }
            }
        }
        /// <summary>
        /// Same as isgreaterthensafetyfactor with the β symbol added; for a factor of 1.8 against β
        /// = 1.5 the greater-than form applies.
        /// </summary>
        public static String isgreaterthensafetyfactor2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "is greater then safety factor (β)";
                }
                else
                {
                    return ", güvenlik faktörü (β)";
                }
            }
        }
        /// <summary>
        /// English text reverses the comparison of isgreaterthensafetyfactor while the Turkish text
        /// is identical to it.
        /// </summary>
        public static String islessthensafetyfactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "is less then safety factor";
                }
                else
                {
                    return ",güvenlik faktörü";
                }
            }
        }
        /// <summary>
        /// Less-than form with β; for a factor of 1.2 against β = 1.5 this variant fits instead of
        /// isgreaterthensafetyfactor2.
        /// </summary>
        public static String islessthensafetyfactor3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "is less then safety factor (β)";
                }
                else
                {
                    return ", güvenlik faktörü (β)";
                }
            }
        }
        /// <summary>
        /// Short density header; the English text says moist while the Turkish word means dry.
        /// </summary>
        public static String KuruZÖzk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Moist S. Den.";
                }
                else
                {
                    return "Kuru Z. Özk.";
                }
            }
        }
        /// <summary>
        /// Length header in short form, part of the bar-table set with Diam_, Numb_ and Weig_.
        /// </summary>
        public static String Len_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Len.";
                }
                else
                {
                    return "Uzn.";
                }
            }
        }
        /// <summary>
        /// Full-length label; Len_ is the short column form.
        /// </summary>
        public static String Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Length";
                }
                else
                {
                    return "Uzunluk";
                }
            }
        }
        /// <summary>
        /// Distributed load per unit length; the Turkish text speaks of a distributed load rather
        /// than a live load.
        /// </summary>
        public static String LiveLoadforunitlength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Live Load (for unit length)";
                }
                else
                {
                    return "Birim uzunluktaki yayılı yük";
                }
            }
        }
        /// <summary>
        /// Heading joining load and section output.
        /// </summary>
        public static String LoadsandSections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Loads and Sections";
                }
                else
                {
                    return "Yükler ve kesitler";
                }
            }
        }
        /// <summary>
        /// The Turkish text is the bar position mark used in reinforcement schedules.
        /// </summary>
        public static String Mark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Mark";
                }
                else
                {
                    return "Poz";
                }
            }
        }
        /// <summary>
        /// Generic material label.
        /// </summary>
        public static String Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Material";
                }
                else
                {
                    return "Malzeme";
                }
            }
        }
        /// <summary>
        /// Pairs with Minimumsoilstress; both are results of the soil stress checks.
        /// </summary>
        public static String Maximumsoilstress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Maximum soil stress";
                }
                else
                {
                    return "Enbüyük zemin gerilmesi";
                }
            }
        }
        /// <summary>
        /// Lower-case unit word; Meter1 is the capitalised form.
        /// </summary>
        public static String meter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "meter";
                }
                else
                {
                    return "metre";
                }
            }
        }
        /// <summary>
        /// Capitalised unit name for selectors or headers.
        /// </summary>
        public static String Meter1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Meter";
                }
                else
                {
                    return "Metre";
                }
            }
        }
        /// <summary>
        /// Lower-bound counterpart of Maximumsoilstress.
        /// </summary>
        public static String Minimumsoilstress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Minimum soil stress";
                }
                else
                {
                    return "Endüşük zemin gerilmesi";
                }
            }
        }
        /// <summary>
        /// A ratio label: a collapse radius of 12 m over a 6 m wall gives 2.
        /// </summary>
        public static String MinimumtotallycollapsradiusWallheight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Minimum totally collaps radius/Wall height";
                }
                else
                {
                    return "Minimum Top.Göç. yarıçapı/Duvar Yüks.";
                }
            }
        }
        /// <summary>
        /// Minimum distance between the global-collapse circle and the wall.
        /// </summary>
        public static String Minimumtotcolcircledistancefromwall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Minimum tot.col. circle distance from wall";
                }
                else
                {
                    return "Toptan göçme dairesinin duvara min. uzaklığı";
                }
            }
        }
        /// <summary>
        /// Carries the γ symbol in both languages; the English text adds a parenthetical explaining
        /// moist as above the water level.
        /// </summary>
        public static String MoistnotsaturatedtofluidoroverthewaterlevelSoilDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Moist(not saturated to fluid or over the water level) Soil Density(γ)";
                }
                else
                {
                    return "Nemli/Kuru zemin özkütlesi(γ)";
                }
            }
        }
        /// <summary>
        /// Heading for the point about which moments are taken.
        /// </summary>
        public static String Momentsforpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Moments for point";
                }
                else
                {
                    return "Moment noktası";
                }
            }
        }
        /// <summary>
        /// The Turkish text ends with a colon and the English text does not; GQE stands for the
        /// combined load set named in ThetotalmomentGQEagainstoverturningis.
        /// </summary>
        public static String MomentsGQEforsection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Moments GQE for section";
                }
                else
                {
                    return "Moment GQE kesit:";
                }
            }
        }
        /// <summary>
        /// Command caption; the next two entries are the prompts for its two steps.
        /// </summary>
        public static String Move
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Move";
                }
                else
                {
                    return "Kaydır";
                }
            }
        }
        /// <summary>
        /// First step of the move command, which asks for the base point; MoveSelectmovepoint asks
        /// for the second point.
        /// </summary>
        public static String MoveSelectbasepoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Move: Select base point";
                }
                else
                {
                    return "Kaydır:İlk nokta seçin";
                }
            }
        }
        /// <summary>
        /// Second step of the move command; the Turkish text omits the "Move:" prefix that the
        /// first step's Turkish text keeps.
        /// </summary>
        public static String MoveSelectmovepoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Move: Select move point";
                }
                else
                {
                    return "Kaydırma noktasını seçin";
                }
            }
        }
        /// <summary>
        /// The needed reinforcement ratio falls below the minimum; Usingminimumpercentage reports
        /// the outcome.
        /// </summary>
        public static String NeededbarperclessthenMin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Needed bar perc. less then Min.";
                }
                else
                {
                    return "Minimumdan daha az pursantaj gerekli";
                }
            }
        }
        /// <summary>
        /// Spacing counterpart of the minimum-percentage note; Usingmaximumspacing reports what is
        /// used instead.
        /// </summary>
        public static String NeededbarspacingmorethanMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Needed bar spacing more than Max.";
                }
                else
                {
                    return "Gerekenden daha sık demir konuldu";
                }
            }
        }
        /// <summary>
        /// Single-word caption; NewBar and Doyouwanttostartanewproject use the same idea.
        /// </summary>
        public static String New
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "New";
                }
                else
                {
                    return "Yeni";
                }
            }
        }
        /// <summary>
        /// Short caption for adding a bar; Enternewbar is the prompt form.
        /// </summary>
        public static String NewBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "New Bar";
                }
                else
                {
                    return "Yeni demir";
                }
            }
        }
        /// <summary>
        /// Lower-case start and trailing colon, for after Oldcost's value in the same line.
        /// </summary>
        public static String newcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "new cost:";
                }
                else
                {
                    return "yeni maliyet:";
                }
            }
        }
        /// <summary>
        /// The three multiplier names in parentheses are the same in both languages, and the
        /// English text ends with a colon.
        /// </summary>
        public static String Newpassiveloadmultipliers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "New passive load multipliers(Kpt/Kps/Kpd):";
                }
                else
                {
                    return "Yeni pasif yük çarpanları (Kpt/Kps/Kpd):";
                }
            }
        }
        /// <summary>
        /// The Turkish text puts the point first and N / M last, so a value appended after this
        /// text follows different words in each language.
        /// </summary>
        public static String NMatpointOunder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "N / M at point O under";
                }
                else
                {
                    return "O noktası altında N / M";
                }
            }
        }
        /// <summary>
        /// Button caption paired with Yes.
        /// </summary>
        public static String No
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No";
                }
                else
                {
                    return "Hayır";
                }
            }
        }
        /// <summary>
        /// Informs that the wall top carries no extra loads; both texts are complete sentences.
        /// </summary>
        public static String Noadditionalloadsdefinedonwalltop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No additional loads defined on wall top";
                }
                else
                {
                    return "Duvar perdesi üstünde ek yük tanımlanmadı";
                }
            }
        }
        /// <summary>
        /// Fallback notice: when no bar is selected for design, the default bar is used.
        /// </summary>
        public static String Nobarselectedfordesignusingdefaultbar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No bar selected for design, using default bar";
                }
                else
                {
                    return "Bütün donatılar kapalı, varsayılan donatı kullanılıyor";
                }
            }
        }
        /// <summary>
        /// Validation text for an empty load-case list; related to
        /// Atleastoneloadcombinationsmustbedefined.
        /// </summary>
        public static String Noloadcasedefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No load case defined";
                }
                else
                {
                    return "Hiçbir yükleme tanımlanmamış";
                }
            }
        }
        /// <summary>
        /// Reported when delete is invoked with an empty selection.
        /// </summary>
        public static String Noobjectselectedtodelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No object selected to delete";
                }
                else
                {
                    return "Silmek için nesne seçilmedi";
                }
            }
        }
        /// <summary>
        /// Move counterpart of Noobjectselectedtodelete.
        /// </summary>
        public static String Noobjectselectedtomove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No object selected to move";
                }
                else
                {
                    return "Kaydırmak için nesne seçilmedi";
                }
            }
        }
        /// <summary>
        /// Reported when optimisation is started with no option chosen.
        /// </summary>
        public static String Nooptimizationselected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "No optimization selected";
                }
                else
                {
                    return "Hiçbir optimizasyon seçilmedi";
                }
            }
        }
        /// <summary>
        /// Leaves the parenthesis open after "Needed:" in both languages, so the needed area and a
        /// closing parenthesis have to follow.
        /// </summary>
        public static String NotenoughbarareaNeeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Not enough bar area(Needed:";
                }
                else
                {
                    return "Gerekli alan koyulamadı(Gerekli:";
                }
            }
        }
        /// <summary>
        /// Heading for notes.
        /// </summary>
        public static String Notes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Notes";
                }
                else
                {
                    return "Notlar";
                }
            }
        }
        /// <summary>
        /// Asterisk footnote in both languages saying cohesion can make the value negative.
        /// </summary>
        public static String Notethatthisvaluecanbenegativebecauseoftheeffectofcohesion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "*Note that this value can be negative because of the effect of cohesion";
                }
                else
                {
                    return "*Kohezyon etkisi ile bu değer negatif çıkabilir";
                }
            }
        }
        /// <summary>
        /// Count header in short form; the Turkish word means a number of pieces.
        /// </summary>
        public static String Numb_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Numb.";
                }
                else
                {
                    return "Adet";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; the iteration or optimisation count follows it.
        /// </summary>
        public static String Numberoftries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Number of tries:";
                }
                else
                {
                    return "Deneme sayısı:";
                }
            }
        }
        /// <summary>
        /// Capitalised and colon-terminated; newcost is its lower-case partner.
        /// </summary>
        public static String Oldcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Old cost:";
                }
                else
                {
                    return "Eski maliyet:";
                }
            }
        }
        /// <summary>
        /// Underscores sit at matching places in both texts; one appears where the bar numbers go
        /// and one at a line position, so any handling of them affects both languages the same way.
        /// </summary>
        public static String OnlyBar1wascalculatedotherbarswill_beimportedfrombuildingproject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Only Bars _  were calculated, other bars will_be imported from building project.";
                }
                else
                {
                    return "Yalnızca _  numaralı pozlar hesaplandı, diğer_pozlar bina projesinden okunacak";
                }
            }
        }
        /// <summary>
        /// Starts with a comma in both languages and forms part of the version text with
        /// canbeopened and Theversionoffileis.
        /// </summary>
        public static String onlyversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return ", only version";
                }
                else
                {
                    return ", sadece ";
                }
            }
        }
        /// <summary>
        /// All upper case in both languages, like the other failure headlines for the dead-loading
        /// case.
        /// </summary>
        public static String OVERTURNINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "OVERTURNING SAFETY FACTOR EXCEEDED UNDER DEAD LOADING";
                }
                else
                {
                    return "ÖLÜ YÜKLEMEDE DEVRİLME GÜVENLİĞİ SAĞLANAMADI";
                }
            }
        }
        /// <summary>
        /// Seismic counterpart of the dead-loading overturning headline.
        /// </summary>
        public static String OVERTURNINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "OVERTURNING SAFETY FACTOR EXCEEDED UNDER SEISMIC LOADING";
                }
                else
                {
                    return "DEPREM DURUMUNDA DEVRİLME GÜVENLİĞİ SAĞLANAMADI";
                }
            }
        }
        /// <summary>
        /// Section heading for the overturning checks.
        /// </summary>
        public static String OverturningChecks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Overturning Checks";
                }
                else
                {
                    return "Devrilme güvenliği";
                }
            }
        }
        /// <summary>
        /// Overturning safety factor label; Shearfactor is the slipping counterpart.
        /// </summary>
        public static String Overturningfactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Overturning factor";
                }
                else
                {
                    return "Devrilme faktörü";
                }
            }
        }
        /// <summary>
        /// Passive dynamic load of the buoyant layer; the moist-layer version follows.
        /// </summary>
        public static String PasivedynamicloadfBuoyantlayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pasive dynamic load f. Buoyant layer";
                }
                else
                {
                    return "Suya doygun katman pasif dinamik yükü";
                }
            }
        }
        /// <summary>
        /// Moist-layer counterpart of PasivedynamicloadfBuoyantlayer.
        /// </summary>
        public static String PasivedynamicloadfMoistlayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pasive dynamic load f. Moist layer";
                }
                else
                {
                    return "Nemli katman pasif dinamik yükü";
                }
            }
        }
        /// <summary>
        /// Same bullet-and-colon heading form as the active over-water heading.
        /// </summary>
        public static String Pasivepressurecoefficientsoverwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "○Pasive pressure coefficients over water level:";
                }
                else
                {
                    return "○Su seviyesi üstünde pasif basınç katsayıları:";
                }
            }
        }
        /// <summary>
        /// Under-water passive heading, mirroring Activepressurecoefficientsunderwaterlevel.
        /// </summary>
        public static String Pasivepressurecoefficientsunderwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "○Pasive pressure coefficients under water level:";
                }
                else
                {
                    return "○Su seviyesi altında pasif basınç katsayıları:";
                }
            }
        }
        /// <summary>
        /// Title-case heading, parallel to ActiveStaticLoad.
        /// </summary>
        public static String PasiveStaticLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pasive Static Load";
                }
                else
                {
                    return "Pasif Statik Yük";
                }
            }
        }
        /// <summary>
        /// Passive static load of the buoyant layer.
        /// </summary>
        public static String PasivestaticloadfBuoyantLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pasive static load f. Buoyant Layer";
                }
                else
                {
                    return "Suya doygun katman pasif statik yükü";
                }
            }
        }
        /// <summary>
        /// Passive static load of the moist layer.
        /// </summary>
        public static String PasivestaticloadfMoistLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pasive static load f. Moist Layer";
                }
                else
                {
                    return "Nemli katman pasif statik yükü";
                }
            }
        }
        /// <summary>
        /// Passive static load of the moist layer below water level, mirroring the active entry of
        /// the same kind.
        /// </summary>
        public static String PasivestaticloadfMoistLayerbelowwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pasive static load f. Moist Layer below water level";
                }
                else
                {
                    return "Su seviyesi altında nemli zemin pasif statik yükü";
                }
            }
        }
        /// <summary>
        /// Passive dynamic load of the buoyant layer together with its application point.
        /// </summary>
        public static String Passivedynamicloadfrombuoyantlayeranditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive dynamic load from buoyant layer and its application point";
                }
                else
                {
                    return "Suya doygun katman pasif dinamik yükü ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// Moist-layer counterpart with the application point.
        /// </summary>
        public static String Passivedynamicloadfrommoistlayeranditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive dynamic load from moist layer and its application point";
                }
                else
                {
                    return "Nemli katman pasif dinamik yükü ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// The English text ends with a colon and the Turkish text does not.
        /// </summary>
        public static String Passiveforcemultiplier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive force multiplier:";
                }
                else
                {
                    return "Pasif yük çarpanı";
                }
            }
        }
        /// <summary>
        /// Validation text saying passive forces cannot be switched off here; Usepassiveforces is
        /// the option caption.
        /// </summary>
        public static String Passiveforcesmustbeused
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive forces must be used";
                }
                else
                {
                    return "Pasif kuvvetler kullanılmalıdır";
                }
            }
        }
        /// <summary>
        /// Passive counterpart of Activepressurecoefficient.
        /// </summary>
        public static String Passivepressurecoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive pressure coefficient";
                }
                else
                {
                    return "Pasif basınç katsayısı";
                }
            }
        }
        /// <summary>
        /// Dynamic passive coefficient; the Turkish text puts dynamic first.
        /// </summary>
        public static String Passivepressuredynamiccoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive pressure dynamic coefficient";
                }
                else
                {
                    return "Dinamik pasif basınç katsayısı";
                }
            }
        }
        /// <summary>
        /// Static passive coefficient, the pair of the dynamic one.
        /// </summary>
        public static String Passivepressurestaticcoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Passive pressure static coefficient";
                }
                else
                {
                    return "Statik pasif basınç katsayısı";
                }
            }
        }
        /// <summary>
        /// Wall-type name; the Turkish text names a pit foundation.
        /// </summary>
        public static String PitWall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pit Wall";
                }
                else
                {
                    return "Kuyu Temel";
                }
            }
        }
        /// <summary>
        /// Non-elastic zone legend, the counterpart of ElasticZone.
        /// </summary>
        public static String PlasticZone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Plastic Zone";
                }
                else
                {
                    return "Plastik zemin";
                }
            }
        }
        /// <summary>
        /// Prompt shown when a bar operation needs a selection.
        /// </summary>
        public static String Pleaseselectabar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Please select a bar";
                }
                else
                {
                    return "Lütfen bir demir seçiniz";
                }
            }
        }
        /// <summary>
        /// Rate of pressure change per 1 m of depth: with a rate of 2 and 10 at the reference
        /// level, the value 3 m away is 16.
        /// </summary>
        public static String Pressurechangeabovethetopsideofthefoundationfon1mdepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Pressure change above the top side of the foundation fon 1m depth";
                }
                else
                {
                    return "Temel üst kotu altında her 1 m derinlik için basınç değişimi";
                }
            }
        }
        /// <summary>
        /// Project title label.
        /// </summary>
        public static String ProjectName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Project Name";
                }
                else
                {
                    return "Proje ismi";
                }
            }
        }
        /// <summary>
        /// Single word used as a load-type label next to Dead.
        /// </summary>
        public static String Quake
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Quake";
                }
                else
                {
                    return "Deprem";
                }
            }
        }
        /// <summary>
        /// Quake effect of the surcharge on the buoyant layer together with its application point.
        /// </summary>
        public static String Quakeloadfromsurchargeloadonbuoyantlanditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Quake load from surcharge load on buoyant l. and its application point";
                }
                else
                {
                    return "Suya doygun zeminde oluşan sürşarj yükü deprem etkisi ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// The name says dry soil while both texts refer to moist soil; this is the moist-layer
        /// counterpart of the buoyant entry.
        /// </summary>
        public static String Quakeloadfromsurchargeloadondrysoilanditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Quake load from surcharge load on moist soil l. and its application point";
                }
                else
                {
                    return "Nemli zeminde oluşan sürşarj yükü deprem etkisi ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// Active-side water quake load together with its application point.
        /// </summary>
        public static String Quakeloadfromwateronactivesideanditsapplicationpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Quake load from water on active side and its application point";
                }
                else
                {
                    return "Aktif taraf su yükü deprem etkisi ve uygulama noktası";
                }
            }
        }
        /// <summary>
        /// Lower-case unit word; Radian1 is the capitalised form.
        /// </summary>
        public static String radian
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "radian";
                }
                else
                {
                    return "radyan";
                }
            }
        }
        /// <summary>
        /// Capitalised unit name for selectors.
        /// </summary>
        public static String Radian1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Radian";
                }
                else
                {
                    return "Radyan";
                }
            }
        }
        /// <summary>
        /// Generic ratio label.
        /// </summary>
        public static String Ratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Ratio";
                }
                else
                {
                    return "Oran";
                }
            }
        }
        /// <summary>
        /// Both languages give a heading for reinforced concrete design; the English one is in
        /// upper case.
        /// </summary>
        public static String RCDESIGN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "RC DESIGN";
                }
                else
                {
                    return "Betonarme Tasarım";
                }
            }
        }
        /// <summary>
        /// Reinforcement short form in English; the Turkish text is the word for bar.
        /// </summary>
        public static String Reinf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Reinf.";
                }
                else
                {
                    return "Demir";
                }
            }
        }
        /// <summary>
        /// Single-word result heading.
        /// </summary>
        public static String Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Result";
                }
                else
                {
                    return "Sonuç";
                }
            }
        }
        /// <summary>
        /// Notes that shrinkage governed the design; both texts are complete statements.
        /// </summary>
        public static String RotreSicakTas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Designed for shrinkage effect";
                }
                else
                {
                    return "Rötre etkisi ile tasarlandı";
                }
            }
        }
        /// <summary>
        /// Generic section label.
        /// </summary>
        public static String Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Section";
                }
                else
                {
                    return "Kesit";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; the acceleration value follows it.
        /// </summary>
        public static String SeismicAcceleration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Seismic acceleration for wall mass:";
                }
                else
                {
                    return "Duvar kütlesi için deprem ivmesi:";
                }
            }
        }
        /// <summary>
        /// Shown when delete is pressed with no case selected.
        /// </summary>
        public static String Selectthecasetodeletefirst
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Select the case to delete first.";
                }
                else
                {
                    return "Silinecek yüklemeyi seçiniz.";
                }
            }
        }
        /// <summary>
        /// Second prompt of window zoom; its Turkish text names the zoom-window command while the
        /// English text says "Select win".
        /// </summary>
        public static String SelectwinSelectsecondpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Select win: Select second point";
                }
                else
                {
                    return "Pencere ile Yaklaştır: İkinci noktayı seç";
                }
            }
        }
        /// <summary>
        /// Slipping safety label; its English text is identical to those of Shearfactor2 and
        /// Shearfactor3.
        /// </summary>
        public static String Shearfactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Shear factor";
                }
                else
                {
                    return "Kayma güvenliği";
                }
            }
        }
        /// <summary>
        /// English text shared with Shearfactor; the Turkish text limits it to dead loads.
        /// </summary>
        public static String Shearfactor2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Shear factor";
                }
                else
                {
                    return "Ölü yükler altında kayma faktörü";
                }
            }
        }
        /// <summary>
        /// English text shared with Shearfactor; the Turkish text covers dead plus earthquake
        /// loads.
        /// </summary>
        public static String Shearfactor3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Shear factor";
                }
                else
                {
                    return "Ölü ve deprem yükleri altında kayma faktörü";
                }
            }
        }
        /// <summary>
        /// English text identical to FluidDensity's English text.
        /// </summary>
        public static String SıvıÖzAğırlık
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Fluid Density";
                }
                else
                {
                    return "Sıvı Öz Ağırlık";
                }
            }
        }
        /// <summary>
        /// Ends with a colon and precedes the site data.
        /// </summary>
        public static String Sitecharacteristics
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Site characteristics:";
                }
                else
                {
                    return "Saha karakterleri:";
                }
            }
        }
        /// <summary>
        /// Slipping failure headline in all capitals for the dead-loading case.
        /// </summary>
        public static String SLIPPINGSAFETYFACTOREXCEEDEDUNDERDEADLOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "SLIPPING SAFETY FACTOR EXCEEDED UNDER DEAD LOADING";
                }
                else
                {
                    return "KAYMA GÜVENLİĞİ ÖLÜ YÜK ALTINDA SAĞLANAMADI";
                }
            }
        }
        /// <summary>
        /// Quake counterpart of the dead-loading slipping headline.
        /// </summary>
        public static String SLIPPINGSAFETYFACTOREXCEEDEDUNDERQUAKELOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "SLIPPING SAFETY FACTOR EXCEEDED UNDER QUAKE LOADING";
                }
                else
                {
                    return "KAYMA GÜVENLİĞİ DEPREM YÜK ALTINDA SAĞLANAMADI";
                }
            }
        }
        /// <summary>
        /// Section heading for the slipping checks.
        /// </summary>
        public static String Slippingchecks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Slipping checks";
                }
                else
                {
                    return "Kayma Tahkiki";
                }
            }
        }
        /// <summary>
        /// All-caps headline for the dead-loading case of the soil stress check.
        /// </summary>
        public static String SOILALLOWABLESTRESSEXCEEDEDUNDERDEADLOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "SOIL ALLOWABLE STRESS EXCEEDED UNDER DEAD LOADING";
                }
                else
                {
                    return "ÖLÜ YÜKLER ALTINDA ZEMİN EMNİYET GERİLMESİ AŞILDI";
                }
            }
        }
        /// <summary>
        /// Quake counterpart of the soil stress headline.
        /// </summary>
        public static String SOILALLOWABLESTRESSEXCEEDEDUNDERQUAKELOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "SOIL ALLOWABLE STRESS EXCEEDED UNDER QUAKE LOADING";
                }
                else
                {
                    return "DEPREM YÜKLERİ ALTINDA ZEMİN EMNİYET GERİLMESİ AŞILDI";
                }
            }
        }
        /// <summary>
        /// Title-cased label; ZeminEmnGer is the short header form.
        /// </summary>
        public static String SoilAllowableStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil Allowable Stress";
                }
                else
                {
                    return "Zemin emniyet gerilmesi";
                }
            }
        }
        /// <summary>
        /// Section heading for soil stress checks.
        /// </summary>
        public static String SoilAllowableStressChecks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil Allowable Stress Checks";
                }
                else
                {
                    return "Zemin gerilme güvenliği";
                }
            }
        }
        /// <summary>
        /// The Turkish text names a slope angle.
        /// </summary>
        public static String Soilangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil angle";
                }
                else
                {
                    return "Şev açısı";
                }
            }
        }
        /// <summary>
        /// Carries the Φ symbol in both languages.
        /// </summary>
        public static String SoilinternalFrictionAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil internal Friction Angle(Φ)";
                }
                else
                {
                    return "Zemin iç sürtünme açısı(Φ)";
                }
            }
        }
        /// <summary>
        /// Heading for the soil safety section.
        /// </summary>
        public static String Soilsafetycalculations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil safety calculations";
                }
                else
                {
                    return "Zemin güvenlik hesapları";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; precedes the spring-based stress values.
        /// </summary>
        public static String Soilstressesaccordingtospringreactions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil stresses according to spring reactions:";
                }
                else
                {
                    return "Yay reyaksiyonları ile hesaplanan zemin gerilmeleri:";
                }
            }
        }
        /// <summary>
        /// Label for soil stress pressure.
        /// </summary>
        public static String Soilstresspressure
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil stress pressure";
                }
                else
                {
                    return "Zemin gerilme basıncı";
                }
            }
        }
        /// <summary>
        /// Carries the μ symbol in both languages.
        /// </summary>
        public static String SoilWallFrictioncoeff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil-Wall Friction coeff.(μ)";
                }
                else
                {
                    return "Zemin-Duvar sürtünme katsayısı(μ)";
                }
            }
        }
        /// <summary>
        /// English text identical to BazıAyarlarGeçersiz's English text.
        /// </summary>
        public static String Someoptionsareinvalid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Some options are invalid";
                }
                else
                {
                    return "Bazı seçenekler geçerli değil";
                }
            }
        }
        /// <summary>
        /// Report title for console walls, carrying a product name that is the same in both
        /// languages.
        /// </summary>
        public static String LantaViaconsolewallcalculations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "LantaVia console wall calculations";
                }
                else
                {
                    return "LantaVia konsol duvar hesabı";
                }
            }
        }
        /// <summary>
        /// Gravity-wall report title in the same style.
        /// </summary>
        public static String LantaViaGravityWallAnalysis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "LantaVia Gravity Wall Analysis";
                }
                else
                {
                    return "LantaVia Ağırlıklı İstinat Duvarı Analizi";
                }
            }
        }
        /// <summary>
        /// Pit-wall report title in the same style.
        /// </summary>
        public static String LantaViaPitWallCalculations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "LantaVia Pit Wall Calculations";
                }
                else
                {
                    return "LantaVia Kuyu Temel Hesabı";
                }
            }
        }
        /// <summary>
        /// Heading for static loads.
        /// </summary>
        public static String StaticLoads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Static Loads";
                }
                else
                {
                    return "Statik Yükler";
                }
            }
        }
        /// <summary>
        /// Full-length label; ÇelikDayanımı is the short form.
        /// </summary>
        public static String Steelallowablestress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Steel allowable stress";
                }
                else
                {
                    return "Çelik emniyet gerilmesi";
                }
            }
        }
        /// <summary>
        /// Lead-in that precedes the max and min values.
        /// </summary>
        public static String StresscheckMaxandMinstressesare
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Stress check:  Max and Min stresses are";
                }
                else
                {
                    return "Gerilme kontrolü:  Max ve Min gerilmeler";
                }
            }
        }
        /// <summary>
        /// Short saturated-density header.
        /// </summary>
        public static String SuyaDZÖzk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Bou. S. Den";
                }
                else
                {
                    return "Suya D. Z. Özk.";
                }
            }
        }
        /// <summary>
        /// Over-length bar warning; the English text is written as a single run-together word.
        /// </summary>
        public static String Thebarlengthisbiggerthanspecifiedintheoptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Thebarlengthisbiggerthanspecifiedintheoptions";
                }
                else
                {
                    return "Demir boyu seçeneklerde belirtilenden daha uzun.";
                }
            }
        }
        /// <summary>
        /// Leaves a parenthesis open for the minimum value, which the following text has to close.
        /// </summary>
        public static String Thebarpercentegeislessthanminimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bar percentege is less than minimum(";
                }
                else
                {
                    return "Donatı pursantajı minimumum altında(";
                }
            }
        }
        /// <summary>
        /// Maximum counterpart with the same open parenthesis.
        /// </summary>
        public static String Thebarpercentegeismorethanmaximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bar percentege is more than maximum(";
                }
                else
                {
                    return "Donatı pursantajı maksimumdan fazla(";
                }
            }
        }
        /// <summary>
        /// Spacing minimum; the parenthesis is left open.
        /// </summary>
        public static String Thebarspacingislessthanminimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bar spacing is less than minimum(";
                }
                else
                {
                    return "Donatı aralığı minimundan az(";
                }
            }
        }
        /// <summary>
        /// Spacing maximum; the parenthesis is left open.
        /// </summary>
        public static String Thebarspacingismorethanmaximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bar spacing is more than maximum(";
                }
                else
                {
                    return "Donatı aralığı maksimumdan fazla(";
                }
            }
        }
        /// <summary>
        /// Underscores mark the same break point in both texts, and both state the same 100 cm
        /// spacing.
        /// </summary>
        public static String Thebarsthatwillbeimportedfrombuildingprojectwereassignedwithspacing100cm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bars that will be imported from building_project were assigned with spacing 100cm.";
                }
                else
                {
                    return "Bina projesinden okunarak buraya işlenecek_donatılar aralıkları 100cm olarak burakılmıştır.";
                }
            }
        }
        /// <summary>
        /// Short form of the imported-bars notice.
        /// </summary>
        public static String Thebarswillbeimportedfrombuildingproject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bars will be imported from building project";
                }
                else
                {
                    return "Demirler bina projesinden işlenecek";
                }
            }
        }
        /// <summary>
        /// Bottom value of the active static load in the dry layer; the Turkish text calls it
        /// moist.
        /// </summary>
        public static String Thebottomloadvalueofactivestaticloadfromdrylayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of active static load from dry layer";
                }
                else
                {
                    return "Nemli tabakada aktif statik yükün en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Saturated-layer counterpart.
        /// </summary>
        public static String Thebottomloadvalueofactivestaticloadfromsaturatedlayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of active static load from saturated layer";
                }
                else
                {
                    return "Suya doymuş tabakada aktif statik yükün en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Dry-layer live load bottom value; the Turkish text again calls it moist.
        /// </summary>
        public static String Thebottomloadvalueofliveloadfromdrylayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of live load from dry layer";
                }
                else
                {
                    return "Nemli tabakada hareketli yükün en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Saturated-layer live load counterpart.
        /// </summary>
        public static String Thebottomloadvalueofliveloadfromsaturatedlayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of live load from saturated layer";
                }
                else
                {
                    return "Suya doymuş tabakada hareketli yükün en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Passive static bottom value, dry layer.
        /// </summary>
        public static String Thebottomloadvalueofpassivestaticloadfromdrylayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of passive static load from dry layer";
                }
                else
                {
                    return "Nemli tabakada pasif statik yükün en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Passive static bottom value, saturated layer.
        /// </summary>
        public static String Thebottomloadvalueofpassivestaticloadfromsaturatedlayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of passive static load from saturated layer";
                }
                else
                {
                    return "Suya doymuş tabakada pasif statik yükün en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Bottom value of the water pressure.
        /// </summary>
        public static String Thebottomloadvalueofwaterpressure
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The bottom load value of water pressure";
                }
                else
                {
                    return "Su basıncının en alt seviyedeki değeri";
                }
            }
        }
        /// <summary>
        /// Says the finite element solution is unavailable or the wall is unsafe, and that the
        /// classic method is used instead.
        /// </summary>
        public static String Thecalculationscannotbedonewithfiniteelementmethodorthewallisnotsafe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The calculations can not be done with finite element method or the wall is not safe. Classic metod will be used.";
                }
                else
                {
                    return "Hesaplar sonlu eleman metoduyla yapılamaz veya duvar güvenli değil. Klasik çözüm metodu kullanılacak";
                }
            }
        }
        /// <summary>
        /// Reported for a file that fails to read consistently.
        /// </summary>
        public static String Thefileisnotconsistentitmaybedamaged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The file is not consistent, it may be damaged";
                }
                else
                {
                    return "Dosya tutarlı değil, bozulmuş olabilir";
                }
            }
        }
        /// <summary>
        /// The model opened but its results did not; the text asks for a fresh analysis.
        /// </summary>
        public static String Thefileopenedbuttheresultscouldntbereadreanalysethemodel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The file opened, but the results couldn't be read, reanalyse the model";
                }
                else
                {
                    return "Dosya açıldı fakat çözüm sonuçları okunamadı, yeniden analiz yapın";
                }
            }
        }
        /// <summary>
        /// Heading for the iteration table that the long explanation text refers to.
        /// </summary>
        public static String Thefiniteelementsolutionstodeterminetheelasticsoilregion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The finite element solutions to determine the elastic soil region";
                }
                else
                {
                    return "Zemin elastik kısmını belirlemek için yapılan sonlu eleman hesapları";
                }
            }
        }
        /// <summary>
        /// Explains that the driving and resisting forces from the finite element model are equal
        /// and that the friction force is added on top: with 40 each and 10 of friction the factor
        /// is (40 + 10) / 40 = 1.25.
        /// </summary>
        public static String TheforcescausingslippingandagainstslippingcalculatedfromFEmodel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The forces causing slipping and against slipping calculated from FE model, so they are equal.  The slipping factor found by adding the friction force to against slipping forces and dividing to causing slipping forces.";
                }
                else
                {
                    return "Kaydırmaya engel kuvvetler ve kaydırıcı kuvvetler sonlu eleman kısmından bulunduğu için birbirine eşittir. Kaydırmaya engel kuvvetlere sürtünme kuvveti eklenip kaydırıcı kuvvetlere bölünerek güvenlik faktörü elde edilmiştir.";
                }
            }
        }
        /// <summary>
        /// Notes that the drawn loads are to scale for a 1 m wall.
        /// </summary>
        public static String Theloadsarescaled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The loads are scaled (for 1m wall)";
                }
                else
                {
                    return "Yükler orantılı çizilmiştir (1m duvar için)";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; the depth value follows it.
        /// </summary>
        public static String Theneededheightofthefoundationforforceequilibrium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The needed height of the foundation for force equilibrium:";
                }
                else
                {
                    return "Yük dengelemesi için gerekli temel yüksekliği:";
                }
            }
        }
        /// <summary>
        /// Notes a negative moment set to zero; the Turkish text attributes it to passive loads
        /// without the "probably".
        /// </summary>
        public static String Thenegativemomentvalueissetto0proboblybecauseofpassiveloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The negative moment value is set to 0 (probobly because of passive loads)";
                }
                else
                {
                    return "Negatif moment bulundu, 0 olarak alındı (Pasif yük etkisi)";
                }
            }
        }
        /// <summary>
        /// Dead-load warning saying the passive forces exceed the active forces and are taken as
        /// equal.
        /// </summary>
        public static String Thepassiveforcesfromdeadloadsaregreater
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "WARNING: The passive forces from dead loads are greater than active forces, they accepted as equal.";
                }
                else
                {
                    return "UYARI: Ölü yüklerde pasif yüklerden gelen basınç aktif yüklere göre daha fazla, bunlar eşit alındı";
                }
            }
        }
        /// <summary>
        /// Seismic counterpart of the dead-load warning.
        /// </summary>
        public static String Thepassiveforcesfromseismicloadsaregreater
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "WARNING: The passive forces from seismic loads are greater than active forces, they accepted as equal.";
                }
                else
                {
                    return "UYARI: Deprem yüklerinde pasif yüklerden gelen basınç aktif yüklere göre daha fazla, bunlar eşit alındı";
                }
            }
        }
        /// <summary>
        /// The name says dead loads while both texts speak of seismic water forces.
        /// </summary>
        public static String Thepassivewaterforcesfromdeadloadsaregreater
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "WARNING: The passive forces from seismic loads (water)  are greater than active forces, they accepted as equal.";
                }
                else
                {
                    return "UYARI: Deprem yüklerinde(su) pasif yüklerden gelen basınç aktif yüklere göre daha fazla, bunlar eşit alındı";
                }
            }
        }
        /// <summary>
        /// Labels the point where active and passive pressures meet, which is the boundary
        /// described in the explanation text.
        /// </summary>
        public static String Thepointthattheactiveandpassivepressureareequal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The point that the active and passive pressure are equal";
                }
                else
                {
                    return "Aktif ve pasif basıncın birbirine eşit olduğu nokta";
                }
            }
        }
        /// <summary>
        /// Pressure at the top of the foundation.
        /// </summary>
        public static String Thepressureonthetopsideofthefoundation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The pressure on the top side of the foundation";
                }
                else
                {
                    return "Temel üst kotu seviyesinde basınç";
                }
            }
        }
        /// <summary>
        /// The Turkish text means "in the design", and typesofbarused completes the same sentence
        /// in both languages.
        /// </summary>
        public static String Thereare2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "There are";
                }
                else
                {
                    return "Tasarımda";
                }
            }
        }
        /// <summary>
        /// Leaves "C(" open in both languages, so the coordinates and the closing parenthesis
        /// follow.
        /// </summary>
        public static String TheresultsareforpointC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The results are for point: C(";
                }
                else
                {
                    return "Hesapta kullanılan nokta: C(";
                }
            }
        }
        /// <summary>
        /// States that the stresses under the foundation come from the spring forces.
        /// </summary>
        public static String Thesoilstressesunderthefoundationcalculatedfromthespringreactions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The soil stresses under the foundation calculated from the spring reactions.";
                }
                else
                {
                    return "Temel altındaki zemin gerilmeleri yay kuvvetlerinden hesaplanmıştır";
                }
            }
        }
        /// <summary>
        /// Variant wording of Couldnotsolvethesystem.
        /// </summary>
        public static String Thesystemisunsolvable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The system is unsolvable";
                }
                else
                {
                    return "Sistem çözülemez";
                }
            }
        }
        /// <summary>
        /// States that the later checks use the finite element results.
        /// </summary>
        public static String ThesystemsolvedwithfiniteelementmethodTherequiredcheckswillbedonefromtheresultsofFEM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The system solved with finite element method. The required checks will be done from the results of FEM";
                }
                else
                {
                    return "Sistem sonlu elemanlar metodu ile çözüldü. Bundan sonraki güvenlik kontrolleri SEM sonuçlarına göre yapılacaktır.";
                }
            }
        }
        /// <summary>
        /// Negative counterpart of the solved-with-FEM message.
        /// </summary>
        public static String ThesystemwasnotsolvedwithFEM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The system was not solved with FEM";
                }
                else
                {
                    return "Sistem sonlu eleman metodu ile çözülmedi";
                }
            }
        }
        /// <summary>
        /// Overturning force at or below zero under dead plus seismic loads.
        /// </summary>
        public static String Thetotalforcecausingoverturningislessthanorequalto0underdeadandseismicloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The total force causing overturning is less than or equal to 0 under dead and seismic loads";
                }
                else
                {
                    return "Ölü ve deprem yükleri altında devirmeye çalışan kuvvet 0 veya negatif";
                }
            }
        }
        /// <summary>
        /// Dead-load-only counterpart.
        /// </summary>
        public static String Thetotalforcecausingoverturningislessthanorequalto0underdeadloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The total force causing overturning is less than or equal to 0 under dead loads";
                }
                else
                {
                    return "Ölü yükler altında devirmeye çalışan kuvvet 0 veya negatif";
                }
            }
        }
        /// <summary>
        /// Slipping force at or below zero under dead plus seismic loads.
        /// </summary>
        public static String Thetotalforcecausingslippingislessthanorequalto0underdeadandseismicloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The total force causing slipping is less than or equal to 0 under dead and seismic loads.";
                }
                else
                {
                    return "Ölü yükler ve deprem yükleri altında kaydırıcı kuvvetler toplamı 0 veya daha az";
                }
            }
        }
        /// <summary>
        /// Dead-load-only slipping counterpart.
        /// </summary>
        public static String Thetotalforcecausingslippingislessthanorequalto0underdeadloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The total force causing slipping is less than or equal to 0 under dead loads.";
                }
                else
                {
                    return "Ölü yükler altında kaydırıcı kuvvetler toplamı 0 veya daha az";
                }
            }
        }
        /// <summary>
        /// G+Q resisting moment; the value follows it.
        /// </summary>
        public static String ThetotalmomentGQagainstoverturningis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The total moment (G+Q) against overturning is";
                }
                else
                {
                    return "Devrilmeyi engelleyici toplam moment (G+Q)";
                }
            }
        }
        /// <summary>
        /// G+Q+E version of the same resisting moment.
        /// </summary>
        public static String ThetotalmomentGQEagainstoverturningis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The total moment (G+Q+E) against overturning is";
                }
                else
                {
                    return "Devrilmeyi engelleyici toplam moment (G+Q+E)";
                }
            }
        }
        /// <summary>
        /// The Turkish text ends with a colon and the English text does not; the version number
        /// follows either way.
        /// </summary>
        public static String Theversionoffileis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The version of file is";
                }
                else
                {
                    return "Seçilen dosya sürümü :";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; precedes the list of working points.
        /// </summary>
        public static String Theworkingpointsofthefoundation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "The working points of the foundation:";
                }
                else
                {
                    return "Temelin çalışan noktaları:";
                }
            }
        }
        /// <summary>
        /// Condition text: the calculation is possible only with zero cohesion.
        /// </summary>
        public static String Thiscalculationcanbedoneonlyifcohesion0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "This calculation can be done only if cohesion=0";
                }
                else
                {
                    return "Bu hesap kohezyon değeri sıfır ise yapılabilir";
                }
            }
        }
        /// <summary>
        /// Lower-case unit word; TonForce1 is the capitalised form.
        /// </summary>
        public static String tonforce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "tonforce";
                }
                else
                {
                    return "tonkuvvet";
                }
            }
        }
        /// <summary>
        /// Camel-cased unit for selectors.
        /// </summary>
        public static String TonForce1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "TonForce";
                }
                else
                {
                    return "TonKuvvet";
                }
            }
        }
        /// <summary>
        /// The name follows the Turkish text; the English text is the word for total.
        /// </summary>
        public static String Toplam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total";
                }
                else
                {
                    return "Toplam";
                }
            }
        }
        /// <summary>
        /// Driving-force label for the slipping check.
        /// </summary>
        public static String Totalforcecausingslipping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total force causing slipping";
                }
                else
                {
                    return "Kaydırıcı kuvvetlerin toplamı";
                }
            }
        }
        /// <summary>
        /// Resisting-force label for the slipping check.
        /// </summary>
        public static String Totalloadagainsslipping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total force agains slipping";
                }
                else
                {
                    return "Kaymaya direnç gösteren toplam kuvvet";
                }
            }
        }
        /// <summary>
        /// Ends with a colon; the balanced load follows it.
        /// </summary>
        public static String Totalloadinequilibrium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total load in equilibrium:";
                }
                else
                {
                    return "Dengelemede oluşan toplam yük:";
                }
            }
        }
        /// <summary>
        /// All-caps seismic headline for the global-collapse check.
        /// </summary>
        public static String TOTALLYCOLLAPSINGSAFETYFACTOREXCEEDEDUNDERSEISMICLOADING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "TOTALLY COLLAPSING SAFETY FACTOR EXCEEDED UNDER SEISMIC LOADING";
                }
                else
                {
                    return "TOPTAN GÖÇME GÜVENLİĞİ DEPREMLİ DURUMDA SAĞLANAMADI";
                }
            }
        }
        /// <summary>
        /// Ends with a colon and heads the collapse calculations.
        /// </summary>
        public static String TotallyCollapsingCalculation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Totally Collapsing Calculation:";
                }
                else
                {
                    return "Toptan göçme hesapları:";
                }
            }
        }
        /// <summary>
        /// Global-collapse safety factor label.
        /// </summary>
        public static String Totallycollapsingfactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Totally collapsing factor";
                }
                else
                {
                    return "Toptan göçme güvenliği";
                }
            }
        }
        /// <summary>
        /// Moment from the buoyant layer.
        /// </summary>
        public static String Totalmomentduetobouantsoillayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total moment due to bouant soil layer";
                }
                else
                {
                    return "Suya doygun katmandan gelen toplam moment";
                }
            }
        }
        /// <summary>
        /// Moment from the moist layer.
        /// </summary>
        public static String Totalmomentduetomoistsoillayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total moment due to moist soil layer";
                }
                else
                {
                    return "Nemli katmandan gelen toplam moment";
                }
            }
        }
        /// <summary>
        /// Moment from the surcharge load.
        /// </summary>
        public static String Totalmomentduetosurchageload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total moment due to surchage load";
                }
                else
                {
                    return "Sürşarj yükünden gelen toplam moment";
                }
            }
        }
        /// <summary>
        /// Moment from water uplift.
        /// </summary>
        public static String Totalmomentduetowaterlifting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total moment due to water lifting";
                }
                else
                {
                    return "Suyun kaldırma kuvvetinden gelen toplam moment";
                }
            }
        }
        /// <summary>
        /// Active plus passive pressure total, as used in the explanation text.
        /// </summary>
        public static String TotalpressureActivePasive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total pressure (Active+Pasive)";
                }
                else
                {
                    return "Toplam Basınç (Aktif+Pasif)";
                }
            }
        }
        /// <summary>
        /// Vertical load from the buoyant layer.
        /// </summary>
        public static String Totalverticalloadduetobouantsoillayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total vertical load due to bouant soil layer";
                }
                else
                {
                    return "Suya doygun katmandan gelen toplam düşey yük";
                }
            }
        }
        /// <summary>
        /// Vertical load from the moist layer.
        /// </summary>
        public static String Totalverticalloadduetomoistsoillayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total vertical load due to moist soil layer";
                }
                else
                {
                    return "Nemli katmandan gelen toplam düşey yük";
                }
            }
        }
        /// <summary>
        /// Vertical load from the surcharge load.
        /// </summary>
        public static String Totalverticalloadduetosurchageload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total vertical load due to surchage load";
                }
                else
                {
                    return "Sürşarj yükünden gelen toplam düşey yük";
                }
            }
        }
        /// <summary>
        /// Vertical load from water uplift.
        /// </summary>
        public static String Totalverticalloadduetowaterlifting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Total vertical load due to water lifting";
                }
                else
                {
                    return "Suyun kaldırma kuvvetinden gelen toplam düşey yük";
                }
            }
        }
        /// <summary>
        /// Completes the Thereare2 sentence: "There are" 3 "types of bar used".
        /// </summary>
        public static String typesofbarused
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "types of bar used";
                }
                else
                {
                    return "değişik demir kullanıldı";
                }
            }
        }
        /// <summary>
        /// Upper-limit shear message.
        /// </summary>
        public static String Ultimatevalueofshearforceexceed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Ultimate value of shear force exceed";
                }
                else
                {
                    return "Kesme kuvveti üst sınırı aşıldı";
                }
            }
        }
        /// <summary>
        /// The Turkish text wraps its words in parentheses and the English text does not.
        /// </summary>
        public static String underdeadandseismicloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead and seismic loads";
                }
                else
                {
                    return "(ölü ve deprem yükleri altında)";
                }
            }
        }
        /// <summary>
        /// English text shared with underdeadandseismicloads3; the Turkish text is a "came out
        /// greater" ending.
        /// </summary>
        public static String underdeadandseismicloads2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead and seismic loads.";
                }
                else
                {
                    return "den daha büyük çıktı";
                }
            }
        }
        /// <summary>
        /// Same English text as the previous entry; the Turkish ending says "smaller".
        /// </summary>
        public static String underdeadandseismicloads3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead and seismic loads.";
                }
                else
                {
                    return "den daha küçük çıktı";
                }
            }
        }
        /// <summary>
        /// Parenthesised in both languages, unlike the seismic variant above.
        /// </summary>
        public static String underdeadloads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "(under dead loads)";
                }
                else
                {
                    return "(ölü yükler altında)";
                }
            }
        }
        /// <summary>
        /// Greater-than Turkish ending; its English text is shared by underdeadloads2 to
        /// underdeadloads5.
        /// </summary>
        public static String underdeadloads2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead loads.";
                }
                else
                {
                    return "den daha büyük çıktı";
                }
            }
        }
        /// <summary>
        /// Smaller-than Turkish ending.
        /// </summary>
        public static String underdeadloads3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead loads.";
                }
                else
                {
                    return "den daha küçük çıktı";
                }
            }
        }
        /// <summary>
        /// Turkish ending for "greater than or equal" under dead loads.
        /// </summary>
        public static String underdeadloads4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead loads.";
                }
                else
                {
                    return "dan daha büyük veya eşit(ölü yükler)";
                }
            }
        }
        /// <summary>
        /// Turkish ending for "SMALLER" under dead loads.
        /// </summary>
        public static String underdeadloads5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead loads.";
                }
                else
                {
                    return "dan daha KÜÇÜK(ölü yükler)";
                }
            }
        }
        /// <summary>
        /// Seismic "SMALLER" ending in Turkish.
        /// </summary>
        public static String underdeadseismicloads5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead and seismic loads.";
                }
                else
                {
                    return "dan daha KÜÇÜK(ölü ve deprem yükleri)";
                }
            }
        }
        /// <summary>
        /// Seismic "greater than or equal" ending in Turkish.
        /// </summary>
        public static String underdeadseismicloads6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "under dead and seismic loads.";
                }
                else
                {
                    return "dan daha büyük veya eşit(ölü ve deprem yükleri)";
                }
            }
        }
        /// <summary>
        /// Heading for unit settings.
        /// </summary>
        public static String Units
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Units";
                }
                else
                {
                    return "Birimler";
                }
            }
        }
        /// <summary>
        /// Positive option caption paired with Donotuse.
        /// </summary>
        public static String Use
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Use";
                }
                else
                {
                    return "Kullan";
                }
            }
        }
        /// <summary>
        /// Option caption; Passiveforcesmustbeused is the matching validation text.
        /// </summary>
        public static String Usepassiveforces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Use passive forces";
                }
                else
                {
                    return "Pasif yükleri kulan";
                }
            }
        }
        /// <summary>
        /// Option caption for the overturning check.
        /// </summary>
        public static String Useverticalcomponentsofactivepressuresinoverturningcheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Use vertical components of active pressures in overturning check";
                }
                else
                {
                    return "Devrilme tahkikinde aktif yüklerin düşey bileşenini kullan";
                }
            }
        }
        /// <summary>
        /// The "--&gt;" marker appears only in the English text.
        /// </summary>
        public static String Usingmaximumspacing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "-->Using maximum spacing";
                }
                else
                {
                    return "Ayarlardaki maksimum aralık geçerli";
                }
            }
        }
        /// <summary>
        /// Same English-only "--&gt;" marker as Usingmaximumspacing.
        /// </summary>
        public static String Usingminimumpercentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "-->Using minimum percentage";
                }
                else
                {
                    return "Minimum pursantaj kullanılıyor";
                }
            }
        }
        /// <summary>
        /// Generic value column.
        /// </summary>
        public static String Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Value";
                }
                else
                {
                    return "Değer";
                }
            }
        }
        /// <summary>
        /// Fragment placed after a list of values; the limit follows it.
        /// </summary>
        public static String valuesmustbesmallerthen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "values must be smaller then";
                }
                else
                {
                    return "değerleri daha küçük olmalı";
                }
            }
        }
        /// <summary>
        /// Face names used in the reinforcement tables.
        /// </summary>
        public static String Wallbackface
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall back face";
                }
                else
                {
                    return "Duvar arka yüz";
                }
            }
        }
        /// <summary>
        /// Wall base section name.
        /// </summary>
        public static String WallBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall Base section";
                }
                else
                {
                    return "Perde Tabanı";
                }
            }
        }
        /// <summary>
        /// Heading for the wall calculations.
        /// </summary>
        public static String Wallcalculations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall calculations";
                }
                else
                {
                    return "Duvar hesapları";
                }
            }
        }
        /// <summary>
        /// Wall mid-height section name.
        /// </summary>
        public static String Wallcenter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall center section";
                }
                else
                {
                    return "Perde orta kesit";
                }
            }
        }
        /// <summary>
        /// Ends with "=" so the value follows it directly.
        /// </summary>
        public static String WallCenterofGravity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall Center of Gravity=";
                }
                else
                {
                    return "Duvar ağırlık merkezi =";
                }
            }
        }
        /// <summary>
        /// The English text starts with ", " and the Turkish text does not, so it joins differently
        /// after a previous value.
        /// </summary>
        public static String WallCOG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return ", Wall COG =";
                }
                else
                {
                    return "Duvar A.M. =";
                }
            }
        }
        /// <summary>
        /// Heading for the wall dimensions.
        /// </summary>
        public static String WallDimensions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall Dimensions";
                }
                else
                {
                    return "Duvar boyutları";
                }
            }
        }
        /// <summary>
        /// Validation text for invalid dimensions.
        /// </summary>
        public static String Walldimensionsareinvalid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall dimensions are invalid.";
                }
                else
                {
                    return "Duvar ölçüleri geçerli değil";
                }
            }
        }
        /// <summary>
        /// Caption for the sample wall.
        /// </summary>
        public static String WallExample
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall Example";
                }
                else
                {
                    return "Duvar örneği";
                }
            }
        }
        /// <summary>
        /// Front face, the pair of Wallbackface.
        /// </summary>
        public static String Wallfrontface
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall front face";
                }
                else
                {
                    return "Duvar ön yüz";
                }
            }
        }
        /// <summary>
        /// Horizontal wall reinforcement label.
        /// </summary>
        public static String Wallhorizontal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall horizontal";
                }
                else
                {
                    return "Perde Yatay";
                }
            }
        }
        /// <summary>
        /// Wall length label.
        /// </summary>
        public static String WallLen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall Length";
                }
                else
                {
                    return "Duvar Uzunluğu";
                }
            }
        }
        /// <summary>
        /// Quake load from the wall's own mass.
        /// </summary>
        public static String WallMassQuakeLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall Mass Quake Load";
                }
                else
                {
                    return "Duvar Kütlesi Deprem Yükü";
                }
            }
        }
        /// <summary>
        /// Validation text for wall options that do not fit together.
        /// </summary>
        public static String Walloptionsarenotcorrect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall options are not correct";
                }
                else
                {
                    return "Duvar seçenekleri uyumlu değil";
                }
            }
        }
        /// <summary>
        /// Carries the δd symbol only in the English text.
        /// </summary>
        public static String WallSoilFrictionAngleoverwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall-Soil Friction Angle over water level(δd)";
                }
                else
                {
                    return "Zemin su yüks. üstünde Duvar-Zemin sürtünme açısıl(δd)";
                }
            }
        }
        /// <summary>
        /// Under-water counterpart of the friction entry, without a symbol.
        /// </summary>
        public static String WallSoilfrictionunderwaterlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall/Soil friction under water level";
                }
                else
                {
                    return "Su seviyesi altında Duvar/Zemin sürtünmesi";
                }
            }
        }
        /// <summary>
        /// Active side is tied to the right, as in the height label.
        /// </summary>
        public static String Wallsurfaceangleonactiverightside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall surface angle on active(right) side";
                }
                else
                {
                    return "Aktif(sağ) tarafta duvar açısı";
                }
            }
        }
        /// <summary>
        /// The English text says key; the Turkish text is the word the key entries share.
        /// </summary>
        public static String Walltooth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall key section";
                }
                else
                {
                    return "Duvar Diş";
                }
            }
        }
        /// <summary>
        /// Key face name.
        /// </summary>
        public static String Walltoothface
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall key face";
                }
                else
                {
                    return "Duvar diş yüz";
                }
            }
        }
        /// <summary>
        /// Wall top section name.
        /// </summary>
        public static String Walltopsection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall top section";
                }
                else
                {
                    return "Perde üst kesit";
                }
            }
        }
        /// <summary>
        /// Ends with "=" like WallCenterofGravity.
        /// </summary>
        public static String Wallweight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wall weight =";
                }
                else
                {
                    return "Duvar Ağırlığı =";
                }
            }
        }
        /// <summary>
        /// All-caps caption; Warning is the mixed-case form.
        /// </summary>
        public static String WARNING2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "WARNING";
                }
                else
                {
                    return "UYARI";
                }
            }
        }
        /// <summary>
        /// Mixed-case caption.
        /// </summary>
        public static String Warning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Warning";
                }
                else
                {
                    return "Uyarı";
                }
            }
        }
        /// <summary>
        /// Warning that the active force is taken as zero when cohesion exceeds it.
        /// </summary>
        public static String WarningCohesionforcesarebiggerthanactiveforceactiveforceistakenaszero
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Warning: Cohesion forces are bigger than active force, active force is taken as zero";
                }
                else
                {
                    return "Dikkat: Kohezyon yükleri aktif yüklerden büyük, aktif yük sıfır alındı";
                }
            }
        }
        /// <summary>
        /// Explains the stress table: p are the original stresses, p* the redistributed ones, and x
        /// the start and end points.
        /// </summary>
        public static String warningsoilstress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Different soil stresses for different combinations are listed below. Redistrubition of tension stress and ductility factor(for design combinations) are taken into consideration. The p values are original stresses, p* values are after redistrubution(if available), x are start point and end point";
                }
                else
                {
                    return "Aşağıdaki tabloda değişik yüklemeler için zemin gerilmesi verilmiştir. Zeminden ayrılmadan dolayı gerilmenin yeniden dağılması ve betonarm tasarımda kullanılacak yüklemelerde süneklilik katsayısı hesaba alınmıştır.P değerleri gerilmeleri, P* değerleri düzeltimliş gerilmeleri(eğer yapılabiliyorsa), x değerleri ise gerilme başlangıç bitiş noktalarını gösterir";
                }
            }
        }
        /// <summary>
        /// Static water pressure on the active side.
        /// </summary>
        public static String WaterPressureonactiveside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Water Pressure on active side";
                }
                else
                {
                    return "Aktif taraf su basıncı";
                }
            }
        }
        /// <summary>
        /// Passive-side counterpart.
        /// </summary>
        public static String WaterPressureonpasiveside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Water Pressure on pasive side";
                }
                else
                {
                    return "Pasif su basıncı";
                }
            }
        }
        /// <summary>
        /// Weight header in short form.
        /// </summary>
        public static String Weig_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wght.";
                }
                else
                {
                    return "Ağ.";
                }
            }
        }
        /// <summary>
        /// Full-length label.
        /// </summary>
        public static String Weight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Weight";
                }
                else
                {
                    return "Ağırlık";
                }
            }
        }
        /// <summary>
        /// Left-zone weight; the value follows it.
        /// </summary>
        public static String Weightofthedrywetsectionofleftwallzoneis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Weight of the dry/wet section of left wall zone is";
                }
                else
                {
                    return "Sol taraf Nemli/S.doygun parçaların ağırlığı";
                }
            }
        }
        /// <summary>
        /// Right-zone weight; the English text says moist/bou. where the left-zone entry says
        /// dry/wet.
        /// </summary>
        public static String Weightofthedrywetsectionofrightwallzoneis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Weight of the moist/bou. section of right wall zone is";
                }
                else
                {
                    return "Sağ taraf Nemli/S.doygun parçaların ağırlığı";
                }
            }
        }
        /// <summary>
        /// Carries the γs symbol in both languages.
        /// </summary>
        public static String WetsaturatedtofluidSoilDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Wet(saturated to fluid) Soil Density(γs)";
                }
                else
                {
                    return "Suya doymuş zemin özkütlesi(γs)";
                }
            }
        }
        /// <summary>
        /// Quotes the option name with escaped quotes in both languages.
        /// </summary>
        public static String WordtablecolorfillerrordisableFillWordtableswithcoloroptioninprogramsettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Word table color fill error, disable \"Fill Word tables with color\" option in program settings";
                }
                else
                {
                    return "Word tabloları boyama hatası, \"Word tablolarının içini boya\" seçeneğini ayarlar kısmından kapatınız.";
                }
            }
        }
        /// <summary>
        /// Short header form of ImportanceFactor.
        /// </summary>
        public static String YapiOnemKats
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Importance fac.";
                }
                else
                {
                    return "Yapi Onem K.";
                }
            }
        }
        /// <summary>
        /// Button caption paired with No.
        /// </summary>
        public static String Yes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Yes";
                }
                else
                {
                    return "Evet";
                }
            }
        }
        /// <summary>
        /// Short soil-stress header.
        /// </summary>
        public static String ZeminEmnGer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil Allow.Str.";
                }
                else
                {
                    return "Zemin Emn. Ger.";
                }
            }
        }
        /// <summary>
        /// Short friction-angle header.
        /// </summary>
        public static String ZeminSürtAçısı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil fric. Ang.";
                }
                else
                {
                    return "Zemin Sürt. Açısı";
                }
            }
        }
        /// <summary>
        /// Short soil-wall friction-angle header.
        /// </summary>
        public static String ZmnDvrsürtaçı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil-Wall fric. ang";
                }
                else
                {
                    return "Zmn-Dvr sürt.açısı";
                }
            }
        }
        /// <summary>
        /// Short soil-wall friction-coefficient header.
        /// </summary>
        public static String ZmnDvrsürtçarp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Soil-Wall fric. coe";
                }
                else
                {
                    return "Zmn-Dvr sürt.çarp";
                }
            }
        }
        /// <summary>
        /// Generic zone label.
        /// </summary>
        public static String Zone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Zone";
                }
                else
                {
                    return "Kısım";
                }
            }
        }
        /// <summary>
        /// First prompt of window zoom; SelectwinSelectsecondpoint is the second.
        /// </summary>
        public static String ZoomWindowSelectFirstPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Genel.Arayuz.DilGenel.DilNo != 1)
                {
                    return "Zoom Window: Select First Point";
                }
                else
                {
                    return "Pencere ile Yaklaştır: İlk noktayı seç";
                }
            }
        }
    }
}

namespace Istinat
{
    /// <summary>
    /// Donanım kilidinin (HASP) durumu ve lisans geçerliliği, ayarlar penceresinde gösterilir
    /// </summary>
    internal static class DonanimKilidi
    {
        internal enum KILIT_DURUMLARI
        {
            OKUNMADI,
            BULUNAMADI,
            USB_BULUNDU
        }

        private static KILIT_DURUMLARI durum = KILIT_DURUMLARI.OKUNMADI;
        private static string kilitNo = "";

        /// <summary>
        /// Kilidin durumu, gerekirse kilit okunur
        /// </summary>
        internal static KILIT_DURUMLARI HWLISTATE
        {
            get
            {
                if (durum == KILIT_DURUMLARI.OKUNMADI)
                {
                    DilEtiketiDegistiren(true);
                }
                return durum;
            }
        }

        /// <summary>
        /// Kilit bulundu ve numarası geçerli kilit numarası ise lisans geçerlidir
        /// </summary>
        internal static bool ISLICENSEVALID
        {
            get { return HWLISTATE == KILIT_DURUMLARI.USB_BULUNDU && kilitNo == Koruma.HaspKilit.GecerliKilitNo; }
        }

        /// <summary>
        /// Ayarlar (dil) değişince kilit durumunu yeniler: kilidiOku ise kilit hemen okunur,
        /// değilse durum bir sonraki soruluşta okunur
        /// </summary>
        internal static void DilEtiketiDegistiren(bool kilidiOku)
        {
            durum = KILIT_DURUMLARI.OKUNMADI;
            kilitNo = "";
            if (kilidiOku)
            {
                kilitNo = Koruma.HaspKilit.KilitNoOku();
                durum = kilitNo == "" ? KILIT_DURUMLARI.BULUNAMADI : KILIT_DURUMLARI.USB_BULUNDU;
            }
        }
    }
}

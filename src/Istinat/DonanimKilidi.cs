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
                    kilitNo = Koruma.HaspKilit.KilitNoOku();
                    durum = kilitNo == "" ? KILIT_DURUMLARI.BULUNAMADI : KILIT_DURUMLARI.USB_BULUNDU;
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
        /// Ayarlar kapanınca seçilen dili programa uygular (etiketler yeni dilde yazılır) ve kilit durumunu
        /// bir sonraki soruluşta yeniden okutur; otomatikDil ise dil sistemden alınır
        /// </summary>
        internal static void DilEtiketiDegistiren(bool otomatikDil)
        {
            Program.StaDil(otomatikDil);
            durum = KILIT_DURUMLARI.OKUNMADI;
        }
    }
}

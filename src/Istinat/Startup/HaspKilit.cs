using Istinat;

namespace Koruma
{
    /// <summary>
    /// HASP donanım kilidinin numarası
    /// </summary>
    internal static class HaspKilit
    {
        /// <summary>
        /// Bu kopyaya verilmiş geçerli kilit numarası: yok, hiçbir okuma bu değeri veremez
        /// </summary>
        internal static readonly string GecerliKilitNo = null;

        /// <summary>
        /// Takılı kilidi HaspKey ile okur; kilit yoksa boş döner
        /// </summary>
        internal static string KilitNoOku()
        {
            string durum = HaspKey.CheckKey();
            if (durum != "OK")
            {
                return "";
            }
            return durum;
        }
    }
}

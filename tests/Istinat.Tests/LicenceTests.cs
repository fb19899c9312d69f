using Xunit;

namespace Istinat.Tests
{
    // The start's licence check (Program.Main): no HASP key and no launch stamp here, so demo mode.
    public class LicenceTests
    {
        [Fact]
        public void StartCheckGivesDemoMode()
        {
            string kilitNo = Koruma.HaspKilit.KilitNoOku();
            bool iskele = EskiGenel.IskeleLockTimeRead();
            Assert.Equal("", kilitNo);
            Assert.False(iskele);
            Assert.True(kilitNo != Koruma.HaspKilit.GecerliKilitNo || !iskele);
        }

        [Fact]
        public void SettingsShowKeyNotFoundAndLicenceInvalid()
        {
            DonanimKilidi.DilEtiketiDegistiren(false);
            Assert.Equal(DonanimKilidi.KILIT_DURUMLARI.BULUNAMADI, DonanimKilidi.HWLISTATE);
            Assert.False(DonanimKilidi.ISLICENSEVALID);
        }
    }
}

// Stands in for Aladdin.HASP (the HASP/Sentinel dongle vendor's .NET API, hasp_net_windows.dll),
// which is not served here, and for the dongle itself, a device these machines lack.
// Only what Istinat.HaspKey (src/CAD/Generic_Files/Misc.cs) calls; it always answers that no key
// is attached.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        HaspNotFound = 7
    }

    public struct HaspFeature
    {
        public static HaspFeature ProgNumDefault
        {
            get { return new HaspFeature(); }
        }
    }

    public class Hasp
    {
        public Hasp(HaspFeature feature)
        {
        }

        public HaspStatus Login(byte[] vendorCode)
        {
            return HaspStatus.HaspNotFound;
        }

        public HaspStatus Logout()
        {
            return HaspStatus.HaspNotFound;
        }
    }
}

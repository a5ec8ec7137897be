// Stand-in for the maker's POPsAuthService.Models library: POPsGenerateKeyData, the payload of a key
// request, with the licence type and licence-for enums that the client stores as ints (DATA5, DATA6).
namespace POPsAuthService.Models
{
    public class POPsGenerateKeyData
    {
        public enum LicenseTypeEnum { Demo = 0, Full = 1, Subscription = 2 }

        public enum LicenseForEnum { All = 0, POS = 1, Kitchen = 2, Queue = 3, CallCenter = 4, OnlineOrder = 5 }
    }
}

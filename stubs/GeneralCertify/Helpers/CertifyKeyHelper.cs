// Stand-in for the maker's GeneralCertify library: CertifyKeyHelper. Certify keys are issued only by the
// maker's activation server, whose algorithm is not known here, and no key is made anywhere in this
// suite: the check refuses every key, so the licence check stays in force.
using POPsAuthService.Models;

namespace GeneralCertify.Helpers
{
    public static class CertifyKeyHelper
    {
        public static bool IsCertifyKeyValid(string certifyKey, string name, string phone, string serial, string productKey,
            POPsGenerateKeyData.LicenseForEnum licenseFor) => false;
    }
}

// Stand-in for the maker's GeneralCertify library: KeysGenerator. The maker's key format is not known
// here, so no product key is read as granting any days: the period is always 0.
namespace GeneralCertify.Helpers
{
    public static class KeysGenerator
    {
        public static int GetExpPeriod(string productKey) => 0;
    }
}

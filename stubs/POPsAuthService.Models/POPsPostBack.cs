// Stand-in for the maker's POPsAuthService.Models library: POPsPostBack, the activation server's reply
// (Pass, or a FailedCode that the registration form explains; dates as RegistrationHelpers.Util writes them).
namespace POPsAuthService.Models
{
    public class POPsPostBack
    {
        public bool Pass { get; set; }
        public int? FailedCode { get; set; }
        public string Notes { get; set; }
        /// <summary>A POPsData record as JSON.</summary>
        public string Data { get; set; }
        public string StartDate { get; set; }
        public string ExpDate { get; set; }
        public string DeviceNumber { get; set; }
        public string Product_Key { get; set; }
        public string Cerify_Key { get; set; }
        public POPsGenerateKeyData.LicenseTypeEnum LicenseType { get; set; }
    }
}

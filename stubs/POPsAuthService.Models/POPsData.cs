// Stand-in for the maker's POPsAuthService.Models library: POPsData, the registration record that the
// licence client (NorsaBex) and the kitchen display send to the activation server, as JSON.
namespace POPsAuthService.Models
{
    public class POPsData
    {
        public string productKey { get; set; }
        public string deviceNumber { get; set; }
        public string bPhone { get; set; }
        public string bName { get; set; }
        public string street { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
        public string contactPhone { get; set; }
        public string email { get; set; }
        public string agentReseller { get; set; }
        public string agentName { get; set; }
        public string agentPhone { get; set; }
        public string agentEmail { get; set; }
        public string certify_code { get; set; }
        public string CurrentVersion { get; set; }
        public string releaseReason { get; set; }
        public POPsGenerateKeyData.LicenseForEnum popsKeyType { get; set; }
        public POPsGenerateKeyData.LicenseTypeEnum LicenseType { get; set; }
        public DeviceInfo deviceInfo { get; set; }
    }
}

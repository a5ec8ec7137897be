// Stand-in for the maker's GeneralCertify library: DeviceDetails, this machine's hardware fingerprint.
namespace GeneralCertify.Models
{
    public class DeviceDetails
    {
        public string DeviceNumber { get; set; }
        public string CpuID { get; set; }
        public string BaseID { get; set; }
        public string BiosID { get; set; }
        public string MacID { get; set; }
        public string HardiskID { get; set; }
    }
}

// Stand-in for the maker's POPsAuthService.Models library: DeviceInfo, the hardware fingerprint sent
// with a registration.
namespace POPsAuthService.Models
{
    public class DeviceInfo
    {
        public string DeviceNumber { get; set; }
        public string CpuID { get; set; }
        public string MotherBoardID { get; set; }
        public string BiosID { get; set; }
        public string MacAddress { get; set; }
        public string HardiskID { get; set; }
        public bool Active { get; set; }
    }
}

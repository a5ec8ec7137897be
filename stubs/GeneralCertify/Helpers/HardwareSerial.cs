// Stand-in for the maker's GeneralCertify library: HardwareSerial, this machine's device number. It is
// made from the processor, the machine name and the lowest network address, so it stays the same on a
// machine and differs between machines.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using GeneralCertify.Models;

namespace GeneralCertify.Helpers
{
    public static class HardwareSerial
    {
        public static string GenerateHardwareSerial() => GetDeviceInfo().DeviceNumber;

        public static DeviceDetails GetDeviceInfo()
        {
            var d = new DeviceDetails
            {
                CpuID = Environment.ProcessorCount + (Environment.Is64BitOperatingSystem ? "-x64" : "-x86"),
                BaseID = Environment.MachineName,
                BiosID = Environment.OSVersion.VersionString,
                MacID = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString())
                    .Where(a => a.Trim('0') != "").OrderBy(a => a).FirstOrDefault() ?? "",
                HardiskID = new DriveInfo(Path.GetPathRoot(Path.GetTempPath())).TotalSize.ToString()
            };
            var hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(d.CpuID + "|" + d.BaseID + "|" + d.MacID));
            var hex = BitConverter.ToString(hash, 0, 10).Replace("-", "");
            d.DeviceNumber = string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 5, 5)));
            return d;
        }
    }
}

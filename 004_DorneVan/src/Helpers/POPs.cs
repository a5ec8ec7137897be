/*
 * Picks a local IPv4 address from the network interfaces that are up and have at least one
 * gateway, skipping loopback addresses. The first DNS-eligible address that came from DHCP is
 * returned at once. Otherwise the first DNS-eligible address from any other origin wins, and
 * failing that the first address that is not DNS-eligible. If nothing qualifies the result is an
 * empty string.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace DorneVan.Helpers
{
    class POPs
    {
        public static string GetLocalIPv4(NetworkInterfaceType _type)
        {
            UnicastIPAddressInformation macthedAddress = null;
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.OperationalStatus == OperationalStatus.Up)
                {
                    IPInterfaceProperties ip4Properties = item.GetIPProperties();
                    // An interface with no gateway addresses is skipped entirely, whatever
                    // addresses it has.
                    if (ip4Properties.GatewayAddresses.Count == 0)
                        continue;

                    foreach (UnicastIPAddressInformation ip in ip4Properties.UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip.Address))
                        {
                            if (!ip.IsDnsEligible)
                            {
                                if (macthedAddress == null)
                                    macthedAddress = ip;
                            }
                            else
                            {
                                if (ip.PrefixOrigin != PrefixOrigin.Dhcp)
                                {
                                    // A DNS-eligible address replaces an earlier one that is not
                                    // eligible, but never an earlier eligible one, so the first
                                    // eligible address is kept.
                                    if (macthedAddress == null || !macthedAddress.IsDnsEligible)
                                        macthedAddress = ip;
                                }
                                else
                                {
                                    // A DHCP address wins at once, even over fallbacks found on
                                    // earlier interfaces.
                                    return ip.Address.ToString();
                                }
                            }
                        }
                    }
                }
            }
            return macthedAddress == null ? "" : macthedAddress.Address.ToString();
        }
    }
}

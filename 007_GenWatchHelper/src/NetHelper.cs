/*
 * Small network helpers: written from their callers (016 IP_Conn checks its local
 * UDP port before it starts; PeerManager receives from any address of the family in use).
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace GenWatchHelper
{
    public static class NetHelper
    {
        /// <summary>Whether a UDP listener of this machine already holds the port (0 is never in use).</summary>
        public static bool IsLocalUdpPortInUse(int port)
        {
            if (port == 0)
            {
                return false;
            }
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Any(endPoint => endPoint.Port == port);
        }

        /// <summary>The "any" address of IPv6 or IPv4.</summary>
        public static IPAddress GetAnyIPAddress(bool ipv6)
        {
            return ipv6 ? IPAddress.IPv6Any : IPAddress.Any;
        }
    }
}

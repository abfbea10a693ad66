using System.Net;

namespace DrasaRex.Configuration
{
    public static class IpHelper
    {
        /// <summary>
        /// The address as it is written in settings and lists.
        /// </summary>
        public static string IpAddressToString(IPAddress address)
        {
            return address.ToString();
        }
    }
}

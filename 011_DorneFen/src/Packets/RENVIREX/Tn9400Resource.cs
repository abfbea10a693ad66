using System;
using DorneFen.SystemResources;

namespace DorneFen.Packets.RENVIREX
{
    /// <summary>
    /// Names the source of a packet: WACN and system (hex text, as the DIP gives them), RFSS and
    /// site (0 when the packet came from the RFSS as a whole).
    /// </summary>
    [Serializable]
    public class Tn9400Resource
    {
        public string WacnId;
        public string SystemId;
        public int RfssId;
        public int SiteId;

        public static Tn9400Resource GetRfssResource(string wacnId, string systemId, int rfssId)
        {
            return GetSiteResource(wacnId, systemId, rfssId, 0);
        }

        public static Tn9400Resource GetRfssResource(P25Rfss rfss)
        {
            return GetRfssResource(rfss.ParentSystem.ParentWacn.WacnIdHex, rfss.ParentSystem.SystemIdHex, rfss.Id);
        }

        public static Tn9400Resource GetSiteResource(string wacnId, string systemId, int rfssId, int siteId)
        {
            return new Tn9400Resource { WacnId = wacnId, SystemId = systemId, RfssId = rfssId, SiteId = siteId };
        }

        public static Tn9400Resource GetSiteResource(P25Site site)
        {
            Tn9400Resource resource = GetRfssResource(site.ParentRfss);
            resource.SiteId = site.Id;
            return resource;
        }
    }
}

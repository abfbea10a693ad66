/*
 * Wraps a RENVIREX packet in a GenWatch3 data packet. It stores the WACN, system, zone and site
 * ids both in the base packet's id fields and in its decoder settings.
 */
using DorneFen.Packets.RENVIREX;
using System;
using System.Text;

namespace GenWatchPacketClasses.Dip
{
    public class RenviRexGenWatch3DataPacket : GenWatch3DataPacket
    {
        public RenviRexPacket SourceRenviRexPacket;

        public string SystemId
        {
            // Renders the stored system id as uppercase hex, so 427 gives "1AB", the same form the
            // constructor writes to the "System ID" setting.
            get { return Convert.ToString((int)SystemID, 16).ToUpper(); }
        }

        public RenviRexGenWatch3DataPacket(
            string wacnId, 
            ushort systemId, 
            int zoneId, 
            int siteId, 
            RenviRexPacket renviRexPacket)
        {
            WacnID = wacnId;
            SystemID = systemId;
            ZoneID = zoneId;
            SiteID = siteId;

            Decoder.SetSettingByName("Wacn ID", wacnId);
            Decoder.SetSettingByName("System ID", systemId.ToString("X").ToUpper());
            Decoder.SetSettingByName("Zone ID", zoneId.ToString());
            Decoder.SetSettingByName("Site ID", siteId.ToString());

            SourceRenviRexPacket = renviRexPacket;
        }
    }
}

using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;

namespace DorneFen.SystemResources.Other
{
    /// <summary>
    /// This is a convenience class used by the framework to hold our more complicated GET DIP packets and the P25 packets we keep referencing
    /// </summary>
    [Serializable]
    public class P25SystemStatus : Packets.RENVIREX.RenviRexPacket
    {
        private P25ChannelSlot Slot;
        private DALMEZA.TrunkingSingleBlock.Outbound.NET_STS_BCST Packet;

        public P25SystemStatus(DALMEZA.TrunkingSingleBlock.Outbound.NET_STS_BCST packet, P25ChannelSlot slot, Packets.RENVIREX.Tn9400Resource sourceResource)
            : base(sourceResource)
        {
            Packet = packet;
            Slot = slot;
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            Packet.GetFields(fields);
            if (Slot != null)
                Slot.GetFields(fields);

            fields["Packet Type"] = "System Status";
        }
    }
}

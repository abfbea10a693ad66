/*
 * Wraps a channel-allocated notification as a RenviRexPacket. The packet's time comes from the
 * notification, and its source is the site resource built from wacnId, systemId, rfssId and
 * siteId. GetFields adds the explicit flag and the Tx and Rx channel identity and number.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
    public class RenviRexChannelAllocated : RenviRexPacket
    {
        public ChannelAllocatedNotification ChannelAllocated;

        /// <summary>
        /// The notification is read in the base call, so a null one throws before the body runs.
        /// </summary>
        public RenviRexChannelAllocated(byte[] rawData, string wacnId, string systemId, int rfssId, int siteId, ChannelAllocatedNotification channelAllocated)
            : base(rawData, channelAllocated.Time.DateTimeValue, PacketTypes.ChannelAllocated, Tn9400Resource.GetSiteResource(wacnId, systemId, rfssId, siteId))
        {
            this.ChannelAllocated = channelAllocated;
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Packet Type", "DIP Channel Allocated");
            // The flag is written as 1 or 0.
            fields.Add("Is Explicit", ChannelAllocated.IsExplicit ? "1" : "0");
            fields.Add("Channel Identity Tx", ChannelAllocated.ChannelIdentityTx.ToString());
            fields.Add("Channel Number Tx", ChannelAllocated.ChannelNumberTx.ToString());
            fields.Add("Channel Identity Rx", ChannelAllocated.ChannelIdentityRx.ToString());
            fields.Add("Channel Number Rx", ChannelAllocated.ChannelNumberRx.ToString());
        }
    }
}

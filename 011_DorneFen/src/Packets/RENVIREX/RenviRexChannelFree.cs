/*
 * Wraps a channel-free notification as a ChannelFree packet, timed by the notification and sourced
 * from the site resource for the given ids. GetFields adds the explicit flag and the Tx and Rx
 * channel values.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
    public class RenviRexChannelFree : RenviRexPacket
    {
        public ChannelFreeNotification ChannelFree;

        /// <summary>
        /// The notification is dereferenced in the base call, so passing null throws.
        /// </summary>
        public RenviRexChannelFree(byte[] rawData, string wacnId, string systemId, int rfssId, int siteId, ChannelFreeNotification channelFree)
            : base(rawData, channelFree.Time.DateTimeValue, PacketTypes.ChannelFree, Tn9400Resource.GetSiteResource(wacnId, systemId, rfssId, siteId))
        {
            this.ChannelFree = channelFree;
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            // NameValueCollection.Add appends to an existing key, so a Packet Type already present
            // gains this value after a comma instead of being replaced.
            fields.Add("Packet Type", "DIP Channel Free");
            fields.Add("Is Explicit", ChannelFree.IsExplicit ? "1" : "0");
            fields.Add("Channel Identity Tx", ChannelFree.ChannelIdentityTx.ToString());
            fields.Add("Channel Number Tx", ChannelFree.ChannelNumberTx.ToString());
            fields.Add("Channel Identity Rx", ChannelFree.ChannelIdentityRx.ToString());
            fields.Add("Channel Number Rx", ChannelFree.ChannelNumberRx.ToString());
        }
    }
}

/*
 * Wraps a data-end notification as a DataCallEnd packet, timed by the notification and sourced
 * from the site resource. GetFields adds the sequence number, the Suid as an integer and the octet
 * counts in each direction.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexDataEnd : RenviRexPacket
	{
		public DataEndNotification End;

		public RenviRexDataEnd(byte[] rawData, string wacnId, string systemId, int rfssId, int siteId, DataEndNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.DataCallEnd, Tn9400Resource.GetSiteResource(wacnId, systemId, rfssId, siteId))
		{
			this.End = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Data Call End");
			fields.Add("Sequence Number", this.End.SequenceNumber.ToString());
			// The ID field is the integer form of Suid.
			fields.Add("ID", this.End.Suid.IntValue.ToString());
			fields.Add("Octets Sent To Subscriber", this.End.OctetsToSu.ToString());
			fields.Add("Octets Sent by Subscriber", this.End.OctetsFromSu.ToString());
		}
	}
}

/*
 * Wraps a DIP deaffiliation notification as an RFSS-level packet stamped with its time, and lists
 * the subscriber, the group it left and the response as fields.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexSubscriberDeaffiliation : RenviRexPacket
	{
		public DeaffiliationNotification Deaffiliation;

		public RenviRexSubscriberDeaffiliation(byte[] rawData, string wacnId, string systemId, int rfssId, DeaffiliationNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.SubscriberDeaffiliation, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.Deaffiliation = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Deaffiliation");
			fields.Add("Sequence Number", this.Deaffiliation.SequenceNumber.ToString());
			// The same ID and Group keys as the affiliation packet, so both can be read the same
			// way.
			fields.Add("ID", this.Deaffiliation.Suid.IntValue.ToString());
			fields.Add("Group", this.Deaffiliation.Group.IntValue.ToString());
			fields.Add("Response", this.Deaffiliation.Response.DipString);
		}
	}
}

/*
 * Wraps a DIP affiliation notification as an RFSS-level packet stamped with the notification's
 * time. It lists the subscriber, the group it affiliated to and the response as fields.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexSubscriberAffiliation : RenviRexPacket
	{
		public AffiliationNotification Affiliation;

		public RenviRexSubscriberAffiliation(byte[] rawData, string wacnId, string systemId, int rfssId, AffiliationNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.SubscriberAffiliation, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.Affiliation = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Affiliation");
			fields.Add("Sequence Number", this.Affiliation.SequenceNumber.ToString());
			// ID is the subscriber unit's number and Group the talkgroup's, both as decimal text
			// from IntValue.
			fields.Add("ID", this.Affiliation.Suid.IntValue.ToString());
			fields.Add("Group", this.Affiliation.Group.IntValue.ToString());
			fields.Add("Response", this.Affiliation.Response.DipString);
		}
	}
}

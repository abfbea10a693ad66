/*
 * Wraps a DIP deregistration notification as an RFSS-level packet stamped with its time. It lists
 * the subscriber and the response as fields.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexSubscriberDeregistration : RenviRexPacket
	{
		public DeregistrationNotification Deregistration;

		public RenviRexSubscriberDeregistration(byte[] rawData, string wacnId, string systemId, int rfssId, DeregistrationNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.SubscriberDeregistration, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.Deregistration = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Deregistration");
			fields.Add("Sequence Number", this.Deregistration.SequenceNumber.ToString());
			// Unlike affiliation, no group is involved, so only the subscriber ID is listed.
			fields.Add("ID", this.Deregistration.Suid.IntValue.ToString());
			fields.Add("Response", this.Deregistration.Response.DipString);
		}
	}
}

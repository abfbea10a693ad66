/*
 * Wraps a DIP registration notification as an RFSS-level packet stamped with its time. It lists
 * the subscriber, the registration period and the response as fields.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexSubscriberRegistration : RenviRexPacket
	{
		public RegistrationNotification Registration;

		public RenviRexSubscriberRegistration(byte[] rawData, string wacnId, string systemId, int rfssId, RegistrationNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.SubscriberRegistration, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.Registration = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Registration");
			fields.Add("Sequence Number", this.Registration.SequenceNumber.ToString());
			fields.Add("ID", this.Registration.Suid.IntValue.ToString());
			// Period is written with its own ToString, whatever type the notification gives it.
			fields.Add("Period", this.Registration.Period.ToString());
			fields.Add("Response", this.Registration.Response.DipString);
		}
	}
}

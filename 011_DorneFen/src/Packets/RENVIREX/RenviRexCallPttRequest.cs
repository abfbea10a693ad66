/*
 * Wraps a DIP PTT notification as an RFSS-level packet stamped with its time, and lists the call,
 * originator and destination details as fields. Destination and dialed number are written only
 * when present.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexCallPttRequest : RenviRexPacket
	{
		public enum DestinationTypes
		{
			Subscriber,
			Group,
			DialedNumber
		}

		public PttNotification CallPtt;
		/// <summary>
		/// The constructor does not set this, so it reads Subscriber (the first value) unless a
		/// caller assigns it; GetFields prints whatever it holds.
		/// </summary>
		public DestinationTypes DestinationType;
		public bool IsInterconnect;
		public bool IsGroup;
		public bool IsPrivate;

		public RenviRexCallPttRequest(byte[] rawData, string wacnId, string systemId, int rfssId, PttNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.CallPttRequest, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.CallPtt = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Call PTT Request");
			fields.Add("Sequence Number", this.CallPtt.SequenceNumber.ToString());
			fields.Add("Call ID", this.CallPtt.CallId);
			fields.Add("Type", this.CallPtt.Type.DipString);
			fields.Add("ID", this.CallPtt.Originator.IntValue.ToString());
			fields.Add("Destination Type", this.DestinationType.ToString());
			// With no destination the Destination entry is left out rather than written empty.
			if (this.CallPtt.Destination != null)
				fields.Add("Destination", this.CallPtt.Destination.IntValue.ToString());
			// Null and empty both skip the entry.
			if (!string.IsNullOrEmpty(this.CallPtt.DialedNumber))
				fields.Add("Dialed Number", this.CallPtt.DialedNumber);
			fields.Add("Reason", this.CallPtt.Reason.DipString);
		}
	}
}

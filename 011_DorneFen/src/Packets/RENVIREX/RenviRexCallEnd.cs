/*
 * Wraps a DIP call-end notification as an RFSS-level packet (site 0), stamped with the
 * notification's time, and lists its sequence number, call ID, type and reason as fields.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexCallEnd : RenviRexPacket
	{
		public EndNotification End;

		public RenviRexCallEnd(byte[] rawData, string wacnId, string systemId, int rfssId, EndNotification notification)
			: base(rawData, notification.Time.DateTimeValue, PacketTypes.CallEnd, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.End = notification;
		}

		public override void GetFields(NameValueCollection fields)
		{
			// Base entries are added first, so this packet's entries follow them.
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Call End");
			fields.Add("Sequence Number", this.End.SequenceNumber.ToString());
			fields.Add("Call ID", this.End.CallId);
			fields.Add("Type", this.End.Type.DipString);
			fields.Add("Reason", this.End.Reason.DipString);
		}
	}
}

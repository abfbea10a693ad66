/*
 * Wraps a keep-alive reply in a RenviRex packet stamped with local DateTime.Now and sourced from
 * the RFSS resource for the given wacn, system and rfss ids. The site id is then written onto that
 * resource. GetFields appends a fixed type label after the base fields.
 */
using System;
using DorneFen.Packets.Tn9400.Responses;
using System.Collections.Specialized;

namespace DorneFen.Packets.RENVIREX
{
	[Serializable]
	public class RenviRexKeepAlive : RenviRexPacket
	{
		public KeepAlive KeepAliveResponse;

		public RenviRexKeepAlive(byte[] rawData, string wacnId, string systemId, int rfssId, int siteId, KeepAlive keepAliveResponse)
			: base(rawData, DateTime.Now, PacketTypes.KeepAlive, Tn9400Resource.GetRfssResource(wacnId, systemId, rfssId))
		{
			this.KeepAliveResponse = keepAliveResponse;
			this.SourceResource.SiteId = siteId;
		}

		public override void GetFields(System.Collections.Specialized.NameValueCollection fields)
		{
			base.GetFields(fields);
			fields.Add("Packet Type", "DIP Keep Alive");
		}
	}
}

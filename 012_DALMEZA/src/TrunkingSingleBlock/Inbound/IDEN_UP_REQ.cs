/*
 * Reads an identifier update request: byte 2 carries a broadcast-all bit and a 4-bit identifier,
 * and bytes 7 to 9 the sender.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// IDEN_UP_REQ - Identifier Update Request
	/// 
	/// Page 52 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class IDEN_UP_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public IDEN_UP_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public byte Identifier
		{
			// Keeps bits 0 to 3, giving 0 to 15; bits 4 to 6 are not used.
			get { return (byte)(this.fData[2] & 0xF); }
		}

		public bool BroadcastAllIdentifiers
		{
			// Bit 7 of the same byte is independent of the identifier nibble.
			get { return ((this.fData[2] & 0x80) == 0x80); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Identifier", this.Identifier.ToString());
			fields.Add("Broadcast All Identifiers", this.BroadcastAllIdentifiers ? "1" : "0");
		}
	}
}

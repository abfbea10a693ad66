/*
 * Reads a radio monitor request: byte 2 is a raw transmit time, byte 3 packs a silent bit and a
 * 2-bit multiplier, bytes 4 to 6 the target and bytes 7 to 9 the sender.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// RAD_MON_REQ - Radio Monitor Request
	/// 
	/// Page 55 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class RAD_MON_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public RAD_MON_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public byte TXTime
		{
			get { return this.fData[2]; }
		}

		public bool SilentMode
		{
			get { return ((this.fData[3] & 0x80) == 0x80); }
		}

		public Address TargetAddress
		{
			get { return new Address(this.fData[4], this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public int TXMultiplier
		{
			// Keeps bits 0 and 1 only, so the result is 0 to 3; for example, byte 3 = 0x83 gives
			// silent mode and multiplier 3.
			get { return (this.fData[3] & 0x3); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			// A constant marker flags the request as unit to unit before the decoded values.
			fields.Add("Unit To Unit", "1");
			fields.Add("Tx Time", this.TXTime.ToString());
			fields.Add("Tx Multiplier", this.TXMultiplier.ToString());
			fields.Add("Silent Mode", this.SilentMode ? "1" : "0");
			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Target ID", this.TargetAddress.ToString());
		}
	}
}

/*
 * Reads a group affiliation request: an emergency bit in byte 2, the reported system ID in bytes 3
 * and 4, the talkgroup in bytes 5 and 6, and the sender in bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// GRP_AFF_REQ - Group Affiliation Request
	/// 
	/// Page 50 of TIA-102.AABC-A Feb 2003
	/// </summary>
   [Serializable]
   public class GRP_AFF_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public GRP_AFF_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public bool Emergency
		{
			get { return ((this.fData[2] & 0x80) == 0x80); }
		}

		public SystemID SystemID
		{
			// SystemID keeps only the low nibble of byte 3, so the upper bits of that byte are
			// ignored here.
			get { return new SystemID(this.fData[3], this.fData[4]); }
		}

		public Address GroupAddress
		{
			get { return new Address(this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Talkgroup", this.GroupAddress.ToString());
			fields.Add("Emergency", this.Emergency ? "1" : "0");
			// The implicit int conversion feeds hex formatting; for example, ID 0xABC is written
			// as "ABC".
			fields.Add("Reported System ID", ((int)this.SystemID).ToString("X"));
		}
   }
}

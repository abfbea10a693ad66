/*
 * Reads a unit deregistration request: a WACN from bytes 3 to 5, a system ID from bytes 5 and 6,
 * and the sender in bytes 7 to 9. U_REG_REQ builds on this layout.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// U_DE_REG_REQ - Unit De Registration Request
	/// 
	/// Page 65 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class U_DE_REG_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public U_DE_REG_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public WACN WACN
		{
			get { return new WACN(this.fData[3], this.fData[4], this.fData[5]); }
		}

		public SystemID SystemID
		{
			// Byte 5 is also passed to WACN; SystemID uses only its low nibble, above byte 6.
			get { return new SystemID(this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			// Both IDs are written in hex without a prefix; for example, a system ID of 0xABC
			// becomes "ABC".
			fields.Add("Source WACN ID", this.WACN.Id.ToString("X"));
			fields.Add("Source System ID", this.SystemID.Id.ToString("X"));
		}
	}
}

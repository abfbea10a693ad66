/*
 * Reads a call alert, reporting the sender from bytes 7 to 9 and the target from bytes 4 to 6.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
	/// <summary>
	/// CALL_ALRT - Call Alert
	/// 
	/// Page 71 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class CALL_ALRT : OutboundTrunkingSingleBlock
	{
		#region Constructors

		public CALL_ALRT(byte[] data) : base(data)
		{
		}

		#endregion

		public Address TargetAddress
		{
			// Bytes 2 and 3 are not read by this class.
			get { return new Address(this.fData[4], this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Target ID", this.TargetAddress.ToString());
		}
	}
}

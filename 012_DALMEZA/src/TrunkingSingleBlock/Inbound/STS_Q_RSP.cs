/*
 * Reads a status query response: a status value from bytes 2 and 3, the target in bytes 4 to 6 and
 * the sender in bytes 7 to 9. STS_UPDT_REQ derives from it and keeps this layout and output
 * unchanged.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// STS_Q_RSP - Status Query Response
	/// 
	/// Page 60 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class STS_Q_RSP : InboundTrunkingSingleBlock
	{
		#region Constructors

		public STS_Q_RSP(byte[] data) : base(data)
		{
		}

		#endregion

		public StatusClass Status
		{
			// StatusClass decodes both bytes and later adds its own entries through AddFields.
			get { return new StatusClass(this.fData[2], this.fData[3]); }
		}

		public Address TargetAddress
		{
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
			this.Status.AddFields(fields);
		}
	}
}

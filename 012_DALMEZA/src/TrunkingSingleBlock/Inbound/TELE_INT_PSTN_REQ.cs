/*
 * Reads a telephone interconnect request: service options from byte 2, a one-byte address from
 * byte 6 and the sender from bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// TELE_INT_PSTN_REQ - Telephone Interconnect PSTN Request
	/// 
	/// Page 62 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class TELE_INT_PSTN_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public TELE_INT_PSTN_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public ServiceOptionsClass ServiceOptions
		{
			get { return new ServiceOptionsClass(this.fData[2]); }
		}

		public Address PstnAddress
		{
			// Only byte 6 is used for this address; bytes 3 to 5 are not read.
			get { return new Address(this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("PSTN Address", this.PstnAddress.ToString());
			// A constant marker flags interconnect traffic; service options come last.
			fields.Add("Interconnect", "1");
			this.ServiceOptions.GetFields(fields);
		}
	}
}

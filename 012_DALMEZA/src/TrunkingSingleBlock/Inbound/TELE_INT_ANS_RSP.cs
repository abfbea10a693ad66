/*
 * Reads a telephone interconnect answer response: service options from byte 2, the answer from
 * byte 3 and the sender from bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// TELE_INT_ANS_RSP - Telephone Interconnect Answer Response
	/// 
	/// Page 51 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class TELE_INT_ANS_RSP : InboundTrunkingSingleBlock
	{
		#region Constructors

		public TELE_INT_ANS_RSP(byte[] data) : base(data)
		{
		}

		#endregion

		public ServiceOptionsClass ServiceOptions
		{
			get { return new ServiceOptionsClass(this.fData[2]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public AnswerResponseType AnswerResponse
		{
			// Any byte value is cast, so ToString gives the enum name when it is defined and the
			// number otherwise.
			get { return (AnswerResponseType)this.fData[3]; }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			// A constant marker flags interconnect traffic.
			fields.Add("Interconnect", "1");
			fields.Add("Answer Response", this.AnswerResponse.ToString());
			this.ServiceOptions.GetFields(fields);
		}
	}
}

/*
 * Reads a unit to unit answer response: service options from byte 2, the answer from byte 3, the
 * target in bytes 4 to 6 and the sender in bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// UU_ANS_RSP - Unit to Unit Anwser Response
	/// 
	/// Page 63 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class UU_ANS_RSP : InboundTrunkingSingleBlock
	{
		#region Constructors

		public UU_ANS_RSP(byte[] data) : base(data)
		{
		}

		#endregion

		public ServiceOptionsClass ServiceOptions
		{
			get { return new ServiceOptionsClass(this.fData[2]); }
		}

		public AnswerResponseType AnswerResponse
		{
			// Any byte value is cast; ToString gives the enum name for defined values and digits
			// for others.
			get { return (AnswerResponseType)this.fData[3]; }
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

			// Here the service options are added before the answer and IDs, unlike the voice
			// request, which adds them last.
			this.ServiceOptions.GetFields(fields);
			fields.Add("Answer Response", this.AnswerResponse.ToString());
			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Target ID", this.TargetAddress.ToString());
		}
	}
}

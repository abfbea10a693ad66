/*
 * Reads an SNDCP data page response. It uses the same options byte as the channel request but
 * inserts an answer response at byte 3, which moves access control to bytes 4 and 5.
 */
using System;
using System.Collections.Specialized;
using static DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// SN_DATA_PAGE_RES - SNDCP Data Page Response
	/// 
	/// Page 57 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class SN_DATA_PAGE_RES : InboundTrunkingSingleBlock
	{
		#region Constructors

		public SN_DATA_PAGE_RES(byte[] data) : base(data)
		{
		}

		#endregion

		public DataServiceOptionsClass DataServiceOptions
		{
			get { return new DataServiceOptionsClass(this.fData[2]); }
		}

		public AnswerResponseType AnswerResponse
		{
			// Casting the raw byte lets any value through; the enum's ToString gives the member
			// name for a defined value and the number otherwise.
			get { return (AnswerResponseType)this.fData[3]; }
		}

		public DataAccessControlClass DataAccessControl
		{
			// This is one byte later than in SN_DATA_CHN_REQ, since byte 3 holds the answer.
			get { return new DataAccessControlClass(this.fData[4], this.fData[5]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("RadioData", "1");
			fields.Add("ID", this.SourceAddress.ToString());
			this.DataServiceOptions.GetFields(fields);
			this.DataAccessControl.GetFields(fields);
			// The response is written last, after the entries from options and access control.
			fields.Add("Response", this.AnswerResponse.ToString());
		}
	}
}

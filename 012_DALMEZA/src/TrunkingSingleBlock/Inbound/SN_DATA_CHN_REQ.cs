/*
 * Reads an SNDCP data channel request: data service options from byte 2, access control from bytes
 * 3 and 4, and the sender from bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;
using static DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// SN_DATA_CHN_REQ - SNDCP Data Channel Request
	/// 
	/// Page 56 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class SN_DATA_CHN_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public SN_DATA_CHN_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public DataServiceOptionsClass DataServiceOptions
		{
			get { return new DataServiceOptionsClass(this.fData[2]); }
		}

		public DataAccessControlClass DataAccessControl
		{
			// Bytes 5 and 6 are not read by this class.
			get { return new DataAccessControlClass(this.fData[3], this.fData[4]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			// A constant "RadioData" marker comes first, then the ID, then the entries added by
			// each decoded part, in that order.
			fields.Add("RadioData", "1");
			fields.Add("ID", this.SourceAddress.ToString());
			this.DataServiceOptions.GetFields(fields);
			this.DataAccessControl.GetFields(fields);
		}
	}
}

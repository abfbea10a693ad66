/*
 * Reads an emergency alarm request, taking the talkgroup from bytes 5 and 6 and the sender from
 * bytes 7 to 9, and reports it as an affiliation function.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// EMRG_ALRM_REQ - Emergency Alarm Request
	/// 
	/// Page 46 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class EMRG_ALRM_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public EMRG_ALRM_REQ(byte[] data) : base(data)
		{
		}

		#endregion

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

			// The indexer replaces any "Packet Type" value the base already added, where Add would
			// leave two values under that key.
			fields["Packet Type"] = "Affiliation Function";
			fields.Add("Affiliation Function", "Emergency Alarm");
			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Talkgroup", this.GroupAddress.ToString());
		}
	}
}

/*
 * Reads a group voice request: service options from byte 2, the talkgroup from bytes 5 and 6, and
 * the sender from bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// GRP_V_REQ - Group Voice Request
	/// 
	/// Page 52 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class GRP_V_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public GRP_V_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public ServiceOptionsClass ServiceOptions
		{
			get { return new ServiceOptionsClass(this.fData[2]); }
		}

		public Address GroupAddress
		{
			// Bytes 3 and 4 are not read by this class.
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
			// A constant marker lets consumers treat this as a group call.
			fields.Add("Group", "1");
			// The service options append their own entries last.
			this.ServiceOptions.GetFields(fields);
		}
	}
}

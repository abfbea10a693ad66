/*
 * Reads a message update request: a message from bytes 2 and 3, a target in bytes 4 to 6 and the
 * sender in bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// MSG_UPDT_REQ - Message Update Request
	/// 
	/// Page 54 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class MSG_UPDT_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public MSG_UPDT_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public MessageClass Message
		{
			// Both bytes go to MessageClass, which decodes them itself.
			get { return new MessageClass(this.fData[2], this.fData[3]); }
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
			// The message adds its own entries through AddFields, after both IDs.
			this.Message.AddFields(fields);
		}
	}
}

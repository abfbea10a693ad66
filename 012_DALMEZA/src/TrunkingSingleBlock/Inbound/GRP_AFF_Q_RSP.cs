/*
 * Reads a group affiliation query response: the options byte 2, the announcement group in bytes 3
 * and 4, the talkgroup in bytes 5 and 6, and the sender in bytes 7 to 9.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// GRP_AFF_Q_RSP - Group Affiliation Query Response
	/// 
	/// Page 49 of TIA-102.AABC-A Feb 2003
	/// </summary>
   [Serializable]
   public class GRP_AFF_Q_RSP : InboundTrunkingSingleBlock
	{
		#region Constructors

		public GRP_AFF_Q_RSP(byte[] data) : base(data)
		{
		}

		#endregion

		public bool Emergency
		{
			get
			{
				// The emergency flag is read through the service options decoding of byte 2, not
				// by a direct bit test.
				ServiceOptionsClass so = new ServiceOptionsClass(this.fData[2]);
				return so.Emergency;
			}
		}

		public Address AnnouncementGroupAddress
		{
			get { return new Address(this.fData[3], this.fData[4]); }
		}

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

			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Talkgroup", this.GroupAddress.ToString());
			fields.Add("Announcement Group", this.AnnouncementGroupAddress.ToString());

			// "Emergency" is added only when it is set, so consumers find the key missing rather
			// than "0".
			if (this.Emergency)
				fields.Add("Emergency", "1");
		}
   }
}

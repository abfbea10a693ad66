using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// STS_UPDT_REQ - Status Update Request
	/// 
	/// Page 61 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class STS_UPDT_REQ : STS_Q_RSP
	{
		#region Constructors

		public STS_UPDT_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);
		}
	}
}

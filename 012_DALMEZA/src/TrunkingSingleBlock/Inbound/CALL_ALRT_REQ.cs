/*
 * Reads an inbound call alert request, with the target address at bytes 4-6 and the source at 7-9,
 * and reports them under a fixed packet type name.
 */
using System;
using System.Collections.Specialized;
using DALMEZA;


namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	[Serializable]
	public class CALL_ALRT_REQ : InboundTrunkingSingleBlock
	{
		public CALL_ALRT_REQ(byte[] data)
			: base(data)
		{
		}

		public Address TargetAddress
		{
			get
			{
                return new Address(fData[4], fData[5], fData[6]);
			}
		}
		public Address SourceAddress
		{
			get
			{
                return new Address(fData[7], fData[8], fData[9]);
			}
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

            // Assignment overwrites the lookup-based Packet Type set by the base GetFields.
            fields["Packet Type"] = "Call Alert Request";
            fields.Add("ID", this.SourceAddress.ToString());
            fields.Add("Target ID", this.TargetAddress.ToString());
		}
	}
}

/*
 * Decodes an outbound unit-to-unit voice channel grant from its raw block bytes. Each property
 * builds a new value object from fixed offsets on every read: channel from bytes 2 and 3, target
 * from 4 to 6, source from 7 to 9. GetFields adds the base entries first, then marks the call
 * private and appends source, target and channel entries.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
    [Serializable()]
    public class UU_V_CH_GRANT : OutboundTrunkingSingleBlock
    {
        public UU_V_CH_GRANT(byte[] data) : base(data) { }

        public ChannelClass Channel
        {
            get
            {
                return new ChannelClass(fData[2], fData[3]);
            }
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

            // Private Call
            fields.Add("Private", "1");

            // Source Id
            fields.Add("ID", SourceAddress.ToString());

            // Target Id
            fields.Add("Target ID", TargetAddress.ToString());

            // Channel
            Channel.GetFields(fields);
        }
    }
}

/*
 * Decodes an outbound unit registration command from its raw block bytes: target address from
 * bytes 4 to 6 and source from 7 to 9, rebuilt on each read. GetFields reports the target under ID
 * and the source under Source Id, after the base entries.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
    [Serializable()]
    public class U_REG_CMD : OutboundTrunkingSingleBlock
    {
        public U_REG_CMD(byte[] data) : base(data) { }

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

            // Source Id
            fields.Add("Source Id", SourceAddress.ToString());

            // ID
            fields.Add("ID", TargetAddress.ToString());
        }
    }
}

/*
 * Decodes an outbound unit de-registration acknowledgement from its raw block bytes, reading
 * network, system and source identifiers from fixed offsets on each property access. GetFields
 * appends to the base entries, labelling the message as a deaffiliation and giving the network and
 * system identifiers in hexadecimal.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
    [Serializable()]
    public class U_DE_REG_ACK : OutboundTrunkingSingleBlock
    {
        public U_DE_REG_ACK(byte[] data) : base(data) { }

        public WACN WACN
        {
            get
            {
                return new WACN(fData[3], fData[4], fData[5]);
            }
        }

        public SystemID SystemID
        {
            get
            {
                // Byte 5 feeds both this and the WACN, which keeps only that byte's upper four
                // bits.
                return new SystemID(fData[5], fData[6]);
            }
        }

        public Address SourceID
        {
            get
            {
                return new Address(fData[7], fData[8], fData[9]);
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            // Extended function argument
            fields.Add("Extended Function", "Deaffiliation");

            // Deaffiliation
            fields.Add("Deaffiliation", "1");

            // Source Id
            fields.Add("ID", SourceID.ToString());

            // WACN Id
            fields.Add("Reported WACN ID", WACN.Id.ToString("X"));

            // System Id
            fields.Add("Reported System ID", SystemID.Id.ToString("X"));
        }
    }
}

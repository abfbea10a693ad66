/*
 * Decodes an outbound unit registration response from its raw block bytes, rebuilding each value
 * on every read. Byte 2 is shared: bits 4 and 5 give the registration result, and the same byte
 * starts the system identifier. GetFields calls the base first, then replaces the Packet Type
 * entry with the result's string and appends both addresses and the system identifier.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
    [Serializable()]
    public class U_REG_RSP : OutboundTrunkingSingleBlock
    {
        public U_REG_RSP(byte[] data) : base(data) { }

        public RegistrationValueType RegistrationValue
        {
            get
            {
                // Masking with 0x30 and shifting by four gives 0 to 3; byte 0x25 yields 0x20, then
                // 2.
                return (RegistrationValueType)((fData[2] & 0x30) >> 4);
            }
        }

        public SystemID SystemID
        {
            get
            {
                return new SystemID(fData[2], fData[3]);
            }
        }

        public Address SourceID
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

            // Registration Response
            fields["Packet Type"] = Helper.P25TrunkingPacketParser.StringValueOf(RegistrationValue);

            // ID
            fields.Add("ID", SourceAddress.ToString());

            // Source Id
            fields.Add("Source ID", SourceID.ToString());

            // System Id
            fields.Add("Reported System ID", SystemID.Id.ToString("X"));
        }
    }
}

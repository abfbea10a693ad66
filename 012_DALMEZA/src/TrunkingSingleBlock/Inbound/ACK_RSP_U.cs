/*
 * Reads an inbound acknowledge response: a service type from the low 6 bits of byte 2, plus target
 * and source addresses. GetFields replaces the generic packet type with the name of the
 * acknowledged opcode plus " Response".
 */
using System;
using System.Collections.Specialized;
using DALMEZA;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
    [Serializable]
    public class ACK_RSP_U : InboundTrunkingSingleBlock
    {
        public ACK_RSP_U(byte[] data)
            : base(data)
        {
        }

        public ServiceTypeClass ServiceType
        {
            get
            {
                // The low 6 bits hold the opcode of the message being acknowledged; a new wrapper
                // is built on each access.
                return new ServiceTypeClass((byte)(fData[2] & 0x3F));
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

            // Indexer assignment replaces the value the base class added, whereas Add would append
            // a second value under the same key.
            fields["Packet Type"] = DALMEZA.Helper.P25TrunkingPacketParser.GetPacketTypeByOpCode(DALMEZA.Helper.P25TrunkingPacketParser.SpDirection.Inbound, ServiceType.OpCode) + " Response";
            fields.Add("Ack", "1");
            // Service-type opcodes 9 and 10 are the only ones flagged as interconnect.
            if (ServiceType.OpCode == 10 ||
                ServiceType.OpCode == 9)
            {
                fields.Add("Interconnect", "1");
            }

            fields.Add("Service Type OpCode", ServiceType.OpCode.ToString());
            fields.Add("Service Type", ServiceType.OpCodeString);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Target ID", TargetAddress.ToString());
        }
    }
}

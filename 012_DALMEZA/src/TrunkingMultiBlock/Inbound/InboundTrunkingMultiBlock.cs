/*
 * Decodes inbound multiblock trunking packets. A plain base instance is built first only to read
 * the opcode. Decode then picks the concrete message class for it and hands over the same byte
 * array, or returns null for opcodes it has no class for. GetFields extends the base field list
 * with direction and multiblock markers.
 */
using System;
using System.Collections.Specialized;

using DrasaRex.IO;

namespace DALMEZA.TrunkingMultiBlock.Inbound
{
    [Serializable]
    public class InboundTrunkingMultiBlock : TrunkingMultiBlock
    {
        // Constructors
        private InboundTrunkingMultiBlock(PacketReader reader)
            : base(reader)
        {
        }

        protected InboundTrunkingMultiBlock(byte[] data)
            : base(data)
        {
        }

        // Defaults
        public new InboundTrunkingMultiBlockOpcode OpCode
        {
            get
            {
                // Reinterprets the raw opcode byte chosen by the base class; values with no enum
                // member still cast and print as numbers.
                return (InboundTrunkingMultiBlockOpcode)base.OpCode;
            }
        }

        // Custom
        public static InboundTrunkingMultiBlock Decode(PacketReader reader)
        {
            // The reader constructor pulls the header plus all following blocks, but only its byte
            // array is kept and decoded again below, so the CRC check runs on both objects.
            InboundTrunkingMultiBlock header = new InboundTrunkingMultiBlock(reader);
            return Decode(header.fData);
        }

        public static InboundTrunkingMultiBlock Decode(byte[] data)
        {
            InboundTrunkingMultiBlock header = new InboundTrunkingMultiBlock(data);

            // Unknown opcodes fall to default and yield null, so callers must check the result
            // before use.
            switch (header.OpCode)
            {
                case InboundTrunkingMultiBlockOpcode.TELE_INT_DIAL_REQ:
                    return new TELE_INT_DIAL_REQ(header.fData);

                case InboundTrunkingMultiBlockOpcode.RAD_MON_ENH_REQ:
                    return new RAD_MON_ENH_REQ(header.fData);

                default:
                    header = null;
                    return null;
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("P25 Packet Type", this.OpCode.ToString());
            // Both names come from the same opcode byte: the enum name above, and here a lookup
            // through the helper keyed on the inbound direction.
            fields.Add("Packet Type", DALMEZA.Helper.P25TrunkingPacketParser.GetPacketTypeByOpCode(DALMEZA.Helper.P25TrunkingPacketParser.SpDirection.Inbound, (byte)this.OpCode));
            fields.Add("ISP", "1");
            fields.Add("Multiblock", "1");
        }
    }
}

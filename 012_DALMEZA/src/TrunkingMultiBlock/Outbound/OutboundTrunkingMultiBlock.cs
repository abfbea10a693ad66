/*
 * Decodes outbound multiblock trunking packets the same way as the inbound side. A base instance
 * exposes the opcode, Decode maps it to a grant class that reuses the same byte array, and unknown
 * opcodes give null. GetFields tags entries as outbound (OSP) and multiblock.
 */
using System;
using System.Collections.Specialized;
using DrasaRex.IO;


namespace DALMEZA.TrunkingMultiBlock.Outbound
{
    [Serializable]

    public class OutboundTrunkingMultiBlock : TrunkingMultiBlock
    {
        // Constructors
        private OutboundTrunkingMultiBlock(PacketReader reader)
            : base(reader)
        {
        }

        protected OutboundTrunkingMultiBlock(byte[] data)
            : base(data)
        {
        }

        // Defaults
        public new OutboundTrunkingMultiBlockOpcode OpCode
        {
            get
            {
                // Values outside the enum still cast and print as numbers.
                return (OutboundTrunkingMultiBlockOpcode)base.OpCode;
            }
        }

        // Custom
        public static OutboundTrunkingMultiBlock Decode(PacketReader reader)
        {
            // Reads the header and all following blocks from the reader, then decodes again from
            // the collected bytes, so the header CRC is checked twice.
            OutboundTrunkingMultiBlock header = new OutboundTrunkingMultiBlock(reader);
            return Decode(header.fData);
        }

        public static OutboundTrunkingMultiBlock Decode(byte[] data)
        {
            OutboundTrunkingMultiBlock header = new OutboundTrunkingMultiBlock(data);

            // Only two opcodes map to classes; every other opcode returns null, which callers must
            // handle.
            switch (header.OpCode)
            {
                case OutboundTrunkingMultiBlockOpcode.GRP_V_CH_GRANT:
                    return new GRP_V_CH_GRANT(header.fData);

                case OutboundTrunkingMultiBlockOpcode.TELE_INT_CH_GRANT:
                    return new TELE_INT_CH_GRANT(header.fData);

                default:
                    header = null;
                    return null;
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            // Packet Type is looked up with the outbound direction, so the same opcode byte can
            // name a different message than on the inbound side.
            fields.Add("Packet Type", DALMEZA.Helper.P25TrunkingPacketParser.GetPacketTypeByOpCode(DALMEZA.Helper.P25TrunkingPacketParser.SpDirection.Outbound, (byte)this.OpCode));
            fields.Add("P25 Packet Type", this.OpCode.ToString());
            fields.Add("OSP", "1");
            fields.Add("Multiblock", "1");
        }


    }
}

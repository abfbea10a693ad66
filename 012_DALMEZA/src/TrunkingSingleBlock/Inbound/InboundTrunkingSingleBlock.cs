/*
 * Decodes inbound single-block trunking packets of exactly 12 bytes. A plain instance is built
 * first to read the 6-bit opcode and to check length and CRC. Decode then returns the matching
 * message class built over the same byte array, or null when no class handles the opcode.
 * GetFields adds the named opcode, a looked-up packet type and an inbound marker on top of the
 * base entries, and subclasses may replace the Packet Type entry afterwards.
 */
using System;
using System.Collections.Specialized;
using DrasaRex.IO;


namespace DALMEZA.TrunkingSingleBlock.Inbound
{
    [Serializable]
    public class InboundTrunkingSingleBlock : TrunkingSingleBlock
    {
        // Constructors
        private InboundTrunkingSingleBlock(PacketReader reader)
            : base(reader.ReadBytes(12))
        {
        }
        protected InboundTrunkingSingleBlock(byte[] data)
            : base(data)
        {
        }

        // Defaults
        public new InboundTrunkingSingleBlockOpcode OpCode
        {
            get
            {
                // Casts the low 6 bits of byte 0; values with no enum member stay numeric.
                return (InboundTrunkingSingleBlockOpcode)base.OpCode;
            }
        }

        // Custom
        public static InboundTrunkingSingleBlock Decode(PacketReader reader)
        {
            // Single-block packets are 12 bytes, so exactly that many are requested; an array of
            // any other length makes the base constructor throw FormatException.
            return Decode(reader.ReadBytes(12));
        }

        public static InboundTrunkingSingleBlock Decode(byte[] data)
        {
            // This temporary instance exists to read the opcode. Building it already validates the
            // length and computes the CRC, and the chosen subclass repeats that work on the same
            // array.
            InboundTrunkingSingleBlock header = new InboundTrunkingSingleBlock(data);

            // Each case passes the array itself rather than a copy, so the returned object and any
            // other holder of the array see the same bytes.
            switch (header.OpCode)
            {
                case InboundTrunkingSingleBlockOpcode.ACK_RSP_U:
                    return new ACK_RSP_U(header.fData);

                case InboundTrunkingSingleBlockOpcode.CALL_ALRT_REQ:
                    return new CALL_ALRT_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.CAN_SRV_REQ:
                    return new CAN_SRV_REQ(header.fData);
                
                case InboundTrunkingSingleBlockOpcode.EMRG_ALRM_REQ:
                    return new EMRG_ALRM_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.EXT_FNCT_RSP:
                    return new EXT_FNCT_RSP(header.fData);

                case InboundTrunkingSingleBlockOpcode.GRP_AFF_Q_RSP:
                    return new GRP_AFF_Q_RSP(header.fData);

                case InboundTrunkingSingleBlockOpcode.GRP_AFF_REQ:
                    return new GRP_AFF_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.GRP_V_REQ:
                    return new GRP_V_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.IDEN_UP_REQ:
                    return new IDEN_UP_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.LOC_REG_REQ:
                    return new LOC_REG_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.MSG_UPDT_REQ:
                    return new MSG_UPDT_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.RAD_MON_REQ:
                    return new RAD_MON_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.SN_DATA_CHN_REQ:
                    return new SN_DATA_CHN_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.SN_DATA_PAGE_RES:
                    return new SN_DATA_PAGE_RES(header.fData);

                case InboundTrunkingSingleBlockOpcode.STS_Q_REQ:
                    return new STS_Q_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.STS_Q_RSP:
                    return new STS_Q_RSP(header.fData);

                case InboundTrunkingSingleBlockOpcode.STS_UPDT_REQ:
                    return new STS_UPDT_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.TELE_INT_PSTN_REQ:
                    return new TELE_INT_PSTN_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.U_DE_REG_REQ:
                    return new U_DE_REG_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.U_REG_REQ:
                    return new U_REG_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.UU_V_REQ:
                    return new UU_V_REQ(header.fData);

                case InboundTrunkingSingleBlockOpcode.UU_ANS_RSP:
                    return new UU_ANS_RSP(header.fData);

                case InboundTrunkingSingleBlockOpcode.TELE_INT_ANS_RSP:
                    return new TELE_INT_ANS_RSP(header.fData);

                // Opcodes without a case return null, so callers must check before using the
                // result.
                default:
                    header = null;
                    return null;
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            // The helper is keyed on direction and the raw opcode byte; ACK_RSP_U and
            // CALL_ALRT_REQ later overwrite this entry.
            fields.Add("Packet Type", DALMEZA.Helper.P25TrunkingPacketParser.GetPacketTypeByOpCode(DALMEZA.Helper.P25TrunkingPacketParser.SpDirection.Inbound, (byte)this.OpCode));
            fields.Add("P25 Packet Type", this.OpCode.ToString());
            fields.Add("ISP", "1");
        }


    }
}

/*
 * Byte opcodes for outbound multi-block grants, equal to the single-block grant opcodes.
 */
namespace DALMEZA.TrunkingMultiBlock
{
    public enum OutboundTrunkingMultiBlockOpcode : byte
    { 
        GRP_V_CH_GRANT = 0x00,
        TELE_INT_CH_GRANT = 0x08,
    }
}

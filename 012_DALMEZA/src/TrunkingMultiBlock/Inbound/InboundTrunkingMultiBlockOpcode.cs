/*
 * Byte opcodes for the two inbound multi-block trunking messages.
 */
namespace DALMEZA.TrunkingMultiBlock.Inbound
{
    public enum InboundTrunkingMultiBlockOpcode : byte
    {
        TELE_INT_DIAL_REQ = 0x08,
        RAD_MON_ENH_REQ = 0x17,
    }
}

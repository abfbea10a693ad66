namespace DALMEZA.TrunkingSingleBlock
{
    public enum OutboundTrunkingSingleBlockOpcode : byte
    {
        GRP_V_CH_GRANT = 0x00, // group voice channel grant
        UU_V_CH_GRANT = 0x04, // unit to unit voice channel grant
        UU_ANS_REQ = 0x05, // unit to unit answer request
        TELE_INT_CH_GRANT = 0x08, // telephone interconnect voice channel grant
        TELE_INT_ANS_REQ = 0x0a, // telephone interconnect answer request
        SN_DATA_CH_GRANT = 0x14, // short message data channel grant
        SN_DATA_PAGE_REQ = 0x15, // short message data page request
        STS_UPDT = 0x18, // status update command
        STS_Q = 0x1a, // status query
        MSG_UPDT = 0x1c, // message update
        RAD_MON_CMD = 0x1d, // radio monitor command
        CALL_ALRT = 0x1f, // call alert
        ACK_RSP_FNE = 0x20, // acknowledge response - to unit
        QUE_RSP = 0x21, // queued response // service not available
        EXT_FNCT_CMD = 0x24, // extended function command
        DENY_RSP = 0x27, // deny response // service not available
        GRP_AFF_RSP = 0x28, // group affiliation response
        GRP_AFF_Q = 0x2a, // group affiliation query
        LOC_REG_RSP = 0x2b, // location registration response
        U_REG_RSP = 0x2c, // unit registration response
        U_REG_CMD = 0x2d, // unit registration command
        U_DE_REG_ACK = 0x2f, // unit de-regristation acknowledge
        IDEN_UP_TDMA = 0x33, // TDMA channel ID update
        IDEN_UP_VU = 0x34, // VHF/UHF channel ID update
        SYS_SRV_BCST = 0x38, // system service broadcast
        RFSS_STS_BCST = 0x3a, // RFSS status broadcast
        NET_STS_BCST = 0x3b, // network status broadcast
        ADJ_STS_BCST = 0x3c, // adjancent status broadcast
        IDEN_UP = 0x3d, // channel identifier update
    }
}

namespace DALMEZA.TrunkingSingleBlock
{
    public enum InboundTrunkingSingleBlockOpcode : byte
    {
        GRP_V_REQ = 0x00, // group voice transmission request
        UU_V_REQ = 0x04, // unit-to-unit voice transmission request
        UU_ANS_RSP = 0x05, // unit-to-unit answer response
        TELE_INT_DIAL_REQ = 0x08, // telephone interconnect request
        TELE_INT_PSTN_REQ = 0x09, // PSTN request explicit dialing
        TELE_INT_ANS_RSP = 0x0a, // telephone interconnect answer response
        SN_DATA_CHN_REQ = 0x12, // short message data channel request
        SN_DATA_PAGE_RES = 0x13, // short message data page response
        STS_UPDT_REQ = 0x18, // status update request
        STS_Q_RSP = 0x19, // status query response
        STS_Q_REQ = 0x1a, // status query request
        MSG_UPDT_REQ = 0x1c, // status message request
        RAD_MON_REQ = 0x1d, // radio unit monitor request
        RAD_MON_ENH_REQ = 0x1e, // enhanced radio unit monitor request
        CALL_ALRT_REQ = 0x1f, // call alert request
        ACK_RSP_U = 0x20, // Acknowledge Response - from Unit
        CAN_SRV_REQ = 0x23, // cancel service request
        EXT_FNCT_RSP = 0x24, // extended function response
        EMRG_ALRM_REQ = 0x27, // emergency alarm request
        GRP_AFF_REQ = 0x28, // group affiliation request
        GRP_AFF_Q_RSP = 0x29, // group affiliation query response
        U_DE_REG_REQ = 0x2b, // unit De Registration request
        U_REG_REQ = 0x2c, // unit registration request
        LOC_REG_REQ = 0x2d, // location registration request
        IDEN_UP_REQ = 0x32, // request identifier update
    }
}

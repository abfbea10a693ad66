/*
 * Decodes a P25 multi-block trunking packet, whose blocks are read through the base indexer as
 * base[block][byte], into header fields and opcode-specific inherited members. Decode first checks
 * the low five bits of the first byte. It then reads the header flags, manufacturer byte, opcode
 * and the two CRCs, and dispatches on OutBoundOpcode to a case that passes chosen bytes to the
 * Update helpers. Each helper builds one field by shifting and masking its byte arguments and
 * assigning the result, so neighbouring helpers often split the bits of a single shared byte
 * between them. The helpers are public and take raw bytes, so they can also be called on their
 * own.
 */
using System;

namespace GenWatchTools.P25
{
    /// <summary>
    /// Decoded values live in members of the object and are filled in place. A second Decode on the
    /// same object overwrites only the members that the new opcode's case assigns, and every other
    /// member keeps its earlier value.
    /// </summary>
    public class MultipleBlockPacket : TrunkingPacket
    {
        
        private bool _AN;
        private PacketType _IO;
        private MultiBlockFormat _Format;
        private ServiceAccessPoint _SAPIdentifier;
        private int _LogicLinkID;
        /// <summary>
        /// Decode reads this backing field through BlocksToFollow but never assigns it, so a caller
        /// has to set it first.
        /// </summary>
        private byte _BlocksToFollow;
        private byte _PadOctetCount;
        private byte _DataHeaderOffset;
        private int _HeaderCRC;
        private int _PacketCRC;
        private uint _CalculatedCRC = 0x0;
        private DateTime _TimeStamp;
        public byte[] FingerPrint;

        /// <summary>
        /// Decode sets this from bit 6 (0x40) of the first header byte.
        /// </summary>
        public bool AN
        {
            get { return _AN; }
            set { _AN = value; }
        }

        /// <summary>
        /// Decode sets this from bit 5 (0x20) of the first header byte: a clear bit gives InBound
        /// and a set bit gives OutBound.
        /// </summary>
        public PacketType IO
        {
            get { return _IO; }
            set { _IO = value; }
        }

        /// <summary>
        /// Decode stores the low five bits of the first byte here. It only reaches that assignment
        /// when those bits equal 0x17, so after a decode the value is always that format.
        /// </summary>
        public MultiBlockFormat Format
        {
            get { return _Format; }
            set { _Format = value; }
        }

        /// <summary>
        /// Taken from the low six bits of header byte 1; the top two bits of that byte are dropped.
        /// </summary>
        public ServiceAccessPoint SAPIdentifier
        {
            get { return _SAPIdentifier; }
            set { _SAPIdentifier = value; }
        }

        /// <summary>
        /// Decode does not assign this, so it holds whatever a caller last set.
        /// </summary>
        public int LogicalLinkID
        {
            get { return _LogicLinkID; }
            set { _LogicLinkID = value; }
        }

        /// <summary>
        /// Decode reads this only in the RAD_MON_ENH_CMD case and never sets it, so it must be set
        /// before Decode. Values other than 1, 2 or 3 decode no fields for that opcode.
        /// </summary>
        public byte BlocksToFollow
        {
            get { return _BlocksToFollow; }
            set { _BlocksToFollow = value; }
        }

        /// <summary>
        /// PadOctetCount and DataHeaderOffset are not assigned anywhere in this class.
        /// </summary>
        public byte PadOctetCount
        {
            get { return _PadOctetCount; }
            set { _PadOctetCount = value; }
        }

        public byte DataHeaderOffset
        {
            get { return _DataHeaderOffset; }
            set { _DataHeaderOffset = value; }
        }

        /// <summary>
        /// 16-bit value built from header bytes 10 and 11, high byte first.
        /// </summary>
        public int HeaderCRC
        {
            get { return _HeaderCRC; }
            set { _HeaderCRC = value; }
        }

        /// <summary>
        /// 32-bit value from bytes 8 to 11 of the last block. Because it is stored in an int, a top
        /// byte of 0x80 or more makes it negative.
        /// </summary>
        public int PacketCRC
        {
            get { return _PacketCRC; }
            set { _PacketCRC = value; }
        }

        public uint CalculatedCRC
        {
            get { return _CalculatedCRC; }
            set { _CalculatedCRC = value; }
        }

        /// <summary>
        /// Not assigned by this class; ReportedTimestamp, which UpdateTimeStamp fills, is a
        /// separate member.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        /// <summary>
        /// The constructor sets nothing; Decode expects the blocks to be present in the base
        /// collection already.
        /// </summary>
        public MultipleBlockPacket()
        {
        }

        /// <summary>
        /// Decodes only when the first byte's low five bits equal 0x17; any other value leaves
        /// every member untouched. Field offsets are fixed per opcode, and several cases read into
        /// block 2 or 3, so the packet must carry enough blocks for the opcode it holds.
        /// </summary>
        public override void Decode()
        {
            int LBF;
            // LBF keeps the low five bits of header byte 0; 0x17 is the only value that gets
            // decoded.
            LBF = base[0][0] & 0x1F;
            switch (LBF)
            {
                case 0x17:

                    // Bit 6 of the same first byte: for example, 0x57 gives 1 here and true for
                    // AN.
                    int AN = (base[0][0] & 0x40) >> 6;
                    if (AN == 0)
                        this.AN = false;
                    else
                        this.AN = true;

                    int IO = (base[0][0] & 0x20) >> 5;
                    if (IO == 0)
                        this.IO = PacketType.InBound;
                    else
                        this.IO = PacketType.OutBound;

                    // Same five bits that selected this case, so Format equals LBF.
                    Format = (MultiBlockFormat)(base[0][0] & 0x1F);

                    SAPIdentifier = (ServiceAccessPoint)(base[0][1] & 0x3f);

                    // The whole of header byte 2 is stored, with no mask.
                    ManufacturersID = base[0][2];
                    
                    // Opcode takes the low six bits of header byte 7. It is assigned before the
                    // switch reads OutBoundOpcode, so keep this order.
                    Opcode = base[0][7] & 0x3F;
                    
                    // Header CRC, high byte first: bytes 0x12 and 0x34 give 0x1234.
                    var h = base[0][10] << 8;
                    
                    h |= base[0][11];
                    
                    HeaderCRC = h;
                    
                    // Count - 1 selects the last block. With a single block this is the header
                    // itself, whose bytes 10 and 11 then feed both CRCs.
                    h = base[Count - 1][8] << 24;
                    
                    h |= base[Count - 1][9] << 16;
                    
                    h |= base[Count - 1][10] << 8;
                    
                    h |= base[Count - 1][11];
                    
                    // Example: last-block bytes 0x80, 0x00, 0x00, 0x01 build 0x80000001, which is
                    // negative as an int.
                    _PacketCRC = h;
                    
                    // Header bytes 10 and 11 carry the header CRC. Fields that start at header
                    // bytes 8 and 9 therefore continue at byte 0 of block 1, as in
                    // UpdateWACN(base[0][8], base[0][9], base[1][0]). Opcodes without a case leave
                    // only the header members set.
                    switch (OutBoundOpcode)
                    {
                        case OutBoundPacketOpcodeType.GRP_V_CH_GRANT:
                            // Header bytes 3 to 5 hold a 24-bit address, and header byte 8 holds
                            // the service options byte.
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            UpdateChannel1(base[1][2], base[1][3]);
                            UpdateChannel2(base[1][4], base[1][5]);
                            UpdateGroupAddress1(base[1][6], base[1][7]);
                            break;
                        case OutBoundPacketOpcodeType.AUTH_DMD:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            // WACN and system ID share base[1][0]: its high nibble ends the WACN
                            // and its low nibble starts the system ID. Bytes 0x12, 0x34, 0x56 then
                            // 0x78 give WACN 0x12345 and system ID 0x678.
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateTargetID(base[1][2], base[1][3], base[1][4]);
                            // The seed spans block 1 byte 5 to block 2 byte 2, and the challenge
                            // reads block 2, so this case needs at least three blocks.
                            UpdateRandomSeed(base[1][5], base[1][6], base[1][7], base[1][8], base[1][9], base[1][10], base[1][11], base[2][0], base[2][1], base[2][2]);
                            UpdateRandomChallenge(base[2][3], base[2][4], base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.AUTH_FNE_RESP:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateTargetID(base[1][2], base[1][3], base[1][4]);
                            // UpdateRES2 takes its arguments least significant first, so
                            // base[1][9] becomes the top byte of RES2 and base[1][6] the bottom
                            // byte.
                            UpdateRES2(base[1][6], base[1][7], base[1][8], base[1][9]);
                            break;
                        case OutBoundPacketOpcodeType.UU_ANS_REQ:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            // In this case the WACN starts at block 1 byte 1, and its last nibble
                            // shares base[1][3] with the system ID.
                            UpdateWACN(base[1][1], base[1][2], base[1][3]);
                            UpdateSystemID(base[1][3], base[1][4]);
                            UpdateSourceID(base[1][5], base[1][6], base[1][7]);
                            break;
                        case OutBoundPacketOpcodeType.UU_V_CH_GRANT:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            UpdateWACN(base[1][0], base[1][1], base[1][2]);
                            UpdateSystemID(base[1][2], base[1][3]);
                            UpdateSourceID(base[1][4], base[1][5], base[1][6]);
                            // Target address reuses the three bytes that follow the source ID in
                            // block 1, and the second channel spills into block 2 bytes 0 and 1.
                            UpdateTargetAddress(base[1][7], base[1][8], base[1][9]);
                            UpdateChannel1(base[1][10], base[1][11]);
                            UpdateChannel2(base[2][0], base[2][1]);
                            break;
                        case OutBoundPacketOpcodeType.TELE_INT_CH_GRANT:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            // Source and target addresses are built from the same three header
                            // bytes, so after this case they hold equal values.
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            UpdateChannel1(base[1][0], base[1][1]);
                            UpdateChannel2(base[1][2], base[1][3]);
                            UpdateCallTimer(base[1][4], base[1][5]);
                            break;
                        case OutBoundPacketOpcodeType.UU_V_CH_GRANT_UPDT:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            UpdateWACN(base[1][0], base[1][1], base[1][2]);
                            UpdateSystemID(base[1][2], base[1][3]);
                            UpdateSourceID(base[1][4], base[1][5], base[1][6]);
                            UpdateTargetAddress(base[1][7], base[1][8], base[1][9]);
                            UpdateChannel1(base[1][10], base[1][11]);
                            UpdateChannel2(base[2][0], base[2][1]);
                            break;
                        case OutBoundPacketOpcodeType.TELE_INT_CH_GRANT_UPDT:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            UpdateChannel1(base[1][0], base[1][1]);
                            UpdateChannel2(base[1][2], base[1][3]);
                            UpdateCallTimer(base[1][4], base[1][5]);
                            break;
                        case OutBoundPacketOpcodeType.GRP_DATA_CH_ANN:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateServiceOptions(base[0][8]);
                            UpdateChannel1(base[1][0], base[1][1]);
                            UpdateChannel2(base[1][2], base[1][3]);
                            UpdateGroupAddress1(base[1][4], base[1][5]);
                            break;
                        case OutBoundPacketOpcodeType.CALL_ALRT:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            // The source address crosses from block 1 bytes 10 and 11 into block 2
                            // byte 0. Target WACN and target system ID share base[2][3] in the
                            // same nibble split as UpdateWACN and UpdateSystemID.
                            UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                            UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                            UpdateTargetSystemID(base[2][3], base[2][4]);
                            UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.ACK_RSP_FNE:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            // Same layout as CALL_ALRT, but the WACN and system ID go to their
                            // source-specific members.
                            UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSourceSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            // Service type is the low six bits of base[1][9].
                            UpdateServicetype(base[1][9]);
                            UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                            UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                            UpdateTargetSystemID(base[2][3], base[2][4]);
                            UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.EXT_FNCT_CMD:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            // Five consecutive block 1 bytes feed the extended function; bytes 2
                            // to 4 of them are read both as a 24-bit address and as a 16-bit group
                            // address.
                            UpdateExtendedFunction(base[1][2], base[1][3], base[1][4], base[1][5], base[1][6]);
                            break;
                        case OutBoundPacketOpcodeType.GRP_AFF_Q:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            break;
                        case OutBoundPacketOpcodeType.GRP_AFF_RSP:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateGroupID(base[1][2], base[1][3]);
                            UpdateAnnouncementGroupAddress(base[1][4], base[1][5]);
                            UpdateGroupAddress1(base[1][6], base[1][7]);
                            // LocalGlobal takes bit 7 and the affiliation value takes the low two
                            // bits of the same byte base[1][8].
                            UpdateLocalGlobal(base[1][8]);
                            UpdateGroupAfiliationValue(base[1][8]);
                            break;
                        case OutBoundPacketOpcodeType.MSG_UPDT:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSourceSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            UpdateMessage(base[1][5], base[1][6]);
                            UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                            UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                            UpdateTargetSystemID(base[2][3], base[2][4]);
                            UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.STS_Q:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSourceSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                            UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                            UpdateTargetSystemID(base[2][3], base[2][4]);
                            UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.STS_UPDT:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSourceSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            UpdateStatus(base[1][5], base[1][6]);
                            UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                            UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                            UpdateTargetSystemID(base[2][3], base[2][4]);
                            UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.U_REG_RSP:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            // Offset 0 keeps the low two bits of base[1][5] as the registration
                            // value.
                            UpdateRegistrationValue(base[1][5], 0);
                            break;
                        case OutBoundPacketOpcodeType.LOC_REG_RSP:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            UpdatePreviousLocationRegistrationArea(base[1][5]);
                            UpdateGroupAddress1(base[1][6], base[1][7]);
                            // Both helpers read base[1][8]. The emergency option keeps only bit 7
                            // and replaces the whole raw service options byte, and capabilities
                            // take the low seven bits.
                            UpdateEmergencyServiceOption(base[1][8]);
                            UpdateCapabilities(base[1][8]);
                            break;
                        case OutBoundPacketOpcodeType.RAD_MON_CMD:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                            UpdateTXMutliplier(base[1][9]);
                            UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                            UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                            UpdateTargetSystemID(base[2][3], base[2][4]);
                            UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                            break;
                        case OutBoundPacketOpcodeType.RAD_MON_ENH_CMD:
                            // BlocksToFollow is not set by Decode; its value here comes from the
                            // caller. Each case reads further into the blocks, up to block 3 for
                            // case 3.
                            switch (BlocksToFollow)
                            {
                                
                                case 1:
                                    UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                                    UpdateGroupAddress1(base[0][8], base[0][9]);
                                    UpdateSourceAddress(base[1][0], base[1][1], base[1][2]);
                                    // Silent mode is bit 7 and group mode is bit 6 of the same
                                    // byte base[1][3].
                                    UpdateSilentMode(base[1][3]);
                                    UpdateGroupMode(base[1][3]);
                                    UpdateTXTime(base[1][4]);
                                    UpdateKeyID(base[1][5], base[1][6]);
                                    UpdateAlgorithmID(base[1][7]);
                                    break;
                                case 2:
                                    UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                                    UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                                    UpdateSourceSystemID(base[1][0], base[1][1]);
                                    UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                                    UpdateTXTime(base[1][8]);
                                    // Silent mode (bit 7) and the TX multiplier (low two bits)
                                    // share base[1][9].
                                    UpdateSilentMode(base[1][9]);
                                    UpdateTXMutliplier(base[1][9]);
                                    UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                                    UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                                    UpdateTargetSystemID(base[2][3], base[2][4]);
                                    UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                                    break;
                                case 3:
                                    UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                                    UpdateSourceWACN(base[0][8], base[0][9], base[1][0]);
                                    UpdateSourceSystemID(base[1][0], base[1][1]);
                                    UpdateSourceID(base[1][2], base[1][3], base[1][4]);
                                    UpdateTXTime(base[1][8]);
                                    UpdateSilentMode(base[1][9]);
                                    UpdateTXMutliplier(base[1][9]);
                                    UpdateSourceAddress(base[1][10], base[1][11], base[2][0]);
                                    UpdateTargetWACN(base[2][1], base[2][2], base[2][3]);
                                    UpdateTargetSystemID(base[2][3], base[2][4]);
                                    UpdateTargetID(base[2][5], base[2][6], base[2][7]);
                                    // Group WACN and group system ID share base[2][10], and the
                                    // group ID reads block 3, so this case needs at least four
                                    // blocks.
                                    UpdateGroupWACN(base[2][8], base[2][9], base[2][10]);
                                    UpdateGroupSystemID(base[2][10], base[2][11]);
                                    UpdateGroupID(base[3][0], base[3][1]);
                                    break;
                            }
                            break;
                        case OutBoundPacketOpcodeType.MOT_EMR_ALRM:
                            // The group address comes from header bytes 4 and 5; header byte 3 is
                            // not read in this case.
                            UpdateGroupAddress1(base[0][4], base[0][5]);
                            UpdateWACN(base[0][8], base[0][9], base[1][0]);
                            UpdateSystemID(base[1][0], base[1][1]);
                            UpdateSourceAddress(base[1][2], base[1][3], base[1][4]);
                            break;
                        case OutBoundPacketOpcodeType.MOT_GRG_CN_GRANT:
                            UpdateSourceAddress(base[0][3], base[0][4], base[0][5]);
                            // Only bit 6 (0x40) of header byte 8 is used, as the protected flag.
                            UpdateProtectedBit(base[0][8]);
                            UpdateChannel1(base[1][0], base[1][1]);
                            UpdateChannel2(base[1][2], base[1][3]);
                            UpdateSuperGroup(base[1][4], base[1][5]);
                            break;
                        case OutBoundPacketOpcodeType.ADJ_STS_BCST:
                            // Header byte 4 is split five ways. For 0xB5, conventional channel
                            // (0x80) is true, failure condition (0x40) is false, valid (0x20) is
                            // true, active network connection (0x10) is true, and the low nibble 5
                            // becomes the high four bits of the system ID.
                            UpdateLocationRegistrationArea(base[0][3]);
                            UpdateConventionalChannel(base[0][4]);
                            UpdateFailureCondition(base[0][4]);
                            UpdateValid(base[0][4]);
                            UpdateActiveNetworkConnection(base[0][4]);
                            UpdateSystemID(base[0][4], base[0][5]);
                            UpdateRFSubSystemID(base[0][8]);
                            UpdateSiteID(base[0][9]);
                            UpdateChannel1(base[1][0], base[1][1]);
                            UpdateChannel2(base[1][2], base[1][3]);
                            UpdateServiceOptions(base[1][4]);
                            UpdateWACN(base[1][5], base[1][6], base[1][7]);
                            break;
                        case OutBoundPacketOpcodeType.ADJ_STS_BCST_UNC:
                            // Fields are decoded only when the packet has exactly two blocks; any
                            // other count leaves the opcode-specific members unchanged.
                            if (Count == 2)
                            {

                                UpdateLocationRegistrationArea(base[0][3]);
                                UpdateConventionalChannel(base[0][4]);
                                UpdateFailureCondition(base[0][4]);
                                UpdateValid(base[0][4]);
                                UpdateActiveNetworkConnection(base[0][4]);
                                UpdateSystemID(base[0][4], base[0][5]);
                                UpdateRFSubSystemID(base[0][8]);
                                UpdateSiteID(base[0][9]);
                                UpdateChannel1(base[1][0], base[1][1]);
                                UpdateChannel2(base[1][2], base[1][3]);
                                UpdateServiceOptions(base[1][4]);
                                UpdateWACN(base[1][5], base[1][6], base[1][7]);
                            }
                            break;
                        case OutBoundPacketOpcodeType.IDEN_UP_TDMA:
                            // Header byte 3 is shared: its high nibble is the identifier and its
                            // low nibble is the channel type.
                            UpdateIdentifier(base[0][3]);
                            UpdateChannelType(base[0][3]);
                            // The WACN skips header bytes 6 and 7, taking bytes 4, 5 and 8. Header
                            // byte 8's low nibble then starts the system ID.
                            UpdateWACN(base[0][4], base[0][5], base[0][8]);
                            UpdateSystemID(base[0][8], base[0][9]);
                            UpdateBaseFrequency(base[1][0], base[1][1], base[1][2], base[1][3]);
                            // Block 1 byte 5 is split: its top six bits end the transmit offset
                            // and its low two bits start the channel spacing.
                            UpdateTransmitOffsetTDMA(base[1][4], base[1][5]);
                            UpdateChannelSpacing(base[1][5], base[1][6]);
                            break;
                        case OutBoundPacketOpcodeType.NET_STS_BCST:
                            UpdateLocationRegistrationArea(base[0][3]);
                            UpdateSystemID(base[0][4], base[0][5]);
                            // In this case the WACN comes whole from block 1 bytes 0 to 2, after
                            // the system ID in the header.
                            UpdateWACN(base[1][0], base[1][1], base[1][2]);
                            UpdateChannel1(base[1][3], base[1][4]);
                            UpdateChannel2(base[1][5], base[1][6]);
                            UpdateServiceOptions(base[1][7]);
                            break;
                        case OutBoundPacketOpcodeType.RFSS_STS_BCST:
                            UpdateLocationRegistrationArea(base[0][3]);
                            // Header byte 4 gives re-access method from bit 5, active network
                            // connection from bit 4 and the system ID's high nibble from its low
                            // four bits.
                            UpdateReAccessMethod(base[0][4]);
                            UpdateActiveNetworkConnection(base[0][4]);
                            UpdateSystemID(base[0][4], base[0][5]);
                            UpdateRFSubSystemID(base[1][0]);
                            UpdateSiteID(base[1][1]);
                            UpdateChannel1(base[1][2], base[1][3]);
                            UpdateChannel2(base[1][4], base[1][5]);
                            UpdateServiceOptions(base[1][6]);
                            break;
                        case OutBoundPacketOpcodeType.ROAM_ADDR_UPDT:
                            UpdateTargetAddress(base[0][3], base[0][4], base[0][5]);
                            // LastMessage is bit 7 and the sequence number is the low two bits of
                            // header byte 8.
                            UpdateLastMessage(base[0][8]);
                            UpdateMessageSequenceNumber(base[0][8]);
                            // The WACN starts at header byte 9 and continues into block 1 bytes 0
                            // and 1; the system ID then starts at base[1][2].
                            UpdateWACN(base[0][9], base[1][0], base[1][1]);
                            UpdateSystemID(base[1][2], base[1][3]);
                            UpdateSourceID(base[1][4], base[1][5], base[1][6]);
                            break;

                    }
                    break;
            }
        }

        /// <summary>
        /// Tests only bit 6 (0x40); all other bits of the byte are ignored.
        /// </summary>
        public void UpdateProtectedBit(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                Protected = true;
            else
                Protected = false;

        }

        /// <summary>
        /// 16-bit value, high byte first: 0x01 and 0x02 give 0x0102.
        /// </summary>
        public void UpdateSuperGroup(byte byte1, byte byte2)
        {
            SuperGroup = byte1 << 8;
            SuperGroup |= byte2;
        }

        public void UpdateLocationRegistrationArea(byte byte1)
        {
            LocationRegistrationArea = byte1;
        }

        public void UpdatePreviousLocationRegistrationArea(byte byte1)
        {
            PreviousLocationRegistrationArea = byte1;
        }

        /// <summary>
        /// Tests bit 4 (0x10), which sits next to other flags and the system ID nibble in the same
        /// byte.
        /// </summary>
        public void UpdateActiveNetworkConnection(byte byte1)
        {
            if ((byte1 & 0x10) == 0x10)
                ActiveNetworkConnection = true;
            else
                ActiveNetworkConnection = false;
        }

        /// <summary>
        /// 12-bit value. The high nibble of byte1 is dropped because it belongs to the preceding
        /// field, so 0x56 and 0x78 give 0x678.
        /// </summary>
        public void UpdateSystemID(byte byte1, byte byte2)
        {
            SystemID = (byte1 & 0x0F) << 8;
            SystemID |= byte2;

        }

        /// <summary>
        /// Same 12-bit layout as UpdateSystemID, stored in the group member.
        /// </summary>
        public void UpdateGroupSystemID(byte byte1, byte byte2)
        {
            GroupSystemID = (byte1 & 0x0F) << 8;
            GroupSystemID |= byte2;
        }

        /// <summary>
        /// Same 12-bit layout as UpdateSystemID, stored in the source member.
        /// </summary>
        public void UpdateSourceSystemID(byte byte1, byte byte2)
        {
            SourceSystemID = (byte1 & 0x0F) << 8;
            SourceSystemID |= byte2;
        }

        /// <summary>
        /// Same 12-bit layout as UpdateSystemID, stored in the target member.
        /// </summary>
        public void UpdateTargetSystemID(byte byte1, byte byte2)
        {
            TargetSystemID = (byte1 & 0x0F) << 8;
            TargetSystemID |= byte2;
        }

        public void UpdateRFSubSystemID(byte byte1)
        {
            RFSubSystemID = byte1;
        }
        public void UpdateSiteID(byte byte1)
        {
            SiteID = byte1;
        }

        /// <summary>
        /// Keeps the low nibble; UpdateIdentifier takes the high nibble of the same byte.
        /// </summary>
        public void UpdateChannelType(byte byte1)
        {
            ChannelType = (byte)(byte1 & 0x0F);
        }


        /// <summary>
        /// High nibble of byte1 is the 4-bit identifier, and the rest forms a 12-bit number. 0x12
        /// and 0x34 give identifier 1 and number 0x234 (564).
        /// </summary>
        public void UpdateChannel1(byte byte1, byte byte2)
        {
            Channel1.ChannelIdentifier = byte1 >> 4;
            Channel1.ChannelNumber = (byte1 & 0x0F) << 8;
            Channel1.ChannelNumber |= byte2;
        }

        public void UpdateChannel2(byte byte1, byte byte2)
        {
            Channel2.ChannelIdentifier = byte1 >> 4;
            Channel2.ChannelNumber = (byte1 & 0x0F) << 8;
            Channel2.ChannelNumber |= byte2;
        }

        /// <summary>
        /// Same split as the two-byte overload, plus byte3 cast unmasked to SystemServiceClassType.
        /// </summary>
        public void UpdateChannel1(byte byte1, byte byte2, byte byte3)
        {
            Channel1.ChannelIdentifier = byte1 >> 4;
            Channel1.ChannelNumber = (byte1 & 0x0F) << 8;
            Channel1.ChannelNumber |= byte2;
            Channel1.SystemServiceClass = (SystemServiceClassType)byte3;
        }

        public void UpdateChannel2(byte byte1, byte byte2, byte byte3)
        {
            Channel2.ChannelIdentifier = byte1 >> 4;
            Channel2.ChannelNumber = (byte1 & 0x0F) << 8;
            Channel2.ChannelNumber |= byte2;
            Channel2.SystemServiceClass = (SystemServiceClassType)byte3;
        }

        /// <summary>
        /// 20-bit value: eight bits from byte1, eight from byte2 and the high nibble of byte3.
        /// 0x12, 0x34, 0x56 give 0x12345, and the low nibble of byte3 is left for the next field.
        /// </summary>
        public void UpdateWACN(byte byte1, byte byte2, byte byte3)
        {
            WACNID = byte1 << 12;
            WACNID |= byte2 << 4;
            WACNID |= (byte)(byte3 >> 4);
        }

        /// <summary>
        /// Same 20-bit layout as UpdateWACN, for the group member.
        /// </summary>
        public void UpdateGroupWACN(byte byte1, byte byte2, byte byte3)
        {
            GroupWACNID = byte1 << 12;
            GroupWACNID |= byte2 << 4;
            GroupWACNID |= (byte)(byte3 >> 4);
        }

        /// <summary>
        /// Same 20-bit layout as UpdateWACN, for the source member.
        /// </summary>
        public void UpdateSourceWACN(byte byte1, byte byte2, byte byte3)
        {
            SourceWACNID = byte1 << 12;
            SourceWACNID |= byte2 << 4;
            SourceWACNID |= (byte)(byte3 >> 4);
        }

        /// <summary>
        /// Same 20-bit layout as UpdateWACN, for the target member.
        /// </summary>
        public void UpdateTargetWACN(byte byte1, byte byte2, byte byte3)
        {
            TargetWACNID = byte1 << 12;
            TargetWACNID |= byte2 << 4;
            TargetWACNID |= (byte)(byte3 >> 4);
        }

        /// <summary>
        /// 24-bit value, high byte first: 0x01, 0x02, 0x03 give 0x010203.
        /// </summary>
        public void UpdateTargetAddress(byte byte1, byte byte2, byte byte3)
        {
            TargetAddress = byte1 << 16;
            TargetAddress |= byte2 << 8;
            TargetAddress |= byte3;
        }

        public void UpdateSourceAddress(byte byte1, byte byte2, byte byte3)
        {
            SourceAddress = byte1 << 16;
            SourceAddress |= byte2 << 8;
            SourceAddress |= byte3;
        }

        public void UpdateReasonCode(byte byte1)
        {
            ReasonCode = byte1;
        }

        /// <summary>
        /// 24-bit value, high byte first, like the address helpers.
        /// </summary>
        public void UpdateAdditionalInformation(byte byte1, byte byte2, byte byte3)
        {
            AdditionalInformation = byte1 << 16;
            AdditionalInformation |= byte2 << 8;
            AdditionalInformation |= byte3;
        }

        /// <summary>
        /// byte1 and byte2 are cast unmasked to the class and operand types. byte3 and byte4 feed
        /// both results: 0x12, 0x34, 0x56 give source address 0x123456 and group address 0x1234.
        /// </summary>
        public void UpdateExtendedFunction(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5)
        {
            int temp = 0;
            ExtendedFunctionClass = (ExtendedFunctionClassType)byte1;
            ExtendedFunctionOperand = (ExtendedFunctionOperandType)byte2;

            temp = byte3 << 16;
            temp |= byte4 << 8;
            temp |= byte5;
            ExtendedFunctionSourceAddress = temp;

            temp = 0;
            temp = byte3 << 8;
            temp |= byte4;
            ExtendedFunctionGroupAddress = temp;
        }

        public void UpdateAnnouncementGroupAddress(byte byte1, byte byte2)
        {
            AnnouncementGroupAddress = byte1 << 8;
            AnnouncementGroupAddress |= byte2;
        }

        /// <summary>
        /// 16-bit value, high byte first.
        /// </summary>
        public void UpdateGroupID(byte byte1, byte byte2)
        {
            GroupID = byte1 << 8;
            GroupID |= byte2;
        }

        public void UpdateGroupAddress1(byte byte1, byte byte2)
        {
            GroupAddress1 = byte1 << 8;
            GroupAddress1 |= byte2;
        }

        public void UpdateGroupAddress2(byte byte1, byte byte2)
        {
            GroupAddress2 = byte1 << 8;
            GroupAddress2 |= byte2;
        }

        /// <summary>
        /// Low two bits only, so the cast value is always 0 to 3.
        /// </summary>
        public void UpdateGroupAfiliationValue(byte byte1)
        {
            var value = byte1 & 0x03;
            GroupAffiliationValue = (GroupAffiliationValueType)value;
        }

        /// <summary>
        /// Tests bit 7 (0x80).
        /// </summary>
        public void UpdateLastMessage(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                LastMessage = true;
            else
                LastMessage = false;
        }

        public void UpdateLocalGlobal(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                LocalGlobal = true;
            else
                LocalGlobal = false;
        }

        public void UpdateMessage(byte byte1, byte byte2)
        {
            int temp = byte1 << 8;
            temp |= byte2;
            Message = temp;
        }

        /// <summary>
        /// Low two bits only, giving 0 to 3.
        /// </summary>
        public void UpdateMessageSequenceNumber(byte byte1)
        {
            MessageSequenceNumber = byte1 & 0x03;
        }

        public void UpdateAlgorithmID(byte byte1)
        {
            AlgorithmID = byte1;
        }

        /// <summary>
        /// 16-bit key ID, high byte first.
        /// </summary>
        public void UpdateKeyID(byte byte1, byte byte2)
        {
            KeyID = byte1 << 8;
            KeyID |= byte2;
        }

        public void UpdateInboundMessageIndicator(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6, byte byte7, byte byte8, byte byte9)
        {
            var messageIndicator = new byte[9];

            messageIndicator[0] = byte1;
            messageIndicator[1] = byte2;
            messageIndicator[2] = byte3;
            messageIndicator[3] = byte4;
            messageIndicator[4] = byte5;
            messageIndicator[5] = byte6;
            messageIndicator[6] = byte7;
            messageIndicator[7] = byte8;
            messageIndicator[8] = byte9;
        }

        public void UpdateOutboundMessageIndicator(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6, byte byte7, byte byte8, byte byte9)
        {
            var messageIndicator = new byte[9];

            messageIndicator[0] = byte1;
            messageIndicator[1] = byte2;
            messageIndicator[2] = byte3;
            messageIndicator[3] = byte4;
            messageIndicator[4] = byte5;
            messageIndicator[5] = byte6;
            messageIndicator[6] = byte7;
            messageIndicator[7] = byte8;
            messageIndicator[8] = byte9;
        }

        /// <summary>
        /// Two whole bytes, unmasked: the first goes to Status and the second to RadioStatus.
        /// </summary>
        public void UpdateStatus(byte byte1, byte byte2)
        {
            Status = byte1;
            RadioStatus = byte2;
        }


        /// <summary>
        /// 24-bit value, high byte first, cast to SystemServices.
        /// </summary>
        public void UpdateSystemServicesAvailable(byte byte1, byte byte2, byte byte3)
        {
            int value = byte1 << 16;
            value |= byte2 << 8;
            value |= byte3;

            SystemServicesAvailable = (SystemServices)value;
        }

        public void UpdateSystemServicesSupported(byte byte1, byte byte2, byte byte3)
        {
            int value = byte1 << 16;
            value |= byte2 << 8;
            value |= byte3;

            SystemServicesSupported = (SystemServices)value;
        }

        public void UpdateRequestPriorityLevel(byte byte1)
        {
            RequestPriorityLevel = byte1;
        }

        /// <summary>
        /// Shifts right by bitoffset and keeps two bits. 0xB4 with offset 2 gives 0x2D, then 1.
        /// </summary>
        public void UpdateRegistrationValue(byte byte1, int bitoffset)
        {
            int value = byte1 >> bitoffset;
            value &= 0x03;
            RegistrationValue = (RegistrationValueType)value;
        }

        /// <summary>
        /// 24-bit source ID, high byte first.
        /// </summary>
        public void UpdateSourceID(byte byte1, byte byte2, byte byte3)
        {
            SourceID = byte1 << 16;
            SourceID |= byte2 << 8;
            SourceID |= byte3;
        }

        public void UpdateStackOperation(byte byte1)
        {
            StackOperation = byte1;
        }

        /// <summary>
        /// Sign and magnitude, not two's complement. Bit 7 set means positive, and the magnitude is
        /// 13 bits: the low seven of byte1 and the top six of byte2. 0x81, 0x08 give +66 and 0x01,
        /// 0x08 give -66.
        /// </summary>
        public void UpdateTransmitOffsetVU(byte byte1, byte byte2)
        {
            var sign = (byte)(byte1 & 0x80);
            var txOffset = (byte1 & 0x7F) << 6;

            txOffset |= (byte2 & 0xFC) >> 2;

            if (sign == 0x80)
                TransmitOffsetVU = txOffset;
            else
                TransmitOffsetVU = -txOffset;
        }

        /// <summary>
        /// Fourteen unsigned bits: all of byte1 and the top six of byte2. The largest value, 16383,
        /// fits a short, so the result is never negative. 0x01 and 0x0C give 67.
        /// </summary>
        public void UpdateTransmitOffsetTDMA(byte byte1, byte byte2)
        {
            var value = byte1 << 6;
            value |= (byte2 & 0xFC) >> 2;
            TransmitOffsetTDMA = (short)value;
        }

        /// <summary>
        /// 10-bit value: the low two bits of byte1, then all of byte2.
        /// </summary>
        public void UpdateChannelSpacing(byte byte1, byte byte2)
        {
            ChannelSpacing = (byte1 & 0x03) << 8;
            ChannelSpacing |= byte2;
        }

        /// <summary>
        /// 32-bit value, high byte first, multiplied by 5. 0x00, 0x00, 0x01, 0x00 give 256, stored
        /// as 1280.
        /// </summary>
        public void UpdateBaseFrequency(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            var value = byte1 << 24;
            value |= byte2 << 16;
            value |= byte3 << 8;
            value |= byte4;
            BaseFrequency = value * 5;
        }

        /// <summary>
        /// Low nibble 4 gives 6.25 and 5 gives 12.5; any other nibble leaves BandWidthVU unchanged.
        /// </summary>
        public void UpdateBandWidthVU(byte byte1)
        {
            var value = byte1 & 0x0F;
            switch (value)
            {
                case 0x4:
                    BandWidthVU = 6.25;
                    break;
                case 0x5:
                    BandWidthVU = 12.5;
                    break;
            }
        }

        /// <summary>
        /// High nibble of the byte; the low nibble is the channel type.
        /// </summary>
        public void UpdateIdentifier(byte byte1)
        {
            Identifier = byte1 >> 4;
        }

        public void UpdateServiceOptions(byte byte1)
        {
            ServiceOptions.rawByte = byte1;
        }

        /// <summary>
        /// Keeps only bit 7 and replaces the whole raw byte, so any option bits set earlier are
        /// cleared.
        /// </summary>
        public void UpdateEmergencyServiceOption(byte byte1)
        {
            ServiceOptions.rawByte = (byte)(byte1 & 0x80);
        }

        /// <summary>
        /// Marks the options as data before storing the raw byte.
        /// </summary>
        public void UpdateDataServiceOptions(byte byte1)
        {
            ServiceOptions.Data = true;
            ServiceOptions.rawByte = byte1;
        }

        /// <summary>
        /// 16-bit value, high byte first.
        /// </summary>
        public void UpdateDataAccessControl(byte byte1, byte byte2)
        {
            DataAccessControl = byte1 << 8;
            DataAccessControl |= byte2;
        }

        /// <summary>
        /// Tests bit 7 (0x80).
        /// </summary>
        public void UpdateAutonomousAccess(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                AutonomousAccess = true;
            else
                AutonomousAccess = false;
        }

        /// <summary>
        /// Tests bit 6 (0x40).
        /// </summary>
        public void UpdateRequestedAccess(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                RequestedAccess = true;
            else
                RequestedAccess = false;
        }
        /// <summary>
        /// Arguments run from least significant to most: the first lands in bits 0 to 7 and the
        /// eighth in bits 56 to 63. In Decode, base[1][5] therefore becomes the low byte.
        /// </summary>
        public void UpdateRandomSeed(byte byte9, byte byte8, byte byte7, byte byte6, byte byte5, byte byte4, byte byte3, byte byte2, byte byte1, byte byte0)
        {
            // The seed is 80 bits; the long keeps its low 64, so byte0 and byte1 do not fit.
            long temp = (long)byte2 << 56;
            temp |= (long)byte3 << 48;
            temp |= (long)byte4 << 40;
            temp |= (long)byte5 << 32;
            temp |= (long)byte6 << 24;
            temp |= (long)byte7 << 16;
            temp |= (long)byte8 << 8;
            temp |= byte9;
            RandomSeed = temp;
        }

        public void UpdateRandomChallenge(byte byte4, byte byte3, byte byte2, byte byte1, byte byte0)
        {
            long challenge = byte0;
            challenge |= byte1 << 24;
            challenge |= byte2 << 16;
            challenge |= byte3 << 8;
            challenge |= byte4;
        }

        /// <summary>
        /// 16-bit count multiplied by 100: 0x01 and 0x2C give 300, stored as 30000.
        /// </summary>
        public void UpdateCallTimer(byte byte1, byte byte2)
        {
            CallTimer = byte1 << 8;
            CallTimer |= byte2;
            CallTimer *= 100;
        }

        /// <summary>
        /// Splits five bytes into ten nibbles, high nibble first: 0x12 gives digits 1 then 2.
        /// </summary>
        public void UpdateDigits(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5)
        {
            Digits = new byte[10];

            Digits[0] = (byte)(byte1 >> 4);
            Digits[1] = (byte)(byte1 & 0x0F);
            Digits[2] = (byte)(byte2 >> 4);
            Digits[3] = (byte)(byte2 & 0x0F);
            Digits[4] = (byte)(byte3 >> 4);
            Digits[5] = (byte)(byte3 & 0x0F);
            Digits[6] = (byte)(byte4 >> 4);
            Digits[7] = (byte)(byte4 & 0x0F);
            Digits[8] = (byte)(byte5 >> 4);
            Digits[9] = (byte)(byte5 & 0x0F);
        }

        /// <summary>
        /// Tests bit 7 (0x80).
        /// </summary>
        public void UpdateAdditionalInformationValid(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                AdditionalInformationValid = true;
            else
                AdditionalInformationValid = false;
        }

        /// <summary>
        /// Tests bit 6 (0x40).
        /// </summary>
        public void UpdateExtendedAddress(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                ExtendedAddress = true;
            else
                ExtendedAddress = false;
        }

        /// <summary>
        /// Tests bit 7 (0x80).
        /// </summary>
        public void UpdateConventionalChannel(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                ConventionalChannel = true;
            else
                ConventionalChannel = false;
        }

        /// <summary>
        /// Tests bit 6 (0x40).
        /// </summary>
        public void UpdateFailureCondition(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                FailureCondition = true;
            else
                FailureCondition = false;
        }

        /// <summary>
        /// Tests bit 5 (0x20).
        /// </summary>
        public void UpdateValid(byte byte1)
        {
            if ((byte1 & 0x20) == 0x20)
                Valid = true;
            else
                Valid = false;
        }

        /// <summary>
        /// Unpacks six packed fields into a text of the form a/b/c d:e:f. The widths are 4, 5, 13,
        /// 5, 6 and 6 bits, and fields cross byte borders. Example: byte1 0x37 and byte2 0x9F give
        /// a first field of 3 and a second of (7 &lt;&lt; 1) | 1 = 15.
        /// </summary>
        public void UpdateTimeStamp(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6)
        {
            var temp = (byte1 & 0xF0) >> 4;
            var temp2 = temp.ToString() + "/";
            temp = (byte1 & 0x0F) << 1;
            temp |= (byte2 & 0x80) >> 7;
            temp2 += temp.ToString() + "/";
            temp = (byte2 & 0x7F) << 6;
            temp |= (byte3 & 0xFC) >> 2;
            temp2 += temp.ToString() + " ";
            temp = byte4 >> 3;
            temp2 += temp.ToString() + ":";
            temp = (byte4 & 0x07) << 3;
            temp |= (byte5 & 0xE0) >> 5;
            temp2 += temp.ToString() + ":";
            temp = (byte5 & 0x1F) << 1;
            temp |= byte6 >> 7;
            temp2 += temp.ToString();
            

            // The initial value is discarded, because TryParse always writes its out argument.
            var time = DateTime.Now;
            // DateTime.TryParse uses the current culture, so the order in which the numbers are
            // read depends on it. Any failure, including out-of-range fields, falls back to the
            // current local time.
            if (DateTime.TryParse(temp2, out time))
                ReportedTimestamp = time;
            else
                ReportedTimestamp = DateTime.Now;

        }

        /// <summary>
        /// 12-bit value: the low nibble of byte1, then all of byte2.
        /// </summary>
        public void UpdateLocalOffset(byte byte1, byte byte2)
        {
            LocalOffset = (byte1 & 0x0F) << 8;
            LocalOffset |= byte2;
        }

        /// <summary>
        /// Low six bits only.
        /// </summary>
        public void UpdateServicetype(byte byte1)
        {
            ServiceType = byte1 & 0x3F;
        }

        /// <summary>
        /// 9-bit value: the low nibble of byte1 shifted up by five, then the top five bits of
        /// byte2.
        /// </summary>
        public void UpdateBandWidth(byte byte1, byte byte2)
        {
            BandWidth = (byte1 & 0x0F) << 5;
            BandWidth |= (byte2 & 0xF8) >> 3;
        }

        /// <summary>
        /// 9-bit value: the low three bits of byte1, then the top six bits of byte2.
        /// </summary>
        public void UpdateTransmitOffset(byte byte1, byte byte2)
        {
            TransmitOffset = (byte1 & 0x7) << 6;
            TransmitOffset |= (byte2 & 0xFC) >> 2;
        }

        /// <summary>
        /// Low two bits only, so the result is 0 to 3.
        /// </summary>
        public void UpdateTXMutliplier(byte byte1)
        {
            TXMultiplier = (byte1 & 0x03);
        }

        /// <summary>
        /// 24-bit value, high byte first.
        /// </summary>
        public void UpdateTargetID(byte byte1, byte byte2, byte byte3)
        {
            TargetID = byte1 << 16;
            TargetID |= byte2 << 8;
            TargetID |= byte3;
        }

        /// <summary>
        /// 24-bit value, high byte first, multiplied by 5.
        /// </summary>
        public void UpdateExpectedQTime(byte byte1, byte byte2, byte byte3)
        {
            var temp = 0;
            temp = byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            ExpectedQTime = temp * 5;
        }

        public void UpdateTXTime(byte byte1)
        {
            TXTime = byte1;
        }

        /// <summary>
        /// Bit 7 of the byte; bit 6 of the same byte is read by UpdateGroupMode.
        /// </summary>
        public void UpdateSilentMode(byte byte1)
        {
            SilentMode = (byte1 & 0x80) == 0x80;
        }

        public void UpdateGroupMode(byte byte1)
        {
            GroupMode = (byte1 & 0x40) == 0x40;
        }

        /// <summary>
        /// Arguments run least significant first: 0x11, 0x22, 0x33, 0x44 give 0x44332211. A top
        /// byte of 0x80 or more gives a negative int.
        /// </summary>
        public void UpdateRES1(byte byte3, byte byte2, byte byte1, byte byte0)
        {            
            int temp = byte0 << 24;
            temp |= byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            RES1 = temp;
        }

        /// <summary>
        /// Same reversed order as UpdateRES1, stored in RES2.
        /// </summary>
        public void UpdateRES2(byte byte3, byte byte2, byte byte1, byte byte0)
        {
            int temp = byte0 << 24;
            temp |= byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            RES2 = temp;
        }

        /// <summary>
        /// Tests bit 5 (0x20).
        /// </summary>
        public void UpdateReAccessMethod(byte byte0)
        {
            ReAccessMethod = (byte0 & 0x20) == 0x20;
        }

        /// <summary>
        /// Low seven bits cast to CapabilitiesType; bit 7 of the byte belongs to the emergency
        /// option.
        /// </summary>
        public void UpdateCapabilities(byte byte0)
        {
            Capabilities = (CapabilitiesType)(byte0 & 0x7F);
        }
    }
}

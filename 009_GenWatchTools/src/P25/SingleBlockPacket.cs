/*
 * Turns one 12-byte trunking signalling block into typed fields on the packet object. Decode
 * handles outbound blocks: it requires exactly one 12-byte block, reads the last-block flag,
 * protected flag and opcode from byte 0, the manufacturer byte from byte 1 and a CRC from bytes
 * 10–11, then checks that CRC against CalcHeaderCRC over bytes 0–9. DecodeISP does the same header
 * work for inbound blocks but does not check the CRC. Both then switch on the opcode and call
 * Update helpers, each of which pulls a field out of bits in payload bytes 2–9 and writes it to an
 * inherited property. Several helpers read flags set by an earlier helper in the same case, so the
 * call order inside a case matters.
 */
namespace GenWatchTools.P25
{
    using System;

    /// <summary>
    /// A packet holding exactly one signalling block. The Update helpers only ever assign, so if an
    /// instance is decoded again, any property the new opcode's case does not touch keeps its value
    /// from the earlier decode.
    /// </summary>
    public class SingleBlockPacket : TrunkingPacket
    {
        /// <summary>
        /// Set from the top bit (0x80) of byte 0 by both decode methods.
        /// </summary>
        private bool fLastBlock;
        /// <summary>
        /// The CRC as carried in bytes 10–11 of the block, assembled big-endian, so it ranges from
        /// 0 to 65535.
        /// </summary>
        private int fCRC;
        /// <summary>
        /// Result of CalcHeaderCRC; only Decode sets it, DecodeISP leaves it unchanged.
        /// </summary>
        private uint fCalculatedCRC;
        private DateTime fTimeStamp;
        public byte[] FingerPrint;
        private PacketType fPacketType;
        /// <summary>
        /// The same array object the decode methods read their fields from, assigned rather than
        /// copied here.
        /// </summary>
        private byte[] fRawBytes;

        public bool LastBlock
        {
            get
            {
                return this.fLastBlock;
            }
            set
            {
                this.fLastBlock = value;
            }
        }

        public int CRC
        {
            get
            {
                return this.fCRC;
            }
            set
            {
                this.fCRC = value;
            }
        }

        public uint CalculatedCRC
        {
            get
            {
                return this.fCalculatedCRC;
            }
            set
            {
                this.fCalculatedCRC = value;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return this.fTimeStamp;
            }
            set
            {
                this.fTimeStamp = value;
            }
        }

        public PacketType PacketType
        {
            get
            {
                return this.fPacketType;
            }
            set
            {
                this.fPacketType = value;
            }
        }

        public byte[] RawBytes
        {
            get
            {
                return this.fRawBytes;
            }
            set
            {
                this.fRawBytes = value;
            }
        }

        public SingleBlockPacket()
        {
        }

        /// <summary>
        /// Computes a 16-bit CRC over bytes 0–9 of the first block, feeding bits in
        /// most-significant-first order into a register that starts at zero, with generator 0x1021
        /// (x^16+x^12+x^5+1), and inverts the result. Decode compares it with the CRC carried in
        /// bytes 10–11.
        /// </summary>
        public uint CalcHeaderCRC()
        {
            uint tvar;
            uint crc;
            uint mask;
            uint data;
            // Reads the first block directly, so callers must ensure at least one block with ten
            // or more bytes exists; Decode calls this only after confirming one block of exactly
            // 12 bytes.
            byte[] Data = this[0].data;
            int start = 0;

            crc = 0;
            // Five 16-bit words cover bytes 0–9 and leave out the two CRC bytes themselves.
            for (var i = 0; i < 5; i++)
            {
                // Each word is big-endian: bytes 0x12 and 0x34 at positions 2i and 2i+1 give the
                // word 0x1234, and its bit 15 is processed first.
                tvar = (uint) ((Data[(i * 2) + start]) << 8 | Data[1 + (i * 2) + start]);
                for (var j = 0; j < 16; j++)
                {
                    // Comparing the incoming data bit with the register's top bit before shifting
                    // is the same as XORing them: the generator is applied only when they differ.
                    data = tvar & 0x8000U;
                    mask = crc & 0x8000U;
                    crc = crc << 1;
                    tvar = tvar << 1;
                    if (data != mask)
                        crc = crc ^ 0x1021U;
                }
            }
            // The register is inverted at the end; ten zero bytes never trigger the XOR, leave the
            // register at 0 and produce 0xFFFF.
            crc = crc ^ 0xffffU;
            // The left shifts let bits pile up above bit 15 of the uint, but only bit 15 is ever
            // tested, so masking here drops them without changing the low 16 bits.
            return crc & 0xffffU;
        }

        /// <summary>
        /// Decodes an outbound block. It checks the shape, fills the header fields, sets CRC and
        /// CalculatedCRC and flags a mismatch, then fills payload fields according to
        /// OutBoundOpcode.
        /// </summary>
        public override void Decode()
        {
            int length;
            int temp;

            // Any other block count makes the method return without changing any property,
            // including PacketType and RawBytes.
            if (this.Count != 1)
                return;

            length = this[0].data.GetLength(0);
            // A block of any length other than 12 is skipped the same way; every byte index used
            // below (up to 11) depends on this check.
            if (length != 12)
                return;
            byte[] data = this[0].data;
            // Shifting the promoted byte right by 7 leaves only its top bit, 0 or 1.
            temp = data[0] >> 7;
            if (temp == 0)
                this.LastBlock = false;
            else
                this.LastBlock = true;

            // Bit 6 (0x40) is isolated and shifted down to 0 or 1 to set Protected.
            temp = data[0];
            temp &= 0x40;
            temp >>= 6;

            if (temp == 0)
                this.Protected = false;
            else
                this.Protected = true;

            // The low six bits give an opcode from 0 to 63; byte 0 = 0x82, for example, gives
            // LastBlock true, Protected false and Opcode 2.
            temp = data[0];
            temp &= 0x3F;

            this.Opcode = temp;

            this.ManufacturersID = data[1];

            // Bytes 10 and 11 form the carried CRC big-endian, e.g. 0xAB, 0xCD becomes 0xABCD.
            temp = data[10];
            temp <<= 8;
            temp |= data[11];
            this.CRC = temp;

            // A carried CRC of zero skips the comparison, so such a block is never marked corrupt
            // whatever CalcHeaderCRC returns.
            this.CalculatedCRC = this.CalcHeaderCRC();

            //validate CRC
            if ((this.CRC != 0) && (this.CRC != this.CalculatedCRC))
            {
                // Marking corruption does not stop decoding: the opcode switch below still runs
                // and fills fields from the same bytes.
                this.Corrupt = true;
                this.CorruptReason = "CRC Failed";
            }

            // PacketType and RawBytes are set only once the length and count checks pass, so a
            // skipped block leaves them at their earlier values.
            this.PacketType = PacketType.OutBound;
            this.RawBytes = data;
            // Each case reads payload bytes 2–9. Some cases send the same bytes into several
            // properties; the reader of a packet chooses which one applies. Opcodes matched by no
            // case leave the payload properties untouched.
            switch (this.OutBoundOpcode)
            {
                // UpdateAdditionalInformationValid and UpdateExtendedAddress must run before the
                // test below, because the if statements read the flags they set from bits 7 and 6
                // of data[2].
                case OutBoundPacketOpcodeType.ACK_RSP_FNE:
                    this.UpdateAdditionalInformationValid(data[2]);
                    this.UpdateExtendedAddress(data[2]);
                    this.UpdateServiceType(data[2]);
                    this.UpdateTargetID(data[7], data[8], data[9]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    if (this.AdditionalInformationValid)
                    {
                        if (this.ExtendedAddress)
                        {
                            // WACN and SystemID share data[5]: its high nibble ends WACN and its
                            // low nibble starts SystemID.
                            this.UpdateWACN(data[3], data[4], data[5]);
                            this.UpdateSystemID(data[5], data[6]);
                        }
                        else
                        {
                            this.UpdateSourceAddress(data[4], data[5], data[6]);
                        }
                    }
                    break;

                case OutBoundPacketOpcodeType.ADJ_STS_BCST:
                    // data[3] packs four flags (0x80 conventional, 0x40 failure, 0x20 valid, 0x10
                    // active network) plus the high nibble of SystemID, so all five helpers read
                    // that byte.
                    this.UpdateLocationRegistrationArea(data[2]);
                    this.UpdateConventionalChannel(data[3]);
                    this.UpdateFailureCondition(data[3]);
                    this.UpdateValid(data[3]);
                    this.UpdateActiveNetworkConnection(data[3]);
                    this.UpdateSystemID(data[3], data[4]);
                    this.UpdateRFSubSystemID(data[5]);
                    this.UpdateSiteID(data[6]);
                    // The three-byte overload also casts data[9] to the channel's system service
                    // class.
                    this.UpdateChannel1(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.AUTH_CMD:
                    this.UpdateWACN(data[3], data[4], data[5]);
                    this.UpdateSystemID(data[5], data[6]);
                    this.UpdateTargetID(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.AUTH_FNE_RESP:
                    this.UpdateTargetID(data[7], data[8], data[9]);
                    // UpdateRES2 puts its first argument in the lowest byte, so data[6] ends up in
                    // the top byte of RES2 and data[3] in the bottom.
                    this.UpdateRES2(data[3], data[4], data[5], data[6]);
                    break;

                case OutBoundPacketOpcodeType.CALL_ALRT:
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceID(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.DENY_RSP:
                    // AdditionalInformationValid is set first so UpdateAdditionalInformation can
                    // copy data[4] into ServiceOptions; UpdateServiceOptions(data[4]) then writes
                    // that same byte again in any case.
                    this.UpdateAdditionalInformationValid(data[2]);
                    this.UpdateServiceType(data[2]);
                    this.UpdateReasonCode(data[3]);
                    this.UpdateAdditionalInformation(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    this.UpdateServiceOptions(data[4]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[4], data[5], data[6]);
                    break;

                case OutBoundPacketOpcodeType.EXT_FNCT_CMD:
                    this.UpdateExtendedFunction(data[2], data[3], data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_AFF_Q:
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_AFF_RSP:
                    // data[2] supplies LocalGlobal from its top bit and the group affiliation
                    // value from its low two bits.
                    this.UpdateLocalGlobal(data[2]);
                    this.UpdateGroupAfiliationValue(data[2]);
                    this.UpdateAnnouncementGroupAddress(data[3], data[4]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_DATA_CH_ANN:
                    // Two channel/group pairs are packed back to back, each channel taking two
                    // bytes with no service class.
                    this.UpdateChannel1(data[2], data[3]);
                    this.UpdateGroupAddress1(data[4], data[5]);
                    this.UpdateChannel2(data[6], data[7]);
                    this.UpdateGroupAddress2(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_DATA_CH_ANN_EXP:
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateChannel1(data[4], data[5]);
                    this.UpdateChannel2(data[6], data[7]);
                    this.UpdateGroupAddress1(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_DATA_CH_GRANT:
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_V_CH_GRANT:
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_V_CH_GRANT_UPDT:
                    this.UpdateChannel1(data[2], data[3]);
                    this.UpdateGroupAddress1(data[4], data[5]);
                    this.UpdateChannel2(data[6], data[7]);
                    this.UpdateGroupAddress2(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.GRP_V_CH_GRANT_UPDT_EXP:
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateChannel1(data[4], data[5]);
                    this.UpdateChannel2(data[6], data[7]);
                    this.UpdateGroupAddress1(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.IDEN_UP:
                    // data[2] high nibble is the identifier, data[2] low nibble plus the top five
                    // bits of data[3] make the 9-bit bandwidth, and the neighbouring fields share
                    // byte boundaries the same way through data[5].
                    this.UpdateIdentifier(data[2]);
                    this.UpdateBandWidth(data[2], data[3]);
                    this.UpdateTransmitOffset(data[3], data[4]);
                    this.UpdateChannelSpacing(data[4], data[5]);
                    this.UpdateBaseFrequency(data[6], data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.IDEN_UP_VU:
                    // Same layout as IDEN_UP except that bandwidth comes only from the low nibble
                    // of data[2] and the transmit offset carries a sign bit.
                    this.UpdateIdentifier(data[2]);
                    this.UpdateBandWidthVU(data[2]);
                    this.UpdateTransmitOffsetVU(data[3], data[4]);
                    this.UpdateChannelSpacing(data[4], data[5]);
                    this.UpdateBaseFrequency(data[6], data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.IND_DATA_CH_GRANT:
                    this.UpdateChannel1(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.LOC_REG_RSP:
                    // Shift 0 takes the registration value from bits 0–1 of data[2]; U_REG_RSP
                    // uses shift 4 for bits 4–5.
                    this.UpdateRegistrationValue(data[2], 0);
                    this.UpdateGroupAddress1(data[3], data[4]);
                    this.UpdateRFSubSystemID(data[5]);
                    this.UpdateSiteID(data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MSG_UPDT:
                    this.UpdateMessage(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.NET_STS_BCST:
                    this.UpdateLocationRegistrationArea(data[2]);
                    this.UpdateWACN(data[3], data[4], data[5]);
                    this.UpdateSystemID(data[5], data[6]);
                    this.UpdateChannel1(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.QUE_RSP:
                    this.UpdateAdditionalInformationValid(data[2]);
                    this.UpdateServiceType(data[2]);
                    this.UpdateReasonCode(data[3]);
                    this.UpdateAdditionalInformation(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[4], data[5], data[6]);
                    this.UpdateExpectedQTime(data[4], data[5], data[6]);
                    break;

                case OutBoundPacketOpcodeType.RAD_MON_CMD:
                    this.UpdateTXMutliplier(data[3]);
                    this.UpdateSourceAddress(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.RAD_MON_ENH_CMD:
                    this.UpdateTXTime(data[2]);
                    this.UpdateSilentMode(data[3]);
                    this.UpdateTXMutliplier(data[3]);
                    this.UpdateSourceAddress(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                // These opcodes are recognised but only the header fields decoded above are
                // filled.
                case OutBoundPacketOpcodeType.RESERVED_01:
                case OutBoundPacketOpcodeType.RESERVED_07:
                case OutBoundPacketOpcodeType.RESERVED_0B:
                case OutBoundPacketOpcodeType.RESERVED_0C:
                case OutBoundPacketOpcodeType.RESERVED_0D:
                case OutBoundPacketOpcodeType.RESERVED_0E:
                case OutBoundPacketOpcodeType.RESERVED_0F:
                case OutBoundPacketOpcodeType.RESERVED_17:
                case OutBoundPacketOpcodeType.RESERVED_19:
                case OutBoundPacketOpcodeType.RESERVED_1B:
                case OutBoundPacketOpcodeType.RESERVED_22:
                case OutBoundPacketOpcodeType.RESERVED_23:
                case OutBoundPacketOpcodeType.RESERVED_25:
                case OutBoundPacketOpcodeType.RESERVED_26:
                case OutBoundPacketOpcodeType.AUTH_DMD:
                case OutBoundPacketOpcodeType.ROAM_ADDR_UPDT:
                    break;

                case OutBoundPacketOpcodeType.SYNC_BCST:
                    // data[3] and data[4] hold bit flags, the minute correction and the local
                    // offset; UpdateSystemTime must run before UpdateMicroslots because the latter
                    // adds its milliseconds to the value the former just built.
                    this.UpdateInValidSystemTime(data[3]);
                    this.UpdateMicroslotMinuteUnlock(data[3]);
                    this.UpdateMinuteCorrection(data[3], data[4]);

                    this.UpdateLocalOffsetValid(data[4]);
                    this.UpdateLocalOffset(data[4]);

                    this.UpdateSystemTime(data[5], data[6], data[7], data[8]);
                    this.UpdateMicroslots(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.IDEN_UP_TDMA:
                    this.UpdateIdentifier(data[2]);
                    // Same layout as IDEN_UP with a channel type in the low nibble of data[2] and
                    // a different transmit offset helper.
                    this.UpdateChannelType(data[2]);
                    this.UpdateTransmitOffsetTDMA(data[3], data[4]);
                    this.UpdateChannelSpacing(data[4], data[5]);
                    this.UpdateBaseFrequency(data[6], data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.RFSS_STS_BCST:
                    // LocationRegistrationArea stores all of data[2], so it still includes the
                    // 0x20 bit that UpdateReAccessMethod reads separately.
                    this.UpdateLocationRegistrationArea(data[2]);
                    this.UpdateReAccessMethod(data[2]);
                    this.UpdateActiveNetworkConnection(data[3]);
                    this.UpdateSystemID(data[3], data[4]);
                    this.UpdateRFSubSystemID(data[5]);
                    this.UpdateSiteID(data[6]);
                    this.UpdateChannel1(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.ROAM_ADDR_CMD:
                    this.UpdateStackOperation(data[2]);
                    this.UpdateWACN(data[3], data[4], data[5]);
                    this.UpdateSystemID(data[5], data[6]);
                    this.UpdateTargetID(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.SCCB:
                    // SCCB and SCCB_EXP are decoded identically: two three-byte channels, each
                    // with its own service class byte.
                    this.UpdateRFSubSystemID(data[2]);
                    this.UpdateSiteID(data[3]);
                    this.UpdateChannel1(data[4], data[5], data[6]);
                    this.UpdateChannel2(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.SCCB_EXP:
                    this.UpdateRFSubSystemID(data[2]);
                    this.UpdateSiteID(data[3]);
                    this.UpdateChannel1(data[4], data[5], data[6]);
                    this.UpdateChannel2(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.SN_DATA_CH_ANN_EXP:
                    this.UpdateDataServiceOptions(data[2]);
                    // data[3] carries two flags, autonomous access in bit 7 and requested access
                    // in bit 6.
                    this.UpdateAutonomousAccess(data[3]);
                    this.UpdateRequestedAccess(data[3]);
                    this.UpdateChannel1(data[4], data[5]);
                    this.UpdateChannel2(data[6], data[7]);
                    this.UpdateDataAccessControl(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.SN_DATA_CH_GRANT:
                    this.UpdateDataServiceOptions(data[2]);
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateChannel2(data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.SN_DATA_PAGE_REQ:
                    this.UpdateDataServiceOptions(data[2]);
                    this.UpdateDataAccessControl(data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.STS_Q:
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.STS_UPDT:
                    this.UpdateStatus(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.SYS_SRV_BCST:
                    // data[3..5] and data[6..8] are each read as 24-bit flag sets.
                    this.UpdateTWuid_Validity(data[2]);
                    this.UpdateSystemServicesAvailable(data[3], data[4], data[5]);
                    this.UpdateSystemServicesSupported(data[6], data[7], data[8]);
                    this.UpdateRequestPriorityLevel(data[9]);
                    break;

                case OutBoundPacketOpcodeType.TELE_INT_ANS_REQ:
                    // Five bytes unpack into ten one-nibble digits.
                    this.UpdateDigits(data[2], data[3], data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.TELE_INT_CH_GRANT:
                    // TargetAddress and SourceAddress are both built from data[7..9], so after
                    // this case they hold the same value.
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateCallTimer(data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.TELE_INT_CH_GRANT_UPDT:
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateCallTimer(data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.TIME_DATE_ANN:
                    // Bit 0x20 of data[2] selects a 12-bit local offset from data[2..3]; bits 0x80
                    // and 0x40 both set decode the timestamp from data[4..9]; 0x80 clear just
                    // stamps local time; 0x80 set with 0x40 clear leaves the timestamp alone.
                    if ((data[2] & 0x20) == 0x20)
                    {
                        this.UpdateLocalOffset(data[2], data[3]);
                    }
                    if ((data[2] & 0x80) == 0x80)
                    {
                        if ((data[2] & 0x40) == 0x40)
                        {
                            this.UpdateTimeStamp(data[4], data[5], data[6], data[7], data[8], data[9]);
                        }
                    }
                    else
                    {
                        this.ReportedTimestamp = System.DateTime.Now;
                    }
                    break;

                case OutBoundPacketOpcodeType.U_DE_REG_ACK:
                    this.UpdateWACN(data[3], data[4], data[5]);
                    this.UpdateSystemID(data[5], data[6]);
                    this.UpdateSourceID(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.U_REG_CMD:
                    this.UpdateTargetID(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.U_REG_RSP:
                    // data[2] supplies both the registration value from bits 4–5 and the top
                    // nibble of SystemID from its low four bits.
                    this.UpdateRegistrationValue(data[2], 4);
                    this.UpdateSystemID(data[2], data[3]);
                    this.UpdateSourceID(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.UU_ANS_REQ:
                    this.UpdateServiceOptions(data[2]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceID(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.UU_V_CH_GRANT:
                    this.UpdateChannel1(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.UU_V_CH_GRANT_UPDT:
                    this.UpdateChannel1(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_ACK_RSP_FNE:
                    this.UpdateServiceType(data[2]);
                    this.UpdateSourceAddress(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_ADJ_STS_BCST_SHRT_EXP:
                    // Unlike the other status broadcasts, both channels here use the two-byte
                    // overload, so neither gets a service class.
                    this.UpdateLocationRegistrationArea(data[2]);
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateRFSubSystemID(data[5]);
                    this.UpdateSiteID(data[6]);
                    this.UpdateChannel2(data[7], data[8]);
                    this.UpdateServiceOptions(data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_ADPT_PWR_CNTRL:
                    // data[6] is split: RF level keeps the high nibble in place (0x00–0xF0), bit
                    // error rate the low nibble.
                    this.UpdateRFLevel(data[6]);
                    this.UpdateBitErrorRate(data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_BSI_GRANT:
                    // Six bytes hold eight 6-bit characters; the channel follows in data[8..9].
                    this.UpdateBSIChars(data[2], data[3], data[4], data[5], data[6], data[7]);
                    this.UpdateChannel1(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_DENY_RSP:
                    // AdditionalInformationValid is not updated in this case, so
                    // UpdateAdditionalInformation decides on the value that property already held.
                    this.UpdateReasonCodeBit(data[2]);
                    this.UpdateSTP(data[2]);
                    this.UpdateServiceType(data[2]);
                    this.UpdateAdditionalInformation(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_EMR_ALRM:
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_EXT_FNCT_CMD:
                    this.UpdateExtendedFunction(data[2], data[3], data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_GRG_ADD_CMD:
                    this.UpdateSuperGroup(data[2], data[3]);
                    this.UpdateGroupAddress1(data[4], data[5]);
                    this.UpdateGroupAddress2(data[6], data[7]);
                    this.UpdateGroupAddress3(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_GRG_CN_GRANT:
                    // data[2] is skipped here, while the update variant below starts its channel
                    // at data[2].
                    this.UpdateChannel1(data[3], data[4]);
                    this.UpdateSuperGroup(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_GRG_CN_GRANT_UPDT:
                    this.UpdateChannel1(data[2], data[3]);
                    this.UpdateSuperGroup(data[4], data[5]);
                    this.UpdateChannel2(data[6], data[7]);
                    this.UpdateSuperGroup2(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_GRG_DEL_CMD:
                    this.UpdateSuperGroup(data[2], data[3]);
                    this.UpdateGroupAddress1(data[4], data[5]);
                    this.UpdateGroupAddress2(data[6], data[7]);
                    this.UpdateGroupAddress3(data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_IDEN_UP_TDMA:
                    this.UpdateIdentifier(data[2]);
                    this.UpdateChannelType(data[2]);
                    this.UpdateTransmitOffsetTDMA(data[3], data[4]);
                    this.UpdateChannelSpacing(data[4], data[5]);
                    this.UpdateBaseFrequency(data[6], data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_ADJ_SITE_SRCH_HO:
                    this.UpdateSiteSearchHoldOff(data[2]);
                    break;

                case OutBoundPacketOpcodeType.MOT_QUE_RSP:
                    this.UpdateAdditionalInformationValid(data[2]);
                    this.UpdateServiceType(data[2]);
                    this.UpdateReasonCode(data[3]);
                    this.UpdateAdditionalInformation(data[4], data[5], data[6]);
                    this.UpdateTargetAddress(data[7], data[8], data[9]);
                    break;

                case OutBoundPacketOpcodeType.MOT_SCN_MRK:
                    this.UpdateMicroSlotCount(data[2], data[3]);
                    break;

                case OutBoundPacketOpcodeType.MOT_SYS_BCST:
                    // data[6] feeds both CA (top two bits) and PDRID (low six bits).
                    this.UpdateFRHOT_G(data[2]);
                    this.UpdateFRHOT_IU(data[3]);
                    this.UpdateRRHOT(data[4]);
                    this.UpdateRFSubSystemID(data[5]);
                    this.UpdateCA(data[6]);
                    this.UpdatePDRID(data[6]);
                    this.UpdateCAHoldOff(data[7]);
                    break;
            }
        }

        /// <summary>
        /// This routine handles inbound packets (from an ISP radio). In any
        /// event, we must at least figure out the opcode, put it in Opcode,
        /// and set PacketType to indicate we found an inbound packet.
        /// </summary>
        public override void DecodeISP()
        {
            // Mirrors the header handling of Decode for inbound blocks, but the CRC read from
            // bytes 10–11 is only stored and never compared, so this method never sets Corrupt or
            // CalculatedCRC.
            int length;
            int temp;

            if (this.Count != 1)
                return;

            length = this[0].data.GetLength(0);
            if (length != 12)
                return;

            byte[] data = this[0].data;

            temp = data[0];
            temp >>= 7;
            if (temp == 0)
                this.LastBlock = false;
            else
                this.LastBlock = true;

            temp = data[0];
            temp &= 0x40;
            temp >>= 6;

            if (temp == 0)
                this.Protected = false;
            else
                this.Protected = true;

            temp = data[0];
            temp &= 0x3F;
            this.Opcode = temp;

            this.ManufacturersID = data[1];

            temp = data[10];
            temp <<= 8;
            temp |= data[11];
            this.CRC = temp;

            // PacketType is marked inbound as soon as the shape checks pass, before the opcode is
            // examined.
            this.PacketType = PacketType.InBound;
            this.RawBytes = data;

            // Dispatches on InBoundOpcode; opcodes matched by no case leave payload properties
            // untouched.
            switch (this.InBoundOpcode)
            {
                case InBoundPacketOpcodeType.U_REG_REQ:
                    // data[2] is split: UpdateEmergencyServiceOption keeps bit 7 in ServiceOptions
                    // and UpdateCapabilities keeps bits 0–6.
                    this.UpdateEmergencyServiceOption(data[2]);
                    this.UpdateCapabilities(data[2]);
                    this.UpdateWACN(data[3], data[4], data[5]);
                    this.UpdateSystemID(data[5], data[6]);
                    this.UpdateSourceID(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.U_DE_REG_REQ:
                    this.UpdateWACN(data[3], data[4], data[5]);
                    this.UpdateSystemID(data[5], data[6]);
                    this.UpdateSourceID(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.LOC_REG_REQ:
                    this.UpdateEmergencyServiceOption(data[2]);
                    this.UpdateCapabilities(data[2]);
                    this.UpdateLocationRegistrationArea(data[4]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.GRP_AFF_REQ:
                    this.UpdateSystemID(data[3], data[4]);
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.EMRG_ALRM_REQ:
                    this.UpdateGroupAddress1(data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.CAN_SRV_REQ:
                    // AdditionalInformationValid is set before UpdateAdditionalInformation so
                    // that, when bit 7 of data[2] is set, data[4] is also copied into
                    // ServiceOptions.
                    this.UpdateServiceType(data[2]);
                    this.UpdateAdditionalInformationValid(data[2]);
                    this.UpdateReasonCode(data[3]);
                    this.UpdateAdditionalInformation(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.STS_UPDT_REQ:
                    this.UpdateStatus(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.STS_Q_RSP:
                    this.UpdateStatus(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.STS_Q_REQ:
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.MSG_UPDT_REQ:
                    this.UpdateMessage(data[2], data[3]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.RAD_MON_REQ:
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.CALL_ALRT_REQ:
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.EXT_FNCT_RSP:
                    this.UpdateExtendedFunction(data[2], data[3], data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                case InBoundPacketOpcodeType.ACK_RSP_U:
                    this.UpdateServiceType(data[2]);
                    this.UpdateTargetAddress(data[4], data[5], data[6]);
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                // Only the source address is taken from this packet.
                case InBoundPacketOpcodeType.IDEN_UP_REQ:
                    this.UpdateSourceAddress(data[7], data[8], data[9]);
                    break;

                // Inbound packets not yet defined are ignored.
                case InBoundPacketOpcodeType.RESERVED_1B:
                case InBoundPacketOpcodeType.RAD_MON_ENH_REQ:
                case InBoundPacketOpcodeType.RESERVED_21:
                case InBoundPacketOpcodeType.RESERVED_22:
                case InBoundPacketOpcodeType.RESERVED_25:
                case InBoundPacketOpcodeType.RESERVED_26:
                case InBoundPacketOpcodeType.GRP_AFF_Q_RSP:
                case InBoundPacketOpcodeType.RESERVED_2A:
                case InBoundPacketOpcodeType.AUTH_Q:
                case InBoundPacketOpcodeType.AUTH_RSP:
                case InBoundPacketOpcodeType.P_PARM_REQ:
                case InBoundPacketOpcodeType.RESERVED_31:
                    break;
            }
        }

        /// <summary>
        /// Stores the whole byte unmasked.
        /// </summary>
        public void UpdateLocationRegistrationArea(byte byte1)
        {
            this.LocationRegistrationArea = byte1;
        }

        public void UpdatePreviousLocationRegistrationArea(byte byte1)
        {
            this.PreviousLocationRegistrationArea = byte1;
        }

        /// <summary>
        /// Only bit 4 (0x10) is tested.
        /// </summary>
        public void UpdateActiveNetworkConnection(byte byte1)
        {
            if ((byte1 & 0x10) == 0x10)
                this.ActiveNetworkConnection = true;
            else
                this.ActiveNetworkConnection = false;
        }

        /// <summary>
        /// 12-bit value: the low nibble of byte1 above all of byte2, e.g. 0x01, 0x23 gives 0x123;
        /// the high nibble of byte1 is discarded.
        /// </summary>
        public void UpdateSystemID(byte byte1, byte byte2)
        {
            this.SystemID = (byte1 & 0x0F) << 8;
            this.SystemID |= byte2;
        }

        public void UpdateRFSubSystemID(byte byte1)
        {
            this.RFSubSystemID = byte1;
        }

        public void UpdateSiteID(byte byte1)
        {
            this.SiteID = byte1;
        }

        /// <summary>
        /// The high nibble of byte1 is the identifier and the remaining 12 bits the channel number:
        /// 0x1A, 0x2B gives identifier 1, number 0xA2B (2603). A pair of 0xFF bytes marks the
        /// channel invalid, but identifier 15 and number 4095 are still written.
        /// </summary>
        public void UpdateChannel1(byte byte1, byte byte2)
        {
            if (byte1 == 0xFF && byte2 == 0xFF)
                this.Channel1.Valid = false;
            else
                this.Channel1.Valid = true;

            this.Channel1.ChannelIdentifier = byte1 >> 4;
            this.Channel1.ChannelNumber = (byte1 & 0x0F) << 8;
            this.Channel1.ChannelNumber = this.Channel1.ChannelNumber | byte2;
        }

        /// <summary>
        /// Same decoding as UpdateChannel1 but writes Channel2.
        /// </summary>
        public void UpdateChannel2(byte byte1, byte byte2)
        {
            if (byte1 == 0xFF && byte2 == 0xFF)
                this.Channel2.Valid = false;
            else
                this.Channel2.Valid = true;

            this.Channel2.ChannelIdentifier = byte1 >> 4;
            this.Channel2.ChannelNumber = (byte1 & 0x0F) << 8;
            this.Channel2.ChannelNumber = this.Channel2.ChannelNumber | byte2;
        }

        /// <summary>
        /// Identical to the two-byte form, plus a direct cast of byte3 to the service class; no
        /// check is made that byte3 is a defined enum value.
        /// </summary>
        public void UpdateChannel1(byte byte1, byte byte2, byte byte3)
        {
            if (byte1 == 0xFF && byte2 == 0xFF)
                this.Channel1.Valid = false;
            else
                this.Channel1.Valid = true;

            this.Channel1.ChannelIdentifier = byte1 >> 4;
            this.Channel1.ChannelNumber = (byte1 & 0x0F) << 8;
            this.Channel1.ChannelNumber = this.Channel1.ChannelNumber | byte2;
            this.Channel1.SystemServiceClass = (SystemServiceClassType)byte3;
        }

        /// <summary>
        /// Channel2 counterpart of the three-byte overload.
        /// </summary>
        public void UpdateChannel2(byte byte1, byte byte2, byte byte3)
        {
            if (byte1 == 0xFF && byte2 == 0xFF)
                this.Channel2.Valid = false;
            else
                this.Channel2.Valid = true;

            this.Channel2.ChannelIdentifier = byte1 >> 4;
            this.Channel2.ChannelNumber = (byte1 & 0x0F) << 8;
            this.Channel2.ChannelNumber = this.Channel2.ChannelNumber | byte2;
            this.Channel2.SystemServiceClass = (SystemServiceClassType)byte3;
        }

        /// <summary>
        /// 20-bit value: byte1 and byte2 in full plus the high nibble of byte3. Bytes 0xBE, 0xE0,
        /// 0x01 give 0xBE000 | 0xE00 | 0x0 = 0xBEE00.
        /// </summary>
        public void UpdateWACN(byte byte1, byte byte2, byte byte3)
        {
            this.WACNID = byte1 << 12;
            this.WACNID |= byte2 << 4;
            this.WACNID |= (byte)(byte3 >> 4);
        }

        /// <summary>
        /// 24-bit big-endian value; 0x00, 0x30, 0x39 gives 12345.
        /// </summary>
        public void UpdateTargetAddress(byte byte1, byte byte2, byte byte3)
        {
            this.TargetAddress = byte1 << 16;
            this.TargetAddress |= byte2 << 8;
            this.TargetAddress |= byte3;
        }

        /// <summary>
        /// Same 24-bit big-endian assembly as the target address.
        /// </summary>
        public void UpdateSourceAddress(byte byte1, byte byte2, byte byte3)
        {
            this.SourceAddress = byte1 << 16;
            this.SourceAddress |= byte2 << 8;
            this.SourceAddress |= byte3;
        }

        public void UpdateReasonCode(byte byte1)
        {
            this.ReasonCode = byte1;
        }

        /// <summary>
        /// Stores the 24-bit value, and copies byte1 into ServiceOptions only if
        /// AdditionalInformationValid is already true, so callers must set that flag first.
        /// </summary>
        public void UpdateAdditionalInformation(byte byte1, byte byte2, byte byte3)
        {
            this.AdditionalInformation = byte1 << 16;
            this.AdditionalInformation |= byte2 << 8;
            this.AdditionalInformation |= byte3;
            if (this.AdditionalInformationValid)
            {
                this.UpdateServiceOptions(byte1);
            }
        }

        /// <summary>
        /// Bytes 3–5 are read two ways: 0x12, 0x34, 0x56 give a source address of 0x123456 and a
        /// group address of 0x1234; both are always set.
        /// </summary>
        public void UpdateExtendedFunction(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5)
        {
            int temp = 0;

            this.ExtendedFunctionClass = (ExtendedFunctionClassType)byte1;
            this.ExtendedFunctionOperand = (ExtendedFunctionOperandType)byte2;

            temp = byte3 << 16;
            temp |= byte4 << 8;
            temp |= byte5;
            this.ExtendedFunctionSourceAddress = temp;
            temp = 0;
            temp = byte3 << 8;
            temp |= byte4;
            this.ExtendedFunctionGroupAddress = temp;
        }

        /// <summary>
        /// 16-bit big-endian value.
        /// </summary>
        public void UpdateAnnouncementGroupAddress(byte byte1, byte byte2)
        {
            this.AnnouncementGroupAddress = byte1 << 8;
            this.AnnouncementGroupAddress |= byte2;
        }

        /// <summary>
        /// 16-bit big-endian, as for group addresses.
        /// </summary>
        public void UpdateSuperGroup(byte byte1, byte byte2)
        {
            this.SuperGroup = byte1 << 8;
            this.SuperGroup |= byte2;
        }

        public void UpdateSuperGroup2(byte byte1, byte byte2)
        {
            this.SuperGroup2 = byte1 << 8;
            this.SuperGroup2 |= byte2;
        }

        /// <summary>
        /// 16-bit big-endian; 0x01, 0x02 gives 258.
        /// </summary>
        public void UpdateGroupAddress1(byte byte1, byte byte2)
        {
            this.GroupAddress1 = byte1 << 8;
            this.GroupAddress1 |= byte2;
        }

        public void UpdateGroupAddress2(byte byte1, byte byte2)
        {
            this.GroupAddress2 = byte1 << 8;
            this.GroupAddress2 |= byte2;
        }

        public void UpdateGroupAddress3(byte byte1, byte byte2)
        {
            this.GroupAddress3 = byte1 << 8;
            this.GroupAddress3 |= byte2;
        }

        /// <summary>
        /// The low two bits, 0–3, are cast to the affiliation enum.
        /// </summary>
        public void UpdateGroupAfiliationValue(byte byte1)
        {
            int temp = byte1 & 0x03;

            this.GroupAffiliationValue = (GroupAffiliationValueType)temp;
        }

        /// <summary>
        /// Only the top bit is tested.
        /// </summary>
        public void UpdateLocalGlobal(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                this.LocalGlobal = true;
            else
                this.LocalGlobal = false;
        }

        /// <summary>
        /// 16-bit big-endian message value.
        /// </summary>
        public void UpdateMessage(byte byte1, byte byte2)
        {
            int temp;

            temp = byte1 << 8;
            temp |= byte2;
            this.Message = temp;
        }

        public void UpdateAlgorithmID(byte byte1)
        {
            this.AlgorithmID = byte1;
        }

        /// <summary>
        /// 16-bit big-endian key value.
        /// </summary>
        public void UpdateKeyID(byte byte1, byte byte2)
        {
            this.KeyID = byte1 << 8;
            this.KeyID |= byte2;
        }

        /// <summary>
        /// The two bytes go to separate properties with no masking.
        /// </summary>
        public void UpdateStatus(byte byte1, byte byte2)
        {
            this.Status = byte1;
            this.RadioStatus = byte2;
        }

        public void UpdateTWuid_Validity(byte byte1)
        {
            this.TWuid_Validity = byte1;
        }

        /// <summary>
        /// 24 bits assembled big-endian and cast to the services flag enum, so bits with no named
        /// member are kept as they are.
        /// </summary>
        public void UpdateSystemServicesAvailable(byte byte1, byte byte2, byte byte3)
        {
            int temp;

            temp = byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            this.SystemServicesAvailable = (SystemServices)temp;
        }

        public void UpdateSystemServicesSupported(byte byte1, byte byte2, byte byte3)
        {
            int temp;

            temp = byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            this.SystemServicesSupported = (SystemServices)temp;
        }

        public void UpdateRequestPriorityLevel(byte byte1)
        {
            this.RequestPriorityLevel = byte1;
        }

        /// <summary>
        /// Shifts the byte right by b and keeps two bits: 0x30 with b = 4 gives 3.
        /// </summary>
        public void UpdateRegistrationValue(byte byte1, int b)
        {
            int temp;

            temp = byte1 >> b;
            temp &= 0x03;
            this.RegistrationValue = (RegistrationValueType)temp;
        }

        /// <summary>
        /// 24-bit big-endian, as for addresses.
        /// </summary>
        public void UpdateSourceID(byte byte1, byte byte2, byte byte3)
        {
            this.SourceID = byte1 << 16;
            this.SourceID |= byte2 << 8;
            this.SourceID |= byte3;
        }

        public void UpdateStackOperation(byte byte1)
        {
            this.StackOperation = byte1;
        }

        /// <summary>
        /// Bit 7 of byte1 is a sign flag and the next 13 bits a magnitude; a set flag gives a
        /// positive result. 0x80, 0x64 gives +25 and 0x00, 0x64 gives −25.
        /// </summary>
        public void UpdateTransmitOffsetVU(byte byte1, byte byte2)
        {
            byte temp = (byte)(byte1 & 0x80);
            int temp2 = (byte1 & 0x7F) << 6;
            temp2 |= (byte2 & 0xFC) >> 2;

            if (temp == 0x80)
            {
                this.TransmitOffsetVU = temp2;
            }
            else
            {
                this.TransmitOffsetVU = 0 - temp2;
            }
        }

        /// <summary>
        /// 10-bit value: the low two bits of byte1 above byte2.
        /// </summary>
        public void UpdateChannelSpacing(byte byte1, byte byte2)
        {
            this.ChannelSpacing = (byte1 & 0x03) << 8;
            this.ChannelSpacing |= byte2;
        }

        /// <summary>
        /// 32 bits assembled big-endian in an int and multiplied by 5; 0x00, 0x00, 0x10, 0x00 gives
        /// 4096 × 5 = 20480.
        /// </summary>
        public void UpdateBaseFrequency(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            int temp;

            temp = byte1 << 24;
            temp |= byte2 << 16;
            temp |= byte3 << 8;
            temp |= byte4;
            this.BaseFrequency = temp * 5;
        }

        /// <summary>
        /// Only low-nibble values 4 and 5 are mapped; any other value leaves BandWidthVU at its
        /// previous value.
        /// </summary>
        public void UpdateBandWidthVU(byte byte1)
        {
            int temp;

            temp = byte1 & 0x0F;

            switch (temp)
            {
                case 0x04:
                    this.BandWidthVU = 6.25;
                    break;
                case 0x05:
                    this.BandWidthVU = 12.5;
                    break;
            }
        }

        /// <summary>
        /// High nibble only, 0–15.
        /// </summary>
        public void UpdateIdentifier(byte byte1)
        {
            this.Identifier = byte1 >> 4;
        }

        /// <summary>
        /// Replaces the whole raw options byte.
        /// </summary>
        public void UpdateServiceOptions(byte byte1)
        {
            this.ServiceOptions.rawByte = byte1;
        }

        /// <summary>
        /// Keeps only bit 7, so any other options bits stored before are cleared.
        /// </summary>
        public void UpdateEmergencyServiceOption(byte byte1)
        {
            this.ServiceOptions.rawByte = (byte)(byte1 & 0x80);
        }

        /// <summary>
        /// Sets the data flag first and then replaces the raw byte.
        /// </summary>
        public void UpdateDataServiceOptions(byte byte1)
        {
            this.ServiceOptions.Data = true;
            this.ServiceOptions.rawByte = byte1;
        }

        /// <summary>
        /// 16-bit big-endian.
        /// </summary>
        public void UpdateDataAccessControl(byte byte1, byte byte2)
        {
            this.DataAccessControl = byte1 << 8;
            this.DataAccessControl |= byte2;
        }

        /// <summary>
        /// Bit 7 of the byte.
        /// </summary>
        public void UpdateAutonomousAccess(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                this.AutonomousAccess = true;
            else
                this.AutonomousAccess = false;
        }

        /// <summary>
        /// Bit 6 of the same byte.
        /// </summary>
        public void UpdateRequestedAccess(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                this.RequestedAccess = true;
            else
                this.RequestedAccess = false;
        }

        /// <summary>
        /// 16-bit big-endian value scaled by 100: 0x00, 0x0A gives 1000.
        /// </summary>
        public void UpdateCallTimer(byte byte1, byte byte2)
        {
            this.CallTimer = byte1 << 8;
            this.CallTimer |= byte2;
            this.CallTimer *= 100;
        }

        /// <summary>
        /// A new ten-element array is allocated on each call, high nibble first: 0x12 becomes
        /// digits 1 then 2.
        /// </summary>
        public void UpdateDigits(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5)
        {
            this.Digits = new byte[10];

            this.Digits[0] = (byte)(byte1 >> 4);
            this.Digits[1] = (byte)((byte1) & 0x0F);
            this.Digits[2] = (byte)(byte2 >> 4);
            this.Digits[3] = (byte)((byte2) & 0x0F);
            this.Digits[4] = (byte)(byte3 >> 4);
            this.Digits[5] = (byte)((byte3) & 0x0F);
            this.Digits[6] = (byte)(byte4 >> 4);
            this.Digits[7] = (byte)((byte4) & 0x0F);
            this.Digits[8] = (byte)(byte5 >> 4);
            this.Digits[9] = (byte)((byte5) & 0x0F);
        }

        /// <summary>
        /// Bit 7; several callers depend on this running before UpdateAdditionalInformation.
        /// </summary>
        public void UpdateAdditionalInformationValid(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                this.AdditionalInformationValid = true;
            else
                this.AdditionalInformationValid = false;
        }

        /// <summary>
        /// Bit 6.
        /// </summary>
        public void UpdateExtendedAddress(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                this.ExtendedAddress = true;
            else
                this.ExtendedAddress = false;
        }

        /// <summary>
        /// Bit 7.
        /// </summary>
        public void UpdateConventionalChannel(byte byte1)
        {
            if ((byte1 & 0x80) == 0x80)
                this.ConventionalChannel = true;
            else
                this.ConventionalChannel = false;
        }

        /// <summary>
        /// Bit 6.
        /// </summary>
        public void UpdateFailureCondition(byte byte1)
        {
            if ((byte1 & 0x40) == 0x40)
                this.FailureCondition = true;
            else
                this.FailureCondition = false;
        }

        /// <summary>
        /// Bit 5.
        /// </summary>
        public void UpdateValid(byte byte1)
        {
            if ((byte1 & 0x20) == 0x20)
                this.Valid = true;
            else
                this.Valid = false;
        }

        /// <summary>
        /// Unpacks a 4-bit field, a 5-bit field, a 13-bit field offset by 2000, and three further
        /// 5- and 6-bit fields across six bytes. The values are used only to build
        /// ReportedTimeString and are not range-checked.
        /// </summary>
        public void UpdateTimeStamp(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6)
        {
            int temp;
            int dayofweek;
            int year;
            int month;
            int day;
            int hour;
            int minute;

            temp = (byte1 & 0xF0) >> 4;
            dayofweek = temp;

            temp = (byte1 & 0x0F) << 1;
            temp |= (byte2 & 0x80) >> 7;
            month = temp;

            temp = (byte2 & 0x7F) << 6;
            temp |= (byte3 & 0xFC) >> 2;
            year = temp + 2000;

            temp = byte4 >> 3;
            day = temp;

            temp = (byte4 & 0x07) << 3;
            temp |= (byte5 & 0xE0) >> 5;
            hour = temp;

            temp = (byte5 & 0x1F) << 1;
            temp |= (byte6 >> 7);
            minute = temp;

            // Fields are joined in the order dayofweek/month/year day:hour:minute, without zero
            // padding.
            this.ReportedTimeString = dayofweek.ToString() + "/" + month.ToString() + "/" + year.ToString() + " " + day.ToString() + ":" + hour.ToString() + ":" + minute.ToString();
            // ReportedTimestamp is the local clock at decode time, not the decoded values.
            this.ReportedTimestamp = System.DateTime.Now;
        }

        /// <summary>
        /// Year is the top 7 bits of byte1 plus 2000; month joins the low bit of byte1 with the top
        /// 3 bits of byte2; day is the low 5 bits of byte2; hour is the top 5 bits of byte3; minute
        /// joins the low 3 bits of byte3 with the top 3 bits of byte4. For example byte2 = 0x6F
        /// gives month bits 3 and day 15.
        /// </summary>
        public void UpdateSystemTime(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            int temp;
            int year;
            int month;
            int day;
            int hour;
            int minute;

            year = (byte1 & 0xFE) >> 1; year += 2000;
            temp = (byte1 & 0x01) << 3;
            month = temp | (byte2 >> 5);
            day = (byte2 & 0x1F);
            hour = (byte3 >> 3);
            temp = (byte3 & 0x07) << 3;
            minute = (temp) | (byte4 >> 5);

            // A month of 0 or above 12, a day of 0 or past the month's end, an hour above 23 or a
            // minute above 59 make the constructor throw ArgumentOutOfRangeException, a subclass
            // of ArgumentException, which is caught here and leaves ReportedSystemTime unchanged.
            try
            {
                this.ReportedSystemTime = new System.DateTime(year, month, day, hour, minute, 0);
            }
            catch (ArgumentException)
            {
                // Exceptions should not happen, but if they do
                // don't crash the application or fill up the logs.
            }
        }

        /// <summary>
        /// 13-bit count from the low 5 bits of byte1 and byte2, each worth 7.5 ms: 0x01, 0x00 gives
        /// 256 microslots, so 1920 ms are added. SYNC_BCST passes data[8] here, whose top three
        /// bits UpdateSystemTime already used for the minute.
        /// </summary>
        public void UpdateMicroslots(byte byte1, byte byte2)
        {
            int temp;

            temp = byte1 & 0x1F;
            this.MicroSlots = (temp << 8) | byte2;
            double t1 = (double)(this.MicroSlots) * 7.5;
            this.ReportedSystemTime = this.ReportedSystemTime.AddMilliseconds(t1);
        }

        public void UpdateLocalOffsetValid(byte byte1)
        {
            // Bit 6.
            this.LoclOffsetValid = (byte1 & 0x40) == 0x40;
        }

        /// <summary>
        /// 12-bit form used by TIME_DATE_ANN: the low nibble of byte1 above byte2.
        /// </summary>
        public void UpdateLocalOffset(byte byte1, byte byte2)
        {
            this.LocalOffset = (byte1 & 0x0F) << 8;
            this.LocalOffset |= byte2;
        }

        /// <summary>
        /// 6-bit form used by SYNC_BCST, 0–63.
        /// </summary>
        public void UpdateLocalOffset(byte byte1)
        {
            this.LocalOffset = byte1 & 0x3F;
        }

        /// <summary>
        /// Low six bits, 0–63.
        /// </summary>
        public void UpdateServiceType(byte byte1)
        {
            this.ServiceType = byte1 & 0x3F;
        }

        /// <summary>
        /// 9 bits: the low nibble of byte1 followed by the top five bits of byte2.
        /// </summary>
        public void UpdateBandWidth(byte byte1, byte byte2)
        {
            this.BandWidth = (byte1 & 0x0F) << 5;
            this.BandWidth |= (byte2 & 0xF8) >> 3;
        }

        /// <summary>
        /// 9 bits: the low three bits of byte1 followed by the top six bits of byte2, unsigned.
        /// </summary>
        public void UpdateTransmitOffset(byte byte1, byte byte2)
        {
            this.TransmitOffset = (byte1 & 0x07) << 6;
            this.TransmitOffset |= (byte2 & 0xFC) >> 2;
        }

        /// <summary>
        /// Low two bits, 0–3.
        /// </summary>
        public void UpdateTXMutliplier(byte byte1)
        {
            this.TXMultiplier = byte1 & 0x03;
        }

        /// <summary>
        /// 24-bit big-endian.
        /// </summary>
        public void UpdateTargetID(byte byte1, byte byte2, byte byte3)
        {
            this.TargetID = byte1 << 16;
            this.TargetID |= byte2 << 8;
            this.TargetID |= (byte3);
        }

        /// <summary>
        /// 24-bit big-endian value scaled by 5.
        /// </summary>
        public void UpdateExpectedQTime(byte byte1, byte byte2, byte byte3)
        {
            int temp = 0;

            temp = byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            this.ExpectedQTime = temp * 5;
        }

        public void UpdateActiveMasterBit(byte byte1)
        {
            // Bit 7.
            this.ActiveMasterBit = (byte1 & 0x80) == 0x80;
        }

        /// <summary>
        /// Mask 0x2F keeps bits 0–3 and bit 5 in place.
        /// </summary>
        public void UpdateFRHOT_G(byte byte1)
        {
            this.FRHOT_G = (byte)((byte1) & 0x2F);
        }

        /// <summary>
        /// Same 0x2F mask as UpdateFRHOT_G.
        /// </summary>
        public void UpdateFRHOT_IU(byte byte1)
        {
            this.FRHOT_IU = (byte)((byte1) & 0x2F);
        }

        /// <summary>
        /// Same 0x2F mask.
        /// </summary>
        public void UpdateRRHOT(byte byte1)
        {
            this.RRHOT = (byte)((byte1) & 0x2F);
        }

        /// <summary>
        /// Keeps the top two bits unshifted, so results are 0x00, 0x40, 0x80 or 0xC0.
        /// </summary>
        public void UpdateCA(byte byte1)
        {
            this.CA = (byte)((byte1) & 0xC0);
        }

        public void UpdateCAHoldOff(byte byte1)
        {
            this.CAHoldOff = byte1;
        }

        /// <summary>
        /// Low six bits of the byte whose top two bits UpdateCA keeps.
        /// </summary>
        public void UpdatePDRID(byte byte1)
        {
            this.PDRID = (byte)((byte1) & 0x3F);
        }

        /// <summary>
        /// Bit 3.
        /// </summary>
        public void UpdateReasonCodeBit(byte byte1)
        {
            this.ReasonCodeBit = (byte1 & 0x08) == 0x08;
        }

        /// <summary>
        /// True only when both bit 6 and bit 5 are set; either one alone gives false.
        /// </summary>
        public void UpdateSTP(byte byte1)
        {
            this.STP = (byte1 & 0x60) == 0x60;
        }

        /// <summary>
        /// 10 bits: all of byte1 followed by the top two bits of byte2, 0–1023.
        /// </summary>
        public void UpdateMicroSlotCount(byte byte1, byte byte2)
        {
            int temp = 0;

            temp = byte1 << 2;
            temp |= byte2 >> 6;
            this.MicroSlotCount = (short)temp;
        }

        /// <summary>
        /// Low nibble, 0–15.
        /// </summary>
        public void UpdateBitErrorRate(byte byte1)
        {
            this.BitErrorRate = (byte)((byte1) & 0x0F);
        }

        /// <summary>
        /// High nibble kept in place, unshifted.
        /// </summary>
        public void UpdateRFLevel(byte byte1)
        {
            this.RFLevel = (byte)((byte1) & 0xF0);
        }

        /// <summary>
        /// Low nibble of the same byte that supplies the identifier.
        /// </summary>
        public void UpdateChannelType(byte byte1)
        {
            this.ChannelType = (byte)((byte1) & 0x0F);
        }

        /// <summary>
        /// All eight bits of byte1 followed by the top six bits of byte2, a 14-bit unsigned value;
        /// 0x80, 0x64 gives 8217.
        /// </summary>
        public void UpdateTransmitOffsetTDMA(byte byte1, byte byte2)
        {
            int temp = 0;

            temp = byte1 << 6;
            temp |= byte2 >> 2;
            this.TransmitOffsetTDMA = (short)temp;
        }

        /// <summary>
        /// Six bytes give eight 6-bit values taken most significant first, each offset by 43 to a
        /// character code from 43 to 106; a first byte of 0x58 gives 22, and 22 + 43 = 65 is 'A'.
        /// </summary>
        public void UpdateBSIChars(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6)
        {
            int temp = byte1 >> 2;
            int temp2 = (byte1 & 0x03) << 4; temp2 |= byte2 >> 4;
            int temp3 = (byte2 & 0x0F) << 2; temp3 |= byte3 >> 6;
            int temp4 = byte3 & 0x3F;
            int temp5 = byte4 >> 2;
            int temp6 = (byte4 & 0x03) << 4; temp6 |= byte5 >> 4;
            int temp7 = (byte5 & 0x0F) << 2; temp7 |= byte6 >> 6;
            int temp8 = byte6 & 0x3F;

            this.BSIChars = char.ConvertFromUtf32(temp + 43);
            this.BSIChars += char.ConvertFromUtf32(temp2 + 43);
            this.BSIChars += char.ConvertFromUtf32(temp3 + 43);
            this.BSIChars += char.ConvertFromUtf32(temp4 + 43);
            this.BSIChars += char.ConvertFromUtf32(temp5 + 43);
            this.BSIChars += char.ConvertFromUtf32(temp6 + 43);
            this.BSIChars += char.ConvertFromUtf32(temp7 + 43);
            this.BSIChars += char.ConvertFromUtf32(temp8 + 43);
        }

        public void UpdateInValidSystemTime(byte byte1)
        {
            // Bit 2.
            this.InvalidSystemTime = (byte1 & 0x04) == 0x04;
        }

        public void UpdateMicroslotMinuteUnlock(byte byte1)
        {
            // Bit 1.
            this.MicroslotMinuteUnlocked = (byte1 & 0x02) == 0x02;
        }

        public void UpdateMinuteCorrection(byte byte1, byte byte2)
        {
            // 2 bits: the low bit of byte1 above the top bit of byte2, 0–3.
            int temp = (byte1 & 0x01) << 1;
            this.MinuteCorrection = temp | (byte2 >> 7);
        }

        public void UpdateTXTime(byte byte1)
        {
            this.TXTime = byte1;
        }

        public void UpdateSilentMode(byte byte1)
        {
            // Bit 7.
            this.SilentMode = (byte1 & 0x80) == 0x80;
        }

        /// <summary>
        /// The first argument becomes the lowest byte: 0x11, 0x22, 0x33, 0x44 gives 0x44332211.
        /// </summary>
        public void UpdateRES1(byte byte3, byte byte2, byte byte1, byte byte0)
        {
            int temp = byte0 << 24;
            temp |= byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            this.RES1 = temp;
        }

        /// <summary>
        /// Same reversed order as UpdateRES1.
        /// </summary>
        public void UpdateRES2(byte byte3, byte byte2, byte byte1, byte byte0)
        {
            int temp = byte0 << 24;
            temp |= byte1 << 16;
            temp |= byte2 << 8;
            temp |= byte3;
            this.RES2 = temp;
        }

        public void UpdateReAccessMethod(byte byte0)
        {
            // Bit 5.
            this.ReAccessMethod = (byte0 & 0x20) == 0x20;
        }

        public void UpdateCapabilities(byte byte0)
        {
            // Low seven bits cast to the capabilities enum.
            this.Capabilities = (CapabilitiesType)(byte0 & 0x7f);
        }

        public void UpdateSiteSearchHoldOff(byte byte0)
        {
            // Whole byte stored unmasked.
            this.SiteSearchHoldOff = byte0;
        }
    }
}

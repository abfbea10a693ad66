/*
 * Models one framed packet of the Millennium link. FillProperties splits a raw frame into header
 * bytes, a Data list sized by the length byte, and a trailing checksum. CreatePacket then turns
 * that generic packet into the subclass chosen by its opcode; each subclass factory checks the
 * data length and decodes typed fields from Data, returning null on a mismatch. GetCheckSum and
 * AddDLEs are static helpers over raw byte arrays.
 */
using System;
using System.Collections.Generic;

namespace GenWatchPacketClasses.Millennium
{
    public class MillenniumPacket
    {
        public byte StartOfMessage;
        /// <summary>
        /// Count of data bytes; FillProperties copies exactly this many bytes, starting at index 4,
        /// into Data.
        /// </summary>
        public byte Length;
        public byte Sequence;
        /// <summary>
        /// Byte 3 of the frame; CreatePacket picks the subclass from it through PacketType.
        /// </summary>
        public byte Opcode;
        /// <summary>
        /// A plain cast, so an opcode with no named member still yields a PacketTypes value and
        /// falls to CreatePacket's default branch.
        /// </summary>
        public PacketTypes PacketType { get { return (PacketTypes)Opcode; } }
        public List<byte> Data = new List<byte>();
        /// <summary>
        /// Taken from the final byte of the frame, not from a position worked out from Length.
        /// </summary>
        public byte Checksum;
        public DateTime Timestamp;

        /// <summary>
        /// Start-of-message marker; after the first byte of a frame, AddDLEs escapes both this
        /// value and DLE itself.
        /// </summary>
        public static byte SOM = 0x7E;
        public static byte DLE = 0x10;
        public enum PacketTypes : byte
        {
            ONetworkIDDetected   = 0,
            ONetworkIDUndetected = 1,
            OTSBK                = 2,
            OPacketDataHeader    = 3,
            OPacketDataBlock     = 4,
            OLC                  = 5,
            OLCFailedDecode      = 6,
            ONormalEntryVoiceDetected = 7,
            OLateEntryVoiceDetected = 8,
            OLateEntryESYNCDetected = 9,
            OLSD                 = 10,
            OLSDFailedDecode     = 11,
            OAckInitialization   = 12,
            ORadioStatus         = 13,
            ONotInitialized      = 14,
            OVoiceUndetected     = 15,
            OErrorMessage                = 16,
            ODataReceivedAckMessage 		= 17,
            OKeyRequestAckMessage        = 18,
            OUnlockRequestAckMessage     = 19,
            ORadioCommandAckMessage      = 20,
            OModemCommandAckMessage      = 21,
            IChannelInitialization = 128,
            IRequestRadioStatus    = 129,
            ITSBK                  = 130,
            IPacketData            = 131,
            IKeyRequest            = 132,
            IUnlockRequest         = 133,
            IErrorResponseAck      = 134,
            IRadioCommandMessage   = 135,
            IModemCommandMessage   = 136,
        }

        /// <summary>
        /// ORadioStatus decodes this from the first data byte of a radio status packet.
        /// </summary>
        public enum FrequencyBands : byte
        {
            Band800  = 0,
            Band900  = 1,
            Band1_5Gig=2,
            BandVHF  =3,
            BandUHFL =4,
            BandUHFH =5,
            BandRBand=6,
            BandVHF1 =7,
            BandVHF2 =8,
            BandVHF3 =9,
            BandVHF4 =10,
            BandUHF1 =11,
            BandUHF2 =12,
            BandUHF3 =13,
            BandUHF3_5=14,
            BandUHF4 =15,
            BandMidBand=16,
            BandLow  =17,
            Band700  =18,
        }
        public enum TransmitDataErrors : byte
        {
            NoError                     = 0,
            SecurityFailure             = 1,
            TsbkInboundBusy             = 2,
            TsbkFrameNotFound           = 3,
            TsbkValidSlotNotFound       = 4,
            PacketDataInboundBusy       = 5,
            PacketDataFrameNotFound     = 6,
            PacketDataValidSlotNotFound = 7,
        }
        public enum ErrorCategories : byte
        {
            NoError      = 0,
            Som          = 1,
            LenField     = 2,
            MsgLenMismatch = 3,
            Checksum     = 4,
            BadSequence  = 5,
            SecurityFail = 6,
            UnknownMsg   = 7,
            NotReady     = 8,
        }
        public enum RadioControlCommands : byte 
        {
            ProgramRadio = 0,
            SetRadioFrequency = 1,
            SetC4FM = 2,
            SetCQPSK = 3,
            SetWidePulse = 4,
            SetRfStateProgramReceive = 5,
            SetRfStateProgramTransmit = 6,
            RadioReset = 7,
            RadioOff = 8,
            SpeakerOn = 9,
            SpeakerOff = 10,
            SetPower = 11,
            SetSquelchOff = 12,
            SetSquelchOn = 13,
            GetRssi = 14,
        }
        public enum ModemCommands : byte
        {
            LinkTimerValue = 0,
            LinkTimerDisable = 1,
            LinkTimerEnable = 2,
        }


        public MillenniumPacket()
        {
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Rebuilds a generic packet as its opcode's subclass. The subclass factory checks the Data
        /// length and decodes typed fields, and then the header bytes, a copy of the data bytes and
        /// the checksum are carried across. Example: opcode 13 with two data bytes becomes an
        /// ORadioStatus, while opcode 13 with three data bytes gives null. Timestamp is not copied,
        /// so the result carries the time of its own construction.
        /// </summary>
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            MillenniumPacket p;
            switch (packet.PacketType)
            {
                case PacketTypes.ONetworkIDDetected:            { p = ONetworkIDDetected.CreatePacket(packet); break; }
                case PacketTypes.ONetworkIDUndetected:          { p = ONetworkIDUndetected.CreatePacket(packet); break; }
                case PacketTypes.OTSBK:                         { p = OTSBK.CreatePacket(packet); break; }
                case PacketTypes.OPacketDataHeader:             { p = OPacketDataHeader.CreatePacket(packet); break; }
                case PacketTypes.OPacketDataBlock:              { p = OPacketDataBlock.CreatePacket(packet); break; }
                case PacketTypes.OLC:                           { p = OLC.CreatePacket(packet); break; }
                case PacketTypes.OLCFailedDecode:               { p = OLCFailedDecode.CreatePacket(packet); break; }
                case PacketTypes.ONormalEntryVoiceDetected:     { p = ONormalEntryVoiceDetected.CreatePacket(packet); break; }
                case PacketTypes.OLateEntryVoiceDetected:       { p = OLateEntryVoiceDetected.CreatePacket(packet); break; }
                case PacketTypes.OLateEntryESYNCDetected:       { p = OLateEntryESYNCDetected.CreatePacket(packet); break; }
                case PacketTypes.OLSD:                          { p = OLSD.CreatePacket(packet); break; }
                case PacketTypes.OLSDFailedDecode:              { p = OLSDFailedDecode.CreatePacket(packet); break; }
                case PacketTypes.OAckInitialization:            { p = OAckInitialization.CreatePacket(packet); break; }
                case PacketTypes.ORadioStatus:                  { p = ORadioStatus.CreatePacket(packet); break; }
                case PacketTypes.ONotInitialized:               { p = ONotInitialized.CreatePacket(packet); break; }
                case PacketTypes.OVoiceUndetected:              { p = OVoiceUndetected.CreatePacket(packet); break; }
                case PacketTypes.OErrorMessage:                 { p = OErrorMessage.CreatePacket(packet); break; }
                case PacketTypes.ODataReceivedAckMessage:       { p = ODataReceivedAckMessage.CreatePacket(packet); break; }
                case PacketTypes.OKeyRequestAckMessage:         { p = OKeyRequestAckMessage.CreatePacket(packet); break; }
                case PacketTypes.OUnlockRequestAckMessage:      { p = OUnlockRequestAckMessage.CreatePacket(packet); break; }
                case PacketTypes.ORadioCommandAckMessage:       { p = ORadioCommandAckMessage.CreatePacket(packet); break; }
                case PacketTypes.OModemCommandAckMessage:       { p = OModemCommandAckMessage.CreatePacket(packet); break; }
                case PacketTypes.IChannelInitialization:        { p = IChannelInitialization.CreatePacket(packet); break; }
                case PacketTypes.IRequestRadioStatus:           { p = IRequestRadioStatus.CreatePacket(packet); break; }
                case PacketTypes.ITSBK:                         { p = ITSBK.CreatePacket(packet); break; }
                case PacketTypes.IPacketData:                   { p = IPacketData.CreatePacket(packet); break; }
                case PacketTypes.IKeyRequest:                   { p = IKeyRequest.CreatePacket(packet); break; }
                case PacketTypes.IUnlockRequest:                { p = IUnlockRequest.CreatePacket(packet); break; }
                case PacketTypes.IErrorResponseAck:             { p = IErrorResponseAck.CreatePacket(packet); break; }
                case PacketTypes.IRadioCommandMessage:          { p = IRadioCommandMessage.CreatePacket(packet); break; }
                case PacketTypes.IModemCommandMessage:          { p = IModemCommandMessage.CreatePacket(packet); break; }
                // An opcode without a case, such as 22 or 127, returns the caller's own object
                // unchanged and skips the copy below.
                default: return packet;
            }
            if (p != null)
            {
                p.StartOfMessage = packet.StartOfMessage;
                p.Length         = packet.Length;
                p.Sequence       = packet.Sequence;
                p.Opcode         = packet.Opcode;
                // Fills the new object's own list; decoded arrays such as OLC.LC come from a
                // separate ToArray and do not share storage with this list.
                p.Data.AddRange(packet.Data.ToArray());
                p.Checksum       = packet.Checksum;
            }
            return p;
        }

        /// <summary>
        /// The base returns null and ignores sequence; the method is virtual, so a subclass can
        /// supply its own bytes.
        /// </summary>
        public virtual Byte[] GetBytes(ushort sequence) { return null; }

        /// <summary>
        /// Subtracts every byte after index 0 from zero, wrapping modulo 256 in the default
        /// unchecked context, so the start byte never affects the result. Example: 0x7E, 0x02, 0x05
        /// gives 0 - 2 - 5 = -7, which wraps to 0xF9. Adding it back checks out: 2 + 5 + 0xF9 =
        /// 256, which is 0 mod 256.
        /// </summary>
        public static byte GetCheckSum(byte[] packet)
        {
            byte checksum = 0;
            for (int i = 1; i < packet.Length; i++)
            {
                checksum -= packet[i];
            }
            return checksum;
        }

        /// <summary>
        /// Copies byte 0 unchanged and puts a DLE before each later byte equal to DLE or SOM.
        /// Example: 0x7E, 0x10, 0x7E, 0x05 becomes 0x7E, 0x10, 0x10, 0x10, 0x7E, 0x05. The array
        /// needs at least one byte, because packet[0] is read unconditionally.
        /// </summary>
        public static Byte[] AddDLEs(Byte[] packet)
        {
            List<byte> o_pkt = new List<byte>();
            o_pkt.Add(packet[0]);
            for (int i = 1; i < packet.Length; i++)
            {
                if (packet[i] == DLE || packet[i] == SOM)
                    o_pkt.Add(DLE);
                o_pkt.Add(packet[i]);
            }
            return o_pkt.ToArray();
        }

        /// <summary>
        /// Reads a raw frame by fixed positions: SOM, length, sequence and opcode at indexes 0 to
        /// 3, data from index 4, and the checksum at the last index. The array must not still hold
        /// the escapes AddDLEs inserts, and it needs at least Length + 4 bytes or the data loop
        /// throws. Example: 0x7E, 0x02, 0x01, 0x0D, 0x03, 0x10, 0xCC gives Length 2, opcode 13,
        /// Data 0x03, 0x10 and checksum 0xCC.
        /// </summary>
        public void FillProperties(byte[] packet)
        {
            this.StartOfMessage = packet[0];
            this.Length = packet[1];
            this.Sequence = packet[2];
            this.Opcode = packet[3];
            this.Checksum = packet[packet.Length - 1];
            // Replaces rather than appends, so calling this twice does not pile up data.
            this.Data = new List<byte>();
            for (int i = 0; i < Length; i++)
            {
                this.Data.Add(packet[i + 4]);
            }
        }
    }
}

/*
 * Decodes a flex Access Method Type Update packet from raw bytes and turns it into named display
 * fields. CreatePacket attaches the header and passes the bytes to
 * CreateAccessMethodTypeUpdateFlex. That method reads a word count and then up to three offset
 * words, and each offset points at one block: timestamp and local zone, requester radio, and
 * talkgroup access type list. ToGenWatch3DataPacket then writes those parsed values into a single
 * GenWatch3DataPacket.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// Access Method Type Update.  
    /// </summary>    
    public class AccessMethodTypeUpdate : AtiaPacket
    {

        ///<summary>
        /// AccessMethodTypeUpdate Opcode
        ///</summary>
        public AccessMethodTypeUpdateOpcode Opcode;

        /// <summary>
        /// local zone number for the source of the message 
        /// </summary>
        public Zone LocalZone;

        /// <summary>
        /// The Requester
        /// </summary>
        public Radio Requester = new Radio();

        /// <summary>
        /// The list of TalkgroupAccessTypeInfos
        /// </summary>
        public TalkgroupAccessTypeInfoList TalkgroupAccessTypeInfos = new TalkgroupAccessTypeInfoList();



        public AccessMethodTypeUpdate()
        {
            
        }

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        /// <summary>
        /// Only TalkgroupAccessMethodTypeChanged adds gpacket to the list, so every other opcode
        /// returns an empty list. "Word Count" and "Second Word" are fixed strings, not values
        /// taken from the parsed data.
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            List<GenWatch3DataPacket> packets = new List<GenWatch3DataPacket>();
            GenWatch3DataPacket gpacket = NewGenWatch3DataPacket();
            NameValueCollection fields = gpacket.Decoder.Fields;
            RawDataDecoder.SetField(fields, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(fields, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(fields, "Word Count", "1", true);
            RawDataDecoder.SetField(fields, "Second Word", "0", true);
            RawDataDecoder.SetField(fields, "Block Opcode", Opcode.ToString(), true);
            switch (Opcode)
            {
                case AccessMethodTypeUpdateOpcode.TalkgroupAccessMethodTypeChanged:
                    RawDataDecoder.SetField(fields, "Local Zone", this.LocalZone.Id.ToString(), true);
                    RawDataDecoder.SetField(fields, "Operating Unit ID", this.Requester.OperatingId.Id.ToString(), true);
                    RawDataDecoder.SetField(fields, "Requesters Device Type", this.Requester.Device.ToString(), true);
                    RawDataDecoder.SetField(fields, "Access Method Type", this.Requester.AccessMethodType.ToString(), true);
                    RawDataDecoder.SetField(fields, "Talkgroup Access Type Infos", this.TalkgroupAccessTypeInfos.ToString(), true);
                    packets.Add(gpacket);
                    break;
            }
            return packets;
        }

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            AccessMethodTypeUpdate apacket = new AccessMethodTypeUpdate();
            apacket.PacketHeader = header;
            return CreateAccessMethodTypeUpdateFlex(data, apacket, opcode);
            
        }

        private static AccessMethodTypeUpdate CreateAccessMethodTypeUpdateFlex(byte[] data, AccessMethodTypeUpdate apacket, ushort opcode)
        {
            apacket.Opcode = (AccessMethodTypeUpdateOpcode)opcode;
            // Offsets read from the offset table are relative to byte 4, so pos is added to each
            // one. For example, an offset of 20 means the block is read from byte 24.
            ushort pos = 4;
            //Skip the 16 byte packet header
            ushort start = (ushort)(16 + pos);
            // GetUShort takes start by ref and moves it past what it reads, so each later call
            // reads the next word of the offset table.
            ushort wordCount = GetUShort(ref start, data);
            ushort messageLength;
            byte tttCount = new byte();
            byte patchCount = new byte();

            // A block is read only if wordCount includes its offset word, and a smaller count
            // returns early with just the earlier blocks filled in. An offset of zero skips that
            // block and leaves its fields at their defaults.
            if (wordCount >= 1)
            {
                messageLength = GetUShort(ref start, data);
                if (messageLength > 0)
                {
                    // From here messageLength is a read cursor inside the block, not a length.
                    // Each Get call moves it forward.
                    messageLength += pos;
                    apacket.Timestamp = GetDateTime(ref messageLength, data);
                    apacket.LocalZone.Id = GetShort(ref messageLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (wordCount >= 2)
            {
                messageLength = GetUShort(ref start, data);
                if (messageLength > 0)
                {
                    messageLength += pos;
                    apacket.Requester.OperatingId.Id = GetInt(ref messageLength, data);
                    apacket.Requester.Device = (DeviceType)GetByte(ref messageLength, data);
                    apacket.Requester.AccessMethodType = (AccessMethodType)GetByte(ref messageLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (wordCount >= 3)
            {
                messageLength = GetUShort(ref start, data);
                if (messageLength > 0)
                {
                    messageLength += pos;
                    tttCount = GetByte(ref messageLength, data);
                    // The patch count byte is read so that the cursor moves past it to the
                    // talkgroup entries.
                    patchCount = GetByte(ref messageLength, data);

                    // Parses tttCount entries starting at the cursor. The packet's Version is
                    // passed in so the entry layout can depend on it.
                    FillTalkgroupAccessInfos(ref messageLength, apacket.TalkgroupAccessTypeInfos, data, tttCount, apacket.Version);
                }
            }
            else
            {
                return apacket;
            }

            // Offset words after the third one are never read.
            return apacket;
        }
    }
}

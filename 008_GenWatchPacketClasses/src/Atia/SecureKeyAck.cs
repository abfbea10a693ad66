 /*
  * Decodes an ATIA secure key acknowledgement, whose payload is a text block and a timestamp, into
  * one GenWatch3 data packet. CreatePacket picks a fixed 74-byte layout or a Flex layout from the
  * command type. The Flex layout is read through an element offset table with the same structure
  * as the other Flex packets.
  */
 using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class SecureKeyAck : AtiaPacket
    {
        #region Instance Variables
        public SecureKeyAckOpcode Opcode;
        /// <summary>
        /// Written to the output unchanged. Left null when no layout supplies it.
        /// </summary>
        public string KeyMessageAckBlock;
        #endregion

        #region Methods
        public SecureKeyAck()
            : base()
        {
        }

        public override string OpcodeToString()
        {
            return (this.Opcode.ToString());
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket dataPacket = this.NewGenWatch3DataPacket();
            NameValueCollection Fields = dataPacket.Decoder.Fields;
            RawDataDecoder.SetField(Fields, "Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(Fields, "ATIA Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(Fields, "Word Count", "1", true);
            RawDataDecoder.SetField(Fields, "Second Word", "0", true);
            RawDataDecoder.SetField(Fields, "Block Opcode", this.Opcode.ToString(), true);
            RawDataDecoder.SetField(Fields, "Key Message Ack Block", this.KeyMessageAckBlock, true);

            List<GenWatch3DataPacket> dataPackets = new List<GenWatch3DataPacket>();
            dataPackets.Add(dataPacket);

            return (dataPackets);
        }
        #endregion

        #region Packet Parsing Methods
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SecureKeyAck packet = new SecureKeyAck();
            packet.PacketHeader = header;

            if (packet.CommandType.Flex == true)
            {
                return (CreateSecureKeyAckFlex(data, packet, opcode));
            }
            else
            {
                return (CreateSecureKeyAck(data, packet, opcode));
            }
        }

        private static SecureKeyAck CreateSecureKeyAck(byte[] data, SecureKeyAck apacket, ushort opcode)
        {
            // The fixed layout must be exactly 74 bytes long, otherwise the result is null.
            if (apacket.BlockLength != 74)
            {
                return (null);
            }

            apacket.Opcode = (SecureKeyAckOpcode)opcode;

            // The text block comes from byte 12 with 20 as the length argument. The timestamp sits
            // at 66.
            apacket.KeyMessageAckBlock = AtiaPacket.GetString(data, 12, 20);
            apacket.Timestamp = AtiaPacket.GetDateTime(data, 66);

            return (apacket);
        }

        /// <summary>
        /// Walks the offset table at byte 20, where stored offsets are shifted by 4. Missing
        /// elements end parsing early and still return the packet, never null.
        /// </summary>
        private static SecureKeyAck CreateSecureKeyAckFlex(byte[] data, SecureKeyAck apacket, ushort opcode)
        {
            apacket.Opcode = (SecureKeyAckOpcode)opcode;

            ushort workingSize;
            ushort workingIndex;

            ushort dataOffset;

            ushort elementCount;

            dataOffset = 4;

            workingIndex = (ushort)(16 + dataOffset);

            elementCount = AtiaPacket.GetUShort(ref workingIndex, data);
            if (elementCount >= 1)
            {
                // Reading the first offset only moves workingIndex on to the second table entry.
                // Nothing is taken from that element.
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 2)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref workingSize, data);
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 3)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    // The third element is length-prefixed: a two-byte size is read first, then
                    // that many is passed to GetString. For example, a size of 12 reads the
                    // following 12 units of text.
                    ushort msgSize = AtiaPacket.GetUShort(ref workingSize, data);
                    apacket.KeyMessageAckBlock = AtiaPacket.GetString(ref workingSize, data, msgSize);
                }
            }
            else
            {
                return (apacket);
            }

            return (apacket);
        }
        #endregion
    }
}

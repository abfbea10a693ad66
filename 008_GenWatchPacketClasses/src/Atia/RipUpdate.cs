 /*
  * Decodes a fixed-length ATIA RIP update carrying a status reason and a site ID, and re-emits
  * them as one GenWatch3 data packet. CreatePacket attaches the header and hands off to the single
  * parser. That parser returns null when the block length is wrong.
  */
 using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class RipUpdate : AtiaPacket
    {
        #region Instance Variables
        public RIPUpdateOpcode Opcode;
        public RIPStatusReason StatusReason;
        public Site Site;
        #endregion

        #region Methods
        public RipUpdate()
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
            RawDataDecoder.SetField(Fields, "Status Reason", this.StatusReason.ToString(), true);
            RawDataDecoder.SetField(Fields, "RIP Site", this.Site.Id.ToString(), true);

            List<GenWatch3DataPacket> dataPackets = new List<GenWatch3DataPacket>();
            dataPackets.Add(dataPacket);

            return (dataPackets);
        }
        #endregion

        #region Packet Parsing Methods
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            RipUpdate packet = new RipUpdate();
            packet.PacketHeader = header;

            return (CreateRipUpdate(data, packet, opcode));
        }

        private static RipUpdate CreateRipUpdate(byte[] data, RipUpdate apacket, ushort opcode)
        {
            // Only a 58-byte block is accepted, and anything else yields null.
            if (apacket.BlockLength != 58)
            {
                return (null);
            }

            apacket.Opcode = (RIPUpdateOpcode)opcode;

            // The reason is two bytes at 12 and the site is one byte at 14. Byte 15 is skipped,
            // and the timestamp starts at 16.
            apacket.StatusReason = (RIPStatusReason)GetUShort(data, 12);
            apacket.Site.Id = GetSByte(data, 14);
            apacket.Timestamp = GetDateTime(data, 16);

            return (apacket);
        }
        #endregion
    }
}

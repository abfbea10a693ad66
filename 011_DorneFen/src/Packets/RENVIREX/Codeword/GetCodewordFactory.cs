using System;
using DALMEZA.Helper;
using DALMEZA.TrunkingMultiBlock.Inbound;
using DALMEZA.TrunkingMultiBlock.Outbound;
using DALMEZA.TrunkingSingleBlock.Inbound;
using DALMEZA.TrunkingSingleBlock.Outbound;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen.Packets.RENVIREX.Codeword
{
    /// <summary>
    /// Turns the P25 trunking codeword that a DIP "cw" notification carries into one of the four
    /// Get*Codeword packets. The codeword comes %xx-encoded in cw.data, one character a byte.
    /// Returns null when the data is empty or of no kind known for its direction; a known kind
    /// with an unknown opcode comes back with P25Packet null.
    /// </summary>
    public static class GetCodewordFactory
    {
        public static RenviRexPacket GetGetCodewordByCodewordNotification(byte[] rawData, string wacnId, string systemId, int rfssId, CodewordNotification notification)
        {
            byte[] data = new byte[notification.Data.DecodedValue.Length];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)notification.Data.DecodedValue[i];
            if (data.Length == 0)
                return null;

            bool isInbound = notification.Direction.Value == Direction.Directions.Uplink;
            DateTimeOffset dt = notification.Time.DateTimeValue;
            Tn9400Resource source = Tn9400Resource.GetSiteResource(wacnId, systemId, rfssId, notification.SiteNumber);

            switch (P25TrunkingPacketParser.GetP25TrunkingPacketType(isInbound, data))
            {
                case P25TrunkingPacketParser.P25TrunkingPacketTypes.InboundSingleBlock:
                    return new GetInboundSingleBlockCodeword(rawData, dt, source, InboundTrunkingSingleBlock.Decode(data));
                case P25TrunkingPacketParser.P25TrunkingPacketTypes.OutboundSingleBlock:
                    return new GetOutboundSingleBlockCodeword(rawData, dt, source, OutboundTrunkingSingleBlock.Decode(data));
                case P25TrunkingPacketParser.P25TrunkingPacketTypes.InboundMultiBlock:
                    return new GetInboundMultiBlockCodeword(rawData, dt, source, InboundTrunkingMultiBlock.Decode(data));
                case P25TrunkingPacketParser.P25TrunkingPacketTypes.OutboundMultiblock:
                    return new GetOutboundMultiBlockCodeword(rawData, dt, source, OutboundTrunkingMultiBlock.Decode(data));
                default:
                    return null;
            }
        }
    }
}

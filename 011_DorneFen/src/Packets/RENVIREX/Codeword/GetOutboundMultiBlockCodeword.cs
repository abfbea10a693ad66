/*
 * Wraps a decoded outbound multi-block trunking codeword as a codeword packet and lists it as
 * named fields. When the decoded block is missing or its own field listing throws, it marks the
 * packet corrupt instead of failing.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets;
using DALMEZA.TrunkingMultiBlock.Outbound;

namespace DorneFen.Packets.RENVIREX.Codeword
{
    [Serializable]
    public class GetOutboundMultiBlockCodeword : RenviRexPacket
    {
        public OutboundTrunkingMultiBlock P25Packet;
        public GetOutboundMultiBlockCodeword(byte[] rawData, DateTimeOffset dt, Tn9400Resource sourceResource, OutboundTrunkingMultiBlock p25Packet) : base(rawData, dt, PacketTypes.Codeword, sourceResource) { P25Packet = p25Packet; }
        public override void GetFields(NameValueCollection fields)
        {
            // GetCodewordFactory hands over whatever Decode returned, so a known kind with an
            // unknown opcode arrives here as null.
            if (P25Packet == null) // this can be the case with a corrupt codeword
            {
                fields.Add("Corrupt", "1");
                fields.Add("Reason", "Invalid Codeword data");
            }
            else
            {
                // Any exception is swallowed. Fields the block added before throwing stay in the
                // collection, so the output can be partial plus the Corrupt entries.
                try
                {
                    P25Packet.GetFields(fields);
                }
                catch
                {
                    fields.Add("Corrupt", "1");
                    fields.Add("Reason", "GetFields Failed");
                    // Hex pairs joined by spaces, e.g. bytes 0x0A, 0xFF give "0A FF".
                    fields.Add("Raw Data", BitConverter.ToString(RawData).Replace("-", " "));
                }
            }
        }
    }
}

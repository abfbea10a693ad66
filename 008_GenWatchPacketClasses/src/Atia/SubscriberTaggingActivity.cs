/*
 * Decodes a subscriber tagging activity packet from its block-offset table. It exposes the
 * requesting AIS server, logging zone, status code and first and last subscriber IDs as named
 * fields of one GenWatch3 data packet. CreatePacket attaches the header and calls the decoder,
 * which never returns null. Fields keep their defaults when block 2 is absent or its offset is
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GenWatchTools;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.Atia
{
    public class SubscriberTaggingActivity : AtiaPacket
    {
        public SubscriberTaggingActivityOpcode Opcode;
        public int RequestingAisId;
        public Zone LoggingZone = new Zone();
        public StatusCode StatusCode;
        /// <summary>
        /// Both subscribers are created here so the decoder can write OperatingId.Id straight away.
        /// </summary>
        public Radio FirstSubscriber = new Radio();
        public Radio LastSubscriber = new Radio();

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket p = NewGenWatch3DataPacket();
            NameValueCollection n = p.Decoder.Fields;

            RawDataDecoder.SetField(n, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "Word Count", "1", true);
            RawDataDecoder.SetField(n, "Second Word", "0", true);
            RawDataDecoder.SetField(n, "Block Opcode", Opcode.ToString(), true);
            RawDataDecoder.SetField(n, "AIS Server ID", RequestingAisId.ToString(), true);
            RawDataDecoder.SetField(n, "Logging Zone ID", LoggingZone.Id.ToString(), true);
            RawDataDecoder.SetField(n, "Status Code", StatusCode.ToString(), true);
            RawDataDecoder.SetField(n, "First Subscriber ID", FirstSubscriber.OperatingId.Id.ToString(), true);
            RawDataDecoder.SetField(n, "Last Subscriber ID", LastSubscriber.OperatingId.Id.ToString(), true);

            List<GenWatch3DataPacket> l = new List<GenWatch3DataPacket>();
            l.Add(p);
            return l;
        }

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SubscriberTaggingActivity AtiaPacket = new SubscriberTaggingActivity();
            AtiaPacket.PacketHeader = header;
            return CreateSubscriberTaggingActivityFlex(data, AtiaPacket, opcode);
        }

        // Packet Decode Methods

        private static SubscriberTaggingActivity CreateSubscriberTaggingActivityFlex(byte[] data, SubscriberTaggingActivity apacket, ushort opcode)
        {
            apacket.Opcode = (SubscriberTaggingActivityOpcode)opcode;

            ushort offSet = 4;
            ushort dataIndex = (ushort)(16 + offSet);
            ushort itemOffset;
            // The count sits at byte 20 with block offsets after it; each non-zero stored offset
            // is shifted by 4, so a stored 12 points at byte 16.
            ushort itemCount = GetUShort(ref dataIndex, data);

            //Block #1
            if (itemCount >= 1)
            {
                itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    itemOffset += offSet;
                }
            }

            //Block #2
            if (itemCount >= 2)
            {
                // Block 1's table entry has already been consumed above, so this read takes block
                // 2's offset.
                itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    itemOffset += offSet;

                    // Block 2 fields are read back to back in this order, each read moving
                    // itemOffset forward, so inserting or reordering a read shifts every later
                    // field.
                    apacket.Timestamp = GetDateTime(ref itemOffset, data);

                    apacket.RequestingAisId = GetInt(ref itemOffset, data);

                    apacket.LoggingZone.Id = GetShort(ref itemOffset, data);

                    // The raw value is cast straight to StatusCode, so a code with no enum member
                    // still prints as its number.
                    apacket.StatusCode = (StatusCode)GetUShort(ref itemOffset, data);

                    apacket.FirstSubscriber.OperatingId.Id = GetInt(ref itemOffset, data);

                    apacket.LastSubscriber.OperatingId.Id = GetInt(ref itemOffset, data);
                }
            }

            // Reached in every case, including a count of 0 or 1, which leaves all block 2 fields
            // at their defaults.
            return apacket;
        }
    }
}

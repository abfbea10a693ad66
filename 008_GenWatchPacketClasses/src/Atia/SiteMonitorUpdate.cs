/*
 * Decodes a site monitor update laid out as a table of block offsets. It produces one GenWatch3
 * data packet with the site ID and a load indicator per channel. CreatePacket attaches the header
 * and calls the decoder. The decoder reads an item count at byte 20, then one two-byte offset per
 * block, shifting each non-zero offset by 4. Block 2 supplies the timestamp and site, and block 3
 * a sized array of channel records. Decoding stops early when the count says fewer blocks exist.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GenWatchTools;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.Atia
{
    public class SiteMonitorUpdate : AtiaPacket
    {
        public SiteMonitorUpdateOpcode Opcode;
        public Site MonitoredSite;
        /// <summary>
        /// Filled in record order from block 3; stays empty when that block is absent or its offset
        /// is zero.
        /// </summary>
        public List<ChannelParams> ChannelParams = new List<Atia.ChannelParams>();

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
            RawDataDecoder.SetField(n, "Site Id", MonitoredSite.Id.ToString(), true);

            // One output field per record, named by channel number, so two records with the same
            // number map to the same field name.
            for (int i = 0; i < ChannelParams.Count; i++)
            {
                RawDataDecoder.SetField(n, "Channel Params for Channel " + ChannelParams[i].Number.ToString(), "Control Channel Load Indicator: " + ChannelParams[i].ControlChannelLoadIndicator.ToString(), true);
            }

            List<GenWatch3DataPacket> l = new List<GenWatch3DataPacket>();
            l.Add(p);
            return l;
        }

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SiteMonitorUpdate AtiaPacket = new SiteMonitorUpdate();
            AtiaPacket.PacketHeader = header;
            // This path has no length check, and the decoder returns the instance on every path,
            // never null.
            return CreateSiteMonitorUpdateFlex(data, AtiaPacket, opcode);
        }

        // Packet Decode Methods
        private static SiteMonitorUpdate CreateSiteMonitorUpdateFlex(byte[] data, SiteMonitorUpdate apacket, ushort opcode)
        {
            apacket.Opcode = (SiteMonitorUpdateOpcode)opcode;

            // Stored block offsets are counted from 4 bytes into data, so a stored 16 means byte
            // 20; the table itself begins at 16 + 4 = 20 with the count.
            ushort offSet = 4;
            ushort dataIndex = (ushort)(16 + offSet);
            ushort itemOffset;
            // Successive ref reads of dataIndex take the count and then each block's offset in
            // turn, so blocks must be visited in order even when their content is unused.
            ushort itemCount = GetUShort(ref dataIndex, data);

            //Block #1
            if (itemCount >= 1)
            {
                itemOffset = GetUShort(ref dataIndex, data);
                // A zero offset marks a block as absent and is left unshifted; block 1 is only
                // stepped over, and its content is not decoded.
                if (itemOffset > 0)
                {
                    itemOffset += offSet;
                }
            }
            else
            {
                return apacket;
            }

            //Block #2
            if (itemCount >= 2)
            {
                itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    itemOffset += offSet;

                    apacket.Timestamp = GetDateTime(ref itemOffset, data);

                    // The site ID follows the timestamp directly inside block 2.
                    apacket.MonitoredSite.Id = GetShort(ref itemOffset, data);
                }
            }
            else
            {
                return apacket;
            }

            //Block #3
            if (itemCount >= 3)
            {
                itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    itemOffset += offSet;

                    byte sizeOfChannelParamsStructure;
                    byte numberOfChannelParams;

                    // Block 3 opens with the size of one channel record and the record count, one
                    // byte each.
                    sizeOfChannelParamsStructure = GetByte(ref itemOffset, data);
                    numberOfChannelParams = GetByte(ref itemOffset, data);

                    for (int i = 0; i < numberOfChannelParams; i++)
                    {
                        ChannelParams tempChannelParam;

                        // Both fields are zeroed first because the struct local must be fully
                        // assigned before Add, and short records do not supply every field.
                        tempChannelParam.Number = 0;
                        tempChannelParam.ControlChannelLoadIndicator = 0;

                        // With a size of 0 nothing is read and itemOffset never moves, so every
                        // record comes out as number 0 with load 0.
                        if (sizeOfChannelParamsStructure >= 1)
                        {
                            tempChannelParam.Number = GetByte(ref itemOffset, data);
                        }
                        if (sizeOfChannelParamsStructure >= 2)
                        {
                            tempChannelParam.ControlChannelLoadIndicator = GetByte(ref itemOffset, data);
                        }
                        // Longer records have their extra bytes skipped: with a size of 5, each
                        // record reads 2 bytes and then jumps 5 − 2 = 3 more.
                        if (sizeOfChannelParamsStructure > 2)
                        {
                            itemOffset = (ushort)(itemOffset + sizeOfChannelParamsStructure - 2);
                        }

                        apacket.ChannelParams.Add(tempChannelParam);
                    }
                }
            }
            else
            {
                return apacket;
            }

            return apacket;
        }
    }
}

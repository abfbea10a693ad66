/*
 * Rebuilds protocol frames from a byte stream that arrives in chunks and, when a frame closes,
 * converts its five-byte data payload into a separately framed serial packet. Process walks each
 * byte through a small state machine whose state lives in fields, so a frame split across calls
 * keeps decoding where the previous chunk stopped. Escaped bytes are restored, the four header
 * bytes choose the packet class through Frame.CreatePacket, and the trailing checksum is peeled
 * off the data before ConvertOSWtoRim builds the output.
 */
using System;
using System.Linq;

namespace GenWatchTools.Pearl
{
    public class PearlDecoder
    {
        /// <summary>
        /// Set once the first sync literal is seen and never cleared afterwards; later frames are
        /// marked off by SOP and EOP alone.
        /// </summary>
        private bool framesynced;  //if we found a frame already???
        byte[] bytes;  //byte buffer to look for frame in
        private Frame aframe;  //current holder of frame being decoded
        /// <summary>
        /// Previous raw byte, taken before unescaping; it is used to detect escape pairs.
        /// </summary>
        byte prevbyte;
        /// <summary>
        /// Previous non-marker byte after unescaping; at EOP it is taken as the checksum.
        /// </summary>
        byte prevvalue;
        /// <summary>
        /// Counts header bytes: steps 0-3 take origination, destination, opcode and subcode, step 4
        /// creates the packet, and past that only payload follows; it is reset to 0 at EOP.
        /// </summary>
        int packetstep;
        byte orig;
        byte dest;
        byte opcode;
        byte subcode;

        public PearlDecoder()
        {
        }

        /// <summary>
        /// Returns the converted packets of the frames completed in this chunk, otherwise null.
        /// </summary>
        /// <param name="inBytes"></param>
        /// <returns></returns>
        public byte[] Process(byte[] inBytes)
        {
            byte currentByte = 0;
            // The caller's array is kept, and unescaped values are written back into it.
            bytes = inBytes;
            byte[] returnBytes = null;

            if (bytes == null)
                return returnBytes;
            if (bytes.GetLength(0) <= 0)
                return returnBytes;

            // Several frames may close within one chunk; their conversions are returned one after
            // another.
            for (int i = 0; i < bytes.GetLength(0); i++)
            {
                if (!framesynced)
                {
                    // Bytes before the first sync literal are discarded; the sync byte itself is
                    // stored as SYNC but is not added to RawData.
                    if (bytes[i] == (byte)DecodingType.SOP)
                    {
                        framesynced = true;
                        aframe = new Frame();
                        aframe.SYNC = bytes[i];
                    }
                }
                else
                {
                    currentByte = bytes[i];
                    if (aframe != null)
                    {
                        // Every in-frame byte, including escape bytes and the closing byte, is
                        // recorded before any decoding.
                        aframe.RawData.Add(bytes[i]);
                        
                        // An ESC byte adds nothing to the packet; its effect reaches the next byte
                        // through prevbyte.
                        if (bytes[i] != (byte)EncodingType.ESC)
                        {
                            //Found another sync within the Frame.  This usually occurs when the ESC_SOP 
                            // and ESC_EOP are mis-evaluated.
                            if (bytes[i] == (byte)DecodingType.SOP)
                            {
                                // A SOP inside a frame abandons the partial frame and starts a new
                                // one stamped with the current time.
                                aframe = new Frame();
                                aframe.SYNC = bytes[i];
                                aframe.Timestamp = DateTime.Now;
                                aframe.RawData.Add(bytes[i]);
                                packetstep = 0;
                            }
                            else if (bytes[i] == (byte)DecodingType.EOP)
                            {
                                // The checksum was also appended to Data as the last payload byte,
                                // so it is removed below once the header is complete.
                                aframe.Checksum = prevvalue;
                                aframe.ESC = bytes[i];
                                if (aframe.Packet != null)
                                {
                                    if (aframe.Packet.Data != null)
                                    {
                                        //remove the last byte, this is the
                                        //checksum
                                        if (packetstep >= 4)
                                            aframe.Packet.Data.RemoveAt(aframe.Packet.Data.Count - 1);
                                        //Decode after the ESC and EOP are found.

                                        if (aframe.Packet.Opcode != OpcodeType.Signal_Quality_Request_Command)
                                        {
                                            // ConvertOSWtoRim yields an empty array, not null,
                                            // unless the payload is exactly five bytes.
                                            byte[] rim = ConvertOSWtoRim(aframe.Packet.Data.ToBytes());
                                            returnBytes = returnBytes == null ? rim : returnBytes.Concat(rim).ToArray();
                                        }
                                    }
                                }
                                packetstep = 0;
                            }
                            else
                            {
                                // An escape pair maps back to its single value, so ESC followed by
                                // ESCEOP becomes an EOP data byte; any other byte after ESC passes
                                // through unchanged.
                                if (prevbyte == (byte)(DecodingType.ESC))
                                {
                                    if (bytes[i] == (byte)DecodingType.ESCSOP)
                                        bytes[i] = (byte)DecodingType.SOP;
                                    else if (bytes[i] == (byte)DecodingType.ESCEOP)
                                        bytes[i] = (byte)DecodingType.EOP;
                                    else if (bytes[i] == (byte)DecodingType.ESCESC)
                                        bytes[i] = (byte)DecodingType.ESC;
                                }
                                prevvalue = bytes[i];
                                if (packetstep == 0)
                                {
                                    orig = bytes[i];
                                    packetstep++;
                                }
                                else if (packetstep == 1)
                                {
                                    dest = bytes[i];
                                    packetstep++;
                                }
                                else if (packetstep == 2)
                                {
                                    opcode = bytes[i];
                                    packetstep++;
                                }
                                else if (packetstep == 3)
                                {
                                    subcode = bytes[i];
                                    packetstep++;
                                }
                                else
                                {
                                    if (packetstep == 4)
                                    {
                                        // Only the addresses are copied onto the new packet; its
                                        // opcode and subcode are whatever the chosen packet class
                                        // sets, and a generic Packet leaves both at 0.
                                        aframe.Packet = Frame.CreatePacket(opcode, subcode);
                                        aframe.Packet.OriginationAddress = (PacketAddressType)orig;
                                        aframe.Packet.DestinationAddress = (PacketAddressType)dest;
                                        packetstep++;
                                    }
                                    if (aframe.Packet != null)
                                    {
                                        aframe.Packet.Data.Add(bytes[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                // Takes the raw byte read before unescaping; until the first sync currentByte is
                // still 0, so prevbyte stays 0.
                prevbyte = currentByte;
            }
            return returnBytes;  //if the frame is complete, then we'll put in here a complete command in RIM + that is if we find one, if not just return null.
        }

        /// <summary>
        /// Converts an OSW packet to a RIM packet.
        /// </summary>
        /// <param name="oswPacket"></param>
        /// <returns></returns>
        private byte[] ConvertOSWtoRim(byte[] oswPacket)
        {

            int Bytes12;
            byte byte3;
            byte byte4;
            byte byte5;
            int nChecksum = 0; // Total added bytes between <SOP> and checksum
            byte ESC = (byte)0x10;  // ESC byte.  When appropriate

            byte bRim1;
            byte bRim2;
            byte bRim3;
            byte bRim4;

            System.Collections.ArrayList packetList = new System.Collections.ArrayList();

            // Only a five-byte payload is converted; any other length falls through and returns an
            // empty array.
            if (oswPacket.Length == 5)
            {
                //Get the first 2 bytes together: byte 1 und byte 2 are used 31-23
                Bytes12 = oswPacket[0] << 8;
                Bytes12 |= oswPacket[1];

                byte3 = oswPacket[2];
                byte4 = (byte)((oswPacket[3] & 0x03) << 2);
                byte4 = (byte)(byte4 | (oswPacket[4] >> 6));
                byte5 = (byte)(0x40 | (oswPacket[4] & 0x3F));

                // Repacks the fields: bRim1 = 0x40, plus bit 0 of byte 2 shifted left 4, plus the
                // low two bits of byte 3 shifted left 2, plus the top two bits of byte 4. bRim2
                // and bRim3 copy bytes 0 and 1, and bRim4 is 0x40 with the low six bits of byte 4.
                bRim1 = (byte)(0x40 | ((byte3 & 0x01) << 4));
                bRim1 |= byte4;
                bRim2 = oswPacket[0];
                bRim3 = oswPacket[1];

                bRim4 = 0x40;
                bRim4 |= byte5;

                // The checksum is the negated sum of the four unescaped bytes, masked to 8 bits
                // below. Input 12 34 01 02 C5 gives bRim1 5B and bRim4 45, a sum of 0x5B + 0x12 +
                // 0x34 + 0x45 = 230 and a checksum of 26 (0x1A), so the output is 7E 5B 12 34 45
                // 1A 7E.
                nChecksum = 0x00 - bRim1 - bRim2 - bRim3 - bRim4;

                //Add ESC <sop>
                packetList.Add((byte)0x7E);

                //Validate Byte1 != <ESC>, <EOP>
                if (bRim1 == 0x10 || bRim1 == 0x7E)
                {
                    // Each of the five bytes, checksum included, gets a 0x10 in front when it
                    // equals 0x10 or 0x7E, so a 0x7E between the markers always follows a 0x10.
                    packetList.Add(ESC);
                }
                packetList.Add(bRim1);

                //Validate Byte2 != <ESC>, <EOP>
                if (bRim2 == 0x10 || bRim2 == 0x7E)
                {
                    packetList.Add(ESC);
                }
                packetList.Add(bRim2);

                //Validate Byte3 != <ESC>, <EOP>
                if (bRim3 == 0x10 || bRim3 == 0x7E)
                {
                    packetList.Add(ESC);
                }
                packetList.Add(bRim3);

                //Validate Byte4 != <ESC>, <EOP>
                if (bRim4 == 0x10 || bRim4 == 0x7E)
                {
                    packetList.Add(ESC);
                }
                packetList.Add(bRim4);

                //Validate Byte5 != <ESC>, <EOP>
                if ((nChecksum & 0xFF) == 0x10 || (nChecksum & 0xFF) == 0x7E)
                {
                    packetList.Add(ESC);
                }
                packetList.Add((byte)(nChecksum & 0xFF));

                //add ESC <eop>
                packetList.Add((byte)0x7E);
            }

            return (byte[])packetList.ToArray(typeof(byte));

        }
    }
}

/*
 * Holds one protocol frame: a sync byte, a Packet, a checksum and a closing byte, plus the raw
 * bytes seen while receiving it. CalculateChecksum and ToBytes both read the Packet, so it must be
 * set first. The encoder stores the checksum before calling ToBytes, and the stream decoder fills
 * RawData and picks the packet class through CreatePacket.
 */
using System;
using System.Collections.Generic;

namespace GenWatchTools.Pearl
{
    /// <summary>
    /// This class of type struct represents a RSP-25 Frame as defined in 13.1.1M.
    /// </summary>
    public class Frame
    {
        private byte fSYNC = (byte)DecodingType.SOP; //default is 0xBA, (byte)186
        private byte fESC = (byte)EncodingType.EOP; //default is that of the EOP, 0x7E (byte)126
        private bool fCorrupt;
        private DateTime fTimestamp;
        private Packet fPacket;
        private byte fChecksum;
        /// <summary>
        /// Receive-side record of every byte after sync as it arrived, escape bytes included;
        /// ToBytes ignores it.
        /// </summary>
        public List<byte> RawData = new List<byte>();
        public bool Corrupt
        {
            get { return fCorrupt; }
            set { fCorrupt = value; }
        }
        /// <summary>
        /// The time when the Frame was captured.  This is only valid
        /// when the Frame is received from the radio, and not if the
        /// frame is being sent from the driver to the radio.
        /// </summary>
        public DateTime Timestamp
        {
            get { return fTimestamp; }
            set { fTimestamp = value; }
        }
        public byte SYNC
        {
            get { return fSYNC; }
            set { fSYNC = value; }
        }
        public Packet Packet
        {
            get { return fPacket; }
            set { fPacket = value; }
        }
        public byte Checksum
        {
            get { return fChecksum; }
            set { fChecksum = value; }
        }
        public byte ESC
        {
            get { return fESC; }
            set { fESC = value; }
        }

        /// <summary>
        /// Renders each raw byte as two hex digits plus a space, so bytes 0x0A and 0x1F give "0A 1F
        /// " with a trailing space.
        /// </summary>
        public string GetRawDataString()
        {
            string returnstring;
            byte atemp;
            returnstring = string.Empty;
            if (this.RawData.Count > 0)
            {
                for (int i = 0; i < this.RawData.Count; i++)
                {
                    atemp = this.RawData[i];
                    returnstring = returnstring + atemp.ToString("X2") + " ";
                }
            }
            return returnstring;
        }
        
        /// <summary>
        /// Calculates the checksum of the frame based on the
        /// algorithm in section 13.1.1.M.4.5.1.  The checksum
        /// is all of the bytes in the packet section, (not
        /// the sections for the SYNC and ESC) added together
        /// and the product is negated, then modulo 256'ed.
        /// </summary>
        /// <returns></returns>
        public byte CalculateChecksum()
        {
            byte[] Packetbytes = this.fPacket.ToBytes();
            int   checksum = 0;
            for (int i = 0; i < Packetbytes.GetLength(0); i++)
                checksum += (byte)(0 - Packetbytes[i]);
            return (byte)(checksum % 256);
        }

        public byte[] ToBytes()
        {
            byte[] fpacketbytes = this.fPacket.ToBytes();
            // The layout is SYNC, packet bytes, Checksum, ESC, so a 4-byte packet yields 7 bytes;
            // Checksum is copied as stored and is not recomputed here.
            byte[] fbytes = new byte[fpacketbytes.GetLength(0) + 3];
            fbytes[0] = fSYNC;
            if (fpacketbytes.GetLength(0) > 0)
                fpacketbytes.CopyTo(fbytes, 1);
            fbytes[fpacketbytes.GetLength(0) + 1] = fChecksum;
            fbytes[fpacketbytes.GetLength(0) + 2] = fESC;
            return fbytes;
        }

        /// <summary>
        /// This method will call the correct packet's method to create and return
        /// a packet of the proper type.
        /// </summary>
        /// <param name="opcode"></param>
        /// <param name="subcode"></param>
        /// <returns></returns>
        public static Packet CreatePacket(byte opcode, byte subcode)
        {
            Packet packet = null;
            // Unrecognized opcodes fall back to a generic Packet with an empty Data buffer;
            // recognized ones hand the subcode to that opcode's own factory.
            switch ((OpcodeType)opcode)
            {
                case OpcodeType.Radio_Respond:
                    packet = Radio_Respond.Radio_RespondPacket.CreateSubPacket(subcode); 
                    break;
                case OpcodeType.Software_Diagnostic_Command:
                    packet = Software_Diagnostic_Command.Software_Diagnostic_CommandPacket.CreateSubPacket(subcode);
                    break;
                case OpcodeType.System_Ops_Command:
                    packet = System_Ops_Command.System_Ops_CommandPacket.CreateSubPacket(subcode);
                    break;
                default:
                    packet = new Packet();
                    break;
            }
            return packet;
        }
    }
}

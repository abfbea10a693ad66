/*
 * Two-byte acknowledgement carrying a command byte and a parameter byte. CreatePacket accepts a
 * generic packet only when its Data holds exactly those two bytes, and returns null otherwise.
 * GetBytes writes them into a seven-byte frame: start byte, length 2, low byte of the sequence,
 * opcode, the two bytes and a trailing checksum.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class IErrorResponseAck : MillenniumPacket
    {
        #region Fields
        public byte Command;
        public byte Parameter;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 2)
            {
                IErrorResponseAck temp = new IErrorResponseAck();
                temp.Command = packet.Data[0];
                temp.Parameter = packet.Data[1];
                return temp;
            }
            else return null;
        }
        public override byte[] GetBytes(ushort sequence)
        {

            byte[] data = new byte[7];
            //bytes 0-3
            data[0] = SOM;
            data[1] = 0x02;
            byte temp = (byte)sequence;
            data[2] = temp;
            temp = (byte)PacketTypes.IErrorResponseAck;
            data[3] = temp;
            //data
            data[4] = this.Command;
            data[5] = this.Parameter;
            //checksum
            data[data.Length - 1] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public IErrorResponseAck()
        {
            Opcode = (byte)PacketTypes.IErrorResponseAck;
        }
        #endregion
    }
}

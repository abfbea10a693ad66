/*
 * Carries one TSBK as a fixed twelve-byte payload. CreatePacket copies Data into Tsbk only when it
 * is exactly twelve bytes, else it returns null. GetBytes writes Tsbk into a seventeen-byte frame
 * with length byte 12 and the checksum at index 16.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class ITSBK : MillenniumPacket
    {
        #region Fields
        public byte[] Tsbk;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 12)
            {
                ITSBK temp = new ITSBK();
                temp.Tsbk = packet.Data.ToArray();

                return temp;
            }
            else return null;
        }
        public override byte[] GetBytes(ushort sequence)
        {

            byte[] data = new byte[17];
            //bytes 0-3
            data[0] = SOM;
            data[1] = 0x0c;
            byte temp = (byte)sequence;
            data[2] = temp;
            temp = (byte)PacketTypes.ITSBK;
            data[3] = temp;
            //data
            for (int i = 0; i < Tsbk.Length; i++)
            {
                data[4 + i] = Tsbk[i];
            }
            //checksum
            data[16] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public ITSBK()
        {
            Opcode = (byte)PacketTypes.ITSBK;
        }
        #endregion
    }
}

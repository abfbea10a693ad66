/*
 * Unlock request carrying a thirty-two-byte key. CreatePacket stores Data in Key only when it is
 * exactly 32 bytes, else it returns null. GetBytes takes the key as an argument rather than
 * reading the Key field, and writes it into a 37-byte frame with length byte 32.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class IUnlockRequest : MillenniumPacket
    {
        #region Fields
        public byte[] Key;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 32)
            {
                IUnlockRequest temp = new IUnlockRequest();
                temp.Key = packet.Data.ToArray();

                return temp;
            }
            else return null;
        }
        public byte[] GetBytes(ushort sequence,byte[] key)
        {

            byte[] data = new byte[37] ;
            //bytes 0-3
            data[0] = SOM;
            data[1] = 32;
            byte temp = (byte)sequence;
            data[2] = temp;
            temp = (byte)PacketTypes.IUnlockRequest;
            data[3] = temp;
            //data
            for (int i = 0; i < key.Length; i++)
            {
                data[4 + i] = key[i];
            }
            //checksum
            data[data.Length - 1] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public IUnlockRequest()
        {
            Opcode = (byte)PacketTypes.IUnlockRequest;
        }
        #endregion
    }
}

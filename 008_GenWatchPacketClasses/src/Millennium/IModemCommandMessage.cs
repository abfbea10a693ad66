/*
 * Modem command with a command byte, a sixteen-bit parameter sent high byte first, and optional
 * trailing bytes. CreatePacket needs at least three payload bytes and returns null otherwise.
 * GetBytes lays out the frame as header, the three fixed bytes, the optional bytes and a checksum.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class IModemCommandMessage : MillenniumPacket
    {
        #region Fields
        public ModemCommands ModemCommand;
        public int Parameter;
        public byte[] OptionalData;
        #endregion
        #region Class Methods
        /// <summary>
        /// OptionalData is always delivered due to always having the layer1 and 2 flags,
        /// even if they are zero.
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count >= 3)
            {
                IModemCommandMessage temp = new IModemCommandMessage();
                temp.ModemCommand = (ModemCommands)packet.Data[0];
                int high = (int)packet.Data[1];
                int low = (int)packet.Data[2];
                temp.Parameter = high << 8 | low;
                // Any bytes after the third become OptionalData; with exactly three bytes it is an
                // empty array, not null. Payload 05 01 2C gives Parameter 0x012C (300).
                temp.OptionalData = packet.Data.GetRange(3, packet.Data.Count - 3).ToArray();
                return temp;
            }
            else return null;
        }
        public override byte[] GetBytes(ushort sequence)
        {
            // A null OptionalData counts as zero length, giving an eight-byte frame.
            int optionalDataLength = 0;
            if (OptionalData != null)
            {
                optionalDataLength = OptionalData.Length;
            }
            byte[] data = new byte[8 + optionalDataLength];
            //bytes 0-3
            data[0] = SOM;
            // The byte cast wraps once OptionalData exceeds 252 bytes.
            data[1] = (byte)(3  + optionalDataLength);
            data[2] = (byte)sequence;
            data[3] = (byte)PacketTypes.IModemCommandMessage;
            //data
            data[4] = (byte)ModemCommand;
            data[5] = (byte)(this.Parameter >> 8);
            // The byte cast keeps only the low eight bits, so with data[5] the parameter occupies
            // two bytes.
            data[6] = (byte)(this.Parameter & 0xffff);
            if (optionalDataLength > 0)
            {
                for (int i = 0; i < optionalDataLength; i++)
                {
                    data[7 + i] = OptionalData[i];
                }
            }
            //checksum
            data[data.Length - 1] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public IModemCommandMessage()
        {
            Opcode = (byte)PacketTypes.IModemCommandMessage;
        }
        #endregion
    }
}

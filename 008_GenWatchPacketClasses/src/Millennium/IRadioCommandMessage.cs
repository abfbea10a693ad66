using System;

namespace GenWatchPacketClasses.Millennium
{
    public class IRadioCommandMessage : MillenniumPacket
    {
        #region Fields
        public RadioControlCommands RadioCommand;
        public int Parameter;
        public byte[] OptionalData;
        #endregion
        #region Class Methods
        /// <summary>
        /// OptionalData is always delivered due to always having the layer1 and 2 flags, even if they are zero.
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count >= 3)
            {
                IRadioCommandMessage temp = new IRadioCommandMessage();
                temp.RadioCommand = (RadioControlCommands)packet.Data[0];
                int high = (int)packet.Data[1];
                int low = (int)packet.Data[2];
                temp.Parameter = high << 8 | low;
                temp.OptionalData = packet.Data.GetRange(3, packet.Data.Count - 3).ToArray();
                return temp;
            }
            else return null;
        }
        /// <summary>
        /// Radio commands are constructed differently that the others as the data bytes need to use the private field as it is always send for this class.
        /// </summary>
        /// <param name="sequence"></param>
        /// <returns></returns>
        public override byte[] GetBytes(ushort sequence)
        {
            int OptionalDataLength = 0; //zero when there is no optional data
            if (OptionalData != null)
            {
                OptionalDataLength = OptionalData.Length;
            }
            byte[] data = new byte[8 + OptionalDataLength];
            //bytes 0-3
            data[0] = SOM;
            data[1] = (byte)(3 + OptionalDataLength);
            data[2] = (byte)sequence;
            data[3] = (byte)PacketTypes.IRadioCommandMessage;
            //data
            data[4] = (byte)RadioCommand;
            data[5] = (byte)(Parameter >> 8);
            data[6] = (byte)(Parameter & 0xffff);
            if (OptionalDataLength > 0)
            {
                for (int i = 0; i < OptionalDataLength; i++)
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
        public IRadioCommandMessage()
        {
            Opcode = (byte)PacketTypes.IRadioCommandMessage;
        }
        #endregion
    }
}

/*
 * Decodes a radio command acknowledgement: a RadioControlCommands byte, a sixteen-bit return value
 * sent high byte first, and any further bytes as OptionalData. CreatePacket returns null below
 * three bytes.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ORadioCommandAckMessage : MillenniumPacket
    {
        #region Fields
        public RadioControlCommands RadioCommand;
        public int ReturnValue;
        public byte[] OptionalData;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count >= 3)
            {
                ORadioCommandAckMessage temp = new ORadioCommandAckMessage();
                temp.RadioCommand = (RadioControlCommands)packet.Data[0];
                int high = (int)packet.Data[1];
                int low = (int)packet.Data[2];
                temp.ReturnValue = high << 8 | low;
                // OptionalData remains null when nothing follows the third byte; bytes 00 0A give
                // ReturnValue 10.
                if (packet.Data.Count > 3)
                {
                    temp.OptionalData = packet.Data.GetRange(3, packet.Data.Count - 3).ToArray();
                }


                return temp;
            }
            else return null;
        }
        #endregion
    }
}

/*
 * Decodes a two-byte acknowledgement into the packet type it answers and a transmit error code,
 * and returns null for any other payload length. Both bytes are cast straight to their enums, so
 * unnamed values pass through as plain numbers.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ODataReceivedAckMessage : MillenniumPacket
    {
        #region Fields
        public PacketTypes LastPacketType;
        public TransmitDataErrors Error;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 2)
            {
                ODataReceivedAckMessage temp = new ODataReceivedAckMessage();
                temp.LastPacketType = (PacketTypes)packet.Data[0];
                temp.Error = (TransmitDataErrors)packet.Data[1];

                return temp;
            }
            else return null;
        }
        #endregion
    }
}

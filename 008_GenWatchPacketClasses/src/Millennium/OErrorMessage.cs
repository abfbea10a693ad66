/*
 * Decodes a three-byte error report: byte 0 as an ErrorCategories value, and bytes 1 and 2 as the
 * raw code and parameter. Any other payload length makes CreatePacket return null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OErrorMessage : MillenniumPacket
    {
        #region Fields
        public ErrorCategories Category;
        public byte Code;
        public byte Parameter;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 3)
            {
                OErrorMessage temp = new OErrorMessage();
                temp.Category = (MillenniumPacket.ErrorCategories)packet.Data[0];
                temp.Code = packet.Data[1];
                temp.Parameter = packet.Data[2];

                return temp;
            }
            else return null;
        }
        #endregion
    }
}

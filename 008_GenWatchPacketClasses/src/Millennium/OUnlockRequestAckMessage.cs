/*
 * Recognises an empty unlock acknowledgement; CreatePacket returns null for any payload and sets
 * no fields, leaving Pass at its default false.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OUnlockRequestAckMessage : MillenniumPacket
    {
        #region Fields
        public bool Pass;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
            {
                OUnlockRequestAckMessage temp = new OUnlockRequestAckMessage();

                return temp;
            }
            else return null;
        }
        #endregion
    }
}

/*
 * Keeps the nine data bytes of an LC packet as LC; any other data length makes CreatePacket return
 * null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OLC : MillenniumPacket
    {
        public byte[] LC;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 9)
            {
                OLC op = new OLC();
                op.LC = packet.Data.ToArray();
                return op;
            }
            return null;
        }
    }
}

/*
 * Keeps all data bytes as PacketDataBlock with no length check, so this factory never returns
 * null, even for empty data.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OPacketDataBlock : MillenniumPacket
    {
        public byte[] PacketDataBlock;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            OPacketDataBlock op = new OPacketDataBlock();

            op.PacketDataBlock = packet.Data.ToArray();

            return op;
        }
    }
}

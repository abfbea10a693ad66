/*
 * Decodes a three-byte ESYNC packet into an algorithm byte and a 16-bit key ID; any other data
 * length yields null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OLateEntryESYNCDetected : MillenniumPacket
    {
        public byte EncryptionAlgorithmID;
        public int EncryptionKeyID;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 3)
            {
                OLateEntryESYNCDetected op = new OLateEntryESYNCDetected();
                op.EncryptionAlgorithmID = packet.Data[0];
                int h = packet.Data[1];
                int l = packet.Data[2];
                // The high byte comes first: 0x12 then 0x34 give 0x1234, which is 4660.
                op.EncryptionKeyID = (h << 8) | l;

                return op;
            }
            return null;
        }
    }
}

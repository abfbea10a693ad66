/*
 * Decodes a six-byte voice header: a manufacturer byte, an algorithm byte, then two 16-bit values,
 * the key ID and the talkgroup ID; other lengths yield null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ONormalEntryVoiceDetected : MillenniumPacket
    {
        public byte ManufacturersID;
        public byte EncryptionAlgorithmID;
        public int EncryptionKeyID;
        public int TalkgroupID;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 6)
            {
                ONormalEntryVoiceDetected op = new ONormalEntryVoiceDetected();
                op.ManufacturersID = packet.Data[0];
                op.EncryptionAlgorithmID = packet.Data[1];
                int h = packet.Data[2];
                int l = packet.Data[3];
                op.EncryptionKeyID = (h << 8) | l;
                h = packet.Data[4];
                l = packet.Data[5];
                // Both pairs are high byte first: 0x00, 0x05, 0x01, 0x00 give key ID 5 and
                // talkgroup 256.
                op.TalkgroupID = (h << 8) | l;

                return op;
            }
            return null;
        }
    }
}

/*
 * Reply holding a 32-byte key; CreatePacket copies the payload into Key only for exactly 32 bytes,
 * else it returns null. GetEncryptedKey loads a GenSecureBase instance and passes it this object's
 * Data bytes, not the Key field.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OKeyRequestAckMessage : MillenniumPacket
    {
        #region Fields
        public byte[] Key;
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 32)
            {
                OKeyRequestAckMessage temp = new OKeyRequestAckMessage();
                temp.Key = packet.Data.ToArray();

                return temp;
            }
            else return null;
        }

        public byte[] GetEncryptedKey()
        {
            GenSecureBase.GenSecureBase secure = GenSecureBase.GenSecureBase.LoadGenSecure();
            return secure.MakeEncryptedKey(this.Data.ToArray());
        }
        #endregion
    }
}

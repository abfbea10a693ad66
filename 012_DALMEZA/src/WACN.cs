/*
 * Holds a wide-area network identifier as an int, converting to and from a packed three-byte form.
 * Equality and hash code use only the identifier, so separate instances with equal identifiers
 * compare equal.
 */
using System;

namespace DALMEZA
{
    /// <summary>
    /// Wide-area Communications Network
    /// </summary>
    [Serializable()]
    public class WACN
    {
        private int fId;
        public int Id { get { return fId; } set { fId = value; } }

        public WACN(byte b1, byte b2, byte b3)
        {
            // convert
            fId = b1;
            // The identifier is b1, b2 and the upper half of b3: bytes 0x12, 0x34, 0x5F give
            // 0x12345, and the low nibble 0xF is dropped.
            fId *= 256;
            fId += b2;
            fId *= 16;
            fId += b3 / 16;
        }

        public WACN(int id)
        {
            fId = id;
        }

        /// <summary>
        /// Get the bytes of the WACN
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] o = new byte[3];

            // Reverses the constructor: for 0x12345 the bytes are 0x12, 0x34 and 0x50, with the
            // lower half of the last byte zero.
            int v = fId * 16;
            o[2] = (byte)(v & 0xff);
            v = fId / 16;
            o[1] = (byte)(v & 0xff);
            v = fId / 4096;
            o[0] = (byte)(v & 0xff);

            return o;
        }

        public static implicit operator int(WACN d)
        {
            return d.fId;
        }

        public override bool Equals(object obj)
        {
            WACN wacn = obj as WACN;
            if (wacn == null)
                return false;
            return Id.Equals(wacn.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return fId.ToString();
        }
    }
}

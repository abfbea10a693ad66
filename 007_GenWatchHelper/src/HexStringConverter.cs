/*
 * Hex text to bytes: written from its callers (016 PeerManager turns the
 * connection's authentication key, a hex string, into the key bytes of its signatures).
 */
using System;

namespace GenWatchHelper
{
    public static class HexStringConverter
    {
        /// <summary>"1A2B" → {0x1A, 0x2B}; an odd count of digits is read with a leading 0; null or "" → no bytes.</summary>
        public static byte[] ToByteArray(string hex)
        {
            if (string.IsNullOrEmpty(hex))
            {
                return new byte[0];
            }
            if (hex.Length % 2 == 1)
            {
                hex = "0" + hex;
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}

/*
 * Stand-in for the vendor library GenSecureBase, which holds secret key material and cannot be had
 * here. It holds only what its callers use (016 GW_Trbo: the XNL TEA key and delta of repeaters and
 * control stations, the wireline authentication id and vendor key). It holds no real key: each key
 * is read, as hex, from an environment variable of this machine's own choosing, and is all zeros
 * when that variable is not set. Only peers and radios set up with the same test keys (the
 * stand-ins, the tests) accept what is signed or enciphered with them.
 *   GENSECURE_TRBO_XNL_KEY_REPEATER, GENSECURE_TRBO_XNL_KEY_RADIO     16 bytes
 *   GENSECURE_TRBO_XNL_DELTA_REPEATER, GENSECURE_TRBO_XNL_DELTA_RADIO  4 bytes
 *   GENSECURE_WIRELINE_AUTHENTICATION_ID                               4 bytes
 *   GENSECURE_WIRELINE_VENDOR_KEY                                      20 bytes
 * The Millennium P25 modem unlock key (008 OKeyRequestAckMessage, the answer to the modem's 32-byte
 * key request challenge) is no real key algorithm either: it is the SHA-256 hash of the challenge,
 * which a real modem refuses; a test modem may check the answer by the same rule.
 */
using System;
using System.Security.Cryptography;

namespace GenSecureBase
{
    public class GenSecureBase
    {
        public static GenSecureBase LoadGenSecure()
        {
            return new GenSecureBase();
        }

        public byte[] GetTrboXNLKey(bool isRepeater)
        {
            return Read(isRepeater ? "GENSECURE_TRBO_XNL_KEY_REPEATER" : "GENSECURE_TRBO_XNL_KEY_RADIO", 16);
        }

        public byte[] GetTrboXNLDelta(bool isRepeater)
        {
            return Read(isRepeater ? "GENSECURE_TRBO_XNL_DELTA_REPEATER" : "GENSECURE_TRBO_XNL_DELTA_RADIO", 4);
        }

        public byte[] GetWirelineAuthenticationId()
        {
            return Read("GENSECURE_WIRELINE_AUTHENTICATION_ID", 4);
        }

        public byte[] GetWirelineVendorKey()
        {
            return Read("GENSECURE_WIRELINE_VENDOR_KEY", 20);
        }

        public byte[] MakeEncryptedKey(byte[] challenge)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(challenge);
            }
        }

        private static byte[] Read(string name, int length)
        {
            byte[] key = new byte[length];
            string hex = Environment.GetEnvironmentVariable(name);
            if (!string.IsNullOrEmpty(hex))
            {
                for (int i = 0; i < length && 2 * i + 1 < hex.Length; i++)
                {
                    key[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                }
            }
            return key;
        }
    }
}

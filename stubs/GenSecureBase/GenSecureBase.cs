// STAND-IN for the vendor library GenSecureBase, which makes the key that unlocks a Millennium
// P25 modem (it answers the modem's 32-byte key request challenge) and holds secret keys that
// cannot be had. This plain replacement lets the unlock handshake run against a test modem only:
// it holds no secret and is no real key algorithm; its answer is the SHA-256 hash of the challenge,
// which a real modem will refuse. A test modem simulator may check the answer by the same rule.
using System.Security.Cryptography;

namespace GenSecureBase
{
    public class GenSecureBase
    {
        public static GenSecureBase LoadGenSecure()
        {
            return new GenSecureBase();
        }

        /// <summary>The 32-byte answer to a modem's key request challenge.</summary>
        public byte[] MakeEncryptedKey(byte[] challenge)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(challenge);
            }
        }
    }
}

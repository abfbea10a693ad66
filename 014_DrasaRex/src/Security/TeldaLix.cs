/*
 * Holds one embedded RSA public key and uses it two ways: to check the single XML signature in a
 * document, and to encrypt short byte arrays. Each call builds a fresh provider and loads the key,
 * so the methods share nothing but the constant key string.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace DrasaRex.Security
{
    public static class TeldaLix
    {
        private static string key =
            "<RSAKeyValue><Modulus>nOu3wC8q9RIOR8n383PPQ/kpohnijy82IQSyGg0/Q8pp5NL4qed99rYGWELNPo5XqQXsHeFcurToHu7zTm3CxxdGFHqGFNJEHLD72YIyZMDgu1VBmz6cfiF5EfsblEgxoUwJ55NnUnWwwG1DgMy4UeWhaLvGu4c2vvqruFZmY/rEqbvZ6UAkxZ3V35p7Xcy+FN66quT2aYfsZYBNaiRis10T6aP3UM9lNaSmLtfjdIfK9xMAkS13Oyu+ICmokr0tYeiq4oMhEQlr+Bo0OOyS/OKGKq0kPwfy6ZbzWASR1/l5IJGSKtnmsmuUtaR1MFeDCyQ8Ty/Rdg6ZqHsgG8GwLQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static bool Verify(XmlDocument doc)
        {
            try
            {
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider();

                // Load the public key for verification.
                rsaKey.FromXmlString(key);

                // Create a SignedXml object.
                SignedXml signedXml = new SignedXml(doc);

                // Load the signature node.
                XmlNodeList nodes = doc.GetElementsByTagName("Signature");
                // Exactly one Signature element anywhere in the document is accepted; none or
                // several give false without any check.
                if (nodes.Count == 0 || nodes.Count > 1)
                    return false;

                signedXml.LoadXml((XmlElement)nodes[0]);

                // Check the signature and return the result.
                return signedXml.CheckSignature(rsaKey);
            }
            catch (Exception)
            {
                // Any exception, such as a malformed Signature node, is reported as an invalid
                // signature.
                return false;
            }
        }

        public static byte[] Encrypt(byte[] cleardata)
        {
            RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider();

            // Load the public key for encryption.
            rsaKey.FromXmlString(key);

            // false selects PKCS#1 v1.5 padding rather than OAEP; data longer than the key size
            // less 11 bytes throws, as nothing here catches it.
            return rsaKey.Encrypt(cleardata, false);
        }
    }
}

using System;
using System.IO;
using System.Text;
using System.Xml;
using Genesis;
using Xunit;

namespace Genesis.Tests
{
    public class CiphersTests
    {
        [Fact]
        public void DpapiHexTextDecryptsBackAndScrambledTextFallsBackToReveal()
        {
            string hex = Ciphers.DpapiEncryptToHexString("s3cret pass");
            // The hex output uses uppercase digits only.
            Assert.Matches("^[0-9A-F]+$", hex);
            Assert.True(Ciphers.DpapiDecryptOrDecipherString(hex, out string plain));
            Assert.Equal("s3cret pass", plain);

            // text stored by older versions is scrambled, not DPAPI: the DPAPI step fails and Reveal is used
            string scrambled = Ciphers.Obfuscate("old value");
            Assert.NotEqual("old value", scrambled);
            Assert.True(Ciphers.DpapiDecryptOrDecipherString(scrambled, out plain));
            Assert.Equal("old value", plain);
        }

        [Fact]
        public void EncryptedXmlFileRoundTrips()
        {
            // A GUID in the name keeps parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "genx" + Guid.NewGuid().ToString("N") + ".bin");
            var doc = new XmlDocument();
            doc.LoadXml("<settings><db server=\"127.0.0.1\" /></settings>");
            Ciphers.SaveXmlToEncryptedFile(path, doc);
            // The file holds no readable XML, which shows the content is encrypted on disk.
            Assert.DoesNotContain("settings", File.ReadAllText(path));
            Assert.Equal(doc.OuterXml, Ciphers.LoadXmlFromEncryptedFile(path).OuterXml);
            File.Delete(path);
        }

        [Fact]
        public void TextBeyondLatin1SurvivesEncryptionAndOlderLatin1ValuesStillRead()
        {
            Assert.True(Ciphers.DpapiDecryptOrDecipherString(Ciphers.DpapiEncryptToHexString("Straße 東京"), out string plain));
            Assert.Equal("Straße 東京", plain);

            string path = Path.Combine(Path.GetTempPath(), "genx" + Guid.NewGuid().ToString("N") + ".bin");
            var doc = new XmlDocument();
            doc.LoadXml("<settings><site name=\"東京 Ω\" /></settings>");
            Ciphers.SaveXmlToEncryptedFile(path, doc);
            Assert.Equal(doc.OuterXml, Ciphers.LoadXmlFromEncryptedFile(path).OuterXml);
            File.Delete(path);

            // a value written one byte a character, as before, reads the same and is still written so
            byte[] latin1 = Encoding.GetEncoding(28591).GetBytes("Müller");
            // Rebuilds the older stored form: DPAPI over the Latin-1 bytes, turned into a
            // character string and then into hex.
            string older = Ciphers.CharacterStringToHexString(Ciphers.BytesToString(Ciphers.DpapiEncryptBytes(latin1)));
            Assert.True(Ciphers.DpapiDecryptOrDecipherString(older, out plain));
            Assert.Equal("Müller", plain);
            // DpapiEncryptString still writes Latin-1 bytes, so decrypting to bytes gives the same
            // array as above.
            Assert.Equal(latin1, Ciphers.DpapiDecryptStringToBytes(Ciphers.DpapiEncryptString("Müller")));
        }

        [Fact]
        public void HmacSha1AndUnixCryptGiveTheStandardValues()
        {
            byte[] mac = Ciphers.GetHmacSha1Bytes("key", "The quick brown fox jumps over the lazy dog");
            Assert.Equal("de7c9b85b8b78aa6bc8a7a36f70a90701c9db4d9", BitConverter.ToString(mac).Replace("-", "").ToLower());

            Assert.Equal("946684800", UnixCrypt.GetUnixEpoch(new DateTime(2000, 1, 1)));
            // As in traditional DES crypt, the output starts with the two salt characters, 94 here
            // and 12 below.
            Assert.Equal("94CHDZRY39TJg", UnixCrypt.crypt("946684800", "pass"));
            Assert.Equal("12CsGd8FRcMSM", UnixCrypt.crypt("12", "password123")); // only 8 characters count
            // Characters past the eighth are ignored, so both passwords hash alike.
            Assert.Equal(UnixCrypt.crypt("12", "password"), UnixCrypt.crypt("12", "password123"));
        }
    }
}

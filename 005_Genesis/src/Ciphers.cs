using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Genesis.Components;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using System.Runtime.InteropServices;

namespace Genesis
{
    public sealed class Ciphers
    {
        /**
            Obfuscate() and Reveal() are a reversible, time-salted scrambling of text.
            They are not secure in the least and are only kept for backwards compatibility
            with values stored by older versions.

            DpapiDecryptOrDecipherString() + EncryptString() + DecryptString()
            is the method to use.
        */
        public static String Obfuscate(String text)
        {
            String m_answer = String.Empty;
            if (String.IsNullOrEmpty(text)) { return m_answer; }
            DateTime dt = SystemTime.Now;
            text = dt.Month.ToString().PadLeft(2, '0') +
                dt.Day.ToString().PadLeft(2, '0') +
                dt.Year.ToString().Substring(2, 2) +
                dt.Hour.ToString().PadLeft(2, '0') +
                dt.Minute.ToString().PadLeft(2, '0') +
                dt.Second.ToString().PadLeft(2, '0') +
                text;
            int m_seed = 0;
            int m_length = dt.Second % 10;
            text = text.PadRight(text.Length + m_length, '*');
            switch (m_length)
            {
                case 0:
                    m_seed = 224617; break;
                case 1:
                    m_seed = 212057; break;
                case 2:
                    m_seed = 200033; break;
                case 3:
                    m_seed = 187871; break;
                case 4:
                    m_seed = 175991; break;
                case 5:
                    m_seed = 163697; break;
                case 6:
                    m_seed = 151609; break;
                case 7:
                    m_seed = 139759; break;
                case 8:
                    m_seed = 128047; break;
                case 9:
                    m_seed = 116341; break;
                default:
                    return m_answer;
            }
            byte[] bits = new byte[text.Length];
            Components.RandomClass.Random(m_seed, bits);
            StringBuilder builder = new StringBuilder(String.Empty);
            byte converted = 0;
            for (int i = 0; i < text.Length; i++)
            {
                converted = (byte)(bits[i] ^ text[i]);
                builder.Append(converted.ToString("X2"));
            }

            builder = new StringBuilder(m_length.ToString() + builder.ToString());
            m_answer = builder.ToString();
            return m_answer;

        }
        public static String Reveal(String text)
        {
            int i_length = 0;
            int m_seed = 0;
            if (text.Length >= 27)
            {
                try
                {
                    char zchar = text[0];
                    i_length = Int32.Parse(zchar.ToString());
                    text = text.Remove(0, 1);
                }
                catch (System.ArgumentNullException) { return String.Empty; }
                catch (System.FormatException) { return String.Empty; }
                catch (System.OverflowException) { return String.Empty; }
                switch (i_length)
                {
                    case 0:
                        m_seed = 224617; break;
                    case 1:
                        m_seed = 212057; break;
                    case 2:
                        m_seed = 200033; break;
                    case 3:
                        m_seed = 187871; break;
                    case 4:
                        m_seed = 175991; break;
                    case 5:
                        m_seed = 163697; break;
                    case 6:
                        m_seed = 151609; break;
                    case 7:
                        m_seed = 139759; break;
                    case 8:
                        m_seed = 128047; break;
                    case 9:
                        m_seed = 116341; break;
                    default:
                        return String.Empty;
                }

                byte[] bits = new byte[text.Length / 2];

                Components.RandomClass.Random(m_seed, bits);

                if (text.Length % 2 != 0) { return String.Empty; }
                byte read = 0;
                StringBuilder builder = new StringBuilder("00");
                StringBuilder builder2 = new StringBuilder(String.Empty);
                byte converted = 0;
                for (int i = 0; i < text.Length / 2; i++)
                {
                    char zxchar = text[i * 2];
                    builder = new StringBuilder(zxchar.ToString());
                    builder.Append(text[(i * 2) + 1].ToString());
                    try
                    {
                        read = Byte.Parse(builder.ToString(), System.Globalization.NumberStyles.HexNumber);
                        converted = (byte)(bits[i] ^ read);
                        builder2.Append(((char)converted).ToString());
                    }
                    catch (System.ArgumentNullException) { return String.Empty; }
                    catch (System.FormatException) { return String.Empty; }
                    catch (System.OverflowException) { return String.Empty; }

                }
                builder2 = new StringBuilder(builder2.ToString().Remove(0, 12));
                try
                {
                    builder2 = new StringBuilder(builder2.ToString().Substring(0, builder2.Length - i_length));
                }
                catch (ArgumentOutOfRangeException) { return String.Empty; }

                return builder2.ToString();

            }
            else return String.Empty;
        }
        private Ciphers()
        {
        }
        public static byte[] GetHmacSha1Bytes(string key, string msg)
        {
            return GetHmacSha1Bytes(Encoding.ASCII.GetBytes(key.ToCharArray()), Encoding.ASCII.GetBytes(msg.ToCharArray()));
        }
        public static byte[] GetHmacSha1Bytes(string key, byte[] msg)
        {
            return GetHmacSha1Bytes(Encoding.ASCII.GetBytes(key.ToCharArray()), msg);
        }
        public static byte[] GetHmacSha1Bytes(byte[] key, string msg)
        {
            return GetHmacSha1Bytes(key, Encoding.ASCII.GetBytes(msg.ToCharArray()));
        }
        public static byte[] GetHmacSha1Bytes(byte[] key, byte[] msg)
        {
            HMACSHA1 hmacsha1 = null;
            byte[] hashmessage = null;
            try
            {
                hmacsha1 = new HMACSHA1(key);
                hashmessage = hmacsha1.ComputeHash(msg);
                hmacsha1.Dispose();
            }
            catch (Exception ex)
            {
                if (hmacsha1 != null)
                {
                    hmacsha1.Dispose();
                }
                throw ex;
            }
            return hashmessage;
        }
        public static SecureString EncryptString(String astring)
        {
            if (astring==null) {
                astring = String.Empty;
            }
            SecureString sstring = new SecureString();
            for (int i=0; i<astring.Length; ++i)
            {
                sstring.AppendChar(astring[i]);
            }
            sstring.MakeReadOnly();

            return sstring;
        }
        public static String DecryptString(SecureString sstring)
        {
            if (sstring==null) {
                return String.Empty;
            }
            IntPtr bptr = Marshal.SecureStringToBSTR(sstring);
            string astring = Marshal.PtrToStringBSTR(bptr);
            Marshal.ZeroFreeBSTR(bptr);
            
            return astring;
        }
        public static bool DpapiDecryptOrDecipherString(string encryptedString, out string result)
        {
            if (encryptedString == string.Empty) {
                result = string.Empty;
                return true;
            }
            // If any phase fails, fall back to Reveal(text).
            try
            {
                // decode the hex string to character string
                string tempstring = Ciphers.HexStringToCharacterString(encryptedString);
                // convert the character string to bytes and decrypt them with DPAPI
                // and then return the resulting character string
                result = Ciphers.DpapiDecryptString(tempstring);
                // We've reached here, so exit the whole function, having stored
                // the result in the result parameter.
                return true;
            }
            catch (Exception)
            {
                // do nothing
            }

            result = Ciphers.Reveal(encryptedString);
            if (result.Length > 0) return true; else return false;
        }
        public static void AppendSecureString(ref SecureString sstring, char schar)
        {
            sstring.AppendChar(schar);
        }
        public static void FinalizeSecureString(ref SecureString sstring)
        {
            sstring.MakeReadOnly();
        }
        public static void DestroySecureString(SecureString sstring) {
            if (sstring == null) { return; }
            try
            {
                if (!sstring.IsReadOnly()) { sstring.Clear(); }
                sstring.Dispose();
            }
            catch (ObjectDisposedException) { }

        }
        /**
         * Convert a real string to a character stream of pairs of bytes 
         * @param object of type string
         * @return object of type string 
         */
        public static string CharacterStringToHexString(string astring)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i=0; i<astring.Length; i++)
            {
                int achar = astring[i];
                stringBuilder.Append(achar.ToString("X2"));
            }
            return stringBuilder.ToString();
        }
        /**
         * Convert a character stream of pairs of bytes to a real string 
         * @param object of type string
         * @return object of type string 
         */
        public static string HexStringToCharacterString(string bstring)
        {
            int bstringlength = (bstring.Length / 2);
            char[] charray = new char[bstringlength];
            for (int i = 0; i < bstringlength; i++)
            {
                string achar = bstring.Substring(i*2,2);
                int achari = Int32.Parse(achar, System.Globalization.NumberStyles.HexNumber);
                char achars = (Char)achari;
                charray[i] = achars;
            }
            string astring = new string(charray);
            return astring;
        }
        /**
         * Convert a real string to a byte array 
         * @param object of type string 
         * @return object of type byte[] 
         */
        public static byte[] StringToBytes(string astring)
        {
            byte[] abytes = new byte[astring.Length];
            for (int i=0; i < astring.Length; i++)
            {
                abytes[i] = unchecked((byte)astring[i]);
            }
            return abytes;
        }
        /**
         * Convert a byte array to a real string 
         * @param object of type byte[] 
         * @return object of type string 
         */
        public static string BytesToString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length];
            for (int i=0; i < bytes.Length; i++)
            {
                chars[i] = Convert.ToChar(bytes[i]);
            }
            string astring = new string(chars);
            return astring;
        }
        /**
         * The text of decrypted bytes: UTF-8 after its byte order mark, as DpapiEncryptStringToBytes
         * stores text with characters beyond 255, else one byte a character
         */
        private static string DecryptedBytesToString(byte[] ubytes)
        {
            return ubytes.Take(3).SequenceEqual(Encoding.UTF8.GetPreamble()) ? Encoding.UTF8.GetString(ubytes, 3, ubytes.Length - 3) : Ciphers.BytesToString(ubytes);
        }
        /**
         * Encrypts a string stored in byte[] format
         * @param ustring, a string to be encrypted while stored as a byte[]
         * @return encrypted string as a byte[]
        */
        public static byte[] DpapiEncryptStringToBytes(string ustring)
        {
            byte[] ubytes;
            // text with characters beyond 255 goes as UTF-8 after its byte order mark; other text keeps one byte a character
            ubytes = ustring.Any(c => c > 255) ? Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(ustring)).ToArray() : Ciphers.StringToBytes(ustring);
            if (ubytes == null) { return null; }
            byte[] ebytes = Ciphers.DpapiEncryptBytes(ubytes);
            return ebytes;
        }
        /**
         * Encrypts a string stored in hex string format
         * @param ustring, a string to be encrypted
         * @return encrypted string in hex string format
        */
        public static string DpapiEncryptToHexString(string ustring)
        {
            return Ciphers.CharacterStringToHexString(Ciphers.DpapiEncryptString(ustring));
        }
        /**
         * Encrypts a string stored in byte[] format but returns the result as a character string
         * @param ustring, a string to be encrypted while stored as a byte[]
         * @return encrypted string as a byte[] but represented in character string format
        */
        public static string DpapiEncryptString(string ustring)
        {
            byte[] t = Ciphers.DpapiEncryptStringToBytes(ustring);
            if (t == null) { return null; }
            string s = Ciphers.BytesToString(t);
            return s;
        }
        /**
         * Decrypt a string stored in byte[] format  
         * @param string stored as byte[] that is encrypted
         * @return byte[] that is decrypted 
         */
        public static byte[] DpapiDecryptStringToBytes(string estring)
        {
            byte[] ebytes;
            ebytes = Ciphers.StringToBytes(estring);
            if (ebytes == null) { return null; }
            byte[] ubytes = Ciphers.DpapiDecryptBytes(ebytes);
            return ubytes;
        }
        /**
         * Decrypt a string stored in byte[] format 
         * the decrypted string is returned in character string format
         * @param object of type string stored in byte[] that is encrypted
         * @return object of type string stored in character string format that is decrypted
         */
        public static string DpapiDecryptString(string estring)
        {
            byte[] ubytes = Ciphers.DpapiDecryptStringToBytes(estring);
            if (ubytes == null) { return null; }
            string ustring = Ciphers.DecryptedBytesToString(ubytes);
            return ustring;
        }
        /**
         * Executes the needed steps to encrypt 
         * @param object of type byte[] 
         * @return object of type byte[] 
         */
        public static byte[] DpapiEncryptBytes(byte[] ubytes)
        {
            byte[] ebytes = ProtectedData.Protect(ubytes, null, DataProtectionScope.CurrentUser);
            return ebytes;
        }
        /**
         * Executes the needed steps to decrypt 
         * @param  object of type byte[] 
         * @return object of type byte[] 
         */
        public static byte[] DpapiDecryptBytes(byte[] ebytes)
        {
            byte[] ubytes = ProtectedData.Unprotect(ebytes, null, DataProtectionScope.CurrentUser);
            return ubytes;
        }
        /**
         * Loads the decrypted XML file from disk
         * Returns the loaded XML document
         * @param path Path where to load XML file
         * @return object of type XmlDocument 
         */
        public static XmlDocument LoadXmlFromEncryptedFile(string path)
        { 
            byte[] ebytes = File.ReadAllBytes(path);
            if (ebytes == null) { return null; }
            byte[] ubytes = Ciphers.DpapiDecryptBytes(ebytes);
            if (ubytes == null) { return null; }
            string sxml = Ciphers.DecryptedBytesToString(ubytes);
            if (sxml == null) { return null; }
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(sxml);
            return xdoc;
        }
        /**
         * Saves the encrypted XML file to disk using DPAPI
         * @param path Path where to save XML file
         * @param xdoc loaded XML document
         */
        public static void SaveXmlToEncryptedFile(string path, XmlDocument xdoc)
        {
            if (xdoc == null) { return; }
            if (String.IsNullOrEmpty(path)) { return; }
            String sxml = xdoc.OuterXml;
            byte[] zbytes = Ciphers.DpapiEncryptStringToBytes(sxml);
            if (zbytes == null) { return; }
            File.WriteAllBytes(path, zbytes);
        }
    }
}

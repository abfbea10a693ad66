using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    /// <summary>
    /// Readers and writers shared by the OLSAPI message classes: child nodes of the text XML, and the
    /// value forms of the encoded XML (uintvar: 7 bits a byte, most significant first, the top bit of a
    /// byte says that another byte follows; ufloatvar: a uintvar integer part, then the fraction in 7-bit
    /// groups of 1/128, 1/128^2, ... with the same follow bit; sfloatvar: as ufloatvar, with the sign in
    /// bit 6 of its first byte).
    /// </summary>
    public static class ASTROHelper
    {
        public static XmlNode GetChildNodeByName(XmlNode xmlNode, string name)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(node.Name, name))
                {
                    return node;
                }
            }
            return null;
        }

        public static uint ReadUIntVar(ref List<byte> encodedXml)
        {
            uint value = 0;
            byte b;
            do
            {
                b = encodedXml[0];
                encodedXml.RemoveAt(0);
                value = (value << 7) | (uint)(b & 0x7F);
            } while ((b & 0x80) != 0);
            return value;
        }

        public static List<byte> WriteUIntVar(uint value)
        {
            List<byte> bytes = new List<byte>();
            bytes.Add((byte)(value & 0x7F));
            for (value >>= 7; value > 0; value >>= 7)
            {
                bytes.Insert(0, (byte)(0x80 | (value & 0x7F)));
            }
            return bytes;
        }

        public static double ReadUFloatVar(ref List<byte> encodedXml)
        {
            double value = ReadUIntVar(ref encodedXml);
            double scale = 1.0 / 128;
            byte b;
            do
            {
                b = encodedXml[0];
                encodedXml.RemoveAt(0);
                value += (b & 0x7F) * scale;
                scale /= 128;
            } while ((b & 0x80) != 0);
            return value;
        }

        public static double ReadSFloatVar(ref List<byte> encodedXml)
        {
            bool negative = (encodedXml[0] & 0x40) != 0;
            encodedXml[0] = (byte)(encodedXml[0] & 0xBF);
            double value = ReadUFloatVar(ref encodedXml);
            return negative ? -value : value;
        }

        /// <summary>Reads length bytes of opaque data, as hex text (the form of the text XML).</summary>
        public static string ReadOpaqueData(ref List<byte> encodedXml, uint length)
        {
            string hex = BitConverter.ToString(encodedXml.GetRange(0, (int)length).ToArray()).Replace("-", string.Empty);
            encodedXml.RemoveRange(0, (int)length);
            return hex;
        }

        public static byte[] ReadHexString(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>Reads a time of the text XML (yyyyMMddHHmmss).</summary>
        public static bool ParseDateTimeValue(string text, out DateTime value)
        {
            return DateTime.TryParseExact(text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }
    }
}

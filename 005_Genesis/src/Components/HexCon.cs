/*
 * Converts between byte arrays and text made of two-digit hexadecimal values separated by spaces,
 * in both directions.
 */
using System;

namespace Genesis.Components
{
    public class HexCon
    {
        public static String ByteToString(byte[] InBytes)
        {

            String Retstr = String.Empty;
            foreach(byte b in InBytes)
            {
                // Each byte becomes two uppercase hex digits plus a space, so {0x0A, 0xFF} gives
                // "0A FF " with a trailing space.
                Retstr += String.Format("{0:X2} ", b);
            }
            return Retstr;
        }
        /// <summary>
        /// 16进制格式转换字符串为字节数组（格式:A0 00 00 00）
        /// </summary>
        /// <param name="InString">A0 00 00 00</param>
        /// <returns>字节数组</returns>
        public static byte[] StringToByte(String InString)
        {
            String[] ByteStrings;
            // Empty entries are dropped, so repeated or trailing spaces (like the one ByteToString
            // leaves) are ignored, while a token that is not a valid hex byte makes Convert.ToByte
            // throw.
            ByteStrings = InString.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            byte[] Retutnbyte = new byte[ByteStrings.Length];
            for (int i = 0; i < ByteStrings.Length; i++)
            {
                Retutnbyte[i] = Convert.ToByte(ByteStrings[i], 16);
            }
            return Retutnbyte;
        }
    }
}

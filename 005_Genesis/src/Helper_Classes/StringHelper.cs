/*
 * Joins the bytes of an array into one string, each written as two uppercase hex digits or as a
 * decimal number, with the separator between them.
 */
using System;
using System.Text;

namespace Genesis.Helper_Classes
{
    public class StringHelper
    {
        public static string GetByteString(Byte[] bytes, string separator, bool Hex)
        {
            StringBuilder tmpStr = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // The separator goes only between items: {10, 255} with "-" gives "0A-FF" or
                // "10-255", and an empty array gives an empty string.
                if (i > 0)
                {
                    tmpStr.Append(separator);
                }
                String val = string.Empty;
                if (Hex)
                {
                    val = bytes[i].ToString("X2").ToUpper();
                }
                else
                {
                    val = bytes[i].ToString();
                }
                tmpStr.Append(val);
            }
            return tmpStr.ToString();
        }
    }
}

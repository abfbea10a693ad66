/*
 * Formats bytes as uppercase hex in pairs: each even-indexed byte is preceded by a space, so
 * {0x0a, 0x1b, 0x2c} gives " 0A1B 2C" and an empty array gives an empty string.
 */
using System;
using System.Linq;
using System.Text;

namespace GW_Trbo
{
    public class XCMPNLHelper
    {
        public static String getHex(byte[] arr)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                if (i % 2 == 0)
                {
                    sb.Append(" " + arr[i].ToString("x2"));
                }
                else
                {
                    sb.Append(arr[i].ToString("x2"));
                }
            }
            return sb.ToString().ToUpper();
        }
    }
}

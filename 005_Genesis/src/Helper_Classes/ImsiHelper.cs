/*
 * Masks 15-digit IMSI numbers so that only their last four characters show, either for one value
 * or for each qualifying word in a message, and checks text for any run of 15 digits.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Genesis.Helper_Classes
{
    public class ImsiHelper
    {
        public static string IMSIPattern = @"([0-9]){15}";

        public static string ObfuscateImsi(string imsi, string obfuscationString = "***********")
        {
            // Values shorter than four characters are kept whole behind the mask; otherwise
            // 123456789012345 becomes ***********2345.
            if (imsi.Length < 4)
            {
                return obfuscationString + imsi;
            }

            String truncImsi = imsi.Substring(imsi.Length - 4, 4);

            return obfuscationString + truncImsi;
        }

        public static string ObfuscateImsiInString(string message, string obfuscationString = "***********")
        {
            StringBuilder NmessageScrubbed = new StringBuilder();
            Regex match = new Regex(IMSIPattern);

            foreach (String line in message.Split('\n'))
            {
                foreach (String word in line.Split(' '))
                {
                    // Trailing punctuation is trimmed before the test, so "123456789012345," still
                    // qualifies, and Substring(15) puts the comma back after the mask. Line breaks
                    // become single spaces in the result.
                    String imsi = word.TrimEnd('\r', '.', ',', ';', ':', '!', '?', ')');

                    NmessageScrubbed.Append(
                        (imsi.Length == 15 && match.IsMatch(imsi)) ?
                                        ImsiHelper.ObfuscateImsi(imsi, obfuscationString) + word.Substring(15) : word);

                    NmessageScrubbed.Append(" ");

                }
            }

            return NmessageScrubbed.ToString().Trim();
        }

        public static bool StringContainsImsi(string message)
        {
            return Regex.IsMatch(message, IMSIPattern);
        }
    }
}

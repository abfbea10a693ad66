/*
 * Static helpers that filter and check user text, and none of them keep state. GetExtAlphaNumeric
 * strips characters outside an allowed set. ValidateExtAlphaNumericKeyPress limits key presses and
 * pastes to printable ASCII. IsValidEmailAddress and IsValidIPAddress match e-mail and IPv4 shapes
 * with regular expressions rebuilt on each call.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Genesis.Helper_Classes
{
    /// <summary>
    /// Allows programmatic validation of text.
    /// </summary>
    public class ValidationHelper
    {
        /// <summary>
        /// GetExtAlphaNumeric
        /// Removes any unwanted characters.
        /// </summary>
        /// <param name="allowSpaces"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetExtAlphaNumeric(bool allowSpaces, string text)
        {

            // Null or empty input is returned unchanged, before Trim could be called on null.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            StringBuilder sbAllowableChars = new StringBuilder();
            // The opening "[^" makes this a negated character class, so Regex.Replace below
            // deletes every character not listed.
            sbAllowableChars.Append("[^a-zA-Z0-9");
            sbAllowableChars.Append("~");
            sbAllowableChars.Append("`");
            sbAllowableChars.Append("!");
            sbAllowableChars.Append("@");
            sbAllowableChars.Append("%");
            sbAllowableChars.Append("&");
            sbAllowableChars.Append("-");
            sbAllowableChars.Append("_");
            sbAllowableChars.Append("=");
            sbAllowableChars.Append("}");
            sbAllowableChars.Append(":");
            sbAllowableChars.Append(";");
            sbAllowableChars.Append("\"");
            sbAllowableChars.Append("'");
            sbAllowableChars.Append("<");
            sbAllowableChars.Append(",");
            sbAllowableChars.Append(">");
            sbAllowableChars.Append("#");
            // A space is in the set only when allowSpaces is true; tabs are never listed.
            if (allowSpaces)
            {
                sbAllowableChars.Append(" ");
            }
            /*Escaped Chars*/
            sbAllowableChars.Append(@"\$");
            // Characters with meaning in a regex class are escaped with a backslash.
            sbAllowableChars.Append(@"\^");
            sbAllowableChars.Append(@"\*");
            sbAllowableChars.Append(@"\(");
            sbAllowableChars.Append(@"\)");
            sbAllowableChars.Append(@"\+");
            sbAllowableChars.Append(@"\{");
            sbAllowableChars.Append(@"\[");
            sbAllowableChars.Append(@"\|");
            // This lone backslash joins the backslash of the next entry to form an escaped
            // backslash, leaving that entry's period plain, which is literal inside a class
            // anyway.
            sbAllowableChars.Append(@"\");
            sbAllowableChars.Append(@"\.");
            sbAllowableChars.Append(@"\?");
            sbAllowableChars.Append(@"\/");
            sbAllowableChars.Append(@"\]");
            // Closes the character class, so it must stay the last entry.
            sbAllowableChars.Append("]");

            // Trim runs before filtering, so leading and trailing spaces go even when allowSpaces
            // is true. With allowSpaces false, " a b " becomes "ab".
            text = text.Trim();
            return Regex.Replace(text, sbAllowableChars.ToString(), "");
        }

        /// <summary>
        /// ValidateExtAlphaNumericKeyPress
        /// Prevents the processing of unwanted characters.
        /// Handles Ascii keystrokes.
        /// </summary>
        /// <param name="e"></param>
        public static void ValidateExtAlphaNumericKeyPress(ref KeyPressEventArgs e)
        {
            //Ctrl-C
            if (e.KeyChar == 3)
            {
                e.Handled = false;
            }
            //Backspace
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            //Symbols
            else if (e.KeyChar >= 32 && e.KeyChar <= 127)
            {
                // 32 through 127 covers space, the printable ASCII characters and DEL (127).
                // Handled is left false, so the character is entered.
                e.Handled = false;
            }
            //Ctrl-V
            else if ((e.KeyChar == 22))
            {

                // A paste is blocked outright when the clipboard holds no text.
                if (!Clipboard.ContainsText())
                {
                    e.Handled = true;
                    return;
                }
                string sCopyText = Clipboard.GetText();

                // One character outside 32..127, such as a newline (10) in multi-line text, blocks
                // the whole paste. If every character passes, Handled is left as it was.
                for (int i = 0; i < sCopyText.Length; i++)
                {
                    //Check the validity of each character in the string on the clipboard.
                    int intAscii = sCopyText[i];
                    if (intAscii < 32 || intAscii > 127)
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }
            else
            {
                //All others are invalid
                e.Handled = true;
            }
        }

        /// <summary>
        /// IsValidEmailAddress
        /// Comparison of email string passed to conventional email pattern.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static bool IsValidEmailAddress(string address)
        {
            string patternLenient = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            Regex reLenient = new Regex(patternLenient);
            // A null address makes IsMatch throw ArgumentNullException.
            return reLenient.IsMatch(address);
        }

        /// <summary>
        /// IsValidIPAddress
        /// Compares supplied address to the conventional pattern to validate IP address.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static bool IsValidIPAddress(string address)
        {
            string pattern = @"^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)" +
            @"\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)" +
            @"\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)" +
            @"\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            Regex re = new Regex(pattern);
            return re.IsMatch(address);
        }
    }
}

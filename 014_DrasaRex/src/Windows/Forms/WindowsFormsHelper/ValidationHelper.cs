namespace DrasaRex.Windows.Forms.WindowsFormsHelper
{
    /// <summary>
    /// Checks of the text that settings controls take: IP addresses (the Genesis rule), ports,
    /// CMAF pipe names and positive integers.
    /// </summary>
    public static class ValidationHelper
    {
        public static bool isValidIpAddress(string text)
        {
            return Genesis.Helper_Classes.ValidationHelper.IsValidIPAddress(text);
        }

        public static bool isValidPortValue(string text)
        {
            int port;
            return int.TryParse(text, out port) && port > 0 && port <= 65535;
        }

        /// <summary>
        /// A pipe name is the last part of a published title: not empty, no '\' and no blanks.
        /// </summary>
        public static bool isValidCmafPipeName(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            foreach (char c in text)
            {
                if (c == '\\' || char.IsWhiteSpace(c) || char.IsControl(c)) return false;
            }
            return true;
        }

        public static bool isPositiveInteger(string text)
        {
            long value;
            return long.TryParse(text, out value) && value > 0;
        }
    }
}

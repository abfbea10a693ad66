/*
 * Splits a SUID string into a five-character WACN part, a three-character system part and a
 * trailing hex number stored both as text and as an int.
 */
using System;

using System.Globalization;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class Suid
    {
        private string wacnId;
        private string systemId;

        private string hexValue;
        private int intValue;

        public string WacnId
        {
            get { return wacnId; }
        }

        public string SystemId
        {
            get { return systemId; }
        }


        public int IntValue
        {
            get { return intValue; }
        }

        public string HexValue
        {
            get { return hexValue; }
        }

        /// <summary>
        /// Needs at least nine characters; fewer throw, and a hex part too big for 32 bits throws
        /// OverflowException. For "ABCDE123" then "0100", IntValue is 256.
        /// </summary>
        public Suid(string suid)
        {
            wacnId = suid.Substring(0, 5);
            systemId = suid.Substring(5, 3);
            hexValue = suid.Substring(8, suid.Length - 8);
            intValue = int.Parse(hexValue, NumberStyles.HexNumber);
        }
    }
}

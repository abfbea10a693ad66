/*
 * Splits a destination id string into a five-character WACN part, a three-character system part
 * and a trailing hex number, keeping both the text pieces and integer forms of them.
 */
using System;
using System.Globalization;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
        [Serializable]
    public class DestinationId
    {
        private string wacnId;
        private string systemId;

        private string hexValue;
        private int intValue;

        public string WacnId
        {
            get { return wacnId; }
        }

        public int WacnIdInt
        {
            // Parses the stored WACN text as base 16 on every read, not once; non-hex text throws
            // FormatException here rather than in the constructor.
            get { return Convert.ToInt32(this.wacnId, 16); }
        }

        public string SystemId
        {
            get { return systemId; }
        }

        public int SystemIdInt
        {
            get { return Convert.ToInt32(this.systemId, 16); }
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
        /// Needs at least nine characters: under eight throws ArgumentOutOfRangeException, exactly
        /// eight leaves an empty hex part that int.Parse rejects. For "ABCDE123" then "00FF",
        /// IntValue is 255.
        /// </summary>
        public DestinationId(string id)
        {
            wacnId = id.Substring(0, 5);
            systemId = id.Substring(5, 3);
            hexValue = id.Substring(8, id.Length - 8);
            intValue = int.Parse(hexValue, NumberStyles.HexNumber);
        }
    }
}

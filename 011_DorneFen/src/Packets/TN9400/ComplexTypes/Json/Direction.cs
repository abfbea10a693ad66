/*
 * Converts a one-letter link direction between text and the Directions enum. Unlike the response
 * types beside it, parsing ignores case, and Unknown is written as an empty string rather than a
 * letter.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class Direction
    {
        public enum Directions
        {
            Unknown,
            Uplink,
            Downlink
        }

        public Directions Value;

        public string DipString
        {
            get
            {
                // Unknown maps to "" rather than a letter, so new Direction("") gives Unknown back
                // and the round trip holds.
                switch (Value)
                {
                    case Directions.Downlink: return "D";
                    case Directions.Uplink: return "U";
                    case Directions.Unknown:
                    default: return "";
                }
            }
        }

        public Direction(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Value = Directions.Unknown;
                return;
            }

            // The third argument makes the comparison case-insensitive: "d" yields Downlink,
            // though DipString then returns the upper-case "D".
            if (string.Compare("U", value, true) == 0)
            {
                Value = Directions.Uplink;
            }
            else if (string.Compare("D", value, true) == 0)
            {
                Value = Directions.Downlink;
            }
            else
            {
                Value = Directions.Unknown;
            }
        }

        public Direction(Directions value)
        {
            Value = value;
        }
    }
}

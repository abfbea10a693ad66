/*
 * Converts one-letter originator codes to the Types enum and back. The constructor recognises "C",
 * "I", "S" and "P" case-sensitively, everything else becoming Unknown, and DipString returns the
 * matching letter, with Unknown written as "U".
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class OriginatorType
    {
        public enum Types
        {
            Unknown,
            Console,
            Issi,
            RadioSubscriber,
            Pstn
        }

        public Types Value;

        public string DipString
        {
            get
            {
                switch (Value)
                {
                    // Only the four named types have letters; Unknown and out-of-range values fall
                    // to the default and give "U".
                    case Types.Console: return "C";
                    case Types.Issi: return "I";
                    case Types.RadioSubscriber: return "S";
                    case Types.Pstn: return "P";
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// There is no case for "U": it reaches the default and sets Unknown, the same result as
        /// null, empty or any other text, so a "U" written by DipString reads back correctly.
        /// </summary>
        public OriginatorType(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Value = Types.Unknown;
                return;
            }

            switch (value)
            {
                case "C":
                    Value = Types.Console;
                    return;
                case "I":
                    Value = Types.Issi;
                    return;
                case "S":
                    Value = Types.RadioSubscriber;
                    return;
                case "P":
                    Value = Types.Pstn;
                    return;
                default:
                    Value = Types.Unknown;
                    return;
            }
        }

        public OriginatorType(Types value)
        {
            Value = value;
        }
    }
}

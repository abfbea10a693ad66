/*
 * Converts a one-letter push-to-talk call kind, group or unit to unit, between text and the Types
 * enum. Unknown is written as an empty string, and here "U" means UnitToUnit rather than Unknown.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class PttType
    {
        public enum Types
        {
            Unknown,                                                
            Group,
            UnitToUnit
        }

        public Types Value;

        public string DipString
        {
            get
            {
                switch (Value)
                {
                    // Unknown and out-of-range values reach the default and give "", which the
                    // constructor reads back as Unknown.
                    case Types.Group: return "G";
                    case Types.UnitToUnit: return "U";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Case-sensitive: "g" and "u" reach the default and yield Unknown, as do null and empty
        /// text.
        /// </summary>
        public PttType(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Value = Types.Unknown;
                return;
            }

            switch (value)
            {
                case "G":
                    Value = Types.Group;
                    return;
                case "U":
                    Value = Types.UnitToUnit;
                    return;
                default:
                    Value = Types.Unknown;
                    return;
            }
        }

        public PttType(Types value)
        {
            Value = value;
        }
    }
}

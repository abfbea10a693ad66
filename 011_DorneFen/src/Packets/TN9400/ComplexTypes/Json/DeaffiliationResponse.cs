/*
 * Converts one-letter deaffiliation result codes from JSON messages to and from the Responses
 * enum. The string constructor sets Value from a code and DipString turns Value back into one, so
 * "N", "S" and "U" round-trip unchanged.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class DeaffiliationResponse
    {
        public enum Responses
        {
            Unknown,
            Success,
            NotAuthorized
        }

        public Responses Value;

        public string DipString
        {
            get
            {
                // Any Value not listed, including an integer cast to the enum outside its members,
                // is written as "U".
                switch (Value)
                {
                    case Responses.NotAuthorized: return "N";
                    case Responses.Success: return "S";
                    case Responses.Unknown:
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// Codes are compared case-sensitively; null, empty and unrecognised input all leave Value
        /// as Unknown rather than throwing.
        /// </summary>
        public DeaffiliationResponse(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                this.Value = Responses.Unknown;
                return;
            }

            switch (value)
            {
                case "N":
                    this.Value = Responses.NotAuthorized;
                    return;
                case "S":
                    this.Value = Responses.Success;
                    return;
                case "U":
                    this.Value = Responses.Unknown;
                    return;
                default:
                    this.Value = Responses.Unknown;
                    return;
            }
        }

        public DeaffiliationResponse(Responses value)
        {
            Value = value;
        }
    }
}

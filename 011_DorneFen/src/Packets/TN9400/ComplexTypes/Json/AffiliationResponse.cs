/*
 * Translates between the one-letter affiliation result codes carried in JSON messages and the
 * Responses enum, in both directions. The string constructor reads a code into Value, and
 * DipString writes Value back as a code, so "F", "S" and "U" survive a round trip unchanged.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class AffiliationResponse
    {
        public enum Responses
        {
            Unknown,
            Success,
            Forbidden
        }

        public Responses Value;

        public string DipString
        {
            get
            {
                // Unknown and any integer cast to the enum outside its named members both come out
                // as "U".
                switch (Value)
                {
                    case Responses.Forbidden: return "F";
                    case Responses.Success: return "S";
                    case Responses.Unknown:
                    default: return "U";
                }
            }
        }


        /// <summary>
        /// Matching is case-sensitive: "s" reaches the default and yields Unknown, as do null and
        /// the empty string, so bad input never throws.
        /// </summary>
        public AffiliationResponse(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                this.Value = Responses.Unknown;
                return;
            }

            switch (value)
            {
                case "F":
                    this.Value = Responses.Forbidden;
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

        public AffiliationResponse(Responses value)
        {
            Value = value;
        }
    }
}

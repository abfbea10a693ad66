/*
 * Maps one-letter push-to-talk result codes to the Responses enum and back. The constructor
 * accepts "N", "S" and "Q" case-sensitively and DipString writes them back, so those three
 * round-trip; Unknown is written as "U".
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class PttReason
    {
        public enum Responses
        {
            Unknown,
            Success,
            NotAuthorized,
            Queued
        }

        public Responses Value;

        public string DipString
        {
            get
            {
                switch (Value)
                {
                    // Unknown has no case of its own and the default turns it into "U".
                    case Responses.NotAuthorized: return "N";
                    case Responses.Success: return "S";
                    case Responses.Queued: return "Q";
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// "U" has no case either, so it reaches the default and yields Unknown, matching what
        /// DipString writes for Unknown; null, empty and lower-case input end the same way.
        /// </summary>
        public PttReason(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Value = Responses.Unknown;
                return;
            }

            switch (value)
            {
                case "N":
                    Value = Responses.NotAuthorized;
                    return;
                case "S":
                    Value = Responses.Success;
                    return;
                case "Q":
                    Value = Responses.Queued;
                    return;
                default:
                    Value = Responses.Unknown;
                    return;
            }
        }

        public PttReason(Responses value)
        {
            Value = value;
        }
    }
}

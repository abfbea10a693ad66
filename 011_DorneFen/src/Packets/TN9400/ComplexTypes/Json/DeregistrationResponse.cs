/*
 * Maps one-letter deregistration result codes to the Responses enum and back. The string
 * constructor parses a code into Value and DipString renders it again; "N", "S" and "O" round-trip
 * exactly, while Unknown is written as "U".
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class DeregistrationResponse
    {
        public enum Responses
        {
            Unknown,
            Success,
            NotAuthorized,
            OtherReason
        }

        public Responses Value;

        public string DipString
        {
            get
            {
                // Unknown has no case of its own and reaches the default, giving "U".
                switch (Value)
                {
                    case Responses.NotAuthorized: return "N";
                    case Responses.Success: return "S";
                    case Responses.OtherReason: return "O";
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// No case handles "U"; it reaches the default and gives Unknown, the same as null, empty
        /// or any other text, so reading back "U" still round-trips. Matching is case-sensitive.
        /// </summary>
        public DeregistrationResponse(string value)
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
                case "O":
                    this.Value = Responses.OtherReason;
                    return;
                default:
                    this.Value = Responses.Unknown;
                    return;
            }
        }

        public DeregistrationResponse(Responses value)
        {
            Value = value;
        }
    }
}

/*
 * Maps one-letter registration result codes to the Responses enum and back. The string constructor
 * parses "F", "S" and "O" case-sensitively, and DipString writes those same letters, so they
 * round-trip; Unknown is written as "U".
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class RegistrationResponse
    {
        public enum Responses
        {
            Unknown,
            Success,
            Forbidden,
            OtherReason
        }

        public Responses Value;

        public string DipString
        {
            get
            {
                switch (Value)
                {
                    // Unknown has no case of its own and reaches the default, giving "U".
                    case Responses.Forbidden: return "F";
                    case Responses.Success: return "S";
                    case Responses.OtherReason: return "O";
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// No case handles "U"; it reaches the default and gives Unknown, as do null, empty and
        /// lower-case input, so reading back a written "U" still yields Unknown.
        /// </summary>
        public RegistrationResponse(string value)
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
                case "O":
                    this.Value = Responses.OtherReason;
                    return;
                default:
                    this.Value = Responses.Unknown;
                    return;
            }
        }

        public RegistrationResponse(Responses value)
        {
            Value = value;
        }
    }
}

/*
 * Converts one-letter call end reason codes to the Reasons enum and back. The constructor reads
 * "O", "F", "T" and "P" case-sensitively, with anything else, null or empty giving Unknown, and
 * DipString writes the enum out as a letter again.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class EndReason
    {
        public enum Reasons
        {
            Unknown,
            TerminatedByOriginator,
            Faded,
            TimedOut,
            PreEmpted
        }

        public Reasons Value;

        public string DipString
        {
            get
            {
                switch (Value)
                {
                    // Each named reason is written as the same letter the constructor reads for
                    // it, so "F", "P", "O" and "T" round-trip exactly.
                    case Reasons.Faded: return "F";
                    case Reasons.PreEmpted: return "P";
                    case Reasons.TerminatedByOriginator: return "O";
                    case Reasons.TimedOut: return "T";
                    default: return "T";
                }
            }
        }

        /// <summary>
        /// Lower-case letters are not accepted: "f" reaches the default and gives Unknown, just as
        /// null, empty or longer text does, and nothing throws.
        /// </summary>
        public EndReason(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Value = Reasons.Unknown;
                return;
            }

            switch (value)
            {
                case "O":
                    Value = Reasons.TerminatedByOriginator;
                    return;
                case "F":
                    Value = Reasons.Faded;
                    return;
                case "T":
                    Value = Reasons.TimedOut;
                    return;
                case "P":
                    Value = Reasons.PreEmpted;
                    return;
                default:
                    Value = Reasons.Unknown;
                    return;
            }
        }

        public EndReason(Reasons value)
        {
            Value = value;
        }
    }
}

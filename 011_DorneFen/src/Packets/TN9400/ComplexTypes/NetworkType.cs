/*
 * Maps a one-letter network code to an enum value and writes it back as that value's integer text.
 * "d", "p" and "m" are compared without regard to case, so "D" also yields Dmr.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes
{
    public class NetworkType
    {
        public enum NetworkTypes
        {
            Na = -1,
            Dmr,
            P25,
            MptOrMptIp
        }


        public NetworkType.NetworkTypes Value;

        /// <summary>
        /// The integer follows the enum order starting from Na at -1: Dmr gives "0", P25 "1" and
        /// MptOrMptIp "2".
        /// </summary>
        public string DipString { get { return ((int)Value).ToString(); } }

        public NetworkType(String value)
        {
            if (String.IsNullOrEmpty(value))
            {
                Value = NetworkTypes.Na;
                return;
            }
            if (0 == String.Compare("d", value, true))
            {
                Value = NetworkTypes.Dmr;
                return;
            }
            if (0 == String.Compare("p", value, true))
            {
                Value = NetworkTypes.P25;
                return;
            }
            if (0 == String.Compare("m", value, true))
            {
                Value = NetworkTypes.MptOrMptIp;
                return;
            }
            // Any other text is not rejected; it lands on Na just as a null or empty value does.
            Value = NetworkTypes.Na;
        }


        public NetworkType(NetworkTypes value)
        {
            Value = value;
        }
    }
}

/*
 * Maps a one-letter direction code to an enum value and writes it back as that value's integer
 * text. Only "r" and "t" are recognised, without regard to case; null, empty and any other string
 * all give Na.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes
{
    public class Direction
    {
        public enum Directions
        {
            Na = -1,
            ReceivedFromRadio,
            TransmittedToRadio
        }


        public Direction.Directions Value;

        /// <summary>
        /// Writes the number, not the letter: ReceivedFromRadio gives "0", TransmittedToRadio "1"
        /// and Na "-1".
        /// </summary>
        public string DipString { get { return ((int)Value).ToString(); } }

        public Direction(String value)
        {
            if (String.IsNullOrEmpty(value))
            {
                Value = Directions.Na;
                return;
            }
            if (0 == String.Compare("r", value, true))
            {
                Value = Directions.ReceivedFromRadio;
                return;
            }
            if (0 == String.Compare("t", value, true))
            {
                Value = Directions.TransmittedToRadio;
                return;
            }
            Value = Directions.Na;
        }


        public Direction(Directions value)
        {
            Value = value;
        }
    }
}

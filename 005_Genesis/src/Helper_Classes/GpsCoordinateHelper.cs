namespace Genesis.Helper_Classes
{
    using System;

    /// <summary>
    /// Helper class for converting between Decimal Degress and Degrees, Minutes, Seconds representations of GPS coordinates.
    /// </summary>
    public class GpsCoordinateHelper
    {

        public const int FORMAT_DEGREES = 0x0;
        public const int FORMAT_DEGREES_MINUTES_SECONDS = 0x1;

        public static double DecimalPartFromDecimalDegrees(double coordinate)
        {
            return Math.Abs(coordinate) - Math.Abs(GpsCoordinateHelper.DegreesFromDecimalDegrees(coordinate));
        }

       private static double DecimalMinutesFromDecimalDegrees(double coordinate)
        {
            double decimalPart = GpsCoordinateHelper.DecimalPartFromDecimalDegrees(coordinate);
            
                return decimalPart = decimalPart * 60; //converting to minutes
        }

        /// <summary>
        /// Gets the Minutes from decimal degrees.
        /// </summary>
        /// <param name="coordinate">The coordinate.</param>
        public static int MinutesFromDecimalDegrees(double coordinate)
        {
            return (int)Math.Floor(GpsCoordinateHelper.DecimalMinutesFromDecimalDegrees(coordinate));
        }

        /// <summary>
        /// Gets the Seconds from decimal degrees.
        /// </summary>
        /// <param name="coordinate">The coordinate.</param>
        public static double SecondsFromDecimalDegrees(double coordinate)
        {
            //get minutes
            double decimalMinutes = GpsCoordinateHelper.DecimalMinutesFromDecimalDegrees(coordinate);
            //reduce to decimal portion only
            double decimalPortion = decimalMinutes - Math.Floor(decimalMinutes);
            //convert to seconds
                return decimalPortion = decimalPortion * 60;
        }

        /// <summary>
        /// Gets the Degrees from decimal degrees.
        /// </summary>
        /// <param name="coordinate">The coordinate.</param>
        public static int DegreesFromDecimalDegrees(double coordinate)
        {
            int sign = (coordinate < 0) ? -1 : 1;
            return ((int)Math.Floor(Math.Abs(coordinate)) * sign);
        }

        /// <summary>
        /// Gets the decimal degrees from degrees minutes seconds.
        /// </summary>
        /// <param name="degrees">The degrees.</param>
        /// <param name="minutes">The minutes.</param>
        /// <param name="seconds">The seconds.</param>
        public static double DecimalDegreesFromDegreesMinutesSeconds(int degrees, int minutes, double seconds)
        {
            int sign = (degrees < 0) ? -1 : 1;
            return sign * (Math.Abs(degrees) + (minutes / 60.0) + (seconds / 3600.0));
        }

        public static string FormatForDisplay(double coordinate, int format)
        {

            if (format != GpsCoordinateHelper.FORMAT_DEGREES)
            {
                return DegreeMinutesSecondsDisplayString(coordinate);
            }
            return string.Format("{0:0.00000000}º", coordinate);

        }

        private static string DegreeMinutesSecondsDisplayString(double coordinate)
        {
            return string.Format("{0}º {1:00}' {2:00.000}\"",
                (coordinate < 0 ? "-" : "") + Math.Abs(GpsCoordinateHelper.DegreesFromDecimalDegrees(coordinate)),
                GpsCoordinateHelper.MinutesFromDecimalDegrees(coordinate),
                GpsCoordinateHelper.SecondsFromDecimalDegrees(coordinate));
        }

    }
}

/*
 * Static helpers that turn durations, DateTime and DateTimeOffset values, and OLE Automation date
 * numbers into display strings, and that build SQL date literals. The display helpers take
 * patterns and separators from CultureInfo.CurrentCulture. They extend each other in a chain: the
 * millisecond form adds to the second form, which adds to the minute form, which adds to the
 * date-and-hour form. The SQL helpers instead build a fixed yyyy-MM-dd HH:mm:ss.fff layout that
 * ignores the culture. The class is sealed with a private constructor, so it is used only through
 * its static members.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

namespace Genesis
{
    /// <summary>
    /// Handles localization of formatted strings
    /// </summary>
    public sealed class Localization
    {
        /// <summary>
        /// GetDaysHoursMinutesString
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static string GetDaysHoursMinutesString(int minutes)
        {
            // The TimeSpan splits the minutes into Days, Hours and Minutes. For example, 1501
            // minutes gives 1 day, 1 hour and 1 minute, written as "1 day, 1 hour, 1 minute".
            System.TimeSpan t = new System.TimeSpan(0, minutes, 0);
            //  Build the
            //  corresponding time span value string using the components.
            StringBuilder sb = new StringBuilder();
            // A unit is written only when it is at least 1, so 0 or a negative count gives an
            // empty string and 120 gives just "2 hours". The unit words are fixed English text in
            // any culture.
            if (t.Days >= 1)
            {
                sb.Append(t.Days.ToString());
                if (t.Days > 1)
                {
                    sb.Append(" days");
                }
                else
                {
                    sb.Append(" day");
                }
                t = t.Subtract(new System.TimeSpan(t.Days, 0, 0, 0));
            }
            if (t.Hours >= 1)
            {
                // The comma goes in only after an earlier unit, so 61 minutes gives "1 hour, 1
                // minute" with no leading comma.
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(t.Hours.ToString());
                if (t.Hours > 1)
                {
                    sb.Append(" hours");
                }
                else
                {
                    sb.Append(" hour");
                }
                t = t.Subtract(new System.TimeSpan(0, t.Hours, 0, 0));
            }
            if (t.Minutes >= 1)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(t.Minutes.ToString());
                if (t.Minutes > 1)
                {
                    sb.Append(" minutes");
                }
                else
                {
                    sb.Append(" minute");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// GetShortDateString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetShortDateString(System.DateTime dt)
        {
            // ToString with the short date pattern also uses the current culture, so both the
            // pattern and its separators follow the user's settings.
            StringBuilder sb = new StringBuilder(dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeHourString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeHourString(System.DateTime dt)
        {
            // The hour is 24-hour and padded to two digits, so 9 p.m. gives "21" and 9 a.m. gives
            // "09" after the date and a space.
            StringBuilder sb = new StringBuilder(dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            sb.Append(" ");
            sb.Append(dt.Hour.ToString("d2"));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeHourString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeHourString(System.DateTimeOffset dt)
        {
            // Formats the value's own clock time and offset date, without converting to local
            // time.
            StringBuilder sb = new StringBuilder(dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            sb.Append(" ");
            sb.Append(dt.Hour.ToString("d2"));
            return sb.ToString();
        }

        public static string GetDateTimeMDHString(System.DateTime dt)
        {
            // Starts from the culture's short date, then deletes the year together with one
            // adjacent separator. With M/d/yyyy the trailing separator and year go; with yyyy/M/d
            // the leading year and separator go. Month and day are left in the culture's order
            // before the hour.
            StringBuilder sb = new StringBuilder(dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            string sep = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            sb = sb.Replace(sep + dt.Year.ToString(), string.Empty);
            sb = sb.Replace(dt.Year.ToString() + sep, string.Empty);
            sb = sb.Replace(sep + dt.Year.ToString() + sep, string.Empty);
            sb.Append(" ");
            sb.Append(dt.Hour.ToString("d2"));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeMinuteString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeMinuteString(System.DateTime dt)
        {
            // Appends the culture's time separator and two-digit minutes, so "... 21" becomes "...
            // 21:05" when the separator is a colon.
            StringBuilder sb = new StringBuilder(GetDateTimeHourString(dt));
            sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator);
            sb.Append(dt.Minute.ToString("d2"));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeMinuteString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeMinuteString(System.DateTimeOffset dt)
        {
            StringBuilder sb = new StringBuilder(GetDateTimeHourString(dt));
            sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator);
            sb.Append(dt.Minute.ToString("d2"));
            return sb.ToString();
        }

														/// <summary>
        /// GetDateTimeMinuteStringFromUniversal, which is really double, not
        /// DateTime since there is no UniversalTime in .NET.
        /// </summary>
        /// <param name="utc"></param>
        /// <returns></returns>
        public static string GetDateTimeMinuteStringFromUniversal(double utc)
        {
            // FromOADate reads utc as an OLE Automation date: whole days plus a fraction of a day,
            // so a fraction of .5 is noon.
            System.DateTime dt = System.DateTime.FromOADate(utc);
            string tStr = "";
            string fmt = CultureInfo.CurrentCulture.DateTimeFormat.UniversalSortableDateTimePattern;
            DateTimeStyles styles = DateTimeStyles.AssumeUniversal;
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            // Formatting with the universal sortable pattern and parsing back with AssumeUniversal
            // treats the clock time as UTC and returns it converted to local time. At UTC+2, a
            // value holding 10:00 comes back as 12:00. Fractions of a second are dropped because
            // the pattern stops at seconds.
            tStr = dt.ToString(fmt);
            dt = DateTime.ParseExact(tStr, fmt, dtfi, styles);
            // Returns the local value in the current culture's default date-and-time format.
            return dt.ToString();
        }

														/// <summary>
        /// GetDateTimeFromUniversal, which is really double, not
        /// DateTime since there is no UniversalTime in .NET.
        /// </summary>
        /// <param name="utc"></param>
        /// <returns></returns>
        public static System.DateTime GetDateTimeFromUniversal(double utc)
        {
            System.DateTime dt = System.DateTime.FromOADate(utc);
            string tStr = "";
            string fmt = CultureInfo.CurrentCulture.DateTimeFormat.UniversalSortableDateTimePattern;
            DateTimeStyles styles = DateTimeStyles.AssumeUniversal;
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            tStr = dt.ToString(fmt);
            dt = DateTime.ParseExact(tStr, fmt, dtfi, styles);
            // Same round trip as GetDateTimeMinuteStringFromUniversal, but returns the local
            // DateTime itself instead of text.
            return dt;
        }

        /// <summary>
        /// GetDateTimeSecondString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeSecondString(System.DateTime dt)
        {
            // Extends the minute string with the time separator and two-digit seconds.
            StringBuilder sb = new StringBuilder(GetDateTimeMinuteString(dt));
            sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator);
            sb.Append(dt.Second.ToString("d2"));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeSecondString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeSecondString(System.DateTimeOffset dt)
        {
            StringBuilder sb = new StringBuilder(GetDateTimeMinuteString(dt));
            sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator);
            sb.Append(dt.Second.ToString("d2"));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeMillisecondString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeMillisecondString(System.DateTime dt)
        {
            // Milliseconds are padded to three digits after a fixed period, not the culture's
            // decimal separator, so 5 ms gives ".005".
            StringBuilder sb = new StringBuilder(GetDateTimeSecondString(dt));
            sb.Append(".");
            sb.Append(dt.Millisecond.ToString("d3"));
            return sb.ToString();
        }

        /// <summary>
        /// GetDateTimeMillisecondString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDateTimeMillisecondString(System.DateTimeOffset dt)
        {
            StringBuilder sb = new StringBuilder(GetDateTimeSecondString(dt));
            sb.Append(".");
            sb.Append(dt.Millisecond.ToString("d3"));
            return sb.ToString();
        }
        /// <summary>
        /// GetSqlDateTimeOffsetMillisecondString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetSqlDateTimeOffsetMillisecondString(System.DateTimeOffset dt)
        {
            // The invariant culture keeps digits and separators fixed, and HH gives 24-hour time.
            StringBuilder sb = new StringBuilder(dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            sb.Append(".");
            sb.Append(dt.Millisecond.ToString("d3"));
            // Hours and Minutes are printed as absolute values, so the sign comes from the whole
            // offset. An offset of -5:30 gives " -05:30", and a zero offset gets a plus sign.
            sb.Append(string.Format(" {0}{1}:{2}", dt.Offset.TotalMilliseconds < 0 ? "-" : "+", Math.Abs(dt.Offset.Hours).ToString("0#"), Math.Abs(dt.Offset.Minutes).ToString("0#")));
            // Wraps the text in single quotes, for example '... 14:30:05.005 +02:00', ready to be
            // placed in SQL text.
            return string.Format("'{0}'", sb.ToString());
        }

        /// <summary>
        /// GetSQLDateTimeString
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetSQLDateTimeString(System.DateTime dt)
        {
            // Builds the yyyy-MM-dd HH:mm:ss.fff layout from padded numeric fields, with no quotes
            // and no culture dependence; hour 7 becomes "07" and 5 ms becomes ".005".
            StringBuilder sb = new StringBuilder();
            sb.Append(dt.Year.ToString("d4"));
            sb.Append("-");
            sb.Append(dt.Month.ToString("d2"));
            sb.Append("-");
            sb.Append(dt.Day.ToString("d2"));
            sb.Append(" ");
            sb.Append(dt.Hour.ToString("d2"));
            sb.Append(":");
            sb.Append(dt.Minute.ToString("d2"));
            sb.Append(":");
            sb.Append(dt.Second.ToString("d2"));
            sb.Append(".");
            sb.Append(dt.Millisecond.ToString("d3"));
            return sb.ToString();
        }

        /// <summary>
        /// GetSQLDateTimeStringWithConvert
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetSQLDateTimeStringWithConvert(System.DateTime dt)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(dt.Year.ToString("d4"));
            sb.Append("-");
            sb.Append(dt.Month.ToString("d2"));
            sb.Append("-");
            sb.Append(dt.Day.ToString("d2"));
            sb.Append(" ");
            sb.Append(dt.Hour.ToString("d2"));
            sb.Append(":");
            sb.Append(dt.Minute.ToString("d2"));
            sb.Append(":");
            sb.Append(dt.Second.ToString("d2"));
            sb.Append(".");
            sb.Append(dt.Millisecond.ToString("d3"));

            // SQL Server's CONVERT style 121 reads exactly the yyyy-mm-dd hh:mi:ss.mmm layout
            // built above, whatever the server's language settings.
            return "Convert(datetime, '" + sb.ToString() + "', 121)";
        }

        /// <summary>
        /// Get DateTimePicker format that is local.
        /// </summary>
        /// <returns></returns>
        public static string GetDateTimePickerFormat()
        {
            // Joins the short date and short time patterns with a space, for use as a
            // DateTimePicker custom format in the current culture.
            StringBuilder sb = new StringBuilder();
            sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            sb.Append(" ");
            sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            return sb.ToString();
        }

        /// <summary>
        /// tryParseDoubleInvariant
        /// </summary>
        /// <param name="value"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TryParseDoubleInvariant(string value, out double result)
        {
            // NumberStyles.Any with the invariant format accepts a period decimal point, comma
            // group separators, signs, exponents and parentheses. So "1,234.5" gives 1234.5 and
            // "(5)" gives -5 in any user culture, and a failure returns false with result 0.
            return double.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo,
                out result);
        }

        #region Constructors

        /// <summary>
        /// private constructor to prevent instantiation, since all members are static.
        /// </summary>
        private Localization() { }

        #endregion
    }
}

/*
 * Turns a 9-byte timestamp block into a DateTime that the packet decoders attach to each message.
 * The block holds month, day, a 16-bit year, hour, minute, second and a 16-bit millisecond.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    using System;

    public class MessageDate
    {
        private int Year;
        private int Month;
        private int Day;
        
        private int Hour;
        private int Minute;
        private int Second;
        private int Millisecond;

        public DateTime Timestamp;

        public MessageDate()
	    {
	    }

        public MessageDate(byte [] bytes)
        {
            Month = (int)bytes[0];
            Day = (int)bytes[1];

            Year = (int)bytes[2] << 8;
            Year |= (int)bytes[3];

            Hour = (int)bytes[4];
            Minute = (int)bytes[5];
            Second = (int)bytes[6];

            Millisecond = (int)bytes[7] << 8;
            Millisecond |= (int)bytes[8];

            // Any out-of-range part, such as month 0 or millisecond 1000, makes DateTime throw,
            // and the current local time is used instead. An all-zero block from a short packet
            // lands here.
            try
            {
                Timestamp = new DateTime(Year, Month, Day, Hour, Minute, Second, Millisecond);
            }
            catch
            {
                Timestamp = DateTime.Now;
            }
        }

        /// <summary>
        /// A parsed value has DateTimeKind.Unspecified, which ToLocalTime treats as UTC.
        /// </summary>
        public void ToLocal()
        {
            Timestamp = Timestamp.ToLocalTime();
        }
    }
}

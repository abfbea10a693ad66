/*
 * Holds a timestamp from a JSON message both as the raw text and as a DateTimeOffset, parsed once
 * when the object is built.
 */
using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes.Json
{
    [Serializable]
    public class DipDateTime
    {
        private string stringValue;
        private DateTimeOffset dateTimeValue;

        /// <summary>
        /// DateTimeOffset.Parse follows the current culture; null throws ArgumentNullException and
        /// unparseable text throws FormatException, aborting construction of the enclosing
        /// notification.
        /// </summary>
        public DipDateTime(string dateTimeValue)
        {
            this.stringValue = dateTimeValue;
            this.dateTimeValue = DateTimeOffset.Parse(dateTimeValue);
        }

        public DateTimeOffset DateTimeValue
        {
            get
            {
                return this.dateTimeValue;
            }
        }

        public string StringValue
        {
            get
            {
                return this.stringValue;
            }
        }
    }
}

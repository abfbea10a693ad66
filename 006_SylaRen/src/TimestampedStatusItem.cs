/*
 * Holds a key and a value with an expiry moment fixed at construction as SystemTime.Now plus the
 * given lifespan; TimeStamp returns that expiry rather than the creation time.
 */
using System;
using Genesis;

namespace SylaRen
{
    public class TimestampedStatusItem
    {
        private DateTime timestamp;
        private String key;
        private String value;

        public DateTime TimeStamp
        {
            get { return this.timestamp; }
        }

        public Boolean Expired
        {
            // The comparison is strictly later: with a 30-second lifespan, the item is still live
            // exactly 30 seconds after creation and expired just after.
            get { return (SystemTime.Now > this.timestamp); }
        }

        public String Key
        {
            get { return this.key; }
        }

        public String Value
        {
            get { return this.value; }
        }

        public TimestampedStatusItem(String key, String value, TimeSpan timespan)
        {
            this.key = key;
            this.value = value;
            this.timestamp = SystemTime.Now;
            this.timestamp = this.timestamp.Add(timespan);
        }
    }
}

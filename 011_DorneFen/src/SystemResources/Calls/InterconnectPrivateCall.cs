/*
 * Holds a subscriber identifier and the local time at which the object was created. CallId and
 * Started are filled in later through the internal setters, and IsExpired measures the age of the
 * object against that creation time.
 */
using System;

namespace DorneFen.SystemResources.Calls
{
    public class InterconnectPrivateCall
    {
        public long SubscriberUniq;
        public string CallId;
        public DateTime LocalTimestamp;
        public bool Started;

        public InterconnectPrivateCall(long subscriberUniq)
        {
            SubscriberUniq = subscriberUniq;
            LocalTimestamp = DateTime.Now;
        }

        internal void SetStarted()
        {
            Started = true;
        }

        internal void SetCallId(string callId)
        {
            CallId = callId;
        }

        /// <summary>
        /// The call counts as expired only once the elapsed time is strictly greater than the
        /// timeout. With a timeout of 30, the call is still unexpired at exactly 30 seconds after
        /// construction.
        /// </summary>
        internal bool IsExpired(int callStartTimoutSeconds)
        {
            var elapsedSeconds = DateTime.Now.Subtract(LocalTimestamp).TotalSeconds;
            return (elapsedSeconds > callStartTimoutSeconds);
        }
    }
}

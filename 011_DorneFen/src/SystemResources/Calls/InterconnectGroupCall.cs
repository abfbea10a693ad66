/*
 * Tracks one group's interconnect call: when it was first seen locally, its call id and whether it
 * has started.
 */
using System;
namespace DorneFen.SystemResources.Calls
{
    public class InterconnectGroupCall
    {
        public long GroupUniq;
        public string CallId;
        public DateTime LocalTimestamp;
        public bool Started;

        public InterconnectGroupCall(long groupUniq)
        {
            GroupUniq = groupUniq;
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
        /// True only once strictly more than the given seconds have passed since construction. With
        /// 120, a call exactly 120 s old is not yet expired.
        /// </summary>
        internal bool IsExpired(int callStartTimoutSeconds)
        {
            return DateTime.Now.Subtract(LocalTimestamp).TotalSeconds > callStartTimoutSeconds;
        }
    }
}

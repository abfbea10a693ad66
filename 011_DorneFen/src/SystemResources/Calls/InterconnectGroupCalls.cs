/*
 * Keeps pending and active interconnect calls per group, keyed by group `Uniq`. A group enters the
 * list on a channel grant or a PTT request, and is marked started when a second event arrives for
 * it. Entries that never start are dropped after 120 s, and the check runs only when one of the
 * query methods is called. Call end removes an entry by call id.
 */
using System.Collections.Generic;
namespace DorneFen.SystemResources.Calls
{
    public class InterconnectGroupCalls
    {
        const int CallStartTimoutSeconds = 120;

        public SortedList<long, InterconnectGroupCall> Calls;

        public InterconnectGroupCalls()
        {
            Calls = new SortedList<long, InterconnectGroupCall>();
        }
        /// <summary>
        /// Prunes unstarted calls older than the timeout first, so a stale entry never answers
        /// true.
        /// </summary>
        internal bool GroupInInterconnectCall(long groupUniq)
        {
            CheckExpiredCalls();
            return Calls.ContainsKey(groupUniq);
        }

        internal bool CallIdInInterconnectCall(string callId)
        {
            CheckExpiredCalls();
            for (int i = 0; i < Calls.Count; i++)
            {
                if (Calls.Values[i].CallId == callId)
                    return true;
            }
            return false;
        }

        void RemoveCall(long groupUniq)
        {
            if (Calls.ContainsKey(groupUniq))
                Calls.Remove(groupUniq);
        }

        /// <summary>
        /// Removes only the first entry whose call id matches. A null id matches entries whose id
        /// was never set.
        /// </summary>
        void RemoveCall(string callId)
        {
            for (int i = 0; i < Calls.Count; i++)
            {
                if (Calls.Values[i].CallId == callId)
                {
                    Calls.RemoveAt(i);
                    return;
                }
            }
        }

        void CheckExpiredCalls()
        {
            // Walks backwards so that `RemoveAt` does not shift unvisited entries past the index.
            for (int i = Calls.Count - 1; i >= 0; i--)
            {
                if (!Calls.Values[i].Started && Calls.Values[i].IsExpired(CallStartTimoutSeconds))
                    Calls.RemoveAt(i);
            }
        }

        void AddCall(long groupUniq)
        {
            RemoveCall(groupUniq);
            InterconnectGroupCall dipCall = new InterconnectGroupCall(groupUniq);
            Calls.Add(groupUniq, dipCall);
        }

        /// <summary>
        /// The first grant for a group creates an unstarted entry. A later grant for the same group
        /// marks it started.
        /// </summary>
        internal void ProcessGRP_V_CH_GRANT(long groupUniq)
        {
            if (!Calls.ContainsKey(groupUniq))
            {
                AddCall(groupUniq);
                return;
            }
            Calls[groupUniq].SetStarted();
        }

        /// <summary>
        /// A new group gets an entry with the call id but not started. An existing group gets the
        /// id and is marked started.
        /// </summary>
        internal void ProcessRenviRexCallPttRequest(long groupUniq, string callId)
        {
            if (!Calls.ContainsKey(groupUniq))
            {
                AddCall(groupUniq);
                Calls[groupUniq].SetCallId(callId);
            }
            else
            {
                Calls[groupUniq].SetCallId(callId);
                Calls[groupUniq].SetStarted();
            }
        }

        /// <summary>
        /// Never creates an entry. It only marks an already tracked group as started.
        /// </summary>
        internal void ProcessGRP_V_REQ(long groupUniq)
        {
            if (Calls.ContainsKey(groupUniq))
                Calls[groupUniq].SetStarted();
        }

        internal void ProcessCallEnd(string callId)
        {
            RemoveCall(callId);
        }
    }
}

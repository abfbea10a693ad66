/*
 * Keeps interconnect calls per subscriber, keyed by subscriber `Uniq`. PSTN, answer and dial
 * requests each create a fresh entry, and a channel grant marks it started. A PTT request only
 * attaches a call id to a subscriber already tracked. Deny and cancel remove entries by
 * subscriber, and call end removes one by call id. Unstarted entries older than 120 s are pruned
 * when the query methods run.
 */
using System.Collections.Generic;
namespace DorneFen.SystemResources.Calls
{
    public class InterconnectPrivateCalls
    {
        const int CallStartTimoutSeconds = 120;

        public SortedList<long, InterconnectPrivateCall> Calls;

        public InterconnectPrivateCalls()
        {
            Calls = new SortedList<long, InterconnectPrivateCall>();
        }

        /// <summary>
        /// Prunes expired unstarted calls before checking, so the answer reflects only live
        /// entries.
        /// </summary>
        internal bool SubscriberInInterconnectCall(long subscriberUniq)
        {
            CheckExpiredCalls();
            return Calls.ContainsKey(subscriberUniq);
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

        void RemoveCall(long subscriberUniq)
        {
            if (Calls.ContainsKey(subscriberUniq))
                Calls.Remove(subscriberUniq);
        }

        /// <summary>
        /// Removes only the first entry whose call id matches.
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
            // Iterates in reverse so removals do not skip entries.
            for (int i = Calls.Count - 1; i >= 0; i--)
            {
                if (!Calls.Values[i].Started && Calls.Values[i].IsExpired(CallStartTimoutSeconds))
                    Calls.RemoveAt(i);
            }
        }

        /// <summary>
        /// Removes any existing entry first, because `SortedList.Add` throws on a duplicate key.
        /// The earlier call id and state are discarded.
        /// </summary>
        void AddCall(long subscriberUniq)
        {
            RemoveCall(subscriberUniq);
            InterconnectPrivateCall dipCall = new InterconnectPrivateCall(subscriberUniq);
            Calls.Add(subscriberUniq, dipCall);
        }

        /// <summary>
        /// Each of these request handlers replaces the subscriber's entry with a new one.
        /// </summary>
        internal void ProcessTELE_INT_PSTN_REQ(long subscriberUniq)
        {
            AddCall(subscriberUniq);
        }

        internal void ProcessTELE_INT_ANS_RSP(long subscriberUniq)
        {
            AddCall(subscriberUniq);
        }

        /// <summary>
        /// Only marks a tracked subscriber as started. An unknown subscriber is ignored.
        /// </summary>
        internal void ProcessTELE_INT_CHAN_GRANT(long subscriberUniq)
        {
            if (Calls.ContainsKey(subscriberUniq))
                Calls[subscriberUniq].SetStarted();
        }

        internal void ProcessTELE_INT_DIAL_REQ(long subscriberUniq)
        {
            AddCall(subscriberUniq);
        }

        /// <summary>
        /// Returns false when the subscriber is not tracked, or has just expired in the prune.
        /// Otherwise it stores the call id and returns true. Unlike the group version, it never
        /// creates an entry and never marks one started.
        /// </summary>
        internal bool ProcessRenviRexCallPttRequest(long subscriberUniq, string callId)
        {
            if (!SubscriberInInterconnectCall(subscriberUniq))
                return false;

            Calls[subscriberUniq].SetCallId(callId);
            return true;
        }

        /// <summary>
        /// A deny and a cancel both drop the subscriber's entry. A missing entry is a no-op.
        /// </summary>
        internal void ProcessDENY_RSP(long subscriberUniq)
        {
            RemoveCall(subscriberUniq);
        }

        internal void ProcessCAN_SRV_REQ(long subscriberUniq)
        {
            RemoveCall(subscriberUniq);
        }

        /// <summary>
        /// Ends the call by id, since the end event carries the call id rather than the subscriber.
        /// </summary>
        internal void ProcessCallEnd(string callId)
        {
            RemoveCall(callId);
        }
    }
}

/*
 * Holds inbound service requests until they are claimed, in one list per kind: group, private and
 * interconnect. Each list is keyed in practice by the requesting subscriber's `Uniq`. Upsert
 * replaces any earlier entry for that subscriber. The matching Get method is a take: it returns
 * the entry and removes it in one step. The lists are private and only grow through Upsert, so
 * each list holds at most one entry per subscriber.
 */
using System;
using System.Collections.Generic;
using DALMEZA.TrunkingSingleBlock.Inbound;


namespace DorneFen.SystemResources
{
    public class BufferedIspHandler
    {
        /// <summary>
        /// Linear lists rather than dictionaries, so every lookup scans from the start.
        /// </summary>
        private List<BufferedGroupIsp> BufferedGroupIsps;
        private List<BufferedPrivateIsp> BufferedPrivateIsps;
        private List<BufferedInterconnectIsp> BufferedInterconnectIsps;

        public BufferedIspHandler()
        {
            BufferedGroupIsps = new List<BufferedGroupIsp>();
            BufferedPrivateIsps = new List<BufferedPrivateIsp>();
            BufferedInterconnectIsps = new List<BufferedInterconnectIsp>();
        }

        #region Group ISPs

        /// <summary>
        /// Calls the Get method only for its side effect of removing an existing entry, and
        /// discards the result. It then appends, so the new request replaces the old one.
        /// </summary>
        public void UpsertBufferedGroupIsp(BufferedGroupIsp bgi)
        {
            GetBufferedGroupIspBySubscriberUniq(bgi.Subscriber.Uniq);
            BufferedGroupIsps.Add(bgi);
        }

        /// <summary>
        /// Removes the match before returning it, so a second call for the same subscriber returns
        /// null until another Upsert.
        /// </summary>
        public BufferedGroupIsp GetBufferedGroupIspBySubscriberUniq(long subscriberUniq)
        {
            for (int i = 0; i < BufferedGroupIsps.Count; i++)
            {
                BufferedGroupIsp bgi = BufferedGroupIsps[i];
                if (bgi.Subscriber.Uniq == subscriberUniq)
                {
                    BufferedGroupIsps.RemoveAt(i);
                    return bgi;
                }
            }

            return null;
        }
        #endregion

        #region Private ISPs

        /// <summary>
        /// Same replace-then-append pattern as the group version.
        /// </summary>
        public void UpsertBufferedPrivateIsp(BufferedPrivateIsp bgi)
        {
            GetBufferedPrivateIspBySubscriberUniq(bgi.Subscriber.Uniq);
            BufferedPrivateIsps.Add(bgi);
        }

        /// <summary>
        /// Take semantics again: a found entry leaves the list.
        /// </summary>
        public BufferedPrivateIsp GetBufferedPrivateIspBySubscriberUniq(long subscriberUniq)
        {
            for (int i = 0; i < BufferedPrivateIsps.Count; i++)
            {
                BufferedPrivateIsp bgi = BufferedPrivateIsps[i];
                if (bgi.Subscriber.Uniq == subscriberUniq)
                {
                    BufferedPrivateIsps.RemoveAt(i);
                    return bgi;
                }
            }

            return null;
        }
        #endregion

        #region Interconnect Private ISPs

        /// <summary>
        /// Same replace-then-append pattern, so a subscriber has at most one pending interconnect
        /// request.
        /// </summary>
        public void UpsertBufferedInterconnectPrivateIsp(BufferedInterconnectIsp bgi)
        {
            GetBufferedInterconnectPrivateIspBySubscriberUniq(bgi.Subscriber.Uniq);
            BufferedInterconnectIsps.Add(bgi);
        }

        /// <summary>
        /// Takes an `int` uniq, unlike the `long` used by the other two lookups, and removes the
        /// entry it returns.
        /// </summary>
        public BufferedInterconnectIsp GetBufferedInterconnectPrivateIspBySubscriberUniq(int subscriberUniq)
        {
            for (int i = 0; i < BufferedInterconnectIsps.Count; i++)
            {
                BufferedInterconnectIsp bgi = BufferedInterconnectIsps[i];
                if (bgi.Subscriber.Uniq == subscriberUniq)
                {
                    BufferedInterconnectIsps.RemoveAt(i);
                    return bgi;
                }
            }

            return null;
        }
        #endregion
    }

    #region Buffered ISPs

    /// <summary>
    /// Common fields for every buffered request. `Subscriber.Uniq` is the value the handler matches
    /// on.
    /// </summary>
    public class BufferedIsp
    {
        public DateTimeOffset Dt;
        public P25Site Site;
        public P25Subscriber Subscriber;

        public BufferedIsp(DateTimeOffset dt, P25Site site, P25Subscriber subscriber)
        {
            Dt = dt;
            Site = site;
            Subscriber = subscriber;
        }

    }

    public class BufferedGroupIsp : BufferedIsp
    {
        public P25Group Group;
        public GRP_V_REQ Isp;

        public BufferedGroupIsp(DateTimeOffset dt, P25Site site, P25Subscriber subscriber, P25Group group, GRP_V_REQ isp) : base(dt, site, subscriber)
        {
            Group = group;
            Isp = isp;
        }
    }

    public class BufferedPrivateIsp : BufferedIsp
    {
        public P25Subscriber Target;
        public UU_V_REQ Isp;

        public BufferedPrivateIsp(DateTimeOffset dt, P25Site site, P25Subscriber subscriber, P25Subscriber target, UU_V_REQ isp) : base(dt, site, subscriber)
        {
            Target = target;
            Isp = isp;
        }
    }

    public class BufferedInterconnectIsp : BufferedIsp
    {
        /// <summary>
        /// Stays empty when the three-argument constructor is used.
        /// </summary>
        public string DialedNumber = string.Empty;

        public BufferedInterconnectIsp(DateTimeOffset dt, P25Site site, P25Subscriber subscriber) : base(dt, site, subscriber)
        {
        }
        public BufferedInterconnectIsp(DateTimeOffset dt, P25Site site, P25Subscriber subscriber, string dialedNumber) : base(dt, site, subscriber)
        {
            DialedNumber = dialedNumber;
        }

    }

    #endregion
}

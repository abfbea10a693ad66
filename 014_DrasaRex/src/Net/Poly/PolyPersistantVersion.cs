/*
 * Stores a version's filtered messages in a HugeQueue opened at the given storage path, so they
 * build up even with no reader, and saves that queue when the version closes. Send only appends to
 * the queue. The one subscriber returned by Subscribe is built over the same queue and reads from
 * it. The inherited fAvailable flag lets only one subscriber hold the version at a time.
 */
using System.Collections.Generic;
using System.Diagnostics;
using DrasaRex.CMAF;

namespace DrasaRex.Net.Poly
{
    public class PolyPersistantVersion : PolyVersion
    {
        private DrasaRex.Collections.HugeQueue fQ;


        public PolyPersistantVersion(PolyTitle title, string path, ICMAFFilter filter)
            : base(title, filter)
        {
            fQ = new DrasaRex.Collections.HugeQueue();
            fQ.StoragePath = path;
            fQ.StoreSize = 10000;
            fQ.Open();
            Trace.WriteLine("Loaded: " + path + " Elements :" + fQ.Count.ToString());
        }

        public override void Close()
        {
            fQ.Save();
            base.Close();
        }


        public override void Send(object data)
        {
            byte[] temp = GetBytes(data);
            if (temp.Length > 0)
            {
                fQ.Enqueue(temp);
            }
        }

        internal override PolySubscriber Subscribe()
        {
            if (!fAvailable)
            {
                return null;
            }
            fAvailable = false;
            PolySubscriber ps = new PolySubscriber(this, fQ);
            lock (fSubscribers)
            {
                fSubscribers.Add(ps);
            }
            return ps;
        }

        internal override void Unsubscribe(PolySubscriber sub)
        {
            lock (fSubscribers)
            {
                // Only a successful removal reopens the slot, so unsubscribing an unknown or
                // already removed subscriber leaves the version unavailable.
                if (fSubscribers.Remove(sub))
                {
                    fAvailable = true;
                }
            }
        }

    }
}

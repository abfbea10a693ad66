/*
 * Delivers filtered messages only to subscribers present when a message is sent, each with its own
 * ThreadQueue, and keeps nothing for later subscribers. Any number may subscribe, since fAvailable
 * is never cleared here.
 */
using System.Collections.Generic;
using DrasaRex.Collections;
using DrasaRex.CMAF;

namespace DrasaRex.Net.Poly
{
    public class PolyVolatileVersion : PolyVersion
    {

        public PolyVolatileVersion(PolyTitle title, ICMAFFilter filter)
            : base(title, filter)
        {
        }

        public override void Send(object data)
        {
            byte[] temp = GetBytes(data);
            if (temp.Length > 0)
            {
                // The lock stops Subscribe and Unsubscribe from changing the list while it is
                // enumerated, which would throw. The same array is enqueued for every subscriber.
                lock (fSubscribers)
                {
                    foreach (PolySubscriber ps in fSubscribers)
                    {
                        ps.Enqueue(temp);
                    }
                }
            }

        }

        internal override PolySubscriber Subscribe()
        {            
            PolySubscriber ps = new PolySubscriber(this, new ThreadQueue());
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
                fSubscribers.Remove(sub);                
            }
        }
    }

    
}

/*
 * Holds what every version of a title shares: the owning title and the filter that turns outgoing
 * objects into bytes. Delivery and subscriber handling are left to subclasses, which call GetBytes
 * in Send. SendToSource forwards bytes to the title's Feedback event.
 */
using System;
using System.Collections.Generic;

namespace DrasaRex.Net.Poly
{
    public abstract class PolyVersion : IDisposable
    {
        protected bool fAvailable = true;
        protected List<PolySubscriber> fSubscribers = new List<PolySubscriber>();
        protected CMAF.ICMAFFilter fFilter;
        protected PolyTitle fTitle;
        public PolyVersion(PolyTitle title, CMAF.ICMAFFilter filter)
        {
            fTitle = title;
            fFilter = filter;
        }


        protected byte[] GetBytes(object data)
        {
            byte[] result = fFilter.PassBytes(data);
            // A null filter result becomes an empty array, so subclasses only need a Length check
            // to skip such messages.
            if (result == null)
            {
                result = new byte[0];
            }
            return result;
        }

        public bool Available
        {
            get
            {
                return fAvailable;
            }
        }

        public abstract void Send(object data);

        internal abstract PolySubscriber Subscribe();
        internal abstract void Unsubscribe(PolySubscriber sub);


        public virtual void Close()
        {
            
        }

        public void Dispose()
        {
            Close();
        }

        internal void SendToSource(byte[] data)
        {
            fTitle.SendToSource(data);
        }
    }
}

using System;
using DrasaRex.Collections;

namespace DrasaRex.Net.Poly
{
    /// <summary>
    /// One subscriber of a version: the version puts the messages into its queue, the subscriber
    /// takes them out. Close gives the version back.
    /// </summary>
    public class PolySubscriber
    {
        private PolyVersion fVersion;
        private IThreadQueue fQ;

        public PolySubscriber(PolyVersion version, IThreadQueue q)
        {
            fVersion = version;
            fQ = q;
        }

        public void Enqueue(byte[] data)
        {
            fQ.Enqueue(data);
        }

        public long WaitForCount(int ms)
        {
            return fQ.WaitForCount(ms);
        }

        public byte[] Dequeue()
        {
            return (byte[])fQ.Dequeue();
        }

        public void Close()
        {
            fVersion.Unsubscribe(this);
        }
    }

    public class PolySubscribeEventArgs : EventArgs
    {
        private PolySubscriber fSubscriber;

        public PolySubscribeEventArgs(PolySubscriber subscriber)
        {
            fSubscriber = subscriber;
        }

        public PolySubscriber Subscriber { get { return fSubscriber; } }
    }
}

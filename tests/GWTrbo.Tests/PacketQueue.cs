using System;
using Genesis.Collections;

namespace GWTrbo.Tests
{
    /// <summary>Waits on the packets a connection or module puts out.</summary>
    internal static class PacketQueue
    {
        /// <summary>The first packet of type T that is wanted, the others passed over; null once the seconds have passed.</summary>
        public static T Next<T>(ThreadQueue queue, int seconds, Func<T, bool> wanted) where T : class
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                T packet = queue.WaitforCount(100) > 0 ? queue.Dequeue() as T : null;
                if (packet != null && wanted(packet))
                {
                    return packet;
                }
            }
            return null;
        }
    }
}

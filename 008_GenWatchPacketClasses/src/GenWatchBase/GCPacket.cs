using System;
using System.Threading;

namespace GenWatchBase
{
    /// <summary>
    /// The header that every packet passed between the modules carries (who sent it, for whom, what
    /// kind, when), and a count of the holders that still use it: each holder calls Increment when
    /// it takes the packet and Decrement when it is done with it.
    /// </summary>
    [Serializable]
    public class GCPacket : IGCPacket
    {
        public bool Core { get; set; }

        public string ControllerType { get; set; }

        public string Message { get; set; }

        public string Namespace { get; set; }

        public string PacketType { get; set; }

        public uint Sequence { get; set; }

        public string Source { get; set; }

        public string Target { get; set; }

        public string Version { get; set; }

        public double TimeStamp { get; set; }

        private int references;

        public void Increment()
        {
            Interlocked.Increment(ref references);
        }

        public void Decrement()
        {
            Interlocked.Decrement(ref references);
        }
    }
}

using System;
using Genesis.Collections;

namespace GW_Trbo
{
    public abstract class TrboConnection
    {
        public enum Sources { RfControlStation = 0, IPSC = 1, CapacityPlus = 2, ConnectPlus, LinkedCapacityPlus, NONE }

        public TrboConnection(ref ThreadQueue genericPacketsOut, Sources type)
        {
        }

        public virtual void Start() { }
        public virtual void Stop() { }
        public virtual void Dispose() { }
        public abstract bool SendISWPacket(ISWPacketQueueObject iswpkt, ref ISWPacketQueueObject.Statuses commandStatus);
    }
}

using System;
using System.Net.Sockets;

namespace DrasaRex.Net
{
    public class UDPReceiverEventArgs : EventArgs
    {
        GETQueueRecord fQueueRecord;
        public GETQueueRecord QueueRecord { get { return fQueueRecord; } }

        public bool Enqueue { get { return fEnqueue; } set { fEnqueue = value; } }
        bool fEnqueue = true;

        public UDPReceiverEventArgs(GETQueueRecord qr) { fQueueRecord = qr; }
    }

    /// <summary>
    /// Delegate used for the QueueRecordReceived event
    /// </summary>
    public delegate void UDPReceiverEventHandler(object sender, UDPReceiverEventArgs e);

    [Serializable()]
    public class GETQueueRecord : NetQueueRecord
    {
    }

    /// <summary>
    /// Genesis' UDP receiver (005) handing out its datagrams as NetQueueRecords: each is stamped
    /// and raised as PacketReceived when it is taken from the queue.
    /// </summary>
    public class UDPReceiver : Genesis.Net.UDPReceiver
    {
        public new event NetReceiverEventHandler PacketReceived;

        public new NetQueueRecord Dequeue()
        {
            Genesis.Net.UPDQueueRecord rec = base.Dequeue();
            NetQueueRecord qr = new NetQueueRecord();
            qr.endpoint = rec.endpoint;
            qr.data = rec.data;
            if (PacketReceived != null) PacketReceived(this, new NetReceiverEventArgs(qr));
            return qr;
        }
    }
}

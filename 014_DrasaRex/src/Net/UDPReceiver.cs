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
}

/*
 * Receives UDP datagrams on a background thread and buffers them in a ThreadQueue, from which
 * callers take them with Dequeue. Open binds a UdpClient and starts the worker thread. The worker
 * waits two seconds, then loops on a blocking Receive: it queues each non-empty packet, updates
 * the counters and raises PacketReceived. Close ends the loop by closing the socket. Only the
 * queue takes part in serialization, through Save and Load.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Genesis.Net
{
    /// <summary>
    /// Accepts and queues UDP packets received on port specified in Open().
    /// Call Dequeue() to get UDP message
    /// </summary>
    [Serializable()]
    public class UDPReceiver
    {
        [NonSerialized()]
        private UdpClient fClient;

        [NonSerialized()]
        private Thread fThread;
        [NonSerialized()]
        private bool fDone;
        [NonSerialized()]
        private int fPort;
        [NonSerialized()]
        private int fByteCount;
        [NonSerialized()]
        private int fPacketCount;

        /// <summary>
        /// Raised on the worker thread after each packet is queued, so the next Receive waits until
        /// the handlers return.
        /// </summary>
        public event EventHandler PacketReceived;

        private Genesis.Collections.ThreadQueue Q;

        public UDPReceiver()
        {
            Q = new Genesis.Collections.ThreadQueue();
        }

        public void Save(string filename)
        {
            Q.Save(filename);
        }

        public void Load(string filename)
        {
            Q.Load(filename);
        }

        public void Open(int port)
        {
            fPort = port;
            fClient = new UdpClient(fPort);

            fDone = false;
            fThread = new Thread(new ThreadStart(ThreadWorker));
            fThread.Priority = System.Threading.ThreadPriority.Highest;
            fThread.Name = "UDPReciever" + fPort.ToString();
            fThread.Start();
        }

        public void Open(IPEndPoint localEP)
        {
            fPort = localEP.Port;
            fClient = new UdpClient(localEP);

            fDone = false;
            fThread = new Thread(new ThreadStart(ThreadWorker));
            fThread.Priority = System.Threading.ThreadPriority.Highest;
            fThread.Name = "UDPRecieverEP" + fPort.ToString();
            fThread.Start();
        }

        /// <summary>
        /// Must follow an Open. Closing the client makes the pending Receive fail, which ends the
        /// worker loop; Join waits at most five seconds for the thread to finish.
        /// </summary>
        public void Close()
        {
            fDone = true;
            fClient.Close();
            fThread.Join(5000);
        }

        private void ThreadWorker()
        {
            Thread.Sleep(2000);
            while (!fDone)
            {
                UPDQueueRecord rec = new UPDQueueRecord();

                try
                {
                    rec.data = fClient.Receive(ref rec.endpoint);
                    if (rec.data.Length > 0)
                    {
                        Interlocked.Add(ref fByteCount, rec.data.Length);
                        Interlocked.Increment(ref fPacketCount);
                        Q.Enqueue(rec);
                        if (PacketReceived != null) PacketReceived(this, new EventArgs());
                    }
                }
                catch (ObjectDisposedException)
                {
                    fDone = true;
                }
                catch (SocketException e)
                {
                    // 10004 is the Winsock code for an interrupted call, which a close during
                    // Receive produces. Any other socket error while the loop is still running is
                    // rethrown on the worker thread.
                    if (e.ErrorCode == 10004 || fDone)
                        fDone = true;
                    else
                        throw e;
                }
            }
        }

        public UPDQueueRecord Dequeue()
        {
            return (UPDQueueRecord)Q.Dequeue();
        }

        public int WaitforCount(int ms)
        {
            return Q.WaitforCount(ms);
        }

        public int Count
        {
            get { return Q.Count; }
        }

        /// <summary>
        /// Returns the bytes received since the previous read and resets the count to zero, so two
        /// readers split the total between them.
        /// </summary>
        public int ByteCount
        {
            get
            {
                return Interlocked.Exchange(ref fByteCount, 0);
            }
        }

        public int PacketCount
        {
            get
            {
                return Interlocked.Exchange(ref fPacketCount, 0);
            }
        }
    }

    [Serializable()]
    public class UPDQueueRecord
    {
        public IPEndPoint endpoint;
        public byte[] data;
    }

}

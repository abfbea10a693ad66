/*
 * Relays UDP datagrams through the module framework. Reader starts a UDPReceiver and a worker
 * thread that dequeues each received record, wraps it with UDPReaderClient.Encode as one Send code
 * byte plus the record's own encoding, and publishes it keyed by the sender's address. On the
 * receiving side, UDPReaderClient.DoDataReceive walks the payload code by code, rebuilds each
 * record and raises UDPReaderReceive, whose handlers can clear Forward to reject the data. Close
 * stops the worker thread before closing and nulling the receiver that the thread reads from.
 */
using System;

namespace GET_UDP_Reader
{
    public delegate void UDPReaderEvent(object sender, UDPReaderEventArgs e);

    public class UDPReaderEventArgs : EventArgs
    {
        public bool Forward { get { return fForward; } set { fForward = value; } }
        /// <summary>
        /// Defaults to true, so data is forwarded unless a handler clears it.
        /// </summary>
        private bool fForward = true;
        private DrasaRex.Net.NetQueueRecord fData;

        public UDPReaderEventArgs(DrasaRex.Net.NetQueueRecord data)
        {
            fData = data;
        }

        /// <summary>
        /// Shares the same record as the source but starts with Forward back at true rather than
        /// copying the source's flag.
        /// </summary>
        public UDPReaderEventArgs(UDPReaderEventArgs data) : this(data.fData)
        {
        }

        public byte[] Data { get { return fData.data; } }
        public System.Net.IPEndPoint IPEndPoint { get { return fData.endpoint; } }
        public DateTime ReceivedDateTimeUTC { get { return fData.receivedUTC; } }
    }


    public class UDPReaderClient : DrasaRex.CMAF.CMAFClient
    {
        public const String BaseName = "UDP";

        private enum Codes : byte
        {
            Send = 0
        }

        public event UDPReaderEvent UDPReaderReceive;

        public UDPReaderClient()
        {
            RootName = BaseName;
        }

        override protected void DoDataReceive(DrasaRex.Net.SuperEventArgs e)
        {
            base.DoDataReceive(e);

            System.IO.MemoryStream stream = new System.IO.MemoryStream(e.Data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            // A payload may hold several code-prefixed records, and each Send overwrites e.Reject,
            // so only the last record's Forward decides the outcome.
            while (stream.Position < stream.Length)
            {
                Codes code = (Codes)reader.ReadByte();
                switch (code)
                {
                    case Codes.Send:
                        e.Reject = !Decode(reader);
                        break;
                }
            }
        }

        private bool Decode(System.IO.BinaryReader br)
        {
            DrasaRex.Net.NetQueueRecord rdata = new DrasaRex.Net.NetQueueRecord(br);
            // With no subscribers the record is still read from the stream, which keeps the reader
            // positioned, and it counts as forwarded.
            if (UDPReaderReceive != null)
            {
                UDPReaderEventArgs args = new UDPReaderEventArgs(rdata);
                UDPReaderReceive(this, args);
                return args.Forward;
            }

            return true;
        }

        static public byte[] Encode(DrasaRex.Net.NetQueueRecord data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);
            // The code byte goes first because DoDataReceive reads one code byte before each
            // record.
            bw.Write((byte)Codes.Send);
            data.Encode(bw);

            return stream.ToArray();
        }
    }


    public class Reader : DrasaRex.Module.Reader.Reader, IDisposable
    {
        private DrasaRex.Net.UDPReceiver fUDP;

        private bool fDone;
        private System.Threading.Thread fThread;

        public Reader() { }

        public Reader(DrasaRex.Module.Reader.ServerSettings dir) : base(dir, UDPReaderClient.BaseName)
        {
        }

        public override void Open(DrasaRex.Net.Poly.PolyLibrary library)
        {
            base.Open(library);

            fUDP = new DrasaRex.Net.UDPReceiver();
            fUDP.PacketReceived += new DrasaRex.Net.NetReceiverEventHandler(fUDP_PacketReceived);

            fDone = false;
            fThread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadWorker));
            fThread.Start();

            fUDP.Open(ServerSettings.LocalEndPoint);
        }

        private void fUDP_PacketReceived(Object sender, DrasaRex.Net.NetReceiverEventArgs e)
        {
            OnDataReceived(e);
        }

        private void ThreadWorker()
        {
            while (!fDone)
            {
                // Waits with a bound of 200 rather than indefinitely, so the loop rechecks fDone
                // and can exit after Close sets it.
                if (fUDP.WaitforCount(200) > 0)
                {
                    DrasaRex.Net.NetQueueRecord data = fUDP.Dequeue();

                    PublishData(data.endpoint.Address, UDPReaderClient.Encode(data));
                }
            }
        }

        override public void Close()
        {
            // Set first so the worker loop ends. The thread is joined for up to 5000 ms and
            // aborted otherwise, and only then is fUDP closed and nulled, since the worker
            // dereferences fUDP.
            fDone = true;

            if (fThread != null)
            {
                if (!fThread.Join(5000))
                {
                    fThread.Abort();
                }
                fThread = null;
            }

            if (fUDP != null)
            {
                fUDP.Close();
                fUDP = null;
            }
            base.Close();
        }

        #region IDisposable Support
        void IDisposable.Dispose()
        {
            Close();
        }
        #endregion
    }

    [System.ComponentModel.ToolboxItem(false)]
    public class UDPModule : DrasaRex.Module.NETModule
    {
        public UDPModule()
        {
        }
    }
}

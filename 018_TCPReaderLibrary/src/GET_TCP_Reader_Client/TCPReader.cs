/*
 * Keeps one outgoing TCP link to the configured server alive and relays what arrives onto a
 * published title. The client and its stream are shared between the caller's thread and a
 * background worker, and they are only swapped together under fLock. The worker reads, Send
 * writes, and either may drop the link through Disconnect, after which only the worker reconnects.
 * Link changes go out on the title as connect and disconnect frames in the order they happen, and
 * Dispose adds a close frame after the last disconnect. Open must run before Send has a stream to
 * write to.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Net;
using DrasaRex.Net.Poly;
using TCPReaderLibrary;

namespace GET_TCP_Reader_Client
{
    /// <summary>
    /// A TCP client reader. Open publishes the title TCPClient\&lt;pipe&gt;, connects to the server of
    /// its settings and starts a worker that reads the link; every received block goes through
    /// DoDataReceived, which publishes it as a TCPReaderBase Send frame and raises DataReceived.
    /// While the link is down the worker connects again every ReconnectInterval. Close ends the
    /// link (the title stays for its subscribers); Dispose also closes the title.
    /// </summary>
    public class TCPReader : ITcpReader, IDisposable
    {
        /// <summary>
        /// Shared by every reader. When Open's own connect fails, the first retry also waits this
        /// long, because the worker starts its clock when it starts.
        /// </summary>
        public static TimeSpan ReconnectInterval = new TimeSpan(0, 0, 5);

        public event EventHandler Connection_Closed;
        public event EventHandler Connection_Connect;
        public event EventHandler Connection_Disconnect;
        public event EventHandler Connection_GeneralException;
        public event Handlers.TcpDataReceivedEventHandler DataReceived;
        public event SNMPNotificationEventHandler SNMPEvent;

        protected TCPReaderClientSettings settings;
        protected SuperConnection superConnection;
        private PolyTitle fTitle;
        private TcpClient fClient;
        private NetworkStream fStream;
        private Thread fThread;
        /// <summary>
        /// Close sets it and the worker reads it between blocking reads, so it must be seen across
        /// threads without the lock.
        /// </summary>
        private volatile bool fDone;
        /// <summary>
        /// Guards fClient and fStream, which are always set or cleared as a pair.
        /// </summary>
        private readonly object fLock = new object();

        public TCPReader(TCPReaderClientSettings s)
        {
            settings = s;
            superConnection = new SuperConnection(s.LocalEndPoint.Address, s.LocalEndPoint.Port);
        }

        public bool isConnected
        {
            get { lock (fLock) { return fClient != null && fClient.Connected; } }
        }

        public virtual void Open(PolyLibrary library)
        {
            // The title is published on the first Open only; an Open after Close reuses it and
            // keeps its versions.
            if (fTitle == null && library != null && settings.TCPPipe != null)
            {
                fTitle = library.PublishTitle(TCPReaderClient.ClientBaseName + "\\" + settings.TCPPipe.Pipe);
                CMAFUser[] users = settings.TCPPipe.CMAF != null ? CMAFUser.Translate(settings.TCPPipe.CMAF) : CMAFUser.DefaultCMAFUser();
                foreach (CMAFUser user in users)
                    fTitle.AddVersion(user.Name, user.Persistant, new DefaultCMAFFilter());
            }
            // Cleared so that a reader closed earlier can run its worker again.
            fDone = false;
            // This first attempt runs on the caller's thread and may block for up to five seconds;
            // a failure only leaves the stream null for the worker to retry.
            Connect();
            fThread = new Thread(ThreadWorker);
            fThread.IsBackground = true;
            fThread.Name = "TCPReader " + superConnection.Address + ":" + superConnection.Port;
            fThread.Start();
        }

        public virtual void Close()
        {
            // Set before the link closes, so the worker, woken from its read, breaks out instead
            // of reconnecting.
            fDone = true;
            Disconnect();
            Thread t = fThread;
            fThread = null;
            // Close is not joined when it runs on the worker itself, such as from an event
            // handler, since that would wait on its own thread; otherwise it waits at most five
            // seconds.
            if (t != null && t != Thread.CurrentThread) t.Join(5000);
            Raise(Connection_Closed);
        }

        public void Send(byte[] data)
        {
            NetworkStream stream;
            // The stream is taken under the lock but written outside it, so a slow write does not
            // hold the lock the worker checks.
            lock (fLock) { stream = fStream; }
            if (stream == null)
            {
                Trace.WriteLine("TCPReader: not connected, " + data.Length + " bytes not sent.");
                return;
            }
            try
            {
                stream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("TCPReader: send failed: " + ex.Message);
                // A failed write drops the link; the worker then finds no stream and reconnects
                // after ReconnectInterval.
                Disconnect();
            }
        }

        protected virtual void DoDataReceived(byte[] data)
        {
            if (fTitle != null) fTitle.Send(TCPReaderBase.EncodeSend(data));
            if (DataReceived != null) DataReceived(this, data);
        }

        private bool Connect()
        {
            TcpClient client = new TcpClient(superConnection.Address.AddressFamily);
            try
            {
                IAsyncResult ar = client.BeginConnect(superConnection.Address, superConnection.Port, null, null);
                // A connect still pending after 5000 ms becomes a timed-out SocketException,
                // handled like any other failure below.
                if (!ar.AsyncWaitHandle.WaitOne(5000)) throw new SocketException((int)SocketError.TimedOut);
                client.EndConnect(ar);
            }
            catch (Exception ex)
            {
                client.Close();
                Trace.WriteLine("TCPReader: connecting to " + superConnection.Address + ":" + superConnection.Port + " failed: " + ex.Message);
                Raise(Connection_GeneralException);
                return false;
            }
            lock (fLock)
            {
                fClient = client;
                fStream = client.GetStream();
            }
            Trace.WriteLine("TCPReader: connected to " + superConnection.Address + ":" + superConnection.Port);
            if (fTitle != null) fTitle.Send(TCPReaderBase.EncodeConnect());
            Raise(Connection_Connect);
            return true;
        }

        private void Disconnect()
        {
            TcpClient client;
            lock (fLock)
            {
                // Taking and clearing the pair under the lock lets only one of two concurrent
                // callers, Send and the worker, close the client and raise Connection_Disconnect.
                client = fClient;
                fClient = null;
                fStream = null;
            }
            if (client == null) return;
            client.Close();
            Trace.WriteLine("TCPReader: disconnected from " + superConnection.Address + ":" + superConnection.Port);
            if (fTitle != null) fTitle.Send(TCPReaderBase.EncodeDisconnect());
            Raise(Connection_Disconnect);
        }

        private void ThreadWorker()
        {
            byte[] buffer = new byte[65536];
            DateTime lastAttempt = DateTime.Now;
            while (!fDone)
            {
                NetworkStream stream;
                lock (fLock) { stream = fStream; }
                if (stream == null)
                {
                    if (DateTime.Now - lastAttempt < ReconnectInterval)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    lastAttempt = DateTime.Now;
                    Connect();
                    continue;
                }
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    count = 0;
                }
                if (fDone) break;
                if (count <= 0)
                {
                    Disconnect();
                    lastAttempt = DateTime.Now;
                    continue;
                }
                // Copied because the 64 KiB buffer is reused by the next read.
                byte[] data = new byte[count];
                Array.Copy(buffer, data, count);
                try
                {
                    DoDataReceived(data);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            // Closing first puts the disconnect frame on the title before the close frame.
            Close();
            if (fTitle != null)
            {
                fTitle.Send(TCPReaderBase.EncodeClose());
                fTitle.Close();
                fTitle = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Subscribes to a published title and feeds its messages to a subclass. Open stops any earlier
 * worker, makes a loopback SuperConnection on Port and starts a background thread. That thread
 * retries Subscribe every 200 ms until it gets a subscriber, raises Connect, then hands each
 * dequeued message with the connection to DoDataReceive. Close sets fDone and joins the thread,
 * which closes the subscriber and raises Disconnect on its way out. Connect, DoDataReceive and
 * Disconnect all run on the worker thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;
using DrasaRex.Net;
using DrasaRex.Net.Poly;

namespace DrasaRex.CMAF
{
    /// <summary>
    /// The subscriber side of a published stream. Open subscribes to the title RootName\PipeName
    /// of the library (the pipe comes from the Settings when it is not set), as soon as it is
    /// published, and raises Connect; a worker thread then hands every message to DoDataReceive.
    /// Close unsubscribes and raises Disconnect.
    /// </summary>
    public class CMAFClient : Component
    {
        private CMAFReaderSetting fSettings = new CMAFReaderSetting();
        private string fRootName = string.Empty;
        private string fPipeName;
        private int fPort;
        private PolyLibrary fLibrary;
        private PolySubscriber fSubscriber;
        private SuperConnection fConnection;
        private Thread fThread;
        /// <summary>
        /// Open and Close write this on the caller's thread and the worker loop reads it, so it is
        /// volatile to make the worker see the change.
        /// </summary>
        private volatile bool fDone;

        public event SuperEventHandler Connect;
        public event SuperEventHandler Disconnect;

        public CMAFReaderSetting Settings
        {
            get { return fSettings; }
            set { fSettings = value; }
        }

        public string RootName
        {
            get { return fRootName; }
            set { fRootName = value; }
        }

        public string PipeName
        {
            get
            {
                // An explicit PipeName wins. Only while it is null is the "Pipe" entry of Settings
                // used, and a non-string entry yields null.
                if (fPipeName == null && fSettings != null && fSettings.ContainsKey(CMAFReaderSetting.PipeSettingName))
                {
                    return fSettings[CMAFReaderSetting.PipeSettingName] as string;
                }
                return fPipeName;
            }
            set { fPipeName = value; }
        }

        /// <summary>
        /// The port of the module server the client is connected to.
        /// </summary>
        public int Port
        {
            get { return fPort; }
            set { fPort = value; }
        }

        public virtual void Open(PolyLibrary library)
        {
            // Close runs first so that a second Open never leaves two workers running.
            Close();
            fLibrary = library;
            fConnection = new SuperConnection(IPAddress.Loopback, fPort);
            fDone = false;
            fThread = new Thread(new ThreadStart(ThreadWorker));
            fThread.IsBackground = true;
            fThread.Name = "CMAFClient " + RootName + "\\" + PipeName;
            fThread.Start();
        }

        public virtual void Close()
        {
            fDone = true;
            if (fThread != null)
            {
                // Join waits for the worker's cleanup, so Close must not be called from the worker
                // itself, for example from DoDataReceive or a Connect handler.
                fThread.Join();
                fThread = null;
            }
        }

        protected virtual void DoDataReceive(SuperEventArgs e)
        {
        }

        private void ThreadWorker()
        {
            while (!fDone)
            {
                if (fSubscriber == null)
                {
                    fSubscriber = fLibrary.Subscribe(RootName + "\\" + PipeName, null);
                    if (fSubscriber == null)
                    {
                        Thread.Sleep(200);
                        continue;
                    }
                    if (Connect != null) Connect(this, new SuperEventArgs(fConnection, null));
                }
                if (fSubscriber.WaitForCount(200) > 0)
                {
                    try
                    {
                        // An exception from DoDataReceive is only traced, so one bad message does
                        // not stop the loop.
                        DoDataReceive(new SuperEventArgs(fConnection, fSubscriber.Dequeue()));
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
            // Disconnect is raised only if a subscription was made. Closing before the title is
            // published raises neither event.
            if (fSubscriber != null)
            {
                fSubscriber.Close();
                fSubscriber = null;
                if (Disconnect != null) Disconnect(this, new SuperEventArgs(fConnection, null));
            }
        }
    }
}

// Stand-in for the radio system's DIP server (TN9400 DIP), which cannot be had here. It listens on
// a loopback endpoint and answers what the DIP reader sends: a login "li:<ver>:<unit>:<prio>[:...]"
// with "li:<ver>:<result>:<channel>" (result 0 when a unit address is given, 1 when not), a
// keep-alive "ka" of a logged-in client with "ka", and "mon:..." of a logged-in client by sending it
// the fed lines from then on. Requests end at a line end or at the end of a read. Fed lines are
// sent as they are, text lines with a line end and JSON objects without ("#" lines and blank lines
// are skipped; "wait <ms>" pauses, "drop" closes every client link, "silent on|off" stops or
// resumes keep-alive answers). It computes nothing of the project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DipServerStandIn
{
    public class DipServer
    {
        private TcpListener fListener;
        private Thread fAcceptThread;
        private volatile bool fDone;
        private volatile bool fSilent;
        private readonly List<Client> fClients = new List<Client>();
        private readonly List<string> fRequests = new List<string>();
        private int fLogins;

        public event Action<string> Log;

        public IPEndPoint LocalEndPoint { get { return (IPEndPoint)fListener.LocalEndpoint; } }

        /// <summary>Every request received so far, in order.</summary>
        public string[] Requests { get { lock (fRequests) return fRequests.ToArray(); } }

        /// <summary>How many logins were answered with success.</summary>
        public int Logins { get { return fLogins; } }

        public void Start(IPEndPoint endPoint)
        {
            fListener = new TcpListener(endPoint);
            fListener.Start();
            fDone = false;
            fAcceptThread = new Thread(AcceptWorker);
            fAcceptThread.IsBackground = true;
            fAcceptThread.Start();
            Write("listening on " + LocalEndPoint);
        }

        public void Stop()
        {
            fDone = true;
            fListener.Stop();
            DropClients();
        }

        /// <summary>Closes the link of every client.</summary>
        public void DropClients()
        {
            lock (fClients)
            {
                foreach (Client c in fClients) c.Tcp.Close();
                fClients.Clear();
            }
            Write("dropped every client link");
        }

        /// <summary>True when a client monitors before the timeout ends (a negative timeout: no end).</summary>
        public bool WaitForMonitor(int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (timeoutMs < 0 || DateTime.Now < end)
            {
                lock (fClients)
                {
                    foreach (Client c in fClients) if (c.Monitoring) return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Sends the lines to every monitoring client (the commands "wait", "drop" and "silent" are
        /// done, not sent); waits up to monitorTimeoutMs for a monitoring client first.
        /// </summary>
        public void Feed(IEnumerable<string> lines, int monitorTimeoutMs)
        {
            if (!WaitForMonitor(monitorTimeoutMs)) Write("no client monitors; lines are sent to none");
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "wait" && words.Length == 2)
                {
                    Thread.Sleep(int.Parse(words[1]));
                }
                else if (words[0] == "drop" && words.Length == 1)
                {
                    DropClients();
                }
                else if (words[0] == "silent" && words.Length == 2)
                {
                    fSilent = words[1] == "on";
                    Write("keep-alive answers " + (fSilent ? "stopped" : "resumed"));
                }
                else
                {
                    lock (fClients)
                    {
                        foreach (Client c in fClients)
                        {
                            if (c.Monitoring) Send(c, line);
                        }
                    }
                }
            }
        }

        private void AcceptWorker()
        {
            while (!fDone)
            {
                TcpClient tcp;
                try
                {
                    tcp = fListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Client c = new Client { Tcp = tcp, Name = tcp.Client.RemoteEndPoint.ToString() };
                lock (fClients) fClients.Add(c);
                Write(c.Name + " connected");
                Thread t = new Thread(() => ReadWorker(c));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void ReadWorker(Client c)
        {
            byte[] buffer = new byte[4096];
            StringBuilder pending = new StringBuilder();
            try
            {
                NetworkStream stream = c.Tcp.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.Append(Encoding.ASCII.GetString(buffer, 0, count));
                    string text = pending.ToString();
                    pending.Clear();
                    foreach (string request in text.Split('\r', '\n'))
                    {
                        if (request.Length > 0) Answer(c, request);
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (fClients) fClients.Remove(c);
            c.Tcp.Close();
            Write(c.Name + " disconnected");
        }

        private void Answer(Client c, string request)
        {
            lock (fRequests) fRequests.Add(request);
            Write(c.Name + " -> " + request);
            string[] items = request.Split(':');
            switch (items[0])
            {
                case "li":
                    string version = items.Length > 1 ? items[1] : "2";
                    bool ok = items.Length > 2 && items[2].Length > 0;
                    lock (fClients)
                    {
                        c.LoggedIn = ok;
                        Send(c, "li:" + version + ":" + (ok ? "0" : "1") + ":" + (fClients.IndexOf(c) + 1));
                    }
                    if (ok) Interlocked.Increment(ref fLogins);
                    break;
                case "ka":
                    if (c.LoggedIn && !fSilent) lock (fClients) Send(c, "ka");
                    break;
                case "mon":
                    c.Monitoring = c.LoggedIn;
                    break;
            }
        }

        private void Send(Client c, string line)
        {
            // Text replies end with a line end; a JSON object ends with its closing brace.
            byte[] data = Encoding.ASCII.GetBytes(line.StartsWith("{") ? line : line + "\n");
            try
            {
                c.Tcp.GetStream().Write(data, 0, data.Length);
                Write(c.Name + " <- " + line);
            }
            catch (Exception ex)
            {
                Write(c.Name + " send failed: " + ex.Message);
            }
        }

        private void Write(string text)
        {
            if (Log != null) Log(DateTime.Now.ToString("HH:mm:ss.fff") + " DipServer: " + text);
        }

        private class Client
        {
            public TcpClient Tcp;
            public string Name;
            public volatile bool LoggedIn;
            public volatile bool Monitoring;
        }
    }
}

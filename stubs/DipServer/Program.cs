// Starts the DIP server stand-in (see DipServer.cs):
//   DipServer <ip:port> [<feed file>]
// The feed file's lines go to the first client that monitors. Then each input line is one of
// "feed <file>", "quit", or a line to send ("drop", "silent on|off" and "wait <ms>" included);
// "quit" or Ctrl+C stops it (at the end of the input it runs on until Ctrl+C).
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace DipServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: DipServer <ip:port> [<feed file>]");
                return 2;
            }
            int colon = args[0].LastIndexOf(':');
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(args[0].Substring(0, colon)), int.Parse(args[0].Substring(colon + 1)));
            DipServer server = new DipServer();
            server.Log += delegate(string text) { lock (server) Console.WriteLine(text); };
            server.Start(endPoint);
            if (args.Length > 1)
            {
                string[] lines = File.ReadAllLines(args[1]);
                Thread feeder = new Thread(() => server.Feed(lines, Timeout.Infinite));
                feeder.IsBackground = true;
                feeder.Start();
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            Thread input = new Thread(delegate()
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line == "quit") break;
                    if (line.StartsWith("feed ")) server.Feed(File.ReadAllLines(line.Substring(5).Trim()), 0);
                    else if (line.Length > 0) server.Feed(new string[] { line }, 0);
                }
                if (line != null) stop.Set();
            });
            input.IsBackground = true;
            input.Start();
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}

/*
 * Stand-in for a TRBO RF control-station radio (see ControlStation.cs), as a console program:
 *   TrboControlStation.exe <loopback address, e.g. 127.0.0.5> [traffic file]
 * It listens at port 8002 of that address. The traffic file is played once an XNL client has logged
 * in; afterwards each line typed is played the same way ("play <file>" plays a file again). "quit",
 * end of input or Ctrl-C stops the radio.
 */
using System;
using System.Net;
using System.Threading;

namespace TrboControlStation
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: TrboControlStation.exe <loopback address> [traffic file]");
                return 1;
            }
            string traffic = args.Length > 1 ? args[1] : null;
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            using (ControlStation station = new ControlStation())
            {
                station.Log += delegate(string line) { Console.WriteLine(line); };
                station.Start(IPAddress.Parse(args[0]));
                TrboRepeater.Program.PlayConsole(station.Play, traffic, "an XNL client to log in", () => station.ConnectedClients > 0, 1000, stop);
                Console.WriteLine("control station stopped");
            }
            return 0;
        }
    }
}

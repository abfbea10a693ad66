// Starts the Millennium modem/receiver stand-in (see MillenniumReceiver.cs):
//   MillenniumReceiver <port> <feed file>
// It listens on 127.0.0.1:<port> (the client's default is 8001) until Ctrl+C, and sends the feed
// to each host once that host has unlocked and initialised the channel.
using System;
using System.Net;

namespace MillenniumReceiverStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: MillenniumReceiver <port> <feed file>");
                return 2;
            }
            MillenniumReceiver receiver = new MillenniumReceiver(MillenniumReceiver.ReadFeed(args[1]));
            receiver.Log += delegate(string text) { lock (receiver) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text); };
            receiver.Run(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0])));
            return 0;
        }
    }
}

// Starts the serial RS-P25 receiver stand-in (see P25SerialReceiver.cs), on Linux:
//   P25SerialReceiver <port path> <feed file>
// e.g. P25SerialReceiver /tmp/p25serial feed.txt, then the client opens the port /tmp/p25serial.
// It runs until Ctrl+C.
using System;

namespace P25SerialReceiverStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: P25SerialReceiver <port path> <feed file>");
                return 2;
            }
            P25SerialReceiver receiver = new P25SerialReceiver(args[1]);
            receiver.Log += delegate(string text) { lock (receiver) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text); };
            receiver.Open(args[0]);
            receiver.Run();
            return 0;
        }
    }
}

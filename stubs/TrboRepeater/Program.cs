/*
 * Stand-in for a TRBO IP Site Connect master repeater (see MasterRepeater.cs), as a console program:
 *   TrboRepeater.exe [-port <udp port, default 50000>] [-peer <master peer id, default 1>] [traffic file]
 * The traffic file is played once a peer has registered; afterwards each line typed is played the
 * same way ("play <file>" plays a file again). "quit", end of input or Ctrl-C stops the repeater:
 * it then answers nothing more, as a repeater that went off the network.
 */
using System;
using System.IO;
using System.Threading;

namespace TrboRepeater
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 50000;
            uint peerId = 1;
            string traffic = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "-peer" && i + 1 < args.Length) peerId = uint.Parse(args[++i]);
                else traffic = args[i];
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            using (MasterRepeater repeater = new MasterRepeater())
            {
                repeater.PeerId = peerId;
                repeater.Log += delegate(string line) { Console.WriteLine(line); };
                repeater.Start(port);
                PlayConsole(repeater.Play, traffic, "a peer to register", () => repeater.RegisteredPeers.Length > 0, 2000, stop);
                repeater.Stop();
                Console.WriteLine("master repeater stopped");
            }
            return 0;
        }

        /// <summary>
        /// Plays the traffic file once ready holds (and settle ms more), then each line typed ("play
        /// <file>" plays a file), until "quit", the end of input or stop; returns once stop is set.
        /// </summary>
        public static void PlayConsole(Action<string> play, string traffic, string waitingFor, Func<bool> ready, int settle, ManualResetEvent stop)
        {
            Thread input = new Thread(delegate()
            {
                if (traffic != null)
                {
                    Console.WriteLine("waiting for " + waitingFor + " before playing " + traffic);
                    while (!ready()) Thread.Sleep(200);
                    Thread.Sleep(settle);
                    PlayFile(play, traffic);
                }
                string line;
                while ((line = Console.In.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.StartsWith("play ")) PlayFile(play, line.Substring(5).Trim());
                    else Play(play, line);
                }
                stop.Set();
            });
            input.IsBackground = true;
            input.Start();
            stop.WaitOne();
        }

        private static void PlayFile(Action<string> play, string file)
        {
            foreach (string line in File.ReadAllLines(file)) Play(play, line);
        }

        private static void Play(Action<string> play, string line)
        {
            try
            {
                play(line);
            }
            catch (Exception ex)
            {
                Console.WriteLine("not played: " + line + " (" + ex.Message + ")");
            }
        }
    }
}

// Starts the provisioning (PMI) server stand-in (see PmiServer.cs):
//   PmiServer [<port> [<user> <password>]]
// It listens on http://127.0.0.1:<port>/pm/pmi/ (port 49220 when none is given), logs each call, and runs until
// "quit" is entered or Ctrl+C. With a user and password it refuses other Basic credentials.
using System;

namespace PmiServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 49220;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: PmiServer [<port> [<user> <password>]]");
                return 1;
            }
            PmiServer server = new PmiServer(port);
            if (args.Length > 2)
            {
                server.User = args[1];
                server.Password = args[2];
            }
            server.Log = s => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + s);
            server.Start();
            Console.WriteLine("PMI stand-in listening on " + server.BaseUri);
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit") { }
            if (line == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            server.Stop();
            return 0;
        }
    }
}

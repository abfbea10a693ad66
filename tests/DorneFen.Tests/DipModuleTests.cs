using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using DipServerStandIn;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Net.Poly;
using GET_TCP_Reader_Client;
using TCPReaderLibrary;
using Xunit;

namespace DorneFen.Tests
{
    /// <summary>
    /// The DIP reader module against the DIP server stand-in on a free loopback port.
    /// </summary>
    public class DipModuleTests : IDisposable
    {
        private readonly DipServer server = new DipServer();
        private readonly PolyLibrary library = new PolyLibrary();
        private readonly DipReaderModule module = new DipReaderModule();

        public DipModuleTests()
        {
            // Port 0 lets the OS pick a free port. The client endpoint reads the real port back
            // from LocalEndPoint, so Start must run before it.
            server.Start(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 0));
            Settings client = new Settings(string.Empty);
            client[RenviRexReaderSettings.UnitAddressSettingName] = "10010001";
            client["LocalEndpoint"] = new IPEndPoint(IPAddress.Parse("127.0.0.1"), server.LocalEndPoint.Port);
            TCPPipeSettings pipe = new TCPPipeSettings();
            pipe.Pipe = "DIP";
            pipe.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
            client[RenviRexReaderSettings.TcpPipeSettingName] = pipe;
            Settings clients = new Settings(string.Empty);
            clients["Reader1"] = client;
            module.Settings["Clients"] = clients;
            module.Library = library;
        }

        public void Dispose()
        {
            module.Close();
            server.Stop();
        }

        /// <summary>
        /// Polls the condition every 50 ms until it holds or timeoutMs passes. The condition is
        /// tested before the deadline, so one that is already true returns at once. False means the
        /// deadline passed with the condition still unmet.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        private int Count(string request)
        {
            return server.Requests.Count(r => r == request);
        }

        [Fact]
        public void Reader_LogsInMonitorsAndKeepsTheLink_AndRepublishesWhatItReads()
        {
            List<string> published = new List<string>();
            DIPReaderClient client = new DIPReaderClient();
            client.Settings[CMAFReaderSetting.PipeSettingName] = "DIP";
            // Whatever is republished on the library's DIP pipe lands here as ASCII. The lock
            // stops the receive thread and the WaitFor polling from touching the list at once.
            client.TCPReaderReceive += delegate(object sender, TCPReaderEventArgs e)
            {
                lock (published) published.Add(Encoding.ASCII.GetString(e.Data));
            };
            client.Open(library);
            try
            {
                module.Open();

                Assert.True(WaitFor(() => Count("mon:a") == 1, 5000), string.Join(" | ", server.Requests));
                // The login must be the first request the server saw, and it must carry the unit
                // address set in the constructor.
                Assert.Equal("li:2:10010001:0", server.Requests[0]);
                Assert.True(WaitFor(() => Count("ka:") >= 2, 15000), string.Join(" | ", server.Requests));
                Assert.True(WaitFor(() => { lock (published) return published.Contains("ka\n"); }, 5000));
                // One login after at least two keep-alives shows the link was kept, not reopened.
                Assert.Equal(1, server.Logins);
            }
            finally
            {
                client.Close();
            }
        }

        [Fact]
        public void Reader_LogsInAgainAfterTheServerDropsTheLink()
        {
            module.Open();
            Assert.True(WaitFor(() => Count("mon:a") == 1, 5000));

            server.DropClients();

            // The reader gets up to 25 s to notice the dropped link and log in and monitor again,
            // leaving exactly two of each.
            Assert.True(WaitFor(() => Count("mon:a") == 2, 25000), string.Join(" | ", server.Requests));
            Assert.Equal(2, server.Logins);
        }

        [Fact]
        public void Reader_TwoChecksAtOnceAfterAMissedKeepAlive_ReopenTheLinkOnce()
        {
            var settings = new RenviRexReaderSettings { UnitAddress = "10010001", LocalEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), server.LocalEndPoint.Port) };
            var reader = (DipReader)module.getReader(settings);
            // Holding each close open for 500 ms widens the window in which the second tick runs
            // while the first is still reopening the link.
            reader.Connection_Closed += delegate { Thread.Sleep(500); };
            reader.Open(null);
            try
            {
                Assert.True(WaitFor(() => Count("mon:a") == 1, 5000), string.Join(" | ", server.Requests));

                // The keep alive went unanswered, and two ticks of the check timer run at once.
                typeof(DipReader).GetField("dtLastKeepAliveSent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reader, DateTime.MinValue);
                reader.ConnectionState = DipReader.ConnectionStates.KeepAliveResponse;
                MethodInfo tick = typeof(DipReader).GetMethod("keepAliveTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance);
                Thread[] ticks = { new Thread(() => tick.Invoke(reader, new object[] { null, null })), new Thread(() => tick.Invoke(reader, new object[] { null, null })) };
                foreach (Thread t in ticks) t.Start();
                foreach (Thread t in ticks) t.Join();

                // The extra second gives a late duplicate reopen time to reach the server before
                // logins are counted. Two logins means the two ticks reopened the link only once.
                Assert.True(WaitFor(() => Count("mon:a") == 2, 5000), string.Join(" | ", server.Requests));
                Thread.Sleep(1000);
                Assert.Equal(2, server.Logins);
            }
            finally
            {
                reader.Dispose();
            }
        }
    }
}

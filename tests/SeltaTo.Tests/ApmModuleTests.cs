/*
 * Runs the UDP reader module and the APM modules together on loopback. The constructor picks a
 * free port and loads GET_UDP_Reader.UDPModule through Module.Create from its assembly file. It
 * gives the module one server bound to that port, with a single client on pipe "APM" and the
 * default CMAF user, shares a PolyLibrary whose storage lives in a temp folder, and opens it;
 * Dispose closes it. Each test sends datagrams from a fresh UDP socket. It then checks either the
 * procedure calls logged by a local SqlServerStandIn.SqlServer, or the events an APMReaderClient
 * raises while reading the same pipe.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Module.Reader;
using DrasaRex.Module.ToSQL;
using DrasaRex.Net.Poly;
using GET_UDP_Reader;
using SeltaTo;
using Xunit;

namespace SeltaTo.Tests
{
    public class ApmModuleTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance keeps each test's storage and DBQ folders apart.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "SeltaToTests" + Guid.NewGuid().ToString("N"));
        readonly PolyLibrary library = new PolyLibrary();
        readonly BaseNETModule reader;
        readonly int port;

        // The UDP reader module, as the host runs it, publishing what it hears on UDP\APM.
        public ApmModuleTests()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            library.DataStoragePath = folder;
            // The module is created from its assembly path and full type name rather than
            // constructed directly.
            reader = (BaseNETModule)DrasaRex.Module.Module.Create(typeof(UDPModule).Assembly.Location, "GET_UDP_Reader.UDPModule");
            ServerSettings server = new ServerSettings();
            server.LocalEndPoint = new IPEndPoint(IPAddress.Loopback, port);
            ClientSettings pipe = new ClientSettings();
            pipe.Pipe = "APM";
            pipe.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
            server.Clients.Add(pipe);
            // Translate turns the server array into the module's settings form; only the entry
            // under ServersSettingName is copied into the module's settings.
            reader.Settings[ServerSettings.ServersSettingName] = ServerSettings.Translate(new ServerSettings[] { server })[ServerSettings.ServersSettingName];
            reader.Library = library;
            reader.Open();
        }

        public void Dispose()
        {
            reader.Close();
        }

        /// <summary>
        /// A single socket bound to an ephemeral loopback port sends every datagram in turn to the
        /// reader's port.
        /// </summary>
        void Send(params byte[][] datagrams)
        {
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                foreach (byte[] d in datagrams) device.Send(d, d.Length, new IPEndPoint(IPAddress.Loopback, port));
        }

        [Fact]
        public void ModuleStoresEveryDatagramAsStoreRawData()
        {
            SqlServerStandIn.SqlServer sql = new SqlServerStandIn.SqlServer(Path.Combine(folder, "sql"));
            // Start(0) lets the server choose its port, which the connection string then reads
            // from sql.Port.
            sql.Start(0);
            string cs = "Data Source=127.0.0.1," + sql.Port + ";Initial Catalog=CALVOLIX_DS;User ID=sa;Password=sa;Connect Timeout=5";
            // The module reads pipe "APM" through one reader entry, "Reader0", and writes to the
            // local server with its DBQ folder kept under the test folder.
            APM_2SQLModule module = new APM_2SQLModule();
            module.Settings[ToSQLModule.ConnectionString] = cs;
            module.Settings[ToSQLModule.DBQPath] = Path.Combine(folder, "DBQ");
            Settings readers = new Settings("ReaderSettings");
            CMAFReaderSetting rs = new CMAFReaderSetting();
            rs[CMAFReaderSetting.PipeSettingName] = "APM";
            readers["Reader0"] = rs;
            module.Settings["ReaderSettings"] = readers;
            module.Library = library;
            module.Open();
            try
            {
                // The lower bound is one second early, so a stored time taken just before this
                // line still falls in range.
                DateTime before = DateTime.UtcNow.AddSeconds(-1);
                List<string> calls = new List<string>();
                // Waits about 10 s at most, in 100 ms steps. The Rx/Tx pair is resent on every
                // tenth round until at least two calls are logged, so a pair sent before the path
                // through the pipe is ready gets another chance.
                for (int i = 0; i < 100 && calls.Count < 2; i++)
                {
                    if (i % 10 == 0) Send(ApmPacketTests.Rx, ApmPacketTests.Tx);
                    Thread.Sleep(100);
                    calls = Recorded(cs);
                }
                Assert.True(calls.Count >= 2);
                // The expected text is the procedure name, then @data as 0x followed by the
                // datagram's bytes in uppercase hex with BitConverter's dashes removed. @dt is
                // dropped because its value varies.
                Assert.Equal("dbo.StoreRawData|@data=0x" + BitConverter.ToString(ApmPacketTests.Rx).Replace("-", ""), Without(calls[0], "@dt"));
                Assert.Equal("dbo.StoreRawData|@data=0x" + BitConverter.ToString(ApmPacketTests.Tx).Replace("-", ""), Without(calls[1], "@dt"));
                // Takes the parameters after '|', then the first one before ';', and skips its
                // four-character "@dt=" prefix, so @dt must be the first parameter logged.
                DateTime dt = DateTime.Parse(calls[0].Split('|')[1].Split(';')[0].Substring(4));
                Assert.InRange(dt, before, DateTime.UtcNow.AddSeconds(1));
            }
            finally
            {
                module.Close();
                sql.Stop();
            }
        }

        [Fact]
        public void ReaderClientClassifiesDatagrams()
        {
            // The client reads the same "APM" pipe and reports each datagram as one of four event
            // kinds. The test waits for Connect before sending anything.
            APMReaderClient client = new APMReaderClient();
            client.PipeName = "APM";
            BlockingCollection<string> events = new BlockingCollection<string>();
            ManualResetEvent connected = new ManualResetEvent(false);
            client.Connect += delegate { connected.Set(); };
            client.RxTrafficPacket += delegate(object s, APMReaderRxTrafficEventArgs e) { events.Add("Rx " + e.Packet.ChannelNumber); };
            client.AntennaIsolationLossTest += delegate(object s, APMReaderRxTrafficEventArgs e) { events.Add("AILT " + e.Packet.ChannelNumber); };
            client.TxTrafficPacket += delegate(object s, APMReaderTxTrafficEventArgs e) { events.Add("Tx " + e.Packet.ChannelNumber); };
            client.UnknownPacket += delegate(object s, APMReaderEventArgs e) { events.Add("Unknown " + e.Data.Length); };
            client.Open(library);
            try
            {
                Assert.True(connected.WaitOne(5000));
                // A 21-byte copy of the 23-byte Tx datagram: longer than an Rx datagram (19 bytes)
                // but not a full Tx. It is expected to be reported as unknown.
                byte[] longer = new byte[21];
                Array.Copy(ApmPacketTests.Tx, longer, 21);
                byte[] status = (byte[])ApmPacketTests.Rx.Clone();
                // The Rx datagram with byte 2 changed is expected to be reported as unknown, still
                // 19 bytes long.
                status[2] = 0x20;
                Send(ApmPacketTests.Rx, ApmPacketTests.Ailt, ApmPacketTests.Tx, longer, status);
                // Events must arrive in sending order: the channel number for the three recognised
                // datagrams, and the byte length for the two unknown ones.
                string[] expected = { "Rx 2", "AILT 0", "Tx 1", "Unknown 21", "Unknown 19" };
                foreach (string e in expected)
                {
                    string got;
                    // Each event gets up to 10 s. A missing one fails with the name of the event
                    // it was waiting for.
                    Assert.True(events.TryTake(out got, 10000), "missing " + e);
                    Assert.Equal(e, got);
                }
            }
            finally
            {
                client.Close();
            }
        }

        // The stored procedure calls the stand-in recorded, as "name|parameters".
        static List<string> Recorded(string cs)
        {
            List<string> calls = new List<string>();
            using (SqlConnection c = new SqlConnection(cs))
            {
                c.Open();
                // Only rows of kind 'procedure' are read, in Id order, which is the order the
                // calls were made.
                using (SqlDataReader r = new SqlCommand("SELECT Statement, Parameters FROM StandInLog WHERE Kind = 'procedure' ORDER BY Id", c).ExecuteReader())
                    while (r.Read()) calls.Add(r.GetString(0) + "|" + r.GetString(1));
            }
            return calls;
        }

        static string Without(string call, string parameter)
        {
            string[] parts = call.Split('|');
            return parts[0] + "|" + string.Join("; ", Array.FindAll(parts[1].Split(new[] { "; " }, StringSplitOptions.None), p => !p.StartsWith(parameter + "=")));
        }
    }
}

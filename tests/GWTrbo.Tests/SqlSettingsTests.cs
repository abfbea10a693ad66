using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Genesis.Collections;
using GenWatchBase;
using GenWatchHelper;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GW_Trbo;
using TrboRepeater;
using Xunit;

namespace GWTrbo.Tests
{
    /// <summary>
    /// The module's TRBO connections read from the GenWatch database on the SQL Server stand-in and
    /// started as the module starts them, behind its licence check: the test hands the collection the
    /// limits and the system that a licence gives.
    /// </summary>
    public class SqlSettingsTests : IDisposable
    {
        /// <summary>
        /// The "N" GUID keeps each test's data files in a separate folder, which Dispose then
        /// deletes recursively.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gw-trbo-sql-" + Guid.NewGuid().ToString("N"));
        private readonly SqlServerStandIn.SqlServer sql;
        private readonly MasterRepeater repeater = new MasterRepeater();
        private ThreadQueue packetsOut = new ThreadQueue();
        private TrboCommCollection connections;

        public SqlSettingsTests()
        {
            sql = new SqlServerStandIn.SqlServer(folder);
            sql.Start(0);
            // "host,port" is SQL Server's server-name form for a TCP port, so this points Database
            // at the port sql.Port reports.
            Database.ServerName = "127.0.0.1," + sql.Port;
            Database.UserName = "gwuser";
            Database.Password = "secret";
            // The schema script is read from the GwDatabase/Schema folder beside the test
            // assembly.
            Database.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GwDatabase", "Schema", "GW.sql")));
        }

        [Fact]
        public void AnEnabledConnectionOfTheLicensedSystemIsReadFromSqlAndJoinsTheMaster()
        {
            repeater.Start(0);
            int localPort;
            // The probe only finds a free port for the connection's LocalPort setting and closes
            // before the connection binds it.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                localPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            // the settings tree of stubs/TrboHost/trbo-settings.sql, on the ports of this run
            string row = "INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES ({0}, 16, {1}, '{2}', '{3}');";
            // The Connection node has ID 1600 under parent 0, and its fields are child rows with
            // Parent 1600.
            string rows = string.Format(row, 1600, 0, "Connection", "Site 1");
            string[] settings = { "Enabled", "1", "Source", "1", "IPAddress", "127.0.0.1", "Port", repeater.Port.ToString(), "LocalPort", localPort.ToString(),
                "PeerID", "100", "RadioID", "100", "WACNID", "BEE00", "SYSTEMID", "1404", "ZoneID", "1", "SiteID", "1", "FirewallTimer", "1" };
            // Each name/value pair becomes one child row. For example, i = 0 gives ID 1601 for
            // Enabled, i = 2 gives 1602 for Source, and the twelfth pair, at i = 22, gives 1612
            // for FirewallTimer.
            for (int i = 0; i < settings.Length; i += 2)
            {
                rows += string.Format(row, 1601 + i / 2, 1600, settings[i], settings[i + 1]);
            }
            Database.ExecuteNonQuery(rows);

            LicenseInfrastructure licence = new LicenseInfrastructure();
            EventLog log = null;
            connections = new TrboCommCollection(ref licence, ref packetsOut, ref log, new ArrayList { "BEE00-1404" });
            Assert.True(connections.GetSettings(1, "16", 0, 1, 0, 0));
            // Reading the settings alone doesn't connect anything; StartConnections has to run
            // before any Peer Connected packet can appear.
            Assert.True(connections.StartConnections());

            Assert.Equal("Site 1", connections[0].Alias);
            // Next gives up after 8 s and returns null, so NotNull is the check that fails if the
            // peer never connects.
            GCPacket connected = Next("[GW3] Peer Connected");
            Assert.NotNull(connected);
            Assert.Equal(new uint[] { 100 }, repeater.RegisteredPeers);
        }

        [Fact]
        public void AConnectionWithoutASourceIsLeftOutAndTheOneBeforeItKeepsItsName()
        {
            string row = "INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES ({0}, 16, {1}, '{2}', '{3}');";
            // Site 2 has no Source row, so it is dropped, leaving one connection that keeps the
            // Site 1 alias.
            Database.ExecuteNonQuery(string.Format(row, 1600, 0, "Connection", "Site 1") + string.Format(row, 1601, 1600, "Enabled", "1")
                + string.Format(row, 1602, 1600, "Source", "1") + string.Format(row, 1603, 1600, "WACNID", "BEE00") + string.Format(row, 1604, 1600, "SYSTEMID", "1404")
                + string.Format(row, 1610, 0, "Connection", "Site 2") + string.Format(row, 1611, 1610, "Enabled", "1")
                + string.Format(row, 1612, 1610, "WACNID", "BEE00") + string.Format(row, 1613, 1610, "SYSTEMID", "1404"));

            LicenseInfrastructure licence = new LicenseInfrastructure();
            EventLog log = null;
            connections = new TrboCommCollection(ref licence, ref packetsOut, ref log, new ArrayList { "BEE00-1404" });
            Assert.True(connections.GetSettings(2, "16", 0, 2, 0, 0));

            Assert.Equal(1, connections.Count);
            Assert.Equal("Site 1", connections[0].Alias);
        }

        private GCPacket Next(string packetType)
        {
            // Only GenWatch3DataPacket items are considered, and the packet is picked by its
            // "Packet Type" field.
            return PacketQueue.Next<GenWatch3DataPacket>(packetsOut, 8, packet => packet.Decoder.Fields["Packet Type"] == packetType);
        }

        public void Dispose()
        {
            if (connections != null)
            {
                connections.StopConnections();
            }
            repeater.Dispose();
            sql.Stop();
            Directory.Delete(folder, true);
        }
    }
}

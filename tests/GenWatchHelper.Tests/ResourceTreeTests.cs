/*
 * Checks that resource lists load as a tree from database rows. Each level's LoadList receives the
 * table filled by the level above and links every row to its parent object there. The test starts
 * a SQL server in a temp folder and loads the schema from GW.sql next to the test assembly. It
 * inserts one WACN-system-zone-site chain plus a system whose WacnUniq matches no WACN, then loads
 * WACNs, systems, zones and sites in that order. The static Database connection settings are
 * cleared in finally.
 */
using System;
using System.Collections;
using System.IO;
using GenWatchHelper.AliasHelper;
using Xunit;

// The tests of this project share the static Database settings (server, user), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenWatchHelper.Tests
{
    public class ResourceTreeTests
    {
        [Fact]
        public void LoadList_BuildsTheWacnSystemZoneSiteTreeFromTheDatabaseRows()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gw-tree-" + Guid.NewGuid().ToString("N"));
            // Start(0) takes a free port, which is read back from Port for the connection string.
            var server = new SqlServerStandIn.SqlServer(folder);
            server.Start(0);
            try
            {
                Database.ServerName = "127.0.0.1," + server.Port;
                Database.UserName = "gwuser";
                Database.Password = "secret";
                Database.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GW.sql")));
                Database.ExecuteNonQuery(@"INSERT INTO RES_WACNs VALUES (1, 'BEE00', 'Metro', 1);
                    INSERT INTO RES_Systems (Uniq, WacnUniq, ID, Alias, IdFormatOption, SystemType, Band, AddChildZones, AddChildTalkgroups, AddChildIds, HasControlSlots, Group_ModulationType, Group_Band,
                        Group_SecurityType, Radio_ModulationType, Radio_Band, Radio_SecurityType, Group_StatusMessageAckByType, Group_EmergencyAckByType)
                        VALUES (10, 1, '1A2', 'County', 4, 1, 2, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1), (11, 9, '001', 'Not under a known WACN', 3, 1, 2, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    INSERT INTO RES_Zones (Uniq, SystemUniq, ID, Alias, SystemGroup, AddChildSites) VALUES (20, 10, 1, 'North', 100, 1);
                    INSERT INTO RES_Sites VALUES (30, 20, 5, 'Hilltop', 1, 40.5, -75.25, 12.5, 2);");

                var wacns = new Hashtable();
                var systems = new Hashtable();
                var zones = new Hashtable();
                var sites = new Hashtable();
                // Order matters: each LoadList needs the parent table already filled.
                Assert.True(WACNResource.LoadList(true, ref wacns));
                Assert.True(SystemResource.LoadList(true, wacns, ref systems));
                Assert.True(ZoneResource.LoadList(true, systems, ref zones));
                Assert.True(SiteResource.LoadList(true, zones, ref sites));

                // The system with WacnUniq 9 has no loaded parent and is left out, so only one
                // remains.
                Assert.Single(systems);
                // Keys are the parent's key and the row's ID joined with a dash.
                var system = (SystemResource)systems["BEE00-1A2"];
                Assert.Equal(SystemResource.IdFormatOptions.f_Hex, system.IdFormatOption);
                // Same checks that the system holds the very WACN object from the parent table.
                Assert.Same(wacns["BEE00"], system.MyWACN);

                // A site key chains WACN BEE00, system 1A2, zone ID 1 and site ID 5.
                var site = (SiteResource)sites["BEE00-1A2-1-5"];
                Assert.Equal("Hilltop", site.Alias);
                Assert.Equal(SiteResource.ChannelKeyTypes.Position, site.ChannelKeyType);
                Assert.Equal(40.5, site.Latitude);
                Assert.Equal(100, site.MyZone.SystemGroup);
                Assert.Equal("Metro", site.MyZone.MySystem.MyWACN.Alias);
            }
            finally
            {
                // Clearing the static settings keeps later tests from reaching this stopped
                // server.
                Database.ServerName = null;
                Database.UserName = null;
                Database.Password = null;
                server.Stop();
                // Deleting the folder can fail while files are still held; that IOException is
                // ignored so cleanup never fails the test.
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}

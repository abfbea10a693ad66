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
            var server = new SqlServerStandIn.SqlServer(folder);
            server.Start(0);
            try
            {
                Database.ServerName = "127.0.0.1," + server.Port;
                Database.UserName = "gwuser";
                Database.Password = "secret";
                Database.ExecuteNonQuery(@"CREATE TABLE RES_WACNs (Uniq int, ID varchar(5), Alias varchar(200), AddChildSystems bit);
                    CREATE TABLE RES_Systems_Full (Uniq int, WacnUniq int, WacnId varchar(5), ID varchar(4), Alias varchar(200), IdFormatOption int, SystemType int, Band int,
                        AddChildZones bit, AddChildTalkgroups bit, AddChildIds bit, HasControlSlots bit, Group_ModulationType int, Group_Band int, Group_SecurityType int,
                        Radio_ModulationType int, Radio_Band int, Radio_SecurityType int, Group_StatusMessageAckByType int, Group_EmergencyAckByType int);
                    CREATE TABLE RES_Zones_Full (Uniq int, SystemUniq int, WacnId varchar(5), SystemId varchar(4), ID int, Alias varchar(200), SystemGroup bigint, AddChildSites bit);
                    CREATE TABLE RES_Sites_Full (Uniq int, ZoneUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, ID int, Alias varchar(200), AddChildChannels bit,
                        Latitude float, Longitude float, CoverageRadius float, ChannelKeyType int);
                    INSERT INTO RES_WACNs VALUES (1, 'BEE00', 'Metro', 1);
                    INSERT INTO RES_Systems_Full VALUES (10, 1, 'BEE00', '1A2', 'County', 4, 1, 2, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1),
                                                        (11, 9, 'FFFFF', '001', 'Not under a known WACN', 3, 1, 2, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    INSERT INTO RES_Zones_Full VALUES (20, 10, 'BEE00', '1A2', 1, 'North', 100, 1);
                    INSERT INTO RES_Sites_Full VALUES (30, 20, 'BEE00', '1A2', 1, 5, 'Hilltop', 1, 40.5, -75.25, 12.5, 2);");

                var wacns = new Hashtable();
                var systems = new Hashtable();
                var zones = new Hashtable();
                var sites = new Hashtable();
                Assert.True(WACNResource.LoadList(true, ref wacns));
                Assert.True(SystemResource.LoadList(true, wacns, ref systems));
                Assert.True(ZoneResource.LoadList(true, systems, ref zones));
                Assert.True(SiteResource.LoadList(true, zones, ref sites));

                Assert.Single(systems);
                var system = (SystemResource)systems["BEE00-1A2"];
                Assert.Equal(SystemResource.IdFormatOptions.f_Hex, system.IdFormatOption);
                Assert.Same(wacns["BEE00"], system.MyWACN);

                var site = (SiteResource)sites["BEE00-1A2-1-5"];
                Assert.Equal("Hilltop", site.Alias);
                Assert.Equal(SiteResource.ChannelKeyTypes.Position, site.ChannelKeyType);
                Assert.Equal(40.5, site.Latitude);
                Assert.Equal(100, site.MyZone.SystemGroup);
                Assert.Equal("Metro", site.MyZone.MySystem.MyWACN.Alias);
            }
            finally
            {
                Database.ServerName = null;
                Database.UserName = null;
                Database.Password = null;
                server.Stop();
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}

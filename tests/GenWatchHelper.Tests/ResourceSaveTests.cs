/*
 * Tests that resources save and load through their Update, Add and Reload calls. The first test
 * checks only the SQL text that Update writes into its ref string. The other four run inside
 * Ui.WithDatabase against a freshly seeded database. They read results back through Reload,
 * SetPropertyValues or direct queries. Parents are added before their children, and Reload is
 * handed the parent object through an OnRequestList delegate.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using GenWatchHelper.AliasHelper;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class ResourceSaveTests
    {
        [Fact]
        public void SavingASiteAndAChannelSendsCoordinatesAndFrequenciesAsFloats()
        {
            // The zone is built in memory and never added; only the SQL text is checked here, so
            // no row for it needs to exist.
            var site = new SiteResource(true, 30, 5, new ZoneResource(false, 0, 1, null)) { Alias = "Hilltop", Latitude = 40.5, Longitude = -75.25 };
            var channel = new ChannelResource(true, 40, 1, 851012500, site);
            string siteSql = null, channelSql = null;
            Assert.True(site.Update(ref siteSql, true, string.Empty));
            Assert.True(channel.Update(ref channelSql, true, string.Empty));
            // Coordinates and the radius are declared as float parameters. Their values appear
            // with a dot and a sign, as 40.5 and -75.25.
            Assert.Contains("@latitude_2 float, @longitude_2 float, @coverageRadius_2 float", siteSql);
            Assert.Contains("@latitude_2 = 40.5, @longitude_2 = -75.25", siteSql);
            // The frequency is written as 851012500 with no decimal part, though it loads back as
            // a double.
            Assert.Contains("@frequency_2 = 851012500", channelSql);
        }

        [Fact]
        public void ASiteAndItsChannelAddedAndUpdatedLoadBackWithTheValuesGiven()
        {
            Ui.WithDatabase(() =>
            {
                var zone = new ZoneResource(true, 0, 1, new SystemResource(true, 1, "1A2", new WACNResource(true, 1, "BEE00")));
                Assert.True(zone.Add(string.Empty));
                var site = new SiteResource(true, 0, 21, zone) { Alias = "Cedar Peak", Latitude = 39.7391, Longitude = -104.9847, CoverageRadius = 12.5 };
                // The zone is added first so the site's parent already has its key when the site
                // row is written.
                Assert.True(site.Add(string.Empty));
                var channel = new ChannelResource(true, 0, 1, 851012500, site) { RxFrequency = 806012500 };
                Assert.True(channel.Add(string.Empty));
                // The latitude change after Add is saved by Update, so the reload must show 41.25
                // rather than 39.7391.
                site.Latitude = 41.25;
                Assert.True(site.Update(string.Empty));

                // Reload looks up its parent through OnRequestList. The delegate fills the table
                // with the zone under its own key string, so the loaded site links back to that
                // object.
                var loaded = new SiteResource(true, site.Uniq, 21, zone) { OnRequestList = (ResourceBase.ResourceTypes type, ref Hashtable list) => list[zone.GetResourceKeyString()] = zone };
                Assert.True(loaded.Reload());
                var loadedChannel = new ChannelResource(true, channel.Uniq, 0, 0, site) { OnRequestList = (ResourceBase.ResourceTypes type, ref Hashtable list) => list[site.GetResourceKeyString()] = site };
                Assert.True(loadedChannel.Reload());

                Assert.Equal(new object[] { "Cedar Peak", 41.25, -104.9847, 12.5 }, new object[] { loaded.Alias, loaded.Latitude, loaded.Longitude, loaded.CoverageRadius });
                Assert.Equal(new[] { 851012500.0, 806012500.0 }, new[] { loadedChannel.Frequency, loadedChannel.RxFrequency });
            });
        }

        [Fact]
        public void AZoneAndASiteAddedTwiceGetTheFirstKeyBackAndStandOnce()
        {
            Ui.WithDatabase(() =>
            {
                var system = new SystemResource(true, 1, "1A2", new WACNResource(true, 1, "BEE00"));
                var zone = new ZoneResource(true, 0, 1, system);
                var zoneAgain = new ZoneResource(true, 0, 1, system);
                Assert.True(zone.Add(string.Empty));
                // The second Add of an equal zone still returns true.
                Assert.True(zoneAgain.Add(string.Empty));
                var site = new SiteResource(true, 0, 21, zone) { Alias = "Cedar Peak" };
                var again = new SiteResource(true, 0, 21, zone) { Alias = "Cedar Peak" };
                Assert.True(site.Add(string.Empty));
                Assert.True(again.Add(string.Empty));

                // Each duplicate takes the key of the row already stored instead of a new one.
                Assert.Equal(new[] { zone.Uniq, site.Uniq }, new[] { zoneAgain.Uniq, again.Uniq });
                Assert.Equal(new[] { ResourceBase.PendingStates.PendingReload, ResourceBase.PendingStates.PendingReload }, new[] { zoneAgain.PendingState, again.PendingState }); // taken from the key breach
                // Counting rows directly proves the duplicates wrote nothing.
                Assert.Equal(new[] { 1, 1 }, new[] { Convert.ToInt32(Database.ExecuteScalar("SELECT COUNT(*) FROM RES_Zones")), Convert.ToInt32(Database.ExecuteScalar("SELECT COUNT(*) FROM RES_Sites")) });
            });
        }

        [Fact]
        public void AnAgencyMovedToAnotherLocationLeavesTheLocationItSharedAsItWas()
        {
            Ui.WithDatabase(() =>
            {
                var north = new LocationResource(false, 1);
                // Reload fills in the location name from row 1, which is seeded as North County.
                Assert.True(north.Reload());
                var fire = new AgencyResource(false, north, 1);
                var police = new AgencyResource(false, north, 2);

                // Both agencies point at the same north object. Moving fire to location 2 must
                // hand it a new location object rather than rename the shared one, or police would
                // report South County too.
                Assert.True(fire.SetPropertyValues(new NameValueCollection { { "AGENCY", "Fire" }, { "LOCATIONUNIQ", "2" } }));

                Assert.Equal(new object[] { 1, "North County" }, new object[] { police.MyLocation.Uniq, police.MyLocation.Location });
                Assert.Equal(new object[] { 2, "South County" }, new object[] { fire.MyLocation.Uniq, fire.MyLocation.Location });
            });
        }

        [Fact]
        public void AStatusValueMovedToAnotherPositionIsSavedThere()
        {
            Ui.WithDatabase(() =>
            {
                var value = new SetResourceValue(SetResourceValue.SetTypes.StatusSet, 1, 0, 2, "Busy", true);
                // The first Update stores the value and gives it a Uniq. The second Update writes
                // the new position to that same row, found by Uniq.
                Assert.True(value.Update(string.Empty));
                value.Position = 3;
                Assert.True(value.Update(string.Empty));

                Assert.Equal(3, Convert.ToInt32(Database.ExecuteScalar("SELECT Position FROM RES_StatusSetValues WHERE Uniq = " + value.Uniq)));
            });
        }
    }
}

using System;
using System.Globalization;
using System.Linq;
using GenWatchHelper.AliasHelper;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class ResourceSaveTests
    {
        [Fact]
        public void SavingASiteAndAChannelSendsCoordinatesAndFrequenciesAsFloats()
        {
            var site = new SiteResource(true, 30, 5, new ZoneResource(false, 0, 1, null)) { Alias = "Hilltop", Latitude = 40.5, Longitude = -75.25 };
            var channel = new ChannelResource(true, 40, 1, 851012500, site);
            string siteSql = null, channelSql = null;
            Assert.True(site.Update(ref siteSql, true, string.Empty));
            Assert.True(channel.Update(ref channelSql, true, string.Empty));
            Assert.Contains("@latitude_2 float, @longitude_2 float, @coverageRadius_2 float", siteSql);
            Assert.Contains("@latitude_2 = 40.5, @longitude_2 = -75.25", siteSql);
            Assert.Contains("@frequency_2 = 851012500", channelSql);
        }

        [Fact]
        public void AddingASiteAndItsChannelLandsTheirRowsAndKeysAndAnUpdateLandsTheNewCoordinates()
        {
            Ui.WithDatabase(() =>
            {
                var site = new SiteResource(true, 0, 5, new ZoneResource(false, 20, 1, null)) { Alias = "Hilltop", Latitude = 40.5, Longitude = -75.25 };
                Assert.True(site.Add(string.Empty));
                var channel = new ChannelResource(true, 0, 1, 851012500, site);
                Assert.True(channel.Add(string.Empty));
                site.Latitude = 41.25;
                Assert.True(site.Update(string.Empty));

                Assert.Equal(1, site.Uniq);
                Assert.Equal(1, channel.Uniq);
                using (var reader = Database.ExecuteReader("SELECT s.ZoneUniq, s.ID, s.Alias, s.Latitude, s.Longitude, c.Frequency FROM RES_Sites s JOIN RES_Channels c ON c.SiteUniq = s.Uniq"))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("20 5 Hilltop 41.25 -75.25 851012500", string.Join(" ", Enumerable.Range(0, 6).Select(i => Convert.ToString(reader[i], CultureInfo.InvariantCulture))));
                    Assert.False(reader.Read());
                }
            });
        }
    }
}

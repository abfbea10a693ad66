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
    }
}

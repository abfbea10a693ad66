/*
 * Pins how the archive-option enum maps to display text and to day counts. Descriptions are read
 * both ways, and text that matches no description returns the first option. The full description
 * list comes back in the order do not archive, one, two, then five weeks, and each option yields
 * its number of days.
 */
using GenEnumerationLib;
using Xunit;

namespace GenEnumerationLib.Tests
{
    public class EnumHelperTests
    {
        [Fact]
        public void DescriptionTextRoundTripsAndUnknownTextFallsBackToFirstOption()
        {
            Assert.Equal("Archive for 2 Weeks", RawDataArchiveOptions.Options.ArchiveForTwoWeeks.getOptionDescription());
            Assert.Equal(RawDataArchiveOptions.Options.ArchiveForFiveWeeks,
                EnumHelper.getOptionFromDescription<RawDataArchiveOptions.Options>("Archive for 5 Weeks"));
            // Text that matches nothing does not throw. It gives DoNotArchive, the option
            // getAllOptions lists first.
            Assert.Equal(RawDataArchiveOptions.Options.DoNotArchive,
                EnumHelper.getOptionFromDescription<RawDataArchiveOptions.Options>("no such text"));
            Assert.Equal(new[] { "Do Not Archive", "Archive for 1 Week", "Archive for 2 Weeks", "Archive for 5 Weeks" },
                EnumHelper.getAllOptions<RawDataArchiveOptions.Options>());
        }

        [Fact]
        public void ArchiveOptionsGiveTheirDayCounts()
        {
            Assert.Equal(0, RawDataArchiveOptions.GetArchiveDaysFromRawDataArchiveOptions(RawDataArchiveOptions.Options.DoNotArchive));
            Assert.Equal(7, RawDataArchiveOptions.GetArchiveDaysFromRawDataArchiveOptions(RawDataArchiveOptions.Options.ArchiveForOneWeek));
            Assert.Equal(14, RawDataArchiveOptions.GetArchiveDaysFromRawDataArchiveOptions(RawDataArchiveOptions.Options.ArchiveForTwoWeeks));
            // Days are whole weeks times seven: five weeks is 5 × 7 = 35.
            Assert.Equal(35, RawDataArchiveOptions.GetArchiveDaysFromRawDataArchiveOptions(RawDataArchiveOptions.Options.ArchiveForFiveWeeks));
        }
    }
}

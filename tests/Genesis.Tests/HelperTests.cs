/*
 * Exercises small static helpers: byte formatting, character filtering of input, IP and email
 * address checks, GPS unit conversion, IMSI masking and running a child process. Each assertion
 * pins an exact output, so the tests double as worked examples of each helper.
 */
using System.Threading.Tasks;
using Genesis.Helper_Classes;
using Genesis.Utility;
using Xunit;

namespace Genesis.Tests
{
    public class HelperTests
    {
        [Fact]
        public void StringHelperWritesBytesAsHexOrDecimal()
        {
            byte[] b = { 0x0A, 0xFF, 0x00 };
            Assert.Equal("0A-FF-00", StringHelper.GetByteString(b, "-", true));
            Assert.Equal("10 255 0", StringHelper.GetByteString(b, " ", false));
        }

        [Fact]
        public void ValidationHelperKeepsAllowedCharactersAndChecksAddresses()
        {
            // With false, the spaces, the tab and the accented letter are all dropped while #, (
            // and ) are kept; with true, a space survives.
            Assert.Equal("Unit7#a(b)", ValidationHelper.GetExtAlphaNumeric(false, "  Unit 7#\u00e9a(b)\t "));
            Assert.Equal("Unit 7", ValidationHelper.GetExtAlphaNumeric(true, "Unit 7"));
            Assert.True(ValidationHelper.IsValidIPAddress("192.168.0.255"));
            Assert.False(ValidationHelper.IsValidIPAddress("192.168.0.256"));
            Assert.True(ValidationHelper.IsValidEmailAddress("ops.team@example.com"));
            Assert.False(ValidationHelper.IsValidEmailAddress("ops team@example"));
        }

        [Fact]
        public void GpsCoordinatesConvertBetweenDecimalAndDegreesMinutesSeconds()
        {
            // The sign covers the whole value: -(33 + 51/60 + 54/3600) = -(33 + 0.85 + 0.015) =
            // -33.865.
            double lat = GpsCoordinateHelper.DecimalDegreesFromDegreesMinutesSeconds(-33, 51, 54.0);
            Assert.Equal(-33.865, lat, 9);
            Assert.Equal(-33, GpsCoordinateHelper.DegreesFromDecimalDegrees(lat));
            Assert.Equal(51, GpsCoordinateHelper.MinutesFromDecimalDegrees(lat));
            Assert.Equal(54.0, GpsCoordinateHelper.SecondsFromDecimalDegrees(lat), 6);
            // The degree mark is º (U+00BA), and the seconds carry three decimals.
            Assert.Equal("-33\u00ba 51' 54.000\"", GpsCoordinateHelper.FormatForDisplay(lat, GpsCoordinateHelper.FORMAT_DEGREES_MINUTES_SECONDS));
        }

        [Fact]
        public void ImsiHelperMasksAllButTheLastFourDigits()
        {
            Assert.True(ImsiHelper.StringContainsImsi("unit 310150123456789 registered"));
            // Only the 15-digit run is masked, as eleven stars followed by its last four digits;
            // the five-digit number is left alone.
            Assert.Equal("unit ***********6789 registered 12345",
                ImsiHelper.ObfuscateImsiInString("unit 310150123456789 registered 12345"));
            Assert.False(ImsiHelper.StringContainsImsi("unit 12345"));
            // Punctuation right after the digits still allows a match, and the 16-digit run is not
            // masked; the expected text also turns the line feed after the carriage return into a
            // space.
            Assert.Equal("unit ***********6789, then ***********4321.\r ok 3101501234567890.",
                ImsiHelper.ObfuscateImsiInString("unit 310150123456789, then 310150987654321.\r\nok 3101501234567890."));
        }

        [Fact]
        public void ProcessHelperWaitsForAChildThatWritesMoreThanAPipeHolds()
        {
            // seq prints over a megabyte, more than a pipe buffer holds, so Run must drain the
            // output while it waits; otherwise the child blocks and the 30-second wait fails.
            var run = Task.Run(() => ProcessHelper.Run("seq", "1 200000", false, true));
            Assert.True(run.Wait(30000), "the child blocked on its full output pipe");
            Assert.Equal(0, run.Result);
        }
    }
}

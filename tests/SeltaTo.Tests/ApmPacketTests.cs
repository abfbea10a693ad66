/*
 * Checks the SeltaTo APM parsers against fixed inputs. The Rx, antenna isolation loss test and Tx
 * traffic datagrams must decode into fields, flags and alarms, and a damaged datagram must be
 * marked corrupt with a reason that depends on which byte was damaged. The text responses to the
 * show status, login, show date and show time console commands must fill their result objects. The
 * datagram arrays are internal so ApmModuleTests can send the same bytes over UDP.
 */
using System;
using System.Globalization;
using System.Threading;
using SeltaTo;
using SeltaTo.Packets;
using Xunit;

namespace SeltaTo.Tests
{
    public class ApmPacketTests
    {
        // Datagrams made for the tests (CRC-16/CCITT over the length word and the data, computed apart).
        internal static readonly byte[] Rx = Hex("0202100b03002a060200517cae008075080303");      // unit 42, band 6, ch 2, -85.0 dBm, status 0x80
        internal static readonly byte[] Ailt = Hex("0202100b03002a060000517f380002f5640303");    // ch 0, -20.0 dBm, status 0x02
        internal static readonly byte[] Tx = Hex("0202100f03002a0601005101d6000f007800107aac0303"); // ch 1, 47.0 dBm, loss 1.5, VSWR 1.20, status 0x10
        internal static readonly byte[] TxAlarm = Hex("0202100f03012c03050001012c001e012c000519940303"); // unit 300, band 3, 30.0 dBm, VSWR 3.00, status 0x05

        /// <summary>
        /// Reads two hex digits per byte, so "0a1b" gives {0x0A, 0x1B}. An odd-length string loses
        /// its last digit, because the length is halved by integer division.
        /// </summary>
        internal static byte[] Hex(string s)
        {
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }

        [Fact]
        public void TrafficPacketsDecodeTheirFields()
        {
            ApmRxTrafficPacket rx = new ApmRxTrafficPacket(Rx);
            Assert.False(rx.Corrupt);
            Assert.Equal(3, rx.Version);
            Assert.Equal(42, rx.UnitId);
            Assert.Equal(2, rx.ChannelNumber);
            Assert.Equal(870500000, rx.Frequency);
            Assert.Equal(-85.0, rx.PowerLevel);
            Assert.True(rx.RxSignalPresent);
            Assert.False(rx.Alarm);
            Assert.False(rx.AntennaIsolationLossTest);

            ApmRxTrafficPacket ailt = new ApmRxTrafficPacket(Ailt);
            Assert.True(ailt.AntennaIsolationLossTest);
            Assert.Equal(-20.0, ailt.PowerLevel);
            Assert.True(ailt.AntennaIsolationLossFail);
            Assert.True(ailt.Alarm);

            ApmTxTrafficPacket tx = new ApmTxTrafficPacket(Tx);
            Assert.False(tx.Corrupt);
            Assert.Equal(50.1, tx.PowerLevel);
            Assert.Equal(1.5, tx.CombinerInsertionLoss);
            Assert.Equal(1.2, tx.Vswr);
            Assert.True(tx.TxSignalPresent);
            Assert.False(tx.Alarm);

            ApmTxTrafficPacket alarm = new ApmTxTrafficPacket(TxAlarm);
            Assert.Equal(300, alarm.UnitId);
            Assert.Equal(746000000, alarm.Frequency);
            Assert.Equal(1.0, alarm.PowerLevel);
            Assert.True(alarm.TxPowerLevelFail && alarm.VswrFail && !alarm.CombinerInsertionLossFail);
            Assert.True(alarm.Alarm);
        }

        [Fact]
        public void RxPacketWhoseCrcIsSentComplemented_IsNotCorrupt()
        {
            // unit 3183, band 6, ch 3: its CRC is 0x0202, so the packet carries 0xFDFD.
            ApmRxTrafficPacket rx = new ApmRxTrafficPacket(Hex("0202100b030c6f060300517cae0080fdfd0303"));
            Assert.False(rx.Corrupt);
            Assert.Equal(3183, rx.UnitId);
        }

        /// <summary>
        /// Each case flips bit 0 of one byte of the 23-byte Tx datagram: byte 15 in the body, byte
        /// 0 at the start, byte 22 at the end. For -1 it passes only the first 20 bytes. Each case
        /// must give the stated reason.
        /// </summary>
        [Theory]
        [InlineData(15, ApmPacket.CorruptReasons.InvalidCrc)]
        [InlineData(0, ApmPacket.CorruptReasons.MissinSop)]
        [InlineData(22, ApmPacket.CorruptReasons.MissingEop)]
        [InlineData(-1, ApmPacket.CorruptReasons.InvalidLength)]
        public void DamagedPacketsAreCorruptWithTheirReason(int damagedByte, ApmPacket.CorruptReasons reason)
        {
            byte[] data = damagedByte < 0 ? new byte[20] : (byte[])Tx.Clone();
            if (damagedByte < 0) Array.Copy(Tx, data, 20);
            else data[damagedByte] ^= 0x01;
            ApmTxTrafficPacket p = new ApmTxTrafficPacket(data);
            Assert.True(p.Corrupt);
            Assert.Equal(reason, p.CorruptReason);
        }

        [Fact]
        public void ShowStatusResponseGivesUnitAlarmsAndChannels()
        {
            // Fixes the thread culture so the decimal points in the response parse the same way on
            // any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // FAIL wrapped in the ANSI reverse-video and reset escape sequences, as the device
            // highlights it. The parser must still read it as Fail.
            string fancyFail = (char)27 + "[7mFAIL" + (char)27 + "[0m";
            // A Tx row built from fixed-width columns: a 5-wide channel number, an 18-wide name,
            // the frequency in MHz, then power, loss and VSWR, each followed by its OK or FAIL
            // verdict.
            string tx1 = "Tx " + "    1" + "Site A Tx 1".PadRight(18) + "   851.012500" + "  47.0 " + " OK   " + "  1.5" + " " + "OK    " + "  1.20" + " OK";
            // A row whose power reads "<-10" with a highlighted FAIL, and whose loss and VSWR read
            // "---" with no verdict. It should give zero power, a failed power threshold and
            // unknown loss and VSWR thresholds.
            string tx2 = "Tx " + "    2" + "Site A Tx 2".PadRight(18) + "   852.000000" + "  <-10 " + " " + fancyFail + " " + "  ---" + " " + "      " + "   ---" + "";
            // The response echoes the command, then has header lines, a six-column summary alarm
            // row, the GUI version, two Tx rows and one Rx row, and ends at the ">" prompt.
            string response = "show status\r\nModel = 4561201 V1.7, Serial No. 068493\r\n\r\nCustomer Name = County\r\nSite Name = Hilltop\r\nID = 7\r\n"
                + "Summary alarm status -\r\nOK   OK  FAIL  OK  OK    FAIL\r\nGUI Version = 2.3\r\n" + tx1 + "\r\n" + tx2 + "\r\nRx    1 Site A Rx 1\r\n>";

            ShowStatusResponse status = new ShowStatusResponse();
            Assert.True(status.SetValuesFromResponse(response));
            Assert.Equal("4561201", status.Model);
            Assert.Equal("1.7", status.Version);
            Assert.Equal("068493", status.SerialNumber);
            Assert.Equal("Hilltop", status.SiteName);
            Assert.Equal("2.3", status.GuiVersion);
            Assert.Equal(ThresholdValues.Ok, status.TxPwr);
            Assert.Equal(ThresholdValues.Fail, status.Vswr);
            Assert.Equal(ThresholdValues.Fail, status.SummAlarm);
            // Only the two Tx rows become channel statuses, keyed by channel number; the Rx row
            // adds none.
            Assert.Equal(2, status.ChannelStatuses.Count);

            ApmChannelStatus c1 = status.ChannelStatuses[1];
            Assert.Equal("Site A Tx 1", c1.ChannelName);
            // 851.012500 MHz is read as 851012500 Hz and compared to three decimal places.
            Assert.Equal(851012500, c1.Frequency, 3);
            Assert.Equal(50.1, c1.Power);
            Assert.Equal(1.5, c1.Loss);
            Assert.Equal(1.2, c1.Vswr);
            Assert.Equal(ThresholdValues.Ok, c1.VswrThreshold);

            ApmChannelStatus c2 = status.ChannelStatuses[2];
            Assert.Equal(0, c2.Power);
            Assert.Equal(ThresholdValues.Fail, c2.PowerThreshold);
            Assert.Equal(ThresholdValues.Unknown, c2.LossThreshold);
            Assert.Equal(ThresholdValues.Unknown, c2.VswrThreshold);
        }

        /// <summary>
        /// "Invalid login" followed by a Username prompt must count as a failed login rather than a
        /// prompt. Text with no known marker gives Unknown.
        /// </summary>
        [Theory]
        [InlineData("Logged in at level 1\r\n>", LoginCommandResponse.LoginStatuses.LoggedInAtLevel1)]
        [InlineData("Logged in at level 2\r\n>", LoginCommandResponse.LoginStatuses.LoggedInAtLevel2)]
        [InlineData("Invalid login\r\nUsername:", LoginCommandResponse.LoginStatuses.LoginFailed)]
        [InlineData("Username:", LoginCommandResponse.LoginStatuses.UsernamePrompt)]
        [InlineData("Password:", LoginCommandResponse.LoginStatuses.PasswordPrompt)]
        [InlineData("?", LoginCommandResponse.LoginStatuses.Unknown)]
        public void LoginResponseGivesTheLoginStatus(string response, LoginCommandResponse.LoginStatuses expected)
        {
            LoginCommandResponse login = new LoginCommandResponse();
            login.SetValuesFromResponse(response);
            Assert.Equal(expected, login.LoginStatus);
        }

        [Fact]
        public void ShowDateResponseGivesTheDate()
        {
            Show_DateResult date = new Show_DateResult();
            Assert.True(date.SetValuesFromResponse("Date is: 27/7/2012\r\n>"));
            // The day comes before the month in the response, so 27/7 is read as the 27th day of
            // the 7th month.
            Assert.Equal(new DateTime(2012, 7, 27), date.Date);
            // A response with no "Date is:" line makes the parser return false.
            Assert.False(new Show_DateResult().SetValuesFromResponse("Error\r\n>"));
        }

        [Fact]
        public void ShowTimeResponseGivesTheTime()
        {
            Show_TimeResult time = new Show_TimeResult();
            Assert.True(time.SetValuesFromResponse("Time is: 14:05:30\r\n>"));
            // Only the time of day is compared, so the date part of Time does not matter.
            Assert.Equal(new TimeSpan(14, 5, 30), time.Time.TimeOfDay);
        }
    }
}

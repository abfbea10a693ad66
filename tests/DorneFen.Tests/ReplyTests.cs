/*
 * Feeds DIP text replies to a new DipPacketFactory and checks the typed responses it returns. The
 * cases are one of each reply kind in a single read, a PABX call address, a login reply whose
 * result code is not a number, and text above code point 255 sent through Data and read back.
 */
using System.Collections.Generic;
using System.Text;
using DorneFen.Packets;
using DorneFen.Packets.TN9400;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.ComplexTypes;
using R = DorneFen.Packets.Tn9400.Responses;
using Xunit;

namespace DorneFen.Tests
{
    public class ReplyTests
    {
        [Fact]
        public void DipTextReplies_EachKindTheFactoryKnows_ParsedToItsTypeAndFields()
        {
            string[] lines =
            {
                "cr:12:b:50:30:10010042:10020007:s:Hi%21",
                "cl:12:4",
                "wt:12:2",
                "rd:12::Hello+World",
                "tp:12:3:1",
                "td:12:0",
                "rp:12:4:75:2:0:%01%02",
                "dn:12:a:10010042:10010043",
                "dv:12:r:10010043",
                "bu:12:0:10010042",
                "cs:5:3:10020007:10010042",
                "ce:5:3",
                "cv:12:1:10020007",
                "rn:5:10010042",
                "ss:1:5:3:0:4:1:2:0:17:1:12:3:0:12:0:0:12:0:32:12:1",
                "gn:10010042:10020007:10020008:60",
                "nw:p:PC1:4.2",
            };
            // All lines go in one read with a trailing newline. Each one is then a complete frame,
            // and the results come back one per line in line order.
            List<BaseResponse> r = new DipPacketFactory().ProcessData("src",
                new RawPacket(Encoding.ASCII.GetBytes(string.Join("\n", lines) + "\n")));

            Assert.Equal(lines.Length, r.Count);

            // Letter codes map to enum values: priority b is High and call type s is Speech. The
            // %21 escape decodes to an exclamation mark in the CSBK text.
            R.CallRequest cr = Assert.IsType<R.CallRequest>(r[0]);
            Assert.Equal(12, cr.CallId.Value);
            Assert.Equal(Priority.Priorities.High, cr.Priority.Value);
            Assert.Equal(30, cr.MaxTime);
            Assert.Equal("10010042", cr.FromAddress.DipString);
            Assert.Equal(7, cr.ToAddress.Ident);
            Assert.Equal(CallType.CallTypes.Speech, cr.CallType.Value);
            Assert.Equal("Hi!", cr.Csbk.DecodedValue);

            Assert.Equal(CloseReason.CloseReasons.Complete, Assert.IsType<R.Close>(r[1]).CloseReason.Value);
            Assert.Equal(WaitReason.WaitReasons.Ringing, Assert.IsType<R.Wait>(r[2]).WaitReason.Value);
            // A plus sign in the data decodes to a space, as in form encoding.
            Assert.Equal("Hello World", Assert.IsType<R.ReceiveData>(r[3]).Data.DecodedValue);

            R.TransmitPacketMessage tp = Assert.IsType<R.TransmitPacketMessage>(r[4]);
            // Result 1 reads as Failure and 0 as Success, in tp and td alike.
            Assert.Equal(3, tp.SequenceNumber);
            Assert.Equal(Result.Results.Failure, tp.Result.Value);
            Assert.Equal(Result.Results.Success, Assert.IsType<R.TransmitDataMessage>(r[5]).Result.Value);

            // Percent escapes give raw bytes, so %01%02 becomes 1 and 2. Rate code 75 is
            // three-quarter rate.
            R.ReceivePacket rp = Assert.IsType<R.ReceivePacket>(r[6]);
            Assert.Equal(4, rp.Sequence);
            Assert.Equal(DataRate.DataRates.ThreeQuarterRate, rp.DataRate.Value);
            Assert.Equal(DataType.DataTypes.UnconfirmedIpData, rp.DataType.Value);
            Assert.Equal(new byte[] { 1, 2 }, rp.Data.DecodedBytes.ToArray());

            R.DivertNotification dn = Assert.IsType<R.DivertNotification>(r[7]);
            // Divert status a is Activate and divert type r is Redirect. Ident takes the tail of
            // each address, so 10010042 gives 42.
            Assert.Equal(DivertStatus.DivertStatuses.Activate, dn.DivertStatus.Value);
            Assert.Equal(new[] { 42, 43 }, new[] { dn.DivertedAddress.Ident, dn.DiversionAddress.Ident });
            R.Divert dv = Assert.IsType<R.Divert>(r[8]);
            Assert.Equal(DivertType.DivertTypes.Redirect, dv.DivertType.Value);
            Assert.Equal(43, dv.DiversionAddress.Ident);

            R.BarUnitNotification bu = Assert.IsType<R.BarUnitNotification>(r[9]);
            // Bar status 0 maps to the not-processed-or-barred value.
            Assert.Equal(CommandStatusOrBarStatus.CommandStatusOrBarStatuses.CommandNotProcessedOrUnitIsBarred, bu.Status.Value);
            Assert.Equal("10010042", bu.TargetAddress.DipString);

            R.CallStartNotification cs = Assert.IsType<R.CallStartNotification>(r[10]);
            // Address 10020007 gives prefix 2 and ident 7.
            Assert.Equal(new[] { 5, 3, 2, 7, 42 }, new[] { cs.SiteNumber, cs.CcmCcmNumber, cs.ToAddress.Prefix, cs.ToAddress.Ident, cs.FromAddress.Ident });
            R.CallEndNotification ce = Assert.IsType<R.CallEndNotification>(r[11]);
            Assert.Equal(new[] { 5, 3 }, new[] { ce.SiteNumber, ce.CcmCmmNumber });
            R.CallEventNotification cv = Assert.IsType<R.CallEventNotification>(r[12]);
            Assert.Equal(CallEventType.CallEventTypes.EndTransmission, cv.EventType.Value);
            Assert.Equal(7, cv.Address.Ident);

            R.RegistrationNotification rn = Assert.IsType<R.RegistrationNotification>(r[13]);
            Assert.Equal(5, rn.SiteNumber);
            Assert.Equal(42, rn.Address.Ident);

            R.SiteStatus ss = Assert.IsType<R.SiteStatus>(r[14]);
            // Only some counts on the line are checked. The status words that follow are read
            // through flag properties such as Disabled and DcmHasFailed, not as numbers.
            Assert.Equal(new[] { 1, 5, 4, 1, 2, 0, 17 }, new[] { ss.NodeNumber, ss.SiteNumber, ss.InserviceChannels, ss.FailedChnnels, ss.ActiveChannels, ss.CallsQueuedForChannels, ss.RegisteredUnits });
            Assert.True(ss.siteStatus.Disabled && ss.siteStatus.IntersiteLinkHasFailed && !ss.siteStatus.TemperatureOutOfRange);
            Assert.True(ss.DataChannel1Status.Disabled);
            Assert.Equal(new[] { 12, 3, 1 }, new[] { ss.DataChannel1FrameSize, ss.DataChannel1SlotsUsed, ss.DataChannel4SlotsUsed });
            Assert.True(ss.DataChannel4Status.DcmHasFailed);

            R.RcgaNotification gn = Assert.IsType<R.RcgaNotification>(r[15]);
            Assert.Equal(new[] { 42, 7, 8, 60 }, new[] { gn.Address.Ident, gn.Group1.Ident, gn.Group2.Ident, gn.UpdateTime });

            R.NetworkInformation nw = Assert.IsType<R.NetworkInformation>(r[16]);
            // Network type p maps to P25. Product code and software version stay as text.
            Assert.Equal(NetworkType.NetworkTypes.P25, nw.Type.Value);
            Assert.Equal("PC1", nw.ProductCode);
            Assert.Equal("4.2", nw.SoftwareVersion);
        }

        [Fact]
        public void CallRequest_ToPabxNumbers_KeepsTheirDigits_ALeadingZeroIncluded()
        {
            // 01234 must come back with its leading zero. A value held only as a number would come
            // back as 1234, and this check would fail.
            BaseResponse r = Assert.Single(new DipPacketFactory().ProcessData("src", new RawPacket(Encoding.ASCII.GetBytes("cr:13:b:50:30:1234:01234:s:Hi\n"))));
            R.CallRequest cr = Assert.IsType<R.CallRequest>(r);
            Assert.Equal(Address.Types.Pabx, cr.ToAddress.Type);
            Assert.Equal("01234", cr.ToAddress.DipString);
            Assert.Equal("1234", cr.FromAddress.DipString);
        }

        [Fact]
        public void LoginReply_WithAResultCodeThatIsNoNumber_IsNoSuccessfulLogin()
        {
            BaseResponse r = Assert.Single(new DipPacketFactory().ProcessData("src", new RawPacket(Encoding.ASCII.GetBytes("li:2:x\n"))));
            // A result code that is not a number still yields a Login, with Na as its result, not
            // LoginOk.
            Assert.Equal(ResultCode.ResultCodes.Na, Assert.IsType<R.Login>(r).ResultCode.Value);
        }

        [Fact]
        public void Data_AboveCodePoint255_IsSentAsBytesTheDecoderReadsBack()
        {
            // Omega, U+03A9, is above 255. The inner Data takes the text and the outer one is
            // built from its DipString. The decoded bytes must equal the two-byte UTF-8 encoding.
            Assert.Equal(Encoding.UTF8.GetBytes("\u03a9"), new Data(new Data("\u03a9", false).DipString, true).DecodedBytes.ToArray());
        }
    }
}

/*
 * Tests four small helpers. A generic serializer turns objects into Base64 text, and ID ranges may
 * be limited to odd or even IDs when checking overlap. A throttle drops a statement repeated
 * within a second, and an APM traffic object must route channel fields to its receive or transmit
 * side across a text round trip.
 */
using System;
using System.Collections.Generic;
using Genesis.Components;
using GenWatchHelper;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// A string with non-ASCII and quote characters and a list of numbers are both checked
        /// after the round trip.
        /// </summary>
        [Serializable]
        public class Sample
        {
            public string Text;
            public List<int> Numbers;
        }

        [Fact]
        public void StringSerializer_RoundTripsAnObjectThroughBase64Text()
        {
            var original = new Sample { Text = "GW \u00e9 'x'", Numbers = new List<int> { 1, 2, 3 } };

            string text = StringSerializer<Sample>.Serialize(original);
            Sample copy = StringSerializer<Sample>.DeSerialize(text);

            // Decoding and re-encoding gives back the same text only when the output is
            // well-formed, padded Base64.
            Assert.Equal(text, Convert.ToBase64String(Convert.FromBase64String(text)));
            Assert.Equal(original.Text, copy.Text);
            Assert.Equal(original.Numbers, copy.Numbers);
        }

        /// <summary>
        /// Each range takes from, to, odd-only and even-only, followed by the expected answer. With
        /// both flags false a range covers every ID in it, so sharing just the end 20 counts as
        /// overlap.
        /// </summary>
        [Theory]
        [InlineData(10, 20, true, false, 15, 30, true, false, true)]    // odd ranges that cross
        [InlineData(10, 20, false, true, 11, 19, true, false, false)]   // even against odd never meet
        [InlineData(10, 20, false, false, 21, 30, false, false, false)] // apart
        [InlineData(10, 20, false, false, 20, 30, false, false, true)]  // share an end
        [InlineData(12, 12, false, false, 11, 21, true, false, false)]  // one even ID against an odd range
        [InlineData(13, 13, false, false, 11, 21, true, false, true)]   // one odd ID inside an odd range
        public void IdRange_CheckForOverlap(long from1, long to1, bool odd1, bool even1, long from2, long to2, bool odd2, bool even2, bool overlap)
        {
            var a = new IdRange(from1, to1, odd1, even1);
            var b = new IdRange(from2, to2, odd2, even2);

            Assert.Equal(overlap, a.CheckForOverlap(b));
        }

        [Fact]
        public void IdRange_RefusesOddAndEvenOnlyAtOnce()
        {
            // A range cannot be odd-only and even-only at once. The constructor throws, and
            // Assert.Throws requires exactly the Exception type.
            Assert.Throws<Exception>(() => new IdRange(1, 2, true, true));
        }

        /// <summary>
        /// Builds a 3×4 statement whose first byte varies, so equal arguments give equal statements
        /// and different arguments give different ones.
        /// </summary>
        private static TwoDimByteArray Statement(byte first)
        {
            var statement = new TwoDimByteArray(3, 4);
            statement[0, 0] = first;
            statement[2, 3] = 7;
            return statement;
        }

        [Fact]
        public void ThrottleObject_DropsARepeatWithinASecondAndPassesItAfterwards()
        {
            var throttle = new ThrottleObject();
            double t0 = new DateTime(2026, 1, 1, 12, 0, 0).ToOADate();
            // OLE Automation dates count days, so half a second is 0.5 / 86400 of a day.
            double halfSecond = 0.5 / 86400.0;

            Assert.True(throttle.ProcessPacket(Statement(1), t0));
            // The same statement half a second later is dropped, while a different statement at
            // that moment passes.
            Assert.False(throttle.ProcessPacket(Statement(1), t0 + halfSecond));
            Assert.True(throttle.ProcessPacket(Statement(2), t0 + halfSecond));
            // This call comes 1.55 seconds after the first and 1.05 after the dropped repeat, so
            // it passes whichever of the two the throttle measures from.
            Assert.True(throttle.ProcessPacket(Statement(1), t0 + 3 * halfSecond + halfSecond / 10));
        }

        [Fact]
        public void ThrottleObject_AlwaysPassesAnEmptyStatement()
        {
            var throttle = new ThrottleObject();
            double t0 = new DateTime(2026, 1, 1, 12, 0, 0).ToOADate();

            // An all-zero statement passes even when repeated at the same instant.
            Assert.True(throttle.ProcessPacket(new TwoDimByteArray(3, 4), t0));
            Assert.True(throttle.ProcessPacket(new TwoDimByteArray(3, 4), t0));
        }

        [Fact]
        public void ApmTrafficObject_CarriesTheRxAndTxChannelsLossAndFailuresItWasGiven()
        {
            var rxFields = new SortedList<string, string> { { "APM Rx Channel Number", "2" }, { "Combiner Insertion Loss", "1.5" }, { "Combiner Insertion Loss Fail", "1" }, { "VCO Lock Fail", "1" } };
            var txFields = new SortedList<string, string> { { "APM Tx Channel Number", "3" }, { "Combiner Insertion Loss", "2.5" }, { "Combiner Insertion Loss Fail", "1" }, { "VCO Lock Fail", "1" } };

            // Each object is rebuilt from its own ToString output, so the test covers the text
            // round trip as well as the field mapping.
            var rx = GenWatchHelper.APM.CoreQueueApmUdpTrafficObject.FromString(new GenWatchHelper.APM.CoreQueueApmUdpTrafficObject(rxFields).ToString());
            var tx = GenWatchHelper.APM.CoreQueueApmUdpTrafficObject.FromString(new GenWatchHelper.APM.CoreQueueApmUdpTrafficObject(txFields).ToString());

            // Only the Rx channel number is given, so the loss and both fail flags land on the Rx
            // side, and the Tx side keeps 0.0 and false. The Tx object mirrors this.
            Assert.Equal(new object[] { 1.5, 0.0, true, false, true, false }, new object[] { rx.CombinerInsertionLossRx, rx.CombinerInsertionLossTx, rx.CombinerInsertionLossFailRx, rx.CombinerInsertionLossFailTx, rx.VcoLockFailRx, rx.VcoLockFailTx });
            Assert.Equal(new object[] { 0.0, 2.5, false, true, false, true }, new object[] { tx.CombinerInsertionLossRx, tx.CombinerInsertionLossTx, tx.CombinerInsertionLossFailRx, tx.CombinerInsertionLossFailTx, tx.VcoLockFailRx, tx.VcoLockFailTx });
        }
    }
}

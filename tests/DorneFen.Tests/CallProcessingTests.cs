/*
 * Tests for parsing DIP notifications and for the call bookkeeping built on them. `Parse` feeds
 * one JSON notification through `DipPacketFactory` and yields its single response. Codeword
 * notifications then go through `GetCodewordFactory` into packet models. `NewSystem` builds a
 * `P25System` whose resources get numbered Uniqs and whose PTT state changes are collected into a
 * list, so the `P25Ptts` tests can check the order of states. `InterconnectPrivateCalls`,
 * `InterconnectGroupCalls` and `DataCallProcessing` are driven directly with hand-made input, and
 * one test checks the SQL text built for processed marks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using DALMEZA.TrunkingSingleBlock.Inbound;
using DALMEZA.TrunkingSingleBlock.Outbound;
using DorneFen.CallProcessing;
using DorneFen.Packets;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.RENVIREX.Codeword;
using DorneFen.Packets.TN9400;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.Responses.Json;
using DorneFen.SystemResources;
using DorneFen.SystemResources.Calls;
using Xunit;

namespace DorneFen.Tests
{
    public class CallProcessingTests
    {
        static BaseResponse Parse(string dip)
        {
            // Assert.Single makes the test fail unless the factory returns exactly one response
            // for the packet, so every caller gets the sole parsed response or an assertion
            // failure.
            return Assert.Single(new DipPacketFactory().ProcessData("src", new RawPacket(Encoding.ASCII.GetBytes(dip))));
        }

        /// <summary>
        /// The theory runs once per InlineData row; each row's JSON object holds a single key after
        /// "seq", and that key alone decides the expected response type.
        /// </summary>
        [Theory]
        [InlineData("{\"seq\":1,\"reg\":{\"time\":\"2014-02-03T16:02:08.0422\",\"suid\":\"A43972CC0013EC\",\"period\":30,\"response\":\"S\"}}", BaseResponse.ResponseTypes.JsonRegistrationNotification)]
        [InlineData("{\"seq\":1,\"dereg\":{\"time\":\"2014-02-03T16:02:08.0422\",\"suid\":\"A43972CC0013EC\",\"response\":\"S\"}}", BaseResponse.ResponseTypes.JsonDeregistrationNotification)]
        [InlineData("{\"seq\":1,\"deaff\":{\"time\":\"2014-02-03T16:02:08.0422\",\"group\":\"A43972CC13EC\",\"suid\":\"A43972CC0013EC\",\"response\":\"S\"}}", BaseResponse.ResponseTypes.JsonDeaffiliationNotification)]
        [InlineData("{\"seq\":1,\"ptt\":{\"time\":\"2014-02-03T16:02:08.0422\",\"type\":\"U\",\"orig\":\"A43972CC0013EC\",\"orig_type\":\"S\",\"dest\":\"5551234\",\"call_id\":\"c1\",\"source\":0,\"reason\":\"S\"}}", BaseResponse.ResponseTypes.JsonPttNotification)]
        [InlineData("{\"seq\":1,\"end\":{\"time\":\"2014-02-03T16:02:08.0422\",\"type\":\"G\",\"call_id\":\"c1\",\"reason\":\"O\"}}", BaseResponse.ResponseTypes.JsonEndNotification)]
        [InlineData("{\"seq\":1,\"dataend\":{\"time\":\"2014-02-03T16:02:08.0422\",\"suid\":\"A43972CC0013EC\",\"octets_to_su\":10,\"octets_from_su\":20}}", BaseResponse.ResponseTypes.JsonDataEndNotification)]
        [InlineData("{\"seq\":1,\"channelallocated\":{\"time\":\"2014-02-03T16:02:08.0422\",\"channel\":{\"is_explicit\":true,\"channel_identity_t\":1,\"channel_number_t\":6,\"channel_identity_r\":1,\"channel_number_r\":7}}}", BaseResponse.ResponseTypes.JsonChannelAllocated)]
        [InlineData("{\"seq\":1,\"channelfree\":{\"time\":\"2014-02-03T16:02:08.0422\",\"channel\":{\"is_explicit\":false,\"channel_identity_t\":1,\"channel_number_t\":6}}}", BaseResponse.ResponseTypes.JsonChannelFree)]
        [InlineData("{\"seq\":1,\"cw\":{\"time\":\"2014-02-03T16:02:08.0422\",\"dir\":\"D\",\"site\":5,\"channel\":0,\"data\":\"%80%00\"}}", BaseResponse.ResponseTypes.JsonCodewordNotification)]
        public void EachJsonNotificationKind_IsParsed(string json, BaseResponse.ResponseTypes expected)
        {
            Assert.Equal(expected, Parse(json).ResponseType);
        }

        [Fact]
        public void PttNotification_ToADialedNumber_KeepsTheNumberAndNoDestination()
        {
            // The PTT names a dialed number as its destination; the expected result is that it
            // stays in DialedNumber and no destination resource is resolved from it.
            PttNotification ptt = Assert.IsType<PttNotification>(Parse("{\"seq\":1,\"ptt\":{\"time\":\"2014-02-03T16:02:08.0422\",\"type\":\"U\",\"orig\":\"A43972CC0013EC\",\"orig_type\":\"P\",\"dest\":\"5551234\",\"call_id\":\"c1\",\"source\":0,\"reason\":\"S\"}}"));
            Assert.Equal("5551234", ptt.DialedNumber);
            Assert.Null(ptt.Destination);
        }

        [Fact]
        public void DataEnd_ShowsItsUnitsId()
        {
            DataEndNotification end = Assert.IsType<DataEndNotification>(Parse("{\"seq\":1,\"dataend\":{\"time\":\"2014-02-03T16:02:08.0422\",\"suid\":\"A43972CC0013EC\",\"octets_to_su\":10,\"octets_from_su\":20}}"));
            NameValueCollection fields = new NameValueCollection();
            // GetFields fills the collection in place, so the same NameValueCollection is read on
            // the next line; the ID field is expected to come out as "5100".
            new RenviRexDataEnd(end.RawData, "A4397", "2CC", 1, 5, end).GetFields(fields);
            Assert.Equal("5100", fields["ID"]);
        }

        [Fact]
        public void Codeword_IsDecodedThrough012_ByItsDirection()
        {
            // GRP_V_CH_GRANT: channel 1-42, talkgroup 0x13EC, source unit 5150 (CRC left 0)
            string data = "%80%00%00%10%2A%13%EC%00%14%1E%00%00";
            string cw = "{\"seq\":9,\"cw\":{\"time\":\"2014-02-03T16:02:08.0422\",\"dir\":\"D\",\"site\":5,\"channel\":3,\"data\":\"" + data + "\"}}";
            CodewordNotification down = Assert.IsType<CodewordNotification>(Parse(cw));

            // The same factory call serves both directions: a notification with dir "D" is
            // expected to yield an outbound single-block codeword whose site and time are taken
            // from the notification.
            var osp = Assert.IsType<GetOutboundSingleBlockCodeword>(GetCodewordFactory.GetGetCodewordByCodewordNotification(down.RawData, "A4397", "2CC", 1, down));
            GRP_V_CH_GRANT grant = Assert.IsType<GRP_V_CH_GRANT>(osp.P25Packet);
            Assert.Equal(new[] { 1, 42, 0x13EC, 5150 }, new int[] { grant.Channel.ChannelIdentifer, grant.Channel.ChannelNumber, grant.GroupAddress, grant.SourceAddress });
            Assert.Equal(5, osp.SourceResource.SiteId);
            // The codeword's Dt must equal the notification's parsed time exactly, so no shift or
            // rounding may happen along the way.
            Assert.Equal(down.Time.DateTimeValue, osp.Dt);

            // Only the direction is changed; the same bytes read as inbound are expected to become
            // a GRP_V_REQ rather than a grant.
            CodewordNotification up = Assert.IsType<CodewordNotification>(Parse(cw.Replace("\"D\"", "\"U\"")));
            var isp = Assert.IsType<GetInboundSingleBlockCodeword>(GetCodewordFactory.GetGetCodewordByCodewordNotification(up.RawData, "A4397", "2CC", 1, up));
            Assert.IsType<GRP_V_REQ>(isp.P25Packet);
        }

        static P25System NewSystem(List<PttState.States> states)
        {
            // Every resource the add-or-load handler sees gets the next number from 1 upward, so
            // units and channels in these tests carry distinct nonzero Uniqs; the interconnect
            // tests key their calls by these Uniqs.
            P25WacnList wacns = new P25WacnList();
            int uniq = 0;
            wacns.OnAddOrLoadResource += (s, e) => e.Resource.Uniq = ++uniq;
            // Each PTT state change is recorded in order into the caller's list, which the tests
            // compare against expected state sequences.
            wacns.OnPttStateChanged += (s, e) => states.Add(((P25BasePtt)e.Packet).State.State);
            // The WACN and system are reached through the indexers on a fresh list, and the later
            // tests rely on these indexers handing back usable resources.
            return wacns["A4397"].Systems["2CC"];
        }

        [Fact]
        public void GroupCall_GoesFromStagingToStartedToUpdateToEnd()
        {
            var states = new List<PttState.States>();
            P25System system = NewSystem(states);
            P25Site site = system.Rfsss[1].Sites[5];
            P25Subscriber unit = system.Subscribers[5150];
            P25Group group = system.Groups[0x13EC];
            P25ChannelSlot tx = site.ChannelIdentifiers[1].AutoAddChannelSlot(42, P25ChannelSlot.ChannelDirections.Tx);
            DateTimeOffset t = new DateTimeOffset(2014, 2, 3, 16, 2, 8, TimeSpan.Zero);

            // A PTT packet with a call id but no site or channel is staged: it raises no state
            // change by itself and waits for the grant.
            system.Ptts.ProcessGroupPttPacket(t, P25Ptts.PttPacketSource.Ptt, site.ParentRfss, null, unit, group, "c1", null, null, false, P25BasePtt.EquipmentTypes.RadioSubscriber);
            Assert.Empty(states); // staged until the grant comes
            // The grant arrives as an Osp packet with site and channel, and it joins the staged
            // PTT, which yields the Started event.
            system.Ptts.ProcessGroupPttPacket(t.AddMilliseconds(50), P25Ptts.PttPacketSource.Osp, site.ParentRfss, site, unit, group, null, tx, null, false, P25BasePtt.EquipmentTypes.Unknown);
            // the grant from a second site updates the call (a repeat from the same site would orphan it)
            P25Site site6 = system.Rfsss[1].Sites[6];
            P25ChannelSlot tx6 = site6.ChannelIdentifiers[1].AutoAddChannelSlot(42, P25ChannelSlot.ChannelDirections.Tx);
            system.Ptts.ProcessGroupPttPacket(t.AddSeconds(1), P25Ptts.PttPacketSource.Osp, site6.ParentRfss, site6, unit, group, null, tx6, null, false, P25BasePtt.EquipmentTypes.Unknown);
            // The call ends through its call id; the call returned is the same object whose state
            // and times are checked below.
            P25BasePtt ended = system.Ptts.EndPttByCallId(t.AddSeconds(3), "c1", "O");

            Assert.Equal(new[] { PttState.States.Started, PttState.States.PttUpdate }, states.ToArray());
            P25GroupPtt ptt = Assert.IsType<P25GroupPtt>(ended);
            Assert.Equal(PttState.States.EndOfPtt, ptt.State.State);
            // The duration is 3 s, so StartOfPttDt is the staged PTT's time t, not the grant's at
            // t+50 ms: the end comes at t+3 s.
            Assert.Equal(TimeSpan.FromSeconds(3), ptt.EndOfPttDt - ptt.StartOfPttDt);
            // A second end with the same call id finds nothing, so ending is not repeated once the
            // call is closed.
            Assert.Null(system.Ptts.EndPttByCallId(t.AddSeconds(4), "c1", "O"));
        }

        [Fact]
        public void InterconnectCall_UnitDialsOut_StartsOnGrantAndPttAndEndsByCallId()
        {
            var states = new List<PttState.States>();
            P25System system = NewSystem(states);
            P25Site site = system.Rfsss[1].Sites[5];
            P25Subscriber unit = system.Subscribers[5150];
            P25ChannelSlot tx = site.ChannelIdentifiers[1].AutoAddChannelSlot(43, P25ChannelSlot.ChannelDirections.Tx);
            InterconnectPrivateCalls calls = new InterconnectPrivateCalls();
            DateTimeOffset t = new DateTimeOffset(2014, 2, 3, 16, 2, 8, TimeSpan.Zero);

            // Without a dial request on record, the PTT request is not tied to an interconnect
            // call.
            Assert.False(calls.ProcessRenviRexCallPttRequest(unit.Uniq, "c9")); // no dial request seen yet
            calls.ProcessTELE_INT_DIAL_REQ(unit.Uniq);
            calls.ProcessTELE_INT_CHAN_GRANT(unit.Uniq);
            // The Osp grant packet comes before the PTT packet here, the reverse of the group-call
            // order, and still only one Started event results.
            system.Ptts.ProcessInterconnectPrivatePttPacket(t, P25Ptts.PttPacketSource.Osp, site.ParentRfss, site, unit, null, null, null, null, tx, null, P25BasePtt.EquipmentTypes.Unknown);
            // After the dial request and the channel grant for this unit, the PTT request with
            // call id c9 is accepted and ties c9 to the unit.
            Assert.True(calls.ProcessRenviRexCallPttRequest(unit.Uniq, "c9"));
            system.Ptts.ProcessInterconnectPrivatePttPacket(t.AddMilliseconds(80), P25Ptts.PttPacketSource.Ptt, site.ParentRfss, null, unit, null, null, null, "c9", null, null, P25BasePtt.EquipmentTypes.RadioSubscriber);

            Assert.Equal(new[] { PttState.States.Started }, states.ToArray());
            Assert.True(calls.CallIdInInterconnectCall("c9"));
            calls.ProcessCallEnd("c9");
            // ProcessCallEnd by call id also clears the unit's interconnect state.
            Assert.False(calls.SubscriberInInterconnectCall(unit.Uniq));
            var ended = Assert.IsType<P25InterconnectPrivatePtt>(system.Ptts.EndPttByCallId(t.AddSeconds(30), "c9", "O"));
            Assert.Equal(PttState.States.EndOfPtt, ended.State.State);
        }

        [Fact]
        public void InterconnectCall_OnceGranted_OutlastsTheStartTimeout_AnUngrantedRequestDoesNot()
        {
            InterconnectPrivateCalls calls = new InterconnectPrivateCalls();
            // Units 1 and 2 both dial, but only unit 1 gets a channel grant; the timestamps below
            // then age both entries by three minutes.
            calls.ProcessTELE_INT_DIAL_REQ(1);
            calls.ProcessTELE_INT_CHAN_GRANT(1);
            calls.ProcessTELE_INT_DIAL_REQ(2);
            // both were made three minutes ago; only unit 1's call was granted
            calls.Calls[1].LocalTimestamp = calls.Calls[2].LocalTimestamp = DateTime.Now.AddMinutes(-3);

            // The granted call of unit 1 still matches a PTT request after three minutes, while
            // unit 2's ungranted request no longer counts as a call.
            Assert.True(calls.ProcessRenviRexCallPttRequest(1, "c9"));
            Assert.False(calls.SubscriberInInterconnectCall(2));

            // a call patched to talkgroup 10, answered by a PTT three minutes ago, and an unanswered one to talkgroup 20
            InterconnectGroupCalls groupCalls = new InterconnectGroupCalls();
            // Talkgroup 10 gets two PTT requests with the same call id and talkgroup 20 gets one;
            // the expected results treat a repeat request as an answered call.
            groupCalls.ProcessRenviRexCallPttRequest(10, "g1");
            groupCalls.ProcessRenviRexCallPttRequest(10, "g1");
            groupCalls.ProcessRenviRexCallPttRequest(20, "g2");
            groupCalls.Calls[10].LocalTimestamp = groupCalls.Calls[20].LocalTimestamp = DateTime.Now.AddMinutes(-3);

            // After the same three-minute aging, the answered group call is still active and the
            // unanswered one is not.
            Assert.True(groupCalls.GroupInInterconnectCall(10));
            Assert.False(groupCalls.GroupInInterconnectCall(20));
        }

        [Fact]
        public void ChannelFree_OfAPttWithoutCallId_EndsThatPtt()
        {
            P25System system = NewSystem(new List<PttState.States>());
            var ended = new List<P25BasePtt>();
            // Only this handler on the system's PTT list collects packets here, so only the PTTs
            // that change state after the grants show up in the list.
            system.Ptts.OnPttStateChanged += (s, e) => ended.Add((P25BasePtt)e.Packet);
            P25Site site = system.Rfsss[1].Sites[5];
            P25ChannelSlot tx42 = site.ChannelIdentifiers[1].AutoAddChannelSlot(42, P25ChannelSlot.ChannelDirections.Tx);
            P25ChannelSlot tx43 = site.ChannelIdentifiers[1].AutoAddChannelSlot(43, P25ChannelSlot.ChannelDirections.Tx);
            DateTimeOffset t = new DateTimeOffset(2014, 2, 3, 16, 2, 8, TimeSpan.Zero);

            // two grants whose PTT notifications have not come (no call id), then the second channel is freed
            system.Ptts.ProcessGroupPttPacket(t, P25Ptts.PttPacketSource.Osp, site.ParentRfss, site, system.Subscribers[5150], system.Groups[0x13EC], null, tx42, null, false, P25BasePtt.EquipmentTypes.Unknown);
            system.Ptts.ProcessGroupPttPacket(t, P25Ptts.PttPacketSource.Osp, site.ParentRfss, site, system.Subscribers[5151], system.Groups[0x13ED], null, tx43, null, false, P25BasePtt.EquipmentTypes.Unknown);
            // Freeing channel 43 must end only the PTT granted on it, which identifies the PTT by
            // channel because neither PTT has a call id.
            system.Ptts.ProcessChannelFreePacket(t.AddSeconds(5), site, tx43);

            // Assert.Single fails if the free of channel 43 also ended the call of unit 5150 on
            // channel 42.
            Assert.Equal(5151, Assert.Single(ended).InitiatingSubscriber.Id);
        }

        [Fact]
        public void DataPtts_OfTheTargetOfAUnitCall_EndOnlyTheUnitsOwnPtt_WithItsEvent()
        {
            var states = new List<PttState.States>();
            P25System system = NewSystem(states);
            P25Site site = system.Rfsss[1].Sites[5];
            P25Subscriber caller = system.Subscribers[5150], target = system.Subscribers[5151];
            P25ChannelIdentifier ci = site.ChannelIdentifiers[1];
            DateTimeOffset t = new DateTimeOffset(2014, 2, 3, 16, 2, 8, TimeSpan.Zero);

            system.Ptts.ProcessUnitToUnitPttPacket(t, P25Ptts.PttPacketSource.Ptt, site.ParentRfss, null, caller, target, "c1", null, null, P25BasePtt.EquipmentTypes.RadioSubscriber);
            // The unit-to-unit call is staged by its PTT and started by its grant, which gives the
            // first Started in the expected state list.
            system.Ptts.ProcessUnitToUnitPttPacket(t, P25Ptts.PttPacketSource.Osp, site.ParentRfss, site, caller, target, null, ci.AutoAddChannelSlot(42, P25ChannelSlot.ChannelDirections.Tx), null, P25BasePtt.EquipmentTypes.Unknown);
            // the called unit sends data twice: the second data PTT ends its first, the unit call runs on
            system.Ptts.ProcessDataPttPacket(t.AddSeconds(1), P25Ptts.PttPacketSource.Ptt, site, target, null, ci.AutoAddChannelSlot(44, P25ChannelSlot.ChannelDirections.Tx), null, P25BasePtt.EquipmentTypes.RadioSubscriber);
            system.Ptts.ProcessDataPttPacket(t.AddSeconds(2), P25Ptts.PttPacketSource.Ptt, site, target, null, ci.AutoAddChannelSlot(45, P25ChannelSlot.ChannelDirections.Tx), null, P25BasePtt.EquipmentTypes.RadioSubscriber);

            // The expected order is: the unit call starts; the first data PTT starts; the second
            // data PTT ends the first (EndOfPtt) and starts itself.
            Assert.Equal(new[] { PttState.States.Started, PttState.States.Started, PttState.States.EndOfPtt, PttState.States.Started }, states.ToArray());
            // The unit-to-unit call is still open after the data PTTs, so ending it by call id
            // returns it.
            Assert.IsType<P25UnitToUnitPtt>(system.Ptts.EndPttByCallId(t.AddSeconds(5), "c1", "O"));
        }

        [Fact]
        public void GroupCall_ADuplicatePttOrphansTheStagedOne_AndTheCallEndsOnce()
        {
            var states = new List<PttState.States>();
            P25System system = NewSystem(states);
            P25Site site = system.Rfsss[1].Sites[5];
            P25Subscriber unit = system.Subscribers[5150];
            P25Group group = system.Groups[0x13EC];
            DateTimeOffset t = new DateTimeOffset(2014, 2, 3, 16, 2, 8, TimeSpan.Zero);

            system.Ptts.ProcessGroupPttPacket(t, P25Ptts.PttPacketSource.Ptt, site.ParentRfss, null, unit, group, "c1", null, null, false, P25BasePtt.EquipmentTypes.RadioSubscriber);
            // A second PTT for the same unit, group and call id arrives before any grant; the
            // first staged PTT becomes Orphan, which is the first recorded state.
            system.Ptts.ProcessGroupPttPacket(t.AddMilliseconds(20), P25Ptts.PttPacketSource.Ptt, site.ParentRfss, null, unit, group, "c1", null, null, false, P25BasePtt.EquipmentTypes.RadioSubscriber);
            // The grant then starts the newer staged PTT, so the list ends with Started.
            system.Ptts.ProcessGroupPttPacket(t.AddMilliseconds(50), P25Ptts.PttPacketSource.Osp, site.ParentRfss, site, unit, group, null, site.ChannelIdentifiers[1].AutoAddChannelSlot(42, P25ChannelSlot.ChannelDirections.Tx), null, false, P25BasePtt.EquipmentTypes.Unknown);

            Assert.Equal(new[] { PttState.States.Orphan, PttState.States.Started }, states.ToArray());
            Assert.NotNull(system.Ptts.EndPttByCallId(t.AddSeconds(3), "c1", "O"));
            // Only one PTT is still linked to c1, so a second end by call id returns null.
            Assert.Null(system.Ptts.EndPttByCallId(t.AddSeconds(4), "c1", "O"));
        }

        [Fact]
        public void InterconnectGroupCall_GrantedBeforeItsPtt_EndsByCallId()
        {
            InterconnectGroupCalls calls = new InterconnectGroupCalls();
            // The grant comes before the PTT request for talkgroup 7; the call is then closed by
            // the call id given in the request.
            calls.ProcessGRP_V_CH_GRANT(7);
            calls.ProcessRenviRexCallPttRequest(7, "c5");
            calls.ProcessCallEnd("c5");

            Assert.False(calls.GroupInInterconnectCall(7));
        }

        [Fact]
        public void DataCalls_AFirstRowWithChannelFreeZero_MakesOneCall_PublishedOnce()
        {
            // The table supplies only the columns that ProcessCallDetailsRow reads here, each
            // typed object so that DBNull, strings, times and longs can be mixed.
            DataTable table = new DataTable();
            foreach (string name in new[] { "Protected", "PTT_CallId", "CALLEND_Reason", "OSP_DT", "CALLEND_DT", "PTT_DT", "PTTEnd",
                "PTT_OriginatingIdUniq", "PTT_RfssUniq", "PTT_Uniq", "CALLEND_Uniq", "CF_Uniq", "TxChannelUniq" })
                table.Columns.Add(name, typeof(object));
            DateTimeOffset t = new DateTimeOffset(2014, 2, 3, 16, 2, 8, TimeSpan.Zero);
            // A single row whose CF_Uniq is 0 (the twelfth value) and whose Protected value is
            // DBNull.
            table.Rows.Add(DBNull.Value, "", "T", t, t.AddSeconds(2), t, t.AddSeconds(2), 7L, 1L, 3L, 4L, 0L, 5L);
            var written = new List<Aircall>();

            using (DataCallProcessing processing = new DataCallProcessing())
            {
                processing.OnWriteAircall += (s, e) => written.Add(e.Call);
                processing.ProcessCallDetailsRow(table.Rows[0]);
                // EndCurrentCall is called twice: the second call must not publish the call again.
                processing.EndCurrentCall();
                processing.EndCurrentCall();
            }

            Aircall call = Assert.Single(written);
            // The channel-free Uniq of 0 is still kept as the call's only CfUniq, so zero is not
            // treated as "none" here.
            Assert.Equal(new long[] { 0 }, call.CfUniqs.ToArray());
        }

        [Fact]
        public void ProcessedMarks_KeepAUniqBeyondThe32BitRange()
        {
            // 5000000000 is above int.MaxValue (2147483647), so the Uniq must not go through a
            // 32-bit int on the way into the SQL text.
            string sql = DorneFen.CallProcessing.Database.PacketProcessor.SetCALLENDProcessedByUniqs(9, new List<long> { 5000000000 });

            Assert.Contains("5000000000", sql);
        }
    }
}

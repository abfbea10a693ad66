/*
 * Checks that the report query builders produce SQL that runs and returns the expected rows. Each
 * database test starts a fresh SqlServerStandIn server through WithStandIn, loads the GW.sql
 * schema, inserts only the rows it needs, runs the built statement through Read and checks named
 * columns of the resulting DataTable. WithStandIn points the static Database settings at that
 * server before the body runs, so every Database call in a test has to happen inside its body.
 * Several tests first insert Resources, whose "ws-1" report parameters and stored 08:00 to 09:00
 * range drive the filtered and stored-range reports. The last tests only inspect the generated SQL
 * text and start no server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using GenWatchHelper.GwDatabase.Views.Reports;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// From and To span exactly one hour, so each duration in the tests below is clipped to
        /// 08:00 and 09:00, and any row outside that hour is expected to drop out.
        /// </summary>
        static readonly DateTime From = new DateTime(2026, 3, 1, 8, 0, 0), To = new DateTime(2026, 3, 1, 9, 0, 0);

        /// <summary>Runs a statement through Database against the SQL Server stand-in and gives its rows.</summary>
        static DataTable Read(string sql)
        {
            // DataTable.Load reads the whole result, and the using block then disposes the reader,
            // so no reader is left open on the shared connection settings.
            var table = new DataTable();
            using (var reader = Database.ExecuteReader(sql))
                table.Load(reader);
            return table;
        }

        /// <summary>Starts the SQL Server stand-in on a free loopback port, loads the schema and points Database at it.</summary>
        static void WithStandIn(Action run)
        {
            // A GUID in "N" form gives each test its own data folder, so leftover files from one
            // run can't affect another.
            string folder = Path.Combine(Path.GetTempPath(), "gw-report-" + Guid.NewGuid().ToString("N"));
            var server = new SqlServerStandIn.SqlServer(folder);
            // Port 0 lets the server pick the port, and server.Port then reports the one it
            // actually bound, which the connection string below uses.
            server.Start(0);
            try
            {
                // Database holds static settings, so every test that runs after this line goes to
                // this server until another WithStandIn overwrites them.
                Database.ServerName = "127.0.0.1," + server.Port;
                Database.UserName = "gwuser";
                Database.Password = "secret";
                // The schema is read from GW.sql beside the test assembly and has to load before
                // run, because every test body inserts into its tables.
                Database.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GW.sql")));
                run();
            }
            finally
            {
                // The finally block stops the server and then deletes its folder recursively, even
                // when an assertion inside run throws.
                server.Stop();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>System 1A2 (Uniq 1), zone 1, site 5 (Uniq 5) with subsite 3 and voice channel 7 (851.0125, two slots), talkgroup 100 (Uniq 10), unit 7001 (Uniq 20); the filter "ws-1" holds each and the hour from 08:00.</summary>
        const string Resources = @"INSERT INTO RES_WACNs (Uniq, ID) VALUES (1, 'BEE00');
            INSERT INTO RES_Systems (Uniq, WacnUniq, ID, Alias) VALUES (1, 1, '1A2', 'County');
            INSERT INTO RES_Zones (Uniq, SystemUniq, ID) VALUES (1, 1, 1);
            INSERT INTO RES_Sites (Uniq, ZoneUniq, ID, Alias) VALUES (5, 1, 5, 'Hilltop');
            INSERT INTO RES_Subsites (Uniq, SiteUniq, ID) VALUES (3, 5, 3);
            INSERT INTO RES_Channels (Uniq, SiteUniq, ChannelKey, Number, Frequency, Voice, ControlChannel, Offline) VALUES (7, 5, 2, 1, 851.0125, 1, 0, 0);
            INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias) VALUES (10, 1, 100, '100', 'EMS Dispatch');
            INSERT INTO RPT_ReportParameters (Source, Type, ID) VALUES ('ws-1', 2, 7), ('ws-1', 4, 20), ('ws-1', 6, 5), ('ws-1', 10, 10), ('ws-1', 27, '1A2-1-5-3');
            INSERT INTO RPT_TempTimeRanges (Source, Type, sdt, edt) VALUES ('ws-1', 60, '2026-03-01 08:00:00.000', '2026-03-01 09:00:00.000')";

        /// <summary>A group call of unit 7001 on talkgroup 100 at 08:10:00 for 12.5 s on slot 1 of channel 7.</summary>
        const string GroupCall = @"INSERT INTO ARC_Calls_ReportView (SystemUniq, WacnId, SystemId, ZoneId, SiteId, SiteUniq, Site_Alias, Frequency, [Channel Position], Slot, ChannelUniq, IDUniq, Unit, ID_DisplayID, Talkgroup, GroupUniq, GroupDisplayID, GroupAlias, [Group], Private, Interconnect, Emergency, Coded, Multigroup, Patch, Multiselect, RadioData, DataRevert, [Data Type], [FDMA Multiplier], StartDT, EndDT)
            VALUES (1, 'BEE00', '1A2', 1, 5, 5, 'Hilltop', 851.0125, 1, 1, 7, 20, 7001, '7001', 100, 10, '100', 'EMS Dispatch', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'None', 1, '2026-03-01 08:10:00.000', '2026-03-01 08:10:12.500')";

        /// <summary>
        /// The interconnect call runs from 08:10:00 to 08:11:30, which gives the 90 s checked at
        /// the end. SiteId 3 doesn't matter here because the report is unfiltered.
        /// </summary>
        [Fact]
        public void Report_RunsAgainstTheStandInForATimeRangeAndTheStatementIsRecorded()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(@"INSERT INTO ARC_Calls_ReportView (SystemId, ZoneId, SiteId, Frequency, Unit, ID_Alias, Interconnect, StartDT, EndDT)
                    VALUES ('1A2', 1, 3, 851.0125, 7001, 'Car 1', 1, '2026-03-01 08:10:00.000', '2026-03-01 08:11:30.000')");
                // This confirms the insert landed in the view before the report is judged on it.
                Assert.Equal(1, Read("SELECT * FROM ARC_Calls_ReportView").Rows.Count);

                string sql = InterconnectUsage.InterconnectUsageQuery(SystemIdFormats.Hexadecimal, From, To);
                DataTable rows = Read(sql);
                // The log is filtered by the report's own text and ordered by Id, so the last
                // match is the most recent statement that carried that condition.
                DataTable log = Read("SELECT Statement, Parameters, Outcome FROM StandInLog WHERE Statement LIKE '%Interconnect = 1%' ORDER BY Id");

                // The stand-in records the report's statement with the time range it was given.
                DataRow recorded = log.Rows[log.Rows.Count - 1];
                Assert.Contains("AND StartDT >= @startDt and StartDT <= @endDt", Convert.ToString(recorded["Statement"]));
                // The range's date has to appear either among the bound parameters or inlined in
                // the statement. The check accepts both by concatenating the two fields.
                Assert.Contains("2026-03-01", Convert.ToString(recorded["Parameters"]) + Convert.ToString(recorded["Statement"]));
                // The one interconnect call of the range comes back.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(90.0, Convert.ToDouble(rows.Rows[0]["Elapsed Time"]), 3);
            });
        }

        /// <summary>
        /// Of the three busies, the first starts at 07:59:30 and crosses the range start. The
        /// second lies inside the range. The third, at 09:30, lies after To and must be left out.
        /// </summary>
        [Fact]
        public void BusyDetail_ListsTheBusiesOfTheRangeWithTheirNumericSystemIdAndTheirTimeWithinTheRange()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(@"INSERT INTO ARC_Busies_ReportView (SystemId, ZoneId, SiteId, Site_Alias, Unit, Talkgroup, GroupAlias, [Group], Private, Interconnect, Emergency, Coded, Multigroup, Multiselect, Patch, RadioData, StartDT, EndDT)
                    VALUES ('1A2', 1, 5, 'Hilltop', 2001, 100, 'EMS Dispatch', 1, 0, 0, 0, 0, 0, 0, 0, 0, '2026-03-01 07:59:30.000', '2026-03-01 08:00:45.500'),
                           ('1A2', 1, 5, 'Hilltop', 2002, 101, 'EMS Tac 1', 1, 0, 0, 0, 0, 0, 0, 0, 0, '2026-03-01 08:30:00.000', '2026-03-01 08:30:02.250'),
                           ('1A2', 1, 5, 'Hilltop', 2003, 101, 'EMS Tac 1', 1, 0, 0, 0, 0, 0, 0, 0, 0, '2026-03-01 09:30:00.000', '2026-03-01 09:31:00.000')");

                // group busies, coded or clear, emergency or not, plain talkgroups
                DataTable rows = Read(BusyDetail.Unfiltered(From, To, false, true, false, false, false, false, true, true, false, false, false, false, true, false, SystemIdFormats.Numeric));

                // Only the two busies that touch 08:00 to 09:00 come back, in start order. The
                // 09:30 busy is absent.
                Assert.Equal(new object[] { "EMS Dispatch", "EMS Tac 1" }, new[] { rows.Rows[0]["Talkgroup Alias"], rows.Rows[1]["Talkgroup Alias"] });
                // Under the numeric format, the hexadecimal system ID '1A2' comes back as 418
                // (1×256 + 10×16 + 2).
                Assert.Equal(418, Convert.ToInt32(rows.Rows[0]["System ID"]));
                Assert.Equal("Talkgroup", rows.Rows[0]["Call Subtype"]);
                // The busy runs 07:59:30 to 08:00:45.5. Only the part after 08:00:00 counts, so
                // the result is 45.5 s rather than 75.5 s.
                Assert.Equal(45.5, Convert.ToDouble(rows.Rows[0]["Elapsed Time"]), 3); // from the range's start
                Assert.Equal(2.25, Convert.ToDouble(rows.Rows[1]["Elapsed Time"]), 3);
            });
        }

        /// <summary>
        /// No Resources are loaded here, so the only stored ranges for "ws-1" are the two inserted
        /// below, 10:00 to 11:00 and 11:00 to 12:00.
        /// </summary>
        [Fact]
        public void GroupPTTs_DurationByHourFilesEachGroupsAirtimeUnderTheHoursOfTheStoredRanges()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(@"INSERT INTO RPT_TempTimeRanges (Source, Type, sdt, edt)
                    VALUES ('ws-1', 60, '2026-03-01 10:00:00.000', '2026-03-01 11:00:00.000'), ('ws-1', 60, '2026-03-01 11:00:00.000', '2026-03-01 12:00:00.000');
                    INSERT INTO ARC_Calls_ReportView (SystemId, Talkgroup, GroupUniq, GroupDisplayID, GroupAlias, GroupLocation, GroupAgency, ChannelUniq, [Group], Emergency, [FDMA Multiplier], StartDT, EndDT)
                    VALUES ('1A2', 100, 1, '100', 'EMS Dispatch', 'South County', 'EMS', 7, 1, 0, 1, '2026-03-01 10:58:30.000', '2026-03-01 11:01:00.000')");

                // The report takes its hours from RPT_TempTimeRanges for the given source instead
                // of from From and To.
                DataTable rows = Read(GroupPTTs.PttDurationByHour(SystemIdFormats.Numeric, false, "ws-1"));

                // The 150 s call from 10:58:30 to 11:01:00 crosses the hour boundary but still
                // yields a single row for its talkgroup.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(418, Convert.ToInt32(rows.Rows[0]["System ID"]));
                Assert.Equal("EMS Dispatch", rows.Rows[0]["Talkgroup Alias"]);
                // From 10:58:30 to 11:00:00 is 90 s, which lands in the 10:00 column. The
                // remaining 60 s, up to 11:01:00, lands in 11:00.
                Assert.Equal(90.0, Convert.ToDouble(rows.Rows[0]["10:00"]), 3);
                Assert.Equal(60.0, Convert.ToDouble(rows.Rows[0]["11:00"]), 3);
                // A 09:00 column is present even though no stored range covers it, and it holds
                // zero.
                Assert.Equal(0.0, Convert.ToDouble(rows.Rows[0]["09:00"]), 3);
            });
        }

        [Fact]
        public void ActivitiesByTalkgroupBySite_ListsEachTalkgroupOfTheArchivesWithItsCallTimeAndRejects()
        {
            WithStandIn(() =>
            {
                // Resources and GroupCall are joined with ";" so that one batch inserts the
                // resources, the 12.5 s group call and one reject at 08:25, all for talkgroup 100.
                Database.ExecuteNonQuery(Resources + ";" + GroupCall + @";INSERT INTO ARC_RejectReasons_ReportView (SystemUniq, SystemId, ZoneId, SiteId, SiteUniq, Site_Alias, Talkgroup, GroupUniq, GroupDisplayID, GroupAlias, DT)
                    VALUES (1, '1A2', 1, 5, 5, 'Hilltop', 100, 10, '100', 'EMS Dispatch', '2026-03-01 08:25:00.000')");

                DataTable rows = Read(ActivitiesByTalkgroupBySiteOverTime.SummaryUnfiltered(From, To, SystemIdFormats.Numeric));

                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("EMS Dispatch", rows.Rows[0]["Talkgroup Alias"]);
                // The total group time is the group call's length, 08:10:00 to 08:10:12.5, and the
                // single reject shows up as a count of 1.
                Assert.Equal(12.5, Convert.ToDouble(rows.Rows[0]["Total Group Time"]), 3);
                Assert.Equal(1, Convert.ToInt32(rows.Rows[0]["Count of Rejects"]));
            });
        }

        /// <summary>
        /// Each alarm lasts until the next packet on the same frequency. If there is no later
        /// packet, it lasts until To.
        /// </summary>
        [Fact]
        public void ApmAlarms_ListsEachFailingPacketUntilTheChannelsNextPacketOrTheRangesEnd()
        {
            WithStandIn(() =>
            {
                // On 851.0125 a Tx power fail at 08:10:05 is followed by a clean packet at
                // 08:10:10. On 806.0125 an antenna isolation fail at 08:30:00 has no later packet.
                Database.ExecuteNonQuery(@"INSERT INTO ARC_APMUdpTrafficPackets (WacnId, SystemId, ZoneId, SiteId, SubsiteId, Frequency, TxSignalPresent, RxSignalPresent, TxPowerLevelFail, VswrFail, RxPowerLevelFail, AntennaIsolationLossFail, DT)
                    VALUES ('BEE00', '1A2', 1, 5, 3, 851.0125, 1, 0, 1, 0, 0, 0, '2026-03-01 08:10:05.000'), ('BEE00', '1A2', 1, 5, 3, 851.0125, 1, 0, 0, 0, 0, 0, '2026-03-01 08:10:10.000'),
                           ('BEE00', '1A2', 1, 5, 3, 806.0125, 0, 1, 0, 0, 0, 1, '2026-03-01 08:30:00.000')");

                DataTable rows = Read(ApmAlarms.Unfiltered(From, To));

                Assert.Equal(new object[] { "Tx Power Level Fail", "Antenna Isolation Loss Fail" }, new[] { rows.Rows[0]["Type of Alarm"], rows.Rows[1]["Type of Alarm"] });
                // The first alarm ends at the channel's next packet: 08:10:10 minus 08:10:05 gives
                // 5 s. The second runs from 08:30:00 to 09:00:00, which is 1800 s.
                Assert.Equal(5.0, Convert.ToDouble(rows.Rows[0]["Duration In Seconds"]), 3);
                Assert.Equal(1800.0, Convert.ToDouble(rows.Rows[1]["Duration In Seconds"]), 3);
            });
        }

        [Fact]
        public void ApmCallActivity_JoinsTheChannelsPositionFrequencyAndLevelsDuringTheCallAsText()
        {
            WithStandIn(() =>
            {
                // Both packets fall inside the group call (08:10:00 to 08:10:12.5) and on its
                // frequency. They carry power 98.5 and 100.5, and VSWR 1.2 and 1.1.
                Database.ExecuteNonQuery(Resources + ";" + GroupCall + @";INSERT INTO ARC_APMUdpTrafficPackets (WacnId, SystemId, ZoneId, SiteId, SubsiteId, Frequency, TxSignalPresent, Power, Loss, Vswr, DT)
                    VALUES ('BEE00', '1A2', 1, 5, 3, 851.0125, 1, 98.5, 1.5, 1.2, '2026-03-01 08:10:05.000'), ('BEE00', '1A2', 1, 5, 3, 851.0125, 1, 100.5, 1.0, 1.1, '2026-03-01 08:10:10.000')");

                DataTable rows = Read(ApmCallActivity.Unfiltered(From, To, false, true, false, false, false, false, true, true, false, false, false, false, true, false, 10));

                // The channel position 1 and the frequency are joined into one text value.
                Assert.Equal("1. 851.0125", rows.Rows[0]["Frequency"]);
                Assert.Equal(98.5, Convert.ToDouble(rows.Rows[0]["In Call"]), 3); // the least power
                // The VSWR comes back as text in ratio form, so 1.1 reads "1.1:1".
                Assert.Equal("1.1:1", rows.Rows[0]["In Call4"]); // the least VSWR
            });
        }

        /// <summary>
        /// The "ws-1" report parameter '1A2-1-5-3' names system 1A2, zone 1, site 5 and subsite 3.
        /// Only the packet from subsite 3 should pass, not the one from subsite 4.
        /// </summary>
        [Fact]
        public void ApmChannelActivity_FiltersThePacketsByTheSubsiteKeyOfSystemZoneSiteAndSubsite()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(Resources + @";INSERT INTO ARC_APMUdpTrafficPackets_ReportView (WacnId, SystemId, ZoneId, SiteId, SubsiteId, SubsiteUniq, ChannelUniq, Frequency, TxSignalPresent, Power, TxPowerLevelFail, CombinerInsertionLossFail, VswrFail, VcoLockFail, Corrupt, DT)
                    VALUES ('BEE00', '1A2', 1, 5, 3, 3, 7, 851.0125, 1, 98.5, 1, 0, 0, 0, 0, '2026-03-01 08:10:05.000'), ('BEE00', '1A2', 1, 5, 4, 4, 7, 851.0125, 1, 97.0, 0, 0, 0, 0, 0, '2026-03-01 08:10:06.000')");

                DataTable rows = Read(ApmChannelActivity.Filtered("ws-1", From, To));

                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(98.5, Convert.ToDouble(rows.Rows[0]["Power"]), 3);
                // The fail flag comes back as the text "True", not as a bit.
                Assert.Equal("True", rows.Rows[0]["Tx Power Level Fail"]);
            });
        }

        [Fact]
        public void ApmChannelLevelsOverTime_SummarisesTheLevelsOfEachChannel()
        {
            WithStandIn(() =>
            {
                // Two packets on the same channel position carry power 98 and 101 and loss 1.5 and
                // 1.0. They are summarised into one row.
                Database.ExecuteNonQuery(@"INSERT INTO ARC_APMUdpTrafficPackets_ReportView (WacnId, SystemId, ZoneId, SiteId, SubsiteId, SubsiteUniq, [Channel Position], Frequency, TxSignalPresent, Power, Loss, Vswr, DT)
                    VALUES ('BEE00', '1A2', 1, 5, 3, 3, 1, 851.0125, 1, 98, 1.5, 1.2, '2026-03-01 08:10:05.000'), ('BEE00', '1A2', 1, 5, 3, 3, 1, 851.0125, 1, 101, 1.0, 1.1, '2026-03-01 08:10:10.000')");

                DataTable rows = Read(ApmChannelLevelsOverTime.SummaryUnfiltered(From, To, SystemIdFormats.Numeric));

                Assert.Equal(1, rows.Rows.Count);
                // The average power is (98 + 101) / 2 = 99.5, and "Most Loss" is the larger loss,
                // 1.5.
                Assert.Equal(99.5, Convert.ToDouble(rows.Rows[0]["Avg. Power"]), 3);
                Assert.Equal(1.5, Convert.ToDouble(rows.Rows[0]["Most Loss"]), 3);
            });
        }

        [Fact]
        public void CallActivity_TakesItsFlagsInWhateverCaseTheTextNamesThem()
        {
            WithStandIn(() =>
            {
                // GroupCall is a talkgroup call, so it should satisfy the group, coded-or-clear
                // and emergency-or-not flags passed below.
                Database.ExecuteNonQuery(Resources + ";" + GroupCall);

                // group calls, coded or clear, emergency or not, plain talkgroups: the text names @Group and @group, @zEmergencyOrNon and @zemergencyorNon
                DataTable rows = Read(CallActivity.CallActivityQuery(SystemIdFormats.Numeric, From, To, false, false, false, false, false, true, false, false, false, true, true, false, true, false));

                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("1. 851.0125", rows.Rows[0]["Frequency"]);
                Assert.Equal("Talkgroup", rows.Rows[0]["Call Subtype"]);
            });
        }

        [Fact]
        public void ChannelActivities_TotalsEachSlotsGroupTime()
        {
            WithStandIn(() =>
            {
                // The slot row has Slot 1 of channel 7 with SlotCount 2. The call on that slot is
                // a 12.5 s group call in the resources view.
                Database.ExecuteNonQuery(Resources + @";INSERT INTO RES_ChannelSlots_Full (Uniq, ChannelUniq, WacnId, SystemId, ZoneId, SiteId, SiteAlias, ChannelKey, Number, Slot, Frequency, Voice, Data, SlotCount)
                    VALUES (7, 7, 'BEE00', '1A2', 1, 5, 'Hilltop', 2, 1, 1, 851.0125, 1, 0, 2);
                    INSERT INTO ARC_Calls_ReportViewResources (WacnID, SystemID, ZoneID, SiteID, [Site Alias], ChannelUniq, ChannelKey, [Channel Position], Slot, Frequency, [FDMA Multiplier], [Group], Private, Interconnect, RadioData, StartDT, EndDT)
                    VALUES ('BEE00', '1A2', 1, 5, 'Hilltop', 7, 2, 1, 1, 851.0125, 1, 1, 0, 0, 0, '2026-03-01 08:10:00.000', '2026-03-01 08:10:12.500')");

                // The filter "ws-1" comes from Resources and holds channel 7, site 5 and system
                // 1A2, so the call's slot is included.
                DataTable rows = Read(ChannelActivities.SummaryQuery(SystemIdFormats.Numeric, From, To, "ws-1", true, true, true, 0));

                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("Hilltop", rows.Rows[0]["Site Alias"]);
                // The group slot total adds up the group calls on the slot, here the single 12.5 s
                // call.
                Assert.Equal(12.5, Convert.ToDouble(rows.Rows[0]["Group Slot Total"]), 3);
            });
        }

        [Fact]
        public void ChannelUsage_GivesAnFdmaChannelTheCapacityOfItsSlotCount()
        {
            WithStandIn(() =>
            {
                // The slot row has Slot 0 and SlotCount 2, which is the case the report labels as
                // FDMA.
                Database.ExecuteNonQuery(@"INSERT INTO RES_ChannelSlots_Full (Uniq, ChannelUniq, WacnId, SystemId, ZoneId, SiteId, ChannelKey, Number, Slot, Frequency, Voice, Data, SlotCount)
                    VALUES (7, 7, 'BEE00', '1A2', 1, 5, 2, 1, 0, 851.0125, 1, 0, 2);
                    INSERT INTO ARC_Calls_ReportViewResources (WacnID, SystemID, ZoneID, SiteID, ChannelKey, Slot, Frequency, [FDMA Multiplier], [Group], Private, Interconnect, RadioData, StartDT, EndDT)
                    VALUES ('BEE00', '1A2', 1, 5, 2, 0, 851.0125, 1, 1, 0, 0, 0, '2026-03-01 08:10:00.000', '2026-03-01 08:10:12.500')");

                DataTable rows = Read(ChannelUsage.SummaryDataQuery(SystemIdFormats.Numeric, From, To, true, true, true, 0));

                // A Slot value of 0 is reported as the text "FDMA" instead of a slot number.
                Assert.Equal("FDMA", rows.Rows[0]["Slot"]);
                // The capacity is 2 slots × 3600 s = 7200 s. Subtracting the 12.5 s call leaves
                // 7187.5 s.
                Assert.Equal(7187.5, Convert.ToDouble(rows.Rows[0]["Unused Time"]), 3); // two slots for the hour, less the call
            });
        }

        [Fact]
        public void ChannelUsage_PerIntervalFilteredFindsTheCallsOfItsListedSlotUnderNumericSystemIds()
        {
            WithStandIn(() =>
            {
                // The stored range uses Type -1 and ends at 08:59:59.997. The call is stored with
                // the hexadecimal SystemID '1A2', and it must still match the listed slot when
                // system IDs are shown as numbers.
                Database.ExecuteNonQuery(Resources + @";INSERT INTO RES_ChannelSlots_Full (Uniq, ChannelUniq, WacnId, SystemId, ZoneId, SiteId, ChannelKey, Number, Slot, Frequency, Voice, Data, SlotCount)
                    VALUES (7, 7, 'BEE00', '1A2', 1, 5, 2, 1, 1, 851.0125, 1, 0, 2);
                    INSERT INTO RPT_TempTimeRanges (Source, Type, sdt, edt) VALUES ('ws-1', -1, '2026-03-01 08:00:00.000', '2026-03-01 08:59:59.997');
                    INSERT INTO ARC_Calls_ReportViewResources (WacnID, SystemID, ZoneID, SiteID, ChannelKey, Slot, Frequency, [FDMA Multiplier], [Group], Private, Interconnect, RadioData, StartDT, EndDT)
                    VALUES ('BEE00', '1A2', 1, 5, 2, 1, 851.0125, 1, 1, 0, 0, 0, '2026-03-01 08:10:00.000', '2026-03-01 08:10:12.500')");

                DataTable rows = Read(ChannelUsage.TimeDataQueryFiltered(SystemIdFormats.Numeric, "ws-1", true, true, true, 0, From, To));

                Assert.Equal(1, rows.Rows.Count);
                // The slot's used time in that interval is the whole 12.5 s call.
                Assert.Equal(12.5, Convert.ToDouble(rows.Rows[0]["Slot Time Used"]), 3);
            });
        }

        [Fact]
        public void ChannelUsage_IntervalSummaryCountsAnFdmaChannelsSlotCountOnceInItsUnusedTime()
        {
            WithStandIn(() =>
            {
                // The interval here is stored under its own source, "hours", rather than "ws-1".
                // No Resources are inserted, so no "ws-1" filter rows exist.
                Database.ExecuteNonQuery(@"INSERT INTO RES_ChannelSlots_Full (Uniq, ChannelUniq, WacnId, SystemId, ZoneId, SiteId, ChannelKey, Number, Slot, Frequency, Voice, Data, SlotCount)
                    VALUES (7, 7, 'BEE00', '1A2', 1, 5, 2, 1, 0, 851.0125, 1, 0, 2);
                    INSERT INTO RPT_TempTimeRanges (Source, Type, sdt, edt) VALUES ('hours', -1, '2026-03-01 08:00:00.000', '2026-03-01 08:59:59.997');
                    INSERT INTO ARC_Calls_ReportViewResources (WacnID, SystemID, ZoneID, SiteID, ChannelKey, [Channel Position], Slot, Frequency, [FDMA Multiplier], [Group], Private, Interconnect, RadioData, StartDT, EndDT)
                    VALUES ('BEE00', '1A2', 1, 5, 2, 1, 0, 851.0125, 1, 1, 0, 0, 0, '2026-03-01 08:10:00.000', '2026-03-01 08:10:12.500')");

                DataTable rows = Read(ChannelUsage.TimeSummaryQuery(SystemIdFormats.Numeric, "hours", true, true, true, 0, From, To));

                // Even though the slot row carries SlotCount 2, the interval produces only one row
                // for the channel.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(7187.492, Convert.ToDouble(rows.Rows[0]["Unused Time"]), 3); // two slots for 3599.996 s, less the call
            });
        }

        [Fact]
        public void GradeOfService_CountsABusyAtLeastTheUnacceptableTimeAgainstTheActiveCalls()
        {
            WithStandIn(() =>
            {
                // The call runs 12.5 s and the busy runs 5 s, both at site 5 inside the stored
                // "ws-1" range of 08:00 to 09:00.
                Database.ExecuteNonQuery(Resources + @";INSERT INTO ARC_Calls (CallID, SystemId, ZoneId, SiteId, StartDT, EndDT) VALUES (1, '1A2', 1, 5, '2026-03-01 08:10:00.000', '2026-03-01 08:10:12.500');
                    INSERT INTO ARC_Busies (BusyID, SystemId, ZoneId, SiteId, StartDT, EndDT) VALUES (1, '1A2', 1, 5, '2026-03-01 08:20:00.000', '2026-03-01 08:20:05.000')");

                // The report takes no From or To. Its range comes from the stored "ws-1" range,
                // and 3.0 is the unacceptable busy time in seconds.
                DataTable rows = Read(GradeOfService.GradeOfServiceQuery(SystemIdFormats.Numeric, 3.0, 1, "Channels", "ws-1"));

                Assert.Equal(1, Convert.ToInt32(rows.Rows[0]["Busy PTT Count"]));
                // The 5 s busy meets the 3.0 s limit, so it counts as unacceptable.
                Assert.Equal(1, Convert.ToInt32(rows.Rows[0]["Unacceptable Count"]));
                // One unacceptable busy against one active call gives a grade of 1.0.
                Assert.Equal(1.0, Convert.ToDouble(rows.Rows[0]["Actual GoS"]), 3);
            });
        }

        [Fact]
        public void GradeOfServiceForSessions_CountsTheSessionsAndTheBusiesOfOtherSessions()
        {
            WithStandIn(() =>
            {
                // Session S-1 runs 30 s. The busy belongs to session S-2, a different session, at
                // the same site.
                Database.ExecuteNonQuery(Resources + @";INSERT INTO ARC_Session_Sites (SessionGUID, SystemId, ZoneId, SiteId) VALUES ('S-1', '1A2', 1, 5);
                    INSERT INTO ARC_Session_Sites_ReportView (SessionGUID, SessionType, SystemId, ZoneId, SiteId, StartDT, EndDT) VALUES ('S-1', 'Group', '1A2', 1, 5, '2026-03-01 08:10:00.000', '2026-03-01 08:10:30.000');
                    INSERT INTO ARC_Busies (BusyID, SessionGUID, SystemId, ZoneId, SiteId, StartDT, EndDT) VALUES (1, 'S-2', '1A2', 1, 5, '2026-03-01 08:20:00.000', '2026-03-01 08:20:05.000')");

                DataTable rows = Read(GradeOfServiceForSessions.GradeOfServiceQuery(SystemIdFormats.Numeric, 3.0, 1, "Channels", "ws-1"));

                Assert.Equal(1, Convert.ToInt32(rows.Rows[0]["Active Session Count"]));
                Assert.Equal(30.0, Convert.ToDouble(rows.Rows[0]["Active Session Time"]), 3);
                // The request count is the one session plus the one busy from the other session,
                // which makes 2.
                Assert.Equal(2, Convert.ToInt32(rows.Rows[0]["Total Request Count"]));
            });
        }

        [Fact]
        public void GroupUsageByRadio_FilesACallAndABusyUnderTheRadiosGroup()
        {
            WithStandIn(() =>
            {
                // The busy has ID_DefaultGroup 100 for unit 7001. Together with the 12.5 s call,
                // it should be filed under the unit's group 100.
                Database.ExecuteNonQuery(Resources + ";" + GroupCall + @";INSERT INTO ARC_Busies_ReportView (SystemUniq, SystemId, SiteUniq, IDUniq, Unit, ID_DisplayID, ID_DefaultGroup, Talkgroup, GroupAlias, [Group], StartDT, EndDT)
                    VALUES (1, '1A2', 5, 20, 7001, '7001', 100, 100, 'EMS Dispatch', 1, '2026-03-01 08:20:00.000', '2026-03-01 08:20:05.000')");

                DataTable rows = Read(GroupUsageByRadio.GroupUsageByRadioQuery(SystemIdFormats.Numeric, From, To));

                Assert.Equal(1, rows.Rows.Count);
                // Both the call and the busy end up in a single row for group 100.
                Assert.Equal(100, Convert.ToInt32(rows.Rows[0]["Group"]));
                Assert.Equal(12.5, Convert.ToDouble(rows.Rows[0]["Group Time"]), 3);
                // The busy lasts from 08:20:00 to 08:20:05, which is 5 s.
                Assert.Equal(5.0, Convert.ToDouble(rows.Rows[0]["Busy Time"]), 3);
            });
        }

        [Fact]
        public void GroupUsageByRadioBySite_AddsUpEqualBusiesOfRadiosWithoutADisplayId()
        {
            WithStandIn(() =>
            {
                // Two different units have no ID_DisplayID and each has one 5 s busy on the same
                // talkgroup and site.
                Database.ExecuteNonQuery(@"INSERT INTO ARC_Busies_ReportView (SystemUniq, SystemId, ZoneId, SiteId, SiteUniq, IDUniq, Unit, Talkgroup, GroupAlias, [Group], StartDT, EndDT)
                    VALUES (1, '1A2', 1, 5, 5, 20, 7001, 100, 'EMS Dispatch', 1, '2026-03-01 08:20:00.000', '2026-03-01 08:20:05.000'),
                           (1, '1A2', 1, 5, 5, 21, 7002, 100, 'EMS Dispatch', 1, '2026-03-01 08:30:00.000', '2026-03-01 08:30:05.000')");

                DataTable rows = Read(GroupUsageByRadio.GroupUsageByRadioBySiteQuery(SystemIdFormats.Numeric, From, To));

                // The two radios without a display ID fall into one row, so their busies add up to
                // 2 busies and 10 s.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(2, Convert.ToInt32(rows.Rows[0]["Busy Count"]));
                Assert.Equal(10.0, Convert.ToDouble(rows.Rows[0]["Busy Time"]), 3);
            });
        }

        [Fact]
        public void GroupUsageForSessions_FilesEachSessionsTimeUnderItsHour()
        {
            WithStandIn(() =>
            {
                // The session runs from 08:59:50 to 09:00:20, which crosses the end of the stored
                // "ws-1" range.
                Database.ExecuteNonQuery(Resources + @";INSERT INTO ARC_Session_Sites_ReportView (SessionGUID, SessionType, SystemId, ChannelUniq, Talkgroup, GroupID, GroupUniq, GroupAlias, [FDMA Multiplier], StartDT, EndDT)
                    VALUES ('S-1', 'Group', '1A2', 7, 100, 100, 10, 'EMS Dispatch', 1, '2026-03-01 08:59:50.000', '2026-03-01 09:00:20.000')");

                DataTable rows = Read(GroupUsageForSessions.SessionDurationByHour(SystemIdFormats.Numeric, false, "ws-1"));

                Assert.Equal("EMS Dispatch", rows.Rows[0]["Talkgroup Alias"]);
                // Only the 10 s before 09:00 are counted. The 20 s after 09:00 fall outside the
                // stored range.
                Assert.Equal(10.0, Convert.ToDouble(rows.Rows[0]["08:00"]), 3); // the stored range ends at 09:00
            });
        }

        [Fact]
        public void RSSIValuesOverTime_ListsTheSlotLevelsOfTheRange()
        {
            WithStandIn(() =>
            {
                // Two readings exist, one at 08:15 inside the range and one at 09:15 after To.
                Database.ExecuteNonQuery(@"INSERT INTO RSSI_Values_Over_Time_ReportView (SystemId, ZoneId, SiteId, ChannelKey, Frequency, RSSISlot1, RSSISlot2, DT)
                    VALUES ('1A2', 1, 5, 2, 851.0125, -85.5, -90, '2026-03-01 08:15:00.000'), ('1A2', 1, 5, 2, 851.0125, -70, -71, '2026-03-01 09:15:00.000')");

                DataTable rows = Read(RSSIValuesOverTime.SummaryQueryTrbo(SystemIdFormats.Numeric, From, To));

                Assert.Equal(1, rows.Rows.Count);
                // The single row returned is the 08:15 reading, with slot 1 at -85.5.
                Assert.Equal(-85.5, Convert.ToDouble(rows.Rows[0]["Slot 1 RSSI"]), 3);
            });
        }

        [Fact]
        public void RadioCommands_ListsATaskWithItsLastActionAndWhoOriginatedAndRevertedIt()
        {
            WithStandIn(() =>
            {
                // The task has failsoft channel position 2. Action 10 is the origination at 08:35
                // and action 9 is the revert at 08:55, and their descriptions come from the
                // actions view.
                Database.ExecuteNonQuery(@"INSERT INTO Halcyon_Tasks_Full (Uniq, TaskType, SystemId, [Target Radio ID], [Command Type], Talkgroup, [Failsoft Channel Position], [Failsoft Channel Frequency], [Failsoft Channel Alias], DT)
                    VALUES (1, 'Regroup', '1A2', 7001, 'Regroup', '100', 2, 851.0125, 'Ch 1', '2026-03-01 08:35:00.000');
                    INSERT INTO Halcyon_Task_Actions (Uniq, TaskUniq, ActionType, UserName, DT) VALUES (1, 1, 10, 'Dispatcher1', '2026-03-01 08:35:00.000'), (2, 1, 9, 'Supervisor', '2026-03-01 08:55:00.000');
                    INSERT INTO Halcyon_TaskActions_View (ID, [Desc]) VALUES (9, 'Reverted'), (10, 'Originated')");

                DataTable rows = Read(RadioCommands.RadioCommandsQuery(SystemIdFormats.Numeric, From, To, new List<string> { "Regroup" }));

                // The channel position comes back as text.
                Assert.Equal("2", rows.Rows[0]["Channel Position"]);
                // The status is the description of the task's last action, the revert at 08:55.
                Assert.Equal("Reverted", rows.Rows[0]["Status"]);
                // Each user is attached to the action they took: the one who originated the task
                // and the one who reverted it.
                Assert.Equal(new object[] { "Dispatcher1", "Supervisor" }, new[] { rows.Rows[0]["Originated By"], rows.Rows[0]["Reverted By"] });
            });
        }

        [Fact]
        public void RadioDiscovery_OrdersTheUnitsByTheirRightAlignedIdAndGivesTheirUsageInDays()
        {
            WithStandIn(() =>
            {
                // Unit 1200 talks for 8.64 s and unit 900 for 17.28 s, both on talkgroup 100.
                Database.ExecuteNonQuery(@"INSERT INTO ARC_Calls_ReportView (SystemUniq, Unit, Talkgroup, [Group], StartDT, EndDT)
                    VALUES (1, 1200, 100, 1, '2026-03-01 08:10:00.000', '2026-03-01 08:10:08.640'), (1, 900, 100, 1, '2026-03-01 08:20:00.000', '2026-03-01 08:20:17.280')");

                DataTable rows = Read(RadioDiscovery.Units(From, To));

                // Sorting by right-aligned IDs puts 900 before 1200, whereas plain text order
                // would put "1200" first.
                Assert.Equal(new[] { 900, 1200 }, new[] { Convert.ToInt32(rows.Rows[0]["Unit ID"]), Convert.ToInt32(rows.Rows[1]["Unit ID"]) });
                // Usage is measured in days: 17.28 s / 86400 s = 0.0002.
                Assert.Equal(0.0002, Convert.ToDouble(rows.Rows[0]["Usage"]), 7);
            });
        }

        [Fact]
        public void SystemDiagnostics_ListsTheDiagnosticsOfTheRangeWithTheirWideAreaFlag()
        {
            WithStandIn(() =>
            {
                // One diagnostic at 08:45 has WideArea 1. The other, at 09:45, lies after To.
                Database.ExecuteNonQuery(@"INSERT INTO ARC_SystemDiagnostics_ReportView (SystemId, ZoneId, SiteId, WideArea, Hardware, Condition, Position, DT)
                    VALUES ('1A2', 1, 5, 1, 'Base Radio', 'Failed', 1, '2026-03-01 08:45:00.000'), ('1A2', 1, 5, 0, 'Base Radio', 'Enabled', 1, '2026-03-01 09:45:00.000')");

                DataTable rows = Read(SystemDiagnostics.SystemDiagnosticsQuery(SystemIdFormats.Numeric, From, To));

                Assert.Equal(1, rows.Rows.Count);
                // A WideArea value of 1 comes back as the text "Yes".
                Assert.Equal("Yes", rows.Rows[0]["Wide Area"]);
                Assert.Equal("Failed", rows.Rows[0]["Condition"]);
            });
        }

        [Fact]
        public void RoleByName_CalledAsRpcRunsItsSchemaBodyAndReturnsItsRows()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery("INSERT INTO [Modules.Security.Users] (UserName, Role) VALUES ('Dispatcher', 'Operator'), ('Admin', 'Admin')");

                var rows = new DataTable();
                // This runs the procedure as a stored-procedure command with a bound @userName,
                // not as text sent through Database. The server has to run the procedure's body
                // from the loaded schema.
                using (var reader = Genesis.SQLCore.ExecuteReader("dbo.[Modules.Security.Users.User.RoleByName]", CommandType.StoredProcedure,
                    Database.GetConnectionString(false), new[] { new SqlParameter("@userName", "Dispatcher") }))
                    rows.Load(reader);

                // Only the user named in @userName is returned, with that user's role.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("Operator", rows.Rows[0]["Role"]);
            });
        }

        [Fact]
        public void SqlCoreScalar_OnTheCallersConnection_LeavesItOpenForTheNextCommand()
        {
            WithStandIn(() =>
            {
                // The test opens the connection itself and passes it to each SQLCore call.
                using (var connection = new SqlConnection(Database.GetConnectionString(false)))
                {
                    connection.Open();
                    Genesis.SQLCore.ExecuteNonQuery("INSERT INTO [Modules.Security.Users] (UserName, Role) VALUES ('Dispatcher', 'Operator')", CommandType.Text, connection);

                    // This scalar runs on the same connection after ExecuteNonQuery. It only
                    // succeeds if the earlier call left the connection open.
                    Assert.Equal(1, Convert.ToInt32(Genesis.SQLCore.ExecuteScalar("SELECT COUNT(*) FROM [Modules.Security.Users]", CommandType.Text, connection)));
                    Assert.Equal("Operator", Genesis.SQLCore.ExecuteScalar("SELECT Role FROM [Modules.Security.Users] WHERE UserName = 'Dispatcher'", CommandType.Text, connection));
                }
            });
        }

        [Fact]
        public void AgencySelector_ReadsTheAgenciesOfTheFilterLessTheExcludedOnes()
        {
            WithStandIn(() =>
            {
                // Location North has the agencies Fire and Police, and location South has Fire.
                Database.ExecuteNonQuery(@"INSERT INTO RES_Locations (Uniq, Location) VALUES (1, 'North'), (2, 'South');
                    INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (10, 1, 'Fire'), (11, 1, 'Police'), (12, 2, 'Fire')");

                // "No" is matched as a LIKE pattern against the location. The entry
                // "North-|-Police" is split at "-|-" into the location and agency to exclude.
                string sql = GwDatabase.Views.Resources.Agencies.BySelectorCriteriaWithViewAllAgenciesPrivilege("No", "", new[] { "North-|-Police" });
                Assert.Contains("loc.Location LIKE @loc_Location AND NOT (loc.Location = @excluded AND agy.Agency = @excluded_2)", sql);
                // Each parameter name that appears a second time gets a "_2" suffix, which is why
                // @excluded and @excluded_2 both appear. The location text is wrapped in % for
                // LIKE.
                Assert.Contains("@loc_Location = '%No%', @excluded = 'North', @excluded_2 = 'Police'", sql);

                DataTable rows = Read(sql);
                // Only North matches '%No%', and its Police agency is excluded, which leaves
                // North's Fire agency with Uniq 10.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(10, Convert.ToInt32(rows.Rows[0]["Uniq"]));
                Assert.Equal("Fire", rows.Rows[0]["Agency"]);
            });
        }

        [Fact]
        public void InterconnectUsage_BindsTheTimeRangeAndTheBrandedColumnNames()
        {
            // No server is started here. The test only reads the text of the sp_executesql batch
            // that the builder returns.
            string sql = InterconnectUsage.InterconnectUsageQueryFiltered(SystemIdFormats.Numeric, From, To, "ws-1");

            Assert.StartsWith("EXEC sp_executesql N'Select", sql);
            Assert.Contains("CASE WHEN @systemIdFormat = 0 THEN dbo.HexToInt", sql);
            Assert.Contains("as [" + AppBranding.Instance.ZoneName + "]", sql);
            Assert.Contains("AND StartDT >= @startDt and StartDT <= @endDt", sql);
            Assert.Contains("RPT4.Source = @source", sql);
            // The format is bound as the enum's integer value.
            Assert.Contains("@systemIdFormat = " + (int)SystemIdFormats.Numeric, sql);
            // The times are bound as ISO text down to milliseconds, taken from From and To.
            Assert.Contains("@startDt = '2026-03-01T08:00:00.000', @endDt = '2026-03-01T09:00:00.000'", sql);
            Assert.Contains("@source = 'ws-1'", sql);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SystemSummary_SystemByHourBindsEverySlotToItsParameter(bool filtered)
        {
            // This is a Theory, so the builder runs once unfiltered and once filtered with the
            // same source "ws-1" and type 2.
            string sql = SystemSummary.SystemByHour("ws-1", 2, filtered, From, To, true, 1, SystemIdFormats.Hexadecimal);

            Assert.Contains("CASE WHEN @systemIdFormat = 0 THEN dbo.HexToInt(stat.SystemId)", sql);
            Assert.Contains("AS [" + AppBranding.Instance.ZoneName + "]", sql);
            Assert.Contains("WHERE stat.timestamp >= @dtFrom AND stat.timestamp < @dtTo", sql);
            Assert.Contains("WHEN @isTrbo = 1 THEN 0", sql);
            Assert.Contains("(@dataRev = 1 AND rc.DataRevert = 0)", sql);
            Assert.Contains("@dataRev = 1", sql);
            Assert.Contains("@isTrbo = 1", sql);
            // The Source and Type condition, and the binding of those two parameters, appear only
            // when filtered is true.
            Assert.Equal(filtered, sql.Contains("Source = @source AND Type = @type"));
            Assert.Equal(filtered, sql.Contains("@source = 'ws-1', @type = 2"));
        }

        [Fact]
        public void SystemSummary_FrequencyOverTimeByMonthFiltersByTheReportParameters()
        {
            // The statement reads the monthly statistics table and carries the report-parameter
            // condition, but no @isTrbo parameter.
            string sql = SystemSummary.FrequencyOverTimeByMonth("ws-1", 2, false, true, From, To, 2);

            Assert.Contains("FROM   dbo.[Modules.SystemSummary.StatisticsChannelsMonth] stat", sql);
            Assert.Contains("WHERE stat.timestamp >= @dtFrom AND stat.timestamp < @dtTo", sql);
            Assert.Contains("WHERE Source = @source AND Type = @type", sql);
            Assert.DoesNotContain("@isTrbo", sql);
        }

        [Fact]
        public void ResourceBuilders_ReadASetsValuesAndCallTheProcedureByNameWithItsValues()
        {
            WithStandIn(() =>
            {
                // Set 5 has two values stored out of position order. Set 6 has one value that must
                // not be returned.
                Database.ExecuteNonQuery(@"INSERT INTO RES_MessageSetValues (Uniq, MessageSetUniq, Position, Description)
                    VALUES (1, 5, 2, 'En route'), (2, 5, 1, 'On scene'), (3, 6, 1, 'Other set')");

                string view = GwDatabase.Views.Resources.MessageSetValues.ByMessageSetKey(5);
                Assert.Contains("WHERE MessageSetUniq = @messageSetUniq ORDER BY Position", view);
                DataTable rows = Read(view);
                // Ordering by Position returns Position 1 ("On scene") before Position 2 ("En
                // route"), and set 6's row is absent.
                Assert.Equal(new[] { "On scene", "En route" }, new[] { rows.Rows[0]["Description"], rows.Rows[1]["Description"] });

                // The tag text contains an apostrophe and the path contains backslashes, so both
                // checks confirm that quoting and escaping carry through.
                string call = GwDatabase.Procedures.Resources.Tags.Update(7, "O'Neil", true, @"C:\Sounds\tag.wav");
                Assert.Contains("EXEC dbo.[Resources.Tags.Update] @uniq = @uniq_2, @tag = @tag_2, @playWaveFile = @playWaveFile_2, @waveFilePath = @waveFilePath_2", call);
                // The apostrophe is doubled inside the quoted literal, the boolean is bound as 1,
                // and the path keeps its single backslashes.
                Assert.Contains("@uniq_2 = 7, @tag_2 = 'O''Neil', @playWaveFile_2 = 1, @waveFilePath_2 = 'C:\\Sounds\\tag.wav'", call);
                Database.ExecuteNonQuery(call);
                // Kind 'procedure' picks out the EXEC of Tags.Update from the other statements in
                // the log.
                DataRow recorded = Read("SELECT Statement, Parameters FROM StandInLog WHERE Kind = 'procedure' ORDER BY Id").Rows[0];
                // The log records the procedure name without square brackets, and the parameters
                // with the apostrophe back to a single one.
                Assert.Equal("dbo.Resources.Tags.Update", Convert.ToString(recorded["Statement"]));
                Assert.Contains("O'Neil", Convert.ToString(recorded["Parameters"]));
            });
        }
    }
}

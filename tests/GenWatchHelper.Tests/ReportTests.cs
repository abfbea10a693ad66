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
        static readonly DateTime From = new DateTime(2026, 3, 1, 8, 0, 0), To = new DateTime(2026, 3, 1, 9, 0, 0);

        /// <summary>Runs a statement through Database against the SQL Server stand-in and gives its rows.</summary>
        static DataTable Read(string sql)
        {
            var table = new DataTable();
            using (var reader = Database.ExecuteReader(sql))
                table.Load(reader);
            return table;
        }

        /// <summary>Starts the SQL Server stand-in on a free loopback port, loads the schema and points Database at it.</summary>
        static void WithStandIn(Action run)
        {
            string folder = Path.Combine(Path.GetTempPath(), "gw-report-" + Guid.NewGuid().ToString("N"));
            var server = new SqlServerStandIn.SqlServer(folder);
            server.Start(0);
            try
            {
                Database.ServerName = "127.0.0.1," + server.Port;
                Database.UserName = "gwuser";
                Database.Password = "secret";
                Database.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GW.sql")));
                run();
            }
            finally
            {
                server.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Report_RunsAgainstTheStandInForATimeRangeAndTheStatementIsRecorded()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(@"INSERT INTO ARC_Calls_ReportView (SystemId, ZoneId, SiteId, Frequency, Unit, ID_Alias, Interconnect, StartDT, EndDT)
                    VALUES ('1A2', 1, 3, 851.0125, 7001, 'Car 1', 1, '2026-03-01 08:10:00.000', '2026-03-01 08:11:30.000')");
                Assert.Equal(1, Read("SELECT * FROM ARC_Calls_ReportView").Rows.Count);

                string sql = InterconnectUsage.InterconnectUsageQuery(SystemIdFormats.Hexadecimal, From, To);
                DataTable rows = Read(sql);
                DataTable log = Read("SELECT Statement, Parameters, Outcome FROM StandInLog WHERE Statement LIKE '%Interconnect = 1%' ORDER BY Id");

                // The stand-in records the report's statement with the time range it was given.
                DataRow recorded = log.Rows[log.Rows.Count - 1];
                Assert.Contains("AND StartDT >= @startDt and StartDT <= @endDt", Convert.ToString(recorded["Statement"]));
                Assert.Contains("2026-03-01", Convert.ToString(recorded["Parameters"]) + Convert.ToString(recorded["Statement"]));
                // The one interconnect call of the range comes back.
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(90.0, Convert.ToDouble(rows.Rows[0]["Elapsed Time"]), 3);
            });
        }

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

                Assert.Equal(new object[] { "EMS Dispatch", "EMS Tac 1" }, new[] { rows.Rows[0]["Talkgroup Alias"], rows.Rows[1]["Talkgroup Alias"] });
                Assert.Equal(418, Convert.ToInt32(rows.Rows[0]["System ID"]));
                Assert.Equal("Talkgroup", rows.Rows[0]["Call Subtype"]);
                Assert.Equal(45.5, Convert.ToDouble(rows.Rows[0]["Elapsed Time"]), 3); // from the range's start
                Assert.Equal(2.25, Convert.ToDouble(rows.Rows[1]["Elapsed Time"]), 3);
            });
        }

        [Fact]
        public void GroupPTTs_DurationByHourFilesEachGroupsAirtimeUnderTheHoursOfTheStoredRanges()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(@"INSERT INTO RPT_TempTimeRanges (Source, Type, sdt, edt)
                    VALUES ('ws-1', 60, '2026-03-01 10:00:00.000', '2026-03-01 11:00:00.000'), ('ws-1', 60, '2026-03-01 11:00:00.000', '2026-03-01 12:00:00.000');
                    INSERT INTO ARC_Calls_ReportView (SystemId, Talkgroup, GroupUniq, GroupDisplayID, GroupAlias, GroupLocation, GroupAgency, ChannelUniq, [Group], Emergency, [FDMA Multiplier], StartDT, EndDT)
                    VALUES ('1A2', 100, 1, '100', 'EMS Dispatch', 'South County', 'EMS', 7, 1, 0, 1, '2026-03-01 10:58:30.000', '2026-03-01 11:01:00.000')");

                DataTable rows = Read(GroupPTTs.PttDurationByHour(SystemIdFormats.Numeric, false, "ws-1"));

                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(418, Convert.ToInt32(rows.Rows[0]["System ID"]));
                Assert.Equal("EMS Dispatch", rows.Rows[0]["Talkgroup Alias"]);
                Assert.Equal(90.0, Convert.ToDouble(rows.Rows[0]["10:00"]), 3);
                Assert.Equal(60.0, Convert.ToDouble(rows.Rows[0]["11:00"]), 3);
                Assert.Equal(0.0, Convert.ToDouble(rows.Rows[0]["09:00"]), 3);
            });
        }

        [Fact]
        public void RoleByName_CalledAsRpcRunsItsSchemaBodyAndReturnsItsRows()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery("INSERT INTO [Modules.Security.Users] (UserName, Role) VALUES ('Dispatcher', 'Operator'), ('Admin', 'Admin')");

                var rows = new DataTable();
                using (var reader = Genesis.SQLCore.ExecuteReader("dbo.[Modules.Security.Users.User.RoleByName]", CommandType.StoredProcedure,
                    Database.GetConnectionString(false), new[] { new SqlParameter("@userName", "Dispatcher") }))
                    rows.Load(reader);

                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("Operator", rows.Rows[0]["Role"]);
            });
        }

        [Fact]
        public void AgencySelector_ReadsTheAgenciesOfTheFilterLessTheExcludedOnes()
        {
            WithStandIn(() =>
            {
                Database.ExecuteNonQuery(@"INSERT INTO RES_Locations (Uniq, Location) VALUES (1, 'North'), (2, 'South');
                    INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (10, 1, 'Fire'), (11, 1, 'Police'), (12, 2, 'Fire')");

                string sql = GwDatabase.Views.Resources.Agencies.BySelectorCriteriaWithViewAllAgenciesPrivilege("No", "", new[] { "North-|-Police" });
                Assert.Contains("loc.Location LIKE @loc_Location AND NOT (loc.Location = @excluded AND agy.Agency = @excluded_2)", sql);
                Assert.Contains("@loc_Location = '%No%', @excluded = 'North', @excluded_2 = 'Police'", sql);

                DataTable rows = Read(sql);
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(10, Convert.ToInt32(rows.Rows[0]["Uniq"]));
                Assert.Equal("Fire", rows.Rows[0]["Agency"]);
            });
        }

        [Fact]
        public void InterconnectUsage_BindsTheTimeRangeAndTheBrandedColumnNames()
        {
            string sql = InterconnectUsage.InterconnectUsageQueryFiltered(SystemIdFormats.Numeric, From, To, "ws-1");

            Assert.StartsWith("EXEC sp_executesql N'Select", sql);
            Assert.Contains("CASE WHEN @systemIdFormat = 0 THEN dbo.HexToInt", sql);
            Assert.Contains("as [" + AppBranding.Instance.ZoneName + "]", sql);
            Assert.Contains("AND StartDT >= @startDt and StartDT <= @endDt", sql);
            Assert.Contains("RPT4.Source = @source", sql);
            Assert.Contains("@systemIdFormat = " + (int)SystemIdFormats.Numeric, sql);
            Assert.Contains("@startDt = '2026-03-01T08:00:00.000', @endDt = '2026-03-01T09:00:00.000'", sql);
            Assert.Contains("@source = 'ws-1'", sql);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SystemSummary_SystemByHourBindsEverySlotToItsParameter(bool filtered)
        {
            string sql = SystemSummary.SystemByHour("ws-1", 2, filtered, From, To, true, 1, SystemIdFormats.Hexadecimal);

            Assert.Contains("CASE WHEN @systemIdFormat = 0 THEN dbo.HexToInt(stat.SystemId)", sql);
            Assert.Contains("AS [" + AppBranding.Instance.ZoneName + "]", sql);
            Assert.Contains("WHERE stat.timestamp >= @dtFrom AND stat.timestamp < @dtTo", sql);
            Assert.Contains("WHEN @isTrbo = 1 THEN 0", sql);
            Assert.Contains("(@dataRev = 1 AND rc.DataRevert = 0)", sql);
            Assert.Contains("@dataRev = 1", sql);
            Assert.Contains("@isTrbo = 1", sql);
            Assert.Equal(filtered, sql.Contains("Source = @source AND Type = @type"));
            Assert.Equal(filtered, sql.Contains("@source = 'ws-1', @type = 2"));
        }

        [Fact]
        public void SystemSummary_FrequencyOverTimeByMonthFiltersByTheReportParameters()
        {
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
                Database.ExecuteNonQuery(@"INSERT INTO RES_MessageSetValues (Uniq, MessageSetUniq, Position, Description)
                    VALUES (1, 5, 2, 'En route'), (2, 5, 1, 'On scene'), (3, 6, 1, 'Other set')");

                string view = GwDatabase.Views.Resources.MessageSetValues.ByMessageSetKey(5);
                Assert.Contains("WHERE MessageSetUniq = @messageSetUniq ORDER BY Position", view);
                DataTable rows = Read(view);
                Assert.Equal(new[] { "On scene", "En route" }, new[] { rows.Rows[0]["Description"], rows.Rows[1]["Description"] });

                string call = GwDatabase.Procedures.Resources.Tags.Update(7, "O'Neil", true, @"C:\Sounds\tag.wav");
                Assert.Contains("EXEC dbo.[Resources.Tags.Update] @uniq = @uniq_2, @tag = @tag_2, @playWaveFile = @playWaveFile_2, @waveFilePath = @waveFilePath_2", call);
                Assert.Contains("@uniq_2 = 7, @tag_2 = 'O''Neil', @playWaveFile_2 = 1, @waveFilePath_2 = 'C:\\Sounds\\tag.wav'", call);
                Database.ExecuteNonQuery(call);
                DataRow recorded = Read("SELECT Statement, Parameters FROM StandInLog WHERE Kind = 'procedure' ORDER BY Id").Rows[0];
                Assert.Equal("dbo.Resources.Tags.Update", Convert.ToString(recorded["Statement"]));
                Assert.Contains("O'Neil", Convert.ToString(recorded["Parameters"]));
            });
        }
    }
}

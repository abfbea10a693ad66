/*
 * Builds SQL Server report query text for talkgroup usage, one static method per report, each
 * returning the string a Genesis.Database ParamStatement produces once its parameters are
 * attached. The count methods read sessions from ARC_Session_Sites_ReportView and tally them per
 * talkgroup by start time, into 24 hour-of-day columns or seven day-of-week columns. The duration
 * methods join sessions to time ranges held in RPT_TempTimeRanges and sum multiplier-scaled
 * seconds into the same columns. Each Filtered variant also keeps only channels and groups listed
 * in RPT_ReportParameters under a caller-supplied source key, so those rows, and for durations the
 * time ranges, must already be written when the text runs.
 */
using System;
using System.Data;

using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Has no fields and only static methods, each building its own ParamStatement, so calls do not
    /// depend on one another or on call order.
    /// </summary>
    public class GroupUsageForSessions
    {
        #region Session Count

        /// <summary>
        /// Counts sessions per talkgroup by the hour of day in which each started, summed across
        /// every day in the range. Both ends of the range are inclusive, so a session starting
        /// exactly at endDt is counted. Example: for talkgroup 100, sessions starting at 09:15
        /// Monday and 09:40 Tuesday add 2 to that row's '09:00' column and 0 to the other 23 hour
        /// columns.
        /// </summary>
        public static string SessionCountByHour(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool emergencyOnly)
        {
            // The text reaches the caller's values only through placeholders {0}–{3}, numbered in
            // the order the parameters are added below: {0} systemIdFormat, {1} startDt, {2}
            // endDt, {3} emergencyOnly. The SQL variable @emergencyOnly is loaded from {3} so the
            // WHERE clause can test it by name. A row needs Talkgroup above 0, and with the flag
            // set only SessionType values beginning with 'Emergency' pass. When {0} is 0, SystemId
            // goes through dbo.HexToInt; otherwise it is returned as stored. Rows are grouped on
            // GroupID, which is not selected, so two groups sharing talkgroup, alias, location and
            // agency still give two rows.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            
	            Talkgroup as 'Talkgroup', 
	            ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
	            GroupLocation as 'Location', 
	            GroupAgency as 'Agency', 
	            sum(case when (DatePart(hour, StartDT) = 0) then 1 else 0 end) as '00:00', 
	            sum(case when (DatePart(hour, StartDT) = 1) then 1 else 0 end) as '01:00', 
	            sum(case when (DatePart(hour, StartDT) = 2) then 1 else 0 end) as '02:00', 
	            sum(case when (DatePart(hour, StartDT) = 3) then 1 else 0 end) as '03:00', 
	            sum(case when (DatePart(hour, StartDT) = 4) then 1 else 0 end) as '04:00', 
	            sum(case when (DatePart(hour, StartDT) = 5) then 1 else 0 end) as '05:00', 
	            sum(case when (DatePart(hour, StartDT) = 6) then 1 else 0 end) as '06:00', 
	            sum(case when (DatePart(hour, StartDT) = 7) then 1 else 0 end) as '07:00', 
	            sum(case when (DatePart(hour, StartDT) = 8) then 1 else 0 end) as '08:00', 
	            sum(case when (DatePart(hour, StartDT) = 9) then 1 else 0 end) as '09:00', 
	            sum(case when (DatePart(hour, StartDT) = 10) then 1 else 0 end) as '10:00', 
	            sum(case when (DatePart(hour, StartDT) = 11) then 1 else 0 end) as '11:00', 
	            sum(case when (DatePart(hour, StartDT) = 12) then 1 else 0 end) as '12:00', 
	            sum(case when (DatePart(hour, StartDT) = 13) then 1 else 0 end) as '13:00', 
	            sum(case when (DatePart(hour, StartDT) = 14) then 1 else 0 end) as '14:00', 
	            sum(case when (DatePart(hour, StartDT) = 15) then 1 else 0 end) as '15:00', 
	            sum(case when (DatePart(hour, StartDT) = 16) then 1 else 0 end) as '16:00', 
	            sum(case when (DatePart(hour, StartDT) = 17) then 1 else 0 end) as '17:00', 
	            sum(case when (DatePart(hour, StartDT) = 18) then 1 else 0 end) as '18:00', 
	            sum(case when (DatePart(hour, StartDT) = 19) then 1 else 0 end) as '19:00', 
	            sum(case when (DatePart(hour, StartDT) = 20) then 1 else 0 end) as '20:00', 
	            sum(case when (DatePart(hour, StartDT) = 21) then 1 else 0 end) as '21:00', 
	            sum(case when (DatePart(hour, StartDT) = 22) then 1 else 0 end) as '22:00', 
	            sum(case when (DatePart(hour, StartDT) = 23) then 1 else 0 end) as '23:00' 
            FROM  
	            ARC_Session_Sites_ReportView as ARC_Sessions (nolock) 
            Where 
                 (StartDT >= {1} and StartDT <= {2})  
                 AND ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
            Group by  
	            ARC_Sessions.SystemID, 
	            Talkgroup, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
				GroupID
            Order by 
	            ARC_Sessions.SystemID, 
	            GroupAlias, 
	            Talkgroup, 
	            GroupLocation, 
	            GroupAgency";

            // The command text is set before any parameter is attached, and only the ToString
            // result leaves the method, so callers receive text rather than a command object.
            ParamStatement stmt = new ParamStatement();
            // CommandText keeps the placeholder form; this method never concatenates the caller's
            // values into cmdText itself.
            stmt.CommandText = cmdText;

            // Keep the Add order in step with the {n} numbering in cmdText; systemIdFormat is
            // declared as SqlDbType.Int to match the CASE's integer comparison with 0.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // With emergencyOnly false, every session type with a positive talkgroup is counted.
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));

            // Returns the text for this statement and its parameters; nothing is executed here.
            return stmt.ToString();
        }
        /// <summary>
        /// Gives the same hourly count as SessionCountByHour, restricted to the channels and groups
        /// listed in RPT_ReportParameters under source. If that source has no Type 2 rows or no
        /// Type 10 rows, every session is excluded and the report has no rows.
        /// </summary>
        public static string SessionCountByHourFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool emergencyOnly, string source)
        {
            // {4} is the source key, used by both subqueries. A session survives only if its
            // ChannelUniq appears as an ID with Type 2 and its GroupUniq appears as an ID with
            // Type 10 under that source. The two lists are checked independently, so a listed
            // channel carrying an unlisted group is still dropped. The filter sits in the WHERE
            // clause, so excluded sessions never reach the hourly sums.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            
	            Talkgroup as 'Talkgroup', 
	            ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
	            GroupLocation as 'Location', 
	            GroupAgency as 'Agency', 
	            sum(case when (DatePart(hour, StartDT) = 0) then 1 else 0 end) as '00:00', 
	            sum(case when (DatePart(hour, StartDT) = 1) then 1 else 0 end) as '01:00', 
	            sum(case when (DatePart(hour, StartDT) = 2) then 1 else 0 end) as '02:00', 
	            sum(case when (DatePart(hour, StartDT) = 3) then 1 else 0 end) as '03:00', 
	            sum(case when (DatePart(hour, StartDT) = 4) then 1 else 0 end) as '04:00', 
	            sum(case when (DatePart(hour, StartDT) = 5) then 1 else 0 end) as '05:00', 
	            sum(case when (DatePart(hour, StartDT) = 6) then 1 else 0 end) as '06:00', 
	            sum(case when (DatePart(hour, StartDT) = 7) then 1 else 0 end) as '07:00', 
	            sum(case when (DatePart(hour, StartDT) = 8) then 1 else 0 end) as '08:00', 
	            sum(case when (DatePart(hour, StartDT) = 9) then 1 else 0 end) as '09:00', 
	            sum(case when (DatePart(hour, StartDT) = 10) then 1 else 0 end) as '10:00', 
	            sum(case when (DatePart(hour, StartDT) = 11) then 1 else 0 end) as '11:00', 
	            sum(case when (DatePart(hour, StartDT) = 12) then 1 else 0 end) as '12:00', 
	            sum(case when (DatePart(hour, StartDT) = 13) then 1 else 0 end) as '13:00', 
	            sum(case when (DatePart(hour, StartDT) = 14) then 1 else 0 end) as '14:00', 
	            sum(case when (DatePart(hour, StartDT) = 15) then 1 else 0 end) as '15:00', 
	            sum(case when (DatePart(hour, StartDT) = 16) then 1 else 0 end) as '16:00', 
	            sum(case when (DatePart(hour, StartDT) = 17) then 1 else 0 end) as '17:00', 
	            sum(case when (DatePart(hour, StartDT) = 18) then 1 else 0 end) as '18:00', 
	            sum(case when (DatePart(hour, StartDT) = 19) then 1 else 0 end) as '19:00', 
	            sum(case when (DatePart(hour, StartDT) = 20) then 1 else 0 end) as '20:00', 
	            sum(case when (DatePart(hour, StartDT) = 21) then 1 else 0 end) as '21:00', 
	            sum(case when (DatePart(hour, StartDT) = 22) then 1 else 0 end) as '22:00', 
	            sum(case when (DatePart(hour, StartDT) = 23) then 1 else 0 end) as '23:00' 
            FROM  
	            ARC_Session_Sites_ReportView as ARC_Sessions (nolock) 
            Where 
                (StartDT >= {1} and StartDT <= {2})  
                AND ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
                AND  (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {4} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
                AND  (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {4}
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)) 
            Group by  
	            SystemID, 
	            Talkgroup, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
				GroupID 
            Order by 
	            SystemID, 
	            GroupAlias, 
	            Talkgroup, 
	            GroupLocation, 
	            GroupAgency";

            // Follows the same build sequence as SessionCountByHour, with one more parameter for
            // {4}.
            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // source is added fifth and so corresponds to {4}; it is declared VarChar with size
            // 4096.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

            return stmt.ToString();
        }

        /// <summary>
        /// Day-of-week counterpart to SessionCountByHour: each session starting within the
        /// inclusive range adds 1 to the column for the weekday of its StartDT. Example: over a
        /// two-week range, sessions starting on two different Mondays both land in the single
        /// 'Monday' column.
        /// </summary>
        public static string SessionCountByDay(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool emergencyOnly)
        {
            // DatePart(dw) numbering follows the server's DATEFIRST setting. The column labels
            // treat 1 as Sunday, which holds only under DATEFIRST 7, the SQL Server default for US
            // English. Placeholders keep the same meaning as in the hourly count: {0} format, {1}
            // start, {2} end, {3} emergency flag.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            	            
	            Talkgroup as 'Talkgroup', 
	            ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
	            GroupLocation as 'Location', 
	            GroupAgency as 'Agency', 
	            sum(case when (DatePart(dw, StartDT) = 1) then 1 else 0 end) as 'Sunday', 
	            sum(case when (DatePart(dw, StartDT) = 2) then 1 else 0 end) as 'Monday', 
	            sum(case when (DatePart(dw, StartDT) = 3) then 1 else 0 end) as 'Tuesday', 
	            sum(case when (DatePart(dw, StartDT) = 4) then 1 else 0 end) as 'Wednesday', 
	            sum(case when (DatePart(dw, StartDT) = 5) then 1 else 0 end) as 'Thursday', 
	            sum(case when (DatePart(dw, StartDT) = 6) then 1 else 0 end) as 'Friday', 
	            sum(case when (DatePart(dw, StartDT) = 7) then 1 else 0 end) as 'Saturday' 
            FROM  
	            ARC_Session_Sites_ReportView as ARC_Sessions (nolock) 
            Where 
                (StartDT >= {1} and StartDT <= {2})  
                AND ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
            Group by  
	            ARC_Sessions.SystemID, 
	            Talkgroup, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency,
				GroupID 
            Order by 
	            ARC_Sessions.SystemID, 
	            GroupAlias, 
	            Talkgroup, 
	            GroupLocation, 
	            GroupAgency";

            // Same ParamStatement pattern and parameter order as the hourly count.
            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));

            return stmt.ToString();
        }

        /// <summary>
        /// Weekday count restricted by the same Type 2 channel list and Type 10 group list as
        /// SessionCountByHourFiltered, with the list set chosen by source through {4}.
        /// </summary>
        public static string SessionCountByDayFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool emergencyOnly, string source)
        {
            // The channel and group subqueries run in the WHERE clause, before grouping, so
            // filtered-out sessions add nothing to any weekday. The weekday labels rely on
            // DATEFIRST 7, as in SessionCountByDay.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            	            
	            Talkgroup as 'Talkgroup', 
	            ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
	            GroupLocation as 'Location', 
	            GroupAgency as 'Agency', 
	            sum(case when (DatePart(dw, StartDT) = 1) then 1 else 0 end) as 'Sunday', 
	            sum(case when (DatePart(dw, StartDT) = 2) then 1 else 0 end) as 'Monday', 
	            sum(case when (DatePart(dw, StartDT) = 3) then 1 else 0 end) as 'Tuesday', 
	            sum(case when (DatePart(dw, StartDT) = 4) then 1 else 0 end) as 'Wednesday', 
	            sum(case when (DatePart(dw, StartDT) = 5) then 1 else 0 end) as 'Thursday', 
	            sum(case when (DatePart(dw, StartDT) = 6) then 1 else 0 end) as 'Friday', 
	            sum(case when (DatePart(dw, StartDT) = 7) then 1 else 0 end) as 'Saturday' 
            FROM  
	            ARC_Session_Sites_ReportView as ARC_Sessions (nolock) 
            Where 
                (StartDT >= {1} and StartDT <= {2})  
                AND ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {4} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {4} 
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq))
            Group by  
	            SystemID, 
	            Talkgroup, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency,
				GroupID
            Order by 
	            SystemID, 
	            GroupAlias, 
	            Talkgroup, 
	            GroupLocation, 
	            GroupAgency";

            // The parameter order again fixes {0}–{4}, with source last.
            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

            return stmt.ToString();
        }
        #endregion

        #region Session Duration

        /// <summary>
        /// Sums talkgroup airtime in seconds per hour of day. There is no date argument: the window
        /// is whatever Type 60 ranges RPT_TempTimeRanges holds under groupPttsSource, so those rows
        /// must exist before the text runs; with none, the result is empty. Each range's share of a
        /// session goes into the column for the hour of that range's sdt, summed over all days. The
        /// inner rows, split per channel and group, are re-summed per talkgroup in the outer query.
        /// </summary>
        public static string SessionDurationByHour(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource)
        {
            // {0} is systemIdFormat, {1} emergencyOnly and {2} groupPttsSource. The semicolon
            // after SET is required because T-SQL needs the statement before WITH to be
            // terminated. A session joins every range that starts no later than the session ends
            // and ends strictly after it starts: 09:50–10:20 joins both 09:00–10:00 and
            // 10:00–11:00, while a session starting at 10:00 skips 09:00–10:00. For each pair, the
            // DATEDIFF in milliseconds between dbo.InlineMaxDate and dbo.InlineMinDate of the
            // bounds is multiplied by the FDMA Multiplier, and the sum is divided by 1000.0: 30000
            // ms at multiplier 2 gives 60.0.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {1};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {2}  
                    AND [Type] = 60  
                ) 
                ,
                GroupSessionByHour([Hour], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                Talkgroup as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Session_Sites_ReportView(nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
	                Where 
		                ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                SystemID, 
						Talkgroup,
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                GroupID,
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
	                [Talkgroup] as 'Talkgroup', 
	                [TalkgroupAlias] as 'Talkgroup Alias', 
	                [Location] as 'Location', 
	                [Agency] as 'Agency', 
	                sum(case when (DatePart(hour, [Hour]) = 0) then Total else 0 end) as '00:00', 
	                sum(case when (DatePart(hour, [Hour]) = 1) then Total else 0 end) as '01:00', 
	                sum(case when (DatePart(hour, [Hour]) = 2) then Total else 0 end) as '02:00', 
	                sum(case when (DatePart(hour, [Hour]) = 3) then Total else 0 end) as '03:00', 
	                sum(case when (DatePart(hour, [Hour]) = 4) then Total else 0 end) as '04:00', 
	                sum(case when (DatePart(hour, [Hour]) = 5) then Total else 0 end) as '05:00', 
	                sum(case when (DatePart(hour, [Hour]) = 6) then Total else 0 end) as '06:00', 
	                sum(case when (DatePart(hour, [Hour]) = 7) then Total else 0 end) as '07:00', 
	                sum(case when (DatePart(hour, [Hour]) = 8) then Total else 0 end) as '08:00', 
	                sum(case when (DatePart(hour, [Hour]) = 9) then Total else 0 end) as '09:00', 
	                sum(case when (DatePart(hour, [Hour]) = 10) then Total else 0 end) as '10:00', 
	                sum(case when (DatePart(hour, [Hour]) = 11) then Total else 0 end) as '11:00', 
	                sum(case when (DatePart(hour, [Hour]) = 12) then Total else 0 end) as '12:00', 
	                sum(case when (DatePart(hour, [Hour]) = 13) then Total else 0 end) as '13:00', 
	                sum(case when (DatePart(hour, [Hour]) = 14) then Total else 0 end) as '14:00', 
	                sum(case when (DatePart(hour, [Hour]) = 15) then Total else 0 end) as '15:00', 
	                sum(case when (DatePart(hour, [Hour]) = 16) then Total else 0 end) as '16:00', 
	                sum(case when (DatePart(hour, [Hour]) = 17) then Total else 0 end) as '17:00', 
	                sum(case when (DatePart(hour, [Hour]) = 18) then Total else 0 end) as '18:00', 
	                sum(case when (DatePart(hour, [Hour]) = 19) then Total else 0 end) as '19:00', 
	                sum(case when (DatePart(hour, [Hour]) = 20) then Total else 0 end) as '20:00', 
	                sum(case when (DatePart(hour, [Hour]) = 21) then Total else 0 end) as '21:00', 
	                sum(case when (DatePart(hour, [Hour]) = 22) then Total else 0 end) as '22:00', 
	                sum(case when (DatePart(hour, [Hour]) = 23) then Total else 0 end) as '23:00' 
                FROM  
	                GroupSessionByHour 
                Group by  
	                SystemID, 
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
	                Talkgroup, 
	                Location, 
	                Agency ";

            // The CTE's column list renames the inner aliases, which is why the outer query reads
            // Hour, SystemID, TalkgroupAlias and Total. Hour columns with no airtime show 0
            // because each CASE falls back to 0.
            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // groupPttsSource is added third, corresponding to {2}, the Source key of the
            // time-range lookup.
            stmt.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));

            return stmt.ToString();
        }

        /// <summary>
        /// Gives the hourly airtime of SessionDurationByHour, restricted to the channels and groups
        /// listed under source. groupPttsSource selects the time ranges and source selects the ID
        /// lists; they are separate parameters and may name different sets of rows.
        /// </summary>
        public static string SessionDurationByHourFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source)
        {
            // {3} is source. Unlike the filtered count queries, the Type 2 channel and Type 10
            // group tests sit in the outer query and act on the per-channel, per-group rows the
            // CTE produces; this is why ChannelUniq and GroupUniq are carried through
            // GroupSessionByHour. A talkgroup heard on both a listed and an unlisted channel keeps
            // only the seconds from rows whose channel is listed.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {1};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {2}  
                    AND [Type] = 60  
                ) 
                ,
                GroupSessionByHour([Hour], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                Talkgroup as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Session_Sites_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
	                Where 
		                ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                SystemID, 
						Talkgroup,
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                GroupID,
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
	                [Talkgroup] as 'Talkgroup', 
	                [TalkgroupAlias] as 'Talkgroup Alias', 
	                [Location] as 'Location', 
	                [Agency] as 'Agency', 
	                sum(case when (DatePart(hour, [Hour]) = 0) then Total else 0 end) as '00:00', 
	                sum(case when (DatePart(hour, [Hour]) = 1) then Total else 0 end) as '01:00', 
	                sum(case when (DatePart(hour, [Hour]) = 2) then Total else 0 end) as '02:00', 
	                sum(case when (DatePart(hour, [Hour]) = 3) then Total else 0 end) as '03:00', 
	                sum(case when (DatePart(hour, [Hour]) = 4) then Total else 0 end) as '04:00', 
	                sum(case when (DatePart(hour, [Hour]) = 5) then Total else 0 end) as '05:00', 
	                sum(case when (DatePart(hour, [Hour]) = 6) then Total else 0 end) as '06:00', 
	                sum(case when (DatePart(hour, [Hour]) = 7) then Total else 0 end) as '07:00', 
	                sum(case when (DatePart(hour, [Hour]) = 8) then Total else 0 end) as '08:00', 
	                sum(case when (DatePart(hour, [Hour]) = 9) then Total else 0 end) as '09:00', 
	                sum(case when (DatePart(hour, [Hour]) = 10) then Total else 0 end) as '10:00', 
	                sum(case when (DatePart(hour, [Hour]) = 11) then Total else 0 end) as '11:00', 
	                sum(case when (DatePart(hour, [Hour]) = 12) then Total else 0 end) as '12:00', 
	                sum(case when (DatePart(hour, [Hour]) = 13) then Total else 0 end) as '13:00', 
	                sum(case when (DatePart(hour, [Hour]) = 14) then Total else 0 end) as '14:00', 
	                sum(case when (DatePart(hour, [Hour]) = 15) then Total else 0 end) as '15:00', 
	                sum(case when (DatePart(hour, [Hour]) = 16) then Total else 0 end) as '16:00', 
	                sum(case when (DatePart(hour, [Hour]) = 17) then Total else 0 end) as '17:00', 
	                sum(case when (DatePart(hour, [Hour]) = 18) then Total else 0 end) as '18:00', 
	                sum(case when (DatePart(hour, [Hour]) = 19) then Total else 0 end) as '19:00', 
	                sum(case when (DatePart(hour, [Hour]) = 20) then Total else 0 end) as '20:00', 
	                sum(case when (DatePart(hour, [Hour]) = 21) then Total else 0 end) as '21:00', 
	                sum(case when (DatePart(hour, [Hour]) = 22) then Total else 0 end) as '22:00', 
	                sum(case when (DatePart(hour, [Hour]) = 23) then Total else 0 end) as '23:00' 
                FROM  
	                GroupSessionByHour 
                Where 
                     (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {3} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = ChannelUniq)
                ) AND 
                     (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                         RPT10.Source = {3} 
                         AND RPT10.Type = 10
                         AND RPT10.ID = GroupUniq)
                ) 
                Group by  
	                SystemID, 
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
	                Talkgroup, 
	                Location, 
	                Agency ";

            // There are four parameters here: {0} format, {1} flag, {2} time-range key and {3}
            // filter key, in that Add order.
            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // source is added fourth and so corresponds to {3}.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

            return stmt.ToString();
        }

        /// <summary>
        /// Daily version of SessionDurationByHour: reads the Type 1440 ranges under groupPttsSource
        /// and sums the multiplier-scaled seconds into the weekday column of each range's sdt. A
        /// session overlapping two ranges contributes to both ranges' weekdays, and over several
        /// weeks all Mondays share one column. With no Type 1440 ranges stored, no rows come back.
        /// </summary>
        public static string SessionDurationByDay(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource)
        {
            // Uses the same placeholder layout as the hourly duration query, with Type 1440 in
            // place of 60 and a CTE named GroupSessionByDay whose column list exposes the range
            // start as Day. The DatePart(dw) labels assume DATEFIRST 7, as in SessionCountByDay.
            // The outer SELECT keeps Talkgroup, Location and Agency under their CTE names and
            // relabels only System ID and Talkgroup Alias.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {1};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {2}  
                    AND [Type] = 1440  
                ) 
                ,
                GroupSessionByDay([Day], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                Talkgroup as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Session_Sites_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
	                Where 
		                ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                SystemID, 
		                Talkgroup,
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
						GroupID, 
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
	                Talkgroup, 
	                TalkgroupAlias as 'Talkgroup Alias', 
	                Location, 
	                Agency, 
                 sum(case when (DatePart(dw, [Day]) = 1) then Total else 0 end) as 'Sunday', 
                 sum(case when (DatePart(dw, [Day]) = 2) then Total else 0 end) as 'Monday', 
                 sum(case when (DatePart(dw, [Day]) = 3) then Total else 0 end) as 'Tuesday', 
                 sum(case when (DatePart(dw, [Day]) = 4) then Total else 0 end) as 'Wednesday', 
                 sum(case when (DatePart(dw, [Day]) = 5) then Total else 0 end) as 'Thursday', 
                 sum(case when (DatePart(dw, [Day]) = 6) then Total else 0 end) as 'Friday', 
                 sum(case when (DatePart(dw, [Day]) = 7) then Total else 0 end) as 'Saturday' 
                FROM  
                    GroupSessionByDay 
                Group by  
	                SystemID, 
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
	                Talkgroup, 
	                Location, 
	                Agency ";

            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // groupPttsSource fills {2}, the Source key for the Type 1440 ranges.
            stmt.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));

            return stmt.ToString();
        }

        /// <summary>
        /// Gives daily airtime restricted by the channel and group lists stored under source, which
        /// is referenced through {3}.
        /// </summary>
        public static string SessionDurationByDayFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source)
        {
            // As in SessionDurationByHourFiltered, the Type 2 channel and Type 10 group checks run
            // after the CTE has split totals per ChannelUniq and GroupUniq. Only rows whose
            // channel and group are both listed add seconds to a weekday, and if either list is
            // empty for source, no rows come back.
            string cmdText = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {1};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {2}  
                    AND [Type] = 1440  
                ) 
                ,
                GroupSessionByDay([Day], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                Talkgroup as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Session_Sites_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
	                Where 
		                ([Talkgroup] > 0 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND SessionType like 'Emergency%')))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                SystemID, 
		                Talkgroup,
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
						GroupID, 
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
	                Talkgroup, 
	                TalkgroupAlias as 'Talkgroup Alias', 
	                Location, 
	                Agency, 
                 sum(case when (DatePart(dw, [Day]) = 1) then Total else 0 end) as 'Sunday', 
                 sum(case when (DatePart(dw, [Day]) = 2) then Total else 0 end) as 'Monday', 
                 sum(case when (DatePart(dw, [Day]) = 3) then Total else 0 end) as 'Tuesday', 
                 sum(case when (DatePart(dw, [Day]) = 4) then Total else 0 end) as 'Wednesday', 
                 sum(case when (DatePart(dw, [Day]) = 5) then Total else 0 end) as 'Thursday', 
                 sum(case when (DatePart(dw, [Day]) = 6) then Total else 0 end) as 'Friday', 
                 sum(case when (DatePart(dw, [Day]) = 7) then Total else 0 end) as 'Saturday' 
                FROM  
                 GroupSessionByDay 
                Where 
                     (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {3} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = ChannelUniq)
                ) AND 
                     (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                         RPT10.Source = {3}
                         AND RPT10.Type = 10
                         AND RPT10.ID = GroupUniq)
                )
                Group by  
	                SystemID, 
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
	                Talkgroup, 
	                Location, 
	                Agency ";

            ParamStatement stmt = new ParamStatement();
            stmt.CommandText = cmdText;

            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            stmt.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // source is the fourth parameter, so it lines up with {3} in both subqueries.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

            // Returns the text only; the caller must have stored the time ranges and ID lists
            // before running it.
            return stmt.ToString();
        }
        #endregion
    }
}

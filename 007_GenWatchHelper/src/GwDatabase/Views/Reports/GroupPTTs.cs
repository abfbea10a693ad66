/*
 * Produces T-SQL text for talkgroup push-to-talk reports. Each static method fills a fixed
 * template that holds numbered placeholders by adding DbParam values to a ParamStatement in
 * placeholder order, then returns its ToString result. Count builders read ARC_Calls_ReportView
 * between an inclusive start and end, and file each group call under the hour or weekday in which
 * it started. Duration builders join calls to time ranges already stored in RPT_TempTimeRanges
 * under a caller's key, sum each call's overlap with each range in seconds, then fold the ranges
 * into hour or weekday columns. Filtered builders also require selected channels and groups, and
 * BySite builders split rows by zone and site.
 */
namespace GenWatchHelper.GwDatabase.Views.Reports {
    using System.Data;
    using Genesis.Database;

    /// <summary>
    /// Has no fields and keeps no state. Every method is static and builds a new ParamStatement, so
    /// the calls need no set-up order and do not affect one another. The only input read from
    /// outside the arguments is AppBranding.Instance.ZoneName, which the BySite builders read each
    /// time they run.
    /// </summary>
    public class GroupPTTs {
        #region PttCountByHour
        /// <summary>
        /// Returns one row per grouping key with 24 call counts. A talkgroup with no group calls
        /// between startDt and endDt gets no row at all, not a row of zeros. The result is query
        /// text, not a result set, so the caller must execute it against a database that has
        /// ARC_Calls_ReportView and dbo.HexToInt.
        /// </summary>
        public static string PttCountByHour(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly) {
            // {3} is copied into a bit variable, which the WHERE clause then tests. With 0, every
            // call flagged [Group]=1 passes; with 1, only calls also flagged [Emergency]=1 pass. A
            // call is placed by StartDT alone, so one running from 08:59 to 09:02 adds 1 to
            // '08:00' only. Hours from different days fold together: calls at 08:05 Monday, 08:59
            // Tuesday and 17:30 Tuesday give '08:00'=2, '17:00'=1 and 0 elsewhere.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                 (StartDT >= {1} and StartDT <= {2})  
                 AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
            Group by  
	            ARC_Calls.SystemID, 
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID, 
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The template names none of these parameters, so only position ties a value to its
            // slot. The Add order must stay {0} format, {1} start, {2} end, {3} emergency flag.
            // Inserting or reordering an Add without renumbering the template moves every later
            // value into another slot.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            // The enum goes in as an Int so that the template's CASE compares a number with 0.
            // Only the value 0 routes SystemId through dbo.HexToInt; any other value shows the
            // stored column as it is.
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // startDt is an inclusive lower bound on StartDT only. A call that began before it but
            // was still running is left out entirely, whereas the duration builders count the part
            // of a call that falls inside each range.
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // endDt is compared with <=, so a call that starts exactly at endDt is counted.
            // Passing the following midnight as the end therefore also includes calls that begin
            // on that midnight.
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // A false value sets @emergencyOnly to 0. Emergency calls are then counted together
            // with all other group calls, not left out.
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The returned string is all the caller receives. The ParamStatement is not kept, so
            // each call starts from a fresh template and a fresh parameter list.
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives the same hourly counts as PttCountByHour, but only for calls whose channel and
        /// group are both listed in RPT_ReportParameters under the given source key. Those
        /// selection rows must already be written when the returned text runs.
        /// </summary>
        public static string PttCountByHourFiltered(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly, string source) {
            // The two IN subqueries are joined with AND. A call passes only if its ChannelUniq is
            // among the Type 2 IDs and its GroupUniq is among the Type 10 IDs for {4}. Each
            // subquery also compares its ID with the outer column, which turns it into a plain
            // existence test. With no Type 2 rows for the source, no call qualifies and the report
            // is empty, not unfiltered. A NULL ChannelUniq or GroupUniq never matches.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                (StartDT >= {1} and StartDT <= {2})  
                AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
                AND  (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {4} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
                AND  (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {4}
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)) 
            Group by  
	            ARC_Calls.SystemID, 
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID, 
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The first four slots are the same as in the unfiltered builder, and source is
            // appended last to fill {4}. Because {4} appears in both subqueries, this one Add
            // serves the channel list and the group list alike.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The source key is sent as VarChar sized 4096. It must match the Source value under
            // which the selection rows were stored, or neither subquery finds anything.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion
        
        #region PttCountByDay
        /// <summary>
        /// Counts group calls per weekday instead of per hour. The window, emergency switch,
        /// grouping and ordering are the same as in PttCountByHour; seven day columns replace the
        /// twenty-four hour columns.
        /// </summary>
        public static string PttCountByDay(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly) {
            // DatePart(dw) numbers days according to the session's DATEFIRST setting, and this
            // text does not set it. The column labels take 1 as Sunday, as under DATEFIRST 7, the
            // us_english default; under DATEFIRST 1, a Monday call returns 1 and is summed under
            // 'Sunday'. A three-week window adds all three Mondays into one 'Monday' total.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            	            
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                (StartDT >= {1} and StartDT <= {2})  
                AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
            Group by  
	            ARC_Calls.SystemID, 
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID, 
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The parameter list is identical to PttCountByHour's, so a caller can switch between
            // the hourly and weekday reports without changing its arguments.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // The T-SQL variable @emergencyOnly is declared inside the text and gets its value
            // only from slot {3}. The DbParam name that matches it plays no part in linking them.
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives weekday counts limited to the channel and group selections saved under source. It
        /// combines the columns of PttCountByDay with the selection test of PttCountByHourFiltered.
        /// </summary>
        public static string PttCountByDayFiltered(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly, string source) {
            // The selection test runs before grouping, so a talkgroup that used several channels
            // keeps only its calls on selected channels. For example, 5 Monday calls with 2 on an
            // unselected channel show as 3 under 'Monday'. A talkgroup whose group is not selected
            // has no row, even if its channels are selected.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            	            
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                (StartDT >= {1} and StartDT <= {2})  
                AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {4} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {4} 
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq))
            Group by  
	            ARC_Calls.SystemID, 
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID, 
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The Add order here matches PttCountByHourFiltered exactly, so the two filtered
            // builders take the same five arguments in the same meaning.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The source Add must stay fifth so that it lines up with {4} in both subqueries.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion

        #region PttDurationByHour
        /// <summary>
        /// Sums airtime in seconds per hour of day instead of counting calls. There is no start or
        /// end argument: the period covered is whatever ranges RPT_TempTimeRanges holds with Source
        /// equal to groupPttsSource and Type 60. Those rows must exist before the text runs, and if
        /// there are none the report is empty.
        /// </summary>
        public static string PttDurationByHour(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource) {
            // The semicolon after SET ends that statement before WITH, which T-SQL requires when a
            // common table expression follows another statement. ThisQueryTempTimeTable keeps only
            // this key's ranges. GroupPTTByHour joins each call to every range it overlaps (sdt <=
            // EndDT and edt > StartDT). Per range and key, it sums the milliseconds from
            // InlineMaxDate of the two starts to InlineMinDate of the two ends, times [FDMA
            // Multiplier], divided by 1000.0. The outer SELECT files each range's Total under the
            // hour in which the range starts.
            string query = @" SET NOCOUNT ON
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
                GroupPTTByHour([Hour], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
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
	                GroupPTTByHour 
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

            // There are only three slots here: {0} format, {1} emergency flag, {2} range key. No
            // date values are added, because the time span comes entirely from the stored ranges.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            // Here the format is applied inside the CTE, so HexToInt runs on call rows and the
            // outer query groups by the converted System ID. The count builders, by contrast,
            // group by the raw SystemID.
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // The emergency test filters call rows inside the CTE before any overlap is summed. An
            // emergency-only report therefore totals only the airtime of emergency calls.
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // groupPttsSource chooses which stored ranges to use. It is a separate key from the
            // selection source of the filtered builders, and the two may hold different values.
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // The returned text depends on stored range rows, so it gives its intended result only
            // while the Type 60 rows for groupPttsSource remain in the table.
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives the same hourly airtime as PttDurationByHour, limited to the selected channels and
        /// groups. It needs two sets of stored rows: ranges under groupPttsSource and selections
        /// under source.
        /// </summary>
        public static string PttDurationByHourFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source) {
            // Taking InlineMaxDate as the later start and InlineMinDate as the earlier end, a call
            // from 10:58:30 to 11:01:00 with multiplier 1 gives 90.0 under '10:00' and 60.0 under
            // '11:00'. A call ending exactly at 11:00:00 still joins the 11:00 range, because sdt
            // <= EndDT, but adds 0 there. The selection test sits in the outer WHERE. It works
            // only because the CTE keeps ChannelUniq and GroupUniq in its grouping.
            string query = @" SET NOCOUNT ON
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
                GroupPTTByHour([Hour], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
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
	                GroupPTTByHour 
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

            // The slots are {0} format, {1} flag, {2} range key and {3} selection key, so the two
            // string keys must be added in this order.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The range key fills {2}, which is read once, inside ThisQueryTempTimeTable.
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // The selection key fills {3}, which both outer subqueries use. Swapping it with
            // groupPttsSource would look up ranges and selections under each other's keys.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion

        #region PttDurationByDay
        /// <summary>
        /// Gives airtime per weekday. It is built like PttDurationByHour but reads ranges of Type
        /// 1440 under groupPttsSource, and files each range's total under the weekday of the
        /// range's start time.
        /// </summary>
        public static string PttDurationByDay(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource) {
            // GroupPTTByDay's column list renames the inner columns by position. The unlabelled
            // SUM becomes Total, 'System ID' becomes SystemID and 'Talkgroup Alias' becomes
            // TalkgroupAlias, which is why the outer query can name them. A new inner column needs
            // a matching entry at the same position in the list. A call that crosses midnight is
            // split between the two day ranges it touches, and each part is filed under its own
            // weekday.
            string query = @" SET NOCOUNT ON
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
                GroupPTTByDay([Day], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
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
                    GroupPTTByDay 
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

            // These are the same three slots as in PttDurationByHour. Only the Type in the
            // template differs, so the arguments have the same meaning in both.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The range key must name a set of stored ranges of Type 1440. Rows stored only as
            // Type 60 under the same key give an empty weekday report.
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives weekday airtime limited to the channel and group selections stored under source,
        /// on top of the ranges stored under groupPttsSource.
        /// </summary>
        public static string PttDurationByDayFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source) {
            // The filter runs on GroupPTTByDay rows, where Total is already summed separately for
            // each ChannelUniq and GroupUniq; the outer GROUP BY then merges the channels that
            // pass. For example, a talkgroup with 120 s on selected channel A and 45 s on
            // unselected channel B in a Monday range shows 120.0 under 'Monday'.
            string query = @" SET NOCOUNT ON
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
                GroupPTTByDay([Day], SystemID, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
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
                 GroupPTTByDay 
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

            // The Add order is the same as in PttDurationByHourFiltered: format, flag, range key,
            // selection key.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // source fills {3}. It is the last slot, so any parameter added after it would have no
            // placeholder in this template.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion

        #region PttCountByHourBySite
        /// <summary>
        /// Gives hourly counts as in PttCountByHour, but ZoneId and SiteId join the grouping. One
        /// talkgroup therefore gets a separate row for each zone and site where its calls were
        /// recorded. The heading of the zone column is the branding ZoneName.
        /// </summary>
        public static string PttCountByHourBySite(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly) {
            // From {1} on, the slot numbers move up by one, because {1} is now the zone column
            // heading: {2} and {3} bound the window and {4} sets @emergencyOnly. A talkgroup with
            // 4 calls at 09:00 on site 1 and 2 on site 2 gets two rows, showing 4 and 2 under
            // '09:00', where PttCountByHour shows one row with 6. Rows sort by system, zone and
            // site before the talkgroup keys.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {4}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                ZoneId as {1},
                SiteId as 'Site',
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                 (StartDT >= {2} and StartDT <= {3})  
                 AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
            Group by  
	            SystemID,
                ZoneId,
                SiteId,
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            SystemID,
                ZoneId,
                SiteId,
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The order must run {0} format, {1} zone heading, {2} start, {3} end, {4} flag. The
            // zone name sits second, between the format and the dates.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // AppBranding.Instance.ZoneName is read on every call and lands where a column name is
            // expected, which is why it carries the Brackets string option instead of being passed
            // as a plain value. Changing the branding changes only the heading, not which rows
            // come back.
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives hourly counts split by zone and site, limited to the selected channels and groups.
        /// It takes the same arguments as PttCountByHourFiltered; the zone heading comes from
        /// branding, not from the caller.
        /// </summary>
        public static string PttCountByHourBySiteFiltered(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly, string source) {
            // {5} is the selection key in both subqueries. A site appears only if at least one
            // call there passed both the emergency test and the selection, so a site whose calls
            // all used unselected channels drops out of the report entirely.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {4}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                ZoneId as {1},
                SiteId as 'Site',
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                (StartDT >= {2} and StartDT <= {3})  
                AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
                AND  (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {5} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
                AND  (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {5}
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)) 
            Group by  
	            ARC_Calls.SystemID, 
                ZoneId,
                SiteId,
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID,
                ZoneId,
                SiteId,
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The six Adds must follow {0} through {5}. The selection key is last, after the
            // emergency flag.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // source fills {5}. Because the zone name occupies {1}, every later slot here is one
            // higher than in the non-site filtered count.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion

        #region PttCountByDayBySite
        /// <summary>
        /// Gives weekday counts split by zone and site. The placeholder layout matches
        /// PttCountByHourBySite, and the day columns follow the same DATEFIRST rule as
        /// PttCountByDay.
        /// </summary>
        public static string PttCountByDayBySite(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly) {
            // Rows group on the raw SystemID, zone and site plus the talkgroup keys. For example,
            // a talkgroup with 3 Tuesday calls on site 5 and 1 on site 6 gets two rows, with 3 and
            // 1 under 'Tuesday'.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {4}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                ZoneId as {1},
                SiteId as 'Site',
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                (StartDT >= {2} and StartDT <= {3})  
                AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
            Group by  
	            ARC_Calls.SystemID, 
                ZoneId,
                SiteId,
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID, 
                ZoneId,
                SiteId,
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // The arguments are the same as PttCountByDay's; only the zone heading is added, from
            // branding, as the second slot.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // Each call reads ZoneName again, so two reports built before and after a branding
            // change carry different zone headings over the same data.
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives weekday counts by zone and site, limited to calls whose channel and group are both
        /// listed under source.
        /// </summary>
        public static string PttCountByDayBySiteFiltered(SystemIdFormats systemIdFormat, System.DateTime startDt, System.DateTime endDt, bool emergencyOnly, string source) {
            // The window is {2} to {3} inclusive, the flag is {4}, and the selection key {5} is
            // used twice. With no Type 10 rows for the key, every call fails the group test, and
            // the result has no rows for any site.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {4}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                ZoneId as {1},
                SiteId as 'Site',
	            ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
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
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            Where 
                (StartDT >= {2} and StartDT <= {3})  
                AND ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {5} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {5} 
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq))
            Group by  
	            ARC_Calls.SystemID, 
                ZoneId,
                SiteId,
	            GroupDisplayID, 
	            GroupAlias, 
	            GroupLocation, 
	            GroupAgency, 
	            Talkgroup 
            Order by 
	            ARC_Calls.SystemID, 
                ZoneId,
                SiteId,
	            GroupAlias, 
	            GroupDisplayID, 
	            GroupLocation, 
	            GroupAgency";

            // These six Adds mirror PttCountByHourBySiteFiltered one for one, so the hourly and
            // weekday site reports take identical arguments.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The selection key fills {5}. It must match the Source of the stored Type 2 and Type
            // 10 rows.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion

        #region PttDurationByHourBySite
        /// <summary>
        /// Gives hourly airtime split by zone and site. It uses the Type 60 ranges under
        /// groupPttsSource, so the period covered again comes only from the stored ranges.
        /// </summary>
        public static string PttDurationByHourBySite(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource) {
            // ZoneId and SiteId are grouped in the CTE and again outside, so airtime never merges
            // across sites. {1} is written both inside the CTE and in the outer SELECT. Only the
            // outer alias reaches the result, because the CTE's column list renames the inner one
            // to ZoneId. {2} sets the flag and {3} picks the ranges.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {2};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {3}  
                    AND [Type] = 60  
                ) 
                ,
                GroupPTTByHour([Hour], SystemID, ZoneId, SiteId, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                        ZoneId as {1},
                        SiteId as 'Site',
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
                        ZoneId,
                        SiteId,
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID',
                    ZoneId as {1},
                    SiteId as 'Site',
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
	                GroupPTTByHour 
                Group by  
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                Location, 
	                Agency ";

            // There are four slots: {0} format, {1} zone heading, {2} flag, {3} range key. The
            // zone name must stay second because the template uses {1} twice.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // The range key fills {3}, the last slot of this template.
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }

        /// <summary>
        /// Gives hourly airtime by zone and site, limited to the selected channels and groups. Its
        /// arguments are the same as PttDurationByHourFiltered's.
        /// </summary>
        public static string PttDurationByHourBySiteFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source) {
            // Each overlap is scaled by the call's [FDMA Multiplier] before seconds are taken. A
            // 30 s call wholly inside one range with multiplier 2 adds 60.0 to its site's column
            // for that hour. The selection test uses {4} and runs on the per-site CTE rows, before
            // the outer grouping merges channels.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {2};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {3}  
                    AND [Type] = 60  
                ) 
                ,
                GroupPTTByHour([Hour], SystemID, ZoneId, SiteId, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                        ZoneId as {1},
                        SiteId as 'Site',
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
                        ZoneId,
                        SiteId,
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID',
                    ZoneId as {1},
                    SiteId as 'Site',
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
	                GroupPTTByHour 
                Where 
                     (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {4} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = ChannelUniq)
                ) AND 
                     (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                         RPT10.Source = {4} 
                         AND RPT10.Type = 10
                         AND RPT10.ID = GroupUniq)
                ) 
                Group by  
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                Location, 
	                Agency ";

            // The order must run {0} format, {1} zone heading, {2} flag, {3} range key, {4}
            // selection key.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // The selection key fills {4}. It is read only by the outer subqueries, not when the
            // ranges are chosen.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }
        #endregion

        #region PttDurationByDayBySite
        /// <summary>
        /// Gives weekday airtime split by zone and site, built from the Type 1440 ranges stored
        /// under groupPttsSource.
        /// </summary>
        public static string PttDurationByDayBySite(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource) {
            // Taking the Inline functions as clipping each call to its range, a call from 23:50
            // Friday to 00:10 Saturday at site 3 adds 600.0 under 'Friday' and 600.0 under
            // 'Saturday' in site 3's row. This holds with weekday numbers under DATEFIRST 7. In
            // the final ORDER BY, rows that tie on system, zone, site, talkgroup, location and
            // agency, such as one talkgroup with two aliases, have no set order between them.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {2};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {3}  
                    AND [Type] = 1440  
                ) 
                ,
                GroupPTTByDay([Day], SystemID, ZoneId, SiteId, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                        ZoneId as {1},
                        SiteId as 'Site',
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
                        ZoneId,
                        SiteId,
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID',
                    ZoneId as {1},
                    SiteId as 'Site',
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
                    GroupPTTByDay 
                Group by  
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                Location, 
	                Agency ";

            // The slots and Add order are the same as in PttDurationByHourBySite; only the range
            // Type inside the template differs.
            ParamStatement paramStatement = new ParamStatement {CommandText = query};
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            // This key must name stored ranges of Type 1440. Hourly ranges under the same key are
            // not read here.
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            return paramStatement.ToString();
        }

        /// <summary>
        /// This is the most selective builder: weekday airtime split by zone and site, limited to
        /// the selected channels and groups. It depends on two separately stored sets of rows,
        /// keyed by groupPttsSource and by source.
        /// </summary>
        public static string PttDurationByDayBySiteFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source) {
            // There are five slots: {1} heading, {2} flag, {3} range key, {4} selection key. A
            // talkgroup using selected channel 7 at sites 1 and 2 for 40 s each in a Wednesday
            // range gets two rows of 40.0 under 'Wednesday'. 15 s on an unselected channel at site
            // 1 is dropped before those rows form.
            string query = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {2};
            With ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {3}  
                    AND [Type] = 1440  
                ) 
                ,
                GroupPTTByDay([Day], SystemID, ZoneId, SiteId, Talkgroup, TalkgroupAlias, Location, Agency, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                        ZoneId as {1},
                        SiteId as 'Site',
		                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup',
		                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
		                GroupLocation as 'Location', 
		                GroupAgency as 'Agency',
		                ChannelUniq,
		                GroupUniq,
		                SUM(Datediff(millisecond, dbo.InlineMaxDate(Arc_Calls_ReportView.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(Arc_Calls_ReportView.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0
	                FROM  
		                ARC_Calls_ReportView (nolock) 
		                JOIN
		                ThisQueryTempTimeTable
		                on ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
	                Where 
		                ([Group]=1 AND (@emergencyOnly=0 OR (@emergencyOnly=1 AND [Emergency]=1)))
	                Group by  
		                ThisQueryTempTimeTable.sdt,
		                ARC_Calls_ReportView.SystemID, 
                        ZoneId,
                        SiteId,
		                GroupDisplayID, 
		                GroupAlias, 
		                GroupLocation, 
		                GroupAgency, 
		                Talkgroup,
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID',
                    ZoneId as {1},
                    SiteId as 'Site',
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
                 GroupPTTByDay 
                Where 
                     (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {4} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = ChannelUniq)
                ) AND 
                     (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                         RPT10.Source = {4}
                         AND RPT10.Type = 10
                         AND RPT10.ID = GroupUniq)
                )
                Group by  
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                TalkgroupAlias, 
	                Location, 
	                Agency 
                Order by 
	                SystemID, 
                    ZoneId,
                    SiteId,
	                Talkgroup, 
	                Location, 
	                Agency ";

            // The Add order must stay format, zone heading, flag, range key, selection key, which
            // is the same as in PttDurationByHourBySiteFiltered.
            ParamStatement paramStatement = new ParamStatement { CommandText = query };
            paramStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            paramStatement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            paramStatement.Params.Add(new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit));
            paramStatement.Params.Add(new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096));
            // source fills {4}, used by both outer subqueries. It can differ from groupPttsSource,
            // which fills {3}.
            paramStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // The returned text covers both the range join and the selection test. The caller
            // needs the Type 1440 ranges under groupPttsSource and the Type 2 and Type 10
            // selections under source in place before executing it.
            return paramStatement.ToString();
        }
        #endregion
    }
}

/*
 * Builds SQL Server report batches that total group push-to-talk calls per system, zone and site.
 * Each batch reports either call counts or summed talk time, spread across hour-of-day or
 * day-of-week columns. Each method holds a fixed T-SQL template with numbered placeholders, adds
 * its arguments to a ParamStatement in the same order as those numbers, and returns that
 * statement's string form for a caller to run. The count methods take an explicit start and end
 * time, while the duration methods read their time ranges from RPT_TempTimeRanges rows under a
 * caller-given source, so those rows must exist before the returned text is run. Each Filtered
 * variant also limits calls to channels and groups listed in RPT_ReportParameters under a second
 * source, and every method names the zone column from AppBranding.Instance.ZoneName.
 */
namespace GenWatchHelper.GwDatabase.Views.Reports
{
    using System;
    using System.Data;
    using Genesis.Database;

    /// <summary>
    /// Holds only static query builders and no fields, so calls share no state apart from each one
    /// reading the zone name from AppBranding.Instance at the time it is called.
    /// </summary>
    public class GroupPTTsBySite
    {
            #region PTT Count Queries

        /// <summary>
        /// Counts group calls whose start time falls in the inclusive window startDt..endDt, with
        /// one column per hour of the day. Calls from every day in the window add to the same hour
        /// column, so a call at 09:15 on Monday and one at 09:40 on Tuesday both add 1 to '09:00'.
        /// A call is counted only in the hour it started, so one running from 13:58 to 14:03 adds
        /// to '13:00' and not to '14:00'.
        /// </summary>
        public static string PttCountByHour(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt,
            bool emergencyOnly)
        {
            // Placeholders: {0} is the system ID format, {1} and {2} the window, {3} the emergency
            // flag and {4} the zone heading. The flag is copied into a local bit variable that the
            // WHERE clause tests: with 0 every group call passes, and with 1 only rows whose
            // Emergency is 1 pass. Rows are ordered by the stored SystemID even when format 0
            // makes the selected column show the HexToInt result. The nolock hint reads without
            // shared locks, so rows still being written may be counted or missed.
            const string ptxt = @"SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                ARC_Calls.ZoneID as [{4}],
                ARC_Calls.SiteID as [Site ID],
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
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID
            Order by
	            ARC_Calls.SystemID,
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID";
            // The numbers in the template follow the order of this list, so adding, removing or
            // reordering a parameter means renumbering the template to match. The format enum is
            // sent as an Int, so the template's test against 0 compares the enum's numeric value.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int),
                    new DbParam("@startDt", startDt, SqlDbType.DateTime),
                    new DbParam("@endDt", endDt, SqlDbType.DateTime),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the statement's string form without running it; the caller executes the text
            // and reads three key columns followed by 24 hour columns.
            return s.ToString();
        
        }

        /// <summary>
        /// Same hourly count as PttCountByHour, but a call also needs its ChannelUniq listed among
        /// RPT_ReportParameters rows of Type 2 and its GroupUniq listed among rows of Type 10, both
        /// under the given source. Both lists must be filled before the text runs: if the source
        /// has no Type 2 rows or no Type 10 rows, the IN tests fail for every call and the result
        /// has no rows.
        /// </summary>
        public static string PttCountByHourFiltered(
            SystemIdFormats systemIdFormat,
            DateTime startDt,
            DateTime endDt,
            bool emergencyOnly,
            string source)
        {
    // Here {4} is the source used by both subqueries, and the zone heading moves to {5} because of
    // the extra parameter's place in the list. Each subquery repeats the IN test as an equality on
    // ID, so it only checks that a matching row exists. Duplicate parameter rows for one ID do not
    // multiply a call's count, since they only feed the IN test.
    const string ptxt = @"SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                ARC_Calls.ZoneID as [{5}],
                ARC_Calls.SiteID as [Site ID],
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
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID
            Order by
	            ARC_Calls.SystemID,
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID";
            // The source string sits between the emergency flag and the zone name, which puts it
            // at {4} and the zone name at {5}.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int),
                    new DbParam("@startDt", startDt, SqlDbType.DateTime),
                    new DbParam("@endDt", endDt, SqlDbType.DateTime),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@source", source, SqlDbType.VarChar, 4096),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the text without running it; the columns are the same as those of the
            // unfiltered hourly count.
            return s.ToString();
        }

        /// <summary>
        /// Counts group calls starting in the inclusive window, split into seven weekday columns by
        /// DatePart(dw, StartDT). The column names assume the session's DATEFIRST is 7, where 1 is
        /// Sunday; under another DATEFIRST the same counts appear under shifted day names. Calls
        /// from every week in the window add to the same column, so a three-week window sums three
        /// Mondays into 'Monday'.
        /// </summary>
        public static string PttCountByDay(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt,
            bool emergencyOnly)
        {
    // Placeholders match the hourly count: {0} format, {1} and {2} window, {3} emergency flag, {4}
    // zone heading. A call starting exactly at endDt is still counted, because both bounds use
    // inclusive comparisons.
    const string ptxt = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            	            
	            ARC_Calls.ZoneID as [{4}],
                ARC_Calls.SiteID as [Site ID], 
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
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID
            Order by
	            ARC_Calls.SystemID,
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID";
            // As in the other builders, the list order fixes the placeholder numbers, and the
            // format enum is sent as an Int so the template's test against 0 sees its numeric
            // value.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat,  SqlDbType.Int),
                    new DbParam("@startDt", startDt, SqlDbType.DateTime),
                    new DbParam("@endDt", endDt, SqlDbType.DateTime),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the text without running it; the result has three key columns and seven
            // weekday columns.
            return s.ToString();
        }

        /// <summary>
        /// Weekday count limited to calls whose channel is listed under Type 2 and whose group is
        /// listed under Type 10 for the given source. If either list is missing, no rows come back.
        /// </summary>
        public static string PttCountByDayFiltered(
            SystemIdFormats systemIdFormat,
            DateTime startDt,
            DateTime endDt,
            bool emergencyOnly,
            string source)
        {
    // {4} feeds both subqueries and {5} is the zone heading; the weekday column names still assume
    // DATEFIRST 7.
    const string ptxt = @" SET NOCOUNT ON
            DECLARE @emergencyOnly bit
            SET @emergencyOnly = {3}
            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],	            	            
	            ARC_Calls.ZoneID as [{5}],
                ARC_Calls.SiteID as [Site ID],  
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
            GROUP BY
	            ARC_Calls.SystemID,
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID
            ORDER BY
	            ARC_Calls.SystemID,
	            ARC_Calls.ZoneID,
	            ARC_Calls.SiteID";
            // The source comes fifth in the list to match {4}, and the zone name sixth to match
            // {5}.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat,  SqlDbType.Int),
                    new DbParam("@startDt", startDt, SqlDbType.DateTime),
                    new DbParam("@endDt", endDt, SqlDbType.DateTime),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@source", source, SqlDbType.VarChar, 4096),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the text without running it.
            return s.ToString();
        }
        
        #endregion 
        
        #region PTT Duration Queries

        /// <summary>
        /// Sums talk time in seconds per system, zone and site across hour-of-day columns, and
        /// takes no date arguments. The window is whatever RPT_TempTimeRanges rows exist with
        /// Source equal to groupPttsSource and Type 60. A call is joined to every such range it
        /// overlaps, so one call can add time to several hour columns, unlike the count queries,
        /// which credit only the start hour. The outer query sums every range whose start has the
        /// same hour, across all days and all channels and groups of a site. If no matching range
        /// rows exist, the join is empty and no rows come back.
        /// </summary>
        public static string PttDurationByHour(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource)
        {
            // Placeholders: {0} format, {1} emergency flag, {2} range source, {3} zone heading.
            // Calls join ranges that start no later than the call's end and end after the call's
            // start. Datediff in milliseconds runs from InlineMaxDate of the two starts to
            // InlineMinDate of the two ends, is scaled by the FDMA Multiplier and is divided by
            // 1000.0. For example, a 90000 ms span with multiplier 2 gives 180000 / 1000.0 =
            // 180.0. The CTE column list renames outputs by position, so the [System ID] alias
            // becomes SystemID and the unnamed sum becomes Total.
            const string ptxt = @"SET NOCOUNT ON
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
                GroupPTTByHour([Hour], SystemID, ZoneID, SiteID, GroupUniq, ChannelUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ZoneID,
			            SiteID,
			            GroupUniq,
			            ChannelUniq,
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
		                ZoneID,
			            SiteID,
			            GroupUniq,
			            ChannelUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
	                [ZoneID] as [{3}], 
	                [SiteID] as 'Site ID', 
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
	                ZoneID,
                    SiteID 
                Order by 
	                SystemID, 
	                ZoneID,
                    SiteID";
            // Only four parameters are used here, so the numbers run from {0} to {3}:
            // groupPttsSource goes third to become {2}, the range filter, and the zone name goes
            // fourth to become {3}.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the text without running it; the range rows it reads must exist under
            // groupPttsSource when the text runs, not when it is built.
            return s.ToString();
        }

        /// <summary>
        /// Hourly duration limited to calls whose ChannelUniq is listed under Type 2 and whose
        /// GroupUniq is listed under Type 10 for source, while groupPttsSource still picks the time
        /// ranges. The two sources are separate values, so a caller can keep one set of ranges and
        /// vary the filter lists, or the reverse.
        /// </summary>
        public static string PttDurationByHourFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source)
        {
    // The filter sits in the outer query rather than in the join. The CTE keeps GroupUniq and
    // ChannelUniq as grouping columns, so each partial total can be tested against the lists
    // before the outer sum merges it per system, zone and site. {3} is the filter source used in
    // both subqueries and {4} is the zone heading; {0} to {2} are as in PttDurationByHour. An
    // empty Type 2 or Type 10 list for the source leaves no rows.
    const string ptxt = @"SET NOCOUNT ON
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
                GroupPTTByHour([Hour], SystemID, ZoneID, SiteID, GroupUniq, ChannelUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Hour',
                        CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ZoneID,
			            SiteID,
			            GroupUniq,
			            ChannelUniq,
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
		                ZoneID,
			            SiteID,
			            GroupUniq,
			            ChannelUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
	                [ZoneID] as [{4}], 
	                [SiteID] as 'Site ID', 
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
                     (ChannelUniq IN (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {3} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = ChannelUniq)) 
                    AND (GroupUniq IN (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                         RPT10.Source = {3} 
                         AND RPT10.Type = 10
                         AND RPT10.ID = GroupUniq)) 
                Group by  
	                SystemID, 
	                ZoneID, 
	                SiteID
                Order by 
	                SystemID, 
	                ZoneID, 
	                SiteID";
            // The filter source is fourth in the list to match {3}, which pushes the zone name to
            // fifth for {4}.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096),
                    new DbParam("@source", source, SqlDbType.VarChar, 4096),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the text without running it.
            return s.ToString();
        }


        /// <summary>
        /// Same talk-time calculation as PttDurationByHour, but over RPT_TempTimeRanges rows of
        /// Type 1440, spread across weekday columns by DatePart(dw) of each range's start. A call
        /// that overlaps two such ranges is joined to both, so it can add time to two weekday
        /// columns. The column names again assume DATEFIRST 7.
        /// </summary>
        public static string PttDurationByDay(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource)
        {
            // Placeholders match PttDurationByHour: {0} format, {1} flag, {2} range source, {3}
            // zone heading. This CTE's column list puts ChannelUniq before GroupUniq, the reverse
            // of the hourly CTE, but the select order matches it, so each name still lands on its
            // own value. Ranges from different weeks that fall on the same weekday sum into one
            // column, as do all channels and groups of a site.
            const string ptxt = @"SET NOCOUNT ON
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
                GroupPTTByDay([Day], SystemID, ZoneID, SiteID, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ZoneID,
		                SiteID, 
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
		                ZoneID, 
		                SiteID, 
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as 'System ID', 
		            ZoneID as [{3}], 
	                SiteID as [Site ID], 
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
	                ZoneID, 
	                SiteID 
                Order by 
	                SystemID, 
	                ZoneID,
		            SiteID";
            // groupPttsSource is third in the list for {2}, and the zone name fourth for {3}.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
            };
            // Returns the text without running it; the result has three key columns and seven
            // weekday columns of seconds.
            return s.ToString();
        }


        /// <summary>
        /// Weekday talk time, with the Type 2 channel list and Type 10 group list for source
        /// applied to each partial total before it is merged per site. groupPttsSource still
        /// selects the Type 1440 ranges.
        /// </summary>
        public static string PttDurationByDayFiltered(SystemIdFormats systemIdFormat, bool emergencyOnly, string groupPttsSource, string source)
        {
    // {3} is the filter source in both subqueries and {4} is the zone heading. The outer System ID
    // alias is bracketed here rather than quoted as in the other duration queries, and both forms
    // give the same column name. If either list is empty for the source, the outer WHERE rejects
    // every row and nothing is returned.
    const string ptxt = @"SET NOCOUNT ON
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
                GroupPTTByDay([Day], SystemID, ZoneID, SiteID, ChannelUniq, GroupUniq, Total)
                as
                (
	                SELECT 
		                ThisQueryTempTimeTable.sdt as 'Day',
		                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
		                ZoneID,
		                SiteID, 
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
		                ZoneID, 
		                SiteID, 
		                ChannelUniq,
		                GroupUniq
                )

                SELECT 
	                [SystemId] as [System ID], 
		            ZoneID as [{4}], 
	                SiteID as [Site ID], 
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
                     (ChannelUniq IN (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {3} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = ChannelUniq)) 
                    AND (GroupUniq IN (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                         RPT10.Source = {3}
                         AND RPT10.Type = 10
                         AND RPT10.ID = GroupUniq))
                Group by  
	                SystemID, 
	                ZoneID, 
	                SiteID 
                Order by 
	                SystemID, 
	                ZoneID,
		            SiteID";
            // Same order as the hourly filtered builder: the filter source is fourth for {3} and
            // the zone name fifth for {4}.
            var s = new ParamStatement
            {
                CommandText = ptxt,
                Params =
                {
                    new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int),
                    new DbParam("@emergencyOnly", emergencyOnly, SqlDbType.Bit),
                    new DbParam("@groupPttsSource", groupPttsSource, SqlDbType.VarChar, 4096),
                    new DbParam("@source", source, SqlDbType.VarChar, 4096),
                    new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty),
                }
                
            };
            // Returns the text without running it.
            return s.ToString();
        }
        #endregion
    }
}

/*
 * Builds T-SQL text for a per-channel activity report and returns it as a string. Each method
 * merges configured channel slots with slots seen in call records, clips each call's airtime to a
 * window, sums that airtime by call category, adds diagnostic failure counts and a control-channel
 * marker, and divides total airtime by available slot time. The eight methods differ along three
 * choices: one period or caller-stored intervals, all channels or channels listed in
 * RPT_ReportParameters, and an interconnect flag or a dataRev selector. Each method fills its
 * numbered markers in the order of its Params.Add calls, so marker positions differ between
 * methods.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Genesis.Database;
using System.Windows.Forms;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Every method is static and keeps no state between calls, so they may be called in any order.
    /// All of them return the same columns in the same order, from 'Period Beginning' to 'Percent
    /// Usage'. The exception is the dataRev methods, which leave out the Phone columns and keep
    /// only rows with Slot above 0. The filtered and per-interval methods read rows that the caller
    /// must already have stored in RPT_ReportParameters or RPT_TempTimeRanges under the source key.
    /// Without those rows the filtered methods return nothing, and the per-interval methods return
    /// rows with a null period.
    /// </summary>
    public class ChannelActivities
    {

        /// <summary>
        /// The summary query for an individual system
        /// </summary>
        public static String SummaryQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, bool group, bool priv, bool interconnect, int trafficType)
        {
            // The statement runs in stages. Arc_Calls_Channels lists each distinct slot that
            // carried a call overlapping the window, using start <= EndDT and end > StartDT.
            // Channels full-outer-joins that list to Res_ChannelSlots_Full on system, zone, site,
            // frequency, slot and position. Configured slots with no calls therefore still appear,
            // with zero totals. Slots seen only in calls also appear, with ids from the call side,
            // an empty Alias and Number -1. ResultsTable sums calls per slot, and the final select
            // left-joins it, the failure counts and the control-channel rows onto Channels, so a
            // missing match never removes a channel.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT SystemID, ZoneID, SiteID, [Site Alias], Frequency, [Channel Position], Slot FROM ARC_Calls_ReportViewResources 
                    WHERE 
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT   
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                (dbo.MillisecondsInDateRange({2}, {3})     * cast(case when IsNull(rcs.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                     as 'ChannelSlotMilliseconds',
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number   
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                AND DT Between {2} and {3}
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/    
                Select  
                    Convert(datetime, {2}, 121) as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.PhoneTotal,0) as 'Phone Slot Total', 
                    IsNull(ResultsTable.Phonecount,0) as 'Phone Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.PhoneTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total', 
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Phonecount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count', 
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/( 
                        case ISNULL(Channels.ChannelSlotMilliseconds, 0) when 0 then 1 else Channels.ChannelSlotMilliseconds end/1000.0) as 'Percent Usage' 
                from 
                        Channels         
                        left outer join 
                (Select 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'PrivateCount',
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between {2} and {3}) then 1 else 0 end) as 'DataCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'PhoneTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'PhoneCount',		 	  
                        Sum((dbo.MillisecondsInDateRange( dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between {2} and {3}) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                    where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT and {3} > ARC_Calls_ReportViewResources.startdt
                        AND
                        (
                         	    {8} = 0
                         	    OR ({8} = 1 AND RadioData = 0)
                         	    OR ({8} = 2 AND RadioData = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {5} AND 1 = {5})
                                OR ([private] = {6} AND 1 = {6})
                                OR ([interconnect] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({5} = 0 AND {6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                            )
                        )
                    group by 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/  
                    left outer join 
                    (Select 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                        where 
                            dt >= {2} and dt <= {3} 
                        group by 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on {2} = {2} 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                order by 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot ";

            // The last two joins of the text work as follows. MalfunctionsAndFailures counts
            // diagnostic rows dated from {2} to {3} inclusive whose Condition contains Failure,
            // Malfunction or Disable. It is matched on system, zone, site and Position =
            // Channels.Number only, so every slot and frequency at one position shows the same
            // count, and the count is NULL rather than 0 when there are none. CCTable holds each
            // frequency that has a control-channel record in the same inclusive range; a match
            // prints 'Control Channel' on every row of that frequency, and other rows get an empty
            // string.
            ParamStatement stmt = new ParamStatement();
            // The {n} markers in the text line up by position with the Params.Add calls below, and
            // a marker may appear many times. For example, {2} and {3} alone fill the window
            // filters, the clipping of every call, the count tests and both inclusive ranges, each
            // from a single add. Inserting, removing or reordering an add therefore moves every
            // later marker onto a different value.
            stmt.CommandText = sql;
            // {0}: when the enum's numeric value is 0, [System ID] is produced by
            // dbo.HexToInt(SystemId); any other value returns SystemId as stored. Only the
            // comparison with 0 matters to the SQL, and sorting still uses the unconverted
            // Channels.SystemID.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: the zone column title is read from AppBranding.Instance.ZoneName on every call
            // and placed inside [ ] as the alias of ZoneID, so the name of that result column
            // follows the branding. It is the only value given DbParam.StringOptions.AddQuotes;
            // the source string below is added without it.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2}: window start. It selects calls with {2} <= EndDT, clips each call with
            // InlineMaxDate so that time before it is dropped, and is inclusive in the count test
            // StartDT between {2} and {3}; 'Period Beginning' repeats it. Example: with a window
            // of 10:00–11:00, a call from 09:59:30 to 10:00:30 keeps 10:00:00–10:00:30. That is a
            // 30-second span, which becomes 30 times its FDMA Multiplier after the division by
            // 1000, yet the call adds no count because it began before 10:00.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: window end. A call must start strictly before it ({3} > StartDT), InlineMinDate
            // cuts airtime at that point, and the count test includes it. Percent Usage divides by
            // MillisecondsInDateRange({2}, {3}) multiplied by SlotCount on Slot 0 rows (shown as
            // 'FDMA') or by 1 on numbered slots. Example: if a one-hour window gives 3,600,000 ms,
            // a Slot 0 row with SlotCount 2 gets 7,200,000 ms, so 720 airtime seconds give 720 /
            // 7200 = 0.1.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: the source key. Adding it here keeps group, private, interconnect and traffic
            // type at {5} to {8}, the positions shared by every method that takes an interconnect
            // flag, so the filter clauses read the same in all four of those texts.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: group flag, sent as Bit. A call passes the category test when a set flag
            // matches its own column: ([group] = {5} AND 1 = {5}) holds only if the flag is 1 and
            // the call is a group call. Example: group=1, private=0, interconnect=1 keeps group
            // and interconnect calls and drops private-only ones. Private Slot Total is then 0,
            // and Total Slot Seconds covers only the kept calls.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}: private flag, same pattern as {5}. When all three flags are 0, the second
            // branch replaces the first and keeps only calls with none of [group], Private and
            // Interconnect equal to 1. Group, Private and Phone totals are then 0, and the rows
            // show only Data and Other Activity.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}: interconnect flag, same pattern. Interconnect calls feed Phone Slot Total and
            // Phone Count only when RadioData = 0. An interconnect call with RadioData = 1 lands
            // in the Data columns instead, so one call is never in both the Phone and the Data
            // sums.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8}: traffic type. 0 keeps every call, 1 keeps only RadioData = 0 and 2 keeps only
            // RadioData = 1. Any other value fails all three branches and leaves every slot with
            // zero totals, although the slots themselves still appear through Channels.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // Each returned row is one Channels slot, ordered by system, zone, site, position and
            // slot. Other Activity Slot Total is ChannelTotal minus the phone, data, private and
            // group totals, and Other Activity Count does the same with counts, so any kept call
            // that no category claims lands there. Percent Usage is a fraction, where 0.1 means a
            // tenth of slot time. When ChannelSlotMilliseconds is null or 0, as for a call-only
            // slot whose SlotCount comes from the missing configured row, the CASE substitutes 1
            // ms and the divisor becomes 0.001.
            return stmt.ToString();
        }

        /// <summary>
        /// Takes dataRev in place of the interconnect flag and never adds source. Here {4} is
        /// dataRev, and group, private and traffic type sit at {5}, {6} and {7}; the text has no
        /// {8}. The output drops the Phone columns, and a final WHERE Channels.Slot &gt; 0 removes
        /// every whole-channel Slot 0 row, so each row is a single slot.
        /// </summary>
        public static String SummaryQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, int dataRev, bool group, bool priv, int trafficType)
        {
            // DataRevert rule ({4}): 0 keeps all calls, 1 keeps only DataRevert = 0 and 2 keeps
            // only DataRevert = 1. The rule applies both to the call list feeding Channels and to
            // ResultsTable. Channels then keeps configured slots with Voice or Data set, plus
            // DataRevert slots when {4} = 0, or only DataRevert slots when {4} = 2. That WHERE
            // tests rcs columns, so a slot known only from calls, whose rcs side is null, fails it
            // and is dropped.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT 
                        SystemID, 
                        ZoneID, 
                        SiteID, 
                        [Site Alias],
                        Frequency, 
                        [Channel Position], 
                        Slot 
                    FROM 
                        ARC_Calls_ReportViewResources
                    WHERE
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND (
                            {4} = 0
                            OR ({4} = 1 and DataRevert = 0)
                            OR ({4} = 2 and DataRevert = 1)
                        )
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                (dbo.MillisecondsInDateRange({2}, {3})     * cast(case when IsNull(rcs.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                     as 'ChannelSlotMilliseconds',
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                    Res_ChannelSlots_Full rcs  
                full outer join             
                    Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number 
                WHERE
                    (
                        (
                            {4} <> 2
                            AND
                            (
                                rcs.Voice = 1
                                OR 
                                rcs.Data = 1
                                OR 
                                (rcs.[DataRevert] = 1 AND {4} = 0)
                            )
                        ) 
                        OR
                        (
                            {4} = 2
                            AND
                            rcs.[DataRevert] = 1
                        )
                    )
                ), 
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                AND DT Between {2} and {3}
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/    
  
                Select  
                    Convert(datetime, {2}, 121) as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total',
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count',
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/( 
                        case ISNULL(Channels.ChannelSlotMilliseconds, 0) when 0 then 1 else Channels.ChannelSlotMilliseconds end/1000.0) as 'Percent Usage' 
                from 
                        Channels         
                        left outer join 
                (Select 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'PrivateCount',
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between {2} and {3}) then 1 else 0 end) as 'DataCount',		 	  
                        Sum((dbo.MillisecondsInDateRange( dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between {2} and {3}) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                    where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT and {3} > ARC_Calls_ReportViewResources.startdt
                        AND 
                        (
                            {4} = 0
                            OR ({4} = 1 and DataRevert = 0)
                            OR ({4} = 2 and DataRevert = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {5} AND 1 = {5})
                                OR ([private] = {6} AND 1 = {6})
                            )
                            OR
                            (
                                ({5} = 0 AND {6} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1)                                
                            )
                        )
                        AND
                        (
                         	    {7} = 0
                         	    OR ({7} = 1 AND RadioData = 0)
                         	    OR ({7} = 2 AND RadioData = 1)
                        )
                    group by 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/   
                    left outer join 
                    (Select 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                        where 
                            dt >= {2} and dt <= {3} 
                        group by 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on {2} = {2} 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                WHERE 
                    Channels.Slot > 0
                order by 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot ";

            // Positions for this text: {0} format, {1} zone title, {2} start, {3} end, {4}
            // dataRev, {5} group, {6} private, {7} traffic type. An add placed before the dataRev
            // add would push dataRev onto {5}, where it would be read as the group flag.
            ParamStatement stmt = new ParamStatement();
            // Other Activity here is ChannelTotal minus only the data, private and group totals,
            // since the text has no Phone columns. Example: 600 s total, 100 s data, 50 s private
            // and 300 s group leave 150 s of other activity; the counts are derived the same way.
            stmt.CommandText = sql;
            // {0} only changes how [System ID] is displayed. Channel selection, joins and sorting
            // all use the stored SystemID.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1} titles the ZoneID column. ZoneID is also part of every join key between
            // Channels, ResultsTable, the failure counts and CCTable, so equal site numbers in
            // different zones never mix.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2}: window start; calls are clipped to the window. Example: with a window of
            // 08:00–09:00, a slot-1 call from 08:58:00 to 09:02:00 contributes 120 s times its
            // multiplier and one count. A call from 07:59:50 to 08:00:10 contributes 10 s and no
            // count.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: every remaining row has Slot > 0, so ChannelSlotMilliseconds is
            // MillisecondsInDateRange({2}, {3}) times 1. If that gives 1,800,000 for a 30-minute
            // window, 450 airtime seconds on slot 1 give 450 / 1800 = 0.25.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: dataRev, sent as Int. With any value other than 0, 1 or 2, such as 3, every
            // call fails the DataRevert filter. Channels still lists configured Voice or Data
            // slots through its {4} <> 2 branch, so those slots appear with zero totals.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {5}: only two flags exist here. The 'none selected' branch requires [group] <> 1 and
            // Private <> 1 and does not test Interconnect, so group=0 and private=0 keep
            // interconnect calls, which then count toward Other Activity.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}: private flag, same pattern as {5}. With group=1 and private=1 both kinds are
            // kept. A call flagged as both is summed into both the Group and the Private totals,
            // since each CASE tests only its own column.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}: traffic type filters RadioData independently of dataRev: 0 keeps all, 1 keeps
            // RadioData = 0, 2 keeps RadioData = 1. Calls with RadioData = 1 feed only the Data
            // columns, since the Group and Private sums also require RadioData = 0.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // The returned text orders by system, zone, site, position and slot, so the rows for
            // each slot of one position sit next to each other with the lower slot number first.
            return stmt.ToString();
        }

        /// <summary>
        /// The summary query for a filtered set of systems
        /// </summary>
        public static String SummaryQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, bool group, bool priv, bool interconnect, int trafficType)
        {
            // Adds report-parameter filters to the summary text. Rows of RPT_ReportParameters with
            // Source = {4} and Type = 2 supply IDs that must match rcs.Uniq in Channels, and
            // ChannelUniq in ResultsTable and in CCTable; Type = 6 rows must match SiteUniq for
            // the failure counts. Because Channels filters on rcs.Uniq, a slot known only from
            // calls has a null Uniq and is dropped. Every lookup reads with (nolock), so it takes
            // no shared locks on that table.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT SystemID, ZoneID, SiteID, [Site Alias], Frequency, [Channel Position], Slot FROM ARC_Calls_ReportViewResources  
                    WHERE 
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                (dbo.MillisecondsInDateRange({2}, {3})     * cast(case when IsNull(rcs.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                     as 'ChannelSlotMilliseconds',
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number       
                 WHERE 
                 (rcs.Uniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {4} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = rcs.Uniq)) 
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                AND DT Between {2} and {3}
	                AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
	                	RPT6.Source = {4} 
	                	AND RPT6.Type = 6
	                	AND RPT6.ID = SiteUniq))
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/        
                Select  
                    Convert(datetime, {2}, 121) as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.PhoneTotal,0) as 'Phone Slot Total', 
                    IsNull(ResultsTable.Phonecount,0) as 'Phone Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.PhoneTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total', 
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Phonecount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count', 
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/( 
                        case ISNULL(Channels.ChannelSlotMilliseconds, 0) when 0 then 1 else Channels.ChannelSlotMilliseconds end/1000.0) as 'Percent Usage' 
                from 
                        Channels         
                        left outer join 
                (Select 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'PrivateCount',
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between {2} and {3}) then 1 else 0 end) as 'DataCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'PhoneTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'PhoneCount',		 	  
                        Sum((dbo.MillisecondsInDateRange( dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between {2} and {3}) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                    where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT and {3} > ARC_Calls_ReportViewResources.startdt 
                        AND
                        (
                         	    {8} = 0
                         	    OR ({8} = 1 AND RadioData = 0)
                         	    OR ({8} = 2 AND RadioData = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {5} AND 1 = {5})
                                OR ([private] = {6} AND 1 = {6})
                                OR ([interconnect] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({5} = 0 AND {6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                            )
                        )
                        AND 
                        (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                            RPT2.Source = {4} 
                            AND RPT2.Type = 2
                            AND RPT2.ID = ChannelUniq)) 
                    group by 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/
                    left outer join 
                    (Select 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                        where 
                            dt >= {2} and dt <= {3} 
                            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                                RPT2.Source = {4} 
                                AND RPT2.Type = 2
                                AND RPT2.ID = ChannelUniq)) 
                        group by 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on {2} = {2} 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                order by 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot ";

            // Same positions as SummaryQuery: {0} format, {1} zone title, {2} start, {3} end, {4}
            // source, {5} group, {6} private, {7} interconnect, {8} traffic type. Here {4} is read
            // in four lookups: Channels, ResultsTable, CCTable and the failure counts.
            ParamStatement stmt = new ParamStatement();
            // The channel list and the call sums are filtered separately by the same ID list. A
            // selected channel with no calls therefore still shows with zero totals, and calls on
            // unselected channels never reach ResultsTable.
            stmt.CommandText = sql;
            // {0} is used only in the SELECT list, so changing the format never changes which rows
            // come back.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1} is read from AppBranding each time the method runs, and the SQL string is
            // rebuilt on every call, so a changed zone name takes effect on the next query built.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2}: window start. The count tests and the diagnostics range include it. A call
            // ending exactly at {2} still passes {2} <= EndDT, but its clipped span runs from {2}
            // to {2}, so it adds zero airtime and, having started earlier, no count.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: window end. A call starting exactly at {3} fails {3} > StartDT and is excluded,
            // while a diagnostic or control-channel record stamped exactly at {3} is still
            // included by BETWEEN and <=.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: the key that selects this report's rows in RPT_ReportParameters. All four
            // lookups use it, Type 2 for channels and Type 6 for sites. A caller that stores
            // channel rows but no site rows therefore gets channel rows with null failure counts.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: the category flags work exactly as in SummaryQuery. The channel-list test is
            // ANDed with them in the same WHERE, so a call must pass both to be summed.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}: in the all-flags-off branch, a call whose [group], Private or Interconnect is
            // NULL fails <> 1 and is dropped, so such a call appears in no column, not even Other
            // Activity.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}: Phone Count here adds interconnect calls that start in the window and have
            // RadioData = 0, the same condition Phone Slot Total uses for airtime.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8}: with traffic type 2 only RadioData = 1 calls survive, so the Group, Private and
            // Phone totals are 0 and all airtime shows in Data Slot Total. With 1, the Data
            // columns are 0.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // The report-parameter rows are read when the returned text runs, not when it is
            // built, so they only need to exist for {4} by the time the caller executes it.
            return stmt.ToString();
        }

        /// <summary>
        /// Combines the dataRev form with the report-parameter filter. Unlike SummaryQueryTrbo it
        /// does add source, so {4} is source, and dataRev, group, private and traffic type move to
        /// {5}, {6}, {7} and {8}. Copying a clause between the two dataRev summaries therefore
        /// needs every marker renumbered.
        /// </summary>
        public static String SummaryQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, int dataRev, bool group, bool priv, int trafficType)
        {
            // Channels must pass both the Voice/Data/DataRevert test on {5} and the Type = 2
            // lookup on rcs.Uniq; either test alone already removes call-only slots, since their
            // rcs columns are null. The failure counts are limited to sites in the Type = 6 rows,
            // while ResultsTable and CCTable use the Type = 2 rows on ChannelUniq. The outer WHERE
            // Channels.Slot > 0 runs last, after all the left joins, so it removes rows without
            // changing the sums of the other slots.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT 
                        SystemID, 
                        ZoneID, 
                        SiteID, 
                        [Site Alias],
                        Frequency, 
                        [Channel Position], 
                        Slot 
                    FROM 
                        ARC_Calls_ReportViewResources
                    WHERE
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND (
                            {5} = 0
                            OR ({5} = 1 and DataRevert = 0)
                            OR ({5} = 2 and DataRevert = 1)
                        )
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                (dbo.MillisecondsInDateRange({2}, {3})     * cast(case when IsNull(rcs.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                     as 'ChannelSlotMilliseconds',
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number       
                 WHERE
                    (
                        (
                            {5} <> 2
                            AND
                            (
                                rcs.Voice = 1
                                OR 
                                rcs.Data = 1
                                OR 
                                (rcs.[DataRevert] = 1 AND {5} = 0)
                            )
                        ) 
                        OR
                        (
                            {5} = 2
                            AND
                            rcs.[DataRevert] = 1
                        )
                    )
                    AND
                    (rcs.Uniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                            RPT2.Source = {4} 
                            AND RPT2.Type = 2
                            AND RPT2.ID = rcs.Uniq)) 
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                AND DT Between {2} and {3}
	                AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
	                	RPT6.Source = {4} 
	                	AND RPT6.Type = 6
	                	AND RPT6.ID = SiteUniq))
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/        
                Select  
                    Convert(datetime, {2}, 121) as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total',
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count',
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/( 
                        case ISNULL(Channels.ChannelSlotMilliseconds, 0) when 0 then 1 else Channels.ChannelSlotMilliseconds end/1000.0) as 'Percent Usage' 
                from 
                        Channels         
                        left outer join 
                (Select 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between {2} and {3}) then 1 else 0 end) as 'PrivateCount',		 	  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, {2}), dbo.InlineMinDate(EndDT, {3})) * cast([FDMA Multiplier] as decimal) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between {2} and {3}) then 1 else 0 end) as 'DataCount',		 	  
                        Sum((dbo.MillisecondsInDateRange( dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between {2} and {3}) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                    where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT and {3} > ARC_Calls_ReportViewResources.startdt 
                        AND
                        (
                            {5} = 0
                            OR ({5} = 1 and DataRevert = 0)
                            OR ({5} = 2 and DataRevert = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {6} AND 1 = {6})
                                OR ([private] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1)                                
                            )
                        )
                        AND
                        (
                         	    {8} = 0
                         	    OR ({8} = 1 AND RadioData = 0)
                         	    OR ({8} = 2 AND RadioData = 1)
                        )
                        AND 
                        (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                            RPT2.Source = {4} 
                            AND RPT2.Type = 2
                            AND RPT2.ID = ChannelUniq)) 
                    group by 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/   
                    left outer join 
                    (Select 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                        where 
                            dt >= {2} and dt <= {3} 
                            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                                RPT2.Source = {4} 
                                AND RPT2.Type = 2
                                AND RPT2.ID = ChannelUniq)) 
                        group by 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on {2} = {2} 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                WHERE 
                    Channels.Slot > 0
                order by 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot ";

            // Positions for this text: {0} format, {1} zone title, {2} start, {3} end, {4} source,
            // {5} dataRev, {6} group, {7} private, {8} traffic type.
            ParamStatement stmt = new ParamStatement();
            // Four independent filters meet in the WHERE of ResultsTable: dataRev, the two
            // category flags, traffic type and the channel list. A call must pass all four to be
            // summed into any column.
            stmt.CommandText = sql;
            // {0} alters only the [System ID] display; CCTable, ResultsTable and the failure
            // counts are joined on the stored SystemId.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1} becomes the ZoneID column title. A zone name containing ] would end the
            // bracketed alias early, since the text wraps the marker in [ and ] itself.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2}: Example: a call from 11:59:55 to 12:00:05 adds 5 s times its multiplier and no
            // count to a 12:00–13:00 report, and adds 5 s and one count to an 11:00–12:00 report.
            // Summing two adjacent reports therefore counts the call once and splits its airtime
            // between them.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: because every row kept has Slot > 0, the slot time per row is the whole window
            // length; a slot idle for the whole window shows 0 usage rather than a missing row.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4} selects both the channel list (Type 2) and the site list (Type 6) from
            // RPT_ReportParameters; the per-interval methods use the same kind of key for
            // RPT_TempTimeRanges.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: dataRev. A value of 1 lists Voice or Data slots but sums only calls with
            // DataRevert = 0. A value of 2 lists only DataRevert slots and sums only DataRevert
            // calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {6}: group flag. With group=1 and private=0, a call flagged both group and private
            // is still kept and summed into both totals.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {7}: private flag. With group=0 and private=1, group calls are dropped before the
            // sums, so Group Slot Total is 0 on every row.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {8}: traffic type, read in ResultsTable only. Channels is not filtered by it, so
            // slots whose calls are all excluded still appear with zeros.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // Returns the text, which is ordered by system, zone, site, position and slot.
            return stmt.ToString();
        }

        //###########################################################
        //#################     Time Queries     ####################
        //###########################################################

        /// <summary>
        /// The time query for an individual system
        /// </summary>
        public static String TimeQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, bool group, bool priv, bool interconnect, int trafficType)
        {
            // Per-interval form of SummaryQuery. ThisQueryTempTimeTable reads the (sdt, edt) rows
            // stored under Source = {4} and Type = -1. Channels is left-joined to every interval
            // overlapping the window with no channel condition, so each slot gets one row per
            // interval, or one row with a null period when none overlap. ResultsTable joins calls
            // to each interval they overlap, clips airtime to that interval and groups by sdt, so
            // a call spanning two intervals splits its airtime and is counted in each interval
            // whose range contains its StartDT.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT SystemID, ZoneID, SiteID, [Site Alias], Frequency, [Channel Position], Slot FROM ARC_Calls_ReportViewResources  
                    WHERE
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, SlotCount, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                case when IsNull(rcs.Slot, 0) = 0 then SlotCount else 1 END as SlotCount, 
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number              
                ),
                ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {4}  
                    AND [Type] = -1  
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
					JOIN ThisQueryTempTimeTable ON 
						DT >= ThisQueryTempTimeTable.sdt AND DT <= ThisQueryTempTimeTable.edt
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/  
                Select  
                    ThisQueryTempTimeTable.sdt as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.PhoneTotal,0) as 'Phone Slot Total', 
                    IsNull(ResultsTable.Phonecount,0) as 'Phone Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.PhoneTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total', 
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Phonecount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count', 
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * Channels.SlotCount) as 'Percent Usage' 
                from 
                        Channels         
                        left outer         JOIN
                        ThisQueryTempTimeTable
                        on {2} <= ThisQueryTempTimeTable.edt and {3} > ThisQueryTempTimeTable.sdt
                        left outer join 
                (Select 
 	                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'PrivateCount',		 	  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between sdt and edt) then 1 else 0 end) as 'DataCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PhoneTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'PhoneCount',		 	  
                        Sum((Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between sdt and edt) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                        JOIN
                        ThisQueryTempTimeTable
                        on ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT and ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                    WHERE
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND
                        (
                         	    {8} = 0
                         	    OR ({8} = 1 AND RadioData = 0)
                         	    OR ({8} = 2 AND RadioData = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {5} AND 1 = {5})
                                OR ([private] = {6} AND 1 = {6})
                                OR ([interconnect] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({5} = 0 AND {6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                            )
                        )
                    group by 
                        ThisQueryTempTimeTable.sdt,
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/ 
                    left outer join 
                    (Select 
                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                            JOIN
                            ThisQueryTempTimeTable
                            on dt between ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
                        group by 
                            ThisQueryTempTimeTable.sdt,
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on CCTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                order by 
                    ThisQueryTempTimeTable.sdt, 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot";

            // In this text the failure counts join diagnostics to the intervals, inclusive at both
            // ends, instead of to {2} and {3}; a diagnostic inside two overlapping intervals is
            // counted twice. CCTable is keyed by interval too, so a frequency shows 'Control
            // Channel' only on the periods that contain one of its control-channel records.
            ParamStatement stmt = new ParamStatement();
            // Percent Usage here is ChannelTotal divided by (Datediff(second, sdt, edt), plus .996
            // when the milliseconds of edt read 997) times SlotCount. Example: sdt 10:00:00.000
            // and edt 10:59:59.997 give 3599 + .996 = 3599.996 s; with SlotCount 2 and 720 s of
            // airtime, the result is about 0.1. A call-only slot has a null SlotCount, so its
            // Percent Usage is NULL.
            stmt.CommandText = sql;
            // {0} shares the position of the summary methods, so all four non-dataRev texts keep
            // the same {0}-to-{8} layout.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: the zone title alias. Channels.ZoneID still takes part in every join, so each
            // zone's intervals are computed separately.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2} no longer bounds airtime directly. It only selects intervals (edt >= {2}) and
            // calls (EndDT >= {2}), and calls are clipped to each interval. An interval reaching
            // back before {2} therefore still receives the airtime of calls that overlap both it
            // and the window, measured from the interval's own sdt.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3} selects intervals with sdt < {3} and calls with StartDT < {3}. Clipping and the
            // Percent Usage divisor use edt, so an interval ending after {3} is measured over its
            // full length.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4} keys the interval rows (Type = -1) in RPT_TempTimeRanges; this method reads no
            // RPT_ReportParameters rows. The interval rows are read when the text runs, so they
            // must be stored before execution.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: the category flags act on calls before they are joined to intervals, so a
            // deselected category is absent from every period alike.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}: private airtime is clipped to each interval separately. A private call from
            // 10:59:00 to 11:01:00 adds 59.997 s to an interval ending at 10:59:59.997 and 60 s to
            // one starting at 11:00:00.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}: interconnect airtime is clipped per interval like the other categories, and
            // Phone Slot Total sums it only when RadioData = 0.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8}: the traffic type filter runs in ResultsTable only, so Channels and the
            // intervals still produce a zero row for every slot and period.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // Rows are ordered by interval start first, so all slots for one period come before
            // the next period begins. Rows with a null period, produced when no interval overlaps,
            // sort ahead of all others.
            return stmt.ToString();
        }

        /// <summary>
        /// Per-interval counterpart of SummaryQueryTrbo. It does add source, because the interval
        /// rows are looked up by it, so {4} is source, {5} dataRev, {6} group, {7} private and {8}
        /// traffic type. In SummaryQueryTrbo, by contrast, dataRev is {4}.
        /// </summary>
        public static String TimeQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, int dataRev, bool group, bool priv, int trafficType)
        {
            // Combines the per-interval joins with the dataRev rules. {5} filters the call list
            // feeding Channels and ResultsTable on DataRevert. Channels keeps only configured
            // slots that pass the Voice/Data/DataRevert test, then pairs each with every interval
            // overlapping the window. A slot with no overlapping interval still yields one row
            // with a null period and zero totals, provided its Slot is above 0.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT 
                        SystemID, 
                        ZoneID, 
                        SiteID, 
                        [Site Alias],
                        Frequency, 
                        [Channel Position], 
                        Slot 
                    FROM 
                        ARC_Calls_ReportViewResources
                    WHERE
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND (
                            {5} = 0
                            OR ({5} = 1 and DataRevert = 0)
                            OR ({5} = 2 and DataRevert = 1)
                        )
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, SlotCount, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                case when IsNull(rcs.Slot, 0) = 0 then SlotCount else 1 END as SlotCount, 
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number
                 WHERE 
                    (
                        (
                            {5} <> 2
                            AND
                            (
                                rcs.Voice = 1
                                OR 
                                rcs.Data = 1
                                OR 
                                (rcs.[DataRevert] = 1 AND {5} = 0)
                            )
                        ) 
                        OR
                        (
                            {5} = 2
                            AND
                            rcs.[DataRevert] = 1
                        )
                    )
                ),
                ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {4}  
                    AND [Type] = -1  
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
					JOIN ThisQueryTempTimeTable ON 
						DT >= ThisQueryTempTimeTable.sdt AND DT <= ThisQueryTempTimeTable.edt
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                --AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
	                --	RPT6.Source = {4} 
	                --	AND RPT6.Type = 6
	                --	AND RPT6.ID = SiteUniq))
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/  
                Select  
                    ThisQueryTempTimeTable.sdt as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total',
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count',
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * Channels.SlotCount) as 'Percent Usage' 
                from 
                        Channels         
                        left outer         JOIN
                        ThisQueryTempTimeTable
                        on {2} <= ThisQueryTempTimeTable.edt and {3} > ThisQueryTempTimeTable.sdt
                        left outer join 
                (Select 
 	                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'PrivateCount',		 	  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between sdt and edt) then 1 else 0 end) as 'DataCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PhoneTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and StartDT between sdt and edt) then 1 else 0 end) as 'PhoneCount',		 	  
                        Sum((Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between sdt and edt) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                        JOIN
                        ThisQueryTempTimeTable
                        on ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT and ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                    where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND
                        (
                            {5} = 0
                            OR ({5} = 1 and DataRevert = 0)
                            OR ({5} = 2 and DataRevert = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {6} AND 1 = {6})
                                OR ([private] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1)                                
                            )
                        )
                        AND
                        (
                         	{8} = 0
                         	OR ({8} = 1 AND RadioData = 0)
                         	OR ({8} = 2 AND RadioData = 1)
                        )
                    group by 
                        ThisQueryTempTimeTable.sdt,
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/   
                    left outer join 
                    (Select 
                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                            JOIN
                            ThisQueryTempTimeTable
                            on dt between ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
                        group by 
                            ThisQueryTempTimeTable.sdt,
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on CCTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                WHERE
                    Channels.Slot > 0
                order by 
                    ThisQueryTempTimeTable.sdt, 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot";

            // Diagnostics here are counted over the stored intervals for every site. The join to
            // Channels on system, zone, site and position decides which rows display them, and
            // every interval row of a position shows the same figure.
            ParamStatement stmt = new ParamStatement();
            // Other Activity here subtracts the data, private and group totals within each
            // interval. Example: an interval with 300 s total, 60 s data and 200 s group leaves 40
            // s.
            stmt.CommandText = sql;
            // {0}: hex conversion of [System ID] applies when the format value is 0, exactly as in
            // the other methods.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone title alias, read from AppBranding on every call.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2}: with intervals 09:00–09:59:59.997 and 10:00–10:59:59.997 and {2} = 09:30, both
            // intervals overlap the window and appear. The first one is still divided over its
            // full length.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: with {3} = 10:30, both intervals above remain, since sdt 10:00 < 10:30. Calls
            // starting at 10:30 or later are excluded from the sums.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4} keys RPT_TempTimeRanges only; no report-parameter list is read here, so every
            // configured slot passing the dataRev test appears.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: with dataRev 2, Channels lists only slots configured with DataRevert = 1 and
            // sums only DataRevert calls. With 1, it lists Voice or Data slots and sums only
            // non-revert calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {6}: group flag, tested with the same ([group] = {6} AND 1 = {6}) pattern used
            // elsewhere.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {7}: private flag. With group=0 and private=0, calls flagged neither are kept,
            // including interconnect calls, which fall into Other Activity.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {8}: traffic type. 1 keeps RadioData = 0 calls and 2 keeps RadioData = 1 calls,
            // before they are split across intervals.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // The text is ordered by interval start, then system, zone, site, position and slot.
            return stmt.ToString();
        }

        /// <summary>
        /// The time query for a filtered set of systems
        /// </summary>
        public static String TimeQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, bool group, bool priv, bool interconnect, int trafficType)
        {
            // Per-interval form with the channel list. Channels, ResultsTable and CCTable each
            // require a Type = 2 row of RPT_ReportParameters for {4}, and the same {4} also
            // selects the Type = -1 rows of RPT_TempTimeRanges, so one key must carry both the
            // channel list and the intervals. Diagnostics are counted for every site over the
            // intervals; only the position join to the already filtered Channels decides where
            // they show.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT SystemID, ZoneID, SiteID, [Site Alias], Frequency, [Channel Position], Slot FROM ARC_Calls_ReportViewResources  
                    WHERE {2} <= ARC_Calls_ReportViewResources.EndDT 
                    AND {3} > ARC_Calls_ReportViewResources.StartDT
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, SlotCount, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                case when IsNull(rcs.Slot, 0) = 0 then SlotCount else 1 END as SlotCount, 
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number       
                 WHERE 
                 (rcs.Uniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                         RPT2.Source = {4} 
                         AND RPT2.Type = 2
                         AND RPT2.ID = rcs.Uniq)) 
                )        
                ,
                ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {4}  
                    AND [Type] = -1  
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
					JOIN ThisQueryTempTimeTable ON 
						DT >= ThisQueryTempTimeTable.sdt AND DT <= ThisQueryTempTimeTable.edt
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                --AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
	                --	RPT6.Source = {4} 
	                --	AND RPT6.Type = 6
	                --	AND RPT6.ID = SiteUniq))
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/ 
                Select  
                    ThisQueryTempTimeTable.sdt as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.PhoneTotal,0) as 'Phone Slot Total', 
                    IsNull(ResultsTable.Phonecount,0) as 'Phone Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.PhoneTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total', 
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Phonecount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count', 
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * Channels.SlotCount) as 'Percent Usage' 
                from 
                        Channels         
                        left outer         JOIN
                        ThisQueryTempTimeTable
                        on {2} <= ThisQueryTempTimeTable.edt and {3} > ThisQueryTempTimeTable.sdt
                        left outer join 
                (Select 
 	                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'PrivateCount',		 	  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between sdt and edt) then 1 else 0 end) as 'DataCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PhoneTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'PhoneCount',		 	  
                        Sum((Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between sdt and edt) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                        JOIN
                        ThisQueryTempTimeTable
                        on ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT and ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                      where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND 
                        (
                         	    {8} = 0
                         	    OR ({8} = 1 AND RadioData = 0)
                         	    OR ({8} = 2 AND RadioData = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {5} AND 1 = {5})
                                OR ([private] = {6} AND 1 = {6})
                                OR ([interconnect] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({5} = 0 AND {6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                            )
                        )
                        AND
                        (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                             RPT2.Source = {4} 
                             AND RPT2.Type = 2
                             AND RPT2.ID = ChannelUniq)) 
                    group by 
                        ThisQueryTempTimeTable.sdt,
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/ 
                    left outer join 
                    (Select 
                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                            JOIN
                            ThisQueryTempTimeTable
                            on dt between ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
                         where 
                            (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                                RPT2.Source = {4} 
                                AND RPT2.Type = 2
                                AND RPT2.ID = ChannelUniq)) 
                        group by 
                            ThisQueryTempTimeTable.sdt,
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on CCTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                order by 
                    ThisQueryTempTimeTable.sdt, 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot";

            // Positions match TimeQuery: {0} format, {1} zone title, {2} start, {3} end, {4}
            // source, {5} group, {6} private, {7} interconnect, {8} traffic type. {4} is read for
            // the intervals, Channels, ResultsTable and CCTable.
            ParamStatement stmt = new ParamStatement();
            // Because Channels is filtered by the channel list and then paired with every
            // interval, a listed slot with no calls gets one zero-total row per interval rather
            // than disappearing.
            stmt.CommandText = sql;
            // {0}: display format for [System ID] only.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: column title for ZoneID.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2} is declared as SQL datetime, whose values fall on steps of about 3 ms (.000,
            // .003, .007). This is why an interval end of .997 is the last value before the next
            // second, and Percent Usage tops it up with .996.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: intervals are chosen with sdt < {3}, but their airtime runs to edt. An interval
            // 13:00–13:59:59.997 with {3} = 13:15 is divided by its full 3599.996 s times
            // SlotCount, though only calls starting before 13:15 contribute.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4} must carry both the Type = -1 interval rows and the Type = 2 channel rows; if
            // only the intervals were stored, Channels is empty and nothing is returned.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: a group call on a listed channel is summed into every interval it overlaps,
            // clipped to each one.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}: a private call with RadioData = 1 is summed into Data, not Private, in every
            // interval, since each Private sum requires RadioData = 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}: set alone, this flag keeps only interconnect calls, so the Group and Private
            // totals stay 0 unless a kept call also carries one of those flags.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8}: a value of 1 drops every RadioData = 1 call before the interval join, so Data
            // Slot Total and Data Count are 0 in all periods.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // Returns the text ordered by interval start, then system, zone, site, position and
            // slot.
            return stmt.ToString();
        }

        /// <summary>
        /// Per-interval, filtered, dataRev form, with the same marker positions as
        /// SummaryQueryFilteredTrbo and TimeQueryTrbo: {4} source, {5} dataRev, {6} group, {7}
        /// private, {8} traffic type. It is the only per-interval method that filters slots by
        /// configuration flags and by the channel list together.
        /// </summary>
        public static String TimeQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, int dataRev, bool group, bool priv, int trafficType)
        {
            // Channels must pass both the Voice/Data/DataRevert test on {5} and the Type = 2
            // lookup on rcs.Uniq, then pairs with every stored interval that overlaps the window.
            // ResultsTable applies dataRev, the two category flags, traffic type and the channel
            // list to each call before clipping it to each interval. Diagnostics cover every site
            // over the intervals and show only where the position join to Channels matches. The
            // final WHERE Channels.Slot > 0 drops Slot 0 rows after all the joins.
            string sql = @"
                WITH     
                Arc_Calls_Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Number, Slot)  
                AS       
                (        
                    SELECT DISTINCT 
                        SystemID, 
                        ZoneID, 
                        SiteID, 
                        [Site Alias],
                        Frequency, 
                        [Channel Position], 
                        Slot 
                    FROM 
                        ARC_Calls_ReportViewResources
                    WHERE
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND
                        (
                            {5} = 0
                            OR ({5} = 1 and DataRevert = 0)
                            OR ({5} = 2 and DataRevert = 1)
                        )
                ),       
                Channels (SystemID, ZoneID, SiteID, SiteAlias, Frequency, Alias, Number, SlotCount, Slot)  
                AS       
                (Select  
                 IsNull(rcs.SystemID,acr.SystemId) as 'SystemID',    
                 IsNull(rcs.ZoneID,acr.ZoneId) as 'ZoneID',          
                 IsNull(rcs.SiteID,acr.SiteId) as 'SiteID',          
                 IsNull(rcs.SiteAlias,acr.SiteAlias) as 'SiteAlias',          
                 IsNull(rcs.Frequency,acr.Frequency) as 'Frequency', 
                 IsNull(rcs.Alias, '') as 'Alias',       
                 IsNull(rcs.Number, -1) as 'Number',     
                case when IsNull(rcs.Slot, 0) = 0 then SlotCount else 1 END as SlotCount, 
                 IsNull(rcs.Slot, 0) as 'Slot'           
                From     
                  Res_ChannelSlots_Full rcs  
                 full outer join             
                 Arc_Calls_Channels acr on rcs.SystemId = acr.SystemID     
                                           And rcs.ZoneID = acr.ZoneID     
                                           And rcs.SiteID = acr.SiteID     
                                           And rcs.Frequency = acr.Frequency 
                                           And rcs.Slot = acr.Slot           
                                           And rcs.Number = acr.Number       
                 WHERE 
                    (
                        (
                            {5} <> 2
                            AND
                            (
                                rcs.Voice = 1
                                OR 
                                rcs.Data = 1
                                OR 
                                (rcs.[DataRevert] = 1 AND {5} = 0)
                            )
                        ) 
                        OR
                        (
                            {5} = 2
                            AND
                            rcs.[DataRevert] = 1
                        )
                    )
                    AND
                    (rcs.Uniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                            RPT2.Source = {4} 
                            AND RPT2.Type = 2
                            AND RPT2.ID = rcs.Uniq)) 
                ),
                ThisQueryTempTimeTable (sdt, edt) 
                AS 
                ( 
                SELECT sdt, edt  
                From  
                    RPT_TempTimeRanges 
                Where  
                    [Source] = {4}  
                    AND [Type] = -1  
                ),
                /*** ADDED **/
                MalfunctionsAndFailures (SystemID, ZoneID, SiteID, SiteUniq, Position, Occurences)  
                AS
                (
                SELECT
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position,
	                Count(*) as 'Occurences'
                FROM 
	                ARC_SystemDiagnostics_ReportView
					JOIN ThisQueryTempTimeTable ON 
						DT >= ThisQueryTempTimeTable.sdt AND DT <= ThisQueryTempTimeTable.edt
                WHERE
	                (Condition like '%Failure%' or Condition like '%Malfunction%' or Condition like '%Disable%')
	                --AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
	                --	RPT6.Source = {4} 
	                --	AND RPT6.Type = 6
	                --	AND RPT6.ID = SiteUniq))
                GROUP BY 
	                SystemID, 
	                ZoneID, 
	                SiteId,
	                SiteUniq,
	                Position
                )
                /*** END: ADDED **/  
                Select  
                    ThisQueryTempTimeTable.sdt as 'Period Beginning', 
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(Channels.[SystemId]) ELSE Channels.[SystemId] END as [System ID],                    
                    Channels.ZoneID as [{1}], 
                    Channels.SiteID as [Site ID], 
                    Channels.SiteAlias as [Site Alias], 
                    Channels.Number as [Channel Position], 
                    Channels.Frequency, 
                    Channels.Alias as 'Frequency Alias', 
                    CASE WHEN Channels.Slot = 0 THEN 'FDMA' ELSE Convert(varchar(10), Channels.Slot) END as 'Slot', 
                    case IsNull(CCTable.Frequency, '-1') when '-1' then '' else 'Control Channel' end as 'Control Channel', 
                    /*** ADDED **/
                    MalfunctionsAndFailures.Occurences as 'Malfunctions and Disables', 
	                /*** END: ADDED **/
                    IsNull(ResultsTable.GroupTotal,0) as 'Group Slot Total', 
                    IsNull(ResultsTable.GroupCount,0) as 'Group Count', 
                    IsNull(ResultsTable.PrivateTotal,0) as 'Private Slot Total', 
                    IsNull(ResultsTable.PrivateCount,0) as 'Private Count', 
                    IsNull(ResultsTable.DataTotal,0) as 'Data Slot Total', 
                    IsNull(ResultsTable.Datacount,0) as 'Data Count', 
                    IsNull(ResultsTable.ChannelTotal,0) - IsNull(ResultsTable.DataTotal,0) - IsNull(ResultsTable.PrivateTotal,0) - IsNull(ResultsTable.GroupTotal,0) as 'Other Activity Slot Total',
                    IsNull(ResultsTable.ChannelCallCount,0) - IsNull(ResultsTable.Datacount,0) - IsNull(ResultsTable.PrivateCount,0) - IsNull(ResultsTable.GroupCount,0) as 'Other Activity Count',
                    IsNull(ResultsTable.ChannelTotal,0) as 'Total Slot Seconds', 
                    IsNull(ResultsTable.ChannelCallCount,0) as 'Total Count of Calls', 
                    IsNull(ResultsTable.ChannelTotal,0)/((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * Channels.SlotCount) as 'Percent Usage' 
                from 
                        Channels         
                        left outer         JOIN
                        ThisQueryTempTimeTable
                        on {2} <= ThisQueryTempTimeTable.edt and {3} > ThisQueryTempTimeTable.sdt
                        left outer join 
                (Select 
 	                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        ARC_Calls_ReportViewResources.Slot, 
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'GroupTotal',	  
                        Sum(Case when (ARC_Calls_ReportViewResources.[Group] = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'GroupCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PrivateTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Private = 1 and RadioData = 0 and StartDT between sdt and edt) then 1 else 0 end) as 'PrivateCount',		 	  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'DataTotal',		  
                        Sum(Case when(ARC_Calls_ReportViewResources.RadioData = 1 and StartDT between sdt and edt) then 1 else 0 end) as 'DataCount',		 	  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and RadioData = 0) then (Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal)) else 0 end/1000.0) as 'PhoneTotal',		  
                        Sum(Case when (ARC_Calls_ReportViewResources.Interconnect = 1 and StartDT between sdt and edt) then 1 else 0 end) as 'PhoneCount',		 	  
                        Sum((Datediff(millisecond, dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * cast([FDMA Multiplier] as decimal))/1000.0) as 'ChannelTotal', 
                        Sum(Case when (StartDT between sdt and edt) then 1 else 0 end) as 'ChannelCallCount' 
                    from 
                        ARC_Calls_ReportViewResources 
                        JOIN
                        ThisQueryTempTimeTable
                        on ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT and ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                      where 
                        {2} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {3} > ARC_Calls_ReportViewResources.StartDT
                        AND
                        (
                            {5} = 0
                            OR ({5} = 1 and DataRevert = 0)
                            OR ({5} = 2 and DataRevert = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {6} AND 1 = {6})
                                OR ([private] = {7} AND 1 = {7})
                            )
                            OR
                            (
                                ({6} = 0 AND {7} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1)                                
                            )
                        )
                        AND
                        (
                         	    {8} = 0
                         	    OR ({8} = 1 AND RadioData = 0)
                         	    OR ({8} = 2 AND RadioData = 1)
                        )
                        AND 
                        (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                             RPT2.Source = {4} 
                             AND RPT2.Type = 2
                             AND RPT2.ID = ChannelUniq)) 
                    group by 
                        ThisQueryTempTimeTable.sdt,
                        ARC_Calls_ReportViewResources.SystemID, 
                        ARC_Calls_ReportViewResources.ZoneID, 
                        ARC_Calls_ReportViewResources.SiteID, 
                        ARC_Calls_ReportViewResources.Frequency, 
                        ARC_Calls_ReportViewResources.[Channel Position], 
                        Slot) as ResultsTable 
                    on ResultsTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and ResultsTable.SystemID = Channels.SystemID 
                    and ResultsTable.ZoneID = Channels.ZoneID 
                    and ResultsTable.SiteID = Channels.SiteID 
                    and ResultsTable.Frequency = Channels.Frequency 
                    and ResultsTable.[Channel Position] = Channels.Number 
                    and ResultsTable.Slot = Channels.Slot 
                    left outer join 
                    /*** ADDED **/
		                MalfunctionsAndFailures  
		                on MalfunctionsAndFailures.SystemId = Channels.SystemId 
		                and MalfunctionsAndFailures.ZoneId = Channels.ZoneId 
		                and MalfunctionsAndFailures.SiteId = Channels.SiteId 
		                and MalfunctionsAndFailures.Position = Channels.Number 
	                /*** END: ADDED **/  
                    left outer join 
                    (Select 
                            ThisQueryTempTimeTable.sdt as 'DateHour', 
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency, 
                            Max(dt) as 'LastChange' 
                        from 
                            Arc_ControlChannel_ReportView 
                            JOIN
                            ThisQueryTempTimeTable
                            on dt between ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
                         where 
                            (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                                RPT2.Source = {4} 
                                AND RPT2.Type = 2
                                AND RPT2.ID = ChannelUniq)) 
                        group by 
                            ThisQueryTempTimeTable.sdt,
                            Arc_ControlChannel_ReportView.SystemID, 
                            Arc_ControlChannel_ReportView.ZoneID, 
                            Arc_ControlChannel_ReportView.SiteID, 
                            Arc_ControlChannel_ReportView.Frequency 
                    ) as CCTable  
                    on CCTable.DateHour = ThisQueryTempTimeTable.sdt 
                    and CCTable.SystemId = Channels.SystemId 
                    and CCTable.ZoneId = Channels.ZoneId 
                    and CCTable.SiteId = Channels.SiteId 
                    and CCTable.Frequency = Channels.Frequency 
                WHERE
                    Channels.Slot > 0
                order by 
                    ThisQueryTempTimeTable.sdt, 
                    Channels.SystemID, 
                    Channels.ZoneID, 
                    Channels.SiteID, 
                    Channels.Number, 
                    Channels.Slot";

            // Swapping the dataRev and group adds would make {5} carry the group bit, which the
            // DataRevert tests would then read as selector 0 or 1.
            ParamStatement stmt = new ParamStatement();
            // Percent Usage per interval uses SlotCount, which is 1 on every row that survives
            // Slot > 0, so the divisor is just the interval length. For sdt 14:00:00.000 and edt
            // 14:29:59.997 it is 1799 + .996 = 1799.996 s.
            stmt.CommandText = sql;
            // {0}: [System ID] display format.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: ZoneID column title.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddQuotes));
            // {2}: a call from 13:59:00 to 14:01:00 with {2} = 14:00 passes EndDT >= {2}. A stored
            // interval 13:30–14:29:59.997 therefore receives the call's whole 120 s and its count,
            // because clipping uses the interval, not {2}.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: calls must start before it; intervals must start before it, but each is
            // measured to its own edt.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: one key for intervals (Type = -1) and the channel list (Type = 2); site rows of
            // Type 6 are not read by this text.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: dataRev. It filters configured slots in Channels and calls in both the call
            // list and ResultsTable.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {6}: group flag, sent as Bit.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {7}: private flag. With both flags 0, calls flagged neither are kept.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {8}: traffic type on RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // Returns the text, ordered by interval start, then system, zone, site, position and
            // slot.
            return stmt.ToString();
        }
    }
}

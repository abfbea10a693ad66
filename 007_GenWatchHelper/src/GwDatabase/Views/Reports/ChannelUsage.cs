/*
 * Builds SQL Server query text for channel-slot usage reports and returns it as a string; the
 * methods only build text and run nothing themselves. Each method pairs a fixed template
 * containing numbered placeholders with a ParamStatement whose parameters are added in placeholder
 * order, then returns the statement's string form. The templates share one pattern: a list of
 * configured voice or data slots with their capacity, per-slot call time summed from
 * ARC_Calls_ReportViewResources, and a grand total, joined so idle slots and active but
 * unconfigured slots both show up. Variants add a saved channel list (Filtered), a data-revert
 * mode (TRBO), or per-interval rows from a saved time-range table (Time…).
 */
using System;
using System.Linq;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Holds only static builders and no fields, so each call depends on its own arguments plus the
    /// AppBranding zone name read at that moment, and the methods can be called in any order or
    /// repeatedly with no effect on one another.
    /// </summary>
    public class ChannelUsage
    {
        /// <summary>
        /// Builds the whole-range detail report over every voice or data slot in
        /// RES_ChannelSlots_Full, one row per slot with time used, fraction of capacity, share of
        /// all used time and unused time. group, priv and interconnect choose call types,
        /// trafficType chooses by RadioData, and startDt–endDt bounds both each slot's capacity and
        /// the calls counted. No channel list is applied, so every configured voice or data slot is
        /// reported even if it carried nothing.
        /// </summary>
        public static string SummaryDataQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool group, bool priv, bool interconnect, int trafficType)
        {
            // Channels gives each voice or data slot a capacity: the range measured by
            // dbo.MillisecondsInDateRange times SlotCount when Slot is 0 or NULL, else times 1.
            // ActivityTotals keeps calls overlapping the range, measures each between
            // dbo.InlineMaxDate of its start and the range start and dbo.InlineMinDate of its end
            // and the range end, multiplies by [FDMA Multiplier] (0 read as 1), divides by 1000.0
            // and sums per WacnID, system, zone, site, slot and ChannelKey. TotalTime sums those
            // into one row. A full outer join keeps idle configured slots and active unconfigured
            // ones; TotalTime joins every row on 1=1.
            string resultsFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
    	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
     	                (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1) 
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
                                (
                         	            {7} = 0
                         	            OR ({7} = 1 AND RadioData = 0)
                         	            OR ({7} = 2 AND RadioData = 1)
                                )
                                AND
                                (
                                    (
                                        ([group] = {4} AND 1 = {4})
                                        OR ([private] = {5} AND 1 = {5})
                                        OR ([interconnect] = {6} AND 1 = {6})
                                    )
                                    OR
                                    (
                                        ({4} = 0 AND {5} = 0 AND {6} = 0)
                                        AND
                                        ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                                    )
                                )
                                AND
                                 StartDT <= {3}
                                 AND EndDT > {2}
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )

 	                Select  
 	                    Convert(datetime, {2}, 121) as 'Period Beginning', 
 	                    ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
 	                    ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as '{1} ID', 
 	                    ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                       ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                       ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
 	                    ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
 	                    CASE WHEN ISNULL(Channels.Slot, ResultsTable.Slot) = 0 THEN 'FDMA' ELSE convert(varchar(10), ISNULL(Channels.Slot, ResultsTable.Slot)) END as 'Slot',  
 	                    IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
 	                    CASE WHEN ResultsTable.SlotTotal IS NULL OR ResultsTable.SlotTotal = 0 THEN 0 ELSE ResultsTable.SlotTotal / (ChannelSlotMilliseconds/1000.0) END as 'Percent Usage',  
 	                    IsNull(TotalTime.Total, 0) as 'All Slot Time Used',  
 	                    CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(ResultsTable.SlotTotal, 0) / TotalTime.Total END as 'Percent of All Slot Time',  
 	                    ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
 	                from 
 	                        channels 
 	                        full outer join 
 	                        (Select 
 	                            ActivityTotals.WacnID, 
 	                            ActivityTotals.SystemID, 
 	                            ActivityTotals.ZoneID, 
 	                            ActivityTotals.SiteID, 
 	                            ActivityTotals.Slot, 
                                ActivityTotals.ChannelKey,
 	                            ActivityTotals.SlotTotal
 	                        from 
 	                            ActivityTotals 
 	                        ) as ResultsTable 
 	                        on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
 	                        and ResultsTable.ZoneID = Channels.ZoneID 
 	                        and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot 
                            and ResultsTable.ChannelKey = Channels.ChannelKey 
                            Left outer join
                            TotalTime on 1=1
 	                order by 
 	                    ISNULL(Channels.SystemID, ResultsTable.SystemId),
 	                    ISNULL(Channels.ZoneID, ResultsTable.ZoneId),
 	                    ISNULL(Channels.SiteID, ResultsTable.SiteId),
						ISNULL(Channels.ChannelKey, ResultsTable.ChannelKey),
						ISNULL(Channels.Slot, ResultsTable.Slot)";
            // Parameters go in by position: the first Add stands for {0} and each later one for
            // the next index, as the names line up with the template (systemIdFormat {0}, zone
            // name {1}, startDt {2}, endDt {3}, the three call-type bits {4} to {6}, trafficType
            // {7}). Inserting or reordering an Add would shift every later value onto the wrong
            // placeholder.
            ParamStatement stmt = new ParamStatement();

            // Both capacity and used time are divided by 1000.0, so they share a unit. Slot Time
            // Used is the summed call time or 0; Percent Usage divides it by capacity, a fraction
            // such as 1800 / 3600 = 0.5, is 0 when nothing was used and NULL for active slots
            // missing from Channels because their capacity is NULL. Percent of All Slot Time
            // divides by TotalTime, e.g. 300 of 1200 = 0.25, and is 0 when that total is NULL or
            // 0. Unused Time is capacity minus used, NULL when capacity is NULL.
            stmt.CommandText = resultsFormat;
            // {0}: the enum's integer value. When it is 0, both Channels and ActivityTotals pass
            // the system ID through dbo.HexToInt; any other value keeps it as stored on both
            // sides. Applying the same rule to both CTEs keeps the SystemID equality in the full
            // outer join comparing the same form of ID.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: AppBranding's zone name, read on every call. It appears only inside the alias
            // '{1} ID', so it titles the zone column and filters nothing; a zone name of Area, for
            // instance, would title the column 'Area ID'.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: range start. It is the first bound of the capacity measure, the value a call's
            // EndDT must exceed to be kept, the bound paired with each call's start in
            // dbo.InlineMaxDate, and, converted with style 121, the Period Beginning value
            // repeated on every row. Example: for a range 08:00–09:00, a call 07:55–08:10 ends
            // after 08:00 and is kept, while one ending exactly at 08:00 is not.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: range end. A call is kept when StartDT <= endDt, so a call starting exactly at
            // endDt is still selected; its end is paired with endDt in dbo.InlineMinDate before
            // measuring, and endDt is also the second bound of every slot's capacity.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}, the group bit. Set call-type bits are ORed: with group and private both 1,
            // group calls and private calls are both counted. With all three bits 0 the query
            // keeps only calls whose group, private and interconnect are all not 1, and a NULL in
            // any of those columns fails that test because NULL <> 1 is not true.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {5}, the private bit. The extra 1 = {5} in its test is what stops a cleared bit from
            // matching: without it, private = 0 would equal a 0 bit and pull in every non-private
            // call.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {6}, the interconnect bit, under the same rule. Example: group 0, private 0,
            // interconnect 1 keeps only calls with interconnect = 1; group 1 with interconnect 1
            // keeps calls that are either.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {7}, the traffic type: 0 keeps every call, 1 only calls with RadioData = 0, 2 only
            // RadioData = 1. Any other value matches no call, so each slot then shows 0 used, a
            // Percent Usage of 0 and its full capacity as Unused Time.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // The statement's string form is the result. Rows are ordered by system, zone, site,
            // ChannelKey and slot, each taken from Channels or, for slots missing there, from the
            // activity side through ISNULL, so such rows sort among the others instead of
            // gathering at one end.
            return stmt.ToString();

        }

        /// <summary>
        /// Same report as SummaryDataQuery, restricted to channels whose ChannelUniq is listed in
        /// RPT_ReportParameters under the given source with Type 2. The list is applied to the
        /// configured slots and to the calls alike, so activity on unlisted channels adds nothing
        /// to any slot or to the all-slot total. Because source takes position {4}, the call-type
        /// bits move to {5}–{7} and trafficType to {8}.
        /// </summary>
        public static string SummaryDataQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, bool group, bool priv, bool interconnect, int trafficType)
        {
            // The list test is a correlated IN read with the nolock table hint, which takes no
            // shared locks and can see uncommitted rows: a row passes when RPT_ReportParameters
            // holds an entry with ID = ChannelUniq, Source = {4} and Type = 2. If the source has
            // no such entries, Channels and ActivityTotals are both empty and the query returns no
            // rows. Apart from that test, the shifted placeholder numbers and the final ordering,
            // the template matches SummaryDataQuery.
            string resultsFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
    	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
     	                (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1)
                        AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {4}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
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
                                 AND StartDT <= {3}
                                 AND EndDT > {2}
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )

 	                Select  
 	                    Convert(datetime, {2}, 121) as 'Period Beginning', 
 	                    ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
 	                    ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as '{1} ID', 
 	                    ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                        ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                        ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
 	                    ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
 	                    CASE WHEN ISNULL(Channels.Slot, ResultsTable.Slot) = 0 THEN 'FDMA' ELSE convert(varchar(10), ISNULL(Channels.Slot, ResultsTable.Slot)) END as 'Slot',  
 	                    IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
 	                    CASE WHEN ResultsTable.SlotTotal IS NULL OR ResultsTable.SlotTotal = 0 THEN 0 ELSE ResultsTable.SlotTotal / (ChannelSlotMilliseconds/1000.0) END as 'Percent Usage',  
 	                    IsNull(TotalTime.Total, 0) as 'All Slot Time Used',  
 	                    CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(ResultsTable.SlotTotal, 0) / TotalTime.Total END as 'Percent of All Slot Time',  
 	                    ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
 	                from 
 	                        channels 
 	                        FULL OUTER JOIN
 	                        (Select 
 	                            ActivityTotals.WacnID, 
 	                            ActivityTotals.SystemID, 
 	                            ActivityTotals.ZoneID, 
 	                            ActivityTotals.SiteID, 
 	                            ActivityTotals.Slot, 
 	                            ActivityTotals.SlotTotal,  
 	                            ActivityTotals.ChannelKey  
 	                        from 
 	                            ActivityTotals 
 	                        ) as ResultsTable 
 	                        on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
 	                        and ResultsTable.ZoneID = Channels.ZoneID 
 	                        and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot 
                            and ResultsTable.ChannelKey = Channels.ChannelKey 
                            LEFT OUTER JOIN
                            TotalTime on 1=1
 	                order by 
 	                    Channels.SystemID, 
 	                    Channels.ZoneID, 
 	                    Channels.SiteID, 
 	                    Channels.Number, 
 	                    Channels.Frequency, 
 	                    Channels.Slot";
            // Positions here: {0} format, {1} zone name, {2} start, {3} end, {4} source, {5} to
            // {7} the call-type bits, {8} traffic type. The Add calls below follow exactly that
            // order, and moving the source Add would misplace every value after it.
            ParamStatement stmt = new ParamStatement();

            // The ORDER BY in this template uses Channels columns only (system, zone, site,
            // Number, Frequency, slot). An active slot with no Channels match has NULL in all of
            // them, and SQL Server sorts NULL first in ascending order, so such rows come out at
            // the top of the result.
            stmt.CommandText = resultsFormat;
            // {0}: 0 passes system IDs through dbo.HexToInt on both the Channels and the
            // ActivityTotals side, any other value keeps them as stored, so the SystemID join
            // compares the same form on both sides.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: the branding zone name, placed into the zone column's alias '{1} ID'; it
            // changes only the column heading and takes no part in any filter or join.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: start of the range. It bounds capacity, is the value a call's EndDT must
            // exceed, is paired with each call's start before measuring, and becomes the Period
            // Beginning value on every row.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: end of the range. Calls must start at or before it (StartDT <= end), and it is
            // the upper bound for both each slot's capacity and each call's measured part.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: key into RPT_ReportParameters, compared with RPT2.Source in both the Channels
            // and the ActivityTotals tests, so the configured slots and the counted calls come
            // from the same saved channel list.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}, the group bit. Set bits are ORed with private and interconnect; with all three
            // at 0, only calls that are none of the three, and not NULL in any of those columns,
            // are counted.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}, the private bit. Its 1 = {6} guard keeps a cleared bit from matching calls
            // whose private column is 0, so a 0 bit selects nothing on its own.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}, the interconnect bit, read the same way as the other two call-type bits; only
            // this bit set counts only calls with interconnect = 1.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8}, the traffic type: 0 all calls, 1 RadioData = 0, 2 RadioData = 1. Any other
            // value matches no call, leaving every listed slot at zero use and full capacity
            // unused.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the filled statement as text; its rows are one per listed voice or data
            // slot, plus one per active slot that finds no match in the filtered Channels set.
            return stmt.ToString();

        }

        /// <summary>
        /// Builds the whole-range summary over every voice or data slot: the same CTE chain as
        /// SummaryDataQuery, with its detail rows wrapped as channeltimedetail and grouped by
        /// system, zone, site, channel position, frequency, alias and slot. The result holds those
        /// seven columns plus summed Slot Time Used and summed Unused Time.
        /// </summary>
        public static string SummarySummaryQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool group, bool priv, bool interconnect, int trafficType)
        {
            // Inside, the zone column is named 'Zone ID' so the outer select and GROUP BY can
            // refer to it by a fixed name; only the outer select renames it to '{1} ID'. Slot
            // stays numeric inside and becomes 'FDMA' for 0 or its digits outside, so grouping is
            // on the number. Detail rows are one per WacnID, system, zone, site, slot and
            // ChannelKey; grouping merges those that share the shown columns, such as two
            // ChannelKey values with the same position and frequency.
            string summaryFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
    	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
     	                (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1)
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
                                (
                         	            {7} = 0
                         	            OR ({7} = 1 AND RadioData = 0)
                         	            OR ({7} = 2 AND RadioData = 1)
                                )
                                AND
                                (
                                    (
                                        ([group] = {4} AND 1 = {4})
                                        OR ([private] = {5} AND 1 = {5})
                                        OR ([interconnect] = {6} AND 1 = {6})
                                    )
                                    OR
                                    (
                                        ({4} = 0 AND {5} = 0 AND {6} = 0)
                                        AND
                                        ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                                    )
                                )
                                AND
                                 StartDT <= {3}
                                 AND EndDT > {2}
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )


                    Select
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID] as '{1} ID',
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                       sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                       sum(channeltimedetail.[Unused Time]) as 'Unused Time'
                from (
 	                Select  
 	                    Convert(datetime, {2}, 121) as 'Period Beginning', 
 	                    ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
 	                    ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as 'Zone ID', 
 	                    ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                       ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                       ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
 	                    ISNULL(Channels.Slot, ResultsTable.Slot) as Slot, 
 	                    ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
 	                    IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
 	                    IsNull(TotalTime.Total, 0) as 'All Slot Time Used',  
                        case TotalTime.Total when 0 then 0 else IsNull(ResultsTable.SlotTotal,0)/IsNull(TotalTime.Total, 1) end as 'Percent of All Slot Time',
 	                    ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
 	                from 
 	                        channels 
 	                        full outer join 
 	                        (Select 
 	                            ActivityTotals.WacnID, 
 	                            ActivityTotals.SystemID, 
 	                            ActivityTotals.ZoneID, 
 	                            ActivityTotals.SiteID, 
 	                            ActivityTotals.Slot, 
 	                            ActivityTotals.SlotTotal,  
 	                            ActivityTotals.ChannelKey
 	                        from 
 	                            ActivityTotals 
 	                        ) as ResultsTable 
 	                        on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
 	                        and ResultsTable.ZoneID = Channels.ZoneID 
 	                        and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot
                            and ResultsTable.ChannelKey = Channels.ChannelKey
                            Left outer join
                            TotalTime on 1=1
                ) as channeltimedetail
                group by
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID],
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       channeltimedetail.Slot";

            // Same positional mapping as SummaryDataQuery: {0} format, {1} zone name, {2} start,
            // {3} end, {4} to {6} the group, private and interconnect bits, {7} traffic type; the
            // Adds below must keep that order.
            ParamStatement stmt = new ParamStatement();

            // The template has no ORDER BY, so the order of the grouped rows is whatever SQL
            // Server produces. Unused Time is summed per group: an active slot missing from
            // Channels has NULL capacity and so a NULL Unused Time, which SUM skips; a group made
            // only of such rows shows NULL.
            stmt.CommandText = summaryFormat;
            // {0}: 0 passes system IDs through dbo.HexToInt in both Channels and ActivityTotals,
            // any other value keeps them as stored; the grouped output shows whichever form was
            // chosen.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name, used only in the outer alias '{1} ID'; the inner name 'Zone ID'
            // stays fixed so the GROUP BY can refer to it regardless of branding.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: start of the range; capacity is measured from it, each call is measured from no
            // earlier than the bound paired with it, and a call must end after it to be counted.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: end of the range; a call must start at or before it, and both capacity and each
            // call's measured part end there.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}, the group bit; ORed with the other set bits, and with all three at 0 only calls
            // that are none of group, private or interconnect are counted.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {5}, the private bit; its 1 = {5} guard keeps a 0 bit from matching the many calls
            // whose private column is 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {6}, the interconnect bit; for example, only this bit set counts only calls with
            // interconnect = 1 in the summed Slot Time Used.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {7}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1. Other
            // values count nothing, so every group shows 0 used and its whole capacity unused.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the statement text; each result row is one slot, or several slots merged
            // because they share system, zone, site, position, frequency, alias and slot.
            return stmt.ToString();


        }

        /// <summary>
        /// Whole-range summary limited to the channels listed for source in RPT_ReportParameters
        /// with Type 2, with the list applied to both configured slots and counted calls.
        /// Parameters shift as in the other filtered builders: source is {4}, the call-type bits
        /// {5} to {7}, traffic type {8}. Output columns and grouping match SummarySummaryQuery.
        /// </summary>
        public static string SummarySummaryQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, bool group, bool priv, bool interconnect, int trafficType)
        {
            // Here ResultsTable pairs each ActivityTotals row with the single TotalTime row by
            // listing both in FROM, a cross join, instead of a later LEFT JOIN ON 1=1; with one
            // TotalTime row this yields one row per active slot, and when ActivityTotals is empty
            // ResultsTable is empty too. Configured slots without activity still appear through
            // the full outer join, with 0 used and their full capacity unused. An empty channel
            // list for the source gives no rows.
            string summaryFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
    	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
     	                (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1) 
                        AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {4}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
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
                                 AND StartDT <= {3}
                                 AND EndDT > {2}
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )


                    Select
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID] as '{1} ID',
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                       sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                       sum(channeltimedetail.[Unused Time]) as 'Unused Time'
                from (
 	                Select  
 	                    Convert(datetime, {2}, 121) as 'Period Beginning', 
 	                    ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
 	                    ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as 'Zone ID', 
 	                    ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                       ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                       ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
 	                    ISNULL(Channels.Slot, ResultsTable.Slot) as Slot, 
 	                    ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
 	                    IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
 	                    IsNull(ResultsTable.Total, 0) as 'All Slot Time Used',  
                        case ResultsTable.Total when 0 then 0 else IsNull(ResultsTable.SlotTotal,0)/IsNull(ResultsTable.Total, 1) end as 'Percent of All Slot Time',
 	                    ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
 	                from 
 	                        channels 
 	                        full outer join 
 	                        (Select 
 	                            ActivityTotals.WacnID, 
 	                            ActivityTotals.SystemID, 
 	                            ActivityTotals.ZoneID, 
 	                            ActivityTotals.SiteID, 
 	                            ActivityTotals.Slot, 
 	                            ActivityTotals.SlotTotal,  
 	                            ActivityTotals.ChannelKey,  
 	                            TotalTime.Total  
 	                        from 
 	                            TotalTime, 
 	                            ActivityTotals 
 	                        ) as ResultsTable 
 	                        on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
 	                        and ResultsTable.ZoneID = Channels.ZoneID 
 	                        and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot
                            and ResultsTable.ChannelKey = Channels.ChannelKey
                ) as channeltimedetail
                group by
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID],
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} start, {3} end, {4} source, {5} group, {6}
            // private, {7} interconnect, {8} traffic type, added below in exactly that order.
            ParamStatement stmt = new ParamStatement();

            // No ORDER BY, so grouped rows come back in no set order; the zone heading is applied
            // only in the outer select, as in the unfiltered summary, while the inner query keeps
            // the fixed name 'Zone ID'.
            stmt.CommandText = summaryFormat;
            // {0}: 0 sends system IDs on both sides through dbo.HexToInt, other values keep them
            // as stored; because both CTEs follow the same rule the join on SystemID still pairs
            // the right rows.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the '{1} ID' heading of the grouped output; it does not affect
            // which rows are returned.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: range start; capacity runs from it, calls are measured from the bound paired
            // with it, and counted calls must end after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: range end; counted calls must start at or before it, and capacity ends there.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: channel-list key; the same RPT_ReportParameters test with Source = {4} and Type
            // = 2 guards both Channels and ActivityTotals, so an empty list yields an empty
            // result.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}, the group bit; ORed with the other set call-type bits, so several bits together
            // widen rather than narrow the calls counted.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}, the private bit; guarded by 1 = {6} so a 0 bit never matches non-private calls
            // by itself.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}, the interconnect bit; with all three bits 0, only calls that are none of the
            // three, and not NULL in any, are counted.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8}, traffic type: 0 all, 1 RadioData = 0, 2 RadioData = 1; other values count
            // nothing and leave every listed slot fully unused.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the statement text: one grouped row per listed slot, or per set of slots
            // sharing the grouping columns.
            return stmt.ToString();


        }

        /// <summary>
        /// Whole-range detail report for slotted channels with a data-revert choice: like
        /// SummaryDataQuery, but only slots with Slot &gt; 0 are kept on both sides, interconnect
        /// is not a call-type choice, and dataRev selects both which slots are listed and which
        /// calls count. Because every kept slot is above 0, the capacity multiplier is always 1, so
        /// each slot's capacity is simply the measured range length.
        /// </summary>
        public static string SummaryDataQueryTRBO(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, int dataRev, bool group, bool priv, int trafficType)
        {
            // Slot selection by {4}: 0 lists slots marked voice, data or DataRevert; 1 lists voice
            // or data; 2 lists only DataRevert. Call selection by {4}: 0 all, 1 DataRevert = 0, 2
            // DataRevert = 1. Example: with 1, a slot marked both Data and DataRevert is still
            // listed through its Data mark, but its DataRevert calls are dropped. Group and
            // private bits are ORed, both 0 meaning calls that are neither; traffic type {7} tests
            // RadioData as elsewhere.
            string resultsFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
    	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
                        (
     	                    (
                                {4} <> 2
                                AND
                                (
                                    RES_ChannelSlots_Full.Voice = 1
                                    OR 
                                    RES_ChannelSlots_Full.Data = 1
                                    OR 
                                    (RES_ChannelSlots_Full.[DataRevert] = 1 AND {4} = 0)
                                )
                            ) 
                            OR
                            (
                                {4} = 2
                                AND
                                RES_ChannelSlots_Full.[DataRevert] = 1
                            )
                        )
                        AND [Slot] > 0
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
                                 StartDT <= {3}
                                 AND EndDT > {2}
                                 AND [Slot] > 0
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
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )

 	                Select  
 	                    Convert(datetime, {2}, 121) as 'Period Beginning', 
 	                    ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
 	                    ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as 'Zone ID', 
 	                    ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                       ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                       ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
 	                    ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
 	                    CASE WHEN ISNULL(Channels.Slot, ResultsTable.Slot) = 0 THEN 'FDMA' ELSE convert(varchar(10), ISNULL(Channels.Slot, ResultsTable.Slot)) END as 'Slot',  
 	                    IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
 	                    CASE WHEN ResultsTable.SlotTotal IS NULL OR ResultsTable.SlotTotal = 0 THEN 0 ELSE ResultsTable.SlotTotal / (ChannelSlotMilliseconds/1000.0) END as 'Percent Usage',  
 	                    IsNull(TotalTime.Total, 0) as 'All Slot Time Used',  
 	                    CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(ResultsTable.SlotTotal, 0) / TotalTime.Total END as 'Percent of All Slot Time',  
 	                    ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
 	                from 
 	                        channels 
 	                        full outer join 
 	                        (Select 
 	                            ActivityTotals.WacnID, 
 	                            ActivityTotals.SystemID, 
 	                            ActivityTotals.ZoneID, 
 	                            ActivityTotals.SiteID, 
 	                            ActivityTotals.Slot, 
                                ActivityTotals.ChannelKey,
 	                            ActivityTotals.SlotTotal
 	                        from 
 	                            ActivityTotals 
 	                        ) as ResultsTable 
 	                        on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
 	                        and ResultsTable.ZoneID = Channels.ZoneID 
 	                        and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot 
                            and ResultsTable.ChannelKey = Channels.ChannelKey 
                            Left outer join
                            TotalTime on 1=1
 	                order by 
 	                    ISNULL(Channels.SystemID, ResultsTable.SystemId),
 	                    ISNULL(Channels.ZoneID, ResultsTable.ZoneId),
 	                    ISNULL(Channels.SiteID, ResultsTable.SiteId),
						ISNULL(Channels.ChannelKey, ResultsTable.ChannelKey),
						ISNULL(Channels.Slot, ResultsTable.Slot)";
            // Positions: {0} format, {1} zone name, {2} start, {3} end, {4} data-revert mode, {5}
            // group, {6} private, {7} traffic type; the Adds below keep that order, so the mode
            // must stay fifth.
            ParamStatement stmt = new ParamStatement();

            // Output columns and the ISNULL-based ordering match SummaryDataQuery. Since capacity
            // equals the range length here, Percent Usage is used time over that length: 900 used
            // against a range measuring 3600 after the /1000.0 gives 0.25, and Unused Time is
            // 2700.
            stmt.CommandText = resultsFormat;
            // {0}: 0 passes system IDs through dbo.HexToInt in both CTEs, otherwise they stay as
            // stored; both sides follow the same rule so the SystemID join matches.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: AppBranding zone name, read when the text is built; it holds position {1} so
            // the values after it keep their indices.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: range start; capacity starts here, calls must end after it, it bounds each
            // call's measured part, and it is the Period Beginning of every row.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: range end; calls must start at or before it, and both capacity and each call's
            // measured part end here.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: data-revert mode 0, 1 or 2, used in both the slot and the call filters. A value
            // outside 0–2 still lists voice or data slots, because it is not 2, but matches no
            // call, so every listed slot shows zero use.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {5}, the group bit; ORed with the private bit, and with both 0 only calls that are
            // neither group nor private, and not NULL in either, count.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}, the private bit; the 1 = {6} guard stops a 0 bit from matching calls whose
            // private column is 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1; any other
            // value counts nothing.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the statement text, ordered by system, zone, site, ChannelKey and slot with
            // ISNULL fallbacks for slots present only in the activity.
            return stmt.ToString();
        }

        /// <summary>
        /// Data-revert detail report limited to a saved channel list: the slot and call filters of
        /// SummaryDataQueryTRBO plus the RPT_ReportParameters test on ChannelUniq with Source =
        /// source and Type = 2 on both sides. The source takes {4}, so the data-revert mode is {5},
        /// the group and private bits {6} and {7}, and traffic type {8}.
        /// </summary>
        public static string SummaryDataQueryFilteredTRBO(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, int dataRev, bool group, bool priv, int trafficType)
        {
            // Both CTEs require Slot > 0, so capacity is the range length for every slot. Slots
            // pass when listed and matching the mode: {5} = 0 voice, data or DataRevert; 1 voice
            // or data; 2 DataRevert only. Calls pass when listed, overlapping the range, matching
            // the mode (0 all, 1 DataRevert = 0, 2 DataRevert = 1), the call-type bits and the
            // traffic type. Output is ordered by Channels columns only, so activity-only rows,
            // NULL there, sort first.
            string resultsFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
    	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
                        (
                            (
                                {5} <> 2
                                AND
                                (
                                    RES_ChannelSlots_Full.Voice = 1
                                    OR 
                                    RES_ChannelSlots_Full.Data = 1
                                    OR 
                                    (RES_ChannelSlots_Full.[DataRevert] = 1 AND {5} = 0)
                                )
                            ) 
                            OR
                            (
                                {5} = 2
                                AND
                                RES_ChannelSlots_Full.[DataRevert] = 1
                            )
                        )
                        AND [Slot] > 0
                        AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {4}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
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
                                 AND [Slot] > 0
                                 AND StartDT <= {3}
                                 AND EndDT > {2}
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )

 	                Select  
 	                    Convert(datetime, {2}, 121) as 'Period Beginning', 
 	                    ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
 	                    ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as '{1} ID', 
 	                    ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                        ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                        ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
 	                    ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
 	                    CASE WHEN ISNULL(Channels.Slot, ResultsTable.Slot) = 0 THEN 'FDMA' ELSE convert(varchar(10), ISNULL(Channels.Slot, ResultsTable.Slot)) END as 'Slot',  
 	                    IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
 	                    CASE WHEN ResultsTable.SlotTotal IS NULL OR ResultsTable.SlotTotal = 0 THEN 0 ELSE ResultsTable.SlotTotal / (ChannelSlotMilliseconds/1000.0) END as 'Percent Usage',  
 	                    IsNull(TotalTime.Total, 0) as 'All Slot Time Used',  
 	                    CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(ResultsTable.SlotTotal, 0) / TotalTime.Total END as 'Percent of All Slot Time',  
 	                    ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
 	                from 
 	                        channels 
 	                        FULL OUTER JOIN
 	                        (Select 
 	                            ActivityTotals.WacnID, 
 	                            ActivityTotals.SystemID, 
 	                            ActivityTotals.ZoneID, 
 	                            ActivityTotals.SiteID, 
 	                            ActivityTotals.Slot, 
 	                            ActivityTotals.SlotTotal,  
 	                            ActivityTotals.ChannelKey  
 	                        from 
 	                            ActivityTotals 
 	                        ) as ResultsTable 
 	                        on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
 	                        and ResultsTable.ZoneID = Channels.ZoneID 
 	                        and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot 
                            and ResultsTable.ChannelKey = Channels.ChannelKey 
                            LEFT OUTER JOIN
                            TotalTime on 1=1
 	                order by 
 	                    Channels.SystemID, 
 	                    Channels.ZoneID, 
 	                    Channels.SiteID, 
 	                    Channels.Number, 
 	                    Channels.Frequency, 
 	                    Channels.Slot";
            // Positions: {0} format, {1} zone name, {2} start, {3} end, {4} source, {5}
            // data-revert mode, {6} group, {7} private, {8} traffic type, added below in that
            // order.
            ParamStatement stmt = new ParamStatement();

            // Output columns match the unfiltered data-revert report, and the zone column is
            // headed '{1} ID'. An empty list for the source leaves both sides empty and gives no
            // rows.
            stmt.CommandText = resultsFormat;
            // {0}: 0 passes system IDs through dbo.HexToInt in both CTEs; other values keep them
            // as stored on both sides.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name used in the '{1} ID' heading of the zone column.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: range start for capacity, for the EndDT > start test, for bounding each call's
            // measured part and for Period Beginning.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: range end for capacity, for bounding each call's measured part and for the
            // StartDT <= end test.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: channel-list key matched against RPT2.Source with Type 2 on both the slot and
            // the call side.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: data-revert mode; 2 lists only DataRevert slots and counts only DataRevert
            // calls, 1 drops DataRevert calls but keeps voice or data slots, 0 keeps all.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {6}, the group bit, ORed with private; both 0 means only calls that are neither are
            // counted.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {7}, the private bit; the 1 = {7} guard keeps a 0 bit from matching calls with
            // private = 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {8}, traffic type: 0 all, 1 RadioData = 0, 2 RadioData = 1, other values no calls.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the statement text; listed slots with no qualifying calls still appear, with
            // 0 used and the full range length unused.
            return stmt.ToString();
        }

        /// <summary>
        /// Whole-range data-revert summary: the slot and call filters of SummaryDataQueryTRBO, with
        /// detail rows wrapped as channeltimedetail and grouped by system, zone, site, position,
        /// frequency, alias and slot, returning summed used and unused time. Slot &gt; 0 holds on
        /// both sides, so each slot's capacity is the measured range length.
        /// </summary>
        public static string SummarySummaryQueryTRBO(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, int dataRev, bool group, bool priv, int trafficType)
        {
            // The inner zone column is 'Zone ID' so the outer GROUP BY can name it; the outer
            // select titles it '{1} ID' and turns the numeric slot into text. Mode {4}: slots 0
            // voice, data or DataRevert, 1 voice or data, 2 DataRevert only; calls 0 all, 1
            // DataRevert = 0, 2 DataRevert = 1. Example: two slots over a range measuring 3600
            // after the /1000.0, one with 900 used, the other idle, give rows of 900 used with
            // 2700 unused and 0 used with 3600 unused.
            string summaryFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
                        RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
                        (
                            (
                                {4} <> 2
                                AND
                                (
                                    RES_ChannelSlots_Full.Voice = 1
                                    OR 
                                    RES_ChannelSlots_Full.Data = 1
                                    OR 
                                    (RES_ChannelSlots_Full.[DataRevert] = 1 AND {4} = 0)
                                )
                            ) 
                            OR
                            (
                                {4} = 2
                                AND
                                RES_ChannelSlots_Full.[DataRevert] = 1
                            )
                        )
                        AND [Slot] > 0
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
                                StartDT <= {3}
                                AND EndDT > {2}
                                AND [Slot] > 0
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
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )


                    Select
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID] as '{1} ID',
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                       sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                       sum(channeltimedetail.[Unused Time]) as 'Unused Time'
                from (
                    Select  
                        Convert(datetime, {2}, 121) as 'Period Beginning', 
                        ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
                        ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as 'Zone ID', 
                        ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                       ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                       ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
                        ISNULL(Channels.Slot, ResultsTable.Slot) as Slot, 
                        ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
                        IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
                        IsNull(TotalTime.Total, 0) as 'All Slot Time Used',  
                        case TotalTime.Total when 0 then 0 else IsNull(ResultsTable.SlotTotal,0)/IsNull(TotalTime.Total, 1) end as 'Percent of All Slot Time',
                        ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
                    from 
                            channels 
                            full outer join 
                            (Select 
                                ActivityTotals.WacnID, 
                                ActivityTotals.SystemID, 
                                ActivityTotals.ZoneID, 
                                ActivityTotals.SiteID, 
                                ActivityTotals.Slot, 
                                ActivityTotals.SlotTotal,  
                                ActivityTotals.ChannelKey
                            from 
                                ActivityTotals 
                            ) as ResultsTable 
                            on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
                            and ResultsTable.ZoneID = Channels.ZoneID 
                            and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot
                            and ResultsTable.ChannelKey = Channels.ChannelKey
                            Left outer join
                            TotalTime on 1=1
                ) as channeltimedetail
                group by
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID],
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} start, {3} end, {4} data-revert mode, {5}
            // group, {6} private, {7} traffic type; the Adds follow that order.
            ParamStatement stmt = new ParamStatement();

            // No ORDER BY, so row order is not fixed; a group whose members all lack a Channels
            // match has NULL Unused Time, since their capacity is NULL and SUM skips NULLs.
            stmt.CommandText = summaryFormat;
            // {0}: 0 passes system IDs through dbo.HexToInt on both sides, other values keep them
            // as stored.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the outer '{1} ID' heading only.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: range start; capacity starts here and counted calls must end after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: range end; counted calls must start at or before it, and capacity ends here.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: data-revert mode, applied to both slots and calls; values outside 0–2 list
            // voice or data slots but count no calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {5}, the group bit, ORed with private so both set counts group calls and private
            // calls together.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {6}, the private bit with its 1 = {6} guard; with both bits 0, only calls that are
            // neither group nor private count.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {7}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1, other
            // values nothing.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the statement text: one grouped row per slot, or per set of slots sharing
            // the grouping columns.
            return stmt.ToString();
        }

        /// <summary>
        /// Whole-range data-revert summary over a saved channel list: SummarySummaryQueryTRBO with
        /// the RPT_ReportParameters test (Source = source, Type = 2) on both slots and calls.
        /// Source is {4}, the data-revert mode {5}, the group and private bits {6} and {7}, and
        /// traffic type {8}.
        /// </summary>
        public static string SummarySummaryQueryFilteredTRBO(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source, int dataRev, bool group, bool priv, int trafficType)
        {
            // As in SummarySummaryQueryFiltered, ResultsTable lists TotalTime and ActivityTotals
            // together in FROM, attaching the one total row to each active slot; empty activity
            // leaves ResultsTable empty while configured slots still appear through the full outer
            // join with 0 used. Both CTEs require Slot > 0, so capacity is the range length. An
            // empty list for the source yields no rows.
            string summaryFormat = @"
                With Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, ChannelSlotMilliseconds, Slot, ChannelKey)  
                AS 
                ( 
                    Select  
                        RES_ChannelSlots_Full.WacnId as [WacnID],
                        CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
                        RES_ChannelSlots_Full.ZoneId as [ZoneID],
                        RES_ChannelSlots_Full.SiteId as [SiteID], 
                        RES_ChannelSlots_Full.Frequency, 
                        RES_ChannelSlots_Full.Alias, 
                        RES_ChannelSlots_Full.Number, 
                        (dbo.MillisecondsInDateRange({2}, {3})
                         * cast(case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then (SlotCount) else 1 END as bigint)) 
                         as 'ChannelSlotMilliseconds',
                        RES_ChannelSlots_Full.Slot,
                        RES_ChannelSlots_Full.ChannelKey 
                    From  
                        RES_ChannelSlots_Full
                    Where  
                        (
                            (
                                {5} <> 2
                                AND
                                (
                                    RES_ChannelSlots_Full.Voice = 1
                                    OR 
                                    RES_ChannelSlots_Full.Data = 1
                                    OR 
                                    (RES_ChannelSlots_Full.[DataRevert] = 1 AND {5} = 0)
                                )
                            ) 
                            OR
                            (
                                {5} = 2
                                AND
                                RES_ChannelSlots_Full.[DataRevert] = 1
                            )
                        )
                        AND [Slot] > 0
                        AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {4}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                ) 
                , ActivityTotals (WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, {2}), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, {3})) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                             WHERE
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
                                AND [Slot] > 0
                                AND StartDT <= {3}
                                AND EndDT > {2}
                             GROUP BY
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (Total)
                        AS
                        (
                            SELECT
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                         )


                    Select
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID] as '{1} ID',
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                       sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                       sum(channeltimedetail.[Unused Time]) as 'Unused Time'
                from (
                    Select  
                        Convert(datetime, {2}, 121) as 'Period Beginning', 
                        ISNULL(Channels.[SystemId],ResultsTable.SystemId) as 'System ID', 
                        ISNULL(Channels.ZoneID,ResultsTable.ZoneId) as 'Zone ID', 
                        ISNULL(Channels.SiteID,ResultsTable.SiteId) as 'Site ID', 
                       ISNULL(Channels.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as 'Channel Position',
                       ISNULL(Channels.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ResultsTable.WacnID
                            AND rv.SystemID = ResultsTable.SystemID AND rv.ZoneID = ResultsTable.ZoneID AND rv.SiteID = ResultsTable.SiteID AND rv.Slot = ResultsTable.Slot
                            AND rv.ChannelKey = ResultsTable.ChannelKey ORDER BY StartDT)) as Frequency,
                        ISNULL(Channels.Slot, ResultsTable.Slot) as Slot, 
                        ISNULL(Channels.Alias, 'N/A') as 'Frequency Alias', 
                        IsNull(ResultsTable.SlotTotal,0) as 'Slot Time Used',  
                        IsNull(ResultsTable.Total, 0) as 'All Slot Time Used',  
                        case ResultsTable.Total when 0 then 0 else IsNull(ResultsTable.SlotTotal,0)/IsNull(ResultsTable.Total, 1) end as 'Percent of All Slot Time',
                        ChannelSlotMilliseconds/1000.0 - IsNull(ResultsTable.SlotTotal,0) as 'Unused Time' 
                    from 
                            channels 
                            full outer join 
                            (Select 
                                ActivityTotals.WacnID, 
                                ActivityTotals.SystemID, 
                                ActivityTotals.ZoneID, 
                                ActivityTotals.SiteID, 
                                ActivityTotals.Slot, 
                                ActivityTotals.SlotTotal,  
                                ActivityTotals.ChannelKey,  
                                TotalTime.Total  
                            from 
                                TotalTime, 
                                ActivityTotals 
                            ) as ResultsTable 
                            on ResultsTable.WacnID = Channels.WacnID
                            and ResultsTable.SystemID = Channels.SystemID 
                            and ResultsTable.ZoneID = Channels.ZoneID 
                            and ResultsTable.SiteID = Channels.SiteID 
                            and ResultsTable.Slot = Channels.Slot
                            and ResultsTable.ChannelKey = Channels.ChannelKey
                ) as channeltimedetail
                group by
                       channeltimedetail.[System ID],
                       channeltimedetail.[Zone ID],
                       channeltimedetail.[Site ID],
                       channeltimedetail.[Channel Position],
                       channeltimedetail.Frequency,
                       channeltimedetail.[Frequency Alias],
                       channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} start, {3} end, {4} source, {5}
            // data-revert mode, {6} group, {7} private, {8} traffic type; the Adds follow that
            // order.
            ParamStatement stmt = new ParamStatement();

            // No ORDER BY, so grouped rows come back in no set order; the zone heading '{1} ID' is
            // applied only in the outer select.
            stmt.CommandText = summaryFormat;
            // {0}: 0 passes system IDs through dbo.HexToInt in both CTEs, other values keep them
            // as stored.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the '{1} ID' heading of the grouped output.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: range start; capacity starts here and calls must end after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {3}: range end; calls must start at or before it.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // {4}: channel-list key tested with Type 2 on both the slot and the call side, so both
            // use the same saved list.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {5}: data-revert mode; 0 keeps DataRevert slots and calls too, 1 drops DataRevert
            // calls, 2 keeps only DataRevert slots and calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {6}, the group bit, ORed with private.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {7}, the private bit; both bits 0 counts only calls that are neither.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {8}, traffic type: 0 all, 1 RadioData = 0, 2 RadioData = 1.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));

            // Returns the statement text: one grouped row per listed slot above 0, or per set
            // sharing the grouping columns.
            return stmt.ToString();
        }

        /// <summary>
        /// This function is used to pull the exact khz timeslot usage for each day in the
        /// specified date range.
        /// </summary>
        public static string TimeDataQuery(SystemIdFormats systemIdFormat, String tempTimeTableSource, bool group,
            bool priv, bool interconnect, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Intervals come from RPT_TempTimeRanges rows with Source = {2} and Type = -1.
            // ActivityTotals joins each call to every interval it overlaps (sdt <= EndDT, edt >
            // StartDT) and requires overlap with {7}–{8}, then sums per interval start (DateHour)
            // and slot key the call's part bounded by that interval, times [FDMA Multiplier] (0
            // read as 1), over 1000.0. TotalTime sums per interval. DistinctChannels joins
            // configured slots with ChannelsWithActivity, slots having any overlapping call, so
            // unconfigured active slots also get rows; that list ignores call-type and traffic
            // filters.
            string timeUsageQuery = @"
                    WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, CountOfSlots, Slot, ChannelKey)
                    AS
                    (
                        Select  
                            RES_ChannelSlots_Full.WacnId as [WacnID],
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
                            RES_ChannelSlots_Full.ZoneId as [ZoneID],
                            RES_ChannelSlots_Full.SiteId as [SiteID], 
                            RES_ChannelSlots_Full.Frequency, 
                            RES_ChannelSlots_Full.Alias, 
                            RES_ChannelSlots_Full.Number, 
                            case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                            RES_ChannelSlots_Full.Slot,
                            RES_ChannelSlots_Full.ChannelKey 
                        From  
                            RES_ChannelSlots_Full
                        Where  
                            (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1)
                    )
                    ,
                    ThisQueryTempTimeTable (sdt, edt)
                    AS
                        (
                        SELECT sdt, edt
                        FROM
                            RPT_TempTimeRanges
                        WHERE
                            [Source] = {2}
                            AND [Type] = -1
                        )
                    , ChannelsWithActivity (WacnId, SystemID, ZoneID, SiteID, Slot, ChannelKey)
                    AS (
                        SELECT DISTINCT
                          WacnID
                          , CASE WHEN {0} = 0 THEN dbo.HexToInt(SystemID) ELSE SystemID END as [SystemID]
                          , ZoneID
                          , SiteID
                          , Slot
                          , ChannelKey
                        FROM
                          ARC_Calls_ReportViewResources ac
                          JOIN ThisQueryTempTimeTable ON
                            ThisQueryTempTimeTable.sdt <= ac.EndDT
                            AND ThisQueryTempTimeTable.edt > ac.StartDT
                        WHERE
                            {7} <= ac.EndDT 
                            AND {8} > ac.StartDT
                    )
                    ,
                    ActivityTotals (DateHour, WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                    AS
                        (SELECT
                                ThisQueryTempTimeTable.sdt AS 'DateHour',
                                ARC_Calls_ReportViewResources.WacnID,
                                CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                ARC_Calls_ReportViewResources.ZoneID,
                                ARC_Calls_ReportViewResources.SiteID,
                                ARC_Calls_ReportViewResources.Slot,
                                ARC_Calls_ReportViewResources.ChannelKey,
                                Sum((dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0) AS 'Total'
                            FROM
                                ARC_Calls_ReportViewResources
                                JOIN ThisQueryTempTimeTable ON
                                ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                                AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                            WHERE
                                {7} <= ARC_Calls_ReportViewResources.EndDT 
                                AND {8} > ARC_Calls_ReportViewResources.StartDT
                                AND
                                (
                                        {6} = 0
                                        OR ({6} = 1 AND RadioData = 0)
                                        OR ({6} = 2 AND RadioData = 1)
                                )
                                AND
                                (
                                    (
                                        ([group] = {3} AND 1 = {3})
                                        OR ([private] = {4} AND 1 = {4})
                                        OR ([interconnect] = {5} AND 1 = {5})
                                    )
                                    OR
                                    (
                                        ({3} = 0 AND {4} = 0 AND {5} = 0)
                                        AND
                                        ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                                    )
                                )
                            GROUP BY
                                ThisQueryTempTimeTable.sdt,
                                ARC_Calls_ReportViewResources.WacnID,
                                ARC_Calls_ReportViewResources.SystemID,
                                ARC_Calls_ReportViewResources.ZoneID,
                                ARC_Calls_ReportViewResources.SiteID,
                                ARC_Calls_ReportViewResources.Slot,
                                ARC_Calls_ReportViewResources.ChannelKey
                                )
                    , TotalTime (DateHour, Total)
                    AS
                        (
                            SELECT
                                 DateHour,
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                             GROUP BY
                                 DateHour
                         )
                        ,
                    DistinctChannels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                    AS (
                        SELECT DISTINCT
                          ISNULL(c.WacnID, ac.WacnID) as WacnID
                          , ISNULL(c.SystemID, ac.SystemID) as SystemID
                          , ISNULL(c.ZoneID, ac.ZoneID) as ZoneID
                          , ISNULL(c.SiteID, ac.SiteID) as SiteID
                          , ISNULL(c.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ac.WacnID
                            AND rv.SystemID = ac.SystemID AND rv.ZoneID = ac.ZoneID AND rv.SiteID = ac.SiteID AND rv.Slot = ac.Slot
                            AND rv.ChannelKey = ac.ChannelKey ORDER BY StartDT)) as Frequency
                          , ISNULL(c.Alias, '') as Alias
                          , ISNULL(c.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ac.WacnID
                            AND rv.SystemID = ac.SystemID AND rv.ZoneID = ac.ZoneID AND rv.SiteID = ac.SiteID AND rv.Slot = ac.Slot
                            AND rv.ChannelKey = ac.ChannelKey ORDER BY StartDT)) as Number
                          , c.CountOfSlots
                          , ISNULL(c.Slot, ac.Slot) as Slot
                          , ISNULL(c.ChannelKey, ac.ChannelKey) as ChannelKey
                        FROM
                          Channels c
                          FULL OUTER JOIN ChannelsWithActivity ac ON
                            c.WacnID = ac.WacnID
                            AND c.SystemID = ac.SystemID
                            AND c.ZoneID = ac.ZoneID
                            AND c.SiteID = ac.SiteID
                            AND c.Slot = ac.Slot
                            AND c.ChannelKey = ac.ChannelKey
                        )

                        SELECT
                            tt.sdt AS 'Period Beginning',
                            dc.SystemID AS 'System ID',
                            dc.ZoneID AS '{1} ID',
                            dc.SiteID AS 'Site ID',
                            dc.Number AS 'Channel Position',
                            dc.Frequency,
                            dc.Alias AS 'Frequency Alias',
                            CASE WHEN dc.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), dc.Slot) END AS 'Slot',
                            ISNULL(at.SlotTotal, 0) AS 'Slot Time Used',
                            CASE WHEN SlotCount IS NULL THEN NULL WHEN at.SlotTotal IS NULL OR at.SlotTotal = 0 THEN 0 ELSE (at.SlotTotal / (((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end)) * CAST(SlotCount AS bigint))) END AS 'Percent Usage',
                            ISNULL(TotalTime.Total, 0) AS 'All Slot Time Used',
                            CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(at.SlotTotal, 0) / TotalTime.Total END AS 'Percent of All Slot Time',
                            ((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end) * CAST(dc.SlotCount AS bigint)) - IsNull(at.SlotTotal,0) AS 'Unused Time'
                        FROM
                            DistinctChannels dc
                            JOIN ThisQueryTempTimeTable tt ON
                                1 = 1
                            LEFT JOIN TotalTime ON
                                tt.sdt = TotalTime.DateHour
                            LEFT JOIN ActivityTotals at ON
                                tt.sdt = at.DateHour
                                AND dc.WacnID = at.WacnID
                                AND dc.SystemID = at.SystemID
                                AND dc.ZoneId = at.ZoneId
                                AND dc.SiteID = at.SiteID
                                AND dc.Slot = at.Slot
                                AND dc.ChannelKey = at.ChannelKey
                        ORDER BY
                            tt.sdt
                            , ISNULL(dc.SystemID, at.SystemID)
                            , ISNULL(dc.ZoneID, at.ZoneId)
                            , ISNULL(dc.SiteID, at.SiteId)
                            , ISNULL(dc.Slot, at.Slot)
                            , ISNULL(dc.ChannelKey, at.ChannelKey)";
            // Positions: {0} format, {1} zone name, {2} time-range source, {3} group, {4} private,
            // {5} interconnect, {6} traffic type, {7} start, {8} end. The range bounds come last
            // here, unlike in the whole-range builders, so the Adds below must keep this order.
            ParamStatement stmt = new ParamStatement();

            // Every DistinctChannels slot is paired with every interval (JOIN ON 1 = 1), so 12
            // slots and 24 intervals give 288 rows, idle ones included. Capacity is DATEDIFF in
            // seconds, plus .996 when edt's milliseconds read 997, times SlotCount:
            // 10:00:00.000–10:59:59.997 gives 3599 + .996 = 3599.996. Percent Usage is used time
            // over that, NULL when SlotCount is NULL (slots found only in activity), 0 when
            // unused; Unused Time is capacity minus used.
            stmt.CommandText = timeUsageQuery;
            // {0}: 0 passes system IDs through dbo.HexToInt in Channels, ChannelsWithActivity and
            // ActivityTotals alike, so the joins among them compare the same form; other values
            // keep IDs as stored everywhere.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the '{1} ID' heading of the zone column.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: key into RPT_TempTimeRanges (Type -1) selecting the intervals, each of which
            // becomes one block of output rows. A call 09:50–10:10 with intervals 09:00–10:00 and
            // 10:00–11:00 joins both and is measured separately against each interval's bounds. No
            // intervals for the key means no output rows.
            stmt.Params.Add(new DbParam("@tempTimeTableSource", tempTimeTableSource, SqlDbType.VarChar, 4096));
            // {3}, the group bit; set call-type bits are ORed, and with all three 0 only calls
            // that are none of group, private or interconnect, and not NULL in any, count.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {4}, the private bit; the 1 = {4} guard keeps a 0 bit from matching calls whose
            // private column is 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {5}, the interconnect bit, under the same rule as the other two call-type bits.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {6}, traffic type: 0 all calls, 1 RadioData = 0, 2 RadioData = 1. It filters only
            // ActivityTotals, so slots listed through ChannelsWithActivity still appear, with 0
            // used, when all their calls are filtered out.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; a call must end at or after it ({7} <= EndDT), in addition to
            // overlapping an interval.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; a call must start before it ({8} > StartDT). Intervals themselves
            // are not limited to {7}–{8}; the row grid comes from the interval table alone.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Rows are ordered by interval start, then system, zone, site, slot and ChannelKey.
            // The slot-count column is named CountOfSlots by the Channels column list, which
            // overrides the SlotCount alias inside it, and becomes SlotCount again in
            // DistinctChannels; renaming either list breaks the references in the final select.
            return stmt.ToString();

        }

        /// <summary>
        /// Per-interval detail report over a saved channel list. The one source value keys both the
        /// channel list (RPT_ReportParameters, Type 2) and the intervals (RPT_TempTimeRanges, Type
        /// -1), so both must be stored under the same source. Only listed voice or data slots
        /// produce rows; there is no activity-only channel set as in TimeDataQuery.
        /// </summary>
        public static string TimeDataQueryFiltered(SystemIdFormats systemIdFormat, String source, bool group,
            bool priv, bool interconnect, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Channels holds listed voice or data slots. ActivityTotals inner-joins calls to
            // Channels on the full slot key, so calls on unlisted slots are dropped before
            // summing, and to every interval they overlap, summing per interval start the part of
            // each call within that interval times [FDMA Multiplier] (0 read as 1), over 1000.0.
            // TotalTime sums per interval. The final select crosses Channels with the intervals
            // and LEFT JOINs the sums, so idle slot-intervals show 0 used and full capacity
            // unused.
            string timeUsageQuery = @"
                        WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                        AS
                        (
                            Select  
                                RES_ChannelSlots_Full.WacnId as [WacnID],
                                CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
                                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                                RES_ChannelSlots_Full.SiteId as [SiteID], 
                                RES_ChannelSlots_Full.Frequency, 
                                RES_ChannelSlots_Full.Alias, 
                                RES_ChannelSlots_Full.Number, 
                                case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                                RES_ChannelSlots_Full.Slot,
                                RES_ChannelSlots_Full.ChannelKey 
                            From  
                                RES_ChannelSlots_Full
                            Where  
                                (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1)
                                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {2}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                        )
                        ,
                        ThisQueryTempTimeTable (sdt, edt)
                        AS
                        (
                        SELECT sdt, edt
                        FROM
                            RPT_TempTimeRanges
                        WHERE
                            [Source] = {2}
                            AND [Type] = -1
                        )
                        ,
                        ActivityTotals (DateHour, WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ThisQueryTempTimeTable.sdt AS 'DateHour',
                                 ARC_Calls_ReportViewResources.WacnID,
                                 CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum((dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                                 JOIN ThisQueryTempTimeTable ON
                                    ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                                    AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                                 JOIN Channels c ON
                                     ARC_Calls_ReportViewResources.WacnID = c.WacnID
                                     AND CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END = c.SystemID
                                     AND ARC_Calls_ReportViewResources.ZoneID = c.ZoneID
                                     AND ARC_Calls_ReportViewResources.SiteID = c.SiteID
                                     AND ARC_Calls_ReportViewResources.Slot = c.Slot
                                     AND ARC_Calls_ReportViewResources.ChannelKey = c.ChannelKey
                             WHERE
                                {7} <= ARC_Calls_ReportViewResources.EndDT 
                                AND {8} > ARC_Calls_ReportViewResources.StartDT
                                AND
                                (
                                        {6} = 0
                                        OR ({6} = 1 AND RadioData = 0)
                                        OR ({6} = 2 AND RadioData = 1)
                                )
                                AND
                                (
                                    (
                                        ([group] = {3} AND 1 = {3})
                                        OR ([private] = {4} AND 1 = {4})
                                        OR ([interconnect] = {5} AND 1 = {5})
                                    )
                                    OR
                                    (
                                        ({3} = 0 AND {4} = 0 AND {5} = 0)
                                        AND
                                        ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                                    )
                                )
                             GROUP BY
                                 ThisQueryTempTimeTable.sdt,
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (DateHour, Total)
                        AS
                        (
                            SELECT
                                 DateHour,
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                             GROUP BY
                                 DateHour
                         )

                        SELECT
                            tt.sdt AS [Period Beginning],
                            c.SystemID AS [System ID],
                            c.ZoneID AS [{1} ID],
                            c.SiteID AS [Site ID],
                            c.Number AS 'Channel Position',
                            c.Frequency,
                            c.Alias AS 'Frequency Alias',
                            CASE WHEN c.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), c.Slot) END AS 'Slot',
                            ISNULL(at.SlotTotal, 0) AS 'Slot Time Used',
                            CASE WHEN SlotCount IS NULL THEN NULL WHEN at.SlotTotal IS NULL OR at.SlotTotal = 0 THEN 0 ELSE (at.SlotTotal / (((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end)) * CAST(c.SlotCount AS bigint))) END AS 'Percent Usage',
                            ISNULL(TotalTime.Total, 0) AS 'All Slot Time Used',
                            CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(at.SlotTotal, 0) / TotalTime.Total END AS 'Percent of All Slot Time',
                            ((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end) * CAST(c.SlotCount AS bigint)) - IsNull(at.SlotTotal,0) AS 'Unused Time'
                        FROM
                            Channels c
                            JOIN ThisQueryTempTimeTable tt ON
                                1 = 1
                            LEFT JOIN TotalTime ON
                                tt.sdt = TotalTime.DateHour
                            LEFT JOIN ActivityTotals at ON
                                tt.sdt = at.DateHour
                                AND c.WacnID = at.WacnID
                                AND c.SystemID = at.SystemID
                                AND c.ZoneId = at.ZoneId
                                AND c.SiteID = at.SiteID
                                AND c.Slot = at.Slot
                                AND c.ChannelKey = at.ChannelKey
                        ORDER BY
                            tt.sdt
                            , c.SystemID
                            , c.ZoneID
                            , c.SiteID
                            , c.Number
                            , c.Frequency
                            , c.Slot";
            // Positions: {0} format, {1} zone name, {2} source, {3} group, {4} private, {5}
            // interconnect, {6} traffic type, {7} start, {8} end; the Adds below follow that
            // order.
            ParamStatement stmt = new ParamStatement();

            // Capacity per interval is DATEDIFF seconds plus .996 when edt ends at millisecond
            // 997, times SlotCount (the configured count for slot 0, else 1):
            // 00:00:00.000–23:59:59.997 with SlotCount 2 gives (86399 + .996) × 2 = 172799.992.
            // Percent Usage divides used time by that and Unused Time subtracts used from it. Rows
            // are ordered by interval start, then Channels' system, zone, site, Number, Frequency
            // and slot.
            stmt.CommandText = timeUsageQuery;
            // {0}: 0 passes system IDs through dbo.HexToInt in the Channels and ActivityTotals
            // column lists; other values keep them as stored.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the [{1} ID] heading of the zone column.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: the shared key, picking the channel list with Type 2 and the intervals with
            // Type -1. If either set is empty for this key, the query returns no rows.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {3}, the group bit; set call-type bits are ORed, and with all three 0 only calls
            // that are none of the three count.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {4}, the private bit; its 1 = {4} guard keeps a 0 bit from matching calls with
            // private = 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {5}, the interconnect bit, read like the other two.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {6}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1; other
            // values leave every listed slot idle in every interval.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; a call must end at or after it as well as overlap an interval.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; a call must start before it. The intervals themselves are not
            // limited by {7}–{8}.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text: one row per listed slot per interval, idle pairs
            // included.
            return stmt.ToString();

        }

        /// <summary>
        /// THis query will sum up all the time usage of the entire specified time range
        /// </summary>
        public static string TimeSummaryQuery(SystemIdFormats systemIdFormat, String tempTimeTableSource, bool group,
            bool priv, bool interconnect, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Summary over the interval table: ChannelTime sums call time per interval and slot
            // key, grouped also by the calls' Frequency and Channel Position; TotalTime sums per
            // interval; ResultsTable pairs each interval total with that interval's slot rows, so
            // it holds only intervals with activity. DistinctChannels joins configured slots with
            // ChannelsWithActivity, whose frequency and position come from the calls. Each slot is
            // crossed with every interval, given used and unused time, and the outer query sums
            // per system, zone, site, position, frequency, alias and slot.
            string timeUsageQuery = @"
                WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, CountOfSlots, Slot, ChannelKey)
                AS
                    (
                        Select  
                            RES_ChannelSlots_Full.WacnId as [WacnID],
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
                            RES_ChannelSlots_Full.ZoneId as [ZoneID],
                            RES_ChannelSlots_Full.SiteId as [SiteID], 
                            RES_ChannelSlots_Full.Frequency, 
                            RES_ChannelSlots_Full.Alias, 
                            RES_ChannelSlots_Full.Number, 
                            case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                            RES_ChannelSlots_Full.Slot,
                            RES_ChannelSlots_Full.ChannelKey 
                        From  
                            RES_ChannelSlots_Full
                        Where  
                            (RES_ChannelSlots_Full.Voice = 1 OR RES_ChannelSlots_Full.Data = 1)
                    )
                ,
                ThisQueryTempTimeTable (sdt, edt)
                AS
                    (
                    SELECT sdt, edt
                    From
                        RPT_TempTimeRanges
                    Where
                        [Source] = {2}
                        AND [Type] = -1
                    )
                    ,
                ChannelsWithActivity (WacnId, SystemID, ZoneID, SiteID, Frequency, Alias, Number, Slot, ChannelKey)
                AS (
                        SELECT DISTINCT
                          WacnID
                          , CASE WHEN {0} = 0 THEN dbo.HexToInt(SystemID) ELSE SystemID END as [SystemID]
                          , ZoneID
                          , SiteID
                          , Frequency
                          , '' as Alias
                          , [Channel Position] as Number
                          , Slot
                          , ChannelKey
                        FROM
                          ARC_Calls_ReportViewResources ac
                          JOIN ThisQueryTempTimeTable ON
                            ThisQueryTempTimeTable.sdt <= ac.EndDT
                            AND ThisQueryTempTimeTable.edt > ac.StartDT
                        WHERE
                            {7} <= ac.EndDT 
                            AND {8} > ac.StartDT
                    )
                    ,
                ChannelTime (DateHour, WacnID, SystemId, ZoneId, SiteId, Frequency, ChannelPosition, Slot, ChannelKey, SlotTotal)
                AS
                    (SELECT
                            ThisQueryTempTimeTable.sdt AS 'DateHour',
                            ARC_Calls_ReportViewResources.WacnID,
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                            ARC_Calls_ReportViewResources.ZoneID,
                            ARC_Calls_ReportViewResources.SiteID,
                            ARC_Calls_ReportViewResources.Frequency,
                            ARC_Calls_ReportViewResources.[Channel Position],
                            ARC_Calls_ReportViewResources.Slot,
                            ARC_Calls_ReportViewResources.ChannelKey,
                            Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                        FROM
                            ARC_Calls_ReportViewResources
                            JOIN ThisQueryTempTimeTable ON
                            ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                            AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                        WHERE
                        {7} <= ARC_Calls_ReportViewResources.EndDT 
                        AND {8} > ARC_Calls_ReportViewResources.StartDT                        
                        AND 
                        (
                            {6} = 0
                            OR ({6} = 1 AND RadioData = 0)
                            OR ({6} = 2 AND RadioData = 1)
                        )
                        AND
                        (
                            (
                                ([group] = {3} AND 1 = {3})
                                OR ([private] = {4} AND 1 = {4})
                                OR ([interconnect] = {5} AND 1 = {5})
                            )
                            OR
                            (
                                ({3} = 0 AND {4} = 0 AND {5} = 0)
                                AND
                                ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                            )
                        )
                        GROUP BY
                            ThisQueryTempTimeTable.sdt,
                            ARC_Calls_ReportViewResources.WacnID,
                            ARC_Calls_ReportViewResources.SystemID,
                            ARC_Calls_ReportViewResources.ZoneID,
                            ARC_Calls_ReportViewResources.SiteID,
                            ARC_Calls_ReportViewResources.Frequency,
                            ARC_Calls_ReportViewResources.[Channel Position],
                            ARC_Calls_ReportViewResources.Slot,
                            ARC_Calls_ReportViewResources.ChannelKey
                            )
                , TotalTime (DateHour, Total)
                AS
                    (
                        SELECT
                             DateHour,
                             Sum(SlotTotal) AS 'Total'
                         FROM
                             ChannelTime
                         GROUP BY
                             DateHour
                     )
                    ,
                ResultsTable (DateHour, SystemId, ZoneId, SiteId, ChannelKey, Slot, SlotTotal, Total)
                AS
                    (
                        SELECT
                            TotalTime.DateHour,
                            ChannelTime.SystemID,
                            ChannelTime.ZoneID,
                            ChannelTime.SiteID,
                            ChannelTime.ChannelKey,
                            ChannelTime.Slot,
                            ChannelTime.SlotTotal,
                            TotalTime.Total
                        FROM
                            TotalTime
                            LEFT JOIN ChannelTime on
                                TotalTime.DateHour = ChannelTime.DateHour
                    )
                    ,
                DistinctChannels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                AS (
                    SELECT DISTINCT
                      ISNULL(c.WacnID, ac.WacnID) as WacnID
                      , ISNULL(c.SystemID, ac.SystemID) as SystemID
                      , ISNULL(c.ZoneID, ac.ZoneID) as ZoneID
                      , ISNULL(c.SiteID, ac.SiteID) as SiteID
                      , ISNULL(c.Frequency, ac.Frequency) as Frequency
                      , ISNULL(c.Alias, '') as Alias
                      , ISNULL(c.Number, ac.Number) as Number
                      , c.CountOfSlots
                      , ISNULL(c.Slot, ac.Slot) as Slot
                      , ISNULL(c.ChannelKey, ac.ChannelKey) as ChannelKey
                    FROM
                      Channels c
                      FULL OUTER JOIN ChannelsWithActivity ac ON
                        c.WacnID = ac.WacnID
                        AND c.SystemID = ac.SystemID
                        AND c.ZoneID = ac.ZoneID
                        AND c.SiteID = ac.SiteID
                        AND c.Slot = ac.Slot
                        AND c.ChannelKey = ac.ChannelKey
                    )

                    SELECT
                            channeltimedetail.[System ID]as 'System ID',
                            channeltimedetail.[Zone ID] as '{1} ID',
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                            sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                            sum(channeltimedetail.[Unused Time]) as 'Unused Time'
                    FROM (
                                SELECT
                                        ThisQueryTempTimeTable.sdt as 'Period Beginning',
                                        dc.SystemId as 'System ID',
                                        dc.ZoneID as 'Zone ID',
                                        dc.SiteID as 'Site ID',
                                        dc.Number as 'Channel Position',
                                        dc.Frequency,
                                        dc.Slot,
                                        dc.SlotCount,
                                        ISNULL(dc.Alias, 'N/A') as 'Frequency Alias',
                                        IsNull(rt.SlotTotal,0) as 'Slot Time Used',
                                        ((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * CAST(SlotCount as decimal)) - IsNull(rt.SlotTotal,0) as 'Unused Time'
                            FROM
                                        DistinctChannels dc
                                        JOIN ThisQueryTempTimeTable ON
                                            1 = 1
                                        LEFT JOIN ResultsTable rt ON
                                            rt.DateHour = ThisQueryTempTimeTable.sdt
                                            AND rt.SystemID = dc.SystemID
                                            AND rt.ZoneID = dc.ZoneID
                                            AND rt.SiteID = dc.SiteID
                                            AND rt.ChannelKey = dc.ChannelKey
                                            AND rt.Slot = dc.Slot
                    ) as channeltimedetail
                    GROUP BY
                            channeltimedetail.[System ID],
                            channeltimedetail.[Zone ID],
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} time-range source, {3} group, {4} private,
            // {5} interconnect, {6} traffic type, {7} start, {8} end; the Adds keep that order.
            ParamStatement stmt = new ParamStatement();

            // Per slot-interval unused time is interval seconds (DATEDIFF plus .996 when edt ends
            // at millisecond 997) times SlotCount minus used. Slots found only in activity have
            // NULL SlotCount, so that value is NULL and SUM skips it. An active unconfigured slot
            // whose calls carried two frequencies gives two ChannelsWithActivity rows and so two
            // output rows; a configured slot collapses to one, because DISTINCT sees Channels' own
            // frequency and position.
            stmt.CommandText = timeUsageQuery;
            // {0}: 0 passes system IDs through dbo.HexToInt in Channels, ChannelsWithActivity and
            // ChannelTime, so the later joins compare the same form; other values keep IDs as
            // stored.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the outer '{1} ID' heading; the inner rows use the fixed name
            // 'Zone ID' for grouping.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: key into RPT_TempTimeRanges (Type -1); every interval stored under it
            // contributes one row per slot before the outer sums, so more intervals mean more
            // capacity summed.
            stmt.Params.Add(new DbParam("@tempTimeTableSource", tempTimeTableSource, SqlDbType.VarChar, 4096));
            // {3}, the group bit; set bits are ORed, and all three 0 keeps only calls that are
            // none of group, private or interconnect.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {4}, the private bit; the 1 = {4} guard keeps a 0 bit from matching calls with
            // private = 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {5}, the interconnect bit, same rule as the other call-type bits.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {6}, traffic type: 0 all, 1 RadioData = 0, 2 RadioData = 1. It filters ChannelTime
            // only, so a slot seen only through filtered-out calls still appears with 0 used.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; calls must end at or after it to enter ChannelsWithActivity or
            // ChannelTime.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; calls must start before it. Intervals outside {7}–{8} still add
            // rows, with capacity but no use.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text; there is no ORDER BY, so the grouped rows come back in
            // no set order.
            return stmt.ToString();

        }

        /// <summary>
        /// THis query will sum up all the time usage of the entire specified time range
        /// </summary>
        public static string TimeSummaryQueryFiltered(SystemIdFormats systemIdFormat, String source, bool group,
            bool priv, bool interconnect, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Filtered interval summary. Channels keeps listed voice or data slots with system IDs
            // as stored, and ChannelTime keeps listed calls that also match a listed slot on
            // system, zone, site, frequency, position ([Channel Position] = Number), slot and
            // ChannelKey, so a call recorded with a different frequency or position than its
            // configured slot is left out. Joins compare stored IDs; dbo.HexToInt applies only in
            // the final select when {0} is 0. The same source key picks the channel list (Type 2)
            // and the intervals (Type -1).
            string timeUsageQuery = @"
                WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                    AS
                    (
                        Select  
                            RES_ChannelSlots_Full.WacnId as [WacnID],
                            RES_ChannelSlots_Full.SystemId as [SystemID],
                            RES_ChannelSlots_Full.ZoneId as [ZoneID],
                            RES_ChannelSlots_Full.SiteId as [SiteID], 
                            RES_ChannelSlots_Full.Frequency, 
                            RES_ChannelSlots_Full.Alias, 
                            RES_ChannelSlots_Full.Number, 
                            case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                            RES_ChannelSlots_Full.Slot,
                            RES_ChannelSlots_Full.ChannelKey 
                        From  
                            RES_ChannelSlots_Full
                        Where  
                            (RES_ChannelSlots_Full.Voice = 1 OR Res_ChannelSlots_Full.Data = 1)
                            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {2}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                    )
                    ,
                    ThisQueryTempTimeTable (sdt, edt)
                    AS
                    (
                    SELECT sdt, edt
                    From
                        RPT_TempTimeRanges
                    Where
                        [Source] = {2}
                        AND [Type] = -1
                    )
                    ,
                    ChannelTime (DateHour, WacnID, SystemId, ZoneId, SiteId, Frequency, ChannelPosition, Slot, ChannelKey, SlotTotal)
                    AS
                        (SELECT
                             ThisQueryTempTimeTable.sdt AS 'DateHour',
                             ARC_Calls_ReportViewResources.WacnID,
                             ARC_Calls_ReportViewResources.SystemID as [SystemID],
                             ARC_Calls_ReportViewResources.ZoneID,
                             ARC_Calls_ReportViewResources.SiteID,
                             ARC_Calls_ReportViewResources.Frequency,
                             ARC_Calls_ReportViewResources.[Channel Position],
                             ARC_Calls_ReportViewResources.Slot,
                             ARC_Calls_ReportViewResources.ChannelKey,
                             Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                         FROM
                             ARC_Calls_ReportViewResources
                             JOIN ThisQueryTempTimeTable ON
                                ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                                AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                             JOIN Channels c ON
                                     ARC_Calls_ReportViewResources.WacnID = c.WacnID
                                     AND ARC_Calls_ReportViewResources.SystemID = c.SystemID
                                     AND ARC_Calls_ReportViewResources.ZoneID = c.ZoneID
                                     AND ARC_Calls_ReportViewResources.SiteID = c.SiteID
                                     AND ARC_Calls_ReportViewResources.Frequency = c.Frequency
                                     AND ARC_Calls_ReportViewResources.[Channel Position] = c.Number
                                     AND ARC_Calls_ReportViewResources.Slot = c.Slot
                                     AND ARC_Calls_ReportViewResources.ChannelKey = c.ChannelKey
                         WHERE 
                            {7} <= ARC_Calls_ReportViewResources.EndDT 
                            AND {8} > ARC_Calls_ReportViewResources.StartDT 
                            AND
                            (
                                {6} = 0
                                OR ({6} = 1 AND RadioData = 0)
                                OR ({6} = 2 AND RadioData = 1)
                            )
                            AND
                            (
                                (
                                    ([group] = {3} AND 1 = {3})
                                    OR ([private] = {4} AND 1 = {4})
                                    OR ([interconnect] = {5} AND 1 = {5})
                                )
                                OR
                                (
                                    ({3} = 0 AND {4} = 0 AND {5} = 0)
                                    AND
                                    ([group] <> 1 AND Private <> 1 AND Interconnect <> 1)                                
                                )
                            )
                            AND
                            (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {2}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                         GROUP BY
                             ThisQueryTempTimeTable.sdt,
                             ARC_Calls_ReportViewResources.WacnID,
                             ARC_Calls_ReportViewResources.SystemID,
                             ARC_Calls_ReportViewResources.ZoneID,
                             ARC_Calls_ReportViewResources.SiteID,
                             ARC_Calls_ReportViewResources.Frequency,
                             ARC_Calls_ReportViewResources.[Channel Position],
                             ARC_Calls_ReportViewResources.Slot,
                             ARC_Calls_ReportViewResources.ChannelKey
                             )
                    , TotalTime (DateHour, Total)
                    AS
                    (
                        SELECT
                             DateHour,
                             CAST(Sum(SlotTotal) as decimal) AS 'Total'
                         FROM
                             ChannelTime
                         GROUP BY
                             DateHour
                     )
                    ,
                    ResultsTable (DateHour, SystemId, ZoneId, SiteId, ChannelKey, Slot, SlotTotal, Total)
                    AS
                    (
                        SELECT
                            TotalTime.DateHour,
                            ChannelTime.SystemID,
                            ChannelTime.ZoneID,
                            ChannelTime.SiteID,
                            ChannelTime.ChannelKey,
                            ChannelTime.Slot,
                            ChannelTime.SlotTotal,
                            TotalTime.Total
                        FROM
                            TotalTime
                            LEFT JOIN ChannelTime on
                                TotalTime.DateHour = ChannelTime.DateHour
                    )

                    SELECT
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(channeltimedetail.[System ID]) ELSE channeltimedetail.[System ID] END AS [System ID],
                            channeltimedetail.[Zone ID] as '{1} ID',
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                            sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                            sum(channeltimedetail.[Unused Time]) as 'Unused Time'
                    FROM (
                                SELECT
                                        ThisQueryTempTimeTable.sdt as 'Period Beginning',
                                        dc.SystemId as 'System ID',
                                        dc.ZoneID as 'Zone ID',
                                        dc.SiteID as 'Site ID',
                                        dc.Number as 'Channel Position',
                                        dc.Frequency,
                                        dc.Slot,
                                        dc.SlotCount,
                                        ISNULL(dc.Alias, 'N/A') as 'Frequency Alias',
                                        IsNull(rt.SlotTotal,0) as 'Slot Time Used',
                                        ((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * CAST(SlotCount as decimal)) - IsNull(rt.SlotTotal,0) as 'Unused Time'
                            FROM
                                        Channels dc
                                        JOIN ThisQueryTempTimeTable ON
                                            1 = 1
                                        LEFT JOIN ResultsTable rt ON
                                            rt.DateHour = ThisQueryTempTimeTable.sdt
                                            AND rt.SystemID = dc.SystemID
                                            AND rt.ZoneID = dc.ZoneID
                                            AND rt.SiteID = dc.SiteID
                                            AND rt.ChannelKey = dc.ChannelKey
                                            AND rt.Slot = dc.Slot
                    ) as channeltimedetail
                    GROUP BY
                            channeltimedetail.[System ID],
                            channeltimedetail.[Zone ID],
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} source, {3} group, {4} private, {5}
            // interconnect, {6} traffic type, {7} start, {8} end; the Adds follow that order.
            ParamStatement stmt = new ParamStatement();

            // Every listed slot is crossed with every interval and LEFT JOINed to ResultsTable, so
            // idle slot-intervals add 0 used and their full capacity to the sums; a slot with
            // SlotCount 1 idle in an interval 10:00:00.000–10:59:59.997 contributes 3599.996 of
            // unused time there. Grouping happens on the stored system ID, and conversion follows
            // in the select list.
            stmt.CommandText = timeUsageQuery;
            // {0}: used only in the final select, where 0 passes the grouped system ID through
            // dbo.HexToInt and other values show it as stored.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the outer '{1} ID' heading.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: the shared key for the channel list (Type 2) and the intervals (Type -1); an
            // empty set under either gives no rows.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {3}, the group bit, ORed with the other set call-type bits.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {4}, the private bit; guarded by 1 = {4} so a 0 bit matches nothing on its own.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {5}, the interconnect bit; with all three 0, only calls that are none of the three,
            // and not NULL in any, count.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {6}, traffic type: 0 all, 1 RadioData = 0, 2 RadioData = 1, other values nothing.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; calls must end at or after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; calls must start before it.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text: one grouped row per listed slot, or per slots sharing
            // the grouping columns.
            return stmt.ToString();

        }

        /// <summary>
        /// This function is used to pull the exact khz timeslot usage for each day in the
        /// specified date range.
        /// </summary>
        public static string TimeDataQueryTRBO(SystemIdFormats systemIdFormat, String tempTimeTableSource, 
            int dataRev, bool group, bool priv, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Per-interval data-revert detail. Channels keeps slots with Slot > 0 chosen by mode
            // {3}: 0 voice, data or DataRevert; 1 voice or data; 2 DataRevert only.
            // ChannelsWithActivity and ActivityTotals keep calls with Slot > 0 matching the mode
            // (0 all, 1 DataRevert = 0, 2 DataRevert = 1); ActivityTotals also applies the group
            // and private bits and traffic type. Because ChannelsWithActivity skips those two
            // filters, a slot with only filtered-out calls still gets rows showing 0 used. Grid,
            // capacity and percent follow TimeDataQuery.
            string timeUsageQuery = @"
                    WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, CountOfSlots, Slot, ChannelKey)
                    AS
                    (
                        Select  
                            RES_ChannelSlots_Full.WacnId as [WacnID],
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
            	            RES_ChannelSlots_Full.ZoneId as [ZoneID],
                            RES_ChannelSlots_Full.SiteId as [SiteID], 
                            RES_ChannelSlots_Full.Frequency, 
                            RES_ChannelSlots_Full.Alias, 
                            RES_ChannelSlots_Full.Number, 
                            case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                            RES_ChannelSlots_Full.Slot,
                            RES_ChannelSlots_Full.ChannelKey 
                        From  
                            RES_ChannelSlots_Full
                        Where  
     	                    (
     	                        (
                                    {3} <> 2
                                    AND
                                    (
                                        RES_ChannelSlots_Full.Voice = 1
                                        OR 
                                        RES_ChannelSlots_Full.Data = 1
                                        OR 
                                        (RES_ChannelSlots_Full.[DataRevert] = 1 AND {3} = 0)
                                    )
                                ) 
                                OR
                                (
                                    {3} = 2
                                    AND
                                    RES_ChannelSlots_Full.[DataRevert] = 1
                                )
     	                    )
                            AND [Slot] > 0
                    )
                    ,
                    ThisQueryTempTimeTable (sdt, edt)
                    AS
                        (
                        SELECT sdt, edt
                        FROM
                            RPT_TempTimeRanges
                        WHERE
                            [Source] = {2}
                            AND [Type] = -1
                        )
                    , ChannelsWithActivity (WacnId, SystemID, ZoneID, SiteID, Slot, ChannelKey)
                    AS (
                        SELECT DISTINCT
                          WacnID
                          , CASE WHEN {0} = 0 THEN dbo.HexToInt(SystemID) ELSE SystemID END as [SystemID]
                          , ZoneID
                          , SiteID
                          , Slot
                          , ChannelKey
                        FROM
                          ARC_Calls_ReportViewResources ac
                          JOIN ThisQueryTempTimeTable ON
                            ThisQueryTempTimeTable.sdt <= ac.EndDT
                            AND ThisQueryTempTimeTable.edt > ac.StartDT
                        WHERE
                            {7} <= ac.EndDT 
                            AND {8} > ac.StartDT
						    AND [Slot] > 0
                            AND
                            (
                                {3} = 0
                                OR ({3} = 1 and DataRevert = 0)
                                OR ({3} = 2 and DataRevert = 1)
                            )
                    )
                    ,
                    ActivityTotals (DateHour, WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                    AS
                        (SELECT
                                ThisQueryTempTimeTable.sdt AS 'DateHour',
                                ARC_Calls_ReportViewResources.WacnID,
                                CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                                ARC_Calls_ReportViewResources.ZoneID,
                                ARC_Calls_ReportViewResources.SiteID,
                                ARC_Calls_ReportViewResources.Slot,
                                ARC_Calls_ReportViewResources.ChannelKey,
                                Sum((dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0) AS 'Total'
                            FROM
                                ARC_Calls_ReportViewResources
                                JOIN ThisQueryTempTimeTable ON
                                ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                                AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                            WHERE
                                {7} <= ARC_Calls_ReportViewResources.EndDT 
                                AND {8} > ARC_Calls_ReportViewResources.StartDT
			                    AND [Slot] > 0
                                AND
                                (
                                    {3} = 0
                                    OR ({3} = 1 and DataRevert = 0)
                                    OR ({3} = 2 and DataRevert = 1)
                                )
                                AND
                                (
                                    (
                                        ([group] = {4} AND 1 = {4})
                                        OR ([private] = {5} AND 1 = {5})
                                    )
                                    OR
                                    (
                                        ({4} = 0 AND {5} = 0)
                                        AND
                                        ([group] <> 1 AND Private <> 1)                                
                                    )
                                )
                                AND
                                (
                         	            {6} = 0
                         	            OR ({6} = 1 AND RadioData = 0)
                         	            OR ({6} = 2 AND RadioData = 1)
                                )
                            GROUP BY
                                ThisQueryTempTimeTable.sdt,
                                ARC_Calls_ReportViewResources.WacnID,
                                ARC_Calls_ReportViewResources.SystemID,
                                ARC_Calls_ReportViewResources.ZoneID,
                                ARC_Calls_ReportViewResources.SiteID,
                                ARC_Calls_ReportViewResources.Slot,
                                ARC_Calls_ReportViewResources.ChannelKey
                                )
                    , TotalTime (DateHour, Total)
                    AS
                        (
                            SELECT
                                 DateHour,
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                             GROUP BY
                                 DateHour
                         )
                        ,
                    DistinctChannels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                    AS (
                        SELECT DISTINCT
                          ISNULL(c.WacnID, ac.WacnID) as WacnID
                          , ISNULL(c.SystemID, ac.SystemID) as SystemID
                          , ISNULL(c.ZoneID, ac.ZoneID) as ZoneID
                          , ISNULL(c.SiteID, ac.SiteID) as SiteID
                          , ISNULL(c.Frequency, (SELECT TOP 1 Frequency FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ac.WacnID
                            AND rv.SystemID = ac.SystemID AND rv.ZoneID = ac.ZoneID AND rv.SiteID = ac.SiteID AND rv.Slot = ac.Slot
                            AND rv.ChannelKey = ac.ChannelKey ORDER BY StartDT)) as Frequency
                          , ISNULL(c.Alias, '') as Alias
                          , ISNULL(c.Number, (SELECT TOP 1 [Channel Position] FROM ARC_Calls_ReportViewResources rv WHERE rv.WacnID = ac.WacnID
                            AND rv.SystemID = ac.SystemID AND rv.ZoneID = ac.ZoneID AND rv.SiteID = ac.SiteID AND rv.Slot = ac.Slot
                            AND rv.ChannelKey = ac.ChannelKey ORDER BY StartDT)) as Number
                          , c.CountOfSlots
                          , ISNULL(c.Slot, ac.Slot) as Slot
                          , ISNULL(c.ChannelKey, ac.ChannelKey) as ChannelKey
                        FROM
                          Channels c
                          FULL OUTER JOIN ChannelsWithActivity ac ON
                            c.WacnID = ac.WacnID
                            AND c.SystemID = ac.SystemID
                            AND c.ZoneID = ac.ZoneID
                            AND c.SiteID = ac.SiteID
                            AND c.Slot = ac.Slot
                            AND c.ChannelKey = ac.ChannelKey
                        )

                        SELECT
                            tt.sdt AS 'Period Beginning',
                            dc.SystemID AS 'System ID',
                            dc.ZoneID AS '{1} ID',
                            dc.SiteID AS 'Site ID',
                            dc.Number AS 'Channel Position',
                            dc.Frequency,
                            dc.Alias AS 'Frequency Alias',
                            CASE WHEN dc.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), dc.Slot) END AS 'Slot',
                            ISNULL(at.SlotTotal, 0) AS 'Slot Time Used',
                            CASE WHEN SlotCount IS NULL THEN NULL WHEN at.SlotTotal IS NULL OR at.SlotTotal = 0 THEN 0 ELSE (at.SlotTotal / (((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end)) * CAST(SlotCount AS bigint))) END AS 'Percent Usage',
                            ISNULL(TotalTime.Total, 0) AS 'All Slot Time Used',
                            CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(at.SlotTotal, 0) / TotalTime.Total END AS 'Percent of All Slot Time',
                            ((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end) * CAST(dc.SlotCount AS bigint)) - IsNull(at.SlotTotal,0) AS 'Unused Time'
                        FROM
                            DistinctChannels dc
                            JOIN ThisQueryTempTimeTable tt ON
                                1 = 1
                            LEFT JOIN TotalTime ON
                                tt.sdt = TotalTime.DateHour
                            LEFT JOIN ActivityTotals at ON
                                tt.sdt = at.DateHour
                                AND dc.WacnID = at.WacnID
                                AND dc.SystemID = at.SystemID
                                AND dc.ZoneId = at.ZoneId
                                AND dc.SiteID = at.SiteID
                                AND dc.Slot = at.Slot
                                AND dc.ChannelKey = at.ChannelKey
                        ORDER BY
                            tt.sdt
                            , ISNULL(dc.SystemID, at.SystemID)
                            , ISNULL(dc.ZoneID, at.ZoneId)
                            , ISNULL(dc.SiteID, at.SiteId)
							, ISNULL(dc.Slot, at.Slot)
                            , ISNULL(dc.ChannelKey, at.ChannelKey)";
            // Positions: {0} format, {1} zone name, {2} time-range source, {3} data-revert mode,
            // {4} group, {5} private, {6} traffic type, {7} start, {8} end; the Adds below follow
            // that order.
            ParamStatement stmt = new ParamStatement();

            // Slot > 0 on the Channels side makes SlotCount 1 for every configured slot, so
            // capacity per interval is just its seconds: 10:00:00.000–10:59:59.997 gives 3599.996,
            // and 1800 used yields a Percent Usage near 0.5. Activity-only slots have NULL
            // SlotCount, so their Percent Usage and Unused Time are NULL.
            stmt.CommandText = timeUsageQuery;
            // {0}: 0 passes system IDs through dbo.HexToInt in Channels, ChannelsWithActivity and
            // ActivityTotals alike, so their joins compare the same form.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the '{1} ID' heading.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: key into RPT_TempTimeRanges (Type -1) for the intervals; each interval yields
            // one row per slot.
            stmt.Params.Add(new DbParam("@tempTimeTableSource", tempTimeTableSource, SqlDbType.VarChar, 4096));
            // {3}: data-revert mode for slots and calls; values outside 0–2 list voice or data
            // slots but count no calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {4}, the group bit, ORed with private.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {5}, the private bit; with both bits 0, only calls that are neither group nor
            // private count.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {6}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; calls must end at or after it to be listed or counted.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; calls must start before it.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text, ordered by interval start, then system, zone, site, slot
            // and ChannelKey with ISNULL fallbacks to the activity side.
            return stmt.ToString();

        }

        /// <summary>
        /// Per-interval data-revert detail over a saved channel list; one source key picks both the
        /// list (Type 2) and the intervals (Type -1). Channels and ActivityTotals keep system IDs
        /// as stored, and the final select converts them with dbo.HexToInt when {0} is 0. Only
        /// listed slots with Slot &gt; 0 that match the data-revert mode appear, and calls are
        /// counted only through an inner join to them.
        /// </summary>
        public static string TimeDataQueryFilteredTRBO(SystemIdFormats systemIdFormat, String source, 
            int dataRev, bool group, bool priv, int trafficType, DateTime startDt, DateTime endDt)
        {
            // ActivityTotals joins each call to every overlapping interval and to a listed slot on
            // WacnID, system, zone, site, slot and ChannelKey, then keeps Slot > 0, the mode's
            // DataRevert test, the group and private bits and the traffic type, summing per
            // interval start the in-interval part times [FDMA Multiplier] (0 read as 1) over
            // 1000.0. The final select crosses listed slots with intervals and LEFT JOINs
            // TotalTime and the sums, so every slot gets a row per interval.
            string timeUsageQuery = @"
                        WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                        AS
                        (
                            Select  
                                RES_ChannelSlots_Full.WacnId as [WacnID],
                                RES_ChannelSlots_Full.SystemId as [SystemID],
            	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                                RES_ChannelSlots_Full.SiteId as [SiteID], 
                                RES_ChannelSlots_Full.Frequency, 
                                RES_ChannelSlots_Full.Alias, 
                                RES_ChannelSlots_Full.Number, 
                                case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                                RES_ChannelSlots_Full.Slot,
                                RES_ChannelSlots_Full.ChannelKey 
                            From  
                                RES_ChannelSlots_Full
                            Where  
     	                        (
     	                            (
                                        {3} <> 2
                                        AND
                                        (
                                            RES_ChannelSlots_Full.Voice = 1
                                            OR 
                                            RES_ChannelSlots_Full.Data = 1
                                            OR 
                                            (RES_ChannelSlots_Full.[DataRevert] = 1 AND {3} = 0)
                                        )
                                    ) 
                                    OR
                                    (
                                        {3} = 2
                                        AND
                                        RES_ChannelSlots_Full.[DataRevert] = 1
                                    )
     	                        )
                                AND [Slot] > 0
                                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {2}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                        )
                        ,
                        ThisQueryTempTimeTable (sdt, edt)
                        AS
                        (
                        SELECT sdt, edt
                        FROM
                            RPT_TempTimeRanges
                        WHERE
                            [Source] = {2}
                            AND [Type] = -1
                        )
                        ,
                        ActivityTotals (DateHour, WacnID, SystemId, ZoneId, SiteId, Slot, ChannelKey, SlotTotal)
                        AS
                            (SELECT
                                 ThisQueryTempTimeTable.sdt AS 'DateHour',
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID as [SystemID],
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey,
                                 Sum((dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0) AS 'Total'
                             FROM
                                 ARC_Calls_ReportViewResources
                                 JOIN ThisQueryTempTimeTable ON
                                    ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                                    AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                                 JOIN Channels c ON
                                     ARC_Calls_ReportViewResources.WacnID = c.WacnID
                                     AND ARC_Calls_ReportViewResources.SystemID = c.SystemID
                                     AND ARC_Calls_ReportViewResources.ZoneID = c.ZoneID
                                     AND ARC_Calls_ReportViewResources.SiteID = c.SiteID
                                     AND ARC_Calls_ReportViewResources.Slot = c.Slot
                                     AND ARC_Calls_ReportViewResources.ChannelKey = c.ChannelKey
                             WHERE 
                                {7} <= ARC_Calls_ReportViewResources.EndDT 
                                AND {8} > ARC_Calls_ReportViewResources.StartDT
                                AND ARC_Calls_ReportViewResources.[Slot] > 0
						    	AND
                                (
                                    {3} = 0
                                    OR ({3} = 1 and DataRevert = 0)
                                    OR ({3} = 2 and DataRevert = 1)
                                )
                                AND
                                (
                                    (
                                        ([group] = {4} AND 1 = {4})
                                        OR ([private] = {5} AND 1 = {5})
                                    )
                                    OR
                                    (
                                        ({4} = 0 AND {5} = 0)
                                        AND
                                        ([group] <> 1 AND Private <> 1)                                
                                    )
                                )
                                AND
                                (
                         	            {6} = 0
                         	            OR ({6} = 1 AND RadioData = 0)
                         	            OR ({6} = 2 AND RadioData = 1)
                                )
                             GROUP BY
                                 ThisQueryTempTimeTable.sdt,
                                 ARC_Calls_ReportViewResources.WacnID,
                                 ARC_Calls_ReportViewResources.SystemID,
                                 ARC_Calls_ReportViewResources.ZoneID,
                                 ARC_Calls_ReportViewResources.SiteID,
                                 ARC_Calls_ReportViewResources.Slot,
                                 ARC_Calls_ReportViewResources.ChannelKey
                                 )
                        , TotalTime (DateHour, Total)
                        AS
                        (
                            SELECT
                                 DateHour,
                                 Sum(SlotTotal) AS 'Total'
                             FROM
                                 ActivityTotals
                             GROUP BY
                                 DateHour
                         )

                        SELECT
                            tt.sdt AS [Period Beginning],
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(c.SystemId) ELSE c.SystemId END as [System ID],                            
                            c.ZoneID AS [{1} ID],
                            c.SiteID AS [Site ID],
                            c.Number AS 'Channel Position',
                            c.Frequency,
                            c.Alias AS 'Frequency Alias',
                            CASE WHEN c.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), c.Slot) END AS 'Slot',
                            ISNULL(at.SlotTotal, 0) AS 'Slot Time Used',
                            CASE WHEN SlotCount IS NULL THEN NULL WHEN at.SlotTotal IS NULL OR at.SlotTotal = 0 THEN 0 ELSE (at.SlotTotal / (((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end)) * CAST(c.SlotCount AS bigint))) END AS 'Percent Usage',
                            ISNULL(TotalTime.Total, 0) AS 'All Slot Time Used',
                            CASE WHEN TotalTime.Total IS NULL OR TotalTime.Total = 0 THEN 0 ELSE ISNULL(at.SlotTotal, 0) / TotalTime.Total END AS 'Percent of All Slot Time',
                            ((Datediff(second, tt.sdt, tt.edt) + case when DATEPART(millisecond,tt.edt) = 997 then .996 else 0 end) * CAST(c.SlotCount AS bigint)) - IsNull(at.SlotTotal,0) AS 'Unused Time'
                        FROM
                            Channels c
                            JOIN ThisQueryTempTimeTable tt ON
                                1 = 1
                            LEFT JOIN TotalTime ON
                                tt.sdt = TotalTime.DateHour
                            LEFT JOIN ActivityTotals at ON
                                tt.sdt = at.DateHour
                                AND c.WacnID = at.WacnID
                                AND c.SystemID = at.SystemID
                                AND c.ZoneId = at.ZoneId
                                AND c.SiteID = at.SiteID
                                AND c.Slot = at.Slot
                                AND c.ChannelKey = at.ChannelKey
                        ORDER BY
                            tt.sdt
                            , c.SystemID
                            , c.ZoneID
                            , c.SiteID
                            , c.Number
                            , c.Frequency
                            , c.Slot";
            // Positions: {0} format, {1} zone name, {2} source, {3} data-revert mode, {4} group,
            // {5} private, {6} traffic type, {7} start, {8} end; the Adds follow that order.
            ParamStatement stmt = new ParamStatement();

            // Capacity: DATEDIFF seconds plus .996 for an edt at millisecond 997, times SlotCount,
            // which is 1 since every listed slot is above 0; an interval 10:00:00.000–10:14:59.997
            // gives 899 + .996 = 899.996. Rows are ordered by interval start, then the stored
            // system ID, zone, site, Number, Frequency and slot.
            stmt.CommandText = timeUsageQuery;
            // {0}: used only in the final select, where 0 shows system IDs through dbo.HexToInt
            // and other values show them as stored; all joins use the stored form.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the [{1} ID] heading.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: shared key for the channel list (Type 2) and the intervals (Type -1); an empty
            // set under either gives no rows.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {3}: data-revert mode; 0 keeps DataRevert slots and calls too, 1 drops DataRevert
            // calls, 2 keeps only DataRevert slots and calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {4}, the group bit, ORed with private.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {5}, the private bit; its 1 = {5} guard keeps a 0 bit from matching calls with
            // private = 0.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {6}, traffic type: 0 all, 1 RadioData = 0, 2 RadioData = 1.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; calls must end at or after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; calls must start before it.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text: one row per listed slot per interval, idle pairs
            // included.
            return stmt.ToString();

        }

        /// <summary>
        /// THis query will sum up all the time usage of the entire specified time range
        /// </summary>
        public static string TimeSummaryQueryTRBO(SystemIdFormats systemIdFormat, String tempTimeTableSource, 
            int dataRev, bool group, bool priv, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Interval summary with data-revert mode: the CTE chain of TimeSummaryQuery.
            // Configured slots and ChannelsWithActivity require Slot > 0; the mode tests
            // configured slots (0 voice, data or DataRevert; 1 voice or data; 2 DataRevert only)
            // and calls in ChannelsWithActivity and ChannelTime (0 all, 1 DataRevert = 0, 2
            // DataRevert = 1). Interconnect is not a choice; the group and private bits and
            // traffic type filter only ChannelTime. Per slot-interval used and unused time are
            // summed per system, zone, site, position, frequency, alias and slot.
            string timeUsageQuery = @"
                WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, CountOfSlots, Slot, ChannelKey)
                AS
                    (
                        Select  
                            RES_ChannelSlots_Full.WacnId as [WacnID],
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(RES_ChannelSlots_Full.SystemId) ELSE RES_ChannelSlots_Full.SystemId END as [SystemID],
        	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                            RES_ChannelSlots_Full.SiteId as [SiteID], 
                            RES_ChannelSlots_Full.Frequency, 
                            RES_ChannelSlots_Full.Alias, 
                            RES_ChannelSlots_Full.Number, 
                            case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                            RES_ChannelSlots_Full.Slot,
                            RES_ChannelSlots_Full.ChannelKey 
                        From  
                            RES_ChannelSlots_Full
                        Where  
     	                    (
     	                        (
                                    {3} <> 2
                                    AND
                                    (
                                        RES_ChannelSlots_Full.Voice = 1
                                        OR 
                                        RES_ChannelSlots_Full.Data = 1
                                        OR 
                                        (RES_ChannelSlots_Full.[DataRevert] = 1 AND {3} = 0)
                                    )
                                ) 
                                OR
                                (
                                    {3} = 2
                                    AND
                                    RES_ChannelSlots_Full.[DataRevert] = 1
                                )
     	                    )
                            AND [Slot] > 0
                    )
                ,
                ThisQueryTempTimeTable (sdt, edt)
                AS
                    (
                    SELECT sdt, edt
                    FROM
                        RPT_TempTimeRanges
                    WHERE
                        [Source] = {2}
                        AND [Type] = -1
                    )
                    ,
                ChannelsWithActivity (WacnId, SystemID, ZoneID, SiteID, Frequency, Alias, Number, Slot, ChannelKey)
                AS (
                        SELECT DISTINCT
                          WacnID
                          , CASE WHEN {0} = 0 THEN dbo.HexToInt(SystemID) ELSE SystemID END as [SystemID]
                          , ZoneID
                          , SiteID
                          , Frequency
                          , '' as Alias
                          , [Channel Position] as Number
                          , Slot
                          , ChannelKey
                        FROM
                          ARC_Calls_ReportViewResources ac
                          JOIN ThisQueryTempTimeTable ON
                            ThisQueryTempTimeTable.sdt <= ac.EndDT
                            AND ThisQueryTempTimeTable.edt > ac.StartDT
                        WHERE 
                            {7} <= ac.EndDT 
                            AND {8} > ac.StartDT
			                AND [Slot] > 0
                            AND
                            (
                                {3} = 0
                                OR ({3} = 1 and DataRevert = 0)
                                OR ({3} = 2 and DataRevert = 1)
                            )
                    )
                    ,
                ChannelTime (DateHour, WacnID, SystemId, ZoneId, SiteId, Frequency, ChannelPosition, Slot, ChannelKey, SlotTotal)
                AS
                    (SELECT
                            ThisQueryTempTimeTable.sdt AS 'DateHour',
                            ARC_Calls_ReportViewResources.WacnID,
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls_ReportViewResources.SystemID) ELSE ARC_Calls_ReportViewResources.SystemID END as [SystemID],
                            ARC_Calls_ReportViewResources.ZoneID,
                            ARC_Calls_ReportViewResources.SiteID,
                            ARC_Calls_ReportViewResources.Frequency,
                            ARC_Calls_ReportViewResources.[Channel Position],
                            ARC_Calls_ReportViewResources.Slot,
                            ARC_Calls_ReportViewResources.ChannelKey,
                            Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                        FROM
                            ARC_Calls_ReportViewResources
                            JOIN ThisQueryTempTimeTable ON
                            ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                            AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                        WHERE
                            {7} <= ARC_Calls_ReportViewResources.EndDT 
                            AND {8} > ARC_Calls_ReportViewResources.StartDT
                            AND
                            (
                                {3} = 0
                                OR ({3} = 1 and DataRevert = 0)
                                OR ({3} = 2 and DataRevert = 1)
                            )
                            AND
                            (
                                (
                                    ([group] = {4} AND 1 = {4})
                                    OR ([private] = {5} AND 1 = {5})
                                )
                                OR
                                (
                                    ({4} = 0 AND {5} = 0)
                                    AND
                                    ([group] <> 1 AND Private <> 1)                                
                                )
                            )
                            AND
                            (
                         	        {6} = 0
                         	        OR ({6} = 1 AND RadioData = 0)
                         	        OR ({6} = 2 AND RadioData = 1)
                            )
                        GROUP BY
                            ThisQueryTempTimeTable.sdt,
                            ARC_Calls_ReportViewResources.WacnID,
                            ARC_Calls_ReportViewResources.SystemID,
                            ARC_Calls_ReportViewResources.ZoneID,
                            ARC_Calls_ReportViewResources.SiteID,
                            ARC_Calls_ReportViewResources.Frequency,
                            ARC_Calls_ReportViewResources.[Channel Position],
                            ARC_Calls_ReportViewResources.Slot,
                            ARC_Calls_ReportViewResources.ChannelKey
                            )
                , TotalTime (DateHour, Total)
                AS
                    (
                        SELECT
                             DateHour,
                             Sum(SlotTotal) AS 'Total'
                         FROM
                             ChannelTime
                         GROUP BY
                             DateHour
                     )
                    ,
                ResultsTable (DateHour, SystemId, ZoneId, SiteId, ChannelKey, Slot, SlotTotal, Total)
                AS
                    (
                        SELECT
                            TotalTime.DateHour,
                            ChannelTime.SystemID,
                            ChannelTime.ZoneID,
                            ChannelTime.SiteID,
                            ChannelTime.ChannelKey,
                            ChannelTime.Slot,
                            ChannelTime.SlotTotal,
                            TotalTime.Total
                        FROM
                            TotalTime
                            LEFT JOIN ChannelTime on
                                TotalTime.DateHour = ChannelTime.DateHour
                    )
                    ,
                DistinctChannels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                AS (
                    SELECT DISTINCT
                      ISNULL(c.WacnID, ac.WacnID) as WacnID
                      , ISNULL(c.SystemID, ac.SystemID) as SystemID
                      , ISNULL(c.ZoneID, ac.ZoneID) as ZoneID
                      , ISNULL(c.SiteID, ac.SiteID) as SiteID
                      , ISNULL(c.Frequency, ac.Frequency) as Frequency
                      , ISNULL(c.Alias, '') as Alias
                      , ISNULL(c.Number, ac.Number) as Number
                      , c.CountOfSlots
                      , ISNULL(c.Slot, ac.Slot) as Slot
                      , ISNULL(c.ChannelKey, ac.ChannelKey) as ChannelKey
                    FROM
                      Channels c
                      FULL OUTER JOIN ChannelsWithActivity ac ON
                        c.WacnID = ac.WacnID
                        AND c.SystemID = ac.SystemID
                        AND c.ZoneID = ac.ZoneID
                        AND c.SiteID = ac.SiteID
                        AND c.Slot = ac.Slot
                        AND c.ChannelKey = ac.ChannelKey
                    )

                    SELECT
                            channeltimedetail.[System ID]as 'System ID',
                            channeltimedetail.[Zone ID] as '{1} ID',
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                            sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                            sum(channeltimedetail.[Unused Time] * CAST(SlotCount as bigint)) as 'Unused Time'
                    FROM (
                                SELECT
                                        ThisQueryTempTimeTable.sdt as 'Period Beginning',
                                        dc.SystemId as 'System ID',
                                        dc.ZoneID as 'Zone ID',
                                        dc.SiteID as 'Site ID',
                                        dc.Number as 'Channel Position',
                                        dc.Frequency,
                                        dc.Slot,
                                        dc.SlotCount,
                                        ISNULL(dc.Alias, 'N/A') as 'Frequency Alias',
                                        IsNull(rt.SlotTotal,0) as 'Slot Time Used',
                                        ((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * CAST(SlotCount as decimal)) - IsNull(rt.SlotTotal,0) as 'Unused Time'
                            FROM
                                        DistinctChannels dc
                                        JOIN ThisQueryTempTimeTable ON
                                            1 = 1
                                        LEFT JOIN ResultsTable rt ON
                                            rt.DateHour = ThisQueryTempTimeTable.sdt
                                            AND rt.SystemID = dc.SystemID
                                            AND rt.ZoneID = dc.ZoneID
                                            AND rt.SiteID = dc.SiteID
                                            AND rt.ChannelKey = dc.ChannelKey
                                            AND rt.Slot = dc.Slot
                    ) as channeltimedetail
                    GROUP BY
                            channeltimedetail.[System ID],
                            channeltimedetail.[Zone ID],
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} time-range source, {3} data-revert mode,
            // {4} group, {5} private, {6} traffic type, {7} start, {8} end; the Adds keep that
            // order.
            ParamStatement stmt = new ParamStatement();

            // Each slot is paired with every interval before the sums, so idle intervals add
            // capacity but no use. Configured slots are all above 0 and carry SlotCount 1, so an
            // interval 10:00:00.000–10:59:59.997 adds 3599.996 less its used time; active
            // unconfigured slots have NULL SlotCount, and their NULL unused values are skipped by
            // SUM.
            stmt.CommandText = timeUsageQuery;
            // {0}: 0 passes system IDs through dbo.HexToInt in Channels, ChannelsWithActivity and
            // ChannelTime, so later joins compare the same form.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the outer '{1} ID' heading.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: key into RPT_TempTimeRanges (Type -1); each stored interval contributes rows
            // before the outer sums.
            stmt.Params.Add(new DbParam("@tempTimeTableSource", tempTimeTableSource, SqlDbType.VarChar, 4096));
            // {3}: data-revert mode for slots and calls; values outside 0–2 list voice or data
            // slots but count no calls.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {4}, the group bit, ORed with private.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {5}, the private bit; with both bits 0, only calls that are neither count.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {6}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; calls must end at or after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; calls must start before it.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text; no ORDER BY, so grouped rows come back in no set order.
            return stmt.ToString();

        }

        /// <summary>
        /// THis query will sum up all the time usage of the entire specified time range
        /// </summary>
        public static string TimeSummaryQueryFilteredTRBO(SystemIdFormats systemIdFormat, String source, 
            int dataRev, bool group, bool priv, int trafficType, DateTime startDt, DateTime endDt)
        {
            // Filtered interval summary with data-revert mode: Channels keeps listed slots with
            // Slot > 0 matching mode {3}, system IDs as stored; ChannelTime keeps listed calls
            // with Slot > 0 matching mode, bits and traffic type, and inner-joins them to a listed
            // slot on system, zone, site, frequency, position, slot and ChannelKey. The same
            // source key picks list and intervals. Each listed slot is crossed with every
            // interval, then grouped; system IDs go through dbo.HexToInt only in the final select
            // when {0} is 0.
            string timeUsageQuery = @"
                WITH Channels (WacnID, SystemID, ZoneID, SiteID, Frequency, Alias, Number, SlotCount, Slot, ChannelKey)
                    AS
                    (
                        Select  
                            RES_ChannelSlots_Full.WacnId as [WacnID],
                            RES_ChannelSlots_Full.SystemId as [SystemID],
        	                RES_ChannelSlots_Full.ZoneId as [ZoneID],
                            RES_ChannelSlots_Full.SiteId as [SiteID], 
                            RES_ChannelSlots_Full.Frequency, 
                            RES_ChannelSlots_Full.Alias, 
                            RES_ChannelSlots_Full.Number, 
                            case when IsNull(RES_ChannelSlots_Full.Slot, 0) = 0 then SlotCount else 1 END AS SlotCount,
                            RES_ChannelSlots_Full.Slot,
                            RES_ChannelSlots_Full.ChannelKey 
                        From  
                            RES_ChannelSlots_Full
                        Where 
     	                    ( 
     	                        (
                                    {3} <> 2
                                    AND
                                    (
                                        RES_ChannelSlots_Full.Voice = 1
                                        OR 
                                        RES_ChannelSlots_Full.Data = 1
                                        OR 
                                        (RES_ChannelSlots_Full.[DataRevert] = 1 AND {3} = 0)
                                    )
                                ) 
                                OR
                                (
                                    {3} = 2
                                    AND
                                    RES_ChannelSlots_Full.[DataRevert] = 1
                                )
     	                    )
                            AND [Slot] > 0
                            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {2}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                    )
                    ,
                    ThisQueryTempTimeTable (sdt, edt)
                    AS
                    (
                    SELECT sdt, edt
                    FROM
                        RPT_TempTimeRanges
                    WHERE
                        [Source] = {2}
                        AND [Type] = -1
                    )
                    ,
                    ChannelTime (DateHour, WacnID, SystemId, ZoneId, SiteId, Frequency, ChannelPosition, Slot, ChannelKey, SlotTotal)
                    AS
                        (SELECT
                             ThisQueryTempTimeTable.sdt AS 'DateHour',
                             ARC_Calls_ReportViewResources.WacnID,
                             ARC_Calls_ReportViewResources.SystemID AS [SystemID],
                             ARC_Calls_ReportViewResources.ZoneID,
                             ARC_Calls_ReportViewResources.SiteID,
                             ARC_Calls_ReportViewResources.Frequency,
                             ARC_Calls_ReportViewResources.[Channel Position],
                             ARC_Calls_ReportViewResources.Slot,
                             ARC_Calls_ReportViewResources.ChannelKey,
                             Sum(((CAST(dbo.MillisecondsInDateRange(dbo.InlineMaxDate(ARC_Calls_ReportViewResources.startdt, ThisQueryTempTimeTable.sdt), dbo.InlineMinDate(ARC_Calls_ReportViewResources.enddt, ThisQueryTempTimeTable.edt)) as decimal) * CAST(CASE ARC_Calls_ReportViewResources.[FDMA Multiplier] WHEN 0 THEN 1 ELSE ARC_Calls_ReportViewResources.[FDMA Multiplier] END as decimal))/1000.0)) AS 'Total'
                         FROM
                             ARC_Calls_ReportViewResources
                             JOIN ThisQueryTempTimeTable ON
                                ThisQueryTempTimeTable.sdt <= ARC_Calls_ReportViewResources.EndDT
                                AND ThisQueryTempTimeTable.edt > ARC_Calls_ReportViewResources.StartDT
                             JOIN Channels c ON
                                     ARC_Calls_ReportViewResources.WacnID = c.WacnID
                                     AND ARC_Calls_ReportViewResources.SystemID = c.SystemID
                                     AND ARC_Calls_ReportViewResources.ZoneID = c.ZoneID
                                     AND ARC_Calls_ReportViewResources.SiteID = c.SiteID
                                     AND ARC_Calls_ReportViewResources.Frequency = c.Frequency 
                                     AND ARC_Calls_ReportViewResources.[Channel Position] = c.Number
                                     AND ARC_Calls_ReportViewResources.Slot = c.Slot
                                     AND ARC_Calls_ReportViewResources.ChannelKey = c.ChannelKey
                         WHERE 
                            {7} <= ARC_Calls_ReportViewResources.EndDT 
                            AND {8} > ARC_Calls_ReportViewResources.StartDT
                            AND ARC_Calls_ReportViewResources.[Slot] > 0
                            AND
                            (
                                {3} = 0
                                OR ({3} = 1 and DataRevert = 0)
                                OR ({3} = 2 and DataRevert = 1)
                            )
                            AND
                            (
                                (
                                    ([group] = {4} AND 1 = {4})
                                    OR ([private] = {5} AND 1 = {5})
                                )
                                OR
                                (
                                    ({4} = 0 AND {5} = 0)
                                    AND
                                    ([group] <> 1 AND Private <> 1)                                
                                )
                            )
                            AND
                            (
                         	    {6} = 0
                         	    OR ({6} = 1 AND RadioData = 0)
                         	    OR ({6} = 2 AND RadioData = 1)
                            )
                            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE
                                    RPT2.Source = {2}
                                    AND RPT2.Type = 2
                                    AND RPT2.ID = ChannelUniq))
                         GROUP BY
                             ThisQueryTempTimeTable.sdt,
                             ARC_Calls_ReportViewResources.WacnID,
                             ARC_Calls_ReportViewResources.SystemID,
                             ARC_Calls_ReportViewResources.ZoneID,
                             ARC_Calls_ReportViewResources.SiteID,
                             ARC_Calls_ReportViewResources.Frequency,
                             ARC_Calls_ReportViewResources.[Channel Position],
                             ARC_Calls_ReportViewResources.Slot,
                             ARC_Calls_ReportViewResources.ChannelKey
                             )
                    , TotalTime (DateHour, Total)
                    AS
                    (
                        SELECT
                             DateHour,
                             CAST(Sum(SlotTotal) as decimal) AS 'Total'
                         FROM
                             ChannelTime
                         GROUP BY
                             DateHour
                     )
                    ,
                    ResultsTable (DateHour, SystemId, ZoneId, SiteId, ChannelKey, Slot, SlotTotal, Total)
                    AS
                    (
                        SELECT
                            TotalTime.DateHour,
                            ChannelTime.SystemID,
                            ChannelTime.ZoneID,
                            ChannelTime.SiteID,
                            ChannelTime.ChannelKey,
                            ChannelTime.Slot,
                            ChannelTime.SlotTotal,
                            TotalTime.Total
                        FROM
                            TotalTime
                            LEFT JOIN ChannelTime on
                                TotalTime.DateHour = ChannelTime.DateHour
                    )

                    SELECT
                            CASE WHEN {0} = 0 THEN dbo.HexToInt(channeltimedetail.[System ID]) ELSE channeltimedetail.[System ID] END AS [System ID],
                            channeltimedetail.[Zone ID] as '{1} ID',
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            CASE WHEN channeltimedetail.Slot = 0 THEN 'FDMA' ELSE convert(varchar(10), channeltimedetail.Slot) END as 'Slot',
                            sum(channeltimedetail.[Slot Time Used]) as 'Slot Time Used',
                            sum(channeltimedetail.[Unused Time] * CAST(SlotCount as bigint)) as 'Unused Time'
                    FROM (
                                SELECT
                                        ThisQueryTempTimeTable.sdt as 'Period Beginning',
                                        dc.SystemId as 'System ID',
                                        dc.ZoneID as 'Zone ID',
                                        dc.SiteID as 'Site ID',
                                        dc.Number as 'Channel Position',
                                        dc.Frequency,
                                        dc.Slot,
                                        dc.SlotCount,
                                        ISNULL(dc.Alias, 'N/A') as 'Frequency Alias',
                                        IsNull(rt.SlotTotal,0) as 'Slot Time Used',
                                        ((Datediff(second, ThisQueryTempTimeTable.sdt, ThisQueryTempTimeTable.edt) + case when DATEPART(millisecond,ThisQueryTempTimeTable.edt) = 997 then .996 else 0 end) * CAST(SlotCount as decimal)) - IsNull(rt.SlotTotal,0) as 'Unused Time'
                            FROM
                                        Channels dc
                                        JOIN ThisQueryTempTimeTable ON
                                            1 = 1
                                        LEFT JOIN ResultsTable rt ON
                                            rt.DateHour = ThisQueryTempTimeTable.sdt
                                            AND rt.SystemID = dc.SystemID
                                            AND rt.ZoneID = dc.ZoneID
                                            AND rt.SiteID = dc.SiteID
                                            AND rt.ChannelKey = dc.ChannelKey
                                            AND rt.Slot = dc.Slot
                    ) as channeltimedetail
                    GROUP BY
                            channeltimedetail.[System ID],
                            channeltimedetail.[Zone ID],
                            channeltimedetail.[Site ID],
                            channeltimedetail.[Channel Position],
                            channeltimedetail.Frequency,
                            channeltimedetail.[Frequency Alias],
                            channeltimedetail.Slot";

            // Positions: {0} format, {1} zone name, {2} source, {3} data-revert mode, {4} group,
            // {5} private, {6} traffic type, {7} start, {8} end; the Adds follow that order.
            ParamStatement stmt = new ParamStatement();

            // A call whose frequency or position differs from its listed slot's configured
            // Frequency and Number is not counted, because ChannelTime's join requires both to
            // match. Every listed slot appears for every interval, so a slot idle in two intervals
            // of 899.996 each adds 1799.992 of unused time with SlotCount 1.
            stmt.CommandText = timeUsageQuery;
            // {0}: used only in the final select; joins and grouping use stored system IDs, and 0
            // shows them through dbo.HexToInt.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // {1}: zone name for the outer '{1} ID' heading.
            stmt.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            // {2}: shared key for the channel list (Type 2) and the intervals (Type -1); an empty
            // set under either gives no rows.
            stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // {3}: data-revert mode; 2 keeps only DataRevert slots and calls, 1 drops DataRevert
            // calls, 0 keeps all.
            stmt.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));
            // {4}, the group bit, ORed with private.
            stmt.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {5}, the private bit; guarded by 1 = {5}, so a 0 bit alone matches nothing.
            stmt.Params.Add(new DbParam("@private", priv, SqlDbType.Bit));
            // {6}, traffic type over RadioData: 0 all, 1 RadioData = 0, 2 RadioData = 1.
            stmt.Params.Add(new DbParam("@trafficType", trafficType, SqlDbType.Int));
            // {7}: overall start; calls must end at or after it.
            stmt.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // {8}: overall end; calls must start before it.
            stmt.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));


            // Returns the statement text: one grouped row per listed slot, or per slots sharing
            // the grouping columns, in no set order.
            return stmt.ToString();

        }
    }
}

/*
 * Builds SQL text for reports on channel transmit power, loss and VSWR, read from rows of
 * ARC_APMUdpTrafficPackets_ReportView whose TxSignalPresent is 1. There are three report shapes,
 * each in a filtered and an unfiltered form: a summary with min, average and max per channel over
 * the whole window; the same figures per time period taken from RPT_TempTimeRanges; and a list of
 * single packet rows with any fail flag set. Every method writes numbered placeholders into a
 * literal query, adds DbParam values to a fresh ParamStatement in placeholder order, and returns
 * the statement's ToString result. No state is kept between calls, and the zone column header is
 * read from AppBranding.Instance on each call.
 */
using System;
using System.Linq;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Holds only static methods and no fields, so the builders need no instance and can be called
    /// in any order. The Filtered variants take a source string that picks rows of
    /// RPT_ReportParameters, which limits output to chosen channels and subsites. The Unfiltered
    /// variants leave those subqueries out. TimeBasedUnfiltered still needs source, because its
    /// time periods are looked up by it.
    /// </summary>
    public class ApmChannelLevelsOverTime
    {

        /// <summary>
        /// Returns one row per channel for the whole window from startTime to endTime, with the
        /// window start repeated in 'Period Beginning' on every row. Channel identity comes from
        /// the Channels derived table, which has no time limit. The figures come from
        /// ChannelStatusesTable, which is limited to the window. The left outer join keeps a
        /// channel that had no qualifying packets in the window and leaves its nine figure columns
        /// NULL. Rows are sorted by system, zone, site, subsite, channel position and frequency.
        /// </summary>
        public static string SummaryFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
        {       
            // Channels pairs packet rows with RES_Channels_Full rows that match on WacnId, system,
            // zone, site and frequency. IsNull prefers the RES_Channels_Full value and falls back
            // to the packet value. DISTINCT then folds the many packets of a channel into one row.
            // SubsiteUniq is rebuilt as a dash-joined key, so SystemId 5, ZoneId 1, SiteId 10 and
            // SubsiteUniq 2 give '5-1-10-2'; this is the form the Type 27 filter compares against.
            // A packet with no matching channel row gets alias 'N/A', an empty Number and a NULL
            // Uniq.
            string query = @"
                    Select  
                         Convert(datetime,{0},121) as 'Period Beginning',
                     	 CASE WHEN {2} = 0 THEN dbo.HexToInt(IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId)) ELSE IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId) END as 'System ID', 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId) as [{4}],
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId) as 'Site ID',
                         Channels.SiteAlias as [Site Alias],
                         Channels.SubsiteId as 'Subsite ID',
                         IsNull(Channels.Number, '') as 'Channel Position',
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency) as 'Frequency',
                         IsNull(Channels.Alias, 'N/A') as 'Channel Alias',
                         ChannelStatusesTable.[Least Power] as 'Least Power',
                         ChannelStatusesTable.[Avg. Power] as 'Avg. Power',  
                         ChannelStatusesTable.[Most Power] as 'Most Power',
                         ChannelStatusesTable.[Least VSWR] as 'Least VSWR',  
                         ChannelStatusesTable.[Avg. VSWR] as 'Avg. VSWR',  
                         ChannelStatusesTable.[Most VSWR] as 'Most VSWR', 
                         ChannelStatusesTable.[Least Loss] as 'Least Loss',  
                         ChannelStatusesTable.[Avg. Loss] as 'Avg. Loss',  
                         ChannelStatusesTable.[Most Loss] as 'Most Loss' 
                     FROM  
                         (Select DISTINCT 
                      		IsNull(rcf.WacnId, aacs.WacnId) as WacnId, 
                      		IsNull(rcf.SystemId, aacs.SystemId) as SystemId, 
                      		IsNull(rcf.ZoneId, aacs.zoneId) as ZoneId, 
                      	    IsNull(rcf.SiteId, aacs.SiteId) as SiteId, 
                      	    IsNull(rcf.SiteAlias, aacs.Site_Alias) as SiteAlias, 
                     	    aacs.SubsiteId, 
                             CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
                                 CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, SubsiteUniq) as SubsiteUniq,  
                      		IsNull(rcf.Number, '') as Number,  
                      	    IsNull(rcf.Frequency, aacs.Frequency) as Frequency,      
                     	    IsNull(rcf.Alias, 'N/A') as Alias, 
                      		rcf.Uniq 
                      	From ARC_APMUdpTrafficPackets_ReportView aacs 
                      	Full Outer Join 
                      	RES_Channels_Full as rcf on 
                      		aacs.WacnId = rcf.WacnId 
                      	    and aacs.SystemId = rcf.SystemId 
                             and aacs.ZoneID = rcf.ZoneID 
                             and aacs.SiteID = rcf.SiteID 
                             and aacs.Frequency = rcf.Frequency 
                         WHERE 
                             aacs.TxSignalPresent = 1 ) as Channels 
                         left outer join  
                         (Select  
                             WacnId,  
                             SystemId,  
                             ZoneId,  
                             SiteId,  
                             SubsiteId,  
                             [Channel Position], 
                             Frequency, 
                             Min([Power]) as 'Least Power',  
                             CAST(Avg([Power]) as numeric(9,5)) as 'Avg. Power', 
                             Max([Power]) as 'Most Power',   
                             Min([Loss]) as 'Least Loss',   
                             CAST(Avg([Loss]) as numeric(9,2)) as 'Avg. Loss', 
                             Max([Loss]) as 'Most Loss',   
                             Min([Vswr]) as 'Least VSWR',   
                             CAST(Avg([VSWR]) as numeric(9,2)) as 'Avg. VSWR', 
                             Max([Vswr]) as 'Most VSWR' 
                         from  
                             ARC_APMUdpTrafficPackets_ReportView  
                         where  
                             TxSignalPresent = 1  
                             AND DT >= Convert(datetime,{0},121) and DT <= Convert(datetime,{1},121)  
                         group by  
                             WacnId,  
                             SystemId,  
                             ZoneId,  
                             SiteId,  
                             SubsiteId,  
                             SubsiteUniq,  
                             [Channel Position], 
                             Frequency 
                        ) as ChannelStatusesTable  
                         on 
                             ChannelStatusesTable.WacnId = Channels.WacnId 
                             and ChannelStatusesTable.SystemId = Channels.SystemId  
                             and ChannelStatusesTable.ZoneID = Channels.ZoneID  
                             and ChannelStatusesTable.SiteID = Channels.SiteID  
                             and ChannelStatusesTable.SubsiteId = Channels.SubsiteId  
                             and ChannelStatusesTable.Frequency = Channels.Frequency 
                        WHERE 
                         (Channels.Uniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                             RPT2.Source = {3} 
                             AND RPT2.Type = 2
                             AND RPT2.ID = Channels.Uniq)
                    ) 
                         AND (SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {3} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                     
                              OR Channels.SubsiteId IS NULL)
                    order by  
                         IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId), 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId),  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId), 
                         Channels.SubsiteId, 
                         IsNull(Channels.Number, ''), 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency) 
                                        ";

            // A new ParamStatement is built on each call. The numbered placeholders in the text
            // line up with the order of the Params.Add calls below: {0} startTime, {1} endTime,
            // {2} systemIdFormat, {3} source, {4} zone name. Inserting or reordering an Add
            // without renumbering the query would put values in the wrong spots.
            ParamStatement statement = new ParamStatement();
            statement.CommandText = query;
            // startTime fills {0}. It is both the lower bound of the ChannelStatusesTable filter
            // and the value shown as 'Period Beginning'. The query wraps it in Convert(datetime,
            // ..., 121), which parses strings in the yyyy-mm-dd hh:mi:ss.mmm layout.
            statement.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            // endTime fills {1}, and the bound is inclusive: DT >= start and DT <= end. With 08:00
            // and 09:00, a packet stamped exactly 09:00:00.000 is counted. Within the window,
            // ChannelStatusesTable groups packets by channel and subsite and takes Min, Avg and
            // Max of Power, Loss and Vswr. Average power is cast to numeric(9,5), and average loss
            // and VSWR to numeric(9,2). So an average loss of 1.236 shows as 1.24.
            statement.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            // systemIdFormat fills {2} as an Int and is tested by CASE WHEN {2} = 0. When the
            // enum's integer value is 0, the System ID column goes through dbo.HexToInt; otherwise
            // the stored SystemId is returned as is. The ORDER BY still uses the unconverted
            // SystemId.
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // source fills {3} and is matched against RPT_ReportParameters.Source twice. Type 2
            // rows list allowed channel Uniq values, and Type 27 rows list allowed subsite keys. A
            // channel passes only when its Uniq is listed, so a packet-only channel with a NULL
            // Uniq is dropped. The subsite test is skipped when SubsiteId is NULL. The (nolock)
            // hint reads those parameter rows without taking shared locks.
            statement.Params.Add(new DbParam("@source", source, System.Data.SqlDbType.VarChar, 140));
            // The branding zone name fills {4}. It sits inside square brackets as the header of
            // the ZoneId column, so that column's title follows the configured name rather than a
            // fixed label. It is the only placeholder used as a column name instead of a value.
            statement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.SuppressPrefixN));

            // Only the text form is returned, so callers receive a string, not the ParamStatement
            // with its parameter list.
            return statement.ToString();
        }

        /// <summary>
        /// Produces the same summary as SummaryFiltered without the RPT_ReportParameters
        /// conditions. Every channel with transmit-signal packets therefore appears, including
        /// channels with no RES_Channels_Full match (NULL Uniq) and channels in any subsite. There
        /// is no source parameter, so the zone name moves down to placeholder {3}.
        /// </summary>
        public static string SummaryUnfiltered(DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
        {           
            // Apart from the missing final WHERE and the renumbered zone-name placeholder, this
            // text matches SummaryFiltered's. A change to columns, joins, rounding or sort order
            // there needs the same change here to keep the two outputs alike.
            string query = @"
                    Select  
                         Convert(datetime,{0},121) as 'Period Beginning',  
                     	 CASE WHEN {2} = 0 THEN dbo.HexToInt(IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId)) ELSE IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId) END as 'System ID', 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId) as [{3}],  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId) as 'Site ID',  
                         Channels.SiteAlias as 'Site Alias',  
                         Channels.SubsiteId as 'Subsite ID',  
                         IsNull(Channels.Number, '') as 'Channel Position', 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency) as 'Frequency',   
                         IsNull(Channels.Alias, 'N/A') as 'Channel Alias',  
                         ChannelStatusesTable.[Least Power] as 'Least Power',  
                         ChannelStatusesTable.[Avg. Power] as 'Avg. Power',  
                         ChannelStatusesTable.[Most Power] as 'Most Power', 
                         ChannelStatusesTable.[Least VSWR] as 'Least VSWR',  
                         ChannelStatusesTable.[Avg. VSWR] as 'Avg. VSWR',  
                         ChannelStatusesTable.[Most VSWR] as 'Most VSWR', 
                         ChannelStatusesTable.[Least Loss] as 'Least Loss',  
                         ChannelStatusesTable.[Avg. Loss] as 'Avg. Loss',  
                         ChannelStatusesTable.[Most Loss] as 'Most Loss' 
                     FROM  
                         (Select DISTINCT 
                      		IsNull(rcf.WacnId, aacs.WacnId) as WacnId, 
                      		IsNull(rcf.SystemId, aacs.SystemId) as SystemId, 
                      		IsNull(rcf.ZoneId, aacs.zoneId) as ZoneId, 
                      	    IsNull(rcf.SiteId, aacs.SiteId) as SiteId, 
                      	    IsNull(rcf.SiteAlias, aacs.Site_Alias) as SiteAlias, 
                     	    aacs.SubsiteId, 
                             CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
                                 CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, SubsiteUniq) as SubsiteUniq,  
                      		IsNull(rcf.Number, '') as Number,  
                      	    IsNull(rcf.Frequency, aacs.Frequency) as Frequency,      
                     	    IsNull(rcf.Alias, 'N/A') as Alias, 
                      		rcf.Uniq 
                      	From ARC_APMUdpTrafficPackets_ReportView aacs 
                      	Full Outer Join 
                      	RES_Channels_Full as rcf on 
                      		aacs.WacnId = rcf.WacnId 
                      	    and aacs.SystemId = rcf.SystemId 
                             and aacs.ZoneID = rcf.ZoneID 
                             and aacs.SiteID = rcf.SiteID 
                             and aacs.Frequency = rcf.Frequency 
                         WHERE 
                             aacs.TxSignalPresent = 1 ) as Channels 
                         left outer join  
                         (Select  
                             WacnId,  
                             SystemId,  
                             ZoneId,  
                             SiteId,  
                             SubsiteId,  
                             [Channel Position], 
                             Frequency, 
                             Min([Power]) as 'Least Power',  
                             CAST(Avg([Power]) as numeric(9,5)) as 'Avg. Power', 
                             Max([Power]) as 'Most Power',   
                             Min([Loss]) as 'Least Loss',   
                             CAST(Avg([Loss]) as numeric(9,2)) as 'Avg. Loss', 
                             Max([Loss]) as 'Most Loss',   
                             Min([Vswr]) as 'Least VSWR',   
                             CAST(Avg([VSWR]) as numeric(9,2)) as 'Avg. VSWR', 
                             Max([Vswr]) as 'Most VSWR' 
                         from  
                             ARC_APMUdpTrafficPackets_ReportView  
                         where  
                             TxSignalPresent = 1  
                             AND DT >= Convert(datetime,{0},121) and DT <= Convert(datetime,{1},121)  
                         group by  
                             WacnId,  
                             SystemId,  
                             ZoneId,  
                             SiteId,  
                             SubsiteId,  
                             SubsiteUniq,  
                             [Channel Position], 
                             Frequency 
                        ) as ChannelStatusesTable  
                         on 
                             ChannelStatusesTable.WacnId = Channels.WacnId 
                             and ChannelStatusesTable.SystemId = Channels.SystemId  
                             and ChannelStatusesTable.ZoneID = Channels.ZoneID  
                             and ChannelStatusesTable.SiteID = Channels.SiteID  
                             and ChannelStatusesTable.SubsiteId = Channels.SubsiteId  
                             and ChannelStatusesTable.Frequency = Channels.Frequency 
                    order by  
                         IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId), 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId),  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId), 
                         Channels.SubsiteId, 
                         IsNull(Channels.Number, ''), 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency) 
                                        ";

            // Four parameters are added in placeholder order: {0} start, {1} end, {2} format, {3}
            // zone name. Adding a value before the zone name would require renumbering the query's
            // [{3}] header.
            ParamStatement statement = new ParamStatement();
            statement.CommandText = query;
            statement.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            statement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.SuppressPrefixN));

            return statement.ToString();
        }

        /// <summary>
        /// Splits the window into the periods stored in RPT_TempTimeRanges for this source and
        /// returns one row per channel per period. That period's sdt appears in 'Period Beginning',
        /// and rows are sorted by channel, then by sdt. The period rows must be written under the
        /// same Source with Type -1 before this query runs. If none exist, the inner join to the
        /// period table leaves no rows at all.
        /// </summary>
        public static string TimeBasedFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
        {           
            // ThisQueryTempTimeTable is a CTE referenced twice. First, Channels is joined to every
            // period that overlaps the window through sdt <= end and edt > start. For a window of
            // 10:00 to 12:00, a 09:00–10:00 period is left out because its edt is not after 10:00,
            // while 10:00–11:00, 11:00–12:00 and 12:00–13:00 are kept. Second, the stats subquery
            // groups packets by period sdt, exposed as DateHour, plus the channel fields. It joins
            // back on DateHour = sdt, so a channel without packets in a period still gets a row,
            // with NULL figures.
            string query = @"
                    WITH     
                    ThisQueryTempTimeTable (sdt, edt) 
                    AS 
                    ( 
                    SELECT sdt, edt  
                    From  
                        RPT_TempTimeRanges 
                    Where  
                        [Source] = {3}  
                        AND [Type] = -1  
                    ) 

                    Select  
                         ThisQueryTempTimeTable.sdt as 'Period Beginning',  
                     	 CASE WHEN {2} = 0 THEN dbo.HexToInt(IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId)) ELSE IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId) END as 'System ID', 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId) as [{4}],  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId) as 'Site ID',  
                         Channels.SiteAlias as 'Site Alias',  
                         Channels.SubsiteId as 'Subsite ID',  
                         IsNull(Channels.Number, '') as 'Channel Position', 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency) as 'Frequency',   
                         IsNull(Channels.Alias, 'N/A') as 'Channel Alias',  
                         ChannelStatusesTable.[Least Power] as 'Least Power',  
                         ChannelStatusesTable.[Avg. Power] as 'Avg. Power',  
                         ChannelStatusesTable.[Most Power] as 'Most Power', 
                         ChannelStatusesTable.[Least VSWR] as 'Least VSWR',  
                         ChannelStatusesTable.[Avg. VSWR] as 'Avg. VSWR',  
                         ChannelStatusesTable.[Most VSWR] as 'Most VSWR', 
                         ChannelStatusesTable.[Least Loss] as 'Least Loss',  
                         ChannelStatusesTable.[Avg. Loss] as 'Avg. Loss',  
                         ChannelStatusesTable.[Most Loss] as 'Most Loss' 
                     FROM  
                         (Select DISTINCT 
                      		IsNull(rcf.WacnId, aacs.WacnId) as WacnId, 
                      		IsNull(rcf.SystemId, aacs.SystemId) as SystemId, 
                      		IsNull(rcf.ZoneId, aacs.zoneId) as ZoneId, 
                      		IsNull(rcf.SiteId, aacs.SiteId) as SiteId, 
                      	    IsNull(rcf.SiteAlias, aacs.Site_Alias) as SiteAlias, 
                      		aacs.SubsiteId, 
                             CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
                                 CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, SubsiteUniq) as SubsiteUniq,  
                      		IsNull(rcf.Number, '') as Number,  
                      		IsNull(rcf.Frequency, aacs.Frequency) as Frequency,      
                      		IsNull(rcf.Alias, 'N/A') as Alias, 
                      		rcf.Uniq 
                      	From ARC_APMUdpTrafficPackets_ReportView aacs 
                      	Full Outer Join 
                      	RES_Channels_Full as rcf on 
                      		  aacs.WacnId = rcf.WacnId 
                      		  and aacs.SystemId = rcf.SystemId 
                               and aacs.ZoneID = rcf.ZoneID 
                               and aacs.SiteID = rcf.SiteID 
                               and aacs.Frequency = rcf.Frequency 
                      	WHERE 
                               aacs.TxSignalPresent = 1 ) as Channels 
                      	JOIN
                      	ThisQueryTempTimeTable
                      	on ThisQueryTempTimeTable.sdt <= Convert(datetime,{1},121) and ThisQueryTempTimeTable.edt > Convert(datetime,{0},121)
                         left outer join  
                         (	Select  
                                 ThisQueryTempTimeTable.sdt as 'DateHour', 
                                 WacnId,  
                                 SystemId,  
                                 ZoneId,  
                                 SiteId,  
                                 SubsiteId,  
                                 [Channel Position], 
                                 Frequency, 
                                 Min([Power]) as 'Least Power',  
                                 CAST(Avg([Power]) as numeric(9,5)) as 'Avg. Power', 
                                  Max([Power]) as 'Most Power',   
                                 Min([Loss]) as 'Least Loss',   
                                 CAST(Avg([Loss]) as numeric(9,2)) as 'Avg. Loss', 
                                 Max([Loss]) as 'Most Loss',   
                                 Min([Vswr]) as 'Least VSWR',   
                                 CAST(Avg([VSWR]) as numeric(9,2)) as 'Avg. VSWR', 
                                 Max([Vswr]) as 'Most VSWR' 
                             from  
                                 ARC_APMUdpTrafficPackets_ReportView  
                             JOIN
                             ThisQueryTempTimeTable
                             on DT between ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
                             where  
                                 TxSignalPresent = 1  
                             group by  
                                 ThisQueryTempTimeTable.sdt, 
                                 WacnId,  
                                 SystemId,  
                                 ZoneId,  
                                 SiteId,  
                                 SubsiteId,  
                                 SubsiteUniq,  
                                 [Channel Position], 
                                 Frequency 
                        ) as ChannelStatusesTable  
                        on ChannelStatusesTable.DateHour = ThisQueryTempTimeTable.sdt
                             and ChannelStatusesTable.WacnId = Channels.WacnId 
                             and ChannelStatusesTable.SystemId = Channels.SystemId  
                             and ChannelStatusesTable.ZoneID = Channels.ZoneID  
                             and ChannelStatusesTable.SiteID = Channels.SiteID  
                             and ChannelStatusesTable.SubsiteId = Channels.SubsiteId  
                             and ChannelStatusesTable.Frequency = Channels.Frequency 
                        WHERE 
                         (Channels.Uniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                             RPT2.Source = {3} 
                             AND RPT2.Type = 2
                             AND RPT2.ID = Channels.Uniq)
                    ) 
                         AND (SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {3} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                     
                              OR Channels.SubsiteId IS NULL)
                    order by  
                         IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId), 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId),  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId), 
                         Channels.SubsiteId, 
                         IsNull(Channels.Number, ''), 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency), 
                         ThisQueryTempTimeTable.sdt
                                        ";

            ParamStatement statement = new ParamStatement();
            statement.CommandText = query;
            // startTime and endTime fill {0} and {1}, but here they appear only in the overlap
            // test on period boundaries. Packets are picked by DT between a period's sdt and edt.
            // So the stored periods, not the window itself, decide which packets count toward each
            // row.
            statement.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // source fills {3} and serves two purposes: it selects the periods in
            // RPT_TempTimeRanges, and it selects the Type 2 channel and Type 27 subsite rows in
            // RPT_ReportParameters. The same value must be used when those tables are populated.
            statement.Params.Add(new DbParam("@source", source, System.Data.SqlDbType.VarChar, 140));
            statement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.SuppressPrefixN));

            return statement.ToString();
        }

        /// <summary>
        /// Produces the same per-period report as TimeBasedFiltered without the channel and subsite
        /// selections. It still takes source, because the periods in RPT_TempTimeRanges are looked
        /// up by it. The placeholders therefore keep the filtered numbering, with the zone name at
        /// {4}.
        /// </summary>
        public static string TimeBasedUnfiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
        {           
            // This text equals TimeBasedFiltered's minus its final WHERE, so channels missing from
            // RES_Channels_Full and every subsite are included. Each channel is repeated for every
            // overlapping period; for example, 3 periods and 4 channel rows give at least 12 rows,
            // because the left outer join never removes a left-hand row.
            string query = @"
                    WITH     
                    ThisQueryTempTimeTable (sdt, edt) 
                    AS 
                    ( 
                    SELECT sdt, edt  
                    From  
                        RPT_TempTimeRanges 
                    Where  
                        [Source] = {3}  
                        AND [Type] = -1  
                    ) 

                    Select  
                         ThisQueryTempTimeTable.sdt as 'Period Beginning',  
                     	 CASE WHEN {2} = 0 THEN dbo.HexToInt(IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId)) ELSE IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId) END as 'System ID', 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId) as [{4}],  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId) as 'Site ID',  
                         Channels.SiteAlias as 'Site Alias',  
                         Channels.SubsiteId as 'Subsite ID',  
                         IsNull(Channels.Number, '') as 'Channel Position', 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency) as 'Frequency',   
                         IsNull(Channels.Alias, 'N/A') as 'Channel Alias',  
                         ChannelStatusesTable.[Least Power] as 'Least Power',  
                         ChannelStatusesTable.[Avg. Power] as 'Avg. Power',  
                         ChannelStatusesTable.[Most Power] as 'Most Power', 
                         ChannelStatusesTable.[Least VSWR] as 'Least VSWR',  
                         ChannelStatusesTable.[Avg. VSWR] as 'Avg. VSWR',  
                         ChannelStatusesTable.[Most VSWR] as 'Most VSWR', 
                         ChannelStatusesTable.[Least Loss] as 'Least Loss',  
                         ChannelStatusesTable.[Avg. Loss] as 'Avg. Loss',  
                         ChannelStatusesTable.[Most Loss] as 'Most Loss' 
                     FROM  
                         (Select DISTINCT 
                      		IsNull(rcf.WacnId, aacs.WacnId) as WacnId, 
                      		IsNull(rcf.SystemId, aacs.SystemId) as SystemId, 
                      		IsNull(rcf.ZoneId, aacs.zoneId) as ZoneId, 
                      		IsNull(rcf.SiteId, aacs.SiteId) as SiteId, 
                      	    IsNull(rcf.SiteAlias, aacs.Site_Alias) as SiteAlias, 
                      		aacs.SubsiteId, 
                             CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
                                 CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, SubsiteUniq) as SubsiteUniq,  
                      		IsNull(rcf.Number, '') as Number,  
                      		IsNull(rcf.Frequency, aacs.Frequency) as Frequency,      
                      		IsNull(rcf.Alias, 'N/A') as Alias, 
                      		rcf.Uniq 
                      	From ARC_APMUdpTrafficPackets_ReportView aacs 
                      	Full Outer Join 
                      	RES_Channels_Full as rcf on 
                      		  aacs.WacnId = rcf.WacnId 
                      		  and aacs.SystemId = rcf.SystemId 
                               and aacs.ZoneID = rcf.ZoneID 
                               and aacs.SiteID = rcf.SiteID 
                               and aacs.Frequency = rcf.Frequency 
                      	WHERE 
                               aacs.TxSignalPresent = 1 ) as Channels 
                      	JOIN
                      	ThisQueryTempTimeTable
                      	on ThisQueryTempTimeTable.sdt <= Convert(datetime,{1},121) and ThisQueryTempTimeTable.edt > Convert(datetime,{0},121)
                         left outer join  
                         (	Select  
                                 ThisQueryTempTimeTable.sdt as 'DateHour', 
                                 WacnId,  
                                 SystemId,  
                                 ZoneId,  
                                 SiteId,  
                                 SubsiteId,  
                                 [Channel Position], 
                                 Frequency, 
                                 Min([Power]) as 'Least Power',  
                                 CAST(Avg([Power]) as numeric(9,5)) as 'Avg. Power', 
                                  Max([Power]) as 'Most Power',   
                                 Min([Loss]) as 'Least Loss',   
                                 CAST(Avg([Loss]) as numeric(9,2)) as 'Avg. Loss', 
                                 Max([Loss]) as 'Most Loss',   
                                 Min([Vswr]) as 'Least VSWR',   
                                 CAST(Avg([VSWR]) as numeric(9,2)) as 'Avg. VSWR', 
                                 Max([Vswr]) as 'Most VSWR' 
                             from  
                                 ARC_APMUdpTrafficPackets_ReportView  
                             JOIN
                             ThisQueryTempTimeTable
                             on DT between ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
                             where  
                                 TxSignalPresent = 1  
                             group by  
                                 ThisQueryTempTimeTable.sdt, 
                                 WacnId,  
                                 SystemId,  
                                 ZoneId,  
                                 SiteId,  
                                 SubsiteId,  
                                 SubsiteUniq,  
                                 [Channel Position], 
                                 Frequency 
                        ) as ChannelStatusesTable  
                        on ChannelStatusesTable.DateHour = ThisQueryTempTimeTable.sdt
                             and ChannelStatusesTable.WacnId = Channels.WacnId 
                             and ChannelStatusesTable.SystemId = Channels.SystemId  
                             and ChannelStatusesTable.ZoneID = Channels.ZoneID  
                             and ChannelStatusesTable.SiteID = Channels.SiteID  
                             and ChannelStatusesTable.SubsiteId = Channels.SubsiteId  
                             and ChannelStatusesTable.Frequency = Channels.Frequency 
                    order by  
                         IsNull(Channels.[SystemId], ChannelStatusesTable.SystemId), 
                         IsNull(Channels.ZoneId, ChannelStatusesTable.ZoneId),  
                         IsNull(Channels.SiteId, ChannelStatusesTable.SiteId), 
                         Channels.SubsiteId, 
                         IsNull(Channels.Number, ''), 
                         IsNull(Channels.Frequency, ChannelStatusesTable.Frequency), 
                         ThisQueryTempTimeTable.sdt
                                        ";

            // Parameters are added in placeholder order {0} to {4}. Source sits at {3} even though
            // no RPT_ReportParameters filter reads it, because the period CTE does.
            ParamStatement statement = new ParamStatement();
            statement.CommandText = query;
            statement.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            statement.Params.Add(new DbParam("@source", source, System.Data.SqlDbType.VarChar, 140));
            statement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.SuppressPrefixN));
            return statement.ToString();
        }

        /// <summary>
        /// Lists individual packet rows, not aggregates, within the window where at least one of
        /// the four fail flags equals 1. Output is limited to the channels and subsites chosen for
        /// source. Rows carry the raw Power, Loss and Vswr values plus each fail flag. The query
        /// has no ORDER BY, so row order is left to the database.
        /// </summary>
        public static string AbnormalitiesFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
        {
            // The derived table aacs keeps only TxSignalPresent = 1 rows and adds SubsiteUniqKey,
            // the same dash-joined key the summaries build (for example '5-1-10-2'). The channel
            // test uses the view's own ChannelUniq column rather than a RES_Channels_Full join. DT
            // BETWEEN {0} AND {1} includes both ends and has no Convert wrapper, unlike the
            // summary reports.
            string query = @"SELECT
                             [DT] as 'Period Beginning'
                         	,CASE WHEN {2} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as 'System ID' 
                            ,[ZoneId] as [{4}]
                            ,[SiteId] as 'Site ID'
                      	    ,aacs.Site_Alias as [Site Alias]
                            ,[SubsiteId] as 'Subsite ID'
                            ,[Channel Position]
                            ,[Frequency]
							,[Frequency Alias] as 'Channel Alias'
                            ,[Power]
                            ,[Loss]
                            ,[Vswr]
                            ,[TxPowerLevelFail] as 'Tx Power Level Fail'
                            ,[CombinerInsertionLossFail] as 'Combiner Insertion Loss Fail'
                            ,[VswrFail] as 'VSWR Fail'
                            ,[VcoLockFail] as 'Vco Lock Fail'
                      	FROM 
                            (select *,
						        CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' +   
										 CONVERT(varchar, SiteId) + '-' + CONVERT(varchar, SubsiteUniq) as SubsiteUniqKey
							from
                                ARC_APMUdpTrafficPackets_ReportView 
                            where
							    TxSignalPresent = 1 ) as aacs
                        WHERE 
                            DT BETWEEN {0} AND {1}
                            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                                 RPT2.Source = {3} 
                                 AND RPT2.Type = 2
                                 AND RPT2.ID = ChannelUniq)
                            ) 
                            AND (SubsiteUniqKey IN (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                                     RPT27.Source = {3} 
                                     AND RPT27.Type = 27
                                     AND RPT27.ID = SubsiteUniqKey)
                                     OR SubsiteId IS NULL)
                            AND
                            (
                                [TxPowerLevelFail] = 1
                                OR [CombinerInsertionLossFail] = 1
                                OR [VswrFail] = 1
                                OR [VcoLockFail] = 1
                            )";

            ParamStatement statement = new ParamStatement();
            statement.CommandText = query;
            // startTime and endTime fill {0} and {1} and are compared directly with DT. With an
            // end of 09:00, a flagged packet at 09:00:00.000 is listed.
            statement.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // source fills {3} and feeds only the Type 2 and Type 27 lookups. A row whose
            // SubsiteId is NULL skips the subsite test but still needs its ChannelUniq listed
            // under Type 2 to appear.
            statement.Params.Add(new DbParam("@source", source, System.Data.SqlDbType.VarChar, 140));
            statement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.SuppressPrefixN));

            return statement.ToString();
        }

        /// <summary>
        /// Produces the same flagged-row listing as AbnormalitiesFiltered over every channel and
        /// subsite. Without the SubsiteUniqKey filter no derived table is needed, so the
        /// TxSignalPresent test moves into the main WHERE. The zone name shifts to {3}.
        /// </summary>
        public static string AbnormalitiesUnfiltered(DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
        {       
            // A row is returned when any flag is 1. For example, TxPowerLevelFail 0,
            // CombinerInsertionLossFail 0, VswrFail 1 and VcoLockFail 0 passes. A row with all
            // four flags at 0 is excluded, whatever its Power, Loss or Vswr values.
            string query = @"SELECT
                             [DT] as 'Period Beginning'
                         	,CASE WHEN {2} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as 'System ID'
                            ,[ZoneId] as [{3}]
                            ,[SiteId] as 'Site ID'
                      	    ,aacs.Site_Alias as [Site Alias]
                            ,[SubsiteId] as 'Subsite ID'
                            ,[Channel Position]
                            ,[Frequency]
                            ,[Frequency Alias] as 'Channel Alias'
                            ,[Power]
                            ,[Loss]
                            ,[Vswr] as 'VSWR'
                            ,[TxPowerLevelFail] as 'Tx Power Level Fail'
                            ,[CombinerInsertionLossFail] as 'Combiner Insertion Loss Fail'
                            ,[VswrFail] as 'VSWR Fail'
                            ,[VcoLockFail] as 'Vco Lock Fail'
                      	FROM 
                            ARC_APMUdpTrafficPackets_ReportView aacs 
                        WHERE 
                            aacs.TxSignalPresent = 1 
                            AND DT BETWEEN {0} AND {1}
                            AND
                            (
                                [TxPowerLevelFail] = 1
                                OR [CombinerInsertionLossFail] = 1
                                OR [VswrFail] = 1
                                OR [VcoLockFail] = 1
                            )";

            ParamStatement statement = new ParamStatement();
            statement.CommandText = query;
            // Four parameters are added in order: {0} start, {1} end, {2} format, {3} zone name.
            // Keep this order in step with the placeholders when editing the query.
            statement.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            statement.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.SuppressPrefixN));

            return statement.ToString();
        }
    }
}

/*
 * Builds the SQL for a grade-of-service report over the time ranges stored in RPT_TempTimeRanges
 * for one source, and returns it as a string instead of running it. The query merges call and busy
 * records that overlap each range, totals them per system, zone, site and range start, and keeps
 * only each site's start with the most requested time. It then joins in an online channel count to
 * derive offered load, utilization and the actual grade of service. The SQL refers to its inputs
 * by the indexes {0} to {5}, and the six DbParam entries are added in that same order.
 */
using System;
using System.Data;
using System.Data.SqlClient;



namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Has no fields; its single static method is called without an instance.
    /// </summary>
    public class GradeOfService
    {

        /// <summary>
        /// Returns query text, not a result set. RPT_TempTimeRanges must already hold rows whose
        /// Source matches the source argument, because every call and busy is joined to those
        /// ranges; with no matching rows the query returns nothing. Each range's sdt/edt become a
        /// row's StartTime/EndTime, and the StartTime is what the report shows under 'Hour'.
        /// </summary>
        public static string GradeOfServiceQuery(SystemIdFormats systemIdFormat,
            double unacceptableBusyTime,
            int slotsPerChannel,
            string availableChannelsString,
            string source)
        {
            // Calls get Busy = 0 and busies get Busy = 1. Both keep only records overlapping a
            // range, with StartDt/EndDt taken from dbo.InlineMaxDate and dbo.InlineMinDate of the
            // range and record bounds. UNION drops identical rows. Counts skip rows whose SystemId
            // is null or '0'. Actual GoS is 0 when there are no unacceptable busies, 1 when there
            // are unacceptable busies but no active PTTs, and otherwise their ratio: 3
            // unacceptable over 60 active gives 0.05. The WHERE keeps, per site, the start with
            // the largest summed seconds, and TOP 1 alone picks among ties.
            string query = @"
            WITH times(Source, sdt, edt, Type)
            AS
            (
            SELECT
                Source
                , sdt
                , edt
                , Type
            FROM
                RPT_TempTimeRanges
            WHERE
                Source = {5}
            )
            ,
            calls (CallID, StartTime, EndTime, SystemId, ZoneId, SiteId, StartDt, EndDt, Busy)
            AS
            (
            SELECT
                CallID as CallID,
                t.sdt as 'starttime',
                t.edt as 'endtime',
                systemid,
                zoneid,
                siteid,
                dbo.InlineMaxDate(t.sdt, ac.startdt),
                dbo.InlineMinDate(t.edt, ac.enddt),
                0 as busy
            FROM
                arc_calls ac
                JOIN times t ON
                    ac.StartDT <= t.edt
                    AND ac.EndDT >= t.sdt
            )
            ,
            busies (CallID, StartTime, EndTime, SystemId, ZoneId, SiteId, StartDt, EndDt, Busy)
            AS
            (
            SELECT
                BusyID as CallID,
                t.sdt as 'starttime',
                t.edt as 'endtime',
                systemid,
                zoneid,
                siteid,
                dbo.InlineMaxDate(t.sdt, ab.startdt),
                dbo.InlineMinDate(t.edt, ab.enddt),
                1 as busy
            FROM
                ARC_Busies ab
                JOIN times t ON
                    ab.StartDT <= t.edt
                    AND ab.EndDT >= t.sdt
            )
            ,
            CallsAndBusies (CallID, StartTime, EndTime, SystemId, ZoneId, SiteId, StartDt, EndDt, Busy)
            AS
            (
                SELECT * FROM calls
                UNION
                SELECT * FROM busies
            )

            SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt(detailtable.[SystemId]) ELSE detailtable.[SystemId] END as [System ID],
 	            detailtable.ZoneID as [{1}],  
 	            detailtable.SiteID as 'Site ID',  
 	            starttime as 'Hour',  
 	            requestcount as 'Total Request Count',  
 	            requesttime as 'Total Requested Time',  
 	            activerequestcount as 'Active PTT Count',  
 	            activerequesttime as 'Active PTT Time',  
 	            busyrequestcount as 'Busy PTT Count',  
 	            busyrequesttime as 'Busy PTT Time',  
 	            case busyrequestcount when 0 then 0 else busyrequesttime/busyrequestcount end as 'Average Busy Time',  
 	            unacceptablebusycount as 'Unacceptable Count',  
 	            unacceptablebusytime as 'Unacceptable Time',  
 	            channelcount as [{4}],  
 	            activerequesttime/(3600.0) as 'Offered Load (Er.)',  
 	            case when IsNull(channelcount,0) = 0 then 0  
 	                else (activerequesttime/(channelcount * 3600.0)) end as 'Site Utilization',  
 	            case when IsNull(unacceptablebusycount,0) = 0 AND IsNull(activerequestcount,0) = 0 then 0 
 	                when IsNull(unacceptablebusycount,0) = 0 then 0 
 	                when IsNull(activerequestcount,0) = 0 then 1 
 	                else (IsNull(unacceptablebusycount*1.0,0)/IsNull(activerequestcount*1.0,0)) end as 'Actual GoS'	  
 	        FROM 
 	            ( 
 	                SELECT   
             	        requests.SystemID,  
             	        requests.Zoneid,  
             	        requests.siteid,  
             	        starttime, 
             	        sum(dbo.MillisecondsInDateRange(requests.startdt, requests.enddt))/1000.0 as 'requesttime',  
             	        sum(CAST(case when requests.busy = 0 then dbo.MillisecondsInDateRange(requests.startdt, requests.enddt) else 0 end as numeric(14,4)))/1000.0 as 'activerequesttime',  
             	        sum(CAST(case when requests.busy = 1 then dbo.MillisecondsInDateRange(requests.startdt, requests.enddt) else 0 end as numeric(14,4)))/1000.0 as 'busyrequesttime',  
             	        sum(case IsNull(requests.systemid,'0') when '0' then 0 else 1 end) as 'requestcount',  
             	        sum(case IsNull(requests.systemid,'0') when '0' then 0 else case requests.busy when 0 then 1 else 0 end end) as 'activerequestcount',  
             	        sum(case IsNull(requests.systemid,'0') when '0' then 0 else case requests.busy when 1 then 1 else 0 end end) as 'busyrequestcount',  
             	        sum(case IsNull(requests.systemid,'0') when '0' then 0 else case requests.busy when 1 then case when dbo.MillisecondsInDateRange( requests.startdt, requests.enddt) >= {2}*1000 then 1 else 0 end else 0 end end) as 'unacceptablebusycount',  
                        sum(case when dbo.MillisecondsInDateRange( requests.startdt, requests.enddt) < {2}*1000 then 0 else CAST(case when requests.busy = 1 then case when dbo.MillisecondsInDateRange( requests.startdt, requests.enddt) >= 1 then dbo.MillisecondsInDateRange(requests.startdt, requests.enddt) else 0 end else 0 end as numeric(14,4))end)/1000.0 as 'unacceptablebusytime' 
 	                FROM  
 	                      CallsAndBusies as requests
 	                group by  
 	                    requests.SystemID,  
 	                    requests.Zoneid,  
 	                    requests.siteid,  
 	                    starttime	 
 	            ) as detailtable 
 	            LEFT JOIN  
 	            ( 
 	            SELECT  
 	    	        SystemId,  
 	    	        ZoneID, 
 	    	        SiteId,  
 	    	        ChannelCountVoice, 
 	    	        ChannelCountVoiceAndControl, 
 	    	        CASE WHEN ChannelCountVoice = ChannelCountVoiceAndControl THEN ChannelCountVoice-1 ELSE ChannelCountVoice END as ChannelCount  
 	            FROM  
 	            ( 
 	            (select    
 	                res_systems.id as 'systemid',   
 	                res_zones.id as 'ZoneID',   
 	                res_sites.id as 'siteid',   
 	                Count(CHAN.Uniq) * {3} as 'channelcountvoice'   
 	            from    
 	                res_channels as CHAN    
 	                join res_sites on res_sites.uniq = CHAN.siteuniq   
 	                join res_zones on res_zones.uniq = res_sites.zoneuniq   
 	                join res_systems on res_systems.uniq = res_zones.systemuniq   
 	            where   
 	                CHAN.Offline = 0 and CHAN.voice = 1  
 	            group by   
 	                res_systems.id,   
 	                res_zones.id,   
 	                res_sites.id  
 	            ) as CHAN1 
 	            LEFT OUTER JOIN 
 	            (select    
 	                res_systems.id as 'systemidall',   
 	                res_zones.id as 'Zoneidall',   
 	                res_sites.id as 'siteidall',   
 	                Count(CHAN.Uniq) * {3} as 'ChannelCountVoiceAndControl'   
 	            from    
 	                res_channels as CHAN    
 	                join res_sites on res_sites.uniq = CHAN.siteuniq   
 	                join res_zones on res_zones.uniq = res_sites.zoneuniq   
 	                join res_systems on res_systems.uniq = res_zones.systemuniq   
 	            where   
 	                CHAN.Offline = 0 and (CHAN.Voice = 1 OR CHAN.ControlChannel = 1) 
 	            group by   
 	                res_systems.id,   
 	                res_zones.id,   
 	                res_sites.id  
 	            ) as CHAN2 
 	            ON 
 	    	        CHAN1.systemId = CHAN2.systemidall 
 	    	        AND CHAN1.Zoneid = CHAN2.Zoneidall 
 	    	        AND CHAN1.siteid = CHAN2.siteidall 
 	            ) 
 	            ) 
 	            as voicechannels  
 	            on   
 	                voicechannels.systemid = detailtable.systemid   
 	                and voicechannels.ZoneID = detailtable.zoneid   
 	                and voicechannels.siteid = detailtable.siteid  
 	        where 
 	            detailtable.starttime =  
 	                ( 
 	                    SELECT TOP 1 starttime FROM  
 	                    ( 
 	                        SELECT   
 	                            requests.SystemID,  
 	                            requests.Zoneid,  
 	                            requests.siteid,  
 	                            starttime, 
 	                            sum(datediff(second,case when requests.startdt < starttime then starttime else requests.startdt end, case when requests.enddt > endtime then endtime else requests.enddt end )) as 'requesttime'  
 	                        FROM  
 	                            CallsAndBusies as requests 
 	                        group by  
 	                            requests.SystemID,  
 	                            requests.Zoneid,  
 	                            requests.siteid,  
 	                            starttime	 
 	                    ) as dtable2 
 	                    where 
 	                        dtable2.systemid = detailtable.systemid 
 	                        and dtable2.zoneid = detailtable.zoneid 
 	                        and dtable2.siteid = detailtable.siteid 
 	                    order by 
 	                        requesttime desc 
 	                ) 
 	        order by 
 	            detailtable.systemid, 
 	            detailtable.zoneid, 
 	            detailtable.siteid";

            // The query text and its parameter list are combined in one statement object, whose
            // string form is the method's result.
            Genesis.Database.ParamStatement stat = new Genesis.Database.ParamStatement();
            stat.CommandText = query;

            // {0}: when the format value equals 0, SystemId is passed through dbo.HexToInt; any
            // other value shows the stored SystemId unchanged.
            stat.Params.Add(new Genesis.Database.DbParam("@systemIdFormat",
                systemIdFormat
                , SqlDbType.Int));

            // {1}: used inside square brackets as the alias of the ZoneID column, so this branding
            // value sets the column header rather than filtering data.
            stat.Params.Add(new Genesis.Database.DbParam("@appBrandingZoneIdName",
                AppBranding.Instance.ZoneName
                , SqlDbType.VarChar
                , 4096
                , Genesis.Database.DbParam.StringOptions.QuoteIfNeeded));

            // {2}: a threshold in seconds, which the SQL multiplies by 1000 to compare with
            // millisecond durations. With 2.0, a 2500 ms busy counts as unacceptable and adds 2.5
            // s to Unacceptable Time, while a 1500 ms busy adds to neither. Only rows with Busy =
            // 1 can count.
            stat.Params.Add(new Genesis.Database.DbParam("@unacceptableBusyTime",
                unacceptableBusyTime
                , SqlDbType.Decimal));
            // {3}: multiplies each site's online voice count and its voice-or-control count. When
            // the two products are equal, one is subtracted. For example, 5 voice channels with 2
            // slots give 10, and if the voice-or-control figure is also 10, the channel count
            // becomes 9. Unequal or missing voice-or-control figures keep the voice product.
            stat.Params.Add(new Genesis.Database.DbParam("@slotsPerChannel",
                slotsPerChannel
                , SqlDbType.Int));
            // {4}: sets only the header of the channel count column. A site with no online voice
            // channels finds no match in the LEFT JOIN, so its count is null and its Site
            // Utilization is 0. Otherwise, 7200 active seconds give an Offered Load of 2.0 and,
            // over 9 channels, a utilization of 7200/(9*3600) ≈ 0.22.
            stat.Params.Add(new Genesis.Database.DbParam("@availableChannelsString",
                availableChannelsString
                , SqlDbType.VarChar
                , 100
                , Genesis.Database.DbParam.StringOptions.QuoteIfNeeded));
            // {5}: filters RPT_TempTimeRanges by Source, so only ranges written under this value
            // feed the report.
            stat.Params.Add(new Genesis.Database.DbParam("@source",
                source
                , SqlDbType.VarChar
                , 140));

            // Nothing is executed here; the returned string is the method's only output.
            return stat.ToString();
        }
    }
}

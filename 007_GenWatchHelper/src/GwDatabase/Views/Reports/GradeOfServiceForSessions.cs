/*
 * Builds a grade-of-service report query over session and busy records. The SQL is one string with
 * numbered placeholders {0} to {5} and is wrapped in a ParamStatement; parameters are then added
 * in the same order as those placeholders. The query finds, for each system, zone and site, the
 * time range with the most requested time. For that range it reports counts and durations of
 * sessions and busies, offered load, site utilization and the share of unacceptable busies. The
 * method returns only the text produced by the statement's ToString, so callers run it themselves.
 */
using System;
using System.Linq;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Stateless holder for the report query; its one static method needs no instance and keeps no
    /// state between calls.
    /// </summary>
    public class GradeOfServiceForSessions
    {
        /// <summary>
        /// unacceptableBusyTime is in seconds, because the SQL multiplies it by 1000 to compare
        /// against millisecond durations. slotsPerChannel scales each channel count, and
        /// availableChannelsString and the zone name from AppBranding become column headers. source
        /// selects which rows of RPT_TempTimeRanges are used.
        /// </summary>
        public static string GradeOfServiceQuery(SystemIdFormats systemIdFormat, double unacceptableBusyTime, 
            int slotsPerChannel, string availableChannelsString, string source)
        {
            // Busy-only busies have no ARC_Session_Sites row at their site, so UniqRequest counts
            // each one once as a request; busies of real sessions add time but no extra request.
            // Durations are clipped to their time range before summing. For example, with a
            // threshold of 5, a clipped 6 s busy adds 1 to the unacceptable count and 6.0 to the
            // unacceptable time, while a 4 s busy adds to neither. The WHERE subquery keeps only
            // each site's range with the highest requesttime. When voice and voice-or-control
            // counts match, one slot is taken off: 4 channels at 2 slots gives 8, then 7.
            string sqlSource ="\r\n"+
@"WITH times(Source, sdt, edt, Type)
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
BusyOnlySessions
as
(
	SELECT * 
	FROM 
		ARC_Busies
	WHERE 
		SessionGUID NOT IN 
		(
			select 
				SessionGUID 
			from 
				ARC_Session_Sites 
			WHERE 
				ARC_Busies.Wacnid = Wacnid 
				AND ARC_Busies.Systemid = Systemid 
				AND ARC_Busies.Zoneid = Zoneid 
				AND ARC_Busies.siteid = Siteid
		)
)
,
nonBusySessions (StartTime, EndTime, SystemId, ZoneId, SiteId, StartDt, EndDt, SessionGUID)
AS
(
    SELECT
        t.sdt as 'starttime',
        t.edt as 'endtime',
        systemid,
        zoneid,
        siteid,
        dbo.InlineMaxDate(t.sdt, startdt),
        dbo.InlineMinDate(t.edt, enddt),
        SessionGUID
    FROM
        ARC_Session_Sites_ReportView
        JOIN times t ON
            StartDT <= t.edt
            AND EndDT >= t.sdt
    WHERE 
        SessionType NOT IN ('CallAlert','EmergencyAlert','RadioCheck','RadioDisable','RadioEnable', 'RemoteMonitor')
)
,
NonBusySessionStats
AS
(
	SELECT
		SystemID,
        Zoneid,
        siteid,
        starttime,
        sum(dbo.MillisecondsInDateRange(startdt, enddt))/1000.0 as 'requesttime',
        sum(CAST(dbo.MillisecondsInDateRange(startdt, enddt) as numeric(14,4)))/1000.0 as 'activerequesttime',
        sum(case IsNull(systemid,'0') when '0' then 0 else 1 end) as 'requestcount',
        sum(case IsNull(systemid,'0') when '0' then 0 else 1 end) as 'activerequestcount'
	FROM
		nonBusySessions
	GROUP BY
		SystemID,  
 		Zoneid,  
 		siteid,  
 		starttime
)
,
busies
AS
(
	SELECT
		t.sdt as 'starttime',
		t.edt as 'endtime',
		ab.systemid,
		ab.zoneid,
		ab.siteid,
		dbo.InlineMaxDate(t.sdt, ab.startdt) as [StartDt],
		dbo.InlineMinDate(t.edt, ab.enddt) as [EndDt],
		ab.SessionGUID,
		case when bos.BusyID is null then 0 else 1 end AS [UniqRequest]
	FROM
		ARC_Busies ab
	JOIN times t ON
		ab.StartDT <= t.edt
		AND ab.EndDT >= t.sdt
	LEFT JOIN
		BusyOnlySessions bos ON
			ab.SessionGUID = bos.SessionGUID
			AND ab.SystemId = bos.SystemId
			AND ab.ZoneId = bos.ZoneId
			AND ab.SiteId = bos.SiteId
			AND ab.StartDT = bos.StartDT
			AND ab.EndDT = bos.EndDT
	WHERE /*in case there are busies from a source that does not use sessions*/
		ab.SessionGUID IS NOT NULL
)
,
BusyStats
AS
(
	SELECT
		SystemID,  
        Zoneid,  
        siteid,  
        starttime, 
        sum(dbo.MillisecondsInDateRange(startdt, enddt))/1000.0 as 'requesttime',
        sum(CAST(dbo.MillisecondsInDateRange(startdt, enddt) as numeric(14,4)))/1000.0 as 'busyrequesttime',  
        sum(case IsNull(systemid,'0') when '0' then 0 else [UniqRequest] end) as 'requestcount',
        sum(case IsNull(systemid,'0') when '0' then 0 else 1 end) as 'busyrequestcount',
        sum(case IsNull(systemid,'0') when '0' then 0 else case when dbo.MillisecondsInDateRange( startdt, enddt) >= {2}*1000 then 1 else 0 end end) as 'unacceptablebusycount',  
        sum(case when dbo.MillisecondsInDateRange( startdt, enddt) < {2}*1000 then 0 else CAST(case when dbo.MillisecondsInDateRange( startdt, enddt) >= 1 then dbo.MillisecondsInDateRange(startdt, enddt) else 0 end as numeric(14,4))end)/1000.0 as 'unacceptablebusytime' 
	FROM
		busies
	GROUP BY
		SystemID,  
 		Zoneid,  
 		siteid,  
 		starttime
)
,
SessionsAndBusies
AS
(
    SELECT 
		ISNULL(ses.SystemID, busy.SystemId) as [SystemId],
        ISNULL(ses.Zoneid, busy.ZoneId) as [ZoneId],
        ISNULL(ses.siteid, busy.SiteId) as [SiteId],
        ISNULL(ses.starttime, busy.StartTime) as [StartTime],
		ISNULL(ses.requesttime, 0) + ISNULL(busy.requesttime, 0) as [requesttime],
		ISNULL(ses.activerequesttime, 0) as [activerequesttime],
		ISNULL(busy.busyrequesttime, 0) as [busyrequesttime],
        ISNULL(ses.requestcount, 0) +  ISNULL(busy.requestcount, 0) as [requestcount],
		ISNULL(ses.activerequestcount, 0) as [activerequestcount],
		ISNULL(busy.busyrequestcount, 0) as [busyrequestcount],
		ISNULL(busy.unacceptablebusycount, 0) as [unacceptablebusycount],
        ISNULL(busy.unacceptablebusytime, 0) as [unacceptablebusytime]
	FROM 
		NonBusySessionStats ses
    FULL OUTER JOIN
		BusyStats busy ON
		ses.SystemId = busy.SystemId
		AND ses.ZoneId = busy.ZoneId
		AND ses.SiteId = busy.SiteId
		AND ses.StartTime = busy.StartTime
)

SELECT 
    CASE WHEN {0} = 0 THEN dbo.HexToInt(detailtable.[SystemId]) ELSE detailtable.[SystemId] END as [System ID],
 	detailtable.ZoneID as [{1}],  
 	detailtable.SiteID as 'Site ID',  
 	starttime as 'Hour',  
 	requestcount as 'Total Request Count',  
 	requesttime as 'Total Requested Time',  
 	activerequestcount as 'Active Session Count',  
 	activerequesttime as 'Active Session Time',  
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
 	SessionsAndBusies as detailtable 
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
 	        SELECT TOP 1 
				starttime 
			FROM 	                   
				SessionsAndBusies
 	        where 
 	            systemid = detailtable.systemid 
 	            and zoneid = detailtable.zoneid 
 	            and siteid = detailtable.siteid 
 	        order by 
 	            requesttime desc 
 	    ) 
order by 
 	detailtable.systemid, 
 	detailtable.zoneid, 
 	detailtable.siteid";
            // The variable is typed MultiStatement, so each parameter call casts back to
            // ParamStatement to reach Params. The Add calls must stay in placeholder order, since
            // {1} and {4} act as column aliases and {2} as the busy threshold. Utilization then
            // divides active seconds by channelcount × 3600, so 7200 s over 7 channels gives about
            // 0.286. GoS is unacceptable count over active count; it is 0 when there are no
            // unacceptable busies, and 1 when there are unacceptable busies but no active
            // sessions.
            MultiStatement statement = new ParamStatement()
            {
                CommandText = sqlSource
            };

            (statement as ParamStatement).Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            (statement as ParamStatement).Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AllowNull));
            (statement as ParamStatement).Params.Add(new DbParam("@unacceptableBusyTime", unacceptableBusyTime, SqlDbType.Decimal));
            (statement as ParamStatement).Params.Add(new DbParam("@slotsPerChannel", slotsPerChannel, SqlDbType.Int));
            (statement as ParamStatement).Params.Add(new DbParam("@availableChannelsString", availableChannelsString, SqlDbType.VarChar, 100, DbParam.StringOptions.AllowNull));
            (statement as ParamStatement).Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
            // The result is the statement rendered as a string. No database call is made here, and
            // how the parameters appear in that text depends on ParamStatement.ToString.
            return statement.ToString();
        }
    }
}

/*
 * Builds the SQL text for a report of TX and RX alarms in a time window, with WACN, system, zone,
 * site, subsite and channel aliases attached. Both methods share one query body. Alarm rows come
 * from the two alarm table functions, are left-joined to the RES_ hierarchy, merged with UNION,
 * converted to seconds and ordered by time. Filtered also keeps only rows whose channel and
 * subsite are listed in RPT_ReportParameters for a source, while Unfiltered keeps every joined
 * row. Each method loads a ParamStatement with its values and returns its string form without
 * running it.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Holds no state, so the two static builders are independent and can be called in any order.
    /// </summary>
    public class ApmAlarms
    {
        /// <summary>
        /// Returns the report query limited to the selections stored under source in
        /// RPT_ReportParameters. An alarm is kept only when its ChannelUniq is among that source's
        /// Type 2 rows. Its SubsiteUniq must also be among the Type 27 rows, or its SubSite Id must
        /// be NULL. ChannelUniq comes from a left join and is NULL when no channel row matched, and
        /// NULL never passes an IN test. Such alarms are therefore dropped here but kept by
        /// Unfiltered.
        /// </summary>
        public static string Filtered
            (string source, DateTime startTime, DateTime endTime)
        {
            // The numbered placeholders line up with the order the parameters are added below: {0}
            // is the start time, {1} the end time, {2} the source and {3} the zone name. TX alarms
            // match a channel only on its Frequency, while RX alarms match on either RxFrequency
            // or Frequency. Every join is a LEFT OUTER JOIN, so an alarm with no matching system,
            // zone, site or channel still appears, and ISNULL turns its missing aliases into empty
            // strings. SubsiteUniq joins system, zone, site and subsite Uniq with dashes, so 1, 2,
            // 3 and 4 give 1-2-3-4.
            String tsql = @"
                        WITH   TXAlarms 
	                    AS 
	                    (
	                        select * from [GetTXAlarms]({0}, {1}) 
	                    ),
                        RXAlarms 
	                    AS 
	                    (
	                        select * from [GetRXAlarms]({0}, {1}) 
	                    ),
						TXChannels AS
						(
							Select DISTINCT 
								aacs.[Date and Time]
		                      , aacs.[Type of Alarm]
		                      , aacs.[Duration In Milliseconds]
		                      , aacs.WacnId AS [Wacn Id] 
		                      , aacs.SystemId AS [System Id]
		                      , ISNULL(dbo.RES_Systems.Alias, '') AS [System Alias]
		                      , aacs.ZoneId AS [Zone Id]
		                      , ISNULL(dbo.RES_Zones.Alias, '') AS [Zone Alias]
		                      , aacs.SiteId AS [Site Id]
		                      , ISNULL(dbo.RES_Sites.Alias, '') AS [Site Alias]
		                      , aacs.SubsiteId AS [SubSite Id]		  
		                      , aacs.Frequency AS [Frequency]
		                      , ISNULL(rcf.[Alias], '') AS [Frequency Alias]
			                  , CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
									CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, RES_Subsites.Uniq) as SubsiteUniq 
			                  , rcf.ChannelUniq 	
							From TXAlarms aacs 
							LEFT OUTER JOIN
							    RES_Subsites ON RES_Subsites.Id = aacs.SubsiteId 
							LEFT OUTER JOIN
							    dbo.RES_WACNs ON 
							        aacs.WacnId = dbo.RES_WACNs.ID 
							LEFT OUTER JOIN
							    dbo.RES_Systems ON 
							        dbo.RES_WACNs.Uniq = dbo.RES_Systems.WacnUniq AND 
							        aacs.SystemId = dbo.RES_Systems.ID 
							LEFT OUTER JOIN
							    dbo.RES_Zones ON 
							        dbo.RES_Zones.SystemUniq = dbo.RES_Systems.Uniq AND 
							        aacs.ZoneId = dbo.RES_Zones.ID 
							LEFT OUTER JOIN
							    dbo.RES_Sites ON 
							        dbo.RES_Sites.ZoneUniq = dbo.RES_Zones.Uniq 
							        AND aacs.SiteId = dbo.RES_Sites.ID 
							LEFT OUTER JOIN
							    dbo.RES_Channels_Full as rcf WITH (nolock) ON 
                                    rcf.SiteUniq = dbo.RES_Sites.Uniq AND 
							        aacs.Frequency = rcf.Frequency 								
						),
                        RXChannels AS
						(
							Select DISTINCT 
								aacs.[Date and Time]
		                      , aacs.[Type of Alarm]
		                      , aacs.[Duration In Milliseconds]
		                      , aacs.WacnId AS [Wacn Id] 
		                      , aacs.SystemId AS [System Id]
		                      , ISNULL(dbo.RES_Systems.Alias, '') AS [System Alias]
		                      , aacs.ZoneId AS [Zone Id]
		                      , ISNULL(dbo.RES_Zones.Alias, '') AS [Zone Alias]
		                      , aacs.SiteId AS [Site Id]
		                      , ISNULL(dbo.RES_Sites.Alias, '') AS [Site Alias]
		                      , aacs.SubsiteId AS [SubSite Id]		  
		                      , aacs.Frequency AS [Frequency]
		                      , ISNULL(rcf.[Alias], '') AS [Frequency Alias]
			                  , CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
									CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, RES_Subsites.Uniq) as SubsiteUniq 
			                  , rcf.ChannelUniq 	
							From RXAlarms aacs 
							LEFT OUTER JOIN
							    RES_Subsites ON RES_Subsites.Id = aacs.SubsiteId 
							LEFT OUTER JOIN
							    dbo.RES_WACNs ON 
							        aacs.WacnId = dbo.RES_WACNs.ID 
							LEFT OUTER JOIN
							    dbo.RES_Systems ON 
							        dbo.RES_WACNs.Uniq = dbo.RES_Systems.WacnUniq AND 
							        aacs.SystemId = dbo.RES_Systems.ID 
							LEFT OUTER JOIN
							    dbo.RES_Zones ON 
							        dbo.RES_Zones.SystemUniq = dbo.RES_Systems.Uniq AND 
							        aacs.ZoneId = dbo.RES_Zones.ID 
							LEFT OUTER JOIN
							    dbo.RES_Sites ON 
							        dbo.RES_Sites.ZoneUniq = dbo.RES_Zones.Uniq 
							        AND aacs.SiteId = dbo.RES_Sites.ID 
							LEFT OUTER JOIN
							    dbo.RES_Channels_Full as rcf WITH (nolock) ON 
                                    rcf.SiteUniq = dbo.RES_Sites.Uniq AND 
                                    --This IN condition is to allow for the TX RSSI Monitor option in GW_Connect.APM.
                                    --This option is used when APM owners hook up TX frequencies to the RSSI monitor on APM.
							        aacs.Frequency IN (rcf.RxFrequency, rcf.Frequency) 								
						),
                        Channels AS
						(
							Select *
                            FROM TXChannels
							UNION
							Select * 
							from RXChannels
                        )
	                    select Channels.[Date and Time]		                     
		                      , Channels.[Wacn Id] AS [Wacn Id] 
		                      , Channels.[System Id] AS [System Id]
		                      , Channels.[System Alias] AS [System Alias]
		                      , Channels.[Zone Id] AS [{3}]
		                      , Channels.[Zone Alias] AS [{3} Alias]
		                      , Channels.[Site Id] AS [Site Id]
		                      , Channels.[Site Alias] AS [Site Alias]
		                      , Channels.[SubSite Id] AS [SubSite Id]		  
		                      , Channels.Frequency AS [Frequency]
		                      , Channels.[Frequency Alias] AS [Frequency Alias]
                              , Channels.[Type of Alarm]
		                      , Channels.[Duration In Milliseconds] / 1000.0 as 'Duration In Seconds'
	                    from 
		                    Channels 	
							WHERE
								 (Channels.[ChannelUniq] IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
									 RPT2.Source = {2}
									 AND RPT2.Type = 2
									 AND RPT2.ID = Channels.[ChannelUniq])
									) 
								AND (Channels.SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
									 RPT27.Source = {2}
									 AND RPT27.Type = 27
									 AND RPT27.ID = Channels.SubsiteUniq)
									 OR Channels.[SubSite Id] IS NULL)
	                    Order by [Date and Time]                  
                                        ";
            // The query text and its values are collected in one statement object. No database
            // call happens in this method.
            var cmd = new ParamStatement();
            // The text still holds the numbered placeholders and the unchanged aliases of the zone
            // columns.
            cmd.CommandText = tsql;
            // The start time fills {0}, the first argument given to both GetTXAlarms and
            // GetRXAlarms, so both alarm sources share the same window.
            cmd.Params.Add(new DbParam("@startTime",
                                                  startTime, SqlDbType.DateTime));
            // The end time fills {1}, the second argument of both functions. Swapping the two Add
            // calls would swap the window bounds.
            cmd.Params.Add(new DbParam("@endTime",
                                                  endTime, SqlDbType.DateTime));
            // The source fills {2}, which appears in both RPT_ReportParameters lookups. It is sent
            // as VarChar with a length of 100.
            cmd.Params.Add(new DbParam("@source",
                                                  source, SqlDbType.VarChar, 100));
            // The zone name fills {3}, which sits inside a bracketed column alias, so it names the
            // two zone columns in the result and is not a compared value. The DynamicSqlTextParm
            // option is set for this use. The value is read from the AppBranding instance at each
            // call, so a branding change shows up the next time the query is built.
            cmd.Params.Add(new DbParam("@appBrandingZoneName",
                                                  AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096,
                                                    DbParam.StringOptions.DynamicSqlTextParm));
            // Hands back the string form of the prepared statement, with the parameters in place,
            // for the caller to run.
            return cmd.ToString();
        }

        /// <summary>
        /// Builds the same query as Filtered but without the RPT_ReportParameters conditions. Every
        /// alarm from both functions in the window is returned, including those whose channel or
        /// subsite lookup found nothing, with empty aliases.
        /// </summary>
        public static string Unfiltered
            (DateTime startTime, DateTime endTime)
        {
            // The zone name is placeholder {2} here because this method has no source parameter.
            // The TX and RX CTEs, joins and union match those in Filtered, so any change to the
            // shared part must be made in both methods to keep the two reports consistent. UNION
            // rather than UNION ALL removes rows that are identical across the TX and RX sets.
            // Dividing milliseconds by 1000.0 keeps the fraction, so 2500 becomes 2.5 seconds
            // rather than 2.
            String tsql = @"
                        WITH   TXAlarms 
	                    AS 
	                    (
	                        select * from [GetTXAlarms]({0}, {1}) 
	                    ),
                        RXAlarms 
	                    AS 
	                    (
	                        select * from [GetRXAlarms]({0}, {1}) 
	                    ),
                        TXChannels AS
						(
							Select DISTINCT 
								aacs.[Date and Time]
		                      , aacs.[Type of Alarm]
		                      , aacs.[Duration In Milliseconds]
		                      , aacs.WacnId AS [Wacn Id] 
		                      , aacs.SystemId AS [System Id]
		                      , ISNULL(dbo.RES_Systems.Alias, '') AS [System Alias]
		                      , aacs.ZoneId AS [Zone Id]
		                      , ISNULL(dbo.RES_Zones.Alias, '') AS [Zone Alias]
		                      , aacs.SiteId AS [Site Id]
		                      , ISNULL(dbo.RES_Sites.Alias, '') AS [Site Alias]
		                      , aacs.SubsiteId AS [SubSite Id]		  
		                      , aacs.Frequency AS [Frequency]
		                      , ISNULL(rcf.[Alias], '') AS [Frequency Alias]
			                  , CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
									CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, RES_Subsites.Uniq) as SubsiteUniq 
			                  , rcf.ChannelUniq 	
							From TXAlarms aacs 
							LEFT OUTER JOIN
							    RES_Subsites ON RES_Subsites.Id = aacs.SubsiteId 
							LEFT OUTER JOIN
							    dbo.RES_WACNs ON 
							        aacs.WacnId = dbo.RES_WACNs.ID 
							LEFT OUTER JOIN
							    dbo.RES_Systems ON 
							        dbo.RES_WACNs.Uniq = dbo.RES_Systems.WacnUniq AND 
							        aacs.SystemId = dbo.RES_Systems.ID 
							LEFT OUTER JOIN
							    dbo.RES_Zones ON 
							        dbo.RES_Zones.SystemUniq = dbo.RES_Systems.Uniq AND 
							        aacs.ZoneId = dbo.RES_Zones.ID 
							LEFT OUTER JOIN
							    dbo.RES_Sites ON 
							        dbo.RES_Sites.ZoneUniq = dbo.RES_Zones.Uniq 
							        AND aacs.SiteId = dbo.RES_Sites.ID 
							LEFT OUTER JOIN
							    dbo.RES_Channels_Full as rcf WITH (nolock) ON 
                                    rcf.SiteUniq = dbo.RES_Sites.Uniq AND 
							        aacs.Frequency = rcf.Frequency 								
						),
                        RXChannels AS
						(
							Select DISTINCT 
								aacs.[Date and Time]
		                      , aacs.[Type of Alarm]
		                      , aacs.[Duration In Milliseconds]
		                      , aacs.WacnId AS [Wacn Id] 
		                      , aacs.SystemId AS [System Id]
		                      , ISNULL(dbo.RES_Systems.Alias, '') AS [System Alias]
		                      , aacs.ZoneId AS [Zone Id]
		                      , ISNULL(dbo.RES_Zones.Alias, '') AS [Zone Alias]
		                      , aacs.SiteId AS [Site Id]
		                      , ISNULL(dbo.RES_Sites.Alias, '') AS [Site Alias]
		                      , aacs.SubsiteId AS [SubSite Id]		  
		                      , aacs.Frequency AS [Frequency]
		                      , ISNULL(rcf.[Alias], '') AS [Frequency Alias]
			                  , CONVERT(varchar, aacs.SystemId) + '-' + CONVERT(varchar, aacs.ZoneId) + '-' +   
									CONVERT(varchar, aacs.SiteId) + '-' + CONVERT(varchar, RES_Subsites.Uniq) as SubsiteUniq 
			                  , rcf.ChannelUniq 	
							From RXAlarms aacs 
							LEFT OUTER JOIN
							    RES_Subsites ON RES_Subsites.Id = aacs.SubsiteId 
							LEFT OUTER JOIN
							    dbo.RES_WACNs ON 
							        aacs.WacnId = dbo.RES_WACNs.ID 
							LEFT OUTER JOIN
							    dbo.RES_Systems ON 
							        dbo.RES_WACNs.Uniq = dbo.RES_Systems.WacnUniq AND 
							        aacs.SystemId = dbo.RES_Systems.ID 
							LEFT OUTER JOIN
							    dbo.RES_Zones ON 
							        dbo.RES_Zones.SystemUniq = dbo.RES_Systems.Uniq AND 
							        aacs.ZoneId = dbo.RES_Zones.ID 
							LEFT OUTER JOIN
							    dbo.RES_Sites ON 
							        dbo.RES_Sites.ZoneUniq = dbo.RES_Zones.Uniq 
							        AND aacs.SiteId = dbo.RES_Sites.ID 
							LEFT OUTER JOIN
							    dbo.RES_Channels_Full as rcf WITH (nolock) ON 
                                    rcf.SiteUniq = dbo.RES_Sites.Uniq AND 
							        aacs.Frequency IN (rcf.RxFrequency, rcf.Frequency) 								
						),
                        Channels AS
						(
							Select *
                            FROM TXChannels
							UNION
							Select * 
							from RXChannels
                        )
	                    select Channels.[Date and Time]		                    
		                      , Channels.[Wacn Id] AS [Wacn Id] 
		                      , Channels.[System Id] AS [System Id]
		                      , Channels.[System Alias] AS [System Alias]
		                      , Channels.[Zone Id] AS [{2}]
		                      , Channels.[Zone Alias] AS [{2} Alias]
		                      , Channels.[Site Id] AS [Site Id]
		                      , Channels.[Site Alias] AS [Site Alias]
		                      , Channels.[SubSite Id] AS [SubSite Id]		  
		                      , Channels.Frequency AS [Frequency]
		                      , Channels.[Frequency Alias] AS [Frequency Alias]	
                              , Channels.[Type of Alarm]
		                      , Channels.[Duration In Milliseconds] / 1000.0 as 'Duration In Seconds'
	                    from 
		                    Channels 
	                    Order by [Date and Time]
                  
                                        ";
            // Same statement setup as Filtered, but with three parameters instead of four.
            var cmd = new ParamStatement();
            cmd.CommandText = tsql;
            // Fills {0}, the start of the window given to both alarm functions.
            cmd.Params.Add(new DbParam("@startTime",
                                                  startTime, SqlDbType.DateTime));
            // Fills {1}, the end of the window. Its position in the sequence of Add calls fixes
            // the index.
            cmd.Params.Add(new DbParam("@endTime",
                                                  endTime, SqlDbType.DateTime));
            // Added third, so it fills {2}, the alias of the two zone columns. Putting a source
            // parameter before it would shift it to {3} and break the column names.
            cmd.Params.Add(new DbParam("@appBrandingZoneName",
                                                  AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096,
                                                    DbParam.StringOptions.DynamicSqlTextParm));
            // Returns the string form of the statement; running the query is left to the caller.
            return cmd.ToString();
        }
    }
}

/*
 * Builds SQL SELECT templates that total per-zone channel statistics over a time window, one
 * method for the hourly statistics table and one for the daily table. Each method picks one of two
 * templates by isFiltered, then passes it with its raw arguments to
 * GetParamStatementForByComponent and returns that result. Both templates group by SystemId and
 * ZoneId, sum the seconds and count columns, and compute Percent Usage in a correlated subquery
 * that averages per-site usage within the zone. The filtered template adds a join on
 * RPT_ReportParameters, which moves the zone header and system-ID format placeholders from {4} and
 * {5} to {6} and {7}.
 */
using System;
using GenWatchPacketClasses;
using GenWatchHelper.GwDatabase;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	public partial class SystemSummary
	{
		//For queries by zone

		public static string ZoneByHour(string source, int type, bool isFiltered, DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
		{
			// ZoneByHour reads dbo.[Modules.SystemSummary.StatisticsChannelsHour] for both the
			// totals and the Percent Usage subquery, so each result row covers one zone across
			// every hourly row in the range, not one row per hour. The window is half-open: a row
			// is kept when its timestamp is at or after {0} and strictly before {1}, so an hour
			// stamped exactly at the upper bound falls outside it.
			string cmdStatement;

			// Both templates use {0} to {3} the same way: window start, window end, the data
			// revert option compared against 0, 1 and 2, and the value tested against 1 when
			// counting channels. Only the filtered template uses {4} and {5}, for the Source and
			// Type of RPT_ReportParameters, so its remaining placeholders are numbered two higher.
			// Editing either template means keeping this numbering in step with the other.
			if (isFiltered)
			{
				// Only zones whose ZoneUniq appears as an ID in RPT_ReportParameters for the given
				// Source and Type are summed, and a zone with no such row yields no output row.
				// Percent Usage takes two steps: for each site, SUM(PercentUsage) over the window
				// is divided by the site's channel count, then those site figures are summed and
				// divided by COUNT(SiteId). With {3} not equal to 1, a site with 5 distinct
				// ChannelUniq values gets a count of 4, so a usage sum of 200 gives 50; two sites
				// at 50 and 30 give a zone value of 40.
				cmdStatement =
					@"
				SELECT 
					CASE WHEN {7} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{6}],
					NULL                        AS [Site ID],
					NULL                        AS [Channel Key],
					SUM(PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(PrivateDataSecs)        AS [Private Data Seconds],
					SUM(GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(GroupDataSecs)          AS [Group Data Seconds],
					SUM(InterconnectSecs)       AS [Interconnect Seconds],
					SUM(PrivateVoiceCount)      AS [Private Voice Count],
					SUM(PrivateDataCount)       AS [Private Data Count],
					SUM(GroupVoiceCount)        AS [Group Voice Count],
					SUM(GroupDataCount)         AS [Group Data Count],
					SUM(InterconnectCount)      AS [Interconnect Count],
					SUM(BusySecs)               AS [Busy Seconds],
					SUM(BusyCount)              AS [Busy Count],
					ISNULL(
							(SELECT SUM(a.PercentUsage)/COUNT(a.SiteId) AS PercentUsage
							 FROM (
									SELECT s.SystemId, s.ZoneId, s.SiteId, SUM(PercentUsage)/chanCount.channelCount AS PercentUsage 
									FROM dbo.[RES_Channels_Full] c 
											JOIN 
											dbo.[Modules.SystemSummary.StatisticsChannelsHour] s
											ON s.SystemId = c.SystemId AND s.ZoneId = c.ZoneId AND s.SiteId = c.SiteId AND s.ChannelKey = c.ChannelKey 
											JOIN (Select SystemId, ZoneId, SiteId, (NULLIF((COUNT(DISTINCT ChannelUniq) - CASE
																								WHEN {3} = 1 THEN 0
																								ELSE 1 END), 0)) AS channelCount 
													FROM dbo.[RES_Channels_Full]  
													WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND DataRevert = 1)    /*DataRevert Only*/
															)
													Group By SystemId, ZoneId, SiteId) AS chanCount
											ON s.systemId = chanCount.SystemId AND s.zoneId = chanCount.ZoneId AND s.siteId = chanCount.siteId
											WHERE s.timestamp >= {0} AND s.timestamp < {1}
													AND (
															({2} = 0) OR                      /*All Channels*/
															({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
															({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
														)
									GROUP BY s.SystemId, s.ZoneId, s.SiteId, chanCount.channelCount
									) a
							 WHERE a.SystemId = stat.SystemId AND a.ZoneId = stat.ZoneId
							 GROUP BY a.SystemId, a.ZoneId) , 0) as [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsHour] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {4} AND Type = {5}) rpt ON rc.ZoneUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId
				";
			}
			else
			{
				// Without the filter, every zone that has hourly rows inside the window and a
				// matching RES_Channels_Full entry is returned. The zone column header comes from
				// {4}, and {5} selects the system-ID form: when it is 0, SystemId is converted
				// with dbo.HexToInt, and any other value returns the stored SystemId unchanged.
				cmdStatement =
				   @"
				SELECT 
					CASE WHEN {5} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{4}],
					NULL                        AS [Site ID],
					NULL                        AS [Channel Key],
					SUM(PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(PrivateDataSecs)        AS [Private Data Seconds],
					SUM(GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(GroupDataSecs)          AS [Group Data Seconds],
					SUM(InterconnectSecs)       AS [Interconnect Seconds],
					SUM(PrivateVoiceCount)      AS [Private Voice Count],
					SUM(PrivateDataCount)       AS [Private Data Count],
					SUM(GroupVoiceCount)        AS [Group Voice Count],
					SUM(GroupDataCount)         AS [Group Data Count],
					SUM(InterconnectCount)      AS [Interconnect Count],
					SUM(BusySecs)               AS [Busy Seconds],
					SUM(BusyCount)              AS [Busy Count],
					ISNULL(
							(SELECT SUM(a.PercentUsage)/COUNT(a.SiteId) AS PercentUsage
							 FROM (
									SELECT s.SystemId, s.ZoneId, s.SiteId, SUM(PercentUsage)/chanCount.channelCount AS PercentUsage 
									FROM dbo.[RES_Channels_Full] c 
											JOIN 
											dbo.[Modules.SystemSummary.StatisticsChannelsHour] s
											ON s.SystemId = c.SystemId AND s.ZoneId = c.ZoneId AND s.SiteId = c.SiteId AND s.ChannelKey = c.ChannelKey 
											JOIN (Select SystemId, ZoneId, SiteId, (NULLIF((COUNT(DISTINCT ChannelUniq) - CASE
																										WHEN {3} = 1 THEN 0
																										ELSE 1 END), 0)) AS channelCount 
													FROM dbo.[RES_Channels_Full]   
													WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND DataRevert = 1)    /*DataRevert Only*/
															)
													Group By SystemId, ZoneId, SiteId) AS chanCount
											ON s.systemId = chanCount.SystemId AND s.zoneId = chanCount.ZoneId AND s.siteId = chanCount.siteId
											WHERE s.timestamp >= {0} AND s.timestamp < {1}
													AND (
															({2} = 0) OR                      /*All Channels*/
															({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
															({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
														)
									GROUP BY s.SystemId, s.ZoneId, s.SiteId, chanCount.channelCount
									) a
							 WHERE a.SystemId = stat.SystemId AND a.ZoneId = stat.ZoneId
							 GROUP BY a.SystemId, a.ZoneId) , 0) as [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsHour] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId
				";
			}

			// The chosen template goes through GetParamStatementForByComponent with the method
			// arguments unmodified. The final argument is true in every zone query shown here.
			return GetParamStatementForByComponent(source, type, isFiltered, cmdStatement, dtFrom, dtTo, dataRevOpt, systemIdFormat, isTrbo, true);
		}

		/// <summary>
		/// ZoneByDay is identical to ZoneByHour except that both the outer totals and the Percent
		/// Usage subquery read dbo.[Modules.SystemSummary.StatisticsChannelsDay]. A change to one
		/// method's SQL has to be copied to the other, and to the month and year variants, or their
		/// columns and figures will diverge.
		/// </summary>
		public static string ZoneByDay(string source, int type, bool isFiltered, DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
		{
			string cmdStatement;

			// The same isFiltered value picks the template here and is also passed to the helper
			// in the return statement.
			if (isFiltered)
			{
				// The channel count used as the divisor comes from RES_Channels_Full with no time
				// restriction, filtered only by the data revert option. It is one less than the
				// number of distinct ChannelUniq values unless {3} equals 1. NULLIF turns a count
				// of 0 into NULL, so a site with a single channel under that rule produces a NULL
				// site figure rather than a division-by-zero error. SUM ignores that NULL, but
				// COUNT(SiteId) still counts the site.
				cmdStatement =
					@"
				SELECT 
					CASE WHEN {7} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{6}],
					NULL                        AS [Site ID],
					NULL                        AS [Channel Key],
					SUM(PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(PrivateDataSecs)        AS [Private Data Seconds],
					SUM(GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(GroupDataSecs)          AS [Group Data Seconds],
					SUM(InterconnectSecs)       AS [Interconnect Seconds],
					SUM(PrivateVoiceCount)      AS [Private Voice Count],
					SUM(PrivateDataCount)       AS [Private Data Count],
					SUM(GroupVoiceCount)        AS [Group Voice Count],
					SUM(GroupDataCount)         AS [Group Data Count],
					SUM(InterconnectCount)      AS [Interconnect Count],
					SUM(BusySecs)               AS [Busy Seconds],
					SUM(BusyCount)              AS [Busy Count],
					ISNULL(
							(SELECT SUM(a.PercentUsage)/COUNT(a.SiteId) AS PercentUsage
							 FROM (
									SELECT s.SystemId, s.ZoneId, s.SiteId, SUM(PercentUsage)/chanCount.channelCount AS PercentUsage 
									FROM dbo.[RES_Channels_Full] c 
											JOIN 
											dbo.[Modules.SystemSummary.StatisticsChannelsDay] s
											ON s.SystemId = c.SystemId AND s.ZoneId = c.ZoneId AND s.SiteId = c.SiteId AND s.ChannelKey = c.ChannelKey 
											JOIN (Select SystemId, ZoneId, SiteId, (NULLIF((COUNT(DISTINCT ChannelUniq) - CASE
																								WHEN {3} = 1 THEN 0
																								ELSE 1 END), 0)) AS channelCount 
													FROM dbo.[RES_Channels_Full]   
													WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND DataRevert = 1)    /*DataRevert Only*/
															)
													Group By SystemId, ZoneId, SiteId) AS chanCount
											ON s.systemId = chanCount.SystemId AND s.zoneId = chanCount.ZoneId AND s.siteId = chanCount.siteId
											WHERE s.timestamp >= {0} AND s.timestamp < {1}
													AND (
															({2} = 0) OR                      /*All Channels*/
															({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
															({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
														)
									GROUP BY s.SystemId, s.ZoneId, s.SiteId, chanCount.channelCount
									) a
							 WHERE a.SystemId = stat.SystemId AND a.ZoneId = stat.ZoneId
							 GROUP BY a.SystemId, a.ZoneId) , 0) as [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsDay] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {4} AND Type = {5}) rpt ON rc.ZoneUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId
				";
			}
			else
			{
				// ISNULL(..., 0) reports Percent Usage as 0 in two cases: when the correlated
				// subquery finds no site rows for the zone in the window, and when every site
				// figure for the zone is NULL.
				cmdStatement =
				   @"
				SELECT 
					CASE WHEN {5} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{4}],
					NULL                        AS [Site ID],
					NULL                        AS [Channel Key],
					SUM(PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(PrivateDataSecs)        AS [Private Data Seconds],
					SUM(GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(GroupDataSecs)          AS [Group Data Seconds],
					SUM(InterconnectSecs)       AS [Interconnect Seconds],
					SUM(PrivateVoiceCount)      AS [Private Voice Count],
					SUM(PrivateDataCount)       AS [Private Data Count],
					SUM(GroupVoiceCount)        AS [Group Voice Count],
					SUM(GroupDataCount)         AS [Group Data Count],
					SUM(InterconnectCount)      AS [Interconnect Count],
					SUM(BusySecs)               AS [Busy Seconds],
					SUM(BusyCount)              AS [Busy Count],
					ISNULL(
							(SELECT SUM(a.PercentUsage)/COUNT(a.SiteId) AS PercentUsage
							 FROM (
									SELECT s.SystemId, s.ZoneId, s.SiteId, SUM(PercentUsage)/chanCount.channelCount AS PercentUsage 
									FROM dbo.[RES_Channels_Full] c 
											JOIN 
											dbo.[Modules.SystemSummary.StatisticsChannelsDay] s
											ON s.SystemId = c.SystemId AND s.ZoneId = c.ZoneId AND s.SiteId = c.SiteId AND s.ChannelKey = c.ChannelKey 
											JOIN (Select SystemId, ZoneId, SiteId, (NULLIF((COUNT(DISTINCT ChannelUniq) - CASE
																										WHEN {3} = 1 THEN 0
																										ELSE 1 END), 0)) AS channelCount 
													FROM dbo.[RES_Channels_Full]   
													WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND DataRevert = 1)    /*DataRevert Only*/
															)
													Group By SystemId, ZoneId, SiteId) AS chanCount
											ON s.systemId = chanCount.SystemId AND s.zoneId = chanCount.ZoneId AND s.siteId = chanCount.siteId
											WHERE s.timestamp >= {0} AND s.timestamp < {1}
													AND (
															({2} = 0) OR                      /*All Channels*/
															({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
															({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
														)
									GROUP BY s.SystemId, s.ZoneId, s.SiteId, chanCount.channelCount
									) a
							 WHERE a.SystemId = stat.SystemId AND a.ZoneId = stat.ZoneId
							 GROUP BY a.SystemId, a.ZoneId) , 0) as [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsDay] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId
				";
			}

			// Returns the helper's result for the daily template, called with the same arguments
			// as the hourly one.
			return GetParamStatementForByComponent(source, type, isFiltered, cmdStatement, dtFrom, dtTo, dataRevOpt, systemIdFormat, isTrbo, true);
		}
	}
}

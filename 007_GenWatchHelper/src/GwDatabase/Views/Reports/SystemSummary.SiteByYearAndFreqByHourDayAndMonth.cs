/*
 * Builds SQL query templates for a system summary report that totals call seconds, call counts,
 * busy figures and data revert figures from year, hour, day and month channel statistics tables.
 * Each method picks one of two templates. The filtered one also joins RPT_ReportParameters, so
 * only the sites or channels listed there under the given source and type are reported. The other
 * covers every channel. The chosen template, with numbered brace placeholders, is passed with all
 * the caller's inputs to GetParamStatementForByComponent, and the method returns whatever that
 * call returns. Every template keeps only rows with timestamp >= {0} and < {1}, a half-open range,
 * so adjacent ranges never count a row twice.
 */
using System;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	public partial class SystemSummary
	{
	    /// <summary>
	    /// Reports one row per system, zone and site from the yearly channel statistics. Channel
	    /// Key is fixed to NULL so the columns match the per-channel queries below. Percent Usage
	    /// is not averaged here; it is divided by a per-site channel count from a subquery. That
	    /// subquery adds placeholder {3}, which pushes the later indices up by one compared with
	    /// the Freq methods. This is also the only method here that passes true as the final
	    /// argument to the helper, so edit the index layout and that flag together.
	    /// </summary>
	    public static string SiteByYear(string source, int type, bool isFiltered,
	        DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
		{
			string strStatement;
			// In the filtered template the placeholders are {0} from, {1} to, {2} revert option,
			// {3} channel count adjustment, {4} source, {5} type, {6} header text for the ZoneId
			// column, and {7} the value compared with 0. When that value is 0, dbo.HexToInt
			// converts System ID; otherwise it is returned as stored.
			if (isFiltered)
			{
				// The report parameter join matches rc.SiteUniq, so the selection picks whole
				// sites and every matching channel row of a listed site counts. The chanCount
				// subquery counts distinct ChannelUniq per site under the same DataRevert test as
				// the outer query, so numerator and denominator cover the same channels. It
				// subtracts 1 unless {3} is 1, and NULLIF turns a zero result into NULL. For
				// example, a site with 5 matching channels and {3} not 1 gives 4, so Percent Usage
				// is SUM(PercentUsage)/4. A site with 1 channel gives 0, which becomes NULL; the
				// division then yields NULL and ISNULL reports 0 instead of failing on division by
				// zero.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {7} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{6}],
					stat.SiteId                 AS [Site ID],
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
					ISNULL(SUM(PercentUsage)/chanCount.channelCount , 0) as [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
					JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {4} AND Type = {5}) rpt ON rc.SiteUniq = rpt.Id 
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
					ON stat.systemId = chanCount.SystemId AND stat.zoneId = chanCount.ZoneId AND stat.siteId = chanCount.siteId
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, chanCount.channelCount
				";
			}
			else
			{
				// Same query as the filtered branch without the RPT_ReportParameters join, so
				// every site with statistics in range appears. Since source and type are gone, the
				// header and hex test move to {4} and {5}, while {3} keeps its role in the channel
				// count. A {2} value other than 0, 1 or 2 satisfies none of the OR branches, so
				// the query returns no rows.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {5} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{4}],
					stat.SiteId                 AS [Site ID],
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
					ISNULL(SUM(PercentUsage)/chanCount.channelCount , 0) as [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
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
					ON stat.systemId = chanCount.SystemId AND stat.zoneId = chanCount.ZoneId AND stat.siteId = chanCount.siteId
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, chanCount.channelCount
				";
			}

			// Forwards every input unchanged along with the chosen template; the final true
			// argument is the one difference from the three Freq calls.
			return GetParamStatementForByComponent(source, type, isFiltered, strStatement, dtFrom, dtTo, dataRevOpt, systemIdFormat, isTrbo, true);
		}

		/// <summary>
		/// Per-channel totals from the hourly statistics table, one row per system, zone, site and
		/// channel key. Percent Usage is the plain AVG of the hourly PercentUsage values for that
		/// channel, so readings of 20, 40 and 60 report 40. AVG skips NULLs, and ISNULL turns an
		/// all-NULL group into 0.
		/// </summary>
		public static string FreqByHour(string source, int type, bool isFiltered,
			DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
		{
			string strStatement;
			// In the filtered template the placeholders are {3} source, {4} type, {5} the ZoneId
			// column header, and {6} the value compared with 0 for hex conversion of System ID.
			// The unfiltered template drops source and type, so the header and hex test become {3}
			// and {4}.
			if (isFiltered)
			{
				// The report parameter join matches rc.ChannelUniq, so here the selection lists
				// individual channels rather than the whole sites SiteByYear selects. The inner
				// join to RES_Channels_Full drops statistics rows whose system, zone, site and
				// channel key have no channel row. The DataRevert test also reads rc, so channels
				// without such a row never appear.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {6} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{5}],
					stat.SiteId                 AS [Site ID],
					stat.ChannelKey             AS [Channel Key],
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
					ISNULL(AVG(PercentUsage), 0) AS [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsHour] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {3} AND Type = {4}) rpt ON rc.ChannelUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";
			}
			else
			{
				// Same as the filtered hourly query without the parameter join, so every channel
				// with hourly statistics in the range is reported.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {4} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{3}],
					stat.SiteId                 AS [Site ID],
					stat.ChannelKey             AS [Channel Key],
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
					ISNULL(AVG(PercentUsage), 0) AS [Percent Usage],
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
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";
			}

			// Passes false as the final argument, as FreqByDay and FreqByMonth do, matching
			// templates that have no channel count placeholder.
			return GetParamStatementForByComponent(source, type, isFiltered, strStatement, dtFrom, dtTo, dataRevOpt, systemIdFormat, isTrbo, false);
		}

		/// <summary>
		/// Same shape and placeholder layout as FreqByHour, but reads the daily statistics table.
		/// Here {0} and {1} are compared with the daily rows' timestamps, and Percent Usage
		/// averages the daily values of each channel.
		/// </summary>
		public static string FreqByDay(string source, int type, bool isFiltered,
			DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
		{
			string strStatement;
			if (isFiltered)
			{
				// Channel-level selection through rc.ChannelUniq, as in the hourly filtered query;
				// {3} and {4} are source and type.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {6} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{5}],
					stat.SiteId                 AS [Site ID],
					stat.ChannelKey             AS [Channel Key],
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
					ISNULL(AVG(PercentUsage), 0) AS [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsDay] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {3} AND Type = {4}) rpt ON rc.ChannelUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";
			}
			else
			{
				// The ISNULL around AVG is split over two lines but computes the same Percent
				// Usage as the other Freq templates; {3} and {4} are the header and the hex test.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {4} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{3}],
					stat.SiteId                 AS [Site ID],
					stat.ChannelKey             AS [Channel Key],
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
					AVG(PercentUsage)           , 0) AS [Percent Usage],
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
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";
			}

			// Final false argument, as in FreqByHour, since this template has no channel count
			// placeholder.
			return GetParamStatementForByComponent(source, type, isFiltered, strStatement, dtFrom, dtTo, dataRevOpt, systemIdFormat, isTrbo,false);
		}

		/// <summary>
		/// Same as FreqByHour against the monthly statistics table. A monthly row is kept only if
		/// its stored timestamp falls within [from, to).
		/// </summary>
		public static string FreqByMonth(string source, int type, bool isFiltered,
			DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
		{
			string strStatement;
			if (isFiltered)
			{
				// Filtered monthly query with the channel-level parameter join; placeholders
				// follow the FreqByHour filtered layout.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {6} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{5}],
					stat.SiteId                 AS [Site ID],
					stat.ChannelKey             AS [Channel Key],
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
					ISNULL(AVG(PercentUsage), 0) AS [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsMonth] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {3} AND Type = {4}) rpt ON rc.ChannelUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";
			}
			else
			{
				// Unfiltered monthly query covering every channel, with the header and hex test at
				// {3} and {4}.
				strStatement =
				    @"
				SELECT 
					CASE WHEN {4} = 0 THEN dbo.HexToInt(stat.SystemId) ELSE stat.SystemId END AS [System ID],
					stat.ZoneId                 AS [{3}],
					stat.SiteId                 AS [Site ID],
					stat.ChannelKey             AS [Channel Key],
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
					ISNULL(AVG(PercentUsage), 0) AS [Percent Usage],
					SUM(PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsMonth] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";
			}

			// Returns the helper's result for the chosen monthly template, with false as the final
			// argument like the other Freq methods.
			return GetParamStatementForByComponent(source, type, isFiltered, strStatement, dtFrom, dtTo, dataRevOpt, systemIdFormat, isTrbo,false);
		}
	}
}

/*
 * Builds SQL Server query text that totals per-channel call statistics for each timestamp bucket
 * and works out an average percent usage per channel. The totals cover voice, data, interconnect,
 * busy and data-revert seconds and counts. Each method picks one of two fixed templates: filtered
 * by the report-parameter rows chosen for a source and type, or unfiltered. The year method reads
 * a year table and the other two read an hour or a day table. The templates keep their {n}
 * placeholders unfilled and hand them, with the raw arguments, to GetParamStatementForOverTime,
 * whose result is returned.
 */
using System;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	public partial class SystemSummary
	{
		/// <summary>
		/// Year-bucketed totals where the filter narrows by site. Both the main join and the
		/// channel-count subquery match RPT_ReportParameters ID against SiteUniq, so choosing a
		/// site pulls in all of its channels. Placeholders: {0} and {1} are the half-open time
		/// range, {2} the data-revert option, {3} the flag for the site-count subtraction, and {4}
		/// and {5} the report source and type.
		/// </summary>
		public static string SiteOverTimeByYear(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, int dataRevOpt)
		{
			string sql;
			// The two templates differ only in the RPT_ReportParameters joins. Column list, time
			// range and data-revert test are identical, so an edit to one has to be copied to the
			// other to keep filtered and unfiltered results comparable.
			if (isFiltered)
			{
				#region Filtered Stmt
				// Percent Usage is the bucket's summed PercentUsage divided by the count of
				// distinct selected channels; unless {3} equals 1, the distinct site count is
				// subtracted first. Example: 10 channels across 2 sites with summed usage 400
				// gives 400/10 = 40 when {3} is 1, otherwise 400/8 = 50. NULLIF turns a zero
				// denominator into NULL so the division gives NULL instead of a divide-by-zero
				// error, and ISNULL reports that as 0.
				sql = @"
				SELECT 
					stat.[timeStamp]                 AS TimeStamp,
					SUM(stat.PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(stat.PrivateDataSecs)        AS [Private Data Seconds],
					SUM(stat.GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(stat.GroupDataSecs)          AS [Group Data Seconds],
					SUM(stat.InterconnectSecs)       AS [Interconnect Seconds],
					SUM(stat.PrivateVoiceCount)      AS [Private Voice Count],
					SUM(stat.PrivateDataCount)       AS [Private Data Count],
					SUM(stat.GroupVoiceCount)        AS [Group Voice Count],
					SUM(stat.GroupDataCount)         AS [Group Data Count],
					SUM(stat.InterconnectCount)      AS [Interconnect Count],
					SUM(stat.BusySecs)               AS [Busy Seconds],
					SUM(stat.BusyCount)              AS [Busy Count],
					ISNULL(
							SUM(stat.PercentUsage)/(NULLIF((SELECT COUNT(DISTINCT c.ChannelUniq) - CASE
																													 WHEN {3} = 1 THEN 0
																													 ELSE COUNT(DISTINCT c.SiteUniq)
																												   END
															FROM   dbo.[RES_Channels_Full] c
																   JOIN (SELECT ID
																		 FROM   RPT_ReportParameters (nolock)
																		 WHERE  Source = {4}
																				AND Type = {5}) rpt
																 ON c.SiteUniq = rpt.Id  
															WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
																)
															), 0))      , 0) AS [Percent Usage],
					SUM(stat.PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(stat.GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(stat.PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(stat.GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {4} AND Type = {5}) rpt ON rc.SiteUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
				#endregion Filtered Stmt
			}
			else
			{
				#region UnFiltered Stmt
				// Same as the filtered text but without the report-parameter joins. The
				// denominator therefore counts every channel in RES_Channels_Full that passes the
				// {2} test (0 all, 1 DataRevert = 0, 2 DataRevert = 1), whether or not it has
				// statistics in the range. Any other {2} value matches no rows. {4} and {5} don't
				// appear here, though the same arguments are still passed on.
				sql = @"
				SELECT 
					stat.[timeStamp]                 AS TimeStamp,
					SUM(stat.PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(stat.PrivateDataSecs)        AS [Private Data Seconds],
					SUM(stat.GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(stat.GroupDataSecs)          AS [Group Data Seconds],
					SUM(stat.InterconnectSecs)       AS [Interconnect Seconds],
					SUM(stat.PrivateVoiceCount)      AS [Private Voice Count],
					SUM(stat.PrivateDataCount)       AS [Private Data Count],
					SUM(stat.GroupVoiceCount)        AS [Group Voice Count],
					SUM(stat.GroupDataCount)         AS [Group Data Count],
					SUM(stat.InterconnectCount)      AS [Interconnect Count],
					SUM(stat.BusySecs)               AS [Busy Seconds],
					SUM(stat.BusyCount)              AS [Busy Count],
					ISNULL(
							SUM(stat.PercentUsage)/(NULLIF((SELECT COUNT(DISTINCT c.ChannelUniq) - CASE
																													 WHEN {3} = 1 THEN 0
																													 ELSE COUNT(DISTINCT c.SiteUniq)
																												   END
															FROM   dbo.[RES_Channels_Full] c  
															WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
																)
															), 0))      , 0) AS [Percent Usage],
					SUM(stat.PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(stat.GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(stat.PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(stat.GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
				#endregion UnFiltered Stmt
			}
			// This is the only call in these methods that passes true as the last argument; both
			// frequency methods pass false.
			return GetParamStatementForOverTime(source, type, isTrbo, isFiltered, sql, dtFrom, dtTo, dataRevOpt, true);
		}

		/// <summary>
		/// Hour-bucketed totals where the filter picks individual channels. RPT_ReportParameters ID
		/// is matched against ChannelUniq, not SiteUniq, and the denominator has no site
		/// subtraction. Source and type are therefore {3} and {4}, one index lower than in
		/// SiteOverTimeByYear.
		/// </summary>
		public static string FrequencyOverTimeByHour(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, int dataRevOpt)
		{
			string sql;
			// The filtered template limits both the summed rows and the Percent Usage denominator
			// to the chosen channels, so the average is over those channels only. Example: 4
			// channels chosen and summed usage 120 in one hour gives 120/4 = 30.
			if (isFiltered)
			{
				#region Filtered Stmt
				// Rows come from StatisticsChannelsHour and are grouped by its timeStamp, so one
				// row is returned per hour bucket in [{0}, {1}) that has data. An hour with no
				// statistics rows yields no row at all rather than a row of zeros.
				sql = @"
				SELECT 
					stat.[timeStamp]                 AS TimeStamp,
					SUM(stat.PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(stat.PrivateDataSecs)        AS [Private Data Seconds],
					SUM(stat.GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(stat.GroupDataSecs)          AS [Group Data Seconds],
					SUM(stat.InterconnectSecs)       AS [Interconnect Seconds],
					SUM(stat.PrivateVoiceCount)      AS [Private Voice Count],
					SUM(stat.PrivateDataCount)       AS [Private Data Count],
					SUM(stat.GroupVoiceCount)        AS [Group Voice Count],
					SUM(stat.GroupDataCount)         AS [Group Data Count],
					SUM(stat.InterconnectCount)      AS [Interconnect Count],
					SUM(stat.BusySecs)               AS [Busy Seconds],
					SUM(stat.BusyCount)              AS [Busy Count],
					ISNULL(
							SUM(stat.PercentUsage)/ (NULLIF((SELECT COUNT(DISTINCT c.ChannelUniq)
															FROM   dbo.[RES_Channels_Full] c
																   JOIN (SELECT ID
																		 FROM   RPT_ReportParameters (nolock)
																		 WHERE  Source = {3}
																				AND Type = {4}) rpt
																 ON c.ChannelUniq = rpt.Id  
															WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
																)
															),0))      , 0) AS [Percent Usage],
					SUM(stat.PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(stat.GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(stat.PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(stat.GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsHour] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {3} AND Type = {4}) rpt ON rc.ChannelUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
				#endregion Filtered Stmt
			}
			else
			{
				#region UnFiltered Stmt
				// Unfiltered hour template: the denominator counts every channel in
				// RES_Channels_Full that passes the data-revert test, including channels that
				// reported nothing in that hour. Those channels lower the average without adding
				// to the sum.
				sql = @"
				SELECT 
					stat.[timeStamp]                 AS TimeStamp,
					SUM(stat.PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(stat.PrivateDataSecs)        AS [Private Data Seconds],
					SUM(stat.GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(stat.GroupDataSecs)          AS [Group Data Seconds],
					SUM(stat.InterconnectSecs)       AS [Interconnect Seconds],
					SUM(stat.PrivateVoiceCount)      AS [Private Voice Count],
					SUM(stat.PrivateDataCount)       AS [Private Data Count],
					SUM(stat.GroupVoiceCount)        AS [Group Voice Count],
					SUM(stat.GroupDataCount)         AS [Group Data Count],
					SUM(stat.InterconnectCount)      AS [Interconnect Count],
					SUM(stat.BusySecs)               AS [Busy Seconds],
					SUM(stat.BusyCount)              AS [Busy Count],
					ISNULL(
							SUM(stat.PercentUsage)/(NULLIF((SELECT COUNT(DISTINCT c.ChannelUniq)
															FROM   dbo.[RES_Channels_Full] c  
															WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
																)
															),0))      , 0) AS [Percent Usage],
					SUM(stat.PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(stat.GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(stat.PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(stat.GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsHour] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
				#endregion UnFiltered Stmt
			}
			// Placeholders here run only to {4}, and false is passed last, as in
			// FrequencyOverTimeByDay.
			return GetParamStatementForOverTime(source, type, isTrbo, isFiltered, sql, dtFrom, dtTo, dataRevOpt, false);
		}

		/// <summary>
		/// Day-bucketed twin of FrequencyOverTimeByHour. Its templates differ from the hour ones
		/// only in reading StatisticsChannelsDay, so a change to columns or filters belongs in both
		/// methods.
		/// </summary>
		public static string FrequencyOverTimeByDay(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, int dataRevOpt)
		{
			string sql;
			// isFiltered chooses the template here and is also forwarded unchanged to the helper
			// along with isTrbo.
			if (isFiltered)
			{
				#region Filtered Stmt
				// The end bound stat.timestamp < {1} is exclusive, so a row stamped exactly at
				// dtTo is left out. The range passed in must reach past the last bucket wanted.
				sql = @"
				SELECT 
					stat.[timeStamp]                 AS TimeStamp,
					SUM(stat.PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(stat.PrivateDataSecs)        AS [Private Data Seconds],
					SUM(stat.GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(stat.GroupDataSecs)          AS [Group Data Seconds],
					SUM(stat.InterconnectSecs)       AS [Interconnect Seconds],
					SUM(stat.PrivateVoiceCount)      AS [Private Voice Count],
					SUM(stat.PrivateDataCount)       AS [Private Data Count],
					SUM(stat.GroupVoiceCount)        AS [Group Voice Count],
					SUM(stat.GroupDataCount)         AS [Group Data Count],
					SUM(stat.InterconnectCount)      AS [Interconnect Count],
					SUM(stat.BusySecs)               AS [Busy Seconds],
					SUM(stat.BusyCount)              AS [Busy Count],
					ISNULL(
							SUM(stat.PercentUsage)/ (NULLIF((SELECT COUNT(DISTINCT c.ChannelUniq)
															FROM   dbo.[RES_Channels_Full] c
																   JOIN (SELECT ID
																		 FROM   RPT_ReportParameters (nolock)
																		 WHERE  Source = {3}
																				AND Type = {4}) rpt
																 ON c.ChannelUniq = rpt.Id  
															WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
																)
															),0))      , 0) AS [Percent Usage],
					SUM(stat.PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(stat.GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(stat.PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(stat.GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsDay] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {3} AND Type = {4}) rpt ON rc.ChannelUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
				#endregion Filtered Stmt
			}
			else
			{
				#region UnFiltered Stmt
				// The same DataRevert checks appear twice, in the subquery on alias c and in the
				// main query on alias rc. This keeps numerator and denominator on the same
				// data-revert subset, and a new option value has to be added in both places.
				sql = @"
				SELECT 
					stat.[timeStamp]                 AS TimeStamp,
					SUM(stat.PrivateVoiceSecs)       AS [Private Voice Seconds],
					SUM(stat.PrivateDataSecs)        AS [Private Data Seconds],
					SUM(stat.GroupVoiceSecs)         AS [Group Voice Seconds],
					SUM(stat.GroupDataSecs)          AS [Group Data Seconds],
					SUM(stat.InterconnectSecs)       AS [Interconnect Seconds],
					SUM(stat.PrivateVoiceCount)      AS [Private Voice Count],
					SUM(stat.PrivateDataCount)       AS [Private Data Count],
					SUM(stat.GroupVoiceCount)        AS [Group Voice Count],
					SUM(stat.GroupDataCount)         AS [Group Data Count],
					SUM(stat.InterconnectCount)      AS [Interconnect Count],
					SUM(stat.BusySecs)               AS [Busy Seconds],
					SUM(stat.BusyCount)              AS [Busy Count],
					ISNULL(
							SUM(stat.PercentUsage)/ (NULLIF((SELECT COUNT(DISTINCT c.ChannelUniq)
															FROM   dbo.[RES_Channels_Full] c  
															WHERE   (
																({2} = 0) OR                      /*All Channels*/
																({2} = 1 AND c.DataRevert = 0) OR /*Trunked Only*/
																({2} = 2 AND c.DataRevert = 1)    /*DataRevert Only*/
																)
															),0))      , 0) AS [Percent Usage],
					SUM(stat.PrivateDataRevertSecs)  AS [Private Data Revert Seconds],
					SUM(stat.GroupDataRevertSecs)    AS [Group Data Revert Seconds],
					SUM(stat.PrivateDataRevertCount) AS [Private Data Revert Count],
					SUM(stat.GroupDataRevertCount)   AS [Group Data Revert Count]
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsDay] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
				#endregion UnFiltered Stmt
			}
			// With dtFrom later than dtTo, the WHERE clause as built matches no rows, so the query
			// returns an empty result rather than failing.
			return GetParamStatementForOverTime(source, type, isTrbo, isFiltered, sql, dtFrom, dtTo, dataRevOpt, false);
		}
	}
}

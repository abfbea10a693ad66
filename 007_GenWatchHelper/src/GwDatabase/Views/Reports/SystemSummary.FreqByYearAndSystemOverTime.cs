/*
 * Builds SQL text for channel-usage reports from the SystemSummary statistics tables. FreqByYear
 * sums each channel's yearly statistics into one row per system, zone, site and channel.
 * SystemOverTimeByHour and SystemOverTimeByDay sum every matching channel into one row per hour or
 * day timestamp. Each method picks between a filtered text, which joins RPT_ReportParameters rows
 * of the given Source and Type, and an unfiltered text without that join. The chosen text and the
 * arguments then go to GetParamStatementForByComponent or GetParamStatementForOverTime, and the
 * method returns that helper's string unchanged.
 */
#region

using System;
using GenWatchHelper.GwDatabase.Views.Reports;

#endregion

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Builds the queries for system level reports
    /// </summary>
    public partial class SystemSummary
    {

        /// <summary>
        /// Gets the parameterized statement for channel usage by year for filtered by selection reporting
        /// </summary>
        /// <param name="source">Database to use</param>
        /// <param name="type">Type of report data to use</param>
        /// <param name="isFiltered">Whether to filter to a selection of ids</param>
        /// <param name="dtFrom">Start Date</param>
        /// <param name="dtTo">End Date</param>
        /// <param name="isTrbo">to indicate trbo system</param>
        /// <param name="dataRevOpt">Which channel types to use</param>
        /// <param name="systemIdFormat">Decimal or Hex system Id</param>
        /// <returns>SQL Query String with parameters embedded in string</returns>
        public static string FreqByYear(string source, int type, bool isFiltered, DateTime dtFrom, DateTime dtTo, bool isTrbo, int dataRevOpt, SystemIdFormats systemIdFormat)
        {
            // Passed as the last argument of GetParamStatementForByComponent in both branches; the
            // over-time methods below pass true in the matching place, named includeTrboParam.
            bool all = false;
            // Assigned in each branch of the if, so it is always set by the return.
            string query;

            // isFiltered picks the text with the RPT_ReportParameters join, which keeps only
            // channels whose ChannelUniq is listed for the given Source and Type. The flag itself
            // is also handed to the helper.
            if (isFiltered)
            {
                // Each row is one channel, with its sums taken over every yearly row in the range.
                // For example, two yearly rows inside [{0}, {1}) are added into one; the start is
                // kept and the end excluded. {2} selects 0 for all channels, 1 for DataRevert = 0
                // and 2 for DataRevert = 1, and any other value matches no row. {5} is spliced in
                // as the zone column's heading. When {6} is 0, SystemId goes through dbo.HexToInt;
                // any other value keeps it as stored. Percent Usage is the plain average, or 0
                // when every value is null.
                string localSql = @"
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat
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

                // Same arguments as the unfiltered branch except the text. This text expects {3}
                // and {4} for Source and Type, {5} for the zone heading and {6} for the ID format.
                query = GetParamStatementForByComponent(
                    source,
                    type,
                    isFiltered,
                    localSql,
                    dtFrom,
                    dtTo,
                    dataRevOpt,
                    systemIdFormat,
                    isTrbo,
                    all);
            }
            else
            {
                // Without the report-parameter join, every channel in RES_Channels_Full that
                // matches a statistics row counts. The Source and Type slots are gone, so the zone
                // heading and ID format move down to {3} and {4}, while the date and channel-type
                // slots keep {0} to {2}.
                string localSql = @"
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat
				JOIN dbo.[RES_Channels_Full] rc ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.SystemId, stat.ZoneId, stat.SiteId, stat.ChannelKey
				";

                // Same call as the filtered branch; here isFiltered is false, in step with this
                // text's shorter set of placeholders.
                query = GetParamStatementForByComponent(
                    source,
                    type,
                    isFiltered,
                    localSql,
                    dtFrom,
                    dtTo,
                    dataRevOpt,
                    systemIdFormat,
                    isTrbo,
                    all);
            }

            // query comes from exactly one of the two helper calls above.
            return query;
        }

        /// <summary>
        /// Gets the parameterized statement for system usage over time by hour
        /// </summary>
        /// <param name="source">Database to use</param>
        /// <param name="type">Type of report data to use</param>
        /// <param name="isTrbo">to indicate trbo system</param>
        /// <param name="isFiltered"> indicating if it is just one system or many</param>
        /// <param name="dtFrom">Start Date</param>
        /// <param name="dtTo">End Date</param>
        /// <param name="dataRevOpt">Which channels types to use</param>
        /// <returns>SQL Query String with parameters embedded in string</returns>
        public static string SystemOverTimeByHour(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, int dataRevOpt)
        {
            // Passed as includeTrboParam in both branches, where FreqByYear passes false in the
            // matching place.
            bool all = true;

            // The over-time texts read the statistics and channel tables with (nolock), so they
            // take no shared locks and may count rows that are not yet committed.
            string query;
            // The filtered text joins RPT_ReportParameters on SystemUniq, so only channels of the
            // listed systems count, both in the sums and in the Percent Usage divisor.
            if (isFiltered) // system uniquey is passed in
            { 
            // Each row is one hour, summed over all matching channels. Percent Usage divides the
            // hour's summed PercentUsage by a count from a separate subquery over the same systems
            // and channel type: distinct channels, minus distinct sites unless {3} = 1. For
            // example, with 12 channels on 3 sites and {3} = 0, the divisor is 9, so a summed
            // usage of 180 gives 20; with {3} = 1 it is 12, giving 15. A zero divisor becomes NULL
            // through NULLIF, and the column then reads 0.
            string localSql = @"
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
																 ON c.SystemUniq = rpt.Id  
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsHour] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {4} AND Type = {5}) rpt ON rc.SystemUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
            // The filtered text uses {4} and {5} for Source and Type, both in the main join and in
            // the divisor subquery.
            query = GetParamStatementForOverTime(
                source: source,
                type: type,
                isTrbo: isTrbo,
                isFiltered: isFiltered,
                sql: localSql,
                dtFrom: dtFrom,
                dtTo: dtTo,
                dataRevOpt: dataRevOpt,
                includeTrboParam: all);
            
            }
            // no system id passed in 
            else 
            {
                // Without the join, the divisor counts every channel in RES_Channels_Full across
                // all systems that matches {2}, and the sums take every statistics row in range;
                // the slots stop at {3}. A channel with no row in an hour adds nothing to the sum
                // but still counts in the divisor, which lowers the average.
                string localSql = @"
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
            // Same call as the filtered branch; here isFiltered is false and the text lacks the
            // Source and Type slots.
            query = GetParamStatementForOverTime(
                source: source,
                type: type,
                isTrbo: isTrbo,
                isFiltered: isFiltered,
                sql: localSql,
                dtFrom: dtFrom,
                dtTo: dtTo,
                dataRevOpt: dataRevOpt,
                includeTrboParam: all);

            }

            // Returns the helper's string unchanged.
            return query;
        }

        /// <summary>
        /// Gets the parameterized statement for system usage over time by day
        /// </summary>
        /// <param name="source">Database to use</param>
        /// <param name="type">Type of report data to use</param>
        /// <param name="isTrbo">to indicate trbo system</param>
        /// <param name="isFiltered"> indicating if it is just one system or many</param>
        /// <param name="dtFrom">Start Date</param>
        /// <param name="dtTo">End Date</param>
        /// <param name="dataRevOpt">Which channels types to use</param>
        /// <returns>SQL Query String with parameters embedded in string</returns>
        public static string SystemOverTimeByDay(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, int dataRevOpt)
        {
            // Passed as includeTrboParam, as in SystemOverTimeByHour.
            bool all = true;

            string query;

            // Mirrors SystemOverTimeByHour branch for branch. Only the statistics table changes,
            // to StatisticsChannelsDay, so each row is one day's timestamp.
            if (isFiltered) // system uniquey is passed in
            {
                // Same Percent Usage rule as the hourly text: summed daily PercentUsage over
                // distinct channels, minus distinct sites unless {3} = 1, and 0 when that count is
                // 0. For example, with 8 channels on 2 sites and {3} = 0, a summed usage of 60
                // gives 60 / 6 = 10.
                string localSql = @"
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
																 ON c.SystemUniq = rpt.Id  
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsDay] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				JOIN (Select ID FROM RPT_ReportParameters (nolock) WHERE Source = {4} AND Type = {5}) rpt ON rc.SystemUniq = rpt.Id 
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
				";
                // Here rpt.Id is matched against SystemUniq, as in the hourly text, while
                // FreqByYear matches it against ChannelUniq, so the same Source and Type rows
                // select differently in the two reports.
                query = GetParamStatementForOverTime(
                    source: source,
                    type: type,
                    isTrbo: isTrbo,
                    isFiltered: isFiltered,
                    sql: localSql,
                    dtFrom: dtFrom,
                    dtTo: dtTo,
                    dataRevOpt: dataRevOpt,
                    includeTrboParam: all);
            }
            // no system id passed in 
            else
            {
                // Unfiltered daily text: no report-parameter join and no {4} or {5} slots, and the
                // divisor counts channels of every system that matches {2}.
                string localSql = @"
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
                // Same call as the filtered branch, with isFiltered false and the shorter text.
                query = GetParamStatementForOverTime(
                    source: source,
                    type: type,
                    isTrbo: isTrbo,
                    isFiltered: isFiltered,
                    sql: localSql,
                    dtFrom: dtFrom,
                    dtTo: dtTo,
                    dataRevOpt: dataRevOpt,
                    includeTrboParam: all);

            }

            // Returns the helper's string unchanged.
            return query;


        }
    }
}

/*
 * Builds parameterized SQL for the frequency-over-time report. It returns one row per stored
 * timestamp of the monthly or yearly channel statistics table, with channel activity totals summed
 * across the selected channels. Each public builder picks one of two texts: one limited to
 * channels listed in RPT_ReportParameters for the given source and type, and one covering every
 * channel. It then hands that text to GetParamStatementForOverTime, which attaches the parameters
 * and returns the statement as a string. The order in which the helpers add parameters fixes what
 * each {n} placeholder in the texts means, so texts and helpers have to change together.
 * GetParamStatementForByComponent does the same job for the site and system reports, adding a zone
 * label and an ID format.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    public partial class SystemSummary
    {
		/// <summary>
		/// Creates a query for Frequency Over Time by Month
		/// </summary>
		public static string FrequencyOverTimeByMonth(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, Int32 dataRevOpt)
		{
			// The {n} placeholders follow the order in which GetParamStatementForOverTime adds
			// parameters: {0} is dtFrom, {1} is dtTo and {2} is the data-revert option. Only the
			// filtered text uses {3} for source and {4} for type.
			string sql;
			// Filtering joins RES_Channels_Full to the IDs in RPT_ReportParameters on ChannelUniq.
			// Only channels picked for this source and type add to the sums and to the Percent
			// Usage divisor.
			if (isFiltered)
			{
				// Percent Usage divides each timestamp's summed PercentUsage by the count of
				// distinct selected channels in RES_Channels_Full, counted without the time
				// window; channels at 20, 40 and 60 give 120 / 3 = 40. NULLIF turns a zero count
				// into NULL so the division yields NULL rather than a divide-by-zero error, and
				// ISNULL shows that as 0. Option {2} keeps all channels for 0, DataRevert = 0 for
				// 1 and DataRevert = 1 for 2; any other value matches no channel and returns no
				// rows. The window keeps a row at dtFrom but not one at dtTo.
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsMonth] stat (nolock)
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
			}
			else
			{
				// Unfiltered text with the same columns and window but no RPT_ReportParameters
				// join. The Percent Usage divisor counts every channel passing the data-revert
				// option, and {3} and {4} never appear.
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsMonth] stat (nolock)
				JOIN dbo.[RES_Channels_Full] rc (nolock) ON stat.systemId = rc.SystemId AND stat.zoneId = rc.ZoneId AND stat.siteId = rc.SiteId AND stat.channelKey = rc.ChannelKey
				WHERE stat.timestamp >= {0} AND stat.timestamp < {1}
						AND (
							 ({2} = 0) OR                      /*All Channels*/
							 ({2} = 1 AND rc.DataRevert = 0) OR /*Trunked Only*/
							 ({2} = 2 AND rc.DataRevert = 1)    /*DataRevert Only*/
							)
				GROUP BY stat.timeStamp 
            ";
			}

			// includeTrboParam is false, so isTrbo is not added and source and type stay on {3}
			// and {4}. Passing true would shift them to {4} and {5}, and the filtered text would
			// then read the wrong values.
			return GetParamStatementForOverTime(source, type, isTrbo, isFiltered, sql, dtFrom, dtTo, dataRevOpt, false);
		}

		/// <summary>
		/// Creates a query for Frequency Over Time by Year
		/// </summary>
		public static string FrequencyOverTimeByYear(string source, int type, bool isTrbo, bool isFiltered, DateTime dtFrom, DateTime dtTo, Int32 dataRevOpt)
		{
			// Follows the same steps as FrequencyOverTimeByMonth but reads the yearly statistics
			// table, so each output row is one stored yearly timestamp.
			string sql;
			if (isFiltered)
			{
				// Filtered yearly text, equal to the monthly filtered text except for the
				// statistics table, so both reports return the same column names in the same
				// order.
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
				FROM   dbo.[Modules.SystemSummary.StatisticsChannelsYear] stat (nolock)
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
			}
			else
			{
				// Unfiltered yearly text, matching the monthly unfiltered text apart from the
				// table it reads.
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
			}

			// As in the monthly builder, isTrbo is left out so that the filtered text's {3} and
			// {4} fall on source and type.
			return GetParamStatementForOverTime(source, type, isTrbo, isFiltered, sql, dtFrom, dtTo, dataRevOpt, false);
		}

		/*Query Utilities*/
		private static string GetParamStatementForByComponent(string source, int type, bool isFiltered, string sql, DateTime dtFrom, DateTime dtTo, Int32 dataRevOpt, SystemIdFormats systemIdFormat, bool isTrbo, bool includeTrboParam = true)
		{
			// Parameters are added in an order the site and system texts depend on: {0} dtFrom,
			// {1} dtTo, {2} the data-revert option and {3} isTrbo. Only when filtered, {4} source
			// and {5} type follow, and then the zone label and the system ID format. That is why
			// filtered texts use {6} and {7} for those last two while unfiltered texts use {4} and
			// {5}.
			var stmt = new ParamStatement();
			stmt.CommandText = sql;
			stmt.Params.Add(new DbParam("@dtFrom", dtFrom, SqlDbType.DateTime));
			stmt.Params.Add(new DbParam("@dtTo", dtTo, SqlDbType.DateTime));
			stmt.Params.Add(new DbParam("@dataRev", dataRevOpt, SqlDbType.Int));
			// Every caller in these files passes true; leaving @isTrbo out would move every later
			// placeholder down by one.
			if (includeTrboParam)
				stmt.Params.Add(new DbParam("@isTrbo", isTrbo, SqlDbType.Bit));
			if (isFiltered)
			{
				// Source goes in as VarChar of length 100 and type as Int. When these two are
				// absent, the zone label and ID format move up to {4} and {5}.
				stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 100));
				stmt.Params.Add(new DbParam("@type", type, SqlDbType.Int));
			}
			// The branding zone name becomes the header of the zone column ([{6}] or [{4}] in the
			// texts). It is passed with the AutoAppendTickMarks and EncodeTick string options.
			stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoAppendTickMarks | DbParam.StringOptions.EncodeTick));
			// In the texts, a format of 0 sends SystemId through dbo.HexToInt, and any other value
			// returns SystemId as stored.
			stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Callers get the statement's string form, not the ParamStatement itself.
			return stmt.ToString();
		}

		/// <summary>
		/// Over-time counterpart of GetParamStatementForByComponent. It adds the same leading
		/// parameters but no zone label or ID format, because the over-time texts have no system,
		/// zone or site columns.
		/// </summary>
		private static string GetParamStatementForOverTime(string source, int type, bool isTrbo, bool isFiltered, string sql, DateTime dtFrom, DateTime dtTo, Int32 dataRevOpt, bool includeTrboParam = true)
		{
			var stmt = new ParamStatement();
			stmt.CommandText = sql;
			stmt.Params.Add(new DbParam("@dtFrom", dtFrom, SqlDbType.DateTime));
			stmt.Params.Add(new DbParam("@dtTo", dtTo, SqlDbType.DateTime));
			stmt.Params.Add(new DbParam("@dataRev", dataRevOpt, SqlDbType.Int));
			// Both over-time builders pass false here, so for them source and type are {3} and
			// {4}.
			if (includeTrboParam)
				stmt.Params.Add(new DbParam("@isTrbo", isTrbo, SqlDbType.Bit));
			if (isFiltered)
			{
				stmt.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 100));
				stmt.Params.Add(new DbParam("@type", type, SqlDbType.Int));
			}
			return stmt.ToString();
		}
	}
}

/*
 * Builds SQL text for reports of group call, busy and reject activity per talkgroup per site,
 * either for one window or for each stored time slice. Every method takes the same path: a
 * constant query with numbered placeholders, DbParams added to a ParamStatement in placeholder
 * order, then ToString. All the queries share one shape: a talkgroup list drawn from alias history
 * and the archive views, left-joined to overall totals and to per-talkgroup aggregates. Filtered
 * methods read talkgroup and site lists from RPT_ReportParameters, and time-based ones read slices
 * from RPT_TempTimeRanges. Both are keyed by a source string, and their rows must be stored before
 * the query runs.
 */
using System;
using System.Data;

using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	/// <summary>
	/// Holds only static builders and keeps no state between calls. The eight methods differ along
	/// three choices: one window or one row set per time slice, all talkgroups and sites or only
	/// those listed for a source, and whether a final Count of Rejects column is returned. Each
	/// call reads AppBranding.Instance.ZoneName afresh, so the zone column header follows that
	/// setting at the moment the text is built.
	/// </summary>
	public class ActivitiesByTalkgroupBySiteOverTime
	{
		#region Summary Filtered

		/// <summary>
		/// Returns one row per talkgroup alias and site for the window from startTime to endTime.
		/// Only talkgroups and sites listed in RPT_ReportParameters under source are kept: Type 10
		/// rows hold talkgroup Uniq values and Type 6 rows hold site Uniq values. The lists also
		/// restrict the records behind every total, so shares are measured against the listed
		/// talkgroups and sites only. If either list is empty for the source, every IN test fails
		/// and no rows come back. Total Time and Total Busy Time carry one window-wide value,
		/// repeated on every row.
		/// </summary>
		public static string SummaryFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// The Talkgroups derived table is a UNION of two sources. The first takes alias
			// history rows and left-joins the talkgroup only when the alias DT lies between the
			// window bounds. Outside the window the talkgroup columns come back NULL, DisplayID
			// NOT LIKE '' evaluates to unknown, and the WHERE drops those rows along with empty
			// display IDs. Sites join on SystemUniq alone, so each alias row repeats for every
			// site of its system: three sites give three rows. The second source lists talkgroups
			// seen in the call, busy or reject archives with a nonzero Talkgroup.
			const string dbString = @"SELECT 
					CONVERT(DATETIME,{1},121) AS 'Date and Time', 
					CASE WHEN {3} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
					Talkgroups.ZoneId AS [{4}],	
					Talkgroups.SiteId AS 'Site ID',
					ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
					Talkgroups.DisplayId AS 'Talkgroup', 
					Talkgroups.Alias AS 'Talkgroup Alias', 
					ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
					ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
					ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
					CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
					ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
					ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
					ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
					ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
					ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
					ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
					ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
					ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time',
					ISNULL(Rejects.CountOfRejects,0) AS 'Count of Rejects' 
				FROM 
				(
					(	
						SELECT 
							RES_Talkgroups_Full.SystemId,
							RES_Sites_Full.ZoneId,
							RES_Sites_Full.ID AS 'SiteId',	
							RES_Sites_Full.Alias AS 'SiteAlias',		   
							DisplayId,		   
							RES_Talkgroup_Aliases.Alias AS 'Alias', 
							Location,	 
							Agency	 
						FROM
							( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
							LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121)
							LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
						WHERE  
							DisplayID NOT LIKE '' AND
							(
								Res_Talkgroups_Full.Uniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 	
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Res_Talkgroups_Full.Uniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND	RPT6.ID = SiteUniq
								)
							) 
					)   
					UNION 
					(
						SELECT 
							ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
							ARC_TGs.ZoneId,
							ARC_TGs.SiteId, 
							ARC_TGs.Site_Alias, 
							ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
							ISNULL(Alias, 'N/A' ) AS Alias, 
							ISNULL(Location, 'N/A' ) AS Location, 
							ISNULL(Agency, 'N/A' ) AS Agency 
						FROM 
							(
								SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
							) AS ARC_TGs 
							FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
						WHERE  
							(
								Uniq IN    
								(	
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Uniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)
					)
				) AS Talkgroups	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND
						[Group] = 1 AND
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						) 
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
				) AS CallTotals ON CONVERT(DATETIME,{1},121) = CONVERT(DATETIME,{1},121)
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND
						[Group] = 1 AND
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						)
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
				) AS BusyTotals ON CONVERT(DATETIME,{1},121) = CONVERT(DATETIME,{1},121) 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalGroupTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121) THEN 1 ELSE 0 END) AS 'GroupCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND 
						[Group] = 1 AND 
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						)
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
					GROUP BY 
						SystemId, 
						ZoneId, 
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS CallsTable ON CallsTable.SystemId = Talkgroups.SystemId  
						AND CallsTable.ZoneId = Talkgroups.ZoneId 
						AND CallsTable.SiteId = Talkgroups.SiteId
						AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
						AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalGroupBusyTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121) THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND 
						[Group] = 1 AND 
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						) 
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
					GROUP BY 
						SystemId,
						ZoneId,
						SiteId, 
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS BusiesTable ON BusiesTable.SystemId = Talkgroups.SystemId 
						AND BusiesTable.ZoneId = Talkgroups.ZoneId 
						AND BusiesTable.SiteId = Talkgroups.SiteId
						AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
						AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						COUNT(dt) AS 'CountOfRejects' 
					FROM 
						Arc_RejectReasons_ReportView 
					WHERE 
						dt >= CONVERT(DATETIME,{1},121) AND dt <= CONVERT(DATETIME,{2},121) AND
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						)
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
					GROUP BY 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS Rejects ON Rejects.SystemId = Talkgroups.SystemId 
						AND Rejects.ZoneId = Talkgroups.ZoneId 
						AND Rejects.SiteId = Talkgroups.SiteId
						AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
						AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
				ORDER BY 
					Talkgroups.ZoneId,
					Talkgroups.SiteId,
					Talkgroups.DisplayId";
			
			// ParamStatement pairs the query text with an ordered parameter list. Each {n}
			// placeholder in dbString stands for the parameter added at position n below, so here
			// {0} is source, {1} startTime, {2} endTime, {3} systemIdFormat and {4} the zone name.
			// Inserting or reordering an Add call shifts every later placeholder, and the query
			// must be renumbered to match.
			ParamStatement summaryFilteredStatement = new ParamStatement
			{
				CommandText = dbString
			};
			// Fills {0}, which appears in every RPT_ReportParameters subquery, including the one
			// on the archive side of the talkgroup list. There the test runs against the Uniq of
			// RES_Talkgroups_Full, which the full outer join leaves NULL for talkgroups found only
			// in the archives, so those talkgroups never reach a filtered report. The list tables
			// are read with the NOLOCK hint, so they take no shared locks. The value is declared
			// as VarChar with size 140.
			summaryFilteredStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
			// Fills {1}, the window start. An archive record qualifies when Startdt <= end and
			// EndDT > start. In a 10:00 to 11:00 window, a call ending exactly at 10:00 is left
			// out, while one starting exactly at 11:00 is kept. The same value, converted with
			// style 121, is repeated as 'Date and Time' on every row. It also serves as the
			// constant in the CallTotals and BusyTotals join predicates.
			summaryFilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {2}, the window end. GroupCount and GroupBusyCount add 1 only for records
			// whose StartDT lies between the bounds, both ends included. A call from 09:58 to
			// 10:03 in a 10:00 to 11:00 window passes the overlap test and feeds Total Group Time,
			// but it adds 0 to the count. AVG and MAX run on the raw startdt and enddt, so the
			// average and longest figures describe whole records even when only part of a record
			// falls inside the window.
			summaryFilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {3}, sent as an Int taken from the enum value. When it equals 0, the System ID
			// column is Talkgroups.SystemId passed through dbo.HexToInt; any other value returns
			// the stored SystemId unchanged. The CASE compares with the integer 0, so the enum
			// members must keep their numeric values for the switch to hold.
			summaryFilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {4}, which appears only as the bracketed alias of the zone column, so the
			// column header follows AppBranding.Instance.ZoneName. It is declared as VarChar with
			// size 4096 and StringOptions.UseGivenSize, unlike @source, which gives only a size.
			summaryFilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			// Returns the ParamStatement's string form rather than the statement object, so
			// callers receive a single string.
			return summaryFilteredStatement.ToString();
		}

		#endregion
		

		#region Summary Unfiltered
		
		/// <summary>
		/// Returns SummaryFiltered's 22 columns for the window from startTime to endTime across
		/// every talkgroup and site, so it takes no source and reads no RPT_ReportParameters rows.
		/// The archive side of the talkgroup list has no time test. Every nonzero talkgroup ever
		/// recorded at a site in the call, busy or reject views appears, with zero figures if it
		/// had no activity in the window. Call and busy aggregates keep only records with [Group] =
		/// 1, while the talkgroup list does not test that flag.
		/// </summary>
		public static string SummaryUnfiltered(DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// CallTotals and BusyTotals each return a single row summed over all group records
			// that overlap the window. Their join predicate compares the window start with itself,
			// so it always holds and that one row is attached to every talkgroup row. '% Group
			// Time' is TotalGroupTime divided by TotalTime, or 0 when TotalTime is 0. With 30.0
			// seconds out of 120.0 it gives 0.25, a ratio rather than a value scaled by 100. '%
			// Group Busy Time' instead replaces a zero divisor with 1. Dividing by the literal
			// 1000.0 keeps the sums decimal rather than integer.
			const string dbString = @"SELECT 
					CONVERT(DATETIME,{0},121) AS 'Date and Time', 
					CASE WHEN {2} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
					ISNULL(CONVERT(VARCHAR(30), Talkgroups.ZoneId), 'N/A') AS [{3}],	
					ISNULL(CONVERT(VARCHAR(30), Talkgroups.SiteId), 'N/A') AS 'Site ID',
					ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
					Talkgroups.DisplayId AS 'Talkgroup', 
					Talkgroups.Alias AS 'Talkgroup Alias', 
					ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
					ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
					ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
					CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
					ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
					ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
					ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
					ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
					ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
					ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
					ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
					ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time',
					ISNULL(Rejects.CountOfRejects,0) AS 'Count of Rejects' 
				FROM 
				(
					(	
						SELECT 
							RES_Talkgroups_Full.SystemId,
							RES_Sites_Full.ZoneId,
							RES_Sites_Full.ID AS 'SiteId',	 
							RES_Sites_Full.Alias AS 'SiteAlias',	 
							DisplayId,		   
							RES_Talkgroup_Aliases.Alias AS 'Alias', 
							Location,	 
							Agency	 
						FROM
							( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
							LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{0},121) AND CONVERT(DATETIME,{1},121)
							LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
						WHERE  
							DisplayID NOT LIKE '' 
					)   
					UNION 
					(
						SELECT 
							ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
							ARC_TGs.ZoneId,
							ARC_TGs.SiteId, 
							ARC_TGs.Site_Alias,
							ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
							ISNULL(Alias, 'N/A' ) AS Alias, 
							ISNULL(Location, 'N/A' ) AS Location, 
							ISNULL(Agency, 'N/A' ) AS Agency 
						FROM 
							(
								SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
							) AS ARC_TGs 
							FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
					)
				) AS Talkgroups	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND
						[Group] = 1 
				) AS CallTotals ON CONVERT(DATETIME,{0},121) = CONVERT(DATETIME,{0},121)
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND
						[Group] = 1 
				) AS BusyTotals ON CONVERT(DATETIME,{0},121) = CONVERT(DATETIME,{0},121) 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalGroupTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{0},121) AND CONVERT(DATETIME,{1},121) THEN 1 ELSE 0 END) AS 'GroupCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND 
						[Group] = 1 
					GROUP BY 
						SystemId, 
						ZoneId, 
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS CallsTable ON CallsTable.SystemId = Talkgroups.SystemId 
						AND CallsTable.ZoneId = Talkgroups.ZoneId 
						AND CallsTable.SiteId = Talkgroups.SiteId 
						AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
						AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalGroupBusyTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{0},121) AND CONVERT(DATETIME,{1},121) THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND
						[Group] = 1 
					GROUP BY 
						SystemId,
						ZoneId,
						SiteId, 
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS BusiesTable ON BusiesTable.SystemId = Talkgroups.SystemId 
						AND BusiesTable.ZoneId = Talkgroups.ZoneId 
						AND BusiesTable.SiteId = Talkgroups.SiteId
						AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
						AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						COUNT(dt) AS 'CountOfRejects' 
					FROM 
						Arc_RejectReasons_ReportView 
					WHERE 
						dt >= CONVERT(DATETIME,{0},121) AND dt <= CONVERT(DATETIME,{1},121) 
					GROUP BY 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS Rejects ON Rejects.SystemId = Talkgroups.SystemId 
						AND Rejects.ZoneId = Talkgroups.ZoneId 
						AND Rejects.SiteId = Talkgroups.SiteId
						AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
						AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
				ORDER BY 
					Talkgroups.ZoneId,
					Talkgroups.SiteId,
					Talkgroups.DisplayId";
			
			// With no source parameter, the numbering starts at the window: {0} is startTime, {1}
			// endTime, {2} systemIdFormat and {3} the zone name, one lower than in the filtered
			// builders. SQL copied between the two forms needs every placeholder renumbered.
			ParamStatement summaryUnfilteredStatement = new ParamStatement
			{
				CommandText = dbString
			};
			// Fills {0}. Besides the overlap tests, it bounds the reject count: Rejects counts
			// records whose dt lies between start and end, both ends included. A reject logged
			// exactly at the window start or end is therefore counted. Reject records are not
			// tested against [Group] as calls and busies are.
			summaryUnfilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {1}. CallsTable, BusiesTable and Rejects group archive records by system,
			// zone, site, display ID and alias, where the display ID is GroupDisplayId or
			// Talkgroup when that is NULL. They join back where the alias matches or the grouped
			// alias is ''. A record with no GroupAlias therefore matches every alias row with the
			// same display ID. If aliases A and B both fall in the window, that record's time,
			// counts and rejects appear on both rows.
			summaryUnfilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {2}. As in the filtered summary, 0 routes System ID through dbo.HexToInt and
			// other values leave it as stored. Because the value is substituted into a CASE that
			// is evaluated per row, every row of one result uses the same form.
			summaryUnfilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {3}, the zone column header. Talkgroups that exist only in RES_Talkgroups_Full
			// survive the full outer join with NULL ZoneId and SiteId. The zone and site columns
			// are converted to VARCHAR(30) so that ISNULL can show 'N/A', which makes their values
			// text here. ORDER BY still sorts on Talkgroups.ZoneId as stored.
			summaryUnfilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			
			// Returns the string form of the four-parameter statement.
			return summaryUnfilteredStatement.ToString();
		}

		#endregion


		#region Summary Trbo Filtered

		/// <summary>
		/// Returns the filtered single-window report without the Count of Rejects column, 21
		/// columns in all. It takes the same source, window, format and zone name parameters as
		/// SummaryFiltered. Reject archives still feed the talkgroup list through
		/// ARC_RejectReasons_ReportView. A listed talkgroup whose only archive records are rejects
		/// still gets a row, with zero call and busy figures.
		/// </summary>
		public static string SummaryTrboFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// On the archive side, a NULL Alias, Location or Agency becomes 'N/A', while the
			// alias-history side passes them through as stored. The outer select then maps both ''
			// and NULL to 'None' for Location and Agency, and maps a NULL site alias to ''. UNION
			// removes only rows that are equal in every column. A talkgroup whose alias, location
			// or agency differs between the two sources therefore appears once from each side.
			const string dbString = @"SELECT 
					CONVERT(DATETIME,{1},121) AS 'Date and Time', 
					CASE WHEN {3} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
					Talkgroups.ZoneId AS [{4}],	
					Talkgroups.SiteId AS 'Site ID', 
					ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias',
					Talkgroups.DisplayId AS 'Talkgroup', 
					Talkgroups.Alias AS 'Talkgroup Alias', 
					ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
					ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
					ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
					CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
					ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
					ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
					ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
					ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
					ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
					ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
					ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
					ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time'
				FROM 
				(
					(	
						SELECT 
							RES_Talkgroups_Full.SystemId,
							RES_Sites_Full.ZoneId,
							RES_Sites_Full.ID AS 'SiteId',
							RES_Sites_Full.Alias AS 'SiteAlias',		   
							DisplayId,		   
							RES_Talkgroup_Aliases.Alias AS 'Alias', 
							Location,	 
							Agency	 
						FROM
							( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
							LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121)
							LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
						WHERE  
							DisplayID NOT LIKE '' AND
							(
								Res_Talkgroups_Full.Uniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 	
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Res_Talkgroups_Full.Uniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND	RPT6.ID = SiteUniq
								)
							) 
					)   
					UNION 
					(
						SELECT 
							ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
							ARC_TGs.ZoneId,
							ARC_TGs.SiteId, 
							ARC_TGs.Site_Alias,
							ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
							ISNULL(Alias, 'N/A' ) AS Alias, 
							ISNULL(Location, 'N/A' ) AS Location, 
							ISNULL(Agency, 'N/A' ) AS Agency 
						FROM 
							(
								SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0   
							) AS ARC_TGs 
							FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
						WHERE  
							(
								Uniq IN    
								(	
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Uniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)
					)
				) AS Talkgroups	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND
						[Group] = 1 AND
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						) 
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
				) AS CallTotals ON CONVERT(DATETIME,{1},121) = CONVERT(DATETIME,{1},121)
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND
						[Group] = 1 AND
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						)
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
				) AS BusyTotals ON CONVERT(DATETIME,{1},121) = CONVERT(DATETIME,{1},121) 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalGroupTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121) THEN 1 ELSE 0 END) AS 'GroupCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND 
						[Group] = 1 AND 
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						)
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
					GROUP BY 
						SystemId, 
						ZoneId, 
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS CallsTable ON CallsTable.SystemId = Talkgroups.SystemId  
						AND CallsTable.ZoneId = Talkgroups.ZoneId 
						AND CallsTable.SiteId = Talkgroups.SiteId
						AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
						AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{1},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{2},121)))/1000.0) AS 'TotalGroupBusyTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121) THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{2},121) AND EndDT > CONVERT(DATETIME,{1},121) AND 
						[Group] = 1 AND 
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						) 
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
					GROUP BY 
						SystemId,
						ZoneId,
						SiteId, 
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS BusiesTable ON BusiesTable.SystemId = Talkgroups.SystemId 
						AND BusiesTable.ZoneId = Talkgroups.ZoneId 
						AND BusiesTable.SiteId = Talkgroups.SiteId
						AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
						AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						COUNT(dt) AS 'CountOfRejects' 
					FROM 
						Arc_RejectReasons_ReportView 
					WHERE 
						dt >= CONVERT(DATETIME,{1},121) AND dt <= CONVERT(DATETIME,{2},121) AND
						(
							GroupUniq IN    
							(
								SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
								RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
							)
						)
						AND
						(
							SiteUniq IN
							(
								SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
								RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
							)
						)  
					GROUP BY 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS Rejects ON Rejects.SystemId = Talkgroups.SystemId 
						AND Rejects.ZoneId = Talkgroups.ZoneId 
						AND Rejects.SiteId = Talkgroups.SiteId
						AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
						AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
				ORDER BY 
					Talkgroups.ZoneId,
					Talkgroups.SiteId,
					Talkgroups.DisplayId";
			
			// Builds the statement with the same five placeholders as SummaryFiltered: {0} source,
			// {1} start, {2} end, {3} format and {4} zone name.
			ParamStatement summaryTrboFilteredStatement = new ParamStatement
			{ CommandText = dbString };
			// Fills {0}. The archive side of the talkgroup list tests only the Type 10 and Type 6
			// lists, never the window. A listed talkgroup recorded at any time in the call, busy
			// or reject views gets a row, with zero figures when it had no activity between
			// startTime and endTime.
			summaryTrboFilteredStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
			// Fills {1}. Alias history counts only when its DT lies between start and end, so a
			// talkgroup whose alias rows all fall outside the window drops from the alias side of
			// the list. It can still come back through the archive side with its archive values.
			summaryTrboFilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {2}, the upper bound both for the overlap test (Startdt <= end) and for the
			// inclusive StartDT range behind the call and busy counts.
			summaryTrboFilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {3}. The value travels as SqlDbType.Int, and only its comparison with 0
			// matters to the query.
			summaryTrboFilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {4}, the zone header, read from AppBranding.Instance.ZoneName on each call.
			summaryTrboFilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			// Returns the statement as a string. Readers of its result get 21 columns, so code
			// that reads columns by position must not expect Count of Rejects here.
			return summaryTrboFilteredStatement.ToString();
		}

		#endregion


		#region Summary Trbo Unfiltered
		
		/// <summary>
		/// Returns the unfiltered single-window report without the reject count: every talkgroup
		/// and site, 21 columns, four parameters and no source. It combines SummaryUnfiltered's
		/// 'N/A' handling of zone and site with SummaryTrboFiltered's column list.
		/// </summary>
		public static string SummaryTrboUnfiltered(DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// Because nothing is filtered, CallTotals and BusyTotals sum every group call and busy
			// record overlapping the window across all systems and sites, and each share is taken
			// against those sums. A talkgroup with 60 seconds of calls against 600 seconds overall
			// shows 0.1. Talkgroups from RES_Talkgroups_Full with no archive rows carry NULL zone
			// and site. The aggregate joins compare SiteId and ZoneId with =, which never holds
			// against NULL, so all their figures are 0.
			const string dbString = @"SELECT 
					CONVERT(DATETIME,{0},121) AS 'Date and Time', 
					CASE WHEN {2} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
					ISNULL(CONVERT(VARCHAR(30), Talkgroups.ZoneId), 'N/A') AS [{3}],	
					ISNULL(CONVERT(VARCHAR(30), Talkgroups.SiteId), 'N/A') AS 'Site ID', 
					ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
					Talkgroups.DisplayId AS 'Talkgroup', 
					Talkgroups.Alias AS 'Talkgroup Alias', 
					ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
					ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
					ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
					CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
					ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
					ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
					ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
					ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
					ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
					ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
					ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
					ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
					ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time'
				FROM 
				(
					(	
						SELECT 
							RES_Talkgroups_Full.SystemId,
							RES_Sites_Full.ZoneId,
							RES_Sites_Full.ID AS 'SiteId',	
							RES_Sites_Full.Alias AS 'SiteAlias',		   
							DisplayId,		   
							RES_Talkgroup_Aliases.Alias AS 'Alias', 
							Location,	 
							Agency	 
						FROM
							( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
							LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{0},121) AND CONVERT(DATETIME,{1},121)
							LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
						WHERE  
							DisplayID NOT LIKE ''
					)   
					UNION 
					(
						SELECT 
							ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
							ARC_TGs.ZoneId,
							ARC_TGs.SiteId, 
							ARC_TGs.Site_Alias,
							ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
							ISNULL(Alias, 'N/A' ) AS Alias, 
							ISNULL(Location, 'N/A' ) AS Location, 
							ISNULL(Agency, 'N/A' ) AS Agency 
						FROM 
							(
								SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
								UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
							) AS ARC_TGs 
							FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
					)
				) AS Talkgroups	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND
						[Group] = 1 
				) AS CallTotals ON CONVERT(DATETIME,{0},121) = CONVERT(DATETIME,{0},121)
				LEFT OUTER JOIN 
				(	
					SELECT 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND
						[Group] = 1 
				) AS BusyTotals ON CONVERT(DATETIME,{0},121) = CONVERT(DATETIME,{0},121) 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalGroupTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{0},121) AND CONVERT(DATETIME,{1},121) THEN 1 ELSE 0 END) AS 'GroupCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
					FROM 
						Arc_Calls_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND 
						[Group] = 1 
					GROUP BY 
						SystemId, 
						ZoneId, 
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS CallsTable ON CallsTable.SystemId = Talkgroups.SystemId 
						AND CallsTable.ZoneId = Talkgroups.ZoneId 
						AND CallsTable.SiteId = Talkgroups.SiteId 
						AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
						AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, CONVERT(DATETIME,{0},121)), dbo.InlineMinDate(EndDT, CONVERT(DATETIME,{1},121)))/1000.0) AS 'TotalGroupBusyTime', 
						SUM(CASE WHEN StartDT between CONVERT(DATETIME,{0},121) AND CONVERT(DATETIME,{1},121) THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
						AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
						MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
					FROM 
						Arc_Busies_ReportView 
					WHERE 
						Startdt <= CONVERT(DATETIME,{1},121) AND EndDT > CONVERT(DATETIME,{0},121) AND
						[Group] = 1 
					GROUP BY 
						SystemId,
						ZoneId,
						SiteId, 
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS BusiesTable ON BusiesTable.SystemId = Talkgroups.SystemId 
						AND BusiesTable.ZoneId = Talkgroups.ZoneId 
						AND BusiesTable.SiteId = Talkgroups.SiteId
						AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
						AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
				LEFT OUTER JOIN 
				(	
					SELECT 
						SystemId,
						ZoneId,
						Siteid, 
						ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
						ISNULL(GroupAlias, '') AS GroupAlias, 
						COUNT(dt) AS 'CountOfRejects' 
					FROM 
						Arc_RejectReasons_ReportView 
					WHERE 
						dt >= CONVERT(DATETIME,{0},121) AND dt <= CONVERT(DATETIME,{1},121) 
					GROUP BY 
						SystemId, 
						ZoneId,
						SiteId,
						ISNULL(GroupDisplayId,Talkgroup), 
						ISNULL(GroupAlias, '') 
				) AS Rejects ON Rejects.SystemId = Talkgroups.SystemId 
						AND Rejects.ZoneId = Talkgroups.ZoneId 
						AND Rejects.SiteId = Talkgroups.SiteId
						AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
						AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
				ORDER BY 
					Talkgroups.ZoneId,
					Talkgroups.SiteId,
					Talkgroups.DisplayId";
			
			// Four placeholders again: {0} start, {1} end, {2} format and {3} zone name.
			ParamStatement summaryTrboUnfilteredStatement = new ParamStatement
			{CommandText = dbString};
			// Fills {0}. It bounds alias history, the overlap tests and the count ranges, and it
			// is echoed as 'Date and Time'.
			summaryTrboUnfilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {1}. The talkgroup list excludes Talkgroup 0, but the totals do not test
			// Talkgroup, so time from such records still enters TotalTime and TotalBusyTime.
			summaryTrboUnfilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {2}, the System ID switch; only 0 selects dbo.HexToInt.
			summaryTrboUnfilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {3}, the zone column header taken from AppBranding.
			summaryTrboUnfilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			
			// Returns the statement as a string.
			return summaryTrboUnfilteredStatement.ToString();
		}

		#endregion


		#region Time Based Filtered

		/// <summary>
		/// Returns the filtered report split into time slices: one row per talkgroup alias, site
		/// and slice. The slices are the rows of RPT_TempTimeRanges with Source equal to source and
		/// Type -1. Both those slices and the RPT_ReportParameters lists must be stored under the
		/// same source before the query runs. startTime and endTime choose which slices appear and
		/// bound the alias history. Activity in each slice is measured against that slice's own sdt
		/// and edt.
		/// </summary>
		public static string TimeBasedFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// The ThisQueryTempTimeTable CTE holds the slices. The talkgroup list is left-joined
			// to every slice with sdt <= end and edt >= start. That predicate names no talkgroup
			// column, so each talkgroup row repeats once per slice: 12 talkgroup rows and 24
			// overlapping slices give 288 rows. If no slice overlaps, each talkgroup keeps one row
			// with a NULL 'Date and Time', and since DateHour = NULL never holds, all its figures
			// come out 0. Rows are sorted by slice start, then zone, site and display ID.
			const string dbString = @"WITH
					ThisQueryTempTimeTable (sdt, edt) 
					AS 
					( 
						SELECT sdt, edt  
						FROM  
							RPT_TempTimeRanges 
						WHERE  
							[Source] = {0}  
							AND [Type] = -1 
					)
					SELECT 
						ThisQueryTempTimeTable.sdt As 'Date and Time', 
						CASE WHEN {3} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
						Talkgroups.ZoneId AS [{4}],	
						Talkgroups.SiteId AS 'Site ID', 
						ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
						Talkgroups.DisplayId AS 'Talkgroup', 
						Talkgroups.Alias AS 'Talkgroup Alias', 
						ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
						ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
						ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
						CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
						ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
						ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
						ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
						ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
						ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
						ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
						ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
						ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time',
						ISNULL(Rejects.CountOfRejects,0) AS 'Count of Rejects' 
					FROM 
					(
						(	
							SELECT 
								RES_Talkgroups_Full.SystemId,
								RES_Sites_Full.ZoneId,
								RES_Sites_Full.ID AS 'SiteId',	
								RES_Sites_Full.Alias AS 'SiteAlias', 		   
								DisplayId,		   
								RES_Talkgroup_Aliases.Alias AS 'Alias', 
								Location,	 
								Agency	 
							FROM
								( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
								LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121)
								LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
							WHERE  
								DisplayID NOT LIKE '' AND
								(
									Res_Talkgroups_Full.Uniq IN    
									(
										SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 	
										RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Res_Talkgroups_Full.Uniq
									)
								)
								AND
								(
									SiteUniq IN
									(
										SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
										RPT6.Source = {0} AND RPT6.Type = 6 AND	RPT6.ID = SiteUniq
									)
								) 
						)   
						UNION 
						(
							SELECT 
								ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
								ARC_TGs.ZoneId,
								ARC_TGs.SiteId, 
								ARC_TGs.Site_Alias, 
								ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
								ISNULL(Alias, 'N/A' ) AS Alias, 
								ISNULL(Location, 'N/A' ) AS Location, 
								ISNULL(Agency, 'N/A' ) AS Agency 
							FROM 
								(
									SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
								) AS ARC_TGs 
								FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
							WHERE  
								(
									Uniq IN    
									(	
										SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
										RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Uniq
									)
								)
								AND
								(
									SiteUniq IN
									(
										SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
										RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
									)
								)
						)
					) AS Talkgroups	
					LEFT OUTER JOIN
					ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= CONVERT(DATETIME,{2},121) and ThisQueryTempTimeTable.edt >= CONVERT(DATETIME,{1},121)
					LEFT OUTER JOIN 
					(	
						SELECT
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1 AND
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							) 
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)
						GROUP BY
							ThisQueryTempTimeTable.sdt  
					) AS CallTotals ON CallTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1 AND
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)
						GROUP BY
							ThisQueryTempTimeTable.sdt   
					) AS BusyTotals ON BusyTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT,edt))/1000.0) AS 'TotalGroupTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END) AS 'GroupCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1 AND 
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)  
						GROUP BY
							ThisQueryTempTimeTable.sdt, 
							SystemId, 
							ZoneId, 
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS CallsTable ON CallsTable.DateHour = ThisQueryTempTimeTable.sdt
							AND CallsTable.SystemId = Talkgroups.SystemId  
							AND CallsTable.ZoneId = Talkgroups.ZoneId 
							AND CallsTable.SiteId = Talkgroups.SiteId
							AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
							AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour',
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalGroupBusyTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1 AND 
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							) 
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)  
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId,
							ZoneId,
							SiteId, 
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS BusiesTable ON BusiesTable.DateHour = ThisQueryTempTimeTable.sdt
							AND BusiesTable.SystemId = Talkgroups.SystemId 
							AND BusiesTable.ZoneId = Talkgroups.ZoneId 
							AND BusiesTable.SiteId = Talkgroups.SiteId
							AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
							AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							COUNT(dt) AS 'CountOfRejects' 
						FROM 
							Arc_RejectReasons_ReportView 
							JOIN ThisQueryTempTimeTable ON DT BETWEEN ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
						WHERE 
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)  
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS Rejects ON Rejects.DateHour = ThisQueryTempTimeTable.sdt
							AND Rejects.SystemId = Talkgroups.SystemId 
							AND Rejects.ZoneId = Talkgroups.ZoneId 
							AND Rejects.SiteId = Talkgroups.SiteId
							AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
							AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
					ORDER BY 
						ThisQueryTempTimeTable.sdt,
						Talkgroups.ZoneId,
						Talkgroups.SiteId,
						Talkgroups.DisplayId";
			
			// Uses the same five placeholders as the filtered summary; {0} now also selects the
			// slices in the CTE.
			ParamStatement timeBasedFilteredStatement = new ParamStatement
			{CommandText = dbString};
			// Fills {0}, which serves both the CTE's RPT_TempTimeRanges rows and the Type 10 and
			// Type 6 lists. With no Type -1 rows for the source, every talkgroup row has a NULL
			// slice and zero figures.
			timeBasedFilteredStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
			// Fills {1}. Unlike in the summaries, the activity subqueries do not test records
			// against it. CallTotals, BusyTotals and the per-talkgroup aggregates join records to
			// every slice of the source. The window limits the output only through the outer join
			// on slices and the alias DT test.
			timeBasedFilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {2}. A record joins a slice when sdt <= EndDT and edt > StartDT, so a call
			// from 10:50 to 11:10 joins both the 10:00 to 11:00 slice and the 11:00 to 12:00
			// slice. Its time in each slice is summed after StartDT and EndDT are paired with that
			// slice's sdt and edt through dbo.InlineMaxDate and dbo.InlineMinDate. Because AVG and
			// MAX use the whole record, the call's full length enters the average and longest
			// figures of both slices.
			timeBasedFilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {3}; 0 selects dbo.HexToInt for System ID. The slice totals join on DateHour,
			// which is the slice's sdt, so each slice's shares divide by that slice's own totals
			// rather than by one window-wide figure.
			timeBasedFilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {4}, the zone column header. Rejects are counted in a slice when DT lies
			// between sdt and edt, both ends included.
			timeBasedFilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			// Returns the per-slice statement as a string.
			return timeBasedFilteredStatement.ToString();
		}

		#endregion

		
		#region Time Based Unfiltered
		
		/// <summary>
		/// Returns the per-slice report for all talkgroups and sites, including the Count of
		/// Rejects column. source still matters: it fills {0} and picks the RPT_TempTimeRanges
		/// slices, although no RPT_ReportParameters lists are read. Unlike SummaryUnfiltered, the
		/// placeholder numbering therefore matches the filtered builders.
		/// </summary>
		public static string TimeBasedUnfiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// Without the lists, CallTotals and BusyTotals sum all group records that overlap each
			// slice, and Rejects counts every reject in each slice. Talkgroups present only in
			// RES_Talkgroups_Full keep NULL zone and site, which the VARCHAR(30) conversions show
			// as 'N/A'. Their activity joins never match, so they show zeros in every slice.
			const string dbString = @"WITH
					ThisQueryTempTimeTable (sdt, edt) 
					AS 
					( 
						SELECT sdt, edt  
						FROM  
							RPT_TempTimeRanges 
						WHERE  
							[Source] = {0}  
							AND [Type] = -1 
					)
					SELECT 
						ThisQueryTempTimeTable.sdt As 'Date and Time', 
						CASE WHEN {3} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
						ISNULL(CONVERT(VARCHAR(30), Talkgroups.ZoneId), 'N/A') AS [{4}],	
						ISNULL(CONVERT(VARCHAR(30), Talkgroups.SiteId), 'N/A') AS 'Site ID', 
						ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
						Talkgroups.DisplayId AS 'Talkgroup', 
						Talkgroups.Alias AS 'Talkgroup Alias', 
						ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
						ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
						ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
						CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
						ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
						ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
						ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
						ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
						ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
						ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
						ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
						ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time',
						ISNULL(Rejects.CountOfRejects,0) AS 'Count of Rejects' 
					FROM 
					(
						(	
							SELECT 
								RES_Talkgroups_Full.SystemId,
								RES_Sites_Full.ZoneId,
								RES_Sites_Full.ID AS 'SiteId',	
								RES_Sites_Full.Alias AS 'SiteAlias', 		   
								DisplayId,		   
								RES_Talkgroup_Aliases.Alias AS 'Alias', 
								Location,	 
								Agency	 
							FROM
								( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
								LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121)
								LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
							WHERE  
								DisplayID NOT LIKE ''
						)   
						UNION 
						(
							SELECT 
								ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
								ARC_TGs.ZoneId,
								ARC_TGs.SiteId, 
								ARC_TGs.Site_Alias, 
								ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
								ISNULL(Alias, 'N/A' ) AS Alias, 
								ISNULL(Location, 'N/A' ) AS Location, 
								ISNULL(Agency, 'N/A' ) AS Agency 
							FROM 
								(
									SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
								) AS ARC_TGs 
								FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
						)
					) AS Talkgroups	
					LEFT OUTER JOIN
					ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= CONVERT(DATETIME,{2},121) and ThisQueryTempTimeTable.edt >= CONVERT(DATETIME,{1},121)
					LEFT OUTER JOIN 
					(	
						SELECT
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1
						GROUP BY
							ThisQueryTempTimeTable.sdt  
					) AS CallTotals ON CallTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1 
						GROUP BY
							ThisQueryTempTimeTable.sdt   
					) AS BusyTotals ON BusyTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT,edt))/1000.0) AS 'TotalGroupTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END) AS 'GroupCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1 
						GROUP BY
							ThisQueryTempTimeTable.sdt, 
							SystemId, 
							ZoneId, 
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS CallsTable ON CallsTable.DateHour = ThisQueryTempTimeTable.sdt
							AND CallsTable.SystemId = Talkgroups.SystemId  
							AND CallsTable.ZoneId = Talkgroups.ZoneId 
							AND CallsTable.SiteId = Talkgroups.SiteId
							AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
							AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour',
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalGroupBusyTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1  
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId,
							ZoneId,
							SiteId, 
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS BusiesTable ON BusiesTable.DateHour = ThisQueryTempTimeTable.sdt
							AND BusiesTable.SystemId = Talkgroups.SystemId 
							AND BusiesTable.ZoneId = Talkgroups.ZoneId 
							AND BusiesTable.SiteId = Talkgroups.SiteId
							AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
							AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							COUNT(dt) AS 'CountOfRejects' 
						FROM 
							Arc_RejectReasons_ReportView 
							JOIN ThisQueryTempTimeTable ON DT BETWEEN ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS Rejects ON Rejects.DateHour = ThisQueryTempTimeTable.sdt
							AND Rejects.SystemId = Talkgroups.SystemId 
							AND Rejects.ZoneId = Talkgroups.ZoneId 
							AND Rejects.SiteId = Talkgroups.SiteId
							AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
							AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
					ORDER BY 
						ThisQueryTempTimeTable.sdt,
						Talkgroups.ZoneId,
						Talkgroups.SiteId,
						Talkgroups.DisplayId";

			// Uses five placeholders, in the same order as TimeBasedFiltered.
			ParamStatement timeBasedUnfilteredStatement = new ParamStatement
			{CommandText = dbString};
			// Fills {0}; its only use in this query is the CTE that reads slices of Type -1.
			timeBasedUnfilteredStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
			// Fills {1}. It limits alias history, and a slice is kept when its edt is at or after
			// this start.
			timeBasedUnfilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {2}. A slice is kept when its sdt is at or before this end, so a slice
			// starting exactly at the window end still appears.
			timeBasedUnfilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {3}, compared with 0 to choose the System ID form.
			timeBasedUnfilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {4}, which names the zone column.
			timeBasedUnfilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			// Returns the statement as a string.
			return timeBasedUnfilteredStatement.ToString();
		}

		#endregion


		#region Time Based Trbo Filtered

		/// <summary>
		/// Returns the filtered per-slice report without Count of Rejects, giving 21 columns per
		/// talkgroup, site and slice. The slices come from RPT_TempTimeRanges and the talkgroup and
		/// site lists from RPT_ReportParameters, all under source. It pairs TimeBasedFiltered's
		/// slicing with SummaryTrboFiltered's column list.
		/// </summary>
		public static string TimeBasedTrboFiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// Each per-talkgroup aggregate carries DateHour, the slice's sdt, in its GROUP BY and
			// its join, so figures from one slice never land on another slice's row. The shares
			// divide by the slice totals of the listed talkgroups and sites. A talkgroup with 45.0
			// seconds of calls in a slice whose listed group calls total 180.0 seconds shows 0.25.
			// If a slice's busy total is 0, the busy share is the talkgroup's busy time divided by
			// 1.
			const string dbString = @"WITH
					ThisQueryTempTimeTable (sdt, edt) 
					AS 
					( 
						SELECT sdt, edt  
						FROM  
							RPT_TempTimeRanges 
						WHERE  
							[Source] = {0}  
							AND [Type] = -1 
					)
					SELECT 
						ThisQueryTempTimeTable.sdt As 'Date and Time', 
						CASE WHEN {3} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
						Talkgroups.ZoneId AS [{4}],	
						Talkgroups.SiteId AS 'Site ID',
						ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
						Talkgroups.DisplayId AS 'Talkgroup', 
						Talkgroups.Alias AS 'Talkgroup Alias', 
						ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
						ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
						ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
						CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
						ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
						ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
						ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
						ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
						ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
						ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
						ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
						ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time' 
					FROM 
					(
						(	
							SELECT 
								RES_Talkgroups_Full.SystemId,
								RES_Sites_Full.ZoneId,
								RES_Sites_Full.ID AS 'SiteId',
								RES_Sites_Full.Alias AS 'SiteAlias',		   
								DisplayId,		   
								RES_Talkgroup_Aliases.Alias AS 'Alias', 
								Location,	 
								Agency	 
							FROM
								( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
								LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121)
								LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
							WHERE  
								DisplayID NOT LIKE '' AND
								(
									Res_Talkgroups_Full.Uniq IN    
									(
										SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 	
										RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Res_Talkgroups_Full.Uniq
									)
								)
								AND
								(
									SiteUniq IN
									(
										SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
										RPT6.Source = {0} AND RPT6.Type = 6 AND	RPT6.ID = SiteUniq
									)
								) 
						)   
						UNION 
						(
							SELECT 
								ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
								ARC_TGs.ZoneId,
								ARC_TGs.SiteId, 
								ARC_TGs.Site_Alias,
								ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
								ISNULL(Alias, 'N/A' ) AS Alias, 
								ISNULL(Location, 'N/A' ) AS Location, 
								ISNULL(Agency, 'N/A' ) AS Agency 
							FROM 
								(
									SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
								) AS ARC_TGs 
								FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
							WHERE  
								(
									Uniq IN    
									(	
										SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
										RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = Uniq
									)
								)
								AND
								(
									SiteUniq IN
									(
										SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
										RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
									)
								)
						)
					) AS Talkgroups	
					LEFT OUTER JOIN
					ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= CONVERT(DATETIME,{2},121) and ThisQueryTempTimeTable.edt >= CONVERT(DATETIME,{1},121)
					LEFT OUTER JOIN 
					(	
						SELECT
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1 AND
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							) 
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)
						GROUP BY
							ThisQueryTempTimeTable.sdt  
					) AS CallTotals ON CallTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1 AND
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)
						GROUP BY
							ThisQueryTempTimeTable.sdt   
					) AS BusyTotals ON BusyTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT,edt))/1000.0) AS 'TotalGroupTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END) AS 'GroupCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1 AND 
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)  
						GROUP BY
							ThisQueryTempTimeTable.sdt, 
							SystemId, 
							ZoneId, 
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS CallsTable ON CallsTable.DateHour = ThisQueryTempTimeTable.sdt
							AND CallsTable.SystemId = Talkgroups.SystemId  
							AND CallsTable.ZoneId = Talkgroups.ZoneId 
							AND CallsTable.SiteId = Talkgroups.SiteId
							AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
							AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour',
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalGroupBusyTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1 AND 
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							) 
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)  
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId,
							ZoneId,
							SiteId, 
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS BusiesTable ON BusiesTable.DateHour = ThisQueryTempTimeTable.sdt
							AND BusiesTable.SystemId = Talkgroups.SystemId 
							AND BusiesTable.ZoneId = Talkgroups.ZoneId 
							AND BusiesTable.SiteId = Talkgroups.SiteId
							AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
							AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							COUNT(dt) AS 'CountOfRejects' 
						FROM 
							Arc_RejectReasons_ReportView 
							JOIN ThisQueryTempTimeTable ON DT BETWEEN ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
						WHERE 
							(
								GroupUniq IN    
								(
									SELECT ID FROM RPT_ReportParameters AS RPT10 (NOLOCK) WHERE 
									RPT10.Source = {0} AND RPT10.Type = 10 AND RPT10.ID = GroupUniq
								)
							)
							AND
							(
								SiteUniq IN
								(
									SELECT ID FROM RPT_ReportParameters AS RPT6 (NOLOCK) WHERE
									RPT6.Source = {0} AND RPT6.Type = 6 AND RPT6.ID = SiteUniq
								)
							)  
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS Rejects ON Rejects.DateHour = ThisQueryTempTimeTable.sdt
							AND Rejects.SystemId = Talkgroups.SystemId 
							AND Rejects.ZoneId = Talkgroups.ZoneId 
							AND Rejects.SiteId = Talkgroups.SiteId
							AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
							AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
					ORDER BY 
						ThisQueryTempTimeTable.sdt,
						Talkgroups.ZoneId,
						Talkgroups.SiteId,
						Talkgroups.DisplayId";
			
			// Uses the same placeholder order as the other time-based builders.
			ParamStatement timeBasedTrboFilteredStatement = new ParamStatement
			{CommandText = dbString};
			// Fills {0}. The slices and both lists are keyed by it, so they must all be stored
			// under the same string.
			timeBasedTrboFilteredStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
			// Fills {1}, which bounds alias DT and slice selection.
			timeBasedTrboFilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {2}, the other bound of both.
			timeBasedTrboFilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {3}; 0 selects dbo.HexToInt.
			timeBasedTrboFilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {4}, the zone header.
			timeBasedTrboFilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			// Returns the statement as a string; readers of its result get 21 columns.
			return timeBasedTrboFilteredStatement.ToString();
		}

		#endregion

		
		#region Time Based Trbo Unfiltered
		
		/// <summary>
		/// Returns the per-slice report for all talkgroups and sites, without Count of Rejects.
		/// source selects only the slices, and the other parameters keep the filtered numbering, so
		/// {1} and {2} are the window.
		/// </summary>
		public static string TimeBasedTrboUnfiltered(string source, DateTime startTime, DateTime endTime, SystemIdFormats systemIdFormat)
		{
			// The inner UNION of the three archive views removes repeats, so a talkgroup with
			// calls, busies and rejects at one site adds one archive-side row. Records join slices
			// without any window test, so a slice that lies partly outside startTime to endTime
			// still has its activity measured across the whole slice. Only slices that overlap the
			// window reach the output.
			const string dbString = @"WITH
					ThisQueryTempTimeTable (sdt, edt) 
					AS 
					( 
						SELECT sdt, edt  
						FROM  
							RPT_TempTimeRanges 
						WHERE  
							[Source] = {0}  
							AND [Type] = -1 
					)
					SELECT 
						ThisQueryTempTimeTable.sdt As 'Date and Time', 
						CASE WHEN {3} = 0 THEN dbo.HexToInt(Talkgroups.[SystemId]) ELSE Talkgroups.[SystemId] END AS 'System ID', 
						ISNULL(CONVERT(VARCHAR(30), Talkgroups.ZoneId), 'N/A') AS [{4}],	
						ISNULL(CONVERT(VARCHAR(30), Talkgroups.SiteId), 'N/A') AS 'Site ID', 
						ISNULL(Talkgroups.SiteAlias, '') AS 'Site Alias', 
						Talkgroups.DisplayId AS 'Talkgroup', 
						Talkgroups.Alias AS 'Talkgroup Alias', 
						ISNULL(CASE WHEN Talkgroups.Location = '' THEN NULL ELSE Talkgroups.Location END, 'None') AS 'Location', 
						ISNULL(CASE WHEN Talkgroups.Agency = '' THEN NULL ELSE Talkgroups.Agency END, 'None') AS 'Agency', 
						ISNULL(CallsTable.TotalGroupTime,0) AS 'Total Group Time', 
						CASE ISNULL(CallTotals.TotalTime,0) WHEN 0 THEN 0 ELSE ISNULL(CallsTable.TotalGroupTime,0)/ISNULL(CallTotals.TotalTime,0) END AS '% Group Time', 
						ISNULL(CallsTable.GroupCount,0) AS 'Group Count', 
						ISNULL(CallsTable.AvgGroupTime,0) AS 'Avg Group Time', 
						ISNULL(CallsTable.LongestCallTime,0) AS 'Longest Call Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0) AS 'Total Group Busy Time', 
						ISNULL(BusiesTable.TotalGroupBusyTime,0)/CASE ISNULL(BusyTotals.TotalBusyTime,0) WHEN 0 THEN 1 ELSE ISNULL(BusyTotals.TotalBusyTime,0) END AS '% Group Busy Time', 
						ISNULL(BusiesTable.GroupBusyCount,0) AS 'Group Busy Count', 
						ISNULL(BusiesTable.AvgGroupBusyTime,0) AS 'Avg Group Busy Time', 
						ISNULL(BusiesTable.LongestBusyTime,0) AS 'Longest Busy Time', 
						ISNULL(CallTotals.TotalTime,0) AS 'Total Time', 
						ISNULL(BusyTotals.TotalBusyTime,0) AS 'Total Busy Time'
					FROM 
					(
						(	
							SELECT 
								RES_Talkgroups_Full.SystemId,
								RES_Sites_Full.ZoneId,
								RES_Sites_Full.ID AS 'SiteId',	
								RES_Sites_Full.Alias AS 'SiteAlias', 		   
								DisplayId,		   
								RES_Talkgroup_Aliases.Alias AS 'Alias', 
								Location,	 
								Agency	 
							FROM
								( SELECT RES_TalkgroupsUniq, Alias, DT FROM RES_Talkgroup_Aliases) AS RES_Talkgroup_Aliases  
								LEFT JOIN Res_Talkgroups_Full ON RES_TalkgroupsUniq = RES_Talkgroups_Full.Uniq AND DT BETWEEN CONVERT(DATETIME,{1},121) AND CONVERT(DATETIME,{2},121)
								LEFT JOIN RES_Sites_Full ON RES_Talkgroups_Full.SystemUniq = RES_Sites_Full.SystemUniq
							WHERE  
								DisplayID NOT LIKE ''
						)   
						UNION 
						(
							SELECT 
								ISNULL(RES_TGFs.SystemId, ARC_TGs.SystemID) AS SystemID,
								ARC_TGs.ZoneId,
								ARC_TGs.SiteId, 
								ARC_TGs.Site_Alias,
								ISNULL(DisplayID, ARC_TGs.Talkgroup) AS DisplayID, 
								ISNULL(Alias, 'N/A' ) AS Alias, 
								ISNULL(Location, 'N/A' ) AS Location, 
								ISNULL(Agency, 'N/A' ) AS Agency 
							FROM 
								(
									SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Calls_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_Busies_ReportView WHERE Talkgroup <> 0  
									UNION SELECT SystemID, SystemUniq, ZoneId, SiteId, Site_Alias, SiteUniq, Talkgroup FROM ARC_RejectReasons_ReportView WHERE Talkgroup <> 0  
								) AS ARC_TGs 
								FULL OUTER JOIN RES_Talkgroups_Full RES_TGFs ON ARC_TGs.SystemUniq = RES_TGFs.SystemUniq AND ARC_TGs.Talkgroup = RES_TGFs.ID 
						)
					) AS Talkgroups	
					LEFT OUTER JOIN
					ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= CONVERT(DATETIME,{2},121) and ThisQueryTempTimeTable.edt >= CONVERT(DATETIME,{1},121)
					LEFT OUTER JOIN 
					(	
						SELECT
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1
						GROUP BY
							ThisQueryTempTimeTable.sdt  
					) AS CallTotals ON CallTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt AS 'DateHour',  
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1 
						GROUP BY
							ThisQueryTempTimeTable.sdt   
					) AS BusyTotals ON BusyTotals.DateHour = ThisQueryTempTimeTable.sdt
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT,edt))/1000.0) AS 'TotalGroupTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END) AS 'GroupCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestCallTime' 
						FROM 
							Arc_Calls_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= Arc_Calls_ReportView.EndDT and ThisQueryTempTimeTable.edt > Arc_Calls_ReportView.StartDT
						WHERE 
							[Group] = 1  
						GROUP BY
							ThisQueryTempTimeTable.sdt, 
							SystemId, 
							ZoneId, 
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS CallsTable ON CallsTable.DateHour = ThisQueryTempTimeTable.sdt
							AND CallsTable.SystemId = Talkgroups.SystemId  
							AND CallsTable.ZoneId = Talkgroups.ZoneId 
							AND CallsTable.SiteId = Talkgroups.SiteId
							AND	CallsTable.GroupDisplayId = Talkgroups.DisplayId  
							AND	(CallsTable.GroupAlias = Talkgroups.Alias OR CallsTable.GroupAlias = '') 
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour',
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							SUM(dbo.MillisecondsInDateRange( dbo.InlineMaxDate(StartDT, sdt), dbo.InlineMinDate(EndDT, edt))/1000.0) AS 'TotalGroupBusyTime', 
							SUM(CASE WHEN StartDT BETWEEN sdt AND edt THEN 1 ELSE 0 END)  AS 'GroupBusyCount', 
							AVG(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'AvgGroupBusyTime', 
							MAX(dbo.MillisecondsInDateRange( startdt, enddt)/1000.0) AS 'LongestBusyTime' 
						FROM 
							Arc_Busies_ReportView 
							JOIN ThisQueryTempTimeTable ON ThisQueryTempTimeTable.sdt <= EndDT and ThisQueryTempTimeTable.edt > StartDT
						WHERE 
							[Group] = 1  
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId,
							ZoneId,
							SiteId, 
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS BusiesTable ON BusiesTable.DateHour = ThisQueryTempTimeTable.sdt
							AND BusiesTable.SystemId = Talkgroups.SystemId 
							AND BusiesTable.ZoneId = Talkgroups.ZoneId 
							AND BusiesTable.SiteId = Talkgroups.SiteId
							AND BusiesTable.GroupDisplayId = Talkgroups.DisplayId 
							AND (BusiesTable.GroupAlias = Talkgroups.Alias OR BusiesTable.GroupAlias = '')	
					LEFT OUTER JOIN 
					(	
						SELECT 
							ThisQueryTempTimeTable.sdt as 'DateHour', 
							SystemId,
							ZoneId,
							Siteid, 
							ISNULL(GroupDisplayId,Talkgroup) AS GroupDisplayId, 
							ISNULL(GroupAlias, '') AS GroupAlias, 
							COUNT(dt) AS 'CountOfRejects' 
						FROM 
							Arc_RejectReasons_ReportView 
							JOIN ThisQueryTempTimeTable ON DT BETWEEN ThisQueryTempTimeTable.sdt and ThisQueryTempTimeTable.edt 
						GROUP BY 
							ThisQueryTempTimeTable.sdt,
							SystemId, 
							ZoneId,
							SiteId,
							ISNULL(GroupDisplayId,Talkgroup), 
							ISNULL(GroupAlias, '') 
					) AS Rejects ON Rejects.DateHour = ThisQueryTempTimeTable.sdt
							AND Rejects.SystemId = Talkgroups.SystemId 
							AND Rejects.ZoneId = Talkgroups.ZoneId 
							AND Rejects.SiteId = Talkgroups.SiteId
							AND Rejects.GroupDisplayId = Talkgroups.DisplayId 
							AND (Rejects.GroupAlias = Talkgroups.Alias OR Rejects.GroupAlias = '')
					ORDER BY 
						ThisQueryTempTimeTable.sdt,
						Talkgroups.ZoneId,
						Talkgroups.SiteId,
						Talkgroups.DisplayId";

			// Uses five placeholders, in the time-based order.
			ParamStatement timeBasedTrboUnfilteredStatement = new ParamStatement
			{CommandText = dbString};
			// Fills {0}, which here only picks the Type -1 slices.
			timeBasedTrboUnfilteredStatement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
			// Fills {1}, which bounds alias DT and the slices kept.
			timeBasedTrboUnfilteredStatement.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
			// Fills {2}, the other bound of both.
			timeBasedTrboUnfilteredStatement.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
			// Fills {3}; 0 selects dbo.HexToInt.
			timeBasedTrboUnfilteredStatement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// Fills {4}, the zone column header.
			timeBasedTrboUnfilteredStatement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.UseGivenSize));
			
			// Returns the statement as a string.
			return timeBasedTrboUnfilteredStatement.ToString();
		}
		#endregion
	}
}

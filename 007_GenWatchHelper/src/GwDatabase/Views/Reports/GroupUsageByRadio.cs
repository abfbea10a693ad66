/*
 * Produces SQL text for a usage report that totals busies and calls per system, talkgroup and
 * radio unit over a start-time range. Each static method loads one fixed query and its values into
 * a new ParamStatement and returns that statement's string form. No state is kept between calls,
 * so the methods can be called in any order. Every query unions a calls aggregate with a busies
 * aggregate, attaches talkgroup details, then sums again at the outer level and sorts. The eight
 * variants differ in three ways: whether RPT_ReportParameters rows filter them by a source,
 * whether they break results down by zone and site, and whether they keep the interconnect
 * columns.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	/// <summary>
	/// Holds only static builders and no fields. Each builder reads the AppBranding names at call
	/// time, so two calls made under different branding can return different column headers for the
	/// same query.
	/// </summary>
	public class GroupUsageByRadio
	{
		/// <summary>
		/// Builds the base report over all calls and busies, with group, private and interconnect
		/// columns. Total Time and Total Count add the three call kinds and leave busies out, so a
		/// row with Group Time 10.5, Private Time 4 and Interconnect Time 0 has Total Time 14.5.
		/// The other seven builders are this query with filters added, zone and site columns added,
		/// or the interconnect columns removed. A change to its shape usually has to be repeated in
		/// them.
		/// </summary>
		public static string GroupUsageByRadioQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
		{
			// The query has three levels. The innermost level UNIONs per-unit sums from
			// ARC_Calls_ReportView, with busy columns forced to 0, and from ARC_Busies_ReportView,
			// with call columns forced to 0. Both branches list the same measure columns in the
			// same order because UNION pairs columns by position. The middle level joins talkgroup
			// details and adds the per-row totals. The outer level sums again because the inner
			// GROUP BY also splits on GroupLocation, GroupAgency and Unit, none of which it
			// selects, so several inner rows can share one output key.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{1}], 	
	                [Radio ID Alias] as [{2}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Interconnect Time]) as [Interconnect Time], 	
	                SUM([Interconnect Count]) as [Interconnect Count], 	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                CallsAndBusies.[Interconnect Time], 
                CallsAndBusies.[Interconnect Count], 
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time] + CallsAndBusies.[Interconnect Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count] + CallsAndBusies.[Interconnect Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count],  
                SUM(CASE WHEN (Interconnect = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Interconnect Time],  
                SUM(CASE WHEN ([Interconnect] = 1) THEN (1) ELSE (0) END) as [Interconnect Count]  
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count],  
                SUM(0) as [Interconnect Time],  
                SUM(0) as [Interconnect Count]  
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
	            ) as T1	
	            GROUP BY	
	            [SystemID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [Group], [Radio ID]";

			// Each count column sums a CASE that gives 1 when the row's flag is 1 and 0 otherwise,
			// so three calls flagged 1, 0 and 1 give a count of 2. Each time column sums
			// dbo.MillisecondsInDateRange over the row's own startDT and endDT columns and divides
			// by 1000.0. The decimal literal keeps fractions, so returns of 2500 and 1500 add up
			// to 4.0 seconds, where integer division would give 2 + 1 = 3.
			var pm = new ParamStatement();
			// Rows whose Group flag is 1 keep their own Talkgroup and GroupAlias. Every other row
			// is charged to ID_DefaultGroup, or to talkgroup 0 when that is NULL, and takes its
			// alias from RES_Talkgroups matched on SystemUniq and ID_DefaultGroup. So a private
			// call from a unit with no default group is listed under group 0. At the middle level,
			// [Group] shows RES_Talkgroups_Full.DisplayId when a row there matches the system and
			// talkgroup, and the raw talkgroup number otherwise, with Location and Agency left
			// blank.
			pm.CommandText = query;
			// This value fills {0}. When its integer value is 0, SystemId goes through
			// dbo.HexToInt; any other value leaves SystemId as it is. The conversion happens only
			// in the outermost SELECT, so grouping uses the raw SystemId while ORDER BY [System
			// ID] sorts on the value shown.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// This value fills {1}, the header of the radio id column, so the result's column name
			// follows the branding in effect at the call. In the calls branch a missing
			// ID_DisplayID falls back to Unit. In the busies branch it falls back to an empty
			// string, so those busies sit under a blank radio id.
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// This value fills {2}, the header of the radio alias column. Both branches turn a
			// NULL ID_Alias into an empty string, so a unit with no alias shows a blank cell
			// rather than NULL.
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// {3} and {4} bound StartDT with BETWEEN, which includes both ends, and only the start
			// time is tested. A call that began one second before startDt is left out even if most
			// of it ran inside the range, while one that starts exactly at endDt is kept. If
			// startDt is later than endDt, no row qualifies and the result is empty rather than a
			// row of zeros.
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			// Both views are read with NOLOCK, so the sums can include rows from transactions that
			// have not committed and can differ between two runs over the same range. The names
			// given to each DbParam never appear in the text, which refers to values only through
			// the numbered placeholders.
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));

			// Only pm.ToString() leaves the method, so the caller receives text. The
			// ParamStatement built above is not returned.
			return pm.ToString();
		}

		/// <summary>
		/// Same report as GroupUsageByRadioQuery, narrowed to the units, sites and groups stored in
		/// RPT_ReportParameters under source. The three lists work together: a row survives only if
		/// its IDUniq, its SiteUniq and its talkgroup's Uniq each have a row of the matching Type
		/// for that source. If any one list is empty for the source, the result is empty.
		/// </summary>
		public static string GroupUsageByRadioQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
		{
			// Type 4 rows are matched against IDUniq and Type 6 rows against SiteUniq in both
			// UNION branches, before aggregation, so excluded calls and busies never reach the
			// sums. The Type 10 test comes after the LEFT OUTER JOIN and checks GroupUniq, the
			// Uniq of the RES_Talkgroups_Full row matched on system and charged talkgroup. A row
			// with no such match has a NULL GroupUniq, fails the IN test and is dropped. A private
			// call charged to a default group is kept only when that group is listed.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{1}], 	
	                [Radio ID Alias] as [{2}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Interconnect Time]) as [Interconnect Time], 	
	                SUM([Interconnect Count]) as [Interconnect Count], 	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                CallsAndBusies.[Interconnect Time], 
                CallsAndBusies.[Interconnect Count], 
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time] + CallsAndBusies.[Interconnect Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count] + CallsAndBusies.[Interconnect Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count],  
                SUM(CASE WHEN (Interconnect = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Interconnect Time],  
                SUM(CASE WHEN ([Interconnect] = 1) THEN (1) ELSE (0) END) as [Interconnect Count]  
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {5} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {5} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count],  
                SUM(0) as [Interconnect Time],  
                SUM(0) as [Interconnect Count]  
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {5} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {5} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
            WHERE 
                (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                        RPT10.Source = {5} 
                        AND RPT10.Type = 10
                        AND RPT10.ID = GroupUniq)
            ) 
	            ) as T1	
	            GROUP BY	
	            [SystemID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [Group], [Radio ID]";

			// Each filter is an IN test against a correlated subquery, so a unit, site or group
			// listed twice under the same source and Type still lets each row through once and
			// does not double its counts.
			var pm = new ParamStatement();
			// The group test sits in the middle level's WHERE, after the talkgroup join, because
			// GroupUniq exists only once RES_Talkgroups_Full is joined. The unit and site tests
			// sit in the inner branches, where IDUniq and SiteUniq are still available.
			pm.CommandText = query;
			// Placeholders {0} to {4} mean the same as in the unfiltered query, so this parameter
			// and the next four are added in the same order; only {5} is new.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// The range applies in both branches before the filters, with both ends included, as
			// in the unfiltered query.
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// This value fills {5} and is used by all five RPT_ReportParameters subqueries, so one
			// source value selects the unit, site and group lists together. Each subquery also
			// tests Type, so rows of other types under the same source never match. The comparison
			// uses the whole string, so a source with no stored rows gives an empty report.
			pm.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

			// As in the unfiltered builder, only the string form of pm is returned.
			return pm.ToString();
		}

		/// <summary>
		/// Variant of the unfiltered report with no interconnect columns. Total Time and Total
		/// Count add only group and private values, so Group Time 12 and Private Time 3 give Total
		/// Time 15. Busies are also limited to rows whose Unit is not 0; the calls branch has no
		/// such test. The result has two fewer measure columns than GroupUsageByRadioQuery, so
		/// readers of this result must not expect Interconnect Time or Interconnect Count.
		/// </summary>
		public static string GroupUsageByRadioQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
		{
			// The Unit <> 0 test runs before the busies GROUP BY, so the busies it removes change
			// neither Busy Count nor Busy Time for any key. The busies branch still returns zeros
			// for the group and private columns so that its six measure columns line up with those
			// of the calls branch across the UNION.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{1}], 	
	                [Radio ID Alias] as [{2}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count]
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count]
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4}
                    AND [Unit] <> 0
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
	            ) as T1	
	            GROUP BY	
	            [SystemID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [Group], [Radio ID]";

			// A new ParamStatement is made on every call, so repeated or concurrent calls share
			// nothing but the AppBranding values read below.
			var pm = new ParamStatement();
			pm.CommandText = query;
			// The Add order and placeholder numbers match the unfiltered query exactly: {0} is the
			// system id format, {1} and {2} are the radio column headers, and {3} and {4} are the
			// range.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// {3} and {4} bound StartDT in both branches, with both ends included. The Unit <> 0
			// test is added alongside the range only in the busies branch.
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));

			// The returned text holds the values as pm renders them, and pm is dropped when the
			// method ends.
			return pm.ToString();
		}

		/// <summary>
		/// Combines two changes: no interconnect columns, and units, sites and groups limited to
		/// the RPT_ReportParameters rows for source. Total Count is Group Count plus Private Count,
		/// so 5 group calls and 2 private calls give 7. Busies here pass through the Type 4 and
		/// Type 6 tests only, with no test on Unit.
		/// </summary>
		public static string GroupUsageByRadioQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
		{
			// The group test looks at a row after it has been charged to a talkgroup. A busy whose
			// Group flag is not 1 is therefore kept only if its unit's default group, or talkgroup
			// 0 when that is NULL, matches a RES_Talkgroups_Full row whose Uniq is listed under
			// Type 10 for the source.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{1}], 	
	                [Radio ID Alias] as [{2}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count]
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {5} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {5} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count]
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {3} AND {4} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {5} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {5} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
            WHERE 
                (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                        RPT10.Source = {5} 
                        AND RPT10.Type = 10
                        AND RPT10.ID = GroupUniq)
            ) 
	            ) as T1	
	            GROUP BY	
	            [SystemID], 	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [Group], [Radio ID]";

			// The unit and site filters work inside each UNION branch, so both the busy and the
			// call sums for a key come from rows that passed the same tests.
			var pm = new ParamStatement();
			pm.CommandText = query;
			// {0} to {4} are filled in the same order as in the other non-site builders; the range
			// is inclusive and tests StartDT only.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// This value fills {5}, the single source string that all five subqueries compare with
			// RPT_ReportParameters.Source.
			pm.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

			// Only the string form of pm is returned, as in the other builders.
			return pm.ToString();
		}

		/// <summary>
		/// Breaks the unfiltered report down by zone and site. ZoneId and SiteId come from the call
		/// and busy views and are selected and grouped at every level, so a unit's use of one group
		/// at two sites gives two rows. Interconnect columns and three-part totals are as in
		/// GroupUsageByRadioQuery. Because the zone header takes placeholder {1}, every later
		/// placeholder is one higher than in the non-site builders.
		/// </summary>
		public static string GroupUsageByRadioBySiteQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
		{
			// ORDER BY uses [{1}] because the outer SELECT renames ZoneId to the branded zone
			// name, and ORDER BY can refer to that alias; [Site] is the renamed SiteId. Rows sort
			// by system, zone, site, group and radio id. The outer GROUP BY keeps ZoneId and
			// SiteId, so sums are never merged across sites.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
                    [ZoneId] as [{1}],
                    [SiteId] as [Site],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{2}], 	
	                [Radio ID Alias] as [{3}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Interconnect Time]) as [Interconnect Time], 	
	                SUM([Interconnect Count]) as [Interconnect Count], 	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                CallsAndBusies.[ZoneId],
                CallsAndBusies.[SiteId],
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                CallsAndBusies.[Interconnect Time], 
                CallsAndBusies.[Interconnect Count], 
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time] + CallsAndBusies.[Interconnect Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count] + CallsAndBusies.[Interconnect Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count],  
                SUM(CASE WHEN (Interconnect = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Interconnect Time],  
                SUM(CASE WHEN ([Interconnect] = 1) THEN (1) ELSE (0) END) as [Interconnect Count]  
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count],  
                SUM(0) as [Interconnect Time],  
                SUM(0) as [Interconnect Count]  
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
	            ) as T1	
	            GROUP BY	
	                [SystemID], 	
                    [ZoneId],
                    [SiteId],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [{1}], [Site], [Group], [Radio ID]";

			// The talkgroup join still matches only on system and talkgroup, not on zone or site,
			// so one talkgroup shows the same Location and Agency at every site.
			var pm = new ParamStatement();
			pm.CommandText = query;
			// {0} works as in the non-site builders: HexToInt is applied only when the format's
			// integer value is 0.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// The zone name is added second, so it fills {1}. The radio id names move to {2} and
			// {3} and the dates to {4} and {5}. The numbering in the text depends on this order,
			// so adding or removing a value here means renumbering every later placeholder.
			pm.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// {4} and {5} bound StartDT in both branches, with both ends included. A call that
			// starts before startDt is left out at every site.
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));

			// Only the string form of pm is returned.
			return pm.ToString();
		}

		/// <summary>
		/// Zone and site breakdown of the filtered report. The Type 6 list is tested against
		/// SiteUniq in the raw rows while the output shows SiteId, so the list decides which rows
		/// are summed and each site that passes still gets its own rows. Interconnect columns are
		/// kept and added into the totals.
		/// </summary>
		public static string GroupUsageByRadioBySiteQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
		{
			// Uses the same three RPT_ReportParameters tests as the filtered non-site query, but
			// the source placeholder is {6} because the zone header takes {1}. A row must pass the
			// unit and site tests in its branch and the group test after the talkgroup join.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
                    [ZoneId] as [{1}],
                    [SiteId] as [Site],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{2}], 	
	                [Radio ID Alias] as [{3}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Interconnect Time]) as [Interconnect Time], 	
	                SUM([Interconnect Count]) as [Interconnect Count], 	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                CallsAndBusies.[ZoneId],
                CallsAndBusies.[SiteId],
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                CallsAndBusies.[Interconnect Time], 
                CallsAndBusies.[Interconnect Count], 
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time] + CallsAndBusies.[Interconnect Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count] + CallsAndBusies.[Interconnect Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count],  
                SUM(CASE WHEN (Interconnect = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Interconnect Time],  
                SUM(CASE WHEN ([Interconnect] = 1) THEN (1) ELSE (0) END) as [Interconnect Count]  
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {6} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {6} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count],  
                SUM(0) as [Interconnect Time],  
                SUM(0) as [Interconnect Count]  
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {6} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {6} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
            WHERE 
                (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                        RPT10.Source = {6} 
                        AND RPT10.Type = 10
                        AND RPT10.ID = GroupUniq)
            ) 
	            ) as T1	
	            GROUP BY	
	                [SystemID], 	
                    [ZoneId],
                    [SiteId],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [{1}], [Site], [Group], [Radio ID]";

			// Results are split by zone and site only after the filters have run, so a site
			// removed by the Type 6 list produces no rows at all, not rows of zeros.
			var pm = new ParamStatement();
			pm.CommandText = query;
			// {0} selects the system id form as in every other builder.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// The zone header fills {1}, both as the alias of ZoneId and in ORDER BY, so both
			// places always carry the same branded text.
			pm.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// {4} and {5} bound StartDT, inclusive at both ends, in both branches.
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// source fills {6}, the seventh value added, and is compared in all five subqueries.
			pm.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

			return pm.ToString();
		}

		/// <summary>
		/// Zone and site breakdown with no interconnect columns. Totals add group and private only,
		/// and busies from unit 0 are removed before aggregation. Placeholders follow
		/// GroupUsageByRadioBySiteQuery: {1} is the zone header, {2} and {3} are the radio headers,
		/// and {4} and {5} are the range.
		/// </summary>
		public static string GroupUsageByRadioBySiteQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
		{
			// Busy rows from unit 0 never reach the UNION. At a site where every busy came from
			// unit 0, the busy columns are 0, and a row for that key appears only if calls exist
			// for it.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
                    [ZoneId] as [{1}],
                    [SiteId] as [Site],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{2}], 	
	                [Radio ID Alias] as [{3}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                CallsAndBusies.[ZoneId],
                CallsAndBusies.[SiteId],
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count]
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count]
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
                    AND [Unit] <> 0
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
	            ) as T1	
	            GROUP BY	
	                [SystemID], 
                    [ZoneId],
                    [SiteId],	
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [{1}], [Site], [Group], [Radio ID]";

			// Each output row is keyed by system, zone, site, group, alias, location, agency,
			// radio id and radio alias, and the measures are summed over that key in the outer
			// GROUP BY.
			var pm = new ParamStatement();
			pm.CommandText = query;
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// The zone name fills {1}, ahead of the radio names, so the numbers match the other
			// site builders rather than the non-site ones.
			pm.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			// {4} and {5} bound StartDT with both ends included; the Unit <> 0 test is added
			// alongside the range only in the busies branch.
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));

			return pm.ToString();
		}

		/// <summary>
		/// Zone and site breakdown limited by the unit, site and group lists for source, with no
		/// interconnect columns. A row needs its IDUniq, SiteUniq and talkgroup Uniq all listed
		/// under source. Total Time is Group Time plus Private Time, so 8.25 and 1.75 give 10.0.
		/// </summary>
		public static string GroupUsageByRadioBySiteQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
		{
			// {6} appears five times: in each branch for the unit and site lists, and once after
			// the talkgroup join for the group list. All five read the same source value, and a
			// talkgroup with no RES_Talkgroups_Full row fails the group test.
			string query = @"	SELECT 	
                    CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID], 	
                    [ZoneId] as [{1}],
                    [SiteId] as [Site],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID] as [{2}], 	
	                [Radio ID Alias] as [{3}], 	
	                SUM([Busy Time]) as [Busy Time], 	
	                SUM([Busy Count]) as [Busy Count], 	
	                SUM([Group Time]) as [Group Time],  	
	                SUM([Group Count]) as [Group Count],  	
	                SUM([Private Time]) as [Private Time],  	
	                SUM([Private Count]) as [Private Count],  	
	                SUM([Total Time]) as [Total Time], 	
	                SUM([Total Count]) as [Total Count] 	
	                FROM 
            (SELECT 
                CallsAndBusies.[SystemId],  
                CallsAndBusies.[ZoneId],
                CallsAndBusies.[SiteId],
                ISNULL(RES_Talkgroups_Full.DisplayId, CallsAndBusies.Talkgroup) as [Group], 
                ISNULL(GroupAlias, '') as [Group Alias], 
                ISNULL(RES_Talkgroups_Full.Location, '') as [Group Location], 
                ISNULL(RES_Talkgroups_Full.Agency, '') as [Group Agency], 
                CallsAndBusies.ID_DisplayID as [Radio ID], 
                CallsAndBusies.ID_Alias as [Radio ID Alias], 
                CallsAndBusies.[Busy Time], 
                CallsAndBusies.[Busy Count], 
                CallsAndBusies.[Group Time],  
                CallsAndBusies.[Group Count],  
                CallsAndBusies.[Private Time],  
                CallsAndBusies.[Private Count],  
                (CallsAndBusies.[Group Time] + CallsAndBusies.[Private Time]) as [Total Time], 
                (CallsAndBusies.[Group Count] + CallsAndBusies.[Private Count]) as [Total Count] 
            FROM 
            ( 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, Unit) as ID_DisplayID, 
                ISNULL(ID_Alias, '' ) as ID_Alias, 
                SUM(0) as [Busy Time], 
                SUM(0) as [Busy Count], 
                SUM(CASE WHEN ([Group] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Group Time],  
                SUM(CASE WHEN ([Group] = 1) THEN (1) ELSE (0) END) as [Group Count],  
                SUM(CASE WHEN ([Private] = 1) THEN dbo.MillisecondsInDateRange( startDT, endDT)/1000.0 ELSE 0 END) as [Private Time],  
                SUM(CASE WHEN ([Private] = 1) THEN (1) ELSE (0) END) as [Private Count]
            FROM 
                ARC_Calls_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Calls_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Calls_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {6} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {6} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            UNION ALL 
            SELECT 
                SystemId, 
                ZoneId,
                SiteId,
                Talkgroup = CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END as GroupAlias, 
                ISNULL(ID_DisplayID, '') as ID_DisplayID, 
                ISNULL(ID_Alias, '') as ID_Alias, 
                SUM(dbo.MillisecondsInDateRange( startDT, endDT)/1000.0) as [Busy Time], 
                SUM(1) as [Busy Count],  
                SUM(0) as [Group Time],  
                SUM(0) as [Group Count],  
                SUM(0) as [Private Time],  
                SUM(0) as [Private Count]
            FROM 
                ARC_Busies_ReportView (NOLOCK) 
                LEFT JOIN RES_Talkgroups ON RES_Talkgroups.SystemUniq = ARC_Busies_ReportView.SystemUniq AND RES_Talkgroups.Id = ARC_Busies_ReportView.ID_DefaultGroup 
            WHERE 
                    StartDT BETWEEN {4} AND {5} 
                    AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                        RPT4.Source = {6} 
                        AND RPT4.Type = 4
                        AND RPT4.ID = IDUniq)
            ) 
                    AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                        RPT6.Source = {6} 
                        AND RPT6.Type = 6
                        AND RPT6.ID = SiteUniq)
            ) 
            GROUP BY 
                SystemId, 
                ZoneId,
                SiteId,
                CASE WHEN [Group]=1 THEN Talkgroup ELSE IsNull(ID_DefaultGroup,0) END, 
                CASE WHEN [Group]=1 THEN GroupAlias ELSE RES_Talkgroups.Alias END, 
                GroupLocation, 
                GroupAgency, 
                ID_DisplayID, 
                ID_Alias, 
                Unit 
            ) as CallsAndBusies 
            LEFT OUTER JOIN (Select RES_Talkgroups_Full.Uniq as GroupUniq, * FROM RES_Talkgroups_Full) as RES_Talkgroups_Full ON 
                RES_Talkgroups_Full.SystemId = CallsAndBusies.SystemId 
                AND RES_Talkgroups_Full.ID = CallsAndBusies.Talkgroup 
            WHERE 
                (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                        RPT10.Source = {6} 
                        AND RPT10.Type = 10
                        AND RPT10.ID = GroupUniq)
            ) 
	            ) as T1	
	            GROUP BY	
	                [SystemID], 	
                    [ZoneId],
                    [SiteId],
	                [Group], 	
	                [Group Alias], 	
	                [Group Location], 	
	                [Group Agency], 	
	                [Radio ID], 	
	                [Radio ID Alias]	
	                ORDER BY [System ID], [{1}], [Site], [Group], [Radio ID]";

			// The group test uses the talkgroup the row was charged to, so under this builder
			// private calls and busies count only when the unit's default group is listed.
			var pm = new ParamStatement();
			pm.CommandText = query;
			// {0} again picks between dbo.HexToInt and the raw SystemId for the shown system id.
			pm.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			pm.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
			pm.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			pm.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// source fills {6}, after the zone, radio and date values, matching the numbering used
			// in the text.
			pm.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

			// Only the string form of pm is returned, as in the other seven builders.
			return pm.ToString();
		}
	}
}

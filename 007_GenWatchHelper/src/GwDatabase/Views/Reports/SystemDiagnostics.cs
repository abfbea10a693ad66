/*
 * Builds SQL query text for a system diagnostics report over ARC_SystemDiagnostics_ReportView,
 * restricted to a date range. There are four variants. Two select every site, and two keep only
 * sites listed in RPT_ReportParameters for a given source. The Trbo pair adds a satellite receiver
 * column to otherwise identical output. Each method fills a ParamStatement with the same core
 * parameters and returns its string form, so nothing here touches a connection or holds state
 * between calls.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	public class SystemDiagnostics
	{
		/// <summary>
		/// With systemIdFormat 0, the System ID column is passed through dbo.HexToInt; any other
		/// value returns SystemId as stored. WideArea equal to 1 shows Yes, and anything else,
		/// including null, shows No. Rows are kept when DT lies between startDt and endDt with both
		/// ends included. They are sorted by the hex-converted SystemID whatever format is chosen,
		/// then by ZoneID and SiteID.
		/// </summary>
		public static string SystemDiagnosticsQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
		{
			string sqlCommand =
			@"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID] 
                , ZoneId as [{3} ID] 
                , SiteId as [Site ID] 
                , CASE WHEN WideArea = 1 THEN 'Yes' ELSE 'No' END as [Wide Area] 
                , [Hardware] 
                , [Condition] 
                , [Device] 
                , Position as [Board Position] 
                , DT as [Date and Time]
                , [Severity]
                , [ClearDt]
            FROM 
                ARC_SystemDiagnostics_ReportView as ARC_SystemDiagnostics (nolock) 
            Where 
                ARC_SystemDiagnostics.DT >= {1} and ARC_SystemDiagnostics.DT <= {2}
            Order by 
                Convert(int, dbo.HexToInt(SystemID))
                , ZoneID 
                , SiteID";

			ParamStatement s = new ParamStatement();
			s.CommandText = sqlCommand;
			// The placeholders are numbered in the order parameters are added here: {0}
			// systemIdFormat, {1} startDt, {2} endDt, {3} zone name. Keep the numbers and the add
			// order in step when inserting a parameter.
			s.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			s.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			s.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// The zone column header text comes from AppBranding.Instance.ZoneName, read each time
			// the query is built, with single-quote handling requested through StringOptions.
			s.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddSingleQuotesAndProtectSingleQuotes));
			
			// Only SQL text is returned; running it and reading the rows is left to the caller.
			return s.ToString();
		}
		/// <summary>
		/// Same columns and ordering as the base query, but limited to sites chosen for a source. A
		/// row survives only if its SiteUniq appears as an ID in RPT_ReportParameters with Source
		/// equal to source and Type 6. If no rows match that source, the report comes back empty.
		/// </summary>
		public static string SystemDiagnosticsQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
		{
			string sqlCommand =
			@"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID] 
                , ZoneId as [{4} ID] 
                , SiteId as [Site ID] 
                , CASE WHEN WideArea = 1 THEN 'Yes' ELSE 'No' END as [Wide Area] 
                , [Hardware] 
                , [Condition] 
                , [Device] 
                , Position as [Board Position] 
                , DT as [Date and Time] 
                , [Severity]
                , [ClearDt]
            FROM 
                ARC_SystemDiagnostics_ReportView as ARC_SystemDiagnostics (nolock) 
            Where 
                ARC_SystemDiagnostics.DT >= {1} and ARC_SystemDiagnostics.DT <= {2}
                AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                     RPT6.Source = {3} 
                     AND RPT6.Type = 6
                     AND RPT6.ID = SiteUniq))
            Order by 
                Convert(int, dbo.HexToInt(SystemID))
                , ZoneID 
                , SiteID";

			ParamStatement s = new ParamStatement();
			s.CommandText = sqlCommand;
			s.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			s.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			s.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// source takes slot {3}, which moves the zone name to {4}; the header placeholder in
			// this query is numbered to match.
			s.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
			s.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddSingleQuotesAndProtectSingleQuotes));
			
			return s.ToString();
		}
		/// <summary>
		/// Same as the base query plus SatelliteReceiverId, shown as Sat. Rcv. Id between Board
		/// Position and Date and Time; the date filter and ordering are unchanged.
		/// </summary>
		public static string SystemDiagnosticsQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
		{
			string sqlCommand =
			@"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID] 
                , ZoneId as [{3} ID] 
                , SiteId as [Site ID] 
                , CASE WHEN WideArea = 1 THEN 'Yes' ELSE 'No' END as [Wide Area] 
                , [Hardware] 
                , [Condition] 
                , [Device] 
                , Position as [Board Position] 
                , SatelliteReceiverId as [Sat. Rcv. Id]
                , DT as [Date and Time]
                , [Severity]
                , [ClearDt]
            FROM 
                ARC_SystemDiagnostics_ReportView as ARC_SystemDiagnostics (nolock) 
            Where 
                ARC_SystemDiagnostics.DT >= {1} and ARC_SystemDiagnostics.DT <= {2}
            Order by 
                Convert(int, dbo.HexToInt(SystemID))
                , ZoneID 
                , SiteID";

			ParamStatement s = new ParamStatement();
			s.CommandText = sqlCommand;
			s.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			s.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			s.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			// As in the base query, the zone name is the fourth parameter and fills {3}.
			s.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddSingleQuotesAndProtectSingleQuotes));
			
			return s.ToString();
		}
		/// <summary>
		/// Combines the source-based site filter with the extra satellite receiver column. Its
		/// placeholders follow the filtered layout, with source at {3} and zone name at {4}.
		/// </summary>
		public static string SystemDiagnosticsQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
		{
			string sqlCommand =
			@"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID] 
                , ZoneId as [{4} ID] 
                , SiteId as [Site ID] 
                , CASE WHEN WideArea = 1 THEN 'Yes' ELSE 'No' END as [Wide Area] 
                , [Hardware] 
                , [Condition] 
                , [Device] 
                , Position as [Board Position] 
                , SatelliteReceiverId as [Sat. Rcv. Id]
                , DT as [Date and Time] 
                , [Severity]
                , [ClearDt]
            FROM 
                ARC_SystemDiagnostics_ReportView as ARC_SystemDiagnostics (nolock) 
            Where 
                ARC_SystemDiagnostics.DT >= {1} and ARC_SystemDiagnostics.DT <= {2}
                AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                     RPT6.Source = {3} 
                     AND RPT6.Type = 6
                     AND RPT6.ID = SiteUniq))
            Order by 
                Convert(int, dbo.HexToInt(SystemID))
                , ZoneID 
                , SiteID";

			ParamStatement s = new ParamStatement();
			s.CommandText = sqlCommand;
			s.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			s.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			s.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
			s.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
			// Added last so it lands on {4} in the column header.
			s.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AddSingleQuotesAndProtectSingleQuotes));
			
			return s.ToString();
		}

	}
}

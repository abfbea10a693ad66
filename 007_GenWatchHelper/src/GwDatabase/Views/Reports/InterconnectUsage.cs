/*
 * Builds SQL text for a report of interconnect calls in a time window. One form is unfiltered, and
 * the other is narrowed by report-parameter rows for a given source. Each method fills a query
 * template whose numbered placeholders are bound through a ParamStatement, then returns the
 * statement's string form instead of running it. Both queries take their zone, radio and alias
 * column headers from the shared AppBranding instance, so they label those columns the same way.
 */
using System;
using System.Linq;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    public class InterconnectUsage
    {
        /// <summary>
        /// Rows are interconnect calls whose StartDT lies between startDt and endDt, with both ends
        /// included, ordered by system ID and then unit. When systemIdFormat binds to 0, the system
        /// ID goes through dbo.HexToInt; any other value leaves it as stored. The radio column
        /// shows ID_DisplayID and falls back to Unit when that is NULL.
        /// </summary>
        public static string InterconnectUsageQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt)
        {
            // Zone, radio, and alias column names are displayed based on AppBranding.
            //	The literal values are passed in to the SQL where necessary.
            string query = @"Select 
	            CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls.[SystemId]) ELSE ARC_Calls.[SystemId] END as [System ID],
	            ARC_Calls.ZoneID as [{1}], 
	            ARC_Calls.SiteID as 'Site ID', 
	            ARC_Calls.Frequency, 
	            ISNULL(ARC_Calls.ID_DisplayID, ARC_CALLs.Unit) as [{2}], 
	            ARC_Calls.ID_Alias as [{3}], 
	            ARC_Calls.StartDT as [Start Date and Time], 
	            ARC_Calls.EndDT as [End Date and Time], 
	            DateDiff(millisecond,ARC_Calls.StartDT,ARC_Calls.EndDT)/1000.0 as 'Elapsed Time' 
            from  
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            where  
	            ARC_Calls.Interconnect = 1 
	            AND StartDT >= {4} and StartDT <= {5}
            Order By 
	            ARC_Calls.SystemId, 
	            ARC_Calls.Unit";

            // Elapsed Time divides milliseconds by 1000.0 so the result keeps its fraction. For
            // example, a call from 10:00:00.000 to 10:00:02.500 gives 2500 ms and is reported as
            // 2.5.
            var statement = new Genesis.Database.ParamStatement();
            statement.CommandText = query;
            // The parameters are added in the same order as the template's placeholders {0} to
            // {5}, so keep any new parameter aligned with its index.
            statement.Params.Add(new Genesis.Database.DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // The branding names are bound as VarChar values of up to 4096 characters, and the
            // template uses them inside brackets as column aliases.
            statement.Params.Add(new Genesis.Database.DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, Genesis.Database.DbParam.StringOptions.Normal));
            statement.Params.Add(new Genesis.Database.DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, System.Data.SqlDbType.VarChar, 4096, Genesis.Database.DbParam.StringOptions.Normal));
            statement.Params.Add(new Genesis.Database.DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, System.Data.SqlDbType.VarChar, 4096, Genesis.Database.DbParam.StringOptions.Normal));
            statement.Params.Add(new Genesis.Database.DbParam("@startDt", startDt, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new Genesis.Database.DbParam("@endDt", endDt, System.Data.SqlDbType.DateTime));

            return statement.ToString();
        }
        /// <summary>
        /// This query has the same columns, date range and ordering as the unfiltered one. A call
        /// is kept only when its IDUniq appears among RPT_ReportParameters rows of Type 4 for the
        /// given source, and its ChannelUniq appears among rows of Type 2 for that source. Both
        /// tests must pass, so a source with no rows of either type gives an empty report.
        /// </summary>
        public static string InterconnectUsageQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string source)
        {
            // Zone, radio, and alias column names are displayed based on AppBranding.
            //	The literal values are passed in to the SQL where necessary.
            string query = @"Select 
	            CASE WHEN {0} = 0 THEN dbo.HexToInt(ARC_Calls.[SystemId]) ELSE ARC_Calls.[SystemId] END as [System ID],
	            ARC_Calls.ZoneID as [{1}], 
	            ARC_Calls.SiteID as 'Site ID', 
	            ARC_Calls.Frequency, 
	            ISNULL(ARC_Calls.ID_DisplayID, ARC_CALLs.Unit) as [{2}], 
	            ARC_Calls.ID_Alias as [{3}], 
	            ARC_Calls.StartDT as [Start Date and Time], 
	            ARC_Calls.EndDT as [End Date and Time], 
	            DateDiff(millisecond,ARC_Calls.StartDT,ARC_Calls.EndDT)/1000.0 as 'Elapsed Time' 
            from  
	            ARC_Calls_ReportView as ARC_Calls (nolock) 
            where  
	            ARC_Calls.Interconnect = 1 
	            AND StartDT >= {4} and StartDT <= {5}
	            AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                     RPT4.Source = {6} 
                     AND RPT4.Type = 4
                     AND RPT4.ID = IDUniq)) 
	            AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {6}
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
            Order By 
	            ARC_Calls.SystemId, 
	            ARC_Calls.Unit";

            var statement = new Genesis.Database.ParamStatement();
            statement.CommandText = query;
            statement.Params.Add(new Genesis.Database.DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            statement.Params.Add(new Genesis.Database.DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, Genesis.Database.DbParam.StringOptions.Normal));
            statement.Params.Add(new Genesis.Database.DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, System.Data.SqlDbType.VarChar, 4096, Genesis.Database.DbParam.StringOptions.Normal));
            statement.Params.Add(new Genesis.Database.DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, System.Data.SqlDbType.VarChar, 4096, Genesis.Database.DbParam.StringOptions.Normal));
            statement.Params.Add(new Genesis.Database.DbParam("@startDt", startDt, System.Data.SqlDbType.DateTime));
            statement.Params.Add(new Genesis.Database.DbParam("@endDt", endDt, System.Data.SqlDbType.DateTime));
            // Source is added last so that it matches {6}, which both subqueries share. It is
            // bound without the StringOptions argument that the branding names use.
            statement.Params.Add(new Genesis.Database.DbParam("@source", source, System.Data.SqlDbType.VarChar, 4096));

            return statement.ToString();
        }
    }
}

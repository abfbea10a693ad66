/*
 * Builds the T-SQL text for a report of transmitting APM channel packets in a time window, read
 * from the ARC_APMUdpTrafficPackets_ReportView view. Each method writes a query with numbered
 * placeholders, adds typed parameters to a ParamStatement in matching order, and returns that
 * statement's string form. The unfiltered query takes every row in range. The filtered one also
 * keeps only channels and subsites picked for a given source in RPT_ReportParameters. Both label
 * the zone columns with the application's branded zone name.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    public class ApmChannelActivity
    {
        /// <summary>
        /// Returns the query text for every row with a transmit signal whose DT lies between
        /// startTime and endTime, both ends included.
        /// </summary>
        public static string Unfiltered(DateTime startTime, DateTime endTime)
        {
            // Each CASE turns a fail flag into text: 0 gives 'False', and any other value gives
            // 'True'. A NULL flag also gives 'True', because NULL = 0 is not true. {2} sits inside
            // the bracketed column aliases, so a branded zone name such as "Zone" yields the
            // headings [Zone] and [Zone Alias].
            var sql = @"
                         SELECT  
                          [DT]                          AS [Date and Time]   
                          ,[WacnId]				        AS [Wacn ID]
                          ,[SystemId]					AS [System ID]
	                      ,[System_Alias]				AS [System Alias]
                          ,[ZoneId]						AS [{2}]
	                      ,[Zone_Alias]					AS [{2} Alias]      
                          ,[SiteId]						AS [Site ID]
	                      ,[Site_Alias]					AS [Site Alias]
                          ,[SubsiteId]					AS [Sub Site ID]     
                          ,[Frequency]
	                      ,[Frequency Alias]                          
                          ,[Power]
                          ,[Loss]
                          ,[Vswr]                       
                          ,CASE WHEN [TxPowerLevelFail]	= 0 THEN 'False' ELSE 'True' END	AS [Tx Power Level Fail]
                          ,CASE WHEN [CombinerInsertionLossFail] = 0 THEN 'False' ELSE 'True' END 	AS [Combiner Insertion Loss Fail]
                          ,CASE WHEN [VswrFail]	= 0 THEN 'False' ELSE 'True' END			AS [Vswr Fail]
                          ,CASE WHEN [VcoLockFail] = 0 THEN 'False' ELSE 'True' END			AS [Vco Lock Fail]
                          ,CASE WHEN [Corrupt] = 0 THEN 'False' ELSE 'True' END 			AS [Corrupt]                       
                      FROM [dbo].[ARC_APMUdpTrafficPackets_ReportView]
                      WHERE
	                    [TxSignalPresent] = 1	        
					    AND [DT] >= {0}
	                    AND [DT] <= {1}   
                                        ";

            // The parameters are added in placeholder order: start time for {0}, end time for {1},
            // zone name for {2}. Keep this order in step with the placeholder numbers when
            // editing.
            var param = new ParamStatement { CommandText = sql };
            param.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
            param.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
            // The zone name is passed with the Literal string option because it fills a column
            // alias, not a value in the WHERE clause.
            param.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Literal));

            return param.ToString();
        }

        /// <summary>
        /// Returns the same columns as Unfiltered, limited further to the channels and subsites
        /// stored for source in RPT_ReportParameters.
        /// </summary>
        public static string Filtered(string source, DateTime startTime, DateTime endTime)
        {
            // The derived table adds SubsiteUniq2, a key joined from four fields; for example,
            // SystemId 1, ZoneId 2, SiteId 3 and SubsiteUniq 4 give "1-2-3-4". A row's ChannelUniq
            // must appear as an ID with Type 2 for this source. Its SubsiteUniq2 must appear with
            // Type 27, unless SubsiteId is NULL, in which case the subsite test passes.
            var sql = @"
                      	SELECT  
                          [DT]                          AS [Date and Time]   
                          ,[WacnId]				        AS [Wacn ID]
                          ,[SystemId]					AS [System ID]
	                      ,[System_Alias]				AS [System Alias]
                          ,[ZoneId]						AS [{3}]
	                      ,[Zone_Alias]					AS [{3} Alias]      
                          ,[SiteId]						AS [Site ID]
	                      ,[Site_Alias]					AS [Site Alias]
                          ,[SubsiteId]					AS [Sub Site ID]     
                          ,[Frequency]
	                      ,[Frequency Alias]                          
                          ,[Power]
                          ,[Loss]
                          ,[Vswr]                       
                          ,CASE WHEN [TxPowerLevelFail]	= 0 THEN 'False' ELSE 'True' END	AS [Tx Power Level Fail]
                          ,CASE WHEN [CombinerInsertionLossFail] = 0 THEN 'False' ELSE 'True' END 	AS [Combiner Insertion Loss Fail]
                          ,CASE WHEN [VswrFail]	= 0 THEN 'False' ELSE 'True' END			AS [Vswr Fail]
                          ,CASE WHEN [VcoLockFail] = 0 THEN 'False' ELSE 'True' END			AS [Vco Lock Fail]
                          ,CASE WHEN [Corrupt] = 0 THEN 'False' ELSE 'True' END 			AS [Corrupt]                           
                      FROM 
					      (Select * , ( CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' +   
                                     CONVERT(varchar, SiteId) + '-' + CONVERT(varchar, SubsiteUniq)) as SubsiteUniq2
								     FROM	 
					      [dbo].[ARC_APMUdpTrafficPackets_ReportView]) AS reportViewPlus   
					  WHERE
                        [TxSignalPresent] = 1	        
					    AND [DT] >= {0}
	                    AND [DT] <= {1}          
                        AND (reportViewPlus.[ChannelUniq] IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                             RPT2.Source = {2}
                             AND RPT2.Type = 2
                             AND RPT2.ID = reportViewPlus.[ChannelUniq])
						    ) 
                        AND (reportViewPlus.SubsiteUniq2 IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {2}
                             AND RPT27.Type = 27
                             AND RPT27.ID = reportViewPlus.SubsiteUniq2)
                              OR reportViewPlus.SubsiteId IS NULL)   							   
                                        ";

            // Placeholder order here is start {0}, end {1}, source {2}, zone name {3}. {2} is used
            // in both subqueries, so one parameter serves both.
            var param = new ParamStatement { CommandText = sql };
            param.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
            param.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
            // The source is typed as VarChar with length 100 to compare against
            // RPT_ReportParameters.Source.
            param.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 100));
            param.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.Literal));

            return param.ToString();
        }

    }
}

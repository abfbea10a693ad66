/*
 * Builds parameterized SQL text for live SkyView ConnectPlus status. It covers per-site alarm
 * severity and busy counts, per-slot call state, sessions whose calls have all ended, active
 * calls, and uncleared diagnostics. Each static method holds a query string with numbered
 * placeholders {0}, {1} and {2}, adds parameters to a new ParamStatement and returns that
 * statement's ToString result, so callers receive a string and nothing runs here. Every query
 * filters on wacnId and systemId, and the site and slot queries also keep only rows with ZoneId 1.
 * The slot and active-call queries use a fixed 500-second window measured against the server
 * clock.
 */
using System;

using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.SkyView.ConnectPlus
{
    public class LiveStatistics
    {
        /// <summary>
        /// Gives site states for every site of the system: siteId 0 makes each (SiteId = {2} OR {2}
        /// = 0) test true, so no site filter applies.
        /// </summary>
        public static string SiteStatesByWacnAndSystem (string wacnId, string systemId)
        {
            return LiveStatistics.SiteStatesByWacnAndSystemAndSite(wacnId, systemId, 0); 
        }

        /// <summary>
        /// Returns one row per site with its worst uncleared diagnostic and its count of unended
        /// busies; siteId 0 selects all sites and any other value selects one site. Severity is
        /// 'Major' when any uncleared diagnostic for the site is Major, otherwise 'Minor' when any
        /// other uncleared diagnostic exists, otherwise 'None'. For example, a site with one Major
        /// and three other uncleared diagnostics reports 'Major', and a site with no busies gets
        /// BusyCount 0 rather than NULL.
        /// </summary>
        public static string SiteStatesByWacnAndSystemAndSite (string wacnId, string systemId, int siteId)
        {
            // Each CTE is reduced by DISTINCT or GROUP BY on (WacnId, SystemId, SiteId), so each
            // LEFT JOIN matches at most one row per site and cannot multiply site rows. The LEFT
            // JOINs keep sites that have no diagnostics or busies.
            string sql = @"WITH 
	        Majors(WacnId, SystemId, SiteId) AS (SELECT DISTINCT WacnId, SystemId, SiteId FROM [SkyView.ConnectPlus.Diagnostics] WHERE WacnID = {0} AND SystemId = {1} AND (SiteId = {2} OR {2} = 0) AND Cleared=0 AND Severity = 'Major')
	        , Minors(WacnId, SystemId, SiteId) AS (SELECT DISTINCT WacnId, SystemId, SiteId FROM [SkyView.ConnectPlus.Diagnostics] WHERE WacnID = {0} AND SystemId = {1} AND (SiteId = {2} OR {2} = 0) AND Cleared=0 AND Severity <> 'Major') /*FCC Signal Interference does not have a severity but we still want to include it*/
	        , Busies(BusyCount, WacnId, SystemId, SiteId) AS (SELECT Count(*) as BusyCount, WacnId, SystemId, SiteId FROM [SkyView.ConnectPlus.Busies] WHERE WacnID = {0} AND SystemId = {1} AND (SiteId = {2} OR {2} = 0) AND Ended=0 GROUP BY WacnId, SystemId, SiteId)
	        , LastSiteCall(StartDt, WacnId, SystemId, SiteId) AS (SELECT MAX([StartDt]), WacnId, SystemId, SiteId FROM [SkyView.ConnectPlus.Calls] WHERE WacnID = {0} AND SystemId = {1} AND (SiteId = {2} OR {2} = 0) GROUP BY WacnId, SystemId, SiteId)

	        SELECT
	        SITES.WacnId
	        , SITES.SystemId
	        , SITES.Id as SiteId
            , SITES.Alias
	        , Severity = CASE WHEN Majors.WacnId IS NOT NULL THEN 'Major' ELSE CASE WHEN Minors.WacnId IS NOT NULL THEN 'Minor' ELSE 'None' END END
	        , BusyCount = CASE WHEN Busies.BusyCount IS NULL THEN 0 ELSE Busies.BusyCount END 
	        FROM
	        RES_Sites_Full SITES
	        LEFT JOIN Majors ON 
		        SITES.WacnId = Majors.WacnId
		        AND SITES.SystemId = Majors.SystemId
		        AND SITES.Id = Majors.SiteId
	        LEFT JOIN Minors ON 
		        SITES.WacnId = Minors.WacnId
		        AND SITES.SystemId = Minors.SystemId
		        AND SITES.Id = Minors.SiteId
	        LEFT JOIN Busies ON 
		        SITES.WacnId = Busies.WacnId
		        AND SITES.SystemId = Busies.SystemId
		        AND SITES.Id = Busies.SiteId
	        LEFT JOIN LastSiteCall ON 
		        SITES.WacnId = LastSiteCall.WacnId
		        AND SITES.SystemId = LastSiteCall.SystemId
		        AND SITES.Id = LastSiteCall.SiteId
            WHERE 
                SITES.WacnId = {0}
                AND SITES.SystemId = {1}
				AND SITES.ZoneId = 1
                AND (SITES.Id = {2} OR {2} = 0)"; //Normal Zone Only

            // Parameters are added in the same order as the placeholders {0}, {1}, {2} are
            // numbered; wacnId is declared VarChar of length 5 and systemId VarChar of length 4.
            ParamStatement paramStatement = new ParamStatement ();
            paramStatement.Params.Add(new DbParam("@wacnId", wacnId, System.Data.SqlDbType.VarChar, 5));
            paramStatement.Params.Add(new DbParam("@systemId", systemId, System.Data.SqlDbType.VarChar, 4));
            paramStatement.Params.Add(new DbParam("@siteId", siteId, System.Data.SqlDbType.Int));

            paramStatement.CommandText = sql;

            return paramStatement.ToString();

        }

        /// <summary>
        /// Returns one row per channel slot above slot 0 of a single site, labelled from that
        /// slot's latest call. Unlike the site query, siteId is matched exactly, so 0 does not mean
        /// all sites.
        /// </summary>
        public static string SlotStatesByWacnAndSystemAndSiteId (string wacnId, string systemId, int siteId)
        {
            // The timeout is negative because DATEADD with -500 seconds gives the moment 500
            // seconds before GETDATE(). LastCallDt finds each slot's latest StartDt, and the
            // second join keeps that call only while it is unended; with no such call every flag
            // is NULL, every test fails and the label is 'None'. Tests run in order: all four
            // flags 0 gives 'Unknown', then Emergency, Data, Multigroup, Group, Private. Data
            // never times out, so an unended group call started 600 seconds ago shows 'None' while
            // a data call of that age shows 'Data'. Rows are sorted only down to ChannelKey.
            string sql = @"DECLARE 
	            @NonDataCallTimeoutSeconds int = -500;
            
            WITH 
                LastCallDt([StartDt], WacnID, SystemId, SiteId, ChannelKey, Slot) as 
                (SELECT 
	                MAX([StartDt])  
	                , WacnId
	                , SystemId
	                , SiteId
	                , ChannelKey
	                , Slot
                FROM 
	                [SkyView.ConnectPlus.Calls] CALLS
                WHERE 
	                CALLS.WacnId = {0}
	                AND CALLS.SystemId = {1}
	                AND CALLS.SiteId = {2}
                GROUP BY
	                WacnId
	                , SystemId
	                , SiteId
	                , ChannelKey
	                , Slot) 

            SELECT
	            Slots.WacnId
	            , Slots.SystemId
	            , Slots.SiteId as SiteId
	            , Slots.ChannelKey as ChannelKey
	            , Slots.Slot as Slot
	            , SlotState = CASE WHEN Calls.[Emergency] = 0 AND Calls.[RadioData] = 0 AND Calls.[Group] = 0 AND Calls.[Private] = 0 THEN 'Unknown' 
					ELSE CASE WHEN Calls.[Emergency] = 1 AND LastCallDt.StartDt > DATEADD(second, @NonDataCallTimeoutSeconds, GETDATE()) THEN 'Emergency' 
		            ELSE CASE WHEN Calls.[RadioData] = 1 THEN 'Data' 
					ELSE CASE WHEN Calls.[MultiGroup] = 1 AND LastCallDt.StartDt > DATEADD(second, @NonDataCallTimeoutSeconds, GETDATE()) THEN 'Multigroup'
		            ELSE CASE WHEN Calls.[Group] = 1 AND LastCallDt.StartDt > DATEADD(second, @NonDataCallTimeoutSeconds, GETDATE()) THEN 'Group'
		            ELSE CASE WHEN Calls.[Private] = 1 AND LastCallDt.StartDt > DATEADD(second, @NonDataCallTimeoutSeconds, GETDATE()) THEN 'Private' 
		            ELSE 'None' END END END END END END
            FROM 
	            RES_ChannelSlots_Full SLOTS
	            LEFT JOIN LastCallDt ON
		            SLOTS.WacnId = LastCallDt.WacnId
		            AND SLOTS.SystemId = LastCallDt.SystemId
		            AND SLOTS.SiteId = LastCallDt.SiteId
		            AND SLOTS.ChannelKey = LastCallDt.ChannelKey
		            AND SLOTS.Slot = LastCallDt.Slot
	            LEFT JOIN [SkyView.ConnectPlus.Calls] CALLS ON
		            CALLS.Ended = 0
                    AND CALLS.WacnId = LastCallDt.WacnId
		            AND CALLS.SystemId = LastCallDt.SystemId
		            AND CALLS.SiteId = LastCallDt.SiteId
		            AND CALLS.ChannelKey = LastCallDt.ChannelKey
		            AND CALLS.Slot = LastCallDt.Slot
		            AND CALLS.StartDT = LastCallDt.StartDt
            WHERE 
	            SLOTS.WacnId = {0}
	            AND SLOTS.SystemId = {1}
				AND SLOTS.ZoneId = 1
	            AND SLOTS.SiteId = {2}
                AND SLOTS.Slot > 0
            ORDER BY 
	            SLOTS.WacnID
	            ,SLOTS.SystemId
	            ,SLOTS.SiteId
	            ,SLOTS.ChannelKey";

            ParamStatement paramStatement = new ParamStatement();
            paramStatement.CommandText = sql;
            paramStatement.Params.Add(new DbParam("@wacnId", wacnId, System.Data.SqlDbType.VarChar, 5));
            paramStatement.Params.Add(new DbParam("@systemId", systemId, System.Data.SqlDbType.VarChar, 4));
            paramStatement.Params.Add(new DbParam("@siteId", siteId, System.Data.SqlDbType.Int));

            return paramStatement.ToString();

        }

        /// <summary>
        /// Returns, per session, the latest end time among ended calls ending at or after lastDt,
        /// and leaves out any session that still has an unended call.
        /// </summary>
        public static string EndedSessionCallsByWacnAndSystemAndEndDateTime (string wacnId, string systemId, DateTime lastDt)
        {
            // UnendedSiteSessions is not limited by WacnId or SystemId, so an unended call with
            // the same SessionGuid anywhere in the table removes the session. The endDt filter
            // runs before MAX: with calls ending 10:00 and 10:05 and lastDt 10:02, only the 10:05
            // call counts and EndDT is 10:05, and with lastDt 10:06 the session does not appear.
            string sql = @"WITH 
	            UnendedSiteSessions(SessionGuid) as 
	            (SELECT 
		            DISTINCT CALLS.SessionGuid
	            FROM 
		            [SkyView.ConnectPlus.Calls] CALLS
	            WHERE 
		            CALLS.Ended = 0) 

            SELECT 
	            Calls.WacnId
	            , Calls.SystemId
	            , Calls.SessionGuid
	            , MAX(Calls.EndDT) as EndDT
            FROM
	            [SkyView.ConnectPlus.Calls] as Calls
	            LEFT JOIN UnendedSiteSessions ON
		            UnendedSiteSessions.SessionGuid = Calls.SessionGuid
            WHERE
	            Calls.WacnId = {0}
	            AND Calls.SystemId = {1}
	            AND Calls.endDt >= {2}  
                AND Calls.Ended = 1     
                AND UnendedSiteSessions.SessionGuid IS NULL        
            GROUP BY
	            Calls.WacnId, 
	            Calls.SystemId, 
	            Calls.SessionGuid";

            ParamStatement paramStatement = new ParamStatement();
            paramStatement.CommandText = sql;
            paramStatement.Params.Add(new DbParam("@wacnId", wacnId, System.Data.SqlDbType.VarChar, 5));
            paramStatement.Params.Add(new DbParam("@systemId", systemId, System.Data.SqlDbType.VarChar, 4));
            paramStatement.Params.Add(new DbParam("@lastDt", lastDt, System.Data.SqlDbType.DateTime));

            return paramStatement.ToString();
        }

        /// <summary>
        /// Lists the system's unended calls that are either data calls or started within the last
        /// 500 seconds, the same window the slot query applies to non-data calls.
        /// </summary>
        public static string ActiveSessionCallsByWacnAndSystem (string wacnId, string systemId)
        {
            // Sorting by SessionGUID then StartDT places all calls of one session together in
            // start order. Only placeholders {0} and {1} appear, so only two parameters are added.
            string sql = @"DECLARE 
	            @NonDataCallTimeoutSeconds int = -500
            SELECT
	            [WacnId]
	            , [SystemId]
	            , [SiteId]
	            , [SessionGUID]
	            , [Group]
	            , [Multigroup]
	            , [Emergency]
	            , [Private]
	            , [RadioData]
            FROM
	            [SkyView.ConnectPlus.Calls] as Calls
            WHERE
	            Calls.WacnId = {0}
	            AND Calls.SystemId = {1}
                AND Calls.Ended = 0
	            AND (Calls.RadioData = 1 OR
                    Calls.StartDt > DATEADD(second, @NonDataCallTimeoutSeconds, GETDATE()))
            ORDER BY
	            SessionGUID
                , StartDT";

            ParamStatement paramStatement = new ParamStatement();
            paramStatement.CommandText = sql;
            paramStatement.Params.Add(new DbParam("@wacnId", wacnId, System.Data.SqlDbType.VarChar, 5));
            paramStatement.Params.Add(new DbParam("@systemId", systemId, System.Data.SqlDbType.VarChar, 4));

            return paramStatement.ToString();
        }

        /// <summary>
        /// Lists every uncleared diagnostic of the system across all sites, with no site or zone
        /// filter.
        /// </summary>
        public static string SkyViewDiagnosticsByWacnAndSystemAndActive (string wacnId, string systemId)
        {
            string sql = @"SELECT
            [Uniq]
                ,[WacnId]
                ,[SystemId]
                ,[SiteId]
                ,[Position]
                ,[Device]
                ,[Severity]
                ,[Dt]
                ,[ClearDt]
                ,[Cleared]
            FROM 
	            [SkyView.ConnectPlus.Diagnostics]
            WHERE
	            WacnId = {0}
                AND SystemId = {1}
                AND Cleared = 0";

            ParamStatement paramStatement = new ParamStatement();
            paramStatement.Params.Add(new DbParam("@wacnId", wacnId, System.Data.SqlDbType.VarChar, 5));
            paramStatement.Params.Add(new DbParam("@systemId", systemId, System.Data.SqlDbType.VarChar, 4));
            paramStatement.CommandText = sql;

            return paramStatement.ToString();
        }
    }
}

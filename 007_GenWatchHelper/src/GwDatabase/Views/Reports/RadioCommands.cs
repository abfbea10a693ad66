/*
 * Builds the SQL text for a report of commands sent to radios, one row per task in
 * Halcyon_Tasks_Full that falls inside an inclusive date range and has one of the given task
 * types. Each of the four static builders fills a fixed template by creating a ParamStatement,
 * adding typed parameters in the order of the template's numbered placeholders, and returning the
 * statement's string form. The two builders that take dispatchers and a source also restrict rows
 * by dispatcher and by ID, talkgroup and site selections stored in RPT_ReportParameters under that
 * source. The Trbo builders return the same columns without the failsoft channel position,
 * frequency and frequency alias. Headings for zone, radio ID and radio alias come from the shared
 * AppBranding instance.
 */
namespace GenWatchHelper.GwDatabase.Views.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    using Genesis.Database;

    /// <summary>
    /// Holds only static builders and keeps no state between calls, so each call yields a new,
    /// independent query string.
    /// </summary>
    public class RadioCommands
    {
        /// <summary>
        /// Builds the filtered report with failsoft channel columns. Besides date and task type, a
        /// row needs a dispatcher in the list, and its IDUniq and GroupUniq must appear in
        /// RPT_ReportParameters under the source with Type 4 and Type 10. Sites are matched the
        /// same way with Type 6, but a task with SiteUniq NULL still passes when the Type 6
        /// selections for that source include ID 0. Rows come back oldest first, then by system,
        /// zone, site and target radio. Every read uses nolock, so rows from uncommitted
        /// transactions can appear.
        /// </summary>
        public static string RadioCommandsQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, List<string> taskTypes, List<string> dispatchers, string source)
        {
            // The system ID goes through dbo.HexToInt only when placeholder {0} is 0; otherwise
            // the stored value is returned. Each alias subquery takes the earliest alias entry
            // dated after the task (TOP 1 with ascending DT) and falls back to the row's own alias
            // column when there is none. Status is the description of the task action with the
            // highest Uniq, or 'Unknown'. Each "By" column takes the user of the newest action
            // with one type code. Purged By tries task actions, then command actions, then ''.
            // Zero or empty failsoft values show as ''.
            const string queryTemplate =
            @"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt(T.[SystemId]) ELSE T.[SystemId] END as [System ID] 
                ,T.ZoneID as [{1}]  
                ,T.SiteId as [Site ID]  
                ,T.[Target Radio ID] as [{2}] 
                ,ISNULL ((SELECT     TOP 1 RES_ID_Aliases.Alias 
                      FROM         dbo.RES_ID_Aliases WITH (nolock)  
                      WHERE     (RES_ID_Aliases.RES_IDsUniq = T.IDUniq) AND (T.DT < RES_ID_Aliases.DT)  
                      ORDER BY RES_ID_Aliases.DT), [Target Radio Alias]) AS [{3}]  
                ,T.[Command Type] as 'Command Type' 
                ,CASE WHEN T.[Talkgroup] = '' THEN '' ELSE T.Talkgroup END as Talkgroup 
                ,ISNULL ((SELECT     TOP 1 RES_Talkgroup_Aliases.Alias 
                      FROM         RES_Talkgroup_Aliases WITH (nolock)  
                      WHERE     (RES_Talkgroup_Aliases.RES_TalkgroupsUniq = T.GroupUniq) AND (T.DT < RES_Talkgroup_Aliases.DT)  
                      ORDER BY RES_Talkgroup_Aliases.DT), [Talkgroup Alias]) AS 'Talkgroup Alias' 
                ,CASE WHEN T.[Failsoft Channel Position] = 0 THEN '' ELSE CONVERT(VARCHAR(3), T.[Failsoft Channel Position]) END as [Channel Position] 
                ,CASE WHEN T.[Failsoft Channel Frequency] = 0 THEN '' ELSE CONVERT(VARCHAR(12), T.[Failsoft Channel Frequency]) END as Frequency 
                ,CASE WHEN T.[Failsoft Channel Alias] = '' THEN '' ELSE T.[Failsoft Channel Alias] END as [Frequency Alias] 
                ,T.DT as 'Date and Time' 
                ,ISNULL((SELECT TOP 1 TAT.[DESC] FROM Halcyon_Task_Actions HTA INNER JOIN Halcyon_TaskActions_View TAT ON HTA.ActionType = TAT.Id WHERE HTA.TaskUniq = T.Uniq ORDER BY HTA.Uniq DESC),'Unknown') as 'Status' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '10' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Originated By' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '9' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Reverted By'  
				,T.RevertedDT as 'Reverted Date'
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '5' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Aborted By'  
                ,ISNULL(COALESCE((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '12' AND TaskUniq = T.Uniq ORDER BY DT DESC), 
				    (SELECT TOP 1 UserName FROM Halcyon_Command_Actions WHERE ActionType = '5' AND Halcyon_Command_Actions.CommandUniq = T.CommandUniq ORDER BY DT DESC))
				    ,'') as 'Purged By' 
            FROM 
                Halcyon_Tasks_Full as T (nolock) 
            WHERE 
                (t.dt >= {4} AND t.dt <= {5}) 
                AND (TaskType IN ({6})) 
                AND (Dispatcher IN ({7})) 
                AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                     RPT4.Source = {8} 
                     AND RPT4.Type = 4
                     AND RPT4.ID = IDUniq)) 
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {8}
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)) 
                AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                     RPT6.Source = {8}
                     AND RPT6.Type = 6
                     AND RPT6.ID = SiteUniq)
                     OR (SiteUniq IS NULL
                        AND 0 in    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                             RPT6.Source = {8}
                             AND RPT6.Type = 6))) 
            ORDER BY 
                T.DT ASC, T.SystemID, T.ZoneID, T.SiteID, T.[Target Radio ID] ";


            // A new statement is made for each call. The Add calls below follow the order of the
            // template's placeholders {0} to {8}, so keep the two in step when either one changes.
            var query = new ParamStatement();
            query.CommandText = queryTemplate;

            // Fills {0}. The enum is sent as an Int, and the template compares it with 0 to choose
            // whether dbo.HexToInt converts the system ID.
            query.Params.Add(
                new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // Fills {1}, {2} and {3}, which sit inside square brackets as column aliases rather
            // than as SQL values. For that reason these three branding names use NoQuotes instead
            // of being written as quoted string literals.
            query.Params.Add(
                new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            // Fills {4} and {5}. The template uses >= and <=, so with a start of 08:00 and an end
            // of 17:00, a task stamped exactly 17:00 is kept.
            query.Params.Add(
                new DbParam("@startDt", startDt, System.Data.SqlDbType.DateTime));
            query.Params.Add(
                new DbParam("@endDt", endDt, System.Data.SqlDbType.DateTime));
            
            // Fills {6}. Each task type becomes its own parameter named by its own value, and the
            // collection is added as a single entry so that it feeds the one TaskType IN ({6})
            // list.
            var taskTypesCollection = new DbParamCollection();
            foreach (var task in taskTypes)
            {
                taskTypesCollection.Add(new DbParam(task, task, System.Data.SqlDbType.VarChar, 4096));
            }
            query.Params.Add(taskTypesCollection);
            
            // Fills {7} the same way as the task types, feeding Dispatcher IN ({7}).
            var dispatchersCollection = new DbParamCollection();
            foreach (var dispatcher in dispatchers)
            {
                dispatchersCollection.Add(new DbParam(dispatcher, dispatcher, System.Data.SqlDbType.VarChar, 4096));
            }
            query.Params.Add(dispatchersCollection);


            // Fills {8}. It is added once, although the template refers to {8} in four subqueries,
            // so one source value selects the ID, talkgroup and site choices together.
            query.Params.Add(
                new DbParam("@source", source, System.Data.SqlDbType.VarChar, 4096));
             
            // The caller receives the statement's string form, not the ParamStatement itself.
            return query.ToString();
        }

        /// <summary>
        /// Unfiltered counterpart of RadioCommandsQueryFiltered with the same columns. Rows are
        /// limited only by the inclusive date range and the task types, so every dispatcher, radio,
        /// talkgroup and site is reported.
        /// </summary>
        public static string RadioCommandsQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, List<string> taskTypes)
        {
            // The column expressions match the filtered template line for line; only the WHERE
            // clause is shorter and stops at placeholder {6}.
            const string queryTemplate =
            @"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt(T.[SystemId]) ELSE T.[SystemId] END as [System ID] 
                ,T.ZoneID as [{1}]  
                ,T.SiteId as [Site ID]  
                ,T.[Target Radio ID] as [{2}] 
                ,ISNULL ((SELECT     TOP 1 RES_ID_Aliases.Alias 
                      FROM         dbo.RES_ID_Aliases WITH (nolock)  
                      WHERE     (RES_ID_Aliases.RES_IDsUniq = T.IDUniq) AND (T.DT < RES_ID_Aliases.DT)  
                      ORDER BY RES_ID_Aliases.DT), [Target Radio Alias]) AS [{3}]  
                ,T.[Command Type] as 'Command Type' 
                ,CASE WHEN T.[Talkgroup] = '' THEN '' ELSE T.Talkgroup END as Talkgroup 
                ,ISNULL ((SELECT     TOP 1 RES_Talkgroup_Aliases.Alias 
                      FROM         RES_Talkgroup_Aliases WITH (nolock)  
                      WHERE     (RES_Talkgroup_Aliases.RES_TalkgroupsUniq = T.GroupUniq) AND (T.DT < RES_Talkgroup_Aliases.DT)  
                      ORDER BY RES_Talkgroup_Aliases.DT), [Talkgroup Alias]) AS 'Talkgroup Alias' 
                ,CASE WHEN T.[Failsoft Channel Position] = 0 THEN '' ELSE CONVERT(VARCHAR(3), T.[Failsoft Channel Position]) END as [Channel Position] 
                ,CASE WHEN T.[Failsoft Channel Frequency] = 0 THEN '' ELSE CONVERT(VARCHAR(12), T.[Failsoft Channel Frequency]) END as Frequency 
                ,CASE WHEN T.[Failsoft Channel Alias] = '' THEN '' ELSE T.[Failsoft Channel Alias] END as [Frequency Alias] 
                ,T.DT as 'Date and Time' 
                ,ISNULL((SELECT TOP 1 TAT.[DESC] FROM Halcyon_Task_Actions HTA INNER JOIN Halcyon_TaskActions_View TAT ON HTA.ActionType = TAT.Id WHERE HTA.TaskUniq = T.Uniq ORDER BY HTA.Uniq DESC),'Unknown') as 'Status' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '10' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Originated By' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '9' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Reverted By'  
				,T.RevertedDT as 'Reverted Date'
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '5' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Aborted By'  
                ,ISNULL(COALESCE((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '12' AND TaskUniq = T.Uniq ORDER BY DT DESC), 
				    (SELECT TOP 1 UserName FROM Halcyon_Command_Actions WHERE ActionType = '5' AND Halcyon_Command_Actions.CommandUniq = T.CommandUniq ORDER BY DT DESC))
				    ,'') as 'Purged By'  
            FROM 
                Halcyon_Tasks_Full as T (nolock) 
            WHERE 
                (t.dt >= {4} AND t.dt <= {5}) 
                AND (TaskType IN ({6})) 
            ORDER BY 
                T.DT ASC, T.SystemID, T.ZoneID, T.SiteID, T.[Target Radio ID] ";


            // Adds {0} to {6} in the same order as the filtered builder. There is no dispatcher or
            // source parameter because this template has no {7} or {8}.
            var query = new ParamStatement();
            query.CommandText = queryTemplate;

            // The system ID format and the three branding headings are bound exactly as in the
            // filtered builder.
            query.Params.Add(
                new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            query.Params.Add(
                new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            // Inclusive date bounds for {4} and {5}.
            query.Params.Add(
                new DbParam("@startDt", startDt, System.Data.SqlDbType.DateTime));
            query.Params.Add(
                new DbParam("@endDt", endDt, System.Data.SqlDbType.DateTime));
            
            // Each task type becomes one named parameter inside the collection that fills IN
            // ({6}).
            var taskTypesCollection = new DbParamCollection();
            foreach (var task in taskTypes)
            {
                taskTypesCollection.Add(new DbParam(task, task, System.Data.SqlDbType.VarChar, 4096));
            }
            query.Params.Add(taskTypesCollection);            

            // Returns the string form of the statement, as the other builders do.
            return query.ToString();
        }

        /// <summary>
        /// Same filtering as RadioCommandsQueryFiltered, covering dispatcher, ID, talkgroup and
        /// site selections under the source, including the rule for a NULL site. The SELECT leaves
        /// out Channel Position, Frequency and Frequency Alias, so Date and Time comes directly
        /// after Talkgroup Alias.
        /// </summary>
        public static string RadioCommandsQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, List<string> taskTypes, List<string> dispatchers, string source)
        {
            // Only the three failsoft columns are removed. The system ID conversion, alias
            // fallbacks, status, user columns, WHERE clause and ordering are the same as in the
            // filtered template.
            const string queryTemplate =
            @"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt(T.[SystemId]) ELSE T.[SystemId] END as [System ID] 
                ,T.ZoneID as [{1}]  
                ,T.SiteId as [Site ID]  
                ,T.[Target Radio ID] as [{2}] 
                ,ISNULL ((SELECT     TOP 1 RES_ID_Aliases.Alias 
                      FROM         dbo.RES_ID_Aliases WITH (nolock)  
                      WHERE     (RES_ID_Aliases.RES_IDsUniq = T.IDUniq) AND (T.DT < RES_ID_Aliases.DT)  
                      ORDER BY RES_ID_Aliases.DT), [Target Radio Alias]) AS [{3}]  
                ,T.[Command Type] as 'Command Type' 
                ,CASE WHEN T.[Talkgroup] = '' THEN '' ELSE T.Talkgroup END as Talkgroup 
                ,ISNULL ((SELECT     TOP 1 RES_Talkgroup_Aliases.Alias 
                      FROM         RES_Talkgroup_Aliases WITH (nolock)  
                      WHERE     (RES_Talkgroup_Aliases.RES_TalkgroupsUniq = T.GroupUniq) AND (T.DT < RES_Talkgroup_Aliases.DT)  
                      ORDER BY RES_Talkgroup_Aliases.DT), [Talkgroup Alias]) AS 'Talkgroup Alias' 
                ,T.DT as 'Date and Time' 
                ,ISNULL((SELECT TOP 1 TAT.[DESC] FROM Halcyon_Task_Actions HTA INNER JOIN Halcyon_TaskActions_View TAT ON HTA.ActionType = TAT.Id WHERE HTA.TaskUniq = T.Uniq ORDER BY HTA.Uniq DESC),'Unknown') as 'Status' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '10' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Originated By' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '9' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Reverted By'  
				,T.RevertedDT as 'Reverted Date'
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '5' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Aborted By'  
                ,ISNULL(COALESCE((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '12' AND TaskUniq = T.Uniq ORDER BY DT DESC), 
				    (SELECT TOP 1 UserName FROM Halcyon_Command_Actions WHERE ActionType = '5' AND Halcyon_Command_Actions.CommandUniq = T.CommandUniq ORDER BY DT DESC))
				    ,'') as 'Purged By' 
            FROM 
                Halcyon_Tasks_Full as T (nolock) 
            WHERE 
                (t.dt >= {4} AND t.dt <= {5}) 
                AND (TaskType IN ({6})) 
                AND (Dispatcher IN ({7})) 
                AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                     RPT4.Source = {8} 
                     AND RPT4.Type = 4
                     AND RPT4.ID = IDUniq)) 
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {8}
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)) 
                AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                     RPT6.Source = {8}
                     AND RPT6.Type = 6
                     AND RPT6.ID = SiteUniq)
                     OR (SiteUniq IS NULL
                        AND 0 in    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                             RPT6.Source = {8}
                             AND RPT6.Type = 6))) 
            ORDER BY 
                T.DT ASC, T.SystemID, T.ZoneID, T.SiteID, T.[Target Radio ID] ";


            // Removing columns does not shift any placeholder, so the parameters are added in the
            // same {0} to {8} order as in RadioCommandsQueryFiltered.
            var query = new ParamStatement();
            query.CommandText = queryTemplate;

            // {0} decides whether the system ID is converted with dbo.HexToInt.
            query.Params.Add(
                new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // The three branding names fill the bracketed column aliases {1} to {3}, so they use
            // NoQuotes.
            query.Params.Add(
                new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            // Date bounds for {4} and {5}; both ends are included.
            query.Params.Add(
                new DbParam("@startDt", startDt, System.Data.SqlDbType.DateTime));
            query.Params.Add(
                new DbParam("@endDt", endDt, System.Data.SqlDbType.DateTime));
            
            // Task types for {6}, one parameter for each value.
            var taskTypesCollection = new DbParamCollection();
            foreach (var task in taskTypes)
            {
                taskTypesCollection.Add(new DbParam(task, task, System.Data.SqlDbType.VarChar, 4096));
            }
            query.Params.Add(taskTypesCollection);
            
            // Dispatchers for {7}, built the same way as the task types.
            var dispatchersCollection = new DbParamCollection();
            foreach (var dispatcher in dispatchers)
            {
                dispatchersCollection.Add(new DbParam(dispatcher, dispatcher, System.Data.SqlDbType.VarChar, 4096));
            }
            query.Params.Add(dispatchersCollection);


            // One source value for {8}, shared by the ID, talkgroup and site subqueries.
            query.Params.Add(
                new DbParam("@source", source, System.Data.SqlDbType.VarChar, 4096));
             
            // Returns the statement's string form.
            return query.ToString();
        }

        /// <summary>
        /// Unfiltered Trbo counterpart: it has the reduced column set of
        /// RadioCommandsQueryFilteredTrbo and is limited only by date range and task types, like
        /// RadioCommandsQuery.
        /// </summary>
        public static string RadioCommandsQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, List<string> taskTypes)
        {
            // Differs from the RadioCommandsQuery template only by the absence of the three
            // failsoft columns. The WHERE clause ends at {6}.
            const string queryTemplate =
            @"SELECT 
                CASE WHEN {0} = 0 THEN dbo.HexToInt(T.[SystemId]) ELSE T.[SystemId] END as [System ID] 
                ,T.ZoneID as [{1}]  
                ,T.SiteId as [Site ID]  
                ,T.[Target Radio ID] as [{2}] 
                ,ISNULL ((SELECT     TOP 1 RES_ID_Aliases.Alias 
                      FROM         dbo.RES_ID_Aliases WITH (nolock)  
                      WHERE     (RES_ID_Aliases.RES_IDsUniq = T.IDUniq) AND (T.DT < RES_ID_Aliases.DT)  
                      ORDER BY RES_ID_Aliases.DT), [Target Radio Alias]) AS [{3}]  
                ,T.[Command Type] as 'Command Type' 
                ,CASE WHEN T.[Talkgroup] = '' THEN '' ELSE T.Talkgroup END as Talkgroup 
                ,ISNULL ((SELECT     TOP 1 RES_Talkgroup_Aliases.Alias 
                      FROM         RES_Talkgroup_Aliases WITH (nolock)  
                      WHERE     (RES_Talkgroup_Aliases.RES_TalkgroupsUniq = T.GroupUniq) AND (T.DT < RES_Talkgroup_Aliases.DT)  
                      ORDER BY RES_Talkgroup_Aliases.DT), [Talkgroup Alias]) AS 'Talkgroup Alias' 
                ,T.DT as 'Date and Time' 
                ,ISNULL((SELECT TOP 1 TAT.[DESC] FROM Halcyon_Task_Actions HTA INNER JOIN Halcyon_TaskActions_View TAT ON HTA.ActionType = TAT.Id WHERE HTA.TaskUniq = T.Uniq ORDER BY HTA.Uniq DESC),'Unknown') as 'Status' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '10' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Originated By' 
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '9' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Reverted By'  
				,T.RevertedDT as 'Reverted Date'
                ,ISNULL((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '5' AND TaskUniq = T.Uniq ORDER BY DT DESC),'') as 'Aborted By'  
                ,ISNULL(COALESCE((SELECT TOP 1 UserName FROM Halcyon_Task_Actions WHERE ActionType = '12' AND TaskUniq = T.Uniq ORDER BY DT DESC), 
				    (SELECT TOP 1 UserName FROM Halcyon_Command_Actions WHERE ActionType = '5' AND Halcyon_Command_Actions.CommandUniq = T.CommandUniq ORDER BY DT DESC))
				    ,'') as 'Purged By'  
            FROM 
                Halcyon_Tasks_Full as T (nolock) 
            WHERE 
                (t.dt >= {4} AND t.dt <= {5}) 
                AND (TaskType IN ({6})) 
            ORDER BY 
                T.DT ASC, T.SystemID, T.ZoneID, T.SiteID, T.[Target Radio ID] ";


            // Parameters {0} to {6} are added in template order. No dispatcher or source parameter
            // is needed.
            var query = new ParamStatement();
            query.CommandText = queryTemplate;

            // {0} decides whether the system ID is converted with dbo.HexToInt.
            query.Params.Add(
                new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // These three fill the bracketed column aliases {1} to {3}, so they use NoQuotes.
            query.Params.Add(
                new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            query.Params.Add(
                new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            // Both date bounds are inclusive.
            query.Params.Add(
                new DbParam("@startDt", startDt, System.Data.SqlDbType.DateTime));
            query.Params.Add(
                new DbParam("@endDt", endDt, System.Data.SqlDbType.DateTime));
            
            // Each task type becomes one named parameter in the collection that fills IN ({6}).
            var taskTypesCollection = new DbParamCollection();
            foreach (var task in taskTypes)
            {
                taskTypesCollection.Add(new DbParam(task, task, System.Data.SqlDbType.VarChar, 4096));
            }
            query.Params.Add(taskTypesCollection);            

            // Returns the statement's string form.
            return query.ToString();
        }
    }
}

/*
 * Builds SQL text for reading Halcyon commands and their tasks, and returns each ParamStatement's
 * string form. Each query uses positional placeholders {0}, {1} and so on, and parameters are
 * added in that same order, so adding, removing or reordering one shifts every later value into
 * the wrong slot. Raw command and task rows are joined to resource tables (systems, zones, sites,
 * unit ids, talkgroups, channels), mostly through LEFT JOINs with ISNULL defaults, so a missing
 * resource gives '' or 0. Status values are worked out in SQL from command flags and the latest
 * task actions.
 */
using System;
using System.Linq;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Views.Modules.Halcyon
{
    public class Commands
    {
        /// <summary>
        /// Returns Responded and GUID of the newest command (latest DT) that matches the full site
        /// address, unit and type. TOP 1 with ORDER BY DT DESC keeps only that row. No match gives
        /// an empty result rather than a row of nulls.
        /// </summary>
        public static string LastRespondedBySystemInfoAndIdAndType(string wacnId, string systemId, int zoneId, int siteId, long unitId, int type)
        {
            string commandText =
                @"SELECT Top 1
                  Responded
                  , GUID
                FROM
                  [dbo].[Modules.Halcyon.Commands]
                WHERE
                  WacnID = {0}
                  AND SystemID = {1}
                  AND ZoneID = {2}
                  AND SiteID = {3}
                  AND UnitID = {4}
                  AND Type = {5}
                ORDER BY DT Desc";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = commandText;
            // Fills placeholders {0} through {3}. It must add exactly four parameters, in WACN,
            // system, zone, site order, or @unitId and @type land on the wrong placeholders.
            CommonParams.FullyQualifiedSiteId(ps.Params, wacnId, systemId, zoneId, siteId);
            // unitId is a long sent as BigInt for UnitID = {4}; type then fills {5}.
            ps.Params.Add(new DbParam("@unitId", unitId, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@type", type, SqlDbType.Int));

            return ps.ToString();
        }

        /// <summary>
        /// Looks up CADI task list rows whose Name equals name exactly. name fills {0} as VarChar
        /// with no length given.
        /// </summary>
        public static string CadiTasksByName(string name)
        {
            string commandText =
                @"SELECT
                    	TaskSIN
                    	, Name
                    	, TaskType
                    	, RadioAlias
                    	, RadioStatus
                    FROM
                        Halcyon_Cadi_TaskList
                    WHERE
                        Name = {0}";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = commandText;
            ps.Params.Add(new DbParam("@name", name, SqlDbType.VarChar));

            return ps.ToString();
        }

        /// <summary>
        /// Returns one row for the task whose Uniq equals taskKey, combined with its parent command
        /// (matched by GUID) and resource lookups. An unknown key gives no rows. The joins to
        /// RES_Systems_Full and to the task table are inner, so a command whose WACN and system
        /// have no system row yields nothing. Zone, site, unit id, talkgroup and channel are LEFT
        /// JOINs. Site is matched through zone.Uniq and channel through site.Uniq, so a missing
        /// zone also leaves the failsoft channel frequency and number at 0.
        /// </summary>
        public static string FullByTaskKey(int taskKey)
        {
            // Status is the ActionType of the task's latest action (highest TA.Uniq), or 0 when
            // the task has no actions. DT_End is the DT of the latest action whose ActionType is
            // not 12, or '1/1/1900' when there is none. Reason is the description of the latest
            // action's reason. It is '' when that action's ReasonCode is 0 or has no matching
            // reason row. It is NULL when the task has no actions at all, because the scalar
            // subquery then returns no row.
            string commandText =
                @"SELECT
                		T.Uniq
                		, T.GUID
                		, C.GUID as CommandGUID
                		, C.WacnId
                		, C.SystemId
                    , system.IdFormatOption
                		, C.ZoneId
                		, C.SiteId
                    , T.TargetSystemType
                		, T.CommandUniq
                		, T.Type
                		, T.IsCadi
                		, ISNULL((Select top 1 ActionType from Halcyon_Task_Actions as TA (nolock) where TA.TaskUniq = T.Uniq ORDER BY TA.Uniq DESC),0) as Status
                		, C.Dispatcher
                		, T.UnitId
                		, ISNULL(ID.DisplayId,'') as UnitId_DisplayId
                		, ISNULL(ID.Alias,'') as UnitId_Alias
                		, ISNULL(ID.ModulationType,0) as UnitId_ModulationType
                		, T.SourceUnitId
                		, T.TalkgroupId
                		, ISNULL(TG.DisplayId, '') as TalkgroupId_DisplayId
                		, ISNULL(TG.Alias, '') as TalkgroupId_Alias
                		, T.FailsoftChannelKey
                        , ISNULL(CH.Frequency,0) as FailsoftChannel_Frequency
                		, ISNULL(CH.Number,0) as FailsoftChannel_Number
                		, T.SMNumber
                		, T.SMDescription
                		, T.EmergencyMessage
                		, T.RMRTParameter
                		, T.RMRTSeconds
                		, T.RMRTSilent
                		, T.GpsSensorName
                		, T.GpsSensorDuration
                		, T.GpsPeriodicTriggerType
                		, T.GpsPeriodicTriggerValue
                		, T.InPassive
                		, T.InTimedRetry
                		, T.Completed
                		, T.Acked
                		, T.Reverted
                		, T.Purged
                		, T.Retries
                		, T.ReceivedByUser
                		, T.DT
                		, ISNULL((SELECT TOP 1 DT FROM Halcyon_Task_Actions as TA (nolock) WHERE TA.TaskUniq = T.Uniq AND TA.ActionType <> 12 ORDER BY TA.Uniq DESC), '1/1/1900') as DT_End
                		, (SELECT TOP 1
                				CASE WHEN TA.ReasonCode = 0 THEN '' ELSE ISNULL(RC.Description, '') END
                			FROM
                				Halcyon_Task_Actions as TA (nolock)
                				LEFT JOIN Halcyon_Task_Action_Reasons as RC (nolock) ON
                					TA.ReasonCode = RC.ReasonCode
                			WHERE
                				TA.TaskUniq = T.Uniq
                			ORDER BY
                				TA.Uniq DESC
                			) as Reason
                		, T.Priority
                FROM
                    [dbo].[Modules.Halcyon.Commands] as C
                    JOIN RES_Systems_Full system ON
                        C.WacnId = system.WacnId
                        AND c.SystemId = system.Id
                    LEFT JOIN [dbo].[Resources.Zones] zone (nolock) ON
                        C.ZoneId = zone.Id
                        AND system.Uniq = zone.SystemUniq
                    LEFT JOIN [dbo].[Resources.Sites] site (nolock) ON
                        C.SiteId = site.Id
                        AND zone.Uniq = site.ZoneUniq
                    JOIN [dbo].[Modules.Halcyon.Tasks] as T (nolock) ON
                        C.GUID = T.CommandGUID
                    LEFT JOIN [dbo].[Resources.Ids] as ID (nolock) ON
                        ID.SystemUniq = system.Uniq
                        AND ID.ID = T.UnitId
                    LEFT JOIN [dbo].[Resources.Talkgroups] as TG (nolock) ON
                        TG.SystemUniq = system.Uniq
                        AND TG.ID = T.TalkgroupId
                    LEFT JOIN [dbo].[Resources.Channels] as CH (nolock) ON
                        CH.SiteUniq = site.Uniq
                        AND CH.ChannelKey = T.FailsoftChannelKey
                WHERE
                		T.Uniq = {0}";

            ParamStatement ps = new ParamStatement()
            {
                CommandText = commandText,
            };

            // taskKey fills the only placeholder, {0}, in the final WHERE.
            ps.Params.Add(new DbParam("@taskUniq", taskKey, SqlDbType.Int));

            return ps.ToString();
        }

        /// <summary>
        /// Returns one row for the command whose Uniq is commandKey, with its flags, resource
        /// lookups, the users who responded and purged, and a computed OverallStatus with Reason
        /// and EndDT. The int arguments are codes chosen by the caller. commandNew, responded,
        /// purged and recognized are command statuses, and responded and purged also serve as the
        /// action types for RespondedUser and DeletedUser. emergencyAlarm, changeMe, status and
        /// message are the types handled without tasks. invalid, unsuccessful and successful are
        /// task action types. username decides whose recognition counts.
        /// </summary>
        public static string CommandByKey(int commandKey, int commandNew, int responded, int purged, int recognized, int emergencyAlarm,
                                          int changeMe, int status, int message,
                                          int invalid, int unsuccessful, int successful, string username)
        {
            // For a command whose Type is not one of the four non-task types, each unpurged task
            // gives its latest ActionType negated. ORDER BY Status DESC then keeps the largest
            // value, which is the smallest action type. For example, latest actions 3 and 5 give
            // -3 and -5, so -3 wins. A task with no actions gives NULL, which sorts last under
            // DESC. Because these results are negative, @INVALID, @UNSUCCESSFUL and @SUCCESSFUL
            // are set to the negated arguments so they compare equal.
            string commandText =
                @"Declare 
            @Uniq int  
            , @NEW int              
            , @RESPONDED int  
            , @PURGED int  
            , @RECOGNIZED int  
            , @RECEIVED int  -- no value is passed for it; a command only received falls to status 0 below

            , @OverallStatus int  
            , @EA int  
            , @CM int  
            , @STATUS int  
            , @MESSAGE int  

            , @INVALID int  
            , @UNSUCCESSFUL int  
            , @SUCCESSFUL int  
            , @USERNAME varchar(50)

            SET @Uniq = {0} 
            SET @NEW = {1}
            SET @RESPONDED = {2} 
            SET @PURGED = {3}
            SET @RECOGNIZED = {4}

            SET @EA = {5}
            SET @CM = {6}
            SET @STATUS = {7}
            SET @MESSAGE = {8}

            SET @INVALID = -{9}
            SET @UNSUCCESSFUL = -{10}
            SET @SUCCESSFUL = -{11}

            SET @UserName = {12}

            SELECT  
            @OverallStatus = (CASE WHEN Type NOT IN (@EA,@CM,@STATUS,@MESSAGE) THEN   
            --To Do:  BEGIN: Remove this when TaskAction table is removed
                 (SELECT   
                    TOP 1 (SELECT TOP 1   
                	        TA.ActionType     
                 			FROM    
            		        	Halcyon_Task_Actions as TA (nolock)   
                 			WHERE    
            		        	TA.TaskUniq = T.Uniq   
                 			ORDER BY    
            		        	TA.Uniq DESC   
            	    	 ) * -1 as Status   
            	FROM   
               		Halcyon_Tasks as T (nolock)   
            	WHERE   
                	T.CommandUniq = @Uniq  
                 AND T.Purged = 0 
            	ORDER BY  
                	Status DESC        
            	)   
            ELSE   
                 CASE WHEN 
                     C.Purged = 1 
                 THEN  
                     @PURGED
                 ELSE  
                     CASE WHEN   
                         Responded = 1 
                     THEN 
                         @RESPONDED 
                     ELSE 
                         CASE WHEN 
                             (SELECT COUNT(*) FROM Halcyon_Command_Actions as HCA (nolock) WHERE HCA.CommandUniq = C.Uniq AND HCA.UserName = @UserName AND HCA.ActionType = @RECOGNIZED) > 0 
                         THEN 
                             @RECOGNIZED
                         ELSE 
                             CASE WHEN 
                                 Received = 1 
                             THEN 
                                 @RECEIVED
                             ELSE 
                                 @NEW
                             END 
                         END 
                     END 
                 END  
            END)  
            FROM  
            	Halcyon_Commands as C (nolock)  
            WHERE  
            	Uniq = @Uniq  
            IF (@OverallStatus IS NULL) 
            BEGIN 
                 SET @OverallStatus = 0 
            END 

            SELECT   
            C.Uniq    
            , C.GUID    
            , C.WacnId    
            , C.SystemId    
             , (SELECT RES_Systems_Full.IdFormatOption FROM RES_Systems_Full (NoLock) WHERE RES_Systems_Full.WacnId = C.WacnId AND RES_Systems_Full.[ID] = C.SystemId) as IdFormatOption 
            , C.ZoneId    
            , C.SiteId    
            , C.Type    
            , C.Received    
            , C.Recognized    
            , C.Responded    
            , C.Purged    
            , C.Note
            , C.Unlocked    
            , C.DT    
            , C.FailsoftChannelKey    
            , ISNULL(CH.Frequency,0) as FailsoftChannel_Frequency 
            , ISNULL(CH.Number,0) as FailsoftChannel_Number 
            , C.TalkgroupId 
            , ISNULL(TG.DisplayId,'') as TalkgroupId_Display 
            , ISNULL(TG.Alias,'') as TalkgroupId_Alias 
            , ISNULL(TG.Location,'') as TalkgroupId_Location 
            , ISNULL(TG.Agency,'') as TalkgroupId_Agency 
            , C.UnitId 
            , ISNULL(ID.DisplayId,'') as UnitId_Display 
            , ISNULL(ID.Alias,'') as UnitId_Alias 
            , ISNULL(ID.Location,'') as UnitId_Location 
            , ISNULL(ID.Agency,'') as UnitId_Agency 
            , C.Dispatcher    
            , ISNULL((SELECT TOP 1 UserName from Halcyon_Command_Actions (nolock) where CommandUniq = @Uniq AND ActionType = @Responded),'') as RespondedUser    
            , ISNULL((SELECT TOP 1 UserName from Halcyon_Command_Actions (nolock) where CommandUniq = @Uniq AND ActionType = @Purged),'') as DeletedUser    
            , @OverallStatus as OverallStatus  
            , CASE WHEN (C.Type NOT IN (@EA,@CM,@STATUS,@MESSAGE)) THEN   
                 CASE WHEN @OverallStatus IN (@INVALID,@UNSUCCESSFUL) THEN  
                     (SELECT TOP 1   
                         ISNULL(RC.Description,'') as Description   
                     FROM   
                         Halcyon_Tasks as T (nolock)   
                         , Halcyon_Task_Actions as TA (nolock)   
                         LEFT JOIN Halcyon_Task_Action_Reasons as RC (nolock) ON   
                             TA.ReasonCode = RC.ReasonCode   
                     WHERE   
                         TA.TaskUniq = T.Uniq   
                         AND T.CommandUniq = @Uniq  
                         AND T.Purged = 0   
                         AND TA.ActionType = (-1*@OverallStatus)   
                     ORDER BY   
                         TA.Uniq DESC )  
                 ELSE  
                     ''  
                 END  
             ELSE   
                 ''  
             END as Reason  
            , CASE WHEN (C.Type NOT IN (@EA,@CM,@STATUS,@MESSAGE)) THEN  
                 CASE WHEN @OverallStatus IN (@INVALID,@UNSUCCESSFUL,@SUCCESSFUL) THEN  
                     (SELECT TOP 1    
                         TA.DT   
                     FROM   
                         Halcyon_Task_Actions as TA (nolock)   
                         , Halcyon_Tasks as T (nolock)   
                     WHERE   
                         T.CommandUniq = @Uniq   
                         AND T.Purged = 0   
                         AND TA.TaskUniq = T.Uniq   
                     ORDER BY   
                         TA.Uniq DESC)  
                 ELSE  
                     '1/1/1900'  
                 END  
            ELSE  
                 '1/1/1900'  
            END as EndDT  
            FROM    
                 Halcyon_Commands as C (nolock)    
                 LEFT JOIN RES_IDs_Full as ID (nolock) ON    
                     ID.WacnId = C.WacnId AND ID.SystemID = C.SystemId 
                     AND ID.Id = C.UnitId    
                 LEFT JOIN RES_Talkgroups_Full as TG (nolock) ON    
                     TG.WacnId = C.WacnId AND TG.SystemId = C.SystemId   
                     AND TG.Id = C.TalkgroupId    
                 LEFT JOIN RES_Channels as CH (nolock) ON    
                     CH.SiteUniq = (SELECT Uniq FROM RES_Sites (nolock) WHERE Id = C.SiteId AND ZoneUniq = (SELECT Uniq FROM RES_Zones (nolock) WHERE Id = C.ZoneId AND SystemUniq = (SELECT Uniq FROM RES_Systems_Full (nolock) WHERE C.WacnId = RES_Systems_Full.WacnId AND C.SystemId = RES_Systems_Full.Id)))   
                     AND CH.ChannelKey = C.FailsoftChannelKey
            WHERE   
                 C.Uniq = @Uniq  ";

            // For the four non-task types, the SQL above checks Purged, then Responded, then a
            // recognition action by @UserName, then Received, and otherwise falls back to @NEW.
            // The first match wins, so a purged command reports @PURGED even if it was responded
            // to. A NULL OverallStatus, from an unknown command or no unpurged tasks, becomes 0.
            // Reason is set only for @INVALID or @UNSUCCESSFUL, from the latest action whose
            // ActionType is the status negated back (-4 looks up 4). EndDT covers those two and
            // @SUCCESSFUL; otherwise the fallbacks are '' and '1/1/1900'.
            ParamStatement ps = new ParamStatement()
            {
                CommandText = commandText,
            };

            // The thirteen parameters are added in placeholder order, from commandKey for {0} to
            // username for {12}. Their names differ from the T-SQL variables, which the SET lines
            // assign from the placeholders.
            ps.Params.Add(new DbParam("@commandKey", commandKey, SqlDbType.Int));

            ps.Params.Add(new DbParam("@commandNew", commandNew, SqlDbType.Int));

            ps.Params.Add(new DbParam("@responded", responded, SqlDbType.Int));

            ps.Params.Add(new DbParam("@purged", purged, SqlDbType.Int));

            ps.Params.Add(new DbParam("@recognized", recognized, SqlDbType.Int));

            ps.Params.Add(new DbParam("@emergencyAlarm", emergencyAlarm, SqlDbType.Int));

            ps.Params.Add(new DbParam("@changeMe", changeMe, SqlDbType.Int));

            ps.Params.Add(new DbParam("@status", status, SqlDbType.Int));

            ps.Params.Add(new DbParam("@message", message, SqlDbType.Int));

            ps.Params.Add(new DbParam("@invalid", invalid, SqlDbType.Int));

            ps.Params.Add(new DbParam("@unsuccessful", unsuccessful, SqlDbType.Int));

            ps.Params.Add(new DbParam("@successful", successful, SqlDbType.Int));

            // username is VarChar(50), matching the declared @USERNAME varchar(50).
            ps.Params.Add(new DbParam("@username", username, SqlDbType.VarChar, 50));

            return ps.ToString();
        }

        /// <summary>
        /// Returns every command that is not purged and has at least one unpurged task. It has the
        /// same resource columns as CommandByKey but no computed status. responded and purged are
        /// the action types used to find RespondedUser and DeletedUser.
        /// </summary>
        public static string FullUnpurged(int responded, int purged)
        {
            // Here IdFormatOption falls back to 0 when the system row is missing. The failsoft
            // channel is found through nested scalar lookups from system to zone to site. Each
            // lookup must match at most one row, or SQL Server raises an error. A missing link
            // leaves CH unmatched, so the channel number and frequency stay 0.
            string commandText =
                @"SELECT 
            C.Uniq     
            , C.GUID     
            , C.WacnId     
            , C.SystemId     
            , ISNULL((SELECT FormatSys.IdFormatOption FROM RES_Systems_Full as FormatSys WHERE FormatSys.WacnId = C.WacnId AND FormatSys.[ID] = C.SystemId), 0) as IdFormatOption 
            , C.ZoneId     
            , C.SiteId     
            , C.Type     
            , C.Received     
            , C.Recognized     
            , C.Responded     
            , C.Purged     
            , C.Note
            , C.Unlocked     
            , C.DT     
            , C.FailsoftChannelKey     
            , ISNULL(CH.Number,0) as FailsoftChannel_Number 	    
            , ISNULL(CH.Frequency,0) as FailsoftChannel_Frequency 	    
            , C.TalkgroupId     
            , ISNULL(TG.DisplayId,'') as TalkgroupId_Display     
            , ISNULL(TG.Alias,'') as TalkgroupId_Alias     
            , ISNULL(TG.Location,'') as TalkgroupId_Location     
            , ISNULL(TG.Agency,'') as TalkgroupId_Agency     
            , C.UnitId     
            , ISNULL(ID.DisplayId,'') as UnitId_Display     
            , ISNULL(ID.Alias,'') as UnitId_Alias     
            , ISNULL(ID.Location,'') as UnitId_Location     
            , ISNULL(ID.Agency,'') as UnitId_Agency     
            , C.Dispatcher     
            , ISNULL((SELECT TOP 1 UserName from Halcyon_Command_Actions (nolock) where CommandUniq = C.Uniq AND ActionType = {0}),'') as RespondedUser     
            , ISNULL((SELECT TOP 1 UserName from Halcyon_Command_Actions (nolock) where CommandUniq = C.Uniq AND ActionType = {1}),'') as DeletedUser     
            FROM     
                 Halcyon_Commands as C (nolock)     
                 LEFT JOIN RES_IDs_Full as ID (nolock) ON     
                     ID.WacnId = C.WacnId AND ID.SystemId = C.SystemId    
                     AND ID.Id = C.UnitId     
                 LEFT JOIN RES_Talkgroups_Full as TG (nolock) ON     
                     TG.WacnId = C.WacnId AND TG.SystemId = C.SystemId    
                     AND TG.Id = C.TalkgroupId     
                 LEFT JOIN RES_Channels as CH (nolock) ON     
                     CH.SiteUniq = (SELECT Uniq FROM RES_Sites (nolock) WHERE Id = C.SiteId AND ZoneUniq = (SELECT Uniq FROM RES_Zones (nolock) WHERE Id = C.ZoneId AND SystemUniq = (SELECT Uniq FROM RES_Systems_Full (nolock) WHERE C.WacnId = RES_Systems_Full.WacnId AND C.SystemId = RES_Systems_Full.Id)))    
                     AND CH.ChannelKey = C.FailsoftChannelKey
            WHERE    
                 C.Uniq IN ( 
            	        SELECT  
            			    DISTINCT T.CommandUniq  
            	        FROM  
            			    Halcyon_Tasks as T (nolock)  
            	        WHERE  
            			    T.Purged = 0  
                ) 
                AND C.Purged = 0";

            ParamStatement ps = new ParamStatement()
            { 
                CommandText = commandText,
            };

            // responded fills {0} and purged fills {1}, so these two lines must stay in this
            // order.
            ps.Params.Add(new DbParam("@responded", responded, SqlDbType.Int));
            ps.Params.Add(new DbParam("@purged", purged, SqlDbType.Int));
            return ps.ToString();
        }
    }
}

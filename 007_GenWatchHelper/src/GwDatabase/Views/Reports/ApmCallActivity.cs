/*
 * Builds SQL Server query text for a call activity report: archived calls in a time window, each
 * with the lowest and highest transmit Power, Loss and Vswr taken from APM traffic samples. Each
 * method writes its query with numbered {n} markers, fills a ParamStatement whose parameter list
 * is added in the same order as those numbers, and returns that statement's ToString text.
 * Filtered also limits calls and samples to IDs stored under a source key in RPT_ReportParameters.
 * Unfiltered has no source, so its range and zone-name markers sit one number lower. Neither
 * method runs the query, and no state is kept between calls.
 */
namespace GenWatchHelper.GwDatabase.Views.Reports
{
    using Genesis.Database;
    using System;
    using System.Data;

    /// <summary>
    /// Holds no fields. Each method keeps its own full copy of the SQL with the same column list,
    /// call-type filter and sort order, so a change to one report's columns or filters has to be
    /// made in both strings to keep the two reports alike.
    /// </summary>
    public class ApmCallActivity
    {
        /// <summary>
        /// Returns the report query restricted to one report source. Markers map by position in the
        /// parameter list: {0} startTime, {1} endTime, {2} priv through {15} groupData in
        /// declaration order, {16} source, {17} range and {18} the branding zone name. A call is
        /// listed only if it passes the start-time window, the call-type flags, and the group,
        /// radio and channel lists of the source. Samples count only from subsites listed under
        /// that same source.
        /// </summary>
        public static string Filtered(string source, DateTime startTime, DateTime endTime, bool priv, bool bodedOrClear, bool coded, bool privateData, bool privateNonData, bool interconnect, bool group, bool zmErgencyorNon, bool emergency, bool multiGroup, bool patch, bool multiSelect, bool talkgroup, bool groupData, int range)
        {
            // The statement returns at most 65500 rows, ordered by start time, system, zone, site
            // and talkgroup. Each row is one call from ARC_Calls_ReportView. Twelve correlated
            // subqueries add Min and Max of Power, Loss and Vswr, each taken once over samples
            // inside the call and once over samples near its start or end. Headers repeat across
            // these twelve columns, so they are told apart only by position: Power min in-call and
            // near, Power max in-call and near, then Loss, then Vswr in the same pattern. Every
            // table is read with the nolock hint.
            string S_Statement = @"
                    Select top 65500 
                        SystemID as 'System ID', 
                        [ZoneId] as [{18}], 
                        [SiteId] as 'Site ID', 
                        [Site_Alias] as [Site Alias], 
                        ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
                        ISNULL(GroupAlias, 'N/A') as 'Talkgroup Alias', 
                        ISNULL(ID_DisplayID, Unit) as 'Radio ID', 
                        ISNULL(ID_Alias, 'N/A') as 'Radio ID Alias', 
                        ISNULL(TargetUnit_DisplayID, TargetUnit) as 'Target Radio ID', 
                        ISNULL(TargetUnit_Alias, 'N/A') as 'Target Radio ID Alias', 
                        CASE WHEN [Channel Position] IS NULL THEN '0. ' + CAST(Frequency as varchar(20)) ELSE CAST([Channel Position] as varchar(8)) + '. ' + CAST(Frequency as varchar(20)) END as Frequency, 
                        ISNULL([Frequency Alias], 'N/A') as 'Frequency Alias',
                        CASE WHEN Slot=0 THEN 'FDMA' ELSE Convert(varchar(10), Slot) END as Slot, 
                    	   CASE WHEN [Private] = 1 THEN 'Private' ELSE 
                            CASE WHEN Interconnect = 1 THEN 'Interconnect' ELSE  
                            CASE WHEN [Group] = 1 THEN 'Group' ELSE  
                            'Unknown' END END END as 'Call Type', 
                        CASE WHEN Multigroup = 1 THEN 'Multigroup'ELSE  
                            CASE WHEN Patch = 1 THEN 'Patch' ELSE  
                            CASE WHEN Multiselect = 1 THEN 'Multiselect' ELSE  
                            CASE WHEN RadioData = 1 THEN 'Data' ELSE 
                            CASE WHEN [Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END as 'Call Subtype', 
                        CASE WHEN Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                        CASE WHEN [Emergency] = 1 THEN 'Yes' ELSE 'No' END as 'Emergency', 
                        StartDT as 'Start Date and Time', 
                        EndDT as 'End Date and Time', 
                        dbo.MillisecondsInDateRange( StartDT, EndDT)/1000.0 as 'Elapsed Time', 
                        (SELECT Min(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [In Call],  
                        (SELECT Min(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {17} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {17}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [+/- {17}], 
                        (SELECT Max(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [In Call],  
                        (SELECT Max(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {17} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {17}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [+/- {17}], 
                        (SELECT Min(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [In Call],  
                        (SELECT Min(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {17} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {17}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [+/- {17}], 
                        (SELECT Max(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [In Call],  
                        (SELECT Max(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {17} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {17}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as [+/- {17}],  
                        CAST((SELECT Min(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as varchar(10)) + ':1' as [In Call],  
                        CAST((SELECT Min(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {17} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {17}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as varchar(10)) + ':1' as [+/- {17}],  
                        CAST((SELECT Max(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as varchar(10)) + ':1'  as [In Call],       
                        CAST((SELECT Max(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {17} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {17}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                            AND SubsiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT27 (nolock) WHERE 
                             RPT27.Source = {16} 
                             AND RPT27.Type = 27
                             AND RPT27.ID = SubsiteUniq)
                    )
                             as varchar(10)) + ':1'  as [+/- {17}] 
                    from  
                        ARC_Calls_ReportView as ARC_Calls (nolock) 
                    where  
                        StartDT >= {0} and StartDT <= {1}  
                        AND ( 
                                (({2} = 1 and [Private] = 1) 
                                 and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))
                    	            and ( 
                    		            ({5} = 1 and RadioData = 1)  
                    		            or ({6} = 1 and RadioData = 0)  
                    		            or ({6} = 0 and {5} = 0)  
                    	            ) 
                                 ) 
                                OR 
                                (({7} = 1 and Interconnect = 1) 
                                 and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))
                                 ) 
                                OR 
                                (({8} = 1 and [Group] = 1) 
                    	            and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))  
                    	            and (({9} = 1) or ({10} = 1 and [Emergency] = 1) or ({10} = 0 and [Emergency] = 0)) 
                    	            and ( 
                    		            ({11} = 1 and Multigroup = 1)  
                    		            or ({12} = 1 and Patch = 1)  
                    		            or ({13} = 1 and Multiselect = 1) 
                    		            or ({14} = 1 and Patch = 0 and Multiselect = 0 and Multigroup = 0) 
                    		            or ({15} = 1 and RadioData = 1)  
                    		            or ({12} = 0 and {13} = 0 and {11} = 0 and {14} = 0 and {15} = 0) 
                    	            ) 
                                ) 
                            ) 
                        AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                             RPT10.Source = {16} 
                             AND RPT10.Type = 10
                             AND RPT10.ID = GroupUniq)
                    ) 
                        AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                             RPT4.Source = {16} 
                             AND RPT4.Type = 4
                             AND RPT4.ID = IDUniq)
                    ) 
                        AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                             RPT2.Source = {16} 
                             AND RPT2.Type = 2
                             AND RPT2.ID = ChannelUniq)
                    ) 
                    Order By 
                        StartDT, 
                        ARC_Calls.SystemId, 
                        ARC_Calls.ZoneId, 
                        ARC_Calls.SiteId, 
                        Talkgroup
                                        ";
            // The SELECT list derives the display columns. Display IDs fall back to the raw
            // talkgroup, unit and target unit numbers, and missing aliases show 'N/A'. Frequency
            // is prefixed with the channel position, or with 0 when none is stored, so position 3
            // and frequency 100 give '3. 100'. Slot 0 is shown as 'FDMA' and other slots as their
            // number. Elapsed Time divides the function result by the decimal 1000.0 rather than
            // the integer 1000, so 2500 yields 2.5 instead of 2.
            ParamStatement S_StatementWithParams = new ParamStatement();
            // Call Type and Call Subtype are set by the first matching CASE branch. Private wins
            // over Interconnect, which wins over Group, so a row flagged both Private and Group
            // reads 'Private'. Subtype checks Multigroup, then Patch, Multiselect and RadioData,
            // then Group for 'Talkgroup', and otherwise gives 'None'. Coded and Emergency are
            // shown as 'Yes' only when the column is 1, and 'No' for any other value.
            S_StatementWithParams.CommandText = S_Statement;
            // A sample counts toward a call only when TxSignalPresent is 1 and its WacnId,
            // SystemId, ZoneId, SiteId and Frequency all equal the call's. Each sample is joined
            // to RES_Subsites through SubsiteId to build SubsiteUniq as dash-joined text: system
            // 1, zone 2, site 3 and subsite Uniq 4 give '1-2-3-4'. When no sample matches, MIN and
            // MAX return NULL. The Vswr cells are the value cast to varchar(10) with ':1'
            // appended.
            S_StatementWithParams.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
            // {0} and {1} bound StartDT inclusively at both ends. Only the start is tested, so a
            // call that begins inside the window but ends after {1} is still listed. Its in-call
            // samples, taken with BETWEEN StartDT and EndDT (also inclusive), may then lie past
            // {1}.
            S_StatementWithParams.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
            // {2} enables private calls. In that branch the data flags narrow by RadioData: {5}
            // alone keeps data calls, {6} alone keeps non-data calls, and both or neither keep
            // every private call. The private, interconnect and group branches are joined by OR,
            // so a row passes if any enabled branch accepts it. With {2}, {7} and {8} all false,
            // no call is returned.
            S_StatementWithParams.Params.Add(new DbParam("@priv", priv, SqlDbType.Bit));
            // {3} is the coded-or-clear switch used by all three branches. At 1 the Coded column
            // is not checked. At 0, {4} chooses the single value that passes. Example: {3} false
            // and {4} true keep only Coded = 1, while {3} false and {4} false keep only Coded = 0.
            S_StatementWithParams.Params.Add(new DbParam("@bodedOrClear", bodedOrClear, SqlDbType.Bit));
            // The coded flag has no effect while {3} is 1, because the first alternative of the
            // coded test is already true.
            S_StatementWithParams.Params.Add(new DbParam("@coded", coded, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@privateData", privateData, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@privateNonData", privateNonData, SqlDbType.Bit));
            // {7} enables interconnect calls. These are tested only against the coded rule; the
            // data, emergency and subtype flags do not narrow them.
            S_StatementWithParams.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            // {8} enables group calls, which must pass the coded rule, the emergency rule and the
            // subtype list. The subtype list accepts a row if any flagged subtype matches it, and
            // applies no restriction when {11} through {15} are all 0.
            S_StatementWithParams.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            // {9} works like {3}, but for the Emergency column and only in the group branch. At 1,
            // emergency and non-emergency group calls both pass. At 0, {10} chooses whether only
            // Emergency = 1 or only Emergency = 0 rows pass.
            S_StatementWithParams.Params.Add(new DbParam("@zmErgencyorNon", zmErgencyorNon, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@emergency", emergency, SqlDbType.Bit));
            // Example: with {12} and {14} set, a patch call passes through {12} and a plain
            // talkgroup call passes through {14}. A multiselect call is dropped, because neither
            // of those conditions holds for it.
            S_StatementWithParams.Params.Add(new DbParam("@multiGroup", multiGroup, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@patch", patch, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@multiSelect", multiSelect, SqlDbType.Bit));
            // {14} matches group calls with none of Multigroup, Patch or Multiselect set and does
            // not look at RadioData. So a group data call with no other subtype flag passes under
            // {14} even when {15} is 0.
            S_StatementWithParams.Params.Add(new DbParam("@talkgroup", talkgroup, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@groupData", groupData, SqlDbType.Bit));
            // {16} keys every RPT_ReportParameters lookup and is sent as VarChar of length 140. A
            // call is kept only when its GroupUniq is listed with Type 10, its IDUniq with Type 4
            // and its ChannelUniq with Type 2 under this source. A NULL in any of those columns
            // drops the row, and a source with no entries of any one of those types returns no
            // rows. In the sample subqueries, SubsiteUniq must be listed with Type 27, or the
            // sample is ignored.
            S_StatementWithParams.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 140));
            // {17} is the window in seconds for the near columns and also appears in their
            // headers, so range 5 gives '+/- 5'. A sample counts when the absolute DATEDIFF in
            // seconds from the call's start or from its end is strictly below range: with range 5,
            // a difference of 4 counts and 5 does not. Samples in the middle of a long call that
            // are far from both edges are left out. A range of 0 or less leaves these columns
            // NULL.
            S_StatementWithParams.Params.Add(new DbParam("@range", range, SqlDbType.Int));
            // {18} supplies the header of the ZoneId column from AppBranding.Instance.ZoneName,
            // read each time the statement is built. Its declared length 0x1000 is 4096
            // characters.
            S_StatementWithParams.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 0x1000, DbParam.StringOptions.NotEmptyString));
            // Adding, removing or reordering a parameter above shifts the meaning of every later
            // marker, so the {n} numbers in the SQL must be renumbered with it. Only text is
            // returned; nothing here opens a connection.
            return S_StatementWithParams.ToString();
        }

        /// <summary>
        /// Returns the same report over every call and sample in the window, with no source and no
        /// RPT_ReportParameters lookups. Because source is absent, {16} is range and {17} is the
        /// branding zone name, while {0} to {15} mean what they do in Filtered.
        /// </summary>
        public static string Unfiltered(DateTime startTime, DateTime endTime, bool priv, bool bodedOrClear, bool coded, bool privateData, bool privateNonData, bool interconnect, bool group, bool zmErgencyorNon, bool emergency, bool multiGroup, bool patch, bool multiSelect, bool talkgroup, bool groupData, int range)
        {
            // The columns, call-type filter and ordering match Filtered. The differences are the
            // marker numbers and the missing list conditions. As a result, every call passing the
            // flags is listed, and samples from all subsites count as long as their WACN, system,
            // zone, site and frequency match the call's.
            string S_Statement = @"
                    Select top 65500 
                        SystemID as 'System ID', 
                        [ZoneId] as [{17}], 
                        [SiteId] as 'Site ID', 
                        [Site_Alias] as 'Site Alias', 
                        ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
                        ISNULL(GroupAlias, 'N/A') as 'Talkgroup Alias', 
                        ISNULL(ID_DisplayID, Unit) as 'Radio ID', 
                        ISNULL(ID_Alias, 'N/A') as 'Radio ID Alias', 
                        ISNULL(TargetUnit_DisplayID, TargetUnit) as 'Target Radio ID', 
                        ISNULL(TargetUnit_Alias, 'N/A') as 'Target Radio ID Alias', 
                        CASE WHEN [Channel Position] IS NULL THEN '0. ' + CAST(Frequency as varchar(20)) ELSE CAST([Channel Position] as varchar(8)) + '. ' + CAST(Frequency as varchar(20)) END as Frequency, 
                        ISNULL([Frequency Alias], 'N/A') as 'Frequency Alias',
                        CASE WHEN Slot=0 THEN 'FDMA' ELSE Convert(varchar(10), Slot) END as Slot, 
                    	   CASE WHEN [Private] = 1 THEN 'Private' ELSE 
                            CASE WHEN Interconnect = 1 THEN 'Interconnect' ELSE  
                            CASE WHEN [Group] = 1 THEN 'Group' ELSE  
                            'Unknown' END END END as 'Call Type', 
                        CASE WHEN Multigroup = 1 THEN 'Multigroup'ELSE  
                            CASE WHEN Patch = 1 THEN 'Patch' ELSE  
                            CASE WHEN Multiselect = 1 THEN 'Multiselect' ELSE  
                            CASE WHEN RadioData = 1 THEN 'Data' ELSE 
                            CASE WHEN [Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END as 'Call Subtype', 
                        CASE WHEN Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                        CASE WHEN [Emergency] = 1 THEN 'Yes' ELSE 'No' END as 'Emergency', 
                        StartDT as 'Start Date and Time', 
                        EndDT as 'End Date and Time', 
                        dbo.MillisecondsInDateRange( StartDT, EndDT)/1000.0 as 'Elapsed Time', 
                        (SELECT Min(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [In Call],  
                        (SELECT Min(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {16} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {16}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [+/- {16}], 
                        (SELECT Max(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [In Call],  
                        (SELECT Max(Power) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {16} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {16}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [+/- {16}], 
                        (SELECT Min(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [In Call],  
                        (SELECT Min(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {16} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {16}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [+/- {16}], 
                        (SELECT Max(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [In Call],  
                        (SELECT Max(Loss) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {16} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {16}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as [+/- {16}],  
                        CAST((SELECT Min(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as varchar(10)) + ':1' as [In Call],  
                        CAST((SELECT Min(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {16} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {16}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as varchar(10)) + ':1' as [+/- {16}],  
                        CAST((SELECT Max(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            CS.DT BETWEEN ARC_Calls.StartDT AND ARC_Calls.EndDT 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as varchar(10)) + ':1'  as [In Call],       
                        CAST((SELECT Max(Vswr) from (Select APM.*, CONVERT(varchar, SystemId) + '-' + CONVERT(varchar, ZoneId) + '-' + 
                               CONVERT (varchar, SiteId) + '-' + CONVERT(varchar, Sub.Uniq) as SubsiteUniq from 
                                     ARC_APMUdpTrafficPackets APM (nolock), RES_Subsites Sub WHERE APM.SubsiteId = Sub.Id) as CS WHERE  
                            CS.TxSignalPresent = 1  AND 
                            (ABS(DATEDIFF(second,CS.DT,ARC_Calls.StartDT)) < {16} OR ABS(DATEDIFF(second,CS.DT,ARC_Calls.EndDT)) < {16}) 
                            AND ARC_Calls.WacnID = CS.WacnId AND ARC_Calls.SystemId = CS.SystemId AND ARC_Calls.ZoneId = CS.ZoneId AND ARC_Calls.SiteId = CS.SiteId AND ARC_Calls.Frequency = CS.Frequency  
                    )
                             as varchar(10)) + ':1'  as [+/- {16}] 
                    from  
                        ARC_Calls_ReportView as ARC_Calls (nolock) 
                    where  
                        StartDT >= {0} and StartDT <= {1}  
                        AND ( 
                                (({2} = 1 and [Private] = 1) 
                                 and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))
                    	            and ( 
                    		            ({5} = 1 and RadioData = 1)  
                    		            or ({6} = 1 and RadioData = 0)  
                    		            or ({6} = 0 and {5} = 0)  
                    	            ) 
                                 ) 
                                OR 
                                (({7} = 1 and Interconnect = 1) 
                                 and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))
                                 ) 
                                OR 
                                (({8} = 1 and [Group] = 1) 
                    	            and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))  
                    	            and (({9} = 1) or ({10} = 1 and [Emergency] = 1) or ({10} = 0 and [Emergency] = 0)) 
                    	            and ( 
                    		            ({11} = 1 and Multigroup = 1)  
                    		            or ({12} = 1 and Patch = 1)  
                    		            or ({13} = 1 and Multiselect = 1) 
                    		            or ({14} = 1 and Patch = 0 and Multiselect = 0 and Multigroup = 0) 
                    		            or ({15} = 1 and RadioData = 1)  
                    		            or ({12} = 0 and {13} = 0 and {11} = 0 and {14} = 0 and {15} = 0) 
                    	            ) 
                                ) 
                            ) 
                    Order By 
                        StartDT, 
                        ARC_Calls.SystemId, 
                        ARC_Calls.ZoneId, 
                        ARC_Calls.SiteId, 
                        Talkgroup
                                        ";
            // The parameter list has eighteen entries, {0} to {17}, and its order must stay
            // aligned with the marker numbers in the statement above.
            ParamStatement S_StatementWithParams = new ParamStatement();
            S_StatementWithParams.CommandText = S_Statement;
            S_StatementWithParams.Params.Add(new DbParam("@startTime", startTime, SqlDbType.DateTime));
            S_StatementWithParams.Params.Add(new DbParam("@endTime", endTime, SqlDbType.DateTime));
            S_StatementWithParams.Params.Add(new DbParam("@priv", priv, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@bodedOrClear", bodedOrClear, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@coded", coded, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@privateData", privateData, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@privateNonData", privateNonData, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@interconnect", interconnect, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@group", group, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@zmErgencyorNon", zmErgencyorNon, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@emergency", emergency, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@multiGroup", multiGroup, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@patch", patch, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@multiSelect", multiSelect, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@talkgroup", talkgroup, SqlDbType.Bit));
            S_StatementWithParams.Params.Add(new DbParam("@groupData", groupData, SqlDbType.Bit));
            // {16} here is the window in seconds for the near columns and their '+/- ' headers,
            // with the same strict below-range test as in Filtered.
            S_StatementWithParams.Params.Add(new DbParam("@range", range, SqlDbType.Int));
            // {17} here gives the ZoneId column header from the branding zone name.
            S_StatementWithParams.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 0x1000, DbParam.StringOptions.NotEmptyString));
            // Returns the assembled text without running it.
            return S_StatementWithParams.ToString();
        }
    }
}

/*
 * Builds SQL text for a busy-detail report over ARC_Busies_ReportView rows whose busy period
 * overlaps a time window. The four static builders share one SELECT list, one ordering and one
 * overlap test. They differ in two ways: whether each row's group, unit and site must be listed in
 * RPT_ReportParameters for a given source, and which call-type branches the WHERE clause holds.
 * Each builder writes the statement with numbered placeholders, adds typed DbParam values to a
 * ParamStatement in a fixed order and returns that statement's ToString() text, so the caller
 * receives a string rather than query results.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Holds only static builders and keeps no state of its own; every call reads
    /// AppBranding.Instance.ZoneName afresh for the zone column heading, so the heading follows
    /// whatever that value is when the string is built.
    /// </summary>
    public class BusyDetail
    {
        #region constants

        #region Filtered

        /// <summary>
        /// Returns busies that overlap the window, pass the call-type flags, and have GroupUniq,
        /// IDUniq and SiteUniq each listed under source in RPT_ReportParameters with types 10, 4
        /// and 6. Several flags work as pairs. When bodedOrClear is set, both coded and clear calls
        /// pass; otherwise coded picks which one. When zmErgencyorNon is set, both emergency states
        /// pass; otherwise emergency picks. systemIdFormat chooses how the System ID column is
        /// shown.
        /// </summary>
        public static String Filtered(String source, DateTime startTime, DateTime endTime,
            bool priv, bool bodedOrClear, bool coded, bool privateData, bool privateNonData, bool interconnect, bool group, bool zmErgencyorNon, bool emergency, bool multiGroup, bool patch, bool multiSelect, bool talkgroup, bool groupData,
            SystemIdFormats systemIdFormat)
        {
            // TOP caps the result at 65500 rows, taken first in the order StartDT, SystemId,
            // Talkgroup. Call Type takes the first set flag of Private, Interconnect and Group,
            // else 'Unknown'. Call Subtype takes the first of Multigroup, Patch, Multiselect,
            // RadioData and Group, else 'None'. RadioData shows DataType unless it is null or
            // 'None', in which case it shows 'Data'; Group shows 'Talkgroup'. So a row flagged
            // both Patch and RadioData reports 'Patch'. Null display IDs fall back to the raw
            // Talkgroup, Unit and TargetUnit values, and null aliases become empty strings.
            var statement = @"
                    Select top 65500 
                     	CASE WHEN {17} = 0 THEN dbo.HexToInt(Busies.[SystemId]) ELSE Busies.[SystemId] END as 'System ID', 
                        Busies.ZoneId as [{18}], 
                        Busies.SiteId as 'Site ID', 
                        Busies.Site_Alias as 'Site Alias', 
                        ISNULL(Busies.GroupDisplayID, Busies.Talkgroup) as 'Talkgroup', 
                        ISNULL(Busies.GroupAlias, '') as 'Talkgroup Alias', 
                        ISNULL(Busies.ID_DisplayID, Busies.Unit) as 'Radio ID', 
                        ISNULL(Busies.ID_Alias, '') as 'Radio ID Alias', 
                        ISNULL(Busies.TargetUnit_DislapyID, Busies.TargetUnit) as 'Target Radio ID', 
                        ISNULL(Busies.TargetUnit_Alias, '') as 'Target Radio ID Alias', 
                    	   CASE WHEN Busies.Private = 1 THEN 'Private' ELSE 
                            CASE WHEN Busies.Interconnect = 1 THEN 'Interconnect' ELSE  
                            CASE WHEN Busies.[Group] = 1 THEN 'Group' ELSE  
                            'Unknown' END END END as 'Call Type', 
                        CASE WHEN Busies.Multigroup = 1 THEN 'Multigroup'ELSE  
                            CASE WHEN Busies.Patch = 1 THEN 'Patch' ELSE  
                            CASE WHEN Busies.Multiselect = 1 THEN 'Multiselect' ELSE  
                            CASE WHEN Busies.RadioData = 1 THEN 
                                 CASE WHEN ISNULL(Busies.DataType, 'None') <> 'None' THEN Busies.DataType 
                                 ELSE 'Data' END 
                            ELSE 
                            CASE WHEN Busies.[Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END as 'Call Subtype', 
                        CASE WHEN Busies.Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                        CASE WHEN Busies.Emergency = 1 THEN 'Yes' ELSE 'No' END as Emergency, 
                        Busies.StartDT as 'Start Date and Time', 
                        Busies.EndDT as 'End Date and Time', 
                        dbo.MillisecondsInDateRange( dbo.InlineMaxDate({0}, Busies.StartDT), dbo.InlineMinDate(Busies.EndDT, {1}))/1000.0 as 'Elapsed Time' 
                    from  
                        ARC_Busies_ReportView as Busies (nolock) 
                    where  
                        Busies.StartDT <= {1} and Busies.EndDT > {0}  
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
                    	            and (({9} = 1) or ({10} = 1 and Emergency = 1) or ({10} = 0 and Emergency = 0)) 
                    	            and ( 
                    		            ({11} = 1 and Multigroup = 1)  
                    		            or ({12} = 1 and Patch = 1)  
                    		            or ({13} = 1 and Multiselect = 1) 
                    		            or ({14} = 1 and Patch = 0 and Multiselect = 0 and Multigroup = 0) 
                    		            or ({15} = 1 and RadioData = 1)  
                    		            or ({12} = 0 and {13} = 0 and {11} = 0 and {14} = 0 and {15} = 1) 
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
                        AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                             RPT6.Source = {16} 
                             AND RPT6.Type = 6
                             AND RPT6.ID = SiteUniq)
                    ) 
                    Order By 
                        Busies.StartDT, 
                        Busies.SystemId, 
                        Busies.Talkgroup
                    ";
            // Placeholder numbers in the text line up with the order of the Params.Add calls
            // below: {0} is @startTime, {16} is @source, {17} is @systemIdFormat and {18} is the
            // zone name. Inserting or reordering a parameter shifts every later placeholder, so
            // the text must change with it.
            ParamStatement stmt = new ParamStatement { CommandText = statement };
            // The window test is StartDT <= endTime and EndDT > startTime, so any overlap keeps a
            // busy. With a 10:00–11:00 window, a busy from 09:59 to 10:00:05 is in, one ending
            // exactly at 10:00 is out, and one starting exactly at 11:00 is in. Elapsed Time
            // divides the milliseconds from dbo.MillisecondsInDateRange by 1000.0, so 20500 gives
            // 20.5 rather than a truncated 20.
            stmt.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            // The private branch needs this flag and Private = 1, followed by the coded filter and
            // the data filter bound just below.
            stmt.Params.Add(new DbParam("@priv", priv, System.Data.SqlDbType.Bit));
            // Coded filter, used by every branch: when this is 1, any Coded value passes; when it
            // is 0, only rows whose Coded equals @coded pass. For example, 0 here with coded 1
            // keeps coded calls only.
            stmt.Params.Add(new DbParam("@bodedOrClear", bodedOrClear, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@coded", coded, System.Data.SqlDbType.Bit));
            // Private data filter: privateData admits RadioData = 1 rows and privateNonData admits
            // RadioData = 0 rows. With both at 0, the last disjunct lets every private row
            // through, so choosing neither acts as choosing all.
            stmt.Params.Add(new DbParam("@privateData", privateData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@privateNonData", privateNonData, System.Data.SqlDbType.Bit));
            // Interconnect rows need this flag, Interconnect = 1 and the coded filter; no
            // emergency or subtype test is applied to them.
            stmt.Params.Add(new DbParam("@interconnect", interconnect, System.Data.SqlDbType.Bit));
            // Group rows need this flag and [Group] = 1, plus the coded, emergency and subtype
            // filters.
            stmt.Params.Add(new DbParam("@group", group, System.Data.SqlDbType.Bit));
            // Emergency filter, applied to group rows only: 1 accepts both states, and 0 keeps
            // rows whose Emergency equals @emergency.
            stmt.Params.Add(new DbParam("@zmErgencyorNon", zmErgencyorNon, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@emergency", emergency, System.Data.SqlDbType.Bit));
            // Group subtype filter: multiGroup, patch and multiSelect each admit rows with the
            // matching flag, talkgroup admits rows with none of the three, and groupData admits
            // RadioData = 1 rows. A row passes if any chosen flag matches. When multiGroup, patch,
            // multiSelect and talkgroup are all 0, the last two disjuncts cover both groupData
            // values, so every group row passes whatever groupData holds.
            stmt.Params.Add(new DbParam("@multiGroup", multiGroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@patch", patch, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiSelect", multiSelect, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@talkgroup", talkgroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@groupData", groupData, System.Data.SqlDbType.Bit));
            // Bound as VarChar 140 and used only in the three RPT_ReportParameters lookups. A row
            // survives only if its GroupUniq, IDUniq and SiteUniq each appear there for this
            // source. If any of the three lists is empty for the source, the query returns no
            // rows, and a null Uniq value never satisfies the IN test.
            stmt.Params.Add(new DbParam("@source", source, System.Data.SqlDbType.VarChar, 140));
            // Bound as an Int. When it is 0, the query passes SystemId through dbo.HexToInt;
            // otherwise it returns SystemId unchanged. The ORDER BY uses the raw SystemId column
            // in both cases.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // Becomes the heading of the ZoneId column, written inside square brackets as an
            // identifier rather than compared as a value. It carries StringOptions.NotLiteral,
            // whereas @source, which is compared in a WHERE test, does not.
            stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NotLiteral));
            // The result is ParamStatement.ToString(); this method returns only that string and
            // does not run the query itself.
            return stmt.ToString();
        }
        #endregion

        #region Unfiltered

        /// <summary>
        /// Same SELECT, window and call-type filters as Filtered, but with no source argument and
        /// no RPT_ReportParameters lookups, so group, unit and site are not restricted.
        /// </summary>
        public static String Unfiltered(DateTime startTime, DateTime endTime,
            bool priv, bool bodedOrClear, bool coded, bool privateData, bool privateNonData, bool interconnect, bool group, bool zmErgencyorNon, bool emergency, bool multiGroup, bool patch, bool multiSelect, bool talkgroup, bool groupData,
            SystemIdFormats systemIdFormat)
        {
            // Matches Filtered's text through the call-type filter and then goes straight to ORDER
            // BY. Because @source is absent, @systemIdFormat is {16} and the zone heading is {17},
            // one lower than in Filtered.
            var statement = @"
                    Select top 65500 
                     	CASE WHEN {16} = 0 THEN dbo.HexToInt(Busies.[SystemId]) ELSE Busies.[SystemId] END as 'System ID', 
                        Busies.ZoneId as [{17}], 
                        Busies.SiteId as 'Site ID', 
                        Busies.Site_Alias as 'Site Alias', 
                        ISNULL(Busies.GroupDisplayID, Busies.Talkgroup) as 'Talkgroup', 
                        ISNULL(Busies.GroupAlias, '') as 'Talkgroup Alias', 
                        ISNULL(Busies.ID_DisplayID, Busies.Unit) as 'Radio ID', 
                        ISNULL(Busies.ID_Alias, '') as 'Radio ID Alias', 
                        ISNULL(Busies.TargetUnit_DislapyID, Busies.TargetUnit) as 'Target Radio ID', 
                        ISNULL(Busies.TargetUnit_Alias, '') as 'Target Radio ID Alias', 
                    	   CASE WHEN Busies.Private = 1 THEN 'Private' ELSE 
                            CASE WHEN Busies.Interconnect = 1 THEN 'Interconnect' ELSE  
                            CASE WHEN Busies.[Group] = 1 THEN 'Group' ELSE  
                            'Unknown' END END END as 'Call Type', 
                        CASE WHEN Busies.Multigroup = 1 THEN 'Multigroup'ELSE  
                            CASE WHEN Busies.Patch = 1 THEN 'Patch' ELSE  
                            CASE WHEN Busies.Multiselect = 1 THEN 'Multiselect' ELSE  
                            CASE WHEN Busies.RadioData = 1 THEN 
                                 CASE WHEN ISNULL(Busies.DataType, 'None') <> 'None' THEN Busies.DataType 
                                 ELSE 'Data' END 
                            ELSE 
                            CASE WHEN Busies.[Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END as 'Call Subtype', 
                        CASE WHEN Busies.Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                        CASE WHEN Busies.Emergency = 1 THEN 'Yes' ELSE 'No' END as Emergency, 
                        Busies.StartDT as 'Start Date and Time', 
                        Busies.EndDT as 'End Date and Time', 
                        dbo.MillisecondsInDateRange( dbo.InlineMaxDate({0}, Busies.StartDT), dbo.InlineMinDate(Busies.EndDT, {1}))/1000.0 as 'Elapsed Time' 
                    from  
                        ARC_Busies_ReportView as Busies (nolock) 
                    where  
                        Busies.StartDT <= {1} and Busies.EndDT > {0}  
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
                    	            and (({9} = 1) or ({10} = 1 and Emergency = 1) or ({10} = 0 and Emergency = 0)) 
                    	            and ( 
                    		            ({11} = 1 and Multigroup = 1)  
                    		            or ({12} = 1 and Patch = 1)  
                    		            or ({13} = 1 and Multiselect = 1) 
                    		            or ({14} = 1 and Patch = 0 and Multiselect = 0 and Multigroup = 0) 
                    		            or ({15} = 1 and RadioData = 1)  
                    		            or ({12} = 0 and {13} = 0 and {11} = 0 and {14} = 0 and {15} = 1) 
                    		            or ({12} = 0 and {13} = 0 and {11} = 0 and {14} = 0 and {15} = 0) 
                    	            ) 
                                ) 
                            ) 
                    Order By 
                        Busies.StartDT, 
                        Busies.SystemId, 
                        Busies.Talkgroup
                    ";
            // Parameters are added in Filtered's order minus @source, which keeps {16} and {17}
            // pointing at @systemIdFormat and the zone name.
            ParamStatement stmt = new ParamStatement { CommandText = statement };
            stmt.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@priv", priv, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@bodedOrClear", bodedOrClear, System.Data.SqlDbType.Bit));
            // Used with @bodedOrClear exactly as in Filtered: it only matters when bodedOrClear is
            // 0.
            stmt.Params.Add(new DbParam("@coded", coded, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@privateData", privateData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@privateNonData", privateNonData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@interconnect", interconnect, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@group", group, System.Data.SqlDbType.Bit));
            // As in Filtered, 1 here admits both emergency states for group rows, and 0 hands the
            // choice to @emergency.
            stmt.Params.Add(new DbParam("@zmErgencyorNon", zmErgencyorNon, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@emergency", emergency, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiGroup", multiGroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@patch", patch, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiSelect", multiSelect, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@talkgroup", talkgroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@groupData", groupData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // Read from AppBranding.Instance on each call, so the zone heading reflects the value
            // current at build time.
            stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NotLiteral));
            // Returns the statement string for the caller to run.
            return stmt.ToString();
        }
        #endregion

        #region TrboFiltered

        /// <summary>
        /// Keeps Filtered's columns, window and RPT_ReportParameters restriction, but its WHERE
        /// clause has only the private and group branches. A row with Private and Group both 0
        /// therefore never matches. Its group subtype test looks only at Multigroup and RadioData,
        /// so patch and multiSelect rows are not singled out.
        /// </summary>
        public static String TrboFiltered(String source, DateTime startTime, DateTime endTime,
            bool priv, bool bodedOrClear, bool coded, bool privateData, bool privateNonData, bool interconnect, bool group, bool zmErgencyorNon, bool emergency, bool multiGroup, bool patch, bool multiSelect, bool talkgroup, bool groupData,
            SystemIdFormats systemIdFormat)
        {
            // Group subtype filter here: multiGroup admits non-data Multigroup rows, talkgroup
            // admits non-data rows that are not Multigroup, and groupData admits any RadioData = 1
            // row; with all three at 0, every group row passes. A data row flagged Multigroup
            // therefore matches only through groupData, though its Call Subtype column still reads
            // 'Multigroup'.
            var statement = @"
                    Select top 65500 
                     	CASE WHEN {17} = 0 THEN dbo.HexToInt(Busies.[SystemId]) ELSE Busies.[SystemId] END as 'System ID', 
                        Busies.ZoneId as [{18}], 
                        Busies.SiteId as 'Site ID', 
                        Busies.Site_Alias as 'Site Alias', 
                        ISNULL(Busies.GroupDisplayID, Busies.Talkgroup) as 'Talkgroup', 
                        ISNULL(Busies.GroupAlias, '') as 'Talkgroup Alias', 
                        ISNULL(Busies.ID_DisplayID, Busies.Unit) as 'Radio ID', 
                        ISNULL(Busies.ID_Alias, '') as 'Radio ID Alias', 
                        ISNULL(Busies.TargetUnit_DislapyID, Busies.TargetUnit) as 'Target Radio ID', 
                        ISNULL(Busies.TargetUnit_Alias, '') as 'Target Radio ID Alias', 
                    	   CASE WHEN Busies.Private = 1 THEN 'Private' ELSE 
                            CASE WHEN Busies.Interconnect = 1 THEN 'Interconnect' ELSE  
                            CASE WHEN Busies.[Group] = 1 THEN 'Group' ELSE  
                            'Unknown' END END END as 'Call Type', 
                        CASE WHEN Busies.Multigroup = 1 THEN 'Multigroup'ELSE  
                            CASE WHEN Busies.Patch = 1 THEN 'Patch' ELSE  
                            CASE WHEN Busies.Multiselect = 1 THEN 'Multiselect' ELSE  
                            CASE WHEN Busies.RadioData = 1 THEN 
                                 CASE WHEN ISNULL(Busies.DataType, 'None') <> 'None' THEN Busies.DataType 
                                 ELSE 'Data' END 
                            ELSE 
                            CASE WHEN Busies.[Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END as 'Call Subtype', 
                        CASE WHEN Busies.Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                        CASE WHEN Busies.Emergency = 1 THEN 'Yes' ELSE 'No' END as Emergency, 
                        Busies.StartDT as 'Start Date and Time', 
                        Busies.EndDT as 'End Date and Time', 
                        dbo.MillisecondsInDateRange( dbo.InlineMaxDate({0}, Busies.StartDT), dbo.InlineMinDate(Busies.EndDT, {1}))/1000.0 as 'Elapsed Time' 
                    from  
                        ARC_Busies_ReportView as Busies (nolock) 
                    where  
                        Busies.StartDT <= {1} and Busies.EndDT > {0}  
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
                                (({8} = 1 and [Group] = 1) 
                    	            and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))  
                    	            and (({9} = 1) or ({10} = 1 and Emergency = 1) or ({10} = 0 and Emergency = 0)) 
                    	            and ( 
                    		            ({11} = 1 and Multigroup = 1 and RadioData = 0)  
                    		            or ({14} = 1 and Multigroup = 0 and RadioData = 0) 
                    		            or ({15} = 1 and RadioData = 1)  
                    		            or ({14} = 0 and {11} = 0 and {15} = 0) 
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
                        AND (SiteUniq IN    (Select ID FROM RPT_ReportParameters as RPT6 (nolock) WHERE 
                             RPT6.Source = {16} 
                             AND RPT6.Type = 6
                             AND RPT6.ID = SiteUniq)
                    ) 
                    Order By 
                        Busies.StartDT, 
                        Busies.SystemId, 
                        Busies.Talkgroup
                    ";
            // Parameter order is the same as in Filtered, so every placeholder number shared with
            // that query stands for the same value, with {16} as @source and {18} as the zone
            // name.
            ParamStatement stmt = new ParamStatement { CommandText = statement };
            stmt.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@priv", priv, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@bodedOrClear", bodedOrClear, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@coded", coded, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@privateData", privateData, System.Data.SqlDbType.Bit));
            // Same private data rule as Filtered: privateData and privateNonData both at 0 admit
            // every private row.
            stmt.Params.Add(new DbParam("@privateNonData", privateNonData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@interconnect", interconnect, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@group", group, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@zmErgencyorNon", zmErgencyorNon, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@emergency", emergency, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiGroup", multiGroup, System.Data.SqlDbType.Bit));
            // In this query multiGroup matches only rows with Multigroup = 1 and RadioData = 0.
            stmt.Params.Add(new DbParam("@patch", patch, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiSelect", multiSelect, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@talkgroup", talkgroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@groupData", groupData, System.Data.SqlDbType.Bit));
            // Same source lookup as Filtered: types 10, 4 and 6 in RPT_ReportParameters must each
            // list the row's group, unit and site for this source.
            stmt.Params.Add(new DbParam("@source", source, System.Data.SqlDbType.VarChar, 140));
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            // Placed in brackets as the ZoneId column name, as in the other builders.
            stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NotLiteral));
            // Returns the statement string; nothing is executed here.
            return stmt.ToString();
        }
        #endregion

        #region TrboUnfiltered

        /// <summary>
        /// TrboFiltered without the source argument: the same two branches and the same
        /// Multigroup/RadioData subtype test, but no RPT_ReportParameters restriction.
        /// </summary>
        public static String TrboUnfiltered(DateTime startTime, DateTime endTime,
            bool priv, bool bodedOrClear, bool coded, bool privateData, bool privateNonData, bool interconnect, bool group, bool zmErgencyorNon, bool emergency, bool multiGroup, bool patch, bool multiSelect, bool talkgroup, bool groupData,
            SystemIdFormats systemIdFormat)
        {
            // With no @source, @systemIdFormat is {16} and the zone heading is {17}, matching
            // Unfiltered's numbering.
            var statement = @"
                    Select top 65500 
                     	CASE WHEN {16} = 0 THEN dbo.HexToInt(Busies.[SystemId]) ELSE Busies.[SystemId] END as 'System ID', 
                        Busies.ZoneId as [{17}], 
                        Busies.SiteId as 'Site ID', 
                        Busies.Site_Alias as 'Site Alias', 
                        ISNULL(Busies.GroupDisplayID, Busies.Talkgroup) as 'Talkgroup', 
                        ISNULL(Busies.GroupAlias, '') as 'Talkgroup Alias', 
                        ISNULL(Busies.ID_DisplayID, Busies.Unit) as 'Radio ID', 
                        ISNULL(Busies.ID_Alias, '') as 'Radio ID Alias', 
                        ISNULL(Busies.TargetUnit_DislapyID, Busies.TargetUnit) as 'Target Radio ID', 
                        ISNULL(Busies.TargetUnit_Alias, '') as 'Target Radio ID Alias', 
                    	   CASE WHEN Busies.Private = 1 THEN 'Private' ELSE 
                            CASE WHEN Busies.Interconnect = 1 THEN 'Interconnect' ELSE  
                            CASE WHEN Busies.[Group] = 1 THEN 'Group' ELSE  
                            'Unknown' END END END as 'Call Type', 
                        CASE WHEN Busies.Multigroup = 1 THEN 'Multigroup'ELSE  
                            CASE WHEN Busies.Patch = 1 THEN 'Patch' ELSE  
                            CASE WHEN Busies.Multiselect = 1 THEN 'Multiselect' ELSE  
                            CASE WHEN Busies.RadioData = 1 THEN 
                                 CASE WHEN ISNULL(Busies.DataType, 'None') <> 'None' THEN Busies.DataType 
                                 ELSE 'Data' END 
                            ELSE 
                            CASE WHEN Busies.[Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END as 'Call Subtype', 
                        CASE WHEN Busies.Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                        CASE WHEN Busies.Emergency = 1 THEN 'Yes' ELSE 'No' END as Emergency, 
                        Busies.StartDT as 'Start Date and Time', 
                        Busies.EndDT as 'End Date and Time', 
                        dbo.MillisecondsInDateRange( dbo.InlineMaxDate({0}, Busies.StartDT), dbo.InlineMinDate(Busies.EndDT, {1}))/1000.0 as 'Elapsed Time' 
                    from  
                        ARC_Busies_ReportView as Busies (nolock) 
                    where  
                        Busies.StartDT <= {1} and Busies.EndDT > {0}  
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
                                (({8} = 1 and [Group] = 1) 
                    	            and (({3} = 1) or ({4} = 1 and Coded = 1) or ({4} = 0 and Coded = 0))  
                    	            and (({9} = 1) or ({10} = 1 and Emergency = 1) or ({10} = 0 and Emergency = 0)) 
                    	            and ( 
                    		            ({11} = 1 and Multigroup = 1 and RadioData = 0)  
                    		            or ({14} = 1 and Multigroup = 0 and RadioData = 0) 
                    		            or ({15} = 1 and RadioData = 1)  
                    		            or ({14} = 0 and {11} = 0 and {15} = 0) 
                    	            ) 
                                ) 
                            ) 
                    Order By 
                        Busies.StartDT, 
                        Busies.SystemId, 
                        Busies.Talkgroup
                    ";
            // Same order as Unfiltered; adding a parameter before @systemIdFormat would shift {16}
            // and {17} in the text above.
            ParamStatement stmt = new ParamStatement { CommandText = statement };
            stmt.Params.Add(new DbParam("@startTime", startTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@endTime", endTime, System.Data.SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@priv", priv, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@bodedOrClear", bodedOrClear, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@coded", coded, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@privateData", privateData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@privateNonData", privateNonData, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@interconnect", interconnect, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@group", group, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@zmErgencyorNon", zmErgencyorNon, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@emergency", emergency, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiGroup", multiGroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@patch", patch, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@multiSelect", multiSelect, System.Data.SqlDbType.Bit));
            // With talkgroup, multiGroup and groupData all 0, the subtype test admits every group
            // row.
            stmt.Params.Add(new DbParam("@talkgroup", talkgroup, System.Data.SqlDbType.Bit));
            stmt.Params.Add(new DbParam("@groupData", groupData, System.Data.SqlDbType.Bit));
            // When 0, the System ID column is converted through dbo.HexToInt; otherwise it is
            // returned as stored.
            stmt.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, System.Data.SqlDbType.Int));
            stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.Instance.ZoneName, System.Data.SqlDbType.VarChar, 4096, DbParam.StringOptions.NotLiteral));
            // Returns the statement string for the caller to run.
            return stmt.ToString();
        }
        #endregion
        #endregion
    }
}

/*
 * Builds, without running it, the T-SQL text of a call activity report read from
 * ARC_Calls_ReportView, in four variants. There is a plain one, one limited to report-parameter
 * selections stored under a source key, and Trbo versions of both that add a DataRevert condition
 * and use a narrower group subtype filter. Each method pairs a constant template holding numbered
 * placeholders with a ParamStatement whose parameters are added in the same order as those
 * numbers, and returns that statement's ToString result. Column headers take their wording from
 * AppBranding.Instance, and the caller's boolean switches decide which call types the WHERE clause
 * keeps.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
	/// <summary>
	/// Holds only static methods and no fields, so the four builders are independent. Their
	/// templates share the same SELECT list, ordering and three-branch call type filter, so a
	/// change to one of those parts has to be copied into every variant.
	/// </summary>
	public class CallActivity
	{
		/// <summary>
		/// Builds the filtered call activity query. Beyond the date range and the call type
		/// switches, a row is kept only when its group, unit and channel keys each appear in
		/// RPT_ReportParameters with Source equal to source. Types 10, 4 and 2 are checked in that
		/// order. If the table holds no rows of one of these types for that source, the query
		/// returns nothing.
		/// </summary>
		public static string CallActivityQueryFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool groupData, bool privateData,
			bool privateNonData, bool priv, bool interconnect, bool group, bool multigroup, bool patch, bool multiSelect,
			bool talkgroup, bool codedOrClear, bool coded, bool zmergencyorNon, bool emergency, 
            string source
			)
		{
			// The WHERE clause ORs three branches, each gated by its own switch and the matching
			// row flag: private, interconnect and group. If priv, interconnect and group are all
			// false, no row can match. In each branch codedOrClear = 1 accepts every row, and
			// otherwise coded picks coded (1) or clear (0) calls. In the private branch
			// privateData keeps RadioData = 1 and privateNonData keeps RadioData = 0, and with
			// both off the data kind is not restricted. Example: priv = 1, codedOrClear = 0, coded
			// = 1, both data switches 0 gives every coded private call.
			const string q = @"
            SET NOCOUNT ON
            DECLARE
                @groupData bit = {4},
                @privateData bit = {5},
                @privateNonData bit = {6},
                @private bit = {7},
                @interconnect bit = {8},
                @group bit = {9},
                @multigroup bit = {10},
                @patch bit = {11},
                @multiSelect bit = {12},
                @talkgroup bit = {13},
                @codedOrClear bit = {14},
                @coded bit = {15},
                @zemergencyorNon bit = {16},
                @emergency bit = {17}

            Select 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                [ZoneId] as [{1} ID], 
                [SiteId] as 'Site ID', 
                [Site_Alias] as 'Site Alias', 
                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
                ISNULL(ID_DisplayID, Unit) as [{2}], 
                ISNULL(ID_Alias, '') as [{3}], 
                ISNULL(TargetUnit_DisplayID, TargetUnit) as [Target {2}], 
                TargetUnit_Alias as [Target {3}], 
                CASE WHEN [Channel Position] IS NULL THEN '0. ' + CAST(Frequency as varchar(20)) ELSE CAST([Channel Position] as varchar(8)) + '. ' + CAST(Frequency as varchar(20)) END as Frequency, 
                CASE WHEN Slot=0 THEN 'FDMA' ELSE Convert(varchar(10), Slot) END as Slot, 
	               CASE WHEN [Private] = 1 THEN 'Private' ELSE 
                    CASE WHEN Interconnect = 1 THEN 'Interconnect' ELSE  
                    CASE WHEN [Group] = 1 THEN 'Group' ELSE  
                    'Unknown' END END END as 'Call Type', 
                CASE WHEN [Data Type] <> 'None' THEN [Data Type] ELSE 
                    CASE WHEN Multigroup = 1 THEN 'Multigroup' ELSE  
                    CASE WHEN Patch = 1 THEN 'Patch' ELSE  
                    CASE WHEN Multiselect = 1 THEN 'Multiselect' ELSE  
                    CASE WHEN RadioData = 1 THEN 'Data' ELSE 
                    CASE WHEN [Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END END as 'Call Subtype', 
                CASE WHEN Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                CASE WHEN [Emergency] = 1 THEN 'Yes' ELSE 'No' END as 'Emergency', 
                StartDT as 'Start Date and Time', 
                EndDT as 'End Date and Time', 
                dbo.MillisecondsInDateRange( StartDT, EndDT)/1000.0 as 'Elapsed Time' 
            from  
                ARC_Calls_ReportView as ARC_Calls (nolock) 
            where  
                StartDT BETWEEN {18} AND {19}  
                AND ( 
                        ((@private = 1 and [Private] = 1) 
                        and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))
	                       and ((@privateData = 1 and RadioData = 1)  
		                        or (@privateNonData = 1 and RadioData = 0)  
		                        or (@privateData = 0 and @privateNonData = 0)  
	                           ) 
                         ) 
                        OR 
                        ((@interconnect = 1 and Interconnect = 1) 
                         and ((@codedOrClear = 1) or (@Coded = 1 and Coded = 1) or (@Coded = 0 and Coded = 0))
                         ) 
                        OR 
                        ((@Group = 1 and [Group] = 1) 
	                        and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))  
	                        and ((@zEmergencyOrNon = 1) or (@emergency = 1 and [Emergency] = 1) or (@emergency = 0 and [Emergency] = 0)) 
	                        and ( 
		                        (@multigroup = 1 and Multigroup = 1)  
		                        or (@patch = 1 and Patch = 1)  
		                        or (@multiselect = 1 and Multiselect = 1) 
		                        or (@talkgroup = 1 and Patch = 0 and Multiselect = 0 and Multigroup = 0) 
		                        or (@groupData = 1 and RadioData = 1)  
		                        or (@patch = 0 and @multiselect = 0 and @multigroup = 0 and @talkgroup = 0 and @groupData = 0) 
	                        ) 
                        ) 
                    ) 
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {20} 
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)
            ) 
                AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                     RPT4.Source = {20} 
                     AND RPT4.Type = 4
                     AND RPT4.ID = IDUniq)
            ) 
                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {20} 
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

			// The SQL is wrapped in a ParamStatement, and the parameters that follow fill the
			// placeholders by position. The first one added is {0}, the next {1}, and so on up to
			// {20} here. Inserting, removing or reordering an Add call therefore moves every later
			// value into the wrong slot, even though each value also carries a name.
			var q1 = new ParamStatement { CommandText = q };
			// Fills {0}, which the template compares with 0. When it is 0, SystemId is passed
			// through dbo.HexToInt, and for any other format the stored SystemId is shown
			// unchanged.
			q1.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			// {1}, {2} and {3} are used inside square brackets as column aliases, for example [{1}
			// ID] and [Target {2}]. NoQuotes keeps these branding names bare so they form
			// identifiers and not string literals.
			q1.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));

			// These fourteen switches fill {4} to {17} in the DECLARE block, in exactly this
			// order. The WHERE clause then reads them through the bit locals, such as @private and
			// @coded, so each value appears only once in the text.
			q1.Params.Add(new DbParam("@GroupData", groupData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateData", privateData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateNonData", privateNonData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Private", priv, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Interconnect", interconnect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Group", group, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Multigroup", multigroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Patch", patch, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@MultiSelect", multiSelect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Talkgroup", talkgroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@CodedOrClear", codedOrClear, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Coded", coded, SqlDbType.Bit));
			// Fills {16}. In the group branch a 1 accepts emergency and non-emergency calls alike,
			// and a 0 lets emergency choose. The interconnect and private branches do not look at
			// the emergency switches at all.
			q1.Params.Add(new DbParam("@ZmergencyorNon", zmergencyorNon, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Emergency", emergency, SqlDbType.Bit));
			// startDt and endDt fill {18} and {19} in StartDT BETWEEN, which includes both ends.
			// Only the start time is tested, so a call that begins inside the range but ends after
			// endDt is still listed.
			q1.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			q1.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Fills {20}, which appears three times, once in each RPT_ReportParameters subquery,
            // so all three key checks use the same source value.
            q1.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));

			// Returns the statement text only. Executing it and reading the columns by their alias
			// names is left to the caller.
			return q1.ToString();
		}

		/// <summary>
		/// Builds the unfiltered call activity query. It has the same columns, date range, call
		/// type switches and ordering as the filtered variant, but no RPT_ReportParameters checks
		/// and no source argument, so its placeholders stop at {19}.
		/// </summary>
		public static string CallActivityQuery(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool groupData, bool privateData,
			bool privateNonData, bool priv, bool interconnect, bool group, bool multigroup, bool patch, bool multiSelect,
			bool talkgroup, bool codedOrClear, bool coded, bool zmergencyorNon, bool emergency
			)
		{
			// Column rules shared by all variants. Frequency is prefixed with the channel
			// position, or with 0 when that is null, so position 3 gives "3. " followed by the
			// frequency. Slot 0 shows as FDMA and other slots as their number. Call Type checks
			// Private, then Interconnect, then Group, else Unknown. Call Subtype shows [Data Type]
			// unless it is 'None', then falls back through Multigroup, Patch, Multiselect,
			// RadioData and Group, else None. Elapsed Time divides the milliseconds by 1000.0, so
			// 4500 ms gives 4.5 seconds. Rows sort by start time, then system, zone, site and
			// talkgroup.
			const string q = @"
            SET NOCOUNT ON
            DECLARE
                @groupData bit = {4},
                @privateData bit = {5},
                @privateNonData bit = {6},
                @private bit = {7},
                @interconnect bit = {8},
                @group bit = {9},
                @multigroup bit = {10},
                @patch bit = {11},
                @multiSelect bit = {12},
                @talkgroup bit = {13},
                @codedOrClear bit = {14},
                @coded bit = {15},
                @zemergencyorNon bit = {16},
                @emergency bit = {17}

            Select 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                [ZoneId] as [{1} ID], 
                [SiteId] as 'Site ID', 
                [Site_Alias] as 'Site Alias', 
                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
                ISNULL(ID_DisplayID, Unit) as [{2}], 
                ISNULL(ID_Alias, '') as [{3}], 
                ISNULL(TargetUnit_DisplayID, TargetUnit) as [Target {2}], 
                TargetUnit_Alias as [Target {3}], 
                CASE WHEN [Channel Position] IS NULL THEN '0. ' + CAST(Frequency as varchar(20)) ELSE CAST([Channel Position] as varchar(8)) + '. ' + CAST(Frequency as varchar(20)) END as Frequency, 
                CASE WHEN Slot=0 THEN 'FDMA' ELSE Convert(varchar(10), Slot) END as Slot, 
	               CASE WHEN [Private] = 1 THEN 'Private' ELSE 
                    CASE WHEN Interconnect = 1 THEN 'Interconnect' ELSE  
                    CASE WHEN [Group] = 1 THEN 'Group' ELSE  
                    'Unknown' END END END as 'Call Type', 
                CASE WHEN [Data Type] <> 'None' THEN [Data Type] ELSE 
                    CASE WHEN Multigroup = 1 THEN 'Multigroup' ELSE  
                    CASE WHEN Patch = 1 THEN 'Patch' ELSE  
                    CASE WHEN Multiselect = 1 THEN 'Multiselect' ELSE  
                    CASE WHEN RadioData = 1 THEN 'Data' ELSE 
                    CASE WHEN [Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END END as 'Call Subtype', 
                CASE WHEN Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                CASE WHEN [Emergency] = 1 THEN 'Yes' ELSE 'No' END as 'Emergency', 
                StartDT as 'Start Date and Time', 
                EndDT as 'End Date and Time', 
                dbo.MillisecondsInDateRange( StartDT, EndDT)/1000.0 as 'Elapsed Time' 
            from  
                ARC_Calls_ReportView as ARC_Calls (nolock) 
            where  
                StartDT BETWEEN {18} AND {19}  
                AND ( 
                        ((@private = 1 and [Private] = 1) 
                        and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))
	                       and ((@privateData = 1 and RadioData = 1)  
		                        or (@privateNonData = 1 and RadioData = 0)  
		                        or (@privateData = 0 and @privateNonData = 0)  
	                           ) 
                         ) 
                        OR 
                        ((@interconnect = 1 and Interconnect = 1) 
                         and ((@codedOrClear = 1) or (@Coded = 1 and Coded = 1) or (@Coded = 0 and Coded = 0))
                         ) 
                        OR 
                        ((@Group = 1 and [Group] = 1) 
	                        and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))  
	                        and ((@zEmergencyOrNon = 1) or (@emergency = 1 and [Emergency] = 1) or (@emergency = 0 and [Emergency] = 0)) 
	                        and ( 
		                        (@multigroup = 1 and Multigroup = 1)  
		                        or (@patch = 1 and Patch = 1)  
		                        or (@multiselect = 1 and Multiselect = 1) 
		                        or (@talkgroup = 1 and Patch = 0 and Multiselect = 0 and Multigroup = 0) 
		                        or (@groupData = 1 and RadioData = 1)  
		                        or (@patch = 0 and @multiselect = 0 and @multigroup = 0 and @talkgroup = 0 and @groupData = 0) 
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

			// Same parameter sequence as the filtered builder, less @source. The template's
			// highest placeholder is {19}, the end date.
			var q1 = new ParamStatement { CommandText = q };
			// Selects between the dbo.HexToInt conversion (when this is 0) and the raw SystemId
			// for the System ID column.
			q1.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			q1.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));

			// Group subtype switches work as an OR. multigroup, patch and multiSelect each keep
			// rows with that flag set, and talkgroup keeps group calls with none of the three
			// flags. groupData keeps RadioData rows. If all five are false the subtype is not
			// restricted. Example: talkgroup = 1 and patch = 1 keeps plain talkgroup calls and
			// patch calls, but drops multigroup and multiselect ones.
			q1.Params.Add(new DbParam("@GroupData", groupData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateData", privateData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateNonData", privateNonData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Private", priv, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Interconnect", interconnect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Group", group, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Multigroup", multigroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Patch", patch, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@MultiSelect", multiSelect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Talkgroup", talkgroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@CodedOrClear", codedOrClear, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Coded", coded, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@ZmergencyorNon", zmergencyorNon, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Emergency", emergency, SqlDbType.Bit));
			// The two dates are the last placeholders in this template, {18} and {19}, and they
			// bound StartDT inclusively.
			q1.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			q1.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));

			// Returns the generated text without touching a connection.
			return q1.ToString();
		}

		/// <summary>
		/// Builds the Trbo form of the unfiltered query. dataRev adds a DataRevert condition, and
		/// the group subtype test considers only groupData, multigroup and talkgroup.
		/// </summary>
		public static string CallActivityQueryTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool groupData, bool privateData,
			bool privateNonData, bool priv, bool interconnect, bool group, bool multigroup, bool patch, bool multiSelect,
			bool talkgroup, bool codedOrClear, bool coded, bool zmergencyorNon, bool emergency,
            int dataRev
			)
		{
			// Compared with the plain query, the group branch keeps RadioData rows when @GroupData
			// is 1 and Multigroup rows when @Multigroup is 1. It keeps talkgroup calls when
			// @Talkgroup is 1, and here that means Multigroup = 0 and RadioData = 0, with no Patch
			// or Multiselect test. When all three are 0 the subtype is not restricted. The extra
			// block reads {20}: 0 keeps every row, 1 keeps DataRevert = 0, 2 keeps DataRevert = 1,
			// and any other value matches no row.
			const string q = @"
            SET NOCOUNT ON
            DECLARE
                @groupData bit = {4},
                @privateData bit = {5},
                @privateNonData bit = {6},
                @private bit = {7},
                @interconnect bit = {8},
                @group bit = {9},
                @multigroup bit = {10},
                @patch bit = {11},
                @multiSelect bit = {12},
                @talkgroup bit = {13},
                @codedOrClear bit = {14},
                @coded bit = {15},
                @zemergencyorNon bit = {16},
                @emergency bit = {17}

            Select 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                [ZoneId] as [{1} ID], 
                [SiteId] as 'Site ID', 
                [Site_Alias] as 'Site Alias', 
                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
                ISNULL(ID_DisplayID, Unit) as [{2}],
                ISNULL(ID_Alias, '') as [{3}],
                ISNULL(TargetUnit_DisplayID, TargetUnit) as [Target {2}],
                TargetUnit_Alias as [Target {3}], 
                CASE WHEN [Channel Position] IS NULL THEN '0. ' + CAST(Frequency as varchar(20)) ELSE CAST([Channel Position] as varchar(8)) + '. ' + CAST(Frequency as varchar(20)) END as Frequency, 
                CASE WHEN Slot=0 THEN 'FDMA' ELSE Convert(varchar(10), Slot) END as Slot, 
	               CASE WHEN [Private] = 1 THEN 'Private' ELSE 
                    CASE WHEN Interconnect = 1 THEN 'Interconnect' ELSE  
                    CASE WHEN [Group] = 1 THEN 'Group' ELSE  
                    'Unknown' END END END as 'Call Type', 
                CASE WHEN [Data Type] <> 'None' THEN [Data Type] ELSE 
                    CASE WHEN Multigroup = 1 THEN 'Multigroup' ELSE  
                    CASE WHEN Patch = 1 THEN 'Patch' ELSE  
                    CASE WHEN Multiselect = 1 THEN 'Multiselect' ELSE  
                    CASE WHEN RadioData = 1 THEN 'Data' ELSE 
                    CASE WHEN [Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END END as 'Call Subtype', 
                CASE WHEN Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                CASE WHEN [Emergency] = 1 THEN 'Yes' ELSE 'No' END as 'Emergency', 
                StartDT as 'Start Date and Time', 
                EndDT as 'End Date and Time', 
                dbo.MillisecondsInDateRange( StartDT, EndDT)/1000.0 as 'Elapsed Time' 
            from  
                ARC_Calls_ReportView as ARC_Calls (nolock) 
            where  
                StartDT BETWEEN {18} AND {19}  
                AND 
                ( 
                    ((@private = 1 and [Private] = 1) 
                    and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))
	                    and ((@privateData = 1 and RadioData = 1)  
		                    or (@privateNonData = 1 and RadioData = 0)  
		                    or (@privateData = 0 and @privateNonData = 0)  
	                        ) 
                        ) 
                    OR 
                    ((@interconnect = 1 and Interconnect = 1) 
                        and ((@codedOrClear = 1) or (@Coded = 1 and Coded = 1) or (@Coded = 0 and Coded = 0))
                        ) 
                    OR 
                    ((@Group = 1 and [Group] = 1) 
	                    and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))  
	                    and ((@zEmergencyOrNon = 1) or (@emergency = 1 and [Emergency] = 1) or (@emergency = 0 and [Emergency] = 0)) 
	                    and (
		                    (@GroupData = 1 and RadioData = 1) 
		                    or (@Multigroup = 1 and Multigroup = 1) 
		                    or (@Talkgroup = 1 and Multigroup = 0 and RadioData = 0) 
		                    or (@Talkgroup = 0 and @Multigroup = 0 and @GroupData = 0) 
	                    )
                    ) 
                )
                AND
                (
                    {20} = 0
                    OR ({20} = 1 and DataRevert = 0)
                    OR ({20} = 2 and DataRevert = 1)
                )
            Order By 
                StartDT, 
                ARC_Calls.SystemId, 
                ARC_Calls.ZoneId, 
                ARC_Calls.SiteId, 
                Talkgroup 
            ";

			// Parameter order is the same as the plain builder up to {19}, and the DataRevert
			// value follows as {20}.
			var q1 = new ParamStatement { CommandText = q };
			// With a value of 0 the System ID column goes through dbo.HexToInt, and any other
			// value leaves SystemId as stored.
			q1.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			q1.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));

			// patch and multiSelect are still added even though this WHERE clause does not read
			// @patch or @multiSelect. Dropping them would shift every later value, such as the
			// dates and DataRevert, down two placeholders.
			q1.Params.Add(new DbParam("@GroupData", groupData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateData", privateData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateNonData", privateNonData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Private", priv, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Interconnect", interconnect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Group", group, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Multigroup", multigroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Patch", patch, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@MultiSelect", multiSelect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Talkgroup", talkgroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@CodedOrClear", codedOrClear, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Coded", coded, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@ZmergencyorNon", zmergencyorNon, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Emergency", emergency, SqlDbType.Bit));
			// Dates fill {18} and {19} for the inclusive BETWEEN on StartDT.
			q1.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			q1.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Fills {20} as an Int. Only 0, 1 and 2 select rows: 0 ignores DataRevert, 1 requires
            // DataRevert = 0 and 2 requires DataRevert = 1. Any other number empties the result.
            q1.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));

			// Hands back the statement text, and running it is up to the caller.
			return q1.ToString();
		}

		/// <summary>
		/// Builds the Trbo query limited by report parameters. It joins the source checks of the
		/// filtered builder with the DataRevert condition and the narrower group subtype test of
		/// the Trbo builder.
		/// </summary>
		public static string CallActivityQueryFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, bool groupData, bool privateData,
			bool privateNonData, bool priv, bool interconnect, bool group, bool multigroup, bool patch, bool multiSelect,
			bool talkgroup, bool codedOrClear, bool coded, bool zmergencyorNon, bool emergency, 
            string source
            , int dataRev)
		{
			// Here {20} is the source used in the three RPT_ReportParameters subqueries, and {21}
			// is the DataRevert selector. This is the reverse of the unfiltered Trbo template,
			// where DataRevert is {20]. Every row must pass the call type branches, the DataRevert
			// block and all three key lookups under the same source. Example: dataRev = 2 keeps
			// only calls with DataRevert = 1 whose group, unit and channel keys are all listed for
			// that source.
			const string q = @"
            SET NOCOUNT ON
            DECLARE
                @groupData bit = {4},
                @privateData bit = {5},
                @privateNonData bit = {6},
                @private bit = {7},
                @interconnect bit = {8},
                @group bit = {9},
                @multigroup bit = {10},
                @patch bit = {11},
                @multiSelect bit = {12},
                @talkgroup bit = {13},
                @codedOrClear bit = {14},
                @coded bit = {15},
                @zemergencyorNon bit = {16},
                @emergency bit = {17}

            Select 
                CASE WHEN {0} = 0 THEN dbo.HexToInt([SystemId]) ELSE [SystemId] END as [System ID],
                [ZoneId] as [{1} ID], 
                [SiteId] as 'Site ID', 
                [Site_Alias] as 'Site Alias', 
                ISNULL(GroupDisplayID, Talkgroup) as 'Talkgroup', 
                ISNULL(GroupAlias, '') as 'Talkgroup Alias', 
                ISNULL(ID_DisplayID, Unit) as [{2}],
                ISNULL(ID_Alias, '') as [{3}],
                ISNULL(TargetUnit_DisplayID, TargetUnit) as [Target {2}],
                TargetUnit_Alias as [Target {3}], 
                CASE WHEN [Channel Position] IS NULL THEN '0. ' + CAST(Frequency as varchar(20)) ELSE CAST([Channel Position] as varchar(8)) + '. ' + CAST(Frequency as varchar(20)) END as Frequency, 
                CASE WHEN Slot=0 THEN 'FDMA' ELSE Convert(varchar(10), Slot) END as Slot, 
	               CASE WHEN [Private] = 1 THEN 'Private' ELSE 
                    CASE WHEN Interconnect = 1 THEN 'Interconnect' ELSE  
                    CASE WHEN [Group] = 1 THEN 'Group' ELSE  
                    'Unknown' END END END as 'Call Type', 
                CASE WHEN [Data Type] <> 'None' THEN [Data Type] ELSE 
                    CASE WHEN Multigroup = 1 THEN 'Multigroup' ELSE  
                    CASE WHEN Patch = 1 THEN 'Patch' ELSE  
                    CASE WHEN Multiselect = 1 THEN 'Multiselect' ELSE  
                    CASE WHEN RadioData = 1 THEN 'Data' ELSE 
                    CASE WHEN [Group] = 1 THEN 'Talkgroup' ELSE 'None' END END END END END END as 'Call Subtype', 
                CASE WHEN Coded = 1 THEN 'Yes' ELSE 'No' END as Coded, 
                CASE WHEN [Emergency] = 1 THEN 'Yes' ELSE 'No' END as 'Emergency', 
                StartDT as 'Start Date and Time', 
                EndDT as 'End Date and Time', 
                dbo.MillisecondsInDateRange( StartDT, EndDT)/1000.0 as 'Elapsed Time' 
            from  
                ARC_Calls_ReportView as ARC_Calls (nolock) 
            where  
                StartDT BETWEEN {18} AND {19}  
                AND 
                ( 
                    ((@private = 1 and [Private] = 1) 
                    and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))
	                    and ((@privateData = 1 and RadioData = 1)  
		                    or (@privateNonData = 1 and RadioData = 0)  
		                    or (@privateData = 0 and @privateNonData = 0)  
	                        ) 
                        ) 
                    OR 
                    ((@interconnect = 1 and Interconnect = 1) 
                        and ((@codedOrClear = 1) or (@Coded = 1 and Coded = 1) or (@Coded = 0 and Coded = 0))
                        ) 
                    OR 
                    ((@Group = 1 and [Group] = 1) 
	                    and ((@codedOrClear = 1) or (@coded = 1 and Coded = 1) or (@coded = 0 and Coded = 0))  
	                    and ((@zEmergencyOrNon = 1) or (@emergency = 1 and [Emergency] = 1) or (@emergency = 0 and [Emergency] = 0)) 
	                    and (
		                    (@GroupData = 1 and RadioData = 1) 
		                    or (@Multigroup = 1 and Multigroup = 1) 
		                    or (@Talkgroup = 1 and Multigroup = 0 and RadioData = 0) 
		                    or (@Talkgroup = 0 and @Multigroup = 0 and @GroupData = 0) 
	                    )
                    ) 
                ) 
                AND
                (
                    {21} = 0
                    OR ({21} = 1 and DataRevert = 0)
                    OR ({21} = 2 and DataRevert = 1)
                )
                AND (GroupUniq IN    (Select ID FROM RPT_ReportParameters as RPT10 (nolock) WHERE 
                     RPT10.Source = {20} 
                     AND RPT10.Type = 10
                     AND RPT10.ID = GroupUniq)) 
                AND (IDUniq IN    (Select ID FROM RPT_ReportParameters as RPT4 (nolock) WHERE 
                     RPT4.Source = {20} 
                     AND RPT4.Type = 4
                     AND RPT4.ID = IDUniq)) 
                AND (ChannelUniq IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                     RPT2.Source = {20} 
                     AND RPT2.Type = 2
                     AND RPT2.ID = ChannelUniq)) 
            Order By 
                StartDT, 
                ARC_Calls.SystemId, 
                ARC_Calls.ZoneId, 
                ARC_Calls.SiteId, 
                Talkgroup 
            ";

			// The parameter order must end with @source and then @DataRevert, to match {20} and
			// {21} in the template above.
			var q1 = new ParamStatement { CommandText = q };
			// The System ID is shown through dbo.HexToInt when this value is 0, and unchanged
			// otherwise.
			q1.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
			q1.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdName", AppBranding.Instance.RadioIdName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
			q1.Params.Add(new DbParam("@appBrandingRadioIdAliasName", AppBranding.Instance.RadioIdAliasName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));

			// patch and multiSelect fill {11} and {12} here, even though this group filter does
			// not use them. They keep the following placeholder numbers in place.
			q1.Params.Add(new DbParam("@GroupData", groupData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateData", privateData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@PrivateNonData", privateNonData, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Private", priv, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Interconnect", interconnect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Group", group, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Multigroup", multigroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Patch", patch, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@MultiSelect", multiSelect, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Talkgroup", talkgroup, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@CodedOrClear", codedOrClear, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Coded", coded, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@ZmergencyorNon", zmergencyorNon, SqlDbType.Bit));
			q1.Params.Add(new DbParam("@Emergency", emergency, SqlDbType.Bit));
			// Dates fill {18} and {19}, and StartDT must lie between them, both ends included.
			q1.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
			q1.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Added before DataRevert, so it becomes {20}, the key matched against
            // RPT_ReportParameters.Source. Swapping this line with the next would put the
            // DataRevert number into the Source comparisons.
            q1.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096));
            // Becomes {21}: 0 keeps every row, 1 keeps DataRevert = 0, 2 keeps DataRevert = 1, and
            // other values return no rows.
            q1.Params.Add(new DbParam("@DataRevert", dataRev, SqlDbType.Int));

			// Returns the finished text for the caller to execute.
			return q1.ToString();
		}
	}
}

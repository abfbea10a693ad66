/*
 * Builds SQL Server query text for reports over archived call records. The reports are per-unit
 * talkgroup usage, per-talkgroup unit usage, and per-unit service flags, and the service report
 * comes in a full and a reduced column set. Every method follows the same path. A verbatim SQL
 * string with numbered {n} placeholders is assigned to a new ParamStatement, typed DbParam values
 * are added in the same order as the placeholder numbers, and the statement's ToString() result is
 * returned. No query runs here, no state is shared between methods, and they can be called in any
 * order.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing has to be set up before a call and calls
    /// cannot affect each other. Each of the four reports comes as a pair. One form covers every
    /// system, and a Filtered form adds a system ID condition and one extra parameter. A change to
    /// the columns, joins or sort of one form needs the matching change in its partner, or the two
    /// forms will return different shapes.
    /// </summary>
    public class RadioDiscovery
    {
        /// <summary>
        /// Returns query text with one row per distinct location, agency, unit ID, unit alias,
        /// serial number, group ID and group alias, covering only group calls (crv.[Group] = 1)
        /// that started between startDt and endDt. SQL Between includes both ends, so a call
        /// starting exactly at endDt is counted. Group By repeats every non-aggregated Select
        /// expression because SQL Server requires it. Any edit to a Select column must also be made
        /// in Group By and, where used, in Order By.
        /// </summary>
        public static string Units(DateTime startDt, DateTime endDt)
        {
            // Left outer joins keep calls whose unit has no Res_IDs_Full row, and IsNull then
            // shows the raw crv.Unit with empty alias, serial, location and agency. Usage casts
            // each value to Numeric(26,10) before summing so the division keeps its fraction. It
            // then divides by 24*60*60*1000 = 86,400,000, the milliseconds in a day, so a total of
            // 129,600,000 gives 1.5. The Order By pads each ID with leading spaces up to the
            // column's declared length. With length 10, '42' gets eight spaces and sorts before
            // '100' with seven, as numbers would.
            string sql = @"Select 
                     Location        = IsNull(loc.Location,''), 
                     Agency          = IsNull(agy.Agency,''), 
                     [Unit ID]       = IsNull(ids.DisplayID, crv.Unit),  
                     [Unit Alias]    = IsNull(ids.Alias, ''), 
                     [Serial Number] = IsNULL(ids.SerialNumber,''),  
                     [Group ID]      = IsNull(crv.GroupDisplayID, crv.Talkgroup), 
                     [Group Alias]   = IsNull(crv.GroupAlias, ''), 
                     Usage           = Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) 
                From 
                     ARC_Calls_ReportView            crv                                
                     left outer join Res_IDs_Full    ids On crv.SystemUniq = ids.SystemUniq And crv.Unit = ids.Id 
                     left outer join Res_Systems     sys On ids.SystemUniq = sys.Uniq   
                     left outer join Res_Agencies    agy On ids.AgencyUniq = agy.Uniq   
                     left outer join Res_Locations   loc On agy.LocationUniq = loc.Uniq 
                Where 
                     crv.[Group] = 1 
                 And crv.startdt between {0} And {1}  
                Group By 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,''), 
                     IsNull(ids.DisplayID, crv.Unit),  
                     IsNull(ids.Alias, ''), 
                     IsNULL(ids.SerialNumber,''),  
                     IsNull(crv.GroupDisplayID, crv.Talkgroup), 
                     IsNull(crv.GroupAlias, '') 
                 Order By 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'Res_IDs_Full' And COLUMN_NAME = 'DisplayID') 
                      - LEN(IsNull(ids.DisplayID, crv.Unit))) + IsNull(ids.DisplayID, crv.Unit), 
                     IsNull(ids.Alias, ''), 
                     IsNULL(ids.SerialNumber,''), 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'ARC_Calls_ReportView' And COLUMN_NAME = 'GroupDisplayID') 
                      - LEN(IsNull(crv.GroupDisplayID,crv.Talkgroup))) + IsNull(crv.GroupDisplayID,crv.Talkgroup), 
                     IsNull(crv.GroupAlias, ''), 
                     Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) DESC,
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,'')";

            // A fresh statement is built on every call, so the returned text never carries
            // parameters from an earlier report.
            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // Parameters are added in placeholder order: @startDt matches {0}, the lower bound of
            // the Between, and @endDt matches {1}, the upper bound. Swapping these two lines would
            // reverse the range, and a reversed Between matches no rows.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // Both bounds are typed as SQL DateTime, so the values are handled as dates rather
            // than as text.
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Returns the statement's string form. The text is produced here but not executed.
            return q.ToString();
        }

        /// <summary>
        /// Produces the same unit usage report as Units, restricted to calls whose crv.SystemID
        /// equals the given system ID. systemIdFormat chooses how the systemId text is turned into
        /// the value that is compared.
        /// </summary>
        public static string UnitsFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string systemId)
        {
            // The only difference from the Units text is the extra condition crv.SystemID = {2}.
            // The joins, the Usage day arithmetic and the space-padded sort on unit and group IDs
            // work exactly as in Units. Because {2} is the third placeholder, the system ID must
            // be the third parameter added below.
            string sql = @"Select 
                     Location        = IsNull(loc.Location,''), 
                     Agency          = IsNull(agy.Agency,''), 
                     [Unit ID]       = IsNull(ids.DisplayID, crv.Unit),  
                     [Unit Alias]    = IsNull(ids.Alias, ''), 
                     [Serial Number] = IsNULL(ids.SerialNumber,''),  
                     [Group ID]      = IsNull(crv.GroupDisplayID, crv.Talkgroup), 
                     [Group Alias]   = IsNull(crv.GroupAlias, ''), 
                     Usage           = Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) 
                From 
                     ARC_Calls_ReportView            crv                                
                     left outer join Res_IDs_Full    ids On crv.SystemUniq = ids.SystemUniq And crv.Unit = ids.Id 
                     left outer join Res_Systems     sys On ids.SystemUniq = sys.Uniq   
                     left outer join Res_Agencies    agy On ids.AgencyUniq = agy.Uniq   
                     left outer join Res_Locations   loc On agy.LocationUniq = loc.Uniq 
                Where 
                     crv.[Group] = 1 
                 And crv.startdt between {0} And {1} 
                 And crv.SystemID = {2} 
                Group By 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,''), 
                     IsNull(ids.DisplayID, crv.Unit),  
                     IsNull(ids.Alias, ''), 
                     IsNULL(ids.SerialNumber,''),  
                     IsNull(crv.GroupDisplayID, crv.Talkgroup), 
                     IsNull(crv.GroupAlias, '') 
                 Order By 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'Res_IDs_Full' And COLUMN_NAME = 'DisplayID') 
                      - LEN(IsNull(ids.DisplayID, crv.Unit))) + IsNull(ids.DisplayID, crv.Unit), 
                     IsNull(ids.Alias, ''), 
                     IsNULL(ids.SerialNumber,''), 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'ARC_Calls_ReportView' And COLUMN_NAME = 'GroupDisplayID') 
                      - LEN(IsNull(crv.GroupDisplayID,crv.Talkgroup))) + IsNull(crv.GroupDisplayID,crv.Talkgroup), 
                     IsNull(crv.GroupAlias, ''), 
                     Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) DESC,
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,'')";

            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // Start and end dates come first so they line up with {0} and {1} in the Where clause,
            // in the same order as in Units.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // When the format is Numeric, the text is parsed with Convert.ToInt32 and the result
            // goes through GWCommon.IntToHex. For example, "1234" becomes the integer 1234 before
            // that call. Convert.ToInt32 throws FormatException for non-numeric text and
            // OverflowException beyond the Int32 range, and returns 0 for a null string. Any other
            // format passes the text through unchanged. Either way the value is typed VarChar with
            // length 10 and fills {2}.
            q.Params.Add(new DbParam("@systemId", systemIdFormat == SystemIdFormats.Numeric ? GWCommon.IntToHex(Convert.ToInt32(systemId)) : systemId, SqlDbType.VarChar, 10));
            // Returns the string form of the statement; the caller receives text, not rows.
            return q.ToString();
        }

        /// <summary>
        /// Returns query text for the talkgroup-first view of the same group-call usage. There is
        /// one row per talkgroup location, agency, group ID and group alias, broken down by unit
        /// ID, unit alias and serial number, for group calls started between startDt and endDt
        /// inclusive. Location and agency come from the talkgroup record, not from the unit's
        /// agency as in Units.
        /// </summary>
        public static string Groups(DateTime startDt, DateTime endDt)
        {
            // Only RES_Talkgroups_Full is joined, matched on SystemUniq and crv.Talkgroup. A
            // talkgroup without a record falls back to the raw crv.Talkgroup with empty alias,
            // location and agency. Unit details come straight from crv's ID_ columns, with
            // crv.Unit used when ID_DisplayID is null. Usage is the same sum of Numeric(26,10)
            // values divided by 86,400,000. The sort pads group IDs to
            // RES_Talkgroups_Full.DisplayID's declared length and unit IDs to
            // ARC_Calls_ReportView.ID_DisplayID's length, so shorter numeric IDs sort first.
            string sql = @"Select 
                    Location        = IsNull(tgs.Location, ''), 
                    Agency          = IsNull(tgs.Agency, ''), 
                    [Group ID]      = IsNull(tgs.DisplayID, crv.Talkgroup), 
                    [Group Alias]   = IsNull(tgs.Alias, ''), 
                    [Unit ID]       = IsNull(crv.ID_DisplayID, crv.Unit), 
                    [Unit Alias]    = IsNull(crv.ID_Alias, ''), 
                    [Serial Number] = IsNull(crv.ID_SerialNumber, ''), 
                    Usage           = Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) 
                From 
                    ARC_Calls_ReportView crv 
                    left outer join RES_Talkgroups_Full tgs On crv.SystemUniq = tgs.SystemUniq And crv.Talkgroup = tgs.Id 
                Where 
                    crv.[Group] = 1 
                And crv.startdt between {0} And {1}
                Group By 
                    IsNull(tgs.Location, ''), 
                    IsNull(tgs.Agency, ''), 
                    IsNull(tgs.DisplayID, crv.Talkgroup), 
                    IsNull(tgs.Alias, ''), 
                    IsNull(crv.ID_DisplayID, crv.Unit), 
                    IsNull(crv.ID_Alias, ''), 
                    IsNull(crv.ID_SerialNumber, '') 
                Order By 
                    REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                    Where TABLE_NAME = 'RES_Talkgroups_Full' And COLUMN_NAME = 'DisplayID') 
                    - LEN(IsNull(tgs.DisplayID,crv.Talkgroup))) + IsNull(tgs.DisplayID,crv.Talkgroup), 
                    IsNull(tgs.Alias, ''), 
                    REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                    Where TABLE_NAME = 'ARC_Calls_ReportView' And COLUMN_NAME = 'ID_DisplayID') 
                    - LEN(IsNull(crv.ID_DisplayID,crv.Unit))) + IsNull(crv.ID_DisplayID,crv.Unit), 
                    IsNull(crv.ID_Alias, ''), 
                    IsNull(crv.ID_SerialNumber,''), 
                    Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) DESC, 
                    IsNull(tgs.Location, ''), 
                    IsNull(tgs.Agency, '')";

            // The statement carries the date parameters that replace the {0} and {1} placeholders.
            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // @startDt is added before @endDt to match {0} and {1}. Reversing them gives an empty
            // Between range.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));

            // Returns the statement text for the caller to run.
            return q.ToString();
        }

        /// <summary>
        /// Produces the same talkgroup-first report as Groups, limited to one system. The systemId
        /// text is interpreted according to systemIdFormat before it is compared with crv.SystemID.
        /// </summary>
        public static string GroupsFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string systemId)
        {
            // This text is the Groups text plus the condition crv.SystemID = {2}. Talkgroup names,
            // the fallback to raw talkgroup and unit numbers, the day-based Usage and the padded
            // sort all carry over unchanged. The system ID has to be the third parameter added so
            // that it fills {2}.
            string sql = @"Select 
                    Location        = IsNull(tgs.Location, ''), 
                    Agency          = IsNull(tgs.Agency, ''), 
                    [Group ID]      = IsNull(tgs.DisplayID, crv.Talkgroup), 
                    [Group Alias]   = IsNull(tgs.Alias, ''), 
                    [Unit ID]       = IsNull(crv.ID_DisplayID, crv.Unit), 
                    [Unit Alias]    = IsNull(crv.ID_Alias, ''), 
                    [Serial Number] = IsNull(crv.ID_SerialNumber, ''), 
                    Usage           = Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) 
                From 
                    ARC_Calls_ReportView crv 
                    left outer join RES_Talkgroups_Full tgs On crv.SystemUniq = tgs.SystemUniq And crv.Talkgroup = tgs.Id 
                Where 
                    crv.[Group] = 1 
                And crv.startdt between {0} And {1}
                And crv.SystemID = {2} 
                Group By 
                    IsNull(tgs.Location, ''), 
                    IsNull(tgs.Agency, ''), 
                    IsNull(tgs.DisplayID, crv.Talkgroup), 
                    IsNull(tgs.Alias, ''), 
                    IsNull(crv.ID_DisplayID, crv.Unit), 
                    IsNull(crv.ID_Alias, ''), 
                    IsNull(crv.ID_SerialNumber, '') 
                Order By 
                    REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                    Where TABLE_NAME = 'RES_Talkgroups_Full' And COLUMN_NAME = 'DisplayID') 
                    - LEN(IsNull(tgs.DisplayID,crv.Talkgroup))) + IsNull(tgs.DisplayID,crv.Talkgroup), 
                    IsNull(tgs.Alias, ''), 
                    REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                    Where TABLE_NAME = 'ARC_Calls_ReportView' And COLUMN_NAME = 'ID_DisplayID') 
                    - LEN(IsNull(crv.ID_DisplayID,crv.Unit))) + IsNull(crv.ID_DisplayID,crv.Unit), 
                    IsNull(crv.ID_Alias, ''), 
                    IsNull(crv.ID_SerialNumber,''), 
                    Sum(CAST(dbo.MillisecondsInDateRange( crv.startdt, crv.enddt) AS Numeric(26,10)))/(24*60*60*1000) DESC, 
                    IsNull(tgs.Location, ''), 
                    IsNull(tgs.Agency, '')";

            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // The date order matches {0} then {1}, as in Groups.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // This uses the same system ID conversion as UnitsFiltered. Numeric text is parsed to
            // an int, which throws on non-numeric or out-of-range input, and passed through
            // GWCommon.IntToHex. Other formats keep the text as given. The value is sent as
            // VarChar(10).
            q.Params.Add(new DbParam("@systemId",
                systemIdFormat == SystemIdFormats.Numeric ? GWCommon.IntToHex(Convert.ToInt32(systemId)) : systemId,
                SqlDbType.VarChar, 10));

            // Returns the string form of the filtered statement.
            return q.ToString();
        }

        /// <summary>
        /// Returns query text with one row per unit that made at least one call between startDt and
        /// endDt. Each row shows location, agency, unit ID, alias and serial number, an 'X' or a
        /// space for each kind of call or event, and an Activity total. The inner join to the
        /// per-unit Calls subquery drops units that only sent alerts, statuses or messages in the
        /// range. The Multigroup column's header is not fixed in the text; it is the {0}
        /// placeholder.
        /// </summary>
        public static string UnitServices(DateTime startDt, DateTime endDt)
        {
            // The ids table unions (SystemUniq, ID) pairs from five archive views, with Union
            // removing duplicates. It then full-outer-joins RES_IDs_FULL so that registered and
            // unregistered units both appear, preferring registered values and falling back to the
            // archive ID. Each Case prints ' ' for a count of 0 and 'X' otherwise; a Private count
            // of 2 shows 'X'. Analog counts calls with Digital = 0, so a null Digital counts as
            // neither. Activity example: 4 group, 1 private, 2 call alerts and 1 status give
            // 4+1+2+1 = 8.
            string sql = @"Select 
                     IsNull(loc.Location,'')                                          As Location, 
                     IsNull(agy.Agency,'')                                            As Agency, 
                     ids.DisplayID                                                    As [Unit ID], 
                     ids.Alias                                                        As [Alias], 
                     IsNull(SerialNumber,'')                                          As [Serial Number],  
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End As 'Group', 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End As 'Private', 
                     Case Calls.Interconnect             When 0 Then ' ' Else 'X' End As 'Interconnect', 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End As 'Emergency', 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End As 'Coded', 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End As 'Digital', 
                     Case Calls.Analog                   When 0 Then ' ' Else 'X' End As 'Analog', 
                     Case Calls.Page                     When 0 Then ' ' Else 'X' End As 'Page', 
                     Case Calls.Patch                    When 0 Then ' ' Else 'X' End As 'Patch', 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End As [{0}], 
                     Case Calls.Multiselect              When 0 Then ' ' Else 'X' End As 'Multiselect', 
                     Case Calls.OTAR                     When 0 Then ' ' Else 'X' End As 'OTAR', 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End As 'RadioData', 
                     Case ISNULL(CallAlerts.CallAlert, 0)           When 0 Then ' ' Else 'X' End As 'CallAlert', 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End As 'EmergencyAlert', 
                     Case ISNULL(Statuses.Status, 0)                When 0 Then ' ' Else 'X' End As 'Status', 
                     Case ISNULL(Messages.Message, 0)               When 0 Then ' ' Else 'X' End As 'Message', 
                     Sum(Calls.[Group]+Calls.Private+Calls.Interconnect 
                        +Calls.Page+Calls.OTAR+ISNULL(CallAlerts.CallAlert,0) 
                        +ISNULL(EmergencyAlerts.EmergencyAlert,0) 
                        +ISNULL(Statuses.Status,0)+ISNULL(Messages.Message,0))  As 'Activity' 
                From 
                     (Select IsNull(RES_IDs.ID, ARC_IDs.ID)                 As ID, 
                             IsNull(RES_IDs.DisplayID, ARC_IDs.ID)          As DisplayID, 
                             IsNull(RES_IDs.Alias, '')                      As Alias, 
                             IsNull(RES_IDs.SystemUniq, ARC_IDs.SystemUniq) As SystemUniq, 
                             IsNull(AgencyUniq, '')                         As AgencyUniq, 
                             IsNull(SerialNumber, '')                       As SerialNumber 
                      From (Select SystemUniq, Unit As ID From ARC_Calls_ReportView 
                              Union Select SystemUniq, ID From ARC_CallAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_EmergencyAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_Statuses_ReportView 
                              Union Select SystemUniq, ID From ARC_Messages_ReportView 
                           ) As ARC_IDs Full Outer Join 
                           RES_IDs_FULL RES_IDs On ARC_IDs.SystemUniq = RES_IDs.SystemUniq And ARC_IDs.ID = RES_IDs.ID 
                     ) As ids Join 
                     Res_Systems   sys On ids.SystemUniq   = sys.Uniq left outer join  
                     Res_Agencies  agy On ids.AgencyUniq   = agy.Uniq left outer join  
                     Res_Locations loc On agy.LocationUniq = loc.Uniq join 
                     ( 
                         Select ARC_Calls.Unit                                      As ID, 
                             Sum(Case ARC_Calls.[Group]   When 1 Then 1 Else 0 End) As 'Group', 
                             Sum(Case Private             When 1 Then 1 Else 0 End) As 'Private', 
                             Sum(Case Interconnect        When 1 Then 1 Else 0 End) As 'Interconnect', 
                             Sum(Case ARC_Calls.Emergency When 1 Then 1 Else 0 End) As 'Emergency', 
                             Sum(Case Coded               When 1 Then 1 Else 0 End) As 'Coded', 
                             Sum(Case Digital             When 1 Then 1 Else 0 End) As 'Digital', 
                             Sum(Case Digital             When 0 Then 1 Else 0 End) As 'Analog', 
                             Sum(Case Page                When 1 Then 1 Else 0 End) As 'Page', 
                             Sum(Case Patch               When 1 Then 1 Else 0 End) As 'Patch', 
                             Sum(Case Multigroup          When 1 Then 1 Else 0 End) As 'Multigroup', 
                             Sum(Case Multiselect         When 1 Then 1 Else 0 End) As 'Multiselect', 
                             Sum(Case OTAR                When 1 Then 1 Else 0 End) As 'OTAR', 
                             Sum(Case RadioData           When 1 Then 1 Else 0 End) As 'RadioData' 
                           From ARC_Calls 
                          Where ARC_Calls.StartDT between {1} And {2}
                       Group By ARC_Calls.Unit 
                     ) As Calls on ids.ID = Calls.ID left outer join 
                     ( 
                         Select ARC_CallAlerts.ID, count(CallAlertID) As 'CallAlert' 
                           From ARC_CallAlerts  
                          Where ARC_CallAlerts.DT between {1} And {2}
                       Group By ARC_CallAlerts.ID 
                     ) As CallAlerts on ids.ID = CallAlerts.ID left outer join
                     ( 
                         Select ARC_EmergencyAlerts.ID, count(EmergencyID) As 'EmergencyAlert'           From ARC_EmergencyAlerts 
                          Where ARC_EmergencyAlerts.DT between {1} And {2}
                       Group By ARC_EmergencyAlerts.ID 
                     ) As EmergencyAlerts on ids.ID = EmergencyAlerts.ID left outer join 
                     ( 
                         Select ARC_Statuses.ID, count(StatusID) As 'Status' 
                           From ARC_Statuses 
                          Where ARC_Statuses.DT between {1} And {2}
                       Group By ARC_Statuses.ID 
                     ) As Statuses on ids.ID = Statuses.ID left outer join 
                     ( 
                         Select ARC_Messages.ID, count(MessageID) As 'Message' 
                           From ARC_Messages 
                          Where ARC_Messages.DT between {1} And {2}
                       Group By ARC_Messages.ID 
                     ) As Messages on ids.ID = Messages.ID 
                Group By 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,''), 
                     ids.DisplayID, 
                     Calls.ID, 
                     ids.Alias, 
                     IsNull(SerialNumber,''), 
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Interconnect             When 0 Then ' ' Else 'X' End, 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End, 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End, 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Analog                   When 0 Then ' ' Else 'X' End, 
                     Case Calls.Page                     When 0 Then ' ' Else 'X' End, 
                     Case Calls.Patch                    When 0 Then ' ' Else 'X' End, 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End, 
                     Case Calls.Multiselect              When 0 Then ' ' Else 'X' End, 
                     Case Calls.OTAR                     When 0 Then ' ' Else 'X' End, 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(CallAlerts.CallAlert, 0)           When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(Statuses.Status, 0)                When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(Messages.Message, 0)               When 0 Then ' ' Else 'X' End 
                Order By 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'Res_IDs' And COLUMN_NAME = 'DisplayID') 
                      - LEN(IsNull(ids.DisplayID,Calls.ID))) + IsNull(ids.DisplayID,Calls.ID), 
                     ids.Alias, 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,'') ";

            // Four parameters are used in total. Their add order must follow the placeholder
            // numbers {0} to {2}, which are reused across the subqueries.
            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // The branding's multigroup name is added first so that it fills {0}, the bracketed
            // alias of the Multigroup column, and the report header follows the application's
            // naming. Because this takes index 0, the dates move to {1} and {2}. Adding the dates
            // first would shift every placeholder. The AppendWildcard option and the 4096 length
            // are passed through to DbParam as given.
            q.Params.Add(new DbParam("@multigroupName", AppBranding.Instance.MultigroupName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AppendWildcard));
            // @startDt fills {1}, the lower bound used by every date filter. These are the Calls,
            // CallAlerts, EmergencyAlerts, Statuses and Messages subqueries. The ids union itself
            // has no date filter.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // @endDt fills {2}, the inclusive upper bound in each of those five subqueries.
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Returns the statement text; no rows are read here.
            return q.ToString();
        }

        /// <summary>
        /// Produces the unit services report of UnitServices restricted to one system. The archive
        /// subqueries are filtered by system as well as date, and the outer rows are kept only
        /// where the unit's Res_Systems record has that ID.
        /// </summary>
        public static string UnitServicesFiltered(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string systemId)
        {
            // {3} appears in six places: the SystemId condition of each of the five archive
            // subqueries and the outer Where sys.ID = {3}. All six are filled by the one system ID
            // parameter. Counts and flags therefore cover only that system's activity. The ids
            // union and the full join with RES_IDs_FULL still read every system and are narrowed
            // only by the outer condition. Flag marking, the analog count and the Activity sum
            // work as in UnitServices.
            string sql = @"Select 
                     IsNull(loc.Location,'')                                          As Location, 
                     IsNull(agy.Agency,'')                                            As Agency, 
                     ids.DisplayID                                                    As [Unit ID], 
                     ids.Alias                                                        As [Alias], 
                     IsNull(SerialNumber,'')                                          As [Serial Number],  
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End As 'Group', 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End As 'Private', 
                     Case Calls.Interconnect             When 0 Then ' ' Else 'X' End As 'Interconnect', 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End As 'Emergency', 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End As 'Coded', 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End As 'Digital', 
                     Case Calls.Analog                   When 0 Then ' ' Else 'X' End As 'Analog', 
                     Case Calls.Page                     When 0 Then ' ' Else 'X' End As 'Page', 
                     Case Calls.Patch                    When 0 Then ' ' Else 'X' End As 'Patch', 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End As [{0}], 
                     Case Calls.Multiselect              When 0 Then ' ' Else 'X' End As 'Multiselect', 
                     Case Calls.OTAR                     When 0 Then ' ' Else 'X' End As 'OTAR', 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End As 'RadioData', 
                     Case ISNULL(CallAlerts.CallAlert, 0)           When 0 Then ' ' Else 'X' End As 'CallAlert', 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End As 'EmergencyAlert', 
                     Case ISNULL(Statuses.Status, 0)                When 0 Then ' ' Else 'X' End As 'Status', 
                     Case ISNULL(Messages.Message, 0)               When 0 Then ' ' Else 'X' End As 'Message', 
                     Sum(Calls.[Group]+Calls.Private+Calls.Interconnect 
                        +Calls.Page+Calls.OTAR+ISNULL(CallAlerts.CallAlert,0) 
                        +ISNULL(EmergencyAlerts.EmergencyAlert,0) 
                        +ISNULL(Statuses.Status,0)+ISNULL(Messages.Message,0))  As 'Activity' 
                From 
                     (Select IsNull(RES_IDs.ID, ARC_IDs.ID)                 As ID, 
                             IsNull(RES_IDs.DisplayID, ARC_IDs.ID)          As DisplayID, 
                             IsNull(RES_IDs.Alias, '')                      As Alias, 
                             IsNull(RES_IDs.SystemUniq, ARC_IDs.SystemUniq) As SystemUniq, 
                             IsNull(AgencyUniq, '')                         As AgencyUniq, 
                             IsNull(SerialNumber, '')                       As SerialNumber 
                      From (Select SystemUniq, Unit As ID From ARC_Calls_ReportView 
                              Union Select SystemUniq, ID From ARC_CallAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_EmergencyAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_Statuses_ReportView 
                              Union Select SystemUniq, ID From ARC_Messages_ReportView 
                           ) As ARC_IDs Full Outer Join 
                           RES_IDs_FULL RES_IDs On ARC_IDs.SystemUniq = RES_IDs.SystemUniq And ARC_IDs.ID = RES_IDs.ID 
                     ) As ids Join 
                     Res_Systems   sys On ids.SystemUniq   = sys.Uniq left outer join  
                     Res_Agencies  agy On ids.AgencyUniq   = agy.Uniq left outer join  
                     Res_Locations loc On agy.LocationUniq = loc.Uniq join 
                     ( 
                         Select ARC_Calls.Unit                                      As ID, 
                             Sum(Case ARC_Calls.[Group]   When 1 Then 1 Else 0 End) As 'Group', 
                             Sum(Case Private             When 1 Then 1 Else 0 End) As 'Private', 
                             Sum(Case Interconnect        When 1 Then 1 Else 0 End) As 'Interconnect', 
                             Sum(Case ARC_Calls.Emergency When 1 Then 1 Else 0 End) As 'Emergency', 
                             Sum(Case Coded               When 1 Then 1 Else 0 End) As 'Coded', 
                             Sum(Case Digital             When 1 Then 1 Else 0 End) As 'Digital', 
                             Sum(Case Digital             When 0 Then 1 Else 0 End) As 'Analog', 
                             Sum(Case Page                When 1 Then 1 Else 0 End) As 'Page', 
                             Sum(Case Patch               When 1 Then 1 Else 0 End) As 'Patch', 
                             Sum(Case Multigroup          When 1 Then 1 Else 0 End) As 'Multigroup', 
                             Sum(Case Multiselect         When 1 Then 1 Else 0 End) As 'Multiselect', 
                             Sum(Case OTAR                When 1 Then 1 Else 0 End) As 'OTAR', 
                             Sum(Case RadioData           When 1 Then 1 Else 0 End) As 'RadioData' 
                           From ARC_Calls 
                          Where ARC_Calls.StartDT between {1} And {2}
                            And ARC_Calls.SystemId = {3} 
                       Group By ARC_Calls.Unit 
                     ) As Calls on ids.ID = Calls.ID left outer join 
                     ( 
                         Select ARC_CallAlerts.ID, count(CallAlertID) As 'CallAlert' 
                           From ARC_CallAlerts  
                          Where ARC_CallAlerts.DT between {1} And {2}
                            And ARC_CallAlerts.SystemId = {3}
                       Group By ARC_CallAlerts.ID 
                     ) As CallAlerts on ids.ID = CallAlerts.ID left outer join
                     ( 
                         Select ARC_EmergencyAlerts.ID, count(EmergencyID) As 'EmergencyAlert'           From ARC_EmergencyAlerts 
                          Where ARC_EmergencyAlerts.DT between {1} And {2}
                            And ARC_EmergencyAlerts.SystemId = {3}
                       Group By ARC_EmergencyAlerts.ID 
                     ) As EmergencyAlerts on ids.ID = EmergencyAlerts.ID left outer join 
                     ( 
                         Select ARC_Statuses.ID, count(StatusID) As 'Status' 
                           From ARC_Statuses 
                          Where ARC_Statuses.DT between {1} And {2}
                            And ARC_Statuses.SystemId = {3}
                       Group By ARC_Statuses.ID 
                     ) As Statuses on ids.ID = Statuses.ID left outer join 
                     ( 
                         Select ARC_Messages.ID, count(MessageID) As 'Message' 
                           From ARC_Messages 
                          Where ARC_Messages.DT between {1} And {2}
                            And ARC_Messages.SystemId = {3}
                       Group By ARC_Messages.ID 
                     ) As Messages on ids.ID = Messages.ID 
                Where 
                     sys.ID = {3}
                Group By 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,''), 
                     ids.DisplayID, 
                     Calls.ID, 
                     ids.Alias, 
                     IsNull(SerialNumber,''), 
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Interconnect             When 0 Then ' ' Else 'X' End, 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End, 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End, 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Analog                   When 0 Then ' ' Else 'X' End, 
                     Case Calls.Page                     When 0 Then ' ' Else 'X' End, 
                     Case Calls.Patch                    When 0 Then ' ' Else 'X' End, 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End, 
                     Case Calls.Multiselect              When 0 Then ' ' Else 'X' End, 
                     Case Calls.OTAR                     When 0 Then ' ' Else 'X' End, 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(CallAlerts.CallAlert, 0)           When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(Statuses.Status, 0)                When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(Messages.Message, 0)               When 0 Then ' ' Else 'X' End 
                Order By 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'Res_IDs' And COLUMN_NAME = 'DisplayID') 
                      - LEN(IsNull(ids.DisplayID,Calls.ID))) + IsNull(ids.DisplayID,Calls.ID), 
                     ids.Alias, 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,'') ";

            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // The multigroup name again comes first so that it fills the column alias {0}. That
            // fixes the dates at {1} and {2} and the system ID at {3}.
            q.Params.Add(new DbParam("@multigroupName", AppBranding.Instance.MultigroupName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AppendWildcard));
            // Start date for the inclusive Between in each of the five subqueries.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Added last so it fills {3} everywhere it occurs. The value is converted as in
            // UnitsFiltered: numeric text is parsed with Convert.ToInt32, which throws on bad or
            // out-of-range input, and passed through GWCommon.IntToHex; other formats pass
            // unchanged. It is sent as VarChar(10).
            q.Params.Add(new DbParam("@systemId",
                systemIdFormat == SystemIdFormats.Numeric ? GWCommon.IntToHex(Convert.ToInt32(systemId)) : systemId,
                SqlDbType.VarChar, 10));
            // Returns the string form of the four-parameter statement.
            return q.ToString();
        }

        /// <summary>
        /// Returns a reduced form of the unit services query. It marks only Group, Private,
        /// Emergency, Coded, Digital, Multigroup, RadioData, CallAlert and EmergencyAlert, and it
        /// does not join the Statuses or Messages archives. A unit still needs at least one call in
        /// the range to appear, because of the inner join to the Calls subquery.
        /// </summary>
        public static string UnitServicesTrbo(DateTime startDt, DateTime endDt)
        {
            // The ids union still draws IDs from all five archive views, so units known only from
            // status or message archives are resolved the same way as in UnitServices. Only the
            // call, call alert and emergency alert counts are joined. Activity sums the Group,
            // Private, Interconnect, Page and OTAR call counts plus both alert counts, with ISNULL
            // turning missing alert rows into 0. Example: 3 group calls and 1 emergency alert give
            // 4. Group By lists every Case expression that appears in the Select.
            string sql = @"Select 
                     IsNull(loc.Location,'')                                          As Location, 
                     IsNull(agy.Agency,'')                                            As Agency, 
                     ids.DisplayID                                                    As [Unit ID], 
                     ids.Alias                                                        As [Alias], 
                     IsNull(SerialNumber,'')                                          As [Serial Number],  
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End As 'Group', 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End As 'Private', 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End As 'Emergency', 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End As 'Coded', 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End As 'Digital', 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End As [{0}], 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End As 'RadioData', 
                     Case ISNULL(CallAlerts.CallAlert, 0)			When 0 Then ' ' Else 'X' End As 'CallAlert', 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End As 'EmergencyAlert', 
                     Sum(Calls.[Group]+Calls.Private+Calls.Interconnect 
                        +Calls.Page+Calls.OTAR+ISNULL(CallAlerts.CallAlert,0) 
                        +ISNULL(EmergencyAlerts.EmergencyAlert,0))          As 'Activity' 
                From 
                     (Select IsNull(RES_IDs.ID, ARC_IDs.ID)                 As ID, 
                             IsNull(RES_IDs.DisplayID, ARC_IDs.ID)          As DisplayID, 
                             IsNull(RES_IDs.Alias, '')                      As Alias, 
                             IsNull(RES_IDs.SystemUniq, ARC_IDs.SystemUniq) As SystemUniq, 
                             IsNull(AgencyUniq, '')                         As AgencyUniq, 
                             IsNull(SerialNumber, '')                       As SerialNumber 
                      From (Select SystemUniq, Unit As ID From ARC_Calls_ReportView 
                              Union Select SystemUniq, ID From ARC_CallAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_EmergencyAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_Statuses_ReportView 
                              Union Select SystemUniq, ID From ARC_Messages_ReportView 
                           ) As ARC_IDs Full Outer Join 
                             RES_IDs_FULL RES_IDs On ARC_IDs.SystemUniq = RES_IDs.SystemUniq And ARC_IDs.ID = RES_IDs.ID 
                     ) As ids Join 
                     Res_Systems   sys On ids.SystemUniq   = sys.Uniq left outer join  
                     Res_Agencies  agy On ids.AgencyUniq   = agy.Uniq left outer join  
                     Res_Locations loc On agy.LocationUniq = loc.Uniq join 
                     ( 
                         Select ARC_Calls.Unit                                      As ID, 
                             Sum(Case ARC_Calls.[Group]   When 1 Then 1 Else 0 End) As 'Group', 
                             Sum(Case Private             When 1 Then 1 Else 0 End) As 'Private', 
                             Sum(Case Interconnect        When 1 Then 1 Else 0 End) As 'Interconnect', 
                             Sum(Case ARC_Calls.Emergency When 1 Then 1 Else 0 End) As 'Emergency', 
                             Sum(Case Coded               When 1 Then 1 Else 0 End) As 'Coded', 
                             Sum(Case Digital             When 1 Then 1 Else 0 End) As 'Digital', 
                             Sum(Case Digital             When 0 Then 1 Else 0 End) As 'Analog', 
                             Sum(Case Page                When 1 Then 1 Else 0 End) As 'Page', 
                             Sum(Case Patch               When 1 Then 1 Else 0 End) As 'Patch', 
                             Sum(Case Multigroup          When 1 Then 1 Else 0 End) As 'Multigroup', 
                             Sum(Case Multiselect         When 1 Then 1 Else 0 End) As 'Multiselect', 
                             Sum(Case OTAR                When 1 Then 1 Else 0 End) As 'OTAR', 
                             Sum(Case RadioData           When 1 Then 1 Else 0 End) As 'RadioData' 
                           From ARC_Calls 
                          Where ARC_Calls.StartDT between {1} And {2} 
                       Group By ARC_Calls.Unit 
                     ) As Calls on ids.ID = Calls.ID left outer join 
                     ( 
                         Select ARC_CallAlerts.ID, count(CallAlertID) As 'CallAlert' 
                           From ARC_CallAlerts  
                          Where ARC_CallAlerts.DT between {1} And {2} 
                       Group By ARC_CallAlerts.ID 
                     ) As CallAlerts on ids.ID = CallAlerts.ID left outer join
                     ( 
                         Select ARC_EmergencyAlerts.ID, count(EmergencyID) As 'EmergencyAlert'           From ARC_EmergencyAlerts 
                          Where ARC_EmergencyAlerts.DT between {1} And {2} 
                       Group By ARC_EmergencyAlerts.ID 
                     ) As EmergencyAlerts on ids.ID = EmergencyAlerts.ID 
                Group By 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,''), 
                     ids.DisplayID, 
                     Calls.ID, 
                     ids.Alias, 
                     IsNull(SerialNumber,''), 
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End, 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End, 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End, 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(CallAlerts.CallAlert, 0)           When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End 
                Order By 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'Res_IDs' And COLUMN_NAME = 'DisplayID') 
                      - LEN(IsNull(ids.DisplayID,calls.ID))) + IsNull(ids.DisplayID,calls.ID), 
                     ids.Alias, 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,'')";

            // The statement holds three parameters. Their add order decides which of {0}, {1} and
            // {2} each one fills.
            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // Branding name first, filling the {0} column alias of the Multigroup flag. The dates
            // therefore become {1} and {2}.
            q.Params.Add(new DbParam("@multigroupName", AppBranding.Instance.MultigroupName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AppendWildcard));
            // @startDt fills {1} in the Calls, CallAlerts and EmergencyAlerts date filters.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            // @endDt fills {2}, the inclusive upper bound of the same three filters.
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Returns the statement text.
            return q.ToString();
        }

        /// <summary>
        /// Produces the reduced unit services report of UnitServicesTrbo for a single system. The
        /// system ID limits both the archive subqueries and the outer rows.
        /// </summary>
        public static string UnitServicesFilteredTrbo(SystemIdFormats systemIdFormat, DateTime startDt, DateTime endDt, string systemId)
        {
            // {3} fills four places: the SystemId condition of the Calls, CallAlerts and
            // EmergencyAlerts subqueries and the outer Where sys.ID = {3}. The column set, the 'X'
            // marking, the Activity terms and the space-padded sort on unit ID match
            // UnitServicesTrbo. Changing a flag column means editing the Select and Group By of
            // this text and of its unfiltered partner together.
            string sql = @"Select 
                     IsNull(loc.Location,'')                                          As Location, 
                     IsNull(agy.Agency,'')                                            As Agency, 
                     ids.DisplayID                                                    As [Unit ID], 
                     ids.Alias                                                        As [Alias], 
                     IsNull(SerialNumber,'')                                          As [Serial Number],  
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End As 'Group', 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End As 'Private', 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End As 'Emergency', 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End As 'Coded', 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End As 'Digital', 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End As [{0}], 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End As 'RadioData', 
                     Case ISNULL(CallAlerts.CallAlert, 0)			When 0 Then ' ' Else 'X' End As 'CallAlert', 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End As 'EmergencyAlert', 
                     Sum(Calls.[Group]+Calls.Private+Calls.Interconnect 
                        +Calls.Page+Calls.OTAR+ISNULL(CallAlerts.CallAlert,0) 
                        +ISNULL(EmergencyAlerts.EmergencyAlert,0))          As 'Activity' 
                From 
                     (Select IsNull(RES_IDs.ID, ARC_IDs.ID)                 As ID, 
                             IsNull(RES_IDs.DisplayID, ARC_IDs.ID)          As DisplayID, 
                             IsNull(RES_IDs.Alias, '')                      As Alias, 
                             IsNull(RES_IDs.SystemUniq, ARC_IDs.SystemUniq) As SystemUniq, 
                             IsNull(AgencyUniq, '')                         As AgencyUniq, 
                             IsNull(SerialNumber, '')                       As SerialNumber 
                      From (Select SystemUniq, Unit As ID From ARC_Calls_ReportView 
                              Union Select SystemUniq, ID From ARC_CallAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_EmergencyAlerts_ReportView 
                              Union Select SystemUniq, ID From ARC_Statuses_ReportView 
                              Union Select SystemUniq, ID From ARC_Messages_ReportView 
                           ) As ARC_IDs Full Outer Join 
                             RES_IDs_FULL RES_IDs On ARC_IDs.SystemUniq = RES_IDs.SystemUniq And ARC_IDs.ID = RES_IDs.ID 
                     ) As ids Join 
                     Res_Systems   sys On ids.SystemUniq   = sys.Uniq left outer join  
                     Res_Agencies  agy On ids.AgencyUniq   = agy.Uniq left outer join  
                     Res_Locations loc On agy.LocationUniq = loc.Uniq join 
                     ( 
                         Select ARC_Calls.Unit                                      As ID, 
                             Sum(Case ARC_Calls.[Group]   When 1 Then 1 Else 0 End) As 'Group', 
                             Sum(Case Private             When 1 Then 1 Else 0 End) As 'Private', 
                             Sum(Case Interconnect        When 1 Then 1 Else 0 End) As 'Interconnect', 
                             Sum(Case ARC_Calls.Emergency When 1 Then 1 Else 0 End) As 'Emergency', 
                             Sum(Case Coded               When 1 Then 1 Else 0 End) As 'Coded', 
                             Sum(Case Digital             When 1 Then 1 Else 0 End) As 'Digital', 
                             Sum(Case Digital             When 0 Then 1 Else 0 End) As 'Analog', 
                             Sum(Case Page                When 1 Then 1 Else 0 End) As 'Page', 
                             Sum(Case Patch               When 1 Then 1 Else 0 End) As 'Patch', 
                             Sum(Case Multigroup          When 1 Then 1 Else 0 End) As 'Multigroup', 
                             Sum(Case Multiselect         When 1 Then 1 Else 0 End) As 'Multiselect', 
                             Sum(Case OTAR                When 1 Then 1 Else 0 End) As 'OTAR', 
                             Sum(Case RadioData           When 1 Then 1 Else 0 End) As 'RadioData' 
                           From ARC_Calls 
                          Where ARC_Calls.StartDT between {1} And {2} 
                           And ARC_Calls.SystemId = {3}
                       Group By ARC_Calls.Unit 
                     ) As Calls on ids.ID = Calls.ID left outer join 
                     ( 
                         Select ARC_CallAlerts.ID, count(CallAlertID) As 'CallAlert' 
                           From ARC_CallAlerts  
                          Where ARC_CallAlerts.DT between {1} And {2} 
                         And ARC_CallAlerts.SystemId = {3}
                       Group By ARC_CallAlerts.ID 
                     ) As CallAlerts on ids.ID = CallAlerts.ID left outer join
                     ( 
                         Select ARC_EmergencyAlerts.ID, count(EmergencyID) As 'EmergencyAlert'           From ARC_EmergencyAlerts 
                          Where ARC_EmergencyAlerts.DT between {1} And {2} 
                         And ARC_EmergencyAlerts.SystemId = {3}
                       Group By ARC_EmergencyAlerts.ID 
                     ) As EmergencyAlerts on ids.ID = EmergencyAlerts.ID 
                 Where 
                     sys.ID = {3}
                Group By 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,''), 
                     ids.DisplayID, 
                     Calls.ID, 
                     ids.Alias, 
                     IsNull(SerialNumber,''), 
                     Case Calls.[Group]                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Private                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Emergency                When 0 Then ' ' Else 'X' End, 
                     Case Calls.Coded                    When 0 Then ' ' Else 'X' End, 
                     Case Calls.Digital                  When 0 Then ' ' Else 'X' End, 
                     Case Calls.Multigroup               When 0 Then ' ' Else 'X' End, 
                     Case Calls.RadioData                When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(CallAlerts.CallAlert, 0)           When 0 Then ' ' Else 'X' End, 
                     Case ISNULL(EmergencyAlerts.EmergencyAlert, 0) When 0 Then ' ' Else 'X' End 
                Order By 
                     REPLICATE(' ', (Select CHARACTER_MAXIMUM_LENGTH From INFORMATION_SCHEMA.COLUMNS 
                                      Where TABLE_NAME = 'Res_IDs' And COLUMN_NAME = 'DisplayID') 
                      - LEN(IsNull(ids.DisplayID,calls.ID))) + IsNull(ids.DisplayID,calls.ID), 
                     ids.Alias, 
                     IsNull(loc.Location,''), 
                     IsNull(agy.Agency,'')";

            ParamStatement q = new ParamStatement();
            q.CommandText = sql;
            // The multigroup name fills {0}, the header of the Multigroup flag column. It must
            // stay the first parameter added.
            q.Params.Add(new DbParam("@multigroupName", AppBranding.Instance.MultigroupName, SqlDbType.VarChar, 4096, DbParam.StringOptions.AppendWildcard));
            // @startDt fills {1}; @endDt, added next, fills {2}. Both are inclusive Between
            // bounds.
            q.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime));
            q.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime));
            // Added fourth so it fills every {3}. Numeric text goes through Convert.ToInt32, which
            // throws FormatException or OverflowException on bad input, and then through
            // GWCommon.IntToHex. Any other format passes the text as given. The value is sent as
            // VarChar(10).
            q.Params.Add(new DbParam("@systemId",
                systemIdFormat == SystemIdFormats.Numeric ? GWCommon.IntToHex(Convert.ToInt32(systemId)) : systemId,
                SqlDbType.VarChar, 10));
            // Returns the string form of the filtered statement.
            return q.ToString();
        }
    }
}

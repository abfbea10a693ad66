/*
 * Shows one radio unit's activity history over a window of at most 24 hours, read from a chosen
 * server database or from the local database. The constructor fills the header labels and restores
 * the last saved From/To window. A one-shot timer started on Load then runs RefreshHistory, which
 * the Search button, Enter in either picker and a change of database also call. RefreshHistory
 * trims and checks the window, copies it into FromDT and ToDT, saves it to settings, picks a query
 * builder by database type and binds the first result table to the grid. The GenGET builders
 * return SQL that unions several activity sources for the unit, capped at 5000 rows and sorted
 * newest first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Genesis;
using Genesis.Database;

namespace GenWatchHelper.Forms {
 public partial class frmHistory : frmDialogMain {
  /// <summary>
  /// Supplies SystemidFormat for the system ID shown in the header and in the print title. It must
  /// be assigned before Initialize runs.
  /// </summary>
  protected GlobalSettings                         globalSettings;
  /// <summary>
  /// Branding singleton that supplies the radio, radio-ID and zone names used in titles, prompts,
  /// column captions and the database requirement check in RefreshHistory.
  /// </summary>
  private   AppBranding                            AppBranding       = AppBranding.Instance;
  /// <summary>
  /// WACN kept as a hex string. It is shown as is in the labels and converted with
  /// GWCommon.HexToInt for the local-form GenGET query.
  /// </summary>
  private   String                                 WacnId            = String.Empty;
  private   String                                 SystemId          = String.Empty;
  /// <summary>
  /// Numeric unit ID used by the local-form GenGET query. DisplayUnitId, the text shown and
  /// printed, is what decides whether the foreign-ID query is used instead.
  /// </summary>
  private   Int64                                  UnitId            = 0;
  private   String                                 DisplayUnitId     = String.Empty;
  /// <summary>
  /// FromDT and ToDT hold the window the query builders actually read. RefreshHistory copies the
  /// picker values into them before any query text is built.
  /// </summary>
  private   DateTime                               FromDT;
  private   DateTime                               ToDT;

  public frmHistory(String wacnId, string systemId, Int64 unitId, String displayUnitId, String alias,
   GlobalSettings gSettings) {
   // InitializeComponent comes first because every later step writes to designer controls.
   // globalSettings is set before Initialize, which reads its SystemidFormat.
   InitializeComponent();
   this.globalSettings = gSettings;
   SetGuiBranding();

   DateTime  now = System.DateTime.Now;
   // The default window is the last 24 hours ending at the current minute. With now at 14:37:12,
   // ToDT becomes 14:37:59.999 and FromDT, 23:59:59.999 earlier, becomes 14:38:00.000 of the
   // previous day. Initialize keeps each of these only if no saved value parses.
   this.ToDT     = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 59, 999);
   this.FromDT   = this.ToDT.Subtract(new TimeSpan(0, 23, 59, 59, 999));
   Initialize(wacnId, systemId, unitId, displayUnitId, alias);
  }

  /// <summary>
  /// Runs the base branding first. It then swaps the "[Radio ID]" token the designer put in the
  /// unit label for the branded name, and rebrands the window title and the Change Database
  /// tooltip. RefreshHistory later overwrites this title with one naming the data source.
  /// </summary>
  protected override void SetGuiBranding() {
   base.SetGuiBranding();
   lblUnitIdLabel.Text = lblUnitIdLabel.Text.Replace("[Radio ID]", AppBranding.RadioIdName);
   this.Text           = AppBranding.RadioName + " History";
   this.toolTip1.SetToolTip(this.btnChangeDatabase, "Change the data source for " + AppBranding.RadioName + 
    " History");
  }

  private void Initialize(String wacnId, string systemId, Int64 unitId, String displayUnitId, String alias) {
   // Both pickers use a Custom format, so the localized pattern must be loaded here; the designer
   // leaves CustomFormat empty.
   this.dtFrom.CustomFormat        = Localization.GetDateTimePickerFormat();
   this.dtTo.CustomFormat          = Localization.GetDateTimePickerFormat();
   this.WacnId                     = wacnId;
   this.SystemId                   = systemId;
   this.UnitId                     = unitId;
   this.DisplayUnitId              = displayUnitId;
   // The system ID is shown as WACN:formattedId, and each header label gets a trailing space after
   // its text.
   this.lblSystemId.Text           = this.WacnId + ":" + GWCommon.GetFormattedSystemId(this.SystemId, 
    this.globalSettings.SystemidFormat) + " ";
   this.lblUnitId.Text             = this.DisplayUnitId  + " ";
   this.lblAlias.Text              = alias + " ";

   // Initialize From and To DateTime fields.
   String dtFrom = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.UnitHistoryFromDT);
   // The saved window is stored as OLE Automation date numbers written by RefreshHistory. Each end
   // is restored on its own: if a setting is missing or doesn't parse as a double, that end keeps
   // the constructor default. The local strings here shadow the picker fields, which are reached
   // through this.dtFrom and this.dtTo.
   String dtTo  = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.UnitHistoryToDT);
   double fromDouble = 0;
   double toDouble = 0;
   if (double.TryParse(dtFrom, out fromDouble) == true) {
    this.FromDT = DateTime.FromOADate(fromDouble);
   }
   if (double.TryParse(dtTo, out toDouble) == true) {
    this.ToDT = DateTime.FromOADate(toDouble);
   }
   // Putting the values into the pickers is what makes them the starting search window, because
   // RefreshHistory reads the pickers, not FromDT and ToDT.
   this.dtFrom.Value = this.FromDT;
   this.dtTo.Value   = this.ToDT;

   // Column headers get bold 8pt Arial on the control background colour. Per-column cell styles
   // are set after each load instead.
   System.Drawing.Font           f1    = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
   DataGridViewCellStyle         style = new DataGridViewCellStyle();
               
   style.Font      = f1;
   style.BackColor = System.Drawing.SystemColors.Control;
   this.grid.ColumnHeadersDefaultCellStyle = style;
  }

  /// <summary>
  /// Runs one search on the UI thread. It returns without querying when the user cancels the range
  /// prompt, when a required server database is not chosen, or when the login check fails. Every
  /// other outcome ends with the grid bound or an error shown, and the cursor restored.
  /// </summary>
  private void RefreshHistory() {
   // From is cut to the start of its minute and To is stretched to the end of its minute. A From
   // of 10:15:42 becomes 10:15:00.000 and a To of 11:05:10 becomes 11:05:59.999, so the window
   // always covers whole minutes.
   this.dtFrom.Value = new DateTime(dtFrom.Value.Year, dtFrom.Value.Month, dtFrom.Value.Day, dtFrom.Value.Hour,
      dtFrom.Value.Minute, 0, 0);     
   this.dtTo.Value   = new DateTime(dtTo.Value.Year, dtTo.Value.Month, dtTo.Value.Day, dtTo.Value.Hour,
      dtTo.Value.Minute, 59, 999);
   // Validate dates and their range, and adjust if necessary.
   TimeSpan dateTimeRange = this.dtTo.Value.Subtract(this.dtFrom.Value);
   // The span may be at most 24 hours. From 10:00:00 to 09:59:59.999 the next day is 23:59:59.999
   // and passes. A To of 10:00:59.999 the next day is just over 24 hours and triggers the prompt.
   // The same From and To minute also passes, because To always ends at second 59.999.
   if (dateTimeRange.TotalHours > 24) {
    // 'To' date is more than 24 hours later than the 'From' date.
    System.Text.StringBuilder prompt = new System.Text.StringBuilder();
    prompt.Append(AppBranding.RadioName +
     " History allows a From date/time and To date/time no greater than 24 hours apart.\n\n");
    prompt.Append("Press OK to adjust the To date/time to 24 hours past the " +
     "From date/time and continue the search.\n");
    prompt.Append("Press Cancel to cancel the search.");
    // Cancel leaves the pickers as trimmed above and skips the search. OK sets To to From plus
    // 23:59:59: From 10:00:00 gives To 09:59:59 the next day, which is used without the minute
    // trimming above.
    if (frmMessageBox.ShowDialog(prompt.ToString(), "Invalid Date Range", MessageBoxButtons.OKCancel)
     == DialogResult.Cancel) {
     return;
    }
    // Set the To value to 24 hours later than the From value.
    this.dtTo.Value = this.dtFrom.Value.Add(new TimeSpan(23, 59, 59));
   }
   else if (dateTimeRange.TotalHours < 0) {
    // 'To' date is earlier than the 'From' date.
    // What is likely is that the date and the time were not as intended and the user meant 'To' time to be
    // later in the day.
    System.Text.StringBuilder prompt = new System.Text.StringBuilder();
    // A To earlier than From gets the same handling as an over-long range. After OK, the window
    // again starts at From and runs 23:59:59 forward.
    prompt.Append("The To date/time entered is earlier than the From date/time.\n");
    prompt.Append("The To date/time must be later than the From date/time in order for " +
     AppBranding.RadioName + " History to return results. \n\n");
    prompt.Append("Press OK to adjust the To date/time to 24 hours past the From date/time and continue the search.\n");
    prompt.Append("Press Cancel to cancel the search.");
    if (frmMessageBox.ShowDialog(prompt.ToString(), "Invalid Date Range", MessageBoxButtons.OKCancel)
     == DialogResult.Cancel) {
     return;
    }
    // Set the To value to 24 hours later than the From value.
    this.dtTo.Value = this.dtFrom.Value.Add(new TimeSpan(23, 59, 59));
   }
   // Refresh repaints the status text before the query blocks the UI thread. The wait cursor is
   // set only after the range checks, so the Cancel returns above never change the cursor.
   this.lblProgress.Text = "Loading...";
   this.Refresh();
   this.Cursor     = Cursors.WaitCursor;
   // The query builders read FromDT and ToDT, so both must be copied from the pickers here, before
   // any query text is produced.
   this.FromDT     = this.dtFrom.Value;
   this.ToDT       = this.dtTo.Value;

   // Store the From date/time and to date/time so they persist the next time this screen is opened.
   GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.UnitHistoryFromDT, 
    this.FromDT.ToOADate().ToString());
   // Both ends are saved before the query runs, so the window persists even if the search then
   // fails. Initialize parses them back with double.TryParse.
   GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.UnitHistoryToDT,
    this.ToDT.ToOADate().ToString());

   try {
    string warning = string.Empty;

    // An empty server or database name sends the search to the local database below, unless the
    // branding check that follows requires a server database.
    string serverName = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName);
    string dbName = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance);

    string login      = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.LastLoginName);
    // The last login name and the GUI password are used only to validate access to the chosen
    // server database.
    string password   = GenWatchHelper.GwSecurity.GuiPassword;
    DataSet ds        = new DataSet();
    // For the brandings this check matches, a server database is required. With either name
    // missing, the title says none is selected, the user is told to press Change Database, and the
    // search stops.
    if (AppBranding.Instance.Is("Quaravan, ZENTATRO")) {
     if ((String.IsNullOrEmpty(serverName) == true) || (String.IsNullOrEmpty(dbName) == true)) {
      this.Text = GenWatchHelper.AppBranding.Instance.RadioIdName +
       " History (No " + GenWatchHelper.AppBranding.Instance.RadioIdName + " History database selected)";
      this.Cursor = Cursors.Default;
      frmMessageBox.ShowDialog("Please select a " +
       GenWatchHelper.AppBranding.Instance.RadioIdName +
       " History database by clicking on the '" + this.btnChangeDatabase.Text + "' button.",
       "GenGET Database Selection Required");
      return;
     }
    }
    if (String.IsNullOrEmpty(serverName) == false && String.IsNullOrEmpty(dbName) == false) {
     // With both names set, the title shows the source as server->database, and the login is
     // validated before any query runs.
     this.Text = GenWatchHelper.AppBranding.Instance.RadioIdName + " History (" + serverName + "->" + dbName + ")";
     //We know we have a server + Db, lets verify we can connect.
     if (Database.ValidateUser(login, password, serverName, dbName, ref warning) == false) {          
      this.Cursor = Cursors.Default;
      // The warning text filled by ValidateUser is appended to the message. The status label shows
      // the error and no query is run.
      String message =
                  "The following error occurred while attempting to show the " +
       GenWatchHelper.AppBranding.Instance.RadioIdName + " History:";
      message += "\n\n" + warning;
      message += "\n\nIf this is a login error, the database server and/or instance name may be wrong or the " + 
       AppBranding.AppName + " user (" + login + ") may not exist as an SQL user on the database instance.";
      frmMessageBox.ShowDialog(message, AppBranding.RadioIdName + " History Error");
      lblProgress.Text = "Error during load.";          
      return;        
     }
     else { // It validated, so check what type of DB we are connected with and execute the proper queries
      // warning doubles as the result flag. It is preset to "Successful" and replaced by the
      // SqlException message if the query fails; the check after the branches picks this up.
      warning = "Successful";
      // A database that IsGenGETDatabase recognises gets the GenGET query, which itself chooses
      // between the foreign and local ID forms. Any other server database gets the same query used
      // for the local database.
      if (Database.IsGenGETDatabase(serverName, dbName, "Aircall") == true) {
       try {
        Database.ExecuteDataSet(serverName, dbName, GetGenGETHistoryQuery(), ref ds, "T1");
       }
       catch (System.Data.SqlClient.SqlException err) {
        warning = err.Message;
       }
      }
      //Else it is a base GW DB, so execute the correct query
      else {
       try {
        Database.ExecuteDataSet(serverName, dbName, GetGWHistoryQuery(), ref ds, "T1");
       }
       catch (System.Data.SqlClient.SqlException err) {
        warning = err.Message;
       }
      }
     }
    }
    //Else we are using the local database, execute against that
    else {
     // On the local database path there is no validation step, and the title names no source.
     this.Text = GenWatchHelper.AppBranding.Instance.RadioIdName + " History";
     warning = "Successful";
     try {
      Database.ExecuteDataSet(GetGWHistoryQuery(), ref ds, "T1");
     }
     catch (System.Data.SqlClient.SqlException err) {
      warning = err.Message;
     }        
    }

    // Any branch that ended with a warning other than "Successful" is reported here, and the grid
    // is not rebound.
    if (!GWCommon.StringCompare("Successful", warning)) {
     this.Cursor = Cursors.Default;
     frmMessageBox.ShowDialog("The following error occurred while attempting to show the " +
      GenWatchHelper.AppBranding.Instance.RadioIdName + " history:\n  " + warning, AppBranding.RadioIdName + 
      " History Error");          
     lblProgress.Text = "Error during load.";
     return;
    }

 
    // Only the first table is shown. Each ExecuteDataSet call above fills it under the name T1.
    this.grid.DataSource = ds.Tables[0];          
    DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
    // The date columns use a fixed month/day/year 24-hour pattern, independent of the localized
    // picker format.
    gridViewCellStyle.Format                = "MM/dd/yyyy HH:mm:ss";
    gridViewCellStyle.NullValue             = null;
    // Widths are set by position. In both GenGET queries, positions 0, 1, 5, 6 and 7 are the zone,
    // Site, Activity, Start DT and End DT columns, so reordering a SELECT list changes which
    // columns get these widths and date formats. With zero columns nothing is touched.
    if (this.grid.Columns.Count > 0) {
     this.grid.Columns[0].Width = 50;
     this.grid.Columns[1].Width = 50;
     this.grid.Columns[5].Width = 170;
     this.grid.Columns[6].DefaultCellStyle = gridViewCellStyle;
     this.grid.Columns[6].Width = 115;
     this.grid.Columns[7].DefaultCellStyle = gridViewCellStyle;
     this.grid.Columns[7].Width = 115;
    }
    // AllowUserToAddRows is false, so Rows.Count includes no blank new row and equals the number
    // of records returned.
    this.lblProgress.Text = this.grid.Rows.Count.ToString() + " record(s) found.";      
   }
   catch(Exception err) {
    // Catches anything else, such as errors from ValidateUser, IsGenGETDatabase or reading the
    // result table, and reports it the same way.
    this.Cursor = Cursors.Default;
    frmMessageBox.ShowDialog("The following error occurred while attempting to show the " + 
     GenWatchHelper.AppBranding.Instance.RadioIdName + " history:\n  " + err.Message,
    AppBranding.RadioIdName + " History Error");          
    lblProgress.Text = "Error during load.";          
   }
   // Restores the cursor on paths that reach the end. The early returns inside the try reset it
   // themselves before showing their dialog.
   this.Cursor = Cursors.Default;
  }

  /// <summary>
  /// Gets the History query for the local database.
  /// </summary>
  private string GetGWHistoryQuery() {
   // The local-database query comes from a resource builder. It is given the IDs, the branded zone
   // and radio-ID names, and the window as SQL date strings from Localization.
   string query = GenWatchHelper.GwDatabase.Views.Resources.Ids.History(
   this.WacnId, this.SystemId, this.UnitId, AppBranding.Instance.ZoneName, AppBranding.Instance.RadioIdName,
   Genesis.Localization.GetSQLDateTimeString(this.FromDT), Genesis.Localization.GetSQLDateTimeString(this.ToDT));
   return query;
  }
  
  /// <summary>
  /// Gets the GenGET History query.
  /// </summary>
  /// <returns></returns>
  private string GetGenGETHistoryQuery() {
   
   // DisplayUnitId decides the form. When it parses as a foreign value, its own system ID and unit
   // ID are used instead of the form's WacnId, SystemId and UnitId.
   GenWatchHelper.AliasHelper.ForeignValue fValue = 
    new GenWatchHelper.AliasHelper.ForeignValue(this.DisplayUnitId);

   if(fValue.IsForeignValue)
    return this.GetForeignIdGenGETHistoryQuery(fValue.SystemIdInt, fValue.Id, this.FromDT, this.ToDT);
   else
    return this.GetGenGETHistoryQueryLocal(GWCommon.HexToInt(this.WacnId), SystemId, UnitId, this.FromDT, this.ToDT);

  }

  /// <summary> Gets the in-house format History query
  /// </summary>
  /// <param name="wacnId">The system WACN</param>
  /// <param name="systemId">The currently selected hex system ID as of 2.0.</param>
  /// <param name="id">The unit's id</param>
  /// <param name="fromDt">The start point in time</param>
  /// <param name="toDt">The end point in time</param>
  /// <returns></returns>
  private String GetGenGETHistoryQueryLocal(int wacnId, String systemId, Int64 unitId, DateTime fromDt,
   DateTime toDt) {
   // The template has seven numbered placeholders. {0} WACN and {1} system ID resolve @SystemId
   // through Omni, {2} is the unit, {3} and {4} are the window converted with style 121, and {5}
   // and {6} are the zone and unit-ID column captions. Seven sources are combined with UNION,
   // which also drops duplicate rows: calls with Site >= 0, events 8, 21 and 289, site
   // affiliations, group affiliations, event 20 rows described through RejectReason, all other
   // events, and calls with Site < 0 labelled Inter RFSS.
   String query =
@"DECLARE  
                @SystemId int 
                , @unitId bigint 
                , @startDT DateTime 
                , @endDT DateTime 
            Set @SystemId = (SELECT ID from [Omni] WHERE  WacnUniq = {0} AND SystemID = {1}) 
            Set @UnitId = {2} 
            set @startDT = Convert(datetime,{3},121) 
            set @endDT = Convert(datetime,{4},121) 


            Select Top 5000  
            UnionQuery.ZoneId as [{5}],   
            UnionQuery.SiteId as Site,   
            UnionQuery.DisplayTalkgroup as Talkgroup,   
            UnionQuery.DisplayUnitId as {6},   
            UnionQuery.DisplayTargetUnitId as 'Target Unit',   
            UnionQuery.ActivityType as Activity,   
            UnionQuery.StartDT as 'Start DT',   
            UnionQuery.EndDT as 'End DT'   
            FROM 
            ( 
            select 
                aircall.smartzone as 'ZoneId', 
                aircallsource.Site as 'SiteId', 
                CASE WHEN aircall.[Call Type]='Private' THEN 0 ELSE aircall.Targetid END AS 'DisplayTalkgroup', 
                aircallsource.ID as 'DisplayUnitId', 
                CASE WHEN aircall.[Call Type]='Private' THEN Case When aircall.[ID] = aircallsource.[ID] Then aircall.targetid ELSE aircall.[ID] End ELSE 0 END AS 'DisplayTargetUnitId', 
                aircall.[Call Type] + ' Call' as 'ActivityType', 
                aircallsource.dt as 'StartDT', 
                AirCallSource.DTEnd as 'EndDT' 
            from  
                aircall_aliased aircall  
                right outer join aircallsource on  
                    aircall.uniq = aircallsource.aircalluniq  
            where  
                (AirCallSource.DT between @startDT and @endDT) AND 
                aircall.OmniZone = @SystemId AND 
                aircallsource.[ID] = @UnitId AND 	 
                --For local-RFSS calls, the site will be > 0 
                --For Gold Elite console calls, the site will be 0 
                aircallsource.Site >= 0  
            UNION 
            select  
                rstraffic.SmartZone as 'ZoneId', 
                0 as 'SiteId', 
                '' as 'DisplayTalkgroup', 
                RSTraffic.ID as 'DisplayUnitId', 
                ''as 'DisplayTargetUnitId', 
                rstrafficevent.Description as  'ActivityType', 
                rstraffic.DT as 'StartDT', 
                rstraffic.DT as 'EndDT' 
            from  
                rstraffic  
                left outer join rstrafficevent on  
                    rstraffic.[event] = rstrafficevent.[event]  
            where  
                (rstraffic.DT between @startDT and @endDT) AND 
                rstraffic.OmniZone = @SystemId AND 
                rstraffic.ID = @UnitId  and   
                rstraffic.event in (8, 21, 289)   
            UNION 
            select  
                RIDAffilSite.Zone as 'ZoneId', 
                RIDAffilSite.Site as 'SiteId', 
                0 as 'DisplayTalkgroup', 
                RIDAffilSite.RadioID as 'DisplayUnitId', 
                0 as 'DisplayTargetUnitId', 
                'Site Affiliation' as  'ActivityType', 
                RIDAffilSite.DT as 'StartDT', 
                RIDAffilSite.DT as 'EndDT' 
            from         
                dbo.RIDAffilSite     
            where 
                (RIDAffilSite.DT between @startDT and @endDT) AND 
                RIDAffilSite.Omni = @SystemId AND 
                RIDAffilSite.RadioID = @UnitId 
            UNION 
            select  
                RIDAffilGroup.Zone as 'ZoneId', 
                0 as 'SiteId', 
                RIDAffilGroup.GroupID as 'DisplayTalkgroup', 
                RIDAffilGroup.RadioID as 'DisplayUnitId', 
                0 as 'DisplayTargetUnitId', 
                'Group Affiliation' as  'ActivityType', 
                RIDAffilGroup.DT as 'StartDT', 
                RIDAffilGroup.DT as 'EndDT' 
            from         
                dbo.RIDAffilGroup     
            where 
                (RIDAffilGroup.DT between @startDT and @endDT) AND 
                RIDAffilGroup.Omni = @SystemId AND 
                RIDAffilGroup.RadioID = @UnitId  
            UNION 
            SELECT  
                RSTraffic.SmartZone as 'ZoneId', 
                RSTSiteUse.Site as 'SiteId', 
                RSTraffic.SecID as 'DisplayTalkgroup', 
                RSTraffic.ID as 'DisplayUnitId', 
                0 as 'DisplayTargetUnitId', 
                RejectReason.Description as 'ActivityType', 
                RSTraffic.DT as 'StartDT', 
                RSTraffic.DT as 'EndDT' 
            FROM 
                RSTraffic, 
                RSTSiteUse, 
                RejectReason, 
                RadioID, 
                GroupID 
            WHERE 
                (RSTraffic.DT between @startDT and @endDT) AND 
                RSTraffic.OmniZone = @SystemId and  
                RSTraffic.ID = RadioID.ID and  
                RSTraffic.omnizone = RadioID.omni and  
                RSTraffic.omnizone = GroupID.omni and  
                RSTraffic.SecID = GroupID.ID AND  
                RSTSiteUse.RSTrafficUniq = RSTraffic.Uniq AND  
                RSTraffic.Message = RejectReason.Reason and  
                RSTraffic.Event = 20 AND  
                RSTraffic.ID = @UnitId 
            UNION 
            select  
                RSTraffic.SmartZone as 'ZoneId', 
                0 as 'SiteId', 
                -- These Secondary ID/Event values are based on Table 3-28 in version 1.100 of the Flexible ATIA Manual.
                -- 13, 14, 17, 27, 32, 33, 37, 38 use the Secondary ID to store the Target Unit ID.
                -- 30 uses it to store the System ID. We do not have a column for that value, so we display 0 in both columns.
                -- The rest of the packet types use it to store the Talkgroup ID.
                CASE WHEN (RSTraffic.event in (13, 14, 17, 27, 30, 32, 33, 37, 38)) THEN 0 ELSE RSTraffic.SecID END AS 'DisplayTalkgroup', 
                RSTraffic.ID as 'DisplayUnitId', 
                CASE WHEN (RSTraffic.event in (13, 14, 17, 27, 32, 33, 37, 38)) THEN RSTraffic.SecID ELSE 0 END AS 'DisplayTargetUnitId', 
                rstrafficevent.Description as 'ActivityType', 
                rstraffic.DT as 'StartDT', 
                rstraffic.DT as 'EndDT' 
            from  
                rstraffic  
                left outer join rstrafficevent on  
                    rstraffic.[event] = rstrafficevent.[event]  
            where  
                (rstraffic.DT between @startDT and @endDT) AND 
                RSTraffic.OmniZone = @SystemId AND 
                rstraffic.ID = @UnitId AND 
                not rstraffic.event in (8, 21, 289, 20)   
            UNION 
            select  
                aircall.SmartZone as 'ZoneId',  
                aircallsource.Site as 'SiteId',  
                CASE WHEN aircall.[Call Type]='Private' THEN 0 ELSE aircall.Targetid END AS 'DisplayTalkgroup', 
                aircallsource.ID as 'DisplayUnitId', 
                CASE WHEN aircall.[Call Type]='Private' THEN Case When aircall.[ID] = aircallsource.[ID] Then aircall.targetid ELSE aircall.[ID] End ELSE 0 END AS 'DisplayTargetUnitId', 
                'Inter RFSS ' + aircall.[Call Type] + ' Call' as 'ActivityType', 
                aircallsource.DT as 'StartDT', 
                aircallsource.DTEnd as 'EndDT' 
            from  
                aircall_aliased aircall  
                right outer join aircallsource on  
                    aircall.uniq = aircallsource.aircalluniq  
            where  
                (aircallsource.DT between @startDT and @endDT) AND 
                aircall.OmniZone = @SystemId AND 
                aircallsource.[ID] = @UnitId AND 
                aircallsource.Site < 0 
            ) as UnionQuery 
            ORDER BY  
                UnionQuery.StartDT DESC";

   // Parameters are added in the order of the placeholders {0} to {6} they line up with, and the
   // finished text comes from stmt.ToString. Any change to the placeholders must keep this list in
   // step.
   ParamStatement stmt = new ParamStatement();
   stmt.CommandText = query;

   stmt.Params.Add(new DbParam("@WacnId", wacnId, SqlDbType.Int));
   stmt.Params.Add(new DbParam("@hexSystemId", systemId, SqlDbType.VarChar, 4));
   stmt.Params.Add(new DbParam("@id", unitId, SqlDbType.BigInt));
   stmt.Params.Add(new DbParam("@fromDT",fromDt, SqlDbType.VarChar, 4096));
   stmt.Params.Add(new DbParam("@toDT", toDt, SqlDbType.VarChar, 4096));
   // The zone name is added with the SingleQuote string option and lines up with the bracketed
   // [{5}] caption. The radio-ID name lines up with the unquoted {6} caption.
   stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.ZoneName, SqlDbType.VarChar, 
    4096, DbParam.StringOptions.SingleQuote));
   stmt.Params.Add(new DbParam("@brandedIdName", AppBranding.RadioIdName, SqlDbType.VarChar, 20));

   return stmt.ToString();
  }
  
  /// <summary>
  /// This is the foreign-ID form of the GenGET query. It has no Omni lookup or OmniZone filters.
  /// Instead each source adds IDWacn and IDLacn, and the outer WHERE keeps only rows whose IDLacn
  /// equals the foreign system ID, so results have 10 columns instead of 8.
  /// </summary>
  private string GetForeignIdGenGETHistoryQuery(int systemId, Int64 unitId, DateTime fromDt, DateTime toDt) {
   // Here the placeholders are {0} system ID, {1} unit, {2} and {3} window, {4} unit-ID caption
   // and {5} zone caption. This numbering differs from the local template, and the parameter list
   // below follows it.
   string query =
@"DECLARE  
                @SystemId int 
                , @unitId bigint 
                , @startDT DateTime 
                , @endDT DateTime 

            Set @systemId = {0}
            Set @UnitId = {1}
            set @startDT = Convert(datetime,{2},121) 
            set @endDT = Convert(datetime,{3},121) 

            Select Top 5000  
            UnionQuery.ZoneId as [{5}],   
            UnionQuery.SiteId as Site,   
            UnionQuery.DisplayTalkgroup as Talkgroup,   
            UnionQuery.DisplayUnitId as {4}, 
            UnionQuery.DisplayTargetUnitId as 'Target Unit',   
            UnionQuery.ActivityType as Activity,   
            UnionQuery.StartDT as 'Start DT',   
            UnionQuery.EndDT as 'End DT',
            UnionQuery.IDWacn as IDWacn,
            UnionQuery.IDLAcn as IDLAcn
            FROM 
            ( 
            select 
                aircall.smartzone as 'ZoneId', 
                aircallsource.Site as 'SiteId', 
                CASE WHEN aircall.[Call Type]='Private' THEN 0 ELSE aircall.Targetid END AS 'DisplayTalkgroup', 
                aircallsource.ID as 'DisplayUnitId', 
                CASE WHEN aircall.[Call Type]='Private' THEN Case When aircall.[ID] = aircallsource.[ID] Then aircall.targetid ELSE aircall.[ID] End ELSE 0 END AS 'DisplayTargetUnitId', 
                aircall.[Call Type] + ' Call' as 'ActivityType', 
                aircallsource.dt as 'StartDT', 
                AirCallSource.DTEnd as 'EndDT',
	            AirCallSource.ID_WACN as 'IDWacn',
	            AirCallSource.ID_LACN as 'IDLacn'    
            from  
                aircall_aliased aircall  
                right outer join aircallsource on  
                    aircall.uniq = aircallsource.aircalluniq  
            where  
                (AirCallSource.DT between @startDT and @endDT) AND 
                aircallsource.[ID] = @UnitId AND 	 
                --For local-RFSS calls, the site will be > 0 
                --For Gold Elite console calls, the site will be 0 
                aircallsource.Site >= 0  
            UNION 
            select  
                rstraffic.SmartZone as 'ZoneId', 
                0 as 'SiteId', 
                '' as 'DisplayTalkgroup', 
                RSTraffic.ID as 'DisplayUnitId', 
                ''as 'DisplayTargetUnitId', 
                rstrafficevent.Description as  'ActivityType', 
                rstraffic.DT as 'StartDT', 
                rstraffic.DT as 'EndDT', 
	            rstraffic.ID_WACN as 'IDWacn',
	            rstraffic.ID_LACN as 'IDLacn'    
            from  
                rstraffic  
                left outer join rstrafficevent on  
                    rstraffic.[event] = rstrafficevent.[event]  
            where  
                (rstraffic.DT between @startDT and @endDT) AND 
                rstraffic.ID = @UnitId  and   
                rstraffic.event in (8, 21, 289)   
            UNION 
            select  
                RIDAffilSite.Zone as 'ZoneId', 
                RIDAffilSite.Site as 'SiteId', 
                0 as 'DisplayTalkgroup', 
                RIDAffilSite.RadioID as 'DisplayUnitId', 
                0 as 'DisplayTargetUnitId', 
                'Site Affiliation' as  'ActivityType', 
                RIDAffilSite.DT as 'StartDT', 
                RIDAffilSite.DT as 'EndDT',
	            RIDAffilSite.RadioID_WACN as 'IDWacn',
	            RIDAffilSite.RadioID_LACN as 'IDLacn'    
            from         
                dbo.RIDAffilSite     
            where 
                (RIDAffilSite.DT between @startDT and @endDT) AND 
                RIDAffilSite.RadioID = @UnitId 
            UNION 
            select  
                RIDAffilGroup.Zone as 'ZoneId', 
                0 as 'SiteId', 
                RIDAffilGroup.GroupID as 'DisplayTalkgroup', 
                RIDAffilGroup.RadioID as 'DisplayUnitId', 
                0 as 'DisplayTargetUnitId', 
                'Group Affiliation' as  'ActivityType', 
                RIDAffilGroup.DT as 'StartDT', 
                RIDAffilGroup.DT as 'EndDT',
	            RIDAffilGroup.RadioID_WACN as 'IDWacn',
	            RIDAffilGroup.RadioID_LACN as 'IDLacn'     
            from         
                dbo.RIDAffilGroup     
            where 
                (RIDAffilGroup.DT between @startDT and @endDT) AND 
                RIDAffilGroup.RadioID = @UnitId  
            UNION 
            SELECT  
                RSTraffic.SmartZone as 'ZoneId', 
                RSTSiteUse.Site as 'SiteId', 
                RSTraffic.SecID as 'DisplayTalkgroup', 
                RSTraffic.ID as 'DisplayUnitId', 
                0 as 'DisplayTargetUnitId', 
                RejectReason.Description as 'ActivityType', 
                RSTraffic.DT as 'StartDT', 
                RSTraffic.DT as 'EndDT',
	            RSTraffic.ID_WACN as 'IDWacn',
	            RSTraffic.ID_LACN as 'IDLacn'   
            FROM 
                RSTraffic, 
                RSTSiteUse, 
                RejectReason, 
                RadioID, 
                GroupID 
            WHERE 
                (RSTraffic.DT between @startDT and @endDT) AND 
                RSTraffic.ID = RadioID.ID and  
                RSTraffic.omnizone = RadioID.omni and  
                RSTraffic.omnizone = GroupID.omni and  
                RSTraffic.SecID = GroupID.ID AND  
                RSTSiteUse.RSTrafficUniq = RSTraffic.Uniq AND  
                RSTraffic.Message = RejectReason.Reason and  
                RSTraffic.Event = 20 AND  
                RSTraffic.ID = @UnitId 
            UNION 
            select  
                RSTraffic.SmartZone as 'ZoneId', 
                0 as 'SiteId', 
                -- These Secondary ID/Event values are based on Table 3-28 in version 1.100 of the Flexible ATIA Manual.
                -- 13, 14, 17, 27, 32, 33, 37, 38 use the Secondary ID to store the Target Unit ID.
                -- 30 uses it to store the System ID. We do not have a column for that value, so we display 0 in both columns.
                -- The rest of the packet types use it to store the Talkgroup ID.
                CASE WHEN (RSTraffic.event in (13, 14, 17, 27, 30, 32, 33, 37, 38)) THEN 0 ELSE RSTraffic.SecID END AS 'DisplayTalkgroup', 
                RSTraffic.ID as 'DisplayUnitId', 
                CASE WHEN (RSTraffic.event in (13, 14, 17, 27, 32, 33, 37, 38)) THEN RSTraffic.SecID ELSE 0 END AS 'DisplayTargetUnitId', 
                rstrafficevent.Description as 'ActivityType', 
                rstraffic.DT as 'StartDT', 
                rstraffic.DT as 'EndDT',
	            RSTraffic.ID_WACN as 'IDWacn',
	            RSTraffic.ID_LACN as 'IDLacn'  
            from  
                rstraffic  
                left outer join rstrafficevent on  
                    rstraffic.[event] = rstrafficevent.[event]  
            where  
                (rstraffic.DT between @startDT and @endDT) AND 
                rstraffic.ID = @UnitId AND 
                not rstraffic.event in (8, 21, 289, 20)   
            UNION 
            select  
                aircall.SmartZone as 'ZoneId',  
                aircallsource.Site as 'SiteId',  
                CASE WHEN aircall.[Call Type]='Private' THEN 0 ELSE aircall.Targetid END AS 'DisplayTalkgroup', 
                aircallsource.ID as 'DisplayUnitId', 
                CASE WHEN aircall.[Call Type]='Private' THEN Case When aircall.[ID] = aircallsource.[ID] Then aircall.targetid ELSE aircall.[ID] End ELSE 0 END AS 'DisplayTargetUnitId', 
                'Inter RFSS ' + aircall.[Call Type] + ' Call' as 'ActivityType', 
                aircallsource.DT as 'StartDT', 
                aircallsource.DTEnd as 'EndDT',
	            AirCallSource.ID_WACN as 'IDWacn',
	            AirCallSource.ID_LACN as 'IDLacn'     
            from  
                aircall_aliased aircall  
                right outer join aircallsource on  
                    aircall.uniq = aircallsource.aircalluniq  
            where  
                (aircallsource.DT between @startDT and @endDT) AND 
                aircallsource.[ID] = @UnitId AND 
                aircallsource.Site < 0 
            ) as UnionQuery 
            WHERE
	            UnionQuery.IDLacn = @SystemId
            ORDER BY  
                UnionQuery.StartDT DESC";
   ParamStatement stmt = new ParamStatement();
   stmt.CommandText = query;
   // Values are taken from a fresh parse of DisplayUnitId and from the FromDT and ToDT fields set
   // by RefreshHistory.
   GenWatchHelper.AliasHelper.ForeignValue fValue =
    new GenWatchHelper.AliasHelper.ForeignValue(this.DisplayUnitId);
   // The order lines up with placeholders {0} to {5}: system ID, unit, From, To, unit-ID caption,
   // zone caption.
   stmt.Params.Add(new DbParam("@SystemId", fValue.SystemIdInt, SqlDbType.Int));
   stmt.Params.Add(new DbParam("@id", fValue.Id, SqlDbType.BigInt));
   stmt.Params.Add(new DbParam("@fromDT",this.FromDT, SqlDbType.VarChar, 4096));
   stmt.Params.Add(new DbParam("@toDT", this.ToDT, SqlDbType.VarChar, 4096));
   stmt.Params.Add(new DbParam("@brandedIdName", AppBranding.RadioIdName, SqlDbType.VarChar, 20));
   stmt.Params.Add(new DbParam("@appBrandingZoneName", AppBranding.ZoneName, SqlDbType.VarChar, 
    4096, DbParam.StringOptions.SingleQuote));

   return stmt.ToString();
  }
  

  /// <summary>
  /// Starting the timer defers the first search until after Load. The designer sets no interval, so
  /// the WinForms default applies.
  /// </summary>
  private void frmHistory_Load(object sender, EventArgs e) {
   this.tmrRefresh.Start();
  }

  private void tmrRefresh_Tick(object sender, EventArgs e) {
   // The timer is stopped before searching so it fires only once. Later searches come from the
   // Search button, the Enter key and a database change.
   this.tmrRefresh.Stop();
   this.RefreshHistory();
  }

  private void btnRefresh_Click(object sender, EventArgs e) {
   RefreshHistory();
  }

  /// <summary>
  /// Opens the selector pre-filled with the saved server and instance. The result is handled in
  /// frmDS_OnDialogClosed rather than here.
  /// </summary>
  private void btnChangeDatabase_Click(object sender, EventArgs e) {
   String serverName    = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName);
   String instanceName  = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance);
   frmDataSourceSelector frm = new frmDataSourceSelector(serverName, instanceName);
   frm.OnDialogClosed  += new EventHandler<EventArgs>(this.frmDS_OnDialogClosed);
   frm.ShowDialog(this, false);
  }

  private void frmDS_OnDialogClosed(Object sender, EventArgs e) {
   // Any sender that is not a data source selector is ignored and not disposed.
   frmDataSourceSelector frm = sender as frmDataSourceSelector;
   if (frm == null) {
    return;
   }
   // Only OK saves the new server and instance and searches again with them; any other result
   // keeps the old settings. The dialog is disposed in both cases.
   if (frm.DialogResult == DialogResult.OK) {
    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, frm.DatabaseServerName);
    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance,    frm.DatabaseInstanceName);
    RefreshHistory();
   }   
   frm.Dispose();
  }

  private void dtFrom_KeyDown(object sender, KeyEventArgs e) {
   // KeyData must equal Return exactly, so Enter pressed with a modifier such as Shift does not
   // search.
   if (e.KeyData == Keys.Return) {
    RefreshHistory();
   }
  }

  private void dtTo_KeyDown(object sender, KeyEventArgs e) {
   if (e.KeyData == Keys.Return) {
    RefreshHistory();
   }
  }

  private void printToolStripMenuItem_Click(object sender, EventArgs e) {
   // The title repeats the header: the branded name, WACN:formatted system ID and the displayed
   // unit ID. The grid is printed as it is currently shown.
   System.Text.StringBuilder title = new System.Text.StringBuilder();
   title.Append(GenWatchHelper.AppBranding.Instance.RadioIdName + " History - System ID: ");
   title.Append(this.WacnId + ":");
   title.Append(GWCommon.GetFormattedSystemId(this.SystemId, globalSettings.SystemidFormat));
   title.Append(" " + GenWatchHelper.AppBranding.Instance.RadioIdName + ": ");
   title.Append(this.DisplayUnitId);
   GenWatchHelper.Reporting.PrintDataGridView printDGV =
    new GenWatchHelper.Reporting.PrintDataGridView(title.ToString(), this.grid);
   printDGV.Print();
  }

  private void lblDtLast24Hours_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
   // Sets the same window as the constructor default: To ends at 59.999 seconds of the current
   // minute and From is 23:59:59.999 earlier. Only the pickers change; nothing is searched until
   // the user asks.
   DateTime now               = System.DateTime.Now;
   this.dtTo.Value            = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 59, 999);
   this.dtFrom.Value          = this.dtTo.Value.Subtract(new TimeSpan(0, 23, 59, 59, 999));
  }

  private void lblDtYesterday_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
   // From becomes midnight today, then midnight yesterday, and To is 23:59:59.999 later, so the
   // window is 00:00:00.000 to 23:59:59.999 of yesterday. RefreshHistory's minute trimming leaves
   // both values unchanged.
   this.dtFrom.Value          = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
   this.dtFrom.Value          = this.dtFrom.Value.Subtract(new TimeSpan(1, 0, 0, 0, 0));
   this.dtTo.Value            = this.dtFrom.Value.Add(new TimeSpan(0, 23, 59, 59, 999));
  }
 }
}

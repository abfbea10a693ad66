/*
 * Example host program of the 007 screens. It does the host program's part: starts the SQL Server
 * stand-in on 127.0.0.1 (port from App.config), creates the GenWatch database there from the
 * schema that ships with 007 plus a few rows, creates its AppMain window with the database pointed
 * at the stand-in, and opens each screen from the "Screens" menu. What a screen returns is shown
 * in the status bar.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GenLicense;
using GenWatchHelper;
using GenWatchHelper.Forms;

namespace GenWatchScreens
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // A missing SqlServerPort falls back to 14330; a value that is not a number makes
            // int.Parse throw before anything starts.
            int port = int.Parse(ConfigurationManager.AppSettings["SqlServerPort"] ?? "14330");
            string folder = ConfigurationManager.AppSettings["DataFolder"];
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Path.GetTempPath(), "GenWatchScreens");
            // The data folder is deleted with everything in it, so every run starts from an empty
            // server and CreateDatabase builds the database afresh.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);

            // The server keeps its data in the freshly cleared folder.
            var sqlServer = new SqlServerStandIn.SqlServer(folder);
            // Logins: "user=password" pairs separated by ';', as the stand-in's own setting.
            foreach (string login in (ConfigurationManager.AppSettings["Logins"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                sqlServer.Logins[login.Substring(0, login.IndexOf('='))] = login.Substring(login.IndexOf('=') + 1);
            // Each Logins entry above splits at its first '=', so "sa=a=b" gives login sa with
            // password a=b; an entry with no '=' throws in Substring before Start.
            sqlServer.Start(port);
            // The finally stops the server once the window closes, and also when the window
            // throws.
            try
            {
                Application.EnableVisualStyles();
                var main = new ExampleMain("127.0.0.1," + sqlServer.Port,
                    ConfigurationManager.AppSettings["DatabaseUser"], ConfigurationManager.AppSettings["DatabasePassword"]);
                Application.Run(main);
            }
            finally
            {
                sqlServer.Stop();
            }
        }
    }

    /// <summary>
    /// The host program's main window: an AppMain with a menu of the screens.
    /// </summary>
    public class ExampleMain : AppMain
    {
        private readonly GlobalSettings globals = new GlobalSettings();
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel("Ready");
        private readonly frmGUINotification notifications = new frmGUINotification();
        private string userName = "Dispatcher";

        /// <summary>
        /// The Database settings are set before CreateDatabase because it runs its scripts through
        /// them; the menu is built only after the database exists.
        /// </summary>
        public ExampleMain(string databaseServer, string user, string password)
        {
            // ModuleName also goes into the security profile that User() builds.
            this.ModuleName = "GW_Example";
            this.ModuleComputerName = "localhost";
            this.DatabaseComputerName = databaseServer;
            Database.ServerName = databaseServer;
            Database.UserName = user;
            Database.Password = password;
            CreateDatabase();

            this.Text = "GenWatch screens (database " + databaseServer + ")";
            this.ClientSize = new System.Drawing.Size(900, 640);
            var menu = new MenuStrip();
            var screens = new ToolStripMenuItem("Screens");
            menu.Items.Add(screens);
            Add(screens, "Login", this.Login);
            Add(screens, "Global Settings", this.GlobalSettingsScreen);
            Add(screens, "Data Source", this.DataSource);
            Add(screens, "About", () => Show(new frmAbout("GW_Example", "Opens each GenWatch screen.")));
            Add(screens, "Activate Products", this.Activate);
            Add(screens, "License Viewer", this.LicenseViewer);
            Add(screens, "Notification", this.Notify);
            Add(screens, "Security (connection filter)", this.SecurityScreen);
            // Each selector is built when its menu item is clicked, so User() gives the profile of
            // whoever logged in last. The BEE00 and 1A2 arguments match the WACN and system rows
            // of CreateDatabase.
            Add(screens, "Agency Selector", () => Pick(new frmAgencySelector(User(), 2, 1, new ArrayList(), this.globals)));
            Add(screens, "Site Selector", () => Pick(new frmSiteSelector(User(), 1, 1, "BEE00", "1A2", 1, new ArrayList(), this.globals)));
            Add(screens, "Subsite Selector", () => Pick(new frmSubsiteSelector(User(), 1, 1, "BEE00", "1A2", 1, 5, new ArrayList(), this.globals)));
            Add(screens, "Talkgroup Selector", () => Pick(new frmTalkgroupSelector(User(), 2, 1, "BEE00", "1A2", GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN,
                GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN, new ArrayList(), false, false, false, null, true, this.globals)));
            Add(screens, "Unit ID Selector", () => Pick(new frmUnitIDSelector(User(), 1, 1, "BEE00", "1A2", new ArrayList(), this.globals)));
            Add(screens, "SNMP Agent Selector", () => Pick(new frmSnmpAgentSelector(1, 1, this.globals)));
            // Unit 2001, Medic 1, is the RES_IDs_Full row and the ARC_Calls_ReportView call that
            // CreateDatabase inserts.
            Add(screens, "Unit History", () => Say("History: " + Show(new frmHistory("BEE00", "1A2", 2001, "2001", "Medic 1", this.globals))));
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(this.status);
            this.Controls.Add(statusStrip);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
            // Notify reads this queue, so it must exist before the notification screen is first
            // used.
            this.notifications.socketq = new Genesis.Collections.ThreadQueue();
            // The SNMP agents and the unit history come from the database chosen here: the GenWatch database on
            // the stand-in, which also holds the SNMP agents table of a GenGET database.
            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, databaseServer);
            // The GenGET instance is the GenWatch database itself, so SNMP agent and history
            // lookups find the rows CreateDatabase inserted.
            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance, Database.GenWatchDatabaseName);
            // Unit History logs in to it as the GUI's user: the login and password of this program's own connection.
            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.LastLoginName, user);
            // GuiPassword is set on the type, so every screen that logs in as the GUI user shares
            // it.
            GwSecurity.GuiPassword = password;
        }

        private static void Add(ToolStripMenuItem menu, string text, Action open)
        {
            // The click handler ignores its sender and arguments and runs the action on the UI
            // thread.
            menu.DropDownItems.Add(text, null, delegate { open(); });
        }

        private void Say(string text)
        {
            this.status.Text = text;
        }

        /// <summary>
        /// The screen is disposed as soon as its modal dialog returns; the result is returned from
        /// inside the using.
        /// </summary>
        private DialogResult Show(Form screen)
        {
            using (screen)
            {
                return screen.ShowDialog(this);
            }
        }

        /// <summary>
        /// The GenWatch database on the stand-in: the schema of 007 and a few rows to pick from.
        /// </summary>
        private static void CreateDatabase()
        {
            // Both scripts are read from the executable's folder; a missing one makes
            // File.ReadAllText throw in the constructor.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Database.ExecuteNonQuery(File.ReadAllText(Path.Combine(folder, "GW.sql")));
            // The SNMP agent rows are appended to the GenGET script, so they run in the same
            // batch, after that script's own statements.
            Database.ExecuteNonQuery(File.ReadAllText(Path.Combine(folder, "GenGET.sql")) +
                "INSERT INTO SnmpAgents (Address, Name) VALUES ('127.0.0.1', 'Site 5 router'); INSERT INTO SnmpAgents (Address, Name) VALUES ('127.0.0.2', 'Site 6 router');");
            // The rows fit together: Dispatcher may use agency 3 (EMS) and site 1 (Hilltop, ID 5
            // in zone 1), all three talkgroups belong to agency 3, and unit 2001 has talkgroup 100
            // as its default group, so each selector has matching rows to offer.
            Database.ExecuteNonQuery(@"
                INSERT INTO [Modules.Security.Users] (UserName, Role, UnixPass, CreateDate) VALUES ('Admin', 'Administrator', '', '2020-01-01');
                INSERT INTO [Modules.Security.Users] (UserName, Role, UnixPass, CreateDate) VALUES ('Dispatcher', 'Operator', '', '2020-01-01');
                INSERT INTO RES_Locations (Uniq, Location) VALUES (1, 'North County');
                INSERT INTO RES_Locations (Uniq, Location) VALUES (2, 'South County');
                INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (1, 1, 'Fire');
                INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (2, 1, 'Police');
                INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (3, 2, 'EMS');
                INSERT INTO [Modules.Security.UserAgencies] (UserName, AgencyUniq) VALUES ('Dispatcher', 3);
                INSERT INTO [Modules.Security.UserSites] (UserName, SiteUniq) VALUES ('Dispatcher', 1);
                INSERT INTO RES_WACNs (Uniq, ID) VALUES (1, 'BEE00');
                INSERT INTO RES_Systems (Uniq, WacnUniq, ID) VALUES (1, 1, '1A2');
                INSERT INTO RES_Zones (Uniq, SystemUniq, ID) VALUES (1, 1, 1);
                INSERT INTO RES_Sites (Uniq, ZoneUniq, ID, Alias) VALUES (1, 1, 5, 'Hilltop');
                INSERT INTO RES_Sites (Uniq, ZoneUniq, ID, Alias) VALUES (2, 1, 6, 'Harbor');
                INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias, CADIAlias, AgencyUniq, ModulationType, Band, SecurityType, IsMultigroup, MultigroupUniq)
                    VALUES (1, 1, 100, '100', 'EMS Dispatch', '', 3, 0, 0, 0, 0, 0);
                INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias, CADIAlias, AgencyUniq, ModulationType, Band, SecurityType, IsMultigroup, MultigroupUniq)
                    VALUES (2, 1, 101, '101', 'EMS Tac 1', '', 3, 0, 0, 0, 0, 0);
                INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias, CADIAlias, AgencyUniq, ModulationType, Band, SecurityType, IsMultigroup, MultigroupUniq)
                    VALUES (3, 1, 102, '102', 'EMS Tac 2', '', 3, 0, 0, 0, 0, 0);
                INSERT INTO RES_IDs_Full (Uniq, SystemUniq, WacnId, SystemId, ID, DisplayID, Alias, CADIAlias, Address, SerialNumber, AgencyUniq, Location, Agency, ModulationType, Band, SecurityType, DefaultGroup, DefaultGroup_Alias)
                    VALUES (1, 1, 'BEE00', '1A2', 2001, '2001', 'Medic 1', '', '', '', 3, 'South County', 'EMS', 0, 0, 0, 100, 'EMS Dispatch');
                INSERT INTO RES_Subsites_Full (Uniq, SiteUniq, WacnId, SystemId, ZoneId, SiteId, ID, Alias) VALUES (1, 1, 'BEE00', '1A2', 1, 5, 1, 'Hilltop north');
                INSERT INTO ARC_Calls_ReportView (WacnId, SystemId, ZoneId, SiteId, Unit, ID_DisplayID, TG_DisplayID, ActivityType, StartDT, EndDT)
                    VALUES ('BEE00', '1A2', 1, 5, 2001, '2001', '100', 'Group Call', datetime('now', 'localtime', '-1 hour'), datetime('now', 'localtime', '-59 minutes'));");
        }

        /// <summary>
        /// The login screen; the user it accepts is the one the selectors then work for.
        /// </summary>
        private void Login()
        {
            using (var login = new FormLogin(this))
            {
                DialogResult result = login.ShowDialog(this);
                // Only a Yes result changes the user; any other result keeps the previous one,
                // which starts as Dispatcher.
                if (result == DialogResult.Yes)
                    this.userName = login.UserName;
                Say("Login: " + result + "; user " + this.userName);
            }
        }

        private void GlobalSettingsScreen()
        {
            using (var screen = new frmGlobalSettings(this.globals))
            {
                // On OK, the screen's UpdateSQL is run to store the settings.
                if (screen.ShowDialog(this) != DialogResult.OK)
                {
                    Say("Global settings: cancelled");
                    return;
                }
                string error = string.Empty;
                this.ServiceExecuteNonQuery(screen.UpdateSQL, ref error);
            }
            // A new GlobalSettings reads the stored values back, so the status shows what reached
            // the database rather than the in-memory globals.
            var stored = new GlobalSettings();
            stored.ReadSettings();
            Say("Global settings read back: " + stored.CoordinateFormat + ", " + stored.UnitOfMeasure + ", " + stored.SystemidFormat);
        }

        private void DataSource()
        {
            var screen = new frmDataSourceSelector(this.DatabaseComputerName, Database.GenWatchDatabaseName, true);
            // The screen is disposed in its OnDialogClosed handler, after its result and the
            // chosen server and instance are read, not by a using block.
            screen.OnDialogClosed += delegate
            {
                Say("Data source: " + screen.DialogResult + " " + screen.DatabaseServerName + " -> " + screen.DatabaseInstanceName);
                screen.Dispose();
            };
            screen.ShowDialog(this, false);
        }

        /// <summary>
        /// The licence engine (GenLicense) of this machine; it answers as for a machine never activated.
        /// </summary>
        private static SSCPLicense License()
        {
            // Callers treat a null result as having no licence engine.
            return SSCPLicense.CreateLicenseClass(string.Empty);
        }

        private static string RequestCode(SSCPLicense license)
        {
            string returnCode;
            // Without an engine the request code is empty; the engine's return code is discarded.
            return license == null ? string.Empty : license.GetActivationRequestCode(SSCPLicense.AuthIDs.ActivateProducts, out returnCode);
        }

        /// <summary>
        /// A licence update file the user chose goes to the licence engine, which reads it in.
        /// </summary>
        private string ApplyLicenseUpdate(string path)
        {
            SSCPLicense license = License();
            // A null engine stops here, before any file is copied.
            if (license == null) return "no license path";
            // The chosen file overwrites licenseupdate.lic in the GenWatch3 licence folder, and
            // ValidateLicense(true) then reads it in.
            File.Copy(path, SSCPLicense.GetLicensePath("GenWatch3") + "licenseupdate.lic", true);
            license.ValidateLicense(true);
            string text = license.LicenseStatus + ": " + license.GetStatusText();
            // Each validation result is appended after the status and its text.
            foreach (LicenseValidationResult r in license.ValidationResults) text += " " + r;
            return text;
        }

        private void Activate()
        {
            SSCPLicense license = License();
            using (var screen = new GenWatchHelper.Forms.frmActivateProducts(RequestCode(license), GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.SerialNumber), true))
            {
                // The activation screen stays open; only the status line shows the result.
                screen.OnLicenseUpdate += (s, e) => Say("Activation: " + ApplyLicenseUpdate(e.LicenseUpdatePath));
                screen.ShowDialog(this);
            }
        }

        private void LicenseViewer()
        {
            SSCPLicense license = License();
            using (var screen = new frmLicenseViewer(this.userName))
            {
                screen.SetLicense("GenWatch3", license == null ? new XmlLicense() : license.GetXMLLicense(), RequestCode(license), GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.SerialNumber));
                // After an update or a refresh the viewer closes itself, so ShowDialog returns and
                // the deactivation check runs.
                screen.OnLicenseUpdate += (s, e) => { Say("License update: " + ApplyLicenseUpdate(e.LicenseUpdatePath)); screen.Close(); };
                // License() is called twice here, and each call creates a new engine.
                screen.OnLicenseRefresh += (s, e) => { Say("License refreshed: " + (License() == null ? "none" : License().LicenseStatus.ToString())); screen.Close(); };
                screen.ShowDialog(this);
                // LicenseDeactivated is read after the dialog closes, while the form is still
                // undisposed.
                if (screen.LicenseDeactivated) Say("License deactivated");
            }
        }

        /// <summary>
        /// The filter options of a TRBO connection on system BEE00:1A2. The licence gives the talkgroup
        /// limit (module restriction MaxTalkgroups); without one the connection may pass one group.
        /// </summary>
        private void SecurityScreen()
        {
            SSCPLicense license = License();
            XmlLicense xml = license == null ? new XmlLicense() : license.GetXMLLicense();
            int maximum;
            // Worked values: a MaxTalkgroups of "25" gives 25, and a missing restriction, a
            // non-number or "0" gives 1. A licence with no root element is not queried at all.
            if (!int.TryParse(xml.DocumentElement == null ? null : xml.GetModuleRestriction("GW_Trbo.dll", "MaxTalkgroups"), out maximum) || maximum == 0)
                maximum = 1;
            using (var infrastructure = new GenWatchHelper.AliasHelper.LicenseInfrastructure())
            {
                // The infrastructure comes from the same licence XML that gave the limit.
                infrastructure.LoadInfrastructure(xml);
                using (var screen = new frmSecurity(frmSecurity.GroupSecurityConnectionType.TRBO, false, string.Empty, maximum, "BEE00", "1A2", infrastructure, this.globals))
                {
                    DialogResult result = screen.ShowDialog(this);
                    // The count is shown against the licensed maximum, as in "2 groups of 1
                    // licensed".
                    Say("Security: " + result + ", filter user '" + screen.FilterUser + "', " + screen.CurrentTalkgroupCount + " groups of " + maximum + " licensed");
                }
            }
        }

        /// <summary>
        /// The logged-in user's security profile (the dispatcher until someone logs in).
        /// </summary>
        private GwSecurity User()
        {
            // A new profile is built on each call from the current user name and the module name.
            return new GwSecurity(this.userName, this.ModuleName, string.Empty);
        }

        /// <summary>
        /// Shows a resource selector and lists what the user chose.
        /// </summary>
        private void Pick(frmResourceSelectorBase selector)
        {
            DialogResult result = Show(selector);
            var chosen = new System.Text.StringBuilder();
            // Each selected item is listed as name=value for every public field, found by
            // reflection, with items separated by "; ".
            foreach (object item in selector.SelectedResources)
            {
                foreach (var field in item.GetType().GetFields())
                    chosen.Append(field.Name).Append('=').Append(field.GetValue(item)).Append(' ');
                chosen.Append("; ");
            }
            Say(selector.GetResourceName(true) + ": " + result + " " + chosen);
        }

        private void Notify()
        {
            this.notifications.Show();
            // Each call adds a message stamped with the current time and a fresh GUID string.
            this.notifications.AddMessage("Emergency alarm on talkgroup 100 at " + DateTime.Now.ToLongTimeString(), Guid.NewGuid().ToString(), null, false);
            // Count is checked first, so an empty queue gives null instead of a Dequeue on
            // nothing; at most one queued packet is taken per call.
            object packet = this.notifications.socketq.Count > 0 ? this.notifications.socketq.Dequeue() : null;
            Say("Notification shown; click the red row to acknowledge" + (packet == null ? "" : " (last acknowledgement queued)"));
        }
    }
}

/*
 * The base main window of a GenWatch GUI program, around which FormLogin is built: it keeps the
 * link to the GenWatch host (the machine named ModuleComputerName) with its session and login
 * states, the database machine, the programs and module windows it opened, and runs the host's
 * statements. The host service itself is not in the code: what it answers is worked out here. The
 * host's licence is asked of the licence engine (GenLicense); a host that is not licensed answers
 * every session with HostNotLicensed, which ends a login. The user is checked against the users
 * of the GenWatch database, and the statements run on the database machine through Database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using GenLicense;
using GenWatchHelper.Forms;

namespace GenWatchHelper
{
    public class AppMain : Form, IAppMain
    {
        public enum LoginStates { NotStarted, Pending, Accepted, Rejected, LoginInUse }

        public enum SessionStates { NotStarted, Pending, Accepted, Rejected, HostNotLicensed }

        /// <summary>
        /// The message another instance posts to bring this program's window to the front.
        /// </summary>
        public const int WM_SHOWME = 0x8000 + 0x0100;

        public string ModuleComputerName = "Enter Host Name Here";
        public string DatabaseComputerName = string.Empty;
        /// <summary>The module this window is (branded module names are made from it).</summary>
        public string ModuleName = string.Empty;
        public SessionStates SessionState = SessionStates.NotStarted;
        public LoginStates LoginState = LoginStates.NotStarted;
        public string SessionResult = string.Empty;
        /// <summary>The terms of use the host defines; null until the host has sent them.</summary>
        public SecurityWarningBanner SecurityBanner;
        public bool mAppInitialized;
        /// <summary>The programs and the module windows opened from this window.</summary>
        public SortedList<string, Process> Tools = new SortedList<string, Process>();
        public SortedList<string, AppMain> Apps = new SortedList<string, AppMain>();

        /// <summary>
        /// Drops the link to the host (e.g. after the host or the database machine changed); the
        /// next login starts a new session.
        /// </summary>
        public void ReStart()
        {
            this.LoginState = LoginStates.NotStarted;
            this.mAppInitialized = false;
            this.SessionResult = string.Empty;
            this.SessionState = SessionStates.NotStarted;
        }

        /// <summary>
        /// The host answers a new session; one that is not licensed says so, and the login ends.
        /// </summary>
        public void StartSession()
        {
            this.SessionState = SessionStates.Pending;
            if (String.IsNullOrEmpty(this.ModuleComputerName))
            {
                this.SessionResult = "No host machine is named.";
                this.SessionState = SessionStates.Rejected;
                return;
            }
            this.SessionState = IsHostLicensed() ? SessionStates.Accepted : SessionStates.HostNotLicensed;
            if (this.SessionState == SessionStates.HostNotLicensed)
                frmMessageBox.ShowDialog("The host " + this.ModuleComputerName + " is not licensed.", "Host Not Licensed");
        }

        public void WaitForSession(int seconds, ToolStripProgressBar progress)
        {
            WaitWhile(delegate { return this.SessionState == SessionStates.Pending; }, seconds, progress);
        }

        public void WaitForLogin(int seconds, ToolStripProgressBar progress)
        {
            WaitWhile(delegate { return this.LoginState == LoginStates.Pending; }, seconds, progress);
        }

        /// <summary>
        /// True when the host has sent its terms of use within the time.
        /// </summary>
        public bool WaitForSecurityBannerDialog(int seconds, ToolStripProgressBar progress)
        {
            WaitWhile(delegate { return this.SecurityBanner == null && this.SessionState == SessionStates.Pending; }, seconds, progress);
            return this.SecurityBanner != null;
        }

        /// <summary>
        /// Shows the terms of use and waits until the user has answered them.
        /// </summary>
        public void WaitForSecurityBannerAgreement()
        {
            DialogResult answer = frmMessageBox.ShowDialog(this.SecurityBanner.Text, "Terms of Use", MessageBoxButtons.YesNo);
            this.SecurityBanner.State = answer == DialogResult.Yes ? SecurityWarningBanner.States.Accepted : SecurityWarningBanner.States.Declined;
        }

        public virtual void AppMainInitAfterServiceConnect()
        {
            this.mAppInitialized = true;
        }

        public virtual void AppMainInitAfterDatabaseConnect()
        {
        }

        /// <summary>
        /// Links the host to another database machine; the Admin's password must open the
        /// GenWatch database there. response tells whether the machine changed.
        /// </summary>
        public bool ServiceUpdateDatabaseMachineName(string databaseMachineName, string adminPassword, ref bool response, ref string error)
        {
            if (!Database.ValidateUser("Admin", adminPassword, databaseMachineName, Database.GenWatchDatabaseName, ref error))
            {
                return false;
            }
            response = !GWCommon.StringCompare(databaseMachineName, this.DatabaseComputerName);
            this.DatabaseComputerName = databaseMachineName;
            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.DatabaseComputerName, databaseMachineName);
            return true;
        }

        /// <summary>
        /// The host answers the login: a user of the GenWatch database is accepted.
        /// </summary>
        public void SendCurrentUserNameToModule(string userName)
        {
            object found = null;
            try
            {
                found = Database.ExecuteScalar(GwDatabase.Views.Modules.Security.Users.User.ByUserName(userName));
            }
            catch (Exception ex)
            {
                this.SessionResult = ex.Message;
            }
            this.LoginState = (found == null || found == DBNull.Value) ? LoginStates.Rejected : LoginStates.Accepted;
        }

        public int ServiceExecuteNonQueryNew(string sql)
        {
            string error = string.Empty;
            return this.ServiceExecuteNonQuery(sql, ref error);
        }

        /// <summary>
        /// The host runs as the user who started this program unless it is set to impersonate; it
        /// is not, so every user can be impersonated.
        /// </summary>
        public bool VerifyUserCanBeImpersonated(ref string errorCode, ref string osUserName)
        {
            osUserName = Environment.UserName;
            errorCode = string.Empty;
            return true;
        }

        /// <summary>
        /// Writes the security activity (e.g. a failed login) into the host's log.
        /// </summary>
        public bool ServiceExecuteSecurityAddActivity(DateTime time, string userName, string activity, string moduleName, string computerName, ref string message, bool showProgress)
        {
            message = time.ToString("yyyy-MM-dd HH:mm:ss") + " " + moduleName + " " + computerName + " " + userName + ": " + activity;
            Trace.WriteLine(message);
            return true;
        }

        /// <summary>
        /// The host forwards the packet to its modules (syslog and notifications); with no module
        /// linked the packet is written to the trace.
        /// </summary>
        public void SendPacketToModule(GuiPacket.GuiPacketClass packet)
        {
            Trace.WriteLine(packet.PacketType + " " + packet.DataToSend);
        }

        /// <summary>
        /// Forgets the programs that have ended.
        /// </summary>
        public void CleanToolsList()
        {
            for (int i = this.Tools.Count - 1; i >= 0; i--)
            {
                Process p = this.Tools.Values[i];
                bool ended;
                try { ended = p.HasExited; }
                catch (InvalidOperationException) { ended = true; }
                if (ended)
                {
                    this.Tools.RemoveAt(i);
                }
            }
        }

        #region IAppMain

        public int ServiceExecuteNonQuery(string sql)
        {
            string error = string.Empty;
            return this.ServiceExecuteNonQuery(sql, ref error);
        }

        public int ServiceExecuteNonQuery(string sql, ref string err)
        {
            try
            {
                return Database.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return -1;
            }
        }

        public int ServiceExecuteNonQuery(string sql, bool showProgress)
        {
            return this.ServiceExecuteNonQuery(sql);
        }

        public int ServiceExecuteNonQuery(string sql, string serverName, string instanceName, ref string err)
        {
            try
            {
                string connection = Database.GetSqlAuthConnectionStringBuilder(serverName, instanceName, Database.UserName, Database.Password, true, true).ToString();
                return Genesis.SQLCore.ExecuteNonQuery(sql, CommandType.Text, connection);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return -1;
            }
        }

        public int ServiceExecuteNonQuery(string sql, string serverName, string instanceName, ref string err, bool showProgress)
        {
            return this.ServiceExecuteNonQuery(sql, serverName, instanceName, ref err);
        }

        public object ServiceExecuteScalar(string sql, ref string err)
        {
            try
            {
                return Database.ExecuteScalar(sql);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return null;
            }
        }

        #endregion

        /// <summary>
        /// The host's licence, as the licence engine reads it: activated or in evaluation.
        /// </summary>
        private static bool IsHostLicensed()
        {
            SSCPLicense license = SSCPLicense.CreateLicenseClass(string.Empty);
            return license != null &&
                (license.LicenseStatus == LicenseStatuses.Activated || license.LicenseStatus == LicenseStatuses.Evaluation);
        }

        private static void WaitWhile(Func<bool> waiting, int seconds, ToolStripProgressBar progress)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (waiting() && DateTime.Now < end)
            {
                if (progress != null)
                {
                    progress.Value = (progress.Value + 1) % (progress.Maximum + 1);
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

using GenWatchHelper.GwDatabase.Procedures.Modules.Security.Users;
using GenWatchHelper.GwDatabase.Views.Modules.Security.Users;

using GenWatchTools;
using Genesis;
using GenWatchPacketClasses;

namespace GenWatchHelper
{
    public partial class FormLogin : Form
    {
        #region Data Members

        private Button btnLogin;
        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private TextBox tbPassword;
        private Label lblUserName;
        private Label lblPassword;
        private Button btnClose;
        private IContainer components;

        private Label lblHost;
        private TextBox tbUserName;
        public TextBox tbDatabase;
        private Label lblDatabase;
        private Button btnAdvanced;
        private Label lblDatabaseInfo1;
        private Label lblDatabaseInfo2;
        private StatusStrip ssStatus;
        private ToolStripStatusLabel lblStatus;
        private Panel pnlAdvanced;
        private ToolStripProgressBar pbStatus;
        private ToolTip ttTip;
        private Label lblDemoPwd;
        public ComboBox cmbHost;
        private Panel pnlFooter;
        // ReSharper restore FieldCanBeMadeReadOnly.Local
        private SecureString userPassword;
        public string UserName = "Anonymous";
        public string UserRole = "Guest";
        protected AppBranding AppBranding = AppBranding.Instance;

        private AppMain mainForm;
        private string currentHostName;
        private string currentDatabaseName;

        public bool DatabaseNameChanged;
        public bool HostNameChanged;

        private bool mLoggingIn;

        #endregion //Data Members

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.userPassword != null)
                {
                    Ciphers.DestroySecureString(this.userPassword);
                    this.userPassword = null;
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // WARNING: Don't access any member data of the internal form that we're handing down to the base
            // Form.  After the inherited class' Dispose() is done, member data could be null'ed, leading to 
            // Access Violation or Referenced a Disposed Object errors.
            base.Dispose(disposing);
        }

        #endregion //Destructor

        #region Class Properties

        /// <summary>
        /// Gets or sets the decrypted form of the userPassword.
        /// </summary>
        /// <value>The user password.</value>
        public string UserPassword
        {
            get
            {
                if (this.userPassword == null)
                {
                    this.userPassword = new SecureString();
                }

                return Ciphers.DecryptString(this.userPassword);
            }
            set
            {
                if (this.userPassword != null)
                {
                    Ciphers.DestroySecureString(this.userPassword);
                }

                this.userPassword = Ciphers.EncryptString(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [logging in].
        /// </summary>
        /// <value><c>true</c> if [logging in]; otherwise, <c>false</c>.</value>
        private bool LoggingIn
        {
            get { return this.mLoggingIn; }
            set
            {
                if (value != this.mLoggingIn)
                {
                    this.mLoggingIn = value;
                    this.btnLogin.Enabled = !this.mLoggingIn;
                    this.btnClose.Enabled = !this.mLoggingIn;
                }
            }
        }
        #endregion //Class Properties

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="FormLogin"/> class.
        /// </summary>
        /// <param name="mainform">The mainform.</param>
        public FormLogin(AppMain mainform)
        {
            //--------------------------------------------------------------
            // GWMIS Needed so customers can change the database
            // machine name
            //--------------------------------------------------------------
            this.InitializeLoginComponents();
            this.mainForm = mainform;
            this.Height -= this.pnlAdvanced.Height;
            this.PopulateHostSelector(mainform.ModuleComputerName);

            this.tbUserName.Text = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.LastLoginName);

            // keep these incase user presses close - these values need to be reset
            this.currentHostName = mainForm.ModuleComputerName;
            this.currentDatabaseName = mainForm.DatabaseComputerName;
            //--------------------------------------------------------------
            // end gwmis enhancements
            //--------------------------------------------------------------
        }

        #endregion //Constructor(s)

        #region Class Methods

        /// <summary>
        /// Gets the host machine names that have been used to log in.
        /// </summary>
        private void PopulateHostSelector(string previousHostMachine)
        {
            string hostMachines = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GW3HostMachineList);

            if (!String.IsNullOrEmpty(hostMachines))
            {
                string[] hosts = hostMachines.Split(',');
                foreach (string host in hosts)
                {
                    if (!String.IsNullOrEmpty(host))
                    {
                        if (!this.cmbHost.Items.Contains(host))
                        {
                            this.cmbHost.Items.Add(host);
                        }
                    }
                }
            }

            if (!this.cmbHost.Items.Contains(previousHostMachine))
            {
                if (!GWCommon.StringCompare(previousHostMachine, "Enter Host Name Here"))
                {
                    this.cmbHost.Items.Add(previousHostMachine);
                }
            }

            this.cmbHost.Text = previousHostMachine;
        }

        /// <summary>
        /// Saves the host machines that this GUI has connected to.
        /// </summary>
        private void SaveHostMachineName(string hostMachine)
        {
            string hosts = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GW3HostMachineList).ToUpper();
            if (!hosts.Split(',').Contains(hostMachine.ToUpper()))
            {
                if (!String.IsNullOrEmpty(hosts))
                {
                    hosts += ",";
                }

                hosts += hostMachine;
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GW3HostMachineList, hosts);
            }
        }

        /// <summary>
        /// Attempts to login to the host
        /// </summary>
        private void AttemptLogin()
        {
            if (this.LoggingIn) return;

            this.btnAdvanced.Enabled = false;
            this.btnClose.Enabled = false;
            this.btnLogin.Enabled = false;
            this.tbUserName.Enabled = false;
            this.tbDatabase.Enabled = false;
            this.cmbHost.Enabled = false;
            this.tbPassword.Enabled = false;

            this.LoggingIn = true;
            try
            {
                this.Login();
            }
            finally
            {
                this.LoggingIn = false;
            }

            if ((this.mainForm.LoginState == AppMain.LoginStates.Rejected) ||
                (this.mainForm.SessionState == AppMain.SessionStates.HostNotLicensed))
                this.DialogResult = DialogResult.No;
            this.btnAdvanced.Enabled = true;
            this.btnClose.Enabled = true;
            this.btnLogin.Enabled = true;
            this.tbUserName.Enabled = true;
            this.tbDatabase.Enabled = true;
            this.cmbHost.Enabled = true;
            this.tbPassword.Enabled = true;
            this.tbPassword.Focus();
            this.tbPassword.SelectAll();
        }

        /// <summary>
        /// Main login routine
        /// </summary>
        private void Login()
        {
            this.DatabaseNameChanged = false;
            this.HostNameChanged = false;

            //--------------------------------------------------------------
            // GWMIS Needed so customers can change the database machine name.
            //--------------------------------------------------------------

            if (!String.IsNullOrEmpty(this.tbDatabase.Text))
            {
                var message = String.Empty;
                if (GWCommon.StringCompare(this.tbUserName.Text, "Admin"))
                {
                    if (!GWCommon.StringCompare(this.cmbHost.Text, this.mainForm.ModuleComputerName) ||
                        !GWCommon.StringCompare(this.tbDatabase.Text, this.mainForm.DatabaseComputerName))
                    {
                        message = "This action will link the host machine, " + this.cmbHost.Text + ", to the database machine, " + this.tbDatabase.Text + ".\n";
                        message += "This will forcibly close all clients connected to the " + this.cmbHost.Text + " host.\n\n";
                        message += "Are you sure you want to make this change?";

                        if (Forms.frmMessageBox.ShowDialog(message, "Confirm Host Database Machine Name Change", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (!GWCommon.StringCompare(this.cmbHost.Text, this.mainForm.ModuleComputerName) ||
                        !GWCommon.StringCompare(this.tbDatabase.Text, this.mainForm.DatabaseComputerName))
                    {
                        this.tbDatabase.Text = String.Empty;
                        message = "Only user 'Admin' can change the Host Database Machine Name.\n";
                        message += "\nTo change the Database Machine Name, provide the Admin username and password.";
                        Forms.frmMessageBox.ShowDialog(message,
                            "Invalid Host Database Machine Name Change Request", MessageBoxButtons.OK);
                        return;
                    }
                }

            }

            if (GWCommon.StringCompare(this.cmbHost.Text, "Enter Host Name Here") ||
                String.IsNullOrEmpty(this.cmbHost.Text))
            {
                Forms.frmMessageBox.ShowDialog("Please enter a valid host machine name.", "Host Name Validation",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            //--------------------------------------------------------------
            // end gwmis enhancements
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // If the host name changed, then we need to restart the AppMain.
            //--------------------------------------------------------------
            this.lblStatus.Text = "Checking for host change...";
            if (!GWCommon.StringCompare(this.cmbHost.Text, this.mainForm.ModuleComputerName) ||
                this.mainForm.SessionState != AppMain.SessionStates.Accepted)
            {
                this.HostNameChanged = true;
                this.mainForm.ModuleComputerName = this.cmbHost.Text;
                this.mainForm.ReStart();
            }

            //--------------------------------------------------------------
            // Login must initiate a new session
            //--------------------------------------------------------------
            if (this.mainForm.SessionState == AppMain.SessionStates.NotStarted)
            {
                this.DisplaySessionLoginStatus();
                if (this.mainForm.SessionState == AppMain.SessionStates.NotStarted ||
                    this.mainForm.SessionState == AppMain.SessionStates.Rejected)
                {
                    this.lblStatus.Text = "Failed to start session.";
                    Forms.frmMessageBox.ShowDialog(this.mainForm.SessionResult, "Failed to Start Session",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.mainForm.SessionResult = String.Empty;
                    return;
                }
                else if (this.mainForm.SessionState == AppMain.SessionStates.HostNotLicensed)
                {
                    return;
                }
            }
            //--------------------------------------------------------------

            // We need to do this here so that the security banner definition
            // is available for the terms of use.
            if (!this.mainForm.mAppInitialized)
            {
                this.lblStatus.Text = "Initializing interface...";
                this.mainForm.AppMainInitAfterServiceConnect();
            }

            // ------ Change Database ----- //
            bool response;
            string error;
            if (GWCommon.StringCompare(this.tbUserName.Text, "Admin") && (!String.IsNullOrEmpty(this.tbDatabase.Text)))
            {
                this.lblStatus.Text = "Sending database change request...";
                response = false;
                error = string.Empty;
                Cursor = Cursors.WaitCursor;
                if (!this.mainForm.ServiceUpdateDatabaseMachineName(this.tbDatabase.Text, this.tbPassword.Text, ref response, ref error))
                {
                    this.Cursor = Cursors.Default;
                    this.lblStatus.Text = "Database change request failed.";
                    Forms.frmMessageBox.ShowDialog("Failed to update the database machine name with the service.\n" +
                        "    This may be caused by an incorrect Admin password\n" +
                        "    or unreachable Database Machine.\n\n" +
                        "Requested Database Machine:  " + this.tbDatabase.Text +
                        "\nMessage from Host:  " + error);
                    return;
                }
                this.Cursor = Cursors.Default;
                this.lblStatus.Text = "Database changed successfully.";
                if (response)
                {
                    this.DatabaseNameChanged = true;

                    // Need to restart after a database change has occurred.
                    this.DialogResult = DialogResult.No;
                    return;
                }
            }
            // ------ end Change Database ----- //

            //--------------------------------------------------------------
            // Moved here so we can validate the session before
            // we check the user name.
            //--------------------------------------------------------------
            string errorMessage = String.Empty;
            this.lblStatus.Text = "Validating login...";
            if (!Database.ValidateUser(this.tbUserName.Text, this.tbPassword.Text, this.mainForm.DatabaseComputerName, ref errorMessage))
            {
                if (errorMessage.IndexOf("[" + 18456 + "]") == 0 ||
                    errorMessage.IndexOf("[" + 233 + "]") == 0)
                {
                    this.lblStatus.Text = "Login failed.";
                    this.ReportLoginAttempt(this.tbUserName.Text, System.Environment.MachineName, false, "Invalid Password");
                    Forms.frmMessageBox.ShowDialog("Login failed:\n\nPlease double check your username and password and try again.", "Validation Failed");
                    this.tbPassword.Focus();
                    this.tbPassword.SelectAll();
                }
                else
                {
                    this.lblStatus.Text = "Failed to connect to database.";
                    var failMessage = "Failed to connect to SQL Server: " + this.mainForm.DatabaseComputerName + " Error: " + errorMessage;
                    this.ReportLoginAttempt(this.tbUserName.Text, System.Environment.MachineName, false, failMessage);
                    Forms.frmMessageBox.ShowDialog("Failed to connect to the SQL Server service\non the Database Machine Name specified.\n\nPlease try again in a few moments.\n" + "Error Message:  " + errorMessage, "Connection Failed");
                }

                return;
            }

            //------------------------------------------------------------------
            // Impersonation (as defined in the .ini)
            // must be resolved before the user can attach to the host.
            //------------------------------------------------------------------
            if (!ValidImpersonation(ref errorMessage))
            {
                this.lblStatus.Text = "Login failed.";
                this.ReportLoginAttempt(this.tbUserName.Text, System.Environment.MachineName, false, "Improper Impersonation Permissions");
                Forms.frmMessageBox.ShowDialog(errorMessage, "Login Failed");
                return;
            }

            this.lblStatus.Text = "Logging into host...";
            this.mainForm.LoginState = AppMain.LoginStates.Pending;
            this.mainForm.SendCurrentUserNameToModule(this.tbUserName.Text);
            this.pbStatus.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            this.mainForm.WaitForLogin(30, this.pbStatus);
            this.Cursor = Cursors.Default;
            this.pbStatus.Visible = false;
            if (this.mainForm.LoginState == AppMain.LoginStates.Pending)
            {
                this.lblStatus.Text = "Failed to log in to host.";
                this.ReportLoginAttempt(this.tbUserName.Text, System.Environment.MachineName, false, "Timed out waiting for host to validate user");
                Forms.frmMessageBox.ShowDialog("Timed out waiting for host to validate user:  " + tbUserName.Text + ".\nTest the connections and try again.");
                return;
            }
            else if (this.mainForm.LoginState == AppMain.LoginStates.LoginInUse)
            {
                this.lblStatus.Text = "Login In Use.";
                return;
            }
            else if (this.mainForm.LoginState == AppMain.LoginStates.Rejected)
            {
                this.ReportLoginAttempt(this.tbUserName.Text, System.Environment.MachineName, false, "Username not recognized");
                return;
            }

            // Cannot go on until the user has accepted terms of use.
            // The user should not have gotten this far if the login is rejected.
            if (!this.UserAcceptsTermsOfUse())
                return;
            //--------------------------------------------------------------

            this.UserPassword = this.tbPassword.Text;
            this.ReportLoginAttempt(this.tbUserName.Text, System.Environment.MachineName, true, String.Empty);
            this.lblStatus.Text = "Updating login information...";
            GenWatchSettings.SetSetting("LastLoginName", this.tbUserName.Text);
            GwSecurity.GuiPassword = this.tbPassword.Text;
            this.UserName = this.tbUserName.Text;

            // Get the role so we can configure the gui for the current user
            this.lblStatus.Text = "Retrieving user role...";
            string commandText = GwDatabase.Procedures.Modules.Security.Users.User.RoleByName(this.tbUserName.Text);
            this.UserRole = Convert.ToString(Database.ExecuteScalar(commandText));

            //---------------------------------------------------------------
            // GWMIS Needed so customers can change the database machine
            // name. Initialization happens here rather than in the constructor to
            // allow for setting the GenWatchSetting.LastLoginName if the user
            // cancels the first time (or restarts the app after a database name
            // change).
            //---------------------------------------------------------------
            this.lblStatus.Text = "Starting application...";
            this.mainForm.AppMainInitAfterDatabaseConnect();
            this.mainForm.ModuleComputerName = this.cmbHost.Text;
            this.SaveHostMachineName(this.cmbHost.Text);
            this.DialogResult = DialogResult.Yes;
            //---------------------------------------------------------------

            //------------------------------------------------------------------
            // RPC Encrypt Let Modulewatch server do 
            // this work for us. Otherwise we get RPC encryption errors.
            //------------------------------------------------------------------
            string commandTextNew = GwDatabase.Views.Modules.Security.Users.User.ByUserName(this.tbUserName.Text);
            SqlDataReader dr;
            try
            {
                dr = Database.ExecuteReader(commandTextNew);
            }
            catch (SqlException ex)
            {
                string errMsg = "CADI RPC Encryption failure\n\n" + "Error Message: " + ex.Message;
                Forms.frmMessageBox.ShowDialog(errMsg, "Login Error");
                return;
            }

            try
            {
                dr.Read();
                string existUnix = dr["UnixPass"].ToString();
                if (GWCommon.StringCompare(existUnix, String.Empty))
                {
                    string sUnixEpoch = Genesis.UnixCrypt.GetUnixEpoch(dr["CreateDate"] == DBNull.Value ? new DateTime(2000, 1, 1) : DateTime.Parse(dr["CreateDate"].ToString()));
                    string sUnixCrypt = Genesis.Ciphers.DpapiEncryptToHexString(Genesis.UnixCrypt.crypt(sUnixEpoch, this.tbPassword.Text));
                    string commandTextNewTwo = GwDatabase.Procedures.Modules.Security.Users.User.UpdateUnixpassByName(this.tbUserName.Text, sUnixCrypt);
                    this.mainForm.ServiceExecuteNonQueryNew(commandTextNewTwo);
                }
            }
            finally
            {
                dr.Close();
            }
        }

        private bool ValidImpersonation(ref string error)
        {
            string errorCode = String.Empty, osUserName = String.Empty;
            if (!this.mainForm.VerifyUserCanBeImpersonated(ref errorCode, ref osUserName))
            {
                if (errorCode == null)
                {
                    errorCode = "-1";
                }

                string temp = "Login failed:\n\nThe Windows User logged in (" + osUserName +
                    ") does not have appropriate SQL Server and database permissions.";
                temp += "\nThe host (" + this.mainForm.ModuleComputerName +
                    ") has been configured to use Windows User Impersonation. ";
                temp += "This requires that any Windows user used to run the client must have the same SQL server and database permissions as that of the host service. ";
                temp += "Refer to the Installation and Quickstart Guide provided with the software for a list of required permissions.";
                temp += "\n\nPlease verify that '" + osUserName + "' has appropriate permissions and try again. (Error " + errorCode + ")";
                error = temp;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if the Admin user has accepted the terms of use for this
        /// GenWatch SMS session.
        /// </summary>
        /// <returns></returns>
        private bool UserAcceptsTermsOfUse()
        {
            try
            {
                this.lblStatus.Text = "Retrieving terms of use...";
                this.pbStatus.Visible = true;
                this.Cursor = Cursors.WaitCursor;
                bool termsLoaded = this.mainForm.WaitForSecurityBannerDialog(30, this.pbStatus);
                this.Cursor = Cursors.Default;
                this.pbStatus.Visible = false;

                if (!termsLoaded)
                {
                    this.lblStatus.Text = "Terms of use not found.";
                    string commandText = GwDatabase.Procedures.Modules.Security.Users.User.RoleByName(this.tbUserName.Text);
                    string userRole = Convert.ToString(Database.ExecuteScalar(commandText));
                    if (GWCommon.StringCompare(userRole, "Administrator"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                // The terms of use alert the user to the fact that he may be accessing
                // a GenWatch 3 SMS network for which he is not authorized.
                // The user must acknowledge this before proceeding.
                if (this.mainForm.SecurityBanner.Enabled)
                {
                    this.lblStatus.Text = "Waiting for user to accept terms of use...";
                    this.Cursor = Cursors.WaitCursor;
                    this.mainForm.WaitForSecurityBannerAgreement();
                    this.Cursor = Cursors.Default;
                    if (this.mainForm.SecurityBanner.State != SecurityWarningBanner.States.Accepted)
                    {
                        this.lblStatus.Text = "Terms of use not accepted.";
                        return false;
                    }
                }
            }
            finally
            {
                // Don't call Banner.Dispose, that will trigger
                // event handler.
                this.mainForm.SecurityBanner = null;
            }
            return true;
        }

        /// <summary>
        /// Reports the result of a login attempt to the host.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="computer"></param>
        /// <param name="success"></param>
        /// <param name="reason"></param>
        public void ReportLoginAttempt(string user, string computer, bool success, string reason)
        {
            var message = "Login " + (success ? "succeeded" : "failed") + " for user " + user + " on " + computer;
            if (!success && !String.IsNullOrEmpty(reason))
            {
                message += " Reason: " + reason;
            }

            // Log to SMS Event Viewer the info message here, not on
            // successful login.
            if (!success)
            {
                string addMessage = String.Empty;
                mainForm.ServiceExecuteSecurityAddActivity(DateTime.Now, user, "Login Failed: " + reason, 
                    "GW_Alerts", computer, ref addMessage, false);
            }

            if (this.mainForm.SessionState == AppMain.SessionStates.Accepted ||
                this.mainForm.SessionState == AppMain.SessionStates.HostNotLicensed)
            {
                SysLogPacket slp = GWCommon.CreateSysLogPacket((success) ?
                    SysLogPacket.SysLogLevels.LOCAL0_INFO : SysLogPacket.SysLogLevels.LOCAL0_ERROR,
                    "GW_Alert", "GW_Alert", message);

                var gpc = new GuiPacket.GuiPacketClass(GuiPacket.GuiPacketClass.GuiPacketTypes.SysLog,
                    StringSerializer<SysLogPacket>.Serialize(slp));
                mainForm.SendPacketToModule(gpc);
            }
        }

        /// <summary>
        /// Static accessor method to check that no GenWatch apps are open before logging in.
        /// </summary>
        /// <returns></returns>
        public static bool AreNoGenWatchAppsOpen(AppMain mainform, AppBranding branding)
        {
            if (mainform == null) return true;

            var stillOpenModules = new StringBuilder(String.Empty);
            mainform.CleanToolsList();
            for (var i = 0; i < mainform.Tools.Count; i++)
            {
                Process p = mainform.Tools.Values[i];
                try
                {
                    var name = p.ProcessName;
                    if (GWCommon.StringCompare(name, "GW_RCM"))
                        name = branding.RCMModName;
                    stillOpenModules.Append("\n   " + name);
                }
                catch (System.InvalidOperationException)
                {
                }
            }

            for (var i = 0; i < mainform.Apps.Count; i++)
            {
                var form = mainform.Apps.Values[i];
                if (form != null && !form.IsDisposed && !form.Disposing && form.Visible)
                {
                    var name = branding.GetBrandedModuleName(form.ModuleName);
                    stillOpenModules.Append("\n   " + name);
                }
            }

            if (stillOpenModules.Length > 0)
            {
                var value = "Some modules are still open.  Please close the following modules before proceeding:\n" + stillOpenModules;

                Forms.frmMessageBox.ShowDialog(value, "Modules Still Open");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Initializes the login components.
        /// </summary>
        private void InitializeLoginComponents()
        {
            // Moved initialization routines here.
            this.InitializeComponent();
            if (!String.IsNullOrEmpty(this.AppBranding.Branding))
            {
                this.SetGuiBranding();
            }
        }

        /// <summary>
        /// Sets the GUI branding.
        /// </summary>
        private void SetGuiBranding()
        {
            AppFormBranding.BrandForm(this);
        }

        /// <summary>
        /// Toggles the advanced options.
        /// </summary>
        private void ToggleAdvancedOptions()
        {
            // Advanced Login options.
            if (this.pnlAdvanced.Visible)
            {
                this.btnAdvanced.Text = "Advanced >>";
                this.pnlAdvanced.Visible = false;
                this.Height -= this.pnlAdvanced.Height + 6;
            }
            else
            {
                this.tbDatabase.Text = this.mainForm.DatabaseComputerName;
                this.Height += this.pnlAdvanced.Height + 6;
                this.btnAdvanced.Text = "Advanced <<";
                this.pnlAdvanced.Visible = true;

                // check colors for attention
                if (GWCommon.StringCompare(this.cmbHost.Text, "Enter Host Name Here"))
                {
                    this.cmbHost.BackColor = AppFormBranding.GetBrand().ControlAttention;
                    this.cmbHost.ForeColor = AppFormBranding.GetBrand().ControlAttentionText;
                }

                if (String.IsNullOrEmpty(this.tbDatabase.Text))
                {
                    this.tbDatabase.BackColor = AppFormBranding.GetBrand().ControlAttention;
                    this.tbDatabase.ForeColor = AppFormBranding.GetBrand().ControlAttentionText;
                }
            }
        }

        #region Peer Message
        /// <summary>
        /// Called to process a peer message received.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == AppMain.WM_SHOWME)
                this.ShowMe();

            base.WndProc(ref m);
        }

        /// <summary>
        /// Show a screen from the tray.
        /// </summary>
        private void ShowMe()
        {
            this.Visible = true;

            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;

            // get our current "TopMost" value (ours will always be false though)
            var isTop = TopMost;

            // make our form jump to the top of everything
            TopMost = true;

            // restore returns.
            TopMost = isTop;
        }
        #endregion //Peer Message
        #endregion //Class Methods

        #region Event Handlers

        /// <summary>
        /// Show the advanced options on start
        /// </summary>
        private void FormLogin_Shown(object sender, EventArgs e)
        {
            if (GWCommon.StringCompare(this.cmbHost.Text, "Enter Host Name Here"))
                this.ToggleAdvancedOptions();
        }

        /// <summary>
        /// Handles the Click event of the btnLogin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Click Hander for 'Login' button
            this.AttemptLogin();
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Click Handler for 'Close' button
            if (this.LoggingIn)
                return;

            if (this.Cursor != Cursors.Default)
                this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Reset the login configuration to the before changes.
        /// </summary>
        private void ResetLoginConfiguration()
        {
            // Restore the service to previous configuration.
            if (this.mainForm.LoginState != AppMain.LoginStates.Accepted)
            {
                this.mainForm.ReStart();
                if ((this.mainForm.ModuleComputerName != this.currentHostName) ||
                    (this.mainForm.DatabaseComputerName != this.currentDatabaseName))
                {
                    this.mainForm.ModuleComputerName = this.currentHostName;
                    this.mainForm.DatabaseComputerName = this.currentDatabaseName;
                }
            }
        }

        /// <summary>
        /// <para>Starts a new session and waits for it.</para>
        /// </summary>
        private void DisplaySessionLoginStatus()
        {
            this.lblStatus.Text = "Starting new session...";
            this.pbStatus.Visible = true;
            this.mainForm.StartSession();
            this.Cursor = Cursors.WaitCursor;
            this.mainForm.WaitForSession(30, this.pbStatus);
            this.Cursor = Cursors.Default;
            this.pbStatus.Visible = false;
        }

        #region Event Handlers
        /// <summary>
        /// Handles the KeyPress event of the input controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void InputControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (!this.LoggingIn && this.btnLogin.Enabled)
                {
                    // initiate the login routine
                    this.AttemptLogin();
                    e.Handled = true;
                }
            }
            else
            {
                // reset database name if user change Host Name
                var cmb = sender as ComboBox;
                if (cmb != null)
                    if (GWCommon.StringCompare(cmb.Name, this.cmbHost.Name))
                        this.tbDatabase.Text = String.Empty;
            }
        }

        /// <summary>
        /// Resets the database name when another host is selected.
        /// </summary>
        private void cmbHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tbDatabase.Text = String.Empty;
        }

        /// <summary>
        /// Handles the Activated event of the frmLogin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FormLogin_Activated(object sender, EventArgs e)
        {
            if (this.tbUserName.Text.Length > 0)
                this.tbPassword.Focus();
        }

        /// <summary>
        /// Show or hide the advanced options panel
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            this.ToggleAdvancedOptions();
        }

        private void InputControl_Enter(object sender, EventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null && tbox.Text.Length > 0)
                tbox.SelectAll();
        }

        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form's own DialogResult closes it (Mono reports that close as user closing too).
            if (e.CloseReason == CloseReason.UserClosing && this.LoggingIn && this.DialogResult == DialogResult.None)
            {
                e.Cancel = true;
                return;
            }

            // restore back to default
            if (this.Cursor != Cursors.Default)
                this.Cursor = Cursors.Default;
            this.ResetLoginConfiguration();
        }
        #endregion //Event Handlers
        #endregion //Event Handlers
    }
}

/*
 * Holds SQL Server connection settings (authentication type, server, instance, user name,
 * password) that a property grid can edit through the component-model attributes, moves them to
 * and from a module setting tree, and opens a SqlConnection built from them. The password passes
 * through the OnEncryptionRequest event: with a handler attached, LoadSettings asks it to decrypt
 * the stored value and GetSettings asks it to encrypt before storing, while with no handler the
 * text is used as is. Connect closes any live connection, builds a connection string from the
 * current fields and opens a new one; Validate can check the fields beforehand, and Dispose closes
 * an open connection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace GenWatchHelper
{
    /// <summary>
    /// Used for objects that configure/store database connections.
    /// </summary>
    public class DatabaseConnectionObject : IDisposable
    {
        /// <summary>
        /// GetSettings and LoadSettings store these as integers (Unknown 0, Windows 1, Sql 2), so
        /// reordering the members changes the meaning of saved settings.
        /// </summary>
        public enum AuthenticationTypes
        {
            Unknown,
            Windows,
            Sql
        }

        #region Private members

        /// <summary>
        /// Stays null until the first Connect, and each Connect call replaces it; Connected checks
        /// for null before reading State.
        /// </summary>
        private SqlConnection mConnection;
        /// <summary>
        /// Zero is Unknown, which Validate rejects and GetConnectionString treats like Windows
        /// authentication.
        /// </summary>
        private AuthenticationTypes mAuthenticationType = 0;
        private string mServerName;
        private string mInstance;
        private string mUserName;
        private string mPassword;

        #endregion

        #region Public members

        [Browsable(false)]
        public SqlConnection Connection
        {
            get
            {
                return mConnection;
            }
        }

        [Browsable(true), ReadOnly(false)]
        [DisplayName("Authentication Type")]
        [Description("Type of authentication to use when connecting to the database.")]
        [Category("Database")]
        public AuthenticationTypes AuthenticationType
        {
            get
            {
                return mAuthenticationType;
            }
            set
            {
                mAuthenticationType = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        [DisplayName("Server Name")]
        [Description("Name or IP Address of the SQL server.")]
        [Category("Database")]
        public string ServerName
        {
            get
            {
                return mServerName;
            }
            set
            {
                mServerName = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        [DisplayName("Instance Name")]
        [Description("Name of the SQL server instance.")]
        [Category("Database")]
        public string Instance
        {
            get
            {
                return mInstance;
            }
            set
            {
                mInstance = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        [DisplayName("User Name")]
        [Description("User name used to athenticate to the SQL server when using SQL authentication.")]
        [Category("Database")]
        public string UserName
        {
            get
            {
                return mUserName;
            }
            set
            {
                mUserName = value;
            }
        }

        [Browsable(true), ReadOnly(false)]
        [DisplayName("Password")]
        [Description("Password used to athenticate to the SQL server when using SQL authentication.")]
        [Category("Database")]
        public string Password
        {
            get
            {
                return mPassword;
            }
            set
            {
                mPassword = value;
            }
        }

        [Browsable(false)]
        public bool Connected
        {
            get
            {
                if (mConnection == null)
                {
                    return false;
                }
                // Any state other than Broken or Closed (for example Open, Connecting, Executing
                // or Fetching) counts as connected.
                return (!(mConnection.State == ConnectionState.Broken || mConnection.State == ConnectionState.Closed));
            }
        }

        #endregion

        /// <summary>
        /// After raising it, the code reads Successful and Result from the arguments, so a handler
        /// reports its outcome by setting those on the same object.
        /// </summary>
        public virtual event EventHandler<Genesis.EncryptionRequestArgs> OnEncryptionRequest;

        #region Constructor/destructor

        public DatabaseConnectionObject()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Loads database conneciton information from the specified module setting.
        /// </summary>
        /// <param name="mySettings"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool LoadSettings(ModuleSettingsHelper.Setting mySettings, ref string error)
        {
            // AuthenticationType is optional: if it is absent the property keeps its current
            // value. A FieldValue that is not numeric makes Convert.ToInt32 throw instead of
            // returning false.
            if (mySettings.GetChildSetting("AuthenticationType") != null)
            {
                ModuleSettingsHelper.Setting auth = mySettings.GetChildSetting("AuthenticationType");
                AuthenticationType = (AuthenticationTypes)Convert.ToInt32(auth.FieldValue);
            }
            // The remaining keys are required and are checked in order; the first missing key sets
            // error and returns false, leaving any fields read before it already assigned.
            if (mySettings.GetChildSetting("ServerName") != null)
            {
                ModuleSettingsHelper.Setting server = mySettings.GetChildSetting("ServerName");
                ServerName = server.FieldValue;
            }
            else
            {
                error = "Missing ServerName value.";
                return false;
            }
            if (mySettings.GetChildSetting("Instance") != null)
            {
                ModuleSettingsHelper.Setting instance = mySettings.GetChildSetting("Instance");
                Instance = instance.FieldValue;
            }
            else
            {
                error = "Missing Instance value.";
                return false;
            }
            if (mySettings.GetChildSetting("UserName") != null)
            {
                ModuleSettingsHelper.Setting user = mySettings.GetChildSetting("UserName");
                UserName = user.FieldValue;
            }
            else
            {
                error = "Missing UserName value.";
                return false;
            }
            if (mySettings.GetChildSetting("Password") != null)
            {
                ModuleSettingsHelper.Setting password = mySettings.GetChildSetting("Password");

                // With no handler attached, the stored text is taken as the plain password and the
                // method returns at once.
                if (OnEncryptionRequest == null)
                {
                    Password = password.FieldValue;
                    return true;
                }

                //Decrypt
                string sPassword = password.FieldValue;
                // An empty stored value skips the handler and leaves the password empty.
                if (sPassword == string.Empty)
                    Password = string.Empty;
                else
                {
                    Genesis.EncryptionRequestArgs encryptionArgs = new Genesis.EncryptionRequestArgs(Genesis.EncryptionRequestArgs.Actions.Decrypt, sPassword);
                    OnEncryptionRequest(this, encryptionArgs);

                    // A failed decryption yields an empty password rather than an error, and the
                    // method still returns true.
                    if (encryptionArgs.Successful)
                        Password = encryptionArgs.Result;
                    else
                        Password = string.Empty;
                }
            }
            else
            {
                error = "Missing Password value.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Serialize the local values of this object into the specified module setting
        /// </summary>
        /// <param name="mySettings"></param>
        public void GetSettings(ref ModuleSettingsHelper.Setting mySettings)
        {
            // The values are written under a nested DatabaseOptions child. An existing child is
            // reused; otherwise a new one is created with the parent's ModuleId and ID.
            // LoadSettings reads its keys straight from the setting it is given, so a round trip
            // hands it this child, not the parent.
            ModuleSettingsHelper.Setting databaseOptions = mySettings.GetChildSetting("DatabaseOptions");
            if (databaseOptions == null)
            {
                databaseOptions = new ModuleSettingsHelper.Setting(mySettings.ModuleId, mySettings.ID);
                databaseOptions.FieldName = "DatabaseOptions";
            }

            // The enum is stored as its integer text, e.g. Sql becomes "2", which LoadSettings
            // turns back with Convert.ToInt32.
            databaseOptions.UpdateChildSetting("AuthenticationType", ((int)AuthenticationType).ToString());
            databaseOptions.UpdateChildSetting("ServerName", ServerName);
            databaseOptions.UpdateChildSetting("Instance", Instance);
            databaseOptions.UpdateChildSetting("UserName", UserName);
            
            //Encrypt
            if (OnEncryptionRequest == null)
                databaseOptions.UpdateChildSetting("Password", Password);
            else if (Password == string.Empty)
                databaseOptions.UpdateChildSetting("Password", string.Empty);
            else
            {
                // If encryption fails, an empty string is stored, so a later LoadSettings reads
                // back an empty password.
                Genesis.EncryptionRequestArgs encryptionArgs = new Genesis.EncryptionRequestArgs(Genesis.EncryptionRequestArgs.Actions.Encrypt, Password);
                OnEncryptionRequest(this, encryptionArgs);
                if (encryptionArgs.Successful)
                    databaseOptions.UpdateChildSetting("Password", encryptionArgs.Result);
                else
                    databaseOptions.UpdateChildSetting("Password", string.Empty);
            }

            // Writes the child (new or reused) back under the parent's DatabaseOptions key.
            mySettings.UpdateChildSetting("DatabaseOptions", databaseOptions);
        }

        /// <summary>
        /// Attempts to open a connection to a SQL database using the current settings.  
        /// An exception will be thrown if UserName is blank when SqlAuth is selected.
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool Connect(ref string error)
        {
            // This is the only check made here: a missing SQL user name throws instead of being
            // reported through error. Other invalid settings surface as a failed Open.
            if (mAuthenticationType == AuthenticationTypes.Sql && string.IsNullOrEmpty(mUserName))
            {
                throw new Exception("Missing SQL user name");
            }
            
            // Errors while closing the old connection are swallowed so that they cannot stop the
            // new connection from being attempted.
            try
            {
                if (Connected)
                    CloseConnection();
            }
            catch { }

            // A fresh SqlConnection is built from the current property values each time, so
            // changes to the settings take effect on the next Connect.
            mConnection = new SqlConnection(GetConnectionString());
            try
            {
                mConnection.Open();
            }
            catch(Exception ex)
            {
                // On failure the message goes to error and the connection stays Closed, so the
                // Connected check below returns false.
                mConnection.Close();
                error = ex.Message;
            }

            // The result comes from the connection's state rather than from whether an exception
            // was caught.
            return this.Connected;
        }

        /// <summary>
        /// Assumes mConnection is not null; both callers reach it only after Connected is true.
        /// </summary>
        private void CloseConnection()
        {
            mConnection.Close();
            mConnection.Dispose();
        }

        /// <summary>
        /// Returns a string that can be used as the connectionString for a SqlConection
        /// using the current settings.
        /// </summary>
        /// <returns></returns>
        private string GetConnectionString()
        {
            SqlConnectionStringBuilder builder;

            // Any type other than Sql, including Unknown, builds a Windows-authentication
            // connection string.
            if (AuthenticationType == AuthenticationTypes.Sql)
            {
                builder = Database.GetSqlAuthConnectionStringBuilder(mServerName, mInstance, mUserName, mPassword, false, true);
            }
            else
            {
                builder = Database.GetWindowsAuthConnectionStringBuilder(mServerName, mInstance, false, true);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Verifies that Database attributes have been set properly.
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Validate(ref string msg)
        {
            // Every failed check is collected instead of stopping at the first. For example, Sql
            // with a blank server and blank user name gives the header line followed by two
            // entries.
            bool isValid = true;
            string tempMsg = string.Empty;

            if (this.AuthenticationType == AuthenticationTypes.Unknown)
            {
                tempMsg += "--- Authentication Type cannot be Unknown.\n";
            }
            if (string.IsNullOrEmpty(this.ServerName))
            {
                tempMsg += "--- Server Name cannot be blank.\n";
            }
            if (string.IsNullOrEmpty(this.Instance))
            {
                tempMsg += "--- Instance cannot be blank.\n";
            }
            if (this.AuthenticationType == AuthenticationTypes.Sql && string.IsNullOrEmpty(this.UserName))
            {
                tempMsg += "--- SQL User Name cannot be blank.\n";
            }
            if (tempMsg.Length > 0)
            {
                isValid = false;
                tempMsg = "-- Invalid Database Option(s):\n" + tempMsg;
                // Appends to msg rather than replacing it, so one message can gather the results
                // of several objects; msg is left untouched when all checks pass.
                msg += tempMsg;
            }

            return isValid;
        }
        #endregion

        /// <summary>
        /// Closes and disposes the connection only when Connected is true; nothing is done when no
        /// connection was ever opened.
        /// </summary>
        public void Dispose()
        {
            if (this.Connected)
            {
                CloseConnection();
            }
        }
    }
}

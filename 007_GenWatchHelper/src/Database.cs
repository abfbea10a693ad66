/*
 * Runs the GenWatch database's SQL text (built by Genesis.Database.ParamStatement) through
 * Genesis.SQLCore. The server comes from the GenWatch settings (DatabaseComputerName) until a
 * login (ValidateUser) names the server and the user; the database is "GW".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Genesis;

namespace GenWatchHelper
{
    /// <summary>
    /// Every statement method reads ServerName, UserName and Password afresh on each call. A
    /// successful ValidateUser therefore changes the target of all later calls, for the whole
    /// process.
    /// </summary>
    public static class Database
    {
        public const string GenWatchDatabaseName = "GW";

        /// <summary>
        /// Null means not set, and each read then falls back to the stored GenWatch setting. Any
        /// non-null value overrides the setting, even an empty string.
        /// </summary>
        private static string serverName;
        private static string userName;
        private static string password;

        public static string ServerName
        {
            get { return serverName ?? GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.DatabaseComputerName); }
            set { serverName = value; }
        }

        public static string UserName
        {
            get { return userName ?? GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.DatabaseUserName); }
            set { userName = value; }
        }

        public static string Password
        {
            get { return password ?? GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.DatabasePassword); }
            set { password = value; }
        }

        public static string GetConnectionString(bool pooled)
        {
            return GetConnectionString(ServerName, GenWatchDatabaseName, UserName, Password, pooled);
        }

        private static string GetConnectionString(string server, string database, string user, string pwd, bool pooled)
        {
            // A null or empty user picks Windows authentication and ignores pwd; any other user
            // gets SQL authentication with user and pwd. For example, UserName "" gives Integrated
            // Security=True.
            SqlConnectionStringBuilder builder = String.IsNullOrEmpty(user)
                ? GetWindowsAuthConnectionStringBuilder(server, database, pooled, true)
                : GetSqlAuthConnectionStringBuilder(server, database, user, pwd, pooled, true);
            return builder.ToString();
        }

        public static SqlConnectionStringBuilder GetSqlAuthConnectionStringBuilder(string server, string database, string user, string pwd, bool pooled, bool persistSecurityInfo)
        {
            SqlConnectionStringBuilder builder = GetConnectionStringBuilder(server, database, pooled, persistSecurityInfo);
            builder.UserID = user;
            builder.Password = pwd;
            return builder;
        }

        public static SqlConnectionStringBuilder GetWindowsAuthConnectionStringBuilder(string server, string database, bool pooled, bool persistSecurityInfo)
        {
            SqlConnectionStringBuilder builder = GetConnectionStringBuilder(server, database, pooled, persistSecurityInfo);
            // No user ID or password is set here, so the login is the Windows account that runs
            // the process.
            builder.IntegratedSecurity = true;
            return builder;
        }

        private static SqlConnectionStringBuilder GetConnectionStringBuilder(string server, string database, bool pooled, bool persistSecurityInfo)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.Pooling = pooled;
            builder.PersistSecurityInfo = persistSecurityInfo;
            // Tags the connection with the brand's product name, which the SQL Server reports as
            // the session's program name.
            builder.ApplicationName = AppBranding.Instance.AppName;
            return builder;
        }

        /// <summary>
        /// The reader closes its connection when it is closed; null when the statement failed.
        /// </summary>
        public static SqlDataReader ExecuteReader(string sql)
        {
            try
            {
                return SQLCore.ExecuteReader(sql, CommandType.Text, GetConnectionString(true));
            }
            catch (Exception)
            {
                // Any failure, of the connection or of the SQL, becomes null and the error is
                // dropped, so callers must test for null before reading.
                return null;
            }
        }

        public static int ExecuteNonQuery(string sql)
        {
            // Unlike ExecuteReader, this method catches no errors; they reach the caller, and
            // AppMain.ServiceExecuteNonQuery catches them there.
            return SQLCore.ExecuteNonQuery(sql, CommandType.Text, GetConnectionString(true));
        }

        public static int ExecuteNonQuery(string sql, SqlConnection connection)
        {
            // The caller owns the connection and its state; no connection string is built.
            return SQLCore.ExecuteNonQuery(sql, CommandType.Text, connection);
        }

        /// <summary>
        /// Runs the statement as the given Windows principal (EXECUTE AS LOGIN), so that the
        /// database records who made the change.
        /// </summary>
        public static int ExecuteNonQueryAs(string sql, string windowsPrincipal)
        {
            return SQLCore.ExecuteNonQueryAs(sql, CommandType.Text, GetConnectionString(true), windowsPrincipal);
        }

        public static object ExecuteScalar(string sql)
        {
            return SQLCore.ExecuteScalar(sql, CommandType.Text, GetConnectionString(true));
        }

        public static object ExecuteScalarAs(string sql, string windowsPrincipal)
        {
            return SQLCore.ExecuteScalarAs(sql, CommandType.Text, GetConnectionString(true), windowsPrincipal);
        }

        public static DataSet ExecuteDataSet(string sql, ref DataSet ds, string tableName)
        {
            // Runs against the GW database on ServerName; tableName names the table that the
            // results go into.
            return SQLCore.ExecuteDataset(sql, CommandType.Text, GetConnectionString(true), tableName, ref ds);
        }

        /// <summary>
        /// Runs the statement on another database (e.g. a GenGET database) as the current user.
        /// </summary>
        public static DataSet ExecuteDataSet(string server, string database, string sql, ref DataSet ds, string tableName)
        {
            // Reuses the stored UserName and Password on the other server, so an empty UserName
            // means Windows authentication there as well.
            return SQLCore.ExecuteDataset(sql, CommandType.Text, GetConnectionString(server, database, UserName, Password, true), tableName, ref ds);
        }

        /// <summary>
        /// Opens a connection as the user on the server. On success the user and server become
        /// the ones Database uses; on failure error holds "[number] message" of the SQL error.
        /// </summary>
        public static bool ValidateUser(string user, string pwd, string server, ref string error)
        {
            // The stored state changes only after the open succeeds, so a failed check leaves the
            // earlier server and user in place.
            if (!ValidateUser(user, pwd, server, GenWatchDatabaseName, ref error))
            {
                return false;
            }
            // Once set, all three fields are non-null, so this process no longer reads the stored
            // settings for them.
            ServerName = server;
            UserName = user;
            Password = pwd;
            return true;
        }

        public static bool ValidateUser(string user, string pwd, string server, string database, ref string error)
        {
            try
            {
                // Pooling is off so that Open makes a fresh login with these credentials rather
                // than taking an idle pooled connection; disposing closes the connection at once.
                using (SqlConnection connection = new SqlConnection(GetConnectionString(server, database, user, pwd, false)))
                {
                    connection.Open();
                }
                return true;
            }
            catch (SqlException ex)
            {
                // For example, SQL error number N with message M gives "[N] M".
                error = "[" + ex.Number + "] " + ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                // Other failures carry only the message, with no number.
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// True when the database on the server holds the table that marks a GenGET database.
        /// </summary>
        public static bool IsGenGETDatabase(string server, string database, string tableName)
        {
            Genesis.Database.ParamStatement ps = new Genesis.Database.ParamStatement();
            ps.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = {0}";
            // The table name is passed as the @table parameter, of type VarChar and length 128;
            // ps.ToString() gives the statement text that runs below.
            ps.Params.Add(new Genesis.Database.DbParam("@table", tableName, SqlDbType.VarChar, 128));
            try
            {
                // COUNT(*) counts matching tables in every schema, so a count of 1 or 2 gives true
                // and 0 gives false. Pooling is off for this one-off check.
                return Convert.ToInt32(SQLCore.ExecuteScalar(ps.ToString(), CommandType.Text, GetConnectionString(server, database, UserName, Password, false))) > 0;
            }
            catch (Exception)
            {
                // Any failure, such as an unreachable server or a refused login, reads as not a
                // GenGET database.
                return false;
            }
        }
    }
}

/*
 * Wraps ADO.NET command execution. setupCommand builds a SqlCommand for text or a stored
 * procedure, either opening a new connection from a connection string or attaching a connection
 * the caller passes in. The Execute methods then run that command as a reader, DataSet, DataTable,
 * row count or scalar. Overloads that take a connection string close the connection they opened
 * before returning, except the reader, which closes it when the reader is closed; overloads that
 * take a SqlConnection leave its lifetime to the caller. When a principal name is given, the "As"
 * variants place the command between EXECUTE AS and REVERT on the same connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Genesis
{
    public static class SQLCore
    {
        #region static private methods
        #region setupCommand  
        /// <summary>
        /// For text and stored procedures, the returned command sits on the connection opened here,
        /// and the caller then owns closing it.
        /// </summary>
        static public SqlCommand setupCommand(string queryText, CommandType type, string connectionString, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection con = new SqlConnection();
            try
            {
                con = new SqlConnection(connectionString);
                con.Open();
                // Text commands get CommandTimeout 0, which means no time limit. Stored procedures
                // keep the command created above, with the default timeout.
                if (type == CommandType.Text)
                {
                    cmd = new SqlCommand(queryText, con);
                    cmd.CommandTimeout = 0;
                }
                // Only Text and StoredProcedure are set up; for any other CommandType the empty
                // command is returned.
                if (type == CommandType.Text || type == CommandType.StoredProcedure)
                {
                    cmd.CommandText = queryText;
                    cmd.CommandType = type;
                    cmd.Connection = con;
                    if (parameters != null)
                    {
                        foreach (SqlParameter parameter in parameters)
                        {
                            // Null entries in the parameter array are skipped.
                            if (parameter != null)
                            {
                                if (parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input)
                                {
                                    // ADO.NET does not send an input parameter whose Value is
                                    // null, so null is replaced by DBNull.Value to pass SQL NULL
                                    // instead. Output and return-value parameters are left as they
                                    // are.
                                    if (parameter.Value == null)
                                    {
                                        parameter.Value = DBNull.Value;
                                    }
                                }
                                // A SqlParameter can belong to only one command's collection at a
                                // time, which is why the Execute methods clear Parameters after
                                // running.
                                cmd.Parameters.Add(parameter);
                            }
                        }
                    }
                }

            }
            catch
            {
                // On any failure the connection opened here is disposed before the exception is
                // rethrown, so the caller never receives a connection from a failed setup.
                con.Dispose();
                throw;
            }
            return cmd;
        }

        /// <summary>
        /// Same setup as the overload above, but on a connection the caller supplies. It does not
        /// open that connection, so running the result with ExecuteNonQuery or ExecuteScalar needs
        /// it already open.
        /// </summary>
        static public SqlCommand setupCommand(string queryText, CommandType type, SqlConnection aConnection, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand();

            try
            {
                if (type == CommandType.Text)
                {
                    cmd = new SqlCommand(queryText, aConnection);
                    cmd.CommandTimeout = 0;
                }
                if (type == CommandType.Text || type == CommandType.StoredProcedure)
                {
                    cmd.CommandText = queryText;
                    cmd.CommandType = type;
                    cmd.Connection = aConnection;
                    if (parameters != null)
                    {
                        foreach (SqlParameter parameter in parameters)
                        {
                            if (parameter != null)
                            {
                                if (parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input)
                                {
                                    if (parameter.Value == null)
                                    {
                                        parameter.Value = DBNull.Value;
                                    }
                                }
                                cmd.Parameters.Add(parameter);
                            }
                        }
                    }
                }

            }
            catch
            {
                // On failure the caller's connection is closed and disposed before the exception
                // is rethrown, so the caller cannot go on using it.
                if (aConnection.State != ConnectionState.Closed)
                {
                    aConnection.Close();
                }
                aConnection.Dispose();
                throw;
            }
            return cmd;
        }

        /// <summary>
        /// Switches the connection's security context to the given login. An empty name, or a
        /// connection that is not open, does nothing. The new context lasts until Revert runs on
        /// the same connection.
        /// </summary>
        public static void ExecuteAs(string User, SqlConnection aConnection)
        {
            if (!String.IsNullOrEmpty(User))
            {
                // The login is added as a parameter named LOGIN on a ParamStatement, and the
                // statement's ToString output is what runs as plain text.
                Genesis.Database.ParamStatement nstmt = new Genesis.Database.ParamStatement();
                nstmt.CommandText = "EXECUTE AS LOGIN = {0}";
                nstmt.Params.Add("LOGIN", User,SqlDbType.VarChar,4000);


                if (aConnection.State == ConnectionState.Open)
                { 
                    ExecuteNonQuery(nstmt.ToString() , CommandType.Text, aConnection);
                }
            }
        }

        /// <summary>
        /// Runs REVERT to return the connection to the context it had before the last EXECUTE AS,
        /// so it must be given the same connection that ExecuteAs used.
        /// </summary>
        public static void Revert(SqlConnection sqlCon)
        {
            SqlCommand cmd = new SqlCommand("REVERT", sqlCon);
            cmd.ExecuteScalar();
        }


        #endregion setupCommand
        #endregion

        #region ExecuteReader
        static public SqlDataReader ExecuteReader(string queryText, CommandType type, string connectionString)
        {
            return SQLCore.ExecuteReader(queryText, type, connectionString, null);
        }

        /// <summary>
        /// The reader is opened with CloseConnection, so closing the reader is what closes the
        /// connection that setupCommand opened, and the caller must close it. If execution fails,
        /// the connection is closed here before the exception is rethrown.
        /// </summary>
        static public SqlDataReader ExecuteReader(string queryText, CommandType type, string connectionString, SqlParameter[] parameters)
        {
            SqlDataReader reader;
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connectionString, parameters);
            try
            {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                cmd.Connection.Close();
                throw;
            }
            // allOutput stays true only when every parameter is Input. Only then are the
            // parameters cleared, so output, input-output and return-value parameters stay
            // readable through the caller's array after the reader is closed.
            bool allOutput = true;
            foreach (SqlParameter param in cmd.Parameters)
            {
                if (param.Direction != ParameterDirection.Input)
                {
                    allOutput = false;
                }
            }
            if (allOutput)
            {
                cmd.Parameters.Clear();
            }
            return reader;
        }


        /// <summary>
        /// The caller's connection must be open, and because of CloseConnection, closing the
        /// returned reader also closes that connection.
        /// </summary>
        static public SqlDataReader ExecuteReader(string queryText, CommandType type, SqlConnection connection)
        {
            SqlDataReader reader;
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connection, null);
            reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return reader;
        }

        /// <summary>
        /// Unlike ExecuteReader on a connection, closing this reader leaves the connection open for
        /// further commands; closing the connection stays with the caller.
        /// </summary>
        static public SqlDataReader ExecuteReaderWithoutClose(string queryText, CommandType type, SqlConnection connection)
        {
            SqlDataReader reader;
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connection, null);
            reader = cmd.ExecuteReader(CommandBehavior.Default); //Keeps the connection open.
            return reader;
        }

        #endregion ExecuteReader

        #region ExecuteDataset
        //Basic

        static public DataSet ExecuteDataset(string queryText, CommandType type, string connectionString)
        {
            return SQLCore.ExecuteDataset(queryText, type, connectionString, null);
        }
        //with parameters
        static public DataSet ExecuteDataset(string queryText, CommandType type, string connectionString, SqlParameter[] parameters)
        {
            // The connection is already open, so Fill leaves it open; the finally block closes it
            // whether or not Fill succeeds.
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connectionString, parameters);
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                try
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cmd.Parameters.Clear();
                    return ds;
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
        }

        //Basic with data set inserted
        static public DataSet ExecuteDataset(string queryText, CommandType type, string connectionString, string tableName, ref DataSet ds)
        {
            return SQLCore.ExecuteDataset(queryText, type, connectionString, tableName, ref ds, null);
        }
        //with parameters with data set inserted
        static public DataSet ExecuteDataset(string queryText, CommandType type, string connectionString, string tableName, ref DataSet ds, SqlParameter[] parameters)
        {
            // A null ds is replaced by a new DataSet, which is also written back through the ref
            // argument. Otherwise the results are filled into the table tableName of the caller's
            // set, alongside any tables it already holds.
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connectionString, parameters);
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                try
                {
                    if (ds == null)
                    {
                        ds = new DataSet();
                    }
                    da.Fill(ds, tableName);
                    cmd.Parameters.Clear();
                    return ds;
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
        }
        #endregion #region ExecuteDataset

        #region ExecuteDataTable
        //Basic
        static public DataTable ExecuteDataTable(string queryText, CommandType type, string connectionString)
        {
            return SQLCore.ExecuteDataTable(queryText, type, connectionString, null);
        }

        //with parameters
        static public DataTable ExecuteDataTable(string queryText, CommandType type, string connectionString, SqlParameter[] parameters)
        {
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connectionString, parameters);
            try
            {
                return SQLCore.ExecuteDataTable(cmd);
            }
            finally
            {
                cmd.Connection.Close();
            }
        }

        //with a prepared command
        static public DataTable ExecuteDataTable(SqlCommand aCommand)
        {
            // This overload does not close the connection. If the command's connection is closed,
            // Fill opens and closes it itself; if it is open, it stays open for the caller.
            using (SqlDataAdapter da = new SqlDataAdapter(aCommand))
            {
                DataTable table = new DataTable();
                da.Fill(table);
                aCommand.Parameters.Clear();
                return table;
            }
        }

        #endregion ExecuteDataTable

        #region ExecuteNonQuery
        /// <summary>
        /// Delegates with an empty principal, so no EXECUTE AS is issued.
        /// </summary>
        static public int ExecuteNonQuery(string queryText, CommandType type, string connectionString)
        {
            return ExecuteNonQueryAs(queryText, type, connectionString, String.Empty, null);
        }

        static public int ExecuteNonQuery(string queryText, CommandType type, string connectionString, SqlParameter[] parameters)
        {
            return ExecuteNonQueryAs(queryText, type, connectionString, String.Empty, parameters);
        }

        static public int ExecuteNonQueryAs(string queryText, CommandType type, string connectionString, string windowsPrincipal)
        {
            return ExecuteNonQueryAs(queryText, type, connectionString, windowsPrincipal, null);
        }

        static public int ExecuteNonQueryAs(string queryText, CommandType type, string connectionString, string windowsPrincipal, SqlParameter[] parameters)
        {
            // The connection is opened by setupCommand and is closed in the finally block even if
            // execution throws.
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connectionString, parameters);
            try
            {
                return ExecuteNonQueryAs(cmd, windowsPrincipal);
            }
            finally
            {
                cmd.Connection.Close();
            }
        }

        static public int ExecuteNonQueryAs(SqlCommand aCommand, string windowsPrincipal)
        {
            // Opening the connection first matters, because ExecuteAs skips without notice any
            // connection that is not open.
            if (aCommand.Connection.State != ConnectionState.Open)
            {
                aCommand.Connection.Open();
            }
            if (!String.IsNullOrEmpty(windowsPrincipal))
            {
                ExecuteAs(windowsPrincipal, aCommand.Connection);
            }

            int retVal = 0;
            // Returns the number of rows affected. ADO.NET reports -1 for statements other than
            // INSERT, UPDATE and DELETE, or when SET NOCOUNT ON suppresses the counts.
            retVal = aCommand.ExecuteNonQuery();
            // REVERT runs after the command returns, restoring the original context on this
            // connection.
            if (!String.IsNullOrEmpty(windowsPrincipal))
            {
                Revert(aCommand.Connection);
            }
            aCommand.Parameters.Clear();
            return retVal;
        }


        static public int ExecuteNonQuery(string queryText, CommandType type, SqlConnection connection)
        {
            return ExecuteNonQuery(queryText, type, connection, null);
        }

        /// <summary>
        /// The caller's connection must already be open, and it stays open afterward.
        /// </summary>
        static public int ExecuteNonQuery(string queryText, CommandType type, SqlConnection connection, SqlParameter[] parameters)
        {
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connection, parameters);
            int retVal = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return retVal;
        }

        static public int ExecuteNonQueryWithException(string queryText, CommandType type, SqlConnection connection, SqlParameter[] parameters)
        {
           
            // An empty or null query returns -1 without creating a command or touching the
            // connection.
            if (String.IsNullOrEmpty(queryText))
            {
                return -1;
            }
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connection, parameters);
            int retVal = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return retVal;
        }

        #endregion ExecuteNonQuery

        #region ExecuteScalar
        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        static public object ExecuteScalar(string queryText, CommandType type, string connectionString)
        {
            return ExecuteScalarAs(queryText, type, connectionString, String.Empty);
        }

        static public object ExecuteScalar(string queryText, CommandType type, string connectionString, SqlParameter[] parameters)
        {
            return ExecuteScalarAs(queryText, type, connectionString, String.Empty, parameters);
        }

        static public object ExecuteScalarAs(string queryText, CommandType type, string connectionString, string windowsPrincipal)
        {
            return ExecuteScalarAs(queryText, type, connectionString, windowsPrincipal, null);
        }

        static public object ExecuteScalarAs(string queryText, CommandType type, string connectionString, string windowsPrincipal, SqlParameter[] parameters)
        {
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connectionString, parameters);
            try
            {
                return ExecuteScalarAs(cmd, windowsPrincipal);
            }
            finally
            {
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// The command's connection must already be open: ExecuteAs skips a closed connection, and
        /// ExecuteScalar requires an open one. Unlike ExecuteNonQueryAs, this method does not open
        /// the connection itself.
        /// </summary>
        static public Object ExecuteScalarAs(SqlCommand aCommand, String windowsPrincipal)
        {
            if (!String.IsNullOrEmpty(windowsPrincipal))
            {
                ExecuteAs(windowsPrincipal, aCommand.Connection);
            }
            Object result = aCommand.ExecuteScalar();
            if (!String.IsNullOrEmpty(windowsPrincipal))
            {
                SQLCore.Revert(aCommand.Connection); ;
            }
            aCommand.Parameters.Clear();

            return result;
        }

        static public object ExecuteScalar(string queryText, CommandType type, SqlConnection connection)
        {
            return ExecuteScalarAs(queryText, type, connection, String.Empty, null);
        }

        static public object ExecuteScalar(string queryText, CommandType type, SqlConnection connection, SqlParameter[] parameters)
        {
            return ExecuteScalarAs(queryText, type, connection, String.Empty, parameters);
        }

        /// <summary>
        /// Same sequence as the command-based overload, run on the caller's open connection, which
        /// is left open afterward.
        /// </summary>
        static public object ExecuteScalarAs(string queryText, CommandType type, SqlConnection connection, String windowsPrincipal, SqlParameter[] parameters)
        {
            SqlCommand cmd = SQLCore.setupCommand(queryText, type, connection, parameters);
            if (!String.IsNullOrEmpty(windowsPrincipal))
            {
                ExecuteAs(windowsPrincipal, cmd.Connection);
            }
            Object retVal = cmd.ExecuteScalar();
            if (!String.IsNullOrEmpty(windowsPrincipal))
            {
                Revert(cmd.Connection);
            }
            cmd.Parameters.Clear();
            return retVal;
        }
        #endregion ExecuteScalar
        
    }
}

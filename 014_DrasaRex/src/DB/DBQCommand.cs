/*
 * Holds a SQL statement and its parameters in serializable form and runs it against a connection
 * string. CreateCommand turns it back into a SqlCommand. Execute returns false when the server
 * cannot be reached, and rethrows a statement error while the connection stays open, which lets a
 * queue tell a retry from a discard. ToString renders the parameters as SQL comments above the
 * text, for error logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DrasaRex.DB
{
    /// <summary>
    /// A SQL command of the DB queue: the text, its type and its parameters, kept in a
    /// serializable form so that it can wait on disk for the server.
    /// </summary>
    [Serializable]
    public class DBQCommand : DBQItem
    {
        private CommandType fCommandType = CommandType.Text;
        private string fCommandText;
        private List<DBQParameter> fParameters = new List<DBQParameter>();

        public DBQCommand(bool immediate) : base(immediate)
        {
        }

        public DBQCommand(bool immediate, SqlCommand command) : base(immediate)
        {
            fCommandType = command.CommandType;
            fCommandText = command.CommandText;
            // Only the name and value are copied. Type, size and direction are lost, so
            // CreateCommand leaves the type to AddWithValue's inference from the value.
            foreach (SqlParameter p in command.Parameters) fParameters.Add(new DBQParameter(p.ParameterName, p.Value));
        }

        public CommandType CommandType
        {
            get { return fCommandType; }
            set { fCommandType = value; }
        }

        public string CommandText
        {
            get { return fCommandText; }
            set { fCommandText = value; }
        }

        public List<DBQParameter> Parameters { get { return fParameters; } }

        /// <summary>
        /// The SqlCommand of this item on an open connection.
        /// </summary>
        public SqlCommand CreateCommand(SqlConnection connection)
        {
            SqlCommand c = new SqlCommand(fCommandText, connection);
            c.CommandType = fCommandType;
            // A null value is sent as DBNull, because ADO.NET treats a null parameter value as not
            // supplied.
            foreach (DBQParameter p in fParameters) c.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
            return c;
        }

        public override bool Execute(String connectstring)
        {
            using (SqlConnection connection = new SqlConnection(connectstring))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception)
                {
                    return false;
                }
                try
                {
                    using (SqlCommand c = CreateCommand(connection)) c.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // If the connection is still open, the statement itself failed and the
                    // exception is rethrown. Otherwise the link broke, so the pooled connections
                    // are cleared and false lets the item be retried.
                    if (connection.State == ConnectionState.Open) throw;
                    SqlConnection.ClearPool(connection);
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DBQParameter p in fParameters)
            {
                // A byte array is shown as a hex literal: the bytes 0A and FF give 0x0AFF.
                object v = p.Value is byte[] ? "0x" + BitConverter.ToString((byte[])p.Value).Replace("-", "") : p.Value;
                sb.AppendLine("-- " + p.Name + " = " + v);
            }
            sb.Append(fCommandText);
            return sb.ToString();
        }
    }
}

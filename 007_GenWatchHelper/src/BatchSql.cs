/*
 * Queues SQL statements and runs them on one SqlConnection in groups of BatchAmount. BatchQuery
 * adds each statement; once BatchAmount calls have come in and DatabaseDown is false, it opens or
 * repairs the connection and executes full groups while enough statements are queued. The queue is
 * trimmed from its oldest end so that it stays near a maximum size. In non-pooled mode the
 * connection is closed after each flush, and Dispose closes it in either mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Genesis.Database;

using GenWatchPacketClasses;

namespace GenWatchHelper
{
    public class BatchSql
    {
        #region Private Variables

        /// <summary>
        /// Created on first flush; CloseConnection sets it back to null so the next flush opens a
        /// new one.
        /// </summary>
        private SqlConnection Connection;
        private bool UsePooledConnection;
        private ErrorHandler myErrorHandler;
        /// <summary>
        /// Counts the non-empty statements received since the last completed flush attempt;
        /// reaching BatchAmount starts a flush.
        /// </summary>
        private int BatchCount;
        private List<string> SqlCommands;
        /// <summary>
        /// Time of the last executed batch, used to measure the interval for the rate figures. It
        /// starts at DateTime.MinValue.
        /// </summary>
        private DateTime BatchTime;
        private double TotalBatchSeconds;
        private double UpdatesPerSecond;
        private double PacketsPerSecond;
        private int TotalPacketsThisBatch;
        /// <summary>
        /// Counts the statements received since the last executed batch.
        /// </summary>
        private int InPacketCount;
        #endregion
        #region Public Varaibles

        public int BatchAmount;
        /// <summary>
        /// Set by callers; this class only reads it. While it is true, each flush point discards
        /// the queue instead of running it.
        /// </summary>
        public bool DatabaseDown;
        #endregion
  
        #region Constructors

        public BatchSql(ErrorHandler errorHandler, bool usePooledConnection, int batchAmount)
        {
            myErrorHandler = errorHandler;
            UsePooledConnection = usePooledConnection;
            SqlCommands = new List<string>();

            BatchAmount = batchAmount;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Empty or null SQL is ignored and returns true. It returns false only when opening the
        /// connection or executing a batch throws; the exception is logged together with the SQL of
        /// the failing batch. On that path BatchCount is not reset, so the next call tries to flush
        /// again.
        /// </summary>
        public bool BatchQuery(string sql, string error)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return true;
            }

            InPacketCount++;

            BatchCount++;

            // For example, a BatchAmount of 500 gives 1000, which is raised to 2000, and a
            // BatchAmount of 1500 gives 3000. Trimming runs before the Add, so the queue can reach
            // the limit plus one.
            int maxCount = BatchAmount * 2; //2x batch amount
            if (maxCount < 2000)
                maxCount = 2000;//but no less than 2000

            while (SqlCommands.Count > maxCount)
            {
                SqlCommands.RemoveAt(0);
            }
            SqlCommands.Add(sql);

            if (BatchCount >= BatchAmount)
            {
                if (DatabaseDown == false)
                {
                    ParamStatementBatch batch = new ParamStatementBatch();

                    try
                    {
                        if (Connection == null)
                        {
                            Connection = new SqlConnection(Database.GetConnectionString(UsePooledConnection));
                            Connection.Open();
                        }

                        if (Connection.State == ConnectionState.Broken)
                        {
                            Connection.Close();
                            Connection.Dispose();
                            Connection = null;

                            Connection = new SqlConnection(Database.GetConnectionString(UsePooledConnection));
                            Connection.Open();
                        }

                        if (Connection.State == ConnectionState.Closed)
                        {
                            Connection.Open();
                        }

                        // While the connection is busy, it returns without resetting BatchCount,
                        // so the queued statements wait and the next call tries again.
                        if ((Connection.State == ConnectionState.Connecting) ||
                            (Connection.State == ConnectionState.Executing) ||
                            (Connection.State == ConnectionState.Fetching))
                        {
                            return true;
                        }

                        if (Connection.State == ConnectionState.Open)
                        {
                            // Runs only whole groups. With a BatchAmount of 100 and 250 statements
                            // queued, two batches run and 50 statements stay queued for a later
                            // flush.
                            while (SqlCommands.Count >= BatchAmount)
                            {
                                batch = new ParamStatementBatch();
                                for (int i = 0; i < BatchAmount; i++)
                                {
                                    batch.AddToBatch(SqlCommands[0]);
                                    SqlCommands.RemoveAt(0);
                                }
                                Database.ExecuteNonQuery(batch.ToString(), Connection);

                                DateTime temp = BatchTime;
                                BatchTime = DateTime.Now;
                                // A zero or negative interval is treated as one second to avoid
                                // dividing by zero. The first batch measures from
                                // DateTime.MinValue, so its rates come out near zero.
                                TotalBatchSeconds = (BatchTime - temp).TotalSeconds;
                                if (TotalBatchSeconds <= 0)
                                    TotalBatchSeconds = 1;

                                UpdatesPerSecond = (BatchCount / TotalBatchSeconds);
                                PacketsPerSecond = (InPacketCount / TotalBatchSeconds);
                                TotalPacketsThisBatch = InPacketCount;
                                InPacketCount = 0;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = string.Empty;
                        if ((batch != null) && (batch.Count > 0))
                        {
                            message += "\nSQL:\n" + batch.ToString();
                        }

                        // Logging Error
                        myErrorHandler.LogError(MethodInfo.GetCurrentMethod(), "GenWatchHelper->BatchSql->BatchQuery", ex, message, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);

                        return false;
                    }
                }

                // Reached after a flush attempt that did not throw, including when DatabaseDown
                // skipped the flush.
                BatchCount = 0;

                if (DatabaseDown)
                    SqlCommands.Clear();

                if (UsePooledConnection == false)
                {
                    CloseConnection();
                }
            }

            return true;
        }

        public void Dispose()
        {
            CloseConnection();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Closes the connection only if it is open, but always disposes it and clears the field.
        /// This makes the next flush build a fresh connection from Database.GetConnectionString.
        /// </summary>
        private void CloseConnection()
        {
            if (Connection != null)
            {
                if (Connection.State == ConnectionState.Open)
                {
                    Connection.Close();
                }

                Connection.Dispose();
                Connection = null;
            }
        }
        #endregion
    }
}

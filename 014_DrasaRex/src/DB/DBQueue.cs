using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DrasaRex.Collections;

namespace DrasaRex.DB
{
    /// <summary>
    /// The SQL work queue of a module. The Execute functions run a command at once on the
    /// connection of DbCommand. A command that cannot reach the server is queued (Enqueue):
    /// the queue keeps it (on disk, in Queue.StoragePath, when closed) and its workers, up to
    /// MaxConnections, run it when the server answers. A statement that fails is written with
    /// its parameters to SyntaxErrorFile and dropped.
    /// </summary>
    public class DBQueue : Component
    {
        private HugeQueue fQueue = new HugeQueue();
        private SqlCommand fDbCommand;
        private string fSyntaxErrorFile;
        private bool fVerboseTracing;
        private volatile bool fDBPause;
        private int fMaxConnections = 1;
        private int fWatchDogTimeoutMS = 60000;
        private List<Thread> fWorkers = new List<Thread>();
        private volatile bool fDone = true;

        public DBQueue()
        {
        }

        public DBQueue(IContainer container)
        {
            container.Add(this);
        }

        #region Properties
        public HugeQueue Queue { get { return fQueue; } }

        /// <summary>
        /// The command whose Connection holds the connection string of the server.
        /// </summary>
        public SqlCommand DbCommand
        {
            get { return fDbCommand; }
            set { fDbCommand = value; }
        }

        public string SyntaxErrorFile
        {
            get { return fSyntaxErrorFile; }
            set { fSyntaxErrorFile = value; }
        }

        public bool VerboseTracing
        {
            get { return fVerboseTracing; }
            set { fVerboseTracing = value; }
        }

        /// <summary>
        /// While true the workers leave the queued commands waiting.
        /// </summary>
        public bool DBPause
        {
            get { return fDBPause; }
            set { fDBPause = value; }
        }

        public int MaxConnections
        {
            get { return fMaxConnections; }
            set { fMaxConnections = value; }
        }

        /// <summary>
        /// How long a command may run before it is given up (its command timeout).
        /// </summary>
        public int WatchDogTimeoutMS
        {
            get { return fWatchDogTimeoutMS; }
            set { fWatchDogTimeoutMS = value; }
        }

        private string ConnectionString
        {
            get { return fDbCommand != null && fDbCommand.Connection != null ? fDbCommand.Connection.ConnectionString : null; }
        }
        #endregion

        /// <summary>
        /// Loads the commands kept on disk and starts the workers.
        /// </summary>
        public void Open(bool pause, string connectionString)
        {
            Close();
            fDBPause = pause;
            if (!string.IsNullOrEmpty(connectionString)) fDbCommand.Connection.ConnectionString = connectionString;
            fQueue.Open();
            fDone = false;
            for (int i = 0; i < Math.Max(1, fMaxConnections); i++)
            {
                Thread t = new Thread(new ThreadStart(Worker));
                t.IsBackground = true;
                t.Name = "DBQueue " + i;
                fWorkers.Add(t);
                t.Start();
            }
        }

        /// <summary>
        /// Stops the workers and keeps what is still queued on disk.
        /// </summary>
        public void Close()
        {
            if (fDone) return;
            fDone = true;
            foreach (Thread t in fWorkers) t.Join();
            fWorkers.Clear();
            fQueue.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public void Enqueue(DBQCommand command)
        {
            if (fVerboseTracing) Trace.WriteLine("DBQueue enqueue: " + command.CommandText);
            fQueue.Enqueue(command);
        }

        public int ExecuteNonQuery(DBQCommand command)
        {
            object n = Run(command, true, delegate(SqlCommand c) { return c.ExecuteNonQuery(); });
            return n == null ? -1 : (int)n;
        }

        public object ExecuteScalar(DBQCommand command)
        {
            return Run(command, false, delegate(SqlCommand c) { return c.ExecuteScalar(); });
        }

        public IDataReader ExecuteReader(DBQCommand command)
        {
            return (IDataReader)Run(command, false, delegate(SqlCommand c) { return c.ExecuteReader(CommandBehavior.CloseConnection); });
        }

        private object Run(DBQCommand command, bool queueWhenUnreachable, Func<SqlCommand, object> run)
        {
            if (fVerboseTracing) Trace.WriteLine("DBQueue execute: " + command.CommandText);
            SqlConnection connection = new SqlConnection(ConnectionString);
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                connection.Dispose();
                Trace.WriteLine("DBQueue: the server cannot be reached: " + ex.Message);
                if (queueWhenUnreachable) Enqueue(command);
                return null;
            }
            bool keepOpen = false;
            try
            {
                using (SqlCommand c = command.CreateCommand(connection))
                {
                    c.CommandTimeout = Math.Max(1, fWatchDogTimeoutMS / 1000);
                    object result = run(c);
                    keepOpen = result is IDataReader;
                    return result;
                }
            }
            catch (Exception ex)
            {
                if (connection.State == ConnectionState.Open)
                {
                    WriteSyntaxError(command, ex);
                    return null;
                }
                // The connection broke (the server went away): the command waits in the queue.
                SqlConnection.ClearPool(connection);
                Trace.WriteLine("DBQueue: the connection to the server broke: " + ex.Message);
                if (queueWhenUnreachable) Enqueue(command);
                return null;
            }
            finally
            {
                if (!keepOpen) connection.Dispose();
            }
        }

        private void Worker()
        {
            while (!fDone)
            {
                if (fDBPause || fQueue.WaitforCount(200) == 0)
                {
                    if (fDBPause) Thread.Sleep(200);
                    continue;
                }
                object item;
                lock (fQueue)
                {
                    if (fQueue.Count == 0) continue;
                    item = fQueue.Dequeue();
                }
                try
                {
                    if (fVerboseTracing) Trace.WriteLine("DBQueue run queued: " + item);
                    if (!((IDBExecuteItem)item).Execute(ConnectionString))
                    {
                        fQueue.Enqueue(item);
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    WriteSyntaxError(item, ex);
                }
            }
        }

        private void WriteSyntaxError(object command, Exception ex)
        {
            Trace.WriteLine("DBQueue: statement failed: " + ex.Message);
            if (string.IsNullOrEmpty(fSyntaxErrorFile)) return;
            lock (this)
            {
                File.AppendAllText(fSyntaxErrorFile, "-- " + DateTime.Now.ToString("s") + " " + ex.Message.Replace(Environment.NewLine, " ")
                    + Environment.NewLine + command + Environment.NewLine + "GO" + Environment.NewLine);
            }
        }
    }
}

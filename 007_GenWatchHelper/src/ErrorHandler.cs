/*
 * Queues error reports from any caller and writes them to a Windows event log from one background
 * thread, limiting how often the same error is reported. LogError wraps each report in a
 * GenWatchError and enqueues it. LogThreadExecute dequeues each report and groups it with earlier
 * reports that share the calling method's name and header. It then passes the report to
 * GWCommon.LogEvent with the event log and the optional GenericPacketsOut queue. Failures inside
 * the handler itself, and a queue that grows past 500 entries, are appended to a GenWatch.err text
 * file instead, and Dispose stops the thread and releases the event log.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Genesis;
using Genesis.Collections;
using System.Reflection;
using System.IO;
using System.Security;
using GenWatchPacketClasses;



namespace GenWatchHelper
{
    /// <summary>
    /// One instance owns one event log, one queue and one logging thread, and the thread is started
    /// by the constructor.
    /// </summary>
    public class ErrorHandler
    {
        /// <summary>
        /// Set only by the constructor that takes a ThreadQueue, otherwise null; it is handed by
        /// reference to every LogEvent call.
        /// </summary>
        ThreadQueue GenericPacketsOut;
        private string ModuleName;
        public string InstanceName;

        /// <summary>
        /// Created in Initialize and disposed in Dispose.
        /// </summary>
        EventLog alog;

        Thread logThread;
        /// <summary>
        /// Shared between callers of LogError, which enqueue, and the log thread, which dequeues;
        /// Initialize replaces it with a fresh queue.
        /// </summary>
        ThreadQueue logThreadQueue = new ThreadQueue();
        /// <summary>
        /// Loop flag checked by the log thread; passed by reference to GWCommon.AbortThread when
        /// the thread is stopped.
        /// </summary>
        bool logThreadShouldLive = true;
        /// <summary>
        /// A key may be logged normally this many times per interval; the next occurrence triggers
        /// the one-time overflow notice.
        /// </summary>
        int ErrorCountThreshold = 2;
        /// <summary>
        /// Length in seconds of a suppression interval, and also the idle age after which a key is
        /// dropped from the table.
        /// </summary>
        int ErrorTimeThreshold = 60;

        public ErrorHandler( string modulename)
        {
            Initialize(modulename);
        }
        /// <summary>
        /// The queue is stored so that every entry the log thread writes is also handed to
        /// GWCommon.LogEvent together with it.
        /// </summary>
        public ErrorHandler(ref ThreadQueue gpo, string modulename)
        {
            GenericPacketsOut = gpo;
            Initialize(modulename);

        }
        /// <summary>
        /// Shared setup for both constructors: records the module name, creates the event log under
        /// "GenWatch", then creates, names and starts the log thread.
        /// </summary>
        private void Initialize(string modulename)
        {
            ModuleName = modulename;
            alog = GWCommon.CreateEventLog(modulename, "GenWatch");

            this.logThreadQueue = new ThreadQueue();

            // Stops a previous log thread, if one exists, before a new one takes its place.
            if (this.logThread != null)
            {
                GWCommon.AbortThread(this.logThread, ref this.logThreadShouldLive);
            }

            ThreadStart Start = new ThreadStart(this.LogThreadExecute);
            this.logThread = new Thread(Start);
            // The managed thread id is appended so several handlers for the same module get
            // distinct thread names.
            this.logThread.Name = modulename + "_ErrorHandlerLogThread_" + this.logThread.ManagedThreadId;
            this.logThreadShouldLive = true;

            // If Start throws one of these, construction still completes, but no thread dequeues
            // the entries that LogError adds.
            try
            {
                this.logThread.Start();
            }
            catch (ThreadStateException) { }
            catch (SecurityException) { }
            catch (OutOfMemoryException) { }
        }
        /// <summary>
        /// Returns the caller's current stack, formatted in the same way as an exception's trace.
        /// </summary>
        public static string GetStackTraceMessage()
        {
            // Skips one frame so this method is not part of the trace; true asks for file and line
            // information where it is available.
            return BuildStackTraceOutput(new StackTrace(1, true).ToString());
        }
        public static string GetStackTraceMessage(Exception x)
        {
            // An exception that was never thrown has a null StackTrace, so the empty string is
            // returned and callers add no trace section.
            return x.StackTrace == null ? string.Empty : BuildStackTraceOutput(x.StackTrace);
        }
        private static string BuildStackTraceOutput(string stackTrace)
        {
            string msg = "\n\nStacktrace: ";

            // STIG V-6166
            msg += "Stacktrace omitted (STIG V-6166)";

            // The raw trace text is not appended as it is; only the string returned by the Ciphers
            // call follows the Error Code heading.
            msg += "\n\nError Code:\n" + Ciphers.Obfuscate(stackTrace);
            return msg;
        }
        /// <summary>
        /// Log an error message to the event log
        /// </summary>
        /// <param name="callingMethod">Normally this will be System.Reflection.MethodBase.GetCurrentMethod(). Used to tell us where the error occured. Cannot be null</param>
        /// <param name="errorHeader">This is a string that is added to the beginning of the message.  
        /// Normally used to identify where the error occured.  (ie MyClass.MyMethod())</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="errorLevel">SysLogLevels.</param>
        public void LogError(MethodBase callingMethod, string errorHeader, string errorMessage, SysLogPacket.SysLogLevels errorLevel)
        {
            GenWatchError ge = new GenWatchError(callingMethod, errorHeader, errorMessage, errorLevel);
            logThreadQueue.Enqueue(ge);

            // Bounds the queue when the log thread falls behind or is not running: the overflow is
            // noted in GenWatch.err and entries are dequeued and discarded until 500 remain, so
            // 503 queued entries lose 3.
            if (this.logThreadQueue.Count > 500)
            {
                WriteToErrorFile("GenWatchHelper.ErrorHandler.LogError", "logThreadQueue is > 500 entries", string.Empty, GetStackTraceMessage());  
                // flush the queue, we have a logic error or an insane rate of errors
                while (this.logThreadQueue.Count > 500)
                {
                    logThreadQueue.Dequeue();
                }
            }
        }
        /// <summary>
        /// Works like the other overload, but folds the exception's message, inner exception and
        /// stack section into the queued text.
        /// </summary>
        public void LogError(MethodBase callingMethod, string errorHeader, Exception x, string message, SysLogPacket.SysLogLevels errorLevel)
        {
            // Example: message "Load failed" with x.Message "File missing" gives "Load
            // failed\n\nMessage: File missing", followed by the inner exception and trace sections
            // when they are present.
            string msg = message + "\n\nMessage: " + x.Message;
            if (x.InnerException != null)
            {
                msg+= "\nInner Exception: " + x.InnerException.ToString(); 
            }
            string stackTraceMsg = GetStackTraceMessage(x);
            if (!string.IsNullOrEmpty(stackTraceMsg))
            {
                msg += stackTraceMsg;
            }
            GenWatchError ge = new GenWatchError(callingMethod, errorHeader, msg, errorLevel);
            logThreadQueue.Enqueue(ge);

            if (this.logThreadQueue.Count > 500)
            {
                // flush the queue, we have a logic error or an insane rate of errors
                WriteToErrorFile("GenWatchHelper.ErrorHandler.LogError", "logThreadQueue is > 500 entries", string.Empty, GetStackTraceMessage());  
                while (this.logThreadQueue.Count > 500)
                {
                    logThreadQueue.Dequeue();
                }
            }
        }

        /// <summary>
        /// Gives the log thread up to 50 polls of 20 ms, about one second, to empty the queue
        /// before it is aborted; entries still queued after that are not logged.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; this.logThreadQueue.Count > 0 && i < 50; i++)
            {
                Thread.Sleep(20);
            }

            GWCommon.AbortThread(this.logThread, ref this.logThreadShouldLive);
            alog.Dispose();
        }
        /// <summary>
        /// Body of the log thread: drains the queue into a table keyed by method name and header,
        /// applies the per-key count limit, and about once per interval removes keys that have been
        /// idle longer than ErrorTimeThreshold.
        /// </summary>
        private void LogThreadExecute()
        {
            try
            {
                // Time of the last table clean-up; the first clean-up can run once
                // ErrorTimeThreshold seconds have passed.
                DateTime LastCleanUp = DateTime.Now;

                // sorted table of error messages
                SortedList<string, GenWatchError> ErrorTable = new SortedList<string, GenWatchError>();

                while (logThreadShouldLive)
                {
                    GenWatchError aError = null;
                    // Handles entries until WaitforCount(20) reports none or the thread is told to
                    // stop, then falls through to the clean-up step.
                    while (this.logThreadQueue.WaitforCount(20) > 0 && logThreadShouldLive)
                    {
                        GenWatchError ge = (GenWatchError)logThreadQueue.Dequeue();
                        aError = null;
                        // Reports from different modules whose method name and header are equal
                        // share one key and one count.
                        string key = ge.CallingMethod.Name + "_" + ge.Header;

                        try
                        {
                            // A repeat reuses the stored record, so the message and level logged
                            // are those of the first report with this key in the table, not those
                            // of this one.
                            if (ErrorTable.ContainsKey(key))
                            {
                                aError = ErrorTable[key];
                            }
                            else
                            {
                                aError = ge;
                                ErrorTable.Add(key, aError);
                                // The interval for a new key starts now, and the increment below
                                // makes its first count 1.
                                aError.FirstTime = DateTime.Now;
                            }

                            if (aError != null)
                            {
                                aError.CountThisInterval++;
                                aError.TotalCount++;
                                aError.LastTime = DateTime.Now;
                                // Whole seconds since the interval began; for example, 61.9 s
                                // becomes 61, which exceeds a 60 s threshold.
                                int SecondsSinceFirstError = (int)(aError.LastTime - aError.FirstTime).TotalSeconds;
                                // Trace with thresholds 2 and 60: occurrences 1 and 2 are logged
                                // normally, and occurrence 3 logs the overflow notice once and
                                // sets InOverflow. Later occurrences are silent until one arrives
                                // more than 60 s after FirstTime, which resets the count to 1 and
                                // is logged normally.
                                if (aError.CountThisInterval > ErrorCountThreshold)
                                {
                                    if (!aError.InOverflow)
                                    {
                                        GWCommon.LogEvent(ref this.GenericPacketsOut, alog, aError.SysLogLevel, ModuleName, aError.CallingMethod.Module.Name + "->" + aError.CallingMethod.Name + "->" + aError.Header, aError.Message 
                                            + "\n\nThis message has occurred " + aError.CountThisInterval + " time(s). Error message count for this message has been exceeded."
                                            + "  This message will not be reported again until the current time period of " + ErrorTimeThreshold + " seconds has elapsed.");
                                    }

                                    // Set after the notice so that further occurrences in this
                                    // interval neither repeat the notice nor reach the normal log
                                    // call.
                                    aError.InOverflow = true;

                                    // An occurrence that lands past the interval ends suppression
                                    // here, so it is logged normally with a count of 1 below,
                                    // right after the notice if the notice was sent in this same
                                    // pass.
                                    if (SecondsSinceFirstError > ErrorTimeThreshold)
                                    {
                                        aError.InOverflow = false;
                                        aError.CountThisInterval = 1;
                                        aError.FirstTime = aError.LastTime;
                                    }
                                }
                                else
                                {
                                    // Under the count limit an old interval is also restarted, so
                                    // the reported count resets to 1 instead of growing across
                                    // intervals.
                                    if (SecondsSinceFirstError > ErrorTimeThreshold)
                                    {
                                        aError.InOverflow = false;
                                        aError.CountThisInterval = 1;
                                        aError.FirstTime = aError.LastTime;
                                    }

                                }

                                // Normal report, with the count for the current interval appended.
                                if (!aError.InOverflow)
                                {
                                    GWCommon.LogEvent(ref GenericPacketsOut, alog, aError.SysLogLevel, ModuleName, aError.CallingMethod.Module.Name + "->" + aError.CallingMethod.Name + "->" + aError.Header, aError.Message + "\n\nThis message has occurred " + aError.CountThisInterval + " time(s).");
                                }
                            }
                        }
                        catch (Exception x1)
                        {
                            // "Null" is used as the inner exception text when there is none, so
                            // the error file then shows an Inner Exception section containing that
                            // word.
                            string msg = "Null";
                            if (x1.InnerException != null)
                            {
                                msg = x1.InnerException.ToString();
                            }
                            WriteToErrorFile(x1.Source, x1.Message, msg, GetStackTraceMessage(x1));  
                        }
                    }
                    // Clean-up the error table
                    if (ErrorTable.Count > 0 && logThreadShouldLive)
                    {
                        try
                        {
                            // Clean-up runs at most once per interval. Keys whose last occurrence
                            // is more than ErrorTimeThreshold seconds old are removed, so their
                            // next report starts a fresh record.
                            if (DateTime.Now.Subtract(LastCleanUp).TotalSeconds > ErrorTimeThreshold)
                            {
                                // The keys are copied first because entries are removed from the
                                // table while the loop runs.
                                List<string> keys = new List<string>(ErrorTable.Keys);

                                for (int i = 0; i < keys.Count && logThreadShouldLive; i++)
                                {
                                    GenWatchError he = ErrorTable[keys[i]];
                                    if (DateTime.Now.Subtract(he.LastTime).TotalSeconds > ErrorTimeThreshold)
                                    {
                                        ErrorTable.Remove(keys[i]);
                                    }
                                }
                                LastCleanUp = DateTime.Now;
                            }
                        }
                        catch (Exception x2)
                        {
                            string msg = "Null";
                            if (x2.InnerException != null)
                            {
                                msg = x2.InnerException.ToString();
                            }
                            WriteToErrorFile(x2.Source, x2.Message, msg, GetStackTraceMessage(x2));  
                        }
                    }
                }
                // Reached only after the stop flag is cleared; all counts are discarded.
                ErrorTable.Clear();
            }
            catch (Exception x3)
            {
                string msg = "Null";
                if (x3.InnerException != null)
                {
                    msg = x3.InnerException.ToString();
                }
                // An IOException while writing here is swallowed; any other exception still leaves
                // the thread.
                try
                {
                    WriteToErrorFile(x3.Source, x3.Message, msg, GetStackTraceMessage(x3));  
                }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// Appends one block to GenWatch.err in the data directory: a timestamp, the source and the
        /// message, then inner exception and stack trace sections only when those strings are
        /// non-empty.
        /// </summary>
        private static void WriteToErrorFile(string source, string message, string innerException, string stackTrace)
        {
            using (FileStream fs = new FileStream(GWCommon.GetDataDirectory() + "\\GenWatch.err", FileMode.OpenOrCreate))
            {

                // OpenOrCreate positions the stream at the start, so seeking to the end makes each
                // call append rather than overwrite.
                fs.Seek(0, SeekOrigin.End);
                GWCommon.AddText(fs, "\n\n\n");
                GWCommon.AddText(fs, "Timestamp:  " + Localization.GetDateTimeSecondString(DateTime.Now) + "\n\n");
                GWCommon.AddText(fs, "Source:\n" + source + "\n\n");
                GWCommon.AddText(fs, "Exception:\n" + message + "\n\n");
                if (!string.IsNullOrEmpty(innerException))
                {
                    GWCommon.AddText(fs, "Inner Exception:\n" + innerException + "\n\n");
                }

                if (!string.IsNullOrEmpty(stackTrace))
                {
                    GWCommon.AddText(fs, "Stack Trace:\n" + stackTrace + "\n\n");
                }
            }
        }
    }

    /// <summary>
    /// One queued report; after its first occurrence the same object is kept in the log thread's
    /// table and carries the counters for its key.
    /// </summary>
    public class GenWatchError
    {
        public SysLogPacket.SysLogLevels SysLogLevel;
        public string Header;
        public string Message;
        public System.Reflection.MethodBase CallingMethod;
        /// <summary>
        /// Occurrences in the current interval, compared with ErrorCountThreshold.
        /// </summary>
        public int CountThisInterval;
        public DateTime LastTime;
        public DateTime FirstTime;
        /// <summary>
        /// True while occurrences of this key are being suppressed.
        /// </summary>
        public bool InOverflow;
        /// <summary>
        /// Occurrences since the key entered the table; it is not reset at interval boundaries and
        /// is lost only when the key is removed.
        /// </summary>
        public int TotalCount;

        public GenWatchError(System.Reflection.MethodBase callingMethod, string header, string message, SysLogPacket.SysLogLevels errorlevel)
        {
            CallingMethod = callingMethod;
            Header = header;
            Message = message;
            SysLogLevel = errorlevel;
        }
    }
}

/*
 * Writes messages to the Windows event log by trying the caller's source, then the Genesis source,
 * then the Application source, so an unusable source does not lose the entry. Every
 * AddEventLogEntry overload follows this chain. If all three tries fail, it sends the last error
 * to Trace instead of throwing. The exception helpers and the event-args overload build a message
 * and pass it to one of these overloads. WriteEventToMachine uses the same fallback for a named
 * log on a given machine, but its last failure reaches the caller.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace Genesis.Utility
{
    public static class WinEventLogHelper
    {
        /// <summary>
        /// This is the second source tried when the caller's source throws. It is the first source
        /// tried by the overloads that take no source.
        /// </summary>
        static string DEFAULT_SOURCE = "Genesis";
        /// <summary>
        /// This is the last source tried before the error is only traced.
        /// </summary>
        static string FALLBACK_SOURCE = "Application"; 

        /// <summary>
        /// Category and raw data pass unchanged to each attempt, and only the source differs
        /// between the three tries.
        /// </summary>
        public static void AddEventLogEntry(String source, String message, EventLogEntryType type, int eventID,
            short category, byte[] rawData)
        {
            // Any exception moves on to the next source, for example a missing source that cannot
            // be registered.
            try
            {
                EventLog.WriteEntry(source, message, type, eventID, category, rawData);
            }
            catch (Exception)
            {
                try
                {
                    EventLog.WriteEntry(DEFAULT_SOURCE, message, type, eventID, category, rawData);
                }
                catch (Exception)
                {
                    try
                    {
                        EventLog.WriteEntry(FALLBACK_SOURCE, message, type, eventID, category, rawData);
                    }
                    catch (Exception E)
                    {
                        // All three sources failed. Only the last exception is traced, and the
                        // write error is not thrown to the caller.
                        Trace.WriteLine(ExceptionHelper.GetCompleteException(E));
                    }
                }
            }
        }

        /// <summary>
        /// This uses the same three-source chain as above, without raw data.
        /// </summary>
        public static void AddEventLogEntry(String source, String message, EventLogEntryType type, int eventID, short category)
        {
            try
            {
                EventLog.WriteEntry(source, message, type, eventID, category);
            }
            catch (Exception)
            {
                try
                {
                    EventLog.WriteEntry(DEFAULT_SOURCE, message, type, eventID, category);
                }
                catch (Exception)
                {
                    try
                    {
                        EventLog.WriteEntry(FALLBACK_SOURCE, message, type, eventID, category);
                    }
                    catch (Exception E)
                    {
                        Trace.WriteLine(ExceptionHelper.GetCompleteException(E));
                    }
                }
            }
        }

        /// <summary>
        /// This uses the same chain with no category. The exception and event-args helpers route
        /// through this overload.
        /// </summary>
        public static void AddEventLogEntry(String source, String message, EventLogEntryType type, int eventID)
        {
            try
            {
                EventLog.WriteEntry(source, message, type, eventID);
            }
            catch (Exception)
            {
                try
                {
                    EventLog.WriteEntry(DEFAULT_SOURCE, message, type, eventID);
                }
                catch (Exception)
                {
                    try
                    {
                        EventLog.WriteEntry(FALLBACK_SOURCE, message, type, eventID);
                    }
                    catch (Exception E)
                    {
                        Trace.WriteLine(ExceptionHelper.GetCompleteException(E));
                    }   
                }
            }         
        }

        /// <summary>
        /// Puts the expanded exception text after the event text. Using the overload above gives it
        /// the same source fallback.
        /// </summary>
        public static void AddEventLogException(string sSource, string sEvent, Exception eEx, EventLogEntryType eventLogType, int eventId)
        {
            WinEventLogHelper.AddEventLogEntry(sSource, sEvent + " Exception: " + ExceptionHelper.GetCompleteException(eEx), eventLogType, eventId);
        }

        public static void AddEventLogEntry(String source, String message, EventLogEntryType type)
        {
            try
            {
                EventLog.WriteEntry(source, message, type);
            }
            catch (Exception)
            {
                try
                {
                    EventLog.WriteEntry(DEFAULT_SOURCE, message, type);
                }
                catch (Exception)
                {
                    try
                    {
                        EventLog.WriteEntry(FALLBACK_SOURCE, message, type);
                    }
                    catch (Exception E)
                    {
                        Trace.WriteLine(ExceptionHelper.GetCompleteException(E));
                    }
                }
            }
        }
        
        /// <summary>
        /// With no source argument, the chain starts at the default source, so there are only two
        /// attempts.
        /// </summary>
        public static void AddEventLogEntry(String message, EventLogEntryType type, int eventID)
        {
            try
            {
                EventLog.WriteEntry(DEFAULT_SOURCE, message, type, eventID);
            }
            catch (Exception)
            {
                try
                {
                    EventLog.WriteEntry(FALLBACK_SOURCE, message, type, eventID);
                }
                catch (Exception E)
                {
                    Trace.WriteLine(ExceptionHelper.GetCompleteException(E));
                }
            }
        }

        /// <summary>
        /// Each attempt builds an EventLog bound to the given log name and machine, and only the
        /// source changes between attempts. Entries are always written as Information.
        /// </summary>
        public static void WriteEventToMachine(string machine, string logName, string sourceName, 
            string message, int eventid)
        {
            try
            {
                using (EventLog eventLog = new EventLog(logName, machine, sourceName))
                    eventLog.WriteEntry(message, EventLogEntryType.Information, eventid);
            }
            catch (Exception)
            {
                try
                {
                    using (EventLog eventLog = new EventLog(logName, machine, DEFAULT_SOURCE))
                        eventLog.WriteEntry(message, EventLogEntryType.Information, eventid);
                }
                catch (Exception)
                {
                    // The third attempt is not inside a try, so its exception propagates to the
                    // caller, unlike the AddEventLogEntry overloads.
                    using (EventLog eventLog = new EventLog(logName, machine, FALLBACK_SOURCE))
                        eventLog.WriteEntry(message, EventLogEntryType.Information, eventid);
                }
            }
        }

        public static void AddEventLogException(Exception E)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Exception: " + ExceptionHelper.GetCompleteException(E));
            // Writes to the default source as Error with id 0. The message ends with the line
            // break that AppendLine adds.
            WinEventLogHelper.AddEventLogEntry(stringBuilder.ToString(), EventLogEntryType.Error, 0);
        }
        
        public static void AddEventLogException(string sEvent, Exception E)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The caller's text goes on the first line and the exception text on the next.
            stringBuilder.AppendLine(sEvent);
            stringBuilder.AppendLine("Exception: " + ExceptionHelper.GetCompleteException(E));
            WinEventLogHelper.AddEventLogEntry(stringBuilder.ToString(), EventLogEntryType.Error, 0);
        }

        public static void AddEventLogEntry(WindowsEventLogEntryEventArgs e)
        {
            // With no source, the entry goes to the default source as Error with id 0, so e.Type
            // and e.Id are ignored. A null e throws here.
            if (string.IsNullOrEmpty(e.Source))
            {
                WinEventLogHelper.AddEventLogEntry(e.Message, EventLogEntryType.Error, 0);
                return;
            }

            WinEventLogHelper.AddEventLogEntry(e.Source, e.Message, e.Type, e.Id);
        }
   }

    /// <summary>
    /// Holds one entry's fields. Source stays null when the three-argument constructor is used,
    /// which sends the entry down the default-source path.
    /// </summary>
    [System.CLSCompliant(true)]
    public class WindowsEventLogEntryEventArgs : EventArgs
    {
        public string Source;
        public string Message;
        public EventLogEntryType Type;
        public int Id;

        /// <summary>
        /// Runs the three-argument constructor first, then sets Source.
        /// </summary>
        public WindowsEventLogEntryEventArgs(string sSource,string sMessage, EventLogEntryType eventLogType, int eventId)
            : this(sMessage, eventLogType, eventId)
        {
            this.Source = sSource;
        }

        public WindowsEventLogEntryEventArgs(string sMessage, EventLogEntryType eventLogType, int eventId)
        {
            this.Message = sMessage;
            this.Type = eventLogType;
            this.Id = eventId;
        }
    }
}

/*
 * The GWCommon helpers that put packets on a module's outgoing queue: syslog events and alert
 * notifications for the alerts module (GW_Alert).
 */
using System;
using System.Diagnostics;
using Genesis.Collections;
using GenWatchPacketClasses;

namespace GenWatchHelper
{
    public static partial class GWCommon
    {
        public static SysLogPacket CreateSysLogPacket(SysLogPacket.SysLogLevels level, string source, string title, string description)
        {
            SysLogPacket packet = new SysLogPacket("GenWatch", "SysLog", source, GenWatchSettings.GetGenWatchFullVersion(), source, level, title, description);
            packet.Increment();
            return packet;
        }

        /// <summary>
        /// Writes the event to the event log (when there is one) and queues it as a syslog packet
        /// (when there is a queue).
        /// </summary>
        public static void LogEvent(ref ThreadQueue queue, EventLog log, SysLogPacket.SysLogLevels level, string moduleName, string header, string message)
        {
            if (log != null)
            {
                try
                {
                    log.WriteEntry(header + "\n\n" + message, level <= SysLogPacket.SysLogLevels.Error ? EventLogEntryType.Error : level == SysLogPacket.SysLogLevels.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information);
                }
                catch (Exception)
                {
                    // the syslog packet below still carries the event
                }
            }
            if (queue != null)
            {
                queue.Enqueue(CreateSysLogPacket(level, moduleName, header, message));
            }
        }

        /// <summary>
        /// Queues an alert for the operators' notification window (frmGUINotification, through
        /// the alerts module GW_Alert).
        /// </summary>
        public static void SendGUINotification(string uniq, string message, string soundFileName, string targetUser, string targetComputer, bool repeatInList, ThreadQueue queue)
        {
            if (queue == null) { return; }
            TriggerPacket trigger = new TriggerPacket();
            trigger.Target = "GW_Alert";
            trigger.Add("Type", "GUI Notification");
            trigger.Add("Uniq", uniq);
            trigger.Add("Message", message);
            trigger.Add("Sound", soundFileName);
            trigger.Add("User", targetUser);
            trigger.Add("Computer", targetComputer);
            trigger.Add("Repeat In List", repeatInList ? "1" : "0");
            trigger.Increment();
            queue.Enqueue(trigger);
        }
    }
}

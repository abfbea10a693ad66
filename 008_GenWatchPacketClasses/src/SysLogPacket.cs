using System;

namespace GenWatchPacketClasses
{
    [Serializable]
    public class SysLogPacket : GenWatchBase.GCPacket
    {
        #region types
        public enum SysLogLevels
        {
            Emergency,
            Alert,
            Critical,
            Error,
            Warning,
            Notice,
            Information,
            Debug,
            CRITICAL = Critical,
            ERROR = Error,
            INFORMATIONAL = Information,
            LOG_INFO = Information,
            DEBUG = Debug,
            LOCAL0_INFO = Information,
            LOCAL0_ERROR = Error
        }
        public enum LogType
        {
            GenWatchServiceLog
        }
        public enum SyslogFacilities
        {
            Kernel, // 0, /* kernel messages */
            User,   // 1, /* random user-level messages */
            Mail,   // 2, /* mail system */
            Daemon, // 3, /* system daemons */
            SecurityOrAuthorization1,   // 4, /* security/authorization messages (1) */
            Syslog, // 5, /* messages generated internally by syslogd */
            LinePrinter,    // 6, /* line printer subsystem */
            News,   // 7, /* netnews subsystem */
            UUCP,   // 8, /* uucp subsystem */
            ClockDaemon1,   // 9, /* clock daemon (1) */
            SecurityOrAuthorization2,    // 10, /* security/authorization messages (2) */
            FTP,    // 11, /* ftp daemon */
            NTP,    // 12,  /* NTP subsystem */
            LogAudit,   // 13, /* log audit (1) */
            LogAlert,   // 14, /* log alert (1) */
            ClockDaemon2,   // 15, /* clock daemon (2) */
            Local0, // 16, /* local (or custom) use 0 */
            Local1, // 17, /* local (or custom) use 1 */
            Local2, // 18, /* local (or custom) use 2 */
            Local3, // 19, /* local (or custom) use 3 */
            Local4, // 20, /* local (or custom) use 4 */
            Local5, // 21, /* local (or custom) use 5 */
            Local6, // 22, /* local (or custom) use 6 */
            Local7, // 23, /* local (or custom) use 7 */
        }
        #endregion

        public string GlobalCategory = string.Empty;
        public string SpecificCategory = string.Empty;
        public int Priority = 10;
        public SysLogLevels Level = SysLogLevels.Information;
        public string MessageSource = string.Empty;
        public string MessageTitle = string.Empty;
        public string MessageDescription = string.Empty;

        public SysLogPacket()
        {

        }

        public SysLogPacket(String nameSpace, String packetType, String source, string version, string messageSource, SysLogLevels level, String title, String description)
        {
            this.Namespace = nameSpace;
            this.PacketType = packetType;
            this.Source = source;
            this.Version = version;
            this.MessageSource = messageSource;
            this.TimeStamp = DateTime.Now.ToOADate();
            this.Level = level;
            this.MessageTitle = title;
            this.MessageDescription = description;
        }
    }
}

/*
 * Lists the syslog facility codes 0 to 23. Under the syslog standard, priority equals facility
 * times eight plus severity, so Local0 (16) with severity 6 gives 134.
 */
namespace DrasaRex.Diagnostic
{
    public enum SyslogFacilities
    {
        Kernel = 0,
        User = 1,
        Mail = 2,
        Daemon = 3,
        SecurityOrAuthorization1 = 4,
        Syslog = 5,
        LinePrinter = 6,
        News = 7,
        UUCP = 8,
        ClockDaemon1 = 9,
        SecurityOrAuthorization2 = 10,
        FTP = 11,
        NTP = 12,
        LogAudit = 13,
        LogAlert = 14,
        ClockDaemon2 = 15,
        Local0 = 16,
        Local1 = 17,
        Local2 = 18,
        Local3 = 19,
        Local4 = 20,
        Local5 = 21,
        Local6 = 22,
        Local7 = 23
    }
}

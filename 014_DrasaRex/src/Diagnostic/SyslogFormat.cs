/*
 * Names the syslog message layouts, each with Description text for display.
 */
namespace DrasaRex.Diagnostic
{
    public enum SyslogFormat
    {
        [System.ComponentModel.Description("Basic Format")]
        Basic,
        [System.ComponentModel.Description("RFC 3164")]
        RFC3164,
        [System.ComponentModel.Description("RFC 5424")]
        RFC5424
    }
}

/*
 * Declares enumerations for health property value kinds, branding choices and coordinate display
 * formats.
 */
using System.ComponentModel;
using GenEnumerationLib;

namespace GenWatchHelper
{
    public enum HealthPropertyType
    {
        hpInt,
        hpLong,
        hpDateTime,
        hpString,
        hpThreadState
    }

    public enum GenWatchBrandings
    {
        Generic,
        Genesis,
        TRBO,
        Quaravan,
        Torvitec,
        ZENTATRO,
    }

    public enum CoordinateFormats
    {
        /// <summary>
        /// The Description attribute attaches a readable label, which is available through
        /// reflection rather than from the member name.
        /// </summary>
        [Description("Decimal Degrees")]
        Degrees,
        [Description("Degree Minutes Seconds")]
        DegreeMinutesSeconds
    }
}

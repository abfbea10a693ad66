/*
 * Declares two settings enums, one for how a system id is displayed and one for units of measure,
 * each with Description text for display.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using Microsoft.Win32;
using System.Management.Instrumentation;

using GenWatchPacketClasses;
using GenWatchHelper;
using GenLicense;
using GenWatchHelper.Snmp;
using GenWatchHelper.Forms;


using System.ServiceProcess;
using System.Security.AccessControl;
using System.Security.Principal;

using GenEnum = GenEnumerationLib;


namespace GenWatchHelper
{
    /// <summary>
    /// Numeric is 0, so an unset format reads as numeric.
    /// </summary>
    public enum SystemIdFormats
    {
        [Description("Numeric")]
        Numeric = 0,
        [Description("Hexadecimal")]
        Hexadecimal = 1
    }

    /// <summary>
    /// Imperial is 0 and is therefore the default, and its display text adds "(US)".
    /// </summary>
    public enum UnitsOfMeasure
    {
        [Description("Imperial (US)")]
        Imperial = 0,
        [Description("Metric")]
        Metric = 1
    }
}

/*
 * Defines the severity levels of SNMP events and the kinds of value an event may carry.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net.Mail;
using GenWatchHelper.Forms;
using GenEnum = GenEnumerationLib;

namespace GenWatchHelper.Snmp
{
    /// <summary>
    /// Each member has a Description attribute with display text, such as "Comm Failure" for
    /// CommFailure, which code reading it through reflection can show. Undefined is 0 and is
    /// therefore the default.
    /// </summary>
    public enum EventSeverities
    {
        [Description("Undefined")]
        Undefined = 0,
        [Description("Comm Failure")]
        CommFailure = 1,
        [Description("Critical")]
        Critical = 2,
        [Description("Major")]
        Major = 3,
        [Description("Minor")]
        Minor = 4,
        [Description("Warning")]
        Warning = 5,
        [Description("Clear")]
        Clear = 6,
        [Description("Info")]
        Info = 7,
        [Description("Unknown")]
        Unknown = 8,
    };

    /// <summary>
    /// Null is 0, so an unset value type reads as Null.
    /// </summary>
    public enum EventValueTypes
    {
        Null = 0,
        String = 1,
        Number = 2,
        DateTime = 3,
        Boolean = 4
    };
}

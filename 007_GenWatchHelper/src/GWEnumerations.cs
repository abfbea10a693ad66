/*
 * Defines the radio-system code sets (registration, alarm, service state, modulation, band,
 * security, suspect reason, site modes, connection states and default ports) and turns them into
 * display text and back. Codes with Description attributes go through the reflection helpers
 * StringValueOf and EnumValueOf. Modulation, security and connection state codes use hand-written
 * if-chains instead. The LoadList methods fill a Windows Forms ComboBox with ComboBoxItemObject
 * pairs: the numeric code as the bound value and the display text as what the user sees,
 * optionally led by a "-1" "-Any-" entry for filter screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Reflection;
using System.ComponentModel;

using System.Windows.Forms;

namespace GenWatchHelper
{
    /// <summary>
    /// Static holder for the shared enums and helpers; it keeps no state, so every method can be
    /// called in any order from any form.
    /// </summary>
    public static class GWEnumerations
    {
        /// <summary>
        /// Description texts are read by StringValueOf for display, and EnumValueOf also accepts
        /// them as input when parsing.
        /// </summary>
        public enum RESOURCE_RegistrationLevels
        {
            [Description("Unknown")] Unknown = 0,
            [Description("Not Registered")] NotRegistered = 1,
            [Description("Local")] Local = 2,
            [Description("Wide")] Wide = 3
        }

        public enum ConnectPlusControllerAlarms
        {
            [Description("Control Channel Lost")] ControlChannelLost = 0,
            [Description("Repeater Alarm Detected")] RepeaterAlarmDetected = 1,
            [Description("Remote Site Connection Lost")] RemoteSiteConnectionLost = 2,
            [Description("Secondary Controller Active")] SecondaryControllerActive = 3,
            [Description("Primary Controller Missing Connected Secondary Controller")] SecondaryControllerMissing = 4,
            [Description("Emergency Configuration Error")] EmergencyConfigurationError = 5,
            [Description("System Health Warning")] SystemHealthWarning = 6,
            [Description("System Health Issue")] SystemHealthIssue = 7,
            [Description("Repeater Controller Mode Error")] RepeaterControllerModeError = 8
        }

        public enum WindowsServiceStates
        {
            [Description("Unknown")] Unknown = 0,
            [Description("Does Not Exist")] DoesNotExist = 1,
            [Description("Not Running")] NotRunning = 2,
            [Description("Running")] Running = 3
        }

        /// <summary>
        /// Null or empty input counts as 0 and is valid; "2" passes and "-1" (the "-Any-" sentinel)
        /// fails. Non-numeric text makes Convert.ToInt32 throw FormatException, and numbers beyond
        /// Int32 throw OverflowException, instead of returning false.
        /// </summary>
        public static bool RESOURCE_ModulationTypes_Validate(string value)
        {
            int i = 0;

            if (!string.IsNullOrEmpty(value)) i = Convert.ToInt32(value);

            return (i >= 0 && i <= 2);
        }

        /// <summary>
        /// These members carry no Description attributes, so StringValueOf would return the
        /// identifier such as "M_ANALOG"; RESOURCE_ModulationTypes_GetDisplayValue supplies the
        /// readable text instead.
        /// </summary>
        public enum RESOURCE_ModulationTypes
        {
            M_UNKNOWN = 0,
            M_ANALOG = 1,
            M_DIGITAL = 2
        }

        /// <summary>
        /// Shorthand for the two-argument overload without the "-Any-" entry.
        /// </summary>
        public static void RESOURCE_ModulationTypes_LoadList(ref System.Windows.Forms.ComboBox cb)
        {
            RESOURCE_ModulationTypes_LoadList(ref cb, false);
        }//endsub RESOURCE_ModulationTypes_LoadList

        public static void RESOURCE_ModulationTypes_LoadList(ref System.Windows.Forms.ComboBox cb, bool includeAny)
        {
            ArrayList arrayList = new ArrayList();
            // These names must match the properties of ComboBoxItemObject that hold the code and
            // the text, or the box shows the object's ToString and SelectedValue is not the code.
            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";

            // "-1" matches no enum member, so callers reading SelectedValue must treat it as "no
            // filter" before converting it to an enum.
            if (includeAny) arrayList.Add(new ComboBoxItemObject("-1", "-Any-"));

            arrayList.Add(new ComboBoxItemObject("0", RESOURCE_ModulationTypes_GetDisplayValue(RESOURCE_ModulationTypes.M_UNKNOWN)));
            arrayList.Add(new ComboBoxItemObject("1", RESOURCE_ModulationTypes_GetDisplayValue(RESOURCE_ModulationTypes.M_ANALOG)));
            arrayList.Add(new ComboBoxItemObject("2", RESOURCE_ModulationTypes_GetDisplayValue(RESOURCE_ModulationTypes.M_DIGITAL)));
            
            // Assigning DataSource last binds the list using the members set above; a new
            // ArrayList is built on every call, replacing any earlier list.
            cb.DataSource = arrayList;
        }//endsub RESOURCE_ModulationTypes_LoadList

        /// <summary>
        /// Any value other than analog or digital, including an out-of-range cast such as
        /// (RESOURCE_ModulationTypes)7, comes back as "Unknown".
        /// </summary>
        public static string RESOURCE_ModulationTypes_GetDisplayValue(RESOURCE_ModulationTypes value)
        {
            if (value == RESOURCE_ModulationTypes.M_ANALOG) return "Analog";
            else if (value == RESOURCE_ModulationTypes.M_DIGITAL) return "Digital";
            else return "Unknown";
        }

        /// <summary>
        /// Matches against the identifier text ("M_ANALOG", "M_DIGITAL"), not the display text, so
        /// passing "Analog" falls through to M_UNKNOWN, as does null or any unmatched string.
        /// </summary>
        public static RESOURCE_ModulationTypes RESOURCE_ModulationTypes_FromString(string pRESOURCE_ModulationType)
        {
            if (GWCommon.StringCompare(pRESOURCE_ModulationType, RESOURCE_ModulationTypes.M_ANALOG.ToString())) return RESOURCE_ModulationTypes.M_ANALOG;
            if (GWCommon.StringCompare(pRESOURCE_ModulationType, RESOURCE_ModulationTypes.M_DIGITAL.ToString())) return RESOURCE_ModulationTypes.M_DIGITAL;

            return RESOURCE_ModulationTypes.M_UNKNOWN;
        }//endsub RESOURCE_ModulationTypes_FromString

        /// <summary>
        /// Same rules as the modulation check, with accepted numbers running from 0 through 16 and
        /// an empty value still counting as 0.
        /// </summary>
        public static bool RESOURCE_Bands_Validate(string value)
        {
            int i = 0;

            if (!string.IsNullOrEmpty(value)) i = Convert.ToInt32(value);

            return (i >= 0 && i <= 16);
        }

        public enum RESOURCE_Bands
        {
            /// <summary>
            /// Each Description is the exact text shown in the band drop-downs and accepted back by
            /// EnumValueOf.
            /// </summary>
            [Description("Unknown")] B_UNKNOWN = 0,
            [Description("806 / 821 US")] B_806_821_US = 1,
            [Description("806 / 821 Splinter")] B_806_821_SPLINTER = 2,
            [Description("806 Intl.")] B_806_INTERNATIONAL = 3,
            [Description("806 Intl. Splinter")] B_806_INTERNATIONAL_SPLINTER = 4,
            [Description("900 MHz")] B_900_MHZ = 5,
            [Description("UHF")] B_UHF = 6,
            [Description("VHF")] B_VHF = 7,
            [Description("350 MHz")] B_350_MHZ = 8,
            [Description("Reband")] B_REBAND = 9,
            [Description("Reband & Shuffle")] B_REBAND_SHUFFLE = 10,
            [Description("Nonsplinter & Shuffle")] B_NONSPLINTER_SHUFFLE = 11,
            [Description("Splinter & Shuffle")] B_SPLINTER_SHUFFLE = 12,
            [Description("Intl., Nonsplinter & Shuffle")] B_INTERNATIONAL_NONSPLINTER_SHUFFLE = 13,
            [Description("Intl., Splinter & Shuffle")] B_INTERNATIONAL_SPLINTER_SHUFFLE = 14,
            [Description("700 MHz")] B_700_MHZ = 15,
            [Description("1500 MHz")] B_1500_MHZ = 16,
            /// <summary>
            /// Only the TRBO band list offers this member; RESOURCE_Bands_LoadList leaves it out.
            /// </summary>
            [Description("800 MHz")] B_800_MHZ = 17
        }

        public static void RESOURCE_Bands_LoadList(ref System.Windows.Forms.ComboBox cb)
        {
            RESOURCE_Bands_LoadList(ref cb, false);
        }//endsub RESOURCE_Bands_LoadList

        /// <summary>
        /// Entries are added in display order, not numeric order: the 700 and 1500 MHz codes (15,
        /// 16) appear right after 350 MHz (8), ahead of the rebanding codes 9 to 14. Anything
        /// reading the box by index instead of by SelectedValue must allow for this.
        /// </summary>
        public static void RESOURCE_Bands_LoadList(ref System.Windows.Forms.ComboBox cb, bool includeAny)
        {
            ArrayList arrayList = new ArrayList();
            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";

            if (includeAny) arrayList.Add(new ComboBoxItemObject("-1", "-Any-"));

            arrayList.Add(new ComboBoxItemObject("0", StringValueOf(RESOURCE_Bands.B_UNKNOWN)));
            arrayList.Add(new ComboBoxItemObject("1", StringValueOf(RESOURCE_Bands.B_806_821_US)));
            arrayList.Add(new ComboBoxItemObject("2", StringValueOf(RESOURCE_Bands.B_806_821_SPLINTER)));
            arrayList.Add(new ComboBoxItemObject("3", StringValueOf(RESOURCE_Bands.B_806_INTERNATIONAL)));
            arrayList.Add(new ComboBoxItemObject("4", StringValueOf(RESOURCE_Bands.B_806_INTERNATIONAL_SPLINTER)));
            arrayList.Add(new ComboBoxItemObject("5", StringValueOf(RESOURCE_Bands.B_900_MHZ)));
            arrayList.Add(new ComboBoxItemObject("6", StringValueOf(RESOURCE_Bands.B_UHF)));
            arrayList.Add(new ComboBoxItemObject("7", StringValueOf(RESOURCE_Bands.B_VHF)));
            arrayList.Add(new ComboBoxItemObject("8", StringValueOf(RESOURCE_Bands.B_350_MHZ)));
            arrayList.Add(new ComboBoxItemObject("15", StringValueOf(RESOURCE_Bands.B_700_MHZ)));
            arrayList.Add(new ComboBoxItemObject("16", StringValueOf(RESOURCE_Bands.B_1500_MHZ)));
            arrayList.Add(new ComboBoxItemObject("9", StringValueOf(RESOURCE_Bands.B_REBAND)));
            arrayList.Add(new ComboBoxItemObject("10", StringValueOf(RESOURCE_Bands.B_REBAND_SHUFFLE)));
            arrayList.Add(new ComboBoxItemObject("11", StringValueOf(RESOURCE_Bands.B_NONSPLINTER_SHUFFLE)));
            arrayList.Add(new ComboBoxItemObject("12", StringValueOf(RESOURCE_Bands.B_SPLINTER_SHUFFLE)));
            arrayList.Add(new ComboBoxItemObject("13", StringValueOf(RESOURCE_Bands.B_INTERNATIONAL_NONSPLINTER_SHUFFLE)));
            arrayList.Add(new ComboBoxItemObject("14", StringValueOf(RESOURCE_Bands.B_INTERNATIONAL_SPLINTER_SHUFFLE)));

            cb.DataSource = arrayList;
        }//endsub RESOURCE_Bands_LoadList

        public static void RESOURCE_Bands_Trbo_LoadList(ref System.Windows.Forms.ComboBox cb)
        {
            RESOURCE_Bands_Trbo_LoadList(ref cb, false);
        }//endsub RESOURCE_Bands_Trbo_LoadList

        /// <summary>
        /// Offers a narrower band set: Unknown, UHF, VHF, 800 MHz and 900 MHz, with codes 0, 6, 7,
        /// 17 and 5 in that order, plus the optional "-Any-" entry first.
        /// </summary>
        public static void RESOURCE_Bands_Trbo_LoadList(ref System.Windows.Forms.ComboBox cb, bool includeAny)
        {
            ArrayList arrayList = new ArrayList();
            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";

            if (includeAny) arrayList.Add(new ComboBoxItemObject("-1", "-Any-"));

            arrayList.Add(new ComboBoxItemObject("0", StringValueOf(RESOURCE_Bands.B_UNKNOWN)));
            arrayList.Add(new ComboBoxItemObject("6", StringValueOf(RESOURCE_Bands.B_UHF)));
            arrayList.Add(new ComboBoxItemObject("7", StringValueOf(RESOURCE_Bands.B_VHF)));
            arrayList.Add(new ComboBoxItemObject("17", StringValueOf(RESOURCE_Bands.B_800_MHZ)));
            arrayList.Add(new ComboBoxItemObject("5", StringValueOf(RESOURCE_Bands.B_900_MHZ)));

            cb.DataSource = arrayList;
        }//endsub RESOURCE_Bands_Trbo_LoadList

        /// <summary>
        /// Same parsing rules as the other Validate methods, accepting 0 through 3.
        /// </summary>
        public static bool RESOURCE_SecurityTypes_Validate(string value)
        {
            int i = 0;

            if (!string.IsNullOrEmpty(value)) i = Convert.ToInt32(value);

            return (i >= 0 && i <= 3);
        }

        public enum RESOURCE_SecurityTypes
        {
            S_UNKNOWN = 0,
            S_CLEAR = 1,
            S_CODED = 2,
            S_MIXED = 3
        }

        public static void RESOURCE_SecurityTypes_LoadList(ref System.Windows.Forms.ComboBox cb)
        {
            RESOURCE_SecurityTypes_LoadList(ref cb, false);
        }//endsub RESOURCE_SecurityTypes_LoadList

        public static void RESOURCE_SecurityTypes_LoadList(ref System.Windows.Forms.ComboBox cb, bool includeAny)
        {
            ArrayList arrayList = new ArrayList();
            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";

            if (includeAny) arrayList.Add(new ComboBoxItemObject("-1", "-Any-"));

            arrayList.Add(new ComboBoxItemObject("0", RESOURCE_SecurityTypes_GetDisplayValue(RESOURCE_SecurityTypes.S_UNKNOWN)));
            arrayList.Add(new ComboBoxItemObject("1", RESOURCE_SecurityTypes_GetDisplayValue(RESOURCE_SecurityTypes.S_CLEAR)));
            arrayList.Add(new ComboBoxItemObject("2", RESOURCE_SecurityTypes_GetDisplayValue(RESOURCE_SecurityTypes.S_CODED)));
            arrayList.Add(new ComboBoxItemObject("3", RESOURCE_SecurityTypes_GetDisplayValue(RESOURCE_SecurityTypes.S_MIXED)));
            
            cb.DataSource = arrayList;
        }//endsub RESOURCE_SecurityTypes_LoadList

        /// <summary>
        /// Unmatched values, including S_UNKNOWN and out-of-range casts, return "Unknown".
        /// </summary>
        public static string RESOURCE_SecurityTypes_GetDisplayValue(RESOURCE_SecurityTypes value)
        {
            if (value == RESOURCE_SecurityTypes.S_CLEAR) return "Clear";
            else if (value == RESOURCE_SecurityTypes.S_CODED) return "Coded";
            else if (value == RESOURCE_SecurityTypes.S_MIXED) return "Mixed";
            else return "Unknown";
        }

        /// <summary>
        /// Like the modulation parser, this matches identifiers such as "S_CODED" and falls back to
        /// S_UNKNOWN for display text, null or any other string.
        /// </summary>
        public static RESOURCE_SecurityTypes RESOURCE_SecurityTypes_FromString(string pRESOURCE_SecurityType)
        {
            if (GWCommon.StringCompare(pRESOURCE_SecurityType, RESOURCE_SecurityTypes.S_CLEAR.ToString())) return RESOURCE_SecurityTypes.S_CLEAR;
            if (GWCommon.StringCompare(pRESOURCE_SecurityType, RESOURCE_SecurityTypes.S_CODED.ToString())) return RESOURCE_SecurityTypes.S_CODED;
            if (GWCommon.StringCompare(pRESOURCE_SecurityType, RESOURCE_SecurityTypes.S_MIXED.ToString())) return RESOURCE_SecurityTypes.S_MIXED;
            
            return RESOURCE_SecurityTypes.S_UNKNOWN;
        }//endsub RESOURCE_SecurityTypes_FromString

        // keep parallel with DB program

        public enum SuspectReasonTypes
        {
            /// <summary>
            /// Number 8 is not defined here, so StringValueOf((SuspectReasonTypes)8) finds no field
            /// and returns "8".
            /// </summary>
            [Description("Unknown")] Unknown = 0,
            [Description("Usage Outside Of Restricted TimeRange")] UsageOutsideOfTimeRange = 1,
            [Description("Usage Of Restricted Services")] UsageOfRestrictedServices = 2,
            [Description("Member Of Unallocated Range")] MemberOfUnallocatedRange = 3,
            [Description("Member Of Unassigned Range")] MemberOfUnassignedRange = 4,
            [Description("Partial Overlapping Call")] PartialOverlappingCall = 5,
            [Description("Complete Overlapping Call")] CompleteOverlappingCall = 6,
            [Description("Rapid Affiliation")] RapidAffiliation = 7,
            [Description("Impossible Drive Distance Between Sites")] ImpossibleDriveDistanceSites = 9,
            [Description("Impossible Drive Distance Between GPS Points")] ImpossibleDriveDistanceGps = 10
        }

        // keep parallel with DB program
        //***Also GenPING***
        public enum DefaultModulePorts
        {
            GW_LaunchPad = 10300,
            GW_Alerts = 10301,
            GW_Activity = 10320,
            GW_Archiver = 10321,
            /// <summary>
            /// Every member has an explicit number, so this entry keeps 10322 reserved and removing
            /// or reordering members does not shift any other port.
            /// </summary>
            OBSOLETE = 10322,
            GW_SysLog = 10323,
            GW_Alias = 10324,
            GW_Group = 10325,
            GW_Channel = 10326,
            GW_SystemSummary = 10327,
            GW_Affiliation = 10328,
            GW_SAM = 10329,
            GW_GenSPOut = 10330,
            GW_Location = 10331,
            GW_Security = 10332,
            GW_SysVista = 10333,
            GW_Trigger = 10338,
            GW_Halcyon = 10339,
            GW_ATIA = 10340,
            GW_Reports = 10342,
            GW_RSP25 = 10343,
            GW_GEnSAC = 10344,
            GW_ZENTATRO = 10347,
            GW_TRBO = 10348,
            GW_Connect = 10349,
            GW_Trio = 10350,
            GW_GenIIB = 10351,
            GW_Monitor = 10352,
            GW_APM = 10353,
            GW_KPI = 10354
        }

        //***Also GenPING***
        public enum DefaultWcfServicePorts
        {
            /// <summary>
            /// Service ports sit in a separate 10400 range from the module ports above.
            /// </summary>
            Default = 10400,
            TrioCrudService = 10401,
            TrioHierarchyService = 10402
        }

        //keep parallel with DB program
        public enum SiteNetworkConnectionModes
        {
            [Description("Unknown")] Unknown = 0,
            [Description("Active")] Active = 1,
            [Description("Inactive")] Inactive = 2
        }//endenum SiteNetworkConnectionModes

        //keep parallel with DB program
        public enum SiteDataModes
        {
            [Description("Unknown")] Unknown = 0,
            [Description("Full")] Full = 1,
            [Description("Reduced")] Reduced = 2
        }//endenum SiteDataModes

        // keep parallel with DB program
        public enum ConnectionStates
        {
            /// <summary>
            /// The WithClient members mirror the first three states in the same order, three apart:
            /// CommError 1 and CommErrorWithClient 4 would be expected, but the actual values are 1
            /// and 5 because Closed sits at 4.
            /// </summary>
            Unknown = 0,
            CommError = 1,
            DataReceived = 2,
            NoDataReceived = 3,
            Closed = 4,
            CommErrorWithClient = 5,
            DataReceivedWithClient = 6,
            NoDataReceivedWithClient = 7,
            HostAvailable = 8,
            HostAvailableWithClient = 9,
            Loading = 10,
            Unloaded = 11,
            Established = 12
        }

        //keep parallel with DB program
        public static string ConnectionStates_GetDisplayValue(ConnectionStates connectionState)
        {
            // Each state gets its own label, and any undefined value falls to "Unknown";
            // ConnectionStates.Unknown reaches the same text through the final else.
            if (connectionState == ConnectionStates.Closed) return "Closed";
            else if (connectionState == ConnectionStates.CommError) return "COM Port or TCP/IP Error";
            else if (connectionState == ConnectionStates.DataReceived) return "Receiving Data";
            else if (connectionState == ConnectionStates.HostAvailable) return "Host Available";
            else if (connectionState == ConnectionStates.HostAvailableWithClient) return "Host Available with Client(s)";
            else if (connectionState == ConnectionStates.NoDataReceived) return "Not Receiving Data";
            else if (connectionState == ConnectionStates.CommErrorWithClient) return "COM Port or TCP/IP Error with Client";
            else if (connectionState == ConnectionStates.DataReceivedWithClient) return "Receiving Data with Client";
            else if (connectionState == ConnectionStates.NoDataReceivedWithClient) return "Not Receiving Data with Client";
            else return "Unknown";
        }

        /// <summary>
        /// ToString gives the member name, and the field of that name is looked up for its first
        /// Description. For a member with no attribute the name itself comes back. An undefined
        /// numeric value has a ToString of digits and no matching field, so the digits are
        /// returned: StringValueOf((RESOURCE_Bands)40) yields "40".
        /// </summary>
        public static string StringValueOf(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes.Length > 0)
                {
                    return attributes[0].Description;
                }
            }

            return value.ToString();
        }

        /// <summary>
        /// Tries each member in Enum.GetNames order, accepting either the exact description or the
        /// exact member name, and returns the first match boxed, so callers must cast.
        /// EnumValueOf("UHF", typeof(RESOURCE_Bands)) and EnumValueOf("B_UHF",
        /// typeof(RESOURCE_Bands)) both return B_UHF.
        /// </summary>
        public static object EnumValueOf(string value, Type enumType)
        {
            string[] names = Enum.GetNames(enumType);

            foreach (string name in names)
            {
                // String.Equals and == are case-sensitive here, so "uhf" matches nothing; a null
                // value never matches and reaches the throw below.
                if (StringValueOf((Enum)Enum.Parse(enumType, name)).Equals(value) || Enum.Parse(enumType, name).ToString() == value)
                {
                    return Enum.Parse(enumType, name);
                }
            }

            // Callers that want a fallback instead of this exception use the three-argument
            // overload.
            throw new System.ArgumentException("The string is not a description or value of the specified enum.");
        }

        /// <summary>
        /// ArgumentNullException derives from ArgumentException, so a null enumType or a non-enum
        /// type from Enum.GetNames also returns defaultEnum here rather than escaping.
        /// </summary>
        public static object EnumValueOf(string value, Type enumType, object defaultEnum)
        {
            try
            {
                return EnumValueOf(value, enumType);
            }
            catch (ArgumentException)
            {
                return defaultEnum;
            }
        }

        //********************************Branding Support*****************************************

        //keep parallel with DB program
        public static string BrandingValueOf(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi != null)
            {
                BrandingsIncludedAttribute[] attributes = (BrandingsIncludedAttribute[])fi.GetCustomAttributes(typeof(BrandingsIncludedAttribute), false);

                if (attributes.Length > 0)
                {
                    return attributes[0].Branding;
                }
            }

            return string.Empty;
        }

        //************End Branding Support*****************************************
        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}

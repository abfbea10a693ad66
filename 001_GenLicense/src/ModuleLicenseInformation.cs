/*
 * Turns one module, report or command element of the license XML into a plain object. Each
 * constructor reads LicenseStatus into a status enum, parses the numeric runtime fields, and reads
 * the warning-sent flags only for Evaluation and Lease. Values that are absent or fail to parse
 * keep their field defaults: -1 for numbers and false for flags. GetEstimatedExpirationString then
 * turns the object into a readable sentence. The enums at the end supply the names that status
 * text is matched against, ignoring case.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Xml;
using Genesis;


namespace GenLicense
{
    #region ModuleLicenseInformation

    /// <summary>
    /// License information pertaining to a module
    /// </summary>
    public class ModuleLicenseInformation
    {
        #region Member Variables

        /// <summary>
        /// Stays Missing when the module element has no LicenseStatus or its text names no member.
        /// </summary>
        public ModuleLicenseStatuses ModuleLicenseStatus = ModuleLicenseStatuses.Missing;

        public string FileName = string.Empty;

        /// <summary>
        /// -1 marks a value that was absent or not an integer. GetEstimatedExpirationString reports
        /// such a value as invalid instead of estimating.
        /// </summary>
        public int RuntimeAllowed = -1;

        /// <summary>
        /// Subtracted from RuntimeAllowed to estimate the remaining runtime; -1 has the same
        /// not-read meaning.
        /// </summary>
        public int RuntimeUsed = -1;

        /// <summary>
        /// -1 means the ExpTimeRemaining element was absent or not an integer.
        /// </summary>
        public int ExptimeRemaining = -1;

        /// <summary>
        /// Holds one entry per child of Restrictions, keyed by tag name. NameValueCollection keeps
        /// duplicate names under one key, and Get returns their values comma-joined.
        /// </summary>
        public NameValueCollection Restrictions = new NameValueCollection();

        /// <summary>
        /// Defaults to the construction time, so a module without a readable StartDate appears to
        /// start now.
        /// </summary>
        public DateTime StartDate = DateTime.Now;

        #endregion Member Variables

        public ModuleLicenseInformation()
        {
        }

        /// <summary>
        /// Every lookup is optional: a missing child leaves its field at the default, so a partial
        /// or empty module element still yields an object. aModule itself must not be null.
        /// </summary>
        public ModuleLicenseInformation(XmlNode aModule)
        {
            XmlNode aNode = aModule.SelectSingleNode("FileName");
            if (aNode != null)
                FileName = aNode.InnerText;
            aNode = aModule.SelectSingleNode("LicenseStatus");
            if (aNode != null)
            {
                // Status text is compared with each enum name ignoring case, so "lease" gives
                // Lease. Unrecognized text leaves the default Missing.
                if (string.Compare(aNode.InnerText, ModuleLicenseStatuses.Evaluation.ToString(), true) == 0)
                    ModuleLicenseStatus = ModuleLicenseStatuses.Evaluation;
                else if (string.Compare(aNode.InnerText, ModuleLicenseStatuses.Expired.ToString(), true) == 0)
                    ModuleLicenseStatus = ModuleLicenseStatuses.Expired;
                else if (string.Compare(aNode.InnerText, ModuleLicenseStatuses.Lease.ToString(), true) == 0)
                    ModuleLicenseStatus = ModuleLicenseStatuses.Lease;
                else if (string.Compare(aNode.InnerText, ModuleLicenseStatuses.Locked.ToString(), true) == 0)
                    ModuleLicenseStatus = ModuleLicenseStatuses.Locked;
                else if (string.Compare(aNode.InnerText, ModuleLicenseStatuses.Missing.ToString(), true) == 0)
                    ModuleLicenseStatus = ModuleLicenseStatuses.Missing;
                else if (string.Compare(aNode.InnerText, ModuleLicenseStatuses.Release.ToString(), true) == 0)
                    ModuleLicenseStatus = ModuleLicenseStatuses.Release;
            }

            double doubleValue = 0;
            DateTime dtValue = DateTime.Now;
            aNode = aModule.SelectSingleNode("StartDate");
            // The numeric form is tried first through Localization.TryParseDoubleInvariant and
            // converted with GetDateTimeFromUniversal. Only text that fails there falls to
            // DateTime.TryParse, which uses the current culture. If both fail, StartDate keeps its
            // default.
            if (aNode != null)
            {
                //read back being backwards compatible to old date time format
                if (Localization.TryParseDoubleInvariant(aNode.InnerText, out doubleValue))
                    StartDate = Localization.GetDateTimeFromUniversal(doubleValue);
                else if (DateTime.TryParse(aNode.InnerText, out dtValue))
                    StartDate = dtValue;
            }

            int intValue = 0;
            aNode = aModule.SelectSingleNode("RunTimeUsed");
            // int.TryParse rejects decimals and blanks, so "12.5" or "" leave RuntimeUsed at -1.
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                RuntimeUsed = intValue;

            intValue = 0;
            aNode = aModule.SelectSingleNode("RunTimeAllowed");
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                RuntimeAllowed = intValue;

            intValue = 0;
            aNode = aModule.SelectSingleNode("ExpTimeRemaining");
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                ExptimeRemaining = intValue;
            aNode = aModule.SelectSingleNode("Restrictions");
            if (aNode != null)
            {
                // Each child's tag name becomes the key and its full inner text the value.
                foreach (XmlNode restrictionNode in aNode.ChildNodes)
                {
                    Restrictions.Add(restrictionNode.Name, restrictionNode.InnerText);
                }
            }
            //load up warnings for evaluation licenses
            if (this.ModuleLicenseStatus == ModuleLicenseStatuses.Evaluation || this.ModuleLicenseStatus == ModuleLicenseStatuses.Lease)
            {
                // For statuses other than Evaluation and Lease the flags stay false even if the
                // XML sets them. Only the exact text "1" counts as sent, so "true" or " 1" read as
                // false.
                aNode = aModule.SelectSingleNode("TwoWeeksWarningSent");
                if (aNode != null)
                    this.TwoWeeksWarningSent = (aNode.InnerText == "1");
                //load up warnings for evaluation licenses
                aNode = aModule.SelectSingleNode("ThirtyDaysWarningSent");
                if (aNode != null)
                    this.ThirtyDaysWarningSent = (aNode.InnerText == "1");
                //load up warnings for evaluation licenses
                aNode = aModule.SelectSingleNode("SixtyDaysWarningSent");
                if (aNode != null)
                    this.SixtyDaysWarningSent = (aNode.InnerText == "1");
            }
        }

        #region Public Methods

        /// <summary>
        /// Chooses the message by status. For Evaluation and Lease, both runtimes must have been
        /// read as non-negative before the remaining runtime is computed.
        /// </summary>
        public string GetEstimatedExpirationString()
        {
            StringBuilder sb = new StringBuilder();
            if (this.ModuleLicenseStatus == ModuleLicenseStatuses.Release)
            {
                sb.Append(FileName + " has a release license and will never expire.");
            }
            else if (this.ModuleLicenseStatus == ModuleLicenseStatuses.Expired)
            {
                // The Expired message quotes the allowed runtime, not a remaining one.
                sb.Append(FileName + " has expired:  RuntimeAllowed was about " + Localization.GetDaysHoursMinutesString(Convert.ToInt32(this.RuntimeAllowed)) + ".");
            }
            else if (this.ModuleLicenseStatus == ModuleLicenseStatuses.Locked)
            {
                sb.Append(FileName + " has a locked license.");
            }
            else if (this.ModuleLicenseStatus == ModuleLicenseStatuses.Missing)
            {
                sb.Append(FileName + " status is unknown because the license file is missing.");
            }
            else if (this.ModuleLicenseStatus == ModuleLicenseStatuses.Evaluation || this.ModuleLicenseStatus == ModuleLicenseStatuses.Lease)
            {
                //estimate requires both runtime values to be good so we check each one
                if (this.RuntimeAllowed < 0)
                {
                    sb = new StringBuilder();
                    sb.Append(FileName + " has an invalid RuntimeAllowed value: " + RuntimeAllowed);
                }
                else if (this.RuntimeUsed < 0)
                {
                    sb = new StringBuilder();
                    sb.Append(FileName + " has an invalid RuntimeUsed value: " + RuntimeUsed);
                }
                else
                {
                    // Example: RuntimeAllowed 600 and RuntimeUsed 450 leave 150, which goes to
                    // Localization.GetDaysHoursMinutesString. RuntimeUsed of 600 or more leaves 0
                    // or less and takes the expired branch, which quotes the full 600.
                    Double runtimeRemaining = this.RuntimeAllowed - this.RuntimeUsed;

                    if (runtimeRemaining <= 0)
                    {
                        // These two branches name the module by FileNameWithoutExtension rather
                        // than FileName.
                        sb.Append(FileNameWithoutExtension + " " + this.ModuleLicenseStatus.ToString() + " expired.  " + this.ModuleLicenseStatus.ToString() + " duration was ");
                        sb.Append(Localization.GetDaysHoursMinutesString(Convert.ToInt32(RuntimeAllowed)));
                        sb.Append(".");
                    }
                    else
                    {
                        sb.Append(FileNameWithoutExtension + ": Approximate " + this.ModuleLicenseStatus.ToString() + " expiration is ");
                        sb.Append(Localization.GetDaysHoursMinutesString(Convert.ToInt32(runtimeRemaining)));
                        sb.Append(".");
                    }

                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Strips a trailing .dll, matched ignoring case, so "GW_Reports.DLL" gives "GW_Reports".
        /// Any other name, such as one ending in .exe, gives an empty string rather than the name
        /// unchanged.
        /// </summary>
        public string FileNameWithoutExtension
        {
            get
            {
                if (string.IsNullOrEmpty(this.FileName))
                    return string.Empty;
                string retVal = this.FileName;
                if (retVal.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                    retVal = retVal.Substring(0, retVal.Length - 4);
                else
                    retVal = string.Empty;
                return retVal;
            }
        }

        #endregion Public Methods

        #region WARNINGS
        /// <summary>
        /// Field initializers run before the constructor body even though these fields are declared
        /// after it, so the constructor's reads overwrite these defaults.
        /// </summary>
        public bool TwoWeeksWarningSent = false;

        public bool ThirtyDaysWarningSent = false;

        public bool SixtyDaysWarningSent = false;
        #endregion WARNINGS
    }

    #endregion ModuleLicenseInformation

    #region ReportLicenseInformation

    /// <summary>
    /// License information pertaining to a report
    /// </summary>
    public class ReportLicenseInformation
    {
        #region Member Variables

        /// <summary>
        /// Stays Unknown when LicenseStatus is missing or matches none of Evaluation, Expired,
        /// Lease and Release; Locked text is not recognized for reports.
        /// </summary>
        public ReportLicenseStatuses ReportLicenseStatus = ReportLicenseStatuses.Unknown;

        /// <summary>
        /// Taken from the report element's own tag name, not from a child element.
        /// </summary>
        public string ReportName = string.Empty;

        /// <summary>
        /// Reports store the remaining runtime directly, where modules store allowed and used
        /// values; -1 means not read.
        /// </summary>
        public int RuntimeRemaining = -1;

        public int ExptimeRemaining = -1;

        public bool TwoWeeksWarningSent = false;

        public bool ThirtyDaysWarningSent = false;

        public bool SixtyDaysWarningSent = false;

        #endregion Member Variables

        public ReportLicenseInformation()
        {
        }

        /// <summary>
        /// Reads the same layout as a command element; aReport must not be null, since its Name is
        /// read first.
        /// </summary>
        public ReportLicenseInformation(XmlNode aReport)
        {
            ReportName = aReport.Name;
            XmlNode aNode = aReport.SelectSingleNode("LicenseStatus");
            if (aNode != null)
            {
                if (string.Compare(aNode.InnerText, ReportLicenseStatuses.Evaluation.ToString(), true) == 0)
                    ReportLicenseStatus = ReportLicenseStatuses.Evaluation;
                else if (string.Compare(aNode.InnerText, ReportLicenseStatuses.Expired.ToString(), true) == 0)
                    ReportLicenseStatus = ReportLicenseStatuses.Expired;
                else if (string.Compare(aNode.InnerText, ReportLicenseStatuses.Lease.ToString(), true) == 0)
                    ReportLicenseStatus = ReportLicenseStatuses.Lease;
                else if (string.Compare(aNode.InnerText, ReportLicenseStatuses.Release.ToString(), true) == 0)
                    ReportLicenseStatus = ReportLicenseStatuses.Release;
            }

            int intValue = 0;
            aNode = aReport.SelectSingleNode("RunTimeRemaining");
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                RuntimeRemaining = intValue;

            intValue = 0;
            aNode = aReport.SelectSingleNode("ExpTimeRemaining");
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                ExptimeRemaining = intValue;

            //load up warnings for evaluation licenses
            if (this.ReportLicenseStatus == ReportLicenseStatuses.Evaluation || this.ReportLicenseStatus == ReportLicenseStatuses.Lease)
            {
                aNode = aReport.SelectSingleNode("TwoWeeksWarningSent");
                if (aNode != null)
                    this.TwoWeeksWarningSent = (aNode.InnerText == "1");
                //load up warnings for evaluation licenses
                aNode = aReport.SelectSingleNode("ThirtyDaysWarningSent");
                if (aNode != null)
                    this.ThirtyDaysWarningSent = (aNode.InnerText == "1");
                //load up warnings for evaluation licenses
                aNode = aReport.SelectSingleNode("SixtyDaysWarningSent");
                if (aNode != null)
                    this.SixtyDaysWarningSent = (aNode.InnerText == "1");
            }
        }

        #region Public Methods

        public string GetEstimatedExpirationString()
        {
            StringBuilder sb = new StringBuilder();
            if (this.ReportLicenseStatus == ReportLicenseStatuses.Release)
            {
                sb.Append(this.ReportName + " has a release license and will never expire.");
            }
            else if (this.ReportLicenseStatus == ReportLicenseStatuses.Expired)
            {
                sb.Append(this.ReportName + " has expired.");
            }
            else if (this.ReportLicenseStatus == ReportLicenseStatuses.Evaluation || this.ReportLicenseStatus == ReportLicenseStatuses.Lease)
            {
                // A RuntimeRemaining of 0 or the default -1 both produce the expired message, so a
                // report with no RunTimeRemaining reads as expired. A value of 90 is formatted
                // through GetDaysHoursMinutesString(90).
                if (RuntimeRemaining <= 0)
                {
                    sb.Append(this.ReportName + " " + this.ReportLicenseStatus.ToString() + " expired.");
                }
                else
                {
                    sb.Append(this.ReportName + ": Approximate " + this.ReportLicenseStatus.ToString() + " expiration is ");
                    sb.Append(Localization.GetDaysHoursMinutesString(Convert.ToInt32(this.RuntimeRemaining)));
                    sb.Append(".");
                }
            }
            // An Unknown status falls through every branch and yields an empty string.
            return sb.ToString();
        }

        #endregion Public Methods
    }

    #endregion ReportLicenseInformation

    #region CommandLicenseInformation

    /// <summary>
    /// License information pertaining to a command
    /// </summary>
    public class CommandLicenseInformation
    {
        #region Member Variables

        /// <summary>
        /// Same parsing rules as ReportLicenseInformation. IsHalcyonCommandLicensed reads the same
        /// LicenseStatus and RunTimeRemaining children directly rather than through this class.
        /// </summary>
        public CommandLicenseStatuses CommandLicenseStatus = CommandLicenseStatuses.Unknown;

        public string CommandName = string.Empty;

        public int RuntimeRemaining = -1;

        public int ExptimeRemaining = -1;

        public bool TwoWeeksWarningSent = false;

        public bool ThirtyDaysWarningSent = false;

        public bool SixtyDaysWarningSent = false;

        #endregion Member Variables

        public CommandLicenseInformation()
        {
        }

        public CommandLicenseInformation(XmlNode aCommand)
        {
            // The command is identified by its element's tag name, the same name
            // IsHalcyonCommandLicensed matches against.
            CommandName = aCommand.Name;
            XmlNode aNode = aCommand.SelectSingleNode("LicenseStatus");
            if (aNode != null)
            {
                if (string.Compare(aNode.InnerText, CommandLicenseStatuses.Evaluation.ToString(), true) == 0)
                    CommandLicenseStatus = CommandLicenseStatuses.Evaluation;
                else if (string.Compare(aNode.InnerText, CommandLicenseStatuses.Expired.ToString(), true) == 0)
                    CommandLicenseStatus = CommandLicenseStatuses.Expired;
                else if (string.Compare(aNode.InnerText, CommandLicenseStatuses.Lease.ToString(), true) == 0)
                    CommandLicenseStatus = CommandLicenseStatuses.Lease;
                else if (string.Compare(aNode.InnerText, CommandLicenseStatuses.Release.ToString(), true) == 0)
                    CommandLicenseStatus = CommandLicenseStatuses.Release;
            }

            int intValue = 0;
            aNode = aCommand.SelectSingleNode("RunTimeRemaining");
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                RuntimeRemaining = intValue;

            intValue = 0;
            aNode = aCommand.SelectSingleNode("ExpTimeRemaining");
            if (aNode != null && int.TryParse(aNode.InnerText, out intValue))
                ExptimeRemaining = intValue;

            //load up warnings for evaluation licenses
            if (this.CommandLicenseStatus == CommandLicenseStatuses.Evaluation || this.CommandLicenseStatus == CommandLicenseStatuses.Lease)
            {
                aNode = aCommand.SelectSingleNode("TwoWeeksWarningSent");
                if (aNode != null)
                    this.TwoWeeksWarningSent = (aNode.InnerText == "1");
                //load up warnings for evaluation licenses
                aNode = aCommand.SelectSingleNode("ThirtyDaysWarningSent");
                if (aNode != null)
                    this.ThirtyDaysWarningSent = (aNode.InnerText == "1");
                //load up warnings for evaluation licenses
                aNode = aCommand.SelectSingleNode("SixtyDaysWarningSent");
                if (aNode != null)
                    this.SixtyDaysWarningSent = (aNode.InnerText == "1");
            }
        }

        #region Public Methods

        public string GetEstimatedExpirationString()
        {
            StringBuilder sb = new StringBuilder();
            if (this.CommandLicenseStatus == CommandLicenseStatuses.Release)
            {
                sb.Append(this.CommandName + " has a release license and will never expire.");
            }
            else if (this.CommandLicenseStatus == CommandLicenseStatuses.Expired)
            {
                sb.Append(this.CommandName + " has expired.");
            }
            else if (this.CommandLicenseStatus == CommandLicenseStatuses.Evaluation || this.CommandLicenseStatus == CommandLicenseStatuses.Lease)
            {
                // 0 or the unread -1 give the expired text; only a positive value is formatted as
                // remaining time.
                if (RuntimeRemaining <= 0)
                {
                    sb.Append(this.CommandName + " " + this.CommandLicenseStatus.ToString() + " expired.");
                }
                else
                {
                    sb.Append(this.CommandName + ": Approximate " + this.CommandLicenseStatus.ToString() + " expiration is ");
                    sb.Append(Localization.GetDaysHoursMinutesString(Convert.ToInt32(this.RuntimeRemaining)));
                    sb.Append(".");
                }
            }
            // An Unknown status returns an empty string.
            return sb.ToString();
        }

        #endregion Public Methods
    }

    #endregion CommandLicenseInformation

    #region ENUMS

    /// <summary>
    /// License statuses
    /// </summary>
    public enum LicenseStatuses { Locked, Evaluation, Expired, Activated, Altered, Missing, Deactivated, InvalidSystem, ErrorClose }

    /// <summary>
    /// License statuses for modules
    /// </summary>
    public enum ModuleLicenseStatuses { Locked, Evaluation, Expired, Release, Lease, Missing }

    /// <summary>
    /// License statuses for reports
    /// </summary>
    public enum ReportLicenseStatuses { Unknown, Evaluation, Expired, Release, Lease }

    /// <summary>
    /// License statuses for Halcyon Commands
    /// </summary>
    public enum CommandLicenseStatuses { Unknown, Evaluation, Expired, Release, Lease }

    #endregion ENUMS
}

/*
 * Wraps the license XML in an XmlDocument subclass, so every query runs XPath straight against the
 * loaded document. Most methods walk the children of /License/Modules, match a module by its
 * FileName text ignoring case, and then read a child element, a Restrictions entry or the
 * LicenseStatus text. Report and command queries go into the Restrictions of GW_Reports.dll and
 * GW_Halcyon.dll and wrap each child in ReportLicenseInformation or CommandLicenseInformation. The
 * XML must be loaded before any query. After the parameterless constructor, until Load or LoadXml
 * is called, every lookup returns empty, false, null or Missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using SSCProt;

namespace GenLicense
{
    /// <summary>
    /// Because it inherits XmlDocument, callers can also Load, Save or edit the license directly.
    /// Every helper reads the live document, so such edits show up in later lookups.
    /// </summary>
    public class XmlLicense : XmlDocument
    {
        #region Public Methods

        public XmlLicense()
        {
        }

        /// <summary>
        /// Copies the source by re-serializing its OuterXml, so this license stays independent of
        /// the document passed in. xml must not be null, and malformed text makes LoadXml throw.
        /// </summary>
        public XmlLicense(XmlDocument xml)
        {
            LoadXml(xml.OuterXml);
        }

        /// <summary>
        /// Parses the text at once, so an XmlException from LoadXml escapes the constructor.
        /// </summary>
        public XmlLicense(string xml)
        {
            LoadXml(xml);
        }

        /// <summary>
        /// Returns the text of a named child of the module whose FileName matches, or an empty
        /// string when no module or property is found.
        /// </summary>
        public string GetModuleProperty(string moduleFileName, string propertyName)
        {
            XmlNode fileNameNode = null;
            XmlNode propertyNode = null;
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    fileNameNode = moduleNode.SelectSingleNode("FileName");
                    // Passing true to string.Compare ignores case, so "gw_reports.dll" matches
                    // "GW_Reports.dll".
                    if (fileNameNode != null && string.Compare(fileNameNode.InnerText, moduleFileName, true) == 0)
                    {
                        // propertyName is used as a relative XPath, so a path such as
                        // "Restrictions/X" also works. If the matching module lacks it, the loop
                        // goes on to later modules of the same name.
                        propertyNode = moduleNode.SelectSingleNode(propertyName);
                        if (propertyNode != null)
                        {
                            return propertyNode.InnerText;
                        }
                    }
                }
            }
            // An empty string means either no such element or an element with empty text; callers
            // can't tell the two apart.
            return string.Empty;
        }

        /// <summary>
        /// The first module whose FileName matches decides the answer. Any status other than LOCKED
        /// or EXPIRED counts as licensed, including Evaluation, Lease and text no enum member
        /// knows. An unlisted module gives false.
        /// </summary>
        public bool GetLicensedForModule(string moduleFileName)
        {
            //Check to see if locked or expired status
            //These should reflect as not having the module licensed
            XmlNode fileNameNode = null;
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    fileNameNode = moduleNode.SelectSingleNode("FileName");
                    if (fileNameNode != null && string.Compare(fileNameNode.InnerText, moduleFileName, true) == 0)
                    {
                        fileNameNode = moduleNode.SelectSingleNode("LicenseStatus");
                        if (string.Compare(fileNameNode.InnerText, "LOCKED", true) == 0 || string.Compare(fileNameNode.InnerText, "EXPIRED", true) == 0)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the Name text of each child of /License/AddIns in document order. Children
        /// without a Name element are skipped and duplicates are kept.
        /// </summary>
        public ArrayList GetLicensedAddIns()
        {
            ArrayList licensedAddIns = new ArrayList();
            XmlNode nameNode = null;
            XmlNode addinsNode = this.SelectSingleNode(@"/License/AddIns");
            if (addinsNode != null)
            {
                foreach (XmlNode aNode in addinsNode.ChildNodes)
                {
                    nameNode = aNode.SelectSingleNode("Name");
                    if (nameNode != null)
                    {
                        licensedAddIns.Add(nameNode.InnerText);
                    }
                }
            }
            return licensedAddIns;
        }

        /// <summary>
        /// Works like GetModuleProperty but looks under the module's Restrictions element.
        /// restrictionName is spliced into the XPath, so it must be a valid element name or
        /// relative path.
        /// </summary>
        public string GetModuleRestriction(string moduleFileName, string restrictionName)
        {
            XmlNode fileNameNode = null;
            XmlNode restrictionNode = null;
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    fileNameNode = moduleNode.SelectSingleNode("FileName");
                    if (fileNameNode != null && string.Compare(fileNameNode.InnerText, moduleFileName, true) == 0)
                    {
                        restrictionNode = moduleNode.SelectSingleNode(@"Restrictions/" + restrictionName);
                        if (restrictionNode != null)
                        {
                            return restrictionNode.InnerText;
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// With a Restrictions/Commands element on GW_Halcyon.dll, the first child whose tag equals
        /// commandName (ignoring case) and carries a decisive status settles the answer. Release
        /// grants. Evaluation or Lease grants only when RunTimeRemaining parses above zero. Any
        /// other status denies. A child without LicenseStatus, or an evaluation with no time left,
        /// lets the loop continue, and the method ends in false.
        /// </summary>
        public bool IsHalcyonCommandLicensed(string commandName)
        {
            XmlNode fileNameNode = null;
            XmlNode modulesNode = this.GetModuleNode("GW_Halcyon.dll", "Commands");
            int expTimeRemaining = 0;
            XmlNode expTimeRemainingNode = null;
            // Example: a matching child with LicenseStatus Lease and RunTimeRemaining 0 gives
            // false, and one with 120 gives true. With no Commands element the command is not
            // time-limited, and the answer is whether the Restrictions entry named commandName
            // holds exactly "1".
            if (modulesNode != null)
            {
                foreach (XmlNode node in modulesNode.ChildNodes)
                {
                    if (string.Compare(commandName, node.Name, true) == 0)
                    {
                        fileNameNode = node.SelectSingleNode("LicenseStatus");
                        if (fileNameNode != null)
                        {
                            if (string.Compare(fileNameNode.InnerText, "Evaluation", true) == 0 || string.Compare(fileNameNode.InnerText, "Lease", true) == 0)
                            {
                                expTimeRemainingNode = node.SelectSingleNode("RunTimeRemaining");
                                if (expTimeRemainingNode != null && !string.IsNullOrEmpty(expTimeRemainingNode.InnerText) && int.TryParse(expTimeRemainingNode.InnerText, out expTimeRemaining))
                                {
                                    //if time remaining
                                    if (expTimeRemaining > 0)
                                        return true;
                                }
                            }
                            else if (string.Compare(fileNameNode.InnerText, "Release", true) == 0)
                                return true;
                            else
                                return false;
                        }
                    }
                }
            }
            else
            {
                //command does not use time so check that command status is allowed
                return this.GetModuleRestriction("GW_Halcyon.dll", commandName) == "1";
            }
            return false;
        }

        /// <summary>
        /// Returns the raw node under /License, or null, so callers can read its children or
        /// attributes. nodeName is spliced into the XPath unchanged.
        /// </summary>
        public XmlNode GetLicenseRestriction(string nodeName)
        {
            return this.SelectSingleNode(@"/License/" + nodeName);
        }

        /// <summary>
        /// Returns the element rather than its text; IsHalcyonCommandLicensed uses it to reach the
        /// per-command children of Restrictions/Commands. Null means no matching module has that
        /// restriction.
        /// </summary>
        public XmlNode GetModuleNode(string moduleFileName, string restrictionName)
        {
            XmlNode fileNameNode = null;
            XmlNode restrictionNode = null;
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    fileNameNode = moduleNode.SelectSingleNode("FileName");
                    if (fileNameNode != null && string.Compare(fileNameNode.InnerText, moduleFileName, true) == 0)
                    {
                        restrictionNode = moduleNode.SelectSingleNode(@"Restrictions/" + restrictionName);
                        if (restrictionNode != null)
                        {
                            return restrictionNode;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Lists every FileName under Modules whatever its status, so locked and expired modules
        /// appear too. Use GetLicensedForModule or GetModuleLicenseStatus to filter them.
        /// </summary>
        public ArrayList GetLicensedModules()
        {
            ArrayList licensedModules = new ArrayList();
            XmlNode fileNameNode = null;
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode aNode in modulesNode.ChildNodes)
                {
                    fileNameNode = aNode.SelectSingleNode("FileName");
                    if (fileNameNode != null)
                    {
                        licensedModules.Add(fileNameNode.InnerText);
                    }
                }
            }
            return licensedModules;
        }

        /// <summary>
        /// Maps the matching module's LicenseStatus text to the enum by comparing it, ignoring
        /// case, with each member name. Renaming an enum member therefore changes which XML text it
        /// accepts.
        /// </summary>
        public ModuleLicenseStatuses GetModuleLicenseStatus(string moduleFileName)
        {
            XmlNode fileNameNode = null;
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    fileNameNode = moduleNode.SelectSingleNode("FileName");
                    if (fileNameNode != null && string.Compare(fileNameNode.InnerText, moduleFileName, true) == 0)
                    {
                        fileNameNode = moduleNode.SelectSingleNode("LicenseStatus");
                        if (string.Compare(fileNameNode.InnerText, ModuleLicenseStatuses.Locked.ToString(), true) == 0)
                            return ModuleLicenseStatuses.Locked;
                        if (string.Compare(fileNameNode.InnerText, ModuleLicenseStatuses.Evaluation.ToString(), true) == 0)
                            return ModuleLicenseStatuses.Evaluation;
                        if (string.Compare(fileNameNode.InnerText, ModuleLicenseStatuses.Release.ToString(), true) == 0)
                            return ModuleLicenseStatuses.Release;
                        if (string.Compare(fileNameNode.InnerText, ModuleLicenseStatuses.Lease.ToString(), true) == 0)
                            return ModuleLicenseStatuses.Lease;
                        if (string.Compare(fileNameNode.InnerText, ModuleLicenseStatuses.Expired.ToString(), true) == 0)
                            return ModuleLicenseStatuses.Expired;
                    }
                }
            }
            // Missing covers three cases: no Modules element, no module with that FileName, and
            // matching modules whose status text equals none of the names checked above.
            return ModuleLicenseStatuses.Missing;
        }

        /// <summary>
        /// property is spliced into an XPath under /License. For an element with children,
        /// InnerText returns all their text joined together.
        /// </summary>
        public string GetLicenseProperty(string property)
        {
            XmlNode aNode = this.SelectSingleNode("/License/" + property);
            if (aNode != null)
                return aNode.InnerText;
            return string.Empty;
        }

        /// <summary>
        /// Builds a ModuleLicenseInformation for every module and keeps only Expired, Lease and
        /// Evaluation ones, the statuses that carry a time limit. Release, Locked and Missing
        /// modules are dropped.
        /// </summary>
        public List<ModuleLicenseInformation> GetEvaluationInformation()
        {
            List<ModuleLicenseInformation> infoList = new List<ModuleLicenseInformation>();
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                ModuleLicenseInformation info;
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    info = new ModuleLicenseInformation(moduleNode);
                    if (info.ModuleLicenseStatus == ModuleLicenseStatuses.Expired || info.ModuleLicenseStatus == ModuleLicenseStatuses.Lease || info.ModuleLicenseStatus == ModuleLicenseStatuses.Evaluation)
                        infoList.Add(info);
                }
            }
            return infoList;
        }

        #region HALCYON COMMAND/REPORT INFORMATION

        /// <summary>
        /// Finds GW_Reports.dll with a case-sensitive Equals, unlike the case-insensitive matching
        /// elsewhere. If several modules carry that name, the last one's Reports node is used. Each
        /// report child is kept only when its status is Expired, Lease or Evaluation.
        /// </summary>
        public List<ReportLicenseInformation> GetReportEvaluationInfo()
        {
            XmlNode reportRestrictionsNode = null;
            List<ReportLicenseInformation> infoList = new List<ReportLicenseInformation>();
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    XmlNode fileNameNode = moduleNode.SelectSingleNode("FileName");
                    if (fileNameNode.InnerText.Equals("GW_Reports.dll"))
                        reportRestrictionsNode = moduleNode.SelectSingleNode(@"Restrictions/Reports");
                }
            }
            if (reportRestrictionsNode != null)
            {
                ReportLicenseInformation info;
                foreach (XmlNode reportNode in reportRestrictionsNode.ChildNodes)
                {
                    info = new ReportLicenseInformation(reportNode);
                    if (info.ReportLicenseStatus == ReportLicenseStatuses.Expired || info.ReportLicenseStatus == ReportLicenseStatuses.Lease || info.ReportLicenseStatus == ReportLicenseStatuses.Evaluation)
                        infoList.Add(info);
                }
            }
            return infoList;
        }

        /// <summary>
        /// Same pattern as GetReportEvaluationInfo, applied to the commands of GW_Halcyon.dll. A
        /// command whose status text is absent or unrecognized stays Unknown and is left out.
        /// </summary>
        public List<CommandLicenseInformation> GetCommandEvaluationInfo()
        {
            XmlNode commandRestrictionsNode = null;
            List<CommandLicenseInformation> infoList = new List<CommandLicenseInformation>();
            XmlNode modulesNode = this.SelectSingleNode(@"/License/Modules");
            if (modulesNode != null)
            {
                foreach (XmlNode moduleNode in modulesNode.ChildNodes)
                {
                    //HALCYON
                    XmlNode fileNameNode = moduleNode.SelectSingleNode("FileName");
                    if (fileNameNode.InnerText.Equals("GW_Halcyon.dll"))
                        commandRestrictionsNode = moduleNode.SelectSingleNode(@"Restrictions/Commands");
                }
            }
            if (commandRestrictionsNode != null)
            {
                CommandLicenseInformation info;
                foreach (XmlNode reportNode in commandRestrictionsNode.ChildNodes)
                {
                    info = new CommandLicenseInformation(reportNode);
                    if (info.CommandLicenseStatus == CommandLicenseStatuses.Expired || info.CommandLicenseStatus == CommandLicenseStatuses.Lease || info.CommandLicenseStatus == CommandLicenseStatuses.Evaluation)
                        infoList.Add(info);
                }
            }
            return infoList;
        }

        #endregion HALCYON COMMAND/REPORT INFORMATION

        #endregion Public Methods
    }
}

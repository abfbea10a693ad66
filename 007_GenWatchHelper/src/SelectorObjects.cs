/*
 * The records the resource pickers hand back (one per chosen list row, in
 * frmResourceSelectorBase.SelectedResources) and take as exclusions: written from the selectors
 * that fill and read them.
 */
using System;

namespace GenWatchHelper
{
    /// <summary>
    /// Every record in this file is marked Serializable, so the runtime's formatters can serialize
    /// its public fields.
    /// </summary>
    [Serializable]
    public class AgencyObject
    {
        public int Uniq;
        public string Location = string.Empty;
        public string Agency = string.Empty;
    }

    [Serializable]
    public class SiteObject
    {
        public int Uniq;
        /// <summary>
        /// String fields start as string.Empty rather than null, so a record built with the
        /// parameterless constructor reads as empty text in each of them.
        /// </summary>
        public string WacnId = string.Empty;
        public string SystemId = string.Empty;
        public int ZoneId;
        public int Id;
        public string Alias = string.Empty;
    }

    [Serializable]
    public class SubsiteObject
    {
        public int Uniq;
        public string WacnId = string.Empty;
        public string SystemId = string.Empty;
        public int ZoneId;
        public int SiteId;
        public int Id;
        public string Alias = string.Empty;
    }

    [Serializable]
    public class TalkgroupObject
    {
        public int Uniq;
        public string WacnId = string.Empty;
        public string SystemId = string.Empty;
        public long Id;
        public string DisplayId = string.Empty;
        public string Alias = string.Empty;
        public string CADIAlias = string.Empty;
        public string Location = string.Empty;
        public string Agency = string.Empty;
        /// <summary>
        /// Modulation type, band and security type are kept as int codes; the GetDisplay methods
        /// cast each one to its GWEnumerations enum to get display text, and that cast does not
        /// check that the code names a member.
        /// </summary>
        public int ModulationType;
        public int Band;
        public int SecurityType;

        public string GetDisplayModulationType()
        {
            return GWEnumerations.RESOURCE_ModulationTypes_GetDisplayValue((GWEnumerations.RESOURCE_ModulationTypes)this.ModulationType);
        }

        /// <summary>
        /// Band goes through StringValueOf, while modulation and security type use their own
        /// GetDisplayValue helpers.
        /// </summary>
        public string GetDisplayBand()
        {
            return GWEnumerations.StringValueOf((GWEnumerations.RESOURCE_Bands)this.Band);
        }

        public string GetDisplaySecurityType()
        {
            return GWEnumerations.RESOURCE_SecurityTypes_GetDisplayValue((GWEnumerations.RESOURCE_SecurityTypes)this.SecurityType);
        }
    }

    [Serializable]
    public class SnmpAgentObject
    {
        public string Address = string.Empty;
        public string Name = string.Empty;
    }
}

/*
 * The product brand that the running application shows. The host sets Branding (the brand's name,
 * as in AppMainParameters) once; Brand, the product name and the brand's names for zones, radio IDs
 * and multigroups follow from it. The colors of a brand are in GenWatchBrand (AppFormBranding).
 */
using System;
using System.Linq;

namespace GenWatchHelper
{
    public class AppBranding
    {
        private static readonly AppBranding instance = new AppBranding();
        private GenWatchBrandings brand = GenWatchBrandings.Generic;
        private string branding = string.Empty;

        public static AppBranding Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The brand's name (a GenWatchBrandings member); empty means the generic brand.
        /// </summary>
        public string Branding
        {
            get { return branding; }
            set
            {
                branding = value ?? string.Empty;
                GenWatchBrandings parsed;
                brand = Enum.TryParse(branding.Trim(), true, out parsed) ? parsed : GenWatchBrandings.Generic;
            }
        }

        public GenWatchBrandings Brand
        {
            get { return brand; }
            set { brand = value; branding = value.ToString(); }
        }

        /// <summary>
        /// True when the current brand is one of the comma separated brand names, e.g. "Quaravan, ZENTATRO".
        /// </summary>
        public bool Is(string brands)
        {
            return (brands ?? string.Empty).Split(',').Any(b => GWCommon.StringCompare(b.Trim(), brand.ToString()));
        }

        public string AppName
        {
            get { return AppFormBranding.GetBrand().ApplicationName; }
        }

        public string ZoneName
        {
            get { return "Zone"; }
        }

        public string RadioIdName
        {
            get { return "Radio ID"; }
        }

        public string RadioIdAliasName
        {
            get { return RadioIdName + " Alias"; }
        }

        public string RadioName
        {
            get { return "Radio"; }
        }

        public string MultigroupName
        {
            get { return "Multigroup"; }
        }

        /// <summary>
        /// The name the brand shows for the GW_RCM module.
        /// </summary>
        public string RCMModName
        {
            get { return GetBrandedModuleName("GW_RCM"); }
        }

        /// <summary>
        /// A module's name ("GW_Security") as the brand shows it: the generic brand keeps it, any other
        /// brand puts its product name in place of the leading "GW".
        /// </summary>
        public string GetBrandedModuleName(string moduleName)
        {
            if (brand == GenWatchBrandings.Generic || String.IsNullOrEmpty(moduleName) || !moduleName.StartsWith("GW_", StringComparison.OrdinalIgnoreCase))
            {
                return moduleName;
            }
            return AppName + moduleName.Substring(2);
        }
    }
}

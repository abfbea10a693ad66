/*
 * Bundles the license, resources, module id, credentials, branding and global settings into one
 * object so they can travel as a single argument; the constructor just copies each parameter into
 * the public field of the same name.
 */
namespace GenWatchHelper
{
    /// <summary>
    /// Class to hold all main parameters to be passed to the ihl app 
    /// </summary>
    public class AppMainParameters
    {
        #region member variables
        public GenLicense.XmlLicense License;
        public Resources.Res Resources;
        public string ModuleId;
        public string Username;
        public string Password;
        public string Branding;
        public GlobalSettings GlobalSettings;

        /// <summary>
        /// No argument is checked here, so a null is stored as given and only fails later where
        /// that field is used.
        /// </summary>
        public AppMainParameters(GenLicense.XmlLicense license, Resources.Res resources, string moduleId, string username, string password, string branding, GlobalSettings globalSettings)
        {
            this.License = license;
            this.Resources = resources;
            this.ModuleId = moduleId;
            this.Username = username;
            this.Password = password;
            this.Branding = branding;
            this.GlobalSettings = globalSettings;
        }
        #endregion
    }
}

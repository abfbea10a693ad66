using System.Collections.Generic;
using DrasaRex.Module;

namespace DrasaRex.CMAF
{
    /// <summary>
    /// One user of a published title: a Windows group (or "*" for anyone), whether its messages are
    /// kept on disk until it takes them, and its filter data. In Settings the users are kept by name,
    /// each as a Settings holding "Persistant" and "Filter".
    /// </summary>
    public class CMAFUser
    {
        public const string PersistantSettingName = "Persistant";
        public const string FilterSettingName = "Filter";

        public string Name;
        public bool Persistant;
        public object FilterData;

        public static CMAFUser[] Translate(Settings cmaf)
        {
            List<CMAFUser> users = new List<CMAFUser>();
            foreach (string name in cmaf.Keys)
            {
                Settings s = (Settings)cmaf[name];
                CMAFUser user = new CMAFUser();
                user.Name = name;
                user.Persistant = (bool)s[PersistantSettingName];
                user.FilterData = s[FilterSettingName];
                users.Add(user);
            }
            return users.ToArray();
        }

        public static Settings Translate(CMAFUser[] users)
        {
            Settings cmaf = new Settings("CMAF");
            foreach (CMAFUser user in users)
            {
                Settings s = new Settings("CMAF");
                s[PersistantSettingName] = user.Persistant;
                s[FilterSettingName] = user.FilterData;
                cmaf[user.Name] = s;
            }
            return cmaf;
        }

        /// <summary>
        /// The users of a title when none are set: anyone, not persistent, no filter.
        /// </summary>
        public static CMAFUser[] DefaultCMAFUser()
        {
            CMAFUser user = new CMAFUser();
            user.Name = "*";
            user.Persistant = false;
            user.FilterData = string.Empty;
            return new CMAFUser[] { user };
        }
    }
}

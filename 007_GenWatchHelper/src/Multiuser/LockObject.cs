/*
 * Holds one granted lock: item name and id, the holder's user and location, and an expiry fixed at
 * creation.
 */
using System;

namespace GenWatchHelper.Multiuser
{
    public class LockObject
    {
        #region class fields

        /// <summary>
        /// Each instance gets a new GUID string, which LockObjectManager uses as its list key.
        /// </summary>
        public string GUID = System.Guid.NewGuid().ToString();
        public string Name;
        public string Id;
        public string User;
        public string Location;
        public DateTime ExpirationDT;

        #endregion

        #region constructors

        public LockObject(string name, string id, string user, string location, int duration)
        {
            Name = name;
            Id = id;
            User = user;
            Location = location;
            // Local time plus duration seconds.
            ExpirationDT = DateTime.Now.AddSeconds(duration);
        }

        #endregion
    }
}

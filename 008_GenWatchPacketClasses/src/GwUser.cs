/*
 * Holds a user name and last location that the constructor sets once and the class exposes
 * read-only. The constructor stores whatever it is given, null included.
 */
using GenWatchBase;

namespace GenWatchPacketClasses
{
    public class GwUser
    {
        private string userName = string.Empty;
        public string UserName { get { return this.userName; } }

        private string lastLocation = string.Empty;
        public string LastLocation { get { return this.lastLocation; } }

        public GwUser(string uName, string lastLoc)
        {
            this.userName = uName;
            this.lastLocation = lastLoc;
        }
    }
}

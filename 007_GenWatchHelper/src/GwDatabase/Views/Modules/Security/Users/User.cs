/*
 * Builds a lookup of one user's row by exact user name: ByUserName pairs the statement's {0} slot
 * with @userName as VarChar(128) and returns the ParamStatement's string.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Modules.Security.Users
{
    /// <summary>A GenWatch user's row (UserName, Role, UnixPass, CreateDate).</summary>
    public class User
    {
        public static string ByUserName(string userName)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT UserName, Role, UnixPass, CreateDate FROM [Modules.Security.Users] WHERE UserName = {0}";
            ps.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
            return ps.ToString();
        }
    }
}

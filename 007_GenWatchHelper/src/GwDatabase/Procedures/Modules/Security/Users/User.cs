/*
 * Builds EXEC calls on user procedures; each passes the user name as @userName = {0} and returns
 * the ParamStatement's text.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Modules.Security.Users
{
    /// <summary>Stored procedures on a GenWatch user, by user name.</summary>
    public class User
    {
        /// <summary>Gives the user's role name (e.g. "Administrator") as a scalar.</summary>
        public static string RoleByName(string userName)
        {
            ParamStatement ps = new ParamStatement();
            // EXEC binds named arguments by name, so the order in which Params are added only ties
            // each one to its placeholder index.
            ps.CommandText = "EXEC dbo.[Modules.Security.Users.User.RoleByName] @userName = {0}";
            ps.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
            return ps.ToString();
        }

        public static string UpdateUnixpassByName(string userName, string unixPass)
        {
            ParamStatement ps = new ParamStatement();
            // @userName is Params[0] and @unixPass is Params[1], matching {0} and {1}; unixPass is
            // declared VarChar 512.
            ps.CommandText = "EXEC dbo.[Modules.Security.Users.User.UpdateUnixpassByName] @userName = {0}, @unixPass = {1}";
            ps.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
            ps.Params.Add(new DbParam("@unixPass", unixPass, SqlDbType.VarChar, 512));
            return ps.ToString();
        }
    }
}

using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Core
{
    /// <summary>
    /// The modules installed on the host: one row (ID, Path) a module, Path being its file name.
    /// </summary>
    public class Modules
    {
        public static string ByPath(string path)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = @"SELECT ID, Path
                FROM [Core.Modules]
                WHERE Path = {0}";
            ps.Params.Add(new DbParam("@path", path, SqlDbType.VarChar, 260));
            return ps.ToString();
        }
    }
}

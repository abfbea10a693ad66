using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase
{
    /// <summary>
    /// Parameters that many statements share, added in the order of their {n} placeholders.
    /// </summary>
    public static class CommonParams
    {
        /// <summary>
        /// Adds WACN ID, system ID, zone ID and site ID (four placeholders).
        /// </summary>
        public static void FullyQualifiedSiteId(DbParamCollection parameters, string wacnId, string systemId, int zoneId, int siteId)
        {
            parameters.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            parameters.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            parameters.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            parameters.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
        }

        /// <summary>
        /// " AND column LIKE %value%" for a filter the user typed (the text anywhere in the column), or nothing when it is empty.
        /// </summary>
        internal static string Like(ParamStatement statement, string column, string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            statement.Params.Add(new DbParam("@" + column.Replace(".", "_"), "%" + value, SqlDbType.VarChar, 200, DbParam.StringOptions.AppendWildcard));
            return " AND " + column + " LIKE {" + (statement.Params.Count - 1) + "}";
        }

        /// <summary>
        /// " AND column IN (the sites given to the user in [Modules.Security.UserSites])".
        /// </summary>
        internal static string UserSites(ParamStatement statement, string column, string userName)
        {
            statement.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
            return " AND " + column + " IN (SELECT SiteUniq FROM [Modules.Security.UserSites] WHERE UserName = {" + (statement.Params.Count - 1) + "})";
        }

        /// <summary>
        /// " AND NOT (col1 = v1 AND col2 = v2 ...)" for each excluded key; a key holds the values
        /// joined with "-|-" in the order of the columns.
        /// </summary>
        internal static string Excluding(ParamStatement statement, IEnumerable<string> keys, params string[] columns)
        {
            StringBuilder sql = new StringBuilder();
            foreach (string key in keys ?? new string[0])
            {
                string[] values = key.Split(new[] { "-|-" }, StringSplitOptions.None);
                sql.Append(" AND NOT (");
                for (int i = 0; i < columns.Length && i < values.Length; i++)
                {
                    statement.Params.Add(new DbParam("@excluded", values[i], SqlDbType.VarChar, 200));
                    sql.Append(i == 0 ? "" : " AND ").Append(columns[i]).Append(" = {").Append(statement.Params.Count - 1).Append('}');
                }
                sql.Append(')');
            }
            return sql.ToString();
        }
    }
}

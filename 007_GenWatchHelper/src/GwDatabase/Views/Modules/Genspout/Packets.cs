/*
 * Builds SQL text that reads all columns of [Modules.Genspout.Packets], sorted by Name, leaving
 * out the names listed in p when p has elements, and returns the ParamStatement's string form.
 */
using System.Data.SqlClient;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Modules.Genspout
{
    public class Packets
    {
        internal static string AllBranded(object[] p)
        {
            ParamStatement ps = new ParamStatement();
            string commandText = string.Empty;

            if (p.Length > 0)
            {
                commandText =
                    @"SELECT 
                            *
                            FROM
                                [Modules.Genspout.Packets] 
                            WHERE
                                [Name] NOT IN ({0})
                            ORDER BY
                            	[Name]";

                DbParamCollection fields = new DbParamCollection();

                // p is object[], but foreach casts each element to string. Every element must
                // therefore be a string or null; any other type throws InvalidCastException here.
                foreach (string field in p)
                {
                    fields.Add(new DbParam("@packet", field, SqlDbType.VarChar, 4096));
                }

                ps.Params.Add(fields);
            }
            else
            {
                commandText =
                    @"SELECT 
                            *
                            FROM
                                [Modules.Genspout.Packets] 
                            ORDER BY
                            	[Name]";
            }

            ps.CommandText = commandText;

            return ps.ToString();
        }
    }
}

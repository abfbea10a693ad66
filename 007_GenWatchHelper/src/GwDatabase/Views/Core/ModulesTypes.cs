/*
 * Builds the SQL text that reads the ID, ModuleName and Type of every row in [Core.ModulesTypes],
 * with no filter or parameters, and returns ParamStatement's string form.
 */
using System;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Core
{
    public class ModulesTypes
    {
        public static string All()
        {
            string commandText =
                @"SELECT 
                                ID
                                , ModuleName
                                , Type
                            FROM 
                                [Core.ModulesTypes]";

            ParamStatement ps = new ParamStatement()
            {
                CommandText = commandText,
            };

            return ps.ToString();
        }
    }
}

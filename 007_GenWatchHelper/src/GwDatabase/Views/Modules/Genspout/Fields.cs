/*
 * Builds SQL text over the [Modules.Genspout.Fields] table and returns each ParamStatement's
 * string form. Every method chooses between two fixed query texts. When the array has elements,
 * each one becomes a VarChar parameter in a DbParamCollection that fills the single {0} inside NOT
 * IN (...). When the array is empty, the WHERE clause is left out. The methods differ only in the
 * columns they return and in whether they remove duplicate rows.
 */
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Views.Modules.Genspout
{
    public class Fields
    {
        /// <summary>
        /// Returns the distinct field names, sorted, plus the literal name 'Satellite Receiver Id'.
        /// p must not be null, because p.Length is read first. The UNION adds the literal outside
        /// the NOT IN filter, so it stays in the result even when p lists it. UNION also removes
        /// duplicates, so the literal appears once if the table already holds that name.
        /// </summary>
        public static string DistinctNamesBranded(string[] p)
        {
            ParamStatement ps = new ParamStatement();
            string commandText = string.Empty;

            // Only a non-empty list takes the filtered text, so the NOT IN list always has at
            // least one entry.
            if (p.Length > 0)
            {
                commandText =
                    @"SELECT DISTINCT
                            	[Name]
                            FROM
                                [Modules.Genspout.Fields] 
                            WHERE
                                [Name] NOT IN ({0})
                            UNION
                                SELECT 
	                                'Satellite Receiver Id' as [Name]
                            ORDER BY
                            	[Name]";

                // Every entry is named @field. The whole collection is added to ps.Params as one
                // item, which matches the single {0}. For p = {"A", "B"}, it holds two entries.
                DbParamCollection fields = new DbParamCollection();

                foreach (string field in p)
                {
                    fields.Add(new DbParam("@field", field, SqlDbType.VarChar, 4096));
                }

                ps.Params.Add(fields);
            }
            else
            {
                commandText =
                    @"SELECT DISTINCT
                            	[Name]
                            FROM
                                [Modules.Genspout.Fields] 
                            UNION
                                SELECT 
	                                'Satellite Receiver Id' as [Name]
                            ORDER BY
                            	[Name]";
            }

            ps.CommandText = commandText;

            return ps.ToString();
        }

        /// <summary>
        /// Returns distinct combinations of seven field columns, sorted by Name. DISTINCT applies
        /// to the whole row, so a Name whose DataType, DefaultValue or other columns differ between
        /// rows comes back once per distinct combination. Filtering by p works as above, without
        /// the extra literal row.
        /// </summary>
        public static string DistinctBranded(string[] p)
        {
            ParamStatement ps = new ParamStatement();
            string commandText = string.Empty;

            if (p.Length > 0)
            {
                commandText =
                    @"SELECT DISTINCT
                            	[DataType]
                                , [DefaultValue]
                                , [Description]
                                , [MaxLength]
                                , [Name]
                                , [SampleValue]
                                , [IsSetting]
                            FROM
                                [Modules.Genspout.Fields] 
                            WHERE
                                [Name] NOT IN ({0})
                            ORDER BY
                            	[Name]";

                DbParamCollection fields = new DbParamCollection();

                foreach (string field in p)
                {
                    fields.Add(new DbParam("@field", field, SqlDbType.VarChar, 4096));
                }

                ps.Params.Add(fields);
            }
            else
            {
                commandText =
                    @"SELECT DISTINCT
                            	[DataType]
                                , [DefaultValue]
                                , [Description]
                                , [MaxLength]
                                , [Name]
                                , [SampleValue]
                                , [IsSetting]
                            FROM
                                [Modules.Genspout.Fields] 
                            ORDER BY
                            	[Name]";
            }

            ps.CommandText = commandText;

            return ps.ToString();
        }

        /// <summary>
        /// Returns every column of every matching row without removing duplicates. Unlike the two
        /// methods above, it is internal. p follows the same null and empty rules.
        /// </summary>
        internal static string AllBranded(string[] p)
        {
            ParamStatement ps = new ParamStatement();
            string commandText = string.Empty;

            if (p.Length > 0)
            {
                commandText =
                    @"SELECT 
                            *
                            FROM
                                [Modules.Genspout.Fields] 
                            WHERE
                                [Name] NOT IN ({0})
                            ORDER BY
                            	[Name]";

                DbParamCollection fields = new DbParamCollection();

                foreach (string field in p)
                {
                    fields.Add(new DbParam("@field", field, SqlDbType.VarChar, 4096));
                }

                ps.Params.Add(fields);
            }
            else
            {
                commandText =
                    @"SELECT 
                            *
                            FROM
                                [Modules.Genspout.Fields] 
                            ORDER BY
                            	[Name]";
            }

            ps.CommandText = commandText;

            return ps.ToString();
        }
    }
}

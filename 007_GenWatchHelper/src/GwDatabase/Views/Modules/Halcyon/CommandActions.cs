/*
 * Builds SQL text over Halcyon command actions. One method lists the actions of a single command
 * in ascending Uniq order. The other lists the actions of every command that is not purged and has
 * at least one unpurged task.
 */
using System.Linq;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Views.Modules.Halcyon
{
    public class CommandActions
    {
        public static string ByCommandKey(int commandKey)
        {
            string commandText = @" SELECT
                    Uniq
                    , CommandUniq
                    , ActionType
                    , UserName
                    , SourceIP
                    , DT
                FROM
                    [dbo].[Modules.Halcyon.CommandActions] 
                WHERE
                    CommandUniq = {0}
                Order By 
                    Uniq";

            ParamStatement ps = new ParamStatement()
            {
                CommandText = commandText,
            };
            // commandKey fills {0}, the CommandUniq filter.
            ps.Params.Add(new DbParam("@commandUniq", commandKey, SqlDbType.Int));

            return ps.ToString();
        }

        /// <summary>
        /// Takes no parameters. The (nolock) hints read without shared locks, so rows from
        /// uncommitted transactions may appear.
        /// </summary>
        public static string ForUnpurgedCommands()
        {
            string commandText =
                @"SELECT * from Halcyon_Command_Actions as CA (nolock) WHERE CA.CommandUniq IN (
                SELECT
                		DISTINCT T.CommandUniq
                FROM
                		Halcyon_Tasks as T (nolock)
                		, Halcyon_Commands as C (nolock)
                WHERE
                     T.CommandUniq = C.Uniq
                     AND C.Purged = 0
                		AND T.Purged = 0
                )";

            return (new ParamStatement() { CommandText = commandText }).ToString();
        }
    }
}

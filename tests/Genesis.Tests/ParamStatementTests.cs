/*
 * Checks the text that ParamStatement.ToString builds from a CommandText whose numbered slots
 * refer, by index, to entries in Params. Where a slot stands and which options its DbParam carries
 * decide its fate: it becomes a declared sp_executesql parameter, is written into the text as a
 * name or literal, or is left untouched inside a comment. Parameters are declared and assigned in
 * the order they first appear in the text. The whole command sits inside an N'' literal, so every
 * quote within it is doubled once more.
 */
using System;
using System.Data;
using Genesis.Database;
using Xunit;

namespace Genesis.Tests
{
    public class ParamStatementTests
    {
        [Fact]
        public void SelectWithWhereSendsValuesAsParameters()
        {
            var stmt = new ParamStatement();
            // {0} appears twice but is declared once; {1}, inside brackets, and {2}, after AS, are
            // written into the text as names rather than sent as parameters.
            stmt.CommandText = "SELECT ZoneId AS [{1} ID], Unit AS {2} FROM RES_IDs WHERE Alias = {0} AND Note = {3} OR Alias = {0}";
            stmt.Params.Add(new DbParam("@alias", "O'Brien", SqlDbType.VarChar, 50));
            // Inside the outer literal, Zone]'s becomes Zone]]''s: the bracket is doubled to stay
            // within [ ], and the quote is doubled for the N'' wrapper.
            stmt.Params.Add(new DbParam("@zoneName", "Zone]'s", SqlDbType.VarChar, 4096, DbParam.StringOptions.NotDefined));
            stmt.Params.Add(new DbParam("@idName", "Radio ID", SqlDbType.VarChar, 20));
            // A null value still becomes a declared parameter, assigned NULL.
            stmt.Params.Add(new DbParam("@note", null, SqlDbType.NVarChar, 10));

            Assert.Equal(
                "EXEC sp_executesql N'SELECT ZoneId AS [Zone]]''s ID], Unit AS [Radio ID] FROM RES_IDs WHERE Alias = @alias AND Note = @note OR Alias = @alias', "
                + "N'@alias varchar(50), @note nvarchar(10)', @alias = 'O''Brien', @note = NULL",
                stmt.ToString());
        }

        [Fact]
        public void UpdateDeclaresEachTypeAndWritesItsConstant()
        {
            var stmt = new ParamStatement
            {
                CommandText = "UPDATE RES_Talkgroups SET Alias = {1}, Silent = {2}, DT = {3}, Seen = {4}, Busy = {5}, Session = {6} WHERE Uniq = {0}"
            };
            // Uniq is added first but declared last, because its slot comes last in the text.
            stmt.Params.Add("@Uniq", 12345678901L, SqlDbType.BigInt);
            // A size of 0 takes the length from the value: Fire 'A' has 8 characters, giving
            // nvarchar(8), and the value is written with an N prefix.
            stmt.Params.Add("@Alias", "Fire 'A'", SqlDbType.NVarChar, 0);
            stmt.Params.Add(new DbParam("@Silent", true, SqlDbType.Bit));
            // The datetime is written in ISO 8601 form with milliseconds; the offset type below
            // keeps seven fraction digits and its offset.
            stmt.Params.Add(new DbParam("@DT", new DateTime(2024, 2, 29, 13, 5, 9, 250), SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@Seen", new DateTimeOffset(2024, 2, 29, 13, 5, 9, TimeSpan.FromHours(-5)), SqlDbType.DateTimeOffset));
            // 2.5 has one decimal digit, so it is declared as decimal(38,1).
            stmt.Params.Add(new DbParam("@Busy", 2.5, SqlDbType.Decimal));
            stmt.Params.Add(new DbParam("@Session", new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"), SqlDbType.UniqueIdentifier));

            Assert.Equal(
                "EXEC sp_executesql N'UPDATE RES_Talkgroups SET Alias = @Alias, Silent = @Silent, DT = @DT, Seen = @Seen, Busy = @Busy, Session = @Session WHERE Uniq = @Uniq', "
                + "N'@Alias nvarchar(8), @Silent bit, @DT datetime, @Seen datetimeoffset(7), @Busy decimal(38,1), @Session uniqueidentifier, @Uniq bigint', "
                + "@Alias = N'Fire ''A''', @Silent = 1, @DT = '2024-02-29T13:05:09.250', @Seen = '2024-02-29T13:05:09.0000000-05:00', @Busy = 2.5, "
                + "@Session = '0f8fad5b-d9cb-469f-a165-70867728950e', @Uniq = 12345678901",
                stmt.ToString());
        }

        [Fact]
        public void StoredProcedureCallKeepsItsNamesApart()
        {
            var stmt = new ParamStatement();
            stmt.CommandText = "EXECUTE dbo.[{0}] @bdt = {1}, @WACNHex = {2}, @Site = {3}";
            // The procedure name is written into the brackets, so report]All becomes report]]All.
            stmt.Params.Add(new DbParam("@ProcName", "report]All", SqlDbType.VarChar, 255, DbParam.StringOptions.SuppressNullEmptyParam));
            // The text already uses @bdt, @WACNHex and @Site as the procedure's own parameter
            // names, so the values are declared with a _2 suffix to keep the two sets apart.
            stmt.Params.Add(new DbParam("@bdt", new DateTime(2024, 1, 2), SqlDbType.DateTime));
            stmt.Params.Add(new DbParam("@WACNHex", "BEE'00", SqlDbType.NVarChar, 8));
            stmt.Params.Add(new DbParam("@Site", (int?)null, SqlDbType.Int));

            Assert.Equal(
                "EXEC sp_executesql N'EXECUTE dbo.[report]]All] @bdt = @bdt_2, @WACNHex = @WACNHex_2, @Site = @Site_2', "
                + "N'@bdt_2 datetime, @WACNHex_2 nvarchar(8), @Site_2 int', @bdt_2 = '2024-01-02T00:00:00.000', @WACNHex_2 = N'BEE''00', @Site_2 = NULL",
                stmt.ToString());
        }

        [Fact]
        public void BatchKeepsEachStatementWithItsOwnParameters()
        {
            var batch = new ParamStatementBatch();
            foreach (string name in new[] { "North", "O'Hare" })
            {
                var stmt = new ParamStatement { CommandText = "EXEC [Resources.Zones.Insert] @Alias = {0}" };
                stmt.Params.Add(new DbParam("@Alias", name, SqlDbType.VarChar, 20));
                batch.AddToBatch(stmt.ToString());
            }
            // A statement with no slots and no parameters is kept as plain text, not wrapped in
            // sp_executesql.
            batch.AddToBatch(new ParamStatement { CommandText = "WITH c AS (SELECT 1 AS n) SELECT n FROM c" }.ToString());

            Assert.Equal(3, batch.Count);
            // Each statement is ended with a semicolon and a new line, in the order it was added.
            Assert.Equal(
                "EXEC sp_executesql N'EXEC [Resources.Zones.Insert] @Alias = @Alias_2', N'@Alias_2 varchar(20)', @Alias_2 = 'North';" + Environment.NewLine
                + "EXEC sp_executesql N'EXEC [Resources.Zones.Insert] @Alias = @Alias_2', N'@Alias_2 varchar(20)', @Alias_2 = 'O''Hare';" + Environment.NewLine
                + "WITH c AS (SELECT 1 AS n) SELECT n FROM c;" + Environment.NewLine,
                batch.ToString());
        }

        [Fact]
        public void SlotsFollowThePlaceTheyStandIn()
        {
            var stmt = new ParamStatement();
            stmt.CommandText = "SET NOCOUNT ON\nDECLARE @emergencyOnly bit\nSET @emergencyOnly = {0}\n"
                + "-- don't {0}\nSELECT COUNT(*) AS '{1} ID', T.[Zone] AS {3} FROM {2} T /* it's [{1}] */ WHERE T.Name LIKE {4} AND T.Kind IN ({5}) AND T.Id IN ({6})";
            stmt.Params.Add(new DbParam("@emergencyOnly", false, SqlDbType.Bit));
            // Slot {1} sits inside the quoted alias, so the value goes into that literal: Zone's
            // becomes Zone''s, and the wrapper doubles it again to Zone''''s.
            stmt.Params.Add(new DbParam("@zoneName", "Zone's", SqlDbType.VarChar, 4096, DbParam.StringOptions.AutoDetectLength));
            // NoQuotes writes the table name bare after FROM, and Brackets on the next entry gives
            // [Zone] after AS; neither value is declared, so the repeated @zoneName name causes no
            // clash.
            stmt.Params.Add(new DbParam("@tableName", "ARC_Calls", SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));
            stmt.Params.Add(new DbParam("@zoneName", "Zone", SqlDbType.VarChar, 4096, DbParam.StringOptions.Brackets));
            // The wildcard is added to the value, not to the text, giving 'Multi%'.
            stmt.Params.Add(new DbParam("@multigroupName", "Multi", SqlDbType.VarChar, 4096, DbParam.StringOptions.AppendWildcard));
            var kinds = new DbParamCollection();
            kinds.Add(new DbParam("Dynamic Regroup", "Dynamic Regroup", SqlDbType.VarChar, 4096));
            // A name without @ gains one, and its space becomes an underscore; a null with
            // DbNullIsEmpty becomes '', and its detected length is 1.
            kinds.Add(new DbParam("@kind", null, SqlDbType.VarChar, 4096, DbParam.StringOptions.DbNullIsEmpty | DbParam.StringOptions.AutoDetectLength));
            stmt.Params.Add(kinds);
            // An empty collection expands to NULL, so IN (NULL) is still valid SQL.
            stmt.Params.Add(new DbParamCollection());

            Assert.Equal(
                "EXEC sp_executesql N'SET NOCOUNT ON\nDECLARE @emergencyOnly bit\nSET @emergencyOnly = @emergencyOnly_2\n"
                + "-- don''t {0}\nSELECT COUNT(*) AS ''Zone''''s ID'', T.[Zone] AS [Zone] FROM ARC_Calls T /* it''s [{1}] */ WHERE T.Name LIKE @multigroupName "
                + "AND T.Kind IN (@Dynamic_Regroup, @kind) AND T.Id IN (NULL)', "
                + "N'@emergencyOnly_2 bit, @multigroupName varchar(4096), @Dynamic_Regroup varchar(4096), @kind varchar(1)', "
                + "@emergencyOnly_2 = 0, @multigroupName = 'Multi%', @Dynamic_Regroup = 'Dynamic Regroup', @kind = ''",
                stmt.ToString());

            var missing = new ParamStatement { CommandText = "SELECT {0}, {1}" };
            missing.Params.Add("@a", 1, SqlDbType.Int);
            // Slot {1} has no entry in Params, which makes ToString throw.
            Assert.Throws<FormatException>(() => missing.ToString());
        }

        [Fact]
        public void ExecuteAsDeclaresItsLoginInTheCallersScope()
        {
            var stmt = new ParamStatement();
            stmt.CommandText = "EXECUTE AS LOGIN = {0}";
            stmt.Params.Add("LOGIN", "DOMAIN\\o'neil", SqlDbType.VarChar, 4000);

            // EXECUTE AS run inside sp_executesql would last only for that inner batch. Here the
            // login is declared in the outer batch, the statement is left unwrapped, and LOGIN
            // gains its @.
            Assert.Equal("DECLARE @LOGIN varchar(4000) = 'DOMAIN\\o''neil';" + Environment.NewLine + "EXECUTE AS LOGIN = @LOGIN", stmt.ToString());
        }
    }
}

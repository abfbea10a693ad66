/*
 * Builds SQL text for reading and changing talkgroup rows. Each static method writes either a
 * SELECT or an EXEC of a stored procedure, using numbered placeholders such as {0} and {1}. It
 * then adds typed parameters to a Genesis.Database.ParamStatement in placeholder order and returns
 * the statement's ToString() result; nothing is executed here. Reads find a talkgroup by system
 * key plus id, or by system key plus cadiAlias. KeyBySystemKeyAndId returns the Uniq value that
 * the key-based Update, UpdateIsMultigroupByKey and Delete take. A multigroup link is stored as
 * the Uniq of another talkgroup row, as the self-join in MultigroupIdBySystemKeyAndId shows. The
 * methods share no state and can be called in any order.
 */
namespace GenWatchHelper.GwDatabase.Procedures.Resources {
	/// <summary>
	/// Has no fields or instance members, and every method is static, so callers use the methods
	/// without creating an object.
	/// </summary>
	public class Talkgroups{
		
		/// <summary>
		/// Selects the listed columns for the talkgroup rows that match a system key and an id.
		/// systemKey is added first to line up with {0} and id second to line up with {1}, so a
		/// call with (3, 1001) stands for SystemUniq = 3 AND id = 1001. The Uniq column is not in
		/// the list, so use KeyBySystemKeyAndId when the row key is needed.
		/// </summary>
		public static string BySystemKeyAndId(int systemKey, long id){
			string sql = @"SELECT
                    systemUniq
                    , id
                    , alias
                    , cadiAlias
                    , tagUniq
                    , agencyUniq
                    , backgroundColor
                    , foregroundColor
                    , modulationType
                    , band
                    , securityType
                    , isMultigroup
                    , multigroupUniq
                    , emergencyAckByType
                    , statusMessageAckByType
                    , displayId
                    , homeRFSS
                FROM
                    [dbo].[Resources.Talkgroups] 
                WHERE
                    SystemUniq = {0}
                    AND id = {1}";
			
			// Parameters are added in the same order as the numbered placeholders in the SQL, so
			// {0} pairs with the first Add and {1} with the second. Keep that order in step with
			// the SQL when adding or removing a parameter, as in every builder below.
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			// The method returns a string only and opens no connection, so the caller decides when
			// and against which database the text runs.
			return stm.ToString();
		}
		
		/// <summary>
		/// Uses the same filter as BySystemKeyAndId but selects only cadiAlias. A system key and id
		/// pair with no matching row yields an empty result, which the caller has to handle.
		/// </summary>
		public static string CadiAliasBySystemKeyAndId(int systemKey, long id){
			string sql = @"SELECT
                    cadiAlias
                FROM
                    [dbo].[Resources.Talkgroups] 
                WHERE
                    SystemUniq = {0}
                    AND id = {1}";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			return stm.ToString();
		}
		
		/// <summary>
		/// The id here is matched against Resources.Ids, not against talkgroup ids. The subquery
		/// reads that row's CurrentGroup, and the outer query returns the DisplayId of the
		/// talkgroup with that ID in the same system. Example: with systemKey 2 and id 5000, if the
		/// Resources.Ids row for system 2 and ID 5000 has CurrentGroup 17, the result is the
		/// DisplayId of talkgroup 17 in system 2.
		/// </summary>
		public static string DisplayIdBySystemKeyAndId(int systemKey, long id){
			// {0} appears twice, so the single systemUniq parameter constrains both the subquery
			// and the outer query. Because ID is compared with = to a subquery, SQL Server raises
			// an error if the subquery returns more than one row, and the outer query returns
			// nothing if it returns none.
			string sql = @"SELECT DisplayId FROM [dbo].[Resources.Talkgroups] WHERE SystemUniq = {0}
                            AND ID = (SELECT CurrentGroup FROM [dbo].[Resources.Ids] as RES_IDs WHERE RES_IDs.SystemUniq = {0}
                            AND RES_IDs.ID = {1})";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			return stm.ToString();
		}
		
		/// <summary>
		/// Works in the opposite direction from CadiAliasBySystemKeyAndId, returning the id for a
		/// cadiAlias within one system. The query itself does not restrict the result to a single
		/// row. The alias is declared as VarChar of length 12, the same width used for cadiAlias in
		/// Insert, Import and Update.
		/// </summary>
		public static string IdBySystemKeyAndCadiAlias(int systemKey, string cadiAlias){
			string sql = @"SELECT
                    id
                FROM
                    [dbo].[Resources.Talkgroups] 
                WHERE
                    SystemUniq = {0}
                    AND cadiAlias = {1}";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@cadiAlias", cadiAlias, System.Data.SqlDbType.VarChar, 12));
			return stm.ToString();
		}
		
		/// <summary>
		/// Returns the ID of the multigroup that a talkgroup points to. Example: if talkgroup 300
		/// in system 1 has MultigroupUniq 42, and the row with uniq 42 in system 1 has ID 900, the
		/// result is 900.
		/// </summary>
		public static string MultigroupIdBySystemKeyAndId(int systemKey, long id){
			// tg is the talkgroup named by system and id, and mg is the row whose uniq equals
			// tg.MultigroupUniq; both must carry the same SystemUniq. If MultigroupUniq matches no
			// row in that system, the join yields no rows.
			string sql = @"SELECT mg.ID FROM [dbo].[Resources.Talkgroups] tg, [dbo].[Resources.Talkgroups] mg
                            WHERE mg.SystemUniq = {0}
                            AND tg.SystemUniq = {0}
                            AND tg.ID = {1}
                            AND tg.MultigroupUniq = mg.uniq";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			return stm.ToString();
		}
		
		/// <summary>
		/// Names every procedure argument, so the EXEC carries all eighteen values, {0} through
		/// {17}. isMultigroup and isForiegn are sent as Bit, id as BigInt, and alias, cadiAlias and
		/// displayId as VarChar of 200, 12 and 20. multigroupUniq is the Uniq of another talkgroup
		/// row, the same link that MultigroupIdBySystemKeyAndId follows.
		/// </summary>
		public static string Insert(int systemUniq, long id, string alias, string cadiAlias, int tagUniq, int agencyUniq, int backgroundColor, int foregroundColor, int modulationType, int band, int securityType, bool isMultigroup, int multigroupUniq, int emergencyAckByType, int statusMessageAckByType, string displayId, bool isForiegn, int homeRFSS){
			string sql = @"EXEC dbo.[Resources.Talkgroups.Insert] 
                @systemUniq = {0}
                , @id = {1}
                , @alias = {2}
                , @cadiAlias = {3}
                , @tagUniq = {4}
                , @agencyUniq = {5}
                , @backgroundColor = {6}
                , @foregroundColor = {7}
                , @modulationType = {8}
                , @band = {9}
                , @securityType = {10}
                , @isMultigroup = {11}
                , @multigroupUniq = {12}
                , @emergencyAckByType = {13}
                , @statusMessageAckByType = {14}
                , @displayId = {15}
                , @IsForeign = {16}
                , @homeRFSS = {17}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			stm.Params.Add(new Genesis.Database.DbParam("@alias", alias, System.Data.SqlDbType.VarChar, 200));
			stm.Params.Add(new Genesis.Database.DbParam("@cadiAlias", cadiAlias, System.Data.SqlDbType.VarChar, 12));
			stm.Params.Add(new Genesis.Database.DbParam("@tagUniq", tagUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@agencyUniq", agencyUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@backgroundColor", backgroundColor, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@foregroundColor", foregroundColor, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@modulationType", modulationType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@band", band, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@securityType", securityType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@isMultigroup", isMultigroup, System.Data.SqlDbType.Bit));
			stm.Params.Add(new Genesis.Database.DbParam("@multigroupUniq", multigroupUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@emergencyAckByType", emergencyAckByType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@statusMessageAckByType", statusMessageAckByType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@displayId", displayId, System.Data.SqlDbType.VarChar, 20));
			stm.Params.Add(new Genesis.Database.DbParam("@isForeign", isForiegn, System.Data.SqlDbType.Bit));
			stm.Params.Add(new Genesis.Database.DbParam("@homeRFSS", homeRFSS, System.Data.SqlDbType.Int));
			return stm.ToString();
		}
		
		/// <summary>
		/// Unlike Insert, most descriptive fields are nullable here, so a caller can pass null for
		/// values it lacks; id and isMultigroup stay non-nullable. ignoreBlanksAndZeros and
		/// maxRecords are passed to the procedure unchanged. The colors and multigroupUniq are not
		/// sent at all.
		/// </summary>
		public static string Import(bool ignoreBlanksAndZeros, int systemUniq, int maxRecords, long id, bool isMultigroup, int? agencyUniq, string alias, int? band, string cadiAlias, string displayId, int? emergencyAckByType, int? homeRfss, int? modulationType, int? securityType, int? statusMessageAckByType, int? tagUniq, bool? isForeign){
			string sql = @"EXEC dbo.[Resources.Talkgroups.Import] 
                @ignoreBlanksAndZeros = {0}
                , @maxRecords = {1}
                , @systemUniq = {2}
                , @id = {3}
                , @isMultigroup = {4}
                , @agencyUniq = {5}
                , @alias = {6}
                , @band = {7}
                , @cadiAlias = {8}
                , @displayId = {9}
                , @emergencyAckByType = {10}
                , @homeRfss = {11}
                , @modulationType = {12}
                , @securityType = {13}
                , @statusMessageAckByType = {14}
                , @tagUniq = {15}
                , @isForeign = {16}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			// In the SQL, maxRecords sits at {1} and systemUniq at {2}, the reverse of the
			// method's signature order. The Add calls therefore follow the SQL and add maxRecords
			// before systemUniq.
			stm.Params.Add(new Genesis.Database.DbParam("@ignoreBlanksAndZeros", ignoreBlanksAndZeros, System.Data.SqlDbType.Bit));
			stm.Params.Add(new Genesis.Database.DbParam("@maxRecords", maxRecords, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			stm.Params.Add(new Genesis.Database.DbParam("@isMultigroup", isMultigroup, System.Data.SqlDbType.Bit));
			stm.Params.Add(new Genesis.Database.DbParam("@agencyUniq", agencyUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@alias", alias, System.Data.SqlDbType.VarChar, 200));
			stm.Params.Add(new Genesis.Database.DbParam("@band", band, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@cadiAlias", cadiAlias, System.Data.SqlDbType.VarChar, 12));
			stm.Params.Add(new Genesis.Database.DbParam("@displayId", displayId, System.Data.SqlDbType.VarChar, 20));
			stm.Params.Add(new Genesis.Database.DbParam("@emergencyAckByType", emergencyAckByType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@homeRfss", homeRfss, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@modulationType", modulationType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@securityType", securityType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@statusMessageAckByType", statusMessageAckByType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@tagUniq", tagUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@isForeign", isForeign, System.Data.SqlDbType.Bit));
			return stm.ToString();
		}
		
		/// <summary>
		/// Locates the row by uniq alone, and neither system nor id is sent, so those cannot change
		/// through this method. isMultigroup is also absent; UpdateIsMultigroupByKey sets it
		/// separately.
		/// </summary>
		public static string Update(int uniq, string alias, string cadiAlias, int tagUniq, int agencyUniq, int backgroundColor, int foregroundColor, int modulationType, int band, int securityType, int multigroupUniq, int emergencyAckByType, int statusMessageAckByType, string displayId, bool isForeign, int homeRFSS){
			string sql = @"EXEC dbo.[Resources.Talkgroups.Update] 
                @uniq = {0}
                , @alias = {1}
                , @cadiAlias = {2}
                , @tagUniq = {3}
                , @agencyUniq = {4}
                , @backgroundColor = {5}
                , @foregroundColor = {6}
                , @modulationType = {7}
                , @band = {8}
                , @securityType = {9}
                , @multigroupUniq = {10}
                , @emergencyAckByType = {11}
                , @statusMessageAckByType = {12}
                , @displayId = {13}
                , @isForeign = {14}
                , @homeRFSS = {15}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@uniq", uniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@alias", alias, System.Data.SqlDbType.VarChar, 200));
			stm.Params.Add(new Genesis.Database.DbParam("@cadiAlias", cadiAlias, System.Data.SqlDbType.VarChar, 12));
			stm.Params.Add(new Genesis.Database.DbParam("@tagUniq", tagUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@agencyUniq", agencyUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@backgroundColor", backgroundColor, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@foregroundColor", foregroundColor, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@modulationType", modulationType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@band", band, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@securityType", securityType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@multigroupUniq", multigroupUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@emergencyAckByType", emergencyAckByType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@statusMessageAckByType", statusMessageAckByType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@displayId", displayId, System.Data.SqlDbType.VarChar, 20));
			stm.Params.Add(new Genesis.Database.DbParam("@isForeign", isForeign, System.Data.SqlDbType.Bit));
			stm.Params.Add(new Genesis.Database.DbParam("@homeRFSS", homeRFSS, System.Data.SqlDbType.Int));
			return stm.ToString();
		}
		
		public static string UpdateIsMultigroupByKey(int uniq, bool isMultigroup){
			string sql = @"EXEC dbo.[Resources.Talkgroups.Update] 
                @uniq = {0}
                , @isMultigroup = {1}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@uniq", uniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@isMultigroup", isMultigroup, System.Data.SqlDbType.Bit));
			return stm.ToString();
		}
		/// <summary>
		/// Deletes by uniq. A caller holding only the system key and id can get uniq from
		/// KeyBySystemKeyAndId first.
		/// </summary>
		public static string Delete(int uniq){
			string sql = @"EXEC dbo.[Resources.Talkgroups.Delete] 
                @uniq = {0}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@uniq", uniq, System.Data.SqlDbType.Int));
			return stm.ToString();
		}
		
		public static string AssignMultigroup(int systemUniq, long id, int modulationType, int band, int securityType, int multigroupUniq){
			string sql = @"EXEC dbo.[Resources.Talkgroups.Update] 
                @systemUniq = {0}
                , @id = {1}
                , @modulationType = {2}
                , @band = {3}
                , @securityType = {4}
                , @multigroupUniq = {5}";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			stm.Params.Add(new Genesis.Database.DbParam("@modulationType", modulationType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@band", band, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@securityType", securityType, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@multigroupUniq", multigroupUniq, System.Data.SqlDbType.Int));
			return stm.ToString();
		}
		
		/// <summary>
		/// Turns a system key and id into the row's Uniq, the value that Update,
		/// UpdateIsMultigroupByKey and Delete take as uniq. systemKey is added first, matching {0},
		/// and id second, matching {1}.
		/// </summary>
		public static string KeyBySystemKeyAndId(int systemKey, long id){
			string sql = @"SELECT [Resources.Talkgroups].Uniq FROM  [Resources.Talkgroups] WHERE  [Resources.Talkgroups].SystemUniq = {0} AND  [Resources.Talkgroups].Id = {1}";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemKey", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.BigInt));
			return stm.ToString();
		}
		
	}
}

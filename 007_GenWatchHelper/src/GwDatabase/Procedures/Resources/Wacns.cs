/*
 * Builds EXEC text for the insert, update and delete procedures of the Wacns table. Each method
 * fills a Genesis.Database.ParamStatement with parameters in placeholder order and returns its
 * ToString() result.
 */
namespace GenWatchHelper.GwDatabase.Procedures.Resources {
	public class Wacns{
		
		/// <summary>
		/// The id is a string of up to five characters (VarChar 5), not a number as in the
		/// talkgroup and zone builders. addChildSystems is sent as Bit.
		/// </summary>
		public static string Insert(string id, string alias, bool addChildSystems){
			string sql = @"EXEC dbo.[Resources.Wacns.Insert] 
                @id = {0}
                , @alias = {1}
                , @addChildSystems = {2}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.VarChar, 5));
			stm.Params.Add(new Genesis.Database.DbParam("@alias", alias, System.Data.SqlDbType.VarChar, 200));
			stm.Params.Add(new Genesis.Database.DbParam("@addChildSystems", addChildSystems, System.Data.SqlDbType.Bit));
			return stm.ToString();
		}
		
		/// <summary>
		/// Locates the row by uniq and changes only alias and addChildSystems; the id is not sent.
		/// </summary>
		public static string Update(int uniq, string alias, bool addChildSystems){
			string sql = @"EXEC dbo.[Resources.Wacns.Update] 
                @uniq = {0}
                , @alias = {1}
                , @addChildSystems = {2}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@uniq", uniq, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@alias", alias, System.Data.SqlDbType.VarChar, 200));
			stm.Params.Add(new Genesis.Database.DbParam("@addChildSystems", addChildSystems, System.Data.SqlDbType.Bit));
			return stm.ToString();
		}
		public static string Delete(int uniq){
			string sql = @"EXEC dbo.[Resources.Wacns.Delete] 
                @Uniq = {0}
                ";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@Uniq", uniq, System.Data.SqlDbType.Int));
			return stm.ToString();
		}
	}
}

/*
 * Builds EXEC and SELECT text for zone rows in the same pattern as the talkgroup builders:
 * numbered placeholders in the SQL, parameters added to a ParamStatement in matching order, and
 * the statement's ToString() returned. The using directives let ParamStatement, DbParam and
 * SqlDbType appear unqualified, while KeyBySystemKeyAndId spells out the full names. Insert and
 * Update send systemGroup as BigInt from an Int64, whereas Import takes a nullable int and sends
 * it as Int.
 */
using System;
using Genesis.Database;
using System.Data;
namespace GenWatchHelper.GwDatabase.Procedures.Resources{
public class Zones{

    public static string Insert(
         int systemUniq
         ,int id
         ,string alias
         ,bool addChildSites
         ,Int64 systemGroup
      ){
      
      string sql = @"EXEC dbo.[Resources.Zones.Insert] 
                @systemUniq = {0}
                , @id = {1}
                , @alias = {2}
                , @addChildSites = {3}
                , @systemGroup = {4}
                ";
      
      ParamStatement stm = new ParamStatement();
      stm.CommandText = sql;
        stm.Params.Add(new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
        stm.Params.Add(new DbParam("@id", id, SqlDbType.Int));
        stm.Params.Add(new DbParam("@alias", alias, SqlDbType.VarChar,200));
        stm.Params.Add(new DbParam("@addChildSites", addChildSites, SqlDbType.Bit));
        stm.Params.Add(new DbParam("@systemGroup", systemGroup, SqlDbType.BigInt));
      
      return stm.ToString(); 
    }

    /// <summary>
    /// addChildSites and systemGroup are nullable, so a caller can pass null for them.
    /// ignoreBlanksAndZeros and maxRecords come first, in the same order in the signature, the SQL
    /// and the Add calls.
    /// </summary>
    public static string Import(
         bool ignoreBlanksAndZeros
         ,int maxRecords
         ,int systemUniq
         ,int id
         ,string alias
         ,bool? addChildSites
         ,int? systemGroup
      ){
      
      string sql = @"EXEC dbo.[Resources.Zones.Import]
                @ignoreBlanksAndZeros = {0}
                , @maxRecords = {1}
                , @systemUniq = {2}
                , @id = {3}
                , @alias = {4}
                , @addChildSites = {5}
                , @systemGroup = {6}
                ";
      
      ParamStatement stm = new ParamStatement();
      stm.CommandText = sql;
        stm.Params.Add(new DbParam("@ignoreBlanksAndZeros", ignoreBlanksAndZeros, SqlDbType.Bit));
        stm.Params.Add(new DbParam("@maxRecords", maxRecords, SqlDbType.Int));
        stm.Params.Add(new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
        stm.Params.Add(new DbParam("@id", id, SqlDbType.Int));
        stm.Params.Add(new DbParam("@alias", alias, SqlDbType.VarChar,200));
        stm.Params.Add(new DbParam("@addChildSites", addChildSites, SqlDbType.Bit));
        stm.Params.Add(new DbParam("@systemGroup", systemGroup, SqlDbType.Int));
      
      return stm.ToString(); 
    }

    /// <summary>
    /// Locates the zone by uniq and sends neither systemUniq nor id. Moving a zone to another
    /// system goes through UpdateSystemUniqByKey.
    /// </summary>
    public static string Update(
         int uniq
         ,string alias
         ,bool addChildSites
         ,Int64 systemGroup
      ){
      
      string sql = @"EXEC dbo.[Resources.Zones.Update] 
                @uniq = {0}
                , @alias = {1}
                , @addChildSites = {2}
                , @systemGroup = {3}
                ";
      
      ParamStatement stm = new ParamStatement();
      stm.CommandText = sql;
        stm.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
        stm.Params.Add(new DbParam("@alias", alias, SqlDbType.VarChar,200));
        stm.Params.Add(new DbParam("@addChildSites", addChildSites, SqlDbType.Bit));
        stm.Params.Add(new DbParam("@systemGroup", systemGroup, SqlDbType.BigInt));
      
      return stm.ToString(); 
    }

    public static string UpdateSystemUniqByKey(
         int uniq
         ,int systemUniq
      ){
      
      string sql = @"EXEC dbo.[Resources.Zones.Update] 
                @uniq = {0}
                , @systemUniq = {1}
                ";
      
      ParamStatement stm = new ParamStatement();
      stm.CommandText = sql;
        stm.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
        stm.Params.Add(new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
      
      return stm.ToString(); 
    }

    /// <summary>
    /// Deletes by uniq only; KeyBySystemKeyAndId supplies that key from a system key and zone id.
    /// </summary>
    public static string Delete(
         int uniq
      ){
      
      string sql = @"EXEC dbo.[Resources.Zones.Delete] 
                @uniq = {0}
                ";
      
      ParamStatement stm = new ParamStatement();
      stm.CommandText = sql;
        stm.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
      
      return stm.ToString(); 
    }

    /// <summary>
    /// Returns the Uniq for a system key and zone id. The zone id is an int sent as Int, where the
    /// talkgroup builders use a long sent as BigInt.
    /// </summary>
    public static string KeyBySystemKeyAndId(int systemKey, int id){
			string sql = @"SELECT [Resources.Zones].Uniq FROM  [Resources.Zones] WHERE  [Resources.Zones].SystemUniq = {0} AND  [Resources.Zones].Id = {1}";
			
			Genesis.Database.ParamStatement stm = new Genesis.Database.ParamStatement();
			stm.CommandText = sql;
			stm.Params.Add(new Genesis.Database.DbParam("@systemKey", systemKey, System.Data.SqlDbType.Int));
			stm.Params.Add(new Genesis.Database.DbParam("@id", id, System.Data.SqlDbType.Int));
			return stm.ToString();
		}

}
} // close namespace

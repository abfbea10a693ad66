/*
 * Wraps the Resources.Systems stored procedures for adding, changing and removing a system: each
 * method packs its arguments into named, typed DbParams and returns the string from
 * ProcedureCall.Exec. InsertMinimum takes the WACN key and the system ID with a short list of
 * settings. Update addresses the system by its own key and also carries the group and radio fields
 * that InsertMinimum leaves out.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Systems
    {
        /// <summary>Adds a system under a WACN; the procedure answers the new system's key.</summary>
        public static string InsertMinimum(int wacnUniq, string id, string alias, int idFormatOption, int systemType, int band, bool addChildZones, bool addChildTalkgroups, bool addChildIds, bool hasControlSlots)
        {
            // The system ID goes as text, VarChar(4), not as a number. The three addChild flags
            // and hasControlSlots go as Bit values, and idFormatOption, systemType and band go as
            // plain ints.
            return ProcedureCall.Exec("Resources.Systems.InsertMinimum",
                new DbParam("@wacnUniq", wacnUniq, SqlDbType.Int),
                new DbParam("@id", id, SqlDbType.VarChar, 4),
                new DbParam("@alias", alias, SqlDbType.VarChar, 200),
                new DbParam("@idFormatOption", idFormatOption, SqlDbType.Int),
                new DbParam("@systemType", systemType, SqlDbType.Int),
                new DbParam("@band", band, SqlDbType.Int),
                new DbParam("@addChildZones", addChildZones, SqlDbType.Bit),
                new DbParam("@addChildTalkgroups", addChildTalkgroups, SqlDbType.Bit),
                new DbParam("@addChildIds", addChildIds, SqlDbType.Bit),
                new DbParam("@hasControlSlots", hasControlSlots, SqlDbType.Bit));
        }

        /// <summary>
        /// Sends neither the WACN key nor the system ID, only the key uniq. Besides the fields
        /// InsertMinimum sends, it carries modulation, band and security values for groups and for
        /// radios plus two acknowledge-by types, seventeen parameters in all.
        /// </summary>
        public static string Update(int uniq, string alias, int idFormatOption, int systemType, int band, bool addChildZones, bool addChildTalkgroups, bool addChildIds,
            int groupModulationType, int groupBand, int groupSecurityType, int radioModulationType, int radioBand, int radioSecurityType,
            int groupStatusMessageAckByType, int groupEmergencyAckByType, bool hasControlSlots)
        {
            return ProcedureCall.Exec("Resources.Systems.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@alias", alias, SqlDbType.VarChar, 200),
                new DbParam("@idFormatOption", idFormatOption, SqlDbType.Int),
                new DbParam("@systemType", systemType, SqlDbType.Int),
                new DbParam("@band", band, SqlDbType.Int),
                new DbParam("@addChildZones", addChildZones, SqlDbType.Bit),
                new DbParam("@addChildTalkgroups", addChildTalkgroups, SqlDbType.Bit),
                new DbParam("@addChildIds", addChildIds, SqlDbType.Bit),
                new DbParam("@groupModulationType", groupModulationType, SqlDbType.Int),
                new DbParam("@groupBand", groupBand, SqlDbType.Int),
                new DbParam("@groupSecurityType", groupSecurityType, SqlDbType.Int),
                new DbParam("@radioModulationType", radioModulationType, SqlDbType.Int),
                new DbParam("@radioBand", radioBand, SqlDbType.Int),
                new DbParam("@radioSecurityType", radioSecurityType, SqlDbType.Int),
                new DbParam("@groupStatusMessageAckByType", groupStatusMessageAckByType, SqlDbType.Int),
                new DbParam("@groupEmergencyAckByType", groupEmergencyAckByType, SqlDbType.Int),
                new DbParam("@hasControlSlots", hasControlSlots, SqlDbType.Bit));
        }

        public static string Delete(int uniq)
        {
            // Removes a system by its key; only the key is sent.
            return ProcedureCall.Exec("Resources.Systems.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}

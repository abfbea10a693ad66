/*
 * Wraps the Resources.Tags stored procedures: each method passes its values as typed DbParams to
 * ProcedureCall.Exec and returns that call's string.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Tags
    {
        /// <summary>Adds a tag (with the wave file played for it); the procedure answers the new tag's key.</summary>
        public static string Insert(string tag, bool playWaveFile, string waveFilePath)
        {
            // The tag text goes as VarChar(200) and the path as VarChar(260); the path is sent
            // even when playWaveFile is false.
            return ProcedureCall.Exec("Resources.Tags.Insert",
                new DbParam("@tag", tag, SqlDbType.VarChar, 200),
                new DbParam("@playWaveFile", playWaveFile, SqlDbType.Bit),
                new DbParam("@waveFilePath", waveFilePath, SqlDbType.VarChar, 260));
        }

        /// <summary>
        /// Same three fields as Insert, addressed by the tag's key uniq.
        /// </summary>
        public static string Update(int uniq, string tag, bool playWaveFile, string waveFilePath)
        {
            return ProcedureCall.Exec("Resources.Tags.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@tag", tag, SqlDbType.VarChar, 200),
                new DbParam("@playWaveFile", playWaveFile, SqlDbType.Bit),
                new DbParam("@waveFilePath", waveFilePath, SqlDbType.VarChar, 260));
        }

        public static string Delete(int uniq)
        {
            // Only the key is sent.
            return ProcedureCall.Exec("Resources.Tags.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}

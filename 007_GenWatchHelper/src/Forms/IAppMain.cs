/*
 * Declares the host operations that helper code uses to run SQL: several non-query overloads that
 * return an int, and one scalar call that returns an object.
 */
using System.Data.Common;

namespace GenWatchHelper.Forms
{
    public interface IAppMain
    {
        int ServiceExecuteNonQuery(string sql);
        int ServiceExecuteNonQuery(string sql, ref string err);
        int ServiceExecuteNonQuery(string sql, bool showProgress);
        /// <summary>
        /// Because err is passed by ref, the implementation can write an error text into the
        /// caller's variable.
        /// </summary>
        int ServiceExecuteNonQuery(string sql, string serverName, string instanceName, ref string err);
        int ServiceExecuteNonQuery(string sql, string serverName, string instanceName, ref string err, bool showProgress);
        object ServiceExecuteScalar(string sql, ref string err);
    }
}

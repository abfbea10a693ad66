using System;
using System.Data.Odbc;

namespace DrasaRex.DB
{
    /// <summary>
    /// Delegate for DB Query Events
    /// </summary>
    public delegate void DBQEventHandler(object sender, DBQEventArgs e);

    public interface IDBExecuteItem
    {
        /// <summary>
        /// All queries are added to a transaction array to be executed at 
        /// some point via the transaction loop.  This flag marks a transaction
        /// as to be executed in the next transaction loop
        /// </summary>
        bool Immediate { get; set; }


        /// <summary>
        /// Called from the TransactionThread to execute the query
        /// </summary>
        /// <param name="connectstring"></param>
        /// <returns></returns>
        bool Execute(String connectstring);
 
    }
}

/*
 * A SqlBatchRequest message carrying SQL text, a description and a batch count, all set once
 * through the constructor.
 */
namespace GenWatchPacketClasses.GenIIBAPI
{
    /// <summary>
    /// Summary description for SqlBatchRequestDTD.
    /// </summary>
    public class SqlBatchRequestDTD : GenIIBBaseMessage
    {
        public string Sql;
        public string Desc;
        public int BatchCount;

        public SqlBatchRequestDTD(string sql, string desc, int batchCount)
            : base(MessageTypes.SqlBatchRequest)
        {
            Sql = sql;
            Desc = desc;
            BatchCount = batchCount;
        }
    }
}

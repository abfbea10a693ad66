 
/*
 * Declares an object queue shared between threads, with count waiting and begin, commit or
 * rollback transactions.
 */
namespace DrasaRex.Collections
{
    public interface IThreadQueue
    {
        bool Set();
        long WaitForCount(int ms);
        object Peek();
        long Count { get; }
        object Dequeue();
        void Enqueue(object value);
        void TransactionBegin();
        void TransactionCommit();
        void TransactionRollback();
    }

}

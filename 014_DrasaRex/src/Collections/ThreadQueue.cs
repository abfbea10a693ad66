/*
 * The framework's thread queue is Genesis' ThreadQueue (005), seen here as an IThreadQueue so
 * that a PolySubscriber can read from it. Transactions have nothing to undo in memory.
 */
namespace DrasaRex.Collections
{
    public class ThreadQueue : Genesis.Collections.ThreadQueue, IThreadQueue
    {
        public bool Set()
        {
            return true;
        }

        long IThreadQueue.WaitForCount(int ms)
        {
            return WaitForCount(ms);
        }

        long IThreadQueue.Count
        {
            get { return Count; }
        }

        public void TransactionBegin()
        {
        }

        public void TransactionCommit()
        {
        }

        public void TransactionRollback()
        {
        }
    }
}

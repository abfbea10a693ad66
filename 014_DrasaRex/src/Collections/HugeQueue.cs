/*
 * The framework's store-and-forward queue is Genesis' HugeQueue (005), seen here as an
 * IThreadQueue so that the subscriber of a persistent version reads from it.
 */
namespace DrasaRex.Collections
{
    public class HugeQueue : Genesis.Collections.HugeQueue, IThreadQueue
    {
        public bool Set()
        {
            return true;
        }

        public long WaitForCount(int ms)
        {
            return WaitforCount(ms);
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

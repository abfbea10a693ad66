/*
 * Checks the lock host that decides which user may hold a record. Every request and answer passes
 * through its field encoding, as it would in a packet, so the tests cover GetFields and
 * CreateFromFields as well as the lock rules. A lock belongs to one user and location at a time,
 * only its holder can release it, an already expired lock is not found, and a location's locks can
 * be dropped together.
 */
using System.Collections.Specialized;
using GenWatchHelper.Multiuser;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class LockTests
    {
        // A request travels to the host as packet fields and the result comes back the same way.
        static LockChangeResultsObject Send(LockObjectManager host, LockChangeRequestObject request)
        {
            var fields = new NameValueCollection();
            // GetFields fills the collection passed by ref, and the host sees only the request
            // rebuilt from those fields.
            request.GetFields(ref fields);
            var result = host.ProcessLockRequest(LockChangeRequestObject.CreateFromFields(fields));
            var back = new NameValueCollection();
            result.GetFields(ref back);
            return LockChangeResultsObject.CreateFromFields(back);
        }

        [Fact]
        public void RecordLock_TakenRefusedForASecondUserAndReleased()
        {
            var host = new LockObjectManager();
            var Lock = LockChangeRequestObject.RequestTypes.Lock;

            // Locks are keyed by table name and record ID. The last argument of a Lock request is
            // 60 here and -1 in the expiry test.
            var mine = Send(host, new LockChangeRequestObject(Lock, "Talkgroups", "42", "alice", "ws-1", 60));
            Assert.Equal(LockChangeResultsObject.ResultTypes.LockedByYou, mine.ResultType);

            var theirs = Send(host, new LockChangeRequestObject(Lock, "Talkgroups", "42", "bob", "ws-2", 60));
            Assert.Equal(LockChangeResultsObject.ResultTypes.LockedByAnother, theirs.ResultType);
            // A refused requester learns who holds the lock and from which location.
            Assert.Equal("alice", theirs.User);
            Assert.Equal("ws-1", theirs.Location);

            // bob cannot release alice's lock; alice can, and then bob gets it.
            Assert.Equal(LockChangeResultsObject.ResultTypes.LockedByAnother,
                Send(host, new LockChangeRequestObject(LockChangeRequestObject.RequestTypes.Unlock, "Talkgroups", "42", "bob", "ws-2")).ResultType);
            Assert.Equal(LockChangeResultsObject.ResultTypes.Unlocked,
                Send(host, new LockChangeRequestObject(LockChangeRequestObject.RequestTypes.Unlock, "Talkgroups", "42", "alice", "ws-1")).ResultType);
            Assert.Equal(LockChangeResultsObject.ResultTypes.LockedByYou,
                Send(host, new LockChangeRequestObject(Lock, "Talkgroups", "42", "bob", "ws-2", 60)).ResultType);
        }

        [Fact]
        public void RecordLock_ExpiresAndDropsWithItsLocation()
        {
            var host = new LockObjectManager();
            var Check = LockChangeRequestObject.RequestTypes.Check;
            // A lock taken with -1 has already expired, so a later Check by another user finds
            // nothing.
            Send(host, new LockChangeRequestObject(LockChangeRequestObject.RequestTypes.Lock, "Sites", "1", "alice", "ws-1", -1));
            Assert.Equal(LockChangeResultsObject.ResultTypes.NotFound, Send(host, new LockChangeRequestObject(Check, "Sites", "1", "bob", "ws-2")).ResultType);

            Send(host, new LockChangeRequestObject(LockChangeRequestObject.RequestTypes.Lock, "Sites", "2", "alice", "ws-1", 60));
            Assert.Equal(LockChangeResultsObject.ResultTypes.LockedByAnother, Send(host, new LockChangeRequestObject(Check, "Sites", "2", "bob", "ws-2")).ResultType);
            // The location is given in a different case from the one the lock was taken with, yet
            // the lock is removed, so locations match regardless of case.
            host.RemoveLocationLocks("WS-1");
            Assert.Equal(LockChangeResultsObject.ResultTypes.NotFound, Send(host, new LockChangeRequestObject(Check, "Sites", "2", "bob", "ws-2")).ResultType);
        }
    }
}

/*
 * Keeps an in-memory table of item locks and answers lock, unlock and check requests against it.
 * ProcessLockRequest first finds the lock for the request's name and id through GetLockObject.
 * GetLockObject purges expired locks before every lookup, so an expired lock behaves as absent.
 * Locks are stored by GUID, while lookups scan the values by name and id, or by location, using
 * GWCommon.StringCompare. RemoveLocationLocks drops every lock held from one location.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenWatchHelper.Multiuser
{
    public class LockObjectManager
    {
        #region class fields

        /// <summary>
        /// Keyed by LockObject.GUID, not by name and id; a Lock request adds an entry only when no
        /// match is found.
        /// </summary>
        private SortedList<string, LockObject> Locks;

        #endregion

        #region constructors

        public LockObjectManager()
        {
            Locks = new SortedList<string, LockObject>();
        }

        #endregion

        #region methods

        public LockChangeResultsObject ProcessLockRequest(LockChangeRequestObject lockRequest)
        {
            //Get Existing Lock
            var existingLock = GetLockObject(lockRequest.Name, lockRequest.Id);

            // Check judges ownership by User, while Lock and Unlock judge it by Location.
            if (lockRequest.RequestType == LockChangeRequestObject.RequestTypes.Check)
            {
                if (existingLock == null)
                    return new LockChangeResultsObject(LockChangeResultsObject.ResultTypes.NotFound, lockRequest.Name, lockRequest.Id); //Not Found
                else
                {
                    LockChangeResultsObject.ResultTypes resultType = LockChangeResultsObject.ResultTypes.NotFound;
                    if (GWCommon.StringCompare(lockRequest.User, existingLock.User))
                        resultType = LockChangeResultsObject.ResultTypes.LockedByYou;  //Locked By You
                    else
                        resultType = LockChangeResultsObject.ResultTypes.LockedByAnother;  //Locked By Another

                    return new LockChangeResultsObject(resultType, existingLock.Name, existingLock.Id, existingLock.User, existingLock.Location, existingLock.ExpirationDT);
                }
            }
            else if (lockRequest.RequestType == LockChangeRequestObject.RequestTypes.Lock)
            {
                // A new lock is created only when no unexpired lock exists for this name and id.
                if (existingLock == null)
                {
                    var newLock = new LockObject(lockRequest.Name, lockRequest.Id, lockRequest.User, lockRequest.Location, lockRequest.Duration);
                    Locks.Add(newLock.GUID, newLock);
                    return new LockChangeResultsObject(LockChangeResultsObject.ResultTypes.LockedByYou, newLock.Name, newLock.Id, newLock.User, newLock.Location, newLock.ExpirationDT); //Locked By You
                }
                else
                {
                    // A Lock request never changes an existing lock. The same location gets
                    // LockedByYou with the original expiry, which is not extended, and any other
                    // location gets LockedByAnother.
                    LockChangeResultsObject.ResultTypes resultType = LockChangeResultsObject.ResultTypes.NotFound;
                    if (GWCommon.StringCompare(lockRequest.Location, existingLock.Location))
                        resultType = LockChangeResultsObject.ResultTypes.LockedByYou;   //Locked By You
                    else
                        resultType = LockChangeResultsObject.ResultTypes.LockedByAnother;

                    return new LockChangeResultsObject(resultType, existingLock.Name, existingLock.Id, existingLock.User, existingLock.Location, existingLock.ExpirationDT);
                }
            }
            else if  (lockRequest.RequestType == LockChangeRequestObject.RequestTypes.Unlock)
            {
                if (existingLock == null)
                    return new LockChangeResultsObject(LockChangeResultsObject.ResultTypes.NotFound, lockRequest.Name, lockRequest.Id); //Not Found
                else
                {
                    // Only the holding location may unlock; any other location gets
                    // LockedByAnother with the holder's details, and the lock stays.
                    if (GWCommon.StringCompare(lockRequest.Location, existingLock.Location))
                    {
                        Locks.Remove(existingLock.GUID);
                        return new LockChangeResultsObject(LockChangeResultsObject.ResultTypes.Unlocked, existingLock.Name, existingLock.Id); //Unlocked
                    }
                    return new LockChangeResultsObject(LockChangeResultsObject.ResultTypes.LockedByAnother, existingLock.Name, existingLock.Id, existingLock.User, existingLock.Location, existingLock.ExpirationDT);
                }
            }

            // Unknown, or any other request type, falls through to NotFound.
            return new LockChangeResultsObject(LockChangeResultsObject.ResultTypes.NotFound, lockRequest.Name, lockRequest.Id);
        }

        public void RemoveLocationLocks (string location)
        {
            // Keys are copied to a list first because entries cannot be removed from the
            // SortedList while its Values are being enumerated.
            var query = Locks.Values.Where(o => GWCommon.StringCompare(o.Location, location)).Select(o => o.GUID);
            var keys = query.ToList();
            while (keys.Count > 0)
            {
                Locks.Remove(keys[0]);
                keys.RemoveAt(0);
            }
        }
        
        /// <summary>
        /// Empties the table; Locks itself is kept, so the manager still accepts requests
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            Locks.Clear();
        }

        private LockObject GetLockObject(string name, string id)
        {
            PurgeExpiredLockObjects();
            // When several locks match, the first in GUID key order is returned; null means no
            // match.
            var query = Locks.Values.Where(o => GWCommon.StringCompare(o.Name, name) && GWCommon.StringCompare(o.Id, id));
            var resultList = query.ToList();
            LockObject result = null;
            if (resultList.Count > 0)
                result = resultList[0];

            return result;
        }

        private void PurgeExpiredLockObjects()
        {
            // A lock is purged only once the local clock is strictly past ExpirationDT, so one
            // expiring exactly now survives this pass.
            var query = Locks.Values.Where(o => DateTime.Now > o.ExpirationDT).Select(o => o.GUID);
            var keys = query.ToList();
            while (keys.Count > 0)
            {
                Locks.Remove(keys[0]);
                keys.RemoveAt(0);
            }
        }

        #endregion
    }
}

/*
 * A Queue in which every overridden operation waits on a shared ManualResetEvent, runs the base
 * Queue call, then sets the event again. While the event is signaled, each wait returns at once.
 * After ResetTheEvent, every operation blocks for up to EventTimeOut milliseconds and then throws
 * the shared timed-out exception. Enqueue and Dequeue also hold a lock on SyncRoot around the
 * wait.
 */
using System;
using System.Threading;
using System.Collections;

namespace GenWatch.Threading
{
	public class ThreadSafeQueue : Queue
	{
		/// <summary>
		/// This is a manual-reset event, so WaitOne leaves it signaled. Once it is cleared,
		/// operations pass only after something calls Set on this public field.
		/// </summary>
		public ManualResetEvent TheEvent;

		/// <summary>
		/// Milliseconds passed to WaitOne; Timeout.Infinite (-1) waits without limit.
		/// </summary>
		public int EventTimeOut;

		public override int Count
		{
			get
			{
				// Even reading Count goes through the gate and can throw on timeout.
				if ( WaitForTheEvent(EventTimeOut) )
				{
					int count = base.Count;
					TheEvent.Set();
					return count;
				}
				else
				{
					throw exTimedOut;
				}
			}
		}

		/// <summary>
		/// One exception instance is created per queue and rethrown on every timeout.
		/// </summary>
		private Exception exTimedOut = new Exception("Timed out waiting for event.", null);

		public ThreadSafeQueue()
		{
			TheEvent = new ManualResetEvent(true);
			// 99999 ms is about 100 seconds before a blocked operation throws.
			EventTimeOut = 99999;
		}

		public ThreadSafeQueue(bool eventstate, int timeout)
		{
			// With eventstate false the gate starts closed, so every operation times out until
			// TheEvent is set.
			TheEvent = new ManualResetEvent(eventstate);
			EventTimeOut = timeout;
		}

		public override void Clear()
		{
			if ( WaitForTheEvent(EventTimeOut) )
			{
				base.Clear();
				TheEvent.Set();
				return;
			}
			else
			{
				throw exTimedOut;
			}
		}

		public override Object Clone()
		{
			if ( WaitForTheEvent(EventTimeOut) )
			{
				Object _obj = base.Clone();
				TheEvent.Set();
				return _obj;
			}
			else
			{
				throw exTimedOut;
			}
		}

		public override bool Contains(Object obj)
		{
			if ( WaitForTheEvent(EventTimeOut) )
			{
				bool blValue = base.Contains(obj);
				TheEvent.Set();
				return blValue;
			}
			else
			{
				throw exTimedOut;
			}
		}

		public override void CopyTo(Array array, int index)
		{
			if ( WaitForTheEvent(EventTimeOut) )
			{
				base.CopyTo(array, index);
				TheEvent.Set();
				return;
			}
			else
			{
				throw exTimedOut;
			}
		}

		public override Object Dequeue()
		{
			// The lock is held while waiting, so a blocked Dequeue also holds up Enqueue on other
			// threads for up to EventTimeOut.
			lock ( SyncRoot )
			{
				if ( WaitForTheEvent(EventTimeOut) )
				{
					Object _obj = base.Dequeue();
					TheEvent.Set();
					return _obj;
				}
				else
				{
					throw exTimedOut;
				}
			}
		}

		public override void Enqueue(Object obj)
		{
			lock ( SyncRoot )
			{
				if ( WaitForTheEvent(EventTimeOut) )
				{
					base.Enqueue(obj);
					TheEvent.Set();
					return;
				}
				else
				{
					throw exTimedOut;
				}
			}
		}

		public override Object Peek()
		{
			if ( WaitForTheEvent(EventTimeOut) )
			{
				// The head is read twice, once before Set and once after; an empty queue throws
				// InvalidOperationException from the first call.
				base.Peek();
				TheEvent.Set();
				return base.Peek();
			}
			else
			{
				throw exTimedOut;
			}
		}

		public override void TrimToSize()
		{
			if ( WaitForTheEvent(EventTimeOut) )
			{
				base.TrimToSize();
				TheEvent.Set();
				return;
			}
			else
			{
				throw exTimedOut;
			}
		}

		public bool ResetTheEvent()
		{
			return TheEvent.Reset();
		}

		public bool WaitForTheEvent(int msecs)
		{
			return TheEvent.WaitOne(msecs, false);
		}
	}
}

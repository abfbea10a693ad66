/*
 * Wraps a non-generic Queue so that each operation runs under a lock on the wrapper, and adds a
 * manual-reset event that lets a consumer wait for items. Enqueue sets the event, and WaitforCount
 * resets it and then blocks while the queue is empty, so a producer and a consumer meet without
 * polling. Save and Load write and read the inner queue as a file with BinaryFormatter, and a load
 * admits only listed types.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Runtime.Serialization;


namespace Genesis.Collections
{
	/// <summary>
	/// Represents a first-in, first-out collection of objects.
	/// </summary>
	public class ThreadQueue : IDisposable
	{
		// manual reset event
		private ManualResetEvent	fEvent = new ManualResetEvent(false);
		private System.Collections.Queue Q = new System.Collections.Queue();

        public ThreadQueue()
        {
            // Starts signalled; WaitforCount resets the event before each wait, so only an Enqueue
            // after that reset wakes it.
            fEvent.Set();
        }

		public virtual void Clear()
		{
			lock( this ) Q.Clear();
		}

		public virtual bool Contains(Object obj)
		{
			lock( this ) return Q.Contains(obj); 
		}

		public virtual Object Clone()
		{
			lock( this ) return Q.Clone();
		}

		public virtual void CopyTo(Array array, int index)
		{
			lock( this ) Q.CopyTo(array, index);
		}

		public virtual int Count
		{
			get { lock( this ) return( Q.Count ); }
		}

		public virtual Object Dequeue()
		{
			lock( this ) return Q.Dequeue();
		}

        public virtual void Enqueue(Object obj)
		{
			lock( this ) Q.Enqueue(obj);
			fEvent.Set();
		}
	
		public override bool Equals(object obj)
		{
			lock( this ) return ReferenceEquals(this, obj) || Q.Equals(obj);
		}

		public virtual IEnumerator GetEnumerator()
		{
			lock( this ) return Q.GetEnumerator();
		}

		public override int GetHashCode()
		{
			lock( this ) return Q.GetHashCode();
		}

		public virtual bool IsSynchronized
		{
			get { lock( this ) return Q.IsSynchronized; }
		}

		public virtual Object Peek()
		{
			lock( this ) return Q.Peek();
		}

		public virtual Object SyncRoot
		{
			get { lock( this ) return Q.SyncRoot; }
		}

		public virtual Object[] ToArray()
		{
			lock( this ) return Q.ToArray();
		}

		public override string ToString()
		{
			lock( this ) return Q.ToString();
		}

		public virtual void TrimToSize()
		{
			lock( this ) Q.TrimToSize();
		}

		public virtual int WaitforCount(int ms)
		{
			// Resetting before the empty check means an Enqueue that lands just after the check
			// still sets the event and ends the wait. For example, WaitforCount(500) on an empty
			// queue returns 1 as soon as another thread enqueues one item, or 0 after 500 ms.
			fEvent.Reset();
			if( Q.Count == 0 )fEvent.WaitOne(ms, true);
			return Count;
		}

		public virtual int WaitForCount(int ms)
		{
			return WaitforCount(ms);
		}

		public void Dispose()
		{
			fEvent.Close();
		}

		public void Save(string filename)
		{
			IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using (Stream stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				formatter.Serialize(stream, Q);
				stream.Close();
			}
		}

		public void Load(string filename)
		{
			try
			{
				using (Stream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None))
				{
					IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					formatter.Binder = new SavedTypesBinder();
					// Replaces the inner queue outright, so items enqueued before Load are
					// dropped.
					Q = (Queue)formatter.Deserialize(stream);
					stream.Close();
				}
			}
			catch (FileNotFoundException)
			{
				// A missing file yields an empty queue instead of an error.
				Q = new Queue();
			}
		}

		/// <summary>
		/// Admits only the types that Save writes: the queue and the UDP records it keeps.
		/// </summary>
		private sealed class SavedTypesBinder : SerializationBinder
		{
			private static readonly Type[] Saved = { typeof(Queue), typeof(Genesis.Net.UPDQueueRecord), typeof(System.Net.IPEndPoint), typeof(System.Net.IPAddress), typeof(System.Net.Sockets.AddressFamily) };

			public override Type BindToType(string assemblyName, string typeName)
			{
				// Matches by full type name only and ignores the assembly name; any other type in
				// the stream throws and stops the load.
				foreach (Type t in Saved)
					if (t.FullName == typeName) return t;
				throw new SerializationException("A saved queue does not hold " + typeName);
			}
		}
	} // End Queue Class

} // End namespace

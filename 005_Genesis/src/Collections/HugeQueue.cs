/*
 * Implements a FIFO queue that spills items to disk so only a few chunks of StoreSize items stay
 * in memory. Enqueue fills fInQ, and each time it reaches StoreSize the whole chunk moves either
 * to an in-memory slot (fOutQ or fOutQ2) or, if a slot is taken, to a numbered file written on a
 * thread-pool worker. Dequeue and Peek read in the order fOutQ, fOutQ2, files oldest first, then
 * fInQ, so the original order is kept. File work is serialized through fFileEvent, which may be
 * taken on one thread and released on another. Open restores the snapshot written by Save, or
 * picks up stray chunk files.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;


namespace  Genesis.Collections
{
	public class HugeQueue : System.ComponentModel.Component
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Open sets this before doing any work, so later calls return at once even if the first
		/// one threw.
		/// </summary>
		bool	FilesLoaded;
		string	fStoragePath;
		string	fExtension = "HQ2";
		int		fStoreSize;
		int     fStoredCount;
		/// <summary>
		/// Counts chunk files found on disk by Open whose item counts are unknown; Count adds one
		/// per such file, and LoadQWork decrements it before touching fStoredCount.
		/// </summary>
		int     fStoredCountInvalid;
		/// <summary>
		/// Starts signaled and works as a lock that one thread can take and another release: each
		/// WaitOne is matched by exactly one Set, sometimes on a pool worker.
		/// </summary>
		AutoResetEvent		fFileEvent;
		ManualResetEvent	fCountEvent;
		Queue       fInQ;
		/// <summary>
		/// Only used by Save and Open; on Open its items are appended behind fInQ.
		/// </summary>
		Queue		fInQ2 = new Queue();
		Queue		fOutQ;
		Queue		fOutQ2;
		Queue		fFileQ;
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter fFormatter;
		/// <summary>
		/// Holds the full chunk handed from SaveQFile to SaveQWork.
		/// </summary>
		Queue		fTempInQ;
		object		LockObject = new object(); 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if ( fFileEvent != null )
				{
					fFileEvent.Dispose();
				}
				if ( fCountEvent != null )
				{
					fCountEvent.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private void Init( ) 
		{
			fStoragePath = this.GetType( ).Name;
			fStoreSize   = 100000;
			fFileEvent   = new AutoResetEvent(true);
			fCountEvent  = new ManualResetEvent(false);
			fInQ		 = new Queue();
			fOutQ		 = new Queue();
			fOutQ2		 = new Queue();
			fFileQ	     = new Queue();
			fFormatter   = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter( );
		}
		
		#region Constructor(s)
		
		public HugeQueue()
		{
			Init();
			InitializeComponent();
		}

		public HugeQueue( System.ComponentModel.IContainer container )
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add( this );
			Init();
			InitializeComponent();
		}

		#endregion

		#region Properties
		
		[Category("File")]
		[Browsable(true)]
		[Description("Directory where data is stored")]
		public string StoragePath
		{
			get { return fStoragePath; }
			set { fStoragePath = value; }
		}
		
		[Category("File")]
		[Description("Extension for stored file names")]
		[Browsable(true)]
		public string Extension
		{
			get { return fExtension; }
			set { fExtension = value; }
		}
		
		[Description("Number of Queue records to store in a lump. Queue records in memory will generally be between 2 and 3 times this number")]
		[DefaultValue("100000")]
		public int StoreSize
		{
			get { return fStoreSize; }
			set { fStoreSize = value; }
		}

		[Browsable(false)]
		[Description("Returns the total number of Queue records stored in the system")]
		public long Count
		{
			get 
			{			
				// Example: fOutQ 5, fOutQ2 100000, fInQ 3, fStoredCount 200000 and 2 unknown files
				// give 300010.
				long n = fOutQ.Count;
				n     += fOutQ2.Count;
				n     += fInQ.Count;
				n     += Convert.ToInt64(fStoredCount);
				n	  += fStoredCountInvalid;
				return n;
			}
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Dequeue a record Object. 
		/// Removes an item from the beginning of the Queue and returns it. 
		/// </summary>
		public object Dequeue( ) 
		{
			lock ( LockObject )
			{
				if( fOutQ.Count > 0 )
				{
					return fOutQ.Dequeue( );
				}
				//See if we can load the OutQ with saved items retrieved from a file
				LoadQFile( );
				if( fOutQ.Count > 0 )
				{
					return fOutQ.Dequeue( );
				}
				// When memory slots and files are all empty, the newest items are served; a fully
				// empty queue throws InvalidOperationException from Queue.Dequeue.
				return fInQ.Dequeue( );
			}
		}
		/// <summary>
		/// Peek a record. 
		/// Returns the next item at the beginning of the Queue but does not remove it.
		/// </summary>
		public object Peek( ) 
		{
			lock ( LockObject )
			{
				if( fOutQ.Count > 0 )
				{
					return fOutQ.Peek( );
				}
				//See if we can load the OutQ with saved items retrieved from a file
				LoadQFile( );
				if( fOutQ.Count > 0 )
				{
					return fOutQ.Peek( );
				}
				return fInQ.Peek( );
			}
		}

		public void Enqueue( object obj ) 
		{
			lock ( LockObject )
			{
				fInQ.Enqueue( obj );
				// With the default StoreSize of 100000, the 100000th enqueue hands the whole chunk
				// to SaveQFile and starts a fresh fInQ.
				if ( fInQ.Count >= StoreSize )
				{
					SaveQFile( );
				} 
				fCountEvent.Set();
			}
		}

		public long WaitforCount(int ms)
		{
			// The event is reset only when the queue looks empty, then waits up to ms for an
			// Enqueue to set it; a timeout returns 0.
			if (Count == 0)
			{
				fCountEvent.Reset();
				fCountEvent.WaitOne(ms,false);
			}
			return Count;
		}

		public void Save()
		{
			// Waiting on the file event keeps a background save or load from changing the queues
			// while they are written.
			fFileEvent.WaitOne();
			string fullname = fStoragePath + "\\State.bin";
			using(FileStream stream = new FileStream(fullname, FileMode.Create))
			{
				// Open reads these seven values back in exactly this order.
				fFormatter.Serialize(stream,fFileQ);
				fFormatter.Serialize(stream,fInQ);
				fFormatter.Serialize(stream,fOutQ);
				fFormatter.Serialize(stream,fInQ2);
				fFormatter.Serialize(stream,fOutQ2);
				fFormatter.Serialize(stream,fStoredCount);
				fFormatter.Serialize(stream,fStoredCountInvalid);
			}
			fFileEvent.Set();
		}

		public void Open( )
		{
			if(FilesLoaded)
			{
				return;
			}
			FilesLoaded = true;
			fFileEvent.WaitOne();
			try
			{
				if ( Directory.Exists( fStoragePath ) )
				{
					string fullname = fStoragePath + "\\State.bin";
					//File exists...so retrieve its contents.
					if (File.Exists(fullname))
					{
						using(FileStream stream = new FileStream(fullname, FileMode.OpenOrCreate))
						{
							fFileQ	    = (Queue) fFormatter.Deserialize(stream);
							fInQ	    = (Queue) fFormatter.Deserialize(stream);
							fOutQ	    = (Queue) fFormatter.Deserialize(stream);
							fInQ2	    = (Queue) fFormatter.Deserialize(stream);
							fOutQ2	    = (Queue) fFormatter.Deserialize(stream);
							fStoredCount= (int)   fFormatter.Deserialize(stream);
							fStoredCountInvalid= (int)   fFormatter.Deserialize(stream);
						}
						// The snapshot is deleted after loading, so a second start without Save
						// falls back to scanning chunk files.
						File.Delete(fullname);
						while (fInQ2.Count > 0)
						{
							fInQ.Enqueue(fInQ2.Dequeue());
						}
					}
					else
					{
						//Queue up the stored files found on disk
						foreach(object element in FileList( ))
						{
							fFileQ.Enqueue( element );
							fStoredCountInvalid++;
						}
					}
				}
				else
				{
					Directory.CreateDirectory(fStoragePath);
				}
			}
			finally
			{
				fFileEvent.Set();
			}
		}

		#endregion
		#region Private

		private ArrayList FileList( )
		{
			ArrayList a		 = new ArrayList( );
			// The names are fixed-width zero-padded hex, so sorting them as strings puts them in
			// numeric order.
			string[]  arry   = Directory.GetFiles(fStoragePath, "*." + fExtension );
			for ( int i=0; i < arry.Length; i += 1 )
			{
				a.Add( arry[i] );
			}
			a.Sort( );
			return a;
		}

		private string NextFileName( )
		{
			int j			 = 0;
			if ( Directory.Exists( fStoragePath ) )
			{
				ArrayList a = FileList();
				if ( a.Count > 0 )
				{
					// The next file number is one past the highest on disk, e.g. last
					// "0000001a.HQ2" gives 27.
					j = UnmakeFilename( (string)a[a.Count - 1] ) + 1;
				}
			}
			else 
			{
				Directory.CreateDirectory( fStoragePath);
			}

			//Return A fully unique file name
			return MakeFilename( j );
		}

		private int UnmakeFilename( string s )
		{
			// For ".../0000001a.HQ2" with extension "HQ2", the start index is length minus 12,
			// which lands on the 8 hex digits, giving 26.
			s			     = s.Substring( s.Length - ( 9 + fExtension.Length ), 8 );
			s                = s.Remove( 0, s.Length - 8 );
			return Convert.ToInt32( s, 16 );
		}

		private string MakeFilename( int i )
		{
			return string.Format( "{0:x8}", i ) + "." +fExtension;
		}
	
		private void SaveQFile( )
		{
			fFileEvent.WaitOne();
			// The chunk stays in memory only when no file is pending and fOutQ2 is free; otherwise
			// it goes to disk so it cannot overtake older chunks that are already in files.
			if ( fFileQ.Count == 0 && fOutQ2.Count == 0 )
			{
				if( fOutQ.Count > 0 )
				{
					fOutQ2	= fInQ;
					fInQ	= new Queue( );
				}
				else
				{
					fOutQ	= fInQ;
					fInQ	= new Queue( );
				}
				fFileEvent.Set();
			}
			else
			{
				fTempInQ	= fInQ;
				fInQ		= new Queue( );
				// The file event stays held here; SaveQWork releases it after the file is written.
				ThreadPool.QueueUserWorkItem( new WaitCallback( this.SaveQWork ) );
			}
		}

		private void SaveQWork( object obj )
		{
			string     	fname	= NextFileName();	
			int			size	= fTempInQ.Count;
			using ( FileStream f = new FileStream( fStoragePath + "\\" + fname, FileMode.Create ) )
			{
				fFormatter.Serialize( f, fTempInQ );
			}
			fTempInQ  = null;
			// fStoredCount is raised only after the file exists and before the name is queued for
			// LoadQWork.
			fStoredCount	 += size;
			fFileQ.Enqueue( fname );
			fFileEvent.Set();
		}

		private void LoadQFile( )
		{
			fFileEvent.WaitOne();
			// Promotes the prefetched chunk, then loads the next file into fOutQ2 in the
			// background so it is ready for the next switch.
			if ( fOutQ2.Count > 0)
			{
				//Move OutQ2 to the OutQ so we can start using it...
				fOutQ	= fOutQ2;
				fOutQ2	= new Queue( );
				//We are going to fire off a worker thread and use the file system..
				//Release the FileEvent if there is nothing to do...
				if( fFileQ.Count > 0 )
				{
					ThreadPool.QueueUserWorkItem( new WaitCallback( LoadQWork ) );
				}
				else
				{
					fFileEvent.Set();
				}
			}
			//No OutQ2. Move a saved file to the OutQ2 and go around again..(recursive function)..
			else if( fFileQ.Count > 0 )
			{
				// LoadQWork releases the event in its finally block, so the recursive call can
				// take it again and then promote the chunk just loaded.
				LoadQWork( null );
				LoadQFile();
			}
			else
			{
				fFileEvent.Set();
			}
		}

		private void LoadQWork( object obj )
		{
			try
			{
				bool corrupt = false;
				// The path is reduced to its file name and rebuilt under the current StoragePath.
				string name = Path.GetFileName( (string)(fFileQ.Dequeue()) );
				string filename = fStoragePath + "\\" + name;
				using ( FileStream f = new FileStream( filename, FileMode.Open ) )
				{
					try
					{
						fOutQ2	= (Queue) fFormatter.Deserialize( f );
					}
					catch ( SerializationException )
					{
						corrupt = true;
					}
				}
				if ( corrupt )
				{
					// An unreadable file is renamed with its dots removed, e.g. "0000001a.HQ2"
					// becomes "0000001aHQ2.Corrupt", so FileList no longer finds it.
					File.Move( filename, fStoragePath + "\\" + name.Replace(".", string.Empty ) + ".Corrupt");
				}
				else
				{
					File.Delete( filename );
				}
				//reduce count by number of items stored
				if (fStoredCountInvalid > 0)
				{
					fStoredCountInvalid --;
				}
				else
				{
					fStoredCount	 -= fOutQ2.Count;
				}
			}
			finally
			{
				fFileEvent.Set();
			}
		}


		#endregion
	}
}

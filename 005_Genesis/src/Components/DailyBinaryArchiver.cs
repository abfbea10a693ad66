/*
 * Serializes objects one after another into binary archive files named from FileName, the current
 * date and a counter. Write opens a file lazily and starts a new one when the day changes or the
 * stream position passes MaxSize.
 */
using System;
using System.IO;
using System.Globalization;

namespace Genesis.Components
{
	public class DailyBinaryArchiver : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components;
		string fFileName;
		long fMaxSize;
		DateTime fStreamDate;
		FileStream fStream;
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter fFormatter;
		
		[System.ComponentModel.Description("Full path of file")]
		public string FileName
		{
			get { return fFileName;	}
			set { fFileName = value; }
		}

		[System.ComponentModel.Description("Maximum Size of file")]
		public long MaxSize
		{
			get { return fMaxSize;	}
			// Values of 1024 or less are ignored; the constructors set long.MaxValue, so by
			// default files roll over only by date.
			set { if (value > 1024){ fMaxSize = value; }}
		}

		public bool Open( )
		{
			fStreamDate	   = DateTime.Now;
			string fullname = fFileName;
			fullname	   += fStreamDate.ToString("yyyyMMdd",DateTimeFormatInfo.InvariantInfo);
			
			// Names look like FileName followed by the yyyyMMdd date and "-0001.bin"; the first
			// free number from 1 to 9999 is used, and false is returned if all are taken.
			for (int i = 1; i < 10000; i++)
			{
				string archivename = fullname + "-" + i.ToString("0000",NumberFormatInfo.InvariantInfo) + ".bin";
				if (File.Exists(archivename))continue;
				fStream = new FileStream(archivename,FileMode.CreateNew,FileAccess.Write);
				return !(fStream == null);
			}
			return false;
		}

		public void Close( )
		{
			if(fStream != null)
			{
				fStream.Close( );
				fStream = null;
			}
		}

		public void Write(object o)
		{
			DateTime now = DateTime.Now;
			if(fStream == null)
			{
				Open( );
			}
			else 
			{
				// Size is checked before writing, so a file can exceed MaxSize by one serialized
				// object.
				if((fStreamDate.Year  != now.Year ) |
					(fStreamDate.Month != now.Month) |
					(fStreamDate.Day   != now.Day  ) |
					(fStream.Position  > fMaxSize)   )
				{
					Close( );
					Open( );
				}
			}
			fFormatter.Serialize(fStream,o);
		}

		void Init( )
		{
			fFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter( );
		}

		public DailyBinaryArchiver(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			fMaxSize = long.MaxValue;
			InitializeComponent();
			Init( );
		}

		public DailyBinaryArchiver()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			fMaxSize = long.MaxValue;
			InitializeComponent();
			Init( );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (fStream != null)
				{
					fStream.Dispose( );
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

/*
 * Appends timestamped binary records to files named by date and sequence number, starting a new
 * file when the day changes or the current file has grown past MaxSize. Write opens a file on
 * first use and on rollover, Open picks the first unused name, and Close releases the stream,
 * which Dispose also calls.
 */
using System;
using System.ComponentModel;

namespace Genesis.Legacy.Components
{
	public class DailyBinaryArchiver : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components;
		private String fFileName;
		private String fPathName;
		private long fMaxSize;
		private System.DateTime fStreamDate ;
		private System.IO.FileStream fStream;
		private System.IO.BinaryWriter fBw;

        [Description("Full path of file")]
        public String PathName
        {
            get { return fPathName; }
            set { fPathName = value; }
        }

        [Description("File of file")]
		public String FileName
		{
			get { return fFileName;}
			set { fFileName = value;}
		}

        [Description("Maximum Size of file")]
		public long MaxSize
		{
			get { return fMaxSize;}
			// Values of 1024 or less are ignored and the previous limit stays; the constructors
			// start at long.MaxValue, so by default files roll over only by date.
			set { if(value > 1024) fMaxSize = value; }
		}

		public  bool Open()
		{
			fStreamDate = System.DateTime.Now;
			String FilePath = fPathName + "\\" ;
			FilePath += fStreamDate.ToString("yyyyMMdd");
			FilePath += "-" + fFileName;

			// Tries suffixes 0001 to 9999 in order; if "...-0001.bin" exists, "...-0002.bin" is
			// created, and if all exist, no stream is opened and false is returned.
			for ( int i=1; i<10000; i++ )
			{
				String newFilePath = FilePath + "-" + i.ToString("d4") + ".bin";
				if ( System.IO.File.Exists(newFilePath) == false )
				{
					fStream = new System.IO.FileStream( newFilePath,
						System.IO.FileMode.CreateNew,
						System.IO.FileAccess.Write );
					fBw = new System.IO.BinaryWriter(fStream);

					return (fStream == null )? false:true;
				}
			}
			return false;
		}
		public void Close()
		{
			if ( fStream != null )
			{
				// Clearing fBw makes the check in Write throw until a later Open succeeds.
				fBw = null;
				fStream.Close();
				fStream = null;
			}
		}
		public void Write( byte[] o )
		{
			System.DateTime now = System.DateTime.Now;
			if ( fStream == null )
			{
				Open();
			}
			else
			{
				// The size test runs before writing and fires only once Position is already past
				// fMaxSize, so a file can exceed the limit by one record.
				if( !(fStreamDate.Year == now.Year) || !(fStreamDate.Month == now.Month) || 
					!(fStreamDate.Day == now.Day) || (fStream.Position > fMaxSize) )
				{
					Close();
					Open();
				}
			}
			if ( fBw == null )
				throw new System.IO.IOException("No free archive file name is available");
			// Each record is an 8-byte DateTime binary value, a 4-byte length, then the payload
			// bytes.
			fBw.Write( now.ToBinary() );
			fBw.Write( o.Length );
			fBw.Write( o );
		}


		private void Init()
		{
		}

		public DailyBinaryArchiver(System.ComponentModel.IContainer container)
		{
			// Registering with the container means disposing the container disposes this
			// component, which closes the open file.
			container.Add(this);
			fMaxSize = long.MaxValue;
			InitializeComponent();
			Init();
		}

		
		public DailyBinaryArchiver()
		{
			fMaxSize = long.MaxValue;
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				Close();
			}
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

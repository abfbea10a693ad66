/*
 * Base direct connection that reads its settings from an XML element at construction and formats
 * radio IDs for display in a configured style. Once started, it runs two background threads. One
 * thread repeatedly calls the overridable DataMethod while DataQ reports items. The other thread
 * drains RawDataQ, appends a minute, second and millisecond timestamp to each packet's bytes, and
 * hands them to a RawDataArchiver. Start comes before Stop, and Dispose calls Stop only when the
 * connection is started. The call list, the busy list and the call index each have their own lock
 * object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Threading;
using System.Xml;
using SylaRen.Helpers.Extensions;
using SylaRen.Properties;
using System.Diagnostics.CodeAnalysis;
using SylaRen.Models;
using static GenWatchHelper.AliasHelper.SystemResource;

namespace SylaRen
{
	/// <summary>
	/// The SylaRen base class for direct connections
	/// </summary>
	internal class FitConnection: IFitConnection
	{
		#region Fields (21) 

		internal ushort SystemID;
		protected int fWACNIDInt = 0;
		protected string fWACNID;
		internal bool IsStarted = false;
		internal RawDataArchiver rda;

		private Thread DataThread;
		private bool IsDataThreadAlive = false;

		private Thread RawDataThread;
		private bool IsRawDataThreadAlive = false;
        internal string[] LoadedChannels;
        public XElement SettingsXML;
		protected long callIndex = 0;
        private const int RAW_DATA_DAYS_TO_ARCHIVE = 7;

		internal Genesis.Collections.ThreadQueue MessageQ = new Genesis.Collections.ThreadQueue();
		protected Genesis.Collections.ThreadQueue DataQ = new Genesis.Collections.ThreadQueue();
		protected Genesis.Collections.ThreadQueue RawDataQ = new Genesis.Collections.ThreadQueue();
	    protected ISylaRenPropertiesProvider _propertiesProvider;
		protected int TACDETT = 2500;

		#endregion Fields 

		#region Properties (8) 

		/// <summary>
		/// Keeps the hex text and its parsed integer in step. Null or empty text gives 0 without
		/// calling HexToInt.
		/// </summary>
		public string WACNID
		{
			get { return fWACNID; }
			set { fWACNID = value;
				if (String.IsNullOrEmpty(fWACNID))
				{
					fWACNIDInt = 0;
					return;
				}
				fWACNIDInt = FitHelper.HexToInt(fWACNID);
			}
		}

		public virtual int PTTTimeout
		{
			[ExcludeFromCodeCoverage]
			get { return (TACDETT); }
		}

		public IChannelModel CurrentControlChannelBlock { get; set; }

		/// <summary>
		/// Reads and writes happen under CallIndexLock, the same lock IncrementCallIndex takes, so
		/// an increment and a read never interleave.
		/// </summary>
		protected long CallIndex
		{
			get
			{
				lock (CallIndexLock)
				{
					return (callIndex);
				}
			}
			[ExcludeFromCodeCoverage]
			set
			{
				lock (CallIndexLock)
				{
					callIndex = value;
				}
			}

		}
		[ExcludeFromCodeCoverage]
		public virtual bool ProvidesCallUpdatePackets
		{
			get { return (true); }
		}

		[ExcludeFromCodeCoverage]
		public SortedList<string, ICallObject> CurrentCallsQueue
		{
			get { return (CurrentCalls); }
		}

		public SortedList<string, ICallObject> CurrentBusiesQueue
		{
			[ExcludeFromCodeCoverage]
			get { return (CurrentBusies); }
		}

		public virtual bool ProvidesBusyCounts
		{
			[ExcludeFromCodeCoverage]
			get { return (true); }
		}

		#endregion Properties 

		#region Public Methods (5) 

		/// <summary>
		/// The Constructor for a direct Connection
		/// </summary>
		/// <param name="settings">Xml Object containing the connection settings</param>
		internal FitConnection(XElement settings, ISylaRenPropertiesProvider propertiesProvider)
		{
			// SettingsXML must be assigned before GetSettings runs, because GetSettings reads from
			// it. An override of GetSettings in a derived class runs from this base constructor,
			// before the derived constructor body.
			SettingsXML = settings;
		    _propertiesProvider = propertiesProvider;
			GetSettings();
		}
		/// <summary>
		///  Called to dispose of the connection
		/// </summary>
		internal virtual void Dispose()
		{
			if (IsStarted)
			{
				Stop();
			}
		}

		[ExcludeFromCodeCoverage]
		internal virtual void Start()
		{
            // An empty path falls back to the data directory. The archiver is told to keep
            // RAW_DATA_DAYS_TO_ARCHIVE days of raw data.
            if (string.IsNullOrEmpty(_rawDataFilePath ))
                _rawDataFilePath = FitHelper.GetDataDirectory();
            rda = new RawDataArchiver(_rawDataFilePath, 0);
            rda.DaysToArchive = RAW_DATA_DAYS_TO_ARCHIVE;
            // Each alive flag is set before its thread starts, so the worker loop does not exit on
            // its first check. Stop passes the flags by reference to FitHelper.AbortThread.
            IsDataThreadAlive = true;
			DataThread = new Thread(DataExecute);
			DataThread.Name = "SylaRen->DataThread";
			IsRawDataThreadAlive = true;
			RawDataThread = new Thread(RawDataExecute);
			RawDataThread.Name = "SylaRen->RawDataThread";
			RawDataThread.Start();
			DataThread.Start();
			IsStarted = true;
		}
		[ExcludeFromCodeCoverage]
		internal virtual void Stop()
		{
			FitHelper.AbortThread(DataThread, ref IsDataThreadAlive);
			FitHelper.AbortThread(RawDataThread, ref IsRawDataThreadAlive);
			IsStarted = false;
  			// The archiver exists only if Start ran, so its stream is closed only in that case.
  			if (rda != null)
            {
                rda.CloseFilestream();
            }
		}

		#endregion Public Methods 

		#region Protected Methods (2) 

		protected virtual void GetSettings()
		{
            // Channels is split on commas. SystemID is read as hex with "0" as the default and
            // converted to ushort, so a value above 0xFFFF throws OverflowException. IdFormatType
            // is the integer value of IdFormatOptions, with 0 as the default.
            LoadedChannels = SettingsXML.SafeGetElementString("Channels").Split(',');
            SystemID = Convert.ToUInt16(SettingsXML.SafeGetElementString("SystemID","0").HexToInt());
            WACNID = SettingsXML.SafeGetElementString("WACNID");
            IdFormatType = (IdFormatOptions)Convert.ToInt32(SettingsXML.SafeGetElementString("IdFormatType", "0"));
		}

		#endregion Protected Methods 

        #region Internal Functions
        /// <summary>
        /// Examples for id 42: full format gives "T800042" for a group and "I700042" for a unit,
        /// and f_78 gives "800042" or "700042". Hex format turns 255 into "FF", and any other
        /// format gives "42". D5 pads to at least five digits and never truncates longer ids.
        /// </summary>
        internal string FormatDisplayId(int id, bool isGroup)
        {
            if (IdFormatType == IdFormatOptions.f_I7T8) // Full Format
            {

                string sPrefix = "";
                if (isGroup) sPrefix += "T8";
                else
                    sPrefix += "I7";
                return sPrefix + id.ToString("D5");
            }
            else if (IdFormatType == IdFormatOptions.f_78)
            {
                string sPrefix = "";
                if (isGroup) sPrefix += "8";
                else sPrefix += "7";
                return sPrefix + id.ToString("D5");
            }
            else if (IdFormatType == IdFormatOptions.f_Hex)
            {
                return id.ToString("X");
            }
            else
            {
                return id.ToString();
            }
        }
        #endregion
        #region Protected and Private Methods (2) 

		[ExcludeFromCodeCoverage]
		internal void DataExecute()
		{
			try
			{
				// The outer loop keeps the thread running while the queue is empty. The inner loop
				// calls DataMethod while WaitforCount(100) reports items and the flag is still
				// set. An exception from DataMethod is ignored and the loop goes on.
				while (IsDataThreadAlive)
				{
					while (DataQ.WaitforCount(100) > 0 && IsDataThreadAlive)
					{
						try
						{
							DataMethod();
						}
						catch
						{
						}
					}
				}
			}
			catch (Exception ex) { }
		}

		[ExcludeFromCodeCoverage]
		internal void RawDataExecute()
		{
			try
			{
				while (IsRawDataThreadAlive)
				{
					while (RawDataQ.WaitforCount(100) > 0 && IsRawDataThreadAlive)
					{
						// Output layout is the packet's buffer bytes, then the minute and second,
						// then the millisecond as two Int16 bytes in BitConverter order. For
						// example, on a little-endian machine a packet received at 12:34:56.789
						// gets 34, 56, 0x15, 0x03 appended.
						DataPacketObject pkt = (DataPacketObject)RawDataQ.Dequeue();
						int count = pkt.Count + 4;
						int cntr = 0;

						Byte[] bytes = new Byte[count - 1];
						// A failure on one packet is ignored and the loop moves on to the next
						// queued packet.
						try
						{
							//now start transposing our packet data and adding timestamps
							for (int x = 0; x < pkt.Count - 1; x++)
								bytes[cntr++] = (Byte)pkt.buffer[x];

							bytes[cntr++] = (Convert.ToByte(pkt.receivedDT.Minute));
							bytes[cntr++] = (Convert.ToByte(pkt.receivedDT.Second));

							Byte[] msgnow = BitConverter.GetBytes((Int16)pkt.receivedDT.Millisecond);
							bytes[cntr++] = msgnow[0];
							bytes[cntr++] = msgnow[1];
                            rda.WriteRawData(bytes, pkt.receivedDT);

                            //here - lets call the purge function -- but only once an hour
                            TimeSpan ts = DateTime.Now.Subtract(rda.LastRawDataPurgeEvent);
                            // Purging runs only when more than an hour has passed since the
                            // archiver's LastRawDataPurgeEvent.
                            if (ts.TotalHours > 1.0f)
                            {
                                rda.PurgeRawDataFiles(); 
                            }
                            
                        }
						catch
						{
						}
					}
				}
			}
			catch (Exception ex) { }
		}


		/// <summary>
		/// The base implementation does nothing. DataExecute calls it while DataQ reports items, so
		/// a derived connection overrides it to handle that data.
		/// </summary>
		[ExcludeFromCodeCoverage]
		internal virtual void DataMethod()
		{
		}

		#endregion Protected and Private Methods 

        #region "Display Values"
        #region CallIndex
        protected object CallIndexLock = new object();
        #endregion
        #region CurrentCalls

        protected object CurrentCallsLock = new object();
        /// <summary>
        /// CurrentCalls and CurrentBusies are exposed directly through CurrentCallsQueue and
        /// CurrentBusiesQueue. Each list has its own lock object, separate from CallIndexLock.
        /// </summary>
        protected SortedList<string, ICallObject> CurrentCalls = new SortedList<string, ICallObject>();
        #endregion
        #region CurrentBusies

        protected object CurrentBusiesLock = new object();
        protected SortedList<string, ICallObject> CurrentBusies = new SortedList<string, ICallObject>();
        #endregion
        #endregion

        #region "Formatting Values"
        /// <summary>
        /// Numeric format is used until GetSettings reads IdFormatType from the settings.
        /// </summary>
        internal IdFormatOptions IdFormatType = IdFormatOptions.f_Numeric;
        #endregion
	    internal string _rawDataFilePath = "";

        /// <summary>
        /// Takes the same lock as the CallIndex property, so concurrent increments are not lost.
        /// </summary>
        internal void IncrementCallIndex()
        {
            lock (CallIndexLock)
            {
                callIndex++;
            }
        }
    }

}

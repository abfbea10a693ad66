using System;
using System.Collections;

using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Threading;


namespace Genesis.Components
{
    [Serializable()]
    public class CommPort
    {
        #region enums
        private static long[] win_baud = new long[]{-1,CBR_110,CBR_300,CBR_600,CBR_1200,CBR_2400,CBR_4800,CBR_9600,CBR_14400,
                                                    CBR_19200,CBR_38400,CBR_56000,CBR_57600,CBR_115200,CBR_128000,CBR_256000};

        private static int[] win_ByteSize = new int[]{-1,5,6,7,8};

        private static int[] win_Parity = new int[]{-1,NOPARITY,ODDPARITY,EVENPARITY,MARKPARITY,SPACEPARITY};

        private static int[] win_StopBits = new int[]{-1,ONESTOPBIT,ONE5STOPBITS,TWOSTOPBITS};




        private const int IGNORE = 0;		 // Ignore signal
        private const int INFINITE = -1;		 // Infinite timeout

        private const int ERROR_IO_PENDING = 997;  // dderror


        // Error Wait Result Values
        private const int STATUS_WAIT_0 = 0;		
        private const int STATUS_ABANDONED_WAIT_0 = 0x080;
        private const int STATUS_TIMEOUT = 0x00000102;		
        private const int WAIT_FAILED = (-1);
        private const int WAIT_OBJECT_0 = ((STATUS_WAIT_0)+0);		
        private const int WAIT_ABANDONED = ((STATUS_ABANDONED_WAIT_0)+0);
        private const int WAIT_ABANDONED_0 = ((STATUS_ABANDONED_WAIT_0)+0);
        private const int WAIT_TIMEOUT = STATUS_TIMEOUT;	

        // Define COMM event masks
        private const int EV_RXCHAR = 0x0001;  // Any Character received
        private const int EV_RXFLAG = 0x0002;  // Received certain character
        private const int EV_TXEMPTY = 0x0004;  // Transmitt Queue Empty
        private const int EV_CTS = 0x0008;  // CTS changed state
        private const int EV_DSR = 0x0010;  // DSR changed state
        private const int EV_RLSD = 0x0020;  // RLSD changed state
        private const int EV_BREAK = 0x0040;  // BREAK received
        private const int EV_ERR = 0x0080;  // Line status error occurred
        private const int EV_RING = 0x0100;  // Ring signal detected
        private const int EV_PERR = 0x0200;  // Printer error occured
        private const int EV_RX80FULL = 0x0400;  // Receive buffer is 80 percent full
        private const int EV_EVENT1 = 0x0800;  // Provider specific event 1
        private const int EV_EVENT2 = 0x1000;  // Provider specific event 2

        // Settable Baud Rates in the Win32 Environment
        private const int CBR_110 =   110;
        private const int CBR_300 =   300;
        private const int CBR_600 =   600;
        private const int CBR_1200 = 1200;
        private const int CBR_2400 = 2400;
        private const int CBR_4800 = 4800;
        private const int CBR_9600 = 9600;
        private const int CBR_14400 = 14400;
        private const int CBR_19200 = 19200;
        private const int CBR_38400 = 38400;
        private const int CBR_56000 =  56000;
        private const int CBR_57600 =  57600;
        private const int CBR_115200 =  115200;
        private const int CBR_128000 =  128000;
        private const int CBR_256000 =  256000;

        // Types of Parity 
        private const int NOPARITY = 0;
        private const int ODDPARITY = 1;
        private const int EVENPARITY = 2;
        private const int MARKPARITY = 3;
        private const int SPACEPARITY = 4;

        // Number of Stop Bits 
        private const int ONESTOPBIT = 0;
        private const int ONE5STOPBITS = 1;
        private const int TWOSTOPBITS = 2;

        // Win32 communication API
        private const uint GENERIC_READ = 0x80000000;  
        private const uint GENERIC_WRITE = 0x40000000;
        private const int OPEN_EXISTING = 3;
        private const int INVALID_HANDLE_VALUE = -1;

        public const int TAPI_CURRENT_VERSION = 0x00010004;
        public const int STATUS_CHECK_TIMEOUT = 500; //msec
        
        // File Open Flags
        public const int FILE_ATTRIBUTE_NORMAL = 0x00000080;
        public const int FILE_FLAG_OVERLAPPED = 0x40000000;

        // Purge Codes for Purge COM
        public const int PURGE_TXABORT = 0x0001;  // Kill the pending/current writes to the comm port.
        public const int PURGE_RXABORT = 0x0002;  // Kill the pending/current reads to the comm port.
        public const int PURGE_TXCLEAR = 0x0004;  // Kill the transmit queue if there.
        public const int PURGE_RXCLEAR = 0x0008;  // Kill the typeahead buffer if there.

        // Control Handshaking
        public const int RTS_CONTROL_DISABLE    = 0x00;
        public const int RTS_CONTROL_ENABLE     = 0x01;
        public const int RTS_CONTROL_HANDSHAKE  = 0x02;
        public const int RTS_CONTROL_TOGGLE     = 0x03;

        // DCB bit masks
        public const int DCB_Binary              = 0x0001;
        public const int DCB_Parity              = 0x0002;
        public const int DCB_OutxCtsFlow         = 0x0004;
        public const int DCB_OutxDsrFlow         = 0x0008;
        public const int DCB_DtrControl_EN       = 0x0010;
        public const int DCB_DtrControl_HS       = 0x0020;
        public const int DCB_DtrControl_TG       = 0x0030;       // mask for DTR_CONTROL_
        public const int DCB_DsrSensitivity      = 0x0040;
        public const int DCB_TXContinueOnXoff    = 0x0080;
        public const int DCB_OutX                = 0x0100;
        public const int DCB_InX                 = 0x0200;
        public const int DCB_ErrorChar           = 0x0400;
        public const int DCB_Null                = 0x0800;
        public const int DCB_RtsControl_EN       = 0x1000;
        public const int DCB_RtsControl_HS       = 0x2000;
        public const int DCB_RtsControl_TG       = 0x3000;       // mask for RTS_CONTROL_
        public const int DCB_AbortOnError        = 0x4000;

        
        // COMSTAT bit fields 

        public const int CS_CtsHold        = 0x0001;
        public const int CS_DsrHold        = 0x0002;
        public const int CS_RlsdHold       = 0x0004;
        public const int CS_XoffHold       = 0x0008;
        public const int CS_XoffSent       = 0x0010;
        public const int CS_Eof            = 0x0020;
        public const int CS_Txim           = 0x0040;    // a character being sent

        public const int CE_RXOVER         = 0x0001;       // Receive Queue overflow
        public const int CE_OVERRUN        = 0x0002;       // Receive Overrun Error
        public const int CE_RXPARITY       = 0x0004;       // Receive Parity Error
        public const int CE_FRAME          = 0x0008;       // Receive Framing Error
        public const int CE_BREAK          = 0x0010;       // Break Detected
        public const int CE_TXFULL         = 0x0100;       // TX Queue is Full
        public const int CE_PTO            = 0x0200;       // LPTx Timeout
        public const int CE_IOE            = 0x0400;       // LPTx I/O Error
        public const int CE_DNS            = 0x0800;       // LPTx Device not Selected
        public const int CE_OOP            = 0x1000;       // LPTx Out-Of-Paper

        public const int CE_MODE           = 0x8000;       // peq Requested mode unsupported
        #endregion

        #region win32
        //The CreateMutex function creates a named or unnamed mutex object.
        [DllImport("kernel32.dll")]
        static extern int CreateMutex(ref SECURITY_ATTRIBUTES lpMutexAttributes, bool bInitialOwner, ref string lpName);

        //The ReleaseMutex function releases ownership of the specified mutex object. 
        [DllImport("kernel32.dll")]
        static extern bool ReleaseMutex(int hMutex);
 
        //Win32 COMM API Functions

        //The CreateFile function creates or opens the following objects and returns 
        //a handle that can be used to access the object: files, pipes, mailslots, communications resources, disk devices.
        [DllImport("kernel32.dll")]
        static extern int CreateFile(
            string lpFileName,
            uint dwDesiredAccess, 
            int dwShareMode,  
            int lpSecurityAttributes,  
            int dwCreationDisposition,  
            int dwFlagsAndAttributes, 
            int hTemplateFile
            );

        //The WaitCommEvent function waits for an event to occur for a specified communications device. 
        // The set of events to be monitored for a device must be set by using the SetCommMask function.
        [DllImport("kernel32.dll")]
        static extern bool WaitCommEvent(int hFile, ref int lpEvtMask, ref OVERLAPPED lpOverlapped);

        //The GetCommState function retrieves the current control settings for a specified communications device.
        [DllImport("kernel32.dll")]
        static extern bool GetCommState(int hFile, ref DCB lpDCB);

        //The BuildCommDCB function translates a string that specifies 
        //device-control block values into the values for a specified device-control block.
        [DllImport("kernel32.dll")]
        static extern bool BuildCommDCB(string lpDef, ref DCB lpDCB);

        //The SetCommState function configures a communications device according to the specifications 
        //in a device-control block (a DCB structure). 
        //The function reinitializes all hardware and control settings, but it does not empty output or input queues.
        [DllImport("kernel32.dll")]
        static extern bool SetCommState(int hFile, ref DCB lpDCB);

        //The GetCommTimeouts function retrieves the time-out parameters for a communications device.
        //These time-out values determine the behavior of
        /*ReadFile, WriteFile, ReadFileEx, and WriteFileEx operations on the specified communications device.
        This function does not affect overlapped operations.*/
        [DllImport("kernel32.dll")]
        static extern bool GetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);
 
        //The SetCommTimeouts function sets the time-out parameters for all read and write operations on a specified communications device.
        //These time-out values determine the behavior of /
        /*ReadFile, WriteFile, ReadFileEx, and WriteFileEx operations on the specified communications device.
        This function does not affect overlapped operations.*/
        [DllImport("kernel32.dll")]
        static extern bool SetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);
 
        //The SetCommMask function specifies a set of events to be monitored for a communications device.
        [DllImport("kernel32.dll")]
        static extern bool SetCommMask(int hFile, int dwEvtMask);

        //The ReadFile function reads data from a file, starting at the position that the file pointer 
        //indicates for synchronous handles, beginning at position zero for asynchronous handles.
        [DllImport("kernel32.dll")]
        static extern bool ReadFile(
            int hFile,   
            byte[] lpBuffer,    
            int nNumberOfBytesToRead, 
            ref int lpNumberOfBytesRead,
            ref OVERLAPPED lpOverlapped 
            );

        //The WriteFile function writes data to a file, 
        //beginning at the point where the file pointer is currently positioned for synchronous handles, 
        //or at position zero for asynchronous handles.
        [DllImport("kernel32.dll")]
        static extern bool WriteFile(
            int hFile,  
            byte[] lpBuffer,  
            int nNumberOfBytesToWrite,  
            ref int lpNumberOfBytesWritten, 
            ref OVERLAPPED lpOverlapped 
            );

        
        //The CloseHandle function closes an open object handle.
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(int hObject);

        //The GetLastError function returns the calling thread's last-error code value.
        [DllImport("kernel32.dll")]
        static extern int GetLastError();

        //The CreateEvent function creates a manual-reset or auto-reset event object. You can also specify the initial state of the event object.
        [DllImport("kernel32.dll")]
        static extern int CreateEvent(
            ref SECURITY_ATTRIBUTES lpEventAttributes, 
            bool bManualReset, 
            bool bInitialState, 
            ref string lpName
            );

        //The WaitForSingleObject function returns when one of the following occurs:
        //The specified object is in the signaled state. The time-out interval elapses.
        [DllImport("kernel32.dll")]
        static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);

        //The GetOverlappedResult function returns the results of an overlapped operation on the specified file, named pipe, or communications device. 
        //To specify a time-out interval or wait on an alertable thread, use the GetOverlappedResultEx function.)
        [DllImport("kernel32.dll")]
        static extern bool GetOverlappedResult(int hFile, ref OVERLAPPED lpOverlapped, ref int lpNumberOfBytesTransferred, bool bWait);

        //The ClearCommError function retrieves information about a communications error and reports
        //the current status of a communications device. 
        //The function is called when a communications error occurs, 
        //and it clears the device's error flag to enable additional input and output (I/O) operations.
        [DllImport("kernel32.dll")]
        static extern bool ClearCommError(int hFile, ref int lpErrors, ref COMSTAT lpStat);

        //The SetupComm function initializes the communications parameters for a specified communications device.
        [DllImport("kernel32.dll")]
        static extern bool SetupComm(int hFile, int dwInQueue, int dwOutQueue);

        //The PurgeComm function discards all characters from the output or input buffer of a specified communications resource. It can also terminate pending read or write operations on the resource.
        [DllImport("kernel32.dll")]
        static extern bool PurgeComm(int hFile, int dwFlags);

        #endregion


        #region Events

        public event COMDataThreadEvent OnReceiveDataEvent;

        public event COMCharThreadEvent OnReceiveInThreadEvent;

        public event COMCharEvent OnReceiveSyncEvent;

        public event COMErrorThreadEvent OnErrorInThreadEvent;

        public event COMErrorEvent OnErrorSyncEvent;

        public event COMLineEvent On_CTS_InThreadEvent;
        public event COMLineEvent On_CTS_SyncEvent;

        public event COMLineEvent On_DSR_InThreadEvent;
        public event COMLineEvent On_DSR_SyncEvent;

        public event COMLineEvent On_CD_InThreadEvent;
        public event COMLineEvent On_CD_SyncEvent;

        public event NotifyEvent OnTXWentEmptyInThreadEvent;
        public event NotifyEvent OnTXWentEmptySyncEvent;

        public event NotifyEvent On_BreakInThreadEvent;
        public event NotifyEvent On_BreakSyncEvent;

        public event NotifyEvent On_RingInThreadEvent;
        public event NotifyEvent On_RingSyncEvent;

        public event NotifyEvent OnRXFlagInThreadEvent;
        public event NotifyEvent OnRXFlagSyncEvent;

        public event NotifyEvent OnBeginThread;
        public event NotifyEvent OnEndThread;
        #endregion
        
        #region conts

        private Thread thread;
        private int hComm;						// handle to the comm port
        protected OVERLAPPED fOverlap;		// fillded in by WaitCommEvent
        private int txMutex;			// used by the transmit buffer
        private int txEvent;			// signalled when an overlapped write completes

        private byte sync_char;
        private int sync_error;
        private int sync_comerrflags;

        #endregion	
        #region COMM propeties	
        // TSettableProperties
        public COMBaudRate BaudRate;	
        public COMByteSize ByteSize;	
        public COMParity Parity;	
        public COMStopBits StopBits;	
        public COMThreeState DTRDSRflow;	
        public COMThreeState RTSCTSflow;	
        public COMThreeState Softflow;	
        public char FlagChar;
        public char XonChar;
        public char XoffChar;
        public ushort XonLim;
        public ushort XoffLim;
        public Int16 PortNumber;
        public int InBuffer;
        public int OutBuffer;

        // TLoggingProperties
        public string LogFileName;
        public bool LogEvents;

        // TControlProperies
        public bool LocalEcho;
        public bool RemoteEcho;

        // TStatusProperties
        public bool CTS;				// if we are clear to send
        public bool DSR;				// we are Data set ready
        public bool CD;				    // we are carrier detect
        public bool DTR;				// we are data terminal ready
        public bool RTS;				// we Request the Sent the Data
        public bool XON;				// is Transmitt on
        public bool Break;				// is Break ON

        public bool Opened;				// is port open

        public int ReadTimeout;

        #endregion
        #region COMM constructors



        public CommPort()
        {
            thread					= new Thread(new ThreadStart(this.Execute));
            hComm					= INVALID_HANDLE_VALUE;
            PortNumber				= 1;						// Default port # is 1
            InBuffer = OutBuffer	= 4096;				// Default InBuffer and OutBuffer settings are both 4096
            BaudRate				= COMBaudRate.B_Default;		// BaudRate follows what is set on COM port Scan
            ByteSize				= COMByteSize.Byte_Default;	// ByteSize follows what is set on COM port Scan
            Parity					= COMParity.Parity_Default;	// Parity follows what is set on COM port Scan
            StopBits				= COMStopBits.StopBits_Default;// same..........;
            DTRDSRflow				= COMThreeState.Default;		// same.........;
            RTSCTSflow				= COMThreeState.Default;		// same.........;
            Softflow				= COMThreeState.Default;		// same.........;
            LogFileName				= "comport.log";
            LogEvents				= false;
            LocalEcho				= false;
            RemoteEcho				= false;			
            DTR						= true;
            RTS						= true;
            XON						= true;
            FlagChar				= (char)(0x0D);
            Break					= false;
            XonChar					= (char)(17);
            XoffChar				= (char)(19);	
            XonLim					= 200;
            XoffLim					= 200;
        }

        public CommPort(Int16 portnumber, COMBaudRate baudrate, COMByteSize bytesize, COMParity parity, COMStopBits stopbits)
        {
            thread					= new Thread(new ThreadStart(this.Execute));
            hComm					= INVALID_HANDLE_VALUE;
            PortNumber				= portnumber;						// Port #
            InBuffer = OutBuffer	= 4096;				// InBuffer and OutBuffer settings are both 4096
            BaudRate				= baudrate;		// BaudRate follows what is set on COM port Scan
            ByteSize				= bytesize;	    // ByteSize ...
            Parity					= parity;	    // Parity ...
            StopBits				= stopbits;     // StopBits ...
            DTRDSRflow				= COMThreeState.Default;		
            RTSCTSflow				= COMThreeState.Default;		
            Softflow				= COMThreeState.Default;		
            LogFileName				= "comport.log";
            LogEvents				= false;
            LocalEcho				= false;
            RemoteEcho				= false;			
            DTR						= true;
            RTS						= true;
            XON						= true;
            FlagChar				= (char)(0x0D);
            Break					= false;
            XonChar					= (char)(17);
            XoffChar				= (char)(19);	
            XonLim					= 200;
            XoffLim					= 200;
        }
        #endregion
        #region WriteToPort
        public bool WriteData(System.String data, int size)
        {
            

            // This method writes the data to the COM port

            // converting from char[] to byte[]
            char[] c_buffer = new char[size];
            byte[] buffer = new byte[size];

            c_buffer = data.ToCharArray(0, size);
            for (int i = 0; i < size; i++)
            {
                buffer[i] = (byte)c_buffer[i];
            }

            // send the bytes array to the port
            return WriteData(buffer, size);
        }

        public bool WriteData(byte[] data, int size)
        {
            int done = 0;		// how many bytes were transmitted
            int error;		// the last error
            bool result;		// outcome of the write operation
            OVERLAPPED wOverlap = new OVERLAPPED();	// on this thread's stack, so it stays in place until the write completes
            wOverlap.hEvent = txEvent;


            if (hComm != INVALID_HANDLE_VALUE)
            {

                // obtain the transmitt mutex. This prevents two seperate write 
                // operations from taking place at the same time
                WaitForSingleObject(txMutex, INFINITE);

                // Writing operation is overlapped, which means that it will continue to 
                // execute after we call write file.
                if (! WriteFile(hComm, data, size, ref done, ref wOverlap) )
                {
                    // if write file didn't complete immediatly, we need to look at the last error
                    error = GetLastError();
                    // if the last error was not Input/Output pending, the result is false, something bad happened
                    if (error != ERROR_IO_PENDING)
                    {
                        Error(error, "Error IO is pending.");

                        result = false;
                    }
                    else
                    {
                        // otherwise, wait for the outstanding operation to complete.                    
                        error = WaitForSingleObject(wOverlap.hEvent, INFINITE);
                        switch (error)
                        {
                            // if the overlapped operation completed successfully, no problemo
                            case STATUS_WAIT_0:
                                // check the results and see if all was written
                                if (!GetOverlappedResult(hComm, ref wOverlap, ref done, false))
                                    result = false;
                                else if (done != size)
                                    result = false;
                                else
                                    result = true;
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                        
                }
                else
                {
                     if (done != size)
                            result = false;
                        else
                            result = true;                            
                }

                // we are finished writing, so release the transmitt buffer mutex object
                // so other data can be transmitted
                ReleaseMutex(txMutex);

                // if we should echo what we are transmitting, do it now
                if(LocalEcho)
                {
                    for(int i = 0; i < size; i++)
                    {
                        bool discard = false;
                        if(OnReceiveInThreadEvent != null)
                            OnReceiveInThreadEvent( this, data[i], ref discard );
                        if (!discard && OnReceiveSyncEvent != null)
                            OnReceiveSyncEvent( this, data[i] );
                    }
                }
                
                return result;
            }

            // port is not open, so return false
            return false;    
        }

        #endregion
        #region open/closePort()
        public void Open()
        {
            // This function opens the com port, if its not already open. 

            if(hComm != INVALID_HANDLE_VALUE)	// The port is already open
                return;

            DCB dcb = new DCB();
            COMMTIMEOUTS ctmo = new COMMTIMEOUTS();

            // attempt to open the com port
            this.hComm = (int)CreateFile("\\\\.\\COM" + PortNumber,
                GENERIC_READ | GENERIC_WRITE,
                0,
                0,
                OPEN_EXISTING,
                FILE_ATTRIBUTE_NORMAL | FILE_FLAG_OVERLAPPED,
                0);

            // if the port won't open, get the last error and show the user the error report
            // Since we need the port open, if the port didn't open
            // don't go any further and exit
            if(hComm == INVALID_HANDLE_VALUE)
            {
                int dwError = GetLastError();
                Error(dwError, "Could Not Open Port");
                return;
            }


            // first thing to do is set the event mask, which keeps track of events
            // that can happen in the COM port
            // purge the COM port of all data, then setup the ReadTimeout
            SetCommMask(hComm, EV_RXCHAR);
            
            SetupComm(hComm, InBuffer, OutBuffer);
            PurgeComm(hComm, PURGE_TXABORT | PURGE_RXABORT | PURGE_TXCLEAR|PURGE_RXCLEAR);
            GetCommTimeouts(hComm, ref ctmo);
            ctmo.ReadTotalTimeoutMultiplier = 0;
            ctmo.ReadTotalTimeoutConstant = 0;
            ctmo.ReadTotalTimeoutConstant = this.ReadTimeout;
            ctmo.WriteTotalTimeoutMultiplier = 0;
            ctmo.WriteTotalTimeoutConstant = 0;
            SetCommTimeouts(hComm, ref ctmo);

            if(hComm == INVALID_HANDLE_VALUE)
                return;
            // next we get the CDB (Device Control Block) for our device and 
            // set its fields as we need them to be, and send a message
            // telling the system to update the DCB.
            GetCommState(this.hComm, ref dcb);
	
            // first of all..... SET THE CONTROL MODES
            if ((int)BaudRate != (int)COMBaudRate.B_Default) 
                dcb.BaudRate = (int)win_baud[(int)BaudRate];

            if ((int)ByteSize != (int)COMByteSize.Byte_Default)
                dcb.ByteSize = (byte)win_ByteSize[(int)ByteSize];

            if ((int)Parity != (int)COMParity.Parity_Default)
                dcb.Parity = (byte)win_Parity[(int)Parity];

            if ((int)StopBits != (int)COMStopBits.StopBits_Default)
                dcb.StopBits = (byte)win_StopBits[(int)StopBits];

            int oldFlags = dcb.flags;
            dcb.flags = 0;

            // check the current port's state and act accordingly
            if (DTRDSRflow == COMThreeState.Default)
            {
                if ((oldFlags & DCB_OutxDsrFlow) != 0)
                    DTRDSRflow = COMThreeState.Yes;
                else
                    DTRDSRflow = COMThreeState.No;
            }

            if (COMThreeState.Yes == DTRDSRflow)
                dcb.flags |= DCB_OutxDsrFlow;

            if (COMThreeState.No != DTRDSRflow)
                dcb.flags |= DCB_DtrControl_HS;
            else
                dcb.flags |= DCB_DtrControl_EN;

            if (RTSCTSflow == COMThreeState.Default)
            {
                if ((oldFlags & DCB_OutxCtsFlow) != 0)
                    RTSCTSflow = COMThreeState.Yes;
                else
                    RTSCTSflow = COMThreeState.No;
            }

            if (COMThreeState.Yes == RTSCTSflow)
                dcb.flags |= DCB_OutxCtsFlow;

            if (COMThreeState.No != RTSCTSflow)
                dcb.flags |= DCB_RtsControl_HS;
            else
                dcb.flags |= DCB_RtsControl_EN;

            if ((Softflow != COMThreeState.Default) && (Softflow == COMThreeState.Yes))
            {
                dcb.flags |= DCB_OutX;
                dcb.flags |= DCB_InX;
            }

            dcb.XonChar = XonChar;
            dcb.XoffChar = XoffChar;
            dcb.XonLim = XonLim;
            dcb.XoffLim = XoffLim;


            dcb.flags |= DCB_Binary;
            dcb.flags |= DCB_Parity;

            dcb.EvtChar = FlagChar;

            // now we have all our DCB fields filled in, commit the settings 
            // and notify the system
            // if the new settings failed, get the last Error and report it to the user
            // the port won't open without it
            if (!SetCommState(hComm, ref dcb))
            {
                int dwError = GetLastError();
            
                Error(dwError, "Could Not Apply Settings to COM Port");
                CloseHandle(hComm);
                hComm = INVALID_HANDLE_VALUE;
                return;
            }

            SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
            string name = "";

            // the port is now open
            Opened = true;

            // we create a mutex for transmitt so that seperate calls
            // to transmit don't interfere with each other
            this.txMutex = CreateMutex(ref sa, false, ref name);

            fOverlap = new OVERLAPPED();
            // create an auto reset event object which will be used for the 
            // overlapped file operations of the reading thread, and one for the writes
            fOverlap.hEvent = CreateEvent(ref sa, false, false, ref name);
            txEvent = CreateEvent(ref sa, false, false, ref name);
            try 
            {
                // start the thread that will handle uncheckd COM port events
                thread = new Thread(new ThreadStart(this.Execute));
                thread.Start();
                while(!thread.IsAlive) // wait...
                {}
            }
            catch
            {
    
            }
        }

        public void Close()
        {
            
            try
            {
                // end the thread so we are no longer receiving events from the COM port
                thread.Abort();
            }
            catch
            {
            }
                
            CloseHandle(fOverlap.hEvent);
            CloseHandle(txEvent);
            CloseHandle(txMutex);
                    
            // check that in fact the port was open
            if(hComm != INVALID_HANDLE_VALUE)
            {
                // get rid of anything left in the port
                PurgeComm(hComm, PURGE_TXABORT | PURGE_RXABORT | PURGE_TXCLEAR | PURGE_RXCLEAR);

                // close the port
                if(CloseHandle(hComm))
                    Opened = false;	

                hComm = INVALID_HANDLE_VALUE;
            }
        }
        #endregion
        #region private funcs
        private void Log(string fname, bool b)
        {

        }

        private void ReadPort(ref COMSTAT ComStat)
        {
            // This function is used to read the port. Its called when a "receive"
            // event takes place

            int done = 0; // how many were actually read

            // we read into this array before we parse
            byte[] buf = new byte[ComStat.cbInQue];

            if (ReadFile(hComm, buf, ComStat.cbInQue, ref done, ref fOverlap) )
            {
                if (done == 0) // nothing was actually read
                    return;

                // if we need to remote echo the data to the port, do it
                if (RemoteEcho)
                {
                    int numWritten = 0;
                    WriteFile(hComm, buf, done, ref numWritten, ref fOverlap);
                }

                // call any bulk receiver events if they are defined
                if(OnReceiveDataEvent != null)
                    OnReceiveDataEvent(this, buf, done);

                // call the receive event if its defined, one character at a time
                if(OnReceiveInThreadEvent != null || OnReceiveSyncEvent != null)
                {
                    for(int i=0; i<done; ++i)
                    {
                        bool discard = false;
                        if(OnReceiveInThreadEvent != null)
                            OnReceiveInThreadEvent( this, buf[i], ref discard );
                        if (!discard && OnReceiveSyncEvent != null)
                        {
                            sync_char = buf[i];
                            OnReceiveSyncEvent(this, buf[i]);
                        }
                    }
                }
            }
            else //error
            {
                int error = GetLastError();
                if(error != ERROR_IO_PENDING)
                    Error(error, "IO is pending.");
            }
        }

        private void CTSChange(ref COMSTAT ComStat)
        {
            // The hold flag is clear, so CTS is enabled
            if ((ComStat.flags & CS_CtsHold) == 0)
                CTS = true;
            else
                CTS = false;

            // call the OnCTS event if its defined
            
            if(On_CTS_InThreadEvent != null)
                On_CTS_InThreadEvent(this, CTS);
            if(On_CTS_SyncEvent != null)
                On_CTS_SyncEvent(this, CTS);
        }

        private void DSRChange(ref COMSTAT ComStat)
        {
            if ((ComStat.flags & CS_DsrHold) == 0)
                DSR = true; 
            else
                DSR = false;
            
            if(On_DSR_InThreadEvent != null)
                On_DSR_InThreadEvent(this, DSR);
            if(On_DSR_SyncEvent != null)
                On_DSR_SyncEvent(this, DSR);
        }

        private void CDChange(ref COMSTAT ComStat)
        {
            if ((ComStat.flags & CS_RlsdHold) == 0)
                CD = true;
            else
                CD = false;
            
            if(On_CD_InThreadEvent != null)
                On_CD_InThreadEvent(this, CD);
            if(On_CD_SyncEvent != null)
                On_CD_SyncEvent(this, CD);
        }

        private void TXWentEmpty(ref COMSTAT ComStat)
        {
            if(OnTXWentEmptyInThreadEvent != null)
                OnTXWentEmptyInThreadEvent(this);
            if(OnTXWentEmptySyncEvent != null)
                OnTXWentEmptySyncEvent(this);
        }

        private void RingEvent(ref COMSTAT ComStat)
        {
            if(On_RingInThreadEvent != null)
                On_RingInThreadEvent(this);
            if(On_RingSyncEvent != null)
                On_RingSyncEvent(this);
        }

        private void BreakEvent(ref COMSTAT ComStat)
        {
            
            if(On_BreakInThreadEvent != null)
                On_BreakInThreadEvent(this);
            if(On_BreakSyncEvent != null)
                On_BreakSyncEvent(this);
        }

        private void RXFlag(ref COMSTAT ComStat)
        {
            if(OnRXFlagInThreadEvent != null)
                OnRXFlagInThreadEvent(this);
            if(OnRXFlagSyncEvent != null)
                OnRXFlagSyncEvent(this);
        }

        // this is the function that is called in a seperate thread
        private void Execute()
        {
            OVERLAPPED o = new OVERLAPPED();
            int dwError;
            int dwCommEvent = 0;
            bool wasOverlapped = false;

            SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
            string str = "";


            if(OnBeginThread != null)
                OnBeginThread(this);

            o.hEvent = CreateEvent(ref sa, true, false, ref str);


            // we only need to set this once
            SetCommMask(hComm, EV_RXCHAR | EV_RXFLAG | EV_TXEMPTY | EV_CTS | EV_DSR | EV_RLSD
                         | EV_BREAK | EV_RING);

            // This thread checks the COM port for events and handles them accordingly
            // if OnErrorInThreadEvent or OnErrorSyncEvent = 0 it doesn't call them

            try
            {
            while(thread.IsAlive)
            {
                try
                {
                    // wait until we receive an event of our mask
                    if (!wasOverlapped)
                    {
                        if (!WaitCommEvent(hComm, ref dwCommEvent, ref o))
                        {
                            dwError = GetLastError();
                            if (dwError == ERROR_IO_PENDING)
                            {
                                // doesn't happen UNLESS the port is
                                // opened overlapped.
                                wasOverlapped = true;
                            }
                            else
                            {
                                Error(dwError, "Error Waiting for Comm Event.");
                                thread.Abort();
                                break;
                            }
                        
                        }
                        else
                        {
                            ReportStatusEvent(dwCommEvent); // WaitCommEvent can return TRUE and we still need to report status events
                        }
                    }

                    if (wasOverlapped)
                    {
                        dwError = WaitForSingleObject(o.hEvent, STATUS_CHECK_TIMEOUT);
                        switch(dwError)
                        {
                            case (WAIT_FAILED):
                            case (STATUS_ABANDONED_WAIT_0):
                            case (WAIT_TIMEOUT):
                                break;
                            case STATUS_WAIT_0:
                                if(!GetOverlappedResult(hComm, ref o, ref dwError, false))
                                {
                                    Error(GetLastError(), "Error In overlapped operation.");
                                }
                                else
                                    ReportStatusEvent(dwCommEvent);
                                wasOverlapped = false;
                                break;
                            default:
                                thread.Abort();
                                break;
                        }
                    
                    }
                }
                catch(Exception)
                {
                    // keep the monitoring loop running
                    wasOverlapped = false;
                }
            }
            }
            finally
            {
                CloseHandle(o.hEvent);
                if(OnEndThread != null)
                    OnEndThread(this);
            }
        }

        private void ReportStatusEvent(int dwStatus)
        {
            // this function reports our events to the parent in an orderly manner
            // it looks to see what events are ready to send, then calls the event directly

            COMSTAT ComStat = new COMSTAT();  // status of COM port
            int error = 0; // gets error if calling ClearCommError fails

            if (dwStatus != 0)
            {
                ClearCommError(hComm, ref error, ref ComStat);

                if((dwStatus & EV_RXCHAR) == EV_RXCHAR)
                    ReadPort(ref ComStat);

                if((dwStatus & EV_BREAK) == EV_BREAK)
                    BreakEvent(ref ComStat);

                if((dwStatus & EV_CTS ) == EV_CTS)
                    CTSChange(ref ComStat);

                if((dwStatus & EV_DSR ) == EV_DSR)
                    DSRChange(ref ComStat);

                if((dwStatus & EV_ERR ) == EV_ERR)
                    Error(GetLastError(), "Line-status error");

                if((dwStatus & EV_RING) == EV_RING)
                    RingEvent(ref ComStat);

                if((dwStatus & EV_RLSD) == EV_RLSD)
                    CDChange(ref ComStat);

                if((dwStatus & EV_RXFLAG ) == EV_RXFLAG)
                    RXFlag(ref ComStat);

                if((dwStatus & EV_TXEMPTY) == EV_TXEMPTY)
                    TXWentEmpty(ref ComStat);
            }
        }

        private void Error(int dwError, string errstring)
        {
            // This is called when there is an error in the communications port
            // or when the error function is checking the status

            int dwErrorFlags = 0; // Gets the current status
            COMSTAT ComStat = new COMSTAT();

            errstring += " EV_ERR ";

            // ok, line status (the whole reason why this is here) is an error
            // so we need to determine what kind of error it is
            if (ClearCommError(hComm, ref dwErrorFlags, ref ComStat))
            {
                if((dwErrorFlags & CE_MODE) == CE_MODE)
                    errstring += " CE_MODE ";
                else
                {
                    if((dwErrorFlags & CE_DNS) == CE_DNS)
                        errstring += " CE_DNS ";
                    if((dwErrorFlags & CE_IOE) == CE_IOE)
                        errstring += " CE_IOE ";
                    if((dwErrorFlags & CE_OOP) == CE_OOP)
                        errstring += " CE_OOP ";
                    if((dwErrorFlags & CE_PTO) == CE_PTO)
                        errstring += " CE_PTO ";
                    if((dwErrorFlags & CE_BREAK) == CE_BREAK)
                        errstring += " CE_BREAK ";
                    if((dwErrorFlags & CE_FRAME) == CE_FRAME)
                        errstring += " CE_FRAME ";
                    if((dwErrorFlags & CE_RXOVER) == CE_RXOVER)
                        errstring += " CE_RXOVER ";
                    if((dwErrorFlags & CE_TXFULL) == CE_TXFULL)
                        errstring += " CE_TXFULL ";
                    if((dwErrorFlags & CE_OVERRUN) == CE_OVERRUN)
                        errstring += " CE_OVERRUN ";
                    if((dwErrorFlags & CE_RXPARITY) == CE_RXPARITY)
                        errstring += " CE_RXPARITY ";
                
                }
            }
                
            else // couldn't get the status, so get the error
            {
                dwError = GetLastError();
                errstring += " ;Error Clearing COM Port Events";
            }

            // now that we know what the error is, we call the Error event with the Error we got
            bool discard = false;
            if(OnErrorInThreadEvent != null)
                OnErrorInThreadEvent(this, ref dwError, ref dwErrorFlags, ref discard, errstring);
            if(!discard && OnErrorSyncEvent != null)
            {
                sync_error = dwError;
                sync_comerrflags = dwErrorFlags;
                OnErrorSyncEvent(this, dwError, sync_comerrflags, errstring);
            }
        }
        #endregion
    }

}

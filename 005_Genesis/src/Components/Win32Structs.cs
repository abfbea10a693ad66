namespace Genesis.Components
{
	public struct COMMTIMEOUTS
	{
		public int ReadIntervalTimeout;
		public int ReadTotalTimeoutMultiplier;
		public int ReadTotalTimeoutConstant;
		public int WriteTotalTimeoutMultiplier;
		public int WriteTotalTimeoutConstant;
	}

	public struct COMSTAT
	{
		public int flags;
		public int cbInQue;
		public int cbOutQue;
	}

	public struct OVERLAPPED
	{
		public uint Internal;
		public uint InternalHigh;
		public uint Offset;
		public uint OffsetHigh;
		public int hEvent;
	}

	public struct SECURITY_ATTRIBUTES
	{
		public ulong nLength;
		public ulong lpSecurityDescriptor;
		public bool bInheritHandle;
	}
}

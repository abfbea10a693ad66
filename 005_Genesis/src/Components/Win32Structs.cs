/*
 * Managed layouts of Win32 serial-communication and I/O structures, used to pass data to native
 * calls through P/Invoke. DCB declares sequential layout with ANSI characters, so each of its char
 * fields marshals as one byte. The other structs use the sequential layout that C# gives structs
 * by default, so their field order must match the native order.
 */
using System.Runtime.InteropServices;

namespace Genesis.Components
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct DCB
	{
		public int DCBlength;
		public int BaudRate;
		public int flags;
		public ushort wReserved;
		public ushort XonLim;
		public ushort XoffLim;
		public byte ByteSize;
		public byte Parity;
		public byte StopBits;
		public char XonChar;
		public char XoffChar;
		public char ErrorChar;
		public char EofChar;
		public char EvtChar;
		public ushort wReserved1;
	}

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

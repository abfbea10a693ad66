/*
 * Wraps two Win32 calls so that they reach the DLL only when the platform is Win32NT; elsewhere
 * each wrapper returns false.
 */
using System;
using System.Runtime.InteropServices;

namespace Genesis
{
	/// <summary>
	/// Win32 functions that the library and its callers use. Off Windows they report failure (false).
	/// </summary>
	public static class NativeMethods
	{
		[DllImport("kernel32.dll", EntryPoint = "IsWow64Process", SetLastError = true)]
		private static extern bool IsWow64ProcessNative(IntPtr hProcess, [MarshalAs(UnmanagedType.Bool)] out bool wow64Process);

		[DllImport("user32.dll", EntryPoint = "HideCaret")]
		private static extern bool HideCaretNative(IntPtr hWnd);

		private static bool IsWindows
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		public static bool IsWow64Process(IntPtr hProcess, out bool wow64Process)
		{
			// Set first so that the out value is false when the native call is skipped.
			wow64Process = false;
			return IsWindows && IsWow64ProcessNative(hProcess, out wow64Process);
		}

		public static bool HideCaret(long hWnd)
		{
			// The handle arrives as a long and is wrapped in an IntPtr.
			return IsWindows && HideCaretNative(new IntPtr(hWnd));
		}
	}
}

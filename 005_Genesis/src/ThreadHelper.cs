using System;
using System.Threading;

namespace Genesis
{
	/// <summary>
	/// Helpers for the library's worker threads.
	/// </summary>
	public static class ThreadHelper
	{
		/// <summary>
		/// Clears the thread's run flag and waits until the thread has left its loop.
		/// </summary>
		public static void AbortThread(Thread thread, ref bool shouldRun)
		{
			shouldRun = false;
			try
			{
				if (thread != null)
				{
					while (thread.IsAlive)
					{
						Thread.Sleep(10);
					}
				}
			}
			catch (Exception)
			{
				// ignore
			}
		}
	}
}

using System;

namespace Genesis
{
	/// <summary>
	/// The clock that the library reads the current time from.
	/// </summary>
	public static class SystemTime
	{
		public static DateTime Now
		{
			get { return DateTime.Now; }
		}
	}
}

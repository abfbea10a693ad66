/*
 * Classifies a 16-bit access time: 0 is none, 0x7FFF is overflow, 0x8000 and above is invalid
 * contents, and 1 to 0x7FFE is a count of seconds.
 */
using System;

namespace GenWatchPacketClasses.Atia
{
	public struct AccessTime
	{
		public enum TimeTypes
		{
			None,
			TimeInSeconds,
			TimeOverflow,
			ContentsInvalid
		}

		public UInt16 TimeValue;
		public TimeTypes TimeType
		{
			get {
				if (TimeValue == 0x0000) {
					return TimeTypes.None;
				}
				else if (TimeValue == 0x7FFF) {
					return TimeTypes.TimeOverflow;
				}
				else if ((TimeValue >= 0x8000) && (TimeValue <= 0xFFFF)) {
					return TimeTypes.ContentsInvalid;
				}

				return TimeTypes.TimeInSeconds;
			}
		}
	}
}

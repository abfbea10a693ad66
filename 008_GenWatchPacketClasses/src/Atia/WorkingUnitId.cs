/*
 * Unit id value with a security id and an alias that is trimmed on write and read back as empty
 * when unset.
 */
using System;

namespace GenWatchPacketClasses.Atia
{
	public struct WorkingUnitId
	{
		public Int32 Id;
		public String Alias { 

			get {
				if (fAlias == null) {
					return String.Empty;
				}
				else {
					return fAlias;
				}
			}

			set {
				if (value == null) {
					fAlias = value;
				}
				else {
					fAlias = value.Trim();
				}
			}
		}
		private String fAlias;

		public Int16 SecurityId;
	}
}

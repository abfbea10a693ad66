/*
 * Holds a group type whose stored value depends on the protocol version given when it is written.
 */
using System.ComponentModel;

namespace GenWatchPacketClasses.Atia
{
	public struct GroupType
	{
		public enum TalkgroupType : byte
		{
			[Description("Talkgroup" )]
			Talkgroup = 1,
			[Description("Multigroup" )]
			Multigroup,
			[Description("Supergroup" )]
			Supergroup,
			[Description("Unknown")]
			Unknown = 0x67
		}

		private TalkgroupType Value;
		public TalkgroupType this[AtiaVersion version]
		{
			get
			{
				return Value;
			}

			set
			{
				// From version 1.100 upward a Supergroup value is stored as Unknown (0x67);
				// earlier versions keep every value as given.
				if ((version.major > 1) || ((version.major == 1) && (version.minor >= 100)))
				{
					if (value == TalkgroupType.Supergroup)
					{
						Value = TalkgroupType.Unknown;
					}
					else
					{
						Value = value;
					}
				}
				else
				{
					Value = value;
				}
			}
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}
}

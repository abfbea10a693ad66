/*
 * Typed form of a DIP channel-allocated message. Its channelallocated property receives the JSON
 * object under that key, holding a time string and a channel, and MessageType reports
 * ChannelAllocated. The bool constructor fills a fixed sample when true; otherwise
 * channelallocated stays null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
	public class DipJsonChannelAllocatedMessage : DipJsonBaseMessage
	{
		public override DipMessageTypes MessageType
		{
			get
			{
				return DipMessageTypes.ChannelAllocated;
			}
		}

		public int seq { get; set; }
		public DipJsonChannelAllocatedClass channelallocated { get; set; }

		public DipJsonChannelAllocatedMessage()
		{

		}

		public DipJsonChannelAllocatedMessage(bool test)
		{
			if (test)
			{
				this.channelallocated = new DipJsonChannelAllocatedClass
				{
					channel = new DipJsonChannelClass
					{
						channel_identity_r = 15,
						channel_identity_t = 0,
						channel_number_r = 4095,
						channel_number_t = 6
					},
					time = "2014-02-03T16:02:08.0422"
				};
			}
		}
	}

	public class DipJsonChannelAllocatedClass
	{
		public string time { get; set; }
		public DipJsonChannelClass channel { get; set; }
	}
}

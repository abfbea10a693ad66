/*
 * Typed form of a DIP channel-free message, shaped like the channel-allocated one with its object
 * under channelfree, and MessageType reports ChannelFree. Passing true to the bool constructor
 * fills a fixed sample, while false leaves channelfree null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
	public class DipJsonChannelFreeMessage : DipJsonBaseMessage
	{
		public override DipMessageTypes MessageType
		{
			get
			{
				return DipMessageTypes.ChannelFree;
			}
		}

		public int seq { get; set; }
		public DipJsonChannelFreeClass channelfree { get; set; }

		public DipJsonChannelFreeMessage()
		{

		}

		public DipJsonChannelFreeMessage(bool test)
		{
			if (test)
			{
				this.channelfree = new DipJsonChannelFreeClass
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

	public class DipJsonChannelFreeClass
	{
		public string time {get;set;}
		public DipJsonChannelClass channel { get; set; }
	}
}

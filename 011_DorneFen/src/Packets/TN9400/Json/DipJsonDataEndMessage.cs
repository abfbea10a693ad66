/*
 * Typed form of a DIP data-end message, whose dataend property holds a time string, a subscriber
 * id string and the octet counts to and from it. The bool constructor fills a fixed sample when
 * true and otherwise leaves dataend null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
	public class DipJsonDataEndMessage : DipJsonBaseMessage
	{
		public override DipMessageTypes MessageType
		{
			get
			{
				return DipMessageTypes.DataEnd;
			}
		}

		public int seq { get; set; }
		public DipJsonDataEndClass dataend { get; set; }

		public DipJsonDataEndMessage()
		{

		}

		public DipJsonDataEndMessage(bool test)
		{
			if (test)
			{
				this.dataend = new DipJsonDataEndClass
				{
					octets_from_su = 256,
					octets_to_su = 1024,
					suid = "A43972CC00234D",
					time = "2014-02-03T16:02:08.0422"
				};
			}
		}
	}

	public class DipJsonDataEndClass
	{
		public string time { get; set; }
		public string suid { get; set; }
		public int octets_to_su { get; set; }
		public int octets_from_su { get; set; }
	}
}

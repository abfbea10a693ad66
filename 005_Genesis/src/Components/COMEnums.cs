/*
 * Choices for serial-port settings: baud rate, byte size, parity, stop bits and a three-way
 * switch. Each enum reserves 0 for a Default member, and the other members count up from 1 instead
 * of holding the real rate or bit count, so B___9600 is 7.
 */
namespace Genesis.Components
{
	public enum COMBaudRate
	{
		B_Default = 0,
		B____110 = 1,
		B____300 = 2,
		B____600 = 3,
		B___1200 = 4,
		B___2400 = 5,
		B___4800 = 6,
		B___9600 = 7,
		B__14400 = 8,
		B__19200 = 9,
		B__38400 = 10,
		B__56000 = 11,
		B__57600 = 12,
		B_115200 = 13,
		B_128000 = 14,
		B_256000 = 15,
	}

	public enum COMByteSize
	{
		Byte_Default = 0,
		Byte_Bits_5 = 1,
		Byte_Bits_6 = 2,
		Byte_Bits_7 = 3,
		Byte_Bits_8 = 4,
	}

	public enum COMParity
	{
		Parity_Default = 0,
		No_Parity = 1,
		Odd_Parity = 2,
		Even_Parity = 3,
		Mark_Parity = 4,
		Space_Parity = 5,
	}

	public enum COMStopBits
	{
		StopBits_Default = 0,
		StopBits_1 = 1,
		StopBits_15 = 2,
		StopBits_2 = 3,
	}

	public enum COMThreeState
	{
		Default = 0,
		No = 1,
		Yes = 2,
	}
}

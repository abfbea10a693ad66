/*
 * Stores a mobile station class as a set of capability bit flags, each with display text in a
 * Description attribute. Writing through the indexer with false normalises the three bits 0x20,
 * 0x40 and 0x80: zero and the lower two encodings are moved to 0x80, and any bit outside the named
 * flags is dropped. Writing with true stores the value unchanged, and reading returns the stored
 * flags whatever the index.
 */
using System;
using System.ComponentModel;

namespace GenWatchPacketClasses.Atia
{
	public struct ClassOfMS
	{
		[Flags]
		public enum ClassOfMSType : uint
		{
			[Description("Frequency Duplex" )]
			FrequencyDuplex = 0x00800000, //8388608
			[Description("Multislot" )]
			Multislot = 0x00400000, //4194304
			[Description("Multi Carrier Operation" )]
			MultiCarrierOperation = 0x00200000, //2097152
			[Description("Voice" )]
			Voice = 0x00100000, //1048576
			[Description("End-to-End Encryption" )]
			EndToEndEncryption = 0x00080000,
			[Description("Circuit Mode Data" )]
			CircuitModeData = 0x00040000,
			[Description("Dimetra Packet Data" )]
			DimetraPacketData = 0x00020000,
			[Description("Fast Switching" )]
			FastSwitching = 0x00010000,
			[Description("DCK Air Interface Encryption" )]
			DCKAirInterfaceEncryption = 0x00008000,
			[Description("CLCH Needed on Carrier Change" )]
			CLCHNeededOnCarrierChange = 0x00004000,
			[Description("Concurrent Circuit & Data Mode Services" )]
			ConcurrentCircuitModeServices = 0x00002000,
			[Description("Advanced Link" )]
			AdvancedLink = 0x00001000,
			[Description("Minimum Mode" )]
			MinimumMode = 0x00000800,
			[Description("Carrier Specific Signalling Channel" )]
			CarrierSpecificSignallingChannel = 0x00000400,
			[Description("Authentication" )]
			Authentication = 0x00000200,
			[Description("SCK Air Interface Encryption" )]
			SCKAirInterfaceEncryption = 0x00000100,
			[Description("*ETS" )]
			EN3003922V232AndEN3003927v211 = 0x00000080,
			[Description("*ETS_Contd" )]
			ETS3003922Edition1AndEN3003927 = 0x00000040,
			[Description("*ETS_Contd" )]
			ETS3003922Edition1 = 0x00000020,
			[Description("Common Signalling Channel" )]
			CommonSCCH = 0x00000010,
			[Description("Reserved" )]
			Reserved3 = 0x00000008,
			[Description("Reserved" )]
			Reserved2 = 0x00000004,
			[Description("Reserved" )]
			Reserved1 = 0x00000002,
			[Description("Reserved" )]
			Reserved0 = 0x00000001,
			None = 0x00000000
		}

		private ClassOfMSType Value;
        public ClassOfMSType this[bool flex]
        {
            get
            {
                return Value;
            }

            set
            {
                if (flex == false)
                {
                    // Keeps only the 0x20, 0x40 and 0x80 bits, so tempValue is one of eight values
                    // from 0x00 to 0xE0.
                    uint tempValue = (uint)value & 0xE0;

                    //Auto-Switch these values to their enhanced replacements.

                    if (tempValue == 0)
                    {
                        tempValue = 0x20;
                    }
                    
                    // The checks run in sequence and each feeds the next, so 0x00, 0x20 and 0x40
                    // all finish as 0x80. Combinations such as 0x60 or 0xA0 pass through
                    // unchanged.
                    if (tempValue == 0x20)
                    {
                        //change it to '0x40'.
                        tempValue = 0x40;
                    }

                    if (tempValue == 0x40)
                    {
                        //change it to '0x80'.
                        tempValue = 0x80;
                    }

                    uint valueMask;

                    // The mask holds every named flag except those three bits. Bits above
                    // 0x00800000 are therefore cleared along with them before tempValue is put
                    // back.
                    valueMask = (uint)(ClassOfMSType.Reserved0 | ClassOfMSType.Reserved1 | ClassOfMSType.Reserved2 | ClassOfMSType.Reserved3 | ClassOfMSType.CommonSCCH | ClassOfMSType.SCKAirInterfaceEncryption
                    | ClassOfMSType.Authentication | ClassOfMSType.CarrierSpecificSignallingChannel | ClassOfMSType.MinimumMode | ClassOfMSType.AdvancedLink
                    | ClassOfMSType.ConcurrentCircuitModeServices | ClassOfMSType.CLCHNeededOnCarrierChange | ClassOfMSType.DCKAirInterfaceEncryption | ClassOfMSType.FastSwitching | ClassOfMSType.DimetraPacketData
                    | ClassOfMSType.CircuitModeData | ClassOfMSType.EndToEndEncryption | ClassOfMSType.Voice | ClassOfMSType.MultiCarrierOperation | ClassOfMSType.Multislot | ClassOfMSType.FrequencyDuplex
                    );

                    Value = value & (ClassOfMSType)(valueMask);
                    // Example: 0x00100020 (Voice plus ETS3003922Edition1) keeps 0x00100000 after
                    // masking, tempValue becomes 0x80, and the stored value is 0x00100080.
                    Value = (ClassOfMSType)((uint)Value | tempValue); 
                }
                else
                {
                    Value = value;
                }
            }
        }

		/// <summary>
		/// Because the enum has the Flags attribute, several set bits print as comma-separated
		/// member names, and zero prints None.
		/// </summary>
		public override string ToString()
		{
			return Value.ToString();
		}
	}
}

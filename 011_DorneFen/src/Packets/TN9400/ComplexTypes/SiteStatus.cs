using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes
{
    public class SiteStatus
    {
        public SiteStatus(String value)
        {
            Value = Convert.ToUInt16(value);
        }

        public UInt16 Value;

        private UInt16 DisabledBitMask = 0x1;
        private UInt16 IntersiteLinkHasFailedBitMask = 0x2;
        private UInt16 ControlChannelRfNotSetToDefaultBitMask = 0x4;
        private UInt16 TemperatureOutOfRangeBitMask = 0x8;
        private UInt16 RamBankHasFailedBitMask = 0x10;
        private UInt16 DigitalInputSetBitMask = 0x20;
        private UInt16 AtLeastOneDasPortHasFailedBitMask = 0x40;
        private UInt16 AtLeastOneChannelHasFailedBitMask = 0x80;
        private UInt16 AlternatePartitionModeOnBitMask = 0x100;
        private UInt16 IcbmOnBitMask = 0x200;

        /// <summary>
        /// site is disabled
        /// </summary>
        public Boolean Disabled { get { return (Value & DisabledBitMask) == DisabledBitMask; } }

        /// <summary>
        /// Intersite link has failed
        /// </summary>
        public Boolean IntersiteLinkHasFailed { get { return (Value & IntersiteLinkHasFailedBitMask) == IntersiteLinkHasFailedBitMask; } }

        /// <summary>
        /// Control channel RF power in not set to default level
        /// </summary>
        public Boolean ControlChannelRfNotSetToDefault { get { return (Value & ControlChannelRfNotSetToDefaultBitMask) == ControlChannelRfNotSetToDefaultBitMask; } }

        /// <summary>
        /// enclosure temperature is outside of valid operating range
        /// </summary>
        public Boolean TemperatureOutOfRange { get { return (Value & TemperatureOutOfRangeBitMask) == TemperatureOutOfRangeBitMask; } }

        /// <summary>
        /// RAM bank has failed
        /// </summary>
        public Boolean RamBankHasFailed { get { return (Value & RamBankHasFailedBitMask) == RamBankHasFailedBitMask; } }

        /// <summary>
        /// digital input is set
        /// </summary>
        public Boolean DigitalInputSet { get { return (Value & DigitalInputSetBitMask) == DigitalInputSetBitMask; } }

        /// <summary>
        /// at least one DAS port has failed
        /// </summary>
        public Boolean AtLeastOneDasPortHasFailed { get { return (Value & AtLeastOneDasPortHasFailedBitMask) == AtLeastOneDasPortHasFailedBitMask; } }

        /// <summary>
        /// at least one channel has failed
        /// </summary>
        public Boolean AtLeastOneChannelHasFailed { get { return (Value & AtLeastOneChannelHasFailedBitMask) == AtLeastOneChannelHasFailedBitMask; } }

        /// <summary>
        /// Alternate partition mode is ON
        /// </summary>
        public Boolean AlternatePartitionModeOn { get { return (Value & AlternatePartitionModeOnBitMask) == AlternatePartitionModeOnBitMask; } }

        /// <summary>
        /// Interim calls by monitored unit (icbm) is ON
        /// </summary>
        public Boolean IcbmOn { get { return (Value & IcbmOnBitMask) == IcbmOnBitMask; } }

        public string DipString { get { return Value.ToString(); } }
    }
}

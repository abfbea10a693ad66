using System;

namespace DorneFen.Packets.Tn9400.ComplexTypes
{
    public class DataChannelStatus
    {
        public DataChannelStatus(String value)
        {
            Value = Convert.ToUInt16(value);
        }

        public UInt16 Value;

        private UInt16 DisabledBitMask = 0x1;
        private UInt16 IntersiteLinkHasFailedBitMask = 0x2;
        private UInt16 TemperatureOutOfRangeBitMask = 0x4;
        private UInt16 RamBankHasFailedBitMask = 0x8;
        private UInt16 DigitalInputSetBitMask = 0x10;
        private UInt16 DcmHasFailedBitMask = 0x20;

        /// <summary>
        /// channel is disabled
        /// </summary>
        public Boolean Disabled { get { return (Value & DisabledBitMask) == DisabledBitMask; } }

        /// <summary>
        /// intersite link has failed
        /// </summary>
        public Boolean IntersiteLinkHasFailed { get { return (Value & IntersiteLinkHasFailedBitMask) == IntersiteLinkHasFailedBitMask; } }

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
        /// DCM has failed
        /// </summary>
        public Boolean DcmHasFailed { get { return (Value & DcmHasFailedBitMask) == DcmHasFailedBitMask; } }

        public string DipString { get { return Value.ToString(); } }
    }
}

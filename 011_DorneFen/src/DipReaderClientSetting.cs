/*
 * Names the keys under which a DIP reader's site identifiers are stored, matching the literal keys
 * DIPReaderClient reads; the serialization constructor lets the base class restore saved settings.
 */
using DrasaRex.CMAF;
using DrasaRex.Module;
using System;
using System.Runtime.Serialization;

namespace DorneFen
{
    [Serializable()]
    public class DipReaderClientSetting : CMAFReaderSetting
    {
        public const string WacnIdName = "WacnId";
        public const string SystemIdName = "SystemId";
        public const string RfssIdName = "RfssId";
        public const string SiteIdName = "SiteId";
        public const string HardwareTypeName = "HardwareType";

        public DipReaderClientSetting() : base() { }
        public DipReaderClientSetting(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

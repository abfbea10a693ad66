/*
 * Holds, as public fields on a GCPacket, a WacnId and SystemId plus a numeric and a display form
 * of a source and a target radio ID.
 */
using GenWatchBase;

namespace GenWatchPacketClasses
{
    public class AutoCallAlertPacket : GCPacket
    {
        public string WacnId;
        public string SystemId;
        public long SourceRadioId;
        public string SourceDisplayRadioId;
        public long TargetRadioId;
        public string TargetDisplayRadioId;
                
    }
}

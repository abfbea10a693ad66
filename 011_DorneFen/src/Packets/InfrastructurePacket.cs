using System;
using System.Xml.Serialization;

namespace DorneFen.Packets
{
    /// <summary>
    /// This is the SECOND LARGEST PARENT PACKET TYPE.
    /// This homemade class adds information of how we got it from the server: i.e. which source it came from and when.
    /// </summary>
    [Serializable]
    public class InfrastructurePacket : RawPacket
    {
        public DateTime DtReceived;
        public string SourceGuid;
        public string WacnId;
        public string SystemId;
        public int RfssId;
        public int SiteId;

        public InfrastructurePacket() { }
        public InfrastructurePacket(DateTime dtReceived, string sourceGuid,
                                    string wacnId, string systemId, int rfssId, int siteId,
                                    byte[] data)
            : base(data)
        {
            DtReceived = dtReceived;
            SourceGuid = sourceGuid;
            WacnId = wacnId;
            SystemId = systemId;
            RfssId = rfssId;
            SiteId = siteId;
        }
    }
}

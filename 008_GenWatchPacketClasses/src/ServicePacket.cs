/*
 * Marks a service-level event, with one enum member, DatabaseNameChanged. It sets its packet type
 * and timestamp at construction and leaves Namespace and Source as the base class gives them.
 */
using System;
using GenWatchBase;

namespace GenWatchPacketClasses
{
    public class ServicePacket : GCPacket
    {
        public enum ServicePacketTypes
        {
            DatabaseNameChanged = 0,
        }

        public ServicePacketTypes ServicePacketType;

        public ServicePacket(ServicePacketTypes servicePacketType)
        {
            this.PacketType = "ServicePacket";
            this.TimeStamp = DateTime.Now.ToOADate(); ;
            this.ServicePacketType = servicePacketType;
        }
    }
}

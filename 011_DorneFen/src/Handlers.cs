/*
 * Declares the callback type that hands each infrastructure packet to subscribers.
 */
namespace DorneFen
{
    using System.Runtime.CompilerServices;
    using DorneFen.Packets;

    public class Handlers
    {

        public delegate void InfrastructureDataReceivedEventHandler(InfrastructurePacket data);

    }

}

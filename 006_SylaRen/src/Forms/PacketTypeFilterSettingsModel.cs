/*
 * Holds the packet-type filter list, mapping each name to its enabled flag, sharing the instance
 * it was given.
 */
using System.Collections.Generic;

namespace SylaRen.Forms
{
    internal class PacketTypeFilterSettingsModel : IPacketTypeFilterSettingsModel
    {
        public SortedList<string, bool> PacketTypes { get; set; }

        public PacketTypeFilterSettingsModel(SortedList<string, bool> packetTypes)
        {
            PacketTypes = packetTypes;
        }
    }
}

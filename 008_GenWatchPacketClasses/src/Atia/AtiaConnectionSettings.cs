/*
 * Plain field holder for zone, system, WacnID and band values, with no logic and no defaults.
 */
using System;

namespace GenWatchPacketClasses.Atia
{
    public class AtiaConnectionSettings
    {
        public UInt16 ZoneID;
        public UInt16 SystemID;
        public string WacnID;
        public string band;

        public AtiaConnectionSettings()
        {
        }
    }
}

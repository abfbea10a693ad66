/*
 * Parses a 6-byte talkgroup address into WACN, System and a 16-bit group Address, and builds
 * string keys from them for call identifiers.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    public class FullGroupAddress
    {
        public const int SYSTEM_GROUP = 65535;

        public int WACN;
        public int System;
        public int Address;

        /// <summary>
        /// True only when both address bytes are 0xFF, which gives 65535.
        /// </summary>
        public bool IsSystemGroup
        {
            get
            {
                if (Address == SYSTEM_GROUP) { return (true); }
                else { return (false); }
            }
        }

        public FullGroupAddress(byte[] bytes)
        {
            // Only the length is checked here, so a leading 0xFF byte is still decoded.
            if (bytes.Length == 6)
            {
                WACN = (int)bytes[0] << 12;
                WACN |= (int)bytes[1] << 4;
                WACN |= (int)bytes[2] >> 4;
                
                System = (bytes[2] & 0x0F) << 8;
                System |= (int)bytes[3];

                Address = (int)bytes[4] << 8;
                Address |= (int)bytes[5];
            }
        }

        public string GetString()
        {
            return (WACN.ToString() + System.ToString() + Address.ToString());
        }

        /// <summary>
        /// Gives the string GetString would return for this WACN and System if Address were
        /// SYSTEM_GROUP.
        /// </summary>
        public string GetRFSSWideString()
        {
            return WACN.ToString() + System.ToString() + SYSTEM_GROUP.ToString();
        }
    }
    
    
}

/*
 * Parses a 7-byte unit address into WACN, System and a 24-bit Address. GetString concatenates the
 * three decimal values.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    public class FullUnitAddress
    {
        public int WACN;
        public int System;
        public int Address;

        public FullUnitAddress(byte[] bytes)
        {
            if ((bytes.Length == 7) && (bytes[0] != 0xFF))
            {
                // Bytes 12 34 56 78 give WACN 0x12345 (byte 0, byte 1 and the high nibble of byte
                // 2) and System 0x678 (the low nibble of byte 2, then byte 3).
                WACN = (int)bytes[0] << 12;
                WACN |= (int)bytes[1] << 4;
                WACN |= (int)bytes[2] >> 4;
                
                System = (bytes[2] & 0x0F) << 8;
                System |= (int)bytes[3];
                
                Address = (int)bytes[4] << 16;
                Address |= (int)bytes[5] << 8;
                Address |= (int)bytes[6];
            }
        }

        public string GetString()
        {
            return (WACN.ToString() + System.ToString() + Address.ToString());
        }
    }

}

/*
 * Parses a 6-byte console address into a 20-bit WACN, a 12-bit System and a 16-bit RFSS. GetString
 * joins their decimal forms with no separator.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    public class FullConsoleAddress
    {
        public int WACN;
        public int System;
        public int RFSS;

        public FullConsoleAddress(byte[] bytes)
        {
            // A wrong length or a first byte of 255 leaves all three fields at 0.
            if ((bytes.Length == 6) && (bytes[0] != 255))
            {
                WACN = (int)bytes[0] << 12;
                WACN |= (int)bytes[1] << 4;
                WACN |= (int)bytes[2] >> 4;

                System = (bytes[2] & 0x0F) << 8;
                System |= (int)bytes[3];

                RFSS = (int)bytes[4] << 8;
                RFSS |= (int)bytes[5];
            }
        }

        public string GetString()
        {
            return (WACN.ToString() + System.ToString() + RFSS.ToString());
        }
    }


}

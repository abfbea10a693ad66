/*
 * Parses the 7-byte message source block into site fields and a fixed-width Key string.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    public class MessageSource
    {
        public string Key;
        public string WACN;
        public int System;
        public int RFSS;
        public int SiteType;
        public int Site;

        public MessageSource()
	    {
	    }
	
	    public MessageSource(byte [] bytes)
	    {
            int iadata = 0;

            iadata = (int)bytes[0] << 12;
            iadata |= (int)bytes[1] << 4;
            iadata |= (int)bytes[2] >> 4;
            WACN = iadata.ToString("X5");

            System = (bytes[2] & 0x0F) << 8;
            System |= (int)bytes[3];
            
            RFSS = (int)bytes[4];
            SiteType = (int)bytes[5];
            Site = (int)bytes[6];

            // WACN is five hex digits, System four decimal digits, and RFSS and Site three each.
            // So WACN 0x12345, System 1656, RFSS 2 and Site 7 give "123451656002007". SiteType is
            // not part of the key, and the key is fixed at construction.
            Key = WACN.ToString() + System.ToString("D4") + RFSS.ToString("D3") + Site.ToString("D3");
        }
    }
}

/*
 * Builds the string Key that groups the messages of one call. It gets the key either by parsing a
 * raw call-identifier block or by joining site and address strings. ZENTATRO_Packet uses the byte
 * constructor for version-0 packets and the site and address constructors for version-1 packets.
 * Its own Key then prefixes this Key with the message source key.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    using System;
    using System.Text;

    public class CallIdentifier
    {
        public Int64 Index;
        private string mKey;

        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public int WACN;
        public int System;
        public int RFSS;
        public int SiteType;
        public int Site;
        
        public int Counter;
        
        public FullUnitAddress Source;
        public FullUnitAddress Target;

        public CallIdentifier()
	    {
	    }

        /// <summary>
        /// For GROUP only the first 9 bytes are read, giving site fields and a 16-bit counter. For
        /// PRIVATE the first 14 bytes are read as two 7-byte unit addresses. Any other type leaves
        /// every field at its default, so Key stays null.
        /// </summary>
        public CallIdentifier(byte[] bytes, CallIdentifier_Type type)
        {
            switch (type)
            {
                case CallIdentifier_Type.GROUP:

                    this.WACN = (int)bytes[0] << 12;
                    this.WACN |= (int)bytes[1] << 4;
                    this.WACN |= (int)bytes[2] >> 4;
                    this.System = (bytes[2] & 0x0F) << 8;
                    this.System |= (int)bytes[3];
                    this.RFSS = (int)bytes[4];
                    this.SiteType = (int)bytes[5];
                    this.Site = (int)bytes[6];
                    this.Counter = (int)bytes[7] << 8;
                    this.Counter |= (int)bytes[8];

                    this.Key = Counter.ToString();

                    break;
                case CallIdentifier_Type.PRIVATE:

                    // One 7-byte buffer serves both addresses. Reusing it works because
                    // FullUnitAddress copies the values into its int fields inside its
                    // constructor.
                    byte[] bLocal = new byte[7];

                    for (int i = 0; i < 7; i++)
                    {
                        bLocal[i] = bytes[i];
                    }

                    this.Source = new FullUnitAddress(bLocal);

                    for (int i = 7; i < 14; i++)
                    {
                        bLocal[i - 7] = bytes[i];
                    }

                    this.Target = new FullUnitAddress(bLocal);

                    // Only the 24-bit unit addresses enter this key, so units 5 and 9 give "5-9"
                    // whatever their WACN and System.
                    this.Key = Source.Address.ToString() + "-" + Target.Address.ToString();

                    break;
                default:
                    break;
            }
        }
        public CallIdentifier(int site, FullGroupAddress g)
        {
            this.Key = site + "-" + g.GetString();
        }

        public CallIdentifier(FullGroupAddress g)
        {
            this.Key = g.GetString();
        }

        public CallIdentifier(int site, FullUnitAddress u, FullUnitAddress t)
        {
            this.Key = site + "-" + u.GetString() + "-" + t.GetString();
        }
        public CallIdentifier(FullUnitAddress u, FullUnitAddress t)
        {
            this.Key = u.GetString() + "-" + t.GetString();
        }

        public CallIdentifier(int site, FullConsoleAddress c, FullGroupAddress g)
        {
            this.Key = site + "-" + c.GetString() + "-" + g.GetString();
        }
        public CallIdentifier(FullConsoleAddress c, FullGroupAddress g)
        {
            this.Key = c.GetString() + "-" + g.GetString();
        }
    }
}

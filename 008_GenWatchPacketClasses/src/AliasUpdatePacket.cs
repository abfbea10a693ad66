/*
 * Packet carrying resource fields as a NameValueCollection; the second constructor copies each key
 * and its value string from the given collection, by index, into its own instance.
 */
using System.Collections.Specialized;

namespace GenWatchPacketClasses
{
    public class AliasUpdatePacket : GenWatchBase.GCPacket
    {
        public NameValueCollection ResourceFields = new NameValueCollection();
        public AliasUpdatePacket()
        {
            
        }
        public AliasUpdatePacket(NameValueCollection fields)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                this.ResourceFields.Add(fields.GetKey(i), fields[i]);
            }

        }
    }
}

/*
 * Holds trigger data as named string fields in a NameValueCollection, reached by name or by
 * position. Core is set true and the base identity fields are stamped at construction.
 */
using System;
using System.Collections.Generic;
using GenWatchBase;
using System.Collections.Specialized;

namespace GenWatchPacketClasses
{
    public class TriggerPacket : GCPacket
    {
        public NameValueCollection Fields;
        public string this[string index]
        {
            get
            {
                // A name with no entry returns null, and a name added more than once returns its
                // values joined by commas.
                return Fields[index];    
            }
            set
            {
                // Setting by name replaces every value under that name, whereas Add appends
                // another value under the same key.
                Fields[index] = value;
            }
        }

        public string this[int index]
        {
            get
            {
                // Positions run from 0 to FieldCount - 1; an index outside that range throws
                // ArgumentOutOfRangeException.
                return Fields[index];
            }
        }

        public int FieldCount
        {
            get
            {
                return Fields.Count;
            }
        }

        public void Add(string fieldname, string fieldvalue)
        {
            Fields.Add(fieldname, fieldvalue);    
        }

        public void Remove(string fieldname)
        {
            Fields.Remove(fieldname);
        }

        public TriggerPacket()
        {
            Fields = new NameValueCollection();
            Core = true;

            this.Namespace = "GW_Trigger";
            this.PacketType = "Trigger";
            this.Source = "GW_Trigger";
            
            this.TimeStamp = DateTime.Now.ToOADate();
            this.Target = string.Empty;
        }

        public string GetFieldKeyAtPosition(int kindex)
        {
            return Fields.GetKey(kindex);
        }
    }
}

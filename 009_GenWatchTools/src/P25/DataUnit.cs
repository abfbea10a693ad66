/*
 * Holds the ordered DataBlocks of one data unit for SignallingPacket. SignallingPacket fills the
 * list, may replace block 0 through the indexer, and calls Decode or DecodeISP. Those are empty
 * virtual hooks here, and HeaderPacket overrides Decode.
 */
namespace GenWatchTools.P25
{
    using System;
    using System.Collections.Generic;

    [Serializable()]
    public class DataUnit
    {
        public DataBlock this[int index]
        {
            get { return (fDataBlocks[index]); }
            set { fDataBlocks[index] = value; }
        }

        public byte[] ToBytes()
        {
            return new byte[2];
        }

        public int Count
        {
            get { return (fDataBlocks.Count); }
        }

        private List<DataBlock> fDataBlocks = new List<DataBlock>();

        public DataUnit()
        {
        }

        public void Add(DataBlock datablock)
        {
            fDataBlocks.Add(datablock);
        }

        public void RemoveAt(int index)
        {
            fDataBlocks.RemoveAt(index);
        }

        public virtual void Decode()
        {

        }

        public virtual void DecodeISP()
        {

        }
        
    }

    /// <summary>
    /// The subclasses below add no state. SignallingPacket picks one by data unit type so that the
    /// virtual Decode calls reach the matching type.
    /// </summary>
    public class HeaderPacket : DataUnit
    {
        public HeaderPacket()
        {
        }
        
        public override void Decode()
        {
        }
    }

    public class TerminatorPacket : DataUnit
    {
        public TerminatorPacket()
        {
        }
    }

    public class LogicalLink1Packet : DataUnit
    {
        public LogicalLink1Packet()
        {
        }
    }

    public class LogicalLink2Packet : DataUnit
    {
        public LogicalLink2Packet()
        {
        }
    }
}

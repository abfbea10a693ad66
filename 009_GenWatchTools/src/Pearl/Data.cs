/*
 * Growable byte buffer used as a packet's payload: bytes are appended in arrival order, trimmed by
 * index, and copied out as an array for framing and conversion. Decode and Encode are empty
 * defaults for subclasses.
 */
using System;

namespace GenWatchTools.Pearl
{
    /// <summary>
    /// This class represents all of the octets in a Frame, excepting the SYNC, ESC, and Checksum bytes.
    /// In otherwise, the format byte and Write-Data Octets should be represented by this class.  For
    /// simplicity the definition of Data is that of a generic buffer of bytes.  This buffer is to be
    /// subclassed for the different types of frames actually recognized.  Use this class as the
    /// default, default subclass or base/parent.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Holds boxed bytes; since Add accepts only byte, the indexer's unboxing cast matches
        /// every element.
        /// </summary>
        private System.Collections.ArrayList fBytes = new  System.Collections.ArrayList();
        public byte this[int index]
        {
            get { return (byte)fBytes[index]; }
        }
        /// <summary>
        /// The total number of octets in the Data class.
        /// </summary>
        public int Count
        {
            get { return fBytes.Count; }
        }

        public Data()
        {
        }
        
        public void Add(byte abyte)
        {
            fBytes.Add(abyte);
        }

        public void RemoveAt(int index)
        {
            // Out-of-range indexes, including -1 from Count - 1 on an empty buffer, are ignored
            // instead of throwing.
            if (index < 0)
                return;
            if (index >= this.Count)
                return;
            this.fBytes.RemoveAt(index);
        }

        public byte[] ToBytes()
        {
            byte x=0;
            // x only supplies typeof(byte); ToArray returns a new array, so later changes to the
            // buffer do not reach it.
            return (byte[])fBytes.ToArray(x.GetType());
        }

        /// <summary>
        /// This function returns the number of bytes encoded,
        /// it should never throw exceptions, in otherwise.
        /// </summary>
        /// <returns></returns>
        public virtual int Decode()
        {
            return 0;
        }

        /// <summary>
        /// This function encodes the data, and will use the dest and opcode to determine how to encode.
        /// </summary>
        public virtual void Encode()
        {
        }
    }
}

/*
 * Holds a growable list of bytes that ZENTATRO_Packet fills one byte at a time and then slices
 * with Getbytes during decoding. Decode and Encode are virtual hooks that return 0 or do nothing
 * here.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    using System;
    using System.Collections;

    public class Data
    {
        public byte this[int index]
        {
            get { return (byte)fBytes[index]; }
        }

        public int Count
        {
            get { return fBytes.Count; }
        }

        private ArrayList fBytes = new ArrayList();

        public Data()
        {

        }

        public void Add(byte abyte)
        {
            fBytes.Add(abyte);
        }

        public byte[] Getbytes(int index, int length)
        {
            byte[] bytes = new byte[length];
			// The slice is copied only when its last index, index+length-1, is inside the list.
			// For Count 20, Getbytes(18,3) fails this test and returns three zero bytes instead of
			// throwing.
			if (fBytes.Count > index+(length-1))
			{
            	for (int j=0;j<length;j++)
            	{
                	bytes[j] = (byte)fBytes[index+j];
            	}
			}
            return bytes;
        }

        public void RemoveAt(int index)
        {
            if (index < 0) {return;}
            if (index >= this.Count) {return;}
            fBytes.RemoveAt(index);
        }

        public byte[] ToBytes()
        {
            byte d = 0;
            return (byte[])fBytes.ToArray(d.GetType());
        }

        public virtual int Decode()
        {
            return 0;
        }

        public virtual void Encode()
        {
        }
    }
}

/*
 * Wraps a byte array for indexed access and hex display; ToString gives two uppercase hex digits
 * per byte, so {0x0A, 0xFF} yields "0AFF", and yields an empty string when data is null.
 */
using System;
using System.Text;

namespace GenWatchTools.P25
{
    [Serializable()]
    public class DataBlock
    {
        public byte[] data;

        public byte this[int index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        public DataBlock()
        {
        }

        public DataBlock(byte[] bytes)
        {
            // Keeps the caller's array itself, so changes made through either reference are
            // shared.
            data = bytes;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (data == null)
                return String.Empty; for (int i = 0; i < data.Length; i++)
                sb.Append(data[i].ToString("X2"));
            return sb.ToString();
        }
    }
}

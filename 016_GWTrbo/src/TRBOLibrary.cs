using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using GenSecureBase;
using Genesis;

namespace GW_Trbo
{
    #region XNLKey class

    public class XNLKey
    {
        public uint delta;
        public byte[] auth_key = new byte[32];

        public XNLKey(TrboConnection.Sources source)
        {
            bool isRepeater = ((source == TrboConnection.Sources.RfControlStation) ? false : true);
            GenSecureBase.GenSecureBase gsb = GenSecureBase.GenSecureBase.LoadGenSecure();

            auth_key = gsb.GetTrboXNLKey(isRepeater);
            delta = BitConverter.ToUInt32(gsb.GetTrboXNLDelta(isRepeater), 0);
        }
    }
    #endregion XNLKey Class

    #region #ByteReader class

    public class ByteReader
    {
        private List<byte> Bytes = new List<byte>();
        public short Place;
        public bool Move = true;

        public ByteReader(byte[] array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                this.Bytes.Add(array[i]);
            }
            this.Place = 0;
        }

        public byte GetNextByte()
        {
            byte d = 0xff;
            if (this.Place < this.Bytes.Count)
            {
                d = GetByte();
            }
            return d;
        }

        public int BytesRemaining
        {
            get { return Bytes.Count - Place; }
        }

        public byte[] GetNextBytes(int count, bool swap)
        {
            List<byte> list = new List<byte>();

            if (this.Place + count <= this.Bytes.Count)
            {
                for (short i = 0; i < count; i++)
                {
                    list.Add(GetByte());
                }
            }
            if (swap)
            {
                return SwapEndianness(list.ToArray());
            }
            else
            {
                return list.ToArray();
            }
        }

        private byte GetByte()
        {
            byte result = 0;
            if (this.Place + 1 <= this.Bytes.Count)
            {
                result = this.Bytes[this.Place++];
            }
            return result;
        }

        private byte GetByte(short index, bool UpdatePlace)
        {
            byte result = 0;

            if ((index >= 0) && (index < Bytes.Count))
            {
                result = this.Bytes[index];
                if (UpdatePlace)
                {
                    this.Place = index;
                }
            }
            return result;
        }

        public byte[] GetByteRange(short start, short count)
        {
            List<byte> list = new List<byte>();
            if (start < this.Bytes.Count && start + count <= this.Bytes.Count)
            {
                for (short i = 0; i < count; i++)
                {
                    list.Add(GetByte());
                }
            }
            return list.ToArray();
        }

        public short SetPlace(short place)
        {
            if (place < this.Bytes.Count)
            {
                this.Place = place;
                return (short)(this.Bytes.Count - 1 - place);
            }
            return -1;
        }

        public byte[] GetRemainingBytes(bool swap)
        {
            return GetNextBytes(this.Bytes.Count - this.Place, swap);
        }

        public int GetInt_nbo()
        {
            return BitConverter.ToInt32(GetNextBytes(4, BitConverter.IsLittleEndian), 0);
        }

        public uint GetUInt_nbo()
        {
            return BitConverter.ToUInt32(GetNextBytes(4, BitConverter.IsLittleEndian), 0);
        }

        public short GetShort_nbo()
        {
            return BitConverter.ToInt16(GetNextBytes(4, BitConverter.IsLittleEndian), 0);
        }

        public ushort GetUShort_nbo()
        {
            return BitConverter.ToUInt16(GetNextBytes(4, BitConverter.IsLittleEndian), 0);
        }

        public bool GetBool_1Byte_nbo()
        {
            return BitConverter.ToBoolean(GetNextBytes(1, BitConverter.IsLittleEndian), 0);
        }

        public byte[] SwapEndianness(byte[] arr)
        {
            Array.Reverse(arr, 0, arr.Length);
            return arr;
        }
    }

    #endregion #ByteReader class

    #region #ByteSetter class

    public class ByteSetter
    {
        private int place;
        private List<byte> bytes;

        public int Length
        {
            get { return bytes.Count; }
        }

        public ByteSetter()
        {
            bytes = new List<byte>();

        }
        public void AddUlong(ulong v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void Add_nbo_Ulong(ulong v)
        {
            if (BitConverter.IsLittleEndian)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddInt(int v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void Add_nbo_Int(int v)
        {
            if (BitConverter.IsLittleEndian)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddUint(uint v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void Add_nbo_Uint(uint v)
        {
            if (BitConverter.IsLittleEndian)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddUshort(ushort v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void Add_nbo_Ushort(ushort v)
        {
            if (BitConverter.IsLittleEndian)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddBool(bool v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void Add_nbo_Bool(bool v)
        {
            if (BitConverter.IsLittleEndian)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddByteArray(byte[] arr)
        {
            foreach (byte b in arr)
            {
                AddByte(b);
            }
        }

        public void AddByte(byte b)
        {
            if (place < bytes.Count)
            {
                bytes.Insert(place, b);
            }
            else
            {
                bytes.Add(b);
            }
            place += 1;
        }

        public void AddBytes(ulong v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddBytes(int v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddBytes(uint v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddBytes(ushort v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void AddBytes(bool v, bool swapEndianness)
        {
            if (swapEndianness)
            {
                AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
            }
            else
            {
                AddByteArray(BitConverter.GetBytes(v));
            }
        }

        public void OverwriteBytes(byte v, bool swapEndianness)
        {
            byte[] bytes = new byte[1];
            bytes[0] = v;
            OverWrite(bytes, swapEndianness);
        }

        public void OverwriteBytes(ushort v, bool swapEndianness)
        {
            OverWrite(SwapEndianness(BitConverter.GetBytes(v)), swapEndianness);
        }

        public bool OverWrite(byte[] data, bool swapEndianness)
        {
            if (place + data.Length <= bytes.Count)
            {
                bytes.RemoveRange(place, data.Length);
                if (swapEndianness)
                {
                    data = SwapEndianness(data);
                }

                for (int i = 0; i < data.Length; i++)
                {
                    AddByte(data[i]);
                }
                return true;
            }
            else
            { 
                return false;
            }
        }

        public void SetPlace(int p)
        {
            place = p;
        }

        public byte[] ToArray()
        {
            return bytes.ToArray();
        }

        private byte[] SwapEndianness(byte[] arr)
        {
            Array.Reverse(arr, 0, arr.Length);
            return arr;
        }

    }

    #endregion #Byte Setter class
}

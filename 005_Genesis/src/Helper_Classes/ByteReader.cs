using System;
using System.Collections.Generic;

namespace Genesis.Helper_Classes{
	/// <summary>
	///  This class is used to get bytes, either singularly or in a range, from a byte array. Any modification to the array is not kept.
	/// </summary>
	public class ByteReader {
		private List<byte> Bytes = new List<byte>();
		/// <summary>
		/// The index of the next byte to read
		/// </summary>
		public short Place;
		public int BytesRemaining { get {return Bytes.Count - Place; } }
		public bool Move = true;

		public ByteReader(byte[] array) {
			for (int i = 0; i < array.Length; i++) {
				Bytes.Add(array[i]);
			}
			Place = 0;
		}

		/// <summary>
		/// Gets the byte in the array at the end of the last GetNextByte call. A destructive read does move the reader the the next byte.
		/// </summary>
		/// <returns>A single byte contained in the Nth place in the array.</returns>
		public byte GetNextByte() {
			if (Place < Bytes.Count){
                return GetByte();
            }
			return 0xff;
		}

        /// <summary>
        /// Gets a certain number of bytes from the byte array, starting at the next byte. This read does not destructively modify the array.
        /// </summary>
        /// <param name="count">The number of bytes to return</param>
        /// <param name="swap">Whether or not to swap the endianness</param>
        public byte[] GetNextBytes(int count, bool swap) {
			List<byte> n = new List<byte>();
			if (Place + count <= Bytes.Count) {
				for (short i = 0;i < count;i++) {
					n.Add(GetByte());
				}
			}
			if (swap) {
				return SwapEndianness(n.ToArray());
			}
			return n.ToArray();
		}

		/// <summary>
		/// Gets the byte at the current place and moves the place to the next byte
		/// </summary>
		private byte GetByte() {
			byte v = 0;
			if (Place + 1 <= Bytes.Count) {
				v = Bytes[Place++];
			}
			return v;
		}
		/// <summary>
		/// Gets the byte at the specified index, optionally moving the place to that index
		/// </summary>
		private byte GetByte(short index, bool UpdatePlace) {
			byte v = 0;
			if (index >= 0 && index < Bytes.Count) {
				v = Bytes[index];
				//UpdatePlace = false finds the specified byte but does not move the Place
				//UpdatePlace = true finds the specfied byte and moves the Place
				if (UpdatePlace) {
					Place = index;
				}
			}
			return v;
		}
		/// <summary>
		/// Gets a range of bytes beginning at the byte index specified by start. This does not do any destructive reads. 
		/// </summary>
		/// <param name="start">The location of the first byte to read</param>
		/// <param name="count">The number of bytes to return</param>
		/// <returns>Returns a range of bytes based on the parameters specified</returns>
		public byte[] GetByteRange(short start, short count) {
			List<byte> bytes = new List<byte>();
			if (start < Bytes.Count && start + count <= Bytes.Count) {
				for (short i = 0;i < count;i++) {
					bytes.Add(GetByte((short)(start + i), false));
				}
			}
			return bytes.ToArray();
		}

		/// <summary>
		/// Sets the one place to the byte at the place specified.
		/// </summary>
		/// <returns>The number of bytes remaining in the array</returns>
		public short SetPlace(short place) {
			if (place < Bytes.Count) {
				Place = place;
				return (short)(Bytes.Count - 1 - place);
			} else {
				return -1;
			}
		}

		/// <summary>
		/// Returns a copy of the bytes from the current position to the end of the array
		/// </summary>
		/// <returns>Returns the bytes remaining in the array</returns>
		public byte[] GetRemainingBytes(bool swap) {
			return this.GetNextBytes(Bytes.Count - Place, swap);
		}

		public int GetInt_nbo() {
			return BitConverter.ToInt32(GetNextBytes(4, BitConverter.IsLittleEndian), 0);
		}
		public uint GetUInt_nbo() {
			return BitConverter.ToUInt32(GetNextBytes(4, BitConverter.IsLittleEndian), 0);
		}
		public short GetShort_nbo() {
			return BitConverter.ToInt16(GetNextBytes(2, BitConverter.IsLittleEndian), 0);
		}
		public ushort GetUShort_nbo() {
			return BitConverter.ToUInt16(GetNextBytes(2, BitConverter.IsLittleEndian), 0);
		}
		public bool GetBool_1Byte_nbo() {
			return BitConverter.ToBoolean(GetNextBytes(1, BitConverter.IsLittleEndian), 0);
		}
		public byte[] SwapEndianness(byte[] arr) {
			Array.Reverse(arr, 0, arr.Length);
			return arr;
		}
	}
}

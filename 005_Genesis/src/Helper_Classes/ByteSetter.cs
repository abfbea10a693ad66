/*
 * Builds a byte buffer from primitive values, converting each with BitConverter and optionally
 * reversing its bytes before writing. All writes go through AddByte at a shared cursor, place, so
 * bytes land at that cursor and push later bytes back, and the cursor advances past them. SetPlace
 * moves the cursor back to insert or overwrite in the middle, and OverWrite replaces existing
 * bytes in place. The _nbo_ variants choose the reversal from the host, while the others take it
 * from the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Genesis.Helper_Classes {
	public class ByteSetter {
		/// <summary>
		/// Index where the next byte is inserted; it starts at zero and ends up at the end after
		/// purely sequential adds.
		/// </summary>
		private int place;
		List<byte> bytes;
		public int Length { get { return bytes.Count; } }
		
		public ByteSetter() {
			bytes = new List<byte>();
		}
		public void AddUlong(ulong v, bool swapEndianness) {
			if (swapEndianness) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		/// <summary>
		/// Writes network (big-endian) order on any host: on a little-endian host, 0x01020304
		/// becomes 01 02 03 04 after the reversal.
		/// </summary>
		public void Add_nbo_Ulong(ulong v) {
			if (BitConverter.IsLittleEndian) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddInt(int v, bool swapEndianness) {
			if (swapEndianness) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void Add_nbo_Int(int v) {
			if (BitConverter.IsLittleEndian) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		/// <summary>
		/// Reversal defaults to true here, so the bytes are reversed whatever the host's endianness
		/// is.
		/// </summary>
		public void AddUint(uint v, bool swapEndianness = true) {
			if (swapEndianness) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void Add_nbo_Uint(uint v) {
			if (BitConverter.IsLittleEndian) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddUshort(ushort v, bool swapEndianness = true) {
			if (swapEndianness) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void Add_nbo_Ushort(ushort v) {
			if (BitConverter.IsLittleEndian) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		/// <summary>
		/// BitConverter gives a single byte for a bool, so the reversal changes nothing.
		/// </summary>
		public void AddBool(bool v, bool swapEndianness) {
			if (swapEndianness) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void Add_nbo_Bool(bool v) {
			if (BitConverter.IsLittleEndian) {
				AddByteArray(SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddByteArray(byte[] arr) {
			foreach(var b in arr) {
				AddByte(b);
			}
		}
		public void AddByte(byte b) {
			// Inserting rather than assigning shifts the following bytes right, so a write after
			// SetPlace grows the buffer instead of replacing bytes.
			if (place < bytes.Count) {
				bytes.Insert(place, b);
			} else {
				bytes.Add(b);
			}
			place++;
		}
		public void AddBytes(ulong v, bool swapEndianness = true) {
			if (swapEndianness) {
				this.AddByteArray(this.SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				this.AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddBytes(int v, bool swapEndianness = true) {
			if (swapEndianness) {
				this.AddByteArray(this.SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				this.AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddBytes(uint v, bool swapEndianness = true) {
			if (swapEndianness) {
				this.AddByteArray(this.SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				this.AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddBytes(ushort v, bool swapEndianness = true) {
			if (swapEndianness) {
				this.AddByteArray(this.SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				this.AddByteArray(BitConverter.GetBytes(v));
			}
		}
		public void AddBytes(bool v, bool swapEndianness = true) {
			if (swapEndianness) {
				this.AddByteArray(this.SwapEndianness(BitConverter.GetBytes(v)));
			} else {
				this.AddByteArray(BitConverter.GetBytes(v));
			}
		}

		public void OverwriteBytes(byte v, bool swapEndianness) {
			var a = new byte[1];
			a[0] = v;
			OverWrite(a, swapEndianness);
		}
		public void OverwriteBytes(ushort v, bool swapEndianness) {
			OverWrite(SwapEndianness(BitConverter.GetBytes(v)), swapEndianness);
		}

		/// <summary>
		/// Example: with bytes A B C D and place 1, writing X Y removes B C, then inserts to give A
		/// X Y D with place 3. If place plus the data length exceeds the count, it returns false
		/// and leaves the buffer untouched.
		/// </summary>
		public bool OverWrite(byte[] data, bool swapEndianness) {
			if (place + data.Length <= bytes.Count) {
				bytes.RemoveRange(place, data.Length);
				if (swapEndianness) {
					data = SwapEndianness(data);
				}
				for (int i = 0; i < data.Length; i++) {
					AddByte(data[i]);
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// No bounds check is made; a place beyond Length makes AddByte append.
		/// </summary>
		public void SetPlace(int p) {
			place = p;
		}
		public byte[] ToArray() {
			return bytes.ToArray();
		}

		/// <summary>
		/// Array.Reverse works in place, so the caller's array is reversed as well as returned.
		/// </summary>
		private byte[] SwapEndianness(byte[] arr) {
			Array.Reverse(arr, 0, arr.Length);
			return arr;
		}
	}
}

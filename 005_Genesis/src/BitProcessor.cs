using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace Genesis {
	/// <summary>
	/// Used for parsing values in the form of bits contained within bytes.
	/// </summary>
	public class BitProcessor {
		/// <summary>
		/// The set of bytes being read from or written to.
		/// </summary>
		public List<byte> ByteList;

		private int byteCursor;
		private int bitCursor;

		/// <summary>
		/// Accessor and Mutator for the current byte index.
		/// </summary>
		public int ByteCursor {
			get {
				return byteCursor;
			}
			set {
				byteCursor = value;
			}
		}

		/// <summary>
		/// Accessor and Mutator for the current bit index.
		/// </summary>
		public int BitCursor {
			get {
				return bitCursor;
			}
			set {
				bitCursor = value;
			}
		}

		/// <summary>
		/// Accessor for the number of bytes left in the ByteList
		/// </summary>
		public int BytesLeft {
			get {
				return ByteList.Count - ByteCursor;
			}
		}

		/// <summary>
		/// Returns true if the environment is expected to run on a different architecture than the currently running machine. Returns false if the environment is expected to run on the same architecture as the current machine.
		/// </summary>
		public bool SwapPrimitiveEndianness {
			get {
				return (LittleEndianPrimitives == LittleEndianExpected) == false; 
			}
		}

		/// <summary>
		/// Indicates the expectation of the environment on which the application will run. True indicates the expectation of running on a little endian machine, and false indicates the expectation of running on a big endian machine.
		/// </summary>
		private bool LittleEndianExpected = false;

		/// <summary>
		/// Indicates the endianness of the current machine. True indicates a little endian machine and false indicates a big endian machine.
		/// </summary>
		private bool LittleEndianPrimitives = BitConverter.IsLittleEndian;

		/// <summary>
		/// Constructor for big endian (network order) data, as BitProcessor(false).
		/// </summary>
		public BitProcessor() : this(false) {
		}

		/// <summary>
		/// Constructor for big endian (network order) data loaded with the bytes provided, as BitProcessor(rawBytes, false).
		/// </summary>
		public BitProcessor(byte[] rawBytes) : this(rawBytes, false) {
		}

		/// <summary>
		/// Constructor that initializes the environment endianness expectation value and the ByteList
		/// </summary>
		/// <param name="isLittleEndianExpected">The expected endianness of the data being read as a "Little Endian must be expected" boolean value</param>
		public BitProcessor(bool isLittleEndianExpected) {
			this.LittleEndianExpected = isLittleEndianExpected;
			this.ByteList = new List<byte>();
		}

		/// <summary>
		/// Constructer that initializes the environment endianness expectation, the ByteList, and sets the contents of the ByteList to the byte value provided.
		/// </summary>
		/// <param name="rawBytes">The bytes to load the ByteList with.</param>
		/// <param name="isLittleEndianExpected">The expected endianness of the data being read as a "Little Endian must be expected" boolean value</param>
		public BitProcessor(byte[] rawBytes, bool isLittleEndianExpected) {
			this.LittleEndianExpected = isLittleEndianExpected;
			this.ByteList = new List<byte>();
			this.PutBytes(rawBytes);
			this.ResetCursors();
		}

		/// <summary>
		/// Sets the byte and bit cursors to zero.
		/// </summary>
		public void ResetCursors() {
			this.BitCursor = 0;
			this.ByteCursor = 0;
		}

		/// <summary>
		/// Sets the byte cursor to the value provided provided the value is not a negative number greater than the byte count minus one.
		/// </summary>
		public void SetByteCursor(int position) {
			if (position < this.ByteList.Count && position >= 0)
				this.ByteCursor = position;
		}

		/// <summary>
		/// Sets the bit cursor to the value provided not exceeding eight. Note: This method does not set the byte cursor, even if the position is greater then seven.
		/// </summary>
		/// <param name="position">The value to set the bit cursor to</param>
		public void SetBitCursor(int position) {
			this.BitCursor = position % 8;
		}

		/// <summary>
		/// Gets a sublist of the set of bytes contained in the ByteList by starting at the ByteCursor value. Example: If count is three, then the third, fourth, and fifth bytes that have not already been read will be returned.
		/// </summary>
		/// <param name="count">The number of bytes to return</param>
		/// <returns>The subset of bytes</returns>
		public List<byte> GetBytes(int count) {
			if (BytesLeft >= count) {
				var newl = new List<byte>();
				for (int i = 0;i < count;i++)
					newl.Add(GetByte());
				return newl;
			} else {
				return new List<byte>();
			}
		}

		/// <summary>
		/// Gets the value contained in the next byte. If the end of the ByteList is reached, the ByteCursor is reset to zero.
		/// </summary>
		/// <returns>The next byte value from the ByteList</returns>
		public byte GetByte() {
			if (this.ByteCursor >= this.ByteList.Count) {
				this.ByteCursor = 0;
			}
			return GetNextByte();
		}

		/// <summary>
		/// Gets the value contained in the next byte and, optionally, advances to the next byte. 
		/// </summary>
		/// <param name="advance">If true, the ByteCursor is advanced to the next byte, otherwise the ByteCursor remains the same.</param>
		public byte GetByte(bool advance) {
			byte v = GetNextByte();
			if (false == advance) {
				ByteCursor--;
			}
			return v;
		}
		/// <summary>
		/// Builds a Boolean value by reading the next byte from the ByteList
		/// </summary>
		/// <returns>True of false, depending on the value of the next byte</returns>
		public bool GetBool1() {
			var list = GetBytes(1);
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToBoolean(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds a Boolean value by reading the next two bytes from the ByteList similar to a Int16 Boolean value.
		/// </summary>
		/// <returns>True of false, depending on the value of the next two bytes</returns>
		public bool GetBool2() {
			var list = GetBytes(2);
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToBoolean(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds a Boolean value by reading the next four bytes from the ByteList similar to a Int32 Boolean value.
		/// </summary>
		/// <returns>True of false, depending on the value of the next four bytes</returns>
		public bool GetBool4() {
			var list = GetBytes(4);
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToBoolean(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds a Ushort value of 16 bits by reading the next two bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next two bytes.</returns>
		public ushort GetUShort16() {
			var list = GetBytes(2);
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToUInt16(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds a Short value of 16 bits by reading the next two bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next two bytes.</returns>
		public short GetShort16() {
			var list = GetBytes(2);
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToInt16(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds a uint (32-bit value) by reading the next three bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next three bytes.</returns>
		public uint GetUInt24() {
			var list = GetBytes(3);
			if (list.Count == 0) return 0;//if nothing, return 0

			if (SwapPrimitiveEndianness) {
				//insert a byte so that the total is four
				list.Insert(0, 0);
				list.Reverse();
			} else {
				//insert a byte so that the total is four
				list.Add(0);
			}
			var arr = list.ToArray();
			return BitConverter.ToUInt32(arr, 0);
		}

		/// <summary>
		/// Builds a uint (32-bit value) by reading the next four bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next four bytes.</returns>
		public uint GetUInt32() {
			var list = GetBytes(4);
			if (list.Count == 0) return 0;

			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToUInt32(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds a int (32-bit value) by reading the next four bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next four bytes.</returns>
		public int GetInt32() {
			var list = GetBytes(4);
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToInt32(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds ulong (64-bit value) by reading the next eight bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next eight bytes.</returns>
		public ulong GetUInt64() {
			var list = GetBytes(8);
			if (list.Count == 0) return 0;

			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToUInt64(list.ToArray(), 0);
		}

		/// <summary>
		/// Builds int (64-bit value) by reading the next eight bytes from the ByteList, accounting for environment endianness.
		/// </summary>
		/// <returns>A value built from the next eight bytes.</returns>
		public long GetInt64() {
			var list = GetBytes(8);
			if (list.Count == 0) return 0;

			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			return BitConverter.ToInt64(list.ToArray(), 0);
		}

		/// <summary>
		/// Gets the byte contained in the ByteList at the ByteCursor position and advances the ByteCursor to the next byte, regardless of whether or not the end of the ByteList has been reached.
		/// </summary>
		/// <returns>The next byte from the ByteList.</returns>
		public byte GetNextByte() {
			return ByteList[ByteCursor++];
		}

		/// <summary>
		/// Returns the byte at the current ByteCursor position with left and right padded zeroes which preserve the value of the next BitCount number of bits.
		/// </summary>
		/// <param name="BitCount">The number of bits to preserve</param>
		/// <param name="advanceCursors">True if you want to advance the bit and byte cursors by BitCount number of bits, false if you don't.</param>
		/// <returns>The next byte specified by the BitCount number of bits</returns>
		public byte GetBitsAsByte(int BitCount, bool advanceCursors) {
			byte b = ByteList[this.ByteCursor];
			byte beginCursor = (byte)BitCursor;
			byte skipTo = (byte)(BitCursor + BitCount);
			if (skipTo > 8) {
				int wide = b >> beginCursor;
				if (this.ByteCursor + 1 < ByteList.Count)
					wide |= ByteList[this.ByteCursor + 1] << (8 - beginCursor);
				b = (byte)(wide & ((1 << BitCount) - 1));
			} else {
				byte ZeroLeft = (byte)(8 - skipTo);
				byte ZeroRight = (byte)(ZeroLeft + beginCursor);
				b <<= ZeroLeft;	//Zero First
				b >>= ZeroRight;	//Zero Last
			}
			if (advanceCursors) {
				//Update Byte and BitCursors
				BitCursor += BitCount;
				if (BitCursor > 7) {
					ByteCursor++;
					bitCursor = bitCursor % 8;
				}
			}
			return b;
		}

		/// <summary>
		/// Builds a UIint (32-bit value) by reading the next bits in the ByteList, accounting for environment endianness.
		/// </summary>
		/// <param name="BitCount">The total number of bits to return up to 32 inclusive, which is a multiple of 8. Example: If the value specified is five, then five bits are read from the next byte and returned as a uint since uint is the smallest fit.</param>
		/// <returns>A value built from the next bits of the ByteList.</returns>
		public uint GetUint32FromNextBits(int BitCount) {
			if (BitCount < 1 || BitCount > 32)
				throw new ArgumentException("Must specify a number of bits between 1 and 32 inclusive.");
			else {
				List<byte> b = new List<byte>();
				int bytes = BitCount / 8;
				int remainder = BitCount % 8;
				for (int i = 0;i < bytes;i++) {
					b.Add(GetBitsAsByte(8, true));
				}
				if (remainder != 0) {
					b.Add(GetBitsAsByte(remainder, true));
				}
				if (SwapPrimitiveEndianness) {
					while (b.Count < 4) {
						b.Insert(0, 0);
					}
					b.Reverse();
				} else {
					while (b.Count < 4) {
						b.Add(0);
					}
				}
				return BitConverter.ToUInt32(b.ToArray(), 0);
			}
		}

		/// <summary>
		/// Gets a byte from the next bits starting at the current bit cursor position. The bit and byte cursors are advanced by the number of bits specified in BitCount.
		/// </summary>
		/// <param name="BitCount">The number of bits to get from the current bit location</param>
		/// <returns>A byte</returns>
		public byte GetByteFromNextBits(int BitCount) {
			return GetBitsAsByte(BitCount, true);
		}

		/// <summary>
		/// Get the next 1 bytes from the current position as a byte array.
		/// </summary>
		/// <returns>A byte array containing bytes from the input file</returns>
		public byte[] Get1Byte() {
			return this.GetBytes(1).ToArray();
		}

		/// <summary>
		/// Get the next 2 bytes from the current position as a byte array.
		/// </summary>
		/// <returns>A byte array containing bytes from the input file</returns>
		public byte[] Get2Bytes() {
			return this.GetBytes(2).ToArray();
		}

		/// <summary>
		/// Get the next 3 bytes from the current position as a byte array.
		/// </summary>
		/// <returns>A byte array containing bytes from the input file</returns>
		public byte[] Get3Bytes() {
			return this.GetBytes(3).ToArray();
		}

		/// <summary>
		/// Get the next 4 bytes from the current position as a byte array.
		/// </summary>
		/// <returns>A byte array containing bytes from the input file</returns>
		public byte[] Get4Bytes() {
			return this.GetBytes(4).ToArray();
		}

		/// <summary>
		/// Places a bit at the current location, advancing the bit and byte cursors.
		/// </summary>
		/// <param name="value">The value of the bit</param>
		public void PutBit(byte value) {
			if (BitCursor == 0)
				ByteList.Insert(ByteCursor, 0);
			ByteList[ByteCursor] = (byte)(ByteList[ByteCursor] | ((value) << BitCursor));
			BitCursor++;
			if (BitCursor == 8) {
				ByteCursor++;
				BitCursor = 0;
			}
		}

		/// <summary>
		/// Puts a byte value into the next bits, maintaining any previous values in those bits, as appropriate. If the combined number of valid bits within value and the initial BitCursor position exceed BitCount, then this function no-ops.
		/// </summary>
		/// <param name="BitCount">The total number of bits being put</param>
		/// <param name="value">The value to put</param>
		/// <remarks>
		/// Example: If BitCursor is 0, value is binary 1011, and BitCount is 5, the value is placed in the leftmost-most significant bits of the current byte resulting in the binary value 01011xxx, notice that x represents whatever was in the bits before
		/// Example: If BitCursor is 0, value is binary 01100 1xxx0111, and BitCount is 5, the value is placed in the leftmost-most significant bits of the current byte resulting in the binary value 01100xxx, notice that x represents whatever was in the bits before
		/// Example: If BitCursor is 0, value is binary 0011, and BitCount is 1, the zeroth bit of value is placed in the leftmost-most significant bit of the current byte resulting in the binary value 01011xxx, notice that x represents whatever was in the bits before
		/// </remarks>
		public void PutBits(int BitCount, uint value) {
			byte bitValues = 0;
			if (BitCursor == 0)
				ByteList.Insert(ByteCursor, 0);
			if (ByteCursor < ByteList.Count)
				bitValues = ByteList[ByteCursor];
			int highestPlace = 0;
			while (Math.Pow(2, highestPlace++) < value) ;
			highestPlace--;
			if (highestPlace > BitCount)
				return;
			int StartBitIndex = BitCursor, BitCountToSet = BitCount;
			byte b = BitConverter.GetBytes(value)[0];
			b <<= StartBitIndex;
			bitValues = (byte)(bitValues | b);
			ByteList[ByteCursor] = bitValues;
			BitCursor += BitCountToSet;
			if (BitCursor >= 8) {
				BitCursor -= 8;
				ByteCursor++;
				if (BitCursor > 0)
					ByteList.Insert(ByteCursor, (byte)(value >> (8 - StartBitIndex)));
			}
		}

		/// <summary>
		/// Inserts a byte at the current location, advancing the ByteCursor to the next location
		/// </summary>
		/// <param name="b">The byte to input</param>
		public void PutByte(byte b) {
			ByteList.Insert(ByteCursor++, b);
		}

		/// <summary>
		/// Inserts a Boolean at the current location, advancing the ByteCursor to the next location
		/// </summary>
		/// <param name="value">The Boolean to input</param>
		public void PutBool1(bool value) {
			PutByte((byte)(value ? 1 : 0));
		}

		/// <summary>
		/// Inserts a Boolean at the current location as a smalled-sized Boolean (two-bytes), advancing the ByteCursor to the next location
		/// </summary>
		/// <param name="value">The Boolean to input</param>
		public void PutBool2(bool value) {
			PutUShort16((ushort)(value ? 1 : 0));
		}

		/// <summary>
		/// Inserts a Boolean at the current location as a smalled-sized Boolean (four-bytes), advancing the ByteCursor to the next location
		/// </summary>
		/// <param name="value">The Boolean to input</param>
		public void PutBool4(bool value) {
			PutUInt32((uint)(value ? 1 : 0));
		}

		/// <summary>
		/// Inserts a UShort at the current location as two bytes, advancing the ByteCursor to the next location
		/// </summary>
		/// <param name="value">The UShort to input</param>
		public void PutUShort16(ushort value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray());
		}

		/// <summary>
		/// Inserts a Short at the current location as two bytes, advancing the ByteCursor to the next location
		/// </summary>
		/// <param name="value">The Short to input</param>
		public void PutShort16(short value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray());
		}

		/// <summary>
		/// Inserts a uint at the current location as three bytes, advancing the ByteCursor three locations
		/// </summary>
		public void PutUInt24(uint value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray(), LittleEndianExpected ? 0 : 1, 3);
		}

		/// <summary>
		/// Inserts a uint at the current location as four bytes, advancing the ByteCursor forward four locations
		/// </summary>
		/// <param name="value">The UInt32 to input</param>
		public void PutUInt32(uint value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray());
		}

		/// <summary>
		/// Inserts a int at the current location as four bytes, advancing the ByteCursor forward four locations
		/// </summary>
		/// <param name="value">The Int to input</param>
		public void PutInt32(int value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray());
		}

		/// <summary>
		/// Inserts a ulong (64-bit value) at the current location as eight bytes, advancing the ByteCursor forward eight locations
		/// </summary>
		/// <param name="value">The UInt64 to input</param>
		public void PutUInt64(UInt64 value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray());
		}

		/// <summary>
		/// Inserts a long (64-bit value) at the current location as eight bytes, advancing the ByteCursor forward eight locations
		/// </summary>
		/// <param name="value">The Int64 to input</param>
		public void PutInt64(Int64 value) {
			var list = new List<byte>();
			CopyToByteList(ref list, BitConverter.GetBytes(value));
			if (SwapPrimitiveEndianness) {
				list.Reverse();
			}
			PutBytes(list.ToArray());
		}

		/// <summary>
		/// Inserts an array of bytes into the ByteList
		/// </summary>
		/// <param name="data">The array of bytes to add to the ByteList</param>
		public void PutBytes(byte[] data) {
			foreach (var b in data)
				this.PutByte(b);
		}

		/// <summary>
		/// Inserts part of an array of bytes into the ByteList, excluding the index border values
		/// </summary>
		/// <param name="data">The array of bytes to add to the ByteList</param>
		/// <param name="starti">The starting index of the ByteList to insert the values</param>
		/// <param name="count">The number of bytes to copy</param>
		public void PutBytes(byte[] data, int starti, int count) {
			for (int i = starti;i < starti + count;i++)
				this.PutByte(data[i]);
		}

		/// <summary>
		/// Copies a byte array into a List of bytes
		/// </summary>
		/// <param name="l">The List of bytes to copy into</param>
		/// <param name="bs">The array of bytes to copy from</param>
		public static void CopyToByteList(ref List<byte> l, byte[] bs) {
			foreach (var b in bs)
				l.Add(b);
		}
	}
}

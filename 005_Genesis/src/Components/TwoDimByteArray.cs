using System;

namespace Genesis.Components
{
	/// <summary>
	/// A byte table of fixed rows and columns (a packet statement), serializable with its packet.
	/// </summary>
	[Serializable]
	public class TwoDimByteArray
	{
		private byte[,] data;

		public TwoDimByteArray(int rows, int cols)
		{
			data = new byte[rows, cols];
		}

		public byte this[int row, int col]
		{
			get { return data[row, col]; }
			set { data[row, col] = value; }
		}

		public int GetUpperBound(int dimension)
		{
			return data.GetUpperBound(dimension);
		}
	}
}

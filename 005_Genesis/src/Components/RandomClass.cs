using System;

namespace Genesis.Components
{
	/// <summary>
	/// Derives pseudo-random values from a seed.
	/// </summary>
	public sealed class RandomClass
	{
		/// <summary>
		/// Returns a non-negative value derived from the seed.
		/// </summary>
		public static int Random( int seed )
		{
			double m = 100000000;
			if (seed < 0)
			{
				seed = Math.Abs( seed );
			}
			if (seed == 0)
			{
				seed = 1;
			}
			double s = Math.Log10( seed );
			if (s == 0)
			{
				return 0;
			}
			s       *= m;
			s	     = Math.Log10( s );
			return (int)(s * m - ((int)s * m));
			
		}

		public static void Random( int seed, byte[] bytes )
		{
			if (bytes == null)
			{
				throw new ArgumentNullException("bytes" );
			}
			for (int i = 0; i < bytes.GetLength(0); i++)
			{
				bytes[i] = (byte)Random( seed + i);
			}
		}
	}
}

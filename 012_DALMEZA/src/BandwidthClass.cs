/*
 * Wraps a one-byte bandwidth code and reports it in several numeric forms and as a display field.
 * The numeric properties treat any code other than 0x01 or 0x03 as 12.5 kHz, including undefined
 * codes cast in by the byte constructor.
 */
using System;
using System.Collections.Specialized;


namespace DALMEZA
{
	/// <summary>
	/// Summary description for BandwidthClass.
	/// </summary>
    [Serializable]
	public class BandwidthClass
	{
		public enum BandwidthTypes:byte 
		{
			Bw_6_25_Khz=0x01,
			Bw_12_5_Khz=0x02,
			Bw_25_Khz=0x03
		}

		BandwidthTypes fBandwidth;

		public BandwidthTypes Bandwidth
		{
			get
			{
				return fBandwidth;
			}
		}

		public int ValueInHz
		{
			get
			{
				if(fBandwidth==BandwidthTypes.Bw_25_Khz)
					return 25000;
				else if (fBandwidth==BandwidthTypes.Bw_6_25_Khz)
					return 6250;

				return 12500;
			}
		}

		public double ValueInMHz
		{
			get
			{
				if(fBandwidth==BandwidthTypes.Bw_25_Khz)
					return 25.0;
				else if (fBandwidth==BandwidthTypes.Bw_6_25_Khz)
					return 6.25;

				return 12.5;
			}
		}

		/// <summary>
		/// Returns 200, 50 or 100 in the same order as ValueInHz, so the ratio between codes
		/// matches their bandwidths in Hz.
		/// </summary>
		public int Value
		{
			get
			{
				if(fBandwidth==BandwidthTypes.Bw_25_Khz)
					return 200;
				else if (fBandwidth==BandwidthTypes.Bw_6_25_Khz)
					return 50;

				return 100;
			}
		}


		public BandwidthClass(byte b)
		{ 
			fBandwidth = (BandwidthTypes)b;
		}

		public BandwidthClass(BandwidthTypes b)
		{
			fBandwidth = b;
		}

		/// <summary>
		/// Adds no field at all when the code is none of the three defined values, unlike the
		/// numeric properties, which fall back to 12.5 kHz.
		/// </summary>
		public void GetFields(System.Collections.Specialized.NameValueCollection fields)
		{
			if(fBandwidth==BandwidthTypes.Bw_12_5_Khz)
			{
				fields.Add("Bandwidth", "12.5 KHz");
			}
			else if(fBandwidth==BandwidthTypes.Bw_25_Khz)
			{
				fields.Add("Bandwidth", "25 KHz");
			}
			else if(fBandwidth==BandwidthTypes.Bw_6_25_Khz)
			{
				fields.Add("Bandwidth", "6.25 KHz");
			}

		}

	}
}

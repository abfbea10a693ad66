/*
 * Measures time from a start moment to the latest update in two ways: as a plain span, and as a
 * running total in which each interval is scaled by the factor in force during it.
 */
using System;

namespace Genesis
{
	/// <summary>
	/// Summary description for Timer.
	/// </summary>
	public class Timer
	{
		private DateTime fStart;
		private DateTime fLast;
		private long	 fTicks;
		private float	 fFactor;

		public Timer(DateTime s)
		{
			fStart  = s;
			fLast   = s;
			fFactor = 1.0f;
		}

		public Timer(DateTime s, float factor)
		{
			fStart  = s;
			fLast   = s;
			fFactor = factor;
		}

		public Timer(DateTime s, int factor)
		{
			fStart  = s;
			fLast   = s;
			fFactor = factor;
		}

		public DateTime Start
		{
			get
			{
				return(fStart);
			}
			set
			{
				fStart  = value;
				fLast   = value;
				fTicks  = 0;
			}
		}

		public DateTime Last
		{
			get
			{
				return(fLast);
			}
			set
			{
				Update(value);
			}
		}

		public float Factor
		{
			get
			{
				return(fFactor);
			}
			set
			{
				fFactor = value;
			}
		}

		public TimeSpan TimeSpan
		{
			get
			{
				return( fLast - fStart );
			}
		}

		public TimeSpan TimeSpanFactored
		{
			get
			{
				return( new TimeSpan(fTicks) );
			}
		}

		public void Update( DateTime dt )
		{
			TimeSpan elapsed = dt - fLast;
			// With factor 2, an update one minute after fLast adds two minutes. A dt earlier than
			// fLast gives a negative interval and lowers the total.
			fTicks += (long) ( elapsed.Ticks * fFactor );
			fLast   = dt;
		}

		public void Update( DateTime dt, float newFactor )
		{
			// The interval is added with the old factor first, so the new factor applies only to
			// later intervals.
			Update(dt);
			fFactor = newFactor;
		}

		public void Update( DateTime dt, int newFactor )
		{
			Update(dt, (float)newFactor );
		}

	} // End Timer Class

} // End namespace

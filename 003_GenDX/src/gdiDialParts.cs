using System;
using System.Collections.Generic;
using System.Drawing;

namespace GenDX
{
	/// <summary>
	/// Label drawn with a needle (its value or its text).
	/// </summary>
	public class gdiNeedleLabel : gdiControlLabel
	{
	}

	/// <summary>
	/// Circle drawn around the centre of a needle.
	/// </summary>
	public class gdiNeedleCircle
	{
		private Color fColor = Color.Black;
		private int fRadius = 5;
		private int fWidth = 1;
		private bool fVisible = true;

		public Color Color
		{
			get { return fColor; }
			set { fColor = value; if (OnPaint != null) OnPaint(this); }
		}

		public int Radius
		{
			get { return fRadius; }
			set { fRadius = value; if (OnPaint != null) OnPaint(this); }
		}

		public int Width
		{
			get { return fWidth; }
			set { fWidth = value; if (OnPaint != null) OnPaint(this); }
		}

		public bool Visible
		{
			get { return fVisible; }
			set { fVisible = value; if (OnPaint != null) OnPaint(this); }
		}

		public event PaintEvent OnPaint;
		public delegate void PaintEvent(object sender);
	}

	/// <summary>
	/// How a needle's threshold is drawn.
	/// </summary>
	public enum gdiDialThresholdType
	{
		Arc,
		HorizontalBar
	}

	/// <summary>
	/// A value range of a threshold and the color the threshold takes while the value lies in it.
	/// </summary>
	public class gdiDialThresholdRange
	{
		public double Minimum;
		public double Maximum;
		public Color Color;

		public gdiDialThresholdRange(double minimum, double maximum, Color color)
		{
			Minimum = minimum;
			Maximum = maximum;
			Color = color;
		}
	}

	/// <summary>
	/// Threshold of a needle: an arc or a horizontal bar, colored by the range the value lies in.
	/// </summary>
	public class gdiDialThreshold
	{
		public bool Enabled;
		public gdiDialThresholdType ThresholdType = gdiDialThresholdType.Arc;
		public PointF Location;
		public SizeF Size;
		public float ArcWidth = 5.0f;
		public double MinimumPosition;
		public double MaximumPosition = 180;
		public double MinimumValue;
		public double MaximumValue = 180;
		public List<gdiDialThresholdRange> Ranges = new List<gdiDialThresholdRange>();
	}
}

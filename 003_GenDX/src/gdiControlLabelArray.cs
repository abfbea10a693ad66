using System;
using System.Collections.Generic;

namespace GenDX
{
	/// <summary>
	/// Fade allowance (per color channel) used when building a region from the transparency color.
	/// </summary>
	public class gdiFadeRange
	{
		public int R;
		public int G;
		public int B;

		public gdiFadeRange(int r, int g, int b)
		{
			R = r;
			G = g;
			B = b;
		}
	}

	/// <summary>
	/// The labels drawn on a gdiControl; raises OnPaint when a label changes.
	/// </summary>
	public class gdiControlLabelArray
	{
		private List<gdiControlLabel> fLabels = new List<gdiControlLabel>();

		public gdiControlLabel this[int index]
		{
			get { return fLabels[index]; }
		}

		public int Count
		{
			get { return fLabels.Count; }
		}

		/// <summary>
		/// Adds a label and repaints when it changes.
		/// </summary>
		public int Add(gdiControlLabel label)
		{
			label.OnPaint += new gdiControlLabel.PaintEvent(label_OnPaint);
			fLabels.Add(label);
			label_OnPaint(label);
			return fLabels.Count;
		}

		private void label_OnPaint(object sender)
		{
			if (OnPaint != null)
				OnPaint(sender);
		}

		public event PaintEvent OnPaint;
		public delegate void PaintEvent(object sender);
	}
}

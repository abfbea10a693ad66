using System;
using System.Collections.Generic;
using System.Drawing;

namespace GenDX
{
	public enum GraphTypeEnum
	{
		Bar2D,
		Bar3D,
		Line2D,
		Line3D,
		Area2D,
		Area3D,
		Pie2D,
		Pie3D,
		Antenna
	}

	public enum AxisTypeEnum
	{
		Array,
		Range
	}

	public class DoublePoint
	{
		public double X;
		public double Y;

		public DoublePoint(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	/// <summary>
	/// One point of a graph series; XString is its label on an Array X axis.
	/// </summary>
	public class dxGraphPoint
	{
		public double X;
		public double Y;
		public string XString = string.Empty;

		public static dxGraphPoint CreatePoint(double x, double y, object xLabel)
		{
			dxGraphPoint p = new dxGraphPoint();
			p.X = x;
			p.Y = y;
			p.XString = Convert.ToString(xLabel);
			return p;
		}
	}

	/// <summary>
	/// An axis of a graph: point count, maximum value, labels and title.
	/// </summary>
	public class dxGraphAxis
	{
		public AxisTypeEnum AxisType;
		public int Count;
		public double Max;
		public int LabelCount = 5;
		public int MarksBetweenLabelsCount = 1;
		public string Title = string.Empty;
		public bool ShowTitle = true;
	}

	/// <summary>
	/// A named series of points with its colors (Color is the face; LightColor, DarkColor the 3D shading).
	/// </summary>
	public class dxGraphSeries : IDisposable
	{
		public string Name;
		public Brush Color;
		public Brush LightColor;
		public Brush DarkColor;
		public Pen OutlineColor = Pens.Black;
		public bool Outline = true;
		public bool Transparent;
		public List<dxGraphPoint> Points = new List<dxGraphPoint>();

		public dxGraphPoint this[int index]
		{
			get { return Points[index]; }
		}

		public double YTotal
		{
			get
			{
				double total = 0;
				foreach (dxGraphPoint p in Points)
					total += p.Y;
				return total;
			}
		}

		public static dxGraphSeries CreateSeries(string name, Brush color)
		{
			dxGraphSeries s = new dxGraphSeries();
			s.Name = name;
			s.Color = color;
			return s;
		}

		public void AddPoint(dxGraphPoint point)
		{
			Points.Add(point);
		}

		public void RemovePointAt(int index)
		{
			Points.RemoveAt(index);
		}

		public void Dispose()
		{
			Points.Clear();
		}
	}
}

// Stand-in for National Instruments Measurement Studio plots (a stand-in, not the vendor's code): a plot
// keeps the data points it is given (replaced by Plot..., extended by Plot...Append) for its graph to draw.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NationalInstruments.UI
{
	public abstract class XYPlot
	{
		protected readonly List<double> xData = new List<double>();
		protected readonly List<double> yData = new List<double>();

		/// <summary>The graph whose Plots collection holds this plot.</summary>
		public object Owner { get; internal set; }
		public object Tag { get; set; }
		public Color LineColor { get; set; } = Color.Lime;
		public bool Visible { get; set; } = true;

		/// <summary>Raised after the plot's data changes.</summary>
		public event EventHandler DataChanged;

		public double[] GetXData()
		{
			return xData.ToArray();
		}

		public double[] GetYData()
		{
			return yData.ToArray();
		}

		public void ClearData()
		{
			xData.Clear();
			yData.Clear();
			OnDataChanged();
		}

		protected void OnDataChanged()
		{
			if (DataChanged != null)
				DataChanged(this, EventArgs.Empty);
		}

		protected static double[] Slice(double[] data, int startIndex, int length)
		{
			double[] part = new double[length];
			Array.Copy(data, startIndex, part, 0, length);
			return part;
		}
	}

	/// <summary>
	/// Data at regular intervals: each value is paired with start + i * increment. Dates are
	/// kept as OLE automation dates, increments as days.
	/// </summary>
	public class WaveformPlot : XYPlot
	{
		private double increment = 1;
		private bool alongX;

		public WaveformPlot()
		{
		}

		public double DefaultStart { get; set; }
		public double DefaultIncrement { get; set; } = 1;

		private void Replace(double[] values, double start, double inc, bool dataAlongX)
		{
			xData.Clear();
			yData.Clear();
			increment = inc;
			alongX = dataAlongX;
			for (int i = 0; i < values.Length; i++)
				Add(values[i], start + i * inc);
			OnDataChanged();
		}

		private void Append(double[] values, double inc, bool dataAlongX)
		{
			if (alongX != dataAlongX)
				Replace(new double[0], DefaultStart, inc, dataAlongX);
			List<double> positions = alongX ? yData : xData;
			double next = positions.Count == 0 ? DefaultStart : positions[positions.Count - 1] + inc;
			increment = inc;
			for (int i = 0; i < values.Length; i++)
				Add(values[i], next + i * inc);
			OnDataChanged();
		}

		private void Add(double value, double position)
		{
			xData.Add(alongX ? value : position);
			yData.Add(alongX ? position : value);
		}

		public void PlotY(double yValue) { Replace(new[] { yValue }, DefaultStart, DefaultIncrement, false); }
		public void PlotY(double[] yData) { Replace(yData, DefaultStart, DefaultIncrement, false); }
		public void PlotY(double[] yData, double start, double increment) { Replace(yData, start, increment, false); }
		public void PlotY(double[] yData, DateTime start, TimeSpan increment) { Replace(yData, start.ToOADate(), increment.TotalDays, false); }
		public void PlotY(double[] yData, int startIndex, int length, double start, double increment) { Replace(Slice(yData, startIndex, length), start, increment, false); }
		public void PlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment) { Replace(Slice(yData, startIndex, length), start.ToOADate(), increment.TotalDays, false); }
		public void PlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment, PlotDateTimePrecisionMode precisionMode) { PlotY(yData, startIndex, length, start, increment); }

		public void PlotYAppend(double yValue) { Append(new[] { yValue }, increment, false); }
		public void PlotYAppend(double[] yData) { Append(yData, increment, false); }
		public void PlotYAppend(double yValue, double increment) { Append(new[] { yValue }, increment, false); }
		public void PlotYAppend(double yValue, TimeSpan increment) { Append(new[] { yValue }, increment.TotalDays, false); }
		public void PlotYAppend(double[] yData, double increment) { Append(yData, increment, false); }
		public void PlotYAppend(double[] yData, TimeSpan increment) { Append(yData, increment.TotalDays, false); }
		public void PlotYAppend(double[] yData, int startIndex, int length, double increment) { Append(Slice(yData, startIndex, length), increment, false); }
		public void PlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment) { Append(Slice(yData, startIndex, length), increment.TotalDays, false); }
		public void PlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment, PlotDateTimePrecisionMode precisionMode) { PlotYAppend(yData, startIndex, length, increment); }

		public void PlotX(double xValue) { Replace(new[] { xValue }, DefaultStart, DefaultIncrement, true); }
		public void PlotX(double[] xData) { Replace(xData, DefaultStart, DefaultIncrement, true); }
		public void PlotX(double[] xData, double start, double increment) { Replace(xData, start, increment, true); }
		public void PlotXAppend(double xValue) { Append(new[] { xValue }, increment, true); }
		public void PlotXAppend(double[] xData) { Append(xData, increment, true); }
	}

	/// <summary>Pairs of x and y values.</summary>
	public class ScatterPlot : XYPlot
	{
		public ScatterPlot()
		{
		}

		private void Set(double[] x, double[] y, bool append)
		{
			if (!append)
			{
				xData.Clear();
				yData.Clear();
			}
			int count = Math.Min(x.Length, y.Length);
			for (int i = 0; i < count; i++)
			{
				xData.Add(x[i]);
				yData.Add(y[i]);
			}
			OnDataChanged();
		}

		public void PlotXY(double xValue, double yValue) { Set(new[] { xValue }, new[] { yValue }, false); }
		public void PlotXY(double[] xData, double[] yData) { Set(xData, yData, false); }
		public void PlotXY(double[] xData, double[] yData, int startIndex, int length) { Set(Slice(xData, startIndex, length), Slice(yData, startIndex, length), false); }
		public void PlotXYAppend(double xValue, double yValue) { Set(new[] { xValue }, new[] { yValue }, true); }
		public void PlotXYAppend(double[] xData, double[] yData) { Set(xData, yData, true); }
		public void PlotXYAppend(double[] xData, double[] yData, int startIndex, int length) { Set(Slice(xData, startIndex, length), Slice(yData, startIndex, length), true); }
	}
}

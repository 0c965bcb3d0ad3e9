// Stand-in for National Instruments Measurement Studio's WaveformGraph and ScatterGraph (a stand-in, not
// the vendor's code): data sent to the graph goes to its first plot; multi-plot data goes one row (or
// column) per plot, adding plots as needed.
using System;
using System.Collections;
using NationalInstruments.UI;

namespace NationalInstruments.UI.WindowsForms
{
	public class WaveformGraph : XYGraph
	{
		public WaveformGraph()
		{
			Plots = new WaveformPlotCollection(this);
			Plots.Changed += (s, e) => Invalidate();
		}

		public WaveformPlotCollection Plots { get; private set; }

		public override IList GetPlotCollection()
		{
			return Plots;
		}

		private WaveformPlot First()
		{
			return First(Plots);
		}

		private void Done()
		{
			Invalidate();
		}

		public void PlotY(double yValue) { First().PlotY(yValue); Done(); }
		public void PlotY(double[] yData) { First().PlotY(yData); Done(); }
		public void PlotY(double[] yData, double start, double increment) { First().PlotY(yData, start, increment); Done(); }
		public void PlotY(double[] yData, DateTime start, TimeSpan increment) { First().PlotY(yData, start, increment); Done(); }
		public void PlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment) { First().PlotY(yData, startIndex, length, start, increment); Done(); }
		public void PlotY(double[] yData, int startIndex, int length, double start, double increment) { First().PlotY(yData, startIndex, length, start, increment); Done(); }
		public void PlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment, PlotDateTimePrecisionMode precisionMode) { First().PlotY(yData, startIndex, length, start, increment, precisionMode); Done(); }

		public void PlotYAppend(double yValue) { First().PlotYAppend(yValue); Done(); }
		public void PlotYAppend(double[] yData) { First().PlotYAppend(yData); Done(); }
		public void PlotYAppend(double yValue, double increment) { First().PlotYAppend(yValue, increment); Done(); }
		public void PlotYAppend(double yValue, TimeSpan increment) { First().PlotYAppend(yValue, increment); Done(); }
		public void PlotYAppend(double[] yData, double increment) { First().PlotYAppend(yData, increment); Done(); }
		public void PlotYAppend(double[] yData, TimeSpan increment) { First().PlotYAppend(yData, increment); Done(); }
		public void PlotYAppend(double[] yData, int startIndex, int length, double increment) { First().PlotYAppend(yData, startIndex, length, increment); Done(); }
		public void PlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment) { First().PlotYAppend(yData, startIndex, length, increment); Done(); }
		public void PlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment, PlotDateTimePrecisionMode precisionMode) { First().PlotYAppend(yData, startIndex, length, increment, precisionMode); Done(); }

		public void PlotYMultiple(double[,] yData) { PlotYMultiple(yData, DataOrientation.DataInRows, 0, 1); }

		public void PlotYMultiple(double[,] yData, DataOrientation orientation, double start, double increment)
		{
			for (int i = 0; i < LineCount(yData, orientation); i++)
				PlotFor(Plots, i).PlotY(Line(yData, i, orientation), start, increment);
			Done();
		}

		public void PlotYMultiple(double[,] yData, DataOrientation orientation, DateTime start, TimeSpan increment)
		{
			PlotYMultiple(yData, orientation, start.ToOADate(), increment.TotalDays);
		}

		public void PlotYMultiple(double[,] yData, DataOrientation orientation, DateTime start, TimeSpan increment, PlotDateTimePrecisionMode precisionMode)
		{
			// The precision mode is ignored by this stub, whereas Measurement Studio honours it.
			PlotYMultiple(yData, orientation, start, increment);
		}

		public void PlotYAppendMultiple(double[,] yData) { PlotYAppendMultiple(yData, DataOrientation.DataInRows, 1); }

		public void PlotYAppendMultiple(double[,] yData, DataOrientation orientation, double increment)
		{
			for (int i = 0; i < LineCount(yData, orientation); i++)
				PlotFor(Plots, i).PlotYAppend(Line(yData, i, orientation), increment);
			Done();
		}

		public void PlotYAppendMultiple(double[,] yData, DataOrientation orientation, TimeSpan increment)
		{
			PlotYAppendMultiple(yData, orientation, increment.TotalDays);
		}

		public void PlotYAppendMultiple(double[,] yData, DataOrientation orientation, TimeSpan increment, PlotDateTimePrecisionMode precisionMode)
		{
			// The precision mode is ignored by this stub, whereas Measurement Studio honours it.
			PlotYAppendMultiple(yData, orientation, increment);
		}
	}

	public class ScatterGraph : XYGraph
	{
		public ScatterGraph()
		{
			Plots = new ScatterPlotCollection(this);
			Plots.Changed += (s, e) => Invalidate();
		}

		public ScatterPlotCollection Plots { get; private set; }

		public override IList GetPlotCollection()
		{
			return Plots;
		}

		private ScatterPlot First()
		{
			return First(Plots);
		}

		public void PlotXY(double xValue, double yValue) { First().PlotXY(xValue, yValue); Invalidate(); }
		public void PlotXY(double[] xData, double[] yData) { First().PlotXY(xData, yData); Invalidate(); }
		public void PlotXY(double[] xData, double[] yData, int startIndex, int length) { First().PlotXY(xData, yData, startIndex, length); Invalidate(); }
		public void PlotXYAppend(double xValue, double yValue) { First().PlotXYAppend(xValue, yValue); Invalidate(); }
		public void PlotXYAppend(double[] xData, double[] yData) { First().PlotXYAppend(xData, yData); Invalidate(); }
		public void PlotXYAppend(double[] xData, double[] yData, int startIndex, int length) { First().PlotXYAppend(xData, yData, startIndex, length); Invalidate(); }

		/// <summary>One x array shared by every line of y data.</summary>
		private void Multiple(double[] xData, double[,] yData, DataOrientation orientation, bool append, bool swap)
		{
			for (int i = 0; i < LineCount(yData, orientation); i++)
			{
				double[] line = Line(yData, i, orientation);
				ScatterPlot plot = PlotFor(Plots, i);
				if (append)
					plot.PlotXYAppend(swap ? line : xData, swap ? xData : line);
				else
					plot.PlotXY(swap ? line : xData, swap ? xData : line);
			}
			Invalidate();
		}

		public void PlotXYMultiple(double[] xData, double[,] yData) { Multiple(xData, yData, DataOrientation.DataInRows, false, false); }
		public void PlotXYMultiple(double[] xData, double[,] yData, DataOrientation orientation) { Multiple(xData, yData, orientation, false, false); }
		public void PlotXYAppendMultiple(double[] xData, double[,] yData) { Multiple(xData, yData, DataOrientation.DataInRows, true, false); }
		public void PlotXYAppendMultiple(double[] xData, double[,] yData, DataOrientation orientation) { Multiple(xData, yData, orientation, true, false); }
		public void PlotYXMultiple(double[] yData, double[,] xData) { Multiple(yData, xData, DataOrientation.DataInRows, false, true); }
		public void PlotYXMultiple(double[] yData, double[,] xData, DataOrientation orientation) { Multiple(yData, xData, orientation, false, true); }
		public void PlotYXAppendMultiple(double[] yData, double[,] xData) { Multiple(yData, xData, DataOrientation.DataInRows, true, true); }
		public void PlotYXAppendMultiple(double[] yData, double[,] xData, DataOrientation orientation) { Multiple(yData, xData, orientation, true, true); }
	}
}

// Stand-in for National Instruments Measurement Studio cursors and annotations (a stand-in, not the
// vendor's code).
using System;

namespace NationalInstruments.UI
{
	/// <summary>A cross-hair cursor; moving it raises AfterMove with the new position.</summary>
	public class XYCursor
	{
		private double xPosition;
		private double yPosition;

		public XYCursor()
		{
		}

		public XYCursor(XYPlot plot)
		{
			Plot = plot;
		}

		public XYPlot Plot { get; set; }
		public CursorSnapMode SnapMode { get; set; }

		public double XPosition
		{
			get { return xPosition; }
			set { MoveCursor(value, yPosition); }
		}

		public double YPosition
		{
			get { return yPosition; }
			set { MoveCursor(xPosition, value); }
		}

		public event AfterMoveXYCursorEventHandler AfterMove;

		/// <summary>
		/// Moves the cursor. With SnapMode NearestPoint and a plot, it lands on the plot's data
		/// point nearest to the x position asked for.
		/// </summary>
		public void MoveCursor(double x, double y)
		{
			if (SnapMode == CursorSnapMode.NearestPoint && Plot != null)
			{
				double[] xs = Plot.GetXData();
				double[] ys = Plot.GetYData();
				int best = -1;
				for (int i = 0; i < xs.Length; i++)
					if (best < 0 || Math.Abs(xs[i] - x) < Math.Abs(xs[best] - x))
						best = i;
				if (best >= 0)
				{
					x = xs[best];
					y = ys[best];
				}
			}
			xPosition = x;
			yPosition = y;
			if (AfterMove != null)
				AfterMove(this, new AfterMoveXYCursorEventArgs(this, x, y));
		}
	}

	public abstract class Annotation
	{
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
	}

	public abstract class XYAnnotation : Annotation
	{
		/// <summary>Whether a point given in axis values falls on the annotation.</summary>
		public abstract bool HitTest(double x, double y);
	}

	/// <summary>A rectangle of axis values shown on the plot area.</summary>
	public class XYRangeAnnotation : XYAnnotation
	{
		public XYRangeAnnotation()
		{
			XRange = new Range(0, 0);
			YRange = new Range(0, 0);
		}

		public XYRangeAnnotation(Range xRange, Range yRange)
		{
			XRange = xRange;
			YRange = yRange;
		}

		public Range XRange { get; set; }
		public Range YRange { get; set; }

		public override bool HitTest(double x, double y)
		{
			return x >= Math.Min(XRange.Minimum, XRange.Maximum) && x <= Math.Max(XRange.Minimum, XRange.Maximum)
				&& y >= Math.Min(YRange.Minimum, YRange.Maximum) && y <= Math.Max(YRange.Minimum, YRange.Maximum);
		}
	}
}

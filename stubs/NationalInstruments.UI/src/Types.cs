// Stand-in for National Instruments Measurement Studio UI value types, enums, delegates and interfaces
// (a stand-in, not the vendor's code).
using System;
using System.Drawing;

namespace NationalInstruments.UI
{
	/// <summary>A closed interval of axis values.</summary>
	public class Range
	{
		public Range(double minimum, double maximum)
		{
			Minimum = minimum;
			Maximum = maximum;
		}

		public double Minimum { get; private set; }
		public double Maximum { get; private set; }
		public double Interval { get { return Maximum - Minimum; } }

		public override string ToString()
		{
			return Minimum + ".." + Maximum;
		}
	}

	/// <summary>A border style; None draws nothing.</summary>
	public class Border
	{
		private readonly string name;

		private Border(string name)
		{
			this.name = name;
		}

		public static readonly Border None = new Border("None");
		public static readonly Border Solid = new Border("Solid");
		public static readonly Border Raised = new Border("Raised");
		public static readonly Border Sunken = new Border("Sunken");

		public override string ToString()
		{
			return name;
		}
	}

	public enum ImageAlignment { Center, Stretch, Tile, TopLeft }
	public enum CaptionPosition { Top, Bottom, Left, Right }
	public enum DataOrientation { DataInRows, DataInColumns }
	public enum PlotDateTimePrecisionMode { Default, Ticks }
	public enum ImageType { Bmp, Png, Jpeg, Gif, Tiff, Emf }
	public enum ScaleType { Linear, Logarithmic }
	public enum CursorSnapMode { Floating, NearestPoint, Fixed }

	[Flags]
	public enum GraphInteractionModes
	{
		None = 0,
		ZoomX = 1,
		ZoomY = 2,
		ZoomAroundPoint = 4,
		PanX = 8,
		PanY = 16,
		DragCursor = 32,
		DragAnnotationCaption = 64,
		EditRange = 128
	}

	/// <summary>Where and on what a graph, or a part of it, is drawn.</summary>
	public class ComponentDrawArgs : EventArgs
	{
		public ComponentDrawArgs(Graphics graphics, Rectangle bounds)
		{
			Graphics = graphics;
			Bounds = bounds;
		}

		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
	}

	public class AfterMoveXYCursorEventArgs : EventArgs
	{
		public AfterMoveXYCursorEventArgs(XYCursor cursor, double xPosition, double yPosition)
		{
			Cursor = cursor;
			XPosition = xPosition;
			YPosition = yPosition;
		}

		public XYCursor Cursor { get; private set; }
		public double XPosition { get; private set; }
		public double YPosition { get; private set; }
	}

	public delegate void AfterMoveXYCursorEventHandler(object sender, AfterMoveXYCursorEventArgs e);
	public delegate void ActionEventHandler(object sender, EventArgs e);
	public delegate void AfterDrawEventHandler(object sender, ComponentDrawArgs e);
	public delegate void BeforeDrawEventHandler(object sender, ComponentDrawArgs e);
	public delegate void AfterDrawCaptionEventHandler(object sender, ComponentDrawArgs e);
	public delegate void BeforeDrawCaptionEventHandler(object sender, ComponentDrawArgs e);
	public delegate void AfterDrawXYPlotEventHandler(object sender, ComponentDrawArgs e);
	public delegate void BeforeDrawXYPlotEventHandler(object sender, ComponentDrawArgs e);
	public delegate void AfterDrawXYPointAnnotationEventHandler(object sender, ComponentDrawArgs e);
	public delegate void BeforeDrawXYPointAnnotationEventHandler(object sender, ComponentDrawArgs e);
	public delegate void AfterDrawXYRangeAnnotationEventHandler(object sender, ComponentDrawArgs e);
	public delegate void BeforeDrawXYRangeAnnotationEventHandler(object sender, ComponentDrawArgs e);
	public delegate void AfterDrawXYCursorEventHandler(object sender, ComponentDrawArgs e);
	public delegate void BeforeDrawXYCursorEventHandler(object sender, ComponentDrawArgs e);
	public delegate void XYPlotDataChangedEventHandler(object sender, EventArgs e);
	public delegate void XAxisEventHandler(object sender, EventArgs e);
	public delegate void YAxisEventHandler(object sender, EventArgs e);

	/// <summary>The size, state and visibility every Measurement Studio control has.</summary>
	public interface IControlBase
	{
		int Height { get; set; }
		bool IsDisposed { get; }
		bool Enabled { get; set; }
		bool Visible { get; set; }
		int Width { get; set; }
	}

	public interface IGraph
	{
	}

	public interface IXYGraph : IGraph
	{
	}
}

// Stand-in for National Instruments Measurement Studio's Windows Forms XY graph (a stand-in, not the
// vendor's code): a control that draws its plots, cursors and range annotations over its first axes,
// reports mouse actions on the plot area, converts between pixels and plot-area fractions ("virtual"
// coordinates, 0..1 from the bottom left), zooms and pans its axes with an undo history, and exports
// what it draws as an image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
	public abstract class XYGraph : Control, ISupportInitialize, IServiceProvider
	{
		private readonly Stack<Range[]> history = new Stack<Range[]>();

		protected XYGraph()
		{
			XAxes = new XAxisCollection { new XAxis() };
			YAxes = new YAxisCollection { new YAxis() };
			Cursors = new XYCursorCollection(this);
			Cursors.Changed += (s, e) => { if (CursorsChanged != null) CursorsChanged(this, e); Invalidate(); };
			Annotations = new XYAnnotationCollection(this);
			Annotations.Changed += (s, e) => { if (AnnotationsChanged != null) AnnotationsChanged(this, e); Invalidate(); };
			Border = Border.None;
			PlotAreaBorder = Border.Solid;
			PlotAreaColor = Color.Black;
			CaptionBackColor = SystemColors.Control;
			CaptionForeColor = SystemColors.ControlText;
			CaptionFont = SystemFonts.DefaultFont;
			SelectionColor = Color.Gray;
			ZoomFactor = 2;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public event CollectionChangeEventHandler AnnotationsChanged;
		public event CollectionChangeEventHandler CursorsChanged;
		public event MouseEventHandler PlotAreaMouseDown;
		public event MouseEventHandler PlotAreaMouseMove;
		public event MouseEventHandler PlotAreaMouseUp;

		public ImageAlignment BackgroundImageAlignment { get; set; }
		public Border Border { get; set; }
		public string Caption { get; set; } = "";
		public Color CaptionBackColor { get; set; }
		public Font CaptionFont { get; set; }
		public Color CaptionForeColor { get; set; }
		public CaptionPosition CaptionPosition { get; set; }
		public bool CaptionVisible { get; set; }
		public GraphInteractionModes InteractionMode { get; set; }
		public Border PlotAreaBorder { get; set; }
		public Color PlotAreaColor { get; set; }
		public Image PlotAreaImage { get; set; }
		public ImageAlignment PlotAreaImageAlignment { get; set; }
		public Color SelectionColor { get; set; }
		public float ZoomFactor { get; set; }
		public bool UseColorGenerator { get; set; }

		public XYAnnotationCollection Annotations { get; private set; }
		public XYCursorCollection Cursors { get; private set; }
		public XAxisCollection XAxes { get; private set; }
		public YAxisCollection YAxes { get; private set; }
		public int InteractionHistoryCount { get { return history.Count; } }

		/// <summary>The bounds inside the graph's border.</summary>
		public Rectangle InnerBounds
		{
			get { return Border == Border.None ? new Rectangle(Point.Empty, ClientSize) : Rectangle.Inflate(new Rectangle(Point.Empty, ClientSize), -2, -2); }
		}

		/// <summary>The area the plots are drawn in, leaving room for the caption and axis labels.</summary>
		public Rectangle PlotAreaBounds
		{
			get
			{
				Rectangle inner = InnerBounds;
				int top = CaptionVisible && !string.IsNullOrEmpty(Caption) ? 24 : 8;
				return new Rectangle(inner.Left + 40, inner.Top + top, Math.Max(1, inner.Width - 50), Math.Max(1, inner.Height - top - 24));
			}
		}

		/// <summary>The graph's plots, whatever their type.</summary>
		public abstract IList GetPlotCollection();

		protected IEnumerable<XYPlot> AllPlots
		{
			get { return GetPlotCollection().Cast<XYPlot>(); }
		}

		public void ClearData()
		{
			foreach (XYPlot plot in AllPlots)
				plot.ClearData();
			Invalidate();
		}

		void ISupportInitialize.BeginInit()
		{
			SuspendLayout();
		}

		void ISupportInitialize.EndInit()
		{
			ResumeLayout(false);
		}

		public new object GetService(Type serviceType)
		{
			if (serviceType.IsInstanceOfType(this))
				return this;
			return base.GetService(serviceType);
		}

		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		// Coordinates

		public PointF PointToVirtual(Point point)
		{
			Rectangle area = PlotAreaBounds;
			return new PointF((float)(point.X - area.Left) / area.Width, (float)(area.Bottom - point.Y) / area.Height);
		}

		public Point VirtualToPoint(PointF point)
		{
			Rectangle area = PlotAreaBounds;
			return new Point((int)Math.Round(area.Left + point.X * area.Width), (int)Math.Round(area.Bottom - point.Y * area.Height));
		}

		public RectangleF RectangleToVirtual(Rectangle rectangle)
		{
			PointF a = PointToVirtual(new Point(rectangle.Left, rectangle.Bottom));
			PointF b = PointToVirtual(new Point(rectangle.Right, rectangle.Top));
			return RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y);
		}

		public Rectangle VirtualToRectangle(RectangleF rectangle)
		{
			Point a = VirtualToPoint(new PointF(rectangle.Left, rectangle.Bottom));
			Point b = VirtualToPoint(new PointF(rectangle.Right, rectangle.Top));
			return Rectangle.FromLTRB(a.X, a.Y, b.X, b.Y);
		}

		private PointF ValueToVirtual(double x, double y)
		{
			return new PointF((float)XAxes[0].ValueToFraction(x), (float)YAxes[0].ValueToFraction(y));
		}

		/// <summary>The annotation under a pixel of the graph, or null.</summary>
		public XYAnnotation GetAnnotationAt(int x, int y)
		{
			PointF v = PointToVirtual(new Point(x, y));
			double xValue = XAxes[0].FractionToValue(v.X);
			double yValue = YAxes[0].FractionToValue(v.Y);
			for (int i = Annotations.Count - 1; i >= 0; i--)
				if (Annotations[i].Visible && Annotations[i].HitTest(xValue, yValue))
					return Annotations[i];
			return null;
		}

		// Zoom and pan

		private void Remember()
		{
			history.Push(new[] { XAxes[0].Range, YAxes[0].Range });
		}

		private void SetVirtualView(double left, double bottom, double right, double top)
		{
			Remember();
			XAxis x = XAxes[0];
			YAxis y = YAxes[0];
			Range xRange = new Range(x.FractionToValue(left), x.FractionToValue(right));
			Range yRange = new Range(y.FractionToValue(bottom), y.FractionToValue(top));
			x.Range = xRange;
			y.Range = yRange;
			Invalidate();
		}

		public void ZoomXY(float x, float y, float width, float height)
		{
			SetVirtualView(x, y, x + width, y + height);
		}

		public void ZoomXY(RectangleF virtualRectangle)
		{
			ZoomXY(virtualRectangle.X, virtualRectangle.Y, virtualRectangle.Width, virtualRectangle.Height);
		}

		/// <summary>Zooms to a rectangle given in axis values.</summary>
		public void ZoomXY(XYPlot plot, double x, double y, double width, double height)
		{
			Remember();
			XAxes[0].Range = new Range(x, x + width);
			YAxes[0].Range = new Range(y, y + height);
			Invalidate();
		}

		public void ZoomAroundPoint(float factor)
		{
			ZoomAroundPoint(factor, new PointF(0.5f, 0.5f));
		}

		public void ZoomAroundPoint(float factor, float x, float y)
		{
			ZoomAroundPoint(factor, new PointF(x, y));
		}

		/// <summary>Shrinks the view by the factor (enlarges it for a factor below 1) around a virtual point.</summary>
		public void ZoomAroundPoint(float factor, PointF point)
		{
			SetVirtualView(point.X - point.X / factor, point.Y - point.Y / factor, point.X + (1 - point.X) / factor, point.Y + (1 - point.Y) / factor);
		}

		public void ZoomAroundPoint(float factor, XYPlot plot, double x, double y)
		{
			ZoomAroundPoint(factor, ValueToVirtual(x, y));
		}

		/// <summary>Moves the view by fractions of the plot area.</summary>
		public void PanXY(float x, float y)
		{
			SetVirtualView(x, y, 1 + x, 1 + y);
		}

		public void UndoZoomPan()
		{
			if (history.Count == 0)
				return;
			Range[] ranges = history.Pop();
			XAxes[0].Range = ranges[0];
			YAxes[0].Range = ranges[1];
			Invalidate();
		}

		public void ResetZoomPan()
		{
			Range[] first = null;
			while (history.Count > 0)
				first = history.Pop();
			if (first != null)
			{
				XAxes[0].Range = first[0];
				YAxes[0].Range = first[1];
			}
			Invalidate();
		}

		// Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only the plot-area events are raised here: InteractionMode is never acted on, so no
			// zooming, panning or cursor dragging happens, which the Measurement Studio graph does
			// on its own.
			base.OnMouseDown(e);
			if (PlotAreaBounds.Contains(e.Location) && PlotAreaMouseDown != null)
				PlotAreaMouseDown(this, e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (PlotAreaBounds.Contains(e.Location) && PlotAreaMouseMove != null)
				PlotAreaMouseMove(this, e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (PlotAreaBounds.Contains(e.Location) && PlotAreaMouseUp != null)
				PlotAreaMouseUp(this, e);
		}

		// Drawing

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(new ComponentDrawArgs(e.Graphics, new Rectangle(Point.Empty, ClientSize)));
		}

		/// <summary>Draws the whole graph.</summary>
		public void Draw(ComponentDrawArgs args)
		{
			Graphics g = args.Graphics;
			g.TranslateTransform(args.Bounds.X, args.Bounds.Y);
			g.Clear(BackColor);
			if (Border != Border.None)
				ControlPaint.DrawBorder3D(g, new Rectangle(Point.Empty, ClientSize));
			if (CaptionVisible && !string.IsNullOrEmpty(Caption))
				using (Brush back = new SolidBrush(CaptionBackColor))
				using (Brush fore = new SolidBrush(CaptionForeColor))
				{
					Rectangle inner = InnerBounds;
					g.FillRectangle(back, inner.Left, inner.Top, inner.Width, 20);
					g.DrawString(Caption, CaptionFont, fore, inner.Left + 4, inner.Top + 2);
				}
			DrawPlotAreaImage(args);
			DrawGridLines(args);
			DrawOriginLines(args);
			DrawPlotAreaComponents(args);
			// Each axis gets only its minimum and maximum as labels, unlike Measurement Studio,
			// which labels the axis divisions.
			using (Brush text = new SolidBrush(ForeColor))
			{
				Rectangle area = PlotAreaBounds;
				g.DrawString(YAxes[0].Range.Maximum.ToString("G4"), Font, text, 2, area.Top);
				g.DrawString(YAxes[0].Range.Minimum.ToString("G4"), Font, text, 2, area.Bottom - 12);
				g.DrawString(XAxes[0].Range.Minimum.ToString("G4"), Font, text, area.Left, area.Bottom + 4);
				g.DrawString(XAxes[0].Range.Maximum.ToString("G4"), Font, text, area.Right - 30, area.Bottom + 4);
			}
			g.TranslateTransform(-args.Bounds.X, -args.Bounds.Y);
		}

		/// <summary>Fills the plot area with its colour and image and draws its border.</summary>
		public void DrawPlotAreaImage(ComponentDrawArgs args)
		{
			Rectangle area = PlotAreaBounds;
			using (Brush brush = new SolidBrush(PlotAreaColor))
				args.Graphics.FillRectangle(brush, area);
			if (PlotAreaImage != null)
				args.Graphics.DrawImage(PlotAreaImage, area);
			if (PlotAreaBorder != Border.None)
				args.Graphics.DrawRectangle(Pens.Gray, area);
		}

		/// <summary>Draws a grid of ten divisions over the plot area.</summary>
		public void DrawGridLines(ComponentDrawArgs args)
		{
			// Always ten fixed divisions, whatever the axes' division settings, unlike Measurement
			// Studio, whose grid follows each axis's divisions.
			Rectangle area = PlotAreaBounds;
			using (Pen pen = new Pen(Color.FromArgb(64, 64, 64)))
				for (int i = 1; i < 10; i++)
				{
					int x = area.Left + area.Width * i / 10;
					int y = area.Top + area.Height * i / 10;
					args.Graphics.DrawLine(pen, x, area.Top, x, area.Bottom);
					args.Graphics.DrawLine(pen, area.Left, y, area.Right, y);
				}
		}

		/// <summary>Draws the x = 0 and y = 0 lines where they fall inside the axes' ranges.</summary>
		public void DrawOriginLines(ComponentDrawArgs args)
		{
			Rectangle area = PlotAreaBounds;
			double fx = XAxes[0].ScaleType == ScaleType.Linear ? XAxes[0].ValueToFraction(0) : -1;
			double fy = YAxes[0].ScaleType == ScaleType.Linear ? YAxes[0].ValueToFraction(0) : -1;
			if (fx > 0 && fx < 1)
			{
				Point p = VirtualToPoint(new PointF((float)fx, 0));
				args.Graphics.DrawLine(Pens.DimGray, p.X, area.Top, p.X, area.Bottom);
			}
			if (fy > 0 && fy < 1)
			{
				Point p = VirtualToPoint(new PointF(0, (float)fy));
				args.Graphics.DrawLine(Pens.DimGray, area.Left, p.Y, area.Right, p.Y);
			}
		}

		/// <summary>Draws the plots, range annotations and cursors, clipped to the plot area.</summary>
		public void DrawPlotAreaComponents(ComponentDrawArgs args)
		{
			Graphics g = args.Graphics;
			Rectangle area = PlotAreaBounds;
			Region clip = g.Clip;
			g.SetClip(new Rectangle(area.X + args.Bounds.X, area.Y + args.Bounds.Y, area.Width, area.Height));
			foreach (XYAnnotation annotation in Annotations)
			{
				XYRangeAnnotation range = annotation as XYRangeAnnotation;
				if (range == null || !range.Visible)
					continue;
				Point a = VirtualToPoint(ValueToVirtual(range.XRange.Minimum, range.YRange.Minimum));
				Point b = VirtualToPoint(ValueToVirtual(range.XRange.Maximum, range.YRange.Maximum));
				Rectangle r = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
				using (Brush brush = new SolidBrush(Color.FromArgb(80, SelectionColor)))
					g.FillRectangle(brush, r);
				if (!string.IsNullOrEmpty(range.Caption))
					g.DrawString(range.Caption, Font, Brushes.White, r.Left, r.Top);
			}
			foreach (XYPlot plot in AllPlots)
			{
				if (!plot.Visible)
					continue;
				double[] xs = plot.GetXData();
				double[] ys = plot.GetYData();
				List<PointF> points = new List<PointF>();
				for (int i = 0; i < xs.Length; i++)
				{
					Point p = VirtualToPoint(ValueToVirtual(xs[i], ys[i]));
					points.Add(p);
				}
				using (Pen pen = new Pen(plot.LineColor))
				{
					if (points.Count > 1)
						g.DrawLines(pen, points.ToArray());
					else if (points.Count == 1)
						g.DrawRectangle(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
				}
			}
			foreach (XYCursor cursor in Cursors)
			{
				Point p = VirtualToPoint(ValueToVirtual(cursor.XPosition, cursor.YPosition));
				g.DrawLine(Pens.Yellow, p.X, area.Top, p.X, area.Bottom);
				g.DrawLine(Pens.Yellow, area.Left, p.Y, area.Right, p.Y);
			}
			g.Clip = clip;
		}

		// Export

		public Image ToImage()
		{
			return ToImage(ClientSize);
		}

		/// <summary>Draws the graph, at the given size, into a new bitmap.</summary>
		public Image ToImage(Size size)
		{
			Size old = ClientSize;
			Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			ClientSize = size;
			try
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					Draw(new ComponentDrawArgs(g, new Rectangle(Point.Empty, size)));
			}
			finally
			{
				ClientSize = old;
			}
			return bitmap;
		}

		public void ToStream(Stream stream, ImageType type)
		{
			ToStream(stream, type, ClientSize);
		}

		public void ToStream(Stream stream, ImageType type, Size size)
		{
			using (Image image = ToImage(size))
				image.Save(stream, Format(type));
		}

		public void ToFile(string fileName, ImageType type)
		{
			ToFile(fileName, type, ClientSize);
		}

		public void ToFile(string fileName, ImageType type, Size size)
		{
			using (Image image = ToImage(size))
				image.Save(fileName, Format(type));
		}

		private static ImageFormat Format(ImageType type)
		{
			switch (type)
			{
				case ImageType.Bmp: return ImageFormat.Bmp;
				case ImageType.Jpeg: return ImageFormat.Jpeg;
				case ImageType.Gif: return ImageFormat.Gif;
				case ImageType.Tiff: return ImageFormat.Tiff;
				case ImageType.Emf: return ImageFormat.Emf;
				default: return ImageFormat.Png;
			}
		}

		/// <summary>The plot for data sent to the graph itself: the first one, made if there is none.</summary>
		protected static T First<T>(IList<T> plots) where T : XYPlot, new()
		{
			if (plots.Count == 0)
				plots.Add(new T());
			return plots[0];
		}

		/// <summary>The row (or column) of a 2-D array.</summary>
		protected static double[] Line(double[,] data, int index, DataOrientation orientation)
		{
			bool rows = orientation == DataOrientation.DataInRows;
			double[] line = new double[data.GetLength(rows ? 1 : 0)];
			for (int i = 0; i < line.Length; i++)
				line[i] = rows ? data[index, i] : data[i, index];
			return line;
		}

		protected static int LineCount(double[,] data, DataOrientation orientation)
		{
			return data.GetLength(orientation == DataOrientation.DataInRows ? 0 : 1);
		}

		/// <summary>The plot for line i of multi-plot data, made if the collection is short.</summary>
		protected static T PlotFor<T>(IList<T> plots, int index) where T : XYPlot, new()
		{
			while (plots.Count <= index)
				plots.Add(new T());
			return plots[index];
		}
	}
}

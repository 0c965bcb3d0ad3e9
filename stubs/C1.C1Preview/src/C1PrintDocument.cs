// Stand-in for ComponentOne's C1PrintDocument (a stand-in, not the vendor's code). Objects given to
// RenderBlock flow down the page body and break to a new page when the body is full; objects given to
// RenderDirect sit where they are put on the current page. Every object rendered joins Body.Children
// with its Location set. Lengths are in inches. Pages can be drawn, printed, exported (HTML, RTF, PDF:
// text and tables), saved and loaded.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using C1.C1Preview.Export;

[assembly: InternalsVisibleTo("C1.Win.C1Preview")]

namespace C1.C1Preview
{
	public class C1PrintDocument : IDisposable
	{
		private readonly PageLayouts pageLayouts = new PageLayouts { Default = new PageLayout() };
		private Bitmap measureBitmap;
		private Graphics creationGraphics;
		private double flowY;

		public C1PrintDocument()
		{
			Body = new RenderArea();
			Body.Document = this;
			Pages = new C1PageCollection();
			Tags = new TagCollection();
			DefaultUnit = UnitTypeEnum.Inch;
			ResolvedUnit = UnitTypeEnum.Inch;
		}

		public event PageEventHandler PageAdded;

		public RenderArea Body { get; private set; }
		public C1PageCollection Pages { get; private set; }
		public TagCollection Tags { get; private set; }
		public UnitTypeEnum DefaultUnit { get; set; }
		public UnitTypeEnum ResolvedUnit { get; set; }
		public bool AllowNonReflowableDocs { get; set; }
		public bool IsGenerating { get; private set; }
		public PageLayouts PageLayouts { get { return pageLayouts; } }

		public PageLayout PageLayout
		{
			get { return pageLayouts.Default ?? (pageLayouts.Default = new PageLayout()); }
			set { pageLayouts.Default = value; }
		}

		/// <summary>The layout of the page being generated.</summary>
		public PageLayout CurrentPageLayout
		{
			get { return PageLayout; }
		}

		/// <summary>The last page made (a first page before any is).</summary>
		public C1Page CurrentPage
		{
			get { return Pages.Count > 0 ? Pages[Pages.Count - 1] : new C1Page(this, 0); }
		}

		/// <summary>A screen graphics for measuring text.</summary>
		public Graphics CreationGraphics
		{
			get
			{
				if (creationGraphics == null)
				{
					measureBitmap = new Bitmap(1, 1);
					creationGraphics = Graphics.FromImage(measureBitmap);
				}
				return creationGraphics;
			}
		}

		private C1PageSettings Settings { get { return PageLayout.PageSettings; } }
		private double Left { get { return Settings.LeftMargin.ConvertUnit(UnitTypeEnum.Inch); } }
		private double Top { get { return Settings.TopMargin.ConvertUnit(UnitTypeEnum.Inch); } }
		private double HeaderHeight { get { return PageLayout.PageHeader == null ? 0 : PageLayout.PageHeader.Location.Height; } }
		private double FooterHeight { get { return PageLayout.PageFooter == null ? 0 : PageLayout.PageFooter.Location.Height; } }
		private double BodyTop { get { return Top + HeaderHeight; } }

		private double BodyHeight
		{
			get { return Settings.PageHeightInches - Top - Settings.BottomMargin.ConvertUnit(UnitTypeEnum.Inch) - HeaderHeight - FooterHeight; }
		}

		public double AvailableBlockFlowWidth
		{
			get { return Settings.PageWidthInches - Left - Settings.RightMargin.ConvertUnit(UnitTypeEnum.Inch); }
		}

		/// <summary>The height left for flowing content on the current page.</summary>
		public double AvailableBlockFlowHeight
		{
			get { return Math.Max(0, BodyHeight - flowY); }
		}

		// Generation

		public void StartDoc()
		{
			Body.Children.Clear();
			Pages.Clear();
			IsGenerating = true;
			AddPage();
		}

		public void NewPage()
		{
			AddPage();
		}

		public void EndDoc()
		{
			IsGenerating = false;
		}

		private void AddPage()
		{
			flowY = 0;
			LayOutPageParts(PageLayout);
			C1Page page = new C1Page(this, Pages.Count);
			Pages.Add(page);
			if (PageAdded != null)
				PageAdded(this, new PageEventArgs(page));
		}

		private void LayOutPageParts(PageLayout layout)
		{
			double width = AvailableBlockFlowWidth;
			if (layout.PageHeader != null)
				Place(layout.PageHeader, Left, Top, width, Measure(layout.PageHeader, width), -1);
			if (layout.PageFooter != null)
			{
				double h = Measure(layout.PageFooter, width);
				Place(layout.PageFooter, Left, layout.PageSettings.PageHeightInches - layout.PageSettings.BottomMargin.ConvertUnit(UnitTypeEnum.Inch) - h, width, h, -1);
			}
		}

		private static void Place(RenderObject obj, double x, double y, double w, double h, int page)
		{
			obj.Location = new RenderObjectLocation { X = x, Y = y, Width = w, Height = h, PageIndex = page };
		}

		private void EnsurePage()
		{
			if (Pages.Count == 0)
				AddPage();
		}

		private double WidthOf(RenderObject obj, double available)
		{
			return obj.Width.IsAuto ? available : obj.Width.ToInches(obj.Style.FontSize, available);
		}

		/// <summary>Adds the object to the flow, on a new page if it does not fit on this one.</summary>
		public void RenderBlock(RenderObject obj)
		{
			EnsurePage();
			double w = WidthOf(obj, AvailableBlockFlowWidth);
			double h = Measure(obj, w);
			if (flowY > 0 && flowY + h > BodyHeight)
				AddPage();
			Place(obj, Left, BodyTop + flowY, w, h, Pages.Count - 1);
			flowY += h;
			Body.Children.Add(obj);
		}

		/// <summary>Puts the object at a position of the current page, outside the flow.</summary>
		public void RenderDirect(Unit x, Unit y, RenderObject obj)
		{
			EnsurePage();
			double left = x.ToInches(obj.Style.FontSize, Settings.PageWidthInches);
			double top = y.ToInches(obj.Style.FontSize, Settings.PageHeightInches);
			double w = WidthOf(obj, Math.Max(0.1, Settings.PageWidthInches - Settings.RightMargin.ConvertUnit(UnitTypeEnum.Inch) - left));
			Place(obj, left, top, w, Measure(obj, w), Pages.Count - 1);
			Body.Children.Add(obj);
		}

		public void RenderDirectImage(Unit left, Unit top, Image image, Unit width, Unit height, ImageAlign align)
		{
			RenderDirect(left, top, new RenderImage(image, align) { Width = width, Height = height });
		}

		public void RenderDirectLine(Unit x1, Unit y1, Unit x2, Unit y2, LineDef line)
		{
			double ax = x1.ConvertUnit(UnitTypeEnum.Inch), ay = y1.ConvertUnit(UnitTypeEnum.Inch);
			RenderDirect(ax, ay, new RenderLine(x2.ConvertUnit(UnitTypeEnum.Inch) - ax, y2.ConvertUnit(UnitTypeEnum.Inch) - ay, line));
		}

		public void RenderDirectRectangle(Unit left, Unit top, Unit width, Unit height, LineDef line, Brush brush)
		{
			RenderDirect(left, top, new RenderRectangle(width, height, line) { Brush = brush });
		}

		/// <summary>Moves the flow position down (or up) by the given length.</summary>
		public void AdvanceBlockFlow(Unit delta)
		{
			EnsurePage();
			flowY = Math.Max(0, flowY + delta.ConvertUnit(UnitTypeEnum.Inch));
		}

		// Measuring

		private double Vertical(Style style, double width)
		{
			return style.Spacing.Top.ToInches(style.FontSize, width) + style.Spacing.Bottom.ToInches(style.FontSize, width)
				+ style.Padding.Top.ToInches(style.FontSize, width) + style.Padding.Bottom.ToInches(style.FontSize, width);
		}

		internal double TextHeight(string text, Style style, double width)
		{
			using (Font font = style.Font)
			{
				float dpi = CreationGraphics.DpiY;
				int widthPixels = style.WordWrap ? Math.Max(1, (int)(width * CreationGraphics.DpiX)) : int.MaxValue;
				SizeF size = CreationGraphics.MeasureString(string.IsNullOrEmpty(text) ? " " : text, font, widthPixels);
				return size.Height / dpi;
			}
		}

		/// <summary>The height, in inches, the object takes at the given width.</summary>
		internal double Measure(RenderObject obj, double width)
		{
			if (!obj.Height.IsAuto)
				return obj.Height.ToInches(obj.Style.FontSize, BodyHeight);
			double height = Vertical(obj.Style, width);
			RenderText text = obj as RenderText;
			RenderTable table = obj as RenderTable;
			if (text != null)
				height += TextHeight(text.Text, text.Style, width);
			else if (table != null)
				height += RowHeights(table, ColumnWidths(table, width)).Sum();
			foreach (RenderObject child in obj.Children)
				height += Measure(child, WidthOf(child, width));
			return height;
		}

		internal double[] ColumnWidths(RenderTable table, double width)
		{
			int count = table.Cols.Count;
			double[] widths = new double[count];
			double fixedSum = 0;
			int autos = 0;
			for (int c = 0; c < count; c++)
			{
				if (table.Cols[c].Width.IsAuto)
					autos++;
				else
					fixedSum += widths[c] = table.Cols[c].Width.ToInches(table.Style.FontSize, width);
			}
			double share = autos == 0 ? 0 : Math.Max(0, width - fixedSum) / autos;
			for (int c = 0; c < count; c++)
				if (table.Cols[c].Width.IsAuto)
					widths[c] = share;
			return widths;
		}

		internal double[] RowHeights(RenderTable table, double[] widths)
		{
			double[] heights = new double[table.Rows.Count];
			for (int r = 0; r < heights.Length; r++)
				for (int c = 0; c < widths.Length; c++)
				{
					TableCell cell = table.Cells.Find(r, c);
					if (cell == null)
						continue;
					double h = cell.RenderObject != null ? Measure(cell.RenderObject, widths[c]) : TextHeight(cell.Text, cell.Style, widths[c]);
					heights[r] = Math.Max(heights[r], h);
				}
			return heights;
		}

		// Output

		/// <summary>Prints every page on the default printer.</summary>
		public void Print()
		{
			Print(new PrinterSettings(), OutputRange.All, false);
		}

		public void Print(PrinterSettings printerSettings, OutputRange range)
		{
			Print(printerSettings, range, false);
		}

		/// <summary>
		/// showProgress is ignored here. C1PrintDocument shows a progress dialog while printing
		/// when it is true.
		/// </summary>
		public void Print(PrinterSettings printerSettings, OutputRange range, bool showProgress)
		{
			List<int> pages = Enumerable.Range(0, Pages.Count).Where(range.Contains).ToList();
			int next = 0;
			using (PrintDocument print = new PrintDocument())
			{
				print.PrinterSettings = printerSettings;
				print.PrintPage += (s, e) =>
				{
					e.Graphics.PageUnit = GraphicsUnit.Display;
					e.Graphics.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
					DrawPage(e.Graphics, pages[next], 100);
					e.HasMorePages = ++next < pages.Count;
				};
				if (pages.Count > 0)
					print.Print();
			}
		}

		public void Export(string fileName, ExportProvider exportProvider, OutputRange range, bool showOptions)
		{
			// showOptions is ignored here. C1PrintDocument shows the export options dialog first
			// when it is true.
			exportProvider.Export(this, fileName, range);
		}

		public void Save(string fileName, C1DocumentFormatEnum format)
		{
			// The format argument is not used here. C1PrintDocument saves in the format given.
			DocumentFile.Save(this, fileName);
		}

		public void Load(string fileName)
		{
			Body.Children.Clear();
			Pages.Clear();
			int pageCount = DocumentFile.Load(this, fileName);
			for (int i = 0; i < pageCount; i++)
				Pages.Add(new C1Page(this, i));
		}

		internal void AddLoaded(RenderObject obj, RenderObjectLocation location)
		{
			Body.Children.Add(obj);
			obj.Location = location;
		}

		/// <summary>The objects on a page, in reading order.</summary>
		internal IEnumerable<RenderObject> ObjectsOn(int pageIndex)
		{
			return Body.Children.Where(o => o.Location.PageIndex == pageIndex && o.Visibility == VisibilityEnum.Visible)
				.OrderBy(o => o.Location.Y).ThenBy(o => o.Location.X);
		}

		internal PageLayout LayoutOf(int pageIndex)
		{
			return pageIndex == Pages.Count - 1 && PageLayouts.LastPage != null && PageLayouts.LastPage.PageFooter != null ? PageLayouts.LastPage : PageLayout;
		}

		internal string Fields(string text, int pageIndex)
		{
			return (text ?? "").Replace("[PageNo]", (pageIndex + 1).ToString()).Replace("[PageCount]", Pages.Count.ToString());
		}

		/// <summary>Draws a page at the given resolution (pixels per inch), from the graphics origin.</summary>
		internal void DrawPage(Graphics g, int pageIndex, float dpi)
		{
			g.FillRectangle(Brushes.White, 0, 0, (float)(Settings.PageWidthInches * dpi), (float)(Settings.PageHeightInches * dpi));
			PageLayout layout = LayoutOf(pageIndex);
			if (PageLayout.PageHeader != null)
				Draw(g, PageLayout.PageHeader, PageLayout.PageHeader.Location, pageIndex, dpi);
			if (layout.PageFooter != null)
			{
				RenderObjectLocation at = layout.PageFooter.Location;
				if (at.Height == 0)
				{
					double h = Measure(layout.PageFooter, AvailableBlockFlowWidth);
					at = new RenderObjectLocation { X = Left, Y = Settings.PageHeightInches - Settings.BottomMargin.ConvertUnit(UnitTypeEnum.Inch) - h, Width = AvailableBlockFlowWidth, Height = h };
				}
				Draw(g, layout.PageFooter, at, pageIndex, dpi);
			}
			foreach (RenderObject obj in ObjectsOn(pageIndex))
				Draw(g, obj, obj.Location, pageIndex, dpi);
		}

		private void Draw(Graphics g, RenderObject obj, RenderObjectLocation at, int pageIndex, float dpi)
		{
			if (obj.Visibility != VisibilityEnum.Visible)
				return;
			RectangleF r = new RectangleF((float)(at.X * dpi), (float)(at.Y * dpi), (float)(at.Width * dpi), (float)(at.Height * dpi));
			Style style = obj.Style;
			if (style.BackColor.A > 0)
				using (Brush back = new SolidBrush(style.BackColor))
					g.FillRectangle(back, r);
			DrawBorders(g, style.Borders, r, dpi);
			float spaceTop = (float)(style.Spacing.Top.ToInches(style.FontSize, at.Width) * dpi);
			RenderText text = obj as RenderText;
			RenderTable table = obj as RenderTable;
			RenderRectangle rectangle = obj as RenderRectangle;
			RenderEllipse ellipse = obj as RenderEllipse;
			RenderLine line = obj as RenderLine;
			RenderImage image = obj as RenderImage;
			if (text != null)
				DrawText(g, Fields(text.Text, pageIndex), style, new RectangleF(r.X, r.Y + spaceTop, r.Width, r.Height - spaceTop));
			else if (table != null)
				DrawTable(g, table, r, pageIndex, dpi);
			else if (rectangle != null)
			{
				if (rectangle.Brush != null)
					g.FillRectangle(rectangle.Brush, r);
				using (Pen pen = rectangle.Line.CreatePen(dpi))
					g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
			}
			else if (ellipse != null)
				using (Pen pen = LineDef.Default.CreatePen(dpi))
					g.DrawEllipse(pen, r);
			else if (line != null)
				using (Pen pen = line.Line.CreatePen(dpi))
					g.DrawLine(pen, r.X, r.Y, (float)((at.X + line.Dx) * dpi), (float)((at.Y + line.Dy) * dpi));
			else if (image != null && image.Image != null)
				g.DrawImage(image.Image, r);
			double y = at.Y + spaceTop / dpi;
			foreach (RenderObject child in obj.Children)
			{
				double w = WidthOf(child, at.Width);
				double h = Measure(child, w);
				Draw(g, child, new RenderObjectLocation { X = at.X, Y = y, Width = w, Height = h }, pageIndex, dpi);
				y += h;
			}
		}

		private void DrawTable(Graphics g, RenderTable table, RectangleF r, int pageIndex, float dpi)
		{
			double[] widths = ColumnWidths(table, r.Width / dpi);
			double[] heights = RowHeights(table, widths);
			GridLines grid = table.Style.GridLines;
			float y = r.Y;
			for (int row = 0; row < heights.Length; row++)
			{
				float x = r.X;
				float h = (float)(heights[row] * dpi);
				for (int c = 0; c < widths.Length; c++)
				{
					float w = (float)(widths[c] * dpi);
					RectangleF cellRect = new RectangleF(x, y, w, h);
					TableCell cell = table.Cells.Find(row, c);
					if (cell != null)
					{
						if (cell.RenderObject != null)
							Draw(g, cell.RenderObject, new RenderObjectLocation { X = x / dpi, Y = y / dpi, Width = widths[c], Height = heights[row] }, pageIndex, dpi);
						else
							DrawText(g, Fields(cell.Text, pageIndex), cell.Style, cellRect);
					}
					DrawBorders(g, table.Cols[c].Style.Borders, cellRect, dpi);
					DrawBorders(g, grid, cellRect, dpi);
					x += w;
				}
				y += h;
			}
		}

		private static void DrawBorders(Graphics g, Borders borders, RectangleF r, float dpi)
		{
			if (borders.Top != null) using (Pen p = borders.Top.CreatePen(dpi)) g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
			if (borders.Bottom != null) using (Pen p = borders.Bottom.CreatePen(dpi)) g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
			if (borders.Left != null) using (Pen p = borders.Left.CreatePen(dpi)) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom);
			if (borders.Right != null) using (Pen p = borders.Right.CreatePen(dpi)) g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom);
		}

		private static void DrawText(Graphics g, string text, Style style, RectangleF r)
		{
			using (Font font = style.Font)
			using (Brush brush = new SolidBrush(style.TextColor.A == 0 ? Color.Black : style.TextColor))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = style.TextAlignHorz == AlignHorzEnum.Center ? StringAlignment.Center : style.TextAlignHorz == AlignHorzEnum.Right ? StringAlignment.Far : StringAlignment.Near;
				if (!style.WordWrap)
					format.FormatFlags |= StringFormatFlags.NoWrap;
				g.DrawString(text ?? "", font, brush, r, format);
			}
		}

		public void Dispose()
		{
			if (creationGraphics != null)
			{
				creationGraphics.Dispose();
				measureBitmap.Dispose();
				creationGraphics = null;
			}
		}
	}
}

// Stand-in for ComponentOne's C1PrintPreviewControl (a stand-in, not the vendor's code): a tool bar
// (navigation, zoom, hand tool and other groups), a navigation panel, and a pane that shows the pages of
// its document one under the other at the zoom factor.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.C1Preview;

namespace C1.Win.C1Preview
{
	public enum MouseModeEnum { Default, Hand, Select, Zoom }

	public class C1PrintPreviewControl : UserControl
	{
		public C1PrintPreviewControl()
		{
			PreviewPane = new C1PreviewPane { Dock = DockStyle.Fill };
			PreviewNavigationPanel = new Panel { Dock = DockStyle.Left, Width = 120 };
			ToolBars = new PreviewToolBars(this);
			Controls.Add(PreviewPane);
			Controls.Add(PreviewNavigationPanel);
			Controls.Add(ToolBars.Strip);
			PreviewPane.PageChanged += (s, e) => ToolBars.Navigation.PageNo.Text = (PreviewPane.StartPageIndex + 1).ToString();
			PreviewPane.ZoomChanged += (s, e) => ToolBars.Zoom.ZoomFactor.Text = Math.Round(PreviewPane.ZoomFactor * 100).ToString(CultureInfo.CurrentCulture) + CultureInfo.CurrentCulture.NumberFormat.PercentSymbol;
		}

		public C1PrintDocument Document
		{
			get { return PreviewPane.Document; }
			set { PreviewPane.Document = value; }
		}

		public C1PreviewPane PreviewPane { get; private set; }
		public Panel PreviewNavigationPanel { get; private set; }
		public PreviewToolBars ToolBars { get; private set; }
	}

	public class C1PreviewPane : Control
	{
		private const int Gap = 8;
		private C1PrintDocument document;
		private double zoomFactor = 1;
		private int startPageIndex;
		private Point dragFrom;

		public C1PreviewPane()
		{
			BackColor = Color.DarkGray;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		internal event EventHandler PageChanged;
		internal event EventHandler ZoomChanged;

		public MouseModeEnum MouseMode { get; set; }

		public C1PrintDocument Document
		{
			get { return document; }
			set { document = value; StartPageIndex = 0; Invalidate(); }
		}

		public double ZoomFactor
		{
			get { return zoomFactor; }
			set
			{
				zoomFactor = Math.Max(0.05, value);
				if (ZoomChanged != null) ZoomChanged(this, EventArgs.Empty);
				Invalidate();
			}
		}

		/// <summary>The index of the page shown at the top of the pane.</summary>
		public int StartPageIndex
		{
			get { return startPageIndex; }
			set
			{
				int count = document == null ? 0 : document.Pages.Count;
				startPageIndex = Math.Max(0, Math.Min(value, count - 1));
				if (PageChanged != null) PageChanged(this, EventArgs.Empty);
				Invalidate();
			}
		}

		private float Dpi { get { return (float)(96 * zoomFactor); } }

		private SizeF PageSize
		{
			get
			{
				C1PageSettings s = document.PageLayout.PageSettings;
				double w = (s.Landscape ? s.Height : s.Width).ConvertUnit(UnitTypeEnum.Inch);
				double h = (s.Landscape ? s.Width : s.Height).ConvertUnit(UnitTypeEnum.Inch);
				return new SizeF((float)(w * Dpi), (float)(h * Dpi));
			}
		}

		/// <summary>
		/// The page under a point of the pane, and the point on that page in document pixels
		/// (96 per inch, not zoomed).
		/// </summary>
		public void ClientToDocument(Point point, out int pageIndex, out PointF position)
		{
			pageIndex = startPageIndex;
			position = PointF.Empty;
			if (document == null)
				return;
			SizeF page = PageSize;
			float y = point.Y - Gap;
			int offset = (int)Math.Floor(y / (page.Height + Gap));
			pageIndex = Math.Max(0, Math.Min(document.Pages.Count - 1, startPageIndex + Math.Max(0, offset)));
			y -= Math.Max(0, offset) * (page.Height + Gap);
			position = new PointF((float)((point.X - Gap) / zoomFactor), (float)(y / zoomFactor));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (document == null)
				return;
			SizeF page = PageSize;
			float top = Gap;
			for (int i = startPageIndex; i < document.Pages.Count && top < ClientSize.Height; i++)
			{
				e.Graphics.TranslateTransform(Gap, top);
				e.Graphics.ScaleTransform((float)zoomFactor * 96 / e.Graphics.DpiX, (float)zoomFactor * 96 / e.Graphics.DpiY);
				document.DrawPage(e.Graphics, i, e.Graphics.DpiX);
				e.Graphics.ResetTransform();
				e.Graphics.DrawRectangle(Pens.Black, Gap, top, page.Width, page.Height);
				top += page.Height + Gap;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragFrom = e.Location;
		}

		/// <summary>With the hand tool, dragging up or down by a page height turns the page.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (MouseMode != MouseModeEnum.Hand || e.Button != MouseButtons.Left || document == null)
				return;
			float pageHeight = PageSize.Height;
			if (Math.Abs(e.Y - dragFrom.Y) > pageHeight / 2)
			{
				StartPageIndex += e.Y < dragFrom.Y ? 1 : -1;
				dragFrom = e.Location;
			}
		}
	}

	public class ToolBarGroup
	{
		private readonly ToolStrip strip;
		private bool visible = true;
		protected readonly System.Collections.Generic.List<ToolStripItem> Items = new System.Collections.Generic.List<ToolStripItem>();

		internal ToolBarGroup(ToolStrip strip)
		{
			this.strip = strip;
		}

		protected T Add<T>(T item) where T : ToolStripItem
		{
			Items.Add(item);
			strip.Items.Add(item);
			return item;
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				// A hidden group leaves the tool strip; its buttons can still be clicked from code.
				if (value == visible)
					return;
				visible = value;
				foreach (ToolStripItem item in Items)
				{
					if (value)
						strip.Items.Add(item);
					else
						strip.Items.Remove(item);
				}
			}
		}
	}

	public class FileToolBar : ToolBarGroup
	{
		internal FileToolBar(ToolStrip strip, C1PrintPreviewControl owner) : base(strip)
		{
			Print = Add(new ToolStripButton("Print"));
			Print.Click += (s, e) => { if (owner.Document != null) owner.Document.Print(); };
		}

		public ToolStripButton Print { get; private set; }
	}

	public class PageToolBar : ToolBarGroup
	{
		internal PageToolBar(ToolStrip strip) : base(strip)
		{
			Add(new ToolStripButton("Page Setup"));
		}
	}

	public class SearchToolBar : ToolBarGroup
	{
		internal SearchToolBar(ToolStrip strip) : base(strip)
		{
			Add(new ToolStripTextBox());
		}
	}

	/// <summary>The text tools; Hand switches the pane's hand tool on and off.</summary>
	public class TextToolBar : ToolBarGroup
	{
		internal TextToolBar(ToolStrip strip, C1PrintPreviewControl owner) : base(strip)
		{
			// The hand tool starts selected.
			Hand = Add(new ToolStripButton("Hand") { CheckOnClick = true, Checked = true });
			owner.PreviewPane.MouseMode = MouseModeEnum.Hand;
			Hand.Click += (s, e) => owner.PreviewPane.MouseMode = Hand.Checked ? MouseModeEnum.Hand : MouseModeEnum.Default;
		}

		public ToolStripButton Hand { get; private set; }
	}

	public class NavigationToolBar : ToolBarGroup
	{
		internal NavigationToolBar(ToolStrip strip, C1PrintPreviewControl owner) : base(strip)
		{
			C1PreviewPane pane = owner.PreviewPane;
			GoFirst = Add(new ToolStripButton("First"));
			GoPrev = Add(new ToolStripButton("Previous"));
			PageNo = Add(new ToolStripTextBox { Text = "1", Width = 40 });
			GoNext = Add(new ToolStripButton("Next"));
			GoLast = Add(new ToolStripButton("Last"));
			GoFirst.Click += (s, e) => pane.StartPageIndex = 0;
			GoPrev.Click += (s, e) => pane.StartPageIndex--;
			GoNext.Click += (s, e) => pane.StartPageIndex++;
			GoLast.Click += (s, e) => pane.StartPageIndex = pane.Document == null ? 0 : pane.Document.Pages.Count - 1;
		}

		public ToolStripButton GoFirst { get; private set; }
		public ToolStripButton GoPrev { get; private set; }
		public ToolStripTextBox PageNo { get; private set; }
		public ToolStripButton GoNext { get; private set; }
		public ToolStripButton GoLast { get; private set; }
	}

	/// <summary>The zoom tools; ZoomIn and ZoomOut step the zoom by 25 percent.</summary>
	public class ZoomToolBar : ToolBarGroup
	{
		internal ZoomToolBar(ToolStrip strip, C1PrintPreviewControl owner) : base(strip)
		{
			C1PreviewPane pane = owner.PreviewPane;
			ZoomOut = Add(new ToolStripButton("Zoom Out"));
			ZoomFactor = Add(new ToolStripComboBox { Text = "100" + CultureInfo.CurrentCulture.NumberFormat.PercentSymbol });
			ZoomIn = Add(new ToolStripButton("Zoom In"));
			ZoomIn.Click += (s, e) => pane.ZoomFactor += 0.25;
			ZoomOut.Click += (s, e) => pane.ZoomFactor -= 0.25;
		}

		public ToolStripButton ZoomIn { get; private set; }
		public ToolStripButton ZoomOut { get; private set; }
		public ToolStripComboBox ZoomFactor { get; private set; }
	}

	public class PreviewToolBars
	{
		internal PreviewToolBars(C1PrintPreviewControl owner)
		{
			Strip = new ToolStrip { Dock = DockStyle.Top };
			File = new FileToolBar(Strip, owner);
			Page = new PageToolBar(Strip);
			Navigation = new NavigationToolBar(Strip, owner);
			Zoom = new ZoomToolBar(Strip, owner);
			Text = new TextToolBar(Strip, owner);
			Search = new SearchToolBar(Strip);
		}

		internal ToolStrip Strip { get; private set; }
		public FileToolBar File { get; private set; }
		public PageToolBar Page { get; private set; }
		public NavigationToolBar Navigation { get; private set; }
		public ZoomToolBar Zoom { get; private set; }
		public TextToolBar Text { get; private set; }
		public SearchToolBar Search { get; private set; }
	}
}

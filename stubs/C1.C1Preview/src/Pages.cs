// Stand-in for ComponentOne C1Preview page settings, layouts and pages (a stand-in, not the vendor's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace C1.C1Preview
{
	public class C1PageSettings
	{
		public C1PageSettings()
		{
			Width = new Unit(8.5, UnitTypeEnum.Inch);
			Height = new Unit(11, UnitTypeEnum.Inch);
			LeftMargin = RightMargin = TopMargin = BottomMargin = new Unit(1, UnitTypeEnum.Inch);
		}

		/// <summary>
		/// Takes paper size, margins and orientation from printing page settings. A value the
		/// settings cannot give (with no printer installed) keeps its default.
		/// </summary>
		public C1PageSettings(PageSettings pageSettings) : this()
		{
			try
			{
				PaperSize paper = pageSettings.PaperSize;
				Width = new Unit(paper.Width / 100.0, UnitTypeEnum.Inch);
				Height = new Unit(paper.Height / 100.0, UnitTypeEnum.Inch);
			}
			catch (InvalidPrinterException)
			{
			}
			try
			{
				Margins margins = pageSettings.Margins;
				LeftMargin = new Unit(margins.Left / 100.0, UnitTypeEnum.Inch);
				RightMargin = new Unit(margins.Right / 100.0, UnitTypeEnum.Inch);
				TopMargin = new Unit(margins.Top / 100.0, UnitTypeEnum.Inch);
				BottomMargin = new Unit(margins.Bottom / 100.0, UnitTypeEnum.Inch);
				Landscape = pageSettings.Landscape;
			}
			catch (InvalidPrinterException)
			{
			}
		}

		public Unit Width { get; set; }
		public Unit Height { get; set; }
		public Unit LeftMargin { get; set; }
		public Unit RightMargin { get; set; }
		public Unit TopMargin { get; set; }
		public Unit BottomMargin { get; set; }
		public bool Landscape { get; set; }

		/// <summary>The page width as laid out, in inches (the height when landscape).</summary>
		internal double PageWidthInches { get { return (Landscape ? Height : Width).ConvertUnit(UnitTypeEnum.Inch); } }
		internal double PageHeightInches { get { return (Landscape ? Width : Height).ConvertUnit(UnitTypeEnum.Inch); } }

		public C1PageSettings Clone()
		{
			return (C1PageSettings)MemberwiseClone();
		}
	}

	public class PageLayout
	{
		public PageLayout()
		{
			PageSettings = new C1PageSettings();
		}

		public C1PageSettings PageSettings { get; set; }
		public RenderObject PageHeader { get; set; }
		public RenderObject PageFooter { get; set; }
		public RenderObject Overlay { get; set; }
	}

	public class PageLayouts
	{
		public PageLayout Default { get; set; }
		public PageLayout FirstPage { get; set; }
		public PageLayout LastPage { get; set; }
	}

	public class C1Page
	{
		internal C1Page(C1PrintDocument document, int pageNo)
		{
			Document = document;
			PageNo = pageNo;
		}

		public C1PrintDocument Document { get; private set; }

		/// <summary>The page's index: 0 for the first page.</summary>
		public int PageNo { get; private set; }
	}

	public class C1PageCollection : IEnumerable<C1Page>
	{
		private readonly List<C1Page> pages = new List<C1Page>();

		public int Count { get { return pages.Count; } }
		public C1Page this[int index] { get { return pages[index]; } }

		internal void Add(C1Page page)
		{
			pages.Add(page);
		}

		internal void Clear()
		{
			pages.Clear();
		}

		public IEnumerator<C1Page> GetEnumerator()
		{
			return pages.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(C1Page page)
		{
			Page = page;
		}

		public C1Page Page { get; private set; }
	}

	public delegate void PageEventHandler(C1PrintDocument sender, PageEventArgs e);
}

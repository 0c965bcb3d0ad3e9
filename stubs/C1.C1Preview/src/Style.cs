// Stand-in for ComponentOne C1Preview styles (a stand-in, not the vendor's code): the font, colours,
// alignment, spacing, padding, borders and grid lines of a render object. The sub-objects are made on
// first use, so a Style made without running its constructor still works.
using System.Drawing;

namespace C1.C1Preview
{
	public class Offsets
	{
		public Unit Top { get; set; }
		public Unit Bottom { get; set; }
		public Unit Left { get; set; }
		public Unit Right { get; set; }
	}

	public class Borders
	{
		public LineDef Top { get; set; }
		public LineDef Bottom { get; set; }
		public LineDef Left { get; set; }
		public LineDef Right { get; set; }

		public LineDef All
		{
			set { Top = Bottom = Left = Right = value; }
		}
	}

	public class GridLines : Borders
	{
		public LineDef Vert { get; set; }
		public LineDef Horz { get; set; }

		public new LineDef All
		{
			set { Top = Bottom = Left = Right = Vert = Horz = value; }
		}
	}

	public class Style
	{
		private Offsets spacing;
		private Offsets padding;
		private Borders borders;
		private GridLines gridLines;
		private string fontName;
		private float fontSize;

		public Style()
		{
			TextColor = Color.Black;
			WordWrap = true;
		}

		public string FontName
		{
			get { return string.IsNullOrEmpty(fontName) ? "Arial" : fontName; }
			set { fontName = value; }
		}

		public float FontSize
		{
			get { return fontSize <= 0 ? 10 : fontSize; }
			set { fontSize = value; }
		}

		public bool FontBold { get; set; }
		public bool FontItalic { get; set; }
		public bool FontUnderline { get; set; }
		public Color TextColor { get; set; }
		public Color BackColor { get; set; }
		public AlignHorzEnum TextAlignHorz { get; set; }
		public AlignVertEnum TextAlignVert { get; set; }
		public bool WordWrap { get; set; }

		public Font Font
		{
			get
			{
				FontStyle style = (FontBold ? FontStyle.Bold : 0) | (FontItalic ? FontStyle.Italic : 0) | (FontUnderline ? FontStyle.Underline : 0);
				return new Font(FontName, FontSize, style);
			}
			set
			{
				FontName = value.Name;
				FontSize = value.Size;
				FontBold = value.Bold;
				FontItalic = value.Italic;
				FontUnderline = value.Underline;
			}
		}

		public Offsets Spacing { get { return spacing ?? (spacing = new Offsets()); } }
		public Offsets Padding { get { return padding ?? (padding = new Offsets()); } }
		public Borders Borders { get { return borders ?? (borders = new Borders()); } }
		public GridLines GridLines { get { return gridLines ?? (gridLines = new GridLines()); } }
	}
}

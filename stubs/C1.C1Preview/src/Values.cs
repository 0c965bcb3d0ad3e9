// Stand-in for ComponentOne C1Preview value types and enums (a stand-in, not the vendor's code): lengths
// with units, line definitions, alignments, output ranges and tags.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace C1.C1Preview
{
	public enum UnitTypeEnum { Auto, Document, Inch, Twips, Twip = Twips, Point, Cm, Mm, Pixel, Em, Percent }
	public enum AlignHorzEnum { Left, Center, Right, Justify }
	public enum AlignVertEnum { Top, Center, Bottom, Justify }
	public enum VisibilityEnum { Visible, Hidden, Collapsed }
	public enum TableSizingModeEnum { Auto, Fixed }
	public enum ImageAlignHorzEnum { Left, Center, Right }
	public enum ImageAlignVertEnum { Top, Center, Bottom }
	public enum C1DocumentFormatEnum { C1d, C1dx }

	/// <summary>
	/// A length with its unit. A plain number counts in inches (the document unit). Em lengths
	/// count 12 points to the em when converted on their own.
	/// </summary>
	public struct Unit
	{
		private readonly double value;
		private readonly UnitTypeEnum units;

		public Unit(double value, UnitTypeEnum units)
		{
			this.value = value;
			this.units = units;
		}

		/// <summary>Parses "auto", "100%" or a number followed by in, pt, cm, mm, px, em or tw.</summary>
		public Unit(string text)
		{
			string s = (text ?? "").Trim().ToLowerInvariant();
			if (s == "" || s == "auto")
			{
				value = 0;
				units = UnitTypeEnum.Auto;
				return;
			}
			string[] suffixes = { "%", "in", "pt", "cm", "mm", "px", "em", "tw", "twips" };
			UnitTypeEnum[] kinds = { UnitTypeEnum.Percent, UnitTypeEnum.Inch, UnitTypeEnum.Point, UnitTypeEnum.Cm, UnitTypeEnum.Mm, UnitTypeEnum.Pixel, UnitTypeEnum.Em, UnitTypeEnum.Twips, UnitTypeEnum.Twips };
			units = UnitTypeEnum.Inch;
			for (int i = suffixes.Length - 1; i >= 0; i--)
				if (s.EndsWith(suffixes[i]))
				{
					units = kinds[i];
					s = s.Substring(0, s.Length - suffixes[i].Length).Trim();
					break;
				}
			value = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public double Value { get { return value; } }
		public UnitTypeEnum Units { get { return units; } }
		public bool IsAuto { get { return units == UnitTypeEnum.Auto; } }
		public bool IsParentWidth { get { return units == UnitTypeEnum.Percent; } }
		public static Unit Auto { get { return new Unit(0, UnitTypeEnum.Auto); } }

		private static double PerInch(UnitTypeEnum u)
		{
			switch (u)
			{
				case UnitTypeEnum.Twips: return 1440;
				case UnitTypeEnum.Point: return 72;
				case UnitTypeEnum.Cm: return 2.54;
				case UnitTypeEnum.Mm: return 25.4;
				case UnitTypeEnum.Pixel: return 96;
				case UnitTypeEnum.Em: return 6;
				default: return 1;
			}
		}

		/// <summary>The length in another unit (0 for auto and percent lengths).</summary>
		public double ConvertUnit(UnitTypeEnum target)
		{
			if (IsAuto || IsParentWidth)
				return 0;
			return value / PerInch(units) * PerInch(target);
		}

		/// <summary>The length in inches; an em counts as the given font size, a percent of the parent length.</summary>
		internal double ToInches(float fontSize, double parentInches)
		{
			if (units == UnitTypeEnum.Em)
				return value * fontSize / 72;
			if (units == UnitTypeEnum.Percent)
				return value * parentInches / 100;
			return ConvertUnit(UnitTypeEnum.Inch);
		}

		public static implicit operator Unit(double inches)
		{
			return new Unit(inches, UnitTypeEnum.Inch);
		}

		public static implicit operator Unit(string text)
		{
			return new Unit(text);
		}

		public override string ToString()
		{
			return IsAuto ? "auto" : value.ToString(CultureInfo.InvariantCulture) + units;
		}
	}

	/// <summary>How a line is drawn: width, colour and dash style.</summary>
	public class LineDef
	{
		public LineDef(Color color) : this(new Unit(1, UnitTypeEnum.Point), color)
		{
		}

		public LineDef(Unit width, Color color) : this(width, color, DashStyle.Solid)
		{
		}

		public LineDef(Unit width, Color color, DashStyle dashStyle)
		{
			Width = width;
			Color = color;
			DashStyle = dashStyle;
		}

		public LineDef(Unit width, Color color, Color color2, DashStyle dashStyle) : this(width, color, dashStyle)
		{
			Color2 = color2;
		}

		public static LineDef Default { get { return new LineDef(Color.Black); } }
		public Unit Width { get; private set; }
		public Color Color { get; private set; }
		public Color Color2 { get; private set; }
		public DashStyle DashStyle { get; private set; }

		internal Pen CreatePen(float dpi)
		{
			Pen pen = new Pen(Color, Math.Max(1f, (float)(Width.ConvertUnit(UnitTypeEnum.Inch) * dpi)));
			pen.DashStyle = DashStyle == DashStyle.Custom ? DashStyle.Solid : DashStyle;
			return pen;
		}
	}

	public class ImageAlign
	{
		public ImageAlign(ImageAlignHorzEnum alignHorz, ImageAlignVertEnum alignVert, bool stretchHorz, bool stretchVert, bool keepAspectRatio, bool tileHorz, bool tileVert)
		{
			AlignHorz = alignHorz;
			AlignVert = alignVert;
			StretchHorz = stretchHorz;
			StretchVert = stretchVert;
			KeepAspectRatio = keepAspectRatio;
			TileHorz = tileHorz;
			TileVert = tileVert;
		}

		public ImageAlignHorzEnum AlignHorz { get; private set; }
		public ImageAlignVertEnum AlignVert { get; private set; }
		public bool StretchHorz { get; private set; }
		public bool StretchVert { get; private set; }
		public bool KeepAspectRatio { get; private set; }
		public bool TileHorz { get; private set; }
		public bool TileVert { get; private set; }
	}

	/// <summary>A range of pages, numbered from 1 as a user counts them.</summary>
	public class OutputRange
	{
		public OutputRange(int from, int to)
		{
			From = from;
			To = to;
		}

		public static OutputRange All { get { return new OutputRange(1, int.MaxValue); } }
		public int From { get; private set; }
		public int To { get; private set; }

		internal bool Contains(int pageIndex)
		{
			return pageIndex + 1 >= From && pageIndex + 1 <= To;
		}
	}

	/// <summary>A named mark attached to document content.</summary>
	public class Tag
	{
		public Tag(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class TagCollection : List<Tag>
	{
		public Tag FindByName(string name)
		{
			return this.FirstOrDefault(t => t.Name == name);
		}
	}
}
